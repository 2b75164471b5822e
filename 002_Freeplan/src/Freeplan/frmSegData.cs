/*
 * Edits a freeway facility's segments in a grid and its facility-wide inputs (AADT, K and D
 * factors, PHF, heavy vehicles, location adjustment, ramp metering) in up-down controls, writing
 * every change back into the caller's SegmentData list and FreewayData. The constructor builds
 * empty rows with InstantiateFormVals and fills them from the data with UpdateValsInForm. After
 * that, cell and control events copy edited values into _segs and _fwy and call
 * UpdateDemandFactoredData, which recomputes demand through Calculations.DemandVolumesCalc and
 * rewrites the demand and analysis-volume columns. The segment-type column enforces neighbour
 * rules around ramp overlap, weaving and ramp segments, and the Edit column opens a per-type
 * dialog whose results apply only when that dialog's static OK flag is set. Adding, inserting and
 * deleting rows keep grid row i, _segs[i] and _fwy.TotalSegs in step, and closing syncs every row
 * and is cancelled while data is invalid or mdiMain.CellDataError is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static Highplan.UtilDirtyFormTracker;
using System.Globalization;
namespace Freeplan
{
public partial class frmSegData : System.Windows.Forms.Form
    {       
        /// <summary>
        /// Static, so other code can tell whether an instance is up; set true at the end of the
        /// constructor and false in FormClosedEventHandler.
        /// </summary>
        public static bool IsOpen = false;
        /// <summary>
        /// Static, so each new frmSegData replaces the tracker of any earlier one; it is built
        /// after the grid rows exist but before values are loaded into them.
        /// </summary>
        public static TrackInputChanges InputChangesTracker;

        private ProjectData _proj;
        private FreewayData _fwy;
        /// <summary>
        /// This is the caller's list object, not a copy, so every write to _segs[i] is seen by the
        /// caller; index i always means grid row i.
        /// </summary>
        private System.Collections.Generic.List<SegmentData> _segs;
        private System.Collections.Generic.List<TollPlazaData> _toll;

        #region "Constructor"
            /// <summary>
            /// Setup order matters: InstantiateFormVals must create the TotalSegs empty rows before
            /// UpdateValsInForm writes into them by row index, and the handlers attached first run
            /// during that load.
            /// </summary>
            public frmSegData(ProjectData objProj, FreewayData objFwy, System.Collections.Generic.List<SegmentData> objSegs, System.Collections.Generic.List<TollPlazaData> objTollPlazas)
            {
                InitializeComponent();
                _proj = objProj;
                _fwy = objFwy;
                _segs = objSegs;
                _toll = objTollPlazas;
                dgvSegData.CellValidating += dgvSegData_CellValidating;
                dgvSegData.CellEndEdit += dgvSegData_CellEndEdit;
                // Delete pressed on the form goes to DeleteSegRow, the same path as the delete
                // toolbar button.
                this.KeyDown += dataGridView_KeyDown;
                this.dgvSegData.CellMouseDown += dgvSegData_CellMouseDown;
                this.dgvSegData.RowPostPaint += dgvSegData_RowPostPaint;

                InstantiateFormVals();
                InputChangesTracker = new TrackInputChanges(this);            
                UpdateValsInForm();
                IsOpen = true;
                // Both shared flags start false for this editing session; FormUnloadEvent and
                // updnAADT_Validating set CloseFormError later.
                Freeplan.mdiMain.WriteResultsToXMLfile = false;
                Freeplan.mdiMain.CloseFormError = false;
            }
        #endregion

        #region "Subs and Functions"
        private void LoadEvent(object sender, System.EventArgs e)
        {
            // Runs on load, so the form always opens maximized whatever size the designer gives
            // it.
            this.WindowState = FormWindowState.Maximized;
        }


        /// <summary>
        /// Prepares the grid and the K and D controls for the study period. StandardK fixes the K
        /// range by area type and locks K, Kother allows K from 1 to 15, and any other period locks
        /// both K and D at defaults and makes the demand cell editable only in row 0.
        /// </summary>
        private void InstantiateFormVals()
        {
            var objFwy = _fwy;
            // The interchange count on the facility is reset to zero each time the form is built.
            objFwy.TotalInterchanges = 0;
            dgvSegData.Columns[ColNumThruLanes].HeaderCell.Style.ForeColor = Color.Blue;
            dgvSegData.Rows.Clear();
            // Rows.Add with a count creates that many blank rows; UpdateValsInForm then fills them
            // by index.
            dgvSegData.Rows.Add(_fwy.TotalSegs);

            // With one segment there is nothing deletable, since DeleteSegRow refuses row 0.
            if ((_fwy.TotalSegs > 1))
            {
                tsbDeleteRow.Enabled = true;
            }
            else
            {
                tsbDeleteRow.Enabled = false;
            }

            if (_proj.Period == StudyPeriod.StandardK)
            {
                // Non-rural areas allow K from 9 to 15 percent, rural ones from 9.5; the control
                // works in percent while _fwy.Kfactor holds the fraction.
                if (_fwy.Area != AreaType.Rural)
                {
                    updnKfactor.Minimum = Convert.ToDecimal(9);
                    toolTip1.SetToolTip(updnKfactor, "Acceptable Range: " + 9 + " - " + 15);
                }
                else
                {
                    updnKfactor.Minimum = Convert.ToDecimal(9.5);
                    toolTip1.SetToolTip(updnKfactor, "Acceptable Range: " + 9.5 + " - " + 15);
                }
                updnKfactor.Maximum = Convert.ToDecimal(15);
                // K is shown but locked in StandardK, while D stays editable.
                updnKfactor.Enabled = false;
                updnDfactor.Enabled = true;
            }
            else if (_proj.Period == StudyPeriod.Kother)
            {
                updnKfactor.Minimum = Convert.ToDecimal(1);
                updnKfactor.Maximum = Convert.ToDecimal(15);
                updnKfactor.Enabled = true;
                updnDfactor.Enabled = true;
                toolTip1.SetToolTip(updnKfactor, "Acceptable Range: " + 1 + " - " + 15);
            }
            else
            {
                // These defaults are overwritten when the constructor then calls UpdateValsInForm,
                // which sets both controls from _fwy.Kfactor and _fwy.Dfactor.
                if (_fwy.Area != AreaType.Rural)
                {
                    updnKfactor.Value = Convert.ToDecimal(9);
                }
                else
                {
                    updnKfactor.Value = Convert.ToDecimal(9.5);
                }
                updnKfactor.Enabled = false;
                // The default D fraction is looked up by the area enum's integer value and
                // multiplied by 100 to match the percent scale of the control.
                updnDfactor.Value = Convert.ToDecimal(ParmRanges.DfactDefault[Convert.ToInt32(_fwy.Area)] * 100);
                updnDfactor.Enabled = false;
                toolTip1.SetToolTip(updnKfactor, "Not Applicable");
                // Mono edits no cell of a read-only column, so the column is opened and the other
                // rows' cells are closed.
                DDHV.ReadOnly = false;
                // Starts at 1 so that only row 0 keeps an editable demand cell; downstream demand
                // comes from UpdateDemandFactoredData.
                for (int i = 1; i < dgvSegData.RowCount; i++)
                    dgvSegData.Rows[i].Cells[ColDDHV].ReadOnly = true;
                dgvSegData.Rows[0].Cells[ColDDHV].ReadOnly = false;
                // Yellow marks the one demand cell the user is expected to fill.
                dgvSegData.Rows[0].Cells[ColDDHV].Style.BackColor = Color.Yellow;
            }
            // Decimal bits: integer 501 with scale 1 (65536 is 1 shifted left by 16 in the flags
            // word), so the minimum is 50.1, matching the tooltip and updnDfactor_Validating.
            updnDfactor.Minimum = new System.Decimal(new int[] { 501, 0, 0, 65536 });
            // These tooltips only describe ranges; the actual limits come from the controls'
            // Minimum and Maximum and the Validating handlers.
            toolTip1.SetToolTip(updnAADT, "Acceptable Range: " + 5000 + " - " + 300000);
            toolTip1.SetToolTip(updnDfactor, "Acceptable Range: " + 50.1 + " - " + 100);
            toolTip1.SetToolTip(updnPHF, "Acceptable Range: " + 0.75 + " - " + 1);
            toolTip1.SetToolTip(updnLocAdjFact, "Acceptable Range: " + 0.75 + " - " + 1);
            toolTip1.SetToolTip(updnPctHeavyVeh, "Acceptable Range: " + 0 + " - " + 100);
        }


        /// <summary>
        /// Copies each SegmentData into its grid row by fixed column index, then loads the facility
        /// controls and recomputes demand and total length. It expects at least TotalSegs rows in
        /// both the grid and _segs, and always returns true.
        /// </summary>
        private bool UpdateValsInForm()
        {
            for (long d = 0L; d <= (_fwy.TotalSegs - 1); d++)
            {
                dgvSegData.Rows[Convert.ToInt32(d)].Cells[0].Value = _segs[Convert.ToInt32(d)].From;
                dgvSegData.Rows[Convert.ToInt32(d)].Cells[1].Value = _segs[Convert.ToInt32(d)].To;

                // Basic is handled apart; the inner switch covers the types with an editor, and a
                // type not listed there leaves the type and Edit cells as they were.
                switch (_segs[Convert.ToInt32(d)].SegTypeInput)
                {
                    case SegmentType.Basic:
                        {
                            dgvSegData.Rows[Convert.ToInt32(d)].Cells[2].Value = "Basic Segment";
                            // Cell 3 is the Edit button column (see dgvSegData_CellContentClick);
                            // yellow marks rows whose button opens a dialog, and Basic has none.
                            dgvSegData.Rows[Convert.ToInt32(d)].Cells[3].Style.BackColor = Color.Empty;
                            break;
                        }

                    default:
                        {
                            switch (_segs[Convert.ToInt32(d)].SegTypeInput)
                            {
                                case SegmentType.RampOverlap:
                                    {
                                        dgvSegData.Rows[Convert.ToInt32(d)].Cells[2].Value = "Ramp Overlap";
                                        dgvSegData.Rows[Convert.ToInt32(d)].Cells[3].Style.BackColor = Color.Empty;
                                        dgvSegData.Rows[Convert.ToInt32(d)].Cells[3].ReadOnly = false;
                                        break;
                                    }

                                case SegmentType.Weaving:
                                    {
                                        dgvSegData.Rows[Convert.ToInt32(d)].Cells[2].Value = "Weaving";
                                        dgvSegData.Rows[Convert.ToInt32(d)].Cells[3].Style.BackColor = Color.Yellow;
                                        dgvSegData.Rows[Convert.ToInt32(d)].Cells[3].ReadOnly = false;
                                        break;
                                    }

                                case SegmentType.OnRamp:
                                    {
                                        dgvSegData.Rows[Convert.ToInt32(d)].Cells[2].Value = "On-Ramp";
                                        dgvSegData.Rows[Convert.ToInt32(d)].Cells[3].Style.BackColor = Color.Yellow;
                                        dgvSegData.Rows[Convert.ToInt32(d)].Cells[3].ReadOnly = false;
                                        break;
                                    }

                                case SegmentType.OffRamp:
                                    {
                                        dgvSegData.Rows[Convert.ToInt32(d)].Cells[2].Value = "Off-Ramp";
                                        dgvSegData.Rows[Convert.ToInt32(d)].Cells[3].Style.BackColor = Color.Yellow;
                                        dgvSegData.Rows[Convert.ToInt32(d)].Cells[3].ReadOnly = false;
                                        break;
                                    }

                                case SegmentType.TollPlaza:
                                    {
                                        dgvSegData.Rows[Convert.ToInt32(d)].Cells[2].Value = "Toll Plaza";
                                        dgvSegData.Rows[Convert.ToInt32(d)].Cells[3].Style.BackColor = Color.Yellow;
                                        dgvSegData.Rows[Convert.ToInt32(d)].Cells[3].ReadOnly = false;
                                        // A combo cell shows only values in its item list, so the
                                        // plaza's traditional lane count is added as an item
                                        // before the lane value is written below; the lane cell is
                                        // then locked.
                                        var tmpCell = new DataGridViewComboBoxCell();
                                        tmpCell = (DataGridViewComboBoxCell)dgvSegData.Rows[Convert.ToInt32(d)].Cells[ColNumThruLanes];
                                        tmpCell.Items.Add(_segs[Convert.ToInt32(d)].TollPlaza.TotTradLanes.ToString());
                                        dgvSegData.Rows[Convert.ToInt32(d)].Cells[8].ReadOnly = true;
                                        break;
                                    }
                            }

                            break;
                        }
                }

                // Column layout used throughout: 4 length, 6 demand, 7 demand in passenger cars, 8
                // through lanes, 9 auxiliary lanes, 10 posted speed, 11 free-flow speed, 12
                // terrain.
                dgvSegData.Rows[Convert.ToInt32(d)].Cells[4].Value = _segs[Convert.ToInt32(d)].Length.ToString();
                dgvSegData.Rows[Convert.ToInt32(d)].Cells[6].Value = _segs[Convert.ToInt32(d)].DemandVeh.ToString();
                dgvSegData.Rows[Convert.ToInt32(d)].Cells[6].Value = _segs[Convert.ToInt32(d)].DemandPC.ToString();
                dgvSegData.Rows[Convert.ToInt32(d)].Cells[8].Value = _segs[Convert.ToInt32(d)].NumThruLanes.ToString();
                dgvSegData.Rows[Convert.ToInt32(d)].Cells[9].Value = _segs[Convert.ToInt32(d)].NumAuxLanes.ToString();
                dgvSegData.Rows[Convert.ToInt32(d)].Cells[10].Value = _segs[Convert.ToInt32(d)].PostedSpeed.ToString();
                dgvSegData.Rows[Convert.ToInt32(d)].Cells[11].Value = _segs[Convert.ToInt32(d)].FFSpeed.ToString();

                // Terrain text must match the strings parsed back in
                // UpdateSegmentArrayDataFromForm and in the Terrain branch of
                // dgvSegData_CellValidated.
                switch (_segs[Convert.ToInt32(d)].Terrain)
                {
                    case TerrainType.Level:
                        {
                            dgvSegData.Rows[Convert.ToInt32(d)].Cells[12].Value = "Level";
                            break;
                        }

                    case TerrainType.Rolling:
                        {
                            dgvSegData.Rows[Convert.ToInt32(d)].Cells[12].Value = "Rolling";
                            break;
                        }

                    case TerrainType.Mountain:
                        {
                            dgvSegData.Rows[Convert.ToInt32(d)].Cells[12].Value = "Mountain";
                            break;
                        }
                }
            }

            // Setting Value outside a control's Minimum..Maximum throws
            // ArgumentOutOfRangeException, so _fwy values must already fit the ranges set in
            // InstantiateFormVals, for example Kfactor 0.09 to 0.15 for a non-rural StandardK
            // facility.
            updnAADT.Value = Convert.ToDecimal(_fwy.AADT.ToString());
            // Fractions become percents here, for example Kfactor 0.09 shows as 9.
            updnKfactor.Value = Convert.ToDecimal(_fwy.Kfactor) * 100;
            updnDfactor.Value = Convert.ToDecimal(_fwy.Dfactor) * 100;
            updnPHF.Value = Convert.ToDecimal(_fwy.PHF);
            updnPctHeavyVeh.Value = Convert.ToDecimal(_fwy.PctHeavyVeh);
            updnLocAdjFact.Value = Convert.ToDecimal(_fwy.LocAdjFact);
            chkRampMetering.Checked = _fwy.RampMetering;

            // update the segment data that is dependent on the facility wide values that were just loaded
            UpdateDemandFactoredData();
            // Sums the length column in feet and shows the facility length in miles.
            CalcTotalDist();
            return true;
        }
        /// <summary>
        /// Copies grid rows intFirstRow through intLastRow, inclusive, into _segs, then copies the
        /// facility controls into _fwy and sets TotalSegs to the grid row count. Any exception,
        /// such as a null cell or an unparsable number, is caught and reported, and false is
        /// returned; rows copied before the failure keep their new values.
        /// </summary>
        internal bool UpdateSegmentArrayDataFromForm(int intFirstRow, int intLastRow)
        {
            bool Streturn = false;

            try
            {
                for (long d = intFirstRow; d <= intLastRow; d++)
                {
                    _segs[Convert.ToInt32(d)].From = dgvSegData.Rows[Convert.ToInt32(d)].Cells[0].Value.ToString();
                    _segs[Convert.ToInt32(d)].To = dgvSegData.Rows[Convert.ToInt32(d)].Cells[1].Value.ToString();
                    // Types are matched by exact display text; text that matches none of these
                    // leaves SegTypeInput unchanged.
                    bool booBasicSeg = dgvSegData.Rows[Convert.ToInt32(d)].Cells[2].Value.ToString() == "Basic Segment";

                    if (booBasicSeg)
                    {
                        _segs[Convert.ToInt32(d)].SegTypeInput = SegmentType.Basic;
                    }
                    else if (dgvSegData.Rows[Convert.ToInt32(d)].Cells[2].Value.ToString() == "Ramp Overlap")
                    {
                        _segs[Convert.ToInt32(d)].SegTypeInput = SegmentType.RampOverlap;
                    }
                    else if (dgvSegData.Rows[Convert.ToInt32(d)].Cells[2].Value.ToString() == "Weaving")
                    {
                        _segs[Convert.ToInt32(d)].SegTypeInput = SegmentType.Weaving;
                    }
                    else if (dgvSegData.Rows[Convert.ToInt32(d)].Cells[2].Value.ToString() == "On-Ramp")
                    {
                        _segs[Convert.ToInt32(d)].SegTypeInput = SegmentType.OnRamp;
                    }
                    else if (dgvSegData.Rows[Convert.ToInt32(d)].Cells[2].Value.ToString() == "Off-Ramp")
                    {
                        _segs[Convert.ToInt32(d)].SegTypeInput = SegmentType.OffRamp;
                    }
                    else if (dgvSegData.Rows[Convert.ToInt32(d)].Cells[2].Value.ToString() == "Toll Plaza")
                    {
                        _segs[Convert.ToInt32(d)].SegTypeInput = SegmentType.TollPlaza;
                    }

                    // Resets the analysis type to the input type, so a toll analysis type such as
                    // Toll_Trad set by UpdateTollPlazaData is replaced by TollPlaza on each sync.
                    _segs[Convert.ToInt32(d)].SegTypeAnalysis = _segs[Convert.ToInt32(d)].SegTypeInput;
                    _segs[Convert.ToInt32(d)].Length = Convert.ToDouble(dgvSegData.Rows[Convert.ToInt32(d)].Cells[4].Value);
                    _segs[Convert.ToInt32(d)].DemandVeh = Convert.ToInt32(dgvSegData.Rows[Convert.ToInt32(d)].Cells[6].Value);
                    _segs[Convert.ToInt32(d)].DemandPC = Convert.ToInt32(dgvSegData.Rows[Convert.ToInt32(d)].Cells[7].Value);
                    _segs[Convert.ToInt32(d)].NumThruLanes = Convert.ToInt32(dgvSegData.Rows[Convert.ToInt32(d)].Cells[8].Value);
                    _segs[Convert.ToInt32(d)].NumAuxLanes = Convert.ToInt32(dgvSegData.Rows[Convert.ToInt32(d)].Cells[9].Value);
                    _segs[Convert.ToInt32(d)].PostedSpeed = Convert.ToInt32(dgvSegData.Rows[Convert.ToInt32(d)].Cells[10].Value);
                    _segs[Convert.ToInt32(d)].FFSpeed = Convert.ToInt32(dgvSegData.Rows[Convert.ToInt32(d)].Cells[11].Value);

                    // Value.ToString() throws on a null terrain cell, which also ends in the
                    // catch.
                    if ((dgvSegData.Rows[Convert.ToInt32(d)].Cells[12].Value.ToString() == "Level"))
                    {
                        _segs[Convert.ToInt32(d)].Terrain = Freeplan.TerrainType.Level;
                    }
                    else if ((dgvSegData.Rows[Convert.ToInt32(d)].Cells[12].Value.ToString() == "Rolling"))
                    {
                        _segs[Convert.ToInt32(d)].Terrain = Freeplan.TerrainType.Rolling;
                    }
                    else if ((dgvSegData.Rows[Convert.ToInt32(d)].Cells[12].Value.ToString() == "Mountain"))
                    {
                        _segs[Convert.ToInt32(d)].Terrain = Freeplan.TerrainType.Mountain;
                    }
                }

                // AADT goes the other way: the control is set from _fwy.AADT, which
                // NumericUpDown2_Validated keeps up to date.
                updnAADT.Value = Convert.ToDecimal(_fwy.AADT.ToString());
                _fwy.Kfactor = Convert.ToDouble(updnKfactor.Value) / 100d;
                _fwy.Dfactor = Convert.ToDouble(updnDfactor.Value) / 100d;
                _fwy.PHF = Convert.ToDouble(updnPHF.Value);
                // The facility's directional volume is row 0's demand cell, the only one editable
                // in the peak-hour case.
                _fwy.DDHV = Convert.ToInt32(dgvSegData.Rows[0].Cells[6].Value);
                _fwy.PctHeavyVeh = Convert.ToDouble(updnPctHeavyVeh.Value);
                _fwy.LocAdjFact = Convert.ToDouble(updnLocAdjFact.Value);
                // updnFwyLen holds miles, as written by CalcTotalDist.
                _fwy.Length = Convert.ToDouble(updnFwyLen.Value);
                _fwy.RampMetering = Convert.ToBoolean(chkRampMetering.Checked);
                // TotalSegs follows the grid, so callers that add or remove rows adjust the grid
                // first or fix TotalSegs afterwards.
                _fwy.TotalSegs = dgvSegData.Rows.Count;
                Streturn = true;
            }

            catch (Exception)
            {
                MessageBox.Show("Invalid Segment Input Data. Please check your data for invalid entries and try again.", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Streturn = false;
            }
            return Streturn;
        }

        /// <summary>
        /// Applies what frmRampSeg returned, but only when its static clickOk flag is set;
        /// otherwise the segment is untouched. Only element 0 of the returned array is read, and a
        /// weaving segment gets that same element in both its on-ramp and off-ramp.
        /// </summary>
        private void UpdateRampData(RampData[] objRampArray, int intSegNum)
        {
            bool booOKClicked = frmRampSeg.clickOk;
            
            if (booOKClicked)
            {
                // The branch follows the stored segment type, not the grid text.
                var objSegType = _segs[intSegNum].SegTypeInput;

                if (objSegType == SegmentType.OnRamp)
                {
                    _segs[intSegNum].OnRamp[0].Ramp = RampType.OnRamp;
                    _segs[intSegNum].OnRamp[0].DemandVeh = objRampArray[0].DemandVeh;
                    _segs[intSegNum].OnRamp[0].PctHV = objRampArray[0].PctHV;
                    _segs[intSegNum].OnRamp[0].NumLanes = objRampArray[0].NumLanes;
                    _segs[intSegNum].OnRamp[0].OnRampAccelLength = objRampArray[0].OnRampAccelLength;
                    _segs[intSegNum].OnRamp[0].FFS = objRampArray[0].FFS;
                    // On-ramp entries always get RampAnalysis false; only off-ramps take the
                    // dialog's setting.
                    _segs[intSegNum].OnRamp[0].RampAnalysis = false;
                }
                else if (_segs[intSegNum].SegTypeInput == SegmentType.OffRamp)
                {
                    _segs[intSegNum].OffRamp[0].Ramp = Freeplan.RampType.OffRamp;
                    _segs[intSegNum].OffRamp[0].DemandVeh = objRampArray[0].DemandVeh;
                    _segs[intSegNum].OffRamp[0].PctHV = objRampArray[0].PctHV;
                    _segs[intSegNum].OffRamp[0].NumLanes = objRampArray[0].NumLanes;
                    _segs[intSegNum].OffRamp[0].OffRampDecelLength = objRampArray[0].OffRampDecelLength;
                    _segs[intSegNum].OffRamp[0].FFS = objRampArray[0].FFS;
                    _segs[intSegNum].OffRamp[0].RampAnalysis = objRampArray[0].RampAnalysis;
                }
                else if (_segs[intSegNum].SegTypeInput == SegmentType.Weaving)
                {
                    _segs[intSegNum].OnRamp[0].Ramp = Freeplan.RampType.OnRamp;
                    _segs[intSegNum].OnRamp[0].DemandVeh = objRampArray[0].DemandVeh;
                    _segs[intSegNum].OnRamp[0].PctHV = objRampArray[0].PctHV;
                    _segs[intSegNum].OnRamp[0].NumLanes = objRampArray[0].NumLanes;
                    _segs[intSegNum].OnRamp[0].OnRampAccelLength = objRampArray[0].OnRampAccelLength;
                    _segs[intSegNum].OnRamp[0].FFS = objRampArray[0].FFS;
                    _segs[intSegNum].OnRamp[0].RampAnalysis = false;

                    _segs[intSegNum].OffRamp[0].Ramp = Freeplan.RampType.OffRamp;
                    _segs[intSegNum].OffRamp[0].DemandVeh = objRampArray[0].DemandVeh;
                    _segs[intSegNum].OffRamp[0].PctHV = objRampArray[0].PctHV;
                    _segs[intSegNum].OffRamp[0].NumLanes = objRampArray[0].NumLanes;
                    _segs[intSegNum].OffRamp[0].OffRampDecelLength = objRampArray[0].OffRampDecelLength;
                    _segs[intSegNum].OffRamp[0].FFS = objRampArray[0].FFS;
                    _segs[intSegNum].OffRamp[0].RampAnalysis = objRampArray[0].RampAnalysis;
                }
            }
        }


        /// <summary>
        /// Applies frmTollPlazaInputs results when its static ClickOk is set, then sets the
        /// analysis type and through lanes from the configuration. Traditional uses the traditional
        /// lane count; open-road configurations use the open-road lane count; the mixed case also
        /// splits upstream demand around the plaza.
        /// </summary>
        private void UpdateTollPlazaData(TollPlazaData objTollPlazaData, int intSegNum)
        {
            bool booOKClicked = frmTollPlazaInputs.ClickOk;

            if (booOKClicked)
            {
                _segs[intSegNum].TollPlaza.NumManLanes = objTollPlazaData.NumManLanes;
                _segs[intSegNum].TollPlaza.NumACMLanes = objTollPlazaData.NumACMLanes;
                _segs[intSegNum].TollPlaza.NumETCLanes = objTollPlazaData.NumETCLanes;
                _segs[intSegNum].TollPlaza.TotTradLanes = objTollPlazaData.TotTradLanes;
                _segs[intSegNum].TollPlaza.PctManPay = objTollPlazaData.PctManPay;
                _segs[intSegNum].TollPlaza.PctACMPay = objTollPlazaData.PctACMPay;
                _segs[intSegNum].TollPlaza.PctETCPay = objTollPlazaData.PctETCPay;
                _segs[intSegNum].TollPlaza.PropTraditional = objTollPlazaData.PropTraditional;
                _segs[intSegNum].TollPlaza.AvgServTimeMan = objTollPlazaData.AvgServTimeMan;
                _segs[intSegNum].TollPlaza.AvgServTimeACM = objTollPlazaData.AvgServTimeACM;
                _segs[intSegNum].TollPlaza.ETCLaneFFS = objTollPlazaData.ETCLaneFFS;
                // Each configuration is tested separately, so exactly one of the three blocks runs
                // for a known Config value.
                if (objTollPlazaData.Config == TollPlazaConfigType.Traditional)
                {
                    _segs[intSegNum].TollPlaza.Config = TollPlazaConfigType.Traditional;
                    _segs[intSegNum].SegTypeAnalysis = SegmentType.Toll_Trad;
                    _segs[intSegNum].NumThruLanes = _segs[intSegNum].TollPlaza.TotTradLanes;
                    var tmpCell = new DataGridViewComboBoxCell();
                    // The lane count is added to the combo items so the cell can display it.
                    tmpCell = (DataGridViewComboBoxCell)dgvSegData.Rows[intSegNum].Cells[ColNumThruLanes];
                    tmpCell.Items.Add(_segs[intSegNum].TollPlaza.TotTradLanes.ToString());
                    dgvSegData.Rows[intSegNum].Cells[ColNumThruLanes].Value = _segs[intSegNum].NumThruLanes.ToString();
                }
                if (objTollPlazaData.Config == TollPlazaConfigType.TradAndORT)
                {
                    _segs[intSegNum].TollPlaza.Config = TollPlazaConfigType.TradAndORT;
                    _segs[intSegNum].SegTypeAnalysis = SegmentType.Toll_ORT_Trad;
                    _segs[intSegNum].TollPlaza.NumORTLanes = objTollPlazaData.NumORTLanes;
                    _segs[intSegNum].NumThruLanes = _segs[intSegNum].TollPlaza.NumORTLanes;
                    dgvSegData.Rows[intSegNum].Cells[ColNumThruLanes].Value = _segs[intSegNum].NumThruLanes.ToString();
                    // Needs intSegNum at least 1, which dgvSegData_CellContentClick ensures.
                    // Example: upstream demand 3000 and PropTraditional 0.4 give dvTrad 1200, so
                    // 1200 leave by the off-ramp and rejoin by the on-ramp while the plaza keeps
                    // 1800.
                    int dv = _segs[intSegNum - 1].DemandVeh;
                    double dvTrad = dv * _segs[intSegNum].TollPlaza.PropTraditional;
                    if (_segs[intSegNum - 1].SegTypeInput != SegmentType.OffRamp)
                    {
                        // Inserting at the plaza's index pushes the plaza down one row, so the
                        // increment keeps intSegNum pointing at the plaza.
                        AddSegAtLocation(SegmentType.OffRamp, intSegNum);
                        intSegNum++;
                    }
                    // Requires a row after the plaza; the on-ramp is inserted directly below it
                    // when the next row is not already an on-ramp.
                    if (_segs[intSegNum + 1].SegTypeInput != SegmentType.OnRamp)
                    {
                        AddSegAtLocation(SegmentType.OnRamp, intSegNum + 1);
                    }
                    // From here on intSegNum - 1 is the off-ramp, intSegNum the plaza and
                    // intSegNum + 1 the on-ramp. The int casts truncate any fraction of a vehicle.
                    _segs[intSegNum - 1].OffRamp[0].DemandVeh = (int)dvTrad;
                    _segs[intSegNum + 1].OnRamp[0].DemandVeh = _segs[intSegNum - 1].OffRamp[0].DemandVeh;
                    _segs[intSegNum].DemandVeh = (int)(dv - dvTrad);
                    // The heavy-vehicle share comes from the segment above the off-ramp, so the
                    // plaza must be at index 2 or more at this point.
                    _segs[intSegNum - 1].OffRamp[0].PctHV = _segs[intSegNum - 2].PctHV;
                    _segs[intSegNum + 1].OnRamp[0].PctHV = _segs[intSegNum - 1].OffRamp[0].PctHV;
                    // Demand changed on three segments, so downstream volumes and both volume
                    // columns are recomputed.
                    UpdateDemandFactoredData();
                }
                if (objTollPlazaData.Config == TollPlazaConfigType.OpenRoadToll)
                {
                    _segs[intSegNum].TollPlaza.Config = TollPlazaConfigType.OpenRoadToll;
                    _segs[intSegNum].SegTypeAnalysis = SegmentType.Toll_ORT;
                    _segs[intSegNum].TollPlaza.NumORTLanes = objTollPlazaData.NumORTLanes;
                    _segs[intSegNum].NumThruLanes = _segs[intSegNum].TollPlaza.NumORTLanes;
                    dgvSegData.Rows[intSegNum].Cells[ColNumThruLanes].Value = _segs[intSegNum].NumThruLanes.ToString();
                }
            }
        }
        
        /// <summary>
        /// Resets the lane combo of row intNumLanes to the choices 2 through 6, dropping any
        /// toll-plaza item, and copies the through lanes of the segment above. Needs intNumLanes at
        /// least 1.
        /// </summary>
        private void InsertAuxLane(int intNumLanes)
        {
            var tmpCell = new DataGridViewComboBoxCell();
            tmpCell = (DataGridViewComboBoxCell)dgvSegData.Rows[intNumLanes].Cells[ColNumThruLanes];
            tmpCell.Items.Clear();
            tmpCell.Items.Add("2");
            tmpCell.Items.Add("3");
            tmpCell.Items.Add("4");
            tmpCell.Items.Add("5");
            tmpCell.Items.Add("6");
            // The copied value appears only when the upstream count is one of the items 2 to 6
            // just listed.
            dgvSegData.Rows[intNumLanes].Cells[8].Value = _segs[intNumLanes - 1].NumThruLanes.ToString();
        }

        /// <summary>
        /// When frmWeaving.ClickOk is set, copies the weaving geometry, lane-change counts and both
        /// ramp legs from the returned segment, then redraws the whole grid from _segs.
        /// </summary>
        private void ShowWeavingData(SegmentData objWeavSeg, int intSegNumber)
        {
            bool blnClickOK = frmWeaving.ClickOk;
            if ((blnClickOK))
            {
                _segs[intSegNumber].NumThruLanes = objWeavSeg.NumThruLanes;
                _segs[intSegNumber].FFSpeed = objWeavSeg.FFSpeed;
                _segs[intSegNumber].DemandVeh = objWeavSeg.DemandVeh;
                _segs[intSegNumber].WeaveInputs.WeaveDist = objWeavSeg.WeaveInputs.WeaveDist;
                _segs[intSegNumber].WeaveInputs.WeaveLanes = objWeavSeg.WeaveInputs.WeaveLanes;
                _segs[intSegNumber].WeaveInputs.MinLaneChangesFwyRamp = objWeavSeg.WeaveInputs.MinLaneChangesFwyRamp;
                _segs[intSegNumber].WeaveInputs.MinLaneChangesRampFwy = objWeavSeg.WeaveInputs.MinLaneChangesRampFwy;
                _segs[intSegNumber].WeaveInputs.MinLaneChangesRampRamp = objWeavSeg.WeaveInputs.MinLaneChangesRampRamp;
                _segs[intSegNumber].WeaveInputs.Type = objWeavSeg.WeaveInputs.Type;
                _segs[intSegNumber].OnRamp[0].DemandVeh = objWeavSeg.OnRamp[0].DemandVeh;
                _segs[intSegNumber].OnRamp[0].PctHV = objWeavSeg.OnRamp[0].PctHV;
                _segs[intSegNumber].OnRamp[0].NumLanes = objWeavSeg.OnRamp[0].NumLanes;
                _segs[intSegNumber].OnRamp[0].OnRampAccelLength = objWeavSeg.OnRamp[0].OnRampAccelLength;
                _segs[intSegNumber].OnRamp[0].FFS = objWeavSeg.OnRamp[0].FFS;
                _segs[intSegNumber].WeaveInputs.RampToRampProp = objWeavSeg.WeaveInputs.RampToRampProp;
                _segs[intSegNumber].OffRamp[0].DemandVeh = objWeavSeg.OffRamp[0].DemandVeh;
                _segs[intSegNumber].OffRamp[0].PctHV = objWeavSeg.OffRamp[0].PctHV;
                _segs[intSegNumber].OffRamp[0].NumLanes = objWeavSeg.OffRamp[0].NumLanes;
                _segs[intSegNumber].OffRamp[0].OffRampDecelLength = objWeavSeg.OffRamp[0].OffRampDecelLength;
                _segs[intSegNumber].OffRamp[0].FFS = objWeavSeg.OffRamp[0].FFS;
                UpdateValsInForm();
            }
        }

        /// <summary>
        /// Copies four values when frmRampOverlap.clickOk is set; the caller refreshes the grid.
        /// </summary>
        private void ShowRampData(SegmentData objRampAdjSeg, int intSegNumber)
        {
            bool blnClickOK = frmRampOverlap.clickOk;
            if ((blnClickOK))
            {
                _segs[intSegNumber].NumThruLanes = objRampAdjSeg.NumThruLanes;
                _segs[intSegNumber].FFSpeed = objRampAdjSeg.FFSpeed;
                _segs[intSegNumber].PctHV = objRampAdjSeg.PctHV;
                _segs[intSegNumber].DemandVeh = objRampAdjSeg.DemandVeh;
            }
        }

        /// <summary>
        /// Opens the editor for the row's stored type. Row 0 and the header row (index -1) are
        /// excluded by intIndex &gt; 0, and Basic rows open nothing.
        /// </summary>
        private void dgvSegData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int colIndex = e.ColumnIndex;
            // Column 3 holds the Edit buttons whose colour UpdateValsInForm and the SegType rules
            // set.
            int EditSegmentsBtn = 3;

            if (colIndex == EditSegmentsBtn)
            {
                int intIndex = e.RowIndex;
                if (intIndex > 0)
                {
                    string strFromSeg;
                    string strToSeg;
                    strFromSeg = Convert.ToString(dgvSegData.Rows[e.RowIndex].Cells[0].Value);
                    strToSeg = Convert.ToString(dgvSegData.Rows[e.RowIndex].Cells[1].Value);

                    if ((_segs[e.RowIndex].SegTypeInput == SegmentType.OnRamp) || (_segs[e.RowIndex].SegTypeInput == SegmentType.OffRamp))
                    {
                        // Every dialog gets the full segment list or the segment's own data plus
                        // the row index and end names; the result goes through the matching Update
                        // or Show method, which checks the dialog's OK flag.
                        var newData = new frmRampSeg(_segs);
                        UpdateRampData(newData.ShowDialog(intIndex, strFromSeg, strToSeg, this), intIndex);
                        UpdateDemandFactoredData();
                    }
                    else if (_segs[e.RowIndex].SegTypeInput == SegmentType.Weaving)
                    {
                        var newData2 = new frmWeaving(_segs);
                        ShowWeavingData(newData2.ShowDialog(intIndex, strFromSeg, strToSeg, this), intIndex);
                        UpdateDemandFactoredData();
                    }
                    else if ((_segs[e.RowIndex].SegTypeInput == SegmentType.TollPlaza))
                    {
                        // The plaza dialog works from the segment's own TollPlaza object; changes
                        // reach _segs through UpdateTollPlazaData.
                        frmTollPlazaInputs newData3 = new frmTollPlazaInputs(_segs[e.RowIndex].TollPlaza);
                        UpdateTollPlazaData(newData3.ShowDialog(intIndex, strFromSeg, strToSeg, this), intIndex);
                    }
                    else if (_segs[e.RowIndex].SegTypeInput == SegmentType.RampOverlap)
                    {
                        frmRampOverlap newData4 = new frmRampOverlap(_segs);
                        ShowRampData(newData4.ShowDialog(intIndex, strFromSeg, strToSeg, this), intIndex);
                        // The ramp-overlap copy does not touch the grid, so the whole grid is
                        // reloaded here.
                        UpdateValsInForm();
                    }
                }
            }
        }

        /// <summary>
        /// Checks the typed text of SegLen, DDHV and FFSpeed before it is committed. A failure sets
        /// the row error text or shows a message box, cancels so the cell stays in edit, and sets
        /// mdiMain.CellDataError, which blocks FormUnloadEvent until a later CellValidated branch
        /// clears it.
        /// </summary>
        private void dgvSegData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (dgvSegData.Columns[e.ColumnIndex].Name == "SegType") return;
            bool hEditCol = dgvSegData.Columns[e.ColumnIndex].Name == "SegLen";

            if (hEditCol)
            {
                // Length limits in feet depend on the stored type: Basic 200 to 132000 (25 miles),
                // toll plaza 300 to 5280, weaving 50 to 25000, overlap 50 to 1500, and on- and
                // off-ramps 50 to 2000.
                SegmentType objSegType = _segs[e.RowIndex].SegTypeInput;
                int intMinLength;
                int intMaxLength;
                if (objSegType == SegmentType.Basic)
                {
                    intMinLength = 200;
                    intMaxLength = 132000;
                }
                else if (objSegType == SegmentType.TollPlaza)
                {
                    intMinLength = 300;
                    intMaxLength = 5280;
                }
                else if (objSegType == SegmentType.Weaving)
                {
                    intMinLength = 50;
                    intMaxLength = 25000;
                }
                else if (objSegType == SegmentType.RampOverlap)
                {
                    intMinLength = 50;
                    intMaxLength = 1500;
                }
                else
                {
                    intMinLength = 50;
                    intMaxLength = 2000;
                }

                // The integer test comes first, so the range test only ever sees whole numbers.
                if (!InputValidation.IsUnsignedInteger(e.FormattedValue.ToString()))
                {
                    dgvSegData.Rows[e.RowIndex].ErrorText = "Segment length must be a positive integer value";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else if (Convert.ToDouble(e.FormattedValue) < intMinLength || (Convert.ToDouble(e.FormattedValue) > intMaxLength))
                {
                    dgvSegData.Rows[e.RowIndex].ErrorText = InputValidation.BuildRangeMessage("Segment length", intMinLength, intMaxLength);
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
            }
            else if (dgvSegData.Columns[e.ColumnIndex].Name == "DDHV")
            {
                // A decimal point is rejected before the numeric test, so values such as 1500.5
                // get the decimal message.
                if (e.FormattedValue.ToString().Contains("."))
                {
                    dgvSegData.Rows[e.RowIndex].ErrorText = "Input cannot contain a decimal point";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else if (!InputValidation.IsNumeric(e.FormattedValue.ToString()))
                {
                    MessageBox.Show("Hourly volume must be a numeric value.", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else if (Convert.ToInt32(e.FormattedValue) < 100 || Convert.ToInt32(e.FormattedValue) > 45000)
                {
                    dgvSegData.Rows[e.RowIndex].ErrorText = InputValidation.BuildRangeMessage("Hourly volume", 100d, 45000d);
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else if (_proj.Period == StudyPeriod.PeakHour && e.RowIndex == 0 && (Convert.ToInt32(e.FormattedValue) < (_fwy.AADT * _fwy.Kfactor * _fwy.Dfactor)))
                {
                    string message1 = "Entered directional hourly volume is too low relative to the AADT. It is " + "recommended that you double check daily and hourly demand volumes.";
                    MessageBox.Show(message1, "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
            }
            else if (dgvSegData.Columns[e.ColumnIndex].Name == "FFSpeed")
            {
                // Free-flow speed must be a whole number from 55 to 75 and no lower than the
                // segment's stored posted speed.
                if (!InputValidation.IsUnsignedInteger(e.FormattedValue.ToString()))
                {
                    dgvSegData.Rows[e.RowIndex].ErrorText = "Free flow speed must be a positive integer value";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else if (Convert.ToDouble(e.FormattedValue) < Convert.ToDouble(55) || Convert.ToDouble(e.FormattedValue) > Convert.ToDouble(75))
                {
                    dgvSegData.Rows[e.RowIndex].ErrorText = InputValidation.BuildRangeMessage("Free flow speed", 55d, 75d);
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                // This test runs on its own after the range checks, against PostedSpeed as last
                // stored in _segs.
                if (Convert.ToDouble(e.FormattedValue) < _segs[e.RowIndex].PostedSpeed)
                {
                    MessageBox.Show("Free flow speed must be equal to or greater than posted speed.", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
            }
        }
        
        /// <summary>
        /// Copies a committed cell into _segs by column name and clears mdiMain.CellDataError. It
        /// is also called from dgvSegData_CellEndEdit, so each branch must give the same result
        /// when run twice.
        /// </summary>
        private void dgvSegData_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            int intSegRow = e.RowIndex;
            if (dgvSegData.Columns[e.ColumnIndex].Name == "From")
            {
                _segs[intSegRow].From = Convert.ToString(dgvSegData.Rows[e.RowIndex].Cells[0].Value);
                mdiMain.CellDataError = false;
            }
            else if (dgvSegData.Columns[e.ColumnIndex].Name == "To")
            {
                _segs[e.RowIndex].To = Convert.ToString(dgvSegData.Rows[e.RowIndex].Cells[1].Value);
                mdiMain.CellDataError = false;
            }
            else if (dgvSegData.Columns[e.ColumnIndex].Name == "SegType")
            {
                // Row 0 must stay Basic; any other choice is put back to Basic with a warning.
                if (e.RowIndex == 0)
                {
                    //if the segment user enters in the first row isn't basic, display a message and change it back to basic
                    if (dgvSegData.Rows[(dgvSegData.SelectedCells[0].RowIndex)].Cells[ColSegType].Value.ToString() != "Basic Segment")
                    {
                        MessageBox.Show("First segment must be a basic segment to obtain correct analysis results.", "Input Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dgvSegData.Rows[e.RowIndex].Cells[2].Value = "Basic Segment";
                        return;
                    }
                }
                else
                {
                    // The branches below act only when the chosen type differs from the stored
                    // one, so re-picking the same type changes nothing.
                    if (dgvSegData.Rows[e.RowIndex].Cells[2].Value.ToString() == "Basic Segment")
                    {
                        if (_segs[intSegRow].SegTypeInput != SegmentType.Basic)
                        {
                            // Rule enforced: the row above an overlap must be an on-ramp and the
                            // row below it an off-ramp, so those rows are forced to that type
                            // instead of Basic.
                            if ((e.RowIndex != 0 & e.RowIndex != dgvSegData.RowCount - 1) && _segs[intSegRow + 1].SegTypeInput == SegmentType.RampOverlap)
                            {
                                MessageBox.Show("The segment preceding an overlap segment must be an on-ramp.", "Input Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                dgvSegData.Rows[e.RowIndex].Cells[2].Value = "On-Ramp";
                                _segs[intSegRow].SegTypeInput = SegmentType.OnRamp;
                            }
                            else if ((e.RowIndex != 0) && _segs[intSegRow - 1].SegTypeInput == SegmentType.RampOverlap)
                            {
                                MessageBox.Show("The segment following an overlap segment must be an off-ramp.", "Input Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                dgvSegData.Rows[e.RowIndex].Cells[2].Value = "Off-Ramp";
                                _segs[intSegRow].SegTypeInput = SegmentType.OffRamp;
                            }
                            else
                            {
                                // Accepted as Basic: default length 5280 ft (one mile), lane
                                // choices reset from the row above, and ramp demand zeroed by
                                // ResetSegVals.
                                dgvSegData.Rows[e.RowIndex].Cells[3].Style.BackColor = Color.Empty;
                                dgvSegData.Rows[e.RowIndex].Cells[ColSegLen].Value = 5280;
                                dgvSegData.Rows[e.RowIndex].Cells[ColSegLen].ReadOnly = false;
                                _segs[intSegRow].Length = Convert.ToDouble(dgvSegData.Rows[(e.RowIndex)].Cells[ColSegLen].Value);
                                dgvSegData.Rows[e.RowIndex].Cells[ColNumThruLanes].ReadOnly = false;
                                InsertAuxLane(e.RowIndex);
                                _segs[intSegRow].SegTypeInput = SegmentType.Basic;
                                ResetSegVals(intSegRow);
                            }
                        }
                    }
                    else if (dgvSegData.Rows[e.RowIndex].Cells[2].Value.ToString() == "Ramp Overlap")
                    {
                        if (_segs[intSegRow].SegTypeInput != SegmentType.RampOverlap)
                        {
                            // An overlap needs a downstream row for the off-ramp, so the last row
                            // cannot become one.
                            if ((e.RowIndex == dgvSegData.RowCount - 1))
                            {
                                MessageBox.Show("Please add a downstream segment before trying to add an overlap segment", "Input Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                dgvSegData.Rows[e.RowIndex].Cells[2].Value = "Basic Segment";
                            }
                            else if (e.RowIndex != _segs.Count - 1 && _segs[intSegRow + 1].SegTypeInput == SegmentType.RampOverlap)
                            {
                                MessageBox.Show("The segment following an overlap segment must be an off ramp", "Input Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                // A refused choice is reverted to the text of the stored type.
                                dgvSegData.Rows[e.RowIndex].Cells[2].Value = SegType2String(_segs[intSegRow].SegTypeInput);
                            }
                            else if (e.RowIndex < _segs.Count - 1 && _segs[intSegRow - 1].SegTypeInput != SegmentType.OnRamp)
                            {
                                MessageBox.Show("An overlap segment must be between an on-ramp and an off-ramp. Please change the previous segment to an On-Ramp Segment ", "Input Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                dgvSegData.Rows[e.RowIndex].Cells[2].Value = SegType2String(_segs[intSegRow].SegTypeInput);
                                dgvSegData.Rows[e.RowIndex].Cells[3].Style.BackColor = Color.Empty;
                            }
                            else
                            {
                                dgvSegData.Rows[e.RowIndex].Cells[3].Style.BackColor = Color.Empty;
                                // Accepted overlap: 500 ft, and ResetSegVals leaves its ramp
                                // demands as they were, since RampOverlap has no case there.
                                dgvSegData.Rows[e.RowIndex].Cells[ColSegLen].Value = 500;
                                dgvSegData.Rows[e.RowIndex].Cells[ColSegLen].ReadOnly = false;
                                _segs[intSegRow].Length = Convert.ToDouble(dgvSegData.Rows[(e.RowIndex)].Cells[ColSegLen].Value);
                                _segs[intSegRow].SegTypeInput = SegmentType.RampOverlap;
                                ResetSegVals(intSegRow);

                                // The row below is made an off-ramp of 1500 ft when it is not one
                                // already, keeping the on-ramp, overlap, off-ramp order.
                                if ((_segs[intSegRow + 1].SegTypeInput != SegmentType.OffRamp))
                                {
                                    dgvSegData.Rows[e.RowIndex + 1].Cells[3].Style.BackColor = Color.Yellow;
                                    dgvSegData.Rows[e.RowIndex + 1].Cells[ColSegLen].Value = 1500;
                                    dgvSegData.Rows[e.RowIndex + 1].Cells[ColSegType].Value = SegType2String(SegmentType.OffRamp);
                                    _segs[intSegRow + 1].Length = Convert.ToDouble(dgvSegData.Rows[e.RowIndex + 1].Cells[ColSegLen].Value);
                                    dgvSegData.Rows[e.RowIndex].Cells[ColNumThruLanes].ReadOnly = false;
                                    _segs[intSegRow + 1].OnRamp[0].DemandVeh = 0;
                                    _segs[intSegRow + 1].SegTypeInput = SegmentType.OffRamp;
                                    ResetSegVals(intSegRow + 1);
                                }
                            }
                        }
                    }
                    else if (dgvSegData.Rows[e.RowIndex].Cells[2].Value.ToString() == "Weaving")
                    {
                        if (_segs[intSegRow].SegTypeInput != SegmentType.Weaving)
                        {
                            if (e.RowIndex != dgvSegData.RowCount - 1 && _segs[intSegRow + 1].SegTypeInput == SegmentType.RampOverlap)
                            {
                                MessageBox.Show("The segment preceding an overlap segment must be an on-ramp.", "Input Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                dgvSegData.Rows[e.RowIndex].Cells[2].Value = "On-Ramp";
                            }
                            else if (e.RowIndex != 0 && _segs[intSegRow - 1].SegTypeInput == SegmentType.RampOverlap)
                            {
                                MessageBox.Show("The segment following an overlap segment must be an off-ramp.", "Input Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                dgvSegData.Rows[e.RowIndex].Cells[2].Value = "Off-Ramp";
                            }
                            else
                            {
                                // The next type counts as Basic when the row is one of the last
                                // two, for example row 3 of 5 segments gives 4 >= 4, so that next
                                // row is not inspected.
                                SegmentType segTypeTmp = e.RowIndex + 1 >= _segs.Count - 1 ? SegmentType.Basic : _segs[intSegRow + 1].SegTypeInput;
                                // A weaving segment directly above an on-ramp is refused and the
                                // row becomes Basic.
                                if (segTypeTmp == SegmentType.OnRamp)
                                {
                                    MessageBox.Show("A basic segment must be between a weaving segment and an on-ramp.", "Input Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    dgvSegData.Rows[e.RowIndex].Cells[2].Value = "Basic Segment";
                                    dgvSegData.Rows[e.RowIndex].Cells[3].Style.BackColor = Color.Empty;
                                    _segs[intSegRow].SegTypeInput = SegmentType.Basic;
                                    ResetSegVals(intSegRow);
                                }
                                else
                                {
                                    dgvSegData.Rows[e.RowIndex].Cells[3].Style.BackColor = Color.Yellow;
                                    // Accepted weaving: 3000 ft, and the weaving distance starts
                                    // equal to the segment length.
                                    dgvSegData.Rows[e.RowIndex].Cells[ColSegLen].Value = 3000;
                                    _segs[intSegRow].Length = Convert.ToDouble(dgvSegData.Rows[(e.RowIndex)].Cells[ColSegLen].Value);
                                    _segs[intSegRow].WeaveInputs.WeaveDist = _segs[intSegRow].Length;
                                    dgvSegData.Rows[e.RowIndex].Cells[ColNumThruLanes].ReadOnly = false;
                                    _segs[intSegRow].SegTypeInput = SegmentType.Weaving;
                                    ResetSegVals(intSegRow);
                                }
                            }
                        }
                    }
                    else if (dgvSegData.Rows[e.RowIndex].Cells[2].Value.ToString() == "On-Ramp")
                    {
                        if (_segs[intSegRow].SegTypeInput != SegmentType.OnRamp)
                        {
                            // Row 0 never reaches this branch, so intSegRow - 1 is valid; an
                            // on-ramp may not follow an overlap, an off-ramp or a weaving segment.
                            if (e.RowIndex != 0 && _segs[intSegRow - 1].SegTypeInput == SegmentType.RampOverlap)
                            {
                                MessageBox.Show("The segment following an overlap segment must be an off-ramp.", "Input Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                dgvSegData.Rows[e.RowIndex].Cells[2].Value = "Off-Ramp";
                            }
                            else if (_segs[intSegRow - 1].SegTypeInput == SegmentType.OffRamp)
                            {
                                MessageBox.Show("A basic segment must be between an off-ramp and an on-ramp.", "Input Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                dgvSegData.Rows[e.RowIndex].Cells[2].Value = "Basic Segment";
                                dgvSegData.Rows[e.RowIndex].Cells[3].Style.BackColor = Color.Empty;
                            }
                            else if (_segs[intSegRow - 1].SegTypeInput == SegmentType.Weaving)
                            {
                                MessageBox.Show("A basic segment must be between a weaving segment and an on-ramp.", "Input Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                dgvSegData.Rows[e.RowIndex].Cells[2].Value = "Basic Segment";
                                dgvSegData.Rows[e.RowIndex].Cells[3].Style.BackColor = Color.Empty;
                            }
                            else
                            {
                                dgvSegData.Rows[e.RowIndex].Cells[3].Style.BackColor = Color.Yellow;
                                // Accepted on-ramp: 1500 ft, off-ramp demand zeroed, and on-ramp
                                // demand set by ResetSegVals.
                                dgvSegData.Rows[e.RowIndex].Cells[ColSegLen].Value = 1500;
                                _segs[intSegRow].Length = Convert.ToDouble(dgvSegData.Rows[(e.RowIndex)].Cells[ColSegLen].Value);
                                dgvSegData.Rows[e.RowIndex].Cells[ColNumThruLanes].ReadOnly = false;
                                _segs[intSegRow].OffRamp[0].DemandVeh = 0;
                                _segs[intSegRow].SegTypeInput = SegmentType.OnRamp;
                                ResetSegVals(intSegRow);
                            }
                        }
                    }
                    else if (dgvSegData.Rows[e.RowIndex].Cells[2].Value.ToString() == "Off-Ramp")
                    {
                        if (_segs[intSegRow].SegTypeInput != SegmentType.OffRamp)
                        {
                            // Same last-two-rows rule as for weaving; an off-ramp directly above
                            // an on-ramp is refused and the row becomes Basic.
                            SegmentType tmpSegType = e.RowIndex + 1 >= _segs.Count - 1 ? SegmentType.Basic : _segs[intSegRow + 1].SegTypeInput;
                            if (tmpSegType == SegmentType.OnRamp)
                            {
                                MessageBox.Show("A basic segment must be between an off-ramp and an on-ramp.", "Input Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                dgvSegData.Rows[e.RowIndex].Cells[2].Value = "Basic Segment";
                                dgvSegData.Rows[e.RowIndex].Cells[3].Style.BackColor = Color.Empty;
                                _segs[intSegRow].SegTypeInput = SegmentType.Basic;
                                ResetSegVals(intSegRow);
                            }
                            else
                            {
                                dgvSegData.Rows[e.RowIndex].Cells[3].Style.BackColor = Color.Yellow;
                                dgvSegData.Rows[e.RowIndex].Cells[ColSegLen].Value = 1500;
                                _segs[intSegRow].Length = Convert.ToDouble(dgvSegData.Rows[(e.RowIndex)].Cells[ColSegLen].Value);
                                dgvSegData.Rows[e.RowIndex].Cells[ColNumThruLanes].ReadOnly = false;
                                _segs[intSegRow].OnRamp[0].DemandVeh = 0;
                                _segs[intSegRow].SegTypeInput = SegmentType.OffRamp;
                                ResetSegVals(intSegRow);
                            }
                        }
                    }
                    else if (dgvSegData.Rows[e.RowIndex].Cells[2].Value.ToString() == "Toll Plaza")
                    {
                        if (_segs[e.RowIndex].SegTypeInput != SegmentType.TollPlaza)
                        {
                            // Accepted plaza: 3000 ft, and through lanes start as manual plus
                            // automatic-coin lanes, locked for editing; the Edit dialog sets the
                            // real configuration.
                            dgvSegData.Rows[e.RowIndex].Cells[3].Style.BackColor = Color.Yellow;
                            dgvSegData.Rows[e.RowIndex].Cells[ColSegLen].Value = 3000;
                            dgvSegData.Rows[e.RowIndex].Cells[ColSegLen].ReadOnly = false;
                            _segs[e.RowIndex].Length = Convert.ToDouble(dgvSegData.Rows[(e.RowIndex)].Cells[ColSegLen].Value);
                            _segs[e.RowIndex].NumThruLanes = _segs[e.RowIndex].TollPlaza.NumACMLanes + _segs[e.RowIndex].TollPlaza.NumManLanes;
                            dgvSegData.Rows[e.RowIndex].Cells[8].Value = _segs[e.RowIndex].NumThruLanes.ToString();
                            dgvSegData.Rows[e.RowIndex].Cells[8].ReadOnly = true;
                            _segs[e.RowIndex].SegTypeInput = SegmentType.TollPlaza;
                            ResetSegVals(e.RowIndex);
                        }
                    }
                }
                // Any type change can alter ramp demand and lengths, so volumes and facility
                // length are recomputed.
                UpdateDemandFactoredData();
                CalcTotalDist();
                mdiMain.CellDataError = false;
            }

            else if (dgvSegData.Columns[e.ColumnIndex].Name == "SegLen")
            {
                double dblSegLen = Convert.ToDouble(dgvSegData.Rows[(e.RowIndex)].Cells[ColSegLen].Value);
                // Length is stored only when it actually changed.
                if (dblSegLen != _segs[e.RowIndex].Length)
                {
                    _segs[e.RowIndex].Length = dblSegLen;
                    if (_segs[e.RowIndex].SegTypeInput == SegmentType.Basic | _segs[e.RowIndex].SegTypeInput == SegmentType.OnRamp | _segs[e.RowIndex].SegTypeInput == SegmentType.OffRamp)
                    {
                        mdiMain.CellDataError = false;
                    }
                }
            }
            else if (dgvSegData.Columns[e.ColumnIndex].Name == "DDHV")
            {
                // A new entry demand changes every downstream volume, so demand is recomputed.
                _segs[e.RowIndex].DemandVeh = Convert.ToInt32(dgvSegData.Rows[(e.RowIndex)].Cells[ColDDHV].Value);
                UpdateDemandFactoredData();
                mdiMain.CellDataError = false;
            }
            else if (dgvSegData.Columns[e.ColumnIndex].Name == "AnalysisVol")
            {
            }
            else if (dgvSegData.Columns[e.ColumnIndex].Name == "NumThruLanes")
            {
                _segs[e.RowIndex].NumThruLanes = Convert.ToInt32(dgvSegData.Rows[(e.RowIndex)].Cells[ColNumThruLanes].Value);
                mdiMain.CellDataError = false;
            }
            else if (dgvSegData.Columns[e.ColumnIndex].Name == "NumAuxLanes")
            {
                _segs[e.RowIndex].NumAuxLanes = Convert.ToInt32(dgvSegData.Rows[(e.RowIndex)].Cells[ColNumAuxLanes].Value);
                // The auxiliary lane count is also copied up to the row above when that row is
                // Basic, so the basic segment and the segment below it share the value.
                if (e.RowIndex > 0 && _segs[e.RowIndex - 1].SegTypeInput == SegmentType.Basic)
                {
                    _segs[e.RowIndex - 1].NumAuxLanes = _segs[e.RowIndex].NumAuxLanes;
                    dgvSegData.Rows[e.RowIndex - 1].Cells[ColNumAuxLanes].Value = _segs[e.RowIndex - 1].NumAuxLanes.ToString();
                }
                mdiMain.CellDataError = false;
            }
            else if (dgvSegData.Columns[e.ColumnIndex].Name == "PostedSpeed")
            {
                _segs[e.RowIndex].PostedSpeed = Convert.ToInt32(dgvSegData.Rows[(e.RowIndex)].Cells[ColPostedSpeed].Value);
                mdiMain.CellDataError = false;
            }
            else if (dgvSegData.Columns[e.ColumnIndex].Name == "FFSpeed")
            {
                _segs[e.RowIndex].FFSpeed = Convert.ToInt32(dgvSegData.Rows[(e.RowIndex)].Cells[ColFFSpeed].Value);
                mdiMain.CellDataError = false;
            }
            else if (dgvSegData.Columns[e.ColumnIndex].Name == "Terrain")
            {
                if ((dgvSegData.Rows[(e.RowIndex)].Cells[ColTerrain].Value.ToString() == "Level"))
                {
                    _segs[e.RowIndex].Terrain = TerrainType.Level;
                }
                else if ((dgvSegData.Rows[(e.RowIndex)].Cells[ColTerrain].Value.ToString() == "Rolling"))
                {
                    _segs[e.RowIndex].Terrain = TerrainType.Rolling;
                }
                else if ((dgvSegData.Rows[(e.RowIndex)].Cells[ColTerrain].Value.ToString() == "Mountain"))
                {
                    _segs[e.RowIndex].Terrain = TerrainType.Mountain;
                }
                mdiMain.CellDataError = false;
            }
        }

        private void dgvSegData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Yellow marks the cell being edited; dgvSegData_CellEndEdit puts the colour back to
            // Empty.
            dgvSegData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Yellow;
        }
        /// <summary>
        /// Clears the row error from CellValidating, restores the cell colour, updates the total
        /// length after a length edit, and derives free-flow speed after a posted-speed edit,
        /// before syncing the cell into _segs.
        /// </summary>
        private void dgvSegData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow aRow = dgvSegData.Rows[e.RowIndex];
            string rowErrorMessage = string.Empty;
            aRow.ErrorText = rowErrorMessage;
            DataGridViewCellStyle theCellStyle = dgvSegData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style;
            theCellStyle.BackColor = Color.Empty;
            bool hEditColumns = dgvSegData.Columns[e.ColumnIndex].Name == "SegLen";

            if (hEditColumns)
            {
                CalcTotalDist();
            }

            if (dgvSegData.Columns[e.ColumnIndex].Name == "PostedSpeed")
            {
                // Free-flow speed is posted speed plus 5, for example 65 gives 70, and is stored
                // at once.
                dgvSegData.Rows[e.RowIndex].Cells[ColFFSpeed].Value = (Convert.ToInt32(dgvSegData.Rows[e.RowIndex].Cells[ColPostedSpeed].Value) + 5).ToString();
                _segs[e.RowIndex].FFSpeed = Convert.ToInt32(dgvSegData.Rows[e.RowIndex].Cells[ColFFSpeed].Value);
            }
            // Mono commits the edited value only after CellValidated, so the copy into _segs runs
            // again here on the committed value; on .NET this repeats it with the same value.
            dgvSegData_CellValidated(sender, e);
        }


        /// <summary>
        /// Only in a peak-hour study: an AADT whose AADT x K x D exceeds the demand entering the
        /// facility is refused. For example, entry demand 3000 with K 0.09 and D 0.55 refuses AADT
        /// 70000, since that gives 3465.
        /// </summary>
        private void updnAADT_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            switch (_proj.Period)
            {
                case StudyPeriod.PeakHour:
                    int demandVehAtEntr = _segs[0].DemandVeh;
                    // The int cast truncates the derived hourly volume before the comparison.
                    int demVehAtEntrFromAADT = (int)(Convert.ToDouble(updnAADT.Value) * _fwy.Kfactor * _fwy.Dfactor);
                    if ((demandVehAtEntr < demVehAtEntrFromAADT))
                    {
                        string message = "Entered AADT is too high relative to the directional hourly volume entering the facility. It is " + "recommended that you double check daily and hourly demand volumes.";
                        MessageBox.Show(message, "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // CloseFormError lets FormUnloadEvent return early on a close that this
                        // validation cancelled; NumericUpDown2_Validated clears it once a valid
                        // AADT is accepted.
                        Freeplan.mdiMain.CloseFormError = true;
                        e.Cancel = true;
                    }
                    break;
            }
        }

        private void NumericUpDown5_Validated(object sender, EventArgs e)
        {
            // Each of these Validated handlers copies one control into _fwy and recomputes demand,
            // since AADT, K, D, PHF, heavy vehicles and the location factor all feed
            // DemandVolumesCalc.
            _fwy.LocAdjFact = Convert.ToDouble(updnLocAdjFact.Value);
            UpdateDemandFactoredData();
        }

        private void NumericUpDown2_Validated(object sender, EventArgs e)
        {
            _fwy.AADT = Convert.ToInt64(updnAADT.Value);
            UpdateDemandFactoredData();
            Freeplan.mdiMain.CloseFormError = false;
        }

        private void NumericUpDown3_Validated(object sender, EventArgs e)
        {
            // The controls show percents, _fwy stores fractions, for example 9 becomes 0.09.
            _fwy.Kfactor = Convert.ToDouble(updnKfactor.Value) / 100d;
            UpdateDemandFactoredData();
        }

        private void NumericUpDown4_Validated(object sender, EventArgs e)
        {
            _fwy.Dfactor = Convert.ToDouble(updnDfactor.Value) / 100d;
            UpdateDemandFactoredData();
        }

        private void NumericUpDown7_Validated(object sender, EventArgs e)
        {
            _fwy.PctHeavyVeh = Convert.ToDouble(updnPctHeavyVeh.Value);
            UpdateDemandFactoredData();
        }

        private void NumericUpDown8_Validated(object sender, EventArgs e)
        {
            _fwy.PHF = Convert.ToDouble(updnPHF.Value);
            UpdateDemandFactoredData();
        }

        /// <summary>
        /// PHF must be numeric and from 0.75 to 1; failure cancels and keeps focus on the control.
        /// </summary>
        private void updnPHF_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool booIsNumeric = InputValidation.IsNumeric(updnPHF.Value);
            if (!(booIsNumeric))
            {
                DialogResult msgResult = MessageBox.Show("PHF factor must be a numeric value.", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
            else
            {
                double a = Convert.ToDouble(updnPHF.Value);
                double b = 0.75;
                if (a < b || Convert.ToDouble(updnPHF.Value) > 1)
                {
                    string message = InputValidation.BuildRangeMessage("Peak Hour Factor", 0.75, 1d);
                    MessageBox.Show(message, "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
        }

        private void updnDfactor_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The text is checked rather than Value, so the typed entry is tested before the
            // control commits it; for example, 50 is refused because the floor is 50.1.
            bool booIsNumeric = InputValidation.IsNumeric(updnDfactor.Text);
            if (!(booIsNumeric))
            {
                DialogResult msgResult = MessageBox.Show("D factor must be a numeric value.", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
            else
            {
                double a = Convert.ToDouble(updnDfactor.Text);
                double b = 50.1;
                if (a < b || Convert.ToDouble(updnDfactor.Text) > 100)
                {
                    string message = InputValidation.BuildRangeMessage("D factor", 50.1, 100d);
                    MessageBox.Show(message, "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// No check here; K is held to range by the Minimum and Maximum set in InstantiateFormVals.
        /// </summary>
        private void updnKfactor_Validating(Object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Ramp metering forces PHF to 1 and locks it; turning it off restores the area's default
        /// PHF and unlocks the control. _fwy.PHF takes the new value on the next
        /// NumericUpDown8_Validated or sync.
        /// </summary>
        private void CheckBox1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            bool booRampMetering = chkRampMetering.Checked;
            if ((booRampMetering))
            {
                _fwy.RampMetering = true;
                updnPHF.Value = Convert.ToDecimal(1);
                updnPHF.Enabled = false;
            }
            else
            {
                _fwy.RampMetering = false;
                updnPHF.Value = Convert.ToDecimal(ParmRanges.PHFDefault[Convert.ToInt32(_fwy.Area)]);
                updnPHF.Enabled = true;
            }
        }

        /// <summary>
        /// Sets ramp demand to match a new segment type: 15 percent of AADT x K x D on each ramp
        /// leg the type has and 0 on the others. Example: 60000 x 0.09 x 0.55 x 0.15 = 445.5, which
        /// Convert.ToInt32 rounds to the even 446. RampOverlap has no case and keeps its values.
        /// </summary>
        private void ResetSegVals(int intRowNum)
        {
            SegmentType SegTypeIn = _segs[intRowNum].SegTypeInput;
            switch (SegTypeIn)
            {
                case SegmentType.Basic:
                case SegmentType.TollPlaza:
                    {
                        _segs[intRowNum].OffRamp[0].DemandVeh = 0;
                        _segs[intRowNum].OnRamp[0].DemandVeh = 0;
                        break;
                    }

                case SegmentType.Weaving:
                    {
                        _segs[intRowNum].OnRamp[0].DemandVeh = Convert.ToInt32(_fwy.AADT * _fwy.Kfactor * _fwy.Dfactor * 0.15);
                        _segs[intRowNum].OffRamp[0].DemandVeh = Convert.ToInt32(_fwy.AADT * _fwy.Kfactor * _fwy.Dfactor * 0.15);
                        break;
                    }

                case SegmentType.OnRamp:
                    {
                        _segs[intRowNum].OnRamp[0].DemandVeh = Convert.ToInt32(_fwy.AADT * _fwy.Kfactor * _fwy.Dfactor * 0.15);
                        _segs[intRowNum].OffRamp[0].DemandVeh = 0;
                        break;
                    }

                case SegmentType.OffRamp:
                    {
                        _segs[intRowNum].OffRamp[0].DemandVeh = Convert.ToInt32(_fwy.AADT * _fwy.Kfactor * _fwy.Dfactor * 0.15);
                        _segs[intRowNum].OnRamp[0].DemandVeh = 0;
                        break;
                    }
            }
        }
        /// <summary>
        /// Sets the entry demand (derived outside peak-hour studies, typed in peak-hour ones),
        /// applies segment 0's adjustment factor, lets DemandVolumesCalc work out every segment,
        /// then rewrites the demand and analysis-volume columns for the first TotalSegs rows.
        /// </summary>
        private void UpdateDemandFactoredData()
        {
            StudyPeriod eStdyPer = _proj.Period;

            if (eStdyPer != StudyPeriod.PeakHour)
            {
                // Outside peak-hour studies, entry demand is AADT x K x D, for example 60000 x
                // 0.09 x 0.55 = 2970.
                int demadVehAtRampEntr = Convert.ToInt32(_fwy.AADT * _fwy.Kfactor * _fwy.Dfactor);
                _segs[0].DemandVeh = demadVehAtRampEntr;
            }
            int tmpDvol = Convert.ToInt32(_segs[0].DemandVeh * _segs[0].DemandAdjFact);
            // Passed by ref, so the calculation may assign a different list to _segs.
            Calculations.DemandVolumesCalc(tmpDvol, ref _segs, _fwy);
            for (int j = 0; j < _fwy.TotalSegs; j++)
            {
                dgvSegData.Rows[j].Cells[ColDDHV].Value = _segs[j].DemandVeh.ToString();
                // Analysis volume is shown rounded to a whole number.
                dgvSegData.Rows[j].Cells[ColAnalysisVol].Value = _segs[j].AdjDemandPC.ToString("0");
            }
        }
        /// <summary>
        /// Sums the length cells in feet of the first TotalSegs rows into the static FwyLength and
        /// shows miles, for example 5280 + 2640 gives 1.5; a null cell counts as 0.
        /// </summary>
        private void CalcTotalDist()
        {
            double xSegLen = 0;
            FwyLength = 0;
            for (var k = 0; k < _fwy.TotalSegs; k++)
            {
                xSegLen = Convert.ToDouble(dgvSegData.Rows[k].Cells[ColSegLen].Value);
                FwyLength += xSegLen;
            }
            updnFwyLen.Value = Convert.ToDecimal(FwyLength / 5280d);
        }
        private void dgvSegData_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush drawBrush = new SolidBrush(dgvSegData.RowHeadersDefaultCellStyle.ForeColor))
            {
                // Row numbers are 1-based and drawn into the 55-pixel row header at a fixed offset
                // of 20 by 4. Mono leaves the inherited font unset, hence the grid's own.
                int rowNum = e.RowIndex + 1;
                e.Graphics.DrawString(rowNum.ToString(System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? dgvSegData.Font, drawBrush, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
            }
        }

        private string SegType2String(SegmentType objSegType)
        {
            // Gives the display text that UpdateSegmentArrayDataFromForm parses back; toll
            // analysis types and other unlisted values give an empty string.
            string strSegType = "";
            switch (objSegType)
            {
                case SegmentType.Basic:
                    strSegType = "Basic Segment";
                    break;
                case SegmentType.OnRamp:
                    strSegType = "On-Ramp";
                    break;
                case SegmentType.OffRamp:
                    strSegType = "Off-Ramp";
                    break;
                case SegmentType.RampOverlap:
                    strSegType = "Ramp Overlap";
                    break;
                case SegmentType.Weaving:
                    strSegType = "Weaving";
                    break;
                case SegmentType.TollPlaza:
                    strSegType = "Toll Plaza";
                    break;
            }
            return strSegType;
        }

        #endregion

        #region "Menu items"
        // Add Row
        private void btnAddRowToBottom_Click(object sender, EventArgs e)
        {
            // The new row is appended after the current last row, whose values it copies.
            int intSelRow = dgvSegData.Rows.Count - 1;
            int intSegNumber = intSelRow;
            // Length guard in whole miles: Convert.ToInt32 rounds the shown length, and integer
            // division drops partial miles of the last row, for example 98.4 mi gives 98, plus
            // 5280 ft gives 1, so 99 is still allowed.
            long intFwyLen = Convert.ToInt32(updnFwyLen.Value) + (Convert.ToInt32(dgvSegData.Rows[intSegNumber].Cells[ColSegLen].Value) / 5280);
            long intFwyUpperLim = 99;

            if ((intFwyLen <= intFwyUpperLim))
            {
                SegmentData objNewSeg = new SegmentData(SegmentType.Basic, _fwy.Area);
                // A new segment gets fresh ramp and queue objects at index 0, which the rest of
                // this form reads unconditionally.
                objNewSeg.OnRamp[0] = new RampData();
                objNewSeg.OffRamp[0] = new RampData();
                objNewSeg.BackOfQue[0] = new RampQueueOutput();
                _segs.Add(objNewSeg);
                // Syncs the existing last row into its own SegmentData, so the row copied below
                // reflects current grid values; the appended SegmentData keeps its constructor
                // values until a later sync.
                bool Streturn = UpdateSegmentArrayDataFromForm(intSegNumber, intSegNumber);

                if (!Streturn)
                {
                    // On a bad entry the appended segment is removed, so _segs and the grid stay
                    // the same length.
                    _segs.RemoveAt(_segs.Count - 1);
                    return;
                }
                // One entry per grid column; index 3, the Edit button, is left null.
                object[] AddRowsToGrid = new System.Object[13];
                AddRowsToGrid[0] = "";
                AddRowsToGrid[1] = "";
                AddRowsToGrid[2] = "Basic Segment";
                AddRowsToGrid[4] = _segs[intSegNumber].Length;
                AddRowsToGrid[5] = "";
                AddRowsToGrid[6] = _segs[intSegNumber].DemandVeh;
                AddRowsToGrid[7] = _segs[intSegNumber].DemandPC;
                AddRowsToGrid[8] = _segs[intSegNumber].NumThruLanes.ToString();
                AddRowsToGrid[9] = _segs[intSegNumber].NumAuxLanes.ToString();
                AddRowsToGrid[10] = _segs[intSegNumber].PostedSpeed.ToString();
                AddRowsToGrid[11] = _segs[intSegNumber].FFSpeed.ToString();
                AddRowsToGrid[12] = (_segs[intSegNumber].Terrain).ToString();
                dgvSegData.Rows.Add(AddRowsToGrid);
                // The demand cell of an added row is read-only because UpdateDemandFactoredData
                // fills it.
                dgvSegData.Rows[intSegNumber + 1].Cells[6].ReadOnly = true;
                // TotalSegs is incremented after UpdateSegmentArrayDataFromForm has set it to the
                // row count before the add, so it now equals the new row count.
                _fwy.TotalSegs = _fwy.TotalSegs + 1;
                CalcTotalDist();
                UpdateDemandFactoredData();

                if (_fwy.TotalSegs > 1)
                {
                    tsbDeleteRow.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("The facility length is limited to " + intFwyUpperLim + " miles.", "ADD SEGMENT MESSAGE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        // Insert Row
        private void btnInsertRow_Click(object sender, EventArgs e)
        {
            try
            {
                // Insertion needs a whole selected row, picked from the row header.
                if (dgvSegData.SelectedRows.Count == 0)
                {
                    MessageBox.Show(" Please select the Row position for insert.", "ROW INSERT MESSAGE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    int intSelRow = dgvSegData.SelectedRows[0].Index;
                    // The new Basic row takes the selected row's index, so the selected row moves
                    // down by one.
                    AddSegAtLocation(SegmentType.Basic, intSelRow);
                }
            }

            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("To insert a row, you must select a row by clicking on the row number on the left-hand side of the grid.  The new row will be inserted below this row selection.", "Row Insert Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Inserts a segment of objSegType at dataAddIndex in both _segs and the grid, using the
        /// same 99-mile guard as appending. Grid values are built only for Basic, OnRamp and
        /// OffRamp; any other type gets an empty value array, so its row stays blank.
        /// </summary>
        private void AddSegAtLocation(SegmentType objSegType, int dataAddIndex)
        {
            int intSegNumber = dataAddIndex;
            object[] AddRowsToGrid = new object[0];
            // Same rounding as appending: the shown miles plus whole miles of the row currently at
            // this index.
            long intFwyLen = Convert.ToInt32(updnFwyLen.Value) + (Convert.ToInt32(dgvSegData.Rows[intSegNumber].Cells[ColSegLen].Value) / 5280);
            long intFwyUpperLim = 99;
            if ((intFwyLen <= intFwyUpperLim))
            {
                SegmentData objNewSeg = new SegmentData(objSegType, _fwy.Area);
                objNewSeg.OnRamp[0] = new RampData();
                objNewSeg.OffRamp[0] = new RampData();
                objNewSeg.BackOfQue[0] = new RampQueueOutput();
                _segs.Insert(intSegNumber, objNewSeg);
                // The grid row is inserted only after this call, so grid row intSegNumber is still
                // the row that was at this index. Its values are copied into the new SegmentData,
                // and the segment type is then set back to objSegType.
                bool booInputIsValid = UpdateSegmentArrayDataFromForm(intSegNumber, intSegNumber);
                if (!booInputIsValid)
                {
                    // On a sync failure the inserted segment is taken out again, and the grid is
                    // never touched.
                    _segs.RemoveAt(intSegNumber);
                    return;
                }
                _segs[intSegNumber].SegTypeInput = objSegType;
                _segs[intSegNumber].SegTypeAnalysis = objSegType;
                if (objSegType == SegmentType.Basic)
                {
                    AddRowsToGrid = new System.Object[13];
                    AddRowsToGrid[0] = "";
                    AddRowsToGrid[1] = "";
                    AddRowsToGrid[2] = "Basic Segment";
                    AddRowsToGrid[4] = _segs[intSegNumber].Length;
                    AddRowsToGrid[5] = "";
                    AddRowsToGrid[6] = _segs[intSegNumber].DemandVeh;
                    AddRowsToGrid[7] = _segs[intSegNumber].DemandPC;
                    AddRowsToGrid[8] = _segs[intSegNumber].NumThruLanes.ToString();
                    AddRowsToGrid[9] = _segs[intSegNumber].NumAuxLanes.ToString();
                    AddRowsToGrid[10] = _segs[intSegNumber].PostedSpeed.ToString();
                    AddRowsToGrid[11] = _segs[intSegNumber].FFSpeed.ToString();
                    AddRowsToGrid[12] = (_segs[intSegNumber].Terrain).ToString();
                }
                else if (objSegType == SegmentType.OnRamp)
                {
                    AddRowsToGrid = new object[13];
                    AddRowsToGrid[0] = "";
                    AddRowsToGrid[1] = "";
                    AddRowsToGrid[2] = "On-Ramp";
                    AddRowsToGrid[4] = _segs[intSegNumber].Length;
                    AddRowsToGrid[5] = "";
                    AddRowsToGrid[6] = _segs[intSegNumber].DemandVeh;
                    AddRowsToGrid[7] = _segs[intSegNumber].DemandPC;
                    AddRowsToGrid[8] = _segs[intSegNumber].NumThruLanes.ToString();
                    AddRowsToGrid[9] = _segs[intSegNumber].NumAuxLanes.ToString();
                    AddRowsToGrid[10] = _segs[intSegNumber].PostedSpeed.ToString();
                    AddRowsToGrid[11] = _segs[intSegNumber].FFSpeed.ToString();
                    AddRowsToGrid[12] = (_segs[intSegNumber].Terrain).ToString();
                }
                else if (objSegType == SegmentType.OffRamp)
                {
                    AddRowsToGrid = new object[13];
                    AddRowsToGrid[0] = "";
                    AddRowsToGrid[1] = "";
                    AddRowsToGrid[2] = "Off-Ramp";
                    AddRowsToGrid[4] = _segs[intSegNumber].Length;
                    AddRowsToGrid[5] = "";
                    AddRowsToGrid[6] = _segs[intSegNumber].DemandVeh;
                    AddRowsToGrid[7] = _segs[intSegNumber].DemandPC;
                    AddRowsToGrid[8] = _segs[intSegNumber].NumThruLanes.ToString();
                    AddRowsToGrid[9] = _segs[intSegNumber].NumAuxLanes.ToString();
                    AddRowsToGrid[10] = _segs[intSegNumber].PostedSpeed.ToString();
                    AddRowsToGrid[11] = _segs[intSegNumber].FFSpeed.ToString();
                    AddRowsToGrid[12] = (_segs[intSegNumber].Terrain).ToString();
                }
                // An empty row is inserted and then filled: Mono's Insert with values fails on
                // the Edit button cell of a row not yet in the grid.
                dgvSegData.Rows.Insert(intSegNumber, 1);
                dgvSegData.Rows[intSegNumber].SetValues(AddRowsToGrid);
                // The demand cell of an inserted row is filled by UpdateDemandFactoredData, so it
                // is read-only.
                dgvSegData.Rows[intSegNumber].Cells[6].ReadOnly = true;
                _fwy.TotalSegs = _fwy.TotalSegs + 1;
                CalcTotalDist();
            }
            else
            {
                MessageBox.Show("The facility length is limited to " + intFwyUpperLim + " miles.", "ADD SEGMENT MESSAGE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Only reached on a successful insert, since the refused branch returns.
            UpdateDemandFactoredData();
            if (_fwy.TotalSegs > 1)
            {
                tsbDeleteRow.Enabled = true;
            }
        }

        // Delete Row
        private void btnDeleteRow_Click(object sender, EventArgs e)
        {
            DeleteSegRow();
        }
        private void dataGridView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSegRow();
            }
        }
        /// <summary>
        /// Deletes the selected rows from the grid and _segs together. Row 0 may never be deleted,
        /// nor the row below an overlap; a selected overlap row is turned into Basic instead of
        /// being removed. Those checks use the first selected row's index.
        /// </summary>
        private void DeleteSegRow()
        {
            int intSelRow = dgvSegData.SelectedRows.Count;
            if (!(intSelRow > 0))
            {
                MessageBox.Show("To delete a row, you must select the row by clicking on the row number on the left-hand side of the grid.", "Row Delete Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int intSelectedCourseIndx = dgvSegData.SelectedRows[0].Index;
            try
            {
                int j;
                for (int i = 0; i < dgvSegData.SelectedRows.Count; i++)
                {
                    int ActualFrMaxIndex = dgvSegData.SelectedRows[i].Index;
                    // The row index is compared as text, which matches only row 0.
                    var isFirstSeg = ActualFrMaxIndex.ToString().Equals("0");
                    if (isFirstSeg)
                    {
                        MessageBox.Show("Cannot delete first segment", "Row Delete Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        if (_segs[intSelectedCourseIndx - 1].SegTypeInput == SegmentType.RampOverlap)
                        {
                            MessageBox.Show("Cannot delete current segment because preceding segment is a ramp-overlap segment", "Row Delete Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else if (_segs[intSelectedCourseIndx].SegTypeInput == SegmentType.RampOverlap)
                        {
                            MessageBox.Show("Cannot delete an overlap segment, replacing it with a basic segment instead.", "Row Delete Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // The overlap becomes Basic in both _segs and the grid, its Edit cell
                            // goes white, and nothing is deleted.
                            _segs[intSelectedCourseIndx].SegTypeInput = SegmentType.Basic;
                            dgvSegData.SelectedRows[i].Cells[ColSegType].Value = SegType2String(SegmentType.Basic);
                            dgvSegData.SelectedRows[i].Cells[3].Style.BackColor = Color.White;
                            return;
                        }
                    }
                }
                // Removing a row drops it from SelectedRows, so the outer loop repeats until
                // nothing is selected.
                while (dgvSegData.SelectedRows.Count != 0)
                {
                    for (j = 0; j < dgvSegData.SelectedRows.Count; j++)
                    {
                        int ActualFrIndex = dgvSegData.SelectedRows[j].Index;
                        if ((ActualFrIndex != dgvSegData.Rows.Count))
                        {
                            dgvSegData.Rows.RemoveAt(ActualFrIndex);
                        }
                        // Each grid removal is matched by removing the same index from _segs and
                        // lowering TotalSegs; below two segments deleting is disabled.
                        _fwy.TotalSegs = _fwy.TotalSegs - 1;
                        if (_fwy.TotalSegs < 2)
                        {
                            tsbDeleteRow.Enabled = false;
                        }
                        _segs.RemoveAt(ActualFrIndex);
                    }
                }
                // After deletion, downstream volumes and total length are recomputed.
                UpdateDemandFactoredData();
                CalcTotalDist();
            }

            catch (Exception)
            {
                MessageBox.Show("To delete a row, you must select the row by clicking on the row number on the left-hand side of the grid.", "Row Delete Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region "Column Selection Context Menu"
        /// <summary>
        /// Running total in feet written by CalcTotalDist; static, so it is shared by every
        /// instance.
        /// </summary>
        public static double FwyLength = 0;
        /// <summary>
        /// Value captured by a right-click for tsFillDown_Click: numeric columns use
        /// CellValueNumeric, Terrain uses CellValueString.
        /// </summary>
        public static double CellValueNumeric = 0;
        public static string CellValueString;
        /// <summary>
        /// Row and column of the last right-click, read by tsFillDown_Click.
        /// </summary>
        public int _TableRow;
        public int _TableColumn;

        /// <summary>
        /// A right-click records the cell and its value and attaches the fill-down menu. SegType,
        /// InBetweenLen and NumAuxLanes are skipped. Non-numeric text in a numeric column, or a
        /// header row (index -1), throws inside the try and is swallowed, so no menu is attached by
        /// that click.
        /// </summary>
        private void dgvSegData_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var ClickedRow = e.RowIndex;
                var selectedCol = e.ColumnIndex;

                _TableRow = ClickedRow;
                _TableColumn = selectedCol;

                if (selectedCol >= 0)
                {
                    try
                    {
                        if ((dgvSegData.Columns[_TableColumn].Name.ToString().Equals("SegType") | dgvSegData.Columns[_TableColumn].Name.ToString().Equals("InBetweenLen") | dgvSegData.Columns[_TableColumn].Name.ToString().Equals("NumAuxLanes")))
                        {
                            return;
                        }
                        else if ((dgvSegData.Columns[_TableColumn].Name.ToString().Equals("Terrain")))
                        {
                            CellValueString = Convert.ToString(dgvSegData.Rows[ClickedRow].Cells[selectedCol].Value);
                        }
                        else
                        {
                            CellValueNumeric = Convert.ToDouble(dgvSegData.Rows[ClickedRow].Cells[selectedCol].Value);
                        }

                        if (ClickedRow >= 0 && selectedCol >= 0)
                        {
                            // Once set, the menu stays on the grid for later clicks.
                            dgvSegData.ContextMenuStrip = contextMS;
                        }
                    }
                    catch 
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Copies the captured value from the clicked row down to the last row. Lengths fill only
        /// rows of the clicked row's segment type, Terrain uses the captured text, and posted speed
        /// also sets the next column to speed + 5. The values are set directly, so CellValidating
        /// ranges are not applied.
        /// </summary>
        private void tsFillDown_Click(object sender, System.EventArgs e)
        {
            try
            {
                var sSegType = dgvSegData.Rows[_TableRow].Cells[2].Value.ToString();

                // SegType is never filled; every row of that column is skipped.
                for (int i = _TableRow; i < _fwy.TotalSegs; i++)
                {
                    if (dgvSegData.Columns[_TableColumn].Name.ToString().Equals("SegType") == true)
                    {
                        continue;
                    }
                    else 
                    {
                        if (!dgvSegData.Columns[_TableColumn].Name.ToString().Equals("SegLen") && !dgvSegData.Columns[_TableColumn].Name.ToString().Equals("Terrain"))
                        {
                            dgvSegData.Rows[i].Cells[_TableColumn].Value = CellValueNumeric.ToString();
                        }

                        if ((dgvSegData.Columns[_TableColumn].Name.ToString().Equals("SegLen") && (dgvSegData.Rows[i].Cells[2].Value.ToString() == sSegType)))
                        {
                            dgvSegData.Rows[i].Cells[_TableColumn].Value = CellValueNumeric.ToString();
                        }

                        if (dgvSegData.Columns[_TableColumn].Name.ToString().Equals("Terrain"))
                        {
                            dgvSegData.Rows[i].Cells[_TableColumn].Value = CellValueString;
                        }

                        if (dgvSegData.Columns[_TableColumn].Name.ToString().Equals("PostedSpeed"))
                        { 
                            // The column after PostedSpeed is the free-flow speed in the index
                            // layout used here (10 and 11), matching the +5 rule in
                            // dgvSegData_CellEndEdit.
                            dgvSegData.Rows[i].Cells[_TableColumn + 1].Value = (CellValueNumeric + 5).ToString();
                        }
                    }
                }

                if (dgvSegData.Columns[_TableColumn].Name.ToString().Equals("SegLen"))
                {
                    CalcTotalDist();
                }
                // Syncs every row so _segs follows the filled values; on failure that method shows
                // its own message.
                UpdateSegmentArrayDataFromForm(0, _fwy.TotalSegs - 1);
            }
          catch
            {
                System.Windows.Forms.MessageBox.Show("An error occured while trying to fill down selected value.", "Fill Down Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// A set CloseFormError on a close already cancelled by validation makes this return at
        /// once, without syncing. Otherwise
        /// every row is synced, and closing is cancelled while the sync fails or a cell error is
        /// pending.
        /// </summary>
        private void FormUnloadEvent(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if ((mdiMain.CloseFormError) && e.Cancel)
            {
                return;
            }
            // Every row is synced into _segs before the form may close, so the caller sees the
            // final grid values.
            bool booIsDataValid = UpdateSegmentArrayDataFromForm(0, _fwy.TotalSegs - 1);
            SaveFormDataSuccess = booIsDataValid;
            if (!SaveFormDataSuccess | mdiMain.CellDataError)
            {
                e.Cancel = true;
                mdiMain.CloseFormError = true;
            }
            else
            {
                mdiMain.CloseFormError = false;
            }
        }

        private void FormClosedEventHandler(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // The instance is disposed once closed, and IsOpen lets other code know it is gone.
            IsOpen = false;
            this.Dispose();
        }
        #endregion
    }
}
