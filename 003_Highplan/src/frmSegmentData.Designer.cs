namespace Highplan {

    partial class frmSegmentData {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.grpResults = new System.Windows.Forms.GroupBox();
            this.lblLOS = new System.Windows.Forms.Label();
            this.lblThreshDelay = new System.Windows.Forms.Label();
            this.lblFFDelay = new System.Windows.Forms.Label();
            this.lblPctFFS = new System.Windows.Forms.Label();
            this.lblAvgSpeed = new System.Windows.Forms.Label();
            this.lblDensity = new System.Windows.Forms.Label();
            this.lblvcRatio = new System.Windows.Forms.Label();
            this.lblLOS1 = new System.Windows.Forms.Label();
            this.lblThreshDelay1 = new System.Windows.Forms.Label();
            this.lblFFDelay1 = new System.Windows.Forms.Label();
            this.lblPctFFS1 = new System.Windows.Forms.Label();
            this.lblAvgSpeed1 = new System.Windows.Forms.Label();
            this.lblDensity1 = new System.Windows.Forms.Label();
            this.lblvcRatio1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.updnOffPkHrVol = new System.Windows.Forms.NumericUpDown();
            this.updnPkHrVol = new System.Windows.Forms.NumericUpDown();
            this.updnAADT = new System.Windows.Forms.NumericUpDown();
            this.lblAdjCapacity = new System.Windows.Forms.Label();
            this.updnLocAdjFact = new System.Windows.Forms.NumericUpDown();
            this.lblBaseCapacity = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.updnPctHV = new System.Windows.Forms.NumericUpDown();
            this.lblPctHV = new System.Windows.Forms.Label();
            this.updnPHF = new System.Windows.Forms.NumericUpDown();
            this.updnDfactor = new System.Windows.Forms.NumericUpDown();
            this.updnKfactor = new System.Windows.Forms.NumericUpDown();
            this.lblAdjCap = new System.Windows.Forms.Label();
            this.lblLocAdjFact = new System.Windows.Forms.Label();
            this.lblBaseCap = new System.Windows.Forms.Label();
            this.lblPHF = new System.Windows.Forms.Label();
            this.lblDfact = new System.Windows.Forms.Label();
            this.lblKfact = new System.Windows.Forms.Label();
            this.lblAADT = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboFFspeed = new System.Windows.Forms.ComboBox();
            this.updnPassLaneLength = new System.Windows.Forms.NumericUpDown();
            this.updnSegLen = new System.Windows.Forms.NumericUpDown();
            this.updnPctNoPassZones = new System.Windows.Forms.NumericUpDown();
            this.updnNumLanes = new System.Windows.Forms.NumericUpDown();
            this.lblPctNoPassZone = new System.Windows.Forms.Label();
            this.lblPassLaneLength = new System.Windows.Forms.Label();
            this.chkPassLane = new System.Windows.Forms.CheckBox();
            this.cboPostSpeed = new System.Windows.Forms.ComboBox();
            this.cboTerrain = new System.Windows.Forms.ComboBox();
            this.lblFFS = new System.Windows.Forms.Label();
            this.lblSegLength = new System.Windows.Forms.Label();
            this.chkMedian = new System.Windows.Forms.CheckBox();
            this.chkLTlanes = new System.Windows.Forms.CheckBox();
            this.lblPostSpeed = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tipProvider = new System.Windows.Forms.ToolTip(this.components);
            this.chkPassLaneConstraint = new System.Windows.Forms.CheckBox();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.grpResultsPassLane = new System.Windows.Forms.GroupBox();
            this.lblPassLaneResultsMessage = new System.Windows.Forms.Label();
            this.grpResults.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnOffPkHrVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnPkHrVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnAADT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnLocAdjFact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnPctHV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnPHF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnDfactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnKfactor)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnPassLaneLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnSegLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnPctNoPassZones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnNumLanes)).BeginInit();
            this.grpResultsPassLane.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpResults
            // 
            this.grpResults.Controls.Add(this.lblLOS);
            this.grpResults.Controls.Add(this.lblThreshDelay);
            this.grpResults.Controls.Add(this.lblFFDelay);
            this.grpResults.Controls.Add(this.lblPctFFS);
            this.grpResults.Controls.Add(this.lblAvgSpeed);
            this.grpResults.Controls.Add(this.lblDensity);
            this.grpResults.Controls.Add(this.lblvcRatio);
            this.grpResults.Controls.Add(this.lblLOS1);
            this.grpResults.Controls.Add(this.lblThreshDelay1);
            this.grpResults.Controls.Add(this.lblFFDelay1);
            this.grpResults.Controls.Add(this.lblPctFFS1);
            this.grpResults.Controls.Add(this.lblAvgSpeed1);
            this.grpResults.Controls.Add(this.lblDensity1);
            this.grpResults.Controls.Add(this.lblvcRatio1);
            this.grpResults.Location = new System.Drawing.Point(480, 12);
            this.grpResults.Name = "grpResults";
            this.grpResults.Size = new System.Drawing.Size(245, 237);
            this.grpResults.TabIndex = 2;
            this.grpResults.TabStop = false;
            this.grpResults.Text = "LOS Results";
            // 
            // lblLOS
            // 
            this.lblLOS.BackColor = System.Drawing.Color.Cyan;
            this.lblLOS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.helpProvider.SetHelpKeyword(this.lblLOS, "HTML\\HP_LevelOfService.htm");
            this.helpProvider.SetHelpNavigator(this.lblLOS, System.Windows.Forms.HelpNavigator.Topic);
            this.lblLOS.Location = new System.Drawing.Point(175, 203);
            this.lblLOS.Name = "lblLOS";
            this.helpProvider.SetShowHelp(this.lblLOS, true);
            this.lblLOS.Size = new System.Drawing.Size(47, 21);
            this.lblLOS.TabIndex = 13;
            this.lblLOS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblThreshDelay
            // 
            this.lblThreshDelay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.helpProvider.SetHelpKeyword(this.lblThreshDelay, "HTML\\HP_LOSdelay.htm");
            this.helpProvider.SetHelpNavigator(this.lblThreshDelay, System.Windows.Forms.HelpNavigator.Topic);
            this.lblThreshDelay.Location = new System.Drawing.Point(175, 171);
            this.lblThreshDelay.Name = "lblThreshDelay";
            this.helpProvider.SetShowHelp(this.lblThreshDelay, true);
            this.lblThreshDelay.Size = new System.Drawing.Size(47, 21);
            this.lblThreshDelay.TabIndex = 11;
            this.lblThreshDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFFDelay
            // 
            this.lblFFDelay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.helpProvider.SetHelpKeyword(this.lblFFDelay, "HTML\\HP_FFdelay.htm");
            this.helpProvider.SetHelpNavigator(this.lblFFDelay, System.Windows.Forms.HelpNavigator.Topic);
            this.lblFFDelay.Location = new System.Drawing.Point(175, 138);
            this.lblFFDelay.Name = "lblFFDelay";
            this.helpProvider.SetShowHelp(this.lblFFDelay, true);
            this.lblFFDelay.Size = new System.Drawing.Size(47, 21);
            this.lblFFDelay.TabIndex = 9;
            this.lblFFDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPctFFS
            // 
            this.lblPctFFS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.helpProvider.SetHelpKeyword(this.lblPctFFS, "HTML\\HP_PctFreeFlowSpeed.htm");
            this.helpProvider.SetHelpNavigator(this.lblPctFFS, System.Windows.Forms.HelpNavigator.Topic);
            this.lblPctFFS.Location = new System.Drawing.Point(175, 108);
            this.lblPctFFS.Name = "lblPctFFS";
            this.helpProvider.SetShowHelp(this.lblPctFFS, true);
            this.lblPctFFS.Size = new System.Drawing.Size(47, 21);
            this.lblPctFFS.TabIndex = 7;
            this.lblPctFFS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAvgSpeed
            // 
            this.lblAvgSpeed.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.helpProvider.SetHelpKeyword(this.lblAvgSpeed, "HTML\\HP_AverageTravelSpeed.htm");
            this.helpProvider.SetHelpNavigator(this.lblAvgSpeed, System.Windows.Forms.HelpNavigator.Topic);
            this.lblAvgSpeed.Location = new System.Drawing.Point(175, 78);
            this.lblAvgSpeed.Name = "lblAvgSpeed";
            this.helpProvider.SetShowHelp(this.lblAvgSpeed, true);
            this.lblAvgSpeed.Size = new System.Drawing.Size(47, 21);
            this.lblAvgSpeed.TabIndex = 5;
            this.lblAvgSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDensity
            // 
            this.lblDensity.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.helpProvider.SetHelpKeyword(this.lblDensity, "HTML\\HP_PctTimeSpentFollowing.htm");
            this.helpProvider.SetHelpNavigator(this.lblDensity, System.Windows.Forms.HelpNavigator.Topic);
            this.lblDensity.Location = new System.Drawing.Point(175, 48);
            this.lblDensity.Name = "lblDensity";
            this.helpProvider.SetShowHelp(this.lblDensity, true);
            this.lblDensity.Size = new System.Drawing.Size(47, 21);
            this.lblDensity.TabIndex = 3;
            this.lblDensity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblvcRatio
            // 
            this.lblvcRatio.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.helpProvider.SetHelpKeyword(this.lblvcRatio, "HTML\\HP_vcRatio.htm");
            this.helpProvider.SetHelpNavigator(this.lblvcRatio, System.Windows.Forms.HelpNavigator.Topic);
            this.lblvcRatio.Location = new System.Drawing.Point(175, 18);
            this.lblvcRatio.Name = "lblvcRatio";
            this.helpProvider.SetShowHelp(this.lblvcRatio, true);
            this.lblvcRatio.Size = new System.Drawing.Size(47, 21);
            this.lblvcRatio.TabIndex = 1;
            this.lblvcRatio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLOS1
            // 
            this.lblLOS1.AutoSize = true;
            this.lblLOS1.Location = new System.Drawing.Point(141, 207);
            this.lblLOS1.Name = "lblLOS1";
            this.lblLOS1.Size = new System.Drawing.Size(28, 13);
            this.lblLOS1.TabIndex = 12;
            this.lblLOS1.Text = "LOS";
            // 
            // lblThreshDelay1
            // 
            this.lblThreshDelay1.AutoSize = true;
            this.lblThreshDelay1.Location = new System.Drawing.Point(12, 175);
            this.lblThreshDelay1.Name = "lblThreshDelay1";
            this.lblThreshDelay1.Size = new System.Drawing.Size(157, 13);
            this.lblThreshDelay1.TabIndex = 10;
            this.lblThreshDelay1.Text = "LOS Threshold Delay (sec/veh)";
            // 
            // lblFFDelay1
            // 
            this.lblFFDelay1.AutoSize = true;
            this.lblFFDelay1.Location = new System.Drawing.Point(37, 142);
            this.lblFFDelay1.Name = "lblFFDelay1";
            this.lblFFDelay1.Size = new System.Drawing.Size(132, 13);
            this.lblFFDelay1.TabIndex = 8;
            this.lblFFDelay1.Text = "Free-Flow Delay (sec/veh)";
            // 
            // lblPctFFS1
            // 
            this.lblPctFFS1.AutoSize = true;
            this.lblPctFFS1.Location = new System.Drawing.Point(71, 112);
            this.lblPctFFS1.Name = "lblPctFFS1";
            this.lblPctFFS1.Size = new System.Drawing.Size(98, 13);
            this.lblPctFFS1.TabIndex = 6;
            this.lblPctFFS1.Text = "% Free Flow Speed";
            // 
            // lblAvgSpeed1
            // 
            this.lblAvgSpeed1.AutoSize = true;
            this.lblAvgSpeed1.Location = new System.Drawing.Point(58, 82);
            this.lblAvgSpeed1.Name = "lblAvgSpeed1";
            this.lblAvgSpeed1.Size = new System.Drawing.Size(111, 13);
            this.lblAvgSpeed1.TabIndex = 4;
            this.lblAvgSpeed1.Text = "Average Speed (mi/h)";
            // 
            // lblDensity1
            // 
            this.lblDensity1.Location = new System.Drawing.Point(15, 52);
            this.lblDensity1.Name = "lblDensity1";
            this.lblDensity1.Size = new System.Drawing.Size(154, 20);
            this.lblDensity1.TabIndex = 2;
            this.lblDensity1.Text = "Density (pc/mi/ln)";
            this.lblDensity1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblvcRatio1
            // 
            this.lblvcRatio1.AutoSize = true;
            this.lblvcRatio1.Location = new System.Drawing.Point(117, 22);
            this.lblvcRatio1.Name = "lblvcRatio1";
            this.lblvcRatio1.Size = new System.Drawing.Size(52, 13);
            this.lblvcRatio1.TabIndex = 0;
            this.lblvcRatio1.Text = "v/c Ratio";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.updnOffPkHrVol);
            this.groupBox2.Controls.Add(this.updnPkHrVol);
            this.groupBox2.Controls.Add(this.updnAADT);
            this.groupBox2.Controls.Add(this.lblAdjCapacity);
            this.groupBox2.Controls.Add(this.updnLocAdjFact);
            this.groupBox2.Controls.Add(this.lblBaseCapacity);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.updnPctHV);
            this.groupBox2.Controls.Add(this.lblPctHV);
            this.groupBox2.Controls.Add(this.updnPHF);
            this.groupBox2.Controls.Add(this.updnDfactor);
            this.groupBox2.Controls.Add(this.updnKfactor);
            this.groupBox2.Controls.Add(this.lblAdjCap);
            this.groupBox2.Controls.Add(this.lblLocAdjFact);
            this.groupBox2.Controls.Add(this.lblBaseCap);
            this.groupBox2.Controls.Add(this.lblPHF);
            this.groupBox2.Controls.Add(this.lblDfact);
            this.groupBox2.Controls.Add(this.lblKfact);
            this.groupBox2.Controls.Add(this.lblAADT);
            this.groupBox2.Location = new System.Drawing.Point(12, 223);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(448, 153);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Traffic Variables";
            // 
            // updnOffPkHrVol
            // 
            this.updnOffPkHrVol.Location = new System.Drawing.Point(228, 71);
            this.updnOffPkHrVol.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.updnOffPkHrVol.Name = "updnOffPkHrVol";
            this.updnOffPkHrVol.Size = new System.Drawing.Size(54, 20);
            this.updnOffPkHrVol.TabIndex = 11;
            this.updnOffPkHrVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tipProvider.SetToolTip(this.updnOffPkHrVol, "Off-peak Dir. Hourly Traffic (veh/hr)\r\nAcceptable Range:\r\n1 - 20,000");
            this.updnOffPkHrVol.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.updnOffPkHrVol.Validating += new System.ComponentModel.CancelEventHandler(this.updnOffPkHrVol_Validating);
            this.updnOffPkHrVol.Validated += new System.EventHandler(this.updnOffPkHrVol_Validated);
            // 
            // updnPkHrVol
            // 
            this.updnPkHrVol.Location = new System.Drawing.Point(228, 32);
            this.updnPkHrVol.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.updnPkHrVol.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.updnPkHrVol.Name = "updnPkHrVol";
            this.updnPkHrVol.Size = new System.Drawing.Size(54, 20);
            this.updnPkHrVol.TabIndex = 9;
            this.updnPkHrVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tipProvider.SetToolTip(this.updnPkHrVol, "Peak Dir. Hourly Traffic (veh/hr)\r\nAcceptable Range:\r\n1 - 20,000");
            this.updnPkHrVol.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.updnPkHrVol.Validating += new System.ComponentModel.CancelEventHandler(this.updnPkHrVol_Validating);
            this.updnPkHrVol.Validated += new System.EventHandler(this.updnPkHrVol_Validated);
            // 
            // updnAADT
            // 
            this.helpProvider.SetHelpKeyword(this.updnAADT, "HTML\\HP_AADT.htm");
            this.helpProvider.SetHelpNavigator(this.updnAADT, System.Windows.Forms.HelpNavigator.Topic);
            this.updnAADT.Increment = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.updnAADT.Location = new System.Drawing.Point(85, 30);
            this.updnAADT.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.updnAADT.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.updnAADT.Name = "updnAADT";
            this.helpProvider.SetShowHelp(this.updnAADT, true);
            this.updnAADT.Size = new System.Drawing.Size(60, 20);
            this.updnAADT.TabIndex = 1;
            this.updnAADT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tipProvider.SetToolTip(this.updnAADT, "Annual Average Daily Traffic (veh/day)\r\nAcceptable Range:\r\n1,000 - 100,000");
            this.updnAADT.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.updnAADT.ValueChanged += new System.EventHandler(this.updnAADT_ValueChanged);
            this.updnAADT.Validating += new System.ComponentModel.CancelEventHandler(this.updnAADT_Validating);
            this.updnAADT.Validated += new System.EventHandler(this.updnAADT_Validated);
            // 
            // lblAdjCapacity
            // 
            this.lblAdjCapacity.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAdjCapacity.Location = new System.Drawing.Point(381, 109);
            this.lblAdjCapacity.Name = "lblAdjCapacity";
            this.lblAdjCapacity.Size = new System.Drawing.Size(54, 21);
            this.lblAdjCapacity.TabIndex = 19;
            this.lblAdjCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tipProvider.SetToolTip(this.lblAdjCapacity, "Adjustment Factors: \r\n   Free Flow Speed (multilane only)\r\n   Left Turn Lanes\r\n " +
                    "  Median\r\n   Heavy Vehicle Factor\r\n   Local Adjustment Factor");
            // 
            // updnLocAdjFact
            // 
            this.updnLocAdjFact.DecimalPlaces = 2;
            this.helpProvider.SetHelpKeyword(this.updnLocAdjFact, "HTML\\HP_LocalAdjustmentFactor.htm");
            this.helpProvider.SetHelpNavigator(this.updnLocAdjFact, System.Windows.Forms.HelpNavigator.Topic);
            this.updnLocAdjFact.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.updnLocAdjFact.Location = new System.Drawing.Point(381, 71);
            this.updnLocAdjFact.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.updnLocAdjFact.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            65536});
            this.updnLocAdjFact.Name = "updnLocAdjFact";
            this.helpProvider.SetShowHelp(this.updnLocAdjFact, true);
            this.updnLocAdjFact.Size = new System.Drawing.Size(54, 20);
            this.updnLocAdjFact.TabIndex = 17;
            this.updnLocAdjFact.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tipProvider.SetToolTip(this.updnLocAdjFact, "Local Adjustment Factor\r\nAcceptable Range:\r\n0.8 - 1.0");
            this.updnLocAdjFact.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.updnLocAdjFact.ValueChanged += new System.EventHandler(this.updnLocAdjFact_ValueChanged);
            // 
            // lblBaseCapacity
            // 
            this.lblBaseCapacity.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.helpProvider.SetHelpKeyword(this.lblBaseCapacity, "HTML\\HP_BaseCapacity.htm");
            this.helpProvider.SetHelpNavigator(this.lblBaseCapacity, System.Windows.Forms.HelpNavigator.Topic);
            this.lblBaseCapacity.Location = new System.Drawing.Point(381, 32);
            this.lblBaseCapacity.Name = "lblBaseCapacity";
            this.helpProvider.SetShowHelp(this.lblBaseCapacity, true);
            this.lblBaseCapacity.Size = new System.Drawing.Size(54, 20);
            this.lblBaseCapacity.TabIndex = 15;
            this.lblBaseCapacity.Text = "1700";
            this.lblBaseCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(157, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 35);
            this.label6.TabIndex = 10;
            this.label6.Text = "Off-peak Dir. Hr. Vol.";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(157, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 34);
            this.label5.TabIndex = 8;
            this.label5.Text = "Peak Dir. Hr. Vol.";
            // 
            // updnPctHV
            // 
            this.updnPctHV.DecimalPlaces = 1;
            this.helpProvider.SetHelpKeyword(this.updnPctHV, "HTML\\HP_PctHeavyVehicles.htm");
            this.helpProvider.SetHelpNavigator(this.updnPctHV, System.Windows.Forms.HelpNavigator.Topic);
            this.updnPctHV.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.updnPctHV.Location = new System.Drawing.Point(228, 111);
            this.updnPctHV.Name = "updnPctHV";
            this.helpProvider.SetShowHelp(this.updnPctHV, true);
            this.updnPctHV.Size = new System.Drawing.Size(54, 20);
            this.updnPctHV.TabIndex = 13;
            this.updnPctHV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tipProvider.SetToolTip(this.updnPctHV, "% Heavy Vehicles\r\nAcceptable Range:\r\n0 - 100");
            this.updnPctHV.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.updnPctHV.ValueChanged += new System.EventHandler(this.updnPctHV_ValueChanged);
            // 
            // lblPctHV
            // 
            this.lblPctHV.Location = new System.Drawing.Point(157, 107);
            this.lblPctHV.Name = "lblPctHV";
            this.lblPctHV.Size = new System.Drawing.Size(57, 32);
            this.lblPctHV.TabIndex = 12;
            this.lblPctHV.Text = "% Heavy Vehicles";
            // 
            // updnPHF
            // 
            this.updnPHF.DecimalPlaces = 3;
            this.helpProvider.SetHelpKeyword(this.updnPHF, "HTML/HP_PeakHourFactor.htm");
            this.helpProvider.SetHelpNavigator(this.updnPHF, System.Windows.Forms.HelpNavigator.Topic);
            this.updnPHF.Increment = new decimal(new int[] {
            5,
            0,
            0,
            196608});
            this.updnPHF.Location = new System.Drawing.Point(85, 123);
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
            this.helpProvider.SetShowHelp(this.updnPHF, true);
            this.updnPHF.Size = new System.Drawing.Size(60, 20);
            this.updnPHF.TabIndex = 7;
            this.updnPHF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tipProvider.SetToolTip(this.updnPHF, "Peak Hour Factor\r\nAcceptable Range:\r\n0.75 - 1.0");
            this.updnPHF.Value = new decimal(new int[] {
            925,
            0,
            0,
            196608});
            this.updnPHF.ValueChanged += new System.EventHandler(this.updnPHF_ValueChanged);
            // 
            // updnDfactor
            // 
            this.updnDfactor.DecimalPlaces = 1;
            this.helpProvider.SetHelpKeyword(this.updnDfactor, "HTML\\HP_Dfactor.htm ");
            this.helpProvider.SetHelpNavigator(this.updnDfactor, System.Windows.Forms.HelpNavigator.Topic);
            this.updnDfactor.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.updnDfactor.Location = new System.Drawing.Point(85, 91);
            this.updnDfactor.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.updnDfactor.Name = "updnDfactor";
            this.helpProvider.SetShowHelp(this.updnDfactor, true);
            this.updnDfactor.Size = new System.Drawing.Size(60, 20);
            this.updnDfactor.TabIndex = 5;
            this.updnDfactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tipProvider.SetToolTip(this.updnDfactor, "% of Traffic Demand in Peak Direction\r\nAcceptable Range:\r\n50 - 100");
            this.updnDfactor.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.updnDfactor.ValueChanged += new System.EventHandler(this.updnDfactor_ValueChanged);
            // 
            // updnKfactor
            // 
            this.updnKfactor.DecimalPlaces = 1;
            this.helpProvider.SetHelpKeyword(this.updnKfactor, "HTML\\HP_Kfactor.htm");
            this.helpProvider.SetHelpNavigator(this.updnKfactor, System.Windows.Forms.HelpNavigator.Topic);
            this.updnKfactor.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.updnKfactor.Location = new System.Drawing.Point(85, 61);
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
            this.helpProvider.SetShowHelp(this.updnKfactor, true);
            this.updnKfactor.Size = new System.Drawing.Size(60, 20);
            this.updnKfactor.TabIndex = 3;
            this.updnKfactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tipProvider.SetToolTip(this.updnKfactor, "% of Daily Traffic in Peak Hour\r\nAcceptable Range:\r\n9 - 20 (Standard K, Urban)\r\n9" +
                    ".5 - 20 (Standard K, Rural)\r\n1 - 20 (Kother)");
            this.updnKfactor.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.updnKfactor.ValueChanged += new System.EventHandler(this.updnKfactor_ValueChanged);
            this.updnKfactor.Validating += new System.ComponentModel.CancelEventHandler(this.updnKfactor_Validating);
            // 
            // lblAdjCap
            // 
            this.lblAdjCap.AutoSize = true;
            this.lblAdjCap.Location = new System.Drawing.Point(290, 113);
            this.lblAdjCap.Name = "lblAdjCap";
            this.lblAdjCap.Size = new System.Drawing.Size(69, 13);
            this.lblAdjCap.TabIndex = 18;
            this.lblAdjCap.Text = "Adj. Capacity";
            // 
            // lblLocAdjFact
            // 
            this.lblLocAdjFact.AutoSize = true;
            this.lblLocAdjFact.Location = new System.Drawing.Point(290, 75);
            this.lblLocAdjFact.Name = "lblLocAdjFact";
            this.lblLocAdjFact.Size = new System.Drawing.Size(87, 13);
            this.lblLocAdjFact.TabIndex = 16;
            this.lblLocAdjFact.Text = "Local Adj. Factor";
            // 
            // lblBaseCap
            // 
            this.lblBaseCap.AutoSize = true;
            this.lblBaseCap.Location = new System.Drawing.Point(290, 34);
            this.lblBaseCap.Name = "lblBaseCap";
            this.lblBaseCap.Size = new System.Drawing.Size(75, 13);
            this.lblBaseCap.TabIndex = 14;
            this.lblBaseCap.Text = "Base Capacity";
            // 
            // lblPHF
            // 
            this.lblPHF.AutoSize = true;
            this.lblPHF.Location = new System.Drawing.Point(16, 125);
            this.lblPHF.Name = "lblPHF";
            this.lblPHF.Size = new System.Drawing.Size(28, 13);
            this.lblPHF.TabIndex = 6;
            this.lblPHF.Text = "PHF";
            // 
            // lblDfact
            // 
            this.lblDfact.AutoSize = true;
            this.lblDfact.ForeColor = System.Drawing.Color.Blue;
            this.lblDfact.Location = new System.Drawing.Point(16, 93);
            this.lblDfact.Name = "lblDfact";
            this.lblDfact.Size = new System.Drawing.Size(62, 13);
            this.lblDfact.TabIndex = 4;
            this.lblDfact.Text = "D factor (%)";
            // 
            // lblKfact
            // 
            this.lblKfact.AutoSize = true;
            this.lblKfact.ForeColor = System.Drawing.Color.Black;
            this.lblKfact.Location = new System.Drawing.Point(16, 63);
            this.lblKfact.Name = "lblKfact";
            this.lblKfact.Size = new System.Drawing.Size(61, 13);
            this.lblKfact.TabIndex = 2;
            this.lblKfact.Text = "K factor (%)";
            // 
            // lblAADT
            // 
            this.lblAADT.AutoSize = true;
            this.lblAADT.ForeColor = System.Drawing.Color.Blue;
            this.lblAADT.Location = new System.Drawing.Point(16, 33);
            this.lblAADT.Name = "lblAADT";
            this.lblAADT.Size = new System.Drawing.Size(36, 13);
            this.lblAADT.TabIndex = 0;
            this.lblAADT.Text = "AADT";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboFFspeed);
            this.groupBox1.Controls.Add(this.updnPassLaneLength);
            this.groupBox1.Controls.Add(this.updnSegLen);
            this.groupBox1.Controls.Add(this.updnPctNoPassZones);
            this.groupBox1.Controls.Add(this.updnNumLanes);
            this.groupBox1.Controls.Add(this.lblPctNoPassZone);
            this.groupBox1.Controls.Add(this.lblPassLaneLength);
            this.groupBox1.Controls.Add(this.chkPassLane);
            this.groupBox1.Controls.Add(this.cboPostSpeed);
            this.groupBox1.Controls.Add(this.cboTerrain);
            this.groupBox1.Controls.Add(this.lblFFS);
            this.groupBox1.Controls.Add(this.lblSegLength);
            this.groupBox1.Controls.Add(this.chkMedian);
            this.groupBox1.Controls.Add(this.chkLTlanes);
            this.groupBox1.Controls.Add(this.lblPostSpeed);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(448, 194);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Roadway Variables";
            // 
            // cboFFspeed
            // 
            this.cboFFspeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFFspeed.FormattingEnabled = true;
            this.helpProvider.SetHelpKeyword(this.cboFFspeed, "HTML\\HP_PostedSpeed.htm");
            this.helpProvider.SetHelpNavigator(this.cboFFspeed, System.Windows.Forms.HelpNavigator.Topic);
            this.cboFFspeed.Items.AddRange(new object[] {
            "40",
            "45",
            "50",
            "55",
            "60",
            "65",
            "70"});
            this.cboFFspeed.Location = new System.Drawing.Point(145, 126);
            this.cboFFspeed.Name = "cboFFspeed";
            this.helpProvider.SetShowHelp(this.cboFFspeed, true);
            this.cboFFspeed.Size = new System.Drawing.Size(44, 21);
            this.cboFFspeed.TabIndex = 17;
            this.cboFFspeed.SelectedIndexChanged += new System.EventHandler(this.cboFFspeed_SelectedIndexChanged);
            // 
            // updnPassLaneLength
            // 
            this.updnPassLaneLength.DecimalPlaces = 1;
            this.updnPassLaneLength.Enabled = false;
            this.helpProvider.SetHelpKeyword(this.updnPassLaneLength, "HTML\\HP_PassingLanes.htm");
            this.helpProvider.SetHelpNavigator(this.updnPassLaneLength, System.Windows.Forms.HelpNavigator.Topic);
            this.updnPassLaneLength.Location = new System.Drawing.Point(362, 127);
            this.updnPassLaneLength.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.updnPassLaneLength.Name = "updnPassLaneLength";
            this.helpProvider.SetShowHelp(this.updnPassLaneLength, true);
            this.updnPassLaneLength.Size = new System.Drawing.Size(49, 20);
            this.updnPassLaneLength.TabIndex = 14;
            this.updnPassLaneLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tipProvider.SetToolTip(this.updnPassLaneLength, "Passing Lane Length (mi)\r\nAcceptable Range:\r\n0.5 - 3");
            this.updnPassLaneLength.ValueChanged += new System.EventHandler(this.updnPassLaneLength_ValueChanged);
            // 
            // updnSegLen
            // 
            this.updnSegLen.DecimalPlaces = 1;
            this.helpProvider.SetHelpKeyword(this.updnSegLen, "HTML\\HP_SegLength.htm");
            this.helpProvider.SetHelpNavigator(this.updnSegLen, System.Windows.Forms.HelpNavigator.Topic);
            this.updnSegLen.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.updnSegLen.Location = new System.Drawing.Point(145, 162);
            this.updnSegLen.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.updnSegLen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.updnSegLen.Name = "updnSegLen";
            this.helpProvider.SetShowHelp(this.updnSegLen, true);
            this.updnSegLen.Size = new System.Drawing.Size(44, 20);
            this.updnSegLen.TabIndex = 9;
            this.updnSegLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tipProvider.SetToolTip(this.updnSegLen, "Segment Length (mi)\r\nAcceptable Range:\r\n0.1 - 15");
            this.updnSegLen.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.updnSegLen.ValueChanged += new System.EventHandler(this.updnSegLen_ValueChanged);
            // 
            // updnPctNoPassZones
            // 
            this.helpProvider.SetHelpKeyword(this.updnPctNoPassZones, "HTML\\HP_PctNoPassing.htm");
            this.helpProvider.SetHelpNavigator(this.updnPctNoPassZones, System.Windows.Forms.HelpNavigator.Topic);
            this.updnPctNoPassZones.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.updnPctNoPassZones.Location = new System.Drawing.Point(362, 162);
            this.updnPctNoPassZones.Name = "updnPctNoPassZones";
            this.helpProvider.SetShowHelp(this.updnPctNoPassZones, true);
            this.updnPctNoPassZones.Size = new System.Drawing.Size(49, 20);
            this.updnPctNoPassZones.TabIndex = 16;
            this.updnPctNoPassZones.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tipProvider.SetToolTip(this.updnPctNoPassZones, "% of Segment Length Marked as No Passing Zone\r\nAcceptable Range:\r\n0 - 100");
            this.updnPctNoPassZones.ValueChanged += new System.EventHandler(this.updnPctNoPassZones_ValueChanged);
            // 
            // updnNumLanes
            // 
            this.helpProvider.SetHelpKeyword(this.updnNumLanes, "HTML\\HP_NumThroughLanes.htm");
            this.helpProvider.SetHelpNavigator(this.updnNumLanes, System.Windows.Forms.HelpNavigator.Topic);
            this.updnNumLanes.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.updnNumLanes.Location = new System.Drawing.Point(145, 28);
            this.updnNumLanes.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.updnNumLanes.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.updnNumLanes.Name = "updnNumLanes";
            this.helpProvider.SetShowHelp(this.updnNumLanes, true);
            this.updnNumLanes.Size = new System.Drawing.Size(44, 20);
            this.updnNumLanes.TabIndex = 1;
            this.updnNumLanes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.updnNumLanes.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.updnNumLanes.ValueChanged += new System.EventHandler(this.updnNumLanes_ValueChanged);
            // 
            // lblPctNoPassZone
            // 
            this.lblPctNoPassZone.ForeColor = System.Drawing.Color.Blue;
            this.lblPctNoPassZone.Location = new System.Drawing.Point(271, 157);
            this.lblPctNoPassZone.Name = "lblPctNoPassZone";
            this.lblPctNoPassZone.Size = new System.Drawing.Size(79, 28);
            this.lblPctNoPassZone.TabIndex = 15;
            this.lblPctNoPassZone.Text = "% No Passing Zones";
            this.lblPctNoPassZone.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPassLaneLength
            // 
            this.lblPassLaneLength.AutoSize = true;
            this.lblPassLaneLength.Enabled = false;
            this.lblPassLaneLength.Location = new System.Drawing.Point(249, 129);
            this.lblPassLaneLength.Name = "lblPassLaneLength";
            this.lblPassLaneLength.Size = new System.Drawing.Size(107, 13);
            this.lblPassLaneLength.TabIndex = 13;
            this.lblPassLaneLength.Text = "Passing Lane Length";
            // 
            // chkPassLane
            // 
            this.chkPassLane.AutoSize = true;
            this.chkPassLane.ForeColor = System.Drawing.Color.Blue;
            this.helpProvider.SetHelpKeyword(this.chkPassLane, "HTML\\HP_PassingLanes.htm");
            this.helpProvider.SetHelpNavigator(this.chkPassLane, System.Windows.Forms.HelpNavigator.Topic);
            this.chkPassLane.Location = new System.Drawing.Point(316, 92);
            this.chkPassLane.Name = "chkPassLane";
            this.chkPassLane.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.helpProvider.SetShowHelp(this.chkPassLane, true);
            this.chkPassLane.Size = new System.Drawing.Size(95, 17);
            this.chkPassLane.TabIndex = 12;
            this.chkPassLane.Text = "Passing Lanes";
            this.chkPassLane.UseVisualStyleBackColor = true;
            this.chkPassLane.CheckedChanged += new System.EventHandler(this.chkPassLane_CheckedChanged);
            // 
            // cboPostSpeed
            // 
            this.cboPostSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPostSpeed.FormattingEnabled = true;
            this.helpProvider.SetHelpKeyword(this.cboPostSpeed, "HTML\\HP_PostedSpeed.htm");
            this.helpProvider.SetHelpNavigator(this.cboPostSpeed, System.Windows.Forms.HelpNavigator.Topic);
            this.cboPostSpeed.Items.AddRange(new object[] {
            "35",
            "40",
            "45",
            "50",
            "55",
            "60",
            "65"});
            this.cboPostSpeed.Location = new System.Drawing.Point(145, 93);
            this.cboPostSpeed.Name = "cboPostSpeed";
            this.helpProvider.SetShowHelp(this.cboPostSpeed, true);
            this.cboPostSpeed.Size = new System.Drawing.Size(44, 21);
            this.cboPostSpeed.TabIndex = 5;
            this.cboPostSpeed.SelectedIndexChanged += new System.EventHandler(this.cboPostSpeed_SelectedIndexChanged);
            // 
            // cboTerrain
            // 
            this.cboTerrain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTerrain.FormattingEnabled = true;
            this.helpProvider.SetHelpKeyword(this.cboTerrain, "HTML\\HP_Terrain.htm");
            this.helpProvider.SetHelpNavigator(this.cboTerrain, System.Windows.Forms.HelpNavigator.Topic);
            this.cboTerrain.Items.AddRange(new object[] {
            "Level",
            "Rolling"});
            this.cboTerrain.Location = new System.Drawing.Point(85, 58);
            this.cboTerrain.Name = "cboTerrain";
            this.helpProvider.SetShowHelp(this.cboTerrain, true);
            this.cboTerrain.Size = new System.Drawing.Size(104, 21);
            this.cboTerrain.TabIndex = 3;
            this.cboTerrain.SelectedIndexChanged += new System.EventHandler(this.cboTerrain_SelectedIndexChanged);
            // 
            // lblFFS
            // 
            this.lblFFS.AutoSize = true;
            this.lblFFS.Location = new System.Drawing.Point(12, 129);
            this.lblFFS.Name = "lblFFS";
            this.lblFFS.Size = new System.Drawing.Size(87, 13);
            this.lblFFS.TabIndex = 6;
            this.lblFFS.Text = "Free-Flow Speed";
            // 
            // lblSegLength
            // 
            this.lblSegLength.AutoSize = true;
            this.lblSegLength.Location = new System.Drawing.Point(12, 164);
            this.lblSegLength.Name = "lblSegLength";
            this.lblSegLength.Size = new System.Drawing.Size(85, 13);
            this.lblSegLength.TabIndex = 8;
            this.lblSegLength.Text = "Segment Length";
            // 
            // chkMedian
            // 
            this.helpProvider.SetHelpKeyword(this.chkMedian, "HTML\\HP_Median.htm");
            this.helpProvider.SetHelpNavigator(this.chkMedian, System.Windows.Forms.HelpNavigator.Topic);
            this.chkMedian.Location = new System.Drawing.Point(310, 60);
            this.chkMedian.Name = "chkMedian";
            this.chkMedian.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.helpProvider.SetShowHelp(this.chkMedian, true);
            this.chkMedian.Size = new System.Drawing.Size(101, 17);
            this.chkMedian.TabIndex = 11;
            this.chkMedian.Text = "Median";
            this.chkMedian.UseVisualStyleBackColor = true;
            this.chkMedian.CheckedChanged += new System.EventHandler(this.chkMedian_CheckedChanged);
            // 
            // chkLTlanes
            // 
            this.chkLTlanes.AutoSize = true;
            this.helpProvider.SetHelpKeyword(this.chkLTlanes, "HTML\\HP_LeftTurnImpact.htm");
            this.helpProvider.SetHelpNavigator(this.chkLTlanes, System.Windows.Forms.HelpNavigator.Topic);
            this.chkLTlanes.Location = new System.Drawing.Point(257, 29);
            this.chkLTlanes.Name = "chkLTlanes";
            this.chkLTlanes.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.helpProvider.SetShowHelp(this.chkLTlanes, true);
            this.chkLTlanes.Size = new System.Drawing.Size(154, 17);
            this.chkLTlanes.TabIndex = 10;
            this.chkLTlanes.Text = "Left Turn/Blockage Impact";
            this.chkLTlanes.UseVisualStyleBackColor = true;
            this.chkLTlanes.CheckedChanged += new System.EventHandler(this.chkLTlanes_CheckedChanged);
            // 
            // lblPostSpeed
            // 
            this.lblPostSpeed.AutoSize = true;
            this.lblPostSpeed.Location = new System.Drawing.Point(12, 96);
            this.lblPostSpeed.Name = "lblPostSpeed";
            this.lblPostSpeed.Size = new System.Drawing.Size(74, 13);
            this.lblPostSpeed.TabIndex = 4;
            this.lblPostSpeed.Text = "Posted Speed";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Terrain";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(12, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Num. of Lanes (both dir.)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Blue;
            this.label10.Location = new System.Drawing.Point(15, 382);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(357, 14);
            this.label10.TabIndex = 3;
            this.label10.Text = "For the variables highlighted in blue, local values must be used.";
            // 
            // chkPassLaneConstraint
            // 
            this.chkPassLaneConstraint.AutoSize = true;
            this.chkPassLaneConstraint.Checked = true;
            this.chkPassLaneConstraint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPassLaneConstraint.Location = new System.Drawing.Point(496, 375);
            this.chkPassLaneConstraint.Name = "chkPassLaneConstraint";
            this.chkPassLaneConstraint.Size = new System.Drawing.Size(172, 17);
            this.chkPassLaneConstraint.TabIndex = 4;
            this.chkPassLaneConstraint.Text = "PELTELIN Passing Lane Constraint";
            this.chkPassLaneConstraint.UseVisualStyleBackColor = true;
            this.chkPassLaneConstraint.Visible = false;
            this.chkPassLaneConstraint.CheckedChanged += new System.EventHandler(this.chkPassLaneConstraint_CheckedChanged);
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "Highplan.chm";
            // 
            // grpResultsPassLane
            // 
            this.grpResultsPassLane.Controls.Add(this.lblPassLaneResultsMessage);
            this.grpResultsPassLane.Location = new System.Drawing.Point(480, 260);
            this.grpResultsPassLane.Name = "grpResultsPassLane";
            this.grpResultsPassLane.Size = new System.Drawing.Size(245, 102);
            this.grpResultsPassLane.TabIndex = 6;
            this.grpResultsPassLane.TabStop = false;
            this.grpResultsPassLane.Text = "LOS Results";
            this.grpResultsPassLane.Visible = false;
            // 
            // lblPassLaneResultsMessage
            // 
            this.lblPassLaneResultsMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassLaneResultsMessage.Location = new System.Drawing.Point(14, 24);
            this.lblPassLaneResultsMessage.Name = "lblPassLaneResultsMessage";
            this.lblPassLaneResultsMessage.Size = new System.Drawing.Size(209, 62);
            this.lblPassLaneResultsMessage.TabIndex = 6;
            this.lblPassLaneResultsMessage.Text = "Performance measure results are no longer applicable with the " +
                "presence of passing lanes. Refer to the service volume tables to obtain the LOS." +
                "";
            // 
            // frmSegmentData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(738, 404);
            this.ControlBox = false;
            this.Controls.Add(this.grpResults);
            this.Controls.Add(this.chkPassLaneConstraint);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpResultsPassLane);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSegmentData";
            this.Text = "Highway Data and LOS Results";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSegmentData_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSegmentData_FormClosed);
            this.Load += new System.EventHandler(this.frmSegementData_Load);
            this.grpResults.ResumeLayout(false);
            this.grpResults.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnOffPkHrVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnPkHrVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnAADT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnLocAdjFact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnPctHV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnPHF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnDfactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnKfactor)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnPassLaneLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnSegLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnPctNoPassZones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnNumLanes)).EndInit();
            this.grpResultsPassLane.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpResults;
        private System.Windows.Forms.Label lblLOS;
        private System.Windows.Forms.Label lblThreshDelay;
        private System.Windows.Forms.Label lblFFDelay;
        private System.Windows.Forms.Label lblPctFFS;
        private System.Windows.Forms.Label lblAvgSpeed;
        private System.Windows.Forms.Label lblDensity;
        private System.Windows.Forms.Label lblvcRatio;
        private System.Windows.Forms.Label lblLOS1;
        private System.Windows.Forms.Label lblThreshDelay1;
        private System.Windows.Forms.Label lblFFDelay1;
        private System.Windows.Forms.Label lblPctFFS1;
        private System.Windows.Forms.Label lblAvgSpeed1;
        private System.Windows.Forms.Label lblDensity1;
        private System.Windows.Forms.Label lblvcRatio1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown updnOffPkHrVol;
        private System.Windows.Forms.NumericUpDown updnPkHrVol;
        private System.Windows.Forms.Label lblAdjCapacity;
        private System.Windows.Forms.NumericUpDown updnLocAdjFact;
        private System.Windows.Forms.Label lblBaseCapacity;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown updnPctHV;
        private System.Windows.Forms.Label lblPctHV;
        private System.Windows.Forms.NumericUpDown updnPHF;
        private System.Windows.Forms.NumericUpDown updnDfactor;
        private System.Windows.Forms.NumericUpDown updnKfactor;
        private System.Windows.Forms.Label lblAdjCap;
        private System.Windows.Forms.Label lblLocAdjFact;
        private System.Windows.Forms.Label lblBaseCap;
        private System.Windows.Forms.Label lblPHF;
        private System.Windows.Forms.Label lblDfact;
        private System.Windows.Forms.Label lblKfact;
        private System.Windows.Forms.Label lblAADT;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cboFFspeed;
        private System.Windows.Forms.ComboBox cboPostSpeed;
        private System.Windows.Forms.ComboBox cboTerrain;
        private System.Windows.Forms.Label lblFFS;
        private System.Windows.Forms.Label lblSegLength;
        private System.Windows.Forms.CheckBox chkMedian;
        private System.Windows.Forms.CheckBox chkLTlanes;
        private System.Windows.Forms.Label lblPostSpeed;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown updnNumLanes;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown updnAADT;
        private System.Windows.Forms.ToolTip tipProvider;
        private System.Windows.Forms.NumericUpDown updnSegLen;
        private System.Windows.Forms.CheckBox chkPassLane;
        private System.Windows.Forms.Label lblPctNoPassZone;
        private System.Windows.Forms.Label lblPassLaneLength;
        private System.Windows.Forms.NumericUpDown updnPassLaneLength;
        private System.Windows.Forms.NumericUpDown updnPctNoPassZones;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.CheckBox chkPassLaneConstraint;
        private System.Windows.Forms.GroupBox grpResultsPassLane;
        private System.Windows.Forms.Label lblPassLaneResultsMessage;
    }
}
