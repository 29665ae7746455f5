/*
 * Shows a modal message dialog in the style of MessageBox, with TAK, NIE, OK and ANULUJ buttons.
 * Each static Show overload creates a new instance and stores it in the static MsgBox. It then
 * picks the visible buttons, icon and text, blocks in ShowDialog, and returns the static result
 * that a button handler stored before closing. When the form loads, it applies the skin if
 * Transmisja.Parametry.UseSkin is set, and it compacts itself for short text. MsgBox and result
 * are static and shared by every dialog, so opening a second dialog while one is showing replaces
 * both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriceChecker;

public class MessageBox2 : Form
{
	/// <summary>
	/// Shared by every instance and reset by the constructor, so a dialog closed without a button
	/// click returns No.
	/// </summary>
	private static DialogResult result = DialogResult.No;

	private Button btnYes;

	private Button btnNo;

	private Button btnOK;

	private Button btnCancel;

	private PictureBox pictureBox1;

	private Label label1;

	/// <summary>
	/// Holds the instance most recently created by a Show overload; the Load handler reaches the
	/// label through this field rather than through this.
	/// </summary>
	private static MessageBox2 MsgBox;

	public MessageBox2()
	{
		this.InitializeComponent();
		// CenterParent takes effect because every Show overload opens the form with ShowDialog.
		base.StartPosition = FormStartPosition.CenterParent;
		result = DialogResult.No;
	}

	/// <summary>
	/// Sets a 446x254 client area, a 380x200 label at (56,7), one button row at y=215 and the icon
	/// at (10,80). The Controls.Add order (pictureBox1, btnCancel, btnOK, btnNo, btnYes, label1) is
	/// the order the default-button loop walks.
	/// </summary>
	private void InitializeComponent()
	{
		this.label1 = new System.Windows.Forms.Label();
		this.btnYes = new System.Windows.Forms.Button();
		this.btnNo = new System.Windows.Forms.Button();
		this.btnOK = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
		base.SuspendLayout();
		this.label1.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.label1.Location = new System.Drawing.Point(56, 7);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(380, 200);
		this.label1.TabIndex = 0;
		this.label1.Text = "label1";
		this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnYes.Location = new System.Drawing.Point(149, 215);
		this.btnYes.Name = "btnYes";
		this.btnYes.Size = new System.Drawing.Size(91, 32);
		this.btnYes.TabIndex = 0;
		this.btnYes.Text = "TAK";
		this.btnYes.UseVisualStyleBackColor = true;
		this.btnYes.Click += new System.EventHandler(btnYes_Click);
		this.btnNo.Location = new System.Drawing.Point(246, 215);
		this.btnNo.Name = "btnNo";
		this.btnNo.Size = new System.Drawing.Size(91, 32);
		this.btnNo.TabIndex = 2;
		this.btnNo.Text = "NIE";
		this.btnNo.UseVisualStyleBackColor = true;
		this.btnNo.Click += new System.EventHandler(btnNo_Click);
		this.btnOK.Location = new System.Drawing.Point(178, 215);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(91, 32);
		this.btnOK.TabIndex = 1;
		this.btnOK.Text = "OK";
		this.btnOK.UseVisualStyleBackColor = true;
		this.btnOK.Click += new System.EventHandler(btnOK_Click);
		this.btnCancel.Location = new System.Drawing.Point(343, 215);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(91, 32);
		this.btnCancel.TabIndex = 3;
		this.btnCancel.Text = "ANULUJ";
		this.btnCancel.UseVisualStyleBackColor = true;
		this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
		this.pictureBox1.Location = new System.Drawing.Point(10, 80);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(33, 32);
		this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pictureBox1.TabIndex = 5;
		this.pictureBox1.TabStop = false;
		base.ClientSize = new System.Drawing.Size(446, 254);
		base.Controls.Add(this.pictureBox1);
		base.Controls.Add(this.btnCancel);
		base.Controls.Add(this.btnOK);
		base.Controls.Add(this.btnNo);
		base.Controls.Add(this.btnYes);
		base.Controls.Add(this.label1);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "MessageBox2";
		base.Load += new System.EventHandler(MessageBox2_Load);
		((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
		base.ResumeLayout(false);
	}

	/// <summary>
	/// Runs when ShowDialog first displays the form, after Show has set the text, so the length
	/// test below sees the final message.
	/// </summary>
	private void MessageBox2_Load(object sender, EventArgs e)
	{
		if (Transmisja.Parametry.UseSkin)
		{
			// Passes this form and the flag to UstawSkin, then restores Tahoma 9 on the label of
			// the instance in MsgBox.
			new Transmisja.Common().UstawSkin(this, Transmisja.Parametry.UseSkin);
			MsgBox.label1.Font = new System.Drawing.Font("Tahoma", 9f);
		}
		// Text is short when it has under 200 characters and fewer than 7 lines as counted by
		// IleLini. "Zapisano" (8 characters, 1 line) gets the compact layout, while six '\r'
		// breaks make 7 lines and keep the full 200-pixel label.
		if (label1.Text.Length < 200 && IleLini(label1.Text) < 7)
		{
			ResizeToBigWindow();
		}
	}

	/// <summary>
	/// Compacts the dialog. The label height drops from 200 to 100 (bottom at 107), buttons move
	/// from y=215 to 115, the icon from 80 to 40, and the form loses 100 pixels, so the button row
	/// still sits just below the label.
	/// </summary>
	private void ResizeToBigWindow()
	{
		label1.Height = 100;
		// The chained assignment gives all four buttons the same new Top.
		btnCancel.Top = (btnNo.Top = (btnOK.Top = (btnYes.Top -= 100)));
		pictureBox1.Top -= 40;
		base.Height -= 100;
	}

	private static void ResizeToBigWindow2()
	{
		MsgBox.label1.Height = 100;
		MsgBox.btnCancel.Top = (MsgBox.btnNo.Top = (MsgBox.btnOK.Top = (MsgBox.btnYes.Top -= 100)));
		MsgBox.pictureBox1.Top -= 40;
		MsgBox.Height -= 100;
	}

	/// <summary>
	/// Each handler stores its DialogResult in the static result and closes the form. This ends
	/// ShowDialog, and Show then returns that stored value instead of ShowDialog's own return.
	/// </summary>
	private void btnYes_Click(object sender, EventArgs e)
	{
		result = DialogResult.Yes;
		Close();
	}

	private void btnOK_Click(object sender, EventArgs e)
	{
		result = DialogResult.OK;
		Close();
	}

	private void btnNo_Click(object sender, EventArgs e)
	{
		result = DialogResult.No;
		Close();
	}

	private void btnCancel_Click(object sender, EventArgs e)
	{
		result = DialogResult.Cancel;
		Close();
	}

	/// <summary>
	/// Shows an OK-only message with no caption or icon; unlike the other icon-less overloads, the
	/// label keeps its original position and width.
	/// </summary>
	public static DialogResult Show(string tekst)
	{
		MsgBox = new MessageBox2();
		MsgBox.pictureBox1.Visible = false;
		MsgBox.btnCancel.Visible = false;
		MsgBox.btnNo.Visible = false;
		MsgBox.btnYes.Visible = false;
		MsgBox.btnOK.Visible = true;
		MsgBox.label1.Text = tekst;
		MsgBox.TopLevel = true;
		MsgBox.TopMost = true;
		try
		{
			MsgBox.ShowDialog();
		}
		catch
		{
		}
		MsgBox.BringToFront();
		return result;
	}

	public static DialogResult Show(string tekst, string caption, MessageBoxButtons msgbt, MessageBoxIcon msqicon, MessageBoxDefaultButton defbt)
	{
		MsgBox = new MessageBox2();
		MsgBox.Text = caption;
		MsgBox.pictureBox1.Visible = true;
		// Several MessageBoxIcon names share a value: Error and Stop equal Hand, Warning equals
		// Exclamation, and Information equals Asterisk. Later checks overwrite earlier images, so
		// these end with SystemIcons.Hand, Warning and Information.
		if (msqicon == MessageBoxIcon.Asterisk)
		{
			MsgBox.pictureBox1.Image = SystemIcons.Asterisk.ToBitmap();
		}
		if (msqicon == MessageBoxIcon.Hand)
		{
			MsgBox.pictureBox1.Image = SystemIcons.Error.ToBitmap();
		}
		if (msqicon == MessageBoxIcon.Exclamation)
		{
			MsgBox.pictureBox1.Image = SystemIcons.Exclamation.ToBitmap();
		}
		if (msqicon == MessageBoxIcon.Hand)
		{
			MsgBox.pictureBox1.Image = SystemIcons.Hand.ToBitmap();
		}
		if (msqicon == MessageBoxIcon.Asterisk)
		{
			MsgBox.pictureBox1.Image = SystemIcons.Information.ToBitmap();
		}
		if (msqicon == MessageBoxIcon.None)
		{
			MsgBox.pictureBox1.Visible = false;
			// Moves the label into the icon's column: left goes from 56 to 6 and width from 380 to
			// 430.
			MsgBox.label1.Width += 50;
			MsgBox.label1.Left -= 50;
		}
		if (msqicon == MessageBoxIcon.Question)
		{
			MsgBox.pictureBox1.Image = SystemIcons.Question.ToBitmap();
		}
		if (msqicon == MessageBoxIcon.Exclamation)
		{
			MsgBox.pictureBox1.Image = SystemIcons.Warning.ToBitmap();
		}
		// All buttons are hidden first, then the chosen set is shown. Any other MessageBoxButtons
		// value, such as RetryCancel, leaves none visible, so the dialog can only be closed
		// without a button and returns No.
		MsgBox.btnCancel.Visible = false;
		MsgBox.btnNo.Visible = false;
		MsgBox.btnYes.Visible = false;
		MsgBox.btnOK.Visible = false;
		if (msgbt == MessageBoxButtons.OK)
		{
			MsgBox.btnOK.Visible = true;
		}
		if (msgbt == MessageBoxButtons.YesNo)
		{
			MsgBox.btnNo.Visible = (MsgBox.btnYes.Visible = true);
		}
		if (msgbt == MessageBoxButtons.YesNoCancel)
		{
			MsgBox.btnNo.Visible = (MsgBox.btnYes.Visible = (MsgBox.btnCancel.Visible = true));
		}
		if (msgbt == MessageBoxButtons.OKCancel)
		{
			MsgBox.btnOK.Visible = (MsgBox.btnCancel.Visible = true);
		}
		// przycisk counts the visible buttons in Controls order, and domyslny is the 1-based
		// position of the default button.
		int przycisk = 1;
		int domyslny = 1;
		if (defbt == MessageBoxDefaultButton.Button1)
		{
			domyslny = 1;
		}
		if (defbt == MessageBoxDefaultButton.Button2)
		{
			domyslny = 2;
		}
		if (defbt == MessageBoxDefaultButton.Button3)
		{
			domyslny = 3;
		}
		// For YesNoCancel the visible buttons walk as btnCancel, btnNo, btnYes, so Button2 focuses
		// btnNo. With OK and Button2 there is no second visible button, so nothing is focused.
		foreach (Control control in MsgBox.Controls)
		{
			if (control.GetType() == typeof(Button) && control.Visible)
			{
				if (przycisk == domyslny)
				{
					control.Focus();
					break;
				}
				przycisk++;
			}
		}
		MsgBox.label1.Text = tekst;
		MsgBox.TopLevel = true;
		MsgBox.TopMost = true;
		MsgBox.ShowDialog();
		MsgBox.BringToFront();
		return result;
	}

	/// <summary>
	/// Same as the five-argument overload; the last three arguments (right-to-left, help file, help
	/// parameter in MessageBox's order) are not used.
	/// </summary>
	public static DialogResult Show(string tekst, string caption, MessageBoxButtons msgbt, MessageBoxIcon msqicon, MessageBoxDefaultButton defbt, bool rtl, string help, object param)
	{
		return Show(tekst, caption, msgbt, msqicon, defbt);
	}

	/// <summary>
	/// Uses the same button choice as the five-argument overload, but never shows an icon or sets
	/// default-button focus, and the label always takes the icon's column.
	/// </summary>
	public static DialogResult Show(string tekst, string caption, MessageBoxButtons msgbt)
	{
		MsgBox = new MessageBox2();
		MsgBox.Text = caption;
		MsgBox.pictureBox1.Visible = false;
		MsgBox.pictureBox1.Visible = false;
		MsgBox.label1.Width += 50;
		MsgBox.label1.Left -= 50;
		MsgBox.btnCancel.Visible = false;
		MsgBox.btnNo.Visible = false;
		MsgBox.btnYes.Visible = false;
		MsgBox.btnOK.Visible = false;
		if (msgbt == MessageBoxButtons.OK)
		{
			MsgBox.btnOK.Visible = true;
		}
		if (msgbt == MessageBoxButtons.YesNo)
		{
			MsgBox.btnNo.Visible = (MsgBox.btnYes.Visible = true);
		}
		if (msgbt == MessageBoxButtons.YesNoCancel)
		{
			MsgBox.btnNo.Visible = (MsgBox.btnYes.Visible = (MsgBox.btnCancel.Visible = true));
		}
		if (msgbt == MessageBoxButtons.OKCancel)
		{
			MsgBox.btnOK.Visible = (MsgBox.btnCancel.Visible = true);
		}
		MsgBox.label1.Text = tekst;
		MsgBox.TopLevel = true;
		MsgBox.TopMost = true;
		MsgBox.ShowDialog();
		MsgBox.BringToFront();
		return result;
	}

	/// <summary>
	/// Matches the five-argument overload except for the default-button step, so no button is
	/// focused explicitly.
	/// </summary>
	public static DialogResult Show(string tekst, string caption, MessageBoxButtons msgbt, MessageBoxIcon msqicon)
	{
		MsgBox = new MessageBox2();
		MsgBox.Text = caption;
		MsgBox.pictureBox1.Visible = true;
		if (msqicon == MessageBoxIcon.Asterisk)
		{
			MsgBox.pictureBox1.Image = SystemIcons.Asterisk.ToBitmap();
		}
		if (msqicon == MessageBoxIcon.Hand)
		{
			MsgBox.pictureBox1.Image = SystemIcons.Error.ToBitmap();
		}
		if (msqicon == MessageBoxIcon.Exclamation)
		{
			MsgBox.pictureBox1.Image = SystemIcons.Exclamation.ToBitmap();
		}
		if (msqicon == MessageBoxIcon.Hand)
		{
			MsgBox.pictureBox1.Image = SystemIcons.Hand.ToBitmap();
		}
		if (msqicon == MessageBoxIcon.Asterisk)
		{
			MsgBox.pictureBox1.Image = SystemIcons.Information.ToBitmap();
		}
		if (msqicon == MessageBoxIcon.None)
		{
			MsgBox.pictureBox1.Visible = false;
			MsgBox.label1.Width += 50;
			MsgBox.label1.Left -= 50;
		}
		if (msqicon == MessageBoxIcon.Question)
		{
			MsgBox.pictureBox1.Image = SystemIcons.Question.ToBitmap();
		}
		if (msqicon == MessageBoxIcon.Exclamation)
		{
			MsgBox.pictureBox1.Image = SystemIcons.Warning.ToBitmap();
		}
		MsgBox.btnCancel.Visible = false;
		MsgBox.btnNo.Visible = false;
		MsgBox.btnYes.Visible = false;
		MsgBox.btnOK.Visible = false;
		if (msgbt == MessageBoxButtons.OK)
		{
			MsgBox.btnOK.Visible = true;
		}
		if (msgbt == MessageBoxButtons.YesNo)
		{
			MsgBox.btnNo.Visible = (MsgBox.btnYes.Visible = true);
		}
		if (msgbt == MessageBoxButtons.YesNoCancel)
		{
			MsgBox.btnNo.Visible = (MsgBox.btnYes.Visible = (MsgBox.btnCancel.Visible = true));
		}
		if (msgbt == MessageBoxButtons.OKCancel)
		{
			MsgBox.btnOK.Visible = (MsgBox.btnCancel.Visible = true);
		}
		MsgBox.label1.Text = tekst;
		MsgBox.TopLevel = true;
		MsgBox.TopMost = true;
		MsgBox.ShowDialog();
		MsgBox.BringToFront();
		return result;
	}

	/// <summary>
	/// Shows the caption with the OK button only, using the widened label of the icon-less layouts.
	/// </summary>
	public static DialogResult Show(string tekst, string caption)
	{
		MsgBox = new MessageBox2();
		MsgBox.Text = caption;
		MsgBox.pictureBox1.Visible = false;
		MsgBox.pictureBox1.Visible = false;
		MsgBox.label1.Width += 50;
		MsgBox.label1.Left -= 50;
		MsgBox.btnCancel.Visible = false;
		MsgBox.btnNo.Visible = false;
		MsgBox.btnYes.Visible = false;
		MsgBox.btnOK.Visible = true;
		MsgBox.label1.Text = tekst;
		MsgBox.TopLevel = true;
		MsgBox.TopMost = true;
		MsgBox.ShowDialog();
		MsgBox.BringToFront();
		return result;
	}

	/// <summary>
	/// Counts one more line than there are '\r' characters. "a\r\nb" gives 2 and an empty string
	/// gives 1, while text broken with '\n' alone counts as a single line.
	/// </summary>
	public static int IleLini(string str)
	{
		int linie = 1;
		foreach (char c in str)
		{
			if (c == '\r')
			{
				linie++;
			}
		}
		return linie;
	}
}
