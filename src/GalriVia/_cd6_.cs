namespace GalriVia
{
    /// <summary>
    /// Licence items of the protection key (CodeMeter). The key runtime is not part of this
    /// edition, so no licence is found: the product level and the serial number are 0, and the
    /// checks that depend on them stay closed.
    /// </summary>
    public static class _cd6_
    {
        // licensed product level; 0 = none
        public static int _f1b42_()
        {
            return 0;
        }

        // serial number of the licence; 0 = none
        public static long _f1b45_()
        {
            return 0;
        }
    }
}
