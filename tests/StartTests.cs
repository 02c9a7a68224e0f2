/*
 * Provides the start-up helpers shared by the test classes and a test that the window lists an
 * existing log. Each start points the static MainWorker.userPathFile at a fresh temporary folder,
 * fills the file through MainWorker.AddRecord and only then opens Form1, so the window reads what
 * was just written.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalleDor.Tests
{
    /// <summary>
    /// All tests share static state (MainWorker.userPathFile, QSOList.QSOlist,
    /// Variables.currentBand), which is why the assembly turns off parallel test runs.
    /// </summary>
    public class StartTests
    {
        //Makes a log file of "call band mode section sent rcvd" contacts in a new folder and starts the main window on it.
        //With no contacts there is no log file: the program creates it.
        internal static Form1 StartWithLog(params string[] contacts)
        {
            // A new GUID folder per start keeps each test's log file apart.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            MainWorker.userPathFile = Path.Combine(folder, "LogData.mdb");
            if (contacts.Length > 0) MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);
            foreach (string contact in contacts)
            {
                // Fields are split on single spaces, so no field may contain one.
                string[] f = contact.Split(' ');
                MainWorker.AddRecord(new VariablesQSORecord { fldCall = f[0], fldBand = f[1], fldModeContest = f[2], fldSection = f[3],
                    fldSerialNoS = f[4], fldSerialNoR = f[5], fldDateStr = "2026-12-10", fldTimeOnStr = "14:05" }, 1);
            }
            // Set before the form is built so every test starts on band 20.
            Variables.currentBand = "20";
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        /// <summary>
        /// Sub-item 1 is the call; sub-item 0 holds the record number.
        /// </summary>
        internal static string[] Calls(ListView l)
        {
            return l.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
        }

        [Fact]
        public void StartListsTheContactsOfTheLogFile()
        {
            using (Form1 form = StartWithLog("K1ABC 20 CW CT 1 5", "W2XYZ 40 PH ENY 2 7"))
            {
                Assert.Equal(new[] { "W2XYZ", "K1ABC" }, Calls(form.listViewLog));
                // Columns run record number, call, band, mode, date, time, sent serial, received
                // serial, section; the last contact added is listed first.
                Assert.Equal(new[] { "2", "W2XYZ", "40", "PH", "2026-12-10", "14:05", "2", "7", "ENY" },
                    form.listViewLog.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                Assert.Equal(2, QSOList.QSOlist.Count);
            }
        }
    }
}
