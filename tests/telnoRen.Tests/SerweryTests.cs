/*
 * Drives the program's own client code against the server from the Serwer fixture, which all tests
 * in the class share. Each test first puts files in the server's data folder that say what the
 * server answers. It then calls the program's code and checks both the program's resulting state
 * and the logs the server wrote.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using PriceChecker.Okna.API;
using Transmisja;
using Xunit;

namespace telnoRen.Tests
{
    /// <summary>The program's own client code against the stand-in server.</summary>
    [Collection("Program")]
    public class SerweryTests : IClassFixture<Serwer>
    {
        readonly Serwer S;
        public SerweryTests(Serwer s) { S = s; }

        [Fact]
        public void KodAktywacyjnyOdmowionyAPowiadomienieZapisane()
        {
            // The assertions expect the activation request to reach get_code.php with auth and
            // this identifier. They also expect the program to stay in demo mode and keep no
            // activation code.
            Program.FirmaIdentyfikator = "ABCD-1234";
            Program.DemoZamawiacz = true;
            using (WyborZadania menu = new WyborZadania())
            {
                Okna.Wywolaj(menu, "GetActivationCode");
                Assert.True(Program.DemoZamawiacz);
                Assert.Equal("", Parametry.ZamawiaczKod);
                Assert.Contains("get_code.php [auth] appid=ABCD-1234", S.Log("requests.log"));

                // The notification sent afterwards must carry the same identifier and "demo=D",
                // since DemoZamawiacz is still true.
                Okna.Wywolaj(menu, "Poinformuj");
                Assert.Contains("id=ABCD-1234", S.Log("notify.log"));
                Assert.Contains("demo=D", S.Log("notify.log"));
            }
        }

        [Fact]
        public void ListaInstrukcjiZSerwera()
        {
            // Fields are pipe-separated. Going by the assertions, the second field becomes the
            // "tytul" column and the fourth becomes "opis", with rows kept in file order.
            S.Plik("tutoriale.txt", "1|Zamówienia|http://t/1|Jak złożyć zamówienie|1\n2|Inwentura|http://t/2|Opis|2\n");
            using (WyborZadania menu = new WyborZadania())
            {
                DataTable dt = (DataTable)Okna.Wywolaj(menu, "GetTutoriale");
                Assert.Equal(new[] { "Zamówienia", "Inwentura" }, dt.Rows.Cast<DataRow>().Select(r => r["tytul"].ToString()));
                Assert.Equal("Jak złożyć zamówienie", dt.Rows[0]["opis"]);
            }
        }

        [Fact]
        public void ListaMEAZApiPoTokenie()
        {
            // The key line has the form key;secret;number, and the number is what api.PDV is
            // expected to hold after a successful Connect. The MEA list file is named after that
            // number.
            S.Plik("api_keys.txt", "klucz;sekret;02345\n");
            // The reservation date is today's, so the data does not depend on the day the test
            // runs.
            S.Plik("mea/02345.json", "[{\"numer\":\"A1\",\"rezerwacja_do\":\"" + DateTime.Today.ToString("yyyy-MM-dd") + "\",\"telnoren\":\"0\",\"zamowienie\":\"0\",\"sent\":\"\"}]");
            Parametry.APIKey = "klucz";
            // A wrong secret comes first: Connect must leave Authorized false, and the same object
            // must then authorize when it connects again with the right secret.
            Parametry.APISKey = "zly";
            ClassApiToken api = new ClassApiToken();
            api.Connect();
            Assert.False(api.Authorized);

            Parametry.APISKey = "sekret";
            api.Connect();
            Assert.True(api.Authorized);
            Assert.Equal("02345", api.PDV);
            using (WyborZadania menu = new WyborZadania())
            {
                ClassApiListaMEA lista = menu.GetLista(14, api.token, api.PDV);
                Assert.True(lista.Powodzenie);
                Assert.Equal("A1", lista.TabelaMozliweDoRezerwacji.Rows[0]["numer"]);
            }
            // The keys are cleared so that later tests do not connect with them.
            Parametry.APIKey = Parametry.APISKey = "";
        }

        [Fact]
        public void WysylkaPlikuPrzezFtp()
        {
            string plik = Path.Combine(S.Dane, "logi.zip");
            // Bytes 0 to 255 repeat, so any dropped, reordered or altered byte breaks the
            // comparison. The server keeps FTP uploads under its data folder in "ftp", as the
            // compared path shows.
            File.WriteAllBytes(plik, Enumerable.Range(0, 50000).Select(i => (byte)i).ToArray());
            new PriceChecker.UserControls.ucFtp().UploadFile(new[] { plik }, "user", "haslo", S.FtpHost, "");
            Assert.Equal(File.ReadAllBytes(plik), File.ReadAllBytes(Path.Combine(S.Dane, "ftp", "logi.zip")));
        }
    }
}
