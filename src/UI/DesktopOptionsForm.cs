/*
 * Lets the user edit the desktop pager options held in a PsdDs dataset. On Load, PopulateControls
 * data-binds the combo boxes, check boxes, prefix box and resend-delay box to the DesktopOptions
 * table. The two periodic message rows are instead copied into unbound controls. Those copies
 * reach the PeriodicMessage rows only when Ok passes InputValidated. The enable check box switches
 * the panel holding the periodic fields, and closing the form disposes it.
 */
using System;
using System.Windows.Forms;


namespace Galritro.UI
{
    public partial class DesktopOptionsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// PopulateControls binds to this dataset's tables and OnBtnOk_Click writes into its
        /// PeriodicMessage rows.
        /// </summary>
        private PsdDs _psdDs;

        public DesktopOptionsForm(PsdDs psdDs)
        {
            InitializeComponent();

            _psdDs = psdDs;
        }

        private void OnChkEnablePeriodicMsgs_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts the panel disabled, so this keeps it in step with the check box,
            // including when the binding sets Checked during Load.
            pnlPeriodicMsgs.Enabled = chkEnablePeriodicMsgs.Checked;
        }

        private void OnDesktopOptionsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // After this the instance cannot be shown again, which also means Load and its binding
            // setup run at most once per form.
            Dispose();
        }

        private void OnDesktopOptionsForm_Load(object sender, EventArgs e)
        {
            // Adding a binding a second time to the same control property throws, so this must not
            // be called twice on one instance.
            PopulateControls();
        }

        private void PopulateControls()
        {
            // Each combo lists rows of a lookup table and shows one column, while its
            // SelectedValue binding writes the chosen Id into a key column of the current
            // DesktopOptions row (the first row when the table is bound directly).
            cmbDefaultPagerType.DataSource = _psdDs.PagerType;
            cmbDefaultPagerType.DisplayMember = "Type";
            cmbDefaultPagerType.ValueMember = "Id";
            cmbDefaultPagerType.DataBindings.Add("SelectedValue", _psdDs.DesktopOptions,
                _psdDs.DesktopOptions.DefaultPagerTypeFkColumn.ColumnName, true);
            cmbDefaultPagerType.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            cmbRicMode.DataSource = _psdDs.RicMode;
            cmbRicMode.DisplayMember = "Mode";
            cmbRicMode.ValueMember = "Id";
            cmbRicMode.DataBindings.Add("SelectedValue", _psdDs.DesktopOptions,
                _psdDs.DesktopOptions.RicModeFkColumn.ColumnName, true);
            cmbRicMode.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            cmbDefaultBaud.DataSource = _psdDs.BaudRates;
            // Display and value are both Id, so the list shows the raw Id values.
            cmbDefaultBaud.DisplayMember = "Id";
            cmbDefaultBaud.ValueMember = "Id";
            cmbDefaultBaud.DataBindings.Add("SelectedValue", _psdDs.DesktopOptions,
                _psdDs.DesktopOptions.DefautlBaudRateFkColumn.ColumnName, true);
            cmbDefaultBaud.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            chkEchoMsgs.DataBindings.Add("Checked", _psdDs.DesktopOptions,
                _psdDs.DesktopOptions.EchoDesktopMessagesColumn.ColumnName, true);
            chkEchoMsgs.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // Updated on every change, so the prefix that InputValidated pads reaches the row.
            txtRicPrefix.DataBindings.Add("Text", _psdDs.DesktopOptions,
                _psdDs.DesktopOptions.RicPrefixColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
            txtRicPrefix.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            chkEnablePeriodicMsgs.DataBindings.Add("Checked", _psdDs.DesktopOptions,
                _psdDs.DesktopOptions.EnablePeriodicMessagesColumn.ColumnName, true);
            chkEnablePeriodicMsgs.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // Requires at least two PeriodicMessage rows; a DBNull cell gives an empty string
            // here.
            txtDescriptionPeriodicMsg1.Text = _psdDs.PeriodicMessage.Rows[0][_psdDs.PeriodicMessage.DescriptionColumn.ColumnName].ToString();
            txtDescriptionPeriodicMsg2.Text = _psdDs.PeriodicMessage.Rows[1][_psdDs.PeriodicMessage.DescriptionColumn.ColumnName].ToString();
            txtPeriodicMsg1.Text = _psdDs.PeriodicMessage.Rows[0][_psdDs.PeriodicMessage.MessageColumn.ColumnName].ToString();
            txtPeriodicMsg2.Text = _psdDs.PeriodicMessage.Rows[1][_psdDs.PeriodicMessage.MessageColumn.ColumnName].ToString();

            // The cast throws if the cell holds DBNull.
            chkActiveOnStartup1.Checked = (bool)_psdDs.PeriodicMessage.Rows[0][_psdDs.PeriodicMessage.ActiveOnStartUpColumn.ColumnName];
            chkActiveOnStartup2.Checked = (bool)_psdDs.PeriodicMessage.Rows[1][_psdDs.PeriodicMessage.ActiveOnStartUpColumn.ColumnName];
            
            txtPeriodicMsgResendDelay.DataBindings.Add("Text", _psdDs.DesktopOptions,
                _psdDs.DesktopOptions.PeriodicMessageResendDelayColumn.ColumnName, true);
            txtPeriodicMsgResendDelay.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }

        /// <summary>
        /// Clears old error icons, then stops at the first failing field, so at most one icon
        /// shows. It also rewrites the prefix text as a side effect.
        /// </summary>
        private bool InputValidated()
        {
            errorProvider.Clear();

            int tmp = 0;

            // validate RIC Prefix
            if (Int32.TryParse(txtRicPrefix.Text, out tmp))
            {
                // TryParse accepts a sign, so with MaxLength 3: "7" becomes "007" and "-12"
                // becomes "012".
                txtRicPrefix.Text = Math.Abs(tmp).ToString("000");
            }
            else
            {
                errorProvider.SetError(txtRicPrefix, "Ric prefix is not formatted correctly.");
                return false;
            }

            // validate periodic messages
            // When periodic messages are disabled, descriptions, messages and delay are not
            // checked at all, yet OnBtnOk_Click still writes them back.
            if (chkEnablePeriodicMsgs.Checked)
            {
                // Needs "ca", "cn", "CA" or "CN", then 0 or 1, six digits, whitespace and a digit
                // 1 to 4. For example, "CA0123456 2" passes, while "Ca0123456 2" and "CA0123456 5"
                // fail. With no end anchor, any trailing text after the match is allowed.
                string strRegexPatternPsk = "^(ca|cn|CA|CN)(0|1)\\d{6}\\s[1-4](\\s.*|)";

                // validate description and message #1
                if (txtDescriptionPeriodicMsg1.Text.Length < 1)
                {
                    errorProvider.SetError(txtDescriptionPeriodicMsg1, StringLiterals.DesktopPagerDescriptionError);
                    return false;
                }

                else if (!System.Text.RegularExpressions.Regex.IsMatch(txtPeriodicMsg1.Text, strRegexPatternPsk) || txtPeriodicMsg1.Text.Length < 1)
                {
                    errorProvider.SetError(txtPeriodicMsg1, StringLiterals.DesktopPagerPeriodicMsgError);
                    return false;
                }
                
                // validate description and message #2
                if (txtDescriptionPeriodicMsg2.Text.Length < 1)
                {
                    errorProvider.SetError(txtDescriptionPeriodicMsg2, StringLiterals.DesktopPagerDescriptionError);
                    return false;
                }
                else if (!System.Text.RegularExpressions.Regex.IsMatch(txtPeriodicMsg2.Text, strRegexPatternPsk) || txtPeriodicMsg2.Text.Length < 1)
                {
                    errorProvider.SetError(txtPeriodicMsg2, StringLiterals.DesktopPagerPeriodicMsgError);
                    return false;
                }

                // validate resend delay
                tmp = 0;
                var toolTipText = StringLiterals.DesktopPagerResendError;

                // The delay must be a whole number of at least 6: "6" passes, while "5" and "abc"
                // fail with the same error text.
                if (Int32.TryParse(txtPeriodicMsgResendDelay.Text, out tmp))
                {
                    if(tmp < 6)
                    {
                        errorProvider.SetError(txtPeriodicMsgResendDelay, toolTipText);
                        return false;
                    }
                }
                else
                {
                    errorProvider.SetError(txtPeriodicMsgResendDelay, toolTipText);
                    return false;
                }
            }

            return true;
        }

        private void OnBtnOk_Click(object sender, EventArgs e)
        {
            // On failure the form stays open with the error icon showing.
            if (InputValidated())
            {
                // save descriptions
                _psdDs.PeriodicMessage[0].Description = txtDescriptionPeriodicMsg1.Text;
                _psdDs.PeriodicMessage[1].Description = txtDescriptionPeriodicMsg2.Text;
               
                // save messages
                _psdDs.PeriodicMessage[0].Message = txtPeriodicMsg1.Text;
                _psdDs.PeriodicMessage[1].Message = txtPeriodicMsg2.Text;

                _psdDs.PeriodicMessage[0].ActiveOnStartUp = chkActiveOnStartup1.Checked;
                _psdDs.PeriodicMessage[1].ActiveOnStartUp = chkActiveOnStartup2.Checked;

                // Close raises FormClosed, which disposes the form.
                Close();
            }
        }
    }
}
