/*
 * Runs the main editor of a visual GUI designer: a palette of component types read per language
 * and toolkit, a scrolling surface where a mock window is painted into pictureBox1 and each
 * dropped component becomes a PictureBox plus a Label, and a property grid that edits the selected
 * item. akkunaKomponentit maps each component box to an ArrayList of [mouse anchor Point,
 * Komponentti model, caption Label, z index int]. Selecting another item first writes the grid
 * back to the previous one, then rebuilds the rows. Opening a file replays each stored component
 * through the same drop path and the same grid write-back; saving hands all state to two writers.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Diagnostics;
using System.Linq;
using System.IO;

namespace Kyy_GUI_Builder{
    /// <summary>
    /// Keeps the whole editing session in instance fields; the grid, the selection and the
    /// component map must stay in step, so most handlers go through lataaKomponentinAsetukset and
    /// tallennaKomponentinAsetukset instead of touching the models directly.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Path of the current project file; null until a file is created, opened or saved, and
        /// while it is null Save falls back to Save As and picked file paths stay absolute.
        /// </summary>
        private string tiedostonSijainti;
        /// <summary>
        /// One shared FileTools instance, used for program paths, relative paths and the folder
        /// separator that joins the language ini paths.
        /// </summary>
        private static FileTools tiedostoTyokalu = new FileTools();
        private static string tiedostoErotin = tiedostoTyokalu.annaTiedostoErotin();

        /// <summary>
        /// Hex color text for the mock window body, read from the toolkit ini by alustaKieli and
        /// parsed by ColorTools in piirraIkkuna.
        /// </summary>
        private string ikkunanVari;

        /// <summary>
        /// Box whose settings the grid shows; pictureBox1 means the mock window itself, and null
        /// means none, in which case lataaKomponentinAsetukset skips the write-back.
        /// </summary>
        private PictureBox valittuKomponentti;

        // Ikkunan ominaisuuksia
        private static int ikkunaX = 16;
        /// <summary>
        /// Offset of the mock window inside the pictureBox1 bitmap; static and reset to 16 by
        /// uusiTiedosto, and used to turn box positions into window-relative ones in the dimensions
        /// dialog.
        /// </summary>
        private static int ikkunaY = 16;
        /// <summary>
        /// Client width and height of the mock window, not counting the 16 pixel title bar drawn
        /// above it.
        /// </summary>
        private int ikkunaLev;
        private int ikkunaKork;

        /// <summary>
        /// Set by nearly every edit and cleared after a save or a completed open; the closing
        /// handler offers to save only while it is true.
        /// </summary>
        public bool onkoMuokattu;
        // end    

        // kieli ja sen ominaisuus muuttujat
        private string kieli = "Python2";
        /// <summary>
        /// These defaults hold until alustaKieli overwrites them from the language ini files.
        /// </summary>
        private string ikkunointi = "Tkinter";
        /// <summary>
        /// Program started by Save and Run; its arguments come from suoritusArgumentit after the
        /// placeholders are replaced.
        /// </summary>
        private string suorita = "python";
        /// <summary>
        /// Save and Run also replaces %fileDir% with the folder of the project file.
        /// </summary>
        private string suoritusArgumentit = "\"%fileName%\""; // %fileName% is a special string, because it is ReplaceAble later
        private string tiedostoPaate = "py";
        /// <summary>
        /// Targets opened by the two help menu items; alustaKieli replaces both from the ini files.
        /// </summary>
        private string kielenOhje = "http://google.com";
        private string ikkunoinninOhje = "http://google.com";
        // end

        // koodin muuttujat
        public string kayttajanKoodiAlus = "";
        /// <summary>
        /// Public custom code texts, passed unchanged to both writers on save, emptied by
        /// uusiTiedosto and restored from the file by avaaTiedosto.
        /// </summary>
        public string kayttajanKoodiLopus = "";
        //end

        // komponentit ja niiden asetusten muuttujat
        private ArrayList dataGridinAsetusMalli = new ArrayList();
        /// <summary>
        /// Palette source, rebuilt by lataaKomponentit; its lookups by type name return the
        /// prototype models that laitaKomponenttiIkkunaan clones.
        /// </summary>
        KomponenttiLista valittavatKomponentit;
        /// <summary>
        /// One ToolTip serves every component box; poistaKomponentti clears a box's entry when the
        /// box is removed.
        /// </summary>
        private ToolTip naytaVihjeet = new ToolTip();
        //end

        // ikkunan ominaisuudet
        private string ikkunanOtsikko = "window 1";
        private string ikkunanNimi = "kWindow1";
        /// <summary>
        /// Keyed by the component's PictureBox; every handler reads the value by position, so the
        /// order [anchor, model, label, z] must be kept wherever entries are built.
        /// </summary>
        private Dictionary<PictureBox, ArrayList> akkunaKomponentit = new Dictionary<PictureBox, ArrayList>();
        /// <summary>
        /// Menu definition edited by the menu dialog through asetaValikko and passed to both
        /// writers on save.
        /// </summary>
        private List<string[]> valikko = new List<string[]>();
        // end

        public Form1()
        {
            // Controls must exist before a file named on the command line is opened.
            InitializeComponent();
            prosessoiKomentolinja();
        }

        public void prosessoiKomentolinja(){
            // The first element is the program itself; the loop stops at the first argument that
            // ends in .kyygui and names an existing file, after stripping quotes, so
            // "\"demo.kyygui\"" becomes demo.kyygui.
            string[] args = Environment.GetCommandLineArgs();
            foreach (string arg in args) {
                string arg2 = arg.Replace("\"", "");
                arg2 = arg2.Replace("'", "");
                if (arg2.EndsWith(".kyygui") && File.Exists(arg2)) {
                    this.tiedostonSijainti = arg2;
                    paivitaIkkunanOtsikko();
                    avaaTiedosto();
                    return;
                }
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Places a copy of a palette or clipboard model at panel point (X, Y), naming it
        /// oletusNimi plus the smallest free number from 1 up; with btn1 already taken, the loop
        /// tries btn1 and then settles on btn2.
        /// </summary>
        private void laitaKomponenttiIkkunaan(Komponentti kompo, int X, int Y)
        {
            this.onkoMuokattu = true;
            string nimi = kompo.oletusNimi;
            int indeksi = 1;
            bool onkoOk;
            while (true)
            {
                onkoOk = onkoKomponentinNimiVapaa(nimi + indeksi);
                if (onkoOk)
                {
                    nimi = nimi + indeksi;
                    break;
                }
                else
                {
                    indeksi++;
                }
            }
            
            // The clone keeps later edits from changing the palette prototype or the object held
            // on the clipboard.
            Komponentti uusiKompo = (Komponentti)kompo.Clone();
            
            Console.WriteLine("nimi " + nimi);
            
            uusiKompo.nimi = nimi;
            Bitmap piirrettava = uusiKompo.annaKuva();
            // X and Y are panel client coordinates and become the box's top-left corner.
            PictureBox uusiKuvaRuutu = luoUusiKomponenttiBoxi(nimi, X, Y, piirrettava);
            lisaaKomponenttiPaneeliin(uusiKuvaRuutu);

            // update the GUI_Maker Components X and Y to Contain the Place where it is on Window
            uusiKompo.X = uusiKuvaRuutu.Location.X;
            uusiKompo.Y = uusiKuvaRuutu.Location.Y;
            // end

            Label teksti = new Label();
            teksti.Text = uusiKompo.teksti;
            teksti.Name = uusiKuvaRuutu.Name + "txt";
            teksti.AutoSize = true;
            teksti.MinimumSize = new Size(1, 1); // Mono pinoaa tyhjän (nollaleveän) tekstin jälkeen tuodut kontrollit väärin
            ColorTools vari = new ColorTools();
            vari.asetaVariHexina(uusiKompo.vari);
            // The caption's background takes the component's hex color so the text blends with the
            // drawn image.
            teksti.BackColor = vari.annaVari();
            lisaaKomponenttiPaneeliin(teksti);

            ArrayList kuvanTiedot = new ArrayList();
            // Index 0 is the drag anchor; it starts at (0,0) and komponenttiBox_MouseDown
            // overwrites it before any drag.
            Point Sijainti = new Point();
            int zIndex = 1;

            // laitetaan oikea indeksi haluttuun kohtaan
            if (akkunaKomponentit.Count != 0) 
            {
                // A new component goes on top: current maximum plus one, so z values {1, 3} give
                // 4, and the first component gets 1.
                zIndex = akkunaKomponenttienSuurinPieninIndeksi(true) + 1;
            }
            // end

            kuvanTiedot.Add(Sijainti);
            kuvanTiedot.Add(uusiKompo);
            kuvanTiedot.Add(teksti);
            kuvanTiedot.Add(zIndex);

            // The entry has to exist before the next three calls, because each of them looks the
            // box up in akkunaKomponentit.
            akkunaKomponentit.Add(uusiKuvaRuutu, kuvanTiedot);
            tekstiPaikalleen(uusiKuvaRuutu);
            lataaKomponentinAsetukset(uusiKuvaRuutu);
            asetaValintaKorostus(uusiKuvaRuutu);
            panel1.Focus(); // jotta datagridi ei valitse yhtään kohtaa
        }
        /// <summary>
        /// The box is added before its label, so the label is raised above it; the lookup by Name
        /// finds the first control with that name, so the names given to boxes and labels need to
        /// be unique.
        /// </summary>
        private void lisaaKomponenttiPaneeliin(Control kontrolli)
        {
            panel1.Controls.Add(kontrolli);
            panel1.Controls[kontrolli.Name].BringToFront();
        }
        /// <summary>
        /// Moves the caption label according to the model's textLocation; any value not listed puts
        /// the label at the box's top-left corner.
        /// </summary>
        private void tekstiPaikalleen(PictureBox kuva)
        {
            ArrayList tiedot = akkunaKomponentit[kuva];
            Komponentti kompo = (Komponentti)tiedot[1];
            Label teksti = (Label)tiedot[2];
            if ((kompo.textLocation == "center") || (kompo.textLocation == "centre"))
            {
                // For a box at (100,50) sized 80x24 and a 30x13 label: x = 100 + 50/2 = 125, y =
                // 50 + 11/2 = 55, with integer division.
                int x = kuva.Location.X + (kuva.Width - teksti.Width) / 2;
                int y = kuva.Location.Y + (kuva.Height - teksti.Height) / 2;
                teksti.Location = new Point(x, y);
            }
            else if (kompo.textLocation == "leftC")
            {
                int y = kuva.Location.Y + (kuva.Height - teksti.Height) / 2;
                int x = kuva.Location.X + 3;
                teksti.Location = new Point(x, y);
            }
            else if (kompo.textLocation == "left")
            {
                int y = kuva.Location.Y + 3;
                int x = kuva.Location.X + 3;
                teksti.Location = new Point(x, y);
            }
            else if (kompo.textLocation == "topL")
            {
                // "topL" puts the label across the top edge, half of its height above the box.
                int y = kuva.Location.Y - (teksti.Height / 2);
                int x = kuva.Location.X + 5;
                teksti.Location = new Point(x, y);
            }
            else if (kompo.textLocation == "tabL")
            {
                int y = kuva.Location.Y + (kuva.Height - teksti.Height) / 2;
                int x = kuva.Location.X + 16;
                teksti.Location = new Point(x, y);
            }
            else
            {
                int x = kuva.Location.X;
                int y = kuva.Location.Y;
                teksti.Location = new Point(x, y);
            }
        }
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// Parameters run height before width, and every caller passes ikkunaKork and then
        /// ikkunaLev. The bitmap is 64 pixels larger each way to leave a margin; for 620x480 the
        /// picture box becomes 684x544.
        /// </summary>
        private void piirraIkkuna(int X, int Y, int korkeus, int leveys)
        {
            pictureBox1.Visible = true;
            windowTitle.Visible = true;
            pictureBox1.Width = leveys + 64;
            pictureBox1.Height = korkeus + 64;

            Bitmap kuva;
            Pen black;
            Graphics g;
            Rectangle border;
            SolidBrush taytto;
            Rectangle X_Nappi;
            ColorTools vari;
            Rectangle suorakaide;

            kuva = new Bitmap(pictureBox1.Size.Width, pictureBox1.Size.Height);
            black = new Pen(Color.Black,2);
            g = Graphics.FromImage(kuva);

            // Title bar: a 16 pixel high blue strip across the full width, with a 16x16 red box at
            // its right end.
            border = new Rectangle(X, Y, leveys, 16);
            taytto = new SolidBrush(Color.Blue);

            g.DrawRectangle(black, border); // piirretää reunat
            g.FillRectangle(taytto, border); 
            taytto.Dispose();

            X_Nappi = new Rectangle((X + leveys) - 16, Y, 16, 16);
            taytto = new SolidBrush(Color.Red);
            g.DrawRectangle(black, X_Nappi);
            g.FillRectangle(taytto, X_Nappi);
            taytto.Dispose();

            // "Ikkunan_taustan_väri"
            vari = new ColorTools();
            vari.asetaVariHexina(ikkunanVari);

            // The window body starts below the 16 pixel title bar, so for Y = 16 it spans y = 32
            // to 32 + korkeus.
            suorakaide = new Rectangle(X,Y+16,leveys,korkeus);
            taytto = new SolidBrush(Color.FromArgb(vari.punainen,vari.vihrea,vari.sininen));
            g.DrawRectangle(black, suorakaide);
            g.FillRectangle(taytto, suorakaide);

            // The previous bitmap is disposed before it is replaced, so each redraw does not keep
            // an old image alive.
            if (pictureBox1.Image != null) pictureBox1.Image.Dispose();
            pictureBox1.Image = kuva;
            g.Dispose();
            taytto.Dispose();
            black.Dispose();

            // AutoScrollPosition is negative while the panel is scrolled, so adding it turns
            // bitmap coordinates into current panel client coordinates for the title label.
            windowTitle.Location = new Point(X + 2, Y + 1) + (Size)panel1.AutoScrollPosition;
            windowTitle.Text = ikkunanOtsikko;

        }

        /// <summary>
        /// Reads two ini files: languages/&lt;kieli&gt;.ini supplies the run command, arguments,
        /// output extension and language help, and languages/&lt;kieli&gt;/&lt;ikkunointi&gt;.ini
        /// supplies the toolkit help and the window color; any missing key keeps the default given
        /// here.
        /// </summary>
        private void alustaKieli()
        {
            string polku = tiedostoTyokalu.annaOhjelmanPolku() + tiedostoErotin + "languages" + tiedostoErotin + kieli + ".ini";
            IniRW iniFile = new IniRW(polku, true,Encoding.UTF8);

            this.suorita = iniFile.lataaArvo("settings", "run", "nothing");
            this.suoritusArgumentit = iniFile.lataaArvo("settings", "args", "%fileName%");
            this.tiedostoPaate = iniFile.lataaArvo("settings", "fileExtension", ".foo");
            this.kielenOhje = iniFile.lataaArvo("info", "helpURL", "https://www.google.fi/?q=" + this.kieli);
            // The help items are disabled in the designer and are enabled only once a language is
            // known.
            languageHelpToolStripMenuItem.Text = this.kieli + " Help";
            gUILibrarysHelpToolStripMenuItem.Text = ikkunointi + " Help";
            languageHelpToolStripMenuItem.Enabled = true;
            gUILibrarysHelpToolStripMenuItem.Enabled = true;

            string polku2 = tiedostoTyokalu.annaOhjelmanPolku() + tiedostoErotin + "languages" + tiedostoErotin + kieli + tiedostoErotin + ikkunointi + ".ini";
            IniRW iniFile2 = new IniRW(polku2, true, Encoding.UTF8);

            this.ikkunoinninOhje = iniFile2.lataaArvo("info", "helpURL", "https://www.google.fi/?q=" + this.ikkunointi);
            this.ikkunanVari = this.lataaIkkunanVari();
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UusiDialogi ikkuna = new UusiDialogi(this);
            ikkuna.ShowDialog();
        }

        /// <summary>
        /// Public; changes the language and toolkit and reloads their ini settings, but does not
        /// rebuild the palette, which is left to uusiTiedosto and avaaTiedosto.
        /// </summary>
        public void asetaKieli(string kieli,String ikkunointi)
        {
            this.kieli = kieli;
            this.ikkunointi = ikkunointi;
            this.alustaKieli();
        }

        /// <summary>
        /// Starts a blank project: it clears the custom code and the menu, resets the window to
        /// 620x480 at (16,16), removes every component, redraws and reloads the palette, then
        /// enables the menus that start disabled.
        /// </summary>
        public void uusiTiedosto(string tiedostonSijainti, string ikkunanNimi, string ikkunanOtsikko)
        {
            this.kayttajanKoodiAlus = "";
            this.kayttajanKoodiLopus = "";
            this.tiedostonSijainti = tiedostonSijainti;
            this.ikkunanOtsikko = ikkunanOtsikko;
            this.ikkunanNimi = ikkunanNimi;
            paivitaIkkunanOtsikko();
            this.valikko = new List<string[]>();
            ikkunaX = 16;
            ikkunaY = 16;
            ikkunaKork = 480;
            ikkunaLev = 620;
            // Components have to be gone before the palette is rebuilt, since their models came
            // from the old palette.
            poistaKaikkiKomponentit();
            piirraIkkuna(ikkunaX, ikkunaY, ikkunaKork, ikkunaLev);
            lataaKomponentit();
            saveAsToolStripMenuItem.Enabled = true;
            saveToolStripMenuItem.Enabled = true;
            pasteToolStripMenuItem.Enabled = true;
            projectToolStripMenuItem.Enabled = true;
            projectSettingsToolStripMenuItem.Enabled = true;
        }

        private void paivitaIkkunanOtsikko()
        {
            this.Text = "Kyy Gui Builder - " + this.tiedostonSijainti;
        }

        /// <summary>
        /// Reads the same toolkit ini as alustaKieli's second file; a missing key gives #FFFFFF.
        /// </summary>
        private string lataaIkkunanVari()
        {
            // Lataa ikkunalle värin
            IniRW iniTiedosto = new IniRW(tiedostoTyokalu.annaOhjelmanPolku() + tiedostoErotin + "languages" + tiedostoErotin + this.kieli + tiedostoErotin + this.ikkunointi + ".ini");
            return iniTiedosto.lataaArvo("component", "color", "#FFFFFF");
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
        }
        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the palette from the current language and toolkit; icons beyond the reserved
        /// first image are dropped so the new indices start at 1, and an icon that fails to load
        /// falls back to index 0.
        /// </summary>
        private void lataaKomponentit()
        {
            listView1.Items.Clear();
            while (this.imageList1.Images.Count > 1) this.imageList1.Images.RemoveAt(1); // 0 = none.jpg
            valittavatKomponentit = new KomponenttiLista(this.kieli, this.ikkunointi);
            for (int i = 0;  i < valittavatKomponentit.montakoKomponenttia(); i++)
            {
                // ladataan ikooni
                int kuvakeIndex = 0;
                try
                {
                    // The using block disposes the bitmap that was read from the file once the
                    // copy has been added.
                    using (Bitmap uusiIkoni = new Bitmap(valittavatKomponentit.kuvakkeenPolkuIndeksilla(i)))
                    {
                        this.imageList1.Images.Add(new Bitmap(uusiIkoni)); // kopio, ettei kuvaketiedosto jää lukkoon
                    }
                    // The image just added is the last one, so its index is Count - 1.
                    kuvakeIndex = this.imageList1.Images.Count - 1;
                }
                catch 
                {
                }
                // end

                this.listView1.Items.Add(new ListViewItem(valittavatKomponentit.nimiIndeksilla(i), kuvakeIndex));
            }
        }
        /// <summary>
        /// The drag carries the ListViewItem itself; panel1_DragEnter accepts only that type, with
        /// the Copy effect.
        /// </summary>
        private void listView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.DoDragDrop(e.Item, DragDropEffects.Copy);
        }
        private void panel1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ListViewItem)))
                e.Effect = DragDropEffects.Copy;
        }
        private void panel1_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                this.onkoMuokattu = true;
                ListViewItem item = e.Data.GetData(typeof(ListViewItem)) as ListViewItem;
                // The item text is the type name given by nimiIndeksilla, so it works as the
                // lookup key for the prototype.
                Komponentti kompo = valittavatKomponentit.komponenttiTyypilla(item.Text);
                Point yhdistetty = Cursor.Position;
                // Cursor.Position is in screen coordinates; converting it to panel client
                // coordinates makes the drop point the new box's top-left corner.
                Point kohta = panel1.PointToClient(yhdistetty);
                this.laitaKomponenttiIkkunaan(kompo, kohta.X, kohta.Y);
            }
        }
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Shared by pictureBox1 and every component box. The highlight is set and focus moved
        /// before the load, and the load writes the grid back to the old selection before showing
        /// this one; Apply and Cancel start disabled because the grid now matches the model.
        /// </summary>
        private void komponenttiBox_Click(object sender, EventArgs e)
        {
            PictureBox kuva = (PictureBox)sender;
            asetaValintaKorostus(kuva);
            panel1.Focus(); // jotta datagridi ei valitse mitään
            lataaKomponentinAsetukset(kuva);
            applyButton.Enabled = false;
            cancelButton.Enabled = false;


        }

        /// <summary>
        /// Picks the type icon in imageList2 from the first character of a setting key: % numeric
        /// (1), $ string (2), # var (3), | boolean (4), + file (5), £ color (6), anything else
        /// other (7); so "$CompText$" gives 2.
        /// </summary>
        private int annaKuvaIndeksiAsetuksiin(string avain)
        {
            int imageIndex = 7;
            if (avain.StartsWith("%"))
            {
                imageIndex = 1;
            }
            else if (avain.StartsWith("$"))
            {
                imageIndex = 2;
            }
            else if (avain.StartsWith("#"))
            {
                imageIndex = 3;
            }
            else if (avain.StartsWith("|"))
            {
                imageIndex = 4;
            }
            else if (avain.StartsWith("+"))
            {
                imageIndex = 5;
            }
            else if (avain.StartsWith("£"))
            {
                imageIndex = 6;
            }
            return imageIndex;
        }
        /// <summary>
        /// For the window, shows four fixed rows and leaves the key list empty. For a component,
        /// shows a name row keyed "[", then each asetukset entry (label [0], tooltip [1], value
        /// [2]) and each vapaaValintaisetAsetukset entry (label [0], tooltip [3], value [4]),
        /// adding one key per row.
        /// </summary>
        private void lataaKomponentinAsetukset(PictureBox kompo)
        {
            if (this.valittuKomponentti != null)
            {
                // Runs before the rows are cleared, because the write-back reads the current grid
                // cells.
                tallennaKomponentinAsetukset(valittuKomponentti);
            }
            dataGridView1.Rows.Clear();
            dataGridinAsetusMalli.Clear();
            this.valittuKomponentti = kompo;
            if (kompo == this.pictureBox1)
            {
                dataGridView1.Rows.Add("Name", this.ikkunanNimi, imageList2.Images[3]); // 3 = var.jpg
                dataGridView1.Rows.Add("Title", this.ikkunanOtsikko, imageList2.Images[2]); // 2 = "String.jpg"
                dataGridView1.Rows.Add("Width", "" + this.ikkunaLev, imageList2.Images[1]); // 1 = "numeric.jpg"
                dataGridView1.Rows.Add("Height", "" + this.ikkunaKork, imageList2.Images[1]); // 1 = "numeric.jpg"
            }
            else 
            {
                Komponentti komponentti = (Komponentti)akkunaKomponentit[kompo][1];
                dataGridView1.Rows.Add("Name", komponentti.nimi, imageList2.Images[3]); // 3 = var.jpg
                // The "[" marker tells tallennaKomponentinAsetukset that this row holds the
                // variable name.
                dataGridinAsetusMalli.Add("[");
                Dictionary<string, string[]> ominaisuudet = komponentti.asetukset;
                foreach(KeyValuePair<string, string[]> ominaisuus in ominaisuudet){
                    int imageIndex = annaKuvaIndeksiAsetuksiin(ominaisuus.Key);
                    dataGridinAsetusMalli.Add(ominaisuus.Key);
                    dataGridView1.Rows.Add(ominaisuus.Value[0], ominaisuus.Value[2], imageList2.Images[imageIndex]);
                    DataGridViewCell nimiSolu = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0];
                    nimiSolu.ToolTipText = ominaisuus.Value[1];
                    
                }
                Dictionary<string, string[]> vapaaValinnaiset = komponentti.vapaaValintaisetAsetukset;
                foreach (KeyValuePair<string, string[]> vapaat in vapaaValinnaiset)
                {
                    int imageIndex = annaKuvaIndeksiAsetuksiin(vapaat.Key);
                    dataGridinAsetusMalli.Add(vapaat.Key);
                    dataGridView1.Rows.Add(vapaat.Value[0], vapaat.Value[4], imageList2.Images[imageIndex]);
                    DataGridViewCell nimiSolu = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0];
                    nimiSolu.ToolTipText = vapaat.Value[3];
                    // Optional settings still at "<undefined>" are shown in bold; every other
                    // value is set back to regular, since rows are reused through styles.
                    if (vapaat.Value[4].Equals("<undefined>"))
                    {
                        DataGridViewCell boldCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1];
                        boldCell.Style.Font = new Font(boldCell.InheritedStyle.Font, FontStyle.Bold);
                    }
                    else
                    {
                        DataGridViewCell boldCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1];
                        boldCell.Style.Font = new Font(boldCell.InheritedStyle.Font, FontStyle.Regular);
                    }
                }
            }
        }
        /// <summary>
        /// The marker sits 3 pixels up and left of the box and is raised first so it stays visible;
        /// for the window it is hidden, and Copy and Cut are enabled only while a component is
        /// selected.
        /// </summary>
        private void asetaValintaKorostus(PictureBox kuva)
        {
            valintaKorostin.BringToFront();
            if (kuva == pictureBox1)
            {
                valintaKorostin.Visible = false;

                copyToolStripMenuItem.Enabled = false;
                cutToolStripMenuItem.Enabled = false;
            }
            else 
            {
                valintaKorostin.Location = new Point(kuva.Location.X - 3, kuva.Location.Y - 3);
                valintaKorostin.Visible = true;

                copyToolStripMenuItem.Enabled = true;
                cutToolStripMenuItem.Enabled = true;
            }
        }
        /// <summary>
        /// Writes the grid back into the given box. EndEdit first commits a cell that is still
        /// being typed, otherwise its text would not be in Value yet.
        /// </summary>
        private void tallennaKomponentinAsetukset(PictureBox kompo)
        {
            this.dataGridView1.EndEdit();

            if (kompo == this.pictureBox1)
            {
                string pITka = ""; // pictureBOx IkkunanTeksti arVO
                // A cell that was cleared has a null Value, which is read here as empty text.
                if (dataGridView1.Rows[0].Cells[1].Value != null){
                    pITka = dataGridView1.Rows[0].Cells[1].Value.ToString();
                }
                // The free-name check fails for the current window name as well, so leaving the
                // name unchanged just keeps it.
                bool onOk = this.onkoKomponentinNimiVapaa(pITka);
                if (onOk && pITka != "")
                {
                    this.ikkunanNimi = pITka;
                }
                string pOtka = ""; // pictureBOx OtsikonTeksti arVO
                if (dataGridView1.Rows[1].Cells[1].Value != null)
                {
                    pOtka = dataGridView1.Rows[1].Cells[1].Value.ToString();
                }
                this.ikkunanOtsikko = pOtka;
                int pILev = this.ikkunaLev; // pictureBoxIkkunanLeveys
                if (dataGridView1.Rows[2].Cells[1].Value != null)
                {
                    // Text that is not a number becomes 0 through tekstiNumeroks and is then
                    // ignored by the > 0 checks, so "abc" keeps a width of 620.
                    pILev = this.tekstiNumeroks(dataGridView1.Rows[2].Cells[1].Value.ToString());
                }
                int pIKork = this.ikkunaKork; // pictureBoxIkkunanKorkeus
                if (dataGridView1.Rows[3].Cells[1].Value != null)
                {
                    pIKork = this.tekstiNumeroks(dataGridView1.Rows[3].Cells[1].Value.ToString());
                }
                if (pILev > 0) {
                    this.ikkunaLev = pILev;
                }
                if (pIKork > 0) {
                    this.ikkunaKork = pIKork;
                }
                this.piirraIkkuna(ikkunaX, ikkunaY, ikkunaKork, ikkunaLev);
                return;
            }

            // Nyt ollaan tallentamassa komponentin tietoja
            int rivlaskuri = 0;

            Komponentti komponentti = (Komponentti)akkunaKomponentit[kompo][1];

            // Walks the key list and the rows in step; the grid must have at least as many rows as
            // there are keys.
            foreach (string avain in dataGridinAsetusMalli)
            {
                DataGridViewCell cell = dataGridView1.Rows[rivlaskuri].Cells[1];
                string value = "";
                if (cell.Value != null) value = cell.Value.ToString();
                rivlaskuri++;
                if (avain.Equals("["))
                {
                    // var name
                    bool onOk = this.onkoKomponentinNimiVapaa(value);
                    // Renaming needs a non-empty name used by no other component and not by the
                    // window; keeping the current name fails the check against itself and simply
                    // leaves it in place.
                    if (onOk && value != "")
                    {
                        komponentti.nimi = value;
                        kompo.Name = value;
                        Label teksti = (Label)akkunaKomponentit[kompo][2];
                        // The label name follows the box name with "txt" added, the same rule that
                        // laitaKomponenttiIkkunaan uses.
                        teksti.Name = value + "txt";
                    }
                    
                } 
                else
                {
                    if (avain.Equals("$CompText$"))
                    {
                        komponentti.teksti = value;
                        Label teksti = (Label)akkunaKomponentit[kompo][2];
                        teksti.Text = value;
                        tekstiPaikalleen(kompo);
                        
                    }
                    else if (avain.Equals("|CompEnabled|"))
                    {
                        bool onko;
                        // Compared case-insensitively and normalized before storing, so "TRUE"
                        // stores "true" and any other text, including "yes", stores "false".
                        if (value.Equals("true",StringComparison.OrdinalIgnoreCase)){
                            onko = true;
                            value = "true";
                        }
                        else{
                            onko = false;
                            value = "false";
                        }
                        komponentti.muokattavissa = onko;
                       
                    }
                    // The value goes into whichever dictionary holds the key, and a key found in
                    // neither is dropped; avaaTiedosto relies on this when it feeds stored keys
                    // through the grid.
                    if (komponentti.asetukset.ContainsKey(avain))
                    {
                        komponentti.asetukset[avain][2] = value;
                    }
                    else if (komponentti.vapaaValintaisetAsetukset.ContainsKey(avain))
                    {
                        komponentti.vapaaValintaisetAsetukset[avain][4] = value;

                    }
                }
            }
            // Rebuilds the bitmap from the updated model so setting changes show on the surface.
            kompo.Image = komponentti.annaKuva();
           
            this.onkoMuokattu = true;
        }
        /// <summary>
        /// Index 0 holds the point inside the box where the button went down. A plain left drag
        /// moves the box by the offset from that point, and because the box follows the cursor the
        /// anchor stays valid; with an anchor of (10,10) and the mouse at (14,7) the box moves by
        /// (+4,-3).
        /// </summary>
        private void komponenttiBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) this.onkoMuokattu = true;
            PictureBox kuva = (PictureBox)sender;
            Point hiirenKohta = (Point)akkunaKomponentit[kuva][0];
            int xTFix = (e.X - hiirenKohta.X);
            int yTFix = (e.Y - hiirenKohta.Y);

            // A Shift plus left-button drag resizes instead of moving, growing the box by the
            // offset and never shrinking it below 5 pixels; a box 30 high with yTFix = -27 would
            // reach 3, so the height is left unchanged.
            if (Control.ModifierKeys == Keys.Shift && e.Button == MouseButtons.Left)
            {
                Komponentti kompoToModify = (Komponentti)akkunaKomponentit[kuva][1];
                if (kuva.Height + yTFix >= 5)
                {
                    kuva.Height = kuva.Height + yTFix;
                    kompoToModify.korkeus = kuva.Height;
                }
                if (kuva.Width + xTFix >= 5)
                {
                    kuva.Width = kuva.Width + xTFix;
                    kompoToModify.leveys = kuva.Width;
                    
                }
                Label teksti = (Label)akkunaKomponentit[kuva][2];
                // Caps the auto-sized caption 2 pixels inside the box.
                teksti.MaximumSize = new Size(kuva.Width - 2,kuva.Height - 2);

                // p hiiren alkuperäispaikka
                // e hiiren alkuasymän päättymispaikka
                akkunaKomponentit[kuva][0] = e.Location; // hiiren paikka on vaihtunut
                kuva.Image = kompoToModify.annaKuva(); // täytyy piirtää kuva uudestaan

            } else if (e.Button == MouseButtons.Left){
                // Moving keeps the highlight attached to the box.
                Komponentti kompoToModify = (Komponentti)akkunaKomponentit[kuva][1];
                kuva.Location = new Point(kuva.Left + xTFix, kuva.Top + yTFix);
                kompoToModify.X = kuva.Left + xTFix;
                kompoToModify.Y = kuva.Top + yTFix;
                asetaValintaKorostus(kuva);
            }
            // Runs on every mouse move, even with no button pressed, so the caption always follows
            // the box.
            tekstiPaikalleen(kuva);
            
        }
        private void komponenttiBox_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox kuva = (PictureBox)sender;
            // Records the anchor that komponenttiBox_MouseMove measures its offsets from.
            akkunaKomponentit[kuva][0] = e.Location;  // that MouseLocation where the button is clicked
        }
        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
        }
        private void komponenttiBox_MouseHover(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The box starts at the size of the model's bitmap and stretches the image when resized;
        /// its minimum size matches the 5 pixel limit of the resize drag.
        /// </summary>
        private PictureBox luoUusiKomponenttiBoxi(string nimi, int X, int Y, Bitmap piirros)
        {
            PictureBox uusiKompo = new PictureBox();
            uusiKompo.Location = new System.Drawing.Point(X, Y);
            uusiKompo.Cursor = Cursors.SizeAll;
            uusiKompo.Name = nimi;
            naytaVihjeet.SetToolTip(uusiKompo, "Hold shift to resize");
            uusiKompo.Size = piirros.Size;
            uusiKompo.Image = piirros;
            uusiKompo.SizeMode = PictureBoxSizeMode.StretchImage;
            uusiKompo.Click += new EventHandler(this.komponenttiBox_Click);
            uusiKompo.MouseDown += new MouseEventHandler(this.komponenttiBox_MouseDown);
            uusiKompo.MouseHover += new EventHandler(this.komponenttiBox_MouseHover);
            uusiKompo.MouseMove += new MouseEventHandler(this.komponenttiBox_MouseMove);
            uusiKompo.MinimumSize = new Size(5, 5);
            uusiKompo.MouseClick += new MouseEventHandler(this.komponenttiBox_Klikkaus);
            return uusiKompo;
        }
        private void komponenttiBox_Klikkaus(object sender, MouseEventArgs e){
        PictureBox kuva = (PictureBox)sender;
            if (e.Button == MouseButtons.Right)
            {

                // The context menu opens at the click point, given in the box's own coordinates.
                komponenttiMenu.Show(kuva, new Point(e.X, e.Y));
            }
            
        }
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Any cell edit makes the grid differ from the model, so Apply and Cancel become
            // available.
            applyButton.Enabled = true;
            cancelButton.Enabled = true;

        }
        /// <summary>
        /// Clearing the selection first makes lataaKomponentinAsetukset skip the write-back, so the
        /// grid edits are dropped and the rows are rebuilt from the unchanged model.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            PictureBox valittu = valittuKomponentti;
            valittuKomponentti = null;
            lataaKomponentinAsetukset(valittu);
            applyButton.Enabled = false;
            cancelButton.Enabled = false;
        }
        private void applyButton_Click(object sender, EventArgs e)
        {
            // Reloading with the selection still set writes the grid into the model first and then
            // rebuilds the rows from the updated model.
            lataaKomponentinAsetukset(valittuKomponentti);
            applyButton.Enabled = false;
            cancelButton.Enabled = false;
            this.onkoMuokattu = true;
        }
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tiedostonSijainti == null)
            {
                this.tallennaNimella();
                return;
            }
            this.tallennaTiedosto();
        }
        /// <summary>
        /// FileName is cleared first, so a cancelled dialog leaves it empty and nothing is saved or
        /// renamed.
        /// </summary>
        private void tallennaNimella() {
            saveFileDialog1.FileName = null; // empty it
            saveFileDialog1.ShowDialog();
            if (!(saveFileDialog1.FileName.Equals("")))
            {
                this.tiedostonSijainti = saveFileDialog1.FileName;
                this.tallennaTiedosto();
                paivitaIkkunanOtsikko();
            }
        
        }
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tallennaNimella();
        }
        
        /// <summary>
        /// Commits the grid into the selected model first, then writes twice from the same state:
        /// GUITiedostonKasittelija gets window, menu, language and component data, and
        /// KoodinSyytaja gets language, toolkit, menu, components and custom code. Both receive the
        /// panel scroll offset along with the positions.
        /// </summary>
        private void tallennaTiedosto()
        {
            if (valittuKomponentti != null)
            {
                this.tallennaKomponentinAsetukset(valittuKomponentti);
            }
            GUITiedostonKasittelija tallentaja = new GUITiedostonKasittelija(this.tiedostonSijainti, Form1.ikkunaX, Form1.ikkunaY,this.kayttajanKoodiAlus,this.kayttajanKoodiLopus);
            tallentaja.asetaIkkunanTiedot(this.ikkunaLev,this.ikkunaKork,this.ikkunanOtsikko,this.ikkunanNimi,this.valikko,(Size)panel1.AutoScrollPosition);
            tallentaja.asetaKielenTiedot(this.kieli,this.ikkunointi,this.suorita,this.suoritusArgumentit, this.tiedostoPaate);
            tallentaja.asetaKomponentit(this.akkunaKomponentit);
            tallentaja.tallennaTiedosto();
            KoodinSyytaja syöttäjä = new KoodinSyytaja(this.kieli,this.ikkunointi,this.tiedostonSijainti, this.valikko, (Size)panel1.AutoScrollPosition);
            syöttäjä.tallennaTiedosto(this.akkunaKomponentit, this.ikkunaLev,this.ikkunaKork, this.ikkunanOtsikko, this.ikkunanNimi,ikkunaX,ikkunaY, this.kayttajanKoodiAlus, this.kayttajanKoodiLopus);
            this.onkoMuokattu = false;
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

        }
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = null; // empty it
            openFileDialog1.ShowDialog();
            string result = openFileDialog1.FileName;
            // An empty FileName means the dialog was cancelled.
            if (!(result.Equals("")))
            {
                this.tiedostonSijainti = result;
                paivitaIkkunanOtsikko();
                avaaTiedosto();
            }
        }

        /// <summary>
        /// Order matters: the language and toolkit from the file feed alustaKieli and then
        /// lataaKomponentit, so that the palette lookups by type below search the file's toolkit.
        /// Stored run settings override the ini defaults only when they are not empty.
        /// </summary>
        public void avaaTiedosto()
        {
            saveAsToolStripMenuItem.Enabled = true;
            saveToolStripMenuItem.Enabled = true;
            pasteToolStripMenuItem.Enabled = true;
            projectToolStripMenuItem.Enabled = true;
            projectSettingsToolStripMenuItem.Enabled = true;
            GUITiedostonKasittelija tiedosto = new GUITiedostonKasittelija(this.tiedostonSijainti, ikkunaX, ikkunaY,"","");
            tiedosto.avaaTiedosto();
            this.kieli = tiedosto.kielenNimi;
            this.ikkunointi = tiedosto.kielenIkkunointi;
            this.alustaKieli();
            this.lataaKomponentit();// or it will break things
            string argu = tiedosto.argumentit;
            string paate = tiedosto.paate;
            string suoritus = tiedosto.suorita;
            if (argu != "") { this.suoritusArgumentit = argu; }
            if (paate != "") { this.tiedostoPaate = paate; }
            if (suoritus != "") { this.suorita = suoritus; }
            // The window data come as [0] name, [1] width, [2] height, [3] title.
            string[] ladatunIkkunanTiedot = tiedosto.ladatunIkkunanTiedot;
            ikkunaLev = tekstiNumeroks(ladatunIkkunanTiedot[1]);
            ikkunaKork = tekstiNumeroks(ladatunIkkunanTiedot[2]);
            ikkunanOtsikko = ladatunIkkunanTiedot[3];
            ikkunanNimi = ladatunIkkunanTiedot[0];
            piirraIkkuna(ikkunaX, ikkunaY, ikkunaKork, ikkunaLev);
            valikko = tiedosto.valikko;
            kayttajanKoodiAlus = tiedosto.kayttajanKoodiAlus;
            kayttajanKoodiLopus = tiedosto.kayttajanKoodiLopus;
            this.poistaKaikkiKomponentit();
            // Each stored component has general values [0] x, [1] y, [2] width, [3] height, [4]
            // type, [5] z or "none", followed by two dictionaries of settings.
            foreach(KeyValuePair<string,ArrayList> kompo in tiedosto.ladatutKomponentit){
                string[] YleisAsetukset = ((string[])kompo.Value[0]);
                string tyyppi = YleisAsetukset[4];
                Komponentti alustaKompo = this.valittavatKomponentit.komponenttiTyypilla(tyyppi);
                // Stored positions are shifted by the negative scroll offset to give current panel
                // client coordinates.
                System.Drawing.Point kohta =  new Point(tekstiNumeroks(YleisAsetukset[0]), tekstiNumeroks(YleisAsetukset[1])) + (Size)panel1.AutoScrollPosition;
                this.laitaKomponenttiIkkunaan(alustaKompo,kohta.X ,kohta.Y);
                // The component just placed is taken as the last entry of the map.
                KeyValuePair<PictureBox, ArrayList> lastKompo = this.akkunaKomponentit.ElementAt(this.akkunaKomponentit.Count - 1);

                Komponentti lastKomponent = (Komponentti)lastKompo.Value[1];

                // aseta ZIndeksi
                if (!(YleisAsetukset[5].Equals("none")))
                {
                    // A stored z replaces the maximum-plus-one value given at placement; "none"
                    // keeps that value.
                    lastKompo.Value[3] = tekstiNumeroks(YleisAsetukset[5]);
                }
                // Bounds
                lastKompo.Key.Width = tekstiNumeroks(YleisAsetukset[2]);
                lastKomponent.leveys = lastKompo.Key.Width;
                lastKompo.Key.Height = tekstiNumeroks(YleisAsetukset[3]);
                lastKomponent.korkeus = lastKompo.Key.Height;

                // The stored name replaces the generated free name without a free-name check.
                lastKomponent.nimi = kompo.Key;
                lastKompo.Key.Name = kompo.Key;
                Label uusiSelvitettyTeksti = (Label)this.akkunaKomponentit[lastKompo.Key][2];
                uusiSelvitettyTeksti.Name = kompo.Key + "txt";
                Dictionary<string, string> asetukset = new Dictionary<string, string>();
                // If the cast fails, the dictionary stays empty and those settings are simply not
                // applied.
                try
                {
                    asetukset = (Dictionary<string, string>)kompo.Value[1];
                }
                catch(Exception)
                {
                }
                Dictionary<string, string> vapaaAsetukset = new Dictionary<string,string>();
                try 
                {
                    vapaaAsetukset = (Dictionary<string, string>)kompo.Value[2];
                }
                catch (Exception)
                {
                }
                this.dataGridinAsetusMalli.Clear();
                this.dataGridView1.Rows.Clear(); // this is used to quickly add set custom settings to KyyGUIbuilder

                // Only the option and value cells are filled; the write-back reads column 1 and
                // matches each key against the model, ignoring keys it does not have, and with no
                // "[" row the name is not touched.
                foreach(KeyValuePair<string,string> asetus in asetukset){
                    this.dataGridView1.Rows.Add(asetus.Key, asetus.Value);
                    this.dataGridinAsetusMalli.Add(asetus.Key);
                }
                foreach (KeyValuePair<string, string> asetus in vapaaAsetukset)
                {
                    this.dataGridView1.Rows.Add(asetus.Key, asetus.Value);
                    this.dataGridinAsetusMalli.Add(asetus.Key);
                }
                // Keeping this box selected means the next placement's write-back runs on the same
                // grid rows and applies the same values to it again before the grid is rebuilt.
                this.valittuKomponentti = lastKompo.Key;
                this.tallennaKomponentinAsetukset(lastKompo.Key);
            }
            // After the loop nothing is selected, and the reorder restores the stored stacking.
            this.dataGridinAsetusMalli.Clear();
            this.dataGridView1.Rows.Clear();
            this.valittuKomponentti = null;
            this.valintaKorostin.Visible = false;
            this.copyToolStripMenuItem.Enabled = false;
            this.cutToolStripMenuItem.Enabled = false;
            this.jarjestaKomponentit();
            this.onkoMuokattu = false;
        }
        /// <summary>
        /// Passes false so poistaKomponentti does not remove entries from the map while it is being
        /// enumerated; the map is cleared once the loop ends.
        /// </summary>
        public void poistaKaikkiKomponentit(){
            foreach (KeyValuePair<PictureBox, ArrayList> kompo in this.akkunaKomponentit)
            {
                PictureBox kuva = kompo.Key;
                this.poistaKomponentti(kuva, false);
            }
            this.akkunaKomponentit.Clear();
        }
        /// <summary>
        /// Raises the boxes in rising z order, so the highest z ends up on top and each label is
        /// raised right after its box; equal values are bumped to the next free key, so z 2, 2, 5
        /// becomes keys 2, 3, 5.
        /// </summary>
        private void jarjestaKomponentit()
        {
            SortedDictionary<int, PictureBox> listaSort = new SortedDictionary<int, PictureBox>();

            foreach(KeyValuePair<PictureBox,ArrayList> komponentti in akkunaKomponentit){
                 
                int zIndeksi = (int)komponentti.Value[3];

                while (listaSort.ContainsKey(zIndeksi)){ zIndeksi++;}
                listaSort.Add(zIndeksi, komponentti.Key);
            }
            foreach(KeyValuePair<int,PictureBox> komponentti in listaSort){
                Label kuvanNimi = (Label)this.akkunaKomponentit[komponentti.Value][2];
                komponentti.Value.BringToFront();
                kuvanNimi.BringToFront();
            }
        }
        /// <summary>
        /// Removes the box and its label from the surface and clears the selection; only with
        /// poistetaanko true is the entry dropped and the grid cleared, since the grid was showing
        /// this component.
        /// </summary>
        public void poistaKomponentti(PictureBox kuva, bool poistetaanko)
        {
            this.onkoMuokattu = true;
            ArrayList tiedot = this.akkunaKomponentit[kuva];
            this.naytaVihjeet.SetToolTip(kuva, null);
            this.panel1.Controls.Remove(kuva);
            this.panel1.Controls.Remove((Label)tiedot[2]);
            this.valittuKomponentti = null;
            this.valintaKorostin.Visible = false;
            this.copyToolStripMenuItem.Enabled = false;
            this.cutToolStripMenuItem.Enabled = false;
            if (poistetaanko) {
                this.akkunaKomponentit.Remove(kuva);
                this.dataGridView1.Rows.Clear();
                this.dataGridinAsetusMalli.Clear();
            }
        }
        /// <summary>
        /// Returns false when the name equals the window name or any component name, including the
        /// component being renamed; the comparison is case-sensitive, so "Button1" and "button1"
        /// are different names.
        /// </summary>
        public bool onkoKomponentinNimiVapaa(string nimi)
        {
            bool paluuArvo = !nimi.Equals(this.ikkunanNimi);
            foreach (KeyValuePair<PictureBox, ArrayList> kompo in this.akkunaKomponentit)
            {
                Komponentti komponentti = (Komponentti)kompo.Value[1];
                if (komponentti.nimi.Equals(nimi))
                {
                    paluuArvo = false;
                    break;
                }
            }
            return paluuArvo;
        }
        /// <summary>
        /// Any value Convert.ToInt32 rejects, such as "1.5", "abc" or one too large for an int,
        /// gives 0, and callers treat 0 as invalid; "12" gives 12.
        /// </summary>
        public int tekstiNumeroks(string teksti)
        {
            try
            {
                return Convert.ToInt32(teksti);
            }
            catch (Exception)
            {

            }
            return 0;
        }

        /// <summary>
        /// Clicking the type icon in column 2 opens a picker: a £ key opens the color dialog and
        /// stores "#" plus the hex code, and a + key opens a file dialog. Apply and Cancel are
        /// enabled even if the dialog is cancelled.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2 && e.RowIndex > -1 && this.valittuKomponentti != this.pictureBox1)
            {
                string asetus = (string)dataGridinAsetusMalli[e.RowIndex];

                applyButton.Enabled = true;
                cancelButton.Enabled = true;

                if (asetus.StartsWith("£"))
                {
                    colorDialog1.Color = System.Drawing.Color.Empty;
                    if (colorDialog1.ShowDialog() == DialogResult.OK)
                    {
                        ColorTools vari = new ColorTools();

                        vari.asetaVariRGB(colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B);
                        dataGridView1[1,e.RowIndex].Value = "#" + vari.annaHex();
                    }
                }
                else if (asetus.StartsWith("+"))
                {
                    openFileDialog2.FileName = null; // empty it
                    openFileDialog2.ShowDialog();
                    if (!(openFileDialog2.FileName.Equals("")))
                    {
                        // Once the project has a path, the chosen file is stored relative to the
                        // project file.
                        string polku = this.tiedostonSijainti == null ? openFileDialog2.FileName : tiedostoTyokalu.annaRelatiivinenPolku(openFileDialog2.FileName, this.tiedostonSijainti);
                        dataGridView1[1, e.RowIndex].Value = polku;
                    }
                }
            }
        }

        /// <summary>
        /// Saves first so the files exist, then replaces %fileName% with vaihdaTiedostonTunnus
        /// applied to the project path and tiedostoPaate, and %fileDir% with the project folder,
        /// and starts suorita with the result.
        /// </summary>
        private void saveAndRunToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tallennaTiedosto();
            string evalRun = this.suoritusArgumentit.Replace("%fileName%", tiedostoTyokalu.vaihdaTiedostonTunnus(this.tiedostonSijainti, this.tiedostoPaate));
            evalRun = evalRun.Replace("%fileDir%", tiedostoTyokalu.annaKansioPolku(this.tiedostonSijainti));
            Process.Start(this.suorita, evalRun);
        }

        /// <summary>
        /// KeyPreview is set, so the form sees keys before its child controls. Delete asks for
        /// confirmation before removing the component, and each arrow key moves the selection by
        /// one pixel.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (!(dataGridView1.Focused || dataGridView1.IsCurrentCellInEditMode)) { // prevent selecting a component when user is editing a cell in datagrid
                if (e.KeyCode == Keys.Delete)
                {
                    this.poistaValittuKomponenttiIlmoituksella();
                }
                else if (e.KeyCode == Keys.Up)
                {
                    this.siirräValittuaKomponenttia(0, -1);
                }
                else if (e.KeyCode == Keys.Down)
                {
                    this.siirräValittuaKomponenttia(0, +1);
                }
                else if (e.KeyCode == Keys.Left)
                {
                    this.siirräValittuaKomponenttia(-1, 0);
                }
                else if (e.KeyCode == Keys.Right)
                {
                    this.siirräValittuaKomponenttia(+1, 0);
                }
            }
        }

        /// <summary>
        /// Does nothing when no component is selected or when the window is selected; otherwise it
        /// moves the box and keeps its caption and highlight with it.
        /// </summary>
        private void siirräValittuaKomponenttia(int x, int y)
        {
            if (this.valittuKomponentti != null && this.valittuKomponentti != this.pictureBox1)
            {
                this.valittuKomponentti.Location = new Point(this.valittuKomponentti.Location.X + x, this.valittuKomponentti.Location.Y + y);
                tekstiPaikalleen(this.valittuKomponentti);
                asetaValintaKorostus(this.valittuKomponentti);
                this.onkoMuokattu = true;
            }
        }
        private void poistaValittuKomponenttiIlmoituksella()
        {
            if (this.valittuKomponentti != null && this.valittuKomponentti != this.pictureBox1)
            {
                DialogResult result = MessageBox.Show("Are you sure you want to delete the selected component?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                // Only an explicit Yes deletes; the true flag also removes the entry from the map
                // and clears the grid.
                if (result.Equals(DialogResult.Yes)) { poistaKomponentti(this.valittuKomponentti, true); }
            }
        }
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.poistaValittuKomponenttiIlmoituksella();
        }
        private void komponenttiMenu_Opening(object sender, CancelEventArgs e)
        {
        }
        /// <summary>
        /// Starts from 0, so the maximum is never below 0 and the minimum never above 0; z values
        /// {1, 3} give a maximum of 3 and a minimum of 0, and an empty map gives 0.
        /// </summary>
        private int akkunaKomponenttienSuurinPieninIndeksi(bool suurinko)
        {
            int luku = 0;
            foreach (KeyValuePair<PictureBox, ArrayList> komponentti in akkunaKomponentit)
            {
                int zIndeksi = (int)komponentti.Value[3];
                if (suurinko && zIndeksi > luku)
                {
                    luku = zIndeksi;
                } else if (!(suurinko) && zIndeksi < luku) {
                    luku = zIndeksi;
                }
            }
            return luku;
        }
        /// <summary>
        /// Bringing to front raises the box, its label and the highlight, and sets z to maximum +
        /// 1. Sending to back lowers the label and then the box, then lowers pictureBox1 again so
        /// the window drawing stays behind everything, and sets z to minimum - 1 (with {1, 3}, that
        /// is -1).
        /// </summary>
        private void tuoKomponenttiEteenTaakse(PictureBox kuva, bool eteenko)
        {
            this.onkoMuokattu = true;
            Label tekstiKomponentti = (Label)this.akkunaKomponentit[kuva][2];
            if (eteenko)
            {
                kuva.BringToFront();
                tekstiKomponentti.BringToFront();
                this.valintaKorostin.BringToFront();
                this.akkunaKomponentit[kuva][3] = this.akkunaKomponenttienSuurinPieninIndeksi(true) + 1;
            }
            else {
                tekstiKomponentti.SendToBack();
                kuva.SendToBack();
                this.pictureBox1.SendToBack();
                this.akkunaKomponentit[kuva][3] = this.akkunaKomponenttienSuurinPieninIndeksi(false) - 1;
            }
        }
        private void sendToBackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tuoKomponenttiEteenTaakse(this.valittuKomponentti, false);
        }
        private void bringToFrontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tuoKomponenttiEteenTaakse(this.valittuKomponentti, true);
        }

        private void menuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ValikonMuokkaaja dial = new ValikonMuokkaaja();
            dial.asetaIkkuna(this, this.valikko);
            dial.ShowDialog();
        }
        /// <summary>
        /// Called with the menu dialog's result; storing it counts as an edit.
        /// </summary>
        public void asetaValikko(List<string[]> valikko){
            this.valikko = valikko;
            this.onkoMuokattu = true;
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SuoritusValinnat ikkuna = new SuoritusValinnat();
            ikkuna.asetaTiedot(this.kieli,suorita,suoritusArgumentit,this);
            ikkuna.ShowDialog();
        }

        /// <summary>
        /// Called with the run options dialog's result; these values override the ini defaults and
        /// are saved with the project.
        /// </summary>
        public void asetaSuoritusTiedot(string suorita, string argumentit)
        {
            this.onkoMuokattu = true;
            this.suorita = suorita;
            this.suoritusArgumentit = argumentit;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes saves before closing and No closes without saving.
            if (this.onkoMuokattu){
            DialogResult result = MessageBox.Show("Would you like to save the unsaved changes before closing Kyy GUI Builder?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result.Equals(DialogResult.Yes)) { this.tallennaTiedosto(); }
            }
        }

        private void languageHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(this.kielenOhje);
        }

        private void gUILibrarysHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(this.ikkunoinninOhje);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutIkkuna ikkuna = new AboutIkkuna();
            ikkuna.ShowDialog();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With a component selected and the grid not being edited, its model is put on the
            // clipboard under the "KyyGUIComponent" format. While a cell is being edited, the
            // active control is treated as the cell's TextBox editor and the selected text is
            // copied instead.
            if (this.valittuKomponentti != null && this.valittuKomponentti != this.pictureBox1 && !(dataGridView1.Focused || dataGridView1.IsCurrentCellInEditMode))
            {
                Clipboard.Clear();
                ArrayList asetukset = this.akkunaKomponentit[this.valittuKomponentti];
                Clipboard.SetData("KyyGUIComponent", asetukset[1]);
            } 
            else if (dataGridView1.IsCurrentCellInEditMode) {
                Control aktiivinen = this.ActiveControl;
                if (aktiivinen != null) {
                    TextBox teksti = (TextBox)aktiivinen;
                    teksti.Copy();
                }
            }
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Clipboard.ContainsData("KyyGUIComponent") && !(dataGridView1.Focused || dataGridView1.IsCurrentCellInEditMode))
            {
                // The model from the clipboard is cloned by laitaKomponenttiIkkunaan, placed at
                // the panel origin and given a fresh free name.
                Komponentti komp = (Komponentti)Clipboard.GetData("KyyGUIComponent");
                this.laitaKomponenttiIkkunaan(komp, 0, 0);
            }
            else if (dataGridView1.IsCurrentCellInEditMode){
                Control aktiivinen = this.ActiveControl;
                if (aktiivinen != null) {
                    TextBox teksti = (TextBox)aktiivinen;
                    teksti.Paste();
                }
            }
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.valittuKomponentti != null && this.valittuKomponentti != this.pictureBox1 && !(dataGridView1.Focused || dataGridView1.IsCurrentCellInEditMode))
            {
                // Cut copies first and then deletes without the confirmation that Delete asks for.
                this.copyToolStripMenuItem_Click(sender, e);
                this.poistaKomponentti(this.valittuKomponentti, true);
            }
            else if (dataGridView1.IsCurrentCellInEditMode) {
                Control aktiivinen = this.ActiveControl;
                if (aktiivinen != null) {
                    TextBox teksti = (TextBox)aktiivinen;
                    teksti.Cut();
                }
            }
        }

        private void dimensionsStripMenuItem1_Click(object sender, EventArgs e)
        {
            UlottuvuusMuokkain ulot = new UlottuvuusMuokkain(this);
            // Turns the box's panel position into window-relative values by removing the scroll
            // offset, the window offset and the 16 pixel title bar; a box at (116,132) with no
            // scroll gives (100,100).
            Point missä = this.valittuKomponentti.Location - (Size)panel1.AutoScrollPosition;
            ulot.annaUlottuvuudet(missä.X - ikkunaX, missä.Y - ikkunaY - 16, this.valittuKomponentti.Width, this.valittuKomponentti.Height);
            ulot.ShowDialog();
        }

        /// <summary>
        /// Does the reverse of the dimensions dialog's conversion, so (100,100) places the box at
        /// (116,132) before scrolling; the model keeps the window-relative x and y.
        /// </summary>
        public void muutaValitunKomponentinUlottuvuudet(int x, int y, int w, int h)
        {
            this.valittuKomponentti.Location = (new Point(x + ikkunaX, y + ikkunaY + 16)) + (Size)panel1.AutoScrollPosition;
            Komponentti komp = ((Komponentti)this.akkunaKomponentit[this.valittuKomponentti][1]);
            komp.X = x;
            komp.Y = y;

            this.valittuKomponentti.Width = w;
            this.valittuKomponentti.Height = h;
            tekstiPaikalleen(valittuKomponentti);
            asetaValintaKorostus(valittuKomponentti);
            this.onkoMuokattu = true;
        }

        private void addCustomCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CodeEditor ikkuna = new CodeEditor(this);
            ikkuna.ShowDialog();
        }

        /// <summary>
        /// Disposes the designer container, which owns the image lists, the context menu and the
        /// binding source.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private ListView listView1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private Label label1;
        /// <summary>
        /// The mock window surface; it shares the component click handler, so clicking it shows the
        /// window's own settings.
        /// </summary>
        private PictureBox pictureBox1;
        private ToolStripMenuItem newToolStripMenuItem;
        private ImageList imageList1;
        /// <summary>
        /// Drag-and-drop target holding the window drawing, the highlight and every component box
        /// and label; AutoScroll means positions must take AutoScrollPosition into account.
        /// </summary>
        private Panel panel1;
        private Panel toolboxPaneeli;
        /// <summary>
        /// Three columns: a read-only option label, an editable value and a type icon that
        /// CellClick treats as a picker button.
        /// </summary>
        private DataGridView dataGridView1;
        private Button cancelButton;
        private Button applyButton;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewImageColumn Column3;
        /// <summary>
        /// Type icons whose order must match the indices used by annaKuvaIndeksiAsetuksiin and
        /// lataaKomponentinAsetukset.
        /// </summary>
        private ImageList imageList2;
        private ColorDialog colorDialog1;
        private OpenFileDialog openFileDialog2;
        /// <summary>
        /// The selection marker that asetaValintaKorostin moves; it is sized automatically from its
        /// image.
        /// </summary>
        private PictureBox valintaKorostin;
        private Label windowTitle;
        private ToolStripMenuItem projectToolStripMenuItem;
        private ToolStripMenuItem saveAndRunToolStripMenuItem;
        private ContextMenuStrip komponenttiMenu;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem orderToolStripMenuItem;
        private ToolStripMenuItem sendToBackToolStripMenuItem;
        private ToolStripMenuItem bringToFrontToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem projectSettingsToolStripMenuItem;
        private ToolStripMenuItem menuToolStripMenuItem;
        private ToolStripMenuItem addCustomCodeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private BindingSource bindingSource1;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem languageHelpToolStripMenuItem;
        private ToolStripMenuItem gUILibrarysHelpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem dimensionsStripMenuItem1;

        /// <summary>
        /// Builds the controls: the save, edit, run and project menus start disabled until a
        /// project exists, imageList1 keeps none.jpg at index 0 for the palette, panel1 accepts
        /// drops, and the form's KeyPreview feeds the keyboard handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            this.listView1 = new ListView();
            this.imageList1 = new ImageList(this.components);
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.newToolStripMenuItem = new ToolStripMenuItem();
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.editToolStripMenuItem = new ToolStripMenuItem();
            this.copyToolStripMenuItem = new ToolStripMenuItem();
            this.pasteToolStripMenuItem = new ToolStripMenuItem();
            this.cutToolStripMenuItem = new ToolStripMenuItem();
            this.projectToolStripMenuItem = new ToolStripMenuItem();
            this.saveAndRunToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.optionsToolStripMenuItem = new ToolStripMenuItem();
            this.projectSettingsToolStripMenuItem = new ToolStripMenuItem();
            this.menuToolStripMenuItem = new ToolStripMenuItem();
            this.addCustomCodeToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.languageHelpToolStripMenuItem = new ToolStripMenuItem();
            this.gUILibrarysHelpToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.windowTitle = new Label();
            this.valintaKorostin = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.toolboxPaneeli = new Panel();
            this.cancelButton = new Button();
            this.applyButton = new Button();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewImageColumn();
            this.saveFileDialog1 = new SaveFileDialog();
            this.openFileDialog1 = new OpenFileDialog();
            this.imageList2 = new ImageList(this.components);
            this.colorDialog1 = new ColorDialog();
            this.openFileDialog2 = new OpenFileDialog();
            this.komponenttiMenu = new ContextMenuStrip(this.components);
            this.orderToolStripMenuItem = new ToolStripMenuItem();
            this.sendToBackToolStripMenuItem = new ToolStripMenuItem();
            this.bringToFrontToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.deleteToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.dimensionsStripMenuItem1 = new ToolStripMenuItem();
            this.bindingSource1 = new BindingSource(this.components);
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.valintaKorostin).BeginInit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.toolboxPaneeli.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.komponenttiMenu.SuspendLayout();
            ((ISupportInitialize)this.bindingSource1).BeginInit();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Location = new Point(73, 27);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(673, 40);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.ItemDrag += new ItemDragEventHandler(this.listView1_ItemDrag);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "none.jpg");
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.editToolStripMenuItem,
                this.projectToolStripMenuItem,
                this.projectSettingsToolStripMenuItem,
                this.helpToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(748, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.newToolStripMenuItem,
                this.saveToolStripMenuItem,
                this.saveAsToolStripMenuItem,
                this.openToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Image = global::Kyy_GUI_Builder.Properties.Resources._new;
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.N;
            this.newToolStripMenuItem.Size = new Size(186, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new EventHandler(this.newToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Enabled = false;
            this.saveToolStripMenuItem.Image = global::Kyy_GUI_Builder.Properties.Resources.save;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.S;
            this.saveToolStripMenuItem.Size = new Size(186, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Enabled = false;
            this.saveAsToolStripMenuItem.Image = global::Kyy_GUI_Builder.Properties.Resources.saveAs;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Alt | Keys.S;
            this.saveAsToolStripMenuItem.Size = new Size(186, 22);
            this.saveAsToolStripMenuItem.Text = "Save As...";
            this.saveAsToolStripMenuItem.Click += new EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = global::Kyy_GUI_Builder.Properties.Resources.open;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.O;
            this.openToolStripMenuItem.Size = new Size(186, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new EventHandler(this.openToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.copyToolStripMenuItem,
                this.pasteToolStripMenuItem,
                this.cutToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new Size(39, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Enabled = false;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.C;
            this.copyToolStripMenuItem.Size = new Size(144, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Enabled = false;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.V;
            this.pasteToolStripMenuItem.Size = new Size(144, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Enabled = false;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.X;
            this.cutToolStripMenuItem.Size = new Size(144, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // projectToolStripMenuItem
            // 
            this.projectToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.saveAndRunToolStripMenuItem,
                this.toolStripSeparator2,
                this.optionsToolStripMenuItem});
            this.projectToolStripMenuItem.Enabled = false;
            this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            this.projectToolStripMenuItem.Size = new Size(49, 20);
            this.projectToolStripMenuItem.Text = "Run...";
            // 
            // saveAndRunToolStripMenuItem
            // 
            this.saveAndRunToolStripMenuItem.Image = global::Kyy_GUI_Builder.Properties.Resources.run;
            this.saveAndRunToolStripMenuItem.Name = "saveAndRunToolStripMenuItem";
            this.saveAndRunToolStripMenuItem.Size = new Size(145, 22);
            this.saveAndRunToolStripMenuItem.Text = "Save and Run";
            this.saveAndRunToolStripMenuItem.Click += new EventHandler(this.saveAndRunToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(142, 6);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new Size(145, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += new EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // projectSettingsToolStripMenuItem
            // 
            this.projectSettingsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.menuToolStripMenuItem,
                this.addCustomCodeToolStripMenuItem});
            this.projectSettingsToolStripMenuItem.Enabled = false;
            this.projectSettingsToolStripMenuItem.Name = "projectSettingsToolStripMenuItem";
            this.projectSettingsToolStripMenuItem.Size = new Size(100, 20);
            this.projectSettingsToolStripMenuItem.Text = "Project settings";
            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.Image = global::Kyy_GUI_Builder.Properties.Resources.menu;
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            this.menuToolStripMenuItem.Size = new Size(177, 22);
            this.menuToolStripMenuItem.Text = "Edit Menu";
            this.menuToolStripMenuItem.Click += new EventHandler(this.menuToolStripMenuItem_Click);
            // 
            // addCustomCodeToolStripMenuItem
            // 
            this.addCustomCodeToolStripMenuItem.Name = "addCustomCodeToolStripMenuItem";
            this.addCustomCodeToolStripMenuItem.Size = new Size(177, 22);
            this.addCustomCodeToolStripMenuItem.Text = "Add custom code...";
            this.addCustomCodeToolStripMenuItem.Click += new EventHandler(this.addCustomCodeToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.languageHelpToolStripMenuItem,
                this.gUILibrarysHelpToolStripMenuItem,
                this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // languageHelpToolStripMenuItem
            // 
            this.languageHelpToolStripMenuItem.Enabled = false;
            this.languageHelpToolStripMenuItem.Name = "languageHelpToolStripMenuItem";
            this.languageHelpToolStripMenuItem.Size = new Size(168, 22);
            this.languageHelpToolStripMenuItem.Text = "Language's Help";
            this.languageHelpToolStripMenuItem.Click += new EventHandler(this.languageHelpToolStripMenuItem_Click);
            // 
            // gUILibrarysHelpToolStripMenuItem
            // 
            this.gUILibrarysHelpToolStripMenuItem.Enabled = false;
            this.gUILibrarysHelpToolStripMenuItem.Name = "gUILibrarysHelpToolStripMenuItem";
            this.gUILibrarysHelpToolStripMenuItem.Size = new Size(168, 22);
            this.gUILibrarysHelpToolStripMenuItem.Text = "GUI Library's Help";
            this.gUILibrarysHelpToolStripMenuItem.Click += new EventHandler(this.gUILibrarysHelpToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new Size(168, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(0, 38);
            this.label1.Name = "label1";
            this.label1.Size = new Size(69, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Components:";
            // 
            // panel1
            // 
            this.panel1.AllowDrop = true;
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.windowTitle);
            this.panel1.Controls.Add(this.valintaKorostin);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new Point(3, 73);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(572, 371);
            this.panel1.TabIndex = 0;
            this.panel1.DragDrop += new DragEventHandler(this.panel1_DragDrop);
            this.panel1.DragEnter += new DragEventHandler(this.panel1_DragEnter);
            this.panel1.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseUp += new MouseEventHandler(this.panel1_MouseUp);
            // 
            // windowTitle
            // 
            this.windowTitle.AutoSize = true;
            this.windowTitle.BackColor = Color.Blue;
            this.windowTitle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.windowTitle.ForeColor = SystemColors.ControlLightLight;
            this.windowTitle.Location = new Point(9, 3);
            this.windowTitle.Name = "windowTitle";
            this.windowTitle.Size = new Size(85, 15);
            this.windowTitle.TabIndex = 8;
            this.windowTitle.Text = "Window title";
            this.windowTitle.Visible = false;
            // 
            // valintaKorostin
            // 
            this.valintaKorostin.Image = global::Kyy_GUI_Builder.Properties.Resources.selection;
            this.valintaKorostin.Location = new Point(70, 85);
            this.valintaKorostin.Name = "valintaKorostin";
            this.valintaKorostin.Size = new Size(10, 10);
            this.valintaKorostin.SizeMode = PictureBoxSizeMode.AutoSize;
            this.valintaKorostin.TabIndex = 7;
            this.valintaKorostin.TabStop = false;
            this.valintaKorostin.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.White;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(302, 191);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            this.pictureBox1.Click += new EventHandler(this.komponenttiBox_Click);
            this.pictureBox1.MouseClick += new MouseEventHandler(this.pictureBox1_MouseClick);
            // 
            // toolboxPaneeli
            // 
            this.toolboxPaneeli.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.toolboxPaneeli.Controls.Add(this.cancelButton);
            this.toolboxPaneeli.Controls.Add(this.applyButton);
            this.toolboxPaneeli.Controls.Add(this.dataGridView1);
            this.toolboxPaneeli.Location = new Point(578, 73);
            this.toolboxPaneeli.Name = "toolboxPaneeli";
            this.toolboxPaneeli.Size = new Size(168, 371);
            this.toolboxPaneeli.TabIndex = 6;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.Enabled = false;
            this.cancelButton.Location = new Point(104, 345);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(61, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.applyButton.Enabled = false;
            this.applyButton.Location = new Point(3, 345);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new Size(59, 23);
            this.applyButton.TabIndex = 1;
            this.applyButton.Text = "Apply";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new EventHandler(this.applyButton_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Column1,
                this.Column2,
                this.Column3});
            this.dataGridView1.Location = new Point(3, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(162, 336);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            // 
            // Column1
            // 
            this.Column1.FillWeight = 98.13198F;
            this.Column1.HeaderText = "option";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.FillWeight = 98.13198F;
            this.Column2.HeaderText = "value";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.FillWeight = 19.73604F;
            this.Column3.HeaderText = "Type";
            this.Column3.MinimumWidth = 16;
            this.Column3.Name = "Column3";
            this.Column3.Resizable = DataGridViewTriState.True;
            this.Column3.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "*.kyygui";
            this.saveFileDialog1.Filter = "Kyy GUI files|*.kyygui|All files|*.*";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "*.kyygui";
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Kyy GUI files|*.kyygui|All files|*.*";
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = (ImageListStreamer)resources.GetObject("imageList2.ImageStream");
            this.imageList2.TransparentColor = Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "none.jpg");
            this.imageList2.Images.SetKeyName(1, "numeric.jpg");
            this.imageList2.Images.SetKeyName(2, "String.jpg");
            this.imageList2.Images.SetKeyName(3, "var.jpg");
            this.imageList2.Images.SetKeyName(4, "boolean.jpg");
            this.imageList2.Images.SetKeyName(5, "file.jpg");
            this.imageList2.Images.SetKeyName(6, "color.jpg");
            this.imageList2.Images.SetKeyName(7, "other.jpg");
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = "openFileDialog2";
            this.openFileDialog2.Filter = "All files|*.*";
            // 
            // komponenttiMenu
            // 
            this.komponenttiMenu.Items.AddRange(new ToolStripItem[] {
                this.orderToolStripMenuItem,
                this.toolStripSeparator1,
                this.deleteToolStripMenuItem,
                this.toolStripSeparator3,
                this.dimensionsStripMenuItem1});
            this.komponenttiMenu.Name = "komponenttiMenu";
            this.komponenttiMenu.Size = new Size(169, 82);
            this.komponenttiMenu.Opening += new CancelEventHandler(this.komponenttiMenu_Opening);
            // 
            // orderToolStripMenuItem
            // 
            this.orderToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.sendToBackToolStripMenuItem,
                this.bringToFrontToolStripMenuItem});
            this.orderToolStripMenuItem.Name = "orderToolStripMenuItem";
            this.orderToolStripMenuItem.Size = new Size(168, 22);
            this.orderToolStripMenuItem.Text = "Order";
            // 
            // sendToBackToolStripMenuItem
            // 
            this.sendToBackToolStripMenuItem.Name = "sendToBackToolStripMenuItem";
            this.sendToBackToolStripMenuItem.Size = new Size(145, 22);
            this.sendToBackToolStripMenuItem.Text = "Send to back";
            this.sendToBackToolStripMenuItem.Click += new EventHandler(this.sendToBackToolStripMenuItem_Click);
            // 
            // bringToFrontToolStripMenuItem
            // 
            this.bringToFrontToolStripMenuItem.Name = "bringToFrontToolStripMenuItem";
            this.bringToFrontToolStripMenuItem.Size = new Size(145, 22);
            this.bringToFrontToolStripMenuItem.Text = "Bring to front";
            this.bringToFrontToolStripMenuItem.Click += new EventHandler(this.bringToFrontToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(165, 6);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new Size(168, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(165, 6);
            // 
            // dimensionsStripMenuItem1
            // 
            this.dimensionsStripMenuItem1.Name = "dimensionsStripMenuItem1";
            this.dimensionsStripMenuItem1.Size = new Size(168, 22);
            this.dimensionsStripMenuItem1.Text = "Edit Dimensions...";
            this.dimensionsStripMenuItem1.Click += new EventHandler(this.dimensionsStripMenuItem1_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(748, 446);
            this.Controls.Add(this.toolboxPaneeli);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Kyy";
            this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new EventHandler(this.Form1_Load);
            this.ResizeEnd += new EventHandler(this.Form1_ResizeEnd);
            this.KeyDown += new KeyEventHandler(this.Form1_KeyDown);
            this.Resize += new EventHandler(this.Form1_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.valintaKorostin).EndInit();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.toolboxPaneeli.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.komponenttiMenu.ResumeLayout(false);
            ((ISupportInitialize)this.bindingSource1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
