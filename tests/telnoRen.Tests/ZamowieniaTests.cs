/*
 * Drives the orders and inventory window through its real button and menu handlers against
 * databases opened by `Start.Polacz`, then checks the resulting rows, grid cells, messages and
 * exported files. The constructor sets the static `Program` and `Parametry` settings that every
 * test relies on, and `Dispose` closes the shared connections. Collector databases and XML files
 * are written into the "kolektor" folder beside the program, and Mercalys exports land in "mer".
 * Tests open the window with `Otworz`, select rows with `Zaznacz` and then fire handlers through
 * `Odpowiadaj`, so each handler runs against the current grid selection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Transmisja;
using Xunit;

namespace telnoRen.Tests
{
    /// <summary>
    /// Okno zamówień i inwentur w procesie testu, na bazach utworzonych przez prawdziwy start programu. Kolektor to
    /// katalog "kolektor" obok programu (tryb ActiveSync), eksport do Mercalysa idzie do katalogu MerEksportPath.
    /// Okna dialogowe odpowiada zegar: MessageBox2 - "TAK"/"OK", inne okna - akcja testu.
    /// </summary>
    [Collection("Program")]
    public class ZamowieniaTests : IDisposable
    {
        /// <summary>
        /// Root folder returned by `Start.Polacz`; the collector and export paths below are built
        /// from it.
        /// </summary>
        string folder;
        /// <summary>
        /// Window under test; it stays null until `Otworz` runs, which is why `Dispose` checks it
        /// first.
        /// </summary>
        Zamowienia okno;

        /// <summary>
        /// Runs before each test, because xUnit builds a new instance per test. The settings are
        /// static, so every test starts from these values even when an earlier test changed them.
        /// </summary>
        public ZamowieniaTests()
        {
            folder = Start.Polacz();
            Directory.CreateDirectory(Path.Combine(folder, "kolektor"));
            Directory.CreateDirectory(Path.Combine(folder, "mer"));
            // Collector file names are pointed into the test folder so that no file outside it is
            // read or written.
            Program.NazwaKolektor = Path.Combine(folder, "pobrane.txt");
            Program.NazwaWszystkieDokumentyKolektor = Path.Combine(folder, "z_kolektora.db");
            Program.NazwaWszystkieDokumentyPC = Path.Combine(folder, "do_kolektora.db");
            // Demo mode and the fuel-station flag change the import limits and the visible tabs.
            // Tests that need other values override them before calling `Otworz`.
            Program.DemoZamawiacz = true;
            Program.StacjaPaliw = true;
            Parametry.TrybTransmisji = enumTrybTransmisji.ActiveSync;
            Parametry.MerEksportPath = Path.Combine(folder, "mer");
            Parametry.MerMaxDocItems = 500;
            Parametry.MerAskuserEveryExport = false;
            Parametry.OstrzegajZmienioneZamowienia = false;
            Parametry.UsuwacPrzeterminowane = false;
            // Together with `UsuwacPrzeterminowane` being false, this 30-day window makes expired
            // orders only counted, not deleted, unless a test turns deletion on.
            Parametry.PrzechowujDokumentyDni = 30;
        }

        /// <summary>
        /// Closes both shared connections after each test so that the next `Start.Polacz` can
        /// reopen them.
        /// </summary>
        public void Dispose()
        {
            if (okno != null)
                okno.Dispose();
            Program.SqlConnZamowienia.Close();
            Program.SqlConnTowary.Close();
        }

        /// <summary>
        /// Returns the first column of the first row. SQLite `COUNT(*)` comes back as a long, which
        /// is why the assertions compare with values such as 11L.
        /// </summary>
        static object Sql(SQLiteConnection c, string sql)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(sql, c))
                return cmd.ExecuteScalar();
        }

        /// <summary>Baza kolektora: dokument z pozycjami (ean 5900000000001...) i dokument bez pozycji.</summary>
        string BazaKolektora(string opis, DateTime koniec, int ilePozycji)
        {
            // The file is deleted and rebuilt on every call, so a test can call this again to
            // simulate a fresh download from the collector.
            string plik = Path.Combine(folder, "kolektor", "z_kolektora.db");
            File.Delete(plik);
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + plik))
            {
                c.Open();
                Sql(c, "CREATE TABLE dokumenty (IdDok integer PRIMARY KEY AUTOINCREMENT,opis nvarchar(40),flaga int,typ int,data_start date,data_end date,nrmea nvarchar(30))");
                Sql(c, "CREATE TABLE pozycje (Id integer PRIMARY KEY AUTOINCREMENT,IdDok int,ean nvarchar(20),nazwa nvarchar(80),ilosc money,ilecoli int,ilewcoli int,minilosc decimal,itmdostawy nvarchar(40),cn money,cb money,dvl int,infod nvarchar(100))");
                // One parameterised insert is reused for both headers. In the fresh table the
                // first row gets IdDok 1 and the empty "Pusty" document gets IdDok 2.
                SQLiteCommand cmd = new SQLiteCommand("INSERT INTO dokumenty (opis,flaga,typ,data_start,data_end) VALUES (@opis,0,0,@start,@koniec)", c);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@start", DateTime.Today);
                // The end date is stretched to 23:59:59 of the given day, so the order stays valid
                // for that whole day.
                cmd.Parameters.AddWithValue("@koniec", koniec.Date.AddHours(23).AddMinutes(59).AddSeconds(59));
                cmd.ExecuteNonQuery();
                // Only the description changes, so the second document gets the same dates but
                // receives no positions.
                cmd.Parameters["@opis"].Value = "Pusty";
                cmd.ExecuteNonQuery();
                // Position i gets EAN "59000000000" plus i padded to two digits, quantity 2*i, 2
                // cartons and i pieces per carton. For example, i=1 gives EAN 5900000000001 with
                // quantity 2, and every position belongs to document 1.
                for (int i = 1; i <= ilePozycji; i++)
                    Sql(c, "INSERT INTO pozycje (IdDok,ean,nazwa,ilosc,ilecoli,ilewcoli,itmdostawy,cn,cb,dvl,infod) VALUES (1,'59000000000" + i.ToString("00") + "','Towar " + i + "'," + 2 * i + ",2," + i + ",'1000" + i + "',1,2,0,'')");
            }
            return plik;
        }

        /// <summary>
        /// `DoEvents` lets the `Load` and `Shown` work finish before the test reads the grids or
        /// labels.
        /// </summary>
        void Otworz()
        {
            okno = new Zamowienia();
            okno.Show();
            Application.DoEvents();
        }

        T Pole<T>(string nazwa)
        {
            return Okna.Pole<T>(okno, nazwa);
        }

        /// <summary>
        /// Switches the tab control to the page that holds the grid, because handlers act on the
        /// visible tab's selection. Any row whose "Opis" matches is selected, and the last match
        /// becomes the current cell. If no row matches, nothing is selected.
        /// </summary>
        void Zaznacz(string tabela, string opis)
        {
            DataGridView dgv = Pole<DataGridView>(tabela);
            // The grid's parent is assumed to be its `TabPage`, so the grid has to sit directly on
            // the page.
            Pole<TabControl>("tabControl1").SelectedTab = (TabPage)dgv.Parent;
            Application.DoEvents();
            dgv.ClearSelection();
            foreach (DataGridViewRow r in dgv.Rows)
                if (r.Cells["Opis"].Value.ToString() == opis)
                {
                    dgv.CurrentCell = r.Cells["Opis"];
                    r.Selected = true;
                }
        }

        /// <summary>
        /// Uruchamia handler okna; w tym czasie odpowiada na MessageBox2 (TAK albo OK) i podaje inne okna dialogowe
        /// akcji obsluga. Zwraca teksty pokazanych komunikatów.
        /// </summary>
        List<string> Odpowiadaj(string handler, Action<Form> obsluga = null)
        {
            // The handler is invoked with the window itself as sender and empty event args, the
            // same way a click passes them.
            return Okna.Odpowiadaj(() => Okna.Wywolaj(okno, handler, okno, EventArgs.Empty), obsluga);
        }

        [Fact]
        public void PobierzWszystkieZamowieniaZKolektora_DodajeDokumentyZPozycjamiWLimicieDemo()
        {
            BazaKolektora("Zamówienie 1", DateTime.Today.AddDays(3), 15);
            Otworz();

            // With 15 positions in the collector, the test expects a single added-documents
            // message and, below, only 11 stored positions. The empty "Pusty" document must not be
            // imported.
            Assert.Equal(new[] { "Dodane dokumenty:1" }, Odpowiadaj("buttonGetDocuments_Click"));

            Assert.Equal(11L, Sql(Program.SqlConnZamowienia, "SELECT COUNT(*) FROM pozycje p JOIN dokumenty d ON d.IdDok=p.IdDok WHERE d.opis='Zamówienie 1'"));
            Assert.Equal(0L, Sql(Program.SqlConnZamowienia, "SELECT COUNT(*) FROM dokumenty WHERE opis='Pusty'"));
            DataGridViewRow wiersz = Pole<DataGridView>("dataGridViewWszystkie").Rows[0];
            Assert.Equal("Zamówienie 1", wiersz.Cells["Opis"].Value);
            // "K" in the "Wysłane" column is the mark the test expects for a document that came
            // from the collector.
            Assert.Equal("K", wiersz.Cells["Wysłane"].Value);
        }

        [Fact]
        public void OtworzZmienOpisIUsunDokument()
        {
            BazaKolektora("Zamówienie 1", DateTime.Today.AddDays(3), 3);
            Otworz();
            Odpowiadaj("buttonGetDocuments_Click");

            Zaznacz("dataGridViewStandardowe", "Zamówienie 1");
            // The editing dialog's first grid is the positions list. Setting the first row's
            // "ilosc" to 7 and clicking "Zapisz" must save it, and the check below reads it back
            // by the first EAN.
            Odpowiadaj("toolStripMenuItem1_Click", f =>
            {
                DataGridView pozycje = f.Controls.OfType<DataGridView>().First();
                pozycje.Rows[0].Cells["ilosc"].Value = 7m;
                f.Controls.OfType<Button>().First(b => b.Text == "Zapisz").PerformClick();
                f.Close();
            });
            Assert.Equal(7m, Convert.ToDecimal(Sql(Program.SqlConnZamowienia, "SELECT ilosc FROM pozycje WHERE ean='5900000000001'")));

            Zaznacz("dataGridViewStandardowe", "Zamówienie 1");
            // The description dialog's first text box gets the new text, and "OK" confirms it. The
            // grid then shows the new description.
            Odpowiadaj("toolStripMenuZmienOpis_Click", f =>
            {
                f.Controls.OfType<TextBox>().First().Text = "Dostawa piątek";
                f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            Assert.Equal("Dostawa piątek", Pole<DataGridView>("dataGridViewStandardowe").Rows[0].Cells["Opis"].Value);

            Zaznacz("dataGridViewStandardowe", "Dostawa piątek");
            // Deleting the selected document must remove both its header and its positions, and
            // must empty the "Wszystkie" grid.
            Odpowiadaj("toolStripMenuItemDeleteDok_Click");
            Assert.Equal(0L, Sql(Program.SqlConnZamowienia, "SELECT COUNT(*) FROM dokumenty"));
            Assert.Equal(0L, Sql(Program.SqlConnZamowienia, "SELECT COUNT(*) FROM pozycje"));
            Assert.Equal(0, Pole<DataGridView>("dataGridViewWszystkie").Rows.Count);
        }

        [Fact]
        public void WyslijWszystkieZamowieniaDoKolektora_BezPrzeterminowanych()
        {
            // One order still valid until two days ahead and one that ended 40 days ago. Only the
            // first is expected to reach the collector file.
            new Common().UtworzDokumnt(DateTime.Today, DateTime.Today.AddDays(2), enumTypZamowienia.Promocyjne, "Aktualne", 0, "");
            new Common().UtworzDokumnt(DateTime.Today.AddDays(-60), DateTime.Today.AddDays(-40), enumTypZamowienia.Standardowe, "Stare", 0, "");
            Otworz();

            // Sending is expected to show no message at all.
            Assert.Empty(Odpowiadaj("buttonSendDocuments_Click"));

            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + Path.Combine(folder, "kolektor", "do_kolektora.db")))
            {
                c.Open();
                Assert.Equal("Aktualne", Sql(c, "SELECT group_concat(opis) FROM dokumenty"));
            }
            // The expired order is left out of the collector file but is still kept in the PC
            // database, so 2 documents remain.
            Assert.Equal(2L, Sql(Program.SqlConnZamowienia, "SELECT COUNT(*) FROM dokumenty"));
        }

        /// <summary>Plik pojedynczego dokumentu (tabela "dokument" z nagłówkiem w ExtendedProperties): 3 kartony po 12 szt.</summary>
        internal static void ZapiszDokumentXml(string plik, string opis)
        {
            // The file holds one row: 3 cartons of 12 pieces. The header fields go into
            // `ExtendedProperties`, and `WriteSchema` stores them together with the table.
            DataTable dok = new DataTable("dokument");
            foreach (string k in new[] { "ean", "nazwa", "marka", "itmdostawy", "infod" })
                dok.Columns.Add(k);
            dok.Columns.Add("ilecoli", typeof(int));
            dok.Columns.Add("ilewcoli", typeof(int));
            dok.Rows.Add("5901234123457", "Mleko", "Łaciate", "123", "", 3, 12);
            dok.ExtendedProperties["datastart"] = DateTime.Today.ToString("yyyy-MM-dd");
            dok.ExtendedProperties["dataend"] = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");
            dok.ExtendedProperties["typ"] = "1";
            dok.ExtendedProperties["opis"] = opis;
            dok.ExtendedProperties["flaga"] = "0";
            dok.WriteXml(plik, XmlWriteMode.WriteSchema);
        }

        [Fact]
        public void PobierzPojedynczeZamowienie_ZPlikuXml()
        {
            ZapiszDokumentXml(Path.Combine(folder, "kolektor", "pobrane.txt"), "Gazetka 12");
            Otworz();

            // The expected message is the import notice and the document description, separated by
            // a newline.
            Assert.Equal(new[] { "Zaimportowano zamówienie\nGazetka 12" }, Odpowiadaj("linkLabelGetSingleDoc_Click"));

            // 3 cartons times 12 pieces gives the expected quantity of 36. With type "1", the
            // document is expected in the "Promocyjne" grid.
            Assert.Equal(36m, Convert.ToDecimal(Sql(Program.SqlConnZamowienia, "SELECT ilosc FROM pozycje WHERE ean='5901234123457'")));
            Assert.Equal("Gazetka 12", Pole<DataGridView>("dataGridViewPromocyjne").Rows[0].Cells["Opis"].Value);
        }

        [Fact]
        public void ListaDokumentow_SumaIlosciZCzesciaUlamkowa()
        {
            // Inventory document totals: 48 + 1.5 = 49.5 for "Ułamkowa" and 3 for "Całkowita".
            ClassDokumentInw ulamkowa = new Common().UtworzDokumntInw(DateTime.Today, DateTime.Today, enumTypZamowienia.Standardowe, "Ułamkowa", 0);
            ulamkowa.DodajPozycje(new ClassItem { EAN = "5900000000001" }, 48m, 1, "", 0, 0, 0, "");
            ulamkowa.DodajPozycje(new ClassItem { EAN = "5900000000002" }, 1.5m, 1, "", 0, 0, 0, "");
            new Common().UtworzDokumntInw(DateTime.Today, DateTime.Today, enumTypZamowienia.Standardowe, "Całkowita", 0)
                .DodajPozycje(new ClassItem { EAN = "5900000000003" }, 3m, 1, "", 0, 0, 0, "");
            Otworz();

            DataGridView lista = Pole<DataGridView>("dataGridViewInwentura");
            // The expected text uses a decimal comma in "49,5", and the rows are expected in the
            // order "Całkowita" and then "Ułamkowa".
            Assert.Equal(new[] { "Całkowita|3", "Ułamkowa|49,5" }, lista.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Opis"].Value + "|" + r.Cells["Ilość"].FormattedValue));
        }

        [Fact]
        public void EksportDoMercalysa_ZamowienieInwentaryzacjaStraty_ZapisujaPliki()
        {
            ClassDokument zam = new Common().UtworzDokumnt(DateTime.Today, DateTime.Today, enumTypZamowienia.Standardowe, "Zam", 0, "");
            // A quantity of 2 with 6 per carton is expected to be exported as 12.
            zam.DodajPozycje(new ClassItem { EAN = "5900000000001" }, 2, 6, "", 0, 0, 0, "");
            ClassDokumentInw inw = new Common().UtworzDokumntInw(DateTime.Today, DateTime.Today, enumTypZamowienia.Standardowe, "Inw", 0);
            inw.DodajPozycje(new ClassItem { EAN = "5900000000002" }, 1.5m, 1, "", 0, 0, 0, "");
            ClassDokumentSp sp = new Common().UtworzDokumntSp(DateTime.Today, DateTime.Today, enumTypZamowienia.Standardowe, "Straty", 0);
            sp.DodajPozycje(new ClassItem { EAN = "5900000000003" }, 2, 1, "", "", 1, 2, 23);
            sp.DodajPozycje(new ClassItem { EAN = "5900000000003" }, 3, 1, "", "", 1, 2, 23);
            Otworz();
            string mer = Path.Combine(folder, "mer");
            // Shared answer for the export confirmation dialogs: it clicks their "OK" button.
            Action<Form> ok = f => f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();

            Zaznacz("dataGridViewStandardowe", "Zam");
            Odpowiadaj("buttonEksportToMercalysAsZamowienie_Click");
            // Exactly one "ZAM_" file is expected, with one "EAN;quantity" line, and the document
            // is then marked "M".
            Assert.Equal(new[] { "5900000000001;12" }, File.ReadAllLines(Directory.GetFiles(mer, "ZAM_*.txt").Single()));
            Assert.Equal("M", Pole<DataGridView>("dataGridViewStandardowe").Rows[0].Cells["Wysłane"].Value);

            Zaznacz("dataGridViewInwentura", "Inw");
            Odpowiadaj("buttonEksportToMercalysAsInventaire_Click", ok);
            // The inventory export writes 1.5 with a dot, unlike the comma shown in the grid.
            Assert.Equal(new[] { "5900000000002;1.5" }, File.ReadAllLines(Directory.GetFiles(mer, "INW_*.txt").Single()));

            Zaznacz("dataGridViewStacjaPaliw", "Straty");
            // The two loss positions share one EAN with quantities 2 and 3, so a single merged
            // line with 5 is expected.
            Odpowiadaj("buttonEksportToMercalysAsZamowienie_Click", ok);
            Assert.Equal(new[] { "5900000000003;5" }, File.ReadAllLines(Directory.GetFiles(mer, "STR_STRATY_*.txt").Single()));
            // Only bit 32 of the header flag is checked, so other bits may be set.
            Assert.Equal(32, Convert.ToInt32(Sql(Program.SqlConnZamowienia, "SELECT flaga FROM dokumentysp")) & 32);
        }

        [Fact]
        public void ScalanieZKolektora_IstniejacyDokument_ZmianaDatyAlboZastapienie()
        {
            BazaKolektora("Zamówienie 1", DateTime.Today.AddDays(3), 2);
            Otworz();
            Odpowiadaj("buttonGetDocuments_Click");

            // Ten sam dokument z inną datą realizacji: tylko nowa data, bez drugiej kopii.
            BazaKolektora("Zamówienie 1", DateTime.Today.AddDays(5), 2);
            // Reloading the same description with an end date two days later is expected to report
            // one changed document. The document count stays 1 and the stored end date is updated.
            Assert.Equal(new[] { "Zmienione dokumenty:1" }, Odpowiadaj("buttonGetDocuments_Click"));
            Assert.Equal(1L, Sql(Program.SqlConnZamowienia, "SELECT COUNT(*) FROM dokumenty"));
            Assert.Equal(DateTime.Today.AddDays(5).ToString("yyyy-MM-dd"), Sql(Program.SqlConnZamowienia, "SELECT date(data_end) FROM dokumenty"));

            // Z ostrzeganiem o zmienionych zamówieniach inna suma ilości pyta o zastąpienie (TAK).
            Parametry.OstrzegajZmienioneZamowienia = true;
            // The same document now has 4 positions instead of 2, so its quantity total differs.
            // With the warning enabled, this brings up the replace question, which the timer
            // answers "TAK".
            BazaKolektora("Zamówienie 1", DateTime.Today.AddDays(5), 4);
            List<string> komunikaty = Odpowiadaj("buttonGetDocuments_Click");
            Assert.Equal("Zamówienie 1\nTen dokument już istnieje.\nCzy zastąpić go dokumentem z kolektora?", komunikaty[0]);
            // After replacement, only the new document's 4 positions remain.
            Assert.Equal(4L, Sql(Program.SqlConnZamowienia, "SELECT COUNT(*) FROM pozycje"));
        }

        /// <summary>
        /// PZ stacji z PDF-a, gdy dokument już jest: bez zgody na dalszy import (okno zamknięte) stary dokument zostaje.
        /// Tak samo, gdy pytanie o zastąpienie zamknięto bez odpowiedzi po wcześniejszym "TAK".
        /// </summary>
        [Fact]
        public void ImportPZStacjiZPdf_PrzerwaneZastapienieZostawiaDokument()
        {
            string pdf = Path.Combine(folder, "pz.pdf");
            // The PDF text carries the description "Dostawa 7", which matches the loss document
            // created on the next line.
            ReapproTests.Pdf(pdf, "PZ 1\nKOD SUBS\nDostawa 7\n12345678 6 Towar 4");
            new Common().UtworzDokumntSp(DateTime.Today, DateTime.Today, enumTypZamowienia.Standardowe, "Dostawa 7", 0).DodajPozycje(new ClassItem { EAN = "5901234123457" }, 2, 1, "", "", 3, 4, 23);
            Otworz();
            // The test runs twice, each time giving `Dialogi.Zamknij` a different question text.
            foreach (string zamknij in new[] { "Czy kontynuować", "Czy zastąpić" })
            {
                // Before each import, a `MessageBox2` question is shown and answered through
                // `Okna.Odpowiadaj`.
                Okna.Odpowiadaj(() => PriceChecker.MessageBox2.Show("Pytanie", "", MessageBoxButtons.YesNo));
                using (Dialogi d = new Dialogi { Zamknij = zamknij })
                {
                    // The queued path is the file handed to the import's file dialog.
                    d.Pliki.Enqueue(pdf);
                    Okna.Kliknij(okno, "toolStripMenuItemImportPZSPzPDF_Click");
                }
                // After each pass, only the original document and its single EAN are expected.
                Assert.Equal("Dostawa 7:5901234123457", Sql(Program.SqlConnZamowienia, "SELECT group_concat(d.opis||':'||p.ean) FROM dokumentysp d JOIN pozycjesp p ON p.IdDok=d.IdDok"));
            }
        }

        [Fact]
        public void PrzeterminowaneZamowienia_LiczoneAlboUsuwanePrzyOtwarciu_ZakladkiWgStacjiPaliw()
        {
            // With the 30-day setting, an end date 31 days ago counts as expired and 29 days ago
            // does not.
            new Common().UtworzDokumnt(DateTime.Today.AddDays(-60), DateTime.Today.AddDays(-31), enumTypZamowienia.Standardowe, "Stare", 0, "");
            new Common().UtworzDokumnt(DateTime.Today.AddDays(-60), DateTime.Today.AddDays(-29), enumTypZamowienia.Standardowe, "Jeszcze ważne", 0, "");
            Program.StacjaPaliw = false;
            Otworz();
            Assert.Equal("Przeterminowane zamówienia: 1", Pole<Label>("labelPrzeterminowane").Text);
            // With the fuel-station flag off, the test expects exactly these five tabs in this
            // order.
            Assert.Equal(new[] { "Wszystkie", "Standardowe", "Promocyjne", "Inwentura", "Detaliczne" }, Pole<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(t => t.Text));
            okno.Dispose();

            // The second opening deletes the expired order instead of only counting it, leaving
            // only "Jeszcze ważne".
            Parametry.UsuwacPrzeterminowane = true;
            Otworz();
            Assert.Equal("Usunięto przeterminowane zamówienia: 1", Pole<Label>("labelPrzeterminowane").Text);
            Assert.Equal("Jeszcze ważne", Sql(Program.SqlConnZamowienia, "SELECT group_concat(opis) FROM dokumenty"));
        }

        [Fact]
        public void EksportMercalys_DzieliPlikiWgLimitu_BezKataloguZwracaBlad()
        {
            // Five rows with EANs ending 0 to 4 and quantities 1 to 5.
            DataTable dt = new DataTable();
            dt.Columns.Add("ean");
            dt.Columns.Add("ilosc", typeof(decimal));
            for (int i = 0; i < 5; i++)
                dt.Rows.Add("590000000000" + i, i + 1);
            // With a limit of 2 items per file, 5 rows split into files of 2, 2 and 1 lines, in
            // name order.
            Parametry.MerMaxDocItems = 2;

            Assert.Equal("", new Common().EksportMercalysZamowienie(dt, false));
            // An empty return string means success.
            Assert.Equal(new[] { 2, 2, 1 }, Directory.GetFiles(Path.Combine(folder, "mer")).OrderBy(p => p).Select(p => File.ReadAllLines(p).Length));

            // With every export target cleared, the call is expected to return an error text
            // instead of writing files.
            Parametry.MerEksportPath = "";
            Parametry.MerEksportPathZip = "";
            Parametry.MerSRName = "";
            Assert.StartsWith("Nie ustawiono katalogu eksportu", new Common().EksportMercalysZamowienie(dt, false));
        }
    }
}
