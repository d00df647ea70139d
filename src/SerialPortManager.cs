namespace Galritro
{
  /// <summary>
  /// This delegate is used to manage the incoming serial port data
  /// </summary>
  /// <param name="data">The data received</param>
  public delegate void RxData(string data);
}
