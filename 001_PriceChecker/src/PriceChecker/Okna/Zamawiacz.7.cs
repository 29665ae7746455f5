using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PriceChecker.Okna.EksportImport;
using Transmisja;

namespace PriceChecker.Okna
{
    public partial class Zamawiacz : Form
    {
        #region REAPPRO
        // Plik REAPPRO (TXT w cp1250 lub UTF-8 z BOM, albo PDF z tym samym tekstem): linie tekstu, pola rozdzielone ';'.
        // Opcjonalna linia okresu "Od: rrrr-mm-dd Do: rrrr-mm-dd". Pierwsza linia z polem "EAN" lub "ITM8" to nagłówek;
        // kolumny rozpoznawane po nazwie (wielkość liter i polskie znaki bez znaczenia), kolejność dowolna:
        // EAN, ITM8, KOD MEA, NAZWA, MARKA, NOMENKLATURA, COLI, CENA ZAKUPU, CENA SPRZEDAZY, VAT, STAN, DOSTAWA (oczekiwana),
        // PRZESUNIECIA (oczekiwane przesunięcia zamówione), ROTACJA (dzienna), ZAPAS, TYP PROGNOZY, TYP BL, PROPOZYCJA
        // (ilość proponowana COLI), INFO. Każda następna linia z ';' to pozycja; liczby z przecinkiem lub kropką.
        // Przykład:
        //   Od: 2024-03-04 Do: 2024-03-17
        //   EAN;ITM8;Nazwa;Marka;Nomenklatura;COLI;Cena zakupu;Cena sprzedazy;VAT;Stan;Dostawa;Przesuniecia;Rotacja;Zapas;Typ prognozy;Typ BL;Propozycja
        //   5900000000011;10000001;Mleko 2%;Laciate;101020;12;2,49;3,49;5;24;0;0;3,5;7;Tydzie;;2

        /// <summary>
        /// "Dodaj zamówienie na podstawie pliku REAPPRO (PDF lub TXT)": dokument z pliku w widoku pełnym.
        /// </summary>
        private void buttonOpenReaproZPlikuPDF(object sender, EventArgs e)
        {
            OtworzPlikReappro(false);
        }

        /// <summary>
        /// "REAPPRO uproszczone": dokument z pliku REAPPRO w widoku uproszczonym (wiersze ucREAPPROUproszczony).
        /// </summary>
        private void buttonRUproszczone_Click(object sender, EventArgs e)
        {
            OtworzPlikReappro(true);
        }

        /// <summary>
        /// "Cenniki": lista cenników (źródło REAPPRO zCennika) w tabeli cenniki.
        /// </summary>
        private void buttonCenniki_Click(object sender, EventArgs e)
        {
            new Cenniki().ShowDialog();
        }

        private void OtworzPlikReappro(bool uproszczony)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Pliki REAPPRO (PDF lub TXT)|*.pdf;*.txt;*.PDF;*.TXT";
            if (dialog.ShowDialog() != DialogResult.OK || dialog.FileName == "")
                return;

            ClassDokREAPRO dm;
            try
            {
                string tekst;
                if (Path.GetExtension(dialog.FileName).ToLower() == ".pdf")
                    tekst = PdfParser.PdfTextExtractor.pdfText(dialog.FileName);
                else
                    tekst = File.ReadAllText(dialog.FileName, Encoding.GetEncoding(1250));
                dm = AnalizujReapproTekst(tekst);
            }
            catch (Exception ex)
            {
                MessageBox2.Show(ex.Message);
                return;
            }

            if (dm.Count == 0)
            {
                MessageBox2.Show("Dokument REAPPRO nie zawiera pozycji");
                return;
            }
            if (Program.DemoZamawiacz && dm.pozycje.Count > 10)
            {
                dm.pozycje.RemoveRange(10, dm.pozycje.Count - 10);
                MessageBox2.Show("W Wersji demonstracyjnej program odczytuje 10 pierwszych pozycji z dokumentu REAPPRO");
            }
            dm.Uproszczony = uproszczony;
            UseWaitCursor = true;
            Application.DoEvents();
            for (int i = 0; i < dm.pozycje.Count; i++)
            {
                dm.pozycje[i].ID = i;
                dm.pozycje[i].lp = i + 1;
                dm.pozycje[i].UzupelnijZBazy();
            }
            UseWaitCursor = false;

            OtworzDokumentReappro(dm, dialog.FileName);
            WypelnijZamowienia();
        }

        /// <summary>
        /// Dokument większy niż strona (Parametry.ReaproPageSize; uproszczony od 651 pozycji) w oknie stronicowanym ReproPage,
        /// mniejszy w edytorze SkanowanieWithPDFRepro (jak przy otwieraniu pliku tymczasowego).
        /// </summary>
        private void OtworzDokumentReappro(ClassDokREAPRO dm, string plik)
        {
            Form f;
            if (dm.Count > Parametry.ReaproPageSize && (!dm.Uproszczony || dm.Count >= 651))
                f = new ReproPage(dm);
            else
                f = new SkanowanieWithPDFRepro(dm);
            f.Text = f.Text + " " + plik;
            f.ShowDialog(this);
            f.Dispose();
        }

        /// <summary>
        /// Pozycje REAPPRO z tekstu pliku (układ opisany wyżej).
        /// </summary>
        internal static ClassDokREAPRO AnalizujReapproTekst(string tekst)
        {
            ClassDokREAPRO dm = new ClassDokREAPRO();
            Dictionary<string, int> kolumny = null;
            foreach (string l in tekst.Replace("\r", "").Split('\n'))
            {
                string linia = l.Trim();
                if (kolumny == null)
                {
                    string[] slowa = linia.Split(' ');
                    for (int i = 0; i + 1 < slowa.Length; i++)
                    {
                        DateTime data;
                        if (!DateTime.TryParseExact(slowa[i + 1], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out data))
                            continue;
                        if (slowa[i].ToUpper() == "OD:") dm.Od = data;
                        if (slowa[i].ToUpper() == "DO:") dm.Do = data;
                    }
                    string[] naglowek = linia.Split(';');
                    if (naglowek.Length > 1 && naglowek.Any(n => NazwaKolumnyReappro(n) == "EAN" || NazwaKolumnyReappro(n) == "ITM8"))
                    {
                        kolumny = new Dictionary<string, int>();
                        for (int i = 0; i < naglowek.Length; i++)
                            kolumny[NazwaKolumnyReappro(naglowek[i])] = i;
                    }
                    continue;
                }
                if (!linia.Contains(";"))
                    continue;
                string[] pola = linia.Split(';');
                ClassItemREAPRO item = new ClassItemREAPRO();
                Func<string, string> pole = k => kolumny.ContainsKey(k) && kolumny[k] < pola.Length ? pola[kolumny[k]].Trim() : "";
                Func<string, decimal> liczba = k =>
                {
                    string w = pole(k).Replace(" ", "").Replace("%", "").Replace(",", ".");
                    decimal d = 0;
                    if (w != "" && !decimal.TryParse(w, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                        item.problem = true;
                    return d;
                };
                item.ean = pole("EAN");
                item.itm8 = pole("ITM8");
                if (item.ean == "" && item.itm8 == "")
                    continue;
                item.kodMEA = pole("KOD MEA");
                item.nazwa = pole("NAZWA");
                item.marka = pole("MARKA");
                item.nomenklatura = pole("NOMENKLATURA");
                item.sztCOLI = (int)liczba("COLI");
                item.CenaZKNMEA = liczba("CENA ZAKUPU");
                item.CenaSPBMEA = liczba("CENA SPRZEDAZY");
                item.vat = (int)liczba("VAT");
                item.stanTeo = liczba("STAN");
                item.oczekDost = liczba("DOSTAWA");
                item.oczekPrzesZam = liczba("PRZESUNIECIA");
                item.rotacjad = liczba("ROTACJA");
                item.Zapas = pole("ZAPAS");
                item.typObliczen = pole("TYP PROGNOZY");
                item.typeBl = pole("TYP BL");
                item.IloscProp = (int)liczba("PROPOZYCJA");
                item.infod = pole("INFO");
                item.lp = dm.pozycje.Count + 1;
                dm.pozycje.Add(item);
            }
            return dm;
        }

        static string NazwaKolumnyReappro(string naglowek)
        {
            string n = naglowek.Trim().ToUpper();
            string z = "ĄĆĘŁŃÓŚŹŻ", na = "ACELNOSZZ";
            for (int i = 0; i < z.Length; i++)
                n = n.Replace(z[i], na[i]);
            return n;
        }
        #endregion
    }
}
