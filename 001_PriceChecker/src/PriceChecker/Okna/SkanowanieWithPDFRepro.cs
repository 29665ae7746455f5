using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Transmisja;

namespace PriceChecker.Okna
{
    /// <summary>
    /// Dokument REAPPRO jako lista pozycji (dokumenty nie większe niż strona ReproPage). Edycja ilości i generowanie
    /// zamówienia należą do modułu REAPPRO.
    /// </summary>
    public class SkanowanieWithPDFRepro : Form
    {
        ClassDokREAPRO dokument;
        private DataGridView dataGridView1;
        private Label labelSuma;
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
            DataTable dt = new DataTable();
            foreach (string k in new[] { "lp", "EAN", "ITM8", "Nazwa", "Marka", "Nomenklatura", "COLI", "Cena zakupu", "Stan", "Propozycja", "Ilość" })
                dt.Columns.Add(k);
            foreach (ClassItemREAPRO p in dokument.pozycje)
                dt.Rows.Add(p.lp, p.ean, p.itm8, p.nazwa, p.marka, p.nomenklatura, p.sztCOLI, p.CenaZKNMEA.ToString("0.00"), p.stanTeo.ToString("0.##"), p.IloscProp, p.i1 > -1 ? p.i1.ToString() : "");
            dataGridView1.DataSource = dt;
            labelSuma.Text = "Pozycje: " + dokument.Count + "   Suma COLI: " + dokument.COLICount + "   Wartość: " + dokument.Wartosc.ToString("0.00");
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.labelSuma = new Label();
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
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(860, 476);
            // labelSuma
            this.labelSuma.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelSuma.Location = new Point(12, 510);
            this.labelSuma.Name = "labelSuma";
            this.labelSuma.Size = new Size(600, 20);
            // buttonExit
            this.buttonExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonExit.Location = new Point(772, 498);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new Size(100, 40);
            this.buttonExit.Text = "Powrót";
            this.buttonExit.Click += new EventHandler(this.buttonExit_Click);
            // SkanowanieWithPDFRepro
            this.ClientSize = new Size(884, 550);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.labelSuma);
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
