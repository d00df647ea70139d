/*
 * Drives the main window against a PsdUnit on a serial port and checks what connecting does: the
 * title and connect button, the protocols and menus that the unit's capability bitmap unlocks, the
 * system-settings rewrite for old firmware, and the refusal of incompatible firmware. Each test
 * starts its PsdUnit in a using block, so the unit lasts exactly as long as that test, and runs
 * its steps inside Ui.With on the main form. Where a dialog is involved, its steps are handed to
 * Ui.Then before Ui.Menu opens it.
 */
using System.Linq;
using System.Windows.Forms;
using Galritro.UI;
using Xunit;

namespace Galritro.Tests
{
    public class ConnectTests
    {
        /// <summary>
        /// Returns the Id of each row in the data set's Protocol table, in row order. The tests
        /// compare this with an expected array, so a change in the table's order fails them as
        /// surely as a missing protocol.
        /// </summary>
        static uint[] Protocols(MainForm form)
        {
            return Ui.Data(form).Protocol.Cast<PsdDs.ProtocolRow>().Select(p => p.Id).ToArray();
        }

        /// <summary>
        /// The port is chosen in the General dialog, not passed to Ui.With, so this test covers the
        /// path from port list to open connection.
        /// </summary>
        [Fact]
        public void ComPortChosenInGeneralThenConnectAndDisconnect()
        {
            using (new PsdUnit())
            {
                Ui.With(form =>
                {
                    Ui.Then(dialog =>
                    {
                        Ui.Get<ComboBox>(dialog, "cmbPorts").SelectedItem = PsdUnit.Port;
                        Ui.Click(dialog, "btnOk");
                    });
                    Ui.Menu(form, "mnuGeneral");
                    Ui.Connect(form);

                    Assert.Equal("Galritro Ltd. 12-62 PSD v1.0.0 < Connected >", form.Text);
                    Assert.Equal("Disconnect", Ui.Get<Button>(form, "btnConnectDisconnect").Text);
                    Assert.True(Ui.Get<Button>(form, "btnRead").Enabled);
                    // Capability bitmap 845: Galritro, Flex, TNPP, Gaming, store forward, desktop pager.
                    Assert.Equal(new uint[] { 1, 3, 4, 7 }, Protocols(form));
                    Assert.True(Ui.Get<ToolStripMenuItem>(form, "mnuGaming").Available);
                    Assert.True(Ui.Get<ToolStripMenuItem>(form, "mnuRicTranslations").Available);
                    Assert.True(Ui.Get<ToolStripMenuItem>(form, "mnuDesktopPager").Available);
                    Assert.True(Ui.Get<Panel>(form, "pnlLowRapidWhileHeld").Visible);

                    // The button now reads Disconnect, so this second click ends the session
                    // instead of opening a new one.
                    Ui.Click(form, "btnConnectDisconnect");
                    // The unit's reply to the reset closes the port.
                    Ui.WaitFor(() => !Ui.Get<SerialComms>(form, "_serialComms").IsPortReadyForWriting());
                    Assert.Equal("Galritro Ltd. 12-62 PSD v1.0.0 < Disconnected >", form.Text);
                });
            }
        }

        [Fact]
        public void OldFirmwareGetsItsSettingsRewrittenAndConnects()
        {
            // The string given to PsdUnit carries firmware V2.10, old enough that connecting
            // writes the system settings again before the session starts.
            using (new PsdUnit("PSD 12-62 V2.10"))
            {
                Ui.With(form =>
                {
                    Ui.Connect(form);

                    Assert.EndsWith("< Connected >", form.Text);
                    // Ui.List holds the logged exchanges. Both the settings update and the later
                    // query of the rewritten settings must appear in it.
                    Assert.Contains("<TX>UPDATING SYSTEM SETTINGS...<RX>OK", Ui.List(form));
                    Assert.Contains("<TX>*PSD_SYSTEM_SETTINGS?<RX>140.0,475.0,16,0067", Ui.List(form));
                    // Bitmap 67: Galritro, Pet and Gaming; V2.10 has no rapid or while held.
                    Assert.Equal(new uint[] { 1, 2, 7 }, Protocols(form));
                    Assert.False(Ui.Get<Panel>(form, "pnlLowRapidWhileHeld").Visible);
                }, PsdUnit.Port);
            }
        }

        [Fact]
        public void ShortVersionInTheSerialStringConnects()
        {
            using (new PsdUnit("PSD 12-62 V2.8"))
            {
                Ui.With(form =>
                {
                    Ui.Connect(form);

                    Assert.EndsWith("< Connected >", form.Text);
                    // V2.8 is 2.80, the first version with rapid and while held.
                    Assert.True(Ui.Get<Panel>(form, "pnlLowRapidWhileHeld").Visible);
                }, PsdUnit.Port);
            }
        }

        [Fact]
        public void IncompatibleFirmwareIsRefused()
        {
            // V1.50 is too old to connect at all. Exactly one message box, FirmwareNotCompatible
            // formatted with "2", is shown. The form stays disconnected and the connect button is
            // enabled again for another try.
            using (new PsdUnit("PSD 12-62 V1.50"))
            {
                Ui.With(form =>
                {
                    Ui.Connect(form);

                    Assert.Equal(string.Format(StringLiterals.FirmwareNotCompatible, "2"), Ui.Messages.Single());
                    Assert.EndsWith("< Disconnected >", form.Text);
                    Assert.True(Ui.Get<Button>(form, "btnConnectDisconnect").Enabled);
                }, PsdUnit.Port);
            }
        }
    }
}
