/*
 * Runs a modal dialog that shows one segment's free-flow speed, lane count, truck percentage and
 * demand in a single grid row, lets the user edit them, and returns a new SegmentData. A caller
 * invokes ShowDialog(rowIndex, from, to, parent), which fills the grid from the list entry at
 * rowIndex, blocks while the form is shown, and then returns the segment object. The validating
 * handlers check the demand and truck cells and set mdiMain.CellDataError. OK copies the four
 * cells into the returned object, while Cancel leaves that object holding its area defaults. The
 * static flags IsOpen and clickOk tell callers whether the form is showing and whether OK was
 * pressed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Freeplan.Properties;

namespace Freeplan
{
    public class frmRampOverlap : Form
    {
        /// <summary>
        /// This is the segment list supplied by the caller. It is only read here, to prefill the
        /// grid.
        /// </summary>
        List<SegmentData> myData;
        /// <summary>
        /// This object is returned from ShowDialog. It is built once per form with the RampOverlap
        /// type and LargeUrbanized defaults, and only btnOK_Click changes it.
        /// </summary>
        SegmentData mySegData;
        /// <summary>
        /// This holds the one-based segment number for the label, and is then decremented to the
        /// zero-based index into myData.
        /// </summary>
        int ramPointer;
        /// <summary>
        /// True only for the first segment. It decides whether the demand, truck and
        /// demand-adjustment columns are shown.
        /// </summary>
        bool freewayFlag;

        // Cell locations
        private const int colTimePer = 0;
        /// <summary>
        /// These indexes must match the column order in Columns.AddRange inside
        /// InitializeComponent, where colLanes is fourth (3), colFFS fifth (4) and colVehPerHour
        /// eighth (7).
        /// </summary>
        private const int colNumLanes = 3;
        private const int colFreeFlow = 4;
        private const int colTrucks = 5;
        private const int colRecVehs = 6;
        private const int colDemand = 7;
        private const int colDemAdj = 8;
        private const int colCapAdj = 9;

        /// <summary>
        /// Because the flag is static, it is shared by all instances. The constructor sets it true,
        /// and EndDialog and ShowDialog set it false.
        /// </summary>
        public static bool IsOpen = false;
        /// <summary>
        /// This static result is read by callers after ShowDialog. It is true only when OK has
        /// stored the grid values.
        /// </summary>
        public static bool clickOk;
        private IContainer components;
        private Label lblIntInfo;
        private PictureBox picInt;
        private DataGridView dgvBasicSegData;
        private Button btnOK;
        private Button btnCancel;
        private TextBox defaultFocus = new TextBox();
        private DataGridViewTextBoxColumn colTimePeriod;
        private DataGridViewTextBoxColumn colLen;
        private DataGridViewComboBoxColumn colTerrain;
        private DataGridViewComboBoxColumn colLanes;
        private DataGridViewComboBoxColumn colFFS;
        private DataGridViewTextBoxColumn colPctTrks;
        private DataGridViewTextBoxColumn colPctRecVehs;
        private DataGridViewTextBoxColumn colVehPerHour;
        private DataGridViewTextBoxColumn colDemAdjFact;
        private DataGridViewTextBoxColumn colCapAdjFact;

        public frmRampOverlap(List<SegmentData> data)
        {
            InitializeComponent();
            myData = data;
            // A fresh segment is created with each form. EndDialog disposes the form, so every
            // dialog needs a new instance.
            mySegData = new SegmentData(SegmentType.RampOverlap, AreaType.LargeUrbanized);
            IsOpen = true;
            // No need for XML file for ramp overlapping
            mdiMain.WriteResultsToXMLfile = false;
        }

        /// <summary>
        /// This hides Form.ShowDialog with a version that returns SegmentData, and the inner
        /// ShowDialog(parent) call blocks until the form closes. rowIndex is zero-based: row 0 is
        /// labelled Segment # 1 and reads myData[0].
        /// </summary>
        public SegmentData ShowDialog(int rowIndex, string fromStreet, string toStreet, IWin32Window parent)
        {
            clickOk = false;
            ramPointer = rowIndex + 1;
            lblIntInfo.Text = "Segment # " + ramPointer + ":  From " + fromStreet + " to " + toStreet;
            // This must run before the modal call so the grid row exists and is filled when the
            // form appears.
            freewaySegData();
            ShowDialog(parent);
            IsOpen = false;
            return mySegData;
        }

        private void freewaySegData()
        {
            // This adds the only row, because the grid does not let users add rows. btnOK_Click
            // relies on that when it reads Rows[0].
            int rowIndex = dgvBasicSegData.Rows.Add();
            this.picInt.Image = Resources.BasicSegImage;
            this.Text = "Ramp Overlap Data";
            // Freeway Segment
            if (ramPointer > 1)
            {
                // ramPointer is still one-based here, so only Segment # 1 shows the extra columns.
                freewayFlag = false;
            }
            else
            {
                freewayFlag = true;
            }
            // Hidden cells still hold values. Demand and trucks are written below in every case
            // and read back by btnOK_Click, so later segments return the list's values for those
            // two unchanged.
            dgvBasicSegData.Columns[colDemand].Visible = freewayFlag;
            dgvBasicSegData.Columns[colTrucks].Visible = freewayFlag;
            dgvBasicSegData.Columns[colRecVehs].Visible = false; // Not to display % RVs
            dgvBasicSegData.Columns[colDemAdj].Visible = freewayFlag;
            rowIndex = 1;
            // This converts the number to zero-based: for rowIndex 2, ramPointer goes from 3 to 2
            // and reads myData[2]. An index outside the list makes the List indexer throw
            // ArgumentOutOfRangeException.
            ramPointer--;
            dgvBasicSegData.Rows[rowIndex - 1].Cells[colFreeFlow].Value = myData[ramPointer].FFSpeed.ToString();
            dgvBasicSegData.Rows[rowIndex - 1].Cells[colNumLanes].Value = myData[ramPointer].NumThruLanes.ToString();
            // The truck percentage is shown with two decimals, so 5 becomes "5.00".
            dgvBasicSegData.Rows[rowIndex - 1].Cells[colTrucks].Value = myData[ramPointer].PctHV.ToString("0.00");
            dgvBasicSegData.Rows[rowIndex - 1].Cells[colDemand].Value = myData[ramPointer].DemandVeh.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Get new values back for lanes, free flow speed, trucks and demand
            // The only data inputs allowed on ramp overlap analysis
            mySegData.NumThruLanes = Convert.ToInt32(dgvBasicSegData.Rows[0].Cells[colNumLanes].Value);
            // The lane and speed cells hold strings from the combo lists, and the validating
            // handler screens the demand and truck cells before they reach these conversions.
            mySegData.FFSpeed = Convert.ToInt32(dgvBasicSegData.Rows[0].Cells[colFreeFlow].Value);
            mySegData.PctHV = Convert.ToDouble(dgvBasicSegData.Rows[0].Cells[colTrucks].Value);
            mySegData.DemandVeh = Convert.ToInt32(dgvBasicSegData.Rows[0].Cells[colDemand].Value);
            // The flag is set before EndDialog so it is in place when ShowDialog returns to the
            // caller.
            clickOk = true;
            EndDialog();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // ShowDialog still returns mySegData after Cancel, so callers must check clickOk to
            // tell whether it holds only defaults.
            clickOk = false;
            EndDialog();
        }

        // Format DataGridView when on edit mode on a cell
        private void dgvBasicSegData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dgvBasicSegData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Yellow;
        }

        // Default format DataGridView when on end edit mode on a cell
        private void dgvBasicSegData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // This clears any row error text left by CellValidating once the edit is committed.
            dgvBasicSegData.Rows[e.RowIndex].ErrorText = String.Empty;
            // Color.Empty drops the yellow highlight so the cell falls back to the row or
            // alternating-row style.
            dgvBasicSegData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Empty;
        }

        /// <summary>
        /// IsOpen is cleared before Dispose. Closing ends the modal form and lets ShowDialog return;
        /// under Mono a dialog only disposed leaves its owner disabled.
        /// </summary>
        private void EndDialog()
        {
            IsOpen = false;
            Close();
            Dispose();
        }

        // Clear the data error flag once an input cell has been validated
        private void dgvBasicSegData_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Demand, truck and RV cells clear the shared flag, and so do lanes and free-flow
            // speed, so every branch has the same effect. Cells in other columns leave the flag
            // unchanged.
            if ((dgvBasicSegData.Columns[e.ColumnIndex].Name == "colVehPerHour"
                                                     || dgvBasicSegData.Columns[e.ColumnIndex].Name == "colPctTrks"
                                                     || dgvBasicSegData.Columns[e.ColumnIndex].Name == "colPctRecVehs"
                                                     ))
            {
                mdiMain.CellDataError = false;
                return;
            }
            else if (dgvBasicSegData.Columns[e.ColumnIndex].Name == "colLanes")
            {
                mdiMain.CellDataError = false;
            }
            else if (dgvBasicSegData.Columns[e.ColumnIndex].Name == "colFFS")
            {
                mdiMain.CellDataError = false;
            }
        }

        /// <summary>
        /// Demand and truck percentage are checked. Each failure cancels the edit, keeping focus in
        /// the cell, and raises the shared error flag.
        /// </summary>
        private void dgvBasicSegData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (dgvBasicSegData.Columns[e.ColumnIndex].Name == "colVehPerHour")
            {
                // A decimal point is rejected before the numeric test, so "1200.5" gets the row
                // error text rather than a message box.
                if (e.FormattedValue.ToString().Contains("."))
                {
                    dgvBasicSegData.Rows[e.RowIndex].ErrorText = "Input cannot contain a decimal point";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                    return;
                }
                // Verify that input is a numeric value.
                if (!InputValidation.IsNumeric(e.FormattedValue.ToString()))
                {
                    MessageBox.Show("Demand must be a numeric value.", "Input Data Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                    return;
                }
                // "-200" passes the numeric test but fails here and gets the positive-integer
                // error, while "0" is accepted.
                if (!InputValidation.IsUnsignedInteger(e.FormattedValue.ToString()))
                {
                    dgvBasicSegData.Rows[e.RowIndex].ErrorText = "Demand must be a positive integer value";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
            }
            else if (dgvBasicSegData.Columns[e.ColumnIndex].Name == "colPctTrks")
            {
                // Only numeric form is tested for this column, so any numeric text within the
                // column's five-character limit, such as "12.5", is accepted.
                if (!InputValidation.IsNumeric(e.FormattedValue.ToString()))
                {
                    MessageBox.Show("% Trucks must be a numeric value.", "Input Data Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
            }
        }

        /// <summary>
        /// This releases the designer components before the base form. EndDialog reaches it through
        /// Dispose(), which calls Dispose(true).
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds ten grid columns in the order the col index constants assume. It hides the time
        /// period, length, terrain, RV and both adjustment-factor columns, and wires the four grid
        /// events and both button clicks. The lane and speed cells offer fixed lists: 2 to 6 lanes
        /// and 55 to 75 mi/h.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblIntInfo = new System.Windows.Forms.Label();
            this.dgvBasicSegData = new System.Windows.Forms.DataGridView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.picInt = new System.Windows.Forms.PictureBox();
            this.colTimePeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTerrain = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colLanes = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colFFS = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colPctTrks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPctRecVehs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVehPerHour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDemAdjFact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCapAdjFact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBasicSegData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInt)).BeginInit();
            this.SuspendLayout();
            // 
            // lblIntInfo
            // 
            this.lblIntInfo.AutoSize = true;
            this.lblIntInfo.Location = new System.Drawing.Point(36, 20);
            this.lblIntInfo.Name = "lblIntInfo";
            this.lblIntInfo.Size = new System.Drawing.Size(36, 13);
            this.lblIntInfo.TabIndex = 7;
            this.lblIntInfo.Text = "Seg #";
            // 
            // dgvBasicSegData
            // 
            this.dgvBasicSegData.AllowUserToAddRows = false;
            this.dgvBasicSegData.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvBasicSegData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvBasicSegData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBasicSegData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvBasicSegData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBasicSegData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTimePeriod,
            this.colLen,
            this.colTerrain,
            this.colLanes,
            this.colFFS,
            this.colPctTrks,
            this.colPctRecVehs,
            this.colVehPerHour,
            this.colDemAdjFact,
            this.colCapAdjFact});
            this.dgvBasicSegData.Location = new System.Drawing.Point(39, 217);
            this.dgvBasicSegData.Name = "dgvBasicSegData";
            this.dgvBasicSegData.Size = new System.Drawing.Size(292, 131);
            this.dgvBasicSegData.TabIndex = 9;
            this.dgvBasicSegData.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvBasicSegData_CellBeginEdit);
            this.dgvBasicSegData.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBasicSegData_CellEndEdit);
            this.dgvBasicSegData.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBasicSegData_CellValidated);
            this.dgvBasicSegData.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvBasicSegData_CellValidating);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(337, 254);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 32);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(339, 316);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 32);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // picInt
            // 
            this.picInt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picInt.Image = global::Freeplan.Properties.Resources.BasicSegImage;
            this.picInt.Location = new System.Drawing.Point(33, 36);
            this.picInt.Name = "picInt";
            this.picInt.Size = new System.Drawing.Size(416, 145);
            this.picInt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picInt.TabIndex = 8;
            this.picInt.TabStop = false;
            // 
            // colTimePeriod
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTimePeriod.DefaultCellStyle = dataGridViewCellStyle1;
            this.colTimePeriod.HeaderText = "Time Period";
            this.colTimePeriod.Name = "colTimePeriod";
            this.colTimePeriod.ReadOnly = true;
            this.colTimePeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTimePeriod.Visible = false;
            this.colTimePeriod.Width = 50;
            // 
            // colLen
            // 
            this.colLen.HeaderText = "Length";
            this.colLen.Name = "colLen";
            this.colLen.Visible = false;
            this.colLen.Width = 60;
            // 
            // colTerrain
            // 
            this.colTerrain.HeaderText = "Terrain";
            this.colTerrain.Items.AddRange(new object[] {
            "Level",
            "Rolling",
            "Mountain"});
            this.colTerrain.Name = "colTerrain";
            this.colTerrain.Visible = false;
            this.colTerrain.Width = 80;
            // 
            // colLanes
            // 
            this.colLanes.HeaderText = "Number Lanes";
            this.colLanes.Items.AddRange(new object[] {
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.colLanes.Name = "colLanes";
            this.colLanes.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLanes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colLanes.Width = 60;
            // 
            // colFFS
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colFFS.DefaultCellStyle = dataGridViewCellStyle2;
            this.colFFS.HeaderText = "Free Flow Speed (mi/h)";
            this.colFFS.Items.AddRange(new object[] {
            "55",
            "60",
            "65",
            "70",
            "75"});
            this.colFFS.Name = "colFFS";
            this.colFFS.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFFS.ToolTipText = "Acceptable Range: 20 - 75 mi/h";
            this.colFFS.Width = 80;
            // 
            // colPctTrks
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPctTrks.DefaultCellStyle = dataGridViewCellStyle3;
            this.colPctTrks.HeaderText = "% Trucks";
            this.colPctTrks.MaxInputLength = 5;
            this.colPctTrks.Name = "colPctTrks";
            this.colPctTrks.Width = 55;
            // 
            // colPctRecVehs
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPctRecVehs.DefaultCellStyle = dataGridViewCellStyle6;
            this.colPctRecVehs.HeaderText = "% RVs";
            this.colPctRecVehs.MaxInputLength = 5;
            this.colPctRecVehs.Name = "colPctRecVehs";
            this.colPctRecVehs.Visible = false;
            this.colPctRecVehs.Width = 55;
            // 
            // colVehPerHour
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colVehPerHour.DefaultCellStyle = dataGridViewCellStyle7;
            this.colVehPerHour.HeaderText = "Demand (veh/h)";
            this.colVehPerHour.Name = "colVehPerHour";
            this.colVehPerHour.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colVehPerHour.ToolTipText = "Acceptable Range: 0 - 4400";
            this.colVehPerHour.Width = 50;
            // 
            // colDemAdjFact
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDemAdjFact.DefaultCellStyle = dataGridViewCellStyle8;
            this.colDemAdjFact.HeaderText = "Demand Adj. Factor";
            this.colDemAdjFact.Name = "colDemAdjFact";
            this.colDemAdjFact.Visible = false;
            this.colDemAdjFact.Width = 82;
            // 
            // colCapAdjFact
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colCapAdjFact.DefaultCellStyle = dataGridViewCellStyle9;
            this.colCapAdjFact.HeaderText = "Capacity Adj. Factor";
            this.colCapAdjFact.Name = "colCapAdjFact";
            this.colCapAdjFact.Visible = false;
            this.colCapAdjFact.Width = 82;
            // 
            // frmRampOverlap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 378);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dgvBasicSegData);
            this.Controls.Add(this.picInt);
            this.Controls.Add(this.lblIntInfo);
            this.Name = "frmRampOverlap";
            this.Text = "Ramp Overlap Data";
            ((System.ComponentModel.ISupportInitialize)(this.dgvBasicSegData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
