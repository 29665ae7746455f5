/*
 * Shows the positions of one document from a table named by the caller, with Id read-only, IdDok
 * hidden and adding rows turned off.
 */
using PriceChecker.Okna.Pomocnicze;

namespace Transmisja
{
    /// <summary>
    /// Pozycje jednego dokumentu z bazy zamówień do przeglądania i poprawiania (przycisk "Zapisz" zapisuje zmiany).
    /// </summary>
    public class PozycjeDokumentu : TabelaForm
    {
        /// <summary>
        /// WHERE 0 matches no rows in SQLite, so the base query yields only columns; the adapter is
        /// then pointed at the chosen document and tabela, cleared first, holds just its rows.
        /// </summary>
        public PozycjeDokumentu(string tytul, string tabelaPozycji, int idDok) : base(tytul, "SELECT * FROM " + tabelaPozycji + " WHERE 0", Program.SqlConnZamowienia)
        {
            adapter.SelectCommand.CommandText = "SELECT * FROM " + tabelaPozycji + " WHERE IdDok=@IdDok";
            adapter.SelectCommand.Parameters.AddWithValue("@IdDok", idDok);
            tabela.Clear();
            adapter.Fill(tabela);
            if (dataGridView1.Columns["Id"] != null)
                dataGridView1.Columns["Id"].ReadOnly = true;
            if (dataGridView1.Columns["IdDok"] != null)
                dataGridView1.Columns["IdDok"].Visible = false;
            buttonDodaj.Visible = false;
        }
    }
}
