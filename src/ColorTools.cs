using System;
using System.Drawing;

namespace Kyy_GUI_Builder
{
    /// <summary>
    /// Värityökalujen luokka.
    /// </summary>
    public class ColorTools
    {
        /// <summary>
        /// Every channel defaults to 255, so a new instance is white.
        /// </summary>
        public int punainen = 255;
        public int sininen = 255;
        public int vihrea = 255;

        /// <summary>
        /// Luokan muodostin.
        /// </summary>
        public ColorTools()
        {

        }

        /// <summary>
        /// Värin asettaminen hexadesimaalilukuna
        /// </summary>
        /// <param name="hexvari">Hexadesimaaliluku</param>
        public void asetaVariHexina(string hexvari)
        {
            // Every '#' is removed, and only exactly six characters are accepted. Any other length
            // leaves the colour unchanged. For example, "#FF8000" gives red 255, green 128, blue
            // 0.
            string hex = hexvari.Replace("#", "");
            if (hex.Length == 6)
            {
                punainen = hexNumeroks(hex.Substring(0, 2));
                vihrea = hexNumeroks(hex.Substring(2, 2));
                sininen = hexNumeroks(hex.Substring(4, 2));
            }
        }
        /// <summary>
        /// Värin asettaminen RGB-lukuina.
        /// </summary>
        /// <param name="r">Punainen</param>
        /// <param name="g">Vihreä</param>
        /// <param name="b">Sininen</param>
        public void asetaVariRGB(int r, int g, int b)
        {
            punainen = r;
            sininen = b;
            vihrea = g;
        }

        /// <summary>
        /// Hexadesimaaliluvun muuntaminen normaaliksi desimaaliluvuksi.
        /// </summary>
        /// <param name="hex">Hexadesimaaliluku.</param>
        private int hexNumeroks(string hex)
        {
            int numero;
            try
            {
                // Base-16 parsing throws on characters that are not hex digits. That case is
                // caught here and the channel becomes 0.
                numero = Convert.ToInt32(hex, 16);
            }
            catch (Exception)
            {
                return 0;
            }
            if (numero >= 0 && numero <= 255)
            {
                return numero;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Desimaaliluvun muuntaminen hexadesimaaliluvuksi.
        /// </summary>
        /// <param name="numero">Desimaaliluku.</param>
        private string numeroHexiks(int numero)
        {
            // Values outside 0–255 are written as "00", not clamped to the nearest limit.
            if (numero < 0 || numero > 255)
            {
                numero = 0;
            }
            string hex = numero.ToString("X");
            // Single digits are zero-padded, e.g. 10 → "A" → "0A". This keeps annaHex six
            // characters long, in the same layout asetaVariHexina reads.
            if (hex.Length < 2)
            {
                hex = "0" + hex;
            }
            return hex;
        }

        /// <summary>
        /// Värin hexadesimaaliluku.
        /// </summary>
        public string annaHex()
        {
            // The order is red, green, blue, without a leading '#'.
            return (numeroHexiks(this.punainen) + numeroHexiks(this.vihrea) + numeroHexiks(this.sininen));
        }

        /// <summary>
        /// Värin RGB-luvut taulukossa.
        /// </summary>
        public int[] annaRGB()
        {
            return new int[] {this.punainen, this.vihrea, this.sininen};
        }

        /// <summary>
        /// Palauttaa värin system drawing värimuodossa.
        /// </summary>
        public Color annaVari()
        {
            // Color.FromArgb throws ArgumentException if any channel is outside 0–255.
            // asetaVariRGB stores values without checking them.
            return Color.FromArgb(punainen, vihrea, sininen);
        }
    }
}
