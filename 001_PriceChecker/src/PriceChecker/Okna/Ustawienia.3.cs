/*
 * Builds the settings dialog's eight tabs of controls and wires their click and load events to
 * handlers of this class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace PriceChecker.Okna
{
	public partial class Ustawienia : Form
	{
		/// <summary>
		/// Layout and initialization are suspended on every container first and resumed only after
		/// all children are added and positioned.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceChecker.Okna.Ustawienia));
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.checkBoxVirtualKeyboard = new System.Windows.Forms.CheckBox();
			this.checkBoxUpdate = new System.Windows.Forms.CheckBox();
			this.groupBoxZamawiacz = new System.Windows.Forms.GroupBox();
			this.checkBoxShowOkresyFileDetails = new System.Windows.Forms.CheckBox();
			this.linkLabelResetOkresy = new System.Windows.Forms.LinkLabel();
			this.checkBoxNowosci = new System.Windows.Forms.CheckBox();
			this.checkBoxYellow = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.checkBoxOrange = new System.Windows.Forms.CheckBox();
			this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
			this.label18 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.buttonUstawKatalogZamaiwacza2 = new System.Windows.Forms.Button();
			this.labelKatalogZamawiacza2 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.checkBoxDetencja = new System.Windows.Forms.CheckBox();
			this.radioButtonSortOrderDesc = new System.Windows.Forms.RadioButton();
			this.radioButtonSortOrderASC = new System.Windows.Forms.RadioButton();
			this.comboBoxSortColumn = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.checkBoxZamawiaczUsuwac = new System.Windows.Forms.CheckBox();
			this.buttonUstawKatalogZamaiwacza = new System.Windows.Forms.Button();
			this.labelKatalogZamawiacza = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.checkBoxPokazKomunikatBrakiCadencier = new System.Windows.Forms.CheckBox();
			this.textBoxNrPDV = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.radioButtonIM02 = new System.Windows.Forms.RadioButton();
			this.radioButtonIM01 = new System.Windows.Forms.RadioButton();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.checkBoxAlertNieaktualneDane = new System.Windows.Forms.CheckBox();
			this.linkLabelCreateDirs = new System.Windows.Forms.LinkLabel();
			this.checkBoxUpdateViaUpdater = new System.Windows.Forms.CheckBox();
			this.checkBoxProponujKopie = new System.Windows.Forms.CheckBox();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.checkBoxRepozytorium7z = new System.Windows.Forms.CheckBox();
			this.checkBoxRepozytoriumOnline = new System.Windows.Forms.CheckBox();
			this.label28 = new System.Windows.Forms.Label();
			this.radioButtonTryb04 = new System.Windows.Forms.RadioButton();
			this.label27 = new System.Windows.Forms.Label();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.radioButtonTryb03 = new System.Windows.Forms.RadioButton();
			this.radioButtonTryb02 = new System.Windows.Forms.RadioButton();
			this.radioButtonTryb01 = new System.Windows.Forms.RadioButton();
			this.checkBoxUseSkin = new System.Windows.Forms.CheckBox();
			this.checkBoxProponujKompaktowanie = new System.Windows.Forms.CheckBox();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.checkBoxOstrzegajZmienioneDokumenty = new System.Windows.Forms.CheckBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.checkBoxZamowieniaLeft = new System.Windows.Forms.CheckBox();
			this.checkBoxZamowieniaGenerujEan = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.checkBoxZamowieniaEanImgShow = new System.Windows.Forms.CheckBox();
			this.checkBoxZamowieniaSztColiShow = new System.Windows.Forms.CheckBox();
			this.checkBoxZamownieniaRotacjaShow = new System.Windows.Forms.CheckBox();
			this.checkBoxZamownieniaRoznicaShow = new System.Windows.Forms.CheckBox();
			this.checkBoxZamowieniaInwShow = new System.Windows.Forms.CheckBox();
			this.checkBoxZamowieniaStanShow = new System.Windows.Forms.CheckBox();
			this.checkBoxZamowieniaEanShow = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radioButton_zam_ean_cross = new System.Windows.Forms.RadioButton();
			this.checkBoxZamowieniaIloscJakoKod = new System.Windows.Forms.CheckBox();
			this.radioButton_zam_ean_right = new System.Windows.Forms.RadioButton();
			this.radioButton_zam_ean_left = new System.Windows.Forms.RadioButton();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.linkLabelSystemPrinterSettings = new System.Windows.Forms.LinkLabel();
			this.linkLabelApiSettings = new System.Windows.Forms.LinkLabel();
			this.checkBoxStacjaPaliw = new System.Windows.Forms.CheckBox();
			this.linkLabelPrinterSettings = new System.Windows.Forms.LinkLabel();
			this.linkLabelUstawieniaFTP = new System.Windows.Forms.LinkLabel();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.checkBoxAskUserEveryExport = new System.Windows.Forms.CheckBox();
			this.linkLabelTestSciezki = new System.Windows.Forms.LinkLabel();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.textBoxMerSRName = new System.Windows.Forms.TextBox();
			this.textBoxMeaUser = new System.Windows.Forms.TextBox();
			this.textBoxMeaSerwer = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.labelMerEksportPath = new System.Windows.Forms.Label();
			this.buttonUstawMerEksportPath = new System.Windows.Forms.Button();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.checkBoxTowaryEdytorWizualny = new System.Windows.Forms.CheckBox();
			this.checkBoxShowMarzazDodatkowych = new System.Windows.Forms.CheckBox();
			this.pictureBoxTowarCC = new System.Windows.Forms.PictureBox();
			this.radioButtonShowCCIcon = new System.Windows.Forms.RadioButton();
			this.radioButtonShowCCBackground = new System.Windows.Forms.RadioButton();
			this.checkBoxPokazZapas = new System.Windows.Forms.CheckBox();
			this.checkBoxOkresyTygodniowePokazPuste = new System.Windows.Forms.CheckBox();
			this.checkBoxCieszyCenka = new System.Windows.Forms.CheckBox();
			this.checkBoxNowaNizszaCena = new System.Windows.Forms.CheckBox();
			this.checkBoxShowColumnIDS = new System.Windows.Forms.CheckBox();
			this.checkBoxMiniCenka = new System.Windows.Forms.CheckBox();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.checkBoxStratyStawkaVat = new System.Windows.Forms.CheckBox();
			this.checkBoxStratyIleColis = new System.Windows.Forms.CheckBox();
			this.checkBoxStratyGenerujEan = new System.Windows.Forms.CheckBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.checkBoxMEAShowItemHistory = new System.Windows.Forms.CheckBox();
			this.checkBoxGazetkaSzczyt = new System.Windows.Forms.CheckBox();
			this.checkBoxPokazDostaweWOkresachDziennych = new System.Windows.Forms.CheckBox();
			this.checkBoxMeaShowGraph = new System.Windows.Forms.CheckBox();
			this.checkBoxZamawiaczKopiujEanDoSchowka = new System.Windows.Forms.CheckBox();
			this.checkBoxGazetka = new System.Windows.Forms.CheckBox();
			this.label17 = new System.Windows.Forms.Label();
			this.buttonUstawKatalogFloorPlan2 = new System.Windows.Forms.Button();
			this.labelKatalogFloorPlan2 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.linkLabelCopyEmailToClipboard = new System.Windows.Forms.LinkLabel();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.pictureBoxFB = new System.Windows.Forms.PictureBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.buttonRejestrujSP = new System.Windows.Forms.Button();
			this.labelZarejestrowanoSP = new System.Windows.Forms.Label();
			this.buttonRDP = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.linkLabelGetActiveCode = new System.Windows.Forms.LinkLabel();
			this.label31 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.buttonAlternativeLicenceCode5 = new System.Windows.Forms.Button();
			this.linkLabelWarunki = new System.Windows.Forms.LinkLabel();
			this.label23 = new System.Windows.Forms.Label();
			this.checkBoxWarunki = new System.Windows.Forms.CheckBox();
			this.buttonAlternativeLicenceCode4 = new System.Windows.Forms.Button();
			this.label22 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.linkLabelCopyIDToClipboard = new System.Windows.Forms.LinkLabel();
			this.buttonAlternativeLicenceCode3 = new System.Windows.Forms.Button();
			this.buttonAlternativeLicenceCode2 = new System.Windows.Forms.Button();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.labelInfoWersja = new System.Windows.Forms.Label();
			this.buttonEdytujFirme = new System.Windows.Forms.Button();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.textBoxKodAktywacyjny = new System.Windows.Forms.TextBox();
			this.textBoxIdentyfikatorKlienta = new System.Windows.Forms.TextBox();
			this.textBoxDaneFirmy = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.linkLabel6 = new System.Windows.Forms.LinkLabel();
			this.labelWersja = new System.Windows.Forms.Label();
			this.buttonSzczegolyBazyDanych = new System.Windows.Forms.Button();
			this.richTextBox2 = new System.Windows.Forms.RichTextBox();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.linkLabelGetActivationCodeWinCE = new System.Windows.Forms.LinkLabel();
			this.linkLabelGetActivationCodeAndroid = new System.Windows.Forms.LinkLabel();
			this.linkLabelWyzerujStanyMagazynowe = new System.Windows.Forms.LinkLabel();
			this.linkLabelDuplikatyEAN = new System.Windows.Forms.LinkLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.linkLabelInstallApplication = new System.Windows.Forms.LinkLabel();
			this.labelOptymalizacja = new System.Windows.Forms.Label();
			this.linkLabelOptymalizacja = new System.Windows.Forms.LinkLabel();
			this.linkLabelStatystykaCadencier = new System.Windows.Forms.LinkLabel();
			this.linkLabelSqlView = new System.Windows.Forms.LinkLabel();
			this.linkLabelAnyDesk = new System.Windows.Forms.LinkLabel();
			this.linkLabelSendLogFTP = new System.Windows.Forms.LinkLabel();
			this.labelchIntegrityProgress = new System.Windows.Forms.Label();
			this.linkLabelDatabaseCheckIntegrity = new System.Windows.Forms.LinkLabel();
			this.linkLabelDataBaseInfo = new System.Windows.Forms.LinkLabel();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.linkLabelNaprawInstalacje = new System.Windows.Forms.LinkLabel();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.checkBoxBricoNieWysylacCenyDoKolektora = new System.Windows.Forms.CheckBox();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.groupBox16 = new System.Windows.Forms.GroupBox();
			this.radioButtonST4 = new System.Windows.Forms.RadioButton();
			this.radioButtonSTx = new System.Windows.Forms.RadioButton();
			this.radioButtonST0 = new System.Windows.Forms.RadioButton();
			this.radioButtonST3 = new System.Windows.Forms.RadioButton();
			this.radioButtonST1 = new System.Windows.Forms.RadioButton();
			this.radioButtonST2 = new System.Windows.Forms.RadioButton();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.checkBoxAutomatyczneAktualizowanieHistoriiPromocji = new System.Windows.Forms.CheckBox();
			this.checkBoxDziennaAktualizacjaCen = new System.Windows.Forms.CheckBox();
			this.checkBoxRaportowanieStatystykCadencier = new System.Windows.Forms.CheckBox();
			this.checkBoxMZLog = new System.Windows.Forms.CheckBox();
			this.checkBoxUseAutoHistoriaDostaw = new System.Windows.Forms.CheckBox();
			this.labelNrStanowiska = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.pictureBoxKeyboard = new System.Windows.Forms.PictureBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBoxZamawiacz.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox15.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.groupBox9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			this.tabPage4.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.groupBox12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.groupBox11.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTowarCC)).BeginInit();
			this.groupBox10.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFB)).BeginInit();
			this.groupBox8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.tabPage8.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.groupBox13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxKeyboard)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(9, 585);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(87, 44);
			this.buttonCancel.TabIndex = 0;
			this.buttonCancel.Text = "Anuluj";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(602, 585);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(87, 44);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(365, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Uznawać zamówienie za przeterminowane jeśli jest starsze niż";
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Location = new System.Drawing.Point(379, 16);
			this.numericUpDown1.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(47, 21);
			this.numericUpDown1.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(432, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(146, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "dni (wg daty realizacji). ";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.numericUpDown1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox1.Location = new System.Drawing.Point(6, 74);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(649, 88);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Przeterminowane zamówienia";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(366, 40);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(125, 13);
			this.label9.TabIndex = 27;
			this.label9.Text = "0 = opcja wyłączona";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 46);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(343, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Sposób postępowania z przeterminowanymi zamówieniami";
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point(171, 64);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(137, 17);
			this.radioButton2.TabIndex = 6;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "Usuwaj zamówienia";
			this.radioButton2.UseVisualStyleBackColor = true;
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(12, 64);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(138, 17);
			this.radioButton1.TabIndex = 5;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "Ignoruj zamówienia";
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// checkBoxVirtualKeyboard
			// 
			this.checkBoxVirtualKeyboard.AutoSize = true;
			this.checkBoxVirtualKeyboard.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.checkBoxVirtualKeyboard.Location = new System.Drawing.Point(259, 163);
			this.checkBoxVirtualKeyboard.Name = "checkBoxVirtualKeyboard";
			this.checkBoxVirtualKeyboard.Size = new System.Drawing.Size(158, 17);
			this.checkBoxVirtualKeyboard.TabIndex = 1;
			this.checkBoxVirtualKeyboard.Text = "Pokaż ikonę klawiatury";
			this.checkBoxVirtualKeyboard.UseVisualStyleBackColor = true;
			this.checkBoxVirtualKeyboard.Visible = false;
			// 
			// checkBoxUpdate
			// 
			this.checkBoxUpdate.AutoSize = true;
			this.checkBoxUpdate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.checkBoxUpdate.Location = new System.Drawing.Point(9, 12);
			this.checkBoxUpdate.Name = "checkBoxUpdate";
			this.checkBoxUpdate.Size = new System.Drawing.Size(355, 17);
			this.checkBoxUpdate.TabIndex = 0;
			this.checkBoxUpdate.Text = "Sprawdzać dostępność aktualizacji przy starcie programu";
			this.checkBoxUpdate.UseVisualStyleBackColor = true;
			// 
			// groupBoxZamawiacz
			// 
			this.groupBoxZamawiacz.Controls.Add(this.checkBoxShowOkresyFileDetails);
			this.groupBoxZamawiacz.Controls.Add(this.linkLabelResetOkresy);
			this.groupBoxZamawiacz.Controls.Add(this.checkBoxNowosci);
			this.groupBoxZamawiacz.Controls.Add(this.checkBoxYellow);
			this.groupBoxZamawiacz.Controls.Add(this.label11);
			this.groupBoxZamawiacz.Controls.Add(this.label5);
			this.groupBoxZamawiacz.Controls.Add(this.checkBoxOrange);
			this.groupBoxZamawiacz.Controls.Add(this.numericUpDown3);
			this.groupBoxZamawiacz.Controls.Add(this.label18);
			this.groupBoxZamawiacz.Controls.Add(this.label4);
			this.groupBoxZamawiacz.Controls.Add(this.buttonUstawKatalogZamaiwacza2);
			this.groupBoxZamawiacz.Controls.Add(this.labelKatalogZamawiacza2);
			this.groupBoxZamawiacz.Controls.Add(this.label16);
			this.groupBoxZamawiacz.Controls.Add(this.checkBoxDetencja);
			this.groupBoxZamawiacz.Controls.Add(this.radioButtonSortOrderDesc);
			this.groupBoxZamawiacz.Controls.Add(this.radioButtonSortOrderASC);
			this.groupBoxZamawiacz.Controls.Add(this.comboBoxSortColumn);
			this.groupBoxZamawiacz.Controls.Add(this.label6);
			this.groupBoxZamawiacz.Controls.Add(this.checkBoxZamawiaczUsuwac);
			this.groupBoxZamawiacz.Controls.Add(this.buttonUstawKatalogZamaiwacza);
			this.groupBoxZamawiacz.Controls.Add(this.labelKatalogZamawiacza);
			this.groupBoxZamawiacz.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBoxZamawiacz.Location = new System.Drawing.Point(6, 4);
			this.groupBoxZamawiacz.Name = "groupBoxZamawiacz";
			this.groupBoxZamawiacz.Size = new System.Drawing.Size(650, 223);
			this.groupBoxZamawiacz.TabIndex = 7;
			this.groupBoxZamawiacz.TabStop = false;
			this.groupBoxZamawiacz.Text = "Historia sprzedaży";
			// 
			// checkBoxShowOkresyFileDetails
			// 
			this.checkBoxShowOkresyFileDetails.AutoSize = true;
			this.checkBoxShowOkresyFileDetails.Location = new System.Drawing.Point(11, 193);
			this.checkBoxShowOkresyFileDetails.Name = "checkBoxShowOkresyFileDetails";
			this.checkBoxShowOkresyFileDetails.Size = new System.Drawing.Size(423, 17);
			this.checkBoxShowOkresyFileDetails.TabIndex = 38;
			this.checkBoxShowOkresyFileDetails.Text = "Pokazuj szczegóły zaznaczonego okresu dziennego lub tygodniowego";
			this.checkBoxShowOkresyFileDetails.UseVisualStyleBackColor = true;
			// 
			// linkLabelResetOkresy
			// 
			this.linkLabelResetOkresy.AutoSize = true;
			this.linkLabelResetOkresy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.linkLabelResetOkresy.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelResetOkresy.Location = new System.Drawing.Point(509, 197);
			this.linkLabelResetOkresy.Name = "linkLabelResetOkresy";
			this.linkLabelResetOkresy.Size = new System.Drawing.Size(136, 13);
			this.linkLabelResetOkresy.TabIndex = 37;
			this.linkLabelResetOkresy.TabStop = true;
			this.linkLabelResetOkresy.Text = "Wyczyść okresy sprzedaży";
			this.linkLabelResetOkresy.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.linkLabelResetOkresy.Click += new System.EventHandler(this.buttonResetOkresy_Click);
			// 
			// checkBoxNowosci
			// 
			this.checkBoxNowosci.BackColor = System.Drawing.Color.LightSkyBlue;
			this.checkBoxNowosci.Location = new System.Drawing.Point(307, 268);
			this.checkBoxNowosci.Name = "checkBoxNowosci";
			this.checkBoxNowosci.Size = new System.Drawing.Size(270, 20);
			this.checkBoxNowosci.TabIndex = 36;
			this.checkBoxNowosci.Text = "Sprawdzaj czy towar jest na liście cen NOWOŚCI";
			this.checkBoxNowosci.UseVisualStyleBackColor = false;
			this.checkBoxNowosci.Visible = false;
			// 
			// checkBoxYellow
			// 
			this.checkBoxYellow.BackColor = System.Drawing.Color.Yellow;
			this.checkBoxYellow.Location = new System.Drawing.Point(362, 107);
			this.checkBoxYellow.Name = "checkBoxYellow";
			this.checkBoxYellow.Size = new System.Drawing.Size(270, 20);
			this.checkBoxYellow.TabIndex = 34;
			this.checkBoxYellow.Text = "Sprawdzaj czy towar jest na liście cen żółtych";
			this.checkBoxYellow.UseVisualStyleBackColor = false;
			this.checkBoxYellow.Visible = false;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(395, 162);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(125, 13);
			this.label11.TabIndex = 26;
			this.label11.Text = "0 = opcja wyłączona";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(279, 163);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(103, 13);
			this.label5.TabIndex = 19;
			this.label5.Text = "dni (wg daty Do)";
			// 
			// checkBoxOrange
			// 
			this.checkBoxOrange.BackColor = System.Drawing.Color.Orange;
			this.checkBoxOrange.Location = new System.Drawing.Point(295, 95);
			this.checkBoxOrange.Name = "checkBoxOrange";
			this.checkBoxOrange.Size = new System.Drawing.Size(295, 20);
			this.checkBoxOrange.TabIndex = 33;
			this.checkBoxOrange.Text = "Sprawdzaj czy towar jest na liście cen pomarańczowych";
			this.checkBoxOrange.UseVisualStyleBackColor = false;
			this.checkBoxOrange.Visible = false;
			// 
			// numericUpDown3
			// 
			this.numericUpDown3.Location = new System.Drawing.Point(228, 160);
			this.numericUpDown3.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
			this.numericUpDown3.Name = "numericUpDown3";
			this.numericUpDown3.Size = new System.Drawing.Size(47, 21);
			this.numericUpDown3.TabIndex = 18;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(75, 74);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(445, 13);
			this.label18.TabIndex = 32;
			this.label18.Text = "Katalog plików zawierajacych raporty Excel z okresów sprzedaży (DZIENNE)";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(10, 163);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(209, 13);
			this.label4.TabIndex = 17;
			this.label4.Text = "Usuwać dane z okresów starsze niż";
			// 
			// buttonUstawKatalogZamaiwacza2
			// 
			this.buttonUstawKatalogZamaiwacza2.Location = new System.Drawing.Point(12, 86);
			this.buttonUstawKatalogZamaiwacza2.Name = "buttonUstawKatalogZamaiwacza2";
			this.buttonUstawKatalogZamaiwacza2.Size = new System.Drawing.Size(42, 36);
			this.buttonUstawKatalogZamaiwacza2.TabIndex = 30;
			this.buttonUstawKatalogZamaiwacza2.Text = "...";
			this.buttonUstawKatalogZamaiwacza2.UseVisualStyleBackColor = true;
			this.buttonUstawKatalogZamaiwacza2.Click += new System.EventHandler(this.buttonUstawKatalogZamaiwacza2_Click);
			// 
			// labelKatalogZamawiacza2
			// 
			this.labelKatalogZamawiacza2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelKatalogZamawiacza2.Location = new System.Drawing.Point(62, 90);
			this.labelKatalogZamawiacza2.Name = "labelKatalogZamawiacza2";
			this.labelKatalogZamawiacza2.Size = new System.Drawing.Size(582, 32);
			this.labelKatalogZamawiacza2.TabIndex = 31;
			this.labelKatalogZamawiacza2.Text = "labelKatalogZamawiacza2";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(75, 12);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(474, 13);
			this.label16.TabIndex = 29;
			this.label16.Text = "Katalog plików zawierajacych raporty Excel z okresów sprzedaży (TYGODNIOWE)";
			// 
			// checkBoxDetencja
			// 
			this.checkBoxDetencja.Location = new System.Drawing.Point(6, 272);
			this.checkBoxDetencja.Name = "checkBoxDetencja";
			this.checkBoxDetencja.Size = new System.Drawing.Size(209, 16);
			this.checkBoxDetencja.TabIndex = 28;
			this.checkBoxDetencja.Text = "Pokazuj dane o detencji";
			this.checkBoxDetencja.Visible = false;
			// 
			// radioButtonSortOrderDesc
			// 
			this.radioButtonSortOrderDesc.AutoSize = true;
			this.radioButtonSortOrderDesc.Location = new System.Drawing.Point(549, 182);
			this.radioButtonSortOrderDesc.Name = "radioButtonSortOrderDesc";
			this.radioButtonSortOrderDesc.Size = new System.Drawing.Size(77, 17);
			this.radioButtonSortOrderDesc.TabIndex = 23;
			this.radioButtonSortOrderDesc.TabStop = true;
			this.radioButtonSortOrderDesc.Text = "malejąco";
			this.radioButtonSortOrderDesc.UseVisualStyleBackColor = true;
			this.radioButtonSortOrderDesc.Visible = false;
			// 
			// radioButtonSortOrderASC
			// 
			this.radioButtonSortOrderASC.AutoSize = true;
			this.radioButtonSortOrderASC.Location = new System.Drawing.Point(480, 182);
			this.radioButtonSortOrderASC.Name = "radioButtonSortOrderASC";
			this.radioButtonSortOrderASC.Size = new System.Drawing.Size(70, 17);
			this.radioButtonSortOrderASC.TabIndex = 22;
			this.radioButtonSortOrderASC.TabStop = true;
			this.radioButtonSortOrderASC.Text = "rosnąco";
			this.radioButtonSortOrderASC.UseVisualStyleBackColor = true;
			this.radioButtonSortOrderASC.Visible = false;
			// 
			// comboBoxSortColumn
			// 
			this.comboBoxSortColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSortColumn.FormattingEnabled = true;
			this.comboBoxSortColumn.Items.AddRange(new object[] {
            "Od",
            "Do",
            "Ilość",
            "Średnia cena"});
			this.comboBoxSortColumn.Location = new System.Drawing.Point(362, 184);
			this.comboBoxSortColumn.Name = "comboBoxSortColumn";
			this.comboBoxSortColumn.Size = new System.Drawing.Size(112, 21);
			this.comboBoxSortColumn.TabIndex = 21;
			this.comboBoxSortColumn.Visible = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 188);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(349, 13);
			this.label6.TabIndex = 20;
			this.label6.Text = "Obrót w poszczególnych okresach - sortowanie wg kolumny";
			this.label6.Visible = false;
			// 
			// checkBoxZamawiaczUsuwac
			// 
			this.checkBoxZamawiaczUsuwac.AutoSize = true;
			this.checkBoxZamawiaczUsuwac.Location = new System.Drawing.Point(12, 137);
			this.checkBoxZamawiaczUsuwac.Name = "checkBoxZamawiaczUsuwac";
			this.checkBoxZamawiaczUsuwac.Size = new System.Drawing.Size(499, 17);
			this.checkBoxZamawiaczUsuwac.TabIndex = 13;
			this.checkBoxZamawiaczUsuwac.Text = "Usuwaj pliki z danymi okresów po przetworzeniu i zaimportowaniu do bazy danych";
			this.checkBoxZamawiaczUsuwac.UseVisualStyleBackColor = true;
			// 
			// buttonUstawKatalogZamaiwacza
			// 
			this.buttonUstawKatalogZamaiwacza.Location = new System.Drawing.Point(12, 24);
			this.buttonUstawKatalogZamaiwacza.Name = "buttonUstawKatalogZamaiwacza";
			this.buttonUstawKatalogZamaiwacza.Size = new System.Drawing.Size(42, 36);
			this.buttonUstawKatalogZamaiwacza.TabIndex = 11;
			this.buttonUstawKatalogZamaiwacza.Text = "...";
			this.buttonUstawKatalogZamaiwacza.UseVisualStyleBackColor = true;
			this.buttonUstawKatalogZamaiwacza.Click += new System.EventHandler(this.buttonUstawKatalogZamaiwacza_Click);
			// 
			// labelKatalogZamawiacza
			// 
			this.labelKatalogZamawiacza.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelKatalogZamawiacza.Location = new System.Drawing.Point(62, 28);
			this.labelKatalogZamawiacza.Name = "labelKatalogZamawiacza";
			this.labelKatalogZamawiacza.Size = new System.Drawing.Size(564, 32);
			this.labelKatalogZamawiacza.TabIndex = 12;
			this.labelKatalogZamawiacza.Text = "label6";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(476, 20);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(125, 13);
			this.label10.TabIndex = 27;
			this.label10.Text = "0 = opcja wyłączona";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(23, 21);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(239, 13);
			this.label7.TabIndex = 14;
			this.label7.Text = "Usuwać zamówienia robocze  starsze niż";
			// 
			// numericUpDown2
			// 
			this.numericUpDown2.Location = new System.Drawing.Point(272, 18);
			this.numericUpDown2.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
			this.numericUpDown2.Name = "numericUpDown2";
			this.numericUpDown2.Size = new System.Drawing.Size(47, 21);
			this.numericUpDown2.TabIndex = 15;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(323, 21);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(146, 13);
			this.label8.TabIndex = 16;
			this.label8.Text = "dni (wg daty realizacji). ";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Controls.Add(this.tabPage7);
			this.tabControl1.Controls.Add(this.tabPage8);
			this.tabControl1.Location = new System.Drawing.Point(9, 7);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(684, 572);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.checkBoxPokazKomunikatBrakiCadencier);
			this.tabPage1.Controls.Add(this.textBoxNrPDV);
			this.tabPage1.Controls.Add(this.label26);
			this.tabPage1.Controls.Add(this.groupBox15);
			this.tabPage1.Controls.Add(this.checkBoxAlertNieaktualneDane);
			this.tabPage1.Controls.Add(this.linkLabelCreateDirs);
			this.tabPage1.Controls.Add(this.checkBoxUpdateViaUpdater);
			this.tabPage1.Controls.Add(this.checkBoxProponujKopie);
			this.tabPage1.Controls.Add(this.groupBox9);
			this.tabPage1.Controls.Add(this.checkBoxUseSkin);
			this.tabPage1.Controls.Add(this.checkBoxProponujKompaktowanie);
			this.tabPage1.Controls.Add(this.checkBoxVirtualKeyboard);
			this.tabPage1.Controls.Add(this.checkBoxUpdate);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(676, 546);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Podstawowe";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// checkBoxPokazKomunikatBrakiCadencier
			// 
			this.checkBoxPokazKomunikatBrakiCadencier.AutoSize = true;
			this.checkBoxPokazKomunikatBrakiCadencier.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.checkBoxPokazKomunikatBrakiCadencier.Location = new System.Drawing.Point(8, 103);
			this.checkBoxPokazKomunikatBrakiCadencier.Name = "checkBoxPokazKomunikatBrakiCadencier";
			this.checkBoxPokazKomunikatBrakiCadencier.Size = new System.Drawing.Size(503, 17);
			this.checkBoxPokazKomunikatBrakiCadencier.TabIndex = 18;
			this.checkBoxPokazKomunikatBrakiCadencier.Text = "Wyświetlaj alert o braku dostępności towarów z CADENCIER przy starcie programu";
			this.checkBoxPokazKomunikatBrakiCadencier.UseVisualStyleBackColor = true;
			// 
			// textBoxNrPDV
			// 
			this.textBoxNrPDV.Location = new System.Drawing.Point(510, 127);
			this.textBoxNrPDV.MaxLength = 5;
			this.textBoxNrPDV.Name = "textBoxNrPDV";
			this.textBoxNrPDV.Size = new System.Drawing.Size(100, 20);
			this.textBoxNrPDV.TabIndex = 17;
			this.textBoxNrPDV.Visible = false;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(465, 134);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(144, 26);
			this.label26.TabIndex = 16;
			this.label26.Text = "Nr PDV\r\n(5 cyfr z cyfrą 0 na początku)";
			this.label26.Visible = false;
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.radioButtonIM02);
			this.groupBox15.Controls.Add(this.radioButtonIM01);
			this.groupBox15.Controls.Add(this.pictureBox3);
			this.groupBox15.Controls.Add(this.pictureBox4);
			this.groupBox15.Location = new System.Drawing.Point(511, 6);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(161, 114);
			this.groupBox15.TabIndex = 15;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "Funkcjonalność";
			// 
			// radioButtonIM02
			// 
			this.radioButtonIM02.AutoSize = true;
			this.radioButtonIM02.Location = new System.Drawing.Point(8, 72);
			this.radioButtonIM02.Name = "radioButtonIM02";
			this.radioButtonIM02.Size = new System.Drawing.Size(14, 13);
			this.radioButtonIM02.TabIndex = 14;
			this.radioButtonIM02.TabStop = true;
			this.radioButtonIM02.UseVisualStyleBackColor = true;
			// 
			// radioButtonIM01
			// 
			this.radioButtonIM01.AutoSize = true;
			this.radioButtonIM01.Location = new System.Drawing.Point(9, 25);
			this.radioButtonIM01.Name = "radioButtonIM01";
			this.radioButtonIM01.Size = new System.Drawing.Size(14, 13);
			this.radioButtonIM01.TabIndex = 13;
			this.radioButtonIM01.TabStop = true;
			this.radioButtonIM01.UseVisualStyleBackColor = true;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = global::PriceChecker.Properties.Resources.evbefen;
			this.pictureBox3.Location = new System.Drawing.Point(28, 19);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(122, 28);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox3.TabIndex = 15;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = global::PriceChecker.Properties.Resources.logo;
			this.pictureBox4.Location = new System.Drawing.Point(28, 66);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(122, 28);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox4.TabIndex = 16;
			this.pictureBox4.TabStop = false;
			// 
			// checkBoxAlertNieaktualneDane
			// 
			this.checkBoxAlertNieaktualneDane.AutoSize = true;
			this.checkBoxAlertNieaktualneDane.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.checkBoxAlertNieaktualneDane.Location = new System.Drawing.Point(8, 71);
			this.checkBoxAlertNieaktualneDane.Name = "checkBoxAlertNieaktualneDane";
			this.checkBoxAlertNieaktualneDane.Size = new System.Drawing.Size(382, 17);
			this.checkBoxAlertNieaktualneDane.TabIndex = 12;
			this.checkBoxAlertNieaktualneDane.Text = "Wyświetlaj alert w przypadku nieaktualnych danych programu";
			this.checkBoxAlertNieaktualneDane.UseVisualStyleBackColor = true;
			// 
			// linkLabelCreateDirs
			// 
			this.linkLabelCreateDirs.AutoSize = true;
			this.linkLabelCreateDirs.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelCreateDirs.Location = new System.Drawing.Point(9, 478);
			this.linkLabelCreateDirs.Name = "linkLabelCreateDirs";
			this.linkLabelCreateDirs.Size = new System.Drawing.Size(345, 13);
			this.linkLabelCreateDirs.TabIndex = 11;
			this.linkLabelCreateDirs.TabStop = true;
			this.linkLabelCreateDirs.Text = "Utwórz na dysku sugerowaną strukturę katalogów dla danych programu";
			this.linkLabelCreateDirs.Click += new System.EventHandler(this.linkLabelCreateDirs_Click);
			// 
			// checkBoxUpdateViaUpdater
			// 
			this.checkBoxUpdateViaUpdater.AutoSize = true;
			this.checkBoxUpdateViaUpdater.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.checkBoxUpdateViaUpdater.Location = new System.Drawing.Point(272, 209);
			this.checkBoxUpdateViaUpdater.Name = "checkBoxUpdateViaUpdater";
			this.checkBoxUpdateViaUpdater.Size = new System.Drawing.Size(337, 17);
			this.checkBoxUpdateViaUpdater.TabIndex = 5;
			this.checkBoxUpdateViaUpdater.Text = "Aktualizacja programu bez użycia instalatora Windows";
			this.checkBoxUpdateViaUpdater.UseVisualStyleBackColor = true;
			this.checkBoxUpdateViaUpdater.Visible = false;
			// 
			// checkBoxProponujKopie
			// 
			this.checkBoxProponujKopie.AutoSize = true;
			this.checkBoxProponujKopie.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.checkBoxProponujKopie.Location = new System.Drawing.Point(9, 40);
			this.checkBoxProponujKopie.Name = "checkBoxProponujKopie";
			this.checkBoxProponujKopie.Size = new System.Drawing.Size(317, 17);
			this.checkBoxProponujKopie.TabIndex = 3;
			this.checkBoxProponujKopie.Text = "Proponuj kopię zapasową przy wyjściu z programu";
			this.checkBoxProponujKopie.UseVisualStyleBackColor = true;
			// 
			// groupBox9
			// 
			this.groupBox9.BackColor = System.Drawing.Color.Transparent;
			this.groupBox9.Controls.Add(this.checkBoxRepozytorium7z);
			this.groupBox9.Controls.Add(this.checkBoxRepozytoriumOnline);
			this.groupBox9.Controls.Add(this.label28);
			this.groupBox9.Controls.Add(this.radioButtonTryb04);
			this.groupBox9.Controls.Add(this.label27);
			this.groupBox9.Controls.Add(this.pictureBox5);
			this.groupBox9.Controls.Add(this.pictureBox7);
			this.groupBox9.Controls.Add(this.pictureBox6);
			this.groupBox9.Controls.Add(this.radioButtonTryb03);
			this.groupBox9.Controls.Add(this.radioButtonTryb02);
			this.groupBox9.Controls.Add(this.radioButtonTryb01);
			this.groupBox9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox9.Location = new System.Drawing.Point(6, 247);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(647, 226);
			this.groupBox9.TabIndex = 10;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Tryb transmisji danych z kolektorem";
			// 
			// checkBoxRepozytorium7z
			// 
			this.checkBoxRepozytorium7z.AutoSize = true;
			this.checkBoxRepozytorium7z.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.checkBoxRepozytorium7z.Location = new System.Drawing.Point(385, 198);
			this.checkBoxRepozytorium7z.Name = "checkBoxRepozytorium7z";
			this.checkBoxRepozytorium7z.Size = new System.Drawing.Size(194, 17);
			this.checkBoxRepozytorium7z.TabIndex = 19;
			this.checkBoxRepozytorium7z.Text = "Ulepszona kompresja danych";
			this.toolTip1.SetToolTip(this.checkBoxRepozytorium7z, "Ulepszona kompresja danych podczas przygotowywania kartotek towarowych. \r\nPrzygot" +
        "owanie pliku trwa nieco dłużej ale znacznie zmniejsza się wielkość pliku przesyła" +
        "nego do Repozytorium Online");
			this.checkBoxRepozytorium7z.UseVisualStyleBackColor = true;
			this.checkBoxRepozytorium7z.Visible = false;
			// 
			// checkBoxRepozytoriumOnline
			// 
			this.checkBoxRepozytoriumOnline.AutoSize = true;
			this.checkBoxRepozytoriumOnline.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.checkBoxRepozytoriumOnline.Location = new System.Drawing.Point(363, 175);
			this.checkBoxRepozytoriumOnline.Name = "checkBoxRepozytoriumOnline";
			this.checkBoxRepozytoriumOnline.Size = new System.Drawing.Size(278, 17);
			this.checkBoxRepozytoriumOnline.TabIndex = 18;
			this.checkBoxRepozytoriumOnline.Text = "Transfer przy pomocy repozytorium ONLINE";
			this.checkBoxRepozytoriumOnline.UseVisualStyleBackColor = true;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label28.Location = new System.Drawing.Point(565, 22);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(59, 13);
			this.label28.TabIndex = 8;
			this.label28.Text = "ANDROID";
			// 
			// radioButtonTryb04
			// 
			this.radioButtonTryb04.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.radioButtonTryb04.Location = new System.Drawing.Point(567, 38);
			this.radioButtonTryb04.Name = "radioButtonTryb04";
			this.radioButtonTryb04.Size = new System.Drawing.Size(77, 62);
			this.radioButtonTryb04.TabIndex = 2;
			this.radioButtonTryb04.TabStop = true;
			this.radioButtonTryb04.Text = "TC26 MC2700 ET40/45";
			this.radioButtonTryb04.UseVisualStyleBackColor = true;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label27.Location = new System.Drawing.Point(47, 22);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(131, 13);
			this.label27.TabIndex = 7;
			this.label27.Text = "MC2180 (Windows CE)";
			// 
			// pictureBox5
			// 
			this.pictureBox5.Image = global::PriceChecker.Properties.Resources.tc26_no_back;
			this.pictureBox5.Location = new System.Drawing.Point(455, 27);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(67, 73);
			this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox5.TabIndex = 4;
			this.pictureBox5.TabStop = false;
			// 
			// pictureBox7
			// 
			this.pictureBox7.Image = global::PriceChecker.Properties.Resources.mc2700_no_back;
			this.pictureBox7.Location = new System.Drawing.Point(506, 22);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(73, 93);
			this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox7.TabIndex = 6;
			this.pictureBox7.TabStop = false;
			// 
			// pictureBox6
			// 
			this.pictureBox6.Image = global::PriceChecker.Properties.Resources.mc2180_no_back;
			this.pictureBox6.Location = new System.Drawing.Point(2, 24);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(42, 91);
			this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox6.TabIndex = 5;
			this.pictureBox6.TabStop = false;
			// 
			// radioButtonTryb03
			// 
			this.radioButtonTryb03.AutoSize = true;
			this.radioButtonTryb03.Location = new System.Drawing.Point(207, 98);
			this.radioButtonTryb03.Name = "radioButtonTryb03";
			this.radioButtonTryb03.Size = new System.Drawing.Size(232, 17);
			this.radioButtonTryb03.TabIndex = 3;
			this.radioButtonTryb03.TabStop = true;
			this.radioButtonTryb03.Text = "Pytaj przed rozpoczęciem transmisji";
			this.radioButtonTryb03.UseVisualStyleBackColor = true;
			// 
			// radioButtonTryb02
			// 
			this.radioButtonTryb02.AutoSize = true;
			this.radioButtonTryb02.Location = new System.Drawing.Point(50, 73);
			this.radioButtonTryb02.Name = "radioButtonTryb02";
			this.radioButtonTryb02.Size = new System.Drawing.Size(104, 17);
			this.radioButtonTryb02.TabIndex = 1;
			this.radioButtonTryb02.TabStop = true;
			this.radioButtonTryb02.Text = "Tryb Pendrive";
			this.radioButtonTryb02.UseVisualStyleBackColor = true;
			// 
			// radioButtonTryb01
			// 
			this.radioButtonTryb01.AutoSize = true;
			this.radioButtonTryb01.Location = new System.Drawing.Point(50, 44);
			this.radioButtonTryb01.Name = "radioButtonTryb01";
			this.radioButtonTryb01.Size = new System.Drawing.Size(166, 17);
			this.radioButtonTryb01.TabIndex = 0;
			this.radioButtonTryb01.TabStop = true;
			this.radioButtonTryb01.Text = "Tryb ActiveSync i WMDC";
			this.radioButtonTryb01.UseVisualStyleBackColor = true;
			// 
			// checkBoxUseSkin
			// 
			this.checkBoxUseSkin.AutoSize = true;
			this.checkBoxUseSkin.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.checkBoxUseSkin.Location = new System.Drawing.Point(362, 523);
			this.checkBoxUseSkin.Name = "checkBoxUseSkin";
			this.checkBoxUseSkin.Size = new System.Drawing.Size(275, 17);
			this.checkBoxUseSkin.TabIndex = 4;
			this.checkBoxUseSkin.Text = "Wygląd okien stylizowany na Windows 8/10";
			this.checkBoxUseSkin.UseVisualStyleBackColor = true;
			this.checkBoxUseSkin.Visible = false;
			// 
			// checkBoxProponujKompaktowanie
			// 
			this.checkBoxProponujKompaktowanie.AutoSize = true;
			this.checkBoxProponujKompaktowanie.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.checkBoxProponujKompaktowanie.Location = new System.Drawing.Point(245, 186);
			this.checkBoxProponujKompaktowanie.Name = "checkBoxProponujKompaktowanie";
			this.checkBoxProponujKompaktowanie.Size = new System.Drawing.Size(392, 17);
			this.checkBoxProponujKompaktowanie.TabIndex = 2;
			this.checkBoxProponujKompaktowanie.Text = "Proponuj kompaktowanie bazy danych przy wyjściu z programu";
			this.checkBoxProponujKompaktowanie.UseVisualStyleBackColor = true;
			this.checkBoxProponujKompaktowanie.Visible = false;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.groupBox7);
			this.tabPage4.Controls.Add(this.groupBox6);
			this.tabPage4.Controls.Add(this.groupBox5);
			this.tabPage4.Controls.Add(this.groupBox2);
			this.tabPage4.Controls.Add(this.groupBox1);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(676, 546);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Zamówienia";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.checkBoxOstrzegajZmienioneDokumenty);
			this.groupBox7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox7.Location = new System.Drawing.Point(7, 6);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(649, 62);
			this.groupBox7.TabIndex = 12;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Transfer";
			// 
			// checkBoxOstrzegajZmienioneDokumenty
			// 
			this.checkBoxOstrzegajZmienioneDokumenty.AutoSize = true;
			this.checkBoxOstrzegajZmienioneDokumenty.Location = new System.Drawing.Point(9, 20);
			this.checkBoxOstrzegajZmienioneDokumenty.Name = "checkBoxOstrzegajZmienioneDokumenty";
			this.checkBoxOstrzegajZmienioneDokumenty.Size = new System.Drawing.Size(624, 17);
			this.checkBoxOstrzegajZmienioneDokumenty.TabIndex = 0;
			this.checkBoxOstrzegajZmienioneDokumenty.Text = "Pozwalaj nadpisać dokument jeśli pobierany z kolektora ma inną zawartość niż dokum" +
    "ent w komputerze";
			this.checkBoxOstrzegajZmienioneDokumenty.UseVisualStyleBackColor = true;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.checkBoxZamowieniaLeft);
			this.groupBox6.Controls.Add(this.checkBoxZamowieniaGenerujEan);
			this.groupBox6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox6.Location = new System.Drawing.Point(6, 171);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(649, 74);
			this.groupBox6.TabIndex = 11;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Kolumna EAN";
			// 
			// checkBoxZamowieniaLeft
			// 
			this.checkBoxZamowieniaLeft.AutoSize = true;
			this.checkBoxZamowieniaLeft.Location = new System.Drawing.Point(12, 20);
			this.checkBoxZamowieniaLeft.Name = "checkBoxZamowieniaLeft";
			this.checkBoxZamowieniaLeft.Size = new System.Drawing.Size(344, 17);
			this.checkBoxZamowieniaLeft.TabIndex = 6;
			this.checkBoxZamowieniaLeft.Text = "Kolumna z obrazkiem kodu EAN jako pierwsza od lewej";
			this.checkBoxZamowieniaLeft.UseVisualStyleBackColor = true;
			// 
			// checkBoxZamowieniaGenerujEan
			// 
			this.checkBoxZamowieniaGenerujEan.AutoSize = true;
			this.checkBoxZamowieniaGenerujEan.Location = new System.Drawing.Point(12, 43);
			this.checkBoxZamowieniaGenerujEan.Name = "checkBoxZamowieniaGenerujEan";
			this.checkBoxZamowieniaGenerujEan.Size = new System.Drawing.Size(552, 17);
			this.checkBoxZamowieniaGenerujEan.TabIndex = 10;
			this.checkBoxZamowieniaGenerujEan.Text = "Dla towarów o zmiennej ilości/masie generuj graficzny kod EAN z poprawną cyfrą ko" +
    "ntrolną";
			this.checkBoxZamowieniaGenerujEan.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.checkBoxZamowieniaEanImgShow);
			this.groupBox5.Controls.Add(this.checkBoxZamowieniaSztColiShow);
			this.groupBox5.Controls.Add(this.checkBoxZamownieniaRotacjaShow);
			this.groupBox5.Controls.Add(this.checkBoxZamownieniaRoznicaShow);
			this.groupBox5.Controls.Add(this.checkBoxZamowieniaInwShow);
			this.groupBox5.Controls.Add(this.checkBoxZamowieniaStanShow);
			this.groupBox5.Controls.Add(this.checkBoxZamowieniaEanShow);
			this.groupBox5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox5.Location = new System.Drawing.Point(403, 257);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(252, 190);
			this.groupBox5.TabIndex = 9;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Wyświetlane kolumny";
			// 
			// checkBoxZamowieniaEanImgShow
			// 
			this.checkBoxZamowieniaEanImgShow.AutoSize = true;
			this.checkBoxZamowieniaEanImgShow.Location = new System.Drawing.Point(12, 166);
			this.checkBoxZamowieniaEanImgShow.Name = "checkBoxZamowieniaEanImgShow";
			this.checkBoxZamowieniaEanImgShow.Size = new System.Drawing.Size(139, 17);
			this.checkBoxZamowieniaEanImgShow.TabIndex = 13;
			this.checkBoxZamowieniaEanImgShow.Text = "kod EAN jako obraz";
			this.checkBoxZamowieniaEanImgShow.UseVisualStyleBackColor = true;
			// 
			// checkBoxZamowieniaSztColiShow
			// 
			this.checkBoxZamowieniaSztColiShow.AutoSize = true;
			this.checkBoxZamowieniaSztColiShow.Location = new System.Drawing.Point(12, 143);
			this.checkBoxZamowieniaSztColiShow.Name = "checkBoxZamowieniaSztColiShow";
			this.checkBoxZamowieniaSztColiShow.Size = new System.Drawing.Size(82, 17);
			this.checkBoxZamowieniaSztColiShow.TabIndex = 12;
			this.checkBoxZamowieniaSztColiShow.Text = "Szt./COLI";
			this.checkBoxZamowieniaSztColiShow.UseVisualStyleBackColor = true;
			// 
			// checkBoxZamownieniaRotacjaShow
			// 
			this.checkBoxZamownieniaRotacjaShow.AutoSize = true;
			this.checkBoxZamownieniaRotacjaShow.Location = new System.Drawing.Point(12, 120);
			this.checkBoxZamownieniaRotacjaShow.Name = "checkBoxZamownieniaRotacjaShow";
			this.checkBoxZamownieniaRotacjaShow.Size = new System.Drawing.Size(69, 17);
			this.checkBoxZamownieniaRotacjaShow.TabIndex = 11;
			this.checkBoxZamownieniaRotacjaShow.Text = "Rotacja";
			this.checkBoxZamownieniaRotacjaShow.UseVisualStyleBackColor = true;
			// 
			// checkBoxZamownieniaRoznicaShow
			// 
			this.checkBoxZamownieniaRoznicaShow.AutoSize = true;
			this.checkBoxZamownieniaRoznicaShow.Location = new System.Drawing.Point(12, 97);
			this.checkBoxZamownieniaRoznicaShow.Name = "checkBoxZamownieniaRoznicaShow";
			this.checkBoxZamownieniaRoznicaShow.Size = new System.Drawing.Size(70, 17);
			this.checkBoxZamownieniaRoznicaShow.TabIndex = 10;
			this.checkBoxZamownieniaRoznicaShow.Text = "Różnica";
			this.checkBoxZamownieniaRoznicaShow.UseVisualStyleBackColor = true;
			// 
			// checkBoxZamowieniaInwShow
			// 
			this.checkBoxZamowieniaInwShow.AutoSize = true;
			this.checkBoxZamowieniaInwShow.Location = new System.Drawing.Point(12, 74);
			this.checkBoxZamowieniaInwShow.Name = "checkBoxZamowieniaInwShow";
			this.checkBoxZamowieniaInwShow.Size = new System.Drawing.Size(158, 17);
			this.checkBoxZamowieniaInwShow.TabIndex = 9;
			this.checkBoxZamowieniaInwShow.Text = "Stan wg inwentaryzacji";
			this.checkBoxZamowieniaInwShow.UseVisualStyleBackColor = true;
			// 
			// checkBoxZamowieniaStanShow
			// 
			this.checkBoxZamowieniaStanShow.AutoSize = true;
			this.checkBoxZamowieniaStanShow.Location = new System.Drawing.Point(12, 51);
			this.checkBoxZamowieniaStanShow.Name = "checkBoxZamowieniaStanShow";
			this.checkBoxZamowieniaStanShow.Size = new System.Drawing.Size(95, 17);
			this.checkBoxZamowieniaStanShow.TabIndex = 8;
			this.checkBoxZamowieniaStanShow.Text = "Stan towaru";
			this.checkBoxZamowieniaStanShow.UseVisualStyleBackColor = true;
			// 
			// checkBoxZamowieniaEanShow
			// 
			this.checkBoxZamowieniaEanShow.AutoSize = true;
			this.checkBoxZamowieniaEanShow.Location = new System.Drawing.Point(12, 28);
			this.checkBoxZamowieniaEanShow.Name = "checkBoxZamowieniaEanShow";
			this.checkBoxZamowieniaEanShow.Size = new System.Drawing.Size(135, 17);
			this.checkBoxZamowieniaEanShow.TabIndex = 7;
			this.checkBoxZamowieniaEanShow.Text = "kod EAN jako tekst";
			this.checkBoxZamowieniaEanShow.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radioButton_zam_ean_cross);
			this.groupBox2.Controls.Add(this.checkBoxZamowieniaIloscJakoKod);
			this.groupBox2.Controls.Add(this.radioButton_zam_ean_right);
			this.groupBox2.Controls.Add(this.radioButton_zam_ean_left);
			this.groupBox2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox2.Location = new System.Drawing.Point(7, 259);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(381, 170);
			this.groupBox2.TabIndex = 8;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Kolumna ILE COLIS";
			// 
			// radioButton_zam_ean_cross
			// 
			this.radioButton_zam_ean_cross.AutoSize = true;
			this.radioButton_zam_ean_cross.Location = new System.Drawing.Point(6, 65);
			this.radioButton_zam_ean_cross.Name = "radioButton_zam_ean_cross";
			this.radioButton_zam_ean_cross.Size = new System.Drawing.Size(194, 17);
			this.radioButton_zam_ean_cross.TabIndex = 8;
			this.radioButton_zam_ean_cross.TabStop = true;
			this.radioButton_zam_ean_cross.Text = "po przeciwnej stronie niż EAN";
			this.radioButton_zam_ean_cross.UseVisualStyleBackColor = true;
			// 
			// checkBoxZamowieniaIloscJakoKod
			// 
			this.checkBoxZamowieniaIloscJakoKod.AutoSize = true;
			this.checkBoxZamowieniaIloscJakoKod.Location = new System.Drawing.Point(6, 105);
			this.checkBoxZamowieniaIloscJakoKod.Name = "checkBoxZamowieniaIloscJakoKod";
			this.checkBoxZamowieniaIloscJakoKod.Size = new System.Drawing.Size(254, 17);
			this.checkBoxZamowieniaIloscJakoKod.TabIndex = 7;
			this.checkBoxZamowieniaIloscJakoKod.Text = "drukuj ilość w postaci kodu kreskowego";
			this.checkBoxZamowieniaIloscJakoKod.UseVisualStyleBackColor = true;
			// 
			// radioButton_zam_ean_right
			// 
			this.radioButton_zam_ean_right.AutoSize = true;
			this.radioButton_zam_ean_right.Location = new System.Drawing.Point(6, 42);
			this.radioButton_zam_ean_right.Name = "radioButton_zam_ean_right";
			this.radioButton_zam_ean_right.Size = new System.Drawing.Size(194, 17);
			this.radioButton_zam_ean_right.TabIndex = 1;
			this.radioButton_zam_ean_right.TabStop = true;
			this.radioButton_zam_ean_right.Text = "przylega z prawej strony EAN";
			this.radioButton_zam_ean_right.UseVisualStyleBackColor = true;
			// 
			// radioButton_zam_ean_left
			// 
			this.radioButton_zam_ean_left.AutoSize = true;
			this.radioButton_zam_ean_left.Location = new System.Drawing.Point(6, 19);
			this.radioButton_zam_ean_left.Name = "radioButton_zam_ean_left";
			this.radioButton_zam_ean_left.Size = new System.Drawing.Size(175, 17);
			this.radioButton_zam_ean_left.TabIndex = 0;
			this.radioButton_zam_ean_left.TabStop = true;
			this.radioButton_zam_ean_left.Text = "przylega lewej strony EAN";
			this.radioButton_zam_ean_left.UseVisualStyleBackColor = true;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.linkLabelSystemPrinterSettings);
			this.tabPage5.Controls.Add(this.linkLabelApiSettings);
			this.tabPage5.Controls.Add(this.checkBoxStacjaPaliw);
			this.tabPage5.Controls.Add(this.linkLabelPrinterSettings);
			this.tabPage5.Controls.Add(this.linkLabelUstawieniaFTP);
			this.tabPage5.Controls.Add(this.groupBox12);
			this.tabPage5.Controls.Add(this.groupBox11);
			this.tabPage5.Controls.Add(this.groupBox10);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(676, 546);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "Inne";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// linkLabelSystemPrinterSettings
			// 
			this.linkLabelSystemPrinterSettings.AutoSize = true;
			this.linkLabelSystemPrinterSettings.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelSystemPrinterSettings.Location = new System.Drawing.Point(248, 503);
			this.linkLabelSystemPrinterSettings.Name = "linkLabelSystemPrinterSettings";
			this.linkLabelSystemPrinterSettings.Size = new System.Drawing.Size(157, 13);
			this.linkLabelSystemPrinterSettings.TabIndex = 19;
			this.linkLabelSystemPrinterSettings.TabStop = true;
			this.linkLabelSystemPrinterSettings.Text = "Ustawienia drukarki systemowej";
			this.linkLabelSystemPrinterSettings.Click += new System.EventHandler(this.linkLabelSystemPrinterSettings_Click);
			// 
			// linkLabelApiSettings
			// 
			this.linkLabelApiSettings.AutoSize = true;
			this.linkLabelApiSettings.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelApiSettings.Location = new System.Drawing.Point(488, 528);
			this.linkLabelApiSettings.Name = "linkLabelApiSettings";
			this.linkLabelApiSettings.Size = new System.Drawing.Size(167, 13);
			this.linkLabelApiSettings.TabIndex = 17;
			this.linkLabelApiSettings.TabStop = true;
			this.linkLabelApiSettings.Text = "Ustawienia serwisu internetowego";
			this.linkLabelApiSettings.Click += new System.EventHandler(this.linkLabelApiSettings_Click);
			// 
			// checkBoxStacjaPaliw
			// 
			this.checkBoxStacjaPaliw.AutoSize = true;
			this.checkBoxStacjaPaliw.Location = new System.Drawing.Point(7, 424);
			this.checkBoxStacjaPaliw.Name = "checkBoxStacjaPaliw";
			this.checkBoxStacjaPaliw.Size = new System.Drawing.Size(233, 17);
			this.checkBoxStacjaPaliw.TabIndex = 16;
			this.checkBoxStacjaPaliw.Text = "Rozszerzona funkcjonalność dla stacji paliw";
			this.checkBoxStacjaPaliw.UseVisualStyleBackColor = true;
			// 
			// linkLabelPrinterSettings
			// 
			this.linkLabelPrinterSettings.AutoSize = true;
			this.linkLabelPrinterSettings.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelPrinterSettings.Location = new System.Drawing.Point(248, 524);
			this.linkLabelPrinterSettings.Name = "linkLabelPrinterSettings";
			this.linkLabelPrinterSettings.Size = new System.Drawing.Size(195, 13);
			this.linkLabelPrinterSettings.TabIndex = 11;
			this.linkLabelPrinterSettings.TabStop = true;
			this.linkLabelPrinterSettings.Text = "Ustawienia drukarki kodów kreskowych";
			this.linkLabelPrinterSettings.Click += new System.EventHandler(this.linkLabelPrinterSettings_Click);
			// 
			// linkLabelUstawieniaFTP
			// 
			this.linkLabelUstawieniaFTP.AutoSize = true;
			this.linkLabelUstawieniaFTP.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelUstawieniaFTP.Location = new System.Drawing.Point(12, 528);
			this.linkLabelUstawieniaFTP.Name = "linkLabelUstawieniaFTP";
			this.linkLabelUstawieniaFTP.Size = new System.Drawing.Size(160, 13);
			this.linkLabelUstawieniaFTP.TabIndex = 10;
			this.linkLabelUstawieniaFTP.TabStop = true;
			this.linkLabelUstawieniaFTP.Text = "Ustawienia FTP kopii zapasowej";
			this.linkLabelUstawieniaFTP.Click += new System.EventHandler(this.linkLabelUstawieniaFTP_Click);
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.checkBoxAskUserEveryExport);
			this.groupBox12.Controls.Add(this.linkLabelTestSciezki);
			this.groupBox12.Controls.Add(this.pictureBox2);
			this.groupBox12.Controls.Add(this.textBoxMerSRName);
			this.groupBox12.Controls.Add(this.textBoxMeaUser);
			this.groupBox12.Controls.Add(this.textBoxMeaSerwer);
			this.groupBox12.Controls.Add(this.label20);
			this.groupBox12.Controls.Add(this.label19);
			this.groupBox12.Controls.Add(this.label15);
			this.groupBox12.Controls.Add(this.labelMerEksportPath);
			this.groupBox12.Controls.Add(this.buttonUstawMerEksportPath);
			this.groupBox12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox12.Location = new System.Drawing.Point(7, 306);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(650, 112);
			this.groupBox12.TabIndex = 6;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Eksport do Mercaylsa";
			// 
			// checkBoxAskUserEveryExport
			// 
			this.checkBoxAskUserEveryExport.AutoSize = true;
			this.checkBoxAskUserEveryExport.Location = new System.Drawing.Point(377, 91);
			this.checkBoxAskUserEveryExport.Name = "checkBoxAskUserEveryExport";
			this.checkBoxAskUserEveryExport.Size = new System.Drawing.Size(256, 17);
			this.checkBoxAskUserEveryExport.TabIndex = 13;
			this.checkBoxAskUserEveryExport.Text = "pytaj o nazwę przed każdym eksportem";
			this.checkBoxAskUserEveryExport.UseVisualStyleBackColor = true;
			this.checkBoxAskUserEveryExport.Visible = false;
			// 
			// linkLabelTestSciezki
			// 
			this.linkLabelTestSciezki.AutoSize = true;
			this.linkLabelTestSciezki.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.linkLabelTestSciezki.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelTestSciezki.Location = new System.Drawing.Point(138, 40);
			this.linkLabelTestSciezki.Name = "linkLabelTestSciezki";
			this.linkLabelTestSciezki.Size = new System.Drawing.Size(70, 13);
			this.linkLabelTestSciezki.TabIndex = 12;
			this.linkLabelTestSciezki.TabStop = true;
			this.linkLabelTestSciezki.Text = "Test serwera";
			this.linkLabelTestSciezki.Click += new System.EventHandler(this.linkLabelTestSciezki_Click);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = global::PriceChecker.Properties.Resources.help;
			this.pictureBox2.Location = new System.Drawing.Point(588, 11);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(24, 24);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 11;
			this.pictureBox2.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBox2, "Instrukcja jak ustawić ścieżkę dostępu oraz nazwę serwera i użytkownika");
			this.pictureBox2.Visible = false;
			this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
			// 
			// textBoxMerSRName
			// 
			this.textBoxMerSRName.Location = new System.Drawing.Point(8, 37);
			this.textBoxMerSRName.Name = "textBoxMerSRName";
			this.textBoxMerSRName.Size = new System.Drawing.Size(109, 21);
			this.textBoxMerSRName.TabIndex = 10;
			// 
			// textBoxMeaUser
			// 
			this.textBoxMeaUser.Location = new System.Drawing.Point(533, 63);
			this.textBoxMeaUser.Name = "textBoxMeaUser";
			this.textBoxMeaUser.Size = new System.Drawing.Size(100, 21);
			this.textBoxMeaUser.TabIndex = 9;
			// 
			// textBoxMeaSerwer
			// 
			this.textBoxMeaSerwer.Location = new System.Drawing.Point(182, 63);
			this.textBoxMeaSerwer.Name = "textBoxMeaSerwer";
			this.textBoxMeaSerwer.Size = new System.Drawing.Size(100, 21);
			this.textBoxMeaSerwer.TabIndex = 8;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(332, 67);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(198, 13);
			this.label20.TabIndex = 7;
			this.label20.Text = "Nazwa użytkownika np. ut123456";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(8, 67);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(165, 13);
			this.label19.TabIndex = 6;
			this.label19.Text = "Nazwa stacji  np. ST123456";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(8, 18);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(305, 13);
			this.label15.TabIndex = 3;
			this.label15.Text = "Nazwa serwera dla danych Velvirena np. SR123456";
			// 
			// labelMerEksportPath
			// 
			this.labelMerEksportPath.Location = new System.Drawing.Point(282, 16);
			this.labelMerEksportPath.Name = "labelMerEksportPath";
			this.labelMerEksportPath.Size = new System.Drawing.Size(52, 33);
			this.labelMerEksportPath.TabIndex = 4;
			this.labelMerEksportPath.Text = "labelMeaEkspPath";
			this.labelMerEksportPath.Visible = false;
			// 
			// buttonUstawMerEksportPath
			// 
			this.buttonUstawMerEksportPath.BackColor = System.Drawing.SystemColors.Control;
			this.buttonUstawMerEksportPath.FlatAppearance.BorderSize = 0;
			this.buttonUstawMerEksportPath.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonUstawMerEksportPath.Location = new System.Drawing.Point(6, 32);
			this.buttonUstawMerEksportPath.Name = "buttonUstawMerEksportPath";
			this.buttonUstawMerEksportPath.Size = new System.Drawing.Size(28, 28);
			this.buttonUstawMerEksportPath.TabIndex = 5;
			this.buttonUstawMerEksportPath.Text = "...";
			this.buttonUstawMerEksportPath.UseVisualStyleBackColor = false;
			this.buttonUstawMerEksportPath.Visible = false;
			this.buttonUstawMerEksportPath.Click += new System.EventHandler(this.buttonUstawMerEksportPath_Click);
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.checkBoxTowaryEdytorWizualny);
			this.groupBox11.Controls.Add(this.checkBoxShowMarzazDodatkowych);
			this.groupBox11.Controls.Add(this.pictureBoxTowarCC);
			this.groupBox11.Controls.Add(this.radioButtonShowCCIcon);
			this.groupBox11.Controls.Add(this.radioButtonShowCCBackground);
			this.groupBox11.Controls.Add(this.checkBoxPokazZapas);
			this.groupBox11.Controls.Add(this.checkBoxOkresyTygodniowePokazPuste);
			this.groupBox11.Controls.Add(this.checkBoxCieszyCenka);
			this.groupBox11.Controls.Add(this.checkBoxNowaNizszaCena);
			this.groupBox11.Controls.Add(this.checkBoxShowColumnIDS);
			this.groupBox11.Controls.Add(this.checkBoxMiniCenka);
			this.groupBox11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox11.Location = new System.Drawing.Point(7, 102);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(650, 198);
			this.groupBox11.TabIndex = 2;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "Towar";
			// 
			// checkBoxTowaryEdytorWizualny
			// 
			this.checkBoxTowaryEdytorWizualny.AutoSize = true;
			this.checkBoxTowaryEdytorWizualny.Location = new System.Drawing.Point(6, 172);
			this.checkBoxTowaryEdytorWizualny.Name = "checkBoxTowaryEdytorWizualny";
			this.checkBoxTowaryEdytorWizualny.Size = new System.Drawing.Size(270, 17);
			this.checkBoxTowaryEdytorWizualny.TabIndex = 3;
			this.checkBoxTowaryEdytorWizualny.Text = "Funkcjonalność Lista towarów ze zdjęciami";
			this.checkBoxTowaryEdytorWizualny.UseVisualStyleBackColor = true;
			this.checkBoxTowaryEdytorWizualny.Visible = false;
			// 
			// checkBoxShowMarzazDodatkowych
			// 
			this.checkBoxShowMarzazDodatkowych.AutoSize = true;
			this.checkBoxShowMarzazDodatkowych.Location = new System.Drawing.Point(7, 149);
			this.checkBoxShowMarzazDodatkowych.Name = "checkBoxShowMarzazDodatkowych";
			this.checkBoxShowMarzazDodatkowych.Size = new System.Drawing.Size(367, 17);
			this.checkBoxShowMarzazDodatkowych.TabIndex = 130;
			this.checkBoxShowMarzazDodatkowych.Text = "Pokaż marżę dla towaru z dodatkowych okresów sprzedaży";
			this.checkBoxShowMarzazDodatkowych.UseVisualStyleBackColor = true;
			// 
			// pictureBoxTowarCC
			// 
			this.pictureBoxTowarCC.Image = global::PriceChecker.Properties.Resources.ic_dyskontcena2;
			this.pictureBoxTowarCC.Location = new System.Drawing.Point(546, 103);
			this.pictureBoxTowarCC.Name = "pictureBoxTowarCC";
			this.pictureBoxTowarCC.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxTowarCC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxTowarCC.TabIndex = 129;
			this.pictureBoxTowarCC.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBoxTowarCC, "Towar jest na liście Dyskont Cena");
			// 
			// radioButtonShowCCIcon
			// 
			this.radioButtonShowCCIcon.AutoSize = true;
			this.radioButtonShowCCIcon.Location = new System.Drawing.Point(452, 95);
			this.radioButtonShowCCIcon.Name = "radioButtonShowCCIcon";
			this.radioButtonShowCCIcon.Size = new System.Drawing.Size(94, 17);
			this.radioButtonShowCCIcon.TabIndex = 40;
			this.radioButtonShowCCIcon.TabStop = true;
			this.radioButtonShowCCIcon.Text = "pokaż ikonę";
			this.radioButtonShowCCIcon.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.radioButtonShowCCIcon.UseVisualStyleBackColor = true;
			// 
			// radioButtonShowCCBackground
			// 
			this.radioButtonShowCCBackground.AutoSize = true;
			this.radioButtonShowCCBackground.Location = new System.Drawing.Point(345, 95);
			this.radioButtonShowCCBackground.Name = "radioButtonShowCCBackground";
			this.radioButtonShowCCBackground.Size = new System.Drawing.Size(91, 17);
			this.radioButtonShowCCBackground.TabIndex = 39;
			this.radioButtonShowCCBackground.TabStop = true;
			this.radioButtonShowCCBackground.Text = "wyróżnij tło";
			this.radioButtonShowCCBackground.UseVisualStyleBackColor = true;
			// 
			// checkBoxPokazZapas
			// 
			this.checkBoxPokazZapas.AutoSize = true;
			this.checkBoxPokazZapas.Location = new System.Drawing.Point(7, 124);
			this.checkBoxPokazZapas.Name = "checkBoxPokazZapas";
			this.checkBoxPokazZapas.Size = new System.Drawing.Size(252, 17);
			this.checkBoxPokazZapas.TabIndex = 3;
			this.checkBoxPokazZapas.Text = "Pokaż zapas towaru (wg stanu i rotacji)";
			this.checkBoxPokazZapas.UseVisualStyleBackColor = true;
			// 
			// checkBoxOkresyTygodniowePokazPuste
			// 
			this.checkBoxOkresyTygodniowePokazPuste.AutoSize = true;
			this.checkBoxOkresyTygodniowePokazPuste.Location = new System.Drawing.Point(7, 62);
			this.checkBoxOkresyTygodniowePokazPuste.Name = "checkBoxOkresyTygodniowePokazPuste";
			this.checkBoxOkresyTygodniowePokazPuste.Size = new System.Drawing.Size(458, 17);
			this.checkBoxOkresyTygodniowePokazPuste.TabIndex = 1;
			this.checkBoxOkresyTygodniowePokazPuste.Text = "Pokaż okresy tygodniowe/miesięczne, w których nie było sprzedaży towaru";
			this.checkBoxOkresyTygodniowePokazPuste.UseVisualStyleBackColor = true;
			// 
			// checkBoxCieszyCenka
			// 
			this.checkBoxCieszyCenka.BackColor = System.Drawing.Color.Orange;
			this.checkBoxCieszyCenka.Location = new System.Drawing.Point(7, 92);
			this.checkBoxCieszyCenka.Name = "checkBoxCieszyCenka";
			this.checkBoxCieszyCenka.Size = new System.Drawing.Size(332, 20);
			this.checkBoxCieszyCenka.TabIndex = 2;
			this.checkBoxCieszyCenka.Text = "Sprawdzaj czy towar jest na liście Dyskont Cena";
			this.checkBoxCieszyCenka.UseVisualStyleBackColor = false;
			// 
			// checkBoxNowaNizszaCena
			// 
			this.checkBoxNowaNizszaCena.BackColor = System.Drawing.Color.Orange;
			this.checkBoxNowaNizszaCena.Location = new System.Drawing.Point(301, 65);
			this.checkBoxNowaNizszaCena.Name = "checkBoxNowaNizszaCena";
			this.checkBoxNowaNizszaCena.Size = new System.Drawing.Size(332, 20);
			this.checkBoxNowaNizszaCena.TabIndex = 38;
			this.checkBoxNowaNizszaCena.Text = "Sprawdzaj czy towar jest na liście InterTanio";
			this.checkBoxNowaNizszaCena.UseVisualStyleBackColor = false;
			this.checkBoxNowaNizszaCena.Visible = false;
			// 
			// checkBoxShowColumnIDS
			// 
			this.checkBoxShowColumnIDS.AutoSize = true;
			this.checkBoxShowColumnIDS.Location = new System.Drawing.Point(7, 22);
			this.checkBoxShowColumnIDS.Name = "checkBoxShowColumnIDS";
			this.checkBoxShowColumnIDS.Size = new System.Drawing.Size(641, 30);
			this.checkBoxShowColumnIDS.TabIndex = 0;
			this.checkBoxShowColumnIDS.Text = "Pokazuj kolumnę IDS (Ilość dni sprzedaży)  w tabeli obrotu tygodniowego towaru\r\nUW" +
    "AGA. W przypadku gdy funkcja ta zbyt mocno spowalnia pokazywanie historii obrotu" +
    " należy ją wyłączyć";
			this.checkBoxShowColumnIDS.UseVisualStyleBackColor = true;
			// 
			// checkBoxMiniCenka
			// 
			this.checkBoxMiniCenka.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.checkBoxMiniCenka.Location = new System.Drawing.Point(343, 118);
			this.checkBoxMiniCenka.Name = "checkBoxMiniCenka";
			this.checkBoxMiniCenka.Size = new System.Drawing.Size(290, 20);
			this.checkBoxMiniCenka.TabIndex = 37;
			this.checkBoxMiniCenka.Text = "Sprawdzaj czy towar jest na liście Mini Cenka";
			this.checkBoxMiniCenka.UseVisualStyleBackColor = false;
			this.checkBoxMiniCenka.Visible = false;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.checkBoxStratyStawkaVat);
			this.groupBox10.Controls.Add(this.checkBoxStratyIleColis);
			this.groupBox10.Controls.Add(this.checkBoxStratyGenerujEan);
			this.groupBox10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox10.Location = new System.Drawing.Point(7, 8);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(650, 91);
			this.groupBox10.TabIndex = 1;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Straty";
			// 
			// checkBoxStratyStawkaVat
			// 
			this.checkBoxStratyStawkaVat.AutoSize = true;
			this.checkBoxStratyStawkaVat.Location = new System.Drawing.Point(27, 68);
			this.checkBoxStratyStawkaVat.Name = "checkBoxStratyStawkaVat";
			this.checkBoxStratyStawkaVat.Size = new System.Drawing.Size(195, 17);
			this.checkBoxStratyStawkaVat.TabIndex = 2;
			this.checkBoxStratyStawkaVat.Text = "Pokaż kolumnę \"Stawka VAT\"";
			this.checkBoxStratyStawkaVat.UseVisualStyleBackColor = true;
			// 
			// checkBoxStratyIleColis
			// 
			this.checkBoxStratyIleColis.AutoSize = true;
			this.checkBoxStratyIleColis.Location = new System.Drawing.Point(27, 44);
			this.checkBoxStratyIleColis.Name = "checkBoxStratyIleColis";
			this.checkBoxStratyIleColis.Size = new System.Drawing.Size(230, 17);
			this.checkBoxStratyIleColis.TabIndex = 1;
			this.checkBoxStratyIleColis.Text = "Pokaż kolumnę \"Ile sztuk w COLIS\"";
			this.checkBoxStratyIleColis.UseVisualStyleBackColor = true;
			// 
			// checkBoxStratyGenerujEan
			// 
			this.checkBoxStratyGenerujEan.AutoSize = true;
			this.checkBoxStratyGenerujEan.Location = new System.Drawing.Point(27, 19);
			this.checkBoxStratyGenerujEan.Name = "checkBoxStratyGenerujEan";
			this.checkBoxStratyGenerujEan.Size = new System.Drawing.Size(552, 17);
			this.checkBoxStratyGenerujEan.TabIndex = 0;
			this.checkBoxStratyGenerujEan.Text = "Dla towarów o zmiennej ilości/masie generuj graficzny kod EAN z poprawną cyfrą ko" +
    "ntrolną";
			this.checkBoxStratyGenerujEan.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox14);
			this.tabPage2.Controls.Add(this.groupBox4);
			this.tabPage2.Controls.Add(this.groupBoxZamawiacz);
			this.tabPage2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(676, 546);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Moduł \"Zamawiacz+MEA\"";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.label7);
			this.groupBox14.Controls.Add(this.label8);
			this.groupBox14.Controls.Add(this.numericUpDown2);
			this.groupBox14.Controls.Add(this.label10);
			this.groupBox14.Location = new System.Drawing.Point(6, 246);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(650, 51);
			this.groupBox14.TabIndex = 35;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "Zamówienia robocze";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.checkBoxMEAShowItemHistory);
			this.groupBox4.Controls.Add(this.checkBoxGazetkaSzczyt);
			this.groupBox4.Controls.Add(this.checkBoxPokazDostaweWOkresachDziennych);
			this.groupBox4.Controls.Add(this.checkBoxMeaShowGraph);
			this.groupBox4.Controls.Add(this.checkBoxZamawiaczKopiujEanDoSchowka);
			this.groupBox4.Controls.Add(this.checkBoxGazetka);
			this.groupBox4.Controls.Add(this.label17);
			this.groupBox4.Controls.Add(this.buttonUstawKatalogFloorPlan2);
			this.groupBox4.Controls.Add(this.labelKatalogFloorPlan2);
			this.groupBox4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox4.Location = new System.Drawing.Point(6, 302);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(650, 206);
			this.groupBox4.TabIndex = 30;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "MEA";
			// 
			// checkBoxMEAShowItemHistory
			// 
			this.checkBoxMEAShowItemHistory.AutoSize = true;
			this.checkBoxMEAShowItemHistory.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.checkBoxMEAShowItemHistory.Location = new System.Drawing.Point(50, 61);
			this.checkBoxMEAShowItemHistory.Name = "checkBoxMEAShowItemHistory";
			this.checkBoxMEAShowItemHistory.Size = new System.Drawing.Size(210, 17);
			this.checkBoxMEAShowItemHistory.TabIndex = 37;
			this.checkBoxMEAShowItemHistory.Text = "Pokaż historię zamówień towaru";
			this.checkBoxMEAShowItemHistory.UseVisualStyleBackColor = true;
			// 
			// checkBoxGazetkaSzczyt
			// 
			this.checkBoxGazetkaSzczyt.Location = new System.Drawing.Point(337, 35);
			this.checkBoxGazetkaSzczyt.Name = "checkBoxGazetkaSzczyt";
			this.checkBoxGazetkaSzczyt.Size = new System.Drawing.Size(258, 20);
			this.checkBoxGazetkaSzczyt.TabIndex = 36;
			this.checkBoxGazetkaSzczyt.Text = "Wczytuj plik z listą szczytów";
			// 
			// checkBoxPokazDostaweWOkresachDziennych
			// 
			this.checkBoxPokazDostaweWOkresachDziennych.Location = new System.Drawing.Point(337, 9);
			this.checkBoxPokazDostaweWOkresachDziennych.Name = "checkBoxPokazDostaweWOkresachDziennych";
			this.checkBoxPokazDostaweWOkresachDziennych.Size = new System.Drawing.Size(307, 20);
			this.checkBoxPokazDostaweWOkresachDziennych.TabIndex = 35;
			this.checkBoxPokazDostaweWOkresachDziennych.Text = "Pokaż dostawę w dziennych okresach sprzedaży";
			// 
			// checkBoxMeaShowGraph
			// 
			this.checkBoxMeaShowGraph.Location = new System.Drawing.Point(50, 35);
			this.checkBoxMeaShowGraph.Name = "checkBoxMeaShowGraph";
			this.checkBoxMeaShowGraph.Size = new System.Drawing.Size(269, 20);
			this.checkBoxMeaShowGraph.TabIndex = 30;
			this.checkBoxMeaShowGraph.Text = "Pokaż wykres sprzedaży w czasie edycji MEA";
			// 
			// checkBoxZamawiaczKopiujEanDoSchowka
			// 
			this.checkBoxZamawiaczKopiujEanDoSchowka.AutoSize = true;
			this.checkBoxZamawiaczKopiujEanDoSchowka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.checkBoxZamawiaczKopiujEanDoSchowka.Location = new System.Drawing.Point(31, 167);
			this.checkBoxZamawiaczKopiujEanDoSchowka.Name = "checkBoxZamawiaczKopiujEanDoSchowka";
			this.checkBoxZamawiaczKopiujEanDoSchowka.Size = new System.Drawing.Size(466, 17);
			this.checkBoxZamawiaczKopiujEanDoSchowka.TabIndex = 34;
			this.checkBoxZamawiaczKopiujEanDoSchowka.Text = "kopiuj do schowka EAN towaru, dla którego otwierany jest plik PDF Floorplan";
			this.checkBoxZamawiaczKopiujEanDoSchowka.UseVisualStyleBackColor = true;
			// 
			// checkBoxGazetka
			// 
			this.checkBoxGazetka.Location = new System.Drawing.Point(50, 9);
			this.checkBoxGazetka.Name = "checkBoxGazetka";
			this.checkBoxGazetka.Size = new System.Drawing.Size(258, 20);
			this.checkBoxGazetka.TabIndex = 29;
			this.checkBoxGazetka.Text = "Wczytuj plik z opisem pozycji gazetki";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label17.Location = new System.Drawing.Point(14, 89);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(381, 13);
			this.label17.TabIndex = 33;
			this.label17.Text = "Katalog plików planogramów zawierający pary plików *.lst i *.pdf";
			// 
			// buttonUstawKatalogFloorPlan2
			// 
			this.buttonUstawKatalogFloorPlan2.Location = new System.Drawing.Point(13, 105);
			this.buttonUstawKatalogFloorPlan2.Name = "buttonUstawKatalogFloorPlan2";
			this.buttonUstawKatalogFloorPlan2.Size = new System.Drawing.Size(42, 36);
			this.buttonUstawKatalogFloorPlan2.TabIndex = 31;
			this.buttonUstawKatalogFloorPlan2.Text = "...";
			this.buttonUstawKatalogFloorPlan2.UseVisualStyleBackColor = true;
			this.buttonUstawKatalogFloorPlan2.Click += new System.EventHandler(this.buttonUstawKatalogFloorPlan2_Click);
			// 
			// labelKatalogFloorPlan2
			// 
			this.labelKatalogFloorPlan2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelKatalogFloorPlan2.Location = new System.Drawing.Point(63, 129);
			this.labelKatalogFloorPlan2.Name = "labelKatalogFloorPlan2";
			this.labelKatalogFloorPlan2.Size = new System.Drawing.Size(484, 32);
			this.labelKatalogFloorPlan2.TabIndex = 32;
			this.labelKatalogFloorPlan2.Text = "label6";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.linkLabelCopyEmailToClipboard);
			this.tabPage3.Controls.Add(this.linkLabel2);
			this.tabPage3.Controls.Add(this.pictureBoxFB);
			this.tabPage3.Controls.Add(this.groupBox8);
			this.tabPage3.Controls.Add(this.buttonRDP);
			this.tabPage3.Controls.Add(this.pictureBox1);
			this.tabPage3.Controls.Add(this.groupBox3);
			this.tabPage3.Controls.Add(this.linkLabel6);
			this.tabPage3.Controls.Add(this.labelWersja);
			this.tabPage3.Controls.Add(this.buttonSzczegolyBazyDanych);
			this.tabPage3.Controls.Add(this.richTextBox2);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(676, 546);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Info";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// linkLabelCopyEmailToClipboard
			// 
			this.linkLabelCopyEmailToClipboard.AutoSize = true;
			this.linkLabelCopyEmailToClipboard.BackColor = System.Drawing.SystemColors.Control;
			this.linkLabelCopyEmailToClipboard.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelCopyEmailToClipboard.Location = new System.Drawing.Point(196, 173);
			this.linkLabelCopyEmailToClipboard.Name = "linkLabelCopyEmailToClipboard";
			this.linkLabelCopyEmailToClipboard.Size = new System.Drawing.Size(126, 13);
			this.linkLabelCopyEmailToClipboard.TabIndex = 74;
			this.linkLabelCopyEmailToClipboard.TabStop = true;
			this.linkLabelCopyEmailToClipboard.Text = "kopiuj e-mail do schowka";
			this.linkLabelCopyEmailToClipboard.Click += new System.EventHandler(this.linkLabelCopyEmailToClipboard_Click);
			// 
			// linkLabel2
			// 
			this.linkLabel2.AutoSize = true;
			this.linkLabel2.BackColor = System.Drawing.SystemColors.Control;
			this.linkLabel2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.linkLabel2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabel2.LinkColor = System.Drawing.Color.Blue;
			this.linkLabel2.Location = new System.Drawing.Point(58, 138);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(85, 16);
			this.linkLabel2.TabIndex = 73;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "vendor.example";
			this.linkLabel2.Click += new System.EventHandler(this.linkLabel2_Click);
			this.linkLabel2.MouseLeave += new System.EventHandler(this.link_MouseLeave);
			this.linkLabel2.MouseHover += new System.EventHandler(this.link_MouseHover);
			// 
			// pictureBoxFB
			// 
			this.pictureBoxFB.Image = global::PriceChecker.Properties.Resources.facebook;
			this.pictureBoxFB.Location = new System.Drawing.Point(467, 511);
			this.pictureBoxFB.Name = "pictureBoxFB";
			this.pictureBoxFB.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxFB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxFB.TabIndex = 72;
			this.pictureBoxFB.TabStop = false;
			this.pictureBoxFB.Visible = false;
			this.pictureBoxFB.Click += new System.EventHandler(this.pictureBoxFB_Click);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.buttonRejestrujSP);
			this.groupBox8.Controls.Add(this.labelZarejestrowanoSP);
			this.groupBox8.Location = new System.Drawing.Point(7, 469);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(641, 40);
			this.groupBox8.TabIndex = 25;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Rejestracja modułu STACJA PALIW";
			this.groupBox8.Visible = false;
			// 
			// buttonRejestrujSP
			// 
			this.buttonRejestrujSP.Location = new System.Drawing.Point(281, 12);
			this.buttonRejestrujSP.Name = "buttonRejestrujSP";
			this.buttonRejestrujSP.Size = new System.Drawing.Size(79, 24);
			this.buttonRejestrujSP.TabIndex = 5;
			this.buttonRejestrujSP.Text = "Rejestruj";
			this.buttonRejestrujSP.UseVisualStyleBackColor = true;
			this.buttonRejestrujSP.Click += new System.EventHandler(this.buttonRejestrujSP_Click);
			// 
			// labelZarejestrowanoSP
			// 
			this.labelZarejestrowanoSP.AutoSize = true;
			this.labelZarejestrowanoSP.Location = new System.Drawing.Point(264, 15);
			this.labelZarejestrowanoSP.Name = "labelZarejestrowanoSP";
			this.labelZarejestrowanoSP.Size = new System.Drawing.Size(112, 13);
			this.labelZarejestrowanoSP.TabIndex = 0;
			this.labelZarejestrowanoSP.Text = "ZAREJESTROWANO";
			// 
			// buttonRDP
			// 
			this.buttonRDP.BackColor = System.Drawing.Color.White;
			this.buttonRDP.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonRDP.Location = new System.Drawing.Point(439, 4);
			this.buttonRDP.Name = "buttonRDP";
			this.buttonRDP.Size = new System.Drawing.Size(60, 32);
			this.buttonRDP.TabIndex = 24;
			this.buttonRDP.Text = "RDP";
			this.buttonRDP.UseVisualStyleBackColor = false;
			this.buttonRDP.Visible = false;
			this.buttonRDP.Click += new System.EventHandler(this.buttonRDP_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::PriceChecker.Properties.Resources.ixmetix_02_kopia;
			this.pictureBox1.Location = new System.Drawing.Point(363, 61);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(269, 114);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 23;
			this.pictureBox1.TabStop = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.linkLabelGetActiveCode);
			this.groupBox3.Controls.Add(this.label31);
			this.groupBox3.Controls.Add(this.label30);
			this.groupBox3.Controls.Add(this.buttonAlternativeLicenceCode5);
			this.groupBox3.Controls.Add(this.linkLabelWarunki);
			this.groupBox3.Controls.Add(this.label23);
			this.groupBox3.Controls.Add(this.checkBoxWarunki);
			this.groupBox3.Controls.Add(this.buttonAlternativeLicenceCode4);
			this.groupBox3.Controls.Add(this.label22);
			this.groupBox3.Controls.Add(this.label21);
			this.groupBox3.Controls.Add(this.linkLabelCopyIDToClipboard);
			this.groupBox3.Controls.Add(this.buttonAlternativeLicenceCode3);
			this.groupBox3.Controls.Add(this.buttonAlternativeLicenceCode2);
			this.groupBox3.Controls.Add(this.linkLabel1);
			this.groupBox3.Controls.Add(this.labelInfoWersja);
			this.groupBox3.Controls.Add(this.buttonEdytujFirme);
			this.groupBox3.Controls.Add(this.label14);
			this.groupBox3.Controls.Add(this.label13);
			this.groupBox3.Controls.Add(this.button1);
			this.groupBox3.Controls.Add(this.textBoxKodAktywacyjny);
			this.groupBox3.Controls.Add(this.textBoxIdentyfikatorKlienta);
			this.groupBox3.Controls.Add(this.textBoxDaneFirmy);
			this.groupBox3.Controls.Add(this.label12);
			this.groupBox3.Location = new System.Drawing.Point(7, 262);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(641, 201);
			this.groupBox3.TabIndex = 8;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Rejestracja modułu ZAMAWIACZ";
			// 
			// linkLabelGetActiveCode
			// 
			this.linkLabelGetActiveCode.AutoSize = true;
			this.linkLabelGetActiveCode.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelGetActiveCode.Location = new System.Drawing.Point(489, 126);
			this.linkLabelGetActiveCode.Name = "linkLabelGetActiveCode";
			this.linkLabelGetActiveCode.Size = new System.Drawing.Size(124, 13);
			this.linkLabelGetActiveCode.TabIndex = 80;
			this.linkLabelGetActiveCode.TabStop = true;
			this.linkLabelGetActiveCode.Text = "Pobierz kod aktywacyjny";
			this.linkLabelGetActiveCode.Click += new System.EventHandler(this.linkLabelGetActiveCode_Click);
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label31.Location = new System.Drawing.Point(489, 111);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(21, 10);
			this.label31.TabIndex = 79;
			this.label31.Text = "ST 0";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label30.Location = new System.Drawing.Point(611, 111);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(21, 10);
			this.label30.TabIndex = 78;
			this.label30.Text = "ST 4";
			// 
			// buttonAlternativeLicenceCode5
			// 
			this.buttonAlternativeLicenceCode5.Location = new System.Drawing.Point(611, 80);
			this.buttonAlternativeLicenceCode5.Name = "buttonAlternativeLicenceCode5";
			this.buttonAlternativeLicenceCode5.Size = new System.Drawing.Size(28, 27);
			this.buttonAlternativeLicenceCode5.TabIndex = 77;
			this.buttonAlternativeLicenceCode5.Text = "+";
			this.toolTip1.SetToolTip(this.buttonAlternativeLicenceCode5, "Dodaj trzeci alternatywny kod akytwacyjny (dla przenośnych instalacji programu)");
			this.buttonAlternativeLicenceCode5.UseVisualStyleBackColor = true;
			this.buttonAlternativeLicenceCode5.Click += new System.EventHandler(this.buttonAlternativeLicenceCode5_Click);
			// 
			// linkLabelWarunki
			// 
			this.linkLabelWarunki.AutoSize = true;
			this.linkLabelWarunki.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelWarunki.Location = new System.Drawing.Point(489, 179);
			this.linkLabelWarunki.Name = "linkLabelWarunki";
			this.linkLabelWarunki.Size = new System.Drawing.Size(152, 13);
			this.linkLabelWarunki.TabIndex = 75;
			this.linkLabelWarunki.TabStop = true;
			this.linkLabelWarunki.Text = "Warunki użytkowania z licencji";
			this.linkLabelWarunki.Click += new System.EventHandler(this.linkLabelWarunki_Click);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label23.Location = new System.Drawing.Point(579, 111);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(21, 10);
			this.label23.TabIndex = 16;
			this.label23.Text = "ST 3";
			// 
			// checkBoxWarunki
			// 
			this.checkBoxWarunki.AutoSize = true;
			this.checkBoxWarunki.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.checkBoxWarunki.Location = new System.Drawing.Point(12, 175);
			this.checkBoxWarunki.Name = "checkBoxWarunki";
			this.checkBoxWarunki.Size = new System.Drawing.Size(274, 19);
			this.checkBoxWarunki.TabIndex = 76;
			this.checkBoxWarunki.Text = "Akceptuję warunki użytkowania licencji";
			this.checkBoxWarunki.UseVisualStyleBackColor = true;
			// 
			// buttonAlternativeLicenceCode4
			// 
			this.buttonAlternativeLicenceCode4.Location = new System.Drawing.Point(579, 80);
			this.buttonAlternativeLicenceCode4.Name = "buttonAlternativeLicenceCode4";
			this.buttonAlternativeLicenceCode4.Size = new System.Drawing.Size(28, 27);
			this.buttonAlternativeLicenceCode4.TabIndex = 15;
			this.buttonAlternativeLicenceCode4.Text = "+";
			this.toolTip1.SetToolTip(this.buttonAlternativeLicenceCode4, "Dodaj trzeci alternatywny kod akytwacyjny (dla przenośnych instalacji programu)");
			this.buttonAlternativeLicenceCode4.UseVisualStyleBackColor = true;
			this.buttonAlternativeLicenceCode4.Click += new System.EventHandler(this.buttonAlternativeLicenceCode4_Click);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label22.Location = new System.Drawing.Point(547, 111);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(21, 10);
			this.label22.TabIndex = 14;
			this.label22.Text = "ST 2";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label21.Location = new System.Drawing.Point(516, 111);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(21, 10);
			this.label21.TabIndex = 13;
			this.label21.Text = "ST 1";
			// 
			// linkLabelCopyIDToClipboard
			// 
			this.linkLabelCopyIDToClipboard.AutoSize = true;
			this.linkLabelCopyIDToClipboard.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelCopyIDToClipboard.Location = new System.Drawing.Point(521, 41);
			this.linkLabelCopyIDToClipboard.Name = "linkLabelCopyIDToClipboard";
			this.linkLabelCopyIDToClipboard.Size = new System.Drawing.Size(96, 13);
			this.linkLabelCopyIDToClipboard.TabIndex = 12;
			this.linkLabelCopyIDToClipboard.TabStop = true;
			this.linkLabelCopyIDToClipboard.Text = "kopiuj do schowka";
			this.linkLabelCopyIDToClipboard.Click += new System.EventHandler(this.linkLabelCopyIDToClipboard_Click);
			// 
			// buttonAlternativeLicenceCode3
			// 
			this.buttonAlternativeLicenceCode3.Location = new System.Drawing.Point(547, 80);
			this.buttonAlternativeLicenceCode3.Name = "buttonAlternativeLicenceCode3";
			this.buttonAlternativeLicenceCode3.Size = new System.Drawing.Size(28, 27);
			this.buttonAlternativeLicenceCode3.TabIndex = 11;
			this.buttonAlternativeLicenceCode3.Text = "+";
			this.toolTip1.SetToolTip(this.buttonAlternativeLicenceCode3, "Dodaj drugi alternatywny kod akytwacyjny (dla przenośnych instalacji programu)");
			this.buttonAlternativeLicenceCode3.UseVisualStyleBackColor = true;
			this.buttonAlternativeLicenceCode3.Click += new System.EventHandler(this.buttonAlternativeLicenceCode3_Click);
			// 
			// buttonAlternativeLicenceCode2
			// 
			this.buttonAlternativeLicenceCode2.Location = new System.Drawing.Point(516, 80);
			this.buttonAlternativeLicenceCode2.Name = "buttonAlternativeLicenceCode2";
			this.buttonAlternativeLicenceCode2.Size = new System.Drawing.Size(28, 27);
			this.buttonAlternativeLicenceCode2.TabIndex = 10;
			this.buttonAlternativeLicenceCode2.Text = "+";
			this.toolTip1.SetToolTip(this.buttonAlternativeLicenceCode2, "Dodaj pierwszy alternatywny kod akytwacyjny (dla przenośnych instalacji programu" +
        ")");
			this.buttonAlternativeLicenceCode2.UseVisualStyleBackColor = true;
			this.buttonAlternativeLicenceCode2.Click += new System.EventHandler(this.buttonAlternativeLicenceCode1_Click);
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabel1.Location = new System.Drawing.Point(9, 146);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(108, 13);
			this.linkLabel1.TabIndex = 9;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Wyślij e-mail z danymi";
			this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
			this.linkLabel1.MouseLeave += new System.EventHandler(this.link_MouseLeave);
			this.linkLabel1.MouseHover += new System.EventHandler(this.link_MouseHover);
			// 
			// labelInfoWersja
			// 
			this.labelInfoWersja.AutoSize = true;
			this.labelInfoWersja.ForeColor = System.Drawing.Color.Red;
			this.labelInfoWersja.Location = new System.Drawing.Point(304, 146);
			this.labelInfoWersja.Name = "labelInfoWersja";
			this.labelInfoWersja.Size = new System.Drawing.Size(248, 13);
			this.labelInfoWersja.TabIndex = 8;
			this.labelInfoWersja.Text = "Wersja demonstracyjna modułu Zamawiacz + MEA";
			// 
			// buttonEdytujFirme
			// 
			this.buttonEdytujFirme.Location = new System.Drawing.Point(12, 110);
			this.buttonEdytujFirme.Name = "buttonEdytujFirme";
			this.buttonEdytujFirme.Size = new System.Drawing.Size(109, 29);
			this.buttonEdytujFirme.TabIndex = 7;
			this.buttonEdytujFirme.Text = "Edytuj firmę";
			this.buttonEdytujFirme.UseVisualStyleBackColor = true;
			this.buttonEdytujFirme.Click += new System.EventHandler(this.buttonEdytujFirme_Click);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(237, 68);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(87, 13);
			this.label14.TabIndex = 6;
			this.label14.Text = "Kod aktywacyjny";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(244, 21);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(99, 13);
			this.label13.TabIndex = 5;
			this.label13.Text = "Identyfikator klienta";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(239, 110);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(109, 29);
			this.button1.TabIndex = 4;
			this.button1.Text = "Rejestruj";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// textBoxKodAktywacyjny
			// 
			this.textBoxKodAktywacyjny.Location = new System.Drawing.Point(240, 84);
			this.textBoxKodAktywacyjny.Name = "textBoxKodAktywacyjny";
			this.textBoxKodAktywacyjny.Size = new System.Drawing.Size(275, 20);
			this.textBoxKodAktywacyjny.TabIndex = 3;
			this.textBoxKodAktywacyjny.TextChanged += new System.EventHandler(this.textBoxKodAktywacyjny_TextChanged);
			// 
			// textBoxIdentyfikatorKlienta
			// 
			this.textBoxIdentyfikatorKlienta.Location = new System.Drawing.Point(240, 37);
			this.textBoxIdentyfikatorKlienta.Name = "textBoxIdentyfikatorKlienta";
			this.textBoxIdentyfikatorKlienta.ReadOnly = true;
			this.textBoxIdentyfikatorKlienta.Size = new System.Drawing.Size(275, 20);
			this.textBoxIdentyfikatorKlienta.TabIndex = 2;
			// 
			// textBoxDaneFirmy
			// 
			this.textBoxDaneFirmy.Enabled = false;
			this.textBoxDaneFirmy.Location = new System.Drawing.Point(12, 39);
			this.textBoxDaneFirmy.Multiline = true;
			this.textBoxDaneFirmy.Name = "textBoxDaneFirmy";
			this.textBoxDaneFirmy.Size = new System.Drawing.Size(209, 65);
			this.textBoxDaneFirmy.TabIndex = 1;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(9, 21);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(200, 13);
			this.label12.TabIndex = 0;
			this.label12.Text = "Nazwa firmy (w postaci Nazwa sp. z o.o.)";
			// 
			// linkLabel6
			// 
			this.linkLabel6.AutoSize = true;
			this.linkLabel6.BackColor = System.Drawing.SystemColors.Control;
			this.linkLabel6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.linkLabel6.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabel6.LinkColor = System.Drawing.Color.Blue;
			this.linkLabel6.Location = new System.Drawing.Point(58, 170);
			this.linkLabel6.Name = "linkLabel6";
			this.linkLabel6.Size = new System.Drawing.Size(118, 16);
			this.linkLabel6.TabIndex = 20;
			this.linkLabel6.TabStop = true;
			this.linkLabel6.Text = "info@vendor.example";
			this.linkLabel6.Click += new System.EventHandler(this.linkLabel6_Click);
			this.linkLabel6.MouseLeave += new System.EventHandler(this.link_MouseLeave);
			this.linkLabel6.MouseHover += new System.EventHandler(this.link_MouseHover);
			// 
			// labelWersja
			// 
			this.labelWersja.AutoSize = true;
			this.labelWersja.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelWersja.Location = new System.Drawing.Point(12, 19);
			this.labelWersja.Name = "labelWersja";
			this.labelWersja.Size = new System.Drawing.Size(52, 18);
			this.labelWersja.TabIndex = 2;
			this.labelWersja.Text = "label17";
			// 
			// buttonSzczegolyBazyDanych
			// 
			this.buttonSzczegolyBazyDanych.Location = new System.Drawing.Point(504, 4);
			this.buttonSzczegolyBazyDanych.Name = "buttonSzczegolyBazyDanych";
			this.buttonSzczegolyBazyDanych.Size = new System.Drawing.Size(142, 32);
			this.buttonSzczegolyBazyDanych.TabIndex = 0;
			this.buttonSzczegolyBazyDanych.Text = "Szczegóły bazy danych";
			this.buttonSzczegolyBazyDanych.UseVisualStyleBackColor = true;
			this.buttonSzczegolyBazyDanych.Visible = false;
			this.buttonSzczegolyBazyDanych.Click += new System.EventHandler(this.buttonSzczegolyBazyDanych_Click);
			// 
			// richTextBox2
			// 
			this.richTextBox2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.richTextBox2.Location = new System.Drawing.Point(12, 40);
			this.richTextBox2.Name = "richTextBox2";
			this.richTextBox2.ReadOnly = true;
			this.richTextBox2.Size = new System.Drawing.Size(636, 193);
			this.richTextBox2.TabIndex = 21;
			this.richTextBox2.Text = "Firma Przykładowa sp. z o.o.\nul. Przykładowa 1\n00-000 Miasto\nNIP 0000000000\n\ntel: 00000" +
    "0000\nWWW: \n\nE-MAIL:\n\nPaczkomat do wysyłki XXX00X, Miasto ul. Przykładowa 2";
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.linkLabelGetActivationCodeWinCE);
			this.tabPage6.Controls.Add(this.linkLabelGetActivationCodeAndroid);
			this.tabPage6.Controls.Add(this.linkLabelWyzerujStanyMagazynowe);
			this.tabPage6.Controls.Add(this.linkLabelDuplikatyEAN);
			this.tabPage6.Controls.Add(this.panel1);
			this.tabPage6.Controls.Add(this.linkLabelInstallApplication);
			this.tabPage6.Controls.Add(this.labelOptymalizacja);
			this.tabPage6.Controls.Add(this.linkLabelOptymalizacja);
			this.tabPage6.Controls.Add(this.linkLabelStatystykaCadencier);
			this.tabPage6.Controls.Add(this.linkLabelSqlView);
			this.tabPage6.Controls.Add(this.linkLabelAnyDesk);
			this.tabPage6.Controls.Add(this.linkLabelSendLogFTP);
			this.tabPage6.Controls.Add(this.labelchIntegrityProgress);
			this.tabPage6.Controls.Add(this.linkLabelDatabaseCheckIntegrity);
			this.tabPage6.Controls.Add(this.linkLabelDataBaseInfo);
			this.tabPage6.Controls.Add(this.label24);
			this.tabPage6.Controls.Add(this.label25);
			this.tabPage6.Controls.Add(this.progressBar1);
			this.tabPage6.Controls.Add(this.linkLabelNaprawInstalacje);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage6.Size = new System.Drawing.Size(676, 546);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "Narzędzia";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// linkLabelGetActivationCodeWinCE
			// 
			this.linkLabelGetActivationCodeWinCE.AutoSize = true;
			this.linkLabelGetActivationCodeWinCE.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelGetActivationCodeWinCE.Location = new System.Drawing.Point(7, 350);
			this.linkLabelGetActivationCodeWinCE.Name = "linkLabelGetActivationCodeWinCE";
			this.linkLabelGetActivationCodeWinCE.Size = new System.Drawing.Size(213, 13);
			this.linkLabelGetActivationCodeWinCE.TabIndex = 95;
			this.linkLabelGetActivationCodeWinCE.TabStop = true;
			this.linkLabelGetActivationCodeWinCE.Text = "Kod aktywacyjny na kolektor (Windows CE)";
			this.linkLabelGetActivationCodeWinCE.Click += new System.EventHandler(this.linkLabelGetActivationCodeWinCE_Click);
			// 
			// linkLabelGetActivationCodeAndroid
			// 
			this.linkLabelGetActivationCodeAndroid.AutoSize = true;
			this.linkLabelGetActivationCodeAndroid.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelGetActivationCodeAndroid.Location = new System.Drawing.Point(6, 324);
			this.linkLabelGetActivationCodeAndroid.Name = "linkLabelGetActivationCodeAndroid";
			this.linkLabelGetActivationCodeAndroid.Size = new System.Drawing.Size(202, 13);
			this.linkLabelGetActivationCodeAndroid.TabIndex = 94;
			this.linkLabelGetActivationCodeAndroid.TabStop = true;
			this.linkLabelGetActivationCodeAndroid.Text = "Kod aktywacyjny na kolektor (ANDROID)";
			this.linkLabelGetActivationCodeAndroid.Click += new System.EventHandler(this.linkLabelGetActivationCodeAndroid_Click);
			// 
			// linkLabelWyzerujStanyMagazynowe
			// 
			this.linkLabelWyzerujStanyMagazynowe.AutoSize = true;
			this.linkLabelWyzerujStanyMagazynowe.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelWyzerujStanyMagazynowe.Location = new System.Drawing.Point(6, 298);
			this.linkLabelWyzerujStanyMagazynowe.Name = "linkLabelWyzerujStanyMagazynowe";
			this.linkLabelWyzerujStanyMagazynowe.Size = new System.Drawing.Size(181, 13);
			this.linkLabelWyzerujStanyMagazynowe.TabIndex = 93;
			this.linkLabelWyzerujStanyMagazynowe.TabStop = true;
			this.linkLabelWyzerujStanyMagazynowe.Text = "Wyzeruj stany magazynowe towarów";
			this.toolTip1.SetToolTip(this.linkLabelWyzerujStanyMagazynowe, "Funkcja może być przydatna przed inwentaryzacją, gdy chcemy uniemożliwić podglą s" +
        "tanów magazynowych w czasie inwentaryzacji.\r\nPo wyzerowaniu należy wysłać bazę " +
        "towarową do kolektora. ");
			this.linkLabelWyzerujStanyMagazynowe.Click += new System.EventHandler(this.linkLabelWyzerujStanyMagazynowe_Click);
			// 
			// linkLabelDuplikatyEAN
			// 
			this.linkLabelDuplikatyEAN.AutoSize = true;
			this.linkLabelDuplikatyEAN.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelDuplikatyEAN.Location = new System.Drawing.Point(6, 272);
			this.linkLabelDuplikatyEAN.Name = "linkLabelDuplikatyEAN";
			this.linkLabelDuplikatyEAN.Size = new System.Drawing.Size(111, 13);
			this.linkLabelDuplikatyEAN.TabIndex = 92;
			this.linkLabelDuplikatyEAN.TabStop = true;
			this.linkLabelDuplikatyEAN.Text = "Duplikaty kodów EAN";
			this.linkLabelDuplikatyEAN.Click += new System.EventHandler(this.linkLabelDuplikatyEAN_Click);
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(6, 440);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(650, 100);
			this.panel1.TabIndex = 91;
			// 
			// linkLabelInstallApplication
			// 
			this.linkLabelInstallApplication.AutoSize = true;
			this.linkLabelInstallApplication.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelInstallApplication.Location = new System.Drawing.Point(6, 244);
			this.linkLabelInstallApplication.Name = "linkLabelInstallApplication";
			this.linkLabelInstallApplication.Size = new System.Drawing.Size(160, 13);
			this.linkLabelInstallApplication.TabIndex = 90;
			this.linkLabelInstallApplication.TabStop = true;
			this.linkLabelInstallApplication.Text = "Instalacja aplikacji na kolektorze";
			this.linkLabelInstallApplication.Click += new System.EventHandler(this.linkLabelInstallApplication_Click);
			// 
			// labelOptymalizacja
			// 
			this.labelOptymalizacja.AutoSize = true;
			this.labelOptymalizacja.Location = new System.Drawing.Point(150, 215);
			this.labelOptymalizacja.Name = "labelOptymalizacja";
			this.labelOptymalizacja.Size = new System.Drawing.Size(41, 13);
			this.labelOptymalizacja.TabIndex = 89;
			this.labelOptymalizacja.Text = "label27";
			// 
			// linkLabelOptymalizacja
			// 
			this.linkLabelOptymalizacja.AutoSize = true;
			this.linkLabelOptymalizacja.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelOptymalizacja.Location = new System.Drawing.Point(6, 215);
			this.linkLabelOptymalizacja.Name = "linkLabelOptymalizacja";
			this.linkLabelOptymalizacja.Size = new System.Drawing.Size(135, 13);
			this.linkLabelOptymalizacja.TabIndex = 88;
			this.linkLabelOptymalizacja.TabStop = true;
			this.linkLabelOptymalizacja.Text = "Optymalizacja bazy danych";
			this.linkLabelOptymalizacja.Click += new System.EventHandler(this.linkLabelOptymalizacja_Click);
			// 
			// linkLabelStatystykaCadencier
			// 
			this.linkLabelStatystykaCadencier.AutoSize = true;
			this.linkLabelStatystykaCadencier.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelStatystykaCadencier.Location = new System.Drawing.Point(6, 187);
			this.linkLabelStatystykaCadencier.Name = "linkLabelStatystykaCadencier";
			this.linkLabelStatystykaCadencier.Size = new System.Drawing.Size(121, 13);
			this.linkLabelStatystykaCadencier.TabIndex = 87;
			this.linkLabelStatystykaCadencier.TabStop = true;
			this.linkLabelStatystykaCadencier.Text = "Statystyka CADENCIER";
			this.linkLabelStatystykaCadencier.Click += new System.EventHandler(this.linkLabelStatystykaCadencier_Click);
			// 
			// linkLabelSqlView
			// 
			this.linkLabelSqlView.AutoSize = true;
			this.linkLabelSqlView.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelSqlView.Location = new System.Drawing.Point(6, 159);
			this.linkLabelSqlView.Name = "linkLabelSqlView";
			this.linkLabelSqlView.Size = new System.Drawing.Size(108, 13);
			this.linkLabelSqlView.TabIndex = 85;
			this.linkLabelSqlView.TabStop = true;
			this.linkLabelSqlView.Text = "Podgląd danych SQL";
			this.linkLabelSqlView.Click += new System.EventHandler(this.linkLabelSqlView_Click);
			// 
			// linkLabelAnyDesk
			// 
			this.linkLabelAnyDesk.AutoSize = true;
			this.linkLabelAnyDesk.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelAnyDesk.Location = new System.Drawing.Point(6, 131);
			this.linkLabelAnyDesk.Name = "linkLabelAnyDesk";
			this.linkLabelAnyDesk.Size = new System.Drawing.Size(113, 13);
			this.linkLabelAnyDesk.TabIndex = 84;
			this.linkLabelAnyDesk.TabStop = true;
			this.linkLabelAnyDesk.Text = "Zdalny pulpit AnyDesk";
			this.linkLabelAnyDesk.Click += new System.EventHandler(linkLabelAnyDesk_Click);
			// 
			// linkLabelSendLogFTP
			// 
			this.linkLabelSendLogFTP.AutoSize = true;
			this.linkLabelSendLogFTP.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelSendLogFTP.Location = new System.Drawing.Point(6, 102);
			this.linkLabelSendLogFTP.Name = "linkLabelSendLogFTP";
			this.linkLabelSendLogFTP.Size = new System.Drawing.Size(150, 13);
			this.linkLabelSendLogFTP.TabIndex = 83;
			this.linkLabelSendLogFTP.TabStop = true;
			this.linkLabelSendLogFTP.Text = "Wyślij raport błędów programu";
			this.linkLabelSendLogFTP.Click += new System.EventHandler(this.linkLabelSendLogFTP_Click);
			// 
			// labelchIntegrityProgress
			// 
			this.labelchIntegrityProgress.AutoSize = true;
			this.labelchIntegrityProgress.Location = new System.Drawing.Point(217, 71);
			this.labelchIntegrityProgress.Name = "labelchIntegrityProgress";
			this.labelchIntegrityProgress.Size = new System.Drawing.Size(41, 13);
			this.labelchIntegrityProgress.TabIndex = 82;
			this.labelchIntegrityProgress.Text = "label27";
			// 
			// linkLabelDatabaseCheckIntegrity
			// 
			this.linkLabelDatabaseCheckIntegrity.AutoSize = true;
			this.linkLabelDatabaseCheckIntegrity.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelDatabaseCheckIntegrity.Location = new System.Drawing.Point(6, 71);
			this.linkLabelDatabaseCheckIntegrity.Name = "linkLabelDatabaseCheckIntegrity";
			this.linkLabelDatabaseCheckIntegrity.Size = new System.Drawing.Size(205, 13);
			this.linkLabelDatabaseCheckIntegrity.TabIndex = 81;
			this.linkLabelDatabaseCheckIntegrity.TabStop = true;
			this.linkLabelDatabaseCheckIntegrity.Text = "Sprawdź poprawność plików bazy danych";
			this.linkLabelDatabaseCheckIntegrity.Click += new System.EventHandler(this.linkLabelDatabaseCheckIntegrity_Click);
			// 
			// linkLabelDataBaseInfo
			// 
			this.linkLabelDataBaseInfo.AutoSize = true;
			this.linkLabelDataBaseInfo.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelDataBaseInfo.Location = new System.Drawing.Point(6, 42);
			this.linkLabelDataBaseInfo.Name = "linkLabelDataBaseInfo";
			this.linkLabelDataBaseInfo.Size = new System.Drawing.Size(185, 13);
			this.linkLabelDataBaseInfo.TabIndex = 80;
			this.linkLabelDataBaseInfo.TabStop = true;
			this.linkLabelDataBaseInfo.Text = "Informacja o programie i bazie danych";
			this.linkLabelDataBaseInfo.Click += new System.EventHandler(this.linkLabelDataBaseInfo_Click);
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(150, 15);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(91, 13);
			this.label24.TabIndex = 79;
			this.label24.Text = "label24";
			this.label24.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(609, 15);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(47, 13);
			this.label25.TabIndex = 78;
			this.label25.Text = "label1";
			this.label25.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(250, 10);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(334, 20);
			this.progressBar1.TabIndex = 77;
			// 
			// linkLabelNaprawInstalacje
			// 
			this.linkLabelNaprawInstalacje.AutoSize = true;
			this.linkLabelNaprawInstalacje.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabelNaprawInstalacje.Location = new System.Drawing.Point(6, 14);
			this.linkLabelNaprawInstalacje.Name = "linkLabelNaprawInstalacje";
			this.linkLabelNaprawInstalacje.Size = new System.Drawing.Size(138, 13);
			this.linkLabelNaprawInstalacje.TabIndex = 76;
			this.linkLabelNaprawInstalacje.TabStop = true;
			this.linkLabelNaprawInstalacje.Text = "Napraw instalację programu";
			this.linkLabelNaprawInstalacje.Click += new System.EventHandler(this.linkLabelNaprawInstalacje_Click);
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.checkBoxBricoNieWysylacCenyDoKolektora);
			this.tabPage7.Location = new System.Drawing.Point(4, 22);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new System.Drawing.Size(676, 546);
			this.tabPage7.TabIndex = 6;
			this.tabPage7.Text = "Dorvomex";
			this.tabPage7.UseVisualStyleBackColor = true;
			// 
			// checkBoxBricoNieWysylacCenyDoKolektora
			// 
			this.checkBoxBricoNieWysylacCenyDoKolektora.AutoSize = true;
			this.checkBoxBricoNieWysylacCenyDoKolektora.Location = new System.Drawing.Point(14, 19);
			this.checkBoxBricoNieWysylacCenyDoKolektora.Name = "checkBoxBricoNieWysylacCenyDoKolektora";
			this.checkBoxBricoNieWysylacCenyDoKolektora.Size = new System.Drawing.Size(208, 17);
			this.checkBoxBricoNieWysylacCenyDoKolektora.TabIndex = 0;
			this.checkBoxBricoNieWysylacCenyDoKolektora.Text = "nie wysyłać ceny zakupu do kolektora";
			this.checkBoxBricoNieWysylacCenyDoKolektora.UseVisualStyleBackColor = true;
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.groupBox16);
			this.tabPage8.Controls.Add(this.groupBox13);
			this.tabPage8.Controls.Add(this.labelNrStanowiska);
			this.tabPage8.Controls.Add(this.label29);
			this.tabPage8.Location = new System.Drawing.Point(4, 22);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage8.Size = new System.Drawing.Size(676, 546);
			this.tabPage8.TabIndex = 7;
			this.tabPage8.Text = "Automatyzacja";
			this.tabPage8.UseVisualStyleBackColor = true;
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.radioButtonST4);
			this.groupBox16.Controls.Add(this.radioButtonSTx);
			this.groupBox16.Controls.Add(this.radioButtonST0);
			this.groupBox16.Controls.Add(this.radioButtonST3);
			this.groupBox16.Controls.Add(this.radioButtonST1);
			this.groupBox16.Controls.Add(this.radioButtonST2);
			this.groupBox16.Location = new System.Drawing.Point(18, 48);
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.Size = new System.Drawing.Size(336, 173);
			this.groupBox16.TabIndex = 16;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = "Które stanowisko używać do automatycznych zadań";
			// 
			// radioButtonST4
			// 
			this.radioButtonST4.AutoSize = true;
			this.radioButtonST4.Location = new System.Drawing.Point(15, 147);
			this.radioButtonST4.Name = "radioButtonST4";
			this.radioButtonST4.Size = new System.Drawing.Size(45, 17);
			this.radioButtonST4.TabIndex = 8;
			this.radioButtonST4.TabStop = true;
			this.radioButtonST4.Text = "ST4";
			this.radioButtonST4.UseVisualStyleBackColor = true;
			// 
			// radioButtonSTx
			// 
			this.radioButtonSTx.AutoSize = true;
			this.radioButtonSTx.Location = new System.Drawing.Point(15, 29);
			this.radioButtonSTx.Name = "radioButtonSTx";
			this.radioButtonSTx.Size = new System.Drawing.Size(136, 17);
			this.radioButtonSTx.TabIndex = 7;
			this.radioButtonSTx.TabStop = true;
			this.radioButtonSTx.Text = "wszystkie (niezalecane)";
			this.toolTip1.SetToolTip(this.radioButtonSTx, resources.GetString("radioButtonSTx.ToolTip"));
			this.radioButtonSTx.UseVisualStyleBackColor = true;
			// 
			// radioButtonST0
			// 
			this.radioButtonST0.AutoSize = true;
			this.radioButtonST0.Location = new System.Drawing.Point(15, 52);
			this.radioButtonST0.Name = "radioButtonST0";
			this.radioButtonST0.Size = new System.Drawing.Size(45, 17);
			this.radioButtonST0.TabIndex = 3;
			this.radioButtonST0.TabStop = true;
			this.radioButtonST0.Text = "ST0";
			this.radioButtonST0.UseVisualStyleBackColor = true;
			// 
			// radioButtonST3
			// 
			this.radioButtonST3.AutoSize = true;
			this.radioButtonST3.Location = new System.Drawing.Point(15, 124);
			this.radioButtonST3.Name = "radioButtonST3";
			this.radioButtonST3.Size = new System.Drawing.Size(45, 17);
			this.radioButtonST3.TabIndex = 6;
			this.radioButtonST3.TabStop = true;
			this.radioButtonST3.Text = "ST3";
			this.radioButtonST3.UseVisualStyleBackColor = true;
			// 
			// radioButtonST1
			// 
			this.radioButtonST1.AutoSize = true;
			this.radioButtonST1.Location = new System.Drawing.Point(15, 77);
			this.radioButtonST1.Name = "radioButtonST1";
			this.radioButtonST1.Size = new System.Drawing.Size(45, 17);
			this.radioButtonST1.TabIndex = 4;
			this.radioButtonST1.TabStop = true;
			this.radioButtonST1.Text = "ST1";
			this.radioButtonST1.UseVisualStyleBackColor = true;
			// 
			// radioButtonST2
			// 
			this.radioButtonST2.AutoSize = true;
			this.radioButtonST2.Location = new System.Drawing.Point(15, 100);
			this.radioButtonST2.Name = "radioButtonST2";
			this.radioButtonST2.Size = new System.Drawing.Size(45, 17);
			this.radioButtonST2.TabIndex = 5;
			this.radioButtonST2.TabStop = true;
			this.radioButtonST2.Text = "ST2";
			this.radioButtonST2.UseVisualStyleBackColor = true;
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.checkBoxAutomatyczneAktualizowanieHistoriiPromocji);
			this.groupBox13.Controls.Add(this.checkBoxDziennaAktualizacjaCen);
			this.groupBox13.Controls.Add(this.checkBoxRaportowanieStatystykCadencier);
			this.groupBox13.Controls.Add(this.checkBoxMZLog);
			this.groupBox13.Controls.Add(this.checkBoxUseAutoHistoriaDostaw);
			this.groupBox13.Location = new System.Drawing.Point(18, 245);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(625, 216);
			this.groupBox13.TabIndex = 15;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "Zadania automatyczne";
			// 
			// checkBoxAutomatyczneAktualizowanieHistoriiPromocji
			// 
			this.checkBoxAutomatyczneAktualizowanieHistoriiPromocji.AutoSize = true;
			this.checkBoxAutomatyczneAktualizowanieHistoriiPromocji.Location = new System.Drawing.Point(30, 46);
			this.checkBoxAutomatyczneAktualizowanieHistoriiPromocji.Name = "checkBoxAutomatyczneAktualizowanieHistoriiPromocji";
			this.checkBoxAutomatyczneAktualizowanieHistoriiPromocji.Size = new System.Drawing.Size(284, 17);
			this.checkBoxAutomatyczneAktualizowanieHistoriiPromocji.TabIndex = 19;
			this.checkBoxAutomatyczneAktualizowanieHistoriiPromocji.Text = "automatyczna aktualizacja historii promocji (OMNIBUS)";
			this.checkBoxAutomatyczneAktualizowanieHistoriiPromocji.UseVisualStyleBackColor = true;
			// 
			// checkBoxDziennaAktualizacjaCen
			// 
			this.checkBoxDziennaAktualizacjaCen.AutoSize = true;
			this.checkBoxDziennaAktualizacjaCen.Location = new System.Drawing.Point(16, 23);
			this.checkBoxDziennaAktualizacjaCen.Name = "checkBoxDziennaAktualizacjaCen";
			this.checkBoxDziennaAktualizacjaCen.Size = new System.Drawing.Size(339, 17);
			this.checkBoxDziennaAktualizacjaCen.TabIndex = 12;
			this.checkBoxDziennaAktualizacjaCen.Text = "Użyj mechanizmu dziennej aktualizacji cen (monitor zmian cen MZ)";
			this.checkBoxDziennaAktualizacjaCen.UseVisualStyleBackColor = true;
			// 
			// checkBoxRaportowanieStatystykCadencier
			// 
			this.checkBoxRaportowanieStatystykCadencier.AutoSize = true;
			this.checkBoxRaportowanieStatystykCadencier.Location = new System.Drawing.Point(16, 139);
			this.checkBoxRaportowanieStatystykCadencier.Name = "checkBoxRaportowanieStatystykCadencier";
			this.checkBoxRaportowanieStatystykCadencier.Size = new System.Drawing.Size(187, 17);
			this.checkBoxRaportowanieStatystykCadencier.TabIndex = 18;
			this.checkBoxRaportowanieStatystykCadencier.Text = "Raportowanie statystyk Cadencier";
			this.checkBoxRaportowanieStatystykCadencier.UseVisualStyleBackColor = true;
			// 
			// checkBoxMZLog
			// 
			this.checkBoxMZLog.AutoSize = true;
			this.checkBoxMZLog.Location = new System.Drawing.Point(30, 69);
			this.checkBoxMZLog.Name = "checkBoxMZLog";
			this.checkBoxMZLog.Size = new System.Drawing.Size(289, 17);
			this.checkBoxMZLog.TabIndex = 14;
			this.checkBoxMZLog.Text = "zapisuj zdarzenia dziennej aktualizacji cen do pliku LOG";
			this.checkBoxMZLog.UseVisualStyleBackColor = true;
			// 
			// checkBoxUseAutoHistoriaDostaw
			// 
			this.checkBoxUseAutoHistoriaDostaw.AutoSize = true;
			this.checkBoxUseAutoHistoriaDostaw.Location = new System.Drawing.Point(16, 108);
			this.checkBoxUseAutoHistoriaDostaw.Name = "checkBoxUseAutoHistoriaDostaw";
			this.checkBoxUseAutoHistoriaDostaw.Size = new System.Drawing.Size(298, 17);
			this.checkBoxUseAutoHistoriaDostaw.TabIndex = 13;
			this.checkBoxUseAutoHistoriaDostaw.Text = "Automatyczne aktualizowanie historii dostaw i cen dostaw";
			this.checkBoxUseAutoHistoriaDostaw.UseVisualStyleBackColor = true;
			// 
			// labelNrStanowiska
			// 
			this.labelNrStanowiska.AutoSize = true;
			this.labelNrStanowiska.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelNrStanowiska.Location = new System.Drawing.Point(122, 15);
			this.labelNrStanowiska.Name = "labelNrStanowiska";
			this.labelNrStanowiska.Size = new System.Drawing.Size(143, 16);
			this.labelNrStanowiska.TabIndex = 1;
			this.labelNrStanowiska.Text = "Nr tego stanowiska:";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(15, 18);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(101, 13);
			this.label29.TabIndex = 0;
			this.label29.Text = "Nr tego stanowiska:";
			// 
			// pictureBoxKeyboard
			// 
			this.pictureBoxKeyboard.Image = global::PriceChecker.Properties.Resources.klawiatura_223_223_223;
			this.pictureBoxKeyboard.Location = new System.Drawing.Point(328, 601);
			this.pictureBoxKeyboard.Name = "pictureBoxKeyboard";
			this.pictureBoxKeyboard.Size = new System.Drawing.Size(48, 28);
			this.pictureBoxKeyboard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxKeyboard.TabIndex = 71;
			this.pictureBoxKeyboard.TabStop = false;
			this.pictureBoxKeyboard.Click += new System.EventHandler(this.pictureBoxKeyboard_Click);
			// 
			// Ustawienia
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(705, 638);
			this.Controls.Add(this.pictureBoxKeyboard);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Ustawienia";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Ustawienia";
			this.Load += new System.EventHandler(this.Ustawienia_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBoxZamawiacz.ResumeLayout(false);
			this.groupBoxZamawiacz.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.groupBox15.ResumeLayout(false);
			this.groupBox15.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			this.tabPage4.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.groupBox12.ResumeLayout(false);
			this.groupBox12.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTowarCC)).EndInit();
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.groupBox14.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFB)).EndInit();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.tabPage6.ResumeLayout(false);
			this.tabPage6.PerformLayout();
			this.tabPage7.ResumeLayout(false);
			this.tabPage7.PerformLayout();
			this.tabPage8.ResumeLayout(false);
			this.tabPage8.PerformLayout();
			this.groupBox16.ResumeLayout(false);
			this.groupBox16.PerformLayout();
			this.groupBox13.ResumeLayout(false);
			this.groupBox13.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxKeyboard)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
