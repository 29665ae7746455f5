/*
 * Shows a text in label1 next to no image, one image or a list of images, lets the user page
 * through a list, and remembers where the window was placed. A constructor stores the text and the
 * image or list. FormInfo_Load then lays out the form, picks a picture size mode through
 * SetInitialPictureMode and chooses the start position from Parametry.dlgFotoDlgStartPos. The
 * navigation handlers move CurrentImg and swap img. FormInfo_FormClosing writes a changed location
 * back through Parametry.SaveParameters.
 */
using Transmisja;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PriceChecker.Okna
{
  public class FormInfo : Form
  {
    /// <summary>
    /// The image on display. It comes from the single-image constructor or is copied from Obrazki
    /// on load and on navigation, and the click toggle reapplies it.
    /// </summary>
    private Image img;
    private Size org_size;
    private List<Image> Obrazki;
    /// <summary>
    /// Zero-based index into Obrazki. The counter shows it plus one, so index 0 of 3 images reads
    /// "1/3".
    /// </summary>
    private int CurrentImg;
    private IContainer components;
    private Button button1;
    public Label label1;
    public PictureBox pictureBox1;
    private ToolTip toolTip1;
    private Panel panel1;
    private Button buttonNext;
    private Button buttonPrevious;
    private Label labelCounter;

    public FormInfo() => this.InitializeComponent();

    public FormInfo(string _tekst)
    {
      this.InitializeComponent();
      this.label1.Text = _tekst;
    }

    public FormInfo(string _tekst, Image _img)
    {
      this.InitializeComponent();
      this.label1.Text = _tekst;
      this.img = _img;
    }

    public FormInfo(string _tekst, List<Image> _img)
    {
      this.InitializeComponent();
      this.label1.Text = _tekst;
      this.Obrazki = _img;
    }

    private void FormInfo_Load(object sender, EventArgs e)
    {
      this.panel1.Visible = false;
      if (this.img == null)
      {
        if (this.Obrazki == null)
        {
          // With no image at all the picture area is dropped. For the 349-pixel designer width the
          // form narrows by 174, the OK button moves left by 87 and the label widens by 174.
          this.Width -= this.pictureBox1.Width / 2;
          this.button1.Left -= this.pictureBox1.Width / 4;
          this.label1.Width += this.pictureBox1.Width / 2;
          this.pictureBox1.Visible = false;
        }
      }
      else
      {
        this.org_size = this.pictureBox1.Size;
        this.SetInitialPictureMode();
        this.pictureBox1.Image = this.img;
      }
      if (this.Obrazki != null)
      {
        if (this.Obrazki.Count > 1)
          this.panel1.Visible = true;
        this.labelCounter.Text = (this.CurrentImg + 1).ToString() + "/" + this.Obrazki.Count.ToString();
        // An empty list makes the index lookup throw, so img falls back to null and
        // SetInitialPictureMode leaves the size mode unchanged.
        try
        {
          this.img = this.Obrazki[this.CurrentImg];
        }
        catch
        {
          this.img = (Image) null;
        }
        this.SetInitialPictureMode();
        this.pictureBox1.Image = this.img;
      }
      // A negative saved coordinate centres the form on its parent. A saved point that puts the
      // window off the primary screen falls back to screen centre.
      if (Parametry.dlgFotoDlgStartPos.X < 0 || Parametry.dlgFotoDlgStartPos.Y < 0)
        this.StartPosition = FormStartPosition.CenterParent;
      else if (!this.CzyMiesciSieNaEkranie(Parametry.dlgFotoDlgStartPos, this.Size))
      {
        this.StartPosition = FormStartPosition.CenterScreen;
      }
      else
      {
        this.StartPosition = FormStartPosition.Manual;
        this.Location = Parametry.dlgFotoDlgStartPos;
      }
    }

    private void SetInitialPictureMode()
    {
      if (this.img == null)
        return;
      // Images more than 1.2 times wider than tall are stretched and the rest are zoomed. For
      // 640x480, 640 > 576 gives StretchImage. For 400x400 the result is Zoom.
      if ((double) this.img.Width > (double) this.img.Height * 1.2)
        this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
      else
        this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
    }

    private void button1_Click(object sender, EventArgs e) => this.Close();

    private void pictureBox1_Click(object sender, EventArgs e)
    {
      // Only Zoom and StretchImage are toggled. If no image set a mode, the designer's AutoSize
      // stays in place and clicks do nothing.
      if (this.pictureBox1.SizeMode == PictureBoxSizeMode.Zoom)
      {
        this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBox1.Image = this.img;
      }
      else
      {
        if (this.pictureBox1.SizeMode != PictureBoxSizeMode.StretchImage)
          return;
        this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
        this.pictureBox1.Image = this.img;
      }
    }

    private void buttonPrevious_Click(object sender, EventArgs e)
    {
      // The guard keeps the index at or above zero. Both navigation buttons sit in panel1, which
      // is shown only when Obrazki holds more than one image.
      if (this.CurrentImg <= 0)
        return;
      try
      {
        --this.CurrentImg;
        this.labelCounter.Text = (this.CurrentImg + 1).ToString() + "/" + this.Obrazki.Count.ToString();
        this.img = this.Obrazki[this.CurrentImg];
        this.SetInitialPictureMode();
        this.pictureBox1.Image = this.img;
      }
      catch
      {
      }
    }

    private void buttonNext_Click(object sender, EventArgs e)
    {
      if (this.CurrentImg >= this.Obrazki.Count - 1)
        return;
      try
      {
        ++this.CurrentImg;
        this.labelCounter.Text = (this.CurrentImg + 1).ToString() + "/" + this.Obrazki.Count.ToString();
        this.img = this.Obrazki[this.CurrentImg];
        this.SetInitialPictureMode();
        this.pictureBox1.Image = this.img;
      }
      catch
      {
      }
    }

    private void FormInfo_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Saves only when neither coordinate equals -32000 and the location differs from the stored
      // one, so an unmoved dialog writes nothing.
      if (this.Location.X == -32000 || this.Location.Y == -32000 || !(Parametry.dlgFotoDlgStartPos != this.Location))
        return;
      Parametry.dlgFotoDlgStartPos = this.Location;
      Parametry.SaveParameters();
    }

    private bool CzyMiesciSieNaEkranie(Point startpoint, Size size)
    {
      // Any overlap with the primary screen counts as fitting. For example, X -900 with width 830
      // ends at -70, which is wholly to the left, so the result is false.
      if (startpoint.X + size.Width < 0 || startpoint.X > Screen.PrimaryScreen.Bounds.Width || startpoint.Y > Screen.PrimaryScreen.Bounds.Height)
        return false;
      return startpoint.Y + size.Height >= 0;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = (IContainer) new System.ComponentModel.Container();
      this.button1 = new Button();
      this.label1 = new Label();
      this.pictureBox1 = new PictureBox();
      this.toolTip1 = new ToolTip(this.components);
      this.panel1 = new Panel();
      this.labelCounter = new Label();
      this.buttonNext = new Button();
      this.buttonPrevious = new Button();
      ((System.ComponentModel.ISupportInitialize) this.pictureBox1).BeginInit();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      this.button1.BackColor = SystemColors.Control;
      this.button1.FlatAppearance.BorderSize = 0;
      this.button1.FlatStyle = FlatStyle.System;
      this.button1.Font = new Font("Tahoma", 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.button1.ForeColor = SystemColors.ControlText;
      this.button1.Location = new Point(364, 381);
      this.button1.Name = "button1";
      this.button1.Size = new Size(92, 43);
      this.button1.TabIndex = 0;
      this.button1.Text = "OK";
      this.button1.UseVisualStyleBackColor = false;
      this.button1.Click += new EventHandler(this.button1_Click);
      this.label1.BorderStyle = BorderStyle.FixedSingle;
      this.label1.ForeColor = SystemColors.ControlText;
      this.label1.Location = new Point(7, 9);
      this.label1.Name = "label1";
      this.label1.Size = new Size(445, 359);
      this.label1.TabIndex = 1;
      this.label1.Text = "label1";
      this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
      this.pictureBox1.Location = new Point(460, 9);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new Size(349, 262);
      this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
      this.pictureBox1.TabIndex = 2;
      this.pictureBox1.TabStop = false;
      this.toolTip1.SetToolTip((Control) this.pictureBox1, "Kliknij lewym przyciskiem myszy żeby dopasować wielkość zdjęcia");
      this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
      this.panel1.Controls.Add((Control) this.labelCounter);
      this.panel1.Controls.Add((Control) this.buttonNext);
      this.panel1.Controls.Add((Control) this.buttonPrevious);
      this.panel1.Location = new Point(459, 277);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(177, 47);
      this.panel1.TabIndex = 3;
      this.labelCounter.ForeColor = Color.Black;
      this.labelCounter.Location = new Point(60, 15);
      this.labelCounter.Name = "labelCounter";
      this.labelCounter.Size = new Size(53, 16);
      this.labelCounter.TabIndex = 2;
      this.labelCounter.Text = "label2";
      this.labelCounter.TextAlign = ContentAlignment.TopCenter;
      this.buttonNext.ForeColor = Color.Black;
      this.buttonNext.Location = new Point(124, 7);
      this.buttonNext.Name = "buttonNext";
      this.buttonNext.Size = new Size(47, 31);
      this.buttonNext.TabIndex = 1;
      this.buttonNext.Text = "->";
      this.buttonNext.UseVisualStyleBackColor = true;
      this.buttonNext.Click += new EventHandler(this.buttonNext_Click);
      this.buttonPrevious.ForeColor = Color.Black;
      this.buttonPrevious.Location = new Point(3, 7);
      this.buttonPrevious.Name = "buttonPrevious";
      this.buttonPrevious.Size = new Size(47, 31);
      this.buttonPrevious.TabIndex = 0;
      this.buttonPrevious.Text = "<-";
      this.buttonPrevious.UseVisualStyleBackColor = true;
      this.buttonPrevious.Click += new EventHandler(this.buttonPrevious_Click);
      this.AutoScaleDimensions = new SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.White;
      this.ClientSize = new Size(821, 436);
      this.Controls.Add((Control) this.panel1);
      this.Controls.Add((Control) this.pictureBox1);
      this.Controls.Add((Control) this.label1);
      this.Controls.Add((Control) this.button1);
      this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.ForeColor = Color.White;
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = nameof (FormInfo);
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Info z gazetki";
      this.Load += new EventHandler(this.FormInfo_Load);
      this.FormClosing += new FormClosingEventHandler(this.FormInfo_FormClosing);
      ((System.ComponentModel.ISupportInitialize) this.pictureBox1).EndInit();
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
