/*
 * Builds plain-text diagnostic reports about the program and its data: a summary of version,
 * folders and database file sizes, a SQLite integrity check over the connections ticked by the
 * user, a list of EAN codes used more than once, and a CADENCIER statistics report. Each method
 * builds its text line by line with CRLF endings and returns it, without keeping state between
 * calls. The integrity check opens any connection it finds closed and leaves it open afterwards.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using Jalvezo;

namespace Transmisja
{
    partial class Common
    {
        public string WindowsVer()
        {
            return Environment.OSVersion.VersionString;
        }

        /// <summary>
        /// Informacja o programie i plikach baz danych (rozmiar, data zmiany), liczbie towarów i aktualizacjach.
        /// </summary>
        public string SzczegolyBazyDanych()
        {
            // Every name is resolved against DBPath below, so all these files are expected in the
            // database folder; the report keeps this order.
            string[] pliki = { Program.SQLLITEFile, Program.DBSQLLITEFile, Program.ZAMAWIACZSQLLITEFile, Program.OKRESYTYGODNIOWESQLLITEFile, Program.OKRESYDZIENNESQLLITEFile, Program.MEAFile, Program.HPriceFile, Program.ZalveroFile };

            // The header lines come first and a blank line separates them from the per-file list.
            string raport = "Wersja programu: " + Application.ProductVersion + "\r\n";
            raport += "System: " + WindowsVer() + "\r\n";
            raport += "Katalog programu: " + Program.StartupPath + "\r\n";
            raport += "Katalog danych: " + Program.DataPath + "\r\n";
            raport += "Katalog bazy danych: " + Program.DBPath + "\r\n\r\n";

            foreach (string plik in pliki)
            {
                // The path is joined with a literal backslash, so DBPath must not already end with
                // one or the name gets a doubled separator.
                FileInfo fi = new FileInfo(Program.DBPath + "\\" + plik);
                // Size uses integer division, so files under 1024 bytes show 0 kB, and 1500 bytes
                // shows 1 kB.
                if (fi.Exists)
                    raport += plik + ": " + (fi.Length / 1024).ToString() + " kB, zmiana " + fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm") + "\r\n";
                else
                    raport += plik + ": brak pliku\r\n";
            }

            // The goods count and update info are appended after the file list, each on its own
            // line.
            raport += "\r\nTowary: " + IleTowarow().ToString() + "\r\n";
            raport += InfoOAktualizacjach() + "\r\n";

            return raport;
        }

        /// <summary>
        /// PRAGMA integrity_check dla baz zaznaczonych w cb, w kolejności: towary, zamówienia, okresy tygodniowe,
        /// okresy dzienne, historia MEA, historia dostaw. Postęp w etykiecie, wynik jako tekst raportu.
        /// </summary>
        public string DatabaseCheckIntegrity(Label postep, CheckBox[] cb)
        {
            // The order of this array must match the order of the checkboxes passed in: cb[i]
            // selects bazy[i].
            SQLiteConnection[] bazy = { Program.SqlConnTowary, Program.SqlConnZamowienia, Program.SqlConnOkresyTygodniowe, Program.SqlConnOkresyDzienne, Program.SqlConnMEA, Program.SqlConnHPrice };
            string raport = "";

            // The loop stops at the shorter of the two arrays, so extra checkboxes beyond the six
            // connections are ignored.
            for (int i = 0; i < cb.Length && i < bazy.Length; i++)
            {
                if (!cb[i].Checked) continue;

                postep.Text = "Sprawdzanie: " + cb[i].Text;
                // Refresh repaints the label at once, because this loop runs on the UI thread and
                // the form would otherwise not update until the check ends.
                postep.Refresh();

                raport += cb[i].Text + ": ";

                // A missing connection is reported under the checkbox's caption and the loop moves
                // on to the next base.
                if (bazy[i] == null)
                {
                    raport += "brak połączenia z bazą danych\r\n";
                    continue;
                }

                try
                {
                    // The connection is opened only if closed and is not closed again, so the
                    // shared connection stays usable by the rest of the program.
                    if (bazy[i].State == ConnectionState.Closed) bazy[i].Open();
                    SQLiteCommand cmd = new SQLiteCommand("PRAGMA integrity_check", bazy[i]);
                    SQLiteDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        raport += dr[0].ToString() + "\r\n";
                    }
                    dr.Close();
                    cmd.Dispose();
                }
                catch (Exception ex)
                {
                    // A failure on one database is written into the report and does not stop
                    // checking the remaining ones.
                    raport += ex.Message + "\r\n";
                }
            }

            return raport;
        }

        /// <summary>
        /// Towary, których kod EAN występuje w bazie towarów więcej niż raz (EAN, ITM8, nazwa); pusty tekst gdy brak.
        /// </summary>
        public string DuplikatyEAN()
        {
            // The subquery finds EANs occurring more than once while skipping empty EANs; the
            // outer query then lists every row carrying such an EAN, sorted so duplicates sit
            // together.
            DataTable dt = new JalvezoSQLite().FillDataTableSQL(Program.SqlConnTowary, "SELECT ean, itm8, nazwa FROM towary WHERE ean IN (SELECT ean FROM towary WHERE ean<>'' GROUP BY ean HAVING COUNT(*)>1) ORDER BY ean, itm8");
            string raport = "";

            foreach (DataRow dr in dt.Rows)
            {
                // One tab-separated line per row; an empty table gives an empty report.
                raport += dr["ean"].ToString() + "\t" + dr["itm8"].ToString() + "\t" + dr["nazwa"].ToString() + "\r\n";
            }

            return raport;
        }

        /// <summary>
        /// Statystyka CADENCIER jako tekst: dostępność wg alertów, potencjalny brak obrotu i 10 pozycji o
        /// największym potencjalnym braku obrotu.
        /// </summary>
        public string StatystykiCadencierRaport()
        {
            string raport = "";

            foreach (DataRow dr in StatystykiCadencierDataTable().Rows)
            {
                // Each statistics row is printed as "label: count of total (percent%)" using
                // columns 1 to 4; column 0 is not shown.
                raport += dr[1].ToString() + ": " + dr[2].ToString() + " z " + dr[3].ToString() + " (" + dr[4].ToString() + "%)\r\n";
            }

            // The total is formatted with two decimals, so 1234.5 prints as 1234.50.
            raport += "\r\nPotencjalny brak obrotu: " + StatystykiCadencierPotencjalnyBrakObrotu().ToString("0.00") + "\r\n\r\n";
            raport += "10 pozycji o największym potencjalnym braku obrotu (EAN, ITM8, nazwa, potencjalna sprzedaż):\r\n";

            foreach (DataRow dr in StatystykiCadencierTopTenPozycjiBrakObrotu().Rows)
            {
                // Only columns 0, 1, 2 and 7 of the top-ten table are printed: EAN, ITM8, name and
                // potential sales, as the heading line states.
                raport += dr[0].ToString() + "\t" + dr[1].ToString() + "\t" + dr[2].ToString() + "\t" + dr[7].ToString() + "\r\n";
            }
            return raport;
        }
    }
}
