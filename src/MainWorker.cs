/*
 * Keeps the contact log in a SQLite file beside the program: it builds the tblContacts table,
 * inserts records and writes each new key back into the record. It also fills a ListView with
 * contacts in the main list colours, and saves or restores the public Color, Font and bool fields
 * of Variables as a text file found by reflection. CreateNewAccessDatabase closes the connection
 * shared through AccessDatabaseManager before it replaces the file. AddRecord and
 * CreateNewAccessDatabase each open and dispose their own connection. The colour file sits in the
 * log file's folder unless a path is given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace ZalleDor
{
    class MainWorker
    {
        /// <summary>
        /// Log file path, read by AddRecord and by ColorsAndFontsFile to find the colour file's
        /// folder.
        /// </summary>
        public static string userPathFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LogData.mdb");
        public static TelnetWorker telnetWorker = new TelnetWorker();

        public static int SectionCounter = 0;
        public static Label[] lblSecCtl = new Label[100];
        public static string[] lblSecAbbr = new string[100];

        //The columns of tblContacts, in order: DupeCheck reads SELECT * by position.
        private static readonly string[] ContactFields =
        {
            "fldSpare0", "fldSpare1", "fldBand", "fldCall", "fldSection", "fldSerialNoR", "fldSerialNoS", "fldSpare7", "fldSpare8", "fldSpare9",
            "fldSpare10", "fldSpare11", "fldSpare12", "fldSpare13", "fldSpare14", "fldSpare15", "fldDateStr", "fldSpare17", "fldSpare18", "fldSpare19",
            "fldSpare20", "fldSpare21", "fldSpare22", "fldSpare23", "fldSpare24", "fldSpare25", "fldSpare26", "fldSpare27", "fldSpare28", "fldModeContest",
            "fldSpare30", "fldSpare31", "fldSpare32", "fldSpare33", "fldSpare34", "fldSpare35", "fldSpare36", "fldSpare37", "fldSpare38", "fldSpare39",
            "fldSpare40", "fldSpare41", "fldSpare42", "fldSpare43", "fldSpare44", "fldSpare45", "fldSpare46", "fldSpare47", "fldSpare48", "fldSpare49",
            "fldSpare50", "fldSpare51", "fldSpare52", "fldSpare53", "fldSpare54", "fldSpare55", "fldSpare56", "fldSpare57", "fldSpare58", "fldSpare59",
            "fldSpare60", "fldSpare61", "fldSpare62", "fldTimeOnStr", "fldSpare64", "fldPrimaryKey"
        };

        /// <summary>
        /// Every call opens a new connection, and the caller owns it and must dispose it, as the
        /// using blocks here do.
        /// </summary>
        private static SqliteConnection OpenLog(string path)
        {
            SqliteConnection conn = new SqliteConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + path);
            conn.Open();
            return conn;
        }

        public static void CreateNewAccessDatabase(string path)
        {
            // The shared connection is closed first so it does not keep the old file open while it
            // is deleted and created again.
            AccessDatabaseManager.CloseMDBConnection();
            File.Delete(path);
            SqliteConnection.CreateFile(path);
            using (SqliteConnection conn = OpenLog(path))
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                // The 66 columns are TEXT except fldPrimaryKey, an INTEGER PRIMARY KEY, which
                // SQLite makes the rowid, so a row inserted without it gets the next number.
                cmd.CommandText = "CREATE TABLE tblContacts (" +
                    string.Join(", ", ContactFields.Select(f => f == "fldPrimaryKey" ? f + " INTEGER PRIMARY KEY" : f + " TEXT")) + ")";
                cmd.ExecuteNonQuery();
            }
        }

        public static void AddRecord(VariablesQSORecord qso, int mode)  //mode is not used: every record is added alike.
        {
            // Only these eight columns get values; the spare columns stay NULL.
            Dictionary<string, object> values = new Dictionary<string, object>
            {
                { "fldBand", qso.fldBand }, { "fldCall", qso.fldCall }, { "fldSection", qso.fldSection },
                { "fldSerialNoR", qso.fldSerialNoR }, { "fldSerialNoS", qso.fldSerialNoS }, { "fldDateStr", qso.fldDateStr },
                { "fldModeContest", qso.fldModeContest }, { "fldTimeOnStr", qso.fldTimeOnStr }
            };
            // A key of 0 is left out so SQLite numbers the row; a positive key that is already in
            // the table makes the insert fail.
            if (qso.fldPrimaryKey > 0) values.Add("fldPrimaryKey", qso.fldPrimaryKey);  //Keep the record's number.
            using (SqliteConnection conn = OpenLog(userPathFile))
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                // Column names come only from the fixed keys above and values go in as parameters;
                // the trailing SELECT returns the row's key, for example 1 in an empty table.
                cmd.CommandText = "INSERT INTO tblContacts (" + string.Join(", ", values.Keys) + ") VALUES (" +
                    string.Join(", ", values.Keys.Select(k => "@" + k)) + "); SELECT last_insert_rowid();";
                foreach (KeyValuePair<string, object> v in values)
                {
                    cmd.Parameters.AddWithValue("@" + v.Key, v.Value);
                }
                // The record is updated in place, so the caller sees its Rec# straight after the
                // call.
                qso.fldPrimaryKey = Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        public static void ListCallsInTempList(ListView l, int count)
        {
            // A count above the list's size lists every entry; zero lists none and leaves the view
            // empty.
            ListCalls(l, QSOListTemp.QSOlistTemp.Take(count));
        }

        //Lists the contacts in l, in the main list colours.
        public static void ListCalls(ListView l, IEnumerable<VariablesQSORecord> qsos)
        {
            // Redraw waits until EndUpdate, and Clear drops the old rows so the view shows only
            // qsos.
            l.BeginUpdate();
            l.Items.Clear();
            foreach (VariablesQSORecord qso in qsos)
            {
                // Column order: Rec#, call, band, mode, date, time, sent serial, received serial,
                // section.
                ListViewItem item = new ListViewItem(new string[] { qso.fldPrimaryKey.ToString(), qso.fldCall, qso.fldBand, qso.fldModeContest,
                    qso.fldDateStr, qso.fldTimeOnStr, qso.fldSerialNoS, qso.fldSerialNoR, qso.fldSection });
                item.ForeColor = Variables.MainListForecolor;
                item.BackColor = Variables.MainListBackcolor;
                // Items.Count is the new row's index, so when striping is on, rows 0, 1, 2 get
                // base, alternate, base.
                if (Variables.AlternateMainListBackcolorWithDefault && l.Items.Count % 2 == 1)
                {
                    item.BackColor = Variables.MainListAlternatingBackcolor;
                }
                l.Items.Add(item);
            }
            l.EndUpdate();
        }

        private static string ColorsAndFontsFile(string path)
        {
            // An empty path means ColorsAndFonts.txt in the log file's folder; any other path is
            // used as it is.
            return path == "" ? Path.Combine(Path.GetDirectoryName(Path.GetFullPath(userPathFile)), "ColorsAndFonts.txt") : path;
        }

        //Writes every colour, font and bool of Variables as Name=Value lines, colours as r,g,b.  "" is the program's own file.
        public static void SaveColorsAndFonts(string path)
        {
            // The invariant string form keeps font text readable back on any culture.
            TypeConverter fontConverter = TypeDescriptor.GetConverter(typeof(Font));
            List<string> lines = new List<string>();
            // Only values that are Color, Font or bool are written; fields of other types are
            // skipped.
            foreach (FieldInfo fi in typeof(Variables).GetFields())
            {
                object value = fi.GetValue(null);
                if (value is Color)
                {
                    Color c = (Color)value;
                    // Only red, green and blue are saved, so black is written as Name=0,0,0 and
                    // alpha is not kept.
                    lines.Add(fi.Name + "=" + c.R + "," + c.G + "," + c.B);
                }
                if (value is Font) lines.Add(fi.Name + "=" + fontConverter.ConvertToInvariantString(value));
                // A bool is written as True or False, which bool.Parse in ReadColorsAndFonts
                // accepts.
                if (value is bool) lines.Add(fi.Name + "=" + value);
            }
            File.WriteAllLines(ColorsAndFontsFile(path), lines);
        }

        //Reads back what SaveColorsAndFonts wrote; false when there is no file yet.
        public static bool ReadColorsAndFonts(string path)
        {
            string file = ColorsAndFontsFile(path);
            if (!File.Exists(file)) return false;
            TypeConverter fontConverter = TypeDescriptor.GetConverter(typeof(Font));
            foreach (string line in File.ReadAllLines(file))
            {
                // The split is only at the first '=', so a value holding '=' stays whole.
                string[] nameValue = line.Split(new char[] { '=' }, 2);
                // The field's declared type chooses the parser, matching how SaveColorsAndFonts
                // wrote it.
                FieldInfo fi = typeof(Variables).GetField(nameValue[0]);
                if (fi.FieldType == typeof(Color)) fi.SetValue(null, StringFunctions.StringToColor(nameValue[1]));
                if (fi.FieldType == typeof(Font)) fi.SetValue(null, fontConverter.ConvertFromInvariantString(nameValue[1]));
                if (fi.FieldType == typeof(bool)) fi.SetValue(null, bool.Parse(nameValue[1]));
            }
            // True once every line has been applied.
            return true;
        }
    }
}
