/*
 * Keeps a newest-first list of recently used file paths and mirrors it into numbered values under
 * a fixed subkey of the current user's registry hive. The constructor loads the list, and each
 * add, delete or clear rewrites the whole subkey. Added paths also go to the shell's
 * recent-documents list. Registry errors are swallowed.
 */
using System.Windows.Forms;
using System.Collections.Generic;


using System.Runtime.InteropServices;


using Microsoft.Win32;

namespace Artplan
{
	public class UtilMostRecentlyUsedFiles
	{
		/// <summary>
		/// Index 0 is the newest path, and entry i is stored under the value name i+1.
		/// </summary>
		public List<string> MostRecentlyUsedFileList = new List<string>();
		public const int MaxMRUs = 20;

		enum RecentFileAction { Opened = 1, Saved = 2, Closed = 3 }
		[DllImport("shell32.dll")]
		public static extern void SHAddToRecentDocs(uint uFlags, [MarshalAs(UnmanagedType.LPWStr)]string pv);

		public UtilMostRecentlyUsedFiles()
		{
		    try
		    {
                    RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser;
                    RegistryKey MRUkey = regkey.CreateSubKey(@"Software\ZALVINIA\LOSPLAN\ARTPLAN\MostRecentlyUsedFiles");

                    for (int i = 1; i <= 20; i += 1)
                    {
                        // Reading stops at the first missing number, so any gap hides the entries
                        // after it.
                        string gettingFilePath = (string)MRUkey.GetValue("" + i);
                        if (gettingFilePath == null)
                            break;
                        else
                            MostRecentlyUsedFileList.Add(gettingFilePath);
                    }
		    }
		    catch {}
		}
		
		/// <summary>
		/// Saves the list one last time when the object is garbage-collected.
		/// </summary>
		~UtilMostRecentlyUsedFiles()
		{
			UpdateMRUList();
		}
		
		public void ReportFileBeingOpenedOrSavedOrClosed(string FilePath)
		{
			AddFilePath(FilePath);
		}
		
		void UpdateMRUList()
		{
		    try
		    {
                   // Recreating the key drops old higher-numbered values after the list shrinks.
                   Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(@"Software\ZALVINIA\LOSPLAN\ARTPLAN\MostRecentlyUsedFiles");
                   RegistryKey MRUkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\ZALVINIA\LOSPLAN\ARTPLAN\MostRecentlyUsedFiles");
                    for (int i = 0; i < MostRecentlyUsedFileList.Count; i += 1)
                        MRUkey.SetValue("" + (i + 1), MostRecentlyUsedFileList[i]);
                }
		    catch {}
		}
		
		void AddFilePath(string FilePath)
		{
			DeleteFilePath(FilePath);
			// With 20 entries already stored, the oldest one at index 19 is removed before the new
			// path goes in at index 0.
			while (MostRecentlyUsedFileList.Count >= MaxMRUs)
				MostRecentlyUsedFileList.RemoveAt(MostRecentlyUsedFileList.Count - 1);
			MostRecentlyUsedFileList.Insert(0, FilePath);
			AddToWindows7RecentsThings(FilePath);
			UpdateMRUList();
		}
		
		public void DeleteFilePath(string FilePath)
		{
			// Walks backward so that RemoveAt does not shift entries not yet checked, and removes
			// every copy of the path.
			for (int i = MostRecentlyUsedFileList.Count - 1; i >= 0; i--)
				if (FilePath == MostRecentlyUsedFileList[i])
					MostRecentlyUsedFileList.RemoveAt(i);
			   UpdateMRUList();
	         }

		public void ClearMRUList()
		{
			MostRecentlyUsedFileList.Clear();
			UpdateMRUList();
		}
		
		void AddToWindows7RecentsThings(string filePath)
		{
			SHAddToRecentDocs(3, filePath);
		}
	}
}
