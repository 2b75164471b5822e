/*
 * Keeps a list of recently used file paths, newest first and at most MaxMRUs long, mirrored as
 * numbered values under a current-user registry key. The constructor loads the list, and each add,
 * delete or clear rewrites the registry copy. Added paths are also passed to the Windows shell's
 * recent documents list. Registry errors are swallowed, so a failed load gives a shorter or empty
 * list.
 */
using System.Collections.Generic;

using Microsoft.Win32;

using System.Runtime.InteropServices;

namespace Highplan
{
    public class UtilMostRecentlyUsedFiles
    {
        public const int MaxMRUs = 20;
        public List<string> MostRecentlyUsedFileList = new List<string>();


        [DllImport("shell32.dll", EntryPoint = "SHAddToRecentDocs")]
        public static extern void SHAddToRecentDocs(uint uFlags, [MarshalAs(UnmanagedType.LPWStr)] string pv);



        public UtilMostRecentlyUsedFiles()
        {
            try
            {
                RegistryKey UFTRCRegistryKey = Registry.CurrentUser;

                RegistryKey RegistryKeyMRUs = UFTRCRegistryKey.CreateSubKey(@"Software\UF-PRIVARA\LOSPLAN\HIGHPLAN\MostRecentlyUsedFiles");

                // Values are named 1 to MaxMRUs. Reading stops at the first missing number, so
                // entries after a gap are not loaded.
                for (int k = 1; k <= MaxMRUs; k++)
                {
                    string RegKeyString = (string)RegistryKeyMRUs.GetValue(k.ToString());
                    if (RegKeyString == null) 
                        break;

                    MostRecentlyUsedFileList.Add(RegKeyString);
                }

            }
            catch
            {
            }
        }
        ~UtilMostRecentlyUsedFiles()
        {
            SaveMRUs();
        }


        public void ReportFileBeingOpenedOrSavedOrClosed(string FilePath)
        {
            AddFilePath(FilePath);
        }

        void SaveMRUs()
        {
            try
            {
                RegistryKey UFTRCRegistryKey = Registry.CurrentUser;
                string MRUSubKeyName = @"Software\UF-PRIVARA\LOSPLAN\HIGHPLAN\MostRecentlyUsedFiles";
                // Deleting and recreating the key clears values left over from a longer earlier
                // list, and then names 1 through Count are rewritten in order.
                UFTRCRegistryKey.DeleteSubKey(MRUSubKeyName);

                RegistryKey RegistryKeyMRUs = Registry.CurrentUser.CreateSubKey(@"Software\UF-PRIVARA\LOSPLAN\HIGHPLAN\MostRecentlyUsedFiles");

                for (int k = 0; k < MostRecentlyUsedFileList.Count; k++)
                    RegistryKeyMRUs.SetValue((k + 1).ToString(), MostRecentlyUsedFileList[k]);
            }
            catch
            {
            }
        }

        void AddFilePath(string FilePath)
        {
            // Removing any existing copy first moves a reopened file to the front instead of
            // listing it twice.
            DeleteFilePath(FilePath);

            // remove all entries that are after the max to hold
            for (; MostRecentlyUsedFileList.Count >= MaxMRUs; MostRecentlyUsedFileList.RemoveAt(MostRecentlyUsedFileList.Count - 1)) ;

            // Trimming to one below the maximum leaves room for this insert. With 20 entries, the
            // last one is dropped and the new path brings the count back to 20.
            MostRecentlyUsedFileList.Insert(0, FilePath);

            AddToShellRecentDocs(FilePath);

            SaveMRUs();
        }

        public void DeleteFilePath(string FilePath)
        {
            // Walks backward so that removing an item does not shift the indexes still to be
            // checked. Every exact, case-sensitive match is removed.
            for (int k = MostRecentlyUsedFileList.Count - 1; k >= 0; k--)
            {
                if (FilePath == MostRecentlyUsedFileList[k])
                    MostRecentlyUsedFileList.RemoveAt(k);
            }

            SaveMRUs();
        }

        public void ClearMRUList()
        { 
            MostRecentlyUsedFileList.Clear(); SaveMRUs(); 
        }

        void AddToShellRecentDocs(string FilePath)
        {
            SHAddToRecentDocs(3, FilePath);
        }

        private enum EntryRank
        {
            Primary = 1,
            Secondary = 2,
            Tertiary = 3
        }
    }


}
