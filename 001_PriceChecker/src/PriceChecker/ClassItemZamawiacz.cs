/*
 * Models one product for ordering and label printing: codes, name, prices, stock, rotation, pack
 * size, order limits and list flags, all reset by Init when the object is built. Most computed
 * members query SQLite tables on every call. Product data comes through Program.SqlConnTowary, and
 * the per-product min/max/opt settings come through Program.SqlConnZamowienia. Lookups by EAN
 * usually strip leading zeros with long.Parse first and fall back to the raw text when parsing
 * fails. The 30-day lowest-price methods combine ClassSearch.CheckPromo with ClassOmnibusv2 in a
 * fixed order: set the window, load the elements, then compute.
 */
using PriceChecker.klasy;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Transmisja;

namespace PriceChecker
{
    public class ClassItemZamawiacz
    {
        /// <summary>
        /// Backing field for EAN, compared with eAN2 in EAN2, and read directly by IloscZEAN to
        /// extract a quantity from the code.
        /// </summary>
        private string eAN = "";
        private string eAN2 = "";


        private string nazwa = "";
        private string cOLI = "";
        private string marka = "";
        private string iTM8 = "";
        /// <summary>
        /// stanMag and roznica together give StanNowe as stanMag minus roznica; for example 12 and
        /// 2 give 10.
        /// </summary>
        private decimal stanMag = 0;
        private decimal stan2 = 0;
        private decimal roznica = 0;
        /// <summary>
        /// Starts at -1 both here and in Init, so a value of -1 means no priority has been assigned
        /// yet.
        /// </summary>
        public int Priorytet = -1;
        private decimal cenaSprzedazy = 0;
        private decimal cenaZakupu = 0;
        private decimal rotacja = 0;
        private decimal rotacjasiec = 0;

        /// <summary>
        /// A non-zero value makes JestwCADENCIER true; Init puts it back to zero.
        /// </summary>
        public decimal cenaZakupuCADENCIER = 0;

        private bool found = false;

        /// <summary>
        /// Static, so one ToolTip is shared by every instance and every label passed to
        /// NajnizszaCena30DniText(Label); it is created on first use.
        /// </summary>
        private static ToolTip toolTipNC;

        public bool FoundByCAD = false;
        public decimal IloscMin = 0;
        public decimal IloscMax = 0;
        public decimal IloscOpt = 0;
        public string IlosciOpis = "";
        /// <summary>
        /// Stored as an ARGB int so it can be written to and read from the kolor column as-is; the
        /// same light-green default comes back in Init and when the column cannot be read.
        /// </summary>
        public int Kolor = Color.FromArgb(192, 255, 192).ToArgb();
        public decimal ItemMaxColi = 0;
        /// <summary>
        /// The margin properties declare locals also named cn, which hide this field inside those
        /// getters.
        /// </summary>
        public decimal cn = 0;
        public decimal cb = 0;
        public int dvl = 0;
        public string infod = "";
        public string DetencjaTyp = "";
        public decimal ot = 0;
        public decimal o2t = 0;
        public decimal bk = 0;
        public string nom = "";
        public string dostawca = "";
        public string aktywny = "";
        public int vat = 0;
        public int DLV = 0;
        public int _zarzad = 0;
        public bool ListaTop = false;
        public bool ListaCadencier = false;
        public bool ListaNowosci = false;
        /// <summary>
        /// Divisor for the per-unit price in CenaZaJM_Napis; it defaults to 1 so the unit price
        /// equals the sale price until it is set.
        /// </summary>
        public decimal przelicznik = 1.0M;
        /// <summary>
        /// Unit code: empty hides every unit label, and "A.WA" in any letter case is shown as "kg".
        /// </summary>
        public string jm = "";
        public string Alert = "";
        /// <summary>
        /// When non-empty, it takes precedence over jm in JMGorna.
        /// </summary>
        public string altjm = "";

        /// <summary>
        /// Runs Init, so a new instance starts from the same defaults that Init restores.
        /// </summary>
        public ClassItemZamawiacz()
        {
            Init();
        }

        /// <summary>
        /// Restores every field to its default, for example empty strings, zero amounts, Priorytet
        /// -1 and przelicznik 1. The EAN2 backing field is cleared directly because the EAN2 getter
        /// does not return the stored value.
        /// </summary>
        private void Init()
        {
            EAN = eAN2 = Nazwa = COLI = Marka = ITM8 = "";
            CenaSprzedazy = CenaZakupu = Rotacja = RotacjaSiec = 0.0M;
            Found = false;
            Stan2 = StanMag = Roznica = 0.0M;
            IlosciOpis = "";
            IloscMax = IloscMin = IloscOpt = 0.0M;
            Kolor = Color.FromArgb(192, 255, 192).ToArgb();
            ItemMaxColi = 0;
            Priorytet = -1;
            FoundByCAD = false;
            DetencjaTyp = "";
            ot = o2t = bk = 0.0M;
            cn = cb = 0.0M;
            dvl = 0;
            infod = "";
            nom = dostawca = aktywny = "";
            vat = 0;
            DLV = 0;
            _zarzad = 0;
            Alert = "";
            przelicznik = 1.0M;
            jm = altjm = "";
            cenaZakupuCADENCIER = 0.0M;
            ListaTop = ListaCadencier = ListaNowosci = false;
        }

        /// <summary>
        /// Returns the lowest price that ClassOmnibusv2 finds over a 30-day window. Unlike the
        /// label variants, it does not copy IsPromo onto the calculator.
        /// </summary>
        public decimal NajnizszaCena30Dni()
        {
            ClassItemPromo cip = ClassSearch.CheckPromo(EAN, ITM8);
            ClassOmnibusv2 com = new ClassOmnibusv2();

            // During a promotion the window ends at the promotion start. For a start date of the
            // 20th, Data30Wstecz is 30 days earlier and the promotion bounds are passed along.
            if (cip.IsPromo)
            {
                com.Data30Wstecz = cip.data_start.AddDays(-30);
                com.PromocjaStart = cip.data_start;
                com.PromocjaKoniec = cip.data_end;
            }
            else
            {
                // Without a promotion the window reaches 30 days back from today.
                com.Data30Wstecz = DateTime.Today.AddDays(-30);

            }
            // Loading must come before ObliczNajnizszaCene, because the calculation works on the
            // elements loaded here.
            com.WczytajElementy(EAN, ITM8, com.Data30Wstecz);
            com.ObliczNajnizszaCene();
            return com.NajnizszaCena.cena;

        }
        /// <summary>
        /// Same calculation as NajnizszaCena30Dni, formatted as "NC 30 dni: " plus the price with
        /// two decimals in the current culture; 12.5 becomes "12.50" or "12,50".
        /// </summary>
        public string NajnizszaCena30DniText()
        {
            ClassItemPromo cip = ClassSearch.CheckPromo(EAN, ITM8);

            ClassOmnibusv2 com = new ClassOmnibusv2();
            if (cip.IsPromo)
            {
                com.Data30Wstecz = cip.data_start.AddDays(-30);
                com.PromocjaStart = cip.data_start;
                com.PromocjaKoniec = cip.data_end;
            }
            else
            {

                com.Data30Wstecz = DateTime.Today.AddDays(-30);
            }
            com.WczytajElementy(EAN, ITM8, com.Data30Wstecz);
            com.ObliczNajnizszaCene();
            return "NC 30 dni: " + com.NajnizszaCena.cena.ToString("0.00");
        }
        /// <summary>
        /// Like the text variant, but it also passes the promotion flag to the calculator, stores
        /// the trace table in label.Tag for other code to read, and shows the date of the lowest
        /// price as the label's tooltip.
        /// </summary>
        public string NajnizszaCena30DniText(Label label)
        {
            ClassItemPromo cip = ClassSearch.CheckPromo(EAN, ITM8);
            ClassOmnibusv2 com = new ClassOmnibusv2();
            if (cip.IsPromo)
            {
                com.Data30Wstecz = cip.data_start.AddDays(-30);
                com.PromocjaStart = cip.data_start;
                com.PromocjaKoniec = cip.data_end;
            }
            else
            {

                com.Data30Wstecz = DateTime.Today.AddDays(-30);
            }
            // Of the four variants, only this one and the label-text variant below set IsPromo
            // before loading.
            com.IsPromo = cip.IsPromo;
            com.WczytajElementy(EAN, ITM8, com.Data30Wstecz);
            com.ObliczNajnizszaCene();
            // Tag carries the calculator's trace table together with the label, so whatever
            // handles the label can reach it without recalculating.
            label.Tag = com.TabelaTraceartow;
            // Lazy creation of the shared static tooltip; later calls reuse it.
            if (toolTipNC == null)
            {
                toolTipNC = new ToolTip();
            }
            // Clears the label's old tooltip text before the new date is set.
            toolTipNC.SetToolTip(label, "");
            toolTipNC.SetToolTip(label, com.NajnizszaCena.data.ToString("yyyy-MM-dd HH:mm:ss"));
            return "NC 30 dni: " + com.NajnizszaCena.cena.ToString("0.00");
        }

        /// <summary>
        /// Builds the lowest-price line for a printed label. It returns a fixed placeholder in demo
        /// mode and an empty string when no positive price is found.
        /// </summary>
        public string NajnizszaCena30DniTextNaEtykiete()
        {
            // In demo mode the method returns before any promotion or price lookup.
            if (Program.DemoZamawiacz)
            {
                return "najniższa cena z 30 dni ----";
            }


            ClassItemPromo cip = ClassSearch.CheckPromo(EAN, ITM8);

            ClassOmnibusv2 com = new ClassOmnibusv2();
            if (cip.IsPromo)
            {
                com.Data30Wstecz = cip.data_start.AddDays(-30);
                com.PromocjaStart = cip.data_start;
                com.PromocjaKoniec = cip.data_end;
            }
            else
            {

                com.Data30Wstecz = DateTime.Today.AddDays(-30);
            }
            com.IsPromo = cip.IsPromo;
            com.WczytajElementy(EAN, ITM8, com.Data30Wstecz);
            com.ObliczNajnizszaCene();
            // A price of zero or below means nothing usable was found, so the label line is left
            // out. A comma decimal separator is changed to a dot, so 9,99 prints as 9.99.
            if (com.NajnizszaCena.cena > 0)
            {
                return "najniższa cena z 30 dni przed obniżką " + com.NajnizszaCena.cena.ToString("0.00").Replace(",", ".");
            }
            return "";
        }

        /// <summary>
        /// Looks up the price stored in kodyean for an alternative code of this item, matched on
        /// both the code and ITM8. It returns 0 when no row exists or the read fails.
        /// </summary>
        public decimal CenaMultikodu(string multikod)
        {
            string mk = multikod;
            // For codes with these prefixes only the length-13 and length-8 forms are changed: the
            // last character becomes "0" before the lookup. Other lengths and other prefixes are
            // looked up unchanged.
            if ((mk.StartsWith("21")) || (mk.StartsWith("24")) || (mk.StartsWith("29")) || (mk.StartsWith("25")) || (mk.StartsWith("27")) || (mk.StartsWith("28")))
            {
                if (mk.Length == 13)
                {
                    // Example: "2912345678905" is looked up as "2912345678900".
                    mk = mk.Substring(0, 12) + "0";
                }
                if (mk.Length == 8)
                {
                    mk = mk.Substring(0, 7) + "0";
                }
            }

            decimal cena = 0;
            SQLiteCommand comm = new SQLiteCommand("SELECT cena from kodyean WHERE ean=@ean AND itm8=@itm8", Program.SqlConnTowary);
            comm.Parameters.AddWithValue("@ean", mk);
            comm.Parameters.AddWithValue("@itm8", ITM8);
            try
            {
                // A missing row makes ExecuteScalar return null, which Convert.ToDecimal turns
                // into 0. A non-numeric value throws and is swallowed, which also leaves 0.
                cena = Convert.ToDecimal(comm.ExecuteScalar());
            }
            catch
            {

            }
            comm.Dispose();
            return cena;

        }

        /// <summary>
        /// Builds three newline-terminated lines from the first okresy row for the normalized EAN.
        /// The layout depends on Parametry.ShowMarzazDodatkowych; the result is empty when no row
        /// exists.
        /// </summary>
        public string GetOkresy()
        {
            string okresy = "";
            string search_ean = EAN;
            try
            {
                // Strips leading zeros, so "0590123" becomes "590123". Non-numeric text, or a
                // value too large for long, keeps the original string.
                search_ean = long.Parse(search_ean).ToString();
            }
            catch
            {

            }
            SQLiteCommand comm = new SQLiteCommand("", Program.SqlConnTowary);
            comm.CommandText = "SELECT o1,o2,o3,m1,m2,m3 FROM okresy WHERE ean=@ean";
            comm.Parameters.AddWithValue("@ean", search_ean);
            SQLiteDataReader dr = comm.ExecuteReader();
            try
            {
                if (dr.Read())
                {
                    // In this layout each line is a percentage column (m1..m3) padded to four
                    // characters, followed by the matching o1..o3 value.
                    if (Parametry.ShowMarzazDodatkowych)
                    {
                        decimal ecd = 0;
                        decimal ecr = 0;
                        decimal eci = 0;




                        try
                        {
                            ecd = dr.GetDecimal(0);

                            // Values whose "0.##" text is longer than five characters drop their
                            // fraction: 123.45 ("123.45", six characters) becomes 123, while 12.34
                            // is kept. A column that fails to read stays 0.
                            if (ecd.ToString("0.##").Length > 5)
                            {
                                ecd = Math.Floor(ecd);
                            }


                        }
                        catch
                        {

                        }

                        try
                        {
                            ecr = dr.GetDecimal(1);

                            if (ecr.ToString("0.##").Length > 5)
                            {
                                ecr = Math.Floor(ecr);
                            }

                        }
                        catch
                        {

                        }

                        try
                        {
                            eci = dr.GetDecimal(2);

                            if (eci.ToString("0.##").Length > 5)
                            {
                                eci = Math.Floor(eci);
                            }


                        }
                        catch
                        {

                        }



                        try
                        {
                            // If m1 is 15 and o1 is 3.5, the line is "15% 3.5". If m1's text is
                            // "0", four spaces take its place. If m1 cannot be read, the whole
                            // line is skipped.
                            okresy += (dr.GetDecimal(3).ToString() != "0" ? (dr.GetDecimal(3).ToString("0") + "%").PadRight(4, ' ') : "    ") + ecd.ToString("0.##") + "\n";
                        }
                        catch
                        {

                        }



                        try
                        {
                            okresy += (dr.GetDecimal(4).ToString() != "0" ? (dr.GetDecimal(4).ToString("0") + "%").PadRight(4, ' ') : "    ") + ecr.ToString("0.##") + "\n";
                        }
                        catch
                        {

                        }


                        try
                        {
                            okresy += (dr.GetDecimal(5).ToString() != "0" ? (dr.GetDecimal(5).ToString("0") + "%").PadRight(4, ' ') : "    ") + eci.ToString("0.##") + "\n";
                        }
                        catch
                        {

                        }

                    }
                    else
                    {

                        // Without the extra columns, each o value is written as "0.##" on its own
                        // line. A column that fails to read contributes no line at all.
                        try
                        {
                            okresy += dr.GetDecimal(0).ToString("0.##") + "\n";
                        }
                        catch
                        {
                        }



                        try
                        {
                            okresy += dr.GetDecimal(1).ToString("0.##") + "\n";
                        }
                        catch
                        {
                        }


                        try
                        {
                            okresy += dr.GetDecimal(2).ToString("0.##") + "\n";
                        }
                        catch
                        {
                        }

                    }



                }


            }
            catch
            {

            }
            // The reader is closed and disposed after the try block, so it is released whether
            // reading succeeded or failed.
            if (dr != null)
            {
                if (!dr.IsClosed)
                {
                    dr.Close();
                }
                dr.Dispose();
            }
            comm.Dispose();
            return okresy;
        }

        /// <summary>
        /// Returns up to three newline-terminated lines from okresy_likwidacji for the normalized
        /// EAN. Each value uses the default decimal formatting, so trailing zeros stored in the
        /// decimal's scale are kept.
        /// </summary>
        public string GetOkresyLikwidacji()
        {
            string okresy = "";
            string search_ean = EAN;
            try
            {
                search_ean = long.Parse(search_ean).ToString();
            }
            catch
            {

            }
            SQLiteCommand comm = new SQLiteCommand("", Program.SqlConnTowary);
            comm.CommandText = "SELECT o1,o2,o3 FROM okresy_likwidacji WHERE ean=@ean";
            comm.Parameters.AddWithValue("@ean", search_ean);
            SQLiteDataReader dr = comm.ExecuteReader();
            try
            {
                if (dr.Read())
                {
                    try
                    {
                        // Each column has its own try, so a NULL in o1 leaves out just that line
                        // and o2 and o3 are still read.
                        okresy += dr.GetDecimal(0).ToString() + "\n";
                    }
                    catch
                    {
                    }



                    try
                    {
                        okresy += dr.GetDecimal(1).ToString() + "\n";
                    }
                    catch
                    {
                    }


                    try
                    {
                        okresy += dr.GetDecimal(2).ToString() + "\n";
                    }
                    catch
                    {

                    }

                }
            }
            catch
            {

            }
            if (dr != null)
            {
                if (!dr.IsClosed)
                {
                    dr.Close();
                }
                dr.Dispose();
            }
            comm.Dispose();
            return okresy;
        }

        /// <summary>
        /// Reads bk, ot, o2t and typ for the normalized EAN and copies them into the matching
        /// fields. It returns a summary line, or an empty string when no row exists, in which case
        /// the fields keep their previous values.
        /// </summary>
        public string GetDetencja()
        {
            string detencja = "";
            string search_ean = EAN;
            try
            {
                search_ean = long.Parse(search_ean).ToString();
            }
            catch
            {

            }
            SQLiteCommand comm = new SQLiteCommand("", Program.SqlConnTowary);
            comm.CommandText = "SELECT bk,ot,o2t,typ FROM detencja WHERE ean=@ean";
            comm.Parameters.AddWithValue("@ean", search_ean);
            SQLiteDataReader dr = comm.ExecuteReader();

            decimal bkf = 0;
            decimal otf = 0;
            decimal o2tf = 0;
            string type = "";

            try
            {
                if (dr.Read())
                {


                    try
                    {
                        bkf = dr.GetDecimal(0);
                    }
                    catch
                    {
                    }



                    try
                    {
                        otf = dr.GetDecimal(1);
                    }
                    catch
                    {
                    }


                    try
                    {
                        o2tf = dr.GetDecimal(2);
                    }
                    catch
                    {

                    }

                    try
                    {
                        type = dr.GetString(3);
                    }
                    catch
                    {

                    }
                    // The fields change only after a row is read. A column that failed to read is
                    // written as 0 or an empty string, replacing what was there before.
                    this.bk = bkf;
                    this.o2t = o2tf;
                    this.ot = otf;
                    this.DetencjaTyp = type;
                    // Example with bk 2, o2t 5, ot 3 and type "A": "BK:2  O2T:5  OT:3  TYP:A".
                    detencja = ("BK:" + bkf.ToString() + "  O2T:" + o2tf.ToString() + "  OT:" + otf.ToString() + "  TYP:" + type);
                }
            }
            catch
            {

            }
            if (dr != null)
            {
                if (!dr.IsClosed)
                {
                    dr.Close();
                }
                dr.Dispose();
            }
            comm.Dispose();
            return detencja;
        }

        /// <summary>
        /// Fills the same fields as GetDetencja but with EAN exactly as stored, without removing
        /// leading zeros. It reports only whether a row was found.
        /// </summary>
        public bool GetDetencjaOld()
        {
            bool ret = false;
            SQLiteCommand comm = new SQLiteCommand("", Program.SqlConnTowary);
            comm.CommandText = "SELECT bk,ot,o2t,typ FROM detencja WHERE ean=@ean";
            comm.Parameters.AddWithValue("@ean", EAN);
            SQLiteDataReader dr = comm.ExecuteReader();
            try
            {
                if (dr.Read())
                {


                    try
                    {
                        bk = dr.GetDecimal(0);
                    }
                    catch
                    {
                    }



                    try
                    {
                        ot = dr.GetDecimal(1);
                    }
                    catch
                    {
                    }


                    try
                    {
                        o2t = dr.GetDecimal(2);
                    }
                    catch
                    {

                    }

                    try
                    {
                        DetencjaTyp = dr.GetString(3);
                    }
                    catch
                    {

                    }
                    ret = true;
                }
            }
            catch
            {

            }
            if (dr != null)
            {
                if (!dr.IsClosed)
                {
                    dr.Close();
                }
                dr.Dispose();
            }
            comm.Dispose();
            return ret;
        }

        /// <summary>
        /// Loads the min/max/opt quantities, description and colour from dodatkowe in the orders
        /// database. Fields keep their current values when no row exists for the normalized EAN.
        /// </summary>
        public void UzupelnijDodatkowe()
        {
            SQLiteCommand comm = new SQLiteCommand("", Program.SqlConnZamowienia);
            comm.CommandText = "SELECT ilosc_min,ilosc_max,ilosc_opt,opis,kolor FROM dodatkowe WHERE ean=@ean";
            string search_ean = EAN;
            try
            {
                search_ean = long.Parse(search_ean).ToString();
            }
            catch
            {

            }
            comm.Parameters.AddWithValue("@ean", search_ean);
            SQLiteDataReader dr = comm.ExecuteReader();
            try
            {
                if (dr.Read())
                {
                    // Each column is read separately, so one bad column does not stop the others
                    // from loading.
                    try
                    {
                        IloscMin = dr.GetDecimal(0);
                    }
                    catch
                    {
                    }
                    try
                    {
                        IloscMax = dr.GetDecimal(1);
                    }
                    catch
                    {
                    }
                    try
                    {
                        IloscOpt = dr.GetDecimal(2);
                    }
                    catch
                    {
                    }

                    try
                    {
                        IlosciOpis = dr.GetString(3);
                    }
                    catch
                    {
                    }

                    // If the colour cannot be read as Int32, for example when it is NULL, the
                    // default light green is put back instead of keeping an earlier colour.
                    try
                    {
                        Kolor = dr.GetInt32(4);
                    }
                    catch
                    {
                        Kolor = Color.FromArgb(192, 255, 192).ToArgb();
                    }

                }
            }
            catch
            {

            }
            if (dr != null)
            {
                if (!dr.IsClosed)
                {
                    dr.Close();
                }
                dr.Dispose();
            }
            comm.Dispose();
        }

        /// <summary>
        /// Replaces this product's dodatkowe row with the current MIN/MAX/OPT, description, colour
        /// and name. Deleting first means the insert normally has no existing row to collide with.
        /// </summary>
        public void ZapiszDodatkowe()
        {
            string search_ean = EAN;
            try
            {
                search_ean = long.Parse(search_ean).ToString();
            }
            catch
            {

            }
            SQLiteCommand comm = new SQLiteCommand("", Program.SqlConnZamowienia);
            // The key is the normalized EAN, the same key UzupelnijDodatkowe reads with, so saved
            // values load back for the same product.
            comm.CommandText = "DELETE FROM dodatkowe WHERE ean=@ean";
            comm.Parameters.AddWithValue("@ean", search_ean);
            comm.ExecuteNonQuery();
            // Clearing is needed because the insert adds @ean again, and a parameter would
            // otherwise be defined twice.
            comm.Parameters.Clear();

            comm.CommandText = "INSERT INTO dodatkowe (ean,ilosc_min,ilosc_max,ilosc_opt,opis,kolor,nazwa) VALUES (@ean,@ilosc_min,@ilosc_max,@ilosc_opt,@opis,@kolor,@nazwa)";
            comm.Parameters.AddWithValue("@ean", search_ean);
            comm.Parameters.AddWithValue("@ilosc_min", IloscMin);
            comm.Parameters.AddWithValue("@ilosc_max", IloscMax);
            comm.Parameters.AddWithValue("@ilosc_opt", IloscOpt);
            comm.Parameters.AddWithValue("@opis", IlosciOpis);
            comm.Parameters.AddWithValue("@kolor", Kolor);
            comm.Parameters.AddWithValue("@nazwa", Nazwa);
            // If the insert throws, the same parameters are reused for an UPDATE keyed on ean. An
            // exception from that UPDATE is not caught here.
            try
            {
                comm.ExecuteNonQuery();
            }
            catch
            {
                comm.CommandText = "Update dodatkowe SET ilosc_min=@ilosc_min,ilosc_max=@ilosc_max,ilosc_opt=@ilosc_opt,opis=@opis,kolor=@kolor,nazwa=@nazwa WHERE ean=@ean";
                comm.ExecuteNonQuery();
            }
            comm.Dispose();
        }

        /// <summary>
        /// Saves like ZapiszDodatkowe but without the DELETE, so an existing row is kept and is
        /// only changed through the UPDATE fallback when the INSERT throws.
        /// </summary>
        public void ZapiszDodatkoweBezUsuwania()
        {
            SQLiteCommand comm = new SQLiteCommand("", Program.SqlConnZamowienia);
            string search_ean = EAN;
            try
            {
                search_ean = long.Parse(search_ean).ToString();
            }
            catch
            {

            }
            comm.CommandText = "INSERT INTO dodatkowe (ean,ilosc_min,ilosc_max,ilosc_opt,opis,kolor,nazwa) VALUES (@ean,@ilosc_min,@ilosc_max,@ilosc_opt,@opis,@kolor,@nazwa)";
            comm.Parameters.AddWithValue("@ean", search_ean);
            comm.Parameters.AddWithValue("@ilosc_min", IloscMin);
            comm.Parameters.AddWithValue("@ilosc_max", IloscMax);
            comm.Parameters.AddWithValue("@ilosc_opt", IloscOpt);
            comm.Parameters.AddWithValue("@opis", IlosciOpis);
            comm.Parameters.AddWithValue("@kolor", Kolor);
            comm.Parameters.AddWithValue("@nazwa", Nazwa);
            // The fallback reuses every parameter already bound for the INSERT, including @ean.
            try
            {
                comm.ExecuteNonQuery();
            }
            catch
            {
                comm.CommandText = "Update dodatkowe SET ilosc_min=@ilosc_min,ilosc_max=@ilosc_max,ilosc_opt=@ilosc_opt,opis=@opis,kolor=@kolor,nazwa=@nazwa WHERE ean=@ean";
                comm.ExecuteNonQuery();
            }
            comm.Dispose();
        }

        /// <summary>
        /// Finds the largest COLI among all towary rows with this product's normalized EAN, stores
        /// it in ItemMaxColi and returns it. With no rows the result is 0.
        /// </summary>
        internal decimal MaxCOLI_Search(string ean)
        {
            List<ClassItemZamawiacz> lista = new List<ClassItemZamawiacz>();
            string search_ean = EAN;
            try
            {
                search_ean = long.Parse(search_ean).ToString();
            }
            catch
            {

            }

            // One EAN can match several rows, for example under different ITM8 values, which is
            // why every row is read and not just the first.
            SQLiteCommand comm = new SQLiteCommand("SELECT ean,nazwa,csprzedazy,stan,rotacja,coli,marka,czakupu,itm8,stan2,roznica FROM towary WHERE ean=@ean", Program.SqlConnTowary);
            comm.Parameters.AddWithValue("@ean", search_ean);
            SQLiteDataReader dr = comm.ExecuteReader();
            try
            {
                // An exception while reading a row, such as a NULL name, ends the loop, but rows
                // already added are still used for the maximum.
                while (dr.Read())
                {
                    ClassItemZamawiacz cw = new ClassItemZamawiacz();
                    cw.EAN = dr.GetString(0);
                    cw.Nazwa = dr.GetString(1);
                    cw.CenaSprzedazy = dr.GetDecimal(2);
                    try
                    {
                        cw.StanMag = dr.GetDecimal(3);
                    }
                    catch
                    {
                        try
                        {
                            // new NumberFormatInfo() is culture-invariant, so its decimal
                            // separator is "." and "1,5" becomes "1.5" before conversion. If that
                            // fails, the raw text is converted with the current culture.
                            cw.StanMag = Convert.ToDecimal(dr.GetString(3).Replace(",", new NumberFormatInfo().NumberDecimalSeparator));
                        }
                        catch
                        {
                            cw.StanMag = Convert.ToDecimal(dr.GetString(3));
                        }
                    }
                    cw.Rotacja = dr.GetDecimal(4);
                    cw.COLI = dr.GetString(5);
                    cw.Marka = dr.GetString(6);
                    cw.CenaZakupu = dr.GetDecimal(7);
                    cw.ITM8 = dr.GetString(8);
                    try
                    {
                        cw.Stan2 = dr.GetDecimal(9);
                    }
                    catch
                    {
                        try
                        {
                            cw.Stan2 = Convert.ToDecimal(dr.GetString(9).Replace(",", "."));
                        }
                        catch
                        {
                            cw.Stan2 = Convert.ToDecimal(dr.GetString(9));
                        }
                    }
                    try
                    {
                        cw.Roznica = dr.GetDecimal(10);
                    }
                    catch
                    {
                        try
                        {
                            cw.Roznica = Convert.ToDecimal(dr.GetString(10).Replace(",", "."));
                        }
                        catch
                        {
                            cw.Roznica = Convert.ToDecimal(dr.GetString(10));
                        }
                    }
                    cw.Found = true;
                    lista.Add(cw);

                }
            }
            catch
            {

            }
            if (dr != null)
            {
                if (!dr.IsClosed)
                {
                    dr.Close();
                }
                dr.Dispose();
            }
            comm.Dispose();
            decimal maxcoli = 0;
            // With several rows the maximum wins. For COLI values "6", "12" and "4" the result is
            // 12, and the temporary items are set to "12".
            if (lista.Count > 1)
            {
                foreach (ClassItemZamawiacz ci in lista)
                {
                    if (Convert.ToDecimal(ci.COLI) > maxcoli)
                    {
                        maxcoli = Convert.ToDecimal(ci.COLI);
                    }
                }

                for (int i = 0; i < lista.Count; i++)
                {
                    lista[i].COLI = maxcoli.ToString();
                }
            }
            else if (lista.Count == 1)
            {
                // With exactly one row its COLI is used as-is, so a value of 0 stays 0.
                maxcoli = Convert.ToDecimal(lista[0].COLI);
            }

            // Every path ends here, so ItemMaxColi is overwritten on each call; it becomes 0 when
            // nothing matched.
            ItemMaxColi = maxcoli;
            return maxcoli;
        }

        /// <summary>
        /// Same maximum-COLI search as MaxCOLI_Search, but it selects rows by the ITM8 passed in,
        /// after removing its leading zeros the same way.
        /// </summary>
        internal decimal MaxCOLI_SearchITM8(string itm)
        {
            List<ClassItemZamawiacz> lista = new List<ClassItemZamawiacz>();
            // All rows sharing the ITM8 are read, so codes grouped under one item number are
            // compared together.
            SQLiteCommand comm = new SQLiteCommand("SELECT ean,nazwa,csprzedazy,stan,rotacja,coli,marka,czakupu,itm8,stan2,roznica FROM towary WHERE itm8=@itm", Program.SqlConnTowary);
            string search_ean = itm;
            try
            {
                search_ean = long.Parse(search_ean).ToString();
            }
            catch
            {

            }
            comm.Parameters.AddWithValue("@itm", search_ean);
            SQLiteDataReader dr = comm.ExecuteReader();
            try
            {
                while (dr.Read())
                {
                    ClassItemZamawiacz cw = new ClassItemZamawiacz();
                    cw.EAN = dr.GetString(0);
                    cw.Nazwa = dr.GetString(1);
                    cw.CenaSprzedazy = dr.GetDecimal(2);
                    try
                    {
                        cw.StanMag = dr.GetDecimal(3);
                    }
                    catch
                    {
                        try
                        {
                            cw.StanMag = Convert.ToDecimal(dr.GetString(3).Replace(",", "."));
                        }
                        catch
                        {
                            cw.StanMag = Convert.ToDecimal(dr.GetString(3));
                        }
                    }
                    cw.Rotacja = dr.GetDecimal(4);
                    cw.COLI = dr.GetString(5);
                    cw.Marka = dr.GetString(6);
                    cw.CenaZakupu = dr.GetDecimal(7);
                    cw.ITM8 = dr.GetString(8);
                    try
                    {
                        cw.Stan2 = dr.GetDecimal(9);
                    }
                    catch
                    {
                        try
                        {
                            cw.Stan2 = Convert.ToDecimal(dr.GetString(9).Replace(",", "."));
                        }
                        catch
                        {
                            cw.Stan2 = Convert.ToDecimal(dr.GetString(9));
                        }
                    }
                    try
                    {
                        cw.Roznica = dr.GetDecimal(10);
                    }
                    catch
                    {
                        try
                        {
                            cw.Roznica = Convert.ToDecimal(dr.GetString(10).Replace(",", new NumberFormatInfo().NumberDecimalSeparator));
                        }
                        catch
                        {
                            cw.Roznica = Convert.ToDecimal(dr.GetString(10));
                        }
                    }
                    cw.Found = true;
                    lista.Add(cw);

                }
            }
            catch
            {

            }
            if (dr != null)
            {
                if (!dr.IsClosed)
                {
                    dr.Close();
                }
                dr.Dispose();
            }
            comm.Dispose();

            decimal maxcoli = 0;

            if (lista.Count > 1)
            {
                foreach (ClassItemZamawiacz ci in lista)
                {
                    if (Convert.ToDecimal(ci.COLI) > maxcoli)
                    {
                        maxcoli = Convert.ToDecimal(ci.COLI);
                    }
                }


                for (int i = 0; i < lista.Count; i++)
                {
                    lista[i].COLI = maxcoli.ToString();
                }
            }
            else if (lista.Count == 1)
            {
                maxcoli = Convert.ToDecimal(lista[0].COLI);
            }
            ItemMaxColi = maxcoli;
            return maxcoli;
        }

        /// <summary>
        /// Converts a price between net and gross using a VAT percentage and rounds to two decimals
        /// with Math.Round's default banker's rounding. If the arithmetic throws, it returns 0.
        /// </summary>
        public decimal PoliczCene(decimal podstawa, decimal vat, bool od_netto)
        {
            decimal netto = 0.0M;
            decimal brutto = 0.0M;

            if (od_netto)
            {
                netto = podstawa;
                try
                {
                    // Example: net 10.00 at 23 VAT gives 10.00 × 123 / 100 = 12.30.
                    brutto = (netto * (100.0M + vat)) / 100.0M;
                    brutto = Math.Round(brutto, 2);
                }
                catch
                {
                }
                return brutto;
            }
            else
            {
                brutto = podstawa;
                try
                {
                    // Example: gross 12.30 at 23 VAT gives 12.30 / 123 × 100 = 10.00. A VAT of
                    // -100 divides by zero, which is caught, so the method returns 0.
                    netto = (brutto / (100.0M + vat)) * 100.0M;
                    netto = Math.Round(netto, 2);
                }
                catch
                {
                }
                return netto;
            }

        }

        /// <summary>
        /// Lists every kodyean code stored for this ITM8, one per line, separated by CRLF. It
        /// returns an empty string when there are none.
        /// </summary>
        public string GetDodatkoweKodyEAN()
        {
            string kody = "";
            SQLiteCommand comm = new SQLiteCommand("SELECT ean from kodyean WHERE itm8=@itm8", Program.SqlConnTowary);
            comm.Parameters.AddWithValue("@itm8", ITM8);
            SQLiteDataReader dr = null;
            dr = comm.ExecuteReader();
            while (dr.Read())
            {
                kody += dr.GetString(0) + "\r\n";
            }
            dr.Close();
            if (dr != null)
            {
                dr.Dispose();
            }
            comm.Dispose();
            if (kody != "")
            {
                // Removes the trailing CRLF, so codes A and B give "A\r\nB" and not "A\r\nB\r\n".
                kody = kody.Substring(0, kody.Length - 2);
            }
            return kody;
        }

        /// <summary>
        /// Extracts a quantity from a 13-character EAN with one of the listed prefixes. Any other
        /// length or prefix gives 0.
        /// </summary>
        public decimal IloscZEAN
        {
            get
            {
                decimal ilosc = 0;
                if (eAN.Length != 13)
                {
                    return ilosc;
                }

                if ((eAN.StartsWith("21")) || (eAN.StartsWith("25")) || (eAN.StartsWith("27")) || (eAN.StartsWith("28")) || (eAN.StartsWith("29")))
                {
                    // Five digits starting at index 7, divided by 1000. For "2512345012345" the
                    // digits are "01234", giving 1.234. Non-digits there make int.Parse throw out
                    // of the getter.
                    ilosc = Convert.ToDecimal(int.Parse(eAN.Substring(7, 5))) / 1000;
                }
                return ilosc;

            }
        }

        /// <summary>
        /// Unit text for labels: empty when jm is empty, "kg" for "A.WA" in any letter case, and jm
        /// unchanged otherwise.
        /// </summary>
        public string JMDoEtykiety
        {
            get
            {
                if (jm == "")
                {
                    return "";
                }
                else if (jm.ToUpper() == "A.WA")
                {
                    return "kg";
                }
                else
                {
                    return jm;
                }
            }
        }

        /// <summary>
        /// Like JMDoEtykiety, but every unit other than "A.WA" is shown as "szt.".
        /// </summary>
        public string JMDoEtykietySolo
        {
            get
            {
                if (jm == "")
                {
                    return "";
                }
                else if (jm.ToUpper() == "A.WA")
                {
                    return "kg";
                }
                else
                {
                    return "szt.";
                }
            }
        }

        /// <summary>
        /// Returns the same text as JMDoEtykiety for every jm.
        /// </summary>
        public string JMDolna
        {
            get
            {
                if (jm == "")
                {
                    return "";
                }
                else if (jm.ToUpper() == "A.WA")
                {
                    return "kg";
                }
                else
                {
                    return jm;
                }
            }
        }

        /// <summary>
        /// altjm wins whenever it is non-empty. Otherwise "A.WA" maps to "kg", "op." (exact case)
        /// stays "op.", and any other non-empty jm becomes "szt.".
        /// </summary>
        public string JMGorna
        {
            get
            {
                if (altjm != "")
                {
                    return altjm;
                }
                if (jm == "")
                {
                    return "";
                }
                else if (jm.ToUpper() == "A.WA")
                {
                    return "kg";
                }
                else if (jm == "op.")
                {
                    return "op.";
                }
                else
                {
                    return "szt.";
                }
            }
        }
        /// <summary>
        /// Translates _zarzad into a short label: 3 gives "Reappro", 2 gives "St.Mag.", and 0 or
        /// any other value gives an empty string.
        /// </summary>
        public string Zarzad
        {
            get
            {
                if (_zarzad == 0)
                {
                    return "";
                }
                else if (_zarzad == 3)
                {
                    return "Reappro";
                }
                else if (_zarzad == 2)
                {
                    return "St.Mag.";
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Text for printouts: the brand when it is set, otherwise the supplier name cut to its
        /// first 30 characters.
        /// </summary>
        public string MarkaNaWydruk
        {
            get
            {
                // This reads the marka field, not the Marka property, so any "^" characters are
                // kept in the printed text.
                if (marka != "")
                {
                    return marka;
                }
                string markaDostawcy = dostawca;
                if (markaDostawcy.Length > 30)
                {
                    markaDostawcy = markaDostawcy.Substring(0, 30);
                }
                return markaDostawcy;
            }
        }
        /// <summary>
        /// Margin as a percentage of the gross sale price: the sale price without VAT, minus the
        /// purchase price, divided by the gross price. A sale price of 0 divides by zero, which is
        /// caught, so it returns 0.
        /// </summary>
        public decimal MarzaDynamiczna
        {
            get
            {
                try
                {
                    decimal bt = 0;
                    // This local hides the public field cn; the calculation uses cenaSprzedazy,
                    // not the field.
                    decimal cn = 0;
                    try
                    {
                        bt = cenaZakupu;
                    }
                    catch
                    {
                        try
                        {
                            bt = Convert.ToDecimal(cenaZakupu);
                        }
                        catch
                        {
                            try
                            {
                                bt = cenaZakupu;
                            }
                            catch
                            {

                            }
                        }
                    }
                    try
                    {
                        cn = cenaSprzedazy;
                    }
                    catch
                    {
                        try
                        {
                            cn = Convert.ToDecimal(cenaSprzedazy);
                        }
                        catch
                        {
                            try
                            {
                                cn = cenaSprzedazy;
                            }
                            catch
                            {

                            }
                        }
                    }
                    // Example: sale price 123, VAT 23, purchase 80. 123 / 1.23 = 100, and (100 −
                    // 80) / 123 × 100 ≈ 16.26.
                    return 100M * ((((cn / (((decimal)(100 + vat)) / 100.0M)) - bt) / cn));
                }
                catch
                {
                    return 0.0M;
                }

            }
        }


        /// <summary>
        /// Margin as a percentage of the gross sale price, but VAT is added to the purchase price
        /// instead of removed from the sale price. A sale price of 0 gives 0 through the catch.
        /// </summary>
        public decimal MarzaDynamicznaNowa
        {
            get
            {
                try
                {
                    decimal bt = 0;
                    decimal cn = 0;
                    try
                    {
                        bt = cenaZakupu;
                    }
                    catch
                    {
                        try
                        {
                            bt = Convert.ToDecimal(cenaZakupu);
                        }
                        catch
                        {
                            try
                            {
                                bt = cenaZakupu;
                            }
                            catch
                            {

                            }
                        }
                    }
                    try
                    {
                        cn = cenaSprzedazy;
                    }
                    catch
                    {
                        try
                        {
                            cn = Convert.ToDecimal(cenaSprzedazy);
                        }
                        catch
                        {
                            try
                            {
                                cn = cenaSprzedazy;
                            }
                            catch
                            {

                            }
                        }
                    }
                    // Example: purchase 80, VAT 23, sale 123. bn = 98.4, mb = 24.6, and 24.6 / 123
                    // × 100 = 20.
                    decimal stawka = (100.0M + vat) / 100.0M;
                    decimal bn = (bt * stawka);
                    decimal mb = cn - bn;
                    return 100.0M * mb / cn;
                }
                catch
                {
                    return 0.0M;
                }
            }
        }
        /// <summary>
        /// Builds a shelf summary from ppolki and iface in towary: the iface value, the ppolki
        /// value, how much more fits on the shelf and how many COLI packs that is. It returns an
        /// empty string when ppolki is 0, no row exists or anything fails.
        /// </summary>
        public string FaceInfo
        {
            get
            {
                string face = "";
                try
                {
                    // Matching on EAN or ITM8 can return several rows; only the first one read is
                    // used.
                    SQLiteCommand cmdd = new SQLiteCommand("SELECT ppolki,iface FROM towary WHERE ean=@ean OR itm8=@itm8", Program.SqlConnTowary);
                    cmdd.Parameters.AddWithValue("@ean", EAN);
                    cmdd.Parameters.AddWithValue("@itm8", ITM8);
                    SQLiteDataReader drs = cmdd.ExecuteReader();
                    try
                    {
                        if (drs.Read())
                        {
                            int poj = drs.GetInt32(0);
                            int face_temp = drs.GetInt32(1);
                            if (poj != 0)
                            {
                                // The free space is ppolki minus current stock, never below zero.
                                decimal maxi = poj - StanMag;
                                if (maxi < 0)
                                {
                                    maxi = 0;
                                }
                                // Whole packs that fit: ppolki 24, stock 10 and COLI "6" give 14
                                // free, and 14 / 6 rounds down to 2. A COLI of "0" divides by zero
                                // and the summary becomes empty.
                                int ile_faca = (int)Math.Floor(maxi / System.Convert.ToInt32(COLI));
                                if (ile_faca < 0)
                                {
                                    ile_faca = 0;
                                }
                                // "#.##" turns zero into an empty string, hence the explicit "0".
                                // Example output: "F:3  POJ:24 MAX:14 (2)".
                                face = "F:" + face_temp.ToString().PadRight(2, ' ') + " POJ:" + poj.ToString().PadRight(2, ' ') + " MAX:" + (maxi == 0 ? "0" : maxi.ToString("#.##")) + " (" + ile_faca.ToString() + ")";
                            }

                        }
                    }
                    catch
                    {
                        face = "";
                    }
                    if (drs != null)
                    {
                        if (!drs.IsClosed)
                        {
                            drs.Close();
                        }
                        drs.Dispose();
                    }
                }
                catch
                {
                }
                return face;
            }
        }
        /// <summary>
        /// Combines the values loaded by UzupelnijDodatkowe into one line, for example "MIN:2
        /// MAX:10 OPT:6 note".
        /// </summary>
        public string InfoDodatkowe
        {
            get
            {
                return "MIN:" + IloscMin.ToString("0.##") + " MAX:" + IloscMax.ToString("0.##") + " OPT:" + IloscOpt.ToString("0.##") + " " + IlosciOpis;
            }
        }

        /// <summary>
        /// True only when the first towary row matching EAN or ITM8 has wplanogramie equal to 1. No
        /// row or an unreadable value gives false.
        /// </summary>
        public bool WPlanogramie
        {
            get
            {
                bool ret = false;
                try
                {
                    SQLiteCommand cmdd = new SQLiteCommand("SELECT wplanogramie FROM towary WHERE ean=@ean OR itm8=@itm8", Program.SqlConnTowary);
                    cmdd.Parameters.AddWithValue("@ean", EAN);
                    cmdd.Parameters.AddWithValue("@itm8", ITM8);
                    SQLiteDataReader drs = cmdd.ExecuteReader();
                    try
                    {
                        if (drs.Read())
                        {
                            ret = (drs.GetInt32(0) == 1);
                        }
                    }
                    catch
                    {
                        ret = false;
                    }
                    if (drs != null)
                    {
                        if (!drs.IsClosed)
                        {
                            drs.Close();
                        }
                        drs.Dispose();
                    }
                }
                catch
                {
                }
                return ret;
            }
        }


        public string EAN
        {
            get { return eAN; }
            set { eAN = value; }
        }
        /// <summary>
        /// Returns an empty string when the second code equals the main one, so an identical
        /// duplicate is not shown twice.
        /// </summary>
        public string EAN2
        {
            get
            {
                if (eAN == eAN2)
                {
                    return "";
                }
                else
                {
                    return eAN2;
                }
            }
            set { eAN2 = value; }
        }

        /// <summary>
        /// True when pomaranczowe has any row matching this EAN or ITM8. A failed query counts as
        /// false.
        /// </summary>
        public bool IsOrange
        {
            get
            {
                int orange = 0;
                // COUNT(*) always returns exactly one row, so LIMIT 1 does not change the result;
                // any count above 0 means at least one match.
                SQLiteCommand comm = new SQLiteCommand("SELECT COUNT(*) from pomaranczowe WHERE ean=@ean OR itm8=@itm8 LIMIT 1", Program.SqlConnTowary);
                comm.Parameters.AddWithValue("@ean", EAN);
                comm.Parameters.AddWithValue("@itm8", ITM8);
                try
                {
                    orange = Convert.ToInt32(comm.ExecuteScalar());
                }
                catch
                {

                }
                comm.Dispose();
                return (orange > 0);

            }
        }

        /// <summary>
        /// Looks up a name in nomenklatury, but only for a nom that is six characters once spaces
        /// are removed and that starts with "70". Anything else returns an empty string.
        /// </summary>
        public string KrajPochodzenia
        {
            get
            {
                string kraj = "";
                if (nom == "")
                {
                    return "";
                }
                // The length check ignores spaces, so "70 12 34" passes, and the spaces are also
                // removed from the value bound to the query.
                if (nom.Replace(" ", "").Length != 6)
                {
                    return "";
                }
                if (!nom.StartsWith("70"))
                {
                    return "";
                }
                SQLiteCommand cmd = new SQLiteCommand("SELECT nazwa from nomenklatury WHERE nom=@nom", Program.SqlConnTowary);
                cmd.Parameters.AddWithValue("@nom", nom.Replace(" ", ""));
                try
                {
                    // With no row ExecuteScalar returns null, ToString throws, and the catch
                    // leaves kraj empty.
                    kraj = cmd.ExecuteScalar().ToString();
                }
                catch
                {

                }
                cmd.Dispose();
                return kraj;
            }
        }

        /// <summary>
        /// True when zolte has a row matching this EAN or ITM8. Errors leave the count at 0, which
        /// gives false.
        /// </summary>
        public bool IsYellow
        {
            get
            {
                int yellow = 0;
                SQLiteCommand comm = new SQLiteCommand("SELECT COUNT(*) from zolte WHERE ean=@ean OR itm8=@itm8 Limit 1", Program.SqlConnTowary);
                comm.Parameters.AddWithValue("@ean", EAN);
                comm.Parameters.AddWithValue("@itm8", ITM8);
                try
                {
                    yellow = Convert.ToInt32(comm.ExecuteScalar());
                }
                catch
                {

                }
                comm.Dispose();
                return (yellow > 0);

            }
        }

        /// <summary>
        /// True when toptanio has a row matching this EAN or ITM8. The query runs on every read of
        /// the property.
        /// </summary>
        public bool IsTopTanio
        {
            get
            {
                int toptanio = 0;
                SQLiteCommand comm = new SQLiteCommand("SELECT COUNT(*) from toptanio WHERE ean=@ean OR itm8=@itm8 LIMIT 1", Program.SqlConnTowary);
                comm.Parameters.AddWithValue("@ean", EAN);
                comm.Parameters.AddWithValue("@itm8", ITM8);
                try
                {
                    toptanio = Convert.ToInt32(comm.ExecuteScalar());
                }
                catch
                {

                }
                comm.Dispose();
                return (toptanio > 0);

            }
        }

        /// <summary>
        /// True when nowosci has a row matching this EAN or ITM8. This one is not gated by a
        /// Program flag, unlike IsListaNowosci.
        /// </summary>
        public bool IsNowosci
        {
            get
            {
                int nowosci = 0;
                SQLiteCommand comm = new SQLiteCommand("SELECT COUNT(*) from nowosci WHERE ean=@ean OR itm8=@itm8 LIMIT 1", Program.SqlConnTowary);
                comm.Parameters.AddWithValue("@ean", EAN);
                comm.Parameters.AddWithValue("@itm8", ITM8);
                try
                {
                    nowosci = Convert.ToInt32(comm.ExecuteScalar());
                }
                catch
                {

                }
                comm.Dispose();
                return (nowosci > 0);

            }
        }

        /// <summary>
        /// True when minicenka has a row matching this EAN or ITM8. Query errors are treated as no
        /// match.
        /// </summary>
        public bool IsMiniCenka
        {
            get
            {
                int minicenka = 0;
                SQLiteCommand comm = new SQLiteCommand("SELECT COUNT(*) from minicenka WHERE ean=@ean OR itm8=@itm8 LIMIT 1", Program.SqlConnTowary);
                comm.Parameters.AddWithValue("@ean", EAN);
                comm.Parameters.AddWithValue("@itm8", ITM8);
                try
                {
                    minicenka = Convert.ToInt32(comm.ExecuteScalar());
                }
                catch
                {

                }
                comm.Dispose();
                return (minicenka > 0);

            }
        }

        /// <summary>
        /// Deposit amount from the first kaucje row matching EAN or ITM8. No row gives 0 through
        /// Convert.ToDecimal(null), and a non-numeric value also gives 0 through the catch.
        /// </summary>
        public decimal Kaucja
        {
            get
            {
                decimal kaucja = 0;
                SQLiteCommand comm = new SQLiteCommand("SELECT kwota from kaucje WHERE ean=@ean OR itm8=@itm8 LIMIT 1", Program.SqlConnTowary);
                comm.Parameters.AddWithValue("@ean", EAN);
                comm.Parameters.AddWithValue("@itm8", ITM8);
                try
                {
                    kaucja = Convert.ToDecimal(comm.ExecuteScalar());
                }
                catch
                {

                }
                comm.Dispose();
                return kaucja;

            }
        }

        /// <summary>
        /// New price from the first cieszycenka row matching EAN or ITM8, because ExecuteScalar
        /// returns only the first column of the first row. It returns 0 when there is no row.
        /// </summary>
        public decimal CenaCieszyCenka
        {
            get
            {
                decimal cena = 0;
                SQLiteCommand comm = new SQLiteCommand("SELECT nowacena from cieszycenka WHERE ean=@ean OR itm8=@itm8", Program.SqlConnTowary);
                comm.Parameters.AddWithValue("@ean", EAN);
                comm.Parameters.AddWithValue("@itm8", ITM8);
                try
                {
                    cena = Convert.ToDecimal(comm.ExecuteScalar());
                }
                catch
                {

                }
                comm.Dispose();
                return cena;

            }
        }

        /// <summary>
        /// True when nowanizszacena has a row matching this EAN or ITM8. The query runs on every
        /// read.
        /// </summary>
        public bool IsNowaNizszaCena
        {
            get
            {
                int nnc = 0;
                SQLiteCommand comm = new SQLiteCommand("SELECT COUNT(*) from nowanizszacena WHERE ean=@ean OR itm8=@itm8 LIMIT 1", Program.SqlConnTowary);
                comm.Parameters.AddWithValue("@ean", EAN);
                comm.Parameters.AddWithValue("@itm8", ITM8);
                try
                {
                    nnc = Convert.ToInt32(comm.ExecuteScalar());
                }
                catch
                {

                }
                comm.Dispose();
                return (nnc > 0);

            }
        }

        /// <summary>
        /// Returns false without querying when Program.JestListaInterTanio is off. Otherwise it
        /// reads the stored ean of the first matching cieszycenka row.
        /// </summary>
        public bool IsCieszyCenka
        {
            get
            {
                if (!Program.JestListaInterTanio)
                {
                    return false;
                }
                long ctr = 0;
                SQLiteCommand comm = new SQLiteCommand("SELECT ean from cieszycenka WHERE ean=@ean OR itm8=@itm8 LIMIT 1", Program.SqlConnTowary);
                comm.Parameters.AddWithValue("@ean", EAN);
                comm.Parameters.AddWithValue("@itm8", ITM8);
                try
                {
                    // The stored ean must convert to a positive Int64. No row gives 0, and text
                    // that is not a number throws and is caught, so both cases return false.
                    ctr = Convert.ToInt64(comm.ExecuteScalar());
                }
                catch
                {

                }
                comm.Dispose();
                return (ctr > 0);

            }
        }

        /// <summary>
        /// Returns false without querying when Program.JestListaTop is off. Otherwise it is true
        /// when the first matching lista_top row has an ean that converts to a positive number.
        /// </summary>
        public bool IsListaTop
        {
            get
            {
                if (!Program.JestListaTop)
                {
                    return false;
                }
                long ltop = 0;
                SQLiteCommand comm = new SQLiteCommand("SELECT ean from lista_top WHERE ean=@ean OR itm8=@itm8 LIMIT 1", Program.SqlConnTowary);
                comm.Parameters.AddWithValue("@ean", EAN);
                comm.Parameters.AddWithValue("@itm8", ITM8);
                try
                {
                    ltop = Convert.ToInt64(comm.ExecuteScalar());
                }
                catch
                {

                }
                comm.Dispose();
                return (ltop > 0);

            }
        }

        /// <summary>
        /// Same check as IsListaTop, against lista_cadencier, gated by Program.JestListaCadencier.
        /// </summary>
        public bool IsListaCadencier
        {
            get
            {
                if (!Program.JestListaCadencier)
                {
                    return false;
                }
                long cad = 0;
                SQLiteCommand comm = new SQLiteCommand("SELECT ean from lista_cadencier WHERE ean=@ean OR itm8=@itm8 LIMIT 1", Program.SqlConnTowary);
                comm.Parameters.AddWithValue("@ean", EAN);
                comm.Parameters.AddWithValue("@itm8", ITM8);
                try
                {
                    cad = Convert.ToInt64(comm.ExecuteScalar());
                }
                catch
                {

                }
                comm.Dispose();
                return (cad > 0);

            }
        }

        /// <summary>
        /// Same check as IsListaTop, against lista_nowosci, gated by Program.JestListaNowosci.
        /// </summary>
        public bool IsListaNowosci
        {
            get
            {
                if (!Program.JestListaNowosci)
                {
                    return false;
                }
                long nwscl = 0;
                SQLiteCommand comm = new SQLiteCommand("SELECT ean from lista_nowosci WHERE ean=@ean OR itm8=@itm8 LIMIT 1", Program.SqlConnTowary);
                comm.Parameters.AddWithValue("@ean", EAN);
                comm.Parameters.AddWithValue("@itm8", ITM8);
                try
                {
                    nwscl = Convert.ToInt64(comm.ExecuteScalar());
                }
                catch
                {

                }
                comm.Dispose();
                return (nwscl > 0);

            }
        }


        /// <summary>
        /// Returns false without querying when Program.JestListaNajtanszywKategorii is off. Unlike
        /// the other list checks, it matches on ITM8 only.
        /// </summary>
        public bool IsNajtanwszyWKategorii
        {
            get
            {
                if (!Program.JestListaNajtanszywKategorii)
                {
                    return false;
                }
                long nk = 0;
                // The value of itm8+ean from the first matching row must convert to a positive
                // Int64. A NULL or a result that cannot be converted leaves nk at 0, giving false.
                SQLiteCommand comm = new SQLiteCommand("SELECT itm8+ean from lista_nk WHERE itm8=@itm8 LIMIT 1", Program.SqlConnTowary);
                comm.Parameters.AddWithValue("@itm8", ITM8);
                try
                {
                    nk = Convert.ToInt64(comm.ExecuteScalar());
                }
                catch
                {

                }
                comm.Dispose();
                return (nk > 0);

            }
        }

        /// <summary>
        /// Returns iface from the first towary row matching EAN or ITM8, or 0 when there is no row
        /// or any step fails.
        /// </summary>
        public int FaceLiczba
        {
            get
            {
                int face = 0;

                try
                {
                    SQLiteCommand cmdd = new SQLiteCommand("SELECT ppolki,iface FROM towary WHERE ean=@ean OR itm8=@itm8", Program.SqlConnTowary);
                    cmdd.Parameters.AddWithValue("@ean", EAN);
                    cmdd.Parameters.AddWithValue("@itm8", ITM8);
                    SQLiteDataReader drs = null;
                    try
                    {
                        // If ExecuteReader throws, drs stays null, the Read below throws, and the
                        // catch sets the result to 0.
                        drs = cmdd.ExecuteReader();
                    }
                    catch
                    {

                    }
                    try
                    {
                        // Only column 1 (iface) is used; ppolki is selected but not read here.
                        if (drs.Read())
                        {
                            face = drs.GetInt32(1);

                        }
                    }
                    catch
                    {
                        face = 0;
                    }
                    if (drs != null)
                    {
                        if (!drs.IsClosed)
                        {
                            drs.Close();
                        }
                        drs.Dispose();
                    }
                }
                catch
                {
                }
                return face;
            }
        }
        /// <summary>
        /// COLI as an int, or 0 when it is empty or not a whole number, such as "6.0" or "abc".
        /// </summary>
        public int IlewCOLI
        {
            get
            {
                try
                {
                    return int.Parse(COLI);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public string Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }
        }
        public decimal CenaSprzedazy
        {
            get { return cenaSprzedazy; }
            set { cenaSprzedazy = value; }
        }

        /// <summary>
        /// Price per unit of measure: the sale price divided by przelicznik, with a dot as the
        /// decimal separator. It returns an empty string when jm is empty or przelicznik is 0.
        /// </summary>
        public string CenaZaJM_Napis
        {
            get
            {
                if (jm == "")
                {
                    return "";
                }
                try
                {
                    string msg = "CENA ZA " + JMDoEtykiety + "=";
                    // Example: sale price 5.00, przelicznik 0.5 and jm "A.WA" give "CENA ZA
                    // kg=10.00".
                    decimal cn = CenaSprzedazy / przelicznik;
                    msg += cn.ToString("0.00").Replace(",", ".");
                    return msg;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Stock coverage in days as stock divided by rotation, times 7. It returns an empty string
        /// when Parametry.PokazZapas is off, rotation is 0 or the result is 0.
        /// </summary>
        public string Zapas
        {
            get
            {
                string zapas = "";
                if (!Parametry.PokazZapas)
                {
                    return zapas;
                }

                decimal tydzien = 0;

                try
                {
                    if (rotacja != 0)
                    {
                        // Example: stock 30 and rotation 10 give 30 / 10 × 7 = 21, shown as "
                        // Zapas:21". A result of 0.5 is cut down to " Zapas:0".
                        tydzien = (StanMag / Rotacja) * 7;
                    }
                }
                catch
                {

                }
                if (tydzien == 0)
                {
                    return "";
                }
                zapas = " Zapas:" + ((int)tydzien).ToString();
                return zapas;
            }
        }



        public decimal Stan2
        {
            get { return stan2; }
            set { stan2 = value; }
        }

        public decimal Roznica
        {
            get { return roznica; }
            set { roznica = value; }
        }

        /// <summary>
        /// Stock minus the difference, computed on each read and never stored.
        /// </summary>
        public decimal StanNowe
        {
            get { return decimal.Subtract(stanMag, roznica); }
        }

        public decimal StanMag
        {
            get { return stanMag; }
            set { stanMag = value; }
        }

        public decimal Rotacja
        {
            get { return rotacja; }
            set { rotacja = value; }
        }

        public decimal RotacjaSiec
        {
            get { return rotacjasiec; }
            set { rotacjasiec = value; }
        }

        /// <summary>
        /// Empty for zero or negative values. Otherwise the value follows " »", so 3.5 becomes "
        /// »3.5".
        /// </summary>
        public string RotacjaSiecString
        {
            get
            {
                if (rotacjasiec <= 0)
                {
                    return "";
                }
                return " »" + rotacjasiec.ToString("0.##");
            }
        }
        public string COLI
        {
            get { return cOLI; }
            set { cOLI = value; }
        }
        /// <summary>
        /// The getter drops every "^" from the stored brand; the setter stores the value unchanged.
        /// </summary>
        public string Marka
        {
            get { return marka.Replace("^", ""); }
            set { marka = value; }
        }
        public decimal CenaZakupu
        {
            get { return cenaZakupu; }
            set { cenaZakupu = value; }
        }
        public string ITM8
        {
            get { return iTM8; }
            set { iTM8 = value; }
        }
        public bool Found
        {
            get { return found; }
            set { found = value; }
        }

        /// <summary>
        /// Example: vat 23 gives " V:23%".
        /// </summary>
        public string VatString
        {
            get
            {
                return " V:" + vat.ToString() + "%";
            }
        }

        public decimal CenaZakupuCADENCIER
        {
            get { return cenaZakupuCADENCIER; }
            set { cenaZakupuCADENCIER = value; }
        }

        /// <summary>
        /// True for any non-zero value, including a negative one.
        /// </summary>
        public bool JestwCADENCIER
        {
            get
            {
                return (cenaZakupuCADENCIER != 0);
            }
        }

    }

}
