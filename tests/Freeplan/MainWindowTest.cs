using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Freeplan;
using Xunit;

/// <summary>
/// The main window as the splash screen opens it, driven through its own menu items.
/// </summary>
public class MainWindowTest
{
    // The objects AppLauncher.Main hands to the splash screen, with two named segments.
    static mdiMain OpenMainWindow(string roadName, StudyPeriod period = StudyPeriod.StandardK)
    {
        ProjectData project = new ProjectData();
        project.Period = period;
        FreewayData freeway = new FreewayData();
        freeway.RoadName = roadName;
        freeway.TotalSegs = 2;
        List<SegmentData> segments = new List<SegmentData>();
        for (int i = 0; i < 2; i++)
        {
            SegmentData segment = new SegmentData(SegmentType.Basic, AreaType.LargeUrbanized);
            segment.OnRamp[0] = new RampData();
            segment.OffRamp[0] = new RampData();
            segment.BackOfQue[0] = new RampQueueOutput();
            segment.From = "Exit " + (i + 1);
            segment.To = "Exit " + (i + 2);
            segments.Add(segment);
        }
        List<TollPlazaData> tollPlazas = new List<TollPlazaData>();
        ServiceVolumes volumes = new ServiceVolumes();
        mdiMain main = new mdiMain(ref project, ref freeway, ref segments, ref tollPlazas, ref volumes);
        main.Show();
        return main;
    }

    static void Click(mdiMain main, string menuItem)
    {
        main.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
            .SelectMany(menu => menu.DropDownItems.OfType<ToolStripMenuItem>())
            .Single(item => item.Name == menuItem).PerformClick();
    }

    static string ControlText(Form screen, string name)
    {
        return screen.Controls.Find(name, true)[0].Text;
    }

    [Fact]
    public void OpensEachScreenAndStartsANewProject()
    {
        mdiMain main = OpenMainWindow("Old Road");
        try
        {
            Assert.True(frmProjProp.IsOpen);
            Assert.Equal("Old Road", ControlText(main.ActiveMdiChild, "txtRoadName"));

            Click(main, "MenuItemSegData");
            Assert.IsType<frmSegData>(main.ActiveMdiChild);
            Assert.False(frmProjProp.IsOpen);
            DataGridView grid = (DataGridView)main.ActiveMdiChild.Controls.Find("dgvSegData", true)[0];
            Assert.Equal(2, grid.Rows.Count);

            Click(main, "MenuItemResults");
            Assert.IsType<frmResults>(main.ActiveMdiChild);
            Assert.True(frmResults.IsOpen);
            Assert.False(frmSegData.IsOpen);

            // New replaces the data with a fresh project: the default road name and file name.
            Click(main, "newToolStripMenuItem");
            Assert.IsType<frmProjProp>(main.ActiveMdiChild);
            Assert.False(frmResults.IsOpen);
            Assert.Equal("Sample Freeway", ControlText(main.ActiveMdiChild, "txtRoadName"));
            Assert.Equal("untitled.xfp", ControlText(main.ActiveMdiChild, "txtFileName"));
        }
        finally
        {
            main.Dispose();
        }
    }

    [Fact]
    public void SaveThenOpenGivesBackRoadNameAndSegments()
    {
        string path = Path.Combine(Path.GetTempPath(), "MainWindowTest.xfp");
        mdiMain main = OpenMainWindow("I-95");
        try
        {
            main.SaveProject(path);
            Click(main, "newToolStripMenuItem");
            main.OpenProject(path);

            Click(main, "MenuItemSegData");
            DataGridView grid = (DataGridView)main.ActiveMdiChild.Controls.Find("dgvSegData", true)[0];
            Assert.Equal(new[] { "Exit 1", "Exit 2" }, grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value));
            Assert.Equal(new[] { "Exit 2", "Exit 3" }, grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[1].Value));
            Click(main, "MenuItemProjProp");
            Assert.Equal("I-95", ControlText(main.ActiveMdiChild, "txtRoadName"));
            Assert.Equal("MainWindowTest.xfp", ControlText(main.ActiveMdiChild, "txtFileName"));
        }
        finally
        {
            main.Dispose();
            File.Delete(path);
        }
    }

    // A recent file that cannot be read is reported at the start screen, which then opens the
    // main window on a new project.
    [Fact]
    public void StartScreenReportsAnUnreadableRecentFile()
    {
        string path = Path.Combine(Path.GetTempPath(), "Unreadable.xfp");
        File.WriteAllText(path, "not a project");
        new UtilMostRecentlyUsedFiles().ReportFileBeingOpenedOrSavedOrClosed(path);
        frmSplashScreen splash = new frmSplashScreen(new ProjectData(), new FreewayData(), new List<SegmentData>(),
            new List<TollPlazaData>(), new ServiceVolumes());
        splash.Show();
        try
        {
            // The file picked from the list, the read error.
            Tests.Dialogs.Answering(() => ((Button)splash.Controls.Find("btnOpenExistProj", true)[0]).PerformClick(), "OK", "OK");
            Assert.Single(Application.OpenForms.OfType<mdiMain>());
            Assert.Equal("untitled.xfp", ProjectData.FileName);
        }
        finally
        {
            foreach (mdiMain main in Application.OpenForms.OfType<mdiMain>().ToList())
                main.Dispose();
            splash.Dispose();
            // The picker saved the list since, so it is read again.
            new UtilMostRecentlyUsedFiles().DeleteFilePath(path);
            File.Delete(path);
        }
    }

    // Save writes the value of the box still being typed in, as .NET's Validate would store it.
    [Fact]
    public void SaveWritesTheBoxStillBeingTypedIn()
    {
        string path = Path.Combine(Path.GetTempPath(), "TypedBoxSave.xfp");
        mdiMain main = OpenMainWindow("Sample Freeway");
        try
        {
            Control roadName = main.ActiveMdiChild.Controls.Find("txtRoadName", true)[0];
            roadName.Focus();
            roadName.Text = "I-99 Trial";
            main.SaveProject(path);

            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            Assert.Equal("I-99 Trial", doc.SelectSingleNode("//PROJECT/FreewayName").InnerText);
        }
        finally
        {
            main.Dispose();
            File.Delete(path);
        }
    }

    // In the Dir Hr Demand Vol period row 1's hourly demand takes typing and sets every row's
    // demand; the other rows', a row added later included, stay read-only.
    [Fact]
    public void PeakHourDemandIsTypedIntoRowOneOnly()
    {
        mdiMain main = OpenMainWindow("I-4", StudyPeriod.PeakHour);
        try
        {
            Click(main, "MenuItemSegData");
            Form screen = main.ActiveMdiChild;
            DataGridView grid = (DataGridView)screen.Controls.Find("dgvSegData", true)[0];
            ((ToolStrip)screen.Controls.Find("tsSegData", true)[0]).Items["tsbAddRow"].PerformClick();
            Assert.Equal(3, grid.Rows.Count);

            grid.CurrentCell = grid.Rows[0].Cells["DDHV"];
            Assert.True(grid.BeginEdit(true));
            grid.EditingControl.Text = "4000";
            Assert.True(grid.EndEdit());
            Assert.Equal(new object[] { "4000", "4000", "4000" },
                grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells["DDHV"].Value.ToString()));
            foreach (int row in new[] { 1, 2 })
            {
                grid.CurrentCell = grid.Rows[row].Cells["DDHV"];
                Assert.False(grid.BeginEdit(true));
            }
        }
        finally
        {
            Click(main, "MenuItemProjProp");
            main.Dispose();
        }
    }

    // File > Save while the Segment Data screen is open writes the demand that it shows for a new
    // AADT, and the cell still being typed in.
    [Fact]
    public void SaveOnSegmentDataScreenWritesWhatItShows()
    {
        string path = Path.Combine(Path.GetTempPath(), "SegmentDataSave.xfp");
        mdiMain main = OpenMainWindow("I-4");
        try
        {
            Click(main, "MenuItemSegData");
            Form screen = main.ActiveMdiChild;
            DataGridView grid = (DataGridView)screen.Controls.Find("dgvSegData", true)[0];
            NumericUpDown aadt = (NumericUpDown)screen.Controls.Find("updnAADT", true)[0];
            // A new AADT, then into the grid, which recomputes the demand shown in row 1.
            aadt.Focus();
            aadt.Value = 70000;
            grid.Focus();
            Assert.Equal("3446", grid.Rows[0].Cells["DDHV"].Value);
            grid.CurrentCell = grid.Rows[1].Cells[0];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "Exit 9";
            main.SaveProject(path);

            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            Assert.Equal("3446", doc.SelectSingleNode("//DDHV").InnerText);
            Assert.Equal("Exit 9", doc.SelectNodes("//SEGMENT/From")[1].InnerText);
        }
        finally
        {
            // Leaving the screen clears its IsOpen flag, which the next test's View menu reads.
            Click(main, "MenuItemProjProp");
            main.Dispose();
            File.Delete(path);
        }
    }
}
