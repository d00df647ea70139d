namespace Galritro.UI
{
    using System.Windows.Forms;
    /// <summary>
    ///   Main Form.
    /// </summary>
    public partial class MainForm
    {
        private System.Windows.Forms.Button btnProgram;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.StatusStrip sspStatus;
        private System.Windows.Forms.ToolStripProgressBar tspProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel tspStatus;
        private System.Windows.Forms.ListBox lstInfo;
        private System.Windows.Forms.BindingSource bisLowInputs;
        private PsdDs psdDs;
        private System.Windows.Forms.BindingSource bisGeneral;
        private System.Windows.Forms.MenuStrip mnuMainMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog ofdOpenFile;
        private System.Windows.Forms.SaveFileDialog sfdSaveFile;
        private System.Windows.Forms.Label lblBeepLevel;
        private System.Windows.Forms.Label lblPagerType;
        private System.Windows.Forms.Label lblRicCode;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.TextBox txtLowRicCode;
        private System.Windows.Forms.CheckBox chkLowEnabled;
        private System.Windows.Forms.TextBox txtLowMessage;
        private System.Windows.Forms.ComboBox cmbLowPagerType;
        private System.Windows.Forms.GroupBox grpLowInputs;
        private System.Windows.Forms.Label lblHighBeepLevel;
        private System.Windows.Forms.Label lblHighPagerType;
        private System.Windows.Forms.Label lblHighRicCode;
        private System.Windows.Forms.Label lblHighMessage;
        private System.Windows.Forms.TextBox txtHighRicCode;
        private System.Windows.Forms.CheckBox chkHighEnabled;
        private System.Windows.Forms.NumericUpDown nudHighBeepLevel;
        private System.Windows.Forms.TextBox txtHighMessage;
        private System.Windows.Forms.GroupBox grpHighInputs;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuGeneral;
        private System.Windows.Forms.BindingSource bisProtocol;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.ComboBox cmbHighPagerType;
        private System.Windows.Forms.Button btnConnectDisconnect;
        private System.Windows.Forms.ComboBox cmbInput;
        private System.Windows.Forms.Label lblInput;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.TextBox txtMinBattV;
        private System.Windows.Forms.Label lblMinBattV;
        private System.Windows.Forms.TextBox txtMaxBattV;
        private System.Windows.Forms.Label lblMaxBattV;
        private System.Windows.Forms.ToolStripMenuItem mnuWatchdog;
        private System.Windows.Forms.ToolStripSeparator mnuDiv02;
        private System.Windows.Forms.NumericUpDown nudLowTransmissionCount;
        private System.Windows.Forms.CheckBox chkLowWdog;
        private System.Windows.Forms.Label lblLowRetries;
        private System.Windows.Forms.CheckBox chkHighWdog;
        private System.Windows.Forms.Label lblHighRetries;
        private System.Windows.Forms.NumericUpDown nudLowBeepLevel;
        private System.Windows.Forms.NumericUpDown nudHighTransmissionCount;
        private System.Windows.Forms.ComboBox cmbDefaultInputState;
        private System.Windows.Forms.Label lblDefaultInputState;
        private System.Windows.Forms.BindingSource bisPagerType;
        private System.Windows.Forms.BindingSource bisDefaultInputState;
        private System.Windows.Forms.ToolStripSeparator mnuDiv03;
        private System.Windows.Forms.ToolStripMenuItem mnuResetToFactoryDefaults;
        private System.Windows.Forms.ToolStripMenuItem mnuResendCalData;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.ToolStripSeparator mnuDiv05;
        private System.Windows.Forms.ToolStripMenuItem mnu1136Support;
        private System.Windows.Forms.ToolStripMenuItem mnuGaming;
        private System.Windows.Forms.ToolStripSeparator mnuDiv04;
        private System.Windows.Forms.ToolStripMenuItem presetMessagesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem rICDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rangesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem messagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rICDatabaseToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuRicTranslations;
        private System.Windows.Forms.ToolStripSeparator mnuDiv06;
        private System.Windows.Forms.ToolStripSeparator mnuDiv07;
        private System.Windows.Forms.ToolStripMenuItem mnuDesktopPager;
        private System.Windows.Forms.CheckBox chkLowWhileHeld;
        private System.Windows.Forms.CheckBox chkLowPocsagRapid;
        private System.Windows.Forms.CheckBox chkHighWhileHeld;
        private System.Windows.Forms.CheckBox chkHighPocsagRapid;
        private System.Windows.Forms.BindingSource bisLowPocsagRapid;
        private System.Windows.Forms.Panel pnlLowRapidWhileHeld;
        private System.Windows.Forms.Panel pnlHighRapidWhileHeld;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.btnProgram = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.sspStatus = new System.Windows.Forms.StatusStrip();
            this.tspProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tspStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lstInfo = new System.Windows.Forms.ListBox();
            this.mnuMainMenu = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGeneral = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDiv02 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuWatchdog = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDiv07 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDesktopPager = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDiv03 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu1136Support = new System.Windows.Forms.ToolStripMenuItem();
            this.presetMessagesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rICDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDiv04 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuGaming = new System.Windows.Forms.ToolStripMenuItem();
            this.rangesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.messagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rICDatabaseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDiv05 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRicTranslations = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDiv06 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuResendCalData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuResetToFactoryDefaults = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ofdOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.sfdSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.lblBeepLevel = new System.Windows.Forms.Label();
            this.lblPagerType = new System.Windows.Forms.Label();
            this.lblRicCode = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtLowRicCode = new System.Windows.Forms.TextBox();
            this.bisLowInputs = new System.Windows.Forms.BindingSource(this.components);
            this.psdDs = new PsdDs();
            this.chkLowEnabled = new System.Windows.Forms.CheckBox();
            this.txtLowMessage = new System.Windows.Forms.TextBox();
            this.cmbLowPagerType = new System.Windows.Forms.ComboBox();
            this.bisPagerType = new System.Windows.Forms.BindingSource(this.components);
            this.grpLowInputs = new System.Windows.Forms.GroupBox();
            this.pnlLowRapidWhileHeld = new System.Windows.Forms.Panel();
            this.chkLowPocsagRapid = new System.Windows.Forms.CheckBox();
            this.bisLowPocsagRapid = new System.Windows.Forms.BindingSource(this.components);
            this.chkLowWhileHeld = new System.Windows.Forms.CheckBox();
            this.nudLowTransmissionCount = new System.Windows.Forms.NumericUpDown();
            this.nudLowBeepLevel = new System.Windows.Forms.NumericUpDown();
            this.chkLowWdog = new System.Windows.Forms.CheckBox();
            this.txtMinBattV = new System.Windows.Forms.TextBox();
            this.bisGeneral = new System.Windows.Forms.BindingSource(this.components);
            this.lblLowRetries = new System.Windows.Forms.Label();
            this.lblMinBattV = new System.Windows.Forms.Label();
            this.lblHighBeepLevel = new System.Windows.Forms.Label();
            this.lblHighPagerType = new System.Windows.Forms.Label();
            this.lblHighRicCode = new System.Windows.Forms.Label();
            this.lblHighMessage = new System.Windows.Forms.Label();
            this.txtHighRicCode = new System.Windows.Forms.TextBox();
            this.chkHighEnabled = new System.Windows.Forms.CheckBox();
            this.nudHighBeepLevel = new System.Windows.Forms.NumericUpDown();
            this.txtHighMessage = new System.Windows.Forms.TextBox();
            this.grpHighInputs = new System.Windows.Forms.GroupBox();
            this.pnlHighRapidWhileHeld = new System.Windows.Forms.Panel();
            this.chkHighPocsagRapid = new System.Windows.Forms.CheckBox();
            this.chkHighWhileHeld = new System.Windows.Forms.CheckBox();
            this.cmbHighPagerType = new System.Windows.Forms.ComboBox();
            this.nudHighTransmissionCount = new System.Windows.Forms.NumericUpDown();
            this.chkHighWdog = new System.Windows.Forms.CheckBox();
            this.txtMaxBattV = new System.Windows.Forms.TextBox();
            this.lblHighRetries = new System.Windows.Forms.Label();
            this.lblMaxBattV = new System.Windows.Forms.Label();
            this.btnConnectDisconnect = new System.Windows.Forms.Button();
            this.cmbInput = new System.Windows.Forms.ComboBox();
            this.lblInput = new System.Windows.Forms.Label();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.cmbDefaultInputState = new System.Windows.Forms.ComboBox();
            this.bisDefaultInputState = new System.Windows.Forms.BindingSource(this.components);
            this.lblDefaultInputState = new System.Windows.Forms.Label();
            this.bisProtocol = new System.Windows.Forms.BindingSource(this.components);
            this.sspStatus.SuspendLayout();
            this.mnuMainMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bisLowInputs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psdDs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bisPagerType)).BeginInit();
            this.grpLowInputs.SuspendLayout();
            this.pnlLowRapidWhileHeld.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bisLowPocsagRapid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLowTransmissionCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLowBeepLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bisGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHighBeepLevel)).BeginInit();
            this.grpHighInputs.SuspendLayout();
            this.pnlHighRapidWhileHeld.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHighTransmissionCount)).BeginInit();
            this.pnlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bisDefaultInputState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bisProtocol)).BeginInit();
            this.SuspendLayout();
            // 
            // btnProgram
            // 
            this.btnProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProgram.Enabled = false;
            this.btnProgram.Location = new System.Drawing.Point(298, 78);
            this.btnProgram.Name = "btnProgram";
            this.btnProgram.Size = new System.Drawing.Size(75, 23);
            this.btnProgram.TabIndex = 8;
            this.btnProgram.Text = "Program";
            this.btnProgram.UseVisualStyleBackColor = true;
            this.btnProgram.Click += new System.EventHandler(this.OnBtnProgram_Click);
            // 
            // btnRead
            // 
            this.btnRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRead.Enabled = false;
            this.btnRead.Location = new System.Drawing.Point(379, 78);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 9;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.OnBtnRead_Click);
            // 
            // sspStatus
            // 
            this.sspStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspProgressBar,
            this.tspStatus});
            this.sspStatus.Location = new System.Drawing.Point(0, 466);
            this.sspStatus.Name = "sspStatus";
            this.sspStatus.Size = new System.Drawing.Size(485, 22);
            this.sspStatus.TabIndex = 14;
            this.sspStatus.Text = "statusStrip1";
            // 
            // tspProgressBar
            // 
            this.tspProgressBar.Maximum = 0;
            this.tspProgressBar.Name = "tspProgressBar";
            this.tspProgressBar.Size = new System.Drawing.Size(100, 16);
            this.tspProgressBar.Step = 1;
            // 
            // tspStatus
            // 
            this.tspStatus.Name = "tspStatus";
            this.tspStatus.Size = new System.Drawing.Size(120, 17);
            this.tspStatus.Text = "Status: Disconnected.";
            // 
            // lstInfo
            // 
            this.lstInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstInfo.FormattingEnabled = true;
            this.lstInfo.HorizontalScrollbar = true;
            this.lstInfo.Location = new System.Drawing.Point(3, 3);
            this.lstInfo.Name = "lstInfo";
            this.lstInfo.Size = new System.Drawing.Size(456, 69);
            this.lstInfo.TabIndex = 15;
            this.lstInfo.TabStop = false;
            // 
            // mnuMainMenu
            // 
            this.mnuMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.optionsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.mnuMainMenu.Location = new System.Drawing.Point(0, 0);
            this.mnuMainMenu.Name = "mnuMainMenu";
            this.mnuMainMenu.Size = new System.Drawing.Size(485, 24);
            this.mnuMainMenu.TabIndex = 1;
            this.mnuMainMenu.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.mnuFile.Enabled = false;
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "File";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.loadToolStripMenuItem.Text = "Load";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.OnLoadToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.OnSaveToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(97, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.OnExitToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.CheckOnClick = true;
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGeneral,
            this.mnuDiv02,
            this.mnuWatchdog,
            this.mnuDiv07,
            this.mnuDesktopPager,
            this.mnuDiv03,
            this.mnu1136Support,
            this.mnuDiv04,
            this.mnuGaming,
            this.mnuDiv05,
            this.mnuRicTranslations,
            this.mnuDiv06,
            this.mnuResendCalData,
            this.mnuResetToFactoryDefaults});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // mnuGeneral
            // 
            this.mnuGeneral.Name = "mnuGeneral";
            this.mnuGeneral.Size = new System.Drawing.Size(204, 22);
            this.mnuGeneral.Text = "General";
            this.mnuGeneral.Click += new System.EventHandler(this.OnMnuGeneral_Click);
            // 
            // mnuDiv02
            // 
            this.mnuDiv02.Name = "mnuDiv02";
            this.mnuDiv02.Size = new System.Drawing.Size(201, 6);
            // 
            // mnuWatchdog
            // 
            this.mnuWatchdog.Name = "mnuWatchdog";
            this.mnuWatchdog.Size = new System.Drawing.Size(204, 22);
            this.mnuWatchdog.Text = "Watch Dog";
            this.mnuWatchdog.Click += new System.EventHandler(this.OnMnuWatchDog_Click);
            // 
            // mnuDiv07
            // 
            this.mnuDiv07.Name = "mnuDiv07";
            this.mnuDiv07.Size = new System.Drawing.Size(201, 6);
            this.mnuDiv07.Visible = false;
            // 
            // mnuDesktopPager
            // 
            this.mnuDesktopPager.Name = "mnuDesktopPager";
            this.mnuDesktopPager.Size = new System.Drawing.Size(204, 22);
            this.mnuDesktopPager.Text = "Desktop Pager";
            this.mnuDesktopPager.Visible = false;
            this.mnuDesktopPager.Click += new System.EventHandler(this.OnMnuDesktopPager_Click);
            // 
            // mnuDiv03
            // 
            this.mnuDiv03.Name = "mnuDiv03";
            this.mnuDiv03.Size = new System.Drawing.Size(201, 6);
            // 
            // mnu1136Support
            // 
            this.mnu1136Support.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.presetMessagesToolStripMenuItem1,
            this.rICDatabaseToolStripMenuItem});
            this.mnu1136Support.Name = "mnu1136Support";
            this.mnu1136Support.Size = new System.Drawing.Size(204, 22);
            this.mnu1136Support.Text = "RIC DB Support";
            // 
            // presetMessagesToolStripMenuItem1
            // 
            this.presetMessagesToolStripMenuItem1.Name = "presetMessagesToolStripMenuItem1";
            this.presetMessagesToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.presetMessagesToolStripMenuItem1.Text = "Preset Messages";
            this.presetMessagesToolStripMenuItem1.Click += new System.EventHandler(this.OnMnuPresetMessages_Click);
            // 
            // rICDatabaseToolStripMenuItem
            // 
            this.rICDatabaseToolStripMenuItem.Name = "rICDatabaseToolStripMenuItem";
            this.rICDatabaseToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.rICDatabaseToolStripMenuItem.Text = "RIC Database";
            this.rICDatabaseToolStripMenuItem.Click += new System.EventHandler(this.OnMnuRicDb_Click);
            // 
            // mnuDiv04
            // 
            this.mnuDiv04.Name = "mnuDiv04";
            this.mnuDiv04.Size = new System.Drawing.Size(201, 6);
            // 
            // mnuGaming
            // 
            this.mnuGaming.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rangesToolStripMenuItem,
            this.messagesToolStripMenuItem,
            this.rICDatabaseToolStripMenuItem1});
            this.mnuGaming.Enabled = false;
            this.mnuGaming.Name = "mnuGaming";
            this.mnuGaming.Size = new System.Drawing.Size(204, 22);
            this.mnuGaming.Text = "Gaming";
            this.mnuGaming.Visible = false;
            // 
            // rangesToolStripMenuItem
            // 
            this.rangesToolStripMenuItem.Name = "rangesToolStripMenuItem";
            this.rangesToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.rangesToolStripMenuItem.Text = "Ranges";
            this.rangesToolStripMenuItem.Click += new System.EventHandler(this.OnMnuGamingRanges_Click);
            // 
            // messagesToolStripMenuItem
            // 
            this.messagesToolStripMenuItem.Name = "messagesToolStripMenuItem";
            this.messagesToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.messagesToolStripMenuItem.Text = "Messages";
            this.messagesToolStripMenuItem.Click += new System.EventHandler(this.OnMnuGamingMessages_Click);
            // 
            // rICDatabaseToolStripMenuItem1
            // 
            this.rICDatabaseToolStripMenuItem1.Name = "rICDatabaseToolStripMenuItem1";
            this.rICDatabaseToolStripMenuItem1.Size = new System.Drawing.Size(143, 22);
            this.rICDatabaseToolStripMenuItem1.Text = "RIC Database";
            this.rICDatabaseToolStripMenuItem1.Click += new System.EventHandler(this.OnMnuRicDb_Click);
            // 
            // mnuDiv05
            // 
            this.mnuDiv05.Name = "mnuDiv05";
            this.mnuDiv05.Size = new System.Drawing.Size(201, 6);
            this.mnuDiv05.Visible = false;
            // 
            // mnuRicTranslations
            // 
            this.mnuRicTranslations.Enabled = false;
            this.mnuRicTranslations.Name = "mnuRicTranslations";
            this.mnuRicTranslations.Size = new System.Drawing.Size(204, 22);
            this.mnuRicTranslations.Text = "Ric Translations";
            this.mnuRicTranslations.Visible = false;
            this.mnuRicTranslations.Click += new System.EventHandler(this.OnMnuRicTranslations_Click);
            // 
            // mnuDiv06
            // 
            this.mnuDiv06.Name = "mnuDiv06";
            this.mnuDiv06.Size = new System.Drawing.Size(201, 6);
            this.mnuDiv06.Visible = false;
            // 
            // mnuResendCalData
            // 
            this.mnuResendCalData.Enabled = false;
            this.mnuResendCalData.Name = "mnuResendCalData";
            this.mnuResendCalData.Size = new System.Drawing.Size(204, 22);
            this.mnuResendCalData.Text = "Restore Calibration Data";
            this.mnuResendCalData.Click += new System.EventHandler(this.OnMnuResendCalData_Click);
            // 
            // mnuResetToFactoryDefaults
            // 
            this.mnuResetToFactoryDefaults.Enabled = false;
            this.mnuResetToFactoryDefaults.Name = "mnuResetToFactoryDefaults";
            this.mnuResetToFactoryDefaults.Size = new System.Drawing.Size(204, 22);
            this.mnuResetToFactoryDefaults.Text = "Reset to Factory Defaults";
            this.mnuResetToFactoryDefaults.Click += new System.EventHandler(this.OnMnuResetToFactoryDefaults_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem1});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.aboutToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(107, 22);
            this.aboutToolStripMenuItem1.Text = "About";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.OnAboutToolStripMenuItem_Click);
            // 
            // ofdOpenFile
            // 
            this.ofdOpenFile.DefaultExt = "sal";
            this.ofdOpenFile.Filter = "Galritro files (*.sal) | *.sal";
            this.ofdOpenFile.Title = "Select Galritro 12-13SE *.sal file";
            // 
            // sfdSaveFile
            // 
            this.sfdSaveFile.DefaultExt = "sal";
            this.sfdSaveFile.Filter = "Galritro files (*.sal) | *.sal";
            // 
            // lblBeepLevel
            // 
            this.lblBeepLevel.AutoSize = true;
            this.lblBeepLevel.Location = new System.Drawing.Point(5, 47);
            this.lblBeepLevel.Name = "lblBeepLevel";
            this.lblBeepLevel.Size = new System.Drawing.Size(60, 13);
            this.lblBeepLevel.TabIndex = 5;
            this.lblBeepLevel.Text = "Beep level:";
            // 
            // lblPagerType
            // 
            this.lblPagerType.AutoSize = true;
            this.lblPagerType.Location = new System.Drawing.Point(6, 21);
            this.lblPagerType.Name = "lblPagerType";
            this.lblPagerType.Size = new System.Drawing.Size(65, 13);
            this.lblPagerType.TabIndex = 4;
            this.lblPagerType.Text = "Pager Type:";
            // 
            // lblRicCode
            // 
            this.lblRicCode.AutoSize = true;
            this.lblRicCode.Location = new System.Drawing.Point(6, 74);
            this.lblRicCode.Name = "lblRicCode";
            this.lblRicCode.Size = new System.Drawing.Size(55, 13);
            this.lblRicCode.TabIndex = 6;
            this.lblRicCode.Text = "RIC code:";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(6, 100);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(53, 13);
            this.lblMessage.TabIndex = 6;
            this.lblMessage.Text = "Message:";
            // 
            // txtLowRicCode
            // 
            this.txtLowRicCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bisLowInputs, "RicCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtLowRicCode.Location = new System.Drawing.Point(76, 71);
            this.txtLowRicCode.MaxLength = 7;
            this.txtLowRicCode.Name = "txtLowRicCode";
            this.txtLowRicCode.Size = new System.Drawing.Size(53, 20);
            this.txtLowRicCode.TabIndex = 3;
            this.txtLowRicCode.Text = "1234567";
            this.txtLowRicCode.TextChanged += new System.EventHandler(this.OnTxtLowRicCode_TextChanged);
            this.txtLowRicCode.Validating += new System.ComponentModel.CancelEventHandler(this.OnTxtLowRicCode_Validating);
            // 
            // bisLowInputs
            // 
            this.bisLowInputs.DataMember = "Input";
            this.bisLowInputs.DataSource = this.psdDs;
            // 
            // psdDs
            // 
            this.psdDs.DataSetName = "PsdDs";
            this.psdDs.Namespace = "http://tempuri.org/PsdDs.xsd";
            this.psdDs.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // chkLowEnabled
            // 
            this.chkLowEnabled.AutoSize = true;
            this.chkLowEnabled.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bisLowInputs, "Enabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkLowEnabled.Location = new System.Drawing.Point(9, 181);
            this.chkLowEnabled.Name = "chkLowEnabled";
            this.chkLowEnabled.Size = new System.Drawing.Size(65, 17);
            this.chkLowEnabled.TabIndex = 6;
            this.chkLowEnabled.Text = "Enabled";
            this.chkLowEnabled.UseVisualStyleBackColor = true;
            // 
            // txtLowMessage
            // 
            this.txtLowMessage.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bisLowInputs, "Message", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtLowMessage.Location = new System.Drawing.Point(76, 97);
            this.txtLowMessage.MaxLength = 40;
            this.txtLowMessage.Multiline = true;
            this.txtLowMessage.Name = "txtLowMessage";
            this.txtLowMessage.Size = new System.Drawing.Size(100, 52);
            this.txtLowMessage.TabIndex = 4;
            this.txtLowMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTxtMessage_KeyPress);
            // 
            // cmbLowPagerType
            // 
            this.cmbLowPagerType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bisLowInputs, "PagerTypeFk", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cmbLowPagerType.DataSource = this.bisPagerType;
            this.cmbLowPagerType.DisplayMember = "Type";
            this.cmbLowPagerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLowPagerType.FormattingEnabled = true;
            this.cmbLowPagerType.Location = new System.Drawing.Point(76, 18);
            this.cmbLowPagerType.Name = "cmbLowPagerType";
            this.cmbLowPagerType.Size = new System.Drawing.Size(100, 21);
            this.cmbLowPagerType.TabIndex = 1;
            this.cmbLowPagerType.ValueMember = "Id";
            // 
            // bisPagerType
            // 
            this.bisPagerType.DataMember = "PagerType";
            this.bisPagerType.DataSource = this.psdDs;
            // 
            // grpLowInputs
            // 
            this.grpLowInputs.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.grpLowInputs.Controls.Add(this.pnlLowRapidWhileHeld);
            this.grpLowInputs.Controls.Add(this.cmbLowPagerType);
            this.grpLowInputs.Controls.Add(this.txtLowMessage);
            this.grpLowInputs.Controls.Add(this.nudLowTransmissionCount);
            this.grpLowInputs.Controls.Add(this.nudLowBeepLevel);
            this.grpLowInputs.Controls.Add(this.chkLowWdog);
            this.grpLowInputs.Controls.Add(this.chkLowEnabled);
            this.grpLowInputs.Controls.Add(this.txtMinBattV);
            this.grpLowInputs.Controls.Add(this.txtLowRicCode);
            this.grpLowInputs.Controls.Add(this.lblLowRetries);
            this.grpLowInputs.Controls.Add(this.lblMessage);
            this.grpLowInputs.Controls.Add(this.lblMinBattV);
            this.grpLowInputs.Controls.Add(this.lblRicCode);
            this.grpLowInputs.Controls.Add(this.lblPagerType);
            this.grpLowInputs.Controls.Add(this.lblBeepLevel);
            this.grpLowInputs.Location = new System.Drawing.Point(12, 32);
            this.grpLowInputs.Name = "grpLowInputs";
            this.grpLowInputs.Size = new System.Drawing.Size(188, 303);
            this.grpLowInputs.TabIndex = 2;
            this.grpLowInputs.TabStop = false;
            this.grpLowInputs.Text = "Low Input 1";
            // 
            // pnlLowRapidWhileHeld
            // 
            this.pnlLowRapidWhileHeld.Controls.Add(this.chkLowPocsagRapid);
            this.pnlLowRapidWhileHeld.Controls.Add(this.chkLowWhileHeld);
            this.pnlLowRapidWhileHeld.Location = new System.Drawing.Point(9, 227);
            this.pnlLowRapidWhileHeld.Name = "pnlLowRapidWhileHeld";
            this.pnlLowRapidWhileHeld.Size = new System.Drawing.Size(95, 40);
            this.pnlLowRapidWhileHeld.TabIndex = 9;
            this.pnlLowRapidWhileHeld.Visible = false;
            // 
            // chkLowPocsagRapid
            // 
            this.chkLowPocsagRapid.AutoSize = true;
            this.chkLowPocsagRapid.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bisLowPocsagRapid, "Enabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkLowPocsagRapid.Location = new System.Drawing.Point(0, 0);
            this.chkLowPocsagRapid.Name = "chkLowPocsagRapid";
            this.chkLowPocsagRapid.Size = new System.Drawing.Size(93, 17);
            this.chkLowPocsagRapid.TabIndex = 6;
            this.chkLowPocsagRapid.Text = "Pocsag Rapid";
            this.chkLowPocsagRapid.UseVisualStyleBackColor = true;
            // 
            // bisLowPocsagRapid
            // 
            this.bisLowPocsagRapid.DataMember = "RapidWhileHeld";
            this.bisLowPocsagRapid.DataSource = this.psdDs;
            // 
            // chkLowWhileHeld
            // 
            this.chkLowWhileHeld.AutoSize = true;
            this.chkLowWhileHeld.Location = new System.Drawing.Point(0, 23);
            this.chkLowWhileHeld.Name = "chkLowWhileHeld";
            this.chkLowWhileHeld.Size = new System.Drawing.Size(78, 17);
            this.chkLowWhileHeld.TabIndex = 7;
            this.chkLowWhileHeld.Text = "While Held";
            this.chkLowWhileHeld.UseVisualStyleBackColor = true;
            this.chkLowWhileHeld.CheckStateChanged += new System.EventHandler(this.OnWhileHeld_CheckedChanged);
            // 
            // nudLowTransmissionCount
            // 
            this.nudLowTransmissionCount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bisLowInputs, "TransmissionCount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudLowTransmissionCount.Location = new System.Drawing.Point(76, 155);
            this.nudLowTransmissionCount.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.nudLowTransmissionCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLowTransmissionCount.Name = "nudLowTransmissionCount";
            this.nudLowTransmissionCount.Size = new System.Drawing.Size(34, 20);
            this.nudLowTransmissionCount.TabIndex = 5;
            this.nudLowTransmissionCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudLowBeepLevel
            // 
            this.nudLowBeepLevel.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bisLowInputs, "BeepLevel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudLowBeepLevel.Location = new System.Drawing.Point(76, 45);
            this.nudLowBeepLevel.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudLowBeepLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLowBeepLevel.Name = "nudLowBeepLevel";
            this.nudLowBeepLevel.Size = new System.Drawing.Size(34, 20);
            this.nudLowBeepLevel.TabIndex = 2;
            this.nudLowBeepLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkLowWdog
            // 
            this.chkLowWdog.AutoSize = true;
            this.chkLowWdog.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bisLowInputs, "WatchDogEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkLowWdog.Location = new System.Drawing.Point(9, 204);
            this.chkLowWdog.Name = "chkLowWdog";
            this.chkLowWdog.Size = new System.Drawing.Size(138, 17);
            this.chkLowWdog.TabIndex = 7;
            this.chkLowWdog.Text = "Resend with Watchdog";
            this.chkLowWdog.UseVisualStyleBackColor = true;
            // 
            // txtMinBattV
            // 
            this.txtMinBattV.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bisGeneral, "MinBattVoltage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtMinBattV.Location = new System.Drawing.Point(71, 275);
            this.txtMinBattV.MaxLength = 4;
            this.txtMinBattV.Name = "txtMinBattV";
            this.txtMinBattV.Size = new System.Drawing.Size(34, 20);
            this.txtMinBattV.TabIndex = 8;
            this.txtMinBattV.Text = "11.0";
            this.txtMinBattV.Visible = false;
            this.txtMinBattV.TextChanged += new System.EventHandler(this.OnTxtBattV_TextChanged);
            this.txtMinBattV.Validating += new System.ComponentModel.CancelEventHandler(this.OnTxtMinBattV_Validating);
            // 
            // bisGeneral
            // 
            this.bisGeneral.DataMember = "General";
            this.bisGeneral.DataSource = this.psdDs;
            // 
            // lblLowRetries
            // 
            this.lblLowRetries.Location = new System.Drawing.Point(5, 148);
            this.lblLowRetries.Name = "lblLowRetries";
            this.lblLowRetries.Size = new System.Drawing.Size(72, 33);
            this.lblLowRetries.TabIndex = 6;
            this.lblLowRetries.Text = "Transmission count:";
            // 
            // lblMinBattV
            // 
            this.lblMinBattV.AutoSize = true;
            this.lblMinBattV.Location = new System.Drawing.Point(7, 277);
            this.lblMinBattV.Name = "lblMinBattV";
            this.lblMinBattV.Size = new System.Drawing.Size(58, 13);
            this.lblMinBattV.TabIndex = 6;
            this.lblMinBattV.Text = "Min Batt v:";
            this.lblMinBattV.Visible = false;
            // 
            // lblHighBeepLevel
            // 
            this.lblHighBeepLevel.AutoSize = true;
            this.lblHighBeepLevel.Location = new System.Drawing.Point(5, 47);
            this.lblHighBeepLevel.Name = "lblHighBeepLevel";
            this.lblHighBeepLevel.Size = new System.Drawing.Size(60, 13);
            this.lblHighBeepLevel.TabIndex = 5;
            this.lblHighBeepLevel.Text = "Beep level:";
            // 
            // lblHighPagerType
            // 
            this.lblHighPagerType.AutoSize = true;
            this.lblHighPagerType.Location = new System.Drawing.Point(6, 21);
            this.lblHighPagerType.Name = "lblHighPagerType";
            this.lblHighPagerType.Size = new System.Drawing.Size(65, 13);
            this.lblHighPagerType.TabIndex = 4;
            this.lblHighPagerType.Text = "Pager Type:";
            // 
            // lblHighRicCode
            // 
            this.lblHighRicCode.AutoSize = true;
            this.lblHighRicCode.Location = new System.Drawing.Point(6, 74);
            this.lblHighRicCode.Name = "lblHighRicCode";
            this.lblHighRicCode.Size = new System.Drawing.Size(55, 13);
            this.lblHighRicCode.TabIndex = 6;
            this.lblHighRicCode.Text = "RIC code:";
            // 
            // lblHighMessage
            // 
            this.lblHighMessage.AutoSize = true;
            this.lblHighMessage.Location = new System.Drawing.Point(6, 100);
            this.lblHighMessage.Name = "lblHighMessage";
            this.lblHighMessage.Size = new System.Drawing.Size(53, 13);
            this.lblHighMessage.TabIndex = 6;
            this.lblHighMessage.Text = "Message:";
            // 
            // txtHighRicCode
            // 
            this.txtHighRicCode.Location = new System.Drawing.Point(76, 71);
            this.txtHighRicCode.MaxLength = 7;
            this.txtHighRicCode.Name = "txtHighRicCode";
            this.txtHighRicCode.Size = new System.Drawing.Size(53, 20);
            this.txtHighRicCode.TabIndex = 3;
            this.txtHighRicCode.Text = "1234567";
            this.txtHighRicCode.TextChanged += new System.EventHandler(this.OnTxtLowRicCode_TextChanged);
            this.txtHighRicCode.Validating += new System.ComponentModel.CancelEventHandler(this.OnTxtLowRicCode_Validating);
            // 
            // chkHighEnabled
            // 
            this.chkHighEnabled.AutoSize = true;
            this.chkHighEnabled.Location = new System.Drawing.Point(9, 181);
            this.chkHighEnabled.Name = "chkHighEnabled";
            this.chkHighEnabled.Size = new System.Drawing.Size(65, 17);
            this.chkHighEnabled.TabIndex = 6;
            this.chkHighEnabled.Text = "Enabled";
            this.chkHighEnabled.UseVisualStyleBackColor = true;
            // 
            // nudHighBeepLevel
            // 
            this.nudHighBeepLevel.Location = new System.Drawing.Point(76, 45);
            this.nudHighBeepLevel.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudHighBeepLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudHighBeepLevel.Name = "nudHighBeepLevel";
            this.nudHighBeepLevel.Size = new System.Drawing.Size(34, 20);
            this.nudHighBeepLevel.TabIndex = 2;
            this.nudHighBeepLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // txtHighMessage
            // 
            this.txtHighMessage.Location = new System.Drawing.Point(76, 97);
            this.txtHighMessage.MaxLength = 40;
            this.txtHighMessage.Multiline = true;
            this.txtHighMessage.Name = "txtHighMessage";
            this.txtHighMessage.Size = new System.Drawing.Size(100, 52);
            this.txtHighMessage.TabIndex = 4;
            this.txtHighMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTxtMessage_KeyPress);
            // 
            // grpHighInputs
            // 
            this.grpHighInputs.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.grpHighInputs.Controls.Add(this.pnlHighRapidWhileHeld);
            this.grpHighInputs.Controls.Add(this.cmbHighPagerType);
            this.grpHighInputs.Controls.Add(this.txtHighMessage);
            this.grpHighInputs.Controls.Add(this.nudHighTransmissionCount);
            this.grpHighInputs.Controls.Add(this.nudHighBeepLevel);
            this.grpHighInputs.Controls.Add(this.chkHighEnabled);
            this.grpHighInputs.Controls.Add(this.chkHighWdog);
            this.grpHighInputs.Controls.Add(this.txtMaxBattV);
            this.grpHighInputs.Controls.Add(this.txtHighRicCode);
            this.grpHighInputs.Controls.Add(this.lblHighRetries);
            this.grpHighInputs.Controls.Add(this.lblMaxBattV);
            this.grpHighInputs.Controls.Add(this.lblHighMessage);
            this.grpHighInputs.Controls.Add(this.lblHighRicCode);
            this.grpHighInputs.Controls.Add(this.lblHighPagerType);
            this.grpHighInputs.Controls.Add(this.lblHighBeepLevel);
            this.grpHighInputs.Location = new System.Drawing.Point(283, 32);
            this.grpHighInputs.Name = "grpHighInputs";
            this.grpHighInputs.Size = new System.Drawing.Size(188, 303);
            this.grpHighInputs.TabIndex = 4;
            this.grpHighInputs.TabStop = false;
            this.grpHighInputs.Text = "High Input 1";
            // 
            // pnlHighRapidWhileHeld
            // 
            this.pnlHighRapidWhileHeld.Controls.Add(this.chkHighPocsagRapid);
            this.pnlHighRapidWhileHeld.Controls.Add(this.chkHighWhileHeld);
            this.pnlHighRapidWhileHeld.Location = new System.Drawing.Point(9, 227);
            this.pnlHighRapidWhileHeld.Name = "pnlHighRapidWhileHeld";
            this.pnlHighRapidWhileHeld.Size = new System.Drawing.Size(101, 40);
            this.pnlHighRapidWhileHeld.TabIndex = 9;
            this.pnlHighRapidWhileHeld.Visible = false;
            // 
            // chkHighPocsagRapid
            // 
            this.chkHighPocsagRapid.AutoSize = true;
            this.chkHighPocsagRapid.Location = new System.Drawing.Point(0, 0);
            this.chkHighPocsagRapid.Name = "chkHighPocsagRapid";
            this.chkHighPocsagRapid.Size = new System.Drawing.Size(93, 17);
            this.chkHighPocsagRapid.TabIndex = 6;
            this.chkHighPocsagRapid.Text = "Pocsag Rapid";
            this.chkHighPocsagRapid.UseVisualStyleBackColor = true;
            // 
            // chkHighWhileHeld
            // 
            this.chkHighWhileHeld.AutoSize = true;
            this.chkHighWhileHeld.Location = new System.Drawing.Point(0, 23);
            this.chkHighWhileHeld.Name = "chkHighWhileHeld";
            this.chkHighWhileHeld.Size = new System.Drawing.Size(78, 17);
            this.chkHighWhileHeld.TabIndex = 7;
            this.chkHighWhileHeld.Text = "While Held";
            this.chkHighWhileHeld.UseVisualStyleBackColor = true;
            this.chkHighWhileHeld.CheckedChanged += new System.EventHandler(this.OnWhileHeld_CheckedChanged);
            // 
            // cmbHighPagerType
            // 
            this.cmbHighPagerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHighPagerType.FormattingEnabled = true;
            this.cmbHighPagerType.Location = new System.Drawing.Point(76, 18);
            this.cmbHighPagerType.Name = "cmbHighPagerType";
            this.cmbHighPagerType.Size = new System.Drawing.Size(100, 21);
            this.cmbHighPagerType.TabIndex = 1;
            // 
            // nudHighTransmissionCount
            // 
            this.nudHighTransmissionCount.Location = new System.Drawing.Point(76, 155);
            this.nudHighTransmissionCount.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.nudHighTransmissionCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudHighTransmissionCount.Name = "nudHighTransmissionCount";
            this.nudHighTransmissionCount.Size = new System.Drawing.Size(34, 20);
            this.nudHighTransmissionCount.TabIndex = 5;
            this.nudHighTransmissionCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkHighWdog
            // 
            this.chkHighWdog.AutoSize = true;
            this.chkHighWdog.Location = new System.Drawing.Point(9, 204);
            this.chkHighWdog.Name = "chkHighWdog";
            this.chkHighWdog.Size = new System.Drawing.Size(138, 17);
            this.chkHighWdog.TabIndex = 7;
            this.chkHighWdog.Text = "Resend with Watchdog";
            this.chkHighWdog.UseVisualStyleBackColor = true;
            // 
            // txtMaxBattV
            // 
            this.txtMaxBattV.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bisGeneral, "MaxBattVoltage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtMaxBattV.Location = new System.Drawing.Point(76, 274);
            this.txtMaxBattV.MaxLength = 4;
            this.txtMaxBattV.Name = "txtMaxBattV";
            this.txtMaxBattV.Size = new System.Drawing.Size(34, 20);
            this.txtMaxBattV.TabIndex = 8;
            this.txtMaxBattV.Text = "13.0";
            this.txtMaxBattV.Visible = false;
            this.txtMaxBattV.TextChanged += new System.EventHandler(this.OnTxtBattV_TextChanged);
            this.txtMaxBattV.Validating += new System.ComponentModel.CancelEventHandler(this.OnTxtMaxBattV_Validating);
            // 
            // lblHighRetries
            // 
            this.lblHighRetries.Location = new System.Drawing.Point(6, 148);
            this.lblHighRetries.Name = "lblHighRetries";
            this.lblHighRetries.Size = new System.Drawing.Size(74, 26);
            this.lblHighRetries.TabIndex = 6;
            this.lblHighRetries.Text = "Transmission count:";
            // 
            // lblMaxBattV
            // 
            this.lblMaxBattV.AutoSize = true;
            this.lblMaxBattV.Location = new System.Drawing.Point(9, 277);
            this.lblMaxBattV.Name = "lblMaxBattV";
            this.lblMaxBattV.Size = new System.Drawing.Size(61, 13);
            this.lblMaxBattV.TabIndex = 6;
            this.lblMaxBattV.Text = "Max Batt v:";
            this.lblMaxBattV.Visible = false;
            // 
            // btnConnectDisconnect
            // 
            this.btnConnectDisconnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnectDisconnect.Location = new System.Drawing.Point(217, 78);
            this.btnConnectDisconnect.Name = "btnConnectDisconnect";
            this.btnConnectDisconnect.Size = new System.Drawing.Size(75, 23);
            this.btnConnectDisconnect.TabIndex = 6;
            this.btnConnectDisconnect.Text = "Connect";
            this.btnConnectDisconnect.UseVisualStyleBackColor = true;
            this.btnConnectDisconnect.Click += new System.EventHandler(this.OnBtnConnectDisconnect_Click);
            // 
            // cmbInput
            // 
            this.cmbInput.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInput.FormattingEnabled = true;
            this.cmbInput.Location = new System.Drawing.Point(206, 50);
            this.cmbInput.Name = "cmbInput";
            this.cmbInput.Size = new System.Drawing.Size(71, 21);
            this.cmbInput.TabIndex = 3;
            this.cmbInput.SelectedIndexChanged += new System.EventHandler(this.OnCmbInput_SelectedIndexChanged);
            // 
            // lblInput
            // 
            this.lblInput.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblInput.AutoSize = true;
            this.lblInput.Location = new System.Drawing.Point(206, 34);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(34, 13);
            this.lblInput.TabIndex = 41;
            this.lblInput.Text = "Input:";
            // 
            // pnlInfo
            // 
            this.pnlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlInfo.Controls.Add(this.btnClear);
            this.pnlInfo.Controls.Add(this.btnProgram);
            this.pnlInfo.Controls.Add(this.btnRead);
            this.pnlInfo.Controls.Add(this.lstInfo);
            this.pnlInfo.Controls.Add(this.btnConnectDisconnect);
            this.pnlInfo.Location = new System.Drawing.Point(12, 349);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(461, 105);
            this.pnlInfo.TabIndex = 42;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.Location = new System.Drawing.Point(3, 78);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(41, 23);
            this.btnClear.TabIndex = 43;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.OnBtnClear_Click);
            // 
            // cmbDefaultInputState
            // 
            this.cmbDefaultInputState.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbDefaultInputState.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bisLowInputs, "DefaultInputStateFk", true));
            this.cmbDefaultInputState.DataSource = this.bisDefaultInputState;
            this.cmbDefaultInputState.DisplayMember = "State";
            this.cmbDefaultInputState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefaultInputState.FormattingEnabled = true;
            this.cmbDefaultInputState.Location = new System.Drawing.Point(206, 307);
            this.cmbDefaultInputState.Name = "cmbDefaultInputState";
            this.cmbDefaultInputState.Size = new System.Drawing.Size(71, 21);
            this.cmbDefaultInputState.TabIndex = 3;
            this.cmbDefaultInputState.ValueMember = "Id";
            // 
            // bisDefaultInputState
            // 
            this.bisDefaultInputState.DataMember = "DefaultInputState";
            this.bisDefaultInputState.DataSource = this.psdDs;
            // 
            // lblDefaultInputState
            // 
            this.lblDefaultInputState.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblDefaultInputState.Location = new System.Drawing.Point(206, 277);
            this.lblDefaultInputState.Name = "lblDefaultInputState";
            this.lblDefaultInputState.Size = new System.Drawing.Size(71, 27);
            this.lblDefaultInputState.TabIndex = 41;
            this.lblDefaultInputState.Text = "Initial \r\nInput State:";
            // 
            // bisProtocol
            // 
            this.bisProtocol.DataMember = "Protocol";
            this.bisProtocol.DataSource = this.psdDs;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 488);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.lblDefaultInputState);
            this.Controls.Add(this.lblInput);
            this.Controls.Add(this.cmbDefaultInputState);
            this.Controls.Add(this.cmbInput);
            this.Controls.Add(this.sspStatus);
            this.Controls.Add(this.mnuMainMenu);
            this.Controls.Add(this.grpHighInputs);
            this.Controls.Add(this.grpLowInputs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMainMenu;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "12-62 PSD";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnMainForm_FormClosed);
            this.Load += new System.EventHandler(this.OnMainForm_Load);
            this.sspStatus.ResumeLayout(false);
            this.sspStatus.PerformLayout();
            this.mnuMainMenu.ResumeLayout(false);
            this.mnuMainMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bisLowInputs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psdDs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bisPagerType)).EndInit();
            this.grpLowInputs.ResumeLayout(false);
            this.grpLowInputs.PerformLayout();
            this.pnlLowRapidWhileHeld.ResumeLayout(false);
            this.pnlLowRapidWhileHeld.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bisLowPocsagRapid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLowTransmissionCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLowBeepLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bisGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHighBeepLevel)).EndInit();
            this.grpHighInputs.ResumeLayout(false);
            this.grpHighInputs.PerformLayout();
            this.pnlHighRapidWhileHeld.ResumeLayout(false);
            this.pnlHighRapidWhileHeld.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHighTransmissionCount)).EndInit();
            this.pnlInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bisDefaultInputState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bisProtocol)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
