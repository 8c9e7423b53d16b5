/*
 * Checks that a newly constructed main form's menu strip has exactly these five top-level items in
 * this order.
 */
using System.Linq;
using System.Windows.Forms;
using Kyy_GUI_Builder;
using Xunit;

namespace Kyy_GUI_Builder.Tests
{
    public class AloitusTests
    {
        [Fact]
        public void PaaikkunaLuodaanKutenOhjelmaLuoSen()
        {
            using (Form1 form = new Form1())
            {
                MenuStrip valikko = form.MainMenuStrip;
                Assert.Equal(new[] { "File", "Edit", "Run...", "Project settings", "Help" },
                    valikko.Items.Cast<ToolStripItem>().Select(kohta => kohta.Text).ToArray());
            }
        }
    }
}
