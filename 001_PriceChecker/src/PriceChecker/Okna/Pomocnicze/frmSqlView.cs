using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using Transmisja;

namespace PriceChecker.Okna.Pomocnicze
{
    /// <summary>
    /// Podgląd danych SQL: wybór bazy programu, zapytanie, wynik w tabeli.
    /// </summary>
    public class frmSqlView : Form
    {
        private List<SQLiteConnection> polaczenia = new List<SQLiteConnection>();
        private ComboBox comboBoxBaza;
        private TextBox textBoxSql;
        private Button buttonWykonaj;
        private Label labelInfo;
        private DataGridView dataGridView1;

        public frmSqlView()
        {
            InitializeComponent();

            DodajBaze("Towary", Program.SqlConnTowary);
            DodajBaze("Zamówienia", Program.SqlConnZamowienia);
            DodajBaze("Zamawiacz", Program.SqlConnZamawiacz);
            DodajBaze("Okresy tygodniowe", Program.SqlConnOkresyTygodniowe);
            DodajBaze("Okresy dzienne", Program.SqlConnOkresyDzienne);
            DodajBaze("MEA", Program.SqlConnMEA);
            DodajBaze("Historia cen", Program.SqlConnHPrice);
            DodajBaze("ZALVERO", Program.SqlConnZalvero);

            if (comboBoxBaza.Items.Count > 0)
                comboBoxBaza.SelectedIndex = 0;
        }

        private void DodajBaze(string nazwa, SQLiteConnection conn)
        {
            if (conn == null) return;
            polaczenia.Add(conn);
            comboBoxBaza.Items.Add(nazwa);
        }

        private void frmSqlView_Load(object sender, EventArgs e)
        {
            if (Parametry.UseSkin)
                new Common().UstawSkin(this, Parametry.UseSkin);
        }

        private void buttonWykonaj_Click(object sender, EventArgs e)
        {
            if (comboBoxBaza.SelectedIndex < 0 || textBoxSql.Text.Trim() == "") return;

            SQLiteConnection conn = polaczenia[comboBoxBaza.SelectedIndex];
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (conn.State == ConnectionState.Closed) conn.Open();
                DataTable dt = new DataTable();
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(textBoxSql.Text, conn);
                adapter.Fill(dt);
                adapter.Dispose();
                dataGridView1.DataSource = dt;
                labelInfo.Text = "Wierszy: " + dt.Rows.Count.ToString();
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox2.Show(ex.Message);
            }
            Cursor.Current = Cursors.Default;
        }

        private void InitializeComponent()
        {
            this.comboBoxBaza = new ComboBox();
            this.textBoxSql = new TextBox();
            this.buttonWykonaj = new Button();
            this.labelInfo = new Label();
            this.dataGridView1 = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // comboBoxBaza
            this.comboBoxBaza.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBaza.Location = new Point(12, 12);
            this.comboBoxBaza.Name = "comboBoxBaza";
            this.comboBoxBaza.Size = new Size(200, 21);
            this.comboBoxBaza.TabIndex = 0;
            // textBoxSql
            this.textBoxSql.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxSql.Font = new Font("Courier New", 9F);
            this.textBoxSql.Location = new Point(12, 40);
            this.textBoxSql.Multiline = true;
            this.textBoxSql.Name = "textBoxSql";
            this.textBoxSql.ScrollBars = ScrollBars.Vertical;
            this.textBoxSql.Size = new Size(860, 80);
            this.textBoxSql.TabIndex = 1;
            // buttonWykonaj
            this.buttonWykonaj.Location = new Point(220, 10);
            this.buttonWykonaj.Name = "buttonWykonaj";
            this.buttonWykonaj.Size = new Size(100, 25);
            this.buttonWykonaj.TabIndex = 2;
            this.buttonWykonaj.Text = "Wykonaj";
            this.buttonWykonaj.UseVisualStyleBackColor = true;
            this.buttonWykonaj.Click += new EventHandler(this.buttonWykonaj_Click);
            // labelInfo
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new Point(330, 16);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Text = "";
            // dataGridView1
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Location = new Point(12, 128);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new Size(860, 420);
            this.dataGridView1.TabIndex = 3;
            // frmSqlView
            this.ClientSize = new Size(884, 561);
            this.Controls.Add(this.comboBoxBaza);
            this.Controls.Add(this.textBoxSql);
            this.Controls.Add(this.buttonWykonaj);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.dataGridView1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.Name = "frmSqlView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Podgląd danych SQL";
            this.Load += new EventHandler(this.frmSqlView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
