/*
 * Applies and resets the program's color theme. ColorContestConfigurable walks a form's top-level
 * controls and copies colors from shared fields of Variables onto each one, choosing the color
 * pair by control type and by name prefix or caption. ResetDarkThemeColors and
 * ResetLightThemeColors overwrite those same fields with fixed palettes, save them through
 * MainWorker.SaveColorsAndFonts and then send a list refresh command; forms pick up the new
 * palette only when ColorContestConfigurable runs on them again. VerifyResetMessage asks the user
 * to confirm a reset, returns the answer as a bool and writes any follow-up note into a label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Stateless helper: all theme state lives in static fields of Variables, which every method
    /// here reads or writes.
    /// </summary>
    class DarkMode
    {
        /// <summary>
        /// Recolors one form in place. Only controls directly in f.Controls are visited, so
        /// controls inside panels or group boxes keep their colors. Each type test is a separate
        /// if, and within a type later assignments overwrite earlier ones, so the order of the name
        /// checks decides the final color. With adjustFonts false, text box fonts are left
        /// untouched.
        /// </summary>
        static public void ColorContestConfigurable(System.Windows.Forms.Form f, System.Windows.Forms.ListView lv,
            System.Windows.Forms.ListView lvDXSpot, bool adjustFonts = true)
        {
            // Visibility is saved because the form is hidden below while its own background
            // changes, and it must come back in the same state, visible or not.
            bool savedvisible = f.Visible; //Save visibility of form.
            foreach (object c in f.Controls)
            {
                // Text boxes are recolored only when named with the txtEntry prefix or exactly
                // txtPrefix; any other text box keeps its colors.
                if (c is TextBox)
                {
                    TextBox textBox = (TextBox)c;
                    if (textBox.Name.StartsWith("txtEntry"))
                    {
                        textBox.ForeColor = Variables.TextBoxForeColor;
                        textBox.BackColor = Variables.TextBoxBackColor;
                        if (adjustFonts) textBox.Font = Variables.TextBoxFont; //Suppress font  changes when in small dialog.
                        // The text box holding focus gets ActiveTextBoxBackColor instead of the
                        // normal entry background.
                        if (c == f.ActiveControl)
                        {
                            textBox.BackColor = Variables.ActiveTextBoxBackColor;
                        }
                    }
                    // txtPrefix is drawn like the multiplier list, with worked-multiplier text on
                    // the form background.
                    if (textBox.Name == "txtPrefix")
                    {
                        textBox.ForeColor = Variables.MultiplierColorWorked;
                        textBox.BackColor = Variables.FormColor;
                    }
                }
                if (c is ComboBox)
                {
                    ComboBox comboBox = (ComboBox)c;
                    // Only combo boxes named like entry fields follow the text box palette; others
                    // keep their own colors.
                    if (comboBox.Name.StartsWith("txtEntry"))
                    {
                        comboBox.ForeColor = Variables.TextBoxForeColor;
                        comboBox.BackColor = Variables.TextBoxBackColor;
                    }
                }
                if (c is System.Windows.Forms.ListView)
                {
                    System.Windows.Forms.ListView listView = (System.Windows.Forms.ListView)c;
                    // Lists named with the listView prefix get the main log palette; any other
                    // list view on the form is treated as the DX spot list.
                    if (listView.Name.StartsWith("listView"))
                    {
                        listView.ForeColor = Variables.MainListForecolor;
                        listView.BackColor = Variables.MainListBackcolor;
                    }
                    else  //Catch DX List view
                    {
                        listView.ForeColor = Variables.DXListForecolor;
                        listView.BackColor = Variables.DXListBackcolor;
                    }
                }
                // Every ListBox on the form gets the multiplier palette, whatever its name.
                if (c is System.Windows.Forms.ListBox)
                {
                    System.Windows.Forms.ListBox listBox = (System.Windows.Forms.ListBox)c;  //Multiplier zone list
                    listBox.ForeColor = Variables.MultiplierColorWorked;
                    listBox.BackColor = Variables.FormColor;
                    // 240,240,240 is the form color that ResetLightThemeColors sets; when it is in
                    // use, the list box takes WhiteSmoke instead of the form color.
                    if (Variables.FormColor == StringFunctions.StringToColor("240,240,240"))
                    {
                        listBox.BackColor = Color.WhiteSmoke; //Which has one pixel deviation on main form border
                    }
                }
                if (c is System.Windows.Forms.Button)
                {
                    System.Windows.Forms.Button button = (System.Windows.Forms.Button)c;  //Main screen action buttons
                    // btnEdit and btnDelete are skipped and keep whatever colors they already
                    // have.
                    if ((button.Name != "btnEdit") && (button.Name != "btnDelete"))
                    {
                        button.ForeColor = Variables.btnForecolor;
                        button.BackColor = Variables.btnBackcolor;
                        // When the button would be the same light gray as the form, visual-style
                        // drawing is turned on so the system draws its normal button look.
                        if (button.BackColor == Variables.FormColor && Variables.FormColor == StringFunctions.StringToColor("240,240,240"))
                        {
                            button.UseVisualStyleBackColor = true;
                        }
                    }
                }
                if (c is System.Windows.Forms.Label)
                {
                    System.Windows.Forms.Label label = (System.Windows.Forms.Label)c;
                    // found marks labels already handled by a named rule, so the catch-all branch
                    // below leaves them alone.
                    bool found = false;
                    if (label.Name.StartsWith("lblEntry") || label.Name.StartsWith("lblListedItems"))
                    {
                        label.ForeColor = Variables.LabelForeColor;
                        label.BackColor = Variables.LabelBackColor;
                        found = true;
                    }
                    if (label.Name.StartsWith("lblSmallDialogue")) found = true; //Ignore dialog labels.
                    if (label.Name.StartsWith("lblPossibleDuplicates"))
                    {
                        label.BackColor = Variables.FormColor;
                        found = true;
                    }
                    // ^^^^^above are labels that need no processing.
                    if (!found)
                    {
                        // Labels whose names start with lblSec, lblDialogue or lblNew are left out
                        // of the general palette and keep their colors.
                        if (!label.Name.StartsWith("lblSec") && !label.Name.StartsWith("lblDialogue") && !label.Name.StartsWith("lblNew") && !label.Name.StartsWith("lblNew2"))
                        {
                            label.ForeColor = Variables.LabelOtherForeColor;
                            label.BackColor = Variables.LabelOtherBackColor;
                            // A label one pixel wide or high acts as a drawn line, so its
                            // background takes the form's text color to stand out against the
                            // form.
                            if ((label.Width == 1) || (label.Height == 1)) label.BackColor = Variables.FormForeColor;  //Separator label in Bands&Modes Dialog Box
                            // Auto-sized labels and the listed captions and time labels are text
                            // sitting on the form itself, so they switch from the LabelOther pair
                            // to the form's own colors; because this runs after the one-pixel
                            // rule, it overrides that rule for any auto-sized label.
                            if ((label.AutoSize && !label.Name.StartsWith("lblSec"))
                                || (label.Text == "Band:" || label.Text == "Mode:" || label.Name == "lblTimeUTC" || label.Name == "lblTimeRegular" || label.Name == "lblAMPM" ||
                                label.Text == "UTC" || label.Text.StartsWith("Multipliers") || label.Text.StartsWith("Score = M") || label.Text.StartsWith("Total Score = QSOs X")))
                            {
                                label.ForeColor = Variables.FormForeColor;
                                label.BackColor = Variables.FormColor;
                            }

                        }
                    }
                }
                // Check boxes and radio buttons default to the LabelOther pair, matching the
                // general label palette.
                if (c is CheckBox)
                {
                    System.Windows.Forms.CheckBox checkBox = (System.Windows.Forms.CheckBox)c;
                    checkBox.ForeColor = Variables.LabelOtherForeColor;
                    checkBox.BackColor = Variables.LabelOtherBackColor;
                    // chkViewBandsModes boxes are given form colors, overriding the general pair
                    // set just above.
                    if (checkBox.Name.StartsWith("chkViewBandsModes"))
                    {
                        checkBox.ForeColor = Variables.FormForeColor;
                        checkBox.BackColor = Variables.FormColor;
                    }
                }
                if (c is System.Windows.Forms.RadioButton)
                {
                    System.Windows.Forms.RadioButton radioButton = (System.Windows.Forms.RadioButton)c;
                    radioButton.ForeColor = Variables.LabelOtherForeColor;
                    radioButton.BackColor = Variables.LabelOtherBackColor;
                }
                if (c is System.Windows.Forms.MenuStrip)
                {
                    MenuStrip menuStrip = (System.Windows.Forms.MenuStrip)c;
                    menuStrip.ForeColor = Variables.FormForeColor;
                    menuStrip.BackColor = Variables.FormColor;
                }
            }
            f.Visible = false;  //Hide while changing the form color.
            f.BackColor = Variables.FormColor;
            f.Visible = savedvisible; //Restore 
        }

        /// <summary>
        /// Loads the dark palette: black backgrounds, light green list text and WhiteSmoke labels
        /// and buttons. The fields are written first so SaveColorsAndFonts stores the new values,
        /// and the refresh command is sent last so the redrawn list entries use them. Forms that
        /// are already open keep their old colors until ColorContestConfigurable is applied to
        /// them.
        /// </summary>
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

            // The dark theme turns AlternateMainListBackcolorWithDefault off; the light theme
            // turns it on.
            Variables.AlternateMainListBackcolorWithDefault = false;
            Variables.UseDXSpotsListBackColorOnBandmap = true;  //In Dark Theme, default band map to old dark style with DX Spot Colors
            // Persist the palette just assigned; this must follow all the field writes above.
            MainWorker.SaveColorsAndFonts("");

            N3FJPTCP.FormAction("<CMD><MAINFORMLIST><VALUE>20</VALUE></CMD>");  //Update band entries colorings
        }

        /// <summary>
        /// Loads the light palette in the same sequence as ResetDarkThemeColors. FormColor and
        /// btnBackcolor are both 240,240,240, the value ColorContestConfigurable compares against
        /// to switch list boxes to WhiteSmoke and buttons to visual-style drawing, so changing the
        /// value here also means changing those checks.
        /// </summary>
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

        /// <summary>
        /// Asks the user to confirm a color reset and returns true for Yes. On No the label l is
        /// cleared. On Yes it gets a band map hint when telnet is on and the band map uses DX spot
        /// colors; otherwise its text is left unchanged.
        /// </summary>
        static public bool VerifyResetMessage(Label l)
        {
            // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter cancels the
            // reset.
            if (DialogResult.Yes == MessageBox.Show("Resetting your colors to default will overwrite any unsaved color " +
                        "customizations that you may have created.\r\n\r\n" +
                        "If you have customized your form colors and wish to save your customization for later reference, " +
                        "you can click Settings > Appearance > Colors and Fonts and then " +
                        "click the Save Settings button at the lower left of the form that appears." +
                        "\r\n\r\nAre you sure that you wish to proceed with the default color reset now?",
                        "Are You Sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                // The hint is shown only when telnet is enabled and the band map takes its colors
                // from the DX spot list, because that band map recolors on the next spot or on
                // reopening rather than at once.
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
