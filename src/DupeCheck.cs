/*
 * Finds contacts already logged with a given call, either by querying the Access log file through
 * a Jet OLE DB connection or by scanning the in-memory QSOList.QSOlist. The SQL helpers build a
 * COUNT or SELECT string with quote-escaped values and run it through CheckifDupe or
 * AccessDatabaseManager; CheckifDupe's queries run under a shared lock. The list-based methods
 * fill QSOListTemp.QSOlistTemp for display in a ListView or return a text message.
 * RemoveAllDuplicatesFromFile rewrites the log file from the in-memory list after removing
 * repeated calls, so the list and the file end up holding the same records.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZalleDor
{
    class DupeCheck
    {
        /// <summary>
        /// Lock object taken by every CheckifDupe call so database counts run one at a time; the
        /// list-based methods here do not take it.
        /// </summary>
        static private object SpinLock = new object();

        /// <summary>
        /// Returns the number of logged contacts whose call equals CallToCheck, or -1 when the log
        /// file cannot be read. Only the call is compared; band, mode and time are ignored.
        /// </summary>
        public static int DupeCheckFromFile(string CallToCheck)
        {
            return CallOnly(CallToCheck);   //Check for dupe just on call.
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL string literal; for
        /// example O'X becomes O''X. Null is returned as null, which string concatenation then adds
        /// as nothing.
        /// </summary>
        private static string Quote(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        private static int CallOnly(string CallToCheck)
        {
            return CheckifDupe("SELECT COUNT(*) FROM tblcontacts where fldCall = '" + Quote(CallToCheck) + "'");
        }

        /// <summary>
        /// These variants add exact matches on the band, mode-contest, or date and time string
        /// fields to the same call count.
        /// </summary>
        private static int CallBand(string CallToCheck, string BandToCheck)
        {
            return CheckifDupe("SELECT COUNT(*) FROM tblcontacts where fldCall = '" + Quote(CallToCheck) + "' and fldBand = '" + Quote(BandToCheck) + "'");
        }

        private static int CallBandModeContest(string CallToCheck, string BandToCheck, string ModeContestToCheck)
        {
            return CheckifDupe("SELECT COUNT(*) FROM tblcontacts where fldCall = '" + Quote(CallToCheck) + "' " +
                "and fldBand = '" + Quote(BandToCheck) + "' and fldModeContest = '" + Quote(ModeContestToCheck) + "'");
        }

        private static int CallModeContest(string CallToCheck, string ModeContestToCheck)
        {
            return CheckifDupe("SELECT COUNT(*) FROM tblcontacts where fldCall = '" + Quote(CallToCheck) + "' and fldModeContest = '" + Quote(ModeContestToCheck) + "'");
        }

        private static int CallDateTime(string CallToCheck, string DateToCheck, string TimeToCheck)
        {
            return CheckifDupe("SELECT COUNT(*) FROM tblcontacts where fldCall = '" + Quote(CallToCheck) + "' " +
            "and fldDateStr = '" + Quote(DateToCheck) + "' and fldTimeOnStr = '" + Quote(TimeToCheck) + "'");
        }

        /// <summary>
        /// Runs a COUNT query and returns the first column of the first row, or -1 after showing an
        /// error. The lock covers both the file check and the query, so two dupe checks never open
        /// the file at once. A missing file skips the query and falls through to the connection
        /// message; any exception during the query shows the access error instead.
        /// </summary>
        private static int CheckifDupe(string SQLCommand)
        {
            lock (SpinLock)
            {
                if (ApplicationPath.FileExists(MainWorker.userPathFile))
                {
                    try
                    {
                        DataSet ds = AccessDatabaseManager.GetDatasetResetCounter("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + MainWorker.userPathFile, SQLCommand);
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            // COUNT(*) yields one row, so the loop returns on its first pass.
                            return Convert.ToInt32(dr[0]);
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Dupe Check Error.  Error accessing\r\n\r\n" + MainWorker.userPathFile, "Dupe Check Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return -1;
                    }
                }
            }
            MessageBox.Show("Unable to connect to " + MainWorker.userPathFile, "Unable to read database.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return -1;
        }

        /// <summary>
        /// Keeps the first contact for each call and drops every later one with the same call,
        /// regardless of band or mode. It then recreates the Access file and writes the remaining
        /// records back in order. The in-memory list is changed in place, so both the on-screen log
        /// and the file lose the removed contacts.
        /// </summary>
        public static void RemoveAllDuplicatesFromFile(ProgressBar p)
        {
            p.Value = 0;
            p.Maximum = QSOList.QSOlist.Count;
            p.Visible = true;
            for (int i = 0; i < QSOList.QSOlist.Count; i++)
            {
                // Maximum is reset on each pass because removals shrink the list while the loop
                // runs; for example, a list of 10 that loses 3 repeats ends with Maximum 7.
                p.Maximum = QSOList.QSOlist.Count;
                p.Value = i;
                // Only entries after i are compared, so the earlier occurrence is the one kept.
                for (int j = i + 1; j < QSOList.QSOlist.Count; j++)
                {
                    if (QSOList.QSOlist[j].fldCall == QSOList.QSOlist[i].fldCall)
                    {
                        QSOList.QSOlist.RemoveAt(j);
                        // After RemoveAt, the next item slides into index j, so j is stepped back
                        // to examine it on the next pass. Without this, three equal calls in a row
                        // would leave two behind: the third would slip past once the list shrinks.
                        j = j - 1;
                    }
                }
            }
            // The file is recreated empty, AddRecord writes each remaining contact, and the
            // connection is closed only after the last record.
            MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);
            int cnt = 0;
            p.Value = 0;
            p.Maximum = QSOList.QSOlist.Count;
            foreach (VariablesQSORecord qso in QSOList.QSOlist)
            {
                p.Value = cnt;
                MainWorker.AddRecord(qso, 1);
                cnt++;
            }
            AccessDatabaseManager.CloseMDBConnection();
            p.Visible = false;
        }

        /// <summary>
        /// Fills QSOListTemp.QSOlistTemp with every contact whose call equals CallToCheck and
        /// passes the count to ListCallsInTempList to display in l. The scan runs over a ToArray
        /// copy, so the list can change during the loop without breaking enumeration; any exception
        /// ends the method quietly.
        /// </summary>
        public static void ListPrevousContacts(string CallToCheck, ListView l)
        {
            try
            {
                QSOListTemp.QSOlistTemp.Clear();
                foreach (VariablesQSORecord qso in QSOList.QSOlist.ToArray())
                {
                    if (qso.fldCall == CallToCheck)
                    {
                        QSOListTemp.QSOlistTemp.Add(qso);
                    }
                }
                MainWorker.ListCallsInTempList(l, QSOListTemp.QSOlistTemp.Count);
            }
            catch { }
        }

        /// <summary>
        /// Lists matching contacts for one or several space-separated calls. With a single call, a
        /// record matches when its call contains the text anywhere, so 1AB finds both K1ABC and
        /// W1ABD; with two or more calls, each must match exactly. Parts are scanned from last to
        /// first, so records for the last call typed appear first in the temp list. An empty
        /// CallToCheck leaves the temp list and the view untouched.
        /// </summary>
        public static void ListPrevousContactsIncludingPartials(string CallToCheck, ListView l)
        {
            try
            {
                if (CallToCheck.Length > 0)
                {
                    bool MatchAnyPortion = true;  //A single call is matched on any portion; several calls are matched exactly.

                    string[] CallParts = CallToCheck.Split(' ');
                    if (CallParts.Length > 1) MatchAnyPortion = false;

                    QSOListTemp.QSOlistTemp.Clear();

                    for (int i = CallParts.Length - 1; i > -1; i--)
                        foreach (VariablesQSORecord qso in QSOList.QSOlist)
                        {
                            if (MatchAnyPortion)
                            {
                                if (qso.fldCall.IndexOf(CallParts[i]) > -1)
                                {
                                    QSOListTemp.QSOlistTemp.Add(qso);
                                }
                            }
                            else
                            {
                                if (qso.fldCall == CallParts[i])
                                {
                                    QSOListTemp.QSOlistTemp.Add(qso);
                                }
                            }
                        }
                    MainWorker.ListCallsInTempList(l, QSOListTemp.QSOlistTemp.Count);
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds a duplicate message from the first row in the Access file for the call. Columns
        /// are read by position: 3 for the call, 16 and 63 for date and time, 2 and 29 joined for
        /// the band and mode text, and 65 for the record number. The table's column order must
        /// therefore stay fixed. At least one matching row must exist, or Rows[0] throws, and
        /// nothing here catches it.
        /// </summary>
        static public string DetermineDuplicateInfoFromFile(string CallToCheck)
        {
            string SQLCommand = "";
            SQLCommand = "SELECT * FROM tblcontacts where fldCall = '" + Quote(CallToCheck) + "'";
            DataSet ds;
            ds = AccessDatabaseManager.GetDatasetResetCounter("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + MainWorker.userPathFile, SQLCommand);
            string strCallAt = ds.Tables[0].Rows[0].ItemArray[3].ToString() + " at ";
            string strDateOn = ds.Tables[0].Rows[0].ItemArray[16].ToString();
            string TimeOn = ds.Tables[0].Rows[0].ItemArray[63].ToString();
            DateTime OutDateTime = Convert.ToDateTime("1900-01-01");
            // The date and time strings are parsed together and reformatted as month, two-digit
            // day and 24-hour time; if parsing fails, the raw date string is shown and the time is
            // dropped.
            if (DateTime.TryParse(strDateOn + " " + TimeOn, out OutDateTime))
            {
                strDateOn = OutDateTime.ToString("M/dd H:mm");
            }
            string BandMode = ds.Tables[0].Rows[0].ItemArray[2].ToString() + " " + ds.Tables[0].Rows[0].ItemArray[29].ToString();
            int RecordNumber = Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[65]);
            string msg = "Duplicate!  " + strCallAt + strDateOn + " on " + BandMode + ", Rec# " + RecordNumber.ToString();
            ds.Dispose();
            return msg;
        }

        /// <summary>
        /// Returns a space-separated list of logged calls that start with CallToCheck, or that
        /// contain it anywhere when AnyPortionOfCall is true. For K1A, prefix mode accepts K1ABC
        /// but not WK1A, while any-portion mode accepts both. Calls shorter than CallToCheck are
        /// skipped, which also keeps Substring in range. A call appears once per contact, and the
        /// list is returned as soon as it passes 130 characters.
        /// </summary>
        static public string PossibleDupesFromList(string CallToCheck, bool AnyPortionOfCall)
        {
            string DupeList = "";
            try
            {
                if (CallToCheck.Length > 0)
                {
                    foreach (VariablesQSORecord qso in QSOList.QSOlist.ToArray())
                    {
                        if (OtherCriteriaForDupesFromList(qso, CallToCheck))
                        {
                            if (qso.fldCall.Length >= CallToCheck.Length)
                            {
                                if (AnyPortionOfCall == false)
                                {
                                    if (CallToCheck.CompareTo(qso.fldCall.Substring(0, CallToCheck.Length)) == 0)
                                    {
                                        DupeList = DupeList + qso.fldCall + " ";
                                    }
                                    if (DupeList.Length > 130)
                                    {
                                        return DupeList;
                                    }
                                }
                                else
                                {
                                    if (qso.fldCall.IndexOf(CallToCheck) > -1)
                                    {
                                        DupeList = DupeList + qso.fldCall + " ";
                                    }
                                    if (DupeList.Length > 130)
                                    {
                                        return DupeList;
                                    }
                                }
                            }
                        }
                    }
                }
                return DupeList;
            }
            catch { return DupeList; }
        }

        /// <summary>
        /// Returns a duplicate message for the first contact whose call equals CallToCheck, or an
        /// empty string when none matches or the input is empty. The message holds the call, the
        /// date and time, the band and mode-contest text and the record key, plus a third line with
        /// serial numbers when they parse as integers. A match is also reported through
        /// N3FJPTCP.CallTabDupeEvent before returning.
        /// </summary>
        static public string DupeCheckFromList(string CallToCheck)
        {
            string DupeList = "";
            try
            {
                if (CallToCheck.Length > 0)
                {
                    foreach (VariablesQSORecord qso in QSOList.QSOlist.ToArray())
                    {
                        if (OtherCriteriaForDupesFromList(qso, CallToCheck))   //Found match according to dupe parameters
                        {
                            if (qso.fldCall == CallToCheck)
                            {
                                string strCallAt = qso.fldCall + " at ";
                                string strDateOn = qso.fldDateStr;
                                string TimeOn = qso.fldTimeOnStr;
                                DateTime OutDateTime = Convert.ToDateTime("1900-01-01");
                                // Same date and time formatting as DetermineDuplicateInfoFromFile,
                                // but read from the in-memory record.
                                if (DateTime.TryParse(strDateOn + " " + TimeOn, out OutDateTime))
                                {
                                    strDateOn = OutDateTime.ToString("M/dd H:mm");
                                }
                                string BandMode = qso.fldBand + " " + qso.fldModeContest;
                                int RecordNumber = qso.fldPrimaryKey;

                                DupeList = "Duplicate!  " + strCallAt + strDateOn + " on " + BandMode + "\r\nRec# " + RecordNumber.ToString();

                                int val = 0;
                                string Serials = "";
                                string ReceivedStr = "";
                                // A serial is shown only if it is non-null, non-empty and parses
                                // as an Int32, so text such as 12A is left out.
                                if (qso.fldSerialNoR != null)
                                {
                                    if (qso.fldSerialNoR.Length > 0)
                                    {
                                        if (Int32.TryParse(qso.fldSerialNoR, out val))
                                            ReceivedStr = "Received Serial " + qso.fldSerialNoR;
                                    }
                                }
                                string SentStr = "";
                                if (qso.fldSerialNoS != null)
                                {
                                    if (qso.fldSerialNoS.Length > 0)
                                    {
                                        if (Int32.TryParse(qso.fldSerialNoS, out val))
                                            SentStr = "Sent Serial " + qso.fldSerialNoS;
                                    }
                                }
                                // Serials get their own line: both are joined with a comma when
                                // present, otherwise whichever one exists is shown. For example,
                                // received 12 and sent 34 give Received Serial 12, Sent Serial 34.
                                if (ReceivedStr.Length > 0 || SentStr.Length > 0)
                                {
                                    Serials = "\r\n";
                                    if (ReceivedStr.Length > 0 && SentStr.Length > 0) Serials = Serials + ReceivedStr + ", " + SentStr;
                                    if (ReceivedStr.Length > 0 && SentStr.Length == 0) Serials += ReceivedStr;
                                    if (ReceivedStr.Length == 0 && SentStr.Length > 0) Serials += SentStr;
                                    DupeList += Serials;
                                }
                                N3FJPTCP.CallTabDupeEvent(CallToCheck, DupeList);
                                return DupeList;
                            }
                        }
                    }
                }
                return DupeList;
            }
            catch { return DupeList; }
        }

        /// <summary>
        /// Extra filter applied before the call comparison in the list-based checks; it accepts
        /// every record, so only the call comparison decides a match.
        /// </summary>
        static private bool OtherCriteriaForDupesFromList(VariablesQSORecord qso, string CallToCheck)
        {
            return true;
        }
    }
}
