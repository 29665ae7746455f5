/*
 * Starts the application. Main reads the slave and multi switches from the command line. Unless
 * multi-instance mode is on, it carries on only when exactly one process named telnoRen exists. It
 * then calls OldMain and, once OldMain returns, closes the SQLite connections left in static
 * fields. OldMain loads and adjusts the configuration through Parametry, builds a number from the
 * assembly version, sets demo and main-instance state from stored codes, then opens or creates
 * seven SQLite databases and upgrades the schema of any whose saved version is older. It ends by
 * running the WyborZadania form's message loop, so the connections stay open for the whole
 * session, and most failures are logged by WriteLog to log.txt and shown in a message box.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using PriceChecker.Okna;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Drawing.Text;
using System.Drawing;
using System.Collections.Generic;

namespace Transmisja
{
    /// <summary>
    /// Every member is static, so the values OldMain assigns live in one place for the whole
    /// process, and the public ones can be reached from any class without an instance.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Folder of the executable, set at the start of OldMain and null before that. A WriteLog
        /// call made before OldMain, such as the single-instance exit in Main, therefore builds the
        /// path \log.txt, which Windows resolves against the root of the current drive.
        /// </summary>
        public static string   StartupPath;
        /// <summary>
        /// Decided in OldMain: the licence block first sets it to false when a company identifier
        /// exists, then it becomes true when a StacjaPaliwKod is stored, or otherwise takes the
        /// saved Parametry.StacjaPaliw value.
        /// </summary>
        public static bool StacjaPaliw = false;
        /// <summary>
        /// Set by a slave argument. Main lower-cases each argument and strips every dash before
        /// comparing, so slave, -slave, --SLAVE and sl-ave all match.
        /// </summary>
        public static bool SlaveMode = false;
        /// <summary>
        /// Set by a multi argument, matched the same way as slave. When true, Main skips the
        /// process count and lets any number of copies run.
        /// </summary>
        public static bool MultiInstance = false;
        /// <summary>
        /// Colours are stored as packed 32-bit ARGB integers, not as Color values. FromArgb(192,
        /// 255, 192) packs to 0xFFC0FFC0, which is -4128832 as a signed int, and
        /// Color.FromArgb(int) turns such a number back into a Color.
        /// </summary>
        public static int ColorGreen = Color.FromArgb(192, 255, 192).ToArgb();
        public static int ColorYellow = Color.FromArgb(255, 255, 128).ToArgb();
        public static int ColorRed = Color.FromArgb(255, 192, 192).ToArgb();
        public static int ColorGray = Color.Silver.ToArgb();
        public static int ColorBlue = Color.FromArgb(128, 192, 255).ToArgb();
        public static int ColorBlack = Color.Black.ToArgb();
        /// <summary>
        /// Same packed value as ColorGreen, so a comparison of the integers cannot tell these two
        /// apart.
        /// </summary>
        public static int ColorMC = Color.FromArgb(192, 255, 192).ToArgb();
      
        public static int ColorNNC = Color.Orange.ToArgb();
        /// <summary>
        /// Filled in OldMain from dniwolne.txt, one yyyy-MM-dd date per line. It stays empty when
        /// the file is missing, and keeps only the dates read before the first line that fails to
        /// parse.
        /// </summary>
        public static List<DateTime> DniWolne = new List<DateTime>();
        /// <summary>
        /// These starting values are never compared. OldMain overwrites this field and the other
        /// schema-version fields below with a number built from the assembly version before any
        /// upgrade check runs.
        /// </summary>
        static int WersjaBazyTowaryCurrent = 12;
        static int WersjaBazyZamowieniaCurrent = 6;
        /// <summary>
        /// The build number as a string of digits, the same digits OldMain parses into the version
        /// integers. It stays empty until OldMain runs.
        /// </summary>
        public static string Wersja = "";
        public static string MeaExportPath = @"\\SRXXXXXX\appres\avisoconfig\BACKUP";
        public static string MeaExportPathZip = @"\\SRXXXXXX\appres\comrnis";
        public static string KatalogPlikowBelki = @"\\SRXXXXXX\appres\Aloa\LIVR\Archive";
        public static string KatalogPlikowBelkiImport = @"\\SRXXXXXX\appres\Aloa\LIVR\IMPORT";
        public static int USERProcessHandleQuota = 10000;
        public static bool AlertNieaktualnosciWyswietlono = false;
        public static bool UploadOnlinePHP = true;
        public static string SqlOptymalizacjaPragma = "pragma journal_mode = DELETE;pragma temp_store = memory;pragma cache_size=4000";
        public static string SqlOptymalizacjaPragmaOkresy = "pragma journal_mode = DELETE;pragma temp_store = memory;pragma synchronous = 1;pragma cache_size=4000";

        static int WersjaBazyZamawiaczCurrent = 3;
        static int WersjaBazyOkresyDzienne = 2;
        static int WersjaBazyOkresyTygodniowe = 2;
        /// <summary>
        /// Build number from the assembly version. OldMain compares it with two fixed thresholds
        /// and switches display options off when it is above them.
        /// </summary>
        public static int WersjaProgramuCurrent = 1;
        /// <summary>
        /// Schema version last recorded for pricechecker.db. The Towary block reads it from
        /// Parametry after the configuration is loaded and upgrades when it is below
        /// WersjaBazyTowaryCurrent.
        /// </summary>
        public static int WersjaBazyTowary = 0;
        /// <summary>
        /// Unlike WersjaBazyTowary, which holds the saved value, WersjaBazyMEA and WersjaBazyHPrice
        /// hold the current build number, and OldMain compares them with the values saved in
        /// Parametry.
        /// </summary>
        public static int WersjaBazyMEA = 0;
        public static int WersjaBazyHPrice= 0;
        public static int WersjaBazyTowaryVis = 0;
        public static int WersjaBazyZalvero = 0;

        /// <summary>
        /// True only when the primary ZamawiaczKod matches the code derived from
        /// FirmaIdentyfikator. The four alternative codes can clear demo mode, but they never set
        /// this flag.
        /// </summary>
        public static bool MainInstance = false;
        /// <summary>
        /// Each connection is opened in OldMain and stays open for the whole Application.Run loop;
        /// Main closes it afterwards. A field stays null when OldMain returns or throws before
        /// reaching its database, which is why each Close in Main sits in its own try.
        /// </summary>
        public static SQLiteConnection SqlConnTowary;
        public static SQLiteConnection SqlConnZamowienia;
        public static SQLiteConnection SqlConnZamawiacz;
        public static SQLiteConnection SqlConnOkresyTygodniowe;
        public static SQLiteConnection SqlConnOkresyDzienne;
        public static SQLiteConnection SqlConnMEA;
        public static SQLiteConnection SqlConnHPrice;
        public static SQLiteConnection SqlConnZalvero;

        /// <summary>
        /// Key built from the normalised company name and Environment.MachineName. The same
        /// configuration copied to another computer therefore yields a different value, and its
        /// stored codes no longer match. It is empty when the normalised name is empty.
        /// </summary>
        public static string FirmaIdentyfikator;
        /// <summary>
        /// Set twice in OldMain, first from UserAppDataPath and then from StartupPath, so in the
        /// end it is the executable's folder.
        /// </summary>
        public static string DataPath;
        /// <summary>
        /// Starts equal to DataPath and is replaced by Parametry.DBPath when that setting is
        /// non-empty. The database files can then live elsewhere, while the init scripts are still
        /// read from DataPath.
        /// </summary>
        public static string DBPath;
        /// <summary>
        /// Table with a single nazwa column, loaded from przyczynyprzecen.txt. OldMain makes sure
        /// it holds at least two fixed reasons, or rebuilds it with five defaults when the file
        /// cannot be read.
        /// </summary>
        public static DataTable ListaPrzyczynPrzeceny;
        /// <summary>
        /// Reset to null in OldMain before the databases are opened.
        /// </summary>
        public static DataTable Nomenklatury;

        /// <summary>
        /// Bare file names of the databases, joined with DBPath when opened. At start-up a file
        /// under 8192 bytes is deleted, and it is then recreated from its dbCEinit script.
        /// </summary>
        public static string SQLLITEFile = "pricechecker.db";
        public static string DBSQLLITEFile = "dbfile.db";
        public static string ZAMAWIACZSQLLITEFile = "zamawiacz.db";
        public static string OKRESYTYGODNIOWESQLLITEFile = "okresy_tygodniowe.db";
        public static string OKRESYDZIENNESQLLITEFile = "okresy_dzienne.db";
        public static string MEAFile = "mea.db";
        public static string HPriceFile = "hprice.db";
        public static string ZalveroFile = "zalvero.db";

        public static int DefaultPort = 8080;
        public static int Timeout = 20;
       


        public static bool JestPlanogramSklepu = false;
        public static bool JestCADENCIER = false;
        public static bool JestListaInterTanio = false;
        public static bool JestListaNajtanszywKategorii = false;
        public static bool JestListaTop = false;

        public static bool JestListaCadencier = false;
        public static bool JestListaNowosci = false;

        /// <summary>
        /// Bare names that OldMain turns into full paths under DataPath. Six are rebuilt from
        /// literal names and four by prefixing the field's current value, so those four would gain
        /// a second prefix if OldMain ran again.
        /// </summary>
        public static string NazwaPliku = "temp.db";
        public static string NazwaKolektor = "pobrane.txt";
        public static string NazwaEtykiety = "etykiety.txt";
        public static string NazwaKompletacja = "kompletacja.txt";
        public static string NazwaStraty = "straty.txt";
        public static string NazwaPrzeceny = "przeceny.txt";
        public static string NazwaWszystkieDokumentyKolektor = "z_kolektora.db";
        public static string NazwaWszystkieDokumentyPC = "do_kolektora.db";
        public static string NazwaImpMaxMinOut = "imp_maxminopt.db";
        public static string NazwaExpMaxMinOut = "exp_maxminopt.db";



        public static Boolean Test = false;
        /// <summary>
        /// Ten VAT slots indexed by the numbers in Parametry.stawkiVAT. For 0:23|1:8, OldMain sets
        /// [0]=23 and [1]=8 and leaves the other slots at 0. An index of 10 or more throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static int[] StawkiVat = new int[10];

        /// <summary>
        /// Starts true and is cleared only when a stored ZamawiaczKod code matches the value
        /// derived from FirmaIdentyfikator. The last checks in the licence block can set it back to
        /// true.
        /// </summary>
        public static Boolean DemoZamawiacz = true;
        public static Boolean BezAbonamentu = true;
        public static Boolean KomunikatyOn = true;
      

        /// <summary>
        /// Filled by LoadFont from an embedded font resource. The font bytes it uses live in
        /// unmanaged memory that is freed only when the application exits.
        /// </summary>
        public static PrivateFontCollection private_fonts = new PrivateFontCollection();

        public static bool IstniejaOkresyDzienne = true;
        public static int IleJestTowarow = 0;

        /// <summary>
        /// Win32 GDI call that installs a font from a memory block for this process only; pcFonts
        /// receives the number of fonts installed. LoadFont calls it with the same block it then
        /// gives to private_fonts.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "AddFontMemResourceEx")]
        private static extern IntPtr AddFontMemResourceEx(IntPtr pbFont, uint cbFont, IntPtr pdv, [System.Runtime.InteropServices.In] ref uint pcFonts);
    
        /// <summary>
        /// Entry point, marked STAThread as Windows Forms requires for its windows and dialogs. It
        /// runs in three stages: parse switches, check for a single instance, then call OldMain,
        /// which also runs the main window. After OldMain returns it closes the connections. If
        /// OldMain throws, the Close calls after it in the same try are skipped and the exception
        /// is only logged and shown.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // Unknown arguments are ignored. Since each switch check is a separate if, one
                // argument can only set the flag whose name it matches.
                foreach (String s in args)
                {
                    if(s.ToLower().Replace("-","")=="slave")
                    {
                        SlaveMode = true;
                    }
                    if (s.ToLower().Replace("-", "") == "multi")
                    {
                        MultiInstance=true;
                    }
                
                }            
            }
            catch(Exception e)
            {
                // The operation line gets the inner exception's message when there is one.
                // WriteLog leaves that line out for an empty string, and a null stack trace is
                // logged as an empty string.
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
            }
            try
            {
                // Without the multi switch, start-up continues only when the count of processes
                // named telnoRen is exactly one. Zero matches exit as well as two or more.
                // GetProcessesByName matches the process name, which is the executable name
                // without .exe.
                if (!MultiInstance)
                {
                    Process[] procMEA = Process.GetProcessesByName("telnoRen");
                    if(procMEA.Length != 1)
                    {
                        // This exit returns before OldMain, so no database has been opened and the
                        // Close calls below are not reached.
                        WriteLog("Wyjście z programu", "Instancja już uruchomiona", "");
                        return;
                    }
                }
                
                // OldMain returns only after the WyborZadania window closes or after a start-up
                // step bails out with a return, so the Close calls below run at the end of the
                // session.
                OldMain();           
                // Each Close has its own empty catch. A field is null when OldMain stopped before
                // reaching that database, and Close on null throws NullReferenceException, so one
                // failing Close must not skip the others.
                try
                {
                    SqlConnHPrice.Close();
                }
                catch { }
                try
                {
                    SqlConnMEA.Close();
                }
                catch { }

                try
                {
                    SqlConnOkresyDzienne.Close();
                }
                catch { }

                try
                {
                    SqlConnOkresyTygodniowe.Close();
                }
                catch { }

                try
                {
                    SqlConnTowary.Close();
                }
                catch { }
                try
                {
                    SqlConnZamawiacz.Close();
                }
                catch { }
                 try
                {
                    SqlConnZamowienia.Close();
                }
                catch { }
                
            }
            catch (ArgumentNullException e)
            {
                // Every handler in this chain logs and shows the message in the same way; the
                // separate clauses only change which type matches. C# requires a derived type to
                // come before its base, so FileNotFoundException comes before IOException, and
                // both come before SystemException.
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.DllNotFoundException e) 
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.IndexOutOfRangeException e) 
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.InsufficientMemoryException e) 
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.InvalidCastException e) 
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.InvalidOperationException e) 
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.InvalidProgramException e) 
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.NullReferenceException e) 
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.IO.FileNotFoundException e) 
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.FormatException e) 
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.IO.IOException e)
            {
                // Must follow FileNotFoundException, which derives from IOException. Placed before
                // it, this clause would make the narrower one unreachable and the code would not
                // compile.
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace != null ? e.StackTrace : "");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.SystemException e) 
            {
                // Catches every other runtime error type not listed above. SQLite's exceptions
                // also land here, because they derive from SystemException through DbException and
                // ExternalException.
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.ApplicationException e) 
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (Exception e)
            {
                // Final catch-all, so no exception from OldMain or from closing leaves Main, and
                // the process ends normally once the message box is dismissed.
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
           
        }

        /// <summary>
        /// Performs start-up in a fixed order: configuration and file housekeeping, licence and
        /// mode flags, reference tables, one block per database, then the main form. Parametry must
        /// be loaded before its values are read, DataPath must be final before file names are
        /// built, and every database block relies on DBPath and the computed versions. A return
        /// inside a database block ends OldMain before Application.Run, so the main window never
        /// appears. An exception caught by the first handler chain does not stop it, because
        /// Application.Run sits in its own try after that chain.
        /// </summary>
        [STAThread]
        static void OldMain()
        {
            try
            {
              try
              {
                // Sets TLS 1.2 process-wide through ServicePointManager for later HTTP calls made
                // with the .NET web classes. If the assignment fails, the error is ignored and
                // start-up goes on.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
              }
              catch { }

              // A provisional value: it is replaced by StartupPath a few lines below, before
              // anything reads it.
              DataPath = Directory.GetParent(System.Windows.Forms.Application.UserAppDataPath).ToString();
            
              StartupPath = System.Windows.Forms.Application.StartupPath;

              System.Version version = Assembly.GetExecutingAssembly().GetName().Version;
                Wersja = version.Major.ToString() + version.Minor.ToString() + version.Build.ToString("00") + version.Revision.ToString("0000");

              // Every schema-version target below gets this same number, so each database's
              // upgrade steps run once per new build, whatever changed. int.Parse throws
              // OverflowException above 2147483647; for example 3.10.100.1234 gives 3101001234.
              // That exception is caught by the SystemException handler below, and the main window
              // then starts with no database opened.
              WersjaBazyTowaryCurrent = int.Parse(version.Major.ToString() + version.Minor.ToString() + version.Build.ToString("00") + version.Revision.ToString("0000"));
              WersjaBazyZamowieniaCurrent = int.Parse(version.Major.ToString() + version.Minor.ToString() + version.Build.ToString("00") + version.Revision.ToString("0000"));
              WersjaBazyZamawiaczCurrent = int.Parse(version.Major.ToString() + version.Minor.ToString() + version.Build.ToString("00") + version.Revision.ToString("0000"));
              WersjaProgramuCurrent = int.Parse(version.Major.ToString() + version.Minor.ToString() + version.Build.ToString("00") + version.Revision.ToString("0000"));
                WersjaBazyOkresyDzienne = int.Parse(version.Major.ToString() + version.Minor.ToString() + version.Build.ToString("00") + version.Revision.ToString("0000"));
                WersjaBazyOkresyTygodniowe = int.Parse(version.Major.ToString() + version.Minor.ToString() + version.Build.ToString("00") + version.Revision.ToString("0000"));
                WersjaBazyMEA = int.Parse(version.Major.ToString() + version.Minor.ToString() + version.Build.ToString("00") + version.Revision.ToString("0000"));
                WersjaBazyHPrice = int.Parse(version.Major.ToString() + version.Minor.ToString() + version.Build.ToString("00") + version.Revision.ToString("0000"));
                WersjaBazyTowaryVis = int.Parse(version.Major.ToString() + version.Minor.ToString() + version.Build.ToString("00") + version.Revision.ToString("0000"));
                WersjaBazyMEA = int.Parse(version.Major.ToString() + version.Minor.ToString() + version.Build.ToString("00") + version.Revision.ToString("0000"));
                WersjaBazyZalvero = int.Parse(version.Major.ToString() + version.Minor.ToString() + version.Build.ToString("00") + version.Revision.ToString("0000"));
                // This read happens before LoadParameters runs. The Towary block reads the value
                // again after loading, and that later value is the one compared.
                WersjaBazyTowary = Parametry.WersjaBazyTowary;

             
              // Must come before any form is created, including the TrwaAktualizacja window and
              // the message boxes below. SetCompatibleTextRenderingDefault throws
              // InvalidOperationException once a window has been created.
              System.Windows.Forms.Application.EnableVisualStyles();
              System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

              
              try
              {
                // From here on DataPath is the executable's folder, so the init scripts, the
                // working file names and the default DBPath all resolve beside the executable.
                DataPath = StartupPath;
              }
              catch { }

              try
              {
                // Renames the old configuration file to the new name before parameters are loaded.
                // This only happens when the new file is missing, so an existing telnoRen.cfg is never
                // replaced. If the old file is absent, the move throws and the error is ignored.
                if(!File.Exists(StartupPath + "\\telnoRen.cfg"))
                {
                  try
                  {
                    File.Move(StartupPath + "\\PriceChecker.cfg",StartupPath + "\\telnoRen.cfg");
                  }
                  catch{}
                }
              }
              catch { }
              try
              {
               // When loading reports failure, the values now held in Parametry are written out,
               // so the next start finds a configuration file. Exceptions from either call are
               // swallowed, and start-up continues with whatever Parametry holds.
               if(!Parametry.LoadParameters())
                 Parametry.SaveParameters();
              
              }
              catch{}
              
              try
              {
                // A stored helper executable name equal to one specific value, compared
                // case-insensitively, is rewritten to telnoren_hlp.exe. A null RDPName throws
                // here, and the error is ignored.
                if(Parametry.RDPName.ToLower()=="anydesk.exe")
                {
                  Parametry.RDPName = "telnoren_hlp.exe";             
                }
                
              }
              catch{}
              
              try
              {
                // A new updater arrives with an .ex_ extension; the current .exe is deleted and
                // the staged file is renamed over it. If the delete fails, for instance while the
                // old updater is still running, the exception skips the rename, so the staged file
                // stays and the swap is tried again on the next start.
                if(File.Exists(StartupPath+"\\TelnoRenUpdater.ex_"))
                {
                  if(File.Exists(StartupPath+"\\TelnoRenUpdater.exe"))
                    File.Delete(StartupPath+"\\TelnoRenUpdater.exe");
                  File.Move(StartupPath+"\\TelnoRenUpdater.ex_",StartupPath+"\\TelnoRenUpdater.exe");    
                }
                
              }
              catch{}
              
              try
              {
                // Same staged swap as above, for a DLL delivered with a .dl_ extension.
                if(File.Exists(StartupPath+"\\Dotnetzip.dl_"))
                {
                  if(File.Exists(StartupPath+"\\Dotnetzip.dll"))
                    File.Delete(StartupPath+"\\Dotnetzip.dll");
                  File.Move(StartupPath+"\\Dotnetzip.dl_",StartupPath+"\\Dotnetzip.dll");    
                }
                
              }
              catch{}
              
              // mz.txt is rotated only when both options are on. Above 1048576 bytes (1 MiB) it is
              // renamed to mz followed by today's yyyyMMdd date. If that name already exists from
              // an earlier rotation the same day, Move throws and the file keeps growing until the
              // next day. A missing mz.txt makes Length throw, and the error is ignored.
              if(Parametry.DziennaAktualizacjaCen && Parametry.MZLog)
              {
              try
              {

                FileInfo fi2 = new System.IO.FileInfo(StartupPath + "\\mz.txt");
                if(fi2.Length>1048576)
                {
                    System.IO.File.Move(StartupPath + "\\mz.txt",StartupPath + "\\mz" + DateTime.Today.ToString("yyyyMMdd") + ".txt");
                }

              }
              catch { }
              }

              // Forced off on every start, whatever the saved configuration says.
              Parametry.Repozytorium7zip = false;

              // When no server name is stored, derives one from the first segment of a configured
              // network path. For example, a path whose segments are sr01, exp and in (the empty
              // parts from leading backslashes are dropped) gives SR01 after upper-casing, and
              // that contains SR, so MerSRName becomes SR01. The test is a substring match, so SR
              // anywhere in the first segment qualifies. On success all three path settings are
              // cleared and saved, which makes the two blocks below skip.
              if(Parametry.MerSRName=="" && Parametry.MerEksportPathZip != "")
              {
                  try
                  {
                    if(Parametry.MerEksportPathZip.Split(new string[] { @"\"}, StringSplitOptions.RemoveEmptyEntries)[0].ToUpper().Contains("SR"))
                    {
                        Parametry.MerSRName = Parametry.MerEksportPathZip.Split(new string[] { @"\"}, StringSplitOptions.RemoveEmptyEntries)[0].ToUpper();
                      
                        Parametry.MerEksportPath = "";
                        Parametry.MerEksportPathZip = "";
                        Parametry.KatalogPlikowBelki = "";
                        Parametry.SaveParameters();
                    }
                  
                  }
                  catch { }
              }

              // Same derivation, tried on MerEksportPath only when the ZIP path produced no name.
              // A path made only of backslashes splits into an empty array, [0] throws, and the
              // catch ignores it.
              if(Parametry.MerSRName == "" && Parametry.MerEksportPath != "")
              {
                  try
                  {
                    if(Parametry.MerEksportPath.Split(new string[] { @"\"}, StringSplitOptions.RemoveEmptyEntries)[0].ToUpper().Contains("SR"))
                    {
                        Parametry.MerSRName = Parametry.MerEksportPath.Split(new string[] { @"\"}, StringSplitOptions.RemoveEmptyEntries)[0].ToUpper();
                      
                        Parametry.MerEksportPath = "";
                        Parametry.MerEksportPathZip = "";
                        Parametry.KatalogPlikowBelki = "";
                        Parametry.SaveParameters();
                    }
                  
                  }
                  catch { }
              }
              // Third and last source. If no path yields a name, MerSRName stays empty and the
              // three paths are kept unchanged.
              if(Parametry.MerSRName=="" && Parametry.KatalogPlikowBelki != "")
              {
                  try
                  {
                    if(Parametry.KatalogPlikowBelki.Split(new string[] { @"\"}, StringSplitOptions.RemoveEmptyEntries)[0].ToUpper().Contains("SR"))
                    {
                        Parametry.MerSRName = Parametry.KatalogPlikowBelki.Split(new string[] { @"\"}, StringSplitOptions.RemoveEmptyEntries)[0].ToUpper();
                      
                        Parametry.MerEksportPath = "";
                        Parametry.MerEksportPathZip = "";
                        Parametry.KatalogPlikowBelki = "";
                        Parametry.SaveParameters();
                    }
                  
                  }
                  catch { }
              }

              // Above a fixed build-number threshold, the three highlight options are switched off
              // in memory on every start, overriding the saved values.
              if(WersjaProgramuCurrent > 10180423)
              {
                  bool b = false;
                  Parametry.ShowNowosci = b;
                 
                  Parametry.ShowOrange = b;
                  Parametry.ShowYellow = b;
              }

              // A second, higher threshold also turns these two options off, using a chained
              // assignment that sets both to false.
              if(WersjaProgramuCurrent > 10190228)
              {
                  Parametry.ShowMiniCenka = Parametry.ShowNowaNizszaCena = false;
              }

              // Unconditional overrides applied on every start, regardless of the configuration or
              // the build.
              Parametry.ShowDetencja = false;
              Parametry.UpdateViaUpdater = true;
            Nomenklatury = null;
              // The default RDPName field is kept unless the configuration names an executable.
              // This runs after the rewrite above, so a rewritten name is what gets copied.
              if(Parametry.RDPName != "")
                  RDPName = Parametry.RDPName;

              // Makes the working files absolute paths in DataPath. The first six come from
              // literal names; the last four prefix the field's own current value.
              NazwaPliku = DataPath +  "\\" + "temp.db";
              NazwaKolektor = DataPath + "\\" + "pobrane.txt";
              NazwaEtykiety = DataPath + "\\" + "etykiety.txt";
              NazwaStraty = DataPath + "\\" + "straty.txt";
              NazwaPrzeceny = DataPath + "\\" + "przeceny.txt";
              NazwaKompletacja = DataPath + "\\" + "kompletacja.txt";
              NazwaWszystkieDokumentyKolektor = DataPath + "\\" + NazwaWszystkieDokumentyKolektor;
              NazwaWszystkieDokumentyPC = DataPath + "\\" + NazwaWszystkieDokumentyPC;
              NazwaExpMaxMinOut = DataPath + "\\" + NazwaExpMaxMinOut;
              NazwaImpMaxMinOut = DataPath + "\\" + NazwaImpMaxMinOut;

              String lastName = "";
              // Normalises the company name for the key: upper-cased, with spaces, CR and LF
              // removed. So Abc Def followed by a line break becomes ABCDEF, and spellings that
              // differ only in case or spacing give the same identifier.
              String temp = Parametry.FirmaNazwa.ToUpper().Replace(" ", "").Replace("\r", "").Replace("\n", "");
              lastName = temp;
              // Combines the normalised name, the fixed word ZAMAWIACZ and Environment.MachineName
              // through Common's two helpers. The result is cleared when the normalised name is
              // empty, which also sends the check below to its else branch.
              FirmaIdentyfikator = new Common().GetAsLicenceKey(new Common().getMd5Hash(temp + "ZAMAWIACZ" + Environment.MachineName));
              if (temp == "")
                  FirmaIdentyfikator = "";

              // With a company identifier, each stored code, with dashes removed, is compared with
              // Common's hash of the identifier (dashes removed) plus ZAMAWIACZ. Codes are tried
              // in order, and a later one is tested only while demo mode is still on. The first
              // match therefore wins, and a non-matching later code cannot switch demo mode back
              // on.
              if (Parametry.FirmaNazwa != "" && FirmaIdentyfikator != "")
              {
                  // Cleared here and decided again below from StacjaPaliwKod or the saved flag, so
                  // this assignment never lasts past the station check.
                  StacjaPaliw = false;

                  if (Parametry.ZamawiaczKod.Replace("-", "") == new Common().getMd5Hash(FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ"))
                  {
                      DemoZamawiacz = false;
                  }
                  else
                  {
                      DemoZamawiacz = true;
                  }
                  // An empty alternative code is skipped, so a blank field neither matches nor
                  // changes the result from the primary code.
                  if (DemoZamawiacz && Parametry.ZamawiaczKod2 != "")
                  {
                      if (Parametry.ZamawiaczKod2.Replace("-", "") == new Common().getMd5Hash(FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ"))
                      {
                          DemoZamawiacz = false;
                      }
                      else
                      {
                          DemoZamawiacz = true;
                      }
                  }
              
                  if (DemoZamawiacz && Parametry.ZamawiaczKod3 != "")
                  {
                      if (Parametry.ZamawiaczKod3.Replace("-", "") == new Common().getMd5Hash(FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ"))
                      {
                          DemoZamawiacz = false;
                      }
                      else
                      {
                          DemoZamawiacz = true;
                      }
                  }

                  if (DemoZamawiacz && Parametry.ZamawiaczKod4 != "")
                  {
                      if (Parametry.ZamawiaczKod4.Replace("-", "") == new Common().getMd5Hash(FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ"))
                      {
                          DemoZamawiacz = false;
                      }
                      else
                      {
                          DemoZamawiacz = true;
                      }
                  }

                  if (DemoZamawiacz && Parametry.ZamawiaczKod5 != "")
                  {
                      if (Parametry.ZamawiaczKod5.Replace("-", "") == new Common().getMd5Hash(FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ"))
                      {
                          DemoZamawiacz = false;
                      }
                      else
                      {
                          DemoZamawiacz = true;
                      }
                  }
                  
              }
              else
              {
                  // Reached when the company name is empty or the identifier came out empty. The
                  // normalised name itself is compared with the hash of the empty identifier plus
                  // ZAMAWIACZ, and then the alternative codes are tried as in the branch above.
                  if (lastName.Replace("-", "").Replace(" ", "") == new Common().getMd5Hash(FirmaIdentyfikator.Replace("-", "").Replace(" ", "") + "ZAMAWIACZ"))
                  {
                      DemoZamawiacz = false;
                  }

                  else
                  {
                      DemoZamawiacz = true;
                  }
                  if (DemoZamawiacz && Parametry.ZamawiaczKod2 != "")
                  {
                      if (Parametry.ZamawiaczKod2.Replace("-", "") == new Common().getMd5Hash(FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ"))
                      {
                          DemoZamawiacz = false;

                      }
                      else
                      {
                          DemoZamawiacz = true;
                      }
                  }

                  if (DemoZamawiacz && Parametry.ZamawiaczKod3 != "")
                  {
                      if (Parametry.ZamawiaczKod3.Replace("-", "") == new Common().getMd5Hash(FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ"))
                      {
                          DemoZamawiacz = false;

                      }
                      else
                      {
                          DemoZamawiacz = true;
                      }
                  }

                  if (DemoZamawiacz && Parametry.ZamawiaczKod4 != "")
                  {
                      if (Parametry.ZamawiaczKod4.Replace("-", "") == new Common().getMd5Hash(FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ"))
                      {
                          DemoZamawiacz = false;

                      }
                      else
                      {
                          DemoZamawiacz = true;
                      }
                  }

                  if (DemoZamawiacz && Parametry.ZamawiaczKod5 != "")
                  {
                      if (Parametry.ZamawiaczKod5.Replace("-", "") == new Common().getMd5Hash(FirmaIdentyfikator.Replace("-", "") + "ZAMAWIACZ"))
                      {
                          DemoZamawiacz = false;

                      }
                      else
                      {
                          DemoZamawiacz = true;
                      }
                  }

              }
              // A company name containing one fixed lowercase word, matched after lower-casing,
              // clears demo mode whatever the codes say. The two checks further down still run
              // after it and can set demo mode again.
              if (Parametry.FirmaNazwa.ToLower().Contains("kankan"))
              {
                  DemoZamawiacz = false;

              }

              // A non-empty StacjaPaliwKod is consumed: it is cleared, and the station flag is set
              // both in Parametry and in this class. Without a code, the saved flag is copied.
              if(Parametry.StacjaPaliwKod != "")
              {
                  Parametry.StacjaPaliwKod = "";
                    Parametry.StacjaPaliw = true;
                    StacjaPaliw = true;
              }
              else
                  StacjaPaliw = Parametry.StacjaPaliw;
              
              // Only the primary code can mark the main instance. An empty code fails the first
              // test, so no hash is computed for it.
              if(Parametry.ZamawiaczKod != "" && Parametry.ZamawiaczKod.Replace("-","") == new Common().getMd5Hash(FirmaIdentyfikator.Replace("-","") + "ZAMAWIACZ"))
              {
                  MainInstance = true;
              }



              // Final overrides: with no raw company name or no primary code, demo mode is on
              // regardless of earlier matches, including the alternative codes and the
              // company-name exception. A name made only of spaces is not empty here, so this
              // check does not catch it.
              if (Parametry.FirmaNazwa == "")
                  DemoZamawiacz = true;
              
              if (Parametry.ZamawiaczKod == "")
                  DemoZamawiacz = true;

              // Fixed to 14 on every start.
              Parametry.IlePol =14;


              // Each part of stawkiVAT has the form index:rate. An empty setting or a non-number
              // throws FormatException, and a part without a colon throws IndexOutOfRangeException
              // when [1] is read. Either exception is caught by OldMain's handlers, which skips
              // every remaining start-up step, including all the database blocks, up to
              // Application.Run.
              foreach (String s in Parametry.stawkiVAT.Split('|'))
              {
                  StawkiVat[Convert.ToInt32(s.Split(':')[0])] = Convert.ToInt32(s.Split(':')[1]);
              }
              try
              {
                  ListaPrzyczynPrzeceny = new DataTable();
                  // ReadXml needs the schema stored with the table, which the fallback below
                  // writes. If the file is missing or unreadable, the catch rebuilds the defaults.
                  // Reasons added in this branch because they were missing exist only in memory
                  // and are not written back to the file.
                  ListaPrzyczynPrzeceny.ReadXml(StartupPath + "\\przyczynyprzecen.txt");
                  // Select filters on the nazwa column using a quoted literal. The reason text
                  // contains no apostrophe, so the filter needs no escaping.
                  if (ListaPrzyczynPrzeceny.Select("nazwa='Bliski koniec terminu przydatności'", "").Length == 0)
                  {
                      ListaPrzyczynPrzeceny.Rows.Add(new String[] { "Bliski koniec terminu przydatności" });
                   
                  }
                  if (ListaPrzyczynPrzeceny.Select("nazwa='Końcówka serii'", "").Length == 0)
                  {
                    
                      ListaPrzyczynPrzeceny.Rows.Add(new String[] { "Końcówka serii" });
                  
                  }
              }
              catch
              {
                  // Fallback list of five reasons, saved with WriteSchema so the next start's
                  // ReadXml can rebuild the column and take the branch above. If writing fails,
                  // the exception leaves this catch and is handled by OldMain's handlers.
                  ListaPrzyczynPrzeceny = new DataTable();
                  ListaPrzyczynPrzeceny.TableName = "PrzyczynyPrzecen";
                  ListaPrzyczynPrzeceny.Columns.Add("nazwa", typeof(String));
                  ListaPrzyczynPrzeceny.Rows.Add(new String[] { "Bliski koniec terminu przydatności" });
                  ListaPrzyczynPrzeceny.Rows.Add(new String[] { "Końcówka serii" });
                  ListaPrzyczynPrzeceny.Rows.Add(new String[] { "Promocja" });
                  ListaPrzyczynPrzeceny.Rows.Add(new String[] { "Przecena zwykła" });
                  ListaPrzyczynPrzeceny.Rows.Add(new String[] { "Przecena na krótkich kodach" });
                  ListaPrzyczynPrzeceny.WriteXml(StartupPath + "\\przyczynyprzecen.txt", XmlWriteMode.WriteSchema);
              }

              if (File.Exists(StartupPath + "\\dniwolne.txt"))
              {
                  try
                  {
                      // ParseExact accepts only the yyyy-MM-dd pattern. An empty or malformed
                      // line, including a trailing blank line, throws and ends the loop; the dates
                      // read before it stay in DniWolne.
                      String[] linie = File.ReadAllLines(StartupPath + "\\dniwolne.txt");
                      foreach(String s in linie)
                      {
                          DniWolne.Add(DateTime.ParseExact(s, "yyyy-MM-dd", null));
                      }
                  }
                  catch { }
              }

              Parametry.OptymalizowanyTrybSQLLite = true;
              Parametry.VirtualKeyboardIcon = false;
              // MerMaxDocItems becomes 500 only when the saved value is 0; every other value,
              // including a negative one, is kept.
              if (Parametry.MerMaxDocItems == 0)
                  Parametry.MerMaxDocItems = 500;

              DBPath = DataPath;
              // A configured DBPath moves only the database files. The size check, the file
              // creation and the connection strings all use DBPath, while the init scripts are
              // still read from DataPath.
              if (Parametry.DBPath != "")
                  DBPath = Parametry.DBPath;

              try
              {
                  // Database files under 8192 bytes are deleted, so the branches below rebuild
                  // them from the init scripts as if they were missing. zalvero.db is not part of this
                  // check.
                  if (File.Exists(DBPath + "\\" + SQLLITEFile) && new FileInfo(DBPath + "\\" + SQLLITEFile).Length < 8192)
                      File.Delete(DBPath + "\\" + SQLLITEFile);
                  if (File.Exists(DBPath + "\\" + DBSQLLITEFile) && new FileInfo(DBPath + "\\" + DBSQLLITEFile).Length < 8192)
                      File.Delete(DBPath + "\\" + DBSQLLITEFile);
                  if (File.Exists(DBPath + "\\" + ZAMAWIACZSQLLITEFile) && new FileInfo(DBPath + "\\" + ZAMAWIACZSQLLITEFile).Length < 8192)
                      File.Delete(DBPath + "\\" + ZAMAWIACZSQLLITEFile);
                  if (File.Exists(DBPath + "\\" + OKRESYDZIENNESQLLITEFile) && new FileInfo(DBPath + "\\" + OKRESYDZIENNESQLLITEFile).Length < 8192)
                      File.Delete(DBPath + "\\" + OKRESYDZIENNESQLLITEFile);
                  if (File.Exists(DBPath + "\\" + OKRESYTYGODNIOWESQLLITEFile) && new FileInfo(DBPath + "\\" + OKRESYTYGODNIOWESQLLITEFile).Length < 8192)
                      File.Delete(DBPath + "\\" + OKRESYTYGODNIOWESQLLITEFile);
                  if (File.Exists(DBPath + "\\" + MEAFile) && new FileInfo(DBPath + "\\" + MEAFile).Length < 8192)
                      File.Delete(DBPath + "\\" + MEAFile);
                  if (File.Exists(DBPath + "\\" + HPriceFile) && new FileInfo(DBPath + "\\" + HPriceFile).Length < 8192)
                      File.Delete(DBPath + "\\" + HPriceFile);
              }
              catch { }

              // Created once and shown by the upgrade branches of pricechecker.db, zamawiacz.db,
              // both period databases and mea.db before their work starts. The Close after the
              // last database block is skipped by any return above it.
              TrwaAktualizacja na = new TrwaAktualizacja();

              // Baza towarów
              if (!File.Exists(DBPath + "\\" + SQLLITEFile))
              {
                  // Missing file: it is created empty and dbCEinit.sql is run one line at a time.
                  // Each non-empty line is one command text, so a statement must fit on one line,
                  // though a line may hold several statements. Any failure shows the message and
                  // returns from OldMain without opening the main window. The new file's version
                  // is not recorded here, so the next start runs the upgrade probes against it;
                  // each probe skips what already exists.
                  SQLiteConnection.CreateFile(DBPath + "\\" + SQLLITEFile);
                  SqlConnTowary = new SQLiteConnection("Data Source=\"" + DBPath + "\\" + SQLLITEFile + "\";", true);
                  try
                  {
                      SqlConnTowary.Open();
                      SQLiteCommand cmd = new SQLiteCommand("", SqlConnTowary);
                      StreamReader sr = File.OpenText(DataPath + "\\dbCEinit.sql");
                      String linia = "";
                      while ((linia = sr.ReadLine()) != null)
                      {
                          if (linia != "")
                          {
                              cmd.CommandText = linia;
                              cmd.ExecuteNonQuery();
                          }
                      }
                      sr.Close();
                  }
                  catch (Exception ex)
                  {
                      PriceChecker.MessageBox2.Show(ex.Message);
                      return;
                  }
              }
              else
              {
                  SqlConnTowary = new SQLiteConnection("Data Source=\"" + DBPath + "\\" + SQLLITEFile + "\";", true);
                  try
                  {
                      try
                      {
                          // If Open fails, the message is shown but the block goes on. The first
                          // command then fails, and the outer catch shows that error and returns.
                          // MonitorZmian.Aktywny is set to false only after a successful open.
                          SqlConnTowary.Open();
                          MonitorZmian.Aktywny = false;
                      }
                      catch (SQLiteException ex)
                      {
                          PriceChecker.MessageBox2.Show(ex.Message);
                      }
                      // Re-read here, after LoadParameters. The test uses saved < current; the
                      // other databases write the same comparison as current > saved.
                      WersjaBazyTowary = Parametry.WersjaBazyTowary;
                      if (WersjaBazyTowary < WersjaBazyTowaryCurrent)
                      {
                          // Shows the window and calls DoEvents so it can paint before the long
                          // run of schema statements, which block the UI thread.
                          na.Show();
                          System.Windows.Forms.Application.DoEvents();
                          SQLiteCommand cmd = new SQLiteCommand(SqlConnTowary);
                          // Migration pattern used throughout: check sqlite_master for a table, or
                          // probe a column with SELECT ... LIMIT 1, which throws when the column
                          // is missing, and only then run CREATE or ALTER. Because each step
                          // checks first, running the whole sequence again against an already
                          // upgraded file changes nothing. This matters when an earlier run
                          // stopped half way.
                          cmd.CommandText = "SELECT COUNT(name) FROM sqlite_master WHERE type='table' AND name='detencja'";
                          int ile = Convert.ToInt32(cmd.ExecuteScalar());
                          if (ile == 0)
                          {
                              cmd.CommandText = "create table detencja (ean nvarchar(20),typ nvarchar(40),bk money,ot money,o2t money)";
                              cmd.ExecuteNonQuery();
                          }
                          cmd.CommandText = "SELECT COUNT(name) FROM sqlite_master WHERE type='table' AND name='okresy'";
                          ile = Convert.ToInt32(cmd.ExecuteScalar());
                          if (ile == 0)
                          {
                              cmd.CommandText = "create table okresy (ean nvarchar(20) UNIQUE,o1 money,o2 money,o3 money)";
                              cmd.ExecuteNonQuery();
                          }

                          // ExecuteNonQuery still prepares the SELECT, so a missing nom column
                          // throws here even though no row is read. The four new columns are added
                          // in one command text, then filled with empty or zero values, because
                          // ALTER ADD COLUMN leaves existing rows NULL.
                          cmd.CommandText = "SELECT nom  FROM towary LIMIT 1";
                          try
                          {
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE towary ADD COLUMN nom nvarchar(20);ALTER TABLE towary ADD COLUMN dostawca nvarchar(60);ALTER TABLE towary  ADD COLUMN aktywny nvarchar(3);ALTER TABLE towary  ADD COLUMN vat integer";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE towary SET nom='',dostawca='',aktywny='',vat=0";
                              cmd.ExecuteNonQuery();
                          }

                          // A plain CREATE INDEX fails once the index exists; the empty catch lets
                          // later runs pass this step.
                          cmd.CommandText = "CREATE INDEX MyIndex2 On kodydostaw (itm8);CREATE INDEX MyIndex3 On okresy (ean)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          // IF NOT EXISTS makes these creations repeatable; the catches ignore any
                          // other error they raise.
                          cmd.CommandText = "CREATE TABLE IF NOT EXISTS komunikaty (id integer PRIMARY KEY ,data_start date NOT NULL,data_end date NOT NULL,temat text NOT NULL,tresc text NOT NULL,info integer NOT NULL)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "CREATE TABLE IF NOT EXISTS pomaranczowe (ean nvarchar(20),itm8 nvarchar(20),nowacena money)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "CREATE TABLE IF NOT EXISTS zolte (ean nvarchar(20),itm8 nvarchar(20),nowacena money)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS p1 On pomaranczowe (itm8)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS z1 On zolte (itm8)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          // A missing ppolki means this step has not run before: both columns are
                          // added and zeroed, and the itm8 index is created. These statements are
                          // not guarded, so a failure goes to the outer catch, ends OldMain and
                          // leaves the new version unsaved.
                          cmd.CommandText = "SELECT ppolki  FROM towary LIMIT 1";
                          try
                          {
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE towary ADD COLUMN ppolki integer;ALTER TABLE towary ADD COLUMN iface integer";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE towary SET ppolki=0,iface=0";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "create index MyIndex4 On towary (itm8)";
                              cmd.ExecuteNonQuery();
                          }

                          cmd.CommandText = "SELECT ean  FROM kodyean LIMIT 1";
                          try
                          {
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "CREATE table kodyean(ean nvarchar(13),nazwa nvarchar (80),cena money,itm8 nvarchar(10),prio integer)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "CREATE INDEX MyIndex5 ON kodyean (ean)";
                              cmd.ExecuteNonQuery();
                          }

                          cmd.CommandText = "SELECT wplanogramie FROM towary LIMIT 1";
                          try
                          {
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER table towary add column wplanogramie integer";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE towary set wplanogramie=0";
                              cmd.ExecuteNonQuery();
                          }

                          // The toptanio probe controls the whole group. When toptanio is missing,
                          // the nowosci table and the extra indexes on zolte and pomaranczowe are
                          // created in the same pass, so they are made only then.
                          cmd.CommandText = "SELECT ean FROM toptanio LIMIT 1";
                          try
                          {
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "CREATE TABLE toptanio (ean nvarchar(20),itm8 nvarchar(20),nowacena money)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "CREATE INDEX t1 On toptanio (itm8)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "CREATE INDEX t2 On toptanio (ean)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "CREATE TABLE nowosci (ean nvarchar(20),itm8 nvarchar(20),nowacena money)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "CREATE INDEX n1 On toptanio (itm8)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "CREATE INDEX n2 On toptanio (ean)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "CREATE INDEX z2 On zolte (ean)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "CREATE INDEX p2 On pomaranczowe (ean)";
                              cmd.ExecuteNonQuery();
                          }

                          cmd.CommandText = "CREATE TABLE IF NOT EXISTS parametry (nazwa nvarchar(20),intvalue integer,stringvalue nvarchar(100),decimalvalue money,datevalue date)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          // ile is reset first, so a failed count is treated as a missing table
                          // and creation is attempted.
                          cmd.CommandText = "SELECT COUNT(name) FROM sqlite_master WHERE type='table' AND name='okresy_likwidacji'";
                          ile = 0;
                          try
                          {
                              ile = Convert.ToInt32(cmd.ExecuteScalar());
                          }
                          catch { }
                          if (ile == 0)
                          {
                              cmd.CommandText = "create table okresy_likwidacji (ean nvarchar(20) UNIQUE,o1 money,o2 money,o3 money)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "create index MyIndex6 ON okresy_likwidacji (ean)";
                              cmd.ExecuteNonQuery();
                          }

                          try
                          {
                              // Any error from COMMIT, for example when no transaction is open, is
                              // ignored.
                              cmd.CommandText = "COMMIT";
                              cmd.ExecuteNonQuery();
                          }
                          catch { }

                          cmd.CommandText = "SELECT dlv FROM towary LIMIT 1";
                          try
                          {
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE towary ADD COLUMN dlv integer;";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE towary SET dlv=0";
                              cmd.ExecuteNonQuery();
                          }

                          cmd.CommandText = "SELECT zarzad FROM towary LIMIT 1";
                          try
                          {
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE towary ADD COLUMN zarzad integer;";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE towary SET zarzad=0";
                              cmd.ExecuteNonQuery();
                          }

                          cmd.CommandText = "SELECT ean FROM minicenka LIMIT 1";
                          try
                          {
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "CREATE TABLE minicenka (ean nvarchar(20),itm8 nvarchar(20),nowacena money);CREATE TABLE nowanizszacena (ean nvarchar(20),itm8 nvarchar(20),nowacena money);CREATE INDEX mn1 On minicenka (itm8);CREATE INDEX mn2 On minicenka (ean);CREATE INDEX nnc1 On nowanizszacena (itm8);CREATE INDEX nnc2 On nowanizszacena (ean)";
                              cmd.ExecuteNonQuery();
                          }

                          cmd.CommandText = "SELECT ean FROM cieszycenka LIMIT 1";
                          try
                          {
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "CREATE TABLE cieszycenka (ean nvarchar(20),itm8 nvarchar(20),nowacena money);CREATE INDEX cc1 On cieszycenka (itm8);CREATE INDEX cc2 On cieszycenka (ean)";
                              cmd.ExecuteNonQuery();
                          }

                          cmd.CommandText = "SELECT itm8 FROM lista_top LIMIT 1";
                          try
                          {
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "CREATE TABLE lista_top (ean nvarchar(20),itm8 nvarchar(10));CREATE INDEX lsttop On lista_top (itm8);CREATE INDEX lsttop2 On lista_top (ean)";
                              cmd.ExecuteNonQuery();
                          }

                          cmd.CommandText = "SELECT itm8 FROM lista_cadencier LIMIT 1";
                          try
                          {
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "CREATE TABLE lista_cadencier (ean nvarchar(20),itm8 nvarchar(10));CREATE INDEX lstcadencier On lista_cadencier (itm8);CREATE INDEX lstcadencier2 On lista_cadencier (ean)";
                              cmd.ExecuteNonQuery();
                          }

                          cmd.CommandText = "SELECT m1 FROM okresy LIMIT 1";
                          try
                          {
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE okresy ADD COLUMN m1 money;";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "ALTER TABLE okresy ADD COLUMN m2 money;";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "ALTER TABLE okresy ADD COLUMN m3 money;";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE okresy SET m1=0";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE okresy SET m2=0";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE okresy SET m3=0";
                              cmd.ExecuteNonQuery();
                          }

                          cmd.CommandText = "SELECT jm FROM towary LIMIT 1";
                          try
                          {
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE towary ADD COLUMN jm nvarchar(10);";
                              cmd.ExecuteNonQuery();
                              // Existing rows get jm set to 1 and przelicznik set to an empty
                              // string.
                              cmd.CommandText = "UPDATE towary SET jm=1";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "ALTER TABLE towary ADD COLUMN przelicznik money;";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE towary SET przelicznik=''";
                              cmd.ExecuteNonQuery();
                          }

                          cmd.CommandText = "CREATE TABLE IF NOT EXISTS promocjewsystemie (ean nvarchar(20),itm8 nvarchar(20),stara money,nowa money,data_start date,data_end date)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS pws1 On promocjewsystemie (itm8)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS pws2 On promocjewsystemie (ean)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "SELECT ilosc  FROM kodydostaw LIMIT 1";
                          try
                          {
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE kodydostaw ADD COLUMN ilosc money";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE kodydostaw SET ilosc=0";
                              cmd.ExecuteNonQuery();
                          }

                          cmd.CommandText = "CREATE TABLE IF NOT EXISTS nomenklatury (nom nvarchar(6),nazwa nvarchar(30))";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          try
                          {
                              cmd.CommandText = "CREATE TABLE IF NOT EXISTS kaucje (ean nvarchar(20),itm8 nvarchar (20),opis nvarchar(120),kwota decimal,kod int)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "CREATE INDEX IF NOT EXISTS k1 ON kaucje (ean)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "CREATE INDEX IF NOT EXISTS k2 ON kaucje (itm8)";
                              cmd.ExecuteNonQuery();
                          }
                          catch { }

                          cmd.CommandText = "SELECT pnm  FROM towary LIMIT 1";
                          try
                          {
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE towary ADD COLUMN pnm integer;ALTER TABLE towary ADD COLUMN alert nvarchar(40)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE towary SET pnm=0,alert=''";
                              cmd.ExecuteNonQuery();
                          }

                          cmd.CommandText = "SELECT czakupuCAD  FROM towary LIMIT 1";
                          try
                          {
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE towary ADD COLUMN czakupuCAD money;";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE towary SET czakupuCAD=0";
                              cmd.ExecuteNonQuery();
                          }

                          cmd.CommandText = "CREATE TABLE IF NOT EXISTS lista_nowosci (ean nvarchar(20),itm8 nvarchar(20))";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS lstnow On lista_nowosci (itm8)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS lstnow On lista_nowosci (ean)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "CREATE TABLE IF NOT EXISTS lista_nk (ean nvarchar(20),itm8 nvarchar(20))";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS lstnk On lista_nk (itm8)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "SELECT rotacjasiec  FROM towary LIMIT 1";
                          try
                          {
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE towary ADD COLUMN rotacjasiec money;";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE towary SET rotacjasiec=0";
                              cmd.ExecuteNonQuery();
                          }

                          cmd.CommandText = "CREATE TABLE IF NOT EXISTS nomenklatury_full (kod nvarchar(8),nazwa nvarchar(50))";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          try
                          {
                              cmd.CommandText = "SELECT altjm FROM towary LIMIT 1";
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              // SQLite accepts any declared type name. A name containing CHAR
                              // gives the column text affinity, and money, which matches none of
                              // SQLite's affinity patterns, gives numeric affinity.
                              cmd.CommandText = "ALTER TABLE towary ADD COLUMN altjm nvrchar(10)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE towary set altjm=''";
                              cmd.ExecuteNonQuery();
                          }

                          cmd.CommandText = "SELECT id  FROM traceart LIMIT 1";
                          try
                          {
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              // traceart rows and their pozycje_traceart positions are linked by
                              // IdTraceart. Both tables and their indexes are created together
                              // when traceart is missing.
                              cmd.CommandText = "create table traceart(Id integer PRIMARY KEY AUTOINCREMENT, creationtime date)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "create table pozycje_traceart(Id integer primary key autoincrement, IdTraceart int, ean nvarchar(20), c_przekreslona money, c_promocyjna money, data_start date, data_end date)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "create index ti1 on traceart(creationtime)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "CREATE index ti2 on pozycje_traceart(ean)";
                              cmd.ExecuteNonQuery();
                          }

                          // Reached only when no unguarded statement above threw. An interrupted
                          // upgrade therefore saves no version, and every step is checked again on
                          // the next start.
                          Parametry.WersjaBazyTowary = WersjaBazyTowaryCurrent;
                          Parametry.SaveParameters();
                      }
                  }
                  catch (Exception ex)
                  {
                      PriceChecker.MessageBox2.Show(ex.Message);
                      return;
                  }
              }

              // Baza zamówień
              if (!File.Exists(DBPath + "\\" + DBSQLLITEFile))
              {
                  // Orders database: the same create-or-upgrade shape as pricechecker.db, using
                  // dbCEinit2.sql.
                  SQLiteConnection.CreateFile(DBPath + "\\" + DBSQLLITEFile);
                  SqlConnZamowienia = new SQLiteConnection("Data Source=\"" + DBPath + "\\" + DBSQLLITEFile + "\";", true);
                  try
                  {
                      SqlConnZamowienia.Open();
                      SQLiteCommand cmd = new SQLiteCommand("", SqlConnZamowienia);
                      StreamReader sr = File.OpenText(DataPath + "\\dbCEinit2.sql");
                      String linia = "";
                      while ((linia = sr.ReadLine()) != null)
                      {
                          if (linia != "")
                          {
                              cmd.CommandText = linia;
                              cmd.ExecuteNonQuery();
                          }
                      }
                      sr.Close();
                  }
                  catch (Exception ex)
                  {
                      PriceChecker.MessageBox2.Show(ex.Message);
                      return;
                  }
              }
              else
              {
                  SqlConnZamowienia = new SQLiteConnection("Data Source=\"" + DBPath + "\\" + DBSQLLITEFile + "\";", true);
                  try
                  {
                      try
                      {
                          SqlConnZamowienia.Open();
                      }
                      catch (SQLiteException ex)
                      {
                          PriceChecker.MessageBox2.Show(ex.Message);
                      }
                      // Errors in this upgrade are shown but do not return, so start-up moves on
                      // to the next database. No progress window is shown for this database.
                      if (WersjaBazyZamowieniaCurrent > Parametry.WersjaBazyZamowienia)
                      {
                          SQLiteCommand cmd = new SQLiteCommand(SqlConnZamowienia);
                          cmd.CommandText = "SELECT COUNT(name) FROM sqlite_master WHERE type='table' AND name='dodatkowe'";
                          if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                          {
                              cmd.CommandText = "create table dodatkowe(Id integer primary key autoincrement,ean nvarchar(20),ilosc_min money,ilosc_max money,ilosc_opt money,opis nvarchar(10),kolor integer,nazwa nvarchar(80))";
                              cmd.ExecuteNonQuery();
                          }

                          // Here the probes use ExecuteScalar, and most ALTER or CREATE steps sit
                          // in their own try. A failed step is then skipped rather than ending the
                          // upgrade, and the version is still saved unless an unguarded statement
                          // throws.
                          cmd.CommandText = "SELECT cn  FROM pozycje LIMIT 1";
                          try
                          {
                              cmd.ExecuteScalar();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE pozycje ADD COLUMN cn money;ALTER TABLE pozycje ADD COLUMN cb money;ALTER TABLE pozycje  ADD COLUMN dvl int";
                              try
                              {
                                  cmd.ExecuteNonQuery();
                                  cmd.CommandText = "UPDATE pozycje set cn=0,cb=0,dvl=0";
                                  cmd.ExecuteNonQuery();
                              }
                              catch { }
                          }

                          cmd.CommandText = "SELECT infod  FROM pozycje LIMIT 1";
                          try
                          {
                              cmd.ExecuteScalar();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE pozycje ADD COLUMN infod nvarchar(100)";
                              try
                              {
                                  cmd.ExecuteNonQuery();
                                  cmd.CommandText = "UPDATE pozycje set infod=''";
                                  cmd.ExecuteNonQuery();
                              }
                              catch { }
                          }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS MyIndex3 On pozycje (ean)";
                          try { cmd.ExecuteScalar(); }
                          catch { }

                          cmd.CommandText = "SELECT IdDok  FROM dokumentyinw LIMIT 1";
                          try
                          {
                              cmd.ExecuteScalar();
                          }
                          catch
                          {
                              // The inventory document table and its position table are created
                              // together. If the first CREATE fails, the second is not attempted.
                              cmd.CommandText = "create table dokumentyinw(IdDok integer PRIMARY KEY AUTOINCREMENT,opis nvarchar(40),flaga int,typ int,data_start date,data_end date)";
                              try
                              {
                                  cmd.ExecuteNonQuery();
                                  cmd.CommandText = "create table pozycjeinw(Id integer PRIMARY KEY AUTOINCREMENT, IdDok int,ean nvarchar(20),nazwa nvarchar(80),ilosc money,ilecoli int,ilewcoli int,minilosc decimal,itmdostawy nvarchar(40),cn money,cb money,dvl int,infod nvarchar(100))";
                                  cmd.ExecuteNonQuery();
                              }
                              catch { }
                          }

                          cmd.CommandText = "SELECT IdDok  FROM dokumentysp LIMIT 1";
                          try
                          {
                              cmd.ExecuteScalar();
                          }
                          catch
                          {
                              cmd.CommandText = " create table dokumentysp(IdDok integer PRIMARY KEY AUTOINCREMENT,opis nvarchar(40),flaga int,typ int,data_start date,data_end date)";
                              try
                              {
                                  cmd.ExecuteNonQuery();
                                  cmd.CommandText = "create table pozycjesp(Id integer PRIMARY KEY AUTOINCREMENT, IdDok int,ean nvarchar(20),nazwa nvarchar(80),ilosc money,ilecoli int,ilewcoli int,minilosc decimal,itmdostawy nvarchar(40),cn money,cb money,dvl int,infod nvarchar(100), vat int)";
                                  cmd.ExecuteNonQuery();
                              }
                              catch { }
                          }

                          cmd.CommandText = "SELECT stanstacja FROM pozycjesp LIMIT 1";
                          try
                          {
                              cmd.ExecuteScalar();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE pozycjesp ADD COLUMN stanstacja money;ALTER TABLE pozycjesp ADD COLUMN cenaorg money;";
                              try
                              {
                                  cmd.ExecuteNonQuery();
                                  cmd.CommandText = "UPDATE pozycjesp set stanstacja=0,cenaorg=0";
                                  cmd.ExecuteNonQuery();
                              }
                              catch { }
                          }

                          cmd.CommandText = "SELECT id FROM przeceny LIMIT 1";
                          try
                          {
                              cmd.ExecuteScalar();
                          }
                          catch
                          {
                              cmd.CommandText = "create table przeceny(Id integer primary key autoincrement, IdDok int,ean nvarchar(20),nazwa nvarchar(80),ilosc money,cenas money,cenasprz money,stan money,operator nvarchar(30),marka nvarchar(40),data datetime,data_waznosci datetime,itm8 nvarchar(20) );";
                              try
                              {
                                  cmd.ExecuteNonQuery();
                              }
                              catch { }
                          }

                          cmd.CommandText = "SELECT przyczyna FROM przeceny LIMIT 1";
                          try
                          {
                              cmd.ExecuteScalar();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER table przeceny ADD COLUMN przyczyna nvarchar(40)";
                              try
                              {
                                  cmd.ExecuteNonQuery();
                                  cmd.CommandText = "UPDATE przeceny SET przyczyna=''";
                                  cmd.ExecuteNonQuery();
                              }
                              catch { }
                          }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS MyIndex4 On dokumenty (data_end)";
                          try { cmd.ExecuteScalar(); }
                          catch { }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS MyIndex5 On pozycje (IdDok)";
                          try { cmd.ExecuteScalar(); }
                          catch { }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS MyIndex6 On pozycjeinw (IdDok)";
                          try { cmd.ExecuteScalar(); }
                          catch { }

                          try
                          {
                              // Unlike most steps around it, this ALTER is not guarded. If it
                              // fails, the outer catch shows the error and the new version is not
                              // saved.
                              cmd.CommandText = "SELECT nrmea FROM dokumenty LIMIT 1";
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE dokumenty ADD COLUMN nrmea nvrchar(30)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE dokumenty set nrmea=''";
                              cmd.ExecuteNonQuery();
                          }

                          cmd.CommandText = "SELECT id FROM dokumenty_detal LIMIT 1";
                          try
                          {
                              cmd.ExecuteScalar();
                          }
                          catch
                          {
                              cmd.CommandText = "create table dokumenty_detal(IdDok integer PRIMARY KEY AUTOINCREMENT,opis nvarchar(40),flaga int,typ int,data_start date,data_end date)";
                              try
                              {
                                  cmd.ExecuteNonQuery();
                              }
                              catch { }
                              cmd.CommandText = "create table pozycje_detal(Id integer PRIMARY KEY AUTOINCREMENT, IdDok int,ean nvarchar(13),itm8 nvarchar(8),nazwa nvarchar(80),ilosc money,cb money)";
                              try
                              {
                                  cmd.ExecuteNonQuery();
                              }
                              catch { }
                          }

                          cmd.CommandText = "SELECT id FROM uzupelnienie LIMIT 1";
                          try
                          {
                              cmd.ExecuteScalar();
                          }
                          catch
                          {
                              cmd.CommandText = "create table uzupelnienie(Id integer primary key autoincrement, IdDok int, ean nvarchar(20), nazwa nvarchar(80), ilosc money, ilecoli int, ilewcoli int, minilosc decimal, itmdostawy nvarchar(40), cenas money, rodzaj nvarchar(30))";
                              try
                              {
                                  cmd.ExecuteNonQuery();
                              }
                              catch { }
                          }

                          cmd.Dispose();
                          // Saved once the steps have run, so a guarded step that failed is not
                          // tried again until the build number changes.
                          Parametry.WersjaBazyZamowienia = WersjaBazyZamowieniaCurrent;
                          Parametry.SaveParameters();
                      }
                  }
                  catch (Exception ex)
                  {
                      PriceChecker.MessageBox2.Show(ex.Message);
                  }
              }

              // Baza zamawiacza
              if (!File.Exists(DBPath + "\\" + ZAMAWIACZSQLLITEFile))
              {
                  // Ordering database built from dbCEinit3.sql. Unlike the orders database, an
                  // upgrade failure here returns from OldMain.
                  SQLiteConnection.CreateFile(DBPath + "\\" + ZAMAWIACZSQLLITEFile);
                  SqlConnZamawiacz = new SQLiteConnection("Data Source=\"" + DBPath + "\\" + ZAMAWIACZSQLLITEFile + "\";", true);
                  try
                  {
                      SqlConnZamawiacz.Open();
                      SQLiteCommand cmd = new SQLiteCommand("", SqlConnZamawiacz);
                      StreamReader sr = File.OpenText(DataPath + "\\dbCEinit3.sql");
                      String linia = "";
                      while ((linia = sr.ReadLine()) != null)
                      {
                          if (linia != "")
                          {
                              cmd.CommandText = linia;
                              cmd.ExecuteNonQuery();
                          }
                      }
                      sr.Close();
                  }
                  catch (Exception ex)
                  {
                      PriceChecker.MessageBox2.Show(ex.Message);
                      return;
                  }
              }
              else
              {
                  SqlConnZamawiacz = new SQLiteConnection("Data Source=\"" + DBPath + "\\" + ZAMAWIACZSQLLITEFile + "\";", true);
                  try
                  {
                      try
                      {
                          SqlConnZamawiacz.Open();
                      }
                      catch (SQLiteException ex)
                      {
                          PriceChecker.MessageBox2.Show(ex.Message);
                      }
                      if (WersjaBazyZamawiaczCurrent > Parametry.WersjaBazyZamawiacz)
                      {
                          na.Show();
                          System.Windows.Forms.Application.DoEvents();
                          SQLiteCommand cmd = new SQLiteCommand("", SqlConnZamawiacz);

                          // d1 to d3 are added in one command, so a file that already has d1 is
                          // assumed to have all three.
                          cmd.CommandText = "SELECT d1  FROM pozycje_okresy LIMIT 1";
                          try
                          {
                              cmd.ExecuteScalar();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE pozycje_okresy ADD COLUMN d1 TEXT;ALTER TABLE pozycje_okresy ADD COLUMN d2 TEXT;ALTER TABLE pozycje_okresy  ADD COLUMN d3 TEXT";
                              try
                              {
                                  cmd.ExecuteNonQuery();
                              }
                              catch { }
                          }

                          cmd.CommandText = "SELECT IdPlik  FROM pozycje_okresy LIMIT 1";
                          try
                          {
                              cmd.ExecuteScalar();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE pozycje_okresy ADD COLUMN IdPlik int";
                              try
                              {
                                  cmd.ExecuteNonQuery();
                              }
                              catch { }
                          }

                          cmd.CommandText = "SELECT cn  FROM pozycje LIMIT 1";
                          try
                          {
                              cmd.ExecuteScalar();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE pozycje ADD COLUMN cn money;ALTER TABLE pozycje ADD COLUMN cb money;ALTER TABLE pozycje  ADD COLUMN dvl int";
                              try
                              {
                                  cmd.ExecuteNonQuery();
                                  cmd.CommandText = "UPDATE pozycje set cn=0,cb=0,dvl=0";
                                  cmd.ExecuteNonQuery();
                              }
                              catch { }
                          }

                          cmd.CommandText = "SELECT infod  FROM pozycje LIMIT 1";
                          try
                          {
                              cmd.ExecuteScalar();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE pozycje ADD COLUMN infod nvarchar(100)";
                              try
                              {
                                  cmd.ExecuteNonQuery();
                                  cmd.CommandText = "UPDATE pozycje set infod=''";
                                  cmd.ExecuteNonQuery();
                              }
                              catch { }
                          }

                          cmd.CommandText = "SELECT cd  FROM pozycje LIMIT 1";
                          try
                          {
                              cmd.ExecuteScalar();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE pozycje ADD COLUMN cd int";
                              try
                              {
                                  cmd.ExecuteNonQuery();
                                  cmd.CommandText = "UPDATE pozycje set cd=0";
                                  cmd.ExecuteNonQuery();
                              }
                              catch { }
                          }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS i1 On pozycje_okresy (ean) ";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS i2 On pozycje_okresy (itm8)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          try
                          {
                              cmd.CommandText = "SELECT nrmea FROM dokumenty LIMIT 1";
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE dokumenty ADD COLUMN nrmea nvrchar(30)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE dokumenty set nrmea=''";
                              cmd.ExecuteNonQuery();
                          }

                          cmd.Dispose();
                          Parametry.WersjaBazyZamawiacz = WersjaBazyZamawiaczCurrent;
                          Parametry.SaveParameters();
                      }
                  }
                  catch (Exception ex)
                  {
                      PriceChecker.MessageBox2.Show(ex.Message);
                      return;
                  }
              }

              // Okresy dzienne
              if (!File.Exists(DBPath + "\\" + OKRESYDZIENNESQLLITEFile))
              {
                  // Daily-period database built from dbCEinit4.sql. Its upgrade target
                  // WersjaBazyOkresyDzienne is compared with Parametry.WersjaBazyOkresy.
                  SQLiteConnection.CreateFile(DBPath + "\\" + OKRESYDZIENNESQLLITEFile);
                  SqlConnOkresyDzienne = new SQLiteConnection("Data Source=\"" + DBPath + "\\" + OKRESYDZIENNESQLLITEFile + "\";", true);
                  try
                  {
                      SqlConnOkresyDzienne.Open();
                      SQLiteCommand cmd = new SQLiteCommand("", SqlConnOkresyDzienne);
                      StreamReader sr = File.OpenText(DataPath + "\\dbCEinit4.sql");
                      String linia = "";
                      while ((linia = sr.ReadLine()) != null)
                      {
                          if (linia != "")
                          {
                              cmd.CommandText = linia;
                              cmd.ExecuteNonQuery();
                          }
                      }
                      sr.Close();
                  }
                  catch (Exception ex)
                  {
                      PriceChecker.MessageBox2.Show(ex.Message);
                      return;
                  }
              }
              else
              {
                  SqlConnOkresyDzienne = new SQLiteConnection("Data Source=\"" + DBPath + "\\" + OKRESYDZIENNESQLLITEFile + "\";", true);
                  try
                  {
                      // In the existing-file branch every error, including a failed Open, is
                      // swallowed by the empty catch below without a message, and start-up goes
                      // on.
                      SqlConnOkresyDzienne.Open();
                      SQLiteCommand cmd = new SQLiteCommand("", SqlConnOkresyDzienne);
                      if (WersjaBazyOkresyDzienne > Parametry.WersjaBazyOkresy)
                      {
                          na.Show();
                          System.Windows.Forms.Application.DoEvents();

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS i1 On pozycje_okresy (ean) ";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS i2 On pozycje_okresy (itm8)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS i3 On pliki (okres_start)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS i4 On pliki (okres_end)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS i5 ON pozycje_okresy (idPlik)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.Dispose();
                          Parametry.WersjaBazyOkresy = WersjaBazyOkresyDzienne;
                          Parametry.SaveParameters();
                      }
                  }
                  catch { }
              }

              // Okresy tygodniowe
              if (!File.Exists(DBPath + "\\" + OKRESYTYGODNIOWESQLLITEFile))
              {
                  // Weekly-period database built from dbCEinit5.sql. After the script runs, a
                  // second SQLiteConnection over the same file is created and opened, and the
                  // field then refers to that second object. The outer empty catch also swallows a
                  // failed CreateFile, so the second open is still attempted.
                  try
                  {
                      SQLiteConnection.CreateFile(DBPath + "\\" + OKRESYTYGODNIOWESQLLITEFile);
                      SqlConnOkresyTygodniowe = new SQLiteConnection("Data Source=\"" + DBPath + "\\" + OKRESYTYGODNIOWESQLLITEFile + "\";", true);
                      try
                      {
                          SqlConnOkresyTygodniowe.Open();
                          SQLiteCommand cmd = new SQLiteCommand("", SqlConnOkresyTygodniowe);
                          StreamReader sr = File.OpenText(DataPath + "\\dbCEinit5.sql");
                          String linia = "";
                          while ((linia = sr.ReadLine()) != null)
                          {
                              if (linia != "")
                              {
                                  cmd.CommandText = linia;
                                  cmd.ExecuteNonQuery();
                              }
                          }
                          sr.Close();
                      }
                      catch (Exception ex)
                      {
                          PriceChecker.MessageBox2.Show(ex.Message);
                          // This return leaves OldMain even though it sits inside the outer try,
                          // because a return is not an exception and the empty catch never sees
                          // it.
                          return;
                      }
                  }
                  catch { }

                  SqlConnOkresyTygodniowe = new SQLiteConnection("Data Source=\"" + DBPath + "\\" + OKRESYTYGODNIOWESQLLITEFile + "\";", true);
                  try
                  {
                      try
                      {
                          SqlConnOkresyTygodniowe.Open();
                      }
                      catch (SQLiteException ex)
                      {
                          PriceChecker.MessageBox2.Show(ex.Message);
                      }
                  }
                  catch (Exception ex)
                  {
                      PriceChecker.MessageBox2.Show(ex.Message);
                      return;
                  }
              }
              else
              {
                  SqlConnOkresyTygodniowe = new SQLiteConnection("Data Source=\"" + DBPath + "\\" + OKRESYTYGODNIOWESQLLITEFile + "\";", true);
                  try
                  {
                      SqlConnOkresyTygodniowe.Open();
                      // Only the two pliki indexes are added. Errors in this branch, including a
                      // failed Open, are swallowed silently as in the daily-period block.
                      if (WersjaBazyOkresyTygodniowe > Parametry.WersjaBazyOkresyTygodniowe)
                      {
                          na.Show();
                          System.Windows.Forms.Application.DoEvents();
                          SQLiteCommand cmd = new SQLiteCommand("", SqlConnOkresyTygodniowe);

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS i3 On pliki (okres_start)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS i4 On pliki (okres_end)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.Dispose();
                          Parametry.WersjaBazyOkresyTygodniowe = WersjaBazyOkresyTygodniowe;
                          Parametry.SaveParameters();
                      }
                  }
                  catch { }
              }

              // Baza MEA
              if (!File.Exists(DBPath + "\\" + MEAFile))
              {
                  // mea.db, built from dbCEinit6.sql. Its upgrade compares WersjaBazyMEA, which
                  // holds the current build number, with Parametry.WersjaBazyMEA.
                  SQLiteConnection.CreateFile(DBPath + "\\" + MEAFile);
                  SqlConnMEA = new SQLiteConnection("Data Source=\"" + DBPath + "\\" + MEAFile + "\";", true);
                  try
                  {
                      SqlConnMEA.Open();
                      SQLiteCommand cmd = new SQLiteCommand("", SqlConnMEA);
                      StreamReader sr = File.OpenText(DataPath + "\\dbCEinit6.sql");
                      String linia = "";
                      while ((linia = sr.ReadLine()) != null)
                      {
                          if (linia != "")
                          {
                              cmd.CommandText = linia;
                              cmd.ExecuteNonQuery();
                          }
                      }
                      sr.Close();
                  }
                  catch (Exception ex)
                  {
                      PriceChecker.MessageBox2.Show(ex.Message);
                      return;
                  }
              }
              else
              {
                  SqlConnMEA = new SQLiteConnection("Data Source=\"" + DBPath + "\\" + MEAFile + "\";", true);
                  try
                  {
                      try
                      {
                          SqlConnMEA.Open();
                      }
                      catch (SQLiteException ex)
                      {
                          PriceChecker.MessageBox2.Show(ex.Message);
                      }
                      if (WersjaBazyMEA > Parametry.WersjaBazyMEA)
                      {
                          na.Show();
                          System.Windows.Forms.Application.DoEvents();
                          SQLiteCommand cmd = new SQLiteCommand("", SqlConnMEA);

                          try
                          {
                              cmd.CommandText = "SELECT przetworzone FROM gazetki LIMIT 1";
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE gazetki ADD COLUMN przetworzone int";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE gazetki set przetworzone=0";
                              cmd.ExecuteNonQuery();
                          }

                          try
                          {
                              cmd.CommandText = "SELECT rezerwacja_do FROM gazetki LIMIT 1";
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE gazetki ADD COLUMN rezerwacja_do Date";
                              cmd.ExecuteNonQuery();
                              // The fill value is passed as a parameter, and DateTime.Parse reads
                              // the literal using the current culture. Parameters are cleared
                              // afterwards because the same command object is reused for the
                              // statements that follow.
                              cmd.CommandText = "UPDATE gazetki set rezerwacja_do=@data";
                              cmd.Parameters.AddWithValue("@data", DateTime.Parse("01-01-01"));
                              cmd.ExecuteNonQuery();
                              cmd.Parameters.Clear();
                          }

                          try
                          {
                              cmd.CommandText = "SELECT id FROM log LIMIT 1";
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              // The tab characters separate column names from types; SQLite treats
                              // them as whitespace.
                              cmd.CommandText = " CREATE TABLE log (id\tINTEGER,nrmea\tTEXT,tresc\tTEXT,data\tdatetime, PRIMARY KEY(id AUTOINCREMENT))";
                              cmd.ExecuteNonQuery();
                          }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS idx_data_end On gazetki (data_end)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS idx_data_start On gazetki (data_start)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS idx_numer On gazetki (numer)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          cmd.CommandText = "CREATE INDEX IF NOT EXISTS idx_rezerwacja_do On gazetki (rezerwacja_do)";
                          try { cmd.ExecuteNonQuery(); }
                          catch { }

                          // The asent probe controls the group. When asent is missing, four
                          // columns are added and the NULLs in each are filled: astatus, ailecoli
                          // and apozycje with 0, and asent with a fixed date.
                          try
                          {
                              cmd.CommandText = "SELECT asent FROM gazetki LIMIT 1";
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE gazetki ADD COLUMN asent date";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "ALTER TABLE gazetki ADD COLUMN ailecoli int";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "ALTER TABLE gazetki ADD COLUMN apozycje int";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "ALTER TABLE gazetki ADD COLUMN astatus int";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE gazetki set astatus = 0 WHERE astatus ISNULL";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE gazetki set asent = '2001-01-01' WHERE asent ISNULL";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE gazetki set ailecoli = 0 WHERE ailecoli ISNULL";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE gazetki set apozycje = 0 WHERE apozycje ISNULL";
                              cmd.ExecuteNonQuery();
                          }

                          // parametry has no key, so every pass through this step adds another row
                          // with the same nazwa. The catch ignores a failure of either statement.
                          try
                          {
                              cmd.CommandText = " CREATE TABLE IF NOT EXISTS parametry(nazwa nvarchar(20), intvalue integer, stringvalue nvarchar(100), decimalvalue money, datevalue date)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "INSERT INTO parametry (nazwa,intvalue,stringvalue,decimalvalue,datevalue) VALUES ('last_athos_check',0,'',0,'2024-01-01')";
                              cmd.ExecuteNonQuery();
                          }
                          catch { }

                          cmd.Dispose();
                          Parametry.WersjaBazyMEA = WersjaBazyMEA;
                          Parametry.SaveParameters();
                      }
                  }
                  catch (Exception ex)
                  {
                      PriceChecker.MessageBox2.Show(ex.Message);
                      return;
                  }
              }

              // Baza HPrice
              if (!File.Exists(DBPath + "\\" + HPriceFile))
              {
                  // hprice.db, built from dbCEinit7.sql. Its upgrade branch shows no progress
                  // window.
                  SQLiteConnection.CreateFile(DBPath + "\\" + HPriceFile);
                  SqlConnHPrice = new SQLiteConnection("Data Source=\"" + DBPath + "\\" + HPriceFile + "\";", true);
                  try
                  {
                      SqlConnHPrice.Open();
                      SQLiteCommand cmd = new SQLiteCommand("", SqlConnHPrice);
                      StreamReader sr = File.OpenText(DataPath + "\\dbCEinit7.sql");
                      String linia = "";
                      while ((linia = sr.ReadLine()) != null)
                      {
                          if (linia != "")
                          {
                              cmd.CommandText = linia;
                              cmd.ExecuteNonQuery();
                          }
                      }
                      sr.Close();
                  }
                  catch (Exception ex)
                  {
                      PriceChecker.MessageBox2.Show(ex.Message);
                      return;
                  }
              }
              else
              {
                  SqlConnHPrice = new SQLiteConnection("Data Source=\"" + DBPath + "\\" + HPriceFile + "\";", true);
                  try
                  {
                      try
                      {
                          SqlConnHPrice.Open();
                      }
                      catch (SQLiteException ex)
                      {
                          PriceChecker.MessageBox2.Show(ex.Message);
                      }
                      if (WersjaBazyHPrice > Parametry.WersjaBazyHPrice)
                      {
                          SQLiteCommand cmd = new SQLiteCommand("", SqlConnHPrice);

                          try
                          {
                              // A missing dlv adds both termin and dlv, and only dlv is given a
                              // value for existing rows.
                              cmd.CommandText = "SELECT dlv FROM pozycje LIMIT 1";
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE pozycje ADD COLUMN termin date";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "ALTER TABLE pozycje ADD COLUMN dlv int";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE pozycje set dlv=0";
                              cmd.ExecuteNonQuery();
                          }

                          try
                          {
                              cmd.CommandText = "SELECT nrzamitm FROM pozycje LIMIT 1";
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE pozycje ADD COLUMN nrzamitm nvarchar(20)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE pozycje set nrzamitm=''";
                              cmd.ExecuteNonQuery();
                          }

                          try
                          {
                              cmd.CommandText = "SELECT itm8z FROM pozycje LIMIT 1";
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE pozycje ADD COLUMN itm8z nvarchar(8)";
                              cmd.ExecuteNonQuery();
                              cmd.CommandText = "UPDATE pozycje set itm8z=''";
                              cmd.ExecuteNonQuery();
                          }

                          try
                          {
                              cmd.CommandText = "SELECT data_bl FROM pliki LIMIT 1";
                              cmd.ExecuteNonQuery();
                          }
                          catch
                          {
                              cmd.CommandText = "ALTER TABLE pliki ADD COLUMN data_bl date";
                              cmd.ExecuteNonQuery();
                              // The new data_bl column is filled from each row's existing data
                              // column.
                              cmd.CommandText = "UPDATE pliki set data_bl=data";
                              cmd.ExecuteNonQuery();
                          }

                          cmd.Dispose();
                          Parametry.WersjaBazyHPrice = WersjaBazyHPrice;
                          Parametry.SaveParameters();
                      }
                  }
                  catch (Exception ex)
                  {
                      PriceChecker.MessageBox2.Show(ex.Message);
                      return;
                  }
              }

              // Reached only when no database block returned early.
              na.Close();
           }
            catch (ArgumentNullException e)
            {
                // These handlers let execution continue to Application.Run below: a start-up
                // failure is logged and shown, and the main window opens with whatever state was
                // reached. Exception types not in this list, such as ApplicationException,
                // propagate to Main and skip the main window.
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.DllNotFoundException e) 
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.IndexOutOfRangeException e) 
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.InsufficientMemoryException e) 
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.InvalidCastException e) 
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.InvalidOperationException e) 
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.InvalidProgramException e) 
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.NullReferenceException e)
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.IO.FileNotFoundException e) 
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.FormatException e) 
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.IO.IOException e)
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace != null ? e.StackTrace : "");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.SystemException e) 
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace!=null?e.StackTrace:"");
                PriceChecker.MessageBox2.Show(e.Message);
            }
         
            try
            {
            // Runs the message loop on this thread until the WyborZadania form closes. Only then
            // does OldMain return and Main close the connections.
            System.Windows.Forms.Application.Run(new WyborZadania());
            }
            catch (ArgumentNullException e)
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace != null ? e.StackTrace : "");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.DllNotFoundException e)
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace != null ? e.StackTrace : "");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.IndexOutOfRangeException e)
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace != null ? e.StackTrace : "");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.InsufficientMemoryException e)
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace != null ? e.StackTrace : "");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.InvalidCastException e)
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace != null ? e.StackTrace : "");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.InvalidOperationException e)
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace != null ? e.StackTrace : "");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.InvalidProgramException e)
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace != null ? e.StackTrace : "");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.NullReferenceException e)
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace != null ? e.StackTrace : "");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.IO.FileNotFoundException e)
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace != null ? e.StackTrace : "");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.FormatException e)
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace != null ? e.StackTrace : "");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.IO.IOException e)
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace != null ? e.StackTrace : "");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.SystemException e)
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace != null ? e.StackTrace : "");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (System.ApplicationException e)
            {
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace != null ? e.StackTrace : "");
                PriceChecker.MessageBox2.Show(e.Message);
            }
            catch (Exception e)
            {
                // The same handler chain as in Main. An exception leaving Application.Run ends the
                // loop; it is logged and shown, and then OldMain returns.
                WriteLog(e.InnerException != null ? e.InnerException.Message : "", e.Message, e.StackTrace != null ? e.StackTrace : "");
                PriceChecker.MessageBox2.Show(e.Message);
            }
        }

        /// <summary>
        /// Appends one entry to log.txt in StartupPath: the time in the current culture's format,
        /// an optional operation line, the message, the stack trace, then a separator and a blank
        /// line. Above 102400 bytes a minute-stamped copy is taken before appending, but log.txt
        /// itself is kept, so each later call while it stays over the limit attempts another copy.
        /// Every exception inside is swallowed, so a logging failure never reaches the caller.
        /// </summary>
        public static void WriteLog(string operacja, string komunikat, string stacktrace)
        {

            try
            {
                // FileInfo.Length throws for a missing file, so the first entry is written through
                // this separate creation branch.
                if (!File.Exists(StartupPath + "\\log.txt"))
                {
                    using (StreamWriter writer = File.CreateText(StartupPath + "\\log.txt"))
                    {

                        writer.WriteLine("Data: " + DateTime.Now.ToString());
                         if(operacja != "")
                            writer.WriteLine("Operacja: " + operacja);
                        writer.WriteLine("msg: " + komunikat);
                        writer.WriteLine("stacktrace: " + stacktrace);
                        writer.WriteLine("-----------------------");
                        writer.WriteLine();
                        writer.Close();
                    }
                }
                else
                {

                    FileInfo fi = new FileInfo(StartupPath + "\\log.txt");
                    if (fi.Length > 102400)
                    {
                        try
                        {
                            // File.Copy without overwrite throws when the minute-stamped name
                            // already exists. The catch keeps the append below going.
                            File.Copy(StartupPath + "\\log.txt", StartupPath + "\\log_" + DateTime.Now.ToString("yyyyMMddHHmm") + ".txt");

                        }
                        catch { }
                    }

                    using (StreamWriter writer = File.AppendText(StartupPath + "\\log.txt"))
                    {

                        writer.WriteLine("Data: " + DateTime.Now.ToString());
                        if(operacja != "")
                            writer.WriteLine("Operacja: " + operacja);
                        writer.WriteLine("msg: " + komunikat);
                        writer.WriteLine("stacktrace: " +stacktrace);
                        writer.WriteLine("-----------------------");
                        writer.WriteLine();

                        writer.Flush();
                        writer.Close();

                    }
                 

                }
            }
            catch { }

        }
        /// <summary>
        /// Loads an embedded TrueType font into private_fonts. The bytes are copied into unmanaged
        /// memory because the block passed to AddMemoryFont must stay valid while the collection
        /// uses the font. GetManifestResourceStream returns null for an unknown resource name,
        /// which makes the first Length access throw NullReferenceException.
        /// </summary>
        public static void LoadFont()
        {
            string fontName ="";
            fontName="PriceChecker.LiberationMono-Regular.ttf";
            Stream fontStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(fontName);
            IntPtr data = Marshal.AllocCoTaskMem((int)fontStream.Length);
            byte[] fontdata = new byte[fontStream.Length];
            fontStream.Read(fontdata, 0, (int)fontStream.Length);
            Marshal.Copy(fontdata, 0, data, (int)fontStream.Length);
            uint cFonts = 0;
            AddFontMemResourceEx(data, (uint)fontdata.Length, IntPtr.Zero, ref cFonts); // We HAVE to do this to register the font to the system (workaround)
            private_fonts.AddMemoryFont(data, (int)fontStream.Length);
            fontStream.Close();
            // The lambda captures data, so the unmanaged block outlives this method and is
            // released when ApplicationExit fires.
            System.Windows.Forms.Application.ApplicationExit += (s, e) => Marshal.FreeCoTaskMem(data);
        }
        /// <summary>
        /// Default helper executable name. OldMain replaces it with Parametry.RDPName when that
        /// setting is non-empty.
        /// </summary>
        public static String RDPName = "TelnorenHlp.exe";
    }
}
