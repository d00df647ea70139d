/*
 * Edits the first row of the shared `PsdDs` General table, plus two user settings, through a
 * settings dialog. On load it does four things in order: it fills the port list and the item lists
 * of the combo boxes, binds most controls to General columns so edits reach the row as they
 * happen, sets the controls whose stored format differs from the control's value, and shows or
 * hides sections by which protocols exist in the Protocol table. TextChanged handlers paint
 * invalid text red, and `FieldsValidated` later reads that colour instead of parsing again. Ok
 * copies the unbound values into the row and calls `AcceptChanges`; any other close runs
 * `RejectChanges`, which rolls back every row edit. The COM port and RIC DB support are written to
 * `Settings.Default` immediately, so a rollback does not undo them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Galritro.Properties;
using Galritro.UI;

namespace Galritro
{
    public partial class GeneralSettingsForm : Form
    {
        /// <summary>
        /// Protocol table Id values that switch protocol-specific controls in
        /// `cmbSerialMode_SelectedIndexChanged` and `DisableProtocolItems`; both Sky Ids are
        /// treated alike.
        /// </summary>
        private const int ProtocolStkId = 1;
        private const int ProtocolSkyOldId = 3;
        private const int ProtocolSkyId = 4;
        private const int ProtocolGamingId = 7;

        /// <summary>
        /// One provider serves every field, so `_ep.Clear()` in the gaming checks removes error
        /// icons from all controls, not only the gaming boxes.
        /// </summary>
        private ErrorProvider _ep;

        /// <summary>
        /// The assignment must follow `InitializeComponent`, which creates its own empty `PsdDs`;
        /// replacing it makes every binding and edit act on the caller's dataset.
        /// </summary>
        public GeneralSettingsForm(PsdDs psdDs)
        {
            InitializeComponent();
            this.psdDs = psdDs;
            _ep = new ErrorProvider();
        }

        /// <summary>
        /// `InitControls` runs before `BindControls` so the SelectedItem and SelectedIndex bindings
        /// find their items already in the lists when they first apply the row's values.
        /// </summary>
        private void GeneralSettingsForm_Load(object sender, EventArgs e)
        {
            Text = StringLiterals.GeneralFormName;
            PopulatePorts();
            SetPort();
            InitControls();
            BindControls();
            DisableProtocolItems();
        }

        private void SetPort()
        {
            // `PopulatePorts` must run first so the stored port can be matched. A change of
            // selection raises `OnCmbPorts_SelectedIndexChanged`, which saves the same port back.
            cmbPorts.SelectedItem = Settings.Default.ComPort;
        }

        private void PopulatePorts()
        {
            cmbPorts.Items.AddRange(SerialComms.GetPorts());
        }

        private void BindControls()
        {
            #region Combobox serial mode

            // Replaces the designer's "Id" display member with the protocol name. A change in the
            // bound selection raises `cmbSerialMode_SelectedIndexChanged`, which enables the
            // per-protocol controls.
            cmbSerialMode.DataSource = psdDs.Protocol;
            cmbSerialMode.DisplayMember = SerialModeColumns.Protocol.ToString();
            cmbSerialMode.ValueMember = SerialModeColumns.Id.ToString();
            cmbSerialMode.DataBindings.Add(new Binding("SelectedValue", psdDs.General,
                                                       GeneralColumns.ProtocolFk.ToString(), true));
            cmbSerialMode.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            #endregion

            #region Combobox debounce

            // Items are the ints 100, 200, … added by `PopulateCmbByFactor`, so the stored
            // debounce is matched by value, not by position.
            cmbDebouce.DataBindings.Add(new Binding("SelectedItem", psdDs.General,
                                                    GeneralColumns.Debounce.ToString(), true));
            cmbDebouce.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            #endregion

            #region Invert Tx Data

            chkInvertTxDataLine.DataBindings.Add(new Binding("Checked", psdDs.General,
                                                             GeneralColumns.InvertTxData.ToString(), true));
            chkInvertTxDataLine.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            #endregion

            #region Tnpp Print Sky Failures

            chkPrintSkyFailures.DataBindings.Add(new Binding("Checked", psdDs.General,
                                                             GeneralColumns.TnppPrintSkyFailures.ToString(), true));
            chkPrintSkyFailures.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            #endregion

            #region Delay To Retry

            // Bound by index: index 0 is the Batched entry and index n is the int n, because
            // `PopulateCmb` starts at 1. A stored 0 therefore means Batched, and 5 means 5.
            cmbDelayRetry.DataBindings.Add(new Binding("SelectedIndex", psdDs.General,
                                                       GeneralColumns.DelayRetry.ToString(), true));
            cmbDelayRetry.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            #endregion

            #region Min Delay to turn OFF AIR

            // Items are 0 followed by 1..MaxOffAir, so each item equals its index.
            cmbMaxOffAir.DataBindings.Add(new Binding("SelectedItem", psdDs.General,
                                                    GeneralColumns.MinOffAir.ToString(), true));
            cmbMaxOffAir.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            #endregion

            #region Lead IN

            // Formatting is enabled so the numeric column converts to and from text. The
            // Validating handler later rewrites the text to one decimal.
            txtLeadIn.DataBindings.Add(new Binding("Text", psdDs.General, GeneralColumns.LeadIn.ToString(), true));
            txtLeadIn.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            #endregion

            #region Lead OUT

            txtLeadOut.DataBindings.Add(new Binding("Text", psdDs.General, GeneralColumns.LeadOut.ToString(), true));
            txtLeadOut.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            #endregion

            #region Channel Spacing

            // SelectedValue is the Id column, set by ValueMember, and that is the value
            // `IsFreqValid` divides by, not the displayed Spacing.
            cmbChannelSpacing.DataSource = psdDs.ChannelSpacing;
            cmbChannelSpacing.DisplayMember = ChannelSpacingColumns.Spacing.ToString();
            cmbChannelSpacing.ValueMember = ChannelSpacingColumns.Id.ToString();
            cmbChannelSpacing.DataBindings.Add(new Binding("SelectedValue", psdDs.General,
                                                           GeneralColumns.ChannelSpacingFk.ToString(), true));
            cmbChannelSpacing.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            #endregion

            #region Frequency

            txtFrequency.DataBindings.Add(new Binding("Text", psdDs.General, GeneralColumns.Frequency.ToString(), true));
            txtFrequency.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            #endregion

            #region Gaming Tx Count

            txtGamingTransmissionCount.DataBindings.Add(new Binding("Text", psdDs.General,
                                                                    GeneralColumns.GamingTxCount.ToString(), true));
            txtGamingTransmissionCount.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            #endregion

            #region Gaming Tx Delay

            txtGamingTransmissionDelay.DataBindings.Add(new Binding("Text", psdDs.General,
                                                                    GeneralColumns.GamingTxDelay.ToString(), true));
            txtGamingTransmissionDelay.DataBindings.DefaultDataSourceUpdateMode =
                DataSourceUpdateMode.OnPropertyChanged;

            #endregion

            #region Deviation

            // Index order comes from `PopulateDeviation`: 0 is 4.5kHz, 1 is 2.25kHz and 2 is
            // Custom.
            cmbDeviation.DataBindings.Add(new Binding("SelectedIndex", psdDs.General,
                                                      GeneralColumns.Deviation.ToString(), true));
            cmbDeviation.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            #endregion

            #region Store Forward 1284

            // Index order is the designer list: 0 Disabled, 1 Source, 2 Simplex.
            cmb1284StoreForward.DataBindings.Add(new Binding("SelectedIndex", psdDs.General,
                                                             GeneralColumns.StoreForward1284.ToString(), true));
            cmb1284StoreForward.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            #endregion

            #region Unit Power Level

            cmbUnitPowerLevel.DataSource = psdDs.UnitPowerLevel;
            cmbUnitPowerLevel.DisplayMember = UnitPowerLevelColumns.Level.ToString();
            cmbUnitPowerLevel.ValueMember = UnitPowerLevelColumns.Id.ToString();
            cmbUnitPowerLevel.DataBindings.Add(new Binding("SelectedValue", psdDs.General,
                                                           GeneralColumns.UnitPowerLevelFk.ToString(), true));
            cmbUnitPowerLevel.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            #endregion

            #region Default Ric

            txtDefaultRic.DataBindings.Add(new Binding("Text", psdDs.General,
                                                       GeneralColumns.DefaultRic.ToString(), true));
            txtDefaultRic.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            #endregion

            #region Duplicate Reject

            // Index 0 is the Disabled entry and index n is the int n, the same layout as the retry
            // delay.
            cmbDuplicateReject.DataBindings.Add(new Binding("SelectedIndex", psdDs.General,
                                                      GeneralColumns.DuplicateReject.ToString(), true));
            cmbDuplicateReject.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            #endregion
        }

        private void InitControls()
        {
           
            #region Debounce
            // For example, a `MaxDebounceEntries` of 3 gives 100, 200 and 300.
            PopulateCmbByFactor(Globals.MaxDebounceEntries, 100, cmbDebouce);
            #endregion

            #region Delay to retry

            cmbDelayRetry.Items.Add(StringLiterals.Batched);
            PopulateCmb(Globals.MaxDelayRetry, cmbDelayRetry);

            #endregion

            #region MaxOnAir

            cmbMaxOnAir.Items.Add(StringLiterals.Forever);
            // List is Forever, then 10..MaxOnAir. `SetMaxOnAir` and `btnOk_Click` translate
            // between stored seconds and this layout.
            PopulateCmb(Globals.MaxOnAir, 10, cmbMaxOnAir);

            #endregion

            #region MaxOffAir

            cmbMaxOffAir.Items.Add(0);
            PopulateCmb(Globals.MaxOffAir, cmbMaxOffAir);
            #endregion

            #region TNPP
            cmbTnppWatchdog.Items.Add(StringLiterals.Off);
            // List is Off, then 3..MaxTnppWatchdog, translated by `SetTnppWatchdog` and
            // `btnOk_Click`.
            PopulateCmb(Globals.MaxTnppWatchdog, 3, cmbTnppWatchdog);
            // If this changes the check state, `OnChkEnableRicDbSupport_CheckedChanged` fires and
            // writes the value back to `Settings.Default`.
            chkEnableRicDbSupport.Checked = MainForm.RicDbEnabled;
            
            #endregion

            #region Duplicate Reject

            cmbDuplicateReject.Items.Add("Disabled");
            PopulateCmb(Globals.MaxDuplicateAgeOut, cmbDuplicateReject);
            #endregion

            PopulateDeviation();

            // Every method below reads `General[0]`, so the table must hold at least one row
            // before the form loads.
            SetRdoBaudState(psdDs.General[0].BaudRate1200);
            SetRdoModState(psdDs.General[0].ModulationExternal);
            SetMaxOnAir();
            SetTnppWatchdog();
            SetTnppAckRelay();
            SetTnppFontSize();            
            SetSentResponse();
        }

        private void DisableProtocolItems()
        {
            // The narrow width of 465 cuts the form off before the RIC translation group, which
            // starts at x=469. The group is therefore only visible when a Sky protocol row exists.
            bool skyIdSet = (psdDs.Protocol.FindById((uint)ProtocolSkyId) != null || psdDs.Protocol.FindById((uint)ProtocolSkyOldId) != null);
            Width = skyIdSet ? 678 : 465;
            pnlGaming.Visible = psdDs.Protocol.FindById((uint) ProtocolGamingId) != null;
            pnlStoreForward.Visible = MainForm.SupportStoreForward;
        }

        private void PopulateDeviation()
        {
            cmbDeviation.Items.Add("4.5kHz");
            cmbDeviation.Items.Add("2.25kHz");
            cmbDeviation.Items.Add("Custom");
        }

        private void SetSentResponse()
        {
            // "0" selects None and "1" selects [Sent] + Message; any other text is a custom
            // response shown in the box. Checking a radio fires its handler, which writes the same
            // "0" or "1" back to the row.
            string setting = psdDs.General[0].SentResponse;
            switch (setting)
            {
                    case "0":
                    rdoSentResponseNone.Checked = true;
                    break;
                case "1":
                    rdoSentResponseSentPlusMsg.Checked = true;
                    break;
                default:
                    txtSentResponse.Enabled = true;
                    txtSentResponse.Text = setting;
                    rdoSentResponseCustom.Checked = true;
                    break;
            }
        }

        private void SetMaxOnAir()
        {
            int val = psdDs.General[0].MaxOnAir;
            // A stored 0 selects Forever at index 0; otherwise the index is the value minus 9, so
            // 10 seconds maps to index 1, the first number in the list.
            cmbMaxOnAir.SelectedIndex = val == 0 ? 0 : val - 9;
        }

        private void SetTnppWatchdog()
        {
            int tnppWatchdog = 0;
            if (!psdDs.General[0].IsTnppWatchdogNull())
                tnppWatchdog = psdDs.General[0].TnppWatchdog;
            // A null column is treated as 0 (Off). Otherwise 3 minutes maps to index 1, because
            // the list is Off, 3, 4, ….
            cmbTnppWatchdog.SelectedIndex = tnppWatchdog == 0 ? 0 : tnppWatchdog - 2;
        }

        private void SetTnppAckRelay()
        {
            // 'C' checks the box and any other character clears it; a null column defaults to
            // checked.
            if (!psdDs.General[0].IsTnppAckRelayNull())
                chkAckRelay.Checked = psdDs.General[0].TnppAckRelay == 'C';
            else
                chkAckRelay.Checked = true;
        }

        private void SetTnppFontSize()
        {
            // 'B' selects Big and any other character Small; a null column defaults to Big.
            bool fontSizeBig = true;
            if (!psdDs.General[0].IsTnppFontSizeNull())
                fontSizeBig = psdDs.General[0].TnppFontSize == 'B';
            rdoPrintFontSizeBig.Checked = fontSizeBig;
            rdoPrintFontSizeSm.Checked = !fontSizeBig;
        }

        private void SetRdoBaudState(bool is1200)
        {
            rdoBaud512.Checked = !is1200;
            rdoBaud1200.Checked = is1200;
        }

        private void SetRdoModState(bool isExternal)
        {
            rdoModInternal.Checked = !isExternal;
            rdoModExternal.Checked = isExternal;
        }

        /// <summary>
        /// Adds `factor`, `2*factor`, …, `total*factor`; a total of 0 or less adds nothing.
        /// </summary>
        public static void PopulateCmbByFactor(int total, int factor, ComboBox cmb)
        {
            for (int i = 1; i < total+1; i++)
            {
                int val = i*factor;
                cmb.Items.Add(val);
            }
        }

        public static void PopulateCmb(int total, ComboBox cmb)
        {
            PopulateCmb(total, 1, cmb);
        }

        /// <summary>
        /// Both ends are included: a start of 3 with a total of 5 adds 3, 4 and 5. A start above
        /// the total adds nothing.
        /// </summary>
        public static void PopulateCmb(int total, int start, ComboBox cmb)
        {
            for (int i = start; i < total + 1; i++)
                cmb.Items.Add(i);
        }

        private void GeneralSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Discards every pending dataset change since the last `AcceptChanges`, including
            // those pushed by bindings and radio handlers. After Ok, `AcceptChanges` has already
            // run, so nothing is undone.
            psdDs.RejectChanges();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Validation reads the red colour set by the TextChanged handlers. Only the gaming
            // count and delay are parsed again here.
            if (FieldsValidated())
            {
                //These controls do not accept binding because of their value format which 
                //is not the same used in the db.
                if (rdoSentResponseCustom.Checked)
                    psdDs.General[0].SentResponse = txtSentResponse.Text;         
                // Baud, modulation, the two combo translations and the Tnpp characters are written
                // only here, so closing any other way leaves them as loaded.
                psdDs.General[0].BaudRate1200 = rdoBaud1200.Checked;
                psdDs.General[0].ModulationExternal = rdoModExternal.Checked;
                // For indexes above 0 the item is the boxed int added by `PopulateCmb`, so the
                // cast yields seconds directly, for example 10 rather than index 1.
                psdDs.General[0].MaxOnAir = (cmbMaxOnAir.SelectedIndex == 0) ? 0 : (int)cmbMaxOnAir.SelectedItem;
                psdDs.General[0].TnppWatchdog = (cmbTnppWatchdog.SelectedIndex == 0) ? 0 : (int)cmbTnppWatchdog.SelectedItem;
                psdDs.General[0].TnppAckRelay = chkAckRelay.Checked ? 'C' : 'O';
                psdDs.General[0].TnppFontSize = rdoPrintFontSizeBig.Checked ? 'B' : 'S';
                // Commits the whole dataset, which also turns the `RejectChanges` in the
                // FormClosed handler that `Close` triggers into a no-op.
                psdDs.AcceptChanges();
                Close();
                Dispose();
            }
        }

        private void txtLeadIn_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double result;
            // Text that parses is rewritten to one decimal, so "2" becomes "2.0" and TextChanged
            // validation runs again. Unparsable text is left as typed and stays red.
            if (Double.TryParse(txtLeadIn.Text, out result))
                txtLeadIn.Text = string.Format("{0:0.0}", result);
        }

        private void ClearError()
        {
            _ep.Clear();
        }

        private void txtLeadOut_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double result;
            if (Double.TryParse(txtLeadOut.Text, out result))
                txtLeadOut.Text = string.Format("{0:0.0}", result);
        }

        private bool IsFreqValid(double freq)
        {
            try
            {
                // Scaling by 100000 and rounding turns, for example, 150.0125 into 15001250,
                // avoiding a floating-point remainder. It passes only when the selected spacing
                // value divides it exactly.
                long frequency = Convert.ToInt64(freq*100000);
                long channelSpacing = Convert.ToInt64(cmbChannelSpacing.SelectedValue);
                // A spacing value of 0, or any exception during conversion, counts as valid, so
                // the check never blocks without a usable spacing.
                if (channelSpacing == 0)
                    return true;
                return (frequency%channelSpacing) == 0;
            }
            catch (Exception)
            {
                return true;
            }
        }

        private bool FieldsValidated()
        {
            // Checks stop at the first failing field, so at most one error icon is set per Ok
            // press.
            string freqErrMsg = StringLiterals.ValValidValues + " " + FirmwareDefaultSettings.FreqMin + " " + StringLiterals.ValTo + " " + FirmwareDefaultSettings.FreqMax + ", " + StringLiterals.ValFreq;
            if (!IsFieldValid(txtFrequency, freqErrMsg))
                return false;
            string leadInErrMsg = StringLiterals.ValValidValues + " 0 " + StringLiterals.ValTo + " " + Globals.MaxLeadIn;
            if (!IsFieldValid(txtLeadIn, leadInErrMsg))
                return false;
            string leadOutErrMsg = StringLiterals.ValValidValues + " 0 " + StringLiterals.ValTo + " " + Globals.MaxLeadOut;
            if (!IsFieldValid(txtLeadOut, leadOutErrMsg))
                return false;
            if (!IsFieldValid(txtDefaultRic, StringLiterals.ValRicCode))
                return false;
            // The gaming count and delay are checked only while the Gaming protocol enables them.
            var gaming = new System.ComponentModel.CancelEventArgs();
            if (pnlGaming.Enabled)
            {
                ValidateGamingTxCount(gaming);
                if (!gaming.Cancel)
                    ValidateGamingTxDelay(gaming);
            }
            return !gaming.Cancel;
        }

        private bool IsFieldValid(TextBox tb, string errMsg)
        {
            bool result;
            // Validity comes only from the red colour set by the TextChanged handlers; text that
            // was never edited keeps the colour it had at load.
            if (tb.ForeColor == System.Drawing.Color.Red)
            {
                _ep.SetError(tb, errMsg);
                result = false;
            }
            else
            {
                _ep.SetError(tb, string.Empty);
                result = true;
            }
            return result;
        }

        private void OnTxtFrequency_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            double val = -1;
            // Red marks text that does not parse, lies outside `FreqMin`..`FreqMax`, or fails the
            // spacing check. Success also removes an error icon left by a previous Ok.
            bool result = Double.TryParse(txt.Text, out val);
            if (result)
                if (val > FirmwareDefaultSettings.FreqMax || val < FirmwareDefaultSettings.FreqMin)
                    result = false;
            if (result)
                result = IsFreqValid(val);
            if (result)
                _ep.SetError(txt, string.Empty);
            txtFrequency.ForeColor = (result) ? System.Drawing.Color.Black : System.Drawing.Color.Red;
        }

        private void OnRdoModInternal_CheckedChanged(object sender, EventArgs e)
        {
            // The Internal handler always enables the non-modulation controls and the External
            // handler always disables them, whether the event came from a check or an uncheck.
            psdDs.General[0].ModulationExternal = !rdoModExternal.Checked;
            ToogleModControls(true);
        }

        private void OnRdoModExternal_CheckedChanged(object sender, EventArgs e)
        {
            psdDs.General[0].ModulationExternal = !rdoModInternal.Checked;
            ToogleModControls(false);
        }

        private void OnTxtLeadIn_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            ValidateLeadDelays(txt, Globals.MaxLeadIn);
        }

        private  void ValidateLeadDelays(TextBox tb, double maxVal)
        {
            double val = -1;
            // Range is 0..maxVal inclusive. With a max of 5, "5.0" stays black, while "5.1", "-1"
            // or empty text turn red.
            bool result = Double.TryParse(tb.Text, out val);
            if (result)
                if (val > maxVal || val < 0)
                    result = false;
            tb.ForeColor = (result) ? System.Drawing.Color.Black : System.Drawing.Color.Red;
        }

        private void ValidateGamingTxCount(System.ComponentModel.CancelEventArgs e)
        {
            int val = 0;
            // A failed parse leaves 0, which is then checked against the range like any typed
            // value.
            int.TryParse(txtGamingTransmissionCount.Text, out val);
            if (val < Globals.GamingMinTxCount || val > Globals.GamingMaxTxCount)
            {
                _ep.SetError(txtGamingTransmissionCount, string.Format(StringLiterals.GamingParamError, Globals.GamingMinTxCount, Globals.GamingMaxTxCount));
                // Setting Cancel inside a Validating event keeps focus in the text box until the
                // value is in range.
                e.Cancel = true;
            }
            else
                _ep.Clear();
        }
        
        private void ValidateGamingTxDelay(System.ComponentModel.CancelEventArgs e)
        {
            int val = 0;
            int.TryParse(txtGamingTransmissionDelay.Text, out val);
            if (val < Globals.GamingMinTxDelay || val > Globals.GamingMaxTxDelay)
            {
                _ep.SetError(txtGamingTransmissionDelay, string.Format(StringLiterals.GamingParamError, Globals.GamingMinTxDelay, Globals.GamingMaxTxDelay));
                e.Cancel = true;
            }
            else
                _ep.Clear();
        }

        private void txtLeadOut_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            ValidateLeadDelays(txt, Globals.MaxLeadOut);
        }

        private void OnCmbChannelSpacing_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The spacing is part of the frequency rule, so changing it re-checks the current
            // frequency text.
            OnTxtFrequency_TextChanged(txtFrequency, EventArgs.Empty);
        }

        /// <summary>
        /// CheckedChanged also fires on uncheck, so moving from None to Custom writes "0" here. The
        /// custom text reaches the row only in `btnOk_Click`.
        /// </summary>
        private void rdoSentResponseNone_CheckedChanged(object sender, EventArgs e)
        {
            txtSentResponse.Enabled = false;
            psdDs.General[0].SentResponse = "0";
        }

        private void rdoSentResponseSentPlusMsg_CheckedChanged(object sender, EventArgs e)
        {
            txtSentResponse.Enabled = false;
            psdDs.General[0].SentResponse = "1";
        }

        private void rdoSentResponseCustom_CheckedChanged(object sender, EventArgs e)
        {
            txtSentResponse.Enabled = true;
        }

        private void cmbSerialMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue can be null while the data source is being attached; the controls are
            // then left as they are.
            if (cmbSerialMode.SelectedValue != null)
            {
                int protId = Convert.ToInt32(cmbSerialMode.SelectedValue);
                // The default RIC box is disabled only for protocol 1, the gaming panel is enabled
                // only for protocol 7, and the translation group only for protocols 3 and 4.
                txtDefaultRic.Enabled = protId != ProtocolStkId;
                pnlGaming.Enabled = protId == ProtocolGamingId;
                grpRicTranslations.Enabled = (protId == ProtocolSkyId || protId == ProtocolSkyOldId);
            }
        }

        private void txtGamingTransmissionCount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateGamingTxCount(e);
        }

        private void txtGamingTransmissionDelay_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateGamingTxDelay(e);
        }


        private void OnChkEnableRicDbSupport_CheckedChanged(object sender, EventArgs e)
        {
            // Saved immediately to user settings, so the `RejectChanges` on close does not restore
            // it.
            Settings.Default.Support1136 = chkEnableRicDbSupport.Checked;
            Settings.Default.Save();
        }

        private void ToogleModControls(bool enabled)
        {
            pnlNonModControls.Enabled = enabled;
            grpSentResponse.Enabled = enabled;
        }

        private void OnCmbPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saved as soon as the selection changes, independent of Ok.
            Settings.Default.ComPort = cmbPorts.SelectedItem.ToString();
            Settings.Default.Save();
        }

        private void OnTxtDefaultRic_TextChanged(object sender, EventArgs e)
        {
            // `FieldsValidated` later judges this box by its ForeColor through `IsFieldValid`.
            Helpers.ValidateRicCode(sender as TextBox, e);
        }

        private void OnTxtDefaultRic_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox tbRic = sender as TextBox;
            // Only text not marked red is passed on for padding, so invalid input is left as
            // typed.
            if (tbRic.ForeColor != System.Drawing.Color.Red)
                MainForm.PadTbRic(tbRic);
        }
    }
}
