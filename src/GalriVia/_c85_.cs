namespace GalriVia
{
    /// <summary>
    /// Drawing frame of a project folder: the frame file, or (inherit set, the default) the frame
    /// of the parent folder.
    /// </summary>
    public class _c85_
    {
        public string file_name;
        // inherit the parent's frame
        public bool _f14f8_ = true;
    }
}
