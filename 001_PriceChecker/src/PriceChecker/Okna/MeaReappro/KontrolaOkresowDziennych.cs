/*
 * Reports how many rows of pozycje_okresy in the OkresyDzienne database have an empty itm8, and on
 * request tries to fill them in. For each row in orphans, itm8 is looked up by ean, first in
 * kodyean and then in towary rows with priorytet '1'. A match is written back. The row's ilosc and
 * cena are then added to, or inserted as, a pozycje_okresy row in the OkresyTygodniowe database,
 * under the pliki entry whose date range covers okres_start. The Pending and userBreak flags
 * coordinate the loop with button clicks that Application.DoEvents dispatches while it runs.
 * Afterwards orphans is re-read and the report is rebuilt.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using Jalvezo;
using Transmisja;

namespace PriceChecker.Okna.MeaReappro
{
    public class KontrolaOkresowDziennych : Form
    {

        /// <summary>
        /// Rows with an empty itm8, with columns id, ean, ilosc, cena and okres_start as read by
        /// the loop. Load dereferences it, so the form must be built with the DataTable
        /// constructor.
        /// </summary>
        DataTable orphans;

        /// <summary>
        /// True while the optimization loop runs. DoEvents can deliver clicks mid-loop, so OK and a
        /// second start are ignored until it is reset.
        /// </summary>
        bool Pending = false;
        /// <summary>
        /// Set by Stop and checked after each row is fully processed, so the row in progress is
        /// always finished before the loop exits.
        /// </summary>
        bool userBreak = false;

        /// <summary>
        /// Total row count read at load. It is the denominator of every percentage, including those
        /// shown after optimization.
        /// </summary>
        long OkresyDzienneCount = 0;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Button buttonOptymalizacja;
        private Panel panel1;
        private ProgressBar progressBar1;
        private Button buttonBreak;
        private Label labelProgress;
        private Label labelReport;
        private Button buttonOK;
        private LinkLabel linkLabelOrphans;


        public KontrolaOkresowDziennych()
        {
            InitializeComponent();
        }

        public KontrolaOkresowDziennych(DataTable _orphans)
        {
            InitializeComponent();
            orphans = _orphans;
        }

        private void KontrolaOkresowDziennych_Load(object sender, EventArgs e)
        {
            linkLabelOrphans.Visible = false;

            
            if (Parametry.UseSkin)
            {
                var common = new Common();
                common.UstawSkin(this, Parametry.UseSkin);
            }
            panel1.Visible = false;

            OkresyDzienneCount = new JalvezoSQLite().GetLong("select COUNT(id) from pozycje_okresy", Program.SqlConnOkresyDzienne);
            // An empty table (OkresyDzienneCount 0) is divided by 1, as Decimal.Divide throws on zero. For
            // example, 250 of 10000 rows shows "250 z 10000 (2.50%)".
            labelReport.Text = "Niezidentyfikowane pozycje: " + orphans.Rows.Count.ToString() + " z " + OkresyDzienneCount.ToString() + " (" + Decimal.Round(Decimal.Divide(orphans.Rows.Count, Math.Max(OkresyDzienneCount, 1)) * 100, 2).ToString("0.00") + "%)";


            if (orphans.Rows.Count > 0)
            {
                linkLabelOrphans.Visible = true;
            }
        }

        /// <summary>
        /// ControlBox is false, so this button is the form's only close control. While Pending it
        /// does nothing, which keeps the form open until the loop ends.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (Pending)
                return;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonBreak_Click(object sender, EventArgs e)
        {
            // The click is only handled when the loop pumps messages, which happens at every
            // multiple of 40 or 100 rows.
            userBreak = true;
        }

        private void buttonOptymalizacja_Click(object sender, EventArgs e)
        {
            if (Pending)
                return;

            userBreak = false;
            Pending = true;

            int licznik = 0;
            int zmiany = 0;
            int aktualizacja = orphans.Rows.Count;

            labelReport.Text = "";
            // With zero orphans the loop body never runs and the final report shows 0 corrections.
            progressBar1.Maximum = aktualizacja;
            progressBar1.Value = 0;
            labelProgress.Text = licznik.ToString() + "/" + aktualizacja.ToString();
            panel1.Visible = true;
            panel1.Refresh();
            Application.DoEvents();

            // Each command is bound to its own connection. sqlCmdTowary's text is swapped per
            // lookup while its @ean parameter is kept.
            SQLiteCommand sqlCmdOkresyDzienne = new SQLiteCommand("", Program.SqlConnOkresyDzienne);
            sqlCmdOkresyDzienne.CommandText = "UPDATE pozycje_okresy SET itm8=@itm8 WHERE id=@id";
            SQLiteCommand sqlCmdTowary = new SQLiteCommand("", Program.SqlConnTowary);
            sqlCmdTowary.CommandText = "";
            SQLiteCommand sqlCmdOkresyTygodniowe = new SQLiteCommand("", Program.SqlConnOkresyTygodniowe);
            sqlCmdOkresyTygodniowe.CommandText = "";

            sqlCmdTowary.CommandText = "SELECT itm8,ean from kodyean";
            new JalvezoSQLite().FillDataTableSQL(sqlCmdTowary); // wgranie do pamieci

            sqlCmdTowary.CommandText = "SELECT itm8,ean from towary where priorytet='1'";
            new JalvezoSQLite().FillDataTableSQL(sqlCmdTowary); // wgranie do pamieci

            foreach (DataRow row in orphans.Rows)
            {
                // itm8 starts empty, so the kodyean lookup runs for every row.
                string itm8 = "";

                sqlCmdTowary.Parameters.Clear();
                sqlCmdTowary.Parameters.AddWithValue("@ean", row["ean"].ToString());

                if (itm8 == "")
                {
                    // When no row matches, ExecuteScalar returns null and ToString throws. The
                    // empty catch then leaves itm8 empty, so the next source is tried.
                    try
                    {
                        sqlCmdTowary.CommandText = "SELECT IFNULL(itm8,'') FROM kodyean WHERE ean=@ean";
                        itm8 = sqlCmdTowary.ExecuteScalar().ToString();
                    }
                    catch
                    {
                    }
                }

                if (itm8 == "")
                {
                    try
                    {
                        sqlCmdTowary.CommandText = "SELECT IFNULL(itm8,'') FROM towary WHERE ean=@ean AND priorytet='1'";
                        itm8 = sqlCmdTowary.ExecuteScalar().ToString();
                    }
                    catch
                    {
                    }
                }

                // Only rows that got an itm8 are updated and counted in zmiany. The others remain
                // orphans.
                if (itm8 != "")
                {
                    sqlCmdOkresyDzienne.Parameters.Clear();
                    sqlCmdOkresyDzienne.Parameters.AddWithValue("@id", Convert.ToInt32(row["id"]));
                    sqlCmdOkresyDzienne.Parameters.AddWithValue("@itm8", itm8);
                    sqlCmdOkresyDzienne.ExecuteNonQuery();
                    zmiany++;

                    DateTime dtrans = Convert.ToDateTime(row["okres_start"]);
                    int idplik = 0;

                    sqlCmdOkresyTygodniowe.Parameters.Clear();
                    sqlCmdOkresyTygodniowe.Parameters.AddWithValue("@ilosc", Convert.ToDecimal(row["ilosc"]));
                    sqlCmdOkresyTygodniowe.Parameters.AddWithValue("@cena", Convert.ToDecimal(row["cena"]));
                    sqlCmdOkresyTygodniowe.Parameters.AddWithValue("@itm8", itm8);
                    sqlCmdOkresyTygodniowe.Parameters.AddWithValue("@dtrans", dtrans);
                    sqlCmdOkresyTygodniowe.Parameters.AddWithValue("@ean", row["ean"].ToString());

                    // Looks for an existing row with this itm8 in the pliki entry covering dtrans.
                    // With no match ExecuteScalar returns null, Convert.ToInt32(null) gives 0, and
                    // idplik 0 selects the insert path.
                    sqlCmdOkresyTygodniowe.CommandText = "SELECT idplik from pozycje_okresy WHERE idplik=(select Id FROM pliki where okres_start<=@dtrans AND okres_end>=@dtrans) AND itm8=@itm8";
                    try
                    {
                        idplik = Convert.ToInt32(sqlCmdOkresyTygodniowe.ExecuteScalar());
                    }
                    catch
                    {
                    }

                    if (idplik == 0)
                    {
                        // If no pliki range covers dtrans, idplik stays 0 and nothing is written
                        // to this database for the row.
                        sqlCmdOkresyTygodniowe.CommandText = "select Id FROM pliki where okres_start<=@dtrans AND okres_end>=@dtrans";
                        try
                        {
                            idplik = Convert.ToInt32(sqlCmdOkresyTygodniowe.ExecuteScalar());
                        }
                        catch
                        {
                        }

                        if (idplik > 0)
                        {
                            sqlCmdOkresyTygodniowe.CommandText = "INSERT INTO pozycje_okresy (idplik,ean,itm8,ilosc,cena,d1,d2,d3) VALUES (" + idplik.ToString() + ",@ean,@itm8,@ilosc,@cena,'','','')";
                            sqlCmdOkresyTygodniowe.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        // Values are summed into the existing row. For example, ilosc 3 plus a
                        // row's ilosc 2 becomes 5, and cena is added the same way.
                        sqlCmdOkresyTygodniowe.CommandText = "UPDATE pozycje_okresy SET ilosc=ilosc+@ilosc,cena=cena+@cena WHERE idplik=" + idplik.ToString() + " AND itm8=@itm8";
                        sqlCmdOkresyTygodniowe.ExecuteNonQuery();
                    }
                }

                licznik++;

                // licznik is incremented before this check, so the count includes the row just
                // finished.
                if (userBreak)
                    break;

                // With 250 orphans, the bar updates at 100 and 200, and the block after the loop
                // shows 250/250.
                if (licznik % 100 == 0) // ograniczenie ilości przerysowań w odświeżaniu progressbara
                {
                    if (licznik <= progressBar1.Maximum)
                    {
                        progressBar1.Value = licznik;
                        labelProgress.Text = licznik.ToString() + "/" + aktualizacja.ToString();
                    }

                    panel1.Refresh();
                    Application.DoEvents();
                }

                // Extra message pumping between repaints lets Stop and repaint requests through
                // sooner.
                if (licznik % 40 == 0)
                {
                    Application.DoEvents();
                }
            }
            sqlCmdOkresyDzienne.Dispose();
            sqlCmdTowary.Dispose();
            sqlCmdOkresyTygodniowe.Dispose();

            if (licznik <= progressBar1.Maximum)
            {
                progressBar1.Value = licznik;
                labelProgress.Text = licznik.ToString() + "/" + aktualizacja.ToString();
                panel1.Refresh();
                Application.DoEvents();
            }
            
            // Re-reads the remaining empty-itm8 rows, joined to pliki for okres_start, so a second
            // run starts from what is left.
            orphans = new JalvezoSQLite().FillDataTableSQL(Program.SqlConnOkresyDzienne, "SELECT p.id, p.ean, p.itm8, p.ilosc, p.cena, f.okres_start from pozycje_okresy p JOIN pliki f ON p.IdPlik=f.id WHERE p.itm8='' order by p.ean");

            string raport = "";
            raport += "Niezidentyfikowane pozycje przed optymalizacją: " + aktualizacja.ToString() + " z " + OkresyDzienneCount.ToString() + " (" + Decimal.Round(Decimal.Divide(aktualizacja, Math.Max(OkresyDzienneCount, 1)) * 100, 2).ToString("0.00") + "%)\r\n";
            raport += "Pozycje poprawione przez optymalizację: " + zmiany.ToString() + "\r\n";
            // Example: 250 before, 200 corrected and 10000 total gives 50 remaining, shown with
            // 0.50% when the re-read table has 50 rows.
            raport += "Pozostałe niezidentyfikowane pozycje: " + (aktualizacja - zmiany).ToString() + " (" + Decimal.Round(Decimal.Divide(orphans.Rows.Count, Math.Max(OkresyDzienneCount, 1)) * 100, 2).ToString("0.00") + "%)\r\n";

            if (userBreak)
                raport += "\r\nOptymalizacja przerwana przez użytkownika !!!";

            labelReport.Text = raport;

            if (orphans.Rows.Count > 0)
            {
                linkLabelOrphans.Visible = true;
            }

            // Both flags are cleared so OK, Stop and a new run behave normally again.
            Pending = false;
            userBreak = false;
        }

        private void linkLabelOrphans_Click(object sender, EventArgs e)
        {
            // Reads current rows from the database rather than orphans, so the export reflects any
            // optimization already done.
            DataTable dtAnalityka = new JalvezoSQLite().FillDataTableSQL(Program.SqlConnOkresyDzienne, "SELECT  ean, itm8,ilosc,cena from pozycje_okresy WHERE itm8='' order by ean");
            new Common().ZapiszTabeleDoExcel(dtAnalityka, "", "Arkusz1", true);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the Click and Load handlers. linkLabelOrphans starts hidden
        /// and is shown only when orphans remain.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KontrolaOkresowDziennych));
            this.label1 = new Label();
            this.label2 = new Label();
            this.buttonOptymalizacja = new Button();
            this.panel1 = new Panel();
            this.buttonBreak = new Button();
            this.labelProgress = new Label();
            this.progressBar1 = new ProgressBar();
            this.labelReport = new Label();
            this.buttonOK = new Button();
            this.linkLabelOrphans = new LinkLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(577, 62);
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(577, 30);
            this.label2.TabIndex = 1;
            this.label2.Text = "Po wykonaniu optymalizacji w danych wciąż mogą występować pozycje niezidentyfikowane, jednak ich ilość powinna zmniejszyć się drastycznie.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonOptymalizacja
            // 
            this.buttonOptymalizacja.Location = new System.Drawing.Point(228, 131);
            this.buttonOptymalizacja.Name = "buttonOptymalizacja";
            this.buttonOptymalizacja.Size = new System.Drawing.Size(144, 31);
            this.buttonOptymalizacja.TabIndex = 2;
            this.buttonOptymalizacja.Text = "Uruchom optymalizację";
            this.buttonOptymalizacja.UseVisualStyleBackColor = true;
            this.buttonOptymalizacja.Click += new EventHandler(this.buttonOptymalizacja_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonBreak);
            this.panel1.Controls.Add(this.labelProgress);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Location = new System.Drawing.Point(19, 174);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(563, 64);
            this.panel1.TabIndex = 3;
            // 
            // buttonBreak
            // 
            this.buttonBreak.Location = new System.Drawing.Point(485, 38);
            this.buttonBreak.Name = "buttonBreak";
            this.buttonBreak.Size = new System.Drawing.Size(75, 23);
            this.buttonBreak.TabIndex = 2;
            this.buttonBreak.Text = "Stop";
            this.buttonBreak.UseVisualStyleBackColor = true;
            this.buttonBreak.Click += new EventHandler(this.buttonBreak_Click);
            // 
            // labelProgress
            // 
            this.labelProgress.Location = new System.Drawing.Point(195, 30);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(173, 20);
            this.labelProgress.TabIndex = 1;
            this.labelProgress.Text = "label3";
            this.labelProgress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(3, 3);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(557, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // labelReport
            // 
            this.labelReport.AutoSize = true;
            this.labelReport.Location = new System.Drawing.Point(15, 250);
            this.labelReport.Name = "labelReport";
            this.labelReport.Size = new System.Drawing.Size(35, 13);
            this.labelReport.TabIndex = 4;
            this.labelReport.Text = "label3";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(493, 320);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(89, 33);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "Powrót";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // linkLabelOrphans
            // 
            this.linkLabelOrphans.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.linkLabelOrphans.AutoSize = true;
            this.linkLabelOrphans.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelOrphans.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkLabelOrphans.Location = new System.Drawing.Point(12, 343);
            this.linkLabelOrphans.Name = "linkLabelOrphans";
            this.linkLabelOrphans.Size = new System.Drawing.Size(182, 13);
            this.linkLabelOrphans.TabIndex = 118;
            this.linkLabelOrphans.TabStop = true;
            this.linkLabelOrphans.Text = "Eksport pozycji niezidentyfikowanych";
            this.linkLabelOrphans.Visible = false;
            this.linkLabelOrphans.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkLabelOrphans.Click += new EventHandler(this.linkLabelOrphans_Click);
            // 
            // KontrolaOkresowDziennych
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 365);
            this.ControlBox = false;
            this.Controls.Add(this.linkLabelOrphans);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelReport);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonOptymalizacja);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KontrolaOkresowDziennych";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Kontrola okresów dziennych";
            this.Load += new EventHandler(this.KontrolaOkresowDziennych_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
