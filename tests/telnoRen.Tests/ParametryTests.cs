/*
 * Checks that the static Parametry settings survive a SaveParameters and LoadParameters round trip
 * through the settings file under Program.StartupPath, and that LoadParameters returns false when
 * no file is there. Tests in the "Program" collection share Program's and Parametry's static
 * state, so xUnit runs them one after another.
 */
using System;
using System.Drawing;
using System.IO;
using Transmisja;
using Xunit;

namespace telnoRen.Tests
{
    [Collection("Program")]
    public class ParametryTests
    {
        [Fact]
        public void KazdyRodzajWartosciWracaPoZapisieIOdczycie()
        {
            Program.StartupPath = Path.GetTempPath();
            // The name mixes quotes, a line break, '=', a backslash and non-ASCII letters, so the
            // assertion fails if the stored text loses or alters any of them.
            Parametry.FirmaNazwa = "Sklep \"Pod Lipą\"\r\nul. Długa 1=2 C:\\nowy";
            Parametry.IlePol = 7;
            Parametry.Brico = true;
            Parametry.DismissMeaAlert = new DateTime(2026, 12, 13);
            Parametry.dlgFotoDlgStartPos = new Point(10, -20);
            Parametry.TrybTransmisji = enumTrybTransmisji.Android;
            Parametry.SaveParameters();

            // Each value is set to something different before loading, so the assertions can pass
            // only if LoadParameters really restored them.
            Parametry.FirmaNazwa = "";
            Parametry.IlePol = 0;
            Parametry.Brico = false;
            Parametry.DismissMeaAlert = DateTime.MinValue;
            Parametry.dlgFotoDlgStartPos = Point.Empty;
            Parametry.TrybTransmisji = enumTrybTransmisji.Pytaj;
            Assert.True(Parametry.LoadParameters());

            Assert.Equal("Sklep \"Pod Lipą\"\r\nul. Długa 1=2 C:\\nowy", Parametry.FirmaNazwa);
            Assert.Equal(7, Parametry.IlePol);
            Assert.True(Parametry.Brico);
            Assert.Equal(new DateTime(2026, 12, 13), Parametry.DismissMeaAlert);
            Assert.Equal(new Point(10, -20), Parametry.dlgFotoDlgStartPos);
            Assert.Equal(enumTrybTransmisji.Android, Parametry.TrybTransmisji);

            // Blank values are saved back so that later tests loading from the temp folder do not
            // pick up this name, flag or mode.
            Parametry.FirmaNazwa = "";
            Parametry.Brico = false;
            Parametry.TrybTransmisji = enumTrybTransmisji.Pytaj;
            Parametry.SaveParameters();
        }

        [Fact]
        public void BrakPlikuUstawienZwracaFalse()
        {
            // The "brak" folder under the temp path is not created here, so it holds no settings
            // file; StartupPath is reset afterwards for the tests that follow.
            Program.StartupPath = Path.Combine(Path.GetTempPath(), "brak");
            Assert.False(Parametry.LoadParameters());
            Program.StartupPath = Path.GetTempPath();
        }
    }
}
