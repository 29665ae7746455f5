using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ionic.Zip;
using Transmisja;
using Xunit;

namespace telnoRen.Tests
{
    [Collection("Program")]
    public class AktualizacjaTests : IClassFixture<Serwer>
    {
        readonly Serwer S;
        public AktualizacjaTests(Serwer s) { S = s; }

        [Fact]
        public void NaprawInstalacjePobieraPaczkeIPrzekazujeJaAktualizatorowi()
        {
            string folder = Path.Combine(Path.GetTempPath(), "telnoRen_akt_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string plik in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                File.Copy(plik, Path.Combine(folder, Path.GetFileName(plik)));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TelnoRenUpdater.exe"), Path.Combine(folder, "TelnoRenUpdater.exe"));
            S.Plik("pricechecker/wersja.txt", "1.0.26.1214\r\n");
            using (ZipFile zip = new ZipFile())
            {
                zip.AddEntry("nowy.txt", "nowa wersja");
                zip.Save(Path.Combine(S.Dane, "pricechecker", "telnoren.zip"));
            }
            Program.StartupPath = folder;

            using (PriceChecker.Okna.Ustawienia okno = new PriceChecker.Okna.Ustawienia())
            {
                okno.Show();
                typeof(PriceChecker.Okna.Ustawienia).GetMethod("linkLabelNaprawInstalacje_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(okno, new object[] { null, EventArgs.Empty });
                Assert.Equal(10180131, Parametry.WersjaBazyTowary);
                for (int i = 0; i < 300 && !File.Exists(Path.Combine(folder, "nowy.txt")); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
            }
            Assert.True(File.Exists(Path.Combine(folder, "telnoren_update.zip")));
            Assert.Equal("nowa wersja", File.ReadAllText(Path.Combine(folder, "nowy.txt")));
        }
    }
}
