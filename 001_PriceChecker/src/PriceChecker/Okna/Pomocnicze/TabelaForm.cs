using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace PriceChecker.Okna.Pomocnicze
{
    /// <summary>
    /// Okno z tabelą bazy danych do przeglądania i edycji: wiersz dodaje przycisk "Dodaj", zmiany zapisuje
    /// przycisk "Zapisz" (po zapisie tabela jest czytana od nowa, z Id nowych wierszy; nieprawidłowa wartość w edytowanej
    /// komórce wstrzymuje zapis).
    /// Wspólna podstawa okien StratyForm i DodatkoweForm.
    /// </summary>
    public class TabelaForm : Form
    {
        protected DataGridView dataGridView1 = new DataGridView();
        protected SQLiteDataAdapter adapter;
        protected DataTable tabela = new DataTable();
        protected Button buttonDodaj = new Button();

        public TabelaForm(string tytul, string select, SQLiteConnection conn)
        {
            Text = tytul;
            Size = new Size(900, 600);
            StartPosition = FormStartPosition.CenterParent;
            dataGridView1.Dock = DockStyle.Fill;
            // Mono gubi wiersz wpisany w wiersz nowy siatki związanej z tabelą: nowy wiersz dodaje "Dodaj".
            dataGridView1.AllowUserToAddRows = false;
            buttonDodaj.Text = "Dodaj";
            buttonDodaj.Dock = DockStyle.Bottom;
            buttonDodaj.Click += (s, e) => tabela.Rows.Add();
            Button buttonZapisz = new Button();
            buttonZapisz.Text = "Zapisz";
            buttonZapisz.Dock = DockStyle.Bottom;
            buttonZapisz.Click += (s, e) => Zapisz();
            Controls.Add(dataGridView1);
            Controls.Add(buttonZapisz);
            Controls.Add(buttonDodaj);
            adapter = new SQLiteDataAdapter(select, conn);
            new SQLiteCommandBuilder(adapter);
            adapter.Fill(tabela);
            dataGridView1.DataSource = tabela;
        }

        public void Zapisz()
        {
            try
            {
                dataGridView1.Focus(); // Mono: edycja kończona z przycisku bez fokusu siatki odcina ją od klawiatury
                if (!dataGridView1.EndEdit())
                {
                    // Nieprawidłowa wartość komórki: nic nie jest zapisywane, dopóki jej nie poprawi użytkownik.
                    MessageBox2.Show("Nieprawidłowa wartość w kolumnie " + dataGridView1.CurrentCell.OwningColumn.HeaderText + ": popraw ją i zapisz ponownie.");
                    return;
                }
                BindingContext[tabela].EndCurrentEdit();
                adapter.Update(tabela);
                tabela.Clear();
                adapter.Fill(tabela);
            }
            catch (Exception ex) { MessageBox2.Show(ex.Message); }
        }
    }
}
