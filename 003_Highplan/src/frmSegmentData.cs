/*
 * Edits one roadway segment's inputs for either a two-lane or a multilane analysis, and writes
 * most edits straight into the held SegmentData and HighwayData objects as they happen. On Load
 * the controls are reshaped by analysis type, the K, D and volume inputs are set up by study
 * period, a change tracker is created, and then the stored data is copied into the controls. Most
 * change handlers hide the results panel, clear mdiMain.WriteResultsToXMLfile, and recompute the
 * adjusted capacity or the directional hourly volumes. DisplayLOSresults shows computed results
 * and sets that flag again. On closing, SaveData copies every control back; a failed save cancels
 * the close, and FormClosed disposes the form.
 */
using System;
using System.Windows.Forms;
using static Highplan.UtilDirtyFormTracker;

namespace Highplan {

    public partial class frmSegmentData : Form {

        /// <summary>
        /// Static, so one tracker is shared by the type; it is replaced each time a form of this
        /// type loads.
        /// </summary>
        public static TrackInputChanges InputChangesTracker = null;
        /// <summary>
        /// Set true in the constructor and false in CloseForm.
        /// </summary>
        public static bool IsOpen = false;
        /// <summary>
        /// Handlers and SaveData read and write these three objects for the life of the form.
        /// </summary>
        private ProjectData project;
        private HighwayData assumption;
        private SegmentData site;
        /// <summary>
        /// Holds the result of the last SaveData call made from FormClosing.
        /// </summary>
        public static bool SaveFormDataSuccess = false;
        /// <summary>
        /// Points at the most recently constructed instance.
        /// </summary>
        public static frmSegmentData theHighwayData = null;

        public frmSegmentData(ProjectData projInfo, HighwayData assump, SegmentData siteInfo) {
            InitializeComponent();

            this.project = projInfo;
            this.assumption = assump;
            this.site = siteInfo;
            IsOpen = true;

            // Cleared so that nothing is written as results until DisplayLOSresults runs.
            mdiMain.WriteResultsToXMLfile = false;

            frmSegmentData.theHighwayData = this;
        }

        /// <summary>
        /// The steps run in a fixed order. Setting NumericUpDown.Value outside Minimum..Maximum
        /// throws ArgumentOutOfRangeException, so ranges and speed lists must be in place before
        /// LoadFormData assigns the stored values.
        /// </summary>
        private void frmSegementData_Load(object sender, EventArgs e) {
            switch (project.AnalType) {
                case AnalysisType.TwoLaneSegment:
                    Build_TwoLaneUI(project.AnalType);
                    break;
                case AnalysisType.MultilaneSegment:
                    Build_MultiLaneUI(project.AnalType);
                    break;
                // Other analysis types keep the designer's layout and ranges.
                default:
                    break;
            }
            SetPeriodInputs();
            // The same area rule is applied again when the median box is unchecked.
            if (project.Area == AreaType.RuralUndeveloped) {
                this.chkLTlanes.Enabled = false;
            } else {
                chkLTlanes.Enabled = true;
            }
            this.WindowState = FormWindowState.Maximized;
            InputChangesTracker = new TrackInputChanges(this);
            // Assigning each control raises its change handler, so loading also writes the values
            // back into site and assumption and may recompute capacity and volumes.
            LoadFormData();
        }

        /// <summary>
        /// Two-lane roads are fixed at exactly two lanes by making Minimum and Maximum equal.
        /// Passing lanes are allowed but start off, with a length of 0 inside a range of 0 to 3.
        /// </summary>
        private void Build_TwoLaneUI(AnalysisType Analtype) {
            updnNumLanes.Minimum = 2;
            updnNumLanes.Maximum = 2;

            cboPostSpeed.Items.Clear();
            cboPostSpeed.Items.AddRange(ParmRanges.TwoLanePostedSpeedValues);

            cboFFspeed.Items.Clear();
            cboFFspeed.Items.AddRange(ParmRanges.TwoLaneFFSpeedValues);

            chkPassLane.Enabled = true;
            chkPassLane.Checked = false;
            lblPassLaneLength.Enabled = false;
            updnPassLaneLength.Enabled = false;
            updnPassLaneLength.Value = System.Convert.ToDecimal(0.0);
            updnPassLaneLength.Minimum = 0;
            updnPassLaneLength.Maximum = 3;
            lblPctNoPassZone.Enabled = true;
            updnPctNoPassZones.Enabled = true;

            // DisplayLOSresults fills lblDensity with PTSF for two-lane roads, so its caption is
            // changed to match.
            lblDensity1.Text = "% Time Spent Following";

            lblBaseCapacity.Text = assumption.BaseCapacity.ToString();
            lblAdjCapacity.Text = assumption.AdjCapacity.ToString();
        }

        /// <summary>
        /// Raising Minimum to 4 lifts the designer value of 2 up to 4. With Increment 2 the spinner
        /// then steps 4, 6, 8.
        /// </summary>
        private void Build_MultiLaneUI(AnalysisType Analtype) {
            updnNumLanes.Minimum = 4;
            updnNumLanes.Maximum = 8;

            cboPostSpeed.Items.Clear();
            cboPostSpeed.Items.AddRange(ParmRanges.MultiLanePostedSpeedValues);

            cboFFspeed.Items.Clear();
            cboFFspeed.Items.AddRange(ParmRanges.MultiLaneFFSpeedValues);

            // Passing lanes and no-passing zones do not apply to multilane roads, so they are
            // disabled and zeroed.
            chkPassLane.Enabled = false;
            chkPassLane.Checked = false;
            lblPassLaneLength.Enabled = false;
            updnPassLaneLength.Enabled = false;
            updnPassLaneLength.Value = System.Convert.ToDecimal(0.0);
            lblPctNoPassZone.Enabled = false;
            updnPctNoPassZones.Enabled = false;

            lblDensity1.Text = "Density";

            lblBaseCapacity.Text = assumption.BaseCapacity.ToString();
            lblAdjCapacity.Text = assumption.AdjCapacity.ToString();
        }

        /// <summary>
        /// Each study period decides which of K, D and the directional volumes the user may edit.
        /// StandardK locks K to an area-based range and derives the volumes. Kother lets K range
        /// from 1 to 20. Any other period fixes K and D and lets the user type the volumes.
        /// </summary>
        private void SetPeriodInputs() {
            if (project.Period == StudyPeriod.StandardK) {
                if (project.Area == AreaType.LargeUrbanized || project.Area == AreaType.Transitioning) {
                    updnKfactor.Minimum = System.Convert.ToDecimal(9.0);
                } else {
                    updnKfactor.Minimum = System.Convert.ToDecimal(9.5);
                }
                // Minimum is raised before Maximum, and both stay inside the designer range of 8
                // to 15, so neither setter meets an inverted range.
                updnKfactor.Maximum = System.Convert.ToDecimal(20.0);
                updnKfactor.Enabled = false;
                updnDfactor.Enabled = true;
                updnPkHrVol.Enabled = false;
                updnOffPkHrVol.Enabled = false;
            } else if (project.Period == StudyPeriod.Kother) {
                updnKfactor.Minimum = System.Convert.ToDecimal(1.0);
                updnKfactor.Maximum = System.Convert.ToDecimal(20.0);
                updnKfactor.Enabled = true;
                updnDfactor.Enabled = true;
                updnPkHrVol.Enabled = false;
                updnOffPkHrVol.Enabled = false;
            } else {
                if (project.Area == AreaType.LargeUrbanized || project.Area == AreaType.Transitioning) {
                    updnKfactor.Value = System.Convert.ToDecimal(9.0);
                } else {
                    updnKfactor.Value = System.Convert.ToDecimal(9.5);
                }
                updnKfactor.Enabled = false;
                // The default is stored as a fraction and shown as a percent; a stored 0.55 would
                // show as 55.
                updnDfactor.Value = System.Convert.ToDecimal(ParmRanges.DfactDefault[(int)project.Area]) * 100;
                updnDfactor.Enabled = false;
                updnPkHrVol.Enabled = true;
                updnOffPkHrVol.Enabled = true;
            }
            // These apply to every period. D keeps the designer Maximum of 100.
            updnDfactor.Minimum = 50;
            updnSegLen.Minimum = System.Convert.ToDecimal(0.1);
            updnSegLen.Maximum = 15;
        }

        /// <summary>
        /// Copies site and assumption into the controls. Every value must fall inside the ranges
        /// set earlier, or the NumericUpDown setter throws.
        /// </summary>
        public void LoadFormData() {
            updnNumLanes.Value = site.NumLanesTot;

            // Any terrain other than Level is shown as Rolling.
            switch (site.Terrain) {
                case TerrainCategory.Level:
                    cboTerrain.Text = "Level";
                    break;
                default:
                    cboTerrain.Text = "Rolling";
                    break;
            }
            // The posted-speed handler acts only when the text differs from site.PostSpeed.
            // Loading the stored value therefore does not reset the free-flow speed to posted plus
            // 5.
            cboPostSpeed.Text = System.Convert.ToString(site.PostSpeed);
            cboFFspeed.Text = System.Convert.ToString(site.FFSpeed);
            updnSegLen.Value = System.Convert.ToDecimal(site.Length);
            chkLTlanes.Checked = System.Convert.ToBoolean(site.LtImpact);
            chkMedian.Checked = System.Convert.ToBoolean(site.Median);
            if (project.AnalType == AnalysisType.TwoLaneSegment) {
                // The passing-lane box is set first: checking it sets no-passing to 100.
                chkPassLane.Checked = System.Convert.ToBoolean(site.IsPassingLane);
                updnPctNoPassZones.Value = System.Convert.ToDecimal(site.PctNoPassZone);
                // Checking the box above has already raised the minimum to 0.5 and set the length
                // to 1. The stored length replaces that 1.
                if (site.IsPassingLane == true) {
                    updnPassLaneLength.Minimum = System.Convert.ToDecimal(0.5);
                    updnPassLaneLength.Value = System.Convert.ToDecimal(site.PassLaneLength);
                } else {
                    updnPassLaneLength.Minimum = 0;
                    updnPassLaneLength.Value = System.Convert.ToDecimal(0);
                }
            } else {
                updnPctNoPassZones.Value = System.Convert.ToDecimal(0.0);
                chkPassLane.Checked = false;
                updnPassLaneLength.Minimum = 0;
                updnPassLaneLength.Value = System.Convert.ToDecimal(0.0);
            }
            // Outside peak-hour mode the AADT handler recomputes the volumes with the K and D
            // already held. The K and D assignments below recompute them again, so the final
            // volumes reflect the loaded factors.
            updnAADT.Value = System.Convert.ToDecimal(site.AADT);

            // K and D are stored as fractions and shown as percents; 0.09 appears as 9.
            updnKfactor.Value = System.Convert.ToDecimal(assumption.Kfactor) * 100;
            updnDfactor.Value = System.Convert.ToDecimal(assumption.Dfactor) * 100;
            updnPHF.Value = System.Convert.ToDecimal(assumption.PHF);
            // Formatted with "0", so the volumes appear as whole vehicles.
            updnPkHrVol.Text = site.PkHrVol.ToString("0");
            updnOffPkHrVol.Text = site.OffPkHrVol.ToString("0");
            updnPctHV.Value = System.Convert.ToDecimal(assumption.PctHeavyVeh);
            updnLocAdjFact.Value = System.Convert.ToDecimal(assumption.LocAdjFactor);

            lblBaseCapacity.Text = System.Convert.ToString(assumption.BaseCapacity);
            lblAdjCapacity.Text = System.Convert.ToString(assumption.AdjCapacity);

            chkPassLaneConstraint.Checked = System.Convert.ToBoolean(project.PassLaneConstraint);

            // Outside peak-hour mode the volumes are always derived from AADT, K and D. This
            // overrides the stored PkHrVol and OffPkHrVol.
            if (project.Period != StudyPeriod.PeakHour) {
                CalcPkAndOffPkDirVol();
            }
        }

        private void updnNumLanes_ValueChanged(object sender, EventArgs e) {
            grpResults.Visible = false;

            mdiMain.WriteResultsToXMLfile = false;

            // An odd count is stepped down to the even value below it; a typed 5 becomes 4. The
            // reassignment raises this handler again, but the new value is even, so it stops.
            if ((updnNumLanes.Value % 2) != 0) {
                updnNumLanes.Value = System.Convert.ToDecimal(updnNumLanes.Value - 1);
            }
        }

        private void updnAADT_ValueChanged(object sender, EventArgs e) {
            grpResults.Visible = false;

            mdiMain.WriteResultsToXMLfile = false;

            // Writes AADT through at once so that CalcPkAndOffPkDirVol uses the new value.
            site.AADT = System.Convert.ToInt64(updnAADT.Value);
            if (project.Period != StudyPeriod.PeakHour) {
                CalcPkAndOffPkDirVol();
            }
        }

        private void updnKfactor_ValueChanged(object sender, EventArgs e) {
            grpResults.Visible = false;

            mdiMain.WriteResultsToXMLfile = false;

            // Converts the percent to a fraction; 10 becomes 0.10.
            assumption.Kfactor = System.Convert.ToDouble(updnKfactor.Value) / 100.0;
            if (project.Period != StudyPeriod.PeakHour) {
                CalcPkAndOffPkDirVol();
            }
        }

        private void updnDfactor_ValueChanged(object sender, EventArgs e) {
            grpResults.Visible = false;

            mdiMain.WriteResultsToXMLfile = false;

            assumption.Dfactor = System.Convert.ToDouble(updnDfactor.Value) / 100.0;
            if (project.Period != StudyPeriod.PeakHour) {
                CalcPkAndOffPkDirVol();
            }
        }

        /// <summary>
        /// PHF reaches assumption only in SaveData, and this handler leaves the write flag
        /// untouched.
        /// </summary>
        private void updnPHF_ValueChanged(object sender, EventArgs e) {
            grpResults.Visible = false;
        }

        /// <summary>
        /// The peak volume is AADT × K × D, and the off-peak volume is AADT × K × (1 − D), each
        /// rounded to a whole number. With AADT 20000, K 0.09 and D 0.55 this gives 990 and 810. If
        /// the peak assignment throws, the message is shown and the off-peak control keeps its old
        /// value.
        /// </summary>
        private void CalcPkAndOffPkDirVol() {
            try {
                double dblPDHVdefault = System.Convert.ToDouble(site.AADT * assumption.Kfactor * assumption.Dfactor);
                double PDHV = dblPDHVdefault;
                updnPkHrVol.Value = System.Convert.ToDecimal(PDHV.ToString("0"));
                double OffPDHV = System.Convert.ToDouble(site.AADT * assumption.Kfactor * (1.0 - assumption.Dfactor));
                updnOffPkHrVol.Value = System.Convert.ToDecimal(OffPDHV.ToString("0"));
            } catch {
                MessageBox.Show("Input value out of range.", "Input Data Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Acts only when the selection differs from the stored speed. It then sets the free-flow
        /// speed to posted plus 5, so 55 gives 60, and selecting that item raises the free-flow
        /// handler.
        /// </summary>
        private void cboPostSpeed_SelectedIndexChanged(object sender, EventArgs e) {
            if (System.Convert.ToInt32(cboPostSpeed.Text) != site.PostSpeed) {
                grpResults.Visible = false;

                mdiMain.WriteResultsToXMLfile = false;

                site.PostSpeed = System.Convert.ToInt32(cboPostSpeed.Text);
                site.FFSpeed = site.PostSpeed + 5;
                cboFFspeed.Text = site.FFSpeed.ToString();
            }
        }

        /// <summary>
        /// For multilane roads the per-lane base capacity is looked up from the chosen free-flow
        /// speed. Both road types then recompute the adjusted capacity: two-lane through
        /// ExhibitTables, which also takes the project class, and multilane through CalcsMultiLane.
        /// For two-lane roads site.FFSpeed is not written here; SaveData reads it from the combo.
        /// </summary>
        private void cboFFspeed_SelectedIndexChanged(object sender, EventArgs e) {
            grpResults.Visible = false;

            mdiMain.WriteResultsToXMLfile = false;

            if (project.AnalType == AnalysisType.MultilaneSegment) {
                site.FFSpeed = System.Convert.ToInt32(cboFFspeed.Text);
                assumption.BaseCapacity = CalcsMultiLane.GetBaseCapacityPerLane(site.FFSpeed);
                lblBaseCapacity.Text = System.Convert.ToString(assumption.BaseCapacity);
            }
            if (project.AnalType == AnalysisType.TwoLaneSegment) {
                lblAdjCapacity.Text = System.Convert.ToString(
                    ExhibitTables.ComputeRoundedValue(project.Class, assumption.BaseCapacity, site.Terrain, assumption.PctHeavyVeh,
                    site.LtImpact, site.Median, assumption.LocAdjFactor));
            } else {
                lblAdjCapacity.Text = System.Convert.ToString(
                    CalcsMultiLane.CalcAdjustedCapacity(assumption.BaseCapacity, site.Terrain, assumption.PctHeavyVeh,
                    site.LtImpact, site.Median, assumption.LocAdjFactor));
            }
        }

        private void cboTerrain_SelectedIndexChanged(object sender, EventArgs e) {
            grpResults.Visible = false;

            mdiMain.WriteResultsToXMLfile = false;

            // Text that is neither Level nor Rolling leaves site.Terrain unchanged.
            if (cboTerrain.Text == "Level") {
                site.Terrain = TerrainCategory.Level;
            } else {
                if (cboTerrain.Text == "Rolling") {
                    site.Terrain = TerrainCategory.Rolling;
                }
            }
            if (project.AnalType == AnalysisType.TwoLaneSegment) {
                lblAdjCapacity.Text = System.Convert.ToString(
                    ExhibitTables.ComputeRoundedValue(project.Class, assumption.BaseCapacity, site.Terrain, assumption.PctHeavyVeh, 
                    site.LtImpact, site.Median, assumption.LocAdjFactor));
            } else {
                lblAdjCapacity.Text = System.Convert.ToString(
                    CalcsMultiLane.CalcAdjustedCapacity(assumption.BaseCapacity, site.Terrain, assumption.PctHeavyVeh, 
                    site.LtImpact, site.Median, assumption.LocAdjFactor));
            }
        }

        /// <summary>
        /// The segment length reaches site only in SaveData.
        /// </summary>
        private void updnSegLen_ValueChanged(object sender, EventArgs e) {
            grpResults.Visible = false;

            mdiMain.WriteResultsToXMLfile = false;
        }

        private void chkLTlanes_CheckedChanged(object sender, EventArgs e) {
            grpResults.Visible = false;

            mdiMain.WriteResultsToXMLfile = false;

            if (chkLTlanes.Checked == true) {
                site.LtImpact = true;
            } else {
                site.LtImpact = false;
            }
            if (project.AnalType == AnalysisType.TwoLaneSegment) {
                lblAdjCapacity.Text = System.Convert.ToString(
                    ExhibitTables.ComputeRoundedValue(project.Class, assumption.BaseCapacity, site.Terrain, assumption.PctHeavyVeh, 
                        site.LtImpact, site.Median, assumption.LocAdjFactor));
            } else {
                lblAdjCapacity.Text = System.Convert.ToString(
                    CalcsMultiLane.CalcAdjustedCapacity(assumption.BaseCapacity, site.Terrain, assumption.PctHeavyVeh,
                    site.LtImpact, site.Median, assumption.LocAdjFactor));
            }
        }

        /// <summary>
        /// A median clears and disables the left-turn impact and sets no-passing zones to 100.
        /// site.Median is set before the left-turn box is cleared, so that box's handler already
        /// sees the median when it recomputes. Unchecking restores the left-turn box except in
        /// rural undeveloped areas, and sets no-passing zones to 20.
        /// </summary>
        private void chkMedian_CheckedChanged(object sender, EventArgs e) {
            grpResults.Visible = false;

            mdiMain.WriteResultsToXMLfile = false;

            if (chkMedian.Checked == true) {
                site.Median = true;
                site.LtImpact = false;
                chkLTlanes.Checked = false;
                chkLTlanes.Enabled = false;
                updnPctNoPassZones.Value = System.Convert.ToDecimal(100);
            } else {
                site.Median = false;
                if (project.Area == AreaType.RuralUndeveloped) {
                    chkLTlanes.Enabled = false;
                } else {
                    chkLTlanes.Enabled = true;
                }
                updnPctNoPassZones.Value = System.Convert.ToDecimal(20);
            }
            if (project.AnalType == AnalysisType.TwoLaneSegment) {
                lblAdjCapacity.Text = System.Convert.ToString(
                    ExhibitTables.ComputeRoundedValue(project.Class, assumption.BaseCapacity, site.Terrain, assumption.PctHeavyVeh, 
                        site.LtImpact, site.Median, assumption.LocAdjFactor));
            } else {
                lblAdjCapacity.Text = System.Convert.ToString(
                    CalcsMultiLane.CalcAdjustedCapacity(assumption.BaseCapacity, site.Terrain, assumption.PctHeavyVeh,
                    site.LtImpact, site.Median, assumption.LocAdjFactor));
            }
        }

        private void chkPassLane_CheckedChanged(object sender, EventArgs e) {
            grpResults.Visible = false;
            grpResultsPassLane.Visible = false;

            mdiMain.WriteResultsToXMLfile = false;

            // The minimum is set before the value in both branches. When unchecking, setting Value
            // to 0 while Minimum is still 0.5 would throw.
            if (chkPassLane.Checked == true) {
                lblPassLaneLength.Enabled = true;
                updnPassLaneLength.Enabled = true;
                updnPassLaneLength.Minimum = System.Convert.ToDecimal(0.5);
                updnPassLaneLength.Value = System.Convert.ToDecimal(1);
                updnPctNoPassZones.Value = System.Convert.ToDecimal(100);
            } else {
                lblPassLaneLength.Enabled = false;
                updnPassLaneLength.Enabled = false;
                updnPassLaneLength.Minimum = System.Convert.ToDecimal(0.0);
                updnPassLaneLength.Value = System.Convert.ToDecimal(0.0);
                // The default no-passing percentage is picked from the table by the area enum's
                // integer value.
                updnPctNoPassZones.Value = System.Convert.ToDecimal(ParmRanges.PctNoPassZoneDefault[(int)project.Area]);
            }
        }

        private void updnPassLaneLength_ValueChanged(object sender, EventArgs e) {
            grpResults.Visible = false;

            mdiMain.WriteResultsToXMLfile = false;
        }

        private void updnPctNoPassZones_ValueChanged(object sender, EventArgs e) {
            grpResults.Visible = false;

            mdiMain.WriteResultsToXMLfile = false;
        }

        /// <summary>
        /// Writes the project flag directly and does not hide results. The designer leaves this
        /// checkbox hidden.
        /// </summary>
        private void chkPassLaneConstraint_CheckedChanged(object sender, EventArgs e) {
            if (chkPassLaneConstraint.Checked == true) {
                project.PassLaneConstraint = true;
            } else {
                project.PassLaneConstraint = false;
            }
        }

        private void updnPctHV_ValueChanged(object sender, EventArgs e) {
            grpResults.Visible = false;

            mdiMain.WriteResultsToXMLfile = false;

            assumption.PctHeavyVeh = System.Convert.ToDouble(updnPctHV.Value);
            if (project.AnalType == AnalysisType.TwoLaneSegment) {
                lblAdjCapacity.Text = System.Convert.ToString(
                    ExhibitTables.ComputeRoundedValue(project.Class, assumption.BaseCapacity, site.Terrain, assumption.PctHeavyVeh,
                        site.LtImpact, site.Median, assumption.LocAdjFactor));
            } else {
                lblAdjCapacity.Text = System.Convert.ToString(
                    CalcsMultiLane.CalcAdjustedCapacity(assumption.BaseCapacity, site.Terrain, assumption.PctHeavyVeh,
                    site.LtImpact, site.Median, assumption.LocAdjFactor));
            }
        }

        private void updnLocAdjFact_ValueChanged(object sender, EventArgs e) {
            grpResults.Visible = false;

            mdiMain.WriteResultsToXMLfile = false;

            assumption.LocAdjFactor = System.Convert.ToDouble(updnLocAdjFact.Value);
            if (project.AnalType == AnalysisType.TwoLaneSegment) {
                lblAdjCapacity.Text = System.Convert.ToString(
                    ExhibitTables.ComputeRoundedValue(project.Class, assumption.BaseCapacity, site.Terrain, assumption.PctHeavyVeh,
                    site.LtImpact, site.Median, assumption.LocAdjFactor));
            } else {
                lblAdjCapacity.Text = System.Convert.ToString(
                    CalcsMultiLane.CalcAdjustedCapacity(assumption.BaseCapacity, site.Terrain, assumption.PctHeavyVeh,
                    site.LtImpact, site.Median, assumption.LocAdjFactor));
            }
        }

        /// <summary>
        /// When both the passing-lane constraint and a passing lane are set, the message box is
        /// moved into the results slot at the same 245×237 size and the numeric results are hidden.
        /// The check reads site.IsPassingLane, which SaveData sets from the checkbox.
        /// </summary>
        public void DisplayLOSresults() {
            mdiMain.WriteResultsToXMLfile = true;

            if ((project.PassLaneConstraint == true && site.IsPassingLane == true)) {
                grpResultsPassLane.Height = 237;
                grpResultsPassLane.Width = 245;
                grpResultsPassLane.Top = 12;
                grpResultsPassLane.Visible = true;
                grpResults.Visible = false;
            } else {
                grpResultsPassLane.Visible = false;
                grpResults.Visible = true;
                // The v/c ratio is shown to two decimals and the other measures to one.
                lblvcRatio.Text = site.Results.vcRatio.ToString("0.00");

                if (project.AnalType == AnalysisType.TwoLaneSegment) {
                    lblDensity.Text = site.Results.PTSF.ToString("0.0");
                } else {
                    lblDensity.Text = site.Results.Density.ToString("0.0");
                }
                lblAvgSpeed.Text = site.Results.AvgSpeed.ToString("0.0");
                lblPctFFS.Text = site.Results.PctFFS.ToString("0.0");
                lblFFDelay.Text = site.Results.FFSdelay.ToString("0.0");
                lblThreshDelay.Text = site.Results.ThreshDelay.ToString("0.0");
                lblLOS.Text = site.Results.LOS;

                // All four highlights are reset first, so only the measure named by site.LOSMOE is
                // shown in cyan. The delay labels are never highlighted.
                lblvcRatio.BackColor = System.Drawing.Color.Empty;
                lblDensity.BackColor = System.Drawing.Color.Empty;
                lblAvgSpeed.BackColor = System.Drawing.Color.Empty;
                lblPctFFS.BackColor = System.Drawing.Color.Empty;

                if (site.LOSMOE == ServiceMeasure.Density || site.LOSMOE == ServiceMeasure.PTSF) {
                    lblDensity.BackColor = System.Drawing.Color.Cyan;
                }
                if (site.LOSMOE == ServiceMeasure.ATS) {
                    lblAvgSpeed.BackColor = System.Drawing.Color.Cyan;
                }
                if (site.LOSMOE == ServiceMeasure.PctFFS) {
                    lblPctFFS.BackColor = System.Drawing.Color.Cyan;
                }
                if (site.LOSMOE == ServiceMeasure.vcRatio) {
                    lblvcRatio.BackColor = System.Drawing.Color.Cyan;
                }
            }
        }

        #region Check Input Range Functions
        /// <summary>
        /// Rejects an off-peak volume above the peak volume. In peak-hour mode it also rejects an
        /// off-peak volume below round(AADT × K% / 100 × (1 − D% / 100)); with AADT 20000, K 9 and
        /// D 55 the floor is 810. Only the second check sets CloseFormError, and both messages can
        /// appear for the same entry.
        /// </summary>
        private void updnOffPkHrVol_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            double dblOffPkHrVol = System.Convert.ToDouble(updnOffPkHrVol.Value);
            double dblPkHrVol = System.Convert.ToDouble(updnPkHrVol.Value);

            if (dblOffPkHrVol > dblPkHrVol) {
                System.Windows.Forms.DialogResult Result = System.Windows.Forms.MessageBox.Show(ParmRanges.ErrorTextOffPkDirVol, "Input Data Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                e.Cancel = true;
            }
            if (project.Period == StudyPeriod.PeakHour) {
                if (System.Convert.ToDouble(updnOffPkHrVol.Value) < (Math.Round((site.AADT * System.Convert.ToDouble(updnKfactor.Value))
                    / 100.0 * (1.0 - System.Convert.ToDouble(updnDfactor.Value) / 100.0), 0))) {
                    MessageBox.Show(ParmRanges.ErrorTextDDHVvsAADT, "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mdiMain.CloseFormError = true;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Applies the same checks to the peak volume, using D in place of 1 − D; with the same
        /// inputs the floor is 990.
        /// </summary>
        private void updnPkHrVol_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            double dblOffPkHrVol = System.Convert.ToDouble(updnOffPkHrVol.Value);
            double dblPkHrVol = System.Convert.ToDouble(updnPkHrVol.Value);

            if (dblOffPkHrVol > dblPkHrVol) {
                System.Windows.Forms.DialogResult Result = System.Windows.Forms.MessageBox.Show(ParmRanges.ErrorTextPkDirVol, "Input Data Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                e.Cancel = true;
            }
            if (project.Period == StudyPeriod.PeakHour) {
                if (System.Convert.ToDouble(updnPkHrVol.Value) < (Math.Round((site.AADT * System.Convert.ToDouble(updnKfactor.Value))
                    / 100.0 * (System.Convert.ToDouble(updnDfactor.Value) / 100.0), 0))) {
                    MessageBox.Show(ParmRanges.ErrorTextDDHVvsAADT, "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mdiMain.CloseFormError = true;
                    e.Cancel = true;
                }
            }
        }

        private void updnKfactor_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
        }

        /// <summary>
        /// In peak-hour mode AADT may not exceed PkHrVol / (K/100) / (D/100); a peak volume of 990
        /// with K 9 and D 55 allows at most 20000. K is at least 1 and D at least 50, so neither
        /// divisor is zero.
        /// </summary>
        private void updnAADT_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            StudyPeriod dataType = project.Period;
            if (dataType == StudyPeriod.PeakHour) {
                double annualADT = System.Convert.ToDouble(updnAADT.Value);
                double minPDHV = System.Convert.ToDouble(updnPkHrVol.Value) /
                    (System.Convert.ToDouble(updnKfactor.Value) / 100) / (System.Convert.ToDouble(updnDfactor.Value) / 100);
                if (annualADT > minPDHV) {
                    MessageBox.Show(ParmRanges.ErrorTextAADTvsDDHV, "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mdiMain.CloseFormError = true;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Validated fires only when Validating was not cancelled, so the flag is cleared once an
        /// entry passes.
        /// </summary>
        private void updnAADT_Validated(object sender, EventArgs e) {
            mdiMain.CloseFormError = false;
        }

        private void updnOffPkHrVol_Validated(object sender, EventArgs e) {
            mdiMain.CloseFormError = false;
        }

        private void updnPkHrVol_Validated(object sender, EventArgs e) {
            mdiMain.CloseFormError = false;
        }

        #endregion

        /// <summary>
        /// Returns false at once if there is no assumption object. If a conversion throws, the
        /// fields assigned before the failure keep their new values and false is returned.
        /// </summary>
        public bool SaveData() {
            if (assumption == null) {
                return false;
            }
            try {
                site.NumLanesTot = System.Convert.ToInt32(updnNumLanes.Value);
                // Integer division splits the lanes evenly by direction; 6 gives 3.
                site.NumLanesDir = (site.NumLanesTot) / 2;
                switch (cboTerrain.Text) {
                    case "Level":
                        site.Terrain = TerrainCategory.Level;
                        break;
                    case "Rolling":
                        site.Terrain = TerrainCategory.Rolling;
                        break;
                }
                site.PostSpeed = System.Convert.ToInt32(cboPostSpeed.Text);
                site.FFSpeed = System.Convert.ToInt32(cboFFspeed.Text);
                site.Length = System.Convert.ToDouble(updnSegLen.Value);
                site.LtImpact = System.Convert.ToBoolean(chkLTlanes.CheckState);
                site.Median = System.Convert.ToBoolean(chkMedian.CheckState);
                // Read from Text rather than Value.
                site.AADT = System.Convert.ToInt64(updnAADT.Text);
                assumption.Kfactor = System.Convert.ToDouble(updnKfactor.Value) / 100.0;
                assumption.Dfactor = System.Convert.ToDouble(updnDfactor.Value) / 100.0;
                assumption.PHF = System.Convert.ToDouble(updnPHF.Value);
                site.PkHrVol = System.Convert.ToDouble(updnPkHrVol.Value);
                site.OffPkHrVol = System.Convert.ToDouble(updnOffPkHrVol.Value);
                assumption.PctHeavyVeh = System.Convert.ToDouble(updnPctHV.Value);
                assumption.LocAdjFactor = System.Convert.ToDouble(updnLocAdjFact.Value);
                // Both capacities are parsed from label text. Text that is not a whole number
                // throws and lands in the catch.
                assumption.BaseCapacity = System.Convert.ToInt32(lblBaseCapacity.Text);
                assumption.AdjCapacity = System.Convert.ToInt32(lblAdjCapacity.Text);
                // Passing-lane fields are written only for two-lane roads; multilane saves leave
                // them unchanged.
                if (project.AnalType == AnalysisType.TwoLaneSegment) {
                    site.IsPassingLane = System.Convert.ToBoolean(chkPassLane.CheckState);
                    site.PassLaneLength = System.Convert.ToDouble(updnPassLaneLength.Value);
                    site.PctNoPassZone = System.Convert.ToInt32(updnPctNoPassZones.Value);
                }
                project.PassLaneConstraint = System.Convert.ToBoolean(chkPassLaneConstraint.Checked);
            } catch {
                MessageBox.Show("Invalid Input Data. Please Check all of your data entries and try to save again.",
                    "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void frmSegmentData_FormClosing(object sender, FormClosingEventArgs e) {
            // A validation error raised as the screen closes has already cancelled the close, and
            // SaveData is not called, so the rejected entry is not written to the data objects.
            if (mdiMain.CloseFormError && e.Cancel) {
                return;
            }
            // Every close that was not cancelled by a validation error saves again.
            SaveFormDataSuccess = SaveData();
            // A failed save cancels this close and sets CloseFormError for the caller; the next
            // close attempt saves again.
            if (!SaveFormDataSuccess) {
                e.Cancel = true;
                mdiMain.CloseFormError = true;
                return;
            }
            // Cleared only after a save succeeds.
            mdiMain.CloseFormError = false;
        }

        private void frmSegmentData_FormClosed(object sender, FormClosedEventArgs e) {
            CloseForm();
        }

        /// <summary>
        /// Clears IsOpen before disposing, so the static flag is false once the form is gone.
        /// </summary>
        private void CloseForm() {
            IsOpen = false;
            this.Dispose();
        }

    }
}
