/*
 * Reads hardware properties through WMI queries and works out how many processors the current
 * process may use. GetHWProperties runs one query to find which properties carry values, then
 * calls GetHWProperty once per property name to gather that property from every matching instance.
 * GetProcessorCount first checks a settings value in the registry and looks at the process
 * affinity mask only when that value allows multithreading.
 */
using System;
using System.Management;
using Microsoft.Win32;
using FTRegistry = GalriVia._cd8_;

namespace GalriVia
{
    public static partial class _cd6_
    {
        public static class HardwareInfo
        {
            /// <summary>
            /// Member names start with an underscore so that appending them to "Win32" gives the
            /// WMI class name: _Processor yields Win32_Processor.
            /// </summary>
            public enum Win32 : int { _DiskDrive, _PCMCIAController, _Processor };
            public static System.Collections.Generic.Dictionary<string, string[]> GetHWProperties(Win32 enumW32)
            {
                System.Management.ManagementObjectSearcher mgmtObjSearcher = new System.Management.ManagementObjectSearcher("Select * from Win32" + enumW32.ToString());
                System.Management.ManagementObjectCollection mgmtObjCollection = mgmtObjSearcher.Get();
                System.Collections.Generic.Dictionary<string, string[]> props = new System.Collections.Generic.Dictionary<string, string[]>();
                foreach (System.Management.ManagementObject obj in mgmtObjCollection)
                {
                    // Only the first instance with a non-null value for a name triggers the
                    // per-property query; later instances add nothing, since the key already
                    // exists.
                    foreach (System.Management.PropertyData prop in obj.Properties)
                        if (prop != null && prop.Value != null && !props.ContainsKey(prop.Name))
                            props.Add(prop.Name, GetHWProperty(enumW32, prop.Name));
                }
                return props;
            }
            public static string[] GetHWProperty(Win32 enumW32, string Property)
            {
                System.Management.ManagementObjectSearcher mgmtObjSearcher = new System.Management.ManagementObjectSearcher("Select " + Property + " from Win32" + enumW32.ToString());
                System.Management.ManagementObjectCollection mgmtObjCollection = mgmtObjSearcher.Get();
                System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                try
                {
                    foreach (System.Management.ManagementObject obj in mgmtObjCollection)
                        if (obj != null)
                        {


                            try
                            {
                                object value = obj.GetPropertyValue(Property);
                                // Instances whose value is null or whose read throws are skipped,
                                // so the array can be shorter than the number of instances.
                                if (value != null)
                                {
                                    string text = value.ToString();
                                    values.Add(text);
                                }
                            }
                            catch { }


                        }
                }
                catch (Exception ex)
                {
                    // A failure while enumerating shows the message and returns null instead of a
                    // partial array.
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                    return null;
                }

                return values.ToArray();
            }

        }

        public static int GetProcessorCount()
        {
            RegistryKey key = FTRegistry.OpenSubKey(SettingsKey);
            bool multiThread = true;
            if (key != null)
            {
                // The default "True" applies when MT is absent; bool.TryParse yields false for
                // text it cannot parse, so a malformed value also forces a single thread.
                bool.TryParse((string)key.GetValue("MT", multiThread.ToString()), out multiThread);
                key.Close();
                if (!multiThread) return 1;
            }

            int count = 0;
            try
            {
                // In a 32-bit process the mask goes through uint so its top bit is not
                // sign-extended into the upper 32 bits; a mask of binary 1011 gives a count of 3.
                System.IntPtr affinity = System.Diagnostics.Process.GetCurrentProcess().ProcessorAffinity;
                // Counts the set bits of the affinity mask. Any exception leaves count at 0,
                // which the next check raises to 1.
                for (ulong mask = System.IntPtr.Size == 4 ? (uint)affinity.ToInt32() : (ulong)affinity.ToInt64(); mask != 0; mask >>= 1)
                    if ((mask & 0x0001) == 1)
                        count++;
            }
            catch { }

            if (count < 1) count = 1;
            return count;
        }



        public const string SettingsKey = @"Software\ValdeVan\FluidDraw\Settings";
        public static long GetTotalPhysicalMemory() { return GalriVia.OS.SystemInfo.GetTotalPhysicalMemory(); }
    }
}
