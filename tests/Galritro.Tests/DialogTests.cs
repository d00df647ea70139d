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
            view.BeginEdit(true);
            view.EditingControl.Text = text;
            return view.EndEdit();
        }

        static void SetCell(Form dialog, string grid, int row, string column, object value)
        {
            var view = Ui.Get<DataGridView>(dialog, grid);
            view[column, row].Value = value;
        }

        /// <summary>
        /// Connects to the unit and picks the protocol in Options > General, which enables its menus.
        /// </summary>
        static void UseProtocol(MainForm form, Protocol protocol)
        {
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
                    text = Ui.Get<Label>(dialog, "lblProductName").Text + " " + Ui.Get<Label>(dialog, "lblVersion").Text;
                    Ui.Click(dialog, "btnOk");
                });
                Ui.Menu(form, "aboutToolStripMenuItem1");

                Assert.Equal("Galritro Ltd. 12-62 PSD 1.0.0", text);
            });
        }
    }
}
