using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Transmisja;

namespace PriceChecker.Okna
{
    /// <summary>
    /// Transmisja z kolektorem podłączonym przez ActiveSync. Zastępstwo urządzenia: pamięcią kolektora jest katalog
    /// "kolektor" obok programu (KatalogKolektora); pliki w nim: pobrane.txt (pojedynczy dokument z kolektora),
    /// z_kolektora.db (wszystkie dokumenty z kolektora), do_kolektora.db (dokumenty wysłane do kolektora).
    /// Każda z operacji zamyka okno po skończeniu.
    /// </summary>
    public class Dlookup : Form
    {
        public Label label1;

        public static string KatalogKolektora
        {
            get { return Path.Combine(Program.StartupPath, "kolektor"); }
        }

        public Dlookup(string tytul)
        {
            Text = tytul;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(320, 80);
            label1 = new Label();
            label1.Dock = DockStyle.Fill;
            label1.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(label1);
        }

        /// <summary>
        /// Kopiuje plik; z kolektora - gdy go tam nie ma, komunikat.
        /// </summary>
        void Kopiuj(string skad, string dokad)
        {
            try
            {
                Directory.CreateDirectory(KatalogKolektora);
                if (!File.Exists(skad))
                    MessageBox2.Show("Brak danych do pobrania w kolektorze\n(" + Path.GetFileName(skad) + ")");
                else
                    File.Copy(skad, dokad, true);
            }
            catch (Exception ex)
            {
                MessageBox2.Show(ex.Message);
            }
            Close();
        }

        /// <summary>
        /// Pojedynczy dokument z kolektora do Program.NazwaKolektor.
        /// </summary>
        public void Pobierz()
        {
            Kopiuj(Path.Combine(KatalogKolektora, Path.GetFileName(Program.NazwaKolektor)), Program.NazwaKolektor);
        }

        public void PobierzDokumentyzTerminala()
        {
            Kopiuj(Path.Combine(KatalogKolektora, Path.GetFileName(Program.NazwaWszystkieDokumentyKolektor)), Program.NazwaWszystkieDokumentyKolektor);
        }

        public void WyslijDokumentyDoTerminala()
        {
            Kopiuj(Program.NazwaWszystkieDokumentyPC, Path.Combine(KatalogKolektora, Path.GetFileName(Program.NazwaWszystkieDokumentyPC)));
        }
    }
}
