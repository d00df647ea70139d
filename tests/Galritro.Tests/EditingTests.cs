/*
 * Drives the main window's input editing through its private controls and checks the PsdDs rows
 * behind them. Choosing an entry in cmbInput moves the low and high group boxes, their text boxes
 * and the battery volt boxes together. Clicks, key presses and validation are raised by calling
 * protected Control methods through reflection. Tests that need the unit start a PsdUnit first,
 * whose constructor waits until PsdUnit.Port exists.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Galritro.UI;
using Xunit;

namespace Galritro.Tests
{
    /// <summary>
    /// Editing the inputs on the main window, clearing the list and leaving.
    /// </summary>
    public class EditingTests
    {
        /// <summary>
        /// Casts a row of the HighInputs table to PsdDs.InputRow, the same row type as the low
        /// side's Input table; index 16 is the battery entry.
        /// </summary>
        static PsdDs.InputRow High(MainForm form, int index)
        {
            return (PsdDs.InputRow)Ui.Data(form).Tables["HighInputs"].Rows[index];
        }

        /// <summary>
        /// Clicks a check box as the user does.
        /// </summary>
        static void Click(CheckBox box)
        {
            // OnClick is protected, so reflection calls it to get the click handling and Click
            // handlers that setting Checked alone would skip.
            typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void ChoosingAnInputMovesBothSidesAndTheBatteryShowsItsVolts()
        {
            using (new PsdUnit())
            {
                Ui.With(form =>
                {
                    Ui.Connect(form);
                    // Messages go in at index 4 before anything is selected, so the text boxes can
                    // only show them if the selection moves the bindings onto that row.
                    Ui.Data(form).Input[4].Message = "low five";
                    High(form, 4).Message = "high five";
                    var input = Ui.Get<ComboBox>(form, "cmbInput");

                    // Index 4 is titled Input 5, since the group titles count from 1.
                    input.SelectedIndex = 4;
                    Assert.Equal("Low Input 5", Ui.Get<GroupBox>(form, "grpLowInputs").Text);
                    Assert.Equal("High Input 5", Ui.Get<GroupBox>(form, "grpHighInputs").Text);
                    Assert.Equal("low five", Ui.Get<TextBox>(form, "txtLowMessage").Text);
                    Assert.Equal("high five", Ui.Get<TextBox>(form, "txtHighMessage").Text);
                    Assert.False(Ui.Get<TextBox>(form, "txtMinBattV").Visible);

                    // Index 16, the last entry, is the battery; its titles change and both volt
                    // boxes appear.
                    input.SelectedIndex = 16;
                    Assert.Equal("Battery Low", Ui.Get<GroupBox>(form, "grpLowInputs").Text);
                    Assert.Equal("Battery High", Ui.Get<GroupBox>(form, "grpHighInputs").Text);
                    Assert.True(Ui.Get<TextBox>(form, "txtMinBattV").Visible && Ui.Get<TextBox>(form, "txtMaxBattV").Visible);
                    // No Ui.Validate follows, yet Input[16] already holds the text, so the message
                    // reaches the row as it is typed.
                    Ui.Get<TextBox>(form, "txtLowMessage").Text = "battery low";
                    Assert.Equal("battery low", Ui.Data(form).Input[16].Message);
                }, PsdUnit.Port);
            }
        }

        [Fact]
        public void WhileHeldIsForOneSideAndOnlyTheEightBitInputsShowIt()
        {
            using (new PsdUnit())
            {
                Ui.With(form =>
                {
                    var input = Ui.Get<ComboBox>(form, "cmbInput");
                    var panel = Ui.Get<Panel>(form, "pnlLowRapidWhileHeld");
                    var low = Ui.Get<CheckBox>(form, "chkLowWhileHeld");
                    var high = Ui.Get<CheckBox>(form, "chkHighWhileHeld");
                    input.SelectedIndex = 8;
                    Ui.Connect(form);
                    Assert.False(panel.Visible);

                    input.SelectedIndex = 7;
                    Assert.True(panel.Visible);
                    // Ticking low after high unticks high, both on screen and in HighWhileHeld row
                    // 7, so one input holds while-held on one side only.
                    Click(high);
                    Click(low);
                    Assert.False(high.Checked);
                    Assert.False((bool)Ui.Data(form).Tables["HighWhileHeld"].Rows[7][1]);

                    // On Windows the binding raises the handler when it moves the box onto input 8's
                    // ticked row from input 9 or the battery; Mono does not, so the box is ticked again.
                    foreach (var other in new[] { 8, 16 })
                    {
                        // Passing through index 0 makes every move a real change of selection,
                        // since setting SelectedIndex to its current value raises no change event.
                        input.SelectedIndex = 0;
                        input.SelectedIndex = other;
                        Assert.False(panel.Visible || Ui.Get<Panel>(form, "pnlHighRapidWhileHeld").Visible);
                        Click(low);
                        Click(low);
                        Assert.True(low.Checked);
                    }
                }, PsdUnit.Port);
            }
        }

        [Fact]
        public void RicCodeIsPaddedAndABadOneRefused()
        {
            Ui.With(form =>
            {
                // A short code such as 99 is accepted, with Validate returning false, and is
                // stored zero-padded to seven digits.
                var ric = Ui.Get<TextBox>(form, "txtHighRicCode");
                ric.Text = "99";
                Assert.False(Ui.Validate(ric));
                Assert.Equal("0000099", High(form, 0).RicCode);

                // Each refused value turns the text red as soon as it is set, before validation,
                // then cancels Validating and sets the ValRicCode error on the box.
                foreach (var bad in new[] { "2045060", "2097144", "12a" })
                {
                    ric.Text = bad;
                    Assert.Equal(Color.Red, ric.ForeColor);
                    Assert.True(Ui.Validate(ric));
                    Assert.Equal(StringLiterals.ValRicCode, Ui.Get<ErrorProvider>(form, "_ep").GetError(ric));
                }
            });
        }

        [Fact]
        public void BatteryVoltsStayInBoundsAndApart()
        {
            Ui.With(form =>
            {
                Ui.Get<ComboBox>(form, "cmbInput").SelectedIndex = 16;
                var min = Ui.Get<TextBox>(form, "txtMinBattV");
                var max = Ui.Get<TextBox>(form, "txtMaxBattV");

                // Out-of-range values are refused: 8.9 is too low for min and 14.1 too high for
                // max, while 11 and 13 pass.
                min.Text = "8.9";
                Assert.True(Ui.Validate(min));
                min.Text = "11";
                Assert.False(Ui.Validate(min));
                max.Text = "14.1";
                Assert.True(Ui.Validate(max));
                max.Text = "13";
                Assert.False(Ui.Validate(max));

                // Values too close are moved, not refused: with max at 13, min 12.95 becomes 12.8;
                // with min at 12.8, max 12.9 becomes 13.0, so each is put 0.2 from the other and
                // written with one decimal.
                min.Text = "12.95";
                Assert.False(Ui.Validate(min));
                Assert.Equal("12.8", min.Text);
                max.Text = "12.9";
                Assert.False(Ui.Validate(max));
                Assert.Equal("13.0", max.Text);
                Assert.Equal(new[] { 12.8, 13.0 }, new[] { Ui.Data(form).General[0].MinBattVoltage, Ui.Data(form).General[0].MaxBattVoltage });
            });
        }

        [Fact]
        public void EnterInAMessageBecomesASpace()
        {
            Ui.With(form =>
            {
                var key = new KeyPressEventArgs('\r');
                // OnKeyPress is protected; the handler rewrites KeyChar in the args object passed
                // in, which is checked afterwards.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Ui.Get<TextBox>(form, "txtHighMessage"), new object[] { key });
                Assert.Equal(' ', key.KeyChar);
            });
        }

        [Fact]
        public void ANumericPagerMessageWithLettersStopsProgramming()
        {
            using (new PsdUnit())
            {
                Ui.With(form =>
                {
                    Ui.Connect(form);
                    Ui.Run(form, "btnRead");
                    Ui.Data(form).Input[3].PagerTypeFk = "CN";
                    Ui.Data(form).Input[3].Message = "Door 4";
                    High(form, 16).PagerTypeFk = "CN";
                    High(form, 16).Message = "12-4 [U]";

                    // Only Low Input 4 is named in the error, so the battery's message passes the
                    // numeric check while Door 4 fails it.
                    Assert.Equal(string.Format(StringLiterals.NumericPagerFormatError, "\n\nLow Input 4\r\n\n"), Ui.Run(form, "btnProgram"));
                    Assert.DoesNotContain(Ui.List(form), line => line.Contains(StringLiterals.StatusProgramStarted));
                }, PsdUnit.Port);
            }
        }

        [Fact]
        public void ClearEmptiesTheListAndExitCloses()
        {
            using (new PsdUnit())
            {
                Ui.With(form =>
                {
                    Ui.Connect(form);
                    Assert.NotEmpty(Ui.List(form));

                    Ui.Click(form, "btnClear");
                    Assert.Empty(Ui.List(form));
                    Assert.Equal("Status: ...", Ui.Get<ToolStripStatusLabel>(form, "tspStatus").Text);

                    Ui.Menu(form, "exitToolStripMenuItem");
                    // Exit disposes the form, so Ui.With then skips its own Close.
                    Assert.True(form.IsDisposed);
                }, PsdUnit.Port);
            }
        }
    }
}
