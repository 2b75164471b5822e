using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Highplan;
using Xunit;

namespace Tests.Highplan
{
    /// <summary>
    /// The main window as the splash screen opens it for a new project.
    /// </summary>
    public class MainWindowTest
    {
        static mdiMain OpenMainWindow(ProjectData project = null)
        {
            mdiMain main = new mdiMain(project ?? new ProjectData(),
                new HighwayData(ParmRanges.AnalTypeDefault, ParmRanges.AreaTypeDefault, ParmRanges.HighwayClassDefault[(int)ParmRanges.AreaTypeDefault]),
                new SegmentData(), new List<SegmentData>(), new List<IntersectionData>(), new ServiceVolumes());
            main.Show();
            return main;
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static void Click(mdiMain main, string button)
        {
            Find<ToolStrip>(main, "tsScreenNavigation").Items[button].PerformClick();
        }

        static void ClickMenu(mdiMain main, string item)
        {
            main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(menu => menu.DropDownItems.OfType<ToolStripItem>())
                .Single(i => i.Name == item).PerformClick();
        }

        // LOS works on the Highway Data screen, so choosing a segment analysis on Project
        // Properties leaves it disabled.
        [Fact]
        public void SegmentAnalysisChosenOnProjectPropertiesLeavesLOSDisabled()
        {
            mdiMain main = OpenMainWindow();
            try
            {
                Find<ComboBox>(main.ActiveMdiChild, "cboAnalysisType").SelectedItem = "Two-Lane Segment";
                Assert.True(main.tsbHighwayDataVisible);
                Assert.False(main.tsbLOSEnable);
            }
            finally
            {
                main.Dispose();
            }
        }

        // File > Save on the Highway Data screen writes the AADT still being typed in, and the
        // hourly volumes that the screen computes from it.
        [Fact]
        public void SaveWritesTheAADTStillBeingTypedIn()
        {
            string path = Path.Combine(Path.GetTempPath(), "TypedAADTSave.xhp");
            mdiMain main = OpenMainWindow();
            try
            {
                Find<ComboBox>(main.ActiveMdiChild, "cboAnalysisType").SelectedItem = "Two-Lane Segment";
                Click(main, "tsbHighwayData");
                NumericUpDown aadt = Find<NumericUpDown>(main.ActiveMdiChild, "updnAADT");
                aadt.Focus();
                aadt.Controls.OfType<TextBox>().Single().Text = "20000";
                ProjectData.FileName = path;
                ClickMenu(main, "saveToolStripMenuItem");

                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                Assert.Equal("20000", doc.SelectSingleNode("//AADT").InnerText);
                Assert.Equal("1026", doc.SelectSingleNode("//PkHrVol").InnerText);
            }
            finally
            {
                // Leaving the screen clears its IsOpen flag, which the other test's screens read.
                Click(main, "tsbProperties");
                ProjectData.FileName = "untitled.xhp";
                main.Dispose();
                File.Delete(path);
            }
        }

        // A two-lane segment with a passing lane keeps its no-passing share when its screen is
        // left and opened again.
        [Fact]
        public void HighwayDataScreenShowsTheSavedNoPassingShareWithAPassingLane()
        {
            mdiMain main = OpenMainWindow();
            try
            {
                Find<ComboBox>(main.ActiveMdiChild, "cboAnalysisType").SelectedItem = "Two-Lane Segment";
                Click(main, "tsbHighwayData");
                Find<CheckBox>(main.ActiveMdiChild, "chkPassLane").Checked = true;
                Find<NumericUpDown>(main.ActiveMdiChild, "updnPctNoPassZones").Value = 60;
                Click(main, "tsbProperties");
                Click(main, "tsbHighwayData");
                Assert.Equal(60, Find<NumericUpDown>(main.ActiveMdiChild, "updnPctNoPassZones").Value);
            }
            finally
            {
                Click(main, "tsbProperties");
                main.Dispose();
            }
        }

        // A recent file that cannot be read is reported, and the data it left is not saved over it.
        [Fact]
        public void OpeningAnUnreadableRecentFileReportsItAndLeavesNoFileName()
        {
            string path = Path.Combine(Path.GetTempPath(), "Unreadable.xhp");
            File.WriteAllText(path, "not a project");
            new UtilMostRecentlyUsedFiles().ReportFileBeingOpenedOrSavedOrClosed(path);
            mdiMain main = OpenMainWindow();
            try
            {
                // Not saving the current data, the file picked from the list, the read error.
                Dialogs.Answering(() => ClickMenu(main, "openToolStripMenuItem"), "No", "OK", "OK");
                Assert.True(mdiMain.FileOpenError);
                Assert.Equal("untitled.xhp", ProjectData.FileName);
            }
            finally
            {
                main.Dispose();
                ProjectData.FileName = "untitled.xhp";
                mdiMain.FileOpenError = false;
                // The picker saved the list since, so it is read again.
                new UtilMostRecentlyUsedFiles().DeleteFilePath(path);
                File.Delete(path);
            }
        }

        // A class outside 1 to 3 is reported, and the fields shown after it are still filled.
        [Fact]
        public void ProjectWithAnUnknownClassStillShowsItsOtherFields()
        {
            ProjectData project = new ProjectData { Class = 4, Agency = "County" };
            mdiMain main = null;
            Dialogs.Answering(() => main = OpenMainWindow(project), "OK");
            try
            {
                Assert.Equal("County", Find<TextBox>(main.ActiveMdiChild, "txtAgency").Text);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
