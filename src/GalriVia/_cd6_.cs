namespace GalriVia
{
    /// <summary>
    /// The system queries of FTTestSystem.cs under the names callers use.
    /// </summary>
    public static partial class _cd6_
    {
        public static int _f1b42_() => GetProcessorCount();
        public static long _f1b45_() => GetTotalPhysicalMemory();
    }
}
