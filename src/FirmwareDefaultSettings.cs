using System;

namespace Galritro
{
	/// <summary>
	/// Firmware limits and the serial string shared across the application; every setter overwrites
	/// the value for all callers.
	/// </summary>
	public static class FirmwareDefaultSettings
    {
		static string _sn = string.Empty;
		static double _freqMin = 140.0;
		static double _freqMax = 475.0;
		static int _maxInputs = 16;
		static uint _capabilitiesBitmap = 1;

		public static double FreqMin{ get { return _freqMin; } set { _freqMin = value;} }
		public static double FreqMax{ get { return _freqMax; } set { _freqMax = value;} }
		public static int MaxInputs{ get { return _maxInputs; } set { _maxInputs = value;} }
		public static uint CapabilitiesBitmap{ get { return _capabilitiesBitmap; } set { _capabilitiesBitmap = value;} }
		public static string SN{ get { return _sn; } set { _sn = value;} }
		public static double FirmwareVersion
		{
			get 
			{
				double fwVersion = 0.0;
				// The version text follows " V" in SN; with SN " V1.23" this gives 1.23, Major 1 and
				// Minor 23. SN is padded with spaces so that a shorter version such as " V2.8" is
				// read without running past its end.
				if (!String.IsNullOrEmpty(SN))
				{
					int startVersion = SN.IndexOf(" V");
					if (startVersion >= 0)
						double.TryParse(SN.PadRight(startVersion + 6).Substring(startVersion + 2,4),out fwVersion);
				}
				
				return fwVersion;
			}
		}
		public static int Major
		{
			get 
			{
				// -1 is returned for an empty SN or one without " V"; a failed parse yields 0.
				int major = -1;
				if (!String.IsNullOrEmpty(SN))
				{
					int startVersion = SN.IndexOf(" V");
					if (startVersion >= 0)
						int.TryParse(SN.PadRight(startVersion + 3).Substring(startVersion + 2,1),out major);
				}
				
				return major;
			}
		}
		public static int Minor
		{
			get 
			{
				int minor = -1;
				if (!String.IsNullOrEmpty(SN))
				{
					int startVersion = SN.IndexOf(" V");
					// Minor skips the major digit and the dot, reading two characters from offset
					// 4; a one-digit minor at the end of SN is read alone.
					if (startVersion >= 0)
						int.TryParse(SN.PadRight(startVersion + 6).Substring(startVersion + 4,2),out minor);
				}
				
				return minor;
			}
		}
    }
}
