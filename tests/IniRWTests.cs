/*
 * Checks that IniRW.lataaArvo returns the caller's default when the file, the section or the key
 * is missing. It also checks that a value keeps everything after the first equals sign, including
 * a leading space, further equals signs and brackets.
 */
using System.IO;
using System.Text;
using Xunit;

namespace Kyy_GUI_Builder.Tests
{
    public class IniRWTests
    {
        [Fact]
        public void OletusKunTiedostoOsioTaiAvainPuuttuuJaArvoJatkuuEnsimmaisenYhtasuuruuden()
        {
            string polku = Path.Combine(Apu.UusiKansio(), "a.ini");
            // No file has been written yet, so the lookup falls back to "d".
            Assert.Equal("d", new IniRW(polku).lataaArvo("settings", "run", "d"));
            File.WriteAllText(polku, "[settings]\nrun=python3\n args = a=b [c]\n[info]\n", Encoding.UTF8);
            IniRW ini = new IniRW(polku, true, Encoding.UTF8);
            Assert.Equal("python3", ini.lataaArvo("settings", "run", "d"));
            // The key " args " still matches "args", but the value keeps its leading space and its
            // later "=" and "[c]".
            Assert.Equal(" a=b [c]", ini.lataaArvo("settings", "args", "d"));
            // The [info] section exists but has no helpURL key, so the default is returned.
            Assert.Equal("d", ini.lataaArvo("info", "helpURL", "d"));
            Assert.Equal("d", ini.lataaArvo("other", "run", "d"));
        }
    }
}
