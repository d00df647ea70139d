/*
 * Opens the main window's dialogs through their menus, edits them as a user would, and checks two
 * things: the dialog's own validation (a refused OK, red text, grid or error-provider text,
 * message boxes) and the PsdDs data set behind the form after the dialog closes. Tests that need
 * the protocol menus or the unit's frequency range start a PsdUnit and connect first; the rest run
 * on the form alone. In each test the dialog's steps are given to Ui.Then before Ui.Menu opens it.
 * The asserts that follow read only values captured inside those steps or left in the data set.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Galritro.UI;
using Xunit;

namespace Galritro.Tests
{
    /// <summary>
    /// The dialogs as the main window opens them: a value changed, OK, and seen in the data set.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Types into a grid cell as the user does; false when the grid refuses the value.
        /// </summary>
        static bool EditCell(Form dialog, string grid, int row, string column, string text)
        {
            var view = Ui.Get<DataGridView>(dialog, grid);
            view.CurrentCell = view[column, row];
            // BeginEdit(true) puts the grid into edit mode and makes EditingControl the live text
            // box. Setting its Text and then calling EndEdit runs the grid's cell validation, and
            // EndEdit returns false when the value cannot be committed.
            view.BeginEdit(true);
            view.EditingControl.Text = text;
            return view.EndEdit();
        }

        static void SetCell(Form dialog, string grid, int row, string column, object value)
        {
            var view = Ui.Get<DataGridView>(dialog, grid);
            // Assigns the cell's Value directly, with no editing control, so none of the
            // typing-time validation that EditCell goes through runs. It is used for check boxes,
            // combo columns and plain numbers.
            view[column, row].Value = value;
        }

        /// <summary>
        /// Connects to the unit and picks the protocol in Options > General, which enables its menus.
        /// </summary>
        static void UseProtocol(MainForm form, Protocol protocol)
        {
            // UseProtocol needs a unit on PsdUnit.Port. The mode combo is set by the protocol's
            // uint code and then validated before OK.
            Ui.Connect(form);
            Ui.Then(dialog =>
            {
                var modes = Ui.Get<ComboBox>(dialog, "cmbSerialMode");
                modes.SelectedValue = (uint)protocol;
                Ui.Validate(modes);
                Ui.Click(dialog, "btnOk");
            });
            Ui.Menu(form, "mnuGeneral");
        }

        [Fact]
        public void RicDatabaseEntryIsCheckedPaddedAndKept()
        {
            Ui.With(form =>
            {
                var refused = false;
                var error = "";
                Ui.Then(dialog =>
                {
                    // 2097150 is refused and leaves ValRicCode as the row's error text. The cell
                    // is then retyped as 99, and pager type and beep level are set before the
                    // final OK.
                    refused = !EditCell(dialog, "grdPagers", 7, "colRicCode", "2097150");
                    error = Ui.Get<DataGridView>(dialog, "grdPagers").Rows[7].ErrorText;
                    Ui.Click(dialog, "btnOk");
                    EditCell(dialog, "grdPagers", 7, "colRicCode", "99");
                    SetCell(dialog, "grdPagers", 7, "colPagerType", "CA");
                    SetCell(dialog, "grdPagers", 7, "colBeepLevel", 4);
                    Ui.Click(dialog, "btnOk");
                });
                Ui.Menu(form, "rICDatabaseToolStripMenuItem");

                Assert.True(refused);
                Assert.Equal(StringLiterals.ValRicCode, error);
                var entry = (PsdDs.InputRow)Ui.Data(form).Tables["DbPager"].Rows[7];
                // The RIC code typed as 99 is stored padded to seven digits, as 0000099. Row 7 of
                // the grid is row 7 of the DbPager table.
                Assert.Equal(new object[] { "CA", "0000099", 4 }, new object[] { entry.PagerTypeFk, entry.RicCode, entry.BeepLevel });
            }, "", true);
        }

        [Fact]
        public void PresetMessageIsKept()
        {
            Ui.With(form =>
            {
                Ui.Then(dialog =>
                {
                    EditCell(dialog, "grdMessages", 2, "colMessage", "Call reception");
                    Ui.Click(dialog, "btnOk");
                });
                Ui.Menu(form, "presetMessagesToolStripMenuItem1");

                // Row 2 of the messages grid is row 2 of PresetMessages.
                Assert.Equal("Call reception", Ui.Data(form).PresetMessages[2].Message);
            }, "", true);
        }

        [Fact]
        public void GamingRangeAndMessageAreKept()
        {
            using (new PsdUnit())
            {
                Ui.With(form =>
                {
                    // Gaming is chosen in General first, since choosing a protocol there is what
                    // enables its Ranges and Messages menus.
                    UseProtocol(form, Protocol.Gaming);
                    Ui.Then(dialog =>
                    {
                        SetCell(dialog, "grdRanges", 4, "colEnabled", true);
                        EditCell(dialog, "grdRanges", 4, "colLowerLimit", "100");
                        EditCell(dialog, "grdRanges", 4, "colUpperLimit", "250");
                        EditCell(dialog, "grdRanges", 4, "colRicDbEntry", "12");
                        Ui.Click(dialog, "btnOk");
                    });
                    Ui.Menu(form, "rangesToolStripMenuItem");
                    Ui.Then(dialog =>
                    {
                        EditCell(dialog, "grdMessages", 6, "colMessage", "Bingo");
                        Ui.Click(dialog, "btnOk");
                    });
                    Ui.Menu(form, "messagesToolStripMenuItem");

                    var range = Ui.Data(form).GamingRange[4];
                    // Grid row 4 lands in GamingRange[4]: enabled, limits 100 to 250, and RIC
                    // database entry 12, stored as numbers although typed as text.
                    Assert.Equal(new object[] { true, 100, 250, 12 }, new object[] { range.Enabled, range.LowerLimit, range.UpperLimit, range.RicDbEntry });
                    Assert.Equal("Bingo", Ui.Data(form).GamingMessages[6].Message);
                }, PsdUnit.Port);
            }
        }

        [Fact]
        public void RicTranslationIsCheckedAndKept()
        {
            using (new PsdUnit())
            {
                Ui.With(form =>
                {
                    UseProtocol(form, Protocol.TNPP);
                    var refused = false;
                    Ui.Then(dialog =>
                    {
                        EditCell(dialog, "grdTranslations", 1, "colRxRicCode", "4321");
                        // With the same RX code, TX 2007665 is refused while 2007672, typed next,
                        // is accepted. The RX code 4321 is kept padded as 0004321.
                        refused = !EditCell(dialog, "grdTranslations", 1, "colTxRicCode", "2007665");
                        EditCell(dialog, "grdTranslations", 1, "colTxRicCode", "2007672");
                        SetCell(dialog, "grdTranslations", 1, "colBeepLevel", 2);
                        SetCell(dialog, "grdTranslations", 1, "colPrintOnTranslation", true);
                        SetCell(dialog, "grdTranslations", 1, "colCloseAckRelay", false);
                        Ui.Click(dialog, "btnOk");
                    });
                    Ui.Menu(form, "mnuRicTranslations");

                    Assert.True(refused);
                    var translation = Ui.Data(form).RicTranslations[1];
                    Assert.Equal(new object[] { "0004321", "2007672", 2, true, false },
                        new object[] { translation.RxRicCode, translation.TxRicCode, translation.BeepLevel, translation.PrintOnTranslation, translation.CloseAckRelay });
                }, PsdUnit.Port);
            }
        }

        [Fact]
        public void AboutShowsTheNameAndVersion()
        {
            Ui.With(form =>
            {
                var text = "";
                Ui.Then(dialog =>
                {
                    // The product name and version come from two labels and are joined with a
                    // space, so the expected text reads "… 12-62 PSD 1.0.0".
                    text = Ui.Get<Label>(dialog, "lblProductName").Text + " " + Ui.Get<Label>(dialog, "lblVersion").Text;
                    Ui.Click(dialog, "btnOk");
                });
                Ui.Menu(form, "aboutToolStripMenuItem1");

                Assert.Equal("Galritro Ltd. 12-62 PSD 1.0.0", text);
            });
        }
        /// <summary>
        /// A red fore colour is how the General and watch dog dialogs mark a value they will not
        /// take, seen as soon as the text changes.
        /// </summary>
        static bool IsRed(Form dialog, string textBox)
        {
            return Ui.Get<TextBox>(dialog, textBox).ForeColor == Color.Red;
        }

        /// <summary>
        /// Selects by item value, not by index, then validates the combo so the dialog takes the
        /// choice as if the user left the box.
        /// </summary>
        static void Choose(Form dialog, string comboBox, object value)
        {
            var combo = Ui.Get<ComboBox>(dialog, comboBox);
            combo.SelectedItem = value;
            Ui.Validate(combo);
        }

        [Fact]
        public void GeneralOptionsReachTheDataSet()
        {
            Ui.With(form =>
            {
                Ui.Then(dialog =>
                {
                    Choose(dialog, "cmbDebouce", 300);
                    // Channel spacing is chosen by its long key 625, the same value later read
                    // back from ChannelSpacingFk.
                    Ui.Get<ComboBox>(dialog, "cmbChannelSpacing").SelectedValue = 625L;
                    Ui.Validate(Ui.Get<ComboBox>(dialog, "cmbChannelSpacing"));
                    Ui.Type(dialog, "txtFrequency", "150.00625");
                    Ui.Type(dialog, "txtLeadIn", "2");
                    Ui.Get<RadioButton>(dialog, "rdoBaud1200").Checked = true;
                    // Choosing no sent response is stored as the string "0" in SentResponse.
                    Ui.Get<RadioButton>(dialog, "rdoSentResponseNone").Checked = true;
                    Choose(dialog, "cmbMaxOnAir", 120);
                    // Index 5 is picked here, and the assert expects DuplicateReject to read 5.
                    Ui.Get<ComboBox>(dialog, "cmbDuplicateReject").SelectedIndex = 5;
                    Ui.Validate(Ui.Get<ComboBox>(dialog, "cmbDuplicateReject"));
                    Ui.Get<CheckBox>(dialog, "chkEnableRicDbSupport").Checked = true;
                    Ui.Click(dialog, "btnOk");
                });
                Ui.Menu(form, "mnuGeneral");

                var general = Ui.Data(form).General[0];
                // 150.00625 is taken here with spacing 625 and no unit connected, while the
                // frequency test finds the same value off its 12.5 kHz grid.
                Assert.Equal(new object[] { 300, 625L, 150.00625, 2.0, true, "0", 120, 5 },
                    new object[] { general.Debounce, general.ChannelSpacingFk, general.Frequency, general.LeadIn, general.BaudRate1200, general.SentResponse, general.MaxOnAir, general.DuplicateReject });
                // Checking RIC database support enables the main form's 1136 support menu.
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "mnu1136Support").Enabled);
            });
        }

        [Fact]
        public void FrequencyMustLieInTheUnitsRangeAndOnTheChannelSpacing()
        {
            using (new PsdUnit())
            {
                Ui.With(form =>
                {
                    // Connecting gives the General dialog the unit's frequency range. The Gaming
                    // transmission count is saved first so it can be typed back after the refused
                    // 300.
                    Ui.Connect(form);
                    var red = new bool[4];
                    var refused = new bool[2];
                    var count = Ui.Data(form).General[0].GamingTxCount;
                    Ui.Then(dialog =>
                    {
                        // 480 and 139.9875 both lie outside the unit's range, and each turns the
                        // box red.
                        Ui.Type(dialog, "txtFrequency", "480");
                        red[0] = IsRed(dialog, "txtFrequency");
                        Ui.Type(dialog, "txtFrequency", "139.9875");
                        red[1] = IsRed(dialog, "txtFrequency");
                        // 12.5 kHz spacing: 150.00625 MHz is off the grid, 150.0125 MHz on it.
                        Ui.Type(dialog, "txtFrequency", "150.00625");
                        red[2] = IsRed(dialog, "txtFrequency");
                        Ui.Click(dialog, "btnOk");
                        // The dialog still being visible after OK means it refused to close while
                        // the frequency was off the grid.
                        refused[0] = dialog.Visible;
                        Ui.Type(dialog, "txtFrequency", "150.0125");
                        red[3] = IsRed(dialog, "txtFrequency");
                        // With Gaming chosen, a transmission count outside 1..253 is refused too.
                        Ui.Get<ComboBox>(dialog, "cmbSerialMode").SelectedValue = (uint)Protocol.Gaming;
                        Ui.Type(dialog, "txtGamingTransmissionCount", "300");
                        Ui.Click(dialog, "btnOk");
                        refused[1] = dialog.Visible;
                        // Typing back the saved count clears the last error, so this OK closes the
                        // dialog and the valid 150.0125 is stored.
                        Ui.Type(dialog, "txtGamingTransmissionCount", count.ToString());
                        Ui.Click(dialog, "btnOk");
                    });
                    Ui.Menu(form, "mnuGeneral");

                    Assert.Equal(new[] { true, true, true, false }, red);
                    Assert.Equal(new[] { true, true }, refused);
                    Assert.Equal(150.0125, Ui.Data(form).General[0].Frequency);
                    Assert.Equal(count, Ui.Data(form).General[0].GamingTxCount);
                }, PsdUnit.Port);
            }
        }

        [Fact]
        public void WatchDogMessageAndTimeoutReachTheDataSet()
        {
            Ui.With(form =>
            {
                Ui.Then(dialog =>
                {
                    // Pager type is chosen by its string key, the value stored in PagerTypeFk.
                    Ui.Get<ComboBox>(dialog, "cmbLowPagerType").SelectedValue = "CA";
                    Ui.Validate(Ui.Get<ComboBox>(dialog, "cmbLowPagerType"));
                    Ui.Type(dialog, "txtRicCode", "77");
                    Ui.Type(dialog, "txtLowMessage", "Dog bark");
                    Ui.Type(dialog, "txtWdogTimeout", "2.5");
                    Ui.Click(dialog, "btnOk");
                });
                Ui.Menu(form, "mnuWatchdog");

                var watchDog = (PsdDs.InputRow)Ui.Data(form).Tables["WatchDog"].Rows[0];
                // RIC 77 is padded to 0000077. The timeout 2.5 lands in General.WatchDogFreq, not
                // in the WatchDog row.
                Assert.Equal(new object[] { "CA", "0000077", "Dog bark", 2.5 },
                    new object[] { watchDog.PagerTypeFk, watchDog.RicCode, watchDog.Message, Ui.Data(form).General[0].WatchDogFreq });
            });
        }

        [Fact]
        public void WatchDogTimeoutBoundsAndNumericPagerMessage()
        {
            Ui.With(form =>
            {
                // Each timeout is set straight into Text and mapped to whether the box turns red.
                // Per the assert, 0.05 and 720.1 are red while 0, 0.1 and 720 are not.
                var red = new[] { "0", "0.05", "0.1", "720", "720.1" };
                var refusedTimeout = false;
                var refusedMessage = false;
                Ui.Then(dialog =>
                {
                    // 123 is numeric, so at the first OK only the timeout stands in the way.
                    Ui.Type(dialog, "txtLowMessage", "123");
                    red = red.Select(timeout =>
                    {
                        Ui.Get<TextBox>(dialog, "txtWdogTimeout").Text = timeout;
                        return IsRed(dialog, "txtWdogTimeout").ToString();
                    }).ToArray();
                    // The box still holds 720.1, the last value set, so this OK is refused.
                    Ui.Click(dialog, "btnOk");
                    refusedTimeout = dialog.Visible;
                    Ui.Type(dialog, "txtWdogTimeout", "5");
                    // The watch dog pages a numeric pager unless told otherwise.
                    Ui.Type(dialog, "txtLowMessage", "Dog");
                    Ui.Click(dialog, "btnOk");
                    refusedMessage = dialog.Visible;
                    // "123-4 [5] U" is accepted, so digits with these dashes, spaces, brackets and
                    // U pass as numeric pager text where "Dog" did not.
                    Ui.Type(dialog, "txtLowMessage", "123-4 [5] U");
                    Ui.Click(dialog, "btnOk");
                });
                Ui.Menu(form, "mnuWatchdog");

                Assert.Equal(new[] { "False", "True", "False", "False", "True" }, red);
                Assert.True(refusedTimeout);
                Assert.True(refusedMessage);
                // Only the rejected "Dog" raises a message box; the refused timeout shows none.
                Assert.Equal(StringLiterals.NumericPagerError, Ui.Messages.Single());
                Assert.Equal("123-4 [5] U", ((PsdDs.InputRow)Ui.Data(form).Tables["WatchDog"].Rows[0]).Message);
            });
        }

        [Fact]
        public void DesktopPagerOptionsAndPeriodicMessagesReachTheDataSet()
        {
            Ui.With(form =>
            {
                Ui.Then(dialog =>
                {
                    // RIC mode is chosen by its int key 3. Periodic message 1 is left inactive on
                    // startup while message 2 is set active.
                    Ui.Get<ComboBox>(dialog, "cmbRicMode").SelectedValue = 3;
                    Ui.Get<CheckBox>(dialog, "chkEchoMsgs").Checked = true;
                    Ui.Get<CheckBox>(dialog, "chkEnablePeriodicMsgs").Checked = true;
                    Ui.Get<TextBox>(dialog, "txtRicPrefix").Text = "12";
                    Ui.Get<TextBox>(dialog, "txtDescriptionPeriodicMsg1").Text = "Test";
                    Ui.Get<TextBox>(dialog, "txtPeriodicMsg1").Text = "CA0123456 2 hello";
                    Ui.Get<TextBox>(dialog, "txtDescriptionPeriodicMsg2").Text = "Night";
                    Ui.Get<TextBox>(dialog, "txtPeriodicMsg2").Text = "CN1000001 4";
                    Ui.Get<CheckBox>(dialog, "chkActiveOnStartup2").Checked = true;
                    Ui.Get<TextBox>(dialog, "txtPeriodicMsgResendDelay").Text = "30";
                    Ui.Click(dialog, "btnOk");
                });
                Ui.Menu(form, "mnuDesktopPager");

                var ds = Ui.Data(form);
                var options = ds.DesktopOptions[0];
                // The RIC prefix typed as 12 is stored padded to three digits, 012.
                Assert.Equal(new object[] { 3, true, true, "012", 30 },
                    new object[] { options.RicModeFk, options.EchoDesktopMessages, options.EnablePeriodicMessages, options.RicPrefix, options.PeriodicMessageResendDelay });
                Assert.Equal(new object[] { "Test", "CA0123456 2 hello", false, "Night", "CN1000001 4", true },
                    new object[] { ds.PeriodicMessage[0].Description, ds.PeriodicMessage[0].Message, ds.PeriodicMessage[0].ActiveOnStartUp,
                        ds.PeriodicMessage[1].Description, ds.PeriodicMessage[1].Message, ds.PeriodicMessage[1].ActiveOnStartUp });
            });
        }

        [Fact]
        public void DesktopPeriodicMessagePatternAndResendDelay()
        {
            Ui.With(form =>
            {
                var errors = new string[4];
                Ui.Then(dialog =>
                {
                    var provider = Ui.Get<ErrorProvider>(dialog, "errorProvider");
                    Ui.Get<CheckBox>(dialog, "chkEnablePeriodicMsgs").Checked = true;
                    Ui.Get<TextBox>(dialog, "txtDescriptionPeriodicMsg1").Text = "One";
                    Ui.Get<TextBox>(dialog, "txtDescriptionPeriodicMsg2").Text = "Two";
                    Ui.Get<TextBox>(dialog, "txtPeriodicMsg2").Text = "cn1000001 1";
                    Ui.Get<TextBox>(dialog, "txtPeriodicMsgResendDelay").Text = "5";
                    // Each step sets one box, clicks OK and reads the error provider's text on the
                    // box named third. The steps build on one another: once step three makes
                    // message 1 valid, the resend delay of 5 set earlier is the error left. Step
                    // one fails because its RIC starts with 2, and step two because its beep level
                    // is 5.
                    var steps = new[]
                    {
                        // Pager code, a RIC starting 0 or 1, a space and a beep level 1 to 4.
                        new[] { "txtPeriodicMsg1", "CA2123456 2", "txtPeriodicMsg1" },
                        new[] { "txtPeriodicMsg1", "CA0123456 5", "txtPeriodicMsg1" },
                        new[] { "txtPeriodicMsg1", "CA0123456 1 text", "txtPeriodicMsgResendDelay" },
                        new[] { "txtPeriodicMsgResendDelay", "six", "txtPeriodicMsgResendDelay" },
                    };
                    for (var i = 0; i < steps.Length; i++)
                    {
                        Ui.Get<TextBox>(dialog, steps[i][0]).Text = steps[i][1];
                        Ui.Click(dialog, "btnOk");
                        errors[i] = provider.GetError(Ui.Get<TextBox>(dialog, steps[i][2]));
                    }
                    // 6 is taken where 5 was refused, and message 1 keeps the text from step
                    // three.
                    Ui.Get<TextBox>(dialog, "txtPeriodicMsgResendDelay").Text = "6";
                    Ui.Click(dialog, "btnOk");
                });
                Ui.Menu(form, "mnuDesktopPager");

                Assert.Equal(new[] { StringLiterals.DesktopPagerPeriodicMsgError, StringLiterals.DesktopPagerPeriodicMsgError,
                    StringLiterals.DesktopPagerResendError, StringLiterals.DesktopPagerResendError }, errors);
                Assert.Equal(6, Ui.Data(form).DesktopOptions[0].PeriodicMessageResendDelay);
                Assert.Equal("CA0123456 1 text", Ui.Data(form).PeriodicMessage[0].Message);
            });
        }
    }
}
