/*
 * Builds the main task-selection window. It creates every button, link label, timer, tray icon and
 * status-strip item, groups the buttons into colored panels stacked down a fixed 486x700 dialog,
 * and wires their click, hover and tick events to handlers in other parts of this partial class.
 * Each container's layout is suspended before its children are configured and resumed afterwards,
 * so positions are settled in one pass. The fields at the end hold these controls, plus a few
 * strings and a date that are not assigned here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data.SQLite;
using HtmlAgilityPack;
using System.Drawing.Imaging;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Resources;

namespace Transmisja
{
    public partial class WyborZadania : Form
    {
        /// <summary>
        /// Assigns every control field, so it must run before any handler or load code touches
        /// them. Within each panel the buttons use x slots 2, 158 and 314; panel5 also has a second
        /// row at y 56. A new button therefore needs a free slot, or it will overlap an existing
        /// one. None of the three timers is enabled here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WyborZadania));
            buttonTransmisja = new Button();
            buttonZamowienia = new Button();
            buttonProdukty = new Button();
            buttonExit = new Button();
            buttonEtykiety = new Button();
            labelVersion = new Label();
            buttonInstall = new Button();
            linkLabel4 = new LinkLabel();
            linkLabel1 = new LinkLabel();
            buttonPlanogram = new Button();
            linkLabel2 = new LinkLabel();
            buttonStraty = new Button();
            buttonDodatkowe = new Button();
            buttonDetencja = new Button();
            buttonSettings = new Button();
            buttonPorownanieStanowRzeczywistych = new Button();
            linkLabel3 = new LinkLabel();
            linkLabelMSdriver = new LinkLabel();
            buttonZamawiacz = new Button();
            labelDostepnaNowaWersja = new Label();
            timer1 = new Timer(components);
            linkLabel6 = new LinkLabel();
            linkLabel7 = new LinkLabel();
            buttonKompletacja = new Button();
            buttonListaIncydentow = new Button();
            buttonWykonajKopie = new Button();
            linkLabel8 = new LinkLabel();
            buttonREAPRO = new Button();
            linkLabel9 = new LinkLabel();
            panelKompaktowanie = new Panel();
            labelKompaktowanie = new Label();
            pictureBoxMailing = new PictureBox();
            buttonTest = new Button();
            toolTip1 = new ToolTip(components);
            linkLabel10 = new LinkLabel();
            buttonWarzywa = new Button();
            buttonNotatki = new Button();
            buttonSprawdzanieDLV = new Button();
            buttonBazaDoKolektora = new Button();
            buttonWyszukiwarka = new Button();
            labelNoweMEA = new Label();
            labelTerminWyslaniaMea = new Label();
            buttonZALVERO = new Button();
            panel1 = new Panel();
            linkLabelTopTenBrakDostepnosci = new LinkLabel();
            linkLabelInstrukcjaKalibracji = new LinkLabel();
            linkLabelSpecjalny = new LinkLabel();
            linkLabelStatystykaCadencier = new LinkLabel();
            linkLabelAktualizacjaAndroid = new LinkLabel();
            pictureBoxTrybPracy = new PictureBox();
            linkLabelForum = new LinkLabel();
            labelDemo = new Label();
            linkLabelZmianyPDF = new LinkLabel();
            pictureBoxFB = new PictureBox();
            linkLabel13 = new LinkLabel();
            linkLabel12 = new LinkLabel();
            labelInfo = new Label();
            linkLabelPomocZdalna = new LinkLabel();
            linkLabel11 = new LinkLabel();
            notifyIcon1 = new NotifyIcon(components);
            button2 = new Button();
            buttonOkresy = new Button();
            statusStrip1 = new StatusStrip();
            toolStripDropDownButtonUpload = new ToolStripDropDownButton();
            toolStripStatusMonitorZmian = new ToolStripStatusLabel();
            toolStripStatusMonitorAktualnosci = new ToolStripStatusLabel();
            toolStripDropDownButton1 = new ToolStripDropDownButton();
            toolStripStatusLabelInfo = new ToolStripStatusLabel();
            toolStripStatusLabelTryb = new ToolStripStatusLabel();
            contextMenuStripMonitorZmian = new ContextMenuStrip(components);
            toolStripMenuItemMsOnOff = new ToolStripMenuItem();
            buttonHistoriaCenZakupu = new Button();
            panel2 = new Panel();
            panel3 = new Panel();
            panel4 = new Panel();
            panel5 = new Panel();
            panel6 = new Panel();
            panel7 = new Panel();
            panel8 = new Panel();
            timer2 = new Timer(components);
            notifyIcon2 = new NotifyIcon(components);
            timer3 = new Timer(components);
            panelKompaktowanie.SuspendLayout();
            ((ISupportInitialize)pictureBoxMailing).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)pictureBoxTrybPracy).BeginInit();
            ((ISupportInitialize)pictureBoxFB).BeginInit();
            statusStrip1.SuspendLayout();
            contextMenuStripMonitorZmian.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            panel5.SuspendLayout();
            panel6.SuspendLayout();
            panel7.SuspendLayout();
            panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonTransmisja
            // 
            buttonTransmisja.BackColor = SystemColors.Control;
            buttonTransmisja.FlatAppearance.BorderSize = 0;
            buttonTransmisja.FlatStyle = FlatStyle.System;
            buttonTransmisja.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonTransmisja.ForeColor = SystemColors.ControlText;
            buttonTransmisja.Location = new Point(2, 2);
            buttonTransmisja.Name = "buttonTransmisja";
            buttonTransmisja.Size = new Size(135, 56);
            buttonTransmisja.TabIndex = 0;
            buttonTransmisja.Text = "Aktualizacja bazy towarów";
            toolTip1.SetToolTip(buttonTransmisja, "Aktualizacja danych programu na podstawie przygotowanych plików");
            buttonTransmisja.UseVisualStyleBackColor = true;
            buttonTransmisja.Click += new EventHandler(buttonTransmisja_Click);
            // 
            // buttonZamowienia
            // 
            buttonZamowienia.BackColor = SystemColors.Control;
            buttonZamowienia.FlatAppearance.BorderSize = 0;
            buttonZamowienia.FlatStyle = FlatStyle.System;
            buttonZamowienia.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonZamowienia.ForeColor = SystemColors.ControlText;
            buttonZamowienia.Location = new Point(2, 2);
            buttonZamowienia.Name = "buttonZamowienia";
            buttonZamowienia.Size = new Size(135, 56);
            buttonZamowienia.TabIndex = 0;
            buttonZamowienia.Text = "Zamówienia i Inwentura";
            buttonZamowienia.UseVisualStyleBackColor = true;
            buttonZamowienia.Click += new EventHandler(buttonZamowienia_Click);
            // 
            // buttonProdukty
            // 
            buttonProdukty.BackColor = SystemColors.Control;
            buttonProdukty.FlatAppearance.BorderSize = 0;
            buttonProdukty.FlatStyle = FlatStyle.System;
            buttonProdukty.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonProdukty.ForeColor = SystemColors.ControlText;
            buttonProdukty.Location = new Point(185, 486);
            buttonProdukty.Name = "buttonProdukty";
            buttonProdukty.Size = new Size(42, 24);
            buttonProdukty.TabIndex = 2;
            buttonProdukty.Text = "Informacja o bazie danych";
            buttonProdukty.UseVisualStyleBackColor = true;
            buttonProdukty.Visible = false;
            buttonProdukty.Click += new EventHandler(buttonProdukty_Click);
            // 
            // buttonExit
            // 
            buttonExit.BackColor = SystemColors.Control;
            buttonExit.FlatAppearance.BorderSize = 0;
            buttonExit.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonExit.ForeColor = SystemColors.ControlText;
            buttonExit.Image = PriceChecker.Properties.Resources.ico_shell320028;
            buttonExit.Location = new Point(314, 2);
            buttonExit.Name = "buttonExit";
            buttonExit.Size = new Size(135, 52);
            buttonExit.TabIndex = 2;
            buttonExit.Text = "Wyjście";
            buttonExit.TextImageRelation = TextImageRelation.TextBeforeImage;
            toolTip1.SetToolTip(buttonExit, "Wyjście");
            buttonExit.UseVisualStyleBackColor = true;
            buttonExit.Click += new EventHandler(buttonExit_Click);
            // 
            // buttonEtykiety
            // 
            buttonEtykiety.BackColor = SystemColors.Control;
            buttonEtykiety.FlatAppearance.BorderSize = 0;
            buttonEtykiety.FlatStyle = FlatStyle.System;
            buttonEtykiety.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonEtykiety.ForeColor = SystemColors.ControlText;
            buttonEtykiety.Location = new Point(2, 2);
            buttonEtykiety.Name = "buttonEtykiety";
            buttonEtykiety.Size = new Size(135, 56);
            buttonEtykiety.TabIndex = 0;
            buttonEtykiety.Text = "Etykiety";
            buttonEtykiety.UseVisualStyleBackColor = true;
            buttonEtykiety.Click += new EventHandler(buttonEtykiety_Click);
            // 
            // labelVersion
            // 
            labelVersion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelVersion.AutoSize = true;
            labelVersion.BackColor = Color.White;
            labelVersion.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            labelVersion.ForeColor = Color.Black;
            labelVersion.Location = new Point(3, 161);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new Size(41, 13);
            labelVersion.TabIndex = 5;
            labelVersion.Text = "label1";
            // 
            // buttonInstall
            // 
            buttonInstall.BackColor = SystemColors.Control;
            buttonInstall.FlatAppearance.BorderSize = 0;
            buttonInstall.FlatStyle = FlatStyle.System;
            buttonInstall.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonInstall.ForeColor = SystemColors.ControlText;
            buttonInstall.Location = new Point(314, 2);
            buttonInstall.Name = "buttonInstall";
            buttonInstall.Size = new Size(135, 56);
            buttonInstall.TabIndex = 2;
            buttonInstall.Text = "Instalacja w kolektorze aplikacji E-CADENCIER";
            buttonInstall.UseVisualStyleBackColor = true;
            buttonInstall.Visible = false;
            buttonInstall.Click += new EventHandler(buttonInstall_Click);
            // 
            // linkLabel4
            // 
            linkLabel4.ActiveLinkColor = Color.White;
            linkLabel4.AutoSize = true;
            linkLabel4.BackColor = Color.White;
            linkLabel4.ForeColor = Color.White;
            linkLabel4.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabel4.LinkColor = Color.Blue;
            linkLabel4.Location = new Point(226, 94);
            linkLabel4.Name = "linkLabel4";
            linkLabel4.Size = new Size(53, 13);
            linkLabel4.TabIndex = 16;
            linkLabel4.TabStop = true;
            linkLabel4.Text = "Instrukcja";
            linkLabel4.Visible = false;
            linkLabel4.Click += new EventHandler(linkLabel4_Click);
            linkLabel4.MouseLeave += new EventHandler(link_MouseLeave);
            linkLabel4.MouseHover += new EventHandler(link_MouseHover);
            // 
            // linkLabel1
            // 
            linkLabel1.ActiveLinkColor = Color.White;
            linkLabel1.AutoSize = true;
            linkLabel1.BackColor = Color.White;
            linkLabel1.ForeColor = Color.White;
            linkLabel1.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabel1.LinkColor = Color.Blue;
            linkLabel1.Location = new Point(174, 27);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new Size(72, 13);
            linkLabel1.TabIndex = 18;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "Historia zmian";
            linkLabel1.Click += new EventHandler(linkLabel1_Click);
            linkLabel1.MouseLeave += new EventHandler(link_MouseLeave);
            linkLabel1.MouseHover += new EventHandler(link_MouseHover);
            // 
            // buttonPlanogram
            // 
            buttonPlanogram.BackColor = SystemColors.Control;
            buttonPlanogram.FlatAppearance.BorderSize = 0;
            buttonPlanogram.FlatStyle = FlatStyle.System;
            buttonPlanogram.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonPlanogram.ForeColor = SystemColors.ControlText;
            buttonPlanogram.Location = new Point(158, 2);
            buttonPlanogram.Name = "buttonPlanogram";
            buttonPlanogram.Size = new Size(135, 52);
            buttonPlanogram.TabIndex = 1;
            buttonPlanogram.Text = "Wydruk planogramu";
            buttonPlanogram.UseVisualStyleBackColor = true;
            buttonPlanogram.Click += new EventHandler(buttonPlanogram_Click);
            // 
            // linkLabel2
            // 
            linkLabel2.ActiveLinkColor = Color.White;
            linkLabel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            linkLabel2.AutoSize = true;
            linkLabel2.BackColor = Color.White;
            linkLabel2.ForeColor = Color.Black;
            linkLabel2.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabel2.LinkColor = Color.Blue;
            linkLabel2.Location = new Point(320, 161);
            linkLabel2.Name = "linkLabel2";
            linkLabel2.Size = new Size(161, 13);
            linkLabel2.TabIndex = 22;
            linkLabel2.TabStop = true;
            linkLabel2.Text = "Sprawdź dostępność aktualizacji";
            linkLabel2.Click += new EventHandler(linkLabel2Nowy_Click);
            linkLabel2.MouseLeave += new EventHandler(link_MouseLeave);
            linkLabel2.MouseHover += new EventHandler(link_MouseHover);
            // 
            // buttonStraty
            // 
            buttonStraty.BackColor = SystemColors.Control;
            buttonStraty.FlatAppearance.BorderSize = 0;
            buttonStraty.FlatStyle = FlatStyle.System;
            buttonStraty.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonStraty.ForeColor = SystemColors.ControlText;
            buttonStraty.Location = new Point(158, 2);
            buttonStraty.Name = "buttonStraty";
            buttonStraty.Size = new Size(135, 56);
            buttonStraty.TabIndex = 1;
            buttonStraty.Text = "Lista strat\r\nLista przecen";
            buttonStraty.UseVisualStyleBackColor = true;
            buttonStraty.Click += new EventHandler(buttonStraty_Click);
            // 
            // buttonDodatkowe
            // 
            buttonDodatkowe.BackColor = SystemColors.Control;
            buttonDodatkowe.FlatAppearance.BorderSize = 0;
            buttonDodatkowe.FlatStyle = FlatStyle.System;
            buttonDodatkowe.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonDodatkowe.ForeColor = SystemColors.ControlText;
            buttonDodatkowe.Location = new Point(158, 2);
            buttonDodatkowe.Name = "buttonDodatkowe";
            buttonDodatkowe.Size = new Size(135, 56);
            buttonDodatkowe.TabIndex = 1;
            buttonDodatkowe.Text = "Ilości dodatkowe towarów";
            buttonDodatkowe.UseVisualStyleBackColor = true;
            buttonDodatkowe.Click += new EventHandler(buttonDodatkowe_Click);
            // 
            // buttonDetencja
            // 
            buttonDetencja.BackColor = SystemColors.Control;
            buttonDetencja.FlatAppearance.BorderSize = 0;
            buttonDetencja.FlatStyle = FlatStyle.System;
            buttonDetencja.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonDetencja.ForeColor = SystemColors.ControlText;
            buttonDetencja.Location = new Point(289, 55);
            buttonDetencja.Name = "buttonDetencja";
            buttonDetencja.Size = new Size(33, 29);
            buttonDetencja.TabIndex = 8;
            buttonDetencja.Text = "Detencja";
            buttonDetencja.UseVisualStyleBackColor = true;
            buttonDetencja.Visible = false;
            buttonDetencja.Click += new EventHandler(buttonDetencja_Click);
            // 
            // buttonSettings
            // 
            buttonSettings.BackColor = SystemColors.Control;
            buttonSettings.FlatAppearance.BorderSize = 0;
            buttonSettings.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonSettings.ForeColor = SystemColors.ControlText;
            buttonSettings.Image = PriceChecker.Properties.Resources.ic_settings_kopia2;
            buttonSettings.Location = new Point(2, 2);
            buttonSettings.Name = "buttonSettings";
            buttonSettings.Size = new Size(135, 52);
            buttonSettings.TabIndex = 0;
            buttonSettings.Text = "Ustawienia";
            buttonSettings.TextImageRelation = TextImageRelation.TextBeforeImage;
            toolTip1.SetToolTip(buttonSettings, "Ustawienia programu");
            buttonSettings.UseVisualStyleBackColor = true;
            buttonSettings.Click += new EventHandler(buttonSettings_Click);
            // 
            // buttonPorownanieStanowRzeczywistych
            // 
            buttonPorownanieStanowRzeczywistych.BackColor = SystemColors.Control;
            buttonPorownanieStanowRzeczywistych.FlatAppearance.BorderSize = 0;
            buttonPorownanieStanowRzeczywistych.FlatStyle = FlatStyle.System;
            buttonPorownanieStanowRzeczywistych.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonPorownanieStanowRzeczywistych.ForeColor = SystemColors.ControlText;
            buttonPorownanieStanowRzeczywistych.Location = new Point(314, 2);
            buttonPorownanieStanowRzeczywistych.Name = "buttonPorownanieStanowRzeczywistych";
            buttonPorownanieStanowRzeczywistych.Size = new Size(135, 56);
            buttonPorownanieStanowRzeczywistych.TabIndex = 2;
            buttonPorownanieStanowRzeczywistych.Text = "Porównanie stanów rzeczywistych i teoretycznych wg artykułów";
            buttonPorownanieStanowRzeczywistych.UseVisualStyleBackColor = true;
            buttonPorownanieStanowRzeczywistych.Click += new EventHandler(buttonPorownanieStanowRzeczywistych_Click);
            // 
            // linkLabel3
            // 
            linkLabel3.ActiveLinkColor = Color.White;
            linkLabel3.AutoSize = true;
            linkLabel3.BackColor = Color.White;
            linkLabel3.ForeColor = Color.White;
            linkLabel3.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabel3.LinkColor = Color.Blue;
            linkLabel3.Location = new Point(10, 116);
            linkLabel3.Name = "linkLabel3";
            linkLabel3.Size = new Size(178, 13);
            linkLabel3.TabIndex = 20;
            linkLabel3.TabStop = true;
            linkLabel3.Text = "Instalacja i aktywacja  na kolektorze";
            linkLabel3.Visible = false;
            linkLabel3.Click += new EventHandler(linkLabel3_Click);
            linkLabel3.MouseLeave += new EventHandler(link_MouseLeave);
            linkLabel3.MouseHover += new EventHandler(link_MouseHover);
            // 
            // linkLabelMSdriver
            // 
            linkLabelMSdriver.ActiveLinkColor = Color.White;
            linkLabelMSdriver.AutoSize = true;
            linkLabelMSdriver.BackColor = Color.White;
            linkLabelMSdriver.ForeColor = Color.White;
            linkLabelMSdriver.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabelMSdriver.LinkColor = Color.Blue;
            linkLabelMSdriver.Location = new Point(5, 116);
            linkLabelMSdriver.Name = "linkLabelMSdriver";
            linkLabelMSdriver.Size = new Size(246, 13);
            linkLabelMSdriver.TabIndex = 21;
            linkLabelMSdriver.TabStop = true;
            linkLabelMSdriver.Text = "Oprogramowanie Microsoft dla urządzeń mobilnych";
            linkLabelMSdriver.Visible = false;
            linkLabelMSdriver.Click += new EventHandler(linkLabelMSdriver_Click);
            linkLabelMSdriver.MouseLeave += new EventHandler(link_MouseLeave);
            linkLabelMSdriver.MouseHover += new EventHandler(link_MouseHover);
            // 
            // buttonZamawiacz
            // 
            buttonZamawiacz.BackColor = SystemColors.Control;
            buttonZamawiacz.FlatAppearance.BorderSize = 0;
            buttonZamawiacz.FlatStyle = FlatStyle.System;
            buttonZamawiacz.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonZamawiacz.ForeColor = SystemColors.ControlText;
            buttonZamawiacz.Location = new Point(158, 2);
            buttonZamawiacz.Name = "buttonZamawiacz";
            buttonZamawiacz.Size = new Size(135, 56);
            buttonZamawiacz.TabIndex = 1;
            buttonZamawiacz.Text = "ZAMAWIACZ + MEA";
            buttonZamawiacz.UseVisualStyleBackColor = true;
            buttonZamawiacz.Click += new EventHandler(button1_Click);
            // 
            // labelDostepnaNowaWersja
            // 
            labelDostepnaNowaWersja.Anchor = AnchorStyles.Bottom;
            labelDostepnaNowaWersja.AutoSize = true;
            labelDostepnaNowaWersja.BackColor = Color.White;
            labelDostepnaNowaWersja.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            labelDostepnaNowaWersja.ForeColor = Color.Black;
            labelDostepnaNowaWersja.Location = new Point(162, 161);
            labelDostepnaNowaWersja.Name = "labelDostepnaNowaWersja";
            labelDostepnaNowaWersja.Size = new Size(78, 13);
            labelDostepnaNowaWersja.TabIndex = 17;
            labelDostepnaNowaWersja.Text = "dostęna wersja";
            // 
            // timer1
            // 
            timer1.Interval = 700;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // linkLabel6
            // 
            linkLabel6.ActiveLinkColor = Color.White;
            linkLabel6.AutoSize = true;
            linkLabel6.BackColor = Color.White;
            linkLabel6.ForeColor = Color.White;
            linkLabel6.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabel6.LinkColor = Color.Blue;
            linkLabel6.Location = new Point(443, 94);
            linkLabel6.Name = "linkLabel6";
            linkLabel6.Size = new Size(38, 13);
            linkLabel6.TabIndex = 19;
            linkLabel6.TabStop = true;
            linkLabel6.Text = "E-mail ";
            toolTip1.SetToolTip(linkLabel6, "info@exampleware.example");
            linkLabel6.Click += new EventHandler(linkLabel6_Click);
            linkLabel6.MouseLeave += new EventHandler(link_MouseLeave);
            linkLabel6.MouseHover += new EventHandler(link_MouseHover);
            // 
            // linkLabel7
            // 
            linkLabel7.ActiveLinkColor = Color.White;
            linkLabel7.AutoSize = true;
            linkLabel7.BackColor = Color.White;
            linkLabel7.ForeColor = Color.White;
            linkLabel7.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabel7.LinkColor = Color.Blue;
            linkLabel7.Location = new Point(149, 94);
            linkLabel7.Name = "linkLabel7";
            linkLabel7.Size = new Size(110, 13);
            linkLabel7.TabIndex = 17;
            linkLabel7.TabStop = true;
            linkLabel7.Text = "Instrukcja Zamawiacz";
            linkLabel7.Visible = false;
            linkLabel7.Click += new EventHandler(linkLabel7_Click);
            linkLabel7.MouseLeave += new EventHandler(link_MouseLeave);
            linkLabel7.MouseHover += new EventHandler(link_MouseHover);
            // 
            // buttonKompletacja
            // 
            buttonKompletacja.BackColor = SystemColors.Control;
            buttonKompletacja.FlatAppearance.BorderSize = 0;
            buttonKompletacja.FlatStyle = FlatStyle.System;
            buttonKompletacja.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonKompletacja.ForeColor = SystemColors.ControlText;
            buttonKompletacja.Location = new Point(314, 2);
            buttonKompletacja.Name = "buttonKompletacja";
            buttonKompletacja.Size = new Size(135, 56);
            buttonKompletacja.TabIndex = 2;
            buttonKompletacja.Text = "Kompletacja - uzupełnienie towaru na ekspozycji";
            buttonKompletacja.UseVisualStyleBackColor = true;
            buttonKompletacja.Click += new EventHandler(buttonKompletacja_Click);
            // 
            // buttonListaIncydentow
            // 
            buttonListaIncydentow.BackColor = SystemColors.Control;
            buttonListaIncydentow.FlatAppearance.BorderSize = 0;
            buttonListaIncydentow.FlatStyle = FlatStyle.System;
            buttonListaIncydentow.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonListaIncydentow.ForeColor = SystemColors.ControlText;
            buttonListaIncydentow.Location = new Point(2, 2);
            buttonListaIncydentow.Name = "buttonListaIncydentow";
            buttonListaIncydentow.Size = new Size(135, 52);
            buttonListaIncydentow.TabIndex = 0;
            buttonListaIncydentow.Text = "Lista incydentów";
            buttonListaIncydentow.UseVisualStyleBackColor = true;
            buttonListaIncydentow.Click += new EventHandler(buttonListaIncydentow_Click);
            // 
            // buttonWykonajKopie
            // 
            buttonWykonajKopie.BackColor = SystemColors.Control;
            buttonWykonajKopie.FlatAppearance.BorderSize = 0;
            buttonWykonajKopie.FlatStyle = FlatStyle.System;
            buttonWykonajKopie.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonWykonajKopie.ForeColor = SystemColors.ControlText;
            buttonWykonajKopie.Location = new Point(158, 2);
            buttonWykonajKopie.Name = "buttonWykonajKopie";
            buttonWykonajKopie.Size = new Size(135, 52);
            buttonWykonajKopie.TabIndex = 1;
            buttonWykonajKopie.Text = "Kopia zapasowa";
            toolTip1.SetToolTip(buttonWykonajKopie, "Kopia zapasowa");
            buttonWykonajKopie.UseVisualStyleBackColor = true;
            buttonWykonajKopie.Click += new EventHandler(buttonWykonajKopie_Click);
            // 
            // linkLabel8
            // 
            linkLabel8.ActiveLinkColor = Color.White;
            linkLabel8.AutoSize = true;
            linkLabel8.BackColor = Color.White;
            linkLabel8.ForeColor = Color.White;
            linkLabel8.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabel8.LinkColor = Color.Blue;
            linkLabel8.Location = new Point(269, 128);
            linkLabel8.Name = "linkLabel8";
            linkLabel8.Size = new Size(217, 13);
            linkLabel8.TabIndex = 23;
            linkLabel8.TabStop = true;
            linkLabel8.Text = "Wybrane możliwości programu na kolektorze";
            linkLabel8.Visible = false;
            linkLabel8.Click += new EventHandler(linkLabel8_Click);
            linkLabel8.MouseLeave += new EventHandler(link_MouseLeave);
            linkLabel8.MouseHover += new EventHandler(link_MouseHover);
            // 
            // buttonREAPRO
            // 
            buttonREAPRO.BackColor = SystemColors.Control;
            buttonREAPRO.FlatAppearance.BorderSize = 0;
            buttonREAPRO.FlatStyle = FlatStyle.System;
            buttonREAPRO.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonREAPRO.ForeColor = SystemColors.ControlText;
            buttonREAPRO.Location = new Point(314, 2);
            buttonREAPRO.Name = "buttonREAPRO";
            buttonREAPRO.Size = new Size(135, 56);
            buttonREAPRO.TabIndex = 2;
            buttonREAPRO.Text = "REAPPRO";
            buttonREAPRO.UseVisualStyleBackColor = true;
            buttonREAPRO.Click += new EventHandler(buttonREAPRO_Click);
            // 
            // linkLabel9
            // 
            linkLabel9.ActiveLinkColor = Color.White;
            linkLabel9.AutoSize = true;
            linkLabel9.BackColor = Color.White;
            linkLabel9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            linkLabel9.ForeColor = Color.White;
            linkLabel9.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabel9.LinkColor = Color.Blue;
            linkLabel9.Location = new Point(330, 27);
            linkLabel9.Name = "linkLabel9";
            linkLabel9.Size = new Size(87, 13);
            linkLabel9.TabIndex = 25;
            linkLabel9.TabStop = true;
            linkLabel9.Text = "Instrukcje on-line";
            linkLabel9.Click += new EventHandler(linkLabel9_Click);
            linkLabel9.MouseLeave += new EventHandler(link_MouseLeave);
            linkLabel9.MouseHover += new EventHandler(link_MouseHover);
            // 
            // panelKompaktowanie
            // 
            panelKompaktowanie.BackColor = Color.White;
            panelKompaktowanie.Controls.Add(labelKompaktowanie);
            panelKompaktowanie.Location = new Point(448, 39);
            panelKompaktowanie.Name = "panelKompaktowanie";
            panelKompaktowanie.Size = new Size(30, 24);
            panelKompaktowanie.TabIndex = 26;
            panelKompaktowanie.Visible = false;
            // 
            // labelKompaktowanie
            // 
            labelKompaktowanie.AutoSize = true;
            labelKompaktowanie.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            labelKompaktowanie.Location = new Point(14, 60);
            labelKompaktowanie.Name = "labelKompaktowanie";
            labelKompaktowanie.Size = new Size(268, 19);
            labelKompaktowanie.TabIndex = 0;
            labelKompaktowanie.Text = "Trwa kompaktowanie bazy danych...";
            labelKompaktowanie.TextAlign = ContentAlignment.TopCenter;
            // 
            // pictureBoxMailing
            // 
            pictureBoxMailing.BackColor = Color.White;
            pictureBoxMailing.Location = new Point(453, 497);
            pictureBoxMailing.Name = "pictureBoxMailing";
            pictureBoxMailing.Size = new Size(32, 32);
            pictureBoxMailing.TabIndex = 27;
            pictureBoxMailing.TabStop = false;
            toolTip1.SetToolTip(pictureBoxMailing, "Komunikaty systemowe z serwera Exampleware");
            pictureBoxMailing.Click += new EventHandler(pictureBoxMailing_Click);
            // 
            // buttonTest
            // 
            buttonTest.BackColor = SystemColors.Control;
            buttonTest.FlatAppearance.BorderSize = 0;
            buttonTest.FlatStyle = FlatStyle.System;
            buttonTest.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonTest.ForeColor = SystemColors.ControlText;
            buttonTest.Location = new Point(2, 2);
            buttonTest.Name = "buttonTest";
            buttonTest.Size = new Size(135, 56);
            buttonTest.TabIndex = 0;
            buttonTest.Text = "Szybki skan towaru";
            buttonTest.UseVisualStyleBackColor = false;
            buttonTest.Click += new EventHandler(buttonTest_Click);
            // 
            // linkLabel10
            // 
            linkLabel10.ActiveLinkColor = Color.White;
            linkLabel10.AutoSize = true;
            linkLabel10.BackColor = Color.White;
            linkLabel10.ForeColor = Color.White;
            linkLabel10.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabel10.LinkColor = Color.Blue;
            linkLabel10.Location = new Point(397, 94);
            linkLabel10.Name = "linkLabel10";
            linkLabel10.Size = new Size(40, 13);
            linkLabel10.TabIndex = 28;
            linkLabel10.TabStop = true;
            linkLabel10.Text = "WWW";
            toolTip1.SetToolTip(linkLabel10, "exampleware.example");
            linkLabel10.Click += new EventHandler(linkLabel10_Click);
            linkLabel10.MouseLeave += new EventHandler(link_MouseLeave);
            linkLabel10.MouseHover += new EventHandler(link_MouseHover);
            // 
            // buttonWarzywa
            // 
            buttonWarzywa.BackColor = SystemColors.Control;
            buttonWarzywa.FlatAppearance.BorderSize = 0;
            buttonWarzywa.FlatStyle = FlatStyle.System;
            buttonWarzywa.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonWarzywa.ForeColor = SystemColors.ControlText;
            buttonWarzywa.Location = new Point(2, 56);
            buttonWarzywa.Name = "buttonWarzywa";
            buttonWarzywa.Size = new Size(135, 52);
            buttonWarzywa.TabIndex = 3;
            buttonWarzywa.Text = "WARZYWA - porównanie cen";
            toolTip1.SetToolTip(buttonWarzywa, "Porównanie cen automatycznie aktualizowanych w Mercalysie z plikiem tekstowym zawierajacym zmiany cen");
            buttonWarzywa.UseVisualStyleBackColor = true;
            buttonWarzywa.Click += new EventHandler(buttonWarzywa_Click);
            // 
            // buttonNotatki
            // 
            buttonNotatki.BackColor = SystemColors.Control;
            buttonNotatki.FlatAppearance.BorderSize = 0;
            buttonNotatki.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonNotatki.ForeColor = SystemColors.ControlText;
            buttonNotatki.Image = PriceChecker.Properties.Resources.note;
            buttonNotatki.Location = new Point(314, 2);
            buttonNotatki.Name = "buttonNotatki";
            buttonNotatki.Size = new Size(135, 52);
            buttonNotatki.TabIndex = 2;
            buttonNotatki.Text = "NOTATKI";
            buttonNotatki.TextImageRelation = TextImageRelation.TextBeforeImage;
            toolTip1.SetToolTip(buttonNotatki, "Notatki");
            buttonNotatki.UseVisualStyleBackColor = true;
            buttonNotatki.Click += new EventHandler(buttonNotatki_Click);
            // 
            // buttonSprawdzanieDLV
            // 
            buttonSprawdzanieDLV.BackColor = SystemColors.Control;
            buttonSprawdzanieDLV.FlatAppearance.BorderSize = 0;
            buttonSprawdzanieDLV.FlatStyle = FlatStyle.System;
            buttonSprawdzanieDLV.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonSprawdzanieDLV.ForeColor = SystemColors.ControlText;
            buttonSprawdzanieDLV.Location = new Point(314, 2);
            buttonSprawdzanieDLV.Name = "buttonSprawdzanieDLV";
            buttonSprawdzanieDLV.Size = new Size(135, 52);
            buttonSprawdzanieDLV.TabIndex = 2;
            buttonSprawdzanieDLV.Text = "Sprawdzanie DLV";
            toolTip1.SetToolTip(buttonSprawdzanieDLV, "Wczytaj dokument WZ i sprawdź DLV towarów");
            buttonSprawdzanieDLV.UseVisualStyleBackColor = true;
            buttonSprawdzanieDLV.Click += new EventHandler(buttonSprawdzanieDLV_Click);
            // 
            // buttonBazaDoKolektora
            // 
            buttonBazaDoKolektora.BackColor = SystemColors.Control;
            buttonBazaDoKolektora.FlatAppearance.BorderSize = 0;
            buttonBazaDoKolektora.FlatStyle = FlatStyle.System;
            buttonBazaDoKolektora.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonBazaDoKolektora.ForeColor = SystemColors.ControlText;
            buttonBazaDoKolektora.Location = new Point(158, 2);
            buttonBazaDoKolektora.Name = "buttonBazaDoKolektora";
            buttonBazaDoKolektora.Size = new Size(135, 56);
            buttonBazaDoKolektora.TabIndex = 1;
            buttonBazaDoKolektora.Text = "Przesłanie bazy towarów z TELNOREN do  kolektora";
            toolTip1.SetToolTip(buttonBazaDoKolektora, "Wysłanie do kolektora aktualnej bazy towarów i innych danych");
            buttonBazaDoKolektora.UseVisualStyleBackColor = true;
            buttonBazaDoKolektora.Click += new EventHandler(buttonBazaDoKolektora_Click);
            // 
            // buttonWyszukiwarka
            // 
            buttonWyszukiwarka.BackColor = SystemColors.Control;
            buttonWyszukiwarka.FlatAppearance.BorderSize = 0;
            buttonWyszukiwarka.FlatStyle = FlatStyle.System;
            buttonWyszukiwarka.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonWyszukiwarka.ForeColor = SystemColors.ControlText;
            buttonWyszukiwarka.Location = new Point(158, 56);
            buttonWyszukiwarka.Name = "buttonWyszukiwarka";
            buttonWyszukiwarka.Size = new Size(135, 52);
            buttonWyszukiwarka.TabIndex = 31;
            buttonWyszukiwarka.Text = "Wyszukiwarka towarów";
            toolTip1.SetToolTip(buttonWyszukiwarka, "Wyszukiwanie towarów");
            buttonWyszukiwarka.UseVisualStyleBackColor = true;
            buttonWyszukiwarka.Click += new EventHandler(buttonWyszukiwarka_Click);
            // 
            // labelNoweMEA
            // 
            labelNoweMEA.AutoSize = true;
            labelNoweMEA.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            labelNoweMEA.ForeColor = Color.Red;
            labelNoweMEA.Location = new Point(5, 141);
            labelNoweMEA.Name = "labelNoweMEA";
            labelNoweMEA.Size = new Size(107, 13);
            labelNoweMEA.TabIndex = 78;
            labelNoweMEA.Text = "Nowe MEA online";
            toolTip1.SetToolTip(labelNoweMEA, "Do pobrania dostępne są nowe gazetki MEA");
            labelNoweMEA.Click += new EventHandler(button1_Click);
            // 
            // labelTerminWyslaniaMea
            // 
            labelTerminWyslaniaMea.AutoSize = true;
            labelTerminWyslaniaMea.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            labelTerminWyslaniaMea.ForeColor = Color.Red;
            labelTerminWyslaniaMea.Location = new Point(149, 141);
            labelTerminWyslaniaMea.Name = "labelTerminWyslaniaMea";
            labelTerminWyslaniaMea.Size = new Size(129, 13);
            labelTerminWyslaniaMea.TabIndex = 79;
            labelTerminWyslaniaMea.Text = "Termin wysłania MEA";
            toolTip1.SetToolTip(labelTerminWyslaniaMea, "Dziś upływa termin wysłania niektórych MEA");
            labelTerminWyslaniaMea.Click += new EventHandler(button1_Click);
            // 
            // buttonZALVERO
            // 
            buttonZALVERO.BackColor = SystemColors.Control;
            buttonZALVERO.FlatAppearance.BorderSize = 0;
            buttonZALVERO.FlatStyle = FlatStyle.System;
            buttonZALVERO.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonZALVERO.ForeColor = SystemColors.ControlText;
            buttonZALVERO.Location = new Point(314, 56);
            buttonZALVERO.Name = "buttonZALVERO";
            buttonZALVERO.Size = new Size(135, 52);
            buttonZALVERO.TabIndex = 32;
            buttonZALVERO.Text = "ZALVERO";
            toolTip1.SetToolTip(buttonZALVERO, "Wyszukiwanie towarów");
            buttonZALVERO.UseVisualStyleBackColor = true;
            buttonZALVERO.Click += new EventHandler(buttonZALVERO_Click);
            // 
            // panel1
            // 
            panel1.BackColor = Color.White;
            panel1.Controls.Add(linkLabelTopTenBrakDostepnosci);
            panel1.Controls.Add(linkLabelInstrukcjaKalibracji);
            panel1.Controls.Add(linkLabelSpecjalny);
            panel1.Controls.Add(linkLabelStatystykaCadencier);
            panel1.Controls.Add(linkLabelAktualizacjaAndroid);
            panel1.Controls.Add(labelTerminWyslaniaMea);
            panel1.Controls.Add(pictureBoxTrybPracy);
            panel1.Controls.Add(labelNoweMEA);
            panel1.Controls.Add(linkLabelForum);
            panel1.Controls.Add(labelDemo);
            panel1.Controls.Add(linkLabelZmianyPDF);
            panel1.Controls.Add(pictureBoxFB);
            panel1.Controls.Add(linkLabel10);
            panel1.Controls.Add(linkLabel13);
            panel1.Controls.Add(panelKompaktowanie);
            panel1.Controls.Add(linkLabel12);
            panel1.Controls.Add(linkLabel8);
            panel1.Controls.Add(linkLabel2);
            panel1.Controls.Add(labelInfo);
            panel1.Controls.Add(linkLabel9);
            panel1.Controls.Add(linkLabelPomocZdalna);
            panel1.Controls.Add(linkLabel6);
            panel1.Controls.Add(linkLabel3);
            panel1.Controls.Add(linkLabel11);
            panel1.Controls.Add(labelDostepnaNowaWersja);
            panel1.Controls.Add(linkLabel7);
            panel1.Controls.Add(labelVersion);
            panel1.Controls.Add(linkLabelMSdriver);
            panel1.Controls.Add(linkLabel4);
            panel1.Controls.Add(linkLabel1);
            panel1.Location = new Point(2, 496);
            panel1.Name = "panel1";
            panel1.Size = new Size(486, 178);
            panel1.TabIndex = 29;
            // 
            // linkLabelTopTenBrakDostepnosci
            // 
            linkLabelTopTenBrakDostepnosci.AutoSize = true;
            linkLabelTopTenBrakDostepnosci.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabelTopTenBrakDostepnosci.Location = new Point(325, 66);
            linkLabelTopTenBrakDostepnosci.Name = "linkLabelTopTenBrakDostepnosci";
            linkLabelTopTenBrakDostepnosci.Size = new Size(129, 13);
            linkLabelTopTenBrakDostepnosci.TabIndex = 91;
            linkLabelTopTenBrakDostepnosci.TabStop = true;
            linkLabelTopTenBrakDostepnosci.Text = "Brak dostępności TOP 10";
            linkLabelTopTenBrakDostepnosci.Click += new EventHandler(linkLabelTopTenBrakDostepnosci_Click);
            // 
            // linkLabelInstrukcjaKalibracji
            // 
            linkLabelInstrukcjaKalibracji.ActiveLinkColor = Color.Red;
            linkLabelInstrukcjaKalibracji.AutoSize = true;
            linkLabelInstrukcjaKalibracji.BackColor = Color.Transparent;
            linkLabelInstrukcjaKalibracji.ForeColor = Color.White;
            linkLabelInstrukcjaKalibracji.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabelInstrukcjaKalibracji.LinkColor = Color.Blue;
            linkLabelInstrukcjaKalibracji.Location = new Point(13, 50);
            linkLabelInstrukcjaKalibracji.Name = "linkLabelInstrukcjaKalibracji";
            linkLabelInstrukcjaKalibracji.Size = new Size(196, 13);
            linkLabelInstrukcjaKalibracji.TabIndex = 90;
            linkLabelInstrukcjaKalibracji.TabStop = true;
            linkLabelInstrukcjaKalibracji.Text = "Kalibrowanie drukarki etykiet - instrukcja";
            linkLabelInstrukcjaKalibracji.Click += new EventHandler(linkLabelInstrukcjaKalibracji_Click);
            // 
            // linkLabelSpecjalny
            // 
            linkLabelSpecjalny.ActiveLinkColor = Color.White;
            linkLabelSpecjalny.AutoSize = true;
            linkLabelSpecjalny.BackColor = Color.White;
            linkLabelSpecjalny.ForeColor = Color.White;
            linkLabelSpecjalny.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabelSpecjalny.LinkColor = Color.Blue;
            linkLabelSpecjalny.Location = new Point(3, 116);
            linkLabelSpecjalny.Name = "linkLabelSpecjalny";
            linkLabelSpecjalny.Size = new Size(163, 13);
            linkLabelSpecjalny.TabIndex = 89;
            linkLabelSpecjalny.TabStop = true;
            linkLabelSpecjalny.Text = "Lista promocji towarów z VAT 5%";
            linkLabelSpecjalny.Visible = false;
            linkLabelSpecjalny.Click += new EventHandler(linkLabelSpecjalny_Click);
            // 
            // linkLabelStatystykaCadencier
            // 
            linkLabelStatystykaCadencier.AutoSize = true;
            linkLabelStatystykaCadencier.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabelStatystykaCadencier.Location = new Point(325, 49);
            linkLabelStatystykaCadencier.Name = "linkLabelStatystykaCadencier";
            linkLabelStatystykaCadencier.Size = new Size(121, 13);
            linkLabelStatystykaCadencier.TabIndex = 88;
            linkLabelStatystykaCadencier.TabStop = true;
            linkLabelStatystykaCadencier.Text = "Statystyka CADENCIER";
            linkLabelStatystykaCadencier.Click += new EventHandler(linkLabelStatystykaCadencier_Click);
            // 
            // linkLabelAktualizacjaAndroid
            // 
            linkLabelAktualizacjaAndroid.ActiveLinkColor = Color.White;
            linkLabelAktualizacjaAndroid.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            linkLabelAktualizacjaAndroid.AutoSize = true;
            linkLabelAktualizacjaAndroid.BackColor = Color.White;
            linkLabelAktualizacjaAndroid.ForeColor = Color.Black;
            linkLabelAktualizacjaAndroid.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabelAktualizacjaAndroid.LinkColor = Color.Blue;
            linkLabelAktualizacjaAndroid.Location = new Point(3, 94);
            linkLabelAktualizacjaAndroid.Name = "linkLabelAktualizacjaAndroid";
            linkLabelAktualizacjaAndroid.Size = new Size(118, 13);
            linkLabelAktualizacjaAndroid.TabIndex = 80;
            linkLabelAktualizacjaAndroid.TabStop = true;
            linkLabelAktualizacjaAndroid.Text = "Aplikacja na ANDROID";
            linkLabelAktualizacjaAndroid.Click += new EventHandler(linkLabelAktualizacjaAndroid_Click);
            // 
            // pictureBoxTrybPracy
            // 
            pictureBoxTrybPracy.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            pictureBoxTrybPracy.Image = PriceChecker.Properties.Resources.evbefen;
            pictureBoxTrybPracy.Location = new Point(203, 4);
            pictureBoxTrybPracy.Name = "pictureBoxTrybPracy";
            pictureBoxTrybPracy.Size = new Size(80, 19);
            pictureBoxTrybPracy.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxTrybPracy.TabIndex = 39;
            pictureBoxTrybPracy.TabStop = false;
            // 
            // linkLabelForum
            // 
            linkLabelForum.ActiveLinkColor = Color.White;
            linkLabelForum.AutoSize = true;
            linkLabelForum.BackColor = Color.White;
            linkLabelForum.ForeColor = Color.White;
            linkLabelForum.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabelForum.LinkColor = Color.Blue;
            linkLabelForum.Location = new Point(3, 116);
            linkLabelForum.Name = "linkLabelForum";
            linkLabelForum.Size = new Size(222, 13);
            linkLabelForum.TabIndex = 77;
            linkLabelForum.TabStop = true;
            linkLabelForum.Text = "Forum użytkowników E-MEA i E-CADENCIER";
            linkLabelForum.Visible = false;
            linkLabelForum.Click += new EventHandler(linkLabelForum_Click);
            // 
            // labelDemo
            // 
            labelDemo.AutoSize = true;
            labelDemo.BackColor = Color.Transparent;
            labelDemo.ForeColor = Color.Red;
            labelDemo.Location = new Point(330, 5);
            labelDemo.Name = "labelDemo";
            labelDemo.Size = new Size(117, 13);
            labelDemo.TabIndex = 76;
            labelDemo.Text = "Wersja demonstracyjna";
            // 
            // linkLabelZmianyPDF
            // 
            linkLabelZmianyPDF.ActiveLinkColor = Color.White;
            linkLabelZmianyPDF.AutoSize = true;
            linkLabelZmianyPDF.BackColor = Color.White;
            linkLabelZmianyPDF.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            linkLabelZmianyPDF.ForeColor = Color.White;
            linkLabelZmianyPDF.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabelZmianyPDF.LinkColor = Color.Blue;
            linkLabelZmianyPDF.Location = new Point(252, 27);
            linkLabelZmianyPDF.Name = "linkLabelZmianyPDF";
            linkLabelZmianyPDF.Size = new Size(63, 13);
            linkLabelZmianyPDF.TabIndex = 75;
            linkLabelZmianyPDF.TabStop = true;
            linkLabelZmianyPDF.Text = "Opisy zmian";
            linkLabelZmianyPDF.Click += new EventHandler(linkLabelZmianyPDF_Click);
            linkLabelZmianyPDF.MouseLeave += new EventHandler(link_MouseLeave);
            linkLabelZmianyPDF.MouseHover += new EventHandler(link_MouseHover);
            // 
            // pictureBoxFB
            // 
            pictureBoxFB.Image = PriceChecker.Properties.Resources.facebook;
            pictureBoxFB.Location = new Point(449, 82);
            pictureBoxFB.Name = "pictureBoxFB";
            pictureBoxFB.Size = new Size(32, 32);
            pictureBoxFB.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxFB.TabIndex = 73;
            pictureBoxFB.TabStop = false;
            pictureBoxFB.Visible = false;
            pictureBoxFB.Click += new EventHandler(pictureBoxFB_Click);
            // 
            // linkLabel13
            // 
            linkLabel13.ActiveLinkColor = Color.White;
            linkLabel13.AutoSize = true;
            linkLabel13.BackColor = Color.White;
            linkLabel13.ForeColor = Color.White;
            linkLabel13.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabel13.LinkColor = Color.Blue;
            linkLabel13.Location = new Point(13, 27);
            linkLabel13.Name = "linkLabel13";
            linkLabel13.Size = new Size(130, 13);
            linkLabel13.TabIndex = 31;
            linkLabel13.TabStop = true;
            linkLabel13.Text = "E-MEA - podstawowy opis";
            linkLabel13.Click += new EventHandler(linkLabel13_Click);
            linkLabel13.MouseLeave += new EventHandler(link_MouseLeave);
            linkLabel13.MouseHover += new EventHandler(link_MouseHover);
            // 
            // linkLabel12
            // 
            linkLabel12.ActiveLinkColor = Color.White;
            linkLabel12.AutoSize = true;
            linkLabel12.BackColor = Color.White;
            linkLabel12.ForeColor = Color.White;
            linkLabel12.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabel12.LinkColor = Color.Blue;
            linkLabel12.Location = new Point(269, 151);
            linkLabel12.Name = "linkLabel12";
            linkLabel12.Size = new Size(118, 13);
            linkLabel12.TabIndex = 30;
            linkLabel12.TabStop = true;
            linkLabel12.Text = "Nowa metoda transmisji";
            linkLabel12.Visible = false;
            linkLabel12.Click += new EventHandler(linkLabel12_Click);
            linkLabel12.MouseLeave += new EventHandler(link_MouseLeave);
            linkLabel12.MouseHover += new EventHandler(link_MouseHover);
            // 
            // labelInfo
            // 
            labelInfo.AutoSize = true;
            labelInfo.BackColor = Color.White;
            labelInfo.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            labelInfo.ForeColor = Color.Black;
            labelInfo.Location = new Point(5, 4);
            labelInfo.Name = "labelInfo";
            labelInfo.Size = new Size(57, 13);
            labelInfo.TabIndex = 29;
            labelInfo.Text = "labelInfo";
            // 
            // linkLabelPomocZdalna
            // 
            linkLabelPomocZdalna.ActiveLinkColor = Color.White;
            linkLabelPomocZdalna.AutoSize = true;
            linkLabelPomocZdalna.BackColor = Color.White;
            linkLabelPomocZdalna.ForeColor = Color.White;
            linkLabelPomocZdalna.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabelPomocZdalna.LinkColor = Color.Blue;
            linkLabelPomocZdalna.Location = new Point(316, 94);
            linkLabelPomocZdalna.Name = "linkLabelPomocZdalna";
            linkLabelPomocZdalna.Size = new Size(74, 13);
            linkLabelPomocZdalna.TabIndex = 27;
            linkLabelPomocZdalna.TabStop = true;
            linkLabelPomocZdalna.Text = "Pomoc zdalna";
            linkLabelPomocZdalna.Click += new EventHandler(linkLabelAnyDesk_Click);
            linkLabelPomocZdalna.MouseLeave += new EventHandler(link_MouseLeave);
            linkLabelPomocZdalna.MouseHover += new EventHandler(link_MouseHover);
            // 
            // linkLabel11
            // 
            linkLabel11.ActiveLinkColor = Color.White;
            linkLabel11.AutoSize = true;
            linkLabel11.BackColor = Color.White;
            linkLabel11.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            linkLabel11.ForeColor = Color.White;
            linkLabel11.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabel11.LinkColor = Color.Blue;
            linkLabel11.Location = new Point(291, 115);
            linkLabel11.Name = "linkLabel11";
            linkLabel11.Size = new Size(114, 13);
            linkLabel11.TabIndex = 26;
            linkLabel11.TabStop = true;
            linkLabel11.Text = "Instrukcje video !!!";
            linkLabel11.Visible = false;
            linkLabel11.Click += new EventHandler(linkLabel11_Click);
            linkLabel11.MouseLeave += new EventHandler(link_MouseLeave);
            linkLabel11.MouseHover += new EventHandler(link_MouseHover);
            // 
            // notifyIcon1
            // 
            notifyIcon1.Text = "notifyIcon1";
            notifyIcon1.Visible = true;
            // 
            // button2
            // 
            button2.Location = new Point(299, 2);
            button2.Name = "button2";
            button2.Size = new Size(19, 48);
            button2.TabIndex = 30;
            button2.Text = "TEST";
            button2.UseVisualStyleBackColor = true;
            button2.Visible = false;
            button2.Click += new EventHandler(button2_Click_3);
            // 
            // buttonOkresy
            // 
            buttonOkresy.BackColor = SystemColors.Control;
            buttonOkresy.FlatAppearance.BorderSize = 0;
            buttonOkresy.FlatStyle = FlatStyle.System;
            buttonOkresy.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonOkresy.ForeColor = SystemColors.ControlText;
            buttonOkresy.Location = new Point(2, 2);
            buttonOkresy.Name = "buttonOkresy";
            buttonOkresy.Size = new Size(135, 52);
            buttonOkresy.TabIndex = 0;
            buttonOkresy.Text = "OKRESY DZIENNE I TYGODNIOWE";
            buttonOkresy.UseVisualStyleBackColor = true;
            buttonOkresy.Click += new EventHandler(buttonOkresy_Click);
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] {
                toolStripDropDownButtonUpload,
                toolStripStatusMonitorZmian,
                toolStripStatusMonitorAktualnosci,
                toolStripDropDownButton1,
                toolStripStatusLabelInfo,
                toolStripStatusLabelTryb});
            statusStrip1.Location = new Point(0, 676);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(486, 24);
            statusStrip1.TabIndex = 31;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripDropDownButtonUpload
            // 
            toolStripDropDownButtonUpload.AutoSize = false;
            toolStripDropDownButtonUpload.BackgroundImageLayout = ImageLayout.Stretch;
            toolStripDropDownButtonUpload.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripDropDownButtonUpload.Image = PriceChecker.Properties.Resources.upload;
            toolStripDropDownButtonUpload.ImageTransparentColor = Color.Magenta;
            toolStripDropDownButtonUpload.Margin = new Padding(0);
            toolStripDropDownButtonUpload.Name = "toolStripDropDownButtonUpload";
            toolStripDropDownButtonUpload.ShowDropDownArrow = false;
            toolStripDropDownButtonUpload.Size = new Size(22, 24);
            toolStripDropDownButtonUpload.ToolTipText = "Wyślij dane do repozytorium ONLINE";
            toolStripDropDownButtonUpload.Click += new EventHandler(toolStripDropDownButtonUpload_Click);
            // 
            // toolStripStatusMonitorZmian
            // 
            toolStripStatusMonitorZmian.BorderSides = ToolStripStatusLabelBorderSides.All;
            toolStripStatusMonitorZmian.DoubleClickEnabled = true;
            toolStripStatusMonitorZmian.Name = "toolStripStatusMonitorZmian";
            toolStripStatusMonitorZmian.Size = new Size(50, 19);
            toolStripStatusMonitorZmian.Text = "monito";
            toolStripStatusMonitorZmian.Click += new EventHandler(toolStripStatusMonitorZmian_Click);
            toolStripStatusMonitorZmian.DoubleClick += new EventHandler(toolStripStatusMonitorZmian_DoubleClick);
            toolStripStatusMonitorZmian.MouseUp += new MouseEventHandler(toolStripStatusMonitorZmian_MouseUp);
            // 
            // toolStripStatusMonitorAktualnosci
            // 
            toolStripStatusMonitorAktualnosci.BorderSides = ToolStripStatusLabelBorderSides.All;
            toolStripStatusMonitorAktualnosci.DoubleClickEnabled = true;
            toolStripStatusMonitorAktualnosci.Name = "toolStripStatusMonitorAktualnosci";
            toolStripStatusMonitorAktualnosci.Size = new Size(27, 19);
            toolStripStatusMonitorAktualnosci.Text = "akt";
            toolStripStatusMonitorAktualnosci.DoubleClick += new EventHandler(toolStripStatusMonitorAktualnosci_DoubleClick);
            // 
            // toolStripDropDownButton1
            // 
            toolStripDropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripDropDownButton1.Image = ((Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            toolStripDropDownButton1.ShowDropDownArrow = false;
            toolStripDropDownButton1.Size = new Size(39, 22);
            toolStripDropDownButton1.Text = "Reset";
            toolStripDropDownButton1.Visible = false;
            toolStripDropDownButton1.Click += new EventHandler(toolStripDropDownButton1_Click);
            // 
            // toolStripStatusLabelInfo
            // 
            toolStripStatusLabelInfo.Name = "toolStripStatusLabelInfo";
            toolStripStatusLabelInfo.Size = new Size(118, 19);
            toolStripStatusLabelInfo.Text = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabelTryb
            // 
            toolStripStatusLabelTryb.AutoSize = false;
            toolStripStatusLabelTryb.BackgroundImage = PriceChecker.Properties.Resources.evbefen;
            toolStripStatusLabelTryb.BackgroundImageLayout = ImageLayout.Stretch;
            toolStripStatusLabelTryb.Name = "toolStripStatusLabelTryb";
            toolStripStatusLabelTryb.Size = new Size(80, 19);
            toolStripStatusLabelTryb.Visible = false;
            // 
            // contextMenuStripMonitorZmian
            // 
            contextMenuStripMonitorZmian.Items.AddRange(new ToolStripItem[] {
                toolStripMenuItemMsOnOff});
            contextMenuStripMonitorZmian.Name = "contextMenuStripMonitorZmian";
            contextMenuStripMonitorZmian.Size = new Size(181, 26);
            // 
            // toolStripMenuItemMsOnOff
            // 
            toolStripMenuItemMsOnOff.Name = "toolStripMenuItemMsOnOff";
            toolStripMenuItemMsOnOff.Size = new Size(180, 22);
            toolStripMenuItemMsOnOff.Text = "toolStripMenuItem1";
            toolStripMenuItemMsOnOff.Click += new EventHandler(toolStripMenuItemMsOnOff_Click);
            // 
            // buttonHistoriaCenZakupu
            // 
            buttonHistoriaCenZakupu.BackColor = SystemColors.Control;
            buttonHistoriaCenZakupu.FlatAppearance.BorderSize = 0;
            buttonHistoriaCenZakupu.FlatStyle = FlatStyle.System;
            buttonHistoriaCenZakupu.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            buttonHistoriaCenZakupu.ForeColor = SystemColors.ControlText;
            buttonHistoriaCenZakupu.Location = new Point(158, 2);
            buttonHistoriaCenZakupu.Name = "buttonHistoriaCenZakupu";
            buttonHistoriaCenZakupu.Size = new Size(135, 52);
            buttonHistoriaCenZakupu.TabIndex = 1;
            buttonHistoriaCenZakupu.Text = "Historia dostaw";
            buttonHistoriaCenZakupu.UseVisualStyleBackColor = true;
            buttonHistoriaCenZakupu.Click += new EventHandler(buttonHistoriaCenZakupu_Click);
            // 
            // panel2
            // 
            panel2.BackColor = Color.GreenYellow;
            panel2.Controls.Add(buttonTransmisja);
            panel2.Controls.Add(buttonBazaDoKolektora);
            panel2.Controls.Add(buttonInstall);
            panel2.Location = new Point(16, 2);
            panel2.Name = "panel2";
            panel2.Size = new Size(454, 60);
            panel2.TabIndex = 32;
            // 
            // panel3
            // 
            panel3.BackColor = Color.FromArgb(255, 255, 128);
            panel3.Controls.Add(buttonZamowienia);
            panel3.Controls.Add(buttonZamawiacz);
            panel3.Controls.Add(buttonREAPRO);
            panel3.Location = new Point(16, 66);
            panel3.Name = "panel3";
            panel3.Size = new Size(454, 60);
            panel3.TabIndex = 33;
            // 
            // panel4
            // 
            panel4.BackColor = Color.Tan;
            panel4.Controls.Add(buttonEtykiety);
            panel4.Controls.Add(buttonStraty);
            panel4.Controls.Add(buttonKompletacja);
            panel4.Location = new Point(16, 194);
            panel4.Name = "panel4";
            panel4.Size = new Size(454, 60);
            panel4.TabIndex = 34;
            // 
            // panel5
            // 
            panel5.BackColor = Color.CornflowerBlue;
            panel5.Controls.Add(buttonZALVERO);
            panel5.Controls.Add(buttonWyszukiwarka);
            panel5.Controls.Add(button2);
            panel5.Controls.Add(buttonOkresy);
            panel5.Controls.Add(buttonHistoriaCenZakupu);
            panel5.Controls.Add(buttonDetencja);
            panel5.Controls.Add(buttonSprawdzanieDLV);
            panel5.Controls.Add(buttonWarzywa);
            panel5.Location = new Point(16, 258);
            panel5.Name = "panel5";
            panel5.Size = new Size(454, 111);
            panel5.TabIndex = 35;
            // 
            // panel6
            // 
            panel6.BackColor = Color.FromArgb(192, 255, 192);
            panel6.Controls.Add(buttonPlanogram);
            panel6.Controls.Add(buttonListaIncydentow);
            panel6.Controls.Add(buttonNotatki);
            panel6.Location = new Point(16, 373);
            panel6.Name = "panel6";
            panel6.Size = new Size(454, 58);
            panel6.TabIndex = 36;
            // 
            // panel7
            // 
            panel7.BackColor = Color.LightBlue;
            panel7.Controls.Add(buttonSettings);
            panel7.Controls.Add(buttonWykonajKopie);
            panel7.Controls.Add(buttonExit);
            panel7.Location = new Point(16, 435);
            panel7.Name = "panel7";
            panel7.Size = new Size(454, 58);
            panel7.TabIndex = 37;
            // 
            // panel8
            // 
            panel8.BackColor = Color.Orange;
            panel8.Controls.Add(buttonTest);
            panel8.Controls.Add(buttonDodatkowe);
            panel8.Controls.Add(buttonPorownanieStanowRzeczywistych);
            panel8.Location = new Point(16, 130);
            panel8.Name = "panel8";
            panel8.Size = new Size(454, 60);
            panel8.TabIndex = 38;
            // 
            // timer2
            // 
            timer2.Interval = 700;
            timer2.Tick += new EventHandler(timer2_Tick);
            // 
            // notifyIcon2
            // 
            notifyIcon2.BalloonTipIcon = ToolTipIcon.Info;
            notifyIcon2.Text = "notifyIcon1";
            notifyIcon2.Visible = true;
            notifyIcon2.BalloonTipClicked += new EventHandler(notifyIcon2_Click);
            notifyIcon2.Click += new EventHandler(notifyIcon2_Click);
            // 
            // timer3
            // 
            timer3.Interval = 700;
            timer3.Tick += new EventHandler(timer3_Tick);
            // 
            // WyborZadania
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(486, 700);
            this.Controls.Add(panel5);
            this.Controls.Add(panel6);
            this.Controls.Add(panel7);
            this.Controls.Add(panel8);
            this.Controls.Add(panel4);
            this.Controls.Add(panel3);
            this.Controls.Add(panel2);
            this.Controls.Add(statusStrip1);
            this.Controls.Add(pictureBoxMailing);
            this.Controls.Add(buttonProdukty);
            this.Controls.Add(panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WyborZadania";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "E-MEA";
            this.FormClosing += new FormClosingEventHandler(WyborZadania_FormClosing);
            this.Load += new EventHandler(WyborZadania_Load);
            this.Shown += new EventHandler(WyborZadania_Shown);
            panelKompaktowanie.ResumeLayout(false);
            panelKompaktowanie.PerformLayout();
            ((ISupportInitialize)pictureBoxMailing).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)pictureBoxTrybPracy).EndInit();
            ((ISupportInitialize)pictureBoxFB).EndInit();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            contextMenuStripMonitorZmian.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel7.ResumeLayout(false);
            panel8.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Button buttonTransmisja;
        private Button buttonZamowienia;
        private Button buttonProdukty;
        private Button buttonExit;
        private Button buttonEtykiety;
        private Label labelVersion;
        private Button buttonInstall;
        /// <summary>
        /// Plain string rather than a control, and this method never sets it, so it stays null
        /// until other code assigns it.
        /// </summary>
        private string DostepnaWersja;
        private LinkLabel linkLabel4;
        private LinkLabel linkLabel1;
        private Button buttonPlanogram;
        private LinkLabel linkLabel2;
        private Button buttonStraty;
        private Button buttonDodatkowe;
        private Button buttonDetencja;
        private Button buttonSettings;
        private Button buttonPorownanieStanowRzeczywistych;
        private LinkLabel linkLabel3;
        private LinkLabel linkLabelMSdriver;
        private string MinDostepnaWersjaCPPG;
        private Button buttonZamawiacz;
        private Label labelDostepnaNowaWersja;
        private string wersjaPrzedAktualizacja;
        /// <summary>
        /// Once enabled, raises timer1_Tick every 700 ms. timer2 and timer3 use the same interval.
        /// </summary>
        private Timer timer1;
        private LinkLabel linkLabel6;
        private LinkLabel linkLabel7;
        private Button buttonKompletacja;
        private Button buttonListaIncydentow;
        private Button buttonWykonajKopie;
        private LinkLabel linkLabel8;
        private Button buttonREAPRO;
        private LinkLabel linkLabel9;
        private Panel panelKompaktowanie;
        private Label labelKompaktowanie;
        private PictureBox pictureBoxMailing;
        private Button buttonTest;
        private ToolTip toolTip1;
        private LinkLabel linkLabel10;
        private Button buttonWarzywa;
        private Button buttonNotatki;
        private Button buttonSprawdzanieDLV;
        private Button buttonBazaDoKolektora;
        private Button buttonWyszukiwarka;
        private Label labelNoweMEA;
        private Label labelTerminWyslaniaMea;
        private Button buttonZALVERO;
        private Panel panel1;
        private LinkLabel linkLabelSpecjalny;
        private LinkLabel linkLabelStatystykaCadencier;
        private LinkLabel linkLabelAktualizacjaAndroid;
        private PictureBox pictureBoxTrybPracy;
        private LinkLabel linkLabelForum;
        private Label labelDemo;
        private LinkLabel linkLabelZmianyPDF;
        private PictureBox pictureBoxFB;
        private LinkLabel linkLabel13;
        private LinkLabel linkLabel12;
        private Label labelInfo;
        private LinkLabel linkLabelPomocZdalna;
        private LinkLabel linkLabel11;
        private NotifyIcon notifyIcon1;
        /// <summary>
        /// Hidden 19-pixel-wide button squeezed between the first and middle button columns of
        /// panel5.
        /// </summary>
        private Button button2;
        private string MinDostepnaWersja;
        /// <summary>
        /// Left at DateTime's default value until assigned elsewhere.
        /// </summary>
        private DateTime TerminWyslaniaMea;
        private Button buttonOkresy;
        private StatusStrip statusStrip1;
        private ToolStripDropDownButton toolStripDropDownButtonUpload;
        private ToolStripStatusLabel toolStripStatusMonitorZmian;
        private ToolStripStatusLabel toolStripStatusMonitorAktualnosci;
        private ToolStripDropDownButton toolStripDropDownButton1;
        /// <summary>
        /// Filled with one menu item here but not attached as the context menu of any control in
        /// this method.
        /// </summary>
        private ContextMenuStrip contextMenuStripMonitorZmian;
        private ToolStripMenuItem toolStripMenuItemMsOnOff;
        private Button buttonHistoriaCenZakupu;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private ToolStripStatusLabel toolStripStatusLabelInfo;
        private Panel panel8;
        private LinkLabel linkLabelTopTenBrakDostepnosci;
        private LinkLabel linkLabelInstrukcjaKalibracji;
        private Timer timer2;
        private ToolStripStatusLabel toolStripStatusLabelTryb;
        /// <summary>
        /// Routes both a balloon-tip click and a click on the icon itself to notifyIcon2_Click.
        /// </summary>
        private NotifyIcon notifyIcon2;
        private Timer timer3;
    }
}
