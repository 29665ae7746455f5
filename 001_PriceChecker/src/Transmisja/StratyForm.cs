using PriceChecker.Okna.Pomocnicze;

namespace Transmisja
{
    /// <summary>
    /// Lista strat / lista przecen: pozycje tabeli przeceny bazy zamówień.
    /// </summary>
    public class StratyForm : TabelaForm
    {
        public StratyForm() : base("Lista strat / Lista przecen", "SELECT Id, IdDok, ean, itm8, nazwa, marka, ilosc, cenas, cenasprz, stan, operator, data, data_waznosci FROM przeceny ORDER BY data DESC", Program.SqlConnZamowienia)
        {
        }
    }
}
