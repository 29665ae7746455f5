namespace PriceChecker.Okna {
    using System.IO;
    using System;
    using System.Windows.Forms;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using ExcelDataReader;
    using Transmisja;
    using System.IO.Compression;

    public partial class Zamawiacz : Form {

        ClassDokMEA AnalizujMeaTekst(string tekst1, string tekst2 ) {
            ClassDokMEA tmea = new ClassDokMEA();
            tekst1 = tekst1.Replace("\r", "");
            tekst1 = tekst1.Replace("\a", "");
            string[] tekst = tekst1.Split('\n');
            tmea.Od = DateTime.ParseExact(tekst[2].Split(' ')[1], "dd-MM-yyyy", null);
            tmea.Do = DateTime.ParseExact(tekst[2].Split(' ')[3], "dd-MM-yyyy", null);
            tmea.numer = tekst[1].Split(' ')[1];
            tmea.tytul = tekst[3];
            for (int i = 0; i < tekst.Length; i++) {
                if (tekst[i] == "Terminy Przygotowania Rozrzutów:") {
                    try {
                        tmea.r1 = DateTime.ParseExact(tekst[i + 1].Split(' ')[0].ToString(), "dd-MM-yyyy", null);
                        tmea.r2 = DateTime.ParseExact(tekst[i + 1].Split(' ')[1].ToString(), "dd-MM-yyyy", null);
                        tmea.r3 = DateTime.ParseExact(tekst[i + 1].Split(' ')[2].ToString(), "dd-MM-yyyy", null);
                        tmea.r4 = DateTime.ParseExact(tekst[i + 1].Split(' ')[3].ToString(), "dd-MM-yyyy", null);
                    } catch {
                    }
                    try {
                        tmea.d1 = tekst[i + 2].Split(' ')[0].ToString();
                        if (tmea.r2 != DateTime.Parse("2000-01-01")) tmea.d2 = tekst[i + 2].Split(' ')[1].ToString();
                        if (tmea.r3 != DateTime.Parse("2000-01-01")) tmea.d3 = tekst[i + 2].Split(' ')[2].ToString();
                        if (tmea.r4 != DateTime.Parse("2000-01-01")) tmea.d4 = tekst[i + 2].Split(' ')[3].ToString();
                    } catch {
                    }

                    break;
                }
            }
            for (int i = 0; i < tekst.Length; i++) {
                if (tekst[i].StartsWith("(") && tekst[i].EndsWith(")")) {
                    ClassItemMEA ci = new ClassItemMEA();
                    ci.ean = Convert.ToInt64(tekst[i].Replace("(", "").Replace(")", "")).ToString();
                    ci.nazwa = tekst[i + 1];
                    try {
                        ci.nazwa = ci.nazwa.Replace('֠'.ToString(), "");
                    } catch { }
                    try {
                        ci.kodCAD = long.Parse(tekst[i + 2].Split(' ')[0]).ToString();
                        ci.marka = tekst[i + 2].Replace(tekst[i + 2].Split(' ')[0], "").TrimStart(' ');
                    } catch {
                        ci.kodCAD = "";
                        ci.marka = tekst[i + 2];
                    }
                    if (ci.kodCAD == "") {
                        //nie wypelniony kodCAD

                        try {
                            ci.lp = int.Parse(tekst[i + 3].Split(' ')[0]);
                            ci.kodMEA = (tekst[i + 3].Split(' ')[1]);
                            ci.sztCOLI = int.Parse(tekst[i + 3].Split(' ')[2]);
                            ci.vat = int.Parse(tekst[i + 3].Split(' ')[3].Replace("%", ""));
                            ci.ProdSpec = tekst[i + 3].Split(' ')[tekst[i + 3].Split(' ').Length - 2];
                            try {
                                ci.TerminPrzyd = int.Parse(tekst[i + 3].Split(' ')[tekst[i + 3].Split(' ').Length - 1]);
                            } catch { }
                            ci.COLIpal = int.Parse(tekst[i + 4].Split(' ')[0]);
                            tekst[i + 3] = tekst[i + 3].Substring(tekst[i + 3].IndexOf("%") + 2, tekst[i + 3].Length - tekst[i + 3].IndexOf("%") - 2);
                            ci.CenaZKNMEA = decimal.Parse(tekst[i + 3].Substring(0, tekst[i + 3].IndexOf("zł")));
                            tekst[i + 3] = tekst[i + 3].Substring(tekst[i + 3].IndexOf("zł") + 3, tekst[i + 3].Length - tekst[i + 3].IndexOf("zł") - 3);
                            ci.CenaSPBMEA = decimal.Parse(tekst[i + 3].Substring(0, tekst[i + 3].IndexOf("zł")));
                            tekst[i + 3] = tekst[i + 3].Substring(tekst[i + 3].IndexOf("zł") + 3, tekst[i + 3].Length - tekst[i + 3].IndexOf("zł") - 3);
                            ci.MarzaMEA = decimal.Parse(tekst[i + 3].Split(' ')[0]);
                        } catch {
                            ci.problem = true;
                        }
                    } else {
                        //wypelniony kodCAD
                        try {
                            if (tekst[i + 4].Replace(" ", "").Contains(ci.ean)) {
                                ci.lp = int.Parse(tekst[i + 3].Split(' ')[0]);
                                ci.kodMEA = (tekst[i + 3].Split(' ')[1]);
                                ci.sztCOLI = int.Parse(tekst[i + 3].Split(' ')[2]);
                                ci.vat = int.Parse(tekst[i + 3].Split(' ')[3].Replace("%", ""));
                                ci.ProdSpec = tekst[i + 3].Split(' ')[tekst[i + 3].Split(' ').Length - 2];
                                try {
                                    ci.TerminPrzyd = int.Parse(tekst[i + 3].Split(' ')[tekst[i + 3].Split(' ').Length - 1]);
                                } catch { }
                                ci.COLIpal = int.Parse(tekst[i + 4].Split(' ')[0]);
                                tekst[i + 3] = tekst[i + 3].Substring(tekst[i + 3].IndexOf("%") + 2, tekst[i + 3].Length - tekst[i + 3].IndexOf("%") - 2);
                                ci.CenaZKNMEA = decimal.Parse(tekst[i + 3].Substring(0, tekst[i + 3].IndexOf("zł")));
                                tekst[i + 3] = tekst[i + 3].Substring(tekst[i + 3].IndexOf("zł") + 3, tekst[i + 3].Length - tekst[i + 3].IndexOf("zł") - 3);
                                ci.CenaSPBMEA = decimal.Parse(tekst[i + 3].Substring(0, tekst[i + 3].IndexOf("zł")));
                                tekst[i + 3] = tekst[i + 3].Substring(tekst[i + 3].IndexOf("zł") + 3, tekst[i + 3].Length - tekst[i + 3].IndexOf("zł") - 3);
                                ci.MarzaMEA = decimal.Parse(tekst[i + 3].Split(' ')[0]);
                            } else if (tekst[i + 6].Replace(" ", "").Contains(ci.ean)) {
                                ci.lp = int.Parse(tekst[i + 3].Split(' ')[0]);
                                ci.kodMEA = (tekst[i + 3].Split(' ')[1]);
                                ci.sztCOLI = int.Parse(tekst[i + 3].Split(' ')[2]);
                                ci.vat = int.Parse(tekst[i + 3].Split(' ')[3].Replace("%", ""));
                                ci.ProdSpec = tekst[i + 3].Split(' ')[tekst[i + 3].Split(' ').Length - 2];
                                try {
                                    ci.TerminPrzyd = int.Parse(tekst[i + 3].Split(' ')[tekst[i + 3].Split(' ').Length - 1]);
                                } catch { }
                                ci.COLIpal = int.Parse(tekst[i + 4]);
                                tekst[i + 3] = tekst[i + 3].Substring(tekst[i + 3].IndexOf("%") + 2, tekst[i + 3].Length - tekst[i + 3].IndexOf("%") - 2);
                                ci.CenaZKNMEA = decimal.Parse(tekst[i + 3].Substring(0, tekst[i + 3].IndexOf("zł")));
                                tekst[i + 3] = tekst[i + 3].Substring(tekst[i + 3].IndexOf("zł") + 3, tekst[i + 3].Length - tekst[i + 3].IndexOf("zł") - 3);
                                ci.CenaSPBMEA = decimal.Parse(tekst[i + 3].Substring(0, tekst[i + 3].IndexOf("zł")));
                                tekst[i + 3] = tekst[i + 3].Substring(tekst[i + 3].IndexOf("zł") + 3, tekst[i + 3].Length - tekst[i + 3].IndexOf("zł") - 3);
                                ci.MarzaMEA = decimal.Parse(tekst[i + 3].Split(' ')[0]);
                            } else {
                                //nie wypełniony kod MEA
                                ci.sztCOLI = int.Parse(tekst[i + 3].Split(' ')[0]);
                                ci.vat = int.Parse(tekst[i + 3].Split(' ')[1].Replace("%", ""));
                                ci.CenaZKNCAD = decimal.Parse(tekst[i + 4].Replace("zł", ""));
                                ci.CenaZKNMEA = decimal.Parse(tekst[i + 5].Replace("zł", ""));
                                ci.CenaSPBCAD = decimal.Parse(tekst[i + 6].Replace("zł", ""));
                                ci.CenaSPBMEA = decimal.Parse(tekst[i + 7].Replace("zł", ""));
                                ci.MarzaCAD = decimal.Parse(tekst[i + 8].Replace("zł", ""));
                                ci.COLIpal = int.Parse(tekst[i + 10].Split(' ')[0]);
                                ci.itm8 = ci.kodMEA;
                                ci.lp = int.Parse(tekst[i + 9].Split(' ')[0]);
                                ci.kodMEA = (tekst[i + 9].Split(' ')[1]);
                                ci.MarzaMEA = decimal.Parse(tekst[i + 9].Split(' ')[2]);
                                ci.ProdSpec = tekst[i + 9].Split(' ')[tekst[i + 9].Split(' ').Length - 2];
                                try {
                                    ci.TerminPrzyd = int.Parse(tekst[i + 9].Split(' ')[tekst[i + 9].Split(' ').Length - 1]);
                                } catch {
                                }
                                ci.COLIpal = int.Parse(tekst[i + 10].Split(' ')[0]);
                            }
                        } catch {
                            ci.problem = true;
                        }
                    }
                    ci.itm8 = ci.kodMEA;
                    ci.itm8 = ci.itm8.Replace(" ", "");
                    tmea.pozycje.Add(ci);
                    if (Transmisja.Program.DemoZamawiacz) {
                        if (tmea.pozycje.Count == 10) {
                            MessageBox2.Show("W Wersji demonstracyjnej program odczytuje 10 pierwszych pozycji z dokumentu MEA");
                            return tmea;
                        }
                    }
                }
            }
            return tmea;
        }


        private ClassDokMEA AnalizujXLSMEA(string file) {
            ClassDokMEA tmea = new ClassDokMEA();
            Cursor.Current = Cursors.WaitCursor;
            string odczytano = "header";
            int headerN = 0;
            int lp2 = 1;   
            FileInfo fi = new FileInfo(file);
            try {
                Cursor.Current = Cursors.WaitCursor;
                FileStream stream = File.Open(file, FileMode.Open, FileAccess.Read);
                IExcelDataReader excelReader = ExcelReaderFactory.CreateReader(stream,
                   new ExcelReaderConfiguration() { FallbackEncoding = Encoding.GetEncoding(1252), Password = "password" });
                List<string> naglowki = new List<string>();
                bool pierwszawierszpozycji = true;
                while (excelReader.Read()) {
                    object[] rows = new object[excelReader.FieldCount];
                    for (int i = 0; i < excelReader.FieldCount; i++) {
                        try {
                            rows[i] = excelReader.GetValue(i);
                        } catch { }
                    }
                    if (odczytano == "header") {
                        if (rows[0] != null) {
                            if (rows[1] != null) {
                                if (rows[0].ToString() != "" && rows[1].ToString() == "Data rozpoczęcia promocji") {
                                    tmea.numer = rows[0].ToString();
                                    odczytano = "header2";
                                    continue;
                                }
                            }
                        }
                        headerN++;
                        if (headerN > 15) {
                            break;
                        }
                    }
                    if (odczytano == "header2") {
                        if (rows[0] != null) {
                            tmea.tytul = rows[0].ToString();
                            tmea.Od = DateTime.Parse(rows[1].ToString());
                            tmea.Do = DateTime.Parse(rows[2].ToString());
                            try {
                                tmea.RezerwacjaDo = DateTime.Parse(rows[4].ToString());
                            } catch {
                            }
                            odczytano = "body";
                            continue;
                        }
                    } else if (odczytano == "body") {
                        if (rows[1] != null) {
                            if (rows[1].ToString() == "Data rozrzutu 1") {
                                naglowki = new List<string>();
                                for (int i = 0; i < excelReader.FieldCount; i++) {
                                    if (rows[i] == null) {
                                        naglowki.Add("");
                                    } else {
                                        naglowki.Add(rows[i].ToString());
                                    }
                                }
                                odczytano = "body2";
                                continue;
                            }
                        }
                    } else if (odczytano == "body2") {
                        if (pierwszawierszpozycji) {
                            try {
                                tmea.r1 = DateTime.Parse(rows[naglowki.IndexOf("Data rozrzutu 1")].ToString());
                            } catch {
                            }
                            try {
                                tmea.r2 = DateTime.Parse(rows[naglowki.IndexOf("Data rozrzutu 2")].ToString());
                            } catch {
                            }
                            try {
                                tmea.r3 = DateTime.Parse(rows[naglowki.IndexOf("Data rozrzutu 3")].ToString());
                            } catch {
                            }
                            try {
                                tmea.r4 = DateTime.Parse(rows[naglowki.IndexOf("Data rozrzutu 4")].ToString());
                            } catch {
                            }
                            System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("pl-PL");
                            try {
                                if (tmea.r1 != DateTime.Parse("2000-01-01")) tmea.d1 = cul.DateTimeFormat.GetDayName(tmea.r1.DayOfWeek);
                            } catch { }
                            try {
                                if (tmea.r2 != DateTime.Parse("2000-01-01")) tmea.d2 = cul.DateTimeFormat.GetDayName(tmea.r2.DayOfWeek);
                            } catch { }
                            try {
                                if (tmea.r3 != DateTime.Parse("2000-01-01")) tmea.d3 = cul.DateTimeFormat.GetDayName(tmea.r3.DayOfWeek);
                            } catch { }
                            try {
                                if (tmea.r4 != DateTime.Parse("2000-01-01")) tmea.d4 = cul.DateTimeFormat.GetDayName(tmea.r4.DayOfWeek);
                            } catch { }
                            pierwszawierszpozycji = false;
                        }
                        ClassItemMEA ci = new ClassItemMEA();
                        try {
                            ci.itm8 = rows[naglowki.IndexOf("Kod Itm8")].ToString();
                        } catch {
                        }
                        try {
                            ci.ean = rows[naglowki.IndexOf("EAN")].ToString();
                        } catch {
                        }
                        try {
                            ci.kodMEA = int.Parse(rows[naglowki.IndexOf("Kod Itm8")].ToString()).ToString();
                        } catch {
                        }
                        try {
                            ci.kodCAD = int.Parse(rows[naglowki.IndexOf("Kod Itm8 równoległy")].ToString()).ToString();
                        } catch {
                        }
                        try {
                            ci.nazwa = rows[naglowki.IndexOf("Itm8 Opis")].ToString();
                        } catch {
                        }
                        try {
                            ci.marka = rows[naglowki.IndexOf("Itm8 Marka")].ToString();
                        } catch {
                        }
                        try {
                            ci.COLIpal = int.Parse(rows[naglowki.IndexOf("Ilość opakowań na palecie")].ToString());
                        } catch {
                            ci.problem = true;
                        }
                        try {
                            ci.sztCOLI = int.Parse(rows[naglowki.IndexOf("Ilość sztuk w opakowaniu")].ToString());
                        } catch {
                            ci.problem = true;
                        }
                        try {
                            ci.vat = (int)(decimal.Parse(rows[naglowki.IndexOf("Stawka VAT")].ToString()) * 100);
                        } catch {
                            ci.problem = true;
                        }
                        try {
                            ci.CenaZKNCAD = decimal.Parse(rows[naglowki.IndexOf("Cena zakupu netto - Itm8 równoległy")].ToString());
                        } catch {
                        }
                        try {
                            ci.CenaZKNMEA = decimal.Parse(rows[naglowki.IndexOf("Cena zakupu netto")].ToString());
                        } catch {
                            ci.problem = true;
                        }
                        try {
                            ci.CenaSPBCAD = decimal.Parse(rows[naglowki.IndexOf("Cena półkowa - Itm8 równoległy")].ToString());
                        } catch {
                        }
                        try {
                            ci.CenaSPBMEA = decimal.Parse(rows[naglowki.IndexOf("Cena półkowa")].ToString());
                        } catch {
                            ci.problem = true;
                        }
                        try {
                            ci.MarzaCAD = decimal.Parse(rows[naglowki.IndexOf("Marża sklepu - Itm8 równoległy")].ToString());
                        } catch {
                        }
                        try {
                            ci.MarzaMEA = decimal.Parse(rows[naglowki.IndexOf("Marża sklepu")].ToString());
                        } catch {
                        }
                        try {
                            ci.TerminPrzyd = int.Parse(rows[naglowki.IndexOf("Gwarantowana ilość dni terminu")].ToString());
                        } catch {
                        }
                        ci.DedykowaneSklep = false;
                        ci.lp = lp2;
                        lp2++;
                        ci.itm8 = ci.itm8.Replace(" ", "");
                        tmea.pozycje.Add(ci);
                    }
                }
                excelReader.Close();
            } catch {
                tmea = new ClassDokMEA(); 
            }

            Cursor.Current = Cursors.Default;
            return tmea;
        }

        private ClassDokMEA AnalizujXLSMEA(System.IO.MemoryStream stream) {
            ClassDokMEA tmea = new ClassDokMEA();
            Cursor.Current = Cursors.WaitCursor;
            string odczytano = "header";
            int headerN = 0;
            int lp2 = 1;
            try {
                Cursor.Current = Cursors.WaitCursor;
                IExcelDataReader excelReader = ExcelReaderFactory.CreateReader(stream,
                   new ExcelReaderConfiguration() { FallbackEncoding = Encoding.GetEncoding(1252), Password = "password" });
                List<string> naglowki = new List<string>();
                bool pierwszawierszpozycji = true;
                while (excelReader.Read()) {
                    object[] rows = new object[excelReader.FieldCount];
                    for (int i = 0; i < excelReader.FieldCount; i++) {
                        try {
                            rows[i] = excelReader.GetValue(i);
                        } catch { }
                    }
                    if (odczytano == "header") {
                        if (rows[0] != null) {
                            if (rows[1] != null) {
                                if (rows[0].ToString() != "" && rows[1].ToString() == "Data rozpoczęcia promocji") {
                                    tmea.numer = rows[0].ToString();
                                    odczytano = "header2";
                                    continue;
                                }
                            }
                        }
                        headerN++;
                        if (headerN > 15) {
                            break;
                        }
                    }
                    if (odczytano == "header2") {
                        if (rows[0] != null) {
                            tmea.tytul = rows[0].ToString();
                            tmea.Od = DateTime.Parse(rows[1].ToString());
                            tmea.Do = DateTime.Parse(rows[2].ToString());
                            odczytano = "body";
                            continue;
                        }
                    } else if (odczytano == "body") {
                        if (rows[1] != null) {
                            if (rows[1].ToString() == "Data rozrzutu 1") {
                                naglowki = new List<string>();
                                for (int i = 0; i < excelReader.FieldCount; i++) {
                                    if (rows[i] == null) {
                                        naglowki.Add("");
                                    } else {
                                        naglowki.Add(rows[i].ToString());
                                    }
                                }
                                odczytano = "body2";
                                continue;
                            }
                        }
                    } else if (odczytano == "body2") {
                        if (pierwszawierszpozycji) {
                            try {
                                tmea.r1 = DateTime.Parse(rows[naglowki.IndexOf("Data rozrzutu 1")].ToString());
                            } catch {
                            }
                            try {
                                tmea.r2 = DateTime.Parse(rows[naglowki.IndexOf("Data rozrzutu 2")].ToString());
                            } catch {
                            }
                            try {
                                tmea.r3 = DateTime.Parse(rows[naglowki.IndexOf("Data rozrzutu 3")].ToString());
                            } catch {
                            }
                            try {
                                tmea.r4 = DateTime.Parse(rows[naglowki.IndexOf("Data rozrzutu 4")].ToString());
                            } catch {
                            }
                            System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("pl-PL");
                            try {
                                if (tmea.r1 != DateTime.Parse("2000-01-01")) tmea.d1 = cul.DateTimeFormat.GetDayName(tmea.r1.DayOfWeek);
                            } catch { }
                            try {
                                if (tmea.r2 != DateTime.Parse("2000-01-01")) tmea.d2 = cul.DateTimeFormat.GetDayName(tmea.r2.DayOfWeek);
                            } catch { }
                            try {
                                if (tmea.r3 != DateTime.Parse("2000-01-01")) tmea.d3 = cul.DateTimeFormat.GetDayName(tmea.r3.DayOfWeek);
                            } catch { }
                            try {
                                if (tmea.r4 != DateTime.Parse("2000-01-01")) tmea.d4 = cul.DateTimeFormat.GetDayName(tmea.r4.DayOfWeek);
                            } catch { }
                            pierwszawierszpozycji = false;
                        }
                        ClassItemMEA ci = new ClassItemMEA();
                        try {
                            ci.itm8 = rows[naglowki.IndexOf("Kod Itm8")].ToString();
                        } catch {
                        }
                        ci.itm8 = ci.itm8.Replace(" ", "");
                        try {
                            ci.ean = rows[naglowki.IndexOf("EAN")].ToString();
                        } catch {
                        }
                        try {
                            ci.kodMEA = int.Parse(rows[naglowki.IndexOf("Kod Itm8")].ToString()).ToString();
                        } catch {
                        }
                        try {
                            ci.kodCAD = int.Parse(rows[naglowki.IndexOf("Kod Itm8 równoległy")].ToString()).ToString();
                        } catch {
                        }
                        try {
                            ci.nazwa = rows[naglowki.IndexOf("Itm8 Opis")].ToString();
                        } catch {
                        }
                        try {
                            ci.marka = rows[naglowki.IndexOf("Itm8 Marka")].ToString();
                        } catch {
                        }
                        try {
                            ci.COLIpal = int.Parse(rows[naglowki.IndexOf("Ilość opakowań na palecie")].ToString());
                        } catch {
                            ci.problem = true;
                        }
                        try {
                            ci.sztCOLI = int.Parse(rows[naglowki.IndexOf("Ilość sztuk w opakowaniu")].ToString());
                        } catch {
                            ci.problem = true;
                        }
                        try {
                            ci.vat = (int)(decimal.Parse(rows[naglowki.IndexOf("Stawka VAT")].ToString()) * 100);
                        } catch {
                            ci.problem = true;
                        }
                        try {
                            ci.CenaZKNCAD = decimal.Parse(rows[naglowki.IndexOf("Cena zakupu netto - Itm8 równoległy")].ToString());
                        } catch {
                        }
                        try {
                            ci.CenaZKNMEA = decimal.Parse(rows[naglowki.IndexOf("Cena zakupu netto")].ToString());
                        } catch {
                            ci.problem = true;
                        }
                        try {
                            ci.CenaSPBCAD = decimal.Parse(rows[naglowki.IndexOf("Cena półkowa - Itm8 równoległy")].ToString());
                        } catch {
                        }
                        try {
                            ci.CenaSPBMEA = decimal.Parse(rows[naglowki.IndexOf("Cena półkowa")].ToString());
                        } catch {
                            ci.problem = true;
                        }
                        try {
                            ci.MarzaCAD = decimal.Parse(rows[naglowki.IndexOf("Marża sklepu - Itm8 równoległy")].ToString());
                        } catch {
                        }
                        try {
                            ci.MarzaMEA = decimal.Parse(rows[naglowki.IndexOf("Marża sklepu")].ToString());
                        } catch {
                        }
                        try {
                            ci.TerminPrzyd = int.Parse(rows[naglowki.IndexOf("Gwarantowana ilość dni terminu")].ToString());
                        } catch {
                        }
                        ci.DedykowaneSklep = false;
                        ci.lp = lp2;
                        lp2++;
                        ci.itm8 = ci.itm8.Replace(" ", "");
                        tmea.pozycje.Add(ci);
                    }
                }
                excelReader.Close();
            } catch {
                tmea = new ClassDokMEA();
            }

            Cursor.Current = Cursors.Default;
            return tmea;
        }


        private void buttonOpenMEAZTymczasowego(object sender, EventArgs e) {
            OpenFileDialog fd = new OpenFileDialog();
            try {
                if (Transmisja.Parametry.LastMeaTempDirectory != "") {
                    fd.InitialDirectory = Directory.GetParent(Transmisja.Parametry.LastMeaTempDirectory + "\\").ToString();
                }
            } catch {
            }

            fd.Filter = "Pliki MEA|*.mea";
            fd.ShowDialog();

            if (fd.FileName == "")
                return;

            Transmisja.Parametry.LastMeaTempDirectory = Directory.GetParent(fd.FileName).ToString();
            Transmisja.Parametry.SaveParameters();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter serializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            serializer.Binder = new TypeNameConverter();
            Stream st = null;

            ClassDokMEA tmea = null;
            try {

                st = new FileStream(fd.FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                tmea = (ClassDokMEA)serializer.Deserialize(st);

            } catch (Exception ex) {
                try {
                    st.Close();
                } catch {
                }
                MessageBox2.Show(ex.Message);
                return;

            }
            st.Close();
            if (tmea == null)
                return;

            if (tmea.Count == 0) {
                UseWaitCursor = false;
                Application.DoEvents();
                MessageBox2.Show("Dokument MEA nie zawiera pozycji");
                return;
            }
            if (tmea.pozycje.Count > 460) {
                MessageBox2.Show("UWAGA!!!\r\nZ powodu dużej ilości pozycji w formularzu MEA zostało wyłączone pole \"Info dodatkowe\"", "Komunikat", MessageBoxButtons.OK);
            }
            UseWaitCursor = false;
            Application.DoEvents();


            if (Transmisja.Program.DemoZamawiacz) {

                if (tmea.pozycje.Count > 10) {
                    UseWaitCursor = false;
                    Application.DoEvents();
                    try {
                        tmea.pozycje.RemoveRange(10, tmea.pozycje.Count - 10);
                    } catch { }
                    MessageBox2.Show("W Wersji demonstracyjnej program odczytuje 10 pierwszych pozycji z dokumentu MEA");
                }
            }
            if (new Common().MEAJestWBazie(tmea.numer) == 0) {
                DialogResult dr = MessageBox2.Show("Czy zapisać MEA w historii?", "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr == DialogResult.Yes) {
                    new Common().MEAZapiszDoBazy(tmea, false);
                    new Common().MEAZapiszLog(tmea.numer, "Pobrano z pliku tymczasowego");
                    PokazGazetki();
                }
            } else {
                Cursor.Current = Cursors.Default;
                DialogResult dr = MessageBox2.Show("W historii wysłanych MEA jest już gazetka " + tmea.numer + "\r\n" +
                   "MEA ze wskazanego pliku tymczasowego:\r\n" +
                    "Czy zastąpić w historii poprzednie MEA?", "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr == DialogResult.Yes) {
                    new Common().MEAUpdateBazy(tmea, false);
                    new Common().MEAZapiszLog(tmea.numer, "Nadpisano z pliku tymczasowego");

                    PokazGazetki();

                }
            }
            SkanowanieWithPDF dlg = new SkanowanieWithPDF(tmea);
            dlg.checkBoxPokazUkryjStany.Visible = true;
            dlg.Text += " " + fd.FileName;
            try {
                DialogResult dr = dlg.ShowDialog(this);
                dlg.Dispose();
            } catch (Exception ex) {
                MessageBox2.Show(ex.Message);
                try {
                    dlg.op.Dispose();
                } catch { }

            }
            GC.Collect();
            UseWaitCursor = false;
            Application.DoEvents();
            PokazGazetki();
            WypelnijZamowienia();

        }

        public byte[] Compress(byte[] inputData) {
            if (inputData == null) {
                throw new ArgumentNullException("inputData must be non-null");
            }

            using (var compressIntoMs = new MemoryStream()) {
                using (var gzs = new BufferedStream(new GZipStream(compressIntoMs,
                     CompressionMode.Compress))) {
                    gzs.Write(inputData, 0, inputData.Length);
                }
                return compressIntoMs.ToArray();
            }
        }

        public byte[] Decompress(byte[] inputData) {
            try {
                if (inputData == null) {
                    throw new ArgumentNullException("inputData must be non-null");
                }
                using (var compressedMs = new MemoryStream(inputData)) {
                    using (var gzs = new GZipStream(compressedMs, CompressionMode.Decompress)) {
                        var buffer = new byte[4096];
                        using (var memoryStream = new MemoryStream()) {
                            int dataRead;
                            do {
                                dataRead = gzs.Read(buffer, 0, 4096);
                                if (dataRead > 0)
                                    memoryStream.Write(buffer, 0, dataRead);
                            }
                            while (dataRead > 0);
                            return memoryStream.ToArray();
                        }
                    }
                }
            } catch {
                return null;
            }
        }

    }


}
