/*
 * Prompts for one line of text and stores it in RetValue only after it passes the checks chosen in
 * the constructor: non-empty, integer, decimal and above zero. Load applies the skin, shows the
 * keyboard icon according to Parametry.VirtualKeyboardIcon and hooks upper-casing when requested.
 * OK (button2 or Enter) runs the checks in order, stops at the first failure with a message and
 * selects the text for retyping. Cancel (button1 or Esc) closes with DialogResult.Cancel and
 * leaves RetValue empty.
 */
using Transmisja;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace PriceChecker.Okna
{
  public class InputBoxSimple : Form
  {
    /// <summary>
    /// By default empty text is let through. The parameterless constructor leaves the numeric and
    /// above-zero checks off.
    /// </summary>
    private bool AllowEmpty = true;
    private bool DecimalValidation;
    private bool IntegerValidation;
    public string RetValue;
    public bool Nieujemne;
    private bool UpperCase;
    private IContainer components;
    private Label label1;
    public Button button1;
    public Button button2;
    public TextBox textBox1;
    private PictureBox pictureBoxKeyboard;

    public InputBoxSimple()
    {
      this.InitializeComponent();
      this.RetValue = "";
    }

    /// <summary>
    /// Besides the optional masking, this constructor turns Nieujemne on, so OK accepts only text
    /// that parses as a decimal above zero.
    /// </summary>
    public InputBoxSimple(string label, string tekst, bool password)
    {
      this.InitializeComponent();
      this.RetValue = "";
      this.label1.Text = label;
      this.textBox1.Text = tekst;
      this.Text = "";
      this.textBox1.UseSystemPasswordChar = password;
      this.AllowEmpty = true;
      this.IntegerValidation = false;
      this.DecimalValidation = false;
      this.Nieujemne = true;
      this.textBox1.Focus();
    }

    public InputBoxSimple(
      string label,
      string tekst,
      string belka,
      bool allowempty,
      bool decvalidation,
      bool intvalidation,
      bool nieujemne)
    {
      this.InitializeComponent();
      this.RetValue = "";
      this.label1.Text = label;
      this.textBox1.Text = tekst;
      this.Text = belka;
      this.AllowEmpty = allowempty;
      this.IntegerValidation = intvalidation;
      this.DecimalValidation = decvalidation;
      this.Nieujemne = nieujemne;
      this.textBox1.Focus();
    }

    public InputBoxSimple(
      string label,
      string tekst,
      string belka,
      bool allowempty,
      bool decvalidation,
      bool intvalidation,
      bool nieujemne,
      bool uppercase)
    {
      this.InitializeComponent();
      this.RetValue = "";
      this.label1.Text = label;
      this.textBox1.Text = tekst;
      this.Text = belka;
      this.AllowEmpty = allowempty;
      this.IntegerValidation = intvalidation;
      this.DecimalValidation = decvalidation;
      this.Nieujemne = nieujemne;
      this.textBox1.Focus();
      // The flag is only stored here. InputBoxSimple_Load attaches the upper-casing handler, so
      // changing it after the form loads has no effect.
      this.UpperCase = uppercase;
    }

    private void InputBoxSimple_Load(object sender, EventArgs e)
    {
      if (Parametry.UseSkin)
        new Common().UstawSkin((Form) this, Parametry.UseSkin);
      this.pictureBoxKeyboard.Visible = Parametry.VirtualKeyboardIcon;
      if (this.UpperCase)
        this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
      // Selecting the preset text lets the first keystroke replace it.
      this.textBox1.SelectAll();
    }

    private void textBox1_TextChanged(object sender, EventArgs e)
    {
      // Assigning Text moves the caret, so its position is saved and restored to keep typing in
      // place.
      int selectionStart = this.textBox1.SelectionStart;
      this.textBox1.Text = this.textBox1.Text.ToUpper();
      this.textBox1.SelectionStart = selectionStart;
    }

    private void button1_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    private void button2_Click(object sender, EventArgs e)
    {
      if (!this.AllowEmpty && this.textBox1.Text == "")
      {
        MessageBox2.Show("Nie można podać pustej wartości");
        this.textBox1.SelectAll();
        this.textBox1.Focus();
      }
      else
      {
        // int.Parse rejects "12.5" and values beyond the Int32 range, such as "3000000000". Both
        // are reported as an invalid number.
        if (this.IntegerValidation)
        {
          try
          {
            int.Parse(this.textBox1.Text);
          }
          catch
          {
            MessageBox2.Show("Nieprawidłowa wartość liczbowa");
            this.textBox1.SelectAll();
            this.textBox1.Focus();
            return;
          }
        }
        if (this.DecimalValidation)
        {
          try
          {
            // Parsing uses the current culture. If that culture rejects "3.5", the retry reads
            // "3,5". RetValue still receives the text as typed, not the replaced form.
            decimal.Parse(this.textBox1.Text);
          }
          catch
          {
            try
            {
              decimal.Parse(this.textBox1.Text.Replace(".", ","));
            }
            catch
            {
              MessageBox2.Show("Nieprawidłowa wartość liczbowa");
              this.textBox1.SelectAll();
              this.textBox1.Focus();
              return;
            }
          }
        }
        // Requires a value above zero, so "0" and "-3" are both refused. Dots are read as commas, as
        // in the decimal check above, and empty text fails even when AllowEmpty is set.
        if (this.Nieujemne)
        {
          try
          {
            if (decimal.Parse(this.textBox1.Text.Replace(".", ",")) <= 0M)
              throw new Exception();
          }
          catch
          {
            MessageBox2.Show("Wartość musi być nieujemna");
            this.textBox1.SelectAll();
            this.textBox1.Focus();
            return;
          }
        }
        this.RetValue = this.textBox1.Text;
        this.DialogResult = DialogResult.OK;
        this.Close();
      }
    }

    private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
    {
      switch (e.KeyChar)
      {
        // Enter and Esc reuse the button handlers, which ignore their arguments, so nulls are
        // passed.
        case '\r':
          this.button2_Click((object) null, (EventArgs) null);
          break;
        case '\x001B':
          this.button1_Click((object) null, (EventArgs) null);
          break;
      }
    }

    /// <summary>
    /// Launches the Windows on-screen keyboard.
    /// </summary>
    private void pictureBoxKeyboard_Click(object sender, EventArgs e) => Process.Start("osk.exe");

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

		/// <summary>
		/// Enter and Esc are handled by textBox1's KeyPress, since AcceptButton and CancelButton
		/// are not set here.
		/// </summary>
		private void InitializeComponent()
		{
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.pictureBoxKeyboard = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxKeyboard)).BeginInit();
			this.SuspendLayout();
			// button1
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.FlatAppearance.BorderSize = 0;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(19, 87);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 35);
			this.button1.TabIndex = 2;
			this.button1.Text = "Anuluj";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// button2
			this.button2.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button2.BackColor = System.Drawing.SystemColors.Control;
			this.button2.FlatAppearance.BorderSize = 0;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button2.Location = new System.Drawing.Point(284, 87);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 35);
			this.button2.TabIndex = 1;
			this.button2.Text = "OK";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// label1
			this.label1.Location = new System.Drawing.Point(25, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(324, 36);
			this.label1.TabIndex = 2;
			this.label1.Text = "label1";
			// textBox1
			this.textBox1.Location = new System.Drawing.Point(25, 55);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(323, 21);
			this.textBox1.TabIndex = 0;
			this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
			// pictureBoxKeyboard
			this.pictureBoxKeyboard.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pictureBoxKeyboard.Image = global::PriceChecker.Properties.Resources.klawiatura_223_223_223;
			this.pictureBoxKeyboard.Location = new System.Drawing.Point(161, 94);
			this.pictureBoxKeyboard.Name = "pictureBoxKeyboard";
			this.pictureBoxKeyboard.Size = new System.Drawing.Size(48, 28);
			this.pictureBoxKeyboard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxKeyboard.TabIndex = 69;
			this.pictureBoxKeyboard.TabStop = false;
			this.pictureBoxKeyboard.Click += new System.EventHandler(this.pictureBoxKeyboard_Click);
			// InputBoxSimple
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(371, 130);
			this.Controls.Add(this.pictureBoxKeyboard);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InputBoxSimple";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "InputBoxSimple";
			this.Load += new System.EventHandler(this.InputBoxSimple_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxKeyboard)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
