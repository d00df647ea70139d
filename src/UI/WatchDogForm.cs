/*
 * Lets the user edit one watchdog record: pager type, beep level, RIC code and message bind
 * through a BindingSource to the watchdog table of the shared data set, and the timeout box binds
 * straight to the General table. The timeout is range-checked on every keystroke, and the result
 * is kept only as the text colour, which IsWdogValid later reads. OK validates, commits the data
 * set and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Galritro.UI
{
  public class WatchDogForm : Form
  {
    #region Fields

    /// <summary>
    /// Shared with the caller, so edits made through the bindings land in the caller's tables.
    /// </summary>
    private PsdDs _psdDs;
    private ErrorProvider _ep;

    private ComboBox cmbLowPagerType;
    private TextBox txtLowMessage;
    private NumericUpDown nudLowBeepLevel;
    private TextBox txtWdogTimeout;
    private TextBox txtRicCode;
    private Label lblMessage;
    private Label lblMinBattV;
    private Label lblRicCode;
    private Label lblPagerType;
    private Label lblBeepLevel;
    private Button btnOk;
    private Label lblDivider4;
    private BindingSource bindingSource;
    private IContainer components = null;

    #endregion

    #region Ctor

    /// <summary>
    /// Binding waits for Load, because the controls exist only after InitializeComponent.
    /// </summary>
    public WatchDogForm(PsdDs psdDs)
    {
      _psdDs = psdDs;
      _ep = new ErrorProvider();

      InitializeComponent();
    }

    #endregion

    #region Methods

    #region EventHandlers

    private void WatchDogForm_Load(object sender, EventArgs e)
    {
      BindControls();
    }

    private void BindControls()
    {
      // Bind the controls to the data set
      bindingSource.DataSource = _psdDs.Tables[Globals.WatchDogDbTableName];

      // The combo shows the Type name but stores the Id in PagerTypeFk.
      cmbLowPagerType.DataSource = _psdDs.PagerType;
      cmbLowPagerType.DisplayMember = PagerTypeColumns.Type.ToString();
      cmbLowPagerType.ValueMember = PagerTypeColumns.Id.ToString();
      cmbLowPagerType.DataBindings.Add("SelectedValue", bindingSource, InputColumns.PagerTypeFk.ToString(), true);

      nudLowBeepLevel.DataBindings.Add("Value", bindingSource, InputColumns.BeepLevel.ToString(), true);

      txtRicCode.DataBindings.Add("Text", bindingSource, InputColumns.RicCode.ToString(), true);

      txtLowMessage.DataBindings.Add("Text", bindingSource, InputColumns.Message.ToString(), true);

      // Bound to the General table rather than to bindingSource, so this edits the current General
      // row.
      txtWdogTimeout.DataBindings.Add("Text", _psdDs.General, GeneralColumns.WatchDogFreq.ToString(), true);
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      if (FieldsValidated())
      {
        // AcceptChanges covers the whole data set, so pending changes in every table become
        // committed, not only this form's.
        _psdDs.AcceptChanges();
        Close();
        Dispose();
      }
    }

    /// <summary>
    /// Timeout and RIC errors go to the ErrorProvider, and all of them are shown. A numeric pager
    /// with a non-matching message instead shows a message box and returns false at once, so the
    /// RIC check is skipped.
    /// </summary>
    private bool FieldsValidated()
    {
      bool isValid = true;
      // Cleared first so a field fixed since the last attempt no longer shows its old error.
      _ep.Clear();

      if (!IsWdogValid())
      {
        isValid = false;
      }

      Regex onlyNumbersRegex = new Regex(Globals.NumericPagerRangeRegEx);
      // Compares the displayed name, not the Id, with the PagerType.Numeric constant.
      if (cmbLowPagerType.Text.Equals(PagerType.Numeric))
      {
        if (!onlyNumbersRegex.IsMatch(txtLowMessage.Text))
        {
          Helpers.ShowMsg(StringLiterals.NumericPagerError);
          return false;
        }
      }

      if (MainForm.FieldError(txtRicCode))
      {
        _ep.SetError(txtRicCode, StringLiterals.ValRicCode);
        isValid = false;
      }

      return isValid;
    }

    private void txtLowRicCode_Validating(object sender, CancelEventArgs e)
    {
      TextBox txt = sender as TextBox;
      // Runs when focus leaves the RIC box.
      MainForm.PadTbRic(txt);
    }

    private void txtWdogTimeout_TextChanged(object sender, EventArgs e)
    {
      TextBox txt = sender as TextBox;

      double val = -1;

      bool isValid = double.TryParse(txt.Text, out val);
      if (isValid)
      {
        // Zero passes even though it lies below the minimum, so 0 stays a valid timeout; any other
        // value must lie in 0.1..720, e.g. 0.05 turns the text red.
        if ((val != 0) && (val < Globals.MinWdogTimeout || val > Globals.MaxWdogTimeout)) isValid = false;
      }

      // The colour is the only record of this check; IsWdogValid relies on it.
      txt.ForeColor = isValid ? Color.Black : Color.Red;
    }

    private bool IsWdogValid()
    {
      if (txtWdogTimeout.ForeColor == Color.Red)
      {
        string msg = StringLiterals.ValValidValues + " 0, " + Globals.MinWdogTimeout + " " + StringLiterals.ValTo + " " + Globals.MaxWdogTimeout;
        _ep.SetError(txtWdogTimeout, msg); 
        return false;
      }

      return true;
    }

    private void txtWdogTimeout_Validating(object sender, CancelEventArgs e)
    {
      // Formatting
      double val;
      // Rewrites the value to one decimal place, e.g. "5" becomes "5.0" and "12.34" becomes
      // "12.3". Setting Text raises TextChanged again, which rechecks the range.
      if (double.TryParse(txtWdogTimeout.Text, out val)) txtWdogTimeout.Text = string.Format("{0:0.0}", val);
    }

    private void txtRicCode_TextChanged(object sender, EventArgs e)
    {
      TextBox txt = sender as TextBox;
      Helpers.ValidateRicCode(txt, e);
    }

    private void OnTxtLowMessage_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Swaps Globals.Cr for a space as keys are typed into the multiline message box.
      Helpers.ReplaceChar(e, Globals.Cr, ' ');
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
      this.cmbLowPagerType = new ComboBox();
      this.txtLowMessage = new TextBox();
      this.nudLowBeepLevel = new NumericUpDown();
      this.txtWdogTimeout = new TextBox();
      this.txtRicCode = new TextBox();
      this.lblMessage = new Label();
      this.lblMinBattV = new Label();
      this.lblRicCode = new Label();
      this.lblPagerType = new Label();
      this.lblBeepLevel = new Label();
      this.btnOk = new Button();
      this.lblDivider4 = new Label();
      this.bindingSource = new BindingSource(this.components);
      ((ISupportInitialize)(this.nudLowBeepLevel)).BeginInit();
      ((ISupportInitialize)(this.bindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // cmbLowPagerType
      // 
      this.cmbLowPagerType.DisplayMember = "Type";
      this.cmbLowPagerType.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbLowPagerType.FormattingEnabled = true;
      this.cmbLowPagerType.Location = new Point(83, 6);
      this.cmbLowPagerType.Name = "cmbLowPagerType";
      this.cmbLowPagerType.Size = new Size(100, 21);
      this.cmbLowPagerType.TabIndex = 1;
      this.cmbLowPagerType.ValueMember = "Id";
      // 
      // txtLowMessage
      // 
      this.txtLowMessage.Location = new Point(83, 85);
      this.txtLowMessage.MaxLength = 40;
      this.txtLowMessage.Multiline = true;
      this.txtLowMessage.Name = "txtLowMessage";
      this.txtLowMessage.Size = new Size(100, 52);
      this.txtLowMessage.TabIndex = 4;
      this.txtLowMessage.KeyPress += new KeyPressEventHandler(this.OnTxtLowMessage_KeyPress);
      // 
      // nudLowBeepLevel
      // 
      this.nudLowBeepLevel.Location = new Point(83, 33);
      this.nudLowBeepLevel.Maximum = 4;
      this.nudLowBeepLevel.Minimum = 1;
      this.nudLowBeepLevel.Name = "nudLowBeepLevel";
      this.nudLowBeepLevel.Size = new Size(34, 20);
      this.nudLowBeepLevel.TabIndex = 2;
      this.nudLowBeepLevel.Value = 1;
      // 
      // txtWdogTimeout
      // 
      this.txtWdogTimeout.Location = new Point(83, 143);
      this.txtWdogTimeout.MaxLength = 5;
      this.txtWdogTimeout.Name = "txtWdogTimeout";
      this.txtWdogTimeout.Size = new Size(53, 20);
      this.txtWdogTimeout.TabIndex = 5;
      this.txtWdogTimeout.Text = "0";
      this.txtWdogTimeout.TextChanged += new EventHandler(this.txtWdogTimeout_TextChanged);
      this.txtWdogTimeout.Validating += new CancelEventHandler(this.txtWdogTimeout_Validating);
      // 
      // txtRicCode
      // 
      this.txtRicCode.Location = new Point(83, 59);
      this.txtRicCode.MaxLength = 7;
      this.txtRicCode.Name = "txtRicCode";
      this.txtRicCode.Size = new Size(53, 20);
      this.txtRicCode.TabIndex = 3;
      this.txtRicCode.Text = "1234567";
      this.txtRicCode.TextChanged += new EventHandler(this.txtRicCode_TextChanged);
      this.txtRicCode.Validating += new CancelEventHandler(this.txtLowRicCode_Validating);
      // 
      // lblMessage
      // 
      this.lblMessage.AutoSize = true;
      this.lblMessage.Location = new Point(12, 88);
      this.lblMessage.Name = "lblMessage";
      this.lblMessage.Size = new Size(53, 13);
      this.lblMessage.TabIndex = 18;
      this.lblMessage.Text = "Message:";
      // 
      // lblMinBattV
      // 
      this.lblMinBattV.Location = new Point(13, 143);
      this.lblMinBattV.Name = "lblMinBattV";
      this.lblMinBattV.Size = new Size(64, 46);
      this.lblMinBattV.TabIndex = 19;
      this.lblMinBattV.Text = "Watch Dog Timeout (minutes):";
      // 
      // lblRicCode
      // 
      this.lblRicCode.AutoSize = true;
      this.lblRicCode.Location = new Point(12, 62);
      this.lblRicCode.Name = "lblRicCode";
      this.lblRicCode.Size = new Size(55, 13);
      this.lblRicCode.TabIndex = 20;
      this.lblRicCode.Text = "RIC code:";
      // 
      // lblPagerType
      // 
      this.lblPagerType.AutoSize = true;
      this.lblPagerType.Location = new Point(12, 9);
      this.lblPagerType.Name = "lblPagerType";
      this.lblPagerType.Size = new Size(65, 13);
      this.lblPagerType.TabIndex = 16;
      this.lblPagerType.Text = "Pager Type:";
      // 
      // lblBeepLevel
      // 
      this.lblBeepLevel.AutoSize = true;
      this.lblBeepLevel.Location = new Point(11, 35);
      this.lblBeepLevel.Name = "lblBeepLevel";
      this.lblBeepLevel.Size = new Size(60, 13);
      this.lblBeepLevel.TabIndex = 17;
      this.lblBeepLevel.Text = "Beep level:";
      // 
      // btnOk
      // 
      this.btnOk.Location = new Point(110, 195);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new Size(75, 23);
      this.btnOk.TabIndex = 6;
      this.btnOk.Text = "OK";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new EventHandler(this.btnOk_Click);
      // 
      // lblDivider4
      // 
      this.lblDivider4.BorderStyle = BorderStyle.Fixed3D;
      this.lblDivider4.Location = new Point(15, 190);
      this.lblDivider4.Name = "lblDivider4";
      this.lblDivider4.Size = new Size(170, 2);
      this.lblDivider4.TabIndex = 35;
      // 
      // WatchDogForm
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(200, 229);
      this.Controls.Add(this.lblDivider4);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.cmbLowPagerType);
      this.Controls.Add(this.txtLowMessage);
      this.Controls.Add(this.nudLowBeepLevel);
      this.Controls.Add(this.txtWdogTimeout);
      this.Controls.Add(this.txtRicCode);
      this.Controls.Add(this.lblMessage);
      this.Controls.Add(this.lblMinBattV);
      this.Controls.Add(this.lblRicCode);
      this.Controls.Add(this.lblPagerType);
      this.Controls.Add(this.lblBeepLevel);
      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      this.Name = "WatchDogForm";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Watch Dog";
      this.Load += new EventHandler(this.WatchDogForm_Load);
      ((ISupportInitialize)(this.nudLowBeepLevel)).EndInit();
      ((ISupportInitialize)(this.bindingSource)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    #endregion

  }
}
