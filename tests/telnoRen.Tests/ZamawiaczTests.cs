/*
 * Tests the Zamawiacz window in its MEA, REAPPRO and sales-period views against fresh copies of
 * the program's databases. Przygotuj reconnects through Start.Polacz and points the weekly and
 * daily period folders at new empty directories. The helpers then seed orders, products and Excel
 * period files, and each test opens a window, triggers handlers or context-menu items by name, and
 * checks grids, labels, dialog texts and the SQLite tables. Dialogi collects message texts,
 * handles the forms the window opens through Obsluga, and supplies file paths from its Pliki
 * queue. Every test calls Przygotuj first, because Parametry and the Program connections are
 * static and shared within the collection.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using PriceChecker;
using PriceChecker.Okna;
using Transmisja;
using Xunit;

namespace telnoRen.Tests
{
    /// <summary>
    /// Classes in the same xUnit collection do not run in parallel, which the shared static state
    /// requires.
    /// </summary>
    [Collection("Program")]
    public class ZamawiaczTests
    {
        // ---------- trzy widoki okna, gazetki MEA ----------

        [Fact]
        public void OknoOtwieraSieWTrybachMeaReapproIOkresow_GazetkaZHistoriiJestNaLiscie()
        {
            Przygotuj();
            // MEA-T1's dates lie ahead of today, so it appears in the MEA window's grid of
            // documents to send.
            new Common().MEAZapiszDoBazy(new ClassDokMEA { numer = "MEA-T1", Od = DateTime.Today.AddDays(10), Do = DateTime.Today.AddDays(20), RezerwacjaDo = DateTime.Today.AddDays(5) }, false);

            // false opens the MEA view and true the REAPPRO view. WidokOkresy switches to the
            // weekly and daily period tabs.
            using (Zamawiacz mea = Otworz(new Zamawiacz(false)))
            {
                Assert.Equal("Moduł MEA", mea.Text);
                Assert.Equal(new[] { "tabPageDokumenty", "tabPageGazetki" }, Zakladki(mea));
                DataGridView doWyslania = (DataGridView)Okna.Kontrolka(mea, "dataGridViewDoWyslania");
                Assert.Equal("MEA-T1", doWyslania.Rows[0].Cells["numer"].Value);
            }
            using (Zamawiacz reappro = Otworz(new Zamawiacz(true)))
            {
                Assert.Equal("Moduł REAPPRO", reappro.Text);
                Assert.Equal(new[] { "tabPageDokumenty" }, Zakladki(reappro));
                Assert.Equal("Otwórz tymczasowy plik REAPPRO", Okna.Kontrolka(reappro, "buttonOpenMEA").Text);
            }
            using (Zamawiacz okresy = Otworz(new Zamawiacz(false) { WidokOkresy = true }))
            {
                Assert.Equal("Okresy sprzedaży: Tygodniowe i dzienne", okresy.Text);
                Assert.Equal(new[] { "tabPageTygodniowe", "tabPageDzienne" }, Zakladki(okresy));
            }
        }

        // ---------- zamówienia ----------

        [Fact]
        public void ZamowieniaSaNaLiscie_UsuwanieIKopiowanie()
        {
            Przygotuj();
            int id1 = Zamowienie("Zamówienie A", "ean1", "ean2");
            int id2 = Zamowienie("Zamówienie B", "ean3");

            using (Dialogi dialogi = new Dialogi())
            using (Zamawiacz okno = Otworz(new Zamawiacz(false)))
            {
                DataGridView grid = (DataGridView)Okna.Kontrolka(okno, "dataGridViewZamowienia");
                // Sorted here because the grid's own row order is not being tested.
                Assert.Equal(new[] { "Zamówienie A", "Zamówienie B" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["opis"].Value.ToString()).OrderBy(o => o));

                // A single selected row gives the count 1 in the confirmation text. The order's
                // positions are removed together with it.
                Zaznacz(grid, "IdDok", id2);
                Menu(okno, "contextMenuStrip1", "toolStripMenuItemDeleteDok");
                Assert.Contains("Czy usunąć zaznaczone zamówienia (1)?", dialogi.Komunikaty);
                Assert.Equal(0, Licz("SELECT COUNT(*) FROM pozycje WHERE IdDok=" + id2));
                Assert.Equal(new[] { "Zamówienie A" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["opis"].Value.ToString()));

                Zaznacz(grid, "IdDok", id1);
                // Copying opens GeneratorZamownienINC; the handler names the copy and clicks
                // Utwórz. The copy must get the source's positions in their original order.
                dialogi.Obsluga = f =>
                {
                    ((GeneratorZamownienINC)f).textBox1.Text = "Kopia A";
                    ((Button)f.Controls["buttonUtworz"]).PerformClick();
                };
                Menu(okno, "contextMenuStrip1", "toolStripMenuItem1");
                int kopia = Convert.ToInt32(grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["opis"].Value.ToString() == "Kopia A").Cells["IdDok"].Value);
                Assert.Equal(new[] { "ean1", "ean2" }, Start.Lista("SELECT ean FROM pozycje WHERE IdDok=" + kopia + " ORDER BY Id"));
            }
        }

        // ---------- okresy sprzedaży ----------

        [Fact]
        public void NowePlikiOkresowSaPrzetwarzaneIWidoczneNaListach()
        {
            Przygotuj();
            Towar("5900000000017", "11111111");
            // The name carries a start and an end date, and the period 4 to 10 March is taken from
            // them. The empty ITM8 cell is filled from kodyean.
            Arkusz(Path.Combine(Parametry.ZamawiaczDirectory, "tydzien_2024-03-04_2024-03-10.xlsx"), new object[] { "5900000000017", "", 12, 45.5 });
            // The second EAN has no row in kodyean, so its itm8 stays empty, as the last assertion
            // shows.
            Arkusz(Path.Combine(Parametry.ZamawiaczDirectory2, "dzien_2024-03-05.xlsx"), new object[] { "5900000000017", "", 2, 7 }, new object[] { "5900000000024", "", 1, 3 });

            using (Zamawiacz okno = Otworz(new Zamawiacz(false) { WidokOkresy = true }))
            {
                // One new weekly file and one new daily file are waiting, so the process link is
                // shown.
                Assert.Equal("1", Okna.Kontrolka(okno, "label4").Text);
                Assert.Equal("1", Okna.Kontrolka(okno, "label9").Text);
                LinkLabel przetworz = (LinkLabel)Okna.Kontrolka(okno, "linkLabelProcessNewFiles");
                Assert.True(przetworz.Visible);
                Okna.Kliknij(okno, "linkLabelProcessNewFiles_Click");

                DataGridView tyg = (DataGridView)Okna.Kontrolka(okno, "dataGridView2");
                DataGridView dzien = (DataGridView)Okna.Kontrolka(okno, "dataGridView3");
                Assert.Equal(new DateTime(2024, 3, 4), Convert.ToDateTime(tyg.Rows[0].Cells["Od"].Value));
                Assert.Equal(new DateTime(2024, 3, 10), Convert.ToDateTime(tyg.Rows[0].Cells["Do"].Value));
                Assert.Equal(new DateTime(2024, 3, 5), Convert.ToDateTime(dzien.Rows[0].Cells["Od"].Value));
                // With nothing left to process, the link hides itself.
                Assert.False(przetworz.Visible);
            }
            // Cena holds the sheet's Wartość column, here 45.5.
            Assert.Equal(new[] { "5900000000017;11111111;12;45.5" }, Start.Lista("SELECT ean||';'||itm8||';'||ilosc||';'||cena FROM pozycje_okresy", Program.SqlConnOkresyTygodniowe));
            Assert.Equal(new[] { "5900000000017;11111111", "5900000000024;" }, Start.Lista("SELECT ean||';'||itm8 FROM pozycje_okresy ORDER BY ean", Program.SqlConnOkresyDzienne));
        }

        [Fact]
        public void KontrolaOkresowDziennychUzupelniaItm8IDopisujeDoTygodniowych_DrugieUruchomienieWTymSamymOknie()
        {
            Przygotuj();
            Arkusz(Path.Combine(Parametry.ZamawiaczDirectory, "tydzien_2024-03-04.xlsx"), new object[] { "5900000000017", "11111111", 5, 10 });
            // Neither EAN is in kodyean while this file is processed, so both daily rows start
            // without itm8.
            Arkusz(Path.Combine(Parametry.ZamawiaczDirectory2, "dzien_2024-03-06.xlsx"), new object[] { "5900000000017", "", 2, 4 }, new object[] { "5900000000031", "", 4, 8 });

            using (Dialogi dialogi = new Dialogi())
            using (Zamawiacz okno = Otworz(new Zamawiacz(false) { WidokOkresy = true }))
            {
                Okna.Kliknij(okno, "linkLabelProcessNewFiles_Click");
                // Daily rows missing itm8 make the check link visible.
                Assert.True(Okna.Kontrolka(okno, "linkLabelCheckOkresyDzienne").Visible);
                // 031 gets its product before the check window opens, and 017 only between the two
                // runs.
                Towar("5900000000031", "33333333");
                string raport = "";
                // Both runs happen in the same check window, and the report read after the second
                // run says 1.
                dialogi.Obsluga = f =>
                {
                    Button uruchom = (Button)f.Controls["buttonOptymalizacja"];
                    uruchom.PerformClick();
                    Towar("5900000000017", "11111111");
                    uruchom.PerformClick();
                    raport = f.Controls["labelReport"].Text;
                    ((Button)f.Controls["buttonOK"]).PerformClick();
                };
                Okna.Kliknij(okno, "linkLabelCheckOkresyDzienne_Click");
                Assert.Contains("Pozycje poprawione przez optymalizację: 1", raport);
            }
            Assert.Equal(new[] { "11111111", "33333333" }, Start.Lista("SELECT itm8 FROM pozycje_okresy ORDER BY itm8", Program.SqlConnOkresyDzienne));
            // Daily rows are added to the weekly rows by itm8. 11111111 gets 5+2=7 and 10+4=14,
            // while 33333333 has only its daily 4 and 8.
            Assert.Equal(new[] { "11111111;7;14", "33333333;4;8" }, Start.Lista("SELECT itm8||';'||ilosc||';'||cena FROM pozycje_okresy ORDER BY itm8", Program.SqlConnOkresyTygodniowe));
        }

        [Fact]
        public void EksportOkresowIPozycjiDoExcela_DatyJakoDaty()
        {
            Przygotuj();
            Arkusz(Path.Combine(Parametry.ZamawiaczDirectory, "tydzien_2024-03-04.xlsx"), new object[] { "5900000000017", "11111111", 5, 10 });
            // Both exports are written next to the temp databases under StartupPath.
            string lista = Path.Combine(Program.StartupPath, "lista.xlsx"), pozycje = Path.Combine(Program.StartupPath, "pozycje.xlsx");

            using (Dialogi dialogi = new Dialogi())
            using (Zamawiacz okno = Otworz(new Zamawiacz(false) { WidokOkresy = true }))
            {
                Okna.Kliknij(okno, "linkLabelProcessNewFiles_Click");
                // The queued paths answer the two save dialogs in order: the period list first,
                // then all weekly positions.
                dialogi.Pliki.Enqueue(lista);
                dialogi.Pliki.Enqueue(pozycje);
                Okna.Kliknij(okno, "linkLabelEksportOkresyTygodniowe_Click");
                Menu(okno, "contextMenuStrip2", "toolStripMenuTygodnioweAll");
            }
            foreach (string plik in new[] { lista, pozycje })
                using (ExcelPackage p = new ExcelPackage(new FileInfo(plik)))
                {
                    // A name with one date gives a week ending six days later: 2024-03-04 + 6 =
                    // 2024-03-10. B2 must hold a real date: its raw value is an OLE Automation
                    // number, and its displayed text is 2024-03-10.
                    Assert.Equal(new DateTime(2024, 3, 10), DateTime.FromOADate((double)p.Workbook.Worksheets[1].Cells["B2"].Value));
                    Assert.Equal("2024-03-10", p.Workbook.Worksheets[1].Cells["B2"].Text);
                }
        }

        [Fact]
        public void OkresyTygodnioweZDziennych_TylkoZakonczoneTygodnieIRozpoznanePozycje()
        {
            Przygotuj();
            Towar("5900000000017", "11111111");
            // pon is this week's Monday. DayOfWeek counts Sunday as 0, so (d+6)%7 is the number of
            // days since Monday: Wednesday 3 gives 2 and Sunday 0 gives 6.
            DateTime pon = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
            // Last Monday's file also holds 5900000000099, which no product matches.
            Arkusz(Path.Combine(Parametry.ZamawiaczDirectory2, "d_" + pon.AddDays(-7).ToString("yyyy-MM-dd") + ".xlsx"), new object[] { "5900000000017", "", 2, 4 }, new object[] { "5900000000099", "", 1, 1 });
            // pon-5 is last Wednesday, still in the same finished week.
            Arkusz(Path.Combine(Parametry.ZamawiaczDirectory2, "d_" + pon.AddDays(-5).ToString("yyyy-MM-dd") + ".xlsx"), new object[] { "5900000000017", "", 3, 6 });
            // This Monday opens a week that is not over, so its 9 must not be counted.
            Arkusz(Path.Combine(Parametry.ZamawiaczDirectory2, "d_" + pon.ToString("yyyy-MM-dd") + ".xlsx"), new object[] { "5900000000017", "", 9, 9 });

            using (Zamawiacz okno = Otworz(new Zamawiacz(false) { WidokOkresy = true }))
            {
                Okna.Kliknij(okno, "linkLabelProcessNewFiles_Click");
                LinkLabel automat = (LinkLabel)Okna.Kontrolka(okno, "linkLabelAutomatTygodniowe");
                Assert.True(automat.Visible);
                Okna.Kliknij(okno, "linkLabelAutomatTygodniowe_Click");
                Assert.False(automat.Visible);
            }
            // Only last week is built, running Monday to Sunday from pon-7 to pon-1.
            Assert.Equal(new[] { pon.AddDays(-7).ToString("yyyy-MM-dd") + ";" + pon.AddDays(-1).ToString("yyyy-MM-dd") }, Start.Lista("SELECT date(okres_start)||';'||date(okres_end) FROM pliki", Program.SqlConnOkresyTygodniowe));
            // The unknown EAN is dropped. 017 sums to 2+3=5 in quantity and 4+6=10 in value.
            Assert.Equal(new[] { "11111111;5;10" }, Start.Lista("SELECT itm8||';'||ilosc||';'||cena FROM pozycje_okresy", Program.SqlConnOkresyTygodniowe));
        }

        [Fact]
        public void RegulyImportuOkresow_DatyZNazwyNaglowekUsunieteOkresyUsuwaniePlikow()
        {
            Przygotuj();
            // Processed files are deleted when this is true, but only the weekly file here gets
            // processed.
            Parametry.ZamawiaczUsuwacPrzetworzone = true;
            // One date in the name, so the week ends on 2024-04-07.
            string tydzien = Path.Combine(Parametry.ZamawiaczDirectory, "t_2024-04-01.xlsx");
            Arkusz(tydzien, new object[] { "5900000000017", "11111111", 1, 1 });
            string bezNaglowka = Path.Combine(Parametry.ZamawiaczDirectory2, "d_2024-04-02.xlsx");
            // This workbook has only A1 filled and no header row on row 3.
            using (ExcelPackage p = new ExcelPackage())
            {
                p.Workbook.Worksheets.Add("Arkusz1").Cells["A1"].Value = "5900000000017";
                p.SaveAs(new FileInfo(bezNaglowka));
            }
            // A plain text file without a date in its name.
            File.WriteAllText(Path.Combine(Parametry.ZamawiaczDirectory2, "raport.xlsx"), "bez daty w nazwie");

            using (Dialogi dialogi = new Dialogi())
            using (Zamawiacz okno = Otworz(new Zamawiacz(false) { WidokOkresy = true }))
            {
                // The daily folder holds two files, and only d_2024-04-02 has a date in its name.
                Assert.Equal("2", Okna.Kontrolka(okno, "label8").Text);
                Assert.Equal("1", Okna.Kontrolka(okno, "label9").Text);
                Okna.Kliknij(okno, "linkLabelProcessNewFiles_Click");
                // The headerless file is reported by name and kept, while the processed weekly
                // file is deleted.
                Assert.Contains(dialogi.Komunikaty, k => k.Contains("d_2024-04-02.xlsx"));
                Assert.False(File.Exists(tydzien));
                Assert.True(File.Exists(bezNaglowka));
                Assert.Equal("2024-04-07", Start.Lista("SELECT date(okres_end) FROM pliki", Program.SqlConnOkresyTygodniowe).Single());

                DataGridView tyg = (DataGridView)Okna.Kontrolka(okno, "dataGridView2");
                Zaznacz(tyg, "id", Convert.ToInt32(tyg.Rows[0].Cells["id"].Value));
                Menu(okno, "contextMenuStrip2", "usunZaznaczonyOkresToolStripMenuItem");
                // Deleting the only period leaves the weekly grid empty.
                Assert.Equal(0, tyg.Rows.Count);
            }
            // The same file name is created again after its period was deleted, and label4 still
            // shows 0 new weekly files.
            Arkusz(tydzien, new object[] { "5900000000017", "11111111", 1, 1 });
            using (Zamawiacz okno = Otworz(new Zamawiacz(false) { WidokOkresy = true }))
            {
                Assert.Equal("0", Okna.Kontrolka(okno, "label4").Text);
            }
        }

        [Fact]
        public void KontrolaOkresowDziennychPustejTabeliNieDzieliPrzezZero()
        {
            Przygotuj();
            // An empty table must report 0.00% instead of failing on a division by zero.
            using (var frm = new PriceChecker.Okna.MeaReappro.KontrolaOkresowDziennych(new System.Data.DataTable()))
            {
                frm.Show();
                // Commas are replaced so the check also holds under a decimal-comma culture.
                Assert.Contains("(0.00%)", frm.Controls["labelReport"].Text.Replace(",", "."));
            }
        }

        // ---------- pomocnicze ----------

        /// <summary>
        /// Świeże kopie baz z pierwszego startu programu, otwarte jak w programie; puste katalogi okresów.
        /// </summary>
        static void Przygotuj()
        {
            // Start.Polacz returns the folder that holds the fresh database copies; the period
            // folders are created inside it.
            string folder = Start.Polacz();
            Parametry.ZamawiaczDirectory = Directory.CreateDirectory(Path.Combine(folder, "tygodniowe")).FullName;
            Parametry.ZamawiaczDirectory2 = Directory.CreateDirectory(Path.Combine(folder, "dzienne")).FullName;
            Parametry.ZamawiaczPrzechowujDokumentyDni = 30;
            // Each test starts with the same settings, whatever an earlier test changed.
            Parametry.ZamawiaczPrzechowujOkresyDni = 0;
            Parametry.ZamawiaczUsuwacPrzetworzone = false;
            Parametry.UseSkin = false;
            Parametry.APIKey = Parametry.APISKey = "";
        }

        static Zamawiacz Otworz(Zamawiacz okno)
        {
            okno.Show();
            // DoEvents lets the window finish loading before the test reads its controls.
            Application.DoEvents();
            return okno;
        }

        static string[] Zakladki(Zamawiacz okno)
        {
            return ((TabControl)Okna.Kontrolka(okno, "tabControl1")).TabPages.Cast<TabPage>().Select(t => t.Name).ToArray();
        }

        static void Menu(Zamawiacz okno, string menu, string pozycja)
        {
            // PerformClick runs the item's handler without the menu being shown.
            Okna.Pole<ContextMenuStrip>(okno, menu).Items[pozycja].PerformClick();
        }

        /// <summary>
        /// Leaves exactly the row with this id selected. Single throws when there is no such row or
        /// more than one.
        /// </summary>
        static void Zaznacz(DataGridView grid, string kolumna, int id)
        {
            grid.ClearSelection();
            DataGridViewRow r = grid.Rows.Cast<DataGridViewRow>().Single(w => Convert.ToInt32(w.Cells[kolumna].Value) == id);
            // CurrentCell must be a visible cell, so when the key column is hidden the row's first
            // visible cell is used. Setting it can change the selection, which is why the row is
            // selected afterwards.
            grid.CurrentCell = r.Cells[kolumna].Visible ? r.Cells[kolumna] : r.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            r.Selected = true;
        }

        static int Zamowienie(string opis, params string[] eany)
        {
            // Creates the order document dated today with an end two days later and returns its
            // IdDok.
            int id = new Common().UtworzDokumntZamawiacz(DateTime.Today, DateTime.Today.AddDays(2), enumTypZamowienia.Promocyjne, opis, 0, "").IdDok;
            // Each EAN becomes one position of 6 units, as one carton of 6.
            foreach (string ean in eany)
                new SQLiteCommand("INSERT INTO pozycje (IdDok,ean,nazwa,ilosc,ilecoli,ilewcoli) VALUES (" + id + ",'" + ean + "','towar',6,1,6)", Program.SqlConnZamawiacz).ExecuteNonQuery();
            return id;
        }

        static void Towar(string ean, string itm8)
        {
            // Gives the EAN a product row with this itm8, which period processing uses to fill
            // empty ITM8 cells.
            new SQLiteCommand("INSERT INTO kodyean (ean,nazwa,cena,itm8,prio) VALUES ('" + ean + "','towar',1,'" + itm8 + "',1)", Program.SqlConnTowary).ExecuteNonQuery();
        }

        static int Licz(string sql)
        {
            return Convert.ToInt32(new SQLiteCommand(sql, Program.SqlConnZamawiacz).ExecuteScalar());
        }

        /// <summary>Plik okresu: nagłówek EAN, ITM8, Ilość, Wartość i wiersze.</summary>
        static void Arkusz(string plik, params object[][] wiersze)
        {
            // Writes a title in A1, the header on row 3 and data from row 4. RegulyImportu builds
            // a workbook without this layout to test rejection.
            using (ExcelPackage p = new ExcelPackage())
            {
                ExcelWorksheet ws = p.Workbook.Worksheets.Add("Arkusz1");
                ws.Cells["A1"].Value = "Raport sprzedaży";
                string[] naglowek = { "EAN", "ITM8", "Ilość", "Wartość" };
                for (int k = 0; k < 4; k++)
                    ws.Cells[3, k + 1].Value = naglowek[k];
                for (int w = 0; w < wiersze.Length; w++)
                    for (int k = 0; k < 4; k++)
                        ws.Cells[4 + w, k + 1].Value = wiersze[w][k];
                p.SaveAs(new FileInfo(plik));
            }
        }
    }
}
