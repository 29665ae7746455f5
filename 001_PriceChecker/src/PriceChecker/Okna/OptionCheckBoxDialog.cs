/*
 * Dialog that lays the given check boxes out in a column and, on OK, counts how many of them are
 * checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Transmisja;

namespace PriceChecker.Okna
{
    /// <summary>
    /// Okno wyboru opcji z listy pól wyboru cb1. Po OK zaznaczone1 podaje liczbę zaznaczonych pól;
    /// stan zaznaczenia zostaje w przekazanych obiektach CheckBox.
    /// </summary>
    public class OptionCheckBoxDialog : Form
    {
        public int zaznaczone1 = 0;
        public CheckBox[] cb1;
        private Label label1;
        private Button buttonOK;
        private Button buttonCancel;

        public OptionCheckBoxDialog(RadioButton[] rb, CheckBox[] _cb1, CheckBox[] cb2, string tytul, string opis1, string opis2, string opis3)
        {
            cb1 = _cb1;
            InitializeComponent();
            this.Text = tytul;
            this.label1.Text = opis1;

            // Stacks the check boxes 24 pixels apart from y 40 and sizes the form to fit. E.g.
            // three boxes end at y 112, giving a height of 162, and the buttons, anchored to the
            // bottom, move from 100 down to 122.
            int y = 40;
            foreach (CheckBox cb in cb1)
            {
                cb.AutoSize = true;
                cb.Location = new Point(20, y);
                // Adding a box to this form moves it out of any container it was in before.
                this.Controls.Add(cb);
                y += 24;
            }

            this.ClientSize = new Size(300, y + 50);
        }

        private void OptionCheckBoxDialog_Load(object sender, EventArgs e)
        {
            if (Parametry.UseSkin)
                new Common().UstawSkin(this, Parametry.UseSkin);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Recounted on each OK press; Cancel leaves the previous count untouched.
            zaznaczone1 = 0;
            foreach (CheckBox cb in cb1)
            {
                if (cb.Checked) zaznaczone1++;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "label1";
            // buttonCancel
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonCancel.Location = new Point(12, 100);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 30);
            this.buttonCancel.Text = "Anuluj";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // buttonOK
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.Location = new Point(213, 100);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 30);
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // OptionCheckBoxDialog
            this.ClientSize = new Size(300, 140);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionCheckBoxDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.OptionCheckBoxDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
