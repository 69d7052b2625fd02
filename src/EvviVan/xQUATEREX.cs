/*
 * Declares string-in, string-out entry points of a native library, plus a parameterless init
 * helper. The helper switches the process working directory to the library's bin folder, read from
 * the local-machine registry. It returns the directory that was current before the switch, so a
 * caller can restore it after the native calls.
 */
using System.Windows.Forms;
using System.Data;

namespace EvviVan
{
    public static class xQUATEREX
    {
        /// <summary>
        /// Set on each JDKIInit() call and read only when that call returns.
        /// </summary>
        static string _fsCurrentDir;

        #region externe Befehle
        /// <summary>
        /// All five imports use the C calling convention and do not throw on characters that cannot
        /// be mapped to the native character set.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("xDKILIB.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, ThrowOnUnmappableChar = false)]
        public static extern string JDKIInit(string str);                              
        [System.Runtime.InteropServices.DllImport("xDKILIB.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, ThrowOnUnmappableChar = false)]
        public static extern string JDKIGetOrderList(string str);                              
        [System.Runtime.InteropServices.DllImport("xDKILIB.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, ThrowOnUnmappableChar = false)]
        public static extern string JDKIGetTeileNrInfo(string str);                              
        [System.Runtime.InteropServices.DllImport("xDKILIB.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, ThrowOnUnmappableChar = false)]
        public static extern string JDKIGetTeileNr(string str);                              
        [System.Runtime.InteropServices.DllImport("xDKILIB.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, ThrowOnUnmappableChar = false)]
        public static extern string JDKIRelease(string str); 
        #endregion


        /// <summary>
        /// Overloads the imported JDKIInit by arity; this version makes no native call.
        /// </summary>
        public static string JDKIInit()
        {
            // Captured before any change, so the return value is always the original directory.
            _fsCurrentDir = System.IO.Directory.GetCurrentDirectory();

            //aktuelles Arbeitsverzeichnis muss das Bin-Verzeichnis der xQUATEREX-Installation sein
            //liesst Installationspfad anhand eines Registry-Eintrags aus
            Microsoft.Win32.RegistryKey keyHKLM;
            keyHKLM = Microsoft.Win32.Registry.LocalMachine;
            keyHKLM = keyHKLM.OpenSubKey(@"Software\Zallevia\xQUATEREX\App");
            // A missing key leaves the working directory untouched, and the saved path is still
            // returned.
            if (keyHKLM != null)
            {
                string fsDLLDir = (string)keyHKLM.GetValue("BinDirectory");
                // The key is closed right after the single value is read.
                keyHKLM.Close();

                // A missing or empty value is skipped rather than passed to SetCurrentDirectory.
                if ((fsDLLDir != null) && (fsDLLDir.Length > 0))
                    System.IO.Directory.SetCurrentDirectory(fsDLLDir);
            }

            return _fsCurrentDir;
        }
    }
}
