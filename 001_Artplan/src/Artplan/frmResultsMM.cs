/*
 * Shows the multimodal level-of-service results for one arterial in a window: a grid with one row
 * per segment for bike, pedestrian and bus scores and grades, and labels holding facility-wide
 * totals. The constructor takes the arterial, intersection and segment data and builds the
 * controls. It then fills the grid and labels straight away, and raises the static IsOpen flag and
 * a flag on mdiMain. Closing the window clears IsOpen and disposes the form. The off-peak tab
 * holds only a notice label.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace Artplan
{
    public class frmResultsMM : Form
    {
        #region Artplan Windows Form Designer generated code

        /// <summary>
        /// Column positions, in the same order the columns are passed to AddRange in
        /// InitializeComponent. DisplayResults writes cells by literal index, so both must keep
        /// this order.
        /// </summary>
        const int COL_SEGMENT = 0;
        const int COL_BIKE_LINK_SCORE = 1;
        const int COL_BIKE_LINK_LOS = 2;
        const int COL_BIKE_SIDE_PATH_SCORE = 3;
        const int COL_BIKE_SIDE_PATH_LOS = 4;
        const int COL_PED_SUBSEG1_LOS = 5;
        const int COL_PED_SUBSEG2_LOS = 6;
        const int COL_PED_SUBSEG3_LOS = 7;
        const int COL_PED_SCORE = 8;
        const int COL_PED_LOS = 9;
        const int COL_ADJ_BUSES = 10;
        const int COL_BUS_LOS = 11;
        const int COL_BIKE_INT_SCORE = 12;
        const int COL_BIKE_INT_LOS = 13;
        const int COL_BIKE_SEG_SCORE = 14;
        const int COL_BIKE_SEG_LOS = 15;
        const int COL_PED_INT_SCORE = 16;
        const int COL_PED_INT_LOS = 17;
        const int COL_PED_SEG_SCORE = 18;
        const int COL_PED_SEG_LOS = 19;
        /// <summary>
        /// Owns toolTip1 and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TabControl tabPkOffPk;
        private TabPage tabPkDir;
        private TabPage tabOffPkDir;
        private DataGridView dgvResultsMM;
        private Label lblBusLOS;
        private Label lblBusScore;
        private Label lblPedLOS;
        private Label lblPedScore;
        private Label lblBikeLOS;
        private Label lblBikeScore;
        private Label lblBikeScore2;
        private Label lblBikeLOS2;
        private Label lblPedScore2;
        private Label lblPedLOS2;
        private Label lblBusScore2;
        private Label lblBusLOS2;
        private HelpProvider helpProvider1;
        private Label label2;
        private Label lblBikeSidePathLOS2;
        private Label lblBikeSidePathScore2;
        private Label lblBikeSidePathLOS;
        private Label lblBikeSidePathScore;
        private ToolTip toolTip1;
        private DataGridViewTextBoxColumn Segment;
        private DataGridViewTextBoxColumn BikeLinkScore;
        private DataGridViewTextBoxColumn BikeLinkLOS;
        private DataGridViewTextBoxColumn BikeSidePathScore;
        private DataGridViewTextBoxColumn BikeSidePathLOS;
        private DataGridViewTextBoxColumn SubSegment1LOS;
        private DataGridViewTextBoxColumn SubSegment2LOS;
        private DataGridViewTextBoxColumn SubSegment3LOS;
        private DataGridViewTextBoxColumn PedScore;
        private DataGridViewTextBoxColumn PedLOS;
        private DataGridViewTextBoxColumn AdjBuses;
        private DataGridViewTextBoxColumn BusLOS;
        private DataGridViewTextBoxColumn BikeIntScore;
        private DataGridViewTextBoxColumn BikeIntLOS;
        private DataGridViewTextBoxColumn BikeSegScore;
        private DataGridViewTextBoxColumn BikeSegLOS;
        private DataGridViewTextBoxColumn PedIntScore;
        private DataGridViewTextBoxColumn PedIntLOS;
        private DataGridViewTextBoxColumn PedSegScore;
        private DataGridViewTextBoxColumn PedSegLOS;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all controls. Every grid column is read-only and not sortable. Pressing F1 on the
        /// grid opens its topic in ARTPLAN.chm. The side-path labels start hidden. The
        /// RowPostPaint, FormClosed and Load handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmResultsMM));
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            this.tabPkOffPk = new TabControl();
            this.tabPkDir = new TabPage();
            this.dgvResultsMM = new DataGridView();
            this.tabOffPkDir = new TabPage();
            this.label2 = new Label();
            this.lblBusLOS = new Label();
            this.lblBusScore = new Label();
            this.lblPedLOS = new Label();
            this.lblPedScore = new Label();
            this.lblBikeLOS = new Label();
            this.lblBikeScore = new Label();
            this.lblBikeScore2 = new Label();
            this.lblBikeLOS2 = new Label();
            this.lblPedScore2 = new Label();
            this.lblPedLOS2 = new Label();
            this.lblBusScore2 = new Label();
            this.lblBusLOS2 = new Label();
            this.helpProvider1 = new HelpProvider();
            this.lblBikeSidePathLOS2 = new Label();
            this.lblBikeSidePathScore2 = new Label();
            this.lblBikeSidePathLOS = new Label();
            this.lblBikeSidePathScore = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.Segment = new DataGridViewTextBoxColumn();
            this.BikeLinkScore = new DataGridViewTextBoxColumn();
            this.BikeLinkLOS = new DataGridViewTextBoxColumn();
            this.BikeSidePathScore = new DataGridViewTextBoxColumn();
            this.BikeSidePathLOS = new DataGridViewTextBoxColumn();
            this.SubSegment1LOS = new DataGridViewTextBoxColumn();
            this.SubSegment2LOS = new DataGridViewTextBoxColumn();
            this.SubSegment3LOS = new DataGridViewTextBoxColumn();
            this.PedScore = new DataGridViewTextBoxColumn();
            this.PedLOS = new DataGridViewTextBoxColumn();
            this.AdjBuses = new DataGridViewTextBoxColumn();
            this.BusLOS = new DataGridViewTextBoxColumn();
            this.BikeIntScore = new DataGridViewTextBoxColumn();
            this.BikeIntLOS = new DataGridViewTextBoxColumn();
            this.BikeSegScore = new DataGridViewTextBoxColumn();
            this.BikeSegLOS = new DataGridViewTextBoxColumn();
            this.PedIntScore = new DataGridViewTextBoxColumn();
            this.PedIntLOS = new DataGridViewTextBoxColumn();
            this.PedSegScore = new DataGridViewTextBoxColumn();
            this.PedSegLOS = new DataGridViewTextBoxColumn();
            this.tabPkOffPk.SuspendLayout();
            this.tabPkDir.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResultsMM)).BeginInit();
            this.tabOffPkDir.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPkOffPk
            // 
            this.tabPkOffPk.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tabPkOffPk.Controls.Add(this.tabPkDir);
            this.tabPkOffPk.Controls.Add(this.tabOffPkDir);
            this.tabPkOffPk.Location = new System.Drawing.Point(0, 1);
            this.tabPkOffPk.Name = "tabPkOffPk";
            this.tabPkOffPk.SelectedIndex = 0;
            this.tabPkOffPk.Size = new System.Drawing.Size(226, 227);
            this.tabPkOffPk.TabIndex = 1;
            // 
            // tabPkDir
            // 
            this.tabPkDir.Controls.Add(this.dgvResultsMM);
            this.tabPkDir.Location = new System.Drawing.Point(4, 39);
            this.tabPkDir.Name = "tabPkDir";
            this.tabPkDir.Padding = new Padding(3);
            this.tabPkDir.Size = new System.Drawing.Size(228, 229);
            this.tabPkDir.TabIndex = 0;
            this.tabPkDir.Text = "Peak Direction";
            this.tabPkDir.UseVisualStyleBackColor = true;
            // 
            // dgvResultsMM
            // 
            this.dgvResultsMM.AllowUserToAddRows = false;
            this.dgvResultsMM.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.dgvResultsMM.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvResultsMM.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgvResultsMM.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvResultsMM.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvResultsMM.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResultsMM.Columns.AddRange(new DataGridViewColumn[] {
            this.Segment,
            this.BikeLinkScore,
            this.BikeLinkLOS,
            this.BikeSidePathScore,
            this.BikeSidePathLOS,
            this.SubSegment1LOS,
            this.SubSegment2LOS,
            this.SubSegment3LOS,
            this.PedScore,
            this.PedLOS,
            this.AdjBuses,
            this.BusLOS,
            this.BikeIntScore,
            this.BikeIntLOS,
            this.BikeSegScore,
            this.BikeSegLOS,
            this.PedIntScore,
            this.PedIntLOS,
            this.PedSegScore,
            this.PedSegLOS});
            this.helpProvider1.SetHelpKeyword(this.dgvResultsMM, "HTML\\AP_MModalLOSResults.htm");
            this.helpProvider1.SetHelpNavigator(this.dgvResultsMM, HelpNavigator.Topic);
            this.dgvResultsMM.Location = new System.Drawing.Point(0, 0);
            this.dgvResultsMM.Name = "dgvResultsMM";
            this.helpProvider1.SetShowHelp(this.dgvResultsMM, true);
            this.dgvResultsMM.Size = new System.Drawing.Size(228, 229);
            this.dgvResultsMM.TabIndex = 0;
            this.dgvResultsMM.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dgvResultsMM_RowPostPaint);
            // 
            // tabOffPkDir
            // 
            this.tabOffPkDir.Controls.Add(this.label2);
            this.tabOffPkDir.Location = new System.Drawing.Point(4, 39);
            this.tabOffPkDir.Name = "tabOffPkDir";
            this.tabOffPkDir.Padding = new Padding(3);
            this.tabOffPkDir.Size = new System.Drawing.Size(228, 229);
            this.tabOffPkDir.TabIndex = 1;
            this.tabOffPkDir.Text = "Off-Peak Direction";
            this.tabOffPkDir.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(71, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Only a peak direction analysis is available for this version.";
            // 
            // lblBusLOS
            // 
            this.lblBusLOS.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblBusLOS.AutoSize = true;
            this.lblBusLOS.Location = new System.Drawing.Point(230, 231);
            this.lblBusLOS.Name = "lblBusLOS";
            this.lblBusLOS.Size = new System.Drawing.Size(223, 13);
            this.lblBusLOS.TabIndex = 19;
            this.lblBusLOS.Text = "Bus LOS";
            // 
            // lblBusScore
            // 
            this.lblBusScore.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblBusScore.AutoSize = true;
            this.lblBusScore.Location = new System.Drawing.Point(233, 190);
            this.lblBusScore.Name = "lblBusScore";
            this.lblBusScore.Size = new System.Drawing.Size(128, 13);
            this.lblBusScore.TabIndex = 18;
            this.lblBusScore.Text = "Bus Mod. Freq.";
            // 
            // lblPedLOS
            // 
            this.lblPedLOS.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblPedLOS.AutoSize = true;
            this.lblPedLOS.Location = new System.Drawing.Point(229, 234);
            this.lblPedLOS.Name = "lblPedLOS";
            this.lblPedLOS.Size = new System.Drawing.Size(129, 13);
            this.lblPedLOS.TabIndex = 17;
            this.lblPedLOS.Text = "Pedestrian LOS";
            // 
            // lblPedScore
            // 
            this.lblPedScore.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblPedScore.AutoSize = true;
            this.lblPedScore.Location = new System.Drawing.Point(235, 236);
            this.lblPedScore.Name = "lblPedScore";
            this.lblPedScore.Size = new System.Drawing.Size(237, 13);
            this.lblPedScore.TabIndex = 16;
            this.lblPedScore.Text = "Pedestrian Score";
            // 
            // lblBikeLOS
            // 
            this.lblBikeLOS.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblBikeLOS.AutoSize = true;
            this.lblBikeLOS.Location = new System.Drawing.Point(239, 240);
            this.lblBikeLOS.Name = "lblBikeLOS";
            this.lblBikeLOS.Size = new System.Drawing.Size(209, 13);
            this.lblBikeLOS.TabIndex = 15;
            this.lblBikeLOS.Text = "Bike LOS";
            // 
            // lblBikeScore
            // 
            this.lblBikeScore.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblBikeScore.AutoSize = true;
            this.lblBikeScore.Location = new System.Drawing.Point(239, 190);
            this.lblBikeScore.Name = "lblBikeScore";
            this.lblBikeScore.Size = new System.Drawing.Size(241, 13);
            this.lblBikeScore.TabIndex = 14;
            this.lblBikeScore.Text = "Bike Score";
            // 
            // lblBikeScore2
            // 
            this.lblBikeScore2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblBikeScore2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(99)))));
            this.lblBikeScore2.BorderStyle = BorderStyle.Fixed3D;
            this.lblBikeScore2.Location = new System.Drawing.Point(245, 246);
            this.lblBikeScore2.Name = "lblBikeScore2";
            this.lblBikeScore2.Size = new System.Drawing.Size(97, 39);
            this.lblBikeScore2.TabIndex = 20;
            this.lblBikeScore2.TextAlign = ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.lblBikeScore2, "If a continuous sidepath is present, facility bike score corresponds\r\nto the aggr" +
                    "egrated link sidepath scores.  Otherwise, \r\nfacility bicycle score corresponds " +
                    "to the aggregrated bike link\r\nscores.");
            // 
            // lblBikeLOS2
            // 
            this.lblBikeLOS2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblBikeLOS2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(99)))));
            this.lblBikeLOS2.BorderStyle = BorderStyle.Fixed3D;
            this.lblBikeLOS2.Location = new System.Drawing.Point(245, 234);
            this.lblBikeLOS2.Name = "lblBikeLOS2";
            this.lblBikeLOS2.Size = new System.Drawing.Size(97, 20);
            this.lblBikeLOS2.TabIndex = 71;
            this.lblBikeLOS2.TextAlign = ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.lblBikeLOS2, resources.GetString("lblBikeLOS2.ToolTip"));
            // 
            // lblPedScore2
            // 
            this.lblPedScore2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblPedScore2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(99)))));
            this.lblPedScore2.BorderStyle = BorderStyle.Fixed3D;
            this.lblPedScore2.Location = new System.Drawing.Point(249, 250);
            this.lblPedScore2.Name = "lblPedScore2";
            this.lblPedScore2.Size = new System.Drawing.Size(97, 20);
            this.lblPedScore2.TabIndex = 38;
            this.lblPedScore2.TextAlign = ContentAlignment.BottomCenter;
            // 
            // lblPedLOS2
            // 
            this.lblPedLOS2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblPedLOS2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(99)))));
            this.lblPedLOS2.BorderStyle = BorderStyle.Fixed3D;
            this.lblPedLOS2.Location = new System.Drawing.Point(249, 251);
            this.lblPedLOS2.Name = "lblPedLOS2";
            this.lblPedLOS2.Size = new System.Drawing.Size(97, 20);
            this.lblPedLOS2.TabIndex = 91;
            this.lblPedLOS2.TextAlign = ContentAlignment.BottomCenter;
            // 
            // lblBusScore2
            // 
            this.lblBusScore2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblBusScore2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(99)))));
            this.lblBusScore2.BorderStyle = BorderStyle.Fixed3D;
            this.lblBusScore2.Location = new System.Drawing.Point(252, 253);
            this.lblBusScore2.Name = "lblBusScore2";
            this.lblBusScore2.Size = new System.Drawing.Size(97, 20);
            this.lblBusScore2.TabIndex = 33;
            this.lblBusScore2.TextAlign = ContentAlignment.BottomCenter;
            // 
            // lblBusLOS2
            // 
            this.lblBusLOS2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblBusLOS2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(99)))));
            this.lblBusLOS2.BorderStyle = BorderStyle.Fixed3D;
            this.lblBusLOS2.Location = new System.Drawing.Point(252, 251);
            this.lblBusLOS2.Name = "lblBusLOS2";
            this.lblBusLOS2.Size = new System.Drawing.Size(97, 20);
            this.lblBusLOS2.TabIndex = 17;
            this.lblBusLOS2.TextAlign = ContentAlignment.BottomCenter;
            this.helpProvider1.HelpNamespace = "ARTPLAN.chm";
            // 
            // lblBikeSidePathLOS2
            // 
            this.lblBikeSidePathLOS2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblBikeSidePathLOS2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(99)))));
            this.lblBikeSidePathLOS2.BorderStyle = BorderStyle.Fixed3D;
            this.lblBikeSidePathLOS2.Location = new System.Drawing.Point(254, 234);
            this.lblBikeSidePathLOS2.Name = "lblBikeSidePathLOS2";
            this.lblBikeSidePathLOS2.Size = new System.Drawing.Size(97, 20);
            this.lblBikeSidePathLOS2.TabIndex = 254;
            this.lblBikeSidePathLOS2.TextAlign = ContentAlignment.BottomCenter;
            this.lblBikeSidePathLOS2.Visible = false;
            // 
            // lblBikeSidePathScore2
            // 
            this.lblBikeSidePathScore2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblBikeSidePathScore2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(99)))));
            this.lblBikeSidePathScore2.BorderStyle = BorderStyle.Fixed3D;
            this.lblBikeSidePathScore2.Location = new System.Drawing.Point(254, 246);
            this.lblBikeSidePathScore2.Name = "lblBikeSidePathScore2";
            this.lblBikeSidePathScore2.Size = new System.Drawing.Size(97, 39);
            this.lblBikeSidePathScore2.TabIndex = 30;
            this.lblBikeSidePathScore2.TextAlign = ContentAlignment.BottomCenter;
            this.lblBikeSidePathScore2.Visible = false;
            // 
            // lblBikeSidePathLOS
            // 
            this.lblBikeSidePathLOS.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblBikeSidePathLOS.AutoSize = true;
            this.lblBikeSidePathLOS.Location = new System.Drawing.Point(256, 257);
            this.lblBikeSidePathLOS.Name = "lblBikeSidePathLOS";
            this.lblBikeSidePathLOS.Size = new System.Drawing.Size(257, 13);
            this.lblBikeSidePathLOS.TabIndex = 69;
            this.lblBikeSidePathLOS.Text = "Bike Side Path LOS";
            this.lblBikeSidePathLOS.Visible = false;
            // 
            // lblBikeSidePathScore
            // 
            this.lblBikeSidePathScore.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblBikeSidePathScore.AutoSize = true;
            this.lblBikeSidePathScore.Location = new System.Drawing.Point(57, 253);
            this.lblBikeSidePathScore.Name = "lblBikeSidePathScore";
            this.lblBikeSidePathScore.Size = new System.Drawing.Size(258, 13);
            this.lblBikeSidePathScore.TabIndex = 174;
            this.lblBikeSidePathScore.Text = "Bike Side Path Score";
            this.lblBikeSidePathScore.Visible = false;
            // 
            // Segment
            // 
            this.Segment.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.BottomLeft;
            this.Segment.DefaultCellStyle = dataGridViewCellStyle3;
            this.Segment.Frozen = true;
            this.Segment.HeaderText = "Segment";
            this.Segment.Name = "Segment";
            this.Segment.ReadOnly = true;
            this.Segment.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Segment.Width = 62;
            // 
            // BikeLinkScore
            // 
            this.BikeLinkScore.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.BottomLeft;
            this.BikeLinkScore.DefaultCellStyle = dataGridViewCellStyle4;
            this.BikeLinkScore.HeaderText = "Bike Link Score";
            this.BikeLinkScore.Name = "BikeLinkScore";
            this.BikeLinkScore.ReadOnly = true;
            this.BikeLinkScore.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.BikeLinkScore.Width = 143;
            // 
            // BikeLinkLOS
            // 
            this.BikeLinkLOS.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.BottomCenter;
            this.BikeLinkLOS.DefaultCellStyle = dataGridViewCellStyle5;
            this.BikeLinkLOS.HeaderText = "Bike Link LOS";
            this.BikeLinkLOS.Name = "BikeLinkLOS";
            this.BikeLinkLOS.ReadOnly = true;
            this.BikeLinkLOS.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.BikeLinkLOS.Width = 143;
            // 
            // BikeSidePathScore
            // 
            this.BikeSidePathScore.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.BottomLeft;
            this.BikeSidePathScore.DefaultCellStyle = dataGridViewCellStyle6;
            this.BikeSidePathScore.HeaderText = "Bike Side Path Score";
            this.BikeSidePathScore.Name = "BikeSidePathScore";
            this.BikeSidePathScore.ReadOnly = true;
            this.BikeSidePathScore.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.BikeSidePathScore.Width = 36;
            // 
            // BikeSidePathLOS
            // 
            this.BikeSidePathLOS.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.BottomCenter;
            this.BikeSidePathLOS.DefaultCellStyle = dataGridViewCellStyle7;
            this.BikeSidePathLOS.HeaderText = "Bike Side Path LOS";
            this.BikeSidePathLOS.Name = "BikeSidePathLOS";
            this.BikeSidePathLOS.ReadOnly = true;
            this.BikeSidePathLOS.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.BikeSidePathLOS.Width = 221;
            // 
            // SubSegment1LOS
            // 
            this.SubSegment1LOS.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.BottomCenter;
            this.SubSegment1LOS.DefaultCellStyle = dataGridViewCellStyle8;
            this.SubSegment1LOS.HeaderText = "Ped SubLink (1) LOS";
            this.SubSegment1LOS.Name = "PedSubSeg1LOS";
            this.SubSegment1LOS.ReadOnly = true;
            this.SubSegment1LOS.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.SubSegment1LOS.Width = 221;
            // 
            // SubSegment2LOS
            // 
            this.SubSegment2LOS.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.BottomCenter;
            this.SubSegment2LOS.DefaultCellStyle = dataGridViewCellStyle9;
            this.SubSegment2LOS.HeaderText = "Ped SubLink (2) LOS";
            this.SubSegment2LOS.Name = "PedSubSeg2LOS";
            this.SubSegment2LOS.ReadOnly = true;
            this.SubSegment2LOS.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.SubSegment2LOS.Width = 221;
            // 
            // SubSegment3LOS
            // 
            this.SubSegment3LOS.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.BottomCenter;
            this.SubSegment3LOS.DefaultCellStyle = dataGridViewCellStyle10;
            this.SubSegment3LOS.HeaderText = "Ped SubLink (3) LOS";
            this.SubSegment3LOS.Name = "PedSubSeg3LOS";
            this.SubSegment3LOS.ReadOnly = true;
            this.SubSegment3LOS.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.SubSegment3LOS.Width = 221;
            // 
            // PedScore
            // 
            this.PedScore.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.BottomLeft;
            this.PedScore.DefaultCellStyle = dataGridViewCellStyle11;
            this.PedScore.HeaderText = "Ped Link Score";
            this.PedScore.Name = "PedScore";
            this.PedScore.ReadOnly = true;
            this.PedScore.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.PedScore.Width = 143;
            // 
            // PedLOS
            // 
            this.PedLOS.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.BottomCenter;
            this.PedLOS.DefaultCellStyle = dataGridViewCellStyle12;
            this.PedLOS.HeaderText = "Ped Link LOS";
            this.PedLOS.Name = "PedLOS";
            this.PedLOS.ReadOnly = true;
            this.PedLOS.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.PedLOS.Width = 143;
            // 
            // AdjBuses
            // 
            this.AdjBuses.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.BottomLeft;
            this.AdjBuses.DefaultCellStyle = dataGridViewCellStyle13;
            this.AdjBuses.HeaderText = "Bus Mod. Freq.";
            this.AdjBuses.Name = "AdjBuses";
            this.AdjBuses.ReadOnly = true;
            this.AdjBuses.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.AdjBuses.Width = 213;
            // 
            // BusLOS
            // 
            this.BusLOS.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.BottomCenter;
            this.BusLOS.DefaultCellStyle = dataGridViewCellStyle14;
            this.BusLOS.HeaderText = "Bus LOS";
            this.BusLOS.Name = "BusLOS";
            this.BusLOS.ReadOnly = true;
            this.BusLOS.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.BusLOS.Width = 20;
            // 
            // BikeIntScore
            // 
            this.BikeIntScore.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.BottomLeft;
            this.BikeIntScore.DefaultCellStyle = dataGridViewCellStyle15;
            this.BikeIntScore.HeaderText = "Bike Int Score";
            this.BikeIntScore.Name = "BikeIntScore";
            this.BikeIntScore.ReadOnly = true;
            this.BikeIntScore.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.BikeIntScore.Width = 62;
            // 
            // BikeIntLOS
            // 
            this.BikeIntLOS.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.BottomCenter;
            this.BikeIntLOS.DefaultCellStyle = dataGridViewCellStyle16;
            this.BikeIntLOS.HeaderText = "Bike Int LOS";
            this.BikeIntLOS.Name = "BikeIntLOS";
            this.BikeIntLOS.ReadOnly = true;
            this.BikeIntLOS.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.BikeIntLOS.Width = 62;
            // 
            // BikeSegScore
            // 
            this.BikeSegScore.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.BottomLeft;
            this.BikeSegScore.DefaultCellStyle = dataGridViewCellStyle17;
            this.BikeSegScore.HeaderText = "Bike Seg Score";
            this.BikeSegScore.Name = "BikeSegScore";
            this.BikeSegScore.ReadOnly = true;
            this.BikeSegScore.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.BikeSegScore.Width = 260;
            // 
            // BikeSegLOS
            // 
            this.BikeSegLOS.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.BottomCenter;
            this.BikeSegLOS.DefaultCellStyle = dataGridViewCellStyle18;
            this.BikeSegLOS.HeaderText = "Bike Seg LOS";
            this.BikeSegLOS.Name = "BikeSegLOS";
            this.BikeSegLOS.ReadOnly = true;
            this.BikeSegLOS.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.BikeSegLOS.Width = 260;
            // 
            // PedIntScore
            // 
            this.PedIntScore.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.BottomLeft;
            this.PedIntScore.DefaultCellStyle = dataGridViewCellStyle19;
            this.PedIntScore.HeaderText = "Ped Int Score";
            this.PedIntScore.Name = "PedIntScore";
            this.PedIntScore.ReadOnly = true;
            this.PedIntScore.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.PedIntScore.Width = 62;
            // 
            // PedIntLOS
            // 
            this.PedIntLOS.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.BottomCenter;
            this.PedIntLOS.DefaultCellStyle = dataGridViewCellStyle20;
            this.PedIntLOS.HeaderText = "Ped Int LOS";
            this.PedIntLOS.Name = "PedIntLOS";
            this.PedIntLOS.ReadOnly = true;
            this.PedIntLOS.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.PedIntLOS.Width = 62;
            // 
            // PedSegScore
            // 
            this.PedSegScore.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.BottomLeft;
            this.PedSegScore.DefaultCellStyle = dataGridViewCellStyle21;
            this.PedSegScore.HeaderText = "Ped Seg Score";
            this.PedSegScore.Name = "PedSegScore";
            this.PedSegScore.ReadOnly = true;
            this.PedSegScore.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.PedSegScore.Width = 62;
            // 
            // PedSegLOS
            // 
            this.PedSegLOS.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.BottomCenter;
            this.PedSegLOS.DefaultCellStyle = dataGridViewCellStyle22;
            this.PedSegLOS.HeaderText = "Ped Seg LOS";
            this.PedSegLOS.Name = "PedSegLOS";
            this.PedSegLOS.ReadOnly = true;
            this.PedSegLOS.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.PedSegLOS.Width = 62;
            // 
            // frmResultsMM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(226, 264);
            this.ControlBox = false;
            this.Controls.Add(this.lblBikeSidePathLOS2);
            this.Controls.Add(this.lblBikeSidePathScore2);
            this.Controls.Add(this.lblBikeSidePathLOS);
            this.Controls.Add(this.lblBikeSidePathScore);
            this.Controls.Add(this.lblBusLOS2);
            this.Controls.Add(this.lblBusScore2);
            this.Controls.Add(this.lblPedLOS2);
            this.Controls.Add(this.lblPedScore2);
            this.Controls.Add(this.lblBikeLOS2);
            this.Controls.Add(this.lblBikeScore2);
            this.Controls.Add(this.lblBusLOS);
            this.Controls.Add(this.lblBusScore);
            this.Controls.Add(this.lblPedLOS);
            this.Controls.Add(this.lblPedScore);
            this.Controls.Add(this.lblBikeLOS);
            this.Controls.Add(this.lblBikeScore);
            this.Controls.Add(this.tabPkOffPk);
            this.Name = "frmResultsMM";
            this.Text = "LOS Results (Multimodal)";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.frmResultsMM_FormClosed);
            this.Load += new EventHandler(this.frmResultsMM_Load);
            this.tabPkOffPk.ResumeLayout(false);
            this.tabPkDir.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResultsMM)).EndInit();
            this.tabOffPkDir.ResumeLayout(false);
            this.tabOffPkDir.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Private Variables

        /// <summary>
        /// Only element 0 is read; it supplies TotalSegs and the facility totals.
        /// </summary>
        private ArterialData[] arterialData;
        /// <summary>
        /// Read from index 1 upward; segment i runs from intersection i to intersection i+1, so
        /// TotalSegs+2 entries are needed.
        /// </summary>
        private List<IntersectionData> intersections;
        /// <summary>
        /// Read at indexes 1 through TotalSegs; index 0 is never used.
        /// </summary>
        private List<SegmentDataMM> segments;

        #endregion

        #region Public Variables

        /// <summary>
        /// Static, so it is shared by all instances. It is set after the results are drawn and
        /// cleared in CloseForm.
        /// </summary>
        public static bool IsOpen = false;

        #endregion

        #region Public Functions

        public frmResultsMM(ArterialData[] dat, List<IntersectionData> inter, List<SegmentDataMM> seg)
        {
            // Must run first, because DisplayResults writes into the grid and labels created here.
            InitializeComponent();
            arterialData = dat;
            intersections = inter;
            segments = seg;

            DisplayResults();

            // Set whatever DisplayResults returned.
            IsOpen = true;
            mdiMain.WriteResultsToXMLfile = true;
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Returns false, with an empty grid, when segments is null or TotalSegs is zero. Otherwise
        /// it returns true, even when an exception stopped the fill partway.
        /// </summary>
        private bool DisplayResults()
        {            
            if (segments == null)
            {
                return false;
            }
            else if (arterialData[0].TotalSegs == 0)
            {
                return false;
            }
            else
            {
                try
                {
                    // Adds all empty rows in one call, so the loop below fills them by index.
                    dgvResultsMM.Rows.Add(arterialData[0].TotalSegs);

                    // Segment i fills row i-1. For example, TotalSegs = 3 fills rows 0–2 from
                    // segments 1–3, named after intersections 1-2, 2-3 and 3-4.
                    for (int i = 1; i <= arterialData[0].TotalSegs; i += 1)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(intersections[i].CrossStreetName).Append("-");
                        sb.Append(intersections[i + 1].CrossStreetName);
                        dgvResultsMM.Rows[i - 1].Cells[0].Value = sb.ToString();
                        // Scores are shown with two decimals, so 3.456 displays as "3.46".
                        dgvResultsMM.Rows[i - 1].Cells[1].Value = segments[i].BikeLinkPoints.ToString("0.00");
                        dgvResultsMM.Rows[i - 1].Cells[2].Value = segments[i].BikeLinkLOS.ToString();
                        dgvResultsMM.Rows[i - 1].Cells[12].Value = segments[i].BikeIntPoints.ToString("0.00");
                        dgvResultsMM.Rows[i - 1].Cells[13].Value = segments[i].BikeIntLOS.ToString();
                        dgvResultsMM.Rows[i - 1].Cells[14].Value = segments[i].BikeSegPoints.ToString("0.00");
                        dgvResultsMM.Rows[i - 1].Cells[15].Value = segments[i].BikeSegLOS.ToString();

                        // -99.0 marks a segment without a side-path score. It shows as "NA", while
                        // the LOS cell is still written.
                        if (segments[i].BikeSidePathPoints == -99.0)
                        {
                            dgvResultsMM.Rows[i - 1].Cells[3].Value = "NA";
                        }
                        else
                        {
                            dgvResultsMM.Rows[i - 1].Cells[3].Value = segments[i].BikeSidePathPoints.ToString("0.00");
                        }

                        dgvResultsMM.Rows[i - 1].Cells[4].Value = segments[i].BikeSidePathLOS.ToString();
                        // Each segment needs at least three SubSeg entries. These values go in as
                        // stored, without formatting.
                        dgvResultsMM.Rows[i - 1].Cells[5].Value = segments[i].SubSeg[0].SubSegPedLOS;
                        dgvResultsMM.Rows[i - 1].Cells[6].Value = segments[i].SubSeg[1].SubSegPedLOS;
                        dgvResultsMM.Rows[i - 1].Cells[7].Value = segments[i].SubSeg[2].SubSegPedLOS;
                        dgvResultsMM.Rows[i - 1].Cells[8].Value = segments[i].PedLinkPoints.ToString("0.00");
                        dgvResultsMM.Rows[i - 1].Cells[9].Value = segments[i].PedLinkLOS;
                        dgvResultsMM.Rows[i - 1].Cells[16].Value = segments[i].PedIntPoints.ToString("0.00");
                        dgvResultsMM.Rows[i - 1].Cells[17].Value = segments[i].PedIntLOS;
                        dgvResultsMM.Rows[i - 1].Cells[18].Value = segments[i].PedSegPoints.ToString("0.00");
                        dgvResultsMM.Rows[i - 1].Cells[19].Value = segments[i].PedSegLOS;
                        dgvResultsMM.Rows[i - 1].Cells[10].Value = segments[i].BusPoints.ToString("0.00");
                        dgvResultsMM.Rows[i - 1].Cells[11].Value = segments[i].BusLOS;
                    }

                    // With a continuous side path, the facility bike result uses the side-path
                    // totals; otherwise it uses the bike link totals, as the tooltip on
                    // lblBikeScore2 says.
                    if (arterialData[0].SidePathContinuousYN == true)
                    {
                        lblBikeScore2.Text = arterialData[0].TotBikeSidePathPoints.ToString("0.00");
                        lblBikeLOS2.Text = arterialData[0].TotBikeSidePathLOS;
                    }
                    else
                    {
                        lblBikeScore2.Text = arterialData[0].TotBikePoints.ToString("0.00");
                        lblBikeLOS2.Text = arterialData[0].TotBikeLOS;
                    }

                    lblPedScore2.Text = arterialData[0].TotPedPoints.ToString("0.00");
                    lblPedLOS2.Text = arterialData[0].TotPedLOS;
                    lblBusScore2.Text = arterialData[0].TotBusPoints.ToString("0.00");
                    lblBusLOS2.Text = arterialData[0].TotBusLOS;
                }
                catch
                {
                    // Any exception in the fill ends up here. Rows and labels written before the
                    // failure keep their values.
                    MessageBox.Show("Invalid Input Data. Please check your saved data file for invalid entries and try again.", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return true;
            }
        }       

        /// <summary>
        /// Draws the 1-based row number (row index 0 shows "1") in the row header, 20 px right and
        /// 4 px down from the row's corner. The brush is disposed after each paint.
        /// </summary>
        private void dgvResultsMM_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(dgvResultsMM.RowHeadersDefaultCellStyle.ForeColor))
            {
                int i = e.RowIndex + 1;
                e.Graphics.DrawString(i.ToString(CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font, b, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
            }
        }

        private void frmResultsMM_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing always goes through CloseForm, so IsOpen is cleared.
            CloseForm();
        }

        private void CloseForm()
        {
            // Lets code that checks IsOpen open the window again.
            IsOpen = false;
            base.Dispose();
        }

        private void frmResultsMM_Load(object sender, EventArgs e)
        {
            // Maximizes again on load, matching the WindowState set in InitializeComponent.
            this.WindowState = FormWindowState.Maximized;
        }

        #endregion
    }
}
