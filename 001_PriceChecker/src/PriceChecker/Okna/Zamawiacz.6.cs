/*
 * Turns the item blocks of a damaged MEA leaflet PDF page into ClassItemMEA objects, talks to the
 * MEA online API, and provides the leaflet search and context-menu actions of the order window.
 * GetItem2 reads the base layout and marks the item as a problem on failure. GetItem3 to GetItem8
 * each check for one alternative layout and overwrite fields only when their own parsing succeeds;
 * otherwise they return the item unchanged. The API handlers get a token from TokenMEA and send
 * requests through ZapytanieMEA, which retries once with a fresh token on a WebException.
 * PobierzListeMEA fills OstatniaListaMEA, which the list and download handlers read right after it
 * succeeds. The menu handlers start from ZaznaczonaGazetka, which reloads the selected leaflet
 * from the database, and return quietly when no row is selected.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using PriceChecker.Okna.API;
using PriceChecker.Okna.Pomocnicze;
using Transmisja;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Writer;

namespace PriceChecker.Okna
{
    public partial class Zamawiacz : Form
    {
        #region Odczyt pozycji z uszkodzonej strony PDF
        // Blok pozycji z AnalizujPDFMEA (strona bez legendy): linia 0 to "(EAN)", dalej linie w kolejności strumienia strony,
        // bez pustych linii. GetItem2 czyta układ podstawowy; GetItem3..GetItem8 sprawdzają każda swój układ i zwracają
        // pozycję poprawioną albo, gdy blok ma inny układ, pozycję bez zmian.

        /// <summary>
        /// Układ podstawowy: 1 nazwa, 2 "kodCAD marka" (albo sama marka), 3 wiersz
        /// "sztCOLI vat% cenaZakupu zł cenaPółkowa zł marża kodMEA ProdSpec DLV lp", 4 liczba COLI na palecie.
        /// </summary>
        ClassItemMEA GetItem2(string[] dArray)
        {
            // The item starts with default values, so a failed EAN parse leaves the EAN at its
            // default without setting the problem flag.
            ClassItemMEA item = new ClassItemMEA();
            try
            {
                // For example "(005901234)" loses its brackets and goes through long and back to
                // text, giving "5901234" with no leading zeros.
                item.ean = Convert.ToInt64(dArray[0].Replace("(", "").Replace(")", "")).ToString();
            }
            catch
            {
            }
            // Any failure in this block sets the problem flag. Fields assigned before the failing
            // step keep their values, so a partly filled item is returned.
            try
            {
                item.nazwa = WspolnyReplaceGetItem(dArray[1]);
                KodCADIMarka(item, WspolnyReplaceGetItem(dArray[2]));
                string wiersz = WspolnyReplaceGetItem(dArray[3]);
                // The row is split on single spaces. The tail fields are counted from the end:
                // last is lp, then DLV, ProdSpec and kodMEA. For "12 23% 4 zł 7 zł 21 1234567 A 3
                // 17" this gives lp 17, DLV 3, ProdSpec "A" and code "1234567".
                string[] w = wiersz.Split(' ');
                item.lp = int.Parse(w[w.Length - 1]);
                item.kodMEA = w[w.Length - 4];
                item.ProdSpec = w[w.Length - 3];
                try
                {
                    // A non-numeric DLV leaves TerminPrzyd unchanged and does not flag the item.
                    item.TerminPrzyd = int.Parse(w[w.Length - 2]);
                }
                catch
                {
                }
                item.sztCOLI = int.Parse(w[0]);
                item.vat = int.Parse(w[1].Replace("%", ""));
                // Splitting on 'z' and 'ł' separately turns "12 23% 4 zł 7 zł 21 …" into "12 23% 4
                // ", "", " 7 ", "", " 21 …". Part 0 after '%' is the purchase price, part 2 the
                // shelf price, and part 4 starts with the margin. Any extra 'z' or 'ł' in the row
                // shifts these parts.
                item.CenaZKNMEA = decimal.Parse(wiersz.Split('z', 'ł')[0].Split('%')[1]);
                item.CenaSPBMEA = decimal.Parse(wiersz.Split('z', 'ł')[2]);
                item.MarzaMEA = decimal.Parse(wiersz.Split('z', 'ł')[4].TrimStart(' ').Split(' ')[0]);
                // Only the first word of the line after the row is taken, as COLI per pallet.
                item.COLIpal = int.Parse(WspolnyReplaceGetItem(dArray[4]).Split(' ')[0]);
            }
            catch
            {
                item.problem = true;
            }
            return item;
        }

        /// <summary>
        /// Wiersz z lp na początku (kolejność kolumn dokumentu tekstowego MEA, jak w AnalizujMeaTekst):
        /// 3 "lp kodMEA sztCOLI vat% cenaZakupu zł cenaPółkowa zł marża ProdSpec DLV", 4 liczba COLI na palecie.
        /// </summary>
        ClassItemMEA GetItem3(string[] dArray, ClassItemMEA item)
        {
            // Every value is parsed into a local first and written to the item only after all
            // parses succeed. A mismatch therefore leaves the item exactly as received, including
            // its problem flag.
            try
            {
                string wiersz = WspolnyReplaceGetItem(dArray[3]);
                string[] w = wiersz.Split(' ');
                int lp = int.Parse(w[0]);
                // Parsed only to check that the second word is numeric; the original text is what
                // gets stored as kodMEA.
                long.Parse(w[1]);
                int sztCOLI = int.Parse(w[2]);
                int vat = int.Parse(w[3].Replace("%", ""));
                string[] ceny = wiersz.Split('z', 'ł');
                decimal zakup = decimal.Parse(ceny[0].Split('%')[1]);
                decimal polka = decimal.Parse(ceny[2]);
                // The text after the second "zł" is trimmed on both sides so that index 0 is the
                // margin, followed by optional ProdSpec and DLV.
                string[] koniec = ceny[4].Trim(' ').Split(' ');
                decimal marza = decimal.Parse(koniec[0]);
                int colipal = int.Parse(WspolnyReplaceGetItem(dArray[4]).Split(' ')[0]);
                item.lp = lp;
                item.kodMEA = w[1];
                item.sztCOLI = sztCOLI;
                item.vat = vat;
                item.CenaZKNMEA = zakup;
                item.CenaSPBMEA = polka;
                item.MarzaMEA = marza;
                // A missing ProdSpec becomes empty and a missing or non-numeric DLV stays 0,
                // neither of which rejects the layout.
                item.ProdSpec = koniec.Length > 1 ? koniec[1] : "";
                item.TerminPrzyd = 0;
                if (koniec.Length > 2)
                {
                    int.TryParse(koniec[2], out item.TerminPrzyd);
                }
                item.COLIpal = colipal;
                // Clears the flag GetItem2 set when it failed on this block.
                item.problem = false;
            }
            catch
            {
            }
            return item;
        }

        /// <summary>
        /// Układ gazetek od 28.08.2018 z cenami CAD w osobnych liniach: 3 "sztCOLI vat%" (bez cen), 4 cena zakupu CAD,
        /// 5 cena zakupu MEA, 6 cena półkowa CAD, 7 cena półkowa MEA, 8 marża CAD, 9 "marżaMEA kodMEA ProdSpec DLV lp",
        /// 10 liczba COLI na palecie.
        /// </summary>
        ClassItemMEA GetItem4(string[] dArray, ClassItemMEA item)
        {
            if (dArray.Length < 11 || WspolnyReplaceGetItem(dArray[3]).Contains("zł"))
            {
                return item;
            }
            try
            {
                string[] w3 = WspolnyReplaceGetItem(dArray[3]).Split(' ');
                int sztCOLI = int.Parse(w3[0]);
                int vat = int.Parse(w3[1].Replace("%", ""));
                // Each price line may carry "zł". Removing it leaves a trailing space, for example
                // "12 zł" becomes "12 ", which the default number style of decimal.Parse accepts.
                decimal zakupCAD = decimal.Parse(WspolnyReplaceGetItem(dArray[4]).Replace("zł", ""));
                decimal zakup = decimal.Parse(WspolnyReplaceGetItem(dArray[5]).Replace("zł", ""));
                decimal polkaCAD = decimal.Parse(WspolnyReplaceGetItem(dArray[6]).Replace("zł", ""));
                decimal polka = decimal.Parse(WspolnyReplaceGetItem(dArray[7]).Replace("zł", ""));
                decimal marzaCAD = decimal.Parse(WspolnyReplaceGetItem(dArray[8]).Replace("zł", ""));
                string[] w9 = WspolnyReplaceGetItem(dArray[9]).Split(' ');
                decimal marza = decimal.Parse(w9[0]);
                int lp = int.Parse(w9[w9.Length - 1]);
                string kod = w9[w9.Length - 4];
                // A check only: a non-numeric code throws and rejects the layout before anything
                // is written.
                long.Parse(kod);
                int colipal = int.Parse(WspolnyReplaceGetItem(dArray[10]).Split(' ')[0]);
                item.sztCOLI = sztCOLI;
                item.vat = vat;
                item.CenaZKNCAD = zakupCAD;
                item.CenaZKNMEA = zakup;
                item.CenaSPBCAD = polkaCAD;
                item.CenaSPBMEA = polka;
                item.MarzaCAD = marzaCAD;
                item.MarzaMEA = marza;
                item.lp = lp;
                item.kodMEA = kod;
                item.ProdSpec = w9[w9.Length - 3];
                item.TerminPrzyd = 0;
                // TryParse yields 0 when the DLV word is not a number, so the layout still
                // applies.
                int.TryParse(w9[w9.Length - 2], out item.TerminPrzyd);
                item.COLIpal = colipal;
                item.problem = false;
            }
            catch
            {
            }
            return item;
        }

        /// <summary>
        /// Wiersz przełamany na dwie linie: 3 "sztCOLI vat% cenaZakupu zł cenaPółkowa zł marża",
        /// 4 "kodMEA ProdSpec DLV lp" (DLV może nie być), 5 liczba COLI na palecie.
        /// </summary>
        ClassItemMEA GetItem5(string[] dArray, ClassItemMEA item)
        {
            // Needs the EAN, name, brand, both halves of the row and the pallet line.
            if (dArray.Length < 6)
            {
                return item;
            }
            try
            {
                string wiersz = WspolnyReplaceGetItem(dArray[3]);
                string[] w3 = wiersz.Split(' ');
                string[] ceny = wiersz.Split('z', 'ł');
                string[] w4 = WspolnyReplaceGetItem(dArray[4]).Split(' ');
                if (ceny.Length != 5 || w4.Length < 3)
                {
                    return item;
                }
                int sztCOLI = int.Parse(w3[0]);
                int vat = int.Parse(w3[1].Replace("%", ""));
                decimal zakup = decimal.Parse(ceny[0].Split('%')[1]);
                decimal polka = decimal.Parse(ceny[2]);
                decimal marza = decimal.Parse(ceny[4].Trim(' ').Split(' ')[0]);
                long.Parse(w4[0]);
                int lp = int.Parse(w4[w4.Length - 1]);
                int colipal = int.Parse(WspolnyReplaceGetItem(dArray[5]).Split(' ')[0]);
                item.sztCOLI = sztCOLI;
                item.vat = vat;
                item.CenaZKNMEA = zakup;
                item.CenaSPBMEA = polka;
                item.MarzaMEA = marza;
                item.kodMEA = w4[0];
                item.ProdSpec = w4[1];
                item.TerminPrzyd = 0;
                // With four words the third is DLV. With three words ("code ProdSpec lp") DLV
                // stays 0.
                if (w4.Length > 3)
                {
                    int.TryParse(w4[2], out item.TerminPrzyd);
                }
                item.lp = lp;
                item.COLIpal = colipal;
                item.problem = false;
            }
            catch
            {
            }
            return item;
        }

        /// <summary>
        /// Kod MEA odczytany jako cena lub marża: wiersz bez kolumny DLV,
        /// "sztCOLI vat% cenaZakupu zł cenaPółkowa zł marża kodMEA ProdSpec lp".
        /// </summary>
        ClassItemMEA GetItem6(string[] dArray, ClassItemMEA item)
        {
            // Only the code, ProdSpec, DLV and lp are corrected. Prices from the base parse and
            // the problem flag are left as they were.
            string wiersz = WierszPozycjiMEA(dArray);
            if (wiersz == null)
            {
                return item;
            }
            string[] w = wiersz.Split(' ');
            try
            {
                // Without a DLV column the code is third from the end, for example "… 21 1234567 A
                // 17". A non-numeric word there, or a row shorter than three words, skips the
                // whole correction.
                string kod = w[w.Length - 3];
                long.Parse(kod);
                int lp = int.Parse(w[w.Length - 1]);
                item.kodMEA = kod;
                item.ProdSpec = w[w.Length - 2];
                item.TerminPrzyd = 0;
                item.lp = lp;
            }
            catch
            {
            }
            return item;
        }

        /// <summary>
        /// Kod MEA krótszy niż 4 znaki: kodem jest pierwsza w bloku (poza linią EAN) liczba 8-cyfrowa zaczynająca się od 6
        /// (kod ITM8 towaru promocyjnego).
        /// </summary>
        ClassItemMEA GetItem7(string[] dArray, ClassItemMEA item)
        {
            // Starts at index 1 to skip the EAN line. The first match in line order, then word
            // order, wins, and only kodMEA changes; with no match the item is unchanged.
            for (int i = 1; i < dArray.Length; i++)
            {
                foreach (string s in WspolnyReplaceGetItem(dArray[i]).Split(' '))
                {
                    if (s.Length == 8 && s.StartsWith("6") && s.All(char.IsDigit))
                    {
                        item.kodMEA = s;
                        return item;
                    }
                }
            }
            return item;
        }

        /// <summary>
        /// Liczba porządkowa w osobnej linii na końcu bloku (za liczbą COLI na palecie).
        /// </summary>
        ClassItemMEA GetItem8(string[] dArray, ClassItemMEA item)
        {
            if (dArray.Length < 6)
            {
                return item;
            }
            int lp;
            // The last line must be a whole number from 1 to 999. A block ending "… / 48 / 17"
            // gives lp 17; anything else leaves lp as it was.
            if (int.TryParse(WspolnyReplaceGetItem(dArray[dArray.Length - 1]), out lp) && lp > 0 && lp < 1000)
            {
                item.lp = lp;
            }
            return item;
        }

        /// <summary>
        /// Linia "kodCAD marka": kod CAD, gdy pierwsze słowo jest liczbą (bez zer wiodących), inaczej cała linia to marka.
        /// </summary>
        void KodCADIMarka(ClassItemMEA item, string linia)
        {
            // The first space-separated word is the candidate CAD code.
            string kod = linia.Split(' ')[0];
            long l;
            // The second condition keeps a line made only of a number as the brand. "00123 Marka
            // X" gives code "123" and brand "Marka X"; "00123" alone gives an empty code and brand
            // "00123".
            if (long.TryParse(kod, out l) && linia.Trim() != kod)
            {
                item.kodCAD = l.ToString();
                // The brand is cut using the length of the original word, so the leading zeros are
                // dropped only from the stored code.
                item.marka = linia.Substring(kod.Length).TrimStart(' ');
            }
            else
            {
                item.kodCAD = "";
                item.marka = linia;
            }
        }

        /// <summary>
        /// Wiersz pozycji w bloku: pierwsza linia (od trzeciej) ze stawką VAT ("%") i ceną ("zł"); null, gdy go nie ma.
        /// </summary>
        string WierszPozycjiMEA(string[] dArray)
        {
            // Starts at index 2, skipping the EAN and name lines; the first line with both "%" and
            // "zł" wins.
            for (int i = 2; i < dArray.Length; i++)
            {
                string linia = WspolnyReplaceGetItem(dArray[i]);
                if (linia.Contains("%") && linia.Contains("zł"))
                {
                    return linia;
                }
            }
            return null;
        }
        #endregion

        #region MEA online (API MEA)
        /// <summary>
        /// Token API MEA: zapamiętany w tej sesji albo nowy z kluczy API; null (z komunikatem), gdy nie ma połączenia.
        /// </summary>
        private ClassApiToken TokenMEA()
        {
            // Load is tried first. Connect is attempted only when that did not authorize and both
            // API keys are non-empty.
            ClassApiToken api = new ClassApiToken();
            api.Load();
            if (!api.Authorized && Parametry.APIKey != "" && Parametry.APISKey != "")
            {
                api.Connect();
            }
            // The message is already shown here, so callers just stop on null.
            if (!api.Authorized)
            {
                MessageBox2.Show("Brak połączenia z API MEA. Sprawdź klucze API w ustawieniach.");
                return null;
            }
            return api;
        }

        /// <summary>
        /// Zapytanie POST do API MEA (adres względem Parametry.MeaApiWWW) z kluczem aplikacji, numerem sklepu i tokenem;
        /// przy błędzie - jak w WyborZadania.GetLista - jeszcze raz z nowym tokenem.
        /// </summary>
        private byte[] ZapytanieMEA(ClassApiToken api, string adres, NameValueCollection formData)
        {
            // The fields are added to the caller's collection, so the caller's form data is
            // changed by this call.
            formData["appKEY"] = "<app-key>";
            // PDV goes through int and back to text, dropping leading zeros. A non-numeric PDV
            // throws FormatException before any request, and that is not caught here.
            formData["shopID"] = Int32.Parse(api.PDV).ToString();
            formData["token"] = api.token;
            WebClient webClient = new WebClient();
            try
            {
                // UploadValues posts the collection as form fields and returns the raw response
                // body.
                return webClient.UploadValues(Parametry.MeaApiWWW + adres, "POST", formData);
            }
            catch (WebException)
            {
                // Only a WebException triggers the retry. The token is renewed and the request
                // sent once more; a second failure propagates to the caller.
                api.Connect();
                formData["token"] = api.token;
                return webClient.UploadValues(Parametry.MeaApiWWW + adres, "POST", formData);
            }
        }

        /// <summary>
        /// Lista gazetek z rezerwacją w ciągu 14 dni (jak powiadomienia w menu głównym) do OstatniaListaMEA.
        /// </summary>
        private bool PobierzListeMEA(ClassApiToken api)
        {
            ClassApiListaMEA lista = new ClassApiListaMEA();
            NameValueCollection formData = new NameValueCollection();
            // Asks for leaflets with reservation within 14 days.
            formData["day"] = "14";
            try
            {
                lista.Parse(Encoding.UTF8.GetString(ZapytanieMEA(api, "/mea/", formData)));
            }
            catch (Exception ex)
            {
                MessageBox2.Show("Nie udało się pobrać listy gazetek MEA:\n" + ex.Message);
                return false;
            }
            // Replaced only after a successful parse. On failure the previous list stays and false
            // is returned.
            OstatniaListaMEA = lista.TabelaMozliweDoRezerwacji;
            return true;
        }

        /// <summary>
        /// Shows the fetched list with a column telling whether each leaflet is already in history.
        /// </summary>
        private void linkLabelGetMeaList_Click(object sender, EventArgs e)
        {
            ClassApiToken api = TokenMEA();
            if (api == null || !PobierzListeMEA(api))
            {
                return;
            }
            // Works on a copy so the added column does not change OstatniaListaMEA, which
            // buttonMeaOnline_Click reads.
            DataTable dt = OstatniaListaMEA.Copy();
            dt.Columns.Add("w historii");
            foreach (DataRow r in dt.Rows)
            {
                // "TAK" when MEAJestWBazie returns a count above 0, otherwise "NIE".
                r["w historii"] = new Common().MEAJestWBazie(r["numer"].ToString()) > 0 ? "TAK" : "NIE";
            }
            new Common().PokazTabele(this, "Lista gazetek MEA", dt);
        }

        /// <summary>
        /// Gazetka z listy API MEA, której nie ma w historii: arkusz XLS pobrany z API (POST /mea/plik/) i odczytany jak plik
        /// XLS, z terminem rezerwacji z listy; zapis w historii i otwarcie dokumentu.
        /// </summary>
        private void buttonMeaOnline_Click(object sender, EventArgs e)
        {
            ClassApiToken api = TokenMEA();
            if (api == null || !PobierzListeMEA(api))
            {
                return;
            }
            // Only leaflets with a count of 0 in history are offered. The option texts are built
            // from this list in the same order, so od.result indexes it directly.
            List<DataRow> nowe = OstatniaListaMEA.Rows.Cast<DataRow>().Where(r => new Common().MEAJestWBazie(r["numer"].ToString()) == 0).ToList();
            if (nowe.Count == 0)
            {
                MessageBox2.Show("Brak nowych gazetek MEA do pobrania.");
                return;
            }
            // rezerwacja_do must convert to DateTime here; a value that cannot convert throws out
            // of the handler.
            OptionDialog od = new OptionDialog(nowe.Select(r => r["numer"] + " (rezerwacja do " + Convert.ToDateTime(r["rezerwacja_do"]).ToString("yyyy-MM-dd") + ")").ToArray(), "MEA online", "Gazetka MEA do pobrania:");
            // A negative result means no option was chosen; the dialog is disposed on both paths.
            if (od.ShowDialog(this) != DialogResult.OK || od.result < 0)
            {
                od.Dispose();
                return;
            }
            od.Dispose();
            DataRow wybrana = nowe[od.result];
            string numer = wybrana["numer"].ToString();
            ClassDokMEA dm;
            // The wait cursor is set and DoEvents lets the window repaint before the blocking
            // download.
            UseWaitCursor = true;
            Application.DoEvents();
            try
            {
                NameValueCollection formData = new NameValueCollection();
                formData["numer"] = numer;
                // The downloaded bytes are parsed exactly like a local XLS file.
                dm = AnalizujXLSMEA(new MemoryStream(ZapytanieMEA(api, "/mea/plik/", formData)));
            }
            catch (Exception ex)
            {
                // The cursor is reset on the failure path too, before the message.
                UseWaitCursor = false;
                MessageBox2.Show("Nie udało się pobrać gazetki MEA " + numer + ":\n" + ex.Message);
                return;
            }
            UseWaitCursor = false;
            if (dm.Count == 0)
            {
                MessageBox2.Show("Dokument MEA nie zawiera pozycji");
                return;
            }
            // A sheet without its own number takes the number from the API list.
            if (dm.numer == "")
            {
                dm.numer = numer;
            }
            dm.RezerwacjaDo = Convert.ToDateTime(wybrana["rezerwacja_do"]);
            // In demo mode only the first 10 items are kept before saving.
            if (Program.DemoZamawiacz && dm.pozycje.Count > 10)
            {
                dm.pozycje.RemoveRange(10, dm.pozycje.Count - 10);
                MessageBox2.Show("W Wersji demonstracyjnej program odczytuje 10 pierwszych pozycji z dokumentu MEA");
            }
            // The leaflet is saved to history before the scanning dialog opens, and the grids are
            // refreshed so it already appears there.
            new Common().MEAZapiszDoBazy(dm, false);
            new Common().MEAZapiszLog(dm.numer, "Pobrano z MEA online");
            PokazGazetki();
            SkanowanieWithPDF dlg = new SkanowanieWithPDF(dm);
            dlg.checkBoxPokazUkryjStany.Visible = true;
            dlg.Text += " (MEA online)";
            // If the dialog throws, the error is shown and its op member is disposed as a best
            // effort, ignoring any further error.
            try
            {
                dlg.ShowDialog(this);
                dlg.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox2.Show(ex.Message);
                try
                {
                    dlg.op.Dispose();
                }
                catch { }
            }
            // Refreshed again after the dialog, together with the orders list, to show whatever
            // the dialog changed.
            PokazGazetki();
            WypelnijZamowienia();
        }

        /// <summary>
        /// Statusy gazetek w Athos z API MEA (cała lista sklepu): data wysłania (sent), COLI (coli), pozycje (pozycje) i status
        /// zamówienia (zamowienie) do kolumn asent, ailecoli, apozycje, astatus gazetek z historii; zapisuje czas sprawdzenia.
        /// </summary>
        private void linkLabelSprawdzStatusy_Click(object sender, EventArgs e)
        {
            ClassApiToken api = TokenMEA();
            if (api == null)
            {
                return;
            }
            ClassApiListaMEA lista = new ClassApiListaMEA();
            try
            {
                // Empty form data sends no "day" filter.
                lista.Parse(Encoding.UTF8.GetString(ZapytanieMEA(api, "/mea/", new NameValueCollection())));
            }
            catch (Exception ex)
            {
                MessageBox2.Show("Nie udało się sprawdzić statusów gazetek:\n" + ex.Message);
                return;
            }
            int n = 0;
            // One command is reused for every row, with its parameters cleared each time.
            SQLiteCommand com = new SQLiteCommand("UPDATE gazetki SET asent=@asent,ailecoli=@ailecoli,apozycje=@apozycje,astatus=@astatus WHERE numer=@numer", Program.SqlConnMEA);
            foreach (DataRow r in lista.TabelaMozliweDoRezerwacji.Rows)
            {
                com.Parameters.Clear();
                com.Parameters.AddWithValue("@numer", r["numer"].ToString());
                // PoleMEA returns "" for a missing column or DBNull, which is written as NULL. A
                // leaflet without "sent" in the response therefore has asent cleared rather than
                // kept.
                com.Parameters.AddWithValue("@asent", PoleMEA(r, "sent") == "" ? (object)DBNull.Value : Convert.ToDateTime(r["sent"]));
                com.Parameters.AddWithValue("@ailecoli", PoleMEA(r, "coli") == "" ? (object)DBNull.Value : Convert.ToInt32(r["coli"]));
                com.Parameters.AddWithValue("@apozycje", PoleMEA(r, "pozycje") == "" ? (object)DBNull.Value : Convert.ToInt32(r["pozycje"]));
                com.Parameters.AddWithValue("@astatus", PoleMEA(r, "zamowienie") == "" ? (object)DBNull.Value : Convert.ToInt32(r["zamowienie"]));
                try
                {
                    // n counts rows actually updated. Leaflets not in history match no row and add
                    // 0, and a row whose update throws is skipped.
                    n += com.ExecuteNonQuery();
                }
                catch { }
            }
            com.Dispose();
            // The same timestamp is saved and shown in the label, which is switched to black.
            DateTime teraz = DateTime.Now;
            new Common().MEAZapiszLastAthosCheck(teraz);
            labelSprawdzStatusy.Text = teraz.ToString("yyyy-MM-dd HH:mm:ss");
            labelSprawdzStatusy.ForeColor = Color.Black;
            PokazGazetki();
            MessageBox2.Show("Zaktualizowano statusy gazetek: " + n);
        }

        /// <summary>
        /// Returns the column value as text, or "" when the column is missing or DBNull.
        /// </summary>
        private static string PoleMEA(DataRow r, string kolumna)
        {
            return r.Table.Columns.Contains(kolumna) && r[kolumna] != DBNull.Value ? r[kolumna].ToString() : "";
        }
        #endregion

        #region Gazetki MEA: wyszukiwanie i menu
        /// <summary>
        /// Gazetki z historii, w których numerze jest szukany tekst albo które mają pozycję o tym EAN, ITM8 / kodzie MEA
        /// lub z tym tekstem w nazwie; pusty tekst pokazuje wszystkie.
        /// </summary>
        private void SzukajMEA()
        {
            // Trimmed and lowercased. Number and name are matched case-insensitively as
            // substrings; EAN, ITM8 and MEA code must equal the lowercased text exactly.
            string szukany = textBoxSearchMEA.Text.Trim().ToLower();
            List<int> znalezione = new List<int>();
            if (szukany != "")
            {
                UseWaitCursor = true;
                Application.DoEvents();
                // Every leaflet in history is loaded in full, so search time grows with the size
                // of the history.
                foreach (DataRow r in new Jalvezo.JalvezoSQLite().FillDataTableSQL(Program.SqlConnMEA, "SELECT id FROM gazetki").Rows)
                {
                    ClassDokMEA dm = OpenMEAZBazyDok(Convert.ToInt32(r["id"]));
                    if (dm != null && (dm.numer.ToLower().Contains(szukany) || dm.pozycje.Exists(p => p.ean == szukany || p.itm8 == szukany || p.kodMEA == szukany || p.nazwa.ToLower().Contains(szukany))))
                    {
                        znalezione.Add(Convert.ToInt32(r["id"]));
                    }
                }
                UseWaitCursor = false;
            }
            foreach (DataGridView dgv in new[] { dataGridViewDoWyslania, dataGridViewWyslane, dataGridViewAktywne, dataGridViewArchiwum, dataGridViewInne })
            {
                DataTable dt = dgv.DataSource as DataTable;
                if (dt != null)
                {
                    // Every grid is filtered by id. An empty search clears the filter, and "-1"
                    // keeps the IN list valid when nothing matched.
                    dt.DefaultView.RowFilter = szukany == "" ? "" : "id IN (" + (znalezione.Count == 0 ? "-1" : string.Join(",", znalezione)) + ")";
                }
            }
            if (szukany != "" && znalezione.Count == 0)
            {
                MessageBox2.Show("Nie znaleziono gazetek MEA: " + textBoxSearchMEA.Text.Trim());
            }
        }

        private void pictureBoxSearchMEA_Click(object sender, EventArgs e)
        {
            SzukajMEA();
        }

        private void textBoxSearchMEA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The key press is suppressed so Enter is not also passed on to the text box.
                e.SuppressKeyPress = true;
                SzukajMEA();
            }
        }

        /// <summary>
        /// Gazetka z zaznaczonego wiersza aktywnej tabeli gazetek (z historii); null, gdy nie ma zaznaczenia.
        /// </summary>
        private ClassDokMEA ZaznaczonaGazetka()
        {
            // Uses whichever grid AktywnaTabelaGazetek returns. That grid needs an "id" cell, from
            // which the leaflet is reloaded.
            DataGridView dgv = AktywnaTabelaGazetek();
            if (dgv.CurrentRow == null)
            {
                return null;
            }
            return OpenMEAZBazyDok(Convert.ToInt32(dgv.CurrentRow.Cells["id"].Value));
        }

        /// <summary>
        /// Etykiety promocyjne pozycji gazetki (cena półkowa MEA, okres promocji) na drukarkę etykiet.
        /// </summary>
        private void toolStripMenuItemPrzedrukEtykiet_Click(object sender, EventArgs e)
        {
            ClassDokMEA dm = ZaznaczonaGazetka();
            if (dm == null)
            {
                return;
            }
            List<structDaneEtykietyDoWydruku> etykiety = new List<structDaneEtykietyDoWydruku>();
            foreach (ClassItemMEA p in dm.pozycje)
            {
                structDaneEtykietyDoWydruku et = new structDaneEtykietyDoWydruku();
                // The product is looked up by EAN and CAD code.
                et.printitem = ClassSearch.SearchEANITM8(p.ean, p.kodCAD);
                // The "same price" label kind is used only when the product is found and its
                // current price equals the MEA shelf price.
                et.rodzaj = et.printitem.Found && et.printitem.CenaSprzedazy == p.CenaSPBMEA ? enumRodzajEtykiety.PromocyjnaTaSamaCena : enumRodzajEtykiety.Promocyjna;
                // For an unknown product the identifying fields come from the leaflet item.
                if (!et.printitem.Found)
                {
                    et.printitem.EAN = p.ean;
                    et.printitem.ITM8 = p.itm8;
                    et.printitem.Nazwa = p.nazwa;
                    et.printitem.Marka = p.marka;
                }
                // The printed price is always the MEA shelf price, whatever the product file
                // holds.
                et.printitem.CenaSprzedazy = p.CenaSPBMEA;
                et.ipromo = new ClassItemPromo();
                et.ipromo.IsPromo = true;
                et.ipromo.data_start = dm.Od;
                et.ipromo.data_end = dm.Do;
                etykiety.Add(et);
            }
            // An empty path means nothing was printed, so the log entry and the message happen
            // only otherwise.
            string plik = new Common().DrukujEtykiety(etykiety);
            if (plik != "")
            {
                new Common().MEAZapiszLog(dm.numer, "Przedruk etykiet: " + etykiety.Count);
                MessageBox2.Show("Wysłano do drukarki etykiet: " + etykiety.Count);
            }
        }

        /// <summary>
        /// Sprzedaż pozycji gazetki w okresie promocji z okresów dziennych (po EAN, kodzie MEA lub kodzie CAD).
        /// </summary>
        private void toolStripMenuItemPokazSprzedaz_Click(object sender, EventArgs e)
        {
            ClassDokMEA dm = ZaznaczonaGazetka();
            if (dm == null)
            {
                return;
            }
            DataTable dt = new DataTable();
            foreach (string k in new[] { "lp", "EAN", "ITM8", "Nazwa", "Zamówione COLI" })
            {
                dt.Columns.Add(k);
            }
            dt.Columns.Add("Sprzedaż", typeof(decimal));
            dt.Columns.Add("Wartość", typeof(decimal));
            // Sums quantity and value from daily period files with stan 0 that start inside the
            // promotion. A position matches by EAN, or by a non-empty itm8 equal to the item's
            // ITM8 or CAD code.
            SQLiteCommand com = new SQLiteCommand("SELECT IFNULL(SUM(p.ilosc),0), IFNULL(SUM(p.cena),0) FROM pozycje_okresy p JOIN pliki f ON p.IdPlik=f.id WHERE f.stan=0 AND f.okres_start>=@od AND f.okres_start<@do AND (p.ean=@ean OR (p.itm8<>'' AND (p.itm8=@itm8 OR p.itm8=@kodCAD)))", Program.SqlConnOkresyDzienne);
            foreach (ClassItemMEA p in dm.pozycje)
            {
                com.Parameters.Clear();
                com.Parameters.AddWithValue("@od", dm.Od.Date);
                // The upper bound is exclusive and one day past Do, so files starting at any time
                // on the last promotion day are included.
                com.Parameters.AddWithValue("@do", dm.Do.Date.AddDays(1));
                com.Parameters.AddWithValue("@ean", p.ean);
                com.Parameters.AddWithValue("@itm8", p.itm8);
                com.Parameters.AddWithValue("@kodCAD", p.kodCAD);
                decimal ilosc = 0, wartosc = 0;
                // A failed query leaves both sums at 0 for that item.
                try
                {
                    SQLiteDataReader dr = com.ExecuteReader();
                    if (dr.Read())
                    {
                        ilosc = Convert.ToDecimal(dr[0]);
                        wartosc = Convert.ToDecimal(dr[1]);
                    }
                    dr.Close();
                }
                catch { }
                // Every item gets a row, even with no sales.
                dt.Rows.Add(p.lp, p.ean, p.itm8, p.nazwa, p.ilecoli, ilosc, wartosc);
            }
            com.Dispose();
            new Common().PokazTabele(this, "Sprzedaż w okresie promocji MEA " + dm.numer + ": " + dm.Od.ToString("yyyy-MM-dd") + " - " + dm.Do.ToString("yyyy-MM-dd"), dt);
        }

        /// <summary>
        /// Dostawy pozycji gazetki (kod MEA lub CAD) zaplanowane w okresie promocji według ostatniego bazowego pliku
        /// dostaw (historia cen, ClassDostawa).
        /// </summary>
        private void zestawienieZaplanowanychDostawWWybranymOkresiePromocjiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClassDokMEA dm = ZaznaczonaGazetka();
            if (dm == null)
            {
                return;
            }
            ClassDostawa dostawa = new ClassDostawa();
            // The latest delivery file is loaded before its rows are scanned.
            dostawa.LoadLast(true);
            DataTable dt = new DataTable();
            foreach (string k in new[] { "ITM8", "EAN", "Nazwa", "Termin", "DLV", "Nr zamówienia" })
            {
                dt.Columns.Add(k);
            }
            foreach (DataRow r in dostawa.GetContentDataTable.Rows)
            {
                // Rows whose term cannot convert to a date are skipped.
                DateTime termin;
                try
                {
                    termin = Convert.ToDateTime(r["termin"]);
                }
                catch
                {
                    continue;
                }
                // The promotion range is inclusive at both ends, compared by date only.
                if (termin.Date < dm.Od.Date || termin.Date > dm.Do.Date)
                {
                    continue;
                }
                string itm8 = r["itm8"].ToString(), itm8z = r["itm8z"].ToString();
                // Empty codes are excluded so empty strings never match each other. Each delivery
                // row is listed against only the first matching item.
                ClassItemMEA p = dm.pozycje.Find(x => (x.itm8 != "" && (x.itm8 == itm8 || x.itm8 == itm8z)) || (x.kodCAD != "" && (x.kodCAD == itm8 || x.kodCAD == itm8z)));
                if (p != null)
                {
                    dt.Rows.Add(itm8, p.ean, p.nazwa, termin.ToString("yyyy-MM-dd"), r["dlv"], r["nrzamitm"]);
                }
            }
            new Common().PokazTabele(this, "Dostawy zaplanowane w okresie promocji MEA " + dm.numer + " (plik " + dostawa.numer + ")", dt);
        }

        private void toolStripMenuItemSaveAsPDF_Click(object sender, EventArgs e)
        {
            ClassDokMEA dm = ZaznaczonaGazetka();
            if (dm == null)
            {
                return;
            }
            SaveFileDialog sd = new SaveFileDialog();
            sd.Filter = "Pliki PDF|*.pdf";
            sd.FileName = "MEA_" + dm.numer + ".pdf";
            // Cancelling, or an empty file name, saves nothing.
            if (sd.ShowDialog() != DialogResult.OK || sd.FileName == "")
            {
                return;
            }
            try
            {
                ZapiszMEAJakoPDF(dm, sd.FileName);
            }
            catch (Exception ex)
            {
                MessageBox2.Show(ex.Message);
                return;
            }
            MessageBox2.Show("Zapisano: " + sd.FileName);
        }

        /// <summary>
        /// Gazetka jako PDF: strony A4 z nagłówkiem i tabelą pozycji (po 45 na stronie), każda strona jako obraz.
        /// </summary>
        private void ZapiszMEAJakoPDF(ClassDokMEA dm, string plik)
        {
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            // 45 rows per page; the page bitmap is 1240 by 1754 pixels, matching A4 proportions.
            int naStronie = 45;
            string[] naglowki = { "Lp", "EAN", "ITM8", "Nazwa", "Marka", "Szt.", "C.zakupu", "C.półkowa", "COLI" };
            // Left edge in pixels of each column, in the same order as the headers.
            int[] x = { 40, 90, 260, 370, 820, 980, 1040, 1130, 1220 };
            // The s == 0 test makes at least one page even when there are no items. For 100 items
            // s runs 0, 1, 2 (0, 45 and 90 are below 100), and the third page holds 10 rows.
            for (int s = 0; s == 0 || s * naStronie < dm.Count; s++)
            {
                using (Bitmap bmp = new Bitmap(1240, 1754))
                using (Graphics g = Graphics.FromImage(bmp))
                using (Font font = new Font("Arial", 16, GraphicsUnit.Pixel))
                using (Font fontB = new Font("Arial", 22, FontStyle.Bold, GraphicsUnit.Pixel))
                {
                    g.Clear(Color.White);
                    g.DrawString("Gazetka MEA " + dm.numer + " " + dm.tytul, fontB, Brushes.Black, 40, 40);
                    g.DrawString("Promocja: " + dm.Od.ToString("yyyy-MM-dd") + " - " + dm.Do.ToString("yyyy-MM-dd") + "   Rezerwacja do: " + dm.RezerwacjaDo.ToString("yyyy-MM-dd") + "   Strona " + (s + 1), font, Brushes.Black, 40, 80);
                    for (int k = 0; k < naglowki.Length; k++)
                    {
                        g.DrawString(naglowki[k], font, Brushes.Black, x[k], 130);
                    }
                    g.DrawLine(Pens.Black, 40, 152, 1200, 152);
                    for (int i = s * naStronie; i < Math.Min(dm.Count, (s + 1) * naStronie); i++)
                    {
                        ClassItemMEA p = dm.pozycje[i];
                        string[] w = { p.lp.ToString(), p.ean, p.itm8, p.nazwa, p.marka, p.sztCOLI.ToString(), p.CenaZKNMEA.ToString("0.00"), p.CenaSPBMEA.ToString("0.00"), p.ilecoli.ToString() };
                        // Rows are 34 px apart from y 160. The 45th row starts at 160 + 44 × 34 =
                        // 1656, inside the 1754 px height.
                        float y = 160 + (i - s * naStronie) * 34;
                        for (int k = 0; k < w.Length; k++)
                        {
                            // Each cell is clipped to the space up to the next column minus 4 px.
                            // The last column runs to the bitmap edge, so long names wrap or are
                            // cut instead of overlapping.
                            g.DrawString(w[k], font, Brushes.Black, new RectangleF(x[k], y, (k + 1 < x.Length ? x[k + 1] : 1240) - x[k] - 4, 30));
                        }
                    }
                    MemoryStream ms = new MemoryStream();
                    bmp.Save(ms, ImageFormat.Png);
                    PdfPageBuilder page = builder.AddPage(UglyToad.PdfPig.Content.PageSize.A4);
                    // The PNG of the page is stretched over the whole A4 page.
                    page.AddPng(ms.ToArray(), new PdfRectangle(0, 0, page.PageSize.Width, page.PageSize.Height));
                }
            }
            // The file is written only after every page has been built.
            File.WriteAllBytes(plik, builder.Build());
        }

        /// <summary>
        /// Zamówienie w zamawiaczu z zamówionych COLI gazetki zapisanej w historii.
        /// </summary>
        private void wygenerujToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClassDokMEA dm = ZaznaczonaGazetka();
            if (dm == null)
            {
                return;
            }
            // A result of 0 means no order was created because no item has ordered COLI.
            int idDok = new Common().MEAUtworzZamowienie(dm);
            if (idDok == 0)
            {
                MessageBox2.Show("Gazetka " + dm.numer + " nie ma pozycji z zamówionymi COLI.");
                return;
            }
            new Common().MEAZapiszLog(dm.numer, "Wygenerowano zamówienie " + idDok);
            WypelnijZamowienia();
            PokazGazetki();
            MessageBox2.Show("Utworzono zamówienie z gazetki " + dm.numer);
        }

        #endregion
    }
}
