/*
 * Collects the texts that the forms show as public constants, so each message is written once and
 * shared by name. Texts with {0} or {1} are composite format strings, so any literal brace added
 * to them must be doubled, and the caller must pass as many arguments as there are placeholders.
 * Others, such as the Val entries, are pieces that are joined with numbers to make one sentence,
 * so their spacing and capitals matter when they are changed.
 */
namespace Galritro
{
	/// <summary>
	/// The texts that the user reads: status, list and error messages, captions and combo items.
	/// </summary>
	static public class StringLiterals
	{
		public const string Batched = "Batched";
		public const string Battery = "Battery";
		public const string BatteryHigh = "Battery High";
		public const string BatteryLow = "Battery Low";
		public const string CalibrationData = "Restore the calibration data to the unit?";
		/// <summary>
		/// Ends in a colon with no trailing space, as do CommandUnrecognisedError and
		/// ParamaterError, so whatever detail is placed after it needs its own separator.
		/// </summary>
		public const string CalibrationDataError = "Calibration data does not match:";
		public const string CommandUnrecognisedError = "Command not recognised:";
		/// <summary>
		/// Must equal the Connect button's designer text, which ChangeConnectionState compares.
		/// </summary>
		public const string Connect = "Connect";
		public const string Connected = "Connected";
		public const string Current = "Current";
		/// <summary>
		/// The same text as the designer's custom sent response box.
		/// </summary>
		public const string DefaultSentResponse = " Page Sent";
		public const string DefaultStatus = "Status:";
		public const string DesktopPagerDescriptionError = "Enter a description.";
		/// <summary>
		/// The example in the text reads as CA, the RIC 0123456 (seven digits, first digit 0), a
		/// space, beep level 2 and then the message, so it must stay in step with the rule the
		/// sentence states.
		/// </summary>
		public const string DesktopPagerPeriodicMsgError = "Enter CA or CN, a 7 digit RIC starting 0 or 1, a space and a beep level 1 to 4, e.g. CA0123456 2 message.";
		/// <summary>
		/// The number 6 is written into the text, so a change to the smallest accepted delay needs
		/// this text changed too.
		/// </summary>
		public const string DesktopPagerResendError = "The resend delay must be a whole number of 6 or more.";
		public const string DeviceNotResponding = "The unit is not responding.";
		public const string Disconnect = "Disconnect";
		public const string Disconnected = "Disconnected";
		public const string EnableGamingSupport = "Select the Gaming protocol in Options > General.";
		public const string EnblaeRicDatabase = "Enable RIC DB Support in Options > General.";
		public const string Errors = "Errors";
		public const string FactoryDefaults = "Reset the unit to its factory defaults?";
		public const string FileReadProblem = "The file could not be read.";
		/// <summary>
		/// {0} is the firmware major version that the program works with.
		/// </summary>
		public const string FirmwareNotCompatible = "The unit's firmware is not compatible. Firmware version {0}.xx is required.";
		public const string FirmwareSettingsError = "The unit's system settings are not valid.";
		public const string Forever = "Forever";
		public const string FormatError = "The reply is not in the expected format.";
		/// <summary>
		/// {0} and {1} are the lowest and highest values allowed.
		/// </summary>
		public const string GamingParamError = "Enter a value from {0} to {1}.";
		public const string GamingRangeExeception = "A gaming range needs four fields.";
		public const string GeneralFormName = "General Settings";
		/// <summary>
		/// The input number follows, giving the designer's "High Input 1".
		/// </summary>
		public const string GrpHighInputsText = "High Input ";
		public const string GrpLowInputsText = "Low Input ";
		public const string High = "High";
		public const string LoadSuccess = "The settings were loaded.";
		public const string Low = "Low";
		/// <summary>
		/// {0} is the file's version and {1} the program's.
		/// </summary>
		public const string NotCompatible = "The file version {0} is not compatible with this program version {1}.";
		/// <summary>
		/// Lists the same allowed characters as NumericPagerFormatError, so a change to the allowed
		/// set has to be made in both.
		/// </summary>
		public const string NumericPagerError = "A numeric pager message may only hold digits, spaces, '-', '[', ']' and 'U'.";
		/// <summary>
		/// {0} is the list of inputs whose message is not numeric.
		/// </summary>
		public const string NumericPagerFormatError = "A numeric pager message may only hold digits, spaces, '-', '[', ']' and 'U'. Check these messages:{0}";
		public const string Off = "Off";
		public const string OperationFailed = "Operation failed";
		public const string ParamaterError = "Parameter not accepted:";
		public const string Read = "Read";
		public const string ResetCalData = "Calibration data restored";
		public const string ResetToFactoryDefaults = "Resetting to factory defaults...";
		/// <summary>
		/// Ends with a space and no full stop, as does XmlSaveError, so a file path can follow
		/// directly.
		/// </summary>
		public const string SaveXmlSuccess = "The settings were saved to ";
		public const string StatusProgamFailed = "Program failed";
		public const string StatusProgramComplete = "Program complete";
		public const string StatusProgramStarted = "Program started";
		public const string StatusProgramming = "Programming...";
		public const string StatusReadComplete = "Read complete";
		public const string StatusReadStarted = "Read started";
		public const string StatusReading = "Reading...";
		public const string StatusValidating = "Validating...";
		public const string StatusValidationStarted = "Validation started";
		public const string ValAnd = "and";
		/// <summary>
		/// Ends a sentence and has no leading space, so the text joined before it has to supply the
		/// gap.
		/// </summary>
		public const string ValBattHigh = "and above the minimum battery voltage.";
		public const string ValBattLow = "and below the maximum battery voltage.";
		/// <summary>
		/// Has no trailing space, like ValAnd and ValTo, so a space must be added before the number
		/// that follows.
		/// </summary>
		public const string ValBetween = "Enter a value between";
		public const string ValFreq = "on the channel spacing.";
		public const string ValRicCode = "Enter a RIC code of up to 7 digits that is not reserved.";
		public const string ValTo = "to";
		public const string ValValidValues = "Valid values:";
		public const string Validation = "Validation";
		public const string ValidationStarted = "Comparing the values read back";
		public const string VersionNotCompatible = "The file has no version and cannot be loaded.";
		public const string XmlSaveError = "The settings could not be saved to ";
	}
}
