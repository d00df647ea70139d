/*
 * Keeps the application's shared settings in one static class: one mutable property for the
 * application name, plus constants for strings, table names, file names and numeric limits. Other
 * code reads these values without creating an instance. Because const values are copied into
 * calling assemblies when they compile, changing one here takes effect there only after they are
 * rebuilt.
 */
namespace Galritro
{
	/// <summary>
	/// A static global variables and constants class.
	/// </summary>
	static public class Globals
	{
		/// <summary>
		/// Gets or sets the name of the application.
		/// </summary>
		/// <value>The name of the application.</value>
		static public string AppName { get; set; }
		public const string SyntaxError = "Syntax Error";
		public const string ERROR = "ERROR";
		public const string ProgOk = "OK";
		public const string AlphaNumericId = "CA";
		public const string NumericId = "CN";
		public const string PagerDbTableName = "DbPager";
		/// <summary>
		/// Matches only a non-empty string made entirely of digits, whitespace, hyphens, square
		/// brackets and capital U; for example "100-200 [U]" matches, while "100,200" fails on the
		/// comma.
		/// </summary>
		public const string NumericPagerRangeRegEx = @"^[\d\s\-\[\]U]+$";
		public const string RicTranslationsTableName = @"RicTranslations";
		public const string GamingRangeTableName = @"GamingRange";
		public const string WatchDogDbTableName = @"WatchDog";
		public const string HighInputTableName = @"HighInputs";
		public const string LowInputTableName = @"Input";
		public const string LowPocsagRapidTableName = @"RapidWhileHeld";
		public const string HighPocsagRapidTableName = @"HightPocsagRapid";
		public const string LowWhileHeldTableName = @"LowWhileHeld";
		public const string HighWhileHeldTableName = @"HighWhileHeld";
		public const string GalritroFileExt = ".sal";
		/// <summary>
		/// Seven characters long, equal to MaxRicChars, so the default fits that length limit.
		/// </summary>
		public const string DefaultRic = @"1234567";
		public const string SignOnId = "12-62";
		/// <summary>
		/// Both versions sit in one comma-separated string, so a caller testing a single version
		/// has to split it on commas first.
		/// </summary>
		public const string LegacyVersions = "V2.10,V2.12";
		public const string TX = @"<TX>";
		public const string RX = @"<RX>";
		/// <summary>
		/// Holds the same two characters as Cr followed by Lf, as a string ready for appending to
		/// text.
		/// </summary>
		public const string CrLf = "\r\n";
		public const string AboutFile = "about.sal";
		public const string LogoFile = "logo.sal";
		public const char Cr = '\r';
		/// <summary>
		/// A non-ASCII character, so any text carrying it needs an encoding that can represent it.
		/// </summary>
		public const char NotEqual = '≠';
		public const char EqualTo = '=';
		public const char StartOfProg = '*';
		public const char Lf = '\n';
		public const int MaxRicChars = 7;
		public const int ProgramInterval = 100;
		public const int DefaultDebounce = 500;
		public const int ReadTimeOut = 5000;
		public const int DefaultBeepLevel = 1;
		public const int MaxPresetMessages = 10;
		public const int MaxPeriodicMessages = 2;
		public const int MaxDbEntries = 100;
		public const int MaxDebounceEntries = 20;
		public const int MaxDelayRetry = 30;
		public const int MaxOnAir = 300;
		public const int MaxOffAir = 300;
		public const int MaxInputRetries = 10;
		public const int MaxTnppWatchdog = 9;
		public const int MaxTnppTranslationEntries = 8;
		public const int MaxDesktopPeriodicMsgs = 2;
		public const int MaxDesktopOptions = 9;
		public const int MaxBattV = 14;
		public const int MinBattV = 9;
		/// <summary>
		/// MinRic and MaxRic give the low and high ends of one range, 8 and 2097144.
		/// </summary>
		public const int MinRic = 8;
		public const int MaxRic = 2097144;
		public const int MaxMsgLength = 40;
		public const int MaxInputs = 16;
		public const int GamingRangeMax = 9999;
		public const int GamingRangeMin = 1;
		public const int GamingMaxRangeEntries = 32;
		public const int GamingMaxMessages = 10;
		public const int GamingMaxTxDelay = 253;
		public const int GamingMinTxDelay = 1;
		public const int GamingMaxTxCount = 253;
		public const int GamingMinTxCount = 1;
		public const int MaxRetries = 2;
		public const int MaxDuplicateAgeOut = 60;
		public const double MaxLeadIn = 10.00;
		public const double MaxLeadOut = 30.00;
		/// <summary>
		/// Unlike the integer limits above, the watchdog bounds are doubles, so the lower one can
		/// be fractional, 0.1, against 720.0 at the top.
		/// </summary>
		public const double MaxWdogTimeout = 720.0;
		public const double MinWdogTimeout = 0.1;
	}
}
