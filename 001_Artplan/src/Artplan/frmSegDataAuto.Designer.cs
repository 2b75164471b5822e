namespace Artplan
{
    partial class frmSegDataAuto
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabPkOffPk = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgvSegData = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.grpFacilityVals = new System.Windows.Forms.GroupBox();
            this.lblArtLen = new System.Windows.Forms.Label();
            this.updnPctHeavyVeh = new System.Windows.Forms.NumericUpDown();
            this.updnPHF = new System.Windows.Forms.NumericUpDown();
            this.updnDfactor = new System.Windows.Forms.NumericUpDown();
            this.updnKfactor = new System.Windows.Forms.NumericUpDown();
            this.lblArtLen2 = new System.Windows.Forms.Label();
            this.lblPctHeavyVeh = new System.Windows.Forms.Label();
            this.lblPHF = new System.Windows.Forms.Label();
            this.lblDfact = new System.Windows.Forms.Label();
            this.lblKfact = new System.Windows.Forms.Label();
            this.contextMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsFillDown = new System.Windows.Forms.ToolStripMenuItem();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Segment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AADT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HrlyVol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ThruLanes = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PostedSpd = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.FFSpeed = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.MedType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.OnStreetParking = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ParkingActivity = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tabPkOffPk.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSegData)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.grpFacilityVals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnPctHeavyVeh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnPHF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnDfactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnKfactor)).BeginInit();
            this.contextMS.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPkOffPk
            // 
            this.tabPkOffPk.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabPkOffPk.Controls.Add(this.tabPage1);
            this.tabPkOffPk.Controls.Add(this.tabPage2);
            this.tabPkOffPk.HotTrack = true;
            this.tabPkOffPk.Location = new System.Drawing.Point(5, 89);
            this.tabPkOffPk.Name = "tabPkOffPk";
            this.tabPkOffPk.SelectedIndex = 0;
            this.tabPkOffPk.Size = new System.Drawing.Size(765, 275);
            this.tabPkOffPk.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvSegData);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(757, 246);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Peak Direction";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dgvSegData
            // 
            this.dgvSegData.AllowUserToAddRows = false;
            this.dgvSegData.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.dgvSegData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSegData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSegData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSegData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSegData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSegData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Segment,
            this.Length,
            this.AADT,
            this.HrlyVol,
            this.ThruLanes,
            this.PostedSpd,
            this.FFSpeed,
            this.MedType,
            this.OnStreetParking,
            this.ParkingActivity});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSegData.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSegData.EnableHeadersVisualStyles = false;
            this.helpProvider1.SetHelpKeyword(this.dgvSegData, "HTML\\AP_LinkData.htm");
            this.helpProvider1.SetHelpNavigator(this.dgvSegData, System.Windows.Forms.HelpNavigator.Topic);
            this.dgvSegData.Location = new System.Drawing.Point(0, 0);
            this.dgvSegData.Name = "dgvSegData";
            this.dgvSegData.RowHeadersWidth = 75;
            this.dgvSegData.RowTemplate.Height = 25;
            this.helpProvider1.SetShowHelp(this.dgvSegData, true);
            this.dgvSegData.Size = new System.Drawing.Size(757, 247);
            this.dgvSegData.TabIndex = 1;
            this.dgvSegData.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvSegData_BeginEdit);
            this.dgvSegData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSegData_CellContentClick);
            this.dgvSegData.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSegData_CellContentDoubleClick);
            this.dgvSegData.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSegData_CellValidated);
            this.dgvSegData.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvSegData_CellValidating);
            this.dgvSegData.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvSegData_RowPostPaint);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(757, 246);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Off-Peak Direction";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(688, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Only a peak direction analysis is available for this version.";
            // 
            // grpFacilityVals
            // 
            this.grpFacilityVals.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFacilityVals.Controls.Add(this.lblArtLen);
            this.grpFacilityVals.Controls.Add(this.updnPctHeavyVeh);
            this.grpFacilityVals.Controls.Add(this.updnPHF);
            this.grpFacilityVals.Controls.Add(this.updnDfactor);
            this.grpFacilityVals.Controls.Add(this.updnKfactor);
            this.grpFacilityVals.Controls.Add(this.lblArtLen2);
            this.grpFacilityVals.Controls.Add(this.lblPctHeavyVeh);
            this.grpFacilityVals.Controls.Add(this.lblPHF);
            this.grpFacilityVals.Controls.Add(this.lblDfact);
            this.grpFacilityVals.Controls.Add(this.lblKfact);
            this.grpFacilityVals.Location = new System.Drawing.Point(4, 7);
            this.grpFacilityVals.Name = "grpFacilityVals";
            this.grpFacilityVals.Size = new System.Drawing.Size(765, 71);
            this.grpFacilityVals.TabIndex = 68;
            this.grpFacilityVals.TabStop = false;
            this.grpFacilityVals.Text = "Facility-wide Values";
            // 
            // lblArtLen
            // 
            this.lblArtLen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblArtLen.Location = new System.Drawing.Point(257, 15);
            this.lblArtLen.Name = "lblArtLen";
            this.lblArtLen.Size = new System.Drawing.Size(89, 20);
            this.lblArtLen.TabIndex = 269;
            this.lblArtLen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // updnPctHeavyVeh
            // 
            this.updnPctHeavyVeh.DecimalPlaces = 1;
            this.helpProvider1.SetHelpKeyword(this.updnPctHeavyVeh, "HTML\\AP_PercentHeavyVehicles.htm");
            this.helpProvider1.SetHelpNavigator(this.updnPctHeavyVeh, System.Windows.Forms.HelpNavigator.Topic);
            this.updnPctHeavyVeh.Location = new System.Drawing.Point(350, 15);
            this.updnPctHeavyVeh.Name = "updnPctHeavyVeh";
            this.helpProvider1.SetShowHelp(this.updnPctHeavyVeh, true);
            this.updnPctHeavyVeh.Size = new System.Drawing.Size(51, 20);
            this.updnPctHeavyVeh.TabIndex = 223;
            this.updnPctHeavyVeh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.updnPctHeavyVeh, "% Heavy Vehicles\r\nAcceptable Range:\r\n0 - 100");
            this.updnPctHeavyVeh.Value = new decimal(new int[] {
            20,
            0,
            0,
            65536});
            this.updnPctHeavyVeh.Validated += new System.EventHandler(this.updnPctHeavyVeh_Validated);
            // 
            // updnPHF
            // 
            this.updnPHF.DecimalPlaces = 3;
            this.helpProvider1.SetHelpKeyword(this.updnPHF, "HTML\\AP_PeakHourFactor.htm");
            this.helpProvider1.SetHelpNavigator(this.updnPHF, System.Windows.Forms.HelpNavigator.Topic);
            this.updnPHF.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.updnPHF.Location = new System.Drawing.Point(534, 15);
            this.updnPHF.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.updnPHF.Minimum = new decimal(new int[] {
            75,
            0,
            0,
            131072});
            this.updnPHF.Name = "updnPHF";
            this.helpProvider1.SetShowHelp(this.updnPHF, true);
            this.updnPHF.Size = new System.Drawing.Size(65, 20);
            this.updnPHF.TabIndex = 129;
            this.updnPHF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.updnPHF, "Peak Hour Factor\r\nAcceptable Range:\r\n0.75 - 1.0");
            this.updnPHF.Value = new decimal(new int[] {
            92,
            0,
            0,
            131072});
            this.updnPHF.Validated += new System.EventHandler(this.updnPHF_Validated);
            // 
            // updnDfactor
            // 
            this.updnDfactor.DecimalPlaces = 1;
            this.helpProvider1.SetHelpKeyword(this.updnDfactor, "HTML\\AP_Dfactor.htm");
            this.helpProvider1.SetHelpNavigator(this.updnDfactor, System.Windows.Forms.HelpNavigator.Topic);
            this.updnDfactor.Location = new System.Drawing.Point(101, 15);
            this.updnDfactor.Minimum = new decimal(new int[] {
            501,
            0,
            0,
            65536});
            this.updnDfactor.Name = "updnDfactor";
            this.helpProvider1.SetShowHelp(this.updnDfactor, true);
            this.updnDfactor.Size = new System.Drawing.Size(59, 20);
            this.updnDfactor.TabIndex = 167;
            this.updnDfactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.updnDfactor, "% of Traffic Demand in Peak Direction\r\nAcceptable Range:\r\n50.1 - 100");
            this.updnDfactor.Value = new decimal(new int[] {
            501,
            0,
            0,
            65536});
            this.updnDfactor.Validated += new System.EventHandler(this.updnDfactor_Validated);
            // 
            // updnKfactor
            // 
            this.updnKfactor.DecimalPlaces = 1;
            this.helpProvider1.SetHelpKeyword(this.updnKfactor, "HTML\\AP_Kfactor.htm");
            this.helpProvider1.SetHelpNavigator(this.updnKfactor, System.Windows.Forms.HelpNavigator.Topic);
            this.updnKfactor.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.updnKfactor.Location = new System.Drawing.Point(174, 15);
            this.updnKfactor.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.updnKfactor.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.updnKfactor.Name = "updnKfactor";
            this.helpProvider1.SetShowHelp(this.updnKfactor, true);
            this.updnKfactor.Size = new System.Drawing.Size(59, 20);
            this.updnKfactor.TabIndex = 52;
            this.updnKfactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.updnKfactor, "% of Daily Traffic in Peak Hour\r\nAcceptable Range:\r\n9 - 15 (Standard K)\r\n1 - 15 (" +
                    "Kother)");
            this.updnKfactor.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.updnKfactor.Validating += new System.ComponentModel.CancelEventHandler(this.updnKfactor_Validating);
            this.updnKfactor.Validated += new System.EventHandler(this.updnKfactor_Validated);
            // 
            // lblArtLen2
            // 
            this.lblArtLen2.AutoSize = true;
            this.lblArtLen2.Location = new System.Drawing.Point(16, 15);
            this.lblArtLen2.Name = "lblArtLen2";
            this.lblArtLen2.Size = new System.Drawing.Size(130, 13);
            this.lblArtLen2.TabIndex = 185;
            this.lblArtLen2.Text = "Arterial Length (mi)";
            // 
            // lblPctHeavyVeh
            // 
            this.lblPctHeavyVeh.AutoSize = true;
            this.lblPctHeavyVeh.Location = new System.Drawing.Point(416, 19);
            this.lblPctHeavyVeh.Name = "lblPctHeavyVeh";
            this.lblPctHeavyVeh.Size = new System.Drawing.Size(116, 13);
            this.lblPctHeavyVeh.TabIndex = 287;
            this.lblPctHeavyVeh.Text = "% Heavy Vehicles";
            // 
            // lblPHF
            // 
            this.lblPHF.AutoSize = true;
            this.lblPHF.Location = new System.Drawing.Point(234, 19);
            this.lblPHF.Name = "lblPHF";
            this.lblPHF.Size = new System.Drawing.Size(100, 13);
            this.lblPHF.TabIndex = 187;
            this.lblPHF.Text = "Peak Hour Factor";
            // 
            // lblDfact
            // 
            this.lblDfact.AutoSize = true;
            this.lblDfact.ForeColor = System.Drawing.Color.Blue;
            this.lblDfact.Location = new System.Drawing.Point(167, 15);
            this.lblDfact.Name = "lblDfact";
            this.lblDfact.Size = new System.Drawing.Size(114, 13);
            this.lblDfact.TabIndex = 30;
            this.lblDfact.Text = "D Factor (%)";
            // 
            // lblKfact
            // 
            this.lblKfact.AutoSize = true;
            this.lblKfact.ForeColor = System.Drawing.Color.Black;
            this.lblKfact.Location = new System.Drawing.Point(160, 15);
            this.lblKfact.Name = "lblKfact";
            this.lblKfact.Size = new System.Drawing.Size(64, 13);
            this.lblKfact.TabIndex = 68;
            this.lblKfact.Text = "K Factor (%)";
            // 
            // contextMS
            // 
            this.contextMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsFillDown});
            this.contextMS.Name = "contextMS";
            this.contextMS.Size = new System.Drawing.Size(157, 26);
            // 
            // tsFillDown
            // 
            this.tsFillDown.Name = "tsFillDown";
            this.tsFillDown.Size = new System.Drawing.Size(156, 22);
            this.tsFillDown.Text = "Fill Down Value";
            this.tsFillDown.Click += new System.EventHandler(this.ContextMenuStripClick);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "ARTPLAN.chm";
            // 
            // Segment
            // 
            this.Segment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Segment.DefaultCellStyle = dataGridViewCellStyle4;
            this.Segment.Frozen = true;
            this.Segment.HeaderText = "Segment";
            this.Segment.MaxInputLength = 30;
            this.Segment.Name = "Segment";
            this.Segment.ReadOnly = true;
            this.Segment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Segment.Width = 75;
            // 
            // Length
            // 
            this.Length.HeaderText = "Length";
            this.Length.MaxInputLength = 5;
            this.Length.Name = "Length";
            this.Length.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Length.ToolTipText = "Acceptable Range: 100 - 15840 feet";
            this.Length.Width = 197;
            // 
            // AADT
            // 
            this.AADT.HeaderText = "AADT";
            this.AADT.MaxInputLength = 6;
            this.AADT.Name = "AADT";
            this.AADT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AADT.ToolTipText = "Acceptable Range: 1000 - 100,000 veh/day";
            this.AADT.Width = 130;
            // 
            // HrlyVol
            // 
            this.HrlyVol.HeaderText = "Adj. Dir. Hourly Volume";
            this.HrlyVol.MaxInputLength = 5;
            this.HrlyVol.Name = "HrlyVol";
            this.HrlyVol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HrlyVol.ToolTipText = "Acceptable Range: 10 - 10,000 veh/h";
            this.HrlyVol.Width = 198;
            // 
            // ThruLanes
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ThruLanes.DefaultCellStyle = dataGridViewCellStyle5;
            this.ThruLanes.HeaderText = "# of Thru Lanes";
            this.ThruLanes.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.ThruLanes.Name = "ThruLanes";
            this.ThruLanes.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ThruLanes.Width = 100;
            // 
            // PostedSpd
            // 
            this.PostedSpd.HeaderText = "Posted Speed";
            this.PostedSpd.Items.AddRange(new object[] {
            "25",
            "30",
            "35",
            "40",
            "45",
            "50",
            "55"});
            this.PostedSpd.Name = "PostedSpd";
            this.PostedSpd.Width = 85;
            // 
            // FFSpeed
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.FFSpeed.DefaultCellStyle = dataGridViewCellStyle6;
            this.FFSpeed.HeaderText = "Free Flow Speed";
            this.FFSpeed.Items.AddRange(new object[] {
            "30",
            "35",
            "40",
            "45",
            "50",
            "55",
            "60"});
            this.FFSpeed.Name = "FFSpeed";
            this.FFSpeed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.FFSpeed.Width = 85;
            // 
            // MedType
            // 
            this.MedType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.MedType.DefaultCellStyle = dataGridViewCellStyle7;
            this.MedType.HeaderText = "Median Type";
            this.MedType.Items.AddRange(new object[] {
            "None",
            "Non-Restrictive",
            "Restrictive"});
            this.MedType.MaxDropDownItems = 3;
            this.MedType.Name = "MedType";
            this.MedType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.MedType.Width = 108;
            // 
            // OnStreetParking
            // 
            this.OnStreetParking.HeaderText = "On-Street Parking";
            this.OnStreetParking.Name = "OnStreetParking";
            this.OnStreetParking.Width = 80;
            // 
            // ParkingActivity
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ParkingActivity.DefaultCellStyle = dataGridViewCellStyle8;
            this.ParkingActivity.HeaderText = "Parking Activity";
            this.ParkingActivity.Items.AddRange(new object[] {
            "Low",
            "Medium",
            "High"});
            this.ParkingActivity.Name = "ParkingActivity";
            this.ParkingActivity.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ParkingActivity.Width = 85;
            // 
            // frmSegDataAuto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(797, 379);
            this.ControlBox = false;
            this.Controls.Add(this.grpFacilityVals);
            this.Controls.Add(this.tabPkOffPk);
            this.helpProvider1.SetHelpKeyword(this, "HTML\\AP_LinkData.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "frmSegDataAuto";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "Link Data (Auto)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSegDataAuto_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSegData_FormClosed);
            this.Load += new System.EventHandler(this.frmSegDataAuto_Load);
            this.tabPkOffPk.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSegData)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.grpFacilityVals.ResumeLayout(false);
            this.grpFacilityVals.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnPctHeavyVeh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnPHF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnDfactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnKfactor)).EndInit();
            this.contextMS.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabPkOffPk;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dgvSegData;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox grpFacilityVals;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblArtLen;
        private System.Windows.Forms.NumericUpDown updnPctHeavyVeh;
        private System.Windows.Forms.NumericUpDown updnPHF;
        private System.Windows.Forms.NumericUpDown updnDfactor;
        private System.Windows.Forms.NumericUpDown updnKfactor;
        private System.Windows.Forms.Label lblArtLen2;
        private System.Windows.Forms.Label lblDfact;
        private System.Windows.Forms.Label lblKfact;
        private System.Windows.Forms.Label lblPctHeavyVeh;
        private System.Windows.Forms.Label lblPHF;
        private System.Windows.Forms.ContextMenuStrip contextMS;
        private System.Windows.Forms.ToolStripMenuItem tsFillDown;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Segment;
        private System.Windows.Forms.DataGridViewTextBoxColumn Length;
        private System.Windows.Forms.DataGridViewTextBoxColumn AADT;
        private System.Windows.Forms.DataGridViewTextBoxColumn HrlyVol;
        private System.Windows.Forms.DataGridViewComboBoxColumn ThruLanes;
        private System.Windows.Forms.DataGridViewComboBoxColumn PostedSpd;
        private System.Windows.Forms.DataGridViewComboBoxColumn FFSpeed;
        private System.Windows.Forms.DataGridViewComboBoxColumn MedType;
        private System.Windows.Forms.DataGridViewCheckBoxColumn OnStreetParking;
        private System.Windows.Forms.DataGridViewComboBoxColumn ParkingActivity;

        // Tracks changes made to the input data on this form
        public static UtilDirtyFormTracker.TrackInputChanges InputChangesTracker;

        // The parameter to indicate when this form object is open
        public static bool IsOpen = false;

        // The parameter to check if the auto filled values could be saved for tabDataEntry even if this form is closed
        public static bool SaveFormDataSuccess = false;

        // The parameter to monitor the total arterial length
        public static double ArtLength;

        // Values copied from the selected cell for the fill down command
        public static double CellValueNumeric;
        public static bool CellValueBoolean;
        public static string CellValueString;
        public int _TableRow;
        public int _TableColumn;
    }
}
