/*
 * Shows one order form as a row in a list and opens its product dialog when the row's links are
 * clicked. The form object passed to the constructor is kept in formularz, and ShowItem fills the
 * labels from it and picks the action link's caption from the order window and the order status.
 * The click handlers branch on that caption or status and follow the same pattern: fetch the
 * product list by labelId.Text, stop if it has no products, add a local copy if none exists,
 * sometimes sync quantities from the web, and then show ZalveroListaProduktow modally. Editing
 * paths raise ListaZALVEROChanged after the dialog closes.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PriceChecker
{
    public partial class ucListaZalvero : UserControl
    {

        /// <summary>
        /// Colour restored on MouseLeave; nothing in this class assigns it, so the creator of the
        /// row must set it.
        /// </summary>
        public Color org_color;
        /// <summary>
        /// Source form for the row; the click handlers read it, so it must be set through the
        /// second constructor before any link is clicked.
        /// </summary>
        private subclassimcForm formularz;
        public event ListaZALVEROChangedHandler ListaZALVEROChanged;

        public ucListaZalvero()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The preview link is hidden before ShowItem runs, so only buttonAkcja can appear on rows
        /// built here.
        /// </summary>
        public ucListaZalvero(subclassimcForm forma)
        {
            InitializeComponent();
            formularz = forma;
            buttonAkcjaPodglad.Visible = false;
            ShowItem(forma);
        }

        /// <summary>
        /// Can be called again on an existing row; the warning label is hidden first so it only
        /// reappears when the current form's type needs it.
        /// </summary>
        public void ShowItem(subclassimcForm forma)
        {
            labelTylkoWWW.Visible = false;
            labelId.Text = forma.id.ToString();
            labelNazwa.Text = forma.nazwa;
            labelTyp.Text = forma.typ.nazwa;
            labelZamowieniaOdDo.Text = forma.start + " " + forma.stop.ToString("yyyy-MM-dd HH:mm");
            labelRozrzuty.Text = "";

            // Each rozrzut entry becomes one "Key: Value" line, so with two entries the label ends
            // with a trailing line break after the second.
            forma.rozrzut.ToList().ForEach(r => labelRozrzuty.Text += r.Key.ToString() + ": " + r.Value + "\r\n");

            labelStZamowienia.Text = forma.status_zamowienia.nazwa.ToString();
            labelStFormularza.Text = forma.status_formularza.nazwa.ToString();

            // The start's time of day is dropped, so the window opens at midnight of the start day
            // but closes at the exact stop time. A status id other than 26, 36 or 27 leaves the
            // caption unchanged from its previous text.
            if ((DateTime.Parse(forma.start).Date < DateTime.Now) && (DateTime.Now < forma.stop))
            {
                buttonAkcja.Visible = true;
                if (forma.status_zamowienia.id == "26") buttonAkcja.Text = "Otwórz";
                if (forma.status_zamowienia.id == "36") buttonAkcja.Text = "Edycja";
                if (forma.status_zamowienia.id == "27") buttonAkcja.Text = "Otwórz ponownie";
            }
            else buttonAkcja.Text = "Podgląd";

            // Outside the window both links read "Podgląd"; the main link is then hidden unless
            // the preview link's caption has been changed elsewhere.
            if((buttonAkcja.Text == "Podgląd") && (buttonAkcjaPodglad.Text == "Podgląd"))
            {
                buttonAkcja.Visible = false;
            }

            // Any type id other than "7" hides both links and shows the warning instead,
            // overriding the visibility set above.
            if (forma.typ.id != "7")
            {
                labelTylkoWWW.Visible = true;
                buttonAkcja.Visible = false;
                buttonAkcjaPodglad.Visible = false;
            }
        }


        /// <summary>
        /// The designer wires these handlers to the control and to each child except labelTylkoWWW,
        /// so the row stays highlighted while the pointer moves over its labels and links.
        /// </summary>
        private void ucListaZalvero_MouseEnter(object sender, EventArgs e)
        {
            BackColor = Color.LightGray;
        }

        private void ucListaZalvero_MouseLeave(object sender, EventArgs e)
        {
            BackColor = org_color;
        }

        private void ucListaZalvero_Load(object sender, EventArgs e)
        {

        }


        private void buttonAkcja_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            ClassZalvero CI = new ClassZalvero();

            // Preview is chosen by caption, the other branches by formularz's status; ShowItem
            // derived the caption from that same status.
            if (buttonAkcja.Text == "Podgląd")
            {


                // The form id comes from the label text, which ShowItem set from formularz.id, so
                // the API and the local store refer to the same form.
                classListaProduktowAPIIMC dane = CI.GetListaProduktowFormularza(Transmisja.Parametry.ImcshopId, labelId.Text);

                if (dane.produkty == null)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Formularz nie zawiera pozycji");
                    return;
                }

                if (!CI.CzyJestLokalnie((formularz.id).ToString()))
                {
                    CI.LokalnieDodajZalvero(formularz, dane, true);
                }


                List<string> _rozrzuty = new List<string>();
                // Spread values are passed in rozrzut order, which the quantity update receives as
                // a list without keys.
                formularz.rozrzut.ToList().ForEach(r => _rozrzuty.Add(r.Value));

                classListaIlosciWWW ical = CI.GetIlosciWWW(Transmisja.Parametry.ImcshopId, labelId.Text);

                CI.AktualizujIlosciNaPodstawieWWW(ical, _rozrzuty, labelId.Text);

                ZalveroListaProduktow FormUpdate = new ZalveroListaProduktow(formularz, dane);
                // The product dialog opens read-only here, unlike the status branches below.
                FormUpdate.ReadOnly = true;
                FormUpdate.ShowDialog();

                return;
            }




            if (formularz.status_zamowienia.id == "27")
            {
                // Any reply other than "ok" is shown to the user, but the form is still opened for
                // editing exactly as on success.
                string result = CI.CancelForm(Transmisja.Parametry.ImcshopId, labelId.Text);

                if (result == "ok")
                {
                    classListaProduktowAPIIMC dane = CI.GetListaProduktowFormularza(Transmisja.Parametry.ImcshopId, labelId.Text);


                    if (dane.produkty == null) {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Formularz nie zawiera pozycji");
                        return;
                    }

                    if (!CI.CzyJestLokalnie((formularz.id).ToString()))
                    {
                        CI.LokalnieDodajZalvero(formularz, dane, true);
                    }


                    List<string> _rozrzuty = new List<string>();
                    formularz.rozrzut.ToList().ForEach(r => _rozrzuty.Add(r.Value));

                    classListaIlosciWWW ical = CI.GetIlosciWWW(Transmisja.Parametry.ImcshopId, labelId.Text);

                    CI.AktualizujIlosciNaPodstawieWWW(ical, _rozrzuty, labelId.Text);

                    ZalveroListaProduktow FormUpdate = new ZalveroListaProduktow(formularz, dane);
                    FormUpdate.ShowDialog();
                    // Raised only after the modal dialog closes, because ShowDialog blocks until
                    // then.
                    ListaZALVEROChanged();
                }
                else
                {
                    MessageBox.Show(result);

                    classListaProduktowAPIIMC dane = CI.GetListaProduktowFormularza(Transmisja.Parametry.ImcshopId, labelId.Text);


                    if (dane.produkty == null)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Formularz nie zawiera pozycji");
                        return;
                    }

                    if (!CI.CzyJestLokalnie((formularz.id).ToString()))
                    {
                        CI.LokalnieDodajZalvero(formularz, dane, true);
                    }


                    List<string> _rozrzuty = new List<string>();
                    formularz.rozrzut.ToList().ForEach(r => _rozrzuty.Add(r.Value));

                    classListaIlosciWWW ical = CI.GetIlosciWWW(Transmisja.Parametry.ImcshopId, labelId.Text);

                    CI.AktualizujIlosciNaPodstawieWWW(ical, _rozrzuty, labelId.Text);

                    ZalveroListaProduktow FormUpdate = new ZalveroListaProduktow(formularz, dane);
                    FormUpdate.ShowDialog();
                    ListaZALVEROChanged();
                }
                
            }

            // Unlike status 27, this path does not pull quantities from the web before opening the
            // dialog.
            if (formularz.status_zamowienia.id == "26")
            {
                classListaProduktowAPIIMC dane = CI.GetListaProduktowFormularza(Transmisja.Parametry.ImcshopId, labelId.Text);

                if (dane.produkty == null)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Formularz nie zawiera pozycji");
                    return;
                }

                if (!CI.CzyJestLokalnie((formularz.id).ToString()))
                {
                    CI.LokalnieDodajZalvero(formularz, dane, true);
                }

                ZalveroListaProduktow FormUpdate = new ZalveroListaProduktow(formularz, dane);
                FormUpdate.ShowDialog();
                ListaZALVEROChanged();                
            }

            if (formularz.status_zamowienia.id == "36")
            {
                Cursor.Current = Cursors.WaitCursor;
                // Processes pending messages so the wait cursor can appear before the blocking
                // product request.
                Application.DoEvents();

                classListaProduktowAPIIMC dane = CI.GetListaProduktowFormularza(Transmisja.Parametry.ImcshopId, labelId.Text);

                if (dane.produkty == null)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Formularz nie zawiera pozycji");
                    return;
                }

                if (!CI.CzyJestLokalnie((formularz.id).ToString()))
                {
                    CI.LokalnieDodajZalvero(formularz, dane, true);
                    // Images are downloaded only when the form is first stored locally; an
                    // existing local copy skips this step.
                    CI.PobierzObrazki(dane);
                }

                ZalveroListaProduktow FormUpdate = new ZalveroListaProduktow(formularz, dane);
                // Reset before ShowDialog so the cursor does not stay busy while the dialog is
                // open.
                Cursor.Current = Cursors.Default;
                FormUpdate.ShowDialog();
                ListaZALVEROChanged();
            }

        }


        /// <summary>
        /// Handler for the preview link; it only acts while the link reads "Podgląd", which matches
        /// its designer caption.
        /// </summary>
        private void buttonAkcja2_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            ClassZalvero CI = new ClassZalvero();


            if (buttonAkcjaPodglad.Text == "Podgląd")
            {
                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();

                classListaProduktowAPIIMC dane = CI.GetListaProduktowFormularza(Transmisja.Parametry.ImcshopId, labelId.Text);

                if (dane.produkty == null)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Formularz nie zawiera pozycji");
                    return;
                }
                              

                if (!CI.CzyJestLokalnie((formularz.id).ToString()))
                {
                    
                    CI.LokalnieDodajZalvero(formularz, dane, true);
                }

                List<string> _rozrzuty = new List<string>();
                formularz.rozrzut.ToList().ForEach(r => _rozrzuty.Add(r.Value));

                classListaIlosciWWW ical = CI.GetIlosciWWW(Transmisja.Parametry.ImcshopId, labelId.Text);

                  CI.AktualizujIlosciNaPodstawieWWW(ical, _rozrzuty, labelId.Text);

                ZalveroListaProduktow FormUpdate = new ZalveroListaProduktow(formularz, dane);

                FormUpdate.ReadOnly = true;
                Cursor.Current = Cursors.Default;
                
                // Centres the read-only dialog on the window that owns this row.
                FormUpdate.StartPosition = FormStartPosition.CenterParent;
                FormUpdate.ShowDialog();

                return;
            }
        }
    }
}
