/*
 * End-to-end test of the repair action in the running program. The fixture server serves a version
 * file and a package zip, and the program is started in a fresh folder and driven through the
 * settings window with xdotool. On the first try the package is moved away, so the download fails
 * and the program stays up. With the package put back, the old process exits, the updater unpacks
 * the package and exactly one new telnoRen process remains, with no staged .dl_ file left.
 */
using System;
using System.IO;
using System.Threading;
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

        /// <summary>
        /// "Napraw instalację programu" (settings, Narzędzia) in the running program: the package is downloaded,
        /// the program ends, the updater unpacks it (the zip library staged under the name telnoRen's start swaps in)
        /// and one new telnoRen runs.
        /// </summary>
        [Fact]
        public void NaprawInstalacjiKonczyProgramRozpakowujePaczkeIUruchamiaJedenNowy()
        {
            string folder = Start.NowyFolder();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TelnoRenUpdater.exe"), Path.Combine(folder, "TelnoRenUpdater.exe"));
            S.Plik("pricechecker/wersja.txt", "1.0.26.1214\r\n");
            string paczka = Path.Combine(S.Dane, "pricechecker", "telnoren.zip");
            using (ZipFile zip = new ZipFile())
            {
                zip.AddEntry("nowy.txt", "nowa wersja");
                // An empty directory path puts the folder's own telnoRen.exe and DotNetZip.dll at
                // the zip root, so unpacking replaces them with working copies.
                zip.AddFile(Path.Combine(folder, "telnoRen.exe"), "");
                zip.AddFile(Path.Combine(folder, "DotNetZip.dll"), "");
                zip.Save(paczka);
            }
            Program.StartupPath = folder;
            Parametry.SaveParameters();
            // Command-line pattern for pgrep and pkill with -f, matching only a telnoRen started
            // from this test's folder.
            string nowy = "-f " + folder + "/telnoRen.exe";
            try
            {
                Start.Uruchom(folder, stary =>
                {
                    Start.Polecenie("xdotool", "search --onlyvisible --name ^Ustawienia$ mousemove --window %1 20 20 click 1");
                    Thread.Sleep(4000);
                    Start.Polecenie("xdotool", "key ctrl+Tab ctrl+Tab ctrl+Tab ctrl+Tab ctrl+Tab");
                    Thread.Sleep(1000);
                    // Without the package on the server the download fails: the program says so and goes on.
                    File.Move(paczka, paczka + ".x");
                    Start.Polecenie("xdotool", "search --onlyvisible --name \"^Napraw instal\" mousemove --window %1 20 8 click 1");
                    Thread.Sleep(5000);
                    Assert.False(stary.HasExited);
                    Start.Polecenie("xdotool", "key Return");
                    File.Move(paczka + ".x", paczka);
                    Thread.Sleep(1000);
                    Start.Polecenie("xdotool", "search --onlyvisible --name \"^Napraw instal\" mousemove --window %1 20 8 click 1");
                    Assert.True(stary.WaitForExit(60000));
                    // Polls at most 120 times, every 500 ms (about a minute), until a new process
                    // matches and Dotnetzip.dl_ is gone. The extra 3 s afterwards gives any second
                    // start time to appear before Assert.Single counts the processes.
                    for (int i = 0; i < 120 && (Start.Polecenie("pgrep", nowy) == "" || File.Exists(Path.Combine(folder, "Dotnetzip.dl_"))); i++)
                        Thread.Sleep(500);
                    Thread.Sleep(3000);
                });
                Assert.Single(Start.Polecenie("pgrep", nowy).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
                Assert.Equal("nowa wersja", File.ReadAllText(Path.Combine(folder, "nowy.txt")));
                Assert.True(File.Exists(Path.Combine(folder, "DotNetZip.dll")));
                Assert.Empty(Directory.GetFiles(folder, "*.dl_"));
            }
            finally
            {
                // Runs even when an assert fails, so the new telnoRen does not keep running after
                // the test.
                Start.Polecenie("pkill", nowy);
            }
        }
    }
}
