/*
 * Lets the user edit pedestrian sublink data for every segment of an arterial: up to three
 * sublinks per segment, each with a length percentage, a sidewalk flag, a sidewalk/roadway
 * separation and a barrier flag. The constructor loads the grid from the supplied segment list.
 * Edits are written back to that list cell by cell in CellValidated, and in full by
 * RetreiveCellData after a fill down and at closing. The percentage cells of a row are rebalanced
 * so they add up to 100. A sidewalk checkbox unlocks or locks its separation and barrier cells.
 * Closing is cancelled while data retrieval fails or mdiMain.CellDataError is set.
 */
#region

using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using static Artplan.UtilDirtyFormTracker;

#endregion

namespace Artplan
{
    /// <summary>
    /// The grid has one row per segment. Sublink n (0 to 2) uses cells 1+n (percent), 4+n
    /// (sidewalk), 7+n (separation) and 10+n (barrier), and every handler below indexes cells by
    /// this fixed column order.
    /// </summary>
    public class frmPedSubsegData : Form
    {
        #region Private Members

        /// <summary>
        /// Container for designer components; the context menu is created into it, so disposing it
        /// also disposes the menu.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabControl tabPkOffPk;
        private TabPage tabPk;
        private DataGridView dgvPedSubseg;
        private TabPage tabOffPk;
        private Label label2;
        private HelpProvider helpPedSubseg;
        private ContextMenuStrip contextMS;
        private ToolStripMenuItem fillDownValueToolStripMenuItem;

        /// <summary>
        /// Frozen, read-only label column holding the "crossstreet-crossstreet" text built in
        /// PopulateDataGrid.
        /// </summary>
        private DataGridViewTextBoxColumn Segment;
        /// <summary>
        /// The only percent column that is editable by default; columns 2 and 3 are unlocked per
        /// row once that sublink exists.
        /// </summary>
        private DataGridViewTextBoxColumn PctSubseg1;
        private DataGridViewTextBoxColumn PctSubseg2;
        private DataGridViewTextBoxColumn PctSubseg3;
        /// <summary>
        /// The only sidewalk checkbox that is editable by default; the others start read-only.
        /// </summary>
        private DataGridViewCheckBoxColumn Sidewalk1;
        private DataGridViewCheckBoxColumn Sidewalk2;
        private DataGridViewCheckBoxColumn Sidewalk3;
        /// <summary>
        /// Separation combos hold "Adjacent", "Typical", "Wide" or null, and SetSidewalkSeperation
        /// matches exactly these strings.
        /// </summary>
        private DataGridViewComboBoxColumn SideSep1;
        private DataGridViewComboBoxColumn SideSep2;
        private DataGridViewComboBoxColumn SideSep3;
        private DataGridViewCheckBoxColumn SideBarr1;
        private DataGridViewCheckBoxColumn SideBarr2;
        private DataGridViewCheckBoxColumn SideBarr3;
        /// <summary>
        /// Only element 0 is read, for TotalInts and TotalSegs.
        /// </summary>
        private readonly ArterialData[] _arterialData;
        /// <summary>
        /// Indexed from 1: segment i is labelled from entries i and i+1, so the list needs at least
        /// TotalSegs + 2 items.
        /// </summary>
        private readonly System.Collections.Generic.List<IntersectionData> _rdd;
        /// <summary>
        /// Indexed from 1 to TotalSegs, with grid row r matching element r + 1; the form writes
        /// edited values into it.
        /// </summary>
        private readonly System.Collections.Generic.List<SegmentDataMM> _segData;
        /// <summary>
        /// Static, so one tracker is shared by all instances, and it is replaced each time the form
        /// is constructed.
        /// </summary>
        public static TrackInputChanges InputChangesTracker;

        #endregion

        #region Public Members

        /// <summary>
        /// Set true by the constructor and false in FormCloseClenUp.
        /// </summary>
        public static bool IsOpen = false;
        /// <summary>
        /// Result of the RetreiveCellData call made when the form closes.
        /// </summary>
        public static bool SaveFormDataSuccess = false;
        /// <summary>
        /// Value captured by the last left click on a checkbox column (1 when checked, 0 otherwise)
        /// and read by fill down.
        /// </summary>
        public static double CellValueNumeric = 0;
        /// <summary>
        /// Separation text captured by the last left click on a separation column; an empty cell
        /// gives an empty string.
        /// </summary>
        public static string CellValueString;
        /// <summary>
        /// Row and column of the last left-clicked cell; fill down starts at this row, in this
        /// column, rather than at the cell that was right-clicked.
        /// </summary>
        public int _TableRow = 0;
        public int _TableColumn = 0;

        #endregion

        #region Form Methods
        #region Dispose Members

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // This also disposes the context menu, which was created inside this container.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            var dataGridViewCellStyle6 = new DataGridViewCellStyle();
            tabPkOffPk = new TabControl();
            tabPk = new TabPage();
            dgvPedSubseg = new DataGridView();
            Segment = new DataGridViewTextBoxColumn();
            PctSubseg1 = new DataGridViewTextBoxColumn();
            PctSubseg2 = new DataGridViewTextBoxColumn();
            PctSubseg3 = new DataGridViewTextBoxColumn();
            Sidewalk1 = new DataGridViewCheckBoxColumn();
            Sidewalk2 = new DataGridViewCheckBoxColumn();
            Sidewalk3 = new DataGridViewCheckBoxColumn();
            SideSep1 = new DataGridViewComboBoxColumn();
            SideSep2 = new DataGridViewComboBoxColumn();
            SideSep3 = new DataGridViewComboBoxColumn();
            SideBarr1 = new DataGridViewCheckBoxColumn();
            SideBarr2 = new DataGridViewCheckBoxColumn();
            SideBarr3 = new DataGridViewCheckBoxColumn();
            tabOffPk = new TabPage();
            label2 = new Label();
            helpPedSubseg = new HelpProvider();
            contextMS = new ContextMenuStrip(components);
            fillDownValueToolStripMenuItem = new ToolStripMenuItem();
            tabPkOffPk.SuspendLayout();
            tabPk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (dgvPedSubseg)).BeginInit();
            tabOffPk.SuspendLayout();
            contextMS.SuspendLayout();
            SuspendLayout();
            //
            // tabPkOffPk
            //
            tabPkOffPk.Anchor = (AnchorStyles) (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            tabPkOffPk.Controls.Add(tabPk);
            tabPkOffPk.Controls.Add(tabOffPk);
            tabPkOffPk.Location = new Point(0, 1);
            tabPkOffPk.Name = "tabPkOffPk";
            tabPkOffPk.SelectedIndex = 0;
            tabPkOffPk.Size = new Size(199, 93);
            tabPkOffPk.TabIndex = 2;
            //
            // tabPk
            //
            tabPk.Controls.Add(dgvPedSubseg);
            tabPk.Location = new Point(4, 38);
            tabPk.Name = "tabPk";
            tabPk.Padding = new Padding(3);
            tabPk.Size = new Size(200, 85);
            tabPk.TabIndex = 0;
            tabPk.Text = "Peak Direction";
            tabPk.UseVisualStyleBackColor = true;
            //
            // dgvPedSubseg
            //
            dgvPedSubseg.AllowUserToAddRows = false;
            dgvPedSubseg.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(48, 48, 48);
            dgvPedSubseg.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvPedSubseg.Anchor = (AnchorStyles) (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            dgvPedSubseg.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgvPedSubseg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgvPedSubseg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPedSubseg.Columns.AddRange(new DataGridViewColumn[]
                                              {
                                                  Segment,
                                                  PctSubseg1,
                                                  PctSubseg2,
                                                  PctSubseg3,
                                                  Sidewalk1,
                                                  Sidewalk2,
                                                  Sidewalk3,
                                                  SideSep1,
                                                  SideSep2,
                                                  SideSep3,
                                                  SideBarr1,
                                                  SideBarr2,
                                                  SideBarr3
                                              });
            dgvPedSubseg.EnableHeadersVisualStyles = false;
            helpPedSubseg.SetHelpKeyword(dgvPedSubseg, "HTML\\AP_PedSubLink.htm");
            helpPedSubseg.SetHelpNavigator(dgvPedSubseg, HelpNavigator.Topic);
            dgvPedSubseg.Location = new Point(0, 0);
            dgvPedSubseg.Name = "dgvPedSubseg";
            dgvPedSubseg.RowHeadersWidth = 62;
            helpPedSubseg.SetShowHelp(dgvPedSubseg, true);
            dgvPedSubseg.Size = new Size(202, 85);
            dgvPedSubseg.TabIndex = 1;
            dgvPedSubseg.CellBeginEdit += dgvPedSubseg_CellBeginEdit;
            dgvPedSubseg.CellContentClick += dgvPedSubseg_CellContentClick;
            dgvPedSubseg.CellContentDoubleClick += dgvPedSubseg_CellContentDoubleClick;
            dgvPedSubseg.CellEndEdit += dgvPedSubseg_CellEndEdit;
            dgvPedSubseg.CellFormatting += dgvPedSubseg_CellFormatting;
            dgvPedSubseg.CellMouseDown += dgvPedSubseg_CellMouseDown;
            dgvPedSubseg.CellValidated += dgvPedSubseg_CellValidated;
            dgvPedSubseg.CellValidating += dgvPedSubseg_CellValidating;
            dgvPedSubseg.RowPostPaint += dgvPedSubseg_RowPostPaint;
            //
            // Segment
            //
            Segment.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Segment.DefaultCellStyle = dataGridViewCellStyle3;
            Segment.Frozen = true;
            Segment.HeaderText = "Segment";
            Segment.Name = "Segment";
            Segment.ReadOnly = true;
            Segment.SortMode = DataGridViewColumnSortMode.NotSortable;
            Segment.Width = 62;
            //
            // PctSubseg1
            //
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            PctSubseg1.DefaultCellStyle = dataGridViewCellStyle4;
            PctSubseg1.HeaderText = "Pct. Sublink Length (1)";
            PctSubseg1.MaxInputLength = 3;
            PctSubseg1.Name = "PctSubseg1";
            PctSubseg1.SortMode = DataGridViewColumnSortMode.NotSortable;
            PctSubseg1.ToolTipText = "Acceptable Range: 1 - 100";
            //
            // PctSubseg2
            //
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            PctSubseg2.DefaultCellStyle = dataGridViewCellStyle5;
            PctSubseg2.HeaderText = "Pct. Sublink Length (2)";
            PctSubseg2.MaxInputLength = 3;
            PctSubseg2.Name = "PctSubseg2";
            PctSubseg2.ReadOnly = true;
            PctSubseg2.SortMode = DataGridViewColumnSortMode.NotSortable;
            PctSubseg2.ToolTipText = "Acceptable Range: 1 - 99";
            //
            // PctSubseg3
            //
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            PctSubseg3.DefaultCellStyle = dataGridViewCellStyle6;
            PctSubseg3.HeaderText = "Pct. Sublink Length (3)";
            PctSubseg3.MaxInputLength = 3;
            PctSubseg3.Name = "PctSubseg3";
            PctSubseg3.ReadOnly = true;
            PctSubseg3.SortMode = DataGridViewColumnSortMode.NotSortable;
            PctSubseg3.ToolTipText = "Acceptable Range: 1 - 98";
            //
            // Sidewalk1
            //
            Sidewalk1.HeaderText = "Sidewalk (1)";
            Sidewalk1.Name = "Sidewalk1";
            //
            // Sidewalk2
            //
            Sidewalk2.HeaderText = "Sidewalk (2)";
            Sidewalk2.Name = "Sidewalk2";
            Sidewalk2.ReadOnly = true;
            //
            // Sidewalk3
            //
            Sidewalk3.HeaderText = "Sidewalk (3)";
            Sidewalk3.Name = "Sidewalk3";
            Sidewalk3.ReadOnly = true;
            //
            // SideSep1
            //
            SideSep1.HeaderText = "Sidewalk/ Roadway Separation (1)";
            SideSep1.Items.AddRange(new object[]
                                        {
                                            "Adjacent",
                                            "Typical",
                                            "Wide"
                                        });
            SideSep1.MinimumWidth = 10;
            SideSep1.Name = "SideSep1";
            SideSep1.ReadOnly = true;
            //
            // SideSep2
            //
            SideSep2.HeaderText = "Sidewalk/ Roadway Separation (2)";
            SideSep2.Items.AddRange(new object[]
                                        {
                                            "Adjacent",
                                            "Typical",
                                            "Wide"
                                        });
            SideSep2.MinimumWidth = 10;
            SideSep2.Name = "SideSep2";
            SideSep2.ReadOnly = true;
            //
            // SideSep3
            //
            SideSep3.HeaderText = "Sidewalk/ Roadway Separation (3)";
            SideSep3.Items.AddRange(new object[]
                                        {
                                            "Adjacent",
                                            "Typical",
                                            "Wide"
                                        });
            SideSep3.MinimumWidth = 10;
            SideSep3.Name = "SideSep3";
            SideSep3.ReadOnly = true;
            //
            // SideBarr1
            //
            SideBarr1.HeaderText = "Sidewalk/ Roadway Protective Barrier (1)";
            SideBarr1.MinimumWidth = 10;
            SideBarr1.Name = "SideBarr1";
            SideBarr1.ReadOnly = true;
            //
            // SideBarr2
            //
            SideBarr2.HeaderText = "Sidewalk/ Roadway Protective Barrier (2)";
            SideBarr2.MinimumWidth = 10;
            SideBarr2.Name = "SideBarr2";
            SideBarr2.ReadOnly = true;
            //
            // SideBarr3
            //
            SideBarr3.HeaderText = "Sidewalk/ Roadway Protective Barrier (3)";
            SideBarr3.MinimumWidth = 10;
            SideBarr3.Name = "SideBarr3";
            SideBarr3.ReadOnly = true;
            //
            // tabOffPk
            //
            tabOffPk.Controls.Add(label2);
            tabOffPk.Location = new Point(4, 38);
            tabOffPk.Name = "tabOffPk";
            tabOffPk.Padding = new Padding(3);
            tabOffPk.Size = new Size(200, 85);
            tabOffPk.TabIndex = 1;
            tabOffPk.Text = "Off-Peak Direction";
            tabOffPk.UseVisualStyleBackColor = true;
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new Point(8, 78);
            label2.Name = "label2";
            label2.Size = new Size(79, 13);
            label2.TabIndex = 0;
            label2.Text = "Only a peak direction analysis is available for this version.";
            //
            // helpPedSubseg
            //
            helpPedSubseg.HelpNamespace = "ARTPLAN.chm";
            //
            // contextMS
            //
            contextMS.Items.AddRange(new ToolStripItem[]
                                         {
                                             fillDownValueToolStripMenuItem
                                         });
            contextMS.Name = "contextMS";
            contextMS.Size = new Size(173, 174);
            //
            // fillDownValueToolStripMenuItem
            //
            fillDownValueToolStripMenuItem.Name = "fillDownValueToolStripMenuItem";
            fillDownValueToolStripMenuItem.Size = new Size(175, 38);
            fillDownValueToolStripMenuItem.Text = "Fill Down Value";
            fillDownValueToolStripMenuItem.Click += fillDownValueToolStripMenuItem_Click;
            //
            // frmPedSubsegData
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(184, 93);
            ControlBox = false;
            Controls.Add(tabPkOffPk);
            helpPedSubseg.SetHelpKeyword(this, "HTML\\AP_PedSubLink.htm");
            helpPedSubseg.SetHelpNavigator(this, HelpNavigator.Topic);
            Name = "frmPedSubsegData";
            helpPedSubseg.SetShowHelp(this, true);
            Text = "Pedestrian SubLink Data";
            WindowState = FormWindowState.Maximized;
            FormClosing += frmPedSubsegData_FormClosing;
            FormClosed += frmPedSubsegData_Closed;
            Load += frmPedSubsegData_Load;
            tabPkOffPk.ResumeLayout(false);
            tabPk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (dgvPedSubseg)).EndInit();
            tabOffPk.ResumeLayout(false);
            tabOffPk.PerformLayout();
            contextMS.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
        #endregion

        #region Constructor Members

        /// <summary>
        /// Initialize the component, create the DataGridViewTable and populate with all segment/intersection sublinks
        /// </summary>
        public frmPedSubsegData(ArterialData[] artData, System.Collections.Generic.List<IntersectionData> rdd, System.Collections.Generic.List<SegmentDataMM> ssd)
        {
            // Must run first, because the lines below use the grid and columns it creates.
            InitializeComponent();
            _arterialData = artData;
            _rdd = rdd;
            _segData = ssd;
            dgvPedSubseg.CellValidating += dgvPedSubseg_CellValidating;
            dgvPedSubseg.CellEndEdit += dgvPedSubseg_CellEndEdit;
            dgvPedSubseg.CellFormatting += dgvPedSubseg_CellFormatting;
            // Styles the headers before rows are added, so the style applies from the first paint.
            DGVCellHeaderColorSetup();
            // The result is ignored: with no data the grid shows one blank row, and a load
            // exception has already been reported by a message box.
            PopulateDataGrid();
            InputChangesTracker = new TrackInputChanges(this);
            IsOpen = true;
            // Resets shared main-window flags; FormClosing sets CloseFormError again if a close is
            // refused.
            mdiMain.WriteResultsToXMLfile = false;
            mdiMain.CloseFormError = false;
        }
        #endregion

        #region DataGridView Methods
        /// <summary>
        /// Sets the Forecolor of DataGridView column headers that correspond with the optional variables (colored in Blue).
        /// </summary>
        private void DGVCellHeaderColorSetup()
        {
            // Columns 4 to 6 are the three sidewalk checkboxes.
            dgvPedSubseg.Columns[4].HeaderCell.Style.ForeColor = Color.Blue;
            dgvPedSubseg.Columns[5].HeaderCell.Style.ForeColor = Color.Blue;
            dgvPedSubseg.Columns[6].HeaderCell.Style.ForeColor = Color.Blue;
        }

        /// <summary>
        /// Set form WindowState when loading
        /// </summary>
        private void frmPedSubsegData_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Populate the attribute input DataGridView with generated sublink data.
        /// </summary>
        private bool PopulateDataGrid()
        {
            // A null segment list or zero intersections gives one placeholder row and false.
            // _arterialData[0] is still dereferenced, so the array must have an element.
            if (_segData == null || _arterialData[0].TotalInts == 0)
            {
                dgvPedSubseg.Rows.Add(1);
                return false;
            }
            try
            {

                // All rows are added in one call, then filled; segment i goes to row i - 1.
                dgvPedSubseg.Rows.Add(_arterialData[0].TotalSegs);
                for (int i = 1; i <= _arterialData[0].TotalSegs; i += 1)
                {
                    var segment = new StringBuilder();
                    // Cross streets "A" at entry i and "B" at entry i + 1 give the label "A-B".
                    segment.Append(_rdd[i].CrossStreetName);
                    segment.Append("-");
                    segment.Append(_rdd[i + 1].CrossStreetName);
                    dgvPedSubseg.Rows[i - 1].Cells[0].Value = segment.ToString();
                    for (int n = 0; n <= 2; n += 1)
                    {
                        // Only sublinks with a positive percentage are unlocked and filled. A zero
                        // sublink keeps the designer's read-only state and empty cells, so its
                        // later cells stay blank.
                        if (_segData[i].SubSeg[n].SubSegPct > 0)
                        {
                            dgvPedSubseg.Rows[i - 1].Cells[1 + n].ReadOnly = false;
                            dgvPedSubseg.Rows[i - 1].Cells[4 + n].ReadOnly = false;
                            dgvPedSubseg.Rows[i - 1].Cells[1 + n].Value = _segData[i].SubSeg[n].SubSegPct;
                            dgvPedSubseg.Rows[i - 1].Cells[4 + n].Value = Convert.ToBoolean(_segData[i].SubSeg[n].Sidewalk);
                            // Maps the enum to combo text; None gives null, so the combo shows
                            // blank. Any other enum value leaves the cell empty.
                            switch (_segData[i].SubSeg[n].SidewalkSep)
                            {
                                case SidewalkSeparation.Adjacent:
                                    dgvPedSubseg.Rows[i - 1].Cells[7 + n].Value = "Adjacent";
                                    break;
                                case SidewalkSeparation.Typical:
                                    dgvPedSubseg.Rows[i - 1].Cells[7 + n].Value = "Typical";
                                    break;
                                case SidewalkSeparation.Wide:
                                    dgvPedSubseg.Rows[i - 1].Cells[7 + n].Value = "Wide";
                                    break;
                                case SidewalkSeparation.None:
                                    dgvPedSubseg.Rows[i - 1].Cells[7 + n].Value = null;
                                    break;
                            }
                            dgvPedSubseg.Rows[i - 1].Cells[10 + n].Value = Convert.ToBoolean(_segData[i].SubSeg[n].SidewalkBarrier);
                            // Separation and barrier cells unlock only when a sidewalk exists, the
                            // same rule CheckBoxEvent applies when the user toggles the box.
                            if (_segData[i].SubSeg[n].Sidewalk)
                            {
                                dgvPedSubseg.Rows[i - 1].Cells[7 + n].ReadOnly = false;
                                dgvPedSubseg.Rows[i - 1].Cells[10 + n].ReadOnly = false;
                            }
                        }
                    }
                }
                return true;
            }
            catch
            {
                // Any exception, such as a list shorter than TotalSegs needs, ends loading with
                // the grid partly filled.
                MessageBox.Show("Invalid Input Data. Please check your saved data file for invalid entries and try again.", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Retreive data input cell values.
        /// </summary>
        private bool RetreiveCellData()
        {
            // A null list returns false without a message, which makes FormClosing cancel the
            // close.
            if (_segData == null)
            {
                return false;
            }
            try
            {
                // Writes all three sublinks of every segment, locked or not. Empty cells convert
                // to 0 and false, because Convert turns null into 0 and false; non-numeric text
                // throws and reaches the catch.
                for (int i = 1; i <= _arterialData[0].TotalSegs; i += 1)
                {
                    for (int n = 0; n <= 2; n += 1)
                    {
                        _segData[i].SubSeg[n].SubSegPct = Convert.ToInt32(dgvPedSubseg.Rows[i - 1].Cells[1 + n].Value);
                        _segData[i].SubSeg[n].Sidewalk = Convert.ToBoolean(dgvPedSubseg.Rows[i - 1].Cells[4 + n].Value);
                        // Separation text goes through the string-to-enum mapping rather than a
                        // direct conversion.
                        SetSidewalkSeperation(i, n);
                        _segData[i].SubSeg[n].SidewalkBarrier = Convert.ToBoolean(dgvPedSubseg.Rows[i - 1].Cells[10 + n].Value);
                    }
                }
                return true;
            }
            catch
            {
                // The first bad cell stops the copy, so earlier segments are already updated and
                // later ones are not.
                MessageBox.Show("Invalid Input Data. Please Check all of your data entries and try to save again.", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Set the sidewalk sepearation attribute based on DataGridView selection.
        /// </summary>
        private void SetSidewalkSeperation(int segment, int link)
        {
            // segment is 1-based and link is 0 to 2. Null maps to None and the three known strings
            // map to their enum values; any other text leaves the stored value unchanged.
            if (dgvPedSubseg.Rows[segment - 1].Cells[7 + link].Value == null)
            {
                _segData[segment].SubSeg[link].SidewalkSep = SidewalkSeparation.None;
            }
            else if (dgvPedSubseg.Rows[segment - 1].Cells[7 + link].Value.ToString() == "Adjacent")
            {
                _segData[segment].SubSeg[link].SidewalkSep = SidewalkSeparation.Adjacent;
            }
            else if (dgvPedSubseg.Rows[segment - 1].Cells[7 + link].Value.ToString() == "Typical")
            {
                _segData[segment].SubSeg[link].SidewalkSep = SidewalkSeparation.Typical;
            }
            else if (dgvPedSubseg.Rows[segment - 1].Cells[7 + link].Value.ToString() == "Wide")
            {
                _segData[segment].SubSeg[link].SidewalkSep = SidewalkSeparation.Wide;
            }
        }

        /// <summary>
        /// Updates spreadsheet as user is checking the sidewalk data
        /// </summary>
        private void dgvPedSubseg_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //Don't generate CheckBox code for cells that represent subsegments that do not exist.
            if (e.RowIndex < 0)
            {
                // Header clicks arrive with RowIndex -1.
                return;
            }
            // Locked checkboxes belong to sublinks that do not exist and are ignored.
            if (dgvPedSubseg.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
            {
                return;
            }
            // Each sidewalk column drives the separation and barrier columns of the same sublink:
            // 4 → 7 and 10, 5 → 8 and 11, 6 → 9 and 12.
            if (e.ColumnIndex == 4)
            {
                CheckBoxEvent(e.RowIndex, e.ColumnIndex, 7, 10);
            }
            else if (e.ColumnIndex == 5)
            {
                CheckBoxEvent(e.RowIndex, e.ColumnIndex, 8, 11);
            }
            else if (e.ColumnIndex == 6)
            {
                CheckBoxEvent(e.RowIndex, e.ColumnIndex, 9, 12);
            }
        }

        /// <summary>
        /// Updates spreadsheet as user is checking the sidewalk data
        /// </summary>
        private void dgvPedSubseg_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //Don't generate CheckBox code for cells that represent subsegments that do not exist.
            if (e.RowIndex < 0)
            {
                // Mirrors the single-click handler, so a double click on a checkbox also runs the
                // lock/unlock logic.
                return;
            }

            if (dgvPedSubseg.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
            {
                return;
            }

            if (e.ColumnIndex == 4)
            {
                CheckBoxEvent(e.RowIndex, e.ColumnIndex, 7, 10);
            }
            else if (e.ColumnIndex == 5)
            {
                CheckBoxEvent(e.RowIndex, e.ColumnIndex, 8, 11);
            }
            else if (e.ColumnIndex == 6)
            {
                CheckBoxEvent(e.RowIndex, e.ColumnIndex, 9, 12);
            }
        }

        /// <summary>
        /// Set the edit mode of the spreadsheet after user has checked the sidewalk
        /// </summary>
        /// <param name="_row"></param>
        /// <param name="_column"></param>
        /// <param name="_sidewalkSepCol"></param>
        /// <param name="_sidewalkBarrCol"></param>
        private void CheckBoxEvent(int _row, int _column, int _sidewalkSepCol, int _sidewalkBarrCol)
        {
            try
            {
                // While the checkbox is in edit mode, EditedFormattedValue holds the new state and
                // Value still holds the old one. Copying it into Value commits the toggle at once,
                // so the dependent cells match the box the user sees.
                var _cell = dgvPedSubseg.Rows[_row].Cells[_column];
                bool _checkboxValue = (bool) dgvPedSubseg.Rows[_row].Cells[_column].EditedFormattedValue;
                _cell.Value = _checkboxValue;
                bool _currentCheckBoxValue = (bool) dgvPedSubseg.Rows[_row].Cells[_column].Value;
                // Checked: separation unlocks with "Typical" as its default, and the barrier
                // unlocks. Unchecked: both lock, separation becomes null (stored as None) and the
                // barrier is set to false.
                if (_currentCheckBoxValue)
                {
                    dgvPedSubseg.Rows[_row].Cells[_sidewalkSepCol].ReadOnly = false;
                    dgvPedSubseg.Rows[_row].Cells[_sidewalkSepCol].Value = "Typical";
                    dgvPedSubseg.Rows[_row].Cells[_sidewalkBarrCol].ReadOnly = false;
                }
                else
                {
                    dgvPedSubseg.Rows[_row].Cells[_sidewalkSepCol].ReadOnly = true;
                    dgvPedSubseg.Rows[_row].Cells[_sidewalkSepCol].Value = null;
                    dgvPedSubseg.Rows[_row].Cells[_sidewalkBarrCol].ReadOnly = true;
                    dgvPedSubseg.Rows[_row].Cells[_sidewalkBarrCol].Value = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Perform data validation on Subsegment Pct cells.
        /// </summary>
        private void dgvPedSubseg_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only percent cells are validated, with checks in order: no decimal point, unsigned
            // integer, then range 1–100. e.Cancel keeps focus in the cell, and CellDataError stays
            // true until a later CellValidated clears it, which blocks closing.
            if (dgvPedSubseg.Columns[e.ColumnIndex].Name == "PctSubseg1")
            {
                if (e.FormattedValue.ToString().Contains("."))
                {
                    dgvPedSubseg.Rows[e.RowIndex].ErrorText = "Input cannot contain a decimal point";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else if (!InputValidator.IsUnsignedIntegerValue(e.FormattedValue.ToString()))
                {
                    dgvPedSubseg.Rows[e.RowIndex].ErrorText = "Subsegment percentage must be a positive integer value";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else if (Convert.ToDouble(e.FormattedValue) < 1 || Convert.ToDouble(e.FormattedValue) > 100)
                {
                    dgvPedSubseg.Rows[e.RowIndex].ErrorText = "First subsegment percentage must be greater than zero and less than or equal to 100";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
            }
            else if ((dgvPedSubseg.Columns[e.ColumnIndex].Name == "PctSubseg2" && !dgvPedSubseg.Rows[e.RowIndex].Cells[2].ReadOnly) ||
                     (dgvPedSubseg.Columns[e.ColumnIndex].Name == "PctSubseg3" && !dgvPedSubseg.Rows[e.RowIndex].Cells[3].ReadOnly))
            {
                // Reached only for the second or third percent cell while it is editable, so
                // locked cells of missing sublinks are not checked.
                if (e.FormattedValue.ToString().Contains("."))
                {
                    dgvPedSubseg.Rows[e.RowIndex].ErrorText = "Input cannot contain a decimal point";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else if (!InputValidator.IsUnsignedIntegerValue(e.FormattedValue.ToString()))
                {
                    dgvPedSubseg.Rows[e.RowIndex].ErrorText = "Subsegment percentage must be a positive integer value";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else if (!(Convert.ToDouble(e.FormattedValue) >= 1 && Convert.ToDouble(e.FormattedValue) <= 100))
                {
                    // The same 1–100 range as the first sublink, with the message built by
                    // BuildRangeMessage.
                    dgvPedSubseg.Rows[e.RowIndex].ErrorText = InputValidator.BuildRangeMessage("Subsegment percentage", 1, 100);
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
            }
        }

        /// <summary>
        /// Sum up individual segment subsegment percentages and validate as user modifies an existing value.
        /// </summary>
        private void dgvPedSubseg_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after any cell of the row passes validation. All three percentages are read
            // from the row first, and empty cells count as 0.
            int _pct1 = 0,
                _pct2 = 0,
                _pct3 = 0,
                _pctTotal = 100;
            // Holds PctOutOfRange's result, which is true when the remainder is usable.
            bool _retry = true;
            _pct1 = Convert.ToInt32(dgvPedSubseg.Rows[e.RowIndex].Cells[1].Value);
            if (Convert.ToString(dgvPedSubseg.Rows[e.RowIndex].Cells[2].Value).Length != 0)
            {
                _pct2 = Convert.ToInt32(dgvPedSubseg.Rows[e.RowIndex].Cells[2].Value);
            }
            if (Convert.ToString(dgvPedSubseg.Rows[e.RowIndex].Cells[3].Value).Length != 0)
            {
                _pct3 = Convert.ToInt32(dgvPedSubseg.Rows[e.RowIndex].Cells[3].Value);
            }
            _pctTotal = _pct1 + _pct2 + _pct3;
            // Editing sublink 1 gives the remainder 100 − pct1 − pct3 to sublink 2. Example:
            // 60/0/0 totals 60, so cell 2 becomes 40 and it and Sidewalk2 unlock. For 80/30/30 the
            // remainder is −10: a message shows and cell 1 is reset to 100 − 30 − 30 = 40.
            if (dgvPedSubseg.Columns[e.ColumnIndex].Name == "PctSubseg1")
            {
                if (_pctTotal != 100)
                {
                    _retry = PctOutOfRange(100 - _pct1 - _pct3);
                    if (!_retry)
                    {
                        dgvPedSubseg.Rows[e.RowIndex].Cells[1].Value = 100 - _pct2 - _pct3;
                    }
                    else
                    {
                        dgvPedSubseg.Rows[e.RowIndex].Cells[2].ReadOnly = false;
                        dgvPedSubseg.Rows[e.RowIndex].Cells[2].Value = 100 - _pct1 - _pct3;
                        dgvPedSubseg.Rows[e.RowIndex].Cells[5].ReadOnly = false;
                        // Only sublinks 1 and 2 are stored here; sublink 3 is picked up by
                        // RetreiveCellData.
                        _segData[e.RowIndex + 1].SubSeg[0].SubSegPct = Convert.ToInt32(dgvPedSubseg.Rows[e.RowIndex].Cells[1].Value);
                        _segData[e.RowIndex + 1].SubSeg[1].SubSegPct = Convert.ToInt32(dgvPedSubseg.Rows[e.RowIndex].Cells[2].Value);
                        mdiMain.CellDataError = false;
                    }
                }
                else
                {
                    mdiMain.CellDataError = false;
                }
            }
            else if (dgvPedSubseg.Columns[e.ColumnIndex].Name == "PctSubseg2")
            {
                // Editing sublink 2 gives the remainder 100 − pct1 − pct2 to sublink 3. Example:
                // 50/30/0 makes cell 3 equal 20 and unlocks Sidewalk3. A negative remainder
                // instead resets cell 2 to 100 − pct1 − pct3 and returns without storing anything
                // or clearing the error flag.
                if (_pctTotal != 100)
                {
                    _retry = PctOutOfRange(100 - _pct1 - _pct2);
                    if (!_retry)
                    {
                        dgvPedSubseg.Rows[e.RowIndex].Cells[2].Value = 100 - _pct1 - _pct3;
                        return;
                    }
                    dgvPedSubseg.Rows[e.RowIndex].Cells[3].ReadOnly = false;
                    dgvPedSubseg.Rows[e.RowIndex].Cells[3].Value = 100 - _pct1 - _pct2;
                    dgvPedSubseg.Rows[e.RowIndex].Cells[6].ReadOnly = false;
                }
                // A 0 entered for sublink 2 collapses the row to a single sublink: 100/0/0, with
                // sidewalks 2 and 3 unchecked and locked. The percent cells 2 and 3 stay editable,
                // and SubSeg[0] takes the 100 only when RetreiveCellData runs.
                if (_pct2 == 0)
                {
                    dgvPedSubseg.Rows[e.RowIndex].Cells[1].Value = 100;
                    dgvPedSubseg.Rows[e.RowIndex].Cells[2].Value = 0;
                    dgvPedSubseg.Rows[e.RowIndex].Cells[3].Value = 0;
                    dgvPedSubseg.Rows[e.RowIndex].Cells[5].ReadOnly = true;
                    dgvPedSubseg.Rows[e.RowIndex].Cells[5].Value = false;
                    dgvPedSubseg.Rows[e.RowIndex].Cells[6].ReadOnly = true;
                    dgvPedSubseg.Rows[e.RowIndex].Cells[6].Value = false;
                }
                _segData[e.RowIndex + 1].SubSeg[1].SubSegPct = Convert.ToInt32(dgvPedSubseg.Rows[e.RowIndex].Cells[2].Value);
                _segData[e.RowIndex + 1].SubSeg[2].SubSegPct = Convert.ToInt32(dgvPedSubseg.Rows[e.RowIndex].Cells[3].Value);
                mdiMain.CellDataError = false;
            }
            else if (dgvPedSubseg.Columns[e.ColumnIndex].Name == "PctSubseg3")
            {
                // Sublink 3 is forced to the remainder 100 − pct1 − pct2 whatever was typed.
                // Example: 50/30 with 10 typed gives 20. No range message is shown here.
                if (_pctTotal != 100)
                {
                    dgvPedSubseg.Rows[e.RowIndex].Cells[3].Value = 100 - _pct1 - _pct2;
                }
                // A 0 for sublink 3 gives its share to sublink 2 (100 − pct1) and unchecks and
                // locks Sidewalk3.
                if (_pct3 == 0)
                {
                    dgvPedSubseg.Rows[e.RowIndex].Cells[2].Value = 100 - _pct1;
                    dgvPedSubseg.Rows[e.RowIndex].Cells[3].Value = 0;
                    dgvPedSubseg.Rows[e.RowIndex].Cells[6].ReadOnly = true;
                    dgvPedSubseg.Rows[e.RowIndex].Cells[6].Value = false;
                }
                _segData[e.RowIndex + 1].SubSeg[2].SubSegPct = Convert.ToInt32(dgvPedSubseg.Rows[e.RowIndex].Cells[3].Value);
                mdiMain.CellDataError = false;
            }
            else if (dgvPedSubseg.Columns[e.ColumnIndex].Name == "Sidewalk1")
            {
                // Sidewalk, separation and barrier cells each copy one value into the matching
                // sublink of segment row + 1, then clear the shared error flag.
                _segData[e.RowIndex + 1].SubSeg[0].Sidewalk = Convert.ToBoolean(dgvPedSubseg.Rows[e.RowIndex].Cells[4].Value);
                mdiMain.CellDataError = false;
            }
            else if (dgvPedSubseg.Columns[e.ColumnIndex].Name == "Sidewalk2")
            {
                _segData[e.RowIndex + 1].SubSeg[1].Sidewalk = Convert.ToBoolean(dgvPedSubseg.Rows[e.RowIndex].Cells[5].Value);
                mdiMain.CellDataError = false;
            }
            else if (dgvPedSubseg.Columns[e.ColumnIndex].Name == "Sidewalk3")
            {
                _segData[e.RowIndex + 1].SubSeg[2].Sidewalk = Convert.ToBoolean(dgvPedSubseg.Rows[e.RowIndex].Cells[6].Value);
                mdiMain.CellDataError = false;
            }
            else if (dgvPedSubseg.Columns[e.ColumnIndex].Name == "SideSep1")
            {
                // SetSidewalkSeperation expects the 1-based segment number, hence RowIndex + 1.
                SetSidewalkSeperation(e.RowIndex + 1, 0);
                mdiMain.CellDataError = false;
            }
            else if (dgvPedSubseg.Columns[e.ColumnIndex].Name == "SideSep2")
            {
                SetSidewalkSeperation(e.RowIndex + 1, 1);
                mdiMain.CellDataError = false;
            }
            else if (dgvPedSubseg.Columns[e.ColumnIndex].Name == "SideSep3")
            {
                SetSidewalkSeperation(e.RowIndex + 1, 2);
                mdiMain.CellDataError = false;
            }
            else if (dgvPedSubseg.Columns[e.ColumnIndex].Name == "SideBarr1")
            {
                _segData[e.RowIndex + 1].SubSeg[0].SidewalkBarrier = Convert.ToBoolean(dgvPedSubseg.Rows[e.RowIndex].Cells[10].Value);
                mdiMain.CellDataError = false;
            }
            else if (dgvPedSubseg.Columns[e.ColumnIndex].Name == "SideBarr2")
            {
                _segData[e.RowIndex + 1].SubSeg[1].SidewalkBarrier = Convert.ToBoolean(dgvPedSubseg.Rows[e.RowIndex].Cells[11].Value);
                mdiMain.CellDataError = false;
            }
            else if (dgvPedSubseg.Columns[e.ColumnIndex].Name == "SideBarr3")
            {
                _segData[e.RowIndex + 1].SubSeg[2].SidewalkBarrier = Convert.ToBoolean(dgvPedSubseg.Rows[e.RowIndex].Cells[12].Value);
                mdiMain.CellDataError = false;
            }
        }

        /// <summary>
        /// Check SubLink Percent Total
        /// </summary>
        private bool PctOutOfRange(int pctTotal)
        {
            // Returns true when the remainder lies within 0..100 inclusive. Otherwise it shows a
            // message and returns false, which callers treat as a rejected entry.
            if (pctTotal < 0 || pctTotal > 100)
            {
                MessageBox.Show("The total of all subsegment percentages must be between 0 and 100.", "Data Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shade the DataGridView cell Yellow when in EditMode
        /// </summary>
        private void dgvPedSubseg_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Highlights the cell being edited; CellEndEdit removes the highlight.
            dgvPedSubseg.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Yellow;
        }

        /// <summary>
        /// Shade the DataGridView cell back to default color when in EditMode
        /// </summary>
        private void dgvPedSubseg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Clears the row error set by CellValidating. Color.Empty removes the override, so the
            // cell takes its inherited or alternating row color again.
            dgvPedSubseg.Rows[e.RowIndex].ErrorText = string.Empty;
            dgvPedSubseg.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Empty;
        }

        private void dgvPedSubseg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// Display the row number in the rowheader cell
        /// </summary>
        private void dgvPedSubseg_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The brush uses the row-header text color and is disposed by the using block after
            // each row paint.
            using (var b = new SolidBrush(dgvPedSubseg.RowHeadersDefaultCellStyle.ForeColor))
            {
                // Draws the 1-based row number 20 px right of and 4 px below the row's top-left
                // corner.
                int _row = e.RowIndex + 1;
                e.Graphics.DrawString(_row.ToString(CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font, b,
                                      (e.RowBounds.Location.X + 20),
                                      (e.RowBounds.Location.Y + 4));
            }
        }

        private void dgvPedSubseg_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            //Retrieve mouse button pressed and cell value
            MouseButtons mousebuttonstate = e.Button;
            // 0x100000 is the value of MouseButtons.Left, so only left clicks capture a value.
            int LeftMouseDown = 0x100000;
            if ((int) mousebuttonstate == LeftMouseDown)
                //Only populate if left mouse button was pressed
            {
                int rowPopulate = e.RowIndex, columnPopulate = e.ColumnIndex;
                // The position is stored for every left click, even on headers, and fill down
                // always uses the latest one.
                _TableRow = rowPopulate;
                _TableColumn = columnPopulate;
                // A row-header click has column -1 and captures nothing. A column-header click has
                // row -1, so the cell lookup throws and the catch skips the capture.
                if (columnPopulate >= 0)
                {
                    //Clicking the row header doesn't populate for fill down purposes
                    try
                    {
                        // Percent columns get a message and capture nothing, and this click does
                        // not attach the menu.
                        if (dgvPedSubseg.Columns[_TableColumn].Name.ToString().Equals("PctSubseg1") || dgvPedSubseg.Columns[_TableColumn].Name.ToString().Equals("PctSubseg2") || dgvPedSubseg.Columns[_TableColumn].Name.ToString().Equals("PctSubseg3"))
                        {
                            MessageBox.Show("The fill down feature is not available for this variable.", "Fill Down Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            if (dgvPedSubseg.Columns[_TableColumn].Name.ToString().Equals("SideSep1") || dgvPedSubseg.Columns[_TableColumn].Name.ToString().Equals("SideSep2") || dgvPedSubseg.Columns[_TableColumn].Name.ToString().Equals("SideSep3"))
                            {
                                // Separation columns are captured as text.
                                CellValueString = Convert.ToString(dgvPedSubseg.Rows[rowPopulate].Cells[columnPopulate].Value);
                            }
                            else
                            {
                                CellValueNumeric = Convert.ToDouble(dgvPedSubseg.Rows[rowPopulate].Cells[columnPopulate].Value);
                            }
                            if (rowPopulate >= 0 && columnPopulate >= 0)
                            {
                                // Once set, the context menu stays attached to the whole grid for
                                // all later right-clicks.
                                dgvPedSubseg.ContextMenuStrip = contextMS;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                return;
            }
            return;
        }

        private void fillDownValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Fill down the current cell's value, for selected column only
            try
            {
                //Hold the row and column of the current cell to be filled down
                int _FilledDownRow = _TableRow;
                //Fill down each cell with the current value
                while (_FilledDownRow < _arterialData[0].TotalSegs)
                {
                    // Runs from the stored row through the last segment row. Sidewalk columns are
                    // filled only where that sublink's percentage is positive, and the helper then
                    // updates the dependent cells.
                    if (dgvPedSubseg.Columns[_TableColumn].Name.ToString().Equals("Sidewalk1"))
                    {
                        if (Convert.ToInt32(dgvPedSubseg.Rows[_FilledDownRow].Cells[1].Value) > 0)
                        {
                            // A captured value of 1 means the source checkbox was checked.
                            if (CellValueNumeric == 1) //'Checkbox checked
                            {
                                dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn].Value = 1;
                            }
                            else
                            {
                                dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn].Value = 0;
                            }
                            beginChkEditModeAndUncheckSepBarr(_FilledDownRow, _TableColumn);
                        }
                    }
                    else if (dgvPedSubseg.Columns[_TableColumn].Name.ToString().Equals("Sidewalk2"))
                    {
                            if (Convert.ToInt32(dgvPedSubseg.Rows[_FilledDownRow].Cells[2].Value) > 0)
                            {
                                if (CellValueNumeric == 1) //'Checkbox checked
                                {
                                    dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn].Value = 1;
                                }
                                else
                                {
                                    dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn].Value = 0;
                                }
                                beginChkEditModeAndUncheckSepBarr(_FilledDownRow, _TableColumn);
                            }
                    }
                    else if (dgvPedSubseg.Columns[_TableColumn].Name.ToString().Equals("Sidewalk3"))
                    {
                            if (Convert.ToInt32(dgvPedSubseg.Rows[_FilledDownRow].Cells[3].Value) > 0)
                            {
                                if (CellValueNumeric == 1) //'Checkbox checked
                                {
                                    dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn].Value = 1;
                                }
                                else
                                {
                                    dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn].Value = 0;
                                }
                                beginChkEditModeAndUncheckSepBarr(_FilledDownRow, _TableColumn);
                            }
                    }
                    else if (dgvPedSubseg.Columns[_TableColumn].Name.ToString().Equals("SideSep1"))
                    {
                            // Separation is filled only on rows where the sublink's sidewalk
                            // checkbox converts to 1, meaning it is checked.
                            if (Convert.ToInt32(dgvPedSubseg.Rows[_FilledDownRow].Cells[4].Value) == 1)
                            {
                                dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn].Value = CellValueString;
                            }
                    }
                    else if (dgvPedSubseg.Columns[_TableColumn].Name.ToString().Equals("SideSep2"))
                    {
                            if (Convert.ToInt32(dgvPedSubseg.Rows[_FilledDownRow].Cells[5].Value) == 1)
                            {
                                dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn].Value = CellValueString;
                            }
                    }
                    else if (dgvPedSubseg.Columns[_TableColumn].Name.ToString().Equals("SideSep3"))
                    {
                            if (Convert.ToInt32(dgvPedSubseg.Rows[_FilledDownRow].Cells[6].Value) == 1)
                            {
                                dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn].Value = CellValueString;
                            }
                    }
                    else if (dgvPedSubseg.Columns[_TableColumn].Name.ToString().Equals("SideBarr1"))
                    {
                            // Barriers are filled under the same checked-sidewalk rule as
                            // separation.
                            if (Convert.ToInt32(dgvPedSubseg.Rows[_FilledDownRow].Cells[4].Value) == 1)
                            {
                                if (CellValueNumeric == 1)
                                {
                                    dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn].Value = 1;
                                }
                                else
                                {
                                    dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn].Value = 0;
                                }
                            }
                    }
                    else if (dgvPedSubseg.Columns[_TableColumn].Name.ToString().Equals("SideBarr2"))
                    {
                            if (Convert.ToInt32(dgvPedSubseg.Rows[_FilledDownRow].Cells[5].Value) == 1)
                            {
                                if (CellValueNumeric == 1)
                                {
                                    dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn].Value = 1;
                                }
                                else
                                {
                                    dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn].Value = 0;
                                }
                            }
                    }
                    else if (dgvPedSubseg.Columns[_TableColumn].Name.ToString().Equals("SideBarr3"))
                    {
                            if (Convert.ToInt32(dgvPedSubseg.Rows[_FilledDownRow].Cells[6].Value) == 1)
                            {
                                if (CellValueNumeric == 1)
                                {
                                    dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn].Value = 1;
                                }
                                else
                                {
                                    dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn].Value = 0;
                                }
                            }
                    }
                    // Rows that fail their condition are skipped but still counted.
                    _FilledDownRow = _FilledDownRow + 1;
                }
                // Values set from code do not raise the per-cell validation events, so the whole
                // grid is copied into the segment list here.
                RetreiveCellData();
            }
            catch
            {
                // An exception stops the fill partway, leaving rows above the failure already
                // changed.
                MessageBox.Show("An error occured while trying to fill down selected value.", "Fill Down Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Does the same work as CheckBoxEvent but finds the dependent cells by offset: +3 for
        /// separation and +6 for barrier, so Sidewalk1 at 4 maps to 7 and 10.
        /// </summary>
        private void beginChkEditModeAndUncheckSepBarr(int _FilledDownRow, int _TableColumn)
        {
            try
            {
                var _cell = dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn];
                // Any exception here, such as a failed cast, is absorbed, and the dependent cells
                // are left as they were.
                bool _checkboxValue = (bool) dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn].EditedFormattedValue;
                _cell.Value = _checkboxValue;
                bool _currentCheckBoxValue = (bool) dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn].Value;

                if (_currentCheckBoxValue)
                {
                    dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn + 3].ReadOnly = false;
                    dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn + 3].Value = "Typical";
                    dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn + 6].ReadOnly = false;
                }
                else
                {
                    dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn + 3].ReadOnly = true;
                    dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn + 3].Value = null;
                    dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn + 6].ReadOnly = true;
                    dgvPedSubseg.Rows[_FilledDownRow].Cells[_TableColumn + 6].Value = false;
                }
            }
            catch
            {
            }
        }

        #endregion

        #region Form Close Events

        /// <summary>
        /// Clean up form when user attempts to close form via X button.
        /// </summary>
        private void frmPedSubsegData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Copies the grid into the segment list before the form closes. A failed copy or an
            // outstanding cell error cancels the close and flags it on mdiMain.
            bool _successful = RetreiveCellData();
            SaveFormDataSuccess = _successful;
            if (!SaveFormDataSuccess || mdiMain.CellDataError)
            {
                e.Cancel = true;
                mdiMain.CloseFormError = true;
                return;
            }
            // Reached only when the close goes ahead.
            mdiMain.CloseFormError = false;
        }

        /// <summary>
        /// Clean up form when completely closed.
        /// </summary>
        private void frmPedSubsegData_Closed(object sender, FormClosedEventArgs e)
        {

            // Runs only after FormClosing has let the close proceed.
            FormCloseClenUp();

        }

        /// <summary>
        /// Close form, clean up variables.
        /// </summary>
        private void FormCloseClenUp()
        {
            // Marks the form closed before the base class disposes its resources.
            IsOpen = false;
            base.Dispose();
        }
        #endregion
    }
}
