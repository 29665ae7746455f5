/*
 * Main menu window of the price checker. It starts the modules the user picks and keeps a status
 * bar with two indicators: one for the price-change monitor and one for how fresh the imported
 * data is. On Load the form sets up the window and may start the monitor on a background worker.
 * On Shown it checks data freshness, then a background thread runs the licence and activation
 * calls, the version check and the MEA leaflet checks, and these touch controls only through
 * Invoke. The settings button re-applies everything the settings dialog may have changed. State is
 * shared through the static Parametry, Program and MonitorZmian members, which other windows also
 * read.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing;
using System.Text;
using System.Net;
using System.Collections.Specialized;
using Transmisja;
using System.Collections.Generic;
using PriceChecker;
using PriceChecker.Okna.API;

namespace Transmisja
{
    public partial class WyborZadania : Form
    {
        #region AlertNoweMea

        /// <summary>
        /// Collects the numbers of MEA leaflets whose send deadline is today and shows a tray
        /// balloon and a blinking label when there are any. Numbers come from the local mea
        /// database and from the API list. It is called at the end of CheckNoweMEA, from the Shown
        /// thread or the UI thread, so every control change goes through Invoke. Any exception is
        /// swallowed, which leaves the label as it was.
        /// </summary>
        private void CheckNoweMEADzisiaj()
        {
            //tutaj sprawdzanie czy komunikat już nie był wcześniej wyświetlany
            if (Parametry.DismissMeaAlert == DateTime.Today.Date)
                return;

            try
            {
                Cursor.Current = Cursors.Default;
                DateTime dTo = DateTime.Today.Date;
                // The window covers today: from 00:00 up to 10 seconds before the next midnight,
                // which is 23:59:50. The query uses >= for the start and < for the end.
                DateTime dDo = dTo.AddDays(1).AddSeconds(-10);

                SQLiteCommand cmd = new SQLiteCommand("", Program.SqlConnMEA);
                // Only leaflets not yet sent (data_sent IS NULL) whose rezerwacja_do falls inside
                // today's window are picked up from the gazetki table.
                cmd.CommandText = "SELECT numer from " + "gazetki where data_sent IS NULL" + " AND rezerwacja_do>=@d1" + " AND rezerwacja_do<@d2";
                cmd.Parameters.AddWithValue("@d1", dTo);
                cmd.Parameters.AddWithValue("@d2", dDo);
                List<string> do_wyslania = new Jalvezo.JalvezoSQLite().FillListOfString(cmd, 0, true);
                cmd.Dispose();
 
                //pobranie listy aktualnych gazetek MEA i dodanie z listy tych z dzisiejszym terminem wysyłki jeżeli mamy do nich dostęp
                try
                {
                    // This inner try keeps an API failure, such as no network, no token or a parse
                    // error, from discarding the list already read from the database.
                    ClassApiToken api = new ClassApiToken();
                    // Look-ahead of 14 days, sent to the server as the "day" field by GetLista.
                    int iledni = 14;
                    api.Load();
                    // A saved token is tried first with Load; Connect is called only when that
                    // token is not authorized. Unlike CheckNoweMEA, this path does not first check
                    // that the API keys are set.
                    if (!api.Authorized)
                        api.Connect();
                    if (api.Authorized)
                    {
                        ClassApiListaMEA api_lista = GetLista(iledni, api.token, api.PDV);
                        if (api_lista.Powodzenie)
                        {
                            foreach (DataRow dr in api_lista.TabelaMozliweDoRezerwacji.Rows)
                            {
                                // A row is added only when all of these hold: its rezerwacja_do
                                // equals today's midnight exactly (a time part other than 00:00
                                // does not match), telnoren and zamowienie are "0", sent is empty,
                                // and its number is not already in the list. The last check keeps
                                // a leaflet found in both sources from showing twice.
                                if (Convert.ToDateTime(dr["rezerwacja_do"]) == DateTime.Today && dr["telnoren"].ToString() == "0" && dr["zamowienie"].ToString() == "0" && dr["sent"].ToString() == "" && do_wyslania.IndexOf(dr["numer"].ToString()) == -1)
                                    do_wyslania.Add(dr["numer"].ToString());
                            }
                        }
                    }
                }
                catch { }


                // A null list and an empty list have the same result: the deadline label is reset
                // to white, hidden, and its blink timer stopped.
                if (do_wyslania != null)
                {
                    if (do_wyslania.Count > 0)
                        this.Invoke(new MethodInvoker(delegate ()
                        {
                            // Numbers are joined one per line for the balloon text, e.g. two
                            // leaflets give "A\nB\n".
                            string numery = "";
                            foreach (string numer in do_wyslania)
                            {
                                numery += numer + "\n";
                            }
                            // The new icon is kept in notifyIcon2 so the click handler and
                            // FormClosing can hide it.
                            notifyIcon2 = new NotifyIcon();
                            // Clicking the tray icon or the balloon both go to notifyIcon2_Click,
                            // which records today's dismissal and saves the parameters.
                            notifyIcon2.Click += new EventHandler(notifyIcon2_Click);
                            notifyIcon2.BalloonTipClicked += new EventHandler(notifyIcon2_Click);
                            notifyIcon2.BalloonTipShown += new EventHandler(notifyIcon_BalloonTipShown2);

                            notifyIcon2.Visible = true;
                            notifyIcon2.Icon = global::PriceChecker.Properties.Resources.barcode;
                            // The balloon is requested for 5000 ms.
                            notifyIcon2.ShowBalloonTip(5000, "Termin wysłania MEA", "Dziś upływa termin wysłania MEA:\n" + numery + "\nKliknij tutaj, żeby wyłączyć powiadomienie", ToolTipIcon.Info);

                            // The label starts red, and timer3_Tick then swaps it between red and
                            // white to make it blink.
                            labelTerminWyslaniaMea.ForeColor = System.Drawing.Color.Red;
                            timer3.Enabled = true;
                            labelTerminWyslaniaMea.Visible = true;
                        }));
                    else
                        this.Invoke(new MethodInvoker(delegate ()
                        {
                            labelTerminWyslaniaMea.ForeColor = System.Drawing.Color.White;
                            timer3.Enabled = false;
                            labelTerminWyslaniaMea.Visible = false;
                        }));
                }
                else
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        labelTerminWyslaniaMea.ForeColor = System.Drawing.Color.White;
                        timer3.Enabled = false;
                        labelTerminWyslaniaMea.Visible = false;
                    }));

            }
            catch { }
        }
        #endregion


        #region NAGLOWEK

        /// <summary>
        /// Asks the server for an activation code for Program.FirmaIdentyfikator. A non-empty reply
        /// is taken as the code: demo mode is turned off and the code is stored in the first empty
        /// slot among ZamawiaczKod to ZamawiaczKod5. It is called only from GetLicence, which may
        /// run on the Shown thread, so the settings and the demo label are changed inside Invoke.
        /// </summary>
        private void GetActivationCode()
        {
            string responseString = "";
            string URL = Parametry.AppWWW + "/pricechecker_fc/get_code.php";
            WebClient webClient = new WebClient();
            NetworkCredential netCred = new NetworkCredential("pricechecker_fc", "<password>");
            webClient.Credentials = netCred;
            NameValueCollection formData = new NameValueCollection();
            try
            {
                formData["appid"] = Program.FirmaIdentyfikator;

                byte[] responseArray = webClient.UploadValues(URL, formData);
                // Any network error is swallowed and leaves responseString empty, so the method
                // then changes nothing. Trailing whitespace is trimmed before the reply is used as
                // a code.
                responseString = System.Text.Encoding.UTF8.GetString(responseArray).TrimEnd();
            }
            catch (Exception) { }

            if (responseString != "")
            {
                // Demo mode is cleared as soon as a reply arrives, even when all five slots are
                // already filled and the code is not stored.
                Program.DemoZamawiacz = false;
                this.Invoke(new MethodInvoker(() =>
                {
                    try
                    {
                        labelDemo.Visible = Program.DemoZamawiacz;

                        // Codes fill the slots in order. For example, with ZamawiaczKod and
                        // ZamawiaczKod2 set, the reply goes into ZamawiaczKod3. When all five are
                        // set, nothing is saved and the server is not notified from here.
                        if (Parametry.ZamawiaczKod == "")
                        {
                            Parametry.ZamawiaczKod = responseString;
                            Parametry.SaveParameters();
                            // Parameters are saved before Poinformuj runs, because Poinformuj
                            // reads the slots to work out the station number it reports.
                            Poinformuj();
                        }
                        else
                            if (Parametry.ZamawiaczKod2 == "")
                        {
                            Parametry.ZamawiaczKod2 = responseString;
                            Parametry.SaveParameters();
                            Poinformuj();
                        }
                        else
                                if (Parametry.ZamawiaczKod3 == "")
                        {
                            Parametry.ZamawiaczKod3 = responseString;
                            Parametry.SaveParameters();
                            Poinformuj();
                        }
                        else
                                    if (Parametry.ZamawiaczKod4 == "")
                        {
                            Parametry.ZamawiaczKod4 = responseString;
                            Parametry.SaveParameters();
                            Poinformuj();
                        }
                        else
                                        if (Parametry.ZamawiaczKod5 == "")
                        {
                            Parametry.ZamawiaczKod5 = responseString;
                            Parametry.SaveParameters();
                            Poinformuj();
                        }
                    }
                    catch { }
                }));
            }

        }

        /// <summary>
        /// Downloads the list of MEA leaflets for the shop from the MEA API and parses it into a
        /// ClassApiListaMEA. If the request or the parse throws, a fresh token is fetched with
        /// ClassApiToken.Connect and the request is sent exactly once more. The same object is
        /// returned in every case, so callers must check Powodzenie before reading its tables.
        /// </summary>
        public ClassApiListaMEA GetLista(int ile_dni, string token, string pdv)
        {
            ClassApiListaMEA lista = new ClassApiListaMEA();
            WebClient webClient = new WebClient();
            NameValueCollection formData = new NameValueCollection();
            formData["appKEY"] = "<app-key>";
            // The shop number goes through Int32.Parse, which drops leading zeros, e.g. "02345" is
            // sent as "2345". This line is outside the try, so a non-numeric pdv throws to the
            // caller; both callers in this form wrap the call in try.
            formData["shopID"] = Int32.Parse(pdv).ToString();
            formData["day"] = ile_dni.ToString();
            formData["token"] = token;
            webClient.Encoding = System.Text.Encoding.UTF8;
            string URL = Parametry.MeaApiWWW + "/mea/";

            string backnarazieshortcode = "";
            string blad = "";
            try
            {
                // Fields are posted as form values, and the UTF-8 reply is trimmed before parsing.
                byte[] responseArray = webClient.UploadValues(URL, "POST", formData);
                backnarazieshortcode = System.Text.Encoding.UTF8.GetString(responseArray).TrimEnd();
                lista.Parse(backnarazieshortcode);
            }
            catch (Exception ex) { blad = ex.Message; }

            // blad is non-empty only when the first attempt threw; that is the only case that
            // leads to the retry with a new token.
            if (blad != "")
            {//zabezpieczenie gdyby cos zepsulo sprawdzanie jezeli tokena byla to uzyskujemy nowego
                ClassApiToken api = new ClassApiToken();
                api.Connect();

                // Only the token field is replaced; the app key, shop and day fields are reused as
                // they were.
                formData["token"] = api.token;
                try
                {
                    byte[] responseArray = webClient.UploadValues(URL, "POST", formData);
                    backnarazieshortcode = System.Text.Encoding.UTF8.GetString(responseArray).TrimEnd();
                    lista.Parse(backnarazieshortcode);
                }
                catch (Exception ex) { blad = ex.Message; }
            }

            return lista;
        }

        /// <summary>
        /// Accepts a shop number of exactly five characters whose integer value lies between 2000
        /// and 9999. Examples: "02345" gives 2345 and passes; "12345" gives 12345 and fails the
        /// range; "01999" gives 1999 and fails; "0ab12" fails to parse.
        /// </summary>
        private bool PdvIsValid(string tekst)
        {
            if (tekst == "") return false;
            if (tekst.Length != 5) return false;
            int tmppdv = 0;
            try
            {
                tmppdv = Int32.Parse(tekst);
            }
            catch { return false; }
            if (tmppdv > 9999 || tmppdv < 2000) return false;
            return true;
        }
        #endregion

        #region TUTORIAL
        /// <summary>
        /// Downloads the list of online tutorials and returns it as a table with columns nr, tytul,
        /// link and opis for linkLabel9_Click. If the download itself fails, the outer catch
        /// returns the table with no message. Only when the download succeeds but yields no usable
        /// row is the "could not connect" message shown.
        /// </summary>
        private DataTable GetTutoriale()
        {
            DataTable dt = new DataTable();
            dt.TableName = "vtoffline";

            try
            {

                string WWW_plik = "";
                WWW_plik = Parametry.AppWWW + "/pricechecker_fc/tutoriale.php"; 

                TimeoutWebClient tWebclient = new TimeoutWebClient();
                NetworkCredential netCred = new NetworkCredential("pricechecker_fc", "<password>");
                tWebclient.Credentials = netCred;
                // The server text is decoded as ISO-8859-2 (Central European), not UTF-8.
                tWebclient.Encoding = Encoding.GetEncoding("ISO-8859-2");
                // Columns are added inside the try, so a failure before this point returns a table
                // without columns. The caller looks only at Rows.Count, which is 0 in that case.
                dt.Columns.Add("nr", typeof(Int32));
                dt.Columns.Add("tytul", typeof(string));
                dt.Columns.Add("link", typeof(string));
                dt.Columns.Add("opis", typeof(string));

                Cursor.Current = Cursors.WaitCursor;
                // Rows are split on '\r' only. If lines end in CRLF, the '\n' stays at the start
                // of the next piece, where it falls into field 0, which is never read.
                string[] wiersze = tWebclient.DownloadString(WWW_plik).Split('\r');
                foreach (string wiersz in wiersze)
                {
                    if (wiersz == "") continue;
                    // Fields are separated by '|': index 1 is the title, 2 the link, 3 the
                    // description and 4 the number; index 0 is not used.
                    string[] kolumny = wiersz.Split('|');
                    // A row with fewer than five fields or a non-numeric number throws here and is
                    // skipped alone, leaving the other rows in the table.
                    try
                    {
                        DataRow dr = dt.NewRow();
                        dr["nr"] = Convert.ToInt32(kolumny[4]);
                        dr["link"] = kolumny[2];
                        dr["tytul"] = kolumny[1];
                        dr["opis"] = kolumny[3];
                        dt.Rows.Add(dr);
                    }
                    catch
                    { }
                }
            }
            catch
            {
                // The wait cursor set above is restored on both the failure and the success path.
                Cursor.Current = Cursors.Default;
                return dt;
            }
            Cursor.Current = Cursors.Default;

            if (dt.Rows.Count == 0)
            {
                MessageBox2.Show("Nie udało się połączyć z serwerem. Spróbuj później.", "Błąd");
            }
            return dt;
        }
        #endregion


        #region Wysyłanie informacji do serwera starszą metodą
        /// <summary>
        /// Reports this installation to notify.php: company name, identifier, program version,
        /// first licence code, demo flag, shop number, host name and station number. Any failure is
        /// swallowed. It runs after a new activation code is stored and from GetLicence.
        /// </summary>
        private void Poinformuj()
        {
            string URL = Parametry.AppWWW + "/pricechecker_fc/notify.php";
            WebClient webClient = new WebClient();
            NetworkCredential netCred = new NetworkCredential("pricechecker_fc", "<password>");
            webClient.Credentials = netCred;
            NameValueCollection formData = new NameValueCollection();
            try
            {
                webClient.Encoding = System.Text.Encoding.UTF8;
                // The name is cleaned before sending: leading whitespace is trimmed, double quotes
                // are removed, and the long Polish legal form is shortened to "sp. z o.o.". Only
                // the all-upper and all-lower spellings are replaced.
                formData["nazwa"] = Parametry.FirmaNazwa.TrimStart().Replace("\"", "").Replace("SPÓŁKA Z OGRANICZONĄ ODPOWIEDZIALNOŚCIĄ", "sp. z o.o.").Replace("spółka z ograniczoną odpowiedzialnością", "sp. z o.o.");//firma
                formData["id"] = Program.FirmaIdentyfikator;
                formData["wersja"] = Application.ProductVersion;
                formData["kod"] = Parametry.ZamawiaczKod;
                formData["demo"] = Program.DemoZamawiacz ? "D" : "";
                string test;
                // Reading APISPDV sits in its own try, so a failure there sends an empty value
                // instead of aborting the report.
                try { test = Parametry.APISPDV; }
                catch { test = ""; }
                formData["pdvdb"] = test;
                formData["ip"] = System.Net.Dns.GetHostName();
                formData["ip2"] = System.Net.Dns.GetHostName();
                string nr_stacji = "";
                // The station number comes from which slot holds the expected code: the MD5 hash
                // (via Common.getMd5Hash) of the identifier without dashes plus "ZAMAWIACZ",
                // compared with dashes removed. Slot 1 gives "0" and sets Program.MainInstance to
                // true; slots 2 to 5 give "1" to "4" and set it to false.
                if (Parametry.ZamawiaczKod != "" && Parametry.ZamawiaczKod.Replace("-", "") == new Common().getMd5Hash(Program.FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ"))
                {
                    Program.MainInstance = true;
                    nr_stacji = "0";
                }

                // The checks run in order and a later match overwrites an earlier one. For
                // example, if ZamawiaczKod and ZamawiaczKod3 both match, "2" is sent and
                // MainInstance ends up false. With no match, nrstacji is empty and MainInstance is
                // left unchanged.
                if (Parametry.ZamawiaczKod2.Replace("-", "") == new Common().getMd5Hash(Program.FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ"))
                {
                    Program.MainInstance = false;
                    nr_stacji = "1";
                }
                if (Parametry.ZamawiaczKod3.Replace("-", "") == new Common().getMd5Hash(Program.FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ"))
                {
                    Program.MainInstance = false;
                    nr_stacji = "2";
                }
                if (Parametry.ZamawiaczKod4.Replace("-", "") == new Common().getMd5Hash(Program.FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ"))
                {
                    Program.MainInstance = false;
                    nr_stacji = "3";
                }
                if (Parametry.ZamawiaczKod5.Replace("-", "") == new Common().getMd5Hash(Program.FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ"))
                {
                    Program.MainInstance = false;
                    nr_stacji = "4";
                }
                formData["nrstacji"] = nr_stacji;
                byte[] responseArray = webClient.UploadValues(URL, "POST", formData);
                string pWWW_OstatniaAktualizacja = System.Text.Encoding.UTF8.GetString(responseArray).TrimEnd();
            }
            catch
            {
            }
        }
        #endregion

        #region PRZYCISKI
        /// <summary>
        /// The form is disposed after the dialog closes, including after an exception, which is
        /// shown in a message box.
        /// </summary>
        private void buttonStraty_Click(object sender, EventArgs e)
        {
            StratyForm form = new StratyForm();
            try
            {
                form.ShowDialog();
            }
            catch (Exception ex) { MessageBox2.Show(ex.Message); }
            form.Dispose();
        }

        private void buttonDodatkowe_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is set before the module window is built and shown.
                Cursor.Current = Cursors.WaitCursor;
                DodatkoweForm frm = new DodatkoweForm();
                frm.ShowDialog();
            }
            catch (Exception ex) { MessageBox2.Show(ex.Message); }
        }

        /// <summary>
        /// Opens the same CADENCIER statistics report as linkLabelStatystykaCadencier_Click.
        /// </summary>
        private void buttonDetencja_Click(object sender, EventArgs e)
        {
            StatystykiCadencierTest();
        }

        #endregion

        /// <summary>
        /// Opens the settings dialog and then re-applies everything that depends on settings: the
        /// goods database connection, station number, mode logo and buttons, upload button, hourly
        /// timer, licence, labels, price monitor and MEA alerts. Cancelling the dialog marks the
        /// stale-data popup as already shown, so the freshness check below does not pop it up.
        /// Confirming allows the popup again. The network calls at the end run on the UI thread and
        /// block the window while they run.
        /// </summary>
        private void buttonSettings_Click(object sender, EventArgs e)
        {
            // The identifier is remembered so that the licence is checked again only when the
            // settings changed it.
            string evbefen_old = Program.FirmaIdentyfikator;
            bool usunietotowar = false;
            PriceChecker.Okna.Ustawienia frm = new PriceChecker.Okna.Ustawienia();
            frm.IsOs64 = IsOSx64();
            if (frm.ShowDialog() == DialogResult.Cancel)
                usunietotowar = true;
            frm.Dispose();

            if (Program.SqlConnTowary.State != ConnectionState.Open)
            {
                try
                {
                    Program.SqlConnTowary.Open();   // jezeli nie ma pliku bazy danych (przenoszenie na nowy komputer) to nie pozwala na otwarcie :(
                }
                catch
                { }
            }

            CheckInstance();

            // Brico mode shows its own logo and hides the vegetables and ZALVERO buttons. The
            // other branch restores them, because settings may have switched the mode either way.
            if (Parametry.Brico)
            {
                toolStripStatusLabelTryb.BackgroundImage = global::PriceChecker.Properties.Resources.logo;
                pictureBoxTrybPracy.Image = global::PriceChecker.Properties.Resources.logo;
                buttonWarzywa.Visible = false;
                buttonZALVERO.Visible = false;
            }
            else
            {
                toolStripStatusLabelTryb.BackgroundImage = global::PriceChecker.Properties.Resources.evbefen;
                pictureBoxTrybPracy.Image = global::PriceChecker.Properties.Resources.evbefen;
                buttonWarzywa.Visible = true;
                buttonZALVERO.Visible = true;
            }

            toolStripDropDownButtonUpload.Visible = Parametry.RepozytoriumOnline;
            timerAnalizaCen.Enabled = Parametry.UseAutoHistoriaDostaw;

            // This flag controls whether UstawStatusMonitoraAktualnosci may show its popup: true
            // suppresses it.
            Program.AlertNieaktualnosciWyswietlono = usunietotowar;

            if (Program.FirmaIdentyfikator != evbefen_old)
            {
                // GetLicence runs here on the UI thread. The Invoke inside GetActivationCode then
                // runs its delegate directly.
                GetLicence();
            }
            this.labelVersion.ForeColor = labelDostepnaNowaWersja.ForeColor = labelInfo.ForeColor = System.Drawing.Color.Black; 
            this.labelVersion.BackColor = labelDostepnaNowaWersja.BackColor = labelInfo.BackColor = System.Drawing.Color.White;
            // The cached product count is used when non-zero. A zero cache triggers a recount, and
            // zero products are shown in red.
            int k = Program.IleJestTowarow;

            if (k == 0)
                k = new Common().IleTowarow();

            labelInfo.Text = "Towary: " + k.ToString();
            if (k == 0)
                labelInfo.ForeColor = Color.Red;
            else
                labelInfo.ForeColor = Color.Black;
            labelDemo.ForeColor = Color.Red;
            panel1.BackColor = Color.White;
            if (Program.StacjaPaliw)
                buttonZamowienia.Text = "Zamówienia, inwentura i PZ dla stacji paliw";
            else
                buttonZamowienia.Text = "Zamówienia i Inwentura";


            // A company name containing this text always clears demo mode, whatever the licence
            // code.
            if (Parametry.FirmaNazwa.ToLower().Contains("fenverel")) Program.DemoZamawiacz = false;
            labelDemo.Visible = Program.DemoZamawiacz;


            // When daily price updating is on, an existing watcher is reactivated and checked at
            // once. Without a watcher, the background worker is started to create it;
            // RunWorkerAsync throws if the worker is already busy, and that is caught.
            if (Parametry.DziennaAktualizacjaCen)
            {
                if (MonitorZmian.watcher != null)
                {
                    MonitorZmian.Aktywny = true;
                    MonitorZmian.Sprawdz();
                }
                else
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            backgroundWorker.RunWorkerAsync();
                        }
                        catch { }
                    }));
                }
            }
            else
            {
                // When daily updating is off, the monitor is deactivated but its watcher is kept.
                // The stored watcher error and both status icons are cleared.
                if (MonitorZmian.watcher != null)
                {
                    MonitorZmian.Aktywny = false;
                }
                MonitorZmian.watcherError = "";
                toolStripStatusMonitorZmian.Image = null;
                toolStripStatusMonitorAktualnosci.Image = null;
            }

            // The TOP 10 availability link needs both non-Brico mode and CADENCIER data, the same
            // rule as in WyborZadania_Load.
            linkLabelTopTenBrakDostepnosci.Visible = !Parametry.Brico;
            if (!Program.JestCADENCIER)
                linkLabelTopTenBrakDostepnosci.Visible = false;

            UstawStatusMonitoraZmian();
            UstawStatusMonitoraAktualnosci();
            // The timer ticks only hourly, so the freshness check is run once immediately after
            // settings change.
            if (timerAnalizaCen.Enabled)
            {
                timerAnalizaCen_Tick(null, null);
            }

            CheckNoweMEA();
        }

        #region Monitory
        /// <summary>
        /// Raised by MonitorZmian when it reports a new price file. The constructor routes it
        /// through BeginInvoke, so this runs on the UI thread.
        /// </summary>
        private void MonitorZmian_wykrytoNowyTraceArt(object sender, EventArgs e)
        {
            UstawStatusMonitoraZmian();
        }

        /// <summary>
        /// Tooltip suffix for the automation station: -1 means all stations, any other value is
        /// shown as "ST" plus the number, e.g. 2 gives "ST2".
        /// </summary>
        private string infoHistoriaNaToolTipMonitoraZmian()
        {
            if (Parametry.AutomatyzacjaNrStacji == -1)
                return "\r\nAutomatyzacja: Wszystkie stacje";
            return "\r\nAutomatyzacja: ST" + Parametry.AutomatyzacjaNrStacji;
        }

        /// <summary>
        /// Rebuilds the price-monitor indicator. It recounts the products, refreshes the update
        /// info and the multicode date kept in MonitorZmian, then writes a tooltip. An inactive
        /// monitor is shown in red, with the watcher error when there is no watcher. An active one
        /// is shown in dark green with the last price update, a multicode warning when needed, the
        /// file counter and the automation station.
        /// </summary>
        private void UstawStatusMonitoraZmian()
        {
            this.toolStripStatusMonitorZmian.Text = "MZ";
            statusStrip1.ShowItemToolTips = true;
            toolStripStatusMonitorZmian.AutoToolTip = true;

            // The count is also stored in Program.IleJestTowarow, which buttonSettings_Click reads
            // as a cache.
            int k = new Common().IleTowarow();
            Program.IleJestTowarow = k;
            labelInfo.Text = "Towary: " + k.ToString();
            if (k == 0)
                labelInfo.ForeColor = Color.Red;
            else
                labelInfo.ForeColor = Color.Black;


            toolStripStatusLabelInfo.Text = new Common().InfoOAktualizacjach();
            MonitorZmian.OstatniaAktualizacjaMultikody = new Common().InfoOstatniaAktualizacjaMultikody();
            if (!MonitorZmian.Aktywny)
            {
                toolStripStatusMonitorZmian.BackColor = Color.White;
                toolStripStatusMonitorZmian.ForeColor = Color.Red;
                toolStripStatusMonitorZmian.ToolTipText = "Monitor zmian cen\r\nStan: Nieaktywny";

                if (MonitorZmian.watcher == null && MonitorZmian.watcherError != "")
                {
                    toolStripStatusMonitorZmian.ToolTipText += "\r\n" + MonitorZmian.watcherError;
                }
            }
            else
            {
                // Multicodes count as old when their date is more than 7 days before the current
                // time. For example, at 12:00, a date before 12:00 seven days earlier adds the
                // recommendation to refresh the multicode list.
                if (MonitorZmian.OstatniaAktualizacjaMultikody < DateTime.Now.AddDays(-7))
                {
                    toolStripStatusMonitorZmian.BackColor = Color.White;
                    toolStripStatusMonitorZmian.ForeColor = Color.DarkGreen;
                    toolStripStatusMonitorZmian.ToolTipText = "Monitor zmian cen" + "\r\n" +
                                                              "Stan: Aktywny" + "\r\n" +
                                                              "Ostatnia aktualizacja cen: " + MonitorZmian.OstatniaAktualizacjaZmianyCen.ToString("yyyy-MM-dd HH:mm") + " (" + (DateTime.Now - MonitorZmian.OstatniaAktualizacjaZmianyCen.Date).Days + " dni)";

                    toolStripStatusMonitorZmian.ToolTipText += "\r\n" +
                                                               "Zaleca się aktualizację listy multikodów" + "\r\n" +
                                                               "Data multikodów: " + MonitorZmian.OstatniaAktualizacjaMultikody.ToString("yyyy-MM-dd HH:mm") + " (" + (DateTime.Now - MonitorZmian.OstatniaAktualizacjaMultikody.Date).Days + " dni)";
                    toolStripStatusMonitorZmian.ToolTipText += "\r\n" + "Pliki przetworzone od uruchomienia programu: " + MonitorZmian.LicznikPlikow;
                    toolStripStatusMonitorZmian.ToolTipText += infoHistoriaNaToolTipMonitoraZmian();
                }
                else
                {
                    toolStripStatusMonitorZmian.BackColor = Color.White; toolStripStatusMonitorZmian.ForeColor = Color.DarkGreen;
                    toolStripStatusMonitorZmian.ToolTipText = "Monitor zmian cen" + "\r\n" +
                                                              "Stan: Aktywny" + "\r\n" +
                                                              "Ostatnia aktualizacja cen: " + MonitorZmian.OstatniaAktualizacjaZmianyCen.ToString("yyyy-MM-dd HH:mm") + " (" + (DateTime.Now - MonitorZmian.OstatniaAktualizacjaZmianyCen.Date).Days + " dni)";
                    toolStripStatusMonitorZmian.ToolTipText += "\r\n" + "Pliki przetworzone od uruchomienia programu: " + MonitorZmian.LicznikPlikow;

                    toolStripStatusMonitorZmian.ToolTipText += infoHistoriaNaToolTipMonitoraZmian();
                }
            }
        }
        /// <summary>
        /// Rebuilds the data-freshness indicator from seven last-update dates and returns true when
        /// any of them is stale. A date equal to 0001-01-01 (no data) is never stale and is left
        /// out of the tooltip, except the goods line, which is always shown. When the result is
        /// stale, the popup is shown only if the setting allows it and it has not been shown yet;
        /// it then stays suppressed until the flag is reset.
        /// </summary>
        private bool UstawStatusMonitoraAktualnosci()
        {
            bool alert = false;
            toolStripStatusMonitorAktualnosci.Text = "AKT";
            statusStrip1.ShowItemToolTips = true;
            toolStripStatusMonitorAktualnosci.AutoToolTip = true;
            DateTime lastUpd = new Common().InfoOstatniaAktualizacja();
            DateTime lastUpdMulti = new Common().InfoOstatniaAktualizacjaMultikody();
            DateTime lastUpdPromo = new Common().InfoOstatniaAktualizacjaPromocje();
            DateTime lastUpdDostawy = new Common().InfoOstatniaAktualizacjaDostaw();
            DateTime lastUpdOkrTyg = new Common().InfoOstatniaAktualizacjaOkresowTygodniowych();
            DateTime lastOmnibus = new Common().GetLastOmnibusDate();
            DateTime lastReference = new Common().GetLastReferenceFile();
            bool statusTow = false;
            bool statusMulti = false;
            bool statusPromo = false;
            bool statusInwentura = false;
            bool statusOkrTyg = false;
            bool statusOmnibus = false;
            bool statusReference = false;

            // DateTime.Parse("0001-01-01") is midnight of year 1, the same instant as
            // DateTime.MinValue. The Common.Info methods are compared against it as their "no
            // date" value.
            if (lastUpd != DateTime.Parse("0001-01-01"))
            {
                // Goods, multicodes, promotions, deliveries and weekly periods are stale when
                // older than 7 days counted from the current time.
                if (lastUpd < DateTime.Now.AddDays(-7))
                    statusTow = true;
            }
            if (lastUpdMulti != DateTime.Parse("0001-01-01"))
            {
                if (lastUpdMulti < DateTime.Now.AddDays(-7))
                    statusMulti = true;
            }
            if (lastUpdPromo != DateTime.Parse("0001-01-01"))
            {
                if (lastUpdPromo < DateTime.Now.AddDays(-7))
                    statusPromo = true;
            }
            if (lastUpdDostawy != DateTime.Parse("0001-01-01"))
            {
                if (lastUpdDostawy < DateTime.Now.AddDays(-7))
                    statusInwentura = true;
            }
            if (lastUpdOkrTyg != DateTime.Parse("0001-01-01"))
            {
                if (lastUpdOkrTyg < DateTime.Now.AddDays(-7))
                    statusOkrTyg = true;
            }
            if (lastOmnibus != DateTime.Parse("0001-01-01"))
            {
                // The promotion history (omnibus) uses 7 days counted from today's midnight
                // instead. At 15:00, goods become stale before 15:00 seven days ago, while this
                // date becomes stale only before 00:00 of that day.
                if (lastOmnibus < DateTime.Today.AddDays(-7))
                    statusOmnibus = true;
            }

            if (lastReference != DateTime.Parse("0001-01-01"))
            {
                // The reference (initial send) file has a much longer limit: it is stale only when
                // older than 80 days from today's midnight.
                if (lastReference < DateTime.Today.AddDays(-80))
                    statusReference = true;
            }

            if (statusTow || statusPromo || statusMulti || statusInwentura || statusOkrTyg || statusOmnibus || statusReference)
            {
                alert = true;
                toolStripStatusMonitorAktualnosci.BackColor = Color.White;
                toolStripStatusMonitorAktualnosci.ForeColor = Color.Red;
                toolStripStatusMonitorAktualnosci.ToolTipText = "Dane nieaktualne" + "\r\n";
                // The goods line is written even when there is no date. In that case it shows
                // 0001-01-01 and a very large day count.
                toolStripStatusMonitorAktualnosci.ToolTipText += "Towary: " + lastUpd.ToString("yyyy-MM-dd HH:mm") + " (" + (DateTime.Now - lastUpd.Date).Days + " dni)" + "\r\n";
                if (lastUpdMulti != DateTime.Parse("0001-01-01"))
                    toolStripStatusMonitorAktualnosci.ToolTipText += "Multikody: " + lastUpdMulti.ToString("yyyy-MM-dd HH:mm") + " (" + (DateTime.Now - lastUpdMulti.Date).Days + " dni)" + "\r\n";
                if (lastUpdPromo != DateTime.Parse("0001-01-01"))
                    toolStripStatusMonitorAktualnosci.ToolTipText += "Promocje: " + lastUpdPromo.ToString("yyyy-MM-dd HH:mm") + " (" + (DateTime.Now - lastUpdPromo.Date).Days + " dni)" + "\r\n";
                if (lastUpdDostawy != DateTime.Parse("0001-01-01"))
                {
                    // The deliveries line is marked "API" only when both API keys are set, and
                    // only in the stale tooltip.
                    if (Parametry.APISKey != "" && Parametry.APIKey != "")
                        toolStripStatusMonitorAktualnosci.ToolTipText += "Dostawy: " + lastUpdDostawy.ToString("yyyy-MM-dd HH:mm") + " (" + (DateTime.Now - lastUpdDostawy.Date).Days + " dni)" + "  API" + "\r\n";
                    else
                        toolStripStatusMonitorAktualnosci.ToolTipText += "Dostawy: " + lastUpdDostawy.ToString("yyyy-MM-dd HH:mm") + " (" + (DateTime.Now - lastUpdDostawy.Date).Days + " dni)" + "\r\n";
                }
                // The weekly-periods line shows the date only and has no trailing line break. The
                // two lines after it begin with their own "\r\n", so the layout still holds.
                if (lastUpdOkrTyg != DateTime.Parse("0001-01-01"))
                    toolStripStatusMonitorAktualnosci.ToolTipText += "Okresy sprzedaży (tygodniowe): " + lastUpdOkrTyg.ToString("yyyy-MM-dd") + " (" + (DateTime.Now - lastUpdOkrTyg.Date).Days + " dni)";
                if (lastOmnibus != DateTime.Parse("0001-01-01"))
                    toolStripStatusMonitorAktualnosci.ToolTipText += "\r\n" + "Historia promocji: " + lastOmnibus.ToString("yyyy-MM-dd HH:mm:ss") + " (" + (DateTime.Now - lastOmnibus.Date).Days + " dni)";
                if (lastReference != DateTime.Parse("0001-01-01"))
                    toolStripStatusMonitorAktualnosci.ToolTipText += "\r\n" + "Wysył początkowy: " + lastReference.ToString("yyyy-MM-dd HH:mm:ss") + " (" + (DateTime.Now - lastReference.Date).Days + " dni)";
            }
            else
            {
                toolStripStatusMonitorAktualnosci.BackColor = Color.White;
                toolStripStatusMonitorAktualnosci.ForeColor = Color.DarkGreen;
                toolStripStatusMonitorAktualnosci.ToolTipText = "Dane aktualne" + "\r\n";
                toolStripStatusMonitorAktualnosci.ToolTipText += "Kartoteki: " + lastUpd.ToString("yyyy-MM-dd HH:mm") + " (" + (DateTime.Now - lastUpd.Date).Days + " dni)" + "\r\n";
                if (lastUpdMulti != DateTime.Parse("0001-01-01"))
                    toolStripStatusMonitorAktualnosci.ToolTipText += "Multikody: " + lastUpdMulti.ToString("yyyy-MM-dd HH:mm") + " (" + (DateTime.Now - lastUpdMulti.Date).Days + " dni)" + "\r\n";
                if (lastUpdPromo != DateTime.Parse("0001-01-01"))
                    toolStripStatusMonitorAktualnosci.ToolTipText += "Promocje: " + lastUpdPromo.ToString("yyyy-MM-dd HH:mm") + " (" + (DateTime.Now - lastUpdPromo.Date).Days + " dni)" + "\r\n";
                if (lastUpdDostawy != DateTime.Parse("0001-01-01"))
                    toolStripStatusMonitorAktualnosci.ToolTipText += "Dostawy: " + lastUpdDostawy.ToString("yyyy-MM-dd HH:mm") + " (" + (DateTime.Now - lastUpdDostawy.Date).Days + " dni)" + "\r\n";
                if (lastUpdOkrTyg != DateTime.Parse("0001-01-01"))
                    toolStripStatusMonitorAktualnosci.ToolTipText += "Okresy sprzedaży (tygodniowe): " + lastUpdOkrTyg.ToString("yyyy-MM-dd") + " (" + (DateTime.Now - lastUpdOkrTyg.Date).Days + " dni)";
                if (lastOmnibus != DateTime.Parse("0001-01-01"))
                    toolStripStatusMonitorAktualnosci.ToolTipText += "\r\n" + "Historia promocji: " + lastOmnibus.ToString("yyyy-MM-dd") + " (" + (DateTime.Now - lastOmnibus.Date).Days + " dni)";
                if (lastReference != DateTime.Parse("0001-01-01"))
                    toolStripStatusMonitorAktualnosci.ToolTipText += "\r\n" + "Wysył początkowy: " + lastReference.ToString("yyyy-MM-dd") + " (" + (DateTime.Now - lastReference.Date).Days + " dni)";

            }
            // The popup appears at most once until Program.AlertNieaktualnosciWyswietlono is
            // cleared, by a double-click on the indicator or by confirming the settings dialog.
            // The hourly timer then only refreshes the indicator.
            if (alert && !Program.AlertNieaktualnosciWyswietlono)
            {
                if (Parametry.AlertNieaktualnosciWyswietl)
                {
                    Program.AlertNieaktualnosciWyswietlono = true;
                    // The popup reuses the tooltip text with its "Dane nieaktualne" heading
                    // removed, since the message has its own heading.
                    PriceChecker.MessageBox2.Show("Program posiada nieaktualne dane" +
                                      "\n\n" + toolStripStatusMonitorAktualnosci.ToolTipText.Replace("Dane nieaktualne", ""), "Ostrzeżenie o nieaktualnych danych programu",
                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return alert;
        }

        private void buttonPorownanieStanowRzeczywistych_Click(object sender, EventArgs e)
        {
            try
            {
                PorownanieStanow frm = new PorownanieStanow();
                frm.ShowDialog();
                frm.Dispose();
            }
            catch (Exception ex) { MessageBox2.Show(ex.Message); }
        }

        #endregion

        /// <summary>
        /// Opens the collector installation text file from the program folder with the system's
        /// default program for .txt files. A missing file is ignored.
        /// </summary>
        private void linkLabel3_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Application.StartupPath + "\\instalacja_kolektor.txt");
            }
            catch { }
        }

        /// <summary>
        /// The ProgramFiles(x86) environment variable exists only on 64-bit Windows, so this is
        /// true for both 32- and 64-bit processes running there.
        /// </summary>
        public bool Is64bitOS
        {
            get
            {
                return Environment.GetEnvironmentVariable("ProgramFiles(x86)") != null;
            }
        }
    
        #region START
        /// <summary>
        /// The container owns the hourly timer created in the constructor and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Timer timerAnalizaCen;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        /// <summary>
        /// The subscription is kept in a field so Dispose can remove the same delegate from
        /// MonitorZmian's static event; otherwise the event would keep calling into a disposed
        /// form.
        /// </summary>
        private EventHandler przekazZmianyCen;

        /// <summary>
        /// The hourly timer, the monitor worker and the event bridge are created here, before Load,
        /// because WyborZadania_Load enables the timer and may start the worker.
        /// </summary>
        public WyborZadania()
        {
            InitializeComponent();
            timerAnalizaCen = new Timer(components);
            // 3,600,000 ms is one hour between freshness rechecks.
            timerAnalizaCen.Interval = 3600000;
            timerAnalizaCen.Tick += new EventHandler(timerAnalizaCen_Tick);
            backgroundWorker = new System.ComponentModel.BackgroundWorker();
            // The worker starts the price monitor on the traceart folder under Program.DataPath.
            // Its completion handler refreshes the indicator; the worker raises that event on the
            // thread that started it, the UI thread here.
            backgroundWorker.DoWork += (s, e) => MonitorZmian.Uruchom(System.IO.Path.Combine(Program.DataPath, "traceart"));
            backgroundWorker.RunWorkerCompleted += (s, e) => UstawStatusMonitoraZmian();
            // BeginInvoke moves the monitor's event onto the UI thread without blocking the code
            // that raised it.
            przekazZmianyCen = (s, e) => BeginInvoke(new EventHandler(MonitorZmian_wykrytoNowyTraceArt), s, e);
            MonitorZmian.wykrytoNowyTraceArt += przekazZmianyCen;
        }

        protected override void Dispose(bool disposing)
        {
            // The static event is unsubscribed first, so no BeginInvoke reaches the form while it
            // is being torn down.
            MonitorZmian.wykrytoNowyTraceArt -= przekazZmianyCen;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the starting look of the window: version, hidden alert labels, title with the
        /// company name, Brico mode and fuel-station button text. It enables the hourly timer from
        /// the settings, shows the station number, and starts the price monitor on the worker when
        /// daily price updates are on.
        /// </summary>
        private void WyborZadania_Load(object sender, EventArgs e)
        {
            labelVersion.Text = "Wersja: " + Application.ProductVersion;
            labelDostepnaNowaWersja.Visible = false;
            labelNoweMEA.Visible = false;
            labelTerminWyslaniaMea.Visible = false;
            labelDemo.Visible = Program.DemoZamawiacz;
            Text = Text + " " + Parametry.FirmaNazwa;
            if (Parametry.Brico)
            {
                toolStripStatusLabelTryb.BackgroundImage = global::PriceChecker.Properties.Resources.logo;
                pictureBoxTrybPracy.Image = global::PriceChecker.Properties.Resources.logo;
                buttonWarzywa.Visible = false;
                buttonZALVERO.Visible = false;
            }
            if (Program.StacjaPaliw)
                buttonZamowienia.Text = "Zamówienia, inwentura i PZ dla stacji paliw";
            toolStripDropDownButtonUpload.Visible = Parametry.RepozytoriumOnline;
            timerAnalizaCen.Enabled = Parametry.UseAutoHistoriaDostaw;
            linkLabelTopTenBrakDostepnosci.Visible = !Parametry.Brico && Program.JestCADENCIER;
            CheckInstance();
            if (Parametry.DziennaAktualizacjaCen)
                backgroundWorker.RunWorkerAsync();
            UstawStatusMonitoraZmian();
        }

        /// <summary>
        /// The freshness check runs once the window is visible, so its popup appears over the form.
        /// The network work runs on a background thread: licence first, then the update check when
        /// enabled, then the MEA checks. IsBackground lets the process exit without waiting for it.
        /// </summary>
        private void WyborZadania_Shown(object sender, EventArgs e)
        {
            UstawStatusMonitoraAktualnosci();
            new System.Threading.Thread(() =>
            {
                GetLicence();
                if (Parametry.CheckUpdate)
                    SprawdzAktualizacje(false);
                CheckNoweMEA();
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// On closing, the monitor is deactivated and its watcher stops raising events. The tray
        /// icon is hidden and the parameters are saved, including the MEA dismissal date.
        /// </summary>
        private void WyborZadania_FormClosing(object sender, FormClosingEventArgs e)
        {
            MonitorZmian.Aktywny = false;
            if (MonitorZmian.watcher != null)
                MonitorZmian.watcher.EnableRaisingEvents = false;
            notifyIcon2.Visible = false;
            Parametry.SaveParameters();
        }

        /// <summary>
        /// Numer stanowiska z kodu licencji (0-4, -1 bez kodu), pokazany na pasku stanu.
        /// </summary>
        private void CheckInstance()
        {
            // For example, a result of 2 shows "ST2" on the status bar, and -1 leaves the label
            // empty.
            int nr = new Common().CheckInstance();
            toolStripStatusLabelTryb.Text = nr == -1 ? "" : "ST" + nr;
        }

        private bool IsOSx64()
        {
            // The result is passed to the settings dialog as IsOs64.
            return Environment.Is64BitOperatingSystem;
        }

        /// <summary>
        /// Licencja dla bieżącego identyfikatora: prośba o kod aktywacyjny (tylko w trybie demo) i
        /// informacja dla serwera.
        /// </summary>
        private void GetLicence()
        {
            // Poinformuj always runs here, including outside demo mode. When GetActivationCode
            // stores a new code, it notifies the server itself as well, so the server then
            // receives two reports.
            if (Program.DemoZamawiacz && Program.FirmaIdentyfikator != "")
                GetActivationCode();
            Poinformuj();
        }

        /// <summary>
        /// Nowe gazetki MEA do pobrania (z listy API, których nie ma w bazie mea.db) i termin wysłania
        /// na dziś.
        /// </summary>
        private void CheckNoweMEA()
        {
            // Only when the saved token is not authorized and both API keys are set is a
            // connection attempted. Any failure leaves nowe false, which hides the label.
            bool nowe = false;
            try
            {
                ClassApiToken api = new ClassApiToken();
                api.Load();
                if (!api.Authorized && Parametry.APIKey != "" && Parametry.APISKey != "")
                    api.Connect();
                if (api.Authorized)
                {
                    ClassApiListaMEA api_lista = GetLista(14, api.token, api.PDV);
                    if (api_lista.Powodzenie)
                    {
                        // Every leaflet number in the local gazetki table is loaded, sent or not.
                        List<string> wBazie = new Jalvezo.JalvezoSQLite().FillListOfString(Program.SqlConnMEA, "SELECT numer FROM gazetki", 0, false);
                        foreach (DataRow dr in api_lista.TabelaMozliweDoRezerwacji.Rows)
                        {
                            // A leaflet counts as new when its number is not in the local table
                            // and its reservation deadline is today or later. Leaflets whose
                            // deadline has passed are ignored.
                            if (wBazie.IndexOf(dr["numer"].ToString()) == -1 && Convert.ToDateTime(dr["rezerwacja_do"]) >= DateTime.Today)
                                nowe = true;
                        }
                    }
                }
            }
            catch { }
            try
            {
                // This Invoke is in its own try, so a form that closed while the thread was
                // running does not stop the deadline check that follows.
                this.Invoke(new MethodInvoker(() =>
                {
                    labelNoweMEA.Visible = nowe;
                    timer2.Enabled = nowe;
                }));
            }
            catch { }
            // The check for today's send deadline always runs after the new-leaflet check,
            // whatever its outcome.
            CheckNoweMEADzisiaj();
        }

        private void notifyIcon2_Click(object sender, EventArgs e)
        {
            // Today's date is saved so CheckNoweMEADzisiaj returns early for the rest of the day,
            // including after a restart.
            Parametry.DismissMeaAlert = DateTime.Today.Date;
            Parametry.SaveParameters();
            notifyIcon2.Visible = false;
        }

        private void notifyIcon_BalloonTipShown2(object sender, EventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick swaps the new-version label between red and black; timer1 runs only while
            // a newer version is available.
            labelDostepnaNowaWersja.ForeColor = labelDostepnaNowaWersja.ForeColor == Color.Red ? Color.Black : Color.Red;
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Blinks the new-MEA label red and white while timer2 is enabled by CheckNoweMEA.
            labelNoweMEA.ForeColor = labelNoweMEA.ForeColor == Color.Red ? Color.White : Color.Red;
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            // Blinks the send-deadline label red and white while timer3 is enabled by
            // CheckNoweMEADzisiaj.
            labelTerminWyslaniaMea.ForeColor = labelTerminWyslaniaMea.ForeColor == Color.Red ? Color.White : Color.Red;
        }

        private void timerAnalizaCen_Tick(object sender, EventArgs e)
        {
            // The hourly tick only rebuilds the freshness indicator. Whether it pops up is still
            // governed by Program.AlertNieaktualnosciWyswietlono.
            UstawStatusMonitoraAktualnosci();
        }

        private void StatystykiCadencierTest()
        {
            // The report text comes from Common and is shown in a modal Info window.
            new Umowy.Okna.Info(new Common().StatystykiCadencierRaport(), "Statystyka CADENCIER").ShowDialog();
        }

        /// <summary>
        /// Wersja programu dostępna na serwerze (pricechecker/wersja.txt); nowsza od bieżącej miga w menu.
        /// Gdy pokaz, wynik jest też pokazany w komunikacie.
        /// </summary>
        private void SprawdzAktualizacje(bool pokaz)
        {
            try
            {
                DostepnaWersja = new TimeoutWebClient().DownloadString(Parametry.AppWWW + "/pricechecker/wersja.txt").Replace("\r", "").Replace("\n", "");
            }
            catch
            {
                if (pokaz)
                    MessageBox2.Show("Nie udało się połączyć z serwerem. Spróbuj później.", "Błąd");
                return;
            }
            bool nowsza = new Version(DostepnaWersja) > new Version(Application.ProductVersion);
            // Invoke is needed because the Shown thread also calls this method; from the menu link
            // it runs on the UI thread.
            this.Invoke(new MethodInvoker(() =>
            {
                labelDostepnaNowaWersja.Text = "Dostępna wersja: " + DostepnaWersja;
                labelDostepnaNowaWersja.Visible = nowsza;
                timer1.Enabled = nowsza;
                if (pokaz)
                    MessageBox2.Show(nowsza ? "Dostępna jest nowa wersja programu: " + DostepnaWersja + "\nAktualizację wykonuje Ustawienia - Narzędzia - Napraw instalację." : "Program jest aktualny.", "Aktualizacja");
            }));
        }
        #endregion

        #region MENU
        private void NieWTymProgramie()
        {
            // Shared reply for menu entries whose module is not part of this program.
            MessageBox2.Show("Ten moduł nie jest częścią tego programu.", "Informacja");
        }

        /// <summary>
        /// The hand cursor is shown while hovering over a link and reset on leave.
        /// </summary>
        private void link_MouseHover(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void link_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Okno modułu otwarte z menu; błąd okna pokazuje komunikat.
        /// </summary>
        private void PokazOkno(Form form)
        {
            try
            {
                form.ShowDialog();
            }
            catch (Exception ex) { MessageBox2.Show(ex.Message); }
            form.Dispose();
        }

        private void buttonZamowienia_Click(object sender, EventArgs e)
        {
            PokazOkno(new Zamowienia());
        }
        private void button1_Click(object sender, EventArgs e)
        {
            PokazOkno(new PriceChecker.Okna.Zamawiacz(false));
        }

        private void buttonREAPRO_Click(object sender, EventArgs e)
        {
            PokazOkno(new PriceChecker.Okna.Zamawiacz(true));
        }

        private void buttonOkresy_Click(object sender, EventArgs e)
        {
            // The same Zamawiacz window opens in its periods view through the WidokOkresy
            // property.
            PokazOkno(new PriceChecker.Okna.Zamawiacz(false) { WidokOkresy = true });
        }

        private void buttonWyszukiwarka_Click(object sender, EventArgs e)
        {
            PokazOkno(new PriceChecker.Okna.SearchByName());
        }
        private void buttonZALVERO_Click(object sender, EventArgs e)
        {
            // The ZALVERO list opens without the try and message box that PokazOkno adds.
            ZalveroLista form = new ZalveroLista();
            form.ShowDialog();
            form.Dispose();
        }

        private void buttonTransmisja_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void buttonBazaDoKolektora_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void buttonInstall_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void buttonTest_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void buttonEtykiety_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void buttonKompletacja_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void buttonHistoriaCenZakupu_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void buttonSprawdzanieDLV_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void buttonWarzywa_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void buttonListaIncydentow_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void buttonPlanogram_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void buttonNotatki_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        /// <summary>
        /// Zips every *.db file in Program.DBPath plus telnoRen.cfg from the program folder into a
        /// folder the user picks. The file name carries a timestamp in the form yyyyMMdd_HHmm, e.g.
        /// ending in _1405 when made at 14:05. Cancelling the folder dialog does nothing, and
        /// errors are shown in a message box.
        /// </summary>
        private void buttonWykonajKopie_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "Folder kopii zapasowej";
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            string plik = System.IO.Path.Combine(dlg.SelectedPath, "kopia_telnoren_" + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".zip");
            try
            {
                using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
                {
                    foreach (string baza in System.IO.Directory.GetFiles(Program.DBPath, "*.db"))
                        zip.AddFile(baza, "");
                    zip.AddFile(System.IO.Path.Combine(Program.StartupPath, "telnoRen.cfg"), "");
                    zip.Save(plik);
                }
                MessageBox2.Show("Kopia zapasowa zapisana w pliku:\n" + plik, "Kopia zapasowa");
            }
            catch (Exception ex) { MessageBox2.Show(ex.Message); }
        }
        private void buttonProdukty_Click(object sender, EventArgs e)
        {
            new Umowy.Okna.Info(new Common().SzczegolyBazyDanych(), "Informacja o bazie danych").ShowDialog();
        }
        private void button2_Click_3(object sender, EventArgs e) { NieWTymProgramie(); }
        private void pictureBoxMailing_Click(object sender, EventArgs e)
        {
            // System messages from the goods database are shown newest first, ordered by
            // data_start.
            new Common().PokazTabele(this, "Komunikaty systemowe", new Jalvezo.JalvezoSQLite().FillDataTableSQL(Program.SqlConnTowary, "SELECT data_start, data_end, temat, tresc FROM komunikaty ORDER BY data_start DESC"));
        }
        private void pictureBoxFB_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void linkLabel1_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void linkLabel2Nowy_Click(object sender, EventArgs e)
        {
            SprawdzAktualizacje(true);
        }
        private void linkLabel4_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void linkLabel6_Click(object sender, EventArgs e)
        {
            try { System.Diagnostics.Process.Start("mailto:info@exampleware.example"); }
            catch { }
        }
        private void linkLabel7_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void linkLabel8_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void linkLabel9_Click(object sender, EventArgs e)
        {
            // The tutorial table opens only when at least one row was read; "link" is passed to
            // PokazTabele together with the table.
            DataTable dt = GetTutoriale();
            if (dt.Rows.Count > 0)
                new Common().PokazTabele(this, "Instrukcje on-line", dt, false, "link");
        }
        private void linkLabel10_Click(object sender, EventArgs e)
        {
            try { System.Diagnostics.Process.Start("http://exampleware.example"); }
            catch { }
        }
        private void linkLabel11_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void linkLabel12_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void linkLabel13_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void linkLabelMSdriver_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void linkLabelZmianyPDF_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void linkLabelTopTenBrakDostepnosci_Click(object sender, EventArgs e)
        {
            new Common().PokazTabele(this, "Brak dostępności TOP 10", new Common().StatystykiCadencierTopTenPozycjiBrakObrotu());
        }
        private void linkLabelInstrukcjaKalibracji_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void linkLabelSpecjalny_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void linkLabelStatystykaCadencier_Click(object sender, EventArgs e)
        {
            StatystykiCadencierTest();
        }
        private void linkLabelAktualizacjaAndroid_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void linkLabelForum_Click(object sender, EventArgs e) { NieWTymProgramie(); }
        private void linkLabelAnyDesk_Click(object sender, EventArgs e)
        {
            // The handler belonging to the settings window is reused, so both windows open the
            // remote-help link the same way.
            PriceChecker.Okna.Ustawienia.linkLabelAnyDesk_Click(sender, e);
        }
        private void toolStripDropDownButtonUpload_Click(object sender, EventArgs e)
        {
            // Baza towarów do repozytorium ONLINE, skąd pobiera ją kolektor.
            new Common().WyslijPlikOnline("towary", System.IO.Path.Combine(Program.DBPath, Program.SQLLITEFile), "towary.zip", DateTime.Now, this, true, "towary.zip");
        }
        private void toolStripDropDownButton1_Click(object sender, EventArgs e)
        {
            // Reset monitora zmian cen: nowa obserwacja katalogu i licznik plików od zera.
            if (MonitorZmian.watcher != null)
                MonitorZmian.watcher.Dispose();
            MonitorZmian.watcher = null;
            MonitorZmian.LicznikPlikow = 0;
            // A new start is made only when the worker is idle, because RunWorkerAsync throws when
            // it is busy.
            if (!backgroundWorker.IsBusy)
                backgroundWorker.RunWorkerAsync();
        }

        private void toolStripStatusMonitorZmian_Click(object sender, EventArgs e)
        {
            // A single click only refreshes the indicator, which also recounts the products.
            UstawStatusMonitoraZmian();
        }

        private void toolStripStatusMonitorZmian_DoubleClick(object sender, EventArgs e)
        {
            // A double click asks the monitor to check for files at once before the indicator is
            // refreshed.
            MonitorZmian.Sprawdz();
            UstawStatusMonitoraZmian();
        }

        private void toolStripStatusMonitorZmian_MouseUp(object sender, MouseEventArgs e)
        {
            // A right click opens the monitor menu; its first item reads "switch off" or "switch
            // on" to match the current state.
            if (e.Button == MouseButtons.Right)
            {
                toolStripMenuItemMsOnOff.Text = MonitorZmian.Aktywny ? "Wyłącz monitor zmian cen" : "Włącz monitor zmian cen";
                contextMenuStripMonitorZmian.Show(Cursor.Position);
            }
        }

        private void toolStripMenuItemMsOnOff_Click(object sender, EventArgs e)
        {
            // Without a watcher, the monitor is started through the worker. Otherwise the active
            // flag is flipped and the monitor checked at once, so switching on picks up waiting
            // files.
            if (MonitorZmian.watcher == null)
                backgroundWorker.RunWorkerAsync();
            else
            {
                MonitorZmian.Aktywny = !MonitorZmian.Aktywny;
                MonitorZmian.Sprawdz();
            }
            UstawStatusMonitoraZmian();
        }

        private void toolStripStatusMonitorAktualnosci_DoubleClick(object sender, EventArgs e)
        {
            // Clearing the flag lets the stale-data popup appear again straight away if any date
            // is still stale.
            Program.AlertNieaktualnosciWyswietlono = false;
            UstawStatusMonitoraAktualnosci();
        }
        #endregion
    }
}
