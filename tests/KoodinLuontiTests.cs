/*
 * Builds designs through the form and its dialogs, then checks the Python code they generate. The
 * first test saves and runs the program and waits for it to write a marker file. It then reads
 * app.py and reopens the project file to confirm the run arguments were stored unexpanded. The
 * second test checks that optional settings appear in the generated constructor only when set.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Kyy_GUI_Builder.Tests
{
    public class KoodinLuontiTests
    {
        [Fact]
        public void SaveAndRunAjaaLuodunOhjelmanOptionsinAsetuksilla()
        {
            string kansio = Apu.UusiKansio();
            string polku = Path.Combine(kansio, "app.kyygui");
            string argumentit = "\"%fileName%\" \"%fileDir%/ran.txt\"";
            string teksti = "Say \"hi\" \\ [ok]";
            using (Form1 form = Apu.UusiSuunnitelma(polku))
            {
                // The last dropped component, checkbutton1, stays selected, so the text and the
                // bounds below apply to it.
                foreach (string tyyppi in new[] { "Button", "Label", "Entry", "Checkbutton" })
                {
                    Apu.Pudota(form, tyyppi);
                }
                // Quotes, a backslash and brackets in the text check that escaping survives
                // generation and the round trip through the program's output.
                Apu.Muokkaa(form, "Text", teksti);
                form.muutaValitunKomponentinUlottuvuudet(30, 40, 120, 24);
                Apu.Dialogissa<ValikonMuokkaaja>(form, "menuToolStripMenuItem_Click", dialogi =>
                {
                    Apu.Kentta<TextBox>(dialogi, "menuTeksti").Text = "File";
                    Apu.Kentta<TextBox>(dialogi, "kohtaTeksti").Text = "Quit";
                    Apu.Kentta<TextBox>(dialogi, "funktioTeksti").Text = "quit_app";
                    Apu.Klikkaa(dialogi, "lisaaButton_Click");
                    Apu.Klikkaa(dialogi, "okButton_Click");
                });
                Apu.Dialogissa<CodeEditor>(form, "addCustomCodeToolStripMenuItem_Click", dialogi =>
                {
                    Apu.Kentta<TextBox>(dialogi, "alkuKoodi").Text = "import sys\ndef quit_app():\n    pass";
                    // The generated script writes checkbutton1's text to sys.argv[1], which must
                    // be ran.txt in the project folder. It then closes its window after 100 ms so
                    // the process ends.
                    Apu.Kentta<TextBox>(dialogi, "loppuKoodi").Text = "open(sys.argv[1], 'w').write(checkbutton1.cget('text'))\nkWindow1.after(100, kWindow1.destroy)";
                    Apu.Klikkaa(dialogi, "okButton_Click");
                });
                Apu.Dialogissa<SuoritusValinnat>(form, "optionsToolStripMenuItem_Click", dialogi =>
                {
                    Apu.Kentta<TextBox>(dialogi, "argumentitTeksti").Text = argumentit;
                    Apu.Klikkaa(dialogi, "okButton_Click");
                });
                Apu.Klikkaa(form, "saveAndRunToolStripMenuItem_Click");
            }
            string merkki = Path.Combine(kansio, "ran.txt");
            // The program runs on its own, so the test polls up to 300 times at 100 ms (about 30
            // s) until ran.txt exists and is not empty.
            for (int i = 0; i < 300 && !(File.Exists(merkki) && new FileInfo(merkki).Length > 0); i++)
            {
                Thread.Sleep(100);
            }
            Assert.Equal(teksti, File.ReadAllText(merkki));

            string koodi = File.ReadAllText(Path.Combine(kansio, "app.py"));
            Assert.Contains("checkbutton1.place(x=30, y=40, width=120, height=24)", koodi);
            Assert.Contains("add_command(label=\"Quit\", command=lambda: quit_app())", koodi);
            GUITiedostonKasittelija avattu = new GUITiedostonKasittelija(polku, 16, 16, "", "");
            avattu.avaaTiedosto();
            // The placeholders %fileName% and %fileDir% are kept literally in the project file;
            // they are not expanded on save.
            Assert.Equal(argumentit, avattu.argumentit);
        }

        [Fact]
        public void VapaavalintaisetAsetuksetVainAsetettuinaJaTotuusarvoKielenMuodossa()
        {
            string kansio = Apu.UusiKansio();
            // The project path has no extension, yet saving still produces app.py beside it.
            using (Form1 form = Apu.UusiSuunnitelma(Path.Combine(kansio, "app")))
            {
                Apu.Pudota(form, "Button");
                Apu.Muokkaa(form, "Enabled", "FALSE");
                Apu.Muokkaa(form, "Text colour", "#00FF00");
                Apu.Muokkaa(form, "Command", "on_click");
                Apu.Pudota(form, "Button");
                Apu.Klikkaa(form, "saveToolStripMenuItem_Click");
            }
            string koodi = File.ReadAllText(Path.Combine(kansio, "app.py"));
            // "FALSE" from the grid becomes Python False in the state expression. Command and
            // colour follow in that order.
            Assert.Contains("button1 = Button(kWindow1, text=\"Button\", state=NORMAL if False else DISABLED, command=lambda: on_click(), fg=\"#00FF00\")", koodi);
            // The second button has no optional settings set, so only text and state appear.
            Assert.Contains("button2 = Button(kWindow1, text=\"Button\", state=NORMAL if True else DISABLED)", koodi);
        }
    }
}
