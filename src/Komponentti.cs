using System;
using System.Collections.Generic;
using System.Drawing;

namespace Kyy_GUI_Builder
{
    /// <summary>
    /// Ikkunaan sijoitettava komponentti ja sen asetukset.
    /// </summary>
    [Serializable]
    public class Komponentti : ICloneable
    {
        public string tyyppi;
        public string nimi;
        public string oletusNimi;
        public string teksti;
        public string vari;
        public string textLocation;
        public string koodi;
        public int X;
        public int Y;
        public int leveys;
        public int korkeus;
        public bool muokattavissa = true;

        /// <summary>
        /// Asetukset: [0] näytettävä nimi, [1] vihje, [2] arvo.
        /// </summary>
        public Dictionary<string, string[]> asetukset = new Dictionary<string, string[]>();

        /// <summary>
        /// Vapaavalintaiset asetukset: [0] näytettävä nimi, [1] koodi ennen arvoa, [2] koodi arvon jälkeen, [3] vihje, [4] arvo.
        /// </summary>
        public Dictionary<string, string[]> vapaaValintaisetAsetukset = new Dictionary<string, string[]>();

        /// <summary>
        /// Tekee komponentista syvän kopion.
        /// </summary>
        public object Clone()
        {
            Komponentti kopio = (Komponentti)this.MemberwiseClone();
            kopio.asetukset = kopioiAsetukset(this.asetukset);
            kopio.vapaaValintaisetAsetukset = kopioiAsetukset(this.vapaaValintaisetAsetukset);
            return kopio;
        }

        private static Dictionary<string, string[]> kopioiAsetukset(Dictionary<string, string[]> asetukset)
        {
            Dictionary<string, string[]> kopio = new Dictionary<string, string[]>();
            foreach (KeyValuePair<string, string[]> asetus in asetukset)
            {
                kopio.Add(asetus.Key, (string[])asetus.Value.Clone());
            }
            return kopio;
        }

        /// <summary>
        /// Piirtää komponentin kuvan sen kokoisena.
        /// </summary>
        public Bitmap annaKuva()
        {
            Bitmap kuva = new Bitmap(leveys, korkeus);
            ColorTools taustaVari = new ColorTools();
            taustaVari.asetaVariHexina(vari);
            using (Graphics g = Graphics.FromImage(kuva))
            {
                g.Clear(taustaVari.annaVari());
                g.DrawRectangle(Pens.Gray, 0, 0, kuva.Width - 1, kuva.Height - 1);
            }
            return kuva;
        }
    }
}
