using System;
using System.Data;
using System.Data.SQLite;
using Jalvezo;
using Transmisja;

namespace PriceChecker.klasy
{
    /// <summary>
    /// Najniższa cena towaru z 30 dni (dyrektywa Omnibus): z cen zapisanych w pozycje_traceart w okresie od Data30Wstecz
    /// do początku promocji (bez promocji - do dziś) i z ceny aktualnej, gdy towar nie jest w promocji.
    /// </summary>
    public class ClassOmnibusv2
    {
        public class CenaZDnia
        {
            public decimal cena = 0;
            public DateTime data = DateTime.MinValue;
        }

        public DateTime Data30Wstecz = DateTime.Today.AddDays(-30);
        public DateTime PromocjaStart = DateTime.MinValue;
        public DateTime PromocjaKoniec = DateTime.MinValue;
        public bool IsPromo = false;
        public CenaZDnia NajnizszaCena = new CenaZDnia();
        public DataTable TabelaTraceartow = new DataTable();
        decimal CenaAktualna = 0;

        DateTime KoniecOkresu
        {
            get { return PromocjaStart != DateTime.MinValue ? PromocjaStart : DateTime.Today.AddDays(1); }
        }

        /// <summary>
        /// Wczytuje ceny towaru obowiązujące w okresie od dnia od do końca okresu oraz cenę aktualną z bazy towarów.
        /// </summary>
        public void WczytajElementy(string ean, string itm8, DateTime od)
        {
            SQLiteCommand cmd = new SQLiteCommand("SELECT c_przekreslona,c_promocyjna,data_start,data_end FROM pozycje_traceart WHERE ean=@ean AND date(data_end)>=date(@od) AND date(data_start)<date(@koniec) ORDER BY data_start", Program.SqlConnTowary);
            cmd.Parameters.AddWithValue("@ean", ean);
            cmd.Parameters.AddWithValue("@od", od.ToString("yyyy-MM-dd"));
            cmd.Parameters.AddWithValue("@koniec", KoniecOkresu.ToString("yyyy-MM-dd"));
            TabelaTraceartow = new JalvezoSQLite().FillDataTableSQL(cmd);
            cmd.Dispose();

            cmd = new SQLiteCommand("SELECT csprzedazy FROM towary WHERE ean=@ean OR (itm8=@itm8 AND itm8<>'')", Program.SqlConnTowary);
            cmd.Parameters.AddWithValue("@ean", ean);
            cmd.Parameters.AddWithValue("@itm8", itm8);
            try
            {
                CenaAktualna = Convert.ToDecimal(cmd.ExecuteScalar());
            }
            catch { }
            cmd.Dispose();
        }

        /// <summary>
        /// Najniższa dodatnia cena z wczytanych (cena promocyjna, a bez niej przekreślona) i jej data.
        /// </summary>
        public void ObliczNajnizszaCene()
        {
            NajnizszaCena = new CenaZDnia();
            if (PromocjaStart == DateTime.MinValue && !IsPromo && CenaAktualna > 0)
            {
                NajnizszaCena.cena = CenaAktualna;
                NajnizszaCena.data = DateTime.Today;
            }
            foreach (DataRow r in TabelaTraceartow.Rows)
            {
                decimal cena = 0;
                try
                {
                    cena = Convert.ToDecimal(r["c_promocyjna"]);
                    if (cena <= 0)
                        cena = Convert.ToDecimal(r["c_przekreslona"]);
                }
                catch { }
                if (cena > 0 && (NajnizszaCena.cena == 0 || cena < NajnizszaCena.cena))
                {
                    NajnizszaCena.cena = cena;
                    DateTime data = Convert.ToDateTime(r["data_start"]);
                    NajnizszaCena.data = data < Data30Wstecz ? Data30Wstecz : data;
                }
            }
        }
    }
}
