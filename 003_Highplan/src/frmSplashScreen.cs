/*
 * Startup window that loads the exhibit tables, then either builds blank project objects or reads
 * a saved project file. It hands the resulting project, highway, segment, list and service volume
 * objects to a new main window and hides itself. Opening goes through a recent-files picker first
 * and falls back to a standard file dialog when no recent entry is chosen. The chosen path is
 * stored in the static ProjectData.FileName before reading, and the static FileLoad flag records
 * that the open path was taken.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Highplan
{
    /// <summary>
    /// Startup screen offering to start a new project or open an existing one
    /// </summary>
    public class frmSplashScreen : Form
    {
        /// <summary>
        /// Set after any open attempt that reaches the read, including one where reading fails.
        /// </summary>
        public static bool FileLoad;

        private System.ComponentModel.IContainer components = null;
        private GroupBox grpStartOptions;
        private Button btnOpenExistProj;
        private Label label2;
        private Button btnStartNewProj;
        private Label label1;
        private Label lblVersion;
        private PictureBox picArterial;
        private PictureBox picFDOTlogo;

        /// <summary>
        /// These are the targets for a file read. Project and highway are passed by ref so the read
        /// can replace them, and whatever they end up holding goes to the main window.
        /// </summary>
        private ProjectData project = new ProjectData();
        private HighwayData highway = new HighwayData(ParmRanges.AnalTypeDefault, ParmRanges.AreaTypeDefault, ParmRanges.HighwayClassDefault[(int)ParmRanges.AreaTypeDefault]);
        private SegmentData segment = new SegmentData();
        private List<SegmentData> segments = new List<SegmentData>();
        private List<IntersectionData> intersections = new List<IntersectionData>();
        private ServiceVolumes serviceVolumes = new ServiceVolumes();

        public frmSplashScreen()
        {
            InitializeComponent();
            lblVersion.Text = "Version Date: 12/12/2012";
            // Runs in the constructor, so the tables are loaded before either button can be used.
            ExhibitTables.LoadAllTables();
        }

        private void btnOpenExistProj_Click(object sender, EventArgs e)
        {
            frmSelectFile selectFile = new frmSelectFile();
            selectFile.ShowDialog();

            if (selectFile.CancelWasPressed)
                return;

            // A non-empty selection means an entry from the recent list was picked; an empty one
            // leads to the file browse dialog.
            if (selectFile.SelectedMru.Length > 0)
            {
                if (File.Exists(selectFile.SelectedMru))
                {
                    ProjectData.FileName = selectFile.SelectedMru;
                    // The file is recorded in the recent list before reading, so a file that fails
                    // to read is still listed.
                    selectFile.Mrus.ReportFileBeingOpenedOrSavedOrClosed(selectFile.SelectedMru);
                    HighplanXmlFile projectFile = new HighplanXmlFile();
                    try
                    {
                        projectFile.ReadProjectFile(ProjectData.FileName, ref project, ref highway, segment, segments, intersections);
                    }
                    catch (Exception exp)
                    {
                        MessageBox.Show("Error: Could not read file from disk. File Read Error: " + exp.Message);
                        // The data read so far is not the file's, so a later Save asks for a name.
                        ProjectData.FileName = "untitled.xhp";
                    }
                    FileLoad = true;
                    // Hide, not Close, keeps this form and its fields alive while the main window
                    // is open.
                    this.Hide();
                    mdiMain mainForm = new mdiMain(project, highway, segment, segments, intersections, serviceVolumes);
                    mainForm.Show();
                }
                else
                {
                    // The default button is No, so pressing Enter keeps the missing path in the
                    // list.
                    DialogResult result = MessageBox.Show(selectFile.SelectedMru + "\r\nCannot be found\r\n\r\nDo you want to remove this filename from the Most recently Used File list?", "File does not exist", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Yes)
                    {
                        selectFile.Mrus.DeleteFilePath(selectFile.SelectedMru);
                    }
                }
            }
            else
            {
                string recentDirectory = UtilMostRecentlyUsedDirectory.GetMostRecentlyUsedDirectory();
                OpenFileDialog openFileDialog = new OpenFileDialog();
                // Falls back to ProjectData.FilePath when the registry gives null or an empty
                // string, which also covers a failed registry read.
                if (string.IsNullOrEmpty(recentDirectory))
                    openFileDialog.InitialDirectory = ProjectData.FilePath;
                else
                    openFileDialog.InitialDirectory = recentDirectory;
                openFileDialog.Filter = "XHP Files (*.xhp)|*.xhp|All Files (*.*)|*.*";

                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The directory is saved only after the user confirms with OK.
                    UtilMostRecentlyUsedDirectory.SetMostRecentlyUsedDirectory(Path.GetDirectoryName(openFileDialog.FileName));
                    ProjectData.FileName = openFileDialog.FileName;
                    selectFile.Mrus.ReportFileBeingOpenedOrSavedOrClosed(openFileDialog.FileName);
                    HighplanXmlFile projectFile = new HighplanXmlFile();
                    try
                    {
                        projectFile.ReadProjectFile(ProjectData.FileName, ref project, ref highway, segment, segments, intersections);
                    }
                    catch (Exception exp)
                    {
                        MessageBox.Show("Error: Could not read file from disk. File Read Error: " + exp.Message);
                        // The data read so far is not the file's, so a later Save asks for a name.
                        ProjectData.FileName = "untitled.xhp";
                    }
                    FileLoad = true;
                    this.Hide();
                    mdiMain mainForm = new mdiMain(project, highway, segment, segments, intersections, serviceVolumes);
                    mainForm.Show();
                }
            }
        }

        private void btnStartNewProj_Click(object sender, EventArgs e)
        {
            // A new project gets fresh objects rather than this form's fields, and FileLoad and
            // ProjectData.FileName are left as they were.
            ProjectData newProject = new ProjectData();
            HighwayData newHighway = new HighwayData(ParmRanges.AnalTypeDefault, ParmRanges.AreaTypeDefault, ParmRanges.HighwayClassDefault[(int)ParmRanges.AreaTypeDefault]);
            SegmentData newSegment = new SegmentData();
            List<SegmentData> newSegments = new List<SegmentData>();
            List<IntersectionData> newIntersections = new List<IntersectionData>();
            ServiceVolumes newServiceVolumes = new ServiceVolumes();
            this.Hide();
            mdiMain mainForm = new mdiMain(newProject, newHighway, newSegment, newSegments, newIntersections, newServiceVolumes);
            mainForm.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the two button Click handlers, so renaming those methods
        /// means updating this method.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSplashScreen));
            this.grpStartOptions = new System.Windows.Forms.GroupBox();
            this.btnOpenExistProj = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnStartNewProj = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.picFDOTlogo = new System.Windows.Forms.PictureBox();
            this.picArterial = new System.Windows.Forms.PictureBox();
            this.grpStartOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFDOTlogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picArterial)).BeginInit();
            this.SuspendLayout();
            // 
            // grpStartOptions
            // 
            this.grpStartOptions.Controls.Add(this.btnOpenExistProj);
            this.grpStartOptions.Controls.Add(this.label2);
            this.grpStartOptions.Controls.Add(this.btnStartNewProj);
            this.grpStartOptions.Controls.Add(this.label1);
            this.grpStartOptions.Location = new System.Drawing.Point(30, 377);
            this.grpStartOptions.Name = "grpStartOptions";
            this.grpStartOptions.Size = new System.Drawing.Size(382, 122);
            this.grpStartOptions.TabIndex = 19;
            this.grpStartOptions.TabStop = false;
            this.grpStartOptions.Text = "Startup Options";
            // 
            // btnOpenExistProj
            // 
            this.btnOpenExistProj.Location = new System.Drawing.Point(219, 65);
            this.btnOpenExistProj.Name = "btnOpenExistProj";
            this.btnOpenExistProj.Size = new System.Drawing.Size(140, 35);
            this.btnOpenExistProj.TabIndex = 3;
            this.btnOpenExistProj.Text = "Open an existing project";
            this.btnOpenExistProj.UseVisualStyleBackColor = true;
            this.btnOpenExistProj.Click += new System.EventHandler(this.btnOpenExistProj_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(183, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "or";
            // 
            // btnStartNewProj
            // 
            this.btnStartNewProj.Location = new System.Drawing.Point(24, 65);
            this.btnStartNewProj.Name = "btnStartNewProj";
            this.btnStartNewProj.Size = new System.Drawing.Size(139, 35);
            this.btnStartNewProj.TabIndex = 1;
            this.btnStartNewProj.Text = "Start a new project";
            this.btnStartNewProj.UseVisualStyleBackColor = true;
            this.btnStartNewProj.Click += new System.EventHandler(this.btnStartNewProj_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Would you like to...";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new System.Drawing.Point(436, 316);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(123, 24);
            this.lblVersion.TabIndex = 18;
            this.lblVersion.Text = "Version Date:";
            // 
            // picFDOTlogo
            // 
            this.picFDOTlogo.Image = Properties.Resources.PeltelinLogoImage;
            this.picFDOTlogo.Location = new System.Drawing.Point(605, 365);
            this.picFDOTlogo.Name = "picFDOTlogo";
            this.picFDOTlogo.Size = new System.Drawing.Size(133, 134);
            this.picFDOTlogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFDOTlogo.TabIndex = 24;
            this.picFDOTlogo.TabStop = false;
            // 
            // picArterial
            // 
            this.picArterial.ErrorImage = Properties.Resources.SplashPicImage;
            this.picArterial.Image = Properties.Resources.SplashHighplanImage;
            this.picArterial.Location = new System.Drawing.Point(1, 1);
            this.picArterial.Name = "picArterial";
            this.picArterial.Size = new System.Drawing.Size(746, 312);
            this.picArterial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picArterial.TabIndex = 15;
            this.picArterial.TabStop = false;
            // 
            // frmSplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(750, 511);
            this.Controls.Add(this.picFDOTlogo);
            this.Controls.Add(this.grpStartOptions);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.picArterial);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSplashScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HIGHPLAN 2012";
            this.grpStartOptions.ResumeLayout(false);
            this.grpStartOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFDOTlogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picArterial)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
