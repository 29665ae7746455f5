using System;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Threading;
using Jalvezo;

namespace Transmisja
{
    /// <summary>
    /// Monitor zmian cen: pilnuje katalogu plików TraceArt (zmiany cen z dnia) i każdy nowy plik
    /// wczytuje do tabel traceart / pozycje_traceart bazy towarów. Plik: wiersz na towar
    /// "ean;cena przekreślona;cena promocyjna;data od;data do" (daty yyyy-MM-dd). Wczytany plik
    /// dostaje końcówkę ".ok". Plik jest wczytywany dopiero, gdy od jego ostatniego zapisu minął CzasZapisu
    /// (kopia przez sieć zapisuje go w częściach); wcześniej monitor sprawdza go ponownie co sekundę. Przebieg
    /// zapisuje do mz.txt, gdy Parametry.MZLog. Ostatnia aktualizacja cen po starcie: data ostatniego pliku w traceart.
    /// </summary>
    static class MonitorZmian
    {
        public static bool Aktywny = false;
        public static FileSystemWatcher watcher = null;
        public static string watcherError = "";
        public static string Katalog = "";
        public static DateTime OstatniaAktualizacjaZmianyCen = DateTime.Parse("0001-01-01");
        public static DateTime OstatniaAktualizacjaMultikody = DateTime.Parse("0001-01-01");
        public static int LicznikPlikow = 0;
        public static event EventHandler wykrytoNowyTraceArt;
        static readonly TimeSpan CzasZapisu = TimeSpan.FromSeconds(3);
        static readonly Timer ponowneSprawdzenie = new Timer(s => Sprawdz());

        /// <summary>
        /// Zakłada obserwację katalogu; błąd zostaje w watcherError.
        /// </summary>
        public static void Uruchom(string katalog)
        {
            try
            {
                Katalog = katalog;
                OstatniaAktualizacjaZmianyCen = new JalvezoSQLite().GetDateTime("SELECT MAX(creationtime) FROM traceart", Program.SqlConnTowary);
                watcher = new FileSystemWatcher(katalog, "*.txt");
                watcher.Created += (s, e) => Sprawdz();
                watcher.EnableRaisingEvents = true;
                watcherError = "";
                Aktywny = true;
                Sprawdz();
            }
            catch (Exception ex)
            {
                watcher = null;
                watcherError = ex.Message;
                Aktywny = false;
            }
        }

        public static void Sprawdz()
        {
            if (!Aktywny || watcher == null)
                return;
            bool zapisywany = false;
            lock (watcher)
            {
                foreach (string plik in Directory.GetFiles(Katalog, "*.txt"))
                {
                    if (File.GetLastWriteTime(plik) > DateTime.Now - CzasZapisu)
                    {
                        zapisywany = true;
                        continue;
                    }
                    try
                    {
                        Wczytaj(plik);
                        File.Move(plik, plik + ".ok");
                        LicznikPlikow++;
                        OstatniaAktualizacjaZmianyCen = DateTime.Now;
                        Log("Wczytano " + Path.GetFileName(plik));
                    }
                    catch (Exception ex)
                    {
                        Log("Błąd " + Path.GetFileName(plik) + ": " + ex.Message);
                    }
                }
            }
            if (zapisywany)
                ponowneSprawdzenie.Change(1000, Timeout.Infinite);
            wykrytoNowyTraceArt?.Invoke(null, EventArgs.Empty);
        }

        static void Wczytaj(string plik)
        {
            string[] linie = File.ReadAllLines(plik);
            // Zły wiersz przerywa plik przed Commit: using wycofuje wtedy transakcję, baza nie zostaje zablokowana.
            using SQLiteTransaction tr = Program.SqlConnTowary.BeginTransaction();
            SQLiteCommand cmd = new SQLiteCommand("INSERT INTO traceart (creationtime) VALUES (@data)", Program.SqlConnTowary, tr);
            cmd.Parameters.AddWithValue("@data", File.GetLastWriteTime(plik));
            cmd.ExecuteNonQuery();
            long id = Program.SqlConnTowary.LastInsertRowId;
            cmd.CommandText = "INSERT INTO pozycje_traceart (IdTraceart, ean, c_przekreslona, c_promocyjna, data_start, data_end) VALUES (@id, @ean, @cp, @cpr, @ds, @de)";
            foreach (string linia in linie)
            {
                string[] p = linia.Split(';');
                if (p.Length < 5)
                    continue;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@ean", p[0].Trim());
                cmd.Parameters.AddWithValue("@cp", decimal.Parse(p[1].Replace(',', '.'), CultureInfo.InvariantCulture));
                cmd.Parameters.AddWithValue("@cpr", decimal.Parse(p[2].Replace(',', '.'), CultureInfo.InvariantCulture));
                cmd.Parameters.AddWithValue("@ds", DateTime.ParseExact(p[3].Trim(), "yyyy-MM-dd", null));
                cmd.Parameters.AddWithValue("@de", DateTime.ParseExact(p[4].Trim(), "yyyy-MM-dd", null));
                cmd.ExecuteNonQuery();
            }
            tr.Commit();
            cmd.Dispose();
        }

        static void Log(string tekst)
        {
            if (Parametry.MZLog)
                File.AppendAllText(Program.StartupPath + "\\mz.txt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + tekst + "\r\n");
        }
    }
}
