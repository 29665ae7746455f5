/*
 * Keeps every program setting as a public static field and moves them to and from a text file by
 * reflection, so adding a public static field is enough to have it saved and loaded.
 * LoadParameters matches each line's name to a field of this class and converts the unescaped
 * value by the field's type: Point from "x;y", enums by member name, everything else through
 * Convert.ChangeType with the invariant culture. SaveParameters writes back all public static
 * fields in the same form. Until LoadParameters has run, callers see the defaults given here.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace Transmisja
{
    /// <summary>
    /// Program settings, kept in telnoRen.cfg beside the executable as one "name=value" line per
    /// field, the value escaped as Regex.Escape does. A name missing from the file keeps its
    /// default below.
    /// </summary>
    static class Parametry
    {
        public static string APIKey = "";
        public static string APISKey = "";
        public static string APISPDV = "";
        public static bool AlertNieaktualnosciWyswietl = false;
        public static string AppWWW = "https://ixmetix.pl";
        public static bool AutomatyczneAktualizowanieHistoriiPromocji = false;
        public static int AutomatyzacjaNrStacji = -1;
        public static bool Brico = false;
        public static bool BricoNieWysylacCenDoKolektora = false;
        public static bool CheckUpdate = false;
        public static string DBPath = "";
        /// <summary>
        /// A DateTime is saved through the invariant culture, so DateTime.MinValue goes to the file
        /// as 01/01/0001 00:00:00 with its space escaped, and Convert.ChangeType reads that form
        /// back.
        /// </summary>
        public static DateTime DismissMeaAlert = DateTime.MinValue;
        public static bool DziennaAktualizacjaCen = false;
        public static string FirmaNazwa = "";
        public static string FloorPlanDirectory2 = "";
        public static bool FloorPlanKopiujDoSchowka = false;
        public static int IlePol = 14;
        public static string ImcshopId = "0";
        public static string KatalogPlikowBelki = "";
        public static string LastImportBazaSP = "";
        public static string LastImportPZSPNosnik = "";
        public static string LastInweturaExcel = "";
        public static string LastMeaTempDirectory = "";
        public static string LastReaproTempDirectory = "";
        public static bool ListaTowarowZeZdjeciami = false;
        public static bool LoadGazetka = false;
        public static bool LoadSzczyty = false;
        public static bool MEAShowItemHistory = false;
        public static bool MZLog = false;
        public static bool MeaShowGraph = false;
        public static bool MerAskuserEveryExport = false;
        public static string MerEksportPath = "";
        public static string MerEksportPathZip = "";
        public static int MerMaxDocItems = 500;
        public static string MerSRName = "";
        public static string MerServerName = "";
        public static string MerUserName = "";
        public static bool OkresySprzedazyPokazOstatniaDostawe = false;
        public static bool OkresyTygodniowePokazujPusteTygodnie = false;
        public static bool OptymalizowanyTrybSQLLite = false;
        public static bool OstrzegajZmienioneZamowienia = false;
        public static bool PokazKomunikatBrakiCadencier = false;
        public static bool PokazZapas = false;
        public static bool ProponujKompaktowanie = false;
        public static bool ProponujKopieZapasowa = false;
        public static int PrzechowujDokumentyDni = 30;
        public static string RDPName = "telnoren_hlp.exe";
        public static bool ReaproAutoUkrywanie = false;
        public static int ReaproPageSize = 100;
        public static bool Repozytorium7zip = false;
        public static bool RepozytoriumOnline = false;
        public static bool SendCadStats = false;
        public static bool ShowCieszyCenka = false;
        public static string ShowCieszyCenkaMethod = "I";
        public static bool ShowColumnIDS = false;
        public static bool ShowDetencja = false;
        public static bool ShowMarzazDodatkowych = false;
        public static bool ShowMiniCenka = false;
        public static bool ShowNowaNizszaCena = false;
        public static bool ShowNowosci = false;
        public static bool ShowOkresyFileDetails = false;
        public static bool ShowOrange = false;
        public static bool ShowYellow = false;
        public static bool StacjaPaliw = false;
        public static string StacjaPaliwKod = "";
        public static bool StratyGenerujEAN = false;
        public static bool StratyIleColis = false;
        public static bool StratyStawkaVAT = false;
        /// <summary>
        /// Saved as the member name, e.g. Pytaj, and read back with Enum.Parse, so renaming an enum
        /// member makes an older file fail to load from that line on.
        /// </summary>
        public static enumTrybTransmisji TrybTransmisji = enumTrybTransmisji.Pytaj;
        public static bool UpdateViaUpdater = false;
        public static bool UseAutoHistoriaDostaw = false;
        public static bool UseSkin = false;
        public static bool UsuwacPrzeterminowane = false;
        public static bool VirtualKeyboardIcon = false;
        public static int WersjaBazyHPrice = 0;
        public static int WersjaBazyMEA = 0;
        public static int WersjaBazyOkresy = 0;
        public static int WersjaBazyOkresyTygodniowe = 0;
        public static int WersjaBazyTowary = 0;
        public static int WersjaBazyZamawiacz = 0;
        public static int WersjaBazyZamowienia = 0;
        public static bool ZalveroHideFinished = false;
        public static string ZamawiaczDirectory = "";
        public static string ZamawiaczDirectory2 = "";
        public static string ZamawiaczKod = "";
        public static string ZamawiaczKod2 = "";
        public static string ZamawiaczKod3 = "";
        public static string ZamawiaczKod4 = "";
        public static string ZamawiaczKod5 = "";
        public static int ZamawiaczPrzechowujDokumentyDni = 30;
        public static int ZamawiaczPrzechowujOkresyDni = 365;
        public static bool ZamawiaczUsuwacPrzetworzone = false;
        public static bool ZamowienaIloscJakoKod = false;
        public static bool ZamowieniaGenerujEAN = false;
        public static int ZamowieniaIleColiPolozenie = 0;
        public static bool ZamowieniaRotacjaShow = false;
        public static bool ZamowieniaRoznicaShow = false;
        public static bool ZamowieniaStanInwShow = false;
        public static bool ZamowieniaStanShow = false;
        public static bool ZamowieniaSztColiShow = false;
        public static bool ZamowienieEanImgShow = false;
        public static bool ZamowienieEanLeft = false;
        public static bool ZamowienieEanShow = false;
        /// <summary>
        /// Saved as "X;Y", so this default is written as -1;-1 and split on the semicolon when
        /// loaded.
        /// </summary>
        public static Point dlgFotoDlgStartPos = new Point(-1, -1);
        public static string ftpPasswordMS = "";
        public static string ftpUrlMS = "ixmetix.pl";
        public static string ftpUserMS = "";
        public static string stawkiVAT = "0:23|1:8|2:5|3:0";
        // Adresy serwerów, z którymi łączy się program.
        public static string UpdatesWWW = "https://updates.example";
        /// <summary>
        /// These addresses are public static too, so they are saved with the other settings, and a
        /// value found in the file replaces the default given here.
        /// </summary>
        public static string DownloadsWWW = "https://downloads.example";
        public static string FilesWWW = "https://files.example";
        public static string FilesFTP = "ftp://ftp.files.example";
        public static string AnyDeskWWW = "https://download.anydesk.com";
        public static string MeaApiWWW = "https://www.mea-service.example/api";
        public static string ZalveroWWW = "https://zalvero.example/api";

        /// <summary>
        /// Built from Program.StartupPath on each use, so loading and saving go to the same file
        /// beside the executable.
        /// </summary>
        static string PlikParametrow { get { return Program.StartupPath + "\\telnoRen.cfg"; } }

        /// <summary>
        /// Returns false when reading or converting fails, a missing file included; it stops at the
        /// failing line, so fields set by earlier lines keep their loaded values and later ones
        /// keep what they held before.
        /// </summary>
        public static bool LoadParameters()
        {
            try
            {
                foreach (string linia in File.ReadAllLines(PlikParametrow, Encoding.UTF8))
                {
                    int i = linia.IndexOf('=');
                    // Skips lines with no '=' (index -1) and lines starting with '=' (index 0, an
                    // empty name); the first '=' ends the name, so a value may itself contain '='.
                    if (i <= 0)
                        continue;
                    // Only public static fields of this class match, by exact case-sensitive name;
                    // a line naming a property or an unknown field is ignored, and when a name
                    // appears twice the later line wins.
                    FieldInfo pole = typeof(Parametry).GetField(linia.Substring(0, i), BindingFlags.Public | BindingFlags.Static);
                    if (pole == null)
                        continue;
                    // Reverses the escaping done in SaveParameters, e.g. telnoren_hlp\.exe back to
                    // telnoren_hlp.exe.
                    string wartosc = Regex.Unescape(linia.Substring(i + 1));
                    // A Point value needs two integer parts around ';'; otherwise parsing throws
                    // and loading ends with false.
                    if (pole.FieldType == typeof(Point))
                        pole.SetValue(null, new Point(int.Parse(wartosc.Split(';')[0]), int.Parse(wartosc.Split(';')[1])));
                    else if (pole.FieldType.IsEnum)
                        pole.SetValue(null, Enum.Parse(pole.FieldType, wartosc));
                    else
                        pole.SetValue(null, Convert.ChangeType(wartosc, pole.FieldType, CultureInfo.InvariantCulture));
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Errors here are not caught, so a failed write reaches the caller. Each public static
        /// field is written whatever its value, so the file lists the full set.
        /// </summary>
        public static void SaveParameters()
        {
            StringBuilder sb = new StringBuilder();
            foreach (FieldInfo pole in typeof(Parametry).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                object wartosc = pole.GetValue(null);
                // Points are flattened to "X;Y" first, the only form the Point branch of
                // LoadParameters accepts.
                if (wartosc is Point)
                    wartosc = ((Point)wartosc).X + ";" + ((Point)wartosc).Y;
                // Regex.Escape keeps each value on one line: stawkiVAT "0:23|1:8|2:5|3:0" is
                // written as 0:23\|1:8\|2:5\|3:0, and a line break inside a value becomes \n.
                sb.Append(pole.Name + "=" + Regex.Escape(Convert.ToString(wartosc, CultureInfo.InvariantCulture)) + "\r\n");
            }
            // Replaces the whole file as UTF-8, the encoding LoadParameters reads it with.
            File.WriteAllText(PlikParametrow, sb.ToString(), Encoding.UTF8);
        }
    }
}
