using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using static Highplan.UtilDirtyFormTracker;

namespace Freeplan
{
    /// <summary>
    /// The main window. It holds the project data objects and shows one screen at a time as an
    /// MDI child: Project Properties, Segment Data or Results.
    /// </summary>
    public class mdiMain : ValidatingMdiParent
    {
        /// <summary>
        /// These flags are shared across screens. Each is set by one operation and read by its
        /// caller right afterwards.
        /// </summary>
        static public bool CloseFormError = false;
        static public bool CellDataError = false;
        static public bool FileSaveError = false;  // used to indicate error /cancel of Save File dialog

        static public bool WriteResultsToXMLfile = false;   // indicates that results were calcd & displayed

        public static mdiMain theMain;

        // Standard Data Objects
        private ProjectData theProjectData;
        private FreewayData theFreewayData;
        private List<SegmentData> theSegmentList;
        private List<TollPlazaData> theTollPlazaList;
        private ServiceVolumes theServiceVolumes;

        private MenuStrip menuStrip;
        #region File Menu
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem trafficSimToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem exitToolStripMenuItem;
        #endregion
        #region View Menu
        private ToolStripMenuItem viewMenu;
        private ToolStripMenuItem MenuItemProjProp;
        private ToolStripMenuItem MenuItemSegData;
        private ToolStripMenuItem MenuItemResults;
        #endregion

        //Invokes constructor for Text Input Operating Screens
        public mdiMain(ref ProjectData inProjData, ref FreewayData inFwyData,
                        ref List<SegmentData> inSegList,
                        ref List<TollPlazaData> inTollPlazaList,
                        ref ServiceVolumes inServVols)
        {
            InitializeComponent();

            // keep the passed data objects
            theProjectData = inProjData;
            theFreewayData = inFwyData;
            theSegmentList = inSegList;
            theTollPlazaList = inTollPlazaList;
            theServiceVolumes = inServVols;

            // frmProjProp sets this window's title through theMain, so it must be set before
            // any screen is built.
            theMain = this;
        }

        private void mdiMain_Load(object sender, EventArgs e)
        {
            LoadProjPropScreen();
        }

        #region File Opening, Saving, Closing... routines

        private void FileOpen(object sender, EventArgs e)
        {
            // If an active data input file exists prompt for save
            DialogResult result = SaveOrNot();
            // Cancel, or Yes with a failed or cancelled save, aborts the open.
            if (result == DialogResult.Cancel || FileSaveError == true)
            {
                FileSaveError = false;
                return;
            }

            string fileName = SelectProjectFile(this);
            if (fileName == null)
                return;

            // Screens hold the data objects they were built with, so they are closed before
            // those objects are replaced.
            CloseAllScreens();
            if (CloseFormError)
                return;
            try
            {
                OpenProject(fileName);
            }
            catch (Exception exp)
            {
                MessageBox.Show("Error: Could not read file from disk. File Read Error: " + exp.Message);
                AppLauncher.ResetProjectData(ref theProjectData, ref theFreewayData, ref theSegmentList);
            }
            ResetInputChangesTracker();
            LoadProjPropScreen();
        }

        /// <summary>
        /// Lets the user pick a project from the recent-files list, or else browse for one in the
        /// last used folder. Returns the file name, or null when nothing is to be opened.
        /// </summary>
        public static string SelectProjectFile(Form owner)
        {
            //  bring up the mru filenames for selection to open
            Artplan.frmSelectFile theForm = new Artplan.frmSelectFile();
            theForm.ShowDialog();
            if (theForm.CancelWasPressed)
                return null;

            string fileName;
            //  possible that no filename is selected, then open another from OpenFileDialog
            if (theForm.SelectedMru.Length > 0)
            {   // if the file does not exist then display message
                if (!File.Exists(theForm.SelectedMru))
                {
                    // The default button is No, so pressing Enter keeps the entry in the list.
                    DialogResult answerYN = MessageBox.Show(theForm.SelectedMru + "\r\nCannot be found\r\n\r\nDo you want to remove this filename from the Most recently Used File list?",
                        "File does not exist", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);
                    if (answerYN == DialogResult.Yes)
                        theForm.Mrus.DeleteFilePath(theForm.SelectedMru);
                    return null;
                }
                fileName = theForm.SelectedMru;
            }
            else
            {   // select another XFP file
                String directoryName = UtilMostRecentlyUsedDirectory.GetMostRecentlyUsedDirectory();

                OpenFileDialog openIt = new OpenFileDialog();
                // With no remembered directory, the dialog opens in the project's last known path.
                if (String.IsNullOrEmpty(directoryName))
                    openIt.InitialDirectory = ProjectData.FilePath;
                else
                    openIt.InitialDirectory = directoryName;
                openIt.Filter = "XFP Files (*.xfp)|*.xfp|All Files (*.*)|*.*";
                openIt.RestoreDirectory = true;
                if (openIt.ShowDialog(owner) != DialogResult.OK)
                    return null;     // user canceled the Open File
                UtilMostRecentlyUsedDirectory.SetMostRecentlyUsedDirectory(Path.GetDirectoryName(openIt.FileName));
                fileName = openIt.FileName;
            }
            theForm.Mrus.ReportFileBeingOpenedOrSavedOrClosed(fileName);
            return fileName;
        }

        /// <summary>
        /// Reads a project file into fresh data objects, as the batch run does.
        /// </summary>
        public void OpenProject(string fileName)
        {
            AppLauncher.ResetProjectData(ref theProjectData, ref theFreewayData, ref theSegmentList);
            ProjectData.FileName = fileName;
            ProjectFileIO aOpenXFP = new ProjectFileIO();
            aOpenXFP.ReadProject(ProjectData.FileName, ref theProjectData, ref theFreewayData, ref theSegmentList);
        }

        // Handles Ctrl-S and Save
        private void FileSave(object sender, EventArgs e)
        {
            // The default name means no user-chosen file exists yet, so Save is redirected to Save As.
            if (ProjectData.FileName == "untitled.xfp")
            {   // first save cannot be a "Save", must be a "Save As"
                FileSaveAs(null, null);
                return;
            }
            try
            {
                SaveProject(ProjectData.FileName);
                FileSaveError = false;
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

        // Handles Save As
        private void FileSaveAs(object sender, EventArgs e)
        {
            SaveFileDialog saveIt = new SaveFileDialog();
            // FilePath is set at New file; a saved or opened file gives its own folder.
            if (Path.IsPathRooted(ProjectData.FileName))
                ProjectData.FilePath = Path.GetDirectoryName(ProjectData.FileName);
            saveIt.InitialDirectory = ProjectData.FilePath;
            saveIt.FileName = Path.GetFileName(ProjectData.FileName);
            saveIt.Filter = "XFP Files (*.xfp)|*.xfp|All Files (*.*)|*.*";
            if (saveIt.ShowDialog(this) != DialogResult.OK)
            {
                // A cancelled Save As counts as a failed save, so callers of SaveOrNot abort
                // their action.
                FileSaveError = true;
                return;
            }
            ProjectData.FileName = saveIt.FileName;
            UtilMostRecentlyUsedDirectory.SetMostRecentlyUsedDirectory(Path.GetDirectoryName(saveIt.FileName));
            FileSave(null, null);
            if (!FileSaveError)
            {
                UtilMostRecentlyUsedFiles Mrus = new UtilMostRecentlyUsedFiles();
                Mrus.ReportFileBeingOpenedOrSavedOrClosed(saveIt.FileName);
            }
        }

        /// <summary>
        /// Copies what the open screen shows into the data objects, then writes the project file
        /// and marks the screens saved. Throws when the screen holds invalid data.
        /// </summary>
        public void SaveProject(string fileName)
        {
            CommitOpenScreen();
            ProjectFileIO theSaveXFP = new ProjectFileIO();
            theSaveXFP.WriteProject(fileName, false, theProjectData, theFreewayData,
                                    theSegmentList, theServiceVolumes);
            if (ActiveMdiChild is frmProjProp)
                ((frmProjProp)ActiveMdiChild).SetTXTFileName(Path.GetFileName(fileName));
            ResetInputChangesTracker();
        }

        /// <summary>
        /// Brings the edit pending in the open screen into the data objects before they are
        /// written. Throws InvalidDataException when the screen refuses its data; the screen has
        /// said what is wrong.
        /// </summary>
        private void CommitOpenScreen()
        {
            ValidateOpenScreen();
            // The Segment Data screen copies its grid and facility values into the data objects
            // only when asked, as on closing; on invalid data it says so.
            frmSegData segDataScreen = ActiveMdiChild as frmSegData;
            if (segDataScreen != null && !segDataScreen.UpdateSegmentArrayDataFromForm(0, theFreewayData.TotalSegs - 1))
                throw new InvalidDataException("Invalid Segment Input Data");
        }

        /// <summary>
        /// A tracker stays null until its screen has been created. Marking the trackers clean after
        /// a save stops the close prompt from appearing again.
        /// </summary>
        private void ResetInputChangesTracker()
        {
            if (frmProjProp.InputChangesTracker != null)
                frmProjProp.InputChangesTracker.SetAsClean();
            if (frmSegData.InputChangesTracker != null)
                frmSegData.InputChangesTracker.SetAsClean();
        }

        // New file
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = SaveOrNot();
            if (result == DialogResult.Cancel || FileSaveError == true)
            {
                FileSaveError = false;
                return;
            }
            NewFile();
        }

        private void NewFile()
        {
            CloseAllScreens();
            // When a screen refused to close, the current data set and screens are kept.
            if (CloseFormError)
                return;
            AppLauncher.ResetProjectData(ref theProjectData, ref theFreewayData, ref theSegmentList);
            ResetInputChangesTracker();
            LoadProjPropScreen();
        }

        // Exit
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Writes the project to a temp file and hands it to the traffic simulation converter.
        /// </summary>
        private void trafficSimToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CommitOpenScreen();
            }
            catch (InvalidDataException)
            {
                MessageBox.Show(
                    "One or more data fields does not contain a valid data entry.  Traffic simulation cannot be started at this time.",
                    "Data Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            string tempFile = AppLauncher.WriteTempProjectFile(theProjectData, theFreewayData, theSegmentList, theServiceVolumes);
            ExternalProgram.RunTrafvu(1, tempFile);
        }
        #endregion

        /// <summary>
        /// Filling or closing a screen also marks its tracker changed, so the callers keep the
        /// state from before: only the user's edits not yet saved count.
        /// </summary>
        private static bool IsDirty(TrackInputChanges tracker)
        {
            return tracker != null && tracker.IsDirty;
        }

        // Close all screens
        private void CloseAllScreens()
        {
            bool projPropDirty = IsDirty(frmProjProp.InputChangesTracker);
            bool segDataDirty = IsDirty(frmSegData.InputChangesTracker);
            // MdiChildren returns a copy of the array, so closing forms inside the loop does not
            // disturb the iteration. frmSegData refuses to close on invalid data and sets
            // CloseFormError.
            CloseFormError = false;
            foreach (Form childFrm in MdiChildren)
            {
                childFrm.Close();
                if (CloseFormError)
                    break;
            }
            if (frmProjProp.InputChangesTracker != null)
                frmProjProp.InputChangesTracker.IsDirty = projPropDirty;
            if (frmSegData.InputChangesTracker != null)
                frmSegData.InputChangesTracker.IsDirty = segDataDirty;
        }

        public void LoadProjPropScreen()
        {
            CloseAllScreens();
            if (CloseFormError)
                return;
            ResetViewSelectors();
            MenuItemProjProp.Checked = true;

            bool wasDirty = IsDirty(frmProjProp.InputChangesTracker);
            frmProjProp frmCharData = new frmProjProp(theProjectData, theFreewayData, theSegmentList);
            frmCharData.MdiParent = this;
            frmCharData.Text = "Project Properties";
            frmCharData.Show();
            frmProjProp.InputChangesTracker.IsDirty = wasDirty;
        }

        public void LoadSegDataScreen()
        {
            CloseAllScreens();
            if (CloseFormError)
                return;
            ResetViewSelectors();
            MenuItemSegData.Checked = true;

            bool wasDirty = IsDirty(frmSegData.InputChangesTracker);
            frmSegData frmSegs = new frmSegData(theProjectData, theFreewayData, theSegmentList, theTollPlazaList);
            frmSegs.MdiParent = this;
            frmSegs.Text = "Segment Data";
            frmSegs.Show();
            frmSegData.InputChangesTracker.IsDirty = wasDirty;
        }

        /// <summary>
        /// Results are recalculated before the form is built, so it always shows values from the
        /// current inputs.
        /// </summary>
        public void LoadResultsScreen()
        {
            CloseAllScreens();
            if (CloseFormError)
                return;
            ResetViewSelectors();
            MenuItemResults.Checked = true;

            // perform service volume and LOS calculations, in the order of the batch run
            ServiceVolumes.ServiceVolumeCalcs(theProjectData, theFreewayData, theSegmentList, theTollPlazaList, ref theServiceVolumes);
            Calculations.CalcResults(2, theFreewayData.DDHV, ref theProjectData, ref theFreewayData, ref theSegmentList);

            frmResults frmLOS = new frmResults(theFreewayData, theSegmentList);
            frmLOS.MdiParent = this;
            frmLOS.Text = "Results";
            frmLOS.Show();
        }

        private void mdiMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result = SaveOrNot();
            // Cancelling keeps the application open when the user pressed Cancel or the save
            // failed. The flag is cleared on every path so it does not leak into the next command.
            e.Cancel = (result == DialogResult.Cancel || FileSaveError == true);
            FileSaveError = false;
        }

        /// <summary>
        /// Closing the main window ends the whole application.
        /// </summary>
        private void mdiMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        #region Screen Activate Events
        private void MenuItemProjProp_Click(object sender, EventArgs e)
        {
            if (!frmProjProp.IsOpen)
                LoadProjPropScreen();
        }

        private void MenuItemSegData_Click(object sender, EventArgs e)
        {
            if (!frmSegData.IsOpen)
                LoadSegDataScreen();
        }

        private void MenuItemResults_Click(object sender, EventArgs e)
        {
            if (!frmResults.IsOpen)
                LoadResultsScreen();
        }
        #endregion

        private void ResetViewSelectors()
        {
            MenuItemProjProp.Checked = false;
            MenuItemSegData.Checked = false;
            MenuItemResults.Checked = false;
        }

        /// <summary>
        /// Returns the button pressed, or No when no screen has unsaved changes. A failed or
        /// cancelled save is reported separately through FileSaveError.
        /// </summary>
        private DialogResult SaveOrNot()
        {
            if (!IsDirty(frmProjProp.InputChangesTracker) && !IsDirty(frmSegData.InputChangesTracker))
                return DialogResult.No;

            // Ask whether save to be given chance to save existing file
            DialogResult saveResult = MessageBox.Show(
                "Would you like to save the current data set? ",
                "FREEPLAN",
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question);

            if (saveResult == DialogResult.Yes)
                FileSave(null, null);
            return saveResult;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.fileMenu = new ToolStripMenuItem();
            this.newToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.trafficSimToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.viewMenu = new ToolStripMenuItem();
            this.MenuItemProjProp = new ToolStripMenuItem();
            this.MenuItemSegData = new ToolStripMenuItem();
            this.MenuItemResults = new ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
                this.fileMenu,
                this.viewMenu});
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.TabIndex = 0;
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new ToolStripItem[] {
                this.newToolStripMenuItem,
                this.openToolStripMenuItem,
                this.saveToolStripMenuItem,
                this.saveAsToolStripMenuItem,
                this.toolStripSeparator1,
                this.trafficSimToolStripMenuItem,
                this.toolStripSeparator2,
                this.exitToolStripMenuItem});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Text = "&File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.N)));
            this.newToolStripMenuItem.Text = "&New";
            this.newToolStripMenuItem.Click += new EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.O)));
            this.openToolStripMenuItem.Text = "&Open";
            this.openToolStripMenuItem.Click += new EventHandler(this.FileOpen);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.S)));
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new EventHandler(this.FileSave);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Text = "Save &As";
            this.saveAsToolStripMenuItem.Click += new EventHandler(this.FileSaveAs);
            // 
            // trafficSimToolStripMenuItem
            // 
            this.trafficSimToolStripMenuItem.Name = "trafficSimToolStripMenuItem";
            this.trafficSimToolStripMenuItem.Text = "&Traffic Simulation (TRAFVU)";
            this.trafficSimToolStripMenuItem.Click += new EventHandler(this.trafficSimToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewMenu
            // 
            this.viewMenu.DropDownItems.AddRange(new ToolStripItem[] {
                this.MenuItemProjProp,
                this.MenuItemSegData,
                this.MenuItemResults});
            this.viewMenu.Name = "viewMenu";
            this.viewMenu.Text = "&View";
            // 
            // MenuItemProjProp
            // 
            this.MenuItemProjProp.Name = "MenuItemProjProp";
            this.MenuItemProjProp.Text = "Project Properties";
            this.MenuItemProjProp.Click += new EventHandler(this.MenuItemProjProp_Click);
            // 
            // MenuItemSegData
            // 
            this.MenuItemSegData.Name = "MenuItemSegData";
            this.MenuItemSegData.Text = "Segment Data";
            this.MenuItemSegData.Click += new EventHandler(this.MenuItemSegData_Click);
            // 
            // MenuItemResults
            // 
            this.MenuItemResults.Name = "MenuItemResults";
            this.MenuItemResults.Text = "Results";
            this.MenuItemResults.Click += new EventHandler(this.MenuItemResults_Click);
            // 
            // mdiMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "mdiMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FREEPLAN 2012";
            this.FormClosing += new FormClosingEventHandler(this.mdiMain_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.mdiMain_FormClosed);
            this.Load += new EventHandler(this.mdiMain_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
