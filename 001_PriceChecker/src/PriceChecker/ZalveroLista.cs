/*
 * Shows a fetched list of forms as one row control per form in a scrolling panel, with filters by
 * order status id, by a stop date still ahead, by category or by number, and with sortable column
 * headers. Each filter handler fetches the full list through ClassZalvero.GetListaZalvero, narrows
 * it with LINQ and passes it to WyswietlListeFormularzy. That method stores the list in
 * lista_biezaca, sorts it by sort_by and sort_order, skips forms by the checked categories and the
 * hide-finished checkbox, and rebuilds the rows. Header clicks re-sort lista_biezaca without a new
 * fetch, and filtrowanie remembers the last filter so a row change or the checkbox can repeat it.
 * Load opens a shared SQLite connection that FormClosed closes, and FormClosing stores the
 * checkbox state in the program parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PriceChecker
{
    public class ZalveroLista : Form
    {
        /// <summary>
        /// Row container built in ZalveroLista_Load rather than in InitializeComponent, so it stays
        /// null until Load runs; only the two display methods and WyczyscPozycje change its rows.
        /// </summary>
        private CustomPanel panelPozycje = null;
        /// <summary>
        /// Client used by every filter handler; its GetListaZalvero result carries both the forms
        /// and a status message.
        /// </summary>
        private ClassZalvero ZALVERO = new ClassZalvero();

        /// <summary>
        /// Active sort column: "id", "nazwa", "oddo", "sformularza" or "szamowienia", or "" after a
        /// number search. Status and category filters start at id descending, matching the "ID ˅"
        /// header they set.
        /// </summary>
        private string sort_by = "id";
        /// <summary>
        /// Sort direction, "asc" or "desc"; "" makes the display methods keep the list in the order
        /// it was passed in.
        /// </summary>
        private string sort_order = "desc";
        /// <summary>
        /// Last list passed to a display method, before sorting and before the category and
        /// hide-finished checks, so header clicks can re-sort it without a new fetch. Header clicks
        /// return at once while it is empty.
        /// </summary>
        private List<subclassimcForm> lista_biezaca = null;

        ToolStripStatusLabel toolStripStatusLabel1 = new ToolStripStatusLabel();
        /// <summary>
        /// Background of the status links that are not active; it is the same colour the designer
        /// gives the tab pages, so those links blend in.
        /// </summary>
        private System.Drawing.Color def_color = System.Drawing.Color.FromArgb(255, 255, 192);
        /// <summary>
        /// Background that marks the link of the active status filter.
        /// </summary>
        private System.Drawing.Color ind_color = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.PowderBlue);

        /// <summary>
        /// Fixed category list filled in Load; each id becomes the int Value of a combo item.
        /// </summary>
        private List<subclassListaKategorii> kategorie = null;
        /// <summary>
        /// True only while the category search is the active filter; every other filter handler
        /// sets it back to false.
        /// </summary>
        private bool filtrowanie_wg_kategorii = false;

        private System.ComponentModel.IContainer components = null;
        private SplitContainer splitContainer1;
        private Button button1;
        private Label labelNazwa;
        private Label labelId;
        private Label labelStatusZamowienia;
        private Label labelStatusFormularza;
        private Label labelOdDo;
        private LinkLabel linkStZamNNOtwarty;
        private LinkLabel linkStZamZatwierdzony;
        private LinkLabel linkStZamOtwarty;
        private LinkLabel linkPrzedTerminem;
        private Label label2;
        private Button buttonSzukajWgNumeru;
        private TextBox textBoxNr;
        private CheckComboBoxTest.CheckedComboBox ccb;
        private LinkLabel linkLabelWyczyscFiltr;
        private Button buttonSzukajWgKategorii;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label label1;
        private TabPage tabPage3;
        private Label labelPDV;
        private ToolTip toolTip1;
        private StatusStrip statusStrip1;
        private CheckBox checkBoxHideZakonczone;

        public ZalveroLista()
        {
            InitializeComponent();
        }

        private void ZalveroLista_Load(object sender, EventArgs e)
        {
            // Docked to fill Panel2, so the size given below is replaced by the dock layout;
            // AutoScroll lets the absolutely placed rows scroll.
            panelPozycje = new CustomPanel();
            panelPozycje.AutoScroll = true;
            panelPozycje.Dock = DockStyle.Fill;
            panelPozycje.Location = new System.Drawing.Point(0, 0);
            panelPozycje.Name = "panelPozycje";
            panelPozycje.Size = new System.Drawing.Size(998, 222);
            panelPozycje.TabIndex = 0;
            splitContainer1.Panel2.Controls.Add(panelPozycje);

            toolStripStatusLabel1.Text = "";
            // The designer's checkbox is moved into the status strip through a host item; being
            // added first, it is Items[0], which is why the next line sets its margin by index.
            statusStrip1.Items.Add(new ToolStripControlHost(checkBoxHideZakonczone));
            statusStrip1.Items[0].Margin = new Padding(6, 2, 0, 0);
            // The saved state is applied before the handler is attached, so restoring it does not
            // start a fetch while the form is loading.
            checkBoxHideZakonczone.Checked = Transmisja.Parametry.ZalveroHideFinished;
            checkBoxHideZakonczone.CheckedChanged += CheckBoxHideZakonczone_CheckedChanged;
            statusStrip1.Items.Add(new ToolStripSeparator());
            statusStrip1.Items.Add(toolStripStatusLabel1);

            ccb.Text = "wszystkie kategorie";
            try
            {
                // ImcshopId is shown zero-padded to five digits, for example "42" becomes "PDV
                // 00042"; if it is not an integer the label keeps its designer text.
                labelPDV.Text = "PDV " + (int.Parse(Transmisja.Parametry.ImcshopId)).ToString("00000");
            }
            catch (Exception)
            { }

            // Listed in name order while the ids run out of order; a form matches a category when
            // its cats text equals the id text.
            kategorie = new List<subclassListaKategorii>();
            kategorie.Add(new subclassListaKategorii("9", "Brico"));
            kategorie.Add(new subclassListaKategorii("4", "Chemia"));
            kategorie.Add(new subclassListaKategorii("5", "LS"));
            kategorie.Add(new subclassListaKategorii("7", "MG"));
            kategorie.Add(new subclassListaKategorii("3", "Napoje"));
            kategorie.Add(new subclassListaKategorii("8", "Owoce"));
            kategorie.Add(new subclassListaKategorii("1", "Słodkie"));
            kategorie.Add(new subclassListaKategorii("2", "Słone"));
            kategorie.Add(new subclassListaKategorii("6", "Tradycja"));
            
            var lt = linkStZamOtwarty;
            var lc = linkStZamZatwierdzony;
            // All four status links start unselected, overriding the highlight the designer gives
            // the first one.
            linkStZamNNOtwarty.BackColor = linkPrzedTerminem.BackColor = def_color;
            lc.BackColor = lt.BackColor = def_color;
            
            for (int i=0;i<kategorie.Count;i++)
            {
                // The id string is parsed to int here and turned back into text with ToString when
                // filtering, so "9" matches a form whose cats is "9".
                CCBoxItem cci = new CCBoxItem(kategorie[i].nazwa, int.Parse(kategorie[i].id));
                ccb.Items.Add((object)cci);
            }

            // Nine, the number of categories added above.
            ccb.MaxDropDownItems = 9;
            ccb.DisplayMember = "Name";
            ccb.ValueSeparator = ", ";

            // An empty list rather than null, so a header click before any filter finds Count 0
            // and returns.
            this.lista_biezaca = new List<subclassimcForm>();

            try
            {
                // The path is quoted inside the connection string, so DBPath may contain spaces.
                // The database file is zalvero.db in that folder.
                Transmisja.Program.SqlConnZalvero = new System.Data.SQLite.SQLiteConnection("Data Source=\"" + Transmisja.Program.DBPath + "\\zalvero.db\";", true);
                // Opened once per form and stored in a shared static field that FormClosed closes.
                // A failure is only shown in a message box, and loading goes on.
                Transmisja.Program.SqlConnZalvero.Open();
            }
            catch (System.Data.SQLite.SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Maps filtrowanie 1 to 6 onto the handler that last set it and runs it again, so toggling
        /// the checkbox refetches and redraws with the same filter and sort; at 0, before any
        /// filter has run, nothing happens.
        /// </summary>
        private void CheckBoxHideZakonczone_CheckedChanged(object sender, EventArgs e)
        {
            object s = new object();
            if (this.filtrowanie == 1)
            {
                buttonStZamNNOtwarty_Click(s, null);
            }
            if (this.filtrowanie == 2)
            {
                buttonStZamOtwarty_Click(s, null);
            }
            if (this.filtrowanie == 3)
            {
                buttonStZamZatwierdzony_Click(s, null);
            }
            if (this.filtrowanie == 4)
            {
                buttonPrzedTerminem_Click(s, null);
            }
            if (this.filtrowanie == 5)
            {
                buttonSzukajWgKategorii_Click(s, null);
            }
            if (this.filtrowanie == 6)
            {
                buttonSzukajWgNumeru_Click(s, null);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.ZALVERO = new ClassZalvero();
        }

        private const int WM_SETREDRAW = 0x000B;
        /// <summary>
        /// Last filter run: 1 to 4 the status and date links, 5 the category search, 6 the number
        /// search, 0 none yet. Read by the checkbox and row-change handlers to repeat it.
        /// </summary>
        int filtrowanie = 0;

        /// <summary>
        /// When the server sent no form list (a refused request or a connection error), the status bar
        /// shows its message instead of the "Formularze: 0" the display has just written.
        /// </summary>
        private void PokazKomunikatPobrania(classListaZalvero result)
        {
            if (result.lista.Form == null)
                toolStripStatusLabel1.Text = result.statusMessage;
        }

        /// <summary>
        /// Stores the input in lista_biezaca, sorts a copy, then builds one ucListaZalvero per kept
        /// form, lays the rows out top to bottom and swaps them in for the old rows while painting
        /// of Panel2 is suspended.
        /// </summary>
        private void WyswietlListeFormularzy(List<subclassimcForm> _lista)
        {
            this.lista_biezaca = _lista;

            // Each OrderBy returns a new list, so lista_biezaca keeps the unsorted input and every
            // header click sorts it afresh. An unknown sort_by leaves the order unchanged.
            if (this.sort_order != "")
            {
                if (this.sort_by == "id")
                {
                    if (this.sort_order == "asc")
                    {
                        _lista = _lista.OrderBy(x => x.id).ToList();
                    }
                    if (this.sort_order == "desc")
                    {
                        _lista = _lista.OrderByDescending(x => x.id).ToList();
                    }
                }
                if (this.sort_by == "nazwa")
                {
                    if (this.sort_order == "asc")
                    {
                        _lista = _lista.OrderBy(x => x.nazwa).ToList();
                    }
                    if (this.sort_order == "desc")
                    {
                        _lista = _lista.OrderByDescending(x => x.nazwa).ToList();
                    }
                }
                // The "oddo" column sorts by stop alone, as the header tooltip notes.
                if (this.sort_by == "oddo")
                {
                    if (this.sort_order == "asc")
                    {
                        _lista = _lista.OrderBy(x => x.stop).ToList();
                    }
                    if (this.sort_order == "desc")
                    {
                        _lista = _lista.OrderByDescending(x => x.stop).ToList();
                    }
                }
                // Status columns sort by the status name text, not by its id.
                if (this.sort_by == "sformularza")
                {
                    if (this.sort_order == "asc")
                    {
                        _lista = _lista.OrderBy(x => x.status_formularza.nazwa).ToList();
                    }
                    if (this.sort_order == "desc")
                    {
                        _lista = _lista.OrderByDescending(x => x.status_formularza.nazwa).ToList();
                    }
                }
                if (this.sort_by == "szamowienia")
                {
                    if (this.sort_order == "asc")
                    {
                        _lista = _lista.OrderBy(x => x.status_zamowienia.nazwa).ToList();
                    }
                    if (this.sort_order == "desc")
                    {
                        _lista = _lista.OrderByDescending(x => x.status_zamowienia.nazwa).ToList();
                    }
                }

            }


            // An empty list returns before BeginControlUpdate, so suspend and resume stay paired;
            // the old rows are still cleared.
            if (_lista.Count == 0)
            {
                toolStripStatusLabel1.Text = "Formularze: " + 0.ToString();
                WyczyscPozycje();
                return;
            }

            // Checked category values are collected once as strings for comparison with each
            // form's cats; with none checked no form is skipped by category.
            List<string> cat_zamienne = new List<string>();
            if (this.filtrowanie_wg_kategorii == true)
            {
                if (ccb.CheckedItems.Count > 0)
                {
                    for (int i = 0; i < ccb.CheckedItems.Count; i++)
                    {
                        cat_zamienne.Add(((CCBoxItem)ccb.CheckedItems[i]).Value.ToString());
                    }
                }
            }

            BeginControlUpdate(splitContainer1.Panel2);

            int height_delta = 0; int c = 0;
            // Indexed by i, the position in the sorted list, so slots of skipped forms stay null;
            // c counts the rows actually built and drives the vertical position.
            ucListaZalvero[] temp_uci = new ucListaZalvero[_lista.Count];
            // A form is skipped when the category search is active, at least one category is
            // checked and its cats is not among them, or when the hide checkbox is ticked and its
            // form status id is "11"; a skipped form gets no row and does not advance c.
            for (int i = 0; i < _lista.Count; i++)
            {
                //filters with Category CheckedComboBox
                if (this.filtrowanie_wg_kategorii == true)
                    if (ccb.CheckedItems.Count > 0)
                        if (cat_zamienne.IndexOf(_lista[i].cats) == -1)
                            continue;
                //filter on checkbox "Ukryj zakończone"
                if (checkBoxHideZakonczone.Checked == true)
                    if (_lista[i].status_formularza.id == "11")
                        continue;

                // If anything in building a form's row throws, that form is skipped without
                // advancing c, so the remaining rows close the gap.
                try
                {
                    ucListaZalvero uci = new ucListaZalvero(_lista[i]);
                    uci.buttonAkcjaPodglad.Visible = true;
                    // Forms whose type id is not "7" get the label instead of both action buttons.
                    if (_lista[i].typ.id != "7")
                    {
                        uci.labelTylkoWWW.Visible = true;
                        uci.buttonAkcja.Visible = false;
                        uci.buttonAkcjaPodglad.Visible = false;
                    }
                    // A change reported by a row repeats the active filter through
                    // Uc_ListaZALVEROChanged, which refetches and rebuilds every row.
                    uci.ListaZALVEROChanged += Uc_ListaZALVEROChanged;
                    uci.Width = panelPozycje.Width;
                    // The y offset is c times the row's starting height, plus the extra height of
                    // earlier tall rows, plus one pixel per earlier row. With 40-pixel rows where
                    // only row 0 has four or more rozrzut entries: row 0 at 0, row 1 at 40 + 18 +
                    // 1 = 59, row 2 at 80 + 18 + 2 = 100.
                    uci.Location = new System.Drawing.Point(0, c * uci.Height + height_delta + c);
                    // Rows with four or more rozrzut entries grow by 18 pixels after their own
                    // position is set, and height_delta pushes every later row down by the same
                    // amount.
                    if (_lista[i].rozrzut.Count >= 4)
                    {
                        uci.Height += 18;
                        height_delta += 18;
                    }
                    // Anchoring to both sides keeps each row as wide as the panel when the form is
                    // resized.
                    uci.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                    try
                    {
                        // Stripes follow i rather than c, so when a form between two shown rows is
                        // skipped, those two rows share a colour.
                        if (i % 2 == 0)
                        {
                            uci.BackColor = System.Drawing.Color.WhiteSmoke;
                            uci.org_color = System.Drawing.Color.WhiteSmoke;
                        }
                        else
                        {
                            uci.BackColor = System.Drawing.Color.White;
                            uci.org_color = System.Drawing.Color.White;
                        }
                        temp_uci[i] = uci;
                    }
                    catch { }
                    c++;
                }
                catch (Exception)
                {
                    continue;
                }
            }
            // Old rows are removed only after all new ones are built, inside the
            // suspended-painting window.
            WyczyscPozycje();
            try
            {
                // Added in one call; an exception here is swallowed and the count below still
                // shows c.
                panelPozycje.Controls.AddRange(temp_uci);
            }
            catch (Exception)
            { }
            // Counts built rows, so it can be lower than the number of forms passed in.
            toolStripStatusLabel1.Text = "Formularze: " + c.ToString();
            EndControlUpdate(splitContainer1.Panel2);
        }

        /// <summary>
        /// Same sorting, layout and striping as WyswietlListeFormularzy, but no form is skipped by
        /// category or by the hide-finished checkbox; only the number search calls it, so a
        /// matching form stays visible even with that checkbox ticked.
        /// </summary>
        private void WyswietlListeFormularzyNoFilter(List<subclassimcForm> _lista)
        {
            this.lista_biezaca = _lista;

            if (this.sort_order != "")
            {
                if (this.sort_by == "id")
                {
                    if (this.sort_order == "asc")
                    {
                        _lista = _lista.OrderBy(x => x.id).ToList();
                    }
                    if (this.sort_order == "desc")
                    {
                        _lista = _lista.OrderByDescending(x => x.id).ToList();
                    }
                }
                if (this.sort_by == "nazwa")
                {
                    if (this.sort_order == "asc")
                    {
                        _lista = _lista.OrderBy(x => x.nazwa).ToList();
                    }
                    if (this.sort_order == "desc")
                    {
                        _lista = _lista.OrderByDescending(x => x.nazwa).ToList();
                    }
                }
                if (this.sort_by == "oddo")
                {
                    if (this.sort_order == "asc")
                    {
                        _lista = _lista.OrderBy(x => x.stop).ToList();
                    }
                    if (this.sort_order == "desc")
                    {
                        _lista = _lista.OrderByDescending(x => x.stop).ToList();
                    }
                }
                if (this.sort_by == "sformularza")
                {
                    if (this.sort_order == "asc")
                    {
                        _lista = _lista.OrderBy(x => x.status_formularza.nazwa).ToList();
                    }
                    if (this.sort_order == "desc")
                    {
                        _lista = _lista.OrderByDescending(x => x.status_formularza.nazwa).ToList();
                    }
                }
                if (this.sort_by == "szamowienia")
                {
                    if (this.sort_order == "asc")
                    {
                        _lista = _lista.OrderBy(x => x.status_zamowienia.nazwa).ToList();
                    }
                    if (this.sort_order == "desc")
                    {
                        _lista = _lista.OrderByDescending(x => x.status_zamowienia.nazwa).ToList();
                    }
                }

            }


            if (_lista.Count == 0)
            {
                toolStripStatusLabel1.Text = "Formularze: " + 0.ToString();
                WyczyscPozycje();
                return;
            }

            List<string> cat_zamienne = new List<string>();
            if (this.filtrowanie_wg_kategorii == true)
            {
                if (ccb.CheckedItems.Count > 0)
                {
                    for (int i = 0; i < ccb.CheckedItems.Count; i++)
                    {
                        cat_zamienne.Add(((CCBoxItem)ccb.CheckedItems[i]).Value.ToString());
                    }
                }
            }

            BeginControlUpdate(splitContainer1.Panel2);

            int height_delta = 0; int c = 0;
            ucListaZalvero[] temp_uci = new ucListaZalvero[_lista.Count];
            for (int i = 0; i < _lista.Count; i++)
            {
                try
                {
                    ucListaZalvero uci = new ucListaZalvero(_lista[i]);
                    uci.buttonAkcjaPodglad.Visible = true;
                    if (_lista[i].typ.id != "7")
                    {
                        uci.labelTylkoWWW.Visible = true;
                        uci.buttonAkcja.Visible = false;
                        uci.buttonAkcjaPodglad.Visible = false;
                    }
                    uci.ListaZALVEROChanged += Uc_ListaZALVEROChanged;
                    uci.Width = panelPozycje.Width;
                    uci.Location = new System.Drawing.Point(0, c * uci.Height + height_delta + c);
                    if (_lista[i].rozrzut.Count >= 4)
                    {
                        uci.Height += 18;
                        height_delta += 18;
                    }
                    uci.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                    try
                    {
                        if (i % 2 == 0)
                        {
                            uci.BackColor = System.Drawing.Color.WhiteSmoke;
                            uci.org_color = System.Drawing.Color.WhiteSmoke;
                        }
                        else
                        {
                            uci.BackColor = System.Drawing.Color.White;
                            uci.org_color = System.Drawing.Color.White;
                        }
                        temp_uci[i] = uci;
                    }
                    catch { }
                    c++;
                }
                catch (Exception)
                {
                    continue;
                }
            }
            WyczyscPozycje();
            try
            {
                panelPozycje.Controls.AddRange(temp_uci);
            }
            catch (Exception)
            { }
            toolStripStatusLabel1.Text = "Formularze: " + c.ToString();
            EndControlUpdate(splitContainer1.Panel2);
        }

        /// <summary>
        /// Raised by a row; repeats the active filter the same way the checkbox handler does,
        /// keeping the sort because the sender is a bare object.
        /// </summary>
        private void Uc_ListaZALVEROChanged()
        {
            object s = new object();
            if (this.filtrowanie == 1)
            {
                buttonStZamNNOtwarty_Click(s, null);
            }
            if (this.filtrowanie == 2)
            {
                buttonStZamOtwarty_Click(s, null);
            }
            if (this.filtrowanie == 3)
            {
                buttonStZamZatwierdzony_Click(s, null);
            }
            if (this.filtrowanie == 4)
            {
                buttonPrzedTerminem_Click(s, null);
            }
            if (this.filtrowanie == 5)
            {
                buttonSzukajWgKategorii_Click(s, null);
            }
            if (this.filtrowanie == 6)
            {
                buttonSzukajWgNumeru_Click(s, null);
            }
        }
        
        #region filtry
        /// <summary>
        /// Each status handler runs the same steps: highlight its link, reset the sort unless
        /// re-run, set filtrowanie so a later re-run repeats this filter, fetch, filter with LINQ,
        /// display, then show any fetch message.
        /// </summary>
        private void buttonStZamNNOtwarty_Click(object sender, EventArgs e)
        {
            var lo = linkStZamOtwarty;
            var lz = linkStZamZatwierdzony;
            // Chained assignments return all four links to def_color before the active one is
            // marked.
            linkStZamNNOtwarty.BackColor = linkPrzedTerminem.BackColor = def_color;
            lz.BackColor = lo.BackColor = def_color;
            linkStZamNNOtwarty.BackColor = ind_color;

            // Emptied before the fetch, so if GetListaZalvero throws, header clicks find Count 0
            // and do nothing instead of re-sorting the previous filter's forms.
            this.lista_biezaca = new List<subclassimcForm>();

            // A real click passes the link as sender, so the sort resets to ID descending.
            // CheckBoxHideZakonczone_CheckedChanged and Uc_ListaZALVEROChanged pass a bare new
            // object(), whose ToString() is "System.Object", so a re-run keeps the current column,
            // direction and header arrow. Any caller of this handler must pass a non-null sender.
            if (sender.ToString() != "System.Object")
            { 
                reset_napisow();
                this.sort_by = "id";
                this.sort_order = "desc";
                this.labelId.Text = "ID ˅";
            }
            this.filtrowanie_wg_kategorii = false;
            Cursor.Current = Cursors.WaitCursor;
            // The wait cursor is set and pending messages are processed before the fetch, which
            // runs on the UI thread and blocks it.
            Application.DoEvents();
            this.filtrowanie = 1;
            // The full list is fetched again on each click; the status filter is applied in the
            // next line.
            classListaZalvero result = this.ZALVERO.GetListaZalvero(Transmisja.Parametry.ImcshopId, true);
            WyswietlListeFormularzy(result.lista.FormList.Where(x => x.status_zamowienia.id == "26" ).ToList());
            PokazKomunikatPobrania(result);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same steps as the handler above, with filtrowanie 2 and order status id "36".
        /// </summary>
        private void buttonStZamOtwarty_Click(object sender, EventArgs e)
        {
            var lo = linkStZamOtwarty;
            var lz = linkStZamZatwierdzony;
            linkStZamNNOtwarty.BackColor = linkPrzedTerminem.BackColor = def_color;
            lz.BackColor = lo.BackColor = def_color;
            linkStZamOtwarty.BackColor = ind_color;

            this.lista_biezaca = new List<subclassimcForm>();

            if (sender.ToString() != "System.Object")
            {
                reset_napisow();
                this.sort_by = "id";
                this.sort_order = "desc";
                this.labelId.Text = "ID ˅";
            }
            this.filtrowanie_wg_kategorii = false;
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            this.filtrowanie = 2;
            classListaZalvero result = this.ZALVERO.GetListaZalvero(Transmisja.Parametry.ImcshopId, true);
            WyswietlListeFormularzy(result.lista.FormList.Where(x => x.status_zamowienia.id == "36" ).ToList());
            PokazKomunikatPobrania(result);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same steps, with filtrowanie 3 and order status id "27".
        /// </summary>
        private void buttonStZamZatwierdzony_Click(object sender, EventArgs e)
        {
            var lo = linkStZamOtwarty;
            var lz = linkStZamZatwierdzony;
            linkStZamNNOtwarty.BackColor = linkPrzedTerminem.BackColor = def_color;
            lz.BackColor = lo.BackColor = def_color;
            linkStZamZatwierdzony.BackColor = ind_color;

            this.lista_biezaca = new List<subclassimcForm>();

            if (sender.ToString() != "System.Object")
            {
                reset_napisow();
                this.sort_by = "id";
                this.sort_order = "desc";
                this.labelId.Text = "ID ˅";
            }
            this.filtrowanie_wg_kategorii = false;
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            this.filtrowanie = 3;
            classListaZalvero result = this.ZALVERO.GetListaZalvero(Transmisja.Parametry.ImcshopId, true);
            WyswietlListeFormularzy(result.lista.FormList.Where(x => x.status_zamowienia.id == "27" ).ToList());
            PokazKomunikatPobrania(result);
            Cursor.Current = Cursors.Default;
        }
        
        /// <summary>
        /// Closes the shared connection opened in Load; any exception on close is ignored.
        /// </summary>
        private void ZalveroLista_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                Transmisja.Program.SqlConnZalvero.Close();
            }
            catch
            { }
        }

        /// <summary>
        /// Same steps as the status handlers with filtrowanie 4, but keeps forms whose stop is
        /// later than the current time, read again for each form.
        /// </summary>
        private void buttonPrzedTerminem_Click(object sender, EventArgs e)
        {
            var lo = linkStZamOtwarty;
            var lz = linkStZamZatwierdzony;
            linkStZamNNOtwarty.BackColor = linkPrzedTerminem.BackColor = def_color;
            lz.BackColor = lo.BackColor = def_color;
            linkPrzedTerminem.BackColor = ind_color;

            this.lista_biezaca = new List<subclassimcForm>();

            if (sender.ToString() != "System.Object")
            {
                reset_napisow();
                this.sort_by = "id";
                this.sort_order = "desc";
                this.labelId.Text = "ID ˅";
            }
            this.filtrowanie_wg_kategorii = false;
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            this.filtrowanie = 4;
            classListaZalvero result = this.ZALVERO.GetListaZalvero(Transmisja.Parametry.ImcshopId, true);
            DateTime dt = DateTime.Now;
            WyswietlListeFormularzy(result.lista.FormList.Where(x => x.stop > DateTime.Now).ToList());
            PokazKomunikatPobrania(result);
            Cursor.Current = Cursors.Default;
        }

        #endregion filtry

        #region klikanie w sortowaniu

        /// <summary>
        /// Removes the arrow from all five header captions; callers then set the arrow on the one
        /// active column.
        /// </summary>
        private void reset_napisow()
        {
            this.labelId.Text = "ID";
            this.labelNazwa.Text = "Nazwa";
            this.labelStatusFormularza.Text = "Status formularza";
            this.labelStatusZamowienia.Text = "Status zamówienia";
            this.labelOdDo.Text = "Zamówienia od - do";
        }

        /// <summary>
        /// A different column starts ascending; the active column toggles between ascending and
        /// descending. When sort_by is "" after a number search, it is set to this column ascending
        /// and then falls into the toggle, so the first click shows descending. Each branch redraws
        /// from lista_biezaca before setting the caption.
        /// </summary>
        private void labelNazwa_Click(object sender, EventArgs e)
        {
            if (this.lista_biezaca.Count == 0)
            {
                return;
            }
            if (this.sort_by == "")
            {
                this.sort_by = "nazwa";
                this.sort_order = "asc";
            }
            if (this.sort_by == "nazwa")
            {
                if (this.sort_order == "" || this.sort_order == "desc")
                {
                    this.sort_order = "asc";
                    WyswietlListeFormularzy(this.lista_biezaca);
                    this.labelNazwa.Text = "Nazwa ˄";

                    return;
                }
                if (this.sort_order == "asc")
                {
                    this.sort_order = "desc";
                    WyswietlListeFormularzy(this.lista_biezaca);
                    this.labelNazwa.Text = "Nazwa ˅";
                    return;
                }
            }
            else
            {
                reset_napisow();
                this.sort_by = "nazwa";
                this.sort_order = "asc";
                WyswietlListeFormularzy(this.lista_biezaca);
                this.labelNazwa.Text = "Nazwa ˄";
                return;
            }

        }

        /// <summary>
        /// Same cycle for the stop date column, key "oddo".
        /// </summary>
        private void labelOdDo_Click(object sender, EventArgs e)
        {
            if (this.lista_biezaca.Count == 0)
            {
                return;
            }
            if (this.sort_by == "")
            {
                this.sort_by = "oddo";
                this.sort_order = "asc";
            }
            if (this.sort_by == "oddo")
            {
                if (this.sort_order == "" || this.sort_order == "desc")
                {
                    this.sort_order = "asc";
                    WyswietlListeFormularzy(this.lista_biezaca);
                    this.labelOdDo.Text = "Zamówienia od - do ˄";

                    return;
                }
                if (this.sort_order == "asc")
                {
                    this.sort_order = "desc";
                    WyswietlListeFormularzy(this.lista_biezaca);
                    this.labelOdDo.Text = "Zamówienia od - do ˅";
                    return;
                }
            }
            else
            {
                reset_napisow();
                this.sort_by = "oddo";
                this.sort_order = "asc";
                WyswietlListeFormularzy(this.lista_biezaca);
                this.labelOdDo.Text = "Zamówienia od - do ˄";
                return;
            }

        }


        /// <summary>
        /// Same cycle for the id column. After any status or category filter the sort is already id
        /// descending, so the first click on ID shows ascending.
        /// </summary>
        private void labelId_Click(object sender, EventArgs e)
        {
            if (this.lista_biezaca.Count == 0)
            {
                return;
            }
            if (this.sort_by == "")
            {
                this.sort_by = "id";
                this.sort_order = "asc";
            }
            if (this.sort_by == "id")
            {
                if (this.sort_order == "" || this.sort_order == "desc")
                {
                    this.sort_order = "asc";
                    WyswietlListeFormularzy(this.lista_biezaca);
                    this.labelId.Text = "ID ˄";

                    return;
                }
                if (this.sort_order == "asc")
                {
                    this.sort_order = "desc";
                    WyswietlListeFormularzy(this.lista_biezaca);
                    this.labelId.Text = "ID ˅";
                    return;
                }
            }
            else
            {
                reset_napisow();
                this.sort_by = "id";
                this.sort_order = "asc";
                WyswietlListeFormularzy(this.lista_biezaca);
                this.labelId.Text = "ID ˄";
                return;
            }
        }

        /// <summary>
        /// Same cycle for the form status column, keyed "sformularza".
        /// </summary>
        private void labelStatusFormularza_Click(object sender, EventArgs e)
        {
            if (this.lista_biezaca.Count == 0)
            {
                return;
            }
            if (this.sort_by == "")
            {
                this.sort_by = "sformularza";
                this.sort_order = "asc";
            }
            if (this.sort_by == "sformularza")
            {
                if (this.sort_order == "" || this.sort_order == "desc")
                {
                    this.sort_order = "asc";
                    WyswietlListeFormularzy(this.lista_biezaca);
                    this.labelStatusFormularza.Text = "Status formularza ˄";

                    return;
                }
                if (this.sort_order == "asc")
                {
                    this.sort_order = "desc";
                    WyswietlListeFormularzy(this.lista_biezaca);
                    this.labelStatusFormularza.Text = "Status formularza ˅";
                    return;
                }
            }
            else
            {
                reset_napisow();
                this.sort_by = "sformularza";
                this.sort_order = "asc";
                WyswietlListeFormularzy(this.lista_biezaca);
                this.labelStatusFormularza.Text = "Status formularza ˄";
                return;
            }
        }
        /// <summary>
        /// Same cycle for the order status column, keyed "szamowienia".
        /// </summary>
        private void labelStatusZamowienia_Click(object sender, EventArgs e)
        {
            if (this.lista_biezaca.Count == 0)
            {
                return;
            }
            if (this.sort_by == "")
            {
                this.sort_by = "szamowienia";
                this.sort_order = "asc";
            }
            if (this.sort_by == "szamowienia")
            {
                if (this.sort_order == "" || this.sort_order == "desc")
                {
                    this.sort_order = "asc";
                    WyswietlListeFormularzy(this.lista_biezaca);
                    this.labelStatusZamowienia.Text = "Status zamówienia ˄";

                    return;
                }
                if (this.sort_order == "asc")
                {
                    this.sort_order = "desc";
                    WyswietlListeFormularzy(this.lista_biezaca);
                    this.labelStatusZamowienia.Text = "Status zamówienia ˅";
                    return;
                }
            }
            else
            {
                reset_napisow();
                this.sort_by = "szamowienia";
                this.sort_order = "asc";
                WyswietlListeFormularzy(this.lista_biezaca);
                this.labelStatusZamowienia.Text = "Status zamówienia ˄";
                return;
            }
        }
        #endregion

        /// <summary>
        /// Shared by every link, including the clear-filter link: the link under the mouse turns
        /// red and goes back to blue on leave.
        /// </summary>
        private void linkStZamNNOtwarty_MouseEnter(object sender, EventArgs e)
        {
            (sender as LinkLabel).LinkColor = System.Drawing.Color.Red;
        }
        private void linkStZamNNOtwarty_MouseLeave(object sender, EventArgs e)
        {
            (sender as LinkLabel).LinkColor = System.Drawing.Color.Blue;
        }

        /// <summary>
        /// Clears every header arrow and the sort so the result keeps the fetch order, fetches with
        /// false as the second argument instead of true, and keeps forms whose id equals the
        /// number. It never reads sender, so the Enter key can call it with null.
        /// </summary>
        private void buttonSzukajWgNumeru_Click(object sender, EventArgs e)
        {
            if (textBoxNr.Text == "") return;
            // Parsing is only a check; text such as "12a", or a number beyond the int range,
            // returns before anything changes.
            try
            {
                int.Parse(textBoxNr.Text);
            }
            catch
            {
                return;
            }
            this.lista_biezaca = new List<subclassimcForm>();
            reset_napisow();
            this.sort_by = "";
            this.sort_order = "";
            this.filtrowanie_wg_kategorii = false;
            this.filtrowanie = 6;
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            classListaZalvero result = this.ZALVERO.GetListaZalvero(Transmisja.Parametry.ImcshopId, false);
            // The text is parsed again inside the predicate, once per form.
            WyswietlListeFormularzyNoFilter(result.lista.FormList.Where(x => x.id == int.Parse(textBoxNr.Text)).ToList()) ;
            PokazKomunikatPobrania(result);
            Cursor.Current = Cursors.Default;
        }

        private void ccb_DropDownClosed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Unchecks every category, clears the combo's tempCheckedState entry for each and restores
        /// the placeholder text; the shown list is not reloaded until the next search. Any
        /// exception is ignored.
        /// </summary>
        private void linkLabelWyczyscFiltr_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < ccb.Items.Count; i++)
                {
                    ccb.SetItemChecked(i, false);
                    ccb.tempCheckedState[i] = false;
                }
            }
            catch
            { }
            ccb.Text = "wszystkie kategorie";
        }
        /// <summary>
        /// Fetches the full list and leaves the category check to WyswietlListeFormularzy; with
        /// none checked every form is shown. The status links keep whatever highlight they had.
        /// </summary>
        private void buttonSzukajWgKategorii_Click(object sender, EventArgs e)
        {
            this.lista_biezaca = new List<subclassimcForm>();

            if (sender.ToString() != "System.Object")
            {
                reset_napisow();
                this.sort_by = "id";
                this.sort_order = "desc";
                this.labelId.Text = "ID ˅";
            }
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            this.filtrowanie = 5;
            this.filtrowanie_wg_kategorii = true;
            classListaZalvero result = this.ZALVERO.GetListaZalvero(Transmisja.Parametry.ImcshopId, true);
            WyswietlListeFormularzy(result.lista.FormList);
            PokazKomunikatPobrania(result);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Enter, character 13, in the number box runs the search.
        /// </summary>
        private void textBoxNr_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                buttonSzukajWgNumeru_Click(null, null);
            }
        }



        // painting thing begin

        public static void BeginControlUpdate(Control control)
        {
            // Sends WM_SETREDRAW with wParam 0 straight to the default window procedure, so the
            // control stops repainting while its rows are replaced; EndControlUpdate must follow,
            // or the panel stays unpainted.
            Message msgSuspendUpdate = Message.Create(control.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);

            NativeWindow window = NativeWindow.FromHandle(control.Handle);
            window.DefWndProc(ref msgSuspendUpdate);
        }

        /// <summary>
        /// Turns redraw back on with wParam 1; since nothing was painted while it was off,
        /// Invalidate and Refresh repaint the control and its new rows at once.
        /// </summary>
        public static void EndControlUpdate(Control control)
        {
            IntPtr wparam = new IntPtr(1);
            Message msgResumeUpdate = Message.Create(control.Handle, WM_SETREDRAW, wparam, IntPtr.Zero);

            NativeWindow window = NativeWindow.FromHandle(control.Handle);
            window.DefWndProc(ref msgResumeUpdate);

            control.Invalidate();
            control.Refresh();
        }

        // painting thing end

        private void WyczyscPozycje()
        {
            // Clear removes the rows from the panel without disposing them, so they are copied out
            // first to keep references for the deferred Dispose.
            Control[] stare = new Control[panelPozycje.Controls.Count];
            panelPozycje.Controls.CopyTo(stare, 0);
            panelPozycje.Controls.Clear();
            // A row can refresh the list from its own click, so the old rows are disposed after that
            // click has ended.
            BeginInvoke(new MethodInvoker(() =>
            {
                foreach (Control stary in stare)
                {
                    stary.Dispose();
                }
            }));
        }


        /// <summary>
        /// Saves the hide-finished setting only when it differs from the stored value, so closing
        /// without a change writes nothing.
        /// </summary>
        private void ZalveroLista_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool save_params = false;
            if (checkBoxHideZakonczone.Checked != Transmisja.Parametry.ZalveroHideFinished)
            {
                save_params = true;
            }

            if (save_params)
            {
                Transmisja.Parametry.ZalveroHideFinished = checkBoxHideZakonczone.Checked;
                Transmisja.Parametry.SaveParameters();
            }
        }

        /// <summary>
        /// Disposes the designer container, which holds the tooltip, then lets the base Form
        /// dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A horizontal split whose top panel, fixed at 72 pixels, holds the three filter tabs and
        /// the clickable column headers; rows go into the bottom panel in Load. Also wires each
        /// link, button and header to its handler, and the Load, FormClosing and FormClosed events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new SplitContainer();
            this.labelPDV = new Label();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.linkStZamNNOtwarty = new LinkLabel();
            this.linkStZamOtwarty = new LinkLabel();
            this.linkPrzedTerminem = new LinkLabel();
            this.linkStZamZatwierdzony = new LinkLabel();
            this.tabPage2 = new TabPage();
            this.label1 = new Label();
            this.buttonSzukajWgKategorii = new Button();
            this.linkLabelWyczyscFiltr = new LinkLabel();
            this.tabPage3 = new TabPage();
            this.label2 = new Label();
            this.textBoxNr = new TextBox();
            this.buttonSzukajWgNumeru = new Button();
            this.button1 = new Button();
            this.labelStatusZamowienia = new Label();
            this.labelStatusFormularza = new Label();
            this.labelOdDo = new Label();
            this.labelNazwa = new Label();
            this.labelId = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.statusStrip1 = new StatusStrip();
            this.checkBoxHideZakonczone = new CheckBox();
            this.ccb = new CheckComboBoxTest.CheckedComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.splitContainer1.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(2, 1);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.labelPDV);
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel1.Controls.Add(this.labelStatusZamowienia);
            this.splitContainer1.Panel1.Controls.Add(this.labelStatusFormularza);
            this.splitContainer1.Panel1.Controls.Add(this.labelOdDo);
            this.splitContainer1.Panel1.Controls.Add(this.labelNazwa);
            this.splitContainer1.Panel1.Controls.Add(this.labelId);
            this.splitContainer1.Panel1MinSize = 20;
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.splitContainer1.Size = new System.Drawing.Size(1181, 682);
            this.splitContainer1.SplitterDistance = 72;
            this.splitContainer1.TabIndex = 61;
            // 
            // labelPDV
            // 
            this.labelPDV.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.labelPDV.AutoSize = true;
            this.labelPDV.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelPDV.Location = new System.Drawing.Point(1063, 0);
            this.labelPDV.Name = "labelPDV";
            this.labelPDV.Size = new System.Drawing.Size(55, 18);
            this.labelPDV.TabIndex = 18;
            this.labelPDV.Text = "label3";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.ItemSize = new System.Drawing.Size(196, 16);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1180, 58);
            this.tabControl1.TabIndex = 18;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tabPage1.Controls.Add(this.linkStZamNNOtwarty);
            this.tabPage1.Controls.Add(this.linkStZamOtwarty);
            this.tabPage1.Controls.Add(this.linkPrzedTerminem);
            this.tabPage1.Controls.Add(this.linkStZamZatwierdzony);
            this.tabPage1.Location = new System.Drawing.Point(4, 20);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1172, 34);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Lista formularzy wg statusu zamówienia";
            // 
            // linkStZamNNOtwarty
            // 
            this.linkStZamNNOtwarty.AutoSize = true;
            this.linkStZamNNOtwarty.BackColor = System.Drawing.Color.PowderBlue;
            this.linkStZamNNOtwarty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkStZamNNOtwarty.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkStZamNNOtwarty.Location = new System.Drawing.Point(6, 8);
            this.linkStZamNNOtwarty.Name = "linkStZamNNOtwarty";
            this.linkStZamNNOtwarty.Size = new System.Drawing.Size(102, 15);
            this.linkStZamNNOtwarty.TabIndex = 11;
            this.linkStZamNNOtwarty.TabStop = true;
            this.linkStZamNNOtwarty.Text = "Nowy - nieotwarty";
            this.linkStZamNNOtwarty.Click += new EventHandler(this.buttonStZamNNOtwarty_Click);
            this.linkStZamNNOtwarty.MouseEnter += new EventHandler(this.linkStZamNNOtwarty_MouseEnter);
            this.linkStZamNNOtwarty.MouseLeave += new EventHandler(this.linkStZamNNOtwarty_MouseLeave);
            // 
            // linkStZamOtwarty
            // 
            this.linkStZamOtwarty.AutoSize = true;
            this.linkStZamOtwarty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkStZamOtwarty.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkStZamOtwarty.Location = new System.Drawing.Point(114, 8);
            this.linkStZamOtwarty.Name = "linkStZamOtwarty";
            this.linkStZamOtwarty.Size = new System.Drawing.Size(47, 15);
            this.linkStZamOtwarty.TabIndex = 12;
            this.linkStZamOtwarty.TabStop = true;
            this.linkStZamOtwarty.Text = "Otwarty";
            this.linkStZamOtwarty.Click += new EventHandler(this.buttonStZamOtwarty_Click);
            this.linkStZamOtwarty.MouseEnter += new EventHandler(this.linkStZamNNOtwarty_MouseEnter);
            this.linkStZamOtwarty.MouseLeave += new EventHandler(this.linkStZamNNOtwarty_MouseLeave);
            // 
            // linkPrzedTerminem
            // 
            this.linkPrzedTerminem.AutoSize = true;
            this.linkPrzedTerminem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkPrzedTerminem.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkPrzedTerminem.Location = new System.Drawing.Point(374, 8);
            this.linkPrzedTerminem.Name = "linkPrzedTerminem";
            this.linkPrzedTerminem.Size = new System.Drawing.Size(154, 15);
            this.linkPrzedTerminem.TabIndex = 14;
            this.linkPrzedTerminem.TabStop = true;
            this.linkPrzedTerminem.Text = "Przed terminem rezerwacji";
            this.linkPrzedTerminem.Click += new EventHandler(this.buttonPrzedTerminem_Click);
            this.linkPrzedTerminem.MouseEnter += new EventHandler(this.linkStZamNNOtwarty_MouseEnter);
            this.linkPrzedTerminem.MouseLeave += new EventHandler(this.linkStZamNNOtwarty_MouseLeave);
            // 
            // linkStZamZatwierdzony
            // 
            this.linkStZamZatwierdzony.AutoSize = true;
            this.linkStZamZatwierdzony.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkStZamZatwierdzony.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkStZamZatwierdzony.Location = new System.Drawing.Point(167, 8);
            this.linkStZamZatwierdzony.Name = "linkStZamZatwierdzony";
            this.linkStZamZatwierdzony.Size = new System.Drawing.Size(202, 15);
            this.linkStZamZatwierdzony.TabIndex = 13;
            this.linkStZamZatwierdzony.TabStop = true;
            this.linkStZamZatwierdzony.Text = "Zatwierdzony - złożone zamówienie";
            this.linkStZamZatwierdzony.Click += new EventHandler(this.buttonStZamZatwierdzony_Click);
            this.linkStZamZatwierdzony.MouseEnter += new EventHandler(this.linkStZamNNOtwarty_MouseEnter);
            this.linkStZamZatwierdzony.MouseLeave += new EventHandler(this.linkStZamNNOtwarty_MouseLeave);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.buttonSzukajWgKategorii);
            this.tabPage2.Controls.Add(this.linkLabelWyczyscFiltr);
            this.tabPage2.Controls.Add(this.ccb);
            this.tabPage2.Location = new System.Drawing.Point(4, 20);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1172, 34);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Lista formularzy wg kategorii";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Wybierz kategorię";
            // 
            // buttonSzukajWgKategorii
            // 
            this.buttonSzukajWgKategorii.Location = new System.Drawing.Point(426, 5);
            this.buttonSzukajWgKategorii.Name = "buttonSzukajWgKategorii";
            this.buttonSzukajWgKategorii.Size = new System.Drawing.Size(59, 23);
            this.buttonSzukajWgKategorii.TabIndex = 16;
            this.buttonSzukajWgKategorii.Text = "szukaj";
            this.buttonSzukajWgKategorii.UseVisualStyleBackColor = true;
            this.buttonSzukajWgKategorii.Click += new EventHandler(this.buttonSzukajWgKategorii_Click);
            // 
            // linkLabelWyczyscFiltr
            // 
            this.linkLabelWyczyscFiltr.AutoSize = true;
            this.linkLabelWyczyscFiltr.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkLabelWyczyscFiltr.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkLabelWyczyscFiltr.Location = new System.Drawing.Point(500, 10);
            this.linkLabelWyczyscFiltr.Name = "linkLabelWyczyscFiltr";
            this.linkLabelWyczyscFiltr.Size = new System.Drawing.Size(59, 12);
            this.linkLabelWyczyscFiltr.TabIndex = 15;
            this.linkLabelWyczyscFiltr.TabStop = true;
            this.linkLabelWyczyscFiltr.Text = "Wyczyść filtr";
            this.linkLabelWyczyscFiltr.Click += new EventHandler(this.linkLabelWyczyscFiltr_Click);
            this.linkLabelWyczyscFiltr.MouseEnter += new EventHandler(this.linkStZamNNOtwarty_MouseEnter);
            this.linkLabelWyczyscFiltr.MouseLeave += new EventHandler(this.linkStZamNNOtwarty_MouseLeave);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Controls.Add(this.textBoxNr);
            this.tabPage3.Controls.Add(this.buttonSzukajWgNumeru);
            this.tabPage3.Controls.Add(this.button1);
            this.tabPage3.Location = new System.Drawing.Point(4, 20);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1172, 34);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Szukaj wg numeru ZALVERO";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Nr";
            // 
            // textBoxNr
            // 
            this.textBoxNr.Location = new System.Drawing.Point(29, 6);
            this.textBoxNr.Name = "textBoxNr";
            this.textBoxNr.Size = new System.Drawing.Size(59, 20);
            this.textBoxNr.TabIndex = 0;
            this.textBoxNr.KeyPress += new KeyPressEventHandler(this.textBoxNr_KeyPress);
            // 
            // buttonSzukajWgNumeru
            // 
            this.buttonSzukajWgNumeru.Location = new System.Drawing.Point(94, 5);
            this.buttonSzukajWgNumeru.Name = "buttonSzukajWgNumeru";
            this.buttonSzukajWgNumeru.Size = new System.Drawing.Size(59, 23);
            this.buttonSzukajWgNumeru.TabIndex = 1;
            this.buttonSzukajWgNumeru.Text = "szukaj";
            this.buttonSzukajWgNumeru.UseVisualStyleBackColor = true;
            this.buttonSzukajWgNumeru.Click += new EventHandler(this.buttonSzukajWgNumeru_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(781, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // labelStatusZamowienia
            // 
            this.labelStatusZamowienia.AutoSize = true;
            this.labelStatusZamowienia.Location = new System.Drawing.Point(753, 56);
            this.labelStatusZamowienia.Name = "labelStatusZamowienia";
            this.labelStatusZamowienia.Size = new System.Drawing.Size(95, 13);
            this.labelStatusZamowienia.TabIndex = 9;
            this.labelStatusZamowienia.Text = "Status zamówienia";
            this.labelStatusZamowienia.Click += new EventHandler(this.labelStatusZamowienia_Click);
            // 
            // labelStatusFormularza
            // 
            this.labelStatusFormularza.AutoSize = true;
            this.labelStatusFormularza.Location = new System.Drawing.Point(605, 56);
            this.labelStatusFormularza.Name = "labelStatusFormularza";
            this.labelStatusFormularza.Size = new System.Drawing.Size(88, 13);
            this.labelStatusFormularza.TabIndex = 8;
            this.labelStatusFormularza.Text = "Status formularza";
            this.labelStatusFormularza.Click += new EventHandler(this.labelStatusFormularza_Click);
            // 
            // labelOdDo
            // 
            this.labelOdDo.AutoSize = true;
            this.labelOdDo.Location = new System.Drawing.Point(404, 56);
            this.labelOdDo.Name = "labelOdDo";
            this.labelOdDo.Size = new System.Drawing.Size(100, 13);
            this.labelOdDo.TabIndex = 7;
            this.labelOdDo.Text = "Zamówienia od - do";
            this.toolTip1.SetToolTip(this.labelOdDo, "UWAGA. Sortowanie jest wg daty terminu zakończenia rezerwacji  ");
            this.labelOdDo.Click += new EventHandler(this.labelOdDo_Click);
            // 
            // labelNazwa
            // 
            this.labelNazwa.AutoSize = true;
            this.labelNazwa.Location = new System.Drawing.Point(61, 56);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Size = new System.Drawing.Size(40, 13);
            this.labelNazwa.TabIndex = 6;
            this.labelNazwa.Text = "Nazwa";
            this.labelNazwa.Click += new EventHandler(this.labelNazwa_Click);
            // 
            // labelId
            // 
            this.labelId.AutoSize = true;
            this.labelId.Location = new System.Drawing.Point(1, 56);
            this.labelId.Name = "labelId";
            this.labelId.Size = new System.Drawing.Size(18, 13);
            this.labelId.TabIndex = 5;
            this.labelId.Text = "ID";
            this.labelId.Click += new EventHandler(this.labelId_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.GripMargin = new Padding(12, 2, 2, 2);
            this.statusStrip1.Location = new System.Drawing.Point(0, 686);
            this.statusStrip1.Margin = new Padding(12, 0, 0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1185, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 62;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // checkBoxHideZakonczone
            // 
            this.checkBoxHideZakonczone.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.checkBoxHideZakonczone.AutoSize = true;
            this.checkBoxHideZakonczone.Location = new System.Drawing.Point(177, 689);
            this.checkBoxHideZakonczone.Margin = new Padding(12, 3, 3, 3);
            this.checkBoxHideZakonczone.Name = "checkBoxHideZakonczone";
            this.checkBoxHideZakonczone.Size = new System.Drawing.Size(226, 17);
            this.checkBoxHideZakonczone.TabIndex = 63;
            this.checkBoxHideZakonczone.Text = "Ukryj formularze o statusie ZAKOŃCZONY";
            this.checkBoxHideZakonczone.UseVisualStyleBackColor = true;
            // 
            // ccb
            // 
            this.ccb.CheckOnClick = true;
            this.ccb.DrawMode = DrawMode.OwnerDrawVariable;
            this.ccb.DropDownHeight = 1;
            this.ccb.FormattingEnabled = true;
            this.ccb.IntegralHeight = false;
            this.ccb.Location = new System.Drawing.Point(100, 6);
            this.ccb.Name = "ccb";
            this.ccb.Size = new System.Drawing.Size(319, 21);
            this.ccb.TabIndex = 0;
            this.ccb.ValueSeparator = ", ";
            this.ccb.DropDownClosed += new EventHandler(this.ccb_DropDownClosed);
            // 
            // ZalveroLista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1185, 708);
            this.Controls.Add(this.checkBoxHideZakonczone);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.splitContainer1);
            this.Name = "ZalveroLista";
            this.Text = "ZalveroLista";
            this.FormClosing += new FormClosingEventHandler(this.ZalveroLista_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.ZalveroLista_FormClosed);
            this.Load += new EventHandler(this.ZalveroLista_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
