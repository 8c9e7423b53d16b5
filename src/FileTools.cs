using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Kyy_GUI_Builder
{
    /// <summary>
    /// Tiedostotyökalujen luokka.
    /// </summary>
    public class FileTools
    {
        /// <summary>
        /// Luokan muodostin.
        /// </summary>
        public FileTools()
        {
        }

        /// <summary>
        /// Hakee ohjelman sijainnin tietokoneelta.
        /// </summary>
        public string annaOhjelmanPolku()
        {
            // This is the folder of the file containing this assembly, not the current working
            // directory.
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }
        /// <summary>
        /// Hakee tiedostonerottimen.
        /// </summary>
        public string annaTiedostoErotin()
        {
            return "" + annaTiedostoErotinCharina();
        }
        /// <summary>
        /// Hakee tiedostonerottimen charinä.
        /// </summary>
        public char annaTiedostoErotinCharina()
        {
            return Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Vaihtaa tiedoston tunnuksen.
        /// </summary>
        /// <param name="tiedosto">Tiedostonimi.</param>
        /// <param name="tunnus">Uusi tunnus.</param>
        public string vaihdaTiedostonTunnus(string tiedosto, string tunnus)
        {
            // Only the platform separator is used for splitting, so on Windows '/' is not treated
            // as a folder break.
            string[] splittaus = tiedosto.Split(new Char[] { annaTiedostoErotinCharina() });
            // Only the last path segment is checked for a dot, so dots in folder names do not
            // count as an extension.
            if (splittaus[splittaus.Length - 1].Contains('.'))
            {
                string[] vikaAsia = splittaus[splittaus.Length - 1].Split(new Char[] { '.' });
                // Only the text after the last dot is replaced. The new extension is given without
                // a dot: "a.b.txt" with "xml" becomes "a.b.xml".
                vikaAsia[vikaAsia.Length - 1] = tunnus;
                splittaus[splittaus.Length - 1] = string.Join(".", vikaAsia);
                // The segments are joined back with the platform separator, so the folder part of
                // the path is rebuilt around the new file name.
                return string.Join(annaTiedostoErotin(), splittaus);
            }
            // With no dot, the extension is appended after a dot: "report" with "txt" becomes
            // "report.txt".
            return tiedosto + "." + tunnus;
        }
        /// <summary>
        /// Hakee tiedostopolusta suhteessa johonkin sijaintiin
        /// </summary>
        /// <param name="tiedostonPolku">Tiedostopolku</param>
        /// <param name="relatiivisuusNahden">Sijainti</param>
        public string annaRelatiivinenPolku(string tiedostonPolku, string relatiivisuusNahden)
        {
            // The file path must be absolute, or Uri throws UriFormatException. The base is made
            // absolute against the current directory.
            Uri tiedostonPathUri = new Uri(tiedostonPolku);
            Uri folderUri = new Uri(System.IO.Path.GetFullPath(relatiivisuusNahden));
            // The base counts as a folder only if it ends in a separator. Otherwise its last
            // segment is dropped: base C:\a\b with file C:\a\b\c.txt gives "b/c.txt".
            Uri relativeUri = folderUri.MakeRelativeUri(tiedostonPathUri);
            // The URI escaping is undone, so a space stays a space. The result keeps '/' separators,
            // which the generated code's string literals read on every system.
            return Uri.UnescapeDataString(relativeUri.ToString());
        }
        /// <summary>
        /// Hakee tiedoston kansion polun.
        /// </summary>
        /// <param name="tiedosto">Tiedoston polku.</param>
        public string annaKansioPolku(string tiedosto)
        {
            return Path.GetDirectoryName(tiedosto);
        }

        /// <summary>
        /// Hakee tiedoston ilman tiedostopäätettä.
        /// </summary>
        /// <param name="tiedosto">tiedoston polku.</param>
        public string annaTiedostonNimiIlmanPaatetta(string tiedosto)
        {
            return Path.GetFileNameWithoutExtension(tiedosto);
        }
    }
}
