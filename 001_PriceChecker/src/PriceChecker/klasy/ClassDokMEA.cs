using System;
using System.Collections.Generic;

namespace PriceChecker
{
    /// <summary>
    /// Gazetka MEA: nagłówek (numer, tytuł, okres promocji, termin rezerwacji, terminy rozrzutów r1-r4 z dniami d1-d4) i pozycje.
    /// Data 2000-01-01 oznacza brak rozrzutu.
    /// </summary>
    [Serializable]
    public class ClassDokMEA
    {
        public List<ClassItemMEA> pozycje = new List<ClassItemMEA>();
        public bool ReadOnly = false;
        public DateTime RezerwacjaDo = DateTime.Parse("2000-01-01");
        public DateTime Od = DateTime.Parse("2000-01-01");
        public DateTime Do = DateTime.Parse("2000-01-01");
        public string numer = "";
        public string tytul = "";
        public DateTime r1 = DateTime.Parse("2000-01-01");
        public DateTime r2 = DateTime.Parse("2000-01-01");
        public DateTime r3 = DateTime.Parse("2000-01-01");
        public DateTime r4 = DateTime.Parse("2000-01-01");
        public string d1 = "";
        public string d2 = "";
        public string d3 = "";
        public string d4 = "";

        public int Count { get { return pozycje.Count; } }
    }
}
