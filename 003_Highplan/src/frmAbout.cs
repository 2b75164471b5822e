using System;
using System.Windows.Forms;

namespace Highplan
{
    public class frmAbout : Form
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBox1;
        private Label lblProgramName;
        private Label lblProgramVersion;
        private Label lblProgramDescription;
        private Button btnOK;
        private Label label2;
        private Label lblProgramAuthors;
        private PictureBox picFDOTlogo;
        private PictureBox picTRClogo;

        public frmAbout()
        {
            InitializeComponent();
            // The designer's "Version Date:" text is replaced here, so the shown date comes from
            // ParmRanges.VersionDate.
            lblProgramVersion.Text = "Version Date: " + ParmRanges.VersionDate;
        }

        /// <summary>
        /// Closed rather than disposed here: under Mono a dialog disposed inside its own modal
        /// loop leaves the main window disabled.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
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
        /// ControlBox is off, so the dialog has no title-bar close button; OK closes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProgramName = new Label();
            this.lblProgramVersion = new Label();
            this.lblProgramDescription = new Label();
            this.btnOK = new Button();
            this.label2 = new Label();
            this.lblProgramAuthors = new Label();
            this.picTRClogo = new PictureBox();
            this.picFDOTlogo = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.SuspendLayout();
            // 
            // lblProgramName
            // 
            this.lblProgramName.AutoSize = true;
            this.lblProgramName.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
            this.lblProgramName.Location = new System.Drawing.Point(145, 30);
            this.lblProgramName.Text = "HIGHPLAN 2012";
            // 
            // lblProgramVersion
            // 
            this.lblProgramVersion.AutoSize = true;
            this.lblProgramVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblProgramVersion.Location = new System.Drawing.Point(180, 75);
            this.lblProgramVersion.Text = "Version Date:";
            // 
            // lblProgramDescription
            // 
            this.lblProgramDescription.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblProgramDescription.BorderStyle = BorderStyle.Fixed3D;
            this.lblProgramDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblProgramDescription.Location = new System.Drawing.Point(85, 120);
            this.lblProgramDescription.Size = new System.Drawing.Size(275, 43);
            this.lblProgramDescription.Text = "Two-Lane and Multilane Highway\r\nLevel of Service Analysis Software";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(170, 273);
            this.btnOK.Size = new System.Drawing.Size(75, 22);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(100, 168);
            this.label2.Text = "Copyright © 2001, 2003, 2007, 2009, 2011";
            // 
            // lblProgramAuthors
            // 
            this.lblProgramAuthors.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblProgramAuthors.BorderStyle = BorderStyle.Fixed3D;
            this.lblProgramAuthors.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblProgramAuthors.Location = new System.Drawing.Point(120, 203);
            this.lblProgramAuthors.Size = new System.Drawing.Size(250, 42);
            this.lblProgramAuthors.Text = "Developed for the Northwind Roads Agency\r\nby the Contoso Mobility Lab";
            // 
            // picTRClogo
            // 
            this.picTRClogo.Image = Properties.Resources.PrivaraLogoImage;
            this.picTRClogo.Location = new System.Drawing.Point(35, 201);
            this.picTRClogo.Size = new System.Drawing.Size(56, 45);
            this.picTRClogo.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // picFDOTlogo
            // 
            this.picFDOTlogo.Image = Properties.Resources.PeltelinLogoImage;
            this.picFDOTlogo.Location = new System.Drawing.Point(385, 200);
            this.picFDOTlogo.Size = new System.Drawing.Size(45, 45);
            this.picFDOTlogo.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBox1.Image = Properties.Resources.TriflasmImage;
            this.pictureBox1.Location = new System.Drawing.Point(35, 30);
            this.pictureBox1.Size = new System.Drawing.Size(90, 75);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 309);
            this.ControlBox = false;
            this.Controls.AddRange(new Control[] { this.picTRClogo, this.picFDOTlogo, this.lblProgramAuthors,
                this.label2, this.btnOK, this.lblProgramDescription, this.lblProgramVersion, this.lblProgramName, this.pictureBox1 });
            this.Name = "frmAbout";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About HIGHPLAN 2012";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
