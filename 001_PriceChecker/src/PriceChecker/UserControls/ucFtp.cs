/*
 * Uploads local files to one FTP directory in sequence, on the calling UI thread. For each file it
 * shows the name and a percentage bar, copies the data in 32 KB chunks, and calls
 * Application.DoEvents after each chunk to keep the window responsive. The first failure throws
 * and leaves the remaining files unsent.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace PriceChecker.UserControls
{
    /// <summary>
    /// Panel wysyłania plików na serwer FTP z paskiem postępu.
    /// </summary>
    public class ucFtp : UserControl
    {
        private Label label1;
        private ProgressBar progressBar1;

        public ucFtp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wysyła pliki do katalogu remoteDir na serwerze host (nazwa lub adres ftp://); błąd przerywa wysyłanie wyjątkiem.
        /// </summary>
        public void UploadFile(string[] files, string user, string pass, string host, string remoteDir)
        {
            string adres = host.StartsWith("ftp://") ? host.TrimEnd('/') : "ftp://" + host.TrimEnd('/');
            if (remoteDir.Trim('/') != "")
                adres += "/" + remoteDir.Trim('/');

            foreach (string plik in files)
            {
                // Takes the part after the last backslash or slash. A bare name with neither
                // returns whole, because LastIndexOfAny gives -1 and the substring then starts at
                // 0.
                string nazwa = plik.Substring(plik.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                label1.Text = "Wysyłanie pliku: " + nazwa;
                progressBar1.Value = 0;
                Refresh();

                // Each file gets its own request, because an FtpWebRequest serves only one
                // operation.
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(adres + "/" + nazwa);
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.Credentials = new NetworkCredential(user, pass);
                request.UseBinary = true;

                using (FileStream fs = File.OpenRead(plik))
                using (Stream s = request.GetRequestStream())
                {
                    byte[] bufor = new byte[32768];
                    long wyslano = 0;
                    int n;
                    while ((n = fs.Read(bufor, 0, bufor.Length)) > 0)
                    {
                        s.Write(bufor, 0, n);
                        wyslano += n;
                        // Gives the percentage sent: 65536 of 131072 bytes yields 50. An empty
                        // file never enters the loop, so it cannot divide by zero.
                        progressBar1.Value = (int)(wyslano * 100 / fs.Length);
                        Application.DoEvents();
                    }
                }

                ((FtpWebResponse)request.GetResponse()).Close();
                progressBar1.Value = 100;
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            // label1
            this.label1.Location = new Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(378, 40);
            this.label1.Text = "Wysyłanie danych na serwer FTP";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // progressBar1
            this.progressBar1.Location = new Point(10, 60);
            this.progressBar1.Maximum = 100;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(378, 23);
            // ucFtp
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.Name = "ucFtp";
            this.Size = new Size(400, 100);
            this.ResumeLayout(false);
        }
    }
}
