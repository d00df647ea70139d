using System.Windows.Forms;

namespace Galritro
{
  /// <summary>
  /// Represents the modes in which the serial port can be set to
  /// </summary>
  public enum CommsMode
  {
  	/// <summary>
		/// No said mode
    /// </summary>
    None,
    /// <summary>
    /// Programming mode
    /// </summary>
    Programming,
    /// <summary>
    /// Reading mode
    /// </summary>
    Reading
  }

  /// <summary>
  /// Represents the supported baud rates
  /// </summary>
  public enum BaudRates
  {
    /// <summary>
    /// 512 buad
    /// </summary>
    _512                      = 512,
    /// <summary>
    /// 1200 baud
    /// </summary>
    _1200                     = 1200
  }

  /// <summary>
  /// Provides values for some common amounts that the progress bar has been designed for in mind. If these values are exceeded, then nothing bad will happen.
  /// </summary>
  public enum ProgressBarMax
  {
  	/// <summary>
		/// Normal max
    /// </summary>
    Default                   = 52,
    /// <summary>
    /// When we're doing a firmware upgrade
    /// </summary>
    _1136                     = 161,
    /// <summary>
    /// When transmitting the gaming list
    /// </summary>
    Gaming                    = 205
  }
}
