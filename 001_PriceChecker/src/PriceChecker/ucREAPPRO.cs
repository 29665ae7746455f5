/*
 * Displays one ClassItemREAPRO as a row and lets the user edit its quantity. ShowItem must be
 * called first: it stores the item and fills the labels, quantity box and status icons. Quantity
 * edits (Enter, leaving the box, plus and minus) raise ZmienionoIloscHandler and then call
 * AktualizujWartosc, which writes the text back into Item.i1 and refreshes labelPotrzeba. Clicks
 * on the row or its labels go through UserControl1_Enter, which raises ControlLostFocusHandler and
 * then ItemChanged. All three events are invoked without a null check, so the owner must subscribe
 * before the user interacts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriceChecker
{
    public partial class ucREAPPRO : UserControl
    {
        /// <summary>
        /// Set by ShowItem and read by every other handler, so those handlers depend on ShowItem
        /// having run.
        /// </summary>
        public ClassItemREAPRO Item;
        public int Id;
        public int ItemID;
        /// <summary>
        /// This class never assigns it; the owner sets it, and it is passed back through
        /// ItemChanged.
        /// </summary>
        public int controlIndex;

        public event ItemChangedHandlerReapro ItemChanged;
        public event EventHandler ControlLostFocusHandler;
        public event EventHandler ZmienionoIloscHandler;

        public ucREAPPRO()
        {
            InitializeComponent();
        }

        public void ShowItem(ClassItemREAPRO item)
        {
            Item = item;
            ItemID = item.ID;
            Id = item.lp;
            // A zero price shows as blank rather than "0.00". For example, 12.5 shows as "12.50".
            string cenaZakupu = item.CenaZKNMEA == decimal.Zero ? "" : item.CenaZKNMEA.ToString("0.00");
            string cenaSprzedazy = item.CenaSPBMEA == decimal.Zero ? "" : item.CenaSPBMEA.ToString("0.00");
            labelEAN.Text = item.ean;
            labelWolnaRotacja.Visible = item.WolnaRotacja;
            labelKodMEA.Text = item.kodMEA == "" ? item.itm8 : item.kodMEA;
            labelLP.Text = item.lp.ToString();
            // labelCena uses Courier New, a monospaced font, so the padding lines up columns
            // across rows. For example, sztCOLI 6 becomes "6   ".
            labelCena.Text = item.sztCOLI.ToString().PadRight(4) + "     " + cenaZakupu.PadRight(7, ' ') + " "
                + item.stanTeo.ToString("0.##").PadRight(4, ' ') + " " + item.oczekDost.ToString("0.##")
                + "\r\n    " + item.vat.ToString().PadLeft(2) + "%  " + cenaSprzedazy.PadRight(7, ' ') + "      "
                + item.oczekPrzesZam.ToString("0.##");

            // With no typeBl, only typObliczen is shown. Otherwise typeBl comes first, then a
            // blank line, then typObliczen.
            if (item.typeBl == "")
            {
                labelType.Text = item.typObliczen;
            }
            else
            {
                labelType.Text = item.typeBl + "\r\n\r\n" + item.typObliczen;
            }

            labelPotrzeba.Text = Item.rotacjad.ToString("0.##").PadRight(8) + Item.Wartosc.ToString("0.00").PadRight(8) + Item.Zapas;

            // Shows i1 when it is zero or more; otherwise shows IloscProp. The check at 419
            // repeats this, so the net rule is the same.
            if (item.i1 != item.IloscProp && item.i1 >= 0)
            {
                textBox1.Text = item.i1.ToString();
            }
            else
            {
                textBox1.Text = item.IloscProp.ToString();
            }

            labelProp.Text = item.IloscProp.ToString();
            toolTip1.SetToolTip(labelProp, "Ilość proponowana: " + item.IloscProp.ToString());
            // Runs after textBox1 is filled, so a negative i1 is overwritten with IloscProp once
            // the text is parsed back.
            AktualizujWartosc();

            labelNawza.Text = item.nazwa;
            if (item.marka != "")
            {
                labelNawza.Text = labelNawza.Text + "\r\n" + item.marka;
            }
            if (item.nomenklatura != "")
            {
                labelNawza.Text = labelNawza.Text + "\r\n" + item.nomenklatura;
            }

            // The orange marker is disposed, not just hidden, when the item has no problem flag.
            labelProblem.Text = "";
            labelProblem.Visible = item.problem;
            if (!labelProblem.Visible)
            {
                labelProblem.Dispose();
            }

            labelZidentyfikowany.Visible = !item.zidentyfikowany;
            label_infod.Text = Item.infod;
            textBox1.Enabled = true;
            if (item.i1 > -1)
            {
                textBox1.Text = item.i1.ToString();
            }
            // Runs after AktualizujWartosc, so during ShowItem the stored Ukryty value wins over
            // any auto-hide from ReaproAutoUkrywanie.
            checkBoxUkryty.Checked = item.Ukryty;

            // With an empty EAN, both icons are shown unchanged and the date-based checks below
            // are skipped.
            if (item.ean == "")
            {
                pictureBoxFuture.Visible = true;
                pictureBoxFuture2.Visible = true;
                return;
            }

            // Icon choice: both flags give _03, only tomorrow gives _01, only the 30-day check
            // gives _02. If neither flag is set, 449 hides the icon.
            bool jutro = Item.WystepujeJutro();
            bool przyszlosc = Item.WystepujePrzyszlosc(30);
            if (jutro && przyszlosc)
            {
                pictureBoxFuture.Image = PriceChecker.Properties.Resources._03;
                pictureBoxFuture.Visible = true;
            }
            if (jutro && !przyszlosc)
            {
                pictureBoxFuture.Image = PriceChecker.Properties.Resources._01;
                pictureBoxFuture.Visible = true;
            }
            if (!jutro && przyszlosc)
            {
                pictureBoxFuture.Image = PriceChecker.Properties.Resources._02;
                pictureBoxFuture.Visible = true;
            }
            pictureBoxFuture.Visible = jutro || przyszlosc;

            // Same scheme as above: both flags give _04, only zero quantity gives _06, only
            // unrealised gives _05. If neither is set, 468 hides the icon.
            bool iloscZero = Item.WystepujePrzyszloscIloscZero(30);
            bool niezrealizowano = Item.Niezrealizowano2(14);
            if (iloscZero && niezrealizowano)
            {
                pictureBoxFuture2.Image = PriceChecker.Properties.Resources._04;
                pictureBoxFuture2.Visible = true;
            }
            if (iloscZero && !niezrealizowano)
            {
                pictureBoxFuture2.Image = PriceChecker.Properties.Resources._06;
                pictureBoxFuture2.Visible = true;
            }
            if (!iloscZero && niezrealizowano)
            {
                pictureBoxFuture2.Image = PriceChecker.Properties.Resources._05;
                pictureBoxFuture2.Visible = true;
            }
            pictureBoxFuture2.Visible = iloscZero || niezrealizowano;
        }

        private void UserControl1_Click(object sender, EventArgs e)
        {
            UserControl1_Enter(sender, e);
        }

        /// <summary>
        /// The lost-focus event fires before this row turns LightGreen and reports its Item and
        /// controlIndex through ItemChanged.
        /// </summary>
        public void UserControl1_Enter(object sender, EventArgs e)
        {
            ControlLostFocusHandler(null, null);
            this.BackColor = Color.LightGreen;
            ItemChanged(Item, controlIndex);
        }

        private void labelNawza_Enter(object sender, EventArgs e)
        {
        }

        private void labelNawza_Click(object sender, EventArgs e)
        {
            UserControl1_Enter(sender, e);
        }

        public void textBox1_Click(object sender, EventArgs e)
        {
            textBox1.SelectAll();
            textBox1.Focus();
        }

        /// <summary>
        /// Only the Enter key ('\r') commits here; other characters just edit the text.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                ZmienionoIloscHandler(null, null);
                AktualizujWartosc();
            }
        }

        private void textBox1_Leave(object sender, EventArgs e)
        {
            ZmienionoIloscHandler(null, null);
            AktualizujWartosc();
        }

        /// <summary>
        /// Empty text leaves i1 unchanged. Text like "abc" makes int.Parse throw; the catch skips
        /// the auto-hide step, but labelPotrzeba is still refreshed.
        /// </summary>
        public void AktualizujWartosc()
        {
            try
            {
                if (textBox1.Text != "")
                {
                    Item.i1 = int.Parse(textBox1.Text);
                }
                // When this parameter is on, every committed quantity edit also ticks "ukryty".
                if (Transmisja.Parametry.ReaproAutoUkrywanie)
                {
                    checkBoxUkryty.Checked = true;
                }
            }
            catch
            {
            }
            labelPotrzeba.Text = Item.rotacjad.ToString("0.##").PadRight(8) + Item.Wartosc.ToString("0.00").PadRight(8) + Item.Zapas;
        }

        /// <summary>
        /// The dialog is prefilled with the current text. On OK, both the label and Item.infod are
        /// updated. The row is selected whatever the dialog result.
        /// </summary>
        private void label_infod_Click(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            PriceChecker.Okna.InputBoxSimple inputBox = new PriceChecker.Okna.InputBoxSimple("Podaj info dodatkowe ", label.Text, "Info dodatkowe", true, false, false, false);
            if (inputBox.ShowDialog() == DialogResult.OK)
            {
                label.Text = inputBox.textBox1.Text;
                Item.infod = inputBox.textBox1.Text;
            }
            UserControl1_Enter(sender, e);
        }

        /// <summary>
        /// Never goes below zero: "1" becomes "0" and "0" stays "0". Non-numeric or empty text
        /// throws inside Convert.ToInt32, so neither the event nor the update runs.
        /// </summary>
        private void buttonMinus_Click(object sender, EventArgs e)
        {
            try
            {
                int ilosc = Convert.ToInt32(textBox1.Text);
                if (ilosc >= 1)
                {
                    ilosc--;
                }
                textBox1.Text = ilosc.ToString();
                ZmienionoIloscHandler(null, null);
                AktualizujWartosc();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds one with no upper bound. Unparsable text is caught, and nothing is raised.
        /// </summary>
        private void buttonPlus_Click(object sender, EventArgs e)
        {
            try
            {
                int ilosc = Convert.ToInt32(textBox1.Text);
                ilosc++;
                textBox1.Text = ilosc.ToString();
                ZmienionoIloscHandler(null, null);
                AktualizujWartosc();
            }
            catch
            {
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
        }

        private void ucREAPPRO_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ucREAPPRO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        /// <summary>
        /// Down moves forward to the next tab-stop control in the parent, including nested ones,
        /// without wrapping. Up moves backward without searching nested controls. Setting Handled
        /// keeps the text box from also processing the key.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.Parent.SelectNextControl(this, true, true, true, false);
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.Up)
            {
                this.Parent.SelectNextControl(this, false, true, false, false);
                e.Handled = true;
            }
        }
    }
}
