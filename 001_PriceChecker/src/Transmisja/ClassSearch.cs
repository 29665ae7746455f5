/*
 * Looks up goods in the goods database over Program.SqlConnTowary. Each lookup builds a
 * parameterised SQLiteCommand and hands it to Szukaj, which fills a DataTable through
 * JalvezoSQLite, disposes the command and copies the first row into a ClassItemZamawiacz.
 * SearchEANITM8 tries the EAN and the kodyean multicode table first, then falls back to
 * SearchITM8. GetMultikody lists sibling EANs that share an item number, and CheckPromo reports a
 * promotion covering today.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Jalvezo;
using PriceChecker;

namespace Transmisja
{
    /// <summary>
    /// Wyszukiwanie towarów w bazie towarów (Program.SqlConnTowary).
    /// </summary>
    public static class ClassSearch
    {
        /// <summary>
        /// Returns 0 whenever conversion throws, for example on DBNull or non-numeric text, so one
        /// malformed column never aborts a lookup.
        /// </summary>
        static decimal Dec(object o)
        {
            try { return Convert.ToDecimal(o); }
            catch { return 0; }
        }

        /// <summary>
        /// Pierwszy towar z zapytania (kolumny jak w ClassItemZamawiacz.MaxCOLI_Search); Found=false gdy brak.
        /// </summary>
        static ClassItemZamawiacz Szukaj(SQLiteCommand comm)
        {
            ClassItemZamawiacz cw = new ClassItemZamawiacz();
            DataTable dt = new JalvezoSQLite().FillDataTableSQL(comm);
            // Szukaj takes ownership of the command and disposes it, so callers must not reuse
            // comm afterwards.
            comm.Dispose();
            // Only the first row is used; with no rows the new object is returned untouched,
            // because Found is set true only at the end of the mapping.
            if (dt.Rows.Count == 0)
                return cw;
            DataRow r = dt.Rows[0];
            cw.EAN = r["ean"].ToString();
            cw.Nazwa = r["nazwa"].ToString();
            cw.CenaSprzedazy = Dec(r["csprzedazy"]);
            cw.StanMag = Dec(r["stan"]);
            cw.Rotacja = Dec(r["rotacja"]);
            cw.COLI = r["coli"].ToString();
            cw.Marka = r["marka"].ToString();
            cw.CenaZakupu = Dec(r["czakupu"]);
            cw.ITM8 = r["itm8"].ToString();
            cw.Stan2 = Dec(r["stan2"]);
            cw.Roznica = Dec(r["roznica"]);
            // The cast truncates, so a stored 23.0 gives 23 and 7.5 gives 7.
            cw.vat = (int)Dec(r["vat"]);
            cw.nom = r["nom"].ToString();
            cw.Found = true;
            return cw;
        }

        /// <summary>
        /// Shared column list ending in a space so callers can append a WHERE clause directly;
        /// Szukaj reads exactly these column names.
        /// </summary>
        const string Kolumny = "SELECT ean,nazwa,csprzedazy,stan,rotacja,coli,marka,czakupu,itm8,stan2,roznica,vat,nom FROM towary ";

        /// <summary>
        /// Towar po ITM8 (zera wiodące pomijane, jak w MaxCOLI_SearchITM8).
        /// </summary>
        public static ClassItemZamawiacz SearchITM8(string itm8)
        {
            string szukany = itm8;
            try
            {
                // Normalises leading zeros, so "00012345" is searched as "12345"; text that is not
                // numeric, or overflows long, throws and the raw string is searched instead.
                szukany = long.Parse(itm8).ToString();
            }
            catch { }
            SQLiteCommand comm = new SQLiteCommand(Kolumny + "WHERE itm8=@itm", Program.SqlConnTowary);
            comm.Parameters.AddWithValue("@itm", szukany);
            return Szukaj(comm);
        }

        /// <summary>
        /// Towar po EAN (także po multikodzie z tabeli kodyean), a gdy go nie ma - po ITM8.
        /// </summary>
        public static ClassItemZamawiacz SearchEANITM8(string ean, string itm8)
        {
            // A boolean sorts false before true, so a row whose own ean equals the code comes
            // before a row reached only through kodyean.
            SQLiteCommand comm = new SQLiteCommand(Kolumny + "WHERE ean=@ean OR itm8 IN (SELECT itm8 FROM kodyean WHERE ean=@ean) ORDER BY ean<>@ean", Program.SqlConnTowary);
            comm.Parameters.AddWithValue("@ean", ean);
            ClassItemZamawiacz cw = Szukaj(comm);
            // Falls back only when an item number was given; an empty itm8 returns the not-found
            // result as is.
            if (!cw.Found && itm8 != "")
                cw = SearchITM8(itm8);
            return cw;
        }

        /// <summary>
        /// Inne kody EAN tego samego towaru (ten sam ITM8) z bazy towarów i tabeli kodyean.
        /// </summary>
        public static List<string> GetMultikody(string ean)
        {
            // Collects the item numbers of the given EAN from both tables, then returns every
            // other EAN with those numbers from both tables, excluding the EAN itself; UNION
            // removes duplicates.
            SQLiteCommand comm = new SQLiteCommand("SELECT ean FROM towary WHERE itm8 IN (SELECT itm8 FROM towary WHERE ean=@ean UNION SELECT itm8 FROM kodyean WHERE ean=@ean) AND ean<>@ean UNION SELECT ean FROM kodyean WHERE itm8 IN (SELECT itm8 FROM towary WHERE ean=@ean UNION SELECT itm8 FROM kodyean WHERE ean=@ean) AND ean<>@ean", Program.SqlConnTowary);
            comm.Parameters.AddWithValue("@ean", ean);
            return new JalvezoSQLite().FillListOfString(comm, 0, true);
        }

        /// <summary>
        /// Promocja towaru trwająca dziś według tabeli promocjewsystemie.
        /// </summary>
        public static ClassItemPromo CheckPromo(string ean, string itm8)
        {
            ClassItemPromo cip = new ClassItemPromo();
            // Compares calendar days in local time, so a promotion ending today still counts. The
            // itm8<>'' guard stops an empty item number matching every row with an empty itm8.
            SQLiteCommand comm = new SQLiteCommand("SELECT data_start,data_end FROM promocjewsystemie WHERE (ean=@ean OR (itm8=@itm8 AND itm8<>'')) AND date(data_start)<=date('now','localtime') AND date(data_end)>=date('now','localtime') ORDER BY data_start", Program.SqlConnTowary);
            comm.Parameters.AddWithValue("@ean", ean);
            comm.Parameters.AddWithValue("@itm8", itm8);
            DataTable dt = new JalvezoSQLite().FillDataTableSQL(comm);
            comm.Dispose();
            // When promotions overlap, the earliest-starting one supplies the dates because of
            // ORDER BY data_start.
            if (dt.Rows.Count > 0)
            {
                cip.IsPromo = true;
                cip.data_start = Convert.ToDateTime(dt.Rows[0]["data_start"]);
                cip.data_end = Convert.ToDateTime(dt.Rows[0]["data_end"]);
            }
            return cip;
        }
    }
}
