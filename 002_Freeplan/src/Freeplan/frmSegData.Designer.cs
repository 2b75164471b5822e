using Freeplan;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using static Highplan.UtilDirtyFormTracker;
namespace Freeplan
{
	public partial class frmSegData
	{
		/// <summary>
		/// Each index must match the column order in the Columns.AddRange call; moving a column
		/// there shifts every lookup that uses these constants.
		/// </summary>
		private const int ColFrom = 0;
		private const int ColTo = 1;
		private const int ColSegType = 2;
		private const int ColEditSegment = 3;
		private const int ColSegLen = 4;
		/// <summary>
		/// Index 5 is the hidden read-only InBetweenLen column, which has no constant, so DDHV sits
		/// at 6.
		/// </summary>
		private const int ColDDHV = 6;
		private const int ColAnalysisVol = 7;
		private const int ColNumThruLanes = 8;
		private const int ColNumAuxLanes = 9;
		private const int ColPostedSpeed = 10;
		private const int ColFFSpeed = 11;
		private const int ColTerrain = 12;

		/// <summary>
		/// Static, so all instances share it; FormUnloadEvent sets it from the last attempt to copy
		/// the grid back into the segment list.
		/// </summary>
		public static bool SaveFormDataSuccess = false;
		protected override void Dispose(bool disposing)
		{
			// The container owns the context menu and tooltip created with it, so disposing it
			// releases them too.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSegData));
			var DataGridViewCellStyle1 = new DataGridViewCellStyle();
			var DataGridViewCellStyle3 = new DataGridViewCellStyle();
			var DataGridViewCellStyle4 = new DataGridViewCellStyle();
			var DataGridViewCellStyle5 = new DataGridViewCellStyle();
			var DataGridViewCellStyle6 = new DataGridViewCellStyle();
			var DataGridViewCellStyle7 = new DataGridViewCellStyle();
			var DataGridViewCellStyle8 = new DataGridViewCellStyle();
			var DataGridViewCellStyle9 = new DataGridViewCellStyle();
			var DataGridViewCellStyle10 = new DataGridViewCellStyle();
			var DataGridViewCellStyle11 = new DataGridViewCellStyle();
			var DataGridViewCellStyle12 = new DataGridViewCellStyle();
			var DataGridViewCellStyle13 = new DataGridViewCellStyle();
			tsSegData = new ToolStrip();
			tsbAddRow = new ToolStripButton();
			tsbInsertRow = new ToolStripButton();
			tsbDeleteRow = new ToolStripButton();
			grpFacilityVals = new GroupBox();
			this.chkRampMetering = new CheckBox();
			this.updnFwyLen = new NumericUpDown();
			this.lblFwyLen = new Label();
			this.updnLocAdjFact = new NumericUpDown();
			this.updnAADT = new NumericUpDown();
			this.updnPctHeavyVeh = new NumericUpDown();
			this.updnPHF = new NumericUpDown();
			this.updnDfactor = new NumericUpDown();
			this.updnKfactor = new NumericUpDown();
			lblLAF = new Label();
			lblAADT = new Label();
			lblPctHeavyVeh = new Label();
			lblPHF = new Label();
			lblDfact = new Label();
			lblKfact = new Label();
			this.dgvSegData = new DataGridView();
			From = new DataGridViewTextBoxColumn();
			To = new DataGridViewTextBoxColumn();
			SegType = new DataGridViewComboBoxColumn();
			EditSegment = new DataGridViewButtonColumn();
			SegLen = new DataGridViewTextBoxColumn();
			InBetweenLen = new DataGridViewTextBoxColumn();
			DDHV = new DataGridViewTextBoxColumn();
			AnalysisVol = new DataGridViewTextBoxColumn();
			NumThruLanes = new DataGridViewComboBoxColumn();
			NumAuxLanes = new DataGridViewComboBoxColumn();
			PostedSpeed = new DataGridViewComboBoxColumn();
			FFSpeed = new DataGridViewComboBoxColumn();
			Terrain = new DataGridViewComboBoxColumn();
			contextMS = new ContextMenuStrip(components);
			tsFillDown = new ToolStripMenuItem();
			gridRowInsertToolStripButton = new ToolStripButton();
			toolStripButton2 = new ToolStripButton();
			toolStripButton1 = new ToolStripButton();
			toolStripButton3 = new ToolStripButton();
			helpProvider1 = new HelpProvider();
			toolTip1 = new ToolTip(components);
			tsSegData.SuspendLayout();
			grpFacilityVals.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.updnFwyLen).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.updnLocAdjFact).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.updnAADT).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.updnPctHeavyVeh).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.updnPHF).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.updnDfactor).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.updnKfactor).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dgvSegData).BeginInit();
			contextMS.SuspendLayout();
			this.SuspendLayout();
			// 
			// tsSegData
			// 
			this.tsSegData.Items.AddRange(new ToolStripItem[] { this.tsbAddRow, this.tsbInsertRow, this.tsbDeleteRow });
			this.tsSegData.Location = new Point(0, 0);
			this.tsSegData.Name = "tsSegData";
			this.tsSegData.Size = new Size(802, 25);
			this.tsSegData.TabIndex = 0;
			// 
			// tsbAddRow
			// 
			this.tsbAddRow.Image = (Image)resources.GetObject("tsbAddRow.Image");
			this.tsbAddRow.ImageTransparentColor = Color.Magenta;
			this.tsbAddRow.Name = "tsbAddRow";
			this.tsbAddRow.Size = new Size(102, 22);
			this.tsbAddRow.Text = "Add New Row";
			this.tsbAddRow.ToolTipText = "Add new row at bottom of table";
			this.tsbAddRow.Click += btnAddRowToBottom_Click;
			// 
			// tsbInsertRow
			// 
			this.tsbInsertRow.Image = Freeplan.Properties.Resources.RowInsertImage;
			this.tsbInsertRow.ImageTransparentColor = Color.Magenta;
			this.tsbInsertRow.Name = "tsbInsertRow";
			this.tsbInsertRow.Size = new Size(109, 22);
			this.tsbInsertRow.Text = "Insert New Row";
			this.tsbInsertRow.ToolTipText = "Insert new row below selected row";
			this.tsbInsertRow.Click += btnInsertRow_Click;
			// 
			// tsbDeleteRow
			// 
			this.tsbDeleteRow.Enabled = false;
			this.tsbDeleteRow.Image = Freeplan.Properties.Resources.RowDeleteImage;
			this.tsbDeleteRow.ImageTransparentColor = Color.Magenta;
			this.tsbDeleteRow.Name = "tsbDeleteRow";
			this.tsbDeleteRow.Size = new Size(86, 22);
			this.tsbDeleteRow.Text = "Delete Row";
			this.tsbDeleteRow.ToolTipText = "Delete selected row";
			this.tsbDeleteRow.Click += btnDeleteRow_Click;
			// 
			// grpFacilityVals
			// 
			this.grpFacilityVals.Controls.Add(this.chkRampMetering);
			this.grpFacilityVals.Controls.Add(this.updnFwyLen);
			this.grpFacilityVals.Controls.Add(this.lblFwyLen);
			this.grpFacilityVals.Controls.Add(this.updnLocAdjFact);
			this.grpFacilityVals.Controls.Add(this.updnAADT);
			this.grpFacilityVals.Controls.Add(this.updnPctHeavyVeh);
			this.grpFacilityVals.Controls.Add(this.updnPHF);
			this.grpFacilityVals.Controls.Add(this.updnDfactor);
			this.grpFacilityVals.Controls.Add(this.updnKfactor);
			this.grpFacilityVals.Controls.Add(lblLAF);
			this.grpFacilityVals.Controls.Add(lblAADT);
			this.grpFacilityVals.Controls.Add(lblPctHeavyVeh);
			this.grpFacilityVals.Controls.Add(lblPHF);
			this.grpFacilityVals.Controls.Add(lblDfact);
			this.grpFacilityVals.Controls.Add(lblKfact);
			this.grpFacilityVals.Location = new Point(5, 28);
			this.grpFacilityVals.Name = "grpFacilityVals";
			this.grpFacilityVals.Size = new Size(774, 85);
			this.grpFacilityVals.TabIndex = 1;
			this.grpFacilityVals.TabStop = false;
			this.grpFacilityVals.Text = "Facility-wide Values";
			// 
			// chkRampMetering
			// 
			this.chkRampMetering.AutoSize = true;
			this.chkRampMetering.Location = new Point(425, 52);
			this.chkRampMetering.Name = "chkRampMetering";
			this.chkRampMetering.RightToLeft = RightToLeft.Yes;
			this.chkRampMetering.Size = new Size(98, 17);
			this.chkRampMetering.TabIndex = 12;
			this.chkRampMetering.Text = "Ramp Metering";
			this.toolTip1.SetToolTip(this.chkRampMetering, "Sets the PHF to 1.0 and does not apply a capacity reduction in merge areas.");
			this.chkRampMetering.UseVisualStyleBackColor = true;
			this.chkRampMetering.CheckedChanged += CheckBox1_CheckedChanged;
			// 
			// updnFwyLen
			// 
			this.updnFwyLen.DecimalPlaces = 3;
			this.updnFwyLen.Enabled = false;
			this.helpProvider1.SetHelpKeyword(this.updnFwyLen, @"HTML\FP_FreewayLength.htm");
			this.helpProvider1.SetHelpNavigator(this.updnFwyLen, HelpNavigator.Topic);
			this.updnFwyLen.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.updnFwyLen.Location = new Point(685, 51);
			this.updnFwyLen.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
			this.updnFwyLen.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
			this.updnFwyLen.Name = "updnFwyLen";
			this.helpProvider1.SetShowHelp(this.updnFwyLen, true);
			this.updnFwyLen.Size = new Size(57, 20);
			this.updnFwyLen.TabIndex = 14;
			this.updnFwyLen.TextAlign = HorizontalAlignment.Right;
			this.updnFwyLen.Value = new decimal(new int[] { 1, 0, 0, 65536 });
			// 
			// lblFwyLen
			// 
			this.lblFwyLen.Location = new Point(579, 49);
			this.lblFwyLen.Name = "lblFwyLen";
			this.lblFwyLen.Size = new Size(100, 20);
			this.lblFwyLen.TabIndex = 13;
			this.lblFwyLen.Text = "Facility Length (mi)";
			this.lblFwyLen.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// updnLocAdjFact
			// 
			this.updnLocAdjFact.DecimalPlaces = 2;
			this.helpProvider1.SetHelpKeyword(this.updnLocAdjFact, @"HTML\FP_LocalAdjustmentFactor.htm");
			this.helpProvider1.SetHelpNavigator(this.updnLocAdjFact, HelpNavigator.Topic);
			this.updnLocAdjFact.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			this.updnLocAdjFact.Location = new Point(107, 51);
			this.updnLocAdjFact.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.updnLocAdjFact.Minimum = new decimal(new int[] { 75, 0, 0, 131072 });
			this.updnLocAdjFact.Name = "updnLocAdjFact";
			this.helpProvider1.SetShowHelp(this.updnLocAdjFact, true);
			this.updnLocAdjFact.Size = new Size(58, 20);
			this.updnLocAdjFact.TabIndex = 9;
			this.updnLocAdjFact.TextAlign = HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.updnLocAdjFact, "Acceptable Range: \r\n0.75 - 1.0");
			this.updnLocAdjFact.Value = new decimal(new int[] { 10, 0, 0, 65536 });
			this.updnLocAdjFact.Validated += NumericUpDown5_Validated;
			// 
			// updnAADT
			// 
			this.helpProvider1.SetHelpKeyword(this.updnAADT, @"HTML\FP_AADT.htm");
			this.helpProvider1.SetHelpNavigator(this.updnAADT, HelpNavigator.Topic);
			this.updnAADT.Increment = new decimal(new int[] { 5000, 0, 0, 0 });
			this.updnAADT.Location = new Point(107, 19);
			this.updnAADT.Maximum = new decimal(new int[] { 300000, 0, 0, 0 });
			this.updnAADT.Minimum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.updnAADT.Name = "updnAADT";
			this.helpProvider1.SetShowHelp(this.updnAADT, true);
			this.updnAADT.Size = new Size(58, 20);
			this.updnAADT.TabIndex = 1;
			this.updnAADT.TextAlign = HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.updnAADT, "Acceptable Range: 5,000 - 300,000");
			this.updnAADT.Value = new decimal(new int[] { 30000, 0, 0, 0 });
			this.updnAADT.Validating += updnAADT_Validating;
			this.updnAADT.Validated += NumericUpDown2_Validated;
			// 
			// updnPctHeavyVeh
			// 
			this.updnPctHeavyVeh.DecimalPlaces = 1;
			this.helpProvider1.SetHelpKeyword(this.updnPctHeavyVeh, @"HTML\FP_PctHeavyVehicles.htm");
			this.helpProvider1.SetHelpNavigator(this.updnPctHeavyVeh, HelpNavigator.Topic);
			this.updnPctHeavyVeh.Location = new Point(303, 51);
			this.updnPctHeavyVeh.Name = "updnPctHeavyVeh";
			this.helpProvider1.SetShowHelp(this.updnPctHeavyVeh, true);
			this.updnPctHeavyVeh.Size = new Size(58, 20);
			this.updnPctHeavyVeh.TabIndex = 11;
			this.updnPctHeavyVeh.TextAlign = HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.updnPctHeavyVeh, "Acceptable Range:\r\n0 - 100");
			this.updnPctHeavyVeh.Value = new decimal(new int[] { 20, 0, 0, 65536 });
			this.updnPctHeavyVeh.Validated += NumericUpDown7_Validated;
			// 
			// updnPHF
			// 
			this.updnPHF.DecimalPlaces = 3;
			this.helpProvider1.SetHelpKeyword(this.updnPHF, @"HTML\FP_PeakHourFactor.htm");
			this.helpProvider1.SetHelpNavigator(this.updnPHF, HelpNavigator.Topic);
			this.updnPHF.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			this.updnPHF.Location = new Point(685, 21);
			this.updnPHF.Maximum = new decimal(new int[] { 10, 0, 0, 65536 });
			this.updnPHF.Minimum = new decimal(new int[] { 75, 0, 0, 131072 });
			this.updnPHF.Name = "updnPHF";
			this.helpProvider1.SetShowHelp(this.updnPHF, true);
			this.updnPHF.Size = new Size(57, 20);
			this.updnPHF.TabIndex = 7;
			this.updnPHF.TextAlign = HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.updnPHF, "Acceptable Range:\r\n0.75 - 1.0");
			this.updnPHF.Value = new decimal(new int[] { 925, 0, 0, 196608 });
			this.updnPHF.Validating += updnPHF_Validating;
			this.updnPHF.Validated += NumericUpDown8_Validated;
			// 
			// updnDfactor
			// 
			this.updnDfactor.DecimalPlaces = 1;
			this.helpProvider1.SetHelpKeyword(this.updnDfactor, @"HTML\FP_Dfactor.htm");
			this.helpProvider1.SetHelpNavigator(this.updnDfactor, HelpNavigator.Topic);
			this.updnDfactor.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.updnDfactor.Location = new Point(465, 20);
			this.updnDfactor.Minimum = new decimal(new int[] { 501, 0, 0, 65536 });
			this.updnDfactor.Name = "updnDfactor";
			this.helpProvider1.SetShowHelp(this.updnDfactor, true);
			this.updnDfactor.Size = new Size(58, 20);
			this.updnDfactor.TabIndex = 5;
			this.updnDfactor.TextAlign = HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.updnDfactor, "Acceptable Range: \r\n50.1 - 100");
			this.updnDfactor.Value = new decimal(new int[] { 501, 0, 0, 65536 });
			this.updnDfactor.Validating += updnDfactor_Validating;
			this.updnDfactor.Validated += NumericUpDown4_Validated;
			// 
			// updnKfactor
			// 
			this.updnKfactor.DecimalPlaces = 1;
			this.helpProvider1.SetHelpKeyword(this.updnKfactor, @"HTML\FP_Kfactor.htm");
			this.helpProvider1.SetHelpNavigator(this.updnKfactor, HelpNavigator.Topic);
			this.updnKfactor.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.updnKfactor.Location = new Point(303, 19);
			this.updnKfactor.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
			this.updnKfactor.Minimum = new decimal(new int[] { 9, 0, 0, 0 });
			this.updnKfactor.Name = "updnKfactor";
			this.helpProvider1.SetShowHelp(this.updnKfactor, true);
			this.updnKfactor.Size = new Size(58, 20);
			this.updnKfactor.TabIndex = 3;
			this.updnKfactor.TextAlign = HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.updnKfactor, "Acceptable Range:\r\n9 - 15 (Standard K, Urban)\r\n9.5 - 15 (Standard K, Rural)\r\n1 - 15 (Kother)");
			this.updnKfactor.Value = new decimal(new int[] { 9, 0, 0, 0 });
			this.updnKfactor.Validating += updnKfactor_Validating;
			this.updnKfactor.Validated += NumericUpDown3_Validated;
			// 
			// lblLAF
			// 
			lblLAF.AutoSize = true;
			lblLAF.Location = new Point(16, 53);
			lblLAF.Name = "lblLAF";
			lblLAF.Size = new Size(87, 13);
			lblLAF.TabIndex = 8;
			lblLAF.Text = "Local Adj. Factor";
			// 
			// lblAADT
			// 
			lblAADT.AutoSize = true;
			lblAADT.ForeColor = Color.Blue;
			lblAADT.Location = new Point(67, 23);
			lblAADT.Name = "lblAADT";
			lblAADT.Size = new Size(36, 13);
			lblAADT.TabIndex = 0;
			lblAADT.Text = "AADT";
			this.toolTip1.SetToolTip(lblAADT, "Annual Average Daily Traffic");
			// 
			// lblPctHeavyVeh
			// 
			lblPctHeavyVeh.AutoSize = true;
			lblPctHeavyVeh.Location = new Point(207, 53);
			lblPctHeavyVeh.Name = "lblPctHeavyVeh";
			lblPctHeavyVeh.Size = new Size(92, 13);
			lblPctHeavyVeh.TabIndex = 10;
			lblPctHeavyVeh.Text = "% Heavy Vehicles";
			// 
			// lblPHF
			// 
			lblPHF.AutoSize = true;
			lblPHF.Location = new Point(588, 23);
			lblPHF.Name = "lblPHF";
			lblPHF.Size = new Size(91, 13);
			lblPHF.TabIndex = 6;
			lblPHF.Text = "Peak Hour Factor";
			// 
			// lblDfact
			// 
			lblDfact.AutoSize = true;
			lblDfact.ForeColor = Color.Blue;
			lblDfact.Location = new Point(394, 23);
			lblDfact.Name = "lblDfact";
			lblDfact.Size = new Size(65, 13);
			lblDfact.TabIndex = 4;
			lblDfact.Text = "D Factor (%)";
			this.toolTip1.SetToolTip(lblDfact, "% of Traffic Demand in Peak Direction");
			// 
			// lblKfact
			// 
			lblKfact.AutoSize = true;
			lblKfact.ForeColor = Color.Black;
			lblKfact.Location = new Point(233, 21);
			lblKfact.Name = "lblKfact";
			lblKfact.Size = new Size(64, 13);
			lblKfact.TabIndex = 2;
			lblKfact.Text = "K Factor (%)";
			this.toolTip1.SetToolTip(lblKfact, "% of Daily Traffic in Peak Hour");
			// 
			// dgvSegData
			// 
			this.dgvSegData.AllowUserToAddRows = false;
			DataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
			DataGridViewCellStyle1.BackColor = Color.FromArgb(224, 224, 224);
			this.dgvSegData.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle1;
			this.dgvSegData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			DataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
			DataGridViewCellStyle3.BackColor = SystemColors.Control;
			DataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			DataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
			DataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			DataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			DataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			this.dgvSegData.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle3;
			this.dgvSegData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvSegData.Columns.AddRange(new DataGridViewColumn[] { From, To, SegType, EditSegment, SegLen, InBetweenLen, DDHV, AnalysisVol, NumThruLanes, NumAuxLanes, PostedSpeed, FFSpeed, Terrain });
			this.dgvSegData.EnableHeadersVisualStyles = false;
			this.helpProvider1.SetHelpKeyword(this.dgvSegData, @"HTML\FP_SegmentData.htm");
			this.helpProvider1.SetHelpNavigator(this.dgvSegData, HelpNavigator.Topic);
			this.dgvSegData.Location = new Point(1, 119);
			this.dgvSegData.Name = "dgvSegData";
			this.dgvSegData.RowHeadersWidth = 55;
			this.dgvSegData.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.helpProvider1.SetShowHelp(this.dgvSegData, true);
			this.dgvSegData.Size = new Size(802, 383);
			this.dgvSegData.TabIndex = 2;
			this.dgvSegData.CellBeginEdit += dgvSegData_CellBeginEdit;
			this.dgvSegData.CellContentClick += dgvSegData_CellContentClick;
			this.dgvSegData.CellEndEdit += dgvSegData_CellEndEdit;
			this.dgvSegData.CellValidated += dgvSegData_CellValidated;
			this.dgvSegData.CellValidating += dgvSegData_CellValidating;
			this.dgvSegData.KeyDown += dataGridView_KeyDown;
			// 
			// From
			// 
			DataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
			From.DefaultCellStyle = DataGridViewCellStyle4;
			From.Frozen = true;
			From.HeaderText = "From";
			From.MaxInputLength = 20;
			From.Name = "From";
			From.SortMode = DataGridViewColumnSortMode.NotSortable;
			From.Width = 60;
			// 
			// To
			// 
			DataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
			To.DefaultCellStyle = DataGridViewCellStyle5;
			To.Frozen = true;
			To.HeaderText = "To";
			To.MaxInputLength = 20;
			To.Name = "To";
			To.SortMode = DataGridViewColumnSortMode.NotSortable;
			To.Width = 60;
			// 
			// SegType
			// 
			DataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
			SegType.DefaultCellStyle = DataGridViewCellStyle6;
			SegType.HeaderText = "Input Segment Type";
			SegType.Items.AddRange(new object[] { "Basic Segment", "On-Ramp", "Off-Ramp", "Weaving", "Ramp Overlap", "Toll Plaza" });
			SegType.Name = "SegType";
			SegType.Resizable = DataGridViewTriState.True;
			// 
			// EditSegment
			// 
			EditSegment.FlatStyle = FlatStyle.Popup;
			EditSegment.HeaderText = "Edit Segment";
			EditSegment.Name = "EditSegment";
			EditSegment.Resizable = DataGridViewTriState.True;
			EditSegment.Text = "Edit";
			EditSegment.UseColumnTextForButtonValue = true;
			EditSegment.Width = 50;
			// 
			// SegLen
			// 
			DataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
			SegLen.DefaultCellStyle = DataGridViewCellStyle7;
			SegLen.HeaderText = "Segment Length (ft)";
			SegLen.MaxInputLength = 6;
			SegLen.Name = "SegLen";
			SegLen.SortMode = DataGridViewColumnSortMode.NotSortable;
			SegLen.Width = 70;
			// 
			// InBetweenLen
			// 
			InBetweenLen.HeaderText = "InBetween Length";
			InBetweenLen.MaxInputLength = 5;
			InBetweenLen.Name = "InBetweenLen";
			InBetweenLen.ReadOnly = true;
			InBetweenLen.SortMode = DataGridViewColumnSortMode.NotSortable;
			InBetweenLen.ToolTipText = resources.GetString("InBetweenLen.ToolTipText");
			InBetweenLen.Visible = false;
			InBetweenLen.Width = 75;
			// 
			// DDHV
			// 
			DDHV.HeaderText = "Hourly Demand Volume (veh/h)";
			DDHV.MaxInputLength = 5;
			DDHV.Name = "DDHV";
			DDHV.ReadOnly = true;
			DDHV.SortMode = DataGridViewColumnSortMode.NotSortable;
			DDHV.ToolTipText = "Function of volume entering facility and on- and off-ramp volumes.  Acceptable Ran" + "ge: 100 - 15000 veh/h.";
			DDHV.Width = 60;
			// 
			// AnalysisVol
			// 
			DataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
			AnalysisVol.DefaultCellStyle = DataGridViewCellStyle8;
			AnalysisVol.HeaderText = "Analysis Flow Rate (pc/h)";
			AnalysisVol.Name = "AnalysisVol";
			AnalysisVol.ReadOnly = true;
			AnalysisVol.ToolTipText = "Demand volume adjusted for PHF, local adjustment factor, and percent heavy vehic" + "les,";
			AnalysisVol.Width = 60;
			// 
			// NumThruLanes
			// 
			DataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
			NumThruLanes.DefaultCellStyle = DataGridViewCellStyle9;
			NumThruLanes.HeaderText = "Number Thru Lanes";
			NumThruLanes.Items.AddRange(new object[] { "2", "3", "4", "5", "6" });
			NumThruLanes.Name = "NumThruLanes";
			NumThruLanes.Width = 70;
			// 
			// NumAuxLanes
			// 
			DataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
			NumAuxLanes.DefaultCellStyle = DataGridViewCellStyle10;
			NumAuxLanes.HeaderText = "Number Aux Lanes";
			NumAuxLanes.Items.AddRange(new object[] { "0", "1", "2" });
			NumAuxLanes.Name = "NumAuxLanes";
			NumAuxLanes.ReadOnly = true;
			NumAuxLanes.Resizable = DataGridViewTriState.True;
			NumAuxLanes.Visible = false;
			NumAuxLanes.Width = 70;
			// 
			// PostedSpeed
			// 
			DataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
			PostedSpeed.DefaultCellStyle = DataGridViewCellStyle11;
			PostedSpeed.HeaderText = "Posted Speed (mi/h)";
			PostedSpeed.Items.AddRange(new object[] { "50", "55", "60", "65", "70" });
			PostedSpeed.Name = "PostedSpeed";
			PostedSpeed.Resizable = DataGridViewTriState.True;
			PostedSpeed.Width = 60;
			// 
			// FFSpeed
			// 
			DataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
			FFSpeed.DefaultCellStyle = DataGridViewCellStyle12;
			FFSpeed.HeaderText = "Free Flow Speed (mi/h)";
			FFSpeed.Items.AddRange(new object[] { "55", "60", "65", "70", "75" });
			FFSpeed.Name = "FFSpeed";
			FFSpeed.Resizable = DataGridViewTriState.True;
			FFSpeed.Width = 60;
			// 
			// Terrain
			// 
			DataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleRight;
			Terrain.DefaultCellStyle = DataGridViewCellStyle13;
			Terrain.HeaderText = "Terrain";
			Terrain.Items.AddRange(new object[] { "Level", "Rolling", "Mountain" });
			Terrain.Name = "Terrain";
			Terrain.Resizable = DataGridViewTriState.True;
			Terrain.Width = 70;
			// 
			// contextMS
			// 
			this.contextMS.Items.AddRange(new ToolStripItem[] { this.tsFillDown });
			this.contextMS.Name = "contextMS";
			this.contextMS.Size = new Size(156, 26);
			// 
			// tsFillDown
			// 
			this.tsFillDown.Name = "tsFillDown";
			this.tsFillDown.Size = new Size(155, 22);
			this.tsFillDown.Text = "Fill Down Value";
			this.tsFillDown.Click += tsFillDown_Click;
			// 
			// gridRowInsertToolStripButton
			// 
			this.gridRowInsertToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.gridRowInsertToolStripButton.Image = Freeplan.Properties.Resources.RowInsertImage;
			this.gridRowInsertToolStripButton.ImageTransparentColor = Color.Magenta;
			this.gridRowInsertToolStripButton.Name = "gridRowInsertToolStripButton";
			this.gridRowInsertToolStripButton.Size = new Size(23, 22);
			this.gridRowInsertToolStripButton.Text = "toolStripButton1";
			this.gridRowInsertToolStripButton.ToolTipText = "Insert a row at the selected position";
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButton2.Image = Freeplan.Properties.Resources.RowDeleteImage;
			this.toolStripButton2.ImageTransparentColor = Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new Size(23, 22);
			this.toolStripButton2.Text = "toolStripButton2";
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Image = Freeplan.Properties.Resources.SaveImage;
			this.toolStripButton1.ImageTransparentColor = Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new Size(23, 22);
			this.toolStripButton1.Text = "toolStripButton1";
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButton3.Image = Freeplan.Properties.Resources.DeleteTableImage;
			this.toolStripButton3.ImageTransparentColor = Color.Magenta;
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Size = new Size(23, 22);
			this.toolStripButton3.Text = "toolStripButton3";
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = @"Freeplan.chm";
			// 
			// frmSegData
			// 
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new Size(802, 503);
			this.ControlBox = false;
			this.Controls.Add(this.tsSegData);
			this.Controls.Add(this.dgvSegData);
			this.Controls.Add(this.grpFacilityVals);
			this.Name = "frmSegData";
			this.Text = "Segment Data";
			this.WindowState = FormWindowState.Maximized;
			this.FormClosing += FormUnloadEvent;
			this.FormClosed += FormClosedEventHandler;
			this.Load += LoadEvent;
			this.tsSegData.ResumeLayout(false);
			this.tsSegData.PerformLayout();
			this.grpFacilityVals.ResumeLayout(false);
			this.grpFacilityVals.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.updnFwyLen).EndInit();
			((System.ComponentModel.ISupportInitialize)this.updnLocAdjFact).EndInit();
			((System.ComponentModel.ISupportInitialize)this.updnAADT).EndInit();
			((System.ComponentModel.ISupportInitialize)this.updnPctHeavyVeh).EndInit();
			((System.ComponentModel.ISupportInitialize)this.updnPHF).EndInit();
			((System.ComponentModel.ISupportInitialize)this.updnDfactor).EndInit();
			((System.ComponentModel.ISupportInitialize)this.updnKfactor).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dgvSegData).EndInit();
			this.contextMS.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components;
		public ToolStrip tsSegData;
		private ToolStripButton gridRowInsertToolStripButton;
		private ToolStripButton toolStripButton2;
		private ToolStripButton toolStripButton1;
		private ToolStripButton toolStripButton3;
		private ToolStripButton tsbInsertRow;
		private ToolStripButton tsbDeleteRow;
		private GroupBox grpFacilityVals;
		private ToolStripButton tsbAddRow;
		internal DataGridView dgvSegData;
		private Label lblPctHeavyVeh;
		private Label lblPHF;
		private Label lblDfact;
		private Label lblKfact;
		private Label lblLAF;
		private Label lblAADT;
		private NumericUpDown updnPctHeavyVeh;
		private NumericUpDown updnPHF;
		private NumericUpDown updnDfactor;
		private NumericUpDown updnKfactor;
		private NumericUpDown updnAADT;
		private NumericUpDown updnLocAdjFact;
		private NumericUpDown updnFwyLen;
		private Label lblFwyLen;
		private ContextMenuStrip contextMS;
		private ToolStripMenuItem tsFillDown;
		private HelpProvider helpProvider1;
		private ToolTip toolTip1;
		private CheckBox chkRampMetering;
		private DataGridViewTextBoxColumn From;
		private DataGridViewTextBoxColumn To;
		private DataGridViewComboBoxColumn SegType;
		private DataGridViewButtonColumn EditSegment;
		private DataGridViewTextBoxColumn SegLen;
		private DataGridViewTextBoxColumn InBetweenLen;
		private DataGridViewTextBoxColumn DDHV;
		private DataGridViewTextBoxColumn AnalysisVol;
		private DataGridViewComboBoxColumn NumThruLanes;
		private DataGridViewComboBoxColumn NumAuxLanes;
		private DataGridViewComboBoxColumn PostedSpeed;
		private DataGridViewComboBoxColumn FFSpeed;
		private DataGridViewComboBoxColumn Terrain;
	}
}
