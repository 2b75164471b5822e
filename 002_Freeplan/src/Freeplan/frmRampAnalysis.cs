/*
 * Modal dialog that edits one off-ramp of a segment. The constructor keeps the segment list,
 * creates an empty OffRamp and sets the static IsOpen flag. ShowDialog(SegIndex, RampIndex, ...)
 * loads the controls from that stored ramp, blocks, then returns OffRamp. OK copies the control
 * values into OffRamp, while Cancel copies the stored ramp's values into it; both then call
 * ExitForm, which clears IsOpen, closes and disposes the form. The list itself is never written,
 * so the caller must apply the returned object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Freeplan
{
    public partial class frmRampAnalysis : Form
    {
        /// <summary>
        /// Result object for the caller. Only OK or Cancel fill all of its fields;
        /// SignalType_Changed can set SigControl earlier.
        /// </summary>
        public RampData OffRamp;
        private List<SegmentData> m_SegmentList;
        private int m_SegmentIndex;
        private int m_OffRampIndex;
        /// <summary>
        /// Static, so it is shared by every instance: true from construction until ExitForm runs.
        /// </summary>
        public static bool IsOpen;

        #region Initialize
        public frmRampAnalysis(List<SegmentData> SegmentList)
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            m_SegmentList = SegmentList;
            OffRamp = new RampData();

            IsOpen = true;
        }
        #endregion

        #region Display Dialog Box
        /// <summary>
        /// Both indices must be valid for the list and that segment's OffRamp collection, or
        /// UpdateForm throws before the dialog opens.
        /// </summary>
        public RampData ShowDialog(int SegIndex, int RampIndex, string SegName, IWin32Window parent)
        {
            lblSegName.Text = SegName;
            m_SegmentIndex = SegIndex;
            m_OffRampIndex = RampIndex;

            UpdateForm(m_SegmentList, m_SegmentIndex, m_OffRampIndex);
            // Resolves to the base Form overload because the argument is an IWin32Window. It
            // blocks until ExitForm closes the form.
            this.ShowDialog(parent);

            // Only OffRamp is read here, because the form and its controls are already disposed.
            return OffRamp;
        }
        #endregion

        // Set ramp input values
        private void UpdateForm(List<SegmentData> SegmentList, int SegIndex, int RampIndex)
        {
            // NumericUpDown.Value throws if the value lies outside Minimum/Maximum. A stored
            // length of 50, for example, fails against the 100–4000 range; the later controls
            // allow cycle 40–240, g/C 0–1, percent 0–50, distance 100–1500, flow 50–4000, arrival
            // type 1–6 and lanes 2–6.
            updnOffRampLength.Value = Convert.ToDecimal(SegmentList[SegIndex].OffRamp[RampIndex].Length);

            // Setting Checked raises that radio's CheckedChanged handler, which sets which groups
            // are visible. Any location other than the first two falls to No signal.
            switch (SegmentList[SegIndex].OffRamp[RampIndex].SigLocation)
            {
                case SignalLocation.SignalAtRampEnd:
                    rdoSignalAtEnd.Checked = true;
                    break;
                case SignalLocation.SignalDownstream:
                    rdoSignalDownstream.Checked = true;
                    break;
                default:
                    rdoNoSignal.Checked = true;
                    break;
            }

            // Every non-Pretimed value maps to index 1 (Actuated). A change of SelectedIndex
            // raises SignalType_Changed, which also writes OffRamp.SigControl.
            if (SegmentList[SegIndex].OffRamp[RampIndex].SigControl == SignalControlType.Pretimed)
                cboSignalType.SelectedIndex = 0;
            else
                cboSignalType.SelectedIndex = 1;

            updnCycleLen.Value = Convert.ToDecimal(SegmentList[SegIndex].OffRamp[RampIndex].SignalCycle);
            updnGCratio.Value = Convert.ToDecimal(SegmentList[SegIndex].OffRamp[RampIndex].SignalgC);
            updnPctOffRampVol.Value = Convert.ToDecimal(SegmentList[SegIndex].OffRamp[RampIndex].SignalRTOR);
            updnDistToSignal.Value = Convert.ToDecimal(SegmentList[SegIndex].OffRamp[RampIndex].SignalDistFromRamp);
            updnArrivalFlowRate.Value = Convert.ToDecimal(SegmentList[SegIndex].OffRamp[RampIndex].SignalArrivalRate);
            updnArrivalType.Value = Convert.ToDecimal(SegmentList[SegIndex].OffRamp[RampIndex].SignalArrivalType);
            updnNumArterialLanes.Value = Convert.ToDecimal(SegmentList[SegIndex].OffRamp[RampIndex].SignalLanes);
        }

        // Select pretimed or actuated signal type
        private void SignalType_Changed(object sender, EventArgs e)
        {
            if (cboSignalType.SelectedItem.ToString() == "Pretimed")
                OffRamp.SigControl = SignalControlType.Pretimed;
            else
				OffRamp.SigControl = SignalControlType.Actuated;
        }

        // Set ramp data
        private void mclOK(object sender, EventArgs e)
        {
            OffRamp.Length = Convert.ToInt32(updnOffRampLength.Value);
            if (rdoSignalAtEnd.Checked)
                OffRamp.SigLocation = SignalLocation.SignalAtRampEnd;
            else if (rdoSignalDownstream.Checked)
                OffRamp.SigLocation = SignalLocation.SignalDownstream;
            else
                OffRamp.SigLocation = SignalLocation.NoSignal;

            // Derived again here, so the result does not depend on whether SignalType_Changed
            // fired.
            if (cboSignalType.SelectedItem.ToString() == "Pretimed")
				OffRamp.SigControl = SignalControlType.Pretimed;
            else
				OffRamp.SigControl = SignalControlType.Actuated;
			
			// Every field is copied whatever the signal location, so values from hidden groups are
			// still returned.
			OffRamp.SignalCycle = Convert.ToInt32(updnCycleLen.Value);
			// The only fractional field: 0.44 from the two-decimal control stays 0.44.
			OffRamp.SignalgC = Convert.ToDouble(updnGCratio.Value);
			OffRamp.SignalRTOR = Convert.ToInt32(updnPctOffRampVol.Value); 
			OffRamp.SignalDistFromRamp = Convert.ToInt32(updnDistToSignal.Value);
			OffRamp.SignalArrivalRate = Convert.ToInt32(updnArrivalFlowRate.Value);
			OffRamp.SignalArrivalType = Convert.ToInt32(updnArrivalType.Value);
			OffRamp.SignalLanes = Convert.ToInt32(updnNumArterialLanes.Value);

            ExitForm();
        }

        // Reset ramp data
        private void mclCancel(object sender, EventArgs e)
        {
            // Restores the stored values of the off-ramp being edited (m_OffRampIndex).
            OffRamp.Length = m_SegmentList[m_SegmentIndex].OffRamp[m_OffRampIndex].Length;
            // Copying field by field fills OffRamp with the stored values.
            OffRamp.SigLocation = m_SegmentList[m_SegmentIndex].OffRamp[m_OffRampIndex].SigLocation;
            OffRamp.SigControl = m_SegmentList[m_SegmentIndex].OffRamp[m_OffRampIndex].SigControl;
            OffRamp.SignalCycle = m_SegmentList[m_SegmentIndex].OffRamp[m_OffRampIndex].SignalCycle;
            OffRamp.SignalgC = m_SegmentList[m_SegmentIndex].OffRamp[m_OffRampIndex].SignalgC;
            OffRamp.SignalRTOR = m_SegmentList[m_SegmentIndex].OffRamp[m_OffRampIndex].SignalRTOR;
            OffRamp.SignalDistFromRamp = m_SegmentList[m_SegmentIndex].OffRamp[m_OffRampIndex].SignalDistFromRamp;
            OffRamp.SignalArrivalRate = m_SegmentList[m_SegmentIndex].OffRamp[m_OffRampIndex].SignalArrivalRate;
            OffRamp.SignalArrivalType = m_SegmentList[m_SegmentIndex].OffRamp[m_OffRampIndex].SignalArrivalType;
            OffRamp.SignalLanes = m_SegmentList[m_SegmentIndex].OffRamp[m_OffRampIndex].SignalLanes;

            ExitForm();
        }

        // Exit
        private void ExitForm()
        {
            // Cleared first, so the flag already reads false when the blocking ShowDialog returns.
            IsOpen = false;
            // Closing ends the modal ShowDialog call (under Mono a dialog only disposed leaves its
            // owner disabled); OffRamp stays readable afterwards because it is a separate object.
            this.Close();
            this.Dispose();
        }

        // No signal checked
        private void NoSig_checked(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the radio losing its check and for the one gaining it.
            // This guard lets only the newly checked option set the layout.
            if (rdoNoSignal.Checked)
            {
                grpSignalData.Visible = false;
                lblRTOR.Visible = false;
                updnPctOffRampVol.Visible = false;
                grpDownstreamSignalData.Visible = false;
            }
        }

        // Signal at end of ramp is checked
        private void SigAtEnd_checked(object sender, EventArgs e)
        {
            if (rdoSignalAtEnd.Checked)
            {
                // The right-turn-on-red percentage is shown only for a signal at the ramp end.
                grpSignalData.Visible = true;
                lblRTOR.Visible = true;
                updnPctOffRampVol.Visible = true;
                grpDownstreamSignalData.Visible = false;
            }
        }

        // Signal downstream is checked
        private void SigDown_checked(object sender, EventArgs e)
        {
            if (rdoSignalDownstream.Checked)
            {
                // Shows the signal data and downstream data, but hides the RTOR input.
                grpSignalData.Visible = true;
                lblRTOR.Visible = false;
                updnPctOffRampVol.Visible = false;
                grpDownstreamSignalData.Visible = true;
            }

        }
    }
} // end namespace
