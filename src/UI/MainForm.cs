/*
 * Drives a serial programming tool for a paging unit: the form keeps every setting in the psdDs
 * dataset, reads the settings from the unit, writes them back, and checks each write by reading
 * again and comparing with a snapshot. Every exchange is a chain of text commands in which each
 * reply decides the next command. _currentCmd names the command awaiting a reply, _commsMode
 * (None, Reading or Programming) picks the handler, and _dsInputIndex walks multi-row tables.
 * Replies are handed to the UI thread through BeginInvoke. Programming-mode replies go to
 * ParseProgMode or ParseTxData only after a quiet-period timer elapses, while read replies go
 * straight to ParseRxData. Each session opens by switching the unit into programming mode, and a
 * timeout restarted after every send ends the session with an error when the unit goes silent.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Data;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.IO;
using System.Xml;

#endregion

namespace Galritro.UI
{
    /// <summary>
    ///   Main Form.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Retry budget for one programming command. ParseTxData decrements it on each error reply
        /// and resends the command. When a failing reply arrives with no budget left, the whole
        /// program fails. A good reply, or ResetVars, restores it to Globals.MaxRetries. With a
        /// budget of 2, a command that always fails is sent three times before the run is
        /// abandoned.
        /// </summary>
        private int _retriesRemaining = Globals.MaxRetries;

        #region Constructor

        public MainForm()
        {
            // Set the culture otherwise cant parse floats eotc..
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-GB");

            InitializeComponent();
        }

        #endregion

        #region <<Props>>

        /// <summary>
        /// Comes from the user settings, not from the unit. It decides whether DB entries and
        /// preset messages are written during programming. It also affects whether preset messages
        /// are compared during validation and whether ToggleProtocolSupport enables the RIC DB
        /// menu.
        /// </summary>
        public static bool RicDbEnabled
        {
            get { return Properties.Settings.Default.Support1136; }
        }

        /// <summary>
        /// True when SetProtocols added a row whose Id equals the enum value, so this relies on
        /// each Protocol value equalling its 1-based bit position in the capability bitmap. While
        /// the Protocol table is empty, every protocol counts as unsupported.
        /// </summary>
        public bool IsProtocolSupported(Protocol protocol)
        {
            return psdDs.Protocol.FindById((uint)protocol) != null;
        }

        public static bool SupportStoreForward
        {
            get
            {
                // Tests the bit of value 256 (bit 9 counting from 1) in the bitmap taken from the
                // last system-settings reply. This bit lies in the range 9 to 12 that SetProtocols
                // leaves out of the protocol list.
                return (FirmwareDefaultSettings.CapabilitiesBitmap & 256) != 0;
            }
        }

        public static bool SupportDesktopPager
        {
            get
            {
                // Tests the bit of value 512 (bit 10). When it is set, EnableCapibilities shows
                // the Desktop Pager menu, and both the read and program chains include the desktop
                // options commands.
                return (FirmwareDefaultSettings.CapabilitiesBitmap & 512) != 0;
            }
        }

        public static bool SupportRapidAndWhileHeld
        {
            // Firmware 2.80 and above reads and writes the rapid and while-held bitmaps and shows
            // their check boxes. Versions compare as doubles, so 2.8 and 2.80 are the same.
            get { return FirmwareDefaultSettings.FirmwareVersion >= 2.80; }
        }

        public static bool SupportDuplicateReject
        {
            // At 2.81 and above, the read chain adds PSD_DUP_REJECT after PSD_DEV_MODE, and
            // programming sends it after PSD_DB_DEF_RIC.
            get { return FirmwareDefaultSettings.FirmwareVersion >= 2.81; }
        }

        public static bool SupportDefaultProtocolRic
        {
            // At 2.67 and above, the default RIC is read after debounce and written after
            // invert-TX. Below that version, both chains skip PSD_DB_DEF_RIC.
            get { return FirmwareDefaultSettings.FirmwareVersion >= 2.67; }
        }

        private Protocol SelectedProtocol
        {
            // Reads the protocol straight from General row 0, so it reflects whatever a read, a
            // loaded file or the General dialog last stored. After the DB entries, the programming
            // chain uses it to choose gaming ranges over preset messages.
            get { return (Protocol)psdDs.General[0].ProtocolFk; }
        }

        #endregion

        #region - Default values -

        /// <summary>
        ///   Populates the pocsag rapid and while held tables.
        /// </summary>
        private void PopulatePocsagRapidAndWhileHeld()
        {
            // The base table is cleared and refilled with eight rows, one per bit of the rapid and
            // while-held bitmaps. The first column runs 1 to 8 and every flag starts off.
            psdDs.RapidWhileHeld.Clear();
            for (var index = 1; index <= 8; index++)
                psdDs.RapidWhileHeld.AddRapidWhileHeldRow(index, false);

            // The other three tables are copies of these eight rows under their own names. The
            // designer binds the low Pocsag Rapid check box to RapidWhileHeld itself. The copies
            // must exist before PopulateInputs sets cmbInput.SelectedIndex, because the selection
            // handler moves their binding sources.
            CreateRapidWhileHeldTables();
        }

        /// <summary>
        ///   Populates the inputs.
        /// </summary>
        private void PopulateInputs()
        {
            // Rebuilds the input rows from scratch. The combo, the Input table and the runtime
            // high table are all cleared first, so a second call does not leave a clashing
            // high-input table name or a second binding on the same control property; WinForms
            // rejects both.
            cmbInput.Items.Clear();
            psdDs.Input.Clear();
            RemoveHighInputTableAndBindings();

            // The last row holds the battery settings
            for (var index = 0; index < FirmwareDefaultSettings.MaxInputs + 1; index++)
                psdDs.Input.AddInputRow(1, Globals.DefaultRic, String.Empty, false, 1, false, 2, Globals.AlphaNumericId);

            // The high table is a copy of the freshly filled Input table, so low and high rows
            // start with identical defaults and the same row count, MaxInputs + 1.
            CreateHighInputTable();
            // The combo gets one item per input and then Battery last.
            // OnCmbInput_SelectedIndexChanged treats the last item as the battery row.
            GeneralSettingsForm.PopulateCmb(FirmwareDefaultSettings.MaxInputs, cmbInput);
            cmbInput.Items.Add(StringLiterals.Battery);
            // Selecting index 0 raises SelectedIndexChanged, which positions every binding source
            // on the first input. For that reason _bisHighInputs must already exist here.
            cmbInput.SelectedIndex = 0;
        }

        /// <summary>
        ///   Populates the gaming ranges.
        /// </summary>
        private void PopulateGamingDataTable()
        {
            // Fills the gaming ranges in consecutive blocks of 16 starting at 1: entry 0 covers
            // 1-16, entry 1 covers 17-32, entry 2 covers 33-48, and so on. Each range starts with
            // DB entry 0 and disabled.
            var lowerLimit = 1;
            var upperLimit = 16;
            for (var index = 0; index < Globals.GamingMaxRangeEntries; index++)
            {
                psdDs.GamingRange.AddGamingRangeRow(lowerLimit, upperLimit, 0, false);
                lowerLimit += 16;
                upperLimit += 16;
            }
        }

        /// <summary>
        ///   Populates the ric translations.
        /// </summary>
        private void PopulateRicTranslationsTable()
        {
            // Adds one translation row per entry, with Ids counted from 1 to match the 1-based
            // index the read and write commands send. Both RIC fields start at the default RIC.
            for (var index = 1; index <= Globals.MaxTnppTranslationEntries; index++)
                psdDs.RicTranslations.AddRicTranslationsRow(index, Globals.DefaultRic, Globals.DefaultRic, 1, false, true);
        }

        /// <summary>
        ///   Removes the high input table and its bindings.
        /// </summary>
        private void RemoveHighInputTableAndBindings()
        {
            // On the first call the named table does not exist yet, so the lookup returns null and
            // only the bindings are cleared.
            var table = psdDs.Tables[Globals.HighInputTableName];
            if (table != null)
                psdDs.Tables.Remove(table);

            // CreateHighInputTable binds these seven controls in code, unlike the low-side
            // controls, which the designer binds. Their bindings therefore have to be dropped
            // before the table is rebuilt.
            cmbHighPagerType.DataBindings.Clear();
            nudHighBeepLevel.DataBindings.Clear();
            txtHighRicCode.DataBindings.Clear();
            txtHighMessage.DataBindings.Clear();
            chkHighEnabled.DataBindings.Clear();
            nudHighTransmissionCount.DataBindings.Clear();
            chkHighWdog.DataBindings.Clear();
        }

        /// <summary>
        ///   Binds the battery voltage controls.
        /// </summary>
        private void BindBattControls()
        {
            // Binds both voltage boxes to General with OnPropertyChanged, so every keystroke that
            // parses is written straight into the row.
            txtMaxBattV.DataBindings.Add("Text", bisGeneral, GeneralColumns.MaxBattVoltage.ToString(), true, DataSourceUpdateMode.OnPropertyChanged);
            txtMinBattV.DataBindings.Add("Text", bisGeneral, GeneralColumns.MinBattVoltage.ToString(), true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        ///   Toggles the progress bar marquee.
        /// </summary>
        /// <param name="enabled"> if set to <c>true</c> [enabled]. </param>
        private void ToogleProgBar(bool enabled)
        {
            // Marquee shows activity of unknown length during a read or program. Blocks returns
            // the bar to its normal display.
            tspProgressBar.Style = enabled ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
        }

        /// <summary>
        ///   Creates the default values.
        /// </summary>
        private void CreateDefaultValues()
        {
            // Replaces the 40-character limit set in the designer with the global message limit
            // for both message boxes.
            txtHighMessage.MaxLength = Globals.MaxMsgLength;
            txtLowMessage.MaxLength = Globals.MaxMsgLength;

            // Baud rate rows use the same value for Id and display.
            psdDs.BaudRates.Rows.Add(new object[] { BaudRates._512, BaudRates._512 });
            psdDs.BaudRates.Rows.Add(new object[] { BaudRates._1200, BaudRates._1200 });

            // Each channel spacing Id is the label's kHz value times 100, for example 1250 for
            // 12.5kHz. SendFreqProgCmd sends this Id as a four-digit number.
            psdDs.ChannelSpacing.Rows.Add(new object[] { 500, "5kHz" });
            psdDs.ChannelSpacing.Rows.Add(new object[] { 625, "6.25kHz" });
            psdDs.ChannelSpacing.Rows.Add(new object[] { 1000, "10kHz" });
            psdDs.ChannelSpacing.Rows.Add(new object[] { 1250, "12.5kHz" });

            // Power levels are numbered 0 to 6, from 4W down to 50mW. The Id is the integer PSD_PL
            // reads and writes.
            psdDs.UnitPowerLevel.Rows.Add(new object[] { 0, "4W" });
            psdDs.UnitPowerLevel.Rows.Add(new object[] { 1, "2W" });
            psdDs.UnitPowerLevel.Rows.Add(new object[] { 2, "1W" });
            psdDs.UnitPowerLevel.Rows.Add(new object[] { 3, "500mW" });
            psdDs.UnitPowerLevel.Rows.Add(new object[] { 4, "250mW" });
            psdDs.UnitPowerLevel.Rows.Add(new object[] { 5, "100mW" });
            psdDs.UnitPowerLevel.Rows.Add(new object[] { 6, "50mW" });

            // These are the two pager type rows. Their Ids are what input rows store in
            // PagerTypeFk, and in lower or upper case they also lead each RIC in the command text.
            psdDs.PagerType.Rows.Add(new object[] { Globals.AlphaNumericId, PagerType.AlphaNumeric });
            psdDs.PagerType.Rows.Add(new object[] { Globals.NumericId, PagerType.Numeric });

            // Ids 0, 1 and 2 are the single digit read at offset 6 of an input reply and written
            // as the fifth field of an input command.
            psdDs.DefaultInputState.Rows.Add(new object[] { 0, StringLiterals.Low });
            psdDs.DefaultInputState.Rows.Add(new object[] { 1, StringLiterals.High });
            psdDs.DefaultInputState.Rows.Add(new object[] { 2, StringLiterals.Current });

            // Creates the single General row that every General[0] access in this class relies on.
            // It must exist before ToggleProtocolSupport runs and before any read, program or
            // save.
            psdDs.General.AddGeneralRow(500, false, 5, 60, 10, 0.5, 0.1, 440d, false, 10d, 13d,
                                        StringLiterals.DefaultSentResponse, 0d, 0, 0, false, String.Empty, 3, 10,
                                        String.Empty, 'B', 'C', true, 3, 0, "0000999", 0, 1250L, 0, 1u);
            // Stamps the running application version, which LoadData checks when a saved file is
            // opened again.
            psdDs.AppInfo.AddAppInfoRow(Application.ProductVersion);

            // Order matters here. The rapid and while-held binding sources must exist before
            // PopulateInputs selects the first input, because the selection handler repositions
            // them.
            PopulatePocsagRapidAndWhileHeld();
            PopulateInputs();
            PopulateDesktopPagerTables();
            PopulateGamingDataTable();
            PopulateGamingMessageTable();
            PopulateRicTranslationsTable();
            // The DB and watchdog tables are Input-shaped tables created at run time under their
            // own names. This lets validation compare them with the same routine used for the
            // input tables.
            CreatePagerDbTable();
            PopulatePresetMessageTable();
            CreateWatchDogDbTable();
        }

        /// <summary>
        ///   Creates the watch dog table.
        /// </summary>
        private void CreateWatchDogDbTable()
        {
            // A single Input-shaped row holds the watchdog page. ParseWatchDogMessage and
            // SendWatchDogMessageProgCmd always use row 0 of this table.
            var table = new PsdDs.InputDataTable();
            table.TableName = Globals.WatchDogDbTableName;
            table.AddInputRow(1, Globals.DefaultRic, String.Empty, false, 0, false, 2, Globals.NumericId);
            psdDs.Tables.Add(table);
        }

        /// <summary>
        ///   Populates the desktop pager tables.
        /// </summary>
        private void PopulateDesktopPagerTables()
        {
            // Adds one options row plus MaxDesktopPeriodicMsgs periodic rows. ParseDesktopOptions
            // and SendDesktopOptionsProgCmd touch periodic rows 0 and 1 directly, so at least two
            // must exist.
            psdDs.DesktopOptions.AddDesktopOptionsRow(false, 0, Globals.AlphaNumericId, 512, "000", 6, false);
            for (var index = 1; index <= Globals.MaxDesktopPeriodicMsgs; index++)
                psdDs.PeriodicMessage.AddPeriodicMessageRow(String.Empty, String.Empty, false);

            // Adds four RIC mode choices for the desktop options dialog. RicModeFk is sent to and
            // read from the unit as a plain integer.
            psdDs.RicMode.AddRicModeRow("DB Only");
            psdDs.RicMode.AddRicModeRow("DB + Any Ric");
            psdDs.RicMode.AddRicModeRow("Any Ric");
            psdDs.RicMode.AddRicModeRow("Prefixed Only");
        }

        /// <summary>
        ///   Populates the preset messages.
        /// </summary>
        private void PopulatePresetMessageTable()
        {
            // Adds MaxPresetMessages empty rows, addressed 0-based to match the "=index" that the
            // read and write commands send.
            for (var index = 0; index < Globals.MaxPresetMessages; index++)
                psdDs.PresetMessages.AddPresetMessagesRow(String.Empty);
        }

        /// <summary>
        ///   Populates the gaming messages.
        /// </summary>
        private void PopulateGamingMessageTable()
        {
            // Each gaming message row starts with its own index as its Id text and an empty
            // message.
            for (var index = 0; index < Globals.GamingMaxMessages; index++)
                psdDs.GamingMessages.AddGamingMessagesRow(index.ToString(), String.Empty);
        }

        /// <summary>
        ///   Creates the pager database table.
        /// </summary>
        private void CreatePagerDbTable()
        {
            // Creates MaxDbEntries blank entries at start-up. Reads and writes address them
            // 0-based.
            var table = new PsdDs.InputDataTable();
            table.TableName = Globals.PagerDbTableName;
            for (var index = 0; index < Globals.MaxDbEntries; index++)
                table.AddInputRow(1, Globals.DefaultRic, String.Empty, false, 0, false, 2, Globals.NumericId);
            psdDs.Tables.Add(table);
        }

        /// <summary>
        ///   Creates the rapid and while held tables and binds them.
        /// </summary>
        private void CreateRapidWhileHeldTables()
        {
            // Each binding source wraps a fresh copy of the eight-row base table and is bound to
            // Checked with OnPropertyChanged, so ticking a box updates the row at once.
            // EncodeRapidWhileHeld later reads these rows back by table name.
            _bisHighPocsagRapid = new BindingSource();
            _bisHighPocsagRapid.DataSource = CreateTable(Globals.HighPocsagRapidTableName);
            chkHighPocsagRapid.DataBindings.Add("Checked", _bisHighPocsagRapid, "Enabled", true, DataSourceUpdateMode.OnPropertyChanged);

            _bisLowWhileHeld = new BindingSource();
            _bisLowWhileHeld.DataSource = CreateTable(Globals.LowWhileHeldTableName);
            chkLowWhileHeld.DataBindings.Add("Checked", _bisLowWhileHeld, "Enabled", true, DataSourceUpdateMode.OnPropertyChanged);

            _bisHighWhileHeld = new BindingSource();
            _bisHighWhileHeld.DataSource = CreateTable(Globals.HighWhileHeldTableName);
            chkHighWhileHeld.DataBindings.Add("Checked", _bisHighWhileHeld, "Enabled", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        ///   Creates a copy of the rapid while held table.
        /// </summary>
        /// <param name="tableName"> Name of the table. </param>
        /// <returns> </returns>
        private PsdDs.RapidWhileHeldDataTable CreateTable(string tableName)
        {
            // Copy brings the rows as well as the schema, so every named table starts with the
            // same eight rows as the base table.
            var table = (PsdDs.RapidWhileHeldDataTable)psdDs.RapidWhileHeld.Copy();
            table.TableName = tableName;
            // A copy made by an earlier population still holds the name, so it is removed first.
            var oldTable = psdDs.Tables[tableName];
            if (oldTable != null)
                psdDs.Tables.Remove(oldTable);
            psdDs.Tables.Add(table);
            return table;
        }

        /// <summary>
        ///   Creates the high input table and binds it.
        /// </summary>
        private void CreateHighInputTable()
        {
            // Copy clones the Input table's current rows, so this must run after PopulateInputs
            // has filled it.
            var table = (PsdDs.InputDataTable)psdDs.Input.Copy();
            table.TableName = Globals.HighInputTableName;
            psdDs.Tables.Add(table);

            _bisHighInputs = new BindingSource();
            _bisHighInputs.DataSource = table;

            // The high pager combo is bound in code to the PagerType table, with display and value
            // members matching the designer's setup of the low combo.
            cmbHighPagerType.DataSource = psdDs.PagerType;
            cmbHighPagerType.DisplayMember = PagerTypeColumns.Type.ToString();
            cmbHighPagerType.ValueMember = PagerTypeColumns.Id.ToString();
            // OnPropertyChanged pushes each edit into the row immediately rather than when focus
            // leaves the control, so a Program click sees the latest values.
            cmbHighPagerType.DataBindings.Add("SelectedValue", _bisHighInputs, InputColumns.PagerTypeFk.ToString(), true, DataSourceUpdateMode.OnPropertyChanged);
            nudHighBeepLevel.DataBindings.Add("Value", _bisHighInputs, InputColumns.BeepLevel.ToString(), true, DataSourceUpdateMode.OnPropertyChanged);
            txtHighRicCode.DataBindings.Add("Text", _bisHighInputs, InputColumns.RicCode.ToString(), true, DataSourceUpdateMode.OnPropertyChanged);
            txtHighMessage.DataBindings.Add("Text", _bisHighInputs, InputColumns.Message.ToString(), true, DataSourceUpdateMode.OnPropertyChanged);
            chkHighEnabled.DataBindings.Add("Checked", _bisHighInputs, InputColumns.Enabled.ToString(), true, DataSourceUpdateMode.OnPropertyChanged);
            nudHighTransmissionCount.DataBindings.Add("Value", _bisHighInputs, InputColumns.TransmissionCount.ToString(), true, DataSourceUpdateMode.OnPropertyChanged);
            chkHighWdog.DataBindings.Add("Checked", _bisHighInputs, InputColumns.WatchDogEnabled.ToString(), true, DataSourceUpdateMode.OnPropertyChanged);
        }

        #endregion

        #region [OnMainForm_Load]

        /// <summary>
        ///   Handles the Load event of the MainForm control.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="System.EventArgs">EventArgs</see> instance containing the event data. </param>
        private void OnMainForm_Load(Object sender, EventArgs e)
        {
            // Builds protocol rows from whatever capability bitmap is held before any unit is
            // read. A successful connect calls SetProtocols again with the unit's own bitmap.
            SetProtocols();
            Globals.AppName = "Galritro Ltd. 12-62 PSD";
            // A missing about file keeps the default name, and an XmlException while reading it is
            // swallowed so the default also stays.
            try
            {
                if (File.Exists(Helpers.GetAboutFilePath()))
                    Globals.AppName = Helpers.GetAboutSettings()["ProductName"].InnerText;
            }
            catch (XmlException)
            {
            }
            // The title shows the name, the version and Disconnected until SetConnected or a
            // disconnect changes it.
            Text = Globals.AppName + " v" + Application.ProductVersion + " < " + StringLiterals.Disconnected + " >";
            _ep = new ErrorProvider();
            _errorList = new List<string>();
            // The handler forwards each reply chunk to RxDataReceived with BeginInvoke, so parsing
            // and control updates run on the UI thread.
            _serialComms = new SerialComms();
            _serialComms.ReadComplete += OnSerialComms_ReadComplete;

            // Three timers are created. The program timer delays ParseTxData, and the prog-mode
            // timer delays ParseProgMode, until replies stop for ProgramInterval. The timeout
            // fires after ReadTimeOut without a fresh ResetTimeout. Each Elapsed handler stops its
            // own timer first, so these auto-resetting timers fire once per Start.
            _tmrProgTimer = new System.Timers.Timer(Globals.ProgramInterval);
            _tmrProgTimer.Elapsed += OnProgTimer_Elapsed;

            _tmrTimeout = new System.Timers.Timer(Globals.ReadTimeOut);
            _tmrTimeout.Elapsed += OnTimeoutTimer_Elapsed;

            _tmrProgModeTimer = new System.Timers.Timer(Globals.ProgramInterval);
            _tmrProgModeTimer.Elapsed += OnProgModeTimer_Elapsed;

            // Defaults must be created before ToggleProtocolSupport, which reads General row 0.
            CreateDefaultValues();
            ToggleProtocolSupport();
        }

        #endregion

        #region [OnBtnRead_Click]

        /// <summary>
        ///   Handles the Click event of the btnRead control.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="System.EventArgs">EventArgs</see> instance containing the event data. </param>
        /// <remarks>
        /// </remarks>
        private void OnBtnRead_Click(Object sender, EventArgs e)
        {
            // Also called with null arguments by BeginValidation and after a reset reply. When the
            // port cannot be written, the forced-disconnect branch of ChangeConnectionState runs
            // instead of a read.
            ToogleProgBar(true);
            if (_serialComms.IsPortReadyForWriting())
                InitRead();
            else
                ChangeConnectionState(true);
        }

        #endregion

        #region - InitRead -

        /// <summary>
        ///   Initializes the reading.
        /// </summary>
        private void InitRead()
        {
            // Starts a plain read or the validation read after programming. Reading mode makes
            // ParseProgMode begin the read chain once the unit answers the programming-mode
            // command sent at the end of this method.
            _commsMode = CommsMode.Reading;
            // Controls stay disabled until ReadComplete, ProgramComplete or ResetAfterError
            // enables them again.
            ToggleAll(false);
            btnConnectDisconnect.Enabled = false;

            tspProgressBar.Value = 0;

            // Progress Bar to count the amount of messages sent
            tspProgressBar.Maximum = (int)ProgressBarMax.Gaming;

            // The timeout starts before anything is sent, so a silent unit ends the read through
            // OperationTimedOut.
            ResetTimeout();

            _serialComms.IsListening = true;

            // BeginValidation sets _isValidating, so the same start-up path is labelled as
            // validation when it follows programming.
            InsertInfoLstMsg(_isValidating ? StringLiterals.StatusValidationStarted : StringLiterals.StatusReadStarted);
            SetStatus(_isValidating ? StringLiterals.StatusValidating : StringLiterals.StatusReading);

            // The unit's reply to PROG_MODE=1 is handled after the prog-mode quiet period by
            // ParseProgMode, which sends the first read command.
            ToggleProgMode(true);
        }

        #endregion

        #region - SendReadCmd -

        /// <summary>
        ///   Sends the read CMD.
        /// </summary>
        /// <param name="cmd"> The CMD. </param>
        private void SendReadCmd(SerialCmd cmd)
        {
            // Builds "*NAME?\r" from the enum name, for example "*PSD_LEAD_IN?\r". Only the
            // serial-number query goes without the leading star, giving "SN?\r". _currentCmd tells
            // the reply handler which step it is on, and _currentTxd is kept for the log and error
            // text.
            _currentCmd = cmd;
            var txd = _currentCmd + "?\r";
            if (cmd != SerialCmd.SN)
                txd = "*" + txd;

            _currentTxd = txd;
            _serialComms.Write(txd);
        }

        /// <summary>
        ///   Sends the read CMD.
        /// </summary>
        /// <param name="cmd"> The CMD. </param>
        private void SendReadCmd(SerialCmd cmd, string txd)
        {
            // Indexed form: an argument such as "=3" goes after the question mark, so
            // "*PSD_INPUT_H?=3\r" asks for the third high input. Unlike the plain overload, this
            // one always adds the star.
            _currentCmd = cmd;
            txd = "*" + _currentCmd + "?" + txd + "\r";
            _currentTxd = txd;
            _serialComms.Write(txd);
        }

        #endregion

        #region - OnTimeoutTimer_Elapsed -

        /// <summary>
        ///   Called when [timeout timer_ elapsed].
        /// </summary>
        /// <param name="sender"> The sender. </param>
        /// <param name="e"> The <see cref="System.Timers.ElapsedEventArgs">ElapsedEventArgs</see> instance containing the event data. </param>
        private void OnTimeoutTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread when no
            // SynchronizingObject is set, as here. The timeout is therefore marshalled to the UI
            // thread before it touches controls.
            if (InvokeRequired)
                BeginInvoke(new ProcessData(OperationTimedOut));
            else
                OperationTimedOut();
        }

        #endregion

        #region - OperationTimedOut -

        /// <summary>
        ///   Operations the timed out.
        /// </summary>
        private void OperationTimedOut()
        {
            // The timeout is stopped before reporting so it cannot fire again while the message
            // box is open. Passing an empty reply string keeps TX/RX text out of the message.
            _tmrTimeout.Stop();
            ResetAfterError(StringLiterals.DeviceNotResponding, String.Empty);
        }

        #endregion

        #region - OnSerialComms_ReadComplete -

        /// <summary>
        ///   Called when [serial comms_ read complete].
        /// </summary>
        /// <param name="sender"> The sender. </param>
        /// <param name="e"> The <see cref="Galritro.UI.ReadCompleteEventArgs">ReadCompleteEventArgs</see> instance containing the event data. </param>
        private void OnSerialComms_ReadComplete(Object sender, ReadCompleteEventArgs e)
        {
            // The latest chunk is also kept in _rxData. The quiet-period timers later pass _rxData
            // to ParseTxData and ParseProgMode, so those handlers see the chunk that arrived last.
            _rxData = e.RxData;
            BeginInvoke(new RxData(RxDataReceived), _rxData);
        }

        /// <summary>
        ///   Update the active protocol from device read value.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParsePsdProtocol(string rxData)
        {
            // Convert.ToUInt32 throws FormatException on a non-numeric reply, and RxDataReceived
            // turns that into ResetAfterError, ending the read.
            var index = Convert.ToUInt32(rxData);
            psdDs.General[0].ProtocolFk = index;
        }

        /// <summary>
        ///   Parses the store forward.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseStoreForward(string rxData)
        {
            // Stores the raw integer the unit reports. Programming sends it back unchanged through
            // SendGeneralProgCmd.
            var storeForward = Convert.ToInt32(rxData);
            psdDs.General[0].StoreForward1284 = storeForward;
        }

        /// <summary>
        ///   Parses the DataBase default ric.
        /// </summary>
        /// <param name="rxData"> The RxData. </param>
        private void ParseDefaultRic(string rxData)
        {
            // Stored as received text, without trimming or checking. Programming writes the same
            // text back with PSD_DB_DEF_RIC.
            psdDs.General[0].DefaultRic = rxData;
        }

        /// <summary>
        ///   Parses the debounce.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseDebounce(string rxData)
        {
            // The reply is scaled by 100, so "5" is stored as 500. SendProgDebounceCmd divides by
            // 100 again when writing.
            psdDs.General[0].Debounce = Convert.ToInt32(rxData)*100;
        }

        /// <summary>
        ///   Parses the invert transmit data.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseInvertTxData(string rxData)
        {
            // Only an exact "1" counts as true; any other reply text gives false.
            psdDs.General[0].InvertTxData = rxData.Equals("1");
        }

        /// <summary>
        ///   Parses the delay retry.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseDelayRetry(string rxData)
        {
            // Stored as received and written back unchanged by SendGeneralProgCmd. The on-air and
            // off-air values below follow the same round trip.
            psdDs.General[0].DelayRetry = Convert.ToInt32(rxData);
        }

        /// <summary>
        ///   Parses the max on air.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseMaxOnAir(string rxData)
        {
            psdDs.General[0].MaxOnAir = Convert.ToInt32(rxData);
        }

        /// <summary>
        ///   Parses the min off air.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseMinOffAir(string rxData)
        {
            psdDs.General[0].MinOffAir = Convert.ToInt32(rxData);
        }

        /// <summary>
        ///   Parses the lead in.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseLeadIn(string rxData)
        {
            // Parsed under the en-GB culture set in the constructor, so "0.5" reads as one half.
            psdDs.General[0].LeadIn = Convert.ToDouble(rxData);
        }

        /// <summary>
        ///   Parses the lead out.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseLeadOut(string rxData)
        {
            psdDs.General[0].LeadOut = Convert.ToDouble(rxData);
        }

        /// <summary>
        ///   Parses the frequency and channel spacing.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseFrequencyAndChannelSpacing(string rxData)
        {
            // The reply holds the frequency and the channel spacing, separated by a comma. The
            // frequency is divided by 100000, so "45012500" becomes 450.125. The spacing is stored
            // as the ChannelSpacing Id, for example 1250.
            var rxArray = rxData.Split(',');

            psdDs.General[0].Frequency = Convert.ToDouble(rxArray[0])/100000; // MHz
            psdDs.General[0].ChannelSpacingFk = Convert.ToInt64(rxArray[1]);
        }

        /// <summary>
        ///   Parses the TNPP options.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseTnppOpt(string rxData)
        {
            // Reads four comma fields: the print-failures flag (true only for "1"), an integer
            // watchdog value, and two fields of which only the first character is kept, such as
            // 'B' and 'C'.
            var array = rxData.Split(',');
            psdDs.General[0].TnppPrintSkyFailures = array[0] == "1";
            psdDs.General[0].TnppWatchdog = Convert.ToInt32(array[1]);
            psdDs.General[0].TnppAckRelay = array[2][0];
            psdDs.General[0].TnppFontSize = array[3][0];
        }

        /// <summary>
        ///   Parses the ric translations.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseRicTranslations(string rxData)
        {
            // Reads five fields into the row at _dsInputIndex: RX RIC, TX RIC, beep level, print
            // flag and relay flag, with each flag true only for "1". The row index is 0-based,
            // while the query asked for index + 1.
            var rxArray = rxData.Split(',');
            var row = (PsdDs.RicTranslationsRow)psdDs.RicTranslations.Rows[_dsInputIndex];

            row.RxRicCode = rxArray[0];
            row.TxRicCode = rxArray[1];
            row.BeepLevel = Convert.ToInt32(rxArray[2]);
            row.PrintOnTranslation = rxArray[3] == "1";
            row.CloseAckRelay = rxArray[4] == "1";
        }

        /// <summary>
        ///   Parses the min batt V.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseMinBattV(string rxData)
        {
            // Battery voltages are parsed as doubles under en-GB and bound to the voltage boxes
            // shown for the battery row.
            psdDs.General[0].MinBattVoltage = Convert.ToDouble(rxData);
        }

        /// <summary>
        ///   Parses the max batt V.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseMaxBattV(string rxData)
        {
            psdDs.General[0].MaxBattVoltage = Convert.ToDouble(rxData);
        }

        /// <summary>
        ///   Parses the sent response.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseSentResponse(string rxData)
        {
            // The sent-response text is stored as received.
            psdDs.General[0].SentResponse = rxData;
        }

        /// <summary>
        ///   Parses the watch dog freq.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseWatchDogFreq(string rxData)
        {
            // The unit's watchdog value is divided by 60, so 120 becomes 2. Zero and negative
            // values are kept as they are. SendWatchDogFreqProgCmd multiplies by 60 again.
            var freq = Convert.ToDouble(rxData);
            if (freq > 0)
                freq = freq/60;

            psdDs.General[0].WatchDogFreq = freq;
        }

        /// <summary>
        ///   Parses the dev mode.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseDevMode(string rxData)
        {
            psdDs.General[0].Deviation = Convert.ToInt32(rxData);
        }

        /// <summary>
        ///   Parses the modulation.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseModulation(string rxData)
        {
            // Only an exact "1" selects external modulation.
            psdDs.General[0].ModulationExternal = rxData.Equals("1");
        }

        private void ParseDuplicateReject(string rxData)
        {
            psdDs.General[0].DuplicateReject = Convert.ToInt32(rxData);
        }

        /// <summary>
        ///   Parses the desktop options.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseDesktopOptions(string rxData)
        {
            // Needs at least nine fields. Fewer raise FormatException, which RxDataReceived
            // reports through ResetAfterError, ending the read.
            var rxArray = rxData.Split(',');
            if (rxArray.Length < 9)
                throw new FormatException("Options are not formatted correctly.");

            psdDs.DesktopOptions[0].RicModeFk = Convert.ToInt32(rxArray[0]);

            // The pager type is a letter: "A" means alphanumeric and any other value means
            // numeric. Baud is "0" for 512 and anything else for 1200. SendDesktopOptionsProgCmd
            // writes the same encodings in the same field order.
            if (rxArray[1] == "A")
                psdDs.DesktopOptions[0].DefaultPagerTypeFk = Globals.AlphaNumericId;
            else
                psdDs.DesktopOptions[0].DefaultPagerTypeFk = Globals.NumericId;

            if (rxArray[2] == "0")
                psdDs.DesktopOptions[0].DefautlBaudRateFk = 512;
            else
                psdDs.DesktopOptions[0].DefautlBaudRateFk = 1200;

            psdDs.DesktopOptions[0].EchoDesktopMessages = rxArray[3] == "1";
            // Fields 4 and 5 belong to periodic messages 0 and 1, not to the options row.
            psdDs.PeriodicMessage[0].ActiveOnStartUp = rxArray[4] == "1";
            psdDs.PeriodicMessage[1].ActiveOnStartUp = rxArray[5] == "1";
            psdDs.DesktopOptions[0].PeriodicMessageResendDelay = Convert.ToInt32(rxArray[6]);
            psdDs.DesktopOptions[0].EnablePeriodicMessages = rxArray[7] == "1";
            // The RIC prefix is taken as text from the ninth field; any fields beyond the ninth
            // are ignored.
            psdDs.DesktopOptions[0].RicPrefix = rxArray[8];
        }

        /// <summary>
        ///   Parses the desktop periodic.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseDesktopPeriodic(string rxData)
        {
            // Fills the description and message of the periodic row at _dsInputIndex, which the
            // read chain walks from 0.
            var rxArray = rxData.Split(',');

            psdDs.PeriodicMessage[_dsInputIndex].Description = rxArray[0];
            psdDs.PeriodicMessage[_dsInputIndex].Message = rxArray[1];
        }

        /// <summary>
        ///   Parses the calibration data.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseCalibrationData(string rxData)
        {
            // Kept verbatim, because ValidateCalibrationData later compares this exact string with
            // the unit's reply.
            psdDs.General[0].CalibrationData = rxData;
        }

        /// <summary>
        ///   Parses the unit power level.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseUnitPowerLevel(string rxData)
        {
            // The integer is the UnitPowerLevel Id, from 0 for 4W up to 6 for 50mW.
            psdDs.General[0].UnitPowerLevelFk = Convert.ToInt32(rxData);
        }

        /// <summary>
        ///   Parses the gaming TX count.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseGamingTxCount(string rxData)
        {
            psdDs.General[0].GamingTxCount = Convert.ToInt32(rxData);
        }

        /// <summary>
        ///   Parses the gaming tx delay.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseGamingTxDelay(string rxData)
        {
            psdDs.General[0].GamingTxDelay = Convert.ToInt32(rxData);
        }

        /// <summary>
        ///   Parses the input retries.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseInputRetries(string rxData)
        {
            psdDs.General[0].InputRetries = Convert.ToInt32(rxData);
        }

        #endregion

        #region - HasReadErrors -

        /// <summary>
        ///   Validates the read errors.
        /// </summary>
        /// <param name="data"> The data. </param>
        /// <returns> </returns>
        private bool HasReadErrors(string data)
        {
            // Checks one reply chunk. A reply containing Globals.ERROR is recorded as a parameter
            // error; otherwise one containing Globals.SyntaxError is recorded as an unrecognised
            // command. Each error is stored with the command text that caused it. The caller still
            // moves on to the next query, so a read collects every failure and shows them all at
            // the end.
            var hasErrors = false;
            var error = String.Empty;
            if (data.Contains(Globals.ERROR))
            {
                error = StringLiterals.ParamaterError + " " + _currentTxd;
                hasErrors = true;
            }
            else if (data.Contains(Globals.SyntaxError))
            {
                error = StringLiterals.CommandUnrecognisedError + " " + _currentTxd;
                hasErrors = true;
            }
            // _errorList holds errors until DisplayErrors shows and clears them.
            if (error.Length > 0)
                _errorList.Add(error);

            return hasErrors;
        }

        #endregion

        #region - HasWriteErrors -

        /// <summary>
        ///   Validates the write errors.
        /// </summary>
        /// <param name="data"> The data. </param>
        /// <param name="errMsg"> The err MSG. </param>
        /// <returns> </returns>
        private bool HasWriteErrors(string data, out string errMsg)
        {
            // Returns false with an empty message when the reply equals Globals.ProgOk exactly, or
            // whenever the pending command is PSD_CHECKSUM_SET. Every other reply counts as an
            // error.
            var error = String.Empty;
            // Store error for logging at completion of prog
            errMsg = error;
            if (data.Equals(Globals.ProgOk))
                return false;
            if (_currentCmd == SerialCmd.PSD_CHECKSUM_SET) // its a possible checksum position error so ignore fault
                return false;
            // The message names the failure kind, then the sent command and the reply. A reply
            // with neither error marker that is still not exactly ProgOk is reported as a format
            // error.
            if (data.Contains(Globals.ERROR))
                error = StringLiterals.ParamaterError + " <TX>" + _currentTxd.Trim() + "<RX>" + data;
            else if (data.Contains(Globals.SyntaxError))
                error = StringLiterals.CommandUnrecognisedError + "<TX>" + _currentTxd.Trim() + "<RX>" + data;
            else
                error = "<TX>" + _currentTxd.Trim() + " <RX>" + data + " " + StringLiterals.FormatError;
            // Store error for logging at completion of prog
            errMsg = error;

            return true;
        }

        #endregion

        private void OnProgTimer_Elapsed(Object sender, ElapsedEventArgs e)
        {
            // Stopping first makes this a one-shot. RxDataReceived restarts the timer on each
            // chunk, so ParseTxData runs only once replies have stopped for ProgramInterval.
            _tmrProgTimer.Stop();
            BeginInvoke(new RxData(ParseTxData), _rxData);
        }

        private void OnProgModeTimer_Elapsed(Object sender, ElapsedEventArgs e)
        {
            // A one-shot in the same way. ParseProgMode receives the chunk that arrived last.
            _tmrProgModeTimer.Stop();
            BeginInvoke(new RxData(ParseProgMode), _rxData);
        }

        /// <summary>
        /// The serial port will read 7 or more times for each response
        /// so it is not known when the response is complete so the responses are parsed and 
        /// the receive timer is restarted until no more data is received before the timer elapse
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void RxDataReceived(string rxData)
        {
            // In PROG_MODE and Programming, chunks restart a quiet-period timer instead of being
            // parsed. In Reading mode each chunk is parsed at once. In None mode a reply ends
            // either the checksum step or the session.
            try
            {
                if (_currentCmd == SerialCmd.PROG_MODE)
                {
                    // Stop then Start restarts the quiet period for each chunk.
                    _tmrProgModeTimer.Stop();
                    _tmrProgModeTimer.Start();
                }
                else
                {
                    switch (_commsMode)
                    {
                        // Programming replies are judged once, by ParseTxData after the quiet
                        // period, rather than chunk by chunk.
                        case CommsMode.Programming:
                            _tmrProgTimer.Stop();
                            _tmrProgTimer.Start();
                            break;

                        case CommsMode.Reading:
                            ParseRxData(rxData);
                            break;

                        case CommsMode.None:
                            // In None mode after validation, the reply to the checksum command
                            // clears the flag and sends PROG_MODE=1 again; ParseProgMode then
                            // finds _isWritingCRC false and stops listening. Any other reply in
                            // None mode, such as the answer to RES on disconnect, closes the port.
                            if (_isWritingCRC)
                            {
                                _isWritingCRC = false;
                                ToggleProgMode(true);
                            }
                            else
                                _serialComms.Disconnect();
                            break;
                    }
                }
            }
            catch (FormatException ex)
            {
                // Only FormatException is caught here. The parse helpers wrap their own failures
                // in it, so a bad reply ends the operation with a message instead of leaving it
                // waiting.
                ResetAfterError(ex.Message, rxData);
            }
        }

        private void ResetAfterError(string errorMsg, string rxd)
        {
            // Common failure path: it stops the timeout, logs the failure, clears the port buffers
            // and per-operation state, and shows the message. Controls are re-enabled unless a
            // connection attempt is in progress, in which case only the connect button comes back.
            _tmrTimeout.Stop();
            // The TX/RX pair is appended only when reply text is given; a timeout passes an empty
            // string.
            if (rxd.Length > 0)
                errorMsg = errorMsg + " <TX>" + _currentTxd.Trim() + "<RX>" + rxd;

            InsertInfoLstMsg(StringLiterals.OperationFailed);
            SetStatus("...");
            btnConnectDisconnect.Enabled = true;
            _serialComms.ClearBuffers();
            ResetVars();
            ToogleProgBar(false);
            if (!_isConnecting)
                ToggleAll(true);
            Helpers.ShowMsg(errorMsg);
        }

        #region - ResetVars -

        /// <summary>
        ///   Resets the vars.
        /// </summary>
        private void ResetVars()
        {
            // Clears per-operation state: the index, the reply text, the validation flags and the
            // retry budget. _commsMode and _currentCmd are not touched here.
            _currentTxd = String.Empty;
            _dsInputIndex = 0;
            _rxData = String.Empty;
            _isValidating = false;
            _serialComms.IsListening = false;
            _isValidatingCalibrationData = false;
            _retriesRemaining = Globals.MaxRetries;
            _retryRequired = false;
        }

        #endregion

        #region - ResetTimeout -

        /// <summary>
        ///   Resets the timeout.
        /// </summary>
        private void ResetTimeout()
        {
            // Stop then Start restarts the full ReadTimeOut interval, so the timeout measures the
            // gap since the last send, not the length of the whole operation.
            _tmrTimeout.Stop();
            _tmrTimeout.Start();
        }

        #endregion

        #region - ParseRxData -

        /// <summary>
        ///   Parses the rx data.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseRxData(string rxData)
        {
            // Errors are checked before the log line is written. The chain goes on either way and
            // skips only the parse for that step.
            var hasErrors = HasReadErrors(rxData);
            InsertLstMsg("<TX>" + _currentTxd.Trim() + "<RX>" + rxData);

            switch (_currentCmd)
            {
                case SerialCmd.SN:
                    // Serial-number step of a connect. A chunk that is empty after trimming is
                    // ignored and the timeout keeps running. Text holding Globals.SignOnId is
                    // stored and checked for compatibility. Any other text stops the timeout and
                    // only re-enables the connect button.
                    rxData = rxData.Trim();
                    if (rxData.Length > 0)
                    {
                        _tmrTimeout.Stop();

                        if (rxData.Contains(Globals.SignOnId))
                        {
                            FirmwareDefaultSettings.SN = rxData;
                            if (IsFirmwareCompatible(rxData))
                            {
                                ResetTimeout();
                                // A compatible unit is asked for its system settings next.
                                SendReadCmd(SerialCmd.PSD_SYSTEM_SETTINGS);
                            }
                            else
                                RaiseCompatibilityError();
                        }
                        else
                            btnConnectDisconnect.Enabled = true;
                    }
                    break;

                case SerialCmd.SAL_SYSTEM_SETTINGS:
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_SYSTEM_SETTINGS);
                    break;

                case SerialCmd.PSD_SYSTEM_SETTINGS:
                    // The system settings set the input count, frequency range and capability
                    // bitmap used from here on.
                    rxData = rxData.Trim();
                    _tmrTimeout.Stop();

                    if (!hasErrors)
                    {
                        ParseFirmwareSettings(rxData);

                        // A legacy unit whose capability bitmap is not 67 gets the fourth settings
                        // field rewritten as "0067" and sent back with SAL_SYSTEM_SETTINGS. That
                        // reply lands in the SAL_SYSTEM_SETTINGS case, which asks for the system
                        // settings again. On the second pass the bitmap matches, so the connect
                        // finishes.
                        short defaultProtocolBitMap = 67;
                        if (IsOldVersion(FirmwareDefaultSettings.SN,
                                         FirmwareDefaultSettings.CapabilitiesBitmap,
                                         defaultProtocolBitMap))
                        {
                            // _currentCmd is set by hand because this write bypasses the send
                            // helpers; _currentTxd serves only as a log label here.
                            _currentCmd = SerialCmd.SAL_SYSTEM_SETTINGS;

                            // Update defailt protocol bitmap
                            _currentTxd = "UPDATING SYSTEM SETTINGS...";
                            var settings = rxData.Split(',');
                            settings[3] = defaultProtocolBitMap.ToString("0000");
                            var txd = "*" + SerialCmd.SAL_SYSTEM_SETTINGS + "=" + String.Join(",", settings) + "\r";
                            _serialComms.Write(txd);
                            // Needed to set unit to default PSD mode after upgrade.
                        }
                        else
                        {
                            // Normal connect: inputs beyond the unit's count are dropped from the
                            // combo, protocol rows and capability menus are rebuilt from the new
                            // bitmap, and the form switches to connected.
                            _serialComms.IsListening = false;
                            RemoveExcessInputs();
                            SetProtocols();
                            EnableCapibilities();
                            SetConnected();
                        }
                    }
                    break;

                case SerialCmd.RES:
                    // During a factory reset, ResetDevice sends RES in Reading mode, so the reply
                    // lands here. It waits half a second on the UI thread and then starts a full
                    // read, so the form shows the values after the reset.
                    Thread.Sleep(500);
                    OnBtnRead_Click(null, null); // Re read Data after reset
                    break;

                // From here on, each step parses its reply only when HasReadErrors found nothing,
                // restarts the timeout and sends the next query. Some steps are skipped when the
                // unit lacks the capability, firmware version or protocol they need:
                // store-forward, default RIC, rapid and while-held, TNPP options, duplicate
                // reject, desktop options and translations.
                case SerialCmd.PSD_PROTOCOL:
                    if (!hasErrors)
                        ParsePsdProtocol(rxData);
                    ResetTimeout();
                    if (SupportStoreForward)
                        SendReadCmd(SerialCmd.PSD_STORE_FWD);
                    else
                        SendReadCmd(SerialCmd.PSD_INPUT_DEBOUNCE);
                    break;

                case SerialCmd.PSD_STORE_FWD:
                    if (!hasErrors)
                        ParseStoreForward(rxData);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_INPUT_DEBOUNCE);
                    break;

                case SerialCmd.PSD_INPUT_DEBOUNCE:
                    if (!hasErrors)
                        ParseDebounce(rxData);
                    ResetTimeout();
                    // Firmware 2.67 and up adds the default RIC read between debounce and
                    // invert-TX.
                    if (SupportDefaultProtocolRic)
                        SendReadCmd(SerialCmd.PSD_DB_DEF_RIC);
                    else
                        SendReadCmd(SerialCmd.PSD_INV_TX);
                    break;

                case SerialCmd.PSD_DB_DEF_RIC:
                    if (!hasErrors)
                        ParseDefaultRic(rxData);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_INV_TX);
                    break;

                case SerialCmd.PSD_INV_TX:
                    if (!hasErrors)
                        ParseInvertTxData(rxData);
                    ResetTimeout();
                    if (SupportRapidAndWhileHeld)
                        SendReadCmd(SerialCmd.PSD_RAPID);
                    else
                        SendReadCmd(SerialCmd.PSD_DELAY_RETRY);
                    break;

                case SerialCmd.PSD_RAPID:
                    if (!hasErrors)
                        ParseRapidWhileHeldBitMaps(rxData, true);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_WHILEHELD);
                    break;

                case SerialCmd.PSD_WHILEHELD:
                    if (!hasErrors)
                        ParseRapidWhileHeldBitMaps(rxData, false);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_DELAY_RETRY);
                    break;

                case SerialCmd.PSD_DELAY_RETRY:
                    if (!hasErrors)
                        ParseDelayRetry(rxData);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_MAX_ON_AIR);
                    break;

                case SerialCmd.PSD_MAX_ON_AIR:
                    if (!hasErrors)
                        ParseMaxOnAir(rxData);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_MIN_OFF_AIR);
                    break;

                case SerialCmd.PSD_MIN_OFF_AIR:
                    if (!hasErrors)
                        ParseMinOffAir(rxData);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_LEAD_IN);
                    break;

                case SerialCmd.PSD_LEAD_IN:
                    if (!hasErrors)
                        ParseLeadIn(rxData);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_LEAD_OUT);
                    break;

                case SerialCmd.PSD_LEAD_OUT:
                    if (!hasErrors)
                        ParseLeadOut(rxData);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_F);
                    break;

                case SerialCmd.PSD_F:
                    if (!hasErrors)
                        ParseFrequencyAndChannelSpacing(rxData);
                    ResetTimeout();
                    // TNPP options are read when either TNPP or Flex is in the unit's protocol
                    // list.
                    if (IsProtocolSupported(Protocol.TNPP) || IsProtocolSupported(Protocol.Flex))
                        SendReadCmd(SerialCmd.PSD_TNPP_OPT);
                    else
                        SendReadCmd(SerialCmd.PSD_MIN_BATT_V);
                    break;

                case SerialCmd.PSD_TNPP_OPT:
                    if (!hasErrors)
                        ParseTnppOpt(rxData);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_MIN_BATT_V);
                    break;

                case SerialCmd.PSD_MIN_BATT_V:
                    if (!hasErrors)
                        ParseMinBattV(rxData);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_MAX_BATT_V);
                    break;

                case SerialCmd.PSD_MAX_BATT_V:
                    if (!hasErrors)
                        ParseMaxBattV(rxData);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_SENT_RESPONSE);
                    break;

                case SerialCmd.PSD_SENT_RESPONSE:
                    if (!hasErrors)
                        ParseSentResponse(rxData);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_WDOG_FREQ);
                    break;

                case SerialCmd.PSD_WDOG_FREQ:
                    if (!hasErrors)
                        ParseWatchDogFreq(rxData);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_WDOG_MESSAGE);
                    break;

                case SerialCmd.PSD_WDOG_MESSAGE:
                    // The watchdog reply carries the baud-rate flag in the letter case of its
                    // pager type, so SetBuadRate reads it before the message is parsed.
                    if (!hasErrors)
                    {
                        SetBuadRate(rxData);
                        ParseWatchDogMessage(rxData);
                    }

                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_DEV_MODE);
                    break;

                case SerialCmd.PSD_DEV_MODE:
                    if (!hasErrors)
                        ParseDevMode(rxData);
                    ResetTimeout();
                    if (SupportDuplicateReject)
                        SendReadCmd(SerialCmd.PSD_DUP_REJECT);
                    else
                        SendReadCmd(SerialCmd.PSD_MODULATION);
                    break;

                case SerialCmd.PSD_DUP_REJECT:
                    if (!hasErrors)
                        ParseDuplicateReject(rxData);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_MODULATION);
                    break;

                case SerialCmd.PSD_MODULATION:
                    if (!hasErrors)
                        ParseModulation(rxData);

                    ResetTimeout();
                    if (SupportDesktopPager)
                        SendReadCmd(SerialCmd.PSD_DESKTOP_OPTIONS);
                    else
                        SendReadCmd(SerialCmd.PSD_CALIBRATION_DATA);
                    break;

                case SerialCmd.PSD_DESKTOP_OPTIONS:
                    if (!hasErrors)
                        ParseDesktopOptions(rxData);
                    ResetTimeout();
                    // Periodic messages are read 0-based, starting with "=0", up to
                    // MaxDesktopPeriodicMsgs; calibration data follows.
                    _dsInputIndex = 0;
                    SendReadCmd(SerialCmd.PSD_DESKTOP_PERIODIC, "=" + _dsInputIndex);
                    break;

                case SerialCmd.PSD_DESKTOP_PERIODIC:
                    if (!hasErrors)
                        ParseDesktopPeriodic(rxData);
                    ResetTimeout();
                    _dsInputIndex++;
                    if (_dsInputIndex < Globals.MaxDesktopPeriodicMsgs)
                        SendReadCmd(SerialCmd.PSD_DESKTOP_PERIODIC, "=" + _dsInputIndex);
                    else
                    {
                        _dsInputIndex = 0;
                        SendReadCmd(SerialCmd.PSD_CALIBRATION_DATA);
                    }
                    break;

                case SerialCmd.PSD_CALIBRATION_DATA:
                    // Calibration data is reached both in the normal read chain and on its own
                    // after a calibration resend. In the second case the reply is compared instead
                    // of stored, and the chain stops there.
                    if (!_isValidatingCalibrationData)
                    {
                        if (!hasErrors)
                            ParseCalibrationData(rxData);
                        ResetTimeout();
                        SendReadCmd(SerialCmd.PSD_PL);
                    }
                    else
                        ValidateCalibrationData(rxData);
                    break;

                case SerialCmd.PSD_PL:
                    if (!hasErrors)
                        ParseUnitPowerLevel(rxData);
                    ResetTimeout();
                    // Translations and inputs are queried 1-based ("=1" for row 0), while rows are
                    // addressed 0-based with _dsInputIndex.
                    _dsInputIndex = 0;
                    if (IsProtocolSupported(Protocol.TNPP) || IsProtocolSupported(Protocol.Flex))
                        SendReadCmd(SerialCmd.PSD_TNPP_TRANSLATE, "=" + (_dsInputIndex + 1));
                    else
                        SendReadCmd(SerialCmd.PSD_INPUT_H, "=" + (_dsInputIndex + 1));
                    break;

                case SerialCmd.PSD_TNPP_TRANSLATE:
                    if (!hasErrors)
                        ParseRicTranslations(rxData);
                    ResetTimeout();
                    _dsInputIndex++;
                    if (_dsInputIndex < Globals.MaxTnppTranslationEntries)
                        SendReadCmd(SerialCmd.PSD_TNPP_TRANSLATE, "=" + (_dsInputIndex + 1));
                    else
                    {
                        _dsInputIndex = 0;
                        SendReadCmd(SerialCmd.PSD_INPUT_H, "=" + (_dsInputIndex + 1));
                    }
                    break;

                case SerialCmd.PSD_INPUT_H:
                    if (!hasErrors)
                        ParseInput(rxData, Globals.HighInputTableName);
                    ResetTimeout();
                    // High inputs 1 to MaxInputs are read first. When the index reaches the unit's
                    // input count, it jumps to Globals.MaxInputs and asks for Globals.MaxInputs +
                    // 1, the battery row. The increment after that passes the unit's count and
                    // moves on to the low inputs. With 8 inputs and a Globals.MaxInputs of 16, the
                    // queries run "=1" to "=8" and then "=17".
                    _dsInputIndex++;
                    if (_dsInputIndex < FirmwareDefaultSettings.MaxInputs)
                        SendReadCmd(SerialCmd.PSD_INPUT_H, "=" + (_dsInputIndex + 1));
                    else
                    {
                        if (_dsInputIndex > FirmwareDefaultSettings.MaxInputs)
                        {
                            _dsInputIndex = 0;
                            SendReadCmd(SerialCmd.PSD_INPUT_L, "=" + (_dsInputIndex + 1));
                        }
                        else
                        {
                            _dsInputIndex = Globals.MaxInputs;
                            SendReadCmd(SerialCmd.PSD_INPUT_H, "=" + (_dsInputIndex + 1));
                        }
                    }
                    break;

                case SerialCmd.PSD_INPUT_L:
                    if (!hasErrors)
                        ParseInput(rxData, Globals.LowInputTableName);
                    ResetTimeout();
                    // Follows the same pattern as the high inputs, with pos as the 1-based query
                    // index. After the battery row, the DB entries are read 0-based from "=0".
                    _dsInputIndex++;
                    var pos = _dsInputIndex + 1;
                    if (_dsInputIndex < FirmwareDefaultSettings.MaxInputs)
                        SendReadCmd(SerialCmd.PSD_INPUT_L, "=" + pos);
                    else
                    {
                        if (_dsInputIndex > FirmwareDefaultSettings.MaxInputs)
                        {
                            _dsInputIndex = 0;
                            SendReadCmd(SerialCmd.PSD_DB_ENTRY, "=" + _dsInputIndex);
                        }
                        else
                        {
                            _dsInputIndex = Globals.MaxInputs;
                            SendReadCmd(SerialCmd.PSD_INPUT_L, "=" + (_dsInputIndex + 1));
                        }
                    }
                    break;

                case SerialCmd.PSD_DB_ENTRY:
                    if (!hasErrors)
                        ParseDbEntry(rxData);
                    ResetTimeout();
                    _dsInputIndex++;
                    // All MaxDbEntries entries are read whether or not the RIC database is
                    // enabled; the preset messages then follow, 0-based.
                    if (_dsInputIndex < Globals.MaxDbEntries)
                        SendReadCmd(SerialCmd.PSD_DB_ENTRY, "=" + _dsInputIndex);
                    else
                    {
                        _dsInputIndex = 0;
                        SendReadCmd(SerialCmd.PSD_DB_MESSAGE, "=" + _dsInputIndex);
                    }
                    break;

                case SerialCmd.PSD_DB_MESSAGE:
                    if (!hasErrors)
                        ParseDbMessage(rxData);
                    ResetTimeout();
                    _dsInputIndex++;
                    if (_dsInputIndex < Globals.MaxPresetMessages)
                        SendReadCmd(SerialCmd.PSD_DB_MESSAGE, "=" + _dsInputIndex);
                    else
                    {
                        _dsInputIndex = 0;
                        // Gaming settings are read only when Gaming is in the unit's protocol
                        // list; otherwise the read ends here.
                        if (IsProtocolSupported(Protocol.Gaming))
                            SendReadCmd(SerialCmd.PSD_GAMING_TXCOUNT);
                        else
                            EndRead();
                    }
                    break;

                case SerialCmd.PSD_GAMING_TXCOUNT:
                    if (!hasErrors)
                        ParseGamingTxCount(rxData);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_GAMING_TXDELAY);
                    break;

                case SerialCmd.PSD_GAMING_TXDELAY:
                    if (!hasErrors)
                        ParseGamingTxDelay(rxData);
                    ResetTimeout();
                    // Gaming ranges start at "=0", because _dsInputIndex was reset to 0 when the
                    // preset messages finished.
                    SendReadCmd(SerialCmd.PSD_GAMING_RANGE, "=" + _dsInputIndex);
                    break;

                case SerialCmd.PSD_GAMING_RANGE:
                    if (!hasErrors)
                        ParseGamingRange(rxData);
                    ResetTimeout();
                    _dsInputIndex++;
                    if (_dsInputIndex < Globals.GamingMaxRangeEntries)
                        SendReadCmd(SerialCmd.PSD_GAMING_RANGE, "=" + (_dsInputIndex));
                    else
                    {
                        _dsInputIndex = 0;
                        SendReadCmd(SerialCmd.PSD_GAMING_MESSAGE, "=" + _dsInputIndex);
                    }
                    break;

                case SerialCmd.PSD_GAMING_MESSAGE:
                    if (!hasErrors)
                        ParseGamingMessage(rxData);
                    ResetTimeout();
                    _dsInputIndex++;
                    if (_dsInputIndex < Globals.GamingMaxMessages)
                        SendReadCmd(SerialCmd.PSD_GAMING_MESSAGE, "=" + (_dsInputIndex));
                    else
                        EndRead();
                    break;
            }
        }

        #region - IsFirmwareCompatible -

        private bool IsOldVersion(string rxData, long protocolBitmap, short defaultProtocols)
        {
            // Compares the serial-number text with each comma-separated entry of
            // Globals.LegacyVersions. A match reports old only while the unit's capability bitmap
            // differs from defaultProtocols. An empty serial number never counts as old.
            if (rxData.Length == 0)
                return false;

            var oldFirmware = Globals.LegacyVersions.Split(',');
            foreach (var item in oldFirmware)
                if (rxData.Contains(item))
                    return FirmwareDefaultSettings.CapabilitiesBitmap != defaultProtocols;

            return false;
        }

        private void EndRead()
        {
            // Ends the read chain. A validation read goes on to compare with the snapshot; a plain
            // read finishes the UI.
            _tmrTimeout.Stop();
            _dsInputIndex = 0;
            if (_isValidating)
                ValidateProgData();
            else
                ReadComplete();
        }

        private void RaiseCompatibilityError()
        {
            // The message names the first compatible version setting, and the connect button is
            // re-enabled so the user can try another unit.
            Helpers.ShowMsg(String.Format(StringLiterals.FirmwareNotCompatible, Properties.Settings.Default.CompatibleWithFimwareVersion2));
            btnConnectDisconnect.Enabled = true;
        }

        private bool IsFirmwareCompatible(string rxData)
        {
            // Compares the single character after the first 'V' in the serial number with each of
            // two compatible-version settings. Without any 'V', IndexOf gives -1 and the first
            // character is compared instead.
            return rxData.Substring(rxData.IndexOf('V') + 1, 1).Equals(Properties.Settings.Default.CompatibleWithFimwareVersion2)
                || rxData.Substring(rxData.IndexOf('V') + 1, 1).Equals(Properties.Settings.Default.CompatibleWithFimwareVersion3);
        }

        #endregion

        #region - ReadComplete -

        /// <summary>
        ///   Sets the reading complete.
        /// </summary>
        private void ReadComplete()
        {
            // This is required as the protocol is updated when the second input is loaded.
            cmbInput.SelectedIndex = 1;
            cmbInput.SelectedIndex = 0;

            InsertInfoLstMsg(StringLiterals.StatusReadComplete);
            btnConnectDisconnect.Enabled = true;
            SetStatus(StringLiterals.StatusReadComplete);
            ToggleAll(true);
            ToogleProgBar(false);
            ToggleProtocolSupport();
            ResetVars();
            // _deviceRead lets SetConnected enable programming straight away on a later reconnect.
            _deviceRead = true;
            saveToolStripMenuItem.Enabled = true;
            // Shows the count of read errors collected by HasReadErrors, lists them, and clears
            // the list.
            DisplayErrors(StringLiterals.StatusReadComplete + " " + _errorList.Count + " " + StringLiterals.Read.ToLower() + " " + StringLiterals.Errors.ToLower());
        }

        #endregion

        #region - ValidateProgData -

        /// <summary>
        ///   Validates the program data.
        /// </summary>
        private void ValidateProgData()
        {
            // Runs after the validation read has overwritten psdDs with what the unit now holds.
            // Each table is compared with _progData, the copy taken just before programming, and
            // every difference is logged and added to _errorList.
            SetStatus(StringLiterals.ValidationStarted);

            ValidateGeneralProgData();
            ValidateInputsProgData(Globals.LowInputTableName);
            ValidateInputsProgData(Globals.HighInputTableName);
            ValidateInputsProgData(Globals.PagerDbTableName);
            ValidateInputsProgData(Globals.WatchDogDbTableName);
            var isGamingEnabled = IsProtocolSupported(Protocol.Gaming);
            // Preset messages are compared when the RIC database setting is on or gaming is in the
            // protocol list.
            if (RicDbEnabled || isGamingEnabled)
                ValidatePresetMessagesProgData();
            if (isGamingEnabled)
            {
                ValidateGamingRangesProgData();
                ValidateGammingMessagesProgData();
            }

            if (IsProtocolSupported(Protocol.TNPP) || IsProtocolSupported(Protocol.Flex))
                ValidateRicTranslationsProgData();

            if (SupportDesktopPager)
            {
                ValidateDesktopOptionsProgData();
                ValidateDesktopPagerPeriodicsProgData();
            }

            // The flag is cleared before ProgramComplete, whose ResetVars would also clear it.
            _isValidating = false;

            ProgramComplete(false);

            // After the summary, the unit leaves programming mode. With _isWritingCRC set,
            // ParseProgMode answers that reply with the checksum command. ToggleProgMode runs
            // after ProgramComplete because ResetVars inside it turns listening off, and
            // ToggleProgMode turns it back on.
            _commsMode = CommsMode.None;
            _isWritingCRC = true;
            ToggleProgMode(false);
            DisplayErrors(StringLiterals.StatusProgramComplete + " " + _errorList.Count + " " + StringLiterals.Validation.ToLower() + " " + StringLiterals.Errors.ToLower());
        }

        #endregion

        #region - InitCalibrationDataValidation -

        /// <summary>
        ///   Inits the calibration data validation.
        /// </summary>
        private void InitCalibrationDataValidation()
        {
            // A standalone read of the calibration data after a resend. The flag makes the
            // PSD_CALIBRATION_DATA case compare instead of store, and Reading mode routes the
            // reply straight to ParseRxData.
            _isValidatingCalibrationData = true;
            ResetTimeout();
            _commsMode = CommsMode.Reading;
            SendReadCmd(SerialCmd.PSD_CALIBRATION_DATA);
        }

        #endregion

        #region - ValidateCalibrationData -

        /// <summary>
        ///   Validates the calibration data.
        /// </summary>
        /// <param name="rxData"> The RxData. </param>
        private void ValidateCalibrationData(string rxData)
        {
            // The stored calibration string must equal the reply exactly, so any extra characters
            // in the reply count as a mismatch. A match fills the progress bar.
            _tmrTimeout.Stop();
            var txData = psdDs.General[0].CalibrationData;

            if (!txData.Equals(rxData))
                ResetAfterError(StringLiterals.CalibrationDataError + " " + txData + " ≠ " + rxData, rxData);
            else
            {
                tspProgressBar.Value = tspProgressBar.Maximum;
                SetStatus(StringLiterals.ResetCalData);
            }
            // Both flags are cleared on either outcome, ending the calibration exchange.
            _isValidatingCalibrationData = false;
            _serialComms.IsListening = false;
        }

        #endregion

        #region - Insert methods to info window -

        /// <summary>
        ///   Inserts the LST MSG.
        /// </summary>
        /// <param name="msg"> The MSG. </param>
        private void InsertLstMsg(string msg)
        {
            // New entries go to the top, so the newest exchange is always visible.
            lstInfo.Items.Insert(0, msg);
        }

        /// <summary>
        ///   Inserts the info LST MSG.
        /// </summary>
        /// <param name="msg"> The MSG. </param>
        private void InsertInfoLstMsg(string msg)
        {
            // Section headers carry the local time from DateTime.Now around the status text.
            lstInfo.Items.Insert(0, "-----< " + DateTime.Now + " >-----< " + msg + " >-----");
        }

        #endregion
        #region - Validation methods -

        /// <summary>
        ///   Validate general prog data
        /// </summary>
        private void ValidateGeneralProgData()
        {
            // Columns are matched by index, which works because _progData is a copy of psdDs with
            // the same schema. Values are compared through their string forms.
            var txDs = _progData.General[0];
            var rxDs = psdDs.General[0];

            // Skip calibration data
            for (var i = 0; i < psdDs.General.Columns.Count; i++)
            {
                if (!psdDs.General.Columns[i].ColumnName.Equals(GeneralColumns.CalibrationData.ToString()))
                {
                    var txData = txDs[i].ToString();
                    var rxData = rxDs[i].ToString();
                    var txEqRx = txData.Equals(rxData);
                    if (!txEqRx)
                    {
                        var res = psdDs.General.Columns[i].Caption + ", <TX>" + txData + " ≠ <RX>" + rxData;
                        InsertLstMsg(res);
                        _errorList.Add(res);
                    }
                }
            }
        }

        /// <summary>
        ///   Validate input prog data
        /// </summary>
        private void ValidateInputsProgData(string tableName)
        {
            // The hint only labels the messages; a table name outside the four cases leaves it
            // empty.
            var hint = String.Empty;
            switch (tableName)
            {
                case Globals.LowInputTableName:
                    hint = "Low Input";
                    break;

                case Globals.HighInputTableName:
                    hint = "High Input";
                    break;

                case Globals.PagerDbTableName:
                    hint = "DB Entry";
                    break;

                case Globals.WatchDogDbTableName:
                    hint = "Watch Dog";
                    break;
            }
            // The row count is taken from psdDs, and rows are read from _progData at the same
            // index, which relies on both tables having the same rows.
            var rows = psdDs.Tables[tableName].Rows.Count;
            for (var i = 0; i < rows; i++)
            {
                var txRow = (PsdDs.InputRow)_progData.Tables[tableName].Rows[i];
                var rxRow = (PsdDs.InputRow)psdDs.Tables[tableName].Rows[i];
                // c = 1 as txRows enabled bit set from low inputs tab
                for (var c = 1; c < psdDs.Input.Columns.Count; c++)
                {
                    var txData = txRow[c].ToString();
                    var rxData = rxRow[c].ToString();
                    var txEqRx = txData.Equals(rxData);
                    if (!txEqRx)
                    {
                        var res = hint + " " + (i + 1) + ", " + psdDs.Input.Columns[c].Caption + ", <TX>" + txData +
                                  " ≠ <RX>" + rxData;
                        InsertLstMsg(res);
                        _errorList.Add(res);
                    }
                }
            }
        }

        /// <summary>
        ///   Validate preset messages prog data
        /// </summary>
        private void ValidatePresetMessagesProgData()
        {
            // Column 1 of each row is compared, and rows are numbered 0-based in the message.
            var rows = psdDs.PresetMessages.Count;
            for (var i = 0; i < rows; i++)
            {
                var txData = _progData.PresetMessages[i][1].ToString();
                var rxData = psdDs.PresetMessages[i][1].ToString();
                var txEqRx = txData.Equals(rxData);
                if (!txEqRx)
                {
                    var res = "Preset Message (" + i + "), " + "<TX>" + txData + " ≠ <RX>" +
                              rxData;
                    InsertLstMsg(res);
                    _errorList.Add(res);
                }
            }
        }

        private void ValidateGammingMessagesProgData()
        {
            var rows = psdDs.GamingMessages.Count;
            for (var i = 0; i < rows; i++)
            {
                var txData = _progData.GamingMessages[i][1].ToString();
                var rxData = psdDs.GamingMessages[i][1].ToString();
                var txEqRx = txData.Equals(rxData);
                if (!txEqRx)
                {
                    var res = "Gamming Message (" + i + "), " + "<TX>" + txData + " ≠ <RX>" +
                              rxData;
                    InsertLstMsg(res);
                    _errorList.Add(res);
                }
            }
        }

        private void ValidateGamingRangesProgData()
        {
            // Columns from 1 onward are compared for each range, and ranges are numbered 1-based
            // in the messages.
            var rows = psdDs.GamingRange.Count;
            for (var i = 0; i < rows; i++)
            {
                var txRow = _progData.GamingRange[i];
                var rxRow = psdDs.GamingRange[i];
                // c = 1 as txRows enabled bit set from low inputs tab
                for (var c = 1; c < psdDs.GamingRange.Columns.Count; c++)
                {
                    var txData = txRow[c].ToString();
                    var rxData = rxRow[c].ToString();
                    var txEqRx = txData.Equals(rxData);
                    if (!txEqRx)
                    {
                        var res = "Gaming Range " + (i + 1) + ", " + psdDs.GamingRange.Columns[c].Caption + ", <TX>" + txData +
                                  " ≠ <RX>" + rxData;
                        InsertLstMsg(res);
                        _errorList.Add(res);
                    }
                }
            }
        }

        /// <summary>
        ///   Validate preset messages prog data
        /// </summary>
        private void ValidateDesktopPagerPeriodicsProgData()
        {
            var rows = psdDs.PeriodicMessage.Count;
            for (var i = 0; i < rows; i++)
            {
                var txRow = _progData.PeriodicMessage[i];
                var rxRow = psdDs.PeriodicMessage[i];
                // c = 1 as txRows enabled bit set from low inputs tab
                for (var c = 1; c < psdDs.PeriodicMessage.Columns.Count; c++)
                {
                    var txData = txRow[c].ToString();
                    var rxData = rxRow[c].ToString();
                    var txEqRx = txData.Equals(rxData);
                    if (!txEqRx)
                    {
                        var res = "Desktop Periodic Message " + (i + 1) + ", " + psdDs.PeriodicMessage.Columns[c].Caption +
                                  ", <TX>" + txData + " ≠ <RX>" + rxData;
                        InsertLstMsg(res);
                        _errorList.Add(res);
                    }
                }
            }
        }

        /// <summary>
        ///   Validates the desktop options prog data.
        /// </summary>
        private void ValidateDesktopOptionsProgData()
        {
            // The single options row is compared on every column, including column 0.
            var cols = psdDs.DesktopOptions.Columns.Count;
            for (var i = 0; i < cols; i++)
            {
                var txData = _progData.DesktopOptions[0][i].ToString();
                var rxData = psdDs.DesktopOptions[0][i].ToString();
                var txEqRx = txData.Equals(rxData);
                if (!txEqRx)
                {
                    var res = "Desktop Option (" + i + "), " + psdDs.DesktopOptions.Columns[i].Caption +
                              ", <TX>" + txData + " ≠ <RX>" + rxData;
                    InsertLstMsg(res);
                    _errorList.Add(res);
                }
            }
        }

        /// <summary>
        ///   Validates the ric translations prog data.
        /// </summary>
        private void ValidateRicTranslationsProgData()
        {
            var rows = psdDs.RicTranslations.Count;
            for (var i = 0; i < rows; i++)
            {
                var txRow = _progData.RicTranslations[i];
                var rxRow = psdDs.RicTranslations[i];
                // c = 1 as ric is and int and 0 < 0
                for (var c = 1; c < psdDs.RicTranslations.Columns.Count; c++)
                {
                    var txData = txRow[c].ToString();
                    var rxData = rxRow[c].ToString();
                    var txEqRx = txData.Equals(rxData);
                    if (!txEqRx)
                    {
                        var res = "TNPP Translation " + (i + 1) + ", " + psdDs.RicTranslations.Columns[c].Caption + ", <TX>" + txData +
                                  " ≠ <RX>" + rxData;
                        InsertLstMsg(res);
                        _errorList.Add(res);
                    }
                }
            }
        }

        /// <summary>
        ///   Displays the errors.
        /// </summary>
        /// <param name="initalMsg"> The inital MSG. </param>
        private void DisplayErrors(string initalMsg)
        {
            // The summary line comes first, then each recorded error on its own line, with an
            // Error icon when any were recorded. Clearing the list afterwards lets the next
            // operation start with no leftover errors.
            var sb = new StringBuilder();
            sb.Append(initalMsg + "\n\n");
            foreach (var s in _errorList)
                sb.Append(s + "\n");
            Helpers.ShowMsg(sb.ToString(), _errorList.Count > 0 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
            _errorList.Clear();
        }
        #endregion

        #region - Control Status -

        /// <summary>
        ///   Toggles the menu items.
        /// </summary>
        /// <param name="enabled"> if set to <c>true</c> [enabled]. </param>
        private void ToggleMenuItems(bool enabled)
        {
            mnuFile.Enabled = enabled;
            optionsToolStripMenuItem.Enabled = enabled;
        }

        /// <summary>
        ///   Toggles the cal and reset.
        /// </summary>
        /// <param name="enabled"> if set to <c>true</c> [enabled]. </param>
        private void ToggleCalAndReset(bool enabled)
        {
            mnuResetToFactoryDefaults.Enabled = enabled;
            mnuResendCalData.Enabled = enabled;
        }

        /// <summary>
        ///   Toggles the ConnDisconn butts.
        /// </summary>
        /// <param name="enabled"> if set to <c>true</c> [enabled]. </param>
        private void ToggleAll(bool enabled)
        {
            // Enables or disables the calibration and reset items, the Program and Read buttons,
            // and the File and Options menus together.
            ToggleCalAndReset(enabled);
            ToggleControlButts(enabled);
            ToggleMenuItems(enabled);
        }

        /// <summary>
        ///   Programs the complete.
        /// </summary>
        /// <param name="hasFailed"> if set to <c>true</c> [has failed]. </param>
        private void ProgramComplete(bool hasFailed)
        {
            // Shared ending for both successful and failed programming. It stops the timeout,
            // clears per-operation state and restores the UI; the caller shows the error dialog.
            _tmrTimeout.Stop();
            ResetVars();
            ToogleProgBar(false);

            // This is required as the protocol is updated when the second input is loaded.
            cmbInput.SelectedIndex = 1;
            cmbInput.SelectedIndex = 0;

            InsertInfoLstMsg(hasFailed ? StringLiterals.StatusProgamFailed : StringLiterals.StatusProgramComplete);

            ToggleAll(true);
            btnConnectDisconnect.Enabled = true;
            SetStatus(hasFailed ? StringLiterals.StatusProgamFailed : StringLiterals.StatusProgramComplete);
        }

        #endregion
        #region - FirmwareDefaultSettings -

        /// <summary>
        ///   Parses the firmware settings.
        /// </summary>
        /// <param name="rxData"> </param>
        private void ParseFirmwareSettings(string rxData)
        {
            // The raw reply is stored in General row 0, and its first four fields become the
            // firmware defaults used by every later capability check.
            psdDs.General[0].FirmwareSettings = rxData;
            UpdateDefaultValues(rxData);
        }

        /// <summary>
        ///   Updates the default values.
        /// </summary>
        /// <param name="values"> The values. </param>
        /// <exception cref="FormatException"> Unit settings are invalid.</exception>
        private void UpdateDefaultValues(string values)
        {
            try
            {
                // Field 0 is the minimum frequency, 1 the maximum, 2 the input count and 3 the
                // capability bitmap; extra fields are ignored. A missing or non-numeric field, or
                // a bitmap that does not fit a uint, is rethrown as FormatException with the
                // settings error text.
                var settings = values.Split(',');
                FirmwareDefaultSettings.FreqMin = Convert.ToDouble(settings[0]);
                FirmwareDefaultSettings.FreqMax = Convert.ToDouble(settings[1]);
                FirmwareDefaultSettings.MaxInputs = Convert.ToInt32(settings[2]);

                FirmwareDefaultSettings.CapabilitiesBitmap = Convert.ToUInt32(settings[3]);
            }
            catch (Exception exception)
            {
                throw new FormatException(StringLiterals.FirmwareSettingsError + " " + exception.Message);
            }
        }

        #endregion
        #region - Rapid and WhileHeld -

        /// <summary>
        ///   Parses the rapid while held bitmap.
        /// </summary>
        /// <param name="rxData"> The data. </param>
        /// <param name="isRapid"> if set to <c>true</c> [is rapid]. </param>
        private void ParseRapidWhileHeldBitMaps(string rxData, bool isRapid)
        {
            // The reply is two comma-separated integers, low side first. A field that does not
            // parse leaves 0, which clears all eight flags for that side.
            var values = rxData.Split(',');
            var lowBitMap = 0;
            var hightBitmap = 0;

            int.TryParse(values[0], out lowBitMap);
            int.TryParse(values[1], out hightBitmap);

            DecodeRapidWhileHeld(lowBitMap, isRapid ? Globals.LowPocsagRapidTableName : Globals.LowWhileHeldTableName);
            DecodeRapidWhileHeld(hightBitmap, isRapid ? Globals.HighPocsagRapidTableName : Globals.HighWhileHeldTableName);
        }

        /// <summary>
        ///   Decodes the rapid while held.
        /// </summary>
        /// <param name="bitMap"> The data. </param>
        /// <param name="tableName"> </param>
        private void DecodeRapidWhileHeld(int bitMap, string tableName)
        {
            // Bit n, counting from 0, sets column 1 of row n. A bitmap of 5 ticks rows 0 and 2 and
            // clears the other six; bits above the eighth are ignored.
            var pos = 1;

            for (var index = 0; index < 8; index++)
            {
                var result = bitMap & pos;
                psdDs.Tables[tableName].Rows[index][1] = (result != 0);
                pos = pos*2;
            }
        }

        private string EncodeRapidWhileHeld(string tableName)
        {
            // The reverse of DecodeRapidWhileHeld: each ticked row n adds 2 to the power n, and
            // the sum is written with at least three digits. Rows 0 and 2 give "005", and all
            // eight give "255".
            var pos = 1;
            var result = 0;

            for (var index = 0; index < 8; index++)
            {
                var bitMap = (bool)psdDs.Tables[tableName].Rows[index][1];
                if (bitMap)
                    result = result + pos;
                pos = pos*2;
            }

            return result.ToString("000");
        }

        #endregion

        #region - Capibilities -

        /// <summary>
        ///   Enables the capibilities.
        /// </summary>
        private void EnableCapibilities()
        {
            // Desktop pager items follow the bitmap. The rapid and while-held panels need both the
            // firmware version and a selected input below 8, since each bitmap covers only eight
            // inputs.
            mnuDesktopPager.Visible = SupportDesktopPager;
            mnuDiv07.Visible = SupportDesktopPager;
            ToggleRapidWhileHeld(SupportRapidAndWhileHeld && cmbInput.SelectedIndex < 8);
        }

        #endregion

        #region - Protocols -

        /// <summary>
        ///   Populate protocols combobox.
        /// </summary>
        private void SetProtocols()
        {
            // Rebuilds the Protocol table from the bitmap. Each set bit from 1 to 32, except 9 to
            // 12, adds a row whose Id is the 1-based bit number, so a bitmap of 5 gives rows 1 and
            // 3.
            psdDs.Protocol.Clear();
            var dsProtocols = FirmwareDefaultSettings.CapabilitiesBitmap;
            uint bitMapVal = 1;
            for (var index = 1; index <= 32; index++)
            {
                // Bits 9 to 12 are not protocols
                var isReserved = index >= 9 && index <= 12;

                if (!isReserved && (dsProtocols & bitMapVal) != 0)
                {
                    // The name comes from the CapabilitiesBitMap member whose value is the bit's
                    // value.
                    var name = GetProtcolName(bitMapVal);
                    if (string.IsNullOrEmpty(name))
                        name = "Custom " + index;
                    psdDs.Protocol.Rows.Add(new object[] { index, name });
                }
                bitMapVal <<= 1;
            }
            // This only makes the translation and gaming menus visible; enabling them is left to
            // ToggleProtocolSupport.
            DisableProtocolMenuItems();
        }

        private string GetProtcolName(uint value)
        {
            try
            {
                // Leading underscores are stripped from the member name. Any failure, such as no
                // member existing for the value, returns "Unknown".
                return Enum.GetName(typeof(CapabilitiesBitMap), value).TrimStart('_');
            }
            catch
            {
                return "Unknown";
            }
        }

        /// <summary>
        ///   Disables the protocol menu items.
        /// </summary>
        private void DisableProtocolMenuItems()
        {
            // TNPP or Flex shows the translations item, and Gaming shows the gaming submenu, each
            // together with its separator.
            if (psdDs.Protocol.FindById((uint)Protocol.TNPP) != null || psdDs.Protocol.FindById((uint)Protocol.Flex) != null)
            {
                mnuRicTranslations.Visible = true;
                mnuDiv06.Visible = true;
            }
            if (psdDs.Protocol.FindById((uint)Protocol.Gaming) != null)
            {
                mnuGaming.Visible = true;
                mnuDiv05.Visible = true;
            }
        }

        /// <summary>
        ///   Removes the excess inputs.
        /// </summary>
        private void RemoveExcessInputs()
        {
            // Removes items from the end until no more than MaxInputs remain, which also removes
            // the Battery item, then adds Battery back last. With 16 input items plus Battery and
            // an 8-input unit, nine items go and Battery returns, leaving nine.
            while (cmbInput.Items.Count > FirmwareDefaultSettings.MaxInputs)
                cmbInput.Items.RemoveAt(cmbInput.Items.Count - 1);

            cmbInput.Items.Add(StringLiterals.Battery); // prevent removal of battery item
        }

        #endregion
        #region - PSD settings -

        /// <summary>
        /// Update the active protocol from device read value.
        /// </summary>
        /// <param name="strSerialModeIndex">
        /// </param>
        private void ParseSerialMode(string strSerialModeIndex)
        {
            uint protocolIndex = 1;
            uint.TryParse(strSerialModeIndex, out protocolIndex);

            psdDs.General[0].ProtocolFk = protocolIndex;
        }

        /// <summary>
        ///   Sets the baud rate.
        /// </summary>
        /// <param name="rxd"> The RxData. </param>
        private void SetBuadRate(string rxd)
        {
            // A reply that starts with either pager id in lower case sets BaudRate1200. The write
            // helpers lower-case or upper-case the id from this same flag, so the letter case
            // carries the baud setting in both directions.
            var baud1200 = rxd.StartsWith(Globals.NumericId.ToLower()) || rxd.StartsWith(Globals.AlphaNumericId.ToLower());
            psdDs.General[0].BaudRate1200 = baud1200;
        }

        #endregion
        #region - Parse Input Table -

        /// <summary>
        ///   Parses the input.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        /// <param name="tableName"> Name of the table. </param>
        /// <exception cref="FormatException"> rxData is not in the correct format. </exception>
        private void ParseInput(string rxData, string tableName)
        {
            try
            {
                // Fixed-position layout: offset 0 is enabled, 2 watchdog, 4 transmission count, 6
                // default input state, 8-9 pager type, 10-16 RIC, 18 beep level, and 20 onward the
                // message; the characters between are skipped. This matches the field order
                // SendInputProgCmd writes after the index.
                var isEnabled = rxData.StartsWith("1");
                var hasWatchDog = rxData.Substring(2, 1).Equals("1");
                var txCount = Convert.ToInt32(rxData.Substring(4, 1));
                var defaultInputState = Convert.ToInt32(rxData.Substring(6, 1));
                // Any pager type other than the alphanumeric id, in either letter case, is taken
                // as numeric.
                var pagerTypeStr = rxData.Substring(8, 2).ToLower();
                string pType;
                if (pagerTypeStr.Equals(Globals.AlphaNumericId.ToLower()))
                    pType = Globals.AlphaNumericId;
                else
                    pType = Globals.NumericId;
                var ric = rxData.Substring(10, 7);
                var beep = Convert.ToInt32(rxData.Substring(18, 1));
                // A reply of 20 characters or fewer gives an empty message.
                var message = rxData.Length < 20 ? "" : rxData.Substring(20);

                // Writes into the row at _dsInputIndex of the named table, so the battery reply
                // lands in row Globals.MaxInputs.
                var row = (PsdDs.InputRow)psdDs.Tables[tableName].Rows[_dsInputIndex];

                row.PagerTypeFk = pType;
                row.RicCode = ric;
                row.BeepLevel = beep;
                row.Message = message;
                row.Enabled = isEnabled;
                row.WatchDogEnabled = hasWatchDog;
                row.DefaultInputStateFk = defaultInputState;
                row.TransmissionCount = txCount;
            }
            catch (Exception)
            {
                // Any failure, including a reply shorter than the fixed offsets, becomes a
                // FormatException carrying the reply, which RxDataReceived turns into
                // ResetAfterError.
                throw new FormatException(rxData + " is not in the correct format.");
            }
        }

        private void ParseWatchDogMessage(string rxData)
        {
            try
            {
                string pType;
                // Layout: pager type at 0-1, RIC at 2-8, beep level at 10, and the message from
                // 12. This matches what SendWatchDogMessageProgCmd writes with a two-character
                // pager id.
                if (rxData.ToLower().StartsWith(Globals.AlphaNumericId.ToLower()))
                    pType = Globals.AlphaNumericId;
                else
                    pType = Globals.NumericId;
                var ric = rxData.Substring(2, 7);
                var beep = Convert.ToInt32(rxData.Substring(10, 1));
                var message = rxData.Length < 12 ? "" : rxData.Substring(12);

                var row = (PsdDs.InputRow)psdDs.Tables[Globals.WatchDogDbTableName].Rows[0];

                row.PagerTypeFk = pType;
                row.RicCode = ric;
                row.BeepLevel = beep;
                row.Message = message;
            }
            catch (Exception ex)
            {
                throw new FormatException(rxData + ". " + ex.Message);
            }
        }

        private void ParseDbEntry(string rxData)
        {
            try
            {
                string pType;
                if (rxData.ToLower().StartsWith(Globals.AlphaNumericId.ToLower()))
                    pType = Globals.AlphaNumericId;
                else
                    pType = Globals.NumericId;
                // Same layout as the watchdog reply but without a message; the entry goes to the
                // DB row at _dsInputIndex.
                var ric = rxData.Substring(2, 7);
                var beep = Convert.ToInt32(rxData.Substring(10, 1));

                var row = (PsdDs.InputRow)psdDs.Tables[Globals.PagerDbTableName].Rows[_dsInputIndex];

                row.PagerTypeFk = pType;
                row.RicCode = ric;
                row.BeepLevel = beep;
            }
            catch (Exception ex)
            {
                throw new FormatException(rxData + ". " + ex.Message);
            }
        }

        private void ParseGamingRange(string rxData)
        {
            try
            {
                // Exactly four fields are required: enabled flag, lower limit, upper limit and DB
                // entry. Any other count, or a non-numeric field, becomes a FormatException.
                var range = rxData.Split(',');
                if (range.Length != 4)
                    throw new Exception(StringLiterals.GamingRangeExeception);
                var row = (PsdDs.GamingRangeRow)psdDs.GamingRange.Rows[_dsInputIndex];
                row.Enabled = range[0].Equals("1");
                row.LowerLimit = Int32.Parse(range[1]);
                row.UpperLimit = Int32.Parse(range[2]);
                row.RicDbEntry = Int32.Parse(range[3]);
            }
            catch (Exception ex)
            {
                throw new FormatException(rxData + ". " + ex.Message);
            }
        }
        private void ParseDbMessage(string rxData)
        {
            try
            {
                // The whole reply, untrimmed, becomes the message of the preset row at
                // _dsInputIndex.
                psdDs.PresetMessages[_dsInputIndex].Message = rxData;
            }
            catch (Exception ex)
            {
                throw new FormatException(rxData + ". " + ex.Message);
            }
        }

        private void ParseGamingMessage(string rxData)
        {
            try
            {
                // Two comma fields: the message's Id text and its body.
                var pm = rxData.Split(',');
                psdDs.GamingMessages[_dsInputIndex].Id = pm[0];
                psdDs.GamingMessages[_dsInputIndex].Message = pm[1];
            }
            catch (Exception ex)
            {
                throw new FormatException(rxData + ". " + ex.Message);
            }
        }
        #endregion

        #region - ClearList -

        /// <summary>
        ///   Clears the list.
        /// </summary>
        private void ClearList()
        {
            // Clearing the list also resets the status text to the default prefix followed by
            // "...".
            lstInfo.Items.Clear();
            SetStatus("...");
        }

        #endregion

        #region - OnBtnProgram_Click -

        /// <summary>
        ///   Handles the Click event of the btnProgram control.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="System.EventArgs">EventArgs</see> instance containing the event data. </param>
        private void OnBtnProgram_Click(Object sender, EventArgs e)
        {
            // Numeric-pager messages are checked before anything is sent. A failure shows the list
            // of bad inputs and leaves the unit untouched.
            if (!InputsValidated())
                return;

            ToogleProgBar(true);

            // As with Read, a port that cannot be written leads to the forced-disconnect branch
            // instead of programming.
            if (_serialComms.IsPortReadyForWriting())
                InitProgram();
            else
                ChangeConnectionState(true);
        }

        private bool InputsValidated()
        {
            var sb = new StringBuilder();
            // Checks rows 0 to MaxInputs on both sides, the last being the battery row. Only rows
            // whose pager type is numeric must match Globals.NumericPagerRangeRegEx, and each
            // failure adds a line naming the side and the input.
            for (var i = 0; i < FirmwareDefaultSettings.MaxInputs + 1; i++)
            {
                var txLow = psdDs.Input[i];
                var txHigh = (PsdDs.InputRow)psdDs.Tables[Globals.HighInputTableName].Rows[i];
                var regex = new System.Text.RegularExpressions.Regex(Globals.NumericPagerRangeRegEx);

                var prefix = "Input " + (i + 1).ToString();

                if (txLow.PagerTypeFk == Globals.NumericId)
                    if (!regex.IsMatch(txLow.Message))
                    {
                        var line = "Low " + prefix + "\r";
                        if (i == FirmwareDefaultSettings.MaxInputs)
                            line = "Low Battery \r";
                        sb.Append(line);
                    }
                if (txHigh.PagerTypeFk == Globals.NumericId)
                    if (!regex.IsMatch(txHigh.Message))
                    {
                        var line = "High " + prefix + "\r";
                        if (i == FirmwareDefaultSettings.MaxInputs)
                            line = "High Battery \r";
                        sb.Append(line);
                    }
            }

            if (sb.Length > 0)
            {
                Helpers.ShowMsg(String.Format(StringLiterals.NumericPagerFormatError, "\n\n" + sb + "\n\n"));
                return false;
            }
            return true;
        }

        /// <summary>
        ///   Initializes the programming.
        /// </summary>
        private void InitProgram()
        {
            // Order matters: the snapshot is taken before anything is sent, so validation later
            // compares the unit against exactly what this program sent.
            _commsMode = CommsMode.Programming;
            StoreProgData();
            ToggleAll(false);
            btnConnectDisconnect.Enabled = false;
            ResetTimeout();
            _serialComms.IsListening = true;
            InsertInfoLstMsg(StringLiterals.StatusProgramStarted);
            SetStatus(StringLiterals.StatusProgramming);

            // The reply to PROG_MODE=1 reaches ParseProgMode, which in Programming mode writes the
            // protocol first and so starts the write chain.
            ToggleProgMode(true);
        }

        /// <summary>
        ///   Stores the prog data.
        /// </summary>
        private void StoreProgData()
        {
            // High-input defaults are synced before the snapshot, so _progData holds the values
            // actually sent. AcceptChanges and Copy then clone every table, including the runtime
            // high, DB and watchdog tables that validation reads by name.
            UpdateHighInputDefaults();
            psdDs.AcceptChanges();
            _progData = (PsdDs)psdDs.Copy(); // Prog data is the device data to be validated
        }

        private void UpdateHighInputDefaults()
        {
            // The input settings high and low tab has to have the same inittial behaviour

            for (var index = 0; index < psdDs.Input.Count; index++)
            {
                // Each high row takes its default input state from the low row at the same index,
                // because the single Initial Input State combo is bound only to the low inputs. A
                // beep level above 4 is reset to 1.
                var row = (PsdDs.InputRow)psdDs.Tables[Globals.HighInputTableName].Rows[index];
                row.DefaultInputStateFk = psdDs.Input[index].DefaultInputStateFk;
                var beepLevel = row.BeepLevel;
                if (beepLevel > 4)
                    row.BeepLevel = 1;
            }
        }

        #endregion
        #region - Programming Cmds -

        /// <summary>
        /// This method is used as the tick for each message and also to provice access to prog mode from within PSD
        /// </summary>
        /// <param name="on">
        /// </param>
        private void ToggleProgMode(bool on)
        {
            // PROG_MODE is sent with a double star, as "**PROG_MODE=1\r" or "**PROG_MODE=0\r".
            // Setting _currentCmd routes every reply chunk to the prog-mode quiet timer. Listening
            // is switched on here because ResetVars may have switched it off.
            _currentCmd = SerialCmd.PROG_MODE;

            var txd = "**" + _currentCmd + (on ? "=1" : "=0") + "\r";
            _currentTxd = txd;
            _serialComms.IsListening = true;
            _serialComms.Write(txd);
        }

        /// <summary>
        /// Sends the desktop options prog CMD.
        /// </summary>
        private void SendDesktopOptionsProgCmd()
        {
            _currentCmd = SerialCmd.PSD_DESKTOP_OPTIONS;
            // Nine comma fields in the order ParseDesktopOptions reads them: RIC mode, "A" or "N"
            // pager type, "0" for 512 baud or "1" otherwise, echo flag, startup flags of periodic
            // messages 0 and 1, resend delay, periodic enable, and RIC prefix.
            var txd = "*" + _currentCmd + "=" + psdDs.DesktopOptions[0].RicModeFk + "," +
                      (psdDs.DesktopOptions[0].DefaultPagerTypeFk == Globals.AlphaNumericId ? "A" : "N") + "," +
                      (psdDs.DesktopOptions[0].DefautlBaudRateFk == 512 ? "0" : "1") + "," +
                      (psdDs.DesktopOptions[0].EchoDesktopMessages ? "1" : "0") + "," +
                      (psdDs.PeriodicMessage[0].ActiveOnStartUp ? "1" : "0") + "," +
                      (psdDs.PeriodicMessage[1].ActiveOnStartUp ? "1" : "0") + "," +
                      psdDs.DesktopOptions[0].PeriodicMessageResendDelay + "," +
                      (psdDs.DesktopOptions[0].EnablePeriodicMessages ? "1" : "0") + "," +
                      psdDs.DesktopOptions[0].RicPrefix + "\r";
            _currentTxd = txd;
            _serialComms.Write(txd);
        }

        /// <summary>
        /// Sends the desktop periodic prog CMD.
        /// </summary>
        /// <param name="index">The index.</param>
        private void SendDesktopPeriodicProgCmd(int index)
        {
            _currentCmd = SerialCmd.PSD_DESKTOP_PERIODIC;
            var row = psdDs.PeriodicMessage[index];
            // Sends the row's own Id rather than the loop index, followed by the description and
            // the message, separated by commas.
            var txd = "*" + _currentCmd + "=" + row.Id + "," + row.Description + "," + row.Message + "\r";
            _currentTxd = txd;
            _serialComms.Write(txd);
        }

        /// <summary>
        /// Sends the preset message prog CMD.
        /// </summary>
        private void SendPresetMsgProgCmd(int index)
        {
            _currentCmd = SerialCmd.PSD_DB_MESSAGE;
            // Sends the 0-based index, then the text from the "Message" column.
            var txd = "*" + _currentCmd + "=" + index + "," + psdDs.PresetMessages[index]["Message"] + "\r";
            _currentTxd = txd;
            _serialComms.Write(txd);
        }

        private void SendGamingMessageProgCmd(int index)
        {
            _currentCmd = SerialCmd.PSD_GAMING_MESSAGE;
            var txd = "*" + _currentCmd + "=" + index + "," + psdDs.GamingMessages[index].Id + "," + psdDs.GamingMessages[index].Message + "\r";
            _currentTxd = txd;
            _serialComms.Write(txd);
        }

        /// <summary>
        /// Sends the calibration data prog CMD.
        /// </summary>
        private void SendCalibrationProgCmd()
        {
            // Sets Programming mode itself because it is called straight from the menu. The OK
            // reply then starts InitCalibrationDataValidation through ParseTxData.
            _commsMode = CommsMode.Programming;

            _currentCmd = SerialCmd.PSD_CALIBRATION_DATA;
            var txd = "*" + _currentCmd + "=" + psdDs.General[0].CalibrationData + "\r";
            _currentTxd = txd;
            _serialComms.Write(txd);
        }

        /// <summary>
        ///   Sends the DataBase entry prog CMD.
        /// </summary>
        /// <param name="index"> The index. </param>
        private void SendDbEntryProgCmd(int index)
        {
            _currentCmd = SerialCmd.PSD_DB_ENTRY;
            var input = (PsdDs.InputRow)psdDs.Tables[Globals.PagerDbTableName].Rows[index];
            // The pager id, cased by BaudRate1200, goes directly before the RIC, followed by a
            // space and the beep level.
            var pType = psdDs.General[0].BaudRate1200 ? input.PagerTypeFk.ToLower() : input.PagerTypeFk.ToUpper();

            var txd = "*" + _currentCmd + "=" + index + "," + pType + input.RicCode + " " + input.BeepLevel + "\r";
            _currentTxd = txd;
            _serialComms.Write(txd);
        }

        /// <summary>
        ///   Sends the RIC Range prog CMD.
        /// </summary>
        /// <param name="index"> The index. </param>
        private void SendGamingRangeProgCmd(int index)
        {
            _currentCmd = SerialCmd.PSD_GAMING_RANGE;
            var input = (PsdDs.GamingRangeRow)psdDs.GamingRange.Rows[index];
            // The index is written as two digits and the limits as four. Entry 3, enabled for 49
            // to 64 with DB entry 2, gives "*PSD_GAMING_RANGE=03,1,0049,0064,2\r".
            var txd = "*" + _currentCmd + "=" + String.Format("{0:00}", index) + "," + (input.Enabled ? "1" : "0") + "," +
                      String.Format("{0:0000}", input.LowerLimit) + "," + String.Format("{0:0000}", input.UpperLimit) + "," +
                      input.RicDbEntry + "\r";
            _currentTxd = txd;
            _serialComms.Write(txd);
        }

        /// <summary>
        /// Sends the bool prog CMD.
        /// </summary>
        /// <param name="cmd">The CMD.</param>
        /// <param name="columnName">Name of the column.</param>
        private void SendBoolProgCmd(SerialCmd cmd, GeneralColumns columnName)
        {
            // The column must hold a bool, which is sent as "1" or "0".
            var value = (bool)psdDs.General[0][columnName.ToString()];
            var valueStr = value ? "1" : "0";
            var txd = "*" + cmd + "=" + valueStr + "\r";
            _currentTxd = txd;
            _currentCmd = cmd;
            _serialComms.Write(txd);
        }

        /// <summary>
        /// Sends the prog CMD.
        /// </summary>
        /// <param name="cmd">The CMD.</param>
        private void SendCmd(SerialCmd cmd)
        {
            // A plain command with no value or query mark, such as "*PSD_FACTORY_DEFAULTS\r".
            var txd = "*" + cmd + "\r";
            _currentTxd = txd;
            _currentCmd = cmd;
            _serialComms.Write(txd);
        }

        /// <summary>
        /// Sends the crc CMD.
        /// </summary>
        private void SendCrcCmd()
        {
            // Sent in None mode after validation, so its reply goes to the None branch of
            // RxDataReceived rather than to ParseTxData.
            _currentCmd = SerialCmd.PSD_CHECKSUM_SET;
            var txd = "*" + _currentCmd + "\r";
            _currentTxd = txd;
            _serialComms.Write(txd);
        }

        /// <summary>
        /// Sends the general prog CMD.
        /// </summary>
        /// <param name="cmd">The CMD.</param>
        /// <param name="columnName">Name of the column.</param>
        private void SendGeneralProgCmd(SerialCmd cmd, GeneralColumns columnName)
        {
            // Sends the column's value through ToString under en-GB, as in "*PSD_LEAD_IN=0.5\r".
            // It is used for every setting that needs no scaling or encoding.
            var txd = "*" + cmd + "=" + psdDs.General[0][columnName.ToString()].ToString() + "\r";
            _currentTxd = txd;
            _currentCmd = cmd;
            _serialComms.Write(txd);
        }

        private void SendRapidProgCommand()
        {
            // Sends the low bitmap, a comma and the high bitmap, each as three digits from
            // EncodeRapidWhileHeld, ended by Globals.Cr.
            const string format = "*{0}={1},{2}{3}";
            var txd = String.Format(format, SerialCmd.PSD_RAPID, EncodeRapidWhileHeld(Globals.LowPocsagRapidTableName), EncodeRapidWhileHeld(Globals.HighPocsagRapidTableName), Globals.Cr);
            _currentTxd = txd;
            _currentCmd = SerialCmd.PSD_RAPID;
            _serialComms.Write(txd);
        }
        private void SendWhileHeldProgCommand()
        {
            const string format = "*{0}={1},{2}{3}";
            // Same shape as the rapid command, built from the two while-held tables.
            var txd = String.Format(format, SerialCmd.PSD_WHILEHELD, EncodeRapidWhileHeld(Globals.LowWhileHeldTableName), EncodeRapidWhileHeld(Globals.HighWhileHeldTableName), Globals.Cr);
            _currentTxd = txd;
            _currentCmd = SerialCmd.PSD_WHILEHELD;
            _serialComms.Write(txd);
        }

        /// <summary>
        /// Sends the debounce prog CMD.
        /// </summary>
        private void SendProgDebounceCmd()
        {
            // Divides by 100 to undo ParseDebounce, so 500 is sent as 5.
            var txd = "*" + SerialCmd.PSD_INPUT_DEBOUNCE + "=" + psdDs.General[0].Debounce/100 + "\r";
            _currentTxd = txd;
            _currentCmd = SerialCmd.PSD_INPUT_DEBOUNCE;
            _serialComms.Write(txd);
        }

        private void SendDefaultRicProgCmd()
        {
            var txd = "*" + SerialCmd.PSD_DB_DEF_RIC + "=" + psdDs.General[0].DefaultRic + "\r";
            _currentTxd = txd;
            _currentCmd = SerialCmd.PSD_DB_DEF_RIC;
            _serialComms.Write(txd);
        }

        /// <summary>
        /// Sends the freq prog CMD.
        /// </summary>
        private void SendFreqProgCmd()
        {
            // The frequency in MHz is multiplied by 100000 and rounded by Convert.ToInt64, so
            // 450.125 is sent as 45012500. The spacing Id is padded to four digits, with 500
            // becoming "0500", and a trailing comma follows.
            var freq = Convert.ToInt64(psdDs.General[0].Frequency*100000);
            var index = psdDs.General[0].ChannelSpacingFk;

            var txd = "*" + SerialCmd.PSD_F + "=" + freq + "," + index.ToString("0000") + ",\r";
            _currentTxd = txd;
            _currentCmd = SerialCmd.PSD_F;
            _serialComms.Write(txd);
        }

        private void SendTnppOptCmd()
        {
            // Mirrors ParseTnppOpt: print flag, watchdog value, relay character and font-size
            // character.
            var txd = "*" + SerialCmd.PSD_TNPP_OPT + "=" + (psdDs.General[0].TnppPrintSkyFailures ? "1" : "0") + "," + psdDs.General[0].TnppWatchdog +
                      "," + psdDs.General[0].TnppAckRelay + "," + psdDs.General[0].TnppFontSize + "\r";

            _currentTxd = txd;
            _currentCmd = SerialCmd.PSD_TNPP_OPT;
            _serialComms.Write(txd);
        }

        /// <summary>
        /// Sends the res prog CMD.
        /// </summary>
        private void SendResProgCmd()
        {
            // Reset uses the same double-star prefix as PROG_MODE.
            var txd = "**" + SerialCmd.RES + "\r";
            _currentTxd = txd;
            _currentCmd = SerialCmd.RES;
            _serialComms.Write(txd);
        }

        /// <summary>
        /// Sends the watch dog freq prog CMD.
        /// </summary>
        private void SendWatchDogFreqProgCmd()
        {
            // Multiplies by 60 to undo ParseWatchDogFreq and rounds to the nearest integer, so 2
            // is sent as 120.
            var freq = Convert.ToInt32(psdDs.General[0].WatchDogFreq*60);
            var txd = "*" + SerialCmd.PSD_WDOG_FREQ + "=" + freq + "\r";
            _currentTxd = txd;
            _currentCmd = SerialCmd.PSD_WDOG_FREQ;
            _serialComms.Write(txd);
        }

        /// <summary>
        /// Sends the watch dog message prog CMD.
        /// </summary>
        private void SendWatchDogMessageProgCmd()
        {
            var input = (PsdDs.InputRow)psdDs.Tables[Globals.WatchDogDbTableName].Rows[0];
            var pType = psdDs.General[0].BaudRate1200 ? input.PagerTypeFk.ToLower() : input.PagerTypeFk.ToUpper();

            // Sends the pager id cased by BaudRate1200, the RIC, a space, the beep level, a space
            // and the message, which is the layout ParseWatchDogMessage reads back.
            var txd = "*" + SerialCmd.PSD_WDOG_MESSAGE + "=" + pType + input.RicCode + " " + input.BeepLevel + " " + input.Message + "\r";
            _currentTxd = txd;
            _currentCmd = SerialCmd.PSD_WDOG_MESSAGE;
            _serialComms.Write(txd);
        }

        private void SendTnppTranslationCmd(int index)
        {
            var tr = (PsdDs.RicTranslationsRow)psdDs.RicTranslations.Rows[index];
            _currentCmd = SerialCmd.PSD_TNPP_TRANSLATE;
            // Sends a 1-based index, as the read command does, then RX RIC, TX RIC, beep level and
            // the two flags.
            var txd = "*" + _currentCmd + "=" + (index + 1) + "," + tr.RxRicCode + "," + tr.TxRicCode + "," +
                      tr.BeepLevel + "," + (tr.PrintOnTranslation ? "1" : "0") + "," + (tr.CloseAckRelay ? "1" : "0") + "\r";
            _currentTxd = txd;
            _serialComms.Write(txd);
        }

        /// <summary>
        ///   Send Input prog messages
        /// </summary>
        /// <param name="cmd"> The CMD. </param>
        /// <param name="index"> The index. </param>
        private void SendInputProgCmd(SerialCmd cmd, int index, bool isHighInput)
        {
            PsdDs.InputRow input;
            if (isHighInput)
                input = (PsdDs.InputRow)psdDs.Tables[Globals.HighInputTableName].Rows[index];
            else
                input = psdDs.Input[index];
            // The pager id's letter case carries the baud setting, as in the DB entry and watchdog
            // commands.
            var pType = psdDs.General[0].BaudRate1200 ? input.PagerTypeFk.ToLower() : input.PagerTypeFk.ToUpper();

            // Sends a 1-based index, the enabled and watchdog flags, transmission count, default
            // input state, then pager id and RIC joined, the beep level and the message. The
            // battery row at Globals.MaxInputs goes out as index Globals.MaxInputs + 1.
            var txd = "*" + cmd + "=" + (index + 1) + "," + (input.Enabled ? "1" : "0") + "," +
                      (input.WatchDogEnabled ? "1" : "0") + "," + input.TransmissionCount + "," +
                      input.DefaultInputStateFk + "," + pType + input.RicCode + " " +
                      input.BeepLevel + " " + input.Message + "\r";
            _currentTxd = txd;
            _currentCmd = cmd;
            _serialComms.Write(txd);
        }
        #endregion
        #region - Parse prog data -

        private void ParseProgMode(string rxData)
        {
            // The log line is skipped during the checksum exchange, so the steps after validation
            // add no entries.
            var res = "<TX>" + _currentTxd.Trim() + "<RX>" + rxData;
            if (!_isWritingCRC)
                InsertLstMsg(res);

            // The same programming-mode reply starts one of three flows, chosen by _commsMode: the
            // read chain, the write chain, or connect and checksum handling.
            switch (_commsMode)
            {
                case CommsMode.Reading:
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_PROTOCOL);
                    break;

                case CommsMode.Programming:
                    ResetTimeout();
                    SendGeneralProgCmd(SerialCmd.PSD_PROTOCOL, GeneralColumns.ProtocolFk);
                    break;

                case CommsMode.None:
                    // In None mode after validation, the checksum is written. Otherwise this reply
                    // ends a connect handshake or the final programming-mode toggle, and a pending
                    // connect goes on to the serial-number read.
                    _tmrTimeout.Stop();
                    if (_isWritingCRC)
                    {
                        SendCrcCmd();
                    }
                    else
                    {
                        _serialComms.IsListening = false;
                        if (_isConnecting)
                        {
                            _isConnecting = false;
                            CheckFirmwareCompatibility();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        ///   Parses the tx data.
        /// </summary>
        /// <param name="rxData"> The rx data. </param>
        private void ParseTxData(string rxData)
        {
            // txData is declared outside the try so the catch can include the last logged exchange
            // in its message.
            string txData = String.Empty;
            try
            {
                txData = "<TX>" + _currentTxd.Trim() + "<RX>" + rxData;
                InsertLstMsg(txData);

                var data = String.Empty;

                // Check for common comms errors
                if (HasWriteErrors(rxData, out data))
                {
                    // Store error for logging at completion of prog
                    if (_retriesRemaining > 0)
                    {
                        // A failing reply with budget left marks the step for resend. Each case
                        // below checks _retryRequired and sends the same command again instead of
                        // advancing.
                        _retryRequired = true;
                        _retriesRemaining--;
                    }
                    else
                    {
                        // Once the budget is spent, the failure is recorded, the run ends as
                        // failed and the error list is shown; no validation read follows.
                        _errorList.Add(data);
                        ProgramComplete(true);
                        DisplayErrors(StringLiterals.StatusProgamFailed);
                        return;
                    }
                }
                else
                {
                    // A good reply restores the full budget for the next command.
                    _retriesRemaining = Globals.MaxRetries;
                    _retryRequired = false;
                }

                switch (_currentCmd)
                {
                    // Checksum and programming-mode replies need no next step here.
                    case SerialCmd.PSD_CHECKSUM_SET:
                        break;

                    case SerialCmd.PSD_FACTORY_DEFAULTS:
                        // After factory defaults the unit is reset in Reading mode, so the RES
                        // reply triggers a full read in ParseRxData.
                        ResetDevice(CommsMode.Reading);
                        break;

                    case SerialCmd.PROG_MODE:
                        break;

                    case SerialCmd.PSD_CALIBRATION_DATA:
                        InitCalibrationDataValidation();
                        break;

                    // From here, each step either resends itself or sends the next setting. The
                    // write order is protocol, store-forward, debounce, invert TX, default RIC and
                    // duplicate reject by firmware version, delay retry, rapid and while-held, the
                    // on-air and lead timings, desktop options, frequency, TNPP options, power,
                    // sent response, deviation, modulation, watchdog, battery voltages,
                    // translations, then inputs.
                    case SerialCmd.PSD_PROTOCOL:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGeneralProgCmd(SerialCmd.PSD_PROTOCOL, GeneralColumns.ProtocolFk);
                        else
                        {
                            if (SupportStoreForward)
                                SendGeneralProgCmd(SerialCmd.PSD_STORE_FWD, GeneralColumns.StoreForward1284);
                            else
                                SendProgDebounceCmd();
                        }
                        break;

                    case SerialCmd.PSD_STORE_FWD:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGeneralProgCmd(SerialCmd.PSD_STORE_FWD, GeneralColumns.StoreForward1284);
                        else
                            SendProgDebounceCmd();
                        break;

                    case SerialCmd.PSD_INPUT_DEBOUNCE:
                        ResetTimeout();
                        if (_retryRequired)
                            SendProgDebounceCmd();
                        else
                            SendBoolProgCmd(SerialCmd.PSD_INV_TX, GeneralColumns.InvertTxData);
                        break;

                    case SerialCmd.PSD_INV_TX:
                        ResetTimeout();
                        if (_retryRequired)
                            SendBoolProgCmd(SerialCmd.PSD_INV_TX, GeneralColumns.InvertTxData);
                        else
                        {
                            if (SupportDefaultProtocolRic)
                                SendGeneralProgCmd(SerialCmd.PSD_DB_DEF_RIC, GeneralColumns.DefaultRic);
                            else
                                SendGeneralProgCmd(SerialCmd.PSD_DELAY_RETRY, GeneralColumns.DelayRetry);
                        }
                        break;

                    case SerialCmd.PSD_DB_DEF_RIC:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGeneralProgCmd(SerialCmd.PSD_DB_DEF_RIC, GeneralColumns.DefaultRic);
                        else
                        {
                            if (SupportDuplicateReject)
                                SendGeneralProgCmd(SerialCmd.PSD_DUP_REJECT, GeneralColumns.DuplicateReject);
                            else
                                SendGeneralProgCmd(SerialCmd.PSD_DELAY_RETRY, GeneralColumns.DelayRetry);
                        }
                        break;

                    case SerialCmd.PSD_DUP_REJECT:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGeneralProgCmd(SerialCmd.PSD_DUP_REJECT, GeneralColumns.DuplicateReject);
                        else
                            SendGeneralProgCmd(SerialCmd.PSD_DELAY_RETRY, GeneralColumns.DelayRetry);
                        break;

                    case SerialCmd.PSD_DELAY_RETRY:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGeneralProgCmd(SerialCmd.PSD_DELAY_RETRY, GeneralColumns.DelayRetry);
                        else
                        {
                            if (SupportRapidAndWhileHeld)
                                SendRapidProgCommand();
                            else
                                SendGeneralProgCmd(SerialCmd.PSD_MAX_ON_AIR, GeneralColumns.MaxOnAir);
                        }
                        break;

                    case SerialCmd.PSD_RAPID:
                        ResetTimeout();
                        if (_retryRequired)
                            SendRapidProgCommand();
                        else
                            SendWhileHeldProgCommand();
                        break;

                    case SerialCmd.PSD_WHILEHELD:
                        ResetTimeout();
                        if (_retryRequired)
                            SendWhileHeldProgCommand();
                        else
                            SendGeneralProgCmd(SerialCmd.PSD_MAX_ON_AIR, GeneralColumns.MaxOnAir);
                        break;

                    case SerialCmd.PSD_MAX_ON_AIR:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGeneralProgCmd(SerialCmd.PSD_MAX_ON_AIR, GeneralColumns.MaxOnAir);
                        else
                            SendGeneralProgCmd(SerialCmd.PSD_MIN_OFF_AIR, GeneralColumns.MinOffAir);
                        break;

                    case SerialCmd.PSD_MIN_OFF_AIR:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGeneralProgCmd(SerialCmd.PSD_MIN_OFF_AIR, GeneralColumns.MinOffAir);
                        else
                            SendGeneralProgCmd(SerialCmd.PSD_LEAD_IN, GeneralColumns.LeadIn);
                        break;

                    case SerialCmd.PSD_LEAD_IN:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGeneralProgCmd(SerialCmd.PSD_LEAD_IN, GeneralColumns.LeadIn);
                        else
                            SendGeneralProgCmd(SerialCmd.PSD_LEAD_OUT, GeneralColumns.LeadOut);
                        break;

                    case SerialCmd.PSD_LEAD_OUT:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGeneralProgCmd(SerialCmd.PSD_LEAD_OUT, GeneralColumns.LeadOut);
                        else if (SupportDesktopPager)
                            SendDesktopOptionsProgCmd();
                        else
                            SendFreqProgCmd();
                        break;

                    case SerialCmd.PSD_DESKTOP_OPTIONS:
                        ResetTimeout();
                        if (_retryRequired)
                            SendDesktopOptionsProgCmd();
                        else
                        {
                            // Periodic messages are written only when they are enabled; otherwise
                            // the frequency comes next.
                            if (psdDs.DesktopOptions[0].EnablePeriodicMessages)
                            {
                                _dsInputIndex = 0;
                                SendDesktopPeriodicProgCmd(_dsInputIndex);
                            }
                            else
                                SendFreqProgCmd();
                        }
                        break;

                    case SerialCmd.PSD_DESKTOP_PERIODIC:
                        ResetTimeout();
                        if (_retryRequired)
                            SendDesktopPeriodicProgCmd(_dsInputIndex);
                        else
                        {
                            _dsInputIndex++;
                            if (_dsInputIndex < Globals.MaxDesktopPeriodicMsgs)
                                SendDesktopPeriodicProgCmd(_dsInputIndex);
                            else
                                SendFreqProgCmd();
                        }
                        break;

                    case SerialCmd.PSD_F:
                        ResetTimeout();
                        if (_retryRequired)
                            SendFreqProgCmd();
                        else
                        {
                            if (IsProtocolSupported(Protocol.TNPP) || IsProtocolSupported(Protocol.Flex))
                                SendTnppOptCmd();
                            else
                                SendGeneralProgCmd(SerialCmd.PSD_PL, GeneralColumns.UnitPowerLevelFk);
                        }
                        break;

                    case SerialCmd.PSD_TNPP_OPT:
                        ResetTimeout();
                        if (_retryRequired)
                            SendTnppOptCmd();
                        else
                            SendGeneralProgCmd(SerialCmd.PSD_PL, GeneralColumns.UnitPowerLevelFk);
                        break;

                    case SerialCmd.PSD_PL:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGeneralProgCmd(SerialCmd.PSD_PL, GeneralColumns.UnitPowerLevelFk);
                        else
                            SendGeneralProgCmd(SerialCmd.PSD_SENT_RESPONSE, GeneralColumns.SentResponse);
                        break;

                    case SerialCmd.PSD_SENT_RESPONSE:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGeneralProgCmd(SerialCmd.PSD_SENT_RESPONSE, GeneralColumns.SentResponse);
                        else
                            SendGeneralProgCmd(SerialCmd.PSD_DEV_MODE, GeneralColumns.Deviation);
                        break;

                    case SerialCmd.PSD_DEV_MODE:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGeneralProgCmd(SerialCmd.PSD_DEV_MODE, GeneralColumns.Deviation);
                        else
                            SendBoolProgCmd(SerialCmd.PSD_MODULATION, GeneralColumns.ModulationExternal);
                        break;

                    case SerialCmd.PSD_MODULATION:
                        ResetTimeout();
                        if (_retryRequired)
                            SendBoolProgCmd(SerialCmd.PSD_MODULATION, GeneralColumns.ModulationExternal);
                        else
                            SendWatchDogFreqProgCmd();
                        break;

                    case SerialCmd.PSD_WDOG_FREQ:
                        ResetTimeout();
                        if (_retryRequired)
                            SendWatchDogFreqProgCmd();
                        else
                            SendWatchDogMessageProgCmd();
                        break;

                    case SerialCmd.PSD_WDOG_MESSAGE:
                        ResetTimeout();
                        if (_retryRequired)
                            SendWatchDogMessageProgCmd();
                        else
                            SendGeneralProgCmd(SerialCmd.PSD_MIN_BATT_V, GeneralColumns.MinBattVoltage);
                        break;

                    case SerialCmd.PSD_MIN_BATT_V:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGeneralProgCmd(SerialCmd.PSD_MIN_BATT_V, GeneralColumns.MinBattVoltage);
                        else
                            SendGeneralProgCmd(SerialCmd.PSD_MAX_BATT_V, GeneralColumns.MaxBattVoltage);
                        break;

                    case SerialCmd.PSD_MAX_BATT_V:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGeneralProgCmd(SerialCmd.PSD_MAX_BATT_V, GeneralColumns.MaxBattVoltage);
                        else
                        {
                            // Translations are written when TNPP or Flex is supported; otherwise
                            // the high inputs start at row 0.
                            _dsInputIndex = 0;
                            if (IsProtocolSupported(Protocol.TNPP) || IsProtocolSupported(Protocol.Flex))
                                SendTnppTranslationCmd(_dsInputIndex);
                            else
                                SendInputProgCmd(SerialCmd.PSD_INPUT_H, _dsInputIndex, true);
                        }
                        break;

                    case SerialCmd.PSD_TNPP_TRANSLATE:
                        ResetTimeout();
                        if (_retryRequired)
                            SendTnppTranslationCmd(_dsInputIndex);
                        else
                        {
                            _dsInputIndex++;
                            if (_dsInputIndex < Globals.MaxTnppTranslationEntries)
                                SendTnppTranslationCmd(_dsInputIndex);
                            else
                            {
                                _dsInputIndex = 0;
                                SendInputProgCmd(SerialCmd.PSD_INPUT_H, _dsInputIndex, true);
                            }
                        }
                        break;

                    case SerialCmd.PSD_INPUT_H:
                        ResetTimeout();
                        if (_retryRequired)
                            SendInputProgCmd(SerialCmd.PSD_INPUT_H, _dsInputIndex, true);
                        else
                        {
                            _dsInputIndex++;
                            // Same index walk as the read: rows 0 to MaxInputs - 1, then the
                            // battery row at Globals.MaxInputs, then the low side from row 0.
                            if (_dsInputIndex < FirmwareDefaultSettings.MaxInputs)
                                SendInputProgCmd(SerialCmd.PSD_INPUT_H, _dsInputIndex, true);
                            else
                            {
                                if (_dsInputIndex > FirmwareDefaultSettings.MaxInputs)
                                {
                                    _dsInputIndex = 0;
                                    SendInputProgCmd(SerialCmd.PSD_INPUT_L, _dsInputIndex, false);
                                }
                                else
                                {
                                    _dsInputIndex = Globals.MaxInputs;
                                    SendInputProgCmd(SerialCmd.PSD_INPUT_H, _dsInputIndex, true);
                                }
                            }
                        }
                        break;

                    case SerialCmd.PSD_INPUT_L:
                        ResetTimeout();
                        if (_retryRequired)
                            SendInputProgCmd(SerialCmd.PSD_INPUT_L, _dsInputIndex, false);
                        else
                        {
                            _dsInputIndex++;
                            if (_dsInputIndex < FirmwareDefaultSettings.MaxInputs)
                                SendInputProgCmd(SerialCmd.PSD_INPUT_L, _dsInputIndex, false);
                            else
                            {
                                if (_dsInputIndex > FirmwareDefaultSettings.MaxInputs)
                                {
                                    // After the low battery row, DB entries are written only when
                                    // the RIC database setting is on; otherwise validation starts
                                    // straight away.
                                    _dsInputIndex = 0;
                                    if (RicDbEnabled)
                                        SendDbEntryProgCmd(_dsInputIndex);
                                    else
                                    {
                                        _tmrTimeout.Stop();
                                        BeginValidation();
                                    }
                                }
                                else
                                {
                                    _dsInputIndex = Globals.MaxInputs;
                                    SendInputProgCmd(SerialCmd.PSD_INPUT_L, _dsInputIndex, false);
                                }
                            }
                        }
                        break;

                    case SerialCmd.PSD_DB_ENTRY:
                        ResetTimeout();
                        if (_retryRequired)
                            SendDbEntryProgCmd(_dsInputIndex);
                        else
                        {
                            _dsInputIndex++;
                            if (_dsInputIndex < Globals.MaxDbEntries)
                                SendDbEntryProgCmd(_dsInputIndex);
                            else
                            {
                                _dsInputIndex = 0;
                                // After the DB entries, gaming ranges, gaming messages and gaming
                                // timing are written when the stored protocol is Gaming; otherwise
                                // the preset messages are written.
                                if (SelectedProtocol == Protocol.Gaming)
                                    SendGamingRangeProgCmd(_dsInputIndex);
                                else
                                    SendPresetMsgProgCmd(_dsInputIndex);
                            }
                        }
                        break;

                    case SerialCmd.PSD_GAMING_RANGE:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGamingRangeProgCmd(_dsInputIndex);
                        else
                        {
                            _dsInputIndex++;
                            if (_dsInputIndex < Globals.GamingMaxRangeEntries)
                                SendGamingRangeProgCmd(_dsInputIndex);
                            else
                            {
                                _dsInputIndex = 0;
                                SendGamingMessageProgCmd(_dsInputIndex);
                            }
                        }
                        break;

                    case SerialCmd.PSD_GAMING_MESSAGE:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGamingMessageProgCmd(_dsInputIndex);
                        else
                        {
                            _dsInputIndex++;
                            if (_dsInputIndex < Globals.GamingMaxMessages)
                                SendGamingMessageProgCmd(_dsInputIndex);
                            else
                            {
                                _dsInputIndex = 0;
                                SendGeneralProgCmd(SerialCmd.PSD_GAMING_TXCOUNT, GeneralColumns.GamingTxCount);
                            }
                        }
                        break;

                    case SerialCmd.PSD_GAMING_TXCOUNT:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGeneralProgCmd(SerialCmd.PSD_GAMING_TXCOUNT, GeneralColumns.GamingTxCount);
                        else
                            SendGeneralProgCmd(SerialCmd.PSD_GAMING_TXDELAY, GeneralColumns.GamingTxDelay);
                        break;

                    case SerialCmd.PSD_GAMING_TXDELAY:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGeneralProgCmd(SerialCmd.PSD_GAMING_TXDELAY, GeneralColumns.GamingTxDelay);
                        else
                        {
                            // The timeout is stopped before BeginValidation, whose fresh read
                            // restarts it.
                            _tmrTimeout.Stop();
                            BeginValidation();
                        }
                        break;

                    case SerialCmd.PSD_DB_MESSAGE:
                        ResetTimeout();
                        if (_retryRequired)
                            SendPresetMsgProgCmd(_dsInputIndex);
                        else
                        {
                            _dsInputIndex++;
                            if (_dsInputIndex < Globals.MaxPresetMessages)
                                SendPresetMsgProgCmd(_dsInputIndex);
                            else
                            {
                                _dsInputIndex = 0;
                                _tmrTimeout.Stop();
                                BeginValidation();
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown in a step ends the run through ResetAfterError, with the
                // last logged exchange in the message.
                ResetAfterError(ex.Message, txData);
            }
        }

        #endregion

        /// <summary>
        ///   Begins the validation.
        /// </summary>
        private void BeginValidation()
        {
            // Validation reuses the read path; the flag makes EndRead call ValidateProgData
            // instead of ReadComplete.
            _isValidating = true;
            OnBtnRead_Click(null, null);
        }

        #region - ToggleControlButts -

        /// <summary>
        ///   Toggles the control butts.
        /// </summary>
        /// <param name="isConnected"> if set to <c>true</c> [is connected]. </param>
        private void ToggleControlButts(bool isConnected)
        {
            btnProgram.Enabled = isConnected;
            btnRead.Enabled = isConnected;
            mnuFile.Enabled = isConnected;
        }
        #endregion

        #region File IO

        #region - Menu Handlers -

        private void OnExitToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            Close();
            Dispose();
        }

        private void OnLoadToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            // LoadData returns false only when the file's frequency lies outside the unit's range.
            // The dialog therefore reopens after each warning until a fitting file is loaded or
            // the user cancels. Whether FreqMax is above 450 decides which range the warning
            // names.
            while(!LoadData())
            {
                if (FirmwareDefaultSettings.FreqMax > 450)
                    MessageBox.Show("Frequency does not match the UHF frequency range! \n\n\n Please load a correct configuration file \r\n or \r\n connect a unit with the correct frequency range.", "Frequency Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("Frequency does not match the VHF frequency range!\n\n\n Please load a correct configuration file \n or \n connect a unit with the correct frequency range.", "Frequency Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnSaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        ///   Saves the data.
        /// </summary>
        private void SaveData()
        {
            var fileName = String.Empty;
            try
            {
                // Saves every table of psdDs, including the runtime ones, as XML after stamping
                // the current version. Only IO, XML and constraint errors are caught.
                sfdSaveFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

                if (sfdSaveFile.ShowDialog().Equals(DialogResult.OK))
                {
                    fileName = sfdSaveFile.FileName;
                    psdDs.AppInfo[0].Version = Application.ProductVersion;
                    psdDs.AcceptChanges();
                    psdDs.WriteXml(fileName);
                    Helpers.ShowMsg(StringLiterals.SaveXmlSuccess + fileName, MessageBoxIcon.Information);
                }
            }
            catch (IOException ex)
            {
                Helpers.ShowMsg(StringLiterals.XmlSaveError + fileName + " " + ex.Message);
            }
            catch (XmlException ex)
            {
                Helpers.ShowMsg(StringLiterals.XmlSaveError + fileName + " " + ex.Message);
            }
            catch (ConstraintException ex)
            {
                Helpers.ShowMsg(StringLiterals.XmlSaveError + fileName + " " + ex.Message);
            }
        }

        #endregion

        /// <summary>
        ///   Loads the data.
        /// </summary>
        /// <returns>False when the loaded frequency is outside the unit's range.</returns>
        /// <exception cref="FormatException"> One or more of option configurations failed to convert</exception>
        /// <exception cref="XmlException">File failed to be read</exception>
        private bool LoadData()
        {
            try
            {
                // The file is first read into a throwaway dataset, so a file with no version, or
                // an incompatible version, leaves psdDs untouched.
                ofdOpenFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

                if (ofdOpenFile.ShowDialog().Equals(DialogResult.OK))
                {
                    // Validate XML
                    var tempDataSet = new PsdDs();
                    tempDataSet.ReadXml(ofdOpenFile.FileName);

                    if (tempDataSet.AppInfo.Count == 0 || tempDataSet.AppInfo[0].IsVersionNull())
                        Helpers.ShowMsg(StringLiterals.VersionNotCompatible);
                    else if (!Helpers.IsFileVersionCompatible(tempDataSet.AppInfo[0].Version, Application.ProductVersion))
                        Helpers.ShowMsg(String.Format(StringLiterals.NotCompatible, tempDataSet.AppInfo[0].Version, Application.ProductVersion));
                    else
                    {
                        // Controls are enabled for editing, but without a connection the items
                        // that talk to the unit are switched off again.
                        _deviceRead = true;
                        saveToolStripMenuItem.Enabled = true;
                        ToggleAll(true);
                        if (!_isConnected)
                        {
                            mnuResendCalData.Enabled = false;
                            mnuResetToFactoryDefaults.Enabled = false;
                            btnProgram.Enabled = false;
                            btnRead.Enabled = false;
                            mnuFile.Enabled = false;
                        }
                        // psdDs is cleared and refilled from the file; any table the file lacks
                        // stays empty.
                        psdDs.Clear();
                        psdDs.ReadXml(ofdOpenFile.FileName);
                        // A file without a default RIC gets the same default as
                        // CreateDefaultValues.
                        if (psdDs.General[0].IsDefaultRicNull())
                            psdDs.General[0].DefaultRic = "0000999";

                        // A file without rapid and while-held rows gets the eight default rows.
                        // The three code-bound check boxes are unbound first because
                        // CreateRapidWhileHeldTables binds them again.
                        if (psdDs.RapidWhileHeld.Rows.Count < 1)
                        {
                            chkHighPocsagRapid.DataBindings.Clear();
                            chkLowWhileHeld.DataBindings.Clear();
                            chkHighWhileHeld.DataBindings.Clear();
                            PopulatePocsagRapidAndWhileHeld();
                        }

                        // Protocol rows, the input list and the protocol menus are rebuilt from
                        // the firmware defaults currently held, which are those of the connected
                        // unit or the start-up values.
                        SetProtocols();
                        RemoveExcessInputs();
                        ToggleProtocolSupport();
                        var freq = psdDs.General[0].Frequency;
                        // A frequency outside the unit's range marks the default RIC as invalid
                        // and returns false, so the caller warns and reopens the dialog; the
                        // loaded data stays in place.
                        if (freq > FirmwareDefaultSettings.FreqMax || freq < FirmwareDefaultSettings.FreqMin)
                        {
                            psdDs.General[0].DefaultRic = "Not Valid Unit";
                            return false;
                        }
                        Helpers.ShowMsg(StringLiterals.LoadSuccess, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (FormatException ex)
            {
                Helpers.ShowMsg(StringLiterals.FileReadProblem + " " + ex.Message);
            }
            catch (XmlException ex)
            {
                Helpers.ShowMsg(StringLiterals.FileReadProblem + " " + ex.Message);
            }
            catch (ConstraintException ex)
            {
                Helpers.ShowMsg(StringLiterals.FileReadProblem + " " + ex.Message);
            }
            // Cancel, success and caught errors all return true, ending the caller's loop.
            return true;
        }
        #endregion

        #region - MenuItem Handlers -

        #region [OnRdoInput_CheckedChanged]

        /// <summary>
        ///   Handles the CheckedChanged event of the rdoInput control.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="System.EventArgs">EventArgs</see> instance containing the event data. </param>
        private void OnRdoInput_CheckedChanged(Object sender, EventArgs e)
        {
            // Moves both input binding sources to the row number held in the radio button's Tag
            // and retitles the two groups.
            var radioBtn = sender as RadioButton;
            var pos = Convert.ToInt32(radioBtn.Tag);

            grpHighInputs.Text = StringLiterals.GrpHighInputsText + radioBtn.Text;
            grpLowInputs.Text = StringLiterals.GrpLowInputsText + radioBtn.Text;

            bisLowInputs.Position = pos;
            _bisHighInputs.Position = pos;
        }

        #endregion
        #region [OnBtnConnectDisconnect_Click]

        /// <summary>
        ///   Sets the connected.
        /// </summary>
        private void SetConnected()
        {
            // Connected state: the title, log and status are updated and factory reset becomes
            // available. Program is enabled only when data has been read or loaded before;
            // otherwise only Read and File are offered.
            Text = Globals.AppName + " v" + Application.ProductVersion + " < " + StringLiterals.Connected + " >";
            InsertInfoLstMsg(StringLiterals.Connected);
            btnConnectDisconnect.Text = StringLiterals.Disconnect;
            SetStatus(StringLiterals.Connected);

            btnConnectDisconnect.Enabled = true;
            mnuResetToFactoryDefaults.Enabled = true;
            _isConnected = true;
            ToggleMenuItems(true);

            if (_deviceRead)
            {
                ToggleAll(true);
                saveToolStripMenuItem.Enabled = true;
            }
            else
            {
                btnRead.Enabled = true;
                mnuFile.Enabled = true;
            }
        }

        /// <summary>
        ///   Changes the connection state.
        /// </summary>
        /// <param name="forceDisconnect">
        /// </param>
        private void ChangeConnectionState(bool forceDisconnect)
        {
            // An empty port setting makes both connect and disconnect do nothing.
            var port = Properties.Settings.Default.ComPort;

            if (port.Length < 1)
                return;

            // The port is opened only when the call is not forced and the button still says
            // Connect. Every other call, including forced ones from Read, Program and form
            // closing, takes the disconnect branch.
            var openPort = !forceDisconnect && btnConnectDisconnect.Text.Equals(StringLiterals.Connect);

            if (openPort)
            {
                btnConnectDisconnect.Enabled = false;
                // Any earlier port is closed before the in-use check.
                _serialComms.Disconnect();
                if (!SerialComms.IsPortInUse(port))
                {
                    // The timeout runs before the handshake starts, so a unit that never answers
                    // produces the not-responding message.
                    _tmrTimeout.Start();
                    _serialComms.Connect(port);
                    _serialComms.IsListening = true;
                    // None mode together with _isConnecting makes ParseProgMode continue with the
                    // serial-number read.
                    _commsMode = CommsMode.None;
                    _isConnecting = true;
                    ToggleProgMode(true);
                }
                else
                {
                    btnConnectDisconnect.Enabled = true;
                    mnuFile.Enabled = true;
                }
            }
            else
            {
                // RES is sent only if the port can be written, and its reply, arriving in None
                // mode, makes RxDataReceived close the port. The UI switches to disconnected
                // without waiting for that reply.
                ResetDevice(CommsMode.None);
                _isConnected = false;
                Text = Globals.AppName + " v" + Application.ProductVersion + " < " + StringLiterals.Disconnected + " >";
                InsertInfoLstMsg(StringLiterals.Disconnected);
                SetStatus(StringLiterals.Disconnected);
                btnConnectDisconnect.Text = StringLiterals.Connect;
                ToggleControlButts(false);
                ToggleCalAndReset(false);
            }
        }

        /// <summary>
        /// Checks the firmware compatibility.
        /// </summary>
        private void CheckFirmwareCompatibility()
        {
            // Reading mode sends the SN reply to ParseRxData, which continues with the system
            // settings.
            _serialComms.IsListening = true;
            _commsMode = CommsMode.Reading;
            SendReadCmd(SerialCmd.SN);
        }
        #endregion
        #region [SetStatus]

        /// <summary>
        ///   Sets the status.
        /// </summary>
        /// <param name="msg"> The MSG. </param>
        private void SetStatus(string msg)
        {
            tspStatus.Text = StringLiterals.DefaultStatus + " " + msg;
        }

        #endregion
        #region [OnBtnConnectDisconnect_Click]

        /// <summary>
        ///   Handles the Click event of the btnConnectDisconnect control.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="System.EventArgs">EventArgs</see> instance containing the event data. </param>
        private void OnBtnConnectDisconnect_Click(object sender, EventArgs e)
        {
            // The button's text decides between connect and disconnect inside
            // ChangeConnectionState.
            ChangeConnectionState(false);
        }

        #endregion

        /// <summary>
        ///   Handles the Click event of the generalToolStripMenuItem control.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="System.EventArgs">EventArgs</see> instance containing the event data. </param>
        private void OnMnuGeneral_Click(object sender, EventArgs e)
        {
            // Pending edits are accepted before the dialog opens. Closing the dialog refreshes the
            // protocol menus, because the protocol can be changed there.
            psdDs.AcceptChanges();
            var genForm = new GeneralSettingsForm(psdDs);
            genForm.FormClosed += OnGsf_FormClosed;
            genForm.ShowDialog();
        }

        private void OnGsf_FormClosed(object sender, FormClosedEventArgs e)
        {
            ToggleProtocolSupport();
        }

        private void ToggleProtocolSupport()
        {
            // RIC DB availability starts from the user setting, and the stored protocol then
            // adjusts the menus. Gaming enables the gaming menu. TNPP and Flex enable translations
            // and disable the RIC DB menu. The plain protocol and any other value disable gaming
            // and translations.
            mnu1136Support.Enabled = RicDbEnabled;
            mnu1136Support.ToolTipText = RicDbEnabled ? String.Empty : StringLiterals.EnblaeRicDatabase;
            switch ((Protocol)psdDs.General[0].ProtocolFk)
            {
                case Protocol.Galritro:
                    mnuRicTranslations.Enabled = false;
                    mnuGaming.Enabled = false;
                    mnuGaming.ToolTipText = StringLiterals.EnableGamingSupport;
                    break;

                case Protocol.Gaming:
                    mnuGaming.Enabled = true;
                    mnuGaming.ToolTipText = String.Empty;
                    mnu1136Support.ToolTipText = StringLiterals.EnblaeRicDatabase;
                    break;

                case Protocol.TNPP:
                    mnuRicTranslations.Enabled = true;
                    mnuGaming.Enabled = false;
                    mnu1136Support.Enabled = false;
                    break;

                case Protocol.Flex:
                    mnuRicTranslations.Enabled = true;
                    mnuGaming.Enabled = false;
                    mnu1136Support.Enabled = false;
                    break;

                default:
                    mnuGaming.Enabled = false;
                    mnuRicTranslations.Enabled = false;
                    mnuGaming.ToolTipText = StringLiterals.EnableGamingSupport;
                    break;
            }
        }

        private void OnAboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var aboutForm = new AboutForm();
            aboutForm.ShowDialog();
        }

        private void ToggleRapidWhileHeld(bool isVisible)
        {
            pnlHighRapidWhileHeld.Visible = isVisible;
            pnlLowRapidWhileHeld.Visible = isVisible;
        }

        #endregion
        #region [OnCmbInput_SelectedIndexChanged]

        /// <summary>
        ///   Handles the SelectedIndexChanged event of the cmbInput control.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="System.EventArgs">EventArgs</see> instance containing the event data. </param>
        private void OnCmbInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the combo choice to a row: normal items use their own index, and the last item
            // uses the battery row.
            int pos;
            string txtHigh, txtLow;

            if (cmbInput.SelectedIndex == cmbInput.Items.Count - 1) // Battery
            {
                // Row 16 holds the battery settings whatever the unit's input count, matching the
                // index jump used in the read and write loops.
                pos = Globals.MaxInputs; // Always the last item in the combobox
                txtHigh = StringLiterals.BatteryHigh;
                txtLow = StringLiterals.BatteryLow;
                ToggleVoltageControls(true);
            }
            else
            {
                pos = cmbInput.SelectedIndex;
                txtHigh = StringLiterals.GrpHighInputsText + cmbInput.SelectedItem.ToString();
                txtLow = StringLiterals.GrpLowInputsText + cmbInput.SelectedItem.ToString();
                ToggleVoltageControls(false);
            }
            grpHighInputs.Text = txtHigh;
            grpLowInputs.Text = txtLow;

            // Low and high sources move to the same row, so both group boxes show the same input.
            bisLowInputs.Position = pos;
            _bisHighInputs.Position = pos;

            // The rapid and while-held tables have eight rows. Positions above 7 are clamped to 7.
            var rwhPosition = pos > 7 ? 7 : pos;
            // The rapid while held is zero based data
            bisLowPocsagRapid.Position = rwhPosition;
            _bisHighPocsagRapid.Position = rwhPosition;
            _bisLowWhileHeld.Position = rwhPosition;
            _bisHighWhileHeld.Position = rwhPosition;
            // Rapid and while-held are shown only for the eight inputs that have a bit, and only
            // when the firmware supports them.
            ToggleRapidWhileHeld(SupportRapidAndWhileHeld && (pos < 8));
        }

        /// <summary>
        /// Voltage fields are shown only while the battery row is selected.
        /// </summary>
        private void ToggleVoltageControls(bool show)
        {
            lblMaxBattV.Visible = show;
            lblMinBattV.Visible = show;
            txtMaxBattV.Visible = show;
            txtMinBattV.Visible = show;
        }

        #endregion

        private void OnMnuRicDb_Click(object sender, EventArgs e)
        {
            var db = new PagerDatabase(psdDs);
            db.ShowDialog();
        }

        #endregion
        #region Exception Handling

        private void ResetDevice(CommsMode mode)
        {
            // Without a writable port, nothing is sent and the mode is left unchanged.
            if (_serialComms.IsPortReadyForWriting())
            {
                _commsMode = mode;
                _serialComms.IsListening = true;
                SendResProgCmd();
            }
        }

        /// <summary>
        ///   Handles the FormClosed event of the MainForm control.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="System.Windows.Forms.FormClosedEventArgs">FormClosedEventArgs</see> instance containing the event data. </param>
        private void OnMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing goes through the forced disconnect, which resets the unit if the port can
            // still be written.
            ChangeConnectionState(true);
        }

        private void OnMnuWatchDog_Click(object sender, EventArgs e)
        {
            var watchDog = new WatchDogForm(psdDs);
            watchDog.ShowDialog();
        }
        #endregion
        #region Validating Methods

        private void OnTxtMaxBattV_Validating(object sender, CancelEventArgs e)
        {
            // Red text, set by OnTxtBattV_TextChanged, means the value failed to parse or is out
            // of range. Focus is kept and an error icon is shown.
            var tb = sender as TextBox;
            if (tb.ForeColor == Color.Red)
            {
                e.Cancel = true;
                var error = StringLiterals.ValBetween + " " + Globals.MinBattV + " " + StringLiterals.ValAnd + " " + Globals.MaxBattV + ", " + StringLiterals.ValBattHigh;
                _ep.SetError(tb, error);
            }
            else
            {
                _ep.Clear();
                // Keeps the maximum at least 0.2 V above the minimum and rewrites it with one
                // decimal. A minimum of 11.0 with a maximum of 11.1 gives "11.2", and 9.5 is
                // written as "09.5".
                var minBatt = Double.Parse(txtMinBattV.Text);
                var maxBatt = Double.Parse(tb.Text);
                var accceptableMaxV = minBatt + 0.2;
                if (maxBatt <= accceptableMaxV)
                    maxBatt = accceptableMaxV;

                tb.Text = String.Format("{0:00.0}", maxBatt);
            }
        }

        private void OnTxtMinBattV_Validating(object sender, CancelEventArgs e)
        {
            var tb = sender as TextBox;
            if (tb.ForeColor == Color.Red)
            {
                e.Cancel = true;
                var error = StringLiterals.ValBetween + " " + Globals.MinBattV + " " + StringLiterals.ValAnd + " " + Globals.MaxBattV + ", " + StringLiterals.ValBattLow;
                _ep.SetError(tb, error);
            }
            else
            {
                _ep.Clear();
                // Keeps the minimum at least 0.2 V below the maximum. A maximum of 13.0 with a
                // minimum of 12.9 gives "12.8".
                var maxBatt = Double.Parse(txtMaxBattV.Text);
                var minBatt = Double.Parse(tb.Text);
                var accceptableMinV = maxBatt - 0.2;
                if (minBatt >= accceptableMinV)
                    minBatt = accceptableMinV;

                tb.Text = String.Format("{0:00.0}", minBatt);
            }
        }

        private void OnTxtLowRicCode_TextChanged(object sender, EventArgs e)
        {
            // Shared by the low and high RIC boxes; the helper sets the text colour that the
            // Validating handler reads.
            Helpers.ValidateRicCode(sender as TextBox, e);
        }

        private void OnTxtLowRicCode_Validating(object sender, CancelEventArgs e)
        {
            var tb = sender as TextBox;
            // Padding happens first, so with a MaxRicChars of 7 an entry of "123" becomes
            // "0000123". The change raises TextChanged, so the colour checked next reflects the
            // padded text.
            PadTbRic(tb);
            if (tb.ForeColor == Color.Red)
            {
                _ep.SetError(tb, StringLiterals.ValRicCode);
                e.Cancel = true;
            }
            else
                _ep.SetError(tb, String.Empty);
        }

        public static void PadTbRic(TextBox tb)
        {
            // Left-pads with zeros to Globals.MaxRicChars; longer text is left as it is.
            tb.Text = tb.Text.PadLeft(Globals.MaxRicChars, '0');
        }

        public static bool FieldError(TextBox tb)
        {
            // A red foreground is the shared invalid marker set by the TextChanged checks.
            return tb.ForeColor == Color.Red;
        }

        private bool AreControlsValidated()
        {
            var isValid = true;

            if (FieldError(txtLowRicCode))
            {
                _ep.SetError(txtLowRicCode, StringLiterals.ValRicCode);
                isValid = false;
            }

            return isValid;
        }

        private void OnTxtBattV_TextChanged(object sender, EventArgs e)
        {
            var txt = sender as TextBox;
            // A parse failure leaves valid false, and a parsed value outside MinBattV to MaxBattV
            // fails too. Only the colour changes here; the Validating handlers act on it.
            double value = -1;
            var valid = Double.TryParse(txt.Text, out value);
            if (value > Globals.MaxBattV || value < Globals.MinBattV)
                valid = false;
            txt.ForeColor = valid ? Color.Black : Color.Red;
        }

        #endregion

        private void OnMnuResetToFactoryDefaults_Click(object sender, EventArgs e)
        {
            // On OK, the factory-defaults command is sent in Programming mode. Its OK reply makes
            // ParseTxData reset the unit in Reading mode, and the reset reply starts a full read.
            var response = MessageBox.Show(StringLiterals.FactoryDefaults, Globals.AppName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (response == DialogResult.OK)
            {
                _serialComms.IsListening = true;
                SetStatus(StringLiterals.ResetToFactoryDefaults);
                _commsMode = CommsMode.Programming;
                SendCmd(SerialCmd.PSD_FACTORY_DEFAULTS);
            }
        }

        private void OnMnuResendCalData_Click(object sender, EventArgs e)
        {
            // Resends the stored calibration string; its OK reply starts a read-back that compares
            // it with the stored value.
            var response = MessageBox.Show(StringLiterals.CalibrationData, Globals.AppName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (response == DialogResult.OK)
            {
                _serialComms.IsListening = true;
                _commsMode = CommsMode.Programming;
                SendCalibrationProgCmd();
            }
        }

        private void OnBtnClear_Click(object sender, EventArgs e)
        {
            ClearList();
        }

        private void OnMnuGamingRanges_Click(object sender, EventArgs e)
        {
            // The gaming dialogs receive only their own tables.
            var rangesForm = new GamingRangesForm(psdDs.GamingRange);
            rangesForm.ShowDialog();
        }

        private void OnMnuGamingMessages_Click(object sender, EventArgs e)
        {
            var messagesForm = new GamingMessagesForm(psdDs.GamingMessages);
            messagesForm.ShowDialog();
        }

        private void OnTxtMessage_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Replaces Enter with a space
            Helpers.ReplaceChar(e, Globals.Cr, ' ');
        }

        private void OnMnuPresetMessages_Click(object sender, EventArgs e)
        {
            var messagesForm = new PresetMessagesForm(psdDs.PresetMessages);
            messagesForm.ShowDialog();
        }

        private void OnMnuRicTranslations_Click(object sender, EventArgs e)
        {
            var translationsForm = new RicTranslations(psdDs);
            translationsForm.ShowDialog();
        }

        private void OnMnuDesktopPager_Click(object sender, EventArgs e)
        {
            var desktopOptionsForm = new DesktopOptionsForm(psdDs);
            desktopOptionsForm.ShowDialog();
        }

        private void OnWhileHeld_CheckedChanged(object sender, EventArgs e)
        {
            // ChackeBoxes share the same dataset and they are toggling the same control
            // this is the only known method of reolving the issue.
            // As the checkbox CheckChanged event is fired before the Dataset has a chance to update when the binding source position changes.
            var cb = sender as CheckBox;
            // Low and high while-held for one input are exclusive. Ticking one clears the other
            // side's flag at the same row and refreshes that check box; unticking changes nothing
            // else.
            if (cb.Checked)
            {
                // The row the checkbox's own binding stands on, which is already the new one when
                // a position change fires this.
                var pos = cb.DataBindings["Checked"].BindingManagerBase.Position;
                if (cb.Name == "chkLowWhileHeld")
                {
                    psdDs.Tables[Globals.HighWhileHeldTableName].Rows[pos][1] = false;
                    _bisHighWhileHeld.ResetBindings(false);
                }
                else
                {
                    psdDs.Tables[Globals.LowWhileHeldTableName].Rows[pos][1] = false;
                    _bisLowWhileHeld.ResetBindings(false);
                }
            }
        }
    }
}
