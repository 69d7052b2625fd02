/*
 * Opens a registry subkey read-only under the current user, falling back to the .DEFAULT user
 * profile.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;

namespace GalriVia
{
    public static class _cd8_
    {
        public static RegistryKey OpenSubKey(string key_str)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(key_str);
            // Suffixes are matched case-insensitively; any other missing path returns null.
            if (key == null && key_str.ToLower().EndsWith("default"))
                key = Registry.Users.OpenSubKey(Path.Combine(".DEFAULT", key_str));
            else if (key == null && key_str.ToLower().EndsWith("professional"))
                key = Registry.Users.OpenSubKey(Path.Combine(".DEFAULT", key_str));
            return key;
        }
    }
}
