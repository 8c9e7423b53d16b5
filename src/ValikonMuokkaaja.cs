/*
 * Dialog for editing a window's menu as rows of three strings. asetaIkkuna must run before the
 * dialog is used, because it stores the main form that OK reports to and loads copies of the rows.
 * Add, Change and Remove edit only the list. OK rebuilds the whole menu from the list rows in
 * display order and passes it to asetaValikko, while Cancel discards every edit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Kyy_GUI_Builder
{
    /// <summary>
    /// Ikkunan valikon muokkain. Kohta on {päävalikon otsikko, kohdan otsikko, kutsuttava funktio}.
    /// </summary>
    public class ValikonMuokkaaja : Form
    {
        /// <summary>
        /// Stays null until asetaIkkuna runs, and okButton_Click dereferences it.
        /// </summary>
        private Form1 form;

        public ValikonMuokkaaja()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Näyttää ikkunan valikon kohdat.
        /// </summary>
        public void asetaIkkuna(Form1 form, List<string[]> valikko)
        {
            this.form = form;
            foreach (string[] kohta in valikko)
            {
                // Each row is cloned, so edits in the list leave the caller's arrays untouched.
                // Every row needs at least three elements, or reading SubItems[2] on selection or
                // OK fails. Any elements past the third are dropped when OK rebuilds the menu.
                this.kohdatLista.Items.Add(new ListViewItem((string[])kohta.Clone()));
            }
        }

        private void kohdatLista_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With MultiSelect off, at most one row is selected. The event also fires when the
            // selection clears; this check skips that case and leaves the text boxes as they were.
            if (this.kohdatLista.SelectedItems.Count > 0)
            {
                ListViewItem kohta = this.kohdatLista.SelectedItems[0];
                this.menuTeksti.Text = kohta.SubItems[0].Text;
                this.kohtaTeksti.Text = kohta.SubItems[1].Text;
                this.funktioTeksti.Text = kohta.SubItems[2].Text;
            }
        }

        private void lisaaButton_Click(object sender, EventArgs e)
        {
            // Appends at the end without checking for duplicates, so the same row can appear
            // twice.
            this.kohdatLista.Items.Add(new ListViewItem(new string[] { this.menuTeksti.Text, this.kohtaTeksti.Text, this.funktioTeksti.Text }));
        }

        private void muutaButton_Click(object sender, EventArgs e)
        {
            if (this.kohdatLista.SelectedItems.Count > 0)
            {
                ListViewItem kohta = this.kohdatLista.SelectedItems[0];
                // Overwrites the selected row in place, so its position in the menu order is kept.
                kohta.SubItems[0].Text = this.menuTeksti.Text;
                kohta.SubItems[1].Text = this.kohtaTeksti.Text;
                kohta.SubItems[2].Text = this.funktioTeksti.Text;
            }
        }

        private void poistaButton_Click(object sender, EventArgs e)
        {
            if (this.kohdatLista.SelectedItems.Count > 0)
            {
                // The text boxes still hold the removed row's values afterwards, so Add would put
                // it back at the end.
                this.kohdatLista.Items.Remove(this.kohdatLista.SelectedItems[0]);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            List<string[]> valikko = new List<string[]>();
            foreach (ListViewItem kohta in this.kohdatLista.Items)
            {
                // Each entry is a fresh three-string array built from the row's current cells.
                valikko.Add(new string[] { kohta.SubItems[0].Text, kohta.SubItems[1].Text, kohta.SubItems[2].Text });
            }
            this.form.asetaValikko(valikko);
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private ListView kohdatLista;
        private ColumnHeader menuSarake;
        private ColumnHeader kohtaSarake;
        private ColumnHeader funktioSarake;
        private Label menuLabel;
        private TextBox menuTeksti;
        private Label kohtaLabel;
        private TextBox kohtaTeksti;
        private Label funktioLabel;
        private TextBox funktioTeksti;
        private Button lisaaButton;
        private Button muutaButton;
        private Button poistaButton;
        private Button okButton;
        private Button cancelButton;

        private void InitializeComponent()
        {
            this.kohdatLista = new ListView();
            this.menuSarake = new ColumnHeader();
            this.kohtaSarake = new ColumnHeader();
            this.funktioSarake = new ColumnHeader();
            this.menuLabel = new Label();
            this.menuTeksti = new TextBox();
            this.kohtaLabel = new Label();
            this.kohtaTeksti = new TextBox();
            this.funktioLabel = new Label();
            this.funktioTeksti = new TextBox();
            this.lisaaButton = new Button();
            this.muutaButton = new Button();
            this.poistaButton = new Button();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            // 
            // kohdatLista
            // 
            this.kohdatLista.Columns.AddRange(new ColumnHeader[] { this.menuSarake, this.kohtaSarake, this.funktioSarake });
            this.kohdatLista.FullRowSelect = true;
            this.kohdatLista.HideSelection = false;
            this.kohdatLista.Location = new Point(12, 12);
            this.kohdatLista.MultiSelect = false;
            this.kohdatLista.Name = "kohdatLista";
            this.kohdatLista.Size = new Size(400, 180);
            this.kohdatLista.View = View.Details;
            this.kohdatLista.SelectedIndexChanged += new EventHandler(this.kohdatLista_SelectedIndexChanged);
            this.menuSarake.Text = "Menu";
            this.menuSarake.Width = 120;
            this.kohtaSarake.Text = "Item";
            this.kohtaSarake.Width = 140;
            this.funktioSarake.Text = "Function";
            this.funktioSarake.Width = 130;
            // 
            // menuLabel, kohtaLabel, funktioLabel
            // 
            this.menuLabel.Location = new Point(12, 203);
            this.menuLabel.AutoSize = true;
            this.menuLabel.Text = "Menu:";
            this.kohtaLabel.Location = new Point(12, 229);
            this.kohtaLabel.AutoSize = true;
            this.kohtaLabel.Text = "Item:";
            this.funktioLabel.Location = new Point(12, 255);
            this.funktioLabel.AutoSize = true;
            this.funktioLabel.Text = "Function:";
            // 
            // menuTeksti, kohtaTeksti, funktioTeksti
            // 
            this.menuTeksti.Location = new Point(78, 200);
            this.menuTeksti.Name = "menuTeksti";
            this.menuTeksti.Size = new Size(200, 20);
            this.kohtaTeksti.Location = new Point(78, 226);
            this.kohtaTeksti.Name = "kohtaTeksti";
            this.kohtaTeksti.Size = new Size(200, 20);
            this.funktioTeksti.Location = new Point(78, 252);
            this.funktioTeksti.Name = "funktioTeksti";
            this.funktioTeksti.Size = new Size(200, 20);
            // 
            // lisaaButton, muutaButton, poistaButton
            // 
            this.lisaaButton.Location = new Point(292, 198);
            this.lisaaButton.Name = "lisaaButton";
            this.lisaaButton.Size = new Size(120, 23);
            this.lisaaButton.Text = "Add";
            this.lisaaButton.Click += new EventHandler(this.lisaaButton_Click);
            this.muutaButton.Location = new Point(292, 224);
            this.muutaButton.Name = "muutaButton";
            this.muutaButton.Size = new Size(120, 23);
            this.muutaButton.Text = "Change";
            this.muutaButton.Click += new EventHandler(this.muutaButton_Click);
            this.poistaButton.Location = new Point(292, 250);
            this.poistaButton.Name = "poistaButton";
            this.poistaButton.Size = new Size(120, 23);
            this.poistaButton.Text = "Remove";
            this.poistaButton.Click += new EventHandler(this.poistaButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new Point(256, 288);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new Point(337, 288);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // ValikonMuokkaaja
            // 
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(424, 323);
            this.Controls.AddRange(new Control[] {
                this.kohdatLista, this.menuLabel, this.menuTeksti, this.kohtaLabel, this.kohtaTeksti,
                this.funktioLabel, this.funktioTeksti, this.lisaaButton, this.muutaButton, this.poistaButton,
                this.okButton, this.cancelButton});
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ValikonMuokkaaja";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Menu";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
