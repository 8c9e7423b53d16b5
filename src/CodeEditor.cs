using System;
using System.Drawing;
using System.Windows.Forms;

namespace Kyy_GUI_Builder
{
    /// <summary>
    /// Käyttäjän oman koodin muokkain: koodi ennen luotua koodia ja sen jälkeen.
    /// </summary>
    public class CodeEditor : Form
    {
        private Form1 form;

        public CodeEditor(Form1 form)
        {
            this.form = form;
            InitializeComponent();
            this.alkuKoodi.Text = form.kayttajanKoodiAlus;
            this.loppuKoodi.Text = form.kayttajanKoodiLopus;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.form.kayttajanKoodiAlus = this.alkuKoodi.Text;
            this.form.kayttajanKoodiLopus = this.loppuKoodi.Text;
            this.form.onkoMuokattu = true;
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private Label alkuLabel;
        private TextBox alkuKoodi;
        private Label loppuLabel;
        private TextBox loppuKoodi;
        private Button okButton;
        private Button cancelButton;

        private void InitializeComponent()
        {
            this.alkuLabel = new Label();
            this.alkuKoodi = new TextBox();
            this.loppuLabel = new Label();
            this.loppuKoodi = new TextBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            // 
            // alkuLabel
            // 
            this.alkuLabel.AutoSize = true;
            this.alkuLabel.Location = new Point(12, 9);
            this.alkuLabel.Name = "alkuLabel";
            this.alkuLabel.Text = "Code before the generated code:";
            // 
            // alkuKoodi
            // 
            this.alkuKoodi.AcceptsReturn = true;
            this.alkuKoodi.AcceptsTab = true;
            this.alkuKoodi.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.alkuKoodi.Location = new Point(12, 27);
            this.alkuKoodi.Multiline = true;
            this.alkuKoodi.Name = "alkuKoodi";
            this.alkuKoodi.ScrollBars = ScrollBars.Both;
            this.alkuKoodi.Size = new Size(460, 150);
            this.alkuKoodi.WordWrap = false;
            // 
            // loppuLabel
            // 
            this.loppuLabel.AutoSize = true;
            this.loppuLabel.Location = new Point(12, 185);
            this.loppuLabel.Name = "loppuLabel";
            this.loppuLabel.Text = "Code after the generated code:";
            // 
            // loppuKoodi
            // 
            this.loppuKoodi.AcceptsReturn = true;
            this.loppuKoodi.AcceptsTab = true;
            this.loppuKoodi.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.loppuKoodi.Location = new Point(12, 203);
            this.loppuKoodi.Multiline = true;
            this.loppuKoodi.Name = "loppuKoodi";
            this.loppuKoodi.ScrollBars = ScrollBars.Both;
            this.loppuKoodi.Size = new Size(460, 150);
            this.loppuKoodi.WordWrap = false;
            // 
            // okButton
            // 
            this.okButton.Location = new Point(316, 362);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new Point(397, 362);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // CodeEditor
            // 
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(484, 397);
            this.Controls.Add(this.alkuLabel);
            this.Controls.Add(this.alkuKoodi);
            this.Controls.Add(this.loppuLabel);
            this.Controls.Add(this.loppuKoodi);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CodeEditor";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Custom code";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
