using System.Threading;

namespace EvviVan
{
    /// <summary>
    /// Marks the running program for the outside world. The main window's constructor calls
    /// _f6fd_ once and keeps the result in _c81_._f6fe_, which nothing reads: the reference only
    /// keeps the named mutex alive while the program runs, so that a setup or update program can
    /// tell that it is running.
    /// </summary>
    public static class _c16_
    {
        public static object _f6fd_()
        {
            return new Mutex(false, _c2d_._f8eb_);
        }
    }
}
