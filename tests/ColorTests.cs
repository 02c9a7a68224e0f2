/*
 * Tests Form1.ResetTheme with the DarkMode reset methods: colours of the window, controls, main
 * list rows and section labels (found as lblSec plus the abbreviation), and that a new Form1 shown
 * later keeps the dark colours.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor.Tests
{
    public class ColorTests
    {
        /// <summary>
        /// ToArgb compares colours by value, since a named colour and the same colour built from
        /// numbers are not equal.
        /// </summary>
        private static int[] RowBackColors(ListView l)
        {
            return l.Items.Cast<ListViewItem>().Select(i => i.BackColor.ToArgb()).ToArray();
        }

        [Fact]
        public void DarkResetColorsTheWindowAndARestartKeepsIt()
        {
            using (Form1 form = StartTests.StartWithLog("K1ABC 20 CW CT 1 5", "W2XYZ 20 CW ENY 2 6", "DL1AA 20 PH GERMANY 3 9"))
            {
                form.ResetTheme(DarkMode.ResetDarkThemeColors);

                Assert.Equal(Color.Black, form.BackColor);
                Assert.Equal(Color.Black, form.txtEntryCall.BackColor);
                Assert.Equal(Color.White, form.txtEntryCall.ForeColor);
                Assert.Equal(Color.Black, form.listViewLog.BackColor);
                Assert.Equal(Color.DimGray, form.btnLog.BackColor);
                Assert.Equal(Color.LightGreen, form.listBoxMults.ForeColor);
                // In the dark theme every row is black, so no striping shows.
                Assert.Equal(new[] { Color.Black.ToArgb(), Color.Black.ToArgb(), Color.Black.ToArgb() }, RowBackColors(form.listViewLog));
                Assert.Equal(Color.LightGreen, form.Controls["lblSecCT"].ForeColor);
                Assert.Equal(Color.Black, form.Controls["lblSecCT"].BackColor);
            }
            // A second Form1 shown without reset still has the dark colours, so the reset must
            // leave them where Load reads them.
            using (Form1 restarted = new Form1())
            {
                restarted.Show();
                Assert.Equal(Color.Black.ToArgb(), restarted.BackColor.ToArgb());
                Assert.Equal(Color.LightGreen.ToArgb(), restarted.listViewLog.Items[0].ForeColor.ToArgb());
                Assert.Equal(Color.DimGray.ToArgb(), restarted.lblEntryCall.BackColor.ToArgb());
            }
        }

        [Fact]
        public void LightResetStripesTheMainListRows()
        {
            using (Form1 form = StartTests.StartWithLog("K1ABC 20 CW CT 1 5", "W2XYZ 20 CW ENY 2 6", "DL1AA 20 PH GERMANY 3 9"))
            {
                form.ResetTheme(DarkMode.ResetDarkThemeColors);
                // Dark comes first so the light reset has to replace every dark colour.
                form.ResetTheme(DarkMode.ResetLightThemeColors);

                Assert.Equal(Color.FromArgb(240, 240, 240), form.BackColor);
                Assert.Equal(Color.White, form.txtEntryCall.BackColor);
                // Only the second row gets the alternate colour.
                Assert.Equal(new[] { Color.WhiteSmoke.ToArgb(), Color.FromArgb(240, 240, 240).ToArgb(), Color.WhiteSmoke.ToArgb() }, RowBackColors(form.listViewLog));
                Assert.Equal(Color.Blue, form.Controls["lblSecCT"].ForeColor);
                Assert.Equal(Color.DarkRed, form.Controls["lblSecNLI"].ForeColor);
            }
        }
    }
}
