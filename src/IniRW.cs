using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Kyy_GUI_Builder
{
    /// <summary>
    /// INI-tiedostojen lukija ja kirjoittaja.
    /// </summary>
    public class IniRW
    {
        private string tiedosto;
        private Encoding koodaus;
        private Dictionary<string, Dictionary<string, string>> osiot = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Luokan muodostin, lukee tiedoston UTF-8-koodattuna.
        /// </summary>
        /// <param name="tiedosto">INI-tiedoston polku.</param>
        public IniRW(string tiedosto) : this(tiedosto, true, Encoding.UTF8)
        {
        }

        /// <summary>
        /// Luokan muodostin.
        /// </summary>
        /// <param name="tiedosto">INI-tiedoston polku.</param>
        /// <param name="lueTiedosto">Luetaanko olemassa oleva tiedosto, vai aloitetaanko tyhjästä.</param>
        /// <param name="koodaus">Tiedoston merkistökoodaus.</param>
        public IniRW(string tiedosto, bool lueTiedosto, Encoding koodaus)
        {
            this.tiedosto = tiedosto;
            this.koodaus = koodaus;
            if (!lueTiedosto || !File.Exists(tiedosto))
            {
                return;
            }
            string osio = "";
            foreach (string rivi in File.ReadAllLines(tiedosto, this.koodaus))
            {
                string siisti = rivi.Trim();
                if (siisti.StartsWith("[") && siisti.EndsWith("]"))
                {
                    osio = siisti.Substring(1, siisti.Length - 2);
                }
                else if (siisti.Contains("="))
                {
                    int kohta = rivi.IndexOf('=');
                    asetaArvo(osio, rivi.Substring(0, kohta).Trim(), rivi.Substring(kohta + 1));
                }
            }
        }

        /// <summary>
        /// Hakee arvon osiosta.
        /// </summary>
        /// <param name="osio">Osion nimi.</param>
        /// <param name="avain">Avain.</param>
        /// <param name="oletus">Arvo, jos tiedostoa, osiota tai avainta ei ole.</param>
        public string lataaArvo(string osio, string avain, string oletus)
        {
            if (osiot.ContainsKey(osio) && osiot[osio].ContainsKey(avain))
            {
                return osiot[osio][avain];
            }
            return oletus;
        }

        /// <summary>
        /// Hakee osion avaimet tiedoston järjestyksessä.
        /// </summary>
        /// <param name="osio">Osion nimi.</param>
        public List<string> annaAvaimet(string osio)
        {
            if (!osiot.ContainsKey(osio))
            {
                return new List<string>();
            }
            return new List<string>(osiot[osio].Keys);
        }

        /// <summary>
        /// Asettaa arvon osioon.
        /// </summary>
        /// <param name="osio">Osion nimi.</param>
        /// <param name="avain">Avain.</param>
        /// <param name="arvo">Arvo yhdellä rivillä.</param>
        public void asetaArvo(string osio, string avain, string arvo)
        {
            if (!osiot.ContainsKey(osio))
            {
                osiot.Add(osio, new Dictionary<string, string>());
            }
            osiot[osio][avain] = arvo;
        }

        /// <summary>
        /// Kirjoittaa osiot tiedostoon.
        /// </summary>
        public void tallenna()
        {
            StringBuilder teksti = new StringBuilder();
            foreach (KeyValuePair<string, Dictionary<string, string>> osio in osiot)
            {
                teksti.Append("[" + osio.Key + "]\n");
                foreach (KeyValuePair<string, string> arvo in osio.Value)
                {
                    teksti.Append(arvo.Key + "=" + arvo.Value + "\n");
                }
            }
            File.WriteAllText(tiedosto, teksti.ToString(), koodaus);
        }
    }
}
