using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    class DarkMode
    {
        static public void ColorContestConfigurable(System.Windows.Forms.Form f, System.Windows.Forms.ListView lv,
            System.Windows.Forms.ListView lvDXSpot, bool adjustFonts = true)
        {
            bool savedvisible = f.Visible; //Save visibility of form.
            foreach (object c in f.Controls)
            {
                if (c is TextBox)
                {
                    TextBox a = (TextBox)c;
                    if (a.Name.StartsWith("txtEntry"))
                    {
                        a.ForeColor = Variables.TextBoxForeColor;
                        a.BackColor = Variables.TextBoxBackColor;
                        if (adjustFonts) a.Font = Variables.TextBoxFont; //Suppress font  changes when in small dialog.
                        if (c == f.ActiveControl)
                        {
                            a.BackColor = Variables.ActiveTextBoxBackColor;
                        }
                    }
                    if (a.Name == "txtPrefix")
                    {
                        a.ForeColor = Variables.MultiplierColorWorked;
                        a.BackColor = Variables.FormColor;
                    }
                }
                if (c is ComboBox)
                {
                    ComboBox b = (ComboBox)c;
                    if (b.Name.StartsWith("txtEntry"))
                    {
                        b.ForeColor = Variables.TextBoxForeColor;
                        b.BackColor = Variables.TextBoxBackColor;
                    }
                }
                if (c is System.Windows.Forms.ListView)
                {
                    System.Windows.Forms.ListView d = (System.Windows.Forms.ListView)c;
                    if (d.Name.StartsWith("listView"))
                    {
                        d.ForeColor = Variables.MainListForecolor;
                        d.BackColor = Variables.MainListBackcolor;
                    }
                    else  //Catch DX List view
                    {
                        d.ForeColor = Variables.DXListForecolor;
                        d.BackColor = Variables.DXListBackcolor;
                    }
                }
                if (c is System.Windows.Forms.ListBox)
                {
                    System.Windows.Forms.ListBox e = (System.Windows.Forms.ListBox)c;  //Multiplier zone list
                    e.ForeColor = Variables.MultiplierColorWorked;
                    e.BackColor = Variables.FormColor;
                    if (Variables.FormColor == StringFunctions.StringToColor("240,240,240"))
                    {
                        e.BackColor = Color.WhiteSmoke; //Which has one pixel deviation on main form border
                    }
                }
                if (c is System.Windows.Forms.Button)
                {
                    System.Windows.Forms.Button g = (System.Windows.Forms.Button)c;  //Main screen action buttons
                    if ((g.Name != "btnEdit") && (g.Name != "btnDelete"))
                    {
                        g.ForeColor = Variables.btnForecolor;
                        g.BackColor = Variables.btnBackcolor;
                        if (g.BackColor == Variables.FormColor && Variables.FormColor == StringFunctions.StringToColor("240,240,240"))
                        {
                            g.UseVisualStyleBackColor = true;
                        }
                    }
                }
                if (c is System.Windows.Forms.Label)
                {
                    System.Windows.Forms.Label i = (System.Windows.Forms.Label)c;
                    bool found = false;
                    if (i.Name.StartsWith("lblEntry") || i.Name.StartsWith("lblListedItems"))
                    {
                        i.ForeColor = Variables.LabelForeColor;
                        i.BackColor = Variables.LabelBackColor;
                        found = true;
                    }
                    if (i.Name.StartsWith("lblSmallDialogue")) found = true; //Ignore dialog labels.
                    if (i.Name.StartsWith("lblPossibleDuplicates"))
                    {
                        i.BackColor = Variables.FormColor;
                        found = true;
                    }
                    // ^^^^^above are labels that need no processing.
                    if (!found)
                    {
                        if (!i.Name.StartsWith("lblSec") && !i.Name.StartsWith("lblDialogue") && !i.Name.StartsWith("lblNew") && !i.Name.StartsWith("lblNew2"))
                        {
                            i.ForeColor = Variables.LabelOtherForeColor;
                            i.BackColor = Variables.LabelOtherBackColor;
                            if ((i.Width == 1) || (i.Height == 1)) i.BackColor = Variables.FormForeColor;  //Separator label in Bands&Modes Dialog Box
                            if ((i.AutoSize && !i.Name.StartsWith("lblSec"))
                                || (i.Text == "Band:" || i.Text == "Mode:" || i.Name == "lblTimeUTC" || i.Name == "lblTimeRegular" || i.Name == "lblAMPM" ||
                                i.Text == "UTC" || i.Text.StartsWith("Multipliers") || i.Text.StartsWith("Score = M") || i.Text.StartsWith("Total Score = QSOs X")))
                            {
                                i.ForeColor = Variables.FormForeColor;
                                i.BackColor = Variables.FormColor;
                            }

                        }
                    }
                }
                if (c is CheckBox)
                {
                    System.Windows.Forms.CheckBox j = (System.Windows.Forms.CheckBox)c;
                    j.ForeColor = Variables.LabelOtherForeColor;
                    j.BackColor = Variables.LabelOtherBackColor;
                    if (j.Name.StartsWith("chkViewBandsModes"))
                    {
                        j.ForeColor = Variables.FormForeColor;
                        j.BackColor = Variables.FormColor;
                    }
                }
                if (c is System.Windows.Forms.RadioButton)
                {
                    System.Windows.Forms.RadioButton k = (System.Windows.Forms.RadioButton)c;
                    k.ForeColor = Variables.LabelOtherForeColor;
                    k.BackColor = Variables.LabelOtherBackColor;
                }
                if (c is System.Windows.Forms.MenuStrip)
                {
                    MenuStrip l = (System.Windows.Forms.MenuStrip)c;
                    l.ForeColor = Variables.FormForeColor;
                    l.BackColor = Variables.FormColor;
                }
            }
            f.Visible = false;  //Hide while changing the form color.
            f.BackColor = Variables.FormColor;
            f.Visible = savedvisible; //Restore 
        }

        static public void ResetDarkThemeColors()
        {
            Variables.MultiplierColorWorked = Color.LightGreen;
            Variables.MultiplierColorRemaining = Color.DarkRed;
            Variables.MultiplierColorNeededSpot = Color.WhiteSmoke;
            Variables.MainListBackcolor = Color.Black;
            Variables.MainListAlternatingBackcolor = StringFunctions.StringToColor("30,30,30");
            Variables.MainListForecolor = Color.LightGreen;
            Variables.DXListBackcolor = Color.Black;
            Variables.DXListForecolor = Color.LightGreen;
            Variables.ActiveTextBoxBackColor = Color.Black;
            Variables.TextBoxForeColor = Color.White;
            Variables.TextBoxBackColor = Color.Black;
            Variables.btnBackcolor = Color.DimGray;
            Variables.btnForecolor = Color.WhiteSmoke;
            Variables.LabelBackColor = Color.DimGray;
            Variables.LabelForeColor = Color.WhiteSmoke;
            Variables.LabelOtherBackColor = Color.Black;
            Variables.LabelOtherForeColor = Color.WhiteSmoke;
            Variables.FormColor = Color.Black;
            Variables.FormForeColor = Color.WhiteSmoke;

            Variables.AlternateMainListBackcolorWithDefault = false;
            Variables.UseDXSpotsListBackColorOnBandmap = true;  //In Dark Theme, default band map to old dark style with DX Spot Colors
            MainWorker.SaveColorsAndFonts("");

            N3FJPTCP.FormAction("<CMD><MAINFORMLIST><VALUE>20</VALUE></CMD>");  //Update band entries colorings
        }

        static public void ResetLightThemeColors()
        {
            Variables.MultiplierColorWorked = Color.Blue;
            Variables.MultiplierColorRemaining = Color.DarkRed;
            Variables.MultiplierColorNeededSpot = Color.Green;
            Variables.MainListBackcolor = Color.WhiteSmoke;
            Variables.MainListAlternatingBackcolor = StringFunctions.StringToColor("240,240,240");
            Variables.MainListForecolor = Color.Black;
            Variables.DXListBackcolor = Color.MidnightBlue;
            Variables.DXListForecolor = Color.White;
            Variables.ActiveTextBoxBackColor = Color.White;
            Variables.TextBoxForeColor = Color.Black;
            Variables.TextBoxBackColor = Color.White;
            Variables.LabelBackColor = Color.Navy;
            Variables.LabelForeColor = Color.White;
            Variables.btnBackcolor = StringFunctions.StringToColor("240,240,240");
            Variables.btnForecolor = Color.Black;
            Variables.FormColor = StringFunctions.StringToColor("240,240,240");
            Variables.FormForeColor = Color.Black;
            Variables.LabelOtherBackColor = Color.Navy;
            Variables.LabelOtherForeColor = Color.White;

            Variables.AlternateMainListBackcolorWithDefault = true;

            Variables.UseDXSpotsListBackColorOnBandmap = true; //In Light Mode, use new style band map as default.
            MainWorker.SaveColorsAndFonts("");

            N3FJPTCP.FormAction("<CMD><MAINFORMLIST><VALUE>20</VALUE></CMD>");  //Update band entries colorings
        }

        static public bool VerifyResetMessage(Label l)
        {
            if (DialogResult.Yes == MessageBox.Show("Resetting your colors to default will overwrite any unsaved color " +
                        "customizations that you may have created.\r\n\r\n" +
                        "If you have customized your form colors and wish to save your customization for later reference, " +
                        "you can click Settings > Appearance > Colors and Fonts and then " +
                        "click the Save Settings button at the lower left of the form that appears." +
                        "\r\n\r\nAre you sure that you wish to proceed with the default color reset now?",
                        "Are You Sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                if (MainWorker.telnetWorker.TelnetEnabled() && Variables.UseDXSpotsListBackColorOnBandmap == true)
                {
                    l.Text = "DX Spotting band map updates color on receipt of a DX Spot or closing and reopening the band map (Ctrl + E)";
                }
                return true;
            }
            else
            {
                l.Text = "";
                return false;
            }
        }
    }
}
