using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Artplan
{
    /// <summary>
    /// The main window: the File menu (New, Open, Save, Save As, Exit), the View menu and the
    /// screen navigation bar, which open one data screen at a time inside this window.
    /// </summary>
    public class mdiMain : Form
    {
        /// <summary>
        /// These flags are shared across screens. Each is set by one operation and read by its
        /// caller right afterwards.
        /// </summary>
        static public bool CloseFormError = false;
        static public bool CellDataError = false;
        static public bool FileSaveError = false;  // used to indicate error /cancel of Save File dialog
        static public bool WriteResultsToXMLfile = false;   // indicates that results were calcd & displayed

        // Set when the area or class changes, so each data screen reloads its defaults once.
        static public bool ResetIntDefaults = false;
        static public bool ResetSegDefaults = false;
        static public bool ResetSegMMDefaults = false;

        public static mdiMain theMain;

        // Standard Data Objects
        private ProjectData theProjectData;
        private ArterialData[] theArtData;
        private List<IntersectionData> theIntList;
        private List<SegmentData> theSegList;
        private List<SegmentDataMM> theSegMMList;
        private ServiceVolumes theServiceVolumes;
        private ServiceVolumesMM theServiceVolumesMM;

        private MenuStrip menuStrip;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem viewMenu;
        private ToolStripMenuItem helpMenu;
        private ToolStrip toolStrip;
        private ToolStripLabel tsFileName;
        private ToolStrip tsScreenNavigation;
        private ToolStripButton tsbBack;
        private ToolStripButton tsbNext;

        // One navigation button and one View menu item per screen, in screen order
        private readonly List<ToolStripButton> screenButtons = new List<ToolStripButton>();
        private readonly List<ToolStripMenuItem> screenMenuItems = new List<ToolStripMenuItem>();
        private readonly List<Action> screenLoaders = new List<Action>();

        // Positions of the screens in the lists above
        private const int ProjPropScreen = 0;
        private const int SegDataMMScreen = 3;
        private const int PedSubsegScreen = 4;
        private const int ResultsMMScreen = 5;

        public mdiMain(ref ProjectData inProjData, ref ArterialData[] inArtData, ref List<IntersectionData> inIntList,
                       ref List<SegmentData> inSegList, ref List<SegmentDataMM> inSegMMList,
                       ServiceVolumes inServVols, ServiceVolumesMM inServVolsMM)
        {
            InitializeComponent();

            // keep the passed data objects
            theProjectData = inProjData;
            theArtData = inArtData;
            theIntList = inIntList;
            theSegList = inSegList;
            theSegMMList = inSegMMList;
            theServiceVolumes = inServVols;
            theServiceVolumesMM = inServVolsMM;

            // Other screens reach this window only through theMain, so it is set before any screen
            // runs.
            theMain = this;
        }

        private void mdiMain_Load(object sender, EventArgs e)
        {
            tsFileName.Text = ProjectData.FileName;
            SetNavButtonStatus(theProjectData.Mode);
            LoadProjPropScreen();
        }

        /// <summary>
        /// The multimodal screens are offered only in a multimodal analysis.
        /// </summary>
        public void SetNavButtonStatus(ModeType mode)
        {
            foreach (int screen in new int[] { SegDataMMScreen, PedSubsegScreen, ResultsMMScreen })
            {
                screenButtons[screen].Visible = (mode == ModeType.Multimodal);
                screenMenuItems[screen].Visible = (mode == ModeType.Multimodal);
            }
        }

        #region Screens

        /// <summary>
        /// Closes the open screen and marks the navigation for the given one. Returns false when
        /// the open screen refused to close.
        /// </summary>
        private bool PrepareScreen(int screen)
        {
            CloseAllScreens();
            if (CloseFormError)
                return false;
            for (int i = 0; i < screenButtons.Count; i++)
            {
                screenButtons[i].BackColor = (i == screen) ? Color.Cyan : Color.Empty;
                screenMenuItems[i].Checked = (i == screen);
            }
            tsbBack.Enabled = (screen != ProjPropScreen);
            tsbNext.Enabled = (screen != screenButtons.Count - 1);

            // A new arterial gets its first two intersections and segment on first use.
            if (screen != ProjPropScreen && theArtData[0].TotalInts == 0)
                DataInitializer.CreateArterialData(theArtData[0], theIntList, theSegList, theSegMMList);
            return true;
        }

        private void ShowScreen(Form screen, string title)
        {
            screen.MdiParent = this;
            screen.Text = title;
            screen.Show();
        }

        private void LoadProjPropScreen()
        {
            if (PrepareScreen(ProjPropScreen))
                ShowScreen(new frmProjProp(theProjectData, theArtData), "Project Properties");
        }

        private void LoadIntDataScreen()
        {
            if (PrepareScreen(1))
                ShowScreen(new frmIntData(theProjectData, theArtData, theIntList, theSegList, theSegMMList), "Intersection Data");
        }

        private void LoadSegDataAutoScreen()
        {
            if (PrepareScreen(2))
                ShowScreen(new frmSegDataAuto(theProjectData, theArtData, theIntList, theSegList), "Auto Link Data");
        }

        private void LoadSegDataMMScreen()
        {
            if (PrepareScreen(SegDataMMScreen))
                ShowScreen(new frmSegDataMM(theArtData, theIntList, theSegMMList), "Multimodal Link Data");
        }

        private void LoadPedSubsegScreen()
        {
            if (PrepareScreen(PedSubsegScreen))
                ShowScreen(new frmPedSubsegData(theArtData, theIntList, theSegMMList), "Pedestrian Sub-Link Data");
        }

        /// <summary>
        /// Results are recalculated before the screen is built, so it always shows values from the
        /// current inputs.
        /// </summary>
        private void LoadResultsMMScreen()
        {
            if (!PrepareScreen(ResultsMMScreen))
                return;
            CalcResults();
            ShowScreen(new frmResultsMM(theArtData, theIntList, theSegMMList), "Multimodal LOS Results");
        }

        /// <summary>
        /// Service volumes are computed as the batch run computes them, then the results, so both
        /// are current when the screen opens.
        /// </summary>
        private void LoadServiceVolsScreen()
        {
            if (!PrepareScreen(screenButtons.Count - 1))
                return;
            ParmRanges.GetLOSBoundaries(theArtData[0].Area, theArtData[0].Class);
            if (theProjectData.Mode != ModeType.StartOver)
            {
                Calculations.ServiceVolsAuto(theProjectData, theArtData, theIntList, theSegList, theSegMMList, ref theServiceVolumes);
                if (theProjectData.Mode == ModeType.Multimodal)
                {
                    BicycleCalculations.CalcMMServiceVols(theProjectData, theIntList, theSegList, theSegMMList, theArtData, ref theServiceVolumesMM);
                    LosCalculator3.FillPedestrianVolumes(theProjectData, theIntList, theSegList, theSegMMList, theArtData, ref theServiceVolumesMM);
                    LosCalculator.ComputeBusServiceVolumes(theProjectData, theArtData, theIntList, theSegList, theSegMMList, ref theServiceVolumesMM);
                }
            }
            else
            {
                Calculations.ServiceVolsSignalOnly(theProjectData, theArtData, theIntList, theSegList, ref theServiceVolumes);
            }
            CalcResults();
            ShowScreen(new frmServiceVols(theProjectData, theArtData, theIntList, theSegList, theSegMMList,
                                          theServiceVolumes, theServiceVolumesMM), "Service Volumes");
        }

        /// <summary>
        /// The calculation flags intersections over capacity and left-turn queues longer than
        /// their bays; both are reported here.
        /// </summary>
        private void CalcResults()
        {
            Calculations.CalcResults(ref theProjectData, ref theArtData, ref theIntList, ref theSegList, ref theSegMMList);
            if (Calculations.OverVCMessage)
                MessageBox.Show("At least one intersection is over capacity, so the arterial is at LOS F.",
                                "ARTPLAN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            if (Calculations.LTMessage)
                MessageBox.Show("At least one left-turn queue is longer than its bay.",
                                "ARTPLAN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void CloseAllScreens()
        {
            // MdiChildren returns a copy of the array, so closing forms inside the loop does not
            // disturb the iteration.
            foreach (Form form in MdiChildren)
                form.Close();
        }

        /// <summary>
        /// Index of the open screen, or -1. Only one screen is open at a time.
        /// </summary>
        private int OpenScreen()
        {
            bool[] open = { frmProjProp.IsOpen, frmIntData.IsOpen, frmSegDataAuto.IsOpen, frmSegDataMM.IsOpen,
                            frmPedSubsegData.IsOpen, frmResultsMM.IsOpen, frmServiceVols.IsOpen };
            return Array.IndexOf(open, true);
        }

        private void ScreenSelected(object sender, EventArgs e)
        {
            int screen = (sender is ToolStripButton) ? screenButtons.IndexOf((ToolStripButton)sender)
                                                     : screenMenuItems.IndexOf((ToolStripMenuItem)sender);
            if (screen != OpenScreen())
                screenLoaders[screen]();
        }

        /// <summary>
        /// Back and Next step to the nearest screen offered in this analysis.
        /// </summary>
        private void StepScreen(int step)
        {
            for (int screen = OpenScreen() + step; screen >= 0 && screen < screenButtons.Count; screen += step)
            {
                if (screenButtons[screen].Visible)
                {
                    screenLoaders[screen]();
                    return;
                }
            }
        }

        #endregion

        #region File New, Open, Save, Save As, Exit

        private void FileNew(object sender, EventArgs e)
        {
            DialogResult result = SaveOrNot();
            if (result == DialogResult.Cancel || FileSaveError)
            {
                FileSaveError = false;
                return;
            }
            CloseAllScreens();
            // CloseFormError is set by a screen that refused to close; the data set is kept then.
            if (CloseFormError)
                return;
            ResetDataSet();
            DataInitializer.CreateArterialData(theArtData[0], theIntList, theSegList, theSegMMList);
            NewDataSetLoaded();
        }

        private void FileOpen(object sender, EventArgs e)
        {
            DialogResult result = SaveOrNot();
            if (result == DialogResult.Cancel || FileSaveError)
            {
                FileSaveError = false;
                return;
            }

            //  bring up the mru filenames for selection to open
            frmSelectFile formSelectFile = new frmSelectFile();
            formSelectFile.ShowDialog();
            if (formSelectFile.CancelWasPressed)
                return;

            string fileName;
            if (formSelectFile.SelectedMru.Length > 0)
            {
                if (!File.Exists(formSelectFile.SelectedMru))
                {
                    // The default button is No, so pressing Enter keeps the entry in the list.
                    DialogResult answer = MessageBox.Show(formSelectFile.SelectedMru + "\r\nCannot be found\r\n\r\nDo you want to remove this filename from the Most recently Used File list?",
                                                          "File does not exist", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                          MessageBoxDefaultButton.Button2);
                    if (answer == DialogResult.Yes)
                        formSelectFile.Mrus.DeleteFilePath(formSelectFile.SelectedMru);
                    return;
                }
                fileName = formSelectFile.SelectedMru;
            }
            else
            {
                string lastFilePath = UtilMostRecentlyUsedDirectory.GetMostRecentlyUsedDirectory();
                OpenFileDialog dialogFile = new OpenFileDialog();
                dialogFile.InitialDirectory = String.IsNullOrEmpty(lastFilePath) ? ProjectData.FilePath : lastFilePath;
                dialogFile.Filter = "XAP Files (*.xap)|*.xap|All Files (*.*)|*.*";
                if (dialogFile.ShowDialog(this) != DialogResult.OK)
                    return;
                fileName = dialogFile.FileName;
                UtilMostRecentlyUsedDirectory.SetMostRecentlyUsedDirectory(Path.GetDirectoryName(fileName));
            }

            // Screens hold the data objects they were built with, so they are closed before those
            // objects are refilled.
            CloseAllScreens();
            if (CloseFormError)
                return;
            ResetDataSet();
            formSelectFile.Mrus.ReportFileBeingOpenedOrSavedOrClosed(fileName);
            ProjectData.FileName = fileName;
            ProjectFileReader reader = new ProjectFileReader();
            reader.ImportFromFile(fileName, ref theProjectData, ref theArtData, ref theIntList, ref theSegList, ref theSegMMList);
            NewDataSetLoaded();
        }

        /// <summary>
        /// A new project object resets the static file name to untitled, which Open then replaces.
        /// The list objects are kept, since the splash screen or batch run holds them too.
        /// </summary>
        private void ResetDataSet()
        {
            DataInitializer.WriteResults(ref theProjectData, ref theArtData, theIntList, theSegList, theSegMMList);
            theServiceVolumes = new ServiceVolumes();
            theServiceVolumesMM = new ServiceVolumesMM();
        }

        private void NewDataSetLoaded()
        {
            WriteResultsToXMLfile = false;
            ResetIntDefaults = false;
            ResetSegDefaults = false;
            ResetSegMMDefaults = false;
            tsFileName.Text = ProjectData.FileName;
            SetNavButtonStatus(theProjectData.Mode);
            LoadProjPropScreen();
        }

        private void FileSave(object sender, EventArgs e)
        {
            // No user-chosen file exists yet, so Save is redirected to Save As.
            if (ProjectData.FileName == "untitled.xap")
            {
                FileSaveAs(null, null);
                return;
            }
            WriteProjectFile(ProjectData.FileName);
        }

        private void FileSaveAs(object sender, EventArgs e)
        {
            SaveFileDialog saveIt = new SaveFileDialog();
            saveIt.InitialDirectory = ProjectData.FilePath;
            saveIt.Filter = "XAP Files (*.xap)|*.xap|All Files (*.*)|*.*";
            if (saveIt.ShowDialog(this) != DialogResult.OK)
            {
                // A cancelled Save As counts as a failed save, so callers of SaveOrNot abort.
                FileSaveError = true;
                return;
            }
            UtilMostRecentlyUsedFiles Mrus = new UtilMostRecentlyUsedFiles();
            Mrus.ReportFileBeingOpenedOrSavedOrClosed(saveIt.FileName);
            ProjectData.FileName = saveIt.FileName;
            ProjectData.FilePath = Path.GetDirectoryName(saveIt.FileName);
            if (WriteProjectFile(saveIt.FileName))
            {
                tsFileName.Text = ProjectData.FileName;
                foreach (Form form in MdiChildren)
                {
                    if (form is frmProjProp)
                        ((frmProjProp)form).SetTXTFileName(Path.GetFileName(ProjectData.FileName));
                }
            }
        }

        private bool WriteProjectFile(string fileName)
        {
            try
            {
                // Taking the focus off the open screen's control raises its Validated event, which
                // commits the edit to the data objects.
                Control focused = (ActiveMdiChild != null) ? ActiveMdiChild.ActiveControl : null;
                if (focused != null)
                {
                    ActiveMdiChild.SelectNextControl(focused, true, true, true, true);
                    focused.Focus();
                }
                ProjectFileReader writer = new ProjectFileReader();
                writer.SaveResults(fileName, false, theProjectData, theArtData, theIntList, theSegList, theSegMMList,
                                   theServiceVolumes, theServiceVolumesMM);
                FileSaveError = false;
                ResetInputChangesTracker();
                return true;
            }
            catch (Exception exp)
            {
                MessageBox.Show("File cannot be saved at this time. " + exp.Message, "Data Save Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                FileSaveError = true;
                return false;
            }
        }

        /// <summary>
        /// Returns the button pressed. A failed or cancelled save is reported through FileSaveError.
        /// </summary>
        private DialogResult SaveOrNot()
        {
            DialogResult saveResult = MessageBox.Show("Would you like to save the current data set? ", "ARTPLAN",
                                                      MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (saveResult == DialogResult.Yes)
                FileSave(null, null);
            return saveResult;
        }

        private UtilDirtyFormTracker.TrackInputChanges[] InputChangesTrackers()
        {
            return new UtilDirtyFormTracker.TrackInputChanges[] { frmProjProp.InputChangesTracker, frmIntData.InputChangesTracker,
                frmSegDataAuto.InputChangesTracker, frmSegDataMM.InputChangesTracker, frmPedSubsegData.InputChangesTracker };
        }

        /// <summary>
        /// A tracker stays null until its screen has been created.
        /// </summary>
        private void ResetInputChangesTracker()
        {
            foreach (UtilDirtyFormTracker.TrackInputChanges tracker in InputChangesTrackers())
            {
                if (tracker != null)
                    tracker.SetAsClean();
            }
        }

        private void FileExit(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The save prompt appears only when a screen has unsaved changes; Cancel or a failed save
        /// keeps the program open.
        /// </summary>
        private void mdiMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (UtilDirtyFormTracker.TrackInputChanges tracker in InputChangesTrackers())
            {
                if (tracker != null && tracker.IsDirty)
                {
                    DialogResult result = SaveOrNot();
                    e.Cancel = (result == DialogResult.Cancel || FileSaveError);
                    break;
                }
            }
            FileSaveError = false;
        }

        /// <summary>
        /// Closing the main window ends the whole application, the hidden splash screen included.
        /// </summary>
        private void mdiMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void About(object sender, EventArgs e)
        {
            frmAbout formAbout = new frmAbout();
            formAbout.ShowDialog();
        }

        #endregion

        private void AddScreen(string text, Action loader)
        {
            ToolStripButton button = new ToolStripButton(text);
            button.DisplayStyle = ToolStripItemDisplayStyle.Text;
            button.Click += ScreenSelected;
            ToolStripMenuItem menuItem = new ToolStripMenuItem(text);
            menuItem.Click += ScreenSelected;
            screenButtons.Add(button);
            screenMenuItems.Add(menuItem);
            screenLoaders.Add(loader);
            tsScreenNavigation.Items.Add(button);
            viewMenu.DropDownItems.Add(menuItem);
        }

        private void InitializeComponent()
        {
            menuStrip = new MenuStrip();
            fileMenu = new ToolStripMenuItem("&File");
            viewMenu = new ToolStripMenuItem("&View");
            helpMenu = new ToolStripMenuItem("&Help");
            toolStrip = new ToolStrip();
            tsFileName = new ToolStripLabel();
            tsScreenNavigation = new ToolStrip();
            tsbBack = new ToolStripButton("<<--");
            tsbNext = new ToolStripButton("-->>");

            fileMenu.DropDownItems.Add(new ToolStripMenuItem("&New", null, FileNew, Keys.Control | Keys.N));
            fileMenu.DropDownItems.Add(new ToolStripMenuItem("&Open", null, FileOpen, Keys.Control | Keys.O));
            fileMenu.DropDownItems.Add(new ToolStripSeparator());
            fileMenu.DropDownItems.Add(new ToolStripMenuItem("&Save", Properties.Resources.Save, FileSave, Keys.Control | Keys.S));
            fileMenu.DropDownItems.Add(new ToolStripMenuItem("Save &As", null, FileSaveAs));
            fileMenu.DropDownItems.Add(new ToolStripSeparator());
            fileMenu.DropDownItems.Add(new ToolStripMenuItem("E&xit", null, FileExit));
            helpMenu.DropDownItems.Add(new ToolStripMenuItem("&About ...", null, About));
            menuStrip.Items.AddRange(new ToolStripItem[] { fileMenu, viewMenu, helpMenu });

            toolStrip.Items.Add(new ToolStripButton("New", null, FileNew));
            toolStrip.Items.Add(new ToolStripButton("Open", null, FileOpen));
            toolStrip.Items.Add(new ToolStripButton("Save", Properties.Resources.Save, FileSave));
            tsFileName.Alignment = ToolStripItemAlignment.Right;
            toolStrip.Items.Add(tsFileName);

            tsScreenNavigation.Dock = DockStyle.Bottom;
            tsScreenNavigation.GripStyle = ToolStripGripStyle.Hidden;
            tsbBack.ToolTipText = "Go back one screen";
            tsbBack.Click += (sender, e) => StepScreen(-1);
            tsScreenNavigation.Items.Add(tsbBack);
            AddScreen("Properties", LoadProjPropScreen);
            AddScreen("Intersections", LoadIntDataScreen);
            AddScreen("Auto Links", LoadSegDataAutoScreen);
            AddScreen("Multimodal Links", LoadSegDataMMScreen);
            AddScreen("Pedestrian Sub-Links", LoadPedSubsegScreen);
            AddScreen("Multimodal Results", LoadResultsMMScreen);
            AddScreen("Service Volumes", LoadServiceVolsScreen);
            tsbNext.ToolTipText = "Go forward one screen";
            tsbNext.Click += (sender, e) => StepScreen(1);
            tsScreenNavigation.Items.Add(tsbNext);

            ClientSize = new Size(1080, 680);
            Controls.Add(tsScreenNavigation);
            Controls.Add(toolStrip);
            Controls.Add(menuStrip);
            IsMdiContainer = true;
            MainMenuStrip = menuStrip;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ARTPLAN 2012";
            FormClosing += mdiMain_FormClosing;
            FormClosed += mdiMain_FormClosed;
            Load += mdiMain_Load;
        }
    }
}
