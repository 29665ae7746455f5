/*
 * Shows one ClassItemMEA record in a modal dialog and lets the user edit it. On Load the fields
 * are copied into the controls. On OK the input is checked and, if it passes, written back to Item
 * and the dialog returns DialogResult.OK. Cancel closes the dialog without writing anything. The
 * caller sets TrybDodawania before showing the form to switch it into adding mode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Transmisja;

namespace PriceChecker.Okna.MeaReappro
{
	public class MeaPosEdit : Form
	{
		/// <summary>
		/// Values are read from this object. The item constructor points it at the same object as
		/// Item, so anything written to Item is also seen here.
		/// </summary>
		private ClassItemMEA ItemSource;

		public ClassItemMEA Item;

		/// <summary>
		/// Read only in Load, so it must be set before the form is shown. When true, the OK button
		/// reads "Dodaj" and the Lp text is selected.
		/// </summary>
		public bool TrybDodawania;

		private IContainer components;

		private Label label1;

		private NumericUpDown numericUpDown1;

		private Label label2;

		private TextBox textBoxNazwa;

		private Label label3;

		private TextBox textBoxEAN;
		private TextBox textBoxKodMEA;
		private Label label4;
		private TextBox textBoxKodCAD;
		private Label label5;
		private Button buttonCancel;
		private Button buttonOK;
		private TextBox textBoxMarka;
		private Label label6;
		private NumericUpDown numericUpDownSztCol;
		private Label label7;
		private NumericUpDown numericUpDownColPal;
		private Label label8;
		private NumericUpDown numericUpDownVAT;
		private Label label9;
		private TextBox textBoxMEAzn;
		private Label label10;
		private TextBox textBoxMEAsb;
		private Label label11;
		private TextBox textBoxMEAmarza;
		private Label label12;
		private TextBox textBoxCADmarza;
		private Label label13;
		private TextBox textBoxCADsb;
		private Label label14;
		private TextBox textBoxCADzn;
		private Label label15;
		private Label label16;
		private Label label17;
		private NumericUpDown numericUpDownDLV;

		public MeaPosEdit()
		{
			InitializeComponent();
			if (Parametry.UseSkin)
			{
				new Common().UstawSkin(this, Parametry.UseSkin);
			}
			ItemSource = null;
			Item = null;
		}

		/// <summary>
		/// The dialog edits the caller's object in place, because both fields hold the passed
		/// reference.
		/// </summary>
		public MeaPosEdit(ClassItemMEA item)
		{
			InitializeComponent();
			if (Parametry.UseSkin)
			{
				new Common().UstawSkin(this, Parametry.UseSkin);
			}
			ItemSource = item;
			Item = item;
		}

		private void MeaPosEdit_Load(object sender, EventArgs e)
		{
			WyswietlItem();
			numericUpDown1.Focus();
			if (TrybDodawania)
			{
				buttonOK.Text = "Dodaj";
				try
				{
					// Selects the first character of the spin box text. Any failure is ignored so
					// that loading still finishes.
					numericUpDown1.Select(0, 1);
				}
				catch
				{
				}
			}
		}

		private void WyswietlItem()
		{
			try
			{
				// The Value setter throws when the number is outside the control's range of 1–600.
				// The catch then keeps the default of 1 instead of failing the whole load.
				numericUpDown1.Value = ItemSource.lp;
			}
			catch
			{
			}
			textBoxEAN.Text = ItemSource.ean;
			textBoxKodCAD.Text = ItemSource.kodCAD;
			textBoxKodMEA.Text = ItemSource.kodMEA;
			textBoxMarka.Text = ItemSource.marka;
			textBoxNazwa.Text = ItemSource.nazwa;
			numericUpDownSztCol.Value = ItemSource.sztCOLI;
			numericUpDownColPal.Value = ItemSource.COLIpal;
			numericUpDownVAT.Value = ItemSource.vat;
			try
			{
				numericUpDownDLV.Value = ItemSource.TerminPrzyd;
			}
			catch
			{
			}
			// The "0.00" format uses the current culture and always shows two decimals, so 12.3
			// appears as "12.30".
			textBoxMEAmarza.Text = ItemSource.MarzaMEA.ToString("0.00");
			textBoxMEAsb.Text = ItemSource.CenaSPBMEA.ToString("0.00");
			textBoxMEAzn.Text = ItemSource.CenaZKNMEA.ToString("0.00");
			textBoxCADmarza.Text = ItemSource.MarzaCAD.ToString("0.00");
			textBoxCADsb.Text = ItemSource.CenaSPBCAD.ToString("0.00");
			textBoxCADzn.Text = ItemSource.CenaZKNCAD.ToString("0.00");
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			Close();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Spaces are removed and the cleaned text is written back to the box, so the checks
			// and the saved code both see it. For example, "6 123 45" becomes "612345". Every
			// failed check shows a message and returns, which leaves the dialog open.
			textBoxKodMEA.Text = textBoxKodMEA.Text.Replace(" ", "");
			if (textBoxKodMEA.Text == "")
			{
				MessageBox2.Show("Należy podać kod ITM towaru");
				return;
			}
			string text = textBoxKodMEA.Text;
			foreach (char c in text)
			{
				if (c < '0' || c > '9')
				{
					MessageBox2.Show("Nieprawidłowy kod ITM towaru");
					return;
				}
			}
			if (textBoxKodMEA.Text == "")
			{
				MessageBox2.Show("Nieprawidłowy kod ITM towaru");
				return;
			}
			if (!textBoxKodMEA.Text.StartsWith("6"))
			{
				MessageBox2.Show("Nieprawidłowy kod ITM towaru");
				return;
			}
			// The control's minimum is 0, so this check is what rejects zero pieces per COLI.
			if (numericUpDownSztCol.Value < 1m)
			{
				MessageBox2.Show("Nieprawidłowa ilosc sztuk w COLI");
				return;
			}
			// Every price is parsed before anything is written to the item, so a parse error shows its
			// message and keeps the dialog open with the item unchanged.
			try
			{
				foreach (TextBox cena in new[] { textBoxCADzn, textBoxCADsb, textBoxCADmarza, textBoxMEAzn, textBoxMEAsb, textBoxMEAmarza })
				{
					decimal.Parse(cena.Text);
				}
			}
			catch (Exception ex)
			{
				MessageBox2.Show(ex.Message);
				return;
			}
			try
			{
				Item.lp = (int)numericUpDown1.Value;
			}
			catch
			{
			}
			// Item and ItemSource are the same object, so each comparison only skips assigning a
			// value that hasn't changed.
			if (textBoxEAN.Text != ItemSource.ean)
			{
				Item.ean = textBoxEAN.Text;
			}
			if (textBoxKodMEA.Text != ItemSource.kodMEA)
			{
				Item.kodMEA = textBoxKodMEA.Text;
			}
			if (textBoxKodCAD.Text != ItemSource.kodCAD)
			{
				Item.kodCAD = textBoxKodCAD.Text;
			}
			if (textBoxNazwa.Text != ItemSource.nazwa)
			{
				Item.nazwa = textBoxNazwa.Text;
			}
			if (textBoxMarka.Text != ItemSource.marka)
			{
				Item.marka = textBoxMarka.Text;
			}
			// Parsing uses the current culture, matching the "0.00" display.
			try
			{
				Item.CenaZKNCAD = decimal.Parse(textBoxCADzn.Text);
				Item.CenaSPBCAD = decimal.Parse(textBoxCADsb.Text);
				Item.MarzaCAD = decimal.Parse(textBoxCADmarza.Text);
				Item.CenaZKNMEA = decimal.Parse(textBoxMEAzn.Text);
				Item.CenaSPBMEA = decimal.Parse(textBoxMEAsb.Text);
				Item.MarzaMEA = decimal.Parse(textBoxMEAmarza.Text);
			}
			catch (Exception ex)
			{
				MessageBox2.Show(ex.Message);
				return;
			}
			Item.vat = (int)numericUpDownVAT.Value;
			// This must run before sztCOLI is overwritten on the next line. After that, the
			// comparison would always be equal and the flag would never be cleared.
			if ((int)numericUpDownSztCol.Value != Item.sztCOLI)
			{
				Item.NiezgodnePakowanie = false;
			}
			Item.sztCOLI = (int)numericUpDownSztCol.Value;
			Item.COLIpal = (int)numericUpDownColPal.Value;
			Item.TerminPrzyd = (int)numericUpDownDLV.Value;
			// ShowDialog returns this value to the caller, and Close ends the modal loop.
			base.DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// The text boxes and most spin boxes are wired to these four handlers through Enter and
		/// Leave. The focused control turns light green and goes back to the window colour when
		/// focus leaves.
		/// </summary>
		private void textboxGotFocus(object sender, EventArgs e)
		{
			((TextBox)sender).BackColor = System.Drawing.Color.LightGreen;
		}

		private void textboxLostFocus(object sender, EventArgs e)
		{
			((TextBox)sender).BackColor = System.Drawing.SystemColors.Window;
		}

		private void numericGotFocus(object sender, EventArgs e)
		{
			((NumericUpDown)sender).BackColor = System.Drawing.Color.LightGreen;
		}

		private void numericLostFocus(object sender, EventArgs e)
		{
			((NumericUpDown)sender).BackColor = System.Drawing.SystemColors.Window;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The limits set here decide what WyswietlItem can display: Lp 1–600, pieces per COLI and
		/// COLI per pallet 0–10000, VAT 0–23 and DLV 0–32000. The title bar has no close button, so
		/// the dialog is closed through its buttons.
		/// </summary>
		private void InitializeComponent()
		{
			label1 = new System.Windows.Forms.Label();
			numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			label2 = new System.Windows.Forms.Label();
			textBoxNazwa = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			textBoxEAN = new System.Windows.Forms.TextBox();
			textBoxKodMEA = new System.Windows.Forms.TextBox();
			label4 = new System.Windows.Forms.Label();
			textBoxKodCAD = new System.Windows.Forms.TextBox();
			label5 = new System.Windows.Forms.Label();
			buttonCancel = new System.Windows.Forms.Button();
			buttonOK = new System.Windows.Forms.Button();
			textBoxMarka = new System.Windows.Forms.TextBox();
			label6 = new System.Windows.Forms.Label();
			numericUpDownSztCol = new System.Windows.Forms.NumericUpDown();
			label7 = new System.Windows.Forms.Label();
			numericUpDownColPal = new System.Windows.Forms.NumericUpDown();
			label8 = new System.Windows.Forms.Label();
			numericUpDownVAT = new System.Windows.Forms.NumericUpDown();
			label9 = new System.Windows.Forms.Label();
			textBoxMEAzn = new System.Windows.Forms.TextBox();
			label10 = new System.Windows.Forms.Label();
			textBoxMEAsb = new System.Windows.Forms.TextBox();
			label11 = new System.Windows.Forms.Label();
			textBoxMEAmarza = new System.Windows.Forms.TextBox();
			label12 = new System.Windows.Forms.Label();
			textBoxCADmarza = new System.Windows.Forms.TextBox();
			label13 = new System.Windows.Forms.Label();
			textBoxCADsb = new System.Windows.Forms.TextBox();
			label14 = new System.Windows.Forms.Label();
			textBoxCADzn = new System.Windows.Forms.TextBox();
			label15 = new System.Windows.Forms.Label();
			label16 = new System.Windows.Forms.Label();
			label17 = new System.Windows.Forms.Label();
			numericUpDownDLV = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)numericUpDown1).BeginInit();
			((System.ComponentModel.ISupportInitialize)numericUpDownSztCol).BeginInit();
			((System.ComponentModel.ISupportInitialize)numericUpDownColPal).BeginInit();
			((System.ComponentModel.ISupportInitialize)numericUpDownVAT).BeginInit();
			((System.ComponentModel.ISupportInitialize)numericUpDownDLV).BeginInit();
			SuspendLayout();
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(48, 16);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(19, 13);
			label1.TabIndex = 0;
			label1.Text = "Lp";
			label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			numericUpDown1.Location = new System.Drawing.Point(76, 13);
			numericUpDown1.Maximum = new decimal(new int[4] { 600, 0, 0, 0 });
			numericUpDown1.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
			numericUpDown1.Name = "numericUpDown1";
			numericUpDown1.Size = new System.Drawing.Size(61, 20);
			numericUpDown1.TabIndex = 0;
			numericUpDown1.Value = new decimal(new int[4] { 1, 0, 0, 0 });
			numericUpDown1.Enter += new System.EventHandler(numericGotFocus);
			numericUpDown1.Leave += new System.EventHandler(numericLostFocus);
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(27, 52);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(40, 13);
			label2.TabIndex = 2;
			label2.Text = "Nazwa";
			label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			textBoxNazwa.Location = new System.Drawing.Point(76, 49);
			textBoxNazwa.Name = "textBoxNazwa";
			textBoxNazwa.Size = new System.Drawing.Size(362, 20);
			textBoxNazwa.TabIndex = 1;
			textBoxNazwa.Enter += new System.EventHandler(textboxGotFocus);
			textBoxNazwa.Leave += new System.EventHandler(textboxLostFocus);
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(38, 122);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(29, 13);
			label3.TabIndex = 4;
			label3.Text = "EAN";
			label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			textBoxEAN.Location = new System.Drawing.Point(76, 119);
			textBoxEAN.Name = "textBoxEAN";
			textBoxEAN.Size = new System.Drawing.Size(110, 20);
			textBoxEAN.TabIndex = 3;
			textBoxEAN.Enter += new System.EventHandler(textboxGotFocus);
			textBoxEAN.Leave += new System.EventHandler(textboxLostFocus);
			textBoxKodMEA.Location = new System.Drawing.Point(76, 159);
			textBoxKodMEA.Name = "textBoxKodMEA";
			textBoxKodMEA.Size = new System.Drawing.Size(110, 20);
			textBoxKodMEA.TabIndex = 4;
			textBoxKodMEA.Enter += new System.EventHandler(textboxGotFocus);
			textBoxKodMEA.Leave += new System.EventHandler(textboxLostFocus);
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(15, 162);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(52, 13);
			label4.TabIndex = 6;
			label4.Text = "Kod MEA";
			label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			textBoxKodCAD.Location = new System.Drawing.Point(76, 198);
			textBoxKodCAD.Name = "textBoxKodCAD";
			textBoxKodCAD.Size = new System.Drawing.Size(110, 20);
			textBoxKodCAD.TabIndex = 5;
			textBoxKodCAD.Enter += new System.EventHandler(textboxGotFocus);
			textBoxKodCAD.Leave += new System.EventHandler(textboxLostFocus);
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(16, 201);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(51, 13);
			label5.TabIndex = 8;
			label5.Text = "Kod CAD";
			label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			buttonCancel.Location = new System.Drawing.Point(30, 371);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(96, 45);
			buttonCancel.TabIndex = 17;
			buttonCancel.Text = "Anuluj";
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
			buttonOK.Location = new System.Drawing.Point(377, 371);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new System.Drawing.Size(96, 45);
			buttonOK.TabIndex = 16;
			buttonOK.Text = "Zapisz";
			buttonOK.UseVisualStyleBackColor = true;
			buttonOK.Click += new System.EventHandler(buttonOK_Click);
			textBoxMarka.Location = new System.Drawing.Point(76, 82);
			textBoxMarka.Name = "textBoxMarka";
			textBoxMarka.Size = new System.Drawing.Size(95, 20);
			textBoxMarka.TabIndex = 2;
			textBoxMarka.Enter += new System.EventHandler(textboxGotFocus);
			textBoxMarka.Leave += new System.EventHandler(textboxLostFocus);
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(27, 85);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(37, 13);
			label6.TabIndex = 12;
			label6.Text = "Marka";
			label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			numericUpDownSztCol.Location = new System.Drawing.Point(364, 85);
			numericUpDownSztCol.Maximum = new decimal(new int[4] { 10000, 0, 0, 0 });
			numericUpDownSztCol.Name = "numericUpDownSztCol";
			numericUpDownSztCol.Size = new System.Drawing.Size(61, 20);
			numericUpDownSztCol.TabIndex = 6;
			numericUpDownSztCol.Value = new decimal(new int[4] { 1, 0, 0, 0 });
			numericUpDownSztCol.Enter += new System.EventHandler(numericGotFocus);
			numericUpDownSztCol.Leave += new System.EventHandler(numericLostFocus);
			label7.AutoSize = true;
			label7.Location = new System.Drawing.Point(289, 89);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(69, 13);
			label7.TabIndex = 13;
			label7.Text = "Sztuk / COLI";
			label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			numericUpDownColPal.Location = new System.Drawing.Point(364, 121);
			numericUpDownColPal.Maximum = new decimal(new int[4] { 10000, 0, 0, 0 });
			numericUpDownColPal.Name = "numericUpDownColPal";
			numericUpDownColPal.Size = new System.Drawing.Size(61, 20);
			numericUpDownColPal.TabIndex = 7;
			numericUpDownColPal.Value = new decimal(new int[4] { 1, 0, 0, 0 });
			numericUpDownColPal.Enter += new System.EventHandler(numericGotFocus);
			numericUpDownColPal.Leave += new System.EventHandler(numericLostFocus);
			label8.AutoSize = true;
			label8.Location = new System.Drawing.Point(289, 125);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(71, 13);
			label8.TabIndex = 15;
			label8.Text = "COLI / paleta";
			label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			numericUpDownVAT.Location = new System.Drawing.Point(364, 157);
			numericUpDownVAT.Maximum = new decimal(new int[4] { 23, 0, 0, 0 });
			numericUpDownVAT.Name = "numericUpDownVAT";
			numericUpDownVAT.Size = new System.Drawing.Size(61, 20);
			numericUpDownVAT.TabIndex = 8;
			numericUpDownVAT.Value = new decimal(new int[4] { 1, 0, 0, 0 });
			numericUpDownVAT.Enter += new System.EventHandler(numericGotFocus);
			numericUpDownVAT.Leave += new System.EventHandler(numericLostFocus);
			label9.AutoSize = true;
			label9.Location = new System.Drawing.Point(326, 159);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(28, 13);
			label9.TabIndex = 17;
			label9.Text = "VAT";
			label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
			textBoxMEAzn.Location = new System.Drawing.Point(150, 252);
			textBoxMEAzn.Name = "textBoxMEAzn";
			textBoxMEAzn.Size = new System.Drawing.Size(74, 20);
			textBoxMEAzn.TabIndex = 10;
			textBoxMEAzn.Enter += new System.EventHandler(textboxGotFocus);
			textBoxMEAzn.Leave += new System.EventHandler(textboxLostFocus);
			label10.AutoSize = true;
			label10.Location = new System.Drawing.Point(23, 255);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(123, 13);
			label10.TabIndex = 20;
			label10.Text = "Cena zakupu netto MEA";
			label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
			textBoxMEAsb.Location = new System.Drawing.Point(150, 278);
			textBoxMEAsb.Name = "textBoxMEAsb";
			textBoxMEAsb.Size = new System.Drawing.Size(74, 20);
			textBoxMEAsb.TabIndex = 11;
			textBoxMEAsb.Enter += new System.EventHandler(textboxGotFocus);
			textBoxMEAsb.Leave += new System.EventHandler(textboxLostFocus);
			label11.AutoSize = true;
			label11.Location = new System.Drawing.Point(8, 281);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(138, 13);
			label11.TabIndex = 22;
			label11.Text = "Cena sprzedaży brutto MEA";
			label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
			textBoxMEAmarza.Location = new System.Drawing.Point(150, 304);
			textBoxMEAmarza.Name = "textBoxMEAmarza";
			textBoxMEAmarza.Size = new System.Drawing.Size(74, 20);
			textBoxMEAmarza.TabIndex = 12;
			textBoxMEAmarza.Enter += new System.EventHandler(textboxGotFocus);
			textBoxMEAmarza.Leave += new System.EventHandler(textboxLostFocus);
			label12.AutoSize = true;
			label12.Location = new System.Drawing.Point(84, 307);
			label12.Name = "label12";
			label12.Size = new System.Drawing.Size(62, 13);
			label12.TabIndex = 24;
			label12.Text = "Marża MEA";
			label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
			textBoxCADmarza.Location = new System.Drawing.Point(399, 300);
			textBoxCADmarza.Name = "textBoxCADmarza";
			textBoxCADmarza.Size = new System.Drawing.Size(74, 20);
			textBoxCADmarza.TabIndex = 15;
			textBoxCADmarza.Enter += new System.EventHandler(textboxGotFocus);
			textBoxCADmarza.Leave += new System.EventHandler(textboxLostFocus);
			label13.AutoSize = true;
			label13.Location = new System.Drawing.Point(333, 303);
			label13.Name = "label13";
			label13.Size = new System.Drawing.Size(61, 13);
			label13.TabIndex = 30;
			label13.Text = "Marża CAD";
			label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
			textBoxCADsb.Location = new System.Drawing.Point(399, 274);
			textBoxCADsb.Name = "textBoxCADsb";
			textBoxCADsb.Size = new System.Drawing.Size(74, 20);
			textBoxCADsb.TabIndex = 14;
			textBoxCADsb.Enter += new System.EventHandler(textboxGotFocus);
			textBoxCADsb.Leave += new System.EventHandler(textboxLostFocus);
			label14.AutoSize = true;
			label14.Location = new System.Drawing.Point(257, 277);
			label14.Name = "label14";
			label14.Size = new System.Drawing.Size(137, 13);
			label14.TabIndex = 28;
			label14.Text = "Cena sprzedaży brutto CAD";
			label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
			textBoxCADzn.Location = new System.Drawing.Point(399, 248);
			textBoxCADzn.Name = "textBoxCADzn";
			textBoxCADzn.Size = new System.Drawing.Size(74, 20);
			textBoxCADzn.TabIndex = 13;
			textBoxCADzn.Enter += new System.EventHandler(textboxGotFocus);
			textBoxCADzn.Leave += new System.EventHandler(textboxLostFocus);
			label15.AutoSize = true;
			label15.Location = new System.Drawing.Point(272, 251);
			label15.Name = "label15";
			label15.Size = new System.Drawing.Size(122, 13);
			label15.TabIndex = 26;
			label15.Text = "Cena zakupu netto CAD";
			label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
			label16.Location = new System.Drawing.Point(27, 426);
			label16.Name = "label16";
			label16.Size = new System.Drawing.Size(435, 40);
			label16.TabIndex = 31;
			label16.Text = "Po zakończeniu edycji wybranych pozycji MEA należy pamietać, by zapisać formularz jako tymczasowy plik MEA";
			label16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			label16.Visible = false;
			label17.AutoSize = true;
			label17.Location = new System.Drawing.Point(326, 198);
			label17.Name = "label17";
			label17.Size = new System.Drawing.Size(28, 13);
			label17.TabIndex = 32;
			label17.Text = "DLV";
			label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
			numericUpDownDLV.Location = new System.Drawing.Point(364, 194);
			numericUpDownDLV.Maximum = new decimal(new int[4] { 32000, 0, 0, 0 });
			numericUpDownDLV.Name = "numericUpDownDLV";
			numericUpDownDLV.Size = new System.Drawing.Size(61, 20);
			numericUpDownDLV.TabIndex = 9;
			numericUpDownDLV.Value = new decimal(new int[4] { 1, 0, 0, 0 });
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(500, 470);
			base.ControlBox = false;
			base.Controls.Add(numericUpDownDLV);
			base.Controls.Add(label17);
			base.Controls.Add(label16);
			base.Controls.Add(textBoxCADmarza);
			base.Controls.Add(label13);
			base.Controls.Add(textBoxCADsb);
			base.Controls.Add(label14);
			base.Controls.Add(textBoxCADzn);
			base.Controls.Add(label15);
			base.Controls.Add(textBoxMEAmarza);
			base.Controls.Add(label12);
			base.Controls.Add(textBoxMEAsb);
			base.Controls.Add(label11);
			base.Controls.Add(textBoxMEAzn);
			base.Controls.Add(label10);
			base.Controls.Add(numericUpDownVAT);
			base.Controls.Add(label9);
			base.Controls.Add(numericUpDownColPal);
			base.Controls.Add(label8);
			base.Controls.Add(numericUpDownSztCol);
			base.Controls.Add(label7);
			base.Controls.Add(textBoxMarka);
			base.Controls.Add(label6);
			base.Controls.Add(buttonOK);
			base.Controls.Add(buttonCancel);
			base.Controls.Add(textBoxKodCAD);
			base.Controls.Add(label5);
			base.Controls.Add(textBoxKodMEA);
			base.Controls.Add(label4);
			base.Controls.Add(textBoxEAN);
			base.Controls.Add(label3);
			base.Controls.Add(textBoxNazwa);
			base.Controls.Add(label2);
			base.Controls.Add(numericUpDown1);
			base.Controls.Add(label1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "MeaPosEdit";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Edycja pozycji MEA";
			base.Load += new System.EventHandler(MeaPosEdit_Load);
			((System.ComponentModel.ISupportInitialize)numericUpDown1).EndInit();
			((System.ComponentModel.ISupportInitialize)numericUpDownSztCol).EndInit();
			((System.ComponentModel.ISupportInitialize)numericUpDownColPal).EndInit();
			((System.ComponentModel.ISupportInitialize)numericUpDownVAT).EndInit();
			((System.ComponentModel.ISupportInitialize)numericUpDownDLV).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
