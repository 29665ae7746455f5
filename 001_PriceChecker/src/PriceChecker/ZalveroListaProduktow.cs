/*
 * Builds an order grid for one ZALVERO form: seven read-only product columns plus one editable
 * quantity column per rozrzut. Quantities are pre-filled from ClassZalvero's local store, keyed by
 * product id and rozrzut value. Each row's Tag holds its product, which drives the picture preview
 * and supplies the ids that are saved. Zapisz checks every cell before writing any. Sending always
 * saves first and closes only on an "ok" reply. ReadOnly works only after construction, because it
 * walks the quantity columns that the constructor creates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PriceChecker
{
    /// <summary>
    /// Produkty formularza ZALVERO z ilościami do zamówienia: po jednej kolumnie ilości na każdy rozrzut
    /// formularza (jedna kolumna "Ilość", gdy rozrzutu nie ma). Ilości startują z lokalnej kopii
    /// (ClassZalvero); "Zapisz" zapisuje je lokalnie, "Wyślij zamówienie" zapisuje i wysyła do ZALVERO.
    /// ReadOnly = true to podgląd: ilości tylko do odczytu, bez zapisu i wysyłania.
    /// </summary>
    public class ZalveroListaProduktow : Form
    {
        private subclassimcForm formularz;
        private ClassZalvero ZALVERO = new ClassZalvero();
        /// <summary>
        /// Holds the rozrzut values. Index i matches column "ilosc"+i and, when the form has
        /// rozrzuty, key i of forma.rozrzut, because keys and values come from the same collection.
        /// With no rozrzuty it holds one empty string, so one "Ilość" column still exists.
        /// </summary>
        private List<string> rozrzuty;
        private bool readOnly = false;

        private DataGridView dataGridView1;
        private PictureBox pictureBox1;
        private Button buttonZapisz;
        private Button buttonWyslij;
        private Button buttonZamknij;

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                buttonZapisz.Visible = buttonWyslij.Visible = !value;
                // Switches only the quantity columns. The product columns stay read-only whatever
                // the value.
                for (int i = 0; i < rozrzuty.Count; i++)
                    dataGridView1.Columns["ilosc" + i].ReadOnly = value;
            }
        }

        public ZalveroListaProduktow(subclassimcForm forma, classListaProduktowAPIIMC lista)
        {
            InitializeComponent();
            formularz = forma;
            Text = "ZALVERO " + forma.id + " - " + forma.nazwa + " (" + forma.start + " - " + forma.stop.ToString("yyyy-MM-dd HH:mm") + ")";
            rozrzuty = forma.rozrzut.Count > 0 ? forma.rozrzut.Values.ToList() : new List<string> { "" };

            dataGridView1.Columns.Add("ean", "EAN");
            dataGridView1.Columns.Add("nazwa", "Nazwa");
            dataGridView1.Columns.Add("marka", "Marka");
            dataGridView1.Columns.Add("cena_zakupu", "Cena zakupu");
            dataGridView1.Columns.Add("cena_sprzedazy", "Cena sprzedaży");
            dataGridView1.Columns.Add("karton", "Szt. w kartonie");
            dataGridView1.Columns.Add("limit", "Limit");
            // Holds one width per base column, so there are exactly seven entries for the seven
            // columns above. The loop runs before the quantity columns exist; adding a base column
            // without a matching width would throw IndexOutOfRangeException.
            int[] szerokosci = { 95, 220, 80, 60, 60, 55, 45 };
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].ReadOnly = true;
                dataGridView1.Columns[i].Width = szerokosci[i];
            }
            List<string> klucze = forma.rozrzut.Keys.ToList();
            for (int i = 0; i < rozrzuty.Count; i++)
            {
                // The header puts the key and the value on two lines, which the fixed 40-pixel
                // header height leaves room for.
                dataGridView1.Columns.Add("ilosc" + i, klucze.Count > 0 ? klucze[i] + "\r\n" + rozrzuty[i] : "Ilość");
                dataGridView1.Columns["ilosc" + i].Width = 70;
                dataGridView1.Columns["ilosc" + i].DefaultCellStyle.BackColor = Color.LightYellow;
            }

            Dictionary<string, int> ilosci = ZALVERO.LokalneIlosci(forma.id.ToString());
            foreach (subclassimcProdukty p in lista.produkty)
            {
                int w = dataGridView1.Rows.Add(p.ean, p.nazwa, p.marka, p.cena_zakupu, p.cena_sprzedazy, p.prod_LOG_UnitPerBox, p.limit);
                dataGridView1.Rows[w].Tag = p;
                for (int i = 0; i < rozrzuty.Count; i++)
                {
                    int ilosc = 0;
                    // The lookup key is the product id, "|", then the rozrzut value. Product "17"
                    // with no rozrzut gives "17|". On a miss, TryGetValue sets ilosc to 0.
                    ilosci.TryGetValue(p.id + "|" + rozrzuty[i], out ilosc);
                    dataGridView1.Rows[w].Cells["ilosc" + i].Value = ilosc;
                }
            }
        }

        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            pictureBox1.Image = null;
            if (dataGridView1.CurrentRow == null) return;
            subclassimcProdukty p = (subclassimcProdukty)dataGridView1.CurrentRow.Tag;
            // Loading the bytes first keeps the image file on disk unlocked while the picture is
            // shown.
            if (!string.IsNullOrEmpty(p.img) && File.Exists(ClassZalvero.Obrazek(p.img)))
                pictureBox1.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(ClassZalvero.Obrazek(p.img))));
        }

        /// <summary>
        /// Zapisuje ilości lokalnie; false (z komunikatem) gdy któraś nie jest liczbą całkowitą >= 0.
        /// Puste pole to 0.
        /// </summary>
        private bool Zapisz()
        {
            // Commits the cell still being edited; without this, its typed value would be read as
            // the old one.
            dataGridView1.EndEdit();
            List<Tuple<string, string, int>> ilosci = new List<Tuple<string, string, int>>();
            foreach (DataGridViewRow w in dataGridView1.Rows)
                for (int i = 0; i < rozrzuty.Count; i++)
                {
                    string tekst = Convert.ToString(w.Cells["ilosc" + i].Value).Trim();
                    int ilosc = 0;
                    // An empty cell counts as 0. Text such as "-1" or "abc" stops the save and
                    // moves the current cell to the bad entry.
                    if (tekst != "" && (!int.TryParse(tekst, out ilosc) || ilosc < 0))
                    {
                        dataGridView1.CurrentCell = w.Cells["ilosc" + i];
                        MessageBox2.Show("Nieprawidłowa ilość: " + tekst);
                        return false;
                    }
                    ilosci.Add(Tuple.Create(((subclassimcProdukty)w.Tag).id, rozrzuty[i], ilosc));
                }
            // Writes happen only after every cell has passed, so one bad cell leaves all local
            // quantities unchanged.
            foreach (Tuple<string, string, int> k in ilosci)
                ZALVERO.LokalnieZapiszIlosc(formularz.id.ToString(), k.Item1, k.Item2, k.Item3);
            return true;
        }

        private void buttonZapisz_Click(object sender, EventArgs e)
        {
            if (!Zapisz()) return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonWyslij_Click(object sender, EventArgs e)
        {
            if (!Zapisz()) return;
            Cursor.Current = Cursors.WaitCursor;
            // Quantities are already saved locally at this point. A failed send therefore keeps
            // them and leaves the window open to retry.
            string wynik = ZALVERO.WyslijIlosci(Transmisja.Parametry.ImcshopId, formularz);
            Cursor.Current = Cursors.Default;
            if (wynik != "ok")
            {
                MessageBox2.Show("Zamówienie nie zostało wysłane: " + wynik);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonZamknij_Click(object sender, EventArgs e)
        {
            // Closes without saving, so edits made since the last save are discarded.
            Close();
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.pictureBox1 = new PictureBox();
            this.buttonZapisz = new Button();
            this.buttonWyslij = new Button();
            this.buttonZamknij = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // dataGridView1
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.ColumnHeadersHeight = 40;
            this.dataGridView1.Location = new Point(6, 6);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(768, 548);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CurrentCellChanged += new EventHandler(this.dataGridView1_CurrentCellChanged);
            // pictureBox1
            this.pictureBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Location = new Point(780, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(214, 214);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            // buttonZapisz
            this.buttonZapisz.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.buttonZapisz.Location = new Point(560, 562);
            this.buttonZapisz.Name = "buttonZapisz";
            this.buttonZapisz.Size = new Size(130, 30);
            this.buttonZapisz.TabIndex = 1;
            this.buttonZapisz.Text = "Zapisz";
            this.buttonZapisz.Click += new EventHandler(this.buttonZapisz_Click);
            // buttonWyslij
            this.buttonWyslij.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.buttonWyslij.Location = new Point(696, 562);
            this.buttonWyslij.Name = "buttonWyslij";
            this.buttonWyslij.Size = new Size(160, 30);
            this.buttonWyslij.TabIndex = 2;
            this.buttonWyslij.Text = "Wyślij zamówienie";
            this.buttonWyslij.Click += new EventHandler(this.buttonWyslij_Click);
            // buttonZamknij
            this.buttonZamknij.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.buttonZamknij.Location = new Point(862, 562);
            this.buttonZamknij.Name = "buttonZamknij";
            this.buttonZamknij.Size = new Size(130, 30);
            this.buttonZamknij.TabIndex = 3;
            this.buttonZamknij.Text = "Zamknij";
            this.buttonZamknij.Click += new EventHandler(this.buttonZamknij_Click);
            // ZalveroListaProduktow
            this.ClientSize = new Size(1000, 600);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonZapisz);
            this.Controls.Add(this.buttonWyslij);
            this.Controls.Add(this.buttonZamknij);
            this.Name = "ZalveroListaProduktow";
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
