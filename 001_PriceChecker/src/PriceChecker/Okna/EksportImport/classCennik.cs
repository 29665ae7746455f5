using System;

namespace PriceChecker.Okna.EksportImport
{
    /// <summary>
    /// One price list entry. Init leaves every string empty rather than null and sets the date to
    /// 2000-01-01, so a new entry can be saved as is.
    /// </summary>
    public class classCennik
    {
        public string nazwa;         // nazwa cennika
        public string plik;          // ścieżka do pliku cennika

        public string kolumna_ean;   // zwiera literę kolumny
        public string kolumna_cena;  // zwiera literę kolumny
        public DateTime data;        // datalaczytania pliku
        public int aktywny;          // czy był użyty w czytaniu
        public int id;               // kolejność cennika

        public classCennik()
        {
            Init();
        }

        private void Init()
        {
            nazwa = plik = kolumna_cena = kolumna_ean = "";
            data = DateTime.Parse("2000-01-01");
            aktywny = 0;
            id = 0;
        }
    }

}
