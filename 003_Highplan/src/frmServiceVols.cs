/*
 * Shows service volumes in three grid tables stacked in one panel: peak direction, both directions
 * and AADT, with a footnote for levels that cannot be reached. The constructor sets the static
 * IsOpen flag and builds each table through AddVolumeTable, passing a lambda that reads one of the
 * three ServiceVolumes arrays. Every table takes its blanks and asterisks from the peak-direction
 * array, so all three mark the same cells. Closing the form clears the flag and disposes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Highplan
{
    /// <summary>
    /// Service volume tables: the largest peak-direction, two-way and AADT volumes for each LOS.
    /// </summary>
    public class frmServiceVols : Form
    {
        /// <summary>
        /// Set by the constructor and cleared by the FormClosed handler.
        /// </summary>
        public static bool IsOpen = false;
        private FlowLayoutPanel pnlTables;

        public frmServiceVols(ProjectData project, HighwayData highway, SegmentData segment, List<SegmentData> segments, ServiceVolumes serviceVolumes)
        {
            // Must run first: it creates pnlTables, which every table and the note are added to.
            InitializeComponent();
            IsOpen = true;
            AddVolumeTable(project, "Peak Direction Volumes (veh/h)", (i, j) => serviceVolumes.PkDirVol[i, j], serviceVolumes);
            AddVolumeTable(project, "Both Directions Volumes (veh/h)", (i, j) => serviceVolumes.BothDirVol[i, j], serviceVolumes);
            AddVolumeTable(project, "AADT", (i, j) => serviceVolumes.AADT[i, j], serviceVolumes);
            Label note = new Label();
            note.AutoSize = true;
            note.Text = "* LOS not achievable";
            pnlTables.Controls.Add(note);
        }

        /// <summary>
        /// Row i of a table is i lanes per direction: row 1 for a two-lane segment, rows 2 to 4 for
        /// a multilane segment. A peak volume of -1 marks a LOS that cannot be reached.
        /// </summary>
        private void AddVolumeTable(ProjectData project, string caption, Func<int, int, long> volume, ServiceVolumes serviceVolumes)
        {
            DataGridView grid = frmLOSResult.AddTable(pnlTables, caption, "Lanes", "A", "B", "C", "D", "E");
            // A two-lane analysis gives one row; a multilane one gives rows 2 to 4.
            int first = 1, last = 1;
            if (project.AnalType == AnalysisType.MultilaneSegment)
            {
                first = 2;
                last = 4;
            }
            for (int i = first; i <= last; i++)
            {
                object[] row = new object[6];
                // Total lanes in both directions, so row i = 3 is labelled 6.
                row[0] = 2 * i;
                for (int j = 1; j <= 5; j++)
                {
                    // The peak-direction value decides each cell in every table: -1 gives "*", any
                    // other value of zero or less leaves the cell empty.
                    if (serviceVolumes.PkDirVol[i, j] == -1)
                        row[j] = "*";
                    else if (serviceVolumes.PkDirVol[i, j] > 0)
                        row[j] = volume(i, j);
                }
                grid.Rows.Add(row);
            }
            frmLOSResult.FitTable(grid);
        }

        private void frmServiceVols_FormClosed(object sender, FormClosedEventArgs e)
        {
            IsOpen = false;
            this.Dispose();
        }

        private void InitializeComponent()
        {
            this.pnlTables = frmLOSResult.InitializeTables(this, "frmServiceVols", "Service Volumes");
            this.FormClosed += new FormClosedEventHandler(this.frmServiceVols_FormClosed);
        }
    }
}
