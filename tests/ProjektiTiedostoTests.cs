/*
 * Round-trips designs through the project file. Kuvaus flattens a form's window fields, custom
 * code, run options, menu and components, in table order, into one string. The first test saves,
 * reopens into a fresh Form1, compares the strings and resaves to a byte-identical file. The
 * second test checks that a later save replaces content rather than appending to it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Kyy_GUI_Builder.Tests
{
    public class ProjektiTiedostoTests
    {
        /// <summary>
        /// The code holds a bracketed comment, an equals sign inside quotes and an escaped
        /// backslash. The file format must not mistake these for section headers or key lines.
        /// </summary>
        private const string KoodiAlus = "def quit_app():\n    pass  # [not a section]\nvalue = \"a=b\" + '\\\\n'";

        /// <summary>Suunnitelma tekstinä: ikkuna, komponentit järjestyksessä, valikko, oma koodi ja ajoasetukset.</summary>
        private static string Kuvaus(Form1 form)
        {
            // The window and run fields are private, so they are read by name through Apu.Kentta.
            List<string> rivit = new List<string> {
                Apu.Kentta<string>(form, "ikkunanNimi"), Apu.Kentta<string>(form, "ikkunanOtsikko"),
                "" + Apu.Kentta<int>(form, "ikkunaLev") + "x" + Apu.Kentta<int>(form, "ikkunaKork"),
                form.kayttajanKoodiAlus, form.kayttajanKoodiLopus,
                Apu.Kentta<string>(form, "suorita") + " " + Apu.Kentta<string>(form, "suoritusArgumentit")};
            // Each menu entry is joined as menu/item/function.
            rivit.AddRange(Apu.Kentta<List<string[]>>(form, "valikko").Select(kohta => string.Join("/", kohta)));
            foreach (KeyValuePair<PictureBox, System.Collections.ArrayList> kompo in Apu.Komponentit(form))
            {
                Komponentti k = (Komponentti)kompo.Value[1];
                // Components are listed in table order with bounds, z value (index 3), shown text,
                // and the stored values of settings (index 2) and optional settings (index 4). Any
                // change of order or value on reopening makes the strings differ.
                rivit.Add(k.nimi + " " + k.tyyppi + " " + kompo.Key.Bounds + " z" + kompo.Value[3] + " " + Apu.Teksti(form, kompo.Key).Text + " "
                    + string.Join(",", k.asetukset.Select(a => a.Key + "=" + a.Value[2]).Concat(k.vapaaValintaisetAsetukset.Select(a => a.Key + "=" + a.Value[4]))));
            }
            return string.Join("\n", rivit);
        }

        [Fact]
        public void TallennettuSuunnitelmaAvautuuSamanlaisena()
        {
            string polku = Path.Combine(Apu.UusiKansio(), "design.kyygui");
            string tallennettu;
            using (Form1 form = Apu.UusiSuunnitelma(polku))
            {
                PictureBox nappi = Apu.Pudota(form, "Button");
                Apu.Muokkaa(form, "Text", "Quit [now]");
                Apu.Muokkaa(form, "Background", "#FF0000");
                form.muutaValitunKomponentinUlottuvuudet(10, 20, 90, 30);
                Apu.Pudota(form, "Label");
                Apu.Muokkaa(form, "Name", "title");
                Apu.Muokkaa(form, "Text", "a = b");
                form.muutaValitunKomponentinUlottuvuudet(120, 20, 70, 22);
                Apu.Pudota(form, "Entry");
                form.muutaValitunKomponentinUlottuvuudet(10, 60, 150, 20);
                Apu.Valitse(form, nappi);
                Apu.Klikkaa(form, "sendToBackToolStripMenuItem_Click");
                // An item label containing "=" and brackets, and an empty function, test escaping
                // in the menu section.
                form.asetaValikko(new List<string[]> { new[] { "File", "Quit", "quit_app" }, new[] { "Help", "About=[x]", "" } });
                form.kayttajanKoodiAlus = KoodiAlus;
                // The trailing CRLF checks that line endings in custom code survive the round
                // trip.
                form.kayttajanKoodiLopus = "print('done')\r\n";
                Apu.Klikkaa(form, "saveToolStripMenuItem_Click");
                Assert.False(form.onkoMuokattu);
                tallennettu = Kuvaus(form);
            }
            byte[] tiedosto = File.ReadAllBytes(polku);

            // A bare Form1 gets only the path field set before avaaTiedosto loads everything from
            // disk.
            using (Form1 form = new Form1())
            {
                Apu.AsetaKentta(form, "tiedostonSijainti", polku);
                form.avaaTiedosto();
                Assert.Equal(tallennettu, Kuvaus(form));
                Apu.Klikkaa(form, "saveToolStripMenuItem_Click");
            }
            // Saving the reopened design must reproduce the original file byte for byte.
            Assert.Equal(tiedosto, File.ReadAllBytes(polku));
        }

        [Fact]
        public void TallennusKorvaaVanhanTiedostonSisallon()
        {
            string polku = Path.Combine(Apu.UusiKansio(), "design.kyygui");
            using (Form1 form = Apu.UusiSuunnitelma(polku))
            {
                Apu.Pudota(form, "Button");
                PictureBox toinen = Apu.Pudota(form, "Label");
                form.asetaValikko(new List<string[]> { new[] { "File", "Quit", "" } });
                Apu.Klikkaa(form, "saveToolStripMenuItem_Click");
                form.poistaKomponentti(toinen, true);
                form.asetaValikko(new List<string[]>());
                // The second save must drop the deleted label and the menu entry, which the check
                // through GUITiedostonKasittelija confirms.
                Apu.Klikkaa(form, "saveToolStripMenuItem_Click");
            }
            GUITiedostonKasittelija avattu = new GUITiedostonKasittelija(polku, 16, 16, "", "");
            avattu.avaaTiedosto();
            Assert.Equal(new[] { "button1" }, avattu.ladatutKomponentit.Keys.ToArray());
            Assert.Empty(avattu.valikko);
        }
    }
}
