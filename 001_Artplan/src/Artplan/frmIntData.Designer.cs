using System;
using System.Windows.Forms;

namespace Artplan
{
    partial class frmIntData : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIntData));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tsIntData = new System.Windows.Forms.ToolStrip();
            this.tsbAddRow = new System.Windows.Forms.ToolStripButton();
            this.tsbInsertRow = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteRow = new System.Windows.Forms.ToolStripButton();
            this.tabIntDataDir = new System.Windows.Forms.TabControl();
            this.tabPeak = new System.Windows.Forms.TabPage();
            this.dgvIntData = new System.Windows.Forms.DataGridView();
            this.CrossStreetName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CycleLen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gCthru = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ArrType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ThruLanes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PctLT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PctRT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcLT = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colLTPhaseType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.NumLTlanes = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.LTlen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gCleft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcRT = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabOffPk = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.grpFacilityVals = new System.Windows.Forms.GroupBox();
            this.cboControlType = new System.Windows.Forms.ComboBox();
            this.lblControlType = new System.Windows.Forms.Label();
            this.txtBaseSatFlow = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gridRowInsertToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.contextMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsFillDown = new System.Windows.Forms.ToolStripMenuItem();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tsIntData.SuspendLayout();
            this.tabIntDataDir.SuspendLayout();
            this.tabPeak.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIntData)).BeginInit();
            this.tabOffPk.SuspendLayout();
            this.grpFacilityVals.SuspendLayout();
            this.contextMS.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsIntData
            // 
            this.tsIntData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddRow,
            this.tsbInsertRow,
            this.tsbDeleteRow});
            this.tsIntData.Location = new System.Drawing.Point(0, 0);
            this.tsIntData.Name = "tsIntData";
            this.tsIntData.Size = new System.Drawing.Size(ConstantTable.GetInt(160), ConstantTable.GetInt(17));
            this.tsIntData.TabIndex = 12;
            // 
            // tsbAddRow
            // 
            this.tsbAddRow.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddRow.Image")));
            this.tsbAddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddRow.Name = "tsbAddRow";
            this.tsbAddRow.Size = new System.Drawing.Size(ConstantTable.GetInt(46), ConstantTable.GetInt(38));
            this.tsbAddRow.Text = "Add New Row";
            this.tsbAddRow.ToolTipText = "Add new row at bottom of table";
            this.tsbAddRow.Click += new System.EventHandler(this.toolStripAppendBtn_Click);
            // 
            // tsbInsertRow
            // 
            this.tsbInsertRow.Image = global::Artplan.Properties.Resources.RowInsert;
            this.tsbInsertRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInsertRow.Name = "tsbInsertRow";
            this.tsbInsertRow.Size = new System.Drawing.Size(ConstantTable.GetInt(153), ConstantTable.GetInt(38));
            this.tsbInsertRow.Text = "Insert New Row";
            this.tsbInsertRow.ToolTipText = "Insert new row below selected row";
            this.tsbInsertRow.Click += new System.EventHandler(this.toolStripInsertBtn_Click);
            // 
            // tsbDeleteRow
            // 
            this.tsbDeleteRow.Enabled = false;
            this.tsbDeleteRow.Image = global::Artplan.Properties.Resources.RowDelete;
            this.tsbDeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteRow.Name = "tsbDeleteRow";
            this.tsbDeleteRow.Size = new System.Drawing.Size(ConstantTable.GetInt(161), ConstantTable.GetInt(38));
            this.tsbDeleteRow.Text = "Delete Row";
            this.tsbDeleteRow.ToolTipText = "Delete selected row";
            this.tsbDeleteRow.Click += new System.EventHandler(this.toolStripDeleteBtn_Click);
            // 
            // tabIntDataDir
            // 
            this.tabIntDataDir.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabIntDataDir.Controls.Add(this.tabPeak);
            this.tabIntDataDir.Controls.Add(this.tabOffPk);
            this.tabIntDataDir.Location = new System.Drawing.Point(0, ConstantTable.GetInt(162));
            this.tabIntDataDir.Name = "tabIntDataDir";
            this.tabIntDataDir.SelectedIndex = 0;
            this.tabIntDataDir.Size = new System.Drawing.Size(ConstantTable.GetInt(160), ConstantTable.GetInt(163));
            this.tabIntDataDir.TabIndex = ConstantTable.GetInt(12);
            // 
            // tabPeak
            // 
            this.tabPeak.Controls.Add(this.dgvIntData);
            this.tabPeak.Location = new System.Drawing.Point(4, ConstantTable.GetInt(38));
            this.tabPeak.Name = "tabPeak";
            this.tabPeak.Padding = new System.Windows.Forms.Padding(3);
            this.tabPeak.Size = new System.Drawing.Size(ConstantTable.GetInt(164), ConstantTable.GetInt(165));
            this.tabPeak.TabIndex = 0;
            this.tabPeak.Text = "Peak Direction";
            this.tabPeak.UseVisualStyleBackColor = true;
            // 
            // dgvIntData
            // 
            this.dgvIntData.AllowUserToAddRows = false;
            this.dgvIntData.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(ConstantTable.GetInt(48), ConstantTable.GetInt(48), ConstantTable.GetInt(48));
            this.dgvIntData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvIntData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvIntData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", ConstantTable.GetFloat(2), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvIntData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvIntData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIntData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CrossStreetName,
            this.CycleLen,
            this.gCthru,
            this.ArrType,
            this.ThruLanes,
            this.PctLT,
            this.PctRT,
            this.ExcLT,
            this.colLTPhaseType,
            this.NumLTlanes,
            this.LTlen,
            this.gCleft,
            this.ExcRT});
            this.dgvIntData.EnableHeadersVisualStyles = false;
            this.helpProvider1.SetHelpKeyword(this.dgvIntData, @"HTML\AP_IntersectionDataDetails.htm");
            this.helpProvider1.SetHelpNavigator(this.dgvIntData, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.dgvIntData.Location = new System.Drawing.Point(0, 0);
            this.dgvIntData.Name = "dgvIntData";
            this.dgvIntData.RowHeadersWidth = ConstantTable.GetInt(62);
            this.dgvIntData.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.helpProvider1.SetShowHelp(this.dgvIntData, true);
            this.dgvIntData.Size = new System.Drawing.Size(ConstantTable.GetInt(164), ConstantTable.GetInt(165));
            this.dgvIntData.TabIndex = 0;
            this.dgvIntData.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvIntData_CellBeginEdit);
            this.dgvIntData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIntData_CellContentClick);
            this.dgvIntData.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIntData_CellContentDoubleClick);
            this.dgvIntData.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvIntData_CellMouseDown);
            this.dgvIntData.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIntData_CellValueChanged);
            this.dgvIntData.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvIntData_CellValidating);
            this.dgvIntData.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvIntData_RowPostPaint);
            this.dgvIntData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvIntData_KeyDown);
            // 
            // CrossStreetName
            // 
            this.CrossStreetName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.CrossStreetName.DefaultCellStyle = dataGridViewCellStyle3;
            this.CrossStreetName.Frozen = true;
            this.CrossStreetName.HeaderText = "Cross Street Name";
            this.CrossStreetName.MaxInputLength = 20;
            this.CrossStreetName.Name = "CrossStreetName";
            this.CrossStreetName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CrossStreetName.Width = ConstantTable.GetInt(166);
            // 
            // CycleLen
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.CycleLen.DefaultCellStyle = dataGridViewCellStyle4;
            this.CycleLen.HeaderText = "Cycle Length";
            this.CycleLen.MaxInputLength = 3;
            this.CycleLen.Name = "CycleLen";
            this.CycleLen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CycleLen.ToolTipText = "Acceptable Range: 15 - 240 seconds.  If intersection is two-way stop, enter 0, if" +
    " all-way stop, enter 1.";
            // 
            // gCthru
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.gCthru.DefaultCellStyle = dataGridViewCellStyle5;
            this.gCthru.HeaderText = "Thru g/C";
            this.gCthru.MaxInputLength = 4;
            this.gCthru.Name = "gCthru";
            this.gCthru.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.gCthru.ToolTipText = "Acceptable Range: 0.1 - 1.0";
            // 
            // ArrType
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ArrType.DefaultCellStyle = dataGridViewCellStyle6;
            this.ArrType.HeaderText = "Arrival Type";
            this.ArrType.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.ArrType.Name = "ArrType";
            this.ArrType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ThruLanes
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ThruLanes.DefaultCellStyle = dataGridViewCellStyle7;
            this.ThruLanes.HeaderText = "# Thru Lanes";
            this.ThruLanes.Name = "ThruLanes";
            this.ThruLanes.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ThruLanes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ThruLanes.ToolTipText = "Acceptable Range: 1 - 4 (inclusive of fractional values)";
            // 
            // PctLT
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.NullValue = null;
            this.PctLT.DefaultCellStyle = dataGridViewCellStyle8;
            this.PctLT.HeaderText = "% Left Turns";
            this.PctLT.MaxInputLength = 2;
            this.PctLT.Name = "PctLT";
            this.PctLT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PctLT.ToolTipText = "Acceptable Range: 0 - 45";
            // 
            // PctRT
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.NullValue = null;
            this.PctRT.DefaultCellStyle = dataGridViewCellStyle9;
            this.PctRT.HeaderText = "% Right Turns";
            this.PctRT.MaxInputLength = 2;
            this.PctRT.Name = "PctRT";
            this.PctRT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PctRT.ToolTipText = "Acceptable Range: 0 - 45";
            // 
            // ExcLT
            // 
            this.ExcLT.HeaderText = "Excl. Left Turn Lane";
            this.ExcLT.Name = "ExcLT";
            // 
            // colLTPhaseType
            // 
            this.colLTPhaseType.HeaderText = "LT Phasing";
            this.colLTPhaseType.Items.AddRange(new object[] {
            "Prot.",
            "Prot.+Perm."});
            this.colLTPhaseType.Name = "colLTPhaseType";
            this.colLTPhaseType.ReadOnly = true;
            // 
            // NumLTlanes
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NumLTlanes.DefaultCellStyle = dataGridViewCellStyle10;
            this.NumLTlanes.HeaderText = "Number LT Lanes";
            this.NumLTlanes.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.NumLTlanes.Name = "NumLTlanes";
            this.NumLTlanes.ReadOnly = true;
            // 
            // LTlen
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N0";
            dataGridViewCellStyle11.NullValue = null;
            this.LTlen.DefaultCellStyle = dataGridViewCellStyle11;
            this.LTlen.HeaderText = "Total Left Turn Storage";
            this.LTlen.MaxInputLength = 4;
            this.LTlen.Name = "LTlen";
            this.LTlen.ReadOnly = true;
            this.LTlen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LTlen.ToolTipText = "Acceptable Range: 50 - 1600 ft";
            // 
            // gCleft
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            dataGridViewCellStyle12.NullValue = null;
            this.gCleft.DefaultCellStyle = dataGridViewCellStyle12;
            this.gCleft.HeaderText = "Left g/C";
            this.gCleft.MaxInputLength = 4;
            this.gCleft.Name = "gCleft";
            this.gCleft.ReadOnly = true;
            this.gCleft.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.gCleft.ToolTipText = "Acceptable Range: 0.01 - 0.25";
            // 
            // ExcRT
            // 
            this.ExcRT.HeaderText = "Excl. Right Turn Lane";
            this.ExcRT.Name = "ExcRT";
            // 
            // tabOffPk
            // 
            this.tabOffPk.Controls.Add(this.label2);
            this.tabOffPk.Location = new System.Drawing.Point(4, ConstantTable.GetInt(38));
            this.tabOffPk.Name = "tabOffPk";
            this.tabOffPk.Padding = new System.Windows.Forms.Padding(3);
            this.tabOffPk.Size = new System.Drawing.Size(ConstantTable.GetInt(164), ConstantTable.GetInt(165));
            this.tabOffPk.TabIndex = 1;
            this.tabOffPk.Text = "Off-Peak Direction";
            this.tabOffPk.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, ConstantTable.GetInt(106));
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(ConstantTable.GetInt(79), 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Only a peak direction analysis is available for this version.";
            // 
            // grpFacilityVals
            // 
            this.grpFacilityVals.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFacilityVals.Controls.Add(this.cboControlType);
            this.grpFacilityVals.Controls.Add(this.lblControlType);
            this.grpFacilityVals.Controls.Add(this.txtBaseSatFlow);
            this.grpFacilityVals.Controls.Add(this.label1);
            this.grpFacilityVals.Location = new System.Drawing.Point(4, ConstantTable.GetInt(30));
            this.grpFacilityVals.Name = "grpFacilityVals";
            this.grpFacilityVals.Size = new System.Drawing.Size(ConstantTable.GetInt(164), ConstantTable.GetInt(167));
            this.grpFacilityVals.TabIndex = ConstantTable.GetInt(30);
            this.grpFacilityVals.TabStop = false;
            this.grpFacilityVals.Text = "Facility-wide Values";
            // 
            // cboControlType
            // 
            this.cboControlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboControlType.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.cboControlType, @"HTML\AP_ControlType.htm");
            this.helpProvider1.SetHelpNavigator(this.cboControlType, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.cboControlType.Items.AddRange(new object[] {
            "Pretimed",
            "CoordinatedActuated",
            "FullyActuated"});
            this.cboControlType.Location = new System.Drawing.Point(ConstantTable.GetInt(168), 11);
            this.cboControlType.Name = "cboControlType";
            this.helpProvider1.SetShowHelp(this.cboControlType, true);
            this.cboControlType.Size = new System.Drawing.Size(ConstantTable.GetInt(169), ConstantTable.GetInt(70));
            this.cboControlType.TabIndex = 1;
            this.cboControlType.SelectedIndexChanged += new System.EventHandler(this.cboControlType_SelectedIndexChanged);
            // 
            // lblControlType
            // 
            this.lblControlType.AutoSize = true;
            this.lblControlType.Location = new System.Drawing.Point(ConstantTable.GetInt(170), ConstantTable.GetInt(12));
            this.lblControlType.Name = "lblControlType";
            this.lblControlType.Size = new System.Drawing.Size(ConstantTable.GetInt(171), 13);
            this.lblControlType.TabIndex = 0;
            this.lblControlType.Text = "Control Type";
            // 
            // txtBaseSatFlow
            // 
            this.txtBaseSatFlow.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.helpProvider1.SetHelpKeyword(this.txtBaseSatFlow, @"HTML\AP_BaseSatFlowRate.htm");
            this.helpProvider1.SetHelpNavigator(this.txtBaseSatFlow, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.txtBaseSatFlow.Location = new System.Drawing.Point(ConstantTable.GetInt(172), 11);
            this.txtBaseSatFlow.Name = "txtBaseSatFlow";
            this.txtBaseSatFlow.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.txtBaseSatFlow, true);
            this.txtBaseSatFlow.Size = new System.Drawing.Size(ConstantTable.GetInt(20), 20);
            this.txtBaseSatFlow.TabIndex = 3;
            this.txtBaseSatFlow.Text = "1950";
            this.txtBaseSatFlow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(ConstantTable.GetInt(40), ConstantTable.GetInt(12));
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(ConstantTable.GetInt(107), 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Base Saturation Flow Rate (pc/h/ln)";
            // 
            // gridRowInsertToolStripButton
            // 
            this.gridRowInsertToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.gridRowInsertToolStripButton.Image = global::Artplan.Properties.Resources.RowInsert;
            this.gridRowInsertToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.gridRowInsertToolStripButton.Name = "gridRowInsertToolStripButton";
            this.gridRowInsertToolStripButton.Size = new System.Drawing.Size(ConstantTable.GetInt(91), ConstantTable.GetInt(38));
            this.gridRowInsertToolStripButton.Text = "toolStripButton1";
            this.gridRowInsertToolStripButton.ToolTipText = "Insert a row at the selected position";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::Artplan.Properties.Resources.RowDelete;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(ConstantTable.GetInt(91), ConstantTable.GetInt(38));
            this.toolStripButton2.Text = "toolStripButton2";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::Artplan.Properties.Resources.Save;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(ConstantTable.GetInt(91), ConstantTable.GetInt(38));
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::Artplan.Properties.Resources.DeleteTable;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(ConstantTable.GetInt(91), ConstantTable.GetInt(38));
            this.toolStripButton3.Text = "toolStripButton3";
            // 
            // contextMS
            // 
            this.contextMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsFillDown});
            this.contextMS.Name = "contextMS";
            this.contextMS.Size = new System.Drawing.Size(ConstantTable.GetInt(173), ConstantTable.GetInt(174));
            // 
            // tsFillDown
            // 
            this.tsFillDown.Name = "tsFillDown";
            this.tsFillDown.Size = new System.Drawing.Size(ConstantTable.GetInt(175), ConstantTable.GetInt(38));
            this.tsFillDown.Text = "Fill Down Value";
            this.tsFillDown.Click += new System.EventHandler(this.tsFillDown_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "ARTPLAN.chm";
            // 
            // frmIntData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(ConstantTable.GetFloat(3), ConstantTable.GetFloat(4));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(ConstantTable.GetInt(160), ConstantTable.GetInt(176));
            this.ControlBox = false;
            this.Controls.Add(this.grpFacilityVals);
            this.Controls.Add(this.tabIntDataDir);
            this.Controls.Add(this.tsIntData);
            this.helpProvider1.SetHelpKeyword(this, @"HTML\AP_IntersectionDataDetails.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.Name = "frmIntData";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "Intersection Data";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmIntData_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmIntData_FormClosed);
            this.Load += new System.EventHandler(this.frmIntData_Load);
            this.tsIntData.ResumeLayout(false);
            this.tsIntData.PerformLayout();
            this.tabIntDataDir.ResumeLayout(false);
            this.tabPeak.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIntData)).EndInit();
            this.tabOffPk.ResumeLayout(false);
            this.tabOffPk.PerformLayout();
            this.grpFacilityVals.ResumeLayout(false);
            this.grpFacilityVals.PerformLayout();
            this.contextMS.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public ToolStrip tsIntData;
        private ToolStripButton gridRowInsertToolStripButton;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton3;
        private ToolStripButton tsbInsertRow;
        private ToolStripButton tsbDeleteRow;
        private TabControl tabIntDataDir;
        private TabPage tabPeak;
        private DataGridView dgvIntData;
        private TabPage tabOffPk;
        private GroupBox grpFacilityVals;
        private ComboBox cboControlType;
        private Label lblControlType;
        private TextBox txtBaseSatFlow;
        private Label label1;
        private ToolStripButton tsbAddRow;
        private ContextMenuStrip contextMS;
        private ToolStripMenuItem tsFillDown;
        private HelpProvider helpProvider1;
        private ToolTip toolTip1;
        private Label label2;
        private DataGridViewTextBoxColumn CrossStreetName;
        private DataGridViewTextBoxColumn CycleLen;
        private DataGridViewTextBoxColumn gCthru;
        private DataGridViewComboBoxColumn ArrType;
        private DataGridViewTextBoxColumn ThruLanes;
        private DataGridViewTextBoxColumn PctLT;
        private DataGridViewTextBoxColumn PctRT;
        private DataGridViewCheckBoxColumn ExcLT;
        private DataGridViewComboBoxColumn colLTPhaseType;
        private DataGridViewComboBoxColumn NumLTlanes;
        private DataGridViewTextBoxColumn LTlen;
        private DataGridViewTextBoxColumn gCleft;
        private DataGridViewCheckBoxColumn ExcRT;
    }
}
