/*
 * Shows a modal dialog where the user edits one ramp of a freeway segment in a grid, and returns
 * the edited values to the caller. A caller builds the form with the shared segment list, then
 * calls the ShowDialog(rowIndex, ...) overload. That overload loads one grid row from the
 * segment's on-ramp or off-ramp entry and blocks until the form closes. Cell validation rejects
 * out-of-range values and raises mdiMain.CellDataError. OK copies the grid into the Ramp array and
 * sets the static clickOk, while Cancel leaves Ramp at its fresh defaults. The off-ramp analysis
 * checkbox and the Edit button write straight into the segment list and open frmRampAnalysis, so
 * their changes land before OK or Cancel is pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using Freeplan.Properties;

namespace Freeplan
{
	/// <summary>
	/// Dialog box for editing the ramp data of a segment.
	/// </summary>
	public class frmRampSeg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Caller's segment list; the analysis checkbox and Edit button write into its OffRamp
		/// entries directly rather than through Ramp.
		/// </summary>
		private List<SegmentData> DataSegInput;
		/// <summary>
		/// Returned by ShowDialog; only index 0 can be filled, because the grid holds at most one
		/// row, so the other three stay default RampData objects.
		/// </summary>
		public RampData[] Ramp;
		/// <summary>
		/// Index into DataSegInput of the segment being edited; it is set by ShowDialog before the
		/// grid is filled and reused by the analysis handlers.
		/// </summary>
		private int SegIndex;
		/// <summary>
		/// Static, so it is still readable after the form is disposed; callers check it after
		/// ShowDialog returns to tell OK (true) from Cancel (false).
		/// </summary>
		public static bool clickOk;
		/// <summary>
		/// True from construction until closeFormOne runs, whichever way the dialog closes.
		/// </summary>
		public static bool IsOpen = false;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox picInt;
		private System.Windows.Forms.DataGridView dgvRampData;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblIntInfo;
		private System.Windows.Forms.ToolTip tTip;
		private DataGridViewTextBoxColumn colRampNum;
		private DataGridViewTextBoxColumn colRampType;
		private DataGridViewTextBoxColumn colVehPerHour;
		private DataGridViewTextBoxColumn colPctHV;
		private DataGridViewComboBoxColumn colNumLanes;
		private DataGridViewTextBoxColumn colAccelDecelLength;
		private DataGridViewTextBoxColumn colFFS;
		private DataGridViewCheckBoxColumn colRampAnal;
		private DataGridViewButtonColumn colEdit;
		private Label label1;

		public frmRampSeg(List<SegmentData> SegData)
		{
			InitializeComponent();

			DataSegInput = SegData;
			Ramp = new RampData[4];

			// Each slot gets its own object, so btnOK_Click can assign fields without null checks.
			for (int z = 0; z <= 3; z++)
			{
				Ramp[z] = new RampData();
			}
			frmRampSeg.IsOpen = true;
			// Cleared as soon as the dialog is built; nothing in this form sets it back.
			mdiMain.WriteResultsToXMLfile = false;
		}

		/// <summary>
		/// This function is used to show the dialog box.  This function must
		/// be called instead of the inherited ShowDialog function.
		/// </summary>
		public RampData[] ShowDialog(int rowIndex, string fromStreet, string toStreet, IWin32Window parent)
		{
			// For rowIndex 0 with streets "A" and "B" this gives "Segment # 1:  From A to B"; the
			// same text is passed to frmRampAnalysis as its heading.
			lblIntInfo.Text = "Segment # " + (rowIndex + 1) + ":  From " + fromStreet + " to " + toStreet;
			SegIndex = rowIndex;
			// Must run before ShowDialog(parent), which blocks until the form closes.
			fillCellData(DataSegInput, SegIndex);
			this.ShowDialog(parent);

			// The same array comes back whether OK or Cancel was pressed; only clickOk tells them
			// apart.
			return Ramp;
		}

		/// <summary>
		/// Function will fill in all of the cell data necessary when the 
		/// dialog box form is loaded.
		/// </summary>
		private void fillCellData(List<SegmentData> DataSeg, int RowIndex)
		{
			// Only OnRamp and OffRamp segments get a row; any other type leaves the grid empty,
			// and OK then copies nothing.
			SegmentType SegType = DataSeg[RowIndex].SegTypeInput;
			if (SegType == SegmentType.OnRamp)
			{
				picInt.Image = Resources.OnRampImage;
				int i = dgvRampData.Rows.Add(1);
				dgvRampData.Rows[0].Cells["colRampNum"].Value = 1;
				dgvRampData.Rows[0].Cells["colRampType"].Value = "On-Ramp";
				dgvRampData.Rows[0].Cells["colVehPerHour"].Value = DataSeg[RowIndex].OnRamp[0].DemandVeh;
				dgvRampData.Rows[0].Cells["colPctHV"].Value = DataSeg[RowIndex].OnRamp[0].PctHV;
				// Stored as a string because colNumLanes' items are the strings "1" and "2", and
				// the cell value has to match one of them.
				dgvRampData.Rows[0].Cells["colNumLanes"].Value = DataSeg[RowIndex].OnRamp[0].NumLanes.ToString();
				dgvRampData.Rows[0].Cells["colAccelDecelLength"].Value = DataSeg[RowIndex].OnRamp[0].OnRampAccelLength;
				dgvRampData.Rows[0].Cells["colFFS"].Value = DataSeg[RowIndex].OnRamp[0].FFS;
				// On-ramps get no signal analysis, so the checkbox is fixed unchecked;
				// dgvRampData_Click then never opens the analysis form for this row.
				dgvRampData.Rows[0].Cells["colRampAnal"].Value = false;
				dgvRampData.Rows[0].Cells["colRampAnal"].ReadOnly = true;
			}
			else if (DataSeg[RowIndex].SegTypeInput == SegmentType.OffRamp)
			{
				picInt.Image = Resources.OffRampImage;
				dgvRampData.Rows.Add(1);
				dgvRampData.Rows[0].Cells["colRampNum"].Value = 1;
				dgvRampData.Rows[0].Cells["colRampType"].Value = "Off-Ramp";
				dgvRampData.Rows[0].Cells["colVehPerHour"].Value = DataSeg[RowIndex].OffRamp[0].DemandVeh;
				dgvRampData.Rows[0].Cells["colPctHV"].Value = DataSeg[RowIndex].OffRamp[0].PctHV;
				dgvRampData.Rows[0].Cells["colNumLanes"].Value = DataSeg[RowIndex].OffRamp[0].NumLanes.ToString();
				dgvRampData.Rows[0].Cells["colAccelDecelLength"].Value = DataSeg[RowIndex].OffRamp[0].OffRampDecelLength;
				dgvRampData.Rows[0].Cells["colFFS"].Value = DataSeg[RowIndex].OffRamp[0].FFS;
				// Yellow marks the Edit button as usable whenever analysis is already on.
				dgvRampData.Rows[0].Cells["colRampAnal"].Value = DataSeg[RowIndex].OffRamp[0].RampAnalysis;
				if (DataSeg[RowIndex].OffRamp[0].RampAnalysis == true)
					dgvRampData.Rows[0].Cells["colEdit"].Style.BackColor = Color.Yellow;
			}
		}

		/// <summary>
		/// This function will change the values contained in the rampdata class.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			//Convert the text data within the data grid into values
			for (int i = 1; i <= dgvRampData.Rows.Count; i++) //For each row of data:
			{
				// On Ramp and Off Ramps are separated out into every case.
				Ramp[i - 1].DemandVeh = Convert.ToInt32(dgvRampData.Rows[i - 1].Cells["colVehPerHour"].Value);
				Ramp[i - 1].PctHV = Convert.ToDouble(dgvRampData.Rows[i - 1].Cells["colPctHV"].Value);
				Ramp[i - 1].NumLanes = Convert.ToInt32(dgvRampData.Rows[i - 1].Cells["colNumLanes"].Value);
				// colRampType holds the text set by fillCellData, and it decides which length
				// field receives the column value; the other length keeps its default.
				if (dgvRampData.Rows[i - 1].Cells["colRampType"].Value.ToString() == "On-Ramp")
					Ramp[i - 1].OnRampAccelLength = Convert.ToInt32(Convert.ToDouble(dgvRampData.Rows[i - 1].Cells["colAccelDecelLength"].Value));
				else
					Ramp[i - 1].OffRampDecelLength = Convert.ToInt32(Convert.ToDouble(dgvRampData.Rows[i - 1].Cells["colAccelDecelLength"].Value));
				// Parsing through double accepts decimal input, and Convert.ToInt32 rounds half to
				// even: 250.5 becomes 250 and 251.5 becomes 252. The lengths above are converted
				// the same way.
				Ramp[i - 1].FFS = Convert.ToInt32(Convert.ToDouble(dgvRampData.Rows[i - 1].Cells["colFFS"].Value));
				// EditedFormattedValue picks up a checkbox the user has just toggled but not yet
				// committed.
				Ramp[i - 1].RampAnalysis = Convert.ToBoolean(dgvRampData.Rows[i - 1].Cells["colRampAnal"].EditedFormattedValue);
			}
			// Set before closing so the value is in place when ShowDialog returns to the caller.
			clickOk = true;
			closeFormOne();
		}

		/// <summary>
		/// This function will close the dialog box and set clickOk to false.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			clickOk = false;
			closeFormOne();
		}

		// If the user presses the column of check boxes first
		private void dgvRampData_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Content clicks on the checkbox and button cells are forwarded with their row and
			// column.
			dgvRampData_Click(e.RowIndex, e.ColumnIndex);
		}

		// if the user checks the checkbox, then clicks the weird blank box; this activates.
		private void dgvRampData_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Double-clicks are forwarded too, so a quick second click on a cell is still handled.
			dgvRampData_Click(e.RowIndex, e.ColumnIndex);
		}

		/// <summary>
		/// This function is called when the dataGridView is clicked.  That is,
		/// it is called when the Ramp Analysis or Edit dataGridView cells 
		/// are clicked.  It allows the user to access or edit the 
		/// ramp analysis data.  
		/// </summary>
		private void dgvRampData_Click(int e, int column)
		{
			// Clicks on column headers arrive with row index -1.
			if (e < 0)
				return;
			// Indexes follow the AddRange order in InitializeComponent: 7 is colRampAnal and 8 is
			// colEdit. Reordering the columns there changes which branch runs.
			if (column == 7)
			{
				// During a content click, the checkbox's new state exists only in
				// EditedFormattedValue; copying it into Value lets the read below and later reads
				// see the click.
				dgvRampData.Rows[e].Cells["colRampAnal"].Value = (bool)dgvRampData.Rows[e].Cells["colRampAnal"].EditedFormattedValue;
				bool RampAnalysisOn = (bool)dgvRampData.Rows[e].Cells["colRampAnal"].Value;
				if (RampAnalysisOn)
				{
					dgvRampData.Rows[e].Cells["colEdit"].Style.BackColor = Color.Yellow;
					dgvRampData.Rows[e].Cells["colEdit"].ReadOnly = false;
					// Written into the segment list at click time, so the change stays even if the
					// user then presses Cancel.
					DataSegInput[SegIndex].OffRamp[0].RampAnalysis = true;
				}
				else
				{
					dgvRampData.Rows[e].Cells["colEdit"].Style.BackColor = Color.Empty;
					dgvRampData.Rows[e].Cells["colEdit"].ReadOnly = true;
					DataSegInput[SegIndex].OffRamp[0].RampAnalysis = false;
				}
			}
			if (column == 8)
			{
				// Uses the edited state, so Edit opens the analysis form only while the checkbox
				// shows checked.
				bool Temp2 = (bool)dgvRampData.Rows[e].Cells["colRampAnal"].EditedFormattedValue;

				//If the ramp analysis box is checked, load this form.
				if (Temp2)
				{
					frmRampAnalysis f = new frmRampAnalysis(DataSegInput);
					// Always ramp 0, matching the single grid row.
					int TempIndex = 0;
					RampData OutputRamp = f.ShowDialog(SegIndex, TempIndex, lblIntInfo.Text, this);
					// The analysis result goes into the segment immediately, whatever button
					// closes this dialog later.
					getRampFromPicker(OutputRamp, SegIndex, TempIndex);
				}
			}
		}

		/// <summary>
		/// Copies only the signal fields of the analysis result into the chosen off-ramp entry; the
		/// demand, lanes, lengths and speed from this grid are left alone.
		/// </summary>
		private void getRampFromPicker(RampData RampPicker, int SegIndex, int RampIndex)
		{
			DataSegInput[SegIndex].OffRamp[RampIndex].Length = RampPicker.Length;
			DataSegInput[SegIndex].OffRamp[RampIndex].SigLocation = RampPicker.SigLocation;
			DataSegInput[SegIndex].OffRamp[RampIndex].SigControl = RampPicker.SigControl;
			DataSegInput[SegIndex].OffRamp[RampIndex].SignalCycle = RampPicker.SignalCycle;
			DataSegInput[SegIndex].OffRamp[RampIndex].SignalgC = RampPicker.SignalgC;
			DataSegInput[SegIndex].OffRamp[RampIndex].SignalRTOR = RampPicker.SignalRTOR;
			DataSegInput[SegIndex].OffRamp[RampIndex].SignalDistFromRamp = RampPicker.SignalDistFromRamp;
			DataSegInput[SegIndex].OffRamp[RampIndex].SignalArrivalRate = RampPicker.SignalArrivalRate;
			DataSegInput[SegIndex].OffRamp[RampIndex].SignalArrivalType = RampPicker.SignalArrivalType;
			DataSegInput[SegIndex].OffRamp[RampIndex].SignalLanes = RampPicker.SignalLanes;
		}

		/// <summary>
		/// Runs as the user leaves a cell. Setting e.Cancel keeps focus in the cell until the value
		/// passes, the row's ErrorText shows why, and mdiMain.CellDataError tells the main window
		/// an error is pending.
		/// </summary>
		private void dgvRampData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (dgvRampData.Columns[e.ColumnIndex].Name == "colVehPerHour")
			{
				// Rejects anything that is not a whole number with no sign, such as "-5" or
				// "12.5", before any numeric conversion below.
				if (!InputValidation.IsUnsignedInteger(e.FormattedValue.ToString()))
				{
					dgvRampData.Rows[e.RowIndex].ErrorText = "Ramp demand must be a positive integer value";
					e.Cancel = true;
					mdiMain.CellDataError = true;
				}
				else if (Convert.ToDouble(e.FormattedValue) > 2200 && Convert.ToInt32(dgvRampData.Rows[e.RowIndex].Cells["colNumLanes"].Value) < 2)
				{
					// Reached for demand over 2200 on a one-lane ramp: 3000 with one lane fails
					// here, 3000 with two lanes goes on to the range check, and 5000 with two
					// lanes fails there.
					StringBuilder errMsg = new StringBuilder();
					errMsg.Append("Ramp demand must be less than or equal to ");
					errMsg.Append(2200);
					errMsg.Append(" veh/h/ln.");
					errMsg.ToString();
					dgvRampData.Rows[e.RowIndex].ErrorText = errMsg.ToString();
					e.Cancel = true;
					mdiMain.CellDataError = true;
				}
				else if (Convert.ToDouble(e.FormattedValue) < 0 || Convert.ToDouble(e.FormattedValue) > 4400)

				{
					// 4400 is two lanes at the 2200 per-lane limit.
					dgvRampData.Rows[e.RowIndex].ErrorText = InputValidation.BuildRangeMessage("Ramp demand", 0, 4400);
					e.Cancel = true;
					mdiMain.CellDataError = true;
				}
			}
			if (dgvRampData.Columns[e.ColumnIndex].Name == "colPctHV")
			{
				if (!InputValidation.IsNumeric(e.FormattedValue.ToString()))
				{
					dgvRampData.Rows[e.RowIndex].ErrorText = "% heavy vehicles must be a number";
					e.Cancel = true;
					mdiMain.CellDataError = true;
				}
				else if (Convert.ToDouble(e.FormattedValue) < 0 || Convert.ToDouble(e.FormattedValue) > 100)
				{
					// The column also limits typing to four characters, enough for "100" or
					// "12.5".
					dgvRampData.Rows[e.RowIndex].ErrorText = InputValidation.BuildRangeMessage("% heavy vehicles", 0, 100);
					e.Cancel = true;
					mdiMain.CellDataError = true;
				}

			}
			if (dgvRampData.Columns[e.ColumnIndex].Name == "colNumLanes")
			{
				// Mirrors the demand check from the lane side: it reads the demand cell's
				// committed Value, so a stored demand over 2200 blocks switching the ramp to one
				// lane.
				if (Convert.ToInt32(dgvRampData.Rows[e.RowIndex].Cells["colVehPerHour"].Value) > 2200)
					if (Convert.ToDouble(e.FormattedValue) < 2)
					{
						StringBuilder errMsg = new StringBuilder();
						errMsg.Append("Ramp demand must be less than or equal to ");
						errMsg.Append(2200);
						errMsg.Append(" veh/h/ln.");
						errMsg.ToString();
						dgvRampData.Rows[e.RowIndex].ErrorText = errMsg.ToString();
						e.Cancel = true;
						mdiMain.CellDataError = true;
					}
			}
			if (dgvRampData.Columns[e.ColumnIndex].Name == "colAccelDecelLength")
			{
				if (!InputValidation.IsNumeric(e.FormattedValue.ToString()))
				{
					dgvRampData.Rows[e.RowIndex].ErrorText = "Acceleration/Deceleration lane length must be a number";
					e.Cancel = true;
					mdiMain.CellDataError = true;
				}
				else if (Convert.ToDouble(e.FormattedValue) < 0 || Convert.ToDouble(e.FormattedValue) > 1500)

				{
					// Accepts 0 to 1500 inclusive, matching the column's tooltip.
					dgvRampData.Rows[e.RowIndex].ErrorText = InputValidation.BuildRangeMessage("Accel/Decel Lane Length", 0, 1500);
					e.Cancel = true;
					mdiMain.CellDataError = true;
				}
			}
			if (dgvRampData.Columns[e.ColumnIndex].Name == "colFFS")
			{
				if (!InputValidation.IsNumeric(e.FormattedValue.ToString()))
				{
					dgvRampData.Rows[e.RowIndex].ErrorText = "Ramp FFS must be a number";
					e.Cancel = true;
					mdiMain.CellDataError = true;
				}
				else if (Convert.ToDouble(e.FormattedValue) < 20 || Convert.ToDouble(e.FormattedValue) > 75)
				{
					// Accepts 20 to 75 inclusive; 19.9 and 75.1 both fail.
					dgvRampData.Rows[e.RowIndex].ErrorText = InputValidation.BuildRangeMessage("Ramp FFS", 20, 75);
					e.Cancel = true;
					mdiMain.CellDataError = true;
				}

			}
		}

		/// <summary>
		/// This function removes the error text for the corresponding cell.  
		/// When we run into a problem with the automatic removal of the cell
		/// data error, then we can remove these functions.
		/// </summary>
		private void dgvRampData_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			// CellValidated runs only after validation passes, so the flag is cleared here.
			// colNumLanes is not listed, so a flag raised by the lane check stays set until one of
			// these four columns validates.
			if (dgvRampData.Columns[e.ColumnIndex].Name == "colVehPerHour")
				mdiMain.CellDataError = false;
			if (dgvRampData.Columns[e.ColumnIndex].Name == "colPctHV")
				mdiMain.CellDataError = false;
			if (dgvRampData.Columns[e.ColumnIndex].Name == "colAccelDecelLength")
				mdiMain.CellDataError = false;
			if (dgvRampData.Columns[e.ColumnIndex].Name == "colFFS")
				mdiMain.CellDataError = false;
		}

		/// <summary>
		/// This function highlights the cell that is being edited.
		/// </summary>
		private void dgvRampData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// The yellow marks the cell while it is being edited and is removed in
			// dgvRampData_CellEndEdit.
			dgvRampData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Yellow;
		}

		/// <summary>
		/// This function removes the error text for the corresponding cell.  
		/// When we run into a problem with the automatic removal of the cell
		/// data error, then we can remove these functions.
		/// </summary>
		private void dgvRampData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Editing ends only once validation lets the cell go, so any message left by an
			// earlier failure can be cleared.
			dgvRampData.Rows[e.RowIndex].ErrorText = string.Empty;
			dgvRampData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Empty;
		}

		private void frmRampSeg_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void frmRampSeg_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Sends a close from any path through closeFormOne, so IsOpen is cleared.
			closeFormOne();
		}

		/// <summary>
		/// This function is being used because previously, we noticed problems with
		/// calling the closeform() function more than once and erratic behavior of the
		/// data cell; thus, this should stay.
		/// </summary>
		private void closeFormOne()
		{
			// Cleared before Close so that code reading the flag during the close already sees the
			// dialog as gone.
			frmRampSeg.IsOpen = false;
			// Under Mono a modal dialog that is only disposed leaves its owner disabled, so it is
			// closed first.
			Close();
			// The Ramp array is still returned by ShowDialog after this, since disposal releases
			// the controls, not that field.
			Dispose();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose, not from a finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgvRampData = new System.Windows.Forms.DataGridView();
			this.colRampNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colRampType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colVehPerHour = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPctHV = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colNumLanes = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colAccelDecelLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colFFS = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colRampAnal = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colEdit = new System.Windows.Forms.DataGridViewButtonColumn();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblIntInfo = new System.Windows.Forms.Label();
			this.tTip = new System.Windows.Forms.ToolTip(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.picInt = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.dgvRampData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picInt)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvRampData
			// 
			this.dgvRampData.AllowUserToAddRows = false;
			this.dgvRampData.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dgvRampData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvRampData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvRampData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvRampData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colRampNum,
			this.colRampType,
			this.colVehPerHour,
			this.colPctHV,
			this.colNumLanes,
			this.colAccelDecelLength,
			this.colFFS,
			this.colRampAnal,
			this.colEdit});
			this.dgvRampData.Location = new System.Drawing.Point(12, 336);
			this.dgvRampData.Name = "dgvRampData";
			this.dgvRampData.Size = new System.Drawing.Size(508, 80);
			this.dgvRampData.TabIndex = 1;
			this.dgvRampData.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvRampData_CellBeginEdit);
			this.dgvRampData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRampData_CellContentClick);
			this.dgvRampData.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRampData_CellContentDoubleClick);
			this.dgvRampData.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRampData_CellEndEdit);
			this.dgvRampData.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRampData_CellValidated);
			this.dgvRampData.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvRampData_CellValidating);
			// 
			// colRampNum
			// 
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.colRampNum.DefaultCellStyle = dataGridViewCellStyle3;
			this.colRampNum.HeaderText = "Ramp Number";
			this.colRampNum.Name = "colRampNum";
			this.colRampNum.ReadOnly = true;
			this.colRampNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colRampNum.Visible = false;
			this.colRampNum.Width = 50;
			// 
			// colRampType
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colRampType.DefaultCellStyle = dataGridViewCellStyle4;
			this.colRampType.HeaderText = "Ramp Type";
			this.colRampType.Name = "colRampType";
			this.colRampType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colRampType.Visible = false;
			this.colRampType.Width = 60;
			// 
			// colVehPerHour
			// 
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colVehPerHour.DefaultCellStyle = dataGridViewCellStyle5;
			this.colVehPerHour.HeaderText = "Demand (veh/h)";
			this.colVehPerHour.Name = "colVehPerHour";
			this.colVehPerHour.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colVehPerHour.ToolTipText = "Acceptable Range: 0 - 4400";
			this.colVehPerHour.Width = 50;
			// 
			// colPctHV
			// 
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colPctHV.DefaultCellStyle = dataGridViewCellStyle6;
			this.colPctHV.HeaderText = "% Heavy Vehicles";
			this.colPctHV.MaxInputLength = 4;
			this.colPctHV.Name = "colPctHV";
			this.colPctHV.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colPctHV.ToolTipText = "Acceptable Range: 0 - 100";
			this.colPctHV.Width = 60;
			// 
			// colNumLanes
			// 
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colNumLanes.DefaultCellStyle = dataGridViewCellStyle7;
			this.colNumLanes.HeaderText = "Number of Lanes";
			this.colNumLanes.Items.AddRange(new object[] {
			"1",
			"2"});
			this.colNumLanes.Name = "colNumLanes";
			this.colNumLanes.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colNumLanes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.colNumLanes.Width = 75;
			// 
			// colAccelDecelLength
			// 
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colAccelDecelLength.DefaultCellStyle = dataGridViewCellStyle8;
			this.colAccelDecelLength.HeaderText = "Accel/Decel Length";
			this.colAccelDecelLength.Name = "colAccelDecelLength";
			this.colAccelDecelLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colAccelDecelLength.ToolTipText = "Acceptable Range: 0 - 1500 ft";
			this.colAccelDecelLength.Width = 80;
			// 
			// colFFS
			// 
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colFFS.DefaultCellStyle = dataGridViewCellStyle9;
			this.colFFS.HeaderText = "Free Flow Speed";
			this.colFFS.Name = "colFFS";
			this.colFFS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colFFS.ToolTipText = "Acceptable Range: 20 - 75 mi/h";
			this.colFFS.Width = 80;
			// 
			// colRampAnal
			// 
			this.colRampAnal.HeaderText = "Off-Ramp Analysis";
			this.colRampAnal.Name = "colRampAnal";
			this.colRampAnal.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colRampAnal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.colRampAnal.ToolTipText = "Check to enable the edit button";
			this.colRampAnal.Width = 60;
			// 
			// colEdit
			// 
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colEdit.DefaultCellStyle = dataGridViewCellStyle10;
			this.colEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.colEdit.HeaderText = "Edit";
			this.colEdit.Name = "colEdit";
			this.colEdit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colEdit.Text = "Edit";
			this.colEdit.ToolTipText = "Press to edit the off-ramp signal characteristics";
			this.colEdit.UseColumnTextForButtonValue = true;
			this.colEdit.Width = 50;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(296, 433);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(100, 32);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(422, 433);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(98, 32);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblIntInfo
			// 
			this.lblIntInfo.AutoSize = true;
			this.lblIntInfo.Location = new System.Drawing.Point(16, 7);
			this.lblIntInfo.Name = "lblIntInfo";
			this.lblIntInfo.Size = new System.Drawing.Size(36, 13);
			this.lblIntInfo.TabIndex = 4;
			this.lblIntInfo.Text = "Seg #";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Blue;
			this.label1.Location = new System.Drawing.Point(16, 311);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(107, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "Ramp Characteristics";
			// 
			// picInt
			// 
			this.picInt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picInt.Image = global::Freeplan.Properties.Resources.OnRampImage;
			this.picInt.Location = new System.Drawing.Point(12, 33);
			this.picInt.Name = "picInt";
			this.picInt.Size = new System.Drawing.Size(497, 263);
			this.picInt.TabIndex = 0;
			this.picInt.TabStop = false;
			// 
			// frmRampSeg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(545, 477);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblIntInfo);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.dgvRampData);
			this.Controls.Add(this.picInt);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRampSeg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Ramp Data";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRampSeg_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRampSeg_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.dgvRampData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picInt)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
