/*
 * Runs the main logging window around one shared in-memory log, QSOList.QSOlist. On load it starts
 * the TCP API, creates the log file if it is missing, copies every stored contact into that list,
 * and then builds the multiplier lists and section labels from it. Logging a contact writes it to
 * the file, appends it to the list and updates the multipliers one contact at a time. The band
 * text box sets Variables.currentBand, which the multiplier list, section colors and totals are
 * drawn from.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalleDor
{
    public partial class Form1 : Form
    {
        //The ARRL and RAC sections, one label each.
        private static readonly string[] Sections = ("CT EMA ME NH RI VT WMA ENY NLI NNJ NNY SNJ WNY DE EPA MDC WPA AL GA KY NC NFL PR SC SFL TN VA VI WCF " +
            "AR LA MS NM NTX OK STX WTX EB LAX ORG PAC SB SCV SDG SF SJV SV AK AZ EWA ID MT NV OR UT WWA WY MI OH WV IL IN WI " +
            "CO IA KS MN MO ND NE SD AB BC GH MB NB NL NS ONE ONN ONS PE QC SK TER").Split(' ');

        public Form1()
        {
            InitializeComponent();
            // Both list views get the same nine columns: Date is 80 pixels wide and every other
            // column is 60.
            foreach (ListView l in new ListView[] { listViewLog, listViewPrevious })
            {
                foreach (string column in "Rec# Call Band Mode Date Time Sent Rcvd Sec".Split(' '))
                {
                    l.Columns.Add(column, column == "Date" ? 80 : 60);
                }
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            N3FJPTCP.StartAPI(this);
            if (!ApplicationPath.FileExists(MainWorker.userPathFile))
            {
                MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);
            }
            // The log must be in memory before the multipliers are rebuilt from it. The section
            // labels must exist before the band text is set at the end, because that leads to
            // ShowBand.
            ReadLog();
            RebuildMultiplierLists();
            CreateSectionLabels();
            // When the saved colors and fonts cannot be read, the light theme is used.
            if (!MainWorker.ReadColorsAndFonts(""))
            {
                DarkMode.ResetLightThemeColors();
            }
            DarkMode.ColorContestConfigurable(this, listViewLog, null);
            ListMainList(20);
            txtEntryBand.Text = Variables.currentBand;  //Shows the band's multipliers.
        }

        private void ReadLog()
        {
            QSOList.QSOlist.Clear();
            DataSet ds = AccessDatabaseManager.GetDatasetResetCounter("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + MainWorker.userPathFile,
                "SELECT * FROM tblContacts ORDER BY fldPrimaryKey");
            // Rows come in primary-key order, so the end of the list holds the newest contacts,
            // which ListMainList relies on. A null column becomes "" through DBNull's ToString.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                VariablesQSORecord qso = new VariablesQSORecord();
                qso.fldCall = dr["fldCall"].ToString();
                qso.fldBand = dr["fldBand"].ToString();
                qso.fldModeContest = dr["fldModeContest"].ToString();
                qso.fldDateStr = dr["fldDateStr"].ToString();
                qso.fldTimeOnStr = dr["fldTimeOnStr"].ToString();
                qso.fldSerialNoR = dr["fldSerialNoR"].ToString();
                qso.fldSerialNoS = dr["fldSerialNoS"].ToString();
                qso.fldSection = dr["fldSection"].ToString();
                qso.fldPrimaryKey = Convert.ToInt32(dr["fldPrimaryKey"]);
                QSOList.QSOlist.Add(qso);
            }
            ds.Dispose();
        }

        private void RebuildMultiplierLists()
        {
            // Clearing first keeps a rebuild from counting contacts twice. Each contact adds its
            // band and section pair.
            OtherMultiplierLists.ClearMultiplierLists();
            foreach (VariablesQSORecord qso in QSOList.QSOlist)
            {
                OtherMultiplierLists.AddToList(qso.fldBand, qso.fldSection);
            }
        }

        private void CreateSectionLabels()
        {
            // SectionCounter is the shared index into the parallel lblSecCtl and lblSecAbbr
            // arrays, and it ends equal to the number of sections.
            MainWorker.SectionCounter = 0;
            foreach (string section in Sections)
            {
                int i = MainWorker.SectionCounter;
                Label l = new Label();
                l.Name = "lblSec" + section;
                l.Text = section;
                l.Size = new Size(38, 16);
                // Labels fill a grid seven wide, 40 by 17 pixels per cell. For example, index 9 is
                // column 2, row 1, so it sits at (680, 307).
                l.Location = new Point(600 + (i % 7) * 40, 290 + (i / 7) * 17);
                Controls.Add(l);
                MainWorker.lblSecCtl[i] = l;
                MainWorker.lblSecAbbr[i] = section;
                MainWorker.SectionCounter++;
            }
        }

        //Lists the last count contacts in the main list, the newest first.
        internal void ListMainList(int count)
        {
            // Skip keeps only the last count entries, and Reverse puts the newest first. With 25
            // contacts and a count of 20, the first 5 are skipped and contact 25 is listed first.
            // With fewer contacts than count, all of them are listed.
            MainWorker.ListCalls(listViewLog, QSOList.QSOlist.Skip(Math.Max(0, QSOList.QSOlist.Count - count)).Reverse());
        }

        private void ShowMultiplierTotals()
        {
            lblMults.Text = "Multipliers: " + OtherMultiplierLists.TotalMultipliers() + "     This band: " + OtherMultiplierLists.TotalMultipliersThisBand();
        }

        private void ShowBand()
        {
            // The list box and section colors are redrawn before the totals.
            OtherMultiplierLists.RefreshListboxForCurrentBand(this, listBoxMults, Variables.currentBand);
            OtherMultiplierLists.ColorSectionsOnLoad(this);
            ShowMultiplierTotals();
        }

        private void txtEntryBand_TextChanged(object sender, EventArgs e)
        {
            // The global band is set before ShowBand because ShowBand reads it.
            Variables.currentBand = txtEntryBand.Text;
            ShowBand();
        }

        private void txtEntryCall_TextChanged(object sender, EventArgs e)
        {
            // This runs on every keystroke in the call box.
            lblPossibleDuplicates.Text = DupeCheck.PossibleDupesFromList(txtEntryCall.Text, chkAnyPortion.Checked);
        }

        private void txtEntryCall_Leave(object sender, EventArgs e)
        {
            lblDupe.Text = DupeCheck.DupeCheckFromList(txtEntryCall.Text);
            DupeCheck.ListPrevousContacts(txtEntryCall.Text, listViewPrevious);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            DupeCheck.ListPrevousContactsIncludingPartials(txtEntrySearch.Text, listViewPrevious);
        }

        private void btnLog_Click(object sender, EventArgs e)
        {
            string call = txtEntryCall.Text.Trim();
            if (call.Length == 0) return;
            // Because of the short-circuit, the duplicate details are fetched and shown only when
            // the file already holds the call. Any answer other than Yes drops the contact.
            if (DupeCheck.DupeCheckFromFile(call) > 0 && MessageBox.Show(DupeCheck.DetermineDuplicateInfoFromFile(call) + "\r\n\r\nLog it anyway?",
                "Duplicate", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // The date and time are taken in UTC as "yyyy-MM-dd" and "HH:mm".
            DateTime now = DateTime.UtcNow;
            VariablesQSORecord qso = new VariablesQSORecord();
            qso.fldCall = call;
            qso.fldBand = txtEntryBand.Text;
            qso.fldModeContest = txtEntryMode.Text;
            qso.fldSection = txtEntrySection.Text.Trim();
            qso.fldSerialNoS = txtEntrySerialS.Text.Trim();
            qso.fldSerialNoR = txtEntrySerialR.Text.Trim();
            qso.fldDateStr = now.ToString("yyyy-MM-dd");
            qso.fldTimeOnStr = now.ToString("HH:mm");
            // The record goes to the file before it joins the in-memory list and the multiplier
            // display.
            MainWorker.AddRecord(qso, 1);
            QSOList.QSOlist.Add(qso);
            OtherMultiplierLists.AddSingleToList(qso.fldBand, qso.fldSection, this, listBoxMults);
            OtherMultiplierLists.ColorSectionsSingle(this, qso.fldSection);
            ShowMultiplierTotals();
            ListMainList(20);
            // The band and mode are not cleared, so they carry over to the next contact.
            txtEntryCall.Clear();
            txtEntrySection.Clear();
            txtEntrySerialS.Clear();
            txtEntrySerialR.Clear();
            txtEntryCall.Focus();
        }

        private void removeAllDuplicatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The multipliers, band display and main list are all redrawn after the removal.
            DupeCheck.RemoveAllDuplicatesFromFile(progressBar1);
            RebuildMultiplierLists();
            ShowBand();
            ListMainList(20);
        }

        private void resetToDarkThemeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DarkMode.VerifyResetMessage(lblResetNote)) ResetTheme(DarkMode.ResetDarkThemeColors);
        }

        private void resetToLightThemeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DarkMode.VerifyResetMessage(lblResetNote)) ResetTheme(DarkMode.ResetLightThemeColors);
        }

        //What a theme reset does once the user has confirmed it.
        internal void ResetTheme(Action reset)
        {
            reset();
            // The form is recolored before ShowBand, so the multiplier list and section labels
            // take the new theme.
            DarkMode.ColorContestConfigurable(this, listViewLog, null);
            ShowBand();
        }
    }
}
