/*
 * Shows a modal form for entering weaving-segment inputs for one segment of a list the caller
 * passes in. The constructor creates a fresh SegmentData with one on-ramp and one off-ramp.
 * ShowDialog fills the controls from the chosen list entry, blocks until OK or Cancel, and returns
 * that new object. OK copies the controls and the single grid row into it and sets the static
 * ClickOk; Cancel only clears ClickOk, so the same object comes back on both paths. The analysis
 * check box and the Edit button's signal data are written straight into the caller's list entry
 * instead, at once and whichever button closes the form.
 */
using Freeplan.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Freeplan
{
public class frmWeaving : Form
{
    /// <summary>
    /// Static, so it can be read without a reference to the form; set true in the constructor and
    /// false in CloseForm.
    /// </summary>
    public static bool IsOpen = false;
    /// <summary>
    /// Result object handed back by ShowDialog. It starts empty in the constructor; LoadSegmentData
    /// fills lanes, speed and demand, and btnOK_Click fills everything else.
    /// </summary>
    private SegmentData weaveSegment;
    /// <summary>
    /// The caller's list, held by reference. Reads in LoadSegmentData and writes in HandleCellClick
    /// and ApplyOffRampData act on the caller's own SegmentData objects.
    /// </summary>
    private List<SegmentData> segments;
    /// <summary>
    /// One-based only inside ShowDialog for the header text, then zero-based from LoadSegmentData
    /// on, and used that way as the list index by every later method.
    /// </summary>
    private int segmentIndex;
    /// <summary>
    /// Static outcome of the last dialog: true only after btnOK_Click, false after Cancel. It is
    /// the only way to tell the two apart, since ShowDialog returns weaveSegment either way.
    /// </summary>
    public static bool ClickOk;
    private IContainer components;
    private Label lblIntInfo;
    private Label lblNote;
    private PictureBox picInt;
    private Label label2;
    private Label label3;
    private DataGridView dgvRampRoadData;
    private Button btnOK;
    private Button btnCancel;
    private Label label8;
    private NumericUpDown updnMinLaneChangeRR;
    private Label label9;
    private NumericUpDown updnNumWeaveLanes;
    private Label label7;
    private NumericUpDown updnMinLaneChangeRF;
    private GroupBox groupBox1;
    private RadioButton rdoTwoSidedWeave;
    private RadioButton rdoOneSidedWeave;
    private Label label6;
    private Label label5;
    private NumericUpDown updnMinLaneChangeFR;
    private Label label4;
    private NumericUpDown updnShortLength;
    private ContextMenuStrip contextMS;
    private ToolStripMenuItem copyToolStripMenuItem1;
    private DataGridViewComboBoxColumn colOnRFFS;
    private DataGridViewTextBoxColumn colOnRPctTrucks;
    private DataGridViewTextBoxColumn colOnRPctRVs;
    private DataGridViewTextBoxColumn colOnRDemand;
    private DataGridViewTextBoxColumn colOnRampDemAdjFact;
    private DataGridViewTextBoxColumn colRampToRampProp;
    private DataGridViewComboBoxColumn colOffRFFS;
    private DataGridViewTextBoxColumn colOffRPctTrucks;
    private DataGridViewTextBoxColumn colOffRPctRVs;
    private DataGridViewTextBoxColumn colOffRDemand;
    private DataGridViewTextBoxColumn colOffRampDemAdjFact;
    private DataGridViewCheckBoxColumn colRampAnal;
    private DataGridViewButtonColumn colEdit;

    public frmWeaving(List<SegmentData> inputs)
    {
        this.InitializeComponent();
        // The nested initializers assign through the indexers of the OnRamp and OffRamp
        // collections that the SegmentData constructor creates, so each must already have a slot
        // at index 0.
        this.weaveSegment = new SegmentData(SegmentType.Weaving, AreaType.LargeUrbanized)
        {
            OnRamp = { [0] = new RampData() },
            OffRamp = { [0] = new RampData() }
        };
        this.segments = inputs;
        IsOpen = true;
        mdiMain.WriteResultsToXMLfile = false;
    }

    /// <summary>
    /// rowIndex is the zero-based row of the segment. For example, rowIndex 0 shows "Segment # 1",
    /// and LoadSegmentData then subtracts one so segmentIndex is back to 0 for list access.
    /// base.ShowDialog blocks until CloseForm has closed and disposed the form, so weaveSegment is
    /// the only result left to use.
    /// </summary>
    public SegmentData ShowDialog(int rowIndex, string fromStreet, string toStreet, IWin32Window parent)
    {
        this.segmentIndex = rowIndex + 1;
        this.lblIntInfo.Text = "Segment # " + this.segmentIndex + ":  From " + fromStreet + " to " + toStreet;
        this.LoadSegmentData();
        base.ShowDialog(parent);
        return this.weaveSegment;
    }

    /// <summary>
    /// Adds the grid's only row (users can neither add nor delete rows) and fills it from the list
    /// entry. Cell indexes follow the column order in InitializeComponent: 0 on-ramp FFS, 1 on-ramp
    /// % trucks, 3 on-ramp demand, 5 ramp-to-ramp proportion, 6 off-ramp FFS, 7 off-ramp % trucks,
    /// 9 off-ramp demand, 11 analysis check box, 12 Edit button. Columns 2, 4, 8 and 10 are hidden
    /// and left blank.
    /// </summary>
    private void LoadSegmentData()
    {
        int index = this.dgvRampRoadData.Rows.Add(1);
        // Must run exactly once per ShowDialog, because it turns the one-based number back into
        // the list index.
        this.segmentIndex = this.segmentIndex - 1;
        // Value is set while Maximum is still the designer's 10000; Maximum then drops to the
        // segment length, which clamps Value. For example, WeaveDist 1500 on a 1200 ft segment
        // ends at 1200. A WeaveDist above 10000 or below 0 throws here.
        this.updnShortLength.Value = Convert.ToDecimal(this.segments[this.segmentIndex].WeaveInputs.WeaveDist);
        this.updnShortLength.Maximum = (decimal)((double)this.segments[this.segmentIndex].Length);
        this.updnNumWeaveLanes.Value = Convert.ToDecimal(this.segments[this.segmentIndex].WeaveInputs.WeaveLanes);
        this.updnMinLaneChangeFR.Value = Convert.ToDecimal(this.segments[this.segmentIndex].WeaveInputs.MinLaneChangesFwyRamp);
        this.updnMinLaneChangeRF.Value = Convert.ToDecimal(this.segments[this.segmentIndex].WeaveInputs.MinLaneChangesRampFwy);
        this.updnMinLaneChangeRR.Value = Convert.ToDecimal(this.segments[this.segmentIndex].WeaveInputs.MinLaneChangesRampRamp);
        // Neither radio handler reads Checked, and switching buttons raises CheckedChanged on
        // both, so the direct call makes the stored type's handler the last to run. It also covers
        // one-sided, which the designer has already checked and which then raises no event. A type
        // that is neither keeps the designer's one-sided state.
        if (this.segments[this.segmentIndex].WeaveInputs.Type == WeaveType.OneSided)
        {
            this.rdoOneSidedWeave.Checked = true;
            this.rdoOneSidedWeave_CheckedChanged(this, new EventArgs());
        }
        else if (this.segments[this.segmentIndex].WeaveInputs.Type == WeaveType.TwoSided)
        {
            this.rdoTwoSidedWeave.Checked = true;
            this.rdoTwoSidedWeave_CheckedChanged(this, new EventArgs());
        }
        // Numbers go into the cells as strings, with PctHV formatted to two decimals; btnOK_Click
        // converts them back.
        this.dgvRampRoadData.Rows[index].Cells[0].Value = this.segments[this.segmentIndex].OnRamp[0].FFS.ToString();
        this.dgvRampRoadData.Rows[index].Cells[1].Value = this.segments[this.segmentIndex].OnRamp[0].PctHV.ToString("0.00");
        this.dgvRampRoadData.Rows[index].Cells[3].Value = this.segments[this.segmentIndex].OnRamp[0].DemandVeh.ToString();
        this.dgvRampRoadData.Rows[index].Cells[5].Value = this.segments[this.segmentIndex].WeaveInputs.RampToRampProp.ToString();
        this.dgvRampRoadData.Rows[index].Cells[6].Value = this.segments[this.segmentIndex].OffRamp[0].FFS.ToString();
        this.dgvRampRoadData.Rows[index].Cells[7].Value = this.segments[this.segmentIndex].OffRamp[0].PctHV.ToString("0.00");
        this.dgvRampRoadData.Rows[index].Cells[9].Value = this.segments[this.segmentIndex].OffRamp[0].DemandVeh.ToString();
        // Cell 11 receives a bool rather than a string because it belongs to the check-box column.
        this.dgvRampRoadData.Rows[index].Cells[11].Value = this.segments[this.segmentIndex].OffRamp[0].RampAnalysis;
        // Lanes, speed and demand are entered on the segment screen; the caller copies them back
        // from weaveSegment, so they start as the segment's own.
        this.weaveSegment.NumThruLanes = this.segments[this.segmentIndex].NumThruLanes;
        this.weaveSegment.FFSpeed = this.segments[this.segmentIndex].FFSpeed;
        this.weaveSegment.DemandVeh = this.segments[this.segmentIndex].DemandVeh;
    }

    /// <summary>
    /// Enables weave lanes with the range 2 to 3 and both freeway/ramp lane-change inputs, disables
    /// ramp-to-ramp, and shows the one-sided picture. Coming from two-sided mode, raising Minimum
    /// to 2 makes NumericUpDown lift Maximum and clamp the value, so lanes go from 0 to 2.
    /// </summary>
    private void rdoOneSidedWeave_CheckedChanged(object sender, EventArgs args)
    {
        this.updnMinLaneChangeRR.Enabled = false;
        this.updnNumWeaveLanes.Minimum = 2M;
        this.updnNumWeaveLanes.Maximum = 3M;
        this.updnNumWeaveLanes.Enabled = true;
        this.updnMinLaneChangeFR.Enabled = true;
        this.updnMinLaneChangeRF.Enabled = true;
        this.picInt.Image = Resources.WeaveSegImage;
    }

    /// <summary>
    /// Pins weave lanes at 0 by giving the control the range 0 to 0. It also fixes both
    /// freeway/ramp lane changes at 1 and leaves only ramp-to-ramp editable. These forced values
    /// are what btnOK_Click saves for a two-sided weave.
    /// </summary>
    private void rdoTwoSidedWeave_CheckedChanged(object sender, EventArgs args)
    {
        this.updnMinLaneChangeRR.Enabled = true;
        this.updnNumWeaveLanes.Enabled = false;
        this.updnNumWeaveLanes.Minimum = 0M;
        this.updnNumWeaveLanes.Maximum = 0M;
        this.updnNumWeaveLanes.Value = 0M;
        this.updnMinLaneChangeFR.Enabled = false;
        this.updnMinLaneChangeFR.Value = 1M;
        this.updnMinLaneChangeRF.Enabled = false;
        this.updnMinLaneChangeRF.Value = 1M;
        this.picInt.Image = Resources.TwoSidedWeaveImage;
    }

    /// <summary>
    /// Marks the cell yellow while it is being edited; CellEndEdit restores the colour.
    /// </summary>
    private void dgvRampRoadData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
        this.dgvRampRoadData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Yellow;
    }

    /// <summary>
    /// Clears any row error text set by CellValidating, so an error shows only while the rejected
    /// text is still in the cell.
    /// </summary>
    private void dgvRampRoadData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        this.dgvRampRoadData.Rows[e.RowIndex].ErrorText = string.Empty;
        this.dgvRampRoadData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Empty;
    }

    /// <summary>
    /// On a right-click inside a data cell (not a header), attaches the Copy context menu to the
    /// grid, where it stays attached afterwards.
    /// </summary>
    private void dgvRampRoadData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs mouseArgs)
    {
        if (((mouseArgs.Button == (MouseButtons.Right | MouseButtons.None)) && ((mouseArgs.RowIndex != -1) && (mouseArgs.ColumnIndex != -1))) && (mouseArgs.RowIndex != -1))
        {
            try
            {
                int index = 0;
                while (index >= 0)
                {
                    this.dgvRampRoadData.ContextMenuStrip = this.contextMS;
                    break;
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Resets the shared error flag once a cell's value has passed validation.
    /// </summary>
    private void dgvRampRoadData_CellValidated(object sender, DataGridViewCellEventArgs e)
    {
        mdiMain.CellDataError = false;
    }

    /// <summary>
    /// Checks the typed text by column name, not by index. Each failure sets the row error text,
    /// sets e.Cancel so focus stays in the cell, and raises mdiMain.CellDataError. The ranges are:
    /// demand, whole numbers 0 to 4400; % heavy vehicles, 0 to 100; FFS, 20 to 75; ramp-to-ramp
    /// proportion, 0 to 1. For example, demand "5000" passes the integer test but is still
    /// rejected.
    /// </summary>
    private void dgvRampRoadData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
        if (this.dgvRampRoadData.Columns[e.ColumnIndex].Name == "colOnRDemand")
        {
            if (!InputValidation.IsUnsignedInteger(e.FormattedValue.ToString()))
            {
                this.dgvRampRoadData.Rows[e.RowIndex].ErrorText = "Ramp demand must be a positive integer value";
                e.Cancel = true;
                mdiMain.CellDataError = true;
            }
            else if ((Convert.ToDouble(e.FormattedValue) > 2200.0) && (Convert.ToInt32(this.dgvRampRoadData.Rows[e.RowIndex].Cells[3].Value) < 2))
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("Ramp demand must be less than or equal to ");
                builder.Append(2200);
                builder.Append(" veh/h/ln.");
                builder.ToString();
                this.dgvRampRoadData.Rows[e.RowIndex].ErrorText = builder.ToString();
                e.Cancel = true;
                mdiMain.CellDataError = true;
            }
            else if ((Convert.ToDouble(e.FormattedValue) < 0.0) || (Convert.ToDouble(e.FormattedValue) > 4400.0))
            {
                this.dgvRampRoadData.Rows[e.RowIndex].ErrorText = InputValidation.BuildRangeMessage("Ramp demand", 0.0, 4400.0);
                e.Cancel = true;
                mdiMain.CellDataError = true;
            }
        }
        else if ((this.dgvRampRoadData.Columns[e.ColumnIndex].Name == "colOnRPctTrucks") || (this.dgvRampRoadData.Columns[e.ColumnIndex].Name == "colOffRPctTrucks"))
        {
            if (!InputValidation.IsNumeric(e.FormattedValue.ToString()))
            {
                this.dgvRampRoadData.Rows[e.RowIndex].ErrorText = "% heavy vehicles must be a number";
                e.Cancel = true;
                mdiMain.CellDataError = true;
            }
            else if ((Convert.ToDouble(e.FormattedValue) < 0.0) || (Convert.ToDouble(e.FormattedValue) > 100.0))
            {
                this.dgvRampRoadData.Rows[e.RowIndex].ErrorText = InputValidation.BuildRangeMessage("% heavy vehicles", 0.0, 100.0);
                e.Cancel = true;
                mdiMain.CellDataError = true;
            }
        }
        else if (this.dgvRampRoadData.Columns[e.ColumnIndex].Name == "colOnRFFS")
        {
            if (!InputValidation.IsNumeric(e.FormattedValue.ToString()))
            {
                this.dgvRampRoadData.Rows[e.RowIndex].ErrorText = "Ramp FFS must be a number";
                e.Cancel = true;
                mdiMain.CellDataError = true;
            }
            else if ((Convert.ToDouble(e.FormattedValue) < 20.0) || (Convert.ToDouble(e.FormattedValue) > 75.0))
            {
                this.dgvRampRoadData.Rows[e.RowIndex].ErrorText = InputValidation.BuildRangeMessage("Ramp FFS", 20.0, 75.0);
                e.Cancel = true;
                mdiMain.CellDataError = true;
            }
        }
        else if (this.dgvRampRoadData.Columns[e.ColumnIndex].Name == "colRampToRampProp")
        {
            if (!InputValidation.IsNumeric(e.FormattedValue.ToString()))
            {
                this.dgvRampRoadData.Rows[e.RowIndex].ErrorText = "Ramp-To-Ramp Proportion must be a number";
                e.Cancel = true;
                mdiMain.CellDataError = true;
            }
            else if ((Convert.ToDouble(e.FormattedValue) < 0.0) || (Convert.ToDouble(e.FormattedValue) > 1.0))
            {
                this.dgvRampRoadData.Rows[e.RowIndex].ErrorText = InputValidation.BuildRangeMessage("Ramp-To-Ramp Proportion", 0.0, 1.0);
                e.Cancel = true;
                mdiMain.CellDataError = true;
            }
        }
        else if (this.dgvRampRoadData.Columns[e.ColumnIndex].Name == "colOffRDemand")
        {
            if (!InputValidation.IsUnsignedInteger(e.FormattedValue.ToString()))
            {
                this.dgvRampRoadData.Rows[e.RowIndex].ErrorText = "Ramp demand must be a positive integer value";
                e.Cancel = true;
                mdiMain.CellDataError = true;
            }
            else if ((Convert.ToDouble(e.FormattedValue) > 2200.0) && (Convert.ToInt32(this.dgvRampRoadData.Rows[e.RowIndex].Cells[9].Value) < 2))
            {
                StringBuilder builder2 = new StringBuilder();
                builder2.Append("Ramp demand must be less than or equal to ");
                builder2.Append(2200);
                builder2.Append(" veh/h/ln.");
                builder2.ToString();
                this.dgvRampRoadData.Rows[e.RowIndex].ErrorText = builder2.ToString();
                e.Cancel = true;
                mdiMain.CellDataError = true;
            }
            else if ((Convert.ToDouble(e.FormattedValue) < 0.0) || (Convert.ToDouble(e.FormattedValue) > 4400.0))
            {
                this.dgvRampRoadData.Rows[e.RowIndex].ErrorText = InputValidation.BuildRangeMessage("Ramp demand", 0.0, 4400.0);
                e.Cancel = true;
                mdiMain.CellDataError = true;
            }
        }
        else if (this.dgvRampRoadData.Columns[e.ColumnIndex].Name == "colOffRampPctTrucks")
        {
            if (!InputValidation.IsNumeric(e.FormattedValue.ToString()))
            {
                this.dgvRampRoadData.Rows[e.RowIndex].ErrorText = "% heavy vehicles must be a number";
                e.Cancel = true;
                mdiMain.CellDataError = true;
            }
            else if ((Convert.ToDouble(e.FormattedValue) < 0.0) || (Convert.ToDouble(e.FormattedValue) > 100.0))
            {
                this.dgvRampRoadData.Rows[e.RowIndex].ErrorText = InputValidation.BuildRangeMessage("% heavy vehicles", 0.0, 100.0);
                e.Cancel = true;
                mdiMain.CellDataError = true;
            }
        }
        else if (this.dgvRampRoadData.Columns[e.ColumnIndex].Name == "colOffRFFS")
        {
            if (!InputValidation.IsNumeric(e.FormattedValue.ToString()))
            {
                this.dgvRampRoadData.Rows[e.RowIndex].ErrorText = "Ramp FFS must be a number";
                e.Cancel = true;
                mdiMain.CellDataError = true;
            }
            else if ((Convert.ToDouble(e.FormattedValue) < 20.0) || (Convert.ToDouble(e.FormattedValue) > 75.0))
            {
                this.dgvRampRoadData.Rows[e.RowIndex].ErrorText = InputValidation.BuildRangeMessage("Ramp FFS", 20.0, 75.0);
                e.Cancel = true;
                mdiMain.CellDataError = true;
            }
        }
    }

    /// <summary>
    /// Copies every input into weaveSegment without rechecking it, so it depends on CellValidating
    /// having kept bad text out of the cells. Grid row 0 is the only row. Convert.ToInt32 turns the
    /// FFS strings and the up-down decimals into ints. Cell 11 is read through
    /// EditedFormattedValue, so a box toggled but not yet committed still counts.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs args)
    {
        if (this.rdoOneSidedWeave.Checked)
        {
            this.weaveSegment.WeaveInputs.Type = WeaveType.OneSided;
        }
        else if (this.rdoTwoSidedWeave.Checked)
        {
            this.weaveSegment.WeaveInputs.Type = WeaveType.TwoSided;
        }
        this.weaveSegment.WeaveInputs.WeaveDist = Convert.ToInt32(this.updnShortLength.Value);
        this.weaveSegment.WeaveInputs.WeaveLanes = Convert.ToInt32(this.updnNumWeaveLanes.Value);
        this.weaveSegment.WeaveInputs.MinLaneChangesFwyRamp = Convert.ToInt32(this.updnMinLaneChangeFR.Value);
        this.weaveSegment.WeaveInputs.MinLaneChangesRampFwy = Convert.ToInt32(this.updnMinLaneChangeRF.Value);
        this.weaveSegment.WeaveInputs.MinLaneChangesRampRamp = Convert.ToInt32(this.updnMinLaneChangeRR.Value);
        this.weaveSegment.OnRamp[0].DemandVeh = Convert.ToInt32(this.dgvRampRoadData.Rows[0].Cells[3].Value);
        this.weaveSegment.OnRamp[0].PctHV = Convert.ToDouble(this.dgvRampRoadData.Rows[0].Cells[1].Value);
        this.weaveSegment.OnRamp[0].FFS = Convert.ToInt32(this.dgvRampRoadData.Rows[0].Cells[0].Value);
        this.weaveSegment.WeaveInputs.RampToRampProp = Convert.ToDouble(this.dgvRampRoadData.Rows[0].Cells[5].Value);
        this.weaveSegment.OffRamp[0].DemandVeh = Convert.ToInt32(this.dgvRampRoadData.Rows[0].Cells[9].Value);
        this.weaveSegment.OffRamp[0].PctHV = Convert.ToDouble(this.dgvRampRoadData.Rows[0].Cells[7].Value);
        this.weaveSegment.OffRamp[0].FFS = Convert.ToInt32(this.dgvRampRoadData.Rows[0].Cells[6].Value);
        this.weaveSegment.OffRamp[0].RampAnalysis = Convert.ToBoolean(this.dgvRampRoadData.Rows[0].Cells[11].EditedFormattedValue);
        // Set before CloseForm so the value is in place by the time ShowDialog returns.
        ClickOk = true;
        this.CloseForm();
    }

    private void btnCancel_Click(object sender, EventArgs args)
    {
        // weaveSegment keeps only what LoadSegmentData put in it, and ShowDialog still returns it,
        // so ClickOk alone marks the cancel.
        ClickOk = false;
        this.CloseForm();
    }

    private void CloseForm()
    {
        // Cleared first so the flag is already false when control returns from ShowDialog.
        IsOpen = false;
        // Closing ends the modal ShowDialog (under Mono a dialog only disposed leaves its owner
        // disabled). weaveSegment stays readable because it is a field returned afterwards.
        base.Close();
        // Closing a modal form does not dispose it, so Dispose is called here. After this the form
        // cannot be shown again, and each dialog needs a new instance.
        base.Dispose();
    }

    /// <summary>
    /// Click and double-click both go to the same handler.
    /// </summary>
    private void dgvRampRoadData_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        this.HandleCellClick(e.RowIndex, e.ColumnIndex);
    }

    private void dgvRampRoadData_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        this.HandleCellClick(e.RowIndex, e.ColumnIndex);
    }

    /// <summary>
    /// Column 11 toggles the off-ramp analysis box and enables or disables the Edit button. Column
    /// 12 opens the signal editor only while the box is checked. Both write to the caller's list
    /// entry at segmentIndex rather than to weaveSegment, so these changes remain even after
    /// Cancel.
    /// </summary>
    private void HandleCellClick(int rowIndex, int columnIndex)
    {
        if (columnIndex == 11)
        {
            DataGridViewCell cell = this.dgvRampRoadData.Rows[rowIndex].Cells[11];
            // EditedFormattedValue holds the state the click just produced; copying it into Value
            // commits it, so the cast below reads the new state.
            object obj2 = (bool)this.dgvRampRoadData.Rows[rowIndex].Cells[11].EditedFormattedValue;
            cell.Value = obj2;
            bool rampAnalysis = (bool)this.dgvRampRoadData.Rows[rowIndex].Cells[11].Value;
            if (rampAnalysis)
            {
                // Yellow and writable mark the Edit button as usable; the else branch greys it out
                // and locks it.
                this.dgvRampRoadData.Rows[rowIndex].Cells[12].Style.BackColor = Color.Yellow;
                this.dgvRampRoadData.Rows[rowIndex].Cells[12].ReadOnly = false;
                this.segments[this.segmentIndex].OffRamp[0].RampAnalysis = true;
            }
            else
            {
                this.dgvRampRoadData.Rows[rowIndex].Cells[12].Style.BackColor = Color.Empty;
                this.dgvRampRoadData.Rows[rowIndex].Cells[12].ReadOnly = true;
                this.segments[this.segmentIndex].OffRamp[0].RampAnalysis = false;
            }
        }
        else if (columnIndex == 12)
        {
            bool flag = (bool)this.dgvRampRoadData.Rows[rowIndex].Cells[11].EditedFormattedValue;
            if (flag)
            {
                // A new ramp-analysis form is built on each click over the same list; rampColumn 0
                // selects the segment's only off-ramp.
                frmRampAnalysis analysis = new frmRampAnalysis(this.segments);
                int rampColumn = 0;
                this.ApplyOffRampData(analysis.ShowDialog(this.segmentIndex, rampColumn, this.lblIntInfo.Text, this), this.segmentIndex, rampColumn);
            }
        }
    }

    /// <summary>
    /// Copies only the length and the signal fields from ramp into the list entry. That off-ramp's
    /// FFS, heavy vehicles, demand and RampAnalysis flag keep their values. The indexes are not
    /// range-checked here.
    /// </summary>
    private void ApplyOffRampData(RampData ramp, int segIndex, int rampIndex)
    {
        this.segments[segIndex].OffRamp[rampIndex].Length = ramp.Length;
        this.segments[segIndex].OffRamp[rampIndex].SigLocation = ramp.SigLocation;
        this.segments[segIndex].OffRamp[rampIndex].SigControl = ramp.SigControl;
        this.segments[segIndex].OffRamp[rampIndex].SignalCycle = ramp.SignalCycle;
        this.segments[segIndex].OffRamp[rampIndex].SignalgC = ramp.SignalgC;
        this.segments[segIndex].OffRamp[rampIndex].SignalRTOR = ramp.SignalRTOR;
        this.segments[segIndex].OffRamp[rampIndex].SignalDistFromRamp = ramp.SignalDistFromRamp;
        this.segments[segIndex].OffRamp[rampIndex].SignalArrivalRate = ramp.SignalArrivalRate;
        this.segments[segIndex].OffRamp[rampIndex].SignalArrivalType = ramp.SignalArrivalType;
        this.segments[segIndex].OffRamp[rampIndex].SignalLanes = ramp.SignalLanes;
    }

    /// <summary>
    /// Disposes the designer container, which owns the context menu, before the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and lays out the controls. The order in Columns.AddRange fixes the cell indexes used
    /// by LoadSegmentData, btnOK_Click and HandleCellClick, so adding, removing or reordering
    /// columns means updating those numbers.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        DataGridViewCellStyle style = new DataGridViewCellStyle
        {
            BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0)
        };
        DataGridViewCellStyle style2 = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight
        };
        DataGridViewCellStyle style3 = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight
        };
        DataGridViewCellStyle style4 = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight
        };
        DataGridViewCellStyle style5 = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight
        };
        DataGridViewCellStyle style6 = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight
        };
        DataGridViewCellStyle style7 = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight
        };
        DataGridViewCellStyle style8 = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight
        };
        DataGridViewCellStyle style9 = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight
        };
        DataGridViewCellStyle style10 = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight
        };
        DataGridViewCellStyle style11 = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight
        };
        DataGridViewCellStyle style12 = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight
        };
        DataGridViewCellStyle style13 = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight
        };
        DataGridViewCellStyle style14 = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight
        };
        DataGridViewCellStyle style15 = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight
        };
        this.lblIntInfo = new Label();
        this.lblNote = new Label();
        this.label2 = new Label();
        this.label3 = new Label();
        this.dgvRampRoadData = new DataGridView();
        this.colOnRFFS = new DataGridViewComboBoxColumn();
        this.colOnRPctTrucks = new DataGridViewTextBoxColumn();
        this.colOnRPctRVs = new DataGridViewTextBoxColumn();
        this.colOnRDemand = new DataGridViewTextBoxColumn();
        this.colOnRampDemAdjFact = new DataGridViewTextBoxColumn();
        this.colRampToRampProp = new DataGridViewTextBoxColumn();
        this.colOffRFFS = new DataGridViewComboBoxColumn();
        this.colOffRPctTrucks = new DataGridViewTextBoxColumn();
        this.colOffRPctRVs = new DataGridViewTextBoxColumn();
        this.colOffRDemand = new DataGridViewTextBoxColumn();
        this.colOffRampDemAdjFact = new DataGridViewTextBoxColumn();
        this.colRampAnal = new DataGridViewCheckBoxColumn();
        this.colEdit = new DataGridViewButtonColumn();
        this.btnOK = new Button();
        this.btnCancel = new Button();
        this.label8 = new Label();
        this.updnMinLaneChangeRR = new NumericUpDown();
        this.label9 = new Label();
        this.updnNumWeaveLanes = new NumericUpDown();
        this.label7 = new Label();
        this.updnMinLaneChangeRF = new NumericUpDown();
        this.groupBox1 = new GroupBox();
        this.rdoTwoSidedWeave = new RadioButton();
        this.rdoOneSidedWeave = new RadioButton();
        this.label6 = new Label();
        this.label5 = new Label();
        this.updnMinLaneChangeFR = new NumericUpDown();
        this.label4 = new Label();
        this.updnShortLength = new NumericUpDown();
        this.contextMS = new ContextMenuStrip(this.components);
        this.copyToolStripMenuItem1 = new ToolStripMenuItem();
        this.picInt = new PictureBox();
        ((ISupportInitialize)this.dgvRampRoadData).BeginInit();
        ((ISupportInitialize)this.updnMinLaneChangeRR).BeginInit();
        ((ISupportInitialize)this.updnNumWeaveLanes).BeginInit();
        ((ISupportInitialize)this.updnMinLaneChangeRF).BeginInit();
        this.groupBox1.SuspendLayout();
        ((ISupportInitialize)this.updnMinLaneChangeFR).BeginInit();
        ((ISupportInitialize)this.updnShortLength).BeginInit();
        this.contextMS.SuspendLayout();
        ((ISupportInitialize)this.picInt).BeginInit();
        base.SuspendLayout();
        this.lblIntInfo.AutoSize = true;
        this.lblIntInfo.Location = new Point(0x19, 9);
        this.lblIntInfo.Name = "lblIntInfo";
        this.lblIntInfo.Size = new Size(0x24, 13);
        this.lblIntInfo.TabIndex = 0x19;
        this.lblIntInfo.Text = "Seg #";
        this.lblNote.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblNote.ForeColor = Color.Blue;
        this.lblNote.Location = new Point(0x19, 0x20);
        this.lblNote.Name = "lblNote";
        this.lblNote.Size = new Size(0x1c1, 0x11);
        this.lblNote.TabIndex = 0x1f;
        this.lblNote.Text = "Note: The % Trucks, % RVs,  and Demand inputs can only be modified for the first segment. ";
        this.label2.BorderStyle = BorderStyle.Fixed3D;
        this.label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.label2.Location = new Point(0x36, 0x156);
        this.label2.Name = "label2";
        this.label2.Size = new Size(0xbf, 0x17);
        this.label2.TabIndex = 0x21;
        this.label2.Text = "On-Ramp Roadway";
        this.label2.TextAlign = ContentAlignment.MiddleCenter;
        this.label3.BorderStyle = BorderStyle.Fixed3D;
        this.label3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.label3.Location = new Point(0x141, 0x156);
        this.label3.Name = "label3";
        this.label3.Size = new Size(0x14d, 0x17);
        this.label3.TabIndex = 0x22;
        this.label3.Text = "Off-Ramp Roadway";
        this.label3.TextAlign = ContentAlignment.MiddleCenter;
        this.dgvRampRoadData.AllowUserToAddRows = false;
        this.dgvRampRoadData.AllowUserToDeleteRows = false;
        this.dgvRampRoadData.AlternatingRowsDefaultCellStyle = style;
        style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
        style2.BackColor = SystemColors.Control;
        style2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        style2.ForeColor = SystemColors.WindowText;
        style2.SelectionBackColor = SystemColors.Highlight;
        style2.SelectionForeColor = SystemColors.HighlightText;
        style2.WrapMode = DataGridViewTriState.True;
        this.dgvRampRoadData.ColumnHeadersDefaultCellStyle = style2;
        this.dgvRampRoadData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvRampRoadData.Columns.AddRange(new DataGridViewColumn[] { this.colOnRFFS, this.colOnRPctTrucks, this.colOnRPctRVs, this.colOnRDemand, this.colOnRampDemAdjFact, this.colRampToRampProp, this.colOffRFFS, this.colOffRPctTrucks, this.colOffRPctRVs, this.colOffRDemand, this.colOffRampDemAdjFact, this.colRampAnal, this.colEdit });
        style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
        style3.BackColor = SystemColors.Window;
        style3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        style3.ForeColor = SystemColors.ControlText;
        style3.SelectionBackColor = SystemColors.Highlight;
        style3.SelectionForeColor = SystemColors.HighlightText;
        style3.WrapMode = DataGridViewTriState.False;
        this.dgvRampRoadData.DefaultCellStyle = style3;
        this.dgvRampRoadData.Location = new Point(12, 368);
        this.dgvRampRoadData.Name = "dgvRampRoadData";
        style4.Alignment = DataGridViewContentAlignment.MiddleLeft;
        style4.BackColor = SystemColors.Control;
        style4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        style4.ForeColor = SystemColors.WindowText;
        style4.SelectionBackColor = SystemColors.Highlight;
        style4.SelectionForeColor = SystemColors.HighlightText;
        style4.WrapMode = DataGridViewTriState.True;
        this.dgvRampRoadData.RowHeadersDefaultCellStyle = style4;
        this.dgvRampRoadData.Size = new Size(0x289, 0x5f);
        this.dgvRampRoadData.TabIndex = 0x23;
        this.dgvRampRoadData.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgvRampRoadData_CellBeginEdit);
        this.dgvRampRoadData.CellContentClick += new DataGridViewCellEventHandler(this.dgvRampRoadData_CellContentClick);
        this.dgvRampRoadData.CellContentDoubleClick += new DataGridViewCellEventHandler(this.dgvRampRoadData_CellContentDoubleClick);
        this.dgvRampRoadData.CellEndEdit += new DataGridViewCellEventHandler(this.dgvRampRoadData_CellEndEdit);
        this.dgvRampRoadData.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgvRampRoadData_CellMouseDown);
        this.dgvRampRoadData.CellValidated += new DataGridViewCellEventHandler(this.dgvRampRoadData_CellValidated);
        this.dgvRampRoadData.CellValidating += new DataGridViewCellValidatingEventHandler(this.dgvRampRoadData_CellValidating);
        style5.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.colOnRFFS.DefaultCellStyle = style5;
        this.colOnRFFS.HeaderText = "Free Flow Speed (mi/h)";
        this.colOnRFFS.Items.AddRange(new object[] { "20", "25", "30", "35", "40", "45", "50" });
        this.colOnRFFS.Name = "colOnRFFS";
        this.colOnRFFS.Resizable = DataGridViewTriState.True;
        this.colOnRFFS.ToolTipText = "Acceptable Range: 20 - 75 mi/h";
        this.colOnRFFS.Width = 80;
        style6.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.colOnRPctTrucks.DefaultCellStyle = style6;
        this.colOnRPctTrucks.HeaderText = "% Trucks";
        this.colOnRPctTrucks.MaxInputLength = 4;
        this.colOnRPctTrucks.Name = "colOnRPctTrucks";
        this.colOnRPctTrucks.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.colOnRPctTrucks.ToolTipText = "Acceptable Range: 0 - 100";
        this.colOnRPctTrucks.Width = 0x3c;
        style7.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.colOnRPctRVs.DefaultCellStyle = style7;
        this.colOnRPctRVs.HeaderText = "% RVs";
        this.colOnRPctRVs.MaxInputLength = 4;
        this.colOnRPctRVs.Name = "colOnRPctRVs";
        this.colOnRPctRVs.Visible = false;
        this.colOnRPctRVs.Width = 0x41;
        style8.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.colOnRDemand.DefaultCellStyle = style8;
        this.colOnRDemand.HeaderText = "Demand (veh/h)";
        this.colOnRDemand.MaxInputLength = 5;
        this.colOnRDemand.Name = "colOnRDemand";
        this.colOnRDemand.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.colOnRDemand.ToolTipText = "Acceptable Range: 0 - 4400";
        this.colOnRDemand.Width = 50;
        style9.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.colOnRampDemAdjFact.DefaultCellStyle = style9;
        this.colOnRampDemAdjFact.HeaderText = "Demand Adj. Fact.";
        this.colOnRampDemAdjFact.Name = "colOnRampDemAdjFact";
        this.colOnRampDemAdjFact.Visible = false;
        this.colOnRampDemAdjFact.Width = 0x4e;
        style10.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.colRampToRampProp.DefaultCellStyle = style10;
        this.colRampToRampProp.HeaderText = "Ramp To Ramp Proportion";
        this.colRampToRampProp.MaxInputLength = 4;
        this.colRampToRampProp.Name = "colRampToRampProp";
        this.colRampToRampProp.Width = 80;
        style11.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.colOffRFFS.DefaultCellStyle = style11;
        this.colOffRFFS.HeaderText = "Free Flow Speed (mi/h)";
        this.colOffRFFS.Items.AddRange(new object[] { "20", "25", "30", "35", "40", "45", "50" });
        this.colOffRFFS.Name = "colOffRFFS";
        this.colOffRFFS.Resizable = DataGridViewTriState.True;
        this.colOffRFFS.SortMode = DataGridViewColumnSortMode.Automatic;
        this.colOffRFFS.Width = 0x5f;
        style12.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.colOffRPctTrucks.DefaultCellStyle = style12;
        this.colOffRPctTrucks.HeaderText = "% Trucks";
        this.colOffRPctTrucks.MaxInputLength = 4;
        this.colOffRPctTrucks.Name = "colOffRPctTrucks";
        this.colOffRPctTrucks.Width = 0x3c;
        style13.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.colOffRPctRVs.DefaultCellStyle = style13;
        this.colOffRPctRVs.HeaderText = "% RVs";
        this.colOffRPctRVs.MaxInputLength = 4;
        this.colOffRPctRVs.Name = "colOffRPctRVs";
        this.colOffRPctRVs.Visible = false;
        this.colOffRPctRVs.Width = 0x41;
        style14.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.colOffRDemand.DefaultCellStyle = style14;
        this.colOffRDemand.HeaderText = "Demand (veh/h)";
        this.colOffRDemand.MaxInputLength = 5;
        this.colOffRDemand.Name = "colOffRDemand";
        this.colOffRDemand.Width = 50;
        style15.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.colOffRampDemAdjFact.DefaultCellStyle = style15;
        this.colOffRampDemAdjFact.HeaderText = "Demand Adj. Fact.";
        this.colOffRampDemAdjFact.Name = "colOffRampDemAdjFact";
        this.colOffRampDemAdjFact.Visible = false;
        this.colOffRampDemAdjFact.Width = 0x4e;
        this.colRampAnal.HeaderText = "Off-Ramp Analysis";
        this.colRampAnal.Name = "colRampAnal";
        this.colRampAnal.Width = 0x4b;
        this.colEdit.FlatStyle = FlatStyle.Popup;
        this.colEdit.HeaderText = "Edit";
        this.colEdit.Name = "colEdit";
        this.colEdit.Text = "Edit";
        this.colEdit.ToolTipText = "Press to edit the off-ramp signal characteristics";
        this.colEdit.UseColumnTextForButtonValue = true;
        this.colEdit.Width = 50;
        this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnOK.Location = new Point(0x2ba, 368);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new Size(100, 0x20);
        this.btnOK.TabIndex = 0x24;
        this.btnOK.Text = "OK";
        this.btnOK.UseVisualStyleBackColor = true;
        this.btnOK.Click += new EventHandler(this.btnOK_Click);
        this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnCancel.Location = new Point(0x2ba, 0x1ad);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new Size(100, 0x20);
        this.btnCancel.TabIndex = 0x25;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        this.label8.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.label8.ForeColor = Color.Blue;
        this.label8.Location = new Point(0x19, 0x31);
        this.label8.Name = "label8";
        this.label8.Size = new Size(0x29a, 0x17);
        this.label8.TabIndex = 0x2e;
        this.label8.Text = "Note: The number of lanes in the weaving segment includes an aux lane if present.  This input is made on the main segment data screen. ";
        this.updnMinLaneChangeRR.Enabled = false;
        this.updnMinLaneChangeRR.Location = new Point(0x2e7, 0x105);
        this.updnMinLaneChangeRR.Maximum = 3M;
        this.updnMinLaneChangeRR.Name = "updnMinLaneChangeRR";
        this.updnMinLaneChangeRR.Size = new Size(0x43, 20);
        this.updnMinLaneChangeRR.TabIndex = 0x39;
        this.updnMinLaneChangeRR.TextAlign = HorizontalAlignment.Right;
        this.updnMinLaneChangeRR.Value = 1M;
        this.label9.AutoSize = true;
        this.label9.Location = new Point(0x240, 0x107);
        this.label9.Name = "label9";
        this.label9.Size = new Size(0xa1, 13);
        this.label9.TabIndex = 0x38;
        this.label9.Text = "Min. Lane Changes Ramp-Ramp";
        this.updnNumWeaveLanes.Location = new Point(0x2e7, 0xb5);
        this.updnNumWeaveLanes.Maximum = 3M;
        this.updnNumWeaveLanes.Name = "updnNumWeaveLanes";
        this.updnNumWeaveLanes.Size = new Size(0x43, 20);
        this.updnNumWeaveLanes.TabIndex = 0x37;
        this.updnNumWeaveLanes.TextAlign = HorizontalAlignment.Right;
        this.updnNumWeaveLanes.Value = 2M;
        this.label7.AutoSize = true;
        this.label7.Location = new Point(0x279, 0xb7);
        this.label7.Name = "label7";
        this.label7.Size = new Size(0x68, 13);
        this.label7.TabIndex = 0x36;
        this.label7.Text = "# of Weaving Lanes";
        this.updnMinLaneChangeRF.Location = new Point(0x2e7, 0xea);
        this.updnMinLaneChangeRF.Maximum = 3M;
        this.updnMinLaneChangeRF.Name = "updnMinLaneChangeRF";
        this.updnMinLaneChangeRF.Size = new Size(0x43, 20);
        this.updnMinLaneChangeRF.TabIndex = 50;
        this.updnMinLaneChangeRF.TextAlign = HorizontalAlignment.Right;
        this.updnMinLaneChangeRF.Value = 1M;
        this.groupBox1.Controls.Add(this.rdoTwoSidedWeave);
        this.groupBox1.Controls.Add(this.rdoOneSidedWeave);
        this.groupBox1.Location = new Point(0x243, 0x54);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new Size(0xe7, 0x3b);
        this.groupBox1.TabIndex = 0x35;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Weave Configuration";
        this.rdoTwoSidedWeave.AutoSize = true;
        this.rdoTwoSidedWeave.Location = new Point(0x81, 0x1d);
        this.rdoTwoSidedWeave.Name = "rdoTwoSidedWeave";
        this.rdoTwoSidedWeave.Size = new Size(0x4c, 0x11);
        this.rdoTwoSidedWeave.TabIndex = 1;
        this.rdoTwoSidedWeave.Text = "Two-Sided";
        this.rdoTwoSidedWeave.UseVisualStyleBackColor = true;
        this.rdoTwoSidedWeave.CheckedChanged += new EventHandler(this.rdoTwoSidedWeave_CheckedChanged);
        this.rdoOneSidedWeave.AutoSize = true;
        this.rdoOneSidedWeave.Checked = true;
        this.rdoOneSidedWeave.Location = new Point(0x16, 0x1d);
        this.rdoOneSidedWeave.Name = "rdoOneSidedWeave";
        this.rdoOneSidedWeave.Size = new Size(0x4b, 0x11);
        this.rdoOneSidedWeave.TabIndex = 0;
        this.rdoOneSidedWeave.TabStop = true;
        this.rdoOneSidedWeave.Text = "One-Sided";
        this.rdoOneSidedWeave.UseVisualStyleBackColor = true;
        this.rdoOneSidedWeave.CheckedChanged += new EventHandler(this.rdoOneSidedWeave_CheckedChanged);
        this.label6.AutoSize = true;
        this.label6.Location = new Point(0x234, 0xec);
        this.label6.Name = "label6";
        this.label6.Size = new Size(0xad, 13);
        this.label6.TabIndex = 0x34;
        this.label6.Text = "Min. Lane Changes Ramp-Freeway";
        this.label5.AutoSize = true;
        this.label5.Location = new Point(0x234, 210);
        this.label5.Name = "label5";
        this.label5.Size = new Size(0xad, 13);
        this.label5.TabIndex = 0x33;
        this.label5.Text = "Min. Lane Changes Freeway-Ramp";
        this.updnMinLaneChangeFR.Location = new Point(0x2e7, 0xd0);
        this.updnMinLaneChangeFR.Maximum = 3M;
        this.updnMinLaneChangeFR.Name = "updnMinLaneChangeFR";
        this.updnMinLaneChangeFR.Size = new Size(0x43, 20);
        this.updnMinLaneChangeFR.TabIndex = 0x31;
        this.updnMinLaneChangeFR.TextAlign = HorizontalAlignment.Right;
        this.updnMinLaneChangeFR.Value = 1M;
        this.label4.AutoSize = true;
        this.label4.Location = new Point(0x28e, 0x9d);
        this.label4.Name = "label4";
        this.label4.Size = new Size(0x53, 13);
        this.label4.TabIndex = 0x30;
        this.label4.Text = "Short Length (ft)";
        this.updnShortLength.CausesValidation = false;
        this.updnShortLength.Location = new Point(0x2e7, 0x9b);
        this.updnShortLength.Maximum = 10000M;
        this.updnShortLength.Name = "updnShortLength";
        this.updnShortLength.Size = new Size(0x43, 20);
        this.updnShortLength.TabIndex = 0x2f;
        this.updnShortLength.TextAlign = HorizontalAlignment.Right;
        this.contextMS.Items.AddRange(new ToolStripItem[] { this.copyToolStripMenuItem1 });
        this.contextMS.Name = "contextMS";
        this.contextMS.Size = new Size(0x67, 0x1a);
        this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
        this.copyToolStripMenuItem1.Size = new Size(0x66, 0x16);
        this.copyToolStripMenuItem1.Text = "Copy";
        this.picInt.BorderStyle = BorderStyle.Fixed3D;
        this.picInt.Image = Resources.WeaveSegImage;
        this.picInt.Location = new Point(0x16, 0x4b);
        this.picInt.Name = "picInt";
        this.picInt.Size = new Size(0x218, 0xea);
        this.picInt.SizeMode = PictureBoxSizeMode.Zoom;
        this.picInt.TabIndex = 0x20;
        this.picInt.TabStop = false;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(0x338, 0x1d9);
        this.ControlBox = false;
        base.Controls.Add(this.label9);
        base.Controls.Add(this.updnMinLaneChangeRR);
        base.Controls.Add(this.label8);
        base.Controls.Add(this.updnNumWeaveLanes);
        base.Controls.Add(this.label7);
        base.Controls.Add(this.updnMinLaneChangeRF);
        base.Controls.Add(this.groupBox1);
        base.Controls.Add(this.label6);
        base.Controls.Add(this.label5);
        base.Controls.Add(this.updnMinLaneChangeFR);
        base.Controls.Add(this.label4);
        base.Controls.Add(this.updnShortLength);
        base.Controls.Add(this.dgvRampRoadData);
        base.Controls.Add(this.lblNote);
        base.Controls.Add(this.label2);
        base.Controls.Add(this.label3);
        base.Controls.Add(this.picInt);
        base.Controls.Add(this.lblIntInfo);
        base.Controls.Add(this.btnOK);
        base.Controls.Add(this.btnCancel);
        base.Name = "frmWeaving";
        this.Text = "Weaving Segment Data";
        ((ISupportInitialize)this.dgvRampRoadData).EndInit();
        ((ISupportInitialize)this.updnMinLaneChangeRR).EndInit();
        ((ISupportInitialize)this.updnNumWeaveLanes).EndInit();
        ((ISupportInitialize)this.updnMinLaneChangeRF).EndInit();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        ((ISupportInitialize)this.updnMinLaneChangeFR).EndInit();
        ((ISupportInitialize)this.updnShortLength).EndInit();
        this.contextMS.ResumeLayout(false);
        ((ISupportInitialize)this.picInt).EndInit();
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
}
