/*
 * These tests drive the ordering window in MEA mode from start to finish. Each test first prepares
 * its input: a PDF page built with PdfPig, xlsx workbooks written with OfficeOpenXml, CSV or MHT
 * text files, SQLite rows, or JSON files served by the Serwer fixture. It then opens a Zamawiacz
 * or SkanowanieWithPDF window and fires private handlers by name through the Okna helpers. Finally
 * it asserts on grid cells, collected dialog messages and database rows. The constructor sets
 * static Parametry and Program state before every test, and Dispose clears it again. Dispose also
 * fails the test if any non-paint window exception was recorded. Every expected date is an offset
 * from Dzis.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OfficeOpenXml;
using PriceChecker;
using PriceChecker.Okna;
using Transmisja;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace telnoRen.Tests
{
    /// <summary>
    /// Gazetki MEA w oknie Zamawiacza (tryb MEA): import PDF / XLS / online do dokumentu MEA (SkanowanieWithPDF), edycja,
    /// historia w mea.db, zakładka gazetek i jej menu, API MEA na serwerze zastępczym (sklep 12345). Liczby w plikach
    /// gazetek są zapisane po polsku (przecinek), więc testy działają w kulturze pl-PL.
    /// </summary>
    [Collection("Program")]
    public class MeaTests : IClassFixture<Serwer>, IDisposable
    {
        /// <summary>
        /// Shared fixture. S.Plik writes files that the API calls are expected to read, and S.Dane
        /// is the data folder behind them (see MeaOnlinePobieraGazetkeZListyApi).
        /// </summary>
        readonly Serwer S;
        /// <summary>
        /// Working folder returned by Start.Polacz. Generated PDFs, workbooks and .mea files go
        /// here, and the label printer output is read from its drukarka_etykiet subfolder.
        /// </summary>
        readonly string folder;
        /// <summary>
        /// Reservation deadlines and promotion periods are built relative to this value. As a
        /// result, "future" and "past" gazettes behave the same on any run day.
        /// </summary>
        static readonly DateTime Dzis = DateTime.Today;

        // Mono zgłasza czasem błąd GDI+ przy odrysowaniu zamykanego okna wyboru pliku; bez obsługi Application.ThreadException
        // kończy wtedy aplikację (Application.Exit) i zamyka okna testu. Błędy rysowania są pomijane, inne psują test (Dispose).
        readonly List<Exception> bledyOkien = new List<Exception>();

        /// <summary>
        /// Records every window exception whose stack trace does not pass through Control.WmPaint.
        /// Dispose then asserts that the list is empty.
        /// </summary>
        void BladOkna(object o, ThreadExceptionEventArgs e)
        {
            if (!e.Exception.StackTrace.Contains("System.Windows.Forms.Control.WmPaint"))
                bledyOkien.Add(e.Exception);
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test.
        /// </summary>
        public MeaTests(Serwer s)
        {
            S = s;
            // Subscribes before any window is opened, so errors raised while the test's windows
            // run are captured.
            Application.ThreadException += BladOkna;
            // Start.Polacz also supplies the folder that the helpers below use for every file they
            // write.
            folder = Start.Polacz();
            Parametry.ZamawiaczPrzechowujDokumentyDni = 0;
            // The extra description and peak-sales files are off by default.
            // GazetkaZXlsZOpisamiISzczytami switches both on so that the import asks for two more
            // files.
            Parametry.UseSkin = Parametry.LoadGazetka = Parametry.LoadSzczyty = false;
            // The key, secret and store number match the single line written to api_keys.txt
            // below. Store 12345 is also the name of the JSON list and data folder used by the API
            // tests.
            Parametry.APIKey = "klucz";
            Parametry.APISKey = "sekret";
            Parametry.APISPDV = "12345";
            // Demo mode. The XLS import test expects the demo message and a document cut to 10
            // positions.
            Program.DemoZamawiacz = true;
            S.Plik("api_keys.txt", "klucz;sekret;12345\n");
        }

        /// <summary>
        /// Clears the API credentials and load flags, so later tests in the same collection do not
        /// inherit them.
        /// </summary>
        public void Dispose()
        {
            Parametry.APIKey = Parametry.APISKey = Parametry.APISPDV = "";
            Parametry.LoadGazetka = Parametry.LoadSzczyty = false;
            // Unsubscribes before the assertion. This way the handler is removed even when
            // Assert.Empty throws.
            Application.ThreadException -= BladOkna;
            Assert.Empty(bledyOkien);
        }

        // ---------- import gazetki do dokumentu MEA ----------

        [Fact]
        public void GazetkaZPdfOtwieraSieWDokumencieIJestWHistoriiDoWyslania()
        {
            // Builds a page with the legend and two position blocks. The last number on each
            // fourth line becomes lp: the 1 and 2 show up as lp in the expected rows below.
            string pdf = PdfGazetki(true, Blok("5901234567890", "Mleko UHT 1L", "123456 Laciate", "12 23% 2,50 zł 3,99 zł 21,5 61234567 TAK 30 1", "80"),
                Blok("5907777000011", "Maslo 200g", "Mlekovita", "20 5% 5,10 zł 7,49 zł 19,0 61234568 NIE 14 2", "60"));
            ClassDokMEA dok = null;
            using (Zamawiacz okno = Otworz())
            {
                // The PDF path is queued for the file dialog. The handler reads the private
                // dokument field of the opened document window before Importuj closes it.
                Importuj(okno, "buttonOpenMeaZPlikuPDF", f => dok = Okna.Pole<ClassDokMEA>(f, "dokument"), pdf);
                // After the import the gazette is in history, so it appears as the first row of
                // the to-send grid.
                Assert.Equal("MEA-2405", Komorka(okno, "dataGridViewDoWyslania", "numer"));
            }
            // The first block's third line, "123456 Laciate", splits into kodCAD and marka.
            // "Mlekovita" has no leading code, so kodCAD stays empty. The fourth line gives
            // sztCOLI, VAT, purchase price, shelf price, margin, itm8 and delivery days, and the
            // fifth gives COLIpal. Decimals print with commas under pl-PL.
            Assert.Equal(new[] { "1;5901234567890;61234567;123456;Laciate;12;23;2,50;3,99;21,5;30;80", "2;5907777000011;61234568;;Mlekovita;20;5;5,10;7,49;19,0;14;60" },
                dok.pozycje.Select(p => string.Join(";", p.lp, p.ean, p.itm8, p.kodCAD, p.marka, p.sztCOLI, p.vat, p.CenaZKNMEA, p.CenaSPBMEA, p.MarzaMEA, p.TerminPrzyd, p.COLIpal)));
            // The reservation date comes from the "Zamówienia tylko informatycznie do" line, which
            // is Dzis+3.
            Assert.Equal(Dzis.AddDays(3), dok.RezerwacjaDo);
            // r1 and r2 are the two dates on the "Terminy Przygotowania Rozrzutów" line, and d1
            // and d2 the weekday words on the line after it.
            Assert.Equal(new[] { Dzis.AddDays(10), Dzis.AddDays(13) }, new[] { dok.r1, dok.r2 });
            Assert.Equal(new[] { "poniedziałek", "czwartek" }, new[] { dok.d1, dok.d2 });
            // Exactly one log row is written, and it names the file source.
            Assert.Contains("Pobrano z pliku", Start.Lista("SELECT tresc FROM log", Program.SqlConnMEA).Single());
        }

        [Fact]
        public void GazetkaZXlsZOpisamiISzczytami_WersjaDemoCzyta10Pozycji()
        {
            // With both flags on, the import asks for the description file and the peak file after
            // the gazette. Importuj feeds them in that order.
            Parametry.LoadGazetka = Parametry.LoadSzczyty = true;
            // Twelve positions, so the demo limit of 10 truncates the document.
            string xls = ArkuszGazetki("MEA-2406", 12);
            string opisy = Plik("opisy.xlsx", p =>
            {
                // Rows in the "import telnoren" sheet are matched to positions by the itm8 in
                // column 8. 61000001 is the first generated position.
                ExcelWorksheet ws = p.Workbook.Worksheets.Add("import telnoren");
                ws.Cells[1, 8].Value = "61000001";
                ws.Cells[1, 11].Value = "Rabat naliczany przy kasie";
                ws.Cells[1, 12].Value = "Rabat naliczany przy kasie";
                // Columns 17 and 18 become the "Cena cesji" and "Cena dla klienta" lines. They
                // also supply Z:2,00 and S:2,49 in infod.
                ws.Cells[1, 17].Value = "2,00";
                ws.Cells[1, 18].Value = "2,49";
            });
            string szczyty = Plik("szczyty.xlsx", p =>
            {
                p.Workbook.Worksheets.Add("Lista");
                // Column 3 of the Szczyty sheet holds 61000002, so only the second position gets
                // Szczyt=true.
                p.Workbook.Worksheets.Add("Szczyty").Cells[1, 3].Value = 61000002;
            });
            ClassDokMEA dok = null;
            List<string> komunikaty;
            using (Zamawiacz okno = Otworz())
                komunikaty = Importuj(okno, "buttonOpenMeaZPlikuPDF", f => dok = Okna.Pole<ClassDokMEA>(f, "dokument"), xls, opisy, szczyty);
            Assert.Contains("W Wersji demonstracyjnej program odczytuje 10 pierwszych pozycji z dokumentu MEA", komunikaty);
            Assert.Equal(10, dok.Count);
            // Each description line ends with a double \r. The two promotion-form lines come from
            // columns 11 and 12.
            Assert.Equal("Forma Promocji: Rabat naliczany przy kasie\r\rRodzaj MEGAPROMOCJI: Rabat naliczany przy kasie\r\rCena cesji do rozliczeń: 2,00\r\rCena dla klienta: 2,49\r\r", dok.pozycje[0].GazetkaOpis);
            Assert.Equal("RnK S:2,49 Z:2,00", dok.pozycje[0].infod);
            Assert.Equal(new[] { false, true, false }, dok.pozycje.Take(3).Select(p => p.Szczyt));
            // The import stores the gazette in history exactly once.
            Assert.Equal("1", Start.Lista("SELECT COUNT(*) FROM gazetki WHERE numer='MEA-2406'", Program.SqlConnMEA).Single());
        }

        [Fact]
        public void MeaOnlinePobieraGazetkeZListyApi()
        {
            // The list for store 12345 holds one unsent gazette whose reservation ends in 4 days.
            // The online import offers it in an OptionDialog.
            S.Plik(Path.Combine("mea", "12345.json"), "[{\"numer\":\"MEA-ON1\",\"rezerwacja_do\":\"" + Dzis.AddDays(4).ToString("yyyy-MM-dd") + "\",\"telnoren\":\"0\",\"zamowienie\":\"0\",\"sent\":\"\"}]");
            // The workbook for that gazette sits under S.Dane/mea/12345. It is written with the
            // rooted-path branch of Plik.
            ArkuszGazetki("MEA-ON1", 3, Path.Combine(S.Dane, "mea", "12345", "MEA-ON1.xlsx"));
            ClassDokMEA dok = null;
            using (Zamawiacz okno = Otworz())
                Importuj(okno, "buttonMeaOnline_Click", f =>
                {
                    // The first window is the gazette choice dialog, accepted with OK. The next
                    // one is the document window.
                    if (f is OptionDialog)
                        ((OptionDialog)f).buttonOK.PerformClick();
                    else
                        dok = Okna.Pole<ClassDokMEA>(f, "dokument");
                });
            // ArkuszGazetki numbers the itm8 codes 61000000+i, giving 61000001..61000003 for three
            // rows.
            Assert.Equal(new[] { "61000001", "61000002", "61000003" }, dok.pozycje.Select(p => p.itm8));
            // RezerwacjaDo comes from the API list's rezerwacja_do rather than from the workbook,
            // whose header says Dzis+3.
            Assert.Equal(Dzis.AddDays(4), dok.RezerwacjaDo);
            Assert.Equal("Pobrano z MEA online", Start.Lista("SELECT tresc FROM log WHERE nrmea='MEA-ON1'", Program.SqlConnMEA).Single());
        }

        // ---------- dokument MEA ----------

        [Fact]
        public void DokumentMea_EdycjaIDodaniePozycjiZapisWHistorii()
        {
            // Two positions: Mleko (lp 1) and Maslo (lp 2). These are edited, extended and read
            // back from history.
            ClassDokMEA dm = Gazetka("MEA-E1", Dzis.AddDays(3));
            // Dialogi answers every dialog shown while it exists through Obsluga, and collects
            // message texts in Komunikaty.
            using (Dialogi d = new Dialogi())
            using (SkanowanieWithPDF okno = new SkanowanieWithPDF(dm))
            {
                okno.Show();
                // Zła cena przy Zapisz, potem Anuluj: pozycja zostaje bez zmian.
                d.Obsluga = f => f.BeginInvoke(new Action(() =>
                {
                    Okna.Pole<TextBox>(f, "textBoxNazwa").Text = "Anulowana";
                    Okna.Pole<TextBox>(f, "textBoxMEAzn").Text = "x";
                    Okna.Pole<Button>(f, "buttonOK").PerformClick();
                    Okna.Pole<Button>(f, "buttonCancel").PerformClick();
                }));
                Okna.Kliknij(okno, "buttonEdytuj_Click");
                // The rejected and cancelled edit leaves the name of the first position unchanged.
                Assert.Equal("Mleko", dm.pozycje[0].nazwa);
                // A plain rename confirmed with OK. It is expected to reach history as "Mleko
                // zmienione".
                d.Obsluga = f => { Okna.Pole<TextBox>(f, "textBoxNazwa").Text = "Mleko zmienione"; Okna.Pole<Button>(f, "buttonOK").PerformClick(); };
                Okna.Kliknij(okno, "buttonEdytuj_Click");
                d.Obsluga = f =>
                {
                    // In add mode the edit dialog's OK button is labelled "Dodaj". This tells the
                    // test that buttonDodaj opened the same form in add mode.
                    Assert.Equal("Dodaj", Okna.Pole<Button>(f, "buttonOK").Text);
                    Okna.Pole<TextBox>(f, "textBoxKodMEA").Text = "61234599";
                    Okna.Pole<TextBox>(f, "textBoxNazwa").Text = "Nowa pozycja";
                    Okna.Pole<NumericUpDown>(f, "numericUpDownSztCol").Value = 4;
                    Okna.Pole<Button>(f, "buttonOK").PerformClick();
                };
                Okna.Kliknij(okno, "buttonDodaj_Click");
                DataGridView grid = Okna.Pole<DataGridView>(okno, "dataGridView1");
                // Editing the COLI cell of the second row directly in the grid must reach the
                // document's ilecoli. The history row for Maslo expects 3.
                grid.Rows[1].Cells["COLI"].Value = 3;
                // The save is confirmed by the message naming MEA-E1. The result is then checked
                // from mea.db, not from the in-memory object.
                Okna.Kliknij(okno, "buttonZapisz_Click");
                Assert.Contains("Zapisano gazetkę MEA-E1 w historii MEA", d.Komunikaty);
            }
            // Reloads through the private OpenMEAZBazyDok, so only what was persisted is compared.
            ClassDokMEA zapisana = ZHistorii("MEA-E1");
            // The added position is appended as lp 3. Positions whose COLI was not set keep
            // ilecoli 0.
            Assert.Equal(new[] { "1;Mleko zmienione;0", "2;Maslo;3", "3;Nowa pozycja;0" }, zapisana.pozycje.Select(p => p.lp + ";" + p.nazwa + ";" + p.ilecoli));
            Assert.Equal(new[] { "61234599", "4" }, new[] { zapisana.pozycje[2].itm8, zapisana.pozycje[2].sztCOLI.ToString() });
        }

        [Fact]
        public void DokumentMea_WyslanieTworzyZamowienieIGazetkaJestWyslana()
        {
            ClassDokMEA dm = Gazetka("MEA-W1", Dzis.AddDays(3));
            // The gazette is in history before sending. ilecoli is then set only on the in-memory
            // document passed to the window.
            new Common().MEAZapiszDoBazy(dm, false);
            dm.pozycje[0].ilecoli = 2;
            using (Dialogi d = new Dialogi())
            using (SkanowanieWithPDF okno = new SkanowanieWithPDF(dm))
            {
                okno.Show();
                // Sending sets DataWyslania and writes the header label "Wysłano:".
                Okna.Kliknij(okno, "buttonWyslij_Click");
                Assert.True(okno.DataWyslania > DateTime.Now.AddMinutes(-1));
                Assert.Contains("Wysłano:", Okna.Pole<Label>(okno, "labelNaglowek").Text);
            }
            // Only Mleko has ilecoli above zero, so exactly one order position exists. ilosc 24 =
            // 2 COLI × 12 pieces (sztCOLI), and data_end is r1 = Dzis+10.
            Assert.Equal("MEA-W1;" + Dzis.AddDays(10).ToString("yyyy-MM-dd") + ";5901234567890;24;2;12", Start.Lista("SELECT d.nrmea||';'||date(d.data_end)||';'||p.ean||';'||p.ilosc||';'||p.ilecoli||';'||p.ilewcoli FROM dokumenty d JOIN pozycje p ON p.IdDok=d.IdDok").Single());
            using (Zamawiacz okno = Otworz())
            {
                // After sending, the gazette shows in the sent grid with the ordered COLI count.
                Assert.Equal("MEA-W1", Komorka(okno, "dataGridViewWyslane", "numer"));
                Assert.Equal("2", Komorka(okno, "dataGridViewWyslane", "ilecoli"));
            }
        }

        [Fact]
        public void GazetkaZHistoriiOtwieraSiePodwojnymKliknieciem_PoTerminieRezerwacjiTylkoDoOdczytu()
        {
            // The reservation ended yesterday and the gazette is stored with the second argument
            // true. It then appears in the sent grid that is double-clicked below.
            new Common().MEAZapiszDoBazy(Gazetka("MEA-H1", Dzis.AddDays(-1)), true);
            SkanowanieWithPDF dok = null;
            bool zapis = true;
            using (Zamawiacz okno = Otworz())
            using (Dialogi d = new Dialogi())
            {
                // Captures the opened document window and the state of its Zapisz button, then
                // closes it so the double-click handler returns.
                d.Obsluga = f => { dok = (SkanowanieWithPDF)f; zapis = Okna.Pole<Button>(f, "buttonZapisz").Enabled; f.Close(); };
                DataGridView grid = (DataGridView)Okna.Kontrolka(okno, "dataGridViewWyslane");
                // Calls the private handler directly, with the grid as sender and cell (column 1,
                // row 0), instead of simulating mouse input.
                Okna.Wywolaj(okno, "dataGridViewGazetki_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, 0));
            }
            Assert.Equal(2, Okna.Pole<ClassDokMEA>(dok, "dokument").Count);
            // A past reservation opens the document read-only. The title suffix and the disabled
            // Zapisz button both show this.
            Assert.EndsWith("(tylko do odczytu)", dok.Text);
            Assert.False(zapis);
            Assert.True(dok.DataWyslania > DateTime.Now.AddMinutes(-1));
        }

        [Fact]
        public void PlikTymczasowyMeaZapisanyZDokumentuOtwieraSieIWracaDoHistorii()
        {
            // The .mea file goes into the working folder, so it is written fresh for this test.
            string plik = Path.Combine(folder, "MEA-T1.mea");
            using (Dialogi d = new Dialogi())
            using (SkanowanieWithPDF okno = new SkanowanieWithPDF(Gazetka("MEA-T1", Dzis.AddDays(3))))
            {
                okno.Show();
                // The save dialog of buttonZapiszPlik receives this path from the queue.
                d.Pliki.Enqueue(plik);
                Okna.Kliknij(okno, "buttonZapiszPlik_Click");
            }
            ClassDokMEA dok = null;
            List<string> komunikaty;
            using (Zamawiacz okno = Otworz())
            {
                // Opening the .mea file shows the question about saving to history. Afterwards the
                // gazette is the first row of the to-send grid.
                komunikaty = Importuj(okno, "linkLabelKonwertujMEA_Click", f => dok = Okna.Pole<ClassDokMEA>(f, "dokument"), plik);
                Assert.Equal("MEA-T1", Komorka(okno, "dataGridViewDoWyslania", "numer"));
            }
            Assert.Contains("Czy zapisać MEA w historii?", komunikaty);
            Assert.Equal("Mleko", dok.pozycje[0].nazwa);
        }

        // ---------- zakładka gazetek ----------

        [Fact]
        public void ListaGazetekISprawdzenieStatusowZApiMea()
        {
            // MEA-S1 is stored as a past gazette, so the status check has one local gazette to
            // update.
            new Common().MEAZapiszDoBazy(Gazetka("MEA-S1", Dzis.AddDays(-2)), true);
            // The API list marks MEA-S1 as sent with coli 7 and 2 positions, while MEA-S2 is still
            // open and not in history.
            S.Plik(Path.Combine("mea", "12345.json"), "[{\"numer\":\"MEA-S1\",\"rezerwacja_do\":\"" + Dzis.AddDays(-2).ToString("yyyy-MM-dd") + "\",\"telnoren\":\"1\",\"zamowienie\":\"1\",\"sent\":\"" + Dzis.AddDays(-2).ToString("yyyy-MM-dd") + " 10:00:00\",\"coli\":7,\"pozycje\":2},"
                + "{\"numer\":\"MEA-S2\",\"rezerwacja_do\":\"" + Dzis.AddDays(5).ToString("yyyy-MM-dd") + "\",\"telnoren\":\"0\",\"zamowienie\":\"0\",\"sent\":\"\"}]");
            DataTable lista = null;
            using (Zamawiacz okno = Otworz())
            {
                // The list link is visible here because the constructor set the API key, secret
                // and store number.
                Assert.True(Okna.Kontrolka(okno, "linkLabelGetMeaList").Visible);
                // The list window's grid DataSource is captured before closing, so its rows can be
                // checked after the main window is disposed.
                Okna.Odpowiadaj(() => Okna.Kliknij(okno, "linkLabelGetMeaList_Click"), f => { lista = (DataTable)((DataGridView)f.Controls["dataGridView1"]).DataSource; f.Close(); });
                // Only MEA-S1 exists locally, which gives exactly one updated status.
                List<string> komunikaty = Okna.Odpowiadaj(() => Okna.Kliknij(okno, "linkLabelSprawdzStatusy_Click"));
                Assert.Contains("Zaktualizowano statusy gazetek: 1", komunikaty);
                DataGridViewRow r = ((DataGridView)Okna.Kontrolka(okno, "dataGridViewWyslane")).Rows[0];
                // acoli shows the coli value from the API list (7). The expected foreground colour
                // of that cell is red.
                Assert.Equal("7", r.Cells["acoli"].Value.ToString());
                Assert.Equal(System.Drawing.Color.Red, r.Cells["acoli"].Style.ForeColor);
                // The status label starts with the date of the check in yyyy-MM-dd form.
                Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), Okna.Kontrolka(okno, "labelSprawdzStatusy").Text.Substring(0, 10));
            }
            // The list holds only MEA-S2, flagged as not in history.
            Assert.Equal(new[] { "MEA-S2;NIE" }, lista.Rows.Cast<DataRow>().Select(r => r["numer"] + ";" + r["w historii"]));
            // apozycje and astatus are stored from the JSON fields pozycje and telnoren/zamowienie
            // of MEA-S1.
            Assert.Equal("2;1", Start.Lista("SELECT apozycje||';'||astatus FROM gazetki", Program.SqlConnMEA).Single());
        }

        [Fact]
        public void WyszukiwanieGazetekPoTowarze()
        {
            new Common().MEAZapiszDoBazy(Gazetka("MEA-Q1", Dzis.AddDays(3)), false);
            // MEA-Q2 lacks the Mleko position, so searching for its code 61234567 must match only
            // MEA-Q1.
            ClassDokMEA inna = Gazetka("MEA-Q2", Dzis.AddDays(3));
            inna.pozycje.RemoveAt(0);
            new Common().MEAZapiszDoBazy(inna, false);
            using (Zamawiacz okno = Otworz())
            {
                DataGridView grid = (DataGridView)Okna.Kontrolka(okno, "dataGridViewDoWyslania");
                Okna.Kontrolka(okno, "textBoxSearchMEA").Text = "61234567";
                Okna.Kliknij(okno, "pictureBoxSearchMEA_Click");
                Assert.Equal(new[] { "MEA-Q1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["numer"].Value.ToString()));
                // An empty search string restores the full list of both gazettes.
                Okna.Kontrolka(okno, "textBoxSearchMEA").Text = "";
                Okna.Kliknij(okno, "pictureBoxSearchMEA_Click");
                Assert.Equal(2, grid.Rows.Count);
            }
        }

        [Fact]
        public void PrzedrukEtykietPromocyjnych()
        {
            // The product row for Mleko has shelf price 3.99, equal to the gazette's CenaSPBMEA.
            // Maslo has no product row.
            new SQLiteCommand("INSERT INTO towary (ean,nazwa,csprzedazy,itm8,marka) VALUES ('5901234567890','Mleko',3.99,'123456','Laciate')", Program.SqlConnTowary).ExecuteNonQuery();
            new Common().MEAZapiszDoBazy(Gazetka("MEA-L1", Dzis.AddDays(3)), false);
            using (Zamawiacz okno = Otworz())
                Assert.Contains("Wysłano do drukarki etykiet: 2", Okna.Odpowiadaj(() => Menu(okno, "toolStripMenuItemPrzedrukEtykiet")));
            // The printer output is a single file in the drukarka_etykiet subfolder of the working
            // folder.
            string etykiety = File.ReadAllText(Directory.GetFiles(Path.Combine(folder, "drukarka_etykiet")).Single());
            // Carriage returns are stripped before comparing. PROMOCJA shows the promotion start
            // Od = Dzis+10. Mleko, whose shelf price equals the gazette price, expects the
            // PromocyjnaTaSamaCena template.
            Assert.Contains("--- PromocyjnaTaSamaCena\nMleko\nLaciate\nCENA: 3,99 zł\nPROMOCJA: " + Dzis.AddDays(10).ToString("yyyy-MM-dd"), etykiety.Replace("\r", ""));
            Assert.Contains("--- Promocyjna\nMaslo", etykiety.Replace("\r", ""));
            Assert.Contains("najniższa cena z 30 dni ----", etykiety);
        }

        [Fact]
        public void SprzedazIZaplanowaneDostawyWOkresiePromocji()
        {
            // Promotion runs from Dzis+10 to Dzis+20. The daily-sales period at Dzis+11 and the
            // first delivery at Dzis+12 fall inside it, and the second delivery at Dzis+40 falls
            // outside.
            new Common().MEAZapiszDoBazy(Gazetka("MEA-D1", Dzis.AddDays(3)), false);
            Start.Sql(Program.SqlConnOkresyDzienne, "INSERT INTO pliki (id,okres_start,okres_end,stan) VALUES (1,'" + Dzis.AddDays(11).ToString("yyyy-MM-dd") + " 00:00:00','" + Dzis.AddDays(11).ToString("yyyy-MM-dd") + " 00:00:00',0)");
            // Sales for Mleko are 5 pieces worth 19.95. The second row's EAN is in no gazette.
            Start.Sql(Program.SqlConnOkresyDzienne, "INSERT INTO pozycje_okresy (IdPlik,ean,itm8,ilosc,cena) VALUES (1,'5901234567890','123456',5,19.95),(1,'5900000000000','999',9,9)");
            Start.Sql(Program.SqlConnHPrice, "INSERT INTO pliki (id,numer,hasz,data,data_bl) VALUES (1,'D1','h','" + Dzis.ToString("yyyy-MM-dd") + " 00:00:00','" + Dzis.ToString("yyyy-MM-dd") + " 00:00:00')");
            Start.Sql(Program.SqlConnHPrice, "INSERT INTO pozycje (idPliku,itm8,termin,dlv,nrzamitm,itm8z) VALUES (1,'61234567','" + Dzis.AddDays(12).ToString("yyyy-MM-dd") + " 00:00:00',30,'Z1',''),(1,'61234568','" + Dzis.AddDays(40).ToString("yyyy-MM-dd") + " 00:00:00',30,'Z2','')");
            DataTable sprzedaz = null, dostawy = null;
            using (Zamawiacz okno = Otworz())
            {
                // Both report windows are opened from the gazette tab menu. Their grid data is
                // captured before each window is closed.
                Okna.Odpowiadaj(() => Menu(okno, "toolStripMenuItemPokazSprzedaz"), f => { sprzedaz = (DataTable)((DataGridView)f.Controls["dataGridView1"]).DataSource; f.Close(); });
                Okna.Odpowiadaj(() => Menu(okno, "zestawienieZaplanowanychDostawWWybranymOkresiePromocjiToolStripMenuItem"), f => { dostawy = (DataTable)((DataGridView)f.Controls["dataGridView1"]).DataSource; f.Close(); });
            }
            // Every gazette position is listed. Maslo has no sales in the period, so quantity and
            // value are 0. "0.##" under pl-PL prints 19.95 as 19,95.
            Assert.Equal(new[] { "61234567;5;19,95", "61234568;0;0" }, sprzedaz.Rows.Cast<DataRow>().Select(r => r["ITM8"] + ";" + Convert.ToDecimal(r["Sprzedaż"]).ToString("0.##") + ";" + Convert.ToDecimal(r["Wartość"]).ToString("0.##")));
            // Only the delivery dated inside the promotion period is listed.
            Assert.Equal(new[] { "61234567;Mleko;Z1" }, dostawy.Rows.Cast<DataRow>().Select(r => r["ITM8"] + ";" + r["Nazwa"] + ";" + r["Nr zamówienia"]));
        }

        [Fact]
        public void GazetkaJakoPdfIZamowienieZGazetki()
        {
            ClassDokMEA dm = Gazetka("MEA-P1", Dzis.AddDays(3));
            // Only Maslo gets COLI, so the generated order has one position.
            dm.pozycje[1].ilecoli = 4;
            new Common().MEAZapiszDoBazy(dm, false);
            string pdf = Path.Combine(folder, "MEA-P1.pdf");
            using (Zamawiacz okno = Otworz())
            using (Dialogi d = new Dialogi())
            {
                // One path is queued, for the save dialog of the PDF export.
                d.Pliki.Enqueue(pdf);
                Menu(okno, "toolStripMenuItemSaveAsPDF");
                // Generates an order from the selected gazette. Both the message and the order
                // grid's nrmea identify MEA-P1.
                Menu(okno, "wygenerujToolStripMenuItem");
                Assert.Contains("Utworzono zamówienie z gazetki MEA-P1", d.Komunikaty);
                Assert.Equal("4", Komorka(okno, "dataGridViewDoWyslania", "ilecoli"));
                Assert.Equal("MEA-P1", Komorka(okno, "dataGridViewZamowienia", "nrmea"));
            }
            // The two-position gazette fits on one PDF page.
            using (var p = UglyToad.PdfPig.PdfDocument.Open(pdf))
                Assert.Equal(1, p.NumberOfPages);
            // ilosc 80 = 4 COLI × 20 pieces (Maslo's sztCOLI).
            Assert.Equal("5907777000011;80", Start.Lista("SELECT ean||';'||ilosc FROM pozycje").Single());
        }

        // ---------- reguły odczytu ----------

        [Fact]
        public void UszkodzonaStronaPdf_PozycjaBezKolumnyDlvPoprawionaPrzezGetItem6()
        {
            // Without the legend the page is treated as damaged. The second block's fourth line
            // ends after TAK with a single number, so the delivery-days column is missing.
            string pdf = PdfGazetki(false, Blok("5901234567890", "Mleko UHT 1L", "123456 Laciate", "12 23% 2,50 zł 3,99 zł 21,5 61234567 TAK 30 1", "80"),
                Blok("5907777000011", "Ser", "Mlekpol", "10 5% 3,10 zł 4,99 zł 20,1 61234571 TAK 2", "40"));
            ClassDokMEA dok = null;
            // Text of page 1 is passed to the private AnalizujPDFMEA on a window that is never
            // shown. No message is expected.
            Assert.Empty(Okna.Odpowiadaj(() => dok = (ClassDokMEA)Okna.Wywolaj(new Zamawiacz(false), "AnalizujPDFMEA", PdfParser.PdfTextExtractor.pdfText(pdf, 1), pdf)));
            // The short block still gets its code and TAK, with TerminPrzyd 0, and its last number
            // 2 as lp.
            Assert.Equal(new[] { "1;61234567;TAK;30", "2;61234571;TAK;0" }, dok.pozycje.Select(p => p.lp + ";" + p.kodMEA + ";" + p.ProdSpec + ";" + p.TerminPrzyd));
        }

        [Fact]
        public void RegulyUkladowPozycjiUszkodzonegoPdf()
        {
            Zamawiacz z = new Zamawiacz(false);
            // Calls a private GetItemN with the block's lines and the item to fill. It returns the
            // item as filled by that layout.
            Func<string, string[], ClassItemMEA, ClassItemMEA> get = (m, d, i) => (ClassItemMEA)Okna.Wywolaj(z, m, d, i);
            Func<ClassItemMEA, string> opis = p => string.Join(";", p.lp, p.kodMEA, p.sztCOLI, p.vat, p.CenaZKNMEA, p.CenaSPBMEA, p.MarzaMEA, p.ProdSpec, p.TerminPrzyd, p.COLIpal, p.problem);
            string[] podstawowy = { "(5901234567890)", "Mleko\u0002 UHT", "123456 Laciate", "12 23% 2,50 zł 3,99 zł 21,5 61234567 TAK 30 1", "80" };
            ClassItemMEA it = (ClassItemMEA)Okna.Wywolaj(z, "GetItem2", new object[] { podstawowy });
            Assert.Equal("1;61234567;12;23;2,50;3,99;21,5;TAK;30;80;False", opis(it));
            Assert.Equal("5901234567890;Mleko UHT;123456;Laciate", string.Join(";", it.ean, it.nazwa, it.kodCAD, it.marka));
            // A four-line block lacks the price line, so GetItem2 marks the position as a problem.
            Assert.True(((ClassItemMEA)Okna.Wywolaj(z, "GetItem2", new object[] { new[] { "(5901234567890)", "Mleko", "Laciate", "80" } })).problem);

            // In this layout lp leads the fourth line and sztCOLI follows the code. A successful
            // read clears the problem flag the item started with.
            Assert.Equal("2;61234568;6;8;1,20;1,99;18,0;NIE;14;120;False", opis(get("GetItem3", new[] { "(1)", "Sok", "Tymbark", "2 61234568 6 8% 1,20 zł 1,99 zł 18,0 NIE 14", "120" }, new ClassItemMEA { problem = true })));
            // Prices are spread over separate lines in pairs. The expected values are the second
            // of each pair: 14,20, 22,99 and margin 21,4. lp 3 is the last number of the code
            // line.
            Assert.Equal("3;61234569;6;23;14,20;22,99;21,4;TAK;21;48;False", opis(get("GetItem4", new[] { "(1)", "Kawa", "777 Jacobs", "6 23%", "15,00 zł", "14,20 zł", "24,99 zł", "22,99 zł", "20,0", "21,4 61234569 TAK 21 3", "48" }, new ClassItemMEA())));
            // Prices and margin sit on one line, and the code, TAK/NIE, days and lp on the next.
            Assert.Equal("4;61234570;12;5;2,10;3,49;19,9;NIE;7;60;False", opis(get("GetItem5", new[] { "(1)", "Sok", "Tymbark", "12 5% 2,10 zł 3,49 zł 19,9", "61234570 NIE 7 4", "60" }, new ClassItemMEA())));
            // The item enters with the margin 20,1 as its code and 9 days. GetItem6 moves the code
            // to 61234571, resets days to 0 and takes lp 5 from the line end.
            it = get("GetItem6", new[] { "(1)", "Ser", "Mlekpol", "10 5% 3,10 zł 4,99 zł 20,1 61234571 TAK 5", "40" }, new ClassItemMEA { kodMEA = "20,1", TerminPrzyd = 9 });
            Assert.Equal("5;61234571;TAK;0", string.Join(";", it.lp, it.kodMEA, it.ProdSpec, it.TerminPrzyd));
            // A code value of "23" is replaced with the eight-digit number at the end of the name
            // line. The number in parentheses is not used.
            Assert.Equal("61234572", get("GetItem7", new[] { "(61234573)", "Chleb 61234572", "Oskroba" }, new ClassItemMEA { kodMEA = "23" }).kodMEA);
            // In this layout lp comes from the sixth line, "6", overriding the item's 9.
            Assert.Equal(6, get("GetItem8", new[] { "(1)", "Chleb", "Oskroba", "8 5% 1,00 zł 1,99 zł 20,0 61234574 TAK 3 9", "40", "6" }, new ClassItemMEA { lp = 9 }).lp);

            // Blok innego układu zostawia pozycję bez zmian.
            ClassItemMEA bez = new ClassItemMEA { lp = 7, kodMEA = "61234567" };
            // The basic block matches none of these layouts. Each method returns the item with
            // only lp and kodMEA set, the rest at defaults.
            foreach (string m in new[] { "GetItem3", "GetItem4", "GetItem5", "GetItem8" })
                Assert.Equal("7;61234567;0;0;0;0;0;;0;0;False", opis(get(m, podstawowy, bez)));
        }

        [Fact]
        public void RegulyKolumnArkuszaGazetki_BrakKolumnyCenyToProblem()
        {
            string xls = ArkuszGazetki("MEA-R1", 1);
            using (ExcelPackage p = new ExcelPackage(new FileInfo(xls)))
            {
                // The purchase-price header no longer reads "Cena zakupu netto". The column is
                // therefore not recognized, CenaZKNMEA stays 0 and problem becomes true.
                p.Workbook.Worksheets[1].Cells[3, 11].Value = "Cena zakupu";
                p.Save();
            }
            // AnalizujXLSMEA is looked up by its single string parameter, picking that one
            // overload.
            MethodInfo m = typeof(Zamawiacz).GetMethod("AnalizujXLSMEA", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null);
            ClassDokMEA dok = (ClassDokMEA)m.Invoke(new Zamawiacz(false), new object[] { xls });
            ClassItemMEA it = dok.pozycje.Single();
            // numer comes from A1, tytul from A2, RezerwacjaDo from E2 (Dzis+3), and r1 from the
            // row's rozrzut date (Dzis+9).
            Assert.Equal("MEA-R1;Czerwcowe okazje;" + Dzis.AddDays(3).ToString("yyyy-MM-dd") + ";" + Dzis.AddDays(9).ToString("yyyy-MM-dd"), string.Join(";", dok.numer, dok.tytul, dok.RezerwacjaDo.ToString("yyyy-MM-dd"), dok.r1.ToString("yyyy-MM-dd")));
            // kodCAD comes from the parallel-code column (112233), and VAT 0.23 is read as 23.
            Assert.Equal("1;61000001;61000001;112233;23;0;3,49;True", string.Join(";", it.lp, it.itm8, it.kodMEA, it.kodCAD, it.vat, it.CenaZKNMEA, it.CenaSPBMEA, it.problem));
        }

        [Fact]
        public void RegulyOpisowPozycji_CsvMhtIZdjeciaZArkuszaFotoInfo()
        {
            Zamawiacz z = new Zamawiacz(false);
            // Each parser gets a fresh gazette, because the methods write descriptions into the
            // positions they match.
            Func<ClassDokMEA> dok = () => Gazetka("MEA-O1", Dzis);
            string csv = Path.Combine(folder, "opisy.csv");
            // CSV in code page 1250, with positions matched by the code in field 4. The second row
            // has empty Limit and Uwagi fields.
            File.WriteAllText(csv, "1;1;x;61234567;x;x;Gratis;x;5;10;Uwaga A;Stojak\r\n2;2;x;61234568;x;x;Gratis;x;3;;;Stojak\r\n", System.Text.Encoding.GetEncoding(1250));
            object[] a = { csv, dok() };
            // The document travels in the argument array and is read back from a[1] after the
            // call.
            Okna.Wywolaj(z, "DodajOpisy2", a);
            ClassDokMEA d2 = (ClassDokMEA)a[1];
            Assert.Equal("Forma Promocji:\rGratis\r\rMinimalne zamówienie: 5\rLimit: 10\r\rUwagi:\rUwaga A\r\rOznaczenia przy półce:\rStojak", d2.pozycje[0].GazetkaOpis);
            // With an empty Uwagi field the second position still shows "Uwaga A" from the row
            // above, and its Limit line is left out.
            Assert.Equal("Forma Promocji:\rGratis\r\rMinimalne zamówienie: 3\r\rUwagi:\rUwaga A\r\rOznaczenia przy półce:\rStojak", d2.pozycje[1].GazetkaOpis);
            // MinCOLI is the minimum-order field: 5 and 3.
            Assert.Equal(new[] { 5, 3 }, d2.pozycje.Select(p => p.MinCOLI));

            string mht = Path.Combine(folder, "opisy.mht");
            // The first row's notes cell spans two rows, so the second row has one cell fewer.
            // Both positions expect the same notes section.
            File.WriteAllText(mht, "<tr><td>1</td><td>1</td><td>x</td><td>61234567</td><td>x</td><td>x</td><td>Gratis</td><td>x</td><td>2</td><td></td><td rowspan=3D2 class=x>Wspólna</td><td>Stojak</td><td>x</td><td>x</td></tr>"
                + "<tr><td>2</td><td>2</td><td>x</td><td>61234568</td><td>x</td><td>x</td><td>Rabat</td><td>x</td><td>1</td><td></td><td>Stojak</td><td>x</td><td>x</td></tr>", System.Text.Encoding.GetEncoding(1250));
            a = new object[] { mht, dok() };
            Okna.Wywolaj(z, "DodajOpisyMHT", a);
            // The third section of each description, split on the double \r, is compared.
            Assert.Equal(new[] { "Uwagi:\r<td rowspan=3D2 class=x>Wspólna", "Uwagi:\r<td rowspan=3D2 class=x>Wspólna" }, ((ClassDokMEA)a[1]).pozycje.Select(p => p.GazetkaOpis.Split(new[] { "\r\r" }, StringSplitOptions.None)[2]));

            string foto = Plik("foto.xlsx", p =>
            {
                // Column 9 of the import sheet holds "0", the only cell written there.
                p.Workbook.Worksheets.Add("import telnoren").Cells[1, 9].Value = "0";
                ExcelWorksheet ws = p.Workbook.Worksheets.Add("foto-info");
                // Row 2 of foto-info describes Maslo by itm8 61234568. Margin 0,19 is printed as
                // 19,00%.
                object[] w = { "61234568", "5907777000011", "", "Maslo", "200g", "", "", "", "", "5,10", "7,49", "0,19" };
                for (int k = 0; k < w.Length; k++)
                    ws.Cells[2, k + 1].Value = w[k];
                string png = Path.Combine(folder, "f1.png");
                new System.Drawing.Bitmap(8, 8).Save(png);
                // The 8×8 picture is anchored at zero-based row 1, column 2, i.e. the same row as
                // the Maslo data. It is attached to that position.
                ws.Drawings.AddPicture("f1", new FileInfo(png)).SetPosition(1, 0, 2, 0);
            });
            a = new object[] { foto, dok() };
            // Reading the foto-info sheet must raise no dialog.
            Assert.Empty(Okna.Odpowiadaj(() => Okna.Wywolaj(z, "DodajOpisyXlS_20180529", a)));
            ClassItemMEA maslo = ((ClassDokMEA)a[1]).pozycje[1];
            Assert.Equal("FOTOINFO\rMaslo\r200g\rC.zakupu: 5,10\rC.półkowa: 7,49\rMarża: 19,00%\r", maslo.GazetkaOpis);
            // The anchored picture is attached to Maslo as its only image.
            Assert.Single(maslo.Obrazki);
        }

        // ---------- pomocnicze ----------

        static Zamawiacz Otworz()
        {
            Zamawiacz okno = new Zamawiacz(false);
            okno.Show();
            // Processes pending window messages so the window is ready before handlers are
            // invoked.
            Application.DoEvents();
            return okno;
        }

        /// <summary>
        /// Wywołuje obsługę przycisku okna z plikami do okien wyboru plików; dokument MEA (i inne okna) trafiają do obsluga,
        /// dokument jest potem zamykany. Zwraca komunikaty.
        /// </summary>
        static List<string> Importuj(Zamawiacz okno, string handler, Action<Form> obsluga, params string[] pliki)
        {
            // Queued paths are handed out in order to the file dialogs that the handler opens.
            using (Dialogi d = new Dialogi())
            {
                foreach (string p in pliki)
                    d.Pliki.Enqueue(p);
                // The document window is closed after the callback so the clicked handler can
                // return. Other windows must be closed by the callback itself, as the online test
                // does.
                d.Obsluga = f => { obsluga(f); if (f is SkanowanieWithPDF) f.Close(); };
                Okna.Kliknij(okno, handler);
                return d.Komunikaty;
            }
        }

        static string Komorka(Zamawiacz okno, string grid, string kolumna)
        {
            // Reads only the first row, so callers rely on the gazette under test being first.
            return ((DataGridView)Okna.Kontrolka(okno, grid)).Rows[0].Cells[kolumna].Value.ToString();
        }

        static void Menu(Zamawiacz okno, string pozycja)
        {
            ((TabControl)Okna.Kontrolka(okno, "tabControl1")).SelectedTab = (TabPage)Okna.Kontrolka(okno, "tabPageGazetki");
            // Lets the tab switch be processed before the context-menu item is clicked by name.
            Application.DoEvents();
            Okna.Pole<ContextMenuStrip>(okno, "contextMenuStripGazetki").Items[pozycja].PerformClick();
        }

        static ClassDokMEA ZHistorii(string numer)
        {
            // Finds the history id by number, then loads the document through a window that is
            // never shown.
            int id = new Common().MEAJestWBazie(numer);
            return (ClassDokMEA)Okna.Wywolaj(new Zamawiacz(false), "OpenMEAZBazyDok", id);
        }

        /// <summary>Gazetka z dwiema pozycjami: promocja za 10-20 dni, pierwszy rozrzut za 10 dni.</summary>
        static ClassDokMEA Gazetka(string numer, DateTime rezerwacja)
        {
            // Promotion runs from Dzis+10 to Dzis+20 with the first rozrzut at Dzis+10.
            // Reservation is the caller's date.
            ClassDokMEA dm = new ClassDokMEA { numer = numer, tytul = "Test", Od = Dzis.AddDays(10), Do = Dzis.AddDays(20), RezerwacjaDo = rezerwacja, r1 = Dzis.AddDays(10) };
            // Mleko carries kodCAD and 12 pieces per COLI, which the order-quantity checks
            // multiply by.
            dm.pozycje.Add(new ClassItemMEA { lp = 1, ean = "5901234567890", itm8 = "61234567", kodMEA = "61234567", kodCAD = "123456", nazwa = "Mleko", marka = "Laciate", sztCOLI = 12, COLIpal = 80, vat = 23, CenaZKNMEA = 2.5m, CenaSPBMEA = 3.99m });
            dm.pozycje.Add(new ClassItemMEA { lp = 2, ean = "5907777000011", itm8 = "61234568", kodMEA = "61234568", nazwa = "Maslo", marka = "Mlekovita", sztCOLI = 20, COLIpal = 60, vat = 5, CenaZKNMEA = 5.1m, CenaSPBMEA = 7.49m });
            return dm;
        }

        static string[] Blok(string ean, params string[] linie)
        {
            // Wraps the EAN in parentheses as the first line and appends the EAN split 1-6-6 as
            // the last. For example, "5901234567890" ends as "5 901234 567890".
            return new[] { "(" + ean + ")" }.Concat(linie).Concat(new[] { ean.Substring(0, 1) + " " + ean.Substring(1, 6) + " " + ean.Substring(7) }).ToArray();
        }

        /// <summary>
        /// Strona gazetki MEA w PDF (linie w kolejności strumienia): nagłówek, terminy rozrzutów, z legendą (pionowy napis
        /// "Legenda") albo bez niej (strona uszkodzona), bloki pozycji i stopka.
        /// </summary>
        string PdfGazetki(bool legenda, params string[][] bloki)
        {
            // Header lines in stream order. Promotion and rozrzut dates use dd-MM-yyyy, while the
            // reservation line uses yyyy-MM-dd.
            List<string> linie = new List<string> { "Gazetka promocyjna", "Numer", "MEA-2405", "Od", Dzis.AddDays(10).ToString("dd-MM-yyyy"), "Do", Dzis.AddDays(20).ToString("dd-MM-yyyy"), "Majowe okazje", "1/1",
                "Zamówienia tylko informatycznie do " + Dzis.AddDays(3).ToString("yyyy-MM-dd"), "Terminy Przygotowania Rozrzutów:",
                Dzis.AddDays(10).ToString("dd-MM-yyyy") + " " + Dzis.AddDays(13).ToString("dd-MM-yyyy"), "poniedziałek czwartek" };
            if (legenda)
                linie.AddRange("Legenda".Select(c => c.ToString()));
            foreach (string[] b in bloki)
                linie.AddRange(b);
            // Eight footer lines follow the position blocks.
            for (int i = 1; i <= 8; i++)
                linie.Add("Uwagi " + i);
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            // The font is read from the system font folder, so the file must exist where the tests
            // run.
            PdfDocumentBuilder.AddedFont font = builder.AddTrueTypeFont(File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf"));
            PdfPageBuilder page = builder.AddPage(595, 842);
            // Each line goes 10 points lower, starting at y 830 on an A4-sized page (595×842).
            for (int i = 0; i < linie.Count; i++)
                page.AddText(linie[i], 8, new PdfPoint(20, 830 - i * 10), font);
            // A GUID in the name keeps each generated PDF distinct.
            string plik = Path.Combine(folder, "gazetka_" + Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllBytes(plik, builder.Build());
            return plik;
        }

        /// <summary>
        /// Arkusz gazetki MEA (układ AnalizujXLSMEA): numer, nagłówek z datami, wiersz nagłówków kolumn i n pozycji
        /// (kody 6100000i, EAN 590000000000i).
        /// </summary>
        string ArkuszGazetki(string numer, int n, string plik = null)
        {
            // Without an explicit path the workbook is numer.xlsx in the working folder.
            return Plik(plik ?? numer + ".xlsx", p =>
            {
                ExcelWorksheet ws = p.Workbook.Worksheets.Add("MEA");
                ws.Cells[1, 1].Value = numer;
                ws.Cells[1, 2].Value = "Data rozpoczęcia promocji";
                // Row 2 holds the title, promotion start and end, an empty cell and the
                // reservation date in column E.
                object[] naglowek = { "Czerwcowe okazje", Dzis.AddDays(10).ToString("yyyy-MM-dd"), Dzis.AddDays(20).ToString("yyyy-MM-dd"), "", Dzis.AddDays(3).ToString("yyyy-MM-dd") };
                for (int k = 0; k < naglowek.Length; k++)
                    ws.Cells[2, k + 1].Value = naglowek[k];
                string[] kolumny = { "Lp", "Data rozrzutu 1", "Kod Itm8 równoległy", "EAN", "Kod Itm8", "Itm8 Opis", "Itm8 Marka", "Ilość opakowań na palecie", "Ilość sztuk w opakowaniu", "Stawka VAT", "Cena zakupu netto", "Cena półkowa", "Marża sklepu", "Gwarantowana ilość dni terminu" };
                for (int k = 0; k < kolumny.Length; k++)
                    ws.Cells[3, k + 1].Value = kolumny[k];
                for (int i = 1; i <= n; i++)
                {
                    // Row i gets rozrzut Dzis+9, EAN "59000000000" plus i as two digits (i=1 gives
                    // 5900000000001), itm8 61000000+i, and VAT as the fraction 0.23.
                    object[] w = { i, Dzis.AddDays(9).ToString("yyyy-MM-dd"), 112233, "59000000000" + i.ToString("00"), 61000000 + i, "Towar " + i, "Marka", 50, 6, 0.23, 2.5, 3.49, 20.1, 30 };
                    for (int k = 0; k < w.Length; k++)
                        ws.Cells[3 + i, k + 1].Value = w[k];
                }
            });
        }

        string Plik(string nazwa, Action<ExcelPackage> wypelnij)
        {
            // Rooted paths, such as the fixture data folder, are used as given. Others go into the
            // working folder.
            string plik = Path.IsPathRooted(nazwa) ? nazwa : Path.Combine(folder, nazwa);
            // Creates nested folders such as mea/12345 before saving.
            Directory.CreateDirectory(Path.GetDirectoryName(plik));
            using (ExcelPackage p = new ExcelPackage())
            {
                wypelnij(p);
                p.SaveAs(new FileInfo(plik));
            }
            return plik;
        }
    }
}
