using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Kyy_GUI_Builder
{
    /// <summary>
    /// .kyygui-projektitiedoston tallentaja ja avaaja.
    /// </summary>
    public class GUITiedostonKasittelija
    {
        private string tiedostonSijainti;
        private IniRW tiedosto;

        // avatun tiedoston tiedot
        public string kielenNimi = "";
        public string kielenIkkunointi = "";
        public string suorita = "";
        public string argumentit = "";
        public string paate = "";
        public string[] ladatunIkkunanTiedot; // {nimi, leveys, korkeus, otsikko}
        public List<string[]> valikko = new List<string[]>();
        public string kayttajanKoodiAlus = "";
        public string kayttajanKoodiLopus = "";
        public Dictionary<string, ArrayList> ladatutKomponentit = new Dictionary<string, ArrayList>();
        // end

        private Size scroll;

        /// <summary>
        /// Luokan muodostin.
        /// </summary>
        /// <param name="tiedostonSijainti">Projektitiedoston polku.</param>
        /// <param name="ikkunaX">Piirretyn ikkunan X-kohta paneelissa.</param>
        /// <param name="ikkunaY">Piirretyn ikkunan Y-kohta paneelissa.</param>
        /// <param name="koodiAlus">Käyttäjän koodi ennen luotua koodia.</param>
        /// <param name="koodiLopus">Käyttäjän koodi luodun koodin jälkeen.</param>
        public GUITiedostonKasittelija(string tiedostonSijainti, int ikkunaX, int ikkunaY, string koodiAlus, string koodiLopus)
        {
            this.tiedostonSijainti = tiedostonSijainti;
            this.tiedosto = new IniRW(tiedostonSijainti, false, Encoding.UTF8);
            this.kayttajanKoodiAlus = koodiAlus;
            this.kayttajanKoodiLopus = koodiLopus;
        }

        public void asetaIkkunanTiedot(int leveys, int korkeus, string otsikko, string nimi, List<string[]> valikko, Size scroll)
        {
            this.scroll = scroll;
            tiedosto.asetaArvo("window", "name", nimi);
            tiedosto.asetaArvo("window", "width", "" + leveys);
            tiedosto.asetaArvo("window", "height", "" + korkeus);
            tiedosto.asetaArvo("window", "title", koodaa(otsikko));
            tiedosto.asetaArvo("code", "before", koodaa(kayttajanKoodiAlus));
            tiedosto.asetaArvo("code", "after", koodaa(kayttajanKoodiLopus));
            for (int i = 0; i < valikko.Count; i++)
            {
                tiedosto.asetaArvo("menu", i + ".menu", koodaa(valikko[i][0]));
                tiedosto.asetaArvo("menu", i + ".item", koodaa(valikko[i][1]));
                tiedosto.asetaArvo("menu", i + ".function", koodaa(valikko[i][2]));
            }
        }

        public void asetaKielenTiedot(string kieli, string ikkunointi, string suorita, string argumentit, string paate)
        {
            tiedosto.asetaArvo("language", "name", kieli);
            tiedosto.asetaArvo("language", "library", ikkunointi);
            tiedosto.asetaArvo("language", "run", koodaa(suorita));
            tiedosto.asetaArvo("language", "args", koodaa(argumentit));
            tiedosto.asetaArvo("language", "extension", paate);
        }

        public void asetaKomponentit(Dictionary<PictureBox, ArrayList> komponentit)
        {
            int i = 0;
            foreach (KeyValuePair<PictureBox, ArrayList> kompo in komponentit)
            {
                Komponentti komponentti = (Komponentti)kompo.Value[1];
                string osio = "component" + i;
                // sijainti ilman paneelin vieritystä
                Point kohta = kompo.Key.Location - scroll;
                tiedosto.asetaArvo(osio, "name", komponentti.nimi);
                tiedosto.asetaArvo(osio, "x", "" + kohta.X);
                tiedosto.asetaArvo(osio, "y", "" + kohta.Y);
                tiedosto.asetaArvo(osio, "width", "" + kompo.Key.Width);
                tiedosto.asetaArvo(osio, "height", "" + kompo.Key.Height);
                tiedosto.asetaArvo(osio, "type", komponentti.tyyppi);
                tiedosto.asetaArvo(osio, "z", "" + kompo.Value[3]);
                foreach (KeyValuePair<string, string[]> asetus in komponentti.asetukset)
                {
                    tiedosto.asetaArvo(osio + ".settings", asetus.Key, koodaa(asetus.Value[2]));
                }
                foreach (KeyValuePair<string, string[]> asetus in komponentti.vapaaValintaisetAsetukset)
                {
                    tiedosto.asetaArvo(osio + ".optional", asetus.Key, koodaa(asetus.Value[4]));
                }
                i++;
            }
        }

        public void tallennaTiedosto()
        {
            tiedosto.tallenna();
        }

        public void avaaTiedosto()
        {
            tiedosto = new IniRW(tiedostonSijainti, true, Encoding.UTF8);
            kielenNimi = tiedosto.lataaArvo("language", "name", "");
            kielenIkkunointi = tiedosto.lataaArvo("language", "library", "");
            suorita = pura(tiedosto.lataaArvo("language", "run", ""));
            argumentit = pura(tiedosto.lataaArvo("language", "args", ""));
            paate = tiedosto.lataaArvo("language", "extension", "");
            ladatunIkkunanTiedot = new string[] {
                tiedosto.lataaArvo("window", "name", ""),
                tiedosto.lataaArvo("window", "width", "0"),
                tiedosto.lataaArvo("window", "height", "0"),
                pura(tiedosto.lataaArvo("window", "title", ""))};
            kayttajanKoodiAlus = pura(tiedosto.lataaArvo("code", "before", ""));
            kayttajanKoodiLopus = pura(tiedosto.lataaArvo("code", "after", ""));
            for (int i = 0; tiedosto.lataaArvo("menu", i + ".menu", null) != null; i++)
            {
                valikko.Add(new string[] {
                    pura(tiedosto.lataaArvo("menu", i + ".menu", "")),
                    pura(tiedosto.lataaArvo("menu", i + ".item", "")),
                    pura(tiedosto.lataaArvo("menu", i + ".function", ""))});
            }
            for (int i = 0; tiedosto.lataaArvo("component" + i, "name", null) != null; i++)
            {
                string osio = "component" + i;
                ArrayList tiedot = new ArrayList();
                tiedot.Add(new string[] {
                    tiedosto.lataaArvo(osio, "x", "0"),
                    tiedosto.lataaArvo(osio, "y", "0"),
                    tiedosto.lataaArvo(osio, "width", "0"),
                    tiedosto.lataaArvo(osio, "height", "0"),
                    tiedosto.lataaArvo(osio, "type", ""),
                    tiedosto.lataaArvo(osio, "z", "none")});
                tiedot.Add(lueAsetukset(osio + ".settings"));
                tiedot.Add(lueAsetukset(osio + ".optional"));
                ladatutKomponentit[tiedosto.lataaArvo(osio, "name", "")] = tiedot;
            }
        }

        private Dictionary<string, string> lueAsetukset(string osio)
        {
            Dictionary<string, string> asetukset = new Dictionary<string, string>();
            foreach (string avain in tiedosto.annaAvaimet(osio))
            {
                asetukset.Add(avain, pura(tiedosto.lataaArvo(osio, avain, "")));
            }
            return asetukset;
        }

        /// <summary>
        /// Koodaa tekstin yhdelle riville: \ → \\, rivinvaihdot → \n ja \r.
        /// </summary>
        private static string koodaa(string teksti)
        {
            return teksti.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        /// <summary>
        /// Purkaa koodaa-metodin koodaaman tekstin.
        /// </summary>
        private static string pura(string teksti)
        {
            StringBuilder purettu = new StringBuilder();
            for (int i = 0; i < teksti.Length; i++)
            {
                if (teksti[i] == '\\' && i + 1 < teksti.Length)
                {
                    i++;
                    purettu.Append(teksti[i] == 'n' ? '\n' : teksti[i] == 'r' ? '\r' : teksti[i]);
                }
                else
                {
                    purettu.Append(teksti[i]);
                }
            }
            return purettu.ToString();
        }
    }
}
