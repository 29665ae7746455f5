using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Transmisja;

namespace telnoRen.Tests
{
    /// <summary>
    /// Starts the built telnoRen.exe under Mono in a folder of its own (the program keeps its
    /// settings and databases beside the exe) on the X display the tests run in, and reads its
    /// windows with xwininfo: Mono gives every control an X window named by its text.
    /// </summary>
    static class Start
    {
        public static string NowyFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "telnoRen_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string wzor in new[] { "telnoRen.exe*", "*.dll", "*.dll.config", "dbCEinit*.sql" })
                foreach (string plik in Directory.GetFiles(bin, wzor))
                    File.Copy(plik, Path.Combine(folder, Path.GetFileName(plik)));
            return folder;
        }

        /// <summary>
        /// Runs telnoRen until its main menu (window "E-MEA ...") shows, or the time runs out, and
        /// returns which of the named windows are shown then; the program is ended afterwards.
        /// </summary>
        public static List<string> Uruchom(string folder, params string[] nazwy)
        {
            return Uruchom(folder, null, nazwy);
        }

        /// <summary>The same, with what a user does in the main menu (xdotool) before the windows are read.</summary>
        public static List<string> Uruchom(string folder, Action<Process> wMenu, params string[] nazwy)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "telnoRen.exe");
            psi.WorkingDirectory = folder;
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process p = Process.Start(psi);
            string okna = "";
            try
            {
                for (int i = 0; i < 180 && !p.HasExited; i++)
                {
                    Thread.Sleep(500);
                    okna = Xwininfo("-root -tree");
                    if (okna.Contains("\"E-MEA"))
                    {
                        Thread.Sleep(3000);
                        wMenu?.Invoke(p);
                        okna = Xwininfo("-root -tree");
                        break;
                    }
                }
                return nazwy.Where(n => Widoczne(okna, n)).ToList();
            }
            finally
            {
                if (!p.HasExited)
                    p.Kill();
                p.WaitForExit();
            }
        }

        static readonly Lazy<string> Wzor = new Lazy<string>(() =>
        {
            string folder = NowyFolder();
            Uruchom(folder);
            return folder;
        });

        /// <summary>
        /// A new folder with fresh copies of the databases a real start created (one start per test run),
        /// with the program's paths and connections in this process pointed at it, for tests of windows
        /// in-process.
        /// </summary>
        public static string Polacz()
        {
            string folder = Path.Combine(Path.GetTempPath(), "telnoRen_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string plik in Directory.GetFiles(Wzor.Value, "*.db"))
                File.Copy(plik, Path.Combine(folder, Path.GetFileName(plik)));
            Program.StartupPath = Program.DataPath = Program.DBPath = folder;
            Program.FirmaIdentyfikator = "";
            Program.SqlConnTowary = Otworz(folder, "pricechecker.db");
            Program.SqlConnZamowienia = Otworz(folder, "dbfile.db");
            Program.SqlConnZamawiacz = Otworz(folder, "zamawiacz.db");
            Program.SqlConnOkresyTygodniowe = Otworz(folder, "okresy_tygodniowe.db");
            Program.SqlConnOkresyDzienne = Otworz(folder, "okresy_dzienne.db");
            Program.SqlConnMEA = Otworz(folder, "mea.db");
            Program.SqlConnHPrice = Otworz(folder, "hprice.db");
            return folder;
        }

        static SQLiteConnection Otworz(string folder, string plik)
        {
            SQLiteConnection c = new SQLiteConnection("Data Source=" + Path.Combine(folder, plik));
            c.Open();
            return c;
        }

        public static void Sql(SQLiteConnection c, string sql)
        {
            new SQLiteCommand(sql, c).ExecuteNonQuery();
        }

        /// <summary>The first column of the query's rows as invariant text (by default from the Zamawiacz database).</summary>
        public static List<string> Lista(string sql, SQLiteConnection c = null)
        {
            List<string> lista = new List<string>();
            using (SQLiteDataReader r = new SQLiteCommand(sql, c ?? Program.SqlConnZamawiacz).ExecuteReader())
                while (r.Read())
                    lista.Add(Convert.ToString(r.GetValue(0), System.Globalization.CultureInfo.InvariantCulture));
            return lista;
        }

        /// <summary>True when a window named exactly so is shown on screen.</summary>
        static bool Widoczne(string okna, string nazwa)
        {
            foreach (string linia in okna.Split('\n'))
            {
                string l = linia.Trim();
                if (l.Contains(" \"" + nazwa + "\":") && Xwininfo("-id " + l.Split(' ')[0]).Contains("IsViewable"))
                    return true;
            }
            return false;
        }

        static string Xwininfo(string argumenty)
        {
            return Polecenie("xwininfo", argumenty);
        }

        /// <summary>Runs a command (xdotool, pgrep, ...) and returns what it printed.</summary>
        public static string Polecenie(string program, string argumenty)
        {
            ProcessStartInfo psi = new ProcessStartInfo(program, argumenty);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process p = Process.Start(psi))
            {
                string wynik = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return wynik;
            }
        }
    }
}
