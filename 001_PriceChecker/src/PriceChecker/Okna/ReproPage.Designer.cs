namespace PriceChecker.Okna;

public partial class ReproPage
{
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReproPage));
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
        textBox1 = new System.Windows.Forms.TextBox();
        button_search = new System.Windows.Forms.Button();
        button_exit = new System.Windows.Forms.Button();
        labelInfo = new System.Windows.Forms.Label();
        buttonNext = new System.Windows.Forms.Button();
        buttonPrev = new System.Windows.Forms.Button();
        panel1 = new System.Windows.Forms.Panel();
        labelZamSzczeg = new System.Windows.Forms.Label();
        pictureBoxHistoriaZamowien = new System.Windows.Forms.PictureBox();
        buttonDodaj = new System.Windows.Forms.Button();
        label_promocyjne = new System.Windows.Forms.Label();
        pictureBoxOK = new System.Windows.Forms.PictureBox();
        labelDodatkowe = new System.Windows.Forms.Label();
        label2 = new System.Windows.Forms.Label();
        labelITM = new System.Windows.Forms.Label();
        labelDetencja = new System.Windows.Forms.Label();
        labelOkresy = new System.Windows.Forms.Label();
        label3 = new System.Windows.Forms.Label();
        dataGridView1 = new System.Windows.Forms.DataGridView();
        checkBox1 = new System.Windows.Forms.CheckBox();
        splitContainer1 = new System.Windows.Forms.SplitContainer();
        labelSumaCOLI = new System.Windows.Forms.Label();
        linkLabelZnettoAKartoteka = new System.Windows.Forms.LinkLabel();
        linkLabelSortZapas = new System.Windows.Forms.LinkLabel();
        buttonFiltrKolor = new System.Windows.Forms.Button();
        panelFiltr = new System.Windows.Forms.Panel();
        linkLabel4 = new System.Windows.Forms.LinkLabel();
        numericUpDownQtyWarehouse = new System.Windows.Forms.NumericUpDown();
        comboBoxFQtyWarehouse = new System.Windows.Forms.ComboBox();
        label17 = new System.Windows.Forms.Label();
        linkLabel3 = new System.Windows.Forms.LinkLabel();
        linkLabel2 = new System.Windows.Forms.LinkLabel();
        linkLabel1 = new System.Windows.Forms.LinkLabel();
        comboBoxFTypObliczen = new System.Windows.Forms.ComboBox();
        label12 = new System.Windows.Forms.Label();
        numericUpDownRotacja = new System.Windows.Forms.NumericUpDown();
        comboBoxFRotacja = new System.Windows.Forms.ComboBox();
        label11 = new System.Windows.Forms.Label();
        comboBoxFQty = new System.Windows.Forms.ComboBox();
        numericUpDownQty = new System.Windows.Forms.NumericUpDown();
        label7 = new System.Windows.Forms.Label();
        textBoxn3 = new System.Windows.Forms.TextBox();
        textBoxn2 = new System.Windows.Forms.TextBox();
        textBoxn1 = new System.Windows.Forms.TextBox();
        label15 = new System.Windows.Forms.Label();
        linkLabelTypPrognoz = new System.Windows.Forms.LinkLabel();
        label16 = new System.Windows.Forms.Label();
        linkLabelSortIle = new System.Windows.Forms.LinkLabel();
        linkLabelSortPotrzeba = new System.Windows.Forms.LinkLabel();
        linkLabelSortStan = new System.Windows.Forms.LinkLabel();
        linkLabelSortEAN = new System.Windows.Forms.LinkLabel();
        linkLabelSortNazwa = new System.Windows.Forms.LinkLabel();
        label10 = new System.Windows.Forms.Label();
        label22 = new System.Windows.Forms.Label();
        labelPozycjeCount = new System.Windows.Forms.Label();
        labelWartoscPDF = new System.Windows.Forms.Label();
        label14 = new System.Windows.Forms.Label();
        label9 = new System.Windows.Forms.Label();
        label8 = new System.Windows.Forms.Label();
        label5 = new System.Windows.Forms.Label();
        label4 = new System.Windows.Forms.Label();
        labelOdDo = new System.Windows.Forms.Label();
        button1 = new System.Windows.Forms.Button();
        buttonSaveToFile = new System.Windows.Forms.Button();
        buttonPrint = new System.Windows.Forms.Button();
        buttonPrint2 = new System.Windows.Forms.Button();
        pictureBoxKeyboard = new System.Windows.Forms.PictureBox();
        labelNazwa = new System.Windows.Forms.Label();
        dataGridView2 = new System.Windows.Forms.DataGridView();
        label1 = new System.Windows.Forms.Label();
        labelHistoryCounter = new System.Windows.Forms.Label();
        buttonNextPromo = new System.Windows.Forms.Button();
        buttonPrevPromo = new System.Windows.Forms.Button();
        labelFaceInfo = new System.Windows.Forms.Label();
        labelPrio = new System.Windows.Forms.Label();
        panel2 = new System.Windows.Forms.Panel();
        buttonPageRight = new System.Windows.Forms.Button();
        buttonPageLeft = new System.Windows.Forms.Button();
        label6 = new System.Windows.Forms.Label();
        label_page = new System.Windows.Forms.Label();
        toolTip1 = new System.Windows.Forms.ToolTip(components);
        buttonLornetka = new System.Windows.Forms.Button();
        buttonSzybkiSkan = new System.Windows.Forms.Button();
        checkBoxShowIDS = new System.Windows.Forms.CheckBox();
        linkLabelRaportReapproWMEA = new System.Windows.Forms.LinkLabel();
        buttonNotatki = new System.Windows.Forms.Button();
        pictureBoxTowarCadencier = new System.Windows.Forms.PictureBox();
        pictureBoxTowarTop = new System.Windows.Forms.PictureBox();
        pictureBoxTowarCC = new System.Windows.Forms.PictureBox();
        pictureBoxWydrukPolki = new System.Windows.Forms.PictureBox();
        pictureBoxFoto = new System.Windows.Forms.PictureBox();
        buttonKopiujDoSchowka = new System.Windows.Forms.Button();
        labelLikwidacje = new System.Windows.Forms.Label();
        pictureBoxTowarN = new System.Windows.Forms.PictureBox();
        buttonGenerujZamowienie = new System.Windows.Forms.Button();
        pictureBoxTowarNWK = new System.Windows.Forms.PictureBox();
        label25 = new System.Windows.Forms.Label();
        labelDLV = new System.Windows.Forms.Label();
        linkLabelZmienDoddatkowe = new System.Windows.Forms.LinkLabel();
        buttonZerujIlosciAll = new System.Windows.Forms.Button();
        toolTip2 = new System.Windows.Forms.ToolTip(components);
        linkLabelKopiujEan = new System.Windows.Forms.LinkLabel();
        linkLabelKopiujITM8 = new System.Windows.Forms.LinkLabel();
        statusStrip1 = new System.Windows.Forms.StatusStrip();
        toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
        toolStripDropDownButtonOkresSprzedazy = new System.Windows.Forms.ToolStripDropDownButton();
        t1 = new System.Windows.Forms.ToolStripMenuItem();
        t2 = new System.Windows.Forms.ToolStripMenuItem();
        t3 = new System.Windows.Forms.ToolStripMenuItem();
        t6 = new System.Windows.Forms.ToolStripMenuItem();
        t9 = new System.Windows.Forms.ToolStripMenuItem();
        t12 = new System.Windows.Forms.ToolStripMenuItem();
        t24 = new System.Windows.Forms.ToolStripMenuItem();
        t36 = new System.Windows.Forms.ToolStripMenuItem();
        t0 = new System.Windows.Forms.ToolStripMenuItem();
        t1000 = new System.Windows.Forms.ToolStripMenuItem();
        toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
        toolStripDropDownButtonOkresyWidok = new System.Windows.Forms.ToolStripDropDownButton();
        tygodniowyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        miesiecznyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        checkBoxAutoUkrywanie = new System.Windows.Forms.CheckBox();
        checkBoxShowMinMaxPrice = new System.Windows.Forms.CheckBox();
        panelFiltrKolor = new System.Windows.Forms.Panel();
        checkBoxKolorInvert = new System.Windows.Forms.CheckBox();
        label19 = new System.Windows.Forms.Label();
        label18 = new System.Windows.Forms.Label();
        buttonCancelKolor = new System.Windows.Forms.Button();
        buttonOKKolor = new System.Windows.Forms.Button();
        checkBoxKolorGreen = new System.Windows.Forms.CheckBox();
        checkBoxKolorRed = new System.Windows.Forms.CheckBox();
        checkBoxKolorBlack = new System.Windows.Forms.CheckBox();
        checkBoxKolorBlue = new System.Windows.Forms.CheckBox();
        linkLabelMultikody = new System.Windows.Forms.LinkLabel();
        panelPromo = new System.Windows.Forms.Panel();
        labelProm = new System.Windows.Forms.Label();
        labelProm2 = new System.Windows.Forms.Label();
        labelPromData = new System.Windows.Forms.Label();
        labelPtaszekIlosc = new System.Windows.Forms.Label();
        linkLabelOdkryj = new System.Windows.Forms.LinkLabel();
        linkLabelPrzedruk = new System.Windows.Forms.LinkLabel();
        linkLabelCenyZakupu = new System.Windows.Forms.LinkLabel();
        checkBoxOknoDostawNaWIerzchu = new System.Windows.Forms.CheckBox();
        panel3 = new System.Windows.Forms.Panel();
        panelCadDed = new System.Windows.Forms.Panel();
        labelCadDed = new System.Windows.Forms.Label();
        label30dni = new System.Windows.Forms.Label();
        panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxHistoriaZamowien)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxOK)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(dataGridView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
        splitContainer1.Panel1.SuspendLayout();
        splitContainer1.SuspendLayout();
        panelFiltr.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(numericUpDownQtyWarehouse)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(numericUpDownRotacja)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(numericUpDownQty)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxKeyboard)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(dataGridView2)).BeginInit();
        panel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxTowarCadencier)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxTowarTop)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxTowarCC)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxWydrukPolki)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxFoto)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxTowarN)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxTowarNWK)).BeginInit();
        statusStrip1.SuspendLayout();
        panelFiltrKolor.SuspendLayout();
        panelPromo.SuspendLayout();
        panel3.SuspendLayout();
        panelCadDed.SuspendLayout();
        SuspendLayout();
        // 
        // textBox1
        // 
        textBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        textBox1.Location = new System.Drawing.Point(421, 269);
        textBox1.Name = "textBox1";
        textBox1.Size = new System.Drawing.Size(116, 20);
        textBox1.TabIndex = 0;
        textBox1.Enter += textBox1_Enter;
        textBox1.GotFocus += textboxGotFocus;
        textBox1.KeyPress += textBox1_KeyPress;
        textBox1.Leave += textBox1_Leave;
        textBox1.LostFocus += textboxLostFocus;
        // 
        // button_search
        // 
        button_search.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        button_search.BackColor = System.Drawing.Color.LightYellow;
        button_search.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
        button_search.Location = new System.Drawing.Point(539, 265);
        button_search.Name = "button_search";
        button_search.Size = new System.Drawing.Size(72, 28);
        button_search.TabIndex = 1;
        button_search.Text = "SZUKAJ";
        button_search.UseVisualStyleBackColor = false;
        button_search.Click += button_search_Click;
        // 
        // button_exit
        // 
        button_exit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        button_exit.BackColor = System.Drawing.Color.LightYellow;
        button_exit.Image = Properties.Resources.ico_shell320028_24x24;
        button_exit.Location = new System.Drawing.Point(648, 382);
        button_exit.Name = "button_exit";
        button_exit.Size = new System.Drawing.Size(46, 35);
        button_exit.TabIndex = 7;
        button_exit.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
        button_exit.UseVisualStyleBackColor = false;
        button_exit.Click += button_exit_Click;
        // 
        // labelInfo
        // 
        labelInfo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        labelInfo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        labelInfo.Location = new System.Drawing.Point(3, 270);
        labelInfo.Name = "labelInfo";
        labelInfo.Size = new System.Drawing.Size(308, 111);
        labelInfo.TabIndex = 51;
        labelInfo.Text = "labelInfo\r\n2\r\n3\r\n4\r\n5\r\n6";
        toolTip1.SetToolTip(labelInfo, resources.GetString("labelInfo.ToolTip"));
        // 
        // buttonNext
        // 
        buttonNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        buttonNext.BackColor = System.Drawing.Color.LightYellow;
        buttonNext.Location = new System.Drawing.Point(208, 108);
        buttonNext.Name = "buttonNext";
        buttonNext.Size = new System.Drawing.Size(61, 24);
        buttonNext.TabIndex = 9;
        buttonNext.Text = "-->";
        buttonNext.UseVisualStyleBackColor = false;
        buttonNext.Click += buttonNext_Click;
        // 
        // buttonPrev
        // 
        buttonPrev.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        buttonPrev.BackColor = System.Drawing.Color.LightYellow;
        buttonPrev.Location = new System.Drawing.Point(143, 108);
        buttonPrev.Name = "buttonPrev";
        buttonPrev.Size = new System.Drawing.Size(61, 24);
        buttonPrev.TabIndex = 8;
        buttonPrev.Text = "<--";
        buttonPrev.UseVisualStyleBackColor = false;
        buttonPrev.Click += buttonPrev_Click;
        // 
        // panel1
        // 
        panel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        panel1.BackColor = System.Drawing.Color.Transparent;
        panel1.Controls.Add(labelZamSzczeg);
        panel1.Location = new System.Drawing.Point(8, 22);
        panel1.Name = "panel1";
        panel1.Size = new System.Drawing.Size(269, 84);
        panel1.TabIndex = 50;
        // 
        // labelZamSzczeg
        // 
        labelZamSzczeg.Dock = System.Windows.Forms.DockStyle.Fill;
        labelZamSzczeg.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        labelZamSzczeg.Location = new System.Drawing.Point(0, 0);
        labelZamSzczeg.Name = "labelZamSzczeg";
        labelZamSzczeg.Size = new System.Drawing.Size(269, 84);
        labelZamSzczeg.TabIndex = 0;
        labelZamSzczeg.Text = "labelZamSzczeg";
        labelZamSzczeg.TextChanged += labelZamSzczeg_TextChanged;
        // 
        // pictureBoxHistoriaZamowien
        // 
        pictureBoxHistoriaZamowien.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        pictureBoxHistoriaZamowien.Image = Properties.Resources.table;
        pictureBoxHistoriaZamowien.Location = new System.Drawing.Point(138, -1);
        pictureBoxHistoriaZamowien.Name = "pictureBoxHistoriaZamowien";
        pictureBoxHistoriaZamowien.Size = new System.Drawing.Size(22, 22);
        pictureBoxHistoriaZamowien.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        pictureBoxHistoriaZamowien.TabIndex = 115;
        pictureBoxHistoriaZamowien.TabStop = false;
        toolTip1.SetToolTip(pictureBoxHistoriaZamowien, "Historia zamówień - podgląd wszystkich pozycji w tabeli w osobnym oknie");
        pictureBoxHistoriaZamowien.Visible = false;
        pictureBoxHistoriaZamowien.Click += pictureBoxHistoriaZamowien_Click;
        // 
        // buttonDodaj
        // 
        buttonDodaj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        buttonDodaj.BackColor = System.Drawing.Color.FromArgb(192, 224, 255);
        buttonDodaj.Location = new System.Drawing.Point(611, 364);
        buttonDodaj.Name = "buttonDodaj";
        buttonDodaj.Size = new System.Drawing.Size(63, 17);
        buttonDodaj.TabIndex = 15;
        buttonDodaj.Text = "Dodaj";
        buttonDodaj.UseVisualStyleBackColor = false;
        buttonDodaj.Visible = false;
        buttonDodaj.Click += buttonDodaj_Click;
        // 
        // label_promocyjne
        // 
        label_promocyjne.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        label_promocyjne.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        label_promocyjne.ForeColor = System.Drawing.Color.Red;
        label_promocyjne.Location = new System.Drawing.Point(156, 1);
        label_promocyjne.Name = "label_promocyjne";
        label_promocyjne.Size = new System.Drawing.Size(55, 14);
        label_promocyjne.TabIndex = 48;
        label_promocyjne.Text = "promo";
        label_promocyjne.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // pictureBoxOK
        // 
        pictureBoxOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        pictureBoxOK.Image = (System.Drawing.Image)resources.GetObject("pictureBoxOK.Image");
        pictureBoxOK.Location = new System.Drawing.Point(960, 265);
        pictureBoxOK.Name = "pictureBoxOK";
        pictureBoxOK.Size = new System.Drawing.Size(18, 18);
        pictureBoxOK.TabIndex = 46;
        pictureBoxOK.TabStop = false;
        // 
        // labelDodatkowe
        // 
        labelDodatkowe.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        labelDodatkowe.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
        labelDodatkowe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        labelDodatkowe.Location = new System.Drawing.Point(339, 348);
        labelDodatkowe.Name = "labelDodatkowe";
        labelDodatkowe.Size = new System.Drawing.Size(276, 16);
        labelDodatkowe.TabIndex = 47;
        labelDodatkowe.Text = "labelDodatkowe";
        labelDodatkowe.Click += labelDodatkowe_Click;
        // 
        // label2
        // 
        label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        label2.ForeColor = System.Drawing.Color.Black;
        label2.Location = new System.Drawing.Point(2, 1);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(80, 14);
        label2.TabIndex = 45;
        label2.Text = "HISTORIA";
        // 
        // labelITM
        // 
        labelITM.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        labelITM.BackColor = System.Drawing.Color.WhiteSmoke;
        labelITM.Location = new System.Drawing.Point(341, 319);
        labelITM.Name = "labelITM";
        labelITM.Size = new System.Drawing.Size(200, 14);
        labelITM.TabIndex = 44;
        labelITM.Text = "label3";
        toolTip1.SetToolTip(labelITM, "ITM towaru i multikod (jeśli znaleziony po multikodzie)");
        // 
        // labelDetencja
        // 
        labelDetencja.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        labelDetencja.BackColor = System.Drawing.Color.FromArgb(238, 239, 201);
        labelDetencja.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        labelDetencja.Location = new System.Drawing.Point(339, 334);
        labelDetencja.Name = "labelDetencja";
        labelDetencja.Size = new System.Drawing.Size(307, 13);
        labelDetencja.TabIndex = 2;
        labelDetencja.Text = "BK:123,45 O2T:123,45 OT:123,45 TYP:Pierwsza cena";
        labelDetencja.Visible = false;
        // 
        // labelOkresy
        // 
        labelOkresy.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        labelOkresy.BackColor = System.Drawing.Color.FromArgb(238, 239, 201);
        labelOkresy.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        labelOkresy.Location = new System.Drawing.Point(305, 275);
        labelOkresy.Name = "labelOkresy";
        labelOkresy.Size = new System.Drawing.Size(72, 42);
        labelOkresy.TabIndex = 1;
        labelOkresy.Text = "1:\r\n2:\r\n3:";
        toolTip1.SetToolTip(labelOkresy, "Sprzedaż towaru oraz marża we wczytanych własnych okresach czasu");
        // 
        // label3
        // 
        label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(5, 419);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(170, 13);
        label3.TabIndex = 57;
        label3.Text = "Obrót w poszczególnych okresach";
        // 
        // dataGridView1
        // 
        dataGridView1.AllowUserToAddRows = false;
        dataGridView1.AllowUserToDeleteRows = false;
        dataGridViewCellStyle.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
        dataGridView1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
        dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
        dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
        dataGridView1.Location = new System.Drawing.Point(4, 435);
        dataGridView1.Name = "dataGridView1";
        dataGridView1.ReadOnly = true;
        dataGridView1.RowHeadersVisible = false;
        dataGridView1.RowHeadersWidth = 20;
        dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle4;
        dataGridView1.RowTemplate.Height = 20;
        dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        dataGridView1.Size = new System.Drawing.Size(601, 267);
        dataGridView1.TabIndex = 58;
        dataGridView1.ColumnHeaderMouseClick += dataGridView1_ColumnHeaderMouseClick;
        dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
        // 
        // checkBox1
        // 
        checkBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        checkBox1.AutoSize = true;
        checkBox1.Location = new System.Drawing.Point(422, 295);
        checkBox1.Name = "checkBox1";
        checkBox1.Size = new System.Drawing.Size(174, 17);
        checkBox1.TabIndex = 59;
        checkBox1.Text = "Szukaj również po kodzie ITM8";
        checkBox1.UseVisualStyleBackColor = true;
        // 
        // splitContainer1
        // 
        splitContainer1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        splitContainer1.Location = new System.Drawing.Point(4, 5);
        splitContainer1.Name = "splitContainer1";
        splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
        // 
        // splitContainer1.Panel1
        // 
        splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
        splitContainer1.Panel1.Controls.Add(labelSumaCOLI);
        splitContainer1.Panel1.Controls.Add(linkLabelZnettoAKartoteka);
        splitContainer1.Panel1.Controls.Add(linkLabelSortZapas);
        splitContainer1.Panel1.Controls.Add(buttonFiltrKolor);
        splitContainer1.Panel1.Controls.Add(panelFiltr);
        splitContainer1.Panel1.Controls.Add(label15);
        splitContainer1.Panel1.Controls.Add(linkLabelTypPrognoz);
        splitContainer1.Panel1.Controls.Add(label16);
        splitContainer1.Panel1.Controls.Add(linkLabelSortIle);
        splitContainer1.Panel1.Controls.Add(linkLabelSortPotrzeba);
        splitContainer1.Panel1.Controls.Add(linkLabelSortStan);
        splitContainer1.Panel1.Controls.Add(linkLabelSortEAN);
        splitContainer1.Panel1.Controls.Add(linkLabelSortNazwa);
        splitContainer1.Panel1.Controls.Add(label10);
        splitContainer1.Panel1.Controls.Add(label22);
        splitContainer1.Panel1.Controls.Add(labelPozycjeCount);
        splitContainer1.Panel1.Controls.Add(labelWartoscPDF);
        splitContainer1.Panel1.Controls.Add(label14);
        splitContainer1.Panel1.Controls.Add(label9);
        splitContainer1.Panel1.Controls.Add(label8);
        splitContainer1.Panel1.Controls.Add(label5);
        splitContainer1.Panel1.Controls.Add(label4);
        splitContainer1.Panel1.Controls.Add(labelOdDo);
        // 
        // splitContainer1.Panel2
        // 
        splitContainer1.Panel2.AutoScroll = true;
        splitContainer1.Panel2.BackColor = System.Drawing.Color.LightSteelBlue;
        splitContainer1.Size = new System.Drawing.Size(1034, 258);
        splitContainer1.SplitterDistance = 64;
        splitContainer1.TabIndex = 60;
        // 
        // labelSumaCOLI
        // 
        labelSumaCOLI.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        labelSumaCOLI.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
        labelSumaCOLI.Location = new System.Drawing.Point(833, 0);
        labelSumaCOLI.Name = "labelSumaCOLI";
        labelSumaCOLI.Size = new System.Drawing.Size(105, 14);
        labelSumaCOLI.TabIndex = 29;
        labelSumaCOLI.Text = "SumaColi:100";
        // 
        // linkLabelZnettoAKartoteka
        // 
        linkLabelZnettoAKartoteka.AutoSize = true;
        linkLabelZnettoAKartoteka.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        linkLabelZnettoAKartoteka.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        linkLabelZnettoAKartoteka.Location = new System.Drawing.Point(906, 47);
        linkLabelZnettoAKartoteka.Name = "linkLabelZnettoAKartoteka";
        linkLabelZnettoAKartoteka.Size = new System.Drawing.Size(93, 13);
        linkLabelZnettoAKartoteka.TabIndex = 55;
        linkLabelZnettoAKartoteka.TabStop = true;
        linkLabelZnettoAKartoteka.Text = "Znetto a kartoteka";
        linkLabelZnettoAKartoteka.Visible = false;
        // 
        // linkLabelSortZapas
        // 
        linkLabelSortZapas.AutoSize = true;
        linkLabelSortZapas.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        linkLabelSortZapas.Location = new System.Drawing.Point(858, 47);
        linkLabelSortZapas.Name = "linkLabelSortZapas";
        linkLabelSortZapas.Size = new System.Drawing.Size(37, 13);
        linkLabelSortZapas.TabIndex = 54;
        linkLabelSortZapas.TabStop = true;
        linkLabelSortZapas.Text = "Zapas";
        linkLabelSortZapas.Click += linkLabelSortZapas_Click;
        // 
        // buttonFiltrKolor
        // 
        buttonFiltrKolor.Location = new System.Drawing.Point(561, 2);
        buttonFiltrKolor.Name = "buttonFiltrKolor";
        buttonFiltrKolor.Size = new System.Drawing.Size(22, 20);
        buttonFiltrKolor.TabIndex = 52;
        buttonFiltrKolor.Text = "...";
        toolTip1.SetToolTip(buttonFiltrKolor, "Filtr występowania towarów w zamówieniach");
        buttonFiltrKolor.UseVisualStyleBackColor = true;
        buttonFiltrKolor.Click += buttonFiltrKolor_Click;
        // 
        // panelFiltr
        // 
        panelFiltr.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
        panelFiltr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        panelFiltr.Controls.Add(linkLabel4);
        panelFiltr.Controls.Add(numericUpDownQtyWarehouse);
        panelFiltr.Controls.Add(comboBoxFQtyWarehouse);
        panelFiltr.Controls.Add(label17);
        panelFiltr.Controls.Add(linkLabel3);
        panelFiltr.Controls.Add(linkLabel2);
        panelFiltr.Controls.Add(linkLabel1);
        panelFiltr.Controls.Add(comboBoxFTypObliczen);
        panelFiltr.Controls.Add(label12);
        panelFiltr.Controls.Add(numericUpDownRotacja);
        panelFiltr.Controls.Add(comboBoxFRotacja);
        panelFiltr.Controls.Add(label11);
        panelFiltr.Controls.Add(comboBoxFQty);
        panelFiltr.Controls.Add(numericUpDownQty);
        panelFiltr.Controls.Add(label7);
        panelFiltr.Controls.Add(textBoxn3);
        panelFiltr.Controls.Add(textBoxn2);
        panelFiltr.Controls.Add(textBoxn1);
        panelFiltr.Location = new System.Drawing.Point(3, 3);
        panelFiltr.Name = "panelFiltr";
        panelFiltr.Size = new System.Drawing.Size(558, 40);
        panelFiltr.TabIndex = 50;
        // 
        // linkLabel4
        // 
        linkLabel4.AutoSize = true;
        linkLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        linkLabel4.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        linkLabel4.Location = new System.Drawing.Point(0, 1);
        linkLabel4.Name = "linkLabel4";
        linkLabel4.Size = new System.Drawing.Size(63, 12);
        linkLabel4.TabIndex = 64;
        linkLabel4.TabStop = true;
        linkLabel4.Text = "Nomenklatura";
        toolTip1.SetToolTip(linkLabel4, "Wyświetl tabelę nomenklatur");
        linkLabel4.Click += linkLabel4_Click;
        linkLabel4.MouseLeave += link_MouseLeave;
        linkLabel4.MouseHover += link_MouseHover;
        // 
        // numericUpDownQtyWarehouse
        // 
        numericUpDownQtyWarehouse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        numericUpDownQtyWarehouse.Location = new System.Drawing.Point(517, 14);
        numericUpDownQtyWarehouse.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
        numericUpDownQtyWarehouse.Name = "numericUpDownQtyWarehouse";
        numericUpDownQtyWarehouse.Size = new System.Drawing.Size(38, 21);
        numericUpDownQtyWarehouse.TabIndex = 63;
        // 
        // comboBoxFQtyWarehouse
        // 
        comboBoxFQtyWarehouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxFQtyWarehouse.DropDownWidth = 124;
        comboBoxFQtyWarehouse.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        comboBoxFQtyWarehouse.FormattingEnabled = true;
        comboBoxFQtyWarehouse.Items.AddRange(new object[] { "dowolny", "poniżej", "powyżej", "równy", "równy lub poniżej", "równy lub powyżej", "poniżej lub równy rotacji", "poniżej lub równy 2 x rotacja", "powyżej rotacji" });
        comboBoxFQtyWarehouse.Location = new System.Drawing.Point(392, 15);
        comboBoxFQtyWarehouse.Name = "comboBoxFQtyWarehouse";
        comboBoxFQtyWarehouse.Size = new System.Drawing.Size(124, 20);
        comboBoxFQtyWarehouse.TabIndex = 62;
        comboBoxFQtyWarehouse.SelectedIndexChanged += comboBoxFQtyWarehouse_SelectedIndexChanged;
        // 
        // label17
        // 
        label17.AutoSize = true;
        label17.BackColor = System.Drawing.Color.Transparent;
        label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        label17.ForeColor = System.Drawing.SystemColors.ControlText;
        label17.Location = new System.Drawing.Point(390, 1);
        label17.Name = "label17";
        label17.Size = new System.Drawing.Size(24, 12);
        label17.TabIndex = 61;
        label17.Text = "Stan";
        // 
        // linkLabel3
        // 
        linkLabel3.AutoSize = true;
        linkLabel3.BackColor = System.Drawing.Color.Transparent;
        linkLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        linkLabel3.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        linkLabel3.Location = new System.Drawing.Point(470, 0);
        linkLabel3.Name = "linkLabel3";
        linkLabel3.Size = new System.Drawing.Size(37, 12);
        linkLabel3.TabIndex = 57;
        linkLabel3.TabStop = true;
        linkLabel3.Text = "Resetuj";
        linkLabel3.Click += linkLabel3_Click;
        linkLabel3.MouseLeave += link_MouseLeave;
        linkLabel3.MouseHover += link_MouseHover;
        // 
        // linkLabel2
        // 
        linkLabel2.AutoSize = true;
        linkLabel2.BackColor = System.Drawing.Color.Transparent;
        linkLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        linkLabel2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        linkLabel2.Location = new System.Drawing.Point(515, 0);
        linkLabel2.Name = "linkLabel2";
        linkLabel2.Size = new System.Drawing.Size(36, 12);
        linkLabel2.TabIndex = 56;
        linkLabel2.TabStop = true;
        linkLabel2.Text = "Wyłącz";
        linkLabel2.Click += linkLabel2_Click;
        linkLabel2.MouseLeave += link_MouseLeave;
        linkLabel2.MouseHover += link_MouseHover;
        // 
        // linkLabel1
        // 
        linkLabel1.AutoSize = true;
        linkLabel1.BackColor = System.Drawing.Color.Transparent;
        linkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        linkLabel1.Location = new System.Drawing.Point(426, 0);
        linkLabel1.Name = "linkLabel1";
        linkLabel1.Size = new System.Drawing.Size(41, 12);
        linkLabel1.TabIndex = 55;
        linkLabel1.TabStop = true;
        linkLabel1.Text = "Zastosuj";
        linkLabel1.Click += linkLabel1_Click;
        linkLabel1.MouseLeave += link_MouseLeave;
        linkLabel1.MouseHover += link_MouseHover;
        // 
        // comboBoxFTypObliczen
        // 
        comboBoxFTypObliczen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxFTypObliczen.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        comboBoxFTypObliczen.FormattingEnabled = true;
        comboBoxFTypObliczen.Items.AddRange(new object[] { "dowolny", "Dzie", "Mies.", "Bimestre", "1/1", "Tydzie", "Podstaw" });
        comboBoxFTypObliczen.Location = new System.Drawing.Point(329, 15);
        comboBoxFTypObliczen.Name = "comboBoxFTypObliczen";
        comboBoxFTypObliczen.Size = new System.Drawing.Size(58, 20);
        comboBoxFTypObliczen.TabIndex = 54;
        // 
        // label12
        // 
        label12.AutoSize = true;
        label12.BackColor = System.Drawing.Color.Transparent;
        label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        label12.ForeColor = System.Drawing.SystemColors.ControlText;
        label12.Location = new System.Drawing.Point(328, 1);
        label12.Name = "label12";
        label12.Size = new System.Drawing.Size(56, 12);
        label12.TabIndex = 53;
        label12.Text = "Typ obliczeń";
        // 
        // numericUpDownRotacja
        // 
        numericUpDownRotacja.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        numericUpDownRotacja.Location = new System.Drawing.Point(289, 15);
        numericUpDownRotacja.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
        numericUpDownRotacja.Name = "numericUpDownRotacja";
        numericUpDownRotacja.Size = new System.Drawing.Size(38, 21);
        numericUpDownRotacja.TabIndex = 28;
        // 
        // comboBoxFRotacja
        // 
        comboBoxFRotacja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxFRotacja.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        comboBoxFRotacja.FormattingEnabled = true;
        comboBoxFRotacja.Items.AddRange(new object[] { "dowolna", "poniżej", "powyżej", "równa", "równa lub poniżej", "równa lub powyżej" });
        comboBoxFRotacja.Location = new System.Drawing.Point(200, 15);
        comboBoxFRotacja.Name = "comboBoxFRotacja";
        comboBoxFRotacja.Size = new System.Drawing.Size(88, 20);
        comboBoxFRotacja.TabIndex = 27;
        comboBoxFRotacja.SelectedIndexChanged += comboBoxFRotacja_SelectedIndexChanged;
        // 
        // label11
        // 
        label11.AutoSize = true;
        label11.BackColor = System.Drawing.Color.Transparent;
        label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        label11.ForeColor = System.Drawing.SystemColors.ControlText;
        label11.Location = new System.Drawing.Point(199, 1);
        label11.Name = "label11";
        label11.Size = new System.Drawing.Size(68, 12);
        label11.TabIndex = 26;
        label11.Text = "Rotacja towaru";
        // 
        // comboBoxFQty
        // 
        comboBoxFQty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        comboBoxFQty.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        comboBoxFQty.FormattingEnabled = true;
        comboBoxFQty.Items.AddRange(new object[] { "dowolna", "poniżej", "powyżej", "równa", "równa lub poniżej", "równa lub powyżej" });
        comboBoxFQty.Location = new System.Drawing.Point(72, 15);
        comboBoxFQty.Name = "comboBoxFQty";
        comboBoxFQty.Size = new System.Drawing.Size(88, 20);
        comboBoxFQty.TabIndex = 25;
        comboBoxFQty.SelectedIndexChanged += comboBoxFQty_SelectedIndexChanged;
        // 
        // numericUpDownQty
        // 
        numericUpDownQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        numericUpDownQty.Location = new System.Drawing.Point(160, 15);
        numericUpDownQty.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
        numericUpDownQty.Name = "numericUpDownQty";
        numericUpDownQty.Size = new System.Drawing.Size(38, 21);
        numericUpDownQty.TabIndex = 24;
        // 
        // label7
        // 
        label7.AutoSize = true;
        label7.BackColor = System.Drawing.Color.Transparent;
        label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        label7.ForeColor = System.Drawing.SystemColors.ControlText;
        label7.Location = new System.Drawing.Point(72, 1);
        label7.Name = "label7";
        label7.Size = new System.Drawing.Size(118, 12);
        label7.TabIndex = 23;
        label7.Text = "Ilość towaru w zamówieniu";
        // 
        // textBoxn3
        // 
        textBoxn3.Location = new System.Drawing.Point(47, 15);
        textBoxn3.Name = "textBoxn3";
        textBoxn3.Size = new System.Drawing.Size(24, 20);
        textBoxn3.TabIndex = 22;
        textBoxn3.Enter += textBox_Enter;
        textBoxn3.Leave += textBox_Leave;
        // 
        // textBoxn2
        // 
        textBoxn2.Location = new System.Drawing.Point(23, 15);
        textBoxn2.Name = "textBoxn2";
        textBoxn2.Size = new System.Drawing.Size(24, 20);
        textBoxn2.TabIndex = 21;
        textBoxn2.Enter += textBox_Enter;
        textBoxn2.Leave += textBox_Leave;
        // 
        // textBoxn1
        // 
        textBoxn1.Location = new System.Drawing.Point(0, 15);
        textBoxn1.Name = "textBoxn1";
        textBoxn1.Size = new System.Drawing.Size(24, 20);
        textBoxn1.TabIndex = 20;
        textBoxn1.Enter += textBox_Enter;
        textBoxn1.Leave += textBox_Leave;
        // 
        // label15
        // 
        label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        label15.Location = new System.Drawing.Point(805, 47);
        label15.Name = "label15";
        label15.Size = new System.Drawing.Size(60, 14);
        label15.TabIndex = 38;
        label15.Text = "Wartość";
        // 
        // linkLabelTypPrognoz
        // 
        linkLabelTypPrognoz.AutoSize = true;
        linkLabelTypPrognoz.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        linkLabelTypPrognoz.Location = new System.Drawing.Point(607, 48);
        linkLabelTypPrognoz.Name = "linkLabelTypPrognoz";
        linkLabelTypPrognoz.Size = new System.Drawing.Size(66, 13);
        linkLabelTypPrognoz.TabIndex = 47;
        linkLabelTypPrognoz.TabStop = true;
        linkLabelTypPrognoz.Text = "Typ prognoz";
        linkLabelTypPrognoz.Click += linkLabelTypPrognoz_Click3;
        linkLabelTypPrognoz.MouseLeave += link_MouseLeave;
        linkLabelTypPrognoz.MouseHover += link_MouseHover;
        // 
        // label16
        // 
        label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        label16.Location = new System.Drawing.Point(837, 47);
        label16.Name = "label16";
        label16.Size = new System.Drawing.Size(57, 14);
        label16.TabIndex = 41;
        label16.Text = "Mnożnik";
        // 
        // linkLabelSortIle
        // 
        linkLabelSortIle.AutoSize = true;
        linkLabelSortIle.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        linkLabelSortIle.Location = new System.Drawing.Point(690, 48);
        linkLabelSortIle.Name = "linkLabelSortIle";
        linkLabelSortIle.Size = new System.Drawing.Size(23, 13);
        linkLabelSortIle.TabIndex = 46;
        linkLabelSortIle.TabStop = true;
        linkLabelSortIle.Text = "ILE";
        linkLabelSortIle.Click += linkLabelSortIle_Click3;
        // 
        // linkLabelSortPotrzeba
        // 
        linkLabelSortPotrzeba.AutoSize = true;
        linkLabelSortPotrzeba.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        linkLabelSortPotrzeba.Location = new System.Drawing.Point(740, 48);
        linkLabelSortPotrzeba.Name = "linkLabelSortPotrzeba";
        linkLabelSortPotrzeba.Size = new System.Drawing.Size(44, 13);
        linkLabelSortPotrzeba.TabIndex = 45;
        linkLabelSortPotrzeba.TabStop = true;
        linkLabelSortPotrzeba.Text = "Rotacja";
        linkLabelSortPotrzeba.Click += linkLabelSortPotrzeba_Click3;
        linkLabelSortPotrzeba.MouseLeave += link_MouseLeave;
        linkLabelSortPotrzeba.MouseHover += link_MouseHover;
        // 
        // linkLabelSortStan
        // 
        linkLabelSortStan.AutoSize = true;
        linkLabelSortStan.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        linkLabelSortStan.Location = new System.Drawing.Point(522, 48);
        linkLabelSortStan.Name = "linkLabelSortStan";
        linkLabelSortStan.Size = new System.Drawing.Size(29, 13);
        linkLabelSortStan.TabIndex = 44;
        linkLabelSortStan.TabStop = true;
        linkLabelSortStan.Text = "Stan";
        linkLabelSortStan.Click += linkLabelSortStan_Click3;
        linkLabelSortStan.MouseLeave += link_MouseLeave;
        linkLabelSortStan.MouseHover += link_MouseHover;
        // 
        // linkLabelSortEAN
        // 
        linkLabelSortEAN.AutoSize = true;
        linkLabelSortEAN.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        linkLabelSortEAN.Location = new System.Drawing.Point(127, 48);
        linkLabelSortEAN.Name = "linkLabelSortEAN";
        linkLabelSortEAN.Size = new System.Drawing.Size(29, 13);
        linkLabelSortEAN.TabIndex = 43;
        linkLabelSortEAN.TabStop = true;
        linkLabelSortEAN.Text = "EAN";
        linkLabelSortEAN.Click += linkLabelSortEAN_Click3;
        linkLabelSortEAN.MouseLeave += link_MouseLeave;
        linkLabelSortEAN.MouseHover += link_MouseHover;
        // 
        // linkLabelSortNazwa
        // 
        linkLabelSortNazwa.AutoSize = true;
        linkLabelSortNazwa.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        linkLabelSortNazwa.Location = new System.Drawing.Point(191, 48);
        linkLabelSortNazwa.Name = "linkLabelSortNazwa";
        linkLabelSortNazwa.Size = new System.Drawing.Size(75, 13);
        linkLabelSortNazwa.TabIndex = 42;
        linkLabelSortNazwa.TabStop = true;
        linkLabelSortNazwa.Text = "Nazwa/Marka";
        linkLabelSortNazwa.Click += linkLabelSortNazwa_Click3;
        linkLabelSortNazwa.MouseLeave += link_MouseLeave;
        linkLabelSortNazwa.MouseHover += link_MouseHover;
        // 
        // label10
        // 
        label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        label10.Location = new System.Drawing.Point(560, 27);
        label10.Name = "label10";
        label10.Size = new System.Drawing.Size(54, 35);
        label10.TabIndex = 34;
        label10.Text = "Oczekiw\r\ndostawa\\\r\nprzes zam";
        // 
        // label22
        // 
        label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        label22.Location = new System.Drawing.Point(907, 46);
        label22.Name = "label22";
        label22.Size = new System.Drawing.Size(54, 14);
        label22.TabIndex = 32;
        label22.Text = "Info dodatkowe";
        // 
        // labelPozycjeCount
        // 
        labelPozycjeCount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        labelPozycjeCount.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
        labelPozycjeCount.Location = new System.Drawing.Point(687, 0);
        labelPozycjeCount.Name = "labelPozycjeCount";
        labelPozycjeCount.Size = new System.Drawing.Size(148, 28);
        labelPozycjeCount.TabIndex = 11;
        labelPozycjeCount.Text = "Pozycji";
        // 
        // labelWartoscPDF
        // 
        labelWartoscPDF.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        labelWartoscPDF.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
        labelWartoscPDF.Location = new System.Drawing.Point(927, 0);
        labelWartoscPDF.Name = "labelWartoscPDF";
        labelWartoscPDF.Size = new System.Drawing.Size(100, 14);
        labelWartoscPDF.TabIndex = 30;
        labelWartoscPDF.Text = "Wartość:1000";
        labelWartoscPDF.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // label14
        // 
        label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        label14.Location = new System.Drawing.Point(474, 40);
        label14.Name = "label14";
        label14.Size = new System.Drawing.Size(48, 26);
        label14.TabIndex = 22;
        label14.Text = "Z netto\r\nS brutto";
        // 
        // label9
        // 
        label9.Location = new System.Drawing.Point(442, 47);
        label9.Name = "label9";
        label9.Size = new System.Drawing.Size(35, 14);
        label9.TabIndex = 17;
        label9.Text = "VAT";
        // 
        // label8
        // 
        label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        label8.Location = new System.Drawing.Point(397, 47);
        label8.Name = "label8";
        label8.Size = new System.Drawing.Size(64, 21);
        label8.TabIndex = 16;
        label8.Text = "Szt/COLI\r\n";
        // 
        // label5
        // 
        label5.Location = new System.Drawing.Point(32, 47);
        label5.Name = "label5";
        label5.Size = new System.Drawing.Size(89, 14);
        label5.TabIndex = 13;
        label5.Text = "Kod ITM8";
        // 
        // label4
        // 
        label4.Location = new System.Drawing.Point(3, 47);
        label4.Name = "label4";
        label4.Size = new System.Drawing.Size(22, 14);
        label4.TabIndex = 12;
        label4.Text = "LP";
        // 
        // labelOdDo
        // 
        labelOdDo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        labelOdDo.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
        labelOdDo.Location = new System.Drawing.Point(830, 14);
        labelOdDo.Name = "labelOdDo";
        labelOdDo.Size = new System.Drawing.Size(197, 14);
        labelOdDo.TabIndex = 2;
        labelOdDo.Text = "Od: 2015-01-01 DO: 2015-02-01";
        labelOdDo.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // button1
        // 
        button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        button1.BackColor = System.Drawing.Color.LightYellow;
        button1.Location = new System.Drawing.Point(94, 382);
        button1.Name = "button1";
        button1.Size = new System.Drawing.Size(117, 35);
        button1.TabIndex = 3;
        button1.Text = "Generuj zamówienie robocze";
        button1.UseVisualStyleBackColor = false;
        button1.Click += button1_Click;
        // 
        // buttonSaveToFile
        // 
        buttonSaveToFile.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        buttonSaveToFile.BackColor = System.Drawing.Color.LightYellow;
        buttonSaveToFile.Location = new System.Drawing.Point(2, 382);
        buttonSaveToFile.Name = "buttonSaveToFile";
        buttonSaveToFile.Size = new System.Drawing.Size(92, 35);
        buttonSaveToFile.TabIndex = 2;
        buttonSaveToFile.Text = "Zapisz do pliku tymczasowego REAPPRO";
        buttonSaveToFile.UseVisualStyleBackColor = false;
        buttonSaveToFile.Click += buttonSaveToFile_Click;
        // 
        // buttonPrint
        // 
        buttonPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        buttonPrint.BackColor = System.Drawing.Color.LightYellow;
        buttonPrint.Location = new System.Drawing.Point(253, 381);
        buttonPrint.Name = "buttonPrint";
        buttonPrint.Size = new System.Drawing.Size(94, 35);
        buttonPrint.TabIndex = 4;
        buttonPrint.Text = "Wydruk całego dokumentu";
        buttonPrint.UseVisualStyleBackColor = false;
        buttonPrint.Visible = false;
        buttonPrint.Click += buttonPrint_Click;
        // 
        // buttonPrint2
        // 
        buttonPrint2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        buttonPrint2.BackColor = System.Drawing.Color.LightYellow;
        buttonPrint2.Location = new System.Drawing.Point(347, 381);
        buttonPrint2.Name = "buttonPrint2";
        buttonPrint2.Size = new System.Drawing.Size(169, 35);
        buttonPrint2.TabIndex = 5;
        buttonPrint2.Text = "Wydruk pozycji zamówionych poniżej minimalnej ilości";
        buttonPrint2.UseVisualStyleBackColor = false;
        buttonPrint2.Visible = false;
        buttonPrint2.Click += buttonPrint2_Click;
        // 
        // pictureBoxKeyboard
        // 
        pictureBoxKeyboard.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        pictureBoxKeyboard.Image = Properties.Resources.klawiatura_223_223_223;
        pictureBoxKeyboard.Location = new System.Drawing.Point(635, 301);
        pictureBoxKeyboard.Name = "pictureBoxKeyboard";
        pictureBoxKeyboard.Size = new System.Drawing.Size(48, 28);
        pictureBoxKeyboard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        pictureBoxKeyboard.TabIndex = 65;
        pictureBoxKeyboard.TabStop = false;
        pictureBoxKeyboard.Click += pictureBoxKeyboard_Click;
        // 
        // labelNazwa
        // 
        labelNazwa.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        labelNazwa.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        labelNazwa.Location = new System.Drawing.Point(3, 284);
        labelNazwa.Name = "labelNazwa";
        labelNazwa.Size = new System.Drawing.Size(302, 12);
        labelNazwa.TabIndex = 72;
        labelNazwa.Text = "labelNazwa";
        toolTip1.SetToolTip(labelNazwa, "pomarańczowe tło - Dyskont Cena\r\nczerwony napis - towar jest w planogramie sklepu\r\n");
        // 
        // dataGridView2
        // 
        dataGridView2.AllowUserToAddRows = false;
        dataGridView2.AllowUserToDeleteRows = false;
        dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        dataGridView2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
        dataGridView2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
        dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridView2.Location = new System.Drawing.Point(609, 435);
        dataGridView2.Name = "dataGridView2";
        dataGridView2.ReadOnly = true;
        dataGridView2.RowHeadersVisible = false;
        dataGridView2.RowHeadersWidth = 20;
        dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        dataGridView2.RowsDefaultCellStyle = dataGridViewCellStyle7;
        dataGridView2.RowTemplate.Height = 20;
        dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        dataGridView2.Size = new System.Drawing.Size(430, 267);
        dataGridView2.TabIndex = 77;
        dataGridView2.Sorted += dataGridView2_Sorted;
        // 
        // label1
        // 
        label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(609, 419);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(221, 13);
        label1.TabIndex = 78;
        label1.Text = "Obrót w poszczególnych okresach dziennych";
        // 
        // labelHistoryCounter
        // 
        labelHistoryCounter.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        labelHistoryCounter.Location = new System.Drawing.Point(70, 2);
        labelHistoryCounter.Name = "labelHistoryCounter";
        labelHistoryCounter.Size = new System.Drawing.Size(65, 13);
        labelHistoryCounter.TabIndex = 84;
        labelHistoryCounter.Text = "label24";
        // 
        // buttonNextPromo
        // 
        buttonNextPromo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        buttonNextPromo.BackColor = System.Drawing.Color.LightYellow;
        buttonNextPromo.Location = new System.Drawing.Point(954, 396);
        buttonNextPromo.Name = "buttonNextPromo";
        buttonNextPromo.Size = new System.Drawing.Size(61, 24);
        buttonNextPromo.TabIndex = 86;
        buttonNextPromo.Text = "P-->";
        buttonNextPromo.UseVisualStyleBackColor = false;
        buttonNextPromo.Click += buttonNextPromo_Click;
        // 
        // buttonPrevPromo
        // 
        buttonPrevPromo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        buttonPrevPromo.BackColor = System.Drawing.Color.LightYellow;
        buttonPrevPromo.Location = new System.Drawing.Point(889, 396);
        buttonPrevPromo.Name = "buttonPrevPromo";
        buttonPrevPromo.Size = new System.Drawing.Size(61, 24);
        buttonPrevPromo.TabIndex = 85;
        buttonPrevPromo.Text = "<-- P";
        buttonPrevPromo.UseVisualStyleBackColor = false;
        buttonPrevPromo.Click += buttonPrevPromo_Click;
        // 
        // labelFaceInfo
        // 
        labelFaceInfo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        labelFaceInfo.AutoSize = true;
        labelFaceInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        labelFaceInfo.Location = new System.Drawing.Point(197, 351);
        labelFaceInfo.Name = "labelFaceInfo";
        labelFaceInfo.Size = new System.Drawing.Size(109, 13);
        labelFaceInfo.TabIndex = 87;
        labelFaceInfo.Text = "F:23 C:44 MAX:10 (2)";
        // 
        // labelPrio
        // 
        labelPrio.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        labelPrio.BackColor = System.Drawing.Color.WhiteSmoke;
        labelPrio.Font = new System.Drawing.Font("Tahoma", 8F);
        labelPrio.Location = new System.Drawing.Point(549, 320);
        labelPrio.Name = "labelPrio";
        labelPrio.Size = new System.Drawing.Size(46, 12);
        labelPrio.TabIndex = 88;
        labelPrio.Text = "PRIO";
        labelPrio.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // panel2
        // 
        panel2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        panel2.BackColor = System.Drawing.Color.DimGray;
        panel2.Controls.Add(buttonPageRight);
        panel2.Controls.Add(buttonPageLeft);
        panel2.Controls.Add(label6);
        panel2.Controls.Add(label_page);
        panel2.Location = new System.Drawing.Point(22, 109);
        panel2.Name = "panel2";
        panel2.Size = new System.Drawing.Size(114, 44);
        panel2.TabIndex = 89;
        // 
        // buttonPageRight
        // 
        buttonPageRight.Location = new System.Drawing.Point(78, 12);
        buttonPageRight.Name = "buttonPageRight";
        buttonPageRight.Size = new System.Drawing.Size(32, 31);
        buttonPageRight.TabIndex = 1;
        buttonPageRight.Text = "->";
        buttonPageRight.UseVisualStyleBackColor = true;
        buttonPageRight.Click += buttonPageRight_Click;
        // 
        // buttonPageLeft
        // 
        buttonPageLeft.Location = new System.Drawing.Point(3, 12);
        buttonPageLeft.Name = "buttonPageLeft";
        buttonPageLeft.Size = new System.Drawing.Size(32, 31);
        buttonPageLeft.TabIndex = 0;
        buttonPageLeft.Text = "<-";
        buttonPageLeft.UseVisualStyleBackColor = true;
        buttonPageLeft.Click += buttonPageLeft_Click;
        // 
        // label6
        // 
        label6.AutoSize = true;
        label6.BackColor = System.Drawing.Color.Transparent;
        label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        label6.ForeColor = System.Drawing.Color.White;
        label6.Location = new System.Drawing.Point(21, 0);
        label6.Name = "label6";
        label6.Size = new System.Drawing.Size(73, 12);
        label6.TabIndex = 3;
        label6.Text = "NAWIGACJA";
        // 
        // label_page
        // 
        label_page.AutoSize = true;
        label_page.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        label_page.ForeColor = System.Drawing.Color.White;
        label_page.Location = new System.Drawing.Point(37, 22);
        label_page.Name = "label_page";
        label_page.Size = new System.Drawing.Size(40, 16);
        label_page.TabIndex = 2;
        label_page.Text = "12/24";
        label_page.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // buttonLornetka
        // 
        buttonLornetka.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        buttonLornetka.BackColor = System.Drawing.Color.White;
        buttonLornetka.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
        buttonLornetka.Image = Properties.Resources.understanding;
        buttonLornetka.Location = new System.Drawing.Point(618, 265);
        buttonLornetka.Name = "buttonLornetka";
        buttonLornetka.Size = new System.Drawing.Size(32, 32);
        buttonLornetka.TabIndex = 103;
        buttonLornetka.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
        toolTip1.SetToolTip(buttonLornetka, "Wyszukiwarka po nazwie i marce towaru");
        buttonLornetka.UseVisualStyleBackColor = false;
        buttonLornetka.Click += buttonLornetka_Click;
        // 
        // buttonSzybkiSkan
        // 
        buttonSzybkiSkan.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        buttonSzybkiSkan.BackColor = System.Drawing.Color.White;
        buttonSzybkiSkan.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        buttonSzybkiSkan.Image = Properties.Resources.barcode2;
        buttonSzybkiSkan.Location = new System.Drawing.Point(653, 265);
        buttonSzybkiSkan.Name = "buttonSzybkiSkan";
        buttonSzybkiSkan.Size = new System.Drawing.Size(32, 32);
        buttonSzybkiSkan.TabIndex = 102;
        toolTip1.SetToolTip(buttonSzybkiSkan, "Otwiera pomocnicze okno szybkiego skanowania towaru");
        buttonSzybkiSkan.UseVisualStyleBackColor = false;
        buttonSzybkiSkan.Click += buttonSzybkiSkan_Click;
        // 
        // checkBoxShowIDS
        // 
        checkBoxShowIDS.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        checkBoxShowIDS.AutoSize = true;
        checkBoxShowIDS.Location = new System.Drawing.Point(443, 417);
        checkBoxShowIDS.Name = "checkBoxShowIDS";
        checkBoxShowIDS.Size = new System.Drawing.Size(77, 17);
        checkBoxShowIDS.TabIndex = 106;
        checkBoxShowIDS.Text = "Pokaż IDS";
        toolTip1.SetToolTip(checkBoxShowIDS, " IDS (Ilość dni sprzedaży)  W ciągu ilu dni w tygodniowym okresie była sprzedaż towaru");
        checkBoxShowIDS.UseVisualStyleBackColor = true;
        // 
        // linkLabelRaportReapproWMEA
        // 
        linkLabelRaportReapproWMEA.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        linkLabelRaportReapproWMEA.AutoSize = true;
        linkLabelRaportReapproWMEA.BackColor = System.Drawing.Color.Transparent;
        linkLabelRaportReapproWMEA.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        linkLabelRaportReapproWMEA.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        linkLabelRaportReapproWMEA.Location = new System.Drawing.Point(324, 366);
        linkLabelRaportReapproWMEA.Name = "linkLabelRaportReapproWMEA";
        linkLabelRaportReapproWMEA.Size = new System.Drawing.Size(224, 13);
        linkLabelRaportReapproWMEA.TabIndex = 108;
        linkLabelRaportReapproWMEA.TabStop = true;
        linkLabelRaportReapproWMEA.Text = "Raport pozycji REAPPRO w zaplanowanych MEA";
        toolTip1.SetToolTip(linkLabelRaportReapproWMEA, resources.GetString("linkLabelRaportReapproWMEA.ToolTip"));
        linkLabelRaportReapproWMEA.VisitedLinkColor = System.Drawing.Color.Blue;
        linkLabelRaportReapproWMEA.Click += linkLabelRaportReapproWMEA_Click;
        // 
        // buttonNotatki
        // 
        buttonNotatki.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        buttonNotatki.BackColor = System.Drawing.Color.LightYellow;
        buttonNotatki.FlatAppearance.BorderSize = 0;
        buttonNotatki.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        buttonNotatki.ForeColor = System.Drawing.SystemColors.ControlText;
        buttonNotatki.Image = Properties.Resources.note;
        buttonNotatki.Location = new System.Drawing.Point(211, 382);
        buttonNotatki.Name = "buttonNotatki";
        buttonNotatki.Size = new System.Drawing.Size(35, 35);
        buttonNotatki.TabIndex = 125;
        buttonNotatki.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
        toolTip1.SetToolTip(buttonNotatki, "Notatki");
        buttonNotatki.UseVisualStyleBackColor = false;
        buttonNotatki.Click += buttonNotatki_Click;
        // 
        // pictureBoxTowarCadencier
        // 
        pictureBoxTowarCadencier.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        pictureBoxTowarCadencier.Image = Properties.Resources._c;
        pictureBoxTowarCadencier.Location = new System.Drawing.Point(101, 365);
        pictureBoxTowarCadencier.Name = "pictureBoxTowarCadencier";
        pictureBoxTowarCadencier.Size = new System.Drawing.Size(16, 16);
        pictureBoxTowarCadencier.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        pictureBoxTowarCadencier.TabIndex = 132;
        pictureBoxTowarCadencier.TabStop = false;
        toolTip1.SetToolTip(pictureBoxTowarCadencier, "Towar jest na liście CADENCIER");
        // 
        // pictureBoxTowarTop
        // 
        pictureBoxTowarTop.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        pictureBoxTowarTop.Image = Properties.Resources._t;
        pictureBoxTowarTop.Location = new System.Drawing.Point(84, 365);
        pictureBoxTowarTop.Name = "pictureBoxTowarTop";
        pictureBoxTowarTop.Size = new System.Drawing.Size(16, 16);
        pictureBoxTowarTop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        pictureBoxTowarTop.TabIndex = 131;
        pictureBoxTowarTop.TabStop = false;
        toolTip1.SetToolTip(pictureBoxTowarTop, "Towar jest na liście TOP");
        // 
        // pictureBoxTowarCC
        // 
        pictureBoxTowarCC.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        pictureBoxTowarCC.Image = Properties.Resources.ic_dyskontcena2;
        pictureBoxTowarCC.Location = new System.Drawing.Point(67, 365);
        pictureBoxTowarCC.Name = "pictureBoxTowarCC";
        pictureBoxTowarCC.Size = new System.Drawing.Size(16, 16);
        pictureBoxTowarCC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        pictureBoxTowarCC.TabIndex = 133;
        pictureBoxTowarCC.TabStop = false;
        toolTip1.SetToolTip(pictureBoxTowarCC, "Towar jest na liście Dyskont Cena");
        // 
        // pictureBoxWydrukPolki
        // 
        pictureBoxWydrukPolki.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        pictureBoxWydrukPolki.Image = (System.Drawing.Image)resources.GetObject("pictureBoxWydrukPolki.Image");
        pictureBoxWydrukPolki.Location = new System.Drawing.Point(24, 360);
        pictureBoxWydrukPolki.Name = "pictureBoxWydrukPolki";
        pictureBoxWydrukPolki.Size = new System.Drawing.Size(26, 21);
        pictureBoxWydrukPolki.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        pictureBoxWydrukPolki.TabIndex = 128;
        pictureBoxWydrukPolki.TabStop = false;
        toolTip1.SetToolTip(pictureBoxWydrukPolki, "Drukuj etykietę cenową towaru na drukarce kodów kreskowych");
        pictureBoxWydrukPolki.Visible = false;
        pictureBoxWydrukPolki.VisibleChanged += pictureBoxWydrukPolki_VisibleChanged;
        pictureBoxWydrukPolki.Click += pictureBoxWydrukPolki_Click;
        // 
        // pictureBoxFoto
        // 
        pictureBoxFoto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        pictureBoxFoto.Image = (System.Drawing.Image)resources.GetObject("pictureBoxFoto.Image");
        pictureBoxFoto.Location = new System.Drawing.Point(1, 360);
        pictureBoxFoto.Name = "pictureBoxFoto";
        pictureBoxFoto.Size = new System.Drawing.Size(21, 21);
        pictureBoxFoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        pictureBoxFoto.TabIndex = 134;
        pictureBoxFoto.TabStop = false;
        toolTip1.SetToolTip(pictureBoxFoto, "Podgląd zdjęcia produktu");
        pictureBoxFoto.Visible = false;
        pictureBoxFoto.Click += pictureBoxFoto_Click;
        // 
        // buttonKopiujDoSchowka
        // 
        buttonKopiujDoSchowka.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        buttonKopiujDoSchowka.BackColor = System.Drawing.Color.LightYellow;
        buttonKopiujDoSchowka.Image = Properties.Resources.clipboard_copy;
        buttonKopiujDoSchowka.Location = new System.Drawing.Point(498, 382);
        buttonKopiujDoSchowka.Name = "buttonKopiujDoSchowka";
        buttonKopiujDoSchowka.Size = new System.Drawing.Size(40, 35);
        buttonKopiujDoSchowka.TabIndex = 135;
        toolTip1.SetToolTip(buttonKopiujDoSchowka, "Kopiuj dokument do schowka");
        buttonKopiujDoSchowka.UseVisualStyleBackColor = false;
        buttonKopiujDoSchowka.Click += buttonKopiujDoSchowka_Click;
        // 
        // labelLikwidacje
        // 
        labelLikwidacje.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        labelLikwidacje.BackColor = System.Drawing.Color.FromArgb(218, 219, 211);
        labelLikwidacje.Font = new System.Drawing.Font("Tahoma", 8F);
        labelLikwidacje.Location = new System.Drawing.Point(377, 275);
        labelLikwidacje.Name = "labelLikwidacje";
        labelLikwidacje.Size = new System.Drawing.Size(42, 42);
        labelLikwidacje.TabIndex = 93;
        labelLikwidacje.Text = "102,34\r\n2:\r\n3:";
        toolTip1.SetToolTip(labelLikwidacje, "Likwidacja towaru we wczytanych własnych okresach czasu");
        // 
        // pictureBoxTowarN
        // 
        pictureBoxTowarN.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        pictureBoxTowarN.Image = Properties.Resources._n;
        pictureBoxTowarN.Location = new System.Drawing.Point(50, 365);
        pictureBoxTowarN.Name = "pictureBoxTowarN";
        pictureBoxTowarN.Size = new System.Drawing.Size(16, 16);
        pictureBoxTowarN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        pictureBoxTowarN.TabIndex = 138;
        pictureBoxTowarN.TabStop = false;
        toolTip1.SetToolTip(pictureBoxTowarN, "Towar jest na liście Nowości");
        // 
        // buttonGenerujZamowienie
        // 
        buttonGenerujZamowienie.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        buttonGenerujZamowienie.BackColor = System.Drawing.Color.LightYellow;
        buttonGenerujZamowienie.Location = new System.Drawing.Point(538, 382);
        buttonGenerujZamowienie.Name = "buttonGenerujZamowienie";
        buttonGenerujZamowienie.Size = new System.Drawing.Size(110, 35);
        buttonGenerujZamowienie.TabIndex = 139;
        buttonGenerujZamowienie.Text = "Generuj zamówienie do Mercalysa";
        toolTip1.SetToolTip(buttonGenerujZamowienie, "Utworzenie i wysłanie zamówienia do Mercalysa z pominięciem tworzenia zamówienia roboczego");
        buttonGenerujZamowienie.UseVisualStyleBackColor = false;
        buttonGenerujZamowienie.Click += buttonGenerujZamowienie_Click;
        // 
        // pictureBoxTowarNWK
        // 
        pictureBoxTowarNWK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        pictureBoxTowarNWK.Image = Properties.Resources.ic_najtanszy;
        pictureBoxTowarNWK.Location = new System.Drawing.Point(135, 366);
        pictureBoxTowarNWK.Name = "pictureBoxTowarNWK";
        pictureBoxTowarNWK.Size = new System.Drawing.Size(16, 16);
        pictureBoxTowarNWK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        pictureBoxTowarNWK.TabIndex = 141;
        pictureBoxTowarNWK.TabStop = false;
        toolTip1.SetToolTip(pictureBoxTowarNWK, "Towar jest na liście NAJTAŃSZY W KATEGORII");
        // 
        // label25
        // 
        label25.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        label25.BackColor = System.Drawing.Color.FromArgb(238, 239, 201);
        label25.Font = new System.Drawing.Font("Segoe Condensed", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        label25.Location = new System.Drawing.Point(305, 264);
        label25.Name = "label25";
        label25.Size = new System.Drawing.Size(114, 12);
        label25.TabIndex = 95;
        label25.Text = "Sprzedaż i likwidacja";
        // 
        // labelDLV
        // 
        labelDLV.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        labelDLV.BackColor = System.Drawing.Color.Navy;
        labelDLV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        labelDLV.ForeColor = System.Drawing.Color.White;
        labelDLV.Location = new System.Drawing.Point(633, 348);
        labelDLV.Name = "labelDLV";
        labelDLV.Size = new System.Drawing.Size(53, 32);
        labelDLV.TabIndex = 94;
        labelDLV.Text = "label4";
        // 
        // linkLabelZmienDoddatkowe
        // 
        linkLabelZmienDoddatkowe.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        linkLabelZmienDoddatkowe.BackColor = System.Drawing.Color.Transparent;
        linkLabelZmienDoddatkowe.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        linkLabelZmienDoddatkowe.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        linkLabelZmienDoddatkowe.Location = new System.Drawing.Point(591, 348);
        linkLabelZmienDoddatkowe.Name = "linkLabelZmienDoddatkowe";
        linkLabelZmienDoddatkowe.Size = new System.Drawing.Size(35, 16);
        linkLabelZmienDoddatkowe.TabIndex = 97;
        linkLabelZmienDoddatkowe.TabStop = true;
        linkLabelZmienDoddatkowe.Text = "zmień";
        linkLabelZmienDoddatkowe.Visible = false;
        linkLabelZmienDoddatkowe.VisitedLinkColor = System.Drawing.Color.Blue;
        linkLabelZmienDoddatkowe.Click += labelDodatkowe_Click;
        linkLabelZmienDoddatkowe.MouseLeave += link_MouseLeave;
        linkLabelZmienDoddatkowe.MouseHover += link_MouseHover;
        // 
        // buttonZerujIlosciAll
        // 
        buttonZerujIlosciAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        buttonZerujIlosciAll.BackColor = System.Drawing.Color.LightYellow;
        buttonZerujIlosciAll.Location = new System.Drawing.Point(246, 382);
        buttonZerujIlosciAll.Name = "buttonZerujIlosciAll";
        buttonZerujIlosciAll.Size = new System.Drawing.Size(129, 35);
        buttonZerujIlosciAll.TabIndex = 98;
        buttonZerujIlosciAll.Text = "Wyzeruj ilości towarów";
        buttonZerujIlosciAll.UseVisualStyleBackColor = false;
        buttonZerujIlosciAll.Click += buttonZerujIlosciAll_Click;
        // 
        // toolTip2
        // 
        toolTip2.AutomaticDelay = 250;
        // 
        // linkLabelKopiujEan
        // 
        linkLabelKopiujEan.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        linkLabelKopiujEan.AutoSize = true;
        linkLabelKopiujEan.BackColor = System.Drawing.Color.Transparent;
        linkLabelKopiujEan.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        linkLabelKopiujEan.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        linkLabelKopiujEan.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        linkLabelKopiujEan.Location = new System.Drawing.Point(205, 366);
        linkLabelKopiujEan.Name = "linkLabelKopiujEan";
        linkLabelKopiujEan.Size = new System.Drawing.Size(56, 13);
        linkLabelKopiujEan.TabIndex = 104;
        linkLabelKopiujEan.TabStop = true;
        linkLabelKopiujEan.Text = "kopiuj EAN";
        linkLabelKopiujEan.Visible = false;
        linkLabelKopiujEan.VisitedLinkColor = System.Drawing.Color.Blue;
        linkLabelKopiujEan.VisibleChanged += linkLabelKopiujEan_VisibleChanged;
        linkLabelKopiujEan.Click += linkLabelKopiujEan_Click;
        linkLabelKopiujEan.MouseLeave += link_MouseLeave;
        linkLabelKopiujEan.MouseHover += link_MouseHover;
        // 
        // linkLabelKopiujITM8
        // 
        linkLabelKopiujITM8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        linkLabelKopiujITM8.AutoSize = true;
        linkLabelKopiujITM8.BackColor = System.Drawing.Color.Transparent;
        linkLabelKopiujITM8.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        linkLabelKopiujITM8.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        linkLabelKopiujITM8.Location = new System.Drawing.Point(261, 366);
        linkLabelKopiujITM8.Name = "linkLabelKopiujITM8";
        linkLabelKopiujITM8.Size = new System.Drawing.Size(61, 13);
        linkLabelKopiujITM8.TabIndex = 105;
        linkLabelKopiujITM8.TabStop = true;
        linkLabelKopiujITM8.Text = "kopiuj ITM8";
        linkLabelKopiujITM8.Visible = false;
        linkLabelKopiujITM8.VisitedLinkColor = System.Drawing.Color.Blue;
        linkLabelKopiujITM8.Click += linkLabelKopiujITM8_Click;
        linkLabelKopiujITM8.MouseLeave += link_MouseLeave;
        linkLabelKopiujITM8.MouseHover += link_MouseHover;
        // 
        // statusStrip1
        // 
        statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabel1, toolStripDropDownButtonOkresSprzedazy, toolStripStatusLabel2, toolStripDropDownButtonOkresyWidok });
        statusStrip1.Location = new System.Drawing.Point(0, 705);
        statusStrip1.Name = "statusStrip1";
        statusStrip1.Size = new System.Drawing.Size(1044, 22);
        statusStrip1.TabIndex = 107;
        statusStrip1.Text = "statusStrip1";
        // 
        // toolStripStatusLabel1
        // 
        toolStripStatusLabel1.BackColor = System.Drawing.Color.Transparent;
        toolStripStatusLabel1.Name = "toolStripStatusLabel1";
        toolStripStatusLabel1.Size = new System.Drawing.Size(159, 17);
        toolStripStatusLabel1.Text = "Analizowany okres sprzedaży";
        // 
        // toolStripDropDownButtonOkresSprzedazy
        // 
        toolStripDropDownButtonOkresSprzedazy.AutoToolTip = false;
        toolStripDropDownButtonOkresSprzedazy.BackColor = System.Drawing.Color.Transparent;
        toolStripDropDownButtonOkresSprzedazy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        toolStripDropDownButtonOkresSprzedazy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { t1, t2, t3, t6, t9, t12, t24, t36, t0, t1000 });
        toolStripDropDownButtonOkresSprzedazy.ForeColor = System.Drawing.Color.Blue;
        toolStripDropDownButtonOkresSprzedazy.Image = (System.Drawing.Image)resources.GetObject("toolStripDropDownButtonOkresSprzedazy.Image");
        toolStripDropDownButtonOkresSprzedazy.ImageTransparentColor = System.Drawing.Color.Magenta;
        toolStripDropDownButtonOkresSprzedazy.Name = "toolStripDropDownButtonOkresSprzedazy";
        toolStripDropDownButtonOkresSprzedazy.Size = new System.Drawing.Size(104, 20);
        toolStripDropDownButtonOkresSprzedazy.Text = "Okres sprzedaży";
        // 
        // t1
        // 
        t1.Name = "t1";
        t1.Size = new System.Drawing.Size(135, 22);
        t1.Text = "1 miesiąc";
        // 
        // t2
        // 
        t2.Name = "t2";
        t2.Size = new System.Drawing.Size(135, 22);
        t2.Text = "2 miesiące";
        // 
        // t3
        // 
        t3.Name = "t3";
        t3.Size = new System.Drawing.Size(135, 22);
        t3.Text = "3 miesiące";
        // 
        // t6
        // 
        t6.Name = "t6";
        t6.Size = new System.Drawing.Size(135, 22);
        t6.Text = "6 miesięcy";
        // 
        // t9
        // 
        t9.Name = "t9";
        t9.Size = new System.Drawing.Size(135, 22);
        t9.Text = "9 miesięcy";
        // 
        // t12
        // 
        t12.Name = "t12";
        t12.Size = new System.Drawing.Size(135, 22);
        t12.Text = "12 miesięcy";
        // 
        // t24
        // 
        t24.Name = "t24";
        t24.Size = new System.Drawing.Size(135, 22);
        t24.Text = "24 miesiące";
        // 
        // t36
        // 
        t36.Name = "t36";
        t36.Size = new System.Drawing.Size(135, 22);
        t36.Text = "36 miesięcy";
        // 
        // t0
        // 
        t0.Name = "t0";
        t0.Size = new System.Drawing.Size(135, 22);
        t0.Text = "Bieżący rok";
        // 
        // t1000
        // 
        t1000.Name = "t1000";
        t1000.Size = new System.Drawing.Size(135, 22);
        t1000.Text = "Dowolny";
        // 
        // toolStripStatusLabel2
        // 
        toolStripStatusLabel2.BackColor = System.Drawing.Color.Transparent;
        toolStripStatusLabel2.ImageTransparentColor = System.Drawing.Color.Transparent;
        toolStripStatusLabel2.Name = "toolStripStatusLabel2";
        toolStripStatusLabel2.Size = new System.Drawing.Size(97, 17);
        toolStripStatusLabel2.Text = "Okresy sprzedaży";
        // 
        // toolStripDropDownButtonOkresyWidok
        // 
        toolStripDropDownButtonOkresyWidok.AutoToolTip = false;
        toolStripDropDownButtonOkresyWidok.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        toolStripDropDownButtonOkresyWidok.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { tygodniowyToolStripMenuItem, miesiecznyToolStripMenuItem });
        toolStripDropDownButtonOkresyWidok.ForeColor = System.Drawing.Color.Blue;
        toolStripDropDownButtonOkresyWidok.Image = (System.Drawing.Image)resources.GetObject("toolStripDropDownButtonOkresyWidok.Image");
        toolStripDropDownButtonOkresyWidok.ImageTransparentColor = System.Drawing.Color.Magenta;
        toolStripDropDownButtonOkresyWidok.Name = "toolStripDropDownButtonOkresyWidok";
        toolStripDropDownButtonOkresyWidok.Size = new System.Drawing.Size(54, 20);
        toolStripDropDownButtonOkresyWidok.Text = "Widok";
        // 
        // tygodniowyToolStripMenuItem
        // 
        tygodniowyToolStripMenuItem.Name = "tygodniowyToolStripMenuItem";
        tygodniowyToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
        tygodniowyToolStripMenuItem.Text = "Tygodniowe";
        // 
        // miesiecznyToolStripMenuItem
        // 
        miesiecznyToolStripMenuItem.Name = "miesiecznyToolStripMenuItem";
        miesiecznyToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
        miesiecznyToolStripMenuItem.Text = "Miesięczne";
        // 
        // checkBoxAutoUkrywanie
        // 
        checkBoxAutoUkrywanie.AutoSize = true;
        checkBoxAutoUkrywanie.BackColor = System.Drawing.Color.Transparent;
        checkBoxAutoUkrywanie.Location = new System.Drawing.Point(41, 349);
        checkBoxAutoUkrywanie.Name = "checkBoxAutoUkrywanie";
        checkBoxAutoUkrywanie.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        checkBoxAutoUkrywanie.Size = new System.Drawing.Size(235, 17);
        checkBoxAutoUkrywanie.TabIndex = 109;
        checkBoxAutoUkrywanie.Text = "Oznacz pozycje jako ukrytą po zmianie ilości";
        checkBoxAutoUkrywanie.UseVisualStyleBackColor = false;
        // 
        // checkBoxShowMinMaxPrice
        // 
        checkBoxShowMinMaxPrice.AutoSize = true;
        checkBoxShowMinMaxPrice.BackColor = System.Drawing.Color.Transparent;
        checkBoxShowMinMaxPrice.Location = new System.Drawing.Point(133, 329);
        checkBoxShowMinMaxPrice.Name = "checkBoxShowMinMaxPrice";
        checkBoxShowMinMaxPrice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        checkBoxShowMinMaxPrice.Size = new System.Drawing.Size(127, 17);
        checkBoxShowMinMaxPrice.TabIndex = 113;
        checkBoxShowMinMaxPrice.Text = "Pokaż ceny Min/Max";
        checkBoxShowMinMaxPrice.UseVisualStyleBackColor = false;
        // 
        // panelFiltrKolor
        // 
        panelFiltrKolor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        panelFiltrKolor.Controls.Add(checkBoxKolorInvert);
        panelFiltrKolor.Controls.Add(label19);
        panelFiltrKolor.Controls.Add(label18);
        panelFiltrKolor.Controls.Add(buttonCancelKolor);
        panelFiltrKolor.Controls.Add(buttonOKKolor);
        panelFiltrKolor.Controls.Add(checkBoxKolorGreen);
        panelFiltrKolor.Controls.Add(checkBoxKolorRed);
        panelFiltrKolor.Controls.Add(checkBoxKolorBlack);
        panelFiltrKolor.Controls.Add(checkBoxKolorBlue);
        panelFiltrKolor.Location = new System.Drawing.Point(76, 420);
        panelFiltrKolor.Name = "panelFiltrKolor";
        panelFiltrKolor.Size = new System.Drawing.Size(400, 258);
        panelFiltrKolor.TabIndex = 114;
        panelFiltrKolor.Visible = false;
        // 
        // checkBoxKolorInvert
        // 
        checkBoxKolorInvert.AutoSize = true;
        checkBoxKolorInvert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        checkBoxKolorInvert.Location = new System.Drawing.Point(8, 22);
        checkBoxKolorInvert.Name = "checkBoxKolorInvert";
        checkBoxKolorInvert.Size = new System.Drawing.Size(383, 30);
        checkBoxKolorInvert.TabIndex = 9;
        checkBoxKolorInvert.Text = "Pokaż tylko pozycje nie występujące w zamówieniach:\r\ndziś lub jutro, w ciągu 30 dni, spóźnione w ostatnich 14 dniach\r\n";
        checkBoxKolorInvert.UseVisualStyleBackColor = true;
        // 
        // label19
        // 
        label19.AutoSize = true;
        label19.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        label19.Location = new System.Drawing.Point(54, 42);
        label19.Name = "label19";
        label19.Size = new System.Drawing.Size(262, 14);
        label19.TabIndex = 8;
        label19.Text = "Ukryć pozycje o następujących własciwościach:";
        label19.Visible = false;
        // 
        // label18
        // 
        label18.BackColor = System.Drawing.Color.LightSteelBlue;
        label18.Location = new System.Drawing.Point(0, 0);
        label18.Name = "label18";
        label18.Size = new System.Drawing.Size(399, 15);
        label18.TabIndex = 6;
        label18.Text = "Filtr występowania pozycji w zamówieniach";
        label18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // buttonCancelKolor
        // 
        buttonCancelKolor.Location = new System.Drawing.Point(224, 225);
        buttonCancelKolor.Name = "buttonCancelKolor";
        buttonCancelKolor.Size = new System.Drawing.Size(75, 28);
        buttonCancelKolor.TabIndex = 5;
        buttonCancelKolor.Text = "Anuluj";
        buttonCancelKolor.UseVisualStyleBackColor = true;
        // 
        // buttonOKKolor
        // 
        buttonOKKolor.Location = new System.Drawing.Point(314, 225);
        buttonOKKolor.Name = "buttonOKKolor";
        buttonOKKolor.Size = new System.Drawing.Size(75, 28);
        buttonOKKolor.TabIndex = 4;
        buttonOKKolor.Text = "Zastosuj";
        buttonOKKolor.UseVisualStyleBackColor = true;
        // 
        // checkBoxKolorGreen
        // 
        checkBoxKolorGreen.Image = Properties.Resources._06;
        checkBoxKolorGreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        checkBoxKolorGreen.Location = new System.Drawing.Point(8, 185);
        checkBoxKolorGreen.Name = "checkBoxKolorGreen";
        checkBoxKolorGreen.Size = new System.Drawing.Size(350, 36);
        checkBoxKolorGreen.TabIndex = 3;
        checkBoxKolorGreen.Text = "występuje w zamówieniach w ciągu 30 dni z ilością zero";
        checkBoxKolorGreen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        checkBoxKolorGreen.UseVisualStyleBackColor = true;
        // 
        // checkBoxKolorRed
        // 
        checkBoxKolorRed.Image = Properties.Resources._05;
        checkBoxKolorRed.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        checkBoxKolorRed.Location = new System.Drawing.Point(8, 143);
        checkBoxKolorRed.Name = "checkBoxKolorRed";
        checkBoxKolorRed.Size = new System.Drawing.Size(350, 36);
        checkBoxKolorRed.TabIndex = 2;
        checkBoxKolorRed.Text = "był w zamówieniach promocyjnych w ostatnich 14 dniach ale nie zrealizowano";
        checkBoxKolorRed.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        checkBoxKolorRed.UseVisualStyleBackColor = true;
        // 
        // checkBoxKolorBlack
        // 
        checkBoxKolorBlack.Image = Properties.Resources._02;
        checkBoxKolorBlack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        checkBoxKolorBlack.Location = new System.Drawing.Point(8, 101);
        checkBoxKolorBlack.Name = "checkBoxKolorBlack";
        checkBoxKolorBlack.Size = new System.Drawing.Size(350, 36);
        checkBoxKolorBlack.TabIndex = 1;
        checkBoxKolorBlack.Text = "występuje w zamówieniu w ciągu 30 dni (ale nie dziś i jutro)";
        checkBoxKolorBlack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        checkBoxKolorBlack.UseVisualStyleBackColor = true;
        // 
        // checkBoxKolorBlue
        // 
        checkBoxKolorBlue.Image = Properties.Resources._01;
        checkBoxKolorBlue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        checkBoxKolorBlue.Location = new System.Drawing.Point(8, 59);
        checkBoxKolorBlue.Name = "checkBoxKolorBlue";
        checkBoxKolorBlue.Size = new System.Drawing.Size(350, 36);
        checkBoxKolorBlue.TabIndex = 0;
        checkBoxKolorBlue.Text = "występuje w zamówieniu dziś lub jutro";
        checkBoxKolorBlue.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        checkBoxKolorBlue.UseVisualStyleBackColor = true;
        // 
        // linkLabelMultikody
        // 
        linkLabelMultikody.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        linkLabelMultikody.AutoSize = true;
        linkLabelMultikody.BackColor = System.Drawing.Color.Transparent;
        linkLabelMultikody.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        linkLabelMultikody.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        linkLabelMultikody.Location = new System.Drawing.Point(249, 268);
        linkLabelMultikody.Name = "linkLabelMultikody";
        linkLabelMultikody.Size = new System.Drawing.Size(53, 13);
        linkLabelMultikody.TabIndex = 116;
        linkLabelMultikody.TabStop = true;
        linkLabelMultikody.Text = "Multikody";
        linkLabelMultikody.Visible = false;
        linkLabelMultikody.VisitedLinkColor = System.Drawing.Color.Blue;
        linkLabelMultikody.Click += linkLabelMultikody_Click;
        // 
        // panelPromo
        // 
        panelPromo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        panelPromo.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
        panelPromo.Controls.Add(labelProm);
        panelPromo.Controls.Add(labelProm2);
        panelPromo.Controls.Add(labelPromData);
        panelPromo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Strikeout, System.Drawing.GraphicsUnit.Point, 238);
        panelPromo.Location = new System.Drawing.Point(321, 300);
        panelPromo.Name = "panelPromo";
        panelPromo.Size = new System.Drawing.Size(291, 18);
        panelPromo.TabIndex = 121;
        // 
        // labelProm
        // 
        labelProm.AutoSize = true;
        labelProm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        labelProm.Location = new System.Drawing.Point(163, 1);
        labelProm.Name = "labelProm";
        labelProm.Size = new System.Drawing.Size(51, 16);
        labelProm.TabIndex = 3;
        labelProm.Text = "999,99";
        // 
        // labelProm2
        // 
        labelProm2.AutoSize = true;
        labelProm2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Strikeout, System.Drawing.GraphicsUnit.Point, 238);
        labelProm2.Location = new System.Drawing.Point(232, 1);
        labelProm2.Name = "labelProm2";
        labelProm2.Size = new System.Drawing.Size(51, 16);
        labelProm2.TabIndex = 1;
        labelProm2.Text = "999,99";
        labelProm2.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // labelPromData
        // 
        labelPromData.AutoSize = true;
        labelPromData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        labelPromData.Location = new System.Drawing.Point(0, 2);
        labelPromData.Name = "labelPromData";
        labelPromData.Size = new System.Drawing.Size(137, 13);
        labelPromData.TabIndex = 0;
        labelPromData.Text = "2019-01-01 do 2019-12-31";
        // 
        // labelPtaszekIlosc
        // 
        labelPtaszekIlosc.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        labelPtaszekIlosc.AutoSize = true;
        labelPtaszekIlosc.Location = new System.Drawing.Point(236, 3);
        labelPtaszekIlosc.Name = "labelPtaszekIlosc";
        labelPtaszekIlosc.Size = new System.Drawing.Size(35, 13);
        labelPtaszekIlosc.TabIndex = 121;
        labelPtaszekIlosc.Text = "label6";
        // 
        // linkLabelOdkryj
        // 
        linkLabelOdkryj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        linkLabelOdkryj.AutoSize = true;
        linkLabelOdkryj.BackColor = System.Drawing.Color.Transparent;
        linkLabelOdkryj.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        linkLabelOdkryj.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        linkLabelOdkryj.Location = new System.Drawing.Point(458, 419);
        linkLabelOdkryj.Name = "linkLabelOdkryj";
        linkLabelOdkryj.Size = new System.Drawing.Size(106, 13);
        linkLabelOdkryj.TabIndex = 126;
        linkLabelOdkryj.TabStop = true;
        linkLabelOdkryj.Text = "Odkryj ukryte pozycje";
        linkLabelOdkryj.VisitedLinkColor = System.Drawing.Color.Blue;
        linkLabelOdkryj.Click += linkLabelOdkryj_Click;
        // 
        // linkLabelPrzedruk
        // 
        linkLabelPrzedruk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        linkLabelPrzedruk.AutoSize = true;
        linkLabelPrzedruk.BackColor = System.Drawing.Color.Transparent;
        linkLabelPrzedruk.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        linkLabelPrzedruk.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        linkLabelPrzedruk.Location = new System.Drawing.Point(665, 335);
        linkLabelPrzedruk.Name = "linkLabelPrzedruk";
        linkLabelPrzedruk.Size = new System.Drawing.Size(83, 13);
        linkLabelPrzedruk.TabIndex = 127;
        linkLabelPrzedruk.TabStop = true;
        linkLabelPrzedruk.Text = "Przedruk etykiet";
        linkLabelPrzedruk.VisitedLinkColor = System.Drawing.Color.Blue;
        linkLabelPrzedruk.Click += linkLabelPrzedruk_Click;
        // 
        // linkLabelCenyZakupu
        // 
        linkLabelCenyZakupu.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        linkLabelCenyZakupu.AutoSize = true;
        linkLabelCenyZakupu.BackColor = System.Drawing.Color.Transparent;
        linkLabelCenyZakupu.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        linkLabelCenyZakupu.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        linkLabelCenyZakupu.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        linkLabelCenyZakupu.Location = new System.Drawing.Point(156, 366);
        linkLabelCenyZakupu.Name = "linkLabelCenyZakupu";
        linkLabelCenyZakupu.Size = new System.Drawing.Size(48, 13);
        linkLabelCenyZakupu.TabIndex = 129;
        linkLabelCenyZakupu.TabStop = true;
        linkLabelCenyZakupu.Text = "Dostawy";
        linkLabelCenyZakupu.Visible = false;
        linkLabelCenyZakupu.VisitedLinkColor = System.Drawing.Color.Blue;
        linkLabelCenyZakupu.Click += linkLabelCenyZakupu_Click;
        // 
        // checkBoxOknoDostawNaWIerzchu
        // 
        checkBoxOknoDostawNaWIerzchu.AutoSize = true;
        checkBoxOknoDostawNaWIerzchu.BackColor = System.Drawing.Color.Transparent;
        checkBoxOknoDostawNaWIerzchu.Location = new System.Drawing.Point(567, 388);
        checkBoxOknoDostawNaWIerzchu.Name = "checkBoxOknoDostawNaWIerzchu";
        checkBoxOknoDostawNaWIerzchu.Size = new System.Drawing.Size(127, 17);
        checkBoxOknoDostawNaWIerzchu.TabIndex = 130;
        checkBoxOknoDostawNaWIerzchu.Text = "Dostawy na wierzchu";
        checkBoxOknoDostawNaWIerzchu.UseVisualStyleBackColor = false;
        // 
        // panel3
        // 
        panel3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        panel3.BackColor = System.Drawing.Color.Transparent;
        panel3.Controls.Add(pictureBoxHistoriaZamowien);
        panel3.Controls.Add(labelPtaszekIlosc);
        panel3.Controls.Add(panel2);
        panel3.Controls.Add(labelHistoryCounter);
        panel3.Controls.Add(label2);
        panel3.Controls.Add(label_promocyjne);
        panel3.Controls.Add(panel1);
        panel3.Controls.Add(buttonPrev);
        panel3.Controls.Add(buttonNext);
        panel3.Location = new System.Drawing.Point(746, 265);
        panel3.Name = "panel3";
        panel3.Size = new System.Drawing.Size(295, 155);
        panel3.TabIndex = 136;
        // 
        // panelCadDed
        // 
        panelCadDed.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        panelCadDed.Controls.Add(labelCadDed);
        panelCadDed.Location = new System.Drawing.Point(118, 365);
        panelCadDed.Name = "panelCadDed";
        panelCadDed.Size = new System.Drawing.Size(16, 16);
        panelCadDed.TabIndex = 137;
        // 
        // labelCadDed
        // 
        labelCadDed.AutoSize = true;
        labelCadDed.BackColor = System.Drawing.Color.Transparent;
        labelCadDed.Dock = System.Windows.Forms.DockStyle.Fill;
        labelCadDed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        labelCadDed.Location = new System.Drawing.Point(0, 0);
        labelCadDed.Margin = new System.Windows.Forms.Padding(0);
        labelCadDed.Name = "labelCadDed";
        labelCadDed.Size = new System.Drawing.Size(15, 14);
        labelCadDed.TabIndex = 117;
        labelCadDed.Text = "B";
        labelCadDed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // label30dni
        // 
        label30dni.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        label30dni.AutoSize = true;
        label30dni.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        label30dni.Location = new System.Drawing.Point(251, 336);
        label30dni.Name = "label30dni";
        label30dni.Size = new System.Drawing.Size(89, 13);
        label30dni.TabIndex = 140;
        label30dni.Text = "NC 30 dni: 123,45";
        label30dni.Click += label30dni_Click;
        // 
        // ReproPage
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        AutoScroll = true;
        BackColor = System.Drawing.SystemColors.Window;
        ClientSize = new System.Drawing.Size(1044, 727);
        Controls.Add(pictureBoxTowarNWK);
        Controls.Add(label30dni);
        Controls.Add(buttonGenerujZamowienie);
        Controls.Add(pictureBoxTowarN);
        Controls.Add(panelCadDed);
        Controls.Add(buttonKopiujDoSchowka);
        Controls.Add(pictureBoxFoto);
        Controls.Add(pictureBoxTowarCC);
        Controls.Add(pictureBoxTowarCadencier);
        Controls.Add(pictureBoxTowarTop);
        Controls.Add(checkBoxOknoDostawNaWIerzchu);
        Controls.Add(linkLabelCenyZakupu);
        Controls.Add(pictureBoxWydrukPolki);
        Controls.Add(linkLabelPrzedruk);
        Controls.Add(linkLabelOdkryj);
        Controls.Add(buttonNotatki);
        Controls.Add(panelPromo);
        Controls.Add(linkLabelMultikody);
        Controls.Add(panelFiltrKolor);
        Controls.Add(checkBoxShowMinMaxPrice);
        Controls.Add(checkBoxAutoUkrywanie);
        Controls.Add(linkLabelRaportReapproWMEA);
        Controls.Add(statusStrip1);
        Controls.Add(linkLabelKopiujEan);
        Controls.Add(linkLabelKopiujITM8);
        Controls.Add(buttonLornetka);
        Controls.Add(buttonSzybkiSkan);
        Controls.Add(buttonZerujIlosciAll);
        Controls.Add(linkLabelZmienDoddatkowe);
        Controls.Add(pictureBoxKeyboard);
        Controls.Add(label25);
        Controls.Add(labelDLV);
        Controls.Add(labelLikwidacje);
        Controls.Add(labelPrio);
        Controls.Add(labelFaceInfo);
        Controls.Add(buttonNextPromo);
        Controls.Add(buttonPrevPromo);
        Controls.Add(label1);
        Controls.Add(dataGridView2);
        Controls.Add(labelNazwa);
        Controls.Add(buttonPrint2);
        Controls.Add(buttonPrint);
        Controls.Add(buttonSaveToFile);
        Controls.Add(button1);
        Controls.Add(splitContainer1);
        Controls.Add(checkBox1);
        Controls.Add(dataGridView1);
        Controls.Add(label3);
        Controls.Add(labelOkresy);
        Controls.Add(labelDetencja);
        Controls.Add(labelITM);
        Controls.Add(button_search);
        Controls.Add(pictureBoxOK);
        Controls.Add(labelDodatkowe);
        Controls.Add(buttonDodaj);
        Controls.Add(labelInfo);
        Controls.Add(button_exit);
        Controls.Add(textBox1);
        Controls.Add(checkBoxShowIDS);
        Controls.Add(panel3);
        DoubleBuffered = true;
        Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        MinimumSize = new System.Drawing.Size(980, 640);
        Name = "ReproPage";
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "Dokument na podstawie pliku tekstowego REAPPRO";
        FormClosing += Repro_FormClosing;
        Load += PriceCheckWindow_Load;
        panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(pictureBoxHistoriaZamowien)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxOK)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(dataGridView1)).EndInit();
        splitContainer1.Panel1.ResumeLayout(false);
        splitContainer1.Panel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(splitContainer1)).EndInit();
        splitContainer1.ResumeLayout(false);
        panelFiltr.ResumeLayout(false);
        panelFiltr.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(numericUpDownQtyWarehouse)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(numericUpDownRotacja)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(numericUpDownQty)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxKeyboard)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(dataGridView2)).EndInit();
        panel2.ResumeLayout(false);
        panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxTowarCadencier)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxTowarTop)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxTowarCC)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxWydrukPolki)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxFoto)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxTowarN)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxTowarNWK)).EndInit();
        statusStrip1.ResumeLayout(false);
        statusStrip1.PerformLayout();
        panelFiltrKolor.ResumeLayout(false);
        panelFiltrKolor.PerformLayout();
        panelPromo.ResumeLayout(false);
        panelPromo.PerformLayout();
        panel3.ResumeLayout(false);
        panel3.PerformLayout();
        panelCadDed.ResumeLayout(false);
        panelCadDed.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
