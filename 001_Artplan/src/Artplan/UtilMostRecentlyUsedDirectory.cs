/*
 * Saves and reads back a single directory path, stored as the value MostRecentDirectory under a
 * fixed subkey of the current user's registry hive. Both methods swallow any exception.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace Artplan
{
    /// <summary>
    /// This tool saves and retrieves the most recently used directory on your computer.
    /// </summary>
    public static class UtilMostRecentlyUsedDirectory
    {
        /// <summary>
        /// CreateSubKey opens the key or creates it, so the first run reads from an empty key. The
        /// result is null when the value was never saved, and empty after any exception.
        /// </summary>
        public static string GetMostRecentlyUsedDirectory()
        {
            try
            {
                RegistryKey reg = Registry.CurrentUser;
                RegistryKey key = reg.CreateSubKey(@"Software\ZALVINIA\LOSPLAN\ARTPLAN");
                return (string)key.GetValue("MostRecentDirectory");
            }
            catch { }
            return "";
        }

        public static void SetMostRecentlyUsedDirectory(string MRD)
        {
            try
            {
                RegistryKey reg = Registry.CurrentUser;
                RegistryKey key = reg.CreateSubKey(@"Software\ZALVINIA\LOSPLAN\ARTPLAN");
                key.SetValue("MostRecentDirectory", MRD);
            }
            catch { }
        }
    }
}
