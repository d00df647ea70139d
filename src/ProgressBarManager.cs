using System.Windows.Forms;

namespace Galritro
{
  /// <summary>
  /// This delegate type handles the progressbar process
  /// </summary>
  public delegate void ProcessData();
}
