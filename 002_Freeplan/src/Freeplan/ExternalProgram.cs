/*
 * Starts XFF2TRF.exe from the application's startup folder with one packed argument string and
 * blocks until it exits. Any exception from starting or waiting is shown in a message box instead
 * of being thrown.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Freeplan
{
    public class ExternalProgram
    {
        public static void RunTrafvu(int runMode, string filePath)
        {

            try
            {
                Process myProcess = new Process();              

                myProcess.StartInfo.FileName = Application.StartupPath + "\\XFF2TRF.exe";

      
                // The four parts are joined with no separators after a leading space: filePath
                // "a.trf" with runMode 2 gives " a.trf00153102".
                myProcess.StartInfo.Arguments = string.Format(" {0}{1}{2}{3}", filePath, "00", 15310, runMode);

                
                myProcess.Start();

                myProcess.WaitForExit();
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("{0}\n\nDetails:\n{1}\n\n{2}", "An error occurred while launching TRAFVU", e.Message, e.StackTrace));
            }
        }
    }
}
