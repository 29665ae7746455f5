/*
 * Tests the updater's unpack step on a throwaway folder. Przygotuj writes "old" copies of three
 * files plus a zip whose entries of the same names hold "new". Each test then runs Rozpakuj on a
 * TelnorenUpdater pointed at that folder, once with a plain path and once with the path wrapped in
 * quotes, and reads the files back.
 */
using System.IO;
using Ionic.Zip;
using Xunit;

namespace TelnoRenUpdater.Tests
{
    public class RozpakujTests
    {
        private static string Przygotuj()
        {
            // A random folder name under the temp path keeps each test's files apart from those of
            // any other run.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            using (ZipFile zip = new ZipFile())
            {
                foreach (string name in new[] { "telnoRen.exe", "TelnoRenUpdater.exe", "DotNetZip.dll" })
                {
                    File.WriteAllText(Path.Combine(dir, name), "old");
                    zip.AddEntry(name, "new");
                }
                zip.Save(Path.Combine(dir, "telnoren_update.zip"));
            }
            return dir;
        }

        [Fact]
        public void ReplacesFilesAndStagesUpdaterAndZipLibrary()
        {
            string dir = Przygotuj();
            new TelnorenUpdater(dir, "1.0").Rozpakuj();
            Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "telnoRen.exe")));
            // The updater's own exe and the zip library keep their old contents. Their new
            // contents are expected under the staged names .ex_ and .dl_, and the library's staged
            // name is spelled Dotnetzip.
            Assert.Equal("old", File.ReadAllText(Path.Combine(dir, "TelnoRenUpdater.exe")));
            Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "TelnoRenUpdater.ex_")));
            Assert.Equal("old", File.ReadAllText(Path.Combine(dir, "DotNetZip.dll")));
            Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "Dotnetzip.dl_")));
        }

        [Fact]
        public void UsesQuotedTargetDir()
        {
            string dir = Przygotuj();
            // telnoRen passes TARGETDIR="<dir>", so ExecFile keeps the quotes.
            new TelnorenUpdater("\"" + dir + "\"", "1.0").Rozpakuj();
            Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "telnoRen.exe")));
        }
    }
}
