/*
 * Shows one ClassItemREAPRO as a row and lets the user edit its quantity. ShowItem copies the
 * item's fields into the labels, fills the quantity box and picks two status icons from four
 * boolean checks on the item. A quantity change, made by pressing Enter, leaving the box or using
 * the plus and minus buttons, raises ZmienionoIloscHandler and then calls AktualizujWartosc. That
 * method writes the number back to Item.i1 and refreshes the need label. Clicks on the row or most
 * of its labels go through UserControl1_Enter. The three events are raised without a null check,
 * so subscribers must be attached before the user works with the row.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using PriceChecker.Properties;
using PriceChecker.Okna;

namespace PriceChecker
{
    public partial class ucREAPPROUproszczony : UserControl
    {
        #region deklaracje

        /// <summary>
        /// The item on display: ShowItem sets it, and AktualizujWartosc and
        /// labelInfoDod_DoubleClick write user edits back into it.
        /// </summary>
        public ClassItemREAPRO Item;

        /// <summary>
        /// Id holds item.lp and ItemID holds item.ID, both copied in ShowItem.
        /// </summary>
        public int Id;
        public int ItemID;
        /// <summary>
        /// Not assigned in this class; UserControl1_Enter sends it with Item through ItemChanged.
        /// </summary>
        public int controlIndex;

        public event ItemChangedHandlerReapro ItemChanged;
        public event EventHandler ControlLostFocusHandler;
        public event EventHandler ZmienionoIloscHandler;

        #endregion



        public ucREAPPROUproszczony()
        {
            InitializeComponent();
        }


        /// <summary>
        /// wyświetlenie towaru w control
        /// </summary>
        /// <param name="item"></param>
        public void ShowItem(ClassItemREAPRO item)
        {
            Item = item;

            ItemID = item.ID;
            Id = item.lp;
            
            // A zero price becomes an empty string so its column stays blank; 12.5 becomes
            // "12.50".
            string cenaZKNMinevia = item.CenaZKNMEA == 0 ? "" : item.CenaZKNMEA.ToString("0.00");
            string cenaSPB = item.CenaSPBMEA == 0 ? "" : item.CenaSPBMEA.ToString("0.00");


            labelEAN.Text = item.ean;
            labelKodMINEVIA.Text = item.itm8;
            labelLP.Text = item.lp.ToString();
            // Builds fixed-width columns for the Courier New label: pack count padded to 4, five
            // spaces, first price padded to 7, stock with up to two decimals padded to 4, then a
            // blank line and the second price indented by nine spaces.
            labelCena.Text = item.sztCOLI.ToString().PadRight(4) + "     " + cenaZKNMinevia.PadRight(7,' ') + " " + item.stanTeo.ToString("0.##").PadRight(4, ' ') + "\r\n\r\n         " + cenaSPB.PadRight(7, ' ');
            // Rotation (up to two decimals) and value (two decimals) are each padded to 8
            // characters, followed by Zapas; AktualizujWartosc rebuilds the same text.
            labelPotrzeba.Text = Item.rotacjad.ToString("0.##").PadRight(8) + Item.Wartosc.ToString("0.00").PadRight(8) + Item.Zapas;
            // A negative i1 leaves the box text unchanged; zero or more is shown.
            if (item.i1 >= 0)
            {
                textBox1.Text = item.i1.ToString();
            }
            // Parses the text just set back into Item.i1 and may tick checkBoxUkryty; the
            // assignment from item.Ukryty further down runs later, so the item's own flag wins.
            AktualizujWartosc();
            labelNawza.Text = item.nazwa;
            // Brand and nomenclature get their own lines only when they are not empty.
            if (item.marka != "")
            {
                labelNawza.Text += "\r\n" + item.marka;
            }
            if (item.nomenklatura != "")
            {
                labelNawza.Text += "\r\n" + item.nomenklatura;
            }

            labelProblem.Text = "";
            // The problem marker is shown only for items flagged as a problem; otherwise it is
            // disposed, which also removes it from this control.
            labelProblem.Visible = item.problem;
            if (labelProblem.Visible == false)
            {
                labelProblem.Dispose();
            }

            labelZidentyfikowany.Visible = !item.zidentyfikowany;

            textBox1.Enabled = true;

            if (item.i1 > -1)
            {
                textBox1.Text = item.i1.ToString();
            }

            checkBoxUkryty.Checked = item.Ukryty;

            // Three of the four cases each select a different image; when both checks are false
            // the icon is hidden. The final if/else sets Visible for every case.
            bool JesttJutro = Item.WystepujeJutro();
            bool JestWPrzyszlosci = Item.WystepujePrzyszlosc(30);

            if (JesttJutro && JestWPrzyszlosci)
            {
                pictureBoxFuture.Image = Resources._03;
                pictureBoxFuture.Visible = true;
            }

            if (JesttJutro && !JestWPrzyszlosci)
            {
                pictureBoxFuture.Image = Resources._01;
                pictureBoxFuture.Visible = true;
            }

            if (!JesttJutro && JestWPrzyszlosci)
            {
                pictureBoxFuture.Image = Resources._02;
                pictureBoxFuture.Visible = true;
            }

            if (!JesttJutro && !JestWPrzyszlosci)
            {
                pictureBoxFuture.Visible = false;
            }
            else
            {
                pictureBoxFuture.Visible = true;
            }

            // The same pattern for the second icon, built from the 30-day zero-quantity check and
            // the 14-day check.
            bool zero = Item.WystepujePrzyszloscIloscZero(30);
            bool niezrVT14 = Item.Niezrealizowano2(14);
            if (zero && niezrVT14)//0
            {
                pictureBoxFuture2.Image = Resources._04;
                pictureBoxFuture2.Visible = true;
            }
            if (zero && !niezrVT14)//1
            {
                pictureBoxFuture2.Image = Resources._06;
                pictureBoxFuture2.Visible = true;
            }
            if (!zero && niezrVT14)//2
            {
                pictureBoxFuture2.Image = Resources._05;
                pictureBoxFuture2.Visible = true;
            }
            if (!zero && !niezrVT14)//3
            {
                pictureBoxFuture2.Visible = false;
            }
            else
            {
                pictureBoxFuture2.Visible = true;
            }

            // Positive values get a sign and two decimals (3.456 becomes "+3.46"), negative ones
            // too (-2 becomes "-2.00"), and zero shows as "0".
            labelProcentDoCenyBazowej.Text = Item.RoznicaCenZakupuProcent.ToString("+0.00;-0.00;0");
            labelInfoDod.Text = Item.infod;
            if (Item.infod != "")
            {
                toolTip1.SetToolTip(labelInfoDod, "Opis towaru");
            }
        }


        /// <summary>
        /// Kliknięcie panelu lub label - przekazanie zdarzenia do panelu
        /// </summary>

        private void UserControl1_Click(object sender, EventArgs e)
        {
            UserControl1_Enter(sender, e);
        }

        /// <summary>
        /// Zdarzenie po wejściu do panelu
        /// </summary>
        public void UserControl1_Enter(object sender, EventArgs e)
        {
            // The lost-focus event is raised before this row turns light green and reports itself
            // through ItemChanged, so listeners handle it first.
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
            // Selecting the whole text lets typing replace the quantity instead of appending to
            // it.
            textBox1.SelectAll();
            textBox1.Focus();
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter, which commits the typed quantity.
            if (e.KeyChar == 13)
            {
                ZmienionoIloscHandler(null, null);

                //wywolanie funkcji przeliczenia
                AktualizujWartosc();
            }
        }

        private void textBox1_Leave(object sender, EventArgs e)
        {
            // Leaving the box commits the quantity just as Enter does.
            ZmienionoIloscHandler(null, null);
            AktualizujWartosc();
        }

        public void AktualizujWartosc()
        {
            try
            {
                // An empty box leaves Item.i1 unchanged. Text that is not a number throws, which
                // skips the auto-hide step, but labelPotrzeba is still refreshed after the catch.
                if (textBox1.Text != "")
                {
                    Item.i1 = int.Parse(textBox1.Text);
                }

                // With this setting on, the row is marked hidden after every update that parses,
                // including one with an empty box.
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

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            UserControl1_Enter(sender, e);
            // DoEvents lets the highlight repaint before the modal dialog opens; the dialog gets
            // the sender's Tag text, and focus returns to the row once it closes.
            Application.DoEvents();
            FormInfo fi = new FormInfo(((PictureBox)sender).Tag.ToString());
            fi.ShowDialog();
            Focus();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            UserControl1_Enter(sender, e);
        }

        private void label_infod_Click(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            // Only the label's text is changed; Item is not updated.
            InputBoxSimple ibox = new InputBoxSimple("Podaj info dodatkowe ", lb.Text, "Info dodatkowe", true, false, false, false);
            if (ibox.ShowDialog() == DialogResult.OK)
            {
                lb.Text = ibox.textBox1.Text;
            }

            UserControl1_Enter(sender, e);
        }



        private void buttonMinus_Click(object sender, EventArgs e)
        {
            try
            {
                int vw;

                vw = Convert.ToInt32(textBox1.Text);

                // The minus button stops at zero: 1 becomes 0 and 0 stays 0. Text that is not a
                // number throws before any event is raised.
                if (vw >= 1) vw -= 1;

                textBox1.Text = vw.ToString();

                ZmienionoIloscHandler(null, null);

                AktualizujWartosc();
            }
            catch
            {

            }
        }

        private void buttonPlus_Click(object sender, EventArgs e)
        {
            try
            {
                int vw;

                vw = Convert.ToInt32(textBox1.Text);

                // No upper limit is checked here.
                vw += 1;

                textBox1.Text = vw.ToString();

                ZmienionoIloscHandler(null, null);

                AktualizujWartosc();

            }
            catch
            {

            }
        }

        private void UserControl3_Load(object sender, EventArgs e)
        {

        }

        public void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void ucREAPPRO_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void ucREAPPRO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves to the next tab stop, searching nested controls without wrapping; Up
            // moves to the previous one, searching neither nested controls nor wrapping. Handled
            // stops further processing of the key.
            if (e.KeyCode == Keys.Down)
            {
                Parent.SelectNextControl(this, true, true, true, false);
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Up)
            {
                Parent.SelectNextControl(this, false, true, false, false);
                e.Handled = true;

            }
        }

        private void labelInfoDod_DoubleClick(object sender, EventArgs e)
        {
            // Newlines become CRLF so the multiline box shows line breaks; the dialog grows by 80
            // pixels, the box moves up 20 and becomes four times taller. On OK the text goes to
            // both Item.infod and the label.
            InputBoxSimple ibox = new InputBoxSimple("Opis towaru:", Item.infod.Replace("\n", "\r\n"), "Opis towaru", true, false, false, false);
            ibox.Height += 80;
            ibox.textBox1.Top -= 20;
            ibox.textBox1.Multiline = true;
            ibox.textBox1.Height = ibox.textBox1.Height * 4;

            if (ibox.ShowDialog() == DialogResult.OK)
            {
                Item.infod = ibox.RetValue;
                labelInfoDod.Text = ibox.RetValue;
            }
        }
    }
}
