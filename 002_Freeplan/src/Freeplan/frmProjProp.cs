/*
 * Shows the project-level properties and the default freeway's roadway fields, and writes edits
 * back into the ProjectData, FreewayData and segment list that the constructor receives. The
 * constructor stores those three references, sets the static IsOpen flag and tracker, and fills
 * the controls through PopulateWindow. After that, each control's Validated handler
 * (SelectedIndexChanged for peak direction) maps combo text to enum values. A changed area type
 * also resets defaults on the freeway and on its segments. The main window caption follows the
 * area type, and closing the form clears IsOpen and disposes it.
 */
using System;
using Highplan;

namespace Freeplan
{
    public class frmProjProp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set true by the constructor and false by Cleanup. Because it is static, it is one flag
        /// shared by every instance and read without a form reference.
        /// </summary>
        public static bool IsOpen = false;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox gpRoadway;
        private System.Windows.Forms.Label lblRoadName;
        private System.Windows.Forms.TextBox txtRoadName;
        private System.Windows.Forms.Label lblFromTo;
        private System.Windows.Forms.GroupBox gpUserInfo;
        private System.Windows.Forms.TextBox txtUserNotes;
        private System.Windows.Forms.Label lblUserNotes;
        private System.Windows.Forms.TextBox txtAgency;
        private System.Windows.Forms.Label lblAgency;
        private System.Windows.Forms.DateTimePicker dtpAnalDate;
        private System.Windows.Forms.Label lblAnalDate;
        private System.Windows.Forms.TextBox txtAnalName;
        private System.Windows.Forms.Label lblAnalyst;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label lblPeakDir;
        private System.Windows.Forms.ComboBox cboPkDir;
        private System.Windows.Forms.Label lblAreaType;
        private System.Windows.Forms.ComboBox cboAreaType;
        private System.Windows.Forms.ComboBox cboStudyPeriod;
        private System.Windows.Forms.Label lblStudyPeriod;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.TextBox txtTo;
        private System.Windows.Forms.TextBox txtFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.TextBox txtOffPkDir;
        private System.Windows.Forms.Label lblOffPkDir;
        private System.Windows.Forms.Label lblInterceptorMsg;        
        private System.Windows.Forms.Label lblAreaTypeWarning;
        /// <summary>
        /// These hold the objects passed to the constructor. Each handler below stores its edit
        /// through these references rather than into copies kept by the form.
        /// </summary>
        private ProjectData aProjectData;
        private FreewayData aDefaultFreeway;
        /// <summary>
        /// Indexed by position when the area type changes, from 0 up to aDefaultFreeway.TotalSegs -
        /// 1, so it must hold at least that many entries.
        /// </summary>
        private System.Collections.Generic.List<SegmentData> aFwySegmentData;
        /// <summary>
        /// Static, and replaced by a tracker bound to the newest form each time a frmProjProp is
        /// constructed.
        /// </summary>
        public static UtilDirtyFormTracker.TrackInputChanges InputChangesTracker;

        /// <summary>
        /// Releases the designer container when disposing. Cleanup reaches this after the form
        /// closes.
        /// </summary>
        protected override void Dispose(bool disposing) 
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);		
		}

        /// <summary>
        /// All three combos are DropDownList, so their Text can only be one of the listed items.
        /// The string comparisons in PopulateWindow and the handlers depend on those exact item
        /// strings, so renaming an item here silently breaks the matching there.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjProp));
            this.gpRoadway = new System.Windows.Forms.GroupBox();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.txtFrom = new System.Windows.Forms.TextBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.cboStudyPeriod = new System.Windows.Forms.ComboBox();
            this.lblStudyPeriod = new System.Windows.Forms.Label();
            this.cboPkDir = new System.Windows.Forms.ComboBox();
            this.cboAreaType = new System.Windows.Forms.ComboBox();
            this.lblAreaType = new System.Windows.Forms.Label();
            this.txtOffPkDir = new System.Windows.Forms.TextBox();
            this.lblOffPkDir = new System.Windows.Forms.Label();
            this.lblPeakDir = new System.Windows.Forms.Label();
            this.txtRoadName = new System.Windows.Forms.TextBox();
            this.lblRoadName = new System.Windows.Forms.Label();
            this.gpUserInfo = new System.Windows.Forms.GroupBox();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.txtUserNotes = new System.Windows.Forms.TextBox();
            this.lblUserNotes = new System.Windows.Forms.Label();
            this.txtAgency = new System.Windows.Forms.TextBox();
            this.lblAgency = new System.Windows.Forms.Label();
            this.dtpAnalDate = new System.Windows.Forms.DateTimePicker();
            this.lblAnalDate = new System.Windows.Forms.Label();
            this.txtAnalName = new System.Windows.Forms.TextBox();
            this.lblAnalyst = new System.Windows.Forms.Label();
            this.lblInterceptorMsg = new System.Windows.Forms.Label();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.lblAreaTypeWarning = new System.Windows.Forms.Label();
            this.gpRoadway.SuspendLayout();
            this.gpUserInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpRoadway
            // 
            this.gpRoadway.Controls.Add(this.txtTo);
            this.gpRoadway.Controls.Add(this.txtFrom);
            this.gpRoadway.Controls.Add(this.lblTo);
            this.gpRoadway.Controls.Add(this.lblFrom);
            this.gpRoadway.Controls.Add(this.cboStudyPeriod);
            this.gpRoadway.Controls.Add(this.lblStudyPeriod);
            this.gpRoadway.Controls.Add(this.cboPkDir);
            this.gpRoadway.Controls.Add(this.cboAreaType);
            this.gpRoadway.Controls.Add(this.lblAreaType);
            this.gpRoadway.Controls.Add(this.txtOffPkDir);
            this.gpRoadway.Controls.Add(this.lblOffPkDir);
            this.gpRoadway.Controls.Add(this.lblPeakDir);
            this.gpRoadway.Controls.Add(this.txtRoadName);
            this.gpRoadway.Controls.Add(this.lblRoadName);
            this.gpRoadway.Location = new System.Drawing.Point(12, 12);
            this.gpRoadway.Name = "groupBox1";
            this.gpRoadway.Size = new System.Drawing.Size(325, 210);
            this.gpRoadway.TabIndex = 0;
            this.gpRoadway.TabStop = false;
            this.gpRoadway.Text = "Roadway Information";
            // 
            // txtTo
            // 
            this.helpProvider1.SetHelpKeyword(this.txtTo, "HTML\\HP_FromTo.htm");
            this.helpProvider1.SetHelpNavigator(this.txtTo, System.Windows.Forms.HelpNavigator.Topic);
            this.txtTo.Location = new System.Drawing.Point(228, 49);
            this.txtTo.Name = "txtTo";
            this.helpProvider1.SetShowHelp(this.txtTo, true);
            this.txtTo.Size = new System.Drawing.Size(84, 20);
            this.txtTo.TabIndex = 5;
            this.txtTo.Validated += new System.EventHandler(this.txtTo_Validated);
            // 
            // txtFrom
            // 
            this.helpProvider1.SetHelpKeyword(this.txtFrom, "HTML\\HP_FromTo.htm");
            this.helpProvider1.SetHelpNavigator(this.txtFrom, System.Windows.Forms.HelpNavigator.Topic);
            this.txtFrom.Location = new System.Drawing.Point(112, 51);
            this.txtFrom.Name = "txtFrom";
            this.helpProvider1.SetShowHelp(this.txtFrom, true);
            this.txtFrom.Size = new System.Drawing.Size(85, 20);
            this.txtFrom.TabIndex = 3;
            this.txtFrom.Validated += new System.EventHandler(this.txtFrom_Validated);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(202, 53);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(20, 13);
            this.lblTo.TabIndex = 4;
            this.lblTo.Text = "To";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(6, 53);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(30, 13);
            this.lblFrom.TabIndex = 2;
            this.lblFrom.Text = "From";
            // 
            // cboStudyPeriod
            // 
            this.cboStudyPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStudyPeriod.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.cboStudyPeriod, "HTML\\FP_StudyPeriod.htm");
            this.helpProvider1.SetHelpNavigator(this.cboStudyPeriod, System.Windows.Forms.HelpNavigator.Topic);
            this.cboStudyPeriod.Items.AddRange(new object[] {
            "Standard K",
            "Kother",
            "Dir Hr Demand Vol"});
            this.cboStudyPeriod.Location = new System.Drawing.Point(112, 152);
            this.cboStudyPeriod.Name = "cboStudyPeriod";
            this.helpProvider1.SetShowHelp(this.cboStudyPeriod, true);
            this.cboStudyPeriod.Size = new System.Drawing.Size(200, 21);
            this.cboStudyPeriod.TabIndex = 13;
            this.cboStudyPeriod.Validated += new System.EventHandler(this.cboStudyPeriod_Validated);
            // 
            // lblStudyPeriod
            // 
            this.lblStudyPeriod.AutoSize = true;
            this.lblStudyPeriod.Location = new System.Drawing.Point(6, 155);
            this.lblStudyPeriod.Name = "label2";
            this.lblStudyPeriod.Size = new System.Drawing.Size(67, 13);
            this.lblStudyPeriod.TabIndex = 12;
            this.lblStudyPeriod.Text = "Study Period";
            // 
            // cboPkDir
            // 
            this.cboPkDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPkDir.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.cboPkDir, "HTML\\FP_PeakOffPeak.htm");
            this.helpProvider1.SetHelpNavigator(this.cboPkDir, System.Windows.Forms.HelpNavigator.Topic);
            this.cboPkDir.Items.AddRange(new object[] {
            "Northbound",
            "Southbound",
            "Westbound",
            "Eastbound"});
            this.cboPkDir.Location = new System.Drawing.Point(112, 99);
            this.cboPkDir.Name = "cboPkDir";
            this.helpProvider1.SetShowHelp(this.cboPkDir, true);
            this.cboPkDir.Size = new System.Drawing.Size(200, 21);
            this.cboPkDir.TabIndex = 9;
            this.cboPkDir.SelectedIndexChanged += new System.EventHandler(this.cboPkDir_SelectedIndexChanged);
            // 
            // cboAreaType
            // 
            this.cboAreaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAreaType.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.cboAreaType, "HTML\\FP_AreaType.htm");
            this.helpProvider1.SetHelpNavigator(this.cboAreaType, System.Windows.Forms.HelpNavigator.Topic);
            this.cboAreaType.Items.AddRange(new object[] {
            "Large Urbanized",
            "Other Urbanized",
            "Transitioning",
            "Urban",
            "Rural"});
            this.cboAreaType.Location = new System.Drawing.Point(112, 74);
            this.cboAreaType.Name = "cboAreaType";
            this.helpProvider1.SetShowHelp(this.cboAreaType, true);
            this.cboAreaType.Size = new System.Drawing.Size(200, 21);
            this.cboAreaType.TabIndex = 7;
            this.cboAreaType.Validated += new System.EventHandler(this.cboAreaType_Validated);
            // 
            // lblAreaType
            // 
            this.lblAreaType.AutoSize = true;
            this.lblAreaType.ForeColor = System.Drawing.Color.Red;
            this.lblAreaType.Location = new System.Drawing.Point(6, 78);
            this.lblAreaType.Name = "lblAreaType";
            this.lblAreaType.Size = new System.Drawing.Size(56, 13);
            this.lblAreaType.TabIndex = 6;
            this.lblAreaType.Text = "Area Type";
            // 
            // txtOffPkDir
            // 
            this.txtOffPkDir.BackColor = System.Drawing.SystemColors.Info;
            this.helpProvider1.SetHelpKeyword(this.txtOffPkDir, "HTML\\FP_PeakOffPeak.htm");
            this.helpProvider1.SetHelpNavigator(this.txtOffPkDir, System.Windows.Forms.HelpNavigator.Topic);
            this.txtOffPkDir.Location = new System.Drawing.Point(112, 126);
            this.txtOffPkDir.Name = "txtOffPkDir";
            this.txtOffPkDir.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.txtOffPkDir, true);
            this.txtOffPkDir.Size = new System.Drawing.Size(200, 20);
            this.txtOffPkDir.TabIndex = 11;
            // 
            // lblOffPkDir
            // 
            this.lblOffPkDir.AutoSize = true;
            this.lblOffPkDir.Location = new System.Drawing.Point(6, 129);
            this.lblOffPkDir.Name = "label1";
            this.lblOffPkDir.Size = new System.Drawing.Size(94, 13);
            this.lblOffPkDir.TabIndex = 10;
            this.lblOffPkDir.Text = "Off Peak Direction";
            // 
            // lblPeakDir
            // 
            this.lblPeakDir.AutoSize = true;
            this.lblPeakDir.Location = new System.Drawing.Point(6, 102);
            this.lblPeakDir.Name = "lblPeakDir";
            this.lblPeakDir.Size = new System.Drawing.Size(77, 13);
            this.lblPeakDir.TabIndex = 8;
            this.lblPeakDir.Text = "Peak Direction";
            // 
            // txtRoadName
            // 
            this.helpProvider1.SetHelpKeyword(this.txtRoadName, "HTML\\FP_FreewayName.htm");
            this.helpProvider1.SetHelpNavigator(this.txtRoadName, System.Windows.Forms.HelpNavigator.Topic);
            this.txtRoadName.Location = new System.Drawing.Point(112, 27);
            this.txtRoadName.Name = "txtRoadName";
            this.helpProvider1.SetShowHelp(this.txtRoadName, true);
            this.txtRoadName.Size = new System.Drawing.Size(200, 20);
            this.txtRoadName.TabIndex = 1;
            this.txtRoadName.Validated += new System.EventHandler(this.txtRoadName_Validated);
            // 
            // lblRoadName
            // 
            this.lblRoadName.AutoSize = true;
            this.lblRoadName.Location = new System.Drawing.Point(6, 30);
            this.lblRoadName.Name = "lblRoadName";
            this.lblRoadName.Size = new System.Drawing.Size(78, 13);
            this.lblRoadName.TabIndex = 0;
            this.lblRoadName.Text = "Freeway Name";
            // 
            // gpUserInfo
            // 
            this.gpUserInfo.Controls.Add(this.txtFileName);
            this.gpUserInfo.Controls.Add(this.lblFileName);
            this.gpUserInfo.Controls.Add(this.txtUserNotes);
            this.gpUserInfo.Controls.Add(this.lblUserNotes);
            this.gpUserInfo.Controls.Add(this.txtAgency);
            this.gpUserInfo.Controls.Add(this.lblAgency);
            this.gpUserInfo.Controls.Add(this.dtpAnalDate);
            this.gpUserInfo.Controls.Add(this.lblAnalDate);
            this.gpUserInfo.Controls.Add(this.txtAnalName);
            this.gpUserInfo.Controls.Add(this.lblAnalyst);
            this.helpProvider1.SetHelpKeyword(this.gpUserInfo, "HTML\\FP_FileInfo.htm");
            this.helpProvider1.SetHelpNavigator(this.gpUserInfo, System.Windows.Forms.HelpNavigator.Topic);
            this.gpUserInfo.Location = new System.Drawing.Point(352, 12);
            this.gpUserInfo.Name = "gpUserInfo";
            this.helpProvider1.SetShowHelp(this.gpUserInfo, true);
            this.gpUserInfo.Size = new System.Drawing.Size(274, 210);
            this.gpUserInfo.TabIndex = 1;
            this.gpUserInfo.TabStop = false;
            this.gpUserInfo.Text = "File Information";
            // 
            // txtFileName
            // 
            this.txtFileName.BackColor = System.Drawing.SystemColors.Info;
            this.helpProvider1.SetHelpKeyword(this.txtFileName, "HTML\\FP_FileInfo.htm");
            this.helpProvider1.SetHelpNavigator(this.txtFileName, System.Windows.Forms.HelpNavigator.Topic);
            this.txtFileName.Location = new System.Drawing.Point(87, 23);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.txtFileName, true);
            this.txtFileName.Size = new System.Drawing.Size(171, 20);
            this.txtFileName.TabIndex = 1;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(9, 26);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(54, 13);
            this.lblFileName.TabIndex = 0;
            this.lblFileName.Text = "File Name";
            // 
            // txtUserNotes
            // 
            this.helpProvider1.SetHelpKeyword(this.txtUserNotes, "HTML\\FP_FileInfo.htm");
            this.helpProvider1.SetHelpNavigator(this.txtUserNotes, System.Windows.Forms.HelpNavigator.Topic);
            this.txtUserNotes.Location = new System.Drawing.Point(87, 128);
            this.txtUserNotes.Multiline = true;
            this.txtUserNotes.Name = "txtUserNotes";
            this.helpProvider1.SetShowHelp(this.txtUserNotes, true);
            this.txtUserNotes.Size = new System.Drawing.Size(171, 66);
            this.txtUserNotes.TabIndex = 9;
            this.txtUserNotes.Validated += new System.EventHandler(this.txtUserNotes_Validated);
            // 
            // lblUserNotes
            // 
            this.lblUserNotes.AutoSize = true;
            this.lblUserNotes.Location = new System.Drawing.Point(9, 131);
            this.lblUserNotes.Name = "label6";
            this.lblUserNotes.Size = new System.Drawing.Size(35, 13);
            this.lblUserNotes.TabIndex = 8;
            this.lblUserNotes.Text = "Notes";
            // 
            // txtAgency
            // 
            this.helpProvider1.SetHelpKeyword(this.txtAgency, "HTML\\FP_FileInfo.htm");
            this.helpProvider1.SetHelpNavigator(this.txtAgency, System.Windows.Forms.HelpNavigator.Topic);
            this.txtAgency.Location = new System.Drawing.Point(87, 102);
            this.txtAgency.Name = "txtAgency";
            this.helpProvider1.SetShowHelp(this.txtAgency, true);
            this.txtAgency.Size = new System.Drawing.Size(171, 20);
            this.txtAgency.TabIndex = 7;
            this.txtAgency.Validated += new System.EventHandler(this.txtAgency_Validated);
            // 
            // lblAgency
            // 
            this.lblAgency.AutoSize = true;
            this.lblAgency.Location = new System.Drawing.Point(9, 105);
            this.lblAgency.Name = "lblAgency";
            this.lblAgency.Size = new System.Drawing.Size(43, 13);
            this.lblAgency.TabIndex = 6;
            this.lblAgency.Text = "Agency";
            // 
            // dtpAnalDate
            // 
            this.dtpAnalDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.helpProvider1.SetHelpKeyword(this.dtpAnalDate, "HTML\\FP_FileInfo.htm");
            this.helpProvider1.SetHelpNavigator(this.dtpAnalDate, System.Windows.Forms.HelpNavigator.Topic);
            this.dtpAnalDate.Location = new System.Drawing.Point(87, 75);
            this.dtpAnalDate.Name = "dtpAnalDate";
            this.helpProvider1.SetShowHelp(this.dtpAnalDate, true);
            this.dtpAnalDate.Size = new System.Drawing.Size(171, 20);
            this.dtpAnalDate.TabIndex = 5;
            this.dtpAnalDate.Validated += new System.EventHandler(this.dtpAnalDate_Validated);
            // 
            // lblAnalDate
            // 
            this.lblAnalDate.AutoSize = true;
            this.lblAnalDate.Location = new System.Drawing.Point(9, 79);
            this.lblAnalDate.Name = "lblAnalDate";
            this.lblAnalDate.Size = new System.Drawing.Size(71, 13);
            this.lblAnalDate.TabIndex = 4;
            this.lblAnalDate.Text = "Analysis Date";
            // 
            // txtAnalName
            // 
            this.helpProvider1.SetHelpKeyword(this.txtAnalName, "HTML\\FP_FileInfo.htm");
            this.helpProvider1.SetHelpNavigator(this.txtAnalName, System.Windows.Forms.HelpNavigator.Topic);
            this.txtAnalName.Location = new System.Drawing.Point(87, 49);
            this.txtAnalName.Name = "txtAnalName";
            this.helpProvider1.SetShowHelp(this.txtAnalName, true);
            this.txtAnalName.Size = new System.Drawing.Size(171, 20);
            this.txtAnalName.TabIndex = 3;
            this.txtAnalName.Validated += new System.EventHandler(this.txtAnalName_Validated);
            // 
            // lblAnalyst
            // 
            this.lblAnalyst.AutoSize = true;
            this.lblAnalyst.Location = new System.Drawing.Point(9, 52);
            this.lblAnalyst.Name = "lblAnalyst";
            this.lblAnalyst.Size = new System.Drawing.Size(41, 13);
            this.lblAnalyst.TabIndex = 2;
            this.lblAnalyst.Text = "Analyst";
            // 
            // lblInterceptorMsg
            // 
            this.lblInterceptorMsg.AutoSize = true;
            this.lblInterceptorMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInterceptorMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblInterceptorMsg.Location = new System.Drawing.Point(18, 290);
            this.lblInterceptorMsg.Name = "label3";
            this.lblInterceptorMsg.Size = new System.Drawing.Size(505, 13);
            this.lblInterceptorMsg.TabIndex = 19;
            this.lblInterceptorMsg.Text = "For the variables highlighted in blue on the following screen, local values must " +
                "be used.";
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "Freeplan.chm";
            // 
            // lblAreaTypeWarning
            // 
            this.lblAreaTypeWarning.AutoSize = true;
            this.lblAreaTypeWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAreaTypeWarning.ForeColor = System.Drawing.Color.Red;
            this.lblAreaTypeWarning.Location = new System.Drawing.Point(18, 234);
            this.lblAreaTypeWarning.Name = "lblAreaTypeWarning";
            this.lblAreaTypeWarning.Size = new System.Drawing.Size(474, 45);
            this.lblAreaTypeWarning.TabIndex = 20;
            this.lblAreaTypeWarning.Text = resources.GetString("lblAreaTypeWarning.Text");
            // 
            // frmProjProp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 320);
            this.ControlBox = false;
            this.Controls.Add(this.lblAreaTypeWarning);
            this.Controls.Add(this.lblInterceptorMsg);
            this.Controls.Add(this.gpUserInfo);
            this.Controls.Add(this.gpRoadway);
            this.MinimizeBox = false;
            this.Name = "frmProjProp";
            this.Text = "Project Properties";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Freeplan_FormClosed);
            this.Load += new System.EventHandler(this.Freeplan_Load);
            this.gpRoadway.ResumeLayout(false);
            this.gpRoadway.PerformLayout();
            this.gpUserInfo.ResumeLayout(false);
            this.gpUserInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// InitializeComponent must run first because PopulateWindow writes into the controls it
        /// creates. Click is wired last, after the fields are filled.
        /// </summary>
        public frmProjProp(ProjectData loadedProjectData, FreewayData loadedDefaultFreeway, System.Collections.Generic.List<SegmentData> loadedFwySegmentData)
        {
            InitializeComponent();
            
            aProjectData = loadedProjectData;
            aDefaultFreeway = loadedDefaultFreeway;
            aFwySegmentData = loadedFwySegmentData;
            
            IsOpen = true;
            mdiMain.WriteResultsToXMLfile = false;  // just to set the value initially to false

            InputChangesTracker = new UtilDirtyFormTracker.TrackInputChanges(this);

            PopulateWindow();
            Click += new EventHandler(this.Freeplan_Click);
        }

        /// <summary>
        /// Re-applies the Maximized state that InitializeComponent already set, at the moment the
        /// form is first shown.
        /// </summary>
        private void Freeplan_Load(object sender, System.EventArgs e)
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }        

        //returns false if no project data was loaded
       private Boolean PopulateWindow()
        {
            // Only aProjectData is checked. Any exception while filling controls, including one
            // from aDefaultFreeway, is caught below and shown as a message, and the method then
            // still returns true.
            if (aProjectData == null)
                return false;

            try
            {
                txtRoadName.Text = aDefaultFreeway.RoadName;
                txtFrom.Text = aDefaultFreeway.From;
                txtTo.Text = aDefaultFreeway.To;

                // Setting Text on a DropDownList combo selects the matching item and raises
                // SelectedIndexChanged, which writes the same direction back. For example,
                // Westbound gives peak "Westbound" and off-peak "Eastbound". A direction matching
                // none of the four branches leaves both controls unchanged.
                if (aDefaultFreeway.Dir == TravelDirection.Northbound)
                {
                    cboPkDir.Text = "Northbound";
                    txtOffPkDir.Text = "Southbound";
                }
                else if (aDefaultFreeway.Dir == TravelDirection.Southbound)
                {
                    cboPkDir.Text = "Southbound";
                    txtOffPkDir.Text = "Northbound";
                }
                else if (aDefaultFreeway.Dir == TravelDirection.Westbound)
                {
                    cboPkDir.Text = "Westbound";
                    txtOffPkDir.Text = "Eastbound";
                }
                else if (aDefaultFreeway.Dir == TravelDirection.Eastbound)
                {
                    cboPkDir.Text = "Eastbound";
                    txtOffPkDir.Text = "Westbound";
                }

                // Setting the combo from code does not raise Validated, so loading a project never
                // triggers the default-value reset in cboAreaType_Validated.
                if (aDefaultFreeway.Area == AreaType.LargeUrbanized)
                {                    
                    cboAreaType.Text = "Large Urbanized";
                }
                else if (aDefaultFreeway.Area == AreaType.OtherUrbanized)
                {
                    cboAreaType.Text = "Other Urbanized";
                }
                else if (aDefaultFreeway.Area == AreaType.Transitioning)
                {
                    cboAreaType.Text = "Transitioning";
                }
                else if (aDefaultFreeway.Area == AreaType.Urban)
                {                    
                    cboAreaType.Text = "Urban";
                }
                else if (aDefaultFreeway.Area == AreaType.Rural)
                {                    
                    cboAreaType.Text = "Rural";
                }

                // StudyPeriod.PeakHour is displayed under the item "Dir Hr Demand Vol"; the
                // handler below maps that text back to PeakHour.
                if (aProjectData.Period == StudyPeriod.StandardK)
                {
                    cboStudyPeriod.Text = "Standard K";
                }
                else if (aProjectData.Period == StudyPeriod.Kother)
                {
                    cboStudyPeriod.Text = "Kother";
                }
                else if (aProjectData.Period == StudyPeriod.PeakHour)
                {
                    cboStudyPeriod.Text = "Dir Hr Demand Vol";
                }

                // ProjectData.FileName is static, not read from aProjectData. Only the name and
                // extension are shown, with the directory part removed.
                txtFileName.Text = System.IO.Path.GetFileName(ProjectData.FileName);
                txtAnalName.Text = aProjectData.AnalName;
                dtpAnalDate.Value = aProjectData.AnalDate;
                txtAgency.Text = aProjectData.Agency;
                txtUserNotes.Text = aProjectData.UserNotes;

                // The caption is built from the combo text, so an area that matched no branch
                // leaves the area part of the caption empty.
                mdiMain.theMain.Text = "FREEPLAN 2012: " + cboAreaType.Text + " Area";
            }
            catch
            {                
                System.Windows.Forms.MessageBox.Show("Invalid Project Properties Data. Please check your saved data file for invalid entries and try again.", "Input Data Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);                
            }
            return true;
        }
        

        private void cboAreaType_Validated(object sender, System.EventArgs e)
        {
            // The old value is captured before the mapping so the reset below runs only on a real
            // change.
            AreaType oldAreaType = aDefaultFreeway.Area;
            if (cboAreaType.Text == "Large Urbanized")
            {
                aDefaultFreeway.Area = AreaType.LargeUrbanized;
            }
            else if (cboAreaType.Text == "Other Urbanized")
            {
                aDefaultFreeway.Area = AreaType.OtherUrbanized;
            }
            else if (cboAreaType.Text == "Transitioning")
            {
                aDefaultFreeway.Area = AreaType.Transitioning;
            }
            else if (cboAreaType.Text == "Urban")
            {
                aDefaultFreeway.Area = AreaType.Urban;
            }
            else if (cboAreaType.Text == "Rural")
            {
                aDefaultFreeway.Area = AreaType.Rural;
            }            
            mdiMain.theMain.Text = "FREEPLAN 2012: " + cboAreaType.Text + " Area";

            //if further criteria, and we are changing the areatype value, we need to adjust factor values
            if (aDefaultFreeway.Area != oldAreaType) //the area type was changed by the user since the last save
            {
                // Re-validating with the same selection skips this, which keeps values the user
                // edited. For example, Urban to Rural resets the freeway and then segments 0
                // through TotalSegs - 1 to Rural defaults.
                aDefaultFreeway.SetDefaultValues(aDefaultFreeway.Area);

                //reset affected fields for each segment
                for (int i = 0; i < aDefaultFreeway.TotalSegs; i++)
                {                    
                    aFwySegmentData[i].SetDefaultValues(aDefaultFreeway.Area);
                }
            }            
        }

        /// <summary>
        /// Standard K sets the area's fixed Kfactor (0.095 rural, else 0.09, the lower limit the
        /// Segment Data screen sets); Dir Hr Demand Vol forces 0.09. Kother keeps whatever
        /// Kfactor is already set and shows the warning again each time the combo is validated with
        /// Kother selected.
        /// </summary>
        private void cboStudyPeriod_Validated(object sender, System.EventArgs e)
        {
            // The Standard K factor reads aDefaultFreeway.Area as already stored. A new area
            // choice counts only after cboAreaType_Validated has run, as it does when focus leaves
            // that combo.
            if (cboStudyPeriod.Text == "Standard K")
            {
                aProjectData.Period = StudyPeriod.StandardK;
                aDefaultFreeway.Kfactor = (aDefaultFreeway.Area == AreaType.Rural) ? 0.095 : 0.09;
            }
            else if (cboStudyPeriod.Text == "Kother")
            {
                aProjectData.Period = StudyPeriod.Kother;
                String message = "By selecting the Kother study period, PELTELIN may require justification for its use.\r\n\r\nSpecify the actual study period in the 'Notes' field.";
                System.Windows.Forms.MessageBox.Show(message, "Input Data Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            else if (cboStudyPeriod.Text == "Dir Hr Demand Vol")
            {
                aProjectData.Period = StudyPeriod.PeakHour;
                aDefaultFreeway.Kfactor = 0.09;
            }
        }

        /// <summary>
        /// Runs as soon as a direction is picked, not when focus leaves, so the read-only off-peak
        /// box always shows the opposite of the peak direction.
        /// </summary>
        private void cboPkDir_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cboPkDir.Text == "Northbound")
            {
                txtOffPkDir.Text = "Southbound";
                aDefaultFreeway.Dir = TravelDirection.Northbound;
            }
            else if (cboPkDir.Text == "Southbound")
            {
                txtOffPkDir.Text = "Northbound";
                aDefaultFreeway.Dir = TravelDirection.Southbound;
            }
            else if (cboPkDir.Text == "Westbound")
            {
                txtOffPkDir.Text = "Eastbound";
                aDefaultFreeway.Dir = TravelDirection.Westbound;
            }
            else if (cboPkDir.Text == "Eastbound")
            {
                txtOffPkDir.Text = "Westbound";
                aDefaultFreeway.Dir = TravelDirection.Eastbound;
            }                                
        }             

        /// <summary>
        /// The Validated handlers copy text when focus leaves the control; before the project is
        /// written, mdiMain validates the box that still has the focus.
        /// </summary>
        private void txtRoadName_Validated(object sender, EventArgs e)
        {
            aDefaultFreeway.RoadName = txtRoadName.Text;
        }

        private void txtFrom_Validated(object sender, System.EventArgs e)
        {
            aDefaultFreeway.From = txtFrom.Text;
        }

        private void txtTo_Validated(object sender, System.EventArgs e)
        {
            aDefaultFreeway.To = txtTo.Text;
        }

        private void txtAnalName_Validated(object sender, System.EventArgs e)
        {
            aProjectData.AnalName = txtAnalName.Text;
        }

        private void dtpAnalDate_Validated(object sender, System.EventArgs e)
        {
            aProjectData.AnalDate = Convert.ToDateTime(dtpAnalDate.Value);
        }

        private void txtAgency_Validated(object sender, System.EventArgs e)
        {
            aProjectData.Agency = txtAgency.Text;
        }

        private void txtUserNotes_Validated(object sender, System.EventArgs e)
        {
            aProjectData.UserNotes = txtUserNotes.Text;
        }
        
        /// <summary>
        /// Shows the string exactly as given. Unlike PopulateWindow, it does not strip a directory,
        /// so callers pass the display form.
        /// </summary>
        public void SetTXTFileName(string fileName)
        {  
            txtFileName.Text = fileName;            
        }

        // default click to this dialog shifts focus to the default control (Road Name)
        private void Freeplan_Click(object sender, EventArgs e)
        {
            // Raised only by clicks on the form's own surface; clicks on child controls go to
            // those controls.
            this.txtRoadName.Focus();
        }

        /// <summary>
        /// Closing always goes through Cleanup, so IsOpen is cleared whichever way the form is
        /// closed.
        /// </summary>
        private void Freeplan_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            Cleanup();
        }

        void Cleanup()
        {            
            // IsOpen is cleared before Dispose, so it is already false by the time the form is
            // released.
            IsOpen = false;
            this.Dispose();
        }
        
          
    }
}
