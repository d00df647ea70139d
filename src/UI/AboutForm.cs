/*
 * Shows a fixed window with the program's name and version. The labels are filled on Load, not in
 * the constructor, so the name is read from Globals each time the box opens. The version comes
 * from the assembly through Application.ProductVersion.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Galritro.UI
{
  public class AboutForm : Form
  {
    #region Fields

    private Label lblProductName;
    private Label lblVersionCaption;
    private Label lblVersion;
    private Button btnOk;
    private IContainer components = null;

    #endregion

    #region Ctor

    public AboutForm()
    {
      InitializeComponent();
    }

    #endregion

    #region Methods

    #region EventHandlers

    private void AboutForm_Load(object sender, EventArgs e)
    {
      BindControls();
    }

    private void BindControls()
    {
      // The name may come from the about file, so it is read when the box opens.
      lblProductName.Text = Globals.AppName;
      lblVersion.Text = Application.ProductVersion;
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      // Close followed by Dispose means an instance is shown only once, so a new AboutForm is
      // needed for each showing.
      Close();
      Dispose();
    }

    #endregion

    #region Designer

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
      this.lblProductName = new Label();
      this.lblVersionCaption = new Label();
      this.lblVersion = new Label();
      this.btnOk = new Button();
      this.SuspendLayout();
      // 
      // lblProductName
      // 
      this.lblProductName.AutoSize = true;
      this.lblProductName.Location = new Point(12, 12);
      this.lblProductName.Name = "lblProductName";
      this.lblProductName.Size = new Size(0, 13);
      this.lblProductName.TabIndex = 0;
      // 
      // lblVersionCaption
      // 
      this.lblVersionCaption.AutoSize = true;
      this.lblVersionCaption.Location = new Point(12, 38);
      this.lblVersionCaption.Name = "lblVersionCaption";
      this.lblVersionCaption.Size = new Size(45, 13);
      this.lblVersionCaption.TabIndex = 1;
      this.lblVersionCaption.Text = "Version:";
      // 
      // lblVersion
      // 
      this.lblVersion.AutoSize = true;
      this.lblVersion.Location = new Point(63, 38);
      this.lblVersion.Name = "lblVersion";
      this.lblVersion.Size = new Size(0, 13);
      this.lblVersion.TabIndex = 2;
      // 
      // btnOk
      // 
      this.btnOk.Location = new Point(147, 64);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new Size(75, 23);
      this.btnOk.TabIndex = 3;
      this.btnOk.Text = "OK";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new EventHandler(this.btnOk_Click);
      // 
      // AboutForm
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(234, 99);
      this.Controls.Add(this.lblProductName);
      this.Controls.Add(this.lblVersionCaption);
      this.Controls.Add(this.lblVersion);
      this.Controls.Add(this.btnOk);
      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      this.Name = "AboutForm";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "About";
      this.Load += new EventHandler(this.AboutForm_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    #endregion

  }
}
