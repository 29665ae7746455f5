/*
 * Builds the product search window: a fixed 102-pixel filter strip above a read-only,
 * full-row-select results grid with a context menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using PriceChecker.Okna;
using Microsoft.SqlServer.Server;
using System.Drawing.Printing;

namespace PriceChecker.Okna
{
	public partial class SearchByName : System.Windows.Forms.Form
	{
		/// <summary>
		/// Layout stays suspended until every control is configured and added, so positions settle
		/// in one pass.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceChecker.Okna.SearchByName));
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.linkLabelNoFutureOrder = new System.Windows.Forms.LinkLabel();
			this.linkLabelLastSell = new System.Windows.Forms.LinkLabel();
			this.linkLabelIlosciDodatkowe = new System.Windows.Forms.LinkLabel();
			this.buttonUzyj = new System.Windows.Forms.Button();
			this.linkLabelLastZakup = new System.Windows.Forms.LinkLabel();
			this.buttonSchowek = new System.Windows.Forms.Button();
			this.buttonOdswiez = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.comboBoxFRotacja = new System.Windows.Forms.ComboBox();
			this.comboBoxFAlert = new System.Windows.Forms.ComboBox();
			this.comboBoxFRotacjaSiec = new System.Windows.Forms.ComboBox();
			this.comboBoxDostawca = new System.Windows.Forms.ComboBox();
			this.numericUpDownIleDniDostawy = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownRotacjaSiec = new System.Windows.Forms.NumericUpDown();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.comboBoxFCad = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.comboBoxFCadDed = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.comboBoxFPNM = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxFDostawy = new System.Windows.Forms.ComboBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.label5 = new System.Windows.Forms.Label();
			this.numericUpDownRotacja = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownQtyWarehouse = new System.Windows.Forms.NumericUpDown();
			this.linkLabelResetFiltr = new System.Windows.Forms.LinkLabel();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBoxFQtyWarehouse = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.checkBoxAkt = new System.Windows.Forms.CheckBox();
			this.textBoxn3 = new System.Windows.Forms.TextBox();
			this.textBoxn1 = new System.Windows.Forms.TextBox();
			this.textBoxn2 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.dataGridViewSearchResult = new System.Windows.Forms.DataGridView();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.kopiujTabeleDoSchowkaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCopyEAN = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCopyITM8 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemOpenAsReappro = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemOpenAsRepproSelected = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemOpenAsReaproSchowek = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemClearSchowek = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemCenowki = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPrinterSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPrzedrukEtykiet = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemEdycjaIlosciDodatkowych = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemRaportTerminow = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRaportTerminowWszystkie = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRaportTerminowZaznaczone = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRaportTerminowZaznaczoneWszystkie = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPodgladDostaw = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRaport30dni = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRaport30dni_zaznaczone = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemExport2Excel = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemWidocznoscKolumn = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemPorownanieSprzedazy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemZdjecieProduktu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemWydrukPrzecena = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorGenerujItmNoPrio = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemGenerujItmNoPrio = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemGenerujItmNoPrioCadDed = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemEksportToLSTTable = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemEksportToLSTRows = new System.Windows.Forms.ToolStripMenuItem();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.linkLabelImportLST = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownIleDniDostawy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRotacjaSiec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRotacja)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownQtyWarehouse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewSearchResult)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer2.IsSplitterFixed = true;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.AutoScroll = true;
			this.splitContainer2.Panel1.Controls.Add(this.linkLabelImportLST);
			this.splitContainer2.Panel1.Controls.Add(this.linkLabelNoFutureOrder);
			this.splitContainer2.Panel1.Controls.Add(this.linkLabelLastSell);
			this.splitContainer2.Panel1.Controls.Add(this.linkLabelIlosciDodatkowe);
			this.splitContainer2.Panel1.Controls.Add(this.buttonUzyj);
			this.splitContainer2.Panel1.Controls.Add(this.linkLabelLastZakup);
			this.splitContainer2.Panel1.Controls.Add(this.buttonSchowek);
			this.splitContainer2.Panel1.Controls.Add(this.buttonOdswiez);
			this.splitContainer2.Panel1.Controls.Add(this.panel1);
			this.splitContainer2.Panel1.Controls.Add(this.label1);
			this.splitContainer2.Panel1.Controls.Add(this.textBox2);
			this.splitContainer2.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.splitContainer2.Panel1MinSize = 102;
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.dataGridViewSearchResult);
			this.splitContainer2.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.splitContainer2.Size = new System.Drawing.Size(1104, 442);
			this.splitContainer2.SplitterDistance = 102;
			this.splitContainer2.TabIndex = 0;
			// 
			// linkLabelNoFutureOrder
			// 
			this.linkLabelNoFutureOrder.AutoSize = true;
			this.linkLabelNoFutureOrder.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelNoFutureOrder.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelNoFutureOrder.Location = new System.Drawing.Point(931, 66);
			this.linkLabelNoFutureOrder.Name = "linkLabelNoFutureOrder";
			this.linkLabelNoFutureOrder.Size = new System.Drawing.Size(163, 13);
			this.linkLabelNoFutureOrder.TabIndex = 14;
			this.linkLabelNoFutureOrder.TabStop = true;
			this.linkLabelNoFutureOrder.Text = "Brak w przyszłych zamówieniach";
			this.linkLabelNoFutureOrder.Click += new System.EventHandler(this.linkLabelNoFutureOrder_Click);
			// 
			// linkLabelLastSell
			// 
			this.linkLabelLastSell.AutoSize = true;
			this.linkLabelLastSell.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelLastSell.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelLastSell.Location = new System.Drawing.Point(931, 24);
			this.linkLabelLastSell.Name = "linkLabelLastSell";
			this.linkLabelLastSell.Size = new System.Drawing.Size(122, 13);
			this.linkLabelLastSell.TabIndex = 11;
			this.linkLabelLastSell.TabStop = true;
			this.linkLabelLastSell.Text = "Pokaż ostatnią sprzedaż";
			this.linkLabelLastSell.Click += new System.EventHandler(this.linkLabelLastSell_Click);
			this.linkLabelLastSell.MouseLeave += new System.EventHandler(this.link_MouseLeave);
			this.linkLabelLastSell.MouseHover += new System.EventHandler(this.link_MouseHover);
			// 
			// linkLabelIlosciDodatkowe
			// 
			this.linkLabelIlosciDodatkowe.AutoSize = true;
			this.linkLabelIlosciDodatkowe.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelIlosciDodatkowe.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelIlosciDodatkowe.Location = new System.Drawing.Point(931, 3);
			this.linkLabelIlosciDodatkowe.Name = "linkLabelIlosciDodatkowe";
			this.linkLabelIlosciDodatkowe.Size = new System.Drawing.Size(146, 13);
			this.linkLabelIlosciDodatkowe.TabIndex = 13;
			this.linkLabelIlosciDodatkowe.TabStop = true;
			this.linkLabelIlosciDodatkowe.Text = "Pokaż/ukryj ilości dodatkowe";
			this.linkLabelIlosciDodatkowe.Click += new System.EventHandler(this.linkLabelIlosciDodatkowe_Click);
			this.linkLabelIlosciDodatkowe.MouseLeave += new System.EventHandler(this.link_MouseLeave);
			this.linkLabelIlosciDodatkowe.MouseHover += new System.EventHandler(this.link_MouseHover);
			// 
			// buttonUzyj
			// 
			this.buttonUzyj.Location = new System.Drawing.Point(3, 29);
			this.buttonUzyj.Name = "buttonUzyj";
			this.buttonUzyj.Size = new System.Drawing.Size(64, 28);
			this.buttonUzyj.TabIndex = 3;
			this.buttonUzyj.Text = "Użyj towar";
			this.buttonUzyj.UseVisualStyleBackColor = true;
			this.buttonUzyj.Click += new System.EventHandler(this.buttonUzyj_Click);
			// 
			// linkLabelLastZakup
			// 
			this.linkLabelLastZakup.AutoSize = true;
			this.linkLabelLastZakup.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelLastZakup.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelLastZakup.Location = new System.Drawing.Point(931, 46);
			this.linkLabelLastZakup.Name = "linkLabelLastZakup";
			this.linkLabelLastZakup.Size = new System.Drawing.Size(120, 13);
			this.linkLabelLastZakup.TabIndex = 12;
			this.linkLabelLastZakup.TabStop = true;
			this.linkLabelLastZakup.Text = "Pokaż ostatnią dostawę";
			this.linkLabelLastZakup.Click += new System.EventHandler(this.linkLabelLastZakup_Click);
			this.linkLabelLastZakup.MouseLeave += new System.EventHandler(this.link_MouseLeave);
			this.linkLabelLastZakup.MouseHover += new System.EventHandler(this.link_MouseHover);
			// 
			// buttonSchowek
			// 
			this.buttonSchowek.BackgroundImage = global::PriceChecker.Properties.Resources.clipboard_sign;
			this.buttonSchowek.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonSchowek.Location = new System.Drawing.Point(102, 30);
			this.buttonSchowek.Name = "buttonSchowek";
			this.buttonSchowek.Size = new System.Drawing.Size(25, 25);
			this.buttonSchowek.TabIndex = 2;
			this.toolTip1.SetToolTip(this.buttonSchowek, "Kopiuj tabelę do schowka");
			this.buttonSchowek.UseVisualStyleBackColor = true;
			this.buttonSchowek.Click += new System.EventHandler(this.kopiujTabeleDoSchowkaToolStripMenuItem_Click);
			// 
			// buttonOdswiez
			// 
			this.buttonOdswiez.BackgroundImage = global::PriceChecker.Properties.Resources.arrow_refresh;
			this.buttonOdswiez.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonOdswiez.Location = new System.Drawing.Point(73, 30);
			this.buttonOdswiez.Name = "buttonOdswiez";
			this.buttonOdswiez.Size = new System.Drawing.Size(25, 25);
			this.buttonOdswiez.TabIndex = 1;
			this.toolTip1.SetToolTip(this.buttonOdswiez, "Odśwież");
			this.buttonOdswiez.UseVisualStyleBackColor = true;
			this.buttonOdswiez.Click += new System.EventHandler(this.buttonOdswiez_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.PowderBlue;
			this.panel1.Controls.Add(this.comboBoxFRotacja);
			this.panel1.Controls.Add(this.comboBoxFAlert);
			this.panel1.Controls.Add(this.comboBoxFRotacjaSiec);
			this.panel1.Controls.Add(this.comboBoxDostawca);
			this.panel1.Controls.Add(this.numericUpDownIleDniDostawy);
			this.panel1.Controls.Add(this.numericUpDownRotacjaSiec);
			this.panel1.Controls.Add(this.label11);
			this.panel1.Controls.Add(this.label10);
			this.panel1.Controls.Add(this.comboBoxFCad);
			this.panel1.Controls.Add(this.label9);
			this.panel1.Controls.Add(this.comboBoxFCadDed);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.comboBoxFPNM);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.comboBoxFDostawy);
			this.panel1.Controls.Add(this.linkLabel1);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.numericUpDownRotacja);
			this.panel1.Controls.Add(this.numericUpDownQtyWarehouse);
			this.panel1.Controls.Add(this.linkLabelResetFiltr);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.comboBoxFQtyWarehouse);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.checkBoxAkt);
			this.panel1.Controls.Add(this.textBoxn3);
			this.panel1.Controls.Add(this.textBoxn1);
			this.panel1.Controls.Add(this.textBoxn2);
			this.panel1.Location = new System.Drawing.Point(131, 1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(800, 98);
			this.panel1.TabIndex = 5;
			// 
			// comboBoxFRotacja
			// 
			this.comboBoxFRotacja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFRotacja.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.comboBoxFRotacja.FormattingEnabled = true;
			this.comboBoxFRotacja.Items.AddRange(new object[] {
            "dowolna",
            "poniżej",
            "powyżej",
            "równa",
            "równa lub poniżej",
            "równa lub powyżej",
            "różna od"});
			this.comboBoxFRotacja.Location = new System.Drawing.Point(372, 29);
			this.comboBoxFRotacja.Name = "comboBoxFRotacja";
			this.comboBoxFRotacja.Size = new System.Drawing.Size(128, 21);
			this.comboBoxFRotacja.TabIndex = 8;
			this.comboBoxFRotacja.SelectedIndexChanged += new System.EventHandler(this.comboBoxFRotacja_SelectedIndexChanged);
			// 
			// comboBoxFAlert
			// 
			this.comboBoxFAlert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFAlert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.comboBoxFAlert.FormattingEnabled = true;
			this.comboBoxFAlert.Items.AddRange(new object[] {
            "wszystkie towary",
            "Towar bardzo ważny",
            "Towar ważny",
            "Towar istotny",
            "Towar sugerowany",
            "B.ważny,ważny,istotny",
            "Nowość"});
			this.comboBoxFAlert.Location = new System.Drawing.Point(166, 57);
			this.comboBoxFAlert.Name = "comboBoxFAlert";
			this.comboBoxFAlert.Size = new System.Drawing.Size(130, 21);
			this.comboBoxFAlert.TabIndex = 22;
			// 
			// comboBoxFRotacjaSiec
			// 
			this.comboBoxFRotacjaSiec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFRotacjaSiec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.comboBoxFRotacjaSiec.FormattingEnabled = true;
			this.comboBoxFRotacjaSiec.Items.AddRange(new object[] {
            "dowolna",
            "poniżej",
            "powyżej",
            "równa",
            "równa lub poniżej",
            "równa lub powyżej",
            "różna od"});
			this.comboBoxFRotacjaSiec.Location = new System.Drawing.Point(382, 56);
			this.comboBoxFRotacjaSiec.Name = "comboBoxFRotacjaSiec";
			this.comboBoxFRotacjaSiec.Size = new System.Drawing.Size(118, 21);
			this.comboBoxFRotacjaSiec.TabIndex = 28;
			this.comboBoxFRotacjaSiec.SelectedIndexChanged += new System.EventHandler(this.comboBoxFRotacjaSiec_SelectedIndexChanged);
			// 
			// comboBoxDostawca
			// 
			this.comboBoxDostawca.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDostawca.DropDownWidth = 124;
			this.comboBoxDostawca.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.comboBoxDostawca.FormattingEnabled = true;
			this.comboBoxDostawca.Items.AddRange(new object[] {
            "dowolny",
            "poniżej",
            "powyżej",
            "równy",
            "równy lub poniżej",
            "równy lub powyżej",
            "różny od"});
			this.comboBoxDostawca.Location = new System.Drawing.Point(57, 29);
			this.comboBoxDostawca.Name = "comboBoxDostawca";
			this.comboBoxDostawca.Size = new System.Drawing.Size(267, 21);
			this.comboBoxDostawca.TabIndex = 12;
			// 
			// numericUpDownIleDniDostawy
			// 
			this.numericUpDownIleDniDostawy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.numericUpDownIleDniDostawy.Location = new System.Drawing.Point(759, 2);
			this.numericUpDownIleDniDostawy.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
			this.numericUpDownIleDniDostawy.Name = "numericUpDownIleDniDostawy";
			this.numericUpDownIleDniDostawy.Size = new System.Drawing.Size(38, 21);
			this.numericUpDownIleDniDostawy.TabIndex = 15;
			// 
			// numericUpDownRotacjaSiec
			// 
			this.numericUpDownRotacjaSiec.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.numericUpDownRotacjaSiec.Location = new System.Drawing.Point(503, 56);
			this.numericUpDownRotacjaSiec.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
			this.numericUpDownRotacjaSiec.Name = "numericUpDownRotacjaSiec";
			this.numericUpDownRotacjaSiec.Size = new System.Drawing.Size(38, 21);
			this.numericUpDownRotacjaSiec.TabIndex = 29;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label11.Location = new System.Drawing.Point(302, 60);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(79, 13);
			this.label11.TabIndex = 27;
			this.label11.Text = "Rotacja w sieci";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label10.Location = new System.Drawing.Point(544, 33);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(62, 13);
			this.label10.TabIndex = 25;
			this.label10.Text = "CAD TOP-y";
			// 
			// comboBoxFCad
			// 
			this.comboBoxFCad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFCad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.comboBoxFCad.FormattingEnabled = true;
			this.comboBoxFCad.Items.AddRange(new object[] {
            "bez znaczenia",
            "TAK",
            "NIE"});
			this.comboBoxFCad.Location = new System.Drawing.Point(616, 29);
			this.comboBoxFCad.Name = "comboBoxFCad";
			this.comboBoxFCad.Size = new System.Drawing.Size(101, 21);
			this.comboBoxFCad.TabIndex = 26;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label9.Location = new System.Drawing.Point(545, 61);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(66, 13);
			this.label9.TabIndex = 23;
			this.label9.Text = "CAD Dedyk.";
			// 
			// comboBoxFCadDed
			// 
			this.comboBoxFCadDed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFCadDed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.comboBoxFCadDed.FormattingEnabled = true;
			this.comboBoxFCadDed.Items.AddRange(new object[] {
            "bez znaczenia",
            "TAK",
            "NIE"});
			this.comboBoxFCadDed.Location = new System.Drawing.Point(616, 56);
			this.comboBoxFCadDed.Name = "comboBoxFCadDed";
			this.comboBoxFCadDed.Size = new System.Drawing.Size(101, 21);
			this.comboBoxFCadDed.TabIndex = 24;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label8.Location = new System.Drawing.Point(137, 61);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(28, 13);
			this.label8.TabIndex = 21;
			this.label8.Text = "Alert";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label7.Location = new System.Drawing.Point(19, 60);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(31, 13);
			this.label7.TabIndex = 19;
			this.label7.Text = "PNM";
			// 
			// comboBoxFPNM
			// 
			this.comboBoxFPNM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFPNM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.comboBoxFPNM.FormattingEnabled = true;
			this.comboBoxFPNM.Items.AddRange(new object[] {
            "dowolny",
            "0",
            "1"});
			this.comboBoxFPNM.Location = new System.Drawing.Point(57, 56);
			this.comboBoxFPNM.Name = "comboBoxFPNM";
			this.comboBoxFPNM.Size = new System.Drawing.Size(73, 21);
			this.comboBoxFPNM.TabIndex = 20;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label6.Location = new System.Drawing.Point(563, 3);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(44, 24);
			this.label6.TabIndex = 18;
			this.label6.Text = "Ostatnia dostawa";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Location = new System.Drawing.Point(741, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(17, 12);
			this.label2.TabIndex = 17;
			this.label2.Text = "dni";
			// 
			// comboBoxFDostawy
			// 
			this.comboBoxFDostawy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFDostawy.DropDownWidth = 124;
			this.comboBoxFDostawy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.comboBoxFDostawy.FormattingEnabled = true;
			this.comboBoxFDostawy.Items.AddRange(new object[] {
            "wszystkie",
            "w ciągu ostatnich dni",
            "dawniej niż 30 dni "});
			this.comboBoxFDostawy.Location = new System.Drawing.Point(616, 1);
			this.comboBoxFDostawy.Name = "comboBoxFDostawy";
			this.comboBoxFDostawy.Size = new System.Drawing.Size(124, 21);
			this.comboBoxFDostawy.TabIndex = 16;
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabel1.Location = new System.Drawing.Point(1, 6);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(73, 13);
			this.linkLabel1.TabIndex = 14;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Nomenklatura";
			this.toolTip1.SetToolTip(this.linkLabel1, "Wyświetl tabelę nomenklatur");
			this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
			this.linkLabel1.MouseLeave += new System.EventHandler(this.link_MouseLeave);
			this.linkLabel1.MouseHover += new System.EventHandler(this.link_MouseHover);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label5.Location = new System.Drawing.Point(2, 32);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(55, 13);
			this.label5.TabIndex = 11;
			this.label5.Text = "Dostawca";
			// 
			// numericUpDownRotacja
			// 
			this.numericUpDownRotacja.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.numericUpDownRotacja.Location = new System.Drawing.Point(503, 29);
			this.numericUpDownRotacja.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
			this.numericUpDownRotacja.Name = "numericUpDownRotacja";
			this.numericUpDownRotacja.Size = new System.Drawing.Size(38, 21);
			this.numericUpDownRotacja.TabIndex = 9;
			// 
			// numericUpDownQtyWarehouse
			// 
			this.numericUpDownQtyWarehouse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.numericUpDownQtyWarehouse.Location = new System.Drawing.Point(503, 1);
			this.numericUpDownQtyWarehouse.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
			this.numericUpDownQtyWarehouse.Name = "numericUpDownQtyWarehouse";
			this.numericUpDownQtyWarehouse.Size = new System.Drawing.Size(38, 21);
			this.numericUpDownQtyWarehouse.TabIndex = 5;
			// 
			// linkLabelResetFiltr
			// 
			this.linkLabelResetFiltr.AutoSize = true;
			this.linkLabelResetFiltr.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelResetFiltr.Location = new System.Drawing.Point(161, 7);
			this.linkLabelResetFiltr.Name = "linkLabelResetFiltr";
			this.linkLabelResetFiltr.Size = new System.Drawing.Size(66, 13);
			this.linkLabelResetFiltr.TabIndex = 4;
			this.linkLabelResetFiltr.TabStop = true;
			this.linkLabelResetFiltr.Text = "Wyczyść filtr";
			this.linkLabelResetFiltr.Click += new System.EventHandler(this.linkLabelResetFiltr_Click);
			this.linkLabelResetFiltr.MouseLeave += new System.EventHandler(this.link_MouseLeave);
			this.linkLabelResetFiltr.MouseHover += new System.EventHandler(this.link_MouseHover);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label4.Location = new System.Drawing.Point(329, 33);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(44, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Rotacja";
			// 
			// comboBoxFQtyWarehouse
			// 
			this.comboBoxFQtyWarehouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFQtyWarehouse.DropDownWidth = 124;
			this.comboBoxFQtyWarehouse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.comboBoxFQtyWarehouse.FormattingEnabled = true;
			this.comboBoxFQtyWarehouse.Items.AddRange(new object[] {
            "dowolny",
            "poniżej",
            "powyżej",
            "równy",
            "równy lub poniżej",
            "równy lub powyżej",
            "różny od",
            "nieujemny, poniżej"});
			this.comboBoxFQtyWarehouse.Location = new System.Drawing.Point(372, 1);
			this.comboBoxFQtyWarehouse.Name = "comboBoxFQtyWarehouse";
			this.comboBoxFQtyWarehouse.Size = new System.Drawing.Size(128, 21);
			this.comboBoxFQtyWarehouse.TabIndex = 4;
			this.comboBoxFQtyWarehouse.SelectedIndexChanged += new System.EventHandler(this.comboBoxFQtyWarehouse_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label3.Location = new System.Drawing.Point(343, 5);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(29, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Stan";
			// 
			// checkBoxAkt
			// 
			this.checkBoxAkt.AutoSize = true;
			this.checkBoxAkt.Location = new System.Drawing.Point(231, 5);
			this.checkBoxAkt.Name = "checkBoxAkt";
			this.checkBoxAkt.Size = new System.Drawing.Size(95, 17);
			this.checkBoxAkt.TabIndex = 10;
			this.checkBoxAkt.Text = "Tylko aktywne";
			this.checkBoxAkt.UseVisualStyleBackColor = true;
			// 
			// textBoxn3
			// 
			this.textBoxn3.Location = new System.Drawing.Point(132, 3);
			this.textBoxn3.Name = "textBoxn3";
			this.textBoxn3.Size = new System.Drawing.Size(26, 20);
			this.textBoxn3.TabIndex = 3;
			this.textBoxn3.Enter += new System.EventHandler(this.textBox1_Enter);
			this.textBoxn3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxn3_KeyPress);
			this.textBoxn3.Leave += new System.EventHandler(this.textBox1_Leave);
			// 
			// textBoxn1
			// 
			this.textBoxn1.Location = new System.Drawing.Point(76, 3);
			this.textBoxn1.Name = "textBoxn1";
			this.textBoxn1.Size = new System.Drawing.Size(26, 20);
			this.textBoxn1.TabIndex = 1;
			this.textBoxn1.Enter += new System.EventHandler(this.textBox1_Enter);
			this.textBoxn1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxn1_KeyPress);
			this.textBoxn1.Leave += new System.EventHandler(this.textBox1_Leave);
			// 
			// textBoxn2
			// 
			this.textBoxn2.Location = new System.Drawing.Point(104, 3);
			this.textBoxn2.Name = "textBoxn2";
			this.textBoxn2.Size = new System.Drawing.Size(26, 20);
			this.textBoxn2.TabIndex = 2;
			this.textBoxn2.Enter += new System.EventHandler(this.textBox1_Enter);
			this.textBoxn2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxn2_KeyPress);
			this.textBoxn2.Leave += new System.EventHandler(this.textBox1_Leave);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 60);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "labelResult";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(3, 4);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(124, 20);
			this.textBox2.TabIndex = 0;
			this.toolTip1.SetToolTip(this.textBox2, "Wprowadź minimum 3 znaki szukanego towaru\r\nPuste pole wyświetla wszystkie towary.");
			this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
			this.textBox2.Enter += new System.EventHandler(this.textBox1_Enter);
			this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
			this.textBox2.Leave += new System.EventHandler(this.textBox1_Leave);
			// 
			// dataGridViewSearchResult
			// 
			this.dataGridViewSearchResult.AllowUserToAddRows = false;
			this.dataGridViewSearchResult.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataGridViewSearchResult.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewSearchResult.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewSearchResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewSearchResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewSearchResult.ContextMenuStrip = this.contextMenuStrip1;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewSearchResult.DefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewSearchResult.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewSearchResult.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewSearchResult.Name = "dataGridViewSearchResult";
			this.dataGridViewSearchResult.ReadOnly = true;
			this.dataGridViewSearchResult.RowHeadersVisible = false;
			this.dataGridViewSearchResult.RowHeadersWidth = 20;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
			this.dataGridViewSearchResult.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridViewSearchResult.RowTemplate.Height = 20;
			this.dataGridViewSearchResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewSearchResult.Size = new System.Drawing.Size(1104, 336);
			this.dataGridViewSearchResult.TabIndex = 0;
			this.dataGridViewSearchResult.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSearchResult_CellDoubleClick);
			this.dataGridViewSearchResult.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewSearchResult_ColumnHeaderMouseClick);
			this.dataGridViewSearchResult.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridViewSearchResult_Scroll);
			this.dataGridViewSearchResult.Sorted += new System.EventHandler(this.dataGridViewSearchResult_Sorted);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kopiujTabeleDoSchowkaToolStripMenuItem,
            this.toolStripMenuItemCopyEAN,
            this.toolStripMenuItemCopyITM8,
            this.toolStripSeparator2,
            this.toolStripMenuItemOpenAsReappro,
            this.toolStripMenuItemOpenAsRepproSelected,
            this.toolStripSeparator1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItemOpenAsReaproSchowek,
            this.toolStripMenuItemClearSchowek,
            this.toolStripSeparator3,
            this.toolStripMenuItemCenowki,
            this.toolStripMenuItemPrinterSettings,
            this.toolStripMenuItemPrzedrukEtykiet,
            this.toolStripSeparator4,
            this.toolStripMenuItemEdycjaIlosciDodatkowych,
            this.toolStripSeparator5,
            this.toolStripMenuItemRaportTerminow,
            this.toolStripMenuItemRaportTerminowWszystkie,
            this.toolStripMenuItemRaportTerminowZaznaczone,
            this.toolStripMenuItemRaportTerminowZaznaczoneWszystkie,
            this.toolStripMenuItemPodgladDostaw,
            this.toolStripMenuItemRaport30dni,
            this.toolStripMenuItemRaport30dni_zaznaczone,
            this.toolStripSeparator6,
            this.toolStripMenuItemPrintPreview,
            this.toolStripMenuItemPrint,
            this.toolStripMenuItemExport2Excel,
            this.toolStripSeparator7,
            this.toolStripMenuItemWidocznoscKolumn,
            this.toolStripSeparator8,
            this.toolStripMenuItemPorownanieSprzedazy,
            this.toolStripSeparator9,
            this.toolStripMenuItemZdjecieProduktu,
            this.toolStripSeparator10,
            this.toolStripMenuItemWydrukPrzecena,
            this.toolStripSeparatorGenerujItmNoPrio,
            this.toolStripMenuItemGenerujItmNoPrio,
            this.toolStripMenuItemGenerujItmNoPrioCadDed,
            this.toolStripSeparator11,
            this.toolStripMenuItemEksportToLSTTable,
            this.toolStripMenuItemEksportToLSTRows});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(470, 781);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// kopiujTabeleDoSchowkaToolStripMenuItem
			// 
			this.kopiujTabeleDoSchowkaToolStripMenuItem.Image = global::PriceChecker.Properties.Resources.copyToolStripMenuItem_Image;
			this.kopiujTabeleDoSchowkaToolStripMenuItem.Name = "kopiujTabeleDoSchowkaToolStripMenuItem";
			this.kopiujTabeleDoSchowkaToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.kopiujTabeleDoSchowkaToolStripMenuItem.Size = new System.Drawing.Size(469, 23);
			this.kopiujTabeleDoSchowkaToolStripMenuItem.Text = "Kopiuj tabelę do schowka";
			this.kopiujTabeleDoSchowkaToolStripMenuItem.Click += new System.EventHandler(this.kopiujTabeleDoSchowkaToolStripMenuItem_Click);
			// 
			// toolStripMenuItemCopyEAN
			// 
			this.toolStripMenuItemCopyEAN.Name = "toolStripMenuItemCopyEAN";
			this.toolStripMenuItemCopyEAN.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemCopyEAN.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItemCopyEAN.Text = "kopiuj EAN towaru do schowka";
			this.toolStripMenuItemCopyEAN.Click += new System.EventHandler(this.toolStripMenuItemCopyEAN_Click);
			// 
			// toolStripMenuItemCopyITM8
			// 
			this.toolStripMenuItemCopyITM8.Name = "toolStripMenuItemCopyITM8";
			this.toolStripMenuItemCopyITM8.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemCopyITM8.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItemCopyITM8.Text = "kopiuj ITM8 towaru do schowka";
			this.toolStripMenuItemCopyITM8.Click += new System.EventHandler(this.toolStripMenuItemCopyITM8_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.ForeColor = System.Drawing.Color.Black;
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(466, 6);
			// 
			// toolStripMenuItemOpenAsReappro
			// 
			this.toolStripMenuItemOpenAsReappro.Name = "toolStripMenuItemOpenAsReappro";
			this.toolStripMenuItemOpenAsReappro.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemOpenAsReappro.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItemOpenAsReappro.Text = "Utwórz REAPPRO z całej tabeli";
			this.toolStripMenuItemOpenAsReappro.Click += new System.EventHandler(this.toolStripMenuItemOpenAsReappro_Click);
			// 
			// toolStripMenuItemOpenAsRepproSelected
			// 
			this.toolStripMenuItemOpenAsRepproSelected.Name = "toolStripMenuItemOpenAsRepproSelected";
			this.toolStripMenuItemOpenAsRepproSelected.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemOpenAsRepproSelected.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItemOpenAsRepproSelected.Text = "Utwórz REAPPRO z zaznaczonych wierszy";
			this.toolStripMenuItemOpenAsRepproSelected.Click += new System.EventHandler(this.toolStripMenuItemOpenAsRepproSelected_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(466, 6);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItem2.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItem2.Text = "Dodaj całą tabelę do listy podręcznej";
			this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItem3.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItem3.Text = "Dodaj zaznaczone wiersze do listy podręcznej";
			this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
			// 
			// toolStripMenuItemOpenAsReaproSchowek
			// 
			this.toolStripMenuItemOpenAsReaproSchowek.Name = "toolStripMenuItemOpenAsReaproSchowek";
			this.toolStripMenuItemOpenAsReaproSchowek.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemOpenAsReaproSchowek.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItemOpenAsReaproSchowek.Text = "Utwórz REAPPRO z listy podręcznej";
			this.toolStripMenuItemOpenAsReaproSchowek.Click += new System.EventHandler(this.toolStripMenuItemOpenAsReaproSchowek_Click);
			// 
			// toolStripMenuItemClearSchowek
			// 
			this.toolStripMenuItemClearSchowek.Name = "toolStripMenuItemClearSchowek";
			this.toolStripMenuItemClearSchowek.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemClearSchowek.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItemClearSchowek.Text = "Wyczyść listę podręczną";
			this.toolStripMenuItemClearSchowek.Click += new System.EventHandler(this.toolStripMenuItemClearSchowek_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(466, 6);
			// 
			// toolStripMenuItemCenowki
			// 
			this.toolStripMenuItemCenowki.Name = "toolStripMenuItemCenowki";
			this.toolStripMenuItemCenowki.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemCenowki.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItemCenowki.Text = "Wydruk cenówek dla zaznaczonych pozycji";
			this.toolStripMenuItemCenowki.Click += new System.EventHandler(this.toolStripMenuItemCenowki_Click);
			// 
			// toolStripMenuItemPrinterSettings
			// 
			this.toolStripMenuItemPrinterSettings.Name = "toolStripMenuItemPrinterSettings";
			this.toolStripMenuItemPrinterSettings.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemPrinterSettings.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItemPrinterSettings.Text = "Ustawienia drukarki kodów kreskowych";
			this.toolStripMenuItemPrinterSettings.Click += new System.EventHandler(this.toolStripMenuItemPrinterSettings_Click);
			// 
			// toolStripMenuItemPrzedrukEtykiet
			// 
			this.toolStripMenuItemPrzedrukEtykiet.Name = "toolStripMenuItemPrzedrukEtykiet";
			this.toolStripMenuItemPrzedrukEtykiet.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemPrzedrukEtykiet.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItemPrzedrukEtykiet.Text = "Przedruk etykiet (zaznaczone pozycje)";
			this.toolStripMenuItemPrzedrukEtykiet.Click += new System.EventHandler(this.toolStripMenuItemPrzedrukEtykiet_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(466, 6);
			// 
			// toolStripMenuItemEdycjaIlosciDodatkowych
			// 
			this.toolStripMenuItemEdycjaIlosciDodatkowych.Name = "toolStripMenuItemEdycjaIlosciDodatkowych";
			this.toolStripMenuItemEdycjaIlosciDodatkowych.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemEdycjaIlosciDodatkowych.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItemEdycjaIlosciDodatkowych.Text = "Edycja ilości dodatkowych";
			this.toolStripMenuItemEdycjaIlosciDodatkowych.Click += new System.EventHandler(this.toolStripMenuItemEdycjaIlosciDodatkowych_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(466, 6);
			// 
			// toolStripMenuItemRaportTerminow
			// 
			this.toolStripMenuItemRaportTerminow.Name = "toolStripMenuItemRaportTerminow";
			this.toolStripMenuItemRaportTerminow.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemRaportTerminow.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItemRaportTerminow.Text = "Raport terminów ważności towarów z tabeli";
			this.toolStripMenuItemRaportTerminow.Click += new System.EventHandler(this.buttonRaportTerminow_Click);
			// 
			// toolStripMenuItemRaportTerminowWszystkie
			// 
			this.toolStripMenuItemRaportTerminowWszystkie.Name = "toolStripMenuItemRaportTerminowWszystkie";
			this.toolStripMenuItemRaportTerminowWszystkie.Size = new System.Drawing.Size(469, 22);
			this.toolStripMenuItemRaportTerminowWszystkie.Text = "Raport terminów ważności towarów z tabeli (AKTYWNE i NIEAKTYWNE)";
			this.toolStripMenuItemRaportTerminowWszystkie.Visible = false;
			this.toolStripMenuItemRaportTerminowWszystkie.Click += new System.EventHandler(this.buttonRaportTerminow_Click);
			// 
			// toolStripMenuItemRaportTerminowZaznaczone
			// 
			this.toolStripMenuItemRaportTerminowZaznaczone.Name = "toolStripMenuItemRaportTerminowZaznaczone";
			this.toolStripMenuItemRaportTerminowZaznaczone.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemRaportTerminowZaznaczone.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItemRaportTerminowZaznaczone.Text = "Raport terminów ważnosci (zaznaczone pozycje)";
			this.toolStripMenuItemRaportTerminowZaznaczone.Click += new System.EventHandler(this.toolStripMenuItemRaportTerminowZaznaczone_Click);
			// 
			// toolStripMenuItemRaportTerminowZaznaczoneWszystkie
			// 
			this.toolStripMenuItemRaportTerminowZaznaczoneWszystkie.Name = "toolStripMenuItemRaportTerminowZaznaczoneWszystkie";
			this.toolStripMenuItemRaportTerminowZaznaczoneWszystkie.Size = new System.Drawing.Size(469, 22);
			this.toolStripMenuItemRaportTerminowZaznaczoneWszystkie.Text = "Raport terminów ważnosci (zaznaczone pozycje, AKTYWNE i NIEAKTYWNE)";
			this.toolStripMenuItemRaportTerminowZaznaczoneWszystkie.Visible = false;
			this.toolStripMenuItemRaportTerminowZaznaczoneWszystkie.Click += new System.EventHandler(this.toolStripMenuItemRaportTerminowZaznaczone_Click);
			// 
			// toolStripMenuItemPodgladDostaw
			// 
			this.toolStripMenuItemPodgladDostaw.Name = "toolStripMenuItemPodgladDostaw";
			this.toolStripMenuItemPodgladDostaw.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemPodgladDostaw.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItemPodgladDostaw.Text = "Podgląd dostaw";
			this.toolStripMenuItemPodgladDostaw.Click += new System.EventHandler(this.toolStripMenuItemPodgladDostaw_Click);
			// 
			// toolStripMenuItemRaport30dni
			// 
			this.toolStripMenuItemRaport30dni.Name = "toolStripMenuItemRaport30dni";
			this.toolStripMenuItemRaport30dni.Size = new System.Drawing.Size(469, 22);
			this.toolStripMenuItemRaport30dni.Text = "Raport najniższej ceny z ostatnich 30 dni towarów z tabeli";
			this.toolStripMenuItemRaport30dni.Click += new System.EventHandler(this.toolStripMenuItemRaport30dni_Click);
			// 
			// toolStripMenuItemRaport30dni_zaznaczone
			// 
			this.toolStripMenuItemRaport30dni_zaznaczone.Name = "toolStripMenuItemRaport30dni_zaznaczone";
			this.toolStripMenuItemRaport30dni_zaznaczone.Size = new System.Drawing.Size(469, 22);
			this.toolStripMenuItemRaport30dni_zaznaczone.Text = "Raport najniższej ceny z ostatnich 30 dni (zaznaczone pozycje)";
			this.toolStripMenuItemRaport30dni_zaznaczone.Click += new System.EventHandler(this.toolStripMenuItemRaport30dni_zaznaczone_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(466, 6);
			// 
			// toolStripMenuItemPrintPreview
			// 
			this.toolStripMenuItemPrintPreview.Image = global::PriceChecker.Properties.Resources.printPreviewToolStripMenuItem_Image;
			this.toolStripMenuItemPrintPreview.Name = "toolStripMenuItemPrintPreview";
			this.toolStripMenuItemPrintPreview.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemPrintPreview.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItemPrintPreview.Text = "Podgląd wydruku";
			this.toolStripMenuItemPrintPreview.Click += new System.EventHandler(this.toolStripMenuItemPrintPreview_Click);
			// 
			// toolStripMenuItemPrint
			// 
			this.toolStripMenuItemPrint.Image = global::PriceChecker.Properties.Resources.printToolStripMenuItem_Image;
			this.toolStripMenuItemPrint.Name = "toolStripMenuItemPrint";
			this.toolStripMenuItemPrint.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemPrint.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItemPrint.Text = "Wydruk tabeli";
			this.toolStripMenuItemPrint.Click += new System.EventHandler(this.toolStripMenuItemPrint_Click);
			// 
			// toolStripMenuItemExport2Excel
			// 
			this.toolStripMenuItemExport2Excel.Image = global::PriceChecker.Properties.Resources.excel;
			this.toolStripMenuItemExport2Excel.Name = "toolStripMenuItemExport2Excel";
			this.toolStripMenuItemExport2Excel.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemExport2Excel.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItemExport2Excel.Text = "Zapisz jako plik EXCEL";
			this.toolStripMenuItemExport2Excel.Click += new System.EventHandler(this.toolStripMenuItemExport2Excel_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(466, 6);
			// 
			// toolStripMenuItemWidocznoscKolumn
			// 
			this.toolStripMenuItemWidocznoscKolumn.Name = "toolStripMenuItemWidocznoscKolumn";
			this.toolStripMenuItemWidocznoscKolumn.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemWidocznoscKolumn.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItemWidocznoscKolumn.Text = "Ustaw widoczność kolumn";
			this.toolStripMenuItemWidocznoscKolumn.Click += new System.EventHandler(this.toolStripMenuItemWidocznoscKolumn_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(466, 6);
			// 
			// toolStripMenuItemPorownanieSprzedazy
			// 
			this.toolStripMenuItemPorownanieSprzedazy.Name = "toolStripMenuItemPorownanieSprzedazy";
			this.toolStripMenuItemPorownanieSprzedazy.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemPorownanieSprzedazy.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItemPorownanieSprzedazy.Text = "Wykonaj porównanie sprzedaży";
			this.toolStripMenuItemPorownanieSprzedazy.Click += new System.EventHandler(this.toolStripMenuItemPorownanieSprzedazy_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(466, 6);
			// 
			// toolStripMenuItemZdjecieProduktu
			// 
			this.toolStripMenuItemZdjecieProduktu.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemZdjecieProduktu.Image")));
			this.toolStripMenuItemZdjecieProduktu.Name = "toolStripMenuItemZdjecieProduktu";
			this.toolStripMenuItemZdjecieProduktu.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemZdjecieProduktu.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItemZdjecieProduktu.Text = "Pokaż zdjęcie produktu";
			this.toolStripMenuItemZdjecieProduktu.Click += new System.EventHandler(this.toolStripMenuItemZdjecieProduktu_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(466, 6);
			// 
			// toolStripMenuItemWydrukPrzecena
			// 
			this.toolStripMenuItemWydrukPrzecena.Name = "toolStripMenuItemWydrukPrzecena";
			this.toolStripMenuItemWydrukPrzecena.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemWydrukPrzecena.Size = new System.Drawing.Size(469, 23);
			this.toolStripMenuItemWydrukPrzecena.Text = "Wydruk naklejki PRZECENA";
			this.toolStripMenuItemWydrukPrzecena.Click += new System.EventHandler(this.toolStripMenuItemWydrukPrzecena_Click);
			// 
			// toolStripSeparatorGenerujItmNoPrio
			// 
			this.toolStripSeparatorGenerujItmNoPrio.Name = "toolStripSeparatorGenerujItmNoPrio";
			this.toolStripSeparatorGenerujItmNoPrio.Size = new System.Drawing.Size(466, 6);
			// 
			// toolStripMenuItemGenerujItmNoPrio
			// 
			this.toolStripMenuItemGenerujItmNoPrio.Name = "toolStripMenuItemGenerujItmNoPrio";
			this.toolStripMenuItemGenerujItmNoPrio.Size = new System.Drawing.Size(469, 22);
			this.toolStripMenuItemGenerujItmNoPrio.Text = "Generuj listę ITM nie priorytetowych (z CADENCIER TOP-y)";
			this.toolStripMenuItemGenerujItmNoPrio.Click += new System.EventHandler(this.toolStripMenuItemGenerujItmNoPrio_Click);
			// 
			// toolStripMenuItemGenerujItmNoPrioCadDed
			// 
			this.toolStripMenuItemGenerujItmNoPrioCadDed.Name = "toolStripMenuItemGenerujItmNoPrioCadDed";
			this.toolStripMenuItemGenerujItmNoPrioCadDed.Size = new System.Drawing.Size(469, 22);
			this.toolStripMenuItemGenerujItmNoPrioCadDed.Text = "Generuj listę ITM nie priorytetowych (z CADENCIER DEDYKOWANE)";
			this.toolStripMenuItemGenerujItmNoPrioCadDed.Click += new System.EventHandler(this.toolStripMenuItemGenerujItmNoPrioCadDed_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(466, 6);
			// 
			// toolStripMenuItemEksportToLSTTable
			// 
			this.toolStripMenuItemEksportToLSTTable.Name = "toolStripMenuItemEksportToLSTTable";
			this.toolStripMenuItemEksportToLSTTable.Size = new System.Drawing.Size(469, 22);
			this.toolStripMenuItemEksportToLSTTable.Text = "Eksportuj do LST (cała tabela)";
			this.toolStripMenuItemEksportToLSTTable.Click += new System.EventHandler(this.toolStripMenuItemEksportToLSTTable_Click);
			// 
			// toolStripMenuItemEksportToLSTRows
			// 
			this.toolStripMenuItemEksportToLSTRows.Name = "toolStripMenuItemEksportToLSTRows";
			this.toolStripMenuItemEksportToLSTRows.Size = new System.Drawing.Size(469, 22);
			this.toolStripMenuItemEksportToLSTRows.Text = "Eksportuj do LST (zaznaczone wiersze)";
			this.toolStripMenuItemEksportToLSTRows.Click += new System.EventHandler(this.toolStripMenuItemEksportToLSTRows_Click);
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// printDialog1
			// 
			this.printDialog1.UseEXDialog = true;
			// 
			// linkLabelImportLST
			// 
			this.linkLabelImportLST.AutoSize = true;
			this.linkLabelImportLST.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelImportLST.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelImportLST.Location = new System.Drawing.Point(5, 85);
			this.linkLabelImportLST.Name = "linkLabelImportLST";
			this.linkLabelImportLST.Size = new System.Drawing.Size(112, 13);
			this.linkLabelImportLST.TabIndex = 16;
			this.linkLabelImportLST.TabStop = true;
			this.linkLabelImportLST.Text = "Import listy z pliku LST";
			this.toolTip1.SetToolTip(this.linkLabelImportLST, "Funkcja umożliwia pobranie listy towarów z pliku LST.\r\nUwaga!!! \r\nPobrana lista t" +
        "owarów nie podlega filtrowaniu.\r\nJest wyświetlana w całości bez względu na ust" +
        "awione kryteria filtrowania.\r\n");
			this.linkLabelImportLST.Click += new System.EventHandler(this.buttonImportLST_Click);
			// 
			// SearchByName
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1104, 442);
			this.Controls.Add(this.splitContainer2);
			this.Name = "SearchByName";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Wyszukiwarka towarów";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchByName_FormClosing);
			this.Load += new System.EventHandler(this.SearchByName_Load);
			this.SizeChanged += new System.EventHandler(this.SearchByName_SizeChanged);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel1.PerformLayout();
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownIleDniDostawy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRotacjaSiec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRotacja)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownQtyWarehouse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewSearchResult)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
