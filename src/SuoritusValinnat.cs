using System;
using System.Drawing;
using System.Windows.Forms;

namespace Kyy_GUI_Builder
{
    /// <summary>
    /// Ajoasetukset: suorittava ohjelma ja sen argumentit.
    /// </summary>
    public class SuoritusValinnat : Form
    {
        private Form1 form;

        public SuoritusValinnat()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Näyttää kielen ja sen ajoasetukset.
        /// </summary>
        public void asetaTiedot(string kieli, string suorita, string argumentit, Form1 form)
        {
            this.form = form;
            this.kieliLabel.Text = "Language: " + kieli;
            this.suoritaTeksti.Text = suorita;
            this.argumentitTeksti.Text = argumentit;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.form.asetaSuoritusTiedot(this.suoritaTeksti.Text, this.argumentitTeksti.Text);
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private Label kieliLabel;
        private Label suoritaLabel;
        private TextBox suoritaTeksti;
        private Label argumentitLabel;
        private TextBox argumentitTeksti;
        private Button okButton;
        private Button cancelButton;

        private void InitializeComponent()
        {
            this.kieliLabel = new Label();
            this.suoritaLabel = new Label();
            this.suoritaTeksti = new TextBox();
            this.argumentitLabel = new Label();
            this.argumentitTeksti = new TextBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            // 
            // kieliLabel
            // 
            this.kieliLabel.AutoSize = true;
            this.kieliLabel.Location = new Point(12, 12);
            this.kieliLabel.Name = "kieliLabel";
            // 
            // suoritaLabel
            // 
            this.suoritaLabel.AutoSize = true;
            this.suoritaLabel.Location = new Point(12, 40);
            this.suoritaLabel.Name = "suoritaLabel";
            this.suoritaLabel.Text = "Run with:";
            // 
            // suoritaTeksti
            // 
            this.suoritaTeksti.Location = new Point(100, 37);
            this.suoritaTeksti.Name = "suoritaTeksti";
            this.suoritaTeksti.Size = new Size(250, 20);
            // 
            // argumentitLabel
            // 
            this.argumentitLabel.AutoSize = true;
            this.argumentitLabel.Location = new Point(12, 68);
            this.argumentitLabel.Name = "argumentitLabel";
            this.argumentitLabel.Text = "Arguments:";
            // 
            // argumentitTeksti
            // 
            this.argumentitTeksti.Location = new Point(100, 65);
            this.argumentitTeksti.Name = "argumentitTeksti";
            this.argumentitTeksti.Size = new Size(250, 20);
            // 
            // okButton
            // 
            this.okButton.Location = new Point(194, 100);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new Point(275, 100);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // SuoritusValinnat
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(362, 135);
            this.Controls.Add(this.kieliLabel);
            this.Controls.Add(this.suoritaLabel);
            this.Controls.Add(this.suoritaTeksti);
            this.Controls.Add(this.argumentitLabel);
            this.Controls.Add(this.argumentitTeksti);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SuoritusValinnat";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Run options";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
