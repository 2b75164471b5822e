/*
 * Shows the toll plaza results of one segment as a fixed grid: rows for speed, density, delay and
 * LOS, and columns for regular lanes, ETC-only lanes and overall. The constructor builds the
 * controls, keeps the segment list and index, sets the static IsOpen flag and clears
 * mdiMain.WriteResultsToXMLfile. It then fills the labels once through DisplayResults, and they
 * are not refreshed afterwards. With ControlBox off the window shows no close box; the OK button
 * clears IsOpen, then closes and disposes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Freeplan
{
	public class frmTollPlazaResults : System.Windows.Forms.Form
	{
		/// <summary>
		/// The caller's own list is stored, not a copy; it is read only when the labels are filled.
		/// </summary>
		private List<SegmentData> theSegments;
		/// <summary>
		/// Zero-based index into theSegments; it must be in range or the first indexing in
		/// DisplayResults throws.
		/// </summary>
		int SegmentNum;
		/// <summary>
		/// Static, so one flag is shared by all instances: set true on construction and false in
		/// exit.
		/// </summary>
		public static bool IsOpen;
		
		public frmTollPlazaResults(int TheSegmentNum, List<SegmentData> TheSegments)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			theSegments = TheSegments;
			SegmentNum = TheSegmentNum;
			
			IsOpen = true;
			mdiMain.WriteResultsToXMLfile = false;
			
			// Must follow InitializeComponent, which creates the labels, and the two field
			// assignments, which DisplayResults reads.
			DisplayResults();
		}
		
		private void DisplayResults()
		{
			// The header shows a one-based number: index 0 appears as "Segment # 1".
			lblSegNum.Text = "Segment # " + (SegmentNum+1) + ":  From " + theSegments[SegmentNum].From + " to " + theSegments[SegmentNum].To;
			
			// Each case reads a different results object on the segment: Traditional reads Results,
			// TradAndORT reads ParallelPlazaResults.
			switch (theSegments[SegmentNum].TollPlaza.Config)
			{
				case TollPlazaConfigType.Traditional:
					// The "0.0" format gives one decimal place in the current culture, e.g. 42.36
					// shows as "42.4".
					lblSpeedRegular.Text = theSegments[SegmentNum].Results.AvgSpeedTollRegular.ToString("0.0");
					lblDensityRegular.Text = theSegments[SegmentNum].Results.DensityTollRegular.ToString("0.0");
					lblDelayRegular.Text = theSegments[SegmentNum].Results.DelayTollRegular.ToString("0.0");
					lblLOSRegular.Text = theSegments[SegmentNum].Results.LosTollRegular;
	
	 				// ETC and Overall columns are filled only when ETC lanes exist; with 0 ETC
	 				// lanes both columns show "N/A" and only the regular column carries numbers.
	 				if (theSegments[SegmentNum].TollPlaza.NumETCLanes > 0)
	 				{
	 					lblSpeedETC.Text = theSegments[SegmentNum].Results.AvgSpeedTollETC.ToString("0.0");
						lblDensityETC.Text = theSegments[SegmentNum].Results.DensityTollETC.ToString("0.0");
						lblDelayETC.Text = theSegments[SegmentNum].Results.DelayTollETC.ToString("0.0");
						lblLOSETC.Text = theSegments[SegmentNum].Results.LosTollETC;
						
						lblSpeedOverall.Text = theSegments[SegmentNum].Results.AvgSpeed.ToString("0.0");
						lblDensityOverall.Text = theSegments[SegmentNum].Results.DensityTollOverall.ToString("0.0");
						lblDelayOverall.Text = theSegments[SegmentNum].Results.DelayTollOverall.ToString("0.0");
						// Overall speed and LOS come from AvgSpeed and LOSdensity rather than from
						// toll-named fields like the other overall values.
						lblLOSOverall.Text = theSegments[SegmentNum].Results.LOSdensity;
	 				}
	 				else
	 				{
	 					lblSpeedETC.Text = "N/A";
						lblDensityETC.Text = "N/A";
						lblDelayETC.Text = "N/A";
						lblLOSETC.Text = "N/A";
						
						lblSpeedOverall.Text = "N/A";
						lblDensityOverall.Text = "N/A";
						lblDelayOverall.Text = "N/A";
						lblLOSOverall.Text = "N/A";
	 				}
					break;
					
				case TollPlazaConfigType.TradAndORT:
					lblSpeedRegular.Text = theSegments[SegmentNum].ParallelPlazaResults.AvgSpeedTollRegular.ToString("0.0");
					lblDensityRegular.Text = theSegments[SegmentNum].ParallelPlazaResults.DensityTollRegular.ToString("0.0");
					lblDelayRegular.Text = theSegments[SegmentNum].ParallelPlazaResults.DelayTollRegular.ToString("0.0");
					lblLOSRegular.Text = theSegments[SegmentNum].ParallelPlazaResults.LosTollRegular;
	
	 				// Same rule as the Traditional case, applied to ParallelPlazaResults.
	 				if (theSegments[SegmentNum].TollPlaza.NumETCLanes > 0)
	 				{
	 					lblSpeedETC.Text = theSegments[SegmentNum].ParallelPlazaResults.AvgSpeedTollETC.ToString("0.0");
						lblDensityETC.Text = theSegments[SegmentNum].ParallelPlazaResults.DensityTollETC.ToString("0.0");
						lblDelayETC.Text = theSegments[SegmentNum].ParallelPlazaResults.DelayTollETC.ToString("0.0");
						lblLOSETC.Text = theSegments[SegmentNum].ParallelPlazaResults.LosTollETC;
						
						lblSpeedOverall.Text = theSegments[SegmentNum].ParallelPlazaResults.AvgSpeed.ToString("0.0");
						lblDensityOverall.Text = theSegments[SegmentNum].ParallelPlazaResults.DensityTollOverall.ToString("0.0");
						lblDelayOverall.Text = theSegments[SegmentNum].ParallelPlazaResults.DelayTollOverall.ToString("0.0");
						lblLOSOverall.Text = theSegments[SegmentNum].ParallelPlazaResults.LOSdensity;
	 				}
	 				else
	 				{
	 					lblSpeedETC.Text = "N/A";
						lblDensityETC.Text = "N/A";
						lblDelayETC.Text = "N/A";
						lblLOSETC.Text = "N/A";
						
						lblSpeedOverall.Text = "N/A";
						lblDensityOverall.Text = "N/A";
						lblDelayOverall.Text = "N/A";
						lblLOSOverall.Text = "N/A";
	 				}
					break;
			}
		}

		/// <summary>
		/// Wired to btnOK.Click in InitializeComponent.
		/// </summary>
		void BtnOKClick(object sender, EventArgs e)
		{
			exit();
		}
		
		private void exit()
		{
			IsOpen = false;
			// Under Mono a modal dialog that is only disposed leaves its owner disabled, so it is
			// closed first.
			this.Close();
			this.Dispose();
		}
		
		protected override void Dispose(bool disposing)
		{
			// The components container is released only on an explicit Dispose call, not from
			// finalization; the null check is needed because the field starts null.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose(disposing);
		}

		/// <summary>
		/// Result labels are placed in columns at x = 128, 226 and 318 under the Regular, ETC-only
		/// and Overall headers. They get no Text here, so any that DisplayResults does not set stay
		/// blank.
		/// </summary>
		void InitializeComponent()
		{
			this.lblSegNum = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lblSpeedRegular = new System.Windows.Forms.Label();
			this.lblSpeedETC = new System.Windows.Forms.Label();
			this.lblSpeedOverall = new System.Windows.Forms.Label();
			this.lblDensityRegular = new System.Windows.Forms.Label();
			this.lblDensityETC = new System.Windows.Forms.Label();
			this.lblDensityOverall = new System.Windows.Forms.Label();
			this.lblDelayRegular = new System.Windows.Forms.Label();
			this.lblDelayETC = new System.Windows.Forms.Label();
			this.lblDelayOverall = new System.Windows.Forms.Label();
			this.lblLOSOverall = new System.Windows.Forms.Label();
			this.lblLOSETC = new System.Windows.Forms.Label();
			this.lblLOSRegular = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// lblSegNum
			//
			this.lblSegNum.AutoSize = true;
			this.lblSegNum.Location = new System.Drawing.Point(12, 21);
			this.lblSegNum.Name = "lblSegNum";
			this.lblSegNum.Size = new System.Drawing.Size(36, 13);
			this.lblSegNum.TabIndex = 9;
			this.lblSegNum.Text = "Seg #";
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 86);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 13);
			this.label1.TabIndex = 10;
			this.label1.Text = "Speed (mi/h)";
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 113);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(93, 13);
			this.label2.TabIndex = 11;
			this.label2.Text = "Density (veh/h/ln)";
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(214, 62);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(82, 13);
			this.label3.TabIndex = 12;
			this.label3.Text = "ETC-only Lanes";
			//
			// label4
			//
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(125, 62);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(76, 13);
			this.label4.TabIndex = 13;
			this.label4.Text = "Regular Lanes";
			//
			// label5
			//
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 139);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(71, 13);
			this.label5.TabIndex = 14;
			this.label5.Text = "Delay (s/veh)";
			//
			// label6
			//
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(328, 62);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(40, 13);
			this.label6.TabIndex = 15;
			this.label6.Text = "Overall";
			//
			// label7
			//
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 166);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(109, 13);
			this.label7.TabIndex = 16;
			this.label7.Text = "LOS (based on delay)";
			//
			// lblSpeedRegular
			//
			this.lblSpeedRegular.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSpeedRegular.Location = new System.Drawing.Point(128, 86);
			this.lblSpeedRegular.Name = "lblSpeedRegular";
			this.lblSpeedRegular.Size = new System.Drawing.Size(62, 22);
			this.lblSpeedRegular.TabIndex = 17;
			this.lblSpeedRegular.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// lblSpeedETC
			//
			this.lblSpeedETC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSpeedETC.Location = new System.Drawing.Point(226, 86);
			this.lblSpeedETC.Name = "lblSpeedETC";
			this.lblSpeedETC.Size = new System.Drawing.Size(62, 22);
			this.lblSpeedETC.TabIndex = 18;
			this.lblSpeedETC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// lblSpeedOverall
			//
			this.lblSpeedOverall.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSpeedOverall.Location = new System.Drawing.Point(318, 86);
			this.lblSpeedOverall.Name = "lblSpeedOverall";
			this.lblSpeedOverall.Size = new System.Drawing.Size(62, 22);
			this.lblSpeedOverall.TabIndex = 19;
			this.lblSpeedOverall.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// lblDensityRegular
			//
			this.lblDensityRegular.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDensityRegular.Location = new System.Drawing.Point(128, 112);
			this.lblDensityRegular.Name = "lblDensityRegular";
			this.lblDensityRegular.Size = new System.Drawing.Size(62, 22);
			this.lblDensityRegular.TabIndex = 20;
			this.lblDensityRegular.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// lblDensityETC
			//
			this.lblDensityETC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDensityETC.Location = new System.Drawing.Point(226, 112);
			this.lblDensityETC.Name = "lblDensityETC";
			this.lblDensityETC.Size = new System.Drawing.Size(62, 22);
			this.lblDensityETC.TabIndex = 21;
			this.lblDensityETC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// lblDensityOverall
			//
			this.lblDensityOverall.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDensityOverall.Location = new System.Drawing.Point(318, 112);
			this.lblDensityOverall.Name = "lblDensityOverall";
			this.lblDensityOverall.Size = new System.Drawing.Size(62, 22);
			this.lblDensityOverall.TabIndex = 22;
			this.lblDensityOverall.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// lblDelayRegular
			//
			this.lblDelayRegular.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDelayRegular.Location = new System.Drawing.Point(128, 138);
			this.lblDelayRegular.Name = "lblDelayRegular";
			this.lblDelayRegular.Size = new System.Drawing.Size(62, 22);
			this.lblDelayRegular.TabIndex = 23;
			this.lblDelayRegular.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// lblDelayETC
			//
			this.lblDelayETC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDelayETC.Location = new System.Drawing.Point(226, 138);
			this.lblDelayETC.Name = "lblDelayETC";
			this.lblDelayETC.Size = new System.Drawing.Size(62, 22);
			this.lblDelayETC.TabIndex = 24;
			this.lblDelayETC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// lblDelayOverall
			//
			this.lblDelayOverall.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDelayOverall.Location = new System.Drawing.Point(318, 138);
			this.lblDelayOverall.Name = "lblDelayOverall";
			this.lblDelayOverall.Size = new System.Drawing.Size(62, 22);
			this.lblDelayOverall.TabIndex = 25;
			this.lblDelayOverall.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// lblLOSOverall
			//
			this.lblLOSOverall.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLOSOverall.Location = new System.Drawing.Point(318, 165);
			this.lblLOSOverall.Name = "lblLOSOverall";
			this.lblLOSOverall.Size = new System.Drawing.Size(62, 22);
			this.lblLOSOverall.TabIndex = 28;
			this.lblLOSOverall.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// lblLOSETC
			//
			this.lblLOSETC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLOSETC.Location = new System.Drawing.Point(226, 165);
			this.lblLOSETC.Name = "lblLOSETC";
			this.lblLOSETC.Size = new System.Drawing.Size(62, 22);
			this.lblLOSETC.TabIndex = 27;
			this.lblLOSETC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// lblLOSRegular
			//
			this.lblLOSRegular.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLOSRegular.Location = new System.Drawing.Point(128, 165);
			this.lblLOSRegular.Name = "lblLOSRegular";
			this.lblLOSRegular.Size = new System.Drawing.Size(62, 22);
			this.lblLOSRegular.TabIndex = 26;
			this.lblLOSRegular.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// btnOK
			//
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(282, 296);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(100, 29);
			this.btnOK.TabIndex = 29;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.BtnOKClick);
			//
			// label8
			//
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(22, 215);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(297, 39);
			this.label8.TabIndex = 30;
			this.label8.Text = "Note:  If one payment type is oversaturated, this can lead\r\n" + 
	"to LOS F for the entire plaza.  Make sure there are a sufficient\r\n" + 
	"number of lanes for each payment type.";
			//
			// frmTollPlazaResults
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(403, 337);
			this.ControlBox = false;
			this.Controls.Add(this.label8);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblLOSOverall);
			this.Controls.Add(this.lblLOSETC);
			this.Controls.Add(this.lblLOSRegular);
			this.Controls.Add(this.lblDelayOverall);
			this.Controls.Add(this.lblDelayETC);
			this.Controls.Add(this.lblDelayRegular);
			this.Controls.Add(this.lblDensityOverall);
			this.Controls.Add(this.lblDensityETC);
			this.Controls.Add(this.lblDensityRegular);
			this.Controls.Add(this.lblSpeedOverall);
			this.Controls.Add(this.lblSpeedETC);
			this.Controls.Add(this.lblSpeedRegular);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblSegNum);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmTollPlazaResults";
			this.Text = "Traditional Toll Plaza Results";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Label label8;
		
		private System.Windows.Forms.Label lblLOSRegular;
		private System.Windows.Forms.Label lblLOSETC;
		private System.Windows.Forms.Label lblLOSOverall;
		
		private System.Windows.Forms.Button btnOK;
		
		private System.Windows.Forms.Label lblDelayOverall;
		private System.Windows.Forms.Label lblDelayETC;
		private System.Windows.Forms.Label lblDelayRegular;
		
		private System.Windows.Forms.Label lblDensityOverall;
		private System.Windows.Forms.Label lblDensityETC;
		private System.Windows.Forms.Label lblDensityRegular;
		
		private System.Windows.Forms.Label lblSpeedOverall;
		private System.Windows.Forms.Label lblSpeedETC;
		private System.Windows.Forms.Label lblSpeedRegular;
		
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblSegNum;
		
		/// <summary>
		/// Starts null and is only disposed when set.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	}
}
