using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

// The tests read and write project files through HighplanXmlFile, as the main window does.
[assembly: InternalsVisibleTo("Tests")]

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
