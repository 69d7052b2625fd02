namespace EvviVan
{
    /// <summary>
    /// The program's version, as the main window reports it and writes it into the files it saves.
    /// </summary>
    public static class _c0_
    {
        public static string _f1_ => typeof(_c0_).Assembly.GetName().Version.ToString();
    }
}
