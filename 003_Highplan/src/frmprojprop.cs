/*
 * Shows one project's roadway and file details and writes them back into that project when the
 * form closes. The constructor stores the ProjectData and HighwayData instances, sets the static
 * IsOpen and theProjectData, sets the main window's tabs for the project's analysis type, creates
 * InputChangesTracker and then fills the controls through FormInitialize. While the form is open,
 * the combo handlers write area, study period, analysis type and class straight into the project.
 * A change of area or analysis type also resets the static HighwayData.TotalSegs, and a change of
 * study period resets the K factor in HighwayData. On closing, SaveProjData copies the control
 * text into the project, and its result decides whether the close goes ahead; after the form has
 * closed, Cleanup clears IsOpen and disposes the form.
 */
using System;
using System.IO;
using System.Resources;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Highplan
{
	/// <summary>
	/// Frame for entering and displaying Project Properties Data
	/// </summary>
	public class frmProjProp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Instance of ProjectData Class
		/// </summary>
		private ProjectData ms;
		/// <summary>
		/// Instance of HighwayData Class
		/// </summary>
		private HighwayData mt;

		/// <summary>
		/// Tracks Input changes in the form
		/// </summary>
		public static UtilDirtyFormTracker.TrackInputChanges InputChangesTracker;
		/// <summary>
		/// Flag indicating whether or not the frmProjProp is open
		/// </summary>
		public static bool IsOpen = false;
		/// <summary>
		/// Indicates that current frmProjProp data saved OK
		/// </summary>
		public static bool SaveFormDataSuccess = false;
		/// <summary>
		/// Flag to identify whether there were any errors while saving form data
		/// </summary>
		public static bool CloseFormError = false;
		/// <summary>
		/// An instance of current active frmProjProp
		/// </summary>
		public static frmProjProp theProjectData = null;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gpUserInfo;
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.Label lblFileName;
		private System.Windows.Forms.TextBox txtUserNotes;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtAgency;
		private System.Windows.Forms.Label lblAgency;
		private System.Windows.Forms.DateTimePicker dtpAnalDate;
		private System.Windows.Forms.Label lblAnalDate;
		private System.Windows.Forms.TextBox txtAnalName;
		private System.Windows.Forms.Label lblAnalyst;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cboPkDir;
		private System.Windows.Forms.ComboBox cboAreaType;
		private System.Windows.Forms.Label lblAreaType;
		private System.Windows.Forms.TextBox txtOffPkDir;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblPeakDir;
		private System.Windows.Forms.TextBox txtRoadName;
		private System.Windows.Forms.Label lblRoadName;
		private System.Windows.Forms.TextBox txtFrom;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.TextBox txtTo;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.ComboBox cboStudyPeriod;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblAreaTypeWarning;
		private System.Windows.Forms.Label lblAnalysisType;
		private System.Windows.Forms.ComboBox cboAnalysisType;
		private System.Windows.Forms.ComboBox cboClass;
		private System.Windows.Forms.Label lblClass;

		/// <summary>
		/// Constructor for frmProjProp class
		/// </summary>
		/// <param name="prj"></param>
		/// <param name="hwy"></param>
		public frmProjProp(ProjectData prj, HighwayData hwy)
		{
			// Must come first, because FormInitialize and every handler below read controls that
			// only exist after this call.
			InitializeComponent();
			ms = prj;
			mt = hwy;
			IsOpen = true;
			mdiMain.WriteResultsToXMLfile = false;
            // Static, so only the most recently constructed form is reachable through it.
            theProjectData = this;
            // The tabs are chosen from the loaded project's analysis type before any control is
            // filled, so mdiMain.theMain must already be set.
            mdiMain.theMain.SetFormTabs(ms.AnalType);
			InputChangesTracker = new UtilDirtyFormTracker.TrackInputChanges(this);
			// Setting combo Text here selects the matching list item, which fires the
			// SelectedIndexChanged handlers. This is how the Class combo becomes visible for a
			// Two-Lane Facility project, and since the type does not change, neither the tabs nor
			// TotalSegs are reset.
			FormInitialize();
		}

		/// <summary>
		/// Handles saving the Project Properties Data
		/// </summary>
		/// <returns>True if the data is saved successfully</returns>
		public bool SaveProjData()
		{
			// A false result makes frmProjProp_Closing cancel the close.
			if (ms == null)
				return false;

			try
			{
				// Each combo maps its text to an enum by exact string match, so the item strings
				// in InitializeComponent must stay identical to these literals. Text that matches
				// no branch leaves the project's existing value in place.
				ms.HwyName = txtRoadName.Text;
                ms.From = txtFrom.Text;
                ms.To = txtTo.Text;

                if (cboPkDir.Text == "Northbound")
                {
                    ms.Dir = TravelDirection.Northbound;
                }
                else if (cboPkDir.Text == "Southbound")
                {
                    ms.Dir = TravelDirection.Southbound;
                }
                else if (cboPkDir.Text == "Westbound")
                {
                    ms.Dir = TravelDirection.Westbound;
                }
                else if (cboPkDir.Text == "Eastbound")
                {
                    ms.Dir = TravelDirection.Eastbound;
                }
                                
                if (cboAreaType.Text == "Large/Other Urbanized")
                {
                    ms.Area = AreaType.LargeUrbanized;
                }
                else if (cboAreaType.Text == "Transitioning/Urban")
                {
                    ms.Area = AreaType.Transitioning;
                }
                else if (cboAreaType.Text == "Rural Developed")
                {
                    ms.Area = AreaType.RuralDeveloped;
                }
                else if (cboAreaType.Text == "Rural Undeveloped")
                {
                    ms.Area = AreaType.RuralUndeveloped;
                }
                
                if (cboAnalysisType.Text == "Two-Lane Segment")
                {
                    ms.AnalType = AnalysisType.TwoLaneSegment;
                }
                else if (cboAnalysisType.Text == "Multilane Segment")
                {
                    ms.AnalType = AnalysisType.MultilaneSegment;
                }
                else if (cboAnalysisType.Text == "Two-Lane Facility")
                {
                    ms.AnalType = AnalysisType.TwoLaneFacility;
                }

                // The period is written again here without the K factor reset or Kother warning
                // that cboStudyPeriod_Validated applies, so saving never changes the K factor.
                if (cboStudyPeriod.Text == "Standard K")
                {
                    ms.Period = StudyPeriod.StandardK;
                }
                else if (cboStudyPeriod.Text == "Kother")
                {
                    ms.Period = StudyPeriod.Kother;
                }
                else if (cboStudyPeriod.Text == "Dir Hr Demand Vol")
                {
                    ms.Period = StudyPeriod.PeakHour;
                }

                ms.AnalName = txtAnalName.Text;
                // Convert.ToDateTime on a DateTime returns it unchanged.
                ms.AnalDate = Convert.ToDateTime(dtpAnalDate.Value);
                ms.Agency = txtAgency.Text;
                ms.UserNotes = txtUserNotes.Text;
            }
			catch
			{
                // Assignments made before the failing line stay in the project.
                MessageBox.Show("Invalid Input Data. Please Check all of your data entries and try to save again.",
                    "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

			return true;
		}

		/// <summary>
		/// Gets the Data from instance to the form
		/// </summary>
		/// <returns></returns>
		private bool FormInitialize()
		{
			try
			{
				txtRoadName.Text = ms.HwyName;
                txtFrom.Text = ms.From;
                txtTo.Text = ms.To;

                // The off-peak box always shows the opposite of the peak direction, for example
                // Westbound gives Eastbound. This is the same mapping
                // cboPkDir_SelectedIndexChanged applies.
                if (ms.Dir == TravelDirection.Northbound)
                {
                    cboPkDir.Text = "Northbound";
                    txtOffPkDir.Text = "Southbound";
                }
                else if (ms.Dir == TravelDirection.Southbound)
                {
                    cboPkDir.Text = "Southbound";
                    txtOffPkDir.Text = "Northbound";
                }
                else if (ms.Dir == TravelDirection.Westbound)
                {
                    cboPkDir.Text = "Westbound";
                    txtOffPkDir.Text = "Eastbound";
                }
                else if (ms.Dir == TravelDirection.Eastbound)
                {
                    cboPkDir.Text = "Eastbound";
                    txtOffPkDir.Text = "Westbound";
                }

                if (ms.Area == AreaType.LargeUrbanized)
                {
                    cboAreaType.Text = "Large/Other Urbanized";
                }
                else if (ms.Area == AreaType.Transitioning)
                {
                    cboAreaType.Text = "Transitioning/Urban";
                }
                else if (ms.Area == AreaType.RuralDeveloped)
                {
                    cboAreaType.Text = "Rural Developed";
                }
                else if (ms.Area == AreaType.RuralUndeveloped)
                {
                    cboAreaType.Text = "Rural Undeveloped";
                }

                if (ms.AnalType == AnalysisType.TwoLaneSegment)
                {
                    cboAnalysisType.Text = "Two-Lane Segment";
                }
                else if (ms.AnalType == AnalysisType.MultilaneSegment)
                {
                    cboAnalysisType.Text = "Multilane Segment";
                }
                else if (ms.AnalType == AnalysisType.TwoLaneFacility)
                {
                    cboAnalysisType.Text = "Two-Lane Facility";
                }

                if (ms.Period == StudyPeriod.StandardK)
                {
                    cboStudyPeriod.Text = "Standard K";
                }
                else if (ms.Period == StudyPeriod.Kother)
                {
                    cboStudyPeriod.Text = "Kother";
                }
                else if (ms.Period == StudyPeriod.PeakHour)
                {
                    cboStudyPeriod.Text = "Dir Hr Demand Vol";
                }

                // The name comes from the static ProjectData.FileName rather than from the
                // instance, with the directory removed, so a path such as C:\proj\a.xml shows as
                // a.xml.
                txtFileName.Text = Path.GetFileName(ProjectData.FileName);
                txtAnalName.Text = ms.AnalName;
                // DateTimePicker throws when the date lies outside its MinDate and MaxDate. The
                // catch then shows the message, and agency, notes, window title and class are left
                // unfilled.
                dtpAnalDate.Value = ms.AnalDate;
                txtAgency.Text = ms.Agency;
                txtUserNotes.Text = ms.UserNotes;
                // The title is built from the combo text just set, for example "HIGHPLAN 2012:
                // Rural Developed Area".
                mdiMain.theMain.Text = "HIGHPLAN 2012: " + cboAreaType.Text + " Area";
                // Class 1 to 3 maps to combo index 0 to 2, so Class 2 selects "2" at index 1. A
                // class outside 1 to 3 throws, so this comes last and every field above is filled.
                cboClass.SelectedIndex = ms.Class - 1;
            }
			catch
			{
				MessageBox.Show("Invalid Project Properties Data. Please check your saved data file for invalid entries and try again.",
					"Input Data Error", MessageBoxButtons.OK,MessageBoxIcon.Error);
			}

			return true;
		}

		/// <summary>
		/// Updates the off peak direction if Peak Direction Combo box is changed on the frmProjProp
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboPkDir_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Changes only the display. The peak direction reaches the project only when
            // SaveProjData runs.
            if (cboPkDir.Text == "Northbound")
            {
                txtOffPkDir.Text = "Southbound";
            }
            else if (cboPkDir.Text == "Southbound")
            {
                txtOffPkDir.Text = "Northbound";
            }
            else if (cboPkDir.Text == "Westbound")
            {
                txtOffPkDir.Text = "Eastbound";
            }
            else if (cboPkDir.Text == "Eastbound")
            {
                txtOffPkDir.Text = "Westbound";
            }
        }

		/// <summary>
		/// Updates the instance of ProjectData class if Area Type combo box is changed in the frmProjProp
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboAreaType_Validated(object sender, System.EventArgs e)
		{
            // Validated runs each time the combo loses focus, and under Mono for every control when
            // the form closes, so the old area is kept and the resets below happen only on a real
            // change; otherwise each screen change would replace an opened project's data.
            AreaType area = ms.Area;
            if (cboAreaType.Text == "Large/Other Urbanized")
            {
                ms.Area = AreaType.LargeUrbanized;
            }
            else if (cboAreaType.Text == "Transitioning/Urban")
            {
                ms.Area = AreaType.Transitioning;
            }
            else if (cboAreaType.Text == "Rural Developed")
            {
                ms.Area = AreaType.RuralDeveloped;
            }
            else if (cboAreaType.Text == "Rural Undeveloped")
            {
                ms.Area = AreaType.RuralUndeveloped;
            }                       
            // A real change here also moves the combo's text into ms.Area immediately, without
            // waiting for save.
            if (ms.Area == area)
                return;
            
            // The class is recomputed from the new area and then shown by index. Setting
            // SelectedIndex fires cboClass_SelectedIndexChanged, which writes the same class back.
            ms.Class = ms.SetHighwayClass(ms.Area);
            cboClass.SelectedIndex = ms.Class - 1;
            mdiMain.theMain.Text = "HIGHPLAN 2012: " + cboAreaType.Text + " Area";
            // The segment count is static on HighwayData, so this reset applies to every user of
            // that field and not only to mt.
            HighwayData.TotalSegs = 0;
            
		}

        /// <summary>
        /// Updates the instance of Project Data class given the Study Period combo on the frmProjProp
        /// Advises the user that Kother study period must be accompanied with justification at the state DOT.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboStudyPeriod_Validated(object sender, EventArgs e)
        {
            // As for the area, the warning and the K reset below come only with a real change.
            StudyPeriod period = ms.Period;
            if (cboStudyPeriod.Text == "Standard K")
            {
                ms.Period = StudyPeriod.StandardK;
            }
            else if (cboStudyPeriod.Text == "Kother")
            {
                ms.Period = StudyPeriod.Kother;
                string message = "By selecting the Kother study period, PELTELIN may require justification for its use.\r\n\r\nSpecify the actual study period in the 'Notes' field.";
                // Compares against the period held before this call, so validating Kother again
                // when it was already Kother shows no second warning.
                if (period != StudyPeriod.Kother)
                    MessageBox.Show(message, "Input Data Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (cboStudyPeriod.Text == "Dir Hr Demand Vol")
            {
                ms.Period = StudyPeriod.PeakHour;
            }

            if (ms.Period == period)
                return;
            // The K factor is reset to the area default for every new study period, overwriting any
            // value already in mt. KfactDefault is indexed by the numeric value of AreaType, so
            // its order must follow that enum. The default branch covers RuralUndeveloped and any
            // other value.
            switch (ms.Area)
            {
                case AreaType.LargeUrbanized:
                    mt.Kfactor = ParmRanges.KfactDefault[Convert.ToInt32(AreaType.LargeUrbanized)];
                    break;
                case AreaType.Transitioning:
                    mt.Kfactor = ParmRanges.KfactDefault[Convert.ToInt32(AreaType.Transitioning)];
                    break;
                case AreaType.RuralDeveloped:
                    mt.Kfactor = ParmRanges.KfactDefault[Convert.ToInt32(AreaType.RuralDeveloped)];
                    break;
                default:
                    mt.Kfactor = ParmRanges.KfactDefault[Convert.ToInt32(AreaType.RuralUndeveloped)];
                    break;
            }
        }

        /// <summary>
        /// Updates the instance of ProjectData class given the Analysis Type combo on the frmProjProp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboAnalysisType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The type held before this call, kept so the tabs and segment count are reset only
            // when it changes.
            AnalysisType AnalType = ms.AnalType;
            // Only a Two-Lane Facility shows the class label and combo; both segment types hide
            // them.
            if (cboAnalysisType.Text == "Two-Lane Segment")
            {
                ms.AnalType = AnalysisType.TwoLaneSegment;
                lblClass.Visible = false;
                cboClass.Visible = false;
            }
            else if (cboAnalysisType.Text == "Two-Lane Facility")
            {
                ms.AnalType = AnalysisType.TwoLaneFacility;
                lblClass.Visible = true;
                cboClass.Visible = true;
            }
            else
            {
                // Any text other than the two above, including "Multilane Segment", maps to
                // MultilaneSegment.
                ms.AnalType = AnalysisType.MultilaneSegment;
                lblClass.Visible = false;
                cboClass.Visible = false;
            }

            if (ms.AnalType != AnalType)
            {
                // Rebuilds the main window's tabs for the new type, and the segment count starts
                // again from zero.
                mdiMain.theMain.SetFormTabs(ms.AnalType);
                HighwayData.TotalSegs = 0;
            }
        }

        /// <summary>
        /// Updates the instance of ProjectData Class given the Class combo on the frmProjProp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            // List index 0 to 2 maps to Class 1 to 3, so picking "3" at index 2 stores 3. This
            // depends on the "1", "2", "3" item order set in InitializeComponent.
            ms.Class = cboClass.SelectedIndex + 1;
        }
        /// <summary>
        /// Maximizes the ProjectData Window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Project_Data_Load(object sender, System.EventArgs e)
		{
			// InitializeComponent already sets the same state, and it is applied again here when
			// the form loads.
			this.WindowState = FormWindowState.Maximized;
		}

		/// <summary>
		/// Saves the form data before closing
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmProjProp_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The save result becomes the static SaveFormDataSuccess, so code outside the form can
			// read it after the close.
			SaveFormDataSuccess = SaveProjData();
			if (!SaveFormDataSuccess)
			{
				e.Cancel = true;
				// This flag is the main window's, not the form's own static field of the same
				// name.
				mdiMain.CloseFormError = true;
			}
			else
			{
				// Cleared on success so that a failure from an earlier close attempt does not
				// remain set.
				mdiMain.CloseFormError = false;
			}
		}

		/// <summary>
		/// FormClosed follows only a FormClosing that was not cancelled, so Cleanup runs only after
		/// the save result allowed the close.
		/// </summary>
		private void frmProjProp_Closed(object sender, FormClosedEventArgs e)
		{
			Cleanup();
		}

		/// <summary>
		/// Formalities to cleanup if the ProjData window is closed
		/// </summary>
		private void Cleanup()
		{
			// Lets other code see that a new instance may be opened. theProjectData is left as it
			// is.
			IsOpen = false;
			this.Dispose();
		}

		/// <summary>
		/// Disposing ProjData resources at the end of program
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose. base.Dispose runs in
			// both cases and disposes the child controls.
			if (disposing)
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the controls, their help topics in Highplan.chm and the combo item lists. Area
		/// type and study period are wired to Validated, so they run when focus leaves the combo,
		/// while peak direction, analysis type and class are wired to SelectedIndexChanged. Every
		/// item string here must match the literals compared in the handlers and in SaveProjData.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjProp));
			this.gpUserInfo = new System.Windows.Forms.GroupBox();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.lblFileName = new System.Windows.Forms.Label();
			this.txtUserNotes = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtAgency = new System.Windows.Forms.TextBox();
			this.lblAgency = new System.Windows.Forms.Label();
			this.dtpAnalDate = new System.Windows.Forms.DateTimePicker();
			this.lblAnalDate = new System.Windows.Forms.Label();
			this.txtAnalName = new System.Windows.Forms.TextBox();
			this.lblAnalyst = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblAnalysisType = new System.Windows.Forms.Label();
			this.cboAnalysisType = new System.Windows.Forms.ComboBox();
			this.cboStudyPeriod = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtTo = new System.Windows.Forms.TextBox();
			this.txtFrom = new System.Windows.Forms.TextBox();
			this.lblTo = new System.Windows.Forms.Label();
			this.lblFrom = new System.Windows.Forms.Label();
			this.cboPkDir = new System.Windows.Forms.ComboBox();
			this.cboAreaType = new System.Windows.Forms.ComboBox();
			this.lblAreaType = new System.Windows.Forms.Label();
			this.txtOffPkDir = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblPeakDir = new System.Windows.Forms.Label();
			this.txtRoadName = new System.Windows.Forms.TextBox();
			this.lblRoadName = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.lblAreaTypeWarning = new System.Windows.Forms.Label();
			this.cboClass = new System.Windows.Forms.ComboBox();
			this.lblClass = new System.Windows.Forms.Label();
			this.gpUserInfo.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gpUserInfo
			// 
			this.gpUserInfo.Controls.Add(this.txtFileName);
			this.gpUserInfo.Controls.Add(this.lblFileName);
			this.gpUserInfo.Controls.Add(this.txtUserNotes);
			this.gpUserInfo.Controls.Add(this.label6);
			this.gpUserInfo.Controls.Add(this.txtAgency);
			this.gpUserInfo.Controls.Add(this.lblAgency);
			this.gpUserInfo.Controls.Add(this.dtpAnalDate);
			this.gpUserInfo.Controls.Add(this.lblAnalDate);
			this.gpUserInfo.Controls.Add(this.txtAnalName);
			this.gpUserInfo.Controls.Add(this.lblAnalyst);
			this.helpProvider1.SetHelpKeyword(this.gpUserInfo, "HTML\\HP_FileInfo.htm");
			this.helpProvider1.SetHelpNavigator(this.gpUserInfo, System.Windows.Forms.HelpNavigator.Topic);
			this.gpUserInfo.Location = new System.Drawing.Point(352, 15);
			this.gpUserInfo.Name = "gpUserInfo";
			this.helpProvider1.SetShowHelp(this.gpUserInfo, true);
			this.gpUserInfo.Size = new System.Drawing.Size(274, 209);
			this.gpUserInfo.TabIndex = 1;
			this.gpUserInfo.TabStop = false;
			this.gpUserInfo.Text = "File Information";
			// 
			// txtFileName
			// 
			this.txtFileName.BackColor = System.Drawing.SystemColors.Info;
			this.helpProvider1.SetHelpKeyword(this.txtFileName, "HTML\\HP_FileInfo.htm");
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
			this.helpProvider1.SetHelpKeyword(this.txtUserNotes, "HTML\\HP_FileInfo.htm");
			this.helpProvider1.SetHelpNavigator(this.txtUserNotes, System.Windows.Forms.HelpNavigator.Topic);
			this.txtUserNotes.Location = new System.Drawing.Point(87, 128);
			this.txtUserNotes.Multiline = true;
			this.txtUserNotes.Name = "txtUserNotes";
			this.helpProvider1.SetShowHelp(this.txtUserNotes, true);
			this.txtUserNotes.Size = new System.Drawing.Size(171, 66);
			this.txtUserNotes.TabIndex = 9;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(9, 131);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(35, 13);
			this.label6.TabIndex = 8;
			this.label6.Text = "Notes";
			// 
			// txtAgency
			// 
			this.helpProvider1.SetHelpKeyword(this.txtAgency, "HTML\\HP_FileInfo.htm");
			this.helpProvider1.SetHelpNavigator(this.txtAgency, System.Windows.Forms.HelpNavigator.Topic);
			this.txtAgency.Location = new System.Drawing.Point(87, 102);
			this.txtAgency.MaxLength = 40;
			this.txtAgency.Name = "txtAgency";
			this.helpProvider1.SetShowHelp(this.txtAgency, true);
			this.txtAgency.Size = new System.Drawing.Size(171, 20);
			this.txtAgency.TabIndex = 7;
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
			this.helpProvider1.SetHelpKeyword(this.dtpAnalDate, "HTML\\HP_FileInfo.htm");
			this.helpProvider1.SetHelpNavigator(this.dtpAnalDate, System.Windows.Forms.HelpNavigator.Topic);
			this.dtpAnalDate.Location = new System.Drawing.Point(87, 75);
			this.dtpAnalDate.Name = "dtpAnalDate";
			this.helpProvider1.SetShowHelp(this.dtpAnalDate, true);
			this.dtpAnalDate.Size = new System.Drawing.Size(171, 20);
			this.dtpAnalDate.TabIndex = 5;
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
			this.helpProvider1.SetHelpKeyword(this.txtAnalName, "HTML\\HP_FileInfo.htm");
			this.helpProvider1.SetHelpNavigator(this.txtAnalName, System.Windows.Forms.HelpNavigator.Topic);
			this.txtAnalName.Location = new System.Drawing.Point(87, 49);
			this.txtAnalName.MaxLength = 40;
			this.txtAnalName.Name = "txtAnalName";
			this.helpProvider1.SetShowHelp(this.txtAnalName, true);
			this.txtAnalName.Size = new System.Drawing.Size(171, 20);
			this.txtAnalName.TabIndex = 3;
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
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cboClass);
			this.groupBox1.Controls.Add(this.lblClass);
			this.groupBox1.Controls.Add(this.lblAnalysisType);
			this.groupBox1.Controls.Add(this.cboAnalysisType);
			this.groupBox1.Controls.Add(this.cboStudyPeriod);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtTo);
			this.groupBox1.Controls.Add(this.txtFrom);
			this.groupBox1.Controls.Add(this.lblTo);
			this.groupBox1.Controls.Add(this.lblFrom);
			this.groupBox1.Controls.Add(this.cboPkDir);
			this.groupBox1.Controls.Add(this.cboAreaType);
			this.groupBox1.Controls.Add(this.lblAreaType);
			this.groupBox1.Controls.Add(this.txtOffPkDir);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.lblPeakDir);
			this.groupBox1.Controls.Add(this.txtRoadName);
			this.groupBox1.Controls.Add(this.lblRoadName);
			this.helpProvider1.SetHelpKeyword(this.groupBox1, "");
			this.helpProvider1.SetHelpNavigator(this.groupBox1, System.Windows.Forms.HelpNavigator.Topic);
			this.groupBox1.Location = new System.Drawing.Point(12, 15);
			this.groupBox1.Name = "groupBox1";
			this.helpProvider1.SetShowHelp(this.groupBox1, true);
			this.groupBox1.Size = new System.Drawing.Size(325, 242);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Roadway Information";
			// 
			// lblAnalysisType
			// 
			this.lblAnalysisType.AutoSize = true;
			this.lblAnalysisType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAnalysisType.ForeColor = System.Drawing.Color.Red;
			this.lblAnalysisType.Location = new System.Drawing.Point(6, 189);
			this.lblAnalysisType.Name = "lblAnalysisType";
			this.lblAnalysisType.Size = new System.Drawing.Size(84, 13);
			this.lblAnalysisType.TabIndex = 15;
			this.lblAnalysisType.Text = "Type of Analysis";
			// 
			// cboAnalysisType
			// 
			this.cboAnalysisType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAnalysisType.FormattingEnabled = true;
			this.helpProvider1.SetHelpKeyword(this.cboAnalysisType, "HTML\\HP_AnalysisType.htm");
			this.helpProvider1.SetHelpNavigator(this.cboAnalysisType, System.Windows.Forms.HelpNavigator.Topic);
			this.cboAnalysisType.Items.AddRange(new object[] {
            "Two-Lane Segment",
            "Multilane Segment",
            "Two-Lane Facility"});
			this.cboAnalysisType.Location = new System.Drawing.Point(112, 186);
			this.cboAnalysisType.Name = "cboAnalysisType";
			this.helpProvider1.SetShowHelp(this.cboAnalysisType, true);
			this.cboAnalysisType.Size = new System.Drawing.Size(201, 21);
			this.cboAnalysisType.TabIndex = 14;
			this.cboAnalysisType.SelectedIndexChanged += new System.EventHandler(this.cboAnalysisType_SelectedIndexChanged);
			// 
			// cboStudyPeriod
			// 
			this.cboStudyPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStudyPeriod.FormattingEnabled = true;
			this.helpProvider1.SetHelpKeyword(this.cboStudyPeriod, "HTML\\HP_StudyPeriod.htm");
			this.helpProvider1.SetHelpNavigator(this.cboStudyPeriod, System.Windows.Forms.HelpNavigator.Topic);
			this.cboStudyPeriod.Items.AddRange(new object[] {
            "Standard K",
            "Kother",
            "Dir Hr Demand Vol"});
			this.cboStudyPeriod.Location = new System.Drawing.Point(112, 159);
			this.cboStudyPeriod.Name = "cboStudyPeriod";
			this.helpProvider1.SetShowHelp(this.cboStudyPeriod, true);
			this.cboStudyPeriod.Size = new System.Drawing.Size(201, 21);
			this.cboStudyPeriod.TabIndex = 13;
			this.cboStudyPeriod.Validated += new System.EventHandler(this.cboStudyPeriod_Validated);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 162);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(67, 13);
			this.label2.TabIndex = 12;
			this.label2.Text = "Study Period";
			// 
			// txtTo
			// 
			this.helpProvider1.SetHelpKeyword(this.txtTo, "HTML\\HP_FromTo.htm");
			this.helpProvider1.SetHelpNavigator(this.txtTo, System.Windows.Forms.HelpNavigator.Topic);
			this.txtTo.Location = new System.Drawing.Point(229, 52);
			this.txtTo.Name = "txtTo";
			this.helpProvider1.SetShowHelp(this.txtTo, true);
			this.txtTo.Size = new System.Drawing.Size(84, 20);
			this.txtTo.TabIndex = 5;
			// 
			// txtFrom
			// 
			this.helpProvider1.SetHelpKeyword(this.txtFrom, "HTML\\HP_FromTo.htm");
			this.helpProvider1.SetHelpNavigator(this.txtFrom, System.Windows.Forms.HelpNavigator.Topic);
			this.txtFrom.Location = new System.Drawing.Point(112, 53);
			this.txtFrom.Name = "txtFrom";
			this.helpProvider1.SetShowHelp(this.txtFrom, true);
			this.txtFrom.Size = new System.Drawing.Size(85, 20);
			this.txtFrom.TabIndex = 3;
			// 
			// lblTo
			// 
			this.lblTo.AutoSize = true;
			this.lblTo.Location = new System.Drawing.Point(203, 56);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(20, 13);
			this.lblTo.TabIndex = 4;
			this.lblTo.Text = "To";
			// 
			// lblFrom
			// 
			this.lblFrom.AutoSize = true;
			this.lblFrom.Location = new System.Drawing.Point(6, 56);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(30, 13);
			this.lblFrom.TabIndex = 2;
			this.lblFrom.Text = "From";
			// 
			// cboPkDir
			// 
			this.cboPkDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPkDir.FormattingEnabled = true;
			this.helpProvider1.SetHelpKeyword(this.cboPkDir, "HTML\\HP_PeakDirection.htm");
			this.helpProvider1.SetHelpNavigator(this.cboPkDir, System.Windows.Forms.HelpNavigator.Topic);
			this.cboPkDir.Items.AddRange(new object[] {
            "Northbound",
            "Southbound",
            "Westbound",
            "Eastbound"});
			this.cboPkDir.Location = new System.Drawing.Point(112, 106);
			this.cboPkDir.Name = "cboPkDir";
			this.helpProvider1.SetShowHelp(this.cboPkDir, true);
			this.cboPkDir.Size = new System.Drawing.Size(201, 21);
			this.cboPkDir.TabIndex = 9;
			this.cboPkDir.SelectedIndexChanged += new System.EventHandler(this.cboPkDir_SelectedIndexChanged);
			// 
			// cboAreaType
			// 
			this.cboAreaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAreaType.FormattingEnabled = true;
			this.helpProvider1.SetHelpKeyword(this.cboAreaType, "HTML\\HP_AreaType.htm");
			this.helpProvider1.SetHelpNavigator(this.cboAreaType, System.Windows.Forms.HelpNavigator.Topic);
			this.cboAreaType.Items.AddRange(new object[] {
            "Large/Other Urbanized",
            "Transitioning/Urban",
            "Rural Developed",
            "Rural Undeveloped"});
			this.cboAreaType.Location = new System.Drawing.Point(112, 79);
			this.cboAreaType.Name = "cboAreaType";
			this.helpProvider1.SetShowHelp(this.cboAreaType, true);
			this.cboAreaType.Size = new System.Drawing.Size(201, 21);
			this.cboAreaType.TabIndex = 7;
			this.cboAreaType.Validated += new System.EventHandler(this.cboAreaType_Validated);
			// 
			// lblAreaType
			// 
			this.lblAreaType.AutoSize = true;
			this.lblAreaType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAreaType.ForeColor = System.Drawing.Color.Red;
			this.lblAreaType.Location = new System.Drawing.Point(6, 83);
			this.lblAreaType.Name = "lblAreaType";
			this.lblAreaType.Size = new System.Drawing.Size(56, 13);
			this.lblAreaType.TabIndex = 6;
			this.lblAreaType.Text = "Area Type";
			// 
			// txtOffPkDir
			// 
			this.txtOffPkDir.BackColor = System.Drawing.SystemColors.Info;
			this.helpProvider1.SetHelpKeyword(this.txtOffPkDir, "HTML\\HP_PeakDirection.htm");
			this.helpProvider1.SetHelpNavigator(this.txtOffPkDir, System.Windows.Forms.HelpNavigator.Topic);
			this.txtOffPkDir.Location = new System.Drawing.Point(112, 133);
			this.txtOffPkDir.Name = "txtOffPkDir";
			this.txtOffPkDir.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.txtOffPkDir, true);
			this.txtOffPkDir.Size = new System.Drawing.Size(201, 20);
			this.txtOffPkDir.TabIndex = 11;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 136);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(94, 13);
			this.label1.TabIndex = 10;
			this.label1.Text = "Off Peak Direction";
			// 
			// lblPeakDir
			// 
			this.lblPeakDir.AutoSize = true;
			this.lblPeakDir.Location = new System.Drawing.Point(6, 109);
			this.lblPeakDir.Name = "lblPeakDir";
			this.lblPeakDir.Size = new System.Drawing.Size(77, 13);
			this.lblPeakDir.TabIndex = 8;
			this.lblPeakDir.Text = "Peak Direction";
			// 
			// txtRoadName
			// 
			this.helpProvider1.SetHelpKeyword(this.txtRoadName, "HTML\\HP_RoadName.htm");
			this.helpProvider1.SetHelpNavigator(this.txtRoadName, System.Windows.Forms.HelpNavigator.Topic);
			this.txtRoadName.Location = new System.Drawing.Point(112, 27);
			this.txtRoadName.MaxLength = 40;
			this.txtRoadName.Name = "txtRoadName";
			this.helpProvider1.SetShowHelp(this.txtRoadName, true);
			this.txtRoadName.Size = new System.Drawing.Size(201, 20);
			this.txtRoadName.TabIndex = 1;
			// 
			// lblRoadName
			// 
			this.lblRoadName.AutoSize = true;
			this.lblRoadName.Location = new System.Drawing.Point(6, 30);
			this.lblRoadName.Name = "lblRoadName";
			this.lblRoadName.Size = new System.Drawing.Size(79, 13);
			this.lblRoadName.TabIndex = 0;
			this.lblRoadName.Text = "Highway Name";
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "Highplan.chm";
			// 
			// lblAreaTypeWarning
			// 
			this.lblAreaTypeWarning.AutoSize = true;
			this.lblAreaTypeWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAreaTypeWarning.ForeColor = System.Drawing.Color.Red;
			this.lblAreaTypeWarning.Location = new System.Drawing.Point(12, 300);
			this.lblAreaTypeWarning.Name = "lblAreaTypeWarning";
			this.lblAreaTypeWarning.Size = new System.Drawing.Size(557, 45);
			this.lblAreaTypeWarning.TabIndex = 22;
			this.lblAreaTypeWarning.Text = resources.GetString("lblAreaTypeWarning.Text");
			// 
			// cboClass
			// 
			this.cboClass.FormattingEnabled = true;
			this.cboClass.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
			this.cboClass.Location = new System.Drawing.Point(112, 213);
			this.cboClass.Name = "cboClass";
			this.cboClass.Size = new System.Drawing.Size(51, 21);
			this.cboClass.TabIndex = 17;
			this.cboClass.Text = "1";
			this.cboClass.Visible = false;
			this.cboClass.SelectedIndexChanged += new System.EventHandler(this.cboClass_SelectedIndexChanged);
			// 
			// lblClass
			// 
			this.lblClass.AutoSize = true;
			this.lblClass.Location = new System.Drawing.Point(6, 216);
			this.lblClass.Name = "lblClass";
			this.lblClass.Size = new System.Drawing.Size(32, 13);
			this.lblClass.TabIndex = 16;
			this.lblClass.Text = "Class";
			this.lblClass.Visible = false;
			// 
			// frmProjProp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(638, 354);
			this.ControlBox = false;
			this.Controls.Add(this.lblAreaTypeWarning);
			this.Controls.Add(this.gpUserInfo);
			this.Controls.Add(this.groupBox1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProjProp";
			this.Text = "Project Properties";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProjProp_Closing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProjProp_Closed);
			this.Load += new System.EventHandler(this.Project_Data_Load);
			this.gpUserInfo.ResumeLayout(false);
			this.gpUserInfo.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
