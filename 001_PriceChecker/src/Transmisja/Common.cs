/*
 * Statistics, licensing checks and housekeeping for the order module, run against several SQLite
 * connections held on Program. The statistics methods query the towary table on
 * Program.SqlConnTowary, always limited to items with wplanogramie=1, aktywny='Tak' and
 * priorytet=1. They return either a DataTable ready for display or a single decimal. CheckInstance
 * and CheckDemo compare the configured codes on Parametry with the getMd5Hash result of the
 * dash-stripped Program.FirmaIdentyfikator plus a fixed suffix, and set flags on Program. The
 * remaining methods create and delete order documents in SqlConnZamawiacz and clear period files
 * in the weekly and daily period databases. The IlePrzeterminowanych methods build the id lists
 * that the UsunStare methods consume, and most methods swallow exceptions and return defaults.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Security.Cryptography;

namespace Transmisja
{
    partial class Common
    {
        /// <summary>
        /// Zbiera dane pod kątem wyświetlania statystyk 
        /// </summary>
        public DataTable StatystykiCadencierDataTable()
        {
            // The command uses the shared connection as it is and never opens it, so the
            // connection must already be open.
            SQLiteCommand com = new SQLiteCommand("", Program.SqlConnTowary);
            // Every branch of the union yields five columns: sort key, label, available count,
            // total count and percent. The keys are 0 for the total, 9 for PNM, 3 for discount
            // price, 29 for each alert level and 49 for each 'BRAKI ' alert row. An empty alert is
            // relabelled 'Towar brak alertu'. Each inner union puts a count in one column and 0 in
            // the other, and the outer SUM merges them per alert, so 8 in stock out of 10 gives 8,
            // 10, 80.0. In the BRAKI rows the first count is items with stan<2. The discount total
            // uses a LEFT JOIN, so unmatched cieszycenka rows still count.
            com.CommandText = @"SELECT 0,'Dostępność TOTAL',(SELECT COUNT(*) FROM towary where wplanogramie=1 AND stan>0 AND aktywny='Tak' and priorytet=1) as [Dostępne],(SELECT COUNT(*) FROM towary where wplanogramie=1 AND aktywny='Tak' and priorytet=1) as [Wszystkie],
 round((cast((SELECT COUNT(*) FROM towary where wplanogramie=1 AND stan>0 AND aktywny='Tak' and priorytet=1) as float)/ cast((SELECT COUNT(*) FROM towary where wplanogramie=1 AND aktywny='Tak' and priorytet=1) as float))*100,2) as [% dostępnych]

 UNION

SELECT 29,alert,SUM([Dostępne]) as [Dostępne],SUM([Wszystkie]) as [Wszystkie],round((cast (SUM([Dostępne]) as float) / cast (SUM([Wszystkie]) as float))*100,2) as [% dostępnych]
FROM
(
select (CASE alert WHEN '' THEN 'Towar brak alertu' ELSE alert END) as [alert],COUNT(*) as [Dostępne],
0 as [Wszystkie] 
from towary
WHERE stan>0 AND wplanogramie=1 AND aktywny='Tak' and priorytet=1
GROUP BY alert
UNION
select (CASE alert WHEN '' THEN 'Towar brak alertu' ELSE alert END) as [alert],
0 as [Dostępne],COUNT(*) as [Wszystkie]
from towary WHERE wplanogramie=1 AND aktywny='Tak' and priorytet=1
GROUP BY alert
)
GROUP BY alert

UNION

SELECT 09,'Dostępność PNM',(SELECT COUNT(*) FROM towary where wplanogramie=1 AND stan>0 AND PNM=1 AND aktywny='Tak' and priorytet=1) as [Dostępne],(SELECT COUNT(*) FROM towary where wplanogramie=1 AND PNM=1 AND aktywny='Tak' and priorytet=1) as [Wszystkie],
 round((cast((SELECT COUNT(*) FROM towary where wplanogramie=1 AND stan>0 AND PNM=1 AND aktywny='Tak' and priorytet=1) as float)/ cast((SELECT COUNT(*) FROM towary where wplanogramie=1 AND PNM=1 AND aktywny='Tak' and priorytet=1) as float))*100,2) as [% dostępnych]
UNION

SELECT 49,'BRAKI '||alert,SUM([Dostępne]) as [Dostępne],SUM([Wszystkie]) as [Wszystkie],round((cast (SUM([Dostępne]) as float) / cast (SUM([Wszystkie]) as float))*100,2) as [% dostępnych]
FROM
(
select (CASE alert WHEN '' THEN 'Towar brak alertu' ELSE alert END) as [alert],0 as [Dostępne],
COUNT(*) as [Wszystkie] 
from towary WHERE wplanogramie=1 AND aktywny='Tak' and priorytet=1
GROUP BY alert
UNION
select (CASE alert WHEN '' THEN 'Towar brak alertu' ELSE alert END) as [alert],
COUNT(*) as [Dostępne],0 as [Wszystkie]
from towary WHERE stan<2 AND wplanogramie=1  AND aktywny='Tak' and priorytet=1
GROUP BY alert

)
GROUP BY alert

UNION

SELECT 03,'Dyskont Cena',
(Select COUNT (*) FROM  cieszycenka c JOIN towary t ON t.ean=c.ean OR t.itm8=c.itm8 WHERE stan>0 AND aktywny='Tak' and priorytet=1) as [Dostępne],
(Select COUNT (*) FROM cieszycenka c LEFT JOIN towary t ON t.ean=c.ean OR t.itm8=c.itm8) as [Wszystkie],
(SELECT round ((cast((Select COUNT (*) FROM  cieszycenka c JOIN towary t ON t.ean=c.ean OR t.itm8=c.itm8 WHERE stan>0 AND aktywny='Tak' and priorytet=1) as float)/cast((Select COUNT (*) FROM cieszycenka c LEFT JOIN towary t ON t.ean=c.ean OR t.itm8=c.itm8) as float))*100,2)) as '% dostepności'";
            // Stays empty if the fill throws, so the row check below also covers query failure.
            DataTable dtRaportSQL = new DataTable();

            try
            {
                // Exceptions are ignored and the empty table from above is kept.
                dtRaportSQL = new Jalvezo.JalvezoSQLite().FillDataTableSQL(com); //wypełniam tabelę klepiącym raportem
            }
            catch
            {

            }

            // With no rows there is nothing to reorder or relabel.
            if (dtRaportSQL.Rows.Count == 0) { return dtRaportSQL; }

            // These accumulate available and total counts for the 'bardzo ważny', 'ważny' and
            // 'istotny' alert rows, which make up the 'Strategiczne' summary row.
            int iloscstrategczne = 0;
            int iloscstrategczne_wszystkie = 0;
            for (int i = 0; i < dtRaportSQL.Rows.Count; i++)
            {
                DataRow row = dtRaportSQL.Rows[i];
                // Rounds the percent to two places. If a total was zero, SQLite returns NULL for
                // the division, the conversion throws, and the value is left as it is.
                try { row[4] = decimal.Round(Convert.ToDecimal(row[4]), 2); }
                catch {}


                // Labels are compared in lower case. The sort keys 21 to 23, 24 and 41 to 44 place
                // these alert rows in a fixed order, and unmatched alert rows such as 'Towar brak
                // alertu' keep 29 or 49.
                if (row[1].ToString().ToLower() == "towar bardzo ważny")
                {
                    iloscstrategczne += Convert.ToInt32(row[2]);
                    iloscstrategczne_wszystkie += Convert.ToInt32(row[3]);
                    row[0] = 21;
                }
                if (row[1].ToString().ToLower() == "towar ważny")
                {
                    iloscstrategczne += Convert.ToInt32(row[2]);
                    iloscstrategczne_wszystkie += Convert.ToInt32(row[3]);
                    row[0] = 22;
                }
                if (row[1].ToString().ToLower() == "towar istotny")
                {
                    iloscstrategczne += Convert.ToInt32(row[2]);
                    iloscstrategczne_wszystkie += Convert.ToInt32(row[3]);
                    row[0] = 23;
                }
                // The suggested level gets its own key but is not added to the Strategiczne sums.
                if(row[1].ToString().ToLower() == "towar sugerowany")
                {
                    row[0] = 24;
                }


                if (row[1].ToString().ToLower() == "braki towar bardzo ważny")
                {
                    row[0] = 41;
                }

                if (row[1].ToString().ToLower() == "braki towar ważny")
                {
                    row[0] = 42;
                }

                if (row[1].ToString().ToLower() == "braki towar istotny")
                {
                    row[0] = 43;
                }

                if (row[1].ToString().ToLower() == "braki towar sugerowany")
                {
                    row[0] = 44;
                }
            }
            //wstawiam kategorię 'strategiczne' z ostatnich trzech kategorii. 
            try
            {
                // Guards the division below, so the row is added only when at least one strategic
                // item exists.
                if (iloscstrategczne_wszystkie > 0)
                {
                    DataRow newrow = dtRaportSQL.NewRow();
                    // Key 2 sorts the row right after the total row (key 0).
                    newrow[0] = 2;
                    newrow[1] = "Strategiczne";
                    newrow[2] = iloscstrategczne; //dostępne
                    newrow[3] = iloscstrategczne_wszystkie; //wszystkie
                                                            //obliczam % dostępności
                    newrow[4] = (decimal)iloscstrategczne / iloscstrategczne_wszystkie * 100; //procent
                    dtRaportSQL.Rows.Add(newrow);
                }

                dtRaportSQL.AcceptChanges();
                // Sorts by the first column, which SQLite names 0 after the literal in the first
                // SELECT, so the final order is 0, 2, 3, 9, 21–24, 29, 41–44, 49. ToTable then
                // produces a new table in that order.
                dtRaportSQL.DefaultView.Sort = "[0] ASC";
                dtRaportSQL = dtRaportSQL.DefaultView.ToTable();
            }
            catch (Exception)
            {
                // If adding or sorting fails, the table is returned as it stands, possibly
                // unsorted.
                return dtRaportSQL;
            }

            // Relabelling runs after sorting, so changing these display texts does not change the
            // row order.
            for (int i = 0; i < dtRaportSQL.Rows.Count; i++)
            {
                DataRow row = dtRaportSQL.Rows[i];

                // The checks run one after another on the current label. The new labels never
                // match a later check, so each row is renamed at most once.
                if (row[1].ToString().ToLower() == "towar bardzo ważny")
                {
                    row[1] = "Dostępność gama bardzo ważne";
                }
                if (row[1].ToString().ToLower() == "towar ważny")
                {
                    row[1] = "Dostępność gama ważne";
                }
                if (row[1].ToString().ToLower() == "towar istotny")
                {
                    row[1] = "Dostępność gama istotne";
                }
                if (row[1].ToString().ToLower() == "towar sugerowany")
                {
                    row[1] = "Dostępność gama sugerowane";
                }
                if (row[1].ToString().ToLower() == "towar brak alertu")
                {
                    row[1] = "Dostępność gama bez alertu";
                }
                if (row[1].ToString().ToLower() == "braki towar bardzo ważny")
                {
                    row[1] = "Dostępność braki gama bardzo ważne";
                }

                if (row[1].ToString().ToLower() == "braki towar ważny")
                {
                    row[1] = "Dostępność braki gama ważne";
                }

                if (row[1].ToString().ToLower() == "braki towar istotny")
                {
                    row[1] = "Dostępność braki gama istotne";
                }

                if (row[1].ToString().ToLower() == "braki towar sugerowany")
                {
                    row[1] = "Dostępność braki gama sugerowane";
                }
                // This label arises because the empty alert was replaced by 'Towar brak alertu'
                // before the 'BRAKI ' prefix was added.
                if (row[1].ToString().ToLower() == "braki towar brak alertu")
                {
                    row[1] = "Dostępność braki gama bez alertu";
                }
            }
            return dtRaportSQL;
        }

        /// <summary>
        /// Sums rotacja times csprzedazy over items with zero stock. When no row matches, SUM
        /// yields NULL, the conversion throws, and 0 is returned.
        /// </summary>
        public decimal StatystykiCadencierPotencjalnyBrakObrotu()
        {
            decimal pb = 0;
            SQLiteCommand com = new SQLiteCommand("", Program.SqlConnTowary);
            com.CommandText = @" select SUM (rotacja*csprzedazy)   FROM towary where wplanogramie=1 AND stan=0 AND aktywny='Tak' AND priorytet=1";

            try { pb = Convert.ToDecimal(com.ExecuteScalar()); } catch { }
            com.Dispose();
            return pb;
        }
        /// <summary>
        /// The predefined columns are kept only if the query throws. Otherwise the filled table
        /// replaces this one.
        /// </summary>
        public DataTable StatystykiCadencierTopTenPozycjiBrakObrotu()
        {
            DataTable datatable = new DataTable();
            datatable.Columns.Add("EAN", typeof(string));
            datatable.Columns.Add("ITM8", typeof(string));
            datatable.Columns.Add("Nazwa", typeof(string));
            datatable.Columns.Add("Marka", typeof(string));
            datatable.Columns.Add("Rotacja", typeof(decimal));
            datatable.Columns.Add("Cena sprzedaży", typeof(decimal));
            datatable.Columns.Add("Stan", typeof(decimal));
            datatable.Columns.Add("Potencjalna sprzedaż", typeof(decimal));


            SQLiteCommand com = new SQLiteCommand("", Program.SqlConnTowary);
            try
            {
                // Orders by the unrounded product and keeps the top ten. Items with stan=0 show a
                // Stan of 0 and a potential sales value of rotacja × csprzedazy, so 2.5 × 4.00
                // gives 10.00.
                com.CommandText = @"select ean as [EAN],itm8 as [ITM8],nazwa as [Nazwa],marka as [Marka],round(rotacja,2) as [Rotacja],csprzedazy as [Cena sprzedaży],stan as [Stan],round((rotacja*csprzedazy),2) as [Potencjalna sprzedaż]   FROM towary where wplanogramie=1 AND stan=0 AND aktywny='Tak' AND priorytet=1 ORDER BY (rotacja*csprzedazy) DESC LIMIT 10";
                datatable = new Jalvezo.JalvezoSQLite().FillDataTableSQL(com);
            }
            catch
            {

            }
            com.Dispose();
            return datatable;
        }

        /// <summary>
        /// Returns the index of the matching code slot, from 0 to 4, or -1 if none matches. Every
        /// slot is checked, so a later match overrides an earlier one: if slots 2 and 4 both match,
        /// the result is 3. Program.MainInstance is set true only by slot 0 and false by the
        /// others, and it is left unchanged when nothing matches.
        /// </summary>
        public int CheckInstance()
        {
            int zwrot = -1;

            // Only the first slot is required to be non-empty before comparing. The other slots
            // are compared even when empty.
            if (Parametry.ZamawiaczKod != "" && Parametry.ZamawiaczKod.Replace("-", "") == new Common().getMd5Hash(Program.FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ"))
            {
                Program.MainInstance = true;
                zwrot = 0;

            }

            if (Parametry.ZamawiaczKod2.Replace("-", "") == new Common().getMd5Hash(Program.FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ"))
            {
                Program.MainInstance = false;
                zwrot = 1;
            }

            if(Parametry.ZamawiaczKod3.Replace("-", "") == new Common().getMd5Hash(Program.FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ"))
            {
                Program.MainInstance = false;

                zwrot = 2;
            }


            if (Parametry.ZamawiaczKod4.Replace("-", "") == new Common().getMd5Hash(Program.FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ"))
            {
                Program.MainInstance = false;
                zwrot = 3;
            }


            if (Parametry.ZamawiaczKod5.Replace("-", "") == new Common().getMd5Hash(Program.FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ"))
            {
                Program.MainInstance = false;
                zwrot = 4;
            }
            return zwrot;
        }

        /// <summary>
        /// Sets Program.DemoZamawiacz false as soon as any configured code matches the hash, and
        /// true otherwise. Each later slot is tried only while the flag is still true and the slot
        /// is non-empty.
        /// </summary>
        public void CheckDemo()
        {
            // The company name is upper-cased and stripped of spaces and line breaks. It is used
            // only in the branch where the name or the identifier is empty.
            string companyvalue = Parametry.FirmaNazwa.ToUpper().Replace(" ", "").Replace("\r", "").Replace("\n", "");

            if(Parametry.FirmaNazwa!=""&& Program.FirmaIdentyfikator!="")
            {
                // StacjaPaliw is cleared only in this branch.
                Program.StacjaPaliw = false;
                if (Parametry.ZamawiaczKod.Replace("-", "") == new Common().getMd5Hash(Program.FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ")){Program.DemoZamawiacz = false;}
                else{ Program.DemoZamawiacz = true; }

                if (Program.DemoZamawiacz && Parametry.ZamawiaczKod2 != "") { if (Parametry.ZamawiaczKod2.Replace("-", "") == new Common().getMd5Hash(Program.FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ")) { Program.DemoZamawiacz = false; } else { Program.DemoZamawiacz = true; }    }

                if (Program.DemoZamawiacz && Parametry.ZamawiaczKod3 != "") { if (Parametry.ZamawiaczKod3.Replace("-", "") == new Common().getMd5Hash(Program.FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ")) { Program.DemoZamawiacz = false; } else { Program.DemoZamawiacz = true; } }

                if (Program.DemoZamawiacz && Parametry.ZamawiaczKod4 != "") { if (Parametry.ZamawiaczKod4.Replace("-","") == new Common().getMd5Hash(Program.FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ")) { Program.DemoZamawiacz = false; } else { Program.DemoZamawiacz = true; }}

                if (Program.DemoZamawiacz && Parametry.ZamawiaczKod5 != "") { if (Parametry.ZamawiaczKod5.Replace("-", "") == new Common().getMd5Hash(Program.FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ")) { Program.DemoZamawiacz = false; } else { Program.DemoZamawiacz = true; } }




            }
            else
            {
                // The first comparison here uses the normalized company name instead of
                // ZamawiaczKod, and it also removes spaces from the identifier before hashing.
                if (companyvalue.Replace("-", "").Replace(" ", "") == new Common().getMd5Hash(Program.FirmaIdentyfikator.Replace("-", "").Replace(" ", "") + "ZAMAWIACZ")) { Program.DemoZamawiacz = false; }
                else { Program.DemoZamawiacz = true; }

                if (Program.DemoZamawiacz && Parametry.ZamawiaczKod2 != "") { if (Parametry.ZamawiaczKod2.Replace("-", "") == new Common().getMd5Hash(Program.FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ")) { Program.DemoZamawiacz = false; } else { Program.DemoZamawiacz = true; } }

                if (Program.DemoZamawiacz && Parametry.ZamawiaczKod3 != "") { if (Parametry.ZamawiaczKod3.Replace("-", "") == new Common().getMd5Hash(Program.FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ")) { Program.DemoZamawiacz = false; } else { Program.DemoZamawiacz = true; } }

                if (Program.DemoZamawiacz && Parametry.ZamawiaczKod4 != "") { if (Parametry.ZamawiaczKod4.Replace("-", "") == new Common().getMd5Hash(Program.FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ")) { Program.DemoZamawiacz = false; } else { Program.DemoZamawiacz = true; } }

                if (Program.DemoZamawiacz && Parametry.ZamawiaczKod5 != "") { if (Parametry.ZamawiaczKod5.Replace("-", "") == new Common().getMd5Hash(Program.FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ")) { Program.DemoZamawiacz = false; } else { Program.DemoZamawiacz = true; } }

            }

        }













        /// <summary>
        /// Sets stara on every promocjewsystemie row with this EAN. If no row matches, or the
        /// update fails, nothing changes and no error surfaces.
        /// </summary>
        public void TowarZmienCenePrzekreslona(string ean, decimal cena)
        {

            SQLiteCommand zmiana = new SQLiteCommand("", Program.SqlConnTowary);
            zmiana.CommandText = "UPDATE promocjewsystemie SET stara=@cena WHERE ean=@ean";
            zmiana.Parameters.AddWithValue("@cena", cena);
            zmiana.Parameters.AddWithValue("@ean", ean);

            try
            {
                zmiana.ExecuteNonQuery();
            }
            catch { }
            zmiana.Dispose();
        }

        /// <summary>
        /// Inserts a header row into dokumenty and returns an object describing it. On failure it
        /// shows the error and returns a fresh, default ClassDokumentZamawiacz instead.
        /// </summary>
        public PriceChecker.ClassDokumentZamawiacz UtworzDokumntZamawiacz(DateTime data_start, DateTime data_end, enumTypZamowienia typ, string opis, int flaga,string nrmea)
        {
            PriceChecker.ClassDokumentZamawiacz d = new PriceChecker.ClassDokumentZamawiacz();

            // The start is cut to midnight and the end is extended to 23:59:59 of its day. An end
            // at 14:30 therefore covers that whole day, which matters for the data_end comparisons
            // in IlePrzeterminowanychDokumentowZamawiacz.
            data_start = data_start.Date;
            data_end = data_end.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
            SQLiteCommand com = new SQLiteCommand("", Program.SqlConnZamawiacz);
            com.CommandText = @"INSERT INTO dokumenty (data_start,data_end,opis,typ,flaga,nrmea) VALUES (@data_start,@data_end,@opis,@typ,@flaga,@nrmea)";
            com.Parameters.AddWithValue("@data_start", data_start);
            com.Parameters.AddWithValue("@data_end", data_end);
            // Line breaks are stored as spaces, but d.Opis below keeps the unmodified text.
            com.Parameters.AddWithValue("@opis", opis.Replace("\n"," "));
            com.Parameters.AddWithValue("@typ", (int)typ);
            com.Parameters.AddWithValue("@flaga", flaga);
            com.Parameters.AddWithValue("@nrmea", nrmea);

            try
            {
                com.ExecuteNonQuery();//zrzucenie na dokumenty zamao
                com.Parameters.Clear();
                // last_insert_rowid is per connection, so it must run on the same connection right
                // after the insert to return the new IdDok.
                com.CommandText = @"SELECt last_insert_rowid()";

                d.IdDok = Convert.ToInt32(com.ExecuteScalar());
                d.DataUtworzenia = data_start;
                d.DataRealizacji = data_end;
                d.Opis = opis;
                // flaga and nrmea are stored in the database but not copied onto the returned
                // object.
                d.Typ = (int)typ;
            }
            catch (Exception ex)
            {
                d = new PriceChecker.ClassDokumentZamawiacz();
                PriceChecker.MessageBox2.Show(ex.Message);
            }

            com.Dispose();

            return d;
        }

        /// <summary>
        /// Deletes the document's positions before its header. The two deletes run separately
        /// without a transaction, so a failure between them leaves the header without positions.
        /// </summary>
        public void UsunDokumentZamawiacz(int _id)
        {
            SQLiteCommand com = new SQLiteCommand("", Program.SqlConnZamawiacz);

            try
            {
                com.CommandText = @"Delete from pozycje WHERE idDok=@idDok";
                com.Parameters.AddWithValue("@idDok", _id);
                com.ExecuteNonQuery();
                com.Parameters.Clear();

                com.CommandText = @"Delete from dokumenty WHERE idDok=@idDok";
                com.Parameters.AddWithValue("@idDok", _id);
                com.ExecuteNonQuery();
            }
            catch { }
            com.Dispose();


        }

        /// <summary>
        /// Works on the weekly period database. It deletes the file's positions but keeps the pliki
        /// row, marking it stan=-1 so that IlePrzeterminowanychOkresowZamawiacz no longer selects
        /// it.
        /// </summary>
        public void UsunOkresZamawiacz(int _id)
        {
            SQLiteCommand com = new SQLiteCommand("", Program.SqlConnOkresyTygodniowe);

            try
            {
                com.CommandText = @"Delete from pozycje_okresy WHERE IdPlik=@IdPlik";
                com.Parameters.AddWithValue("@IdPlik", _id);
                com.ExecuteNonQuery();
                com.Parameters.Clear();
                com.CommandText = @"UPDATE pliki SET stan=-1 WHERE id=@id";
                com.Parameters.AddWithValue("@id", _id);
                com.ExecuteNonQuery();
                //zamianka status 
            }
            catch { }
            com.Dispose();

        }

        /// <summary>
        /// Same steps as UsunOkresZamawiacz, but against the daily period database.
        /// </summary>
        public void UsunOkresZamawiacz2(int _id)
        {
            SQLiteCommand com = new SQLiteCommand("", Program.SqlConnOkresyDzienne);

            try
            {
                com.CommandText = @"Delete from pozycje_okresy WHERE IdPlik=@IdPlik";
                com.Parameters.AddWithValue("@IdPlik", _id);
                com.ExecuteNonQuery();
                com.Parameters.Clear();

                com.CommandText = @"UPDATE pliki SET stan=-1 WHERE id=@id";
                com.Parameters.AddWithValue("@id", _id);
                com.ExecuteNonQuery();
                //zamianka status 
            }
            catch { }
            com.Dispose();

        }

        /// <summary>
        /// Returns the ids of documents whose data_end is before midnight dni days ago; with dni=7
        /// that is the midnight seven days back. Zero days returns an empty list, so no documents
        /// are removed.
        /// </summary>
        public List<int> IlePrzeterminowanychDokumentowZamawiacz(int dni)
        {
            List<int> lista = new List<int>();

            if (dni == 0) { return lista; }

            DateTime a = DateTime.Now.AddDays(-dni).Date;

            SQLiteCommand com = new SQLiteCommand("", Program.SqlConnZamawiacz);
            com.CommandText = @"select IdDok FROM dokumenty WHERE data_end<@data ";
            com.Parameters.AddWithValue("@data", a);

            lista = new Jalvezo.JalvezoSQLite().FillListOfInt32(com, 0, true);

            com.Dispose();
            return lista;
        }

        /// <summary>
        /// Covers only weekly periods still in state 0, so files already marked -1 are skipped.
        /// Zero days returns an empty list.
        /// </summary>
        public List<int> IlePrzeterminowanychOkresowZamawiacz(int dni)
        {

            List<int> lista = new List<int>();

            if (dni == 0) { return lista; }

            DateTime a = DateTime.Now.AddDays(-dni).Date;

            SQLiteCommand com = new SQLiteCommand("", Program.SqlConnOkresyTygodniowe);
            com.CommandText = @"select id FROM pliki WHERE okres_end<@data AND stan=0";
            com.Parameters.AddWithValue("@data", a);

            lista = new Jalvezo.JalvezoSQLite().FillListOfInt32(com, 0, true);

            com.Dispose();
            return lista;
        }

        /// <summary>
        /// Each id is deleted in its own call, and failures are swallowed per document.
        /// </summary>
        public void UsunStareDokumentyZamawiacz(List<int> lista)
        {
            foreach (int i in lista)
            {
                UsunDokumentZamawiacz(i);
            }
        }

        /// <summary>
        /// Routes every id to the weekly-database delete, UsunOkresZamawiacz.
        /// </summary>
        public void UsunStareOkresyZamawiacz(List<int> lista)
        {
            foreach (int i in lista)
            {
                UsunOkresZamawiacz(i);
            }
        }

        /// <summary>
        /// True when the daily pliki table has a row with a positive ID. An empty table makes
        /// ExecuteScalar return null, which converts to 0, so the result is false, and any error
        /// also leaves false.
        /// </summary>
        public bool IstniejaOkresyDzienne()
        {
            bool zwrot = false;

            SQLiteCommand com = new SQLiteCommand("", Program.SqlConnOkresyDzienne);
            com.CommandText = @"SELECT ID FROM pliki LIMIT 1";

            try
            {
                zwrot = (Convert.ToInt32(com.ExecuteScalar())) > 0 ? true : false;
            }
            catch { }

            com.Dispose();

            return zwrot;
        }
    }
}
