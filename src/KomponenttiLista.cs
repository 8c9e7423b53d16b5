using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Kyy_GUI_Builder
{
    /// <summary>
    /// Ikkunointikirjaston valittavat komponentit kielitiedostoista.
    /// </summary>
    public class KomponenttiLista
    {
        private List<Komponentti> komponentit = new List<Komponentti>();
        private string kansio;

        /// <summary>
        /// Luokan muodostin, lukee komponentit kansiosta languages/kieli/ikkunointi.
        /// </summary>
        /// <param name="kieli">Ohjelmointikieli.</param>
        /// <param name="ikkunointi">Ikkunointikirjasto.</param>
        public KomponenttiLista(string kieli, string ikkunointi)
        {
            FileTools tyokalu = new FileTools();
            kansio = Path.Combine(tyokalu.annaOhjelmanPolku(), "languages", kieli, ikkunointi);
            if (!Directory.Exists(kansio))
            {
                return;
            }
            string[] tiedostot = Directory.GetFiles(kansio, "*.ini");
            Array.Sort(tiedostot, StringComparer.Ordinal);
            foreach (string tiedosto in tiedostot)
            {
                komponentit.Add(lueKomponentti(tiedosto));
            }
        }

        private Komponentti lueKomponentti(string tiedosto)
        {
            IniRW ini = new IniRW(tiedosto, true, Encoding.UTF8);
            Komponentti kompo = new Komponentti();
            kompo.tyyppi = Path.GetFileNameWithoutExtension(tiedosto);
            kompo.oletusNimi = ini.lataaArvo("component", "defaultName", kompo.tyyppi.ToLower());
            kompo.nimi = kompo.oletusNimi;
            kompo.teksti = ini.lataaArvo("component", "text", "");
            kompo.vari = ini.lataaArvo("component", "color", "#FFFFFF");
            kompo.textLocation = ini.lataaArvo("component", "textLocation", "center");
            kompo.leveys = Convert.ToInt32(ini.lataaArvo("component", "width", "75"));
            kompo.korkeus = Convert.ToInt32(ini.lataaArvo("component", "height", "25"));
            kompo.koodi = ini.lataaArvo("component", "code", "");
            foreach (string avain in ini.annaAvaimet("settings"))
            {
                kompo.asetukset.Add(avain, ini.lataaArvo("settings", avain, "").Split(new char[] { '|' }, 3));
            }
            foreach (string avain in ini.annaAvaimet("optional"))
            {
                kompo.vapaaValintaisetAsetukset.Add(avain, ini.lataaArvo("optional", avain, "").Split(new char[] { '|' }, 5));
            }
            return kompo;
        }

        /// <summary>
        /// Komponenttien määrä.
        /// </summary>
        public int montakoKomponenttia()
        {
            return komponentit.Count;
        }

        /// <summary>
        /// Komponentin tyypin nimi indeksillä.
        /// </summary>
        public string nimiIndeksilla(int indeksi)
        {
            return komponentit[indeksi].tyyppi;
        }

        /// <summary>
        /// Komponentin kuvakkeen polku indeksillä.
        /// </summary>
        public string kuvakkeenPolkuIndeksilla(int indeksi)
        {
            return Path.Combine(kansio, komponentit[indeksi].tyyppi + ".png");
        }

        /// <summary>
        /// Hakee komponentin tyypin nimellä, tai null jos tyyppiä ei ole.
        /// </summary>
        /// <param name="tyyppi">Tyypin nimi.</param>
        public Komponentti komponenttiTyypilla(string tyyppi)
        {
            return komponentit.Find(kompo => kompo.tyyppi == tyyppi);
        }
    }
}
