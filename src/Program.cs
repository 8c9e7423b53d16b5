using System;
using System.Windows.Forms;

namespace Kyy_GUI_Builder
{
    static class Program
    {
        /// <summary>
        /// Ohjelman aloituskohta.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
