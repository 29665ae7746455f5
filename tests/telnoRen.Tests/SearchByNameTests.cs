/*
 * Runs the product search window in-process against databases that the real program start created,
 * and checks its search, filters, reports, lists, exports and printing. The constructor wipes and
 * reseeds every table the window reads before each test, so each test starts from the same four
 * products and the same dated rows. All dates are offsets from DateTime.Today taken at setup.
 * Helpers read the grid's EAN column, select rows by EAN and click private handlers by name.
 * Odpowiadaj runs an action and hands each window it opens to a callback, which must close that
 * window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriceChecker.Okna;
using Transmisja;
using Xunit;
using static telnoRen.Tests.Okna;

namespace telnoRen.Tests
{
    /// <summary>
    /// Wyszukiwarka towarów w procesie testu, na bazach utworzonych przez prawdziwy start programu i wypełnionych
    /// czterema towarami: 1 Mleko 2% (Mlekpol), 2 Mleko 3,2% (Mlekovita), 3 Ser żółty (marka Mlekpol, nieaktywny),
    /// 4 Chleb razowy.
    /// </summary>
    [Collection("Program")]
    public class SearchByNameTests : IDisposable
    {
        /// <summary>
        /// Static, so it survives across test instances: Start.Polacz runs again only when it is
        /// still null or Program.StartupPath no longer points at it.
        /// </summary>
        static string folder;
        readonly SearchByName okno;
        /// <summary>
        /// The EANs of products 1 to 4 in the summary. They sort as plain strings in the same
        /// order, which Eany relies on.
        /// </summary>
        const string E1 = "5901000000001", E2 = "5901000000002", E3 = "5901000000003", E4 = "5901000000004";

        public SearchByNameTests()
        {
            if (folder == null || Program.StartupPath != folder)
                folder = Start.Polacz();
            string dzis = DateTime.Today.ToString("yyyy-MM-dd");
            // Formats today plus d days the same way as dzis; for example, dzien(-10) is the date
            // ten days ago.
            Func<int, string> dzien = d => DateTime.Today.AddDays(d).ToString("yyyy-MM-dd");
            // Deletes first, because the databases stay between tests and earlier inserts would
            // otherwise pile up.
            Start.Sql(Program.SqlConnTowary, "DELETE FROM towary; DELETE FROM lista_top; DELETE FROM lista_cadencier; DELETE FROM nomenklatury_full; DELETE FROM pozycje_traceart");
            // Stock is 10, 0, -2 and 5, rotation 5, 2, 1 and 8, and network rotation 7, 3, 1 and
            // 9. Only E1 has pnm 1 and priorytet 1. Only product 3 is aktywny 'Nie'. The filter
            // tests below depend on these numbers.
            Start.Sql(Program.SqlConnTowary, "INSERT INTO towary (ean,itm8,nazwa,marka,stan,rotacja,rotacjasiec,coli,csprzedazy,czakupu,vat,nom,dostawca,aktywny,pnm,alert,priorytet,jm,przelicznik) VALUES " +
                "('" + E1 + "','101','Mleko 2%','Łaciate',10,5,7,'6',3.49,2.5,5,'70 12 34','Mlekpol','Tak',1,'Towar bardzo ważny',1,'szt',1)," +
                "('" + E2 + "','102','Mleko 3,2%','Mlekovita',0,2,3,'6',3.99,2.8,5,'70 12 56','Mlekovita','Tak',0,'Towar ważny',0,'szt',1)," +
                "('" + E3 + "','103','Ser żółty','Mlekpol',-2,1,1,'1',24.99,18,5,'71 01 01','Mlekpol','Nie',0,'',0,'A.WA',1)," +
                "('" + E4 + "','104','Chleb razowy','Piekarnia',5,8,9,'1',4.99,3,5,'72 01 01','Piekarnia','Tak',0,'Nowość',0,'szt',1)");
            // The lista_cadencier row has an empty ean, so it ties to product 3 only through itm8
            // '103'.
            Start.Sql(Program.SqlConnTowary, "INSERT INTO lista_top (ean,itm8) VALUES ('" + E2 + "','102'); INSERT INTO lista_cadencier (ean,itm8) VALUES ('','103')");
            Start.Sql(Program.SqlConnTowary, "INSERT INTO nomenklatury_full (kod,nazwa) VALUES ('70 12 34','Mleko UHT')");
            // The promotion ran from 10 to 5 days ago at 2.99, which gives the 2.99 expected from
            // the 30-day lowest price report.
            Start.Sql(Program.SqlConnTowary, "INSERT INTO pozycje_traceart (IdTraceart,ean,c_przekreslona,c_promocyjna,data_start,data_end) VALUES (1,'" + E1 + "',3.99,2.99,'" + dzien(-10) + "','" + dzien(-5) + "')");
            Start.Sql(Program.SqlConnHPrice, "DELETE FROM pliki; DELETE FROM pozycje; INSERT INTO pliki (id,numer,hasz,data,data_bl) VALUES (1,'BL1','','" + dzien(-2) + "','" + dzien(-2) + "'),(2,'BL2','','" + dzien(-40) + "','" + dzien(-40) + "')");
            // The itm8 values are zero-padded here ('00000101') but not in towary. File BL1 (2
            // days ago) is tied to item 101 and BL2 (40 days ago) to 102. Expiry dates are +20 and
            // +5 days.
            Start.Sql(Program.SqlConnHPrice, "INSERT INTO pozycje (idPliku,itm8,termin,dlv,nrzamitm,itm8z) VALUES (1,'00000101','" + dzien(20) + "',30,'Z1',''),(2,'00000102','" + dzien(5) + "',45,'Z2','')");
            // Both period databases get the same rows: E1 sold 4 three days ago and 3 yesterday,
            // and E2 sold 0 yesterday. The last-sale test expects DBNull for E2, so a zero
            // quantity does not count as a sale.
            foreach (var c in new[] { Program.SqlConnOkresyDzienne, Program.SqlConnOkresyTygodniowe })
                Start.Sql(c, "DELETE FROM pliki; DELETE FROM pozycje_okresy; INSERT INTO pliki (id,okres_start,okres_end) VALUES (1,'" + dzien(-3) + "','" + dzien(-3) + "'),(2,'" + dzien(-1) + "','" + dzien(-1) + "');" +
                    "INSERT INTO pozycje_okresy (IdPlik,ean,itm8,ilosc,cena) VALUES (1,'" + E1 + "','101',4,3.49),(2,'" + E1 + "','101',3,3.49),(2,'" + E2 + "','102',0,3.99)");
            Start.Sql(Program.SqlConnZamowienia, "DELETE FROM dodatkowe; DELETE FROM dokumenty; DELETE FROM pozycje; INSERT INTO dodatkowe (ean,ilosc_min,ilosc_max,ilosc_opt,opis,kolor,nazwa) VALUES ('" + E1 + "',2,10,5,'półka',-16711936,'Mleko 2%')");
            // Document 1 runs from today to the end of tomorrow, and document 2 ended yesterday.
            // So E1 is in a future order and E2 only in a past one.
            Start.Sql(Program.SqlConnZamowienia, "INSERT INTO dokumenty (IdDok,opis,flaga,typ,data_start,data_end) VALUES (1,'Jutro',0,0,'" + dzis + "','" + dzien(1) + " 23:59:59'),(2,'Wczoraj',0,0,'" + dzien(-2) + "','" + dzien(-1) + " 23:59:59');" +
                "INSERT INTO pozycje (IdDok,ean,nazwa,ilosc) VALUES (1,'" + E1 + "','Mleko 2%',6),(2,'" + E2 + "','Mleko 3,2%',6)");
            // ListaPodreczna is static and outlives the window, so it is emptied before each test.
            SearchByName.ListaPodreczna.Clear();
            okno = new SearchByName();
            okno.Show();
            // Lets the shown form handle its pending messages before the test reads the grid.
            Application.DoEvents();
        }

        public void Dispose()
        {
            okno.Dispose();
        }

        DataGridView Tabela { get { return Pole<DataGridView>(okno, "dataGridViewSearchResult"); } }

        List<string> Eany()
        {
            // Sorted, so assertions do not depend on the grid's row order. This throws if a row's
            // EAN cell is null.
            return Tabela.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["EAN"].Value.ToString()).OrderBy(e => e).ToList();
        }

        void Zaznacz(params string[] eany)
        {
            // Rows come back in grid order. If no EAN matches, wiersze[0] throws.
            List<DataGridViewRow> wiersze = Tabela.Rows.Cast<DataGridViewRow>().Where(r => eany.Contains(r.Cells["EAN"].Value.ToString())).ToList();
            // Setting the current cell moves focus to the first match. The selection is then
            // cleared and rebuilt, so exactly the requested rows end up selected.
            Tabela.CurrentCell = wiersze[0].Cells["Nazwa"];
            Tabela.ClearSelection();
            foreach (DataGridViewRow r in wiersze)
                r.Selected = true;
        }

        /// <summary>Tabela okna raportu, które pokazała akcja.</summary>
        DataTable Raport(string handler)
        {
            DataTable dt = null;
            // Takes the DataSource of the first grid on the report window, then closes the window
            // so Odpowiadaj can return.
            Odpowiadaj(() => Kliknij(okno, handler), f => { dt = (DataTable)f.Controls.OfType<DataGridView>().First().DataSource; f.Close(); });
            return dt;
        }

        /// <summary>Wyczyść filtr, ustaw warunek listy (i liczbę przy nim), odśwież; EAN-y tabeli.</summary>
        List<string> Filtr(string lista, int indeks, string pole = null, decimal liczba = 0)
        {
            // Resets first, so conditions from the previous call do not add up. The number is set
            // before the condition is chosen, and the grid is refreshed last.
            Kliknij(okno, "linkLabelResetFiltr_Click");
            if (pole != null)
                Pole<NumericUpDown>(okno, pole).Value = liczba;
            Pole<ComboBox>(okno, lista).SelectedIndex = indeks;
            Kliknij(okno, "buttonOdswiez_Click");
            return Eany();
        }

        string Tekst(string handler)
        {
            string tekst = null;
            // The text shown by an Info window, for handlers that answer with one.
            Odpowiadaj(() => Kliknij(okno, handler), f => { tekst = ((Umowy.Okna.Info)f).textBox1.Text; f.Close(); });
            return tekst;
        }

        [Fact]
        public void MenuGlowne_OtwieraWyszukiwarke()
        {
            using (WyborZadania menu = new WyborZadania())
            {
                string tytul = null;
                Odpowiadaj(() => Kliknij(menu, "buttonWyszukiwarka_Click"), f => { tytul = f.Text; f.Close(); });
                Assert.Equal("Wyszukiwarka towarów", tytul);
            }
        }

        [Fact]
        public void WpisanaNazwaLubMarka_PoPolSekundyPokazujeTowary_UzyjOddajeEan()
        {
            // With no search text, all four products are listed.
            Assert.Equal(new[] { E1, E2, E3, E4 }, Eany());
            // "mle" matches the names of E1 and E2 and the brand Mlekpol of E3. Filtering starts
            // from a timer, so Czekaj polls until three rows remain.
            Pole<TextBox>(okno, "textBox2").Text = "mle";
            Czekaj(() => Eany().Count == 3);
            Assert.Equal(new[] { E1, E2, E3 }, Eany());
            Assert.Equal("Znaleziono: 3", Pole<Label>(okno, "label1").Text);

            // Użyj returns the selected row's EAN and closes the window with DialogResult.OK.
            Zaznacz(E2);
            Kliknij(okno, "buttonUzyj_Click");
            Assert.Equal(E2, okno.EAN);
            Assert.Equal(DialogResult.OK, okno.DialogResult);
        }

        [Fact]
        public void KazdyFiltrZaweza_WyczyscFiltrPrzywraca()
        {
            // The expected EANs follow from the seed data: stock below 1 keeps E2 (0) and E3 (-2).
            Assert.Equal(new[] { E2, E3 }, Filtr("comboBoxFQtyWarehouse", 1, "numericUpDownQtyWarehouse", 1));
            // Rotation above 4 keeps E1 (5) and E4 (8).
            Assert.Equal(new[] { E1, E4 }, Filtr("comboBoxFRotacja", 2, "numericUpDownRotacja", 4));
            // Network rotation equal to 3 keeps only E2.
            Assert.Equal(new[] { E2 }, Filtr("comboBoxFRotacjaSiec", 3, "numericUpDownRotacjaSiec", 3));
            // Index 2 keeps the only pnm 1 product, and the alert filter at index 1 keeps only E1.
            Assert.Equal(new[] { E1 }, Filtr("comboBoxFPNM", 2));
            Assert.Equal(new[] { E1 }, Filtr("comboBoxFAlert", 1));
            // lista_top holds only E2. The dedicated cadencier filter finds E3 through itm8 alone.
            Assert.Equal(new[] { E2 }, Filtr("comboBoxFCad", 1));
            Assert.Equal(new[] { E3 }, Filtr("comboBoxFCadDed", 1));
            // The supplier index is looked up by text, because the list order comes from the data.
            // Mlekpol supplies E1 and E3.
            Assert.Equal(new[] { E1, E3 }, Filtr("comboBoxDostawca", Pole<ComboBox>(okno, "comboBoxDostawca").Items.IndexOf("Mlekpol")));
            // Deliveries within 7 days: only BL1 (2 days ago, item 101) qualifies. BL2 is 40 days
            // old.
            Assert.Equal(new[] { E1 }, Filtr("comboBoxFDostawy", 1, "numericUpDownIleDniDostawy", 7));

            Kliknij(okno, "linkLabelResetFiltr_Click");
            // Active-only drops product 3, which is marked 'Nie'.
            Pole<CheckBox>(okno, "checkBoxAkt").Checked = true;
            Kliknij(okno, "buttonOdswiez_Click");
            Assert.Equal(new[] { E1, E2, E4 }, Eany());

            Kliknij(okno, "linkLabelResetFiltr_Click");
            // The three nomenclature parts together match only '70 12 34'.
            Pole<TextBox>(okno, "textBoxn1").Text = "70";
            Pole<TextBox>(okno, "textBoxn2").Text = "12";
            Pole<TextBox>(okno, "textBoxn3").Text = "34";
            Kliknij(okno, "buttonOdswiez_Click");
            Assert.Equal(new[] { E1 }, Eany());

            Kliknij(okno, "linkLabelResetFiltr_Click");
            Assert.Equal(new[] { E1, E2, E3, E4 }, Eany());
        }

        [Fact]
        public void Linki_IlosciDodatkowe_OstatniaSprzedazIDostawa_BrakWPrzyszlychZamowieniach()
        {
            // Each link adds a column, and clicking a link a second time removes its column again
            // (checked further down for Max).
            Kliknij(okno, "linkLabelIlosciDodatkowe_Click");
            Kliknij(okno, "linkLabelLastSell_Click");
            Kliknij(okno, "linkLabelLastZakup_Click");
            DataGridViewRow r = Tabela.Rows.Cast<DataGridViewRow>().First(w => w.Cells["EAN"].Value.ToString() == E1);
            Assert.Equal(10m, r.Cells["Max"].Value);
            Assert.Equal(DateTime.Today.AddDays(-1), r.Cells["Ostatnia sprzedaż"].Value);
            // The last delivery is the BL1 date, reached through the zero-padded itm8 in pozycje.
            Assert.Equal(DateTime.Today.AddDays(-2), r.Cells["Ostatnia dostawa"].Value);
            Assert.Equal(DBNull.Value, Tabela.Rows.Cast<DataGridViewRow>().First(w => w.Cells["EAN"].Value.ToString() == E2).Cells["Ostatnia sprzedaż"].Value);

            Kliknij(okno, "linkLabelIlosciDodatkowe_Click");
            Assert.Null(Tabela.Columns["Max"]);

            // E1 is in document 1, which ends tomorrow. E2 appears only in document 2, which has
            // already ended, so it still counts as missing.
            Kliknij(okno, "linkLabelNoFutureOrder_Click");
            Assert.Equal(new[] { E2, E3, E4 }, Eany());
            Assert.Equal("Brak w przyszłych zamówieniach: 3", Pole<Label>(okno, "label1").Text);
        }

        [Fact]
        public void Nomenklatura_ListaPodreczna_KopiowanieDoSchowka()
        {
            // The nomenclature text pairs the code and the name with two spaces between them.
            Assert.Contains("70 12 34  Mleko UHT", Tekst("linkLabel1_Click"));

            Zaznacz(E1, E3);
            // The overload without a callback returns the texts of the message boxes, here one for
            // the two selected rows.
            Assert.Equal(new[] { "Lista podręczna: 2 pozycji" }, Odpowiadaj(() => Kliknij(okno, "toolStripMenuItem3_Click")));
            Odpowiadaj(() => Kliknij(okno, "toolStripMenuItem2_Click"));
            // E1 and E3 are kept without duplicates, and E4 and E2 follow them.
            Assert.Equal(new[] { E1, E3, E4, E2 }, SearchByName.ListaPodreczna);
            Odpowiadaj(() => Kliknij(okno, "toolStripMenuItemClearSchowek_Click"));
            Assert.Empty(SearchByName.ListaPodreczna);

            Zaznacz(E4);
            Kliknij(okno, "toolStripMenuItemCopyITM8_Click");
            Assert.Equal("104", Clipboard.GetText());
            Kliknij(okno, "toolStripMenuItemCopyEAN_Click");
            Assert.Equal(E4, Clipboard.GetText());
            // Copying the whole table must not change the selection, which is checked after the
            // clipboard contents.
            Assert.Equal(new[] { "Skopiowano tabelę do schowka" }, Odpowiadaj(() => Kliknij(okno, "kopiujTabeleDoSchowkaToolStripMenuItem_Click")));
            Assert.Contains("Chleb razowy", Clipboard.GetText());
            Assert.Contains("Ser żółty", Clipboard.GetText());
            Assert.True(Tabela.Rows.Cast<DataGridViewRow>().Single(r => r.Selected).Cells["EAN"].Value.ToString() == E4);
        }

        [Fact]
        public void EksportIImportLST_PokazujeListeBezFiltrow()
        {
            string plik = Path.Combine(folder, "lista.lst");
            Zaznacz(E2, E4);
            ZPlikiem(plik, () => Kliknij(okno, "toolStripMenuItemEksportToLSTRows_Click"));
            // The export writes one EAN per line for the selected rows.
            Assert.Equal(new[] { E4, E2 }, File.ReadAllLines(plik));

            // Adds an 'itm8;name' line. The import resolves 103 to product 3 and lists it even
            // with active-only checked, because the import ignores the filters.
            File.AppendAllText(plik, "103;Ser\r\n");
            Pole<CheckBox>(okno, "checkBoxAkt").Checked = true;
            ZPlikiem(plik, () => Kliknij(okno, "buttonImportLST_Click"));
            Assert.Equal(new[] { E2, E3, E4 }, Eany());
            Assert.Equal("Import LST: 3", Pole<Label>(okno, "label1").Text);
        }

        /// <summary>Akcja z oknem pliku Mono odpowiadanym ścieżką plik (Dialogi.Pliki).</summary>
        static void ZPlikiem(string plik, Action akcja)
        {
            using (Dialogi d = new Dialogi())
            {
                // The queued path answers the next file dialog, and disposing Dialogi ends this
                // substitution.
                d.Pliki.Enqueue(plik);
                akcja();
            }
        }

        [Fact]
        public void Raporty_Terminy_Dostawy_Najnizsza30Dni_PorownanieSprzedazy_ItmNiePriorytetowe()
        {
            DataTable terminy = Raport("buttonRaportTerminow_Click");
            // E3 has no delivery rows, so only E2 (+5 days) and E1 (+20 days) appear, soonest
            // first.
            Assert.Equal(new[] { E2, E1 }, terminy.Rows.Cast<DataRow>().Select(r => r["EAN"].ToString()));
            Assert.Equal(DateTime.Today.AddDays(5), terminy.Rows[0]["Termin ważności"]);

            Zaznacz(E1);
            DataTable dostawy = Raport("toolStripMenuItemPodgladDostaw_Click");
            // BL2 belongs to item 102, so E1 has exactly one delivery, BL1.
            Assert.Equal("BL1", dostawy.Rows.Cast<DataRow>().Single()["Numer"]);
            DataTable nc = Raport("toolStripMenuItemRaport30dni_zaznaczone_Click");
            Assert.Equal(2.99m, nc.Rows.Cast<DataRow>().Single()["Najniższa cena 30 dni"]);

            Zaznacz(E1, E2);
            DataTable sprzedaz = null;
            Odpowiadaj(() => Kliknij(okno, "toolStripMenuItemPorownanieSprzedazy_Click"), f =>
            {
                // The sales comparison first asks for options with an OptionDialog, which is
                // confirmed. Then the report window arrives and its table is taken.
                if (f is OptionDialog od)
                    od.buttonOK.PerformClick();
                else
                {
                    sprzedaz = (DataTable)f.Controls.OfType<DataGridView>().First().DataSource;
                    f.Close();
                }
            });
            // Columns are named 'EAN name' and rows follow the periods: E1 sold 4 and then 3. E2's
            // zero sale shows as 0 in the second row.
            Assert.Equal(new object[] { 4m, 3m }, sprzedaz.Rows.Cast<DataRow>().Select(r => r[E1 + " Mleko 2%"]));
            Assert.Equal(0m, sprzedaz.Rows[1][E2 + " Mleko 3,2%"]);

            // The expected results are the lista_top product and the cadencier product (found by
            // itm8), each with priorytet 0.
            Assert.Equal("102", Tekst("toolStripMenuItemGenerujItmNoPrio_Click"));
            Assert.Equal("103", Tekst("toolStripMenuItemGenerujItmNoPrioCadDed_Click"));
        }

        [Fact]
        public void WidocznoscKolumn_Excel_ZdjecieProduktu()
        {
            Odpowiadaj(() => Kliknij(okno, "toolStripMenuItemWidocznoscKolumn_Click"), f =>
            {
                // Unchecking Marka in the column dialog must hide the column, and the column must
                // stay hidden after a refresh.
                f.Controls.OfType<CheckBox>().First(c => c.Text == "Marka").Checked = false;
                f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            Assert.False(Tabela.Columns["Marka"].Visible);
            Kliknij(okno, "buttonOdswiez_Click");
            Assert.False(Tabela.Columns["Marka"].Visible);

            string plik = Path.Combine(folder, "towary.xlsx");
            ZPlikiem(plik, () => Kliknij(okno, "toolStripMenuItemExport2Excel_Click"));
            using (OfficeOpenXml.ExcelPackage p = new OfficeOpenXml.ExcelPackage(new FileInfo(plik)))
            {
                Assert.Equal("EAN", p.Workbook.Worksheets[1].Cells["A1"].Text);
                // The sheet has a header row plus four product rows.
                Assert.Equal(5, p.Workbook.Worksheets[1].Dimension.End.Row);
            }

            Zaznacz(E1);
            // With no image file, a message names the EAN. After a 40×30 PNG is saved under
            // zdjecia, the info window shows the product name and an image 40 wide.
            Assert.Equal(new[] { "Brak zdjęcia produktu " + E1 }, Odpowiadaj(() => Kliknij(okno, "toolStripMenuItemZdjecieProduktu_Click")));
            Directory.CreateDirectory(Path.Combine(folder, "zdjecia"));
            new System.Drawing.Bitmap(40, 30).Save(Path.Combine(folder, "zdjecia", E1 + ".png"), System.Drawing.Imaging.ImageFormat.Png);
            string opis = null;
            Odpowiadaj(() => Kliknij(okno, "toolStripMenuItemZdjecieProduktu_Click"), f => { opis = ((FormInfo)f).label1.Text + ((FormInfo)f).pictureBox1.Image.Width; f.Close(); });
            Assert.Equal("Mleko 2%40", opis);
        }

        [Fact]
        public void Wydruki_PodgladIWydrukTabeli()
        {
            Assert.Equal(1, Strony("toolStripMenuItemPrintPreview_Click"));
            // Printing with no printer installed must show this message. The callback confirms the
            // print dialog with OK.
            Assert.Equal(new[] { "No printers are installed." }, Odpowiadaj(() => Kliknij(okno, "toolStripMenuItemPrint_Click"), f => f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick()));
        }

        [Fact]
        public void CenowkiEtykietyIPrzecena_NaDrukarceEtykietZWybranaDrukarkaIRozmiarem()
        {
            string katalog = Path.Combine(folder, "drukarka_etykiet");
            // Removes earlier output, so only files written by this test are counted below.
            if (Directory.Exists(katalog))
                Directory.Delete(katalog, true);
            Odpowiadaj(() => Kliknij(okno, "toolStripMenuItemPrinterSettings_Click"), f =>
            {
                f.Controls.OfType<ComboBox>().First(c => c.Name == "comboBoxDrukarka").Text = "Zebra";
                f.Controls.OfType<ComboBox>().First(c => c.Name == "comboBoxRozmiar").SelectedItem = "E72x50";
                f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            Zaznacz(E1, E2, E4);
            Assert.Equal(new[] { "Wysłano do drukarki etykiet: 3" }, Odpowiadaj(() => Kliknij(okno, "toolStripMenuItemCenowki_Click")));
            Assert.Equal(new[] { "Wysłano do drukarki etykiet: 3" }, Odpowiadaj(() => Kliknij(okno, "toolStripMenuItemPrzedrukEtykiet_Click")));
            Zaznacz(E2);
            // BeginInvoke waits until the input box runs modally before filling it. The input box
            // is closed by hand if OK did not close it, so the test cannot hang.
            Odpowiadaj(() => Kliknij(okno, "toolStripMenuItemWydrukPrzecena_Click"), f => f.BeginInvoke(new Action(() =>
            {
                ((InputBoxSimple)f).textBox1.Text = "1.99";
                ((InputBoxSimple)f).button2.PerformClick();
                if (f.DialogResult != DialogResult.OK)
                    f.Close();
            })));
            // Files are sorted by path and carriage returns are stripped, so lines compare on
            // '\n'.
            List<string> etykiety = Directory.GetFiles(katalog).OrderBy(p => p).Select(p => File.ReadAllText(p).Replace("\r", "")).ToList();
            Assert.All(etykiety, e => Assert.StartsWith("Drukarka: Zebra; etykieta: E72x50\n", e));
            // Each "--- " marks one label: three price tags, three reprints and one markdown
            // label.
            Assert.Equal(new[] { 3, 3, 1 }, etykiety.Select(e => e.Split(new[] { "--- " }, StringSplitOptions.None).Length - 1));
            // The markdown label shows the entered price with a comma as the decimal separator.
            Assert.Contains("Mleko 3,2%\nMlekovita\nCENA: 1,99 zł", etykiety[2]);
        }

        /// <summary>
        /// Liczba stron dokumentu z podglądu wydruku, który otworzyła akcja, rysowanych kodem okna na bitmapie (bez drukarki
        /// Mono nie tworzy podglądu).
        /// </summary>
        int Strony(string handler)
        {
            // Stays -1 if the action never opens a print preview.
            int strony = -1;
            Odpowiadaj(() => Kliknij(okno, handler), f =>
            {
                if (f is PrintPreviewDialog p)
                {
                    // Bez drukarki Mono nie rysuje podglądu (komunikat "No printers are installed"): strony rysuje test.
                    PrintDocument pd = p.Document;
                    // The document is detached before closing, so the preview does not try to
                    // render it. StronyDokumentu draws its pages instead.
                    p.Document = null;
                    strony = StronyDokumentu(pd);
                }
                // Setting DialogResult ends any modal form, whether or not it was a preview.
                f.DialogResult = DialogResult.Cancel;
            });
            return strony;
        }

        [Fact]
        public void EdycjaIlosciDodatkowych_DodajeWierszTowaru()
        {
            Zaznacz(E4);
            // Opening the editor for a product with no extra quantities inserts a row with its
            // name and shows the Opt column.
            Odpowiadaj(() => Kliknij(okno, "toolStripMenuItemEdycjaIlosciDodatkowych_Click"), f => f.Close());
            Assert.Equal("Chleb razowy", new Jalvezo.JalvezoSQLite().GetString("SELECT nazwa FROM dodatkowe WHERE ean='" + E4 + "'", Program.SqlConnZamowienia));
            Assert.NotNull(Tabela.Columns["Opt"]);
        }

        [Fact]
        public void Reappro_ZTabeli_ZZaznaczonychWierszy_ZListyPodrecznej()
        {
            Func<string, List<PriceChecker.ClassItemREAPRO>> reappro = handler =>
            {
                List<PriceChecker.ClassItemREAPRO> pozycje = null;
                Odpowiadaj(() => Kliknij(okno, handler), f => { pozycje = Pole<PriceChecker.ClassDokREAPRO>(f, "DokumentPDF").pozycje; f.Close(); });
                return pozycje;
            };
            // With nothing selected, the whole table is used, in grid order.
            Assert.Equal(new[] { E4, E1, E2, E3 }, reappro("toolStripMenuItemOpenAsReappro_Click").Select(p => p.ean));
            Zaznacz(E2, E3);
            Assert.Equal(new[] { E2, E3 }, reappro("toolStripMenuItemOpenAsRepproSelected_Click").Select(p => p.ean));
            SearchByName.ListaPodreczna.AddRange(new[] { E3, E1 });
            List<PriceChecker.ClassItemREAPRO> lista = reappro("toolStripMenuItemOpenAsReaproSchowek_Click");
            Assert.Equal(new[] { E3, E1 }, lista.Select(p => p.ean));
            // The second item takes lp 2 and product 1's seed values: coli '6' becomes 6, purchase
            // price 2.5, sale price 3.49 and stock 10.
            Assert.Equal(new object[] { 2, "Mleko 2%", "101", 6, 2.5m, 3.49m, 10m, "70 12 34" },
                new object[] { lista[1].lp, lista[1].nazwa, lista[1].itm8, lista[1].sztCOLI, lista[1].CenaZKNMEA, lista[1].CenaSPBMEA, lista[1].stanTeo, lista[1].nomenklatura });
        }

        [Fact]
        public void Zasady_KrotkiTekstNieSzuka_StanNieujemnyPonizej_GrupaAlertow_NomenklaturaDoPustegoPola_DostawaDawniej()
        {
            // Two characters are too short to filter, so a timer tick leaves all four rows.
            Pole<TextBox>(okno, "textBox2").Text = "ml";
            Kliknij(okno, "timer1_Tick");
            Assert.Equal(4, Eany().Count);
            Pole<TextBox>(okno, "textBox2").Text = "";

            // Index 7 keeps non-negative stock below 1, so E2 (0) stays and E3 (-2) does not. The
            // number box stays enabled for it.
            Assert.Equal(new[] { E2 }, Filtr("comboBoxFQtyWarehouse", 7, "numericUpDownQtyWarehouse", 1));
            Assert.True(Pole<NumericUpDown>(okno, "numericUpDownQtyWarehouse").Enabled);
            // Alert groups: index 5 keeps E1 and E2, and index 6 keeps E4, the 'Nowość' product.
            Assert.Equal(new[] { E1, E2 }, Filtr("comboBoxFAlert", 5));
            Assert.Equal(new[] { E4 }, Filtr("comboBoxFAlert", 6));
            // Index 2 keeps everything not on lista_top.
            Assert.Equal(new[] { E1, E3, E4 }, Filtr("comboBoxFCad", 2));
            // Index 2 keeps products whose last delivery is older than the recent window: E2's
            // BL2, from 40 days ago.
            Assert.Equal(new[] { E2 }, Filtr("comboBoxFDostawy", 2));
            // The last condition needs no number, so the number box is disabled.
            Assert.False(Pole<NumericUpDown>(okno, "numericUpDownQtyWarehouse").Enabled);

            Kliknij(okno, "linkLabelResetFiltr_Click");
            Pole<TextBox>(okno, "textBoxn1").Text = "70";
            // With the middle part empty, matching stops at '70', so E2 ('70 12 56') passes
            // despite the third part.
            Pole<TextBox>(okno, "textBoxn3").Text = "34";
            Kliknij(okno, "buttonOdswiez_Click");
            Assert.Equal(new[] { E1, E2 }, Eany());
        }

        [Fact]
        public void Zasady_RaportTerminowBezNieaktywnych_MenuTabeli()
        {
            // Adds an expiry date for inactive product 3, at +9 days.
            Start.Sql(Program.SqlConnHPrice, "INSERT INTO pozycje (idPliku,itm8,termin,dlv,nrzamitm,itm8z) VALUES (1,'103','" + DateTime.Today.AddDays(9).ToString("yyyy-MM-dd") + "',10,'Z3','')");
            Assert.Equal(2, Raport("buttonRaportTerminow_Click").Rows.Count);
            ToolStripMenuItem wszystkie = Pole<ToolStripMenuItem>(okno, "toolStripMenuItemRaportTerminowWszystkie");
            DataTable dt = null;
            // Calling the handler with the 'all' menu item as sender includes inactive items,
            // ordered by date: +5, +9, +20.
            Odpowiadaj(() => Wywolaj(okno, "buttonRaportTerminow_Click", wszystkie, EventArgs.Empty), f => { dt = (DataTable)f.Controls.OfType<DataGridView>().First().DataSource; f.Close(); });
            Assert.Equal(new[] { E2, E3, E1 }, dt.Rows.Cast<DataRow>().Select(r => r["EAN"].ToString()));

            ContextMenuStrip menu = Pole<ContextMenuStrip>(okno, "contextMenuStrip1");
            // While the list is empty the list-based REAPPRO item is disabled, and the 'all' item
            // is available only while active-only is off.
            Wywolaj(okno, "contextMenuStrip1_Opening", menu, new System.ComponentModel.CancelEventArgs());
            Assert.True(wszystkie.Available);
            Assert.False(Pole<ToolStripMenuItem>(okno, "toolStripMenuItemOpenAsReaproSchowek").Enabled);
            SearchByName.ListaPodreczna.Add(E1);
            Pole<CheckBox>(okno, "checkBoxAkt").Checked = true;
            Wywolaj(okno, "contextMenuStrip1_Opening", menu, new System.ComponentModel.CancelEventArgs());
            // Once the list holds one EAN, the menu text shows its count and the item is enabled.
            Assert.Equal("Utwórz REAPPRO z listy podręcznej (1)", Pole<ToolStripMenuItem>(okno, "toolStripMenuItemOpenAsReaproSchowek").Text);
            Assert.True(Pole<ToolStripMenuItem>(okno, "toolStripMenuItemOpenAsReaproSchowek").Enabled);
            Assert.False(wszystkie.Available);
        }
    }
}
