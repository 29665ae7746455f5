using System;
using System.Collections.Generic;
using System.Linq;

namespace PriceChecker
{
    /// <summary>
    /// Dokument REAPPRO: lista pozycji; Uproszczony = widok uproszczony (wiersze ucREAPPROUproszczony).
    /// </summary>
    [Serializable]
    public class ClassDokREAPRO
    {
        public List<ClassItemREAPRO> pozycje = new List<ClassItemREAPRO>();
        public bool Uproszczony = false;

        public int Count { get { return pozycje.Count; } }

        /// <summary>Suma wpisanych ilości COLI.</summary>
        public int COLICount { get { return pozycje.Where(x => x.i1 > 0).Sum(x => x.i1); } }

        /// <summary>Wartość zakupu wpisanych ilości.</summary>
        public decimal Wartosc { get { return pozycje.Sum(x => x.Wartosc); } }
    }
}
