/*
 * UI tests for two dialogs. New on a design that already has a component clears it and sets the
 * window name, title and library help. The dimensions dialog shows the current position, and its
 * OK moves and resizes the component and marks the design modified. A Down key press then moves
 * the component by one pixel.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Kyy_GUI_Builder.Tests
{
    public class DialogiTests
    {
        [Fact]
        public void UusiAntaaTyhjanIkkunanJaOhjeetKirjastosta()
        {
            using (Form1 form = Apu.UusiSuunnitelma(null))
            {
                Apu.Pudota(form, "Label");
                Apu.Dialogissa<UusiDialogi>(form, "newToolStripMenuItem_Click", dialogi =>
                {
                    Apu.Kentta<TextBox>(dialogi, "nimiTeksti").Text = "main";
                    Apu.Kentta<TextBox>(dialogi, "otsikkoTeksti").Text = "Main window";
                    Apu.Klikkaa(dialogi, "okButton_Click");
                });
                // The Label dropped before New must be gone.
                Assert.Empty(Apu.Komponentit(form));
                Assert.Equal("main", Apu.Kentta<string>(form, "ikkunanNimi"));
                Assert.Equal("Main window", Apu.Kentta<Label>(form, "windowTitle").Text);
                Assert.Equal("Python3 Help", Apu.Kentta<ToolStripMenuItem>(form, "languageHelpToolStripMenuItem").Text);
                Assert.Equal("https://docs.python.org/3/library/tkinter.html", Apu.Kentta<string>(form, "ikkunoinninOhje"));
                // Opens About and closes it through its OK handler, so the test fails if the menu
                // item does not show that dialog.
                Apu.Dialogissa<AboutIkkuna>(form, "aboutToolStripMenuItem_Click", dialogi => Apu.Klikkaa(dialogi, "okButton_Click"));
            }
        }

        [Fact]
        public void EditDimensionsJaNuolinappainSiirtavatJaMerkitsevatMuutetuksi()
        {
            using (Form1 form = Apu.UusiSuunnitelma(null))
            {
                PictureBox nappi = Apu.Pudota(form, "Button");
                form.muutaValitunKomponentinUlottuvuudet(5, 6, 70, 25);
                // Resetting the flag here shows that the dialog's OK sets it again.
                form.onkoMuokattu = false;
                decimal[] naytetty = null;
                Apu.Dialogissa<UlottuvuusMuokkain>(form, "dimensionsStripMenuItem1_Click", dialogi =>
                {
                    // Captured inside the dialog, to check that it opens with the position set
                    // just before, 5 and 6.
                    naytetty = new[] { Apu.Kentta<NumericUpDown>(dialogi, "xLuku").Value, Apu.Kentta<NumericUpDown>(dialogi, "yLuku").Value };
                    Apu.Kentta<NumericUpDown>(dialogi, "xLuku").Value = 40;
                    Apu.Kentta<NumericUpDown>(dialogi, "korkeusLuku").Value = 50;
                    Apu.Klikkaa(dialogi, "okButton_Click");
                });
                Assert.Equal(new decimal[] { 5, 6 }, naytetty);
                // The picture box sits 16 to the right of and 32 below the dialog's coordinates: x
                // 40 gives 56 and y 6 gives 38. Width stays 70, and height becomes 50.
                Assert.Equal(new Rectangle(16 + 40, 16 + 16 + 6, 70, 50), nappi.Bounds);
                Assert.True(form.onkoMuokattu);

                form.onkoMuokattu = false;
                // One Down press changes y from 6 to 7, so the bounds' top goes from 38 to 39 with
                // the size unchanged.
                Apu.Kutsu(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.Down));
                Assert.Equal(new Rectangle(16 + 40, 16 + 16 + 7, 70, 50), nappi.Bounds);
                Assert.True(form.onkoMuokattu);
            }
        }
    }
}
