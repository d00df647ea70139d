using System;

namespace Galritro
{
  /// <summary>
  /// Contains mappings for PagerTypeTable. This enum paritally represents the PagerType reference table. If new pagers are added the enum must also be amended
  /// </summary>
  public enum PagerTypeColumns
  {
    /// <summary>
    /// "Id" Unique Key for the Pager Types
    /// </summary>
    Id,
    /// <summary>
    /// "Type" Pager Type Name
    /// </summary>
    Type
  }

  /// <summary>
  /// Holds the names of the pager types
  /// </summary>
  public struct PagerType
  {
    /// <summary>
    /// Alpha numeric pager
    /// </summary>
    public const string AlphaNumeric = "Alpha Numeric";
    /// <summary>
    /// Numeric pager
    /// </summary>
    public const string Numeric = "Numeric";
  }

  /// <summary>
  /// Represents the column mappings in the ChannelSpacingTable
  /// </summary>
  public enum ChannelSpacingColumns
  {
    /// <summary>
    /// "Id" Unique Key for the Channel Spacings
    /// </summary>
    Id,
    /// <summary>
    /// e.g. "12.5 kHz"
    /// </summary>
    Spacing
  }

  /// <summary>
  /// Represents the column mappings in the GamingTable
  /// </summary>
  public enum GamingColumns
  {
    /// <summary>
    /// "Id" Unique Key for the rows
    /// </summary>
    Id,
    /// <summary>
    /// Lower limit of the range
    /// </summary>
    LowerLimit,
    /// <summary>
    /// Upper limit of the range
    /// </summary>
    UpperLimit,
    /// <summary>
    /// RIC database entry
    /// </summary>
    RicDbEntry,
    /// <summary>
    /// Enabled flag
    /// </summary>
    Enabled
  }

  /// <summary>
  /// Represents the column mappings in the GeneralTable
  /// </summary>
  public enum GeneralColumns
  {
    /// <summary>
    /// Debounce
    /// </summary>
    Debounce,
    /// <summary>
    /// Inverted TX data
    /// </summary>
    InvertTxData,
    /// <summary>
    /// Delay retry
    /// </summary>
    DelayRetry,
    /// <summary>
    /// Max on air
    /// </summary>
    MaxOnAir,
    /// <summary>
    /// Min off air
    /// </summary>
    MinOffAir,
    /// <summary>
    /// Lead in
    /// </summary>
    LeadIn,
    /// <summary>
    /// Lead out
    /// </summary>
    LeadOut,
    /// <summary>
    /// Frequency
    /// </summary>
    Frequency,
    /// <summary>
    /// Min battery voltage
    /// </summary>
    MinBattVoltage,
    /// <summary>
    /// Max battery voltage
    /// </summary>
    MaxBattVoltage,
    /// <summary>
    /// 1200 baud rate
    /// </summary>
    BaudRate1200,
    /// <summary>
    /// Sent response
    /// </summary>
    SentResponse,
    /// <summary>
    /// Watchdog frequency
    /// </summary>
    WatchDogFreq,
    /// <summary>
    /// Watchdog message
    /// </summary>
    WatchDogMessage,
    /// <summary>
    /// Deviation
    /// </summary>
    Deviation,
    /// <summary>
    /// External modulation
    /// </summary>
    ModulationExternal,
    /// <summary>
    /// Calibration data
    /// </summary>
    CalibrationData,
    /// <summary>
    /// Gaming transmission count
    /// </summary>
    GamingTxCount,
    /// <summary>
    /// Gaming transmission delay
    /// </summary>
    GamingTxDelay,
    /// <summary>
    /// Firmware settings
    /// </summary>
    FirmwareSettings,
    /// <summary>
    /// TNPP font size
    /// </summary>
    TnppFontSize,
    /// <summary>
    /// TNPP ack relay
    /// </summary>
    TnppAckRelay,
    /// <summary>
    /// TNPP print sky failures
    /// </summary>
    TnppPrintSkyFailures,
    /// <summary>
    /// TNPP watchdog
    /// </summary>
    TnppWatchdog,
    /// <summary>
    /// Store forward for 1284
    /// </summary>
    StoreForward1284,
    /// <summary>
    /// Default RIC
    /// </summary>
    DefaultRic,
    /// <summary>
    /// Duplicate reject
    /// </summary>
    DuplicateReject,
    /// <summary>
    /// Channel spacing key
    /// </summary>
    ChannelSpacingFk,
    /// <summary>
    /// Unit power level key
    /// </summary>
    UnitPowerLevelFk,
    /// <summary>
    /// Protocol key
    /// </summary>
    ProtocolFk
  }

  /// <summary>
  /// Represents the column mappings in the InputTable
  /// </summary>
  public enum InputColumns
  {
    /// <summary>
    /// "Id" Unique Key for the inputs
    /// </summary>
    Id,
    /// <summary>
    /// Beep level
    /// </summary>
    BeepLevel,
    /// <summary>
    /// RIC code
    /// </summary>
    RicCode,
    /// <summary>
    /// Message
    /// </summary>
    Message,
    /// <summary>
    /// Enabled flag
    /// </summary>
    Enabled,
    /// <summary>
    /// Transmission count
    /// </summary>
    TransmissionCount,
    /// <summary>
    /// Watchdog enabled flag
    /// </summary>
    WatchDogEnabled,
    /// <summary>
    /// Default input state key
    /// </summary>
    DefaultInputStateFk,
    /// <summary>
    /// Pager type key
    /// </summary>
    PagerTypeFk
  }

  /// <summary>
  /// Represents the different protocols that can be selected for the serial port
  /// </summary>
 public enum Protocol
  {
    /// <summary>
    /// Galritro Protocol
    /// </summary>
    Galritro = 1,
    /// <summary>
    /// PET Protocol
    /// </summary>
    Pet = 2,
    /// <summary>
    /// Flex Protocol
    /// </summary>
    Flex = 3,
    /// <summary>
    /// TNPP Protocol
    /// </summary>
    TNPP = 4,
    /// <summary>
    /// Protocol 1284
    /// </summary>
    _1284 = 5,
    /// <summary>
    /// SMS Protocol
    /// </summary>
    SMS = 6,
    /// <summary>
    /// GAMING Protocol
    /// </summary>
    Gaming = 7,
    /// <summary>
    /// Visicad Protocol
    /// </summary>
    Visicad = 8,

    /// <summary>
    /// Open Protocol
    /// </summary>
    Open_Protocol = 13,
    /// <summary>
    /// ESPA Protocol
    /// </summary>
    ESPA = 14,
    /// <summary>
    /// Scope Protocol
    /// </summary>
    Scope = 15,
    /// <summary>
    /// 1110 protocol
    /// </summary>
    _1110 = 16,
    /// <summary>
    /// Blick Protocol
    /// </summary>
    Blick = 17,
    /// <summary>
    /// Ascom Protocol
    /// </summary>
    Ascom = 18,
    /// <summary>
    /// Austco Protocol
    /// </summary>
    Austco = 19,
    /// <summary>
    /// Multitone Alpha Protocol
    /// </summary>
    MultitoneAlpha = 20,
    /// <summary>
    /// Multitone Numeric Protocol
    /// </summary>
    MultitoneNumeric = 21,
    /// <summary>
    /// Custom Match Protocol
    /// </summary>
    Custom_Match = 22,
    /// <summary>
    /// TPP Protocol
    /// </summary>
    TPP = 23,
    /// <summary>
    /// Morley Protocol
    /// </summary>
    Morley = 24,
    /// <summary>
    /// TPP Full Protocol
    /// </summary>
    TPP_FULL = 25,
    /// <summary>
    /// GPS_Pulse Protocol
    /// </summary>
    GPS_Pulse = 26,
    /// <summary>
    /// Comp1 Protocol
    /// </summary>
    Comp1 = 27,
    /// <summary>
    /// Comp2 Protocol
    /// </summary>
    Comp2 = 28,
    /// <summary>
    /// Reserved Protocol
    /// </summary>
    Reserved3 = 29,
    /// <summary>
    /// Reserved Protocol
    /// </summary>
    Reserved2 = 30,
    /// <summary>
    /// Reserved Protocol
    /// </summary>
    Reserved1 = 31,
    /// <summary>
    /// Reserved Protocol
    /// </summary>
    Reserved0 = 32,
  }

  /// <summary>
  /// Represents the capabilities bit map of the PSD
  /// </summary>
  [FlagsAttribute]
  public enum CapabilitiesBitMap : uint
  {
  	/// <summary>
		/// ID_PROT_SERIAL_GALRITRO Protocol
    /// </summary>
    Galritro      	    = 0x00000001,
    /// <summary>
    /// ID_PROT_SERIAL_PET Protocol
    /// </summary>
    Pet       	      = 0x00000002,
    /// <summary>
    /// ID_PROT_SERIAL_FLEX Protocol
    /// </summary>
    Flex            	= 0x00000004,
    /// <summary>
    /// ID_PROT_SERIAL_TNPP
    /// </summary>
    TNPP    	        = 0x00000008,
    /// <summary>
    /// ID_PROT_SERIAL_PROT_1284
    /// </summary>
    _1284             = 0x00000010,
    /// <summary>
    /// ID_PROT_SERIAL_SMS
    /// </summary>
    SMS          	    = 0x00000020,
    /// <summary>
    /// ID_PROT_SERIAL_GAMING
    /// </summary>
    Gaming   	        = 0x00000040,
    /// <summary>
    /// ID_PROT_SERIAL_VISICAD
    /// </summary>
    Visicad	          = 0x00000080,
    /// <summary>
    /// ID_CAP_STORE_FORWARD_ACKNOWLEDGE Bit 8
    /// </summary>
    StoreForward      = 0x00000100,
    /// <summary>
    /// ID_CAP_DESKTOP_PAGER RTP-4-4797
    /// </summary>
    DesktopPager      = 0x00000200,
    /// <summary>
    /// ID_CAP_SERIAL_DISABLE (no protocols) RTP-4-4494
    /// </summary>
    SerialDisable     = 0x00000400,
    /// <summary>
    /// ID_CAP_7_NEXT_AVAILABLE
    /// </summary>
    NextAvailable     = 0x00000800,
    /// <summary>
    /// bit 12 is used but is now deprecated (OPEN_PROTOCOL)
    /// </summary>
    Open_Protocol     = 0x00001000,
    /// <summary>
    /// bit 13 ID_PROT_SERIAL_ESPA
    /// </summary>
    ESPA              = 0x00002000,
    /// <summary>
    /// bit 14 ID_PROT_SERIAL_SCOPE
    /// </summary>
    Scope             = 0x00004000,
    /// <summary>
    /// bit 15 ID_PROT_SERIAL_PROT_1110
    /// </summary>
    _1110             = 0x00008000,
    /// <summary>
    /// bit16 ID_PROT_SERIAL_BLICK
    /// </summary>
    Blick             = 0x00010000,
    /// <summary>
    /// bit17 ID_PROT_SERIAL_ASCOM
    /// </summary>
    Ascom             = 0x00020000,
    /// <summary>
    /// bit18 ID_PROT_SERIAL_AUSTCO
    /// </summary>
    Austco            = 0x00040000,
    /// <summary>
    /// bit19 ID_PROT_SERIAL_MULTITONE_ALPHA
    /// </summary>
    MultitoneAlpha    = 0x00080000,
    /// <summary>
    /// bit20 ID_PROT_SERIAL_MULTITONE_NUMERIC
    /// </summary>
    MultitoneNumeric  = 0x00100000,
    /// <summary>
    /// bit21 ID_PROT_SERIAL_CUSTOM_MATCH
    /// </summary>
    Custom_Match      = 0x00200000,
    /// <summary>
    /// bit22 ID_PROT_SERIAL_TPP
    /// </summary>
    TPP               = 0x00400000,
    /// <summary>
    /// bit23 ID_PROT_SERIAL_MORLEY
    /// </summary>
    Morley            = 0x00800000,
    /// <summary>
    /// bit24 ID_PROT_SERIAL_TPP_FULL
    /// </summary>
    TPP_FULL          = 0x01000000,
    /// <summary>
    /// bit25 ID_PROT_SERIAL_GPS_PULSE
    /// </summary>
    GPS_Pulse         = 0x02000000,
    /// <summary>
    /// bit26 ID_PROT_SERIAL_COMP_1
    /// </summary>
    COMP1             = 0x04000000,
    /// <summary>
    /// bit27 ID_PROT_SERIAL_COMP_2
    /// </summary>
    COMP2             = 0x08000000,
    /// <summary>
    /// bit28 ID_PROT_SERIAL_RESERVED_3
    /// </summary>
    Reserved3         = 0x10000000,
    /// <summary>
    /// bit29 ID_PROT_SERIAL_RESERVED_2
    /// </summary>
    Reserved2         = 0x20000000,
    /// <summary>
    /// bit30 ID_PROT_SERIAL_RESERVED_1
    /// </summary>
    Reserved1         = 0x40000000,
    /// <summary>
    /// bit31 ID_PROT_SERIAL_RESERVED_0
    /// </summary>
    Reserved0         = 0x80000000,
  }

  /// <summary>
  /// Represents all the serial commands used in the PSD manager
  /// </summary>
  public enum SerialCmd
  {
    /// <summary>
    /// Get Serial Number
    /// </summary>
    SN,
    /// <summary>
    /// Get/Set Inverted TX Data
    /// </summary>
    PSD_INV_TX,
    /// <summary>
    /// Get/Set Delay Retry
    /// </summary>
    PSD_DELAY_RETRY,
    /// <summary>
    /// Get/Set Max On Air
    /// </summary>
    PSD_MAX_ON_AIR,
    /// <summary>
    /// Get/Set Min Off Air
    /// </summary>
    PSD_MIN_OFF_AIR,
    /// <summary>
    /// Get/Set Lead In
    /// </summary>
    PSD_LEAD_IN,
    /// <summary>
    /// Get Frequency currently set
    /// Set frequency. The assumption is that the frequency has been validated. We don't want it changing while we try and send the frequency so block this call and send the baud rate change afterwards
    /// </summary>
    PSD_F,
    /// <summary>
    /// Get/Set Lead Out
    /// </summary>
    PSD_LEAD_OUT,
    /// <summary>
    /// Get/Set PL value
    /// </summary>
    PSD_PL,
    /// <summary>
    /// Get/Set input retry.
    /// </summary>
    PSD_INPUT_RETRY,
    /// <summary>
    /// Get/Set	Input high
    /// Get/Set Window
    /// </summary>
    PSD_INPUT_H,
    /// <summary>
    /// Get/Set	Input low
    /// Get/Set Window
    /// </summary>
    PSD_INPUT_L,
    /// <summary>
    /// Protocol. Any call that attempts to set the baud rate needs to be added to this check list
    /// </summary>
    PSD_PROTOCOL,
    /// <summary>
    /// Debounce
    /// </summary>
    PSD_INPUT_DEBOUNCE,
    /// <summary>
    /// DB Entry. Bits 0-3 are for input 1, bits 4-7 for input 2, until 8 inputs
    /// </summary>
    PSD_DB_ENTRY,
    /// <summary>
    /// DB Message
    /// </summary>
    PSD_DB_MESSAGE,
    /// <summary>
    /// MAX BATT Voltage
    /// </summary>
    PSD_MAX_BATT_V,
    /// <summary>
    /// MIN BATT Voltage
    /// </summary>
    PSD_MIN_BATT_V,
    /// <summary>
    /// Sent Response
    /// </summary>
    PSD_SENT_RESPONSE,
    /// <summary>
    /// Drop Response
    /// </summary>
    PSD_DROP_RESPONSE,
    /// <summary>
    /// WDOG Freq
    /// </summary>
    PSD_WDOG_FREQ,
    /// <summary>
    /// Watchdog message
    /// </summary>
    PSD_WDOG_MESSAGE,
    /// <summary>
    /// Dev mode
    /// </summary>
    PSD_DEV_MODE,
    /// <summary>
    /// Modulation
    /// </summary>
    PSD_MODULATION,
    /// <summary>
    /// Reset factory settings
    /// </summary>
    PSD_FACTORY_DEFAULTS,
    /// <summary>
    /// Get/Set calibration data
    /// </summary>
    PSD_CALIBRATION_DATA,
    /// <summary>
    /// Command to get/set the gaming frequency range
    /// </summary>
    PSD_GAMING_RANGE,
    /// <summary>
    /// Command to get/set the gaming message
    /// </summary>
    PSD_GAMING_MESSAGE,
    /// <summary>
    /// Command to set the gammng transmission count
    /// </summary>
    PSD_GAMING_TXCOUNT,
    /// <summary>
    /// Command to set the gaming transmission delay
    /// </summary>
    PSD_GAMING_TXDELAY,
    /// <summary>
    /// Command to get/set the desitian unit system settings - OPEN PROTOCOL SPECIFIC!!!
    /// </summary>
    PSD_SYSTEM_SETTINGS,
    /// <summary>
    /// Command to get/set the current systems settings for SAL OPEN PROTOCOL SPECIFIC!!!
    /// </summary>
    SAL_SYSTEM_SETTINGS,
    /// <summary>
    /// Gets/Sets the TNPP options
    /// </summary>
    PSD_TNPP_OPT,
    /// <summary>
    /// Gets/Sets the TPP translations
    /// </summary>
    PSD_TNPP_TRANSLATE,
    /// <summary>
    /// Gets/Sets the Store Forward Ack on/off
    /// </summary>
    PSD_STORE_FWD,
    /// <summary>
    /// Puts the firmware into PROG mode
    /// </summary>
    PROG_MODE,
    /// <summary>
    /// Gets/Sets the desktop option switches
    /// </summary>
    PSD_DESKTOP_OPTIONS,
    /// <summary>
    /// Gets/Sets the desktop option switches
    /// </summary>
    PSD_DESKTOP_PERIODIC,
    /// <summary>
    /// Gets the population of the settings file data
    /// </summary>
    PSD_CHECKSUM_SET,
    /// <summary>
    /// Command to get/set the default RIC received
    /// </summary>
    PSD_DB_DEF_RIC,
    /// <summary>
    /// Gets/Sets the ID_PSD_RAPID switch
    /// </summary>
    PSD_RAPID,
    /// <summary>
    /// Gets/Sets the PSD_WHILEHELD
    /// The while held setting loops a single RIC repeatedly until PSD_INPUT goes inactive
    /// </summary>
    PSD_WHILEHELD,
    /// <summary>
    /// Gets/Sets PSD_DUP_REJECT option
    /// </summary>
    PSD_DUP_REJECT,
    /// <summary>
    /// Response when no commands can be sent because we're no longer in comms
    /// </summary>
    RES,
  }

  /// <summary>
  /// Represents the column mappings in the SerialModesTable
  /// </summary>
  public enum SerialModeColumns
  {
    /// <summary>
    /// "Id" Unique Key for the modes
    /// </summary>
    Id,
    /// <summary>
    /// "Protocol" E.g. 'Protocol 1284-2'
    /// </summary>
    Protocol
  }

  /// <summary>
  /// Represents the column mappings in the UnitPowerLevelTable
  /// </summary>
  public enum UnitPowerLevelColumns 
    {
    /// <summary>
    /// "Id" Unique Key for the Unit power levels
    /// </summary>
    Id,
    /// <summary>
    /// e.g. "High" or "Low"
    /// </summary>
    Level
  }

  /// <summary>
  /// Represents the column mappings in the RicTranslationsTable
  /// </summary>
  public enum RicTranslationsColumns
    {
    /// <summary>
    /// "Id" Unique Key for the rows
    /// </summary>
    Id,
    /// <summary>
    /// Incoming RIC
    /// </summary>
    RxRicCode,
    /// <summary>
    /// Transmit RIC
    /// </summary>
    TxRicCode,
    /// <summary>
    /// Beep level
    /// </summary>
    BeepLevel,
    /// <summary>
    /// Print on Translation
    /// </summary>
    PrintOnTranslation,
    /// <summary>
    /// Close Relay
    /// </summary>
    CloseAckRelay
  }
}
