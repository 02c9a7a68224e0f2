/*
 * Checks how the multiplier display follows the current band: the list box (GERMANY, JAPAN,
 * ENGLAND, but not CT or ENY), the colour of each section label and the lblMults totals. Typing
 * into txtEntryBand moves Variables.currentBand and redraws all three, and contacts logged from
 * the window update them without a restart.
 */
using System.Linq;
using Xunit;

namespace ZalleDor.Tests
{
    public class MultiplierTests
    {
        [Fact]
        public void EachBandShowsItsOwnMultipliers()
        {
            using (Form1 form = StartTests.StartWithLog("K1ABC 20 CW CT 1 5", "DL1AA 20 PH GERMANY 2 6", "W2XYZ 40 CW ENY 3 7", "JA1AA 40 CW JAPAN 4 8", "K1ABC 40 CW CT 5 9", "G4AA 40 CW ENGLAND 6 10"))
            {
                Assert.Equal(85, MainWorker.SectionCounter);
                Assert.Equal(new object[] { "GERMANY" }, form.listBoxMults.Items.Cast<object>());
                Assert.Equal(Variables.MultiplierColorWorked, form.Controls["lblSecCT"].ForeColor);
                Assert.Equal(Variables.MultiplierColorRemaining, form.Controls["lblSecENY"].ForeColor);
                // Multipliers count once per band: 20 has CT and GERMANY (2), 40 has ENY, JAPAN,
                // CT and ENGLAND (4), so the total is 6 although CT is on both.
                Assert.Equal("Multipliers: 6     This band: 2", form.lblMults.Text);

                // Typing the band is enough to switch; no button is pressed.
                form.txtEntryBand.Text = "40";

                Assert.Equal("40", Variables.currentBand);
                Assert.Equal(new object[] { "JAPAN", "ENGLAND" }, form.listBoxMults.Items.Cast<object>());
                Assert.Equal(Variables.MultiplierColorWorked, form.Controls["lblSecENY"].ForeColor);
                // On 40, CT is worked through record 5, not record 1.
                Assert.Equal(Variables.MultiplierColorWorked, form.Controls["lblSecCT"].ForeColor);
                Assert.Equal(Variables.MultiplierColorRemaining, form.Controls["lblSecNLI"].ForeColor);
                Assert.Equal("Multipliers: 6     This band: 4", form.lblMults.Text);

                form.txtEntryBand.Text = "10";
                // Band 10 has no contacts, so the list empties and CT turns back to remaining.
                Assert.Empty(form.listBoxMults.Items);
                Assert.Equal(Variables.MultiplierColorRemaining, form.Controls["lblSecCT"].ForeColor);
            }
        }

        [Fact]
        public void LoggedMultiplierShowsAtOnce()
        {
            using (Form1 form = StartTests.StartWithLog("K1ABC 20 CW CT 1 5"))
            {
                // txtEntryBand is not set, so each contact goes on band 20, left there by
                // StartWithLog.
                foreach (string contact in new[] { "W2XYZ NLI", "DL1AA GERMANY", "W3AAA NLI" })
                {
                    form.txtEntryCall.Text = contact.Split(' ')[0];
                    form.txtEntrySection.Text = contact.Split(' ')[1];
                    form.btnLog.PerformClick();
                }

                Assert.Equal(new object[] { "GERMANY" }, form.listBoxMults.Items.Cast<object>());
                Assert.Equal(Variables.MultiplierColorWorked, form.Controls["lblSecNLI"].ForeColor);
                // CT, NLI and GERMANY make 3 on band 20; the second NLI adds nothing.
                Assert.Equal("Multipliers: 3     This band: 3", form.lblMults.Text);
            }
        }
    }
}
