/*
 * Builds the Zamawiacz window. InitializeComponent creates every control first, sets them up with
 * layout suspended, and resumes layout at the end. Two helpers give grids the same columns and
 * behaviour: KolumnyGazetek serves the five grids on the gazetki status tabs, and KolumnyOkresow
 * serves the weekly and daily period grids. Dispose releases the components container, which owns
 * the context menus and the tooltip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriceChecker.Okna
{
    public partial class Zamawiacz : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Kolumny tabel gazetek (id, numer, daty, COLI i pozycje z zamówień wobec danych Athos: acoli, apozycje, asent).
        /// </summary>
        private void KolumnyGazetek(DataGridView dgv)
        {
            // Each row holds the column Name, which is also its DataPropertyName and so must match
            // the bound data's column, and the header text. The lookups below go by Name.
            string[,] kolumny = {
                { "id", "id" }, { "numer", "Numer" }, { "data_start", "Od" }, { "data_end", "Do" }, { "rezerwacja_do", "Rezerwacja do" },
                { "data_sent", "Wysłano" }, { "ilecoli", "COLI" }, { "acoli", "COLI Athos" }, { "pozycje", "Pozycje" },
                { "apozycje", "Pozycje Athos" }, { "asent", "Wysłano Athos" } };
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToAddRows = false;
            for (int i = 0; i < kolumny.GetLength(0); i++)
            {
                DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                c.Name = c.DataPropertyName = kolumny[i, 0];
                c.HeaderText = kolumny[i, 1];
                dgv.Columns.Add(c);
            }
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgv.Columns["id"].Visible = false;
            dgv.Columns["data_start"].DefaultCellStyle.Format = dgv.Columns["data_end"].DefaultCellStyle.Format = dgv.Columns["rezerwacja_do"].DefaultCellStyle.Format = "yyyy-MM-dd";
            dgv.Columns["data_sent"].DefaultCellStyle.Format = dgv.Columns["asent"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm";
            dgv.AllowUserToDeleteRows = false;
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // All five gazetki grids share this one menu and double-click handler. The menu must
            // already exist, and InitializeComponent creates it before calling this.
            dgv.ContextMenuStrip = this.contextMenuStripGazetki;
            dgv.Dock = DockStyle.Fill;
            dgv.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewGazetki_CellDoubleClick);
        }

        /// <summary>
        /// Kolumny tabel okresów: id, Od, Do (okres_start, okres_end).
        /// </summary>
        private void KolumnyOkresow(DataGridView dgv, string od, bool pokazDo)
        {
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToAddRows = false;
            // Each triple is Name, DataPropertyName and HeaderText. Only the start header varies:
            // od is "Od" for weekly and "Dzień" for daily. The Names "Od" and "Do" differ from the
            // data fields okres_start and okres_end.
            foreach (string[] k in new[] { new[] { "id", "id", "id" }, new[] { "Od", "okres_start", od }, new[] { "Do", "okres_end", "Do" } })
            {
                DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                c.Name = k[0];
                c.DataPropertyName = k[1];
                c.HeaderText = k[2];
                c.DefaultCellStyle.Format = "yyyy-MM-dd";
                c.Width = 120;
                dgv.Columns.Add(c);
            }
            dgv.Columns["id"].Visible = false;
            // The daily grid passes false, hiding the end column.
            dgv.Columns["Do"].Visible = pokazDo;
            dgv.AllowUserToDeleteRows = false;
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.Dock = DockStyle.Fill;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonExit = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.labelProgress = new Label();
            this.labelPostepPrzetwarzania = new Label();
            this.labelInfoCurrentOkres = new Label();
            this.labelSprawdzStatusy = new Label();
            this.labelSearchMEA = new Label();
            this.textBoxSearchMEA = new TextBox();
            this.pictureBoxSearchMEA = new PictureBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.button5 = new Button();
            this.button6 = new Button();
            this.buttonBaseOnPDF = new Button();
            this.buttonOpenMEA = new Button();
            this.buttonMeaOnline = new Button();
            this.buttonRUproszczone = new Button();
            this.groupBox1 = new GroupBox();
            this.linkLabelProcessNewFiles = new LinkLabel();
            this.linkLabelGetDzienneFromSerwer = new LinkLabel();
            this.linkLabelCheckDirectory = new LinkLabel();
            this.linkLabelCheckOkresyDzienne = new LinkLabel();
            this.linkLabelKonwertujMEA = new LinkLabel();
            this.linkLabelEksportOkresyTygodniowe = new LinkLabel();
            this.linkLabelAutomatTygodniowe = new LinkLabel();
            this.linkLabelGetMeaList = new LinkLabel();
            this.linkLabelSprawdzStatusy = new LinkLabel();
            this.tabControl1 = new TabControl();
            this.tabPageDokumenty = new TabPage();
            this.tabPageTygodniowe = new TabPage();
            this.tabPageDzienne = new TabPage();
            this.tabPageGazetki = new TabPage();
            this.tabControl2 = new TabControl();
            this.tabPageDoWyslania = new TabPage();
            this.tabPageWyslane = new TabPage();
            this.tabPageAktywne = new TabPage();
            this.tabPageArchiwum = new TabPage();
            this.tabPageInne = new TabPage();
            this.dataGridViewZamowienia = new DataGridView();
            this.dataGridView2 = new DataGridView();
            this.dataGridView3 = new DataGridView();
            this.dataGridViewDoWyslania = new DataGridView();
            this.dataGridViewWyslane = new DataGridView();
            this.dataGridViewAktywne = new DataGridView();
            this.dataGridViewArchiwum = new DataGridView();
            this.dataGridViewInne = new DataGridView();
            this.dataGridViewTemp = new DataGridView();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItemDeleteDok = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.kopiujDoSchowkaToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.dodajPozycjeToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStrip2 = new ContextMenuStrip(this.components);
            this.usunZaznaczonyOkresToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripMenuTygodnioweAll = new ToolStripMenuItem();
            this.toolStripMenuTygodnioweSelected = new ToolStripMenuItem();
            this.contextMenuStrip3 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripMenuItemZakonczWiele = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripMenuDzienneAll = new ToolStripMenuItem();
            this.toolStripMenuDzienneSelected = new ToolStripMenuItem();
            this.contextMenuStripGazetki = new ContextMenuStrip(this.components);
            this.toolStripMenuItemDeleteMeaHistory = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripMenuItemKopiujHistorieDoSchowka = new ToolStripMenuItem();
            this.toolStripMenuItemShowMeaLog = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolStripMenuItemPrzedrukEtykiet = new ToolStripMenuItem();
            this.toolStripMenuItemPokazSprzedaz = new ToolStripMenuItem();
            this.zestawienieZaplanowanychDostawWWybranymOkresiePromocjiToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toolStripMenuItemEksport2Excel = new ToolStripMenuItem();
            this.toolStripMenuItemEksportAsInwentura = new ToolStripMenuItem();
            this.toolStripMenuItemSaveAsPDF = new ToolStripMenuItem();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.wygenerujToolStripMenuItem = new ToolStripMenuItem();
            this.toolTip1 = new ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.contextMenuStripGazetki.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1 (pliki okresów: w katalogu / nowe / w bazie)
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.linkLabelCheckDirectory);
            this.groupBox1.Controls.Add(this.linkLabelProcessNewFiles);
            this.groupBox1.Controls.Add(this.linkLabelGetDzienneFromSerwer);
            this.groupBox1.Controls.Add(this.labelProgress);
            this.groupBox1.Controls.Add(this.labelPostepPrzetwarzania);
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Location = new Point(10, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(800, 100);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Pliki z okresami sprzedaży";
            this.label1.Location = new Point(120, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(90, 16);
            this.label1.Text = "W katalogu";
            this.label2.Location = new Point(215, 18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(90, 16);
            this.label2.Text = "Nowe pliki";
            this.label5.Location = new Point(310, 18);
            this.label5.Name = "label5";
            this.label5.Size = new Size(90, 16);
            this.label5.Text = "W bazie";
            this.label11.Location = new Point(10, 38);
            this.label11.Name = "label11";
            this.label11.Size = new Size(105, 20);
            this.label11.Text = "Tygodniowe";
            this.label11.TextAlign = ContentAlignment.MiddleLeft;
            this.label12.Location = new Point(10, 64);
            this.label12.Name = "label12";
            this.label12.Size = new Size(105, 20);
            this.label12.Text = "Dzienne";
            this.label12.TextAlign = ContentAlignment.MiddleLeft;
            this.label3.Location = new Point(120, 38);
            this.label3.Name = "label3";
            this.label4.Location = new Point(215, 38);
            this.label4.Name = "label4";
            this.label6.Location = new Point(310, 38);
            this.label6.Name = "label6";
            this.label8.Location = new Point(120, 64);
            this.label8.Name = "label8";
            this.label9.Location = new Point(215, 64);
            this.label9.Name = "label9";
            this.label10.Location = new Point(310, 64);
            this.label10.Name = "label10";
            foreach (Label l in new[] { this.label3, this.label4, this.label6, this.label8, this.label9, this.label10 })
            {
                l.Size = new Size(90, 20);
                l.TextAlign = ContentAlignment.MiddleCenter;
            }
            this.linkLabelCheckDirectory.AutoSize = true;
            this.linkLabelCheckDirectory.Location = new Point(420, 18);
            this.linkLabelCheckDirectory.Name = "linkLabelCheckDirectory";
            this.linkLabelCheckDirectory.Text = "Sprawdź katalogi";
            this.linkLabelCheckDirectory.Click += new EventHandler(this.linkLabelCheckDirectory_Click);
            this.linkLabelProcessNewFiles.AutoSize = true;
            this.linkLabelProcessNewFiles.Location = new Point(420, 41);
            this.linkLabelProcessNewFiles.Name = "linkLabelProcessNewFiles";
            this.linkLabelProcessNewFiles.Text = "Przetwórz nowe pliki";
            this.linkLabelProcessNewFiles.Visible = false;
            this.linkLabelProcessNewFiles.Click += new EventHandler(this.linkLabelProcessNewFiles_Click);
            this.linkLabelGetDzienneFromSerwer.AutoSize = true;
            this.linkLabelGetDzienneFromSerwer.Location = new Point(420, 66);
            this.linkLabelGetDzienneFromSerwer.Name = "linkLabelGetDzienneFromSerwer";
            this.linkLabelGetDzienneFromSerwer.Text = "Pobierz okresy dzienne z serwera";
            this.linkLabelGetDzienneFromSerwer.Click += new EventHandler(this.linkLabelGetDzienneFromSerwer_Click);
            this.labelProgress.Location = new Point(610, 18);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new Size(180, 20);
            this.labelProgress.Text = "";
            this.labelPostepPrzetwarzania.Location = new Point(610, 40);
            this.labelPostepPrzetwarzania.Name = "labelPostepPrzetwarzania";
            this.labelPostepPrzetwarzania.Size = new Size(180, 20);
            this.button4.Location = new Point(610, 64);
            this.button4.Name = "button4";
            this.button4.Size = new Size(90, 26);
            this.button4.Text = "Przerwij";
            this.button4.Visible = false;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // linki i etykiety nad zakładkami (widok zamówień)
            // 
            this.label7.Location = new Point(820, 10);
            this.label7.Name = "label7";
            this.label7.Size = new Size(10, 10);
            this.label7.Visible = false;
            this.linkLabelGetMeaList.AutoSize = true;
            this.linkLabelGetMeaList.Location = new Point(14, 20);
            this.linkLabelGetMeaList.Name = "linkLabelGetMeaList";
            this.linkLabelGetMeaList.Text = "Pobierz listę gazetek MEA";
            this.linkLabelGetMeaList.Visible = false;
            this.linkLabelGetMeaList.Click += new EventHandler(this.linkLabelGetMeaList_Click);
            this.linkLabelSprawdzStatusy.AutoSize = true;
            this.linkLabelSprawdzStatusy.Location = new Point(200, 20);
            this.linkLabelSprawdzStatusy.Name = "linkLabelSprawdzStatusy";
            this.linkLabelSprawdzStatusy.Text = "Sprawdź statusy gazetek (Athos)";
            this.linkLabelSprawdzStatusy.Visible = false;
            this.linkLabelSprawdzStatusy.Click += new EventHandler(this.linkLabelSprawdzStatusy_Click);
            this.labelSprawdzStatusy.AutoSize = true;
            this.labelSprawdzStatusy.Location = new Point(200, 40);
            this.labelSprawdzStatusy.Name = "labelSprawdzStatusy";
            this.labelSprawdzStatusy.Visible = false;
            this.toolTip1.SetToolTip(this.labelSprawdzStatusy, "Ostatnie sprawdzenie statusów");
            this.labelSearchMEA.AutoSize = true;
            this.labelSearchMEA.Location = new Point(450, 23);
            this.labelSearchMEA.Name = "labelSearchMEA";
            this.labelSearchMEA.Text = "Szukaj:";
            this.labelSearchMEA.Visible = false;
            this.textBoxSearchMEA.Location = new Point(500, 20);
            this.textBoxSearchMEA.Name = "textBoxSearchMEA";
            this.textBoxSearchMEA.Size = new Size(200, 20);
            this.textBoxSearchMEA.Visible = false;
            this.textBoxSearchMEA.KeyDown += new KeyEventHandler(this.textBoxSearchMEA_KeyDown);
            this.pictureBoxSearchMEA.Image = PriceChecker.Properties.Resources.understanding;
            this.pictureBoxSearchMEA.Location = new Point(705, 20);
            this.pictureBoxSearchMEA.Name = "pictureBoxSearchMEA";
            this.pictureBoxSearchMEA.Size = new Size(20, 20);
            this.pictureBoxSearchMEA.Visible = false;
            this.pictureBoxSearchMEA.Click += new EventHandler(this.pictureBoxSearchMEA_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPageDokumenty);
            this.tabControl1.Controls.Add(this.tabPageGazetki);
            this.tabControl1.Controls.Add(this.tabPageTygodniowe);
            this.tabControl1.Controls.Add(this.tabPageDzienne);
            this.tabControl1.Location = new Point(10, 110);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(800, 580);
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.ControlRemoved += new ControlEventHandler(this.tabControl1_ControlRemoved);
            // 
            // tabPageDokumenty: zamówienia i przyciski MEA / REAPPRO
            // 
            this.tabPageDokumenty.Controls.Add(this.dataGridViewZamowienia);
            this.tabPageDokumenty.Controls.Add(this.buttonBaseOnPDF);
            this.tabPageDokumenty.Controls.Add(this.buttonOpenMEA);
            this.tabPageDokumenty.Controls.Add(this.buttonMeaOnline);
            this.tabPageDokumenty.Controls.Add(this.buttonRUproszczone);
            this.tabPageDokumenty.Controls.Add(this.button1);
            this.tabPageDokumenty.Controls.Add(this.button2);
            this.tabPageDokumenty.Controls.Add(this.button3);
            this.tabPageDokumenty.Controls.Add(this.button5);
            this.tabPageDokumenty.Controls.Add(this.button6);
            this.tabPageDokumenty.Location = new Point(4, 22);
            this.tabPageDokumenty.Name = "tabPageDokumenty";
            this.tabPageDokumenty.Size = new Size(792, 554);
            this.tabPageDokumenty.Padding = new Padding(3);
            this.tabPageDokumenty.Text = "Zamówienia";
            this.tabPageDokumenty.UseVisualStyleBackColor = true;
            this.dataGridViewZamowienia.AllowUserToAddRows = false;
            this.dataGridViewZamowienia.AllowUserToDeleteRows = false;
            this.dataGridViewZamowienia.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewZamowienia.AutoGenerateColumns = false;
            foreach (string[] k in new[] { new[] { "IdDok", "IdDok" }, new[] { "opis", "Opis" }, new[] { "data_start", "Utworzono" }, new[] { "data_end", "Realizacja" }, new[] { "nrmea", "Nr MEA" }, new[] { "pozycje", "Pozycje" } })
            {
                DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                c.Name = c.DataPropertyName = k[0];
                c.HeaderText = k[1];
                this.dataGridViewZamowienia.Columns.Add(c);
            }
            this.dataGridViewZamowienia.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewZamowienia.Columns["IdDok"].Visible = false;
            this.dataGridViewZamowienia.Columns["data_start"].DefaultCellStyle.Format = this.dataGridViewZamowienia.Columns["data_end"].DefaultCellStyle.Format = "yyyy-MM-dd";
            this.dataGridViewZamowienia.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewZamowienia.Location = new Point(3, 3);
            this.dataGridViewZamowienia.Name = "dataGridViewZamowienia";
            this.dataGridViewZamowienia.ReadOnly = true;
            this.dataGridViewZamowienia.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewZamowienia.Size = new Size(560, 544);
            foreach (Button b in new[] { this.buttonBaseOnPDF, this.buttonOpenMEA, this.buttonMeaOnline, this.buttonRUproszczone, this.button1, this.button2, this.button3, this.button5, this.button6 })
            {
                b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                b.Size = new Size(215, 45);
                b.UseVisualStyleBackColor = true;
            }
            this.buttonBaseOnPDF.Location = new Point(572, 6);
            this.buttonBaseOnPDF.Name = "buttonBaseOnPDF";
            this.buttonBaseOnPDF.Size = new Size(215, 60);
            this.buttonOpenMEA.Location = new Point(572, 72);
            this.buttonOpenMEA.Name = "buttonOpenMEA";
            this.buttonOpenMEA.Text = "Otwórz tymczasowy plik MEA";
            this.buttonMeaOnline.Location = new Point(572, 123);
            this.buttonMeaOnline.Name = "buttonMeaOnline";
            this.buttonMeaOnline.Text = "MEA online";
            this.buttonMeaOnline.Click += new EventHandler(this.buttonMeaOnline_Click);
            this.buttonRUproszczone.Location = new Point(572, 123);
            this.buttonRUproszczone.Name = "buttonRUproszczone";
            this.buttonRUproszczone.Text = "REAPPRO uproszczone";
            this.buttonRUproszczone.Visible = false;
            this.buttonRUproszczone.Click += new EventHandler(this.buttonRUproszczone_Click);
            this.button1.Location = new Point(572, 174);
            this.button1.Name = "button1";
            this.button1.Visible = false;
            this.button2.Location = new Point(572, 225);
            this.button2.Name = "button2";
            this.button2.Visible = false;
            this.button3.Location = new Point(572, 276);
            this.button3.Name = "button3";
            this.button3.Visible = false;
            this.button5.Location = new Point(572, 327);
            this.button5.Name = "button5";
            this.button5.Visible = false;
            this.button6.Location = new Point(572, 378);
            this.button6.Name = "button6";
            this.button6.Visible = false;
            // 
            // contextMenuStrip1 (zamówienia)
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItemDeleteDok, this.toolStripMenuItem1, this.kopiujDoSchowkaToolStripMenuItem, this.toolStripSeparator1, this.dodajPozycjeToolStripMenuItem });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.toolStripMenuItemDeleteDok.Name = "toolStripMenuItemDeleteDok";
            this.toolStripMenuItemDeleteDok.Text = "Usuń zaznaczone zamówienia";
            this.toolStripMenuItemDeleteDok.Click += new EventHandler(this.toolStripMenuItemDeleteDok_Click);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "Kopiuj zamówienie";
            this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click);
            this.kopiujDoSchowkaToolStripMenuItem.Image = PriceChecker.Properties.Resources.clipboard_copy;
            this.kopiujDoSchowkaToolStripMenuItem.Name = "kopiujDoSchowkaToolStripMenuItem";
            this.kopiujDoSchowkaToolStripMenuItem.Text = "Kopiuj do schowka";
            this.kopiujDoSchowkaToolStripMenuItem.Click += new EventHandler(this.kopiujDoSchowkaToolStripMenuItem_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.dodajPozycjeToolStripMenuItem.Image = PriceChecker.Properties.Resources.ic_add;
            this.dodajPozycjeToolStripMenuItem.Name = "dodajPozycjeToolStripMenuItem";
            this.dodajPozycjeToolStripMenuItem.Text = "Dodaj pozycję do zamówienia";
            this.dodajPozycjeToolStripMenuItem.Click += new EventHandler(this.dodajPozycjeToolStripMenuItem_Click);
            // 
            // tabPageTygodniowe / tabPageDzienne
            // 
            this.tabPageTygodniowe.Controls.Add(this.dataGridView2);
            this.tabPageTygodniowe.Location = new Point(4, 22);
            this.tabPageTygodniowe.Name = "tabPageTygodniowe";
            this.tabPageTygodniowe.Size = new Size(792, 554);
            this.tabPageTygodniowe.Text = "Okresy tygodniowe";
            this.tabPageTygodniowe.UseVisualStyleBackColor = true;
            this.KolumnyOkresow(this.dataGridView2, "Od", true);
            this.dataGridView2.ContextMenuStrip = this.contextMenuStrip2;
            this.dataGridView2.Name = "dataGridView2";
            this.tabPageDzienne.Controls.Add(this.dataGridView3);
            this.tabPageDzienne.Location = new Point(4, 22);
            this.tabPageDzienne.Name = "tabPageDzienne";
            this.tabPageDzienne.Size = new Size(792, 554);
            this.tabPageDzienne.Text = "Okresy dzienne";
            this.tabPageDzienne.UseVisualStyleBackColor = true;
            this.KolumnyOkresow(this.dataGridView3, "Dzień", false);
            this.dataGridView3.ContextMenuStrip = this.contextMenuStrip3;
            this.dataGridView3.Name = "dataGridView3";
            // 
            // contextMenuStrip2 (okresy tygodniowe)
            // 
            this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] { this.usunZaznaczonyOkresToolStripMenuItem, this.toolStripSeparator3, this.toolStripMenuTygodnioweAll, this.toolStripMenuTygodnioweSelected });
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.usunZaznaczonyOkresToolStripMenuItem.Name = "usunZaznaczonyOkresToolStripMenuItem";
            this.usunZaznaczonyOkresToolStripMenuItem.Text = "Usuń zaznaczone okresy";
            this.usunZaznaczonyOkresToolStripMenuItem.Click += new EventHandler(this.usunZaznaczonyOkresToolStripMenuItem_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripMenuTygodnioweAll.Image = PriceChecker.Properties.Resources.excel;
            this.toolStripMenuTygodnioweAll.Name = "toolStripMenuTygodnioweAll";
            this.toolStripMenuTygodnioweAll.Text = "Eksport pozycji wszystkich okresów do Excel";
            this.toolStripMenuTygodnioweAll.Click += new EventHandler(this.toolStripMenuTygodnioweAll_Click);
            this.toolStripMenuTygodnioweSelected.Image = PriceChecker.Properties.Resources.excel;
            this.toolStripMenuTygodnioweSelected.Name = "toolStripMenuTygodnioweSelected";
            this.toolStripMenuTygodnioweSelected.Text = "Eksport pozycji zaznaczonych okresów do Excel";
            this.toolStripMenuTygodnioweSelected.Click += new EventHandler(this.toolStripMenuTygodnioweSelected_Click);
            // 
            // contextMenuStrip3 (okresy dzienne)
            // 
            this.contextMenuStrip3.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem2, this.toolStripSeparator2, this.toolStripMenuItemZakonczWiele, this.toolStripSeparator4, this.toolStripMenuDzienneAll, this.toolStripMenuDzienneSelected });
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "Usuń zaznaczony okres";
            this.toolStripMenuItem2.Click += new EventHandler(this.toolStripMenuItem2_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripMenuItemZakonczWiele.Name = "toolStripMenuItemZakonczWiele";
            this.toolStripMenuItemZakonczWiele.Text = "Usuń wszystkie zaznaczone okresy";
            this.toolStripMenuItemZakonczWiele.Click += new EventHandler(this.toolStripMenuItemZakonczWiele_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripMenuDzienneAll.Image = PriceChecker.Properties.Resources.excel;
            this.toolStripMenuDzienneAll.Name = "toolStripMenuDzienneAll";
            this.toolStripMenuDzienneAll.Text = "Eksport pozycji wszystkich okresów do Excel";
            this.toolStripMenuDzienneAll.Click += new EventHandler(this.toolStripMenuDzienneAll_Click);
            this.toolStripMenuDzienneSelected.Image = PriceChecker.Properties.Resources.excel;
            this.toolStripMenuDzienneSelected.Name = "toolStripMenuDzienneSelected";
            this.toolStripMenuDzienneSelected.Text = "Eksport pozycji zaznaczonych okresów do Excel";
            this.toolStripMenuDzienneSelected.Click += new EventHandler(this.toolStripMenuDzienneSelected_Click);
            // 
            // tabPageGazetki: gazetki MEA według statusu
            // 
            this.tabPageGazetki.Controls.Add(this.tabControl2);
            this.tabPageGazetki.Location = new Point(4, 22);
            this.tabPageGazetki.Name = "tabPageGazetki";
            this.tabPageGazetki.Size = new Size(792, 554);
            this.tabPageGazetki.Text = "Gazetki MEA";
            this.tabPageGazetki.UseVisualStyleBackColor = true;
            this.tabControl2.Controls.Add(this.tabPageDoWyslania);
            this.tabControl2.Controls.Add(this.tabPageWyslane);
            this.tabControl2.Controls.Add(this.tabPageAktywne);
            this.tabControl2.Controls.Add(this.tabPageArchiwum);
            this.tabControl2.Controls.Add(this.tabPageInne);
            this.tabControl2.Dock = DockStyle.Fill;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabPageDoWyslania.Controls.Add(this.dataGridViewDoWyslania);
            this.tabPageDoWyslania.Location = new Point(4, 22);
            this.tabPageDoWyslania.Name = "tabPageDoWyslania";
            this.tabPageDoWyslania.Size = new Size(784, 528);
            this.tabPageDoWyslania.Text = "Do wysłania";
            this.tabPageWyslane.Controls.Add(this.dataGridViewWyslane);
            this.tabPageWyslane.Location = new Point(4, 22);
            this.tabPageWyslane.Name = "tabPageWyslane";
            this.tabPageWyslane.Size = new Size(784, 528);
            this.tabPageWyslane.Text = "Wysłane";
            this.tabPageAktywne.Controls.Add(this.dataGridViewAktywne);
            this.tabPageAktywne.Location = new Point(4, 22);
            this.tabPageAktywne.Name = "tabPageAktywne";
            this.tabPageAktywne.Size = new Size(784, 528);
            this.tabPageAktywne.Text = "Aktywne";
            this.tabPageArchiwum.Controls.Add(this.dataGridViewArchiwum);
            this.tabPageArchiwum.Location = new Point(4, 22);
            this.tabPageArchiwum.Name = "tabPageArchiwum";
            this.tabPageArchiwum.Size = new Size(784, 528);
            this.tabPageArchiwum.Text = "Archiwum";
            this.tabPageInne.Controls.Add(this.dataGridViewInne);
            this.tabPageInne.Location = new Point(4, 22);
            this.tabPageInne.Name = "tabPageInne";
            this.tabPageInne.Size = new Size(784, 528);
            this.tabPageInne.Text = "Inne";
            this.KolumnyGazetek(this.dataGridViewDoWyslania);
            this.dataGridViewDoWyslania.Name = "dataGridViewDoWyslania";
            this.KolumnyGazetek(this.dataGridViewWyslane);
            this.dataGridViewWyslane.Name = "dataGridViewWyslane";
            this.KolumnyGazetek(this.dataGridViewAktywne);
            this.dataGridViewAktywne.Name = "dataGridViewAktywne";
            this.KolumnyGazetek(this.dataGridViewArchiwum);
            this.dataGridViewArchiwum.Name = "dataGridViewArchiwum";
            this.KolumnyGazetek(this.dataGridViewInne);
            this.dataGridViewInne.Name = "dataGridViewInne";
            // 
            // contextMenuStripGazetki
            // 
            this.contextMenuStripGazetki.Items.AddRange(new ToolStripItem[] {
                this.toolStripMenuItemDeleteMeaHistory, this.toolStripSeparator5, this.toolStripMenuItemKopiujHistorieDoSchowka, this.toolStripMenuItemShowMeaLog,
                this.toolStripSeparator6, this.toolStripMenuItemPrzedrukEtykiet, this.toolStripMenuItemPokazSprzedaz, this.zestawienieZaplanowanychDostawWWybranymOkresiePromocjiToolStripMenuItem,
                this.toolStripSeparator7, this.toolStripMenuItemEksport2Excel, this.toolStripMenuItemEksportAsInwentura, this.toolStripMenuItemSaveAsPDF,
                this.toolStripSeparator8, this.wygenerujToolStripMenuItem });
            this.contextMenuStripGazetki.Name = "contextMenuStripGazetki";
            this.toolStripMenuItemDeleteMeaHistory.Name = "toolStripMenuItemDeleteMeaHistory";
            this.toolStripMenuItemDeleteMeaHistory.Text = "Usuń z historii";
            this.toolStripMenuItemDeleteMeaHistory.Click += new EventHandler(this.toolStripMenuItemDeleteMeaHistory_Click);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripMenuItemKopiujHistorieDoSchowka.Image = PriceChecker.Properties.Resources.clipboard_copy;
            this.toolStripMenuItemKopiujHistorieDoSchowka.Name = "toolStripMenuItemKopiujHistorieDoSchowka";
            this.toolStripMenuItemKopiujHistorieDoSchowka.Text = "Kopiuj do schowka";
            this.toolStripMenuItemKopiujHistorieDoSchowka.Click += new EventHandler(this.toolStripMenuItemKopiujHistorieDoSchowka_Click);
            this.toolStripMenuItemShowMeaLog.Name = "toolStripMenuItemShowMeaLog";
            this.toolStripMenuItemShowMeaLog.Text = "Pokaż dziennik MEA";
            this.toolStripMenuItemShowMeaLog.Click += new EventHandler(this.toolStripMenuItemShowMeaLog_Click);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripMenuItemPrzedrukEtykiet.Name = "toolStripMenuItemPrzedrukEtykiet";
            this.toolStripMenuItemPrzedrukEtykiet.Text = "Przedruk etykiet";
            this.toolStripMenuItemPrzedrukEtykiet.Click += new EventHandler(this.toolStripMenuItemPrzedrukEtykiet_Click);
            this.toolStripMenuItemPokazSprzedaz.Name = "toolStripMenuItemPokazSprzedaz";
            this.toolStripMenuItemPokazSprzedaz.Text = "Pokaż sprzedaż";
            this.toolStripMenuItemPokazSprzedaz.Click += new EventHandler(this.toolStripMenuItemPokazSprzedaz_Click);
            this.zestawienieZaplanowanychDostawWWybranymOkresiePromocjiToolStripMenuItem.Name = "zestawienieZaplanowanychDostawWWybranymOkresiePromocjiToolStripMenuItem";
            this.zestawienieZaplanowanychDostawWWybranymOkresiePromocjiToolStripMenuItem.Text = "Zestawienie zaplanowanych dostaw w wybranym okresie promocji";
            this.zestawienieZaplanowanychDostawWWybranymOkresiePromocjiToolStripMenuItem.Click += new EventHandler(this.zestawienieZaplanowanychDostawWWybranymOkresiePromocjiToolStripMenuItem_Click);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripMenuItemEksport2Excel.Image = PriceChecker.Properties.Resources.excel;
            this.toolStripMenuItemEksport2Excel.Name = "toolStripMenuItemEksport2Excel";
            this.toolStripMenuItemEksport2Excel.Text = "Eksport do Excel";
            this.toolStripMenuItemEksport2Excel.Click += new EventHandler(this.toolStripMenuItemEksport2Excel_Click);
            this.toolStripMenuItemEksportAsInwentura.Name = "toolStripMenuItemEksportAsInwentura";
            this.toolStripMenuItemEksportAsInwentura.Text = "Eksport jako inwentura";
            this.toolStripMenuItemSaveAsPDF.Name = "toolStripMenuItemSaveAsPDF";
            this.toolStripMenuItemSaveAsPDF.Text = "Zapisz jako PDF";
            this.toolStripMenuItemSaveAsPDF.Click += new EventHandler(this.toolStripMenuItemSaveAsPDF_Click);
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.wygenerujToolStripMenuItem.Name = "wygenerujToolStripMenuItem";
            this.wygenerujToolStripMenuItem.Text = "Wygeneruj zamówienie";
            this.wygenerujToolStripMenuItem.Click += new EventHandler(this.wygenerujToolStripMenuItem_Click);
            // 
            // dataGridViewTemp (pomocnicza, niewidoczna)
            // 
            this.dataGridViewTemp.Location = new Point(820, 20);
            this.dataGridViewTemp.Name = "dataGridViewTemp";
            this.dataGridViewTemp.Size = new Size(10, 10);
            this.dataGridViewTemp.Visible = false;
            // 
            // prawa kolumna: linki okresów i MEA, Powrót
            // 
            this.linkLabelKonwertujMEA.AutoSize = true;
            this.linkLabelKonwertujMEA.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.linkLabelKonwertujMEA.Location = new Point(820, 135);
            this.linkLabelKonwertujMEA.Name = "linkLabelKonwertujMEA";
            this.linkLabelKonwertujMEA.Text = "Plik tymczasowy MEA";
            this.linkLabelKonwertujMEA.Visible = false;
            this.linkLabelKonwertujMEA.Click += new EventHandler(this.linkLabelKonwertujMEA_Click);
            this.linkLabelCheckOkresyDzienne.AutoSize = true;
            this.linkLabelCheckOkresyDzienne.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.linkLabelCheckOkresyDzienne.Location = new Point(820, 135);
            this.linkLabelCheckOkresyDzienne.Name = "linkLabelCheckOkresyDzienne";
            this.linkLabelCheckOkresyDzienne.Text = "Kontrola okresów dziennych";
            this.linkLabelCheckOkresyDzienne.Visible = false;
            this.linkLabelCheckOkresyDzienne.Click += new EventHandler(this.linkLabelCheckOkresyDzienne_Click);
            this.toolTip1.SetToolTip(this.linkLabelCheckOkresyDzienne, "Uzupełnienie ITM8 pozycji okresów dziennych i dopisanie ich do okresów tygodniowych");
            this.labelInfoCurrentOkres.AutoSize = true;
            this.labelInfoCurrentOkres.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelInfoCurrentOkres.Location = new Point(820, 165);
            this.labelInfoCurrentOkres.Name = "labelInfoCurrentOkres";
            this.linkLabelEksportOkresyTygodniowe.AutoSize = true;
            this.linkLabelEksportOkresyTygodniowe.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.linkLabelEksportOkresyTygodniowe.Location = new Point(820, 260);
            this.linkLabelEksportOkresyTygodniowe.Name = "linkLabelEksportOkresyTygodniowe";
            this.linkLabelEksportOkresyTygodniowe.Text = "Eksport listy okresów tygodniowych";
            this.linkLabelEksportOkresyTygodniowe.Visible = false;
            this.linkLabelEksportOkresyTygodniowe.Click += new EventHandler(this.linkLabelEksportOkresyTygodniowe_Click);
            this.linkLabelAutomatTygodniowe.AutoSize = true;
            this.linkLabelAutomatTygodniowe.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.linkLabelAutomatTygodniowe.Location = new Point(820, 290);
            this.linkLabelAutomatTygodniowe.Name = "linkLabelAutomatTygodniowe";
            this.linkLabelAutomatTygodniowe.Text = "Utwórz okresy tygodniowe z dziennych";
            this.linkLabelAutomatTygodniowe.Visible = false;
            this.linkLabelAutomatTygodniowe.Click += new EventHandler(this.linkLabelAutomatTygodniowe_Click);
            this.toolTip1.SetToolTip(this.linkLabelAutomatTygodniowe, "Zakończone tygodnie, które mają okresy dzienne, a nie mają okresu tygodniowego");
            this.buttonExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonExit.Location = new Point(830, 630);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new Size(150, 50);
            this.buttonExit.Text = "Powrót";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new EventHandler(this.buttonExit_Click);
            // 
            // Zamawiacz
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.linkLabelGetMeaList);
            this.Controls.Add(this.linkLabelSprawdzStatusy);
            this.Controls.Add(this.labelSprawdzStatusy);
            this.Controls.Add(this.labelSearchMEA);
            this.Controls.Add(this.textBoxSearchMEA);
            this.Controls.Add(this.pictureBoxSearchMEA);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.dataGridViewTemp);
            this.Controls.Add(this.linkLabelKonwertujMEA);
            this.Controls.Add(this.linkLabelCheckOkresyDzienne);
            this.Controls.Add(this.labelInfoCurrentOkres);
            this.Controls.Add(this.linkLabelEksportOkresyTygodniowe);
            this.Controls.Add(this.linkLabelAutomatTygodniowe);
            this.Controls.Add(this.buttonExit);
            this.MinimumSize = new Size(900, 600);
            this.Name = "Zamawiacz";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Zamawiacz";
            this.Load += new EventHandler(this.Zamawiacz_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.contextMenuStripGazetki.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
