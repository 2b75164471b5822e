using System;
using System.Windows.Forms;

namespace Highplan
{
    /// <summary>
    /// Print preview: shows the project file written with its stylesheet line, which the browser
    /// applies.
    /// </summary>
    public class frmBrowser : Form
    {
        public static bool IsOpen = false;
        private WebBrowser webBrowser;

        public frmBrowser(string path)
        {
            InitializeComponent();
            IsOpen = true;
            // new Uri needs an absolute path or URI; a relative path throws UriFormatException
            // before anything loads.
            webBrowser.Url = new Uri(path);
        }

        private void frmBrowser_FormClosed(object sender, FormClosedEventArgs e)
        {
            IsOpen = false;
            this.Dispose();
        }

        private void InitializeComponent()
        {
            this.webBrowser = new WebBrowser();
            this.webBrowser.Dock = DockStyle.Fill;
            this.ClientSize = new System.Drawing.Size(764, 462);
            this.Controls.Add(this.webBrowser);
            this.Name = "frmBrowser";
            this.Text = "Print Preview";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.frmBrowser_FormClosed);
        }
    }
}
