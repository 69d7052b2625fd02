namespace GalriVia
{
    /// <summary>
    /// The log of FTMessageBox.cs under the name callers use.
    /// </summary>
    public static partial class _cd5_
    {
        public static void _f1b3f_(bool cond) => Assert(cond);
    }
}
