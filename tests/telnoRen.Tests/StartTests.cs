/*
 * Launches the built program on fresh folders through Start and checks what a real start leaves
 * behind: the windows shown, the settings file and the SQLite databases with their tables. Tabele
 * lists a database's table names from sqlite_master.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using Transmisja;
using Xunit;

namespace telnoRen.Tests
{
    [Collection("Program")]
    public class StartTests
    {
        static List<string> Tabele(string folder, string plik)
        {
            List<string> tabele = new List<string>();
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + Path.Combine(folder, plik)))
            {
                c.Open();
                SQLiteDataReader r = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type='table'", c).ExecuteReader();
                while (r.Read())
                    tabele.Add(r.GetString(0));
            }
            return tabele;
        }

        [Fact]
        public void StartNaPustymFolderzeTworzyBazyIOtwieraMenu_TakzeDrugiRaz()
        {
            string folder = Start.NowyFolder();
            // A control whose text is "Ustawienia" being visible shows that the main menu opened
            // on an empty folder.
            Assert.Equal(new[] { "Ustawienia" }, Start.Uruchom(folder, "Ustawienia"));
            // The first start must write the settings file and create every database with the
            // tables listed below.
            Assert.True(File.Exists(Path.Combine(folder, "telnoRen.cfg")));
            Assert.Contains("towary", Tabele(folder, "pricechecker.db"));
            Assert.Contains("cenniki", Tabele(folder, "pricechecker.db"));
            Assert.Contains("dokumenty", Tabele(folder, "dbfile.db"));
            Assert.Contains("pozycje", Tabele(folder, "zamawiacz.db"));
            Assert.Contains("pozycje_okresy", Tabele(folder, "okresy_dzienne.db"));
            Assert.Contains("pliki", Tabele(folder, "okresy_tygodniowe.db"));
            Assert.Contains("gazetki", Tabele(folder, "mea.db"));
            Assert.Contains("pozycje", Tabele(folder, "hprice.db"));

            // Second start over the same folder: the databases are upgraded and the menu opens again.
            Assert.Equal(new[] { "Ustawienia" }, Start.Uruchom(folder, "Ustawienia"));
            // This table is expected only after the second start.
            Assert.Contains("traceart", Tabele(folder, "pricechecker.db"));
        }

        [Fact]
        public void BezWaznegoKoduZostajeTrybDemo()
        {
            // The settings are written into the new folder from this process before the program
            // starts there. They are then blanked in memory so that other tests do not inherit
            // them.
            string folder = Start.NowyFolder();
            Program.StartupPath = folder;
            Parametry.FirmaNazwa = "Sklep Testowy";
            Parametry.ZamawiaczKod = "0000-1111-2222-3333";
            Parametry.SaveParameters();
            Parametry.FirmaNazwa = Parametry.ZamawiaczKod = "";

            // With this code saved, the demo-version window must be visible next to the main menu.
            Assert.Equal(new[] { "Ustawienia", "Wersja demonstracyjna" }, Start.Uruchom(folder, "Ustawienia", "Wersja demonstracyjna"));
        }
    }
}
