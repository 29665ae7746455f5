/*
 * Shows a REAPPRO document in a grid that is built once on Load, with a column set that depends on
 * dokument.Uproszczony. Only the text column Ilość can be edited. Each edit is parsed and written
 * to the item with the same LP as i1, after which the totals label is refreshed from dokument. The
 * document can be serialized to a .rpo file or handed to ReproPage or Common to produce a working
 * order or a Mercalys order. These actions and closing call EndEdit first, so a value still being
 * typed is committed.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Transmisja;

namespace PriceChecker.Okna
{
    /// <summary>
    /// Edytor dokumentu REAPPRO nie większego niż strona ReproPage: tabela pozycji z edycją ilości COLI (kolumna "Ilość"),
    /// zapis do pliku tymczasowego .rpo, zamówienie robocze i zamówienie do Mercalysa. Dokument uproszczony ma kolumny
    /// wiersza uproszczonego (różnica ceny zakupu względem kartoteki, opis) zamiast danych prognozy.
    /// </summary>
    public class SkanowanieWithPDFRepro : Form
    {
        /// <summary>
        /// Items are changed in place through i1 when Ilość is edited.
        /// </summary>
        ClassDokREAPRO dokument;
        DataTable tabela;
        private DataGridView dataGridView1;
        private Label labelSuma;
        private Button buttonSaveToFile;
        private Button buttonGenerujRobocze;
        private Button buttonGenerujZamowienie;
        private Button buttonExit;

        public SkanowanieWithPDFRepro(ClassDokREAPRO dm)
        {
            dokument = dm;
            InitializeComponent();
        }

        private void SkanowanieWithPDFRepro_Load(object sender, EventArgs e)
        {
            if (Parametry.UseSkin)
                new Common().UstawSkin(this, Parametry.UseSkin);
            // The table is built only here and is never rebuilt; later edits change single cells
            // and the item's i1.
            tabela = new DataTable();
            tabela.Columns.Add("LP", typeof(int));
            foreach (string k in new[] { "EAN", "ITM8", "Nazwa", "Marka", "Nomenklatura" })
                tabela.Columns.Add(k);
            tabela.Columns.Add("COLI", typeof(int));
            foreach (string k in new[] { "Cena zakupu", "Cena sprzedaży", "Stan" })
                tabela.Columns.Add(k, typeof(decimal));
            if (dokument.Uproszczony)
            {
                tabela.Columns.Add("Znetto a kartoteka [%]", typeof(decimal));
                tabela.Columns.Add("Opis");
            }
            else
            {
                foreach (string k in new[] { "Dostawa", "Przesunięcia", "Rotacja", "Zapas" })
                    tabela.Columns.Add(k, typeof(decimal));
                tabela.Columns.Add("Typ prognoz");
                tabela.Columns.Add("Propozycja", typeof(int));
                tabela.Columns.Add("Info");
            }
            // A string column, so empty or wrong text reaches the handler and is checked there
            // instead of failing a grid type conversion.
            tabela.Columns.Add("Ilość");
            foreach (ClassItemREAPRO p in dokument.pozycje)
            {
                // The ten values fill the first ten columns in order; the remaining columns depend
                // on the document type and are set by name.
                DataRow r = tabela.Rows.Add(p.lp, p.ean, p.itm8, p.nazwa, p.marka, p.nomenklatura, p.sztCOLI, p.CenaZKNMEA, p.CenaSPBMEA, p.stanTeo);
                if (dokument.Uproszczony)
                {
                    r["Znetto a kartoteka [%]"] = p.RoznicaCenZakupuProcent;
                    r["Opis"] = p.infod;
                }
                else
                {
                    r["Dostawa"] = p.oczekDost;
                    r["Przesunięcia"] = p.oczekPrzesZam;
                    r["Rotacja"] = p.rotacjad;
                    r["Zapas"] = ReproPage.Liczba(p.Zapas);
                    // typeBl is put in front only when it is not empty.
                    r["Typ prognoz"] = p.typeBl == "" ? p.typObliczen : p.typeBl + " " + p.typObliczen;
                    r["Propozycja"] = p.IloscProp;
                    r["Info"] = p.infod;
                }
                r["Ilość"] = IloscTekst(p);
            }
            tabela.AcceptChanges();
            dataGridView1.DataSource = tabela;
            foreach (DataGridViewColumn c in dataGridView1.Columns)
            {
                c.ReadOnly = c.Name != "Ilość";
                // Cena columns show two decimals, other numbers up to two, e.g. 2 shows as "2" and
                // 3.456 as "3.46"; string columns ignore the format.
                c.DefaultCellStyle.Format = c.Name.StartsWith("Cena") ? "0.00" : "0.##";
            }
            if (dokument.Uproszczony)
                dataGridView1.Columns["Znetto a kartoteka [%]"].DefaultCellStyle.Format = "+0.00;-0.00;0";
            dataGridView1.Columns["Ilość"].DefaultCellStyle.BackColor = Color.LightYellow;
            // Subscribed after the table is filled and bound, so the handler runs only for later
            // changes.
            dataGridView1.CellValueChanged += dataGridView1_CellValueChanged;
            PokazSumy();
        }

        /// <summary>
        /// Tekst kolumny "Ilość": wpisana, a bez wpisu - proponowana (w dokumencie uproszczonym pusty).
        /// </summary>
        string IloscTekst(ClassItemREAPRO p)
        {
            // A negative i1 means nothing was entered. For example, i1 = -1 and IloscProp = 4 give
            // "4", or "" in a simplified document.
            return p.i1 >= 0 ? p.i1.ToString() : (dokument.Uproszczony ? "" : p.IloscProp.ToString());
        }

        private void PokazSumy()
        {
            labelSuma.Text = "Pozycje: " + dokument.Count + "   Suma COLI: " + dokument.COLICount + "   Wartość: " + dokument.Wartosc.ToString("0.00");
        }

        /// <summary>
        /// Wpisana ilość COLI do pozycji dokumentu (puste = 0); nieprawidłowa wraca do poprzedniej (bez wpisu - do propozycji).
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || dataGridView1.Columns[e.ColumnIndex].Name != "Ilość")
                return;
            DataRow r = ((DataRowView)dataGridView1.Rows[e.RowIndex].DataBoundItem).Row;
            // The item is the first one whose lp equals the row's LP.
            ClassItemREAPRO p = dokument.pozycje.Find(x => x.lp == (int)r["LP"]);
            string tekst = r["Ilość"].ToString().Trim();
            int ilosc = 0;
            // Empty text counts as 0. Text such as "abc" or "-2" shows a message, and the cell is
            // set back to the text from IloscTekst.
            if (tekst != "" && (!int.TryParse(tekst, out ilosc) || ilosc < 0))
            {
                MessageBox2.Show("Nieprawidłowa ilość: " + tekst);
                r["Ilość"] = IloscTekst(p);
                return;
            }
            p.i1 = ilosc;
            PokazSumy();
        }

        private void buttonSaveToFile_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Pliki REAPPRO|*.rpo";
            if (save.ShowDialog() != DialogResult.OK || save.FileName == "")
                return;
            BinaryFormatter bf = new BinaryFormatter();
            // FileMode.Create overwrites an existing file of the same name.
            Stream str = new FileStream(save.FileName, FileMode.Create, FileAccess.Write, FileShare.None);
            bf.Serialize(str, dokument);
            str.Close();
            MessageBox2.Show("Plik " + save.FileName + " został zapisany");
        }

        private void buttonGenerujRobocze_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            // Commits the edit first so the order is built from the latest quantities; this form
            // is passed as the owner.
            ReproPage.GenerujZamowienieRobocze(this, dokument);
        }

        private void buttonGenerujZamowienie_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            // The items chosen by PozycjeDoMercalysa are exported, with the flag set to true.
            new Common().EksportMercalysZamowienie(dokument.PozycjeDoMercalysa(), true);
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            // Commits the last typed value into its item before the form closes.
            dataGridView1.EndEdit();
            Close();
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.labelSuma = new Label();
            this.buttonSaveToFile = new Button();
            this.buttonGenerujRobocze = new Button();
            this.buttonGenerujZamowienie = new Button();
            this.buttonExit = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // dataGridView1
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridView1.Location = new Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(960, 466);
            // labelSuma
            this.labelSuma.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelSuma.Location = new Point(12, 486);
            this.labelSuma.Name = "labelSuma";
            this.labelSuma.Size = new Size(600, 20);
            // buttonSaveToFile
            this.buttonSaveToFile.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonSaveToFile.Location = new Point(12, 510);
            this.buttonSaveToFile.Name = "buttonSaveToFile";
            this.buttonSaveToFile.Size = new Size(200, 40);
            this.buttonSaveToFile.Text = "Zapisz do pliku tymczasowego REAPPRO";
            this.buttonSaveToFile.Click += new EventHandler(this.buttonSaveToFile_Click);
            // buttonGenerujRobocze
            this.buttonGenerujRobocze.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonGenerujRobocze.Location = new Point(218, 510);
            this.buttonGenerujRobocze.Name = "buttonGenerujRobocze";
            this.buttonGenerujRobocze.Size = new Size(200, 40);
            this.buttonGenerujRobocze.Text = "Generuj zamówienie robocze";
            this.buttonGenerujRobocze.Click += new EventHandler(this.buttonGenerujRobocze_Click);
            // buttonGenerujZamowienie
            this.buttonGenerujZamowienie.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonGenerujZamowienie.Location = new Point(424, 510);
            this.buttonGenerujZamowienie.Name = "buttonGenerujZamowienie";
            this.buttonGenerujZamowienie.Size = new Size(200, 40);
            this.buttonGenerujZamowienie.Text = "Generuj zamówienie do Mercalysa";
            this.buttonGenerujZamowienie.Click += new EventHandler(this.buttonGenerujZamowienie_Click);
            // buttonExit
            this.buttonExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonExit.Location = new Point(872, 510);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new Size(100, 40);
            this.buttonExit.Text = "Powrót";
            this.buttonExit.Click += new EventHandler(this.buttonExit_Click);
            // SkanowanieWithPDFRepro
            this.ClientSize = new Size(984, 562);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.labelSuma);
            this.Controls.Add(this.buttonSaveToFile);
            this.Controls.Add(this.buttonGenerujRobocze);
            this.Controls.Add(this.buttonGenerujZamowienie);
            this.Controls.Add(this.buttonExit);
            this.Name = "SkanowanieWithPDFRepro";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dokument REAPPRO";
            this.Load += new EventHandler(this.SkanowanieWithPDFRepro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
