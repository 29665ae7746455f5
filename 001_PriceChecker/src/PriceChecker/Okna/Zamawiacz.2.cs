/*
 * Parses the text of an order PDF into a ClassDokMEA header and a list of ClassItemMEA positions.
 * AnalizujPDFMEA reads header fields and schedule dates from fixed line indexes of the text it is
 * given. It then extracts each page again with PdfParser.PdfTextExtractor.pdfText and cuts the
 * page by one of two paths, chosen by whether a vertical marker word is found. Both paths find
 * each position's start line by bracketed-code patterns and slice the lines between consecutive
 * starts. The first path hands each slice to GetItem or to a chain of GetItem2 to GetItem8, and
 * the second path hands it to GetItem only. The array helpers reorder or drop slice rows, and
 * WspolnyReplaceGetItem strips control and symbol characters from a string.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using Transmisja;
using PdfParser;
using Newtonsoft.Json;
using PriceChecker.Okna;
using System.Windows.Forms.DataVisualization.Charting;
using PriceChecker;
using Newtonsoft.Json.Linq;

namespace PriceChecker.Okna
{
    public partial class Zamawiacz : Form
    {
        /// <summary>
        /// Returns the header and positions read from the text in tekst1, and uses file to extract
        /// each page again. Header parse failures on the fixed line indexes are not caught and
        /// leave the method. A position that fails is shown in a message and skipped.
        /// </summary>
        ClassDokMEA AnalizujPDFMEA(string tekst1, string file)
        {
            ClassDokMEA DokDane = new ClassDokMEA();


            // Strips "!" line breaks, carriage returns and control characters, so that Split('\n')
            // later yields one field per line.
            tekst1 = tekst1.Replace("!\r", "");
            tekst1 = tekst1.Replace("!\n", "");
            tekst1 = tekst1.Replace("\x01\n", "");
            tekst1 = tekst1.Replace("\r", "");
            tekst1 = tekst1.Replace("\x07", "");


            tekst1 = tekst1.Replace("\n!\n", "\n");

            // A single Replace pass only halves runs of newlines: "a\n\n\nb" becomes "a\n\nb", so
            // one empty line can still remain.
            tekst1 = tekst1.Replace("\n\n", "\n");

            tekst1 = tekst1.Replace('֠'.ToString(), "");
            tekst1 = tekst1.Replace('\uF0CC' + "", "");

            // The header sits at fixed indexes: 2 is the number, 4 and 6 are dd-MM-yyyy dates, 7
            // is the title and 8 is a page counter. A page counter of "1/3" gives sumStron = 3.
            string[] dDok = (tekst1.Split('\n'));

            DokDane.Od = DateTime.ParseExact(dDok[4], "dd-MM-yyyy", null);
            DokDane.Do = DateTime.ParseExact(dDok[6], "dd-MM-yyyy", null);
            DokDane.numer = dDok[2];
            DokDane.tytul = dDok[7];


            // lp starts at the title line and is the cursor for the search for the schedule header
            // below.
            int lp = 7;
            int sumStron = 1;
            sumStron = int.Parse(dDok[8].Split('/')[1]);

            // Only the first line containing the phrase is used. Its last space-separated token is
            // parsed with the current culture. If parsing fails, RezerwacjaDo is left as it was.
            for (int q = 0; q < dDok.Length; q++)
            {

                if (dDok[q].ToLower().Contains("zamówienia tylko informatycznie"))
                {
                    string txt = dDok[q];
                    try
                    {
                        DokDane.RezerwacjaDo = DateTime.Parse(txt.Split(' ')[txt.Split(' ').Length - 1]);
                    }
                    catch
                    {

                    }
                    break;
                }
            }

            // Stops on the header as one exact line, or on its three words split over three lines.
            // In the split case lp += 2 lands on the third word, and in both cases lp ends on the
            // header's last line. If neither form appears, the loop condition indexes past the end
            // and the exception leaves the method.
            while (dDok[lp] != "Terminy Przygotowania Rozrzutów:")
            {
                try
                {
                    if (dDok[lp].Replace(" ", "").ToLower() == "terminy" && dDok[lp + 1].Replace(" ", "").ToLower() == "przygotowania" && dDok[lp + 2].Replace(" ", "").ToLower() == "rozrzutów:")
                    {
                        lp += 2;
                        break;
                    }
                }
                catch
                {

                }

                lp++;

            }

          


            try
            {
                // The line after the header holds up to four dates separated by spaces. The first
                // one that fails to parse stops the rest, so the later rN keep their earlier
                // values.
                lp++;
                DokDane.r1 = DateTime.ParseExact(dDok[lp].Split(' ')[0], "dd-MM-yyyy", null);
                DokDane.r2 = DateTime.ParseExact(dDok[lp].Split(' ')[1], "dd-MM-yyyy", null);
                DokDane.r3 = DateTime.ParseExact(dDok[lp].Split(' ')[2], "dd-MM-yyyy", null);
                DokDane.r4 = DateTime.ParseExact(dDok[lp].Split(' ')[3], "dd-MM-yyyy", null);
            }
            catch
            {

            }

            try
            {
                // The next line holds one token per date. d2 to d4 are read only when the matching
                // rN no longer equals the fixed literal date.
                lp++;
                DokDane.d1 = dDok[lp].Split(' ')[0];

                if (DokDane.r2 != DateTime.Parse("2000-01-01"))
                {
                    DokDane.d2 = dDok[lp].Split(' ')[1];
                }

                if (DokDane.r3 != DateTime.Parse("2000-01-01"))
                {
                    DokDane.d3 = dDok[lp].Split(' ')[2];
                }

                if (DokDane.r4 != DateTime.Parse("2000-01-01"))
                {
                    DokDane.d4 = dDok[lp].Split(' ')[3];
                }
            }
            catch
            {

            }

            // One item object is filled per position and replaced by a new one after it is stored.
            ClassItemMEA itMEA = new ClassItemMEA();

            int lpstart = 0;
            // Once set, bledyPDF stays true for later pages and forces them through the first
            // path, because the check below turns xxx into -1.
            bool bledyPDF = false;

            // Each page is extracted again from file, which replaces the header text held in
            // tekst1.
            for (int stronaPDF = 1; stronaPDF <= sumStron; stronaPDF++)
            {
                lp = 0;

                tekst1 = PdfParser.PdfTextExtractor.pdfText(file, stronaPDF);

                tekst1 = tekst1.Replace("ST zam. na \n60914601\n", ""); // dedykowany sklep
                tekst1 = tekst1.Replace("×× ×× ×", "×××××"); // znak zakazujacy

                // Finds the index of a word whose letters stand each on its own line. -1 selects
                // the first path and a positive index selects the second path. An index of exactly
                // 0 matches neither path, so that page is skipped.
                int xxx = tekst1.IndexOf("L\ne\ng\ne\nn\nd\na");

                // On a single-page document the marker still selects the first path when the page
                // also contains the "CAD\nDEDYK." sequence.
                if (xxx > 0 && sumStron == 1)
                {
                    bledyPDF = true;
                    if (!tekst1.Contains("CAD\nDEDYK."))
                    {
                        bledyPDF = false;
                    }

                }

                if (xxx > 0 & bledyPDF)
                {
                    xxx = -1;
                }

                //stroma z uszkodzonym pdfem


                if (xxx == -1)
                {
                    bledyPDF = true;
                    tekst1 = tekst1.Replace('֠'.ToString(), "");
                    dDok = (tekst1.Split('\n'));


                    // Blanks lines that consist only of a listed short code or symbol, so they do
                    // not take slots in a position's slice.
                    for (int i = 0; i < dDok.Length; i++)
                    {
                        if (dDok[i] == "AP") { dDok[i] = ""; }
                        if (dDok[i] == "B") { dDok[i] = ""; }
                        if (dDok[i] == "CO") { dDok[i] = ""; }
                        if (dDok[i] == "SO") { dDok[i] = ""; }
                        if (dDok[i] == "CG") { dDok[i] = ""; }
                        if (dDok[i] == "D") { dDok[i] = ""; }
                        if (dDok[i] == "FM") { dDok[i] = ""; }
                        if (dDok[i] == "G") { dDok[i] = ""; }
                        if (dDok[i] == "GI") { dDok[i] = ""; }
                        if (dDok[i] == "J") { dDok[i] = ""; }
                        if (dDok[i] == "I") { dDok[i] = ""; }
                        if (dDok[i] == "K") { dDok[i] = ""; }
                        if (dDok[i] == "L") { dDok[i] = ""; }
                        if (dDok[i] == "M") { dDok[i] = ""; }
                        if (dDok[i] == "N") { dDok[i] = ""; }
                        if (dDok[i] == "O") { dDok[i] = ""; }
                        if (dDok[i] == "O!") { dDok[i] = ""; }
                        if (dDok[i] == "P") { dDok[i] = ""; }
                        if (dDok[i] == "PM") { dDok[i] = ""; }
                        if (dDok[i] == "SO") { dDok[i] = ""; }
                        if (dDok[i] == "PZ") { dDok[i] = ""; }
                        if (dDok[i] == "R") { dDok[i] = ""; }
                        if (dDok[i] == "RM") { dDok[i] = ""; }
                        if (dDok[i] == "RP") { dDok[i] = ""; }
                        if (dDok[i] == "S") { dDok[i] = ""; }
                        if (dDok[i] == "SG") { dDok[i] = ""; }
                        if (dDok[i] == "SC") { dDok[i] = ""; }
                        if (dDok[i] == "ST") { dDok[i] = ""; }
                        if (dDok[i] == "T") { dDok[i] = ""; }
                        if (dDok[i] == "TC") { dDok[i] = ""; }
                        if (dDok[i] == "TS") { dDok[i] = ""; }
                        if (dDok[i] == "TV") { dDok[i] = ""; }
                        if (dDok[i] == "W") { dDok[i] = ""; }
                        if (dDok[i] == "X") { dDok[i] = ""; }
                        if (dDok[i] == "Z") { dDok[i] = ""; }
                        if (dDok[i] == "!\n") { dDok[i] = ""; }
                        if (dDok[i] == '\uF0BB' + "") { dDok[i] = ""; }
                    }

                    // i2 counts the start lines that are actually found. Any entries appended to
                    // numbers after it serve only as end bounds.
                    int i2 = 0;

                    List<int> numbers = new List<int>();

                    // A start line is a bracketed value of total length 15, 9, 10 or 2, or
                    // thirteen zeros when spaces are ignored. For example "(5901234123457)" has
                    // length 15 and "(12345678)" has length 10.
                    for (int i = 0; i < dDok.Length; i++)
                    {

                        if (dDok[i].Length == 15 && dDok[i][0] == '(' && dDok[i][14] == ')')
                        {
                            numbers.Add(i);
                            i2++;
                        }
                        else
                        {
                            if (dDok[i].Length == 9 && dDok[i][0] == '(' && dDok[i][8] == ')')
                            {
                                numbers.Add(i);
                                i2++;
                            }
                            else
                            {
                                if (dDok[i].Length == 10 && dDok[i][0] == '(' && dDok[i][9] == ')')
                                {
                                    numbers.Add(i);
                                    i2++;
                                }
                                else
                                {
                                    if (dDok[i].Length == 2 && dDok[i][0] == '(' && dDok[i][1] == ')')
                                    {
                                        numbers.Add(i);
                                        i2++;
                                    }
                                    else
                                    {
                                        if (dDok[i].Replace(" ", "") == "0000000000000")
                                        {
                                            numbers.Add(i);
                                            i2++;
                                        }
                                    }
                                }
                            }
                        }

                    }
                    // With no start line this break leaves the page loop, so later pages are not
                    // read.
                    if (numbers.Count == 0)
                    {

                        break;
                    }

                    // Searches for the last position's end: a line at offset 5, or at an offset
                    // from 7 to 17, that equals the last code without brackets or spaces. Each
                    // match appends the index just past it. Only the first appended value is used
                    // as the bound. For example a start at 100 with "123" at 105 gives an end of
                    // 106. Reading past the array stops the search silently.
                    try
                    {
                        if (dDok[numbers[i2 - 1] + 5].Replace(" ", "") == dDok[numbers[i2 - 1]].Replace("(", "").Replace(")", ""))
                        {
                            numbers.Add(numbers[i2 - 1] + 6);
                        }

                        if (dDok[numbers[i2 - 1] + 7].Replace(" ", "") == dDok[numbers[i2 - 1]].Replace("(", "").Replace(")", ""))
                        {
                            numbers.Add(numbers[i2 - 1] + 8);
                        }

                        if (dDok[numbers[i2 - 1] + 8].Replace(" ", "") == dDok[numbers[i2 - 1]].Replace("(", "").Replace(")", ""))
                        {
                            numbers.Add(numbers[i2 - 1] + 9);
                        }

                        if (dDok[numbers[i2 - 1] + 9].Replace(" ", "") == dDok[numbers[i2 - 1]].Replace("(", "").Replace(")", ""))
                        {
                            numbers.Add(numbers[i2 - 1] + 10);
                        }

                        if (dDok[numbers[i2 - 1] + 10].Replace(" ", "") == dDok[numbers[i2 - 1]].Replace("(", "").Replace(")", ""))
                        {
                            numbers.Add(numbers[i2 - 1] + 11);
                        }

                        if (dDok[numbers[i2 - 1] + 11].Replace(" ", "") == dDok[numbers[i2 - 1]].Replace("(", "").Replace(")", ""))
                        {
                            numbers.Add(numbers[i2 - 1] + 12);
                        }

                        if (dDok[numbers[i2 - 1] + 12].Replace(" ", "") == dDok[numbers[i2 - 1]].Replace("(", "").Replace(")", ""))
                        {
                            numbers.Add(numbers[i2 - 1] + 13);
                        }

                        if (dDok[numbers[i2 - 1] + 13].Replace(" ", "") == dDok[numbers[i2 - 1]].Replace("(", "").Replace(")", ""))
                        {
                            numbers.Add(numbers[i2 - 1] + 14);
                        }

                        if (dDok[numbers[i2 - 1] + 14].Replace(" ", "") == dDok[numbers[i2 - 1]].Replace("(", "").Replace(")", ""))
                        {
                            numbers.Add(numbers[i2 - 1] + 15);
                        }

                        if (dDok[numbers[i2 - 1] + 15].Replace(" ", "") == dDok[numbers[i2 - 1]].Replace("(", "").Replace(")", ""))
                        {
                            numbers.Add(numbers[i2 - 1] + 16);
                        }

                        if (dDok[numbers[i2 - 1] + 16].Replace(" ", "") == dDok[numbers[i2 - 1]].Replace("(", "").Replace(")", ""))
                        {
                            numbers.Add(numbers[i2 - 1] + 17);
                        }

                        if (dDok[numbers[i2 - 1] + 17].Replace(" ", "") == dDok[numbers[i2 - 1]].Replace("(", "").Replace(")", ""))
                        {
                            numbers.Add(numbers[i2 - 1] + 18);
                        }


                    }
                    catch
                    {

                    }

                    // If no end was found and the page's last line holds the closing phrase or
                    // "#BŁĄD", that line is blanked and its index is used as the end. Without any
                    // end, numbers[i + 1] throws for the last position, which is then shown in a
                    // message and skipped.
                    if (numbers.Count == i2)
                    {
                        if (dDok[dDok.Length - 1].ToUpper().Contains("ZAMÓWIENIA TYLKO") || dDok[dDok.Length - 1].ToUpper().Contains("#BŁĄD"))
                        {
                            dDok[dDok.Length - 1] = "";
                            numbers.Add(dDok.Length - 1);
                        }

                    }

                    // Each slice runs from a start line up to, but not including, the next entry
                    // in numbers.
                    for (int i = 0; i < i2; i++)
                    {

                        bool duzyOpis = false;

                        try
                        {
                            // The slice length is the gap between bounds. For example starts at 40
                            // and 52 give 12 slots, and a null slot means the line was dropped.
                            string[] tableArray = new string[(numbers[i + 1] - numbers[i])];

                            for (int j = numbers[i]; j < numbers[i + 1]; j++)
                            {
                                // A line containing a marker symbol joins its previous and next
                                // lines into the previous slot. The symbol slot is nulled, and j++
                                // leaves the next slot null. If the symbol is on the slice's first
                                // line, index -1 throws and the position is skipped.
                                if (dDok[j].Contains("\uF0AB"))
                                {
                                    tableArray[j - numbers[i] - 1] = dDok[j - 1] + " " + dDok[j + 1].Replace("\uF0AB", " ");
                                    tableArray[j - numbers[i]] = null;
                                    j++;
                                    duzyOpis = true;
                                }
                                else if (dDok[j].Contains("\uF0FD"))
                                {
                                    //Różowy dedykowany
                                    duzyOpis = true;
                                    tableArray[j - numbers[i] - 1] = dDok[j - 1] + " " + dDok[j + 1].Replace("\uF0FD", " ");
                                    tableArray[j - numbers[i]] = null;
                                    j++;
                                }
                                else if (dDok[j] == '\u0001' + "")
                                {
                                    // Lines that are only a control character, "e" or "!" are
                                    // dropped as null.
                                    tableArray[j - numbers[i]] = null;

                                }
                                else if (dDok[j] == '\u0003' + "")
                                {
                                    tableArray[j - numbers[i]] = null;
                                }
                                else if (dDok[j] == '\u0002' + "")
                                {
                                    tableArray[j - numbers[i]] = null;

                                } 
                                else if (dDok[j] == "e")
                                {
                                    tableArray[j - numbers[i]] = null;
                                }
                                else if (dDok[j] == '\u0004' + "")
                                {
                                    tableArray[j - numbers[i]] = null;
                                }
                                //ten sam chuj co różowy
                                else if (dDok[j] == '\uF0FE' + "")
                                {
                                    tableArray[j - numbers[i]] = null;
                                    duzyOpis = true;
                                }
                                else if (dDok[j].Contains("\uF0A8"))
                                {
                                    duzyOpis = true;
                                    tableArray[j - numbers[i] - 1] = dDok[j - 1] + " " + dDok[j + 1].Replace("\uF0A8", " ");
                                    tableArray[j - numbers[i]] = null;
                                    j++;

                                }
                                else if (dDok[j] == "!")
                                {
                                    tableArray[j - numbers[i]] = null;
                                }
                                else
                                {
                                    tableArray[j - numbers[i]] = dDok[j];
                                }
                            }

                            // wycięcie niepotrzebnych elementów na końcu tablicy





                            try
                            {
                                int tableNullID = 0;

                                for (int k = 0; k < tableArray.Length; k++)
                                {
                                    if (tableArray[k] != null)
                                    {
                                        tableNullID++;
                                    }


                                    if (tableArray[k] == '\u0005' + "" && tableNullID > 5)
                                    {
                                        tableArray[k] = null;
                                        break;

                                    }

                                    if (tableArray[k] == '\u0003' + "" && tableNullID > 5)
                                    {

                                        break;

                                    }



                                }


                                // Compacts the array by dropping nulls. When the scan stopped
                                // early, the new array is smaller than the set of non-null
                                // entries, and the catch ends the copy once the array is full.
                                // With no early stop, 10 slots with 2 nulls become 8 entries in
                                // their original order.
                                if (tableNullID != tableArray.Length)
                                {
                                    var tableArray2 = new string[tableNullID];
                                    tableNullID = 0;
                                    try
                                    {
                                        for (int k = 0; k < tableArray.Length; k++)
                                        {
                                            if (tableArray[k] != null)
                                            {
                                                tableArray2[tableNullID] = tableArray[k];
                                                tableNullID++;
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }


                                    tableArray = tableArray2;
                                }

                                //poprawa 18.01.2020
                                List<String> kuupa = new List<String>();

                                // Keeps the entries up to and including the first empty string,
                                // which is a code line blanked earlier. The following loops drop
                                // that trailing empty entry. For example ["(1)","x","","y"]
                                // becomes ["(1)","x"].
                                foreach (string i3 in tableArray)
                                {
                                    kuupa.Add(i3);
                                    if (i3 == "")
                                    {
                                        break;
                                    }
                                }

                                int iik = 0;
                                for (int i3 = 0; i3 < kuupa.Count; i3++)
                                {
                                    if (kuupa[i3] == "")
                                    {
                                        iik++;
                                    }
                                }
                                String[] srlr = new string[kuupa.Count - iik];

                                for (int i3 = 0; i3 < kuupa.Count; i3++)
                                {
                                    if (!(kuupa[i3] == ""))
                                    {
                                        srlr[i3] = kuupa[i3];
                                    }
                                }
                                tableArray = srlr;

                                // When the second entry repeats the bracketed code, it is moved to
                                // the end. For example ["(123)","123","a","b"] becomes
                                // ["(123)","a","b","123"].
                                if (tableArray[0].Replace("(", "").Replace(")", "") == tableArray[1].Replace(" ", ""))
                                {
                                    tableArray = MoveRowAtPos(tableArray, 1, tableArray.Length - 1);
                                }

                                // The expected lp is pozycje.Count + 1. Any other value is reset
                                // to 0, which triggers the fallback parsers that follow.
                                itMEA = GetItem2(tableArray);

                                if (itMEA.lp != DokDane.pozycje.Count + 1)
                                {
                                    itMEA.lp = 0;
                                }


                                // With problem set, GetItem3 runs only when lp is 0 or above 500.
                                // Without it, GetItem3 runs only when lp is 0.
                                if (itMEA.problem == true)
                                {
                                    if (itMEA.lp > 500 || itMEA.lp == 0)
                                    {
                                        itMEA = GetItem3(tableArray, itMEA);
                                    }

                                }
                                else
                                {
                                    if (itMEA.lp == 0)
                                    {
                                        itMEA = GetItem3(tableArray, itMEA);
                                    }

                                }

                                if (itMEA.lp != DokDane.pozycje.Count + 1)
                                {
                                    itMEA.lp = 0;
                                }



                                // Documents whose Od date is on or after the fixed cutoff date
                                // always pass through GetItem4, whatever the earlier result was.
                                if (DokDane.Od.Date >= DateTime.Parse("2018-08-28"))
                                {
                                    itMEA = GetItem4(tableArray, itMEA);
                                }

                                if (itMEA.lp != DokDane.pozycje.Count + 1)
                                {
                                    itMEA.lp = 0;
                                }


                                if (itMEA.lp == 0)
                                {

                                    itMEA = GetItem5(tableArray, itMEA);
                                }

                                // kodMEA must parse as a long and contain no comma or dot,
                                // otherwise GetItem6 runs. Codes shorter than 4 characters go on
                                // to GetItem7.
                                long numer = -1;

                                try
                                {
                                    numer = long.Parse(itMEA.kodMEA);
                                }
                                catch
                                {

                                }

                                if (itMEA.kodMEA.Contains(",") || itMEA.kodMEA.Contains(".") || numer == -1)
                                {
                                    itMEA = GetItem6(tableArray, itMEA);
                                }

                                if (itMEA.kodMEA.Length < 4)
                                {
                                    itMEA = GetItem7(tableArray, itMEA);
                                }

                                if (itMEA.lp != DokDane.pozycje.Count + 1)
                                {
                                    itMEA = GetItem8(tableArray, itMEA);
                                }

                                // lp is forced to the expected number so that the next position's
                                // comparison still starts from a consecutive count.
                                if (itMEA.lp != DokDane.pozycje.Count + 1)
                                {
                                    itMEA.lp = DokDane.pozycje.Count + 1;
                                }

                                lpstart++;

                                if (duzyOpis)
                                {
                                    itMEA.DedykowaneSklep = true;
                                }
                            }
                            catch
                            {

                            }

                            // Runs even when the parsing above threw, so a partly filled item can
                            // still be stored.
                            itMEA.itm8 = itMEA.kodMEA;

                            itMEA.nazwa = itMEA.nazwa.Replace("\x02", "");
                            itMEA.nazwa = itMEA.nazwa.Replace("\x01", "");
                            itMEA.nazwa = itMEA.nazwa.Replace("\x03", "");
                            itMEA.nazwa = itMEA.nazwa.Replace("\x04", "");

                            // Slices with two entries or fewer are not stored.
                            if (tableArray.Length > 2)
                            {
                                itMEA.itm8 = itMEA.itm8.Replace(" ", "");

                                DokDane.pozycje.Add(itMEA);

                            }


                            // A fresh item keeps fields from this position out of the next one.
                            itMEA = new ClassItemMEA();
                        }

                        catch (Exception err)
                        {
                            // The message shows the start line and the line after it, and falls
                            // back to the exception text if they cannot be read.
                            String err_desc = err.Message;
                            try {
                                err_desc = dDok[numbers[i]] + "\r\n" + dDok[numbers[i] + 1];
                            }
                            catch
                            {

                            }
                            System.Windows.Forms.Cursor.Current = Cursors.Default;
                            MessageBox2.Show("Błąd przetwarzania danych, pozycja zostanie pominięta:\n" + err_desc, "Błąd odczytu pozycji MEA");
                        }

                        // Checked after every position, so in demo mode reading stops as soon as
                        // 10 positions are stored.
                        if (Transmisja.Program.DemoZamawiacz)
                        {
                            if (DokDane.pozycje.Count == 10)
                            {
                                System.Windows.Forms.Cursor.Current = Cursors.Default;
                                MessageBox2.Show("W Wersji demonstracyjnej program odczytuje 10 pierwszych pozycji z dokumentu MEA");
                                return DokDane;
                            }
                        }
                    }
                }

                if (xxx > 0)
                {

                    // czyści stronę z opcjonalnych znaków podziału
                    String[] strona = tekst1.Substring(xxx + 14, tekst1.Length - xxx - 15).Split('\n');
                    // The text after the marker skips its 13 characters and the one that follows
                    // it. Each line there whose first character is not a letter or digit has that
                    // character removed from the whole page wherever it stands alone on a line.
                    // For example a line "* a b" removes every "\n*\n".
                    foreach (String iii in strona)
                    {
                        char index1 = 'a';

                        if(iii!="" && iii[0]!=' ') index1 = iii.Split(' ')[0][0];

                        if (!(char.IsLetterOrDigit(index1)))
                        {
                            tekst1 = tekst1.Replace("\n" + index1 + "\n", "\n");

                        }
                    }





                    tekst1 = tekst1.Replace('֠'.ToString(), "");
                    dDok = tekst1.Split('\n');
                    String rolo, rolo2, rolo3, rolo4;

                    {
                        // In this path lp counts start lines, and only the 15, 9 and 10 length
                        // bracket patterns count.
                        lp = 0;


                        {

                            List<int> numbers = new List<int>();

                            for (int i = 0; i < dDok.Length; i++)
                            {

                                if (dDok[i].Length == 15 && dDok[i][0] == '(' && dDok[i][14] == ')')
                                {
                                    numbers.Add(i);
                                    lp++;
                                }
                                else
                                {
                                    if (dDok[i].Length == 9 && dDok[i][0] == '(' && dDok[i][8] == ')')
                                    {
                                        numbers.Add(i);
                                        lp++;
                                    }
                                    else
                                    {
                                        if (dDok[i].Length == 10 && dDok[i][0] == '(' && dDok[i][9] == ')')
                                        {
                                            numbers.Add(i);
                                            lp++;
                                        }

                                    }
                                }

                            }
                            // With no start line this break leaves the page loop, so later pages
                            // are not read.
                            if (numbers.Count == 0)
                            {
                                break;
                            }
                            // These reads are not guarded, so the last start needs at least 12
                            // lines after it, or the exception leaves the method.
                            rolo = dDok[numbers[lp - 1] + 6];

                            rolo2 = dDok[numbers[lp - 1] + 11];

                            rolo3 = dDok[numbers[lp - 1] + 5];

                            rolo4 = dDok[numbers[lp - 1] + 12];


                            // A match at +6 or +5 appends an end of +6, and a match at +11 or +12
                            // appends an end of +11. Only the first appended value bounds the last
                            // slice.
                            if (rolo.Replace(" ", "") == dDok[numbers[lp - 1]].Replace("(", "").Replace(")", ""))
                            {
                                numbers.Add(numbers[lp - 1] + 6);

                            }

                            if (rolo2.Replace(" ", "") == dDok[numbers[lp - 1]].Replace("(", "").Replace(")", ""))
                            {
                                numbers.Add(numbers[lp - 1] + 11);

                            }

                            if (rolo3.Replace(" ", "") == dDok[numbers[lp - 1]].Replace("(", "").Replace(")", ""))
                            {
                                numbers.Add(numbers[lp - 1] + 6);

                            }

                            if (rolo4.Replace(" ", "") == dDok[numbers[lp - 1]].Replace("(", "").Replace(")", ""))
                            {
                                numbers.Add(numbers[lp - 1] + 11);

                            }



                            // Here every slice is copied unfiltered and stored, whatever its
                            // length.
                            for (int i = 0; i < lp; i++)
                            {
                                try
                                {
                                    string[] tableArray = new string[numbers[i + 1] - numbers[i]];

                                    for (int j = numbers[i]; j < numbers[i + 1]; j++)
                                    {
                                        tableArray[j - numbers[i]] = dDok[j];
                                    }

                                    // If GetItem throws, itMEA keeps the empty item created after
                                    // the previous position, and that item is stored.
                                    try
                                    {
                                        itMEA = GetItem(tableArray);
                                    }
                                    catch { }

                                    itMEA.itm8 = itMEA.kodMEA;

                                    itMEA.nazwa = itMEA.nazwa.Replace("\x02", "");
                                    itMEA.nazwa = itMEA.nazwa.Replace("\x01", "");
                                    itMEA.nazwa = itMEA.nazwa.Replace("\x03", "");
                                    itMEA.nazwa = itMEA.nazwa.Replace("\x04", "");

                                    itMEA.itm8 = itMEA.itm8.Replace(" ", "");

                                    DokDane.pozycje.Add(itMEA);


                                    itMEA = new ClassItemMEA();
                                }


                                catch (Exception err)
                                {
                                    String err_desc = err.Message;
                                    try
                                    {
                                        err_desc = dDok[numbers[i]] + "\r\n" + dDok[numbers[i] + 1];
                                    }
                                    catch
                                    {

                                    }
                                    System.Windows.Forms.Cursor.Current = Cursors.Default;

                                    MessageBox2.Show("Błąd przetwarzania danych, pozycja zostanie pominięta:\n" + err_desc, "Błąd odczytu pozycji MEA");
                                }

                                if (Transmisja.Program.DemoZamawiacz)
                                {
                                    if (DokDane.pozycje.Count == 10)
                                    {
                                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                                        MessageBox2.Show("W Wersji demonstracyjnej program odczytuje 10 pierwszych pozycji z dokumentu MEA");
                                        return DokDane;
                                    }
                                }
                            }

                        }
                    }

                }

            }

            return DokDane;
        }

        /// <summary>
        /// Reads a slice of 6 or 7 entries, or of 11, 12 or 13 entries, by fixed positions. Any
        /// other length returns a new item with nothing set. Fields read before a failure stay set,
        /// and the failure only sets problem.
        /// </summary>
        ClassItemMEA GetItem(string[] dArray)
        {

            ClassItemMEA item = new ClassItemMEA();

            // Layout: [0] is the bracketed code, [1] the name, [2] "kodCAD marka" or only marka,
            // [3] the space-separated fields, and [4] the COLIpal count. An empty [2] whose [3]
            // holds neither "NIE" nor "TAK" means the rows are shifted left by one.
            if (dArray.Length == 6 || dArray.Length == 7)
            {
                if (dArray[2] == "" && !dArray[3].ToUpper().Contains("NIE") && !dArray[3].ToUpper().Contains("TAK"))
                {
                    dArray[2] = dArray[3];
                    dArray[3] = dArray[4];
                    dArray[4] = dArray[5];

                    if (dArray.Length == 7)
                    {
                        dArray[5] = dArray[6];
                    }
                }
                // Not guarded, so a non-numeric or empty code such as "()" throws to the caller.
                // Leading zeros are lost: "(0012345678)" gives "12345678".
                item.ean = Convert.ToInt64(dArray[0].Replace("(", "").Replace(")", "")).ToString();

                try
                {

                    item.nazwa = dArray[1].Replace('\u0001' + "", "").TrimEnd(' ');
                }
                catch { }


                try
                {
                    // "00123 Brand" gives kodCAD "123" and marka "Brand". "00123" alone gives
                    // marka "00123", then kodCAD becomes "" and the Int64 conversion throws, so
                    // the catch sets marka to "00123" and kodCAD to "".
                    item.kodCAD = dArray[2].Split(' ')[0];
                    try
                    {
                        Int64.Parse(item.kodCAD);
                        item.marka = dArray[2].Replace(item.kodCAD, "").TrimStart(' ');
                        if (item.marka == "") { item.marka = item.kodCAD; }
                        if (item.kodCAD == item.marka) { item.kodCAD = ""; }

                        item.kodCAD = Convert.ToInt64(item.kodCAD).ToString();
                    }
                    catch
                    {
                        item.marka = dArray[2];
                        item.kodCAD = "";
                    }
                }
                catch
                {
                }

                try
                {
                    // In [3] the first token is sztCOLI and the second is the vat percent.
                    // Counting from the end, the tokens are kodMEA, ProdSpec, TerminPrzyd and lp.
                    // For example "12 23% 4,50zł 6,00zł 25 1234567 X 7 3" gives lp 3, TerminPrzyd
                    // 7, ProdSpec "X" and kodMEA "1234567".
                    item.lp = Convert.ToInt32(dArray[3].Split(' ')[dArray[3].Split(' ').Length - 1]);
                    item.kodMEA = dArray[3].Split(' ')[dArray[3].Split(' ').Length - 4];

                    item.sztCOLI = int.Parse(dArray[3].Split(' ')[0]);
                    item.vat = int.Parse(dArray[3].Split(' ')[1].Replace("%", ""));
                    item.ProdSpec = dArray[3].Split(' ')[dArray[3].Split(' ').Length - 3];

                    try
                    {
                        item.TerminPrzyd = Convert.ToInt32(dArray[3].Split(' ')[dArray[3].Split(' ').Length - 2]);
                    }
                    catch
                    {

                    }

                    // Prices come from splitting [3] on the characters 'z' and 'ł'. In the example
                    // the pieces are "12 23% 4,50", "", " 6,00", "", " 25 …", which gives
                    // CenaZKNMEA 4,50, CenaSPBMEA 6,00 and MarzaMEA 25, parsed with the current
                    // culture.
                    item.COLIpal = int.Parse(dArray[4]);
                    //Ceny

                    item.CenaZKNMEA = decimal.Parse(dArray[3].Split('z', 'ł')[0].Split('%')[1]);
                    item.CenaSPBMEA = decimal.Parse(dArray[3].Split('z', 'ł')[2]);
                    item.MarzaMEA = decimal.Parse(dArray[3].Split('z', 'ł')[4].TrimStart(' ').Split(' ')[0]);

                }
                catch
                {
                    item.problem = true;
                }

            }

            // Layout: [3] holds sztCOLI and vat, and [4] to [8] hold the CAD and MEA prices with
            // "zł" removed. [9] starts with MarzaMEA and ends with kodMEA, ProdSpec, TerminPrzyd
            // and lp, and [10] is COLIpal. For 13 entries the shift also moves the last entry into
            // the name slot.
            if (dArray.Length == 12 || dArray.Length == 11 || dArray.Length==13)
            {
                if (dArray[2] == "" && !dArray[9].ToUpper().Contains("NIE") && !dArray[9].ToUpper().Contains("TAK"))
                {
                    dArray[2] = dArray[3];
                    dArray[3] = dArray[4];
                    dArray[4] = dArray[5];
                    dArray[5] = dArray[6];
                    dArray[6] = dArray[7];
                    dArray[7] = dArray[8];
                    dArray[8] = dArray[9];
                    dArray[9] = dArray[10];

                    if (dArray.Length == 12)
                    {
                        dArray[10] = dArray[11];
                    }

                    if (dArray.Length == 13)
                    {
                        dArray[10] = dArray[11];
                        dArray[1] = dArray[12];
                    }
                }
                item.ean = Convert.ToInt64(dArray[0].Replace("(", "").Replace(")", "")).ToString();

                try
                {

                    item.nazwa = dArray[1].Replace('\u0001' + "", "").TrimEnd(' ');
                }
                catch { }


                try
                {
                    item.kodCAD = dArray[2].Split(' ')[0];
                    try
                    {
                        Int64.Parse(item.kodCAD);
                        item.marka = dArray[2].Replace(item.kodCAD, "").TrimStart(' ');
                        if (item.marka == "") { item.marka = item.kodCAD; }
                        if (item.kodCAD == item.marka) { item.kodCAD = ""; }

                        item.kodCAD = Convert.ToInt64(item.kodCAD).ToString();
                    }
                    catch
                    {
                        item.marka = dArray[2];
                        item.kodCAD = "";
                    }
                }
                catch
                {
                }


                try
                {
                    item.lp = Convert.ToInt32(dArray[9].Split(' ')[dArray[9].Split(' ').Length - 1]);
                    item.kodMEA = dArray[9].Split(' ')[dArray[9].Split(' ').Length - 4];

                    item.sztCOLI = int.Parse(dArray[3].Split(' ')[0]);
                    item.vat = int.Parse(dArray[3].Split(' ')[1].Replace("%", ""));
                    item.ProdSpec = dArray[9].Split(' ')[dArray[9].Split(' ').Length - 3];

                    try
                    {
                        item.TerminPrzyd = Convert.ToInt32(dArray[9].Split(' ')[dArray[9].Split(' ').Length - 2]);
                    }
                    catch
                    {

                    }

                    item.COLIpal = int.Parse(dArray[10]);
                    //Ceny

                    item.CenaZKNMEA = decimal.Parse(dArray[5].Replace("zł", ""));
                    item.CenaSPBMEA = decimal.Parse(dArray[7].Replace("zł", ""));
                    item.MarzaMEA = decimal.Parse(dArray[9].Split(' ')[0]);
                    item.CenaZKNCAD = decimal.Parse(dArray[4].Replace("zł", ""));
                    item.CenaSPBCAD = decimal.Parse(dArray[6].Replace("zł", ""));
                    item.MarzaCAD = decimal.Parse(dArray[8].Replace("zł", ""));



                }
                catch
                {
                    item.problem = true;
                }

            }
            return item;
        }
        /// <summary>
        /// Returns a copy of input without index rownumber. For example removing 1 from [a,b,c,d]
        /// gives [a,c,d]. If rownumber is out of range, the copy overflows the shorter array and
        /// throws.
        /// </summary>
        string[] RemoveRowInStringArray(string[] input, int rownumber)
        {
            string[] ret = new string[input.Length - 1];

            int newrow = 0;

            for (int k = 0; k < input.Length; k++)
            {
                if (k != rownumber)
                {

                    ret[newrow] = input[k];
                    newrow++;

                }
            }

            return ret;
        }
        /// <summary>
        /// Returns a copy with the entries at a and b swapped, and input is left unchanged.
        /// </summary>
        string[] ReplaceRowsInStringArray(string[] input, int a, int b)
        {
            string[] ret = new string[input.Length];
            string firstr = input[a];
            string secondr = input[b];

            for (int k = 0; k < input.Length; k++)
            {
                ret[k] = input[k];
            }

            ret[a] = secondr;
            ret[b] = firstr;

            return ret;
        }
        /// <summary>
        /// Copies input without startpos, then writes that entry at endpos. With endpos as the last
        /// index, [a,b,c,d] with (1, 3) gives [a,c,d,b].
        /// </summary>
        string[] MoveRowAtPos(string[] input, int startpos, int endpos)
        {

            string[] ret = new string[input.Length];

            string xxx = input[startpos];

            int ppp = 0;

            for (int k = 0; k < input.Length; k++)
            {
                if (k != startpos)
                {

                    ret[ppp] = input[k];
                    ppp++;

                }
            }

            ret[endpos] = xxx;
            return ret;


        }

        private string WspolnyReplaceGetItem(string source)
        {
            return source.Replace("\x02", "").Replace('\u0001' + "", "").Replace("\n" + '\u0003' + "" + "\n", "")
                .Replace("\n" + '֠' + "\n", "")
                .Replace("\n" + '€' + "\n", "")
                .Replace("\n" + '\u0002' + "\n", "")
                .Replace("\n" + '\u0004' + "\n", "")
                .Replace("\n" + '⌧' + "\n", "")
                .Replace("\n" + 'O' + '!' + "\n", "")
                .Replace('\u0003' + "", "")
                .Replace('\uF0CC' + "", "")
                .Replace('\u0001' + "", "").TrimEnd(' ');
        }
    }
}
