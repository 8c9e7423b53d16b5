using System;
using System.Drawing;
using System.Windows.Forms;

namespace Kyy_GUI_Builder
{
    /// <summary>
    /// Tietoja ohjelmasta -ikkuna.
    /// </summary>
    public class AboutIkkuna : Form
    {
        public AboutIkkuna()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private Label tietoLabel;
        private Button okButton;

        private void InitializeComponent()
        {
            this.tietoLabel = new Label();
            this.okButton = new Button();
            this.SuspendLayout();
            // 
            // tietoLabel
            // 
            this.tietoLabel.Location = new Point(12, 12);
            this.tietoLabel.Name = "tietoLabel";
            this.tietoLabel.Size = new Size(290, 70);
            this.tietoLabel.Text = "Kyy GUI Builder\n\nDesign a window by dragging components onto it, save it as a .kyygui project and get its source code generated for the chosen language and GUI library.";
            // 
            // okButton
            // 
            this.okButton.Location = new Point(227, 90);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // AboutIkkuna
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new Size(314, 125);
            this.Controls.Add(this.tietoLabel);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutIkkuna";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About Kyy GUI Builder";
            this.ResumeLayout(false);
        }
    }
}
