/*
 * Runs Read, Program, factory reset and calibration resend from the main window against a PsdUnit,
 * whose factory file each test can alter through constructor arguments or SetFactory. Each test
 * connects, presses a button through Ui.Run, which waits for the summary message box and returns
 * its text, then checks PsdDs and the lstInfo log. Each log line pairs a sent command with its
 * reply as <TX>...<RX>.... The tests expect the latest exchange at index 0 of that log.
 */
using System.Linq;
using System.Windows.Forms;
using Galritro.UI;
using Xunit;

namespace Galritro.Tests
{
    /// <summary>
    /// Read, Program, factory reset and calibration restore from the main window, on the unit
    /// stand-in.
    /// </summary>
    public class UnitJobTests
    {
        /// <summary>
        /// Connects and reads, comparing the trimmed summary; most tests here start from this.
        /// </summary>
        static void ConnectAndRead(MainForm form, string summary = "Read complete 0 read errors")
        {
            Ui.Connect(form);
            Assert.Equal(summary, Ui.Run(form, "btnRead").Trim());
        }

        static PsdDs.InputRow Row(MainForm form, string table, int index)
        {
            return (PsdDs.InputRow)Ui.Data(form).Tables[table].Rows[index];
        }

        [Fact]
        public void ReadFillsEverySettingTheUnitReports()
        {
            // Each argument replaces the factory line of that name. The assertions below trace
            // them: PSD_F=15001250 reads as 150.0125, debounce 3 as 300, watchdog frequency 120 as
            // 2.0, and rapid 005,128 as while-held rows 0 and 2 ticked plus high rapid row 7.
            using (new PsdUnit(null, null, "PSD_LEAD_IN=2.5", "PSD_F=15001250,625,", "PSD_INPUT_DEBOUNCE=3",
                "PSD_RAPID=005,128", "PSD_TNPP_OPT=0,5,O,S", "PSD_WDOG_MESSAGE=cn0000777 3 wd", "PSD_WDOG_FREQ=120",
                "PSD_INPUT_H[]=1,1,3,0,CN0000123 2 55", "PSD_INPUT_L[]=0,0,2,1,CA0000456 4 low",
                "PSD_DB_ENTRY[]=CA0000042 3", "PSD_DB_MESSAGE[]=preset", "PSD_TNPP_TRANSLATE[]=0000011,0000022,2,1,0",
                "PSD_DESKTOP_OPTIONS=2,N,1,1,1,0,9,1,123", "PSD_DESKTOP_PERIODIC[]=desc,CA0123456 2 hi",
                "PSD_GAMING_RANGE[]=1,0100,0200,7", "PSD_GAMING_MESSAGE[]=4,win", "PSD_GAMING_TXCOUNT=9"))
            {
                Ui.With(form =>
                {
                    ConnectAndRead(form);

                    var ds = Ui.Data(form);
                    var general = ds.General[0];
                    Assert.Equal(2.5, general.LeadIn);
                    Assert.Equal(150.0125, general.Frequency);
                    Assert.Equal(625L, general.ChannelSpacingFk);
                    Assert.Equal(300, general.Debounce);
                    Assert.Equal(5, general.TnppWatchdog);
                    Assert.Equal('S', general.TnppFontSize);
                    Assert.Equal(2.0, general.WatchDogFreq);
                    Assert.True(general.BaudRate1200);
                    Assert.Equal(9, general.GamingTxCount);
                    Assert.Equal(new[] { true, false, true, false }, ds.RapidWhileHeld.Cast<PsdDs.RapidWhileHeldRow>().Take(4).Select(r => r.Enabled));
                    Assert.True((bool)ds.Tables["HightPocsagRapid"].Rows[7][1]);

                    // The high input line fills every column of HighInputs row 16, with the pager
                    // type, RIC, beep level and message split out of its last field.
                    var high = Row(form, "HighInputs", 16);
                    Assert.Equal(new object[] { true, true, 3, 0, "CN", "0000123", 2, "55" },
                        new object[] { high.Enabled, high.WatchDogEnabled, high.TransmissionCount, high.DefaultInputStateFk, high.PagerTypeFk, high.RicCode, high.BeepLevel, high.Message });
                    // Assertions pick late rows such as DbPager 99 and GamingRange 31, so the read
                    // must have filled those rows too.
                    Assert.Equal("0000456", Row(form, "Input", 15).RicCode);
                    Assert.Equal("low", Ui.Get<TextBox>(form, "txtLowMessage").Text);
                    // The lowercase cn prefix and the level are stripped from the watchdog
                    // message, leaving RIC 0000777 and text wd.
                    Assert.Equal("0000777 wd", Row(form, "WatchDog", 0).RicCode + " " + Row(form, "WatchDog", 0).Message);
                    Assert.Equal("CA0000042", Row(form, "DbPager", 99).PagerTypeFk + Row(form, "DbPager", 99).RicCode);
                    Assert.Equal("preset", ds.PresetMessages[9].Message);
                    Assert.Equal("0000022", ds.RicTranslations[7].TxRicCode);
                    Assert.Equal("123", ds.DesktopOptions[0].RicPrefix);
                    // The periodic message keeps its whole text, prefix and level included, unlike
                    // the input and watchdog messages.
                    Assert.Equal("CA0123456 2 hi", ds.PeriodicMessage[1].Message);
                    Assert.Equal(200, ds.GamingRange[31].UpperLimit);
                    Assert.Equal("win", ds.GamingMessages[9].Message);
                    Assert.Equal("Status: Read complete", Ui.Get<ToolStripStatusLabel>(form, "tspStatus").Text);
                    // A successful read enables Program.
                    Assert.True(Ui.Get<Button>(form, "btnProgram").Enabled);
                }, PsdUnit.Port);
            }
        }
        [Fact]
        public void ProgramWritesTheEditsChecksThemAndLeavesThemOnTheUnit()
        {
            using (new PsdUnit())
            {
                // The trailing true passed to Ui.With sets Support1136 before the window opens.
                Ui.With(form =>
                {
                    ConnectAndRead(form);
                    var ds = Ui.Data(form);
                    // Ui.Type validates after typing, so 321 is stored padded and comes back as
                    // 0000321.
                    Ui.Type(form, "txtLowRicCode", "321");
                    // This is set without validation, unlike the RIC code, and the read-back shows
                    // it still reached the unit.
                    Ui.Get<TextBox>(form, "txtHighMessage").Text = "high one";
                    // Ticked as a click does, with no validation after it.
                    Ui.Get<CheckBox>(form, "chkLowPocsagRapid").Checked = true;
                    ds.General[0].LeadIn = 1.5;
                    Row(form, "WatchDog", 0).Message = "dog";
                    Row(form, "DbPager", 5).RicCode = "0000555";
                    ds.PresetMessages[3].Message = "third";

                    Assert.Equal("Program complete 0 validation errors", Ui.Run(form, "btnProgram").Trim());
                    // Programming mode is entered again only once the checksum is answered.
                    Ui.WaitFor(() => Ui.List(form)[0] == "<TX>**PROG_MODE=1<RX>OK");
                    // The DB entry command carries the row index, then the pager type, RIC and a
                    // level, all from DbPager row 5.
                    Assert.Contains("<TX>*PSD_DB_ENTRY=5,CN0000555 1<RX>OK", Ui.List(form));

                    // The values are changed again locally, so the read that follows proves the
                    // unit kept what was programmed.
                    ds.General[0].LeadIn = 0.5;
                    Row(form, "Input", 0).RicCode = "1234567";
                    ds.PresetMessages[3].Message = "";
                    Assert.Equal("Read complete 0 read errors", Ui.Run(form, "btnRead").Trim());
                    Assert.Equal(1.5, ds.General[0].LeadIn);
                    Assert.Equal("0000321", Row(form, "Input", 0).RicCode);
                    Assert.Equal("high one", Row(form, "HighInputs", 0).Message);
                    // The low rapid tick on input 0 comes back as while-held row 0.
                    Assert.True(ds.RapidWhileHeld[0].Enabled);
                    Assert.Equal("dog", Row(form, "WatchDog", 0).Message);
                    Assert.Equal("third", ds.PresetMessages[3].Message);
                }, PsdUnit.Port, true);
            }
        }

        [Fact]
        public void ProgramWithGamingWritesRangesMessagesCountAndDelay()
        {
            using (new PsdUnit())
            {
                Ui.With(form =>
                {
                    ConnectAndRead(form);
                    var ds = Ui.Data(form);
                    // Protocol.Gaming is stored as a uint in ProtocolFk.
                    ds.General[0].ProtocolFk = (uint)Protocol.Gaming;
                    var range = ds.GamingRange[3];
                    range.Enabled = true;
                    range.LowerLimit = 49;
                    range.UpperLimit = 64;
                    range.RicDbEntry = 5;
                    ds.GamingMessages[1].Message = "jackpot";
                    ds.General[0].GamingTxCount = 7;
                    ds.General[0].GamingTxDelay = 20;

                    Assert.Equal("Program complete 0 validation errors", Ui.Run(form, "btnProgram").Trim());
                    var list = Ui.List(form);
                    // Range index 3 goes out as 03 and both limits as four digits, 49 as 0049 and
                    // 64 as 0064, followed by DB entry 5.
                    Assert.Contains("<TX>*PSD_GAMING_RANGE=03,1,0049,0064,5<RX>OK", list);
                    Assert.Contains("<TX>*PSD_GAMING_MESSAGE=1,0,jackpot<RX>OK", list);
                    Assert.Contains("<TX>*PSD_GAMING_TXCOUNT=7<RX>OK", list);
                    Assert.Contains("<TX>*PSD_GAMING_TXDELAY=20<RX>OK", list);
                }, PsdUnit.Port, true);
            }
        }

        [Fact]
        public void FactoryResetRereadsTheUnitsFactoryValues()
        {
            using (var unit = new PsdUnit())
            {
                Ui.With(form =>
                {
                    ConnectAndRead(form);
                    // The factory file changes only after the first read, so LeadIn 3.5 can come
                    // only from the reread that follows the reset.
                    unit.SetFactory("PSD_LEAD_IN=3.5");

                    Ui.Menu(form, "mnuResetToFactoryDefaults");
                    // Message [0] is the first read's summary, [1] is the factory-defaults notice,
                    // and [2] is the summary of the read that follows the reset.
                    Ui.WaitFor(() => Ui.Messages.Count == 3);
                    Assert.Equal(StringLiterals.FactoryDefaults, Ui.Messages[1]);
                    Assert.Equal("Read complete 0 read errors", Ui.Messages[2].Trim());
                    Assert.Equal(3.5, Ui.Data(form).General[0].LeadIn);
                }, PsdUnit.Port);
            }
        }

        [Fact]
        public void CalibrationDataIsRestoredAndReadBack()
        {
            using (new PsdUnit())
            {
                Ui.With(form =>
                {
                    ConnectAndRead(form);
                    Ui.Data(form).General[0].CalibrationData = "11,22,33";

                    Ui.Menu(form, "mnuResendCalData");
                    Ui.WaitFor(() => Ui.Get<ToolStripStatusLabel>(form, "tspStatus").Text == "Status: " + StringLiterals.ResetCalData);
                    // The newest exchange is the calibration query answered with the same three
                    // values, so they reached the unit.
                    Assert.Equal("<TX>*PSD_CALIBRATION_DATA?<RX>11,22,33", Ui.List(form)[0]);
                }, PsdUnit.Port);
            }
        }

        [Fact]
        public void ReadCountsARefusedQueryInItsSummary()
        {
            // A bare name blanks that factory line, so the unit refuses the lead-out query.
            using (new PsdUnit(null, null, "PSD_LEAD_OUT"))
            {
                Ui.With(form =>
                {
                    Ui.Connect(form);
                    var summary = Ui.Run(form, "btnRead");
                    // The read still completes; the refusal is counted, and the summary names it
                    // along with the query.
                    Assert.StartsWith("Read complete 1 read errors", summary);
                    Assert.Contains(StringLiterals.CommandUnrecognisedError + " *PSD_LEAD_OUT?", summary);
                }, PsdUnit.Port);
            }
        }

        [Fact]
        public void ProgramFailsWhenAWriteIsRefusedThreeTimes()
        {
            using (new PsdUnit())
            {
                Ui.With(form =>
                {
                    ConnectAndRead(form);
                    // With an empty value the write goes out as *PSD_SENT_RESPONSE= and is
                    // answered ERROR.
                    Ui.Data(form).General[0].SentResponse = "";

                    var summary = Ui.Run(form, "btnProgram");
                    Assert.StartsWith(StringLiterals.StatusProgamFailed, summary);
                    Assert.Contains("<TX>*PSD_SENT_RESPONSE=<RX>ERROR", summary);
                    // The same refused write appears exactly three times in the log before
                    // programming gives up.
                    Assert.Equal(3, Ui.List(form).Count(line => line == "<TX>*PSD_SENT_RESPONSE=<RX>ERROR"));
                    Assert.Equal("Status: " + StringLiterals.StatusProgamFailed, Ui.Get<ToolStripStatusLabel>(form, "tspStatus").Text);
                }, PsdUnit.Port);
            }
        }

        [Fact]
        public void AUnitThatStopsAnsweringTimesOut()
        {
            using (var unit = new PsdUnit())
            {
                Ui.With(form =>
                {
                    Ui.Connect(form);
                    // Pause sends STOP to the socat process, so the link stays in place but
                    // nothing answers; Dispose sends CONT before TERM so that the process can end.
                    unit.Pause(true);

                    Assert.Equal(StringLiterals.DeviceNotResponding, Ui.Run(form, "btnRead"));
                    Assert.Contains(StringLiterals.OperationFailed, Ui.List(form)[0]);
                    // After the timeout the connect button is usable again.
                    Assert.True(Ui.Get<Button>(form, "btnConnectDisconnect").Enabled);
                }, PsdUnit.Port);
            }
        }

        [Fact]
        public void AMalformedInputReplyEndsTheRead()
        {
            // The high input line answers with text that is not a valid reply.
            using (new PsdUnit(null, null, "PSD_INPUT_H[]=garbage"))
            {
                Ui.With(form =>
                {
                    Ui.Connect(form);

                    // The first high input query, index 1, gets the bad reply; the message quotes
                    // the reply and then the exchange, and the log shows that the operation
                    // failed.
                    Assert.Equal("garbage is not in the correct format. <TX>*PSD_INPUT_H?=1<RX>garbage", Ui.Run(form, "btnRead"));
                    Assert.Contains(StringLiterals.OperationFailed, Ui.List(form)[0]);
                }, PsdUnit.Port);
            }
        }
    }
}
