/*
 * Keeps the item lists behind the ReproPage window in step with the row controls that display
 * them, and saves the main list to a file. The rows in splitContainer1.Panel2 are reused:
 * FormularzDoDokumentu2 copies what was typed or ticked in them back into the matching items of
 * DokumentPDF and DokumentPDF_Filtr. The save, sort and refill paths call it first, so on-screen
 * edits reach the items before those rows are overwritten or the list is reordered. Each column
 * link flips its ˄/˅ arrow and sorts one of the two lists. Handlers with no suffix or with "2"
 * sort DokumentPDF, renumber lp and refill the rows of the current page themselves. Handlers with
 * "3" sort DokumentPDF_Filtr and leave the display to WyswietlPoFiltrowaniuCurrentPage.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Diagnostics;
using System.Media;
using ExcelDataReader;
using System.Runtime.Serialization.Formatters.Binary;
using System.Linq;
using Color = System.Drawing.Color;
using Pen = System.Drawing.Pen;
using Rectangle = System.Drawing.Rectangle;
using SystemColors = System.Drawing.SystemColors;
using TextBox = System.Windows.Forms.TextBox;

namespace PriceChecker.Okna
{
    public partial class ReproPage : Form
    {
        #region Funkcje
        /// <summary>
        /// Copies edits from the row controls into both item lists. A row is matched to its item by
        /// the number shown in its labelLP, through lp, not by its position, so lp must match the
        /// labels for the copy to land on the right item. For each row it copies infod (full layout
        /// only), the Ukryty tick and the quantity i1. An empty quantity box leaves i1 as it was.
        /// </summary>
        private void FormularzDoDokumentu2()
        {
            int j = 1;
            int i;
            // A CurrentItemIndex of -1 or below means every row control in Panel2 is written back.
            // Any other value writes back just the control at that position.
            if (CurrentItemIndex > -1)
            {
                // CurrentItemIndex must be a valid position in Panel2's control collection. This
                // lookup and the labelLP parse sit outside any try, so a bad index or a
                // non-numeric label throws out of the method.
                Control c = splitContainer1.Panel2.Controls[CurrentItemIndex];
                int lp = int.Parse(c.Controls["labelLP"].Text);
                // FindIndex gives -1 when no item has this lp. Indexing with -1 then throws, and
                // the catch below skips every DokumentPDF write for this row.
                int n = DokumentPDF.pozycje.FindIndex(x => x.lp == lp);
                try
                {
                    // infod is copied only when the document is not in the simplified layout.
                    if (!DokumentPDF.Uproszczony)
                    {
                        DokumentPDF.pozycje[n].infod = c.Controls["label_infod"].Text;
                    }
                    DokumentPDF.pozycje[n].Ukryty = ((CheckBox)c.Controls["checkBoxUkryty"]).Checked;
                    if (j == 1)
                    {
                        try
                        {
                            // Example: "12" stores 12 in i1. "" leaves i1 unchanged. "1a" fails in
                            // int.Parse, and the catch also leaves i1 unchanged.
                            if (c.Controls["textBox1"].Text != "")
                            {
                                DokumentPDF.pozycje[n].i1 = int.Parse(c.Controls["textBox1"].Text);
                            }
                        }
                        catch (Exception ex)
                        {
                            string x = ex.Message;
                        }
                    }
                }
                catch
                { }
                // The filtered list is searched on its own, because an item's index there can
                // differ from its index in DokumentPDF.
                int m = DokumentPDF_Filtr.pozycje.FindIndex(x => x.lp == lp);
                if (!DokumentPDF.Uproszczony)
                {
                    try
                    {
                        DokumentPDF_Filtr.pozycje[m].infod = c.Controls["label_infod"].Text;
                    }
                    catch
                    { }
                }
                // This write is not inside a try. If DokumentPDF_Filtr has no item with this lp, m
                // is -1 and the exception leaves the method.
                DokumentPDF_Filtr.pozycje[m].Ukryty = ((CheckBox)c.Controls["checkBoxUkryty"]).Checked;
                if (j == 1)
                {
                    try
                    {
                        if (c.Controls["textBox1"].Text != "")
                        {
                            DokumentPDF_Filtr.pozycje[m].i1 = int.Parse(c.Controls["textBox1"].Text);
                        }
                    }
                    catch (Exception ex)
                    {
                        string x = ex.Message;
                    }
                }
            }
            else
            {
                i = 0;
                i = (CurrentPage - 1) * PageSize;
                // Every control in Panel2 is treated as a row. A control with no labelLP child, or
                // with non-numeric text in it, throws in the parse, and the outer catch skips it.
                foreach (Control c in splitContainer1.Panel2.Controls)
                {
                    try
                    {
                        // The number shown on the row is the key that links it to its item in both
                        // lists.
                        int lp = int.Parse(c.Controls["labelLP"].Text);
                        int n = DokumentPDF.pozycje.FindIndex(x => x.lp == lp);
                        try
                        {
                            if (!DokumentPDF.Uproszczony)
                            {
                                // This inner try keeps a failed infod copy from stopping the
                                // Ukryty and quantity copies that follow.
                                try
                                {
                                    DokumentPDF.pozycje[n].infod = c.Controls["label_infod"].Text;
                                }
                                catch
                                { }
                            }
                            DokumentPDF.pozycje[n].Ukryty = ((CheckBox)c.Controls["checkBoxUkryty"]).Checked;
                            if (j == 1)
                            {
                                try
                                {
                                    if (c.Controls["textBox1"].Text != "")
                                    {
                                        DokumentPDF.pozycje[n].i1 = int.Parse(c.Controls["textBox1"].Text);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    string x = ex.Message;
                                    // A quantity that fails to parse leaves this item's stored
                                    // value as it was. The copy goes on with the next rows.
                                }
                            }
                        }
                        catch
                        { }
                        // The same row is written to each list separately. An item that exists in
                        // only one of them is still updated there.
                        int m = DokumentPDF_Filtr.pozycje.FindIndex(x => x.lp == lp);
                        try
                        {
                            if (!DokumentPDF.Uproszczony)
                            {
                                // As above, a failed infod copy here does not stop the Ukryty and
                                // quantity writes to the filtered list.
                                try
                                {
                                    DokumentPDF_Filtr.pozycje[m].infod = c.Controls["label_infod"].Text;
                                }
                                catch
                                { }
                            }
                            DokumentPDF_Filtr.pozycje[m].Ukryty = ((CheckBox)c.Controls["checkBoxUkryty"]).Checked;
                            if (j == 1)
                            {
                                try
                                {
                                    if (c.Controls["textBox1"].Text != "")
                                    {
                                        DokumentPDF_Filtr.pozycje[m].i1 = int.Parse(c.Controls["textBox1"].Text);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    string x = ex.Message;
                                    // Same handling as above, for the filtered list.
                                }
                            }
                        }
                        catch
                        { }
                    }
                    catch
                    {

                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Writes the whole DokumentPDF object to a file the user picks. The on-screen edits are
        /// copied in first, so the file holds what the rows show. DokumentPDF_Filtr is not written.
        /// </summary>
        private void buttonSaveToFile_Click(object sender, EventArgs e)
        {
            // An empty document is refused with a message before any dialog opens.
            if (DokumentPDF.Count == 0)
            {
                MessageBox2.Show("Dokument nie zawiera pozycji");
                return;
            }
            // Without this copy, quantities typed since the last sort or page change would not
            // reach the file.
            FormularzDoDokumentu2();
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Pliki REAPPRO|*.rpo";
            save.FileName = "";
            // Cancelling the dialog, or confirming with an empty name, returns without creating a
            // file.
            if (save.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (save.FileName == "")
            {
                return;
            }
            BinaryFormatter bf = new BinaryFormatter();
            // FileMode.Create overwrites an existing file of that name. FileShare.None keeps other
            // processes from opening it while it is being written.
            Stream str = new FileStream(save.FileName, FileMode.Create, FileAccess.Write, FileShare.None);
            // BinaryFormatter stores the full object graph. Every type reachable from DokumentPDF
            // must be marked serializable, or Serialize throws SerializationException.
            bf.Serialize(str, DokumentPDF);
            str.Close();

            MessageBox2.Show("Plik " + save.FileName + " został zapisany");
        }


        #endregion

        private void buttonPrint_Click(object sender, EventArgs e)
        {
        }

        private void buttonPrint2_Click(object sender, EventArgs e)
        {
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
        }


        private void pictureBoxKeyboard_Click(object sender, EventArgs e)
        {
            // Starts the Windows on-screen keyboard by file name, resolved through the system
            // search path.
            System.Diagnostics.Process.Start("osk.exe");
        }

        /// <summary>
        /// Appends the text of a pressed on-screen key to the text box that has focus. It looks
        /// first among the form's direct children, then one level down inside each row control in
        /// Panel2. A focused control that is not a TextBox fails the cast, and the empty catch lets
        /// the search go on. If no focused text box is found at these two levels, the key is
        /// dropped.
        /// </summary>
        void dk_KeyNumPressed(string key)
        {
            foreach (Control c in this.Controls)
            {
                if (c.Focused)
                {
                    try
                    {
                        TextBox ctb = (TextBox)c;
                        ctb.Text += key;
                        // Setting Text puts the caret back at the start. Moving it to the end
                        // keeps the next key appended after the last one.
                        ctb.SelectionStart = ctb.Text.Length;
                        // Returning here stops the search once one box has taken the key.
                        return;
                    }
                    catch
                    {
                    }
                }
            }
            foreach (Control c in splitContainer1.Panel2.Controls)
            {
                foreach (Control cc in c.Controls)
                {
                    if (cc.Focused)
                    {
                        try
                        {
                            TextBox ctb = (TextBox)cc;
                            ctb.Text += key;
                            ctb.SelectionStart = ctb.Text.Length;
                            return;
                        }
                        catch
                        { }
                    }
                }
            }
        }

        /// <summary>
        /// After a Yes answer, sets the quantity of every row on the current screen to "0" and
        /// clears its Ukryty tick. The rows themselves carry the change. The totals shown below are
        /// then read back from DokumentPDF.
        /// </summary>
        private void buttonZerujIlosci_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Czy na pewno wyzerować ilości zamawianych towarów widocznych na bieżącym ekranie?", "Ostrzeżenie", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            Cursor.Current = Cursors.WaitCursor;

            // The global ReaproAutoUkrywanie setting is held false while the rows are zeroed. Its
            // previous value, true or false, is put back afterwards.
            bool oldval = Transmisja.Parametry.ReaproAutoUkrywanie;
            Transmisja.Parametry.ReaproAutoUkrywanie = false;

            for (int i = 0; i < splitContainer1.Panel2.Controls.Count; i++)
            {
                // Every control in Panel2 must be of the row type that matches the Uproszczony
                // layout. These casts have no catch, so any other type ends the handler with an
                // exception.
                if (DokumentPDF.Uproszczony)
                {
                    ucREAPPROUproszczony uc = (ucREAPPROUproszczony)splitContainer1.Panel2.Controls[i];
                    uc.textBox1.Text = "0";
                    uc.AktualizujWartosc();
                    uc.checkBoxUkryty.Checked = false;
                }
                else
                {
                    ucREAPPRO uc = (ucREAPPRO)splitContainer1.Panel2.Controls[i];
                    uc.textBox1.Text = "0";
                    uc.AktualizujWartosc();
                    uc.checkBoxUkryty.Checked = false;
                }
            }

            Cursor.Current = Cursors.Default;

            Transmisja.Parametry.ReaproAutoUkrywanie = oldval;
            // The totals are read once, after all rows are updated, rather than after each row.
            labelSumaCOLI.Text = "Suma COLI: " + DokumentPDF.COLICount;
            labelWartoscPDF.Text = "Wartość: " + DokumentPDF.Wartosc.ToString("0.00");
        }

        /// <summary>
        /// Sorts DokumentPDF by nazwa and redraws the current page. The link's own text holds the
        /// direction. "Nazwa/Marka ˄" leads to a descending sort. Any other text, including the
        /// plain one set by another column's click, leads to an ascending sort, so the first click
        /// always sorts ascending. The other headers are reset to plain text, so only the clicked
        /// one shows an arrow.
        /// </summary>
        private void linkLabelSortNazwa_Click(object sender, EventArgs e)
        {
            LinkLabel l = (LinkLabel)sender;
            linkLabelSortEAN.Text = "EAN";
            linkLabelSortStan.Text = "Stan";
            linkLabelSortPotrzeba.Text = "Rotacja";
            linkLabelSortIle.Text = "ILE";
            linkLabelTypPrognoz.Text = "Typ prognoz";
            this.Cursor = Cursors.WaitCursor;
            // DoEvents lets the wait cursor and the reset header texts paint before the sort runs.
            Application.DoEvents();
            // Edits must reach the items before the sort. The rows are refilled from the items
            // afterwards, and anything not yet copied would be lost.
            FormularzDoDokumentu2();

            if (l.Text == "Nazwa/Marka ˄")
            {
                l.Text = "Nazwa/Marka ˅";
                // String.CompareTo compares by the current culture. List.Sort is not stable, so
                // items with equal names may change places from one click to the next.
                DokumentPDF.pozycje.Sort(new Comparison<ClassItemREAPRO>(delegate (ClassItemREAPRO p1, ClassItemREAPRO p2) { return p2.nazwa.CompareTo(p1.nazwa); }));
            }
            else
            {
                l.Text = "Nazwa/Marka ˄";
                DokumentPDF.pozycje.Sort(new Comparison<ClassItemREAPRO>(delegate (ClassItemREAPRO p1, ClassItemREAPRO p2) { return p1.nazwa.CompareTo(p2.nazwa); }));
            }

            // lp is renumbered 1..Count in the new order. FormularzDoDokumentu2 finds items by lp,
            // so it must match the row numbers written below.
            for (int i = 0; i < DokumentPDF.pozycje.Count; i++)
            {
                DokumentPDF.pozycje[i].lp = i + 1;
            }
            int k = 0;
            splitContainer1.Panel2.AutoScrollPosition = new Point(0, 0);
            splitContainer1.Panel2.SuspendLayout();
            // The page covers the zero-based range from start up to but not including end.
            // Example: PageSize 50 and CurrentPage 2 give items 50..99, shown in row controls
            // 0..49 and numbered 51..100.
            int start = (CurrentPage - 1) * PageSize;
            int end = CurrentPage * PageSize;
            for (int i = start; i < end; i++)
            {
                // On a short last page the loop stops at the end of the list, and later row
                // controls are not refilled.
                if (i == DokumentPDF.pozycje.Count)
                    break;
                // A failed cast or ShowItem on one row is swallowed, and k still moves on, so
                // later items stay matched to their own row positions.
                try
                {
                    ucREAPPRO ucit = (ucREAPPRO)splitContainer1.Panel2.Controls[k];
                    ucit.ShowItem(DokumentPDF.pozycje[i]);
                    ucit.labelLP.Text = (i + 1).ToString();
                }
                catch
                {

                }
                k++;
            }
            splitContainer1.Panel2.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same sort by nazwa as the handler above, with two differences. The row panel is disabled
        /// while it works. When FiltrTowarow is active, rows whose item the filter removes are
        /// hidden and the rest are moved up.
        /// </summary>
        private void linkLabelSortNazwa_Click2(object sender, EventArgs e)
        {
            LinkLabel l = (LinkLabel)sender;
            linkLabelSortEAN.Text = "EAN";
            linkLabelSortStan.Text = "Stan";
            linkLabelSortPotrzeba.Text = "Rotacja";
            linkLabelSortIle.Text = "ILE";
            linkLabelTypPrognoz.Text = "Typ prognoz";
            this.Cursor = Cursors.WaitCursor;
            // Disabling Panel2 blocks clicks and typing in rows while they are being refilled. It
            // is enabled again at the end.
            splitContainer1.Panel2.Enabled = false;
            FormularzDoDokumentu2();
            this.SuspendLayout();
            splitContainer1.Panel2.AutoScrollPosition = new Point(0, 0);

            if (l.Text == "Nazwa/Marka ˄")
            {
                l.Text = "Nazwa/Marka ˅";
                DokumentPDF.pozycje.Sort(new Comparison<ClassItemREAPRO>(delegate (ClassItemREAPRO p1, ClassItemREAPRO p2) { return p2.nazwa.CompareTo(p1.nazwa); }));
            }
            else
            {
                l.Text = "Nazwa/Marka ˄";
                DokumentPDF.pozycje.Sort(new Comparison<ClassItemREAPRO>(delegate (ClassItemREAPRO p1, ClassItemREAPRO p2) { return p1.nazwa.CompareTo(p2.nazwa); }));
            }

            for (int i = 0; i < DokumentPDF.pozycje.Count; i++)
            {
                DokumentPDF.pozycje[i].lp = i + 1;
            }
            int k = 0;
            int start = (CurrentPage - 1) * PageSize;
            int end = CurrentPage * PageSize;
            int yy = 0;
            for (int i = start; i < end; i++)
            {
                if (i == DokumentPDF.pozycje.Count)
                    break;
                try
                {
                    ucREAPPRO ucit = (ucREAPPRO)splitContainer1.Panel2.Controls[k];
                    // Each row is made visible first, so a row hidden by an earlier filter pass
                    // shows again if its new item passes the filter.
                    ucit.Visible = true;
                    ucit.ShowItem(DokumentPDF.pozycje[i]);
                    if (FiltrTowarow.Aktywny)
                    {
                        // Rows removed by the filter are hidden. The visible rows are packed
                        // upward and keep their list position as the row number.
                        if (UkryjPoFiltrowaniu(DokumentPDF.pozycje[i]) == true)
                        {
                            ucit.Visible = false;
                        }
                        else
                        {
                            // Each kept row is placed at y = yy × (Height + 3). Example: with rows
                            // 40 high, kept rows land at y = 0, 43 and 86.
                            ucit.Location = new Point(0, yy + (yy * ucit.Height) + (yy * 2));
                            ucit.labelLP.Text = (i + 1).ToString();
                            yy++;
                        }
                    }
                    else
                    {
                        ucit.labelLP.Text = (i + 1).ToString();
                    }
                }
                catch
                {

                }
                k++;
            }
            splitContainer1.Panel2.Enabled = true;
            this.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sorts the filtered list DokumentPDF_Filtr by nazwa, using the same ˄/˅ toggle, then lets
        /// WyswietlPoFiltrowaniuCurrentPage redraw the page. It also resets the Zapas and Znetto
        /// headers, which the no-suffix handlers leave alone. lp is not renumbered here, so the
        /// items keep the numbers FormularzDoDokumentu2 matches them by.
        /// </summary>
        private void linkLabelSortNazwa_Click3(object sender, EventArgs e)
        {
            LinkLabel l = (LinkLabel)sender;
            linkLabelSortEAN.Text = "EAN";
            linkLabelSortStan.Text = "Stan";
            linkLabelSortPotrzeba.Text = "Rotacja";
            linkLabelSortIle.Text = "ILE";
            linkLabelTypPrognoz.Text = "Typ prognoz";
            linkLabelSortZapas.Text = "Zapas";
            linkLabelZnettoAKartoteka.Text = "Znetto a kartoteka [%]";
            this.Cursor = Cursors.WaitCursor;
            splitContainer1.Panel2.Enabled = false;
            FormularzDoDokumentu2();
            this.SuspendLayout();
            splitContainer1.Panel2.AutoScrollPosition = new Point(0, 0);
            if (l.Text == "Nazwa/Marka ˄")
            {
                l.Text = "Nazwa/Marka ˅";
                DokumentPDF_Filtr.pozycje.Sort(new Comparison<ClassItemREAPRO>(delegate (ClassItemREAPRO p1, ClassItemREAPRO p2) { return p2.nazwa.CompareTo(p1.nazwa); }));
            }
            else
            {
                l.Text = "Nazwa/Marka ˄";
                DokumentPDF_Filtr.pozycje.Sort(new Comparison<ClassItemREAPRO>(delegate (ClassItemREAPRO p1, ClassItemREAPRO p2) { return p1.nazwa.CompareTo(p2.nazwa); }));
            }
            // The page label is refreshed from CurrentPage and MaxPage. The sort itself does not
            // change either value.
            label_page.Text = CurrentPage.ToString() + "/" + MaxPage.ToString();
            splitContainer1.Panel2.AutoScrollPosition = new Point(0, 0);
            Cursor.Current = Cursors.WaitCursor;
            WyswietlPoFiltrowaniuCurrentPage();
            Cursor.Current = Cursors.Default;

            splitContainer1.Panel2.Enabled = true;
            this.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sorts DokumentPDF by ean with the same toggle and page refill as the name sort. The
        /// first click sorts ascending, and lp is renumbered to the new order.
        /// </summary>
        private void linkLabelSortEAN_Click(object sender, EventArgs e)
        {
            LinkLabel l = (LinkLabel)sender;
            linkLabelSortNazwa.Text = "Nazwa/Marka";
            linkLabelSortStan.Text = "Stan";
            linkLabelSortPotrzeba.Text = "Rotacja";
            linkLabelSortIle.Text = "ILE";
            linkLabelTypPrognoz.Text = "Typ prognoz";
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            FormularzDoDokumentu2();

            if (l.Text == "EAN ˄")
            {
                l.Text = "EAN ˅";
                DokumentPDF.pozycje.Sort(new Comparison<ClassItemREAPRO>(delegate (ClassItemREAPRO p1, ClassItemREAPRO p2) { return p2.ean.CompareTo(p1.ean); }));
            }
            else
            {
                l.Text = "EAN ˄";
                DokumentPDF.pozycje.Sort(new Comparison<ClassItemREAPRO>(delegate (ClassItemREAPRO p1, ClassItemREAPRO p2) { return p1.ean.CompareTo(p2.ean); }));
            }

            for (int i = 0; i < DokumentPDF.pozycje.Count; i++)
            {
                DokumentPDF.pozycje[i].lp = i + 1;
            }
            int k = 0;
            splitContainer1.Panel2.AutoScrollPosition = new Point(0, 0);
            splitContainer1.Panel2.SuspendLayout();
            int start = (CurrentPage - 1) * PageSize;
            int end = CurrentPage * PageSize;
            for (int i = start; i < end; i++)
            {
                if (i == DokumentPDF.pozycje.Count)
                    break;
                try
                {
                    ucREAPPRO ucit = (ucREAPPRO)splitContainer1.Panel2.Controls[k];
                    ucit.ShowItem(DokumentPDF.pozycje[i]);
                    ucit.labelLP.Text = (i + 1).ToString();
                }
                catch
                {

                }
                k++;
            }
            splitContainer1.Panel2.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        private void linkLabelSortEAN_Click2(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sorts DokumentPDF_Filtr by ean and hands the redraw to WyswietlPoFiltrowaniuCurrentPage,
        /// as the name version of this handler does.
        /// </summary>
        private void linkLabelSortEAN_Click3(object sender, EventArgs e)
        {
            LinkLabel l = (LinkLabel)sender;
            linkLabelSortNazwa.Text = "Nazwa/Marka";
            linkLabelSortStan.Text = "Stan";
            linkLabelSortPotrzeba.Text = "Rotacja";
            linkLabelSortIle.Text = "ILE";
            linkLabelTypPrognoz.Text = "Typ prognoz";
            linkLabelSortZapas.Text = "Zapas";
            linkLabelZnettoAKartoteka.Text = "Znetto a kartoteka [%]";
            this.Cursor = Cursors.WaitCursor;
            splitContainer1.Panel2.Enabled = false;
            FormularzDoDokumentu2();
            this.SuspendLayout();
            splitContainer1.Panel2.AutoScrollPosition = new Point(0, 0);
            if (l.Text == "EAN ˄")
            {
                l.Text = "EAN ˅";
                DokumentPDF_Filtr.pozycje.Sort(new Comparison<ClassItemREAPRO>(delegate (ClassItemREAPRO p1, ClassItemREAPRO p2) { return p2.ean.CompareTo(p1.ean); }));
            }
            else
            {
                l.Text = "EAN ˄";
                DokumentPDF_Filtr.pozycje.Sort(new Comparison<ClassItemREAPRO>(delegate (ClassItemREAPRO p1, ClassItemREAPRO p2) { return p1.ean.CompareTo(p2.ean); }));
            }
            label_page.Text = CurrentPage.ToString() + "/" + MaxPage.ToString();
            splitContainer1.Panel2.AutoScrollPosition = new Point(0, 0);
            Cursor.Current = Cursors.WaitCursor;
            WyswietlPoFiltrowaniuCurrentPage();
            Cursor.Current = Cursors.Default;

            splitContainer1.Panel2.Enabled = true;
            this.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sorts DokumentPDF by stanTeo, then renumbers lp and refills the current page's rows in
        /// the same way as the name sort.
        /// </summary>
        private void linkLabelSortStan_Click(object sender, EventArgs e)
        {
            LinkLabel l = (LinkLabel)sender;
            linkLabelSortNazwa.Text = "Nazwa/Marka";
            linkLabelSortEAN.Text = "EAN";
            linkLabelSortPotrzeba.Text = "Rotacja";
            linkLabelSortIle.Text = "ILE";
            linkLabelTypPrognoz.Text = "Typ prognoz";
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            FormularzDoDokumentu2();

            if (l.Text == "Stan ˄")
            {
                l.Text = "Stan ˅";
                DokumentPDF.pozycje.Sort(new Comparison<ClassItemREAPRO>(delegate (ClassItemREAPRO p1, ClassItemREAPRO p2) { return p2.stanTeo.CompareTo(p1.stanTeo); }));
            }
            else
            {
                l.Text = "Stan ˄";
                DokumentPDF.pozycje.Sort(new Comparison<ClassItemREAPRO>(delegate (ClassItemREAPRO p1, ClassItemREAPRO p2) { return p1.stanTeo.CompareTo(p2.stanTeo); }));
            }

            for (int i = 0; i < DokumentPDF.pozycje.Count; i++)
            {
                DokumentPDF.pozycje[i].lp = i + 1;
            }
            int k = 0;
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.Panel2.AutoScrollPosition = new Point(0, 0);
            int start = (CurrentPage - 1) * PageSize;
            int end = CurrentPage * PageSize;
            for (int i = start; i < end; i++)
            {
                if (i == DokumentPDF.pozycje.Count)
                    break;
                try
                {
                    ucREAPPRO ucit = (ucREAPPRO)splitContainer1.Panel2.Controls[k];
                    ucit.ShowItem(DokumentPDF.pozycje[i]);
                    ucit.labelLP.Text = (i + 1).ToString();
                }
                catch
                {

                }
                k++;
            }
            splitContainer1.Panel2.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        private void linkLabelSortStan_Click2(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sorts DokumentPDF_Filtr by stanTeo, with the same toggle and filtered redraw as the
        /// other handlers of this kind.
        /// </summary>
        private void linkLabelSortStan_Click3(object sender, EventArgs e)
        {
            LinkLabel l = (LinkLabel)sender;
            linkLabelSortNazwa.Text = "Nazwa/Marka";
            linkLabelSortEAN.Text = "EAN";
            linkLabelSortPotrzeba.Text = "Rotacja";
            linkLabelSortIle.Text = "ILE";
            linkLabelTypPrognoz.Text = "Typ prognoz";
            linkLabelSortZapas.Text = "Zapas";
            linkLabelZnettoAKartoteka.Text = "Znetto a kartoteka [%]";
            this.Cursor = Cursors.WaitCursor;
            splitContainer1.Panel2.Enabled = false;
            FormularzDoDokumentu2();
            this.SuspendLayout();
            splitContainer1.Panel2.AutoScrollPosition = new Point(0, 0);
            if (l.Text == "Stan ˄")
            {
                l.Text = "Stan ˅";
                DokumentPDF_Filtr.pozycje.Sort(new Comparison<ClassItemREAPRO>(delegate (ClassItemREAPRO p1, ClassItemREAPRO p2) { return p2.stanTeo.CompareTo(p1.stanTeo); }));
            }
            else
            {
                l.Text = "Stan ˄";
                DokumentPDF_Filtr.pozycje.Sort(new Comparison<ClassItemREAPRO>(delegate (ClassItemREAPRO p1, ClassItemREAPRO p2) { return p1.stanTeo.CompareTo(p2.stanTeo); }));
            }
            label_page.Text = CurrentPage.ToString() + "/" + MaxPage.ToString();
            splitContainer1.Panel2.AutoScrollPosition = new Point(0, 0);
            Cursor.Current = Cursors.WaitCursor;
            WyswietlPoFiltrowaniuCurrentPage();
            Cursor.Current = Cursors.Default;

            splitContainer1.Panel2.Enabled = true;
            this.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sorts DokumentPDF by rotacjad and refills the page. Unlike the other no-suffix handlers,
        /// it also sets each row's position and hides the rows the active filter removes. start and
        /// end do not depend on the order, so working them out before the sort gives the same
        /// range.
        /// </summary>
        private void linkLabelSortPotrzeba_Click(object sender, EventArgs e)
        {
            LinkLabel l = (LinkLabel)sender;
            linkLabelSortNazwa.Text = "Nazwa/Marka";
            linkLabelSortEAN.Text = "EAN";
            linkLabelSortStan.Text = "Stan";
            linkLabelSortIle.Text = "ILE";
            linkLabelTypPrognoz.Text = "Typ prognoz";
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            FormularzDoDokumentu2();
            int start = (CurrentPage - 1) * PageSize;
            int end = CurrentPage * PageSize;

            if (l.Text == "Rotacja ˄")
            {
                l.Text = "Rotacja ˅";
                DokumentPDF.pozycje.Sort(new Comparison<ClassItemREAPRO>(delegate (ClassItemREAPRO p1, ClassItemREAPRO p2) { return p2.rotacjad.CompareTo(p1.rotacjad); }));
            }
            else
            {
                l.Text = "Rotacja ˄";
                DokumentPDF.pozycje.Sort(new Comparison<ClassItemREAPRO>(delegate (ClassItemREAPRO p1, ClassItemREAPRO p2) { return p1.rotacjad.CompareTo(p2.rotacjad); }));
            }

            for (int i = 0; i < DokumentPDF.pozycje.Count; i++)
            {
                DokumentPDF.pozycje[i].lp = i + 1;
            }
            int k = 0;
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.Panel2.AutoScrollPosition = new Point(0, 0);
            int z = 0;
            int zz = 0;
            for (int i = start; i < end; i++)
            {
                if (i == DokumentPDF.pozycje.Count)
                    break;
                try
                {
                    ucREAPPRO ucit = (ucREAPPRO)splitContainer1.Panel2.Controls[k];
                    ucit.ShowItem(DokumentPDF.pozycje[i]);
                    ucit.labelLP.Text = (i + 1).ToString();
                    if (FiltrTowarow.Aktywny)
                    {
                        if (UkryjPoFiltrowaniu(DokumentPDF.pozycje[i]) == true)
                        {
                            ucit.Visible = false;
                        }
                        else
                        {
                            // zz counts only the kept rows, so they are packed with no gaps at y =
                            // zz × (Height + 3).
                            ucit.Location = new Point(0, zz + (zz * ucit.Height) + (zz * 2));
                            zz++;
                        }
                    }
                    else
                    {
                        // With no filter, z goes up for every row, so row k is placed at k ×
                        // (Height + 3). Example: with rows 40 high, the third row sits at y = 86.
                        ucit.Location = new Point(0, z + (z * ucit.Height) + (z * 2));
                        z++;
                    }
                }
                catch
                {

                }
                k++;
            }
            splitContainer1.Panel2.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        private void linkLabelSortPotrzeba_Click2(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sorts DokumentPDF_Filtr by rotacjad, with the same toggle and filtered redraw as the
        /// other handlers of this kind.
        /// </summary>
        private void linkLabelSortPotrzeba_Click3(object sender, EventArgs e)
        {
            LinkLabel l = (LinkLabel)sender;
            linkLabelSortNazwa.Text = "Nazwa/Marka";
            linkLabelSortEAN.Text = "EAN";
            linkLabelSortStan.Text = "Stan";
            linkLabelSortIle.Text = "ILE";
            linkLabelTypPrognoz.Text = "Typ prognoz";
            linkLabelSortZapas.Text = "Zapas";
            linkLabelZnettoAKartoteka.Text = "Znetto a kartoteka [%]";
            this.Cursor = Cursors.WaitCursor;
            splitContainer1.Panel2.Enabled = false;
            FormularzDoDokumentu2();
            this.SuspendLayout();
            splitContainer1.Panel2.AutoScrollPosition = new Point(0, 0);
            if (l.Text == "Rotacja ˄")
            {
                l.Text = "Rotacja ˅";
                DokumentPDF_Filtr.pozycje.Sort(new Comparison<ClassItemREAPRO>(delegate (ClassItemREAPRO p1, ClassItemREAPRO p2) { return p2.rotacjad.CompareTo(p1.rotacjad); }));
            }
            else
            {
                l.Text = "Rotacja ˄";
                DokumentPDF_Filtr.pozycje.Sort(new Comparison<ClassItemREAPRO>(delegate (ClassItemREAPRO p1, ClassItemREAPRO p2) { return p1.rotacjad.CompareTo(p2.rotacjad); }));
            }
            label_page.Text = CurrentPage.ToString() + "/" + MaxPage.ToString();
            splitContainer1.Panel2.AutoScrollPosition = new Point(0, 0);
            Cursor.Current = Cursors.WaitCursor;
            WyswietlPoFiltrowaniuCurrentPage();
            Cursor.Current = Cursors.Default;

            splitContainer1.Panel2.Enabled = true;
            this.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sorts DokumentPDF by the quantity i1. Because FormularzDoDokumentu2 runs first, the sort
        /// uses the quantities just typed into the rows, not the ones stored at the last copy.
        /// Renumbering and page refill follow as in the name sort.
        /// </summary>
        private void linkLabelSortIle_Click(object sender, EventArgs e)
        {
            LinkLabel l = (LinkLabel)sender;
            linkLabelSortNazwa.Text = "Nazwa/Marka";
            linkLabelSortEAN.Text = "EAN";
            linkLabelSortStan.Text = "Stan";
            linkLabelSortPotrzeba.Text = "Rotacja";
            linkLabelTypPrognoz.Text = "Typ prognoz";
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            FormularzDoDokumentu2();

            // "ILE ˄" leads to a descending sort. Any other text leads to an ascending one, so the
            // first click lists the smallest quantities first.
            if (l.Text == "ILE ˄")
            {
                l.Text = "ILE ˅";
                DokumentPDF.pozycje.Sort(new Comparison<ClassItemREAPRO>(delegate (ClassItemREAPRO p1, ClassItemREAPRO p2) { return p2.i1.CompareTo(p1.i1); }));
            }
            else
            {
                l.Text = "ILE ˄";
                DokumentPDF.pozycje.Sort(new Comparison<ClassItemREAPRO>(delegate (ClassItemREAPRO p1, ClassItemREAPRO p2) { return p1.i1.CompareTo(p2.i1); }));
            }


            for (int i = 0; i < DokumentPDF.pozycje.Count; i++)
            {
                DokumentPDF.pozycje[i].lp = i + 1;
            }
            int k = 0;
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.Panel2.AutoScrollPosition = new Point(0, 0);
            int start = (CurrentPage - 1) * PageSize;
            int end = CurrentPage * PageSize;
            for (int i = start; i < end; i++)
            {
                if (i == DokumentPDF.pozycje.Count)
                    break;
                try
                {
                    ucREAPPRO ucit = (ucREAPPRO)splitContainer1.Panel2.Controls[k];
                    ucit.ShowItem(DokumentPDF.pozycje[i]);
                    ucit.labelLP.Text = (i + 1).ToString();
                }
                catch
                {

                }
                k++;
            }
            splitContainer1.Panel2.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        private void linkLabelSortIle_Click2(object sender, EventArgs e)
        {

        }
    }
}
