/*
 * Edits the pager database in a grid bound to the table that Globals.PagerDbTableName names inside
 * the given data set, so accepted changes go straight into that set. On Load the Pager Type combo
 * is filled with the Id of each PagerType row before the grid is bound, so that each PagerTypeFk
 * value can be matched to an item. Once the rows exist, the grid is handed to
 * Helpers.CheckRicCells. OK commits the pending edit and closes, or the form stays open if the
 * grid refuses it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Galritro.UI
{
  public class PagerDatabase : Form
  {
    #region Fields

    private PsdDs _psdDs;

    private DataGridView grdPagers;
    private DataGridViewTextBoxColumn colId;
    private DataGridViewComboBoxColumn colPagerType;
    private DataGridViewTextBoxColumn colRicCode;
    private DataGridViewComboBoxColumn colBeepLevel;
    private Button btnOk;
    private BindingSource bindingSource;
    private IContainer components = null;

    #endregion

    #region Ctor

    /// <summary>
    /// The form edits the given data set directly and does not copy it.
    /// </summary>
    public PagerDatabase(PsdDs psdDs)
    {
      _psdDs = psdDs;

      InitializeComponent();
    }

    #endregion

    #region Methods

    #region EventHandlers

    private void PagerDatabase_Load(object sender, EventArgs e)
    {
      BindControls();
    }

    private void BindControls()
    {
      // The table is looked up by name, so if no table has that name the indexer gives null and
      // the grid shows no rows.
      bindingSource.DataSource = _psdDs.Tables[Globals.PagerDbTableName];
      // The pager codes themselves are listed: Mono's grid shows a cell's value, not a display text.
      foreach (PsdDs.PagerTypeRow pagerType in _psdDs.PagerType)
        colPagerType.Items.Add(pagerType.Id);
      // The grid is bound once its source holds the rows, so that its columns map to them.
      grdPagers.DataSource = bindingSource;
      Helpers.CheckRicCells(grdPagers);
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      // Ends the edit of the current row, so the last value typed reaches the table.
      if (grdPagers.EndEdit())
      {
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
      this.grdPagers = new DataGridView();
      this.colId = new DataGridViewTextBoxColumn();
      this.colPagerType = new DataGridViewComboBoxColumn();
      this.colRicCode = new DataGridViewTextBoxColumn();
      this.colBeepLevel = new DataGridViewComboBoxColumn();
      this.btnOk = new Button();
      this.bindingSource = new BindingSource(this.components);
      ((ISupportInitialize)(this.grdPagers)).BeginInit();
      ((ISupportInitialize)(this.bindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // grdPagers
      // 
      this.grdPagers.AllowUserToAddRows = false;
      this.grdPagers.AllowUserToDeleteRows = false;
      this.grdPagers.AutoGenerateColumns = false;
      this.grdPagers.Columns.AddRange(new DataGridViewColumn[] { this.colId, this.colPagerType, this.colRicCode, this.colBeepLevel });
      this.grdPagers.Location = new Point(12, 12);
      this.grdPagers.Name = "grdPagers";
      this.grdPagers.RowHeadersVisible = false;
      this.grdPagers.Size = new Size(340, 400);
      this.grdPagers.TabIndex = 0;
      // 
      // colId
      // 
      this.colId.DataPropertyName = "Id";
      this.colId.HeaderText = "Entry";
      this.colId.Name = "colId";
      this.colId.ReadOnly = true;
      this.colId.Width = 50;
      // 
      // colPagerType
      // 
      this.colPagerType.DataPropertyName = "PagerTypeFk";
      this.colPagerType.HeaderText = "Pager Type";
      this.colPagerType.Name = "colPagerType";
      this.colPagerType.Width = 110;
      // 
      // colRicCode
      // 
      this.colRicCode.DataPropertyName = "RicCode";
      this.colRicCode.HeaderText = "RIC Code";
      this.colRicCode.Name = "colRicCode";
      this.colRicCode.MaxInputLength = 7;
      this.colRicCode.Width = 80;
      // 
      // colBeepLevel
      // 
      this.colBeepLevel.DataPropertyName = "BeepLevel";
      this.colBeepLevel.HeaderText = "Beep Level";
      this.colBeepLevel.Name = "colBeepLevel";
      this.colBeepLevel.Items.AddRange(new object[] { "1", "2", "3", "4" });
      this.colBeepLevel.Width = 80;
      // 
      // btnOk
      // 
      this.btnOk.Location = new Point(277, 418);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new Size(75, 23);
      this.btnOk.TabIndex = 1;
      this.btnOk.Text = "OK";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new EventHandler(this.btnOk_Click);
      // 
      // PagerDatabase
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(364, 453);
      this.Controls.Add(this.grdPagers);
      this.Controls.Add(this.btnOk);
      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      this.Name = "PagerDatabase";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "RIC Database";
      this.Load += new EventHandler(this.PagerDatabase_Load);
      ((ISupportInitialize)(this.grdPagers)).EndInit();
      ((ISupportInitialize)(this.bindingSource)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    #endregion

  }
}
