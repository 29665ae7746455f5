/*
 * Builds, in code only, a fixed-size window centred on screen holding one centred message label.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Transmisja
{
    /// <summary>
    /// Okno "trwa aktualizacja" pokazywane podczas aktualizacji baz danych przy starcie.
    /// </summary>
    public class TrwaAktualizacja : Form
    {
        public TrwaAktualizacja()
        {
            Label label = new Label();
            label.Text = "Trwa aktualizacja baz danych, proszę czekać...";
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(label);
            Text = "telnoRen";
            Size = new Size(360, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            // Without a control box the user cannot close the window from its title bar, so the
            // code that shows it has to close it.
            ControlBox = false;
        }
    }
}
