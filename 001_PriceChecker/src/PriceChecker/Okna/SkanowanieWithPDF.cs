using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Transmisja;

namespace PriceChecker.Okna
{
    /// <summary>
    /// Dokument MEA (gazetka): nagłówek i lista pozycji. Edycja pozycji i generowanie zamówienia należą do modułu MEA.
    /// </summary>
    public class SkanowanieWithPDF : Form
    {
        ClassDokMEA dokument;
        public DateTime DataWyslania = DateTime.MinValue;
        /// <summary>Okno podglądu gazetki, zamykane razem z dokumentem.</summary>
        public Form op;
        public CheckBox checkBoxPokazUkryjStany;
        private Label labelNaglowek;
        private DataGridView dataGridView1;
        private Button buttonExit;

        public SkanowanieWithPDF(ClassDokMEA dm)
        {
            dokument = dm;
            InitializeComponent();
        }

        private void SkanowanieWithPDF_Load(object sender, EventArgs e)
        {
            if (Parametry.UseSkin)
                new Common().UstawSkin(this, Parametry.UseSkin);
            Text = "Dokument MEA " + dokument.numer + (dokument.ReadOnly ? " (tylko do odczytu)" : "");
            labelNaglowek.Text = dokument.numer + " " + dokument.tytul + "\r\nPromocja: " + dokument.Od.ToString("yyyy-MM-dd") + " - " + dokument.Do.ToString("yyyy-MM-dd")
                + "   Rezerwacja do: " + dokument.RezerwacjaDo.ToString("yyyy-MM-dd")
                + (DataWyslania > DateTime.MinValue ? "   Wysłano: " + DataWyslania.ToString("yyyy-MM-dd HH:mm") : "");
            DataTable dt = new DataTable();
            foreach (string k in new[] { "lp", "EAN", "ITM8", "Nazwa", "Marka", "COLI", "VAT", "Cena zakupu", "Cena półkowa", "Marża", "DLV" })
                dt.Columns.Add(k);
            foreach (ClassItemMEA p in dokument.pozycje)
                dt.Rows.Add(p.lp, p.ean, p.itm8, p.nazwa, p.marka, p.sztCOLI, p.vat, p.CenaZKNMEA.ToString("0.00"), p.CenaSPBMEA.ToString("0.00"), p.MarzaMEA, p.TerminPrzyd);
            dataGridView1.DataSource = dt;
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && op != null)
                op.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelNaglowek = new Label();
            this.checkBoxPokazUkryjStany = new CheckBox();
            this.dataGridView1 = new DataGridView();
            this.buttonExit = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // labelNaglowek
            this.labelNaglowek.Location = new Point(12, 9);
            this.labelNaglowek.Name = "labelNaglowek";
            this.labelNaglowek.Size = new Size(700, 32);
            // checkBoxPokazUkryjStany
            this.checkBoxPokazUkryjStany.AutoSize = true;
            this.checkBoxPokazUkryjStany.Location = new Point(730, 12);
            this.checkBoxPokazUkryjStany.Name = "checkBoxPokazUkryjStany";
            this.checkBoxPokazUkryjStany.Text = "Pokaż stany";
            this.checkBoxPokazUkryjStany.Visible = false;
            // dataGridView1
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridView1.Location = new Point(12, 48);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(860, 440);
            // buttonExit
            this.buttonExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonExit.Location = new Point(772, 498);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new Size(100, 40);
            this.buttonExit.Text = "Powrót";
            this.buttonExit.Click += new EventHandler(this.buttonExit_Click);
            // SkanowanieWithPDF
            this.ClientSize = new Size(884, 550);
            this.Controls.Add(this.labelNaglowek);
            this.Controls.Add(this.checkBoxPokazUkryjStany);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.buttonExit);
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
