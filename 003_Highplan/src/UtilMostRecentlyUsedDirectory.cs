/*
 * Reads and writes one string value, the last project directory, under a fixed key in the current
 * user's registry hive, and swallows any error.
 */
using Microsoft.Win32;

namespace Highplan
{
    /// <summary>
    /// Stores and retrieves the most recently used project directory in the registry
    /// </summary>
    public static class UtilMostRecentlyUsedDirectory
    {
        public static string GetMostRecentlyUsedDirectory()
        {
            try
            {
                RegistryKey currentUser = Registry.CurrentUser;
                // CreateSubKey opens the key or creates it, so even a first read leaves the key in
                // place.
                RegistryKey key = currentUser.CreateSubKey("Software\\ZALVINIA\\LOSPLAN\\HIGHPLAN");
                // The cast yields null when the value is absent; the empty string below is reached
                // only after an exception.
                string directory = (string)key.GetValue("MostRecentDirectory");
                return directory;
            }
            catch
            {
            }
            return "";
        }

        public static void SetMostRecentlyUsedDirectory(string MRD)
        {
            try
            {
                RegistryKey currentUser = Registry.CurrentUser;
                RegistryKey key = currentUser.CreateSubKey("Software\\ZALVINIA\\LOSPLAN\\HIGHPLAN");
                key.SetValue("MostRecentDirectory", MRD);
            }
            catch
            {
            }
        }
    }
}
