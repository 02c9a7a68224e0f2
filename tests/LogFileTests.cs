/*
 * Drives the main window through its Log button and its menu against a log file made by
 * StartTests.StartWithLog, then checks the file through the DupeCheck queries, the list view and
 * the in-memory QSOList. The first test closes the window and opens a new Form1 on the same static
 * MainWorker.userPathFile, so what it reads after reopening can only come from the file.
 */
using System.Linq;
using Xunit;

namespace ZalleDor.Tests
{
    public class LogFileTests
    {
        [Fact]
        public void LogButtonWritesTheContactToTheFileAndTheWindow()
        {
            using (Form1 form = StartTests.StartWithLog())
            {
                form.btnLog.PerformClick();  //No call: nothing is logged.
                Assert.Empty(QSOList.QSOlist);

                form.txtEntryBand.Text = "40";
                form.txtEntryCall.Text = "K1ABC";
                form.txtEntrySection.Text = "CT";
                form.txtEntrySerialR.Text = "12";
                form.btnLog.PerformClick();

                // Counting in the file rather than the window shows the contact was written, not
                // only displayed.
                Assert.Equal(1, DupeCheck.DupeCheckFromFile("K1ABC"));
                Assert.Equal(new[] { "K1ABC" }, StartTests.Calls(form.listViewLog));
                // The call box is cleared after logging, ready for the next contact.
                Assert.Equal("", form.txtEntryCall.Text);
            }
            using (Form1 restarted = new Form1())
            {
                restarted.Show();
                VariablesQSORecord qso = QSOList.QSOlist.Single();
                // Mode was never typed yet reads back as CW; the received serial comes from
                // txtEntrySerialR and the sent one stays empty.
                Assert.Equal(new[] { "K1ABC", "40", "CW", "CT", "12", "" }, new[] { qso.fldCall, qso.fldBand, qso.fldModeContest, qso.fldSection, qso.fldSerialNoR, qso.fldSerialNoS });
                Assert.Equal(new[] { "K1ABC" }, StartTests.Calls(restarted.listViewLog));
            }
        }

        [Fact]
        public void CallIsCheckedAgainstTheFile()
        {
            using (Form1 form = StartTests.StartWithLog("W2XYZ 20 CW ENY 1 5", "K1ABC 40 PH CT 2 6", "K1ABC 20 CW CT 3 7"))
            {
                Assert.Equal(2, DupeCheck.DupeCheckFromFile("K1ABC"));
                // K1AB is a prefix of K1ABC yet counts 0, so only a whole call matches.
                Assert.Equal(0, DupeCheck.DupeCheckFromFile("K1AB"));
                // Of the two K1ABC records the reply describes the first, record 2 on 40 PH, not
                // record 3 on 20 CW.
                Assert.Equal("Duplicate!  K1ABC at 12/10 14:05 on 40 PH, Rec# 2", DupeCheck.DetermineDuplicateInfoFromFile("K1ABC"));
            }
        }

        [Fact]
        public void RemoveAllDuplicatesKeepsTheFirstContactOfEachCall()
        {
            using (Form1 form = StartTests.StartWithLog("K1ABC 20 CW CT 1 5", "W2XYZ 20 CW ENY 2 6", "K1ABC 20 CW GERMANY 3 7", "W2XYZ 40 CW NLI 4 8"))
            {
                form.removeAllDuplicatesToolStripMenuItem.PerformClick();

                // Records 3 and 4 repeat the calls of records 1 and 2 and are dropped; the list
                // shows the newest first, so W2XYZ leads.
                Assert.Equal(new[] { "W2XYZ", "K1ABC" }, StartTests.Calls(form.listViewLog));
                Assert.Equal(1, DupeCheck.DupeCheckFromFile("W2XYZ"));
                Assert.Equal("Duplicate!  W2XYZ at 12/10 14:05 on 20 CW, Rec# 2", DupeCheck.DetermineDuplicateInfoFromFile("W2XYZ"));
                Assert.Empty(form.listBoxMults.Items);  //GERMANY went with the dupe.
                // Two remain, CT and ENY, both from the kept records.
                Assert.Equal(2, OtherMultiplierLists.TotalMultipliers());
                Assert.False(form.progressBar1.Visible);
            }
        }
    }
}
