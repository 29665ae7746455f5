/*
 * Drives the REAPPRO order screens end to end through their real forms. Each test calls Przygotuj
 * to reset static settings, then builds a REAPPRO document from Tekst's synthetic text. The text
 * is written as a .txt, turned into a PDF by Pdf, or parsed straight with
 * Zamawiacz.AnalizujReapproTekst. The test then opens the editor, the paged ReproPage window or
 * the simplified view and checks grids, labels, written files and database rows. Modal windows are
 * answered through one Dialogi: paths queued in Pliki are taken in order by file dialogs, each
 * opened form goes to the Obsluga callback, which acts on it through BeginInvoke and closes it,
 * and shown messages gather in Komunikaty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Jalvezo;
using PriceChecker;
using PriceChecker.Okna;
using Transmisja;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace telnoRen.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, which these need because they change
    /// static Parametry values and share the Program connection strings.
    /// </summary>
    [Collection("Program")]
    public class ReapproTests
    {
        // ---------- dokument z pliku REAPPRO: edytor i okno stron ----------

        [Fact]
        public void PlikTxtOtwieraSieWEdytorze_WpisanaIloscZostajePoZapisieDoRpoIOdczycie()
        {
            // The returned folder holds the input files and anything the screens write, such as
            // the saved .rpo.
            string folder = Przygotuj();
            string txt = Path.Combine(folder, "reappro.txt");
            // Twelve items are written, but the assertions expect 10 rows, matching the message
            // about reading only the first 10 items.
            File.WriteAllText(txt, Tekst(12), Encoding.GetEncoding(1250));
            string rpo = Path.Combine(folder, "dok.rpo");
            // Both editor openings below share these two values: the first opening fills wiersze,
            // the second fills ilosc.
            int wiersze = 0;
            string ilosc = null;
            using (Zamawiacz z = new Zamawiacz(true))
            using (Dialogi d = new Dialogi())
            {
                z.Show();
                // The .txt feeds the open dialog and the first .rpo path feeds the save dialog
                // started from inside the editor.
                d.Pliki.Enqueue(txt);
                d.Pliki.Enqueue(rpo);
                d.Obsluga = f => f.BeginInvoke(new Action(() =>
                {
                    DataGridView g = Okna.Pole<DataGridView>(f, "dataGridView1");
                    // A still-zero row count marks the first editor, opened from the text file;
                    // there the second row is set to 5 and saved. The later editor, reopened from
                    // the .rpo, only reads the value back.
                    if (ilosc == null && wiersze == 0)
                    {
                        wiersze = g.Rows.Count;
                        g.Rows[1].Cells["Ilość"].Value = "5";
                        Okna.Kliknij(f, "buttonSaveToFile_Click");
                    }
                    else
                        ilosc = g.Rows[1].Cells["Ilość"].Value.ToString();
                    // Closing inside the callback ends the modal editor so the click on the main
                    // window can return.
                    f.Close();
                }));
                Okna.Kliknij(z, "buttonOpenReaproZPlikuPDF");
                // A second copy of the path is needed because the save used up the first one.
                d.Pliki.Enqueue(rpo);
                Okna.Kliknij(z, "buttonOpenReaproZTymczasowego");
                Assert.Contains("W Wersji demonstracyjnej program odczytuje 10 pierwszych pozycji z dokumentu REAPPRO", d.Komunikaty);
                Assert.Contains("Plik " + rpo + " został zapisany", d.Komunikaty);
                // Plik .rpo z obiektem innego typu: binder go nie tworzy.
                string obcy = Path.Combine(folder, "obcy.rpo");
                // A List<string> is written, so the expected message names its full generic type,
                // and only the start of that name is compared.
                using (FileStream s = File.Create(obcy))
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(s, new List<string> { "reappro" });
                d.Pliki.Enqueue(obcy);
                Okna.Kliknij(z, "buttonOpenReaproZTymczasowego");
                // Last() takes the newest message, the one from this third open.
                Assert.StartsWith("Nieobsługiwany typ w pliku: System.Collections.Generic.List`1[[System.String", d.Komunikaty.Last());
            }
            // 10 rows out of 12 items, and the 5 typed in the first editor survives the save and
            // reload.
            Assert.Equal(10, wiersze);
            Assert.Equal("5", ilosc);
        }


        [Fact]
        public void PlikPdfWWidokuUproszczonym_EdytorZRoznicaCenyZakupuWzgledemKartoteki()
        {
            string folder = Przygotuj();
            // Only item 1 has a product row, at purchase price 2.00, while Tekst gives every item
            // 2,50: (2.50 - 2.00) / 2.00 = 25 %, expected in row 0; items 2 and 3 have no product
            // row and show 0.
            Start.Sql(Program.SqlConnTowary, "INSERT INTO towary (ean, itm8, nazwa, czakupu) VALUES ('" + Ean(1) + "', '10000001', 'Towar 1', 2.00)");
            string pdf = Path.Combine(folder, "reappro.pdf");
            // The PDF path runs the same text through PDF reading instead of the .txt reader.
            Pdf(pdf, Tekst(3));
            DataTable tabela = null;
            string tytul = null;
            using (Zamawiacz z = new Zamawiacz(true))
            using (Dialogi d = new Dialogi())
            {
                z.Show();
                d.Pliki.Enqueue(pdf);
                d.Obsluga = f => f.BeginInvoke(new Action(() =>
                {
                    tytul = f.Text;
                    tabela = (DataTable)Okna.Pole<DataGridView>(f, "dataGridView1").DataSource;
                    f.Close();
                }));
                Button uproszczone = Okna.Pole<Button>(z, "buttonRUproszczone");
                // Skipping invisible controls, GetChildAtPoint finds the control actually lying
                // over the buttonRUproszczone spot. The test requires its label to be REAPPRO
                // uproszczone and clicks that control, so whatever covers the button is the
                // control exercised.
                Control naWierzchu = uproszczone.Parent.GetChildAtPoint(new System.Drawing.Point(uproszczone.Left + 5, uproszczone.Top + 5), GetChildAtPointSkip.Invisible);
                Assert.Equal("REAPPRO uproszczone", naWierzchu.Text);
                Assert.False(Okna.Pole<LinkLabel>(z, "linkLabelSprawdzStatusy").Visible);
                ((Button)naWierzchu).PerformClick();
            }
            // The title carries the source path, and rows keep the file order. In this view Ilość
            // starts empty and the Propozycja column is left out.
            Assert.Equal("Dokument REAPPRO " + pdf, tytul);
            Assert.Equal(new[] { Ean(1), Ean(2), Ean(3) }, tabela.Rows.Cast<DataRow>().Select(r => r["EAN"].ToString()));
            Assert.Equal(25m, tabela.Rows[0]["Znetto a kartoteka [%]"]);
            Assert.Equal(0m, tabela.Rows[1]["Znetto a kartoteka [%]"]);
            Assert.Equal("", tabela.Rows[0]["Ilość"]);
            Assert.False(tabela.Columns.Contains("Propozycja"));
        }

        [Fact]
        public void Edytor_StanSortujeLiczbowo_SumaCOLIZKolumnyIlosc_NieprawidlowaIloscWracaDoPropozycji()
        {
            string folder = Przygotuj();
            string txt = Path.Combine(folder, "reappro.txt");
            // Tekst(10) proposals are i % 3: 1,2,0,1,2,0,1,2,0,1, so 10 COLI in all; at 6 per COLI
            // and 2,50 each that is 10 * 6 * 2.50 = 150.
            File.WriteAllText(txt, Tekst(10), Encoding.GetEncoding(1250));
            List<string> sumy = new List<string>();
            string[] stany = null;
            string ilosc = null;
            using (Zamawiacz z = new Zamawiacz(true))
            using (Dialogi d = new Dialogi())
            {
                z.Show();
                d.Pliki.Enqueue(txt);
                d.Obsluga = f => f.BeginInvoke(new Action(() =>
                {
                    DataGridView g = Okna.Pole<DataGridView>(f, "dataGridView1");
                    // labelSuma is read before and after the edit, so the list holds both states
                    // in order.
                    sumy.Add(Okna.Pole<Label>(f, "labelSuma").Text);
                    // Row 1 has proposal 2; setting it to 5 gives 10 - 2 + 5 = 13 COLI and 13 * 6
                    // * 2.50 = 195.
                    g.Rows[1].Cells["Ilość"].Value = "5";
                    sumy.Add(Okna.Pole<Label>(f, "labelSuma").Text);
                    // A non-numeric quantity raises the Nieprawidłowa ilość message, and the cell
                    // goes back to its proposal, 1 for item 1.
                    g.Rows[0].Cells["Ilość"].Value = "x";
                    ilosc = g.Rows[0].Cells["Ilość"].Value.ToString();
                    // Stan equals the item number, so a numeric sort gives 1..10, where a text
                    // sort would put 10 right after 1.
                    g.Sort(g.Columns["Stan"], System.ComponentModel.ListSortDirection.Ascending);
                    stany = g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Stan"].FormattedValue.ToString()).ToArray();
                    f.Close();
                }));
                Okna.Kliknij(z, "buttonOpenReaproZPlikuPDF");
                Assert.Contains("Nieprawidłowa ilość: x", d.Komunikaty);
            }
            // The expected values use the current culture's decimal separator, so the label must
            // be formatted the same way to match.
            Assert.Equal(new[] { "Pozycje: 10   Suma COLI: 10   Wartość: " + 150m.ToString("0.00"), "Pozycje: 10   Suma COLI: 13   Wartość: " + 195m.ToString("0.00") }, sumy);
            Assert.Equal("1", ilosc);
            Assert.Equal(Enumerable.Range(1, 10).Select(i => i.ToString()), stany);
        }

        [Fact]
        public void DokumentWiekszyOdStronyWOknieStron_IloscZostajeMiedzyStronami_ZamowienieRoboczeWWidokuZamowien()
        {
            string folder = Przygotuj();
            // With page size 4, ten items split into pages of 4 + 4 + 2, hence 1/3.
            Parametry.ReaproPageSize = 4;
            string txt = Path.Combine(folder, "reappro.txt");
            File.WriteAllText(txt, Tekst(10), Encoding.GetEncoding(1250));
            string strona = null, ilosc = null;
            List<string> zamowienia;
            using (Zamawiacz z = new Zamawiacz(true))
            using (Dialogi d = new Dialogi())
            {
                z.Show();
                d.Pliki.Enqueue(txt);
                d.Obsluga = f => f.BeginInvoke(new Action(() =>
                {
                    // The callback serves two forms: the order generator opened from the page
                    // window gets a description and is confirmed, and the page window itself is
                    // driven below.
                    if (f is GeneratorZamownienINC)
                    {
                        ((GeneratorZamownienINC)f).textBox1.Text = "REAPPRO test";
                        Okna.Pole<Button>(f, "buttonUtworz").PerformClick();
                        return;
                    }
                    strona = Okna.Pole<Label>(f, "label_page").Text;
                    ucREAPPRO w = Wiersze(f)[0];
                    w.textBox1.Text = "7";
                    // The quantity is committed by an Enter key press sent to the row's handler,
                    // not just by setting the text.
                    Okna.Wywolaj(w, "textBox1_KeyPress", w.textBox1, new KeyPressEventArgs('\r'));
                    // Moving one page right and back rebuilds the rows, so the 7 read afterwards
                    // shows the value was kept in the document.
                    Okna.Kliknij(f, "buttonPageRight_Click");
                    Okna.Kliknij(f, "buttonPageLeft_Click");
                    ilosc = Wiersze(f)[0].textBox1.Text;
                    // This click leads to the GeneratorZamownienINC handled at the top of this
                    // callback, before the page window closes.
                    Okna.Kliknij(f, "button1_Click");
                    f.Close();
                }));
                Okna.Kliknij(z, "buttonOpenReaproZPlikuPDF");
                // Each order row is read as its description plus its item count.
                zamowienia = Okna.Pole<DataGridView>(z, "dataGridViewZamowienia").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["opis"].Value + " " + r.Cells["pozycje"].Value).ToList();
            }
            Assert.Equal("1/3", strona);
            Assert.Equal("7", ilosc);
            // Seven items of Tekst(10) have a proposal other than zero (1, 2, 4, 5, 7, 8, 10),
            // matching the 7 after the description; the stored quantity for item 1 is 7 COLI * 6 =
            // 42.
            Assert.Equal(new[] { "REAPPRO test 7" }, zamowienia);
            Assert.Equal(42m, new JalvezoSQLite().GetDecimal("SELECT ilosc FROM pozycje WHERE ean='" + Ean(1) + "'", Program.SqlConnZamawiacz));
        }

        [Fact]
        public void OknoStron_ZerowanieEksportKopiaSortFiltrUkryteIRaportMEA()
        {
            Przygotuj();
            Parametry.ReaproPageSize = 4;
            // An MEA document valid from today for ten days lists item 2, and the report at the
            // end is expected to find only that pair.
            new Common().MEAZapiszDoBazy(new ClassDokMEA { numer = "MEA-1", Od = DateTime.Today, Do = DateTime.Today.AddDays(10), pozycje = { new ClassItemMEA { ean = Ean(2) } } }, false);
            // The text is parsed directly, skipping file dialogs. Strona shows a ReproPage on this
            // same object, so changes made in the window are read from dm.
            ClassDokREAPRO dm = Zamawiacz.AnalizujReapproTekst(Tekst(10));
            DataTable raport = null;
            using (Dialogi d = new Dialogi())
            using (ReproPage p = Strona(dm))
            {
                // Dialogi answers the confirmation question, after which every i1 is 0.
                Okna.Kliknij(p, "buttonZerujIlosciAll_Click");
                Assert.Contains("Czy na pewno wyzerować ilości wszystkich towarów dokumentu?", d.Komunikaty);
                Assert.All(dm.pozycje, x => Assert.Equal(0, x.i1));
                // The third row is item 3: typing 2 and pressing plus gives 3, and minus brings it
                // back to 2.
                ucREAPPRO w = Wiersze(p)[2];
                w.textBox1.Text = "2";
                Okna.Wywolaj(w, "textBox1_KeyPress", w.textBox1, new KeyPressEventArgs('\r'));
                Okna.Kliknij(w, "buttonPlus_Click");
                Assert.Equal(3, dm.pozycje[2].i1);
                Okna.Kliknij(w, "buttonMinus_Click");
                Okna.Kliknij(p, "buttonGenerujZamowienie_Click");
                // Only item 3 is nonzero, so the single export file holds one line: 2 COLI * 6 =
                // 12 units.
                Assert.Equal(new[] { Ean(3) + ";12" }, File.ReadAllLines(Directory.GetFiles(Parametry.MerEksportPath).Single()));
                Okna.Kliknij(p, "buttonKopiujDoSchowka_Click");
                Assert.Contains("3\t" + Ean(3) + "\t10000003\tTowar 3", Clipboard.GetText());

                LinkLabel rotacja = Okna.Pole<LinkLabel>(p, "linkLabelSortPotrzeba");
                // Two clicks on the rotation header give descending order, marked ˅. Rotation is i
                // / 2, so the first page of four shows items 10 to 7.
                Okna.Wywolaj(p, "linkLabelSortPotrzeba_Click3", rotacja, EventArgs.Empty);
                Okna.Wywolaj(p, "linkLabelSortPotrzeba_Click3", rotacja, EventArgs.Empty);
                Assert.Equal("Rotacja ˅", rotacja.Text);
                Assert.Equal(new[] { "10", "9", "8", "7" }, Wiersze(p).Select(x => x.labelLP.Text));

                // Nomenclature 1010 keeps the even items in the current rotation order; five
                // matches need two pages.
                Okna.Pole<TextBox>(p, "textBoxn1").Text = "1010";
                Okna.Kliknij(p, "linkLabel1_Click");
                Assert.Equal("1/2", Okna.Pole<Label>(p, "label_page").Text);
                Assert.Equal(new[] { "10", "8", "6", "4" }, Wiersze(p).Select(x => x.labelLP.Text));
                // Hiding item 10 and applying again drops it from the list.
                Wiersze(p)[0].checkBoxUkryty.Checked = true;
                Okna.Kliknij(p, "linkLabel1_Click");
                Assert.Equal(new[] { "8", "6", "4", "2" }, Wiersze(p).Select(x => x.labelLP.Text));
                // Unhiding brings item 10 back at the end of the filtered list, after the order
                // already shown.
                Okna.Kliknij(p, "linkLabelOdkryj_Click");
                Assert.Equal(new[] { 8, 6, 4, 2, 10 }, Filtrowane(p));
                // A quantity that is not a number leaves the copy going: the next row's hide box still counts.
                Wiersze(p)[0].textBox1.Text = "x";
                Wiersze(p)[1].checkBoxUkryty.Checked = true;
                Okna.Kliknij(p, "linkLabel1_Click");
                // Remaining: 8, 4, 2 and the unhidden 10.
                Assert.Equal(new[] { "8", "4", "2", "10" }, Wiersze(p).Select(x => x.labelLP.Text));
                // linkLabel2 shows the whole document again: ten items on three pages.
                Okna.Kliknij(p, "linkLabel2_Click");
                Assert.Equal("1/3", Okna.Pole<Label>(p, "label_page").Text);

                // The report form's grid has its DataTable captured before the form closes.
                d.Obsluga = f => f.BeginInvoke(new Action(() =>
                {
                    raport = (DataTable)f.Controls.OfType<DataGridView>().Single().DataSource;
                    f.Close();
                }));
                Okna.Kliknij(p, "linkLabelRaportReapproWMEA_Click");
            }
            Assert.Equal(new[] { "MEA-1 " + Ean(2) }, raport.Rows.Cast<DataRow>().Select(r => r["MEA"] + " " + r["EAN"]));
        }

        [Fact]
        public void OknoStron_SumyZaKazdaZmianaIlosci_DwaZaznaczoneUkryteZnikaja()
        {
            Przygotuj();
            using (ReproPage p = Strona(Zamawiacz.AnalizujReapproTekst(Tekst(5))))
            {
                Label suma = Okna.Pole<Label>(p, "labelSumaCOLI"), wartosc = Okna.Pole<Label>(p, "labelWartoscPDF");
                // Tekst(5) proposals 1,2,0,1,2 give 6 COLI.
                Assert.Equal("Suma COLI: 6", suma.Text);
                ucREAPPRO w = Wiersze(p)[0];
                // UserControl1_Enter is called with null sender and args, so it has to work
                // without them.
                w.UserControl1_Enter(null, null);
                w.textBox1.Text = "7";
                // Item 1 goes from 1 to 7: 6 - 1 + 7 = 12.
                Okna.Wywolaj(w, "textBox1_KeyPress", w.textBox1, new KeyPressEventArgs('\r'));
                Assert.Equal("Suma COLI: 12", suma.Text);
                // Plus adds one COLI: 13, worth 13 * 6 * 2.50 = 195.
                Okna.Kliknij(w, "buttonPlus_Click");
                Assert.Equal("Suma COLI: 13 Wartość: " + 195m.ToString("0.00"), suma.Text + " " + wartosc.Text);
                // Items 2 and 4 are entered and marked hidden; applying the filter leaves items 1,
                // 3 and 5.
                foreach (int i in new[] { 1, 3 })
                {
                    Wiersze(p)[i].UserControl1_Enter(null, null);
                    Wiersze(p)[i].checkBoxUkryty.Checked = true;
                }
                Okna.Kliknij(p, "linkLabel1_Click");
                Assert.Equal(new[] { "1", "3", "5" }, Wiersze(p).Select(x => x.labelLP.Text));
            }
        }

        [Fact]
        public void SzczegolyTowaru_HistoriaZamowienPromocjeIlosciDodatkoweOkresyDostawyIZdjecie()
        {
            string folder = Przygotuj();
            // pon is the Monday two weeks before this week's Monday. (DayOfWeek + 6) % 7 counts
            // days since Monday: Wednesday (3) gives 2, so 2 + 14 = 16 days back.
            string ean = Ean(2), dzis = DateTime.Today.ToString("yyyy-MM-dd"), pon = DateTime.Today.AddDays(-14 - ((int)DateTime.Today.DayOfWeek + 6) % 7).ToString("yyyy-MM-dd");
            // Item 2 gets a product row, two promotions, two orders, weekly and daily period data,
            // a delivery line and a picture, each feeding one part of the details panel.
            Start.Sql(Program.SqlConnTowary, "INSERT INTO towary (ean, itm8, nazwa, czakupu, stan, rotacja, coli) VALUES ('" + ean + "', '10000002', 'Towar 2', 2.00, 5, 1, '6')");
            Start.Sql(Program.SqlConnTowary, "INSERT INTO promocjewsystemie (ean, itm8, stara, nowa, data_start, data_end) VALUES ('" + ean + "', '10000002', 3.99, 2.99, '" + pon + "', '" + pon + "'), ('" + ean + "', '10000002', 3.99, 3.49, '2020-01-01', '2020-01-07')");
            // Two orders for item 2 make the history counter read 1/2.
            Start.Sql(Program.SqlConnZamowienia, "INSERT INTO dokumenty (IdDok, opis, flaga, typ, data_start, data_end) VALUES (1, 'Stare', 32, 0, '2026-01-01', '2026-01-02'), (2, 'Gazetka', 0, 1, '" + dzis + "', '2099-01-01')");
            Start.Sql(Program.SqlConnZamowienia, "INSERT INTO pozycje (IdDok, ean, nazwa, ilosc, ilecoli, ilewcoli) VALUES (1, '" + ean + "', 'Towar 2', 12, 2, 6), (2, '" + ean + "', 'Towar 2', 6, 1, 6)");
            Start.Sql(Program.SqlConnOkresyTygodniowe, "INSERT INTO pliki (id, okres_start, okres_end, stan) VALUES (1, '" + pon + "', '" + DateTime.Parse(pon).AddDays(6).ToString("yyyy-MM-dd") + "', 0)");
            Start.Sql(Program.SqlConnOkresyTygodniowe, "INSERT INTO pozycje_okresy (IdPlik, ean, itm8, ilosc, cena) VALUES (1, '" + ean + "', '10000002', 10, 30)");
            // Two daily periods are added: pon and the day after.
            Start.Sql(Program.SqlConnOkresyDzienne, "INSERT INTO pliki (id, okres_start, okres_end, stan) VALUES (1, '" + pon + "', '" + pon + "', 0), (2, '" + DateTime.Parse(pon).AddDays(1).ToString("yyyy-MM-dd") + "', '" + DateTime.Parse(pon).AddDays(1).ToString("yyyy-MM-dd") + "', 0)");
            Start.Sql(Program.SqlConnOkresyDzienne, "INSERT INTO pozycje_okresy (IdPlik, ean, itm8, ilosc, cena) VALUES (1, '" + ean + "', '10000002', 4, 8), (2, '" + ean + "', '10000002', 6, 24)");
            Start.Sql(Program.SqlConnHPrice, "INSERT INTO pliki (id, numer, hasz, data, data_bl) VALUES (1, 'BL1', '', '" + dzis + "', '" + dzis + "')");
            Start.Sql(Program.SqlConnHPrice, "INSERT INTO pozycje (idPliku, itm8, termin, dlv, nrzamitm, itm8z) VALUES (1, '10000002', '" + dzis + "', 30, 'Z1', '')");
            Directory.CreateDirectory(Path.Combine(folder, "zdjecia"));
            // A 40-pixel-wide PNG named after the EAN; its width is read back from the FormInfo
            // picture.
            new System.Drawing.Bitmap(40, 30).Save(Path.Combine(folder, "zdjecia", ean + ".png"), System.Drawing.Imaging.ImageFormat.Png);
            // These are the answers for the three input boxes, in order MIN, MAX, OPT.
            Queue<string> wpisy = new Queue<string>(new[] { "1", "5", "3" });
            DataTable dostawy = null;
            int zdjecie = 0;
            using (Dialogi d = new Dialogi())
            using (ReproPage p = Strona(Zamawiacz.AnalizujReapproTekst(Tekst(3))))
            {
                // Entering row 1 selects item 2 and loads its details.
                Wiersze(p)[1].UserControl1_Enter(null, null);
                Assert.Equal("1/2", Okna.Pole<Label>(p, "labelHistoryCounter").Text);
                Assert.True(Okna.Pole<Label>(p, "label_promocyjne").Visible);
                // Next moves to the second order, whose details begin with its realization date.
                Okna.Kliknij(p, "buttonNext_Click");
                Assert.Equal("2/2", Okna.Pole<Label>(p, "labelHistoryCounter").Text);
                Assert.StartsWith("Realizacja: 2026-01-02", Okna.Pole<Label>(p, "labelZamSzczeg").Text);
                Assert.Equal("3.99 2.99", Okna.Pole<Label>(p, "labelProm").Text.Replace(",", ".") + " " + Okna.Pole<Label>(p, "labelProm2").Text.Replace(",", "."));
                // The next promotion is the older one, with its own date range.
                Okna.Kliknij(p, "buttonNextPromo_Click");
                Assert.Equal("2020-01-01 do 2020-01-07", Okna.Pole<Label>(p, "labelPromData").Text);

                // Ticking checkBoxShowIDS adds the IDS column read below.
                Okna.Pole<CheckBox>(p, "checkBoxShowIDS").Checked = true;
                DataGridView tyg = Okna.Pole<DataGridView>(p, "dataGridView1"), dni = Okna.Pole<DataGridView>(p, "dataGridView2");
                // The weekly price shown is 30 / 10 = 3.
                Assert.Equal(pon + " 10 3 2", tyg.Rows[0].Cells["Od"].Value + " " + tyg.Rows[0].Cells["Ilość"].Value + " " + tyg.Rows[0].Cells["Cena"].Value + " " + tyg.Rows[0].Cells["IDS"].Value);
                Assert.Equal(System.Drawing.Color.LightSalmon, tyg.Rows[0].DefaultCellStyle.BackColor);
                // Daily prices are 8 / 4 = 2 and 24 / 6 = 4, listed later day first.
                Assert.Equal(new[] { "4", "2" }, dni.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Cena"].Value.ToString()));

                d.Obsluga = f => f.BeginInvoke(new Action(() =>
                {
                    // Input boxes take the next queued answer and confirm. FormInfo gives the
                    // picture width, and any other form is read as the deliveries grid.
                    if (f is InputBoxSimple)
                    {
                        ((InputBoxSimple)f).textBox1.Text = wpisy.Dequeue();
                        ((InputBoxSimple)f).button2.PerformClick();
                        return;
                    }
                    if (f is FormInfo)
                        zdjecie = ((FormInfo)f).pictureBox1.Image.Width;
                    else
                        dostawy = (DataTable)f.Controls.OfType<DataGridView>().Single().DataSource;
                    f.Close();
                }));
                Okna.Kliknij(p, "labelDodatkowe_Click");
                // The three answers become the label text, and the MAX of 5 is stored in
                // dodatkowe.
                Assert.Equal("MIN:1 MAX:5 OPT:3 ", Okna.Pole<Label>(p, "labelDodatkowe").Text);
                Okna.Kliknij(p, "linkLabelCenyZakupu_Click");
                Assert.True(Okna.Pole<PictureBox>(p, "pictureBoxFoto").Visible);
                Okna.Kliknij(p, "pictureBoxFoto_Click");
            }
            Assert.Equal(40, zdjecie);
            Assert.Equal(5m, new JalvezoSQLite().GetDecimal("SELECT ilosc_max FROM dodatkowe WHERE ean='" + ean + "'", Program.SqlConnZamowienia));
            // The delivery row links the BL1 file with order number Z1 from the HPrice data.
            Assert.Equal("BL1 Z1", dostawy.Rows[0]["Plik"] + " " + dostawy.Rows[0]["Nr zamówienia"]);
        }

        [Fact]
        public void EtykietyTowaruZOknaStron_PrzedrukIEtykietaPolkowaNaDrukarceEtykiet()
        {
            string folder = Przygotuj();
            // The setup file holds the printer name and label type. Each printed label is expected
            // as a file under drukarka_etykiet that starts with both.
            File.WriteAllLines(Path.Combine(folder, "drukarka_etykiet.txt"), new[] { "Zebra", "E52x30" });
            // Only item 2 has a product row, with a sale price, so its label can carry the name
            // Towar 2.
            Start.Sql(Program.SqlConnTowary, "INSERT INTO towary (ean, itm8, nazwa, csprzedazy) VALUES ('" + Ean(2) + "', '10000002', 'Towar 2', 3.49)");
            using (ReproPage p = Strona(Zamawiacz.AnalizujReapproTekst(Tekst(3))))
            {
                Wiersze(p)[1].UserControl1_Enter(null, null);
                // Okna.Odpowiadaj runs the click and yields the messages shown during it; each
                // print reports one label.
                Assert.Equal(new[] { "Wysłano do drukarki etykiet: 1" }, Okna.Odpowiadaj(() => Okna.Kliknij(p, "linkLabelPrzedruk_Click")));
                Assert.Equal(new[] { "Wysłano do drukarki etykiet: 1" }, Okna.Odpowiadaj(() => Okna.Kliknij(p, "pictureBoxWydrukPolki_Click")));
            }
            // Two clicks give two label files.
            string[] etykiety = Directory.GetFiles(Path.Combine(folder, "drukarka_etykiet")).Select(File.ReadAllText).ToArray();
            Assert.Equal(2, etykiety.Length);
            Assert.All(etykiety, e => Assert.StartsWith("Drukarka: Zebra; etykieta: E52x30", e));
            Assert.All(etykiety, e => Assert.Contains("Towar 2", e));
        }

        [Fact]
        public void SzukajIWyszukiwarkaPrzechodzaNaStroneTowaru_TowarSpozaDokumentuPoMultikodzieDodaje()
        {
            Przygotuj();
            // At four per page, items 1-4, 5-8 and 9 form three pages; the added item later joins
            // 9 on the last page.
            Parametry.ReaproPageSize = 4;
            // 5900000000088 is only a multicode for ITM8 10000099, whose product row has another
            // EAN and is not in the document.
            Start.Sql(Program.SqlConnTowary, "INSERT INTO kodyean (ean, itm8) VALUES ('5900000000088', '10000099')");
            Start.Sql(Program.SqlConnTowary, "INSERT INTO towary (ean, itm8, nazwa, czakupu, stan, rotacja, nom) VALUES ('5900000000099', '10000099', 'Spoza', 1.00, 8, 3, '703010')");
            // Item 7 has a second EAN, which is searched below as a multicode.
            Start.Sql(Program.SqlConnTowary, "INSERT INTO towary (ean, itm8, nazwa, czakupu, stan) VALUES ('" + Ean(7) + "', '10000007', 'Towar 7', 2.00, 0), ('5900000000777', '10000007', 'Towar 7', 2.00, 0)");
            ClassDokREAPRO dm = Zamawiacz.AnalizujReapproTekst(Tekst(9));
            using (Dialogi d = new Dialogi())
            using (ReproPage p = Strona(dm))
            {
                // Searching by ITM8 10000006 jumps to page 2, where item 6 is coloured green.
                Okna.Pole<TextBox>(p, "textBox1").Text = "10000006";
                Okna.Pole<CheckBox>(p, "checkBox1").Checked = true;
                Okna.Kliknij(p, "button_search_Click");
                Assert.Equal("2/3", Okna.Pole<Label>(p, "label_page").Text);
                Assert.Equal(System.Drawing.Color.LightGreen, Wiersze(p).Single(w => w.labelLP.Text == "6").BackColor);
                // Entering the first row on that page shows item 5's ITM8.
                Wiersze(p)[0].UserControl1_Enter(null, null);
                Assert.Equal("ITM8: 10000005", Okna.Pole<Label>(p, "labelITM").Text);
                Okna.Pole<TextBox>(p, "textBox1").Text = "5900000000777";
                Okna.Kliknij(p, "button_search_Click");
                // A multicode search shows both the ITM8 and the code that was used.
                Assert.Equal("ITM8: 10000007  multikod: 5900000000777", Okna.Pole<Label>(p, "labelITM").Text);

                Okna.Pole<TextBox>(p, "textBox1").Text = "5900000000088";
                Okna.Kliknij(p, "button_search_Click");
                // An item outside the document offers Dodaj. Adding appends it as lp 10 on the
                // last page, filled from its product row: stock 8, price 1, rotation 3,
                // nomenclature 703010.
                Assert.True(Okna.Pole<Button>(p, "buttonDodaj").Visible);
                Okna.Kliknij(p, "buttonDodaj_Click");
                Assert.Equal("3/3", Okna.Pole<Label>(p, "label_page").Text);
                Assert.Equal(new[] { "9", "10" }, Wiersze(p).Select(w => w.labelLP.Text));
                Assert.Equal("5900000000099 Spoza 8 1 3 703010", dm.pozycje.Last().ean + " " + dm.pozycje.Last().nazwa + " " + dm.pozycje.Last().stanTeo.ToString("0.##") + " " + dm.pozycje.Last().CenaZKNMEA.ToString("0.##") + " " + dm.pozycje.Last().rotacjad.ToString("0.##") + " " + dm.pozycje.Last().nomenklatura);

                Okna.Pole<TextBox>(p, "textBox1").Text = "5900000000099";
                Okna.Kliknij(p, "button_search_Click");
                // The added item is searched again, then 123 matches nothing and gives a message.
                Okna.Pole<TextBox>(p, "textBox1").Text = "123";
                Okna.Kliknij(p, "button_search_Click");
                Assert.Contains("Nie znaleziono towaru 123", d.Komunikaty);

                // The search window's result row for item 7 is made current and used, which moves
                // the page window to item 7 on page 2.
                d.Obsluga = f => f.BeginInvoke(new Action(() =>
                {
                    DataGridView g = Okna.Pole<DataGridView>(f, "dataGridViewSearchResult");
                    g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["EAN"].Value.ToString() == Ean(7)).Cells["EAN"];
                    Okna.Kliknij(f, "buttonUzyj_Click");
                }));
                Okna.Kliknij(p, "buttonLornetka_Click");
                Assert.Equal("2/3", Okna.Pole<Label>(p, "label_page").Text);
                Assert.Equal(System.Drawing.Color.LightGreen, Wiersze(p).Single(w => w.labelLP.Text == "7").BackColor);
            }
        }

        // ---------- reguły ----------

        [Fact]
        public void RegulyFiltra_NomenklaturaIloscRotacjaTypPrognozyStanIUkryte()
        {
            Przygotuj();
            // Item 3 gets quantity 5 and item 4 is hidden; hidden items stay out of the default
            // filter.
            ClassDokREAPRO dm = Zamawiacz.AnalizujReapproTekst(Tekst(10));
            dm.pozycje[2].i1 = 5;
            dm.pozycje[3].Ukryty = true;
            using (ReproPage p = Strona(dm))
            {
                Assert.Equal(new[] { 1, 2, 3, 5, 6, 7, 8, 9, 10 }, Filtr(p));
                // linkLabel2 brings all ten back, the hidden item included.
                Okna.Kliknij(p, "linkLabel2_Click");
                Assert.Equal(10, Filtrowane(p).Length);
                // Each Filtr call resets first, so the rules below do not add up.
                Assert.Equal(new[] { 2, 6, 8, 10 }, Filtr(p, "textBoxn1", "3030", "textBoxn3", "10"));
                // Quantities are i % 3 plus the 5 on item 3; items 2, 3, 5 and 8 are those at 2 or
                // more.
                Assert.Equal(new[] { 2, 3, 5, 8 }, Filtr(p, "comboBoxFQty", 5, "numericUpDownQty", 2));
                // Rotation is i / 2: only items 1 and 2 (0.5 and 1) are at 1 or below.
                Assert.Equal(new[] { 1, 2 }, Filtr(p, "comboBoxFRotacja", 4, "numericUpDownRotacja", 1));
                // Even items carry Tydzie as forecast type; item 4 is missing because it is
                // hidden.
                Assert.Equal(new[] { 2, 6, 8, 10 }, Filtr(p, "comboBoxFTypObliczen", 5));
                // Stock equals the item number; items 8, 9 and 10 are above 7.
                Assert.Equal(new[] { 8, 9, 10 }, Filtr(p, "comboBoxFQtyWarehouse", 2, "numericUpDownQtyWarehouse", 7));
                Assert.Empty(Filtr(p, "comboBoxFQtyWarehouse", 6));
                Assert.Equal(9, Filtr(p, "comboBoxFQtyWarehouse", 7).Length);
                Assert.Equal(9, Filtr(p, "comboBoxFQtyWarehouse", 8).Length);
            }
        }

        [Fact]
        public void RegulySortowania_KierunekNaglowkiITylkoListaFiltrowana()
        {
            Przygotuj();
            ClassDokREAPRO dm = Zamawiacz.AnalizujReapproTekst(Tekst(5));
            // Quantities for items 1..5 are 3, 1, 4, 0, 2.
            int[] ilosci = { 3, 1, 4, 0, 2 };
            for (int i = 0; i < 5; i++)
                dm.pozycje[i].i1 = ilosci[i];
            using (ReproPage p = Strona(dm))
            {
                LinkLabel ile = Okna.Pole<LinkLabel>(p, "linkLabelSortIle"), stan = Okna.Pole<LinkLabel>(p, "linkLabelSortStan");
                // Ascending by quantity gives 4 (0), 2 (1), 5 (2), 1 (3), 3 (4). The second click
                // reverses this, and the rows follow.
                Okna.Wywolaj(p, "linkLabelSortIle_Click3", ile, EventArgs.Empty);
                Assert.Equal(new[] { 4, 2, 5, 1, 3 }, Filtrowane(p));
                Assert.Equal("ILE ˄", ile.Text);
                Okna.Wywolaj(p, "linkLabelSortIle_Click3", ile, EventArgs.Empty);
                Assert.Equal(new[] { 3, 1, 5, 2, 4 }, Filtrowane(p));
                Assert.Equal(new[] { "3", "1", "5", "2", "4" }, Wiersze(p).Select(w => w.labelLP.Text));
                // Sorting by another column clears the arrow on the previous one. The document's
                // own list keeps its lp order, because only the filtered list is sorted.
                Okna.Wywolaj(p, "linkLabelSortStan_Click3", stan, EventArgs.Empty);
                Assert.Equal("ILE", ile.Text);
                Assert.Equal("Stan ˄", stan.Text);
                Assert.Equal(new[] { 1, 2, 3, 4, 5 }, dm.pozycje.Select(x => x.lp));
                // Zapas strings sort as numbers with a comma decimal: 2,5 (item 4), 4 (2), 7 (5),
                // 10 (1), 30 (3).
                string[] zapasy = { "10", "4", "30", "2,5", "7" };
                for (int i = 0; i < 5; i++)
                    dm.pozycje[i].Zapas = zapasy[i];
                Okna.Wywolaj(p, "linkLabelSortZapas_Click", Okna.Pole<LinkLabel>(p, "linkLabelSortZapas"), EventArgs.Empty);
                Assert.Equal(new[] { 4, 2, 5, 1, 3 }, Filtrowane(p));
            }
        }

        [Fact]
        public void RegulyStatusuZamowien_DzisJutro30DniIloscZeroNiezrealizowanePromocyjne_FiltrWystepowania()
        {
            Przygotuj();
            // (typ, flaga, dni do realizacji, ilość) dla towarów 1..9
            object[][] zamowienia = { new object[] { 0, 0, 0, 6 }, new object[] { 0, 0, 1, 6 }, new object[] { 0, 0, 5, 6 }, new object[] { 0, 0, 40, 6 }, new object[] { 0, 0, 3, 0 },
                new object[] { 1, 0, -5, 6 }, new object[] { 1, 32, -5, 6 }, new object[] { 0, 0, -5, 6 }, new object[] { 1, 0, -20, 6 } };
            // Orders go to the database by EAN while dm items hold only lp and EAN, so the status
            // checks draw on the order tables.
            ClassDokREAPRO dm = new ClassDokREAPRO();
            for (int i = 0; i < zamowienia.Length; i++)
            {
                string data = DateTime.Today.AddDays((int)zamowienia[i][2]).ToString("yyyy-MM-dd");
                Start.Sql(Program.SqlConnZamowienia, "INSERT INTO dokumenty (IdDok, opis, typ, flaga, data_start, data_end) VALUES (" + (i + 1) + ", 'z', " + zamowienia[i][0] + ", " + zamowienia[i][1] + ", '" + data + "', '" + data + " 23:59:59')");
                Start.Sql(Program.SqlConnZamowienia, "INSERT INTO pozycje (IdDok, ean, ilosc) VALUES (" + (i + 1) + ", '" + Ean(i + 1) + "', " + zamowienia[i][3] + ")");
                dm.pozycje.Add(new ClassItemREAPRO { lp = i + 1, ean = Ean(i + 1) });
            }
            Func<Func<ClassItemREAPRO, bool>, int[]> ktore = w => dm.pozycje.Where(w).Select(x => x.lp).ToArray();
            // Items 1 and 2 are due today and tomorrow, and 3 is within 30 days; 4, at 40 days, is
            // not. Item 5 has quantity 0. Item 6 is type 1, flag 0, 5 days past. Items 7 (flag
            // 32), 8 (type 0) and 9 (20 days past) fall outside Niezrealizowano2(14).
            Assert.Equal(new[] { 1, 2 }, ktore(x => x.WystepujeJutro()));
            Assert.Equal(new[] { 3 }, ktore(x => x.WystepujePrzyszlosc(30)));
            Assert.Equal(new[] { 5 }, ktore(x => x.WystepujePrzyszloscIloscZero(30)));
            Assert.Equal(new[] { 6 }, ktore(x => x.Niezrealizowano2(14)));
            using (ReproPage p = Strona(dm))
            {
                // FiltrKolor resets before each set, so each line checks one combination of ticked
                // boxes.
                Assert.Equal(new[] { 1, 2 }, FiltrKolor(p, "checkBoxKolorBlue"));
                Assert.Equal(new[] { 3, 5, 6 }, FiltrKolor(p, "checkBoxKolorBlack", "checkBoxKolorRed", "checkBoxKolorGreen"));
                Assert.Equal(new[] { 4, 5, 7, 8, 9 }, FiltrKolor(p, "checkBoxKolorInvert"));
                // Resetting restores the colour button's default background.
                Okna.Kliknij(p, "linkLabel3_Click");
                Assert.Equal(System.Drawing.SystemColors.Control, Okna.Pole<Button>(p, "buttonFiltrKolor").BackColor);
            }
        }

        [Fact]
        public void RegulyPlikuReappro_KolumnyPoNazwieLiczbyOkresIPomijaneLinie()
        {
            // Columns are found by header name in any order or letter case, and the Okres line
            // sets the dates. A line without fields and a row with an empty EAN are dropped; a row
            // with unparseable numbers is kept and flagged.
            ClassDokREAPRO dm = Zamawiacz.AnalizujReapproTekst("Raport REAPPRO; sklep\r\nOkres Od: 2026-03-02 Do: 2026-03-15\r\n"
                + "Propozycja;Cena sprzedaży;ean;Przesunięcia;Nazwa;ROTACJA\r\n3;4,99;5900000000001;1.5;Mleko;0,25\r\nbez pól\r\n;1;;2;pusty;1\r\nx;abc;5900000000002;;Chleb;1\r\n");
            Assert.Equal(new DateTime(2026, 3, 2), dm.Od);
            Assert.Equal(new DateTime(2026, 3, 15), dm.Do);
            // lp counts kept rows only, so Chleb gets 2.
            Assert.Equal(new[] { "1 5900000000001 Mleko", "2 5900000000002 Chleb" }, dm.pozycje.Select(x => x.lp + " " + x.ean + " " + x.nazwa));
            ClassItemREAPRO m = dm.pozycje[0];
            // Both the comma and the dot decimal parse, and i1 starts at -1 for a parsed item.
            Assert.Equal(new object[] { 3, 4.99m, 1.5m, 0.25m, false, -1 }, new object[] { m.IloscProp, m.CenaSPBMEA, m.oczekPrzesZam, m.rotacjad, m.problem, m.i1 });
            Assert.True(dm.pozycje[1].problem);
        }

        // ---------- pomocnicze ----------

        const string Naglowek = "EAN;ITM8;Nazwa;Marka;Nomenklatura;COLI;Cena zakupu;Cena sprzedazy;VAT;Stan;Dostawa;Przesuniecia;Rotacja;Zapas;Typ prognozy;Typ BL;Propozycja";

        /// <summary>
        /// Baza z pierwszego startu programu; ustawienia okien REAPPRO i katalog eksportu do Mercalysa.
        /// </summary>
        static string Przygotuj()
        {
            // Start.Polacz gives the folder used by the test. The settings that follow are static
            // and persist between tests, so every test calls this first.
            string folder = Start.Polacz();
            Parametry.UseSkin = false;
            // A page size of 100 puts all rows on one page unless a test lowers it.
            Parametry.ReaproPageSize = 100;
            Parametry.ReaproAutoUkrywanie = false;
            Parametry.ZamawiaczPrzechowujDokumentyDni = 0;
            // Export files go to a folder inside the test folder, where the export test looks for
            // the single file.
            Parametry.MerEksportPath = Directory.CreateDirectory(Path.Combine(folder, "mercalys")).FullName;
            Parametry.MerAskuserEveryExport = false;
            Parametry.MerMaxDocItems = 0;
            return folder;
        }

        /// <summary>
        /// Plik REAPPRO z pozycjami 1..ile: EAN 59000000000nn, ITM8 100000nn, nomenklatura 1010 (parzyste) / 2020,
        /// COLI 6, cena zakupu 2,50, stan nn, rotacja nn/2, typ prognozy Tydzie (parzyste) / Mies., propozycja nn % 3.
        /// </summary>
        static string Tekst(int ile)
        {
            // Two header lines and Naglowek come first, then one row per item. Rotation is written
            // with InvariantCulture, e.g. 0.5, while prices use a comma.
            StringBuilder sb = new StringBuilder("REAPPRO sklep testowy\r\nOd: 2026-03-02 Do: 2026-03-15\r\n" + Naglowek + "\r\n");
            for (int i = 1; i <= ile; i++)
                sb.Append(Ean(i) + ";100000" + i.ToString("00") + ";Towar " + i + ";Marka;" + (i % 2 == 0 ? "1010" : "2020") + ";6;2,50;3,99;23;" + i + ";0;0;"
                    + (i * 0.5m).ToString(CultureInfo.InvariantCulture) + ";" + i + ";" + (i % 2 == 0 ? "Tydzie" : "Mies.") + ";;" + (i % 3) + "\r\n");
            return sb.ToString();
        }

        static string Ean(int i)
        {
            // A two-digit suffix gives 13 characters for 1..99, e.g. Ean(7) = 5900000000007.
            return "59000000000" + i.ToString("00");
        }

        static ReproPage Strona(ClassDokREAPRO dm)
        {
            // DoEvents after Show lets the window finish loading before the tests read its
            // controls.
            ReproPage p = new ReproPage(dm);
            p.Show();
            Application.DoEvents();
            return p;
        }

        static List<ucREAPPRO> Wiersze(Form f)
        {
            // Row controls are returned in the order of Panel2.Controls, which the assertions
            // compare as display order.
            return Okna.Pole<SplitContainer>(f, "splitContainer1").Panel2.Controls.OfType<ucREAPPRO>().ToList();
        }

        static int[] Filtrowane(ReproPage p)
        {
            // Returns the lp of each item in the window's filtered document, in its current order.
            return Okna.Pole<ClassDokREAPRO>(p, "DokumentPDF_Filtr").pozycje.Select(x => x.lp).ToArray();
        }

        /// <summary>Resetuj, pola panelu filtru (nazwa, wartość...), Zastosuj; lp pozycji listy filtrowanej rosnąco.</summary>
        static int[] Filtr(ReproPage p, params object[] pola)
        {
            // pola holds name and value pairs; an odd count fails on pola[i + 1].
            Okna.Kliknij(p, "linkLabel3_Click");
            for (int i = 0; i < pola.Length; i += 2)
            {
                // The control's type picks the setter. NumericUpDown values go through
                // Convert.ToDecimal because ints are passed.
                object c = Okna.Pole<object>(p, (string)pola[i]);
                if (c is TextBox)
                    ((TextBox)c).Text = (string)pola[i + 1];
                else if (c is ComboBox)
                    ((ComboBox)c).SelectedIndex = (int)pola[i + 1];
                else
                    ((NumericUpDown)c).Value = Convert.ToDecimal(pola[i + 1]);
            }
            Okna.Kliknij(p, "linkLabel1_Click");
            // The result is sorted, so it does not depend on the current sort.
            return Filtrowane(p).OrderBy(x => x).ToArray();
        }

        /// <summary>Resetuj, "..." z zaznaczonymi polami, Zastosuj; lp pozycji listy filtrowanej rosnąco.</summary>
        static int[] FiltrKolor(ReproPage p, params string[] pola)
        {
            Okna.Kliknij(p, "linkLabel3_Click");
            // Opens the colour panel, ticks the named boxes and confirms with buttonOKKolor_Click.
            Okna.Kliknij(p, "buttonFiltrKolor_Click");
            foreach (string pole in pola)
                Okna.Pole<CheckBox>(p, pole).Checked = true;
            Okna.Kliknij(p, "buttonOKKolor_Click");
            return Filtrowane(p).OrderBy(x => x).ToArray();
        }

        /// <summary>Ten sam tekst jako PDF (Helvetica, linia pod linią).</summary>
        internal static void Pdf(string plik, string tekst)
        {
            PdfDocumentBuilder b = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont font = b.AddStandard14Font(Standard14Font.Helvetica);
            PdfPageBuilder strona = b.AddPage(PageSize.A4, false);
            // Lines in 7-point Helvetica start at y 800 and move down 12 points each on A4. The
            // empty piece after the final line break is added too.
            double y = 800;
            foreach (string linia in tekst.Replace("\r", "").Split('\n'))
            {
                strona.AddText(linia, 7, new PdfPoint(20, y), font);
                y -= 12;
            }
            File.WriteAllBytes(plik, b.Build());
        }
    }
}
