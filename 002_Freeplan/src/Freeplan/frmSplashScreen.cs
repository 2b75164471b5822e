/*
 * Startup window that opens the main form, either on the objects it was built with or after
 * reading a chosen project file into them. Opening a file stores its name in the static
 * ProjectData.FileName and reads the project, freeway and segments in place. If the read fails,
 * the error is shown and the partly filled objects go to AppLauncher.ResetProjectData. Both
 * buttons end in LoadForm, which hides this window and hands the objects to mdiMain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Freeplan
{
    /// <summary>
    /// Startup screen offering to start a new project or open an existing one
    /// </summary>
    public class frmSplashScreen : Form
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox grpStartOptions;
        private Button btnOpenExistProj;
        private Label label2;
        private Button btnStartNewProj;
        private Label label1;
        private Label lblVersion;

        /// <summary>
        /// The objects AppLauncher built. A loaded file is read into them, and they are handed to
        /// the main form.
        /// </summary>
        private ProjectData project;
        private FreewayData freeway;
        private List<SegmentData> segments;
        private List<TollPlazaData> tollPlazas;
        private ServiceVolumes serviceVolumes;

        public frmSplashScreen(ProjectData inProject, FreewayData inFreeway, List<SegmentData> inSegments,
                               List<TollPlazaData> inTollPlazas, ServiceVolumes inVolumes)
        {
            InitializeComponent();
            lblVersion.Text = "Version Date: 12/12/2012";
            project = inProject;
            freeway = inFreeway;
            segments = inSegments;
            tollPlazas = inTollPlazas;
            serviceVolumes = inVolumes;
        }

        /// <summary>
        /// Hides the splash screen and opens the main window with the project data. The start
        /// screen is hidden rather than closed, so it stays alive while the main form runs.
        /// </summary>
        private void LoadForm()
        {
            this.Hide();
            // The fields are passed by ref, so any object the main form's constructor assigns to
            // these parameters also replaces this form's field.
            mdiMain mainForm = new mdiMain(ref project, ref freeway, ref segments, ref tollPlazas, ref serviceVolumes);
            mainForm.Show();
        }

        private void btnOpenExistProj_Click(object sender, EventArgs e)
        {
            string fileName = mdiMain.SelectProjectFile(this);
            // A null name leaves the start screen open, with nothing read and no file name stored.
            if (fileName == null)
                return;
            ProjectData.FileName = fileName;
            ProjectFileIO projectFile = new ProjectFileIO();
            try
            {
                // Only project, freeway and segments are read, so the toll plazas and service
                // volumes keep the objects passed to the constructor.
                projectFile.ReadProject(ProjectData.FileName, ref project, ref freeway, ref segments);
            }
            catch (Exception exp)
            {
                MessageBox.Show("Error: Could not read file from disk. File Read Error: " + exp.Message);
                // A failed read still reaches LoadForm, so the partly read data is reset first
                // rather than shown.
                AppLauncher.ResetProjectData(ref project, ref freeway, ref segments);
            }
            LoadForm();
        }

        private void btnStartNewProj_Click(object sender, EventArgs e)
        {
            // Nothing is read, so the main form gets the objects exactly as passed to the
            // constructor.
            LoadForm();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpStartOptions = new System.Windows.Forms.GroupBox();
            this.btnOpenExistProj = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnStartNewProj = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.grpStartOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpStartOptions
            // 
            this.grpStartOptions.Controls.Add(this.btnOpenExistProj);
            this.grpStartOptions.Controls.Add(this.label2);
            this.grpStartOptions.Controls.Add(this.btnStartNewProj);
            this.grpStartOptions.Controls.Add(this.label1);
            this.grpStartOptions.Location = new System.Drawing.Point(30, 65);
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
            this.lblVersion.Location = new System.Drawing.Point(30, 20);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(123, 24);
            this.lblVersion.TabIndex = 18;
            this.lblVersion.Text = "Version Date:";
            // 
            // frmSplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(442, 211);
            this.Controls.Add(this.grpStartOptions);
            this.Controls.Add(this.lblVersion);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSplashScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FREEPLAN 2012";
            this.grpStartOptions.ResumeLayout(false);
            this.grpStartOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
