/*
 * Shows one MEA document as a grid of its items and writes user changes straight back into
 * dokument. Wypelnij rebuilds the grid table from dokument each time: on load, after adding or
 * editing an item, and when the stock checkbox changes. A hidden nr column holds each item's index
 * in dokument.pozycje, so grid rows map back to items even after sorting. Selecting a row fills
 * the description box and refreshes the photo window op if it is open. Saving to history, saving
 * to a .mea file and sending all call EndEdit first, and Dispose also disposes op.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PriceChecker.Okna.MeaReappro;
using Transmisja;

namespace PriceChecker.Okna
{
    /// <summary>
    /// Dokument MEA (gazetka): pozycje z zamawianymi COLI, opis i zdjęcia pozycji, edycja i dodawanie pozycji (MeaPosEdit),
    /// zapis w historii MEA, w pliku tymczasowym *.mea i wysłanie zamówienia. Dokument tylko do odczytu (ReadOnly) można
    /// przeglądać i zapisać do pliku.
    /// </summary>
    public class SkanowanieWithPDF : Form
    {
        /// <summary>
        /// The document being shown; the grid only mirrors its pozycje, and COLI edits, added items
        /// and edited items are all made on this object.
        /// </summary>
        ClassDokMEA dokument;
        /// <summary>
        /// Replaced by every Wypelnij call and bound as the grid's DataSource.
        /// </summary>
        DataTable tabela;
        /// <summary>Data wysłania zamówienia z gazetki (DateTime.MinValue - niewysłane).</summary>
        public DateTime DataWyslania = DateTime.MinValue;
        /// <summary>Okno ze zdjęciami bieżącej pozycji (arkusz foto-info), zamykane razem z dokumentem.</summary>
        public Form op;
        /// <summary>
        /// Starts hidden (Visible = false in InitializeComponent); while it is unchecked no stock
        /// lookups are made and the Stan column stays hidden.
        /// </summary>
        public CheckBox checkBoxPokazUkryjStany;
        private Label labelNaglowek;
        private DataGridView dataGridView1;
        private TextBox textBoxOpis;
        private Button buttonDodaj;
        private Button buttonEdytuj;
        private Button buttonZdjecia;
        private Button buttonZapisz;
        private Button buttonZapiszPlik;
        private Button buttonWyslij;
        private Button buttonExit;

        public SkanowanieWithPDF(ClassDokMEA dm)
        {
            dokument = dm;
            InitializeComponent();
            Text = "Dokument MEA " + dokument.numer + (dokument.ReadOnly ? " (tylko do odczytu)" : "");
        }

        private void SkanowanieWithPDF_Load(object sender, EventArgs e)
        {
            if (Parametry.UseSkin)
                new Common().UstawSkin(this, Parametry.UseSkin);
            // A read-only document can still be browsed, shown with photos and saved to a file,
            // because only these four buttons are disabled.
            buttonDodaj.Enabled = buttonEdytuj.Enabled = buttonZapisz.Enabled = buttonWyslij.Enabled = !dokument.ReadOnly;
            PokazNaglowek();
            Wypelnij();
        }

        private void PokazNaglowek()
        {
            // While DataWyslania still equals DateTime.MinValue the header shows "Niewysłane".
            labelNaglowek.Text = dokument.numer + " " + dokument.tytul + "\r\nPromocja: " + dokument.Od.ToString("yyyy-MM-dd") + " - " + dokument.Do.ToString("yyyy-MM-dd")
                + "   Rezerwacja do: " + dokument.RezerwacjaDo.ToString("yyyy-MM-dd")
                + (DataWyslania > DateTime.MinValue ? "   Wysłano: " + DataWyslania.ToString("yyyy-MM-dd HH:mm") : "   Niewysłane");
        }

        /// <summary>
        /// Pozycje dokumentu w tabeli; kolumna nr to indeks pozycji w dokumencie. Stany magazynowe z bazy towarów są
        /// odczytywane, gdy zaznaczono "Pokaż stany".
        /// </summary>
        private void Wypelnij()
        {
            // Remembers the current row before DataSource is replaced, so the same position can be
            // selected again at the end.
            int wiersz = dataGridView1.CurrentRow != null ? dataGridView1.CurrentRow.Index : 0;
            tabela = new DataTable();
            tabela.Columns.Add("nr", typeof(int));
            tabela.Columns.Add("lp", typeof(int));
            // These columns get no type, so they hold strings; the values passed to Rows.Add must
            // follow this column order.
            foreach (string k in new[] { "EAN", "ITM8", "Nazwa", "Marka", "Szt. w COLI", "VAT", "Cena zakupu", "Cena półkowa", "Marża", "DLV", "Min COLI", "Info" })
                tabela.Columns.Add(k);
            tabela.Columns.Add("Stan", typeof(decimal));
            tabela.Columns.Add("COLI", typeof(int));
            for (int i = 0; i < dokument.pozycje.Count; i++)
            {
                ClassItemMEA p = dokument.pozycje[i];
                object stan = DBNull.Value;
                if (checkBoxPokazUkryjStany.Checked)
                {
                    // One lookup per item on every refresh while the box is checked; an item that
                    // is not found keeps DBNull in Stan.
                    ClassItemZamawiacz towar = ClassSearch.SearchEANITM8(p.ean, p.kodCAD);
                    if (towar.Found)
                        stan = towar.StanMag;
                }
                // Prices go in as text with two decimals, e.g. 3.5 becomes "3.50"; i is stored in
                // nr so the row can find its item later.
                tabela.Rows.Add(i, p.lp, p.ean, p.itm8, p.nazwa, p.marka, p.sztCOLI, p.vat, p.CenaZKNMEA.ToString("0.00"), p.CenaSPBMEA.ToString("0.00"), p.MarzaMEA, p.TerminPrzyd, p.MinCOLI, p.infod, stan, p.ilecoli);
            }
            dataGridView1.DataSource = tabela;
            foreach (DataGridViewColumn c in dataGridView1.Columns)
                c.ReadOnly = c.Name != "COLI" || dokument.ReadOnly;
            dataGridView1.Columns["nr"].Visible = false;
            dataGridView1.Columns["Stan"].Visible = checkBoxPokazUkryjStany.Checked;
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                // Colours are chosen through nr rather than row position. problem wins over Szczyt
                // when both are set.
                ClassItemMEA p = dokument.pozycje[(int)r.Cells["nr"].Value];
                if (p.problem)
                    r.DefaultCellStyle.BackColor = Color.MistyRose;
                else if (p.Szczyt)
                    r.DefaultCellStyle.BackColor = Color.LightYellow;
            }
            if (dataGridView1.Rows.Count > 0)
                dataGridView1.CurrentCell = dataGridView1.Rows[Math.Min(wiersz, dataGridView1.Rows.Count - 1)].Cells["lp"];
        }

        /// <summary>
        /// Returns null when no row is current; otherwise returns the document item itself, not a
        /// copy, found through the hidden nr column.
        /// </summary>
        private ClassItemMEA BiezacaPozycja()
        {
            if (dataGridView1.CurrentRow == null)
                return null;
            return dokument.pozycje[(int)dataGridView1.CurrentRow.Cells["nr"].Value];
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            ClassItemMEA p = BiezacaPozycja();
            // The note is appended only when it is not empty. Turning \r\n into \r first and then
            // every \r into \r\n makes both \r\n and a bare \r end as \r\n without doubling.
            textBoxOpis.Text = p == null ? "" : (p.GazetkaOpis + (p.notatka != "" ? "\r\n\r\nNotatka: " + p.notatka : "")).Replace("\r\n", "\r").Replace("\r", "\r\n");
            buttonZdjecia.Enabled = p != null && p.HasImage;
            // The photo window follows the selection only while it exists and is visible.
            if (op != null && !op.IsDisposed && op.Visible)
                PokazZdjecia(p);
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores the header row and all columns except COLI.
            if (e.RowIndex < 0 || dataGridView1.Columns[e.ColumnIndex].Name != "COLI")
                return;
            object v = dataGridView1.Rows[e.RowIndex].Cells["COLI"].Value;
            // A cleared cell (DBNull) or a negative number is stored as 0, e.g. -3 gives ilecoli =
            // 0.
            dokument.pozycje[(int)dataGridView1.Rows[e.RowIndex].Cells["nr"].Value].ilecoli = v == DBNull.Value || (int)v < 0 ? 0 : (int)v;
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Reached when typed text cannot be stored in the int COLI column, e.g. "abc"; shows
            // its own message and cancels the edit.
            MessageBox2.Show("Nieprawidłowa liczba COLI");
            e.Cancel = true;
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on COLI is left to start cell editing; other cells open the item
            // editor, but not for a read-only document.
            if (e.RowIndex >= 0 && !dokument.ReadOnly && dataGridView1.Columns[e.ColumnIndex].Name != "COLI")
                buttonEdytuj_Click(sender, e);
        }

        private void buttonEdytuj_Click(object sender, EventArgs e)
        {
            ClassItemMEA p = BiezacaPozycja();
            if (p == null)
                return;
            // The dialog gets the item object from dokument, so after OK the grid is rebuilt from
            // dokument to show what changed.
            MeaPosEdit f = new MeaPosEdit(p);
            if (f.ShowDialog(this) == DialogResult.OK)
                Wypelnij();
            f.Dispose();
        }

        private void buttonDodaj_Click(object sender, EventArgs e)
        {
            ClassItemMEA p = new ClassItemMEA();
            // The next number after the current count, e.g. 12 items give lp 13.
            p.lp = dokument.pozycje.Count + 1;
            MeaPosEdit f = new MeaPosEdit(p);
            f.TrybDodawania = true;
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                // The item is added only after OK, so Cancel leaves the document unchanged; itm8
                // is taken from kodMEA as it stands after the dialog.
                p.itm8 = p.kodMEA;
                dokument.pozycje.Add(p);
                Wypelnij();
                dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["lp"];
            }
            f.Dispose();
        }

        private void checkBoxPokazUkryjStany_CheckedChanged(object sender, EventArgs e)
        {
            Wypelnij();
        }

        private void buttonZdjecia_Click(object sender, EventArgs e)
        {
            // The window is created lazily and created again after it has been closed and
            // disposed; the panel gets a name so PokazZdjecia can find it.
            if (op == null || op.IsDisposed)
            {
                op = new Form();
                op.Text = "Zdjęcia pozycji";
                op.Size = new Size(520, 420);
                op.StartPosition = FormStartPosition.CenterParent;
                FlowLayoutPanel panel = new FlowLayoutPanel();
                panel.Name = "panelZdjecia";
                panel.Dock = DockStyle.Fill;
                panel.AutoScroll = true;
                op.Controls.Add(panel);
            }
            PokazZdjecia(BiezacaPozycja());
            // Shown modeless and owned by this form; SelectionChanged keeps its pictures in step
            // with the current row.
            op.Show(this);
        }

        private void PokazZdjecia(ClassItemMEA p)
        {
            // Requires op to have been built by buttonZdjecia_Click. Old picture boxes are removed
            // before the new item's images are added.
            Control panel = op.Controls["panelZdjecia"];
            panel.Controls.Clear();
            op.Text = p == null ? "Zdjęcia pozycji" : "Zdjęcia: " + p.nazwa;
            if (p == null || !p.HasImage)
                return;
            foreach (Image img in p.Obrazki)
            {
                PictureBox pb = new PictureBox();
                pb.Image = img;
                pb.Size = new Size(240, 240);
                pb.SizeMode = PictureBoxSizeMode.Zoom;
                panel.Controls.Add(pb);
            }
        }

        /// <summary>
        /// Zapis dokumentu w historii MEA: nowa gazetka albo zastąpienie gazetki o tym numerze.
        /// </summary>
        private void ZapiszWHistorii(bool wyslane)
        {
            // Commits a COLI value still being edited. MEAJestWBazie returning 0 leads to an
            // insert, any other value to an update; wyslane is passed to both.
            dataGridView1.EndEdit();
            if (new Common().MEAJestWBazie(dokument.numer) == 0)
                new Common().MEAZapiszDoBazy(dokument, wyslane);
            else
                new Common().MEAUpdateBazy(dokument, wyslane);
        }

        private void buttonZapisz_Click(object sender, EventArgs e)
        {
            ZapiszWHistorii(false);
            new Common().MEAZapiszLog(dokument.numer, "Zapisano zmiany w dokumencie");
            MessageBox2.Show("Zapisano gazetkę " + dokument.numer + " w historii MEA");
        }

        private void buttonZapiszPlik_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            SaveFileDialog sd = new SaveFileDialog();
            sd.Filter = "Pliki MEA|*.mea";
            sd.FileName = dokument.numer + ".mea";
            // An error while setting the last directory is ignored, so the dialog still opens.
            try
            {
                if (Parametry.LastMeaTempDirectory != "")
                    sd.InitialDirectory = Parametry.LastMeaTempDirectory;
            }
            catch { }
            // Cancel or an empty file name writes nothing.
            if (sd.ShowDialog() != DialogResult.OK || sd.FileName == "")
                return;
            try
            {
                // FileMode.Create overwrites an existing file; the whole document object is
                // serialized, and using closes the stream even when Serialize throws.
                using (Stream st = new FileStream(sd.FileName, FileMode.Create, FileAccess.Write))
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(st, dokument);
                // The directory is remembered and parameters saved only after a successful write;
                // any error is shown as a message and not rethrown.
                Parametry.LastMeaTempDirectory = Directory.GetParent(sd.FileName).ToString();
                Parametry.SaveParameters();
            }
            catch (Exception ex)
            {
                MessageBox2.Show(ex.Message);
            }
        }

        /// <summary>
        /// Wysłanie zamówienia: zamówienie w zamawiaczu z zamówionych COLI, gazetka w historii jako wysłana (data wysłania).
        /// </summary>
        private void buttonWyslij_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            // Counts items with COLI above zero, e.g. COLI 2, 0 and 5 give 2 items.
            int pozycje = dokument.pozycje.FindAll(p => p.ilecoli > 0).Count;
            if (pozycje == 0)
            {
                MessageBox2.Show("Żadna pozycja nie ma zamówionych COLI");
                return;
            }
            if (MessageBox2.Show("Czy wysłać zamówienie z gazetki " + dokument.numer + " (pozycje: " + pozycje + ")?", "Komunikat", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // Order: history is marked as sent, then the order is created, then its id is logged,
            // and only then the header shows the send time.
            ZapiszWHistorii(true);
            int idDok = new Common().MEAUtworzZamowienie(dokument);
            new Common().MEAZapiszLog(dokument.numer, "Wysłano zamówienie " + idDok + " (pozycje: " + pozycje + ")");
            DataWyslania = DateTime.Now;
            PokazNaglowek();
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // op is owned by this form, so it is disposed here together with the form.
            if (disposing && op != null)
                op.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelNaglowek = new Label();
            this.checkBoxPokazUkryjStany = new CheckBox();
            this.dataGridView1 = new DataGridView();
            this.textBoxOpis = new TextBox();
            this.buttonDodaj = new Button();
            this.buttonEdytuj = new Button();
            this.buttonZdjecia = new Button();
            this.buttonZapisz = new Button();
            this.buttonZapiszPlik = new Button();
            this.buttonWyslij = new Button();
            this.buttonExit = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // labelNaglowek
            this.labelNaglowek.Location = new Point(12, 9);
            this.labelNaglowek.Name = "labelNaglowek";
            this.labelNaglowek.Size = new Size(700, 32);
            // checkBoxPokazUkryjStany
            this.checkBoxPokazUkryjStany.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkBoxPokazUkryjStany.AutoSize = true;
            this.checkBoxPokazUkryjStany.Location = new Point(880, 12);
            this.checkBoxPokazUkryjStany.Name = "checkBoxPokazUkryjStany";
            this.checkBoxPokazUkryjStany.Text = "Pokaż stany";
            this.checkBoxPokazUkryjStany.Visible = false;
            this.checkBoxPokazUkryjStany.CheckedChanged += new EventHandler(this.checkBoxPokazUkryjStany_CheckedChanged);
            // dataGridView1
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.Location = new Point(12, 48);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(970, 390);
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // textBoxOpis
            this.textBoxOpis.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxOpis.Location = new Point(12, 446);
            this.textBoxOpis.Multiline = true;
            this.textBoxOpis.Name = "textBoxOpis";
            this.textBoxOpis.ReadOnly = true;
            this.textBoxOpis.ScrollBars = ScrollBars.Vertical;
            this.textBoxOpis.Size = new Size(970, 90);
            // przyciski
            int x = 12;
            foreach (Button b in new[] { this.buttonDodaj, this.buttonEdytuj, this.buttonZdjecia, this.buttonZapisz, this.buttonZapiszPlik, this.buttonWyslij })
            {
                b.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                b.Location = new Point(x, 546);
                b.Size = new Size(130, 40);
                b.UseVisualStyleBackColor = true;
                x += 136;
            }
            this.buttonDodaj.Name = "buttonDodaj";
            this.buttonDodaj.Text = "Dodaj pozycję";
            this.buttonDodaj.Click += new EventHandler(this.buttonDodaj_Click);
            this.buttonEdytuj.Name = "buttonEdytuj";
            this.buttonEdytuj.Text = "Edytuj pozycję";
            this.buttonEdytuj.Click += new EventHandler(this.buttonEdytuj_Click);
            this.buttonZdjecia.Name = "buttonZdjecia";
            this.buttonZdjecia.Text = "Zdjęcia";
            this.buttonZdjecia.Enabled = false;
            this.buttonZdjecia.Click += new EventHandler(this.buttonZdjecia_Click);
            this.buttonZapisz.Name = "buttonZapisz";
            this.buttonZapisz.Text = "Zapisz w historii";
            this.buttonZapisz.Click += new EventHandler(this.buttonZapisz_Click);
            this.buttonZapiszPlik.Name = "buttonZapiszPlik";
            this.buttonZapiszPlik.Text = "Zapisz do pliku tymczasowego";
            this.buttonZapiszPlik.Click += new EventHandler(this.buttonZapiszPlik_Click);
            this.buttonWyslij.Name = "buttonWyslij";
            this.buttonWyslij.Text = "Wyślij zamówienie";
            this.buttonWyslij.Click += new EventHandler(this.buttonWyslij_Click);
            // buttonExit
            this.buttonExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonExit.Location = new Point(882, 546);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new Size(100, 40);
            this.buttonExit.Text = "Powrót";
            this.buttonExit.Click += new EventHandler(this.buttonExit_Click);
            // SkanowanieWithPDF
            this.ClientSize = new Size(994, 598);
            this.Controls.Add(this.labelNaglowek);
            this.Controls.Add(this.checkBoxPokazUkryjStany);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.textBoxOpis);
            this.Controls.Add(this.buttonDodaj);
            this.Controls.Add(this.buttonEdytuj);
            this.Controls.Add(this.buttonZdjecia);
            this.Controls.Add(this.buttonZapisz);
            this.Controls.Add(this.buttonZapiszPlik);
            this.Controls.Add(this.buttonWyslij);
            this.Controls.Add(this.buttonExit);
            this.MinimumSize = new Size(900, 500);
            this.Name = "SkanowanieWithPDF";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dokument MEA";
            this.Load += new EventHandler(this.SkanowanieWithPDF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
