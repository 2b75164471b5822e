/*
 * A dialog that lists the most recently used file paths loaded from UtilMostRecentlyUsedFiles and
 * reports the user's choice through public fields rather than a dialog result. Load fills the list
 * box in list order. Picking an entry stores its path in SelectedMru and enables OK. A
 * double-click picks and closes. Browse clears the pick and closes. Cancel raises
 * CancelWasPressed. After the dialog closes, the caller reads both fields. An empty SelectedMru
 * with CancelWasPressed false comes from Browse, from closing with nothing picked, or from an
 * empty list on load.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Artplan
{
  public class frmSelectFile : Form
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button button_browse;
    private System.Windows.Forms.Button button_cancel;
    private System.Windows.Forms.ListBox listBox_mru;
    private System.Windows.Forms.GroupBox groupBox_mru;
    private System.Windows.Forms.Button button_OK;
    private System.Windows.Forms.Button btnClearList;
    /// <summary>
    /// Cancel's Click handler sets this. Escape raises the same click because the form's
    /// CancelButton is that button.
    /// </summary>
    public bool CancelWasPressed = false;
    public string SelectedMru = "";
    /// <summary>
    /// This stays null until Load runs, and processMruRequest and the Clear List handler both
    /// dereference it.
    /// </summary>
    public UtilMostRecentlyUsedFiles Mrus;

    public frmSelectFile()
    {
      InitializeComponent();
    }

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
      this.button_browse = new System.Windows.Forms.Button();
      this.button_cancel = new System.Windows.Forms.Button();
      this.listBox_mru = new System.Windows.Forms.ListBox();
      this.groupBox_mru = new System.Windows.Forms.GroupBox();
      this.button_OK = new System.Windows.Forms.Button();
      this.btnClearList = new System.Windows.Forms.Button();
      this.groupBox_mru.SuspendLayout();
      this.SuspendLayout();
      // 
      // button_browse
      // 
      this.button_browse.Location = new System.Drawing.Point(35, 305);
      this.button_browse.Name = "button_browse";
      this.button_browse.Size = new System.Drawing.Size(110, 23);
      this.button_browse.TabIndex = 1;
      this.button_browse.Text = "Browse For File...";
      this.button_browse.UseVisualStyleBackColor = true;
      this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
      // 
      // button_cancel
      // 
      this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.button_cancel.Location = new System.Drawing.Point(395, 305);
      this.button_cancel.Name = "button_cancel";
      this.button_cancel.Size = new System.Drawing.Size(110, 23);
      this.button_cancel.TabIndex = 2;
      this.button_cancel.Text = "Cancel";
      this.button_cancel.UseVisualStyleBackColor = true;
      this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
      // 
      // listBox_mru
      // 
      this.listBox_mru.FormattingEnabled = true;
      this.listBox_mru.HorizontalScrollbar = true;
      this.listBox_mru.Location = new System.Drawing.Point(10, 20);
      this.listBox_mru.Name = "listBox_mru";
      this.listBox_mru.Size = new System.Drawing.Size(450, 238);
      this.listBox_mru.TabIndex = 3;
      this.listBox_mru.SelectedIndexChanged += new System.EventHandler(this.listBox_mru_SelectedIndexChanged);
      this.listBox_mru.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox_mru_MouseDoubleClick);
      // 
      // groupBox_mru
      // 
      this.groupBox_mru.Controls.Add(this.listBox_mru);
      this.groupBox_mru.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.groupBox_mru.Location = new System.Drawing.Point(35, 20);
      this.groupBox_mru.Name = "groupBox_mru";
      this.groupBox_mru.Size = new System.Drawing.Size(470, 270);
      this.groupBox_mru.TabIndex = 4;
      this.groupBox_mru.TabStop = false;
      this.groupBox_mru.Text = "Most Recently Used Files";
      // 
      // button_OK
      // 
      this.button_OK.Location = new System.Drawing.Point(275, 305);
      this.button_OK.Name = "button_OK";
      this.button_OK.Size = new System.Drawing.Size(110, 23);
      this.button_OK.TabIndex = 5;
      this.button_OK.Text = "OK";
      this.button_OK.UseVisualStyleBackColor = true;
      this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
      // 
      // btnClearList
      // 
      this.btnClearList.Location = new System.Drawing.Point(155, 305);
      this.btnClearList.Name = "btnClearList";
      this.btnClearList.Size = new System.Drawing.Size(110, 23);
      this.btnClearList.TabIndex = 6;
      this.btnClearList.Text = "Clear List";
      this.btnClearList.UseVisualStyleBackColor = true;
      this.btnClearList.Click += new System.EventHandler(this.btnClearList_Click);
      // 
      // frmSelectFile
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.button_cancel;
      this.ClientSize = new System.Drawing.Size(540, 345);
      this.ControlBox = false;
      this.Controls.Add(this.btnClearList);
      this.Controls.Add(this.button_OK);
      this.Controls.Add(this.groupBox_mru);
      this.Controls.Add(this.button_cancel);
      this.Controls.Add(this.button_browse);
      this.Name = "frmSelectFile";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Select Existing File";
      this.Load += new System.EventHandler(this.frmSelectFile_Load);
      this.groupBox_mru.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Items are added in the same order as MostRecentlyUsedFileList, so a list box index can be
    /// used directly as an index into that list.
    /// </summary>
    private void frmSelectFile_Load(object sender, EventArgs e)
    {
      Mrus = new UtilMostRecentlyUsedFiles();

      for (int x = 0; x < Mrus.MostRecentlyUsedFileList.Count; x++)
      {
        listBox_mru.Items.Add(Mrus.MostRecentlyUsedFileList[x]);
      }
      button_OK.Enabled = false;
      btnClearList.Enabled = Mrus.MostRecentlyUsedFileList.Count > 0;
      // With no stored files the dialog closes at once, leaving SelectedMru empty and
      // CancelWasPressed false.
      if (Mrus.MostRecentlyUsedFileList.Count == 0) Close();
    }

    /// <summary>
    /// A negative index, such as -1 when the selection is cleared, empties SelectedMru so that OK
    /// cannot return a stale path.
    /// </summary>
    private void processMruRequest(int SelectedIndex)
    {
      if (SelectedIndex >= 0)
      {
        SelectedMru = Mrus.MostRecentlyUsedFileList[SelectedIndex];
        button_OK.Enabled = true;
      }
      else
      {
        SelectedMru = "";
        button_OK.Enabled = false;
      }
    }

    private void listBox_mru_SelectedIndexChanged(object sender, EventArgs e)
    {
      processMruRequest(listBox_mru.SelectedIndex);
    }

    private void button_browse_Click(object sender, EventArgs e)
    {
      // This discards any earlier pick so the caller sees an empty SelectedMru.
      SelectedMru = "";
      Close();
    }

    private void button_cancel_Click(object sender, EventArgs e)
    {
      CancelWasPressed = true;
    }

    private void button_OK_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void btnClearList_Click(object sender, EventArgs e)
    {
      button_OK.Enabled = false;
      btnClearList.Enabled = false;
      Mrus.ClearMRUList();
      listBox_mru.Items.Clear();
    }

    /// <summary>
    /// IndexFromPoint returns -1 when the double-click lands below the last item; such clicks are
    /// ignored instead of closing.
    /// </summary>
    private void listBox_mru_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      int SelectedIndex = listBox_mru.IndexFromPoint(e.Location);

      if (SelectedIndex != -1)
      {
        processMruRequest(SelectedIndex);
        Close();
      }
    }

  }
}
