/*
 * Fills three read-only 5×5 grids with service volumes for the current project: peak-direction
 * hourly volume, both-direction hourly volume and annual average daily traffic. Grid rows are
 * labelled by lanes and columns by level-of-service letters A to E. The constructor stores the
 * project data, sets which mode radio buttons can be used, and fills the automobile tables
 * straight away. Each radio handler first calls SetLayout, which clears the grids and resets the
 * labels. It then copies a 1-based volume array into the 0-based cells, turning sentinel values
 * into star markers and showing the matching footnote label. Peak-hour studies get N/A in the two
 * non-peak-direction grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Artplan
{
    /// <summary>
    /// Form showing the service-volume tables; the static IsOpen flag reports whether an instance
    /// is currently showing.
    /// </summary>
    public class frmServiceVols : Form
    {
        /// <summary>
        /// Read only for its Mode and Period, which choose the enabled radio buttons and whether
        /// the both-direction and AADT grids get values or N/A.
        /// </summary>
        private ProjectData project;
        /// <summary>
        /// Only element 0 is read, for the MaxSerVol threshold in ShowAutoVolumes.
        /// </summary>
        private ArterialData[] arterials;
        /// <summary>
        /// Only tested for null: the Show*Volumes methods write nothing and return false when this
        /// or segments is null.
        /// </summary>
        private List<IntersectionData> intersections;
        private List<SegmentData> segments;
        private List<SegmentDataMM> segmentsMM;
        /// <summary>
        /// Automobile peak-direction, both-direction and AADT arrays, indexed [lanes, LOS] from 1
        /// to 5 in both dimensions.
        /// </summary>
        private ServiceVolumes serviceVolumes;
        /// <summary>
        /// Bicycle and pedestrian arrays use the same 1-based [row, column] layout, while the bus
        /// array is one-dimensional, indexed 1 to 5.
        /// </summary>
        private ServiceVolumesMM serviceVolumesMM;
        /// <summary>
        /// Static, so it is shared by every instance: the constructor sets it to true as its last
        /// step and CloseForm clears it.
        /// </summary>
        public static bool IsOpen;
        private IContainer components;
        private DataGridView dgvPkDir;
        private GroupBox grpMode;
        private RadioButton radBusSerVol;
        private RadioButton radPedSerVol;
        private RadioButton radBikeSerVol;
        private RadioButton radAutoSerVol;
        private GroupBox grpNotes;
        private Label lblPkDirLanes;
        private Label lblPkDirSerVol;
        private DataGridView dgvBothDir;
        private Label lblBothDirSerVol;
        private Label lblBothDirLanes;
        private Label lblAADTlanes;
        private Label lblAADTserVol;
        private DataGridView dgvAADT;
        private DataGridViewTextBoxColumn LosA;
        private DataGridViewTextBoxColumn LosB;
        private DataGridViewTextBoxColumn LosC;
        private DataGridViewTextBoxColumn LosD;
        private DataGridViewTextBoxColumn LosE;
        private Label lbl1star;
        private Label lbl2star;
        private Label lbl4star;
        private Label lbl3star;
        private Label lblMaxSerVol;
        private HelpProvider helpProvider;
        private Label lblTransitNote;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        /// <summary>
        /// InitializeComponent must run first because every later statement touches controls it
        /// creates.
        /// </summary>
        public frmServiceVols(ProjectData project, ArterialData[] arterials, List<IntersectionData> intersections, List<SegmentData> segments, List<SegmentDataMM> segmentsMM, ServiceVolumes serviceVolumes, ServiceVolumesMM serviceVolumesMM)
        {
            InitializeComponent();
            this.project = project;
            this.arterials = arterials;
            this.intersections = intersections;
            this.segments = segments;
            this.segmentsMM = segmentsMM;
            this.serviceVolumes = serviceVolumes;
            this.serviceVolumesMM = serviceVolumesMM;
            // Bicycle, pedestrian and bus tables are offered only for multimodal projects, the only
            // mode that computes them. In other modes only the automobile table can be chosen.
            if (this.project.Mode == ModeType.Multimodal)
            {
                this.radBikeSerVol.Enabled = true;
                this.radPedSerVol.Enabled = true;
                this.radBusSerVol.Enabled = true;
            }
            else
            {
                this.radBikeSerVol.Enabled = false;
                this.radPedSerVol.Enabled = false;
                this.radBusSerVol.Enabled = false;
            }
            // Resets the grids and labels to the non-bus layout before the first fill.
            this.SetLayout(false);
            // Called directly because InitializeComponent sets radAutoSerVol.Checked before it
            // subscribes this handler, so no CheckedChanged event fires for the initial selection;
            // the handler ignores both null arguments.
            this.radAutoSerVol_CheckedChanged(null, null);
            frmServiceVols.IsOpen = true;
            // Sets a flag on mdiMain every time this form is opened.
            mdiMain.WriteResultsToXMLfile = true;
        }

        /// <summary>
        /// Maximizes the form again on load, on top of the WindowState already set in
        /// InitializeComponent.
        /// </summary>
        private void frmServiceVols_Load(object sender, EventArgs e) => this.WindowState = FormWindowState.Maximized;

        /// <summary>
        /// Copies automobile volumes into the three grids and returns true, or returns false
        /// without touching the grids when intersections or segments is null.
        /// </summary>
        private bool ShowAutoVolumes(int[,] pkDirVol, int[,] bothDirVol, int[,] aadt)
        {
            if (this.intersections != null)
            {
                if (this.segments != null)
                {
                    // Appends five rows, so the grids must already be empty (SetLayout clears
                    // them); otherwise rows 0–4 would be earlier rows and the new ones would stay
                    // blank.
                    this.dgvPkDir.Rows.Add(5);
                    this.dgvBothDir.Rows.Add(5);
                    this.dgvAADT.Rows.Add(5);
                    // Array indexes run from 1 to 5 and map to cell [index−1]. For example,
                    // pkDirVol[2,4] fills the second row (label "2" in the peak-direction grid)
                    // under column D.
                    for (int row = 1; row <= 5; row += 1)
                    {
                        for (int col = 1; col <= 5; col += 1)
                        {
                            // A value equal to ConstantTable.GetInt(21) is a marker rather than a
                            // volume: it is shown as "**" and reveals the "cannot be achieved"
                            // footnote.
                            if (pkDirVol[row, col] == ConstantTable.GetInt(21))
                            {
                                this.dgvPkDir.Rows[row - 1].Cells[col - 1].Value = "**";
                                // In a peak-hour study only the peak-direction grid holds numbers;
                                // the both-direction and AADT cells show N/A, whatever the cell's
                                // state.
                                if (this.project.Period != StudyPeriod.PeakHour)
                                {
                                    this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "**";
                                    this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "**";
                                }
                                else
                                {
                                    this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                    this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                }
                                this.lbl2star.Visible = true;
                            }
                            else if (pkDirVol[row, col] == ConstantTable.GetInt(19))
                            {
                                // A value equal to ConstantTable.GetInt(19) is shown as "***"
                                // together with the "not applicable" footnote.
                                this.dgvPkDir.Rows[row - 1].Cells[col - 1].Value = "***";
                                if (this.project.Period != StudyPeriod.PeakHour)
                                {
                                    this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "***";
                                    this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "***";
                                }
                                else
                                {
                                    this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                    this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                }
                                this.lbl3star.Visible = true;
                            }
                            else
                            {
                                // Plain volumes are stored as boxed ints, and the grid formats
                                // them for display.
                                this.dgvPkDir.Rows[row - 1].Cells[col - 1].Value = pkDirVol[row, col];
                                if (this.project.Period != StudyPeriod.PeakHour)
                                {
                                    this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = bothDirVol[row, col];
                                    this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = aadt[row, col];
                                }
                                else
                                {
                                    this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                    this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                }
                            }
                        }
                    }
                    // Compares the threshold with the one-lane, LOS E peak-direction value read
                    // from the serviceVolumes field; if that volume is higher, the red warning
                    // label is filled with the threshold and shown, otherwise it is hidden.
                    if (this.arterials[0].MaxSerVol < this.serviceVolumes.PkDirVol[1, 5])
                    {
                        var message = new StringBuilder();
                        message.Append("THE MAXIMUM NORMALLY ACCEPTABLE DIRECTIONAL SERVICE VOLUME FOR LOS E IN FLORIDA FOR THIS FACILITY TYPE AND AREA TYPE IS ");
                        message.Append(this.arterials[0].MaxSerVol);
                        message.Append(" VEHICLES PER HOUR PER LANE. THIS ANALYSIS WILL PROBABLY NOT BE ACCEPTED BY PELTELIN.");
                        this.lblMaxSerVol.Text = message.ToString();
                        this.lblMaxSerVol.Visible = true;
                    }
                    else
                    {
                        this.lblMaxSerVol.Visible = false;
                    }
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Bicycle version of ShowAutoVolumes, with a fourth marker and a rule that depends on the
        /// neighbouring cell for the GetInt(19) marker; it has the same null checks and return
        /// values.
        /// </summary>
        private bool ShowBikeVolumes(int[,] pkDirVol, int[,] bothDirVol, int[,] aadt)
        {
            if (this.intersections != null)
            {
                if (this.segments != null)
                {
                    this.dgvPkDir.Rows.Add(5);
                    this.dgvBothDir.Rows.Add(5);
                    this.dgvAADT.Rows.Add(5);
                    for (int row = 1; row <= 5; row += 1)
                    {
                        for (int col = 1; col <= 5; col += 1)
                        {
                            // Same "**" handling as the automobile tables.
                            if (pkDirVol[row, col] == ConstantTable.GetInt(21))
                            {
                                this.dgvPkDir.Rows[row - 1].Cells[col - 1].Value = "**";
                                if (this.project.Period != StudyPeriod.PeakHour)
                                {
                                    this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "**";
                                    this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "**";
                                }
                                else
                                {
                                    this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                    this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                }
                                this.lbl2star.Visible = true;
                            }
                            else if (pkDirVol[row, col] == ConstantTable.GetInt(19))
                            {
                                // Looks at the LOS column just to its left, which is already
                                // filled because columns are processed left to right. If that
                                // column is also a GetInt(19) or GetInt(262) marker, "***" is
                                // shown.
                                if (pkDirVol[row, col - 1] == ConstantTable.GetInt(19) || pkDirVol[row, col - 1] == ConstantTable.GetInt(262))
                                {
                                    this.dgvPkDir.Rows[row - 1].Cells[col - 1].Value = "***";
                                    if (this.project.Period != StudyPeriod.PeakHour)
                                    {
                                        this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "***";
                                        this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "***";
                                    }
                                    else
                                    {
                                        this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                        this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                    }
                                    this.lbl3star.Visible = true;
                                }
                                else
                                {
                                    // Otherwise the cell shows "> " plus the left cell's displayed
                                    // text. For example, a row 300, 450, 700, m, m (m =
                                    // GetInt(19)) displays 300, 450, 700, "> 700", "***".
                                    this.dgvPkDir.Rows[row - 1].Cells[col - 1].Value = "> " + this.dgvPkDir.Rows[row - 1].Cells[col - 2].Value;
                                    if (this.project.Period != StudyPeriod.PeakHour)
                                    {
                                        this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "> " + this.dgvBothDir.Rows[row - 1].Cells[col - 2].Value;
                                        this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "> " + this.dgvAADT.Rows[row - 1].Cells[col - 2].Value;
                                    }
                                    else
                                    {
                                        this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                        this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                    }
                                }
                            }
                            else if (pkDirVol[row, col] == ConstantTable.GetInt(262))
                            {
                                // The GetInt(262) marker is shown as "****" and reveals the
                                // footnote about the bicycle model's validated range.
                                this.dgvPkDir.Rows[row - 1].Cells[col - 1].Value = "****";
                                if (this.project.Period != StudyPeriod.PeakHour)
                                {
                                    this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "****";
                                    this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "****";
                                }
                                else
                                {
                                    this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                    this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                }
                                this.lbl4star.Visible = true;
                            }
                            else
                            {
                                // Ordinary bicycle volumes are copied the same way as in the
                                // automobile tables.
                                this.dgvPkDir.Rows[row - 1].Cells[col - 1].Value = pkDirVol[row, col];
                                if (this.project.Period != StudyPeriod.PeakHour)
                                {
                                    this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = bothDirVol[row, col];
                                    this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = aadt[row, col];
                                }
                                else
                                {
                                    this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                    this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                }
                            }
                        }
                    }
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Pedestrian version of the bicycle filler, without the "****" marker.
        /// </summary>
        private bool ShowPedVolumes(int[,] pkDirVol, int[,] bothDirVol, int[,] aadt)
        {
            if (this.intersections != null)
            {
                if (this.segments != null)
                {
                    this.dgvPkDir.Rows.Add(5);
                    this.dgvBothDir.Rows.Add(5);
                    this.dgvAADT.Rows.Add(5);
                    for (int row = 1; row <= 5; row += 1)
                    {
                        for (int col = 1; col <= 5; col += 1)
                        {
                            // Same "**" handling as the other modes.
                            if (pkDirVol[row, col] == ConstantTable.GetInt(21))
                            {
                                this.dgvPkDir.Rows[row - 1].Cells[col - 1].Value = "**";
                                if (this.project.Period != StudyPeriod.PeakHour)
                                {
                                    this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "**";
                                    this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "**";
                                }
                                else
                                {
                                    this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                    this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                }
                                this.lbl2star.Visible = true;
                            }
                            else if (pkDirVol[row, col] == ConstantTable.GetInt(19))
                            {
                                // For pedestrians only a GetInt(19) marker to the left leads to
                                // "***"; after a plain number the cell shows "> " plus that
                                // number's text.
                                if (pkDirVol[row, col - 1] == ConstantTable.GetInt(19))
                                {
                                    this.dgvPkDir.Rows[row - 1].Cells[col - 1].Value = "***";
                                    if (this.project.Period != StudyPeriod.PeakHour)
                                    {
                                        this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "***";
                                        this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "***";
                                    }
                                    else
                                    {
                                        this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                        this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                    }
                                    this.lbl3star.Visible = true;
                                }
                                else
                                {
                                    this.dgvPkDir.Rows[row - 1].Cells[col - 1].Value = "> " + this.dgvPkDir.Rows[row - 1].Cells[col - 2].Value;
                                    if (this.project.Period != StudyPeriod.PeakHour)
                                    {
                                        this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "> " + this.dgvBothDir.Rows[row - 1].Cells[col - 2].Value;
                                        this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "> " + this.dgvAADT.Rows[row - 1].Cells[col - 2].Value;
                                    }
                                    else
                                    {
                                        this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                        this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                    }
                                }
                            }
                            else
                            {
                                // Ordinary pedestrian volumes are copied the same way as
                                // automobile ones.
                                this.dgvPkDir.Rows[row - 1].Cells[col - 1].Value = pkDirVol[row, col];
                                if (this.project.Period != StudyPeriod.PeakHour)
                                {
                                    this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = bothDirVol[row, col];
                                    this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = aadt[row, col];
                                }
                                else
                                {
                                    this.dgvBothDir.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                    this.dgvAADT.Rows[row - 1].Cells[col - 1].Value = "N/A";
                                }
                            }
                        }
                    }
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// CheckedChanged is raised both when a radio button becomes checked and when it is
        /// cleared. None of these handlers test Checked, so the grids end up showing whichever
        /// handler runs last.
        /// </summary>
        private void radAutoSerVol_CheckedChanged(object sender, EventArgs e)
        {
            this.SetLayout(false);
            this.ShowAutoVolumes(this.serviceVolumes.PkDirVol, this.serviceVolumes.BothDirVol, this.serviceVolumes.AADT);
        }

        private void radBikeSerVol_CheckedChanged(object sender, EventArgs e)
        {
            this.SetLayout(false);
            // Bicycle and pedestrian arrays come from serviceVolumesMM, the only source for modes
            // other than automobile.
            this.ShowBikeVolumes(this.serviceVolumesMM.BikePkDirVol, this.serviceVolumesMM.BikeBothDirVol, this.serviceVolumesMM.BikeAADT);
        }

        private void radPedSerVol_CheckedChanged(object sender, EventArgs e)
        {
            this.SetLayout(false);
            this.ShowPedVolumes(this.serviceVolumesMM.PedPkDirVol, this.serviceVolumesMM.PedBothDirVol, this.serviceVolumesMM.PedAADT);
        }

        /// <summary>
        /// Fills the single row that SetLayout(true) adds: each index from 1 to 5 selects column A
        /// to E of that row.
        /// </summary>
        private void radBusSerVol_CheckedChanged(object sender, EventArgs e)
        {
            this.SetLayout(true);
            for (int lanes = 1; lanes <= 5; lanes += 1)
            {
                // Values above ConstantTable.GetDouble(0) are shown as a minimum, such as ">= "
                // followed by the value; anything else shows "**".
                if (this.serviceVolumesMM.BusPkDirVol[lanes] > ConstantTable.GetDouble(0))
                {
                    this.dgvPkDir.Rows[0].Cells[lanes - 1].Value = ">= " + this.serviceVolumesMM.BusPkDirVol[lanes];
                }
                else
                {
                    this.dgvPkDir.Rows[0].Cells[lanes - 1].Value = "**";
                }
            }
        }

        /// <summary>
        /// Starts by hiding every footnote and the warning label, so each fill method only needs to
        /// show the ones it uses.
        /// </summary>
        private void SetLayout(bool busMode)
        {
            this.lbl1star.Visible = false;
            this.lbl2star.Visible = false;
            this.lbl3star.Visible = false;
            this.lbl4star.Visible = false;
            this.lblMaxSerVol.Visible = false;
            // Non-bus layout: empties all three grids for the five-row fill, shows all of them
            // with their header text, and shows the "*" footnote that explains the last row.
            if (!busMode)
            {
                this.dgvPkDir.Rows.Clear();
                this.dgvBothDir.Rows.Clear();
                this.dgvBothDir.Visible = true;
                this.dgvAADT.Rows.Clear();
                this.dgvAADT.Visible = true;
                this.lbl1star.Visible = true;
                this.lblTransitNote.Visible = false;
                this.lblPkDirLanes.Text = "Lanes";
                this.lblBothDirLanes.Text = "Lanes";
                this.lblAADTlanes.Text = "Lanes";
                this.lblPkDirSerVol.Text = "Hourly Volume in Peak Direction";
                this.lblBothDirSerVol.Text = "Hourly Volume in Both Directions";
                this.lblAADTserVol.Text = "Annual Average Daily Traffic";
                return;
            }
            // Bus layout: hides the both-direction and AADT grids, leaves a single empty
            // peak-direction row and replaces the lane headings with the transit note.
            this.dgvPkDir.Rows.Clear();
            this.dgvBothDir.Rows.Clear();
            this.dgvBothDir.Visible = false;
            this.dgvAADT.Rows.Clear();
            this.dgvAADT.Visible = false;
            this.dgvPkDir.Rows.Add(1);
            this.lblPkDirLanes.Text = "";
            this.lblBothDirLanes.Text = "";
            this.lblAADTlanes.Text = "";
            this.lblPkDirSerVol.Text = "Buses Per Hour in Peak Direction";
            this.lblBothDirSerVol.Text = "";
            this.lblAADTserVol.Text = "";
            this.lblTransitNote.Text = "Unlike service volume tables for other modes: \nAll numbers shown are in terms of buses per hour only for \nthe study hour in the single direction of higher traffic flow.";
            this.lblTransitNote.Visible = true;
        }

        /// <summary>
        /// Draws the peak-direction row header text after each row is painted: row indexes 0–3 show
        /// "1" to "4", and index 4 shows "*", which matches the facility-specific footnote.
        /// </summary>
        private void dgvPkDir_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            string rowLabel;
            var brush = new SolidBrush(this.dgvPkDir.RowHeadersDefaultCellStyle.ForeColor);
            try
            {
                int rowIndex = e.RowIndex;
                if (rowIndex != 4)
                {
                    rowLabel = Convert.ToString(e.RowIndex + 1);
                }
                else
                {
                    rowLabel = "*";
                }
                // The text is placed ConstantTable.GetInt(22) pixels from the row's left edge and
                // 4 pixels down; the brush is disposed in the finally block even if drawing
                // throws.
                e.Graphics.DrawString(rowLabel.ToString(CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font, brush, e.RowBounds.Location.X + ConstantTable.GetInt(22), e.RowBounds.Location.Y + 4);
            }
            finally
            {
                if (brush != null)
                {
                    ((IDisposable)brush).Dispose();
                }
            }
        }

        /// <summary>
        /// Both-direction labels double the row number because they count lanes in both directions:
        /// indexes 0–3 show "2", "4", "6" and "8", and index 4 shows "*".
        /// </summary>
        private void dgvBothDir_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            string rowLabel;
            var brush = new SolidBrush(this.dgvBothDir.RowHeadersDefaultCellStyle.ForeColor);
            try
            {
                int rowIndex = e.RowIndex;
                if (rowIndex != 4)
                {
                    rowLabel = Convert.ToString((e.RowIndex + 1) * 2);
                }
                else
                {
                    rowLabel = "*";
                }
                e.Graphics.DrawString(rowLabel.ToString(CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font, brush, e.RowBounds.Location.X + ConstantTable.GetInt(22), e.RowBounds.Location.Y + 4);
            }
            finally
            {
                if (brush != null)
                {
                    ((IDisposable)brush).Dispose();
                }
            }
        }

        /// <summary>
        /// The AADT grid uses the same doubled lane labels as the both-direction grid.
        /// </summary>
        private void dgvAADT_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            string rowLabel;
            var brush = new SolidBrush(this.dgvAADT.RowHeadersDefaultCellStyle.ForeColor);
            try
            {
                int rowIndex = e.RowIndex;
                if (rowIndex != 4)
                {
                    rowLabel = Convert.ToString((e.RowIndex + 1) * 2);
                }
                else
                {
                    rowLabel = "*";
                }
                e.Graphics.DrawString(rowLabel.ToString(CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font, brush, e.RowBounds.Location.X + ConstantTable.GetInt(22), e.RowBounds.Location.Y + 4);
            }
            finally
            {
                if (brush != null)
                {
                    ((IDisposable)brush).Dispose();
                }
            }
        }

        /// <summary>
        /// All three grids share one header painter, which runs before each grid's RowPostPaint
        /// adds the label text.
        /// </summary>
        private void dgvPkDir_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) => this.PaintRowHeaderCell(e);

        private void dgvBothDir_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) => this.PaintRowHeaderCell(e);

        private void dgvAADT_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) => this.PaintRowHeaderCell(e);

        /// <summary>
        /// Column index −1 is the row-header column. For header cells of data rows this paints only
        /// the background, draws an empty string and sets Handled, so the grid's default header
        /// content is not drawn and only the RowPostPaint label appears.
        /// </summary>
        private void PaintRowHeaderCell(DataGridViewCellPaintingEventArgs e)
        {
            int columnIndex = e.ColumnIndex;
            int headerColumn = -1;
            if (columnIndex == headerColumn && e.RowIndex > -1)
            {
                e.PaintBackground(e.CellBounds, true);
                using (var brush = new SolidBrush(Color.Black))
                {
                    var format = new StringFormat
                    {
                        Alignment = StringAlignment.Center,
                        LineAlignment = StringAlignment.Center
                    };
                    e.Graphics.DrawString("", e.CellStyle.Font, brush, e.CellBounds, format);
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Closing the form clears IsOpen and disposes the form through CloseForm.
        /// </summary>
        private void frmServiceVols_FormClosed(object sender, FormClosedEventArgs e) => this.CloseForm();

        private void CloseForm()
        {
            frmServiceVols.IsOpen = false;
            this.Dispose();
        }

        /// <summary>
        /// Disposes the designer component container (which holds the help provider) only when
        /// called from Dispose(); the base class is disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                base.Dispose(disposing);
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds the controls: three read-only grids with five fixed, non-sortable A–E columns and
        /// no user row editing, the mode group, the notes labels and help topics. Positions, sizes
        /// and widths come from ConstantTable lookups. Event handlers are attached after
        /// radAutoSerVol.Checked is set, which is why the constructor fills the automobile tables
        /// itself.
        /// </summary>
        private void InitializeComponent()
        {
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var resources = new ComponentResourceManager(typeof(frmServiceVols));
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            var dataGridViewCellStyle6 = new DataGridViewCellStyle();
            var dataGridViewCellStyle7 = new DataGridViewCellStyle();
            var dataGridViewCellStyle8 = new DataGridViewCellStyle();
            var dataGridViewCellStyle9 = new DataGridViewCellStyle();
            var dataGridViewCellStyle10 = new DataGridViewCellStyle();
            var dataGridViewCellStyle11 = new DataGridViewCellStyle();
            var dataGridViewCellStyle12 = new DataGridViewCellStyle();
            var dataGridViewCellStyle13 = new DataGridViewCellStyle();
            var dataGridViewCellStyle14 = new DataGridViewCellStyle();
            this.dgvPkDir = new DataGridView();
            this.LosA = new DataGridViewTextBoxColumn();
            this.LosB = new DataGridViewTextBoxColumn();
            this.LosC = new DataGridViewTextBoxColumn();
            this.LosD = new DataGridViewTextBoxColumn();
            this.LosE = new DataGridViewTextBoxColumn();
            this.grpMode = new GroupBox();
            this.radBusSerVol = new RadioButton();
            this.radPedSerVol = new RadioButton();
            this.radBikeSerVol = new RadioButton();
            this.radAutoSerVol = new RadioButton();
            this.grpNotes = new GroupBox();
            this.lblTransitNote = new Label();
            this.lblMaxSerVol = new Label();
            this.lbl4star = new Label();
            this.lbl3star = new Label();
            this.lbl2star = new Label();
            this.lbl1star = new Label();
            this.lblPkDirLanes = new Label();
            this.lblPkDirSerVol = new Label();
            this.dgvBothDir = new DataGridView();
            this.lblBothDirSerVol = new Label();
            this.lblBothDirLanes = new Label();
            this.lblAADTlanes = new Label();
            this.lblAADTserVol = new Label();
            this.dgvAADT = new DataGridView();
            this.helpProvider = new HelpProvider();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            (this.dgvPkDir as ISupportInitialize).BeginInit();
            this.grpMode.SuspendLayout();
            this.grpNotes.SuspendLayout();
            (this.dgvBothDir as ISupportInitialize).BeginInit();
            (this.dgvAADT as ISupportInitialize).BeginInit();
            this.SuspendLayout();
            this.dgvPkDir.AllowUserToAddRows = false;
            this.dgvPkDir.AllowUserToDeleteRows = false;
            this.dgvPkDir.AllowUserToResizeColumns = false;
            this.dgvPkDir.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(ConstantTable.GetInt(48), ConstantTable.GetInt(48), ConstantTable.GetInt(48));
            this.dgvPkDir.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", ConstantTable.GetFloat(2), FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvPkDir.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPkDir.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPkDir.Columns.AddRange(new DataGridViewColumn[] { this.LosA, this.LosB, this.LosC, this.LosD, this.LosE });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", ConstantTable.GetFloat(2), FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgvPkDir.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvPkDir.Location = new Point(ConstantTable.GetInt(235), ConstantTable.GetInt(187));
            this.dgvPkDir.Name = "dgvPkDir";
            this.dgvPkDir.ReadOnly = true;
            this.dgvPkDir.ScrollBars = ScrollBars.None;
            this.dgvPkDir.Size = new Size(ConstantTable.GetInt(272), ConstantTable.GetInt(210));
            this.dgvPkDir.TabIndex = 0;
            this.dgvPkDir.CellPainting += dgvPkDir_CellPainting;
            this.dgvPkDir.RowPostPaint += dgvPkDir_RowPostPaint;
            this.LosA.HeaderText = "A";
            this.LosA.Name = "LosA";
            this.LosA.ReadOnly = true;
            this.LosA.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.LosA.Width = ConstantTable.GetInt(20);
            this.LosB.HeaderText = "B";
            this.LosB.Name = "LosB";
            this.LosB.ReadOnly = true;
            this.LosB.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.LosB.Width = ConstantTable.GetInt(20);
            this.LosC.HeaderText = "C";
            this.LosC.Name = "LosC";
            this.LosC.ReadOnly = true;
            this.LosC.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.LosC.Width = ConstantTable.GetInt(20);
            this.LosD.HeaderText = "D";
            this.LosD.Name = "LosD";
            this.LosD.ReadOnly = true;
            this.LosD.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.LosD.Width = ConstantTable.GetInt(20);
            this.LosE.HeaderText = "E";
            this.LosE.Name = "LosE";
            this.LosE.ReadOnly = true;
            this.LosE.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.LosE.Width = ConstantTable.GetInt(20);
            this.grpMode.Controls.Add(this.radBusSerVol);
            this.grpMode.Controls.Add(this.radPedSerVol);
            this.grpMode.Controls.Add(this.radBikeSerVol);
            this.grpMode.Controls.Add(this.radAutoSerVol);
            this.grpMode.Location = new Point(ConstantTable.GetInt(91), ConstantTable.GetInt(11));
            this.grpMode.Name = "groupBox1";
            this.grpMode.Size = new Size(ConstantTable.GetInt(275), ConstantTable.GetInt(243));
            this.grpMode.TabIndex = 1;
            this.grpMode.TabStop = false;
            this.grpMode.Text = "Mode";
            this.radBusSerVol.AutoSize = true;
            this.helpProvider.SetHelpKeyword(this.radBusSerVol, "HTML\\AP_BusMaxServiceVol.htm");
            this.helpProvider.SetHelpNavigator(this.radBusSerVol, HelpNavigator.Topic);
            this.radBusSerVol.Location = new Point(ConstantTable.GetInt(278), ConstantTable.GetInt(78));
            this.radBusSerVol.Name = "radBusSerVol";
            this.helpProvider.SetShowHelp(this.radBusSerVol, true);
            this.radBusSerVol.Size = new Size(ConstantTable.GetInt(43), ConstantTable.GetInt(109));
            this.radBusSerVol.TabIndex = 3;
            this.radBusSerVol.Text = "Bus";
            this.radBusSerVol.UseVisualStyleBackColor = true;
            this.radBusSerVol.CheckedChanged += radBusSerVol_CheckedChanged;
            this.radPedSerVol.AutoSize = true;
            this.helpProvider.SetHelpKeyword(this.radPedSerVol, "HTML\\AP_PedMaxServiceVol.htm");
            this.helpProvider.SetHelpNavigator(this.radPedSerVol, HelpNavigator.Topic);
            this.radPedSerVol.Location = new Point(ConstantTable.GetInt(218), ConstantTable.GetInt(78));
            this.radPedSerVol.Name = "radPedSerVol";
            this.helpProvider.SetShowHelp(this.radPedSerVol, true);
            this.radPedSerVol.Size = new Size(ConstantTable.GetInt(221), ConstantTable.GetInt(109));
            this.radPedSerVol.TabIndex = 2;
            this.radPedSerVol.Text = "Pedestrian";
            this.radPedSerVol.UseVisualStyleBackColor = true;
            this.radPedSerVol.CheckedChanged += radPedSerVol_CheckedChanged;
            this.radBikeSerVol.AutoSize = true;
            this.helpProvider.SetHelpKeyword(this.radBikeSerVol, "HTML\\AP_BicycleMaxServiceVol.htm");
            this.helpProvider.SetHelpNavigator(this.radBikeSerVol, HelpNavigator.Topic);
            this.radBikeSerVol.Location = new Point(ConstantTable.GetInt(5), ConstantTable.GetInt(78));
            this.radBikeSerVol.Name = "radBikeSerVol";
            this.helpProvider.SetShowHelp(this.radBikeSerVol, true);
            this.radBikeSerVol.Size = new Size(ConstantTable.GetInt(156), ConstantTable.GetInt(109));
            this.radBikeSerVol.TabIndex = 1;
            this.radBikeSerVol.Text = "Bike";
            this.radBikeSerVol.UseVisualStyleBackColor = true;
            this.radBikeSerVol.CheckedChanged += radBikeSerVol_CheckedChanged;
            this.radAutoSerVol.AutoSize = true;
            this.radAutoSerVol.Checked = true;
            this.radAutoSerVol.Location = new Point(ConstantTable.GetInt(106), ConstantTable.GetInt(78));
            this.radAutoSerVol.Name = "radAutoSerVol";
            this.radAutoSerVol.Size = new Size(ConstantTable.GetInt(213), ConstantTable.GetInt(109));
            this.radAutoSerVol.TabIndex = 0;
            this.radAutoSerVol.TabStop = true;
            this.radAutoSerVol.Text = "Automobile";
            this.radAutoSerVol.UseVisualStyleBackColor = true;
            this.radAutoSerVol.CheckedChanged += radAutoSerVol_CheckedChanged;
            this.grpNotes.Controls.Add(this.lblTransitNote);
            this.grpNotes.Controls.Add(this.lblMaxSerVol);
            this.grpNotes.Controls.Add(this.lbl4star);
            this.grpNotes.Controls.Add(this.lbl3star);
            this.grpNotes.Controls.Add(this.lbl2star);
            this.grpNotes.Controls.Add(this.lbl1star);
            this.grpNotes.Location = new Point(ConstantTable.GetInt(91), ConstantTable.GetInt(152));
            this.grpNotes.Name = "grpNotes";
            this.grpNotes.Size = new Size(ConstantTable.GetInt(275), ConstantTable.GetInt(280));
            this.grpNotes.TabIndex = 2;
            this.grpNotes.TabStop = false;
            this.grpNotes.Text = "Notes";
            this.lblTransitNote.AutoSize = true;
            this.lblTransitNote.Location = new Point(ConstantTable.GetInt(28), ConstantTable.GetInt(99));
            this.lblTransitNote.Name = "lblTransitNote";
            this.lblTransitNote.Size = new Size(ConstantTable.GetInt(183), ConstantTable.GetInt(80));
            this.lblTransitNote.TabIndex = 5;
            this.lblTransitNote.Text = "Transit Note";
            this.lblTransitNote.Visible = false;
            this.lblMaxSerVol.Font = new Font("Microsoft Sans Serif", ConstantTable.GetFloat(2), FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblMaxSerVol.ForeColor = Color.Red;
            this.lblMaxSerVol.Location = new Point(ConstantTable.GetInt(28), ConstantTable.GetInt(255));
            this.lblMaxSerVol.Name = "lblMaxSerVol";
            this.lblMaxSerVol.Size = new Size(ConstantTable.GetInt(282), ConstantTable.GetInt(166));
            this.lblMaxSerVol.TabIndex = 4;
            this.lblMaxSerVol.Text = resources.GetString("lblMaxSerVol.Text");
            this.lblMaxSerVol.Visible = false;
            this.lbl4star.Location = new Point(ConstantTable.GetInt(28), ConstantTable.GetInt(283));
            this.lbl4star.Name = "lbl4star";
            this.lbl4star.Size = new Size(ConstantTable.GetInt(282), ConstantTable.GetInt(222));
            this.lbl4star.TabIndex = 3;
            this.lbl4star.Text = "****  Combination of % HV's and Outside Lane Volume is outside the validated range of the Bicycle LOS model.";
            this.lbl4star.Visible = false;
            this.lbl3star.Location = new Point(ConstantTable.GetInt(28), ConstantTable.GetInt(284));
            this.lbl3star.Name = "lbl3star";
            this.lbl3star.Size = new Size(ConstantTable.GetInt(282), ConstantTable.GetInt(187));
            this.lbl3star.TabIndex = 2;
            this.lbl3star.Text = "*** Not applicable for that level of service letter grade.  See generalized tables notes for more details.";
            this.lbl3star.Visible = false;
            this.lbl2star.Location = new Point(ConstantTable.GetInt(28), ConstantTable.GetInt(288));
            this.lbl2star.Name = "lbl2star";
            this.lbl2star.Size = new Size(ConstantTable.GetInt(282), ConstantTable.GetInt(38));
            this.lbl2star.TabIndex = 1;
            this.lbl2star.Text = "** Cannot be achieved based on input data provided.";
            this.lbl2star.Visible = false;
            this.lbl1star.Location = new Point(ConstantTable.GetInt(28), ConstantTable.GetInt(125));
            this.lbl1star.Name = "lbl1star";
            this.lbl1star.Size = new Size(ConstantTable.GetInt(282), ConstantTable.GetInt(277));
            this.lbl1star.TabIndex = 0;
            this.lbl1star.Text = "*  Service volumes for the specific facility being analyzed, based on the number of thru lanes appearing in the intersection and segment data screens.";
            this.lblPkDirLanes.AutoSize = true;
            this.lblPkDirLanes.Font = new Font("Microsoft Sans Serif", ConstantTable.GetFloat(2), FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblPkDirLanes.Location = new Point(ConstantTable.GetInt(189), ConstantTable.GetInt(28));
            this.lblPkDirLanes.Name = "lblPkDirLanes";
            this.lblPkDirLanes.Size = new Size(ConstantTable.GetInt(223), ConstantTable.GetInt(80));
            this.lblPkDirLanes.TabIndex = 3;
            this.lblPkDirLanes.Text = "Lanes";
            this.lblPkDirSerVol.Font = new Font("Microsoft Sans Serif", ConstantTable.GetFloat(2), FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblPkDirSerVol.Location = new Point(ConstantTable.GetInt(291), ConstantTable.GetInt(28));
            this.lblPkDirSerVol.Name = "lblPkDirSerVol";
            this.lblPkDirSerVol.Size = new Size(ConstantTable.GetInt(292), ConstantTable.GetInt(80));
            this.lblPkDirSerVol.TabIndex = 4;
            this.lblPkDirSerVol.Text = "Hourly Volume in Peak Direction";
            this.lblPkDirSerVol.TextAlign = ContentAlignment.TopCenter;
            this.dgvBothDir.AllowUserToAddRows = false;
            this.dgvBothDir.AllowUserToDeleteRows = false;
            this.dgvBothDir.AllowUserToResizeColumns = false;
            this.dgvBothDir.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(ConstantTable.GetInt(48), ConstantTable.GetInt(48), ConstantTable.GetInt(48));
            this.dgvBothDir.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Control;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", ConstantTable.GetFloat(2), FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.dgvBothDir.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvBothDir.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBothDir.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2, this.dataGridViewTextBoxColumn3, this.dataGridViewTextBoxColumn4, this.dataGridViewTextBoxColumn5 });
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = SystemColors.Window;
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", ConstantTable.GetFloat(2), FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle6.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            this.dgvBothDir.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvBothDir.Location = new Point(ConstantTable.GetInt(235), ConstantTable.GetInt(74));
            this.dgvBothDir.Name = "dgvBothDir";
            this.dgvBothDir.ReadOnly = true;
            this.dgvBothDir.ScrollBars = ScrollBars.None;
            this.dgvBothDir.Size = new Size(ConstantTable.GetInt(272), ConstantTable.GetInt(210));
            this.dgvBothDir.TabIndex = 5;
            this.dgvBothDir.CellPainting += dgvBothDir_CellPainting;
            this.dgvBothDir.RowPostPaint += dgvBothDir_RowPostPaint;
            this.lblBothDirSerVol.Font = new Font("Microsoft Sans Serif", ConstantTable.GetFloat(2), FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblBothDirSerVol.Location = new Point(ConstantTable.GetInt(294), ConstantTable.GetInt(94));
            this.lblBothDirSerVol.Name = "lblBothDirSerVol";
            this.lblBothDirSerVol.Size = new Size(ConstantTable.GetInt(295), ConstantTable.GetInt(80));
            this.lblBothDirSerVol.TabIndex = ConstantTable.GetInt(13);
            this.lblBothDirSerVol.Text = "Hourly Volume in Both Directions";
            this.lblBothDirSerVol.TextAlign = ContentAlignment.TopCenter;
            this.lblBothDirLanes.AutoSize = true;
            this.lblBothDirLanes.Font = new Font("Microsoft Sans Serif", ConstantTable.GetFloat(2), FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblBothDirLanes.Location = new Point(ConstantTable.GetInt(189), ConstantTable.GetInt(94));
            this.lblBothDirLanes.Name = "lblBothDirLanes";
            this.lblBothDirLanes.Size = new Size(ConstantTable.GetInt(223), ConstantTable.GetInt(80));
            this.lblBothDirLanes.TabIndex = ConstantTable.GetInt(23);
            this.lblBothDirLanes.Text = "Lanes";
            this.lblAADTlanes.AutoSize = true;
            this.lblAADTlanes.Font = new Font("Microsoft Sans Serif", ConstantTable.GetFloat(2), FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblAADTlanes.Location = new Point(ConstantTable.GetInt(189), ConstantTable.GetInt(297));
            this.lblAADTlanes.Name = "lblAADTlanes";
            this.lblAADTlanes.Size = new Size(ConstantTable.GetInt(223), ConstantTable.GetInt(80));
            this.lblAADTlanes.TabIndex = ConstantTable.GetInt(25);
            this.lblAADTlanes.Text = "Lanes";
            this.lblAADTserVol.Font = new Font("Microsoft Sans Serif", ConstantTable.GetFloat(2), FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblAADTserVol.Location = new Point(ConstantTable.GetInt(298), ConstantTable.GetInt(297));
            this.lblAADTserVol.Name = "lblAADTserVol";
            this.lblAADTserVol.Size = new Size(ConstantTable.GetInt(299), ConstantTable.GetInt(80));
            this.lblAADTserVol.TabIndex = ConstantTable.GetInt(24);
            this.lblAADTserVol.Text = "Annual Average Daily Traffic";
            this.lblAADTserVol.TextAlign = ContentAlignment.TopCenter;
            this.dgvAADT.AllowUserToAddRows = false;
            this.dgvAADT.AllowUserToDeleteRows = false;
            this.dgvAADT.AllowUserToResizeColumns = false;
            this.dgvAADT.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = Color.FromArgb(ConstantTable.GetInt(48), ConstantTable.GetInt(48), ConstantTable.GetInt(48));
            this.dgvAADT.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = SystemColors.Control;
            dataGridViewCellStyle8.Font = new Font("Microsoft Sans Serif", ConstantTable.GetFloat(2), FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle8.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
            this.dgvAADT.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvAADT.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAADT.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewTextBoxColumn6, this.dataGridViewTextBoxColumn7, this.dataGridViewTextBoxColumn8, this.dataGridViewTextBoxColumn9, this.dataGridViewTextBoxColumn10 });
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = SystemColors.Window;
            dataGridViewCellStyle9.Font = new Font("Microsoft Sans Serif", ConstantTable.GetFloat(2), FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle9.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.False;
            this.dgvAADT.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvAADT.Location = new Point(ConstantTable.GetInt(235), ConstantTable.GetInt(301));
            this.dgvAADT.Name = "dgvAADT";
            this.dgvAADT.ReadOnly = true;
            this.dgvAADT.ScrollBars = ScrollBars.None;
            this.dgvAADT.Size = new Size(ConstantTable.GetInt(272), ConstantTable.GetInt(210));
            this.dgvAADT.TabIndex = ConstantTable.GetInt(10);
            this.dgvAADT.CellPainting += dgvAADT_CellPainting;
            this.dgvAADT.RowPostPaint += dgvAADT_RowPostPaint;
            this.helpProvider.HelpNamespace = "ARTPLAN.chm";
            this.dataGridViewTextBoxColumn1.HeaderText = "A";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = ConstantTable.GetInt(20);
            this.dataGridViewTextBoxColumn2.HeaderText = "B";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = ConstantTable.GetInt(20);
            this.dataGridViewTextBoxColumn3.HeaderText = "C";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = ConstantTable.GetInt(20);
            this.dataGridViewTextBoxColumn4.HeaderText = "D";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn4.Width = ConstantTable.GetInt(20);
            this.dataGridViewTextBoxColumn5.HeaderText = "E";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Width = ConstantTable.GetInt(20);
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn6.HeaderText = "A";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.Width = ConstantTable.GetInt(20);
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn7.HeaderText = "B";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn7.Width = ConstantTable.GetInt(20);
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn8.HeaderText = "C";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn8.Width = ConstantTable.GetInt(20);
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewTextBoxColumn9.HeaderText = "D";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn9.Width = ConstantTable.GetInt(20);
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewTextBoxColumn10.HeaderText = "E";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn10.Width = ConstantTable.GetInt(20);
            this.AutoScaleDimensions = new SizeF(ConstantTable.GetFloat(3), ConstantTable.GetFloat(4));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(ConstantTable.GetInt(184), ConstantTable.GetInt(303));
            this.ControlBox = false;
            this.Controls.Add(this.dgvAADT);
            this.Controls.Add(this.lblAADTlanes);
            this.Controls.Add(this.lblAADTserVol);
            this.Controls.Add(this.lblBothDirLanes);
            this.Controls.Add(this.lblBothDirSerVol);
            this.Controls.Add(this.dgvBothDir);
            this.Controls.Add(this.lblPkDirSerVol);
            this.Controls.Add(this.lblPkDirLanes);
            this.Controls.Add(this.grpNotes);
            this.Controls.Add(this.grpMode);
            this.Controls.Add(this.dgvPkDir);
            this.helpProvider.SetHelpKeyword(this, "HTML\\AP_AutoMaxServiceVol.htm");
            this.helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            this.Name = "frmServiceVols";
            this.helpProvider.SetShowHelp(this, true);
            this.Text = "Service Volumes";
            this.WindowState = FormWindowState.Maximized;
            FormClosed += frmServiceVols_FormClosed;
            Load += frmServiceVols_Load;
            (this.dgvPkDir as ISupportInitialize).EndInit();
            this.grpMode.ResumeLayout(false);
            this.grpMode.PerformLayout();
            this.grpNotes.ResumeLayout(false);
            this.grpNotes.PerformLayout();
            (this.dgvBothDir as ISupportInitialize).EndInit();
            (this.dgvAADT as ISupportInitialize).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
