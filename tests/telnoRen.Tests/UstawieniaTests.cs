/*
 * Tests the Ustawienia settings window and Common's database checks in this process, using the
 * Serwer fixture as the FTP target. Window tests set named controls through Okna, click a named
 * handler and then check Parametry, the messages shown or the files the server received.
 * BazaTowarow gives the database checks a throwaway towary database. Tests clean up the settings
 * file, keys and names they set, because the "Program" collection shares static state.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using PriceChecker.Okna;
using Transmisja;
using Xunit;

namespace telnoRen.Tests
{
    [Collection("Program")]
    public class UstawieniaTests : IClassFixture<Serwer>
    {
        readonly Serwer S;
        public UstawieniaTests(Serwer s) { S = s; }

        /// <summary>
        /// Each call creates a new database file named with a Guid. Each row string goes verbatim
        /// into VALUES(...), so it must hold SQL literals in column order: ean, itm8, nazwa, stan.
        /// The open connection is handed to the caller.
        /// </summary>
        static SQLiteConnection BazaTowarow(params string[] wiersze)
        {
            SQLiteConnection c = new SQLiteConnection("Data Source=" + Path.Combine(Path.GetTempPath(), "towary_" + Guid.NewGuid().ToString("N") + ".db"));
            c.Open();
            new SQLiteCommand("CREATE TABLE towary (ean nvarchar(20), itm8 nvarchar(8), nazwa nvarchar(80), stan money)", c).ExecuteNonQuery();
            foreach (string w in wiersze)
                new SQLiteCommand("INSERT INTO towary VALUES (" + w + ")", c).ExecuteNonQuery();
            return c;
        }

        [Fact]
        public void OkZapisujeKazdaKarteIWartosciWracajaPoStarcie()
        {
            Program.StartupPath = Path.GetTempPath();
            using (Ustawienia okno = new Ustawienia())
            {
                // Show creates the window and runs its Load handling, so that handling cannot
                // overwrite the values set next.
                okno.Show();
                // The controls sit on different tabs. According to the assertions, numericUpDown1
                // feeds PrzechowujDokumentyDni and radioButtonTryb02 selects the Pendrive mode.
                Okna.Pole<CheckBox>(okno, "checkBoxPokazZapas").Checked = true;
                Okna.Pole<NumericUpDown>(okno, "numericUpDown1").Value = 17;
                Okna.Pole<TextBox>(okno, "textBoxMerSRName").Text = "SR12345";
                Okna.Pole<RadioButton>(okno, "radioButtonTryb02").Checked = true;
                Okna.Kliknij(okno, "buttonOK_Click");
                Assert.Equal(DialogResult.OK, okno.DialogResult);
            }
            // Each setting is changed before loading, so the assertions prove that OK saved the
            // file instead of only setting memory.
            Parametry.PokazZapas = false;
            Parametry.PrzechowujDokumentyDni = 30;
            Parametry.MerSRName = "";
            Parametry.TrybTransmisji = enumTrybTransmisji.Pytaj;
            Assert.True(Parametry.LoadParameters());
            Assert.True(Parametry.PokazZapas);
            Assert.Equal(17, Parametry.PrzechowujDokumentyDni);
            Assert.Equal("SR12345", Parametry.MerSRName);
            Assert.Equal(enumTrybTransmisji.Pendrive, Parametry.TrybTransmisji);
            // The settings file is removed so that later tests using the temp folder start without
            // it.
            File.Delete(Path.Combine(Path.GetTempPath(), "telnoRen.cfg"));
        }

        [Fact]
        public void ZlyKodAktywacyjnyJestOdrzucony()
        {
            Program.StartupPath = Path.GetTempPath();
            Program.FirmaIdentyfikator = "ABCD-EF01-2345";
            Program.DemoZamawiacz = true;
            using (Ustawienia okno = new Ustawienia())
            {
                okno.Show();
                // With the terms box ticked, the only message expected from the click is the one
                // rejecting the code.
                Okna.Pole<CheckBox>(okno, "checkBoxWarunki").Checked = true;
                Okna.Pole<TextBox>(okno, "textBoxKodAktywacyjny").Text = "0000-1111-2222";
                List<string> komunikaty = Okna.Odpowiadaj(() => Okna.Kliknij(okno, "button1_Click"));
                Assert.Equal(new[] { "Nieprawidłowy kod aktywacyjny." }, komunikaty);
            }
            // After the rejection the program must still be in demo mode, and CheckInstance must
            // return -1.
            Assert.True(Program.DemoZamawiacz);
            Assert.Equal(-1, new Common().CheckInstance());
            Parametry.ZamawiaczKod = "";
            File.Delete(Path.Combine(Path.GetTempPath(), "telnoRen.cfg"));
        }

        [Fact]
        public void LogiSpakowaneIWyslaneNaSerwerFtp()
        {
            // A fresh folder holding only log.txt becomes StartupPath, so the uploaded zip is
            // expected to contain that log. ftpUrlMS gets host:port without a scheme.
            string folder = Path.Combine(Path.GetTempPath(), "telnoRen_logi_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "log.txt"), "błąd 1");
            Program.StartupPath = folder;
            Parametry.FirmaNazwa = "Sklep Testowy";
            Parametry.ftpUrlMS = S.FtpHost;
            using (Ustawienia okno = new Ustawienia())
            {
                okno.Show();
                List<string> komunikaty = Okna.Odpowiadaj(() => Okna.Kliknij(okno, "linkLabelSendLogFTP_Click"));
                // Only the last message shown during the click is checked; it must be the
                // completion message.
                Assert.Equal("Przesyłanie danych do sprawdzenia na serwer FTP zostało zakończone.", komunikaty[komunikaty.Count - 1]);
            }
            // The company name "Sklep Testowy" is expected to appear in the uploaded file's name
            // lowercased and without spaces, followed by "_log.zip".
            string[] wyslane = Directory.GetFiles(Path.Combine(S.Dane, "ftp"), "skleptestowy*_log.zip");
            Assert.Single(wyslane);
            using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(wyslane[0]))
                Assert.Contains(zip.EntryFileNames, n => n.EndsWith("log.txt"));
            Parametry.FirmaNazwa = "";
        }

        [Fact]
        public void RaportSpojnosciBaz()
        {
            // Towary gets an empty but open database and Zamówienia has no connection. Okresy is
            // unticked, so the report must have one CRLF-ended line for each ticked box, in box
            // order, and none for Okresy.
            Program.SqlConnTowary = BazaTowarow();
            Program.SqlConnZamowienia = null;
            CheckBox[] cb = { new CheckBox { Text = "Towary", Checked = true }, new CheckBox { Text = "Zamówienia", Checked = true }, new CheckBox { Text = "Okresy", Checked = false } };
            string raport = new Common().DatabaseCheckIntegrity(new Label(), cb);
            Assert.Equal("Towary: ok\r\nZamówienia: brak połączenia z bazą danych\r\n", raport);
        }

        [Fact]
        public void DuplikatyEANPomijajaPusteKody()
        {
            // Two rows share 590001 and two have an empty EAN. Only the non-empty duplicates may
            // be listed, as ean, itm8 and nazwa separated by tabs, one CRLF-ended line per row in
            // insertion order.
            Program.SqlConnTowary = BazaTowarow("'590001','1','A',0", "'590001','2','B',0", "'590002','3','C',0", "'','4','D',0", "'','5','E',0");
            Assert.Equal("590001\t1\tA\r\n590001\t2\tB\r\n", new Common().DuplikatyEAN());
        }
    }
}
