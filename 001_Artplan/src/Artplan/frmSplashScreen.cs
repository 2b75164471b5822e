/*
 * Builds empty project containers (one project record, an array of arterial records, lists of
 * intersection, segment and multimodal segment data, and two service-volume objects), then either
 * hands them straight to the main window or fills them from a project file first. Opening goes
 * through a file picker. A chosen recent-file entry is read if it still exists on disk; otherwise
 * the user may remove it from the recent list. With no entry chosen, a standard open dialog is
 * shown instead. After a successful read, the same containers go to mdiMain and this window is
 * hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Resources;

namespace Artplan
{
	/// <summary>
	/// This is the splash screen used when ARTPLAN starts. It shows the logos and the
	/// version date, and lets the user either start a new project or open an existing
	/// project file.
	/// </summary>
    public class frmSplashScreen : System.Windows.Forms.Form
    {
        #region Member Variables

        private IContainer components = null;
        // Forms controls
        private GroupBox grpStartOptions;
        private Button btnOpenExistProj;
        private Label label2;
        private Button btnStartNewProj;
        private Label label1;
        private Label lblVersion;
        private PictureBox picArterial;
        private PictureBox picFDOTlogo;

        // Local variables
        private ProjectData ProjData = new ProjectData();
        /// <summary>
        /// The array length comes from ConstantTable, and its slots hold null until the constructor
        /// fills them.
        /// </summary>
        private ArterialData[] ArtData = new ArterialData[ConstantTable.GetInt(1)];
        private List<IntersectionData> ArtIntData = new List<IntersectionData>();
        private List<SegmentData> ArtSegData = new List<SegmentData>();
        private List<SegmentDataMM> ArtSegDataMM = new List<SegmentDataMM>();
        private ServiceVolumes ArtSVdata = new ServiceVolumes();
        private ServiceVolumesMM ArtSVdataMM = new ServiceVolumesMM();

        // Public flag indicating whether a project file is being loaded.
        public static bool FileLoad = false;        
        
        #endregion
  
        #region Constructors And Destructor

        /// <summary>
        /// Constructor for ARTPLAN splash screen
        /// </summary>
        public frmSplashScreen()
        {
            InitializeComponent();

            // Filling every slot here means any later import or the main window finds
            // default-initialised arterial records rather than nulls.
            for (int i = 0; i < ArtData.Length; i++)
            {
                // Each ArterialData constructor first calls the static SetDefaultValues, which
                // rewrites the shared ParmRanges cycle-length and signal-control tables before
                // that arterial reads its own defaults.
                ArtData[i] = new ArterialData();
            }

            lblVersion.Text = "Version Date: 12/12/2012";
        }             

        /// <summary>
        /// Hides the splash screen and opens the main window with the current project data.
        /// </summary>
        private void LoadForm()
        {
            // Hidden rather than closed, so this form and the containers it owns stay alive while
            // the main window runs.
            this.Hide();

            // The project record, arterial array and data lists are passed by ref, while the two
            // service-volume objects are passed by value.
            mdiMain mdiForm = new mdiMain(ref ProjData, ref ArtData, 
                                          ref ArtIntData, ref ArtSegData,
                                          ref ArtSegDataMM, ArtSVdata, ArtSVdataMM);
            mdiForm.Show();
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Handles the open existing project button click.
        /// </summary>
        private void btnLoadProject_Click(object sender, EventArgs e)
        {            
            frmSelectFile formSelectFile = new frmSelectFile();
            formSelectFile.ShowDialog();

            // Cancelling leaves all containers untouched and the splash screen stays up.
            if (formSelectFile.CancelWasPressed == true)
                return;

            // A non-empty SelectedMru means a recent-file entry was picked; an empty one falls
            // through to browsing for a file.
            if (formSelectFile.SelectedMru.Length > 0)
            {
                if (File.Exists(formSelectFile.SelectedMru) == true)
                {
                    // FileName is static on ProjectData, so it is set before the import and the
                    // import receives that same value.
                    ProjectData.FileName = formSelectFile.SelectedMru;
                    formSelectFile.Mrus.ReportFileBeingOpenedOrSavedOrClosed(formSelectFile.SelectedMru);

                    ProjectFileReader reader = new ProjectFileReader();
                    reader.ImportFromFile(ProjectData.FileName, ref ProjData, 
                                          ref ArtData, ref ArtIntData, ref ArtSegData, ref ArtSegDataMM);

                    LoadForm();
                    return;
                }

                // The default button is No, and the method returns without loading whether or not
                // the entry is removed.
                DialogResult res = MessageBox.Show(formSelectFile.SelectedMru + "\r\nCannot be found\r\n\r\nDo you want to remove this filename from the Most recently Used File list?",
                                                   "File does not exist",
                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (res == DialogResult.Yes)
                {
                    formSelectFile.Mrus.DeleteFilePath(formSelectFile.SelectedMru);
                }
                return;
            }

            // The open dialog starts in the last folder used, falling back to ProjectData.FilePath
            // when none has been recorded.
            string lastFilePath = UtilMostRecentlyUsedDirectory.GetMostRecentlyUsedDirectory();
            
            // Start the open file dialog            
            OpenFileDialog dialogFile = new OpenFileDialog();            
            if (String.IsNullOrEmpty(lastFilePath) == true)
                dialogFile.InitialDirectory = ProjectData.FilePath;  
            else
                dialogFile.InitialDirectory = lastFilePath;
                       
            dialogFile.Filter = "XAP Files (*.xap)|*.xap|All Files (*.*)|*.*";
            // Only OK proceeds; closing the dialog any other way leaves the splash screen shown
            // with nothing loaded.
            if (dialogFile.ShowDialog(this) == DialogResult.OK)
            {
                // The folder is remembered so the next browse starts there.
                UtilMostRecentlyUsedDirectory.SetMostRecentlyUsedDirectory(Path.GetDirectoryName(dialogFile.FileName));
            
                ProjectData.FileName = dialogFile.FileName;
                // The file picker's recent list is updated here as well, so a browsed file joins
                // the same list as picked entries.
                formSelectFile.Mrus.ReportFileBeingOpenedOrSavedOrClosed(dialogFile.FileName); 
                
                ProjectFileReader reader = new ProjectFileReader();
                reader.ImportFromFile(ProjectData.FileName, ref ProjData, ref ArtData, ref ArtIntData, 
                                      ref ArtSegData, ref ArtSegDataMM);

                LoadForm();
            }                
        }

        /// <summary>
        /// Handles the start new project button click.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {                       
            //since we are just starting a new file, we do not need to process any old data.
            //Therefore, just let the splash screen close, then have the new form handle the 
            //processing.            
                        
            LoadForm();                                          
        }        
        #endregion

        #region Component Designer Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the component container, and the base form is always
            // disposed.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Containiner for all form controls added in the gui builder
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
            this.grpStartOptions.Location = new System.Drawing.Point(ConstantTable.GetInt(47), ConstantTable.GetInt(179));
            this.grpStartOptions.Name = "grpStartOptions";
            this.grpStartOptions.Size = new System.Drawing.Size(ConstantTable.GetInt(180), ConstantTable.GetInt(181));
            this.grpStartOptions.TabIndex = ConstantTable.GetInt(10);
            this.grpStartOptions.TabStop = false;
            this.grpStartOptions.Text = "Startup Options";
            // 
            // btnOpenExistProj
            // 
            this.btnOpenExistProj.Location = new System.Drawing.Point(ConstantTable.GetInt(182), ConstantTable.GetInt(183));
            this.btnOpenExistProj.Name = "btnOpenExistProj";
            this.btnOpenExistProj.Size = new System.Drawing.Size(ConstantTable.GetInt(7), ConstantTable.GetInt(185));
            this.btnOpenExistProj.TabIndex = 3;
            this.btnOpenExistProj.Text = "Open an existing project";
            this.btnOpenExistProj.UseVisualStyleBackColor = true;
            this.btnOpenExistProj.Click += new System.EventHandler(this.btnLoadProject_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(ConstantTable.GetInt(74), ConstantTable.GetInt(152));
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(ConstantTable.GetInt(27), ConstantTable.GetInt(80));
            this.label2.TabIndex = ConstantTable.GetInt(1);
            this.label2.Text = "or";
            // 
            // btnStartNewProj
            // 
            this.btnStartNewProj.Location = new System.Drawing.Point(ConstantTable.GetInt(33), ConstantTable.GetInt(183));
            this.btnStartNewProj.Name = "btnStartNewProj";
            this.btnStartNewProj.Size = new System.Drawing.Size(ConstantTable.GetInt(90), ConstantTable.GetInt(185));
            this.btnStartNewProj.TabIndex = 1;
            this.btnStartNewProj.Text = "Start a new project";
            this.btnStartNewProj.UseVisualStyleBackColor = true;
            this.btnStartNewProj.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(ConstantTable.GetInt(70), ConstantTable.GetInt(187));
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(ConstantTable.GetInt(188), ConstantTable.GetInt(80));
            this.label1.TabIndex = 0;
            this.label1.Text = "Would you like to...";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", ConstantTable.GetFloat(6), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new System.Drawing.Point(ConstantTable.GetInt(189), ConstantTable.GetInt(190));
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(ConstantTable.GetInt(191), ConstantTable.GetInt(33));
            this.lblVersion.TabIndex = ConstantTable.GetInt(25);
            this.lblVersion.Text = "Version Date:";
            // 
            // picFDOTlogo
            // 
            this.picFDOTlogo.Image = Artplan.Properties.Resources.PeltelinLogo;
            this.picFDOTlogo.Location = new System.Drawing.Point(ConstantTable.GetInt(192), ConstantTable.GetInt(193));
            this.picFDOTlogo.Name = "picFDOTlogo";
            this.picFDOTlogo.Size = new System.Drawing.Size(ConstantTable.GetInt(169), ConstantTable.GetInt(194));
            this.picFDOTlogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFDOTlogo.TabIndex = ConstantTable.GetInt(12);
            this.picFDOTlogo.TabStop = false;
            // 
            // picArterial
            // 
            this.picArterial.Image = Artplan.Properties.Resources.SplashArtplan;
            this.picArterial.Location = new System.Drawing.Point(4, 6);
            this.picArterial.Name = "picArterial";
            this.picArterial.Size = new System.Drawing.Size(ConstantTable.GetInt(195), ConstantTable.GetInt(196));
            this.picArterial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picArterial.TabIndex = 6;
            this.picArterial.TabStop = false;
            // 
            // frmSplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(ConstantTable.GetFloat(3), ConstantTable.GetFloat(4));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(ConstantTable.GetInt(197), ConstantTable.GetInt(198));
            this.Controls.Add(this.picFDOTlogo);
            this.Controls.Add(this.grpStartOptions);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.picArterial);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSplashScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ARTPLAN 2012";
            this.grpStartOptions.ResumeLayout(false);
            this.grpStartOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFDOTlogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picArterial)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion	
    }
}
