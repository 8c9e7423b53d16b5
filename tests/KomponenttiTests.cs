/*
 * Drives a designer form through the Apu helpers: dropping components, editing properties in the
 * grid, copy, paste, cut, z-order commands and the file and colour dialogs of settings. Each test
 * asserts on the form's component table and on the settings stored in each Komponentti.
 * Apu.Valitse selects a component before Apu.Muokkaa, because property edits apply to the selected
 * component.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Kyy_GUI_Builder.Tests
{
    public class KomponenttiTests
    {
        [Fact]
        public void UusiTayttaaListanJaPudotetutKomponentitMuokataan()
        {
            using (Form1 form = Apu.UusiSuunnitelma(null))
            {
                // The palette lists the four component types in alphabetical order.
                Assert.Equal(new[] { "Button", "Checkbutton", "Entry", "Label" },
                    Apu.Kentta<ListView>(form, "listView1").Items.Cast<ListViewItem>().Select(k => k.Text).ToArray());
                PictureBox eka = Apu.Pudota(form, "Button");
                PictureBox toka = Apu.Pudota(form, "Button");
                // Default names are the lower-cased type plus a running counter.
                Assert.Equal("button1", eka.Name);
                Assert.Equal("button2", toka.Name);
                Assert.Equal("Button", Apu.Teksti(form, toka).Text);

                Apu.Valitse(form, toka);
                Apu.Muokkaa(form, "Text", "Press me");
                Assert.Equal("Press me", Apu.Teksti(form, toka).Text);
                // The edit went only to the selected component, so the first button's "$CompText$"
                // value at index 2 is still "Button".
                Assert.Equal("Button", Apu.Komponentti(form, eka).asetukset["$CompText$"][2]);

                // Renaming to a name another component already uses is refused.
                Apu.Muokkaa(form, "Name", "button1");
                Assert.Equal("button2", toka.Name);
                // An empty name is refused too, and nimi keeps "button2".
                Apu.Muokkaa(form, "Name", "");
                Assert.Equal("button2", Apu.Komponentti(form, toka).nimi);
            }
        }

        [Fact]
        public void KopioiLiitaJarjestaJaPoista()
        {
            using (Form1 form = Apu.UusiSuunnitelma(null))
            {
                PictureBox nappi = Apu.Pudota(form, "Button");
                PictureBox teksti = Apu.Pudota(form, "Label");
                Apu.Valitse(form, nappi);
                Apu.Muokkaa(form, "Text", "Copied");
                Apu.Klikkaa(form, "copyToolStripMenuItem_Click");
                Apu.Klikkaa(form, "pasteToolStripMenuItem_Click");
                // The pasted copy is the last key in the component table, and it keeps the copied
                // text.
                PictureBox liitetty = Apu.Komponentit(form).Keys.Last();
                Assert.Equal("button2", liitetty.Name);
                Assert.Equal("Copied", Apu.Teksti(form, liitetty).Text);

                Apu.Valitse(form, nappi);
                Apu.Klikkaa(form, "bringToFrontToolStripMenuItem_Click");
                // Index 3 of a component's entry holds its z value, so bring to front lifts the
                // button above the pasted copy.
                Assert.True((int)Apu.Komponentit(form)[nappi][3] > (int)Apu.Komponentit(form)[liitetty][3]);
                Apu.Klikkaa(form, "sendToBackToolStripMenuItem_Click");
                // Send to back then drops the button below the label, which had been under it.
                Assert.True((int)Apu.Komponentit(form)[nappi][3] < (int)Apu.Komponentit(form)[teksti][3]);

                // Cut removes the selected button from the table.
                Apu.Klikkaa(form, "cutToolStripMenuItem_Click");
                Assert.False(Apu.Komponentit(form).ContainsKey(nappi));
                form.poistaKomponentti(teksti, true);
                Assert.Equal(new[] { liitetty }, Apu.Komponentit(form).Keys.ToArray());
            }
        }

        [Fact]
        public void IkkunanNimeaEiAnnetaKomponentille()
        {
            using (Form1 form = Apu.UusiSuunnitelma(null))
            {
                // The window itself (pictureBox1) is renamed to "button1", so that name counts as
                // taken.
                Apu.Valitse(form, Apu.Kentta<PictureBox>(form, "pictureBox1"));
                Apu.Muokkaa(form, "Name", "button1");
                PictureBox nappi = Apu.Pudota(form, "Button");
                // The first button skips "button1" and becomes "button2", and renaming it to the
                // window's name is refused.
                Assert.Equal("button2", nappi.Name);
                Apu.Muokkaa(form, "Name", "button1");
                Assert.Equal("button2", nappi.Name);
                Assert.Equal("button3", Apu.Pudota(form, "Button").Name);
            }
        }

        [Fact]
        public void TiedostoValitaanProjektinSuhteenTaiSellaisenaan()
        {
            string kansio = Apu.UusiKansio();
            string kuva = Path.Combine(kansio, "my star.xbm");
            File.WriteAllText(kuva, "");
            // With no project path the chosen file is stored as given. With a project file in the
            // same folder, only the relative name "my star.xbm" is stored.
            foreach (string projekti in new[] { null, Path.Combine(kansio, "design.kyygui") })
            {
                using (Form1 form = Apu.UusiSuunnitelma(projekti))
                {
                    PictureBox teksti = Apu.Pudota(form, "Label");
                    Apu.AsetuksenDialogissa(form, Apu.Rivi(form, "Bitmap file"), dialogi =>
                    {
                        // The combo box with empty text is the one that takes the file path.
                        dialogi.Controls.OfType<ComboBox>().First(valinta => valinta.Text == "").Text = kuva;
                        dialogi.Controls.OfType<Button>().First(nappi => nappi.Text == "Open").PerformClick();
                    });
                    Apu.Klikkaa(form, "applyButton_Click");
                    Assert.Equal(projekti == null ? kuva : "my star.xbm", Apu.Komponentti(form, teksti).vapaaValintaisetAsetukset["+bitmap"][4]);
                }
            }
        }

        [Fact]
        public void VariTallennetaanVainOkNapilla()
        {
            using (Form1 form = Apu.UusiSuunnitelma(null))
            {
                Apu.Pudota(form, "Label");
                DataGridViewRow rivi = Apu.Rivi(form, "Background");
                foreach (string painike in new[] { "Cancel", "OK" })
                {
                    Apu.AsetuksenDialogissa(form, rivi, dialogi =>
                    {
                        // The colour swatch is located by its position (0, 15) inside a child
                        // container of the dialog.
                        Control perusVari = dialogi.Controls.Cast<Control>().SelectMany(osa => osa.Controls.Cast<Control>()).First(osa => osa.Location == new Point(0, 15));
                        Apu.Kutsu(perusVari, "OnClick", EventArgs.Empty);
                        dialogi.Controls.OfType<Button>().First(nappi => nappi.Text == painike).PerformClick();
                    });
                    // Cancel leaves the cell at "<undefined>". OK writes the swatch colour
                    // "#FF8080".
                    Assert.Equal(painike == "Cancel" ? "<undefined>" : "#FF8080", rivi.Cells[1].Value);
                }
            }
        }
    }
}
