/*
 * Edits the RIC translation rows of the given data set in a grid bound straight to that table, so
 * accepted changes land there with no copy and no cancel step. Each row pairs an incoming RIC and
 * a transmit RIC, each capped at seven typed characters, with a beep level chosen from 1 to 4 and
 * two check boxes. After binding on Load, the grid is handed to Helpers.CheckRicCells. OK commits
 * the pending edit and closes, or the form stays open if the grid refuses it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Galritro.UI
{
  public class RicTranslations : Form
  {
    #region Fields

    private PsdDs _psdDs;

    private DataGridView grdTranslations;
    private DataGridViewTextBoxColumn colId;
    private DataGridViewTextBoxColumn colRxRicCode;
    private DataGridViewTextBoxColumn colTxRicCode;
    private DataGridViewComboBoxColumn colBeepLevel;
    private DataGridViewCheckBoxColumn colPrintOnTranslation;
    private DataGridViewCheckBoxColumn colCloseAckRelay;
    private Button btnOk;
    private BindingSource bindingSource;
    private IContainer components = null;

    #endregion

    #region Ctor

    /// <summary>
    /// The form edits the given data set directly and does not copy it.
    /// </summary>
    public RicTranslations(PsdDs psdDs)
    {
      _psdDs = psdDs;

      InitializeComponent();
    }

    #endregion

    #region Methods

    #region EventHandlers

    private void RicTranslations_Load(object sender, EventArgs e)
    {
      BindControls();
    }

    private void BindControls()
    {
      bindingSource.DataSource = _psdDs.RicTranslations;
      // The grid is bound once its source holds the rows, so that its columns map to them.
      grdTranslations.DataSource = bindingSource;
      // Called only after DataSource is set, so the grid already holds its rows when it is passed
      // in.
      Helpers.CheckRicCells(grdTranslations);
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      // Ends the edit of the current row, so the last value typed reaches the table.
      if (grdTranslations.EndEdit())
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
      this.grdTranslations = new DataGridView();
      this.colId = new DataGridViewTextBoxColumn();
      this.colRxRicCode = new DataGridViewTextBoxColumn();
      this.colTxRicCode = new DataGridViewTextBoxColumn();
      this.colBeepLevel = new DataGridViewComboBoxColumn();
      this.colPrintOnTranslation = new DataGridViewCheckBoxColumn();
      this.colCloseAckRelay = new DataGridViewCheckBoxColumn();
      this.btnOk = new Button();
      this.bindingSource = new BindingSource(this.components);
      ((ISupportInitialize)(this.grdTranslations)).BeginInit();
      ((ISupportInitialize)(this.bindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // grdTranslations
      // 
      this.grdTranslations.AllowUserToAddRows = false;
      this.grdTranslations.AllowUserToDeleteRows = false;
      this.grdTranslations.AutoGenerateColumns = false;
      this.grdTranslations.Columns.AddRange(new DataGridViewColumn[] { this.colId, this.colRxRicCode, this.colTxRicCode, this.colBeepLevel, this.colPrintOnTranslation, this.colCloseAckRelay });
      this.grdTranslations.Location = new Point(12, 12);
      this.grdTranslations.Name = "grdTranslations";
      this.grdTranslations.RowHeadersVisible = false;
      this.grdTranslations.Size = new Size(470, 220);
      this.grdTranslations.TabIndex = 0;
      // 
      // colId
      // 
      this.colId.DataPropertyName = "Id";
      this.colId.HeaderText = "No.";
      this.colId.Name = "colId";
      this.colId.ReadOnly = true;
      this.colId.Width = 40;
      // 
      // colRxRicCode
      // 
      this.colRxRicCode.DataPropertyName = "RxRicCode";
      this.colRxRicCode.HeaderText = "Incoming RIC";
      this.colRxRicCode.Name = "colRxRicCode";
      this.colRxRicCode.MaxInputLength = 7;
      this.colRxRicCode.Width = 90;
      // 
      // colTxRicCode
      // 
      this.colTxRicCode.DataPropertyName = "TxRicCode";
      this.colTxRicCode.HeaderText = "Transmit RIC";
      this.colTxRicCode.Name = "colTxRicCode";
      this.colTxRicCode.MaxInputLength = 7;
      this.colTxRicCode.Width = 90;
      // 
      // colBeepLevel
      // 
      this.colBeepLevel.DataPropertyName = "BeepLevel";
      this.colBeepLevel.HeaderText = "Beep Level";
      this.colBeepLevel.Name = "colBeepLevel";
      this.colBeepLevel.Items.AddRange(new object[] { "1", "2", "3", "4" });
      this.colBeepLevel.Width = 80;
      // 
      // colPrintOnTranslation
      // 
      this.colPrintOnTranslation.DataPropertyName = "PrintOnTranslation";
      this.colPrintOnTranslation.HeaderText = "Print";
      this.colPrintOnTranslation.Name = "colPrintOnTranslation";
      this.colPrintOnTranslation.Width = 50;
      // 
      // colCloseAckRelay
      // 
      this.colCloseAckRelay.DataPropertyName = "CloseAckRelay";
      this.colCloseAckRelay.HeaderText = "Close Ack Relay";
      this.colCloseAckRelay.Name = "colCloseAckRelay";
      this.colCloseAckRelay.Width = 100;
      // 
      // btnOk
      // 
      this.btnOk.Location = new Point(407, 238);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new Size(75, 23);
      this.btnOk.TabIndex = 1;
      this.btnOk.Text = "OK";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new EventHandler(this.btnOk_Click);
      // 
      // RicTranslations
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(494, 273);
      this.Controls.Add(this.grdTranslations);
      this.Controls.Add(this.btnOk);
      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      this.Name = "RicTranslations";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Ric Translations";
      this.Load += new EventHandler(this.RicTranslations_Load);
      ((ISupportInitialize)(this.grdTranslations)).EndInit();
      ((ISupportInitialize)(this.bindingSource)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    #endregion

  }
}
