/*
 * Shows and edits the project properties: roadway, analysis and file information. The constructor
 * stores the project object and the arterial storage array, marks the form as open, clears two
 * main-window flags and fills the controls from the data. Each control then writes its value back
 * when it is validated; peak direction and class write back when their selection changes. Changing
 * the area type or class reapplies default parameters from the ParmRanges tables and raises the
 * main window's reset flags, so other screens reload their defaults. When the form closes, the
 * open flag is cleared and the form is disposed.
 */
using System; 
using System.Collections.Generic; 
using System.Text; 
using System.ComponentModel; 
using System.Drawing; 
using System.Windows.Forms; 
using static Artplan.UtilDirtyFormTracker;

namespace Artplan
{
	/// <summary>
	/// Summary description for FrmProjProp.
	/// </summary>
	public class frmProjProp : System.Windows.Forms.Form
	{
	    /// <summary>
	    /// Container for components that need disposal, such as toolTip1; Dispose releases it.
	    /// </summary>
	    private System.ComponentModel.IContainer components;

		// For Project Info
		private GroupBox gb_RdwInfo;

        private Label lblRoadName;
        private TextBox txtRoadName;

        private Label label9;
        private TextBox txtOffPkDir;
        private Label lblPeakDir;
        private ComboBox cboPkDir;

        private Label lblAreaType;
        private ComboBox cboAreaType;

        private Label lblClass;
        private ComboBox cboClass;


        private GroupBox gpUserInfo;

        private Label lblFileName;
        private TextBox txtFileName;
        private Label lblUserNotes;
        private TextBox txtUserNotes;

        private Label lblAgency;
        private TextBox txtAgency;
        private Label lblAnalDate;
        private DateTimePicker dtpAnalDate;
        private Label lblAnalyst;
        private TextBox txtAnalName;


        private GroupBox gb_AnalInfo;
        private Label label2;
        private ComboBox cboStudyPeriod;

        private Label lblAnalysisType;
        private ComboBox cboAnalysisType;

        private Label lblModalAnalysis;
        private ComboBox cboModalAnalysis;

        private Label label3;

        private HelpProvider hpProjProp;

        private Label lblAreaTypeWarning;
        private ToolTip toolTip1;


		/// <summary>
		/// Project-level settings (mode, analysis type, study period, analyst, date, agency, notes)
		/// are read from this object and written back to it by the handlers.
		/// </summary>
		private ProjectData theProject = null;

		// Storage Data
		private ArterialData[] theArtStorageData = null;

        // Global variables for tracking data entry edit change
        public static UtilDirtyFormTracker.TrackInputChanges InputChangesTracker;

        // Following boolean is to determine if the form is already opened
        // in the project so that a user will not open multiple forms within
        // the same project i.e (multiple instance of  the same form)
       public static bool IsOpen = false;

        /// <summary>
        /// Releases the component container only when called with disposing true, then lets the
        /// base Form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Wires the handlers before any data is loaded, so setting Text on cboPkDir or cboClass
        /// later in loadDataOnForm already raises their SelectedIndexChanged handlers. All four
        /// combo boxes are DropDownList, so assigning Text only selects an existing item.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjProp));
            this.gb_RdwInfo = new System.Windows.Forms.GroupBox();
            this.cboPkDir = new System.Windows.Forms.ComboBox();
            this.cboAreaType = new System.Windows.Forms.ComboBox();
            this.cboClass = new System.Windows.Forms.ComboBox();
            this.lblClass = new System.Windows.Forms.Label();
            this.lblAreaType = new System.Windows.Forms.Label();
            this.txtOffPkDir = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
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
            this.gb_AnalInfo = new System.Windows.Forms.GroupBox();
            this.cboStudyPeriod = new System.Windows.Forms.ComboBox();
            this.cboAnalysisType = new System.Windows.Forms.ComboBox();
            this.cboModalAnalysis = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblAnalysisType = new System.Windows.Forms.Label();
            this.lblModalAnalysis = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.hpProjProp = new System.Windows.Forms.HelpProvider();
            this.lblAreaTypeWarning = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gb_RdwInfo.SuspendLayout();
            this.gpUserInfo.SuspendLayout();
            this.gb_AnalInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_RdwInfo
            // 
            this.gb_RdwInfo.Controls.Add(this.cboPkDir);
            this.gb_RdwInfo.Controls.Add(this.cboAreaType);
            this.gb_RdwInfo.Controls.Add(this.cboClass);
            this.gb_RdwInfo.Controls.Add(this.lblClass);
            this.gb_RdwInfo.Controls.Add(this.lblAreaType);
            this.gb_RdwInfo.Controls.Add(this.txtOffPkDir);
            this.gb_RdwInfo.Controls.Add(this.label9);
            this.gb_RdwInfo.Controls.Add(this.lblPeakDir);
            this.gb_RdwInfo.Controls.Add(this.txtRoadName);
            this.gb_RdwInfo.Controls.Add(this.lblRoadName);
            this.hpProjProp.SetHelpKeyword(this.gb_RdwInfo, "HTML\\AP_RoadwayInfo.htm");
            this.gb_RdwInfo.Location = new System.Drawing.Point(12, 12);
            this.gb_RdwInfo.Name = "groupBox1";
            this.hpProjProp.SetShowHelp(this.gb_RdwInfo, true);
            this.gb_RdwInfo.Size = new System.Drawing.Size(370, 175);
            this.gb_RdwInfo.TabIndex = 0;
            this.gb_RdwInfo.TabStop = false;
            this.gb_RdwInfo.Text = "Roadway Information";
            // 
            // cboPkDir
            // 
            this.cboPkDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPkDir.FormattingEnabled = true;
            this.hpProjProp.SetHelpKeyword(this.cboPkDir, "HTML\\AP_PeakDirection.htm");
            this.hpProjProp.SetHelpNavigator(this.cboPkDir, System.Windows.Forms.HelpNavigator.Topic);
            this.cboPkDir.Items.AddRange(new object[] {
            "Northbound",
            "Southbound",
            "Westbound",
            "Eastbound"});
            this.cboPkDir.Location = new System.Drawing.Point(115, 55);
            this.cboPkDir.Name = "cboPkDir";
            this.hpProjProp.SetShowHelp(this.cboPkDir, true);
            this.cboPkDir.Size = new System.Drawing.Size(240, 21);
            this.cboPkDir.TabIndex = 3;
            this.cboPkDir.SelectedIndexChanged += new System.EventHandler(this.cboPkDir_SelectedIndexChanged);
            // 
            // cboAreaType
            // 
            this.cboAreaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAreaType.FormattingEnabled = true;
            this.hpProjProp.SetHelpKeyword(this.cboAreaType, "HTML\\AP_AreaType.htm");
            this.hpProjProp.SetHelpNavigator(this.cboAreaType, System.Windows.Forms.HelpNavigator.Topic);
            this.cboAreaType.Items.AddRange(new object[] {
            "Large Urbanized",
            "Other Urbanized",
            "Transitioning/Urban",
            "Rural Developed"});
            this.cboAreaType.Location = new System.Drawing.Point(115, 111);
            this.cboAreaType.Name = "cboAreaType";
            this.hpProjProp.SetShowHelp(this.cboAreaType, true);
            this.cboAreaType.Size = new System.Drawing.Size(240, 21);
            this.cboAreaType.TabIndex = 7;
            this.cboAreaType.Validated += new System.EventHandler(this.cboAreaType_Validated);
            // 
            // cboClass
            // 
            this.cboClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClass.FormattingEnabled = true;
            this.hpProjProp.SetHelpKeyword(this.cboClass, "HTML\\AP_ArterialClass.htm");
            this.hpProjProp.SetHelpNavigator(this.cboClass, System.Windows.Forms.HelpNavigator.Topic);
            this.cboClass.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cboClass.Location = new System.Drawing.Point(115, 139);
            this.cboClass.Name = "cboClass";
            this.hpProjProp.SetShowHelp(this.cboClass, true);
            this.cboClass.Size = new System.Drawing.Size(64, 21);
            this.cboClass.TabIndex = 9;
            this.toolTip1.SetToolTip(this.cboClass, "Arterials with a posted speed of 40 mi/h or greater are considered\r\nClass 1 arterials.  Arterials with a posted speed of 35 mi/h or less\r\nare considered Class 2 arterials.\r\n");
            this.cboClass.SelectedIndexChanged += new System.EventHandler(this.cboClass_SelectedIndexChanged);
            // 
            // lblClass
            // 
            this.lblClass.AutoSize = true;
            this.lblClass.ForeColor = System.Drawing.Color.Red;
            this.lblClass.Location = new System.Drawing.Point(6, 142);
            this.lblClass.Name = "lblClass";
            this.lblClass.Size = new System.Drawing.Size(32, 13);
            this.lblClass.TabIndex = 8;
            this.lblClass.Text = "Class";
            // 
            // lblAreaType
            // 
            this.lblAreaType.AutoSize = true;
            this.lblAreaType.ForeColor = System.Drawing.Color.Red;
            this.lblAreaType.Location = new System.Drawing.Point(6, 114);
            this.lblAreaType.Name = "lblAreaType";
            this.lblAreaType.Size = new System.Drawing.Size(56, 13);
            this.lblAreaType.TabIndex = 6;
            this.lblAreaType.Text = "Area Type";
            // 
            // txtOffPkDir
            // 
            this.txtOffPkDir.BackColor = System.Drawing.SystemColors.Info;
            this.hpProjProp.SetHelpKeyword(this.txtOffPkDir, "HTML\\AP_PeakDirection.htm");
            this.hpProjProp.SetHelpNavigator(this.txtOffPkDir, System.Windows.Forms.HelpNavigator.Topic);
            this.txtOffPkDir.Location = new System.Drawing.Point(115, 83);
            this.txtOffPkDir.Name = "txtOffPkDir";
            this.txtOffPkDir.ReadOnly = true;
            this.hpProjProp.SetShowHelp(this.txtOffPkDir, true);
            this.txtOffPkDir.Size = new System.Drawing.Size(240, 20);
            this.txtOffPkDir.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 86);
            this.label9.Name = "label1";
            this.label9.Size = new System.Drawing.Size(94, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Off Peak Direction";
            // 
            // lblPeakDir
            // 
            this.lblPeakDir.AutoSize = true;
            this.lblPeakDir.Location = new System.Drawing.Point(6, 58);
            this.lblPeakDir.Name = "lblPeakDir";
            this.lblPeakDir.Size = new System.Drawing.Size(77, 13);
            this.lblPeakDir.TabIndex = 2;
            this.lblPeakDir.Text = "Peak Direction";
            // 
            // txtRoadName
            // 
            this.hpProjProp.SetHelpKeyword(this.txtRoadName, "HTML\\AP_RoadName.htm");
            this.hpProjProp.SetHelpNavigator(this.txtRoadName, System.Windows.Forms.HelpNavigator.Topic);
            this.txtRoadName.Location = new System.Drawing.Point(115, 27);
            this.txtRoadName.MaxLength = 50;
            this.txtRoadName.Name = "txtRoadName";
            this.hpProjProp.SetShowHelp(this.txtRoadName, true);
            this.txtRoadName.Size = new System.Drawing.Size(240, 20);
            this.txtRoadName.TabIndex = 1;
            this.txtRoadName.Validated += new System.EventHandler(this.txtArtName_Validated);
            // 
            // lblRoadName
            // 
            this.lblRoadName.AutoSize = true;
            this.lblRoadName.Location = new System.Drawing.Point(6, 30);
            this.lblRoadName.Name = "lblRoadName";
            this.lblRoadName.Size = new System.Drawing.Size(64, 13);
            this.lblRoadName.TabIndex = 0;
            this.lblRoadName.Text = "Road Name";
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
            this.hpProjProp.SetHelpKeyword(this.gpUserInfo, "HTML\\AP_FileInfo.htm");
            this.hpProjProp.SetHelpNavigator(this.gpUserInfo, System.Windows.Forms.HelpNavigator.Topic);
            this.gpUserInfo.Location = new System.Drawing.Point(388, 12);
            this.gpUserInfo.Name = "gpUserInfo";
            this.hpProjProp.SetShowHelp(this.gpUserInfo, true);
            this.gpUserInfo.Size = new System.Drawing.Size(368, 245);
            this.gpUserInfo.TabIndex = 1;
            this.gpUserInfo.TabStop = false;
            this.gpUserInfo.Text = "File Information";
            // 
            // txtFileName
            // 
            this.txtFileName.BackColor = System.Drawing.SystemColors.Info;
            this.txtFileName.Location = new System.Drawing.Point(90, 25);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(265, 20);
            this.txtFileName.TabIndex = 1;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(9, 28);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(54, 13);
            this.lblFileName.TabIndex = 0;
            this.lblFileName.Text = "File Name";
            // 
            // txtUserNotes
            // 
            this.txtUserNotes.Location = new System.Drawing.Point(90, 136);
            this.txtUserNotes.Multiline = true;
            this.txtUserNotes.Name = "txtUserNotes";
            this.txtUserNotes.Size = new System.Drawing.Size(265, 96);
            this.txtUserNotes.TabIndex = 9;
            this.txtUserNotes.Validated += new System.EventHandler(this.txtUserNotes_Validated);
            // 
            // lblUserNotes
            // 
            this.lblUserNotes.AutoSize = true;
            this.lblUserNotes.Location = new System.Drawing.Point(9, 139);
            this.lblUserNotes.Name = "label6";
            this.lblUserNotes.Size = new System.Drawing.Size(35, 13);
            this.lblUserNotes.TabIndex = 8;
            this.lblUserNotes.Text = "Notes";
            // 
            // txtAgency
            // 
            this.txtAgency.Location = new System.Drawing.Point(90, 108);
            this.txtAgency.MaxLength = 50;
            this.txtAgency.Name = "txtAgency";
            this.txtAgency.Size = new System.Drawing.Size(265, 20);
            this.txtAgency.TabIndex = 7;
            this.txtAgency.Validated += new System.EventHandler(this.txtAgency_Validated);
            // 
            // lblAgency
            // 
            this.lblAgency.AutoSize = true;
            this.lblAgency.Location = new System.Drawing.Point(9, 111);
            this.lblAgency.Name = "lblAgency";
            this.lblAgency.Size = new System.Drawing.Size(43, 13);
            this.lblAgency.TabIndex = 6;
            this.lblAgency.Text = "Agency";
            // 
            // dtpAnalDate
            // 
            this.dtpAnalDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAnalDate.Location = new System.Drawing.Point(90, 80);
            this.dtpAnalDate.Name = "dtpAnalDate";
            this.dtpAnalDate.Size = new System.Drawing.Size(265, 20);
            this.dtpAnalDate.TabIndex = 5;
            this.dtpAnalDate.Validated += new System.EventHandler(this.dtpAnalDate_Validated);
            // 
            // lblAnalDate
            // 
            this.lblAnalDate.AutoSize = true;
            this.lblAnalDate.Location = new System.Drawing.Point(9, 83);
            this.lblAnalDate.Name = "lblAnalDate";
            this.lblAnalDate.Size = new System.Drawing.Size(72, 13);
            this.lblAnalDate.TabIndex = 4;
            this.lblAnalDate.Text = "Analysis Date";
            // 
            // txtAnalName
            // 
            this.txtAnalName.Location = new System.Drawing.Point(90, 52);
            this.txtAnalName.MaxLength = 50;
            this.txtAnalName.Name = "txtAnalName";
            this.txtAnalName.Size = new System.Drawing.Size(265, 20);
            this.txtAnalName.TabIndex = 3;
            this.txtAnalName.Validated += new System.EventHandler(this.txtAnalName_Validated);
            // 
            // lblAnalyst
            // 
            this.lblAnalyst.AutoSize = true;
            this.lblAnalyst.Location = new System.Drawing.Point(9, 55);
            this.lblAnalyst.Name = "lblAnalyst";
            this.lblAnalyst.Size = new System.Drawing.Size(41, 13);
            this.lblAnalyst.TabIndex = 2;
            this.lblAnalyst.Text = "Analyst";
            // 
            // gb_AnalInfo
            // 
            this.gb_AnalInfo.Controls.Add(this.cboStudyPeriod);
            this.gb_AnalInfo.Controls.Add(this.cboAnalysisType);
            this.gb_AnalInfo.Controls.Add(this.cboModalAnalysis);
            this.gb_AnalInfo.Controls.Add(this.label2);
            this.gb_AnalInfo.Controls.Add(this.lblAnalysisType);
            this.gb_AnalInfo.Controls.Add(this.lblModalAnalysis);
            this.hpProjProp.SetHelpKeyword(this.gb_AnalInfo, "HTML\\AP_AnalysisInformation.htm");
            this.hpProjProp.SetHelpNavigator(this.gb_AnalInfo, System.Windows.Forms.HelpNavigator.Topic);
            this.gb_AnalInfo.Location = new System.Drawing.Point(12, 193);
            this.gb_AnalInfo.Name = "groupBox2";
            this.hpProjProp.SetShowHelp(this.gb_AnalInfo, true);
            this.gb_AnalInfo.Size = new System.Drawing.Size(370, 112);
            this.gb_AnalInfo.TabIndex = 1;
            this.gb_AnalInfo.TabStop = false;
            this.gb_AnalInfo.Text = "Analysis Information";
            // 
            // cboStudyPeriod
            // 
            this.cboStudyPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStudyPeriod.FormattingEnabled = true;
            this.hpProjProp.SetHelpKeyword(this.cboStudyPeriod, "HTML\\AP_StudyPeriod.htm");
            this.hpProjProp.SetHelpNavigator(this.cboStudyPeriod, System.Windows.Forms.HelpNavigator.Topic);
            this.cboStudyPeriod.Items.AddRange(new object[] {
            "Standard K",
            "Kother",
            "Dir Hr Demand Vol"});
            this.cboStudyPeriod.Location = new System.Drawing.Point(115, 78);
            this.cboStudyPeriod.Name = "cboStudyPeriod";
            this.hpProjProp.SetShowHelp(this.cboStudyPeriod, true);
            this.cboStudyPeriod.Size = new System.Drawing.Size(240, 21);
            this.cboStudyPeriod.TabIndex = 5;
            this.cboStudyPeriod.Validated += new System.EventHandler(this.cboStudyPeriod_Validated);
            // 
            // cboAnalysisType
            // 
            this.cboAnalysisType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAnalysisType.FormattingEnabled = true;
            this.hpProjProp.SetHelpKeyword(this.cboAnalysisType, "HTML\\AP_TypeofAnalysis.htm");
            this.hpProjProp.SetHelpNavigator(this.cboAnalysisType, System.Windows.Forms.HelpNavigator.Topic);
            this.cboAnalysisType.Items.AddRange(new object[] {
            "Peak Direction",
            "Peak and Off-Peak Directions"});
            this.cboAnalysisType.Location = new System.Drawing.Point(115, 51);
            this.cboAnalysisType.Name = "cboAnalysisType";
            this.hpProjProp.SetShowHelp(this.cboAnalysisType, true);
            this.cboAnalysisType.Size = new System.Drawing.Size(240, 21);
            this.cboAnalysisType.TabIndex = 4;
            this.cboAnalysisType.Validating += new System.ComponentModel.CancelEventHandler(this.cboAnalysisType_Validating);
            this.cboAnalysisType.Validated += new System.EventHandler(this.cboAnalysisType_Validated);
            // 
            // cboModalAnalysis
            // 
            this.cboModalAnalysis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModalAnalysis.FormattingEnabled = true;
            this.hpProjProp.SetHelpKeyword(this.cboModalAnalysis, "HTML\\AP_ModelAnalysis.htm");
            this.hpProjProp.SetHelpNavigator(this.cboModalAnalysis, System.Windows.Forms.HelpNavigator.Topic);
            this.cboModalAnalysis.ImeMode = System.Windows.Forms.ImeMode.On;
            this.cboModalAnalysis.Items.AddRange(new object[] {
            "Multimodal",
            "Auto Only",
            "Isolated Signal Only"});
            this.cboModalAnalysis.Location = new System.Drawing.Point(115, 24);
            this.cboModalAnalysis.Name = "cboModalAnalysis";
            this.hpProjProp.SetShowHelp(this.cboModalAnalysis, true);
            this.cboModalAnalysis.Size = new System.Drawing.Size(240, 21);
            this.cboModalAnalysis.TabIndex = 3;
            this.cboModalAnalysis.Validated += new System.EventHandler(this.cboModalAnalysis_Validated);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Study Period";
            // 
            // lblAnalysisType
            // 
            this.lblAnalysisType.AutoSize = true;
            this.lblAnalysisType.Location = new System.Drawing.Point(6, 54);
            this.lblAnalysisType.Name = "lblAnalysisType";
            this.lblAnalysisType.Size = new System.Drawing.Size(86, 13);
            this.lblAnalysisType.TabIndex = 0;
            this.lblAnalysisType.Text = "Type of Analysis";
            // 
            // lblModalAnalysis
            // 
            this.lblModalAnalysis.AutoSize = true;
            this.lblModalAnalysis.Location = new System.Drawing.Point(6, 27);
            this.lblModalAnalysis.Name = "lblModalAnalysis";
            this.lblModalAnalysis.Size = new System.Drawing.Size(77, 13);
            this.lblModalAnalysis.TabIndex = 2;
            this.lblModalAnalysis.Text = "Modal Analysis";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(14, 315);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(520, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "For the variables highlighted in blue on the following screens, local values must be used.";
            // 
            // hpProjProp
            // 
            this.hpProjProp.HelpNamespace = "ARTPLAN.chm";
            // 
            // lblAreaTypeWarning
            // 
            this.lblAreaTypeWarning.AutoSize = true;
            this.lblAreaTypeWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAreaTypeWarning.ForeColor = System.Drawing.Color.Red;
            this.lblAreaTypeWarning.Location = new System.Drawing.Point(14, 335);
            this.lblAreaTypeWarning.Name = "lblAreaTypeWarning";
            this.lblAreaTypeWarning.Size = new System.Drawing.Size(700, 32);
            this.lblAreaTypeWarning.TabIndex = 21;
            this.lblAreaTypeWarning.Text = resources.GetString("lblAreaTypeWarning.Text");
            // 
            // frmProjProp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 380);
            this.ControlBox = false;
            this.Controls.Add(this.lblAreaTypeWarning);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.gb_AnalInfo);
            this.Controls.Add(this.gpUserInfo);
            this.Controls.Add(this.gb_RdwInfo);
            this.MinimizeBox = false;
            this.Name = "frmProjProp";
            this.Text = "Project Properties";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProjProp_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProjProp_FormClosed);
            this.Load += new System.EventHandler(this.FrmProjPropLoad);
            this.gb_RdwInfo.ResumeLayout(false);
            this.gb_RdwInfo.PerformLayout();
            this.gpUserInfo.ResumeLayout(false);
            this.gpUserInfo.PerformLayout();
            this.gb_AnalInfo.ResumeLayout(false);
            this.gb_AnalInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

		// Constructor
		public frmProjProp(ProjectData proj, ArterialData[] artStorData)  
		{
			// Controls must exist before loadDataOnForm assigns their values.
			InitializeComponent();
			// Copy data into local class varible to be used within this class

			theProject = proj;

			// Store artStorData in class variable
			theArtStorageData = artStorData;

			// Stays true until the private Close runs after FormClosed.
			IsOpen = true;

            // Both flags are cleared each time the form is built; cboAnalysisType_Validating later
            // sets CloseFormError.
            mdiMain.WriteResultsToXMLfile = false;
            mdiMain.CloseFormError = false;

            // Set up the initial value for Dirty Form Tracker
            InputChangesTracker = new TrackInputChanges(this);

			// Loading sets cboPkDir.Text, which fires cboPkDir_SelectedIndexChanged and rewrites
			// Dir on elements 0 and 1, so the storage array needs at least two elements here.
			loadDataOnForm();
			// Hooked after loading, so the click handler cannot run while controls are being
			// filled.
			SaveEventHandler();
		}



		// Settings Form Load
		private void FrmProjPropLoad(object sender, System.EventArgs e)
		{
			// Reasserts the maximized state each time the form loads.
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		}


		private void SaveEventHandler()
		{
            // A click on the form background moves focus to the road name box, so the previously
            // focused control loses focus and its Validated handler commits its value.
            this.Click += new System.EventHandler(this.frmProjProp_Clicked);
		}


		/// <summary>
		/// Returns false only when there is no project. Any exception in the try block stops
		/// filling the remaining fields, shows one error box, and still returns true.
		/// </summary>
		private bool loadDataOnForm()
		{
			if (theProject == null)
			{
				return false;
			}

			try
			{
				this.txtRoadName.Text = theArtStorageData[0].ArtName;

				// The stored peak direction selects the combo item, and the off-peak box gets the
				// opposite direction. A value outside the four cases leaves both controls
				// unchanged.
				if (theArtStorageData[0].Dir == TravelDirection.NB)
				{
					this.cboPkDir.Text = "Northbound";
					this.txtOffPkDir.Text = "Southbound";
				}
				else if (theArtStorageData[0].Dir == TravelDirection.SB)
				{
					this.cboPkDir.Text = "Southbound";
					this.txtOffPkDir.Text = "Northbound";
				}
				else if (theArtStorageData[0].Dir == TravelDirection.WB)
				{
					this.cboPkDir.Text = "Westbound";
					this.txtOffPkDir.Text = "Eastbound";
				}
				else if (theArtStorageData[0].Dir == TravelDirection.EB)
				{
					this.cboPkDir.Text = "Eastbound";
					this.txtOffPkDir.Text = "Westbound";
				}


				if (theArtStorageData[0].Area == AreaType.Large)
				{
					this.cboAreaType.Text = "Large Urbanized";
				}
				else if (theArtStorageData[0].Area == AreaType.Other)
				{
					this.cboAreaType.Text = "Other Urbanized";
				}
				else if (theArtStorageData[0].Area == AreaType.Transitioning)
				{
					this.cboAreaType.Text = "Transitioning/Urban";
				}
				else if (theArtStorageData[0].Area == AreaType.Rural)
				{
					this.cboAreaType.Text = "Rural Developed";
				}

                // Class becomes text, so only 1 or 2 match a list item. Setting it fires
                // cboClass_SelectedIndexChanged, but the class read back equals the stored one, so
                // defaults are not reapplied.
                cboClass.Text = theArtStorageData[0].Class.ToString();


				if (theProject.Mode == ModeType.Auto)
				{
					this.cboModalAnalysis.Text = "Auto Only";
				}
				else if (theProject.Mode == ModeType.Multimodal)
				{
					this.cboModalAnalysis.Text = "Multimodal";
				}
				else if (theProject.Mode == ModeType.StartOver)
				{
					// StartOver is shown as Isolated Signal Only; cboModalAnalysis_Validated
					// applies the reverse mapping.
					this.cboModalAnalysis.Text = "Isolated Signal Only";
				}


				if (theProject.Analysis == DirectionType.PeakDirectionOnly)
				{
					this.cboAnalysisType.Text = "Peak Direction";
				}
				else if (theProject.Analysis == DirectionType.PeakOffPeak)
				{
					this.cboAnalysisType.Text = "Peak and Off-Peak Directions";
				}


				if (theProject.Period == StudyPeriod.Standard)
				{
					this.cboStudyPeriod.Text = "Standard K";
				}
				else if (theProject.Period == StudyPeriod.Otherk)
				{
					this.cboStudyPeriod.Text = "Kother";
				}
				else if (theProject.Period == StudyPeriod.PeakHour)
				{
					this.cboStudyPeriod.Text = "Dir Hr Demand Vol";
				}

                this.txtFileName.Text = System.IO.Path.GetFileName(ProjectData.FileName);
				
				this.txtAnalName.Text = theProject.AnalName;
                this.dtpAnalDate.Value = theProject.AnalDate;
				this.txtAgency.Text   = theProject.Agency;
				this.txtUserNotes.Text = theProject.UserNotes;


                // The main window title includes the area type text, and cboAreaType_Validated
                // updates it the same way.
                mdiMain.theMain.Text = "ARTPLAN 2012: " + this.cboAreaType.Text + " Area";


			}
			catch
			{
				MessageBox.Show("Invalid Project Properties Data. Please check your saved data file for invalid entries and try again.",
								"Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return true;

		}


		/// <summary>
		/// Element 0 holds the peak direction and element 1 the off-peak direction. Each branch
		/// keeps the two opposite, for example Westbound sets WB on element 0 and EB on element 1.
		/// </summary>
		private void cboPkDir_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cboPkDir.Text == "Northbound")
			{
				this.txtOffPkDir.Text = "Southbound";
				theArtStorageData[0].Dir = TravelDirection.NB;
				theArtStorageData[1].Dir = TravelDirection.SB;
			}
			else if (cboPkDir.Text == "Southbound")
			{
				this.txtOffPkDir.Text = "Northbound";
				theArtStorageData[0].Dir = TravelDirection.SB;
				theArtStorageData[1].Dir = TravelDirection.NB;
			}
			else if (cboPkDir.Text == "Westbound")
			{
				this.txtOffPkDir.Text = "Eastbound";
				theArtStorageData[0].Dir = TravelDirection.WB;
				theArtStorageData[1].Dir = TravelDirection.EB;
			}
			else if (cboPkDir.Text == "Eastbound")
			{
				this.txtOffPkDir.Text = "Westbound";
				theArtStorageData[0].Dir = TravelDirection.EB;
				theArtStorageData[1].Dir = TravelDirection.WB;
			}
		}


		private void txtArtName_Validated(object sender, System.EventArgs e)
		{
			theArtStorageData[0].ArtName = this.txtRoadName.Text;
		}

		private void cboAreaType_Validated(object sender, System.EventArgs e)
		{
            // The previous area is kept so defaults are reapplied only on a real change.
            // Validating the same area again leaves values the user edited elsewhere untouched.
            AreaType oldArea = theArtStorageData[0].Area;

            if (cboAreaType.Text == "Large Urbanized")
            {
                theArtStorageData[0].Area = AreaType.Large;
            }
            else if (cboAreaType.Text == "Other Urbanized")
            {
                theArtStorageData[0].Area = AreaType.Other;
            }
            else if (cboAreaType.Text == "Transitioning/Urban")
            {
                theArtStorageData[0].Area = AreaType.Transitioning;
            }
            else if (cboAreaType.Text == "Rural Developed")
            {
                theArtStorageData[0].Area = AreaType.Rural;
            }

            mdiMain.theMain.Text = "ARTPLAN 2012: " + this.cboAreaType.Text + " Area";

            if (theArtStorageData[0].Area != oldArea)
            {
                // Overwrites the K, D, PHF, heavy vehicle, signal control and max service volume
                // values with the table defaults for the new area.
                SetDefaultsFromAreaType(theArtStorageData[0].Area, theArtStorageData[0].Class);

                // Reset so defaults can be reloaded on the screens
                mdiMain.ResetIntDefaults = true;
                mdiMain.ResetSegDefaults = true;
                mdiMain.ResetSegMMDefaults = true;
            }

        }


        private void cboClass_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Compared after conversion so that reselecting the same class does not reset
            // defaults.
            int oldClass = theArtStorageData[0].Class;

            theArtStorageData[0].Class = Convert.ToInt32(cboClass.Text);

            if (theArtStorageData[0].Class != oldClass)
            {
                // Same reset as for an area change, but the class now selects a different signal
                // control default.
                SetDefaultsFromAreaType(theArtStorageData[0].Area, theArtStorageData[0].Class);

                // Reset so defaults can be reloaded on the screens
                mdiMain.ResetIntDefaults = true;
                mdiMain.ResetSegDefaults = true;
                mdiMain.ResetSegMMDefaults = true;
            }
        }





		private void cboModalAnalysis_Validated(object sender, System.EventArgs e)
		{
			if (cboModalAnalysis.Text == "Auto Only")
			{
				theProject.Mode = ModeType.Auto;
			}
			else if (cboModalAnalysis.Text == "Multimodal")
			{
				theProject.Mode = ModeType.Multimodal;
			}
			else if (cboModalAnalysis.Text == "Isolated Signal Only")
			{
				theProject.Mode = ModeType.StartOver;
			}

            // The main window's navigation buttons follow the chosen mode.
            mdiMain.theMain.SetNavButtonStatus(theProject.Mode);
        }


		private void cboStudyPeriod_Validated(object sender, System.EventArgs e)
		{
            // Used below to skip the K factor reset when the period did not change.
            StudyPeriod oldPeriod = theProject.Period;

            if (cboStudyPeriod.Text == "Standard K")
            {
                theProject.Period = StudyPeriod.Standard;
            }
            else if (cboStudyPeriod.Text == "Kother")
            {
                theProject.Period = StudyPeriod.Otherk;

                string msg = "By selecting the Kother study period, PELTELIN may require justification for its use.\r\n\r\n" +
                             "Specify the actual study period in the 'Notes' field.";

                // Shown each time the combo validates while Kother is selected, even if it was
                // already selected.
                MessageBox.Show(msg, "Input Data Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (cboStudyPeriod.Text == "Dir Hr Demand Vol")
            {
                theProject.Period = StudyPeriod.PeakHour;
            }

            // The K factor is reset to the area default only when the study period changes.
            // Any area other than the first three falls to index 3.
            if (theProject.Period == oldPeriod)
            {
                return;
            }

            // Only the K factor is reset here; the other area defaults stay as they were.
            if (theArtStorageData[0].Area == AreaType.Large)
            {
                theArtStorageData[0].Kfactor = ParmRanges.KfactDefault[0];
            }
            else if (theArtStorageData[0].Area == AreaType.Other)
            {
                theArtStorageData[0].Kfactor = ParmRanges.KfactDefault[1];
            }
            else if (theArtStorageData[0].Area == AreaType.Transitioning)
            {
                theArtStorageData[0].Kfactor = ParmRanges.KfactDefault[2];
            }
            else
            {
                theArtStorageData[0].Kfactor = ParmRanges.KfactDefault[3];
            }
		}


		/// <summary>
		/// Cancelling keeps focus on the combo and suppresses cboAnalysisType_Validated, so the
		/// two-direction option is refused rather than stored.
		/// </summary>
		private void cboAnalysisType_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (cboAnalysisType.Text == "Peak and Off-Peak Directions")
			{
				MessageBox.Show("Only a peak direction analysis is available for this version.",
								"Feature availability message", MessageBoxButtons.OK, MessageBoxIcon.Information);
				mdiMain.CloseFormError = true;
				e.Cancel = true;
				return;
			}

			// Any other selection clears the flag a refused choice may have set.
			mdiMain.CloseFormError = false;
		}



		/// <summary>
		/// Because Validating cancels on the two-direction option, in practice this stores only
		/// PeakDirectionOnly; empty text leaves the project unchanged.
		/// </summary>
		private void cboAnalysisType_Validated(object sender, System.EventArgs e)
		{
			if (cboAnalysisType.Text == "Peak Direction")
			{
				theProject.Analysis = DirectionType.PeakDirectionOnly;
				return;
			}

			if (cboAnalysisType.Text == "Peak and Off-Peak Directions")
			{
				theProject.Analysis = DirectionType.PeakOffPeak;
				return;
			}
		}

		private void txtAnalName_Validated(object sender, System.EventArgs e)
		{
			theProject.AnalName = this.txtAnalName.Text;
		}

        private void dtpAnalDate_Validated(object sender, System.EventArgs e)
        {
            theProject.AnalDate = Convert.ToDateTime(dtpAnalDate.Value);
        }

		private void txtAgency_Validated(object sender, System.EventArgs e)
		{
			theProject.Agency = this.txtAgency.Text;
		}

		private void txtUserNotes_Validated(object sender, System.EventArgs e)
		{
			theProject.UserNotes = this.txtUserNotes.Text;
		}

        private void frmProjProp_Clicked(object sender, EventArgs e)
        {
            txtRoadName.Focus();
        }



        /// <summary>
        /// Changes only the displayed name; ProjectData.FileName is not touched.
        /// </summary>
        public void SetTXTFileName(string fileName)
        {
            txtFileName.Text = fileName;
        }


        /// <summary>
        /// Area-based tables are indexed by the enum's integer value, while the signal control
        /// table is indexed by the class number itself, so class 2 reads SigControlDefault[2].
        /// </summary>
        private void SetDefaultsFromAreaType(AreaType areaType, int arteriClass)
        {
            ArterialData artStorageData = theArtStorageData[0];
            SigControlType sigControlType = ParmRanges.SigControlDefault[arteriClass];

            artStorageData.Kfactor = ParmRanges.KfactDefault[(int)areaType];
            artStorageData.Dfactor = ParmRanges.DfactDefault[(int)areaType];
            artStorageData.PHF = ParmRanges.PHFDefault[(int)areaType];
            artStorageData.PctHeavyVeh = ParmRanges.PctHVDefault[(int)areaType];
            artStorageData.SigControl = sigControlType;
            artStorageData.MaxSerVol = ParmRanges.MaxSerVol[(int)areaType];
        }



        private void frmProjProp_FormClosing(object sender, FormClosingEventArgs e)
        {

        }



        /// <summary>
        /// The private Close below runs here, not Form.Close, so the form is not asked to close a
        /// second time.
        /// </summary>
        private void frmProjProp_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Dispose of form data.
            Close();
        }


        // Close the unmanaged resources of the form
        private void Close()
        {
            // Cleared so the form can be opened again in this project.
            IsOpen = false;
            this.Dispose();
        }
	}
}
