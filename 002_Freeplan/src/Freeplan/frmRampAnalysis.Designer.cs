using System;
using System.Collections.Generic;


namespace Freeplan
{
    public partial class frmRampAnalysis
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Dispose of any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.lblSegName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.updnOffRampLength = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpSignalLocation = new System.Windows.Forms.GroupBox();
            this.rdoNoSignal = new System.Windows.Forms.RadioButton();
            this.rdoSignalDownstream = new System.Windows.Forms.RadioButton();
            this.rdoSignalAtEnd = new System.Windows.Forms.RadioButton();
            this.lblRTOR = new System.Windows.Forms.Label();
            this.updnPctOffRampVol = new System.Windows.Forms.NumericUpDown();
            this.grpDownstreamSignalData = new System.Windows.Forms.GroupBox();
            this.updnNumArterialLanes = new System.Windows.Forms.NumericUpDown();
            this.updnArrivalType = new System.Windows.Forms.NumericUpDown();
            this.updnArrivalFlowRate = new System.Windows.Forms.NumericUpDown();
            this.updnDistToSignal = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.grpSignalData = new System.Windows.Forms.GroupBox();
            this.cboSignalType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.updnCycleLen = new System.Windows.Forms.NumericUpDown();
            this.updnGCratio = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.updnOffRampLength)).BeginInit();
            this.grpSignalLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnPctOffRampVol)).BeginInit();
            this.grpDownstreamSignalData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnNumArterialLanes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnArrivalType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnArrivalFlowRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnDistToSignal)).BeginInit();
            this.grpSignalData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnCycleLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnGCratio)).BeginInit();
            this.SuspendLayout();
            //
            // lblSegName
            //
            this.lblSegName.AutoSize = true;
            this.lblSegName.Location = new System.Drawing.Point(14, 15);
            this.lblSegName.Name = "lblSegName";
            this.lblSegName.Size = new System.Drawing.Size(80, 13);
            this.lblSegName.TabIndex = 0;
            this.lblSegName.Text = "Segment Name";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Off-Ramp Length";
            //
            // updnOffRampLength
            //
            this.updnOffRampLength.Increment = new decimal(new int[] {
                                                                         100,
                                                                         0,
                                                                         0,
                                                                         0});
            this.updnOffRampLength.Location = new System.Drawing.Point(125, 53);
            this.updnOffRampLength.Maximum = new decimal(new int[] {
                                                                       4000,
                                                                       0,
                                                                       0,
                                                                       0});
            this.updnOffRampLength.Minimum = new decimal(new int[] {
                                                                       100,
                                                                       0,
                                                                       0,
                                                                       0});
            this.updnOffRampLength.Name = "updnOffRampLength";
            this.updnOffRampLength.Size = new System.Drawing.Size(59, 20);
            this.updnOffRampLength.TabIndex = 6;
            this.updnOffRampLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.updnOffRampLength.Value = new decimal(new int[] {
                                                                     1056,
                                                                     0,
                                                                     0,
                                                                     0});
            //
            // btnOK
            //
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(249, 537);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(91, 30);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.mclOK);
            //
            // btnCancel
            //
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(22, 537);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 30);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.mclCancel);
            //
            // grpSignalLocation
            //
            this.grpSignalLocation.Controls.Add(this.rdoNoSignal);
            this.grpSignalLocation.Controls.Add(this.rdoSignalDownstream);
            this.grpSignalLocation.Controls.Add(this.rdoSignalAtEnd);
            this.grpSignalLocation.Location = new System.Drawing.Point(22, 91);
            this.grpSignalLocation.Name = "grpSignalLocation";
            this.grpSignalLocation.Size = new System.Drawing.Size(206, 101);
            this.grpSignalLocation.TabIndex = 9;
            this.grpSignalLocation.TabStop = false;
            this.grpSignalLocation.Text = "Signal Location";
            //
            // rdoNoSignal
            //
            this.rdoNoSignal.AutoSize = true;
            this.rdoNoSignal.Location = new System.Drawing.Point(16, 69);
            this.rdoNoSignal.Name = "rdoNoSignal";
            this.rdoNoSignal.Size = new System.Drawing.Size(69, 17);
            this.rdoNoSignal.TabIndex = 2;
            this.rdoNoSignal.Text = "No signal";
            this.rdoNoSignal.UseVisualStyleBackColor = true;
            this.rdoNoSignal.CheckedChanged += new System.EventHandler(this.NoSig_checked);
            //
            // rdoSignalDownstream
            //
            this.rdoSignalDownstream.AutoSize = true;
            this.rdoSignalDownstream.Location = new System.Drawing.Point(16, 46);
            this.rdoSignalDownstream.Name = "rdoSignalDownstream";
            this.rdoSignalDownstream.Size = new System.Drawing.Size(178, 17);
            this.rdoSignalDownstream.TabIndex = 1;
            this.rdoSignalDownstream.Text = "Signal downstream from off-ramp";
            this.rdoSignalDownstream.UseVisualStyleBackColor = true;
            this.rdoSignalDownstream.CheckedChanged += new System.EventHandler(this.SigDown_checked);
            //
            // rdoSignalAtEnd
            //
            this.rdoSignalAtEnd.AutoSize = true;
            this.rdoSignalAtEnd.Checked = true;
            this.rdoSignalAtEnd.Location = new System.Drawing.Point(16, 23);
            this.rdoSignalAtEnd.Name = "rdoSignalAtEnd";
            this.rdoSignalAtEnd.Size = new System.Drawing.Size(125, 17);
            this.rdoSignalAtEnd.TabIndex = 0;
            this.rdoSignalAtEnd.TabStop = true;
            this.rdoSignalAtEnd.Text = "Signal at end of ramp";
            this.rdoSignalAtEnd.UseVisualStyleBackColor = true;
            this.rdoSignalAtEnd.CheckedChanged += new System.EventHandler(this.SigAtEnd_checked);
            //
            // lblRTOR
            //
            this.lblRTOR.Location = new System.Drawing.Point(31, 338);
            this.lblRTOR.Name = "lblRTOR";
            this.lblRTOR.Size = new System.Drawing.Size(218, 36);
            this.lblRTOR.TabIndex = 10;
            this.lblRTOR.Text = "Percent of off-ramp volume moving through signal on right-turn on red or equivale" +
                    "nt";
            //
            // updnPctOffRampVol
            //
            this.updnPctOffRampVol.Location = new System.Drawing.Point(249, 345);
            this.updnPctOffRampVol.Maximum = new decimal(new int[] {
                                                                       50,
                                                                       0,
                                                                       0,
                                                                       0});
            this.updnPctOffRampVol.Name = "updnPctOffRampVol";
            this.updnPctOffRampVol.Size = new System.Drawing.Size(57, 20);
            this.updnPctOffRampVol.TabIndex = 12;
            this.updnPctOffRampVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // grpDownstreamSignalData
            //
            this.grpDownstreamSignalData.Controls.Add(this.updnNumArterialLanes);
            this.grpDownstreamSignalData.Controls.Add(this.updnArrivalType);
            this.grpDownstreamSignalData.Controls.Add(this.updnArrivalFlowRate);
            this.grpDownstreamSignalData.Controls.Add(this.updnDistToSignal);
            this.grpDownstreamSignalData.Controls.Add(this.label9);
            this.grpDownstreamSignalData.Controls.Add(this.label8);
            this.grpDownstreamSignalData.Controls.Add(this.label7);
            this.grpDownstreamSignalData.Controls.Add(this.label6);
            this.grpDownstreamSignalData.Location = new System.Drawing.Point(22, 384);
            this.grpDownstreamSignalData.Name = "grpDownstreamSignalData";
            this.grpDownstreamSignalData.Size = new System.Drawing.Size(318, 133);
            this.grpDownstreamSignalData.TabIndex = 13;
            this.grpDownstreamSignalData.TabStop = false;
            this.grpDownstreamSignalData.Text = "Downstream Signal Data";
            this.grpDownstreamSignalData.Visible = false;
            //
            // updnNumArterialLanes
            //
            this.updnNumArterialLanes.Location = new System.Drawing.Point(244, 105);
            this.updnNumArterialLanes.Maximum = new decimal(new int[] {
                                                                          6,
                                                                          0,
                                                                          0,
                                                                          0});
            this.updnNumArterialLanes.Minimum = new decimal(new int[] {
                                                                          2,
                                                                          0,
                                                                          0,
                                                                          0});
            this.updnNumArterialLanes.Name = "updnNumArterialLanes";
            this.updnNumArterialLanes.Size = new System.Drawing.Size(60, 20);
            this.updnNumArterialLanes.TabIndex = 7;
            this.updnNumArterialLanes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.updnNumArterialLanes.Value = new decimal(new int[] {
                                                                        3,
                                                                        0,
                                                                        0,
                                                                        0});
            //
            // updnArrivalType
            //
            this.updnArrivalType.Location = new System.Drawing.Point(244, 79);
            this.updnArrivalType.Maximum = new decimal(new int[] {
                                                                     6,
                                                                     0,
                                                                     0,
                                                                     0});
            this.updnArrivalType.Minimum = new decimal(new int[] {
                                                                     1,
                                                                     0,
                                                                     0,
                                                                     0});
            this.updnArrivalType.Name = "updnArrivalType";
            this.updnArrivalType.Size = new System.Drawing.Size(60, 20);
            this.updnArrivalType.TabIndex = 6;
            this.updnArrivalType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.updnArrivalType.Value = new decimal(new int[] {
                                                                   4,
                                                                   0,
                                                                   0,
                                                                   0});
            //
            // updnArrivalFlowRate
            //
            this.updnArrivalFlowRate.Increment = new decimal(new int[] {
                                                                           100,
                                                                           0,
                                                                           0,
                                                                           0});
            this.updnArrivalFlowRate.Location = new System.Drawing.Point(244, 53);
            this.updnArrivalFlowRate.Maximum = new decimal(new int[] {
                                                                         4000,
                                                                         0,
                                                                         0,
                                                                         0});
            this.updnArrivalFlowRate.Minimum = new decimal(new int[] {
                                                                         50,
                                                                         0,
                                                                         0,
                                                                         0});
            this.updnArrivalFlowRate.Name = "updnArrivalFlowRate";
            this.updnArrivalFlowRate.Size = new System.Drawing.Size(60, 20);
            this.updnArrivalFlowRate.TabIndex = 5;
            this.updnArrivalFlowRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.updnArrivalFlowRate.Value = new decimal(new int[] {
                                                                       2000,
                                                                       0,
                                                                       0,
                                                                       0});
            //
            // updnDistToSignal
            //
            this.updnDistToSignal.Increment = new decimal(new int[] {
                                                                        100,
                                                                        0,
                                                                        0,
                                                                        0});
            this.updnDistToSignal.Location = new System.Drawing.Point(244, 27);
            this.updnDistToSignal.Maximum = new decimal(new int[] {
                                                                      1500,
                                                                      0,
                                                                      0,
                                                                      0});
            this.updnDistToSignal.Minimum = new decimal(new int[] {
                                                                      100,
                                                                      0,
                                                                      0,
                                                                      0});
            this.updnDistToSignal.Name = "updnDistToSignal";
            this.updnDistToSignal.Size = new System.Drawing.Size(60, 20);
            this.updnDistToSignal.TabIndex = 4;
            this.updnDistToSignal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.updnDistToSignal.Value = new decimal(new int[] {
                                                                    200,
                                                                    0,
                                                                    0,
                                                                    0});
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 107);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(175, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Number of lanes on arterial at signal";
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 81);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(162, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Arrival type of vehicles on arterial";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(226, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Arrival flow rate to signal not from ramp (veh/h)";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(203, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Distance to signal from end of off-ramp (ft)";
            //
            // grpSignalData
            //
            this.grpSignalData.Controls.Add(this.cboSignalType);
            this.grpSignalData.Controls.Add(this.label5);
            this.grpSignalData.Controls.Add(this.updnCycleLen);
            this.grpSignalData.Controls.Add(this.updnGCratio);
            this.grpSignalData.Controls.Add(this.label3);
            this.grpSignalData.Controls.Add(this.label2);
            this.grpSignalData.Location = new System.Drawing.Point(22, 210);
            this.grpSignalData.Name = "grpSignalData";
            this.grpSignalData.Size = new System.Drawing.Size(214, 108);
            this.grpSignalData.TabIndex = 17;
            this.grpSignalData.TabStop = false;
            this.grpSignalData.Text = "Signal Data";
            //
            // cboSignalType
            //
            this.cboSignalType.FormattingEnabled = true;
            this.cboSignalType.Items.AddRange(new object[] {
                                                               "Pretimed",
                                                               "Actuated"});
            this.cboSignalType.Location = new System.Drawing.Point(103, 24);
            this.cboSignalType.Name = "cboSignalType";
            this.cboSignalType.Size = new System.Drawing.Size(69, 21);
            this.cboSignalType.TabIndex = 23;
            this.cboSignalType.Text = "Pretimed";
            this.cboSignalType.SelectedIndexChanged += new System.EventHandler(this.SignalType_Changed);
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 13);
            this.label5.TabIndex = 22;
            this.label5.Text = "Signal Type";
            //
            // updnCycleLen
            //
            this.updnCycleLen.Increment = new decimal(new int[] {
                                                                    10,
                                                                    0,
                                                                    0,
                                                                    0});
            this.updnCycleLen.Location = new System.Drawing.Point(112, 51);
            this.updnCycleLen.Maximum = new decimal(new int[] {
                                                                  240,
                                                                  0,
                                                                  0,
                                                                  0});
            this.updnCycleLen.Minimum = new decimal(new int[] {
                                                                  40,
                                                                  0,
                                                                  0,
                                                                  0});
            this.updnCycleLen.Name = "updnCycleLen";
            this.updnCycleLen.Size = new System.Drawing.Size(60, 20);
            this.updnCycleLen.TabIndex = 20;
            this.updnCycleLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.updnCycleLen.Value = new decimal(new int[] {
                                                                120,
                                                                0,
                                                                0,
                                                                0});
            //
            // updnGCratio
            //
            this.updnGCratio.DecimalPlaces = 2;
            this.updnGCratio.Increment = new decimal(new int[] {
                                                                   1,
                                                                   0,
                                                                   0,
                                                                   131072});
            this.updnGCratio.Location = new System.Drawing.Point(112, 79);
            this.updnGCratio.Maximum = new decimal(new int[] {
                                                                 1,
                                                                 0,
                                                                 0,
                                                                 0});
            this.updnGCratio.Name = "updnGCratio";
            this.updnGCratio.Size = new System.Drawing.Size(60, 20);
            this.updnGCratio.TabIndex = 19;
            this.updnGCratio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.updnGCratio.Value = new decimal(new int[] {
                                                               44,
                                                               0,
                                                               0,
                                                               131072});
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "g/C Ratio";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Cycle Length";
            //
            // frmRampAnalysis
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 581);
            this.ControlBox = false;
            this.Controls.Add(this.grpSignalData);
            this.Controls.Add(this.grpDownstreamSignalData);
            this.Controls.Add(this.updnPctOffRampVol);
            this.Controls.Add(this.lblRTOR);
            this.Controls.Add(this.grpSignalLocation);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.updnOffRampLength);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblSegName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmRampAnalysis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ramp Terminal Capacity Check";
            ((System.ComponentModel.ISupportInitialize)(this.updnOffRampLength)).EndInit();
            this.grpSignalLocation.ResumeLayout(false);
            this.grpSignalLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnPctOffRampVol)).EndInit();
            this.grpDownstreamSignalData.ResumeLayout(false);
            this.grpDownstreamSignalData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnNumArterialLanes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnArrivalType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnArrivalFlowRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnDistToSignal)).EndInit();
            this.grpSignalData.ResumeLayout(false);
            this.grpSignalData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnCycleLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updnGCratio)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSegName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown updnOffRampLength;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpSignalLocation;
        private System.Windows.Forms.RadioButton rdoNoSignal;
        private System.Windows.Forms.RadioButton rdoSignalDownstream;
        private System.Windows.Forms.RadioButton rdoSignalAtEnd;
        private System.Windows.Forms.Label lblRTOR;
        private System.Windows.Forms.NumericUpDown updnPctOffRampVol;
        private System.Windows.Forms.GroupBox grpDownstreamSignalData;
        private System.Windows.Forms.NumericUpDown updnNumArterialLanes;
        private System.Windows.Forms.NumericUpDown updnArrivalType;
        private System.Windows.Forms.NumericUpDown updnArrivalFlowRate;
        private System.Windows.Forms.NumericUpDown updnDistToSignal;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox grpSignalData;
        private System.Windows.Forms.ComboBox cboSignalType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown updnCycleLen;
        private System.Windows.Forms.NumericUpDown updnGCratio;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
    }
}
