/*
 * Shows freeway level-of-service results in a maximized form. The constructor stores the
 * freeway-wide totals and the per-segment list, then Results fills one grid row per segment and
 * the summary labels under the grid. Rows for off-ramp, weaving and non-open-road toll plaza
 * segments get a yellow button cell, and clicking that cell opens a modal detail form indexed by
 * the row, so grid rows must stay one-to-one with the segment list. The static IsOpen flag is set
 * on construction and cleared when the form closes and disposes itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Freeplan
{
    public class frmResults : Form
    {
        /// <summary>
        /// Static, so it is shared by every instance: the constructor sets it true and Close sets
        /// it false.
        /// </summary>
        public static bool IsOpen;
        private IContainer components;
        private Label lblAvgSpd;
        private Label lblLOS;
        private Label lblFwyLen;
        private Label lblDensity;
        private DataGridView dgvResults;
        private Label lblThreshDelay2;
        private Label lblFFdelay2;
        private Label lblThreshDelay;
        private Label lblFFdelay;
        private HelpProvider help_provider;
        private Label lblAvgSpd2;
        private Label lblLOS2;
        private Label lblFwyLen2;
        private Label lblDensity2;
        private ErrorProvider errorProvider;
        private ContextMenuStrip contextMS;
        private ToolStripMenuItem copyToolStripMenuItem;
        private DataGridViewTextBoxColumn colSegment;
        private DataGridViewTextBoxColumn InputSegType;
        private DataGridViewTextBoxColumn AnalysisSegType;
        private DataGridViewTextBoxColumn colDirHrVol;
        private DataGridViewTextBoxColumn colAdjCap;
        private DataGridViewTextBoxColumn colvcRatio;
        private DataGridViewTextBoxColumn colAvgSpeed;
        private DataGridViewTextBoxColumn colAvgDelay;
        private DataGridViewTextBoxColumn colDensity;
        private DataGridViewTextBoxColumn colSegLOS;
        private DataGridViewButtonColumn AdditionalOutputsButtonCol;
        //Constant declaration
        private const int SEGMENT_COL = 0;
        private const int INPUT_SEGMENT_TYPE = 1;
        private const int ANALYSIS_SEGMENT_COL = 2;
        private const int DEMAND_COL = 3;
        private const int CAPACITY_COL = 4;
        private const int VC_RATIO_COL = 5;
        private const int SPEED_COL = 6;
        /// <summary>
        /// Index of the View button column, the eleventh column in the designer's AddRange order.
        /// Results and the click handler both key on it, while Results writes the speed, density
        /// and LOS cells by the literal indices 6, 8 and 9.
        /// </summary>
        private const int EXTRA_OUTPUTS_COL = 10;
        private const int QUEUE_DISCHARGE_RATE = 7;
        private const int MAX_QUEUE = 8;
        private const int QUEUE_DELAY = 9;


        /// <summary>
        /// Freeway-wide totals; its TotalSegs decides how many grid rows Results adds.
        /// </summary>
        private FreewayData sd;
        /// <summary>
        /// Indexed by grid row number in Results and the click handler, so it needs at least
        /// TotalSegs entries in grid order.
        /// </summary>
        private List<SegmentData> segs;
        /// <summary>
        /// InitializeComponent must run first so the grid exists; the row-number painter is hooked
        /// before rows are added. The return value of Results is ignored, so the XML write flag is
        /// set even when nothing was filled.
        /// </summary>
        public frmResults(FreewayData fd, List<SegmentData> s)
        {
            InitializeComponent();
            sd = fd;
            segs = s;

            dgvResults.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dgvResults_RowPostPaint);

            Results();

            IsOpen = true;

            mdiMain.WriteResultsToXMLfile = true;
        }

        private void frmResults_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

     

        /// <summary>
        /// Returns false without touching the grid when segs is null or TotalSegs is 0. Otherwise
        /// it returns true even after the catch has run, so true does not mean every row was
        /// filled. An exception stops filling at the failing row, keeps the rows already written,
        /// and shows a message box.
        /// </summary>
        private bool Results()
        {
            if (segs == null || sd.TotalSegs == 0)
            {
                return false;
            }

            try
            {
                //Add an empty row for each freeway segment.
                dgvResults.Rows.Add(sd.TotalSegs);

                //Populate cells with freeway LOS results data.
                for (int xx = 0; xx <= sd.TotalSegs - 1; xx++)
                {
                    // Builds the row label from the segment bounds, for example From 3 and To 4
                    // give "3-4".
                    StringBuilder strbldr = new StringBuilder();
                    strbldr.Append(segs[xx].From);
                    strbldr.Append("-");
                    strbldr.Append(segs[xx].To);

                    dgvResults.Rows[xx].Cells[0].Value = strbldr.ToString();

                    dgvResults.Rows[xx].Cells[1].Value = segs[xx].SegTypeInput.ToString();
                    dgvResults.Rows[xx].Cells[2].Value = segs[xx].SegTypeAnalysis.ToString();
                    // The "0" format rounds to a whole number (1849.6 gives "1850"), and "0.00"
                    // gives two places (0.956 gives "0.96").
                    dgvResults.Rows[xx].Cells[3].Value = segs[xx].AdjDemandPC.ToString("0");
                    dgvResults.Rows[xx].Cells[4].Value = segs[xx].AdjCapacityPC.ToString("0");
                    dgvResults.Rows[xx].Cells[5].Value = segs[xx].Results.DemandCapRatio.ToString("0.00");

                    // Speed and density are shown only when the segment LOS is not F and the
                    // segment is not over capacity; otherwise both cells read N/A. The LOS letter
                    // is written in both cases.
                    if (segs[xx].Results.LOSdensity != "F" && !segs[xx].Results.OverCap)
                    {
                        dgvResults.Rows[xx].Cells[6].Value = segs[xx].Results.AvgSpeed.ToString("0.0");
                        dgvResults.Rows[xx].Cells[8].Value = segs[xx].Results.DensityPC.ToString("0.0");

                        // BackOfQue[0] is read only on this branch, so it needs at least one entry
                        // here. Setting ErrorText makes the grid draw its error icon on the button
                        // cell.
                        if (segs[xx].BackOfQue[0].SigEffect == true)
                        {
                            dgvResults.Rows[xx].Cells[EXTRA_OUTPUTS_COL].ErrorText = "Off-ramp storage is highly " +
                                  "likely to overflow. The segment operations will likely be worse than indicated.";
                        }
                    }
                    else
                    {
                        dgvResults.Rows[xx].Cells[6].Value = "N/A";
                        dgvResults.Rows[xx].Cells[8].Value = "N/A";
                    }
                    
                    dgvResults.Rows[xx].Cells[9].Value = segs[xx].Results.LOSdensity;

                    // The yellow cells mark the same segment types that the click handler opens a
                    // detail form for. Color.Empty falls back to the column and row default
                    // styles.
                    if (segs[xx].SegTypeInput == SegmentType.OffRamp || segs[xx].SegTypeInput == SegmentType.Weaving)
                    {
                        dgvResults.Rows[xx].Cells[EXTRA_OUTPUTS_COL].Style.BackColor = Color.Yellow;
                    }
                    else if(segs[xx].SegTypeInput == SegmentType.TollPlaza)
                    {
                        if(segs[xx].TollPlaza.Config != TollPlazaConfigType.OpenRoadToll)
                        {
                            dgvResults.Rows[xx].Cells[EXTRA_OUTPUTS_COL].Style.BackColor = Color.Yellow;
                        }
                        else
                        {
                            dgvResults.Rows[xx].Cells[EXTRA_OUTPUTS_COL].Style.BackColor = Color.Empty;
                        }
                    }
                    else
                    {
                        dgvResults.Rows[xx].Cells[EXTRA_OUTPUTS_COL].Style.BackColor = Color.Empty;
                    }
                }

                lblFwyLen2.Text = sd.Length.ToString("0.0000");
                lblLOS2.Text = sd.LOS;
                // The same rule as for each segment, applied to the freeway totals: an LOS of F or
                // over capacity blanks all four measures.
                if (sd.LOS != "F" && sd.OverCap == false)
                {

                    lblFFdelay2.Text = sd.FFSDelay.ToString("0.0");
                    lblThreshDelay2.Text = sd.ThreshDelay.ToString("0.0");
                    lblDensity2.Text = sd.Density.ToString("0.0");
                    lblAvgSpd2.Text = sd.AvgSpeed.ToString("0.0");
                }
                else
                {
                    lblFFdelay2.Text = "N/A";
                    lblThreshDelay2.Text = "N/A";
                    lblDensity2.Text = "N/A";
                    lblAvgSpd2.Text = "N/A";
                    
                    if (sd.OverCap == true)
                    {
                        string errConditionName = "One or more segments have a demand-to-capacity ratio greater than 1.0; therefore, the "
                            + "performance measures values are highly unreliable.\r\nFreeway LOS is defaulted to F.";

                        // Attaches the warning icon and tooltip to the LOS label; nothing here
                        // ever clears it.
                        errorProvider.SetError(lblLOS2, errConditionName);
                    }
                }
            }

            catch
            {
                MessageBox.Show("Invalid Input Data. Please check your saved data file for invalid entries and try again.",
                    "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            return true;

        }      

        // Adds the row number to the headers for each row
        private void dgvResults_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The using block disposes the brush after every row paint; it takes the row header
            // text color so the number matches the header style.
            using (SolidBrush b = new SolidBrush(this.dgvResults.RowHeadersDefaultCellStyle.ForeColor))
            {
                // Row indexes start at 0, so the header shows 1 for the first row. Mono leaves the
                // inherited font unset, hence the grid's own.
                int RowNumber = e.RowIndex + 1;
                // The +20 and +4 offsets place the number inside the row header, relative to the
                // row's top-left corner.
                e.Graphics.DrawString(RowNumber.ToString(CultureInfo.CurrentUICulture),
                    e.InheritedRowStyle.Font ?? dgvResults.Font, b, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
            }
        }



        private void Results_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This resolves to the private Close below, not Form.Close, so closing runs the IsOpen
            // reset and Dispose.
            Close();
        }

        /// <summary>
        /// The new keyword hides Form.Close only for calls made through this class; calls made
        /// through a Form reference still reach the base method.
        /// </summary>
        new private void Close()
        {
            IsOpen = false;
            this.Dispose();
        }

        #region Code to Copy data off Grid To Clipboard

        /// <summary>
        /// RowIndex is -1 for the header row, so header clicks are ignored. The row index goes
        /// straight into segs, and ShowDialog blocks until the detail form closes. Open-road toll
        /// plazas and other segment types do nothing.
        /// </summary>
        private void dgvResults_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int colIndex = e.ColumnIndex;

            if (colIndex == EXTRA_OUTPUTS_COL && e.RowIndex >= 0)
            {
                if (segs[e.RowIndex].SegTypeInput == SegmentType.OffRamp ||
                    segs[e.RowIndex].SegTypeInput == SegmentType.Weaving)
                {
                    int r = Convert.ToInt32(e.RowIndex);
                    frmRampQueueResults frmrqr = new frmRampQueueResults(r, segs);
                    frmrqr.Text = "Off-Ramp Queuing Results";
                    frmrqr.ShowDialog();
                }
                else if (segs[e.RowIndex].SegTypeInput == SegmentType.TollPlaza)
                {
                    if(segs[e.RowIndex].TollPlaza.Config != TollPlazaConfigType.OpenRoadToll)
                    {
                        int t = Convert.ToInt32(e.RowIndex);
                        frmTollPlazaResults frmtpr = new frmTollPlazaResults(t, segs);
                        frmtpr.Text = "Traditional Toll Plaza Results";
                        frmtpr.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when at least one cell is selected. The grid builds the clipboard data from
        /// its current selection, and ExternalException covers the clipboard being in use
        /// elsewhere.
        /// </summary>
        private void MyDataGrids_CopyToClipboard(object sender, EventArgs e)
        {
            // Copy to clipboard.
            if (dgvResults.GetCellCount(DataGridViewElementStates.Selected) > 0)
            {
                try
                {
                    Clipboard.SetDataObject(
                        dgvResults.GetClipboardContent());
                }
                catch (ExternalException)
                {
                    MessageBox.Show("The Clipboard could not be accessed. Please try again.",
                        "Data Copy Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }

        }

        #endregion

        #region Dispose Code

        /// <summary>
        /// components owns the context menu and the error provider, which were created with it;
        /// base.Dispose releases the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            lblAvgSpd = new Label();
            lblLOS = new Label();
            lblFwyLen = new Label();
            lblDensity = new Label();
            dgvResults = new DataGridView();
            contextMS = new ContextMenuStrip(components);
            copyToolStripMenuItem = new ToolStripMenuItem();
            lblThreshDelay2 = new Label();
            lblFFdelay2 = new Label();
            lblThreshDelay = new Label();
            lblFFdelay = new Label();
            help_provider = new HelpProvider();
            lblAvgSpd2 = new Label();
            lblLOS2 = new Label();
            lblFwyLen2 = new Label();
            lblDensity2 = new Label();
            errorProvider = new ErrorProvider(components);
            colSegment = new DataGridViewTextBoxColumn();
            InputSegType = new DataGridViewTextBoxColumn();
            AnalysisSegType = new DataGridViewTextBoxColumn();
            colDirHrVol = new DataGridViewTextBoxColumn();
            colAdjCap = new DataGridViewTextBoxColumn();
            colvcRatio = new DataGridViewTextBoxColumn();
            colAvgSpeed = new DataGridViewTextBoxColumn();
            colAvgDelay = new DataGridViewTextBoxColumn();
            colDensity = new DataGridViewTextBoxColumn();
            colSegLOS = new DataGridViewTextBoxColumn();
            AdditionalOutputsButtonCol = new DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)dgvResults).BeginInit();
            contextMS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            this.SuspendLayout();
            // 
            // lblAvgSpd
            // 
            lblAvgSpd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblAvgSpd.Location = new Point(440, 410);
            lblAvgSpd.Name = "lblAvgSpd";
            lblAvgSpd.Size = new Size(67, 29);
            lblAvgSpd.TabIndex = 1;
            lblAvgSpd.Text = "Avg. Speed (mi/h)";
            lblAvgSpd.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblLOS
            // 
            lblLOS.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblLOS.AutoSize = true;
            lblLOS.Location = new Point(712, 416);
            lblLOS.Name = "lblLOS";
            lblLOS.Size = new Size(28, 13);
            lblLOS.TabIndex = 2;
            lblLOS.Text = "LOS";
            // 
            // lblFwyLen
            // 
            lblFwyLen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblFwyLen.AutoSize = true;
            lblFwyLen.Location = new Point(19, 416);
            lblFwyLen.Name = "lblFwyLen";
            lblFwyLen.Size = new Size(59, 13);
            lblFwyLen.TabIndex = 6;
            lblFwyLen.Text = "Length (mi)";
            // 
            // lblDensity
            // 
            lblDensity.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblDensity.Location = new Point(577, 409);
            lblDensity.Name = "lblDensity";
            lblDensity.Size = new Size(58, 29);
            lblDensity.TabIndex = 7;
            lblDensity.Text = "Density (pc/mi/ln)";
            lblDensity.TextAlign = ContentAlignment.TopCenter;
            // 
            // dgvResults
            // 
            dgvResults.AllowUserToAddRows = false;
            dgvResults.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(224, 224, 224);
            dgvResults.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgvResults.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgvResults.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvResults.Columns.AddRange(new DataGridViewColumn[] { colSegment, InputSegType, AnalysisSegType, colDirHrVol, colAdjCap, colvcRatio, colAvgSpeed, colAvgDelay, colDensity, colSegLOS, AdditionalOutputsButtonCol });
            dgvResults.ContextMenuStrip = contextMS;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dgvResults.DefaultCellStyle = dataGridViewCellStyle3;
            help_provider.SetHelpKeyword(dgvResults, "HTML\\FP_LOSResults.htm");
            help_provider.SetHelpNavigator(dgvResults, HelpNavigator.Topic);
            dgvResults.Location = new Point(-1, 1);
            dgvResults.Name = "dgvResults";
            help_provider.SetShowHelp(dgvResults, true);
            dgvResults.Size = new Size(834, 393);
            dgvResults.TabIndex = 9;
            dgvResults.CellContentClick += new DataGridViewCellEventHandler(dgvResults_CellContentClick);
            // 
            // contextMS
            // 
            contextMS.Items.AddRange(new ToolStripItem[] { copyToolStripMenuItem });
            contextMS.Name = "contextMS";
            contextMS.Size = new Size(100, 26);
            // 
            // copyToolStripMenuItem
            // 
            copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            copyToolStripMenuItem.Size = new Size(99, 22);
            copyToolStripMenuItem.Text = "Copy";
            copyToolStripMenuItem.Click += new EventHandler(MyDataGrids_CopyToClipboard);
            // 
            // lblThreshDelay2
            // 
            lblThreshDelay2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblThreshDelay2.BorderStyle = BorderStyle.Fixed3D;
            help_provider.SetHelpKeyword(lblThreshDelay2, "HTML\\FP_LOSBreakpoints.htm");
            help_provider.SetHelpNavigator(lblThreshDelay2, HelpNavigator.Topic);
            lblThreshDelay2.Location = new Point(373, 413);
            lblThreshDelay2.Name = "lblThreshDelay2";
            help_provider.SetShowHelp(lblThreshDelay2, true);
            lblThreshDelay2.Size = new Size(44, 20);
            lblThreshDelay2.TabIndex = 18;
            lblThreshDelay2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblFFdelay2
            // 
            lblFFdelay2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblFFdelay2.BorderStyle = BorderStyle.Fixed3D;
            help_provider.SetHelpKeyword(lblFFdelay2, "HTML\\FP_FreeFlowDelay.htm");
            help_provider.SetHelpNavigator(lblFFdelay2, HelpNavigator.Topic);
            lblFFdelay2.Location = new Point(226, 413);
            lblFFdelay2.Name = "lblFFdelay2";
            help_provider.SetShowHelp(lblFFdelay2, true);
            lblFFdelay2.Size = new Size(44, 20);
            lblFFdelay2.TabIndex = 19;
            lblFFdelay2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblThreshDelay
            // 
            lblThreshDelay.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblThreshDelay.Location = new Point(276, 412);
            lblThreshDelay.Name = "lblThreshDelay";
            lblThreshDelay.Size = new Size(91, 27);
            lblThreshDelay.TabIndex = 17;
            lblThreshDelay.Text = "LOS Threshold Delay (sec/veh)";
            lblThreshDelay.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblFFdelay
            // 
            lblFFdelay.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblFFdelay.Location = new Point(131, 410);
            lblFFdelay.Name = "lblFFdelay";
            lblFFdelay.Size = new Size(89, 31);
            lblFFdelay.TabIndex = 16;
            lblFFdelay.Text = "Free Flow Delay (sec/veh)";
            lblFFdelay.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // help_provider
            // 
            help_provider.HelpNamespace = "Freeplan.chm";
            // 
            // lblAvgSpd2
            // 
            lblAvgSpd2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblAvgSpd2.BorderStyle = BorderStyle.Fixed3D;
            help_provider.SetHelpKeyword(lblAvgSpd2, "HTML\\FP_LOSBreakpoints.htm");
            help_provider.SetHelpNavigator(lblAvgSpd2, HelpNavigator.Topic);
            lblAvgSpd2.Location = new Point(513, 413);
            lblAvgSpd2.Name = "lblAvgSpd2";
            help_provider.SetShowHelp(lblAvgSpd2, true);
            lblAvgSpd2.Size = new Size(44, 20);
            lblAvgSpd2.TabIndex = 20;
            lblAvgSpd2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblLOS2
            // 
            lblLOS2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblLOS2.BackColor = Color.FromArgb(192, 192, 255);
            lblLOS2.BorderStyle = BorderStyle.Fixed3D;
            help_provider.SetHelpKeyword(lblLOS2, "HTML\\FP_LOSBreakpoints.htm");
            help_provider.SetHelpNavigator(lblLOS2, HelpNavigator.Topic);
            lblLOS2.Location = new Point(746, 412);
            lblLOS2.Name = "lblLOS2";
            help_provider.SetShowHelp(lblLOS2, true);
            lblLOS2.Size = new Size(44, 20);
            lblLOS2.TabIndex = 21;
            lblLOS2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblFwyLen2
            // 
            lblFwyLen2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblFwyLen2.BorderStyle = BorderStyle.Fixed3D;
            help_provider.SetHelpKeyword(lblFwyLen2, "HTML\\FP_FreeFlowDelay.htm");
            help_provider.SetHelpNavigator(lblFwyLen2, HelpNavigator.Topic);
            lblFwyLen2.Location = new Point(81, 413);
            lblFwyLen2.Name = "lblFwyLen2";
            help_provider.SetShowHelp(lblFwyLen2, true);
            lblFwyLen2.Size = new Size(44, 20);
            lblFwyLen2.TabIndex = 22;
            lblFwyLen2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDensity2
            // 
            lblDensity2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblDensity2.BackColor = Color.FromArgb(192, 192, 255);
            lblDensity2.BorderStyle = BorderStyle.Fixed3D;
            help_provider.SetHelpKeyword(lblDensity2, "HTML\\FP_LOSBreakpoints.htm");
            help_provider.SetHelpNavigator(lblDensity2, HelpNavigator.Topic);
            lblDensity2.Location = new Point(641, 412);
            lblDensity2.Name = "lblDensity2";
            help_provider.SetShowHelp(lblDensity2, true);
            lblDensity2.Size = new Size(44, 20);
            lblDensity2.TabIndex = 23;
            lblDensity2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // colSegment
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colSegment.DefaultCellStyle = dataGridViewCellStyle4;
            colSegment.Frozen = true;
            colSegment.HeaderText = "Segment";
            colSegment.Name = "colSegment";
            colSegment.ReadOnly = true;
            colSegment.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // InputSegType
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            InputSegType.DefaultCellStyle = dataGridViewCellStyle5;
            InputSegType.HeaderText = "Input Segment Type";
            InputSegType.Name = "InputSegType";
            InputSegType.SortMode = DataGridViewColumnSortMode.NotSortable;
            InputSegType.Width = 80;
            // 
            // AnalysisSegType
            // 
            AnalysisSegType.HeaderText = "Analysis Segment Type";
            AnalysisSegType.Name = "AnalysisSegType";
            AnalysisSegType.ReadOnly = true;
            AnalysisSegType.SortMode = DataGridViewColumnSortMode.NotSortable;
            AnalysisSegType.Width = 80;
            // 
            // colDirHrVol
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colDirHrVol.DefaultCellStyle = dataGridViewCellStyle6;
            colDirHrVol.HeaderText = "Analysis Flow Rate (pc/h)";
            colDirHrVol.Name = "colDirHrVol";
            colDirHrVol.ReadOnly = true;
            colDirHrVol.SortMode = DataGridViewColumnSortMode.NotSortable;
            colDirHrVol.Width = 85;
            // 
            // colAdjCap
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colAdjCap.DefaultCellStyle = dataGridViewCellStyle7;
            colAdjCap.HeaderText = "Adj. Capacity (pc/h)";
            colAdjCap.Name = "colAdjCap";
            colAdjCap.ReadOnly = true;
            colAdjCap.SortMode = DataGridViewColumnSortMode.NotSortable;
            colAdjCap.Width = 70;
            // 
            // colvcRatio
            // 
            colvcRatio.HeaderText = "v/c Ratio";
            colvcRatio.Name = "colvcRatio";
            colvcRatio.ReadOnly = true;
            colvcRatio.SortMode = DataGridViewColumnSortMode.NotSortable;
            colvcRatio.Width = 55;
            // 
            // colAvgSpeed
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colAvgSpeed.DefaultCellStyle = dataGridViewCellStyle8;
            colAvgSpeed.HeaderText = "Average Speed (mi/h)";
            colAvgSpeed.Name = "colAvgSpeed";
            colAvgSpeed.ReadOnly = true;
            colAvgSpeed.SortMode = DataGridViewColumnSortMode.NotSortable;
            colAvgSpeed.Width = 70;
            // 
            // colAvgDelay
            // 
            colAvgDelay.HeaderText = "Average Delay (s/veh)";
            colAvgDelay.Name = "colAvgDelay";
            colAvgDelay.ReadOnly = true;
            colAvgDelay.Visible = false;
            colAvgDelay.Width = 70;
            // 
            // colDensity
            // 
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colDensity.DefaultCellStyle = dataGridViewCellStyle9;
            colDensity.HeaderText = "Density (pc/mi/ln)";
            colDensity.Name = "colDensity";
            colDensity.ReadOnly = true;
            colDensity.SortMode = DataGridViewColumnSortMode.NotSortable;
            colDensity.Width = 70;
            // 
            // colSegLOS
            // 
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colSegLOS.DefaultCellStyle = dataGridViewCellStyle10;
            colSegLOS.HeaderText = "Segment LOS (density)";
            colSegLOS.Name = "colSegLOS";
            colSegLOS.ReadOnly = true;
            colSegLOS.SortMode = DataGridViewColumnSortMode.NotSortable;
            colSegLOS.Width = 70;
            // 
            // AdditionalOutputsButtonCol
            // 
            AdditionalOutputsButtonCol.FlatStyle = FlatStyle.Popup;
            AdditionalOutputsButtonCol.HeaderText = "Additional Off-Ramp/Toll Outputs";
            AdditionalOutputsButtonCol.Name = "colExtraOutputs";
            AdditionalOutputsButtonCol.ReadOnly = true;
            AdditionalOutputsButtonCol.Text = "View";
            AdditionalOutputsButtonCol.UseColumnTextForButtonValue = true;
            // 
            // frmResults
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(833, 445);
            this.ControlBox = false;
            this.Controls.Add(lblDensity2);
            this.Controls.Add(lblFwyLen2);
            this.Controls.Add(lblLOS2);
            this.Controls.Add(lblAvgSpd2);
            this.Controls.Add(lblThreshDelay2);
            this.Controls.Add(lblFFdelay2);
            this.Controls.Add(lblThreshDelay);
            this.Controls.Add(lblFFdelay);
            this.Controls.Add(dgvResults);
            this.Controls.Add(lblDensity);
            this.Controls.Add(lblFwyLen);
            this.Controls.Add(lblLOS);
            this.Controls.Add(lblAvgSpd);
            this.Name = "frmResults";
            this.Text = "LOS Results";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(Results_FormClosed);
            this.Load += new EventHandler(frmResults_Load);
            ((System.ComponentModel.ISupportInitialize)dgvResults).EndInit();
            contextMS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
