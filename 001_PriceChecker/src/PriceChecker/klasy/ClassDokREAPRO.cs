using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using Transmisja;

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
        /// <summary>Okres dokumentu REAPPRO (z pliku; DateTime.MinValue gdy go nie podano).</summary>
        public DateTime Od = DateTime.MinValue;
        public DateTime Do = DateTime.MinValue;

        public int Count { get { return pozycje.Count; } }

        /// <summary>Suma ilości COLI do zamówienia (IloscZamawiana).</summary>
        public int COLICount { get { return pozycje.Select(IloscZamawiana).Where(x => x > 0).Sum(); } }

        /// <summary>Wartość zakupu ilości do zamówienia: COLI x sztCOLI x cena zakupu netto.</summary>
        public decimal Wartosc { get { return pozycje.Where(x => IloscZamawiana(x) > 0).Sum(x => IloscZamawiana(x) * x.sztCOLI * x.CenaZKNMEA); } }

        /// <summary>
        /// Ilość COLI do zamówienia: wpisana, a bez wpisu - proponowana (w dokumencie uproszczonym bez wpisu nic).
        /// </summary>
        public int IloscZamawiana(ClassItemREAPRO p)
        {
            return p.i1 >= 0 ? p.i1 : (Uproszczony ? 0 : p.IloscProp);
        }

        static int WCOLI(ClassItemREAPRO p)
        {
            return p.sztCOLI > 0 ? p.sztCOLI : 1;
        }

        /// <summary>
        /// Zamówienie robocze w bazie zamawiacza z pozycji z ilością do zamówienia; zwraca IdDok (0 gdy go nie utworzono).
        /// </summary>
        public int UtworzZamowienieRobocze(DateTime data_start, DateTime data_end, string opis)
        {
            ClassDokumentZamawiacz d = new Common().UtworzDokumntZamawiacz(data_start, data_end, enumTypZamowienia.Standardowe, opis, 0, "");
            if (d.IdDok == 0)
                return 0;
            SQLiteCommand com = new SQLiteCommand("INSERT INTO pozycje (IdDok,ean,nazwa,ilosc,ilecoli,ilewcoli,minilosc,itmdostawy,cn,cb,dvl,infod,cd) VALUES (@IdDok,@ean,@nazwa,@ilosc,@ilecoli,@ilewcoli,0,@itm,@cn,@cb,0,@infod,0)", Program.SqlConnZamawiacz);
            foreach (ClassItemREAPRO p in pozycje)
            {
                int ile = IloscZamawiana(p);
                if (ile <= 0)
                    continue;
                com.Parameters.Clear();
                com.Parameters.AddWithValue("@IdDok", d.IdDok);
                com.Parameters.AddWithValue("@ean", p.ean);
                com.Parameters.AddWithValue("@nazwa", p.nazwa);
                com.Parameters.AddWithValue("@ilosc", ile * WCOLI(p));
                com.Parameters.AddWithValue("@ilecoli", ile);
                com.Parameters.AddWithValue("@ilewcoli", WCOLI(p));
                com.Parameters.AddWithValue("@itm", p.itm8);
                com.Parameters.AddWithValue("@cn", p.CenaZKNMEA);
                com.Parameters.AddWithValue("@cb", p.CenaSPBMEA);
                com.Parameters.AddWithValue("@infod", p.infod);
                com.ExecuteNonQuery();
            }
            com.Dispose();
            return d.IdDok;
        }

        /// <summary>
        /// Pozycje do eksportu zamówienia do Mercalysa: EAN i ilość w sztukach.
        /// </summary>
        public DataTable PozycjeDoMercalysa()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ean");
            dt.Columns.Add("ilosc", typeof(decimal));
            foreach (ClassItemREAPRO p in pozycje)
            {
                int ile = IloscZamawiana(p);
                if (ile > 0)
                    dt.Rows.Add(p.ean, (decimal)(ile * WCOLI(p)));
            }
            return dt;
        }
    }
}
