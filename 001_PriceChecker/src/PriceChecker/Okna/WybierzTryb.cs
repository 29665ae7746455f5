/*
 * Lets the user pick one of four transmission modes from links and closes with OK as soon as one
 * is clicked; the caller reads the public tryb field afterwards. The same helper builds each link
 * and captures that link's mode in its click handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Transmisja;

namespace PriceChecker.Okna
{
    /// <summary>
    /// Wybór sposobu transmisji z kolektorem; tryb zostaje Undefined, gdy okno zamknięto bez wyboru.
    /// Repozytorium ONLINE (linkLabelFTP) widać, gdy jest włączone w ustawieniach.
    /// </summary>
    public class WybierzTryb : Form
    {
        /// <summary>
        /// Only a link click assigns this, so closing the window any other way leaves Undefined.
        /// </summary>
        public enumTrybTransmisji tryb = enumTrybTransmisji.Undefined;
        public LinkLabel linkLabelActiveSync;
        public LinkLabel linkLabelPendrive;
        public LinkLabel linkLabelAndroid;
        public LinkLabel linkLabelFTP;

        public WybierzTryb()
        {
            Text = "Sposób transmisji";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 130);
            linkLabelActiveSync = Link("Kolektor (ActiveSync)", 10, enumTrybTransmisji.ActiveSync);
            linkLabelPendrive = Link("Pendrive", 38, enumTrybTransmisji.Pendrive);
            linkLabelAndroid = Link("Kolektor z systemem Android", 66, enumTrybTransmisji.Android);
            linkLabelFTP = Link("Repozytorium ONLINE", 94, enumTrybTransmisji.FTP);
            linkLabelFTP.Visible = Parametry.RepozytoriumOnline;
        }

        /// <summary>
        /// The constructor passes y values 28 pixels apart, stacking the links at x 20. The lambda
        /// captures t, so each link reports its own mode.
        /// </summary>
        LinkLabel Link(string tekst, int y, enumTrybTransmisji t)
        {
            LinkLabel l = new LinkLabel();
            l.Text = tekst;
            l.Location = new Point(20, y);
            l.AutoSize = true;
            l.Click += (s, e) =>
            {
                tryb = t;
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.Add(l);
            return l;
        }
    }
}
