/*
 * Edits the gaming range rows in a grid bound straight to the caller's table, so accepted changes
 * land in that table with no copy and no cancel step. Binding waits for Load. The fixed columns
 * map by DataPropertyName to Id, Enabled, LowerLimit, UpperLimit and RicDbEntry, with Id read-only
 * and no rows added or deleted. OK commits the pending edit and closes, or leaves the form open if
 * the grid refuses the edit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Galritro.UI
{
  public class GamingRangesForm : Form
  {
    #region Fields

    private PsdDs.GamingRangeDataTable _gamingRanges;

    private DataGridView grdRanges;
    private DataGridViewTextBoxColumn colId;
    private DataGridViewCheckBoxColumn colEnabled;
    private DataGridViewTextBoxColumn colLowerLimit;
    private DataGridViewTextBoxColumn colUpperLimit;
    private DataGridViewTextBoxColumn colRicDbEntry;
    private Button btnOk;
    private BindingSource bindingSource;
    private IContainer components = null;

    #endregion

    #region Ctor

    /// <summary>
    /// The form edits the given table directly and does not copy it.
    /// </summary>
    public GamingRangesForm(PsdDs.GamingRangeDataTable gamingRanges)
    {
      _gamingRanges = gamingRanges;

      InitializeComponent();
    }

    #endregion

    #region Methods

    #region EventHandlers

    private void GamingRangesForm_Load(object sender, EventArgs e)
    {
      BindControls();
    }

    private void BindControls()
    {
      bindingSource.DataSource = _gamingRanges;
      // The grid is bound once its source holds the rows, so that its columns map to them.
      grdRanges.DataSource = bindingSource;
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      // Ends the edit of the current row, so the last value typed reaches the table.
      if (grdRanges.EndEdit())
      {
        // Pushes the row view's edit into its DataRow, because the grid's EndEdit above only moves
        // the cell value into the row view.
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
      this.grdRanges = new DataGridView();
      this.colId = new DataGridViewTextBoxColumn();
      this.colEnabled = new DataGridViewCheckBoxColumn();
      this.colLowerLimit = new DataGridViewTextBoxColumn();
      this.colUpperLimit = new DataGridViewTextBoxColumn();
      this.colRicDbEntry = new DataGridViewTextBoxColumn();
      this.btnOk = new Button();
      this.bindingSource = new BindingSource(this.components);
      ((ISupportInitialize)(this.grdRanges)).BeginInit();
      ((ISupportInitialize)(this.bindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // grdRanges
      // 
      this.grdRanges.AllowUserToAddRows = false;
      this.grdRanges.AllowUserToDeleteRows = false;
      this.grdRanges.AutoGenerateColumns = false;
      this.grdRanges.Columns.AddRange(new DataGridViewColumn[] { this.colId, this.colEnabled, this.colLowerLimit, this.colUpperLimit, this.colRicDbEntry });
      this.grdRanges.Location = new Point(12, 12);
      this.grdRanges.Name = "grdRanges";
      this.grdRanges.RowHeadersVisible = false;
      this.grdRanges.Size = new Size(450, 400);
      this.grdRanges.TabIndex = 0;
      // 
      // colId
      // 
      this.colId.DataPropertyName = "Id";
      this.colId.HeaderText = "No.";
      this.colId.Name = "colId";
      this.colId.ReadOnly = true;
      this.colId.Width = 40;
      // 
      // colEnabled
      // 
      this.colEnabled.DataPropertyName = "Enabled";
      this.colEnabled.HeaderText = "Enabled";
      this.colEnabled.Name = "colEnabled";
      this.colEnabled.Width = 60;
      // 
      // colLowerLimit
      // 
      this.colLowerLimit.DataPropertyName = "LowerLimit";
      this.colLowerLimit.HeaderText = "Lower Limit (1-9999)";
      this.colLowerLimit.Name = "colLowerLimit";
      this.colLowerLimit.Width = 120;
      // 
      // colUpperLimit
      // 
      this.colUpperLimit.DataPropertyName = "UpperLimit";
      this.colUpperLimit.HeaderText = "Upper Limit (1-9999)";
      this.colUpperLimit.Name = "colUpperLimit";
      this.colUpperLimit.Width = 120;
      // 
      // colRicDbEntry
      // 
      this.colRicDbEntry.DataPropertyName = "RicDbEntry";
      this.colRicDbEntry.HeaderText = "RIC DB Entry";
      this.colRicDbEntry.Name = "colRicDbEntry";
      this.colRicDbEntry.Width = 90;
      // 
      // btnOk
      // 
      this.btnOk.Location = new Point(387, 418);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new Size(75, 23);
      this.btnOk.TabIndex = 1;
      this.btnOk.Text = "OK";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new EventHandler(this.btnOk_Click);
      // 
      // GamingRangesForm
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(474, 453);
      this.Controls.Add(this.grdRanges);
      this.Controls.Add(this.btnOk);
      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      this.Name = "GamingRangesForm";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Gaming Ranges";
      this.Load += new EventHandler(this.GamingRangesForm_Load);
      ((ISupportInitialize)(this.grdRanges)).EndInit();
      ((ISupportInitialize)(this.bindingSource)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    #endregion

  }
}
