using PriceChecker.Okna.Pomocnicze;

namespace Transmisja
{
    /// <summary>
    /// Ilości dodatkowe towarów (min / max / opt na EAN): tabela dodatkowe bazy zamówień.
    /// </summary>
    public class DodatkoweForm : TabelaForm
    {
        public DodatkoweForm() : base("Ilości dodatkowe towarów", "SELECT Id, ean, nazwa, ilosc_min, ilosc_max, ilosc_opt, opis, kolor FROM dodatkowe ORDER BY nazwa", Program.SqlConnZamowienia)
        {
        }
    }
}
