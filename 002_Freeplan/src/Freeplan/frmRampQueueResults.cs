/*
 * Shows the off-ramp queue results for one segment in a fixed dialog. The constructor builds the
 * controls, stores the segment list and index, sets the static IsOpen flag and clears
 * mdiMain.WriteResultsToXMLfile, then fills the value labels. They are filled from the segment's
 * first BackOfQue entry only when its first off-ramp has RampAnalysis set; otherwise they keep the
 * designer text "N/A". The OK button clears IsOpen, then closes and disposes the form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Freeplan
{
	public class frmRampQueueResults : Form
	{
		#region variable declarations

		// data members from calling form
        private List<SegmentData> Segment;
        /// <summary>
        /// Zero-based index into Segment; the heading shows it plus one, so index 0 reads "Segment
        /// # 1".
        /// </summary>
        private int SegmentNum = 0;						// index to appropriate segment data
		
		// status flag for the form
		public static bool IsOpen = false;        // indicates form active or not
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblSegNum;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label lbl95PctRampStorage;
		private System.Windows.Forms.Label lbl95pctQue;
		private System.Windows.Forms.Label lblAvgPctRampStorage;
		private System.Windows.Forms.Label lblAvgQueue;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
		#endregion
		
		#region constructor

        /// <summary>
        /// SegmentNumber must be a valid index into Seg, because UpdateResults reads Seg at that
        /// index before the constructor returns.
        /// </summary>
        public frmRampQueueResults(int SegmentNumber, List<SegmentData> Seg)
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            //copy user parameters
            Segment = Seg;
            SegmentNum = SegmentNumber;

            // in order to indicate form is opened
            IsOpen = true;

            // don't write out .XML file
            Freeplan.mdiMain.WriteResultsToXMLfile = false;

            // Must run after InitializeComponent, since it writes into the labels that call
            // creates.
            UpdateResults();
        }

		#endregion
		
		#region user methods

        // ------------ UpdateResults ------------
        // 
        // Updates the results of the calculations so that
        // they are shown to the user
        private void UpdateResults()
        {
            lblSegNum.Text = "Segment # " + (SegmentNum + 1) + ":  From " +
                 Segment[SegmentNum].From + " to " + Segment[SegmentNum].To;

            // Only off-ramp 0 is checked, and its values come from BackOfQue[0].
            if (Segment[SegmentNum].OffRamp[0].RampAnalysis)
            {
                UpdateOffRampQueues(0);
            }

            return;
        }

        private void UpdateOffRampQueues(int OffRampNum)
        {
            // Queue lengths are shown as whole numbers and storage ratios with one decimal place,
            // so a ratio of 12.34 shows as "12.3".
            lblAvgQueue.Text = Segment[SegmentNum].BackOfQue[OffRampNum].AvgQueue.ToString("0");
            lblAvgPctRampStorage.Text = Segment[SegmentNum].BackOfQue[OffRampNum].AvgQueStorageRatio.ToString("0.0");
            lbl95pctQue.Text = Segment[SegmentNum].BackOfQue[OffRampNum].PctQueue.ToString("0");
            lbl95PctRampStorage.Text = Segment[SegmentNum].BackOfQue[OffRampNum].PctQueStorageRatio.ToString("0.0");
        }

		#endregion

		// --------------- Event Handling Methods ---------------
		
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// close form
			CloseForm();
			
			return;
		}
		
		
		#region methods related to form housekeeping

		private void CloseForm()
		{
			// IsOpen is static and shared by every instance, so clearing it here marks no results
			// form as open.
			IsOpen = false;
			// Under Mono a modal dialog that is only disposed leaves its owner disabled, so it is
			// closed first.
			Close();
			Dispose();
		}
		#endregion


        #region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSegNum = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lbl95PctRampStorage = new System.Windows.Forms.Label();
            this.lbl95pctQue = new System.Windows.Forms.Label();
            this.lblAvgPctRampStorage = new System.Windows.Forms.Label();
            this.lblAvgQueue = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSegNum
            // 
            this.lblSegNum.AutoSize = true;
            this.lblSegNum.Location = new System.Drawing.Point(18, 18);
            this.lblSegNum.Name = "lblSegNum";
            this.lblSegNum.Size = new System.Drawing.Size(36, 13);
            this.lblSegNum.TabIndex = 8;
            this.lblSegNum.Text = "Seg #";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(227, 247);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 29);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lbl95PctRampStorage);
            this.groupBox3.Controls.Add(this.lbl95pctQue);
            this.groupBox3.Controls.Add(this.lblAvgPctRampStorage);
            this.groupBox3.Controls.Add(this.lblAvgQueue);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Location = new System.Drawing.Point(12, 52);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(315, 175);
            this.groupBox3.TabIndex = 17;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Off-Ramp Queue Backup from Signal";
            // 
            // lbl95PctRampStorage
            // 
            this.lbl95PctRampStorage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl95PctRampStorage.Location = new System.Drawing.Point(251, 123);
            this.lbl95PctRampStorage.Name = "lbl95PctRampStorage";
            this.lbl95PctRampStorage.Size = new System.Drawing.Size(45, 17);
            this.lbl95PctRampStorage.TabIndex = 23;
            this.lbl95PctRampStorage.Text = "N/A";
            this.lbl95PctRampStorage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl95pctQue
            // 
            this.lbl95pctQue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl95pctQue.Location = new System.Drawing.Point(251, 93);
            this.lbl95pctQue.Name = "lbl95pctQue";
            this.lbl95pctQue.Size = new System.Drawing.Size(45, 17);
            this.lbl95pctQue.TabIndex = 22;
            this.lbl95pctQue.Text = "N/A";
            this.lbl95pctQue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAvgPctRampStorage
            // 
            this.lblAvgPctRampStorage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAvgPctRampStorage.Location = new System.Drawing.Point(251, 63);
            this.lblAvgPctRampStorage.Name = "lblAvgPctRampStorage";
            this.lblAvgPctRampStorage.Size = new System.Drawing.Size(45, 17);
            this.lblAvgPctRampStorage.TabIndex = 21;
            this.lblAvgPctRampStorage.Text = "N/A";
            this.lblAvgPctRampStorage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAvgQueue
            // 
            this.lblAvgQueue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAvgQueue.Location = new System.Drawing.Point(251, 36);
            this.lblAvgQueue.Name = "lblAvgQueue";
            this.lblAvgQueue.Size = new System.Drawing.Size(45, 17);
            this.lblAvgQueue.TabIndex = 20;
            this.lblAvgQueue.Text = "N/A";
            this.lblAvgQueue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(18, 123);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(210, 29);
            this.label11.TabIndex = 19;
            this.label11.Text = "Percent of ramp storage area used for 95th percentile queue";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(18, 95);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(205, 13);
            this.label12.TabIndex = 18;
            this.label12.Text = "95% back of queue on the off-ramp (vehs)";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(18, 60);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(225, 33);
            this.label13.TabIndex = 17;
            this.label13.Text = "Percent of ramp storage area used for average queue";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(18, 36);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(225, 13);
            this.label14.TabIndex = 16;
            this.label14.Text = "Average back of queue on the off-ramp (vehs)";
            // 
            // frmRampQueueResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 288);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblSegNum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRampQueuing";
            this.Text = "Off-Ramp Queuing Results";
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
