using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static Highplan.UtilDirtyFormTracker;

namespace Highplan
{
    /// <summary>
    /// Two-lane facility inputs: one row per segment and one per intersection between segments.
    /// The grids edit the data objects themselves, so the lists are current whenever they are saved.
    /// </summary>
    public class frmFacilityData : Form
    {
        public static TrackInputChanges InputChangesTracker = null;
        public static bool IsOpen = false;

        private ProjectData project;
        private HighwayData highway;
        private List<SegmentData> segments;
        private List<IntersectionData> intersections;

        private DataGridView dgvSegments;
        private DataGridView dgvIntersections;
        private Button btnAddSegment;
        private Button btnDeleteSegment;

        public frmFacilityData(ProjectData projInfo, HighwayData hwy, List<SegmentData> segList, List<IntersectionData> intList)
        {
            InitializeComponent();
            project = projInfo;
            highway = hwy;
            segments = segList;
            intersections = intList;
            IsOpen = true;
            // Every input change on this form, here and in the handlers below, turns
            // WriteResultsToXMLfile off.
            mdiMain.WriteResultsToXMLfile = false;
        }

        private void frmFacilityData_Load(object sender, EventArgs e)
        {
            BindLists();
            // Created after the rows are bound, so binding them does not count as a change.
            InputChangesTracker = new TrackInputChanges(this);
        }

        /// <summary>
        /// The intersection grid shows Ints[1..TotalInts]; Ints[0] and Ints[TotalSegs] are the
        /// facility's ends.
        /// </summary>
        private void BindLists()
        {
            // Clearing DataSource first forces a rebind; assigning the same list again would not
            // refresh the rows.
            dgvSegments.DataSource = null;
            dgvSegments.DataSource = segments;
            dgvIntersections.DataSource = null;
            // GetRange copies the references into a new list. Edits reach the IntersectionData
            // objects, but added or removed entries show only after BindLists runs again.
            dgvIntersections.DataSource = intersections.GetRange(1, HighwayData.TotalInts);
            // Delete is enabled only above two segments, which keeps the two-segment minimum.
            btnDeleteSegment.Enabled = segments.Count > 2;
        }

        private void btnAddSegment_Click(object sender, EventArgs e)
        {
            DataSetInitializer.AddFacilitySegment(project.Area, highway, segments, intersections);
            BindLists();
            InputChangesTracker.SetAsDirty();
            mdiMain.WriteResultsToXMLfile = false;
        }

        /// <summary>
        /// Removes the last segment and the signal at its upstream end; the facility keeps at least
        /// two segments.
        /// </summary>
        private void btnDeleteSegment_Click(object sender, EventArgs e)
        {
            segments.RemoveAt(segments.Count - 1);
            // After the removal, segments.Count is the index of that signal, and the end entry
            // moves into its place.
            intersections.RemoveAt(segments.Count);
            HighwayData.TotalSegs = segments.Count;
            HighwayData.TotalInts = segments.Count - 1;
            BindLists();
            InputChangesTracker.SetAsDirty();
            mdiMain.WriteResultsToXMLfile = false;
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            mdiMain.WriteResultsToXMLfile = false;
        }

        private void frmFacilityData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Commits a cell still being edited, so its value reaches the data object before the
            // form closes.
            dgvSegments.EndEdit();
            dgvIntersections.EndEdit();
        }

        private void frmFacilityData_FormClosed(object sender, FormClosedEventArgs e)
        {
            IsOpen = false;
            this.Dispose();
        }

        private static DataGridViewColumn Column(DataGridViewColumn col, string property, string header)
        {
            col.DataPropertyName = property;
            col.HeaderText = header;
            return col;
        }

        private void InitializeComponent()
        {
            this.dgvSegments = new DataGridView();
            this.dgvIntersections = new DataGridView();
            this.btnAddSegment = new Button();
            this.btnDeleteSegment = new Button();
            DataGridViewComboBoxColumn colTerrain = new DataGridViewComboBoxColumn();
            colTerrain.DataSource = Enum.GetValues(typeof(TerrainCategory));
            colTerrain.ValueType = typeof(TerrainCategory);
            // 
            // dgvSegments
            // 
            this.dgvSegments.AutoGenerateColumns = false;
            this.dgvSegments.AllowUserToAddRows = false;
            this.dgvSegments.AllowUserToDeleteRows = false;
            this.dgvSegments.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvSegments.Columns.AddRange(new DataGridViewColumn[] {
                Column(new DataGridViewTextBoxColumn(), "Length", "Length (ft)"),
                Column(new DataGridViewTextBoxColumn(), "AADT", "AADT"),
                Column(new DataGridViewTextBoxColumn(), "FFSpeed", "FFS (mph)"),
                Column(colTerrain, "Terrain", "Terrain"),
                Column(new DataGridViewTextBoxColumn(), "PctNoPassZone", "% No Passing Zone"),
                Column(new DataGridViewCheckBoxColumn(), "LtImpact", "LT Impact"),
                Column(new DataGridViewCheckBoxColumn(), "IsPassingLane", "Passing Lane"),
                Column(new DataGridViewTextBoxColumn(), "PassLaneLength", "Passing Lane Length (ft)")});
            this.dgvSegments.Location = new System.Drawing.Point(12, 32);
            this.dgvSegments.Name = "dgvSegments";
            this.dgvSegments.Size = new System.Drawing.Size(740, 200);
            this.dgvSegments.TabIndex = 0;
            this.dgvSegments.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvSegments.CellValueChanged += new DataGridViewCellEventHandler(this.Grid_CellValueChanged);
            // 
            // dgvIntersections
            // 
            this.dgvIntersections.AutoGenerateColumns = false;
            this.dgvIntersections.AllowUserToAddRows = false;
            this.dgvIntersections.AllowUserToDeleteRows = false;
            this.dgvIntersections.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvIntersections.Columns.AddRange(new DataGridViewColumn[] {
                Column(new DataGridViewTextBoxColumn(), "CrossRdName", "Cross Road"),
                Column(new DataGridViewTextBoxColumn(), "CycleLen", "Cycle Length (s)"),
                Column(new DataGridViewTextBoxColumn(), "gCthru", "Through g/C"),
                Column(new DataGridViewTextBoxColumn(), "ArvType", "Arrival Type"),
                Column(new DataGridViewTextBoxColumn(), "PctLT", "% Left Turns"),
                Column(new DataGridViewTextBoxColumn(), "PctRT", "% Right Turns"),
                Column(new DataGridViewCheckBoxColumn(), "IsLTbay", "LT Bay")});
            this.dgvIntersections.Location = new System.Drawing.Point(12, 270);
            this.dgvIntersections.Name = "dgvIntersections";
            this.dgvIntersections.Size = new System.Drawing.Size(740, 180);
            this.dgvIntersections.TabIndex = 1;
            this.dgvIntersections.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvIntersections.CellValueChanged += new DataGridViewCellEventHandler(this.Grid_CellValueChanged);
            // 
            // btnAddSegment
            // 
            this.btnAddSegment.Image = Properties.Resources.RowAddImage;
            this.btnAddSegment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddSegment.Location = new System.Drawing.Point(12, 4);
            this.btnAddSegment.Size = new System.Drawing.Size(120, 24);
            this.btnAddSegment.Text = "Add Segment";
            this.btnAddSegment.Click += new EventHandler(this.btnAddSegment_Click);
            // 
            // btnDeleteSegment
            // 
            this.btnDeleteSegment.Image = Properties.Resources.RowDeleteImage;
            this.btnDeleteSegment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteSegment.Location = new System.Drawing.Point(140, 4);
            this.btnDeleteSegment.Size = new System.Drawing.Size(140, 24);
            this.btnDeleteSegment.Text = "Delete Last Segment";
            this.btnDeleteSegment.Click += new EventHandler(this.btnDeleteSegment_Click);
            // 
            // frmFacilityData
            // 
            Label lblIntersections = new Label();
            lblIntersections.AutoSize = true;
            lblIntersections.Location = new System.Drawing.Point(12, 248);
            lblIntersections.Text = "Intersections (between segments, in order)";
            this.ClientSize = new System.Drawing.Size(764, 462);
            this.ControlBox = false;
            this.Controls.AddRange(new Control[] { this.btnAddSegment, this.btnDeleteSegment, this.dgvSegments,
                lblIntersections, this.dgvIntersections });
            this.Name = "frmFacilityData";
            this.Text = "Segment & Intersection Data";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.frmFacilityData_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.frmFacilityData_FormClosed);
            this.Load += new EventHandler(this.frmFacilityData_Load);
        }
    }
}
