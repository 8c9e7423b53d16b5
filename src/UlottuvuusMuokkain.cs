/*
 * Dialog that shows a selected component's position and size in four number fields and, on OK,
 * hands the edited values back to the main form. The caller fills the fields through
 * annaUlottuvuudet before showing it. Cancel or Escape closes it without calling back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Kyy_GUI_Builder
{
    /// <summary>
    /// Valitun komponentin sijainnin ja koon muokkain.
    /// </summary>
    public class UlottuvuusMuokkain : Form
    {
        /// <summary>
        /// The main form that OK reports to, set once in the constructor.
        /// </summary>
        private Form1 form;

        public UlottuvuusMuokkain(Form1 form)
        {
            this.form = form;
            InitializeComponent();
        }

        /// <summary>
        /// Täyttää kentät komponentin sijainnilla ikkunassa ja koolla.
        /// </summary>
        public void annaUlottuvuudet(int x, int y, int leveys, int korkeus)
        {
            // Assigning a value outside a field's range throws. So x and y must lie in
            // -10000..10000, and width and height in 5..10000.
            this.xLuku.Value = x;
            this.yLuku.Value = y;
            this.leveysLuku.Value = leveys;
            this.korkeusLuku.Value = korkeus;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The decimal field values are cast to int and passed in x, y, width, height order
            // before the dialog closes.
            this.form.muutaValitunKomponentinUlottuvuudet((int)this.xLuku.Value, (int)this.yLuku.Value, (int)this.leveysLuku.Value, (int)this.korkeusLuku.Value);
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private Label xLabel;
        private NumericUpDown xLuku;
        private Label yLabel;
        private NumericUpDown yLuku;
        private Label leveysLabel;
        private NumericUpDown leveysLuku;
        private Label korkeusLabel;
        private NumericUpDown korkeusLuku;
        private Button okButton;
        private Button cancelButton;

        private void InitializeComponent()
        {
            this.xLabel = new Label();
            this.xLuku = new NumericUpDown();
            this.yLabel = new Label();
            this.yLuku = new NumericUpDown();
            this.leveysLabel = new Label();
            this.leveysLuku = new NumericUpDown();
            this.korkeusLabel = new Label();
            this.korkeusLuku = new NumericUpDown();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            // 
            // xLabel, yLabel, leveysLabel, korkeusLabel
            // 
            this.xLabel.Location = new Point(12, 14);
            this.xLabel.AutoSize = true;
            this.xLabel.Text = "X:";
            this.yLabel.Location = new Point(12, 40);
            this.yLabel.AutoSize = true;
            this.yLabel.Text = "Y:";
            this.leveysLabel.Location = new Point(12, 66);
            this.leveysLabel.AutoSize = true;
            this.leveysLabel.Text = "Width:";
            this.korkeusLabel.Location = new Point(12, 92);
            this.korkeusLabel.AutoSize = true;
            this.korkeusLabel.Text = "Height:";
            // 
            // xLuku, yLuku, leveysLuku, korkeusLuku
            // 
            this.xLuku.Location = new Point(80, 12);
            this.xLuku.Minimum = -10000;
            this.xLuku.Maximum = 10000;
            this.xLuku.Name = "xLuku";
            this.yLuku.Location = new Point(80, 38);
            this.yLuku.Minimum = -10000;
            this.yLuku.Maximum = 10000;
            this.yLuku.Name = "yLuku";
            this.leveysLuku.Location = new Point(80, 64);
            this.leveysLuku.Minimum = 5;
            this.leveysLuku.Maximum = 10000;
            this.leveysLuku.Name = "leveysLuku";
            this.korkeusLuku.Location = new Point(80, 90);
            this.korkeusLuku.Minimum = 5;
            this.korkeusLuku.Maximum = 10000;
            this.korkeusLuku.Name = "korkeusLuku";
            // 
            // okButton
            // 
            this.okButton.Location = new Point(12, 124);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new Point(125, 124);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // UlottuvuusMuokkain
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(212, 159);
            this.Controls.AddRange(new Control[] {
                this.xLabel, this.xLuku, this.yLabel, this.yLuku,
                this.leveysLabel, this.leveysLuku, this.korkeusLabel, this.korkeusLuku,
                this.okButton, this.cancelButton});
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UlottuvuusMuokkain";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Dimensions";
            this.ResumeLayout(false);
        }
    }
}
