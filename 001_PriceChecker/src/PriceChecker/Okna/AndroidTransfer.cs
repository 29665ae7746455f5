/*
 * Dialog that copies one file between a local path and the kolektor directory, in the direction
 * set by pobieranie. The caller reads DialogResult and tryb together. OK with Android means the
 * copy was made, OK with FTP means the online repository was chosen and nothing was copied, and
 * Cancel means neither.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Transmisja;

namespace PriceChecker.Okna
{
    /// <summary>
    /// Transmisja z kolektorem z systemem Android. Zastępstwo urządzenia: jego pamięcią jest ten sam katalog
    /// "kolektor" obok programu co przy ActiveSync (Dlookup.KatalogKolektora). Link ONLINE zmienia tryb na FTP
    /// (repozytorium ONLINE) i zamyka okno.
    /// </summary>
    public class AndroidTransfer : Form
    {
        /// <summary>
        /// Stays Android unless the online link is clicked.
        /// </summary>
        public enumTrybTransmisji tryb = enumTrybTransmisji.Android;
        string lokalny;
        string wKolektorze;
        bool pobieranie;
        public Button buttonStart;
        public LinkLabel linkLabelOnline;
        Button buttonAnuluj;

        public AndroidTransfer(string _lokalny, string _wKolektorze, bool _pobieranie, string tytul)
        {
            lokalny = _lokalny;
            wKolektorze = _wKolektorze;
            pobieranie = _pobieranie;
            Text = tytul;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 110);

            Label label = new Label();
            label.Text = "Podłącz kolektor z systemem Android i naciśnij " + (pobieranie ? "\"Pobierz\"." : "\"Wyślij\".");
            label.Location = new Point(10, 10);
            label.AutoSize = true;
            linkLabelOnline = new LinkLabel();
            linkLabelOnline.Text = "Prześlij przez repozytorium ONLINE";
            linkLabelOnline.Location = new Point(10, 40);
            linkLabelOnline.AutoSize = true;
            // The link is shown only when the online repository is enabled.
            linkLabelOnline.Visible = Parametry.RepozytoriumOnline;
            linkLabelOnline.Click += (s, e) =>
            {
                tryb = enumTrybTransmisji.FTP;
                DialogResult = DialogResult.OK;
                Close();
            };
            buttonStart = new Button();
            buttonStart.Text = pobieranie ? "Pobierz" : "Wyślij";
            buttonStart.Location = new Point(200, 75);
            buttonStart.Click += buttonStart_Click;
            buttonAnuluj = new Button();
            buttonAnuluj.Text = "Anuluj";
            buttonAnuluj.Location = new Point(290, 75);
            // The button's DialogResult closes the modal dialog with Cancel without a handler, and
            // CancelButton also maps Escape to it.
            buttonAnuluj.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { label, linkLabelOnline, buttonStart, buttonAnuluj });
            CancelButton = buttonAnuluj;
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            string plik = Path.Combine(Dlookup.KatalogKolektora, wKolektorze);
            try
            {
                Directory.CreateDirectory(Dlookup.KatalogKolektora);
                // A download needs the file in the kolektor directory; a missing file shows a
                // message and keeps the dialog open.
                if (pobieranie && !File.Exists(plik))
                {
                    MessageBox2.Show("Brak danych do pobrania w kolektorze\n(" + wKolektorze + ")");
                    return;
                }
                // An existing target file is overwritten in either direction.
                if (pobieranie)
                    File.Copy(plik, lokalny, true);
                else
                    File.Copy(lokalny, plik, true);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // A copy error is shown, and the dialog stays open for a retry.
                MessageBox2.Show(ex.Message);
            }
        }
    }
}
