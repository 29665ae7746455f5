/*
 * Handlers for the settings window: they copy control values into the shared static Parametry
 * object and persist them with Parametry.SaveParameters, check and register licence codes, and run
 * maintenance tasks on the program's SQLite connections. Several handlers start network work.
 * These include the repair-install download that hands off to an external updater and exits, log
 * archiving with an FTP upload, activation-code requests, and fetching or refreshing a
 * remote-desktop program. Most long tasks run on the UI thread, so they set the wait cursor and
 * call Refresh or Application.DoEvents to keep labels painted. Settings edited on the tabs reach
 * Parametry only when buttonOK_Click runs. Some dialogs (FTP, API, company name, export path,
 * licence codes) save at once instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Management;
using Transmisja;
using Ionic.Zip;
using System.Net;
using System.IO.Compression;
using System.Security.Cryptography;
using System.IO.Ports;
using System.Data.SQLite;
using System.Reflection;
using PriceChecker.Okna.API;

namespace PriceChecker.Okna
{
    public partial class Ustawienia : Form
    {
        private void buttonAlternativeLicenceCode4_Click(object sender, EventArgs e)
        {
            // Passing the field by ref lets AlternatywnyKod write the entered code straight into
            // Parametry.ZamawiaczKod4, so its SaveParameters call already includes the new value;
            // this needs ZamawiaczKod4 to be a field, not a property.
            AlternatywnyKod(ref Parametry.ZamawiaczKod4);
        }


        private void linkLabelCopyEmailToClipboard_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText runs on the UI thread, which WinForms requires to be STA; the
            // confirmation follows only if the copy did not throw.
            Clipboard.SetText("kontakt@dostawca.example");
            MessageBox2.Show("Skopiowano adres e-mail do schowka systemowego.");
        }

        private void linkLabelPrinterSettings_Click(object sender, EventArgs e)
        {
            // Any failure, including one thrown while building the settings form, is swallowed, so
            // the link then simply does nothing.
            try
            {
                PriceChecker.Okna.Pomocnicze.BarcodePrinterSettings FPS5003 = new PriceChecker.Okna.Pomocnicze.BarcodePrinterSettings();
                FPS5003.ShowDialog();
            }
            catch
            {
            }

        }

        private void linkLabelWarunki_Click(object sender, EventArgs e)
        {
            try
            {
                // The PDF is preferred and opened through its shell file association; the
                // plain-text copy is only a fallback.
                if (File.Exists(Application.StartupPath + "\\licencja_ixmetix.pdf"))
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + "\\licencja_ixmetix.pdf");
                }
                else
                {
                    // This bare exception only routes control into the catch block, which shows
                    // the text version when the PDF is missing.
                    throw new Exception();
                }
            }
            catch
            {
                try
                {
                    // The text file is read as Windows code page 1250 (Central European), so
                    // Polish characters show correctly. If this file is also missing, the inner
                    // catch hides the error and nothing is displayed.
                    string sss = File.ReadAllText(Application.StartupPath + "\\licencja_ixmetix.txt", Encoding.GetEncoding(1250));
                    Umowy.Okna.Info Plik1 = new Umowy.Okna.Info(sss, "Warunki korzystania z licencji E-MEA i E-CADENCIER", false, true, sss, "", "", "OK");
                    Plik1.ShowDialog();
                }
                catch
                {
                }
            }
        }

        private void linkLabelNaprawInstalacje_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            string adrPliku = "";
            // The version file comes from Parametry.AppWWW, while the package itself comes from
            // Parametry.UpdatesWWW in StartDownload.
            adrPliku = Parametry.AppWWW + "/pricechecker/wersja.txt";
            string NowaWersja = "";
            WebClient Client = new WebClient();
            NetworkCredential nc = new NetworkCredential("<user>", "<password>");
            Client.Credentials = nc;
            try
            {
                // The downloaded text has its line breaks removed so it fits as a single token
                // after the '|' in the updater argument. If the request fails, NowaWersja stays ""
                // and the repair still goes ahead.
                NowaWersja = Client.DownloadString(adrPliku);
                NowaWersja = NowaWersja.Replace("\r", "").Replace("\n", "");
            }
            catch { }

            // All seven database version fields get the same fixed number and are saved before the
            // download starts, so they stay stored even if the download later fails or is
            // cancelled.
            Parametry.WersjaBazyTowary = 10180131;
            Parametry.WersjaBazyZamowienia = 10180131;
            Parametry.WersjaBazyZamawiacz = 10180131;
            Parametry.WersjaBazyOkresy = 10180131;
            Parametry.WersjaBazyOkresyTygodniowe = 10180131;
            Parametry.WersjaBazyMEA = 10180131;
            Parametry.WersjaBazyHPrice = 10180131;
            Parametry.SaveParameters();

            // The cursor is restored here because StartDownload returns as soon as the
            // asynchronous download has started.
            Cursor.Current = Cursors.Default;
            
            // The form field is read later by Client_DownloadFileCompleted to build the updater
            // argument, so it must be set before StartDownload.
            this.NowaWersja = NowaWersja;

            StartDownload();
        }

        /// <summary>
        /// Starts an asynchronous download of the full package into the startup folder as
        /// telnoren_update.zip and shows the progress controls; the rest of the flow happens in the
        /// two event handlers.
        /// </summary>
        private void StartDownload()
        {
            var client = new WebClient();
            var nc = new NetworkCredential("<user>", "<password>");
            client.Credentials = nc;
            // Both handlers are attached before DownloadFileAsync so that no early progress or
            // completion event is missed.
            client.DownloadProgressChanged += Client_DownloadProgressChanged;
            client.DownloadFileCompleted += Client_DownloadFileCompleted;
            client.DownloadFileAsync(new Uri(Parametry.UpdatesWWW + "/pricechecker/telnoren.zip"), Program.StartupPath + "\\telnoren_update.zip");
            // The labels and bar are shown and reset right after the call; progress events update
            // them via BeginInvoke.
            label25.Visible = label24.Visible = progressBar1.Visible = true;
            label24.Text = label25.Text = "";
            progressBar1.Minimum = 0;
            progressBar1.Maximum = 100;
            progressBar1.Value = 0;
        }

        private void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // BeginInvoke queues the update on the form's UI thread without blocking the thread
            // that raised the event.
            this.BeginInvoke((MethodInvoker)delegate () 
            {
                double bytesIn = double.Parse(e.BytesReceived.ToString());
                double totalBytes = double.Parse(e.TotalBytesToReceive.ToString());
                // Worked case: 512000 of 2048000 bytes gives 25.0, so the label reads "25%" and
                // the bar value is 25.
                double percentage = bytesIn / totalBytes * 100;
                label25.Text = int.Parse(Math.Truncate(percentage).ToString()).ToString() + "%";
                progressBar1.Value = int.Parse(Math.Truncate(percentage).ToString());
                // Sizes are shown in whole kilobytes by integer division: 512000 / 1024 = 500 and
                // 2048000 / 1024 = 2000 give "500 of 2000 kB".
                label24.Text = ((int)(e.BytesReceived / 1024)) + " of " + ((int)(e.TotalBytesToReceive / 1024)) + " kB";
            });

        }

        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate ()
            {
                // On an error or a cancel, the progress controls are hidden and the reason is
                // shown; the updater is not started and the program keeps running.
                if (e.Error != null || e.Cancelled)
                {
                    label25.Visible = label24.Visible = progressBar1.Visible = false;
                    label24.Text = label25.Text = "";
                    MessageBox2.Show(e.Error != null ? e.Error.Message : "Pobieranie aktualizacji zostało przerwane.");
                    return;
                }
                label25.Text = "Completed";
                // The argument has the form TARGETDIR="<startup path>"|<version>; with an empty or
                // null version it ends with a bare '|'.
                string Parametr = "TARGETDIR=\"" + Program.StartupPath + "\"";
                Parametr += "|" + (NowaWersja ?? "");

                label25.Visible = label24.Visible = progressBar1.Visible = false;
                label24.Text = label25.Text = "";

                // The updater is expected next to the program in Program.StartupPath. It is
                // started before this process exits so it can run on its own afterwards.
                System.Diagnostics.Process.Start(Path.Combine(Program.StartupPath, "TelnoRenUpdater.exe"), Parametr);
                System.Windows.Forms.Application.Exit();
                // Under Mono the main loop goes on when Exit comes from this dialog, holding the databases open.
                Environment.Exit(0);
            });
        }

        private void linkLabelDataBaseInfo_Click(object sender, EventArgs e)
        {
            // Database details come from Transmisja.Common().SzczegolyBazyDanych and appear in the
            // Info window. The cursor is reset in the catch before the message box, and again
            // afterwards for the success path.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                Umowy.Okna.Info Plik = new Umowy.Okna.Info(new Transmisja.Common().SzczegolyBazyDanych());
                Plik.ShowDialog();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                MessageBox2.Show(ex.Message);
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void linkLabelDatabaseCheckIntegrity_Click(object sender, EventArgs e)
        {
            // These six check boxes, in this order, are the choices offered in the selection
            // dialog. They are created here and are not placed on the settings form.
            CheckBox[] cb = new CheckBox[6];
            cb[0] = new CheckBox(); cb[0].Text = "Towary"; 
            cb[1] = new CheckBox(); cb[1].Text = "Zamówienia";
            cb[2] = new CheckBox(); cb[2].Text = "Okresy tygodniowe";
            cb[3] = new CheckBox(); cb[3].Text = "Okresy dzienne";
            cb[4] = new CheckBox(); cb[4].Text = "Historia MEA";
            cb[5] = new CheckBox(); cb[5].Text = "Historia dostaw";
            OptionCheckBoxDialog ocb = new OptionCheckBoxDialog(null, cb, null, "Sprawdzanie integralności", "Wybierz elementy do sprawdzenia", "", "");


            // Closing the dialog other than with OK, or finishing with zaznaczone1 equal to 0,
            // ends the handler before anything is checked.
            if (ocb.ShowDialog() != DialogResult.OK) return;

            if (ocb.zaznaczone1 == 0) return;

            // The progress label is cleared before the check and again afterwards. It is passed
            // into DatabaseCheckIntegrity so the check can write progress into it while running on
            // the UI thread.
            labelchIntegrityProgress.Text = "";
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // The report returned by the check is shown in an Info window; an exception
                // instead resets the cursor and shows its message.
                Umowy.Okna.Info Plik = new Umowy.Okna.Info(new Transmisja.Common().DatabaseCheckIntegrity(labelchIntegrityProgress, ocb.cb1));
                Plik.ShowDialog();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                MessageBox2.Show(ex.Message);
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            labelchIntegrityProgress.Text = "";
        }

        private void linkLabelApiSettings_Click(object sender, EventArgs e)
        {
            // The API dialog is modal; every change below happens only after OK.
            ApiInput Api = new ApiInput();

            if (Api.ShowDialog() != DialogResult.OK) return;

            string pdv = "";

            // The shop id is saved only when the dialog gives a non-empty value that differs from
            // the stored one; an empty label keeps the old id.
            if (Api.labelNrSklepuZALVERO.Text != "" && Api.labelNrSklepuZALVERO.Text != Parametry.ImcshopId)
            {
                Parametry.ImcshopId = Api.labelNrSklepuZALVERO.Text;
                Parametry.SaveParameters();
            }
                         
            // If reading APISPDV throws, pdv stays "", so any non-empty PDV typed in the dialog
            // counts as a change.
            try
            {
                pdv = Parametry.APISPDV;
            }
            catch
            {
            }

            // The key, secret key and PDV are written together and saved once whenever any one of
            // them differs.
            if (Parametry.APIKey != Api.textBoxKey.Text ||  Parametry.APISKey != Api.textBoxSecretKey.Text || Api.textBoxPDV.Text != pdv)
            {
                Parametry.APIKey = Api.textBoxKey.Text;
                Parametry.APISKey = Api.textBoxSecretKey.Text;
                Parametry.APISPDV = Api.textBoxPDV.Text;
                Parametry.SaveParameters();
            }
        }

        private void linkLabelSendLogFTP_Click(object sender, EventArgs e)
        {
            System.Collections.Generic.List<string> wxwx = new System.Collections.Generic.List<string>();
            DirectoryInfo Dir = new DirectoryInfo(Program.StartupPath);

            // Only files matching log*.txt directly in the startup folder are collected;
            // subfolders are not searched.
            foreach (FileInfo FI in Dir.GetFiles("log*.txt"))
            {
                wxwx.Add(FI.FullName);
            }

            string logi = "";
            string logifilename = "";

            // With no log files, the handler returns before asking the user anything.
            if (wxwx.Count == 0) return;

            if (MessageBox2.Show("Czy wysłać raport na serwer FTP Ixmetix do celów testowych?", "Komunikat", MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            string data = DateTime.Now.ToString("yyyyMMdd_HHmm");
            // Base name example: FirmaNazwa "Abc Sp. z o.o." loses dots to become "Abc Sp z oo",
            // loses spaces to "AbcSpzoo", is lowercased to "abcspzoo", and drops "spzoo" to give
            // "abc". The yyyyMMdd_HHmm timestamp and "_log.zip" are then appended.
            string fileName = Program.StartupPath + "\\" + Parametry.FirmaNazwa.Replace(".", "").Replace(" ", "").ToLower().Replace("spzoo", "") + data + "_log.zip";
            // A text file with the same base name lists the full path of each log that was added
            // to the archive.
            logifilename = Program.StartupPath + "\\" + Parametry.FirmaNazwa.Replace(".", "").Replace(" ", "").ToLower().Replace("spzoo", "") + data + ".txt";

            Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile();

            PriceChecker.UserControls.ucInfo BarcodeFromExtFileBoxToPrinter = new UserControls.ucInfo();

            // The ucInfo overlay is centred on the form and shown on top. DoEvents lets it paint,
            // because zipping runs on the UI thread.
            BarcodeFromExtFileBoxToPrinter.Location = new System.Drawing.Point((this.Width - BarcodeFromExtFileBoxToPrinter.Width) / 2, (this.Height - BarcodeFromExtFileBoxToPrinter.Height) / 2);
            this.Controls.Add(BarcodeFromExtFileBoxToPrinter);
            BarcodeFromExtFileBoxToPrinter.Show();
            BarcodeFromExtFileBoxToPrinter.BringToFront();

            Application.DoEvents();

            // In DotNetZip a threshold of -1 turns off parallel deflate, so each entry is
            // compressed on the calling thread.
            zip.ParallelDeflateThreshold = -1;

            // zip_SaveProgress rewrites the overlay's progress line while Save runs; it is
            // detached again once all saves are done.
            zip.SaveProgress += zip_SaveProgress;

            Application.DoEvents();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            foreach (string s1 in wxwx)
            {
                try
                {
                    if (File.Exists(s1))
                    {
                        string logic = "";
                        // The label's Tag holds the last percentage written by zip_SaveProgress
                        // and is reset to 0 for each new file.
                        BarcodeFromExtFileBoxToPrinter.label1.Tag = 0;
                        logic = "Trwa przygotowywanie danych FTP w pliku ZIP\n\n";
                        // The displayed name is the part after the last backslash, for example
                        // "log1.txt" from a full path ending in "\log1.txt".
                        string[] ssp11 = s1.Split(new char[] {'\\'});
                        logic += "Kompresja pliku: " + ssp11[ssp11.Length - 1] + "\n";
                        logic += "Postęp: ";

                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        // The overlay text ends with "Postęp: ", which zip_SaveProgress searches
                        // for and replaces with the current percentage.
                        BarcodeFromExtFileBoxToPrinter.Show(logic);

                        try
                        {
                            // The empty directory argument puts the entry at the archive root. If
                            // AddFile throws, for example on a second entry with the same name,
                            // the file is left out of the list.
                            zip.AddFile(s1, "");
                            logi += s1;
                            logi += "\r\n";
                        }
                        catch
                        {
                        }

                        // The archive is saved after each file so the progress line follows each
                        // file in turn; every Save writes the whole archive to fileName again.
                        zip.Save(fileName);
                    }
                }
                catch
                {
                }
            }

            if (logi != "")
            {
                try
                {
                    File.WriteAllText(logifilename, logi);
                    // The list file is added without a directory argument, so unlike the logs it
                    // keeps its folder path inside the archive. The archive is then saved once
                    // more.
                    zip.AddFile(logifilename);
                    zip.Save(fileName);
                }
                catch
                {
                }
            }

            zip.SaveProgress -= zip_SaveProgress;

            // The zipping overlay is removed before the FTP control is placed in the same centred
            // position.
            BarcodeFromExtFileBoxToPrinter.Hide();
            BarcodeFromExtFileBoxToPrinter.Dispose();

            // UploadFile takes an array of paths, so the single archive is wrapped in one.
            string[] ss = { fileName };

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            PriceChecker.UserControls.ucFtp f = new UserControls.ucFtp();

            f.Location = new System.Drawing.Point((this.Width - f.Width) / 2, (this.Height - f.Height) / 2);
            this.Controls.Add(f);
            f.Show();
            f.BringToFront();

            Application.DoEvents();

            try
            {
                // The server, user and password are the ftp*MS settings edited in
                // linkLabelUstawieniaFTP_Click. An upload exception is swallowed, so the closing
                // message appears whether or not the upload worked.
                f.UploadFile(ss, Parametry.ftpUserMS, Parametry.ftpPasswordMS, Parametry.ftpUrlMS, "");
            }
            catch
            {
            }

            // The archive and the list file are deleted after the attempt in every case; the
            // original log files stay in place.
            try { if (File.Exists(fileName)) File.Delete(fileName); } catch { }
            try { if (File.Exists(logifilename)) File.Delete(logifilename); } catch { }

            MessageBox2.Show("Przesyłanie danych do sprawdzenia na serwer FTP zostało zakończone.");

            f.Hide();
            f.Visible = false;
            f.Dispose();
        }

        private void zip_SaveProgress(object sender, SaveProgressEventArgs e)
        {
            // Only the entry-bytes-read events update the display; all other save events are
            // ignored.
            if (e.EventType == ZipProgressEventType.Saving_EntryBytesRead)
            {
                try
                {
                    // The overlay and its label are found by control name, one level deep. If
                    // either is missing, the array indexing throws and the catch ignores the
                    // event.
                    Control[] co = this.Controls.Find("ucInfo", false);
                    // Worked case: 300 of 1200 bytes gives 0.25 * 100 = 25 percent, truncated to
                    // an int.
                    int progress = (int)(((float)e.BytesTransferred / (float)e.TotalBytesToTransfer) * 100);
                    Control[] x1 = co[0].Controls.Find("Label1", false);
                    int ccc = Convert.ToInt32(x1[0].Tag);
                    x1[0].Tag = progress;
                    string n = x1[0].Text;
                    // An event is ignored when the overlay text does not contain the current
                    // entry's name, so it only updates the line for the file being shown.
                    if(!n.Contains(e.CurrentEntry.FileName)) return;
                    int ind = n.IndexOf("Postęp: ", 0);
                    // The text is cut just before "Postęp: " and rebuilt, so "...Postęp: 10 %"
                    // becomes "...Postęp: 25 %" instead of growing on each event.
                    n = n.Substring(0, ind);
                    n += "Postęp: " + progress.ToString() + " %";
                    x1[0].Text = n;
                    // Refresh and DoEvents repaint the label while the blocking Save call is still
                    // running on the UI thread.
                    x1[0].Refresh();
                    System.Windows.Forms.Application.DoEvents();
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// The method is static and internal so other code can call it as well as buttonRDP_Click.
        /// It works as a toggle: if the remote-desktop program is running, all its processes are
        /// killed and nothing else happens.
        /// </summary>
        internal static void linkLabelAnyDesk_Click(object sender, EventArgs e)
        {
            string downloadLink;
            string filePath;

            try
            {
                // Program.RDPName holds an executable name; process names carry no ".exe", so the
                // suffix is removed before the lookup.
                System.Diagnostics.Process[] p1 = System.Diagnostics.Process.GetProcessesByName(Program.RDPName.Replace(".exe", ""));
                if (p1.Length > 0)
                {
                    for (int i = 0; i < p1.Length; i++)
                    {
                        p1[i].Kill();
                    }
                    return;
                }
            }
            catch (Exception)
            {
            }

            downloadLink = Parametry.AnyDeskWWW + "/AnyDesk.exe";
            // The program is kept in the user's Documents folder under Program.RDPName, not in the
            // application folder.
            filePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + Program.RDPName;

            try
            {
                // On first use the program is downloaded synchronously, blocking the UI until the
                // file is written.
                if (!File.Exists(filePath))
                {

                    Cursor.Current = Cursors.WaitCursor;
                    Application.DoEvents();
                    WebClient client = new WebClient();
                    client.DownloadFile(downloadLink, filePath);
                    Cursor.Current = Cursors.Default;
                    Application.DoEvents();

                }
                else
                {
                    Cursor.Current = Cursors.WaitCursor;
                    Application.DoEvents();
                    try
                    {
                        int wersja1 = 0;
                        int wersja2 = 0;
                        int wersja3 = 0;

                        // The version of the local copy is read so it can be compared with the
                        // version in the remote changelog.
                        System.Diagnostics.FileVersionInfo fv = System.Diagnostics.FileVersionInfo.GetVersionInfo(filePath);

                        WebClient wc = new WebClient();
                        string s0 = wc.DownloadString(Parametry.AnyDeskWWW + "/changelog.txt");
                        string[] ss = s0.Split(new char[] { '\n' });
                        // Only the first line containing "(Windows)" is parsed. Its third
                        // space-separated token is split on dots into at most three numbers.
                        foreach (string s1 in ss)
                        {
                            if (s1.Contains("(Windows)"))
                            {
                                try
                                {
                                    // Each part is parsed on its own, so a missing or non-numeric
                                    // part stays 0 without discarding the others.
                                    try { wersja1 = int.Parse(s1.Split(new char[] { ' ' })[2].Split(new char[] { '.' })[0]); } catch { }
                                    try { wersja2 = int.Parse(s1.Split(new char[] { ' ' })[2].Split(new char[] { '.' })[1]); } catch { }
                                    try { wersja3 = int.Parse(s1.Split(new char[] { ' ' })[2].Split(new char[] { '.' })[2]); } catch { }
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    break;
                                }
                            }
                        }

                        // The three numbers are joined as digits, not added: 6, 2 and 1 give
                        // "621".
                        string wersjaS = wersja1.ToString() + wersja2.ToString() + wersja3.ToString();

                        // The local version loses its dots the same way, for example "6.1.0"
                        // becomes "610". Against "621" this makes the remote copy newer and
                        // triggers a refresh.
                        string wersja = fv.FileVersion.Replace(".", "");
                        if (int.Parse(wersjaS) > int.Parse(wersja))
                        {
                            try
                            {
                                // Before the old file is deleted, every process whose lowercased
                                // name contains "anydesk" or the configured executable name is
                                // killed, so the file is no longer in use.
                                foreach (System.Diagnostics.Process p1 in System.Diagnostics.Process.GetProcesses())
                                {
                                    if (p1.ProcessName.ToLower().Contains("anydesk") || p1.ProcessName.ToLower().Contains(Program.RDPName.Replace(".exe", "")))
                                    {
                                        try { p1.Kill(); } catch { }
                                    }
                                }

                                File.Delete(filePath);
                            }
                            catch { }
                            // Any failure in the version check or refresh is swallowed, and the
                            // existing local file is started as it is.
                            wc.DownloadFile(downloadLink, filePath);
                        }
                    }
                    catch
                    {

                    }
                    Cursor.Current = Cursors.Default;
                    Application.DoEvents();
                }

                // The program is started in every path that reached here; download or start errors
                // are reported with the standard MessageBox.
                System.Diagnostics.Process.Start(filePath);

            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Application.DoEvents();
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void linkLabelSqlView_Click(object sender, EventArgs e)
        {
            try
            {
                // The SQL view window is modal; any exception from opening it is shown as a
                // message.
                Okna.Pomocnicze.frmSqlView f = new Okna.Pomocnicze.frmSqlView();
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void linkLabelChangeUerObjectsLimit_Click(object sender, EventArgs e)
        {
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Every tab's controls are copied into Parametry here, so settings changed on the tabs
            // are lost if the window is closed without OK.
            Parametry.UseAutoHistoriaDostaw = checkBoxUseAutoHistoriaDostaw.Checked;
            Parametry.UpdateViaUpdater = checkBoxUpdateViaUpdater.Checked;
            Parametry.ShowMiniCenka = checkBoxMiniCenka.Checked;
            Parametry.ShowNowaNizszaCena = checkBoxNowaNizszaCena.Checked;
            Parametry.ShowCieszyCenka = checkBoxCieszyCenka.Checked;
            // "I" is stored when the icon option is selected, otherwise "B".
            Parametry.ShowCieszyCenkaMethod = radioButtonShowCCIcon.Checked ? "I" : "B";

            Parametry.PrzechowujDokumentyDni = (int)numericUpDown1.Value;
            // UsuwacPrzeterminowane is true only when radioButton2 is selected; the other option
            // of that group stores false.
            Parametry.UsuwacPrzeterminowane = radioButton2.Checked;
            Parametry.CheckUpdate = checkBoxUpdate.Checked;
            Parametry.UseSkin = checkBoxUseSkin.Checked;

            Parametry.ZamawiaczDirectory = labelKatalogZamawiacza.Text;
            Parametry.ZamawiaczDirectory2 = labelKatalogZamawiacza2.Text;
            Parametry.ZamawiaczUsuwacPrzetworzone = checkBoxZamawiaczUsuwac.Checked;
            Parametry.ZamawiaczPrzechowujDokumentyDni = (int)numericUpDown2.Value;
            Parametry.ZamawiaczPrzechowujOkresyDni = (int)numericUpDown3.Value;
            Parametry.ShowOkresyFileDetails = checkBoxShowOkresyFileDetails.Checked;

            // Brico is true only when radioButtonIM02 is selected.
            Parametry.Brico = radioButtonIM02.Checked;

            Parametry.ShowDetencja = checkBoxDetencja.Checked;
            Parametry.LoadGazetka = checkBoxGazetka.Checked;
            Parametry.LoadSzczyty = checkBoxGazetkaSzczyt.Checked;
            Parametry.VirtualKeyboardIcon = checkBoxVirtualKeyboard.Checked;
            Parametry.ProponujKompaktowanie = checkBoxProponujKompaktowanie.Checked;
            Parametry.ProponujKopieZapasowa = checkBoxProponujKopie.Checked;
            Parametry.ShowColumnIDS = checkBoxShowColumnIDS.Checked;
            Parametry.ShowMarzazDodatkowych = checkBoxShowMarzazDodatkowych.Checked;

            Parametry.ShowYellow = checkBoxYellow.Checked;
            Parametry.ShowOrange = checkBoxOrange.Checked;
            Parametry.ShowNowosci = checkBoxNowosci.Checked;

            // Tryb spoza czterech przycisków (żaden nie jest zaznaczony) zostaje bez zmian.
            if (radioButtonTryb01.Checked) Parametry.TrybTransmisji = enumTrybTransmisji.ActiveSync;
            if (radioButtonTryb02.Checked) Parametry.TrybTransmisji = enumTrybTransmisji.Pendrive;
            if (radioButtonTryb03.Checked) Parametry.TrybTransmisji = enumTrybTransmisji.Pytaj;
            if (radioButtonTryb04.Checked) Parametry.TrybTransmisji = enumTrybTransmisji.Android;

            Parametry.PokazZapas = checkBoxPokazZapas.Checked;
            Parametry.MZLog = checkBoxMZLog.Checked;
            Parametry.StacjaPaliw = checkBoxStacjaPaliw.Checked;
            // The Program.StacjaPaliw copy is updated at once so running code sees the change
            // without a restart.
            Program.StacjaPaliw = Parametry.StacjaPaliw;
            Parametry.SendCadStats = checkBoxRaportowanieStatystykCadencier.Checked;
            Parametry.AlertNieaktualnosciWyswietl = checkBoxAlertNieaktualneDane.Checked;
            Parametry.RepozytoriumOnline = checkBoxRepozytoriumOnline.Checked;
            Parametry.Repozytorium7zip = checkBoxRepozytorium7z.Checked;
            Parametry.ListaTowarowZeZdjeciami = checkBoxTowaryEdytorWizualny.Checked;
            Parametry.MEAShowItemHistory = checkBoxMEAShowItemHistory.Checked;

            // Tylko zmieniony w oknie nr PDV nadpisuje wartość, którą mogły już zmienić ustawienia serwisu internetowego.
            if (textBoxNrPDV.Text != pdv_org)
                Parametry.APISPDV = textBoxNrPDV.Text;

            Parametry.FirmaNazwa = textBoxDaneFirmy.Text;
            // Spaces are removed from the activation code, the same way ZarejestrujKod does it.
            Parametry.ZamawiaczKod = textBoxKodAktywacyjny.Text.Replace(" ", "");
            Parametry.StratyGenerujEAN = checkBoxStratyGenerujEan.Checked;
            Parametry.StratyIleColis = checkBoxStratyIleColis.Checked;
            Parametry.StratyStawkaVAT = checkBoxStratyStawkaVat.Checked;

            Parametry.FloorPlanDirectory2 = labelKatalogFloorPlan2.Text;
            Parametry.FloorPlanKopiujDoSchowka = checkBoxZamawiaczKopiujEanDoSchowka.Checked;

            Parametry.MeaShowGraph = checkBoxMeaShowGraph.Checked;
            Parametry.OstrzegajZmienioneZamowienia = checkBoxOstrzegajZmienioneDokumenty.Checked;

            Parametry.ZamowienieEanLeft = checkBoxZamowieniaLeft.Checked;
            Parametry.ZamowienieEanShow = checkBoxZamowieniaEanShow.Checked;

            // The three options map to 0 (left), 1 (right) and 2 (cross); with none selected the
            // stored value stays as it was.
            if (radioButton_zam_ean_left.Checked) Parametry.ZamowieniaIleColiPolozenie = 0;
            if (radioButton_zam_ean_right.Checked) Parametry.ZamowieniaIleColiPolozenie = 1;
            if (radioButton_zam_ean_cross.Checked) Parametry.ZamowieniaIleColiPolozenie = 2;

            Parametry.ZamowieniaStanShow = checkBoxZamowieniaStanShow.Checked;
            Parametry.ZamowieniaRotacjaShow = checkBoxZamownieniaRotacjaShow.Checked;
            Parametry.ZamowieniaRoznicaShow = checkBoxZamownieniaRoznicaShow.Checked;
            Parametry.ZamowieniaStanInwShow = checkBoxZamowieniaInwShow.Checked;
            Parametry.ZamowieniaSztColiShow = checkBoxZamowieniaSztColiShow.Checked;
            Parametry.ZamowieniaGenerujEAN = checkBoxZamowieniaGenerujEan.Checked;
            Parametry.ZamowienaIloscJakoKod = checkBoxZamowieniaIloscJakoKod.Checked;
            Parametry.ZamowienieEanImgShow = checkBoxZamowieniaEanImgShow.Checked;

            Parametry.OkresySprzedazyPokazOstatniaDostawe = checkBoxPokazDostaweWOkresachDziennych.Checked;

            Parametry.MerSRName = textBoxMerSRName.Text;
            Parametry.MerServerName = textBoxMeaSerwer.Text;
            Parametry.MerUserName = textBoxMeaUser.Text;
            Parametry.MerAskuserEveryExport = checkBoxAskUserEveryExport.Checked;

            Parametry.DziennaAktualizacjaCen = checkBoxDziennaAktualizacjaCen.Checked;
            Parametry.OkresyTygodniowePokazujPusteTygodnie = checkBoxOkresyTygodniowePokazPuste.Checked;
            Parametry.AutomatyczneAktualizowanieHistoriiPromocji = checkBoxAutomatyczneAktualizowanieHistoriiPromocji.Checked;

            // BricoNieWysylacCenDoKolektora is written only while tabPage7 is still in the tab
            // control; if the page was removed, the stored value is kept.
            if (this.tabControl1.TabPages.IndexOf(this.tabPage7) != -1)
                Parametry.BricoNieWysylacCenDoKolektora = checkBoxBricoNieWysylacCenyDoKolektora.Checked;

            Parametry.PokazKomunikatBrakiCadencier = checkBoxPokazKomunikatBrakiCadencier.Checked;

            // Stanowisko jest wybierane dopiero po otwarciu karty Automatyzacja; bez wyboru zostaje poprzednie.
            if (radioButtonST0.Checked) Parametry.AutomatyzacjaNrStacji = 0;
            if (radioButtonST1.Checked) Parametry.AutomatyzacjaNrStacji = 1;
            if (radioButtonST2.Checked) Parametry.AutomatyzacjaNrStacji = 2;
            if (radioButtonST3.Checked) Parametry.AutomatyzacjaNrStacji = 3;
            if (radioButtonST4.Checked) Parametry.AutomatyzacjaNrStacji = 4;
            if (radioButtonSTx.Checked) Parametry.AutomatyzacjaNrStacji = -1;

            // All values are persisted in one save. DialogResult is set to OK before Close so the
            // caller can tell that changes were applied.
            Parametry.SaveParameters();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Starts the system on-screen keyboard (osk.exe) by name.
        /// </summary>
        private void pictureBoxKeyboard_Click(object sender, EventArgs e) => System.Diagnostics.Process.Start("osk.exe");

        /// <summary>
        /// Together with link_MouseLeave this gives a red-while-hovered link colour. Both handlers
        /// assume the sender is a LinkLabel.
        /// </summary>
        private void link_MouseHover(object sender, EventArgs e)
        {
            (sender as LinkLabel).LinkColor = System.Drawing.Color.Red;
        }

        private void link_MouseLeave(object sender, EventArgs e)
        {
            (sender as LinkLabel).LinkColor = System.Drawing.Color.Blue;
        }

        /// <summary>
        /// Shared folder picker. The dialog opens at the path in the label, and the chosen path is
        /// written back only on OK. For the order and floor-plan labels the label itself holds the
        /// choice until buttonOK_Click saves it.
        /// </summary>
        private void WybierzKatalog(Label label, string opis)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = opis;
            fbd.SelectedPath = label.Text;
            if (fbd.ShowDialog() == DialogResult.OK)
                label.Text = fbd.SelectedPath;
        }

        private void buttonUstawKatalogZamaiwacza_Click(object sender, EventArgs e)
        {
            // The caption label's text is reused as the dialog's description.
            WybierzKatalog(labelKatalogZamawiacza, label16.Text);
        }

        private void buttonUstawKatalogZamaiwacza2_Click(object sender, EventArgs e)
        {
            WybierzKatalog(labelKatalogZamawiacza2, label18.Text);
        }

        private void buttonUstawKatalogFloorPlan2_Click(object sender, EventArgs e)
        {
            WybierzKatalog(labelKatalogFloorPlan2, label17.Text);
        }

        /// <summary>
        /// Ścieżka eksportu nie jest wczytywana przy otwarciu okna, więc wybrany katalog zapisuje się od razu.
        /// </summary>
        private void buttonUstawMerEksportPath_Click(object sender, EventArgs e)
        {
            // The label is loaded from the stored path first so the dialog opens there. The path
            // is saved only if the user picked a different folder.
            labelMerEksportPath.Text = Parametry.MerEksportPath;
            WybierzKatalog(labelMerEksportPath, "Katalog eksportu do Mercalysa");
            if (labelMerEksportPath.Text != Parametry.MerEksportPath)
            {
                Parametry.MerEksportPath = labelMerEksportPath.Text;
                Parametry.SaveParameters();
            }
        }

        private void linkLabelCreateDirs_Click(object sender, EventArgs e)
        {
            // Creates the weekly, daily and planogram folders under one chosen parent.
            // CreateDirectory does nothing for folders that already exist.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "Wybierz katalog, w którym zostanie utworzona struktura katalogów dla danych programu";
            if (fbd.ShowDialog() != DialogResult.OK) return;

            string tygodniowe = Path.Combine(fbd.SelectedPath, "Okresy tygodniowe");
            string dzienne = Path.Combine(fbd.SelectedPath, "Okresy dzienne");
            string planogramy = Path.Combine(fbd.SelectedPath, "Planogramy");
            try
            {
                Directory.CreateDirectory(tygodniowe);
                Directory.CreateDirectory(dzienne);
                Directory.CreateDirectory(planogramy);
            }
            catch (Exception ex)
            {
                MessageBox2.Show(ex.Message);
                return;
            }

            // Only the labels change here; the new paths reach Parametry when OK is pressed.
            labelKatalogZamawiacza.Text = tygodniowe;
            labelKatalogZamawiacza2.Text = dzienne;
            labelKatalogFloorPlan2.Text = planogramy;

            MessageBox2.Show("Utworzono katalogi:\n" + tygodniowe + "\n" + dzienne + "\n" + planogramy);
        }

        private void buttonResetOkresy_Click(object sender, EventArgs e)
        {
            if (MessageBox2.Show("Czy usunąć wszystkie dane okresów sprzedaży (tygodniowych i dziennych)?", "Komunikat", MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            Cursor.Current = Cursors.WaitCursor;
            // The same two tables are emptied in both the weekly and the daily period databases:
            // item rows first, then the file records. Results of the deletes are not checked.
            foreach (SQLiteConnection conn in new SQLiteConnection[] { Program.SqlConnOkresyTygodniowe, Program.SqlConnOkresyDzienne })
            {
                new Jalvezo.JalvezoSQLite().ExecuteNonQuery("DELETE FROM pozycje_okresy", conn);
                new Jalvezo.JalvezoSQLite().ExecuteNonQuery("DELETE FROM pliki", conn);
            }
            Cursor.Current = Cursors.Default;

            MessageBox2.Show("Okresy sprzedaży zostały wyczyszczone.");
        }

        private void linkLabelTestSciezki_Click(object sender, EventArgs e)
        {
            string sr = textBoxMerSRName.Text.Trim();
            if (sr == "")
            {
                MessageBox2.Show("Podaj nazwę serwera.");
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            string raport = "";
            foreach (string sciezka in new string[] { Program.MeaExportPath, Program.MeaExportPathZip, Program.KatalogPlikowBelki, Program.KatalogPlikowBelkiImport })
            {
                // The placeholder SRXXXXXX in each configured path is replaced with the typed
                // server name, for example "SR123456".
                string s = sciezka.Replace("SRXXXXXX", sr);
                // Directory.Exists also returns false for a path that exists but cannot be
                // reached, so "brak dostępu" covers both cases.
                raport += s + (Directory.Exists(s) ? " - OK" : " - brak dostępu") + "\n";
            }
            Cursor.Current = Cursors.Default;

            MessageBox2.Show(raport, "Test serwera");
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Static help for the export fields, shown from the help icon.
            MessageBox2.Show("Nazwa serwera: nazwa serwera sklepu z danymi Velvirena, np. SR123456 (ścieżka \\\\SR123456\\appres).\n" +
                "Nazwa stacji: nazwa stanowiska, np. ST123456.\n" +
                "Nazwa użytkownika: np. ut123456.\n\n" +
                "\"Test serwera\" sprawdza dostęp do katalogów programu na serwerze.", "Eksport do Mercalysa");
        }

        private void linkLabelSystemPrinterSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the system print dialog is shown; its result and settings are not stored by
                // this handler.
                PrintDialog pd = new PrintDialog();
                pd.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox2.Show(ex.Message);
            }
        }

        private void linkLabelUstawieniaFTP_Click(object sender, EventArgs e)
        {
            // The three prompts are shown one after another. Cancelling any of them returns before
            // anything is saved, so the URL, user and password change only together.
            InputBoxSimple Wpisz = new InputBoxSimple("Adres serwera FTP", Parametry.ftpUrlMS, "Ustawienia FTP kopii zapasowej", true, false, false, false);
            if (Wpisz.ShowDialog() != DialogResult.OK) return;
            string url = Wpisz.textBox1.Text.Trim();

            Wpisz = new InputBoxSimple("Użytkownik FTP", Parametry.ftpUserMS, "Ustawienia FTP kopii zapasowej", true, false, false, false);
            if (Wpisz.ShowDialog() != DialogResult.OK) return;
            string user = Wpisz.textBox1.Text.Trim();

            Wpisz = new InputBoxSimple("Hasło FTP", Parametry.ftpPasswordMS, "Ustawienia FTP kopii zapasowej", true, false, false, false);
            if (Wpisz.ShowDialog() != DialogResult.OK) return;

            Parametry.ftpUrlMS = url;
            Parametry.ftpUserMS = user;
            // The URL and user are trimmed, but the password is stored exactly as typed.
            Parametry.ftpPasswordMS = Wpisz.textBox1.Text;
            Parametry.SaveParameters();
        }

        private void buttonEdytujFirme_Click(object sender, EventArgs e)
        {
            InputBoxSimple Wpisz = new InputBoxSimple(label12.Text, Parametry.FirmaNazwa, "Edytuj firmę", false, false, false, false);
            if (Wpisz.ShowDialog() != DialogResult.OK) return;

            // The trimmed company name is saved at once, not on OK, because the client identifier
            // below is recomputed from it.
            Parametry.FirmaNazwa = Wpisz.textBox1.Text.Trim();
            Parametry.SaveParameters();

            // Identyfikator klienta liczony jak przy starcie programu (Program.cs).
            string temp = Parametry.FirmaNazwa.ToUpper().Replace(" ", "").Replace("\r", "").Replace("\n", "");
            // The identifier is the MD5 hash (via getMd5Hash) of the uppercased name with spaces
            // and line breaks removed, plus "ZAMAWIACZ" and the machine name, formatted by
            // GetAsLicenceKey. The same name therefore gives a different identifier on another
            // computer, and an empty name gives "".
            Program.FirmaIdentyfikator = temp == "" ? "" : new Common().GetAsLicenceKey(new Common().getMd5Hash(temp + "ZAMAWIACZ" + Environment.MachineName));

            textBoxDaneFirmy.Text = Parametry.FirmaNazwa;
            textBoxIdentyfikatorKlienta.Text = Program.FirmaIdentyfikator;
        }

        private void linkLabelCopyIDToClipboard_Click(object sender, EventArgs e)
        {
            // An empty identifier is skipped because Clipboard.SetText does not accept an empty
            // string.
            if (textBoxIdentyfikatorKlienta.Text == "") return;
            Clipboard.SetText(textBoxIdentyfikatorKlienta.Text);
            MessageBox2.Show("Skopiowano identyfikator klienta do schowka systemowego.");
        }

        private void textBoxKodAktywacyjny_TextChanged(object sender, EventArgs e)
        {
            // The register button is enabled only when the code contains something other than
            // whitespace.
            button1.Enabled = textBoxKodAktywacyjny.Text.Trim() != "";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ZarejestrujKod(textBoxKodAktywacyjny.Text);
        }

        /// <summary>
        /// Zapisuje kod jako ZamawiaczKod i sprawdza go jak AlternatywnyKod: wersję
        /// zarejestrowaną daje tylko kod zgodny z identyfikatorem klienta, inny kod jest odrzucany.
        /// </summary>
        private void ZarejestrujKod(string kod)
        {
            // Without the terms check box nothing is saved or checked.
            if (!checkBoxWarunki.Checked)
            {
                MessageBox2.Show("Rejestracja wymaga akceptacji warunków użytkowania licencji.");
                return;
            }

            // The code is stored before it is validated, so a rejected code is still saved as
            // ZamawiaczKod.
            Parametry.ZamawiaczKod = kod.Replace(" ", "");
            Parametry.SaveParameters();

            // Dashes are removed from the code, and dashes and spaces from the identifier, before
            // the comparison with getMd5Hash(identifier + "ZAMAWIACZ"). A code entered as "AB-CD"
            // is therefore compared as "ABCD". The string comparison is case-sensitive.
            if (Parametry.ZamawiaczKod != "" && Parametry.ZamawiaczKod.Replace("-", "") == new Transmisja.Common().getMd5Hash(textBoxIdentyfikatorKlienta.Text.Replace("-", "").Replace(" ", "") + "ZAMAWIACZ"))
            {
                // Clearing DemoZamawiacz enables the full module for the running session; the
                // stored code is what persists.
                Program.DemoZamawiacz = false;

                PokazWersjeZarejestrowana();
                linkLabelGetActiveCode.Visible = false;

                MessageBox2.Show("Moduł Zamawiacz + MEA został zarejestrowany.");
            }
            else
            {
                MessageBox2.Show("Nieprawidłowy kod aktywacyjny.");
            }
        }

        private void buttonAlternativeLicenceCode1_Click(object sender, EventArgs e)
        {
            AlternatywnyKod(ref Parametry.ZamawiaczKod2);
        }

        private void buttonAlternativeLicenceCode3_Click(object sender, EventArgs e)
        {
            AlternatywnyKod(ref Parametry.ZamawiaczKod3);
        }

        private void buttonAlternativeLicenceCode5_Click(object sender, EventArgs e)
        {
            AlternatywnyKod(ref Parametry.ZamawiaczKod5);
        }

        /// <summary>
        /// Alternatywny kod aktywacyjny zapisany w podanym polu Parametry; wersję zarejestrowaną daje tylko kod zgodny z identyfikatorem klienta.
        /// </summary>
        private void AlternatywnyKod(ref string kod)
        {
            // The dialog opens with the code currently held in the referenced field.
            InputBoxSimple Wpisz = new InputBoxSimple("Podaj alternatywny kod aktywacyjny", kod, "Podaj kod aktywacyjny", true, false, false, false, true);
            if (Wpisz.ShowDialog() == DialogResult.OK)
            {
                // Assigning to kod writes through the ref into the Parametry field, so the next
                // SaveParameters call stores it.
                kod = Wpisz.textBox1.Text.Replace(" ", "");

                Parametry.SaveParameters();

                // An empty code is saved, which clears that alternative slot, and the form stays
                // as it is.
                if (kod != "")
                {
                    if (kod.Replace("-", "").Replace(" ", "") == new Transmisja.Common().getMd5Hash(textBoxIdentyfikatorKlienta.Text.Replace("-", "").Replace(" ", "") + "ZAMAWIACZ"))
                        Program.DemoZamawiacz = false;

                    PokazWersjeZarejestrowana();
                }
            }
        }

        /// <summary>
        /// Napis wersji zarejestrowanej; dane licencji nie dają się już zmienić.
        /// </summary>
        private void PokazWersjeZarejestrowana()
        {
            // Hides linkLabel1 and locks the identifier, code and company fields, so the data the
            // licence was computed from cannot be edited in this window.
            linkLabel1.Visible = false;

            labelInfoWersja.Text = "Zarejestrowana wersja modułu Zamawiacz + MEA";
            labelInfoWersja.BackColor = Color.Transparent;
            // The text colour follows the skin setting: white on the skinned background, black
            // otherwise.
            labelInfoWersja.ForeColor = Parametry.UseSkin ? Color.White : Color.Black;

            textBoxIdentyfikatorKlienta.Enabled = false;
            textBoxKodAktywacyjny.Enabled = false;
            textBoxDaneFirmy.Enabled = false;
        }

        /// <summary>
        /// Zapytanie o kod aktywacyjny do serwera licencji, jak WyborZadania.GetActivationCode; urzadzenie
        /// ("android", "wince") dla kodu na kolektor, "" dla programu. Pusty tekst gdy serwer kodu nie podał.
        /// </summary>
        private string PobierzKodAktywacyjny(string urzadzenie)
        {
            string responseString = "";
            // The form is posted with HTTP credentials to get_code.php on Parametry.AppWWW.
            string URL = Parametry.AppWWW + "/pricechecker_fc/get_code.php";
            WebClient webClient = new WebClient();
            NetworkCredential netCred = new NetworkCredential("pricechecker_fc", "<password>");
            webClient.Credentials = netCred;
            System.Collections.Specialized.NameValueCollection formData = new System.Collections.Specialized.NameValueCollection();
            try
            {
                // The client identifier is always sent. The device field is added only for a
                // data-collector code, and an empty device requests the desktop program's code.
                formData["appid"] = Program.FirmaIdentyfikator;
                if (urzadzenie != "")
                    formData["device"] = urzadzenie;

                byte[] responseArray = webClient.UploadValues(URL, formData);
                // The reply is decoded as UTF-8 and trailing whitespace, such as a final newline,
                // is trimmed. Any network error leaves the result as "".
                responseString = System.Text.Encoding.UTF8.GetString(responseArray).TrimEnd();
            }
            catch (Exception) { }

            return responseString;
        }

        private void linkLabelGetActiveCode_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The fetched code is put into the text box and then goes through ZarejestrujKod, so
            // the terms check box and the hash check still apply.
            string kod = PobierzKodAktywacyjny("");
            Cursor.Current = Cursors.Default;

            if (kod == "")
            {
                MessageBox2.Show("Nie udało się pobrać kodu aktywacyjnego.");
                return;
            }

            textBoxKodAktywacyjny.Text = kod;
            ZarejestrujKod(kod);
        }

        private void PokazKodKolektora(string urzadzenie, string nazwa)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The data-collector code is only shown to the user; unlike the program code it is not
            // stored in Parametry.
            string kod = PobierzKodAktywacyjny(urzadzenie);
            Cursor.Current = Cursors.Default;

            if (kod == "")
            {
                MessageBox2.Show("Nie udało się pobrać kodu aktywacyjnego na kolektor (" + nazwa + ").");
                return;
            }

            Umowy.Okna.Info Plik = new Umowy.Okna.Info("Kod aktywacyjny na kolektor (" + nazwa + "):\r\n\r\n" + kod, "Kod aktywacyjny na kolektor");
            Plik.ShowDialog();
        }

        private void linkLabelGetActivationCodeAndroid_Click(object sender, EventArgs e)
        {
            PokazKodKolektora("android", "ANDROID");
        }

        private void linkLabelGetActivationCodeWinCE_Click(object sender, EventArgs e)
        {
            PokazKodKolektora("wince", "Windows CE");
        }

        private void linkLabel1_Click(object sender, EventArgs e)
        {
            try
            {
                // The subject and body are escaped with Uri.EscapeDataString so spaces, Polish
                // letters and line breaks survive in the mailto link. The recipient is taken from
                // linkLabel6.
                System.Diagnostics.Process.Start("mailto:" + linkLabel6.Text + "?subject=" + Uri.EscapeDataString("Rejestracja modułu Zamawiacz + MEA") +
                    "&body=" + Uri.EscapeDataString("Nazwa firmy: " + textBoxDaneFirmy.Text + "\r\nIdentyfikator klienta: " + textBoxIdentyfikatorKlienta.Text));
            }
            catch (Exception ex)
            {
                MessageBox2.Show(ex.Message);
            }
        }

        private void linkLabel2_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://" + linkLabel2.Text);
            }
            catch (Exception ex)
            {
                MessageBox2.Show(ex.Message);
            }
        }

        private void linkLabel6_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the default mail program addressed to the text of linkLabel6.
                System.Diagnostics.Process.Start("mailto:" + linkLabel6.Text);
            }
            catch (Exception ex)
            {
                MessageBox2.Show(ex.Message);
            }
        }

        private void pictureBoxFB_Click(object sender, EventArgs e)
        {
            MessageBox2.Show("Strona Facebook nie jest częścią tego programu.");
        }

        private void buttonRDP_Click(object sender, EventArgs e)
        {
            // Runs the same toggle as the link, so a second click closes a running remote-desktop
            // session.
            linkLabelAnyDesk_Click(sender, e);
        }

        private void buttonSzczegolyBazyDanych_Click(object sender, EventArgs e)
        {
            // Reuses the database details handler, including its cursor handling.
            linkLabelDataBaseInfo_Click(sender, e);
        }

        /// <summary>
        /// Kod modułu STACJA PALIW jest zużywany przy następnym starcie programu (Program.cs).
        /// </summary>
        private void buttonRejestrujSP_Click(object sender, EventArgs e)
        {
            InputBoxSimple Wpisz = new InputBoxSimple("Podaj kod rejestracyjny modułu STACJA PALIW", "", "Rejestracja modułu STACJA PALIW", false, false, false, false);
            if (Wpisz.ShowDialog() != DialogResult.OK) return;

            // The code is only stored, with spaces removed; it is not checked here.
            Parametry.StacjaPaliwKod = Wpisz.textBox1.Text.Replace(" ", "");
            Parametry.SaveParameters();

            MessageBox2.Show("Kod rejestracyjny modułu STACJA PALIW zostanie użyty przy następnym uruchomieniu programu.");
        }

        private void linkLabelStatystykaCadencier_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The report is built synchronously from Common().StatystykiCadencierRaport and then
            // shown read-only.
            string raport = new Common().StatystykiCadencierRaport();
            Cursor.Current = Cursors.Default;

            Umowy.Okna.Info Plik = new Umowy.Okna.Info(raport, "Statystyka CADENCIER");
            Plik.ShowDialog();
        }

        private void linkLabelOptymalizacja_Click(object sender, EventArgs e)
        {
            // The names are matched to the connections by index, so both arrays must keep the same
            // length and order.
            string[] nazwy = { "Towary", "Zamówienia", "Zamawiacz", "Okresy tygodniowe", "Okresy dzienne", "Historia MEA", "Historia dostaw" };
            SQLiteConnection[] bazy = { Program.SqlConnTowary, Program.SqlConnZamowienia, Program.SqlConnZamawiacz, Program.SqlConnOkresyTygodniowe, Program.SqlConnOkresyDzienne, Program.SqlConnMEA, Program.SqlConnHPrice };

            Cursor.Current = Cursors.WaitCursor;
            for (int i = 0; i < bazy.Length; i++)
            {
                // Databases whose connection is null are skipped without a message.
                if (bazy[i] == null) continue;
                labelOptymalizacja.Text = "Optymalizacja: " + nazwy[i];
                // Refresh repaints the label because the loop blocks the UI thread while each
                // VACUUM rebuilds its database file.
                labelOptymalizacja.Refresh();
                new Jalvezo.JalvezoSQLite().ExecuteNonQuery("VACUUM", bazy[i]);
            }
            Cursor.Current = Cursors.Default;

            labelOptymalizacja.Text = "Optymalizacja zakończona";
        }

        /// <summary>
        /// Zastępcza instalacja na kolektorze: kopiuje pliki aplikacji z katalogu "kolektor" programu do
        /// wybranego katalogu (pamięć kolektora lub pendrive).
        /// </summary>
        private void linkLabelInstallApplication_Click(object sender, EventArgs e)
        {
            string zrodlo = Program.StartupPath + "\\kolektor";
            if (!Directory.Exists(zrodlo))
            {
                MessageBox2.Show("Brak plików aplikacji kolektora w katalogu " + zrodlo);
                return;
            }

            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "Wybierz katalog kolektora, do którego zostaną skopiowane pliki aplikacji";
            if (fbd.ShowDialog() != DialogResult.OK) return;

            int ile = 0;
            try
            {
                // Only the top-level files of the "kolektor" folder are copied, and existing files
                // of the same name are overwritten.
                foreach (string plik in Directory.GetFiles(zrodlo))
                {
                    File.Copy(plik, Path.Combine(fbd.SelectedPath, Path.GetFileName(plik)), true);
                    ile++;
                }
            }
            catch (Exception ex)
            {
                MessageBox2.Show(ex.Message);
                return;
            }

            MessageBox2.Show("Skopiowano pliki aplikacji kolektora: " + ile.ToString());
        }

        private void linkLabelDuplikatyEAN_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            string raport = new Common().DuplikatyEAN();
            Cursor.Current = Cursors.Default;

            // An empty report means no EAN code occurs twice, so a message is shown instead of an
            // empty window.
            if (raport == "")
            {
                MessageBox2.Show("W bazie towarów nie ma powtórzonych kodów EAN.");
                return;
            }

            // A tab-separated header line is put before the report rows in the window.
            Umowy.Okna.Info Plik = new Umowy.Okna.Info("EAN\tITM8\tNazwa\r\n" + raport, "Duplikaty kodów EAN");
            Plik.ShowDialog();
        }

        private void linkLabelWyzerujStanyMagazynowe_Click(object sender, EventArgs e)
        {
            if (MessageBox2.Show("Czy wyzerować stany magazynowe wszystkich towarów?\n\nPo wyzerowaniu należy wysłać bazę towarową do kolektora.", "Komunikat", MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            // Every row in the goods table gets stock 0, and the affected row count is returned.
            int ile = new Jalvezo.JalvezoSQLite().ExecuteNonQuery("UPDATE towary SET stan=0", Program.SqlConnTowary);

            // A negative count is treated as failure; otherwise the number of updated goods is
            // reported.
            if (ile < 0)
                MessageBox2.Show("Nie udało się wyzerować stanów magazynowych.");
            else
                MessageBox2.Show("Wyzerowano stany magazynowe towarów: " + ile.ToString());
        }
    }
}
