/*
 * Edits one price-list row. The constructor copies a classCennik's name and its EAN and price
 * column letters into public text boxes. ValidateCennik checks those boxes. The delete button
 * raises cennikDeleted with the row's id. Edited text stays in the boxes, because nothing here
 * writes it back into cennik.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PriceChecker.Okna.EksportImport;

namespace PriceChecker.UserControls
{
    /// <summary>
    /// Wiersz listy cenników: nazwa cennika i litery kolumn EAN i CENA w pliku cennika.
    /// </summary>
    public class ucCennik : UserControl
    {
        public classCennik cennik;
        public TextBox textBoxNazwa;
        public TextBox textBoxEAN;
        public TextBox textBoxCENA;
        private Label labelNazwa;
        private Label labelEAN;
        private Label labelCENA;
        private Button buttonUsun;

        public event cennikDeletedHandler cennikDeleted;

        public ucCennik(classCennik c)
        {
            InitializeComponent();
            cennik = c;
            textBoxNazwa.Text = cennik.nazwa;
            textBoxEAN.Text = cennik.kolumna_ean;
            textBoxCENA.Text = cennik.kolumna_cena;
        }

        /// <summary>
        /// Nazwa cennika nie może być pusta, kolumny EAN i CENA to litery kolumn arkusza (np. A, B, AA).
        /// </summary>
        public bool ValidateCennik()
        {
            // Trimming makes a whitespace-only name count as empty.
            if (textBoxNazwa.Text.Trim() == "")
            {
                MessageBox2.Show("Wpisz nazwę cennika");
                textBoxNazwa.Focus();
                return false;
            }
            // The trimmed text must be one to three letters of either case: "a" and "AB" pass,
            // while "A1", "" and "ABCD" fail. MaxLength 3 counts spaces, so " AB" fits the box and
            // still passes after trimming.
            if (!Regex.IsMatch(textBoxEAN.Text.Trim(), "^[A-Za-z]{1,3}$"))
            {
                MessageBox2.Show("Kolumna EAN cennika " + textBoxNazwa.Text + " musi być literą kolumny (np. A)");
                textBoxEAN.Focus();
                return false;
            }
            if (!Regex.IsMatch(textBoxCENA.Text.Trim(), "^[A-Za-z]{1,3}$"))
            {
                MessageBox2.Show("Kolumna CENA cennika " + textBoxNazwa.Text + " musi być literą kolumny (np. B)");
                textBoxCENA.Focus();
                return false;
            }
            return true;
        }

        private void buttonUsun_Click(object sender, EventArgs e)
        {
            // The event is raised only when a handler is attached. With none, clicking does
            // nothing, and the row stays until the owner removes it.
            if (cennikDeleted != null)
                cennikDeleted(cennik.id);
        }

        private void InitializeComponent()
        {
            this.labelNazwa = new Label();
            this.textBoxNazwa = new TextBox();
            this.labelEAN = new Label();
            this.textBoxEAN = new TextBox();
            this.labelCENA = new Label();
            this.textBoxCENA = new TextBox();
            this.buttonUsun = new Button();
            this.SuspendLayout();
            // labelNazwa
            this.labelNazwa.AutoSize = true;
            this.labelNazwa.Location = new Point(6, 11);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Text = "Nazwa";
            // textBoxNazwa
            this.textBoxNazwa.Location = new Point(52, 8);
            this.textBoxNazwa.MaxLength = 80;
            this.textBoxNazwa.Name = "textBoxNazwa";
            this.textBoxNazwa.Size = new Size(220, 20);
            this.textBoxNazwa.TabIndex = 0;
            // labelEAN
            this.labelEAN.AutoSize = true;
            this.labelEAN.Location = new Point(282, 11);
            this.labelEAN.Name = "labelEAN";
            this.labelEAN.Text = "Kolumna EAN";
            // textBoxEAN
            this.textBoxEAN.Location = new Point(374, 8);
            this.textBoxEAN.MaxLength = 3;
            this.textBoxEAN.Name = "textBoxEAN";
            this.textBoxEAN.Size = new Size(36, 20);
            this.textBoxEAN.TabIndex = 1;
            // labelCENA
            this.labelCENA.AutoSize = true;
            this.labelCENA.Location = new Point(420, 11);
            this.labelCENA.Name = "labelCENA";
            this.labelCENA.Text = "Kolumna CENA";
            // textBoxCENA
            this.textBoxCENA.Location = new Point(518, 8);
            this.textBoxCENA.MaxLength = 3;
            this.textBoxCENA.Name = "textBoxCENA";
            this.textBoxCENA.Size = new Size(36, 20);
            this.textBoxCENA.TabIndex = 2;
            // buttonUsun
            this.buttonUsun.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonUsun.Location = new Point(562, 6);
            this.buttonUsun.Name = "buttonUsun";
            this.buttonUsun.Size = new Size(56, 24);
            this.buttonUsun.TabIndex = 3;
            this.buttonUsun.Text = "Usuń";
            this.buttonUsun.UseVisualStyleBackColor = true;
            this.buttonUsun.Click += new EventHandler(this.buttonUsun_Click);
            // ucCennik
            this.BackColor = Color.White;
            this.Controls.Add(this.labelNazwa);
            this.Controls.Add(this.textBoxNazwa);
            this.Controls.Add(this.labelEAN);
            this.Controls.Add(this.textBoxEAN);
            this.Controls.Add(this.labelCENA);
            this.Controls.Add(this.textBoxCENA);
            this.Controls.Add(this.buttonUsun);
            this.Name = "ucCennik";
            this.Size = new Size(624, 36);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
