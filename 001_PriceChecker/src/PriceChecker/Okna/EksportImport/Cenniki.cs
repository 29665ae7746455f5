/*
 * A window for editing the list of price lists kept in the SQLite table cenniki. On load it reads
 * every row into the in-memory list cenniki and builds one stacked ucCennik control per entry in
 * panelPozycje, so list index i matches panel control i. Text typed into the controls is copied
 * back into the entries before a save or a delete. Saving replaces the whole table with the list.
 * Adding an entry saves first, and deleting an entry renumbers the list and rebuilds the panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using PriceChecker.UserControls;
using Transmisja;

namespace PriceChecker.Okna.EksportImport
{
    public class Cenniki : Form
    {
        private IContainer components;
        private Panel panelPozycje;
        private SplitContainer splitContainer1;
        private PictureBox pictureBoxAdd;
        private ToolTip toolTip1;
        private PictureBox pictureBoxExit;
        private PictureBox pictureBoxClose;

        /// <summary>
        /// This list is the working copy of the table. WyswietlCenniki always rebuilds the panel
        /// from it, and after PrzenumerujListeCennikow each id equals its 1-based position.
        /// </summary>
        List<classCennik> cenniki = new List<classCennik>();
        /// <summary>
        /// Set when the SELECT fails. It makes ZapiszCennikiDoBazy return before its DELETE, so a
        /// form that loaded nothing cannot empty the table.
        /// </summary>
        bool bladOdczytu = false;

        public Cenniki()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Loading has to finish before display because WyswietlCenniki only renders what is
        /// already in cenniki.
        /// </summary>
        private void Cenniki_Load(object sender, EventArgs e)
        {
            WczytajCennikizBazy();
            WyswietlCenniki();
        }


        private void WczytajCennikizBazy()
        {

            SQLiteCommand cm1 = new SQLiteCommand("SELECT Id,nazwa,data,plik,aktywny,kolumna_ean,kolumna_cena from cenniki", Transmisja.Program.SqlConnTowary);


            SQLiteDataReader reader = null;
            // If ExecuteReader throws, reader stays null. reader.Read() below then throws, and the
            // empty catch swallows it, so the list stays empty.
            try { reader = cm1.ExecuteReader(); }
            catch (Exception ex)
            {
                bladOdczytu = true;
                MessageBox2.Show("Nie można odczytać listy cenników: " + ex.Message);
            }
            // An exception on any row ends the loop, for example GetString on a NULL column. Rows
            // added before that row are kept.
            try
            {
                while (reader.Read())
                {
                    classCennik c = new classCennik();
                    c.id = reader.GetInt32(0);
                    c.nazwa = reader.GetString(1);
                    c.data = reader.GetDateTime(2);
                    c.plik = reader.GetString(3);
                    c.aktywny = reader.GetInt32(4);
                    c.kolumna_ean = reader.GetString(5);
                    c.kolumna_cena = reader.GetString(6);
                    cenniki.Add(c);
                }
            }
            catch { };


            if (reader != null)
            {
                if (!reader.IsClosed) reader.Close(); reader.Dispose();
            }
            cm1.Dispose();
        }


        /// <summary>
        /// Zapisywanie cenników do bazy.
        /// Jeśli coś jest nieprawidłowo wypełnione zwraca false
        /// </summary>
        private bool ZapiszCennikiDoBazy()
        {
            if (bladOdczytu) return false;
            // Every control is validated and its text copied back before anything is written. The
            // first invalid control returns false before the DELETE, leaving the table untouched,
            // although controls checked before it already had their text copied.
            for (int i = 0; i < panelPozycje.Controls.Count; i++)
            {
                ucCennik uc = (ucCennik)(panelPozycje.Controls[i]);
                if (!uc.ValidateCennik()) return false;
                uc.cennik.nazwa = uc.textBoxNazwa.Text;
                uc.cennik.kolumna_ean = uc.textBoxEAN.Text;
                uc.cennik.kolumna_cena = uc.textBoxCENA.Text;
            }

            // The save is a full replace: all rows are deleted and then each list entry is
            // inserted again.
            SQLiteCommand cm1 = new SQLiteCommand("DELETE FROM cenniki", Transmisja.Program.SqlConnTowary);
            cm1.ExecuteNonQuery();

            cm1.CommandText = "INSERT  INTO cenniki (Id,nazwa,data,plik,aktywny,kolumna_ean,kolumna_cena) VALUES (@Id,@nazwa,@data,@plik,@aktywny,@kolumna_ean,@kolumna_cena)";

            foreach (classCennik c in cenniki)
            {
                // The same command object is reused for every insert, so the previous row's
                // parameters must be cleared first.
                cm1.Parameters.Clear();
                cm1.Parameters.AddWithValue("@Id", c.id);
                cm1.Parameters.AddWithValue("@nazwa", c.nazwa);
                // Each saved row gets the date 2000-01-01 and aktywny 1, whatever values the entry
                // holds.
                cm1.Parameters.AddWithValue("@data", DateTime.Parse("2000-01-01"));
                cm1.Parameters.AddWithValue("@plik", c.plik);
                cm1.Parameters.AddWithValue("@aktywny", 1);
                cm1.Parameters.AddWithValue("@kolumna_ean", c.kolumna_ean);
                cm1.Parameters.AddWithValue("@kolumna_cena", c.kolumna_cena);
                cm1.ExecuteNonQuery();
            }

            cm1.Dispose();

            return true;
        }


        private void WyswietlCenniki()
        {
            // Old controls are disposed from last to first because disposing a control removes it
            // from Controls, and counting down keeps the remaining indices valid.
            panelPozycje.SuspendLayout();
            for (int i = panelPozycje.Controls.Count - 1; i >= 0; i--)
            {
                panelPozycje.Controls[i].Dispose();
            }
            panelPozycje.Controls.Clear();
            panelPozycje.ResumeLayout();

            for (int i = 0; i < cenniki.Count; i++)
            {
                ucCennik uc = new ucCennik(cenniki[i]);
                uc.cennikDeleted += new cennikDeletedHandler(uc_cennikDeleted);


                uc.Width = panelPozycje.Width;
                // The top is i*(height+3). For example, with a height of 50 the third control
                // (i=2) is placed at 2+100+4=106.
                uc.Location = new Point(0, (i) + (i) * uc.Height + (i) * 2);
                try
                {
                    panelPozycje.Controls.Add(uc);
                }
                catch { }
                uc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            }
        }


        /// <summary>
        /// The ids are renumbered to 1..n so that the next added entry can take Count+1 and deletes
        /// can find entries by id.
        /// </summary>
        private void PrzenumerujListeCennikow()
        {
            for (int i = 0; i < cenniki.Count; i++)
            {
                cenniki[i].id = i + 1;
            }
        }


        /// <summary>
        /// Edits from every control are copied into the entries first, because the rebuild below
        /// throws the controls away. Then the first entry with the given id is removed, the list is
        /// renumbered and redrawn. Nothing is written to the database here.
        /// </summary>
        void uc_cennikDeleted(int idCennika)
        {
            for (int i = 0; i < panelPozycje.Controls.Count; i++)
            {
                ucCennik uc = (ucCennik)(panelPozycje.Controls[i]);
                uc.cennik.nazwa = uc.textBoxNazwa.Text;
                uc.cennik.kolumna_ean = uc.textBoxEAN.Text;
                uc.cennik.kolumna_cena = uc.textBoxCENA.Text;
            }
            for (int i = 0; i < cenniki.Count; i++)
            {
                if (cenniki[i].id == idCennika)
                {
                    cenniki.RemoveAt(i);
                    break;
                }

            }
            PrzenumerujListeCennikow();
            WyswietlCenniki();
        }



        private void pictureBoxAdd_Click(object sender, EventArgs e)
        {

            // A new entry is only added after a successful save. A read error or an invalid
            // control stops the add.
            bool r = ZapiszCennikiDoBazy();
            if (!r) return;


            classCennik o = new classCennik();
            // The new id continues the sequence, so with 3 entries the new one gets id 4.
            o.id = cenniki.Count + 1;
            cenniki.Add(o);
            WyswietlCenniki();



        }

        private void pictureBoxExit_Click(object sender, EventArgs e)
        {
            // The save result is ignored, so an invalid control stops the save and nothing is
            // reported here.
            ZapiszCennikiDoBazy();
        }

        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            // Closes without saving, so edits made since the last save are lost.
            Close();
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
        /// Builds the toolbar of three image buttons above the scrollable panelPozycje.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            splitContainer1 = new SplitContainer();
            pictureBoxClose = new PictureBox();
            pictureBoxExit = new PictureBox();
            pictureBoxAdd = new PictureBox();
            toolTip1 = new ToolTip(components);
            panelPozycje = new Panel();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((ISupportInitialize)pictureBoxClose).BeginInit();
            ((ISupportInitialize)pictureBoxExit).BeginInit();
            ((ISupportInitialize)pictureBoxAdd).BeginInit();
            SuspendLayout();

            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.Panel1.Controls.Add(pictureBoxClose);
            splitContainer1.Panel1.Controls.Add(pictureBoxExit);
            splitContainer1.Panel1.Controls.Add(pictureBoxAdd);
            splitContainer1.Panel2.Controls.Add(panelPozycje);
            splitContainer1.Size = new Size(624, 562);
            splitContainer1.SplitterDistance = 48;
            splitContainer1.TabIndex = 2;

            pictureBoxClose.Image = PriceChecker.Properties.Resources.ico_shell3200281;
            pictureBoxClose.Location = new Point(576, 6);
            pictureBoxClose.Name = "pictureBoxClose";
            pictureBoxClose.Size = new Size(36, 36);
            pictureBoxClose.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxClose.TabIndex = 2;
            pictureBoxClose.TabStop = false;
            toolTip1.SetToolTip(pictureBoxClose, "Zamknij to okno");
            pictureBoxClose.Click += new EventHandler(pictureBoxClose_Click);

            pictureBoxExit.Image = PriceChecker.Properties.Resources.ic_save2;
            pictureBoxExit.Location = new Point(54, 6);
            pictureBoxExit.Name = "pictureBoxExit";
            pictureBoxExit.Size = new Size(36, 36);
            pictureBoxExit.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxExit.TabIndex = 1;
            pictureBoxExit.TabStop = false;
            toolTip1.SetToolTip(pictureBoxExit, "Zapisz listę cenników");
            pictureBoxExit.Click += new EventHandler(pictureBoxExit_Click);

            pictureBoxAdd.Image = PriceChecker.Properties.Resources.ic_add;
            pictureBoxAdd.Location = new Point(12, 6);
            pictureBoxAdd.Name = "pictureBoxAdd";
            pictureBoxAdd.Size = new Size(36, 36);
            pictureBoxAdd.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxAdd.TabIndex = 0;
            pictureBoxAdd.TabStop = false;
            toolTip1.SetToolTip(pictureBoxAdd, "Dodaj cennik");
            pictureBoxAdd.Click += new EventHandler(pictureBoxAdd_Click);

            panelPozycje.AutoScroll = true;
            panelPozycje.BackColor = Color.LightSteelBlue;
            panelPozycje.Dock = DockStyle.Fill;
            panelPozycje.Location = new Point(0, 0);
            panelPozycje.Name = "panelPozycje";
            panelPozycje.Size = new Size(624, 510);
            panelPozycje.TabIndex = 1;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(624, 562);
            Controls.Add(splitContainer1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MinimizeBox = false;
            Name = "Cenniki";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Cenniki";
            Load += new EventHandler(Cenniki_Load);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)pictureBoxClose).EndInit();
            ((ISupportInitialize)pictureBoxExit).EndInit();
            ((ISupportInitialize)pictureBoxAdd).EndInit();
            ResumeLayout(false);
        }
    }
}
