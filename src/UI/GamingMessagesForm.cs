/*
 * Edits the gaming message rows in a grid bound straight to the caller's table, so every accepted
 * change lands in that table with no copy and no cancel step. The constructor only stores the
 * table, and binding waits for Load. The fixed columns map to Id and Message by DataPropertyName,
 * and rows can't be added or deleted here. OK commits the pending edit and closes, but if the grid
 * refuses the edit the form stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Galritro.UI
{
  public class GamingMessagesForm : Form
  {
    #region Fields

    private PsdDs.GamingMessagesDataTable _gamingMessages;

    private DataGridView grdMessages;
    private DataGridViewTextBoxColumn colId;
    private DataGridViewTextBoxColumn colMessage;
    private Button btnOk;
    private BindingSource bindingSource;
    private IContainer components = null;

    #endregion

    #region Ctor

    /// <summary>
    /// The form edits the given table directly and does not copy it.
    /// </summary>
    public GamingMessagesForm(PsdDs.GamingMessagesDataTable gamingMessages)
    {
      _gamingMessages = gamingMessages;

      InitializeComponent();
    }

    #endregion

    #region Methods

    #region EventHandlers

    private void GamingMessagesForm_Load(object sender, EventArgs e)
    {
      BindControls();
    }

    private void BindControls()
    {
      bindingSource.DataSource = _gamingMessages;
      // The grid is bound once its source holds the rows, so that its columns map to them.
      grdMessages.DataSource = bindingSource;
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      // Ends the edit of the current row, so the last value typed reaches the table.
      if (grdMessages.EndEdit())
      {
        // Commits the current row view's edit to its DataRow, because the grid's EndEdit above
        // only moves the cell value into the row view.
        bindingSource.EndEdit();
        Close();
        Dispose();
      }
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
      this.components = new Container();
      this.grdMessages = new DataGridView();
      this.colId = new DataGridViewTextBoxColumn();
      this.colMessage = new DataGridViewTextBoxColumn();
      this.btnOk = new Button();
      this.bindingSource = new BindingSource(this.components);
      ((ISupportInitialize)(this.grdMessages)).BeginInit();
      ((ISupportInitialize)(this.bindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // grdMessages
      // 
      this.grdMessages.AllowUserToAddRows = false;
      this.grdMessages.AllowUserToDeleteRows = false;
      this.grdMessages.AutoGenerateColumns = false;
      this.grdMessages.Columns.AddRange(new DataGridViewColumn[] { this.colId, this.colMessage });
      this.grdMessages.Location = new Point(12, 12);
      this.grdMessages.Name = "grdMessages";
      this.grdMessages.RowHeadersVisible = false;
      this.grdMessages.Size = new Size(360, 250);
      this.grdMessages.TabIndex = 0;
      // 
      // colId
      // 
      this.colId.DataPropertyName = "Id";
      this.colId.HeaderText = "Id";
      this.colId.Name = "colId";
      this.colId.Width = 40;
      // 
      // colMessage
      // 
      this.colMessage.DataPropertyName = "Message";
      this.colMessage.HeaderText = "Message";
      this.colMessage.Name = "colMessage";
      this.colMessage.Width = 300;
      // 
      // btnOk
      // 
      this.btnOk.Location = new Point(297, 268);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new Size(75, 23);
      this.btnOk.TabIndex = 1;
      this.btnOk.Text = "OK";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new EventHandler(this.btnOk_Click);
      // 
      // GamingMessagesForm
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(384, 303);
      this.Controls.Add(this.grdMessages);
      this.Controls.Add(this.btnOk);
      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      this.Name = "GamingMessagesForm";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Gaming Messages";
      this.Load += new EventHandler(this.GamingMessagesForm_Load);
      ((ISupportInitialize)(this.grdMessages)).EndInit();
      ((ISupportInitialize)(this.bindingSource)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    #endregion

  }
}
