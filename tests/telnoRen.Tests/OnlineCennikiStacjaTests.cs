/*
 * Tests three groups of windows against the fixture server and the program's databases.
 * OnlineDownload lists and fetches files from a device's online repository. The Cenniki price-list
 * editor is reached both directly and from the REAPPRO module. InwentaryzacjaStacjaPaliw compares
 * station stock with goods receipts. Device identity is set through static Parametry and Program
 * fields, modal windows are answered by a Dialogi timer or handed to a callback, and barcodes
 * drawn into grid cells are read back with ZXing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PriceChecker.Okna;
using PriceChecker.Okna.EksportImport;
using PriceChecker.UserControls;
using Transmisja;
using Xunit;
using ZXing;

namespace telnoRen.Tests
{
    [Collection("Program")]
    public class OnlineCennikiStacjaTests : IClassFixture<Serwer>
    {
        readonly Serwer S;
        public OnlineCennikiStacjaTests(Serwer s) { S = s; }

        /// <summary>
        /// Sets the static identity fields these tests vary: PDV number 12345, the device serial as
        /// FirmaIdentyfikator, and the online upload switch. Tests that need another PDV overwrite
        /// APISPDV afterwards.
        /// </summary>
        void Urzadzenie(string sn)
        {
            Parametry.APISPDV = "12345";
            Program.FirmaIdentyfikator = sn;
            Program.UploadOnlinePHP = true;
        }

        // ---------- OnlineDownload ----------

        [Fact]
        public void ListaOnlinePokazujePlikiRepozytorium_PobranyPlikJestCaly()
        {
            string dane = S.Dane;
            // klienci.txt on the server maps a device serial to a PDV number. The files in
            // storage/telnoren_ftp/<PDV> form that device's repository.
            File.WriteAllText(Path.Combine(dane, "klienci.txt"), "SN-TEST-1;12345\n");
            string repo = Directory.CreateDirectory(Path.Combine(dane, "storage", "telnoren_ftp", "12345")).FullName;
            // 300000 bytes of random data with seed 7, so runs repeat exactly. The size and
            // randomness let the test catch a download that is cut short or altered.
            byte[] tresc = new byte[300000];
            new Random(7).NextBytes(tresc);
            File.WriteAllBytes(Path.Combine(repo, "doc_zam_T1.txt"), tresc);
            File.WriteAllText(Path.Combine(repo, "doc_zam_T2.txt"), "dokument");
            File.WriteAllText(Path.Combine(repo, "doc_inw_T1.txt"), "inwentura");
            string lokalny = Path.Combine(dane, "kolektor.txt");

            Urzadzenie("SN-TEST-1");
            // The doc_zam prefix filters the listing, so doc_inw_T1 must not appear. The grid
            // shows each file by the rest of its name, T1 and T2.
            using (OnlineDownload okno = new OnlineDownload(lokalny, "", "doc_zam", "Pobieranie dokumentu"))
            {
                okno.Show();
                ((Button)okno.Controls["buttonGetFilesList"]).PerformClick();
                DataGridView grid = (DataGridView)okno.Controls["dataGridViewPliki"];
                Assert.Equal(new[] { "T1", "T2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["alias"].Value.ToString()).OrderBy(a => a));
                Assert.Equal("Pobierz", ((DataGridViewLinkColumn)grid.Columns["komenda"]).Text);

                // The current cell selects T1, the large file, before Pobierz is clicked.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["alias"].Value.ToString() == "T1").Cells["alias"];
                ((Button)okno.Controls["buttonPobierz"]).PerformClick();
                // Waits up to about 10 s for the window to close itself with OK. After that the
                // local file must equal the served bytes.
                Okna.Czekaj(() => okno.DialogResult == DialogResult.OK);
                Assert.Equal(tresc, File.ReadAllBytes(lokalny));
            }
        }

        [Fact]
        public void DokumentZRepozytoriumJestPobieranyIImportowanyWOknieZamowien()
        {
            string folder = Start.Polacz();
            File.WriteAllText(Path.Combine(S.Dane, "klienci.txt"), "SN-TEST-3;54321\n");
            string repo = Directory.CreateDirectory(Path.Combine(S.Dane, "storage", "telnoren_ftp", "54321")).FullName;
            // ZapiszDokumentXml writes an order document with the given description. Importing it
            // must give a quantity of 36 for 5901234123457.
            ZamowieniaTests.ZapiszDokumentXml(Path.Combine(repo, "doc_zam_T3.txt"), "Gazetka online");

            Urzadzenie("SN-TEST-3");
            Parametry.APISPDV = "54321";
            Parametry.TrybTransmisji = enumTrybTransmisji.FTP;
            Program.NazwaKolektor = Path.Combine(folder, "pobrane.txt");
            List<string> komunikaty;
            using (Zamowienia okno = new Zamowienia())
            {
                okno.Show();
                // The OnlineDownload window opens modally, so Dialogi hands it to this callback.
                // BeginInvoke queues the clicks on the window's own message loop instead of
                // running them inside the timer tick.
                komunikaty = Okna.Odpowiadaj(() => Okna.Kliknij(okno, "linkLabelGetSingleDoc_Click"), f => f.BeginInvoke(new Action(() =>
                {
                    ((Button)f.Controls["buttonGetFilesList"]).PerformClick();
                    DataGridView grid = (DataGridView)f.Controls["dataGridViewPliki"];
                    grid.CurrentCell = grid.Rows[0].Cells["alias"];
                    ((Button)f.Controls["buttonPobierz"]).PerformClick();
                })));
            }
            Assert.Equal(new[] { "Zaimportowano zamówienie\nGazetka online" }, komunikaty);
            Assert.Equal(36m, Convert.ToDecimal(new SQLiteCommand("SELECT ilosc FROM pozycje WHERE ean='5901234123457'", Program.SqlConnZamowienia).ExecuteScalar()));
        }

        [Fact]
        public void UrzadzenieSpozaRepozytoriumDostajeKomunikat_BezPdvListaNieJestPobierana()
        {
            string dane = S.Dane;
            // Only SN-INNY is registered, so SN-TEST-2 must get the not-available message and an
            // empty list.
            File.WriteAllText(Path.Combine(dane, "klienci.txt"), "SN-INNY;12345\n");

            Urzadzenie("SN-TEST-2");
            using (Dialogi dialogi = new Dialogi())
            using (OnlineDownload okno = new OnlineDownload(Path.Combine(dane, "kolektor.txt"), "", "doc_inw", "Pobieranie inwentury"))
            {
                okno.Show();
                ((Button)okno.Controls["buttonGetFilesList"]).PerformClick();
                Assert.Contains("niedostępna dla tego urządzenia", dialogi.Komunikaty.Single());
                Assert.Equal(0, ((DataGridView)okno.Controls["dataGridViewPliki"]).Rows.Count);

                // With no PDV set, the list request must not reach the server. The server's
                // request log keeps its line count and no second message appears.
                Parametry.APISPDV = "";
                int zapytania = File.ReadAllLines(Path.Combine(dane, "requests.log")).Length;
                ((Button)okno.Controls["buttonGetFilesList"]).PerformClick();
                Assert.Equal(zapytania, File.ReadAllLines(Path.Combine(dane, "requests.log")).Length);
                Assert.Single(dialogi.Komunikaty);
            }
        }

        // ---------- Cenniki ----------

        [Fact]
        public void CennikJestDodawanyZapisywanyIUsuwany_ZModuluREAPPRO()
        {
            Start.Polacz();
            Parametry.UseSkin = false;
            string nazwa = null;
            using (Zamawiacz z = new Zamawiacz(true))
            using (Dialogi d = new Dialogi())
            {
                z.Show();
                // The Cenniki window opens modally, so the callback handles it in two passes told
                // apart by nazwa. On the first pass (null) it adds and fills one row; on the
                // second it records the saved row's name and deletes the row. Both passes end with
                // the exit picture, which saves, and then close the window.
                d.Obsluga = f => f.BeginInvoke(new Action(() =>
                {
                    Cenniki okno = (Cenniki)f;
                    if (nazwa == null)
                    {
                        Okna.Kliknij(okno, "pictureBoxAdd_Click");
                        Wypelnij(Wiersze(okno).Single(), "Cennik dostawcy", "A", "D");
                    }
                    else
                    {
                        nazwa = Wiersze(okno).Single().textBoxNazwa.Text;
                        ((Button)Wiersze(okno)[0].Controls["buttonUsun"]).PerformClick();
                    }
                    Okna.Kliknij(okno, "pictureBoxExit_Click");
                    Okna.Kliknij(okno, "pictureBoxClose_Click");
                }));
                Button cenniki = Okna.Pole<Button>(z, "button1");
                Assert.True(cenniki.Visible);
                Assert.Equal("Cenniki", cenniki.Text);
                cenniki.PerformClick();
                // The first save must store the list under Id 1 with its name and column letters.
                Assert.Equal(new[] { "1|Cennik dostawcy|A|D" }, CennikiWBazie());
                nazwa = "";
                cenniki.PerformClick();
            }
            Assert.Equal("Cennik dostawcy", nazwa);
            Assert.Empty(CennikiWBazie());
        }

        [Fact]
        public void NiepoprawnyCennikNieJestZapisywany_UsuniecieNumerujePozostale()
        {
            Start.Polacz();
            using (Dialogi dialogi = new Dialogi())
            using (Cenniki okno = new Cenniki())
            {
                okno.Show();
                Okna.Kliknij(okno, "pictureBoxAdd_Click");
                // Two invalid rows: one without a name and one whose EAN column is the digit 1.
                // Saving must report both in this order, write nothing, and leave one row in the
                // window.
                Wypelnij(Wiersze(okno)[0], "", "A", "B");
                Okna.Kliknij(okno, "pictureBoxAdd_Click");
                Wypelnij(Wiersze(okno)[0], "Cennik 1", "1", "B");
                Okna.Kliknij(okno, "pictureBoxExit_Click");
                Assert.Equal(new[] { "Wpisz nazwę cennika", "Kolumna EAN cennika Cennik 1 musi być literą kolumny (np. A)" }, dialogi.Komunikaty);
                Assert.Single(Wiersze(okno));
                Assert.Empty(CennikiWBazie());

                Wypelnij(Wiersze(okno)[0], "Cennik 1", "A", "B");
                Okna.Kliknij(okno, "pictureBoxAdd_Click");
                Wypelnij(Wiersze(okno)[1], "Cennik 2", "B", "C");
                Okna.Kliknij(okno, "pictureBoxAdd_Click");
                Wypelnij(Wiersze(okno)[2], "Cennik 3", "AB", "AC");
                Okna.Kliknij(okno, "pictureBoxExit_Click");
                // After the first save, Cennik 1 gets price column D and the second row, Cennik 2,
                // is deleted. The next save is expected to renumber the rest, so Cennik 3 ends up
                // with Id 2.
                Wypelnij(Wiersze(okno)[0], "Cennik 1", "A", "D");
                ((Button)Wiersze(okno)[1].Controls["buttonUsun"]).PerformClick();
                Okna.Kliknij(okno, "pictureBoxExit_Click");
            }
            Assert.Equal(new[] { "1|Cennik 1|A|D", "2|Cennik 3|AB|AC" }, CennikiWBazie());
        }

        // ---------- InwentaryzacjaStacjaPaliw ----------

        [Fact]
        public void InwentaryzacjaStacjiZWybranejPZIDokumentowStacji_SumujeIlosciPZ_StanIFlagiZDokumentow()
        {
            Start.Polacz();
            // Worked example. The PZ document holds 2 + 1 = 3 of 5901234123457 and 2 of 40123455.
            // Each of the two station documents holds StanMag 7 and 4, and the expected stansp is
            // 7 and 4, not their sums. roznica is staninw minus stansp (3 - 7 = -4), and wartosc
            // is roznica times 3, the sixth argument of DodajPozycje, giving -12. 40123455 appears
            // only in the PZ, so its flags are N|T and its wartosc is 2 × 3 = 6.
            Program.StacjaPaliw = true;
            ClassDokumentSp pz = new Common().UtworzDokumntSp(DateTime.Today, DateTime.Today, enumTypZamowienia.Standardowe, "PZ stacji", 0);
            pz.DodajPozycje(new ClassItem { EAN = "5901234123457" }, 2, 1, "", "", 3, 4, 23);
            pz.DodajPozycje(new ClassItem { EAN = "5901234123457" }, 1, 1, "", "", 3, 4, 23);
            pz.DodajPozycje(new ClassItem { EAN = "40123455" }, 2, 1, "", "", 3, 4, 23);
            foreach (string opis in new[] { "Stan stacji 1", "Stan stacji 2" })
            {
                ClassDokumentSp sp = new Common().UtworzDokumntSp(DateTime.Today, DateTime.Today, enumTypZamowienia.Standardowe, opis, 0);
                sp.DodajPozycje(new ClassItem { EAN = "5901234123457", StanMag = 7 }, 0, 1, "", "", 3, 4, 23);
                sp.DodajPozycje(new ClassItem { EAN = "5900000000008", StanMag = 4 }, 0, 1, "", "", 3, 4, 23);
            }
            List<string> wiersze = null;
            int braki = 0, brakiZeskanowane = 0;
            string kod = null;
            using (Zamowienia okno = new Zamowienia())
            {
                okno.Show();
                DataGridView dokumenty = Okna.Pole<DataGridView>(okno, "dataGridViewStacjaPaliw");
                // Selects every station document, so the inventory window receives all of them.
                dokumenty.SelectAll();
                Okna.Odpowiadaj(() => Okna.Kliknij(okno, "InwentaryzacjaSPToolStripMenuItem_Click"), f => f.BeginInvoke(new Action(() =>
                {
                    DataGridView grid = (DataGridView)f.Controls["dataGridView1"];
                    // Each row becomes ean|sp|pz|staninw|stansp|roznica|wartosc, and the rows are
                    // sorted so the check does not depend on grid order.
                    wiersze = grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", new[] { "ean", "sp", "pz" }.Select(k => r.Cells[k].Value.ToString())
                        .Concat(new[] { "staninw", "stansp", "roznica", "wartosc" }.Select(k => Convert.ToDecimal(r.Cells[k].Value).ToString())))).OrderBy(w => w).ToList();
                    // The img cell holds a barcode bitmap that must decode back to the row's EAN.
                    kod = Odczytaj(grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["ean"].Value.ToString() == "5901234123457").Cells["img"].Value).Text;
                    ((RadioButton)f.Controls["radioButtonBraki"]).Checked = true;
                    braki = grid.Rows.Count;
                    ((RadioButton)f.Controls["radioButtonBrakiZeskanowane"]).Checked = true;
                    brakiZeskanowane = grid.Rows.Count;
                    f.Close();
                })));
            }
            Assert.Equal(new[] { "40123455|N|T|2|0|2|6", "5900000000008|T|N|0|4|-4|-12", "5901234123457|T|T|3|7|-4|-12" }, wiersze);
            Assert.Equal("5901234123457", kod);
            Assert.Equal(2, braki);
            Assert.Equal(1, brakiZeskanowane);
        }

        [Fact]
        public void InwentaryzacjaStacjiPokazujeWidokiZKodami_ZapisujePlikiCsv()
        {
            // A Guid-named temp folder receives the six exported CSV files.
            string katalog = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "telnoRen_" + Guid.NewGuid().ToString("N"))).FullName;
            using (Dialogi dialogi = new Dialogi())
            using (InwentaryzacjaStacjaPaliw okno = new InwentaryzacjaStacjaPaliw(TabelaStacji()))
            {
                okno.Show();
                DataGridView grid = (DataGridView)okno.Controls["dataGridView1"];
                Assert.Equal(4, grid.Rows.Count);
                Assert.Equal("Dane ze stacji", grid.Columns["sp"].HeaderText);
                Assert.Equal("5901234123457", Odczytaj(grid.Rows[0].Cells["img"].Value).Text);

                // The roznica values in TabelaStacji are 1, -2, -3 and 0. That gives two
                // shortfalls, one surplus, one match and four rows in all, and BrakiZeskanowane
                // keeps one of the shortfalls.
                foreach (var (widok, wiersze) in new[] { ("radioButtonBraki", 2), ("radioButtonBrakiZeskanowane", 1), ("radioButtonNadwyzki", 1), ("radioButtonZgodnosci", 1), ("radioButtonWszystkie", 4) })
                {
                    ((RadioButton)okno.Controls[widok]).Checked = true;
                    Assert.Equal(wiersze, grid.Rows.Count);
                }

                // Each export asks for a file path, which Dialogi answers from Pliki. The file is
                // read in code page 1250 and must hold the header plus the matching rows, for
                // example 3 rows flagged pz T and 3 flagged sp T.
                foreach (var (eksport, wiersze) in new[] { ("eksportAllToolStripMenuItem", 4), ("eksportPZoolStripMenuItem", 3), ("eksportSPToolStripMenuItem", 3),
                    ("eksportNadwyzkitoolStripMenuItem", 1), ("eksportBrakowtoolStripMenuItem", 2), ("eksportZgodnoscitoolStripMenuItem", 1) })
                {
                    string plik = Path.Combine(katalog, eksport + ".csv");
                    dialogi.Pliki.Enqueue(plik);
                    Okna.Kliknij(okno, eksport + "_Click");
                    string[] linie = File.ReadAllLines(plik, Encoding.GetEncoding(1250));
                    Assert.Equal("sp;pz;ean;nazwa;marka;cena zakupu;stansp;staninw;roznica;wartosc", linie[0]);
                    Assert.Equal(wiersze, linie.Length - 1);
                }
                // Each of the six exports must end with the same confirmation message.
                Assert.Equal(Enumerable.Repeat("Zapisano dane inwentaryzacji", 6), dialogi.Komunikaty);
                Assert.Contains("Olej napędowy", File.ReadAllText(Path.Combine(katalog, "eksportAllToolStripMenuItem.csv"), Encoding.GetEncoding(1250)));
            }
        }

        [Fact]
        public void PodsumowanieLiczyCalaTabeleWgZnakuWartosci_KodWgPostaciEan_PustyEksportBezPliku()
        {
            DataTable dt = TabelaStacji();
            // Removing the fourth, zero-difference row leaves one surplus worth 5 and two
            // shortfalls of -3 and -6, totalling -9. Compensation is 5 - 9 = -4, and the amounts
            // use the current culture's "0.00" format, as the expected text builds them.
            dt.Rows.RemoveAt(3);
            using (Dialogi dialogi = new Dialogi())
            using (InwentaryzacjaStacjaPaliw okno = new InwentaryzacjaStacjaPaliw(dt))
            {
                okno.Show();
                Label podsumowanie = (Label)okno.Controls["labelPodsumowanie"];
                Assert.Equal("  Ilosć pozycji: 3    Nadwyżki: " + 5m.ToString("0.00") + " (1)    Braki: " + (-9m).ToString("0.00") + " (2)    Kompensacja: " + (-4m).ToString("0.00"), podsumowanie.Text);
                ((RadioButton)okno.Controls["radioButtonNadwyzki"]).Checked = true;
                Assert.Equal("  Ilosć pozycji: 1    Nadwyżki: " + 5m.ToString("0.00") + " (1)", podsumowanie.Text);

                DataGridView grid = (DataGridView)okno.Controls["dataGridView1"];
                ((RadioButton)okno.Controls["radioButtonWszystkie"]).Checked = true;
                // The test expects CODE_128 both for ABC-123, which contains letters, and for the
                // 8-digit 40123455.
                Assert.Equal(BarcodeFormat.CODE_128, Odczytaj(grid.Rows[1].Cells["img"].Value).BarcodeFormat);
                Assert.Equal("40123455", Odczytaj(grid.Rows[2].Cells["img"].Value).Text);
                Assert.Equal(BarcodeFormat.CODE_128, Odczytaj(grid.Rows[2].Cells["img"].Value).BarcodeFormat);

                // With the zero-difference row gone, the match export has no rows, so it only
                // reports that and writes no file.
                Okna.Kliknij(okno, "eksportZgodnoscitoolStripMenuItem_Click");
                Assert.Equal(new[] { "Brak pozycji wg wybranego kryterium" }, dialogi.Komunikaty);
            }

            DataTable krotki = TabelaStacji();
            // A one-digit EAN must give a blank 240×50 bitmap that decodes to nothing.
            krotki.Rows[0]["ean"] = "7";
            using (InwentaryzacjaStacjaPaliw okno = new InwentaryzacjaStacjaPaliw(krotki))
            {
                okno.Show();
                Bitmap pusty = (Bitmap)((DataGridView)okno.Controls["dataGridView1"]).Rows[0].Cells["img"].Value;
                Assert.Equal(new Size(240, 50), pusty.Size);
                Assert.Null(new BarcodeReader().Decode(pusty));
            }
        }

        // ---------- pomocnicze ----------

        static DataTable TabelaStacji()
        {
            // Sample rows where wartosc is roznica times cena zakupu: 1 × 5, -2 × 1.5, -3 × 2 and
            // 0 × 4. The sp and pz flags give three rows each for the SP and PZ exports.
            DataTable dt = new DataTable();
            foreach (string k in new[] { "sp", "pz", "ean", "nazwa", "marka" })
                dt.Columns.Add(k, typeof(string));
            foreach (string k in new[] { "cena zakupu", "stansp", "staninw", "roznica", "wartosc" })
                dt.Columns.Add(k, typeof(decimal));
            dt.Rows.Add("T", "T", "5901234123457", "Olej napędowy", "Orlen", 5m, 10m, 11m, 1m, 5m);
            dt.Rows.Add("T", "T", "ABC-123", "Płyn do spryskiwaczy", "K2", 1.5m, 4m, 2m, -2m, -3m);
            dt.Rows.Add("T", "N", "40123455", "Baton", "Mars", 2m, 3m, 0m, -3m, -6m);
            dt.Rows.Add("N", "T", "5900000000008", "Kawa", "Jacobs", 4m, 0m, 0m, 0m, 0m);
            return dt;
        }

        /// <summary>
        /// Reads the barcode from a grid cell's bitmap with ZXing.
        /// </summary>
        static Result Odczytaj(object obraz)
        {
            return new BarcodeReader().Decode((Bitmap)obraz);
        }

        static List<string> CennikiWBazie()
        {
            List<string> wynik = new List<string>();
            // Returns each price list as Id|nazwa|kolumna_ean|kolumna_cena in Id order, for
            // comparison with the expected arrays.
            using (SQLiteDataReader r = new SQLiteCommand("SELECT Id, nazwa, kolumna_ean, kolumna_cena FROM cenniki ORDER BY Id", Program.SqlConnTowary).ExecuteReader())
                while (r.Read())
                    wynik.Add(r.GetInt32(0) + "|" + r.GetString(1) + "|" + r.GetString(2) + "|" + r.GetString(3));
            return wynik;
        }

        static List<ucCennik> Wiersze(Cenniki okno)
        {
            // Finds panelPozycje at any depth and orders its ucCennik rows by Top, so index 0 is
            // the topmost row on screen.
            return okno.Controls.Find("panelPozycje", true)[0].Controls.Cast<ucCennik>().OrderBy(u => u.Top).ToList();
        }

        static void Wypelnij(ucCennik uc, string nazwa, string ean, string cena)
        {
            uc.textBoxNazwa.Text = nazwa;
            uc.textBoxEAN.Text = ean;
            uc.textBoxCENA.Text = cena;
        }
    }
}
