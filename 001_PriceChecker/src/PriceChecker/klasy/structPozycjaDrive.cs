/*
 * A struct with string and decimal fields only and no methods or checks. Fields hold whatever
 * callers assign, and string fields default to null.
 */
namespace PriceChecker.klasy
{
    public struct structPozycjaDrive
    {
        public string Nazwa;
        public string EAN;
        public decimal CenaSprzedazy;
        public decimal Ilosc;
        public string Zamiennik;
        public string NOM;
        public decimal StanVelviren;
        public string Odnosnik;
        public string Sciezka;
    }
}
