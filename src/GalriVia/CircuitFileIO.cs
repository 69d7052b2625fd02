using System.Text;

namespace GalriVia
{
    /// <summary>
    /// State of the legacy binary circuit reader that the LZ decompressor reports to.
    /// </summary>
    public static class CircuitFileIO
    {
        // format of the file being read: 1 = plain lines, 2 = lines that must hold text,
        // 3 = compressed stream (set by the decompressor at its end)
        public static int _f1a30_ = 1;

        /// <summary>
        /// The text of a zero-terminated line buffer, or null when the line is empty.
        /// </summary>
        public static string _f1a32_(byte[] line)
        {
            if (line == null) return null;
            int n = 0;
            while (n < line.Length && line[n] != 0) n++;
            if (n == 0) return null;
            return Encoding.Default.GetString(line, 0, n);
        }
    }
}
