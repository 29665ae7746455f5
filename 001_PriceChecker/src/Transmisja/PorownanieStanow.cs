/*
 * Builds a read-only grid comparing, per EAN, the quantity counted in the latest inventory
 * document with the stock in the goods database, plus their difference. Wypelnij reads the counts
 * from the orders connection, then runs one stock query per row on the goods connection.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using Jalvezo;

namespace Transmisja
{
    /// <summary>
    /// Porównanie stanów rzeczywistych (ilości z ostatniej inwentury, pozycjeinw) i teoretycznych
    /// (stan w bazie towarów) wg artykułów.
    /// </summary>
    public class PorownanieStanow : Form
    {
        public DataTable tabela = new DataTable();

        public PorownanieStanow()
        {
            Text = "Porównanie stanów rzeczywistych i teoretycznych";
            Size = new Size(900, 600);
            StartPosition = FormStartPosition.CenterParent;
            DataGridView dataGridView1 = new DataGridView();
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            Controls.Add(dataGridView1);
            // Wypelnij replaces tabela with a new DataTable, so the grid is bound only afterwards;
            // a later call to Wypelnij leaves the grid showing the old table.
            Wypelnij();
            dataGridView1.DataSource = tabela;
        }

        public void Wypelnij()
        {
            // The document with the highest IdDok counts as the latest, and SUM joins repeated
            // lines of one EAN, e.g. 3 and 2 give 5.
            SQLiteCommand cmd = new SQLiteCommand("SELECT ean, MAX(nazwa) AS nazwa, SUM(ilosc) AS ilosc FROM pozycjeinw WHERE IdDok=(SELECT MAX(IdDok) FROM dokumentyinw) GROUP BY ean", Program.SqlConnZamowienia);
            tabela = new JalvezoSQLite().FillDataTableSQL(cmd);
            tabela.Columns.Add("stan_teoretyczny", typeof(decimal));
            tabela.Columns.Add("roznica", typeof(decimal));
            SQLiteCommand stan = new SQLiteCommand("SELECT IFNULL(stan, 0) FROM towary WHERE ean=@ean", Program.SqlConnTowary);
            foreach (DataRow dr in tabela.Rows)
            {
                stan.Parameters.Clear();
                stan.Parameters.AddWithValue("@ean", dr["ean"]);
                dr["stan_teoretyczny"] = new JalvezoSQLite().GetDecimal(stan);
                // Counted minus theoretical: 5 counted against a stock of 8 gives -3.
                dr["roznica"] = Convert.ToDecimal(dr["ilosc"]) - (decimal)dr["stan_teoretyczny"];
            }
        }
    }
}
