/*
 * Shows text in a multiline monospaced box with one button; the shorter constructors chain to the
 * full one, defaulting to a read-only box without wrapping and with both scroll bars. The button,
 * also pressed by Enter, closes the window with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Transmisja;

namespace Umowy.Okna
{
    /// <summary>
    /// Okno pokazujące tekst (raport, warunki licencji) w polu tekstowym z przyciskiem OK.
    /// </summary>
    public class Info : Form
    {
        public TextBox textBox1;
        private Button buttonOK;

        public Info(string tekst) : this(tekst, "Informacja")
        {
        }

        public Info(string tekst, string tytul) : this(tekst, tytul, false, false, "", "", "", "OK")
        {
        }

        public Info(string tekst, string tytul, bool edycja, bool zawijanie, string tekst2, string przycisk1, string przycisk2, string okText)
        {
            InitializeComponent();
            this.Text = tytul;
            this.textBox1.ReadOnly = !edycja;
            this.textBox1.WordWrap = zawijanie;
            // With wrapping on, no line runs past the right edge, so only a vertical scroll bar is
            // needed.
            this.textBox1.ScrollBars = zawijanie ? ScrollBars.Vertical : ScrollBars.Both;
            this.textBox1.Text = tekst;
            // Leaves the caret at the start of the text with nothing selected.
            this.textBox1.Select(0, 0);
            this.buttonOK.Text = okText;
        }

        private void Info_Load(object sender, EventArgs e)
        {
            if (Parametry.UseSkin)
                new Common().UstawSkin(this, Parametry.UseSkin);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.textBox1 = new TextBox();
            this.buttonOK = new Button();
            this.SuspendLayout();
            // textBox1
            this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox1.Font = new Font("Courier New", 9F);
            this.textBox1.Location = new Point(12, 12);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(660, 400);
            this.textBox1.TabIndex = 1;
            // buttonOK
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.Location = new Point(572, 422);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(100, 30);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // Info
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new Size(684, 462);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBox1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.MinimizeBox = false;
            this.Name = "Info";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Informacja";
            this.Load += new EventHandler(this.Info_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
