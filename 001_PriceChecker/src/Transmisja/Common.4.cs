/*
 * Manages order documents in the orders database and exports their positions. Document headers are
 * looked up by day, type and description, with newlines turned into spaces exactly as the insert
 * stores them, so a lookup matches what was written. New headers go through one generic insert
 * that reads back the new row id, and deletions remove positions before the header through a
 * helper per table pair. Mercalys export writes "ean;quantity" text files split into chunks, while
 * the online path zips one file and uploads it through an FTP control hosted on a form for the
 * duration of the call. Also merges rows by EAN and shows a DataTable in a read-only grid window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using PriceChecker.UserControls;

namespace Transmisja
{
    partial class Common
    {
        /// <summary>
        /// Id dokumentu o tej dacie utworzenia (dzień), typie i opisie w tabeli dokumentów; -1 gdy go nie ma.
        /// </summary>
        private int DokumentId(string tabela, DateTime data, enumTypZamowienia typ, string opis)
        {
            // The table name is concatenated into the SQL, so only the fixed names passed by the
            // wrappers below reach this method. date() on both sides compares by day only, so a
            // header stored at 00:00 matches any time on that day.
            SQLiteCommand com = new SQLiteCommand("SELECT IdDok FROM " + tabela + " WHERE date(data_start)=date(@data) AND typ=@typ AND opis=@opis", Program.SqlConnZamowienia);
            com.Parameters.AddWithValue("@data", data.ToString("yyyy-MM-dd"));
            com.Parameters.AddWithValue("@typ", (int)typ);
            // Newlines are replaced with spaces here because UtworzDokumnt stores the description
            // that way; without it a multi-line description would never match.
            com.Parameters.AddWithValue("@opis", opis.Replace("\n", " "));
            int id = -1;
            try
            {
                // ExecuteScalar returns null when no row matches and DBNull for a NULL IdDok; both
                // leave the result at -1. Any database error also yields -1, so callers cannot
                // tell a failure from "not found".
                object o = com.ExecuteScalar();
                if (o != null && o != DBNull.Value)
                    id = Convert.ToInt32(o);
            }
            catch { }
            com.Dispose();
            return id;
        }

        public bool DokumentIstniejeNowy(DateTime data, enumTypZamowienia typ, string opis)
        {
            // The four wrappers differ only in the header table searched: dokumenty, dokumentyinw,
            // dokumentysp, and dokumenty_detal further below.
            return DokumentId("dokumenty", data, typ, opis) != -1;
        }

        public int DokumentIstniejeNowyInt(DateTime data, enumTypZamowienia typ, string opis)
        {
            return DokumentId("dokumenty", data, typ, opis);
        }

        public bool DokumentIstniejeNowyInw(DateTime data, enumTypZamowienia typ, string opis)
        {
            return DokumentId("dokumentyinw", data, typ, opis) != -1;
        }

        public bool DokumentIstniejeNowySP(DateTime data, enumTypZamowienia typ, string opis)
        {
            return DokumentId("dokumentysp", data, typ, opis) != -1;
        }

        /// <summary>
        /// Zmienia datę realizacji istniejącego zamówienia (data jak w UtworzDokumnt: koniec dnia).
        /// </summary>
        public void DokumentIstniejacyZmienDate(DateTime data_start, DateTime data_end, enumTypZamowienia typ, string opis)
        {
            SQLiteCommand com = new SQLiteCommand("UPDATE dokumenty SET data_end=@data_end WHERE IdDok=@idDok", Program.SqlConnZamowienia);
            // The new end date is pushed to 23:59:59 of its day, the same form UtworzDokumnt
            // stores, so day-based comparisons on data_end keep working.
            com.Parameters.AddWithValue("@data_end", data_end.Date.AddHours(23).AddMinutes(59).AddSeconds(59));
            // The header is found by its creation day, type and description; if none matches the
            // id is -1 and the UPDATE changes no row, silently.
            com.Parameters.AddWithValue("@idDok", DokumentIstniejeNowyInt(data_start, typ, opis));
            try
            {
                com.ExecuteNonQuery();
            }
            catch { }
            com.Dispose();
        }

        private void UsunDokument(string tabelaDok, string tabelaPoz, int _id)
        {
            SQLiteCommand com = new SQLiteCommand("", Program.SqlConnZamowienia);
            try
            {
                // Positions are deleted first and the header last, so a failure partway leaves the
                // header in place.
                com.CommandText = "Delete from " + tabelaPoz + " WHERE idDok=@idDok";
                com.Parameters.AddWithValue("@idDok", _id);
                com.ExecuteNonQuery();
                // Parameters are cleared before the second statement, which reuses the same name,
                // so AddWithValue does not add a duplicate @idDok.
                com.Parameters.Clear();

                com.CommandText = "Delete from " + tabelaDok + " WHERE idDok=@idDok";
                com.Parameters.AddWithValue("@idDok", _id);
                com.ExecuteNonQuery();
            }
            catch { }
            com.Dispose();
        }

        public void UsunDokument(int _id)
        {
            UsunDokument("dokumenty", "pozycje", _id);
        }

        public void UsunDokumentInw(int _id)
        {
            UsunDokument("dokumentyinw", "pozycjeinw", _id);
        }

        public void UsunDokumentSp(int _id)
        {
            UsunDokument("dokumentysp", "pozycjesp", _id);
        }

        public void UsunDokumentDetal(int _id)
        {
            UsunDokument("dokumenty_detal", "pozycje_detal", _id);
        }

        /// <summary>
        /// Zapisuje nagłówek dokumentu w tabeli i wypełnia nim d (jak UtworzDokumntZamawiacz); przy błędzie d zostaje nowy.
        /// </summary>
        private T UtworzDokumnt<T>(T d, DateTime data_start, DateTime data_end, enumTypZamowienia typ, string opis, int flaga, string nrmea) where T : ClassDokument, new()
        {
            // The start is cut to midnight and the end stretched to 23:59:59, so a document
            // created for 2024-03-05 14:20 spans 2024-03-05 00:00:00 to 23:59:59 of its end day.
            data_start = data_start.Date;
            data_end = data_end.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
            SQLiteCommand com = new SQLiteCommand("", Program.SqlConnZamowienia);
            // The nrmea column is included only when a number is given; the Inw, Sp and Detal
            // variants pass null, so their tables need no such column. The table name comes from
            // the document object itself.
            com.CommandText = "INSERT INTO " + d.TabelaDokumentow + " (data_start,data_end,opis,typ,flaga" + (nrmea != null ? ",nrmea" : "") + ") VALUES (@data_start,@data_end,@opis,@typ,@flaga" + (nrmea != null ? ",@nrmea" : "") + ")";
            com.Parameters.AddWithValue("@data_start", data_start);
            com.Parameters.AddWithValue("@data_end", data_end);
            // The stored description has newlines replaced, which DokumentId relies on; the object
            // below keeps the original text.
            com.Parameters.AddWithValue("@opis", opis.Replace("\n", " "));
            com.Parameters.AddWithValue("@typ", (int)typ);
            com.Parameters.AddWithValue("@flaga", flaga);
            if (nrmea != null)
                com.Parameters.AddWithValue("@nrmea", nrmea);

            try
            {
                com.ExecuteNonQuery();
                com.Parameters.Clear();
                // last_insert_rowid works per connection, so it must run on the same connection
                // right after the INSERT to return this header's id.
                com.CommandText = @"SELECt last_insert_rowid()";

                d.IdDok = Convert.ToInt32(com.ExecuteScalar());
                d.DataUtworzenia = data_start;
                d.DataRealizacji = data_end;
                d.Opis = opis;
                d.Typ = (int)typ;
                d.Flaga = flaga;
            }
            catch (Exception ex)
            {
                // On failure the caller gets a fresh, unsaved T, so its IdDok is whatever a new
                // object holds, and the error is shown in a message box.
                d = new T();
                PriceChecker.MessageBox2.Show(ex.Message);
            }

            com.Dispose();
            return d;
        }

        public ClassDokument UtworzDokumnt(DateTime data_start, DateTime data_end, enumTypZamowienia typ, string opis, int flaga, string nrmea)
        {
            return UtworzDokumnt(new ClassDokument(), data_start, data_end, typ, opis, flaga, nrmea);
        }

        public ClassDokumentInw UtworzDokumntInw(DateTime data_start, DateTime data_end, enumTypZamowienia typ, string opis, int flaga)
        {
            return UtworzDokumnt(new ClassDokumentInw(), data_start, data_end, typ, opis, flaga, null);
        }

        public ClassDokumentSp UtworzDokumntSp(DateTime data_start, DateTime data_end, enumTypZamowienia typ, string opis, int flaga)
        {
            return UtworzDokumnt(new ClassDokumentSp(), data_start, data_end, typ, opis, flaga, null);
        }

        public bool DokumentIstniejeDetal(DateTime data, string opis)
        {
            return DokumentId("dokumenty_detal", data, enumTypZamowienia.Standardowe, opis) != -1;
        }

        /// <summary>
        /// Nowy dokument sprzedaży detalicznej (tabela dokumenty_detal).
        /// </summary>
        public PriceChecker.klasy.ClassDokumentDetaliczny UtworzDokumntDetal(DateTime data_start, string opis, int flaga)
        {
            // A plain ClassDokument is redirected to dokumenty_detal through TabelaDokumentow,
            // uses the same day for start and end, and is then reloaded by id into the retail
            // document type.
            ClassDokument d = UtworzDokumnt(new ClassDokument() { TabelaDokumentow = "dokumenty_detal" }, data_start, data_start, enumTypZamowienia.Standardowe, opis, flaga, null);
            PriceChecker.klasy.ClassDokumentDetaliczny dd = new PriceChecker.klasy.ClassDokumentDetaliczny();
            dd.Wczytaj(d.IdDok);
            return dd;
        }

        /// <summary>
        /// Zamówienia z bazy conn, których data realizacji jest starsza niż dni dni; dni=0 - pusta lista.
        /// </summary>
        public List<int> IlePrzeterminowanychDokumentow(int dni, SQLiteConnection conn)
        {
            List<int> lista = new List<int>();

            // Zero days disables the check; negative values are not rejected and move the cut-off
            // into the future.
            if (dni == 0) { return lista; }

            // The cut-off is midnight of the day dni days ago: with dni 7 on 2024-03-10 at 15:00
            // it is 2024-03-03 00:00, so a document ending 2024-03-02 23:59:59 counts and one
            // ending on 2024-03-03 does not.
            DateTime a = DateTime.Now.AddDays(-dni).Date;

            SQLiteCommand com = new SQLiteCommand("", conn);
            com.CommandText = @"select IdDok FROM dokumenty WHERE data_end<@data ";
            com.Parameters.AddWithValue("@data", a);

            lista = new Jalvezo.JalvezoSQLite().FillListOfInt32(com, 0, true);

            com.Dispose();
            return lista;
        }

        /// <summary>
        /// Łączy wiersze o tym samym EAN w jeden (pierwszy z nich), sumując ilości.
        /// </summary>
        public DataTable ZbijEanIlosc(DataTable dt, string kolumnaEan, string kolumnaIlosc)
        {
            // Clone copies only the column layout, so the result starts empty and the input table
            // is left unchanged.
            DataTable wynik = dt.Clone();
            Dictionary<string, DataRow> wiersze = new Dictionary<string, DataRow>();
            foreach (DataRow r in dt.Rows)
            {
                string ean = r[kolumnaEan].ToString();
                // The first row for each EAN is imported and remembered; later rows only add their
                // quantity to it. Rows with EAN A qty 2, B qty 1, A qty 3 give A 5 and B 1, in
                // first-seen order. The quantity column must convert to decimal.
                if (wiersze.ContainsKey(ean))
                {
                    wiersze[ean][kolumnaIlosc] = Convert.ToDecimal(wiersze[ean][kolumnaIlosc]) + Convert.ToDecimal(r[kolumnaIlosc]);
                }
                else
                {
                    wynik.ImportRow(r);
                    wiersze[ean] = wynik.Rows[wynik.Rows.Count - 1];
                }
            }
            return wynik;
        }

        /// <summary>
        /// Katalog eksportu do Mercalysa: MerEksportPath, potem MerEksportPathZip, potem katalog na serwerze MerSRName.
        /// </summary>
        public string KatalogEksportuMercalys()
        {
            // The first non-empty setting wins; with none of the three set the result is empty,
            // which EksportMercalys reports as a missing folder.
            if (Parametry.MerEksportPath != "")
                return Parametry.MerEksportPath;
            if (Parametry.MerEksportPathZip != "")
                return Parametry.MerEksportPathZip;
            if (Parametry.MerSRName != "")
                return Program.MeaExportPathZip.Replace("SRXXXXXX", Parametry.MerSRName);
            return "";
        }

        /// <summary>
        /// Zapisuje pozycje (kolumny ean, ilosc) do katalogu eksportu jako pliki tekstowe "ean;ilosc",
        /// po najwyżej MerMaxDocItems pozycji w pliku. Zwraca "" gdy się udało, inaczej opis błędu.
        /// </summary>
        private string EksportMercalys(DataTable dt, bool komunikat, string rodzaj)
        {
            string katalog = KatalogEksportuMercalys();
            string blad = "";
            // Checks run in order (no folder set, no rows, folder not reachable) and only the
            // first failure is kept as the message.
            if (katalog == "")
                blad = "Nie ustawiono katalogu eksportu do Mercalysa (Ustawienia).";
            else if (dt.Rows.Count == 0)
                blad = "Dokument nie zawiera pozycji.";
            else if (!Directory.Exists(katalog))
                blad = "Brak dostępu do katalogu eksportu do Mercalysa:\n" + katalog;

            // The user is asked only when there is no error, messages are on and the
            // ask-every-time setting is set; answering No returns "Anulowano" without writing
            // anything or showing a second message.
            if (blad == "" && komunikat && Parametry.MerAskuserEveryExport
                && PriceChecker.MessageBox2.Show("Pozycje: " + dt.Rows.Count + "\nCzy wysłać dane do Mercalysa?", "Eksport do Mercalysa", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return "Anulowano";

            if (blad == "")
            {
                try
                {
                    // A chunk size of 0 or less means one file with all rows. With a limit of 100
                    // and 250 rows the loop writes three files holding 100, 100 and 50 lines.
                    int ile = Parametry.MerMaxDocItems > 0 ? Parametry.MerMaxDocItems : dt.Rows.Count;
                    // All chunks share one timestamped base name with a part number added, for
                    // example ZAM_20240305142010123_1.txt, _2.txt and so on.
                    string nazwa = rodzaj + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    for (int czesc = 0; czesc * ile < dt.Rows.Count; czesc++)
                    {
                        List<string> linie = new List<string>();
                        for (int i = czesc * ile; i < dt.Rows.Count && i < (czesc + 1) * ile; i++)
                            linie.Add(dt.Rows[i]["ean"].ToString() + ";" + Convert.ToDecimal(dt.Rows[i]["ilosc"]).ToString(CultureInfo.InvariantCulture));
                        File.WriteAllLines(Path.Combine(katalog, nazwa + "_" + (czesc + 1) + ".txt"), linie.ToArray());
                    }
                }
                catch (Exception ex)
                {
                    // An exception stops further chunks, so files already written stay in the
                    // folder while the error text is returned.
                    blad = ex.Message;
                }
            }

            // With messages on, the outcome is shown either way, success with the row count or the
            // error text.
            if (komunikat)
                PriceChecker.MessageBox2.Show(blad == "" ? "Wysłano dane do Mercalysa.\nPozycje: " + dt.Rows.Count : blad, "Eksport do Mercalysa");
            return blad;
        }

        public string EksportMercalysZamowienie(DataTable dt, bool komunikat)
        {
            return EksportMercalys(dt, komunikat, "ZAM");
        }

        public string EksportMercalysInwentaryzacja(DataTable dt, bool komunikat)
        {
            return EksportMercalys(dt, komunikat, "INW");
        }

        /// <summary>
        /// Straty: rodzaj protokołu (RodzajProtokolu.result) trafia do nazwy pliku.
        /// </summary>
        public string EksportMercalysStraty(DataTable dt, bool komunikat, string rodzajProtokolu)
        {
            // The protocol kind becomes part of the prefix, giving names such as
            // STR_kind_timestamp_1.txt.
            return EksportMercalys(dt, komunikat, "STR_" + rodzajProtokolu);
        }

        /// <summary>
        /// Pakuje plik do nazwaZip (w nazwie w zipie: nazwaWZip) i wysyła go przez FTP do repozytorium ONLINE,
        /// katalog PDV/katalog. Zwraca true gdy się udało.
        /// </summary>
        public bool WyslijPlikOnline(string katalog, string plik, string nazwaZip, DateTime data, Form okno, bool komunikat, string nazwaWZip)
        {
            // Without the APISPDV setting nothing is zipped or sent and false is returned.
            if (Parametry.APISPDV == "")
            {
                if (komunikat)
                    PriceChecker.MessageBox2.Show("Funkcjonalność przesyłania danych przez repozytorium ONLINE jest niedostępna dla tego urządzenia.");
                return false;
            }
            // The zip is created next to the source file, under the name passed as nazwaZip.
            string zip = Path.Combine(Path.GetDirectoryName(plik), nazwaZip);
            ucFtp ftp = new ucFtp();
            bool ok = false;
            try
            {
                using (Ionic.Zip.ZipFile z = new Ionic.Zip.ZipFile())
                {
                    // The entry takes its base name from nazwaWZip but its extension from the
                    // source file, and its modified time is set to the given date instead of the
                    // file's own.
                    z.AddEntry(Path.GetFileNameWithoutExtension(nazwaWZip) + Path.GetExtension(plik), File.ReadAllBytes(plik)).LastModified = data;
                    z.Save(zip);
                }
                // The FTP control must be on a form during the upload; it is removed and disposed
                // afterwards whether or not the upload succeeded. The remote folder is APISPDV
                // followed by the given subfolder.
                okno.Controls.Add(ftp);
                ftp.BringToFront();
                ftp.UploadFile(new string[] { zip }, "telnoren_ftp", Program.FirmaIdentyfikator, Parametry.FilesFTP, Parametry.APISPDV + "/" + katalog);
                // Success is recorded only if both zipping and UploadFile finish without throwing.
                ok = true;
                if (komunikat)
                    PriceChecker.MessageBox2.Show("Wysłano plik do repozytorium ONLINE.");
            }
            catch (Exception ex)
            {
                if (komunikat)
                    PriceChecker.MessageBox2.Show(ex.Message);
            }
            okno.Controls.Remove(ftp);
            ftp.Dispose();
            return ok;
        }

        /// <summary>
        /// Tabela tylko do odczytu (dataGridView1) w osobnym oknie; naWierzchu = okno niemodalne nad innymi,
        /// kolumnaLinku = podwójne kliknięcie wiersza otwiera adres z tej kolumny.
        /// </summary>
        public void PokazTabele(Form wlasciciel, string tytul, DataTable dt, bool naWierzchu = false, string kolumnaLinku = null)
        {
            Form f = new Form();
            f.Text = tytul;
            f.Size = new System.Drawing.Size(900, 500);
            f.StartPosition = FormStartPosition.CenterParent;
            DataGridView dgv = new DataGridView();
            dgv.Name = "dataGridView1";
            dgv.Dock = DockStyle.Fill;
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = false;
            dgv.RowHeadersVisible = false;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dgv.DataSource = dt;
            // Double-clicking starts whatever the link column holds through the shell; any
            // failure, including a click on the header row where RowIndex is -1, is swallowed.
            if (kolumnaLinku != null)
                dgv.CellDoubleClick += (s, e) =>
                {
                    try { System.Diagnostics.Process.Start(dt.Rows[e.RowIndex][kolumnaLinku].ToString()); }
                    catch { }
                };
            f.Controls.Add(dgv);
            if (Parametry.UseSkin)
            {
                UstawSkin(f, Parametry.UseSkin);
            }
            // In topmost mode the window is shown without blocking and is not disposed here;
            // otherwise it blocks until closed and is disposed right after.
            if (naWierzchu)
            {
                f.TopMost = true;
                f.Show(wlasciciel);
            }
            else
            {
                f.ShowDialog(wlasciciel);
                f.Dispose();
            }
        }
    }
}
