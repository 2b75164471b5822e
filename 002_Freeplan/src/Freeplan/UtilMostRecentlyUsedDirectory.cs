/*
 * Stores and reads one directory path per user under a fixed subkey of the current-user registry
 * hive, as the value MostRecentDirectory. Both methods swallow every exception.
 */
using Microsoft.Win32;					// Need this line for registry support

namespace Freeplan
{
    public static class UtilMostRecentlyUsedDirectory
    {
        #region Retrieve the most recent working directory
        public static string GetMostRecentlyUsedDirectory()
        {
            try
            {
                RegistryKey regCurrentUser = Registry.CurrentUser;
                // CreateSubKey creates the key path if it is missing, so even a read can create
                // it. Because the key then exists, a missing value reaches GetValue as null rather
                // than throwing.
                RegistryKey regSoftware = regCurrentUser.CreateSubKey("Software\\ZALVINIA\\LOSPLAN\\FREEPLAN");
                string mostRecentWorkingDirectory = (string)regSoftware.GetValue("MostRecentDirectory");
                // Returns null when the value is absent. A stored value that is not a string
                // throws on the cast and ends with "" instead.
                return mostRecentWorkingDirectory;
            }
            catch
            {
            }
            return "";
        }
        #endregion

        #region Save the most recent working directory
        public static void SetMostRecentlyUsedDirectory(string MRD)
        {
            // MRD - path for most resently used directory
            try
            {
                RegistryKey regCurrentUser = Registry.CurrentUser;
                RegistryKey regSoftware = regCurrentUser.CreateSubKey("Software\\ZALVINIA\\LOSPLAN\\FREEPLAN");
                // Any failure, such as denied registry access, is silently ignored.
                regSoftware.SetValue("MostRecentDirectory", MRD);
            }
            catch
            {
            }
        }
        #endregion
    }
}
