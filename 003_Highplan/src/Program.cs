using System;
using System.Windows.Forms;

internal static class Launcher
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        // The splash screen hides itself when the main window opens; closing the main window ends
        // the program.
        Application.Run(new Highplan.frmSplashScreen());
    }
}
