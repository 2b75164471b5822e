using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Artplan
{
  public class frmAbout : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label lblProgramName;
    private System.Windows.Forms.Label lblProgramVersion;
    private System.Windows.Forms.Label lblProgramDescription;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label lblProgramAuthors;
    private System.Windows.Forms.PictureBox picFDOTlogo;
    private System.Windows.Forms.PictureBox picTRClogo;

    public frmAbout()
    {
      InitializeComponent();
      // This must run after InitializeComponent, which sets the same label to a bare prefix that
      // this line overwrites.
      lblProgramVersion.Text = "Version Date: " + "12/12/2012";
    }

    private void btnOK_Click(object sender, System.EventArgs e)
    {
      // Closing ends the modal loop, which gives the main window back its input; disposing the
      // shown dialog instead leaves the main window disabled under Mono.
      Close();
    }

    /// <summary>
    /// The designer container is released only on an explicit dispose; the finalizer path, where
    /// disposing is false, leaves managed objects to the base class.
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

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
      this.lblProgramName = new System.Windows.Forms.Label();
      this.lblProgramVersion = new System.Windows.Forms.Label();
      this.lblProgramDescription = new System.Windows.Forms.Label();
      this.btnOK = new System.Windows.Forms.Button();
      this.label2 = new System.Windows.Forms.Label();
      this.lblProgramAuthors = new System.Windows.Forms.Label();
      this.picTRClogo = new System.Windows.Forms.PictureBox();
      this.picFDOTlogo = new System.Windows.Forms.PictureBox();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.picTRClogo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picFDOTlogo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // lblProgramName
      // 
      this.lblProgramName.AutoSize = true;
      this.lblProgramName.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblProgramName.Location = new System.Drawing.Point(145, 30);
      this.lblProgramName.Name = "lblProgramName";
      this.lblProgramName.Size = new System.Drawing.Size(195, 37);
      this.lblProgramName.TabIndex = 1;
      this.lblProgramName.Text = "ARTPLAN 2012";
      // 
      // lblProgramVersion
      // 
      this.lblProgramVersion.AutoSize = true;
      this.lblProgramVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblProgramVersion.Location = new System.Drawing.Point(180, 75);
      this.lblProgramVersion.Name = "lblProgramVersion";
      this.lblProgramVersion.Size = new System.Drawing.Size(111, 17);
      this.lblProgramVersion.TabIndex = 2;
      this.lblProgramVersion.Text = "Version Date:";
      // 
      // lblProgramDescription
      // 
      this.lblProgramDescription.BackColor = System.Drawing.SystemColors.ControlLight;
      this.lblProgramDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblProgramDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblProgramDescription.Location = new System.Drawing.Point(85, 120);
      this.lblProgramDescription.Name = "lblProgramDescription";
      this.lblProgramDescription.Size = new System.Drawing.Size(275, 43);
      this.lblProgramDescription.TabIndex = 3;
      this.lblProgramDescription.Text = "Arterial Level of Service Analysis Software \r\nBased on the  2010 Highway Capacit" +
          "y Manual";
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(170, 273);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 22);
      this.btnOK.TabIndex = 4;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new System.Drawing.Point(180, 168);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(217, 17);
      this.label2.TabIndex = 5;
      this.label2.Text = "Copyright © 2001, 2003, 2007, 2009, 2011\r\n ";
      // 
      // lblProgramAuthors
      // 
      this.lblProgramAuthors.BackColor = System.Drawing.SystemColors.ControlLight;
      this.lblProgramAuthors.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblProgramAuthors.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblProgramAuthors.Location = new System.Drawing.Point(120, 203);
      this.lblProgramAuthors.Name = "lblProgramAuthors";
      this.lblProgramAuthors.Size = new System.Drawing.Size(250, 42);
      this.lblProgramAuthors.TabIndex = 6;
      this.lblProgramAuthors.Text = "Developed for the Northwind Roads Agency\r\nby the Contoso Mobility Lab";
      // 
      // picTRClogo
      // 
      this.picTRClogo.Image = Properties.Resources.PrivaraLogo;
      this.picTRClogo.Location = new System.Drawing.Point(35, 201);
      this.picTRClogo.Name = "picTRClogo";
      this.picTRClogo.Size = new System.Drawing.Size(56, 45);
      this.picTRClogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.picTRClogo.TabIndex = 24;
      this.picTRClogo.TabStop = false;
      // 
      // picFDOTlogo
      // 
      this.picFDOTlogo.Image = Properties.Resources.PeltelinLogo;
      this.picFDOTlogo.Location = new System.Drawing.Point(385, 200);
      this.picFDOTlogo.Name = "picFDOTlogo";
      this.picFDOTlogo.Size = new System.Drawing.Size(45, 45);
      this.picFDOTlogo.TabIndex = 23;
      this.picFDOTlogo.TabStop = false;
      // 
      // pictureBox1
      // 
      this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point(35, 30);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(90, 75);
      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBox1.TabIndex = 0;
      this.pictureBox1.TabStop = false;
      // 
      // frmAbout
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(443, 309);
      this.ControlBox = false;
      this.Controls.Add(this.picTRClogo);
      this.Controls.Add(this.picFDOTlogo);
      this.Controls.Add(this.lblProgramAuthors);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.lblProgramDescription);
      this.Controls.Add(this.lblProgramVersion);
      this.Controls.Add(this.lblProgramName);
      this.Controls.Add(this.pictureBox1);
      this.Name = "frmAbout";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "About ARTPLAN 2012";
      ((System.ComponentModel.ISupportInitialize)(this.picTRClogo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picFDOTlogo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
