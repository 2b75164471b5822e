/*
 * Checks that Edit on a Segment Data row opens the right dialog for that segment's type, and that
 * the dialog writes back only to the edited segment. EditRow builds a screen that is never shown
 * over the segments and starts a timer. It then invokes the grid's private cell-click handler by
 * reflection. The dialog opens modally inside that call, and the timer's tick hands it to the
 * test's delegate, which edits it and clicks OK.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Freeplan;
using Xunit;

namespace Tests.Freeplan
{
    /// <summary>
    /// Shares the collection with CalculationsTest, so these tests never run alongside it; the
    /// IsOpen flags touched here are statics too.
    /// </summary>
    [Collection("Freeplan")]
    public class SegmentDialogsTest
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        // Clicks Edit on a row of the Segment Data grid; while the modal dialog it opens runs,
        // act is given that dialog.
        static void EditRow(List<SegmentData> segs, int row, Action<Form> act)
        {
            FreewayData fwy = new FreewayData();
            fwy.TotalSegs = segs.Count;
            frmSegData screen = new frmSegData(new ProjectData(), fwy, segs, new List<TollPlazaData>());
            // A Windows Forms timer ticks on the UI thread, which the modal dialog's message loop
            // keeps pumping while the click handler waits.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal)
                    {
                        // Stopped before act so a later tick cannot hand over the same dialog
                        // twice.
                        timer.Stop();
                        act(f);
                        return;
                    }
                }
            };
            timer.Start();
            // Column 3 is the Edit column. Invoke returns only once the dialog has closed; if none
            // opens, act is never called.
            typeof(frmSegData).GetMethod("dgvSegData_CellContentClick", Private)
                .Invoke(screen, new object[] { null, new DataGridViewCellEventArgs(3, row) });
            timer.Dispose();
            screen.Dispose();
            // The screen was never shown, so nothing closed it: clear the flag its close clears.
            frmSegData.IsOpen = false;
        }

        /// <summary>
        /// All segments take the area defaults of one new freeway, such as 3 through lanes.
        /// </summary>
        static List<SegmentData> Segments(params SegmentType[] types)
        {
            FreewayData fwy = new FreewayData();
            List<SegmentData> segs = new List<SegmentData>();
            foreach (SegmentType type in types)
                segs.Add(CalculationsTest.NewSegment(type, fwy));
            return segs;
        }

        static void ClickOk(Form dialog)
        {
            ((Button)dialog.Controls.Find("btnOK", true)[0]).PerformClick();
        }

        [Fact]
        public void EditOnRampOverlapRowOpensTheOverlapDialog()
        {
            List<SegmentData> segs = Segments(SegmentType.Basic, SegmentType.OnRamp, SegmentType.RampOverlap, SegmentType.OffRamp);
            Form opened = null;

            EditRow(segs, 2, delegate (Form dialog)
            {
                opened = dialog;
                DataGridView grid = (DataGridView)dialog.Controls.Find("dgvBasicSegData", true)[0];
                // Only the overlap row's lanes change, from the default 3 to 4; the on-ramp row
                // before it keeps 3.
                grid.Rows[0].Cells[3].Value = "4";
                ClickOk(dialog);
            });

            Assert.IsType<frmRampOverlap>(opened);
            Assert.Equal(4, segs[2].NumThruLanes);
            Assert.Equal(3, segs[1].NumThruLanes);
        }

        [Fact]
        public void WeavingDialogActsOnTheEditedSegmentOnly()
        {
            List<SegmentData> segs = Segments(SegmentType.Basic, SegmentType.Basic, SegmentType.Weaving);
            // Set on the segment screen, not in the weaving dialog.
            segs[2].NumThruLanes = 4;
            segs[2].FFSpeed = 75;
            bool shownChecked = false;

            EditRow(segs, 2, delegate (Form dialog)
            {
                DataGridView grid = (DataGridView)dialog.Controls.Find("dgvRampRoadData", true)[0];
                // The box shows the segment's off-ramp analysis (on by default); a click clears it.
                shownChecked = (bool)grid.Rows[0].Cells[11].Value;
                // Setting Value raises no click, so the dialog's handler for row 0, column 11 is
                // invoked directly.
                grid.Rows[0].Cells[11].Value = false;
                typeof(frmWeaving).GetMethod("HandleCellClick", Private).Invoke(dialog, new object[] { 0, 11 });
                ClickOk(dialog);
            });

            Assert.True(shownChecked);
            Assert.False(segs[2].OffRamp[0].RampAnalysis);
            // The first basic segment keeps its default.
            Assert.True(segs[0].OffRamp[0].RampAnalysis);
            Assert.Equal(4, segs[2].NumThruLanes);
            Assert.Equal(75, segs[2].FFSpeed);
        }
    }
}
