using System.Collections.Generic;
using System.Windows.Forms;
using Highplan;
using Xunit;

namespace Tests.Highplan
{
    /// <summary>
    /// The main window as the splash screen opens it for a new project.
    /// </summary>
    public class MainWindowTest
    {
        // LOS works on the Highway Data screen, so choosing a segment analysis on Project
        // Properties leaves it disabled.
        [Fact]
        public void SegmentAnalysisChosenOnProjectPropertiesLeavesLOSDisabled()
        {
            mdiMain main = new mdiMain(new ProjectData(),
                new HighwayData(ParmRanges.AnalTypeDefault, ParmRanges.AreaTypeDefault, ParmRanges.HighwayClassDefault[(int)ParmRanges.AreaTypeDefault]),
                new SegmentData(), new List<SegmentData>(), new List<IntersectionData>(), new ServiceVolumes());
            main.Show();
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
    }
}
