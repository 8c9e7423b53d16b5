/*
 * Test helpers that drive Form1 and its dialogs through reflection, calling private handlers and
 * reading private fields by name. Dialogissa starts a WinForms timer before the modal dialog opens
 * and polls until the dialog is visible, then runs the test's actions inside it. UusiSuunnitelma,
 * Pudota, Valitse and Muokkaa build on these to create a project, drop and select components and
 * apply settings. Parallel test runs are disabled because the helpers look windows up in the
 * shared Application.OpenForms.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Kyy_GUI_Builder.Tests
{
    /// <summary>
    /// Testien apu: Form1:n ja dialogien yksityiset osat heijastuksella, kuten käyttäjä ne käyttää.
    /// </summary>
    internal static class Apu
    {
        /// <summary>
        /// Covers public and non-public instance members only, no static ones.
        /// </summary>
        private const BindingFlags Kaikki = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Kutsu(object olio, string metodi, params object[] parametrit)
        {
            // The lookup is by name alone: an overloaded name throws AmbiguousMatchException, and
            // a missing one gives null and a NullReferenceException. Exceptions from the called
            // method arrive wrapped in TargetInvocationException.
            return olio.GetType().GetMethod(metodi, Kaikki).Invoke(olio, parametrit);
        }

        public static void Klikkaa(object olio, string kasittelija)
        {
            // Passes the object itself as sender with empty event args, fitting the (object,
            // EventArgs) handler shape.
            Kutsu(olio, kasittelija, olio, EventArgs.Empty);
        }

        public static T Kentta<T>(object olio, string nimi)
        {
            return (T)olio.GetType().GetField(nimi, Kaikki).GetValue(olio);
        }

        public static void AsetaKentta(object olio, string nimi, object arvo)
        {
            olio.GetType().GetField(nimi, Kaikki).SetValue(olio, arvo);
        }

        public static string UusiKansio()
        {
            // The GUID in N format is 32 hex digits without dashes, so each call gets its own
            // folder. Nothing here deletes it.
            string kansio = Path.Combine(Path.GetTempPath(), "kyytest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(kansio);
            return kansio;
        }

        /// <summary>Avaa modaalisen dialogin valikosta ja tekee sille, kun se näkyy, mitä käyttäjä tekisi.</summary>
        public static void Dialogissa<T>(Form1 form, string valikonKasittelija, Action<T> tee) where T : Form
        {
            Dialogissa(() => Klikkaa(form, valikonKasittelija), tee);
        }

        public static void Dialogissa<T>(Action avaa, Action<T> tee) where T : Form
        {
            using (Timer ajastin = new Timer())
            {
                // This timer ticks on the UI thread while a message loop runs, including the modal
                // loop of ShowDialog. That lets ticks reach the dialog while avaa is blocked.
                ajastin.Interval = 50;
                ajastin.Tick += (lahettaja, e) =>
                {
                    // If no visible form of type T is open yet, nothing happens and the next tick
                    // tries again 50 ms later.
                    T dialogi = Application.OpenForms.OfType<T>().FirstOrDefault(d => d.Visible);
                    if (dialogi != null)
                    {
                        // Stopping before tee keeps a later tick from running the actions a second
                        // time while tee is still running.
                        ajastin.Stop();
                        tee(dialogi);
                    }
                };
                ajastin.Start();
                // With a modal dialog this call returns only after tee closes it, so a tee that
                // never closes the dialog hangs the test.
                avaa();
            }
        }

        /// <summary>File > New: Python3 ja Tkinter, annettu projektitiedosto.</summary>
        public static Form1 UusiSuunnitelma(string polku)
        {
            Form1 form = new Form1();
            Dialogissa<UusiDialogi>(form, "newToolStripMenuItem_Click", dialogi =>
            {
                // A null path becomes empty text, which the dialog's OK turns back into a null
                // path.
                Kentta<TextBox>(dialogi, "tiedostoTeksti").Text = polku ?? "";
                Klikkaa(dialogi, "okButton_Click");
            });
            return form;
        }

        public static Dictionary<PictureBox, ArrayList> Komponentit(Form1 form)
        {
            // Each value list holds the Komponentti at index 1 and its Label at index 2, as the
            // Komponentti and Teksti helpers read them.
            return Kentta<Dictionary<PictureBox, ArrayList>>(form, "akkunaKomponentit");
        }

        /// <summary>Vetää komponentin listasta suunnittelupaneeliin.</summary>
        public static PictureBox Pudota(Form1 form, string tyyppi)
        {
            ListViewItem kohta = Kentta<ListView>(form, "listView1").Items.Cast<ListViewItem>().First(k => k.Text == tyyppi);
            // Builds a copy drop carrying the list item as its data at point 0,0 and calls the
            // panel's drop handler directly. The new component is then taken as the dictionary's
            // last key.
            Kutsu(form, "panel1_DragDrop", form, new DragEventArgs(new DataObject(kohta), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            return Komponentit(form).Keys.Last();
        }

        public static void Valitse(Form1 form, PictureBox kuva)
        {
            // The picture box is passed as sender, as a real click on it would do.
            Kutsu(form, "komponenttiBox_Click", kuva, EventArgs.Empty);
        }

        /// <summary>Asetusruudukon rivi asetuksen nimellä.</summary>
        public static DataGridViewRow Rivi(Form1 form, string asetus)
        {
            // Column 0 holds the setting name. First throws if no row has that name.
            return Kentta<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().First(rivi => (string)rivi.Cells[0].Value == asetus);
        }

        /// <summary>Painaa rivin "..."-solua ja tekee avautuvalle dialogille, mitä käyttäjä tekisi.</summary>
        public static void AsetuksenDialogissa(Form1 form, DataGridViewRow rivi, Action<Form> tee)
        {
            // Column 2 is the "..." cell, so the event args name column 2 and the row's index.
            // Typing tee as Form lets it match whatever dialog opens.
            Dialogissa(() => Kutsu(form, "dataGridView1_CellClick", rivi.DataGridView, new DataGridViewCellEventArgs(2, rivi.Index)), tee);
        }

        /// <summary>Muokkaa asetusruudukon riviä ja painaa Apply.</summary>
        public static void Muokkaa(Form1 form, string asetus, string arvo)
        {
            // Column 1 holds the value. Nothing reaches the design until applyButton_Click runs.
            Rivi(form, asetus).Cells[1].Value = arvo;
            Klikkaa(form, "applyButton_Click");
        }

        public static Komponentti Komponentti(Form1 form, PictureBox kuva)
        {
            return (Komponentti)Komponentit(form)[kuva][1];
        }

        public static Label Teksti(Form1 form, PictureBox kuva)
        {
            return (Label)Komponentit(form)[kuva][2];
        }
    }
}
