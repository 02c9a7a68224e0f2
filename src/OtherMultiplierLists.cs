/*
 * Keeps, for each of six bands (160, 80, 40, 20, 15 and 10), two duplicate-free lists of worked
 * multiplier strings, and sorts each value into one of them by length: values longer than three
 * characters go to the DX lists and shorter ones to the Sections lists. The lists are public
 * static, so every caller shares one set, and ClearMultiplierLists empties all twelve before a
 * fresh fill. AddToList only records values, while AddSingleToList also appends each new DX value
 * to a given ListBox through FormFunctions. RefreshListboxForCurrentBand and ColorSectionsOnLoad
 * rebuild the display for one band from the stored lists, the latter by recolouring section labels
 * held by MainWorker, and the two Total methods count the stored entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalleDor
{
    /// <summary>
    /// All members are static, so the class is used without an instance and holds one program-wide
    /// set of lists.
    /// </summary>
    class OtherMultiplierLists
    {
        /// <summary>
        /// DX lists hold values of four or more characters; a value appears at most once per band,
        /// but the same value can sit in several bands' lists.
        /// </summary>
        public static List<string> OtherMultipliersDX160 = new List<string>();
        public static List<string> OtherMultipliersDX80 = new List<string>();
        public static List<string> OtherMultipliersDX40 = new List<string>();
        public static List<string> OtherMultipliersDX20 = new List<string>();
        public static List<string> OtherMultipliersDX15 = new List<string>();
        public static List<string> OtherMultipliersDX10 = new List<string>();

        /// <summary>
        /// Sections lists hold values of at most three characters, again with one entry per
        /// distinct value per band.
        /// </summary>
        public static List<string> OtherMultipliersSections160 = new List<string>();
        public static List<string> OtherMultipliersSections80 = new List<string>();
        public static List<string> OtherMultipliersSections40 = new List<string>();
        public static List<string> OtherMultipliersSections20 = new List<string>();
        public static List<string> OtherMultipliersSections15 = new List<string>();
        public static List<string> OtherMultipliersSections10 = new List<string>();

        /// <summary>
        /// Empties all twelve lists in place, so code holding a reference to one of them sees the
        /// emptied list rather than a replaced object.
        /// </summary>
        public static void ClearMultiplierLists()
        {
            OtherMultipliersDX160.Clear();
            OtherMultipliersDX80.Clear();
            OtherMultipliersDX40.Clear();
            OtherMultipliersDX20.Clear();
            OtherMultipliersDX15.Clear();
            OtherMultipliersDX10.Clear();

            OtherMultipliersSections160.Clear();
            OtherMultipliersSections80.Clear();
            OtherMultipliersSections40.Clear();
            OtherMultipliersSections20.Clear();
            OtherMultipliersSections15.Clear();
            OtherMultipliersSections10.Clear();
        }


        /// <summary>
        /// Files one value under a band given as text; a band other than the six listed strings
        /// matches no branch and nothing is stored. The length tests below do not overlap and only
        /// one band can match, so each call adds at most one entry.
        /// </summary>
        public static void AddToList(string band, string value)
        {

            // Length decides the kind: "W1AW" (4 characters) passes this test and goes to a DX
            // list, while null or empty values fail both tests and are skipped.
            if ((value != null) && (value.Length > 3))
            {
                // The Contains check keeps each list duplicate-free; string comparison is exact
                // and case-sensitive, so "ab" and "AB" would be two entries.
                if ((band == "160") && (!(OtherMultipliersDX160.Contains(value))))
                {
                    OtherMultipliersDX160.Add(value);
                }

                if ((band == "80") && (!(OtherMultipliersDX80.Contains(value))))
                {
                    OtherMultipliersDX80.Add(value);
                }

                if ((band == "40") && (!(OtherMultipliersDX40.Contains(value))))
                {
                    OtherMultipliersDX40.Add(value);
                }

                if ((band == "20") && (!(OtherMultipliersDX20.Contains(value))))
                {
                    OtherMultipliersDX20.Add(value);
                }

                if ((band == "15") && (!(OtherMultipliersDX15.Contains(value))))
                {
                    OtherMultipliersDX15.Add(value);
                }
                
                if ((band == "10") && (!(OtherMultipliersDX10.Contains(value))))
                {
                    OtherMultipliersDX10.Add(value);
                }
                
            }

            // Values of one to three characters, e.g. "NH", go to the Sections lists;
            // four-character values were already handled above, so both tests never match the same
            // value.
            if ((value != null) && (value.Length > 0) && (value.Length < 4))
            {
                if ((band == "160") && (!(OtherMultipliersSections160.Contains(value))))
                {
                    OtherMultipliersSections160.Add(value);
                }

                if ((band == "80") && (!(OtherMultipliersSections80.Contains(value))))
                {
                    OtherMultipliersSections80.Add(value);
                }

                if ((band == "40") && (!(OtherMultipliersSections40.Contains(value))))
                {
                    OtherMultipliersSections40.Add(value);
                }

                if ((band == "20") && (!(OtherMultipliersSections20.Contains(value))))
                {
                    OtherMultipliersSections20.Add(value);
                }

                if ((band == "15") && (!(OtherMultipliersSections15.Contains(value))))
                {
                    OtherMultipliersSections15.Add(value);
                }

                if ((band == "10") && (!(OtherMultipliersSections10.Contains(value))))
                {
                    OtherMultipliersSections10.Add(value);
                }
            }

        }


        /// <summary>
        /// Works like AddToList, but each newly added DX value is also appended to list box l on
        /// form f, so the box grows without a full refresh.
        /// </summary>
        public static void AddSingleToList(string band, string value, System.Windows.Forms.Form f, System.Windows.Forms.ListBox l)
        {

            if ((value != null) && (value.Length > 3))
            {
                if ((band == "160") && (!(OtherMultipliersDX160.Contains(value))))
                {
                    OtherMultipliersDX160.Add(value);
                    // Only a value that was actually added reaches the box, so repeats of an
                    // already recorded value do not create extra rows.
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }

                if ((band == "80") && (!(OtherMultipliersDX80.Contains(value))))
                {
                    OtherMultipliersDX80.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }

                if ((band == "40") && (!(OtherMultipliersDX40.Contains(value))))
                {
                    OtherMultipliersDX40.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }

                if ((band == "20") && (!(OtherMultipliersDX20.Contains(value))))
                {
                    OtherMultipliersDX20.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }

                if ((band == "15") && (!(OtherMultipliersDX15.Contains(value))))
                {
                    OtherMultipliersDX15.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }

                if ((band == "10") && (!(OtherMultipliersDX10.Contains(value))))
                {
                    OtherMultipliersDX10.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
            }

            // Here the Sections branch needs at least two characters, so a one-character value
            // that AddToList would store is ignored by this method; section values are never
            // written to the list box.
            if ((value != null) && (value.Length > 1) && (value.Length < 4))
            {
                if ((band == "160") && (!(OtherMultipliersSections160.Contains(value))))
                {
                    OtherMultipliersSections160.Add(value);
                }

                if ((band == "80") && (!(OtherMultipliersSections80.Contains(value))))
                {
                    OtherMultipliersSections80.Add(value);
                }

                if ((band == "40") && (!(OtherMultipliersSections40.Contains(value))))
                {
                    OtherMultipliersSections40.Add(value);
                }

                if ((band == "20") && (!(OtherMultipliersSections20.Contains(value))))
                {
                    OtherMultipliersSections20.Add(value);
                }

                if ((band == "15") && (!(OtherMultipliersSections15.Contains(value))))
                {
                    OtherMultipliersSections15.Add(value);
                }

                if ((band == "10") && (!(OtherMultipliersSections10.Contains(value))))
                {
                    OtherMultipliersSections10.Add(value);
                }
            }

        }


        /// <summary>
        /// Clears the box first, then adds the DX entries of the requested band in the order they
        /// were recorded; Sections entries are not listed, and an unknown band leaves the box
        /// empty.
        /// </summary>
        public static void RefreshListboxForCurrentBand(System.Windows.Forms.Form f, System.Windows.Forms.ListBox l, string band)
        {
            FormFunctions.SetClearAllListboxTextItems(f, l);

            if (band == "160")
            {
                foreach (string s in OtherMultipliersDX160)
                {
                    FormFunctions.SetAddTextListboxItem(f, l, s);
                }
            }

            if (band == "80")
            {
                foreach (string s in OtherMultipliersDX80)
                {
                    FormFunctions.SetAddTextListboxItem(f, l, s);
                }
            }


            if (band == "40")
            {
                foreach (string s in OtherMultipliersDX40)
                {
                    FormFunctions.SetAddTextListboxItem(f, l, s);
                }
            }

            if (band == "20")
            {
                foreach (string s in OtherMultipliersDX20)
                {
                    FormFunctions.SetAddTextListboxItem(f, l, s);
                }
            }


            if (band == "15")
            {
                foreach (string s in OtherMultipliersDX15)
                {
                    FormFunctions.SetAddTextListboxItem(f, l, s);
                }
            }


            if (band == "10")
            {
                foreach (string s in OtherMultipliersDX10)
                {
                    FormFunctions.SetAddTextListboxItem(f, l, s);
                }
            }

        }

        /// <summary>
        /// Paints each of the first MainWorker.SectionCounter section labels in the
        /// remaining-multiplier colour against the form's background, undoing any worked marking.
        /// </summary>
        public static void ResetSectionColors(System.Windows.Forms.Form f)
        {
            for (int i = 0; i < MainWorker.SectionCounter; i++)
            {
                FormFunctions.SetNewControlColor(f, MainWorker.lblSecCtl[i], Variables.MultiplierColorRemaining, f.BackColor);
            }
        }


        /// <summary>
        /// Takes the band from Variables.currentBand rather than a parameter; an unrecognised band
        /// falls to default and leaves every label in the remaining colour.
        /// </summary>
        public static void ColorSectionsOnLoad(System.Windows.Forms.Form f)
        {
            // The reset has to come first, because ColorSectionsSingle only ever sets the worked
            // colour; without it, labels marked for a previously shown band would stay marked.
            ResetSectionColors(f);
            string band = Variables.currentBand;
            switch (band)
            {
                case "160":
                    foreach (string s in OtherMultipliersSections160)
                    {
                        ColorSectionsSingle(f, s);
                    }
                    break;
                case "80":
                    foreach (string s in OtherMultipliersSections80)
                    {
                        ColorSectionsSingle(f, s);
                    }
                    break;
                case "40":
                    foreach (string s in OtherMultipliersSections40)
                    {
                        ColorSectionsSingle(f, s);
                    }
                    break;
                case "20":
                    foreach (string s in OtherMultipliersSections20)
                    {
                        ColorSectionsSingle(f, s);
                    }
                    break;
                case "15":
                    foreach (string s in OtherMultipliersSections15)
                    {
                        ColorSectionsSingle(f, s);
                    }
                    break;
                case "10":
                    foreach (string s in OtherMultipliersSections10)
                    {
                        ColorSectionsSingle(f, s);
                    }
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// Searches the first SectionCounter abbreviations for an exact match with section and
        /// marks that label as worked; a section with no matching abbreviation changes nothing.
        /// </summary>
        public static void ColorSectionsSingle (System.Windows.Forms.Form f, string section)
        {
            for (int i = 0; i < MainWorker.SectionCounter; i++)
            {
                if (section == MainWorker.lblSecAbbr[i])
                {
                    // Skips the call when the label already shows the worked colour, so no update
                    // is requested for a label that would not change.
                    if (MainWorker.lblSecCtl[i].ForeColor != Variables.MultiplierColorWorked)
                    {
                        FormFunctions.SetNewControlColor(f, MainWorker.lblSecCtl[i], Variables.MultiplierColorWorked, f.BackColor);
                    }

                    // Stops at the first match, so if an abbreviation appeared twice only the
                    // earlier label would be coloured.
                    break;
                }

            }
        }

        /// <summary>
        /// Sums all twelve lists, DX and Sections over every band, so a value worked on two bands
        /// counts twice; for example, 3 DX entries on 20 plus 5 sections on 40 gives 8.
        /// </summary>
        public static int TotalMultipliers ()
        {
            int count = OtherMultipliersDX160.Count() + OtherMultipliersDX80.Count() + OtherMultipliersDX40.Count() + OtherMultipliersDX20.Count() +
                         OtherMultipliersDX15.Count() + OtherMultipliersDX10.Count() + OtherMultipliersSections160.Count() + OtherMultipliersSections80.Count() +
                         OtherMultipliersSections40.Count() + OtherMultipliersSections20.Count() + OtherMultipliersSections15.Count() + OtherMultipliersSections10.Count();
            return count;

        }

        /// <summary>
        /// Counts DX plus Sections entries for the band in Variables.currentBand only, for example
        /// 2 + 4 = 6 on 40; an unrecognised band returns 0.
        /// </summary>
        public static int TotalMultipliersThisBand()
        {
            switch (Variables.currentBand)
            {
                case "160":
                    return (OtherMultipliersDX160.Count() + OtherMultipliersSections160.Count());

                case "80":
                    return (OtherMultipliersDX80.Count() + OtherMultipliersSections80.Count());

                case "40":
                    return (OtherMultipliersDX40.Count() + OtherMultipliersSections40.Count());

                case "20":
                    return (OtherMultipliersDX20.Count() + OtherMultipliersSections20.Count());

                case "15":
                    return (OtherMultipliersDX15.Count() + OtherMultipliersSections15.Count());

                case "10":
                    return (OtherMultipliersDX10.Count() + OtherMultipliersSections10.Count());

                default:
                    return 0;
            }

        }


    }


}
