/*
 * Keeps the MEA leaflet history in its own database: each leaflet document is serialized with
 * BinaryFormatter, gzipped and stored in the pliki table, while gazetki holds its number, dates,
 * send time and processing status, linked to the file row by IdFile. Saving and updating both
 * encode through MEADaneDokumentu, so stored data always has the same format. MEAUtworzZamowienie
 * turns ordered leaflet items into a promotional order in the ordering database and then marks the
 * leaflet as processed. Small helpers keep a log, remember the last status check time, and write
 * print labels to a text file.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using PriceChecker;

namespace Transmisja
{
    partial class Common
    {
        /// <summary>
        /// Id gazetki o podanym numerze w historii MEA (mea.db), 0 gdy jej nie ma.
        /// </summary>
        public int MEAJestWBazie(string numer)
        {
            int id = 0;
            SQLiteCommand com = new SQLiteCommand("SELECT id FROM gazetki WHERE numer=@numer", Program.SqlConnMEA);
            com.Parameters.AddWithValue("@numer", numer);
            try
            {
                // Convert.ToInt32 turns a null result, meaning no such number, into 0; an error
                // also leaves 0, so 0 means "not in the history".
                id = Convert.ToInt32(com.ExecuteScalar());
            }
            catch { }
            com.Dispose();
            return id;
        }

        /// <summary>
        /// Zapisuje gazetkę w historii MEA: dokument (BinaryFormatter, gzip) w tabeli pliki i wiersz w gazetki ze statusem 0.
        /// wyslane = gazetka została wysłana (data_sent = teraz).
        /// </summary>
        public void MEAZapiszDoBazy(ClassDokMEA dok, bool wyslane)
        {
            SQLiteCommand com = new SQLiteCommand("", Program.SqlConnMEA);
            try
            {
                com.CommandText = "INSERT INTO pliki (dane) VALUES (@dane)";
                // The compressed serialized document is stored first so its row id can be linked
                // from the gazetki row.
                com.Parameters.AddWithValue("@dane", MEADaneDokumentu(dok));
                com.ExecuteNonQuery();
                com.Parameters.Clear();
                // The new file id is read on the same connection right after the insert, which is
                // what last_insert_rowid requires.
                com.CommandText = "SELECT last_insert_rowid()";
                int idFile = Convert.ToInt32(com.ExecuteScalar());

                com.CommandText = "INSERT INTO gazetki (numer,status,data_start,data_end,data_sent,IdFile,rezerwacja_do,przetworzone) VALUES (@numer,0,@data_start,@data_end,@data_sent,@IdFile,@rezerwacja_do,@przetworzone)";
                com.Parameters.AddWithValue("@numer", dok.numer);
                com.Parameters.AddWithValue("@data_start", dok.Od);
                com.Parameters.AddWithValue("@data_end", dok.Do);
                // An unsent leaflet gets NULL in data_sent instead of a date.
                com.Parameters.AddWithValue("@data_sent", wyslane ? (object)DateTime.Now : DBNull.Value);
                com.Parameters.AddWithValue("@IdFile", idFile);
                com.Parameters.AddWithValue("@rezerwacja_do", dok.RezerwacjaDo);
                // Every new leaflet starts with status 0 and marked as not processed.
                com.Parameters.AddWithValue("@przetworzone", (int)enumStatusMEAPrzetworzono.Nie);
                com.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox2.Show(ex.Message);
            }
            com.Dispose();
        }

        /// <summary>
        /// Zastępuje w historii MEA dokument gazetki o tym samym numerze i jej daty; wyslane = ustawia data_sent na teraz.
        /// </summary>
        public void MEAUpdateBazy(ClassDokMEA dok, bool wyslane)
        {
            SQLiteCommand com = new SQLiteCommand("", Program.SqlConnMEA);
            try
            {
                // The stored document is replaced through the IdFile of every gazetki row with
                // this number, so duplicate numbers share the new content.
                com.CommandText = "UPDATE pliki SET dane=@dane WHERE Id IN (SELECT IdFile FROM gazetki WHERE numer=@numer)";
                com.Parameters.AddWithValue("@dane", MEADaneDokumentu(dok));
                com.Parameters.AddWithValue("@numer", dok.numer);
                com.ExecuteNonQuery();
                com.Parameters.Clear();

                // data_sent is changed only when the leaflet was sent; otherwise the earlier send
                // time, or NULL, stays.
                com.CommandText = "UPDATE gazetki SET data_start=@data_start,data_end=@data_end,rezerwacja_do=@rezerwacja_do" + (wyslane ? ",data_sent=@data_sent" : "") + " WHERE numer=@numer";
                com.Parameters.AddWithValue("@data_start", dok.Od);
                com.Parameters.AddWithValue("@data_end", dok.Do);
                com.Parameters.AddWithValue("@rezerwacja_do", dok.RezerwacjaDo);
                com.Parameters.AddWithValue("@data_sent", DateTime.Now);
                com.Parameters.AddWithValue("@numer", dok.numer);
                com.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox2.Show(ex.Message);
            }
            com.Dispose();
        }

        /// <summary>
        /// Wpis do dziennika gazetki (tabela log w mea.db).
        /// </summary>
        public void MEAZapiszLog(string numer, string tresc)
        {
            SQLiteCommand com = new SQLiteCommand("INSERT INTO log (nrmea,tresc,data) VALUES (@nrmea,@tresc,@data)", Program.SqlConnMEA);
            com.Parameters.AddWithValue("@nrmea", numer);
            com.Parameters.AddWithValue("@tresc", tresc);
            com.Parameters.AddWithValue("@data", DateTime.Now);
            try
            {
                com.ExecuteNonQuery();
            }
            catch { }
            com.Dispose();
        }

        /// <summary>
        /// Czas ostatniego sprawdzenia statusów gazetek (Athos), zapisany w parametrach mea.db; DateTime.MinValue gdy nie sprawdzano.
        /// </summary>
        public DateTime MEALastAthosCheck()
        {
            DateTime data = DateTime.MinValue;
            SQLiteCommand com = new SQLiteCommand("SELECT datevalue FROM parametry WHERE nazwa='MEALastAthosCheck'", Program.SqlConnMEA);
            try
            {
                object o = com.ExecuteScalar();
                if (o != null && o != DBNull.Value)
                    data = Convert.ToDateTime(o);
            }
            catch { }
            com.Dispose();
            return data;
        }

        /// <summary>
        /// Zapisuje czas sprawdzenia statusów gazetek (Athos) w parametrach mea.db (MEALastAthosCheck).
        /// </summary>
        public void MEAZapiszLastAthosCheck(DateTime data)
        {
            // The parameter is deleted and inserted again so only one row with this name exists;
            // if the insert fails the old value is already gone and MEALastAthosCheck then returns
            // MinValue.
            SQLiteCommand com = new SQLiteCommand("DELETE FROM parametry WHERE nazwa='MEALastAthosCheck'", Program.SqlConnMEA);
            try
            {
                com.ExecuteNonQuery();
                com.CommandText = "INSERT INTO parametry (nazwa,datevalue) VALUES ('MEALastAthosCheck',@data)";
                com.Parameters.AddWithValue("@data", data);
                com.ExecuteNonQuery();
            }
            catch { }
            com.Dispose();
        }

        /// <summary>
        /// Zamówienie w zamawiaczu (numer gazetki w nrmea) z pozycji gazetki z zamówionymi COLI; realizacja w dniu pierwszego
        /// rozrzutu, bez rozrzutów - pierwszego dnia promocji. Gazetka w historii dostaje przetworzone = Zamowienie.
        /// Zwraca IdDok zamówienia, 0 gdy żadna pozycja nie ma zamówionych COLI.
        /// </summary>
        public int MEAUtworzZamowienie(ClassDokMEA dok)
        {
            // Only items with a positive COLI count go into the order; with none the method
            // returns 0 and creates nothing.
            List<ClassItemMEA> pozycje = dok.pozycje.FindAll(p => p.ilecoli > 0);
            if (pozycje.Count == 0)
                return 0;
            // A first distribution date r1 of 2000-01-01 means there is none, so the promotion
            // start Od becomes the delivery day.
            DateTime realizacja = dok.r1 != DateTime.Parse("2000-01-01") ? dok.r1 : dok.Od;
            // The order carries "MEA " plus the leaflet number as its description and the number
            // in nrmea, linking it back to the leaflet.
            ClassDokumentZamawiacz zam = UtworzDokumntZamawiacz(DateTime.Today, realizacja, enumTypZamowienia.Promocyjne, "MEA " + dok.numer, 0, dok.numer);
            if (zam.IdDok == 0)
                return 0;
            SQLiteCommand com = new SQLiteCommand("INSERT INTO pozycje (IdDok,ean,nazwa,ilosc,ilecoli,ilewcoli,minilosc,itmdostawy,cn,cb,dvl,infod,cd) VALUES (@IdDok,@ean,@nazwa,@ilosc,@ilecoli,@ilewcoli,0,@itm,@cn,@cb,@dvl,@infod,0)", Program.SqlConnZamawiacz);
            foreach (ClassItemMEA p in pozycje)
            {
                // One command is reused for every item, so its parameters are cleared before each
                // row.
                com.Parameters.Clear();
                com.Parameters.AddWithValue("@IdDok", zam.IdDok);
                com.Parameters.AddWithValue("@ean", p.ean);
                com.Parameters.AddWithValue("@nazwa", p.nazwa);
                // Pieces are COLI count times pieces per COLI: 3 COLI of 12 give 36. minilosc and
                // cd are written as 0.
                com.Parameters.AddWithValue("@ilosc", p.ilecoli * p.sztCOLI);
                com.Parameters.AddWithValue("@ilecoli", p.ilecoli);
                com.Parameters.AddWithValue("@ilewcoli", p.sztCOLI);
                com.Parameters.AddWithValue("@itm", p.itm8);
                com.Parameters.AddWithValue("@cn", p.CenaZKNMEA);
                com.Parameters.AddWithValue("@cb", p.CenaSPBMEA);
                com.Parameters.AddWithValue("@dvl", p.TerminPrzyd);
                com.Parameters.AddWithValue("@infod", p.infod);
                com.ExecuteNonQuery();
            }
            com.Dispose();
            // The status update goes to the MEA database on a different connection from the order
            // rows, so the two writes are not in one transaction; a failed status update is
            // ignored and the order id is still returned.
            com = new SQLiteCommand("UPDATE gazetki SET przetworzone=@przetworzone WHERE numer=@numer", Program.SqlConnMEA);
            com.Parameters.AddWithValue("@przetworzone", (int)enumStatusMEAPrzetworzono.Zamowienie);
            com.Parameters.AddWithValue("@numer", dok.numer);
            try
            {
                com.ExecuteNonQuery();
            }
            catch { }
            com.Dispose();
            return zam.IdDok;
        }

        /// <summary>
        /// Drukarka etykiet (ustawienia z BarcodePrinterSettings: drukarka_etykiet.txt - drukarka i rozmiar etykiety):
        /// etykiety trafiają jako tekst do nowego pliku w katalogu drukarka_etykiet obok programu (zastępstwo drukarki kodów
        /// kreskowych). Zwraca ścieżkę pliku, "" gdy nie ma etykiet albo zapis się nie udał.
        /// </summary>
        public string DrukujEtykiety(List<structDaneEtykietyDoWydruku> etykiety)
        {
            if (etykiety.Count == 0)
                return "";
            // Without the settings file the printer name stays empty and the size is E52x38; the
            // first file line gives the printer and the second the label size.
            string drukarka = "", rozmiar = enumRozmiarEtykiety.E52x38.ToString();
            string ustawienia = Program.StartupPath + "\\drukarka_etykiet.txt";
            if (File.Exists(ustawienia))
            {
                string[] linie = File.ReadAllLines(ustawienia);
                if (linie.Length > 0) drukarka = linie[0];
                if (linie.Length > 1) rozmiar = linie[1];
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("Drukarka: " + drukarka + "; etykieta: " + rozmiar);
            foreach (structDaneEtykietyDoWydruku et in etykiety)
            {
                // Each label starts with a "---" line holding its kind, followed by name, brand
                // and price with two decimals.
                sb.AppendLine("--- " + et.rodzaj);
                sb.AppendLine(et.printitem.Nazwa);
                sb.AppendLine(et.printitem.MarkaNaWydruk);
                sb.AppendLine("CENA: " + et.printitem.CenaSprzedazy.ToString("0.00") + " zł");
                if (et.ipromo != null && et.ipromo.IsPromo)
                    sb.AppendLine("PROMOCJA: " + et.ipromo.data_start.ToString("yyyy-MM-dd") + " - " + et.ipromo.data_end.ToString("yyyy-MM-dd"));
                // The lowest 30-day price line is added for every kind except the standard label.
                if (et.rodzaj != enumRodzajEtykiety.Standardowa)
                    sb.AppendLine(et.printitem.NajnizszaCena30DniTextNaEtykiete());
                sb.AppendLine("EAN: " + et.printitem.EAN + "  ITM8: " + et.printitem.ITM8);
            }
            try
            {
                string katalog = Path.Combine(Program.StartupPath, "drukarka_etykiet");
                // The folder is created when missing; the millisecond timestamp in the name keeps
                // quick repeated prints from overwriting each other.
                Directory.CreateDirectory(katalog);
                string plik = Path.Combine(katalog, "etykiety_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".txt");
                File.WriteAllText(plik, sb.ToString(), System.Text.Encoding.UTF8);
                return plik;
            }
            catch (Exception ex)
            {
                MessageBox2.Show(ex.Message);
                return "";
            }
        }

        byte[] MEADaneDokumentu(ClassDokMEA dok)
        {
            MemoryStream ms = new MemoryStream();
            // The gzip stream must be closed before ToArray so its final block is written into ms;
            // ToArray still works after ms is closed with it.
            using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
            {
                new BinaryFormatter().Serialize(gz, dok);
            }
            return ms.ToArray();
        }
    }
}
