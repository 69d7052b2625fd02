/*
 * Sends the words of a command string one at a time to a native spelling routine and appends each
 * returned text to a caller-supplied string.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace EvviVan
{
    public static class JLibNative
    {

        [DllImport("ad_spell.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern string smartspell(string line);

        public static long smartcall(string file , string cmd, ref string result)
        {
            // Each separator yields its own token; empty tokens from adjacent separators
            // are dropped before the lookup.
            string[] t = cmd.Split(new Char[] { ' ', ';', ',', '\t', '-','.', '/' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string x in t)
            {
				// Each token gets a trailing asterisk and the file argument goes into the d2
				// option; every other option is fixed.
				string sTempCmd = "/w=\"" + x + "*\" /d1=\"-\" /d2=\"" + file + "\" /d3=\"-\" /t=90 /a+ /d- /h- /o=\":100\"";           
				string sTemp = smartspell(sTempCmd);
				result += sTemp;
			}

			  // The length covers all of result, including any text it held on entry: 5 characters
			  // on entry plus 12 returned gives 17.
			  return result.Length;
        }
    }
}
