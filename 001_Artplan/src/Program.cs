using System;
using System.Windows.Forms;

internal static class Launcher
{
    [STAThread]
    private static void Main(string[] CmdLineArgs)
    {
        Application.EnableVisualStyles();
        // Must precede creating any window, or Windows Forms throws.
        Application.SetCompatibleTextRenderingDefault(ConstantTable.GetInt(2) != 0);
        // With arguments, batch work runs without a message loop.
        if (CmdLineArgs.Length == 0)
        {
            // If it's a single program launch passes through to the splash screen
            Application.Run(new Artplan.frmSplashScreen());
        }
        else
        {
            // gets the array and calls the batch routine and exits
            Artplan.Batch.Processing(CmdLineArgs);
        }
    }
}
