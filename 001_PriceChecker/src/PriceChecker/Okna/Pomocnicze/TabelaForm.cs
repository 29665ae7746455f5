using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace PriceChecker.Okna.Pomocnicze
{
    /// <summary>
    /// Okno z tabelą bazy danych do przeglądania i edycji: zmiany zapisuje przycisk "Zapisz".
    /// Wspólna podstawa okien StratyForm i DodatkoweForm.
    /// </summary>
    public class TabelaForm : Form
    {
        protected DataGridView dataGridView1 = new DataGridView();
        protected SQLiteDataAdapter adapter;
        protected DataTable tabela = new DataTable();

        public TabelaForm(string tytul, string select, SQLiteConnection conn)
        {
            Text = tytul;
            Size = new Size(900, 600);
            StartPosition = FormStartPosition.CenterParent;
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.AllowUserToAddRows = true;
            Button buttonZapisz = new Button();
            buttonZapisz.Text = "Zapisz";
            buttonZapisz.Dock = DockStyle.Bottom;
            buttonZapisz.Click += (s, e) => Zapisz();
            Controls.Add(dataGridView1);
            Controls.Add(buttonZapisz);
            adapter = new SQLiteDataAdapter(select, conn);
            new SQLiteCommandBuilder(adapter);
            adapter.Fill(tabela);
            dataGridView1.DataSource = tabela;
        }

        public void Zapisz()
        {
            try
            {
                dataGridView1.EndEdit();
                adapter.Update(tabela);
            }
            catch (Exception ex) { MessageBox2.Show(ex.Message); }
        }
    }
}
