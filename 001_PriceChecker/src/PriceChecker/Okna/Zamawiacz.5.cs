/*
 * Handles three tabs of the ordering form: orders stored in the ordering database, the MEA leaflet
 * history split into status grids, and sales periods imported from Excel files into separate
 * weekly and daily SQLite databases. Handlers read the selection through ZaznaczoneId, change rows
 * with direct SQL, then reload the affected grid. For periods, OdswiezOkresy fills pliki_nowe and
 * pliki_nowe2 through NowePliki, and linkLabelProcessNewFiles_Click imports exactly those lists,
 * so a refresh must come first. PrzerwijOkresy is cleared when an import starts, set by button4,
 * and polled while Application.DoEvents lets that click through.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ExcelDataReader;
using Jalvezo;
using PriceChecker.Okna.MeaReappro;
using Transmisja;

namespace PriceChecker.Okna
{
    public partial class Zamawiacz : Form
    {
        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// W module MEA link do plików tymczasowych i wyszukiwarka są widoczne tylko na zakładce gazetek.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The visibility toggles below apply only when neither WidokOkresy nor reapro is set;
            // otherwise these controls keep whatever state they already have.
            if (WidokOkresy || reapro)
                return;
            linkLabelKonwertujMEA.Visible = tabControl1.SelectedTab == tabPageGazetki;
            // The chained assignment evaluates the tab test once and gives the label, text box and
            // picture box the same visibility.
            labelSearchMEA.Visible = textBoxSearchMEA.Visible = pictureBoxSearchMEA.Visible = tabControl1.SelectedTab == tabPageGazetki;
        }

        /// <summary>
        /// Load usuwa zakładki drugiego widoku; pod Mono zakładka, która zostaje wybrana, pozostaje ukryta, więc jest pokazywana.
        /// </summary>
        private void tabControl1_ControlRemoved(object sender, ControlEventArgs e)
        {
            int i = tabControl1.SelectedIndex;
            if (i > -1 && tabControl1.TabCount > 1)
            {
                // Selecting a neighbouring tab and then the original one makes the selected page
                // show again. The modulo wraps past the end: with 3 tabs and index 2 selected, it
                // briefly selects 0 and then returns to 2. With one tab there is no other page to
                // switch to, so nothing is done.
                tabControl1.SelectedIndex = (i + 1) % tabControl1.TabCount;
                tabControl1.SelectedIndex = i;
            }
        }

        #region Zamówienia
        /// <summary>
        /// Zamówienia zapisane w bazie zamawiacza (z MEA i REAPPRO), najnowsze na górze, z liczbą pozycji.
        /// </summary>
        private void WypelnijZamowienia()
        {
            // The correlated subquery counts positions per document, so a document without
            // positions still appears with 0. The table is kept in zamowienia as well as bound to
            // the grid.
            zamowienia = new JalvezoSQLite().FillDataTableSQL(Program.SqlConnZamawiacz,
                "SELECT d.IdDok, d.opis, d.data_start, d.data_end, d.nrmea, (SELECT COUNT(p.Id) FROM pozycje p WHERE p.IdDok=d.IdDok) AS pozycje FROM dokumenty d ORDER BY d.data_end DESC, d.IdDok DESC");
            dataGridViewZamowienia.DataSource = zamowienia;
        }

        /// <summary>
        /// Collects integer ids from the named column of the selected rows. When no whole row is
        /// selected, for example only a cell, it falls back to the current row. It returns an empty
        /// list only when there is no current row either, and callers treat that as nothing to do.
        /// </summary>
        private List<int> ZaznaczoneId(DataGridView dgv, string kolumna)
        {
            List<int> lista = new List<int>();
            foreach (DataGridViewRow r in dgv.SelectedRows)
                lista.Add(Convert.ToInt32(r.Cells[kolumna].Value));
            if (lista.Count == 0 && dgv.CurrentRow != null)
                lista.Add(Convert.ToInt32(dgv.CurrentRow.Cells[kolumna].Value));
            return lista;
        }

        /// <summary>
        /// Asks once, showing the count, then passes each id to Common and rereads the list so the
        /// grid matches the database.
        /// </summary>
        private void toolStripMenuItemDeleteDok_Click(object sender, EventArgs e)
        {
            List<int> lista = ZaznaczoneId(dataGridViewZamowienia, "IdDok");
            if (lista.Count == 0)
                return;
            if (MessageBox2.Show("Czy usunąć zaznaczone zamówienia (" + lista.Count + ")?", "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            foreach (int id in lista)
                new Common().UsunDokumentZamawiacz(id);
            WypelnijZamowienia();
        }

        /// <summary>
        /// Kopia zaznaczonego zamówienia z nowymi datami i opisem (okno GeneratorZamownienINC), z tymi samymi pozycjami.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (dataGridViewZamowienia.CurrentRow == null)
                return;
            // The source id and MEA number are read before the dialog opens, so the copy keeps the
            // same nrmea and its positions can be selected by the old IdDok.
            int id = Convert.ToInt32(dataGridViewZamowienia.CurrentRow.Cells["IdDok"].Value);
            string nrmea = dataGridViewZamowienia.CurrentRow.Cells["nrmea"].Value.ToString();
            ClassDokument dok = new ClassDokument();
            // If the document cannot be loaded, nothing is copied and the list is not refreshed.
            if (!dok.Wczytaj(id, Program.SqlConnZamawiacz))
                return;
            GeneratorZamownienINC gen = new GeneratorZamownienINC();
            gen.dokument = dok;
            gen.textBox1.Text = dok.Opis;
            gen.Text = "Kopia zamówienia";
            if (gen.ShowDialog(this) == DialogResult.OK)
            {
                // The new header takes its dates and description from the dialog, its type from
                // the source document and its MEA number from the grid row.
                ClassDokumentZamawiacz nowy = new Common().UtworzDokumntZamawiacz(gen.dateTimePicker1.Value, gen.dateTimePicker2.Value, dok.TypEnum, gen.textBox1.Text, 0, nrmea);
                // Positions are copied only when the header got a positive id. INSERT ... SELECT
                // copies them in one statement inside the database and replaces only IdDok; ORDER
                // BY Id keeps the source order.
                if (nowy.IdDok > 0)
                {
                    SQLiteCommand com = new SQLiteCommand("INSERT INTO pozycje (IdDok,ean,nazwa,ilosc,ilecoli,ilewcoli,minilosc,itmdostawy,cn,cb,dvl,infod,cd) SELECT @nowy,ean,nazwa,ilosc,ilecoli,ilewcoli,minilosc,itmdostawy,cn,cb,dvl,infod,cd FROM pozycje WHERE IdDok=@IdDok ORDER BY Id", Program.SqlConnZamawiacz);
                    com.Parameters.AddWithValue("@nowy", nowy.IdDok);
                    com.Parameters.AddWithValue("@IdDok", id);
                    com.ExecuteNonQuery();
                    com.Dispose();
                }
            }
            // The list is reloaded whether the dialog was confirmed or cancelled.
            gen.Dispose();
            WypelnijZamowienia();
        }

        /// <summary>
        /// Dopisuje do zaznaczonego zamówienia towar z bazy towarów (EAN lub ITM8) w podanej liczbie COLI.
        /// </summary>
        private void dodajPozycjeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewZamowienia.CurrentRow == null)
                return;
            int id = Convert.ToInt32(dataGridViewZamowienia.CurrentRow.Cells["IdDok"].Value);
            InputBoxSimple ib = new InputBoxSimple("Kod EAN lub ITM8 towaru", "", "Dodaj pozycję", false, false, false, false);
            // An empty or whitespace-only code ends the action before any lookup.
            if (ib.ShowDialog(this) != DialogResult.OK || ib.textBox1.Text.Trim() == "")
                return;
            string kod = ib.textBox1.Text.Trim();
            // The same trimmed text is passed as both EAN and ITM8, so one field accepts either
            // kind of code.
            ClassItemZamawiacz towar = ClassSearch.SearchEANITM8(kod, kod);
            if (!towar.Found)
            {
                MessageBox2.Show("Nie znaleziono towaru " + kod + " w bazie towarów.");
                return;
            }
            ib = new InputBoxSimple("Ilość COLI: " + towar.Nazwa, "1", "Dodaj pozycję", false, false, true, true);
            if (ib.ShowDialog(this) != DialogResult.OK)
                return;
            int ilecoli = int.Parse(ib.textBox1.Text);
            int ilewcoli = 1;
            // TryParse writes 0 when COLI is not a number, and the check below turns that, like
            // any zero or negative value, into 1. Example: COLI "12" with 3 cartons gives ilosc
            // 36, and COLI "" with 3 cartons gives ilosc 3.
            int.TryParse(towar.COLI, out ilewcoli);
            if (ilewcoli < 1)
                ilewcoli = 1;
            // Values the search does not supply are stored as fixed values: minilosc, dvl and cd
            // as 0, and infod as an empty string.
            SQLiteCommand com = new SQLiteCommand("INSERT INTO pozycje (IdDok,ean,nazwa,ilosc,ilecoli,ilewcoli,minilosc,itmdostawy,cn,cb,dvl,infod,cd) VALUES (@IdDok,@ean,@nazwa,@ilosc,@ilecoli,@ilewcoli,0,@itm,@cn,@cb,0,'',0)", Program.SqlConnZamawiacz);
            com.Parameters.AddWithValue("@IdDok", id);
            com.Parameters.AddWithValue("@ean", towar.EAN);
            com.Parameters.AddWithValue("@nazwa", towar.Nazwa);
            com.Parameters.AddWithValue("@ilosc", ilecoli * ilewcoli);
            com.Parameters.AddWithValue("@ilecoli", ilecoli);
            com.Parameters.AddWithValue("@ilewcoli", ilewcoli);
            com.Parameters.AddWithValue("@itm", towar.ITM8);
            com.Parameters.AddWithValue("@cn", towar.CenaZakupu);
            com.Parameters.AddWithValue("@cb", towar.CenaSprzedazy);
            com.ExecuteNonQuery();
            com.Dispose();
            // The reload updates the position count shown for the order.
            WypelnijZamowienia();
        }

        private void kopiujDoSchowkaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Header text is always included, so pasted data has column names even for one row.
            // GetClipboardContent returns null when nothing is selected, so the clipboard is set
            // only when there is content. The true argument keeps the data on the clipboard after
            // the program exits.
            dataGridViewZamowienia.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            if (dataGridViewZamowienia.GetClipboardContent() != null)
                Clipboard.SetDataObject(dataGridViewZamowienia.GetClipboardContent(), true);
        }
        #endregion

        #region Gazetki MEA
        /// <summary>
        /// Gazetki z historii MEA według statusu: do wysłania (przed promocją, niewysłane, rezerwacja trwa), wysłane,
        /// aktywne (status 1), archiwum (status 2) i inne (niewysłane po terminie rezerwacji). COLI i pozycje pochodzą
        /// z zamówień zamawiacza z tym numerem MEA; acoli, apozycje i asent to dane Athos.
        /// </summary>
        private void PokazGazetki()
        {
            // AktualizujStatusGazetek runs before the read, so anything it writes to gazetki is
            // part of this query.
            AktualizujStatusGazetek();
            DataTable g = new JalvezoSQLite().FillDataTableSQL(Program.SqlConnMEA,
                "SELECT id, numer, status, data_start, data_end, rezerwacja_do, data_sent, ailecoli AS acoli, apozycje, asent FROM gazetki ORDER BY data_start DESC");
            // When the result has no id column, the grids are left as they were.
            if (!g.Columns.Contains("id"))
                return;
            // The order totals are added as columns before Clone below, so every status table gets
            // them too.
            g.Columns.Add("ilecoli", typeof(long));
            g.Columns.Add("pozycje", typeof(long));
            // One command is reused for all leaflets. It counts positions and sums cartons over
            // every order with that MEA number, and IFNULL gives 0 when there are none. The
            // leaflets and the orders come from different connections, so the totals are filled
            // row by row.
            SQLiteCommand com = new SQLiteCommand("SELECT COUNT(p.Id), IFNULL(SUM(p.ilecoli),0) FROM pozycje p JOIN dokumenty d ON p.IdDok=d.IdDok WHERE d.nrmea=@nrmea", Program.SqlConnZamawiacz);
            foreach (DataRow r in g.Rows)
            {
                com.Parameters.Clear();
                com.Parameters.AddWithValue("@nrmea", r["numer"].ToString());
                // A failing query leaves that row's totals as DBNull instead of stopping the whole
                // list.
                try
                {
                    SQLiteDataReader dr = com.ExecuteReader();
                    if (dr.Read())
                    {
                        r["pozycje"] = Convert.ToInt64(dr[0]);
                        r["ilecoli"] = Convert.ToInt64(dr[1]);
                    }
                    dr.Close();
                }
                catch { }
            }
            com.Dispose();

            // Clone copies only the columns, so each target table has the schema ImportRow needs.
            DataTable doWyslania = g.Clone(), wyslane = g.Clone(), aktywne = g.Clone(), archiwum = g.Clone(), inne = g.Clone();
            foreach (DataRow r in g.Rows)
            {
                int status = r["status"] == DBNull.Value ? 0 : Convert.ToInt32(r["status"]);
                bool wyslana = r["data_sent"] != DBNull.Value;
                bool rezerwacja = r["rezerwacja_do"] != DBNull.Value && Convert.ToDateTime(r["rezerwacja_do"]).Date >= DateTime.Today;
                // The order of the checks sets the priority. Status 1 or 2 wins even for a sent
                // leaflet, a send date wins over an open reservation, and the rest go to inne.
                // Example: status 0, no data_sent and rezerwacja_do equal to today goes to
                // doWyslania; the same leaflet a day later goes to inne. A null status counts as
                // 0.
                if (status == 1) aktywne.ImportRow(r);
                else if (status == 2) archiwum.ImportRow(r);
                else if (wyslana) wyslane.ImportRow(r);
                else if (rezerwacja) doWyslania.ImportRow(r);
                else inne.ImportRow(r);
            }
            dataGridViewDoWyslania.DataSource = doWyslania;
            dataGridViewWyslane.DataSource = wyslane;
            dataGridViewAktywne.DataSource = aktywne;
            dataGridViewArchiwum.DataSource = archiwum;
            dataGridViewInne.DataSource = inne;
        }

        /// <summary>
        /// Na czerwono: COLI i pozycje Athos różne od zamówionych oraz wysłanie późniejsze niż odnotowane w Athos.
        /// </summary>
        private void PokolorujTabeleRozniceAthos(DataGridView dgv)
        {
            foreach (DataGridViewRow r in dgv.Rows)
            {
                // An exception in a row, such as a missing column or a date that cannot be
                // converted, leaves the rest of that row uncoloured and moves on to the next row.
                try
                {
                    // The comparison is on text, so the Athos value and the order value must
                    // render the same way to count as equal. An empty Athos cell means no Athos
                    // data, and its colour is not changed.
                    if (r.Cells["acoli"].Value.ToString() != "")
                        r.Cells["acoli"].Style.ForeColor = r.Cells["acoli"].Value.ToString() != r.Cells["ilecoli"].Value.ToString() ? Color.Red : Color.Black;
                    if (r.Cells["apozycje"].Value.ToString() != "")
                        r.Cells["apozycje"].Style.ForeColor = r.Cells["apozycje"].Value.ToString() != r.Cells["pozycje"].Value.ToString() ? Color.Red : Color.Black;
                    // Red here means the leaflet was sent later than the time recorded in Athos.
                    // Both dates must be present for the check.
                    if (r.Cells["asent"].Value.ToString() != "" && r.Cells["data_sent"].Value.ToString() != "")
                        r.Cells["asent"].Style.ForeColor = Convert.ToDateTime(r.Cells["data_sent"].Value) > Convert.ToDateTime(r.Cells["asent"].Value) ? Color.Red : Color.Black;
                }
                catch { }
            }
        }

        /// <summary>
        /// Relies on each page of tabControl2 holding its grid as the first control; the cast
        /// throws otherwise.
        /// </summary>
        private DataGridView AktywnaTabelaGazetek()
        {
            return (DataGridView)tabControl2.SelectedTab.Controls[0];
        }

        private void dataGridViewGazetki_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicks on the header give RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
                return;
            // The grid is taken from sender, so the same handler can serve every status grid.
            OpenMEAZBazy(Convert.ToInt32(((DataGridView)sender).Rows[e.RowIndex].Cells["id"].Value));
        }

        private void toolStripMenuItemDeleteMeaHistory_Click(object sender, EventArgs e)
        {
            DataGridView dgv = AktywnaTabelaGazetek();
            List<int> lista = ZaznaczoneId(dgv, "id");
            if (lista.Count == 0)
                return;
            if (MessageBox2.Show("Czy usunąć z historii zaznaczone gazetki (" + lista.Count + ")?", "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            // One command with one @id parameter serves both statements for each leaflet.
            SQLiteCommand com = new SQLiteCommand("", Program.SqlConnMEA);
            foreach (int id in lista)
            {
                com.Parameters.Clear();
                com.Parameters.AddWithValue("@id", id);
                // The stored file is deleted first because its id is found through the gazetki
                // row; once that row is gone, the subquery would return nothing.
                com.CommandText = "DELETE FROM pliki WHERE Id IN (SELECT IdFile FROM gazetki WHERE id=@id)";
                com.ExecuteNonQuery();
                com.CommandText = "DELETE FROM gazetki WHERE id=@id";
                com.ExecuteNonQuery();
            }
            com.Dispose();
            PokazGazetki();
        }

        private void toolStripMenuItemKopiujHistorieDoSchowka_Click(object sender, EventArgs e)
        {
            DataGridView dgv = AktywnaTabelaGazetek();
            dgv.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            if (dgv.GetClipboardContent() != null)
                Clipboard.SetDataObject(dgv.GetClipboardContent(), true);
        }

        private void toolStripMenuItemShowMeaLog_Click(object sender, EventArgs e)
        {
            DataGridView dgv = AktywnaTabelaGazetek();
            if (dgv.CurrentRow == null)
                return;
            SQLiteCommand com = new SQLiteCommand("SELECT data, tresc FROM log WHERE nrmea=@nrmea ORDER BY data", Program.SqlConnMEA);
            com.Parameters.AddWithValue("@nrmea", dgv.CurrentRow.Cells["numer"].Value.ToString());
            string tekst = "";
            // Entries come in date order, one per line, with the date to the minute. An empty log
            // shows Brak wpisów instead of an empty box.
            foreach (DataRow r in new JalvezoSQLite().FillDataTableSQL(com).Rows)
                tekst += Convert.ToDateTime(r["data"]).ToString("yyyy-MM-dd HH:mm") + "  " + r["tresc"] + "\n";
            com.Dispose();
            MessageBox2.Show(tekst == "" ? "Brak wpisów" : tekst, "Dziennik MEA " + dgv.CurrentRow.Cells["numer"].Value);
        }

        private void toolStripMenuItemEksport2Excel_Click(object sender, EventArgs e)
        {
            new Common().ZapiszTabeleDoExcel(AktywnaTabelaGazetek(), "", "Gazetki MEA", true);
        }

        /// <summary>
        /// Nowa gazetka z pliku PDF lub XLS: odczyt pozycji, opisy (gdy Parametry.LoadGazetka) i szczyty
        /// (gdy Parametry.LoadSzczyty) z plików dodatkowych, zapis w historii MEA i otwarcie dokumentu.
        /// </summary>
        private void buttonOpenMeaZPlikuPDF(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "Gazetki MEA (PDF, XLS)|*.pdf;*.xls;*.xlsx";
            if (fd.ShowDialog() != DialogResult.OK || fd.FileName == "")
                return;
            // The wait cursor is set, and DoEvents lets it paint before parsing blocks the UI
            // thread.
            UseWaitCursor = true;
            Application.DoEvents();
            ClassDokMEA dm;
            try
            {
                // The parser is chosen by the lower-cased extension alone. Anything other than
                // .pdf goes to the Excel parser.
                if (Path.GetExtension(fd.FileName).ToLower() == ".pdf")
                    dm = AnalizujPDFMEA(PdfParser.PdfTextExtractor.pdfText(fd.FileName, 1), fd.FileName);
                else
                    dm = AnalizujXLSMEA(fd.FileName);
            }
            catch (Exception ex)
            {
                // The cursor is reset on this path as well, because the method returns here.
                UseWaitCursor = false;
                MessageBox2.Show("Nie udało się odczytać gazetki MEA:\n" + ex.Message);
                return;
            }
            UseWaitCursor = false;
            if (dm.Count == 0)
            {
                MessageBox2.Show("Dokument MEA nie zawiera pozycji");
                return;
            }
            // The demo build keeps the first 10 positions. For example, 25 read positions become
            // 10 by removing 15 from index 10.
            if (Program.DemoZamawiacz && dm.pozycje.Count > 10)
            {
                dm.pozycje.RemoveRange(10, dm.pozycje.Count - 10);
                MessageBox2.Show("W Wersji demonstracyjnej program odczytuje 10 pierwszych pozycji z dokumentu MEA");
            }
            if (Parametry.LoadGazetka)
            {
                OpenFileDialog fo = new OpenFileDialog();
                fo.Title = "Opisy pozycji gazetki " + dm.numer;
                fo.Filter = "Opisy gazetki (XLS, CSV, MHT)|*.xls;*.xlsx;*.csv;*.txt;*.mht";
                if (fo.ShowDialog() == DialogResult.OK && fo.FileName != "")
                {
                    // Description files are parsed by extension; .xls, .xlsx and any other
                    // extension fall through to the Excel reader.
                    string ext = Path.GetExtension(fo.FileName).ToLower();
                    if (ext == ".mht") DodajOpisyMHT(fo.FileName, ref dm);
                    else if (ext == ".csv") DodajOpisy2(fo.FileName, ref dm);
                    else if (ext == ".txt") DodajOpisyCSV(fo.FileName, ref dm);
                    else DodajOpisyXlS_20180529(fo.FileName, ref dm);
                }
            }
            if (Parametry.LoadSzczyty)
            {
                OpenFileDialog fs = new OpenFileDialog();
                fs.Title = "Szczyty gazetki " + dm.numer;
                fs.Filter = "Pliki Excel|*.xls;*.xlsx";
                if (fs.ShowDialog() == DialogResult.OK && fs.FileName != "")
                    DodajSzczyty(fs.FileName, ref dm);
            }
            // A leaflet number not yet in the history is saved without asking. An existing one is
            // replaced only after confirmation, and each write adds a log entry with the file
            // name. If the user declines, the history keeps the old leaflet, but the dialog below
            // still opens with the leaflet read from the file.
            if (new Common().MEAJestWBazie(dm.numer) == 0)
            {
                new Common().MEAZapiszDoBazy(dm, false);
                new Common().MEAZapiszLog(dm.numer, "Pobrano z pliku " + Path.GetFileName(fd.FileName));
            }
            else if (MessageBox2.Show("W historii MEA jest już gazetka " + dm.numer + "\r\nCzy zastąpić ją gazetką z pliku?", "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                new Common().MEAUpdateBazy(dm, false);
                new Common().MEAZapiszLog(dm.numer, "Nadpisano z pliku " + Path.GetFileName(fd.FileName));
            }
            // The lists are reread before the dialog so the saved leaflet shows at once. They are
            // read again after it closes, together with the orders, so the grids match the
            // databases at that point.
            PokazGazetki();
            SkanowanieWithPDF dlg = new SkanowanieWithPDF(dm);
            dlg.checkBoxPokazUkryjStany.Visible = true;
            dlg.Text += " " + fd.FileName;
            // An exception from the dialog is shown as a message, and the refreshes below still
            // run.
            try
            {
                dlg.ShowDialog(this);
                dlg.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox2.Show(ex.Message);
            }
            PokazGazetki();
            WypelnijZamowienia();
        }

        /// <summary>
        /// Gazetka z pliku tymczasowego *.mea do historii MEA (z pytaniem) i do edycji.
        /// </summary>
        private void linkLabelKonwertujMEA_Click(object sender, EventArgs e)
        {
            // Delegates to buttonOpenMEAZTymczasowego with the same arguments.
            buttonOpenMEAZTymczasowego(sender, e);
        }

        #endregion

        #region Okresy sprzedaży
        // Pliki okresów: arkusze Excel (*.xls, *.xlsx) w katalogach Parametry.ZamawiaczDirectory (tygodniowe) i
        // ZamawiaczDirectory2 (dzienne). Okres pliku wynika z dat w jego nazwie (rrrr-mm-dd): plik dzienny - dzień,
        // plik tygodniowy - pierwszy i ostatni dzień (bez drugiej daty: 7 dni od pierwszej). Pierwszy wiersz arkusza
        // z komórką "EAN" to nagłówek; kolumny EAN, ITM8 (może jej nie być), Ilość, Wartość.
        // Plik jest nowy, gdy w bazie nie ma okresu (także usuniętego) zaczynającego się w jego pierwszym dniu.

        /// <summary>
        /// Daty zapisane w nazwie pliku (rrrr-mm-dd), w kolejności.
        /// </summary>
        public static List<DateTime> DatyZNazwyPliku(string plik)
        {
            List<DateTime> daty = new List<DateTime>();
            // Only the name without its extension is searched. TryParseExact rejects text with the
            // right shape but no real date, such as 2024-13-40. Example:
            // okres_2024-03-04_2024-03-10.xlsx gives 4 March and 10 March 2024, in that order.
            foreach (Match m in Regex.Matches(Path.GetFileNameWithoutExtension(plik), @"\d{4}-\d{2}-\d{2}"))
            {
                DateTime d;
                if (DateTime.TryParseExact(m.Value, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out d))
                    daty.Add(d);
            }
            return daty;
        }

        private void WypelnijOkresy()
        {
            // Only rows with stan=0 are listed. Rows with other stan values stay in pliki and
            // still block re-import of a file with the same first day.
            SQLiteCommand com = new SQLiteCommand("SELECT okres_start, okres_end, id FROM pliki WHERE stan=0 ORDER BY okres_start DESC", Program.SqlConnOkresyTygodniowe);
            dataGridView2.DataSource = new JalvezoSQLite().FillDataTableSQLEx(com);
            com.Dispose();
        }

        private void WypelnijOkresy2()
        {
            // Same as WypelnijOkresy, but for the daily database and dataGridView3.
            SQLiteCommand com = new SQLiteCommand("SELECT okres_start, okres_end, id FROM pliki WHERE stan=0 ORDER BY okres_start DESC", Program.SqlConnOkresyDzienne);
            dataGridView3.DataSource = new JalvezoSQLite().FillDataTableSQLEx(com);
            com.Dispose();
        }

        /// <summary>
        /// Nowe pliki z katalogu: takie, których pierwszej daty nie ma wśród początków okresów w bazie.
        /// Etykiety: plików w katalogu, nowych, okresów w bazie.
        /// </summary>
        private List<string> NowePliki(string katalog, SQLiteConnection conn, Label wKatalogu, Label nowe, Label wBazie)
        {
            List<string> lista = new List<string>();
            // Start dates are read whatever their stan, so a file whose period was removed from
            // the list is not offered again.
            SQLiteCommand com = new SQLiteCommand("SELECT okres_start FROM pliki", conn);
            List<string> baza = new JalvezoSQLite().FillListOfDateTimeToStringShort(com, 0);
            com.Dispose();
            // This label counts only stan=0 periods, so it can be lower than the number of start
            // dates used for matching.
            wBazie.Text = new JalvezoSQLite().GetInt("SELECT COUNT(id) FROM pliki WHERE stan=0", conn).ToString();
            // A missing or unset folder yields an empty list, and the labels say so instead of
            // showing earlier counts.
            if (katalog == "" || !Directory.Exists(katalog))
            {
                wKatalogu.Text = "brak katalogu";
                nowe.Text = "0";
                return lista;
            }
            // The pattern *.xls* matches both .xls and .xlsx. Sorting by name makes the result
            // stable: among files with the same first date, the first by name is taken.
            FileInfo[] plikiKatalogu = new DirectoryInfo(katalog).GetFiles("*.xls*").OrderBy(f => f.Name).ToArray();
            List<string> daty = new List<string>();
            foreach (FileInfo f in plikiKatalogu)
            {
                List<DateTime> d = DatyZNazwyPliku(f.Name);
                if (d.Count == 0)
                    continue;
                // The first date is formatted as yyyy-MM-dd for comparison with the strings from
                // the database, so both must use that format to match.
                string dzien = d[0].ToString("yyyy-MM-dd");
                // daty holds the dates already taken in this scan, so two files starting on the
                // same day are not both imported.
                if (baza.Contains(dzien) || daty.Contains(dzien))
                    continue;
                daty.Add(dzien);
                lista.Add(f.FullName);
            }
            // The folder count includes files with no date in their name, so it can exceed new
            // plus existing.
            wKatalogu.Text = plikiKatalogu.Length.ToString();
            nowe.Text = lista.Count.ToString();
            return lista;
        }

        private void ObliczPlikiTygodniowe()
        {
            // The weekly result is stored in pliki_nowe for the import handler.
            pliki_nowe = NowePliki(Parametry.ZamawiaczDirectory, Program.SqlConnOkresyTygodniowe, label3, label4, label6);
        }

        private void ObliczPlikiDzienne()
        {
            // The daily result is stored in pliki_nowe2 for the import handler.
            pliki_nowe2 = NowePliki(Parametry.ZamawiaczDirectory2, Program.SqlConnOkresyDzienne, label8, label9, label10);
        }

        /// <summary>
        /// Kolumna "Nowe pliki" i przerwanie przetwarzania są widoczne tylko, gdy są nowe pliki.
        /// </summary>
        private void WidocznoscKontrolekPlikow(bool widoczne)
        {
            // button4 is only hidden here; linkLabelProcessNewFiles_Click shows it when an import
            // starts.
            label2.Visible = label4.Visible = label9.Visible = widoczne;
            if (!widoczne)
                button4.Visible = false;
        }

        private void OdswiezOkresy()
        {
            // The grids are filled and both new-file lists computed before the link visibility is
            // set, because that uses the counts of both lists.
            WypelnijOkresy();
            WypelnijOkresy2();
            ObliczPlikiTygodniowe();
            ObliczPlikiDzienne();
            linkLabelProcessNewFiles.Visible = pliki_nowe.Count + pliki_nowe2.Count > 0;
            WidocznoscKontrolekPlikow(linkLabelProcessNewFiles.Visible);
            linkLabelCheckOkresyDzienne.Visible = new Common().IstniejaOkresyDzienne();
            // AktywujAutomat reads both period databases, so the weekly-from-daily link reflects
            // the same state as the grids.
            AktywujAutomat();
        }

        private void linkLabelCheckDirectory_Click(object sender, EventArgs e)
        {
            OdswiezOkresy();
            // The refresh runs first, so the labels already show brak katalogu. The message adds
            // that no folder is configured, but only when both settings are empty.
            if (Parametry.ZamawiaczDirectory == "" && Parametry.ZamawiaczDirectory2 == "")
                MessageBox2.Show("Nie wskazano katalogów z plikami okresów sprzedaży (Ustawienia).", "Informacja");
        }

        private void linkLabelGetDzienneFromSerwer_Click(object sender, EventArgs e)
        {
            MessageBox2.Show("Pobieranie okresów dziennych z serwera nie jest częścią tego programu.", "Informacja");
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Only sets the flag. The import notices it at its next check, which can happen
            // because DoEvents in ImportujPlikOkresu lets this click be handled.
            PrzerwijOkresy = true;
        }

        /// <summary>
        /// Importuje nowe pliki tygodniowe, potem dzienne; Przerwij kończy po bieżącym pliku (jego import jest wycofany).
        /// </summary>
        private void linkLabelProcessNewFiles_Click(object sender, EventArgs e)
        {
            // The flag is cleared so a click from an earlier run does not stop this one. The link
            // is disabled so a DoEvents call cannot start a second run.
            PrzerwijOkresy = false;
            button4.Visible = true;
            linkLabelProcessNewFiles.Enabled = false;
            int zaimportowane = 0;
            List<string> bledy = new List<string>();
            // Weekly files are imported before daily ones. Both lists come from the last
            // OdswiezOkresy.
            foreach (string plik in pliki_nowe)
            {
                if (PrzerwijOkresy) break;
                // A failed file counts as an error only when no interruption was requested,
                // because an interrupted import also returns false.
                if (ImportujPlikOkresu(plik, Program.SqlConnOkresyTygodniowe, false)) zaimportowane++;
                else if (!PrzerwijOkresy) bledy.Add(Path.GetFileName(plik));
            }
            foreach (string plik in pliki_nowe2)
            {
                // A break in the weekly loop also skips this loop, since the flag is still set.
                if (PrzerwijOkresy) break;
                if (ImportujPlikOkresu(plik, Program.SqlConnOkresyDzienne, true)) zaimportowane++;
                else if (!PrzerwijOkresy) bledy.Add(Path.GetFileName(plik));
            }
            button4.Visible = false;
            linkLabelProcessNewFiles.Enabled = true;
            labelProgress.Text = "Przetworzone pliki: " + zaimportowane;
            // Przerwano stays visible after an interrupted run; otherwise the progress text is
            // cleared.
            labelPostepPrzetwarzania.Text = PrzerwijOkresy ? "Przerwano" : "";
            // The refresh recomputes the lists, so files imported in this run are no longer
            // offered.
            OdswiezOkresy();
            if (bledy.Count > 0)
                MessageBox2.Show("Nie odczytano plików (brak nagłówka z kolumnami EAN i Ilość):\n" + string.Join("\n", bledy), "Okresy sprzedaży");
        }

        /// <summary>
        /// Turns a cell value into trimmed text. Null and DBNull give an empty string, and a
        /// whole-valued double is printed without a fraction: 12.0 gives 12, while 12.5 gives 12.5.
        /// </summary>
        private static string Tekst(object o)
        {
            if (o == null || o == DBNull.Value) return "";
            if (o is double) return ((double)o % 1 == 0) ? ((long)(double)o).ToString() : ((double)o).ToString();
            return o.ToString().Trim();
        }

        /// <summary>
        /// Strings have their spaces removed and commas turned into dots, then are parsed with the
        /// invariant culture, so "1 234,5" gives 1234.5. Other values go through Convert.ToDecimal.
        /// Any value that cannot be converted gives 0.
        /// </summary>
        private static decimal Liczba(object o)
        {
            try
            {
                if (o is string) return decimal.Parse(((string)o).Replace(" ", "").Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                return Convert.ToDecimal(o);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// ITM8 towaru po kodzie EAN: najpierw kodyean, potem towary z priorytetem 1 (jak w kontroli okresów dziennych).
        /// </summary>
        private static string Itm8PoEan(SQLiteCommand com, string ean)
        {
            string itm8 = "";
            // The parameter is set once because both queries use the same @ean.
            com.Parameters.Clear();
            com.Parameters.AddWithValue("@ean", ean);
            foreach (string sql in new[] { "SELECT IFNULL(itm8,'') FROM kodyean WHERE ean=@ean", "SELECT IFNULL(itm8,'') FROM towary WHERE ean=@ean AND priorytet='1'" })
            {
                // The second query runs only when the first found nothing.
                if (itm8 != "") break;
                com.CommandText = sql;
                try
                {
                    // ExecuteScalar returns null when no row matches, so ToString throws and the
                    // catch leaves itm8 empty; that is how a miss ends up as "".
                    itm8 = com.ExecuteScalar().ToString();
                }
                catch { }
            }
            return itm8;
        }

        /// <summary>
        /// Zapisuje plik okresu jako okres (tabela pliki) z pozycjami. Pozycje bez ITM8 w pliku dostają ITM8 z bazy
        /// towarów po EAN; nierozpoznane zostają z pustym ITM8 (kontrola okresów dziennych). Po imporcie plik jest
        /// usuwany, gdy Parametry.ZamawiaczUsuwacPrzetworzone.
        /// </summary>
        private bool ImportujPlikOkresu(string plik, SQLiteConnection conn, bool dzienny)
        {
            List<DateTime> daty = DatyZNazwyPliku(plik);
            if (daty.Count == 0)
                return false;
            DateTime od = daty[0];
            // A daily file covers one day. A weekly file ends on the second date in its name or,
            // without one, 6 days after the first: 2024-03-04 alone gives 2024-03-04 to
            // 2024-03-10.
            DateTime _do = dzienny ? od : (daty.Count > 1 ? daty[1] : od.AddDays(6));
            labelProgress.Text = Path.GetFileName(plik);
            labelPostepPrzetwarzania.Text = "";
            // DoEvents lets the label repaint and lets a button4 click be processed.
            Application.DoEvents();

            // The whole sheet is read into memory before any database write, so a file that cannot
            // be read leaves the database untouched.
            List<object[]> pozycje = new List<object[]>();
            try
            {
                using (FileStream stream = File.Open(plik, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (IExcelDataReader r = ExcelReaderFactory.CreateReader(stream))
                {
                    // The column indexes stay -1 until a header row is found; kEan also serves as
                    // the flag that the header search is still going on.
                    int kEan = -1, kItm = -1, kIlosc = -1, kWartosc = -1;
                    while (r.Read())
                    {
                        // Each row is scanned as a possible header until one yields both an EAN
                        // and an Ilość column, and rows before it are skipped. Only the first
                        // sheet is read, since NextResult is never called.
                        if (kEan < 0)
                        {
                            for (int i = 0; i < r.FieldCount; i++)
                            {
                                // Upper-casing with the invariant culture makes Ilość match ILOŚĆ.
                                // Spellings with and without Polish letters are both accepted.
                                string n = Tekst(r.GetValue(i)).ToUpperInvariant();
                                if (n == "EAN") kEan = i;
                                if (n == "ITM8") kItm = i;
                                if (n == "ILOŚĆ" || n == "ILOSC") kIlosc = i;
                                if (n == "WARTOŚĆ" || n == "WARTOSC") kWartosc = i;
                            }
                            // Without a quantity column the EAN match is discarded, so the search
                            // goes on in the next row.
                            if (kIlosc < 0) kEan = -1;
                            continue;
                        }
                        string ean = Tekst(r.GetValue(kEan));
                        // Rows with an empty EAN cell are skipped.
                        if (ean == "")
                            continue;
                        // Each position is stored as EAN, ITM8 (empty when there is no ITM8
                        // column), quantity, and value (0 when there is no value column).
                        pozycje.Add(new object[] { ean, kItm < 0 ? "" : Tekst(r.GetValue(kItm)), Liczba(r.GetValue(kIlosc)), kWartosc < 0 ? 0m : Liczba(r.GetValue(kWartosc)) });
                    }
                    // If no header is found in the whole sheet, the file is rejected.
                    if (kEan < 0)
                        return false;
                }
            }
            catch
            {
                // Any read error, including a file that cannot be opened for reading, also rejects
                // the file.
                return false;
            }

            // All inserts for the file run in one transaction, so a failure or an interruption
            // leaves no partial period.
            SQLiteTransaction tr = conn.BeginTransaction();
            SQLiteCommand com = new SQLiteCommand("INSERT INTO pliki (okres_start,okres_end,stan) VALUES (@od,@do,0)", conn, tr);
            // ITM8 lookups use a separate connection to the goods database, outside this
            // transaction.
            SQLiteCommand comTowary = new SQLiteCommand("", Program.SqlConnTowary);
            try
            {
                com.Parameters.AddWithValue("@od", od);
                com.Parameters.AddWithValue("@do", _do);
                com.ExecuteNonQuery();
                com.Parameters.Clear();
                // last_insert_rowid is read on the same connection right after the insert, which
                // gives the new period's id for its positions.
                com.CommandText = "SELECT last_insert_rowid()";
                long idPlik = Convert.ToInt64(com.ExecuteScalar());
                com.CommandText = "INSERT INTO pozycje_okresy (IdPlik,ean,itm8,ilosc,cena,d1,d2,d3) VALUES (@IdPlik,@ean,@itm8,@ilosc,@cena,'','','')";
                int n = 0;
                foreach (object[] p in pozycje)
                {
                    // An ITM8 from the sheet is kept, and only empty ones are looked up. A failed
                    // lookup stores an empty ITM8, which later appears in the daily-period check.
                    string itm8 = (string)p[1] != "" ? (string)p[1] : Itm8PoEan(comTowary, (string)p[0]);
                    com.Parameters.Clear();
                    com.Parameters.AddWithValue("@IdPlik", idPlik);
                    com.Parameters.AddWithValue("@ean", p[0]);
                    com.Parameters.AddWithValue("@itm8", itm8);
                    com.Parameters.AddWithValue("@ilosc", p[2]);
                    com.Parameters.AddWithValue("@cena", p[3]);
                    com.ExecuteNonQuery();
                    n++;
                    // Every 100 rows the progress is shown and the UI is pumped. This is the only
                    // point where an interruption is noticed, and it throws so the catch rolls
                    // everything back.
                    if (n % 100 == 0)
                    {
                        labelPostepPrzetwarzania.Text = n + "/" + pozycje.Count;
                        Application.DoEvents();
                        if (PrzerwijOkresy)
                            throw new OperationCanceledException();
                    }
                }
                tr.Commit();
            }
            catch
            {
                tr.Rollback();
                return false;
            }
            finally
            {
                com.Dispose();
                comTowary.Dispose();
            }
            labelPostepPrzetwarzania.Text = pozycje.Count + "/" + pozycje.Count;
            // The file is deleted only after a successful commit. A failed delete is ignored; the
            // file is not offered again anyway, because its first date is now in the database.
            if (Parametry.ZamawiaczUsuwacPrzetworzone)
            {
                try { File.Delete(plik); }
                catch { }
            }
            return true;
        }

        /// <summary>
        /// Poniedziałki zakończonych tygodni, które mają okresy dzienne, a nie mają (także usuniętego) okresu tygodniowego.
        /// </summary>
        private List<DateTime> TygodnieDoUtworzenia()
        {
            List<DateTime> tygodnie = new List<DateTime>();
            SQLiteCommand com = new SQLiteCommand("SELECT okres_start FROM pliki WHERE stan=0", Program.SqlConnOkresyDzienne);
            List<DateTime> dni = new List<DateTime>();
            try
            {
                // If the daily dates cannot be read, the list stays empty and no weeks are
                // proposed.
                dni = new JalvezoSQLite().FillListOfDateTime(com, 0);
            }
            catch { }
            com.Dispose();
            // Counts weekly periods of any stan that overlap the Monday-Sunday week, so even a
            // partial or removed weekly period blocks that week.
            com = new SQLiteCommand("SELECT COUNT(id) FROM pliki WHERE okres_start<=@nd AND okres_end>=@pon", Program.SqlConnOkresyTygodniowe);
            foreach (DateTime dzien in dni)
            {
                // Steps back to Monday. DayOfWeek is 0 for Sunday, so (d+6)%7 gives the days since
                // Monday: Sunday 10 March 2024 goes back 6 days to 4 March, and Wednesday 6 March
                // goes back 2.
                DateTime pon = dzien.Date.AddDays(-(((int)dzien.DayOfWeek + 6) % 7));
                // A week already added is skipped, as is a week whose Sunday is today or later, so
                // only finished weeks are proposed.
                if (tygodnie.Contains(pon) || pon.AddDays(6) >= DateTime.Today)
                    continue;
                com.Parameters.Clear();
                com.Parameters.AddWithValue("@pon", pon);
                com.Parameters.AddWithValue("@nd", pon.AddDays(6));
                try
                {
                    if (Convert.ToInt32(com.ExecuteScalar()) == 0)
                        tygodnie.Add(pon);
                }
                catch { }
            }
            com.Dispose();
            // Sorting makes the weeks get created in date order.
            tygodnie.Sort();
            return tygodnie;
        }

        /// <summary>
        /// Link tworzenia okresów tygodniowych z dziennych jest widoczny, gdy są tygodnie do utworzenia.
        /// </summary>
        private void AktywujAutomat()
        {
            List<DateTime> tygodnie = TygodnieDoUtworzenia();
            linkLabelAutomatTygodniowe.Text = "Utwórz okresy tygodniowe z dziennych (" + tygodnie.Count + ")";
            linkLabelAutomatTygodniowe.Visible = tygodnie.Count > 0;
        }

        /// <summary>
        /// Dla każdego tygodnia do utworzenia: okres tygodniowy (poniedziałek - niedziela) z sumą ilości i wartości
        /// rozpoznanych (z ITM8) pozycji okresów dziennych tego tygodnia, po ITM8.
        /// </summary>
        private void linkLabelAutomatTygodniowe_Click(object sender, EventArgs e)
        {
            List<DateTime> tygodnie = TygodnieDoUtworzenia();
            // Daily positions are summed per ITM8 over the days from Monday up to, but not
            // including, next Monday. Positions with an empty ITM8 are left out, and MAX(ean)
            // keeps one EAN when several map to the same ITM8.
            SQLiteCommand comD = new SQLiteCommand("SELECT p.itm8, MAX(p.ean), SUM(p.ilosc), SUM(p.cena) FROM pozycje_okresy p JOIN pliki f ON p.IdPlik=f.id WHERE f.stan=0 AND f.okres_start>=@od AND f.okres_start<@do AND p.itm8<>'' GROUP BY p.itm8", Program.SqlConnOkresyDzienne);
            // All weeks share one transaction, so an error rolls back every week created by this
            // click, not only the current one.
            SQLiteTransaction tr = Program.SqlConnOkresyTygodniowe.BeginTransaction();
            SQLiteCommand comT = new SQLiteCommand("", Program.SqlConnOkresyTygodniowe, tr);
            try
            {
                foreach (DateTime pon in tygodnie)
                {
                    comT.Parameters.Clear();
                    comT.CommandText = "INSERT INTO pliki (okres_start,okres_end,stan) VALUES (@od,@do,0)";
                    comT.Parameters.AddWithValue("@od", pon);
                    comT.Parameters.AddWithValue("@do", pon.AddDays(6));
                    comT.ExecuteNonQuery();
                    comT.CommandText = "SELECT last_insert_rowid()";
                    long idPlik = Convert.ToInt64(comT.ExecuteScalar());
                    comD.Parameters.Clear();
                    comD.Parameters.AddWithValue("@od", pon);
                    // The upper bound is Monday plus 7 with a strict less-than, so Sunday's period
                    // is included whatever its time part.
                    comD.Parameters.AddWithValue("@do", pon.AddDays(7));
                    comT.CommandText = "INSERT INTO pozycje_okresy (IdPlik,ean,itm8,ilosc,cena,d1,d2,d3) VALUES (@IdPlik,@ean,@itm8,@ilosc,@cena,'','','')";
                    foreach (DataRow r in new JalvezoSQLite().FillDataTableSQL(comD).Rows)
                    {
                        comT.Parameters.Clear();
                        comT.Parameters.AddWithValue("@IdPlik", idPlik);
                        comT.Parameters.AddWithValue("@ean", r[1].ToString());
                        comT.Parameters.AddWithValue("@itm8", r[0].ToString());
                        // SUM(p.cena) carries the summed value column, which the import stores in
                        // cena.
                        comT.Parameters.AddWithValue("@ilosc", Convert.ToDecimal(r[2]));
                        comT.Parameters.AddWithValue("@cena", Convert.ToDecimal(r[3]));
                        comT.ExecuteNonQuery();
                    }
                }
                tr.Commit();
            }
            catch (Exception ex)
            {
                tr.Rollback();
                MessageBox2.Show(ex.Message);
            }
            comD.Dispose();
            comT.Dispose();
            OdswiezOkresy();
        }

        /// <summary>
        /// Pozycje okresów dziennych bez ITM8 (z dniem okresu) do kontroli: uzupełnienie ITM8 i dopisanie do tygodniowych.
        /// </summary>
        private void linkLabelCheckOkresyDzienne_Click(object sender, EventArgs e)
        {
            // Lists every daily position with an empty ITM8, whatever the stan of its period, with
            // the period start for context.
            DataTable orphans = new JalvezoSQLite().FillDataTableSQL(Program.SqlConnOkresyDzienne,
                "SELECT p.id, p.ean, p.itm8, p.ilosc, p.cena, f.okres_start FROM pozycje_okresy p JOIN pliki f ON p.IdPlik=f.id WHERE p.itm8='' ORDER BY p.ean");
            KontrolaOkresowDziennych frm = new KontrolaOkresowDziennych(orphans);
            frm.ShowDialog(this);
            frm.Dispose();
            WypelnijOkresy();
            WypelnijOkresy2();
        }

        private void linkLabelEksportOkresyTygodniowe_Click(object sender, EventArgs e)
        {
            new Common().ZapiszTabeleDoExcel(dataGridView2, "", "Okresy tygodniowe", true);
        }

        private void usunZaznaczonyOkresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<int> lista = ZaznaczoneId(dataGridView2, "id");
            if (lista.Count == 0)
                return;
            if (MessageBox2.Show("Czy usunąć zaznaczone okresy tygodniowe (" + lista.Count + ")?", "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            foreach (int id in lista)
                new Common().UsunOkresZamawiacz(id);
            OdswiezOkresy();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (dataGridView3.CurrentRow == null)
                return;
            // Only the current row is removed here, with its start date in the question, unlike
            // the multi-row handler below.
            if (MessageBox2.Show("Czy usunąć okres dzienny " + Convert.ToDateTime(dataGridView3.CurrentRow.Cells["Od"].Value).ToString("yyyy-MM-dd") + "?", "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            new Common().UsunOkresZamawiacz2(Convert.ToInt32(dataGridView3.CurrentRow.Cells["id"].Value));
            OdswiezOkresy();
        }

        private void toolStripMenuItemZakonczWiele_Click(object sender, EventArgs e)
        {
            List<int> lista = ZaznaczoneId(dataGridView3, "id");
            if (lista.Count == 0)
                return;
            if (MessageBox2.Show("Czy usunąć zaznaczone okresy dzienne (" + lista.Count + ")?", "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            foreach (int id in lista)
                new Common().UsunOkresZamawiacz2(id);
            OdswiezOkresy();
        }

        /// <summary>
        /// Pozycje okresów (wszystkich aktywnych albo o podanych id) do pliku Excel.
        /// </summary>
        private void EksportPozycjiOkresow(SQLiteConnection conn, List<int> idOkresow, string arkusz)
        {
            SQLiteCommand com = new SQLiteCommand("", conn);
            // Builds one numbered parameter per id. For example, ids 5 and 9 give IN (@id0,@id1)
            // with @id0=5 and @id1=9. An empty list adds no IN clause, so all periods with stan=0
            // are exported.
            string warunek = "";
            for (int i = 0; i < idOkresow.Count; i++)
            {
                warunek += (i == 0 ? "" : ",") + "@id" + i;
                com.Parameters.AddWithValue("@id" + i, idOkresow[i]);
            }
            com.CommandText = "SELECT f.okres_start AS Od, f.okres_end AS Do, p.ean AS EAN, p.itm8 AS ITM8, p.ilosc AS Ilosc, p.cena AS Wartosc FROM pozycje_okresy p JOIN pliki f ON p.IdPlik=f.id WHERE f.stan=0"
                + (warunek == "" ? "" : " AND f.id IN (" + warunek + ")") + " ORDER BY f.okres_start, p.itm8";
            DataTable dt = new JalvezoSQLite().FillDataTableSQL(com);
            com.Dispose();
            new Common().ZapiszTabeleDoExcel(dt, "", arkusz, true);
        }

        private void toolStripMenuTygodnioweAll_Click(object sender, EventArgs e)
        {
            EksportPozycjiOkresow(Program.SqlConnOkresyTygodniowe, new List<int>(), "Okresy tygodniowe");
        }

        private void toolStripMenuTygodnioweSelected_Click(object sender, EventArgs e)
        {
            List<int> lista = ZaznaczoneId(dataGridView2, "id");
            // The non-empty check matters: an empty list would export all periods instead of none.
            if (lista.Count > 0)
                EksportPozycjiOkresow(Program.SqlConnOkresyTygodniowe, lista, "Okresy tygodniowe");
        }

        private void toolStripMenuDzienneAll_Click(object sender, EventArgs e)
        {
            EksportPozycjiOkresow(Program.SqlConnOkresyDzienne, new List<int>(), "Okresy dzienne");
        }

        private void toolStripMenuDzienneSelected_Click(object sender, EventArgs e)
        {
            List<int> lista = ZaznaczoneId(dataGridView3, "id");
            // As above, an empty selection is skipped, because an empty list would export every
            // daily period.
            if (lista.Count > 0)
                EksportPozycjiOkresow(Program.SqlConnOkresyDzienne, lista, "Okresy dzienne");
        }
        #endregion
    }
}
