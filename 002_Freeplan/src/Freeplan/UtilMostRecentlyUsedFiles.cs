/*
 * Keeps up to MaxMRUs file paths, newest first, mirrored in a per-user registry key whose values
 * are named "1", "2" and so on in list order. The constructor loads values in that order, and
 * every change rewrites the whole key. Reporting a file moves it to the front, trims the list and
 * also adds it to the shell's recent documents. Registry exceptions are swallowed, so the
 * in-memory list keeps working without them.
 */
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Collections.Generic;

namespace Freeplan
{
    public class UtilMostRecentlyUsedFiles
    {
        public const int MaxMRUs = 20;

        public List<string> MostRecentlyUsedFileList = new List<string>();

        public UtilMostRecentlyUsedFiles()
        {
            try 
            {
                RegistryKey Key1 = Registry.CurrentUser;
                // CreateSubKey opens the key or creates it empty, so a first run loads nothing.
                RegistryKey Key2 = Key1.CreateSubKey("Software\\ZALVINIA\\LOSPLAN\\FREEPLAN\\MostRecentlyUsedFiles");

                for (int i = 1; i <= MaxMRUs; i++)
                {
                    string s = (string)Key2.GetValue(i.ToString());
                    // Loading stops at the first missing name: if "3" is absent, "4" onward are
                    // ignored.
                    if (s == null)
                        break;

                    MostRecentlyUsedFileList.Add(s);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the object and writes the list once more.
        /// </summary>
        ~UtilMostRecentlyUsedFiles()
        {
            WriteFileListToRegistry();
        }

        public void ReportFileBeingOpenedOrSavedOrClosed(string FilePath)
        {
            ProcessMostRecentlyUsedFile(FilePath);
        }

        void WriteFileListToRegistry()
        {
            try
            {
                RegistryKey Key1 = Registry.CurrentUser;
                string KeyName = "Software\\ZALVINIA\\LOSPLAN\\FREEPLAN\\MostRecentlyUsedFiles";

                // Delete all existing values in the MRU list database.
                Key1.DeleteSubKey(KeyName);

                // Re-write the whole database.
                RegistryKey Key2 = Registry.CurrentUser.CreateSubKey("Software\\ZALVINIA\\LOSPLAN\\FREEPLAN\\MostRecentlyUsedFiles");
                // Value names are 1-based, matching the constructor's read loop.
                for (int i = 0; i < MostRecentlyUsedFileList.Count; i++)
                    Key2.SetValue((i + 1).ToString(), MostRecentlyUsedFileList[i]);
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Example: list [a, b, c] and b reported: DeleteFilePath leaves [a, c], then the insert
        /// gives [b, a, c]. The registry is written by DeleteFilePath and again at the end.
        /// </summary>
        void ProcessMostRecentlyUsedFile(string FilePath)
        {
            // If the file path is already in the MRU list then move it to the top, else add new file path to the top.
            DeleteFilePath(FilePath);

            // Add in the new file which is now the most recently used at the top of the list.
            while (MostRecentlyUsedFileList.Count >= MaxMRUs)
                MostRecentlyUsedFileList.RemoveAt(MostRecentlyUsedFileList.Count - 1);

            // A full list of 20 is first cut to 19, so after the insert it holds at most MaxMRUs.
            MostRecentlyUsedFileList.Insert(0, FilePath);

            // Value 3 tells SHAddToRecentDocs that pv is a wide-character path, matching the
            // LPWStr marshalling.
            WindowsMostRecentlyUsed(FilePath);

            // Write list to the registry.
            WriteFileListToRegistry();
        }

        public void DeleteFilePath(string FilePath)
        {
            // Walking backward lets RemoveAt run without skipping entries, so every exact,
            // case-sensitive match is removed.
            for (int i = MostRecentlyUsedFileList.Count - 1; i >= 0; i--)
                if (FilePath == MostRecentlyUsedFileList[i]) 
                    MostRecentlyUsedFileList.RemoveAt(i);

            WriteFileListToRegistry();
        }

        public void ClearMRUList()
        {
            MostRecentlyUsedFileList.Clear();

            WriteFileListToRegistry();
        }

        [DllImport("shell32.dll", EntryPoint = "SHAddToRecentDocs")]
        public static extern void SHAddToRecentDocs(uint uFlags, [MarshalAs(UnmanagedType.LPWStr)] string pv);

        void WindowsMostRecentlyUsed(string aFilePath)
        {
            FileEventKind dwFlags = FileEventKind.Closed;

            SHAddToRecentDocs((uint)dwFlags, aFilePath);
        }

        enum FileEventKind
        {
            Saved = 0x00000002,
            Closed = 0x00000003,
            Opened = 0x00000001,
        }
    }
}
