/*
 * Drives one order window in one of three setups: a weekly and daily sales-periods view (public
 * WidokOkresy, read in Load, so it must be set before the form is shown), a REAPPRO module, or an
 * MEA leaflet module (the constructor's _reapro flag). Load opens the SQLite period connections
 * and offers to purge expired data. It then disposes the tab pages that do not belong to the
 * chosen setup and attaches the click, binding and selection handlers for the ones that stay. The
 * selection handlers show a per-file position count for the periods view and colour mismatched
 * cells for the leaflet grids. AktualizujStatusGazetek sets leaflet status from today's date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExcelDataReader;
using HtmlAgilityPack;
using Newtonsoft.Json;
using PriceChecker.Okna.API;
using Transmisja;

namespace PriceChecker.Okna
{
	public partial class Zamawiacz : System.Windows.Forms.Form
	{
		private System.IO.FileInfo[] pliki;

		private System.IO.FileInfo[] pliki_excel;

		private string[] pliki_katalogu;

		private string[] pliki_katalogu_excel;

		/// <summary>
		/// Together with pliki_nowe2, this list decides in the periods view whether the "process
		/// new files" link is shown: the link is visible when the two lists hold at least one entry
		/// between them.
		/// </summary>
		private System.Collections.Generic.List<string> pliki_nowe = new System.Collections.Generic.List<string>();

		private System.Collections.Generic.List<string> pliki_baza;

		private System.Collections.Generic.List<string> pliki_nowe2 = new System.Collections.Generic.List<string>();

		private System.Collections.Generic.List<string> pliki_baza2;

		private System.Data.DataTable zamowienia;

		private PriceChecker.UserControls.ucProgress ucProgress = new PriceChecker.UserControls.ucProgress();

		/// <summary>
		/// Copied from the constructor argument; Load uses it to choose between REAPPRO and MEA
		/// button texts, handlers and tabs.
		/// </summary>
		private bool reapro;

		/// <summary>
		/// Public so that whoever creates the form can switch it to the periods view; Load reads it
		/// once, so changing it after the form is shown has no effect on the layout.
		/// </summary>
		public bool WidokOkresy = false;

		private bool PrzerwijOkresy = false;

		/// <summary>
		/// When true, DataGridViewWyslane_DataBindingComplete returns at once, so rebinding a
		/// leaflet grid does not recolour it.
		/// </summary>
		private bool IgnorujKolorowaniePrzyBindowaniuDanych = false;

		private System.Data.DataTable OstatniaListaMEA = new System.Data.DataTable();

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button buttonExit;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.Label label4;

		private System.Windows.Forms.DataGridView dataGridViewZamowienia;

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteDok;

		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;

		private System.Windows.Forms.ToolStripMenuItem kopiujDoSchowkaToolStripMenuItem;

		private System.Windows.Forms.GroupBox groupBox1;

		private System.Windows.Forms.Label label6;

		private System.Windows.Forms.Label label5;

		private System.Windows.Forms.Label labelProgress;

		private System.Windows.Forms.Button button3;

		private System.Windows.Forms.Button button2;

		private System.Windows.Forms.Button button1;

		private System.Windows.Forms.Button button4;

		private System.Windows.Forms.ToolStripMenuItem dodajPozycjeToolStripMenuItem;

		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

		private System.Windows.Forms.Button button5;

		private System.Windows.Forms.TabControl tabControl1;

		private System.Windows.Forms.TabPage tabPageDokumenty;

		private System.Windows.Forms.TabPage tabPageTygodniowe;

		private System.Windows.Forms.DataGridView dataGridView2;

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;

		private System.Windows.Forms.ToolStripMenuItem usunZaznaczonyOkresToolStripMenuItem;

		private System.Windows.Forms.Button buttonBaseOnPDF;

		private System.Windows.Forms.Button buttonOpenMEA;

		private System.Windows.Forms.Label label7;

		private System.Windows.Forms.Label label8;

		private System.Windows.Forms.Label label9;

		private System.Windows.Forms.Label label10;

		private System.Windows.Forms.Label label12;

		private System.Windows.Forms.Label label11;

		private System.Windows.Forms.TabPage tabPageDzienne;

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;

		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;

		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZakonczWiele;

		private System.Windows.Forms.ToolTip toolTip1;

		private System.Windows.Forms.LinkLabel linkLabelProcessNewFiles;

		private System.Windows.Forms.LinkLabel linkLabelGetDzienneFromSerwer;

		private System.Windows.Forms.LinkLabel linkLabelCheckDirectory;

		private System.Windows.Forms.Button buttonRUproszczone;

		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

		private System.Windows.Forms.ToolStripMenuItem toolStripMenuTygodnioweAll;

		private System.Windows.Forms.ToolStripMenuItem toolStripMenuTygodnioweSelected;

		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

		private System.Windows.Forms.ToolStripMenuItem toolStripMenuDzienneAll;

		private System.Windows.Forms.ToolStripMenuItem toolStripMenuDzienneSelected;

		private System.Windows.Forms.LinkLabel linkLabelCheckOkresyDzienne;

		private System.Windows.Forms.TabPage tabPageGazetki;

		private System.Windows.Forms.DataGridView dataGridViewWyslane;

		private System.Windows.Forms.TabControl tabControl2;

		private System.Windows.Forms.TabPage tabPageWyslane;

		private System.Windows.Forms.TabPage tabPageAktywne;

		private System.Windows.Forms.TabPage tabPageArchiwum;

		private System.Windows.Forms.DataGridView dataGridViewAktywne;

		private System.Windows.Forms.DataGridView dataGridViewArchiwum;

		private System.Windows.Forms.LinkLabel linkLabelKonwertujMEA;

		private System.Windows.Forms.ContextMenuStrip contextMenuStripGazetki;

		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteMeaHistory;

		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;

		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemKopiujHistorieDoSchowka;

		private System.Windows.Forms.LinkLabel linkLabelEksportOkresyTygodniowe;

		private System.Windows.Forms.LinkLabel linkLabelAutomatTygodniowe;

		private System.Windows.Forms.Label labelPostepPrzetwarzania;

		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEksportAsInwentura;

		private System.Windows.Forms.Button buttonMeaOnline;

		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;

		private System.Windows.Forms.ToolStripMenuItem wygenerujToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEksport2Excel;

		private System.Windows.Forms.DataGridView dataGridViewTemp;

		private System.Windows.Forms.LinkLabel linkLabelGetMeaList;

		private System.Windows.Forms.TabPage tabPageDoWyslania;

		private System.Windows.Forms.DataGridView dataGridViewDoWyslania;

		private System.Windows.Forms.DataGridView dataGridView3;

		private System.Windows.Forms.TabPage tabPageInne;

		private System.Windows.Forms.DataGridView dataGridViewInne;

		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaveAsPDF;

		private System.Windows.Forms.Label labelSearchMEA;

		private System.Windows.Forms.TextBox textBoxSearchMEA;

		private System.Windows.Forms.PictureBox pictureBoxSearchMEA;

		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPrzedrukEtykiet;

		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPokazSprzedaz;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowMeaLog;
        private System.Windows.Forms.ToolStripMenuItem zestawienieZaplanowanychDostawWWybranymOkresiePromocjiToolStripMenuItem;
        private System.Windows.Forms.LinkLabel linkLabelSprawdzStatusy;
        private System.Windows.Forms.Label labelSprawdzStatusy;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label labelInfoCurrentOkres;
        /// <summary>
        /// The mode flag is stored before InitializeComponent, and Load reads it later to rewire
        /// the buttons.
        /// </summary>
        public Zamawiacz(bool _reapro)
		{
			reapro = _reapro;
			InitializeComponent();
        }
        private void Zamawiacz_Load(object sender, EventArgs e)
        {
            // Cleared here; it is filled only by DataGridView2_SelectionChanged, and only in the
            // periods view with ShowOkresyFileDetails on.
            labelInfoCurrentOkres.Text = "";
            dataGridViewZamowienia.RowHeadersVisible = false;
            dataGridView2.RowHeadersVisible = false;
            dataGridView3.RowHeadersVisible = false;
            // DoubleBuffered is a non-public property of DataGridView, so it can only be switched
            // on through reflection; the same call is repeated for each of the eight grids to cut
            // flicker while large tables repaint.
            dataGridViewAktywne.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridViewAktywne, true, null);
            dataGridViewArchiwum.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridViewArchiwum, true, null);
            dataGridViewWyslane.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridViewWyslane, true, null);
            dataGridViewDoWyslania.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridViewDoWyslania, true, null);
            dataGridViewZamowienia.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridViewZamowienia, true, null);
            dataGridView2.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridView2, true, null);
            dataGridView3.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridView3, true, null);
            dataGridViewInne.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridViewInne, true, null);

            // Captures label11's font before any skin is applied, and the captured font is given
            // back to label11 and label12 further down. Those two labels therefore keep the font
            // label11 had at this point, whatever UstawSkin does.
            Font font = label11.Font;
            if (Parametry.UseSkin)
            {
                new Common().UstawSkin(this, Parametry.UseSkin);
            }
            // Chained assignments work from the innermost outwards, so all four labels receive the
            // same colour. One group is light cyan and the other (label8–label12) light green,
            // with black text on both.
            label11.BackColor = (label3.BackColor = (label4.BackColor = (label6.BackColor = Color.LightCyan)));
            label11.ForeColor = (label3.ForeColor = (label4.ForeColor = (label6.ForeColor = Color.Black)));
            label12.BackColor = (label8.BackColor = (label9.BackColor = (label10.BackColor = Color.FromArgb(192, 255, 192))));
            label12.ForeColor = (label8.ForeColor = (label9.ForeColor = (label10.ForeColor = Color.Black)));
            // Copies the form's back colour after the skin call, so the link labels blend with
            // whatever background the skin set.
            linkLabelCheckDirectory.BackColor = (linkLabelProcessNewFiles.BackColor = (linkLabelGetDzienneFromSerwer.BackColor = BackColor));
            label11.Font = (label12.Font = font);
            toolStripMenuItemEksportAsInwentura.Visible = false;
            labelPostepPrzetwarzania.Text = "";
            // Click handlers are attached here and not in the designer, so each button's behaviour
            // depends on the mode. Because Load runs once per form, every handler is added once.
            if (reapro)
            {
                buttonBaseOnPDF.Text = "Dodaj zamówienie na podstawie pliku REAPPRO (PDF lub TXT)";
                buttonOpenMEA.Text = "Otwórz tymczasowy plik REAPPRO";
                buttonOpenMEA.Enabled = true;
                buttonBaseOnPDF.Click += buttonOpenReaproZPlikuPDF;
                buttonOpenMEA.Click += buttonOpenReaproZTymczasowego;
                buttonRUproszczone.Visible = true;
                button1.Text = "Cenniki";
                button1.Visible = true;
                button1.Click += buttonCenniki_Click;
                Text = "Moduł REAPPRO";
            }
            else
            {
                buttonBaseOnPDF.Text = "Dodaj zamówienie na podstawie pliku gazetki MEA (PDF lub XLS)";
                buttonOpenMEA.Enabled = true;
                buttonBaseOnPDF.Click += buttonOpenMeaZPlikuPDF;
                buttonOpenMEA.Click += linkLabelKonwertujMEA_Click;
                Text = "Moduł MEA";
                // The MEA list link appears only when the API key, the secret key and the stored
                // token's PDV are all non-empty. If any one is empty, the link stays hidden.
                ClassApiToken classApiToken = new ClassApiToken();
                classApiToken.Load();
                if (Parametry.APIKey != "" && Parametry.APISKey != "" && classApiToken.PDV != "")
                {
                    linkLabelGetMeaList.Visible = true;
                    linkLabelGetMeaList.Location = new Point(14, 20);
                }
                else
                {
                    linkLabelGetMeaList.Visible = false;
                }
            }
            label8.Text = (label9.Text = (label10.Text = ""));
            label3.Text = (label4.Text = (label6.Text = ""));
            try
            {
                if (Program.SqlConnOkresyDzienne.State != ConnectionState.Open)
                {
                    Program.SqlConnOkresyDzienne.Open();
                }
            }
            catch
            {
            }
            try
            {
                if (Program.SqlConnOkresyTygodniowe.State != ConnectionState.Open)
                {
                    Program.SqlConnOkresyTygodniowe.Open();
                }
            }
            catch
            {
            }
            if (Parametry.OptymalizowanyTrybSQLLite)
            {
                try
                {
                    if (Program.SqlConnOkresyTygodniowe.State == ConnectionState.Open)
                    {
                        var sQLiteCommand = Program.SqlConnOkresyTygodniowe.CreateCommand();
                        sQLiteCommand.CommandText = Program.SqlOptymalizacjaPragmaOkresy;
                        sQLiteCommand.ExecuteNonQuery();
                        sQLiteCommand.Dispose();
                    }
                    if (Program.SqlConnOkresyDzienne.State == ConnectionState.Open)
                    {
                        var sQLiteCommand = Program.SqlConnOkresyDzienne.CreateCommand();
                        sQLiteCommand.CommandText = Program.SqlOptymalizacjaPragmaOkresy;
                        sQLiteCommand.ExecuteNonQuery();
                        sQLiteCommand.Dispose();
                    }
                }
                catch
                {
                }
            }

            // The document purge runs only outside the periods view and only when the retention
            // period is above zero. Setting it to 0 turns the purge off. Nothing is deleted unless
            // the user answers Yes.
            if (!WidokOkresy && Parametry.ZamawiaczPrzechowujDokumentyDni > 0)
            {
                var lista = new Common().IlePrzeterminowanychDokumentowZamawiacz(Parametry.ZamawiaczPrzechowujDokumentyDni);

                if (lista.Count > 0)
                {
                    if (MessageBox2.Show("Przeterminowane zamówienia: " + lista.Count + "\nCzy usunąć przeterminowane zamówienia?", "Komunikat", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        new Common().UsunStareDokumentyZamawiacz(lista);
                        // A COMMIT is sent on the orders connection after the deletion. Its error
                        // is ignored, which covers the SQLite case where no transaction is active.
                        var sQLiteCommand = new System.Data.SQLite.SQLiteCommand("", Program.SqlConnZamawiacz);
                        try
                        {
                            sQLiteCommand.CommandText = "COMMIT";
                            sQLiteCommand.ExecuteNonQuery();
                        }
                        catch
                        {
                        }
                        sQLiteCommand.Dispose();
                    }
                }
            }
            // For the periods view, daily files are computed first. If the user then deletes
            // expired period data, ObliczPlikiDzienne runs again, so the file lists reflect the
            // deletion before the grids are filled below.
            if (WidokOkresy) //Okresy tygodniowe i dzienne
            {
                Text = "Okresy sprzedaży: Tygodniowe i dzienne";
                try
                {
                    ObliczPlikiDzienne();
                }
                catch
                {
                }
                // Same pattern as the document purge: retention above zero, user confirmation,
                // then a COMMIT whose failure is ignored.
                if (Parametry.ZamawiaczPrzechowujOkresyDni > 0)
                {
                    var lista = new Common().IlePrzeterminowanychOkresowZamawiacz(Parametry.ZamawiaczPrzechowujOkresyDni);
                    if (lista.Count > 0 &&
                        MessageBox2.Show("Przeterminowane dane z okresów: " + lista.Count + "\nCzy usunąć przeterminowane dane?", "Komunikat", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        new Common().UsunStareOkresyZamawiacz(lista);
                        var sQLiteCommand = new System.Data.SQLite.SQLiteCommand("", Program.SqlConnZamawiacz);
                        try
                        {
                            sQLiteCommand.CommandText = "COMMIT";
                            sQLiteCommand.ExecuteNonQuery();
                        }
                        catch
                        {
                        }
                        sQLiteCommand.Dispose();
                        try
                        {
                            ObliczPlikiDzienne();
                        }
                        catch
                        {
                        }
                    }
                }
            }
            // Disposing a TabPage removes it from tabControl1, which leaves only the weekly and
            // daily tabs. Looking up those tab names again afterwards would return null.
            if (WidokOkresy) //Okresy tygodniowe i dzienne
            {
                linkLabelSprawdzStatusy.Visible = labelSprawdzStatusy.Visible = false;
                label7.Visible = false;
                tabControl1.TabPages["tabPageDokumenty"].Dispose();
                tabControl1.TabPages["tabPageGazetki"].Dispose();
                linkLabelEksportOkresyTygodniowe.Visible = true;
                linkLabelEksportOkresyTygodniowe.BringToFront();
                WypelnijOkresy();
                WypelnijOkresy2();
                // Runs after both period grids are filled. The new-file lists it and
                // ObliczPlikiDzienne produce are read on the next line to decide whether the link
                // shows.
                ObliczPlikiTygodniowe();
                linkLabelProcessNewFiles.Visible = pliki_nowe.Count + pliki_nowe2.Count > 0;
                WidocznoscKontrolekPlikow(linkLabelProcessNewFiles.Visible);
                linkLabelCheckOkresyDzienne.Visible = new Common().IstniejaOkresyDzienne();
                AktywujAutomat();
                // The info label is placed 16 pixels below the daily-periods link. The handler is
                // called once by hand with tabControl1 as sender, because it ignores its
                // arguments. It is then subscribed to both grids and to tab changes, since the
                // text depends on both the selected tab and the selected row.
                if (Parametry.ShowOkresyFileDetails)
                {
                    labelInfoCurrentOkres.Left = linkLabelCheckOkresyDzienne.Left;
                    labelInfoCurrentOkres.Top = linkLabelCheckOkresyDzienne.Bottom + 16;
                    DataGridView2_SelectionChanged(tabControl1, e: null);
                    dataGridView2.SelectionChanged += DataGridView2_SelectionChanged;
                    dataGridView3.SelectionChanged += DataGridView2_SelectionChanged;
                    tabControl1.SelectedIndexChanged += DataGridView2_SelectionChanged;
                }
            }
            else
            {
                // A last Athos check more than 30 days old turns the label red. For example, a
                // check 31 days ago gives TotalDays of about 31, which is above 30, so red;
                // exactly 30.0 days stays black.
                DateTime meaLastCheck = new Common().MEALastAthosCheck();
                labelSprawdzStatusy.Text = meaLastCheck.ToString("yyyy-MM-dd HH:mm:ss");
                if ((DateTime.Now - meaLastCheck).TotalDays > 30)
                {
                    labelSprawdzStatusy.ForeColor = Color.Red;
                }
                else
                {
                    labelSprawdzStatusy.ForeColor = Color.Black;
                }
                linkLabelSprawdzStatusy.Location = new Point(200, 20);
                labelSprawdzStatusy.Location = new Point(200, 40);
                linkLabelSprawdzStatusy.Visible = labelSprawdzStatusy.Visible = true;
                WypelnijZamowienia();
                labelProgress.Visible = false;
                // rowCount is read but not used by anything that follows in Load.
                int rowCount = dataGridViewZamowienia.RowCount;
                groupBox1.Visible = false;
                label7.Visible = false;
                // The two period tabs are removed in both REAPPRO and MEA mode.
                tabControl1.TabPages["tabPageDzienne"].Dispose();
                tabControl1.TabPages["tabPageTygodniowe"].Dispose();

                // Moving the tab control up by 50 and growing it by 50 keeps its bottom edge where
                // it was. For example, Top 120 with Height 400 (bottom 520) becomes Top 70 with
                // Height 450, still ending at 520. The control fills the space left by the hidden
                // groupBox1.
                tabControl1.Top = tabControl1.Top - 50;
                tabControl1.Height = tabControl1.Height + 50;
                buttonExit.Top = buttonExit.Top - 20;
                linkLabelKonwertujMEA.Top = linkLabelKonwertujMEA.Top - 50;
                linkLabelEksportOkresyTygodniowe.Visible = false;
                // In REAPPRO mode the leaflet tab is disposed as well, so the handlers and grids
                // set up in the else branch are attached only in MEA mode; the MEA online button
                // and the Athos status link are hidden too.
                if (reapro)
                {
                    tabControl1.TabPages["tabPageGazetki"].Dispose();
                    buttonMeaOnline.Visible = linkLabelSprawdzStatusy.Visible = labelSprawdzStatusy.Visible = false;
                }
                else
                {
                    // The five leaflet grids share one DataBindingComplete handler and one
                    // SelectionChanged handler. A column those handlers rely on must therefore
                    // exist in every one of these grids.
                    dataGridViewAktywne.RowHeadersVisible = false;
                    dataGridViewArchiwum.RowHeadersVisible = false;
                    dataGridViewWyslane.RowHeadersVisible = false;
                    dataGridViewInne.RowHeadersVisible = false;
                    dataGridViewDoWyslania.RowHeadersVisible = false;
                    labelSearchMEA.Visible = (textBoxSearchMEA.Visible = (pictureBoxSearchMEA.Visible = true));
                    dataGridViewDoWyslania.DataBindingComplete += DataGridViewWyslane_DataBindingComplete;
                    dataGridViewWyslane.DataBindingComplete += DataGridViewWyslane_DataBindingComplete;
                    dataGridViewInne.DataBindingComplete += DataGridViewWyslane_DataBindingComplete;
                    dataGridViewAktywne.DataBindingComplete += DataGridViewWyslane_DataBindingComplete;
                    dataGridViewArchiwum.DataBindingComplete += DataGridViewWyslane_DataBindingComplete;
                    dataGridViewDoWyslania.SelectionChanged += DataGridViewDoWyslania_SelectionChanged;
                    dataGridViewWyslane.SelectionChanged += DataGridViewDoWyslania_SelectionChanged;
                    dataGridViewInne.SelectionChanged += DataGridViewDoWyslania_SelectionChanged;
                    dataGridViewAktywne.SelectionChanged += DataGridViewDoWyslania_SelectionChanged;
                    dataGridViewArchiwum.SelectionChanged += DataGridViewDoWyslania_SelectionChanged;
                    PokazGazetki();
                    try
                    {
                        // The convert link and the search box are shown only when the leaflet tab
                        // is the one selected when Load ends.
                        linkLabelKonwertujMEA.Visible = tabControl1.SelectedTab == tabPageGazetki;
                    }
                    catch
                    {
                    }
                    try
                    {
                        labelSearchMEA.Visible = (textBoxSearchMEA.Visible = (pictureBoxSearchMEA.Visible = tabControl1.SelectedTab == tabPageGazetki));
                    }
                    catch
                    {
                    }
                }
                // The attached handler is empty, so switching inner tabs currently triggers
                // nothing extra.
                tabControl2.SelectedIndexChanged += TabControl2_SelectedIndexChanged;
            }
            // DoEvents processes pending messages so the form repaints with the normal cursor
            // before Load returns.
            UseWaitCursor = false;
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Ignores sender and e, so it serves as the handler for grid selection changes and for tab
        /// changes alike. It picks "T" on the weekly tab and "D" on the daily tab; on any other
        /// tab, or with more than one row selected, the label is cleared. Otherwise it counts the
        /// rows in pozycje_okresy for the selected file id on that tab's own connection.
        /// </summary>
        private void DataGridView2_SelectionChanged(object sender, EventArgs e)
        {
            string tt = "";
            if (tabControl1.SelectedTab.Name == "tabPageTygodniowe") { tt = "T"; }
            if (tabControl1.SelectedTab.Name == "tabPageDzienne") { tt = "D"; }
            if (tt == "") { labelInfoCurrentOkres.Text = ""; return; }
            System.Data.SQLite.SQLiteCommand sQLiteCommand = null;
            if (tt == "D")
            {
                // When nothing is selected, SelectedRows[0] throws inside the next try. The catch
                // then clears the label instead of showing stale text.
                try { if (dataGridView3.SelectedRows.Count > 1) { labelInfoCurrentOkres.Text = ""; return; } } catch { }
                sQLiteCommand = new System.Data.SQLite.SQLiteCommand(Program.SqlConnOkresyDzienne);
                try
                {
                    sQLiteCommand.CommandText = "SELECT COUNT(id) from pozycje_okresy WHERE IdPlik=@idplik";
                    sQLiteCommand.Parameters.AddWithValue("@idplik", Convert.ToInt32(dataGridView3.SelectedRows[0].Cells["id"].Value));
                    // The daily text shows the row's Od date as yyyy-MM-dd and the count returned
                    // by ExecuteScalar. The weekly branch adds a Do date, because a week is shown
                    // as a range.
                    labelInfoCurrentOkres.Text = "Dzień\r\n" + Convert.ToDateTime(dataGridView3.SelectedRows[0].Cells["Od"].Value).ToString("yyyy-MM-dd") + "\r\npozycje: " + Convert.ToInt32(sQLiteCommand.ExecuteScalar()).ToString();
                }
                catch
                {
                    labelInfoCurrentOkres.Text = "";
                }
            }
            else
            {
                try { if (dataGridView2.SelectedRows.Count > 1) { labelInfoCurrentOkres.Text = ""; return; } } catch { }
                sQLiteCommand = new System.Data.SQLite.SQLiteCommand(Program.SqlConnOkresyTygodniowe);
                sQLiteCommand.CommandText = "SELECT COUNT(id) from pozycje_okresy WHERE IdPlik=@idplik";
                try
                {
                    sQLiteCommand.Parameters.AddWithValue("@idplik", Convert.ToInt32(dataGridView2.SelectedRows[0].Cells["id"].Value));
                    labelInfoCurrentOkres.Text = "Tydzień\r\nOd: " + Convert.ToDateTime(dataGridView2.SelectedRows[0].Cells["Od"].Value).ToString("yyyy-MM-dd") + "\r\nDo: " + Convert.ToDateTime(dataGridView2.SelectedRows[0].Cells["Do"].Value).ToString("yyyy-MM-dd") + "\r\nPozycje: " + Convert.ToInt32(sQLiteCommand.ExecuteScalar()).ToString();
                }
                catch
                {
                    labelInfoCurrentOkres.Text = "";
                }
            }
            // Both branches create the command before any early exit can reach this point, so it
            // is never null here.
            sQLiteCommand.Dispose();
        }

        /// <summary>
        /// Looks only at the first selected row of whichever leaflet grid raised the event, and
        /// sets its selection colours. Cell values are compared as strings: acoli "3" against
        /// ilecoli "4" gives red, and "3" against "3" gives black. An empty acoli or apozycje
        /// leaves that cell's colour untouched. A missing column or a null cell value throws, and
        /// the outer catch ends the method silently.
        /// </summary>
        private void DataGridViewDoWyslania_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView dgw = (DataGridView)sender;
            if (dgw.SelectedRows == null) return;
            if (dgw.SelectedRows.Count == 0) return;
            try
            {
                if (dgw.SelectedRows[0].Cells["acoli"].Value.ToString() != "")
                {
                    if (dgw.SelectedRows[0].Cells["acoli"].Value.ToString() != dgw.SelectedRows[0].Cells["ilecoli"].Value.ToString())
                    {
                        dgw.SelectedRows[0].Cells["acoli"].Style.SelectionForeColor = Color.Red;
                    }
                    else
                    {
                        dgw.SelectedRows[0].Cells["acoli"].Style.SelectionForeColor = Color.Black;
                    }
                }
                if (dgw.SelectedRows[0].Cells["apozycje"].Value.ToString() != "")
                {
                    if (dgw.SelectedRows[0].Cells["apozycje"].Value.ToString() != dgw.SelectedRows[0].Cells["pozycje"].Value.ToString())
                    {
                        dgw.SelectedRows[0].Cells["apozycje"].Style.SelectionForeColor = Color.Red;
                    }
                    else
                    {
                        dgw.SelectedRows[0].Cells["apozycje"].Style.SelectionForeColor = Color.Black;
                    }
                }
                // For asent, red means data_sent is later than asent. Dates that fail to convert
                // are swallowed by the inner catch, so the rest of the method has already run.
                if (dgw.SelectedRows[0].Cells["asent"].Value.ToString() != "")
                {
                    try
                    {
                        DateTime datasent = Convert.ToDateTime(dgw.SelectedRows[0].Cells["data_sent"].Value);
                        DateTime dataprogram = Convert.ToDateTime(dgw.SelectedRows[0].Cells["asent"].Value);
                        if (datasent > dataprogram)
                        {
                            dgw.SelectedRows[0].Cells["asent"].Style.SelectionForeColor = Color.Red;
                        }
                        else
                        {
                            dgw.SelectedRows[0].Cells["asent"].Style.SelectionForeColor = Color.Black;
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // With asent empty, this branch sets the normal ForeColor rather than the
                    // selection colour.
                    dgw.SelectedRows[0].Cells["asent"].Style.ForeColor = Color.Black;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Passes the grid that finished binding to PokolorujTabeleRozniceAthos, unless
        /// IgnorujKolorowaniePrzyBindowaniuDanych is set.
        /// </summary>
        private void DataGridViewWyslane_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (IgnorujKolorowaniePrzyBindowaniuDanych) return;
            PokolorujTabeleRozniceAthos((DataGridView)sender);
        }

        private void TabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets status 2 on leaflets whose data_end is before today, then status 1 on those with
        /// data_start on or before today and data_end after today. A leaflet ending exactly today
        /// matches neither condition and keeps its status, as does one starting after today.
        /// Parameters are cleared between the two statements so the same names can be added again.
        /// If the first UPDATE fails, the catch skips the second.
        /// </summary>
        private void AktualizujStatusGazetek()
        {
            var sQLiteCommand = new System.Data.SQLite.SQLiteCommand("", Program.SqlConnMEA);
            try
            {
                sQLiteCommand.CommandText = "UPDATE gazetki set status=@status WHERE data_end<@data";
                sQLiteCommand.Parameters.AddWithValue("@status", 2);
                sQLiteCommand.Parameters.AddWithValue("@data", DateTime.Today);
                sQLiteCommand.ExecuteNonQuery();
                sQLiteCommand.Parameters.Clear();

                sQLiteCommand.CommandText = "UPDATE gazetki set status=@status WHERE data_start<=@data AND data_end>@data";
                sQLiteCommand.Parameters.AddWithValue("@status", 1);
                sQLiteCommand.Parameters.AddWithValue("@data", DateTime.Today);
                sQLiteCommand.ExecuteNonQuery();
            }
            catch
            {
            }
            sQLiteCommand.Dispose();
        }

    }
}
