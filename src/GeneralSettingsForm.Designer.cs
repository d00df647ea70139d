namespace Galritro
{
    partial class GeneralSettingsForm
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbSerialMode = new System.Windows.Forms.ComboBox();
            this.lblInputDebounce = new System.Windows.Forms.Label();
            this.lblSerialMode = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.chkInvertTxDataLine = new System.Windows.Forms.CheckBox();
            this.lblDelayRetry = new System.Windows.Forms.Label();
            this.lblMaxOnAir = new System.Windows.Forms.Label();
            this.lbl1284StoreForward = new System.Windows.Forms.Label();
            this.txtLeadIn = new System.Windows.Forms.TextBox();
            this.txtLeadOut = new System.Windows.Forms.TextBox();
            this.lblLeadIn = new System.Windows.Forms.Label();
            this.lblLeadOut = new System.Windows.Forms.Label();
            this.txtFrequency = new System.Windows.Forms.TextBox();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.cmbChannelSpacing = new System.Windows.Forms.ComboBox();
            this.lblChannelSpacing = new System.Windows.Forms.Label();
            this.cmbUnitPowerLevel = new System.Windows.Forms.ComboBox();
            this.lblUnitPowerLevel = new System.Windows.Forms.Label();
            this.rdoBaud512 = new System.Windows.Forms.RadioButton();
            this.rdoBaud1200 = new System.Windows.Forms.RadioButton();
            this.lblBaud = new System.Windows.Forms.Label();
            this.lblVertDivider = new System.Windows.Forms.Label();
            this.lblDevMode = new System.Windows.Forms.Label();
            this.pnlBaudRate = new System.Windows.Forms.Panel();
            this.cmbDebouce = new System.Windows.Forms.ComboBox();
            this.psdDs = new Galritro.PsdDs();
            this.cmbDelayRetry = new System.Windows.Forms.ComboBox();
            this.cmbMaxOnAir = new System.Windows.Forms.ComboBox();
            this.cmbMaxOffAir = new System.Windows.Forms.ComboBox();
            this.pnlModulation = new System.Windows.Forms.Panel();
            this.lblModulation = new System.Windows.Forms.Label();
            this.rdoModInternal = new System.Windows.Forms.RadioButton();
            this.rdoModExternal = new System.Windows.Forms.RadioButton();
            this.txtSentResponse = new System.Windows.Forms.TextBox();
            this.grpSentResponse = new System.Windows.Forms.GroupBox();
            this.rdoSentResponseCustom = new System.Windows.Forms.RadioButton();
            this.rdoSentResponseSentPlusMsg = new System.Windows.Forms.RadioButton();
            this.rdoSentResponseNone = new System.Windows.Forms.RadioButton();
            this.cmbDeviation = new System.Windows.Forms.ComboBox();
            this.lblGamingTransmissionCount = new System.Windows.Forms.Label();
            this.txtGamingTransmissionCount = new System.Windows.Forms.TextBox();
            this.lblGamingTransmissionDelay = new System.Windows.Forms.Label();
            this.txtGamingTransmissionDelay = new System.Windows.Forms.TextBox();
            this.pnlGaming = new System.Windows.Forms.Panel();
            this.chkEnableRicDbSupport = new System.Windows.Forms.CheckBox();
            this.pnlNonModControls = new System.Windows.Forms.Panel();
            this.lblDefaultRic = new System.Windows.Forms.Label();
            this.txtDefaultRic = new System.Windows.Forms.TextBox();
            this.pnlStoreForward = new System.Windows.Forms.Panel();
            this.cmbDuplicateReject = new System.Windows.Forms.ComboBox();
            this.lblDuplicateReject = new System.Windows.Forms.Label();
            this.cmb1284StoreForward = new System.Windows.Forms.ComboBox();
            this.lblMaxOffAir = new System.Windows.Forms.Label();
            this.lblPortsDiv = new System.Windows.Forms.Label();
            this.cmbPorts = new System.Windows.Forms.ComboBox();
            this.lblComPort = new System.Windows.Forms.Label();
            this.chkPrintSkyFailures = new System.Windows.Forms.CheckBox();
            this.grpRicTranslations = new System.Windows.Forms.GroupBox();
            this.lblPrintFontSize = new System.Windows.Forms.Label();
            this.lblTnppWatchdog = new System.Windows.Forms.Label();
            this.chkAckRelay = new System.Windows.Forms.CheckBox();
            this.pnlPrintFontSize = new System.Windows.Forms.Panel();
            this.rdoPrintFontSizeSm = new System.Windows.Forms.RadioButton();
            this.rdoPrintFontSizeBig = new System.Windows.Forms.RadioButton();
            this.cmbTnppWatchdog = new System.Windows.Forms.ComboBox();
            this.lblVertDivider02 = new System.Windows.Forms.Label();
            this.pnlBaudRate.SuspendLayout();
            this.pnlModulation.SuspendLayout();
            this.grpSentResponse.SuspendLayout();
            this.pnlGaming.SuspendLayout();
            this.pnlNonModControls.SuspendLayout();
            this.pnlStoreForward.SuspendLayout();
            this.grpRicTranslations.SuspendLayout();
            this.pnlPrintFontSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psdDs)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbSerialMode
            // 
            this.cmbSerialMode.DisplayMember = "Id";
            this.cmbSerialMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSerialMode.FormattingEnabled = true;
            this.cmbSerialMode.Location = new System.Drawing.Point(122, 3);
            this.cmbSerialMode.Name = "cmbSerialMode";
            this.cmbSerialMode.Size = new System.Drawing.Size(87, 21);
            this.cmbSerialMode.TabIndex = 2;
            this.cmbSerialMode.ValueMember = "Id";
            this.cmbSerialMode.SelectedIndexChanged += new System.EventHandler(this.cmbSerialMode_SelectedIndexChanged);
            // 
            // lblInputDebounce
            // 
            this.lblInputDebounce.AutoSize = true;
            this.lblInputDebounce.Location = new System.Drawing.Point(5, 103);
            this.lblInputDebounce.Name = "lblInputDebounce";
            this.lblInputDebounce.Size = new System.Drawing.Size(109, 13);
            this.lblInputDebounce.TabIndex = 21;
            this.lblInputDebounce.Text = "Input Debounce (ms):";
            // 
            // lblSerialMode
            // 
            this.lblSerialMode.AutoSize = true;
            this.lblSerialMode.Location = new System.Drawing.Point(4, 5);
            this.lblSerialMode.Name = "lblSerialMode";
            this.lblSerialMode.Size = new System.Drawing.Size(49, 13);
            this.lblSerialMode.TabIndex = 22;
            this.lblSerialMode.Text = "Protocol:";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(367, 373);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 18;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // chkInvertTxDataLine
            // 
            this.chkInvertTxDataLine.AutoSize = true;
            this.chkInvertTxDataLine.Location = new System.Drawing.Point(8, 208);
            this.chkInvertTxDataLine.Name = "chkInvertTxDataLine";
            this.chkInvertTxDataLine.Size = new System.Drawing.Size(94, 17);
            this.chkInvertTxDataLine.TabIndex = 8;
            this.chkInvertTxDataLine.Text = "Invert TX data";
            this.chkInvertTxDataLine.UseVisualStyleBackColor = true;
            // 
            // lblDelayRetry
            // 
            this.lblDelayRetry.AutoSize = true;
            this.lblDelayRetry.Location = new System.Drawing.Point(4, 131);
            this.lblDelayRetry.Name = "lblDelayRetry";
            this.lblDelayRetry.Size = new System.Drawing.Size(91, 13);
            this.lblDelayRetry.TabIndex = 21;
            this.lblDelayRetry.Text = "Resend Delay (s):";
            // 
            // lblMaxOnAir
            // 
            this.lblMaxOnAir.AutoSize = true;
            this.lblMaxOnAir.Location = new System.Drawing.Point(4, 157);
            this.lblMaxOnAir.Name = "lblMaxOnAir";
            this.lblMaxOnAir.Size = new System.Drawing.Size(78, 13);
            this.lblMaxOnAir.TabIndex = 21;
            this.lblMaxOnAir.Text = "Max ON Air (s):";
            // 
            // lbl1284StoreForward
            // 
            this.lbl1284StoreForward.AutoSize = true;
            this.lbl1284StoreForward.Location = new System.Drawing.Point(-3, 5);
            this.lbl1284StoreForward.Name = "lbl1284StoreForward";
            this.lbl1284StoreForward.Size = new System.Drawing.Size(76, 13);
            this.lbl1284StoreForward.TabIndex = 21;
            this.lbl1284StoreForward.Text = "Store Forward:";
            // 
            // txtLeadIn
            // 
            this.txtLeadIn.Location = new System.Drawing.Point(355, 90);
            this.txtLeadIn.MaxLength = 4;
            this.txtLeadIn.Name = "txtLeadIn";
            this.txtLeadIn.Size = new System.Drawing.Size(54, 20);
            this.txtLeadIn.TabIndex = 13;
            this.txtLeadIn.TextChanged += new System.EventHandler(this.OnTxtLeadIn_TextChanged);
            this.txtLeadIn.Validating += new System.ComponentModel.CancelEventHandler(this.txtLeadIn_Validating);
            // 
            // txtLeadOut
            // 
            this.txtLeadOut.Location = new System.Drawing.Point(355, 116);
            this.txtLeadOut.MaxLength = 4;
            this.txtLeadOut.Name = "txtLeadOut";
            this.txtLeadOut.Size = new System.Drawing.Size(54, 20);
            this.txtLeadOut.TabIndex = 14;
            this.txtLeadOut.TextChanged += new System.EventHandler(this.txtLeadOut_TextChanged);
            this.txtLeadOut.Validating += new System.ComponentModel.CancelEventHandler(this.txtLeadOut_Validating);
            // 
            // lblLeadIn
            // 
            this.lblLeadIn.AutoSize = true;
            this.lblLeadIn.Location = new System.Drawing.Point(237, 93);
            this.lblLeadIn.Name = "lblLeadIn";
            this.lblLeadIn.Size = new System.Drawing.Size(60, 13);
            this.lblLeadIn.TabIndex = 21;
            this.lblLeadIn.Text = "Lead In (s):";
            // 
            // lblLeadOut
            // 
            this.lblLeadOut.AutoSize = true;
            this.lblLeadOut.Location = new System.Drawing.Point(237, 119);
            this.lblLeadOut.Name = "lblLeadOut";
            this.lblLeadOut.Size = new System.Drawing.Size(68, 13);
            this.lblLeadOut.TabIndex = 21;
            this.lblLeadOut.Text = "Lead Out (s):";
            // 
            // txtFrequency
            // 
            this.txtFrequency.Location = new System.Drawing.Point(355, 142);
            this.txtFrequency.MaxLength = 9;
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Size = new System.Drawing.Size(87, 20);
            this.txtFrequency.TabIndex = 15;
            this.txtFrequency.TextChanged += new System.EventHandler(this.OnTxtFrequency_TextChanged);
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Location = new System.Drawing.Point(237, 145);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(60, 13);
            this.lblFrequency.TabIndex = 21;
            this.lblFrequency.Text = "Frequency:";
            // 
            // cmbChannelSpacing
            // 
            this.cmbChannelSpacing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannelSpacing.FormattingEnabled = true;
            this.cmbChannelSpacing.ItemHeight = 13;
            this.cmbChannelSpacing.Items.AddRange(new object[] {
            "5",
            "6.25",
            "10",
            "12.5"});
            this.cmbChannelSpacing.Location = new System.Drawing.Point(355, 168);
            this.cmbChannelSpacing.Name = "cmbChannelSpacing";
            this.cmbChannelSpacing.Size = new System.Drawing.Size(87, 21);
            this.cmbChannelSpacing.TabIndex = 16;
            this.cmbChannelSpacing.SelectedIndexChanged += new System.EventHandler(this.OnCmbChannelSpacing_SelectedIndexChanged);
            // 
            // lblChannelSpacing
            // 
            this.lblChannelSpacing.AutoSize = true;
            this.lblChannelSpacing.Location = new System.Drawing.Point(237, 171);
            this.lblChannelSpacing.Name = "lblChannelSpacing";
            this.lblChannelSpacing.Size = new System.Drawing.Size(91, 13);
            this.lblChannelSpacing.TabIndex = 21;
            this.lblChannelSpacing.Text = "Channel Spacing:";
            // 
            // cmbUnitPowerLevel
            // 
            this.cmbUnitPowerLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnitPowerLevel.FormattingEnabled = true;
            this.cmbUnitPowerLevel.Location = new System.Drawing.Point(355, 36);
            this.cmbUnitPowerLevel.Name = "cmbUnitPowerLevel";
            this.cmbUnitPowerLevel.Size = new System.Drawing.Size(87, 21);
            this.cmbUnitPowerLevel.TabIndex = 11;
            // 
            // lblUnitPowerLevel
            // 
            this.lblUnitPowerLevel.AutoSize = true;
            this.lblUnitPowerLevel.Location = new System.Drawing.Point(237, 39);
            this.lblUnitPowerLevel.Name = "lblUnitPowerLevel";
            this.lblUnitPowerLevel.Size = new System.Drawing.Size(91, 13);
            this.lblUnitPowerLevel.TabIndex = 21;
            this.lblUnitPowerLevel.Text = "Unit Power Level:";
            // 
            // rdoBaud512
            // 
            this.rdoBaud512.AutoSize = true;
            this.rdoBaud512.Location = new System.Drawing.Point(0, 0);
            this.rdoBaud512.Name = "rdoBaud512";
            this.rdoBaud512.Size = new System.Drawing.Size(43, 17);
            this.rdoBaud512.TabIndex = 1;
            this.rdoBaud512.TabStop = true;
            this.rdoBaud512.Text = "512";
            this.rdoBaud512.UseVisualStyleBackColor = true;
            // 
            // rdoBaud1200
            // 
            this.rdoBaud1200.AutoSize = true;
            this.rdoBaud1200.Location = new System.Drawing.Point(46, 0);
            this.rdoBaud1200.Name = "rdoBaud1200";
            this.rdoBaud1200.Size = new System.Drawing.Size(49, 17);
            this.rdoBaud1200.TabIndex = 2;
            this.rdoBaud1200.TabStop = true;
            this.rdoBaud1200.Text = "1200";
            this.rdoBaud1200.UseVisualStyleBackColor = true;
            // 
            // lblBaud
            // 
            this.lblBaud.AutoSize = true;
            this.lblBaud.Location = new System.Drawing.Point(4, 29);
            this.lblBaud.Name = "lblBaud";
            this.lblBaud.Size = new System.Drawing.Size(61, 13);
            this.lblBaud.TabIndex = 22;
            this.lblBaud.Text = "Baud Rate:";
            // 
            // lblVertDivider
            // 
            this.lblVertDivider.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVertDivider.Location = new System.Drawing.Point(229, 15);
            this.lblVertDivider.Name = "lblVertDivider";
            this.lblVertDivider.Size = new System.Drawing.Size(2, 355);
            this.lblVertDivider.TabIndex = 44;
            // 
            // lblDevMode
            // 
            this.lblDevMode.AutoSize = true;
            this.lblDevMode.Location = new System.Drawing.Point(237, 66);
            this.lblDevMode.Name = "lblDevMode";
            this.lblDevMode.Size = new System.Drawing.Size(55, 13);
            this.lblDevMode.TabIndex = 21;
            this.lblDevMode.Text = "Deviation:";
            // 
            // pnlBaudRate
            // 
            this.pnlBaudRate.Controls.Add(this.rdoBaud1200);
            this.pnlBaudRate.Controls.Add(this.rdoBaud512);
            this.pnlBaudRate.Location = new System.Drawing.Point(122, 28);
            this.pnlBaudRate.Name = "pnlBaudRate";
            this.pnlBaudRate.Size = new System.Drawing.Size(95, 16);
            this.pnlBaudRate.TabIndex = 1;
            // 
            // cmbDebouce
            // 
            this.cmbDebouce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDebouce.FormattingEnabled = true;
            this.cmbDebouce.Location = new System.Drawing.Point(122, 100);
            this.cmbDebouce.Name = "cmbDebouce";
            this.cmbDebouce.Size = new System.Drawing.Size(55, 21);
            this.cmbDebouce.TabIndex = 4;
            // 
            // psdDs
            // 
            this.psdDs.DataSetName = "PsdDs";
            this.psdDs.Namespace = "http://tempuri.org/PsdDs.xsd";
            this.psdDs.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmbDelayRetry
            // 
            this.cmbDelayRetry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDelayRetry.FormattingEnabled = true;
            this.cmbDelayRetry.Location = new System.Drawing.Point(122, 127);
            this.cmbDelayRetry.Name = "cmbDelayRetry";
            this.cmbDelayRetry.Size = new System.Drawing.Size(87, 21);
            this.cmbDelayRetry.TabIndex = 5;
            // 
            // cmbMaxOnAir
            // 
            this.cmbMaxOnAir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaxOnAir.FormattingEnabled = true;
            this.cmbMaxOnAir.Location = new System.Drawing.Point(122, 154);
            this.cmbMaxOnAir.Name = "cmbMaxOnAir";
            this.cmbMaxOnAir.Size = new System.Drawing.Size(87, 21);
            this.cmbMaxOnAir.TabIndex = 6;
            // 
            // cmbMaxOffAir
            // 
            this.cmbMaxOffAir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaxOffAir.FormattingEnabled = true;
            this.cmbMaxOffAir.Location = new System.Drawing.Point(122, 181);
            this.cmbMaxOffAir.Name = "cmbMaxOffAir";
            this.cmbMaxOffAir.Size = new System.Drawing.Size(55, 21);
            this.cmbMaxOffAir.TabIndex = 7;
            // 
            // pnlModulation
            // 
            this.pnlModulation.Controls.Add(this.lblModulation);
            this.pnlModulation.Controls.Add(this.rdoModInternal);
            this.pnlModulation.Controls.Add(this.rdoModExternal);
            this.pnlModulation.Location = new System.Drawing.Point(240, 15);
            this.pnlModulation.Name = "pnlModulation";
            this.pnlModulation.Size = new System.Drawing.Size(188, 16);
            this.pnlModulation.TabIndex = 10;
            // 
            // lblModulation
            // 
            this.lblModulation.AutoSize = true;
            this.lblModulation.Location = new System.Drawing.Point(-3, 0);
            this.lblModulation.Name = "lblModulation";
            this.lblModulation.Size = new System.Drawing.Size(62, 13);
            this.lblModulation.TabIndex = 21;
            this.lblModulation.Text = "Modulation:";
            // 
            // rdoModInternal
            // 
            this.rdoModInternal.AutoSize = true;
            this.rdoModInternal.Location = new System.Drawing.Point(65, -2);
            this.rdoModInternal.Name = "rdoModInternal";
            this.rdoModInternal.Size = new System.Drawing.Size(60, 17);
            this.rdoModInternal.TabIndex = 1;
            this.rdoModInternal.TabStop = true;
            this.rdoModInternal.Text = "Internal";
            this.rdoModInternal.UseVisualStyleBackColor = true;
            this.rdoModInternal.CheckedChanged += new System.EventHandler(this.OnRdoModInternal_CheckedChanged);
            // 
            // rdoModExternal
            // 
            this.rdoModExternal.AutoSize = true;
            this.rdoModExternal.Location = new System.Drawing.Point(131, -2);
            this.rdoModExternal.Name = "rdoModExternal";
            this.rdoModExternal.Size = new System.Drawing.Size(63, 17);
            this.rdoModExternal.TabIndex = 2;
            this.rdoModExternal.TabStop = true;
            this.rdoModExternal.Text = "External";
            this.rdoModExternal.UseVisualStyleBackColor = true;
            this.rdoModExternal.CheckedChanged += new System.EventHandler(this.OnRdoModExternal_CheckedChanged);
            // 
            // txtSentResponse
            // 
            this.txtSentResponse.Enabled = false;
            this.txtSentResponse.Location = new System.Drawing.Point(7, 88);
            this.txtSentResponse.MaxLength = 40;
            this.txtSentResponse.Name = "txtSentResponse";
            this.txtSentResponse.Size = new System.Drawing.Size(189, 20);
            this.txtSentResponse.TabIndex = 4;
            this.txtSentResponse.Text = " Page Sent";
            // 
            // grpSentResponse
            // 
            this.grpSentResponse.Controls.Add(this.rdoSentResponseCustom);
            this.grpSentResponse.Controls.Add(this.rdoSentResponseSentPlusMsg);
            this.grpSentResponse.Controls.Add(this.rdoSentResponseNone);
            this.grpSentResponse.Controls.Add(this.txtSentResponse);
            this.grpSentResponse.Location = new System.Drawing.Point(240, 198);
            this.grpSentResponse.Name = "grpSentResponse";
            this.grpSentResponse.Size = new System.Drawing.Size(202, 114);
            this.grpSentResponse.TabIndex = 17;
            this.grpSentResponse.TabStop = false;
            this.grpSentResponse.Text = "Sent Response";
            // 
            // rdoSentResponseCustom
            // 
            this.rdoSentResponseCustom.AutoSize = true;
            this.rdoSentResponseCustom.Location = new System.Drawing.Point(7, 65);
            this.rdoSentResponseCustom.Name = "rdoSentResponseCustom";
            this.rdoSentResponseCustom.Size = new System.Drawing.Size(60, 17);
            this.rdoSentResponseCustom.TabIndex = 3;
            this.rdoSentResponseCustom.TabStop = true;
            this.rdoSentResponseCustom.Text = "Custom";
            this.rdoSentResponseCustom.UseVisualStyleBackColor = true;
            this.rdoSentResponseCustom.CheckedChanged += new System.EventHandler(this.rdoSentResponseCustom_CheckedChanged);
            // 
            // rdoSentResponseSentPlusMsg
            // 
            this.rdoSentResponseSentPlusMsg.AutoSize = true;
            this.rdoSentResponseSentPlusMsg.Location = new System.Drawing.Point(7, 42);
            this.rdoSentResponseSentPlusMsg.Name = "rdoSentResponseSentPlusMsg";
            this.rdoSentResponseSentPlusMsg.Size = new System.Drawing.Size(108, 17);
            this.rdoSentResponseSentPlusMsg.TabIndex = 2;
            this.rdoSentResponseSentPlusMsg.TabStop = true;
            this.rdoSentResponseSentPlusMsg.Text = "[Sent] + Message";
            this.rdoSentResponseSentPlusMsg.UseVisualStyleBackColor = true;
            this.rdoSentResponseSentPlusMsg.CheckedChanged += new System.EventHandler(this.rdoSentResponseSentPlusMsg_CheckedChanged);
            // 
            // rdoSentResponseNone
            // 
            this.rdoSentResponseNone.AutoSize = true;
            this.rdoSentResponseNone.Location = new System.Drawing.Point(7, 19);
            this.rdoSentResponseNone.Name = "rdoSentResponseNone";
            this.rdoSentResponseNone.Size = new System.Drawing.Size(51, 17);
            this.rdoSentResponseNone.TabIndex = 1;
            this.rdoSentResponseNone.TabStop = true;
            this.rdoSentResponseNone.Text = "None";
            this.rdoSentResponseNone.UseVisualStyleBackColor = true;
            this.rdoSentResponseNone.CheckedChanged += new System.EventHandler(this.rdoSentResponseNone_CheckedChanged);
            // 
            // cmbDeviation
            // 
            this.cmbDeviation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviation.FormattingEnabled = true;
            this.cmbDeviation.Location = new System.Drawing.Point(355, 63);
            this.cmbDeviation.Name = "cmbDeviation";
            this.cmbDeviation.Size = new System.Drawing.Size(87, 21);
            this.cmbDeviation.TabIndex = 12;
            // 
            // lblGamingTransmissionCount
            // 
            this.lblGamingTransmissionCount.AutoSize = true;
            this.lblGamingTransmissionCount.Location = new System.Drawing.Point(-3, 5);
            this.lblGamingTransmissionCount.Name = "lblGamingTransmissionCount";
            this.lblGamingTransmissionCount.Size = new System.Drawing.Size(141, 13);
            this.lblGamingTransmissionCount.TabIndex = 45;
            this.lblGamingTransmissionCount.Text = "Gaming Transmission Count:";
            // 
            // txtGamingTransmissionCount
            // 
            this.txtGamingTransmissionCount.Location = new System.Drawing.Point(167, 2);
            this.txtGamingTransmissionCount.MaxLength = 3;
            this.txtGamingTransmissionCount.Name = "txtGamingTransmissionCount";
            this.txtGamingTransmissionCount.Size = new System.Drawing.Size(34, 20);
            this.txtGamingTransmissionCount.TabIndex = 1;
            this.txtGamingTransmissionCount.Validating += new System.ComponentModel.CancelEventHandler(this.txtGamingTransmissionCount_Validating);
            // 
            // lblGamingTransmissionDelay
            // 
            this.lblGamingTransmissionDelay.AutoSize = true;
            this.lblGamingTransmissionDelay.Location = new System.Drawing.Point(-3, 31);
            this.lblGamingTransmissionDelay.Name = "lblGamingTransmissionDelay";
            this.lblGamingTransmissionDelay.Size = new System.Drawing.Size(140, 13);
            this.lblGamingTransmissionDelay.TabIndex = 45;
            this.lblGamingTransmissionDelay.Text = "Gaming Transmission Delay:";
            // 
            // txtGamingTransmissionDelay
            // 
            this.txtGamingTransmissionDelay.Location = new System.Drawing.Point(167, 28);
            this.txtGamingTransmissionDelay.MaxLength = 3;
            this.txtGamingTransmissionDelay.Name = "txtGamingTransmissionDelay";
            this.txtGamingTransmissionDelay.Size = new System.Drawing.Size(34, 20);
            this.txtGamingTransmissionDelay.TabIndex = 2;
            this.txtGamingTransmissionDelay.Validating += new System.ComponentModel.CancelEventHandler(this.txtGamingTransmissionDelay_Validating);
            // 
            // pnlGaming
            // 
            this.pnlGaming.Controls.Add(this.lblGamingTransmissionCount);
            this.pnlGaming.Controls.Add(this.txtGamingTransmissionDelay);
            this.pnlGaming.Controls.Add(this.lblGamingTransmissionDelay);
            this.pnlGaming.Controls.Add(this.txtGamingTransmissionCount);
            this.pnlGaming.Enabled = false;
            this.pnlGaming.Location = new System.Drawing.Point(6, 289);
            this.pnlGaming.Name = "pnlGaming";
            this.pnlGaming.Size = new System.Drawing.Size(210, 49);
            this.pnlGaming.TabIndex = 9;
            // 
            // chkEnableRicDbSupport
            // 
            this.chkEnableRicDbSupport.AutoSize = true;
            this.chkEnableRicDbSupport.Location = new System.Drawing.Point(7, 51);
            this.chkEnableRicDbSupport.Name = "chkEnableRicDbSupport";
            this.chkEnableRicDbSupport.Size = new System.Drawing.Size(138, 17);
            this.chkEnableRicDbSupport.TabIndex = 3;
            this.chkEnableRicDbSupport.Text = "Enable RIC DB Support";
            this.chkEnableRicDbSupport.UseVisualStyleBackColor = true;
            this.chkEnableRicDbSupport.CheckedChanged += new System.EventHandler(this.OnChkEnableRicDbSupport_CheckedChanged);
            // 
            // pnlNonModControls
            // 
            this.pnlNonModControls.Controls.Add(this.lblDefaultRic);
            this.pnlNonModControls.Controls.Add(this.txtDefaultRic);
            this.pnlNonModControls.Controls.Add(this.pnlStoreForward);
            this.pnlNonModControls.Controls.Add(this.lblBaud);
            this.pnlNonModControls.Controls.Add(this.chkEnableRicDbSupport);
            this.pnlNonModControls.Controls.Add(this.lblSerialMode);
            this.pnlNonModControls.Controls.Add(this.pnlGaming);
            this.pnlNonModControls.Controls.Add(this.lblInputDebounce);
            this.pnlNonModControls.Controls.Add(this.lblDelayRetry);
            this.pnlNonModControls.Controls.Add(this.lblMaxOffAir);
            this.pnlNonModControls.Controls.Add(this.lblMaxOnAir);
            this.pnlNonModControls.Controls.Add(this.pnlBaudRate);
            this.pnlNonModControls.Controls.Add(this.cmbSerialMode);
            this.pnlNonModControls.Controls.Add(this.chkInvertTxDataLine);
            this.pnlNonModControls.Controls.Add(this.cmbDebouce);
            this.pnlNonModControls.Controls.Add(this.cmbDelayRetry);
            this.pnlNonModControls.Controls.Add(this.cmbMaxOffAir);
            this.pnlNonModControls.Controls.Add(this.cmbMaxOnAir);
            this.pnlNonModControls.Location = new System.Drawing.Point(3, 53);
            this.pnlNonModControls.Name = "pnlNonModControls";
            this.pnlNonModControls.Size = new System.Drawing.Size(220, 345);
            this.pnlNonModControls.TabIndex = 1;
            // 
            // lblDefaultRic
            // 
            this.lblDefaultRic.AutoSize = true;
            this.lblDefaultRic.Location = new System.Drawing.Point(4, 77);
            this.lblDefaultRic.Name = "lblDefaultRic";
            this.lblDefaultRic.Size = new System.Drawing.Size(105, 13);
            this.lblDefaultRic.TabIndex = 47;
            this.lblDefaultRic.Text = "Protocol Default Ric:";
            // 
            // txtDefaultRic
            // 
            this.txtDefaultRic.Location = new System.Drawing.Point(122, 74);
            this.txtDefaultRic.MaxLength = 7;
            this.txtDefaultRic.Name = "txtDefaultRic";
            this.txtDefaultRic.Size = new System.Drawing.Size(87, 20);
            this.txtDefaultRic.TabIndex = 46;
            this.txtDefaultRic.TextChanged += new System.EventHandler(this.OnTxtDefaultRic_TextChanged);
            this.txtDefaultRic.Validating += new System.ComponentModel.CancelEventHandler(this.OnTxtDefaultRic_Validating);
            // 
            // pnlStoreForward
            // 
            this.pnlStoreForward.Controls.Add(this.cmbDuplicateReject);
            this.pnlStoreForward.Controls.Add(this.lblDuplicateReject);
            this.pnlStoreForward.Controls.Add(this.cmb1284StoreForward);
            this.pnlStoreForward.Controls.Add(this.lbl1284StoreForward);
            this.pnlStoreForward.Location = new System.Drawing.Point(8, 231);
            this.pnlStoreForward.Name = "pnlStoreForward";
            this.pnlStoreForward.Size = new System.Drawing.Size(208, 56);
            this.pnlStoreForward.TabIndex = 23;
            // 
            // cmbDuplicateReject
            // 
            this.cmbDuplicateReject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDuplicateReject.FormattingEnabled = true;
            this.cmbDuplicateReject.Location = new System.Drawing.Point(114, 29);
            this.cmbDuplicateReject.Name = "cmbDuplicateReject";
            this.cmbDuplicateReject.Size = new System.Drawing.Size(87, 21);
            this.cmbDuplicateReject.TabIndex = 23;
            // 
            // lblDuplicateReject
            // 
            this.lblDuplicateReject.AutoSize = true;
            this.lblDuplicateReject.Location = new System.Drawing.Point(-2, 32);
            this.lblDuplicateReject.Name = "lblDuplicateReject";
            this.lblDuplicateReject.Size = new System.Drawing.Size(89, 13);
            this.lblDuplicateReject.TabIndex = 22;
            this.lblDuplicateReject.Text = "Duplicate Reject:";
            // 
            // cmb1284StoreForward
            // 
            this.cmb1284StoreForward.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb1284StoreForward.FormattingEnabled = true;
            this.cmb1284StoreForward.Items.AddRange(new object[] {
            "Disabled",
            "Source",
            "Simplex"});
            this.cmb1284StoreForward.Location = new System.Drawing.Point(114, 2);
            this.cmb1284StoreForward.Name = "cmb1284StoreForward";
            this.cmb1284StoreForward.Size = new System.Drawing.Size(87, 21);
            this.cmb1284StoreForward.TabIndex = 7;
            // 
            // lblMaxOffAir
            // 
            this.lblMaxOffAir.AutoSize = true;
            this.lblMaxOffAir.Location = new System.Drawing.Point(5, 184);
            this.lblMaxOffAir.Name = "lblMaxOffAir";
            this.lblMaxOffAir.Size = new System.Drawing.Size(82, 13);
            this.lblMaxOffAir.TabIndex = 21;
            this.lblMaxOffAir.Text = "Max OFF Air (s):";
            // 
            // lblPortsDiv
            // 
            this.lblPortsDiv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPortsDiv.Location = new System.Drawing.Point(4, 45);
            this.lblPortsDiv.Name = "lblPortsDiv";
            this.lblPortsDiv.Size = new System.Drawing.Size(206, 2);
            this.lblPortsDiv.TabIndex = 26;
            // 
            // cmbPorts
            // 
            this.cmbPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPorts.FormattingEnabled = true;
            this.cmbPorts.Location = new System.Drawing.Point(125, 15);
            this.cmbPorts.Name = "cmbPorts";
            this.cmbPorts.Size = new System.Drawing.Size(87, 21);
            this.cmbPorts.TabIndex = 25;
            this.cmbPorts.SelectedIndexChanged += new System.EventHandler(this.OnCmbPorts_SelectedIndexChanged);
            // 
            // lblComPort
            // 
            this.lblComPort.AutoSize = true;
            this.lblComPort.Location = new System.Drawing.Point(6, 18);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new System.Drawing.Size(53, 13);
            this.lblComPort.TabIndex = 24;
            this.lblComPort.Text = "Com Port:";
            // 
            // chkPrintSkyFailures
            // 
            this.chkPrintSkyFailures.AutoSize = true;
            this.chkPrintSkyFailures.Location = new System.Drawing.Point(6, 27);
            this.chkPrintSkyFailures.Name = "chkPrintSkyFailures";
            this.chkPrintSkyFailures.Size = new System.Drawing.Size(107, 17);
            this.chkPrintSkyFailures.TabIndex = 23;
            this.chkPrintSkyFailures.Text = "Print Sky Failures";
            this.chkPrintSkyFailures.UseVisualStyleBackColor = true;
            // 
            // grpRicTranslations
            // 
            this.grpRicTranslations.Controls.Add(this.lblPrintFontSize);
            this.grpRicTranslations.Controls.Add(this.lblTnppWatchdog);
            this.grpRicTranslations.Controls.Add(this.chkAckRelay);
            this.grpRicTranslations.Controls.Add(this.pnlPrintFontSize);
            this.grpRicTranslations.Controls.Add(this.chkPrintSkyFailures);
            this.grpRicTranslations.Controls.Add(this.cmbTnppWatchdog);
            this.grpRicTranslations.Location = new System.Drawing.Point(469, 10);
            this.grpRicTranslations.Name = "grpRicTranslations";
            this.grpRicTranslations.Size = new System.Drawing.Size(194, 126);
            this.grpRicTranslations.TabIndex = 45;
            this.grpRicTranslations.TabStop = false;
            this.grpRicTranslations.Text = "Ric Translation Options";
            // 
            // lblPrintFontSize
            // 
            this.lblPrintFontSize.AutoSize = true;
            this.lblPrintFontSize.Location = new System.Drawing.Point(7, 101);
            this.lblPrintFontSize.Name = "lblPrintFontSize";
            this.lblPrintFontSize.Size = new System.Drawing.Size(78, 13);
            this.lblPrintFontSize.TabIndex = 46;
            this.lblPrintFontSize.Text = "Print Font Size:";
            // 
            // lblTnppWatchdog
            // 
            this.lblTnppWatchdog.AutoSize = true;
            this.lblTnppWatchdog.Location = new System.Drawing.Point(7, 77);
            this.lblTnppWatchdog.Name = "lblTnppWatchdog";
            this.lblTnppWatchdog.Size = new System.Drawing.Size(85, 13);
            this.lblTnppWatchdog.TabIndex = 46;
            this.lblTnppWatchdog.Text = "Watchdog (min):";
            // 
            // chkAckRelay
            // 
            this.chkAckRelay.AutoSize = true;
            this.chkAckRelay.Location = new System.Drawing.Point(6, 52);
            this.chkAckRelay.Name = "chkAckRelay";
            this.chkAckRelay.Size = new System.Drawing.Size(110, 17);
            this.chkAckRelay.TabIndex = 23;
            this.chkAckRelay.Text = "Ack Relay Closed";
            this.chkAckRelay.UseVisualStyleBackColor = true;
            // 
            // pnlPrintFontSize
            // 
            this.pnlPrintFontSize.Controls.Add(this.rdoPrintFontSizeSm);
            this.pnlPrintFontSize.Controls.Add(this.rdoPrintFontSizeBig);
            this.pnlPrintFontSize.Location = new System.Drawing.Point(91, 99);
            this.pnlPrintFontSize.Name = "pnlPrintFontSize";
            this.pnlPrintFontSize.Size = new System.Drawing.Size(94, 16);
            this.pnlPrintFontSize.TabIndex = 10;
            // 
            // rdoPrintFontSizeSm
            // 
            this.rdoPrintFontSizeSm.AutoSize = true;
            this.rdoPrintFontSizeSm.Location = new System.Drawing.Point(0, 0);
            this.rdoPrintFontSizeSm.Name = "rdoPrintFontSizeSm";
            this.rdoPrintFontSizeSm.Size = new System.Drawing.Size(50, 17);
            this.rdoPrintFontSizeSm.TabIndex = 1;
            this.rdoPrintFontSizeSm.TabStop = true;
            this.rdoPrintFontSizeSm.Text = "Small";
            this.rdoPrintFontSizeSm.UseVisualStyleBackColor = true;
            // 
            // rdoPrintFontSizeBig
            // 
            this.rdoPrintFontSizeBig.AutoSize = true;
            this.rdoPrintFontSizeBig.Location = new System.Drawing.Point(56, 0);
            this.rdoPrintFontSizeBig.Name = "rdoPrintFontSizeBig";
            this.rdoPrintFontSizeBig.Size = new System.Drawing.Size(40, 17);
            this.rdoPrintFontSizeBig.TabIndex = 2;
            this.rdoPrintFontSizeBig.TabStop = true;
            this.rdoPrintFontSizeBig.Text = "Big";
            this.rdoPrintFontSizeBig.UseVisualStyleBackColor = true;
            // 
            // cmbTnppWatchdog
            // 
            this.cmbTnppWatchdog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTnppWatchdog.FormattingEnabled = true;
            this.cmbTnppWatchdog.Location = new System.Drawing.Point(98, 72);
            this.cmbTnppWatchdog.Name = "cmbTnppWatchdog";
            this.cmbTnppWatchdog.Size = new System.Drawing.Size(55, 21);
            this.cmbTnppWatchdog.TabIndex = 4;
            // 
            // lblVertDivider02
            // 
            this.lblVertDivider02.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVertDivider02.Location = new System.Drawing.Point(461, 13);
            this.lblVertDivider02.Name = "lblVertDivider02";
            this.lblVertDivider02.Size = new System.Drawing.Size(2, 355);
            this.lblVertDivider02.TabIndex = 44;
            // 
            // GeneralSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 402);
            this.Controls.Add(this.grpRicTranslations);
            this.Controls.Add(this.pnlNonModControls);
            this.Controls.Add(this.lblPortsDiv);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblDevMode);
            this.Controls.Add(this.cmbPorts);
            this.Controls.Add(this.pnlModulation);
            this.Controls.Add(this.lblComPort);
            this.Controls.Add(this.grpSentResponse);
            this.Controls.Add(this.lblVertDivider02);
            this.Controls.Add(this.lblVertDivider);
            this.Controls.Add(this.cmbDeviation);
            this.Controls.Add(this.cmbUnitPowerLevel);
            this.Controls.Add(this.cmbChannelSpacing);
            this.Controls.Add(this.txtFrequency);
            this.Controls.Add(this.txtLeadOut);
            this.Controls.Add(this.txtLeadIn);
            this.Controls.Add(this.lblUnitPowerLevel);
            this.Controls.Add(this.lblChannelSpacing);
            this.Controls.Add(this.lblFrequency);
            this.Controls.Add(this.lblLeadOut);
            this.Controls.Add(this.lblLeadIn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "GeneralSettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "General Options";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GeneralSettingsForm_FormClosed);
            this.Load += new System.EventHandler(this.GeneralSettingsForm_Load);
            this.pnlBaudRate.ResumeLayout(false);
            this.pnlBaudRate.PerformLayout();
            this.pnlModulation.ResumeLayout(false);
            this.pnlModulation.PerformLayout();
            this.grpSentResponse.ResumeLayout(false);
            this.grpSentResponse.PerformLayout();
            this.pnlGaming.ResumeLayout(false);
            this.pnlGaming.PerformLayout();
            this.pnlNonModControls.ResumeLayout(false);
            this.pnlNonModControls.PerformLayout();
            this.pnlStoreForward.ResumeLayout(false);
            this.pnlStoreForward.PerformLayout();
            this.grpRicTranslations.ResumeLayout(false);
            this.grpRicTranslations.PerformLayout();
            this.pnlPrintFontSize.ResumeLayout(false);
            this.pnlPrintFontSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psdDs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbSerialMode;
        private System.Windows.Forms.Label lblInputDebounce;
        private System.Windows.Forms.Label lblSerialMode;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.CheckBox chkInvertTxDataLine;
        private System.Windows.Forms.Label lblDelayRetry;
        private System.Windows.Forms.Label lblMaxOnAir;
        private System.Windows.Forms.Label lbl1284StoreForward;
        private System.Windows.Forms.TextBox txtLeadIn;
        private System.Windows.Forms.TextBox txtLeadOut;
        private System.Windows.Forms.Label lblLeadIn;
        private System.Windows.Forms.Label lblLeadOut;
        private System.Windows.Forms.TextBox txtFrequency;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.ComboBox cmbChannelSpacing;
        private System.Windows.Forms.Label lblChannelSpacing;
        private System.Windows.Forms.ComboBox cmbUnitPowerLevel;
        private System.Windows.Forms.Label lblUnitPowerLevel;
        private PsdDs psdDs;
        private System.Windows.Forms.RadioButton rdoBaud512;
        private System.Windows.Forms.RadioButton rdoBaud1200;
        private System.Windows.Forms.Label lblBaud;
        private System.Windows.Forms.Label lblVertDivider;
        private System.Windows.Forms.Label lblDevMode;
        private System.Windows.Forms.Panel pnlBaudRate;
        private System.Windows.Forms.ComboBox cmbDebouce;
        private System.Windows.Forms.ComboBox cmbDelayRetry;
        private System.Windows.Forms.ComboBox cmbMaxOnAir;
        private System.Windows.Forms.ComboBox cmbMaxOffAir;
        private System.Windows.Forms.Panel pnlModulation;
        private System.Windows.Forms.Label lblModulation;
        private System.Windows.Forms.RadioButton rdoModInternal;
        private System.Windows.Forms.RadioButton rdoModExternal;
        private System.Windows.Forms.TextBox txtSentResponse;
        private System.Windows.Forms.GroupBox grpSentResponse;
        private System.Windows.Forms.RadioButton rdoSentResponseCustom;
        private System.Windows.Forms.RadioButton rdoSentResponseSentPlusMsg;
        private System.Windows.Forms.RadioButton rdoSentResponseNone;
        private System.Windows.Forms.ComboBox cmbDeviation;
        private System.Windows.Forms.Label lblGamingTransmissionCount;
        private System.Windows.Forms.TextBox txtGamingTransmissionCount;
        private System.Windows.Forms.Label lblGamingTransmissionDelay;
        private System.Windows.Forms.TextBox txtGamingTransmissionDelay;
        private System.Windows.Forms.Panel pnlGaming;
        private System.Windows.Forms.CheckBox chkEnableRicDbSupport;
        private System.Windows.Forms.Panel pnlNonModControls;
        private System.Windows.Forms.CheckBox chkPrintSkyFailures;
        private System.Windows.Forms.GroupBox grpRicTranslations;
        private System.Windows.Forms.Label lblTnppWatchdog;
        private System.Windows.Forms.Label lblVertDivider02;
        private System.Windows.Forms.ComboBox cmbTnppWatchdog;
        private System.Windows.Forms.Label lblPrintFontSize;
        private System.Windows.Forms.CheckBox chkAckRelay;
        private System.Windows.Forms.Panel pnlPrintFontSize;
        private System.Windows.Forms.RadioButton rdoPrintFontSizeSm;
        private System.Windows.Forms.RadioButton rdoPrintFontSizeBig;
        private System.Windows.Forms.ComboBox cmb1284StoreForward;
        private System.Windows.Forms.Panel pnlStoreForward;
        private System.Windows.Forms.Label lblMaxOffAir;
        private System.Windows.Forms.Label lblComPort;
        private System.Windows.Forms.Label lblPortsDiv;
        private System.Windows.Forms.ComboBox cmbPorts;
        private System.Windows.Forms.Label lblDefaultRic;
        private System.Windows.Forms.TextBox txtDefaultRic;
        private System.Windows.Forms.ComboBox cmbDuplicateReject;
        private System.Windows.Forms.Label lblDuplicateReject;
    }
}
