/*
 * Saves the connected window's settings through File > Save to a temp .sal file, changes them, and
 * loads the file back through File > Load. It checks both the restored values and the loader's
 * refusals. Each file dialog is answered by an action queued with Ui.Then before the menu click
 * that opens it, and each result is read from the last message box text in Ui.Messages. Refusals
 * are tested by rewriting the saved XML text before loading it.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Galritro.UI;
using Xunit;

namespace Galritro.Tests
{
    /// <summary>
    /// File > Save and File > Load of .sal files, with a unit connected.
    /// </summary>
    public class FileTests
    {
        /// <summary>
        /// Answers the next file dialog with the path, or cancels it when there is none.
        /// </summary>
        static void AnswerFile(MainForm form, string dialogField, string path)
        {
            // The answer runs from Ui's timer once the modal dialog is open, so it must be queued
            // before the menu item is clicked; answers are used in the order the dialogs open.
            Ui.Then(dialog =>
            {
                // The dialog is taken from the form's own field, and its private controls are
                // filled and pressed by name.
                var fileDialog = Ui.Get<FileDialog>(form, dialogField);
                if (path == null)
                    Ui.Get<Button>(fileDialog, "cancelButton").PerformClick();
                else
                {
                    Ui.Get<ComboBox>(fileDialog, "fileNameComboBox").Text = path;
                    Ui.Get<Button>(fileDialog, "openSaveButton").PerformClick();
                }
            });
        }

        static string Save(MainForm form)
        {
            var path = Path.Combine(Path.GetTempPath(), "galritro-test.sal");
            // Deleting first means whatever is read back can only come from this save.
            File.Delete(path);
            AnswerFile(form, "sfdSaveFile", path);
            Ui.Menu(form, "saveToolStripMenuItem");
            Assert.Equal(StringLiterals.SaveXmlSuccess + path, Ui.Messages[Ui.Messages.Count - 1]);
            return path;
        }

        static PsdDs.InputRow Row(MainForm form, string table, int index)
        {
            return (PsdDs.InputRow)Ui.Data(form).Tables[table].Rows[index];
        }

        [Fact]
        public void SavedSettingsComeBackOnLoad()
        {
            using (new PsdUnit())
            {
                Ui.With(form =>
                {
                    Ui.Connect(form);
                    var ds = Ui.Data(form);
                    ds.General[0].LeadIn = 2.5;
                    ds.Input[2].Message = "saved";
                    Row(form, "HighInputs", 16).Message = "battery";
                    Row(form, "DbPager", 3).RicCode = "0000333";
                    // One value is set in each of several tables (General, Input, HighInputs,
                    // DbPager, HightPocsagRapid), so the round trip covers each of them.
                    ds.Tables["HightPocsagRapid"].Rows[2][1] = true;
                    var path = Save(form);
                    Assert.Contains("<Version>1.0.0</Version>", File.ReadAllText(path));

                    // Each value is changed again so that only the load can bring it back.
                    ds.General[0].LeadIn = 0.5;
                    ds.Input[2].Message = "changed";
                    Row(form, "HighInputs", 16).Message = "";
                    Row(form, "DbPager", 3).RicCode = "1234567";
                    ds.Tables["HightPocsagRapid"].Rows[2][1] = false;
                    AnswerFile(form, "ofdOpenFile", path);
                    Ui.Menu(form, "loadToolStripMenuItem");

                    Assert.Equal(StringLiterals.LoadSuccess, Ui.Messages[Ui.Messages.Count - 1]);
                    Assert.Equal(2.5, ds.General[0].LeadIn);
                    Assert.Equal("saved", ds.Input[2].Message);
                    Assert.Equal("battery", Row(form, "HighInputs", 16).Message);
                    Assert.Equal("0000333", Row(form, "DbPager", 3).RicCode);
                    Assert.True((bool)ds.Tables["HightPocsagRapid"].Rows[2][1]);

                    // A file without the rapid and while-held rows gets them rebuilt.
                    File.WriteAllText(path, Regex.Replace(File.ReadAllText(path), "<RapidWhileHeld>.*?</RapidWhileHeld>", "", RegexOptions.Singleline));
                    AnswerFile(form, "ofdOpenFile", path);
                    Ui.Menu(form, "loadToolStripMenuItem");

                    // The rebuilt rows number eight and come back unticked, so the tick saved at
                    // row 2 is lost along with the removed element.
                    Assert.Equal(8, ds.RapidWhileHeld.Count);
                    Assert.False((bool)ds.Tables["HightPocsagRapid"].Rows[2][1]);
                }, PsdUnit.Port);
            }
        }

        [Fact]
        public void LoadRefusesAMissingOrOtherVersionAndAFrequencyOutsideTheUnit()
        {
            using (new PsdUnit())
            {
                Ui.With(form =>
                {
                    Ui.Connect(form);
                    var path = Save(form);
                    var saved = File.ReadAllText(path);
                    // Three altered copies of one save: no version, version 2.0.0, and frequency
                    // 440 turned into 500; the last case relies on the save holding exactly 440.
                    var cases = new[]
                    {
                        saved.Replace("<Version>1.0.0</Version>", ""),
                        saved.Replace("<Version>1.0.0</Version>", "<Version>2.0.0</Version>"),
                        saved.Replace("<Frequency>440</Frequency>", "<Frequency>500</Frequency>"),
                    };
                    var messages = new string[cases.Length];
                    for (var i = 0; i < cases.Length; i++)
                    {
                        File.WriteAllText(path, cases[i]);
                        AnswerFile(form, "ofdOpenFile", path);
                        // A frequency outside the unit's range asks for another file.
                        if (i == 2)
                            AnswerFile(form, "ofdOpenFile", null);
                        Ui.Menu(form, "loadToolStripMenuItem");
                        // Each case's result is the newest message box text.
                        messages[i] = Ui.Messages[Ui.Messages.Count - 1];
                    }

                    Assert.Equal(StringLiterals.VersionNotCompatible, messages[0]);
                    // The file's version comes first in NotCompatible, the program's second.
                    Assert.Equal(string.Format(StringLiterals.NotCompatible, "2.0.0", "1.0.0"), messages[1]);
                    Assert.StartsWith("Frequency does not match the UHF frequency range!", messages[2]);
                    // After the refused frequency, DefaultRic holds Not Valid Unit.
                    Assert.Equal("Not Valid Unit", Ui.Data(form).General[0].DefaultRic);
                }, PsdUnit.Port);
            }
        }
    }
}
