namespace Galritro.UI
{
    using System.Collections.Generic;
    using System.IO.Ports;
    using System.Windows.Forms;

    public partial class MainForm
    {
        /// <summary>
        /// Shows the red error markers on the battery voltage and RIC boxes.
        /// </summary>
        private ErrorProvider _ep;
        /// <summary>
        /// Errors gathered during a read, write or validation. DisplayErrors shows them together
        /// and then clears the list.
        /// </summary>
        private List<string> _errorList;
        /// <summary>
        /// Used to receive asynchronous data.
        /// </summary>
        private SerialComms _serialComms;
        /// <summary>
        /// Watchdog for receive data.
        /// </summary>
        private System.Timers.Timer _tmrTimeout;
        /// <summary>
        /// Delay timer to wait before sending read response.
        /// </summary>
        private System.Timers.Timer _tmrProgTimer;
        /// <summary>
        /// Delay timer to wait before global prog mode response.
        /// </summary>
        private System.Timers.Timer _tmrProgModeTimer;
        /// <summary>
        /// Binds the high-input controls to the HighInputs copy. A new source is created each time
        /// PopulateInputs runs.
        /// </summary>
        private BindingSource _bisHighInputs;
        private BindingSource _bisHighPocsagRapid;
        private BindingSource _bisHighWhileHeld;
        private BindingSource _bisLowWhileHeld;
        private PsdDs _progData;
        /// <summary>
        /// The last command sent. Both reply parsers use it to choose the next step.
        /// </summary>
        private SerialCmd _currentCmd;
        /// <summary>
        /// Decides how a reply is handled: parsed at once when reading, after a quiet period when
        /// programming, or as connect, reset or checksum steps in mode None.
        /// </summary>
        private CommsMode _commsMode;
        private string _currentTxd;
        /// <summary>
        /// Current row in the indexed read and write loops: inputs, translations, database entries,
        /// messages and ranges.
        /// </summary>
        private int _dsInputIndex;
        /// <summary>
        /// The most recent reply chunk. The quiet-period timers parse this field when they fire.
        /// </summary>
        private string _rxData;
        private bool _isValidating;
        private bool _isValidatingCalibrationData;
        private bool _deviceRead;
        private bool _isConnecting;
        private bool _isConnected;
        /// <summary>
        /// Set when the last write reply was an error and retries remain, so the same command is
        /// sent again.
        /// </summary>
        private bool _retryRequired;
        /// <summary>
        /// Set after validation, so the PROG_MODE=0 reply leads to the checksum and the checksum
        /// reply re-enters programming mode.
        /// </summary>
        private bool _isWritingCRC;
    }
}
