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
            InputBoxSimple Wpisz = new InputBoxSimple("Podaj alternatywny kod aktywacyjny", Parametry.ZamawiaczKod4, "Podaj kod aktywacyjny", true, false, false, false, true);
            if (Wpisz.ShowDialog() == DialogResult.OK)
            {
                Parametry.ZamawiaczKod4 = Wpisz.textBox1.Text.Replace(" ", "");

                Parametry.SaveParameters();

                if (Parametry.ZamawiaczKod4 != "")
                {
                    if (Parametry.ZamawiaczKod4.Replace("-", "").Replace(" ", "") == new Transmisja.Common().getMd5Hash(textBoxIdentyfikatorKlienta.Text.Replace("-", "").Replace(" ", "") + "ZAMAWIACZ"))
                        Program.DemoZamawiacz = false;

                    linkLabel1.Visible = false;

                    labelInfoWersja.Text = "Zarejestrowana wersja modułu Zamawiacz + MEA";
                    labelInfoWersja.BackColor = Color.Transparent;
                    labelInfoWersja.ForeColor = Color.Black;
                    if (Parametry.UseSkin)
                    {
                        labelInfoWersja.ForeColor = Color.White;
                        labelInfoWersja.ForeColor = Color.White;
                    }
                    else
                    {
                        labelInfoWersja.ForeColor = Color.Black;
                        labelInfoWersja.ForeColor = Color.Black;
                    }

                    textBoxIdentyfikatorKlienta.Enabled = false;
                    textBoxKodAktywacyjny.Enabled = false;
                    textBoxDaneFirmy.Enabled = false;
                }
            }
        }

        private void linkLabelCopyEmailToClipboard_Click(object sender, EventArgs e)
        {
            Clipboard.SetText("kontakt@dostawca.example");
            MessageBox2.Show("Skopiowano adres e-mail do schowka systemowego.");
        }

        private void linkLabelPrinterSettings_Click(object sender, EventArgs e)
        {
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
                if (File.Exists(Application.StartupPath + "\\licencja_ixmetix.pdf"))
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + "\\licencja_ixmetix.pdf");
                }
                else
                {
                    throw new Exception();
                }
            }
            catch
            {
                try
                {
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
            adrPliku = Parametry.AppWWW + "/pricechecker/wersja.txt";
            string NowaWersja = "";
            WebClient Client = new WebClient();
            NetworkCredential nc = new NetworkCredential("<user>", "<password>");
            Client.Credentials = nc;
            try
            {
                NowaWersja = Client.DownloadString(adrPliku);
                NowaWersja = NowaWersja.Replace("\r", "").Replace("\n", "");
            }
            catch { }

            Parametry.WersjaBazyTowary = 10180131;
            Parametry.WersjaBazyZamowienia = 10180131;
            Parametry.WersjaBazyZamawiacz = 10180131;
            Parametry.WersjaBazyOkresy = 10180131;
            Parametry.WersjaBazyOkresyTygodniowe = 10180131;
            Parametry.WersjaBazyMEA = 10180131;
            Parametry.WersjaBazyHPrice = 10180131;
            Parametry.SaveParameters();

            Cursor.Current = Cursors.Default;
            
            this.NowaWersja = NowaWersja;

            StartDownload();
        }

        private void StartDownload()
        {
            var client = new WebClient();
            var nc = new NetworkCredential("<user>", "<password>");
            client.Credentials = nc;
            client.DownloadProgressChanged += Client_DownloadProgressChanged;
            client.DownloadFileCompleted += Client_DownloadFileCompleted;
            client.DownloadFileAsync(new Uri("https://updates.example/pricechecker/telnoren.zip"), Program.StartupPath + "\\telnoren_update.zip");
            label25.Visible = label24.Visible = progressBar1.Visible = true;
            label24.Text = label25.Text = "";
            progressBar1.Minimum = 0;
            progressBar1.Maximum = 100;
            progressBar1.Value = 0;
        }

        private void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate () 
            {
                double bytesIn = double.Parse(e.BytesReceived.ToString());
                double totalBytes = double.Parse(e.TotalBytesToReceive.ToString());
                double percentage = bytesIn / totalBytes * 100;
                label25.Text = int.Parse(Math.Truncate(percentage).ToString()).ToString() + "%";
                progressBar1.Value = int.Parse(Math.Truncate(percentage).ToString());
                label24.Text = ((int)(e.BytesReceived / 1024)) + " of " + ((int)(e.TotalBytesToReceive / 1024)) + " kB";
            });

        }

        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate ()
            {
                label25.Text = "Completed";
                string Parametr = "TARGETDIR=\"" + Program.StartupPath + "\"";
                Parametr += "|" + (NowaWersja ?? "");

                label25.Visible = label24.Visible = progressBar1.Visible = false;
                label24.Text = label25.Text = "";

                System.Diagnostics.Process.Start(Program.StartupPath + "\\emeaupdater.exe", Parametr);
                System.Windows.Forms.Application.Exit();
            });
        }

        private void linkLabelDataBaseInfo_Click(object sender, EventArgs e)
        {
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
            CheckBox[] cb = new CheckBox[6];
            cb[0] = new CheckBox(); cb[0].Text = "Towary"; 
            cb[1] = new CheckBox(); cb[1].Text = "Zamówienia";
            cb[2] = new CheckBox(); cb[2].Text = "Okresy tygodniowe";
            cb[3] = new CheckBox(); cb[3].Text = "Okresy dzienne";
            cb[4] = new CheckBox(); cb[4].Text = "Historia MEA";
            cb[5] = new CheckBox(); cb[5].Text = "Historia dostaw";
            OptionCheckBoxDialog ocb = new OptionCheckBoxDialog(null, cb, null, "Sprawdzanie integralności", "Wybierz elementy do sprawdzenia", "", "");


            if (ocb.ShowDialog() != DialogResult.OK) return;

            if (ocb.zaznaczone1 == 0) return;

            labelchIntegrityProgress.Text = "";
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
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
            ApiInput Api = new ApiInput();

            if (Api.ShowDialog() != DialogResult.OK) return;

            string pdv = "";

            if (Api.labelNrSklepuZALVERO.Text != "" && Api.labelNrSklepuZALVERO.Text != Parametry.ImcshopId)
            {
                Parametry.ImcshopId = Api.labelNrSklepuZALVERO.Text;
                Parametry.SaveParameters();
            }
                         
            try
            {
                pdv = Parametry.APISPDV;
            }
            catch
            {
            }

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

            foreach (FileInfo FI in Dir.GetFiles("log*.txt"))
            {
                wxwx.Add(FI.FullName);
            }

            string logi = "";
            string logifilename = "";

            if (wxwx.Count == 0) return;

            if (MessageBox2.Show("Czy wysłać raport na serwer FTP Ixmetix do celów testowych?", "Komunikat", MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            string data = DateTime.Now.ToString("yyyyMMdd_HHmm");
            string fileName = Program.StartupPath + "\\" + Parametry.FirmaNazwa.Replace(".", "").Replace(" ", "").ToLower().Replace("spzoo", "") + data + "_log.zip";
            logifilename = Program.StartupPath + "\\" + Parametry.FirmaNazwa.Replace(".", "").Replace(" ", "").ToLower().Replace("spzoo", "") + data + ".txt";

            ZipFile zip = new ZipFile();

            PriceChecker.UserControls.ucInfo BarcodeFromExtFileBoxToPrinter = new UserControls.ucInfo();

            BarcodeFromExtFileBoxToPrinter.Location = new System.Drawing.Point((this.Width - BarcodeFromExtFileBoxToPrinter.Width) / 2, (this.Height - BarcodeFromExtFileBoxToPrinter.Height) / 2);
            this.Controls.Add(BarcodeFromExtFileBoxToPrinter);
            BarcodeFromExtFileBoxToPrinter.Show();
            BarcodeFromExtFileBoxToPrinter.BringToFront();

            Application.DoEvents();

            zip.ParallelDeflateThreshold = -1;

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
                        BarcodeFromExtFileBoxToPrinter.label1.Tag = 0;
                        logic = "Trwa przygotowywanie danych FTP w pliku ZIP\n\n";
                        string[] ssp11 = s1.Split(new char[] {'\\'});
                        logic += "Kompresja pliku: " + ssp11[ssp11.Length - 1] + "\n";
                        logic += "Postęp: ";

                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        BarcodeFromExtFileBoxToPrinter.Show(logic);

                        try
                        {
                            zip.AddFile(s1, "");
                            logi += s1;
                            logi += "\r\n";
                        }
                        catch
                        {
                        }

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
                    zip.AddFile(logifilename);
                    zip.Save(fileName);
                }
                catch
                {
                }
            }

            zip.SaveProgress -= zip_SaveProgress;

            BarcodeFromExtFileBoxToPrinter.Hide();
            BarcodeFromExtFileBoxToPrinter.Dispose();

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
                f.UploadFile(ss, Parametry.ftpUserMS, Parametry.ftpPasswordMS, Parametry.ftpUrlMS, "");
            }
            catch
            {
            }

            try { if (File.Exists(fileName)) File.Delete(fileName); } catch { }
            try { if (File.Exists(logifilename)) File.Delete(logifilename); } catch { }

            MessageBox2.Show("Przesyłanie danych do sprawdzenia na serwer FTP zostało zakończone.");

            f.Hide();
            f.Visible = false;
            f.Dispose();
        }

        private void zip_SaveProgress(object sender, SaveProgressEventArgs e)
        {
            if (e.EventType == ZipProgressEventType.Saving_EntryBytesRead)
            {
                try
                {
                    Control[] co = this.Controls.Find("ucInfo", false);
                    int progress = (int)(((float)e.BytesTransferred / (float)e.TotalBytesToTransfer) * 100);
                    Control[] x1 = co[0].Controls.Find("Label1", false);
                    int ccc = Convert.ToInt32(x1[0].Tag);
                    x1[0].Tag = progress;
                    string n = x1[0].Text;
                    if(!n.Contains(e.CurrentEntry.FileName)) return;
                    int ind = n.IndexOf("Postęp: ", 0);
                    n = n.Substring(0, ind);
                    n += "Postęp: " + progress.ToString() + " %";
                    x1[0].Text = n;
                    x1[0].Refresh();
                    System.Windows.Forms.Application.DoEvents();
                }
                catch
                {

                }
            }
        }

        private void linkLabelAnyDesk_Click(object sender, EventArgs e)
        {
            string downloadLink;
            string filePath;

            try
            {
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

            downloadLink = @"https://download.anydesk.com/AnyDesk.exe";
            filePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + Program.RDPName;

            try
            {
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

                        System.Diagnostics.FileVersionInfo fv = System.Diagnostics.FileVersionInfo.GetVersionInfo(filePath);

                        WebClient wc = new WebClient();
                        string s0 = wc.DownloadString("https://download.anydesk.com/changelog.txt");
                        string[] ss = s0.Split(new char[] { '\n' });
                        foreach (string s1 in ss)
                        {
                            if (s1.Contains("(Windows)"))
                            {
                                try
                                {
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

                        string wersjaS = wersja1.ToString() + wersja2.ToString() + wersja3.ToString();

                        string wersja = fv.FileVersion.Replace(".", "");
                        if (int.Parse(wersjaS) > int.Parse(wersja))
                        {
                            try
                            {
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
                            wc.DownloadFile(downloadLink, filePath);
                        }
                    }
                    catch
                    {

                    }
                    Cursor.Current = Cursors.Default;
                    Application.DoEvents();
                }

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
    }
}
