namespace Galritro.UI
{
    partial class DesktopOptionsForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.grpAllowAnyRicOptions = new System.Windows.Forms.GroupBox();
            this.txtRicPrefix = new System.Windows.Forms.TextBox();
            this.cmbDefaultBaud = new System.Windows.Forms.ComboBox();
            this.cmbDefaultPagerType = new System.Windows.Forms.ComboBox();
            this.lblRicPrefix = new System.Windows.Forms.Label();
            this.lblDefaultBaud = new System.Windows.Forms.Label();
            this.lblDefaultPagerType = new System.Windows.Forms.Label();
            this.chkEchoMsgs = new System.Windows.Forms.CheckBox();
            this.grpPeriodicMsg1 = new System.Windows.Forms.GroupBox();
            this.chkActiveOnStartup1 = new System.Windows.Forms.CheckBox();
            this.txtPeriodicMsg1 = new System.Windows.Forms.TextBox();
            this.txtDescriptionPeriodicMsg1 = new System.Windows.Forms.TextBox();
            this.lblPeriodicMsg1 = new System.Windows.Forms.Label();
            this.lblPeriodicDescription1 = new System.Windows.Forms.Label();
            this.grpPeriodicMessage2 = new System.Windows.Forms.GroupBox();
            this.chkActiveOnStartup2 = new System.Windows.Forms.CheckBox();
            this.txtPeriodicMsg2 = new System.Windows.Forms.TextBox();
            this.txtDescriptionPeriodicMsg2 = new System.Windows.Forms.TextBox();
            this.lblPeriodicMsg2 = new System.Windows.Forms.Label();
            this.lblPeriodicDescription2 = new System.Windows.Forms.Label();
            this.lblPeriodicMsgResendDelay = new System.Windows.Forms.Label();
            this.txtPeriodicMsgResendDelay = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.chkEnablePeriodicMsgs = new System.Windows.Forms.CheckBox();
            this.pnlPeriodicMsgs = new System.Windows.Forms.Panel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.cmbRicMode = new System.Windows.Forms.ComboBox();
            this.lblRicMode = new System.Windows.Forms.Label();
            this.grpAllowAnyRicOptions.SuspendLayout();
            this.grpPeriodicMsg1.SuspendLayout();
            this.grpPeriodicMessage2.SuspendLayout();
            this.pnlPeriodicMsgs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAllowAnyRicOptions
            // 
            this.grpAllowAnyRicOptions.Controls.Add(this.txtRicPrefix);
            this.grpAllowAnyRicOptions.Controls.Add(this.cmbDefaultBaud);
            this.grpAllowAnyRicOptions.Controls.Add(this.cmbDefaultPagerType);
            this.grpAllowAnyRicOptions.Controls.Add(this.lblRicPrefix);
            this.grpAllowAnyRicOptions.Controls.Add(this.lblDefaultBaud);
            this.grpAllowAnyRicOptions.Controls.Add(this.lblDefaultPagerType);
            this.grpAllowAnyRicOptions.Location = new System.Drawing.Point(13, 55);
            this.grpAllowAnyRicOptions.Name = "grpAllowAnyRicOptions";
            this.grpAllowAnyRicOptions.Size = new System.Drawing.Size(225, 96);
            this.grpAllowAnyRicOptions.TabIndex = 1;
            this.grpAllowAnyRicOptions.TabStop = false;
            // 
            // txtRicPrefix
            // 
            this.txtRicPrefix.Location = new System.Drawing.Point(114, 67);
            this.txtRicPrefix.MaxLength = 3;
            this.txtRicPrefix.Name = "txtRicPrefix";
            this.txtRicPrefix.Size = new System.Drawing.Size(30, 20);
            this.txtRicPrefix.TabIndex = 2;
            // 
            // cmbDefaultBaud
            // 
            this.cmbDefaultBaud.FormattingEnabled = true;
            this.cmbDefaultBaud.Location = new System.Drawing.Point(114, 40);
            this.cmbDefaultBaud.Name = "cmbDefaultBaud";
            this.cmbDefaultBaud.Size = new System.Drawing.Size(105, 21);
            this.cmbDefaultBaud.TabIndex = 1;
            // 
            // cmbDefaultPagerType
            // 
            this.cmbDefaultPagerType.FormattingEnabled = true;
            this.cmbDefaultPagerType.Location = new System.Drawing.Point(114, 13);
            this.cmbDefaultPagerType.Name = "cmbDefaultPagerType";
            this.cmbDefaultPagerType.Size = new System.Drawing.Size(105, 21);
            this.cmbDefaultPagerType.TabIndex = 1;
            // 
            // lblRicPrefix
            // 
            this.lblRicPrefix.AutoSize = true;
            this.lblRicPrefix.Location = new System.Drawing.Point(6, 70);
            this.lblRicPrefix.Name = "lblRicPrefix";
            this.lblRicPrefix.Size = new System.Drawing.Size(55, 13);
            this.lblRicPrefix.TabIndex = 0;
            this.lblRicPrefix.Text = "Ric Prefix:";
            // 
            // lblDefaultBaud
            // 
            this.lblDefaultBaud.AutoSize = true;
            this.lblDefaultBaud.Location = new System.Drawing.Point(6, 43);
            this.lblDefaultBaud.Name = "lblDefaultBaud";
            this.lblDefaultBaud.Size = new System.Drawing.Size(98, 13);
            this.lblDefaultBaud.TabIndex = 0;
            this.lblDefaultBaud.Text = "Default Baud Rate:";
            // 
            // lblDefaultPagerType
            // 
            this.lblDefaultPagerType.AutoSize = true;
            this.lblDefaultPagerType.Location = new System.Drawing.Point(6, 16);
            this.lblDefaultPagerType.Name = "lblDefaultPagerType";
            this.lblDefaultPagerType.Size = new System.Drawing.Size(102, 13);
            this.lblDefaultPagerType.TabIndex = 0;
            this.lblDefaultPagerType.Text = "Default Pager Type:";
            // 
            // chkEchoMsgs
            // 
            this.chkEchoMsgs.AutoSize = true;
            this.chkEchoMsgs.Location = new System.Drawing.Point(12, 12);
            this.chkEchoMsgs.Name = "chkEchoMsgs";
            this.chkEchoMsgs.Size = new System.Drawing.Size(145, 17);
            this.chkEchoMsgs.TabIndex = 0;
            this.chkEchoMsgs.Text = "Echo Desktop Messages";
            this.chkEchoMsgs.UseVisualStyleBackColor = true;
            // 
            // grpPeriodicMsg1
            // 
            this.grpPeriodicMsg1.Controls.Add(this.chkActiveOnStartup1);
            this.grpPeriodicMsg1.Controls.Add(this.txtPeriodicMsg1);
            this.grpPeriodicMsg1.Controls.Add(this.txtDescriptionPeriodicMsg1);
            this.grpPeriodicMsg1.Controls.Add(this.lblPeriodicMsg1);
            this.grpPeriodicMsg1.Controls.Add(this.lblPeriodicDescription1);
            this.grpPeriodicMsg1.Location = new System.Drawing.Point(1, 3);
            this.grpPeriodicMsg1.Name = "grpPeriodicMsg1";
            this.grpPeriodicMsg1.Size = new System.Drawing.Size(225, 100);
            this.grpPeriodicMsg1.TabIndex = 2;
            this.grpPeriodicMsg1.TabStop = false;
            this.grpPeriodicMsg1.Text = "Periodic Message One";
            // 
            // chkActiveOnStartup1
            // 
            this.chkActiveOnStartup1.AutoSize = true;
            this.chkActiveOnStartup1.Location = new System.Drawing.Point(9, 75);
            this.chkActiveOnStartup1.Name = "chkActiveOnStartup1";
            this.chkActiveOnStartup1.Size = new System.Drawing.Size(109, 17);
            this.chkActiveOnStartup1.TabIndex = 1;
            this.chkActiveOnStartup1.Text = "Active on start up";
            this.chkActiveOnStartup1.UseVisualStyleBackColor = true;
            // 
            // txtPeriodicMsg1
            // 
            this.txtPeriodicMsg1.Location = new System.Drawing.Point(75, 49);
            this.txtPeriodicMsg1.MaxLength = 20;
            this.txtPeriodicMsg1.Name = "txtPeriodicMsg1";
            this.txtPeriodicMsg1.Size = new System.Drawing.Size(134, 20);
            this.txtPeriodicMsg1.TabIndex = 0;
            // 
            // txtDescriptionPeriodicMsg1
            // 
            this.txtDescriptionPeriodicMsg1.Location = new System.Drawing.Point(75, 23);
            this.txtDescriptionPeriodicMsg1.MaxLength = 8;
            this.txtDescriptionPeriodicMsg1.Name = "txtDescriptionPeriodicMsg1";
            this.txtDescriptionPeriodicMsg1.Size = new System.Drawing.Size(134, 20);
            this.txtDescriptionPeriodicMsg1.TabIndex = 0;
            // 
            // lblPeriodicMsg1
            // 
            this.lblPeriodicMsg1.AutoSize = true;
            this.lblPeriodicMsg1.Location = new System.Drawing.Point(6, 52);
            this.lblPeriodicMsg1.Name = "lblPeriodicMsg1";
            this.lblPeriodicMsg1.Size = new System.Drawing.Size(53, 13);
            this.lblPeriodicMsg1.TabIndex = 0;
            this.lblPeriodicMsg1.Text = "Message:";
            // 
            // lblPeriodicDescription1
            // 
            this.lblPeriodicDescription1.AutoSize = true;
            this.lblPeriodicDescription1.Location = new System.Drawing.Point(6, 26);
            this.lblPeriodicDescription1.Name = "lblPeriodicDescription1";
            this.lblPeriodicDescription1.Size = new System.Drawing.Size(63, 13);
            this.lblPeriodicDescription1.TabIndex = 0;
            this.lblPeriodicDescription1.Text = "Description:";
            // 
            // grpPeriodicMessage2
            // 
            this.grpPeriodicMessage2.Controls.Add(this.chkActiveOnStartup2);
            this.grpPeriodicMessage2.Controls.Add(this.txtPeriodicMsg2);
            this.grpPeriodicMessage2.Controls.Add(this.txtDescriptionPeriodicMsg2);
            this.grpPeriodicMessage2.Controls.Add(this.lblPeriodicMsg2);
            this.grpPeriodicMessage2.Controls.Add(this.lblPeriodicDescription2);
            this.grpPeriodicMessage2.Location = new System.Drawing.Point(1, 109);
            this.grpPeriodicMessage2.Name = "grpPeriodicMessage2";
            this.grpPeriodicMessage2.Size = new System.Drawing.Size(225, 100);
            this.grpPeriodicMessage2.TabIndex = 2;
            this.grpPeriodicMessage2.TabStop = false;
            this.grpPeriodicMessage2.Text = "Periodic Message Two";
            // 
            // chkActiveOnStartup2
            // 
            this.chkActiveOnStartup2.AutoSize = true;
            this.chkActiveOnStartup2.Location = new System.Drawing.Point(9, 75);
            this.chkActiveOnStartup2.Name = "chkActiveOnStartup2";
            this.chkActiveOnStartup2.Size = new System.Drawing.Size(109, 17);
            this.chkActiveOnStartup2.TabIndex = 1;
            this.chkActiveOnStartup2.Text = "Active on start up";
            this.chkActiveOnStartup2.UseVisualStyleBackColor = true;
            // 
            // txtPeriodicMsg2
            // 
            this.txtPeriodicMsg2.Location = new System.Drawing.Point(75, 49);
            this.txtPeriodicMsg2.MaxLength = 20;
            this.txtPeriodicMsg2.Name = "txtPeriodicMsg2";
            this.txtPeriodicMsg2.Size = new System.Drawing.Size(134, 20);
            this.txtPeriodicMsg2.TabIndex = 0;
            // 
            // txtDescriptionPeriodicMsg2
            // 
            this.txtDescriptionPeriodicMsg2.Location = new System.Drawing.Point(75, 23);
            this.txtDescriptionPeriodicMsg2.MaxLength = 8;
            this.txtDescriptionPeriodicMsg2.Name = "txtDescriptionPeriodicMsg2";
            this.txtDescriptionPeriodicMsg2.Size = new System.Drawing.Size(134, 20);
            this.txtDescriptionPeriodicMsg2.TabIndex = 0;
            // 
            // lblPeriodicMsg2
            // 
            this.lblPeriodicMsg2.AutoSize = true;
            this.lblPeriodicMsg2.Location = new System.Drawing.Point(6, 52);
            this.lblPeriodicMsg2.Name = "lblPeriodicMsg2";
            this.lblPeriodicMsg2.Size = new System.Drawing.Size(53, 13);
            this.lblPeriodicMsg2.TabIndex = 0;
            this.lblPeriodicMsg2.Text = "Message:";
            // 
            // lblPeriodicDescription2
            // 
            this.lblPeriodicDescription2.AutoSize = true;
            this.lblPeriodicDescription2.Location = new System.Drawing.Point(6, 26);
            this.lblPeriodicDescription2.Name = "lblPeriodicDescription2";
            this.lblPeriodicDescription2.Size = new System.Drawing.Size(63, 13);
            this.lblPeriodicDescription2.TabIndex = 0;
            this.lblPeriodicDescription2.Text = "Description:";
            // 
            // lblPeriodicMsgResendDelay
            // 
            this.lblPeriodicMsgResendDelay.AutoSize = true;
            this.lblPeriodicMsgResendDelay.Location = new System.Drawing.Point(7, 217);
            this.lblPeriodicMsgResendDelay.Name = "lblPeriodicMsgResendDelay";
            this.lblPeriodicMsgResendDelay.Size = new System.Drawing.Size(164, 13);
            this.lblPeriodicMsgResendDelay.TabIndex = 2;
            this.lblPeriodicMsgResendDelay.Text = "Periodic Message Resend Delay:";
            // 
            // txtPeriodicMsgResendDelay
            // 
            this.txtPeriodicMsgResendDelay.Location = new System.Drawing.Point(178, 214);
            this.txtPeriodicMsgResendDelay.Name = "txtPeriodicMsgResendDelay";
            this.txtPeriodicMsgResendDelay.Size = new System.Drawing.Size(32, 20);
            this.txtPeriodicMsgResendDelay.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(150, 427);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 22);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.OnBtnOk_Click);
            // 
            // chkEnablePeriodicMsgs
            // 
            this.chkEnablePeriodicMsgs.AutoSize = true;
            this.chkEnablePeriodicMsgs.Location = new System.Drawing.Point(12, 157);
            this.chkEnablePeriodicMsgs.Name = "chkEnablePeriodicMsgs";
            this.chkEnablePeriodicMsgs.Size = new System.Drawing.Size(151, 17);
            this.chkEnablePeriodicMsgs.TabIndex = 0;
            this.chkEnablePeriodicMsgs.Text = "Enable Periodic Messages";
            this.chkEnablePeriodicMsgs.UseVisualStyleBackColor = true;
            this.chkEnablePeriodicMsgs.CheckedChanged += new System.EventHandler(this.OnChkEnablePeriodicMsgs_CheckedChanged);
            // 
            // pnlPeriodicMsgs
            // 
            this.pnlPeriodicMsgs.Controls.Add(this.grpPeriodicMsg1);
            this.pnlPeriodicMsgs.Controls.Add(this.grpPeriodicMessage2);
            this.pnlPeriodicMsgs.Controls.Add(this.txtPeriodicMsgResendDelay);
            this.pnlPeriodicMsgs.Controls.Add(this.lblPeriodicMsgResendDelay);
            this.pnlPeriodicMsgs.Enabled = false;
            this.pnlPeriodicMsgs.Location = new System.Drawing.Point(12, 180);
            this.pnlPeriodicMsgs.Name = "pnlPeriodicMsgs";
            this.pnlPeriodicMsgs.Size = new System.Drawing.Size(226, 241);
            this.pnlPeriodicMsgs.TabIndex = 4;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // cmbRicMode
            // 
            this.cmbRicMode.FormattingEnabled = true;
            this.cmbRicMode.Location = new System.Drawing.Point(74, 36);
            this.cmbRicMode.Name = "cmbRicMode";
            this.cmbRicMode.Size = new System.Drawing.Size(158, 21);
            this.cmbRicMode.TabIndex = 6;
            // 
            // lblRicMode
            // 
            this.lblRicMode.AutoSize = true;
            this.lblRicMode.Location = new System.Drawing.Point(12, 39);
            this.lblRicMode.Name = "lblRicMode";
            this.lblRicMode.Size = new System.Drawing.Size(56, 13);
            this.lblRicMode.TabIndex = 5;
            this.lblRicMode.Text = "Ric Mode:";
            // 
            // DesktopOptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 455);
            this.Controls.Add(this.cmbRicMode);
            this.Controls.Add(this.lblRicMode);
            this.Controls.Add(this.pnlPeriodicMsgs);
            this.Controls.Add(this.chkEchoMsgs);
            this.Controls.Add(this.chkEnablePeriodicMsgs);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpAllowAnyRicOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DesktopOptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Desktop Pager Options";
            this.Load += new System.EventHandler(this.OnDesktopOptionsForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnDesktopOptionsForm_FormClosed);
            this.grpAllowAnyRicOptions.ResumeLayout(false);
            this.grpAllowAnyRicOptions.PerformLayout();
            this.grpPeriodicMsg1.ResumeLayout(false);
            this.grpPeriodicMsg1.PerformLayout();
            this.grpPeriodicMessage2.ResumeLayout(false);
            this.grpPeriodicMessage2.PerformLayout();
            this.pnlPeriodicMsgs.ResumeLayout(false);
            this.pnlPeriodicMsgs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpAllowAnyRicOptions;
        private System.Windows.Forms.Label lblDefaultBaud;
        private System.Windows.Forms.Label lblDefaultPagerType;
        private System.Windows.Forms.ComboBox cmbDefaultBaud;
        private System.Windows.Forms.ComboBox cmbDefaultPagerType;
        private System.Windows.Forms.TextBox txtRicPrefix;
        private System.Windows.Forms.Label lblRicPrefix;
        private System.Windows.Forms.CheckBox chkEchoMsgs;
        private System.Windows.Forms.GroupBox grpPeriodicMsg1;
        private System.Windows.Forms.CheckBox chkActiveOnStartup1;
        private System.Windows.Forms.TextBox txtPeriodicMsg1;
        private System.Windows.Forms.TextBox txtDescriptionPeriodicMsg1;
        private System.Windows.Forms.Label lblPeriodicMsg1;
        private System.Windows.Forms.Label lblPeriodicDescription1;
        private System.Windows.Forms.GroupBox grpPeriodicMessage2;
        private System.Windows.Forms.CheckBox chkActiveOnStartup2;
        private System.Windows.Forms.TextBox txtPeriodicMsg2;
        private System.Windows.Forms.TextBox txtDescriptionPeriodicMsg2;
        private System.Windows.Forms.Label lblPeriodicMsg2;
        private System.Windows.Forms.Label lblPeriodicDescription2;
        private System.Windows.Forms.Label lblPeriodicMsgResendDelay;
        private System.Windows.Forms.TextBox txtPeriodicMsgResendDelay;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.CheckBox chkEnablePeriodicMsgs;
        private System.Windows.Forms.Panel pnlPeriodicMsgs;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ComboBox cmbRicMode;
        private System.Windows.Forms.Label lblRicMode;
    }
}
