/*
 * Exercises the main menu window WyborZadania and several child windows in-process, on the
 * databases opened by Start.Polacz. Private methods and fields are reached through Okna's
 * reflection helpers, modal message boxes are answered by Okna.Odpowiadaj, and rows are seeded
 * with Start.Sql. The price-change tests share the static MonitorZmian state with the rest of the
 * "Program" collection. Each of them therefore ends with ZatrzymajMonitor, which disposes the file
 * watcher and resets the counters.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jalvezo;
using Transmisja;
using Xunit;

namespace telnoRen.Tests
{
    /// <summary>The main menu's jobs, in-process over databases a real start created.</summary>
    [Collection("Program")]
    public class MenuTests : IClassFixture<Serwer>
    {
        readonly Serwer S;
        public MenuTests(Serwer s) { S = s; }

        [Fact]
        public void PasekStanuLiczyTowaryIOstrzegaONieaktualnychDanych()
        {
            Start.Polacz();
            // One of the two goods has stan 0, yet both are counted, so the label must read
            // Towary: 2.
            Start.Sql(Program.SqlConnTowary, "INSERT INTO towary (ean, itm8, nazwa, stan) VALUES ('5900001', '1', 'A', 1), ('5900002', '2', 'B', 0)");
            // An update date eight days back should make UstawStatusMonitoraAktualnosci return
            // true, with a tooltip starting Dane nieaktualne. Setting the date to today below
            // turns the result to false.
            Start.Sql(Program.SqlConnTowary, "INSERT INTO parametry (nazwa, datevalue) VALUES ('aktualizacja_towary', '" + DateTime.Today.AddDays(-8).ToString("yyyy-MM-dd") + "')");
            using (WyborZadania menu = new WyborZadania())
            {
                Okna.Wywolaj(menu, "UstawStatusMonitoraZmian");
                Assert.Equal("Towary: 2", Okna.Pole<Label>(menu, "labelInfo").Text);
                // Wywolaj returns the method's result boxed as object, hence the cast to bool.
                Assert.True((bool)Okna.Wywolaj(menu, "UstawStatusMonitoraAktualnosci"));
                Assert.StartsWith("Dane nieaktualne", Okna.Pole<ToolStripStatusLabel>(menu, "toolStripStatusMonitorAktualnosci").ToolTipText);

                Start.Sql(Program.SqlConnTowary, "UPDATE parametry SET datevalue='" + DateTime.Today.ToString("yyyy-MM-dd") + "'");
                Assert.False((bool)Okna.Wywolaj(menu, "UstawStatusMonitoraAktualnosci"));
            }
        }

        [Fact]
        public void PlikZmianCenWKatalogu_MonitorWczytujeIAktualizujeEtykiete()
        {
            string folder = Start.Polacz();
            string katalog = Directory.CreateDirectory(Path.Combine(folder, "traceart")).FullName;
            // Ten days back, which is why the tooltip must show this date at 00:00 followed by (10
            // dni).
            string multikody = DateTime.Today.AddDays(-10).ToString("yyyy-MM-dd");
            Start.Sql(Program.SqlConnTowary, "INSERT INTO parametry (nazwa, datevalue) VALUES ('aktualizacja_multikody', '" + multikody + "')");
            // With daily price updates on, showing the menu is expected to start the monitor. The
            // test waits for that before writing a file.
            Parametry.DziennaAktualizacjaCen = true;
            using (WyborZadania menu = new WyborZadania())
            {
                menu.Show();
                Okna.Czekaj(() => MonitorZmian.Aktywny);
                // Two valid lines, one with comma decimals and one with dot decimals, plus one
                // malformed line. The test expects two rows in pozycje_traceart, the third field
                // 7,49 as c_promocyjna of 5900001, and the file renamed with a .ok suffix.
                File.WriteAllText(Path.Combine(katalog, "zmiany.txt"), "5900001;9,99;7,49;2026-12-01;2026-12-31\n5900002;5.00;4.00;2026-12-01;2026-12-14\nzly wiersz\n");
                // Czekaj pumps messages and polls every 50 ms for at most 200 rounds (about 10 s),
                // then returns without failing. A timeout therefore shows up as a failed assert
                // below.
                Okna.Czekaj(() => MonitorZmian.LicznikPlikow == 1 && Okna.Pole<ToolStripStatusLabel>(menu, "toolStripStatusMonitorZmian").ToolTipText.Contains("programu: 1"));
                Assert.Contains("Stan: Aktywny", Okna.Pole<ToolStripStatusLabel>(menu, "toolStripStatusMonitorZmian").ToolTipText);
                Assert.Contains("Pliki przetworzone od uruchomienia programu: 1", Okna.Pole<ToolStripStatusLabel>(menu, "toolStripStatusMonitorZmian").ToolTipText);
                Assert.Contains("Data multikodów: " + multikody + " 00:00 (10 dni)", Okna.Pole<ToolStripStatusLabel>(menu, "toolStripStatusMonitorZmian").ToolTipText);
                Assert.Equal(2, new JalvezoSQLite().GetInt("SELECT COUNT(*) FROM pozycje_traceart", Program.SqlConnTowary));
                Assert.Equal(7.49m, new JalvezoSQLite().GetDecimal("SELECT c_promocyjna FROM pozycje_traceart WHERE ean='5900001'", Program.SqlConnTowary));
                Assert.True(File.Exists(Path.Combine(katalog, "zmiany.txt.ok")));
                ZatrzymajMonitor();
            }
            // Starts the monitor again on the same folder, as after a restart. A new menu is then
            // expected to show the .ok file's write time as the last price update, 0 days old.
            MonitorZmian.Uruchom(katalog); // jak po ponownym starcie programu
            using (WyborZadania menu = new WyborZadania())
            {
                Okna.Wywolaj(menu, "UstawStatusMonitoraZmian");
                Assert.Contains("Ostatnia aktualizacja cen: " + File.GetLastWriteTime(Path.Combine(katalog, "zmiany.txt.ok")).ToString("yyyy-MM-dd HH:mm") + " (0 dni)", Okna.Pole<ToolStripStatusLabel>(menu, "toolStripStatusMonitorZmian").ToolTipText);
            }
            // Uruchom created another watcher, which also has to be stopped so it does not keep
            // watching the folder during later tests.
            ZatrzymajMonitor();
        }

        [Fact]
        public void ZlyPlikZmianCen_BazaOtwartaANastepnyPlikZapisany()
        {
            string folder = Start.Polacz();
            string katalog = Directory.CreateDirectory(Path.Combine(folder, "traceart")).FullName;
            // The text abc in the price field cannot be parsed. This file is there before the
            // monitor starts and dobry.txt is written afterwards, and the counter is expected to
            // reach 1 for the good file.
            File.WriteAllText(Path.Combine(katalog, "zly.txt"), "5900001;abc;7,49;2026-12-01;2026-12-31\n");
            MonitorZmian.Uruchom(katalog);
            File.WriteAllText(Path.Combine(katalog, "dobry.txt"), "5900002;5.00;4.00;2026-12-01;2026-12-14\n");
            Okna.Czekaj(() => MonitorZmian.LicznikPlikow == 1);
            ZatrzymajMonitor();
            // A second connection to the same database writes a row. This insert would fail with a
            // locked-database error if handling the bad file had left a write pending, so the
            // monitor must have released the database.
            using (SQLiteConnection inne = new SQLiteConnection("Data Source=" + Path.Combine(folder, "pricechecker.db")))
            {
                inne.Open();
                Start.Sql(inne, "INSERT INTO parametry (nazwa, intvalue) VALUES ('zapis', 1)");
                Assert.Equal(1, new JalvezoSQLite().GetInt("SELECT COUNT(*) FROM pozycje_traceart WHERE ean='5900002'", inne));
                Assert.Equal(0, new JalvezoSQLite().GetInt("SELECT COUNT(*) FROM pozycje_traceart WHERE ean='5900001'", inne));
            }
        }

        [Fact]
        public void PlikZmianCenZapisywanyWCzesciach_WczytanyPoZapisie()
        {
            string katalog = Directory.CreateDirectory(Path.Combine(Start.Polacz(), "traceart")).FullName;
            MonitorZmian.Uruchom(katalog);
            // The file is written in two parts 2 s apart, with a flush in between. The monitor is
            // expected to wait until the writer closes, so one file is counted and both rows are
            // loaded instead of only the first.
            using (StreamWriter plik = new StreamWriter(Path.Combine(katalog, "wolny.txt")))
            {
                System.Threading.Thread.Sleep(1000);
                plik.Write("5900001;9,99;7,49;2026-12-01;2026-12-31\n");
                plik.Flush();
                System.Threading.Thread.Sleep(2000);
                plik.Write("5900002;5.00;4.00;2026-12-01;2026-12-14\n");
            }
            Okna.Czekaj(() => MonitorZmian.LicznikPlikow == 1);
            ZatrzymajMonitor();
            Assert.Equal(2, new JalvezoSQLite().GetInt("SELECT COUNT(*) FROM pozycje_traceart", Program.SqlConnTowary));
        }

        /// <summary>
        /// Resets the static monitor state that outlives a test. It turns off daily updates and
        /// disposes the watcher before dropping the reference, so it stops raising events. It also
        /// zeroes the file counter and the last update time that later tests assert on.
        /// </summary>
        static void ZatrzymajMonitor()
        {
            Parametry.DziennaAktualizacjaCen = false;
            MonitorZmian.Aktywny = false;
            MonitorZmian.watcher.Dispose();
            MonitorZmian.watcher = null;
            MonitorZmian.LicznikPlikow = 0;
            MonitorZmian.OstatniaAktualizacjaZmianyCen = DateTime.MinValue;
        }

        [Fact]
        public void TerminWyslaniaMeaDzisiaj_AlertDoKlikniecia()
        {
            Start.Polacz();
            // Clearing the dismissal date lets today's alert show. The gazetka row has status 0
            // and a deadline at noon today.
            Parametry.DismissMeaAlert = DateTime.MinValue;
            Start.Sql(Program.SqlConnMEA, "INSERT INTO gazetki (numer, status, rezerwacja_do) VALUES ('MEA-7', 0, '" + DateTime.Today.ToString("yyyy-MM-dd") + " 12:00:00')");
            using (WyborZadania menu = new WyborZadania())
            {
                menu.Show();
                Okna.Wywolaj(menu, "CheckNoweMEADzisiaj");
                Assert.True(Okna.Pole<Label>(menu, "labelTerminWyslaniaMea").Visible);

                // Clicking the notify icon is expected to store today as the dismissal date. With
                // the label hidden by hand, a second check on the same day must leave it hidden.
                Okna.Wywolaj(menu, "notifyIcon2_Click", null, EventArgs.Empty);
                Assert.Equal(DateTime.Today, Parametry.DismissMeaAlert);
                Okna.Pole<Label>(menu, "labelTerminWyslaniaMea").Visible = false;
                Okna.Wywolaj(menu, "CheckNoweMEADzisiaj");
                Assert.False(Okna.Pole<Label>(menu, "labelTerminWyslaniaMea").Visible);
            }
        }

        [Fact]
        public void NowszaWersjaNaSerwerzeMigaWMenu()
        {
            Start.Polacz();
            using (WyborZadania menu = new WyborZadania())
            {
                menu.Show();
                // Version 1.0.26.1213 on the server must leave the label hidden, while 1.0.27.0101
                // must show it along with the server's version text.
                S.Plik("pricechecker/wersja.txt", "1.0.26.1213\r\n");
                Okna.Wywolaj(menu, "SprawdzAktualizacje", false);
                Assert.False(Okna.Pole<Label>(menu, "labelDostepnaNowaWersja").Visible);

                S.Plik("pricechecker/wersja.txt", "1.0.27.0101\r\n");
                Okna.Wywolaj(menu, "SprawdzAktualizacje", false);
                Assert.True(Okna.Pole<Label>(menu, "labelDostepnaNowaWersja").Visible);
                Assert.Equal("Dostępna wersja: 1.0.27.0101", Okna.Pole<Label>(menu, "labelDostepnaNowaWersja").Text);
            }
        }

        [Fact]
        public void BazaTowarowWyslanaDoRepozytoriumOnline()
        {
            Start.Polacz();
            // APISPDV selects the remote folder ftp/02345/towary, created here on the fixture
            // server's disk. It is set back to empty at the end because Parametry is static and
            // shared with the other tests.
            Parametry.APISPDV = "02345";
            System.IO.Directory.CreateDirectory(Path.Combine(S.Dane, "ftp", "02345", "towary"));
            using (WyborZadania menu = new WyborZadania())
            {
                menu.Show();
                // The upload should produce exactly one message and a towary.zip holding only
                // towary.db.
                Assert.Equal(new[] { "Wysłano plik do repozytorium ONLINE." }, Okna.Odpowiadaj(() => Okna.Kliknij(menu, "toolStripDropDownButtonUpload_Click")));
            }
            using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(Path.Combine(S.Dane, "ftp", "02345", "towary", "towary.zip")))
                Assert.Equal(new[] { "towary.db" }, zip.EntryFileNames);
            Parametry.APISPDV = "";
        }

        [Fact]
        public void PorownanieStanowZOstatniejInwentury()
        {
            Start.Polacz();
            // Worked example. The last inventory document, IdDok 2, holds 4 and 2 of 5900001, so
            // ilosc is 6 and roznica is 6 - 10 = -4, and IdDok 1's 99 is ignored. 5900003 is
            // missing from towary and gives 1 - 0 = 1, and 5900004 has stan NULL, taken as 0,
            // giving 2. 5900002 was not counted and is left out, which gives three rows.
            Start.Sql(Program.SqlConnTowary, "INSERT INTO towary (ean, nazwa, stan) VALUES ('5900001', 'A', 10), ('5900002', 'B', 3), ('5900004', 'D', NULL)");
            Start.Sql(Program.SqlConnZamowienia, "INSERT INTO dokumentyinw (IdDok, opis) VALUES (1, 'stara'), (2, 'nowa')");
            Start.Sql(Program.SqlConnZamowienia, "INSERT INTO pozycjeinw (IdDok, ean, nazwa, ilosc) VALUES (1, '5900001', 'A', 99), (2, '5900001', 'A', 4), (2, '5900001', 'A', 2), (2, '5900003', 'C', 1), (2, '5900004', 'D', 2)");
            using (PorownanieStanow okno = new PorownanieStanow())
            {
                DataRow[] a = okno.tabela.Select("ean='5900001'");
                Assert.Equal(6m, Convert.ToDecimal(a[0]["ilosc"]));
                Assert.Equal(-4m, a[0]["roznica"]);
                Assert.Equal(1m, okno.tabela.Select("ean='5900003'")[0]["roznica"]);
                Assert.Equal(2m, okno.tabela.Select("ean='5900004'")[0]["roznica"]);
                Assert.Equal(3, okno.tabela.Rows.Count);
            }
        }

        [Fact]
        public void IlosciDodatkoweWpisaneWSiatce_ZapisanePoprawionePoPonownymOtwarciu_ZlaLiczbaWstrzymujeZapis()
        {
            Start.Polacz();
            using (DodatkoweForm okno = new DodatkoweForm())
            {
                okno.Show();
                Przycisk(okno, "Dodaj").PerformClick();
                Wpisz(okno, 0, "ean", "5900001");
                Wpisz(okno, 0, "nazwa", "A");
                // 2x is not a number, so saving must show the message and write no row. The
                // correction is typed into the still-open editor, and the second save must succeed
                // with no message.
                Wpisz(okno, 0, "ilosc_max", "2x");
                Assert.Contains("Nieprawidłowa wartość w kolumnie ilosc_max: popraw ją i zapisz ponownie.", Okna.Odpowiadaj(() => Przycisk(okno, "Zapisz").PerformClick()));
                Assert.Equal(0, new JalvezoSQLite().GetInt("SELECT COUNT(*) FROM dodatkowe", Program.SqlConnZamowienia));
                Okna.Pole<DataGridView>(okno, "dataGridView1").EditingControl.Text = "10";
                Assert.Empty(Okna.Odpowiadaj(() => Przycisk(okno, "Zapisz").PerformClick()));
            }
            using (DodatkoweForm okno = new DodatkoweForm())
            {
                okno.Show();
                // The saved row comes back as row 0. A value of 12,5 with a decimal comma is
                // expected to be stored as 12.5, and nazwa A stays.
                Wpisz(okno, 0, "ilosc_max", "12,5");
                Assert.Empty(Okna.Odpowiadaj(() => Przycisk(okno, "Zapisz").PerformClick()));
            }
            Assert.Equal("A", new JalvezoSQLite().GetString("SELECT nazwa FROM dodatkowe WHERE ean='5900001'", Program.SqlConnZamowienia));
            Assert.Equal(12.5m, new JalvezoSQLite().GetDecimal("SELECT ilosc_max FROM dodatkowe WHERE ean='5900001'", Program.SqlConnZamowienia));
        }

        [Fact]
        public void ListaStrat_WierszZapisanyUsuwanyOdRazu()
        {
            Start.Polacz();
            using (StratyForm okno = new StratyForm())
            {
                okno.Show();
                Przycisk(okno, "Dodaj").PerformClick();
                Wpisz(okno, 0, "ean", "5900001");
                Wpisz(okno, 0, "data", "2026-12-01");
                Assert.Empty(Okna.Odpowiadaj(() => Przycisk(okno, "Zapisz").PerformClick()));
                Assert.Equal(1, new JalvezoSQLite().GetInt("SELECT COUNT(*) FROM przeceny WHERE ean='5900001'", Program.SqlConnZamowienia));

                DataGridView grid = Okna.Pole<DataGridView>(okno, "dataGridView1");
                grid.Rows[0].Selected = true;
                // DataGridView's ProcessDeleteKey is protected, so the Delete key is simulated by
                // calling it through reflection on the selected row. The save that follows must
                // remove the row from przeceny.
                Okna.Wywolaj(grid, "ProcessDeleteKey", Keys.Delete);
                Assert.Empty(Okna.Odpowiadaj(() => Przycisk(okno, "Zapisz").PerformClick()));
            }
            Assert.Equal(0, new JalvezoSQLite().GetInt("SELECT COUNT(*) FROM przeceny", Program.SqlConnZamowienia));
        }

        /// <summary>
        /// Searches only the window's direct controls and throws if no button has that text.
        /// </summary>
        static Button Przycisk(Form okno, string tekst)
        {
            return okno.Controls.OfType<Button>().First(b => b.Text == tekst);
        }

        /// <summary>Types tekst into a cell of the window's grid as a user does (the edit is left open).</summary>
        static void Wpisz(Form okno, int wiersz, string kolumna, string tekst)
        {
            DataGridView grid = Okna.Pole<DataGridView>(okno, "dataGridView1");
            grid.CurrentCell = grid.Rows[wiersz].Cells[kolumna];
            // BeginEdit(true) opens the cell editor, and the text goes into EditingControl without
            // ending the edit. A save must therefore pick up a pending edit, as when the user
            // clicks Zapisz while still typing.
            grid.BeginEdit(true);
            grid.EditingControl.Text = tekst;
        }
    }
}
