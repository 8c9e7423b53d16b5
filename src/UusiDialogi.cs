/*
 * New-project dialog that lists languages from the ini files in a languages folder under the
 * program path. Picking a language refills the windowing-library list from that language's
 * subfolder. OK passes the language and library to the main form, then starts a new file with the
 * path, window name and title.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Kyy_GUI_Builder
{
    /// <summary>
    /// Uuden projektin dialogi: kieli, ikkunointikirjasto, tiedosto, ikkunan nimi ja otsikko.
    /// </summary>
    public class UusiDialogi : Form
    {
        private Form1 form;
        /// <summary>
        /// Computed once per dialog, when the field initializer runs before the constructor body.
        /// </summary>
        private string kieletKansio = Path.Combine(new FileTools().annaOhjelmanPolku(), "languages");

        public UusiDialogi(Form1 form)
        {
            this.form = form;
            InitializeComponent();
            // InitializeComponent has already attached the change handler, so selecting the first
            // language here also fills the library list.
            taytaValinta(this.kieliValinta, kieletKansio);
        }

        /// <summary>
        /// Täyttää valinnan kansion ini-tiedostojen nimillä ja valitsee ensimmäisen.
        /// </summary>
        private void taytaValinta(ComboBox valinta, string kansio)
        {
            // Clearing first keeps entries from an earlier language out of the list. A missing
            // folder or one with no ini files leaves the list empty with nothing selected.
            valinta.Items.Clear();
            if (Directory.Exists(kansio))
            {
                foreach (string tiedosto in Directory.GetFiles(kansio, "*.ini"))
                {
                    valinta.Items.Add(Path.GetFileNameWithoutExtension(tiedosto));
                }
            }
            if (valinta.Items.Count > 0)
            {
                valinta.SelectedIndex = 0;
            }
        }

        private void kieliValinta_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The library folder is the language's name under the languages folder. For example,
            // choosing Python3 looks for library ini files in languages/Python3.
            taytaValinta(this.ikkunointiValinta, Path.Combine(kieletKansio, this.kieliValinta.Text));
        }

        private void selaaButton_Click(object sender, EventArgs e)
        {
            // Only an OK in the save dialog changes the path box; cancelling keeps the earlier
            // text.
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.tiedostoTeksti.Text = this.saveFileDialog1.FileName;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // tyhjä polku kysytään ensimmäisellä tallennuksella
            string polku = this.tiedostoTeksti.Text == "" ? null : this.tiedostoTeksti.Text;
            // The main form gets the language and library before uusiTiedosto is called with the
            // path, name and title.
            this.form.asetaKieli(this.kieliValinta.Text, this.ikkunointiValinta.Text);
            this.form.uusiTiedosto(polku, this.nimiTeksti.Text, this.otsikkoTeksti.Text);
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private Label kieliLabel;
        private ComboBox kieliValinta;
        private Label ikkunointiLabel;
        private ComboBox ikkunointiValinta;
        private Label tiedostoLabel;
        private TextBox tiedostoTeksti;
        private Button selaaButton;
        private Label nimiLabel;
        private TextBox nimiTeksti;
        private Label otsikkoLabel;
        private TextBox otsikkoTeksti;
        private Button okButton;
        private Button cancelButton;
        private SaveFileDialog saveFileDialog1;

        private void InitializeComponent()
        {
            this.kieliLabel = new Label();
            this.kieliValinta = new ComboBox();
            this.ikkunointiLabel = new Label();
            this.ikkunointiValinta = new ComboBox();
            this.tiedostoLabel = new Label();
            this.tiedostoTeksti = new TextBox();
            this.selaaButton = new Button();
            this.nimiLabel = new Label();
            this.nimiTeksti = new TextBox();
            this.otsikkoLabel = new Label();
            this.otsikkoTeksti = new TextBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.saveFileDialog1 = new SaveFileDialog();
            this.SuspendLayout();
            // 
            // kieliLabel, ikkunointiLabel, tiedostoLabel, nimiLabel, otsikkoLabel
            // 
            this.kieliLabel.Location = new Point(12, 15);
            this.kieliLabel.AutoSize = true;
            this.kieliLabel.Text = "Language:";
            this.ikkunointiLabel.Location = new Point(12, 42);
            this.ikkunointiLabel.AutoSize = true;
            this.ikkunointiLabel.Text = "GUI library:";
            this.tiedostoLabel.Location = new Point(12, 69);
            this.tiedostoLabel.AutoSize = true;
            this.tiedostoLabel.Text = "Project file:";
            this.nimiLabel.Location = new Point(12, 96);
            this.nimiLabel.AutoSize = true;
            this.nimiLabel.Text = "Window name:";
            this.otsikkoLabel.Location = new Point(12, 123);
            this.otsikkoLabel.AutoSize = true;
            this.otsikkoLabel.Text = "Window title:";
            // 
            // kieliValinta
            // 
            this.kieliValinta.DropDownStyle = ComboBoxStyle.DropDownList;
            this.kieliValinta.Location = new Point(108, 12);
            this.kieliValinta.Name = "kieliValinta";
            this.kieliValinta.Size = new Size(250, 21);
            this.kieliValinta.SelectedIndexChanged += new EventHandler(this.kieliValinta_SelectedIndexChanged);
            // 
            // ikkunointiValinta
            // 
            this.ikkunointiValinta.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ikkunointiValinta.Location = new Point(108, 39);
            this.ikkunointiValinta.Name = "ikkunointiValinta";
            this.ikkunointiValinta.Size = new Size(250, 21);
            // 
            // tiedostoTeksti
            // 
            this.tiedostoTeksti.Location = new Point(108, 66);
            this.tiedostoTeksti.Name = "tiedostoTeksti";
            this.tiedostoTeksti.Size = new Size(200, 20);
            // 
            // selaaButton
            // 
            this.selaaButton.Location = new Point(313, 64);
            this.selaaButton.Name = "selaaButton";
            this.selaaButton.Size = new Size(45, 23);
            this.selaaButton.Text = "...";
            this.selaaButton.Click += new EventHandler(this.selaaButton_Click);
            // 
            // nimiTeksti
            // 
            this.nimiTeksti.Location = new Point(108, 93);
            this.nimiTeksti.Name = "nimiTeksti";
            this.nimiTeksti.Size = new Size(250, 20);
            this.nimiTeksti.Text = "kWindow1";
            // 
            // otsikkoTeksti
            // 
            this.otsikkoTeksti.Location = new Point(108, 120);
            this.otsikkoTeksti.Name = "otsikkoTeksti";
            this.otsikkoTeksti.Size = new Size(250, 20);
            this.otsikkoTeksti.Text = "window 1";
            // 
            // okButton
            // 
            this.okButton.Location = new Point(202, 155);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new Point(283, 155);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "kyygui";
            this.saveFileDialog1.Filter = "Kyy GUI files|*.kyygui|All files|*.*";
            // 
            // UusiDialogi
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(370, 190);
            this.Controls.AddRange(new Control[] {
                this.kieliLabel, this.kieliValinta, this.ikkunointiLabel, this.ikkunointiValinta,
                this.tiedostoLabel, this.tiedostoTeksti, this.selaaButton, this.nimiLabel, this.nimiTeksti,
                this.otsikkoLabel, this.otsikkoTeksti, this.okButton, this.cancelButton});
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UusiDialogi";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
