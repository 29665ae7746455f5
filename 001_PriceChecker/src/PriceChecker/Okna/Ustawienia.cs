/*
 * Windows Forms dialog that copies values from the static Parametry settings and from
 * Transmisja.Program into its checkboxes, radio buttons, numeric fields, text boxes and labels
 * when it loads. Ustawienia_Load fills most controls first and attaches the CheckedChanged
 * handlers afterwards, so the initial filling does not run them; it sets the dependent Enabled and
 * Visible states itself instead. After that, the handlers keep dependent controls enabled or
 * visible in step with the options the user toggles. The IM radio pair adds tabPage7 to
 * tabControl1 or removes it at run time. The tabPage8 view is refilled each time that tab is
 * selected. Cancel closes the dialog with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Transmisja;

namespace PriceChecker.Okna
{
	/// <summary>
	/// Summary description for Ustawienia.
	/// </summary>
	public partial class Ustawienia : Form
	{

		public bool TrwaAktualizowanie = false;
		/// <summary>
		/// Read only when Load builds the version label, so the caller must set it before the form
		/// is shown; otherwise the label reports x32.
		/// </summary>
		public bool IsOs64 = false;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox checkBoxUpdate;
		private System.Windows.Forms.GroupBox groupBoxZamawiacz;
		private System.Windows.Forms.Button buttonUstawKatalogZamaiwacza;
		private System.Windows.Forms.Label labelKatalogZamawiacza;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown numericUpDown2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox checkBoxZamawiaczUsuwac;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numericUpDown3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private string NowaWersja="";
		private System.Windows.Forms.ComboBox comboBoxSortColumn;
		private System.Windows.Forms.RadioButton radioButtonSortOrderDesc;
		private System.Windows.Forms.RadioButton radioButtonSortOrderASC;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TabPage tabPage1;
		/// <summary>
		/// Public, unlike the other controls, so code outside the form can reach the tab control
		/// directly; tabPage7 is removed from and re-added to it at run time.
		/// </summary>
		public System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox textBoxKodAktywacyjny;
		private System.Windows.Forms.TextBox textBoxIdentyfikatorKlienta;
		private System.Windows.Forms.TextBox textBoxDaneFirmy;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button buttonEdytujFirme;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label labelInfoWersja;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.CheckBox checkBoxDetencja;
		private System.Windows.Forms.CheckBox checkBoxGazetka;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox checkBoxVirtualKeyboard;
		private System.Windows.Forms.CheckBox checkBoxYellow;
		private System.Windows.Forms.CheckBox checkBoxOrange;
		private System.Windows.Forms.CheckBox checkBoxNowosci;
		private System.Windows.Forms.PictureBox pictureBoxKeyboard;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button buttonUstawKatalogFloorPlan2;
		private System.Windows.Forms.Label labelKatalogFloorPlan2;
		private System.Windows.Forms.Button buttonSzczegolyBazyDanych;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.CheckBox checkBoxStratyGenerujEan;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Button buttonUstawKatalogZamaiwacza2;
		private System.Windows.Forms.Label labelKatalogZamawiacza2;
		private System.Windows.Forms.CheckBox checkBoxZamawiaczKopiujEanDoSchowka;
		private System.Windows.Forms.CheckBox checkBoxProponujKompaktowanie;
		private System.Windows.Forms.Label labelWersja;
		private System.Windows.Forms.LinkLabel linkLabel6;
		private System.Windows.Forms.RichTextBox richTextBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.CheckBox checkBoxZamowieniaLeft;
		private System.Windows.Forms.CheckBox checkBoxZamowieniaEanShow;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radioButton_zam_ean_right;
		private System.Windows.Forms.RadioButton radioButton_zam_ean_left;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.CheckBox checkBoxZamownieniaRoznicaShow;
		private System.Windows.Forms.CheckBox checkBoxZamowieniaInwShow;
		private System.Windows.Forms.CheckBox checkBoxZamowieniaStanShow;
		private System.Windows.Forms.CheckBox checkBoxZamownieniaRotacjaShow;
		private System.Windows.Forms.CheckBox checkBoxZamowieniaSztColiShow;
		private System.Windows.Forms.CheckBox checkBoxZamowieniaGenerujEan;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.RadioButton radioButton_zam_ean_cross;
		private System.Windows.Forms.CheckBox checkBoxZamowieniaIloscJakoKod;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.CheckBox checkBoxOstrzegajZmienioneDokumenty;
		private System.Windows.Forms.Button buttonRDP;
		private System.Windows.Forms.CheckBox checkBoxUseSkin;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label labelZarejestrowanoSP;
		private System.Windows.Forms.Button buttonRejestrujSP;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.RadioButton radioButtonTryb03;
		private System.Windows.Forms.RadioButton radioButtonTryb02;
		private System.Windows.Forms.RadioButton radioButtonTryb01;
		private System.Windows.Forms.CheckBox checkBoxMeaShowGraph;
		private System.Windows.Forms.PictureBox pictureBoxFB;
		private System.Windows.Forms.CheckBox checkBoxProponujKopie;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.CheckBox checkBoxShowColumnIDS;
		private System.Windows.Forms.CheckBox checkBoxStratyIleColis;
		private System.Windows.Forms.Button buttonAlternativeLicenceCode2;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private System.Windows.Forms.CheckBox checkBoxStratyStawkaVat;
		private System.Windows.Forms.Button buttonAlternativeLicenceCode3;
		private System.Windows.Forms.CheckBox checkBoxNowaNizszaCena;
		private System.Windows.Forms.CheckBox checkBoxMiniCenka;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Button buttonUstawMerEksportPath;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label labelMerEksportPath;
		private System.Windows.Forms.TextBox textBoxMeaUser;
		private System.Windows.Forms.TextBox textBoxMeaSerwer;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox textBoxMerSRName;
		private System.Windows.Forms.CheckBox checkBoxUpdateViaUpdater;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.LinkLabel linkLabelTestSciezki;
		private System.Windows.Forms.LinkLabel linkLabelUstawieniaFTP;
		private System.Windows.Forms.LinkLabel linkLabelCopyIDToClipboard;
		private System.Windows.Forms.CheckBox checkBoxCieszyCenka;
		private System.Windows.Forms.LinkLabel linkLabelCreateDirs;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Button buttonAlternativeLicenceCode4;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.LinkLabel linkLabelCopyEmailToClipboard;
		private System.Windows.Forms.LinkLabel linkLabelPrinterSettings;
		private System.Windows.Forms.CheckBox checkBoxDziennaAktualizacjaCen;
		private System.Windows.Forms.CheckBox checkBoxWarunki;
		private System.Windows.Forms.LinkLabel linkLabelWarunki;
		private System.Windows.Forms.CheckBox checkBoxOkresyTygodniowePokazPuste;
		private System.Windows.Forms.CheckBox checkBoxPokazZapas;
		private System.Windows.Forms.CheckBox checkBoxUseAutoHistoriaDostaw;
		private System.Windows.Forms.CheckBox checkBoxMZLog;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.GroupBox groupBox14;
		private System.Windows.Forms.CheckBox checkBoxStacjaPaliw;
		private System.Windows.Forms.CheckBox checkBoxAskUserEveryExport;
		private System.Windows.Forms.RadioButton radioButtonShowCCIcon;
		private System.Windows.Forms.RadioButton radioButtonShowCCBackground;
		private System.Windows.Forms.PictureBox pictureBoxTowarCC;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.LinkLabel linkLabelNaprawInstalacje;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.LinkLabel linkLabelDataBaseInfo;
		private System.Windows.Forms.CheckBox checkBoxAlertNieaktualneDane;
		private System.Windows.Forms.LinkLabel linkLabelDatabaseCheckIntegrity;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.RadioButton radioButtonIM02;
		private System.Windows.Forms.RadioButton radioButtonIM01;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.GroupBox groupBox15;
		private System.Windows.Forms.TextBox textBoxNrPDV;
		/// <summary>
		/// Filled from Parametry.APISPDV during Load and shown in textBoxNrPDV; stays empty if
		/// reading that property throws.
		/// </summary>
		private string pdv = "";
		/// <summary>
		/// Holds the APISPDV value as it was read at load time, kept apart from pdv; also stays
		/// empty if the read throws.
		/// </summary>
		private string pdv_org = "";
		private Label label26;
		private Label labelchIntegrityProgress;
		private CheckBox checkBoxZamowieniaEanImgShow;
		private LinkLabel linkLabelApiSettings;
		private LinkLabel linkLabelSendLogFTP;
		private TabPage tabPage7;
		private CheckBox checkBoxBricoNieWysylacCenyDoKolektora;
		private LinkLabel linkLabelAnyDesk;
		private LinkLabel linkLabelSqlView;
		private CheckBox checkBoxPokazDostaweWOkresachDziennych;
		private string PobieranaWersjaAndroid = "";
		private RadioButton radioButtonTryb04;
		private PictureBox pictureBox6;
		private PictureBox pictureBox5;
		private CheckBox checkBoxShowMarzazDodatkowych;
		private LinkLabel linkLabelResetOkresy;
		private PictureBox pictureBox7;
		private Label label28;
		private Label label27;
		private LinkLabel linkLabelStatystykaCadencier;
		private CheckBox checkBoxRaportowanieStatystykCadencier;
		private CheckBox checkBoxRepozytoriumOnline;
		private Label labelOptymalizacja;
		private LinkLabel linkLabelOptymalizacja;
		private LinkLabel linkLabelInstallApplication;
		private Panel panel1;
		private CheckBox checkBoxGazetkaSzczyt;
		private LinkLabel linkLabelDuplikatyEAN;
		private CheckBox checkBoxTowaryEdytorWizualny;
		private LinkLabel linkLabelWyzerujStanyMagazynowe;
		private LinkLabel linkLabelSystemPrinterSettings;
		private TabPage tabPage8;
		private Label labelNrStanowiska;
		private Label label29;
		private RadioButton radioButtonSTx;
		private RadioButton radioButtonST3;
		private RadioButton radioButtonST2;
		private RadioButton radioButtonST1;
		private RadioButton radioButtonST0;
		private GroupBox groupBox16;
		private CheckBox checkBoxAutomatyczneAktualizowanieHistoriiPromocji;
		private Label label30;
		private Button buttonAlternativeLicenceCode5;
		private RadioButton radioButtonST4;
		private Label label31;
		private LinkLabel linkLabelGetActiveCode;
		private CheckBox checkBoxPokazKomunikatBrakiCadencier;
		private CheckBox checkBoxRepozytorium7z;
		private LinkLabel linkLabelGetActivationCodeAndroid;
		private LinkLabel linkLabelGetActivationCodeWinCE;
		private CheckBox checkBoxShowOkresyFileDetails;
		private CheckBox checkBoxMEAShowItemHistory;



		/// <summary>
		/// Builds the designer controls, then hides the progress bar and its two labels, whatever
		/// the designer set for them, so the form always opens without them.
		/// </summary>
		public Ustawienia()
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			label24.Visible = label25.Visible = progressBar1.Visible = false;

		}


		/// <summary>
		/// Runs once when the form is first shown; it copies settings into controls and decides
		/// which tabs and options exist for the current mode.
		/// </summary>
		private void Ustawienia_Load(object sender, EventArgs e)
		{
			// Starts with panel1 hidden and the optimisation label empty but visible, so it takes
			// up its place and shows nothing until text is written into it.
			panel1.Visible = false;
			labelOptymalizacja.Text = "";
			labelOptymalizacja.Visible = true;

			linkLabelStatystykaCadencier.Visible = Transmisja.Program.JestPlanogramSklepu;
			labelchIntegrityProgress.Text = "";
			// The skin is applied before the colour assignments below, so the black text and
			// transparent label background set next are the values left in place.
			if (Parametry.UseSkin)
			{
				Common common = new Common();
				common.UstawSkin(this, Parametry.UseSkin);
			}

			checkBoxOrange.ForeColor = checkBoxYellow.ForeColor = checkBoxNowosci.ForeColor = Color.Black;
			labelInfoWersja.BackColor = Color.Transparent;

			// When WersjaProgramuCurrent is above 10180423 the three coloured checkboxes are
			// hidden; their Checked values are still loaded further down.
			if (Transmisja.Program.WersjaProgramuCurrent > 10180423)
			{
				checkBoxOrange.Visible = checkBoxYellow.Visible = checkBoxNowosci.Visible = false;
			}

			checkBoxUseAutoHistoriaDostaw.Checked = Parametry.UseAutoHistoriaDostaw;

			checkBoxUpdateViaUpdater.Checked = Parametry.UpdateViaUpdater;

			checkBoxOrange.BackColor = Color.Orange;
			checkBoxYellow.BackColor = Color.Yellow;
			checkBoxNowosci.BackColor = Color.LightSkyBlue;
			checkBoxMiniCenka.Checked = Parametry.ShowMiniCenka;
			checkBoxNowaNizszaCena.Checked = Parametry.ShowNowaNizszaCena;
            checkBoxCieszyCenka.Checked = Parametry.ShowCieszyCenka;
            // The two display-method radios follow the checkbox; the handler is attached only
            // after the checkbox has its value, so the Enabled state is set here directly.
            radioButtonShowCCBackground.Enabled = radioButtonShowCCIcon.Enabled = Parametry.ShowCieszyCenka;
            checkBoxCieszyCenka.CheckedChanged += new EventHandler(checkBoxCieszyCenka_CheckedChanged);
            // Only the exact value "I" selects the icon; any other value, including an empty
            // string, falls back to the background option.
            if (Parametry.ShowCieszyCenkaMethod == "I")
            {
                radioButtonShowCCBackground.Checked = false;
                radioButtonShowCCIcon.Checked = true;
            }
            else
            {
                radioButtonShowCCBackground.Checked = true;
                radioButtonShowCCIcon.Checked = false;
            }

			this.UseWaitCursor = false;

			// IntPtr.Size is the pointer width of the running process in bytes, so x is 32 or 64
			// (for example 8 bytes gives 64). This is independent of IsOs64, which describes the
			// operating system; a 32-bit process on a 64-bit OS shows "x32" here and "x64" after
			// OS.
			int x = IntPtr.Size * 8;

            labelWersja.Text = "E-MEA x" + x.ToString() + ": " + Application.ProductVersion + "  OS: " + new Common().WindowsVer() + " x" + (IsOs64 ? "64" : "32");


			// NumericUpDown.Value throws ArgumentOutOfRangeException when the stored number is
			// outside the control's Minimum to Maximum range, so the setting must fit the designer
			// limits; the same applies to the two retention values below.
			numericUpDown1.Value = (decimal)Parametry.PrzechowujDokumentyDni;
			// The two radios both mirror the single UsuwacPrzeterminowane flag: false checks
			// radioButton1, true checks radioButton2.
			radioButton1.Checked = !Parametry.UsuwacPrzeterminowane;
			radioButton2.Checked = Parametry.UsuwacPrzeterminowane;
			checkBoxUpdate.Checked = Parametry.CheckUpdate;

			checkBoxUseSkin.Checked = Parametry.UseSkin;

			labelKatalogZamawiacza.Text = Parametry.ZamawiaczDirectory;
			labelKatalogZamawiacza2.Text = Parametry.ZamawiaczDirectory2;
			checkBoxZamawiaczUsuwac.Checked = Parametry.ZamawiaczUsuwacPrzetworzone;
			numericUpDown2.Value = (decimal)Parametry.ZamawiaczPrzechowujDokumentyDni;
			numericUpDown3.Value = (decimal)Parametry.ZamawiaczPrzechowujOkresyDni;
			checkBoxShowOkresyFileDetails.Checked = Parametry.ShowOkresyFileDetails;



            // The IM pair mirrors Parametry.Brico. Its handler is attached only afterwards, so the
            // tabPage7 and visibility work it would do is done explicitly further down.
            radioButtonIM01.Checked = !Parametry.Brico;
            radioButtonIM02.Checked = Parametry.Brico;

            // Both radios share one handler, so a switch raises it for the radio being checked and
            // for the one being cleared; the handler only reads the current states and guards its
            // tab add and remove, so running twice is harmless.
            this.radioButtonIM01.CheckedChanged += new System.EventHandler(this.radioButtonIM01_CheckedChanged);
            this.radioButtonIM02.CheckedChanged += new System.EventHandler(this.radioButtonIM01_CheckedChanged);


            checkBoxDetencja.Checked = Parametry.ShowDetencja;
			checkBoxGazetka.Checked = Parametry.LoadGazetka;
			checkBoxGazetkaSzczyt.Checked = Parametry.LoadSzczyty;
			checkBoxVirtualKeyboard.Checked = Parametry.VirtualKeyboardIcon;
			pictureBoxKeyboard.Visible = Parametry.VirtualKeyboardIcon;
			checkBoxProponujKompaktowanie.Checked = Parametry.ProponujKompaktowanie;
			checkBoxProponujKopie.Checked = Parametry.ProponujKopieZapasowa;
			checkBoxShowColumnIDS.Checked = Parametry.ShowColumnIDS;
      checkBoxShowMarzazDodatkowych.Checked = Parametry.ShowMarzazDodatkowych;

			checkBoxYellow.Checked = Parametry.ShowYellow;
			checkBoxOrange.Checked = Parametry.ShowOrange;
			checkBoxNowosci.Checked = Parametry.ShowNowosci;

			// Each transmission mode checks its own radio. If TrybTransmisji matches none of the
			// four values, no radio is checked here and the designer default remains.
			if (Parametry.TrybTransmisji == enumTrybTransmisji.ActiveSync)
			{
				radioButtonTryb01.Checked = true;
			}

			if (Parametry.TrybTransmisji == enumTrybTransmisji.Pendrive)
			{
				radioButtonTryb02.Checked = true;
			}

			if (Parametry.TrybTransmisji == enumTrybTransmisji.Pytaj)
			{
				radioButtonTryb03.Checked = true;
			}

			if (Parametry.TrybTransmisji == enumTrybTransmisji.Android)
			{
				radioButtonTryb04.Checked = true;
			}

			checkBoxPokazZapas.Checked = Parametry.PokazZapas;

			checkBoxMZLog.Checked = Parametry.MZLog;

			// MZLog is usable only while daily price updating is on; the handler attached next
			// keeps this in step when the box changes.
			checkBoxMZLog.Enabled = Parametry.DziennaAktualizacjaCen;

			checkBoxDziennaAktualizacjaCen.CheckedChanged += new EventHandler(checkBoxDziennaAktualizacjaCen_CheckedChanged);

			checkBoxStacjaPaliw.Checked = Parametry.StacjaPaliw;

            // The statistics checkbox exists only outside Brico mode;
            // radioButtonIM01_CheckedChanged later toggles the same visibility when the mode is
            // switched.
            checkBoxRaportowanieStatystykCadencier.Visible = !Parametry.Brico;
			checkBoxRaportowanieStatystykCadencier.Checked = Parametry.SendCadStats;
			checkBoxAlertNieaktualneDane.Checked = Parametry.AlertNieaktualnosciWyswietl;

			checkBoxRepozytoriumOnline.Checked = Parametry.RepozytoriumOnline;

			checkBoxRepozytorium7z.Checked = Parametry.Repozytorium7zip;
			// The 7z option only makes sense with the online repository, so it is enabled from
			// that checkbox now and by the handler attached just below.
			checkBoxRepozytorium7z.Enabled = checkBoxRepozytoriumOnline.Checked;

			checkBoxRepozytoriumOnline.CheckedChanged += new EventHandler(CheckBoxRepozytoriumOnline_CheckedChanged);

			checkBoxTowaryEdytorWizualny.Checked = Parametry.ListaTowarowZeZdjeciami;

			checkBoxMEAShowItemHistory.Checked = Parametry.MEAShowItemHistory;
			


			// If reading APISPDV throws, the exception is swallowed and both pdv and pdv_org keep
			// their empty initial values, so the text box below shows nothing.
			try
			{
				pdv = Parametry.APISPDV;
				pdv_org = pdv;
			}
			catch
			{
			}

			textBoxNrPDV.Text = pdv;
			textBoxDaneFirmy.Text = Parametry.FirmaNazwa;
			textBoxIdentyfikatorKlienta.Text = Transmisja.Program.FirmaIdentyfikator;
			textBoxKodAktywacyjny.Text = Parametry.ZamawiaczKod;
			checkBoxStratyGenerujEan.Checked = Parametry.StratyGenerujEAN;
			checkBoxStratyIleColis.Checked = Parametry.StratyIleColis;
			checkBoxStratyStawkaVat.Checked = Parametry.StratyStawkaVAT;

			


			// Demo state shows red text and leaves linkLabel1 visible. The registered state hides
			// that link, re-skins the info label with the current skin choice and locks the client
			// identifier against editing.
			if (Transmisja.Program.DemoZamawiacz)
			{
				labelInfoWersja.Text = "Wersja demonstracyjna modułu Zamawiacz + MEA";
				labelInfoWersja.ForeColor = Color.Red;
			}
			else
			{
				linkLabel1.Visible = false;
				labelInfoWersja.Text = "Zarejestrowana wersja modułu Zamawiacz + MEA";
				var c = new Common();
				c.UstawSkin(labelInfoWersja, checkBoxUseSkin.Checked);
				labelInfoWersja.BackColor = Color.Transparent; // nie wiem dlaczego nie działa powyżej
				labelInfoWersja.ForeColor = Color.Black;
				textBoxIdentyfikatorKlienta.Enabled = false;

			}

			labelKatalogFloorPlan2.Text = Parametry.FloorPlanDirectory2;
			checkBoxZamawiaczKopiujEanDoSchowka.Checked = Parametry.FloorPlanKopiujDoSchowka;


			checkBoxMeaShowGraph.Checked = Parametry.MeaShowGraph;
			checkBoxOstrzegajZmienioneDokumenty.Checked = Parametry.OstrzegajZmienioneZamowienia;

			checkBoxZamowieniaLeft.Checked = Parametry.ZamowienieEanLeft;
			checkBoxZamowieniaEanShow.Checked = Parametry.ZamowienieEanShow;

			// ZamowieniaIleColiPolozenie maps 0 to left, 1 to right and 2 to cross; any other
			// value leaves all three unchecked.
			radioButton_zam_ean_left.Checked = Parametry.ZamowieniaIleColiPolozenie == 0;
			radioButton_zam_ean_right.Checked = Parametry.ZamowieniaIleColiPolozenie == 1;
			radioButton_zam_ean_cross.Checked = Parametry.ZamowieniaIleColiPolozenie == 2;

			checkBoxZamowieniaStanShow.Checked = Parametry.ZamowieniaStanShow;
			checkBoxZamownieniaRotacjaShow.Checked = Parametry.ZamowieniaRotacjaShow;
			checkBoxZamownieniaRoznicaShow.Checked = Parametry.ZamowieniaRoznicaShow;
			checkBoxZamowieniaInwShow.Checked = Parametry.ZamowieniaStanInwShow;
			checkBoxZamowieniaSztColiShow.Checked = Parametry.ZamowieniaSztColiShow;
			checkBoxZamowieniaGenerujEan.Checked = Parametry.ZamowieniaGenerujEAN;
			checkBoxZamowieniaIloscJakoKod.Checked = Parametry.ZamowienaIloscJakoKod;
			checkBoxZamowieniaEanImgShow.Checked = Parametry.ZamowienieEanImgShow;


			checkBoxPokazDostaweWOkresachDziennych.Checked = Parametry.OkresySprzedazyPokazOstatniaDostawe;

			buttonRejestrujSP.Visible = false;

			textBoxMerSRName.Text = Parametry.MerSRName;
			textBoxMeaSerwer.Text = Parametry.MerServerName;
			textBoxMeaUser.Text = Parametry.MerUserName;
			checkBoxAskUserEveryExport.Checked = Parametry.MerAskuserEveryExport;

			// The DziennaAktualizacjaCen handler is already attached at this point, so if this
			// assignment changes the box from its designer state the handler runs and sets both
			// dependent controls; the next line sets the promotion-history box explicitly either
			// way.
			checkBoxDziennaAktualizacjaCen.Checked = Parametry.DziennaAktualizacjaCen;

			checkBoxAutomatyczneAktualizowanieHistoriiPromocji.Enabled = checkBoxDziennaAktualizacjaCen.Checked;

			checkBoxOkresyTygodniowePokazPuste.Checked = Parametry.OkresyTygodniowePokazujPusteTygodnie;

			checkBoxAutomatyczneAktualizowanieHistoriiPromocji.Checked = Parametry.AutomatyczneAktualizowanieHistoriiPromocji;

			// The skin handler is attached only after the checkbox was filled earlier, so loading
			// the setting does not re-skin the form a second time.
			checkBoxUseSkin.CheckedChanged += new EventHandler(checkBoxUseSkin_CheckedChanged);

			// The image option is shown only in Brico mode, the same rule the IM radio handler
			// applies later.
			checkBoxZamowieniaEanImgShow.Visible = Parametry.Brico;

			// In Brico mode tabPage7 stays and its control is filled; otherwise the tab is
			// removed, and radioButtonIM01_CheckedChanged can add it back later.
			if (Parametry.Brico)
			{
				UstawParametryKartBrico();
			}
			else
			{
				this.tabControl1.TabPages.Remove(this.tabPage7);
			}

			// Attached at load, so the tabPage8 contents are built only when the user selects that
			// tab, and are rebuilt on every visit.
			this.tabControl1.SelectedIndexChanged += TabControl1_SelectedIndexChanged;

			if (!Transmisja.Program.DemoZamawiacz)
			{
				linkLabelGetActiveCode.Visible = false;
			}

			this.checkBoxPokazKomunikatBrakiCadencier.Visible = !Parametry.Brico;
			this.checkBoxPokazKomunikatBrakiCadencier.Checked = Parametry.PokazKomunikatBrakiCadencier;
		}

		/// <summary>
		/// Keeps the 7z option enabled only while the online repository option is checked.
		/// </summary>
		private void CheckBoxRepozytoriumOnline_CheckedChanged(object sender, EventArgs e)
		{
			checkBoxRepozytorium7z.Enabled = checkBoxRepozytoriumOnline.Checked;
		}

		/// <summary>
		/// Only the switch to tabPage8 triggers a refresh; selecting any other tab does nothing
		/// here.
		/// </summary>
		private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabControl1.SelectedTab == tabPage8)
			{
				UstawWidokAutomatyzacji();
			}
		}

		/// <summary>
		/// Fills the station view. Common.CheckInstance gives a number, and -1 is shown as "STx";
		/// any other value is shown as "ST" plus the number, for example 2 gives "ST2". Radios ST0
		/// to ST4 are shown only when the matching ZamawiaczKod to ZamawiaczKod5 is non-empty,
		/// while STx is always shown.
		/// </summary>
		private void UstawWidokAutomatyzacji()
		{
			var nr = new Common().CheckInstance();
			labelNrStanowiska.Text = nr == -1 ? "STx" : "ST" + nr.ToString();
			radioButtonST0.Visible = Parametry.ZamawiaczKod != "";
			radioButtonST1.Visible = Parametry.ZamawiaczKod2 != "";
			radioButtonST2.Visible = Parametry.ZamawiaczKod3 != "";
			radioButtonST3.Visible = Parametry.ZamawiaczKod4 != "";
			radioButtonST4.Visible = Parametry.ZamawiaczKod5 != "";
			radioButtonSTx.Visible = true;

			// AutomatyzacjaNrStacji 0 to 4 checks the matching radio only if that station's code
			// is set, and -1 checks STx. Any other value, or a station whose code is empty, leaves
			// the earlier selection unchanged.
			if (Parametry.ZamawiaczKod != "" && Parametry.AutomatyzacjaNrStacji == 0) radioButtonST0.Checked = true;
			if (Parametry.ZamawiaczKod2 != "" && Parametry.AutomatyzacjaNrStacji == 1) radioButtonST1.Checked = true;
			if (Parametry.ZamawiaczKod3 != "" && Parametry.AutomatyzacjaNrStacji == 2) radioButtonST2.Checked = true;
			if (Parametry.ZamawiaczKod4 != "" && Parametry.AutomatyzacjaNrStacji == 3) radioButtonST3.Checked = true;
			if (Parametry.ZamawiaczKod5 != "" && Parametry.AutomatyzacjaNrStacji == 4) radioButtonST4.Checked = true;
			if (Parametry.AutomatyzacjaNrStacji == -1) radioButtonSTx.Checked = true;
		}

		/// <summary>
		/// Fills the tabPage7 control only while that page is in the tab control; callers add the
		/// page first, as the IM handler does, so the value gets loaded.
		/// </summary>
		private void UstawParametryKartBrico()
		{
			if (this.tabControl1.TabPages.IndexOf(this.tabPage7) != -1)
			{
				this.checkBoxBricoNieWysylacCenyDoKolektora.Checked = Parametry.BricoNieWysylacCenDoKolektora;
			}
		}

		/// <summary>
		/// IM01 checked removes tabPage7, if present, and shows the two cadencier checkboxes.
		/// Otherwise tabPage7 is appended at the end of the tab list, if absent, refilled from
		/// Parametry, and the checkboxes are hidden. The image option visibility follows IM02 in
		/// both cases.
		/// </summary>
		private void radioButtonIM01_CheckedChanged(object sender, EventArgs e)
		{
            checkBoxZamowieniaEanImgShow.Visible = radioButtonIM02.Checked;
            if (radioButtonIM01.Checked)
			{
                if (this.tabControl1.TabPages.IndexOf(this.tabPage7) != -1)
                {
                    this.tabControl1.TabPages.Remove(this.tabPage7);
                }
				this.checkBoxRaportowanieStatystykCadencier.Visible = true;
				this.checkBoxPokazKomunikatBrakiCadencier.Visible = true;
			}
            else
            {
                // The IndexOf guard stops the page being added twice when the shared handler runs
                // for both radios. TabPages.Add appends, so a re-added page appears after all
                // other tabs, not at its designer position.
                if (this.tabControl1.TabPages.IndexOf(this.tabPage7) == -1)
                {
                    this.tabControl1.TabPages.Add(this.tabPage7);
                    this.tabPage7.Show();
                    this.UstawParametryKartBrico();

                }
                checkBoxRaportowanieStatystykCadencier.Visible = false;
                this.checkBoxPokazKomunikatBrakiCadencier.Visible = false;
            }
		}

		/// <summary>
		/// Enables both display-method radios only while CieszyCenka is checked.
		/// </summary>
		private void checkBoxCieszyCenka_CheckedChanged(object sender, EventArgs e)
		{
			this.radioButtonShowCCBackground.Enabled = this.radioButtonShowCCIcon.Enabled = this.checkBoxCieszyCenka.Checked;
		}

		/// <summary>
		/// Both the MZLog and the promotion-history options depend on daily price updating and
		/// follow its checkbox together.
		/// </summary>
		private void checkBoxDziennaAktualizacjaCen_CheckedChanged(object sender, EventArgs e)
		{
			this.checkBoxMZLog.Enabled = checkBoxDziennaAktualizacjaCen.Checked;
			this.checkBoxAutomatyczneAktualizowanieHistoriiPromocji.Enabled = checkBoxDziennaAktualizacjaCen.Checked;
		}

		/// <summary>
		/// Re-applies the skin to the whole form with the new checkbox value on every toggle, so
		/// the change is visible before the dialog closes.
		/// </summary>
		private void checkBoxUseSkin_CheckedChanged(object sender, EventArgs e)
		{
			var c = new Common();
			c.UstawSkin(this, checkBoxUseSkin.Checked);
		}

		/// <summary>
		/// Sets DialogResult to Cancel and then closes, so a caller using ShowDialog receives
		/// Cancel from this button.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
	}
}
