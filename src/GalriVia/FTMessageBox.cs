/*
 * Assertion, verification, error and information hooks whose bodies return at once, ignoring both
 * the condition and the message.
 */
using System.Windows.Forms;
namespace GalriVia
{
    public static partial class _cd5_
    {
        public static void Assert(bool cond) { return; }
        public static void Verify(bool cond) { return; }

        public static void Error(string message)
        {
        }
        public static void Inform(string message)
        {
        }
    }
}
