/*
 * Opens the main window with no port and checks its disconnected start: title, status and the 17
 * input entries.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Galritro.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensDisconnected()
        {
            Ui.With(form =>
            {
                Assert.Equal("Galritro Ltd. 12-62 PSD v1.0.0 < Disconnected >", form.Text);
                var inputs = Ui.Get<ComboBox>(form, "cmbInput").Items.Cast<object>().Select(i => i.ToString()).ToArray();
                // The entries run 1 to 16, then Battery, so the battery sits at index 16, as it
                // does in the Input table.
                Assert.Equal(Enumerable.Range(1, 16).Select(i => i.ToString()).Concat(new[] { "Battery" }), inputs);
                Assert.Equal("Status: Disconnected.", Ui.Get<ToolStripStatusLabel>(form, "tspStatus").Text);
                Assert.Equal(17, Ui.Data(form).Input.Count);
            });
        }
    }
}
