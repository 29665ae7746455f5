using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;

namespace TelnoRenUpdater
{
    /// <summary>
    /// Waits for telnoRen to end, unpacks telnoren_update.zip into the target folder and starts
    /// telnoRen again.
    /// </summary>
    public class TelnorenUpdater : Form
    {
        private string Katalog;
        private Label label1;
        private ProgressBar progressBar1;

        public TelnorenUpdater(string ExecFile, string Parameters)
        {
            // ExecFile comes from TARGETDIR="<dir>", so the quotes may still be around the folder.
            Katalog = ExecFile.Trim('"');

            label1 = new Label();
            label1.SetBounds(12, 12, 360, 20);
            label1.Text = "Aktualizacja telnoRen " + Parameters;
            progressBar1 = new ProgressBar();
            progressBar1.SetBounds(12, 40, 360, 20);
            Controls.Add(label1);
            Controls.Add(progressBar1);
            ClientSize = new Size(384, 72);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "TelnoRenUpdater";
            Shown += TelnorenUpdater_Shown;
        }

        private void TelnorenUpdater_Shown(object sender, EventArgs e)
        {
            label1.Text = "Oczekiwanie na zamknięcie telnoRen...";
            Refresh();
            try
            {
                foreach (Process p in Process.GetProcessesByName("telnoRen"))
                    p.WaitForExit(30000);
            }
            catch (Exception ex)
            {
                Loguj(ex);
            }

            label1.Text = "Rozpakowywanie...";
            Refresh();
            try
            {
                Rozpakuj();
            }
            catch (Exception ex)
            {
                Loguj(ex);
            }

            label1.Text = "Uruchamianie telnoRen...";
            Refresh();
            try
            {
                Process.Start(Path.Combine(Katalog, "telnoRen.exe"));
            }
            catch (Exception ex)
            {
                Loguj(ex);
            }
            Close();
        }

        /// <summary>
        /// Writes the error to the updater's log.txt as Program's handlers do.
        /// </summary>
        private static void Loguj(Exception ex)
        {
            Program.WriteLog(ex.InnerException != null ? ex.InnerException.Message : "", ex.Message, ex.StackTrace != null ? ex.StackTrace : "");
        }

        /// <summary>
        /// Unpacks telnoren_update.zip into the target folder, overwriting. A file in use (this
        /// updater, the zip library) or one whose overwrite fails is written under the staged name
        /// telnoRen swaps in at its start: ".exe" becomes ".ex_", ".dll" becomes ".dl_".
        /// </summary>
        public void Rozpakuj()
        {
            using (ZipFile zip = ZipFile.Read(Path.Combine(Katalog, "telnoren_update.zip")))
            {
                progressBar1.Maximum = zip.Count;
                foreach (ZipEntry entry in zip)
                {
                    string Plik = Path.Combine(Katalog, entry.FileName);
                    string Nazwa = Path.GetFileName(Plik);
                    // The running updater and the loaded zip library are in use, so they always go
                    // to the staged name.
                    bool Biblioteka = Nazwa.Equals(Path.GetFileName(typeof(ZipFile).Assembly.Location), StringComparison.OrdinalIgnoreCase);
                    bool Staged = Biblioteka || Nazwa.Equals(Path.GetFileName(typeof(TelnorenUpdater).Assembly.Location), StringComparison.OrdinalIgnoreCase);
                    if (!Staged)
                    {
                        try
                        {
                            entry.Extract(Katalog, ExtractExistingFileAction.OverwriteSilently);
                        }
                        catch (Exception ex)
                        {
                            Loguj(ex);
                            Staged = true;
                        }
                    }
                    if (Staged)
                    {
                        try
                        {
                            // telnoRen's start looks for the zip library as "Dotnetzip.dl_" (names are case-sensitive here).
                            using (FileStream fs = File.Create(Biblioteka ? Path.Combine(Katalog, "Dotnetzip.dl_") : Plik.Substring(0, Plik.Length - 1) + "_"))
                                entry.Extract(fs);
                        }
                        catch (Exception ex)
                        {
                            Loguj(ex);
                        }
                    }
                    progressBar1.Value++;
                    Refresh();
                }
            }
        }
    }
}
