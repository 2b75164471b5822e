/*
 * Edits per-segment link data for one arterial in a grid, together with the facility-wide K, D,
 * peak hour factor and heavy-vehicle values. The constructor sets up the controls for the study
 * period and mode, then fills one grid row per segment, where grid row r maps to segments[r + 1]
 * and to the intersections r + 1 and r + 2 that bound it. Cell validation rejects out-of-range
 * input, and validated cells are written straight into the segment objects. Changes to K, D or
 * AADT recompute the directional hourly volumes. A right-click caches a cell value for the
 * fill-down menu, and closing copies the whole grid back, with static flags on mdiMain carrying
 * error state between this form and the main window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Artplan
{
    public partial class frmSegDataAuto : Form
    {
        /// <summary>
        /// Column indexes follow the order in which InitializeComponent adds the grid columns, from
        /// Segment first to ParkingActivity last. Any code that indexes cells by these constants
        /// breaks if that order changes.
        /// </summary>
        private const int SegmentCol = 0;
        private const int LengthCol = 1;
        private const int AadtCol = 2;
        private const int HrlyVolCol = 3;
        private const int ThruLanesCol = 4;
        private const int PostedSpdCol = 5;
        private const int FFSpeedCol = 6;
        private const int MedTypeCol = 7;
        private const int OnStreetParkingCol = 8;
        private const int ParkingActivityCol = 9;
        /// <summary>
        /// Supplies the study period and mode that decide which inputs are enabled, locked or
        /// shown.
        /// </summary>
        private ProjectData project = null;
        /// <summary>
        /// Only element 0 is read or written; it holds the facility-wide area, class, segment
        /// count, K, D, PHF and heavy-vehicle values. The array is stored by reference, so writes
        /// reach the caller's data.
        /// </summary>
        private ArterialData[] arterials;
        private List<IntersectionData> intersections;
        /// <summary>
        /// Both lists are 1-based and index 0 is never touched. Segment i fills grid row i - 1 and
        /// runs from intersection i to intersection i + 1, so intersections must hold entries up to
        /// index TotalSegs + 1.
        /// </summary>
        private List<SegmentData> segments;

        public frmSegDataAuto(ProjectData project, ArterialData[] arterialsFB, List<IntersectionData> intersectionsFB, 
                              List<SegmentData> segmentsFB)
        {
            // InitializeComponent has to run first because every later step touches the designer's
            // controls.
            InitializeComponent();

            InitializeVariables();

            this.project = project;
            this.arterials = arterialsFB;
            this.intersections = intersectionsFB;
            this.segments = segmentsFB;

            // These three grid handlers are wired here rather than in the designer. Removing them
            // disables fill-down capture, the end-of-edit updates and the formatting hook.
            dgvSegData.CellMouseDown += new DataGridViewCellMouseEventHandler(dgvSegData_CellMouseDown);

            dgvSegData.CellEndEdit += new DataGridViewCellEventHandler(dgvSegData_CellEndEdit);
            dgvSegData.CellFormatting += new DataGridViewCellFormattingEventHandler(dgvSegData_CellFormating);

            // finish initializing
            SetupInputFields();

            // A new tracker is assigned to the static field on every construction, so the field
            // refers to the most recently built instance.
            InputChangesTracker = new UtilDirtyFormTracker.TrackInputChanges(this);

            // When the main window requests a reset, segments 1..TotalSegs get the defaults for
            // the arterial's area and class before the grid is filled. The flag is then cleared so
            // the next opening keeps the user's values.
            if (mdiMain.ResetSegDefaults)
            {
                for (int i = 1; i <= arterials[0].TotalSegs; i++)
                {
                    segments[i].SetDefaultValues(arterials[0].Area, arterials[0].Class);
                }

                mdiMain.ResetSegDefaults = false;
            }

            // SetupInputFields has already set the K factor's range for the study period. The grid
            // fill then assigns the stored K and D, and a NumericUpDown throws when Value falls
            // outside Minimum..Maximum, which would land in SetDataGridViewInfo's catch.
            SetDataGridViewInfo();
            IsOpen = true;
            // Resets the main window's flags so a fresh form starts with no pending close error.
            mdiMain.WriteResultsToXMLfile = false;
            mdiMain.CloseFormError = false;
        }
        
        private void SetupInputFields()
        {
            // Keeps the peak direction above half the demand, so D can never be set to 50% or
            // less.
            updnDfactor.Minimum = 50.1M;
            
            dgvSegData.Columns["AADT"].HeaderCell.Style.ForeColor = Color.Blue;
            dgvSegData.Columns["ThruLanes"].HeaderCell.Style.ForeColor = Color.Blue;

            switch (project.Period)
            {
                case StudyPeriod.Standard:
                    updnKfactor.Minimum = Convert.ToDecimal(9.0);
                    updnKfactor.Maximum = Convert.ToDecimal(15.0);
                    // In a Standard study K is shown but locked; only Otherk lets the user change
                    // it.
                    updnKfactor.Enabled = false;
                    updnDfactor.Enabled = true;
                    // In this period the hourly volume is derived from AADT × K × D, so the column
                    // is locked.
                    dgvSegData.Columns["HrlyVol"].ReadOnly = true;

                    break;
                case StudyPeriod.Otherk:
                    updnKfactor.Minimum = Convert.ToDecimal(1.0);
                    updnKfactor.Maximum = Convert.ToDecimal(15.0);
                    updnKfactor.Enabled = true;
                    updnDfactor.Enabled = true;
                    dgvSegData.Columns["HrlyVol"].ReadOnly = true;

                    break;
                default:
                    // Fixed values for this branch: K shows 9.0 and D shows the area's default
                    // fraction as a percent (a table value of 0.55 would show as 55.0). Both
                    // controls are locked.
                    updnKfactor.Value = Convert.ToDecimal(9.0);
                    updnKfactor.Enabled = false;

                    updnDfactor.Value = Convert.ToDecimal(ParmRanges.DfactDefault[Convert.ToInt32(arterials[0].Area)]
                                                          * 100);
                    updnDfactor.Enabled = false;

                    // Only in this branch can the user type hourly volumes. In a peak-hour study
                    // CalcHourlyVolumes then leaves those typed volumes alone.
                    dgvSegData.Columns["HrlyVol"].ReadOnly = false;

                    break;
            }

            // A start-over study hides the arterial length and the geometric columns. Their cells
            // still exist and are still read by SetSegmentData and SetArtLen.
            if (project.Mode == ModeType.StartOver)
            {
                lblArtLen2.Visible = false;
                lblArtLen.Visible = false;
                dgvSegData.Columns["Length"].Visible = false;
                dgvSegData.Columns["ThruLanes"].Visible = false;
                dgvSegData.Columns["PostedSpd"].Visible = false;
                dgvSegData.Columns["MedType"].Visible = false;
            }
            else
            {
                lblArtLen2.Visible = true;
                lblArtLen.Visible = true;
                dgvSegData.Columns["Length"].Visible = true;
                dgvSegData.Columns["ThruLanes"].Visible = true;
                dgvSegData.Columns["PostedSpd"].Visible = true;
                dgvSegData.Columns["MedType"].Visible = true;
            }
        }

        // This function sets up the DataGridView
        private bool SetDataGridViewInfo()
        {
            // Returns false only for an empty study, meaning no segment list or zero segments.
            // Otherwise it returns true, even when the catch below shows the error message.
            List<SegmentData> tempSegLength = segments;
            if (tempSegLength == null || arterials[0].TotalSegs == 0)
            {
                // Outside Auto mode, an empty study leaves the grid with no rows.
                if (project.Mode == ModeType.Auto)
                {
                    // Empty study: for an auto analysis a single row of area and class defaults is
                    // shown, with hourly volume = default AADT × K × D. The constructor ignores
                    // the false result. The median items are listed in MedianType order.
                    dgvSegData.Rows.Add(string.Empty,
                                        ParmRanges.SegLengthDefault[Convert.ToInt32(arterials[0].Class) - 1],
                                        ParmRanges.AADTDefault[Convert.ToInt32(arterials[0].Area)],
                                        ParmRanges.AADTDefault[Convert.ToInt32(arterials[0].Area)] 
                                        * ParmRanges.KfactDefault[Convert.ToInt32(arterials[0].Area)] 
                                        * ParmRanges.DfactDefault[Convert.ToInt32(arterials[0].Area)],
                                        ParmRanges.NumThruLanesDefault[Convert.ToInt32(arterials[0].Area)],
                                        ParmRanges.PostedSpeedDefault[Convert.ToInt32(arterials[0].Class) - 1],
                                        ParmRanges.FFSpeedDefault[Convert.ToInt32(arterials[0].Class) - 1],
                                        MedType.Items[(int)ParmRanges.MedianDefault[Convert.ToInt32(arterials[0].Area)]]);
                }

                return false;
            }

            try
            {
                // Rebuild the grid with one row per segment
                dgvSegData.Rows.Clear();
                // Clearing first means a second call rebuilds the grid instead of appending to it.
                // Add(n) appends n empty rows, which the loop then fills by index.
                dgvSegData.Rows.Add(arterials[0].TotalSegs);

                for (int i = 1; i <= arterials[0].TotalSegs; i++)
                {
                    // The row label is the two bounding cross streets joined by a hyphen: a
                    // segment between cross streets A and B shows "A-B".
                    StringBuilder streetNames = new StringBuilder();
                    streetNames.Append(intersections[i].CrossStreetName);
                    streetNames.Append("-");
                    streetNames.Append(intersections[i + 1].CrossStreetName);
                    dgvSegData.Rows[i - 1].Cells["Segment"].Value = streetNames.ToString();
                
                    // Numbers are written as strings rounded to whole units, matching the
                    // integer-only text the validator accepts. The combo cells receive strings
                    // that must equal one of their column's item texts.
                    dgvSegData.Rows[i - 1].Cells["Length"].Value = segments[i].Length.ToString("0");
                    dgvSegData.Rows[i - 1].Cells["AADT"].Value = segments[i].AADT.ToString("0");
                    dgvSegData.Rows[i - 1].Cells["HrlyVol"].Value = segments[i].DDHV.ToString("0");
                    dgvSegData.Rows[i - 1].Cells["ThruLanes"].Value = segments[i].NumLanes.ToString();
                    dgvSegData.Rows[i - 1].Cells["PostedSpd"].Value = segments[i].PostSpeed.ToString();
                    dgvSegData.Rows[i - 1].Cells["FFSpeed"].Value = segments[i].FFSpeed.ToString();

                    // An enum value without a case here leaves the median cell empty.
                    switch (segments[i].MedType)
                    {
                        case MedianType.None:
                            dgvSegData.Rows[i - 1].Cells["MedType"].Value = "None";
                            break;
                        case MedianType.NonRestrictive:
                            dgvSegData.Rows[i - 1].Cells["MedType"].Value = "Non-Restrictive";
                            break;
                        case MedianType.Restrictive:
                            dgvSegData.Rows[i - 1].Cells["MedType"].Value = "Restrictive";
                            break;
                    }

                    dgvSegData.Rows[i - 1].Cells["OnStreetParking"].Value = Convert.ToBoolean(segments[i].OnStreetParkingExists);                    
                    // Parking activity is editable only when parking exists. Otherwise it is
                    // cleared to null, which SetSegmentData maps back to
                    // ParkingActivityLevel.None.
                    if (segments[i].OnStreetParkingExists == true)
                    {
                        switch (segments[i].ParkingActivity)
                        {
                            case ParkingActivityLevel.Low:
                                dgvSegData.Rows[i - 1].Cells["ParkingActivity"].Value = "Low";
                                break;
                            case ParkingActivityLevel.Medium:
                                dgvSegData.Rows[i - 1].Cells["ParkingActivity"].Value = "Medium";
                                break;
                            case ParkingActivityLevel.High:
                                dgvSegData.Rows[i - 1].Cells["ParkingActivity"].Value = "High";
                                break;
                        }

                        dgvSegData.Rows[i - 1].Cells["ParkingActivity"].ReadOnly = false;
                    }
                    else
                    {
                        dgvSegData.Rows[i - 1].Cells["ParkingActivity"].Value = null;
                        dgvSegData.Rows[i - 1].Cells["ParkingActivity"].ReadOnly = true;
                    }
                }

                // K and D are kept as fractions on the arterial and shown as percents, so 0.095
                // becomes 9.5. PHF and the heavy-vehicle percent are shown as stored.
                updnKfactor.Value = Convert.ToDecimal(arterials[0].Kfactor) * 100M;
                updnDfactor.Value = Convert.ToDecimal(arterials[0].Dfactor) * 100M;
                updnPHF.Value = Convert.ToDecimal(arterials[0].PHF);
                updnPctHeavyVeh.Value = Convert.ToDecimal(arterials[0].PctHeavyVeh);

                // Both calls run after the rows are filled because they read Length and AADT back
                // out of the grid. CalcHourlyVolumes also overwrites each segment's DDHV with AADT
                // × K × D, except in a peak-hour study.
                SetArtLen();
                CalcHourlyVolumes(0, arterials[0].TotalSegs - 1);
            }
            catch
            {
                MessageBox.Show("Invalid Segment Input Data. Please check your data for invalid entries and try again.",
                                "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return true;
        }
        
        /// <summary>
        /// Copies every grid row back into segments[row + 1] and the facility-wide controls into
        /// arterials[0]. Returns false only when segments is null. A conversion error shows the
        /// message box and leaves the rows after the failing one uncopied.
        /// </summary>
        private bool SetSegmentData()
        {
            if (segments == null)
            {
                return false;
            }

            try
            {
                // Grid rows are 0-based and segments are 1-based, hence Rows[i - 1] paired with
                // segments[i]. The loop is bounded by Rows.Count, not TotalSegs.
                for (int i = 1; i <= dgvSegData.Rows.Count; i++)
                {
                    // Convert turns a null cell into 0, while non-numeric text throws into the
                    // catch.
                    segments[i].Length = Convert.ToDouble(dgvSegData.Rows[i - 1].Cells["Length"].Value);
                    segments[i].AADT = Convert.ToInt64(dgvSegData.Rows[i - 1].Cells["AADT"].Value);
                    segments[i].DDHV = Convert.ToDouble(dgvSegData.Rows[i - 1].Cells["HrlyVol"].Value);
                    segments[i].NumLanes = Convert.ToInt32(dgvSegData.Rows[i - 1].Cells["ThruLanes"].Value);
                    segments[i].PostSpeed = Convert.ToInt32(dgvSegData.Rows[i - 1].Cells["PostedSpd"].Value);
                    segments[i].FFSpeed = Convert.ToInt32(dgvSegData.Rows[i - 1].Cells["FFSpeed"].Value);

                    // Median text that matches none of the three names leaves the segment's median
                    // type unchanged.
                    if (dgvSegData.Rows[i - 1].Cells["MedType"].Value.ToString() == "None")
                    {
                        segments[i].MedType = MedianType.None;
                    }
                    else if (dgvSegData.Rows[i - 1].Cells["MedType"].Value.ToString() == "Non-Restrictive")
                    {
                        segments[i].MedType = MedianType.NonRestrictive;
                    }
                    else if (dgvSegData.Rows[i - 1].Cells["MedType"].Value.ToString() == "Restrictive")
                    {
                        segments[i].MedType = MedianType.Restrictive;
                    }

                    segments[i].OnStreetParkingExists = Convert.ToBoolean(dgvSegData.Rows[i - 1].Cells["OnStreetParking"].Value);
                    // A null value comes from a row without parking. An empty string, which
                    // fill-down writes, matches no branch and keeps the segment's previous level.
                    if (dgvSegData.Rows[i - 1].Cells["ParkingActivity"].Value == null)
                    {
                        segments[i].ParkingActivity = ParkingActivityLevel.None;
                    }
                    else if (dgvSegData.Rows[i - 1].Cells["ParkingActivity"].Value.ToString() == "Low")
                    {
                        segments[i].ParkingActivity = ParkingActivityLevel.Low;
                    }
                    else if (dgvSegData.Rows[i - 1].Cells["ParkingActivity"].Value.ToString() == "Medium")
                    {
                        segments[i].ParkingActivity = ParkingActivityLevel.Medium;
                    }
                    else if (dgvSegData.Rows[i - 1].Cells["ParkingActivity"].Value.ToString() == "High")
                    {
                        segments[i].ParkingActivity = ParkingActivityLevel.High;
                    }
                    
                    // The facility-wide values are rewritten on every pass of the loop. K and D go
                    // back to fractions, so 9.5 becomes 0.095, and lblArtLen supplies the length
                    // in miles as formatted by SetArtLen.
                    arterials[0].Length = Convert.ToDouble(lblArtLen.Text);
                    arterials[0].Kfactor = Convert.ToDouble(updnKfactor.Value) / 100;
                    arterials[0].Dfactor = Convert.ToDouble(updnDfactor.Value) / 100;
                    arterials[0].PHF = Convert.ToDouble(updnPHF.Value);
                    arterials[0].PctHeavyVeh = Convert.ToDouble(updnPctHeavyVeh.Value);
                }
            }
            catch
            {
                MessageBox.Show("Invalid Input Data. Please Check all of your data entries and try to save again.",
                                "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return true;
        }

        private void updnKfactor_Validating(object sender, CancelEventArgs e)
        {
        }

        private void updnKfactor_Validated(object sender, EventArgs e)
        {
            // A change to K recomputes every row's hourly volume at once. In a peak-hour study
            // CalcHourlyVolumes returns early, so this has no effect there.
            arterials[0].Kfactor = Convert.ToDouble(updnKfactor.Value) / 100;
            CalcHourlyVolumes(0, dgvSegData.Rows.Count - 1);
        }

        private void updnDfactor_Validated(object sender, EventArgs e)
        {
            // D is stored back as a fraction, and all rows are recomputed just as for K.
            arterials[0].Dfactor = Convert.ToDouble(updnDfactor.Value) / 100;
            CalcHourlyVolumes(0, dgvSegData.Rows.Count - 1);
        }

        private void updnPHF_Validated(object sender, EventArgs e)
        {
            // PHF is stored as the plain factor, kept within 0.75–1.0 by the control's range. It
            // divides the lane volume used for unsignalized g/C ratios when AADT is validated.
            arterials[0].PHF = Convert.ToDouble(updnPHF.Value);
        }

        private void updnPctHeavyVeh_Validated(object sender, EventArgs e)
        {
            // The heavy-vehicle share is stored as a percent, not as a fraction like K and D.
            arterials[0].PctHeavyVeh = Convert.ToDouble(updnPctHeavyVeh.Value);
        }

        // Sums the segment lengths and intersection widths and shows the arterial length in miles
        private void SetArtLen()
        {
            // The static total is reset first, so it holds feet for the current grid only.
            // Example: rows of 2000 and 3280 feet with an area intersection width w give 5280 + 2w
            // feet, shown as 1.000 plus 2w/5280 miles to three decimals.
            ArtLength = 0;

            // The loop runs over TotalSegs rows, so the grid must hold at least that many. An
            // empty Length cell converts to 0 and adds only the intersection width.
            for (int row = 0; row < arterials[0].TotalSegs; row++)
            {
                ArtLength += Convert.ToDouble(dgvSegData.Rows[row].Cells["Length"].Value)
                             + ParmRanges.IntWidthDefault[(int)arterials[0].Area];
            }

            lblArtLen.Text = (ArtLength / 5280).ToString("0.000");
        }

        // Derives the directional hourly volumes of the given rows from AADT, K and D
        private void CalcHourlyVolumes(int firstRow, int lastRow)
        {
            // In a peak-hour study the typed hourly volumes are kept as entered.
            if (project.Period == StudyPeriod.PeakHour)
            {
                return;
            }

            for (int row = firstRow; row <= lastRow; row++)
            {
                // Example: AADT 20000 with K 0.09 and D 0.55 gives 990 veh/h. Grid row r updates
                // segments[r + 1], which keeps the unrounded double, while the cell shows the
                // value as a whole number.
                double hourlyVolume = Convert.ToDouble(dgvSegData.Rows[row].Cells["AADT"].Value)
                                      * arterials[0].Kfactor * arterials[0].Dfactor;
                segments[row + 1].DDHV = hourlyVolume;
                dgvSegData.Rows[row].Cells["HrlyVol"].Value = segments[row + 1].DDHV.ToString("0");
            }
        }

        private void RejectCellValue(DataGridViewCellValidatingEventArgs e, string message)
        {
            // Sets a row error that CellEndEdit clears, and cancels so the editor stays on the
            // cell. CellDataError blocks FormClosing until a later validated cell clears it.
            dgvSegData.Rows[e.RowIndex].ErrorText = message;
            e.Cancel = true;
            mdiMain.CellDataError = true;
        }

        private void ShowVolumeWarning(DataGridViewCellValidatingEventArgs e, string message)
        {
            // The volume mismatch appears as a dialog rather than a row error, and the method also
            // sets CloseFormError. A later successful validation of AADT or hourly volume clears
            // both flags in CellValidated.
            MessageBox.Show(message, "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            e.Cancel = true;
            mdiMain.CellDataError = true;
            mdiMain.CloseFormError = true;
        }

        private void dgvSegData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Checks run in a fixed order: no '.' or ',', then unsigned integer text, then the
            // range, and each failure returns so only one message appears. Lanes, posted speed,
            // median and parking have no branch and rely on their fixed drop-down or check-box
            // choices.
            string columnName = dgvSegData.Columns[e.ColumnIndex].Name;

            if (columnName == "Length")
            {
                string input = e.FormattedValue.ToString();
                if (input.Contains(".") || input.Contains(","))
                {
                    RejectCellValue(e, "Input cannot contain a decimal point or a comma");
                    return;
                }

                if (!InputValidator.IsUnsignedIntegerValue(input))
                {
                    RejectCellValue(e, "Segment length must be a positive integer value");
                    return;
                }

                // The accepted range is 100–15840 feet, which is up to three miles per segment.
                double length = Convert.ToDouble(e.FormattedValue);
                if (length < 100 || length > 15840)
                {
                    RejectCellValue(e, InputValidator.BuildRangeMessage("Segment length", 100, 15840));
                }
            }
            else if (columnName == "AADT")
            {
                string input = e.FormattedValue.ToString();
                if (input.Contains(".") || input.Contains(","))
                {
                    RejectCellValue(e, "Input cannot contain a decimal point or a comma");
                    return;
                }

                if (!InputValidator.IsUnsignedIntegerValue(input))
                {
                    RejectCellValue(e, "AADT must be a positive integer value");
                    return;
                }

                double aadt = Convert.ToDouble(e.FormattedValue);
                if (aadt < 1000 || aadt > 100000)
                {
                    RejectCellValue(e, InputValidator.BuildRangeMessage("AADT", 1000, 100000));
                    return;
                }

                // Peak-hour cross-check against the volume already stored for the row. With K 0.09
                // and D 0.55, an AADT of 20000 implies 990 veh/h, so a stored DDHV of 900 triggers
                // the warning.
                if (project.Period == StudyPeriod.PeakHour
                    && segments[e.RowIndex + 1].DDHV < aadt * arterials[0].Kfactor * arterials[0].Dfactor)
                {
                    ShowVolumeWarning(e, "Entered AADT is too high relative to the directional hourly volume. It is recommended that you double check daily and hourly demand volumes.");
                }
            }
            else if (columnName == "HrlyVol")
            {
                string input = e.FormattedValue.ToString();
                if (input.Contains(".") || input.Contains(","))
                {
                    RejectCellValue(e, "Input cannot contain a decimal point or a comma");
                    return;
                }

                if (!InputValidator.IsUnsignedIntegerValue(input))
                {
                    RejectCellValue(e, "Directional hourly volume must be a positive integer value");
                    return;
                }

                double hourlyVolume = Convert.ToDouble(e.FormattedValue);
                if (hourlyVolume < 10 || hourlyVolume > 10000)
                {
                    RejectCellValue(e, InputValidator.BuildRangeMessage("Dir. Hourly Volume", 10, 10000));
                    return;
                }

                // The reverse of the AADT check, using the row's committed AADT. With AADT 20000,
                // K 0.09 and D 0.55, typing 900, which is below 990, shows the warning.
                if (project.Period == StudyPeriod.PeakHour
                    && hourlyVolume < segments[e.RowIndex + 1].AADT * arterials[0].Kfactor * arterials[0].Dfactor)
                {
                    ShowVolumeWarning(e, "Entered directional hourly volume is too low relative to the AADT. It is recommended that you double check daily and hourly demand volumes.");
                }
            }
            else if (columnName == "FFSpeed")
            {
                if (!InputValidator.IsUnsignedIntegerValue(e.FormattedValue.ToString()))
                {
                    RejectCellValue(e, "Free flow speed must be a positive integer value");
                    return;
                }

                // Both bounds are read from ConstantTable on each validation and reused in the
                // range message.
                double minSpeed = ConstantTable.GetDouble(2);
                double maxSpeed = ConstantTable.GetDouble(19);
                double speed = Convert.ToDouble(e.FormattedValue);
                if (speed < minSpeed || speed > maxSpeed)
                {
                    RejectCellValue(e, InputValidator.BuildRangeMessage("Free flow speed", minSpeed, maxSpeed));
                }
            }
        }

        private void dgvSegData_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Runs only after a cell passes validation and writes its committed value into
            // segments[row + 1]. Each branch clears CellDataError because reaching here means the
            // current cell is acceptable.
            string columnName = dgvSegData.Columns[e.ColumnIndex].Name;
            DataGridViewRow row = dgvSegData.Rows[e.RowIndex];

            if (columnName == "Length")
            {
                segments[e.RowIndex + 1].Length = Convert.ToDouble(row.Cells["Length"].Value);
                mdiMain.CellDataError = false;
                return;
            }

            if (columnName == "AADT")
            {
                segments[e.RowIndex + 1].AADT = Convert.ToInt64(row.Cells["AADT"].Value);

                // Unsignalized downstream intersections get their g/C ratio from the new volume
                IntersectionData intersection = intersections[e.RowIndex + 2];
                // intersections[row + 2] is the downstream end of segments[row + 1]. Cycle length
                // 0 selects two-way-stop control and 1 selects all-way-stop; any other value
                // leaves gCthru untouched.
                if (intersection.CycleLen == 0 || intersection.CycleLen == 1)
                {
                    SegmentData segment = segments[e.RowIndex + 1];
                    // Per-lane volume example: 20000 × 0.09 × 0.55 = 990, divided by 2 lanes gives
                    // 495, and dividing by PHF 0.92 gives about 538.
                    double laneVolume = segment.AADT * arterials[0].Kfactor * arterials[0].Dfactor
                                        / segment.NumLanes / arterials[0].PHF;

                    if (intersection.CycleLen == 0)
                    {
                        intersection.gCthru = Calculations.UnsignalizedGCratio(UnsignalControlType.TwoWayStop,
                                                  intersection.isLTbay, laneVolume, intersection.PctLT);
                    }
                    else if (intersection.CycleLen == 1)
                    {
                        intersection.gCthru = Calculations.UnsignalizedGCratio(UnsignalControlType.AllWayStop,
                                                  intersection.isLTbay, laneVolume, intersection.PctLT);
                    }
                }

                mdiMain.CellDataError = false;
                mdiMain.CloseFormError = false;
                // Only this row's hourly volume is refreshed from the new AADT.
                CalcHourlyVolumes(e.RowIndex, e.RowIndex);
                return;
            }

            if (columnName == "HrlyVol")
            {
                segments[e.RowIndex + 1].DDHV = Convert.ToDouble(row.Cells["HrlyVol"].Value);
                mdiMain.CellDataError = false;
                mdiMain.CloseFormError = false;
                return;
            }

            if (columnName == "ThruLanes")
            {
                segments[e.RowIndex + 1].NumLanes = Convert.ToInt32(row.Cells["ThruLanes"].Value);
                mdiMain.CellDataError = false;
                return;
            }

            if (columnName == "PostedSpd")
            {
                segments[e.RowIndex + 1].PostSpeed = Convert.ToInt32(row.Cells["PostedSpd"].Value);
                mdiMain.CellDataError = false;
                return;
            }

            if (columnName == "FFSpeed")
            {
                segments[e.RowIndex + 1].FFSpeed = Convert.ToInt32(row.Cells["FFSpeed"].Value);
                mdiMain.CellDataError = false;
                return;
            }

            if (columnName == "MedType")
            {
                string medianText = row.Cells["MedType"].Value.ToString();
                if (medianText == "None")
                {
                    segments[e.RowIndex + 1].MedType = MedianType.None;
                }
                else if (medianText == "Non-Restrictive")
                {
                    segments[e.RowIndex + 1].MedType = MedianType.NonRestrictive;
                }
                else if (medianText == "Restrictive")
                {
                    segments[e.RowIndex + 1].MedType = MedianType.Restrictive;
                }

                mdiMain.CellDataError = false;
                return;
            }

            if (columnName == "OnStreetParking")
            {
                // The activity cell itself is set by SetParkingActivityState when the box is
                // clicked.
                segments[e.RowIndex + 1].OnStreetParkingExists = Convert.ToBoolean(row.Cells["OnStreetParking"].Value);
                mdiMain.CellDataError = false;
                return;
            }

            // An empty or null activity, as on rows without parking, is skipped and the segment's
            // level stays as it was.
            if (columnName == "ParkingActivity" && Convert.ToString(row.Cells["ParkingActivity"].Value).Length != 0)
            {
                string activityText = row.Cells["ParkingActivity"].Value.ToString();
                if (activityText == "Low")
                {
                    segments[e.RowIndex + 1].ParkingActivity = ParkingActivityLevel.Low;
                }
                else if (activityText == "Medium")
                {
                    segments[e.RowIndex + 1].ParkingActivity = ParkingActivityLevel.Medium;
                }
                else if (activityText == "High")
                {
                    segments[e.RowIndex + 1].ParkingActivity = ParkingActivityLevel.High;
                }

                mdiMain.CellDataError = false;
            }
        }

        private void dgvSegData_BeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Highlights the cell being edited; CellEndEdit restores it.
            dgvSegData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Yellow;
        }

        private void dgvSegData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Clears any message left by RejectCellValue once the edit ends. Color.Empty lets the
            // cell inherit the grid's default and alternating styles again.
            dgvSegData.Rows[e.RowIndex].ErrorText = string.Empty;
            dgvSegData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Empty;

            if (dgvSegData.Columns[e.ColumnIndex].Name == "Length")
            {
                // The arterial length is refreshed after each length edit.
                SetArtLen();
            }

            if (dgvSegData.Columns[e.ColumnIndex].Name == "PostedSpd")
            {
                // The free flow speed follows the posted speed plus 5 mph
                int postedSpeed = Convert.ToInt32(dgvSegData.Rows[e.RowIndex].Cells["PostedSpd"].Value);
                // Posted 45 gives a free-flow speed of 50. The posted items run 25–55 and the
                // free-flow items 30–60, so the result is always a listed choice. The segment is
                // set directly because assigning Value in code raises no validation events.
                dgvSegData.Rows[e.RowIndex].Cells["FFSpeed"].Value = (postedSpeed + 5).ToString();
                segments[e.RowIndex + 1].FFSpeed = Convert.ToInt32(dgvSegData.Rows[e.RowIndex].Cells["FFSpeed"].Value);
            }
        }

        private void dgvSegData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to the check-box column. The double-click handler does the same so that
            // a quick second click, reported as a double click, also updates the activity cell.
            if (e.ColumnIndex == OnStreetParkingCol)
            {
                SetParkingActivityState(e.RowIndex, e.ColumnIndex);
            }
        }

        private void dgvSegData_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == OnStreetParkingCol)
            {
                SetParkingActivityState(e.RowIndex, e.ColumnIndex);
            }
        }

        // Commits the parking check box and enables or clears the parking activity of the row
        private void SetParkingActivityState(int row, int column)
        {
            try
            {
                if (column != OnStreetParkingCol)
                {
                    return;
                }

                DataGridViewCell parkingCell = dgvSegData.Rows[row].Cells[OnStreetParkingCol];
                // EditedFormattedValue holds the box's new state before it is committed. Writing
                // it to Value commits it, so the check below sees the clicked state.
                parkingCell.Value = (bool)parkingCell.EditedFormattedValue;

                DataGridViewCell activityCell = dgvSegData.Rows[row].Cells[ParkingActivityCol];
                if ((bool)parkingCell.Value)
                {
                    activityCell.ReadOnly = false;
                    // Checking parking always resets the activity to Low, replacing any earlier
                    // level.
                    activityCell.Value = "Low";
                }
                else
                {
                    activityCell.ReadOnly = true;
                    activityCell.Value = null;
                }
            }
            catch
            {
            }
        }

        private void dgvSegData_CellFormating(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        private void dgvSegData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click records the cell as the fill-down source and caches its value in the
            // static field of matching type: a number for lengths, volumes, lanes and speeds, a
            // bool for parking, and text for median and activity.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            int row = e.RowIndex;
            int column = e.ColumnIndex;
            _TableRow = row;
            _TableColumn = column;

            // A click on a row header (column -1) records the position but caches nothing.
            if (column < 0)
            {
                return;
            }

            // A value that cannot convert, such as a Segment name, throws into the empty catch,
            // and this call then skips attaching the menu.
            try
            {
                string columnName = dgvSegData.Columns[_TableColumn].Name.ToString();
                if (columnName.Equals("FFSpeed") || columnName.Equals("PostedSpd"))
                {
                    CellValueNumeric = Convert.ToDouble(dgvSegData.Rows[row].Cells[column].Value);
                }
                else if (columnName.Equals("OnStreetParking"))
                {
                    CellValueBoolean = Convert.ToBoolean(dgvSegData.Rows[_TableRow].Cells[OnStreetParkingCol].Value);
                }
                else if (columnName.Equals("MedType") || columnName.Equals("ParkingActivity"))
                {
                    CellValueString = Convert.ToString(dgvSegData.Rows[row].Cells[column].Value);
                }
                else
                {
                    CellValueNumeric = Convert.ToDouble(dgvSegData.Rows[row].Cells[column].Value);
                }

                if (row >= 0 && column >= 0)
                {
                    // The menu is attached to the whole grid on the first successful right-click
                    // and stays attached afterwards.
                    dgvSegData.ContextMenuStrip = contextMS;
                }
            }
            catch
            {
            }
        }

        // Copies the value of the selected cell into the same column of all following rows
        private void ContextMenuStripClick(object sender, EventArgs e)
        {
            try
            {
                // Starts at the right-clicked row and runs to the last segment row, so rows above
                // keep their values. The source row is rewritten with its own cached value.
                for (int row = _TableRow; row < arterials[0].TotalSegs; row++)
                {
                    // HrlyVol, FFSpeed and Segment have no branch, so a fill down from those
                    // columns leaves the rows unchanged.
                    string columnName = dgvSegData.Columns[_TableColumn].Name.ToString();

                    if (columnName.Equals("Length"))
                    {
                        dgvSegData.Rows[row].Cells[_TableColumn].Value = CellValueNumeric.ToString();
                        SetArtLen();
                    }
                    else if (columnName.Equals("AADT"))
                    {
                        dgvSegData.Rows[row].Cells[_TableColumn].Value = CellValueNumeric.ToString();
                        // Hourly volumes are recomputed over all rows on each pass.
                        CalcHourlyVolumes(0, dgvSegData.Rows.Count - 1);
                    }
                    else if (columnName.Equals("ThruLanes"))
                    {
                        // A cached 2.0 prints as "2", which matches the lane item text.
                        dgvSegData.Rows[row].Cells[_TableColumn].Value = CellValueNumeric.ToString();
                    }
                    else if (columnName.Equals("PostedSpd"))
                    {
                        dgvSegData.Rows[row].Cells[_TableColumn].Value = CellValueNumeric.ToString();
                        // A posted-speed fill also sets the free-flow speed to posted + 5, as
                        // CellEndEdit does for a single edit.
                        dgvSegData.Rows[row].Cells[FFSpeedCol].Value = (CellValueNumeric + 5).ToString();
                    }
                    else if (columnName.Equals("MedType"))
                    {
                        dgvSegData.Rows[row].Cells[_TableColumn].Value = CellValueString;
                    }
                    else if (columnName.Equals("OnStreetParking"))
                    {
                        if (CellValueBoolean)
                        {
                            // The values 1 and 0 set the check box. Checking also resets the
                            // activity to Low, as SetParkingActivityState does.
                            dgvSegData.Rows[row].Cells[OnStreetParkingCol].Value = 1;
                            dgvSegData.Rows[row].Cells[ParkingActivityCol].ReadOnly = false;
                            dgvSegData.Rows[row].Cells[ParkingActivityCol].Value = "Low";
                        }
                        else
                        {
                            dgvSegData.Rows[row].Cells[OnStreetParkingCol].Value = 0;
                            dgvSegData.Rows[row].Cells[ParkingActivityCol].Value = "";
                            dgvSegData.Rows[row].Cells[ParkingActivityCol].ReadOnly = true;
                        }
                    }
                    else if (columnName.Equals("ParkingActivity")
                             && Convert.ToBoolean(dgvSegData.Rows[row].Cells[OnStreetParkingCol].Value))
                    {
                        dgvSegData.Rows[row].Cells[_TableColumn].Value = CellValueString;
                    }
                }

                this.Refresh();
                // Values written in code raise no cell validation, so SetSegmentData copies every
                // row into the segments afterwards.
                SetSegmentData();
            }
            catch
            {
                MessageBox.Show("An error occured while trying to fill down selected value.",
                                "Fill Down Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frmSegDataAuto_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The strange thing is that SetSegData returns true for the times that it doesn't save anything
            if (mdiMain.CloseFormError)
            {
                // When a volume warning is pending, the handler returns before copying the grid
                // and leaves e.Cancel unset.
                return;
            }

            bool tmpSaveStatus = SetSegmentData();
            SaveFormDataSuccess = tmpSaveStatus;
            // Cancels the close when the copy reports failure or a rejected cell is still flagged,
            // and sets CloseFormError for the main window.
            if (!SaveFormDataSuccess || mdiMain.CellDataError)
            {
                e.Cancel = true;
                mdiMain.CloseFormError = true;
                return;
            }

            mdiMain.CloseFormError = false;
        }

        private void frmSegData_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Clears the open flag set by the constructor before the form is disposed.
            frmSegDataAuto.IsOpen = false;

            Dispose();
        }

        private void frmSegDataAuto_Load(object sender, EventArgs e)
        {
            // Maximizes again on load, matching the designer's WindowState.
            this.WindowState = FormWindowState.Maximized;
        }

        private void InitializeVariables()
        {
            // The fill-down source defaults to the first cell until a right-click records another.
            _TableRow = 0;
            _TableColumn = 0;   
        }

        // This function update row number over the row headers
        private void dgvSegData_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws the 1-based row number into each row header, 20 px right of and 4 px below the
            // row's top-left corner. The brush uses the header text color and is disposed after
            // each row.
            using (SolidBrush brush = new SolidBrush(dgvSegData.RowHeadersDefaultCellStyle.ForeColor))
            {
                int rowNumber = e.RowIndex + 1;
                e.Graphics.DrawString(rowNumber.ToString(System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font, brush, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
            }
        }
    }
}
