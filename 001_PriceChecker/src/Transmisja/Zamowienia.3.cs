/*
 * Builds the whole layout of the orders and stock-count form and wires each control's events to
 * handler methods of this class. Seven tabs each hold one read-only, full-row-select grid, and all
 * seven grids share a single context menu. Ten link labels and two export buttons sit above and
 * below the tabs. Layout is suspended and each grid's BeginInit is called before any property is
 * set, then released in matching order at the end.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;

namespace Transmisja
{
	public partial class Zamowienia : System.Windows.Forms.Form
	{
		/// <summary>
		/// Every link label starts hidden, and so do two menu items. Each control and handler that
		/// is set here must also be declared as a field or method of this class, or the form will
		/// not compile.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemDeleteDok = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.kopiujDoSchowkaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.eksportDlaDzialuZaopatrzeniaITM8IloscToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importPZDlaStacjiPaliwZPlikuXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemImportPZSPzPDF = new System.Windows.Forms.ToolStripMenuItem();
			this.InwentaryzacjaSPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemImportZamPlik = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemImportSPPlik = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemChekInw = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemImportInwetura = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuZmienOpis = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemEksportZamowienie = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemEksportInventaire = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemEksportStraty = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemKonwertujXlsNaInwenture = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemImportHistorii = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemExport2Excel = new System.Windows.Forms.ToolStripMenuItem();
			this.labelProgress = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.dataGridViewWszystkie = new System.Windows.Forms.DataGridView();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.dataGridViewStandardowe = new System.Windows.Forms.DataGridView();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.dataGridViewPromocyjne = new System.Windows.Forms.DataGridView();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.dataGridViewZamawiacz = new System.Windows.Forms.DataGridView();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.dataGridViewInwentura = new System.Windows.Forms.DataGridView();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.dataGridViewStacjaPaliw = new System.Windows.Forms.DataGridView();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.dataGridViewDetaliczne = new System.Windows.Forms.DataGridView();
			this.checkBoxWiecejKolektorow = new System.Windows.Forms.CheckBox();
			this.buttonEksportToMercalysAsZamowienie = new System.Windows.Forms.Button();
			this.buttonEksportToMercalysAsInventaire = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.labelPrzeterminowane = new System.Windows.Forms.Label();
			this.linkLabelGetDocuments = new System.Windows.Forms.LinkLabel();
			this.linkLabelSendDocuments = new System.Windows.Forms.LinkLabel();
			this.linkLabelGetInwentury = new System.Windows.Forms.LinkLabel();
			this.linkLabelGetSingleDoc = new System.Windows.Forms.LinkLabel();
			this.linkLabelGetSingleInw = new System.Windows.Forms.LinkLabel();
			this.linkLabelGetSingleDocSP = new System.Windows.Forms.LinkLabel();
			this.linkLabelGetDocsRetail = new System.Windows.Forms.LinkLabel();
			this.linkLabelTransformDrive = new System.Windows.Forms.LinkLabel();
			this.linkLabelSendTowarySP = new System.Windows.Forms.LinkLabel();
			this.linkLabelGetAllDocsStacjaPaliw = new System.Windows.Forms.LinkLabel();
			this.contextMenuStrip1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewWszystkie)).BeginInit();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewStandardowe)).BeginInit();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewPromocyjne)).BeginInit();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewZamawiacz)).BeginInit();
			this.tabPage5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewInwentura)).BeginInit();
			this.tabPage6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewStacjaPaliw)).BeginInit();
			this.tabPage7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDetaliczne)).BeginInit();
			this.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
	            this.toolStripMenuItemDeleteDok,
	            this.toolStripMenuItem1,
	            this.kopiujDoSchowkaToolStripMenuItem,
	            this.toolStripMenuItem2,
	            this.toolStripSeparator1,
	            this.eksportDlaDzialuZaopatrzeniaITM8IloscToolStripMenuItem,
	            this.importPZDlaStacjiPaliwZPlikuXMLToolStripMenuItem,
	            this.toolStripMenuItemImportPZSPzPDF,
	            this.InwentaryzacjaSPToolStripMenuItem,
	            this.toolStripMenuItemImportZamPlik,
	            this.toolStripMenuItemImportSPPlik,
	            this.toolStripMenuItemChekInw,
	            this.toolStripMenuItemImportInwetura,
	            this.toolStripMenuZmienOpis,
	            this.toolStripSeparator2,
	            this.toolStripMenuItemEksportZamowienie,
	            this.toolStripMenuItemEksportInventaire,
	            this.toolStripMenuItemEksportStraty,
	            this.toolStripSeparator3,
	            this.toolStripMenuItemKonwertujXlsNaInwenture,
	            this.toolStripSeparator4,
	            this.toolStripMenuItemImportHistorii,
	            this.toolStripSeparator5,
	            this.toolStripMenuItemExport2Excel});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(388, 468);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// toolStripMenuItemDeleteDok
			// 
			this.toolStripMenuItemDeleteDok.Name = "toolStripMenuItemDeleteDok";
			this.toolStripMenuItemDeleteDok.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemDeleteDok.Size = new System.Drawing.Size(387, 23);
			this.toolStripMenuItemDeleteDok.Text = "Usuń dokument";
			this.toolStripMenuItemDeleteDok.Click += new System.EventHandler(this.toolStripMenuItemDeleteDok_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItem1.Size = new System.Drawing.Size(387, 23);
			this.toolStripMenuItem1.Text = "Otwórz dokument";
			this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			// 
			// kopiujDoSchowkaToolStripMenuItem
			// 
			this.kopiujDoSchowkaToolStripMenuItem.Name = "kopiujDoSchowkaToolStripMenuItem";
			this.kopiujDoSchowkaToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.kopiujDoSchowkaToolStripMenuItem.Size = new System.Drawing.Size(387, 23);
			this.kopiujDoSchowkaToolStripMenuItem.Text = "Kopiuj zaznaczone wiersze do schowka";
			this.kopiujDoSchowkaToolStripMenuItem.Click += new System.EventHandler(this.kopiujDoSchowkaToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItem2.Size = new System.Drawing.Size(387, 23);
			this.toolStripMenuItem2.Text = "Usuń wszystkie zaznaczone dokumenty";
			this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(384, 6);
			// 
			// eksportDlaDzialuZaopatrzeniaITM8IloscToolStripMenuItem
			// 
			this.eksportDlaDzialuZaopatrzeniaITM8IloscToolStripMenuItem.Name = "eksportDlaDzialuZaopatrzeniaITM8IloscToolStripMenuItem";
			this.eksportDlaDzialuZaopatrzeniaITM8IloscToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.eksportDlaDzialuZaopatrzeniaITM8IloscToolStripMenuItem.Size = new System.Drawing.Size(387, 23);
			this.eksportDlaDzialuZaopatrzeniaITM8IloscToolStripMenuItem.Text = "Eksport dla działu zaopatrzenia (ITM8, ilość)";
			this.eksportDlaDzialuZaopatrzeniaITM8IloscToolStripMenuItem.Visible = false;
			this.eksportDlaDzialuZaopatrzeniaITM8IloscToolStripMenuItem.Click += new System.EventHandler(this.eksportDlaDzialuZaopatrzeniaITM8IloscToolStripMenuItem_Click);
			// 
			// importPZDlaStacjiPaliwZPlikuXMLToolStripMenuItem
			// 
			this.importPZDlaStacjiPaliwZPlikuXMLToolStripMenuItem.Name = "importPZDlaStacjiPaliwZPlikuXMLToolStripMenuItem";
			this.importPZDlaStacjiPaliwZPlikuXMLToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.importPZDlaStacjiPaliwZPlikuXMLToolStripMenuItem.Size = new System.Drawing.Size(387, 23);
			this.importPZDlaStacjiPaliwZPlikuXMLToolStripMenuItem.Text = "Import PZ dla stacji paliw z pliku XML";
			this.importPZDlaStacjiPaliwZPlikuXMLToolStripMenuItem.Visible = false;
			this.importPZDlaStacjiPaliwZPlikuXMLToolStripMenuItem.Click += new System.EventHandler(this.importPZDlaStacjiPaliwZPlikuXMLToolStripMenuItem_Click);
			// 
			// toolStripMenuItemImportPZSPzPDF
			// 
			this.toolStripMenuItemImportPZSPzPDF.Name = "toolStripMenuItemImportPZSPzPDF";
			this.toolStripMenuItemImportPZSPzPDF.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemImportPZSPzPDF.Size = new System.Drawing.Size(387, 23);
			this.toolStripMenuItemImportPZSPzPDF.Text = "Import PZ dla stacji paliw z PDF (nośnik)";
			this.toolStripMenuItemImportPZSPzPDF.Click += new System.EventHandler(this.toolStripMenuItemImportPZSPzPDF_Click);
			// 
			// InwentaryzacjaSPToolStripMenuItem
			// 
			this.InwentaryzacjaSPToolStripMenuItem.Name = "InwentaryzacjaSPToolStripMenuItem";
			this.InwentaryzacjaSPToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.InwentaryzacjaSPToolStripMenuItem.Size = new System.Drawing.Size(387, 23);
			this.InwentaryzacjaSPToolStripMenuItem.Text = "Inwentaryzacja stacji paliw na podstawie wybranych PZ";
			this.InwentaryzacjaSPToolStripMenuItem.Click += new System.EventHandler(this.InwentaryzacjaSPToolStripMenuItem_Click);
			// 
			// toolStripMenuItemImportZamPlik
			// 
			this.toolStripMenuItemImportZamPlik.Name = "toolStripMenuItemImportZamPlik";
			this.toolStripMenuItemImportZamPlik.Size = new System.Drawing.Size(387, 22);
			this.toolStripMenuItemImportZamPlik.Text = "Import zamówienia  z pliku EXCEL";
			this.toolStripMenuItemImportZamPlik.Click += new System.EventHandler(this.toolStripMenuItemImportZamPlik_Click);
			// 
			// toolStripMenuItemImportSPPlik
			// 
			this.toolStripMenuItemImportSPPlik.Name = "toolStripMenuItemImportSPPlik";
			this.toolStripMenuItemImportSPPlik.Size = new System.Drawing.Size(387, 22);
			this.toolStripMenuItemImportSPPlik.Text = "Import zamówienia stacji paliw z pliku EXCEL";
			this.toolStripMenuItemImportSPPlik.Click += new System.EventHandler(this.toolStripMenuItemImportSPPlik_Click);
			// 
			// toolStripMenuItemChekInw
			// 
			this.toolStripMenuItemChekInw.Name = "toolStripMenuItemChekInw";
			this.toolStripMenuItemChekInw.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemChekInw.Size = new System.Drawing.Size(387, 23);
			this.toolStripMenuItemChekInw.Text = "Sprawdż kody EAN w wybranej inwentaryzacji";
			this.toolStripMenuItemChekInw.Click += new System.EventHandler(this.toolStripMenuItemChekInw_Click);
			// 
			// toolStripMenuItemImportInwetura
			// 
			this.toolStripMenuItemImportInwetura.Name = "toolStripMenuItemImportInwetura";
			this.toolStripMenuItemImportInwetura.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemImportInwetura.Size = new System.Drawing.Size(387, 23);
			this.toolStripMenuItemImportInwetura.Text = "Import inwentaryzacji z dowolnego pliku EXCEL";
			this.toolStripMenuItemImportInwetura.Click += new System.EventHandler(this.toolStripMenuItemImportInwetura_Click);
			// 
			// toolStripMenuZmienOpis
			// 
			this.toolStripMenuZmienOpis.Name = "toolStripMenuZmienOpis";
			this.toolStripMenuZmienOpis.Size = new System.Drawing.Size(387, 22);
			this.toolStripMenuZmienOpis.Text = "Zmień opis dokumentu";
			this.toolStripMenuZmienOpis.Click += new System.EventHandler(this.toolStripMenuZmienOpis_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(384, 6);
			// 
			// toolStripMenuItemEksportZamowienie
			// 
			this.toolStripMenuItemEksportZamowienie.Name = "toolStripMenuItemEksportZamowienie";
			this.toolStripMenuItemEksportZamowienie.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemEksportZamowienie.Size = new System.Drawing.Size(387, 23);
			this.toolStripMenuItemEksportZamowienie.Text = "Eksport do Mercalysa - zamówienie";
			this.toolStripMenuItemEksportZamowienie.Click += new System.EventHandler(this.buttonEksportToMercalysAsZamowienie_Click);
			// 
			// toolStripMenuItemEksportInventaire
			// 
			this.toolStripMenuItemEksportInventaire.Name = "toolStripMenuItemEksportInventaire";
			this.toolStripMenuItemEksportInventaire.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemEksportInventaire.Size = new System.Drawing.Size(387, 23);
			this.toolStripMenuItemEksportInventaire.Text = "Eksport do Mercalysa jako inwentaryzacja";
			this.toolStripMenuItemEksportInventaire.Click += new System.EventHandler(this.buttonEksportToMercalysAsInventaire_Click);
			// 
			// toolStripMenuItemEksportStraty
			// 
			this.toolStripMenuItemEksportStraty.Name = "toolStripMenuItemEksportStraty";
			this.toolStripMenuItemEksportStraty.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemEksportStraty.Size = new System.Drawing.Size(387, 23);
			this.toolStripMenuItemEksportStraty.Text = "Eksport do Mercalysa - straty";
			this.toolStripMenuItemEksportStraty.Click += new System.EventHandler(this.toolStripMenuItemEksportStraty_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(384, 6);
			// 
			// toolStripMenuItemKonwertujXlsNaInwenture
			// 
			this.toolStripMenuItemKonwertujXlsNaInwenture.Name = "toolStripMenuItemKonwertujXlsNaInwenture";
			this.toolStripMenuItemKonwertujXlsNaInwenture.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemKonwertujXlsNaInwenture.Size = new System.Drawing.Size(387, 23);
			this.toolStripMenuItemKonwertujXlsNaInwenture.Text = "Konwertuj plik EXCEL (ean,ilość) i wyślij jako inwentaryzacja";
			this.toolStripMenuItemKonwertujXlsNaInwenture.Click += new System.EventHandler(this.toolStripMenuItemKonwertujXlsNaInwenture_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(384, 6);
			// 
			// toolStripMenuItemImportHistorii
			// 
			this.toolStripMenuItemImportHistorii.Name = "toolStripMenuItemImportHistorii";
			this.toolStripMenuItemImportHistorii.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemImportHistorii.Size = new System.Drawing.Size(387, 23);
			this.toolStripMenuItemImportHistorii.Text = "Import historii zamówień promocyjnych";
			this.toolStripMenuItemImportHistorii.Click += new System.EventHandler(this.toolStripMenuItemImportHistorii_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(384, 6);
			// 
			// toolStripMenuItemExport2Excel
			// 
			this.toolStripMenuItemExport2Excel.Image = global::PriceChecker.Properties.Resources.excel;
			this.toolStripMenuItemExport2Excel.Name = "toolStripMenuItemExport2Excel";
			this.toolStripMenuItemExport2Excel.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.toolStripMenuItemExport2Excel.Size = new System.Drawing.Size(387, 23);
			this.toolStripMenuItemExport2Excel.Text = "Zapisz jako plik EXCEL";
			this.toolStripMenuItemExport2Excel.Click += new System.EventHandler(this.toolStripMenuItemExport2Excel_Click);
			// 
			// labelProgress
			// 
			this.labelProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelProgress.AutoSize = true;
			this.labelProgress.Location = new System.Drawing.Point(12, 480);
			this.labelProgress.Name = "labelProgress";
			this.labelProgress.Size = new System.Drawing.Size(35, 13);
			this.labelProgress.TabIndex = 6;
			this.labelProgress.Text = "label1";
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
	            | System.Windows.Forms.AnchorStyles.Left) 
	            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Controls.Add(this.tabPage7);
			this.tabControl1.ItemSize = new System.Drawing.Size(120, 18);
			this.tabControl1.Location = new System.Drawing.Point(8, 46);
			this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(766, 429);
			this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabControl1.TabIndex = 7;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.dataGridViewWszystkie);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(758, 403);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Wszystkie";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// dataGridViewWszystkie
			// 
			this.dataGridViewWszystkie.AllowUserToAddRows = false;
			this.dataGridViewWszystkie.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataGridViewWszystkie.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewWszystkie.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewWszystkie.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewWszystkie.ContextMenuStrip = this.contextMenuStrip1;
			this.dataGridViewWszystkie.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewWszystkie.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewWszystkie.Name = "dataGridViewWszystkie";
			this.dataGridViewWszystkie.ReadOnly = true;
			this.dataGridViewWszystkie.RowHeadersVisible = false;
			this.dataGridViewWszystkie.RowHeadersWidth = 20;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataGridViewWszystkie.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewWszystkie.RowTemplate.Height = 20;
			this.dataGridViewWszystkie.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewWszystkie.Size = new System.Drawing.Size(758, 403);
			this.dataGridViewWszystkie.TabIndex = 3;
			this.dataGridViewWszystkie.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
			this.dataGridViewWszystkie.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewWszystkie_CellFormatting);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.dataGridViewStandardowe);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(758, 403);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Standardowe";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// dataGridViewStandardowe
			// 
			this.dataGridViewStandardowe.AllowUserToAddRows = false;
			this.dataGridViewStandardowe.AllowUserToDeleteRows = false;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataGridViewStandardowe.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewStandardowe.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewStandardowe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewStandardowe.ContextMenuStrip = this.contextMenuStrip1;
			this.dataGridViewStandardowe.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewStandardowe.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewStandardowe.Margin = new System.Windows.Forms.Padding(0);
			this.dataGridViewStandardowe.Name = "dataGridViewStandardowe";
			this.dataGridViewStandardowe.ReadOnly = true;
			this.dataGridViewStandardowe.RowHeadersVisible = false;
			this.dataGridViewStandardowe.RowHeadersWidth = 20;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataGridViewStandardowe.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridViewStandardowe.RowTemplate.Height = 20;
			this.dataGridViewStandardowe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewStandardowe.Size = new System.Drawing.Size(758, 403);
			this.dataGridViewStandardowe.TabIndex = 4;
			this.dataGridViewStandardowe.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
			this.dataGridViewStandardowe.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewStandardowe_CellFormatting);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.dataGridViewPromocyjne);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(758, 403);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Promocyjne";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// dataGridViewPromocyjne
			// 
			this.dataGridViewPromocyjne.AllowUserToAddRows = false;
			this.dataGridViewPromocyjne.AllowUserToDeleteRows = false;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataGridViewPromocyjne.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
			this.dataGridViewPromocyjne.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewPromocyjne.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewPromocyjne.ContextMenuStrip = this.contextMenuStrip1;
			this.dataGridViewPromocyjne.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewPromocyjne.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewPromocyjne.Margin = new System.Windows.Forms.Padding(0);
			this.dataGridViewPromocyjne.Name = "dataGridViewPromocyjne";
			this.dataGridViewPromocyjne.ReadOnly = true;
			this.dataGridViewPromocyjne.RowHeadersVisible = false;
			this.dataGridViewPromocyjne.RowHeadersWidth = 20;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataGridViewPromocyjne.RowsDefaultCellStyle = dataGridViewCellStyle6;
			this.dataGridViewPromocyjne.RowTemplate.Height = 20;
			this.dataGridViewPromocyjne.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewPromocyjne.Size = new System.Drawing.Size(758, 403);
			this.dataGridViewPromocyjne.TabIndex = 3;
			this.dataGridViewPromocyjne.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
			this.dataGridViewPromocyjne.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewPromocyjne_CellFormatting);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.dataGridViewZamawiacz);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(758, 403);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Zamawiacz";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// dataGridViewZamawiacz
			// 
			this.dataGridViewZamawiacz.AllowUserToAddRows = false;
			this.dataGridViewZamawiacz.AllowUserToDeleteRows = false;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataGridViewZamawiacz.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
			this.dataGridViewZamawiacz.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewZamawiacz.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewZamawiacz.ContextMenuStrip = this.contextMenuStrip1;
			this.dataGridViewZamawiacz.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewZamawiacz.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewZamawiacz.Name = "dataGridViewZamawiacz";
			this.dataGridViewZamawiacz.ReadOnly = true;
			this.dataGridViewZamawiacz.RowHeadersVisible = false;
			this.dataGridViewZamawiacz.RowHeadersWidth = 20;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataGridViewZamawiacz.RowsDefaultCellStyle = dataGridViewCellStyle8;
			this.dataGridViewZamawiacz.RowTemplate.Height = 20;
			this.dataGridViewZamawiacz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewZamawiacz.Size = new System.Drawing.Size(758, 403);
			this.dataGridViewZamawiacz.TabIndex = 3;
			this.dataGridViewZamawiacz.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.dataGridViewInwentura);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(758, 403);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "Inwentura";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// dataGridViewInwentura
			// 
			this.dataGridViewInwentura.AllowUserToAddRows = false;
			this.dataGridViewInwentura.AllowUserToDeleteRows = false;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataGridViewInwentura.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
			this.dataGridViewInwentura.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewInwentura.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewInwentura.ContextMenuStrip = this.contextMenuStrip1;
			this.dataGridViewInwentura.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewInwentura.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewInwentura.Name = "dataGridViewInwentura";
			this.dataGridViewInwentura.ReadOnly = true;
			this.dataGridViewInwentura.RowHeadersVisible = false;
			this.dataGridViewInwentura.RowHeadersWidth = 20;
			dataGridViewCellStyle10.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataGridViewInwentura.RowsDefaultCellStyle = dataGridViewCellStyle10;
			this.dataGridViewInwentura.RowTemplate.Height = 20;
			this.dataGridViewInwentura.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewInwentura.Size = new System.Drawing.Size(758, 403);
			this.dataGridViewInwentura.TabIndex = 4;
			this.dataGridViewInwentura.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView5_CellContentClick);
			this.dataGridViewInwentura.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView5_CellDoubleClick);
			this.dataGridViewInwentura.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewInwentura_CellFormatting);
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.dataGridViewStacjaPaliw);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(758, 403);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "Stacja paliw";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// dataGridViewStacjaPaliw
			// 
			this.dataGridViewStacjaPaliw.AllowUserToAddRows = false;
			this.dataGridViewStacjaPaliw.AllowUserToDeleteRows = false;
			dataGridViewCellStyle11.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataGridViewStacjaPaliw.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
			this.dataGridViewStacjaPaliw.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewStacjaPaliw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewStacjaPaliw.ContextMenuStrip = this.contextMenuStrip1;
			this.dataGridViewStacjaPaliw.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewStacjaPaliw.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewStacjaPaliw.Name = "dataGridViewStacjaPaliw";
			this.dataGridViewStacjaPaliw.ReadOnly = true;
			this.dataGridViewStacjaPaliw.RowHeadersVisible = false;
			this.dataGridViewStacjaPaliw.RowHeadersWidth = 20;
			dataGridViewCellStyle12.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataGridViewStacjaPaliw.RowsDefaultCellStyle = dataGridViewCellStyle12;
			this.dataGridViewStacjaPaliw.RowTemplate.Height = 20;
			this.dataGridViewStacjaPaliw.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewStacjaPaliw.Size = new System.Drawing.Size(758, 403);
			this.dataGridViewStacjaPaliw.TabIndex = 5;
			this.dataGridViewStacjaPaliw.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView6_CellDoubleClick);
			this.dataGridViewStacjaPaliw.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewStacjaPaliw_CellFormatting);
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.dataGridViewDetaliczne);
			this.tabPage7.Location = new System.Drawing.Point(4, 22);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage7.Size = new System.Drawing.Size(758, 403);
			this.tabPage7.TabIndex = 6;
			this.tabPage7.Text = "Detaliczne";
			this.tabPage7.UseVisualStyleBackColor = true;
			// 
			// dataGridViewDetaliczne
			// 
			this.dataGridViewDetaliczne.AllowUserToAddRows = false;
			this.dataGridViewDetaliczne.AllowUserToDeleteRows = false;
			dataGridViewCellStyle13.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataGridViewDetaliczne.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
			this.dataGridViewDetaliczne.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewDetaliczne.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewDetaliczne.ContextMenuStrip = this.contextMenuStrip1;
			this.dataGridViewDetaliczne.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewDetaliczne.Location = new System.Drawing.Point(3, 3);
			this.dataGridViewDetaliczne.Name = "dataGridViewDetaliczne";
			this.dataGridViewDetaliczne.ReadOnly = true;
			this.dataGridViewDetaliczne.RowHeadersVisible = false;
			this.dataGridViewDetaliczne.RowHeadersWidth = 20;
			dataGridViewCellStyle14.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataGridViewDetaliczne.RowsDefaultCellStyle = dataGridViewCellStyle14;
			this.dataGridViewDetaliczne.RowTemplate.Height = 20;
			this.dataGridViewDetaliczne.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewDetaliczne.Size = new System.Drawing.Size(752, 397);
			this.dataGridViewDetaliczne.TabIndex = 4;
			this.dataGridViewDetaliczne.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDetaliczne_CellDoubleClick);
			// 
			// checkBoxWiecejKolektorow
			// 
			this.checkBoxWiecejKolektorow.Location = new System.Drawing.Point(577, 6);
			this.checkBoxWiecejKolektorow.Name = "checkBoxWiecejKolektorow";
			this.checkBoxWiecejKolektorow.Size = new System.Drawing.Size(194, 37);
			this.checkBoxWiecejKolektorow.TabIndex = 16;
			this.checkBoxWiecejKolektorow.Text = "Powtarzaj transfer wysyłanych zamówień (więcej niż 1 kolektor)";
			this.checkBoxWiecejKolektorow.UseVisualStyleBackColor = true;
			// 
			// buttonEksportToMercalysAsZamowienie
			// 
			this.buttonEksportToMercalysAsZamowienie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonEksportToMercalysAsZamowienie.BackgroundImage = global::PriceChecker.Properties.Resources.shell32_16761;
			this.buttonEksportToMercalysAsZamowienie.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonEksportToMercalysAsZamowienie.Location = new System.Drawing.Point(749, 474);
			this.buttonEksportToMercalysAsZamowienie.Name = "buttonEksportToMercalysAsZamowienie";
			this.buttonEksportToMercalysAsZamowienie.Size = new System.Drawing.Size(24, 24);
			this.buttonEksportToMercalysAsZamowienie.TabIndex = 28;
			this.buttonEksportToMercalysAsZamowienie.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.buttonEksportToMercalysAsZamowienie, "Eksportuj do Mercalysa - zamówienie");
			this.buttonEksportToMercalysAsZamowienie.UseVisualStyleBackColor = true;
			this.buttonEksportToMercalysAsZamowienie.Click += new System.EventHandler(this.buttonEksportToMercalysAsZamowienie_Click);
			// 
			// buttonEksportToMercalysAsInventaire
			// 
			this.buttonEksportToMercalysAsInventaire.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonEksportToMercalysAsInventaire.BackgroundImage = global::PriceChecker.Properties.Resources.shell32_16761;
			this.buttonEksportToMercalysAsInventaire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonEksportToMercalysAsInventaire.Location = new System.Drawing.Point(749, 474);
			this.buttonEksportToMercalysAsInventaire.Name = "buttonEksportToMercalysAsInventaire";
			this.buttonEksportToMercalysAsInventaire.Size = new System.Drawing.Size(24, 24);
			this.buttonEksportToMercalysAsInventaire.TabIndex = 27;
			this.buttonEksportToMercalysAsInventaire.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.buttonEksportToMercalysAsInventaire, "Eksportuj do Mercalysa - inwentaryzacja");
			this.buttonEksportToMercalysAsInventaire.UseVisualStyleBackColor = true;
			this.buttonEksportToMercalysAsInventaire.Click += new System.EventHandler(this.buttonEksportToMercalysAsInventaire_Click);
			// 
			// labelPrzeterminowane
			// 
			this.labelPrzeterminowane.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelPrzeterminowane.AutoSize = true;
			this.labelPrzeterminowane.Location = new System.Drawing.Point(225, 480);
			this.labelPrzeterminowane.Name = "labelPrzeterminowane";
			this.labelPrzeterminowane.Size = new System.Drawing.Size(35, 13);
			this.labelPrzeterminowane.TabIndex = 29;
			this.labelPrzeterminowane.Text = "label1";
			// 
			// linkLabelGetDocuments
			// 
			this.linkLabelGetDocuments.AutoSize = true;
			this.linkLabelGetDocuments.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelGetDocuments.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.linkLabelGetDocuments.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelGetDocuments.Location = new System.Drawing.Point(251, 6);
			this.linkLabelGetDocuments.Name = "linkLabelGetDocuments";
			this.linkLabelGetDocuments.Size = new System.Drawing.Size(148, 13);
			this.linkLabelGetDocuments.TabIndex = 126;
			this.linkLabelGetDocuments.TabStop = true;
			this.linkLabelGetDocuments.Text = "Pobierz wszystkie zamówienia";
			this.linkLabelGetDocuments.Visible = false;
			this.linkLabelGetDocuments.VisitedLinkColor = System.Drawing.Color.Blue;
			this.linkLabelGetDocuments.Click += new System.EventHandler(this.buttonGetDocuments_Click);
			// 
			// linkLabelSendDocuments
			// 
			this.linkLabelSendDocuments.AutoSize = true;
			this.linkLabelSendDocuments.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelSendDocuments.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.linkLabelSendDocuments.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelSendDocuments.Location = new System.Drawing.Point(251, 28);
			this.linkLabelSendDocuments.Name = "linkLabelSendDocuments";
			this.linkLabelSendDocuments.Size = new System.Drawing.Size(202, 13);
			this.linkLabelSendDocuments.TabIndex = 127;
			this.linkLabelSendDocuments.TabStop = true;
			this.linkLabelSendDocuments.Text = "Wyślij wszystkie zamówienia do kolektora";
			this.linkLabelSendDocuments.Visible = false;
			this.linkLabelSendDocuments.VisitedLinkColor = System.Drawing.Color.Blue;
			this.linkLabelSendDocuments.Click += new System.EventHandler(this.buttonSendDocuments_Click);
			// 
			// linkLabelGetInwentury
			// 
			this.linkLabelGetInwentury.AutoSize = true;
			this.linkLabelGetInwentury.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelGetInwentury.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.linkLabelGetInwentury.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelGetInwentury.Location = new System.Drawing.Point(416, 6);
			this.linkLabelGetInwentury.Name = "linkLabelGetInwentury";
			this.linkLabelGetInwentury.Size = new System.Drawing.Size(138, 13);
			this.linkLabelGetInwentury.TabIndex = 128;
			this.linkLabelGetInwentury.TabStop = true;
			this.linkLabelGetInwentury.Text = "Pobierz wszystkie inwentury";
			this.linkLabelGetInwentury.Visible = false;
			this.linkLabelGetInwentury.VisitedLinkColor = System.Drawing.Color.Blue;
			this.linkLabelGetInwentury.Click += new System.EventHandler(this.buttonGetInwentury_Click);
			// 
			// linkLabelGetSingleDoc
			// 
			this.linkLabelGetSingleDoc.AutoSize = true;
			this.linkLabelGetSingleDoc.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelGetSingleDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.linkLabelGetSingleDoc.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelGetSingleDoc.Location = new System.Drawing.Point(12, 6);
			this.linkLabelGetSingleDoc.Name = "linkLabelGetSingleDoc";
			this.linkLabelGetSingleDoc.Size = new System.Drawing.Size(157, 13);
			this.linkLabelGetSingleDoc.TabIndex = 129;
			this.linkLabelGetSingleDoc.TabStop = true;
			this.linkLabelGetSingleDoc.Text = "Pobierz pojedyncze zamówienie";
			this.linkLabelGetSingleDoc.Visible = false;
			this.linkLabelGetSingleDoc.VisitedLinkColor = System.Drawing.Color.Blue;
			this.linkLabelGetSingleDoc.Click += new System.EventHandler(this.linkLabelGetSingleDoc_Click);
			// 
			// linkLabelGetSingleInw
			// 
			this.linkLabelGetSingleInw.AutoSize = true;
			this.linkLabelGetSingleInw.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelGetSingleInw.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.linkLabelGetSingleInw.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelGetSingleInw.Location = new System.Drawing.Point(12, 19);
			this.linkLabelGetSingleInw.Name = "linkLabelGetSingleInw";
			this.linkLabelGetSingleInw.Size = new System.Drawing.Size(148, 13);
			this.linkLabelGetSingleInw.TabIndex = 130;
			this.linkLabelGetSingleInw.TabStop = true;
			this.linkLabelGetSingleInw.Text = "Pobierz pojedynczą inwenturę";
			this.linkLabelGetSingleInw.Visible = false;
			this.linkLabelGetSingleInw.VisitedLinkColor = System.Drawing.Color.Blue;
			this.linkLabelGetSingleInw.Click += new System.EventHandler(this.linkLabelGetSingleInw_Click);
			// 
			// linkLabelGetSingleDocSP
			// 
			this.linkLabelGetSingleDocSP.AutoSize = true;
			this.linkLabelGetSingleDocSP.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelGetSingleDocSP.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.linkLabelGetSingleDocSP.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelGetSingleDocSP.Location = new System.Drawing.Point(12, 32);
			this.linkLabelGetSingleDocSP.Name = "linkLabelGetSingleDocSP";
			this.linkLabelGetSingleDocSP.Size = new System.Drawing.Size(221, 13);
			this.linkLabelGetSingleDocSP.TabIndex = 131;
			this.linkLabelGetSingleDocSP.TabStop = true;
			this.linkLabelGetSingleDocSP.Text = "Pobierz pojedyncze zamówienie (stacja paliw)";
			this.linkLabelGetSingleDocSP.Visible = false;
			this.linkLabelGetSingleDocSP.VisitedLinkColor = System.Drawing.Color.Blue;
			this.linkLabelGetSingleDocSP.Click += new System.EventHandler(this.linkLabelGetSingleDocSP_Click);
			// 
			// linkLabelGetDocsRetail
			// 
			this.linkLabelGetDocsRetail.AutoSize = true;
			this.linkLabelGetDocsRetail.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelGetDocsRetail.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.linkLabelGetDocsRetail.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelGetDocsRetail.Location = new System.Drawing.Point(107, 6);
			this.linkLabelGetDocsRetail.Name = "linkLabelGetDocsRetail";
			this.linkLabelGetDocsRetail.Size = new System.Drawing.Size(138, 13);
			this.linkLabelGetDocsRetail.TabIndex = 132;
			this.linkLabelGetDocsRetail.TabStop = true;
			this.linkLabelGetDocsRetail.Text = "Pobierz sprzedaż detaliczną";
			this.linkLabelGetDocsRetail.Visible = false;
			this.linkLabelGetDocsRetail.VisitedLinkColor = System.Drawing.Color.Blue;
			this.linkLabelGetDocsRetail.Click += new System.EventHandler(this.linkLabelGetDocsRetail_Click);
			// 
			// linkLabelTransformDrive
			// 
			this.linkLabelTransformDrive.AutoSize = true;
			this.linkLabelTransformDrive.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelTransformDrive.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.linkLabelTransformDrive.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelTransformDrive.Location = new System.Drawing.Point(253, 6);
			this.linkLabelTransformDrive.Name = "linkLabelTransformDrive";
			this.linkLabelTransformDrive.Size = new System.Drawing.Size(134, 13);
			this.linkLabelTransformDrive.TabIndex = 133;
			this.linkLabelTransformDrive.TabStop = true;
			this.linkLabelTransformDrive.Text = "Otwórz zamówienie DRIVE";
			this.linkLabelTransformDrive.Visible = false;
			this.linkLabelTransformDrive.VisitedLinkColor = System.Drawing.Color.Blue;
			this.linkLabelTransformDrive.Click += new System.EventHandler(this.linkLabelTransformDrive_Click);
			// 
			// linkLabelSendTowarySP
			// 
			this.linkLabelSendTowarySP.AutoSize = true;
			this.linkLabelSendTowarySP.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelSendTowarySP.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.linkLabelSendTowarySP.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelSendTowarySP.Location = new System.Drawing.Point(350, 28);
			this.linkLabelSendTowarySP.Name = "linkLabelSendTowarySP";
			this.linkLabelSendTowarySP.Size = new System.Drawing.Size(177, 13);
			this.linkLabelSendTowarySP.TabIndex = 134;
			this.linkLabelSendTowarySP.TabStop = true;
			this.linkLabelSendTowarySP.Text = "Wyślij listę towarów SP do kolektora";
			this.linkLabelSendTowarySP.Visible = false;
			this.linkLabelSendTowarySP.VisitedLinkColor = System.Drawing.Color.Blue;
			this.linkLabelSendTowarySP.Click += new System.EventHandler(this.linkLabelSendTowarySP_Click);
			// 
			// linkLabelGetAllDocsStacjaPaliw
			// 
			this.linkLabelGetAllDocsStacjaPaliw.AutoSize = true;
			this.linkLabelGetAllDocsStacjaPaliw.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelGetAllDocsStacjaPaliw.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.linkLabelGetAllDocsStacjaPaliw.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelGetAllDocsStacjaPaliw.Location = new System.Drawing.Point(278, 6);
			this.linkLabelGetAllDocsStacjaPaliw.Name = "linkLabelGetAllDocsStacjaPaliw";
			this.linkLabelGetAllDocsStacjaPaliw.Size = new System.Drawing.Size(183, 13);
			this.linkLabelGetAllDocsStacjaPaliw.TabIndex = 135;
			this.linkLabelGetAllDocsStacjaPaliw.TabStop = true;
			this.linkLabelGetAllDocsStacjaPaliw.Text = "Pobierz wiele zamówień (stacja paliw)";
			this.linkLabelGetAllDocsStacjaPaliw.Visible = false;
			this.linkLabelGetAllDocsStacjaPaliw.VisitedLinkColor = System.Drawing.Color.Blue;
			this.linkLabelGetAllDocsStacjaPaliw.Click += new System.EventHandler(this.linkLabelGetAllDocsStacjaPaliw_Click);
			// 
			// Zamowienia
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(783, 498);
			this.Controls.Add(this.linkLabelGetAllDocsStacjaPaliw);
			this.Controls.Add(this.linkLabelSendTowarySP);
			this.Controls.Add(this.linkLabelTransformDrive);
			this.Controls.Add(this.linkLabelGetDocsRetail);
			this.Controls.Add(this.linkLabelGetSingleDocSP);
			this.Controls.Add(this.linkLabelGetSingleInw);
			this.Controls.Add(this.linkLabelGetSingleDoc);
			this.Controls.Add(this.linkLabelGetInwentury);
			this.Controls.Add(this.linkLabelSendDocuments);
			this.Controls.Add(this.linkLabelGetDocuments);
			this.Controls.Add(this.buttonEksportToMercalysAsZamowienie);
			this.Controls.Add(this.labelPrzeterminowane);
			this.Controls.Add(this.buttonEksportToMercalysAsInventaire);
			this.Controls.Add(this.checkBoxWiecejKolektorow);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.labelProgress);
			this.Name = "Zamowienia";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Zamówienia, inwentura";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Zamowienia_FormClosing);
			this.Load += new System.EventHandler(this.Zamowienia_Load);
			this.contextMenuStrip1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewWszystkie)).EndInit();
			this.tabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewStandardowe)).EndInit();
			this.tabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewPromocyjne)).EndInit();
			this.tabPage3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewZamawiacz)).EndInit();
			this.tabPage5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewInwentura)).EndInit();
			this.tabPage6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewStacjaPaliw)).EndInit();
			this.tabPage7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDetaliczne)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

	    }

		/// <summary>
		/// Owns the context menu and the tooltip, because both are created with this container, so
		/// disposing it disposes them too.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Attached to every grid, so its handlers must work out which grid or tab is active. Both
		/// Mercalys export entries reuse the export buttons' click handlers.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteDok;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem kopiujDoSchowkaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem eksportDlaDzialuZaopatrzeniaITM8IloscToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importPZDlaStacjiPaliwZPlikuXMLToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImportPZSPzPDF;
		private System.Windows.Forms.ToolStripMenuItem InwentaryzacjaSPToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImportZamPlik;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImportSPPlik;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChekInw;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImportInwetura;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuZmienOpis;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEksportZamowienie;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEksportInventaire;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEksportStraty;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemKonwertujXlsNaInwenture;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImportHistorii;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExport2Excel;
		private System.Windows.Forms.Label labelProgress;
		private System.Windows.Forms.TabControl tabControl1;
		/// <summary>
		/// Added to the tab control first, so this "Wszystkie" tab shows at start with
		/// SelectedIndex 0, even though its TabIndex is 3.
		/// </summary>
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		/// <summary>
		/// Unlike most grids, this one and the Detaliczne grid get no CellFormatting handler.
		/// </summary>
		private System.Windows.Forms.DataGridView dataGridViewZamawiacz;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.DataGridView dataGridViewStacjaPaliw;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.DataGridView dataGridViewDetaliczne;
		private System.Windows.Forms.CheckBox checkBoxWiecejKolektorow;
		/// <summary>
		/// Both export buttons have the same location and size. This one was added to Controls
		/// earlier, so it sits on top of the inventory button.
		/// </summary>
		private System.Windows.Forms.Button buttonEksportToMercalysAsZamowienie;
		private System.Windows.Forms.Button buttonEksportToMercalysAsInventaire;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label labelPrzeterminowane;
		/// <summary>
		/// Several link labels overlap near the top left, so this set is hidden at start.
		/// </summary>
		private System.Windows.Forms.LinkLabel linkLabelGetDocuments;
		private System.Windows.Forms.LinkLabel linkLabelSendDocuments;
		private System.Windows.Forms.LinkLabel linkLabelGetInwentury;
		private System.Windows.Forms.LinkLabel linkLabelGetSingleDoc;
		private System.Windows.Forms.LinkLabel linkLabelGetSingleInw;
		private System.Windows.Forms.LinkLabel linkLabelGetSingleDocSP;
		private System.Windows.Forms.LinkLabel linkLabelGetDocsRetail;
		private System.Windows.Forms.LinkLabel linkLabelTransformDrive;
		private System.Windows.Forms.LinkLabel linkLabelSendTowarySP;
		private System.Windows.Forms.LinkLabel linkLabelGetAllDocsStacjaPaliw;
	}
}
