/*
 * Copies one file between a local path and a directory the user types or browses to, in the
 * direction set by the pobieranie flag. The constructor lays out the controls, the "..." button
 * only fills the text box, and the OK button does the copy. The last directory that worked is kept
 * in a static field, so each later dialog of this kind starts with it. On success the dialog
 * closes with DialogResult.OK; on any exception it shows the message and stays open.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PriceChecker.Okna
{
    /// <summary>
    /// Przeniesienie pliku przez pendrive: pendrive to katalog wskazany przez użytkownika. Przy pobieraniu zrodlo to
    /// nazwa pliku na pendrive, a cel to plik lokalny; przy wysyłaniu odwrotnie.
    /// </summary>
    public class TransmisjaPendrive : Form
    {
        /// <summary>
        /// Shared by all instances for the life of the process. It is written only after a
        /// successful copy and read when the next dialog fills its text box.
        /// </summary>
        static string ostatniKatalog = "";

        string zrodlo;
        string cel;
        bool pobieranie;
        public TextBox textBoxKatalog;
        public Button buttonOK;
        Button buttonWybierz;
        Button buttonAnuluj;

        public TransmisjaPendrive(string _zrodlo, string _cel, bool _pobieranie, string tytul)
        {
            zrodlo = _zrodlo;
            cel = _cel;
            pobieranie = _pobieranie;
            Text = tytul;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 110);

            Label label = new Label();
            label.Text = (pobieranie ? "Pobierz plik " + zrodlo + " z katalogu (pendrive):" : "Zapisz plik " + cel + " w katalogu (pendrive):");
            label.Location = new Point(10, 10);
            label.AutoSize = true;
            textBoxKatalog = new TextBox();
            textBoxKatalog.Location = new Point(10, 32);
            textBoxKatalog.Width = 360;
            textBoxKatalog.Text = ostatniKatalog;
            buttonWybierz = new Button();
            buttonWybierz.Text = "...";
            buttonWybierz.Location = new Point(376, 30);
            buttonWybierz.Width = 34;
            buttonWybierz.Click += buttonWybierz_Click;
            buttonOK = new Button();
            buttonOK.Text = pobieranie ? "Pobierz" : "Wyślij";
            buttonOK.Location = new Point(214, 70);
            buttonOK.Click += buttonOK_Click;
            buttonAnuluj = new Button();
            buttonAnuluj.Text = "Anuluj";
            buttonAnuluj.Location = new Point(300, 70);
            // Clicking Anuluj closes the modal dialog through this DialogResult alone, with no
            // handler, and CancelButton below also maps Escape to it.
            buttonAnuluj.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { label, textBoxKatalog, buttonWybierz, buttonOK, buttonAnuluj });
            AcceptButton = buttonOK;
            CancelButton = buttonAnuluj;
        }

        private void buttonWybierz_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = textBoxKatalog.Text;
            if (fbd.ShowDialog() == DialogResult.OK)
                textBoxKatalog.Text = fbd.SelectedPath;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Trimmed so spaces around the path don't reach Path.Combine. Example: with katalog
            // "E:\dane", pobieranie true and zrodlo "ceny.txt", E:\dane\ceny.txt is copied onto
            // cel, and an existing target is overwritten.
            string katalog = textBoxKatalog.Text.Trim();
            try
            {
                if (pobieranie)
                    File.Copy(Path.Combine(katalog, zrodlo), cel, true);
                else
                    File.Copy(zrodlo, Path.Combine(katalog, cel), true);
                // Remembered only after File.Copy returned, so a directory that failed is not
                // offered next time.
                ostatniKatalog = katalog;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // DialogResult stays unset here, so the dialog remains open for another attempt.
                MessageBox2.Show(ex.Message);
            }
        }
    }
}
