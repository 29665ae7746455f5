/*
 * A dialog that asks a web endpoint for the files of one type that are available to this device,
 * shows them in a grid, and downloads a chosen one to LocalFile. Fetching the list posts device,
 * sn and typ. The reply holds a code, kept in PDV, and a JSON file list, which goes through a
 * DataTable into the grid with an added link column. A download, started from the link or the
 * button, builds its URL from PDV and the file's nazwa, so the list must be fetched before any
 * download. Progress is shown in labelProgress, and a successful download closes the dialog with
 * OK.
 */
using Newtonsoft.Json;
using PriceChecker.klasy;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using Transmisja;


namespace PriceChecker.Okna.EksportImport
{
    public class OnlineDownload : Form
    {
        /// <summary>
        /// LocalFile is the download target and is deleted before each download. PDV is the first
        /// segment of the list reply and becomes a path folder in the download URL.
        /// </summary>
        private string LocalFile;
        private string RemoteFile;
        private string TypPliku;
        private string PDV;
        List<ClassFileToDownload> ListaPlikow;

        private IContainer components;
        private Button buttonGetFilesList;
        private DataGridView dataGridViewPliki;
        private Button buttonCancel;
        private Button buttonPobierz;
        private Label labelProgress;


        public OnlineDownload()
        {
            InitializeComponent();
        }

        public OnlineDownload(string localFile, string remoteFile, string typPliku,string tytul)
        {
            InitializeComponent();
            TypPliku = typPliku;
            LocalFile = localFile;
            RemoteFile = remoteFile;
            this.Text = tytul;

            // Registers a handler on the process-wide ServicePointManager callback. It accepts a
            // server certificate only when there are no SSL policy errors, and it applies to every
            // web request in the process.
            ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };
        }
        private void OnlineDownload_Load(object sender, EventArgs e)
        {
            // Starts with an empty list so that GetFilesDt can build a table even if the fetch
            // never fills it.
            ListaPlikow = new List<ClassFileToDownload>();
            labelProgress.Text = "";
        }

        private void PobierzListePlikow()
        {
            // "00000" means no usable answer. It stays that way after an empty reply or an
            // exception thrown before the split, and then the unavailable message is shown, in
            // addition to any exception message.
            string TResult = "00000";
            string response = "";
            // With no APISPDV value it returns silently and leaves ListaPlikow as it was.
            if (Transmisja.Parametry.APISPDV == "") return;
            string url = Transmisja.Parametry.AppWWW + "/pricechecker_fc/ftp/get_files.php";
            WebClient wc = new WebClient();
            NetworkCredential nc = new NetworkCredential("pricechecker_fc", "<password>");
            wc.Credentials = nc;
            NameValueCollection parameters = new NameValueCollection();

            try
            {
                parameters["device"] = "desktop";
                parameters["sn"] = Transmisja.Program.FirmaIdentyfikator;
                parameters["typ"] = TypPliku;

                byte[] responseBytes = wc.UploadValues(url, "POST", parameters);
                response = UnicodeEncoding.UTF8.GetString(responseBytes).TrimEnd();

                if (response != "")
                {
                    // The reply is a code, then a '\x10' separator, then JSON. PDV is set before
                    // the JSON is parsed. If the separator is missing, index [1] throws into the
                    // general catch, and because TResult has already changed, no unavailable
                    // message follows.
                    TResult = response.Split('\x10')[0];
                    PDV = TResult;
                    // Replaces the previous list with the deserialised ClassFileToDownload
                    // entries.
                    ListaPlikow = JsonConvert.DeserializeObject<List<ClassFileToDownload>>(response.Split('\x10')[1]);
                }
            }
            catch (WebException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            if (TResult == "00000")
            {
                MessageBox2.Show("Funkcjonalność przesyłania danych przez repozytorium ONLINE jest niedostępna dla tego urządzenia.");
                return;
            }
        }

        /// <summary>
        /// The column names here are the keys that FormatujGrid and both download handlers look up,
        /// so renaming one means changing them together.
        /// </summary>
        private DataTable GetFilesDt()
        {
            DataTable DtResult = new DataTable();
            DtResult.Columns.Add("idftp_files", typeof(int));
            DtResult.Columns.Add("nazwa"      , typeof(string));
            DtResult.Columns.Add("typ"        , typeof(string));
            DtResult.Columns.Add("sn"         , typeof(string));
            DtResult.Columns.Add("alias"      , typeof(string));
            DtResult.Columns.Add("pdv"        , typeof(string));
            DtResult.Columns.Add("data"       , typeof(DateTime));
            DtResult.Columns.Add("data_transferu", typeof(DateTime));

            foreach (ClassFileToDownload file in ListaPlikow)
            {
                DataRow DRow = DtResult.NewRow();
                DRow["idftp_files"] = file.idftp_files;
                DRow["nazwa"] = file.nazwa;
                DRow["typ"] = file.typ;
                DRow["sn"] = file.sn;
                DRow["alias"] = file.alias;
                DRow["pdv"] = file.pdv;
                DRow["data"] = file.data;
                DRow["data_transferu"] = file.data_transferu;
                DtResult.Rows.Add(DRow);
            }
            return DtResult;
        }

        private void buttonGetFilesList_Click(object sender, EventArgs e)
        {
            // Unbinding drops the bound columns but not the unbound "komenda" column. Removing it
            // lets FormatujGrid recreate it after the new columns, with tags for the new rows.
            dataGridViewPliki.DataSource = null;
            try
            {
                if (dataGridViewPliki.Columns["komenda"] != null)
                    dataGridViewPliki.Columns.Remove("komenda");
            }
            catch { }



            // UploadValues is synchronous and blocks the UI thread until the server replies, so
            // the wait cursor is shown meanwhile.
            Cursor.Current = Cursors.WaitCursor;
            PobierzListePlikow();
            dataGridViewPliki.DataSource = GetFilesDt();
            FormatujGrid(dataGridViewPliki);
            Cursor.Current = Cursors.Default;
        }

        private void FormatujGrid(DataGridView dg)
        {
            // "nazwa" is hidden but stays in the grid because both download paths read the file
            // name from it.
            dg.Columns["idftp_files"].Visible = false;
            dg.Columns["nazwa"].Visible = false;
            dg.Columns["typ"].Visible = false;
            dg.Columns["sn"].Visible = false;
            dg.Columns["pdv"].Visible = false;
            dg.Columns["alias"].HeaderText = "Terminal";
            dg.Columns["data"].HeaderText = "Data pliku";
            dg.Columns["data_transferu"].HeaderText = "Data przesłania";
            dg.Columns["data"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm";
            dg.Columns["data_transferu"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm";

            if (dg.Columns["komenda"] == null)
            {
                DataGridViewLinkColumn linkColumn = new DataGridViewLinkColumn();
                linkColumn.Name = "komenda";
                dg.Columns.Add(linkColumn);
                linkColumn.Text = "Pobierz";
                linkColumn.UseColumnTextForLinkValue = true;
                linkColumn.LinkBehavior = LinkBehavior.NeverUnderline;

                foreach (DataGridViewRow row in dg.Rows)
                {
                    // Each link cell's tag holds the row id, but downloads read the "nazwa" cell,
                    // not this tag.
                    row.Cells["komenda"].Tag = row.Cells["idftp_files"].Value.ToString();
                }
            }

            dg.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dg.AutoResizeColumns();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonPobierz_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected and it is the one downloaded.
            if (dataGridViewPliki.SelectedRows == null) return;
            if (dataGridViewPliki.SelectedRows.Count == 0) return;
            PobierzPlik(dataGridViewPliki.SelectedRows[0].Cells["nazwa"].Value.ToString());
        }

        /// <summary>
        /// The download is asynchronous and result is never changed, so this always returns false.
        /// The outcome arrives through Client_DownloadFileCompleted.
        /// </summary>
        private bool PobierzPlik(string nazwa)
        {
            bool result = false;
            try
            {
                // The old target file is removed first. Failures, such as a locked file, are
                // ignored.
                if (File.Exists(LocalFile))
                    File.Delete(LocalFile);
            }
            catch { }


            // The last character of FirmaIdentyfikator becomes the login suffix: a to f (either
            // case) map to 0 to 5, and any other character is used lowercased. For example, an
            // identifier ending in "C" gives "2" and one ending in "7" gives "7". An empty or null
            // identifier throws into the catch and keeps "0".
            string login = "0";

            try
            {
                login = Transmisja.Program.FirmaIdentyfikator.Substring(Transmisja.Program.FirmaIdentyfikator.Length - 1, 1).ToLower();
                if (login == "a")
                    login = "0";
                if (login == "b")
                    login = "1";
                if (login == "c")
                    login = "2";
                if (login == "d")
                    login = "3";
                if (login == "e")
                    login = "4";
                if (login == "f")
                    login = "5";
            }
            catch { }

            WebClient wc = new WebClient();
            // The suffix is appended to both the user name and the password.
            NetworkCredential nc = new NetworkCredential("telnoren_ftp"+login+"@files.example", "<password>"+login);
            wc.Credentials = nc;

            wc.DownloadProgressChanged += Client_DownloadProgressChanged;
            wc.DownloadFileCompleted += Client_DownloadFileCompleted;
            // The UploadOnlinePHP flag chooses between the HTTP storage path under FilesWWW and
            // the FTP root FilesFTP. Both paths use the PDV folder from the last list fetch
            // followed by the file name.
            if (Transmisja.Program.UploadOnlinePHP)
            {
                wc.DownloadFileAsync(new Uri(Parametry.FilesWWW + "/storage/telnoren_ftp/"+PDV+"/"+nazwa), LocalFile);
            }
            else
            {
                wc.DownloadFileAsync(new Uri(Parametry.FilesFTP + "/"+PDV+"/"+nazwa), LocalFile);
            }
            return result;
        }


        /// <summary>
        /// On an error the message is shown and the dialog stays open, so the user can pick again.
        /// Only a completed download sets OK and closes.
        /// </summary>
        void Client_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Below 1000 kB the size is shown in whole kB, and from there up in MB with two decimals.
        /// For example, 512000 bytes shows 500 kB, while 2097152 bytes is 2048 kB, so it shows 2.00
        /// MB.
        /// </summary>
        void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                // Integer division truncates, so 1500 bytes shows as 1 kB.
                int BytesReceived = (int)(e.BytesReceived / 1024);
                decimal MBytesReceived = decimal.Divide(e.BytesReceived, 1048576);
                string tekst = "";

                if (BytesReceived < 1000)
                {
                    tekst = "Pobieranie pliku ... " + BytesReceived.ToString()+" kB";
                }
                else
                {
                    tekst = "Pobieranie pliku ... " + MBytesReceived.ToString("0.00") + " MB";
                }

                // Invoke runs the label update on the form's thread. Any exception is swallowed,
                // for example when the form is already closing.
                this.Invoke(new MethodInvoker(delegate
                {
                    try { labelProgress.Text = tekst; }
                    catch { }
                }));
            }
            catch { }
        }

        /// <summary>
        /// Only clicks in the "komenda" link column start a download, using the clicked row's file
        /// name.
        /// </summary>
        private void dataGridViewPliki_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView senderGrid = (DataGridView)sender;
            if (e.ColumnIndex == senderGrid.Columns["komenda"].Index)
            {
                string TagValue = senderGrid.Rows[e.RowIndex].Cells["nazwa"].Value.ToString();
                PobierzPlik(TagValue);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the list button, the read-only single-row-select grid, the cancel and download
        /// buttons, and the progress label.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            buttonGetFilesList = new Button();
            dataGridViewPliki = new DataGridView();
            buttonCancel = new Button();
            buttonPobierz = new Button();
            labelProgress = new Label();
            ((ISupportInitialize)dataGridViewPliki).BeginInit();
            SuspendLayout();

            buttonGetFilesList.Location = new Point(12, 12);
            buttonGetFilesList.Name = "buttonGetFilesList";
            buttonGetFilesList.Size = new Size(111, 29);
            buttonGetFilesList.TabIndex = 0;
            buttonGetFilesList.Text = "Pobierz listę plików";
            buttonGetFilesList.UseVisualStyleBackColor = true;
            buttonGetFilesList.Click += new EventHandler(buttonGetFilesList_Click);

            dataGridViewPliki.AllowUserToAddRows = false;
            dataGridViewPliki.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Font = new Font("Calibri", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewPliki.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewPliki.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewPliki.BackgroundColor = Color.White;
            dataGridViewPliki.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dataGridViewPliki.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewPliki.GridColor = Color.White;
            dataGridViewPliki.Location = new Point(12, 47);
            dataGridViewPliki.MultiSelect = false;
            dataGridViewPliki.Name = "dataGridViewPliki";
            dataGridViewPliki.ReadOnly = true;
            dataGridViewPliki.RowHeadersVisible = false;
            dataGridViewPliki.RowHeadersWidth = 20;
            dataGridViewCellStyle3.Font = new Font("Calibri", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = Color.LemonChiffon;
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewPliki.RowsDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewPliki.RowTemplate.Height = 20;
            dataGridViewPliki.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewPliki.Size = new Size(642, 249);
            dataGridViewPliki.TabIndex = 10;
            dataGridViewPliki.CellContentClick += new DataGridViewCellEventHandler(dataGridViewPliki_CellContentClick);

            buttonCancel.Location = new Point(12, 302);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(111, 29);
            buttonCancel.TabIndex = 11;
            buttonCancel.Text = "Anuluj";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);

            buttonPobierz.Location = new Point(497, 302);
            buttonPobierz.Name = "buttonPobierz";
            buttonPobierz.Size = new Size(157, 29);
            buttonPobierz.TabIndex = 12;
            buttonPobierz.Text = "Pobierz zaznaczony plik";
            buttonPobierz.UseVisualStyleBackColor = true;
            buttonPobierz.Click += new EventHandler(buttonPobierz_Click);

            labelProgress.AutoSize = true;
            labelProgress.Location = new Point(280, 20);
            labelProgress.Name = "labelProgress";
            labelProgress.Size = new Size(35, 13);
            labelProgress.TabIndex = 13;
            labelProgress.Text = "label1";

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(666, 339);
            ControlBox = false;
            Controls.Add(labelProgress);
            Controls.Add(buttonPobierz);
            Controls.Add(buttonCancel);
            Controls.Add(dataGridViewPliki);
            Controls.Add(buttonGetFilesList);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OnlineDownload";
            StartPosition = FormStartPosition.CenterParent;
            Text = "OnlineDownload";
            Load += new EventHandler(OnlineDownload_Load);
            ((ISupportInitialize)dataGridViewPliki).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
