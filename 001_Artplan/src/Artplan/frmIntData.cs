using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Artplan
{
    /// <summary>
    /// Provides a window for inputting/displaying intersection parameters, such as turning phasing, sat flow, cycle length.
    /// </summary>
    public partial class frmIntData : Form
    {
        #region " VARIABLES "

        /// <summary>
        /// Column positions must match the order of the designer's grid columns. Some handlers pick
        /// columns by these indexes and others by column Name, so both must stay in step. ColExcRT
        /// is the last column and bounds the row-lock loop in ApplyUnits.
        /// </summary>
        private const int ColCrossStreetName = 0;
        private const int ColCycleLen = 1;
        private const int ColGCThru = 2;
        private const int ColArrivalType = 3;
        private const int ColThruLanes = 4;
        private const int ColPctLT = 5;
        private const int ColPctRT = 6;
        private const int ColExcLT = 7;
        private const int ColLTPhasing = 8;
        private const int ColNumLTLanes = 9;
        private const int ColLTLength = 10;
        private const int ColGCLeft = 11;
        private const int ColExcRT = 12;
        private ProjectData projectData;
        private ArterialData[] arterials;
        /// <summary>
        /// The lists are shared with the caller and edited in place. Intersections are 1-based:
        /// grid row r shows intersections[r + 1], and segment r runs from intersection r to r + 1.
        /// </summary>
        private List<IntersectionData> intersections;
        private List<SegmentData> segments;
        private List<SegmentDataMM> segmentsMM;
        /// <summary>
        /// These static fields are shared by every instance of the form and outlive it. IsOpen goes
        /// false only in FormMdiClose.
        /// </summary>
        public static UtilDirtyFormTracker.TrackInputChanges InputChangesTracker;
        public static bool IsOpen = false;
        public static bool SaveFormDataSuccess = false;
        /// <summary>
        /// Holds the value captured by a right-click, which tsFillDown_Click writes down the
        /// column. ConstantTable.GetDouble(210) marks an empty source cell, and fill-down does
        /// nothing then.
        /// </summary>
        public static double CellValueNumeric;
        public static string CellValueString;
        /// <summary>
        /// Grid row and column of the last right-click, used as the fill-down origin.
        /// </summary>
        public int _TableRow;
        public int _TableColumn;
        public static bool gCmessage;

        #endregion

        #region " CONSTRUCTORS "

        public frmIntData(ProjectData pAD, ArterialData[] pCD, List<IntersectionData> pDD, List<SegmentData> pED, List<SegmentDataMM> pFD)
        {
            //This call is required by the designer.
            InitializeComponent();

            projectData = pAD;
            arterials = pCD;
            intersections = pDD;
            segments = pED;
            segmentsMM = pFD;

            dgvIntData.CellValidating += dgvIntData_CellValidating;
            dgvIntData.CellEndEdit += dgvIntData_CellEndEdit;

            dgvIntData.CellFormatting += dgvIntData_CellFormatting;

            // Lets the form see key presses before the focused control does.
            KeyPreview = true;

            InputChangesTracker = new UtilDirtyFormTracker.TrackInputChanges(this);

            // ApplyUnits builds the rows, so it must come after InitializeComponent and after the
            // data lists are assigned.
            ApplyUnits();
            IsOpen = true;

            mdiMain.WriteResultsToXMLfile = false;

            mdiMain.CloseFormError = false;
        }

        #endregion

        #region " EVENTS "

        private void frmIntData_Load(object sender, System.EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
        }

        private void SetInputParams()
        {
            _TableRow = 0;
            _TableColumn = 0;
        }

        #endregion

        #region " SUBROUTINES "

        /// <summary>
        /// Applies the units and Sets all DataGridView columns and rows.
        /// </summary>
        private void ApplyUnits()
        {
            dgvIntData.Columns[ColCycleLen].HeaderCell.Style.ForeColor = Color.Blue;
            dgvIntData.Columns[ColThruLanes].HeaderCell.Style.ForeColor = Color.Blue;
            dgvIntData.Columns[ColExcLT].HeaderCell.Style.ForeColor = Color.Blue;

            // Row editing is allowed only outside StartOver. Deleting also needs more than two
            // intersections, the minimum the form keeps.
            if (!(projectData.Mode == ModeType.StartOver))
            {
                tsbAddRow.Enabled = true;
                tsbInsertRow.Enabled = true;
                if (arterials[0].TotalInts > 2)
                {
                    tsbDeleteRow.Enabled = true;
                }
                else
                {
                    tsbDeleteRow.Enabled = false;
                }
            }
            else
            {
                tsbAddRow.Enabled = false;
                tsbInsertRow.Enabled = false;
                tsbDeleteRow.Enabled = false;
            }

            // StartOver forces a two-intersection, one-segment arterial with default traffic
            // factors and a fully actuated signal at intersection 2.
            if (projectData.Mode == ModeType.StartOver)
            {
                //Set as DefaultValue for the arterial
                arterials[0].Kfactor = ConstantTable.GetDouble(206);
                // K and D must be set before segment 1's DDHV below is derived from them, e.g.
                // AADT 20,000 × K 0.1 × D 0.5 = 1,000 veh/h.
                arterials[0].Dfactor = ConstantTable.GetDouble(185);
                arterials[0].PHF = ConstantTable.GetDouble(207);
                arterials[0].PctHeavyVeh = ConstantTable.GetDouble(180);

                arterials[0].SigControl = SigControlType.FullyActuated;
                intersections[2].CycleLen = ConstantTable.GetInt(143);
                intersections[2].ArvType = 3;

                //Set as DefaultValue for Segment 1 DDHV
                segments[1].DDHV = segments[1].AADT * arterials[0].Kfactor * arterials[0].Dfactor;

                // The counts are fixed before Rows.Add below, because it sizes the grid from
                // TotalInts.
                arterials[0].TotalInts = 2;
                arterials[0].TotalSegs = 1;
            }
            dgvIntData.Rows.Add(arterials[0].TotalInts);

            int i;

            if (mdiMain.ResetIntDefaults == true)
            {
                arterials[0].SigControl = ParmRanges.SigControlDefault[arterials[0].Class];

                // Only intersections 2 to TotalSegs + 1 are reset, each as the downstream end of
                // segment i; intersection 1 keeps its values.
                for (i = 1; i <= arterials[0].TotalSegs; i += 1)
                {
                    intersections[i + 1].SetDefaultValues(arterials[0].Area, arterials[0].Class, arterials[0].SigControl);
                    segments[i].SetDefaultValues(arterials[0].Area, arterials[0].Class);
                    segmentsMM[i].SetDefaultValues(arterials[0].Area);
                }

                // The segment reset flags are cleared too, because the loop has already reset the
                // segments and their multimodal data.
                mdiMain.ResetIntDefaults = false;
                mdiMain.ResetSegDefaults = false;
                mdiMain.ResetSegMMDefaults = false;
            }
            DataGridDisplayIntersections(1, arterials[0].TotalInts);

            // In peak-direction-only analysis the first intersection contributes only its name.
            // All other cells of row 0 are locked and grayed, and the display, save and validation
            // code skip them as well.
            if (projectData.Analysis == DirectionType.PeakDirectionOnly)
            {
                for (i = 1; i <= ColExcRT; i += 1)
                {
                    dgvIntData.Rows[0].Cells[i].ReadOnly = true;
                    dgvIntData.Rows[0].Cells[i].Style.BackColor = Color.DarkGray;
                }
            }
        }

        /// <summary>
        /// Updates the data grid view of the intersection input data.
        /// </summary>
        /// <param name="currRow">index of the first intersection to be displayed in the grid</param>
        /// <param name="endRow">index of the last intersection to be displayed</param>
        private void DataGridDisplayIntersections(int currRow, int endRow)
        {
            // Any failure while filling, such as a missing list entry or grid row, ends the loop
            // and shows one message. Rows already filled stay as they are.
            try
            {
                int i;
                for (i = currRow; i <= endRow; i += 1)
                {
                    if (i == 1 && projectData.Analysis == DirectionType.PeakDirectionOnly)
                    {
                        dgvIntData.Rows[0].Cells[ColCrossStreetName].Value = intersections[1].CrossStreetName;
                        continue;
                    }

                    dgvIntData.Rows[i - 1].Cells[ColCrossStreetName].Value = intersections[i].CrossStreetName;
                    dgvIntData.Rows[i - 1].Cells[ColCycleLen].Value = intersections[i].CycleLen.ToString();
                    dgvIntData.Rows[i - 1].Cells[ColGCThru].Value = intersections[i].gCthru.ToString("0.00");
                    dgvIntData.Rows[i - 1].Cells[ColArrivalType].Value = intersections[i].ArvType.ToString();
                    dgvIntData.Rows[i - 1].Cells[ColThruLanes].Value = intersections[i].NumThLanes.ToString();
                    dgvIntData.Rows[i - 1].Cells[ColPctLT].Value = intersections[i].PctLT.ToString();
                    dgvIntData.Rows[i - 1].Cells[ColPctRT].Value = intersections[i].PctRT.ToString();
                    dgvIntData.Rows[i - 1].Cells[ColExcLT].Value = Convert.ToBoolean(intersections[i].isLTbay);

                    // Without an exclusive left-turn bay the four left-turn cells are blanked. The
                    // handlers that read them skip empty text.
                    if (intersections[i].isLTbay == true)
                    {
                        if (intersections[i].LTphasing == LTphasingType.Protected)
                        {
                            dgvIntData.Rows[i - 1].Cells[ColLTPhasing].Value = "Prot.";
                        }
                        else
                        {
                            dgvIntData.Rows[i - 1].Cells[ColLTPhasing].Value = "Prot.+Perm.";
                        }
                        dgvIntData.Rows[i - 1].Cells[ColNumLTLanes].Value = intersections[i].NumLTlanes.ToString();
                        dgvIntData.Rows[i - 1].Cells[ColLTLength].Value = intersections[i].LTbayLen.ToString();
                        dgvIntData.Rows[i - 1].Cells[ColGCLeft].Value = intersections[i].GreenLeft.ToString();
                        dgvIntData.Rows[i - 1].Cells[ColLTPhasing].ReadOnly = false;
                        dgvIntData.Rows[i - 1].Cells[ColNumLTLanes].ReadOnly = false;
                        dgvIntData.Rows[i - 1].Cells[ColLTLength].ReadOnly = false;
                        dgvIntData.Rows[i - 1].Cells[ColGCLeft].ReadOnly = false;
                    }
                    else
                    {
                        dgvIntData.Rows[i - 1].Cells[ColLTPhasing].Value = "";
                        dgvIntData.Rows[i - 1].Cells[ColNumLTLanes].Value = "";
                        dgvIntData.Rows[i - 1].Cells[ColLTLength].Value = "";
                        dgvIntData.Rows[i - 1].Cells[ColGCLeft].Value = "";
                    }
                    dgvIntData.Rows[i - 1].Cells[ColExcRT].Value = Convert.ToBoolean(intersections[i].isRTbay);
                }

                // These combo texts must match the ones parsed in DataGridHashIntersections and
                // cboControlType_SelectedIndexChanged.
                if (arterials[0].SigControl == SigControlType.FullyActuated)
                {
                    cboControlType.Text = "FullyActuated";
                }
                else if (arterials[0].SigControl == SigControlType.ActuatedCoordinated)
                {
                    cboControlType.Text = "CoordinatedActuated";
                }
                else
                {
                    cboControlType.Text = "Pretimed";
                }

                // This only enables the button. Disabling it for two or fewer intersections is
                // left to ApplyUnits and DeleteIntRow.
                if (arterials[0].TotalInts > 2)
                {
                    tsbDeleteRow.Enabled = true;
                }
            }
            catch
            {
                MessageBox.Show("Invalid Input Data. Please check your saved data file for invalid entries and try again.", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves Intersection input data from the data grid view to the internal intersection list.
        /// </summary>
        /// <param name="intRow">First intersection index</param>
        /// <param name="totalInts">The last intersection index.</param>
        /// <returns>True if data in grid is valid, otherwise false.</returns>
        private bool DataGridHashIntersections(int intRow, int totalInts)
        {
            // A conversion failure aborts the loop and returns false, but rows before the failing
            // one have already been written to the list.
            try
            {
                int i;
                for (i = intRow; i <= totalInts; i += 1)
                {
                    if (i == 1 && projectData.Analysis == DirectionType.PeakDirectionOnly)
                    {
                        if (Convert.ToString(dgvIntData.Rows[i - 1].Cells[ColCrossStreetName].Value) != string.Empty)
                        {
                            intersections[i].CrossStreetName = dgvIntData.Rows[0].Cells[ColCrossStreetName].Value.ToString();
                        }
                        continue;
                    }

                    // A blank name cell keeps the stored name rather than clearing it.
                    if (Convert.ToString(dgvIntData.Rows[i - 1].Cells[ColCrossStreetName].Value) != string.Empty)
                    {
                        intersections[i].CrossStreetName = Convert.ToString(dgvIntData.Rows[i - 1].Cells[ColCrossStreetName].Value);
                    }
                    // Convert returns 0 for a null cell but throws on empty or non-numeric text,
                    // which lands in the catch.
                    intersections[i].CycleLen = Convert.ToInt32(dgvIntData.Rows[i - 1].Cells[ColCycleLen].Value);
                    intersections[i].gCthru = Convert.ToDouble(dgvIntData.Rows[i - 1].Cells[ColGCThru].Value);
                    intersections[i].ArvType = Convert.ToInt32(dgvIntData.Rows[i - 1].Cells[ColArrivalType].Value);
                    intersections[i].NumThLanes = Convert.ToDouble(dgvIntData.Rows[i - 1].Cells[ColThruLanes].Value);
                    intersections[i].PctLT = Convert.ToInt32(dgvIntData.Rows[i - 1].Cells[ColPctLT].Value);
                    intersections[i].PctRT = Convert.ToInt32(dgvIntData.Rows[i - 1].Cells[ColPctRT].Value);
                    intersections[i].isLTbay = Convert.ToBoolean(dgvIntData.Rows[i - 1].Cells[ColExcLT].Value);
                    if (intersections[i].isLTbay == true)
                    {
                        // Any phasing text other than "Prot." is stored as protected-permissive.
                        if ((string)dgvIntData.Rows[i - 1].Cells[ColLTPhasing].Value == "Prot.")
                        {
                            intersections[i].LTphasing = LTphasingType.Protected;
                        }
                        else
                        {
                            intersections[i].LTphasing = LTphasingType.ProtectedPermissive;
                        }
                        intersections[i].NumLTlanes = Convert.ToInt32(dgvIntData.Rows[i - 1].Cells[ColNumLTLanes].Value);
                        intersections[i].LTbayLen = Convert.ToInt32(dgvIntData.Rows[i - 1].Cells[ColLTLength].Value);
                        intersections[i].GreenLeft = Convert.ToDouble(dgvIntData.Rows[i - 1].Cells[ColGCLeft].Value);
                    }
                    else
                    {
                        // Without a bay, the lane count, length and left g/C are zeroed so that
                        // earlier bay values are not carried forward.
                        intersections[i].NumLTlanes = 0;
                        intersections[i].LTbayLen = 0;
                        intersections[i].GreenLeft = 0;
                    }
                    intersections[i].isRTbay = Convert.ToBoolean(dgvIntData.Rows[i - 1].Cells[ColExcRT].Value);
                }

                if (cboControlType.Text == "FullyActuated")
                {
                    arterials[0].SigControl = SigControlType.FullyActuated;
                }
                else if (cboControlType.Text == "CoordinatedActuated")
                {
                    arterials[0].SigControl = SigControlType.ActuatedCoordinated;
                }
                else
                {
                    arterials[0].SigControl = SigControlType.Pretimed;
                }
                // The intersection count follows the grid. Outside StartOver there is one segment
                // fewer than intersections, e.g. 5 rows give 4 segments.
                arterials[0].TotalInts = dgvIntData.Rows.Count;

                if (projectData.Mode != ModeType.StartOver)
                {
                    arterials[0].TotalSegs = arterials[0].TotalInts - 1;
                }
                else
                {
                    // StartOver always has exactly one segment, matching the two rows set up in
                    // ApplyUnits.
                    arterials[0].TotalSegs = 1;
                }

                return true;
            }
            catch
            {
                MessageBox.Show("Invalid Intersection Input Data. Please check your data for invalid entries and try again.", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void cboControlType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps SigControl in step with the combo at once; the same mapping runs again on
            // save.
            if (cboControlType.Text == "FullyActuated")
            {
                arterials[0].SigControl = SigControlType.FullyActuated;
            }
            else if (cboControlType.Text == "CoordinatedActuated")
            {
                arterials[0].SigControl = SigControlType.ActuatedCoordinated;
            }
            else
            {
                arterials[0].SigControl = SigControlType.Pretimed;
            }
        }

        private void dgvIntData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            enableTurnBayCells(e.RowIndex, e.ColumnIndex);
        }

        private void dgvIntData_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            enableTurnBayCells(e.RowIndex, e.ColumnIndex);
        }

        private void enableTurnBayCells(int currRow, int currCol)
        {
            // During a checkbox click the new state exists only in EditedFormattedValue, so it is
            // copied into Value before being read. Ticking the bay fills in default phasing, one
            // lane, a fixed length and the area's left g/C. Unticking locks and empties those
            // cells. Exceptions, such as a header click with row -1, are swallowed.
            try
            {
                if (currCol == ColExcLT)
                {
                    dgvIntData.Rows[currRow].Cells[ColExcLT].Value = (bool)dgvIntData.Rows[currRow].Cells[ColExcLT].EditedFormattedValue;
                    if ((bool)dgvIntData.Rows[currRow].Cells[ColExcLT].Value == true)
                    {
                        dgvIntData.Rows[currRow].Cells[ColLTPhasing].ReadOnly = false;
                        dgvIntData.Rows[currRow].Cells[ColLTPhasing].Value = "Prot.";
                        dgvIntData.Rows[currRow].Cells[ColNumLTLanes].ReadOnly = false;
                        dgvIntData.Rows[currRow].Cells[ColNumLTLanes].Value = "1";
                        dgvIntData.Rows[currRow].Cells[ColLTLength].ReadOnly = false;
                        dgvIntData.Rows[currRow].Cells[ColLTLength].Value = "235";
                        dgvIntData.Rows[currRow].Cells[ColGCLeft].ReadOnly = false;
                        dgvIntData.Rows[currRow].Cells[ColGCLeft].Value = ParmRanges.gCLeftDefault[Convert.ToInt32(arterials[0].Area)];
                    }
                    else
                    {
                        dgvIntData.Rows[currRow].Cells[ColLTPhasing].ReadOnly = true;
                        dgvIntData.Rows[currRow].Cells[ColNumLTLanes].ReadOnly = true;
                        dgvIntData.Rows[currRow].Cells[ColLTLength].ReadOnly = true;
                        dgvIntData.Rows[currRow].Cells[ColGCLeft].ReadOnly = true;
                        dgvIntData.Rows[currRow].Cells[ColLTPhasing].Value = null;
                        dgvIntData.Rows[currRow].Cells[ColNumLTLanes].Value = null;
                        dgvIntData.Rows[currRow].Cells[ColLTLength].Value = null;
                        dgvIntData.Rows[currRow].Cells[ColGCLeft].Value = null;
                    }
                }
                else if (currCol == ColExcRT)
                {
                    dgvIntData.Rows[currRow].Cells[ColExcRT].Value = (bool)dgvIntData.Rows[currRow].Cells[ColExcRT].EditedFormattedValue;
                }
            }
            catch
            {
            }
            // Forces an immediate repaint so the unlocked or cleared cells show at once.
            this.Update();
        }

        /// <summary>
        /// Validates the user input during data entry into the datagrid view
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">event arguments (e.colindex)</param>
        private void dgvIntData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Returning without setting e.Cancel accepts the value. Row 0 is locked in
            // peak-direction-only mode, so its cells are not checked.
            if (projectData.Analysis == DirectionType.PeakDirectionOnly && e.RowIndex == 0)
            {
                return;
            }

            // The decimal point and comma are checked before the integer test so the user gets the
            // more specific message.
            if (dgvIntData.Columns[e.ColumnIndex].Name == "CycleLen")
            {
                if (e.FormattedValue.ToString().Contains("."))
                {
                    dgvIntData.Rows[e.RowIndex].ErrorText = "Input cannot contain a decimal point or a comma";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else if (e.FormattedValue.ToString().Contains(","))
                {
                    dgvIntData.Rows[e.RowIndex].ErrorText = "Input cannot contain a decimal point or a comma";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else if (!InputValidator.IsUnsignedIntegerValue(e.FormattedValue.ToString()))
                {
                    dgvIntData.Rows[e.RowIndex].ErrorText = "Cycle length must be a positive integer value";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else
                {
                    // 0 and 1 are codes for two-way and all-way stop control (see
                    // CellValueChanged) and bypass the cycle range check.
                    if (Convert.ToDouble(e.FormattedValue) == 0.0 || Convert.ToDouble(e.FormattedValue) == 1.0)
                    {
                        return;
                    }
                    if (Convert.ToDouble(e.FormattedValue) < ConstantTable.GetDouble(199) || Convert.ToDouble(e.FormattedValue) > ConstantTable.GetDouble(208))
                    {
                        dgvIntData.Rows[e.RowIndex].ErrorText = InputValidator.BuildRangeMessage("Cycle length", ConstantTable.GetDouble(199), ConstantTable.GetDouble(208));
                        e.Cancel = true;
                        mdiMain.CellDataError = true;
                    }
                }
                // Reached even when the value was rejected, so through g/C is unlocked after any
                // cycle-length edit except codes 0 and 1, which return first.
                dgvIntData.Rows[e.RowIndex].Cells[ColGCThru].ReadOnly = false;
            }
            else if (dgvIntData.Columns[e.ColumnIndex].Name == "gCthru")
            {
                if (!InputValidator.IsDecimalValue(e.FormattedValue.ToString()))
                {
                    dgvIntData.Rows[e.RowIndex].ErrorText = "Through g/C must be a numeric value";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else if (Convert.ToDouble(e.FormattedValue) < 0.1 || Convert.ToDouble(e.FormattedValue) > 1.0)
                {
                    dgvIntData.Rows[e.RowIndex].ErrorText = InputValidator.BuildRangeMessage("Through g/C", 0.1, 1.0);
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
            }
            else if (dgvIntData.Columns[e.ColumnIndex].Name == "ThruLanes")
            {
                if (!InputValidator.IsDecimalValue(e.FormattedValue.ToString()))
                {
                    dgvIntData.Rows[e.RowIndex].ErrorText = "Number of through lanes must be a numeric value";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else if (Convert.ToDouble(e.FormattedValue) < 1.0 || Convert.ToDouble(e.FormattedValue) > 4.0)
                {
                    dgvIntData.Rows[e.RowIndex].ErrorText = InputValidator.BuildRangeMessage("Number of Thru Lanes", 1.0, 4.0);
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
            }
            else if (dgvIntData.Columns[e.ColumnIndex].Name == "PctLT")
            {
                if (e.FormattedValue.ToString().Contains(".") || e.FormattedValue.ToString().Contains(","))
                {
                    dgvIntData.Rows[e.RowIndex].ErrorText = "Input cannot contain a decimal point or a comma";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                    return;
                }
                else if (!InputValidator.IsUnsignedIntegerValue(e.FormattedValue.ToString()))
                {
                    dgvIntData.Rows[e.RowIndex].ErrorText = "Left turn percentage must be a positive integer value";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                    return;
                }
                else if (Convert.ToDouble(e.FormattedValue) < 0.0 || Convert.ToDouble(e.FormattedValue) > ConstantTable.GetDouble(31))
                {
                    dgvIntData.Rows[e.RowIndex].ErrorText = InputValidator.BuildRangeMessage("Left turn percentage", 0.0, ConstantTable.GetDouble(31));
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }

                // This is also reached after a failed range check, whose ErrorText may be replaced
                // below. The right-turn share comes from the stored intersection, not the grid
                // cell. E.g. LT 40 with RT 25 leaves 35% through, and 40 > 35 is rejected; LT 30
                // with RT 25 leaves 45% and passes.
                int totalLT = Convert.ToInt32(e.FormattedValue);
                int currPctRT = intersections[e.RowIndex + 1].PctRT;
                int newPctThru = 100 - (totalLT + currPctRT);
                //Verify that neither turn percentage exceeds the through percentage
                if (totalLT > newPctThru || currPctRT > newPctThru)
                {
                    dgvIntData.Rows[e.RowIndex].ErrorText = "Percent left or right turns cannot exceed through percentage. This left turn percentage would result in a through percentage of " + newPctThru + ".";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
            }
            else if (dgvIntData.Columns[e.ColumnIndex].Name == "PctRT")
            {
                if (e.FormattedValue.ToString().Contains(".") || e.FormattedValue.ToString().Contains(","))
                {
                    dgvIntData.Rows[e.RowIndex].ErrorText = "Input cannot contain a decimal point or a comma";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                    return;
                }
                else if (!InputValidator.IsUnsignedIntegerValue(e.FormattedValue.ToString()))
                {
                    dgvIntData.Rows[e.RowIndex].ErrorText = "Right turn percentage must be a positive integer value";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                    return;
                }
                else if (Convert.ToDouble(e.FormattedValue) < 0.0 || Convert.ToDouble(e.FormattedValue) > ConstantTable.GetDouble(31))
                {
                    dgvIntData.Rows[e.RowIndex].ErrorText = InputValidator.BuildRangeMessage("Right turn percentage", 0.0, ConstantTable.GetDouble(31));
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }

                // Mirrors the left-turn check with the roles swapped, using the stored left-turn
                // share.
                int totalRT = Convert.ToInt32(e.FormattedValue);
                int currPctLT = intersections[e.RowIndex + 1].PctLT;
                int newPctThru = 100 - (currPctLT + totalRT);
                //Verify that neither turn percentage exceeds the through percentage
                if (currPctLT > newPctThru || totalRT > newPctThru)
                {
                    dgvIntData.Rows[e.RowIndex].ErrorText = "Percent left or right turns cannot exceed through percentage. This right turn percentage would result in a through percentage of " + newPctThru + ".";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
            }
            else if (dgvIntData.Columns[e.ColumnIndex].Name == "LTlen")
            {
                // The decimal test applies even to a locked cell; the integer and range tests run
                // only when a bay makes the cell editable.
                if (e.FormattedValue.ToString().Contains(".") || e.FormattedValue.ToString().Contains(","))
                {
                    dgvIntData.Rows[e.RowIndex].ErrorText = "Input cannot contain a decimal point or a comma";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else if (dgvIntData.Rows[e.RowIndex].Cells[ColLTLength].ReadOnly == false)
                {
                    if (!InputValidator.IsUnsignedIntegerValue(e.FormattedValue.ToString()))
                    {
                        dgvIntData.Rows[e.RowIndex].ErrorText = "Left turn bay length must be a positive integer value";
                        e.Cancel = true;
                        mdiMain.CellDataError = true;
                    }
                    else if (Convert.ToDouble(e.FormattedValue) < ConstantTable.GetDouble(27) || Convert.ToDouble(e.FormattedValue) > ConstantTable.GetDouble(209))
                    {
                        dgvIntData.Rows[e.RowIndex].ErrorText = InputValidator.BuildRangeMessage("Left turn bay length", ConstantTable.GetDouble(27), ConstantTable.GetDouble(209));
                        e.Cancel = true;
                        mdiMain.CellDataError = true;
                    }
                }
            }
            else if (dgvIntData.Columns[e.ColumnIndex].Name == "gCleft")
            {
                // A locked left g/C cell is not checked. It is locked when there is no bay or the
                // intersection is unsignalized.
                if (dgvIntData.Rows[e.RowIndex].Cells[ColGCLeft].ReadOnly == false)
                {
                    if (!InputValidator.IsDecimalValue(e.FormattedValue.ToString()))
                    {
                        dgvIntData.Rows[e.RowIndex].ErrorText = "Left g/C must be a numeric value";
                        e.Cancel = true;
                        mdiMain.CellDataError = true;
                    }
                    else if (Convert.ToDouble(e.FormattedValue) < ConstantTable.GetDouble(204) || Convert.ToDouble(e.FormattedValue) > ConstantTable.GetDouble(16))
                    {
                        dgvIntData.Rows[e.RowIndex].ErrorText = InputValidator.BuildRangeMessage("Left g/C", ConstantTable.GetDouble(204), ConstantTable.GetDouble(16));
                        e.Cancel = true;
                        mdiMain.CellDataError = true;
                    }
                }
            }
        }

        /// <summary>
        /// Saves values from the data grid to the internal Data arrays.
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">event arguments (e.colindex)</param>
        private void dgvIntData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Writes a committed cell into intersections[row + 1]. CellDataError is cleared only
            // after one of these stores succeeds.
            if (dgvIntData.Columns[e.ColumnIndex].Name == "CrossStreetName")
            {
                if (dgvIntData.Rows[e.RowIndex].Cells[ColCrossStreetName].Value == null)
                {
                    return;
                }
                intersections[e.RowIndex + 1].CrossStreetName = dgvIntData.Rows[e.RowIndex].Cells[ColCrossStreetName].Value.ToString();

                // The first and last names also become the arterial's From and To.
                if (e.RowIndex == 0)
                {
                    arterials[0].From = intersections[e.RowIndex + 1].CrossStreetName;
                }
                else if (e.RowIndex == dgvIntData.Rows.Count - 1)
                {
                    arterials[0].To = intersections[e.RowIndex + 1].CrossStreetName;
                }

                mdiMain.CellDataError = false;
            }
            else if (dgvIntData.Columns[e.ColumnIndex].Name == "CycleLen")
            {
                intersections[e.RowIndex + 1].CycleLen = Convert.ToInt32(dgvIntData.Rows[e.RowIndex].Cells[ColCycleLen].Value);
                // Cycle length 0 means two-way stop and 1 means all-way stop. Both lock g/C,
                // arrival type and left g/C, and derive through g/C from the approach volume. Any
                // other length derives g/C from the cycle and unlocks those cells.
                if (intersections[e.RowIndex + 1].CycleLen == 0 || intersections[e.RowIndex + 1].CycleLen == 1)
                {
                    dgvIntData.Rows[e.RowIndex].Cells[ColGCThru].ReadOnly = true;
                    dgvIntData.Rows[e.RowIndex].Cells[ColArrivalType].ReadOnly = true;
                    dgvIntData.Rows[e.RowIndex].Cells[ColGCLeft].ReadOnly = true;
                    double volume = GetApproachVolume(e.RowIndex);
                    if (Convert.ToDouble(dgvIntData.Rows[e.RowIndex].Cells[ColCycleLen].Value) == 0.0)
                    {
                        intersections[e.RowIndex + 1].gCthru = Calculations.UnsignalizedGCratio(UnsignalControlType.TwoWayStop, intersections[e.RowIndex + 1].isLTbay, volume, intersections[e.RowIndex + 1].PctLT);
                    }
                    else if (Convert.ToDouble(dgvIntData.Rows[e.RowIndex].Cells[ColCycleLen].Value) == 1.0)
                    {
                        intersections[e.RowIndex + 1].gCthru = Calculations.UnsignalizedGCratio(UnsignalControlType.AllWayStop, intersections[e.RowIndex + 1].isLTbay, volume, intersections[e.RowIndex + 1].PctLT);
                    }
                }
                else
                {
                    intersections[e.RowIndex + 1].gCthru = Calculations.CalcGreenToCycleLengthRatio(intersections[e.RowIndex + 1].CycleLen);
                    dgvIntData.Rows[e.RowIndex].Cells[ColGCThru].ReadOnly = false;
                    dgvIntData.Rows[e.RowIndex].Cells[ColArrivalType].ReadOnly = false;
                    dgvIntData.Rows[e.RowIndex].Cells[ColGCLeft].ReadOnly = false;
                }
                // The derived g/C is written back so the grid shows the value the calculation will
                // use.
                dgvIntData.Rows[e.RowIndex].Cells[ColGCThru].Value = intersections[e.RowIndex + 1].gCthru;
                mdiMain.CellDataError = false;
            }
            else if (dgvIntData.Columns[e.ColumnIndex].Name == "gCthru")
            {
                // Rounds to two decimals with midpoints away from zero, e.g. 0.125 becomes 0.13
                // rather than the banker's 0.12. The rounded value is what gets stored.
                dgvIntData.Rows[e.RowIndex].Cells[ColGCThru].Value = Math.Round(Convert.ToDouble(dgvIntData.Rows[e.RowIndex].Cells[ColGCThru].Value), 2, MidpointRounding.AwayFromZero);
                intersections[e.RowIndex + 1].gCthru = Convert.ToDouble(dgvIntData.Rows[e.RowIndex].Cells[ColGCThru].Value);
                mdiMain.CellDataError = false;
            }
            else if (dgvIntData.Columns[e.ColumnIndex].Name == "ArrType")
            {
                intersections[e.RowIndex + 1].ArvType = Convert.ToInt32(dgvIntData.Rows[e.RowIndex].Cells[ColArrivalType].Value);
                mdiMain.CellDataError = false;
            }
            else if (dgvIntData.Columns[e.ColumnIndex].Name == "ThruLanes")
            {
                intersections[e.RowIndex + 1].NumThLanes = Convert.ToDouble(dgvIntData.Rows[e.RowIndex].Cells[ColThruLanes].Value);
                mdiMain.CellDataError = false;
            }
            else if (dgvIntData.Columns[e.ColumnIndex].Name == "PctLT")
            {
                intersections[e.RowIndex + 1].PctLT = Convert.ToInt32(dgvIntData.Rows[e.RowIndex].Cells[ColPctLT].Value);
                // The left-turn share feeds the unsignalized g/C, so that g/C is recomputed; the
                // right-turn share does not enter it.
                UpdateUnsignalizedGC(e.RowIndex);
                mdiMain.CellDataError = false;
            }
            else if (dgvIntData.Columns[e.ColumnIndex].Name == "PctRT")
            {
                intersections[e.RowIndex + 1].PctRT = Convert.ToInt32(dgvIntData.Rows[e.RowIndex].Cells[ColPctRT].Value);
                mdiMain.CellDataError = false;
            }
            else if (dgvIntData.Columns[e.ColumnIndex].Name == "ExcLT")
            {
                intersections[e.RowIndex + 1].isLTbay = Convert.ToBoolean(dgvIntData.Rows[e.RowIndex].Cells[ColExcLT].Value);

                if (intersections[e.RowIndex + 1].isLTbay == true)
                {
                    dgvIntData.Rows[e.RowIndex].Cells[ColLTPhasing].ReadOnly = false;
                    dgvIntData.Rows[e.RowIndex].Cells[ColNumLTLanes].ReadOnly = false;
                    dgvIntData.Rows[e.RowIndex].Cells[ColLTLength].ReadOnly = false;
                    dgvIntData.Rows[e.RowIndex].Cells[ColGCLeft].ReadOnly = false;
                }
                else
                {
                    // Clearing the bay resets only the phasing here; the lane count, length and
                    // left g/C are zeroed when the grid is saved.
                    intersections[e.RowIndex + 1].LTphasing = LTphasingType.None;
                    dgvIntData.Rows[e.RowIndex].Cells[ColLTPhasing].ReadOnly = true;
                    dgvIntData.Rows[e.RowIndex].Cells[ColNumLTLanes].ReadOnly = true;
                    dgvIntData.Rows[e.RowIndex].Cells[ColLTLength].ReadOnly = true;
                    dgvIntData.Rows[e.RowIndex].Cells[ColGCLeft].ReadOnly = true;
                }
                // Bay presence also feeds the unsignalized g/C.
                UpdateUnsignalizedGC(e.RowIndex);
                mdiMain.CellDataError = false;
            }
            else if (dgvIntData.Columns[e.ColumnIndex].Name == "NumLTlanes")
            {
                // Blank cells come from removing a bay, and converting empty text would throw.
                if (Convert.ToString(dgvIntData.Rows[e.RowIndex].Cells[ColNumLTLanes].Value).Length == 0)
                {
                    return;
                }
                intersections[e.RowIndex + 1].NumLTlanes = Convert.ToInt32(dgvIntData.Rows[e.RowIndex].Cells[ColNumLTLanes].Value);
                // Bay length is derived from the lane count and overwrites any typed length, e.g.
                // 2 lanes give twice the area's default length.
                dgvIntData.Rows[e.RowIndex].Cells[ColLTLength].Value = intersections[e.RowIndex + 1].NumLTlanes * ParmRanges.LTbayLenDefault[(int)arterials[0].Area];
                intersections[e.RowIndex + 1].LTbayLen = Convert.ToInt32(dgvIntData.Rows[e.RowIndex].Cells[ColLTLength].Value);
                mdiMain.CellDataError = false;
            }
            else if (dgvIntData.Columns[e.ColumnIndex].Name == "LTlen")
            {
                if (Convert.ToString(dgvIntData.Rows[e.RowIndex].Cells[ColLTLength].Value).Length == 0)
                {
                    return;
                }
                intersections[e.RowIndex + 1].LTbayLen = Convert.ToInt32(dgvIntData.Rows[e.RowIndex].Cells[ColLTLength].Value);
                mdiMain.CellDataError = false;
            }
            else if (dgvIntData.Columns[e.ColumnIndex].Name == "gCleft")
            {
                if (Convert.ToString(dgvIntData.Rows[e.RowIndex].Cells[ColGCLeft].Value).Length == 0)
                {
                    return;
                }
                intersections[e.RowIndex + 1].GreenLeft = Convert.ToDouble(dgvIntData.Rows[e.RowIndex].Cells[ColGCLeft].Value);
                mdiMain.CellDataError = false;
            }
            else if (dgvIntData.Columns[e.ColumnIndex].Name == "ExcRT")
            {
                intersections[e.RowIndex + 1].isRTbay = Convert.ToBoolean(dgvIntData.Rows[e.RowIndex].Cells[ColExcRT].Value);
                mdiMain.CellDataError = false;
            }
        }

        /// <summary>
        /// Returns the approach volume per lane used for the g/C ratio of a stop-controlled intersection.
        /// </summary>
        /// <param name="rowIndex">grid row of the intersection</param>
        private double GetApproachVolume(int rowIndex)
        {
            // Gives the hourly flow rate per lane as DDHV / lanes / PHF, e.g. 1,200 / 2 / 0.92 ≈
            // 652. Segment r is the one ending at the intersection in grid row r. When DDHV is
            // zero, the area's default AADT × K × D is used instead. These are double divisions,
            // so zero lanes or a zero PHF give infinity rather than an exception.
            if (segments[rowIndex].DDHV != 0.0)
            {
                return segments[rowIndex].DDHV / segments[rowIndex].NumLanes / arterials[0].PHF;
            }
            int area = Convert.ToInt32(arterials[0].Area);
            return ParmRanges.AADTDefault[area] * ParmRanges.KfactDefault[area] * ParmRanges.DfactDefault[area] / segments[rowIndex].NumLanes / arterials[0].PHF;
        }

        /// <summary>
        /// Recalculates the through g/C ratio of a stop-controlled intersection (cycle length 0 or 1) and shows it in the grid.
        /// </summary>
        /// <param name="rowIndex">grid row of the intersection</param>
        private void UpdateUnsignalizedGC(int rowIndex)
        {
            IntersectionData intersection = intersections[rowIndex + 1];
            // Signalized rows keep their g/C; only cycle codes 0 and 1 are recomputed.
            if (intersection.CycleLen != 0 && intersection.CycleLen != 1)
            {
                return;
            }

            double volume = GetApproachVolume(rowIndex);
            if (intersection.CycleLen == 0)
            {
                intersection.gCthru = Calculations.UnsignalizedGCratio(UnsignalControlType.TwoWayStop, intersection.isLTbay, volume, intersection.PctLT);
            }
            else
            {
                intersection.gCthru = Calculations.UnsignalizedGCratio(UnsignalControlType.AllWayStop, intersection.isLTbay, volume, intersection.PctLT);
            }
            dgvIntData.Rows[rowIndex].Cells[ColGCThru].Value = intersection.gCthru;
        }

        private void dgvIntData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Yellow marks the cell being edited; CellEndEdit restores the default colour and
            // clears the row error.
            dgvIntData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Yellow;
        }

        private void dgvIntData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            dgvIntData.Rows[e.RowIndex].ErrorText = string.Empty;
            dgvIntData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Empty;
        }

        private void dgvIntData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Any row still carrying error text keeps CellDataError set, which blocks closing the
            // form.
            if (dgvIntData.Rows[e.RowIndex].ErrorText != "")
            {
                mdiMain.CellDataError = true;
            }
        }

        private void toolStripInsertBtn_Click(object sender, EventArgs e)
        {
            try
            {
                int i;
                // SelectedRows[0] throws when nothing is selected, and the catch reports that. i
                // is the intersection index of the selected row.
                i = dgvIntData.SelectedRows[0].Index + 1;
                // The selected row is saved first so the copy carries its latest edits.
                if (!DataGridHashIntersections(i, i))
                {
                    return;
                }

                // The copy takes every value of intersection i except two: the name is empty and
                // the width is the area default.
                IntersectionData pDD = new IntersectionData("", intersections[i].CycleLen, intersections[i].gCthru, intersections[i].ArvType, intersections[i].NumThLanes, intersections[i].PctLT, intersections[i].PctRT, intersections[i].isLTbay, intersections[i].LTphasing, intersections[i].NumLTlanes, intersections[i].LTbayLen, intersections[i].GreenLeft, intersections[i].isRTbay, ParmRanges.IntWidthDefault[(int)arterials[0].Area]);
                // Inserting at list index i moves the selected intersection to i + 1. The grid row
                // added at index i is then filled from intersections[i + 1].
                intersections.Insert(i, pDD);

                dgvIntData.Rows.Insert(i, 1);
                i += 1;
                DataGridDisplayIntersections(i, i);

                // A default segment is appended at the end of the lists, which keeps the segment
                // count in step with the intersections.
                SegmentData pED = new SegmentData(arterials[0].Area, arterials[0].Class);
                segments.Add(pED);

                SegmentDataMM pFD = new SegmentDataMM(arterials[0].Area);
                segmentsMM.Add(pFD);

                dgvIntData.Rows[i - 1].Cells[ColLTPhasing].ReadOnly = !intersections[i].isLTbay;
                dgvIntData.Rows[i - 1].Cells[ColNumLTLanes].ReadOnly = !intersections[i].isLTbay;
                dgvIntData.Rows[i - 1].Cells[ColLTLength].ReadOnly = !intersections[i].isLTbay;
                dgvIntData.Rows[i - 1].Cells[ColGCLeft].ReadOnly = !intersections[i].isLTbay;

                // TotalInts is raised before re-saving so the loop reaches the shifted last row.
                arterials[0].TotalInts += 1;
                DataGridHashIntersections(i + 1, arterials[0].TotalInts);
                if (arterials[0].TotalInts > 2)
                {
                    tsbDeleteRow.Enabled = true;
                }
            }
            catch
            {
                MessageBox.Show("To insert a row, you must select a row by clicking on the row number on the left-hand side of the grid.  The new row will be inserted below this row selection.", "Row Insert Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStripAppendBtn_Click(object sender, EventArgs e)
        {
            // The grid row count equals the last intersection's index. That intersection is saved
            // and copied into the new last intersection.
            int currRow = dgvIntData.Rows.Count;

            int i;
            i = currRow;
            if (!DataGridHashIntersections(i, i))
            {
                return;
            }

            IntersectionData pDD = new IntersectionData("", intersections[i].CycleLen, intersections[i].gCthru, intersections[i].ArvType, intersections[i].NumThLanes, intersections[i].PctLT, intersections[i].PctRT, intersections[i].isLTbay, intersections[i].LTphasing, intersections[i].NumLTlanes, intersections[i].LTbayLen, intersections[i].GreenLeft, intersections[i].isRTbay, ParmRanges.IntWidthDefault[(int)arterials[0].Area]);
            intersections.Add(pDD);

            dgvIntData.Rows.Add();
            i += 1;
            DataGridDisplayIntersections(i, i);

            SegmentData pED = new SegmentData(arterials[0].Area, arterials[0].Class);
            segments.Add(pED);

            SegmentDataMM pFD = new SegmentDataMM(arterials[0].Area);
            segmentsMM.Add(pFD);

            dgvIntData.Rows[i - 1].Cells[ColLTPhasing].ReadOnly = !intersections[i].isLTbay;
            dgvIntData.Rows[i - 1].Cells[ColNumLTLanes].ReadOnly = !intersections[i].isLTbay;
            dgvIntData.Rows[i - 1].Cells[ColLTLength].ReadOnly = !intersections[i].isLTbay;
            dgvIntData.Rows[i - 1].Cells[ColGCLeft].ReadOnly = !intersections[i].isLTbay;

            arterials[0].TotalInts += 1;

            if (arterials[0].TotalInts > 2)
            {
                tsbDeleteRow.Enabled = true;
            }
        }

        private void toolStripDeleteBtn_Click(object sender, EventArgs e)
        {
            DeleteIntRow();
        }

        private void dgvIntData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteIntRow();
            }
        }

        private void DeleteIntRow()
        {
            if (dgvIntData.SelectedRows.Count == 0)
            {
                MessageBox.Show("To delete a row, you must select the row by clicking on the row number on the left-hand side of the grid.", "Row Delete Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                try
                {
                    int i;
                    // The first intersection can never be removed.
                    for (i = 0; i < dgvIntData.SelectedRows.Count; i += 1)
                    {
                        if ((dgvIntData.SelectedRows[i].Index).ToString().Equals("0"))
                        {
                            MessageBox.Show("Cannot delete first intersection", "Row Delete Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    // At least two intersections must remain, e.g. with 4 rows at most 2 may be
                    // deleted.
                    if (dgvIntData.Rows.Count - dgvIntData.SelectedRows.Count < 2)
                    {
                        MessageBox.Show("There must be at least two intersections", "Row Delete Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // Removing a grid row changes SelectedRows, so the outer loop repeats
                        // until no selection remains.
                        while (dgvIntData.SelectedRows.Count != 0)
                        {
                            int j;
                            for (j = 0; j < dgvIntData.SelectedRows.Count; j += 1)
                            {
                                int selRow = dgvIntData.SelectedRows[j].Index;
                                if (selRow != dgvIntData.Rows.Count)
                                {
                                    dgvIntData.Rows.RemoveAt(selRow);
                                }
                                // Grid row r holds intersections[r + 1]. Segment r, which ends at
                                // that intersection, is removed with it, together with its
                                // multimodal counterpart.
                                intersections.RemoveAt(selRow + 1);
                                segments.RemoveAt(selRow);
                                segmentsMM.RemoveAt(selRow);
                                arterials[0].TotalInts -= 1;
                                if (arterials[0].TotalInts <= 2)
                                {
                                    tsbDeleteRow.Enabled = false;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    MessageBox.Show("To delete a row, you must select the row by clicking on the row number on the left-hand side of the grid.", "Row Delete Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        #region " FUNCTIONS "

        private void dgvIntData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            MouseButtons clicked = e.Button;
            // Only a right-click records the fill-down source, and the name column is never one.
            // Phasing text goes to CellValueString. A nonempty cell is read as a number and
            // attaches the context menu; an empty one stores the marker that makes fill-down do
            // nothing. Conversion failures are swallowed.
            if (clicked == MouseButtons.Right)
            {
                int currRow = e.RowIndex;
                int currCol = e.ColumnIndex;
                _TableRow = currRow;
                _TableColumn = currCol;

                if (currCol > 0)
                {
                    try
                    {
                        if (dgvIntData.Columns[_TableColumn].Name.ToString().Equals("colLTPhaseType"))
                        {
                            CellValueString = Convert.ToString(dgvIntData.Rows[currRow].Cells[currCol].Value);
                        }
                        else if (Convert.ToString(dgvIntData.Rows[currRow].Cells[currCol].Value).Length > 0)
                        {
                            CellValueNumeric = Convert.ToDouble(dgvIntData.Rows[currRow].Cells[currCol].Value);
                            if (currRow >= 0 && currCol >= 0)
                            {
                                dgvIntData.ContextMenuStrip = contextMS;
                            }
                        }
                        else
                        {
                            CellValueNumeric = ConstantTable.GetDouble(210);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void tsFillDown_Click(object sender, EventArgs e)
        {
            // Row 0 is locked in peak-direction-only mode, so a fill cannot start from it.
            if (projectData.Analysis == DirectionType.PeakDirectionOnly && _TableRow < 1)
            {
                return;
            }
            if (CellValueNumeric == ConstantTable.GetDouble(210))
            {
                return;
            }

            if (dgvIntData.Columns[_TableColumn].Name.ToString().Equals("CrossStreetName"))
            {
                MessageBox.Show("The fill down feature is not available for this variable.", "Fill Down Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                int i;
                // Fills from the source row to the last row; grid row i maps to intersections[i +
                // 1].
                for (i = _TableRow; i < arterials[0].TotalInts; i += 1)
                {
                    if (dgvIntData.Columns[_TableColumn].Name.ToString().Equals("CycleLen"))
                    {
                        dgvIntData.Rows[i].Cells[ColCycleLen].Value = CellValueNumeric.ToString();
                        // A cycle-length fill updates the list directly and derives g/C from the
                        // cycle.
                        intersections[i + 1].CycleLen = (int)CellValueNumeric;
                        intersections[i + 1].gCthru = Calculations.CalcGreenToCycleLengthRatio(intersections[i + 1].CycleLen);
                        dgvIntData.Rows[i].Cells[ColGCThru].Value = intersections[i + 1].gCthru;
                    }
                    else if (dgvIntData.Columns[_TableColumn].Name.ToString().Equals("ExcLT"))
                    {
                        // A checked bay copies the default phasing, one lane, and the area's
                        // default length and left g/C to each row. An unchecked one clears and
                        // locks those cells.
                        if (CellValueNumeric == 1.0)
                        {
                            dgvIntData.Rows[i].Cells[_TableColumn].Value = 1;
                            dgvIntData.Rows[i].Cells[ColLTPhasing].ReadOnly = false;
                            dgvIntData.Rows[i].Cells[ColLTPhasing].Value = "Prot.";
                            dgvIntData.Rows[i].Cells[ColNumLTLanes].ReadOnly = false;
                            dgvIntData.Rows[i].Cells[ColNumLTLanes].Value = "1";
                            dgvIntData.Rows[i].Cells[ColLTLength].Value = ParmRanges.LTbayLenDefault[(int)arterials[0].Area];
                            dgvIntData.Rows[i].Cells[ColGCLeft].Value = ParmRanges.gCLeftDefault[(int)arterials[0].Area];
                            dgvIntData.Rows[i].Cells[ColLTLength].ReadOnly = false;
                            dgvIntData.Rows[i].Cells[ColGCLeft].ReadOnly = false;
                        }
                        else
                        {
                            dgvIntData.Rows[i].Cells[_TableColumn].Value = 0;
                            dgvIntData.Rows[i].Cells[ColLTPhasing].Value = "";
                            dgvIntData.Rows[i].Cells[ColLTPhasing].ReadOnly = true;
                            dgvIntData.Rows[i].Cells[ColNumLTLanes].ReadOnly = true;
                            dgvIntData.Rows[i].Cells[ColLTLength].ReadOnly = true;
                            dgvIntData.Rows[i].Cells[ColGCLeft].ReadOnly = true;
                            dgvIntData.Rows[i].Cells[ColLTPhasing].Value = null;
                            dgvIntData.Rows[i].Cells[ColNumLTLanes].Value = null;
                            dgvIntData.Rows[i].Cells[ColLTLength].Value = null;
                            dgvIntData.Rows[i].Cells[ColGCLeft].Value = null;
                        }
                    }
                    else if (dgvIntData.Columns[_TableColumn].Name.ToString().Equals("colLTPhaseType"))
                    {
                        // Left-turn-only columns are filled only on rows that have a bay.
                        if (Convert.ToBoolean(dgvIntData.Rows[i].Cells[ColExcLT].Value))
                        {
                            dgvIntData.Rows[i].Cells[_TableColumn].Value = CellValueString;
                        }
                    }
                    else if (dgvIntData.Columns[_TableColumn].Name.ToString().Equals("ExcRT"))
                    {
                        if (CellValueNumeric == 1.0)
                        {
                            dgvIntData.Rows[i].Cells[_TableColumn].Value = 1;
                        }
                        else
                        {
                            dgvIntData.Rows[i].Cells[_TableColumn].Value = 0;
                        }
                    }
                    else if (dgvIntData.Columns[_TableColumn].Name.ToString().Equals("NumLTlanes") || dgvIntData.Columns[_TableColumn].Name.ToString().Equals("LTlen") || dgvIntData.Columns[_TableColumn].Name.ToString().Equals("gCleft"))
                    {
                        if (Convert.ToBoolean(dgvIntData.Rows[i].Cells[ColExcLT].Value))
                        {
                            dgvIntData.Rows[i].Cells[_TableColumn].Value = CellValueNumeric.ToString();
                        }
                    }
                    else if (!dgvIntData.Columns[_TableColumn].Name.ToString().Equals("CrossStreetName"))
                    {
                        dgvIntData.Rows[i].Cells[_TableColumn].Value = CellValueNumeric.ToString();
                    }
                }
                // Copies the filled grid back into the intersection list.
                DataGridHashIntersections(_TableRow, arterials[0].TotalInts);
            }
            catch
            {
                MessageBox.Show("An error occured while trying to fill down selected value.", "Fill Down Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks the weighted through g/C ratio of the facility.
        /// Shows a warning if the weighted through g/C ratio exceeds 0.5 and lets the user choose whether to stay on the form.
        /// </summary>
        /// <returns>True if the user chooses to remain on the form to verify the inputs, otherwise false</returns>
        private bool VerifyUserInputgC()
        {
            // Intersection 1 is excluded; the minimum and sum run over intersections 2 to
            // TotalInts. E.g. g/C values of 0.45 and 0.55 give a sum of 1.0 and a minimum of 0.45,
            // which are passed with TotalSegs to WeightedgC.
            double minTotalgC = 0.0;
            double totalgC = 0.0;
            double weightedTotalgC = 0.0;

            for (int i = 2; i <= arterials[0].TotalInts; i += 1)
            {
                if (i == 2)
                {
                    minTotalgC = intersections[i].gCthru;
                }
                else
                {
                    if (intersections[i].gCthru < minTotalgC)
                    {
                        minTotalgC = intersections[i].gCthru;
                    }
                }
                totalgC += intersections[i].gCthru;
            }

            weightedTotalgC = Calculations.WeightedgC(arterials[0].TotalSegs, totalgC, minTotalgC);
            // Returns true only when the weighted g/C exceeds 0.5 and the user picks Yes.
            // gCmessage records whether the warning was shown.
            if (weightedTotalgC > 0.5)
            {
                gCmessage = true;
                DialogResult result;
                result = MessageBox.Show("Facility weighted g/C exceeds normally acceptable upper range (0.5). Would you like to verify that g/C inputs are correct?. Press 'Yes' to remain on this screen, press 'No' to continue to next screen.", "g/C Input Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                gCmessage = false;
            }

            return false;
        }

        #endregion

        #region " FORM CLOSING "

        private void frmIntData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The grid is saved first so the g/C check reads the latest values. The check runs
            // even if the save failed.
            SaveFormDataSuccess = DataGridHashIntersections(1, arterials[0].TotalInts);

            bool remainOnForm = VerifyUserInputgC();

            // Closing is cancelled on a failed save, an outstanding cell error or the user's
            // choice to stay. CloseFormError records that the form stayed open.
            if (SaveFormDataSuccess == false || mdiMain.CellDataError == true || remainOnForm)
            {
                e.Cancel = true;
                mdiMain.CloseFormError = true;
            }
            else
            {
                mdiMain.CloseFormError = false;
            }
        }

        private void frmIntData_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormMdiClose();
        }

        private void FormMdiClose()
        {
            // IsOpen is cleared before disposal so other code sees the form as closed.
            IsOpen = false;
            Dispose();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void dgvIntData_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(dgvIntData.RowHeadersDefaultCellStyle.ForeColor))
            {
                // Row headers show 1-based numbers, which equal the intersection index.
                int rownum = e.RowIndex + 1;
                e.Graphics.DrawString(rownum.ToString(System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font, b, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
            }
        }
    }
}
