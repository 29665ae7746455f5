/*
 * Drives the ZalveroLista window and its ucListaZalvero rows through the Serwer fixture. Before
 * every test the constructor writes form lists, product lists, a saved order and a picture as
 * files under the fixture's data folder for shop 02001. It then points Program and Parametry at a
 * fresh temp folder and matching API keys. Each test opens the window, calls handlers by name
 * through Okna, and checks the rows, the products window and the files written back. Program and
 * Parametry are static, so the class joins the "Program" collection and Dispose resets what the
 * tests change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using PriceChecker;
using Transmisja;
using Xunit;

namespace telnoRen.Tests
{
    /// <summary>
    /// ZalveroLista and its rows against the stand-in's ZALVERO API (shop 02001). Forms: 101 new, 102 open
    /// with two deliveries and a picture, 103 ordered (7 of P31 on the web), 104 new but past its stop and
    /// ZAKOŃCZONY, 105 portal only; 90 only in the archive.
    /// </summary>
    [Collection("Program")]
    public class ZalveroTests : IClassFixture<Serwer>, IDisposable
    {
        /// <summary>
        /// dane is the fixture's data root and sklep the shop folder that every JSON file goes
        /// into. folder is this test's temp folder, used as both StartupPath and DBPath.
        /// </summary>
        readonly string dane, sklep, folder;

        /// <summary>
        /// start keeps only the date while stop carries a time, so a stop of d.AddDays(-1) means
        /// midnight at the start of yesterday. A null rozrzut becomes an empty object. A
        /// statusFormularza of "11" is named ZAKOŃCZONY and any other value "Aktywny".
        /// </summary>
        static JObject Formularz(int id, string status, string typ, string cats, DateTime start, DateTime stop, JObject rozrzut = null, string statusFormularza = "10")
        {
            return new JObject
            {
                ["id"] = id, ["nazwa"] = "Formularz " + id, ["typ"] = new JObject { ["id"] = typ, ["nazwa"] = "Typ " + typ },
                ["start"] = start.ToString("yyyy-MM-dd"), ["stop"] = stop.ToString("yyyy-MM-dd HH:mm:ss"), ["cats"] = cats,
                ["rozrzut"] = rozrzut ?? new JObject(),
                ["status_formularza"] = new JObject { ["id"] = statusFormularza, ["nazwa"] = statusFormularza == "11" ? "ZAKOŃCZONY" : "Aktywny" },
                ["status_zamowienia"] = new JObject { ["id"] = status, ["nazwa"] = "Status " + status },
            };
        }

        /// <summary>
        /// Each id i yields ean "590"+i, name "Produkt "+i and picture i+".png". For P21 that gives
        /// P21.png, the file the constructor draws.
        /// </summary>
        static JObject Produkty(params string[] id)
        {
            return new JObject { ["produkty"] = new JArray(id.Select(i => new JObject { ["id"] = i, ["ean"] = "590" + i, ["nazwa"] = "Produkt " + i, ["img"] = i + ".png" })) };
        }

        /// <summary>
        /// Relies on sklep already being set; the constructor sets it before the first call.
        /// </summary>
        void Zapisz(string plik, JObject json)
        {
            File.WriteAllText(Path.Combine(sklep, plik), json.ToString());
        }

        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from the same files and
        /// a new temp folder.
        /// </summary>
        public ZalveroTests(Serwer s)
        {
            dane = s.Dane;
            // The folder and api_keys.txt use "02001" while ImcshopId below is "2001". The status
            // filter test expects the label text "PDV 02001".
            sklep = Path.Combine(dane, "zalvero", "02001");
            Directory.CreateDirectory(sklep);
            Directory.CreateDirectory(Path.Combine(dane, "zalvero", "img"));
            // Holds key, secret and shop separated by semicolons. ZlyKluczApiPokazujeOdmoweSerwera
            // changes only the secret to get a 401.
            File.WriteAllText(Path.Combine(dane, "api_keys.txt"), "klucz;sekret;02001\n");
            // All dates are taken from today, so the split stays the same on any run. Forms 101 to
            // 103 and 105 run from yesterday to five days ahead, while 104 stopped at midnight
            // starting yesterday.
            DateTime d = DateTime.Today;
            Zapisz("formularze.json", new JObject { ["form"] = new JObject {
                ["101"] = Formularz(101, "26", "7", "3", d.AddDays(-1), d.AddDays(5)),
                ["102"] = Formularz(102, "36", "7", "[4]", d.AddDays(-1), d.AddDays(5), new JObject { ["Dostawa 1"] = "2031-01-10", ["Dostawa 2"] = "2031-01-17" }),
                ["103"] = Formularz(103, "27", "7", "3", d.AddDays(-1), d.AddDays(5)),
                ["104"] = Formularz(104, "26", "7", "5", d.AddDays(-9), d.AddDays(-1), null, "11"),
                ["105"] = Formularz(105, "26", "2", "4", d.AddDays(-1), d.AddDays(5)) } });
            // Form 90 is dated 2020 and exists only in the archive, so only the search by number
            // reaches it.
            Zapisz("archiwum.json", new JObject { ["form"] = new JObject { ["90"] = Formularz(90, "27", "7", "3", new DateTime(2020, 1, 1), new DateTime(2020, 2, 1)) } });
            Zapisz("produkty_101.json", Produkty("P11", "P12"));
            Zapisz("produkty_102.json", Produkty("P21"));
            Zapisz("produkty_103.json", Produkty("P31", "P32"));
            Zapisz("produkty_104.json", Produkty("P41"));
            // Only form 103 has a saved order: 7 of P31 with an empty delivery date. The reopen
            // test expects that 7 back in column ilosc0.
            Zapisz("ilosci_103.json", new JObject { ["order_id"] = "5", ["order_product"] = new JArray(new JObject { ["order_productID"] = "P31", ["order_count"] = "7", ["order_deliverydate"] = "" }) });
            // Draws a 4×4 PNG under P21's img name, so form 102's window has a picture to load and
            // copy into zalvero_img.
            new System.Drawing.Bitmap(4, 4).Save(Path.Combine(dane, "zalvero", "img", "P21.png"));

            // A unique name per test keeps one test's local database and telnoRen.cfg from
            // reaching the next.
            folder = Path.Combine(Path.GetTempPath(), "telnoRen_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The local Zalvero data and the settings file are written here. The hide-finished
            // test reads telnoRen.cfg from this folder.
            Program.StartupPath = Program.DBPath = folder;
            Parametry.APIKey = "klucz";
            Parametry.APISKey = "sekret";
            Parametry.ImcshopId = "2001";
            // UkryjZakonczoneOdswiezaListeIZostajeWUstawieniach leaves this true, and Parametry is
            // static.
            Parametry.ZalveroHideFinished = false;
        }

        /// <summary>
        /// Closes and clears the static Zalvero connection so it does not stay bound to this test's
        /// folder. Also blanks the keys for the other classes in the collection.
        /// </summary>
        public void Dispose()
        {
            Program.SqlConnZalvero?.Close();
            Program.SqlConnZalvero = null;
            Parametry.APIKey = Parametry.APISKey = "";
            Parametry.ImcshopId = "0";
        }

        static object Pole(object o, string nazwa)
        {
            return Okna.Pole<object>(o, nazwa);
        }

        static void Klik(object o, string metoda, object sender)
        {
            Okna.Wywolaj(o, metoda, sender, EventArgs.Empty);
        }

        /// <summary>
        /// The window itself is passed as sender to the filter handler, which runs only after Show.
        /// </summary>
        static ZalveroLista Lista(string filtr)
        {
            ZalveroLista f = new ZalveroLista();
            f.Show();
            Klik(f, filtr, f);
            return f;
        }

        /// <summary>
        /// The order of the rows in panelPozycje.Controls is the order that Numery returns and the
        /// tests assert.
        /// </summary>
        static List<ucListaZalvero> Wiersze(ZalveroLista f)
        {
            return ((Control)Pole(f, "panelPozycje")).Controls.OfType<ucListaZalvero>().ToList();
        }

        static List<int> Numery(ZalveroLista f)
        {
            // Each labelId must hold a plain integer, or int.Parse throws.
            return Wiersze(f).Select(u => int.Parse(u.labelId.Text)).ToList();
        }

        /// <summary>
        /// Clicks the row's action (buttonAkcja_Click or buttonAkcja2_Click); the products window it opens
        /// modally is handed to wOknie and closed afterwards.
        /// </summary>
        static ZalveroListaProduktow Otworz(ZalveroLista f, int id, string akcja, Action<ZalveroListaProduktow> wOknie)
        {
            ZalveroListaProduktow okno = null;
            Exception blad = null;
            // The timer ticks only while a message loop runs. The products window's own loop
            // provides one while Klik below waits for it, and the timer looks for the window every
            // 100 ms.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Only a visible window counts, so a tick that comes before the window is shown
                // simply waits for the next one.
                okno = Application.OpenForms.OfType<ZalveroListaProduktow>().FirstOrDefault(o => o.Visible);
                if (okno == null) return;
                // Stopped before wOknie runs, so a message loop inside the callback cannot enter
                // this handler a second time.
                t.Stop();
                // An exception escaping here would be thrown inside the WinForms loop. It is kept
                // instead and rethrown after Klik returns.
                try { wOknie(okno); }
                catch (Exception ex) { blad = ex; }
                // Closing the window ends its modal loop, which lets Klik return. A callback that
                // closed it already, for example by sending, is left alone.
                if (okno.Visible) okno.Close();
            };
            t.Start();
            // First throws if the row is missing, for example when the current filter excludes
            // that id.
            ucListaZalvero wiersz = Wiersze(f).First(u => u.labelId.Text == id.ToString());
            Klik(wiersz, akcja, wiersz);
            // Also stops the timer when no window ever appeared, and Assert.NotNull then fails.
            t.Stop();
            if (blad != null) throw blad;
            Assert.NotNull(okno);
            return okno;
        }

        static DataGridView Tabela(ZalveroListaProduktow okno)
        {
            return (DataGridView)Pole(okno, "dataGridView1");
        }

        JObject Plik(string nazwa)
        {
            return JObject.Parse(File.ReadAllText(Path.Combine(sklep, nazwa)));
        }

        [Fact]
        public void FiltryStatusuPokazujaFormularzeZeStandIn()
        {
            // Rows come highest id first. 105, 104 and 101 are the forms with order status 26; 104
            // is included while ZalveroHideFinished is false, and 105 is listed even though it is
            // portal only.
            ZalveroLista f = Lista("buttonStZamNNOtwarty_Click");
            Assert.Equal(new[] { 105, 104, 101 }, Numery(f));
            Assert.Equal("Formularze: 3", ((ToolStripStatusLabel)Pole(f, "toolStripStatusLabel1")).Text);
            Assert.Equal("PDV 02001", ((Label)Pole(f, "labelPDV")).Text);
            Klik(f, "buttonStZamOtwarty_Click", f);
            Assert.Equal(new[] { 102 }, Numery(f));
            Klik(f, "buttonStZamZatwierdzony_Click", f);
            Assert.Equal(new[] { 103 }, Numery(f));
            // Keeps forms whose stop is still ahead whatever their status, so 104 drops out and
            // 105, 103, 102 and 101 remain.
            Klik(f, "buttonPrzedTerminem_Click", f);
            Assert.Equal(new[] { 105, 103, 102, 101 }, Numery(f));
            // Sorts by name. "Formularz 101" through "Formularz 105" sort in ascending id order,
            // the reverse of the default.
            Klik(f, "labelNazwa_Click", f);
            Assert.Equal(new[] { 101, 102, 103, 105 }, Numery(f));
            f.Close();
        }

        [Fact]
        public void UkryjZakonczoneOdswiezaListeIZostajeWUstawieniach()
        {
            ZalveroLista f = Lista("buttonStZamNNOtwarty_Click");
            ((CheckBox)Pole(f, "checkBoxHideZakonczone")).Checked = true;
            Assert.Equal(new[] { 105, 101 }, Numery(f));
            f.Close();
            // Checked after Close: the choice has to be in the static Parametry and in
            // telnoRen.cfg in the temp folder.
            Assert.True(Parametry.ZalveroHideFinished);
            Assert.Contains("ZalveroHideFinished=True", File.ReadAllText(Path.Combine(folder, "telnoRen.cfg")));
        }

        [Fact]
        public void FiltrKategoriiPokazujeTylkoZaznaczone()
        {
            ZalveroLista f = new ZalveroLista();
            f.Show();
            CheckComboBoxTest.CheckedComboBox ccb = (CheckComboBoxTest.CheckedComboBox)Pole(f, "ccb");
            // Only forms whose cats value is "3" remain, which are 103 and 101. 102's "[4]" and
            // 105's "4" do not match.
            ccb.SetItemChecked(4, true);   // Napoje (3)
            Klik(f, "buttonSzukajWgKategorii_Click", f);
            Assert.Equal(new[] { 103, 101 }, Numery(f));
            // With nothing checked, the category search returns all five current forms, 104
            // included, but not the archived 90.
            Klik(f, "linkLabelWyczyscFiltr_Click", f);
            Klik(f, "buttonSzukajWgKategorii_Click", f);
            Assert.Equal(new[] { 105, 104, 103, 102, 101 }, Numery(f));
            f.Close();
        }

        [Fact]
        public void SzukanieWgNumeruZnajdujeTakzeArchiwum()
        {
            ZalveroLista f = new ZalveroLista();
            f.Show();
            ((TextBox)Pole(f, "textBoxNr")).Text = "90";
            Klik(f, "buttonSzukajWgNumeru_Click", f);
            Assert.Equal(new[] { 90 }, Numery(f));
            f.Close();
        }

        [Fact]
        public void OtworzPokazujeProduktyFormularza()
        {
            ZalveroLista f = Lista("buttonStZamNNOtwarty_Click");
            List<string> nazwy = null;
            // The names are read in the callback while the window is still open.
            ZalveroListaProduktow okno = Otworz(f, 101, "buttonAkcja_Click", o => nazwy = Tabela(o).Rows.Cast<DataGridViewRow>().Select(w => (string)w.Cells["nazwa"].Value).ToList());
            Assert.Equal(new[] { "Produkt P11", "Produkt P12" }, nazwy);
            Assert.False(okno.ReadOnly);
            // Opening a new form for editing stores it in the local database.
            Assert.True(new ClassZalvero().CzyJestLokalnie("101"));
            f.Close();
        }

        [Fact]
        public void WpisaneIlosciSaZapisaneIWyslane()
        {
            ZalveroLista f = Lista("buttonStZamNNOtwarty_Click");
            Otworz(f, 101, "buttonAkcja_Click", o =>
            {
                // Row 1 is P12. Form 101 has no rozrzut, so ilosc0 is its only quantity column.
                Tabela(o).Rows[1].Cells["ilosc0"].Value = "5";
                ((Button)Pole(o, "buttonWyslij")).PerformClick();
            });
            // The local quantity key is the product id followed by a bar and an empty delivery
            // part, which gives "P12|".
            Assert.Equal(5, new ClassZalvero().LokalneIlosci("101")["P12|"]);
            JObject ilosci = Plik("ilosci_101.json");
            // Only rows with a quantity are sent; P11, left empty, is not.
            Assert.Equal(new[] { "P12:5" }, ilosci["order_product"].Select(p => p["order_productID"] + ":" + p["order_count"]));
            // Sending changes the order status from 26 to 27, the status whose row action is
            // "Otwórz ponownie".
            Assert.Equal("27", (string)Plik("formularze.json")["form"]["101"]["status_zamowienia"]["id"]);
            // 101 leaves the status-26 filter once its status is 27.
            Assert.Equal(new[] { 105, 104 }, Numery(f));   // the list is fetched again
            f.Close();
        }

        [Fact]
        public void EdycjaZRozrzutemWysylaIlosciNaDostawyIPobieraZdjecia()
        {
            ZalveroLista f = Lista("buttonStZamOtwarty_Click");
            bool zdjecie = false;
            Otworz(f, 102, "buttonAkcja_Click", o =>
            {
                zdjecie = ((PictureBox)Pole(o, "pictureBox1")).Image != null;
                // Form 102 has two rozrzut entries and one quantity column per entry. ilosc1 is
                // the second, so the sent row carries Dostawa 2's date, 2031-01-17.
                Tabela(o).Rows[0].Cells["ilosc1"].Value = "4";
                ((Button)Pole(o, "buttonWyslij")).PerformClick();
            });
            Assert.True(zdjecie);
            // The picture for the selected product is copied into zalvero_img under StartupPath.
            Assert.True(File.Exists(Path.Combine(folder, "zalvero_img", "P21.png")));
            JToken wiersz = Plik("ilosci_102.json")["order_product"].Single();
            Assert.Equal("P21 4 2031-01-17", wiersz["order_productID"] + " " + wiersz["order_count"] + " " + wiersz["order_deliverydate"]);
        }

        [Fact]
        public void OtworzPonownieNajpierwAnulujeIPobieraIlosciZWWW()
        {
            ZalveroLista f = Lista("buttonStZamZatwierdzony_Click");
            // Status 27 gives the row the action "Otwórz ponownie".
            Assert.Equal("Otwórz ponownie", Wiersze(f)[0].buttonAkcja.Text);
            object ilosc = null;
            string status = null;
            Otworz(f, 103, "buttonAkcja_Click", o =>
            {
                // Read while the window is open: by then the status in formularze.json is already
                // 36, so the order was withdrawn before the products were shown.
                status = (string)Plik("formularze.json")["form"]["103"]["status_zamowienia"]["id"];
                ilosc = Tabela(o).Rows[0].Cells["ilosc0"].Value;
            });
            Assert.Equal("36", status);
            // The string "7" from ilosci_103.json comes back into the grid as the int 7.
            Assert.Equal(7, ilosc);
            f.Close();
        }

        [Fact]
        public void FormularzPoTerminieOtwieraSieTylkoDoPodgladu()
        {
            ZalveroLista f = Lista("buttonStZamNNOtwarty_Click");
            ucListaZalvero wiersz = Wiersze(f).First(u => u.labelId.Text == "104");
            // 104's stop has passed, so only the preview button shows.
            Assert.False(wiersz.buttonAkcja.Visible);
            Assert.True(wiersz.buttonAkcjaPodglad.Visible);
            bool zapis = true;
            bool tylkoOdczyt = false;
            ZalveroListaProduktow okno = Otworz(f, 104, "buttonAkcja2_Click", o =>
            {
                // In preview, neither sending nor saving may be offered.
                zapis = ((Button)Pole(o, "buttonWyslij")).Visible || ((Button)Pole(o, "buttonZapisz")).Visible;
                tylkoOdczyt = Tabela(o).Columns["ilosc0"].ReadOnly;
            });
            Assert.True(okno.ReadOnly);
            Assert.False(zapis);
            Assert.True(tylkoOdczyt);
            f.Close();
        }

        [Fact]
        public void AkcjaWierszaZalezyOdStatusuTerminuITypu()
        {
            Form f = new Form();
            f.Show();
            Func<string, string, DateTime, DateTime, ucListaZalvero> wiersz = (status, typ, start, stop) =>
            {
                subclassimcForm forma = new subclassimcForm
                {
                    id = 1, nazwa = "F", typ = new subclassimcTyp { id = typ, nazwa = "T" }, start = start.ToString("yyyy-MM-dd HH:mm"), stop = stop,
                    rozrzut = new Dictionary<string, string>(), status_formularza = new subclassimcStatusFormularza { id = "10", nazwa = "A" },
                    status_zamowienia = new subclassimcStatusZamowienia { id = status, nazwa = "S" },
                };
                ucListaZalvero u = new ucListaZalvero(forma);
                f.Controls.Add(u);
                return u;
            };
            DateTime teraz = DateTime.Now;
            // inside [start day, stop): the action follows the order status; a start later today still counts
            Assert.Equal("Otwórz", wiersz("26", "7", teraz.AddDays(-1), teraz.AddHours(1)).buttonAkcja.Text);
            // 23:59 today is still later than now but on today's date, so the action follows
            // status 36, which is "Edycja".
            Assert.Equal("Edycja", wiersz("36", "7", teraz.Date.AddHours(23).AddMinutes(59), teraz.AddHours(1)).buttonAkcja.Text);
            Assert.Equal("Otwórz ponownie", wiersz("27", "7", teraz.AddDays(-1), teraz.AddHours(1)).buttonAkcja.Text);
            // before the start day or after stop: preview only
            foreach (ucListaZalvero u in new[] { wiersz("26", "7", teraz.AddDays(1), teraz.AddDays(3)), wiersz("36", "7", teraz.AddDays(-3), teraz.AddMinutes(-1)) })
            {
                Assert.Equal("Podgląd", u.buttonAkcja.Text);
                Assert.False(u.buttonAkcja.Visible);
            }
            // a form of another type is handled in the portal only
            ucListaZalvero portal = wiersz("26", "2", teraz.AddDays(-1), teraz.AddHours(1));
            Assert.True(portal.labelTylkoWWW.Visible);
            Assert.False(portal.buttonAkcja.Visible || portal.buttonAkcjaPodglad.Visible);
            f.Close();
        }

        [Fact]
        public void ZlyKluczApiPokazujeOdmoweSerwera()
        {
            // Only the secret differs from api_keys.txt. The list stays empty and the status label
            // shows the HTTP 401 text.
            Parametry.APISKey = "zly";
            ZalveroLista f = Lista("buttonStZamNNOtwarty_Click");
            Assert.Empty(Numery(f));
            Assert.Contains("(401) Unauthorized", ((ToolStripStatusLabel)Pole(f, "toolStripStatusLabel1")).Text);
            f.Close();
        }
    }
}
