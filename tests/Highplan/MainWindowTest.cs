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
        static mdiMain OpenMainWindow()
        {
            mdiMain main = new mdiMain(new ProjectData(),
                new HighwayData(ParmRanges.AnalTypeDefault, ParmRanges.AreaTypeDefault, ParmRanges.HighwayClassDefault[(int)ParmRanges.AreaTypeDefault]),
                new SegmentData(), new List<SegmentData>(), new List<IntersectionData>(), new ServiceVolumes());
            main.Show();
            return main;
        }

        // LOS works on the Highway Data screen, so choosing a segment analysis on Project
        // Properties leaves it disabled.
        [Fact]
        public void SegmentAnalysisChosenOnProjectPropertiesLeavesLOSDisabled()
        {
            mdiMain main = OpenMainWindow();
            try
            {
                ComboBox analysisType = (ComboBox)main.ActiveMdiChild.Controls.Find("cboAnalysisType", true)[0];
                analysisType.SelectedItem = "Two-Lane Segment";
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
                ((ComboBox)main.ActiveMdiChild.Controls.Find("cboAnalysisType", true)[0]).SelectedItem = "Two-Lane Segment";
                ((ToolStrip)main.Controls.Find("tsScreenNavigation", true)[0]).Items["tsbHighwayData"].PerformClick();
                NumericUpDown aadt = (NumericUpDown)main.ActiveMdiChild.Controls.Find("updnAADT", true)[0];
                aadt.Focus();
                aadt.Controls.OfType<TextBox>().Single().Text = "20000";
                ProjectData.FileName = path;
                main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(menu => menu.DropDownItems.OfType<ToolStripItem>())
                    .Single(item => item.Name == "saveToolStripMenuItem").PerformClick();

                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                Assert.Equal("20000", doc.SelectSingleNode("//AADT").InnerText);
                Assert.Equal("1026", doc.SelectSingleNode("//PkHrVol").InnerText);
            }
            finally
            {
                // Leaving the screen clears its IsOpen flag, which the other test's screens read.
                ((ToolStrip)main.Controls.Find("tsScreenNavigation", true)[0]).Items["tsbProperties"].PerformClick();
                ProjectData.FileName = "untitled.xhp";
                main.Dispose();
                File.Delete(path);
            }
        }
    }
}
