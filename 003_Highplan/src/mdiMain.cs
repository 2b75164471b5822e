/*
 * Runs the program's main window. It holds the project's data objects (project, highway, segment,
 * segment and intersection lists, service volumes), shows one input or result screen at a time as
 * a child window, and handles New, Open, Save, Save As, print, help and screen navigation. Before
 * showing a screen, the loaders close all child windows, stop if CloseFormError is set, mark the
 * matching navigation button and hand the current data objects to the new screen. Opening or
 * starting a file replaces the data objects with fresh ones before any screen is built from them.
 * Saving goes through SaveOrNot, FileSave and FileSaveAs, which report a failure or cancel through
 * the static FileSaveError flag; callers read that flag and then clear it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Highplan
{
	public class mdiMain : ValidatingMdiParent
	{
		// Global SaveForm fields
		static public bool SaveFormDataSuccess = false;
		/// <summary>
		/// Checked after CloseAllScreens by NewFile and the screen loaders, and at the start of
		/// FileSaveSelected; when it is true they return without going on. Nothing in this class
		/// sets it.
		/// </summary>
		static public bool CloseFormError = false;
		static public bool CellDataError = false;
		/// <summary>
		/// Callers of SaveOrNot read this after the prompt and then reset it to false, so it only
		/// describes the latest save attempt.
		/// </summary>
		static public bool FileSaveError = false;  // used to indicate error /cancel of Save File dialog
		static public bool FileOpenError = false;  // used to indicate error /cancel of Open File dialog

		static public bool WriteResultsToXMLfile = false;   // indicates that results were calcd & displayed

		// Standard Data Objects
		private ProjectData theProjectData;
		/// <summary>
		/// Screens get these references in their constructors. FileOpen and NewFile swap in new
		/// instances only after calling CloseAllScreens.
		/// </summary>
		private HighwayData theHighwayData;
		private SegmentData theSegmentData;
		private List<SegmentData> theSegmentList;
		private List<IntersectionData> theIntersectList;
		/// <summary>
		/// Filled through ref by the service volume calculations and written with each save.
		/// Opening a file or starting a new one sets it to a fresh instance, and the file reader is
		/// not given it.
		/// </summary>
		private ServiceVolumes theServiceVolumes;

		private System.ComponentModel.IContainer components;
		//Toolstrip
		private MenuStrip menuStrip;
		private ToolStrip toolStrip;
		#region MenuStrip - Toolstrips
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator3; 
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem printSetupToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripSeparator toolStripSeparator8;
		#endregion
		#region File Menu
		private ToolStripMenuItem fileMenu;
		private ToolStripMenuItem newToolStripMenuItem;
		private ToolStripMenuItem openToolStripMenuItem;
		private ToolStripMenuItem saveToolStripMenuItem;
		private ToolStripMenuItem saveAsToolStripMenuItem;
		private ToolStripMenuItem printToolStripMenuItem;
		private ToolStripMenuItem printPreviewToolStripMenuItem;
		private ToolStripMenuItem exitToolStripMenuItem;
		#endregion
		#region Edit Menu
		private ToolStripMenuItem editMenu;
		private ToolStripMenuItem undoToolStripMenuItem;
		private ToolStripMenuItem redoToolStripMenuItem;
		private ToolStripMenuItem cutToolStripMenuItem;
		private ToolStripMenuItem copyToolStripMenuItem;
		private ToolStripMenuItem pasteToolStripMenuItem;
		private ToolStripMenuItem selectAllToolStripMenuItem;
		#endregion
		#region View Menu
		private ToolStripMenuItem viewMenu;
		private ToolStripMenuItem toolBarToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem MenuItemProjProp;
		private ToolStripMenuItem MenuItemHighwayData;
		private ToolStripMenuItem MenuItemServiceVols;
		#endregion
		#region Help Menu
		private ToolStripMenuItem helpMenu;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private ToolStripMenuItem MenuItemHelpFile;
		private ToolStripMenuItem MenuItemHelpIndex;
		#endregion
		#region Toolstrip Icones
		private ToolStripButton newToolStripButton;
		private ToolStripButton openToolStripButton;
		private ToolStripButton saveToolStripButton;
		private ToolStripButton printToolStripButton;
		private ToolStripButton printPreviewToolStripButton;
		private ToolStripButton helpToolStripButton;
		private ToolTip toolTip1;
		private ToolStripTextBox tsFileName;
		#endregion
		#region Toolstrip Navigation
		private ToolStrip tsScreenNavigation;
		private ToolStripButton tsbBack;
		private ToolStripSeparator tsbSep1;
		private ToolStripButton tsbProperties;
		private ToolStripSeparator tsbSep2;
		private ToolStripButton tsbHighwayData;
		private ToolStripSeparator tsbSep3;
		private ToolStripButton tsbSegIntData;
		private ToolStripSeparator tsbSep4;
		private ToolStripButton tsbLOSresults;
		private ToolStripSeparator tsbSep5;
		private ToolStripButton tsbSerVol;
		private ToolStripSeparator tsbSep6;
		private ToolStripButton tsbNext;
		#endregion
		/// <summary>
		/// Runs FileSaveSelected. It is enabled only when the highway data screen is shown;
		/// SetFormTabs and the other screen loaders turn it off.
		/// </summary>
		private ToolStripButton tsbLOS;


		//Toolstrip
		#region Navigation Toolbar Toolstrips
		public bool tsbHighwayDataVisible
		{
			get { return tsbHighwayData.Visible; }
			set { tsbHighwayData.Visible = value; }
		}
		public bool tsbSegIntDataVisible
		{
			get { return tsbSegIntData.Visible; }
			set { tsbSegIntData.Visible = value; }
		}
		public bool tsbLOSresultsVisible
		{
			get { return tsbLOSresults.Visible; }
			set { tsbLOSresults.Visible = value; }
		}
		/// <summary>
		/// This wraps Enabled rather than Visible, so the LOS button stays on the toolbar and is
		/// only greyed out.
		/// </summary>
		public bool tsbLOSEnable
		{
			get { return tsbLOS.Enabled; }
			set { tsbLOS.Enabled = value; }
		}
		public bool tsbSep2Visible
		{
			get { return tsbSep2.Visible; }
			set { tsbSep2.Visible = value; }
		}
		public bool tsbSep3Visible
		{
			get { return tsbSep3.Visible; }
			set { tsbSep3.Visible = value; }
		}
		public bool tsbSep4Visible
		{
			get { return tsbSep4.Visible; }
			set { tsbSep4.Visible = value; }
		}
		#endregion
		/// <summary>
		/// The constructor sets this to the instance being built. SetFormTabs reaches the toolbar
		/// through it, so SetFormTabs needs a constructed mdiMain.
		/// </summary>
		public static mdiMain theMain;

		//Invokes constructor for Text Input Operating Screens
		public mdiMain(ProjectData inPropData, HighwayData inHwyData,
						SegmentData inSegData,
						List<SegmentData> inSegList,
						List<IntersectionData> inIntList,
						ServiceVolumes inServVols)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// keep the passed data objects
			theProjectData = inPropData;
			// Only references are kept. The screens and calculations work on these objects until
			// FileOpen or NewFile replaces them.
			theHighwayData = inHwyData;
			theSegmentData = inSegData;
			theSegmentList = inSegList;
			theIntersectList = inIntList;
			theServiceVolumes = inServVols;

			theMain = this;  // to reference mdiMain methods from other screens
		}

		/// <summary>
		/// Runs when the window first loads. It shows the current static file name, sets the
		/// navigation buttons for the project's analysis type, then opens Project Properties as the
		/// first screen.
		/// </summary>
		private void mdiMain_Load(object sender, EventArgs e)
		{
			// Display the name of the last saved file  as subheading
			tsFileName.Text = ProjectData.FileName; 
			SetFormTabs(theProjectData.AnalType);   //de-clutter screen options
			LoadProjPropScreen();
		}

		#region File Opening, Saving, Closing... routines

		/// <summary>
		/// SaveOrNot may save the current data first, and a failed or cancelled save stops the
		/// open. The recent-files picker then either names a file or leaves the name empty, which
		/// falls through to a standard Open dialog. Both routes close all screens, replace every
		/// data object with defaults, read the file into them and show Project Properties.
		/// FileOpenError ends true when the picker or dialog is cancelled, the file is missing or
		/// the read throws, and false after a successful read.
		/// </summary>
		public void FileOpen(System.Object sender, System.EventArgs e)
		{
			// If an active charcter data input file exists prompt for save
			DialogResult result = SaveOrNot();
			switch (result)
			{
				// Cancel on the save prompt leaves the current project open and untouched.
				case DialogResult.Cancel:
					FileSaveError = false;
					break;
				default:
					// A Yes answer whose save failed or was cancelled also aborts, so unsaved data
					// is not thrown away.
					if (FileSaveError == true)
					{
						FileSaveError = false;
						break;
					}
					else
					{   //  bring up the mru filenames for selection to open
						//   proceed to open file
						frmSelectFile theForm = new frmSelectFile();
						// The picker is modal; its CancelWasPressed, SelectedMru and Mrus are read
						// after it closes.
						theForm.ShowDialog();
						if (theForm.CancelWasPressed)
						{   // abort the open
							FileOpenError = true;
							break;
						}
						//  possible that no filename is selected, then open another from OpenFileDialog
						if (theForm.SelectedMru.Length > 0)
						{   // if the file does not exist then display message
							if (!File.Exists(theForm.SelectedMru))
							{
								// No is the default button, so pressing Enter keeps the entry in
								// the list.
								DialogResult answerYN = MessageBox.Show(theForm.SelectedMru + "\r\nCannot be found\r\n\r\nDo you want to remove this filename from the Most recently Used File list?",
									"File does not exist", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
									MessageBoxDefaultButton.Button2);
								{
									if (answerYN == DialogResult.Yes)
										theForm.Mrus.DeleteFilePath(theForm.SelectedMru);
								}
								FileOpenError = true;
								break;
							}

							// The screens are closed and the data reset only after the file is
							// known to exist, so a missing file leaves the current project as it
							// was.
							CloseAllScreens();
							//reset CharDataInputValues & HighwayDataValues to defaults. 
							theProjectData = new ProjectData();
							theSegmentList = new List<SegmentData>();
							// The highway class default is the one for the default area type,
							// looked up by the area type's integer value.
							theHighwayData = new HighwayData(ParmRanges.AnalTypeDefault, ParmRanges.AreaTypeDefault,
									ParmRanges.HighwayClassDefault[(int)ParmRanges.AreaTypeDefault]);
							theSegmentData = new SegmentData();
							theIntersectList = new List<IntersectionData>();
							theServiceVolumes = new ServiceVolumes();

							// The file is recorded in the recent-files list before the read, so it
							// stays listed even if the read below throws.
							theForm.Mrus.ReportFileBeingOpenedOrSavedOrClosed(theForm.SelectedMru);

							try
							{
								// The static name is set before the read because the reader is
								// handed ProjectData.FileName, and a later FileSave writes back to
								// that same name.
								ProjectData.FileName = theForm.SelectedMru;
								HighplanXmlFile aOpenXHP = new HighplanXmlFile();
								aOpenXHP.ReadProjectFile(ProjectData.FileName, ref theProjectData,
										ref theHighwayData, theSegmentData, theSegmentList, theIntersectList);
								tsFileName.Text = ProjectData.FileName;
								LoadProjPropScreen();
								FileOpenError = false;
							}
							catch (Exception exp)
							{
								MessageBox.Show("Error: Could not read file from disk. File Read Error: " + exp.Message);
								// The data read so far is not the file's, so a later Save asks for a name.
								ProjectData.FileName = "untitled.xhp";
								FileOpenError = true;
							}
						}
						else
						{   // select another XHP file
							// With no recent file chosen, the Open dialog starts in the last
							// directory used, or in ProjectData.FilePath when none is recorded.
							String directoryName = UtilMostRecentlyUsedDirectory.GetMostRecentlyUsedDirectory();

							OpenFileDialog openIt = new OpenFileDialog();

							if (String.IsNullOrEmpty(directoryName))
							{
								openIt.InitialDirectory = (ProjectData.FilePath);
							}
							else
							{
								openIt.InitialDirectory = directoryName;
							}
							openIt.Filter = "XHP Files (*.xhp)|*.xhp|All Files (*.*)|*.*";
							// RestoreDirectory puts the process's current directory back after the
							// dialog closes; the chosen folder is kept through
							// UtilMostRecentlyUsedDirectory instead.
							openIt.RestoreDirectory = true;

							//   proceed to open file
							if (openIt.ShowDialog(this) == DialogResult.OK)
							{
								try
								{
									// The folder is remembered before anything is read, so the
									// next Open starts there even when this read fails.
									UtilMostRecentlyUsedDirectory.SetMostRecentlyUsedDirectory(Path.GetDirectoryName(openIt.FileName));
									CloseAllScreens();
									//reset CharDataInputValues & HighwayDataValues to defaults. 
									theProjectData = new ProjectData();
									theHighwayData = new HighwayData(ParmRanges.AnalTypeDefault, ParmRanges.AreaTypeDefault,
											ParmRanges.HighwayClassDefault[(int)ParmRanges.AreaTypeDefault]);
									theSegmentData = new SegmentData();
									theSegmentList = new List<SegmentData>();
									theIntersectList = new List<IntersectionData>();
									theServiceVolumes = new ServiceVolumes();

									ProjectData.FileName = openIt.FileName;
									HighplanXmlFile aOpenXHP = new HighplanXmlFile();
									theForm.Mrus.ReportFileBeingOpenedOrSavedOrClosed(openIt.FileName);
									aOpenXHP.ReadProjectFile(ProjectData.FileName, ref theProjectData,
										ref theHighwayData, theSegmentData, theSegmentList, theIntersectList);
									tsFileName.Text = ProjectData.FileName;
									LoadProjPropScreen();    // form look
									FileOpenError = false;
								}
								catch (Exception exp)
								{
									MessageBox.Show("Error: Could not read file from disk. File Read Error: " + exp.Message);
									// The data read so far is not the file's, so a later Save asks for a name.
									ProjectData.FileName = "untitled.xhp";
									FileOpenError = true;
								}
							}
							else
							{
								FileOpenError = true;   // user canceled the Open File
								break;
							}
						}
					}
					break;
			}
		}

		// Handles Alt-S and Save button
		private void FileSave(object sender, System.EventArgs e)
		{
			// A name that was never chosen by the user, such as the "untitled.xhp" that FileOpen
			// sets after a failed read, sends the save through FileSaveAs so a real path is
			// picked.
			if (ProjectData.FileName == "untitled.xhp" || ProjectData.FileName == "preview.xml")
			{   // first save cannot be a "Save", must be a "Save As"
				FileSaveAs(null, null);
			}
			else
			{   //  save to filename
				// Any exception from validation, from copying screen values or from writing the
				// file lands in the catch below and is reported as invalid data. FileSaveError
				// then tells the callers of SaveOrNot to abort.
				try
				{
					// This commits the pending edit in the focused control before the screen's data is
					// copied into the model objects.
					ValidateOpenScreen();
					// command current data into charinput and highway parms
					if (frmProjProp.IsOpen)
					{
						// Only the input screen now open holds edits that have not reached the
						// model objects, so its data is copied in before writing.
						if (frmProjProp.theProjectData != null)
							frmProjProp.theProjectData.SaveProjData();
					}
					else if (frmSegmentData.IsOpen && frmSegmentData.theHighwayData != null)
					{
						frmSegmentData.theHighwayData.SaveData();
					}

					// write characterized data to file
					HighplanXmlFile theSaveXHP = new HighplanXmlFile();
					// The false argument is the one that LoadPrintPreviewScreen passes as true for
					// its preview copy.
					theSaveXHP.WriteProjectFile(ProjectData.FileName, false, theProjectData,
						theHighwayData, theSegmentData,
						theSegmentList, theIntersectList, theServiceVolumes);
					FileSaveError = false;
					// Clearing the dirty flags after the write stops FormClosing from asking
					// again. This step is skipped when the write throws.
					ResetInputChangesTracker();
				}
				catch
				{
					MessageBox.Show(
						"One or more data fields does not contain a valid data entry.  File cannot be saved at this time.",
						"Data Save Error",
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
					FileSaveError = true;
				}
			}
		}

		// Handles Save As
		private void FileSaveAs(object sender, System.EventArgs e)
		{
			// Same steps as FileSave, plus creating highway data when there are no segments and
			// asking for a file name. Cancelling the dialog writes nothing and sets FileSaveError.
			try
			{
				ValidateOpenScreen();
				// command current data into charinput and highway parms
				if (frmProjProp.IsOpen)
				{
					if (frmProjProp.theProjectData != null)
						frmProjProp.theProjectData.SaveProjData();
				}
				else if (frmSegmentData.IsOpen && frmSegmentData.theHighwayData != null)
				{
					frmSegmentData.theHighwayData.SaveData();
				}

				// create highway data when a new highway segment is created
				if (HighwayData.TotalSegs == 0)
					DataSetInitializer.CreateHighwayData(theProjectData, ref theHighwayData,
						ref theSegmentData, ref theSegmentList, ref theIntersectList);

				//write characterized data to file
				SaveFileDialog saveIt = new SaveFileDialog();
				// Project filepath is used because it is established at New file, 
				//     and established for all other file options		 
				ProjectData.FilePath = Path.GetDirectoryName(ProjectData.FileName);
				// The dialog opens in the directory of the current file name, which is also stored
				// in ProjectData.FilePath for FileOpen's fallback.
				saveIt.InitialDirectory = ProjectData.FilePath;
				saveIt.Filter = "XHP Files (*.xhp)|*.xhp|All Files (*.*)|*.*";
				if (saveIt.ShowDialog(this) == DialogResult.OK)
				{
					// The chosen name is recorded in the recent-files list before the write, so it
					// is listed even if writing throws.
					UtilMostRecentlyUsedFiles Mrus = new UtilMostRecentlyUsedFiles();
					Mrus.ReportFileBeingOpenedOrSavedOrClosed(saveIt.FileName);

					// ProjectData.FileName changes before the write. After a failed write, a later
					// Save goes to the new name without a dialog.
					ProjectData.FileName = saveIt.FileName;
					HighplanXmlFile theSaveXHP = new HighplanXmlFile();
					theSaveXHP.WriteProjectFile(ProjectData.FileName, false, theProjectData,
									theHighwayData, theSegmentData,
									theSegmentList, theIntersectList, theServiceVolumes);
					// display new filename to main minor title
					tsFileName.Text = ProjectData.FileName;
					FileSaveError = false;
					ResetInputChangesTracker();
				}
				else
				{
					FileSaveError = true;
				}
			}
			catch
			{
				MessageBox.Show(
					"One or more data fields does not contain a valid data entry.  File cannot be saved at this time.",
					"Data Save Error",
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				FileSaveError = true;
			}
		}

		/// <summary>
		/// Each of the three static trackers is tested for null before it is marked clean.
		/// mdiMain_FormClosing reads the same three to decide whether to ask about saving.
		/// </summary>
		private void ResetInputChangesTracker()
		{
			if (frmProjProp.InputChangesTracker != null)
				frmProjProp.InputChangesTracker.SetAsClean();
			if (frmSegmentData.InputChangesTracker != null)
				frmSegmentData.InputChangesTracker.SetAsClean();
			if (frmFacilityData.InputChangesTracker != null)
				frmFacilityData.InputChangesTracker.SetAsClean();
		}

		#region Toolstrip Events
		// New File
		private void newToolStripButton_Click(object sender, EventArgs e)
		{
			// No continues without saving. Cancel, or Yes with a failed or cancelled save, keeps
			// the current project, and the flag is cleared so the next command starts clean.
			DialogResult result = SaveOrNot() ;
			if (result == DialogResult.Cancel || FileSaveError == true)
			{
				FileSaveError = false;
				return;
			}
			NewFile();
		}
		// New file
		private void newToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Same rule as the New toolbar button.
			DialogResult result = SaveOrNot();
			if (result == DialogResult.Cancel || FileSaveError == true)
			{
				FileSaveError = false;
				return;
			}
			NewFile();
		}

		// Exit
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Closing the main window asks to save (FormClosing) and then ends the program
			// (FormClosed); under Mono the save prompt cannot show once Application.Exit has begun.
			Close();
		}

		// Paste - under construction
		private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			return;
		}

		// Cut - under construction
		private void cutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			return;
		}

		// Copy - under construction
		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			return;
		}

		// Toolbar
		private void toolBarToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// CheckOnClick flips Checked before Click runs, so the toolbar follows the menu tick.
			toolStrip.Visible = toolBarToolStripMenuItem.Checked;
		}

		// About
		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmAbout formAbout = new frmAbout();
			formAbout.ShowDialog();
		}
		#endregion

		// Close all screens
		private void CloseAllScreens()
		{
			// MdiChildren returns an array, so closing forms inside the loop does not change what
			// is being walked. This method does not touch CloseFormError; callers read it
			// afterwards.
			foreach (Form form in MdiChildren)
			{
				Form childFrm = form;
				childFrm.Close();
			}
		}

		private void NewFile()
		{
			// If a screen could not close, CloseFormError stops the reset before any data is
			// replaced.
			CloseAllScreens();
			if (CloseFormError)
				return;
			//reset CharDataInputValues & HighwayDataValues to defaults. 
			theProjectData = new ProjectData();
			// CreateHighwayData gets the fresh project and replaces the highway, segment and both
			// list references through ref.
			DataSetInitializer.CreateHighwayData(theProjectData, ref theHighwayData, 
								ref theSegmentData, ref theSegmentList, ref theIntersectList);
			// A new project holds no service volumes until they are computed for it.
			theServiceVolumes = new ServiceVolumes();
			// display new filename to main minor title
			tsFileName.Text = ProjectData.FileName;
			LoadProjPropScreen();
		}

		#endregion

		/// <summary>
		/// With show false, the current screens stay open and the form is built and parented but
		/// not shown, though the navigation bar still marks the highway data button. With show
		/// true, it replaces all screens and enables the LOS button.
		/// </summary>
		public void LoadHighwayDataScreen(bool show)
		{
			if (show)
			{
				CloseAllScreens();
				if (CloseFormError)
					return;
			}
			ResetNavigationButtons();
			ResetViewSelectors();
			tsbHighwayData.BackColor = Color.Cyan;
			MenuItemHighwayData.Checked = true;
			tsbBack.Enabled = true;
			tsbNext.Enabled = true;

			// create highway data when a new highway segment is created
			if (HighwayData.TotalSegs == 0)
				DataSetInitializer.CreateHighwayData(theProjectData, ref theHighwayData,
								ref theSegmentData, ref theSegmentList, ref theIntersectList);
				
			// A zero HighwayData.TotalSegs makes CreateHighwayData rebuild the highway, segment
			// and list objects before the screen is given them.
			frmSegmentData frmHighwayData = new frmSegmentData(theProjectData, theHighwayData, theSegmentData);
			frmHighwayData.MdiParent = this;

			// Every analysis type other than TwoLaneSegment gets the multilane title.
			if (theProjectData.AnalType == AnalysisType.TwoLaneSegment)
				frmHighwayData.Text = "Two-Lane Highway Data & LOS Results";
			else
				frmHighwayData.Text = "MultiLane Highway Data & LOS Results";

			if (show)
			{
				frmHighwayData.Show();
				tsbLOS.Enabled = true;
			}
		}

		/// <summary>
		/// Builds the segment and intersection screen from the two lists; show works as in
		/// LoadHighwayDataScreen.
		/// </summary>
		public void LoadSegmentDataScreen(bool show)
		{
			if (show)
			{
				CloseAllScreens();
				if (CloseFormError)
					return;
			}
			ResetNavigationButtons();
			ResetViewSelectors();
			tsbSegIntData.BackColor = Color.Cyan;
			tsbBack.Enabled = true;
			tsbNext.Enabled = true;

			// create highway data when a new highway segment is created
			if (HighwayData.TotalSegs == 0)
				DataSetInitializer.CreateHighwayData(theProjectData, ref theHighwayData,
								ref theSegmentData, ref theSegmentList, ref theIntersectList);

			frmFacilityData frmFacData = new frmFacilityData(theProjectData, theHighwayData,
					theSegmentList, theIntersectList);
			frmFacData.MdiParent = this;
			frmFacData.Text = "Segment & Intersection Data";

			if (show)
			{
				frmFacData.Show();
				// Here show enables the segment button rather than the LOS button.
				tsbSegIntData.Enabled = true;
			}
		}

		/// <summary>
		/// CalcResults runs even when show is false, and always before the form is built, so the
		/// form is made from freshly recalculated data.
		/// </summary>
		public void LoadLOSresultsScreen(bool show)
		{
			if (show)
			{
				CloseAllScreens();
				if (CloseFormError)
					return;
			}
			ResetNavigationButtons();
			ResetViewSelectors();
			tsbLOSresults.BackColor = Color.Cyan;
			tsbBack.Enabled = true;
			tsbNext.Enabled = true;

			// perform LOS calculations
			CalcsCommon.CalcResults(theProjectData, theHighwayData, theSegmentData, 
										theSegmentList, theIntersectList);

			frmLOSResult frmLOS = new frmLOSResult(theProjectData, theHighwayData,
												theSegmentList, theIntersectList);
			frmLOS.MdiParent = this;
			frmLOS.Text = "Segment and Facility LOS Results";

			if (show)
			{
				frmLOS.Show();
				tsbLOSresults.Enabled = true;
			}
		}

		/// <summary>
		/// Project Properties is the first screen in both navigation orders, so Back is off and
		/// Next is on; unlike the other loaders, this one always shows its screen.
		/// </summary>
		private void LoadProjPropScreen()
		{
			CloseAllScreens();
			if (CloseFormError)
				return;
			ResetNavigationButtons();
			ResetViewSelectors();
			tsbProperties.BackColor = Color.Cyan;
			MenuItemProjProp.Checked = true;
			tsbBack.Enabled = false;
			tsbNext.Enabled = true;

			frmProjProp frmCharData = new frmProjProp(theProjectData, theHighwayData);
			frmCharData.MdiParent = this;
			frmCharData.Text = "Project Properties";
			frmCharData.Show();
			tsbLOS.Enabled = false;     // LOS is only for calculated results
		}

		/// <summary>
		/// Service Volumes is the last screen in both navigation orders, so Next is off.
		/// </summary>
		private void LoadServiceVolsScreen()
		{
			CloseAllScreens();
			if (CloseFormError)
				return;
			ResetNavigationButtons();
			ResetViewSelectors();
			tsbSerVol.BackColor = Color.Cyan;
			MenuItemServiceVols.Checked = true;
			tsbBack.Enabled = true;
			tsbNext.Enabled = false;

			// A zero segment count leaves nothing to calculate from, so after the message the user
			// is sent back to Project Properties.
			if (HighwayData.TotalSegs == 0)
			{
				MessageBox.Show("For two-lane and multilane highway segments, " +
					"the highway data screen must be accessed before service volumes can be calculated. " +
					"For two-lane highway facilities, service volume calculations are not yet implemented.",
					"Service Volumes Error",
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				LoadProjPropScreen();
				return;
			}
			// perform calculation of service volumes
			if (theProjectData.AnalType == AnalysisType.TwoLaneSegment)
			{
				// For each supported type, the service volumes are computed first and then
				// CalcResults reruns the results with the same data before the form is built.
				PassingLaneVolumes.ComputePassingLaneVolumes(theProjectData, theHighwayData, theSegmentData,
																	ref theServiceVolumes);
				CalcsCommon.CalcResults(theProjectData, theHighwayData, theSegmentData,
																	theSegmentList, theIntersectList);
			}
			else if (theProjectData.AnalType == AnalysisType.MultilaneSegment)
			{
				CalcsMultiLane.CalcServiceVols(theProjectData, theHighwayData, theSegmentData,
																	ref theServiceVolumes);
				CalcsCommon.CalcResults(theProjectData, theHighwayData, theSegmentData,
															theSegmentList, theIntersectList);
			}
			else
			{   // 2-lane highway facility service volumes are not yet implemented
				// TwoLaneFacility, or any type not matched above, ends here and returns to Project
				// Properties.
				MessageBox.Show("Two-lane highway facility service volume calculations are not yet implemented.",
								"Service Volumes Error",
								MessageBoxButtons.OK, MessageBoxIcon.Stop);
				LoadProjPropScreen();
				return;
			}

			frmServiceVols frmService = new frmServiceVols(theProjectData, theHighwayData, theSegmentData,
													theSegmentList, theServiceVolumes);
			frmService.MdiParent = this;

			frmService.Text = "Service Volumes";
			frmService.Show();
			tsbLOS.Enabled = false;     // LOS is only for calculated results
		}

		/// <summary>
		/// The preview is written to preview.xml in the temp folder with the second argument true.
		/// ProjectData.FileName is not changed, so the next Save still goes to the project file,
		/// and printToolStripMenuItem_Click builds this same path to print from.
		/// </summary>
		private void LoadPrintPreviewScreen()
		{
			CloseAllScreens();
			if (CloseFormError)
				return;
			ResetNavigationButtons();
			ResetViewSelectors();
			tsbBack.Enabled = false;
			tsbNext.Enabled = false;

			String PrintPath = Path.GetTempPath() + "preview.xml";
			// Save the print file to the temp directory, 
			HighplanXmlFile theSaveXHP = new HighplanXmlFile();
			theSaveXHP.WriteProjectFile(PrintPath, true, theProjectData,
									theHighwayData, theSegmentData,
									theSegmentList, theIntersectList,
									theServiceVolumes);
			frmBrowser theBrowser = new frmBrowser(PrintPath);
			theBrowser.MdiParent = this;

			theBrowser.Text = "Print Preview";
			theBrowser.Show();
			tsbLOS.Enabled = false;     // LOS is only for calculated results
		}

		/// <summary>
		/// The save prompt appears only when one of the three trackers reports unsaved input.
		/// Cancel, or a failed save, sets e.Cancel so the window stays open.
		/// </summary>
		private void mdiMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			bool cancel = false;

			if (
				(frmProjProp.InputChangesTracker != null && frmProjProp.InputChangesTracker.IsDirty)
			 || (frmSegmentData.InputChangesTracker != null && frmSegmentData.InputChangesTracker.IsDirty)
			 || (frmFacilityData.InputChangesTracker != null && frmFacilityData.InputChangesTracker.IsDirty)
			)
			{
				DialogResult result = SaveOrNot();
				if (result == DialogResult.Cancel || FileSaveError == true)
				{
					FileSaveError = false;
					cancel = true;
				}
			}

			// Cleared on every path, so a stale failure cannot affect the next save prompt.
			FileSaveError = false;
			e.Cancel = cancel;
		}

		private void mdiMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Closing the main window ends the application's message loop and closes its other
			// windows.
			Application.Exit();
		}

		#region Screen Activate Events
		/// <summary>
		/// Each view handler reloads a screen only when that screen is not already open, so
		/// clicking the current screen does not close and rebuild it.
		/// </summary>
		private void MenuItemProjProp_Click(object sender, EventArgs e)
		{
			if (!frmProjProp.IsOpen)
				LoadProjPropScreen();
		}

		private void MenuItemHighwayData_Click(object sender, EventArgs e)
		{
			if (!frmSegmentData.IsOpen)
				LoadHighwayDataScreen(true);
		}

		private void tsbSegIntData_Click(object sender, EventArgs e)
		{
			if (!frmFacilityData.IsOpen)
				LoadSegmentDataScreen(true);
		}

		private void tsbLOSresults_Click(object sender, EventArgs e)
		{
			if (!frmLOSResult.IsOpen)
				LoadLOSresultsScreen(true);
		}

		private void MenuItemServiceVols_Click(object sender, EventArgs e)
		{
			if (!frmServiceVols.IsOpen)
				LoadServiceVolsScreen();
		}

		private void tsbProperties_Click(object sender, EventArgs e)
		{
			if (!frmProjProp.IsOpen)
				LoadProjPropScreen();
		}

		private void tsbHighwayData_Click(object sender, EventArgs e)
		{
			if (!frmSegmentData.IsOpen)
				LoadHighwayDataScreen(true);
		}

		private void tsbSerVol_Click(object sender, EventArgs e)
		{
			if (!frmServiceVols.IsOpen)
				LoadServiceVolsScreen();
		}

		/// <summary>
		/// Back is chosen by which screen's static IsOpen is set, testing later screens first; if
		/// none matches, as on the print preview, nothing happens. A TwoLaneFacility steps from LOS
		/// Results back to Segment &amp; Intersection Data, while other types go straight from
		/// Service Volumes back to Highway Data.
		/// </summary>
		private void tsbPrev_Click(object sender, EventArgs e)
		{
			AnalysisType theType = theProjectData.AnalType;
			switch (theType)
			{
				// two-lane facility: ProjProp - SegmentData - LOSresults - ServiceVols
				case AnalysisType.TwoLaneFacility:
					if (frmServiceVols.IsOpen)
					{
						LoadLOSresultsScreen(true);
						break;
					}
					if (frmLOSResult.IsOpen)
					{
						LoadSegmentDataScreen(true);
						break;
					}
					if (frmFacilityData.IsOpen)
					{
						LoadProjPropScreen();
						break;
					}
					break;

				// segments: ProjProp - HighwayData - ServVol
				default:
					if (frmServiceVols.IsOpen)
					{
						LoadHighwayDataScreen(true);
						break;
					}
					if (frmSegmentData.IsOpen)
					{
						LoadProjPropScreen();
						break;
					}
					break;
			}
		}

		/// <summary>
		/// Next follows the same orders forward: from Project Properties, a facility goes to
		/// Segment &amp; Intersection Data and any other type goes to Highway Data.
		/// </summary>
		private void tsbNext_Click(object sender, EventArgs e)
		{
			AnalysisType theType = theProjectData.AnalType;
			switch (theType)
			{
				// two-lane facility: ProjProp - SegmentData - LOSresults - ServiceVols
				case AnalysisType.TwoLaneFacility:
					if (frmProjProp.IsOpen)
					{
						LoadSegmentDataScreen(true);
						break;
					}
					if (frmFacilityData.IsOpen)
					{
						LoadLOSresultsScreen(true);
						break;
					}
					if (frmLOSResult.IsOpen)
					{
						LoadServiceVolsScreen();
						break;
					}
					break;

				// segments: ProjProp - HighwayData - ServVol
				default:
					if (frmProjProp.IsOpen)
					{
						LoadHighwayDataScreen(true);
						break;
					}
					if (frmSegmentData.IsOpen)
					{
						LoadServiceVolsScreen();
						break;
					}
					break;
			}
		}
		#endregion
		#region Reset Tool Controls, DeSelect Menu Items

		/// <summary>
		/// Color.Empty returns each button to the toolbar's normal colour, removing the cyan mark
		/// of the last screen.
		/// </summary>
		private void ResetNavigationButtons()
		{
			tsbProperties.BackColor = Color.Empty;
			tsbHighwayData.BackColor = Color.Empty;
			tsbSegIntData.BackColor = Color.Empty;
			tsbLOSresults.BackColor = Color.Empty;
			tsbSerVol.BackColor = Color.Empty;
		}

		private void ResetViewSelectors()
		{
			MenuItemProjProp.Checked = false;
			MenuItemHighwayData.Checked = false;
			MenuItemServiceVols.Checked = false;
		}

		/// <summary>
		/// Runs from the LOS button. It copies the highway data screen into the model, and only
		/// when SaveData reports success does it recalculate results, redraw them on that screen
		/// and set WriteResultsToXMLfile.
		/// </summary>
		private void FileSaveSelected(object sender, System.EventArgs e)
		{
			if (CloseFormError)
				return;

			SaveFormDataSuccess = frmSegmentData.theHighwayData.SaveData();

			// verify that form save successful
			if (SaveFormDataSuccess)
			{   //graphically present LOS data
				CalcsCommon.CalcResults(theProjectData, theHighwayData, theSegmentData, 
														theSegmentList, theIntersectList);
				frmSegmentData.theHighwayData.DisplayLOSresults();  //  rewrite screen
				WriteResultsToXMLfile = true;
			}
		}
		#endregion

		#region Calling the Browsers

		private void MenuItemPreview_Click(object sender, EventArgs e)
		{
			LoadPrintPreviewScreen();
		}

		private void printPreviewToolStripButton_Click(object sender, EventArgs e)
		{
			LoadPrintPreviewScreen();
		}

		//   Browser from a menu item
		private void printToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// If no preview is showing, LoadPrintPreviewScreen first writes the temp preview file.
			// A separate WebBrowser that is never shown then loads that file and prints it once
			// loading completes.
			if (!frmBrowser.IsOpen)
				LoadPrintPreviewScreen();

			// The handler is attached before Url is set, so the completion event is not missed.
			WebBrowser XHPwebFormat = new WebBrowser();
			XHPwebFormat.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(XHPwebFormat_DocumentCompleted);
			String PrintPath = Path.GetTempPath() + "preview.xml";
			XHPwebFormat.Url = new Uri(PrintPath);
		}

		// Will come back here when XHPwebFormat.Document is fully loaded into web browser
		void XHPwebFormat_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			((WebBrowser)sender).ShowPrintDialog();
			((WebBrowser)sender).Dispose();    // cannot be in using(...) because of asynchnonus threads
		}
		#endregion

		#region Help
		//  Help contents
		private void MenuItemHelpFile_Click(object sender, EventArgs e)
		{
			try
			{
				// Errors from opening the help file are caught and reported; the Help toolbar
				// button also runs this handler.
				Help.ShowHelp(MdiParent, "HIGHPLAN.chm");
			}
			catch
			{
				MessageBox.Show("Help file counld not be located in program directory", "HIGHPLAN Help",
								MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		// Help Index
		private void MenuItemHelpIndex_Click(object sender, EventArgs e)
		{
			Help.ShowHelpIndex(MdiParent, "HIGHPLAN.chm");
		}
		#endregion

		/// <summary>
		/// Asks Yes/No/Cancel; on Yes it saves through FileSaveAs for an untitled project and
		/// through FileSave otherwise, while No and Cancel save nothing. The answer is returned
		/// unchanged, so callers also check FileSaveError to learn whether a Yes save failed or was
		/// cancelled.
		/// </summary>
		private DialogResult SaveOrNot()
		{
			// Ask whether save to be given chance to save existing file
			DialogResult saveResult = MessageBox.Show(
				"Would you like to save the current data set? ",
				"HIGHPLAN",
				MessageBoxButtons.YesNoCancel,
				MessageBoxIcon.Question);

			switch (saveResult)
			{
				case DialogResult.Yes:
					if (ProjectData.FileName == "untitled.xhp")		// first save as XHP file, save As...
						FileSaveAs(null, null);
					else
						FileSave(null, null);
					break;
			}
			return saveResult;
		}

		/// <summary>
		/// Sets which navigation buttons show for the analysis type; any type other than
		/// TwoLaneFacility gets the segment layout. Each separator sits just before its button on
		/// the bar (tsbSep2 before Highway Data, tsbSep3 before Segment &amp; Intersection Data,
		/// tsbSep4 before LOS Results), so it is toggled with that button. It works through theMain
		/// rather than this, so it acts on the last constructed main window.
		/// </summary>
		public void SetFormTabs(AnalysisType AnalType)
		{
			switch (AnalType)
			{
				//  only thing to do is hide the Highway screen tab
				//  update file menu item clicked
				case AnalysisType.TwoLaneSegment:   
				case AnalysisType.MultilaneSegment:
				default:
					mdiMain.theMain.tsbHighwayDataVisible = true;
					mdiMain.theMain.tsbSegIntDataVisible = false;
					mdiMain.theMain.tsbLOSresultsVisible = false;
					mdiMain.theMain.tsbSep2Visible = true;
					mdiMain.theMain.tsbSep3Visible = false;
					mdiMain.theMain.tsbSep4Visible = false;
					// LOS works on the highway data screen, so it is enabled only while that screen is open.
					mdiMain.theMain.tsbLOSEnable = frmSegmentData.IsOpen;
					mdiMain.theMain.MenuItemHighwayData.Visible = true;
					break;

				//  only thing to do is hide the SegIntData, LOSresults tabs
				//  onupdatefilemenu item clicked
				case AnalysisType.TwoLaneFacility:  // update fmenu
					mdiMain.theMain.tsbHighwayDataVisible = false;
					mdiMain.theMain.tsbSegIntDataVisible = true;
					mdiMain.theMain.tsbLOSresultsVisible = true;
					mdiMain.theMain.tsbSep2Visible = false;
					mdiMain.theMain.tsbSep3Visible = true;
					mdiMain.theMain.tsbSep4Visible = true;
					mdiMain.theMain.tsbLOSEnable = false;
					// The segment screen cannot show a facility, so the View menu hides it as the
					// navigation bar does.
					mdiMain.theMain.MenuItemHighwayData.Visible = false;
					break;
			}
		}

		/// <summary>
		/// components holds the ToolTip made in InitializeComponent, so it is disposed together
		/// with the form.
		/// </summary>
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
		/// Builds the menus, the main toolbar and the bottom navigation bar, and wires their
		/// clicks. Open on the menu and the toolbar both go to FileOpen, Save goes to FileSave,
		/// Print goes to printToolStripMenuItem_Click and the Help button goes to
		/// MenuItemHelpFile_Click. The LOS button runs FileSaveSelected and starts disabled, the
		/// Edit menu and Print Setup are hidden, and the form's Load, FormClosing and FormClosed
		/// events go to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mdiMain));
			this.menuStrip = new MenuStrip();
			this.fileMenu = new ToolStripMenuItem();
			this.newToolStripMenuItem = new ToolStripMenuItem();
			this.openToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.saveToolStripMenuItem = new ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator4 = new ToolStripSeparator();
			this.printToolStripMenuItem = new ToolStripMenuItem();
			this.printPreviewToolStripMenuItem = new ToolStripMenuItem();
			this.printSetupToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator5 = new ToolStripSeparator();
			this.exitToolStripMenuItem = new ToolStripMenuItem();
			this.editMenu = new ToolStripMenuItem();
			this.undoToolStripMenuItem = new ToolStripMenuItem();
			this.redoToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator6 = new ToolStripSeparator();
			this.cutToolStripMenuItem = new ToolStripMenuItem();
			this.copyToolStripMenuItem = new ToolStripMenuItem();
			this.pasteToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator7 = new ToolStripSeparator();
			this.selectAllToolStripMenuItem = new ToolStripMenuItem();
			this.viewMenu = new ToolStripMenuItem();
			this.MenuItemProjProp = new ToolStripMenuItem();
			this.MenuItemHighwayData = new ToolStripMenuItem();
			this.MenuItemServiceVols = new ToolStripMenuItem();
			this.toolStripSeparator9 = new ToolStripSeparator();
			this.toolBarToolStripMenuItem = new ToolStripMenuItem();
			this.helpMenu = new ToolStripMenuItem();
			this.MenuItemHelpFile = new ToolStripMenuItem();
			this.MenuItemHelpIndex = new ToolStripMenuItem();
			this.toolStripSeparator8 = new ToolStripSeparator();
			this.aboutToolStripMenuItem = new ToolStripMenuItem();
			this.toolStrip = new ToolStrip();
			this.newToolStripButton = new ToolStripButton();
			this.openToolStripButton = new ToolStripButton();
			this.saveToolStripButton = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.printToolStripButton = new ToolStripButton();
			this.printPreviewToolStripButton = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.helpToolStripButton = new ToolStripButton();
			this.tsFileName = new ToolStripTextBox();
			this.tsbLOS = new ToolStripButton();
			this.toolTip1 = new ToolTip(this.components);
			this.tsScreenNavigation = new ToolStrip();
			this.tsbBack = new ToolStripButton();
			this.tsbSep1 = new ToolStripSeparator();
			this.tsbProperties = new ToolStripButton();
			this.tsbSep2 = new ToolStripSeparator();
			this.tsbHighwayData = new ToolStripButton();
			this.tsbSep3 = new ToolStripSeparator();
			this.tsbSegIntData = new ToolStripButton();
			this.tsbSep4 = new ToolStripSeparator();
			this.tsbLOSresults = new ToolStripButton();
			this.tsbSep5 = new ToolStripSeparator();
			this.tsbSerVol = new ToolStripButton();
			this.tsbSep6 = new ToolStripSeparator();
			this.tsbNext = new ToolStripButton();
			this.menuStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.tsScreenNavigation.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new ToolStripItem[] {
				this.fileMenu,
				this.editMenu,
				this.viewMenu,
				this.helpMenu});
			this.menuStrip.Location = new Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new Size(768, 24);
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = "MenuStrip";
			// 
			// fileMenu
			// 
			this.fileMenu.DropDownItems.AddRange(new ToolStripItem[] {
				this.newToolStripMenuItem,
				this.openToolStripMenuItem,
				this.toolStripSeparator3,
				this.saveToolStripMenuItem,
				this.saveAsToolStripMenuItem,
				this.toolStripSeparator4,
				this.printToolStripMenuItem,
				this.printPreviewToolStripMenuItem,
				this.printSetupToolStripMenuItem,
				this.toolStripSeparator5,
				this.exitToolStripMenuItem});
			this.fileMenu.ImageTransparentColor = SystemColors.ActiveBorder;
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Size = new Size(37, 20);
			this.fileMenu.Text = "&File";
			// 
			// newToolStripMenuItem
			// 
			this.newToolStripMenuItem.Image = ((Image)(resources.GetObject("newToolStripMenuItem.Image")));
			this.newToolStripMenuItem.ImageTransparentColor = Color.Black;
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			this.newToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.N)));
			this.newToolStripMenuItem.Size = new Size(146, 22);
			this.newToolStripMenuItem.Text = "&New";
			this.newToolStripMenuItem.Click += new EventHandler(this.newToolStripMenuItem_Click);
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Image = ((Image)(resources.GetObject("openToolStripMenuItem.Image")));
			this.openToolStripMenuItem.ImageTransparentColor = Color.Black;
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.O)));
			this.openToolStripMenuItem.Size = new Size(146, 22);
			this.openToolStripMenuItem.Text = "&Open";
			this.openToolStripMenuItem.Click += new EventHandler(this.FileOpen);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new Size(143, 6);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Image = ((Image)(resources.GetObject("saveToolStripMenuItem.Image")));
			this.saveToolStripMenuItem.ImageTransparentColor = Color.Black;
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.S)));
			this.saveToolStripMenuItem.Size = new Size(146, 22);
			this.saveToolStripMenuItem.Text = "&Save";
			this.saveToolStripMenuItem.Click += new EventHandler(this.FileSave);
			// 
			// saveAsToolStripMenuItem
			// 
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.Size = new Size(146, 22);
			this.saveAsToolStripMenuItem.Text = "Save &As";
			this.saveAsToolStripMenuItem.Click += new EventHandler(this.FileSaveAs);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new Size(143, 6);
			// 
			// printToolStripMenuItem
			// 
			this.printToolStripMenuItem.Image = ((Image)(resources.GetObject("printToolStripMenuItem.Image")));
			this.printToolStripMenuItem.ImageTransparentColor = Color.Black;
			this.printToolStripMenuItem.Name = "printToolStripMenuItem";
			this.printToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.P)));
			this.printToolStripMenuItem.Size = new Size(146, 22);
			this.printToolStripMenuItem.Text = "&Print";
			this.printToolStripMenuItem.Click += new EventHandler(this.printToolStripMenuItem_Click);
			// 
			// printPreviewToolStripMenuItem
			// 
			this.printPreviewToolStripMenuItem.Image = ((Image)(resources.GetObject("printPreviewToolStripMenuItem.Image")));
			this.printPreviewToolStripMenuItem.ImageTransparentColor = Color.Black;
			this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
			this.printPreviewToolStripMenuItem.Size = new Size(146, 22);
			this.printPreviewToolStripMenuItem.Text = "Print Pre&view";
			this.printPreviewToolStripMenuItem.Click += new EventHandler(this.MenuItemPreview_Click);
			// 
			// printSetupToolStripMenuItem
			// 
			this.printSetupToolStripMenuItem.Name = "printSetupToolStripMenuItem";
			this.printSetupToolStripMenuItem.Size = new Size(146, 22);
			this.printSetupToolStripMenuItem.Text = "Print Setup";
			this.printSetupToolStripMenuItem.Visible = false;
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new Size(143, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new Size(146, 22);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// editMenu
			// 
			this.editMenu.DropDownItems.AddRange(new ToolStripItem[] {
				this.undoToolStripMenuItem,
				this.redoToolStripMenuItem,
				this.toolStripSeparator6,
				this.cutToolStripMenuItem,
				this.copyToolStripMenuItem,
				this.pasteToolStripMenuItem,
				this.toolStripSeparator7,
				this.selectAllToolStripMenuItem});
			this.editMenu.Enabled = false;
			this.editMenu.Name = "editMenu";
			this.editMenu.Size = new Size(39, 20);
			this.editMenu.Text = "&Edit";
			this.editMenu.Visible = false;
			// 
			// undoToolStripMenuItem
			// 
			this.undoToolStripMenuItem.Image = ((Image)(resources.GetObject("undoToolStripMenuItem.Image")));
			this.undoToolStripMenuItem.ImageTransparentColor = Color.Black;
			this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
			this.undoToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.Z)));
			this.undoToolStripMenuItem.Size = new Size(164, 22);
			this.undoToolStripMenuItem.Text = "&Undo";
			// 
			// redoToolStripMenuItem
			// 
			this.redoToolStripMenuItem.Image = ((Image)(resources.GetObject("redoToolStripMenuItem.Image")));
			this.redoToolStripMenuItem.ImageTransparentColor = Color.Black;
			this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
			this.redoToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.Y)));
			this.redoToolStripMenuItem.Size = new Size(164, 22);
			this.redoToolStripMenuItem.Text = "&Redo";
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new Size(161, 6);
			// 
			// cutToolStripMenuItem
			// 
			this.cutToolStripMenuItem.Image = ((Image)(resources.GetObject("cutToolStripMenuItem.Image")));
			this.cutToolStripMenuItem.ImageTransparentColor = Color.Black;
			this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
			this.cutToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.X)));
			this.cutToolStripMenuItem.Size = new Size(164, 22);
			this.cutToolStripMenuItem.Text = "Cu&t";
			this.cutToolStripMenuItem.Click += new EventHandler(this.cutToolStripMenuItem_Click);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Image = ((Image)(resources.GetObject("copyToolStripMenuItem.Image")));
			this.copyToolStripMenuItem.ImageTransparentColor = Color.Black;
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.C)));
			this.copyToolStripMenuItem.Size = new Size(164, 22);
			this.copyToolStripMenuItem.Text = "&Copy";
			this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// pasteToolStripMenuItem
			// 
			this.pasteToolStripMenuItem.Image = ((Image)(resources.GetObject("pasteToolStripMenuItem.Image")));
			this.pasteToolStripMenuItem.ImageTransparentColor = Color.Black;
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.V)));
			this.pasteToolStripMenuItem.Size = new Size(164, 22);
			this.pasteToolStripMenuItem.Text = "&Paste";
			this.pasteToolStripMenuItem.Click += new EventHandler(this.pasteToolStripMenuItem_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new Size(161, 6);
			// 
			// selectAllToolStripMenuItem
			// 
			this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
			this.selectAllToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.A)));
			this.selectAllToolStripMenuItem.Size = new Size(164, 22);
			this.selectAllToolStripMenuItem.Text = "Select &All";
			// 
			// viewMenu
			// 
			this.viewMenu.DropDownItems.AddRange(new ToolStripItem[] {
				this.MenuItemProjProp,
				this.MenuItemHighwayData,
				this.MenuItemServiceVols,
				this.toolStripSeparator9,
				this.toolBarToolStripMenuItem});
			this.viewMenu.Name = "viewMenu";
			this.viewMenu.Size = new Size(44, 20);
			this.viewMenu.Text = "&View";
			// 
			// MenuItemProjProp
			// 
			this.MenuItemProjProp.Name = "MenuItemProjProp";
			this.MenuItemProjProp.Size = new Size(225, 22);
			this.MenuItemProjProp.Text = "Project Properties";
			this.MenuItemProjProp.Click += new EventHandler(this.MenuItemProjProp_Click);
			// 
			// MenuItemHighwayData
			// 
			this.MenuItemHighwayData.Name = "MenuItemHighwayData";
			this.MenuItemHighwayData.Size = new Size(225, 22);
			this.MenuItemHighwayData.Text = "Highway Data && LOS Results";
			this.MenuItemHighwayData.Click += new EventHandler(this.MenuItemHighwayData_Click);
			// 
			// MenuItemServiceVols
			// 
			this.MenuItemServiceVols.Name = "MenuItemServiceVols";
			this.MenuItemServiceVols.Size = new Size(225, 22);
			this.MenuItemServiceVols.Text = "Service Volumes";
			this.MenuItemServiceVols.Click += new EventHandler(this.MenuItemServiceVols_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new Size(222, 6);
			// 
			// toolBarToolStripMenuItem
			// 
			this.toolBarToolStripMenuItem.Checked = true;
			this.toolBarToolStripMenuItem.CheckOnClick = true;
			this.toolBarToolStripMenuItem.CheckState = CheckState.Checked;
			this.toolBarToolStripMenuItem.Name = "toolBarToolStripMenuItem";
			this.toolBarToolStripMenuItem.Size = new Size(225, 22);
			this.toolBarToolStripMenuItem.Text = "&Toolbar";
			this.toolBarToolStripMenuItem.Click += new EventHandler(this.toolBarToolStripMenuItem_Click);
			// 
			// helpMenu
			// 
			this.helpMenu.DropDownItems.AddRange(new ToolStripItem[] {
				this.MenuItemHelpFile,
				this.MenuItemHelpIndex,
				this.toolStripSeparator8,
				this.aboutToolStripMenuItem});
			this.helpMenu.Name = "helpMenu";
			this.helpMenu.Size = new Size(44, 20);
			this.helpMenu.Text = "&Help";
			// 
			// MenuItemHelpFile
			// 
			this.MenuItemHelpFile.Image = ((Image)(resources.GetObject("MenuItemHelpFile.Image")));
			this.MenuItemHelpFile.Name = "MenuItemHelpFile";
			this.MenuItemHelpFile.ShortcutKeys = Keys.F1;
			this.MenuItemHelpFile.Size = new Size(141, 22);
			this.MenuItemHelpFile.Text = "&Contents";
			this.MenuItemHelpFile.Click += new EventHandler(this.MenuItemHelpFile_Click);
			// 
			// MenuItemHelpIndex
			// 
			this.MenuItemHelpIndex.Image = ((Image)(resources.GetObject("MenuItemHelpIndex.Image")));
			this.MenuItemHelpIndex.ImageTransparentColor = Color.Black;
			this.MenuItemHelpIndex.Name = "MenuItemHelpIndex";
			this.MenuItemHelpIndex.Size = new Size(141, 22);
			this.MenuItemHelpIndex.Text = "&Index";
			this.MenuItemHelpIndex.Click += new EventHandler(this.MenuItemHelpIndex_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new Size(138, 6);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new Size(141, 22);
			this.aboutToolStripMenuItem.Text = "&About ...";
			this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new ToolStripItem[] {
				this.newToolStripButton,
				this.openToolStripButton,
				this.saveToolStripButton,
				this.toolStripSeparator1,
				this.printToolStripButton,
				this.printPreviewToolStripButton,
				this.toolStripSeparator2,
				this.helpToolStripButton,
				this.tsFileName,
				this.tsbLOS});
			this.toolStrip.Location = new Point(0, 24);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new Size(768, 25);
			this.toolStrip.TabIndex = 1;
			this.toolStrip.Text = "ToolStrip";
			// 
			// newToolStripButton
			// 
			this.newToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.newToolStripButton.Image = ((Image)(resources.GetObject("newToolStripButton.Image")));
			this.newToolStripButton.ImageTransparentColor = Color.Black;
			this.newToolStripButton.Name = "newToolStripButton";
			this.newToolStripButton.Size = new Size(23, 22);
			this.newToolStripButton.Text = "New";
			this.newToolStripButton.Click += new EventHandler(this.newToolStripButton_Click);
			// 
			// openToolStripButton
			// 
			this.openToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.openToolStripButton.Image = ((Image)(resources.GetObject("openToolStripButton.Image")));
			this.openToolStripButton.ImageTransparentColor = Color.Black;
			this.openToolStripButton.Name = "openToolStripButton";
			this.openToolStripButton.Size = new Size(23, 22);
			this.openToolStripButton.Text = "Open";
			this.openToolStripButton.Click += new EventHandler(this.FileOpen);
			// 
			// saveToolStripButton
			// 
			this.saveToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.saveToolStripButton.Image = ((Image)(resources.GetObject("saveToolStripButton.Image")));
			this.saveToolStripButton.ImageTransparentColor = Color.Black;
			this.saveToolStripButton.Name = "saveToolStripButton";
			this.saveToolStripButton.Size = new Size(23, 22);
			this.saveToolStripButton.Text = "Save";
			this.saveToolStripButton.Click += new EventHandler(this.FileSave);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 25);
			// 
			// printToolStripButton
			// 
			this.printToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.printToolStripButton.Image = ((Image)(resources.GetObject("printToolStripButton.Image")));
			this.printToolStripButton.ImageTransparentColor = Color.Black;
			this.printToolStripButton.Name = "printToolStripButton";
			this.printToolStripButton.Size = new Size(23, 22);
			this.printToolStripButton.Text = "Print";
			this.printToolStripButton.Click += new EventHandler(this.printToolStripMenuItem_Click);
			// 
			// printPreviewToolStripButton
			// 
			this.printPreviewToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.printPreviewToolStripButton.Image = ((Image)(resources.GetObject("printPreviewToolStripButton.Image")));
			this.printPreviewToolStripButton.ImageTransparentColor = Color.Black;
			this.printPreviewToolStripButton.Name = "printPreviewToolStripButton";
			this.printPreviewToolStripButton.Size = new Size(23, 22);
			this.printPreviewToolStripButton.Text = "Print Preview";
			this.printPreviewToolStripButton.Click += new EventHandler(this.printPreviewToolStripButton_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(6, 25);
			// 
			// helpToolStripButton
			// 
			this.helpToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.helpToolStripButton.Image = ((Image)(resources.GetObject("helpToolStripButton.Image")));
			this.helpToolStripButton.ImageTransparentColor = Color.Black;
			this.helpToolStripButton.Name = "helpToolStripButton";
			this.helpToolStripButton.Size = new Size(23, 22);
			this.helpToolStripButton.Text = "Help";
			this.helpToolStripButton.Click += new EventHandler(this.MenuItemHelpFile_Click);
			// 
			// tsFileName
			// 
			this.tsFileName.Alignment = ToolStripItemAlignment.Right;
			this.tsFileName.BackColor = SystemColors.Info;
			this.tsFileName.BorderStyle = BorderStyle.FixedSingle;
			this.tsFileName.Name = "tsFileName";
			this.tsFileName.ReadOnly = true;
			this.tsFileName.Size = new Size(450, 25);
			this.tsFileName.TextBoxTextAlign = HorizontalAlignment.Right;
			// 
			// tsbLOS
			// 
			this.tsbLOS.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsbLOS.Enabled = false;
			this.tsbLOS.Image = ((Image)(resources.GetObject("tsbLOS.Image")));
			this.tsbLOS.ImageTransparentColor = Color.Magenta;
			this.tsbLOS.Name = "tsbLOS";
			this.tsbLOS.Size = new Size(32, 22);
			this.tsbLOS.Text = "LOS";
			this.tsbLOS.Click += new EventHandler(this.FileSaveSelected);
			// 
			// tsScreenNavigation
			// 
			this.tsScreenNavigation.Dock = DockStyle.Bottom;
			this.tsScreenNavigation.GripStyle = ToolStripGripStyle.Hidden;
			this.tsScreenNavigation.Items.AddRange(new ToolStripItem[] {
				this.tsbBack,
				this.tsbSep1,
				this.tsbProperties,
				this.tsbSep2,
				this.tsbHighwayData,
				this.tsbSep3,
				this.tsbSegIntData,
				this.tsbSep4,
				this.tsbLOSresults,
				this.tsbSep5,
				this.tsbSerVol,
				this.tsbSep6,
				this.tsbNext});
			this.tsScreenNavigation.Location = new Point(0, 544);
			this.tsScreenNavigation.Name = "tsScreenNavigation";
			this.tsScreenNavigation.RenderMode = ToolStripRenderMode.Professional;
			this.tsScreenNavigation.Size = new Size(768, 25);
			this.tsScreenNavigation.TabIndex = 6;
			// 
			// tsbBack
			// 
			this.tsbBack.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsbBack.Image = ((Image)(resources.GetObject("tsbBack.Image")));
			this.tsbBack.ImageTransparentColor = Color.Magenta;
			this.tsbBack.Name = "tsbBack";
			this.tsbBack.Size = new Size(37, 22);
			this.tsbBack.Text = "<<--";
			this.tsbBack.ToolTipText = "Go back one screen";
			this.tsbBack.Click += new EventHandler(this.tsbPrev_Click);
			// 
			// tsbSep1
			// 
			this.tsbSep1.Name = "tsbSep1";
			this.tsbSep1.Size = new Size(6, 25);
			// 
			// tsbProperties
			// 
			this.tsbProperties.AutoSize = false;
			this.tsbProperties.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsbProperties.Image = ((Image)(resources.GetObject("tsbProperties.Image")));
			this.tsbProperties.ImageTransparentColor = Color.Magenta;
			this.tsbProperties.Name = "tsbProperties";
			this.tsbProperties.Size = new Size(90, 22);
			this.tsbProperties.Text = "Properties";
			this.tsbProperties.Click += new EventHandler(this.tsbProperties_Click);
			// 
			// tsbSep2
			// 
			this.tsbSep2.Name = "tsbSep2";
			this.tsbSep2.Size = new Size(6, 25);
			// 
			// tsbHighwayData
			// 
			this.tsbHighwayData.AutoSize = false;
			this.tsbHighwayData.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsbHighwayData.Image = ((Image)(resources.GetObject("tsbHighwayData.Image")));
			this.tsbHighwayData.ImageTransparentColor = Color.Magenta;
			this.tsbHighwayData.Name = "tsbHighwayData";
			this.tsbHighwayData.Size = new Size(175, 22);
			this.tsbHighwayData.Text = "Highway Data && LOS Results";
			this.tsbHighwayData.ToolTipText = "Highway Data & LOS Results";
			this.tsbHighwayData.Click += new EventHandler(this.tsbHighwayData_Click);
			// 
			// tsbSep3
			// 
			this.tsbSep3.Name = "tsbSep3";
			this.tsbSep3.Size = new Size(6, 25);
			// 
			// tsbSegIntData
			// 
			this.tsbSegIntData.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsbSegIntData.Image = ((Image)(resources.GetObject("tsbSegIntData.Image")));
			this.tsbSegIntData.ImageTransparentColor = Color.Magenta;
			this.tsbSegIntData.Name = "tsbSegIntData";
			this.tsbSegIntData.Size = new Size(163, 22);
			this.tsbSegIntData.Text = "Segment && Intersection Data";
			this.tsbSegIntData.ToolTipText = "Segment & Intersection Data";
			this.tsbSegIntData.Click += new EventHandler(this.tsbSegIntData_Click);
			// 
			// tsbSep4
			// 
			this.tsbSep4.Name = "tsbSep4";
			this.tsbSep4.Size = new Size(6, 25);
			// 
			// tsbLOSresults
			// 
			this.tsbLOSresults.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsbLOSresults.Image = ((Image)(resources.GetObject("tsbLOSresults.Image")));
			this.tsbLOSresults.ImageTransparentColor = Color.Magenta;
			this.tsbLOSresults.Name = "tsbLOSresults";
			this.tsbLOSresults.Size = new Size(72, 22);
			this.tsbLOSresults.Text = "LOS Results";
			this.tsbLOSresults.Click += new EventHandler(this.tsbLOSresults_Click);
			// 
			// tsbSep5
			// 
			this.tsbSep5.Name = "tsbSep5";
			this.tsbSep5.Size = new Size(6, 25);
			// 
			// tsbSerVol
			// 
			this.tsbSerVol.AutoSize = false;
			this.tsbSerVol.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsbSerVol.Image = ((Image)(resources.GetObject("tsbSerVol.Image")));
			this.tsbSerVol.ImageTransparentColor = Color.Magenta;
			this.tsbSerVol.Name = "tsbSerVol";
			this.tsbSerVol.Size = new Size(110, 22);
			this.tsbSerVol.Text = "Service Volumes";
			this.tsbSerVol.Click += new EventHandler(this.tsbSerVol_Click);
			// 
			// tsbSep6
			// 
			this.tsbSep6.Name = "tsbSep6";
			this.tsbSep6.Size = new Size(6, 25);
			// 
			// tsbNext
			// 
			this.tsbNext.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsbNext.Image = ((Image)(resources.GetObject("tsbNext.Image")));
			this.tsbNext.ImageTransparentColor = Color.Magenta;
			this.tsbNext.Name = "tsbNext";
			this.tsbNext.Size = new Size(37, 22);
			this.tsbNext.Text = "-->>";
			this.tsbNext.ToolTipText = "Go forward one screen";
			this.tsbNext.Click += new EventHandler(this.tsbNext_Click);
			// 
			// mdiMain
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(768, 569);
			this.Controls.Add(this.tsScreenNavigation);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.menuStrip);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.menuStrip;
			this.MinimumSize = new Size(725, 525);
			this.Name = "mdiMain";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "HIGHPLAN 2012";
			this.FormClosing += new FormClosingEventHandler(this.mdiMain_FormClosing);
			this.FormClosed += new FormClosedEventHandler(this.mdiMain_FormClosed);
			this.Load += new EventHandler(this.mdiMain_Load);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.tsScreenNavigation.ResumeLayout(false);
			this.tsScreenNavigation.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
