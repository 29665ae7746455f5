/*
 * Builds stock documents from three inputs: a PDF delivery note priced from a goods-database text
 * file, an order document fetched from a data collector, and an inventory document fetched the
 * same way. The PDF handler parses each page into an in-memory table of positions. It asks whether
 * to replace an existing document of the same date and name, loads the goods database through
 * ImportBazyTowarowejSP, then creates the document through Common and adds each position. The two
 * collector handlers delete the previous transfer file, pick a transfer mode and run its dialog,
 * then read Program.NazwaKolektor back as DataTable XML and add its rows. Every handler refreshes
 * the lists through WypelnijZamowienia, and the collector handlers reselect the new document by
 * its idDok while keeping each grid's sort.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfParser;
using PriceChecker;
using PriceChecker.Okna;
using PriceChecker.Okna.EksportImport;

namespace Transmisja
{
    public partial class Zamowienia : Form
    {
        private DataTable inwentura;
        /// <summary>
        /// Document grids that the collector handlers search by their idDok cell so the imported
        /// document stays selected after a refresh.
        /// </summary>
        private DataGridView dataGridViewPromocyjne;
        private DataGridView dataGridViewStandardowe;

        private DataGridView dataGridViewWszystkie;

        private DataGridView dataGridViewInwentura;

        /// <summary>
        /// Imports a delivery PDF as a Standardowe document named from the PDF's text. Rows found
        /// in the goods-database file take their stock, prices and VAT from that file; other rows
        /// keep the values from ClassSearch.
        /// </summary>
        private void toolStripMenuItemImportPZSPzPDF_Click(object sender, EventArgs e)
        {
            var itm8 = "";
            var nazwa = "";
            var data = DateTime.Today;
            var strings = "";
            var ssp = " ";
            var temp = "";
            var iloscDokumentow = 0;
            var iloscDokumentowNK = 0;
            string[] parts = null;
            // Holds one row per position line of the PDF. itm8 is the line's first token, ilewcoli
            // its second token and ilecoli its last token. itm8_drugi is the last token of the
            // line two below, and dlv is always set to 0.
            var pozycje = new DataTable();
            pozycje.Columns.Add("itm8", typeof(string));
            pozycje.Columns.Add("nazwa", typeof(string));
            pozycje.Columns.Add("ilecoli", typeof(int));
            pozycje.Columns.Add("ilewcoli", typeof(int));
            pozycje.Columns.Add("dlv", typeof(int));
            pozycje.Columns.Add("itm8_drugi", typeof(string));

            var openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Plik PDF|*.pdf";
            openFileDialog1.FilterIndex = 1;
            try
            {
                // A stored path that is empty, or whose parent can't be resolved, leaves the
                // dialog at its default folder; the exception is swallowed.
                if (Parametry.LastImportPZSPNosnik != "")
                    openFileDialog1.InitialDirectory =
                        Directory.GetParent(Parametry.LastImportPZSPNosnik).ToString();
            }
            catch
            {
            }

            // If the dialog is cancelled, itm8 stays empty and the method returns below. The path
            // is saved to parameters only when it differs from the last one.
            if (openFileDialog1.ShowDialog() == DialogResult.OK && openFileDialog1.FileName != "")
            {
                itm8 = openFileDialog1.FileName;
                if (itm8 != Parametry.LastImportPZSPNosnik)
                {
                    Parametry.LastImportPZSPNosnik = openFileDialog1.FileName;
                    Parametry.SaveParameters();
                }
            }

            if (itm8 == "")
                return;

            // The reader is used only to count pages and is closed at once; the text is then
            // extracted separately for each page by pdfText3.
            var reader = new iTextSharp.text.pdf.PdfReader(itm8);
            var pages = reader.NumberOfPages;

            reader.Close();

            try
            {
                for (var page = 1; page <= pages; page++)
                {
                    var pdf = "";
                    pdf = PdfTextExtractor.pdfText3(itm8, page);
                    if (parts == null)
                        parts = pdf.Substring(0, pdf.IndexOf("\n")).Split(' ');

                    var strings1 = pdf.Split('\n');
                    for (var i = 0; i < strings1.Length; i++)
                    {
                        var linia = strings1[i];

                        // The line after one containing "KOD SUBS" (any case) becomes the document
                        // name, and a later match overwrites an earlier one. If the match is on
                        // the last line, the index error is swallowed and the name is left
                        // unchanged.
                        if (linia.ToUpper().Contains("KOD SUBS"))
                            try
                            {
                                nazwa = strings1[i + 1];
                            }
                            catch
                            {
                            }

                        // Only the first space-separated token of this line is parsed as the date,
                        // using the current culture. A failed parse keeps today's date, and the
                        // line is never treated as a position.
                        if (linia.Contains("na dzień:"))
                        {
                            try
                            {
                                data = DateTime.Parse(linia.Split(' ')[0]);
                            }
                            catch
                            {
                            }

                            continue;
                        }

                        temp = linia;


                        // Single quotes are doubled before splitting. A token containing a quote
                        // then fails the numeric checks below, so such a line yields no position.
                        temp = temp.Replace("'", "''");

                        if (temp == "")
                            continue;

                        // Splits on single spaces, so repeated spaces leave empty tokens. A line
                        // that starts with a space has an empty first token and is skipped.
                        var lineparts = temp.Split(ssp[0]);


                        if (lineparts == null || lineparts.Length < 2 || lineparts[0] == "")
                            continue;

                        try
                        {
                            // A line counts as a position only when its first two tokens parse as
                            // non-zero integers. For example, "12345678 6 ... 4" gives itm8
                            // "12345678", ilewcoli 6 and ilecoli 4.
                            long.TryParse(lineparts[0], out var kod);

                            long.TryParse(lineparts[1], out var no);
                            if (kod == 0 || no == 0)
                                continue;


                            var dr = pozycje.NewRow();
                            // The round trip through long removes leading zeros, so "00123" is
                            // stored as "123". If the second token fits in a long but not in an
                            // int, the line falls to the catch below and is counted in
                            // iloscDokumentowNK.
                            dr["itm8"] = long.Parse(lineparts[0]).ToString();
                            dr["ilewcoli"] = int.Parse(lineparts[1]);
                            // If the last token is not an integer, int.Parse throws. The row is
                            // then not added, and the failure is counted in iloscDokumentowNK.
                            dr["ilecoli"] = int.Parse(lineparts[lineparts.Length - 1]);
                            dr["dlv"] = 0;

                            try
                            {
                                // The fallback code is the last token two lines below. If that
                                // line is missing or its token is not numeric, itm8_drugi stays
                                // DBNull.
                                var czescdrugiego = strings1[i + 2];
                                czescdrugiego = czescdrugiego.Split(' ')[czescdrugiego.Split(' ').Length - 1];
                                dr["itm8_drugi"] = long.Parse(czescdrugiego).ToString();
                            }
                            catch
                            {
                            }

                            pozycje.Rows.Add(dr);

                            // Counts parsed position lines across all pages; despite its name, it
                            // does not count documents.
                            iloscDokumentow++;
                        }
                        catch
                        {
                            iloscDokumentowNK++;
                        }
                    }
                }
            }
            catch
            {
            }

            // No positions at all, whether from an empty PDF or an unexpected layout, stops the
            // import before any database change. strings is still empty at this point.
            if (iloscDokumentow == 0)
            {
                MessageBox2.Show(itm8 + "\r\n" +
                                "Plik z dostawą nie zawiera danych lub format pliku nie jest poprawny\r\n" + strings,
                    "Błąd");
                return;
            }

            ClassDokumentSp doZastapienia = null;
            // An existing document is identified by date, type Standardowe and name. Yes loads it
            // for later replacement; No ends the import without changes.
            if (new Common().DokumentIstniejeNowySP(data, enumTypZamowienia.Standardowe, nazwa))
                if (MessageBox2.Show(
                        nazwa +
                        "\nTen dokument już istnieje.\nCzy zastąpić go dokumentem ze wskazanego pliku PDF?",
                        "Ostrzeżenie", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    var zam = new ClassDokumentSp();
                    zam.Wczytaj(data, enumTypZamowienia.Standardowe, nazwa);
                    // The existing document is deleted only after the later prompts are
                    // confirmed, just before the new document is created.
                    doZastapienia = zam;
                }
                else
                {
                    MessageBox2.Show("Pobierany dokument już istnieje.Import nie został wykonany");
                    return;
                }


            MessageBox2.Show("Teraz wskaż plik z bazą towarów stacji paliw\n");

            // Returns an empty table both when the user cancels and when the file can't be read.
            // The prompt below lets the user continue without database prices in either case.
            var pbaza = ImportBazyTowarowejSP();

            if (pbaza.Rows.Count == 0)
            {
                if (MessageBox2.Show(
                        itm8 + "Nie udało się zaimportować bazy towarowej ze stacji paliw.\n" +
                        "Ceny towarów w dokumencie PZ mogą być nieprawidłowe\n" +
                        "Czy kontynuować import pliku PZ z nośnika?",
                        "Błąd", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    return;
            }
            else
            {
                if (MessageBox2.Show(
                        "Odczytano bazę towarów stacji paliw\n" +
                        "Pozycje: " + pbaza.Rows.Count + "\n\n" +
                        "Czy kontynuować wczytywanie pliku PZ",
                        "Komunikat", MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    return;
            }

            // Deletion waits until both database prompts have been accepted, so declining either
            // one leaves the existing document intact.
            if (doZastapienia != null)
                new Common().UsunDokumentSp(doZastapienia.IdDok);

            // Start and completion dates are both set to the date parsed from the PDF.
            var dokument = new Common().UtworzDokumntSp(data, data, enumTypZamowienia.Standardowe, nazwa, 8);

            dokument.SetFlaga(8);


            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            strings = "";
            var il_nieodnaleziono = 0;
            foreach (DataRow r in pozycje.Rows)
            {
                var item = new ClassItemZamawiacz();
                var itemTowaru = new ClassItem();

                // Looks up by the primary code first. The second code is tried only when the first
                // isn't found and the second is at least 6 characters long; a DBNull second code
                // becomes "" and is skipped.
                item = ClassSearch.SearchITM8(r["itm8"].ToString());
                if (!item.Found && r["itm8_drugi"].ToString().Length >= 6)
                    item = ClassSearch.SearchITM8(r["itm8_drugi"].ToString());

                itemTowaru.EAN = item.EAN;
                itemTowaru.Nazwa = item.Nazwa;
                itemTowaru.StanMag = item.StanMag;
                itemTowaru.Stan2 = item.Stan2;

                try
                {
                    //jeżeli jest ITM8 to nie importujemy stanu z dostawy bo go nie zobaczymy w programie
                    itemTowaru.StanMag = 0;

                    // Defaults come from the ClassSearch item, with stock 0. They are replaced
                    // only when the goods database has a matching row.
                    decimal cz, cs, stan;
                    cz = item.CenaZakupu;
                    cs = item.CenaSprzedazy;
                    stan = 0;
                    int vat = item.vat;

                    try
                    {
                        // Exact string match on the ean column of the database file.
                        var drr = pbaza.Select("ean='" + item.EAN + "'");
                        if (drr.Length == 0)
                        {
                            //nie znaleziono pozycji w bazie towar sp
                            //moze to inny kod ean tego samego produktu
                            //wyszukanie innych kodow w bazie towarowej PC
                            var eany = ClassSearch.GetMultikody(item.EAN);
                            // Tries the item's alternate codes in order. The first one present in
                            // the database file replaces the EAN on both the search item and the
                            // added position.
                            foreach (var item1 in eany)
                            {
                                //szukamy w bazie towarowej sp
                                drr = pbaza.Select("ean='" + item1 + "'");
                                if (drr.Length != 0)
                                {
                                    //znaleziona pozycja wiec kod ean przypisujemy do dokumentu z zmiana w bazie towarow PC
                                    item.EAN = item1;
                                    itemTowaru.EAN = item1;
                                    break;
                                }
                            }
                        }


                        // If neither the EAN nor any alternate code matched, drr is empty and this
                        // indexing throws. The catch counts the position as not found and keeps
                        // the ClassSearch prices with stock 0.
                        var dr = drr[0];
                        stan = Convert.ToDecimal(dr["stan"]);
                        itemTowaru.StanMag = stan;
                        cs = Convert.ToDecimal(dr["cs"]);
                        cz = Convert.ToDecimal(dr["cz"]);

                        vat = Convert.ToInt32(dr["vat"]);
                    }
                    catch
                    {
                        il_nieodnaleziono++;
                    }

                    // The quantity is packs times units per pack, so 4 packs of 6 gives 24. Units
                    // per pack is also passed separately, and the document name is passed as the
                    // fourth argument.
                    dokument.DodajPozycje(itemTowaru, Convert.ToInt32(r["ilecoli"]) * Convert.ToInt32(r["ilewcoli"]),
                        Convert.ToInt32(r["ilewcoli"]), nazwa,  "", cz, cs, vat);
                }
                catch (Exception ex)
                {
                    // Messages from failed positions are appended without a separator, and any
                    // failure replaces the success summary below.
                    strings += ex.Message;
                }
            }

            // The summary reports every parsed row, including rows that were added without
            // database values, whose count is shown separately.
            if (strings == "")
            {
                var informacjaodokonowionychzmianach = "";
                if (il_nieodnaleziono > 0)
                    informacjaodokonowionychzmianach =
                        "\n\nUwaga, nie wszystkie pozycje z dokumentu PZ zostały odnalezione w bazie towarów stacji paliw.\nPozycje nie odnalezione w bazie towarów stacji paliw: " +
                        il_nieodnaleziono;
                MessageBox2.Show(nazwa + "\nZaimportowano dokument PZ dla stacji paliw\nPozycje: " +
                                 pozycje.Rows.Count + informacjaodokonowionychzmianach);
            }
            else
            {
                MessageBox2.Show(strings);
            }

            // Refreshes only the "sp" list. The new document is not reselected here, unlike in the
            // collector handlers.
            WypelnijZamowienia("sp");

            Cursor.Current = Cursors.Default;
            Application.DoEvents();
        }

        /// <summary>
        /// Reads a semicolon-separated goods file in code page 1250 into a table keyed by ean.
        /// Fields: 0 id, 1 name, 2 unit, 3 ean, 4 stock, 5 purchase price, 6 sale price, 8 VAT.
        /// Unreadable lines are dropped one by one; cancelling the dialog or failing to open the
        /// file returns an empty table.
        /// </summary>
        private DataTable ImportBazyTowarowejSP()
        {
            var pbaza = new DataTable();

            pbaza.Columns.Add("id", typeof(int));
            pbaza.Columns.Add("ean", typeof(string));
            pbaza.Columns.Add("cz", typeof(decimal));
            pbaza.Columns.Add("cs", typeof(decimal));
            pbaza.Columns.Add("stan", typeof(decimal));
            pbaza.Columns.Add("jm", typeof(string));
            pbaza.Columns.Add("vat", typeof(int));
            pbaza.Columns.Add("nazwa", typeof(string));

            var fname = "";

            var openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Plik txt|*.txt;*.dat|Wszystkie pliki|*.*";
            openFileDialog1.FilterIndex = 1;
            try
            {
                // An empty stored path, or one whose parent can't be resolved, leaves the dialog
                // at its default folder.
                if (Parametry.LastImportBazaSP != "")
                    openFileDialog1.InitialDirectory =
                        Directory.GetParent(Parametry.LastImportBazaSP).ToString();
            }
            catch
            {
            }

            // The chosen path is saved to parameters only when it differs from the last one.
            if (openFileDialog1.ShowDialog() == DialogResult.OK && openFileDialog1.FileName != "")
            {
                fname = openFileDialog1.FileName;
                if (fname != Parametry.LastImportBazaSP)
                {
                    Parametry.LastImportBazaSP = openFileDialog1.FileName;
                    Parametry.SaveParameters();
                }
            }

            if (fname == "")
                return pbaza;

            StreamReader reader = null;
            try
            {
                reader = new StreamReader(fname, System.Text.Encoding.GetEncoding(1250));

                var temp = "";

                while ((temp = reader.ReadLine()) != null)
                    try
                    {
                        var t = temp.Split(';');
                        if (t.Length == 0)
                            continue;

                        var dr = pbaza.NewRow();

                        // A line with fewer than 9 fields throws on one of the indexes, and the
                        // outer per-line catch drops it.
                        dr["ean"] = t[3];

                        try
                        {
                            // Dots become commas before parsing with the current culture, so
                            // "12.50" is read as "12,50", and the result depends on that culture's
                            // separators. The catch retries the same parse, so a second failure
                            // propagates and drops the whole line.
                            dr["cz"] = decimal.Parse(t[5].Replace(".", ","));
                        }
                        catch
                        {
                            dr["cz"] = decimal.Parse(t[5].Replace(".", ","));
                        }

                        try
                        {
                            dr["cs"] = decimal.Parse(t[6].Replace(".", ","));
                        }
                        catch
                        {
                            dr["cs"] = decimal.Parse(t[6].Replace(".", ","));
                        }

                        try
                        {
                            dr["stan"] = decimal.Parse(t[4].Replace(".", ","));
                        }
                        catch
                        {
                            dr["stan"] = decimal.Parse(t[4].Replace(".", ","));
                        }

                        dr["jm"] = t[2];


                        var i3 = 0;
                        try
                        {
                            // VAT may be written with decimals; the cast truncates, so "23.00"
                            // becomes 23.
                            i3 = (int)decimal.Parse(t[8].Replace(".", ","));
                        }
                        catch
                        {
                            i3 = (int)decimal.Parse(t[8].Replace(".", ","));
                        }

                        // Values over 100 are divided by 100 using integer division, so 2300
                        // becomes 23 and 23 stays 23.
                        if (i3 > 100)
                            i3 /= 100;

                        dr["vat"] = i3;

                        // A non-integer id throws here and the partly filled row is not added.
                        dr["id"] = int.Parse(t[0]);

                        dr["nazwa"] = t[1];

                        pbaza.Rows.Add(dr);
                    }
                    catch
                    {
                    }
            }
            catch
            {
            }

            // Runs whether or not reading failed. Rows added before a failure are kept and
            // returned.
            if (reader != null)
                reader.Close();

            return pbaza;
        }


        /// <summary>
        /// Fetches one order document from the data collector through the configured transfer mode.
        /// It creates the document or, if it already exists, optionally replaces it or updates its
        /// completion date, then refreshes the lists with the document selected.
        /// </summary>
        private void linkLabelGetSingleDoc_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the previous transfer file so that the File.Exists check below reflects
                // only this transfer.
                File.Delete(Program.NazwaKolektor);
            }
            catch
            {
            }

            var tryb = Parametry.TrybTransmisji;

            // Pytaj asks the user for a mode, and Undefined from the dialog means cancel.
            if (tryb == enumTrybTransmisji.Pytaj)
            {
                var qw = new WybierzTryb();
                qw.linkLabelFTP.Text = "Pobierz z repozytorium ONLINE";
                qw.ShowDialog();
                tryb = qw.tryb;

                if (tryb == enumTrybTransmisji.Undefined)
                    return;
            }


            if (tryb == enumTrybTransmisji.ActiveSync)
            {
                var dd2 = new Dlookup("Pobieranie dokumentu");
                dd2.StartPosition = FormStartPosition.CenterScreen;
                dd2.label1.Text = "Pobieranie danych...";
                dd2.BringToFront();
                dd2.Refresh();
                Application.DoEvents();
                dd2.Show();
                dd2.BringToFront();
                dd2.Refresh();
                Application.DoEvents();
                // Pobierz is called after the progress window has been shown and repainted.
                dd2.Pobierz();
            }


            if (tryb == enumTrybTransmisji.Pendrive)
            {
                var TransmisjaPendrive = new TransmisjaPendrive("dokument.txt", Program.NazwaKolektor, true,
                    "Pobieranie dokumentu");
                TransmisjaPendrive.ShowDialog();
            }

            if (tryb == enumTrybTransmisji.Android)
            {
                var android = new AndroidTransfer(Program.NazwaKolektor, "dokument.txt", true,
                    "Pobieranie dokumentu");
                android.ShowDialog();
                // The Android dialog may switch the mode. If it switches to FTP, the FTP block
                // below runs as well.
                if (android.tryb != tryb)
                    tryb = android.tryb;
            }

            if (tryb == enumTrybTransmisji.FTP)
            {
                var online = new OnlineDownload(Program.NazwaKolektor, "", "doc_zam", "Pobieranie dokumentu");
                online.ShowDialog();
            }

            // Nothing was received, so there is nothing to import.
            if (!File.Exists(Program.NazwaKolektor))
                return;


            var zamowienie = new DataTable();
            try
            {
                // The file must be DataTable XML whose table is named "dokument". A read failure
                // is swallowed, leaves the table empty and ends the method at the row check.
                zamowienie.ReadXml(Program.NazwaKolektor);
                if (zamowienie.TableName != "dokument")
                {
                    MessageBox2.Show("Pobrany plik nie zawiera danych dokumentu");
                    return;
                }
            }
            catch
            {
            }

            if (zamowienie.Rows.Count == 0)
                return;

            var proceed = false;
            var dokument = new ClassDokument();

            try
            {
                // proceed is true when a document with the same start date, type and description
                // already exists. Document metadata comes from the table's ExtendedProperties
                // (datastart, dataend, typ, opis, flaga), with dates read in the invariant
                // culture.
                proceed = new Common().DokumentIstniejeNowy(
                    Convert.ToDateTime(zamowienie.ExtendedProperties["datastart"],
                        CultureInfo.InvariantCulture),
                    (enumTypZamowienia)Convert.ToInt32(zamowienie.ExtendedProperties["typ"]),
                    zamowienie.ExtendedProperties["opis"].ToString());

                // The user is offered replacement only when this setting is on. Otherwise an
                // existing document goes to the date-update branch below.
                if (Parametry.OstrzegajZmienioneZamowienia)
                {
                    if (proceed)
                    {
                        var zam = new Common().DokumentIstniejeNowyInt(
                            Convert.ToDateTime(zamowienie.ExtendedProperties["datastart"],
                                CultureInfo.InvariantCulture),
                            (enumTypZamowienia)Convert.ToInt32(zamowienie.ExtendedProperties["typ"]),
                            zamowienie.ExtendedProperties["opis"].ToString());

                        var doc1 = new ClassDokument();
                        doc1.Wczytaj(zam, Program.SqlConnZamowienia);

                        if (MessageBox2.Show("Data utworzenia: " + Convert
                                    .ToDateTime(zamowienie.ExtendedProperties["datastart"])
                                    .ToString("yyyy-MM-dd") +
                                "\nOpis: " + zamowienie.ExtendedProperties["opis"] + "\n" +
                                "\nTen dokument już istnieje.\nCzy zastąpić go dokumentem z kolektora?",
                                "Ostrzeżenie", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // After deleting the old document, proceed is cleared so the new one
                            // is created from the file.
                            new Common().UsunDokument(zam);
                            proceed = false;
                        }
                    }
                }


                if (!proceed)
                {
                    dokument = new Common().UtworzDokumnt(
                        Convert.ToDateTime(zamowienie.ExtendedProperties["datastart"], CultureInfo.InvariantCulture),
                        Convert.ToDateTime(zamowienie.ExtendedProperties["dataend"], CultureInfo.InvariantCulture),
                        (enumTypZamowienia)Convert.ToInt32(zamowienie.ExtendedProperties["typ"]),
                        zamowienie.ExtendedProperties["opis"].ToString(),
                        Convert.ToInt32(zamowienie.ExtendedProperties["flaga"]), "");

                    dokument.SetFlaga(8);
                    var strings = "";
                    for (var i1 = 0; i1 < zamowienie.Rows.Count; i1++)
                    {
                        // In demo mode only indexes 0 to 10 are imported, which is 11 rows.
                        if (Program.DemoZamawiacz && i1 > 10)
                            break;

                        var item = new ClassItem();
                        try
                        {
                            item.EAN = zamowienie.Rows[i1]["ean"].ToString();
                            item.Nazwa = zamowienie.Rows[i1]["nazwa"].ToString();
                            item.Marka = zamowienie.Rows[i1]["marka"].ToString();
                            // Missing or non-numeric optional columns (stan, roznica, stan2,
                            // rotacja, dvl, cb, cn) leave the item's defaults or 0. A missing
                            // required column (ean, nazwa, marka, itmdostawy, infod, ilecoli,
                            // ilewcoli) throws to the row catch, and that row is skipped.
                            try
                            {
                                item.StanMag = Convert.ToDecimal(zamowienie.Rows[i1]["stan"]);
                            }
                            catch
                            {
                            }

                            try
                            {
                                item.Roznica = Convert.ToDecimal(zamowienie.Rows[i1]["roznica"]);
                            }
                            catch
                            {
                            }

                            try
                            {
                                item.Stan2 = Convert.ToDecimal(zamowienie.Rows[i1]["stan2"]);
                            }
                            catch
                            {
                            }

                            try
                            {
                                item.Rotacja = Convert.ToDecimal(zamowienie.Rows[i1]["rotacja"]);
                            }
                            catch
                            {
                            }

                            item.ITM8 = zamowienie.Rows[i1]["itmdostawy"].ToString();

                            decimal cn;
                            decimal cb;
                            cn = cb = 0;
                            var dvl = 0;
                            try
                            {
                                dvl = Convert.ToInt32(zamowienie.Rows[i1]["dvl"]);
                            }
                            catch
                            {
                            }

                            try
                            {
                                cb = Convert.ToDecimal(zamowienie.Rows[i1]["cb"]);
                            }
                            catch
                            {
                            }

                            try
                            {
                                cn = Convert.ToDecimal(zamowienie.Rows[i1]["cn"]);
                            }
                            catch
                            {
                            }

                            item.infod = zamowienie.Rows[i1]["infod"].ToString();
                            dokument.DodajPozycje(item, Convert.ToInt32(zamowienie.Rows[i1]["ilecoli"]),
                                Convert.ToInt32(zamowienie.Rows[i1]["ilewcoli"]),
                                zamowienie.Rows[i1]["itmdostawy"].ToString(), cn, cb, dvl, item.infod);
                        }
                        catch (Exception ex)
                        {
                            // Only the last error message is kept, and the user sees just a
                            // generic notice when any row failed.
                            strings = ex.Message;
                        }
                    }

                    if (strings == "")
                        MessageBox2.Show(
                            "Zaimportowano zamówienie\n" + zamowienie.ExtendedProperties["opis"]);
                    else
                        MessageBox2.Show("W czasie importu wystapiły błędne pozycje");
                }
                else
                {
                    // The document exists and is not being replaced. Only the completion date is
                    // compared and updated; its positions are left unchanged.
                    var doc1 = new ClassDokument();
                    doc1.Wczytaj(Convert.ToDateTime(zamowienie.ExtendedProperties["datastart"],
                            CultureInfo.InvariantCulture),
                        (enumTypZamowienia)Convert.ToInt32(zamowienie.ExtendedProperties["typ"]),
                        zamowienie.ExtendedProperties["opis"].ToString());

                    if (doc1.DataRealizacji != Convert.ToDateTime(zamowienie.ExtendedProperties["dataend"],
                            CultureInfo.InvariantCulture))
                    {
                        new Common().DokumentIstniejacyZmienDate(
                            Convert.ToDateTime(zamowienie.ExtendedProperties["datastart"],
                                CultureInfo.InvariantCulture),
                            Convert.ToDateTime(zamowienie.ExtendedProperties["dataend"],
                                CultureInfo.InvariantCulture),
                            (enumTypZamowienia)Convert.ToInt32(zamowienie.ExtendedProperties["typ"]),
                            zamowienie.ExtendedProperties["opis"].ToString());
                        MessageBox2.Show(
                            "Zaktualizowano zamówienie\n" + zamowienie.ExtendedProperties["opis"]);
                    }
                }
            }
            catch
            {
            }

            // Each grid's sort is saved before the refresh and restored after the reselection, so
            // the user's ordering survives the reload.
            var sortparams1 = DgvExt.GetDgvSort(dataGridViewWszystkie);
            var sortparams2 = DgvExt.GetDgvSort(dataGridViewStandardowe);
            var sortparams3 = DgvExt.GetDgvSort(dataGridViewPromocyjne);


            // After the refresh, rows whose idDok equals dokument.IdDok are selected in each grid
            // and every other row is deselected.
            WypelnijZamowienia("all");
            for (var i = 0; i < dataGridViewWszystkie.RowCount; i++)
            {
                dataGridViewWszystkie.Rows[i].Selected = false;
                if (Convert.ToInt32(dataGridViewWszystkie.Rows[i].Cells["idDok"].Value) == dokument.IdDok)
                    dataGridViewWszystkie.Rows[i].Selected = true;
            }

            DgvExt.SetDgvSort(sortparams1, dataGridViewWszystkie);

            for (var i = 0; i < dataGridViewStandardowe.RowCount; i++)
            {
                dataGridViewStandardowe.Rows[i].Selected = false;
                if (Convert.ToInt32(dataGridViewStandardowe.Rows[i].Cells["idDok"].Value) == dokument.IdDok)
                    dataGridViewStandardowe.Rows[i].Selected = true;
            }

            DgvExt.SetDgvSort(sortparams2, dataGridViewStandardowe);

            for (var i = 0; i < dataGridViewPromocyjne.RowCount; i++)
            {
                dataGridViewPromocyjne.Rows[i].Selected = false;
                if (Convert.ToInt32(dataGridViewPromocyjne.Rows[i].Cells["idDok"].Value) == dokument.IdDok)
                    dataGridViewPromocyjne.Rows[i].Selected = true;
            }

            DgvExt.SetDgvSort(sortparams3, dataGridViewPromocyjne);
        }

        /// <summary>
        /// Same flow as the order download, but for inventory. It uses different transfer file
        /// names per mode and requires the table name "inwentura". An existing document is never
        /// replaced; the user only gets a message.
        /// </summary>
        private void linkLabelGetSingleInw_Click(object sender, EventArgs e)
        {
            try
            {
                File.Delete(Program.NazwaKolektor);
            }
            catch
            {
            }

            var tryb = Parametry.TrybTransmisji;

            if (tryb == enumTrybTransmisji.Pytaj)
            {
                var qw = new WybierzTryb();
                qw.linkLabelFTP.Text = "Pobierz z repozytorium ONLINE";
                qw.ShowDialog();
                tryb = qw.tryb;

                if (tryb == enumTrybTransmisji.Undefined)
                    return;
            }


            if (tryb == enumTrybTransmisji.ActiveSync)
            {
                var dd2 = new Dlookup("Pobieranie dokumentu");
                dd2.StartPosition = FormStartPosition.CenterScreen;
                dd2.label1.Text = "Pobieranie danych...";
                dd2.BringToFront();
                dd2.Refresh();
                Application.DoEvents();
                dd2.Show();
                dd2.BringToFront();
                dd2.Refresh();
                Application.DoEvents();
                dd2.Pobierz();
            }

            if (tryb == enumTrybTransmisji.Pendrive)
            {
                // Pendrive and Android look for different file names (dokumentinw.txt and
                // inwentura.txt), and the online download uses the doc_inw key.
                var TransmisjaPendrive = new TransmisjaPendrive("dokumentinw.txt", Program.NazwaKolektor, true,
                    "Pobieranie dokumentu");
                TransmisjaPendrive.ShowDialog();
            }

            if (tryb == enumTrybTransmisji.Android)
            {
                var android = new AndroidTransfer(Program.NazwaKolektor, "inwentura.txt", true,
                    "Pobieranie inwentury");
                android.ShowDialog();
                if (android.tryb != tryb)
                    tryb = android.tryb;
            }

            if (tryb == enumTrybTransmisji.FTP)
            {
                var online = new OnlineDownload(Program.NazwaKolektor, "", "doc_inw", "Pobieranie inwentury");
                online.ShowDialog();
            }

            if (!File.Exists(Program.NazwaKolektor))
                return;


            var zamowienie = new DataTable();
            try
            {
                zamowienie.ReadXml(Program.NazwaKolektor);
                // Any other table name ends the import before any database change.
                if (zamowienie.TableName != "inwentura")
                {
                    MessageBox2.Show("Pobrany plik nie zawiera danych dokumentu");
                    return;
                }
            }
            catch
            {
            }

            if (zamowienie.Rows.Count == 0)
                return;


            var dokument = new ClassDokumentInw();

            if (zamowienie.TableName == "inwentura")
            {
                var strings = "";
                // proceed is true when an inventory with the same start date, type and description
                // already exists, in which case nothing is imported.
                var proceed = new Common().DokumentIstniejeNowyInw(
                    Convert.ToDateTime(zamowienie.ExtendedProperties["datastart"],
                        CultureInfo.InvariantCulture),
                    (enumTypZamowienia)Convert.ToInt32(zamowienie.ExtendedProperties["typ"]),
                    zamowienie.ExtendedProperties["opis"].ToString());
                if (!proceed)
                {
                    dokument = new Common().UtworzDokumntInw(
                        Convert.ToDateTime(zamowienie.ExtendedProperties["datastart"], CultureInfo.InvariantCulture),
                        Convert.ToDateTime(zamowienie.ExtendedProperties["dataend"], CultureInfo.InvariantCulture),
                        (enumTypZamowienia)Convert.ToInt32(zamowienie.ExtendedProperties["typ"]),
                        zamowienie.ExtendedProperties["opis"].ToString(),
                        Convert.ToInt32(zamowienie.ExtendedProperties["flaga"]));

                    dokument.SetFlaga(8);

                    for (var i1 = 0; i1 < zamowienie.Rows.Count; i1++)
                    {
                        // In demo mode the import stops after index 10, as in the order import.
                        if (Program.DemoZamawiacz && i1 > 10)
                            break;

                        var item = new ClassItem();
                        try
                        {
                            item.EAN = zamowienie.Rows[i1]["ean"].ToString();
                            item.Nazwa = zamowienie.Rows[i1]["nazwa"].ToString();
                            item.Marka = zamowienie.Rows[i1]["marka"].ToString();
                            try
                            {
                                item.StanMag = Convert.ToDecimal(zamowienie.Rows[i1]["stan"]);
                            }
                            catch
                            {
                            }

                            try
                            {
                                item.Roznica = Convert.ToDecimal(zamowienie.Rows[i1]["roznica"]);
                            }
                            catch
                            {
                            }

                            try
                            {
                                item.Stan2 = Convert.ToDecimal(zamowienie.Rows[i1]["stan2"]);
                            }
                            catch
                            {
                            }

                            try
                            {
                                item.Rotacja = Convert.ToDecimal(zamowienie.Rows[i1]["rotacja"]);
                            }
                            catch
                            {
                            }

                            item.ITM8 = zamowienie.Rows[i1]["itmdostawy"].ToString();

                            decimal cn;
                            decimal cb;
                            cn = cb = 0;
                            var dvl = 0;
                            try
                            {
                                dvl = Convert.ToInt32(zamowienie.Rows[i1]["dvl"]);
                            }
                            catch
                            {
                            }

                            try
                            {
                                cb = Convert.ToDecimal(zamowienie.Rows[i1]["cb"]);
                            }
                            catch
                            {
                            }

                            try
                            {
                                cn = Convert.ToDecimal(zamowienie.Rows[i1]["cn"]);
                            }
                            catch
                            {
                            }

                            item.infod = zamowienie.Rows[i1]["infod"].ToString();

                            // Unlike orders, the quantity comes from the decimal ilosc column and
                            // not from packs; a missing ilosc column skips the row.
                            dokument.DodajPozycje(item, Convert.ToDecimal(zamowienie.Rows[i1]["ilosc"]),
                                Convert.ToInt32(zamowienie.Rows[i1]["ilewcoli"]), zamowienie.Rows[i1]["itmdostawy"].ToString(), cn, cb, dvl, item.infod);
                        }
                        catch (Exception ex)
                        {
                            strings = ex.Message;
                        }
                    }
                }
                else
                {
                    // The duplicate notice goes into strings and is shown by the same message box
                    // that reports import errors.
                    strings = "Pobierany dokument już istnieje.Import nie został wykonany";
                }


                if (strings == "")
                    MessageBox2.Show(
                        "Zaimportowano inwenturę\n" + zamowienie.ExtendedProperties["opis"]);
                else
                    MessageBox2.Show(strings);

                // Only the inventory grid is refreshed and reselected, and its sort is restored
                // afterwards.
                var sortparams1 = DgvExt.GetDgvSort(dataGridViewInwentura);

                WypelnijZamowienia("inw");
                for (var i = 0; i < dataGridViewInwentura.RowCount; i++)
                {
                    dataGridViewInwentura.Rows[i].Selected = false;
                    if (Convert.ToInt32(dataGridViewInwentura.Rows[i].Cells["idDok"].Value) == dokument.IdDok)
                        dataGridViewInwentura.Rows[i].Selected = true;
                }

                DgvExt.SetDgvSort(sortparams1, dataGridViewInwentura);
            }
        }
    }
}
