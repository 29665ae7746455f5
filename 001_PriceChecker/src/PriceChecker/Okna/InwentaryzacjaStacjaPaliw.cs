/*
 * Shows an inventory comparison table in a grid, lets the user switch between filtered views, and
 * exports, copies or prints the visible data. The constructor keeps the caller's DataTable. On
 * Load, a barcode image column is added at position 0, the grid is bound, its columns are sized
 * and titled, and the radio buttons are wired. Each radio change rebinds the grid to a filtered
 * copy and rebuilds the summary label, while CurrentView records the active view for the summary
 * and the print title. Printing runs BeginPrint once, then PrintPage for each page; PrintPage
 * keeps its place in shared row, page and layout fields and calls DrawFooter.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Transmisja;

namespace PriceChecker.Okna
{
    public class InwentaryzacjaStacjaPaliw : Form
    {
        
        /// <summary>
        /// Source table passed to the constructor. Views and exports work on copies of it, so
        /// within this form it is changed only by DodajKolumneEAN adding the image column.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Created anew by each print or preview command and wired to BeginPrint and PrintPage
        /// before use.
        /// </summary>
        PrintDocument pDoc;
        PrintPreviewDialog pPreviewDialog;
        

        public System.Data.DataTable raport = null;

        /// <summary>
        /// Bold title drawn above the table on each printed page, built from the view name and the
        /// summary label just before printing.
        /// </summary>
        private string m_pageHeader = "";

        public string m_pageHeader2 = "";
        
        /// <summary>
        /// Near-aligned, vertically centred, ellipsis-trimmed layout for header and cell text;
        /// rebuilt in BeginPrint for each job.
        /// </summary>
        private StringFormat m_stringFormat;
        
        /// <summary>
        /// Left x of each printed column, one entry per visible column except ean. Filled on page 1
        /// and indexed in the same order as m_columnWidths.
        /// </summary>
        private ArrayList m_columnLefts = new ArrayList();
        
        /// <summary>
        /// Printed width of each column, scaled so the columns together span the page margin width.
        /// </summary>
        private ArrayList m_columnWidths = new ArrayList();
        
        /// <summary>
        /// Sum of on-screen widths of the visible columns except ean; the base for scaling column
        /// widths to the page.
        /// </summary>
        private double m_totalWidth;
        
        /// <summary>
        /// Index of the next grid row to print. It persists across PrintPage calls, so each page
        /// continues where the previous one stopped.
        /// </summary>
        private int m_rowPos;
        
        /// <summary>
        /// True when the page title and column headers must be drawn before the next row.
        /// </summary>
        private bool m_newPage;
        
        /// <summary>
        /// 1-based number of the page being printed. The value 1 also triggers the column layout
        /// calculation.
        /// </summary>
        private int m_pageNo;
        
        /// <summary>
        /// Height used for the header row and for every data row: the measured header text plus 52.
        /// </summary>
        private int m_pageHeight;
        
        /// <summary>
        /// Total pages shown in the footer; 0 means it has not been computed yet for this job.
        /// </summary>
        private int m_pageCount;

        /// <summary>
        /// Name of the active view. Podsumowanie compares it by exact text, and printing puts it in
        /// upper case at the start of the page title.
        /// </summary>
        private string CurrentView = "Wszystkie";

        private IContainer components = null;
        private DataGridView dataGridView1;
        private Label labelPodsumowanie;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem eksportAllToolStripMenuItem;
        private ToolStripMenuItem eksportPZoolStripMenuItem;
        private ToolStripMenuItem eksportSPToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem eksportNadwyzkitoolStripMenuItem;
        private ToolStripMenuItem eksportBrakowtoolStripMenuItem;
        private ToolStripMenuItem eksportZgodnoscitoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem podgladWydrukutoolStripMenuItem;
        private ToolStripMenuItem WydruktoolStripMenuItem;
        private PrintDialog printDialog1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem DoSchowkatoolStripMenuItem;
        private RadioButton radioButtonWszystkie;
        private RadioButton radioButtonBraki;
        private RadioButton radioButtonNadwyzki;
        private RadioButton radioButtonZgodnosci;
        private RadioButton radioButtonBrakiZeskanowane;
        private ToolStripMenuItem toolStripMenuItemExport2Excel;

        /// <summary>
        /// Stores the table reference as given, not a copy, so the image column added on Load also
        /// appears in the caller's table.
        /// </summary>
        public InwentaryzacjaStacjaPaliw(System.Data.DataTable _dt)
        {
            InitializeComponent();

            new Transmisja.Common().UstawSkin(this, Transmisja.Parametry.UseSkin);

            dt = _dt;
        
        }

        private void InwentaryzacjaStacjaPaliw_Load(object sender, EventArgs e)
        {
            // Must run before binding, so the grid creates the img column and new rows pick up the
            // 60-pixel row height set there.
            DodajKolumneEAN();

            dataGridView1.DataSource = dt;
            
            dataGridView1.Font = new Font("Calibri", 8F, FontStyle.Regular);
            
            dataGridView1.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            
            dataGridView1.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Each column indexer below needs the named column in dt. A missing name returns null
            // and the property access throws, so the input table must contain sp, pz, nazwa,
            // marka, cena zakupu, staninw, stansp, ean, wartosc and roznica.
            dataGridView1.Columns["img"].Width = 240;
            
            dataGridView1.Columns["sp"].Width = 50;
            
            dataGridView1.Columns["pz"].Width = 50;
            
            dataGridView1.Columns["nazwa"].Width = 170;
            
            dataGridView1.Columns["marka"].Width = 100;
            
            dataGridView1.Columns["cena zakupu"].Width = 60;
            
            dataGridView1.Columns["staninw"].Width = 60;
            
            dataGridView1.Columns["stansp"].Width = 60;
            
            dataGridView1.Columns["ean"].Width = 100;
            
            dataGridView1.Columns["wartosc"].Width = 60;
            
            dataGridView1.Columns["roznica"].Width = 60;
            
            // Two-decimal display for price, stock and value columns; roznica keeps its default
            // format.
            dataGridView1.Columns["cena zakupu"].DefaultCellStyle.Format = "0.00";
            
            dataGridView1.Columns["stansp"].DefaultCellStyle.Format = "0.00";
            
            dataGridView1.Columns["staninw"].DefaultCellStyle.Format = "0.00";
            
            dataGridView1.Columns["wartosc"].DefaultCellStyle.Format = "0.00";
            
            dataGridView1.Columns["img"].HeaderText = "ImgEan";
            
            dataGridView1.Columns["sp"].HeaderText = "Dane ze stacji";
            
            dataGridView1.Columns["pz"].HeaderText = "Dane ze skanera";
            
            dataGridView1.Columns["nazwa"].HeaderText = "Nazwa";
            
            dataGridView1.Columns["marka"].HeaderText = "Marka";
            
            dataGridView1.Columns["cena zakupu"].HeaderText = "Cena";
            
            dataGridView1.Columns["staninw"].HeaderText = "Stan INW";
            
            dataGridView1.Columns["stansp"].HeaderText = "Stan SP";
            
            dataGridView1.Columns["ean"].HeaderText = "EAN";
            
            dataGridView1.Columns["wartosc"].HeaderText = "Wartość";
            
            dataGridView1.Columns["roznica"].HeaderText = "Różnica";

            // Computed after binding because its first figure is the grid's row count.
            labelPodsumowanie.Text = Podsumowanie();

            // Handlers are attached here rather than in InitializeComponent, so the designer's
            // default check of radioButtonWszystkie does not rebuild anything before the grid is
            // bound. Each switch raises CheckedChanged on both the old and the new button; both
            // calls find the same checked button and build the same view.
            radioButtonBraki.CheckedChanged += radioButton_CheckedChanged;

            radioButtonNadwyzki.CheckedChanged += radioButton_CheckedChanged;

            radioButtonZgodnosci.CheckedChanged += radioButton_CheckedChanged;

            radioButtonWszystkie.CheckedChanged += radioButton_CheckedChanged;

            radioButtonBrakiZeskanowane.CheckedChanged += radioButton_CheckedChanged;
        }

        /// <summary>
        /// Rebinds the grid to the view of whichever radio button is checked, testing the buttons
        /// in order and returning after the first match. Every view starts from dt.Copy(), so
        /// filters never alter dt, and ToTable() produces a new table holding only the matching
        /// rows, barcode images included.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonWszystkie.Checked)
            {

                CurrentView = "Wszystkie";

                // The unfiltered view also binds a copy, so grid edits or sorting cannot reach dt.
                DataTable tmp = dt.Copy();
                
                dataGridView1.DataSource = tmp;

                labelPodsumowanie.Text = Podsumowanie();

                return;

            }

            if (radioButtonBraki.Checked)
            {

                CurrentView = "Braki";

                DataTable tmp = dt.Copy();
                
                // Negative roznica marks a shortage; the later branches use roznica>0 for
                // surpluses and roznica=0 for matches.
                tmp.DefaultView.RowFilter = "roznica<0";
            
                dataGridView1.DataSource = tmp.DefaultView.ToTable();

                labelPodsumowanie.Text = Podsumowanie();

                return;
            }

            if (radioButtonBrakiZeskanowane.Checked)
            {

                CurrentView = "Braki (tylko zeskanowane)";

                DataTable tmp = dt.Copy();
                
                // Adds pz='T', so only shortages among rows flagged in the pz column are listed.
                tmp.DefaultView.RowFilter = "roznica<0 AND pz='T'";
            
                dataGridView1.DataSource = tmp.DefaultView.ToTable();

                labelPodsumowanie.Text = Podsumowanie();

                return;
            }

            if (radioButtonNadwyzki.Checked)
            {

                CurrentView = "Nadwyżki";

                DataTable tmp = dt.Copy();
                
                tmp.DefaultView.RowFilter = "roznica>0";
            
                dataGridView1.DataSource = tmp.DefaultView.ToTable();

                labelPodsumowanie.Text = Podsumowanie();

                return;
            }

            if (radioButtonZgodnosci.Checked)
            {

                CurrentView = "Zgodności";
                
                DataTable tmp = dt.Copy();
                
                tmp.DefaultView.RowFilter = "roznica=0";
            
                dataGridView1.DataSource = tmp.DefaultView.ToTable();

                labelPodsumowanie.Text = Podsumowanie();

                return;
            }
        }

        /// <summary>
        /// Builds the summary text for the label and the print title. The item count is the grid's
        /// row count, meaning the current view, but the sums and counts come from every row of dt,
        /// classified by the sign of wartosc. The view name then picks which totals are appended.
        /// Example: wartosc values 5, -3, 0 and -2 give Nadwyżki 5.00 (1), Braki -5.00 (2),
        /// Zgodności (1) and Kompensacja 0.00.
        /// </summary>
        private string Podsumowanie()
        {

            string opis = "";
            
            decimal nadwyzki = 0;
            
            decimal braki = 0;
            
            int ileNadwyzek = 0;
            
            int ileBrakow = 0;
            
            int ileZgodnosci = 0;
            
            opis = "  Ilosć pozycji: " + dataGridView1.Rows.Count.ToString();
            
            for (int index = 0; index < dt.Rows.Count; ++index)
            
            {
                // Convert.ToDecimal throws on DBNull or non-numeric text, so every row needs a
                // numeric wartosc.
                decimal wartosc = Convert.ToDecimal(dt.Rows[index]["wartosc"]);
                
                if (wartosc < 0M)
                
                {
                    braki = braki + wartosc;
                    
                    ++ileBrakow;
                }
                
                if (wartosc > 0M)
                
                {
                    nadwyzki = nadwyzki + wartosc;
                    
                    ++ileNadwyzek;
                }
                
                if (wartosc == 0M)
                
                    ++ileZgodnosci;
            }
            
            // Net of surpluses and shortages. braki is negative, so adding the two nets them.
            decimal kompensacja = nadwyzki + braki;
            
            // Only the full view shows every total, and it shows Zgodności only when at least one
            // row has a zero value.
            if (CurrentView == "Wszystkie")
            
            {
                opis = opis + "    Nadwyżki: " + nadwyzki.ToString("0.00") + " (" + ileNadwyzek.ToString() + ")";
                
                opis = opis + "    Braki: " + braki.ToString("0.00") + " (" + ileBrakow.ToString() + ")";
                
                if (ileZgodnosci > 0)
                
                    opis = opis + "    Zgodności: (" + ileZgodnosci.ToString() + ")";
                
                opis = opis + "    Kompensacja: " + kompensacja.ToString("0.00");
            }
            
            // Both shortage views show the same braki total, taken from all of dt rather than only
            // from scanned rows.
            if (CurrentView == "Braki" || CurrentView == "Braki (tylko zeskanowane)")
            
                opis = opis + "    Braki: " + braki.ToString("0.00") + " (" + ileBrakow.ToString() + ")";
            
            if (CurrentView == "Nadwyżki")
            
                opis = opis + "    Nadwyżki: " + nadwyzki.ToString("0.00") + " (" + ileNadwyzek.ToString() + ")";
            
            if (CurrentView == "Zgodności")
            
                opis = opis + "    Zgodności: (" + ileZgodnosci.ToString() + ")";
            
            return opis;
        }

        /// <summary>
        /// Adds a Bitmap column named img at ordinal 0 and fills it with a 240x50 barcode rendered
        /// from each row's ean text.
        /// </summary>
        private void DodajKolumneEAN()
        {

            dt.Columns.Add("img" , typeof(System.Drawing.Bitmap));
            dt.Columns["img"].SetOrdinal (0);
            
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                // A failure for one row is swallowed and leaves that row's img as DBNull; the loop
                // then continues with the next row.
                try
                {
                    // DataTable column lookup falls back to a case-insensitive match, so "Img"
                    // resolves to the img column added above.
                    dt.Rows[i]["Img"] = Transmisja.Barcode.Create(dt.Rows[i]["ean"].ToString(), 240, 50);

                    // An ean shorter than two characters replaces whatever Create returned with a
                    // blank 240x50 bitmap.
                    if (dt.Rows[i]["ean"].ToString().Length < 2)
                    {
                        dt.Rows[i]["Img"]  = new System.Drawing.Bitmap(240, 50);
                    }
                }
                catch
                {

                }

            }

            // 60 pixels leaves room for the 50-pixel barcode. It is set before the grid is bound,
            // so the bound rows use it.
            this.dataGridView1.RowTemplate.Height = 60;

        }

        /// <summary>
        /// Exports every row regardless of the current view. Unlike the filtered exports, it has no
        /// empty check, so an empty dt produces a header line only.
        /// </summary>
        private void eksportAllToolStripMenuItem_Click(object sender, EventArgs e)
        {

            DataTable tmp = dt.Copy();

            // A bitmap value would be written as its type name, so every export removes the image
            // column first.
            tmp.Columns.Remove("img");

            if (ExportDataTable(tmp, "", ";", true) > 0)
            {
                MessageBox2.Show("Zapisano dane inwentaryzacji");
            }

        }

        private void eksportPZoolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            DataTable tmp = dt.Copy();
            
            // Keeps rows with pz='T'; the SP export below does the same with sp='T'.
            tmp.DefaultView.RowFilter = "pz='T'";
            
            // ToTable returns a new table holding only the filtered rows, so the row-count check
            // below reflects the filter.
            tmp = tmp.DefaultView.ToTable();

            tmp.Columns.Remove("img");

            if (tmp.Rows.Count == 0)
            {
                
                MessageBox2.Show("Brak pozycji wg wybranego kryterium");
                
                return;
            }
           
            if (ExportDataTable(tmp, "", ";", true) > 0)
            {
                MessageBox2.Show("Zapisano dane inwentaryzacji");
            }

        }

        private void eksportSPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable tmp = dt.Copy();

            // Same steps as the PZ export, filtering on the sp flag instead.
            tmp.DefaultView.RowFilter = "sp='T'";
 
            tmp = tmp.DefaultView.ToTable();

            tmp.Columns.Remove("img");

            if (tmp.Rows.Count == 0)
            {
                MessageBox2.Show("Brak pozycji wg wybranego kryterium");
                return;
            }

            if (ExportDataTable(tmp, "", ";", true) > 0)
            {
                MessageBox2.Show("Zapisano dane inwentaryzacji");
            }
        }
        
        /// <summary>
        /// Zapisuje zawartość obiektu DataTable do pliku tekstowego
        /// </summary>
        public int ExportDataTable(System.Data.DataTable dt, string plik, string separator, bool ZapiszNazwyKolumn)
        {
            // Writes dt as delimited text in code page 1250 and returns 1 on success or 0
            // otherwise. An empty plik opens a save dialog first. Each line appends the separator
            // after every value and then cuts the last character. This removes the trailing
            // separator when it is one character long, as with the ";" every caller passes. The
            // header line is always built but written only when ZapiszNazwyKolumn is true.
            int iResult = 0;

            if (plik == "")
            {
                SaveFileDialog d = new SaveFileDialog();

                d.Filter = "Plik csv (*.csv)|*.csv|Dowolny plik (*.*)|*.*";
                d.FilterIndex = 1;
                d.DefaultExt = "txt";
                d.AddExtension = true;

                if (d.ShowDialog() == DialogResult.OK)
                {
                    plik = d.FileName;
                }

                // Also reached when the dialog is cancelled; FileName is then empty, so the method
                // returns 0 without touching any file.
                if (d.FileName.Equals(""))
                {
                    return iResult;
                }

            }

            string line = "";
            StreamWriter sw = null;

            try
            {
                // The false argument overwrites an existing file rather than appending to it.
                sw = new StreamWriter(plik, false, Encoding.GetEncoding(1250));

                try
                {
                    //Zapisz nagłówki
                    line = "";
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        line += dt.Columns[i].ColumnName + separator;
                    }
                    line = line.Substring(0, line.Length - 1) + "\r\n";

                    if (ZapiszNazwyKolumn == true)
                    {
                        sw.Write(line);
                    }

                    //Zapisz dane
                    line = "";

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                       
                        line = "";

                        // Values are written with ToString() and no quoting, so decimals follow
                        // the current culture's number format.
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            if (dt.Columns[j].DataType == typeof(decimal))
                            {

                                line = line + dt.Rows[i].ItemArray[j].ToString() + separator;


                            }
                            else
                            {
                                line = line + dt.Rows[i].ItemArray[j].ToString() + separator;
                            }
                        }

                        line = line.Substring(0, line.Length - 1) + "\r\n";

                        sw.Write(line);

                        line = "";
                    }
                }
                catch
                {
                    // Rethrows to the outer catch, which swallows the error and leaves iResult at
                    // 0. Lines already written may remain in the file.
                    throw;
                    
                }

                sw.Close();

                iResult = 1;
            }
            catch
            {
                
            }

            // Disposes the writer on the error path as well, releasing the file when Close was not
            // reached.
            if (sw != null)
            {
                sw.Dispose();
            }

           

            // Reached whenever a file name was set; the result is 1 only when the file was written
            // and closed without an exception.
            return iResult;
        }

        /// <summary>
        /// Exports surplus rows (roznica&gt;0). The shortage and match exports below differ only in
        /// their filter.
        /// </summary>
        private void eksportNadwyzkitoolStripMenuItem_Click(object sender, EventArgs e)
        {

            DataTable tmp = dt.Copy();

            tmp.DefaultView.RowFilter = "roznica>0";
            
            tmp = tmp.DefaultView.ToTable();

            tmp.Columns.Remove("img");

            if (tmp.Rows.Count == 0)
            {
                MessageBox2.Show("Brak pozycji wg wybranego kryterium");
                return;
            }

            if (ExportDataTable(tmp, "", ";", true) > 0)
            {
                MessageBox2.Show("Zapisano dane inwentaryzacji");
            }
        
        }

        /// <summary>
        /// Exports shortage rows (roznica&lt;0) after removing the image column.
        /// </summary>
        private void eksportBrakowtoolStripMenuItem_Click(object sender, EventArgs e)
        {

            DataTable tmp = dt.Copy();

            tmp.DefaultView.RowFilter = "roznica<0";

            tmp = tmp.DefaultView.ToTable();

            tmp.Columns.Remove("img");

            if (tmp.Rows.Count == 0)
            {
                MessageBox2.Show("Brak pozycji wg wybranego kryterium");
                return;
            }

            if (ExportDataTable(tmp, "", ";", true) > 0)
            {
                MessageBox2.Show("Zapisano dane inwentaryzacji");
            }
        
        }

        /// <summary>
        /// Exports matching rows (roznica=0) after removing the image column.
        /// </summary>
        private void eksportZgodnoscitoolStripMenuItem_Click(object sender, EventArgs e)
        {
           
            DataTable tmp = dt.Copy();

            tmp.DefaultView.RowFilter = "roznica=0";


            tmp = tmp.DefaultView.ToTable();

            tmp.Columns.Remove("img");

            if (tmp.Rows.Count == 0)
            {
                MessageBox2.Show("Brak pozycji wg wybranego kryterium");
                return;
            }

            if (ExportDataTable(tmp, "", ";", true) > 0)
            {
                MessageBox2.Show("Zapisano dane inwentaryzacji");
            }
        
        }

        /// <summary>
        /// Copies the whole grid, with header text, to the clipboard as Unicode text, then restores
        /// the earlier row selection. Does nothing on an empty grid.
        /// </summary>
        private void DoSchowkatoolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (dataGridView1.Rows.Count == 0)
            {
                return;
            }

            dataGridView1.SuspendLayout();

            dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;

            DataGridViewSelectedRowCollection rows = dataGridView1.SelectedRows;

            // GetClipboardContent returns only selected cells, so everything is selected first.
            dataGridView1.SelectAll();

            Clipboard.SetDataObject(dataGridView1.GetClipboardContent().GetData(DataFormats.UnicodeText));
            
            // Clears the temporary full selection before re-selecting the rows held in the
            // collection taken before SelectAll.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].Selected = false;
            }

            foreach (DataGridViewRow item in rows)
            {
                item.Selected = true;
            }

            dataGridView1.ResumeLayout();

            MessageBox2.Show("Skopiowano tabelę do schowka");

        }
        
        private void pDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                Graphics graph = e.Graphics;

                int x = 0;
                
                int y = 0;
                
                int height = 0;

                // Total no. of columns
                int nCols = this.dataGridView1.ColumnCount;

                int nRows = this.dataGridView1.RowCount - 1;


                int j = 0, z = 0;
                string str = "";
                while (z < nRows)
                {

                    while (j < nCols)
                    {

                        x += dataGridView1[j, z].Size.Width;


                        height = dataGridView1[j, z].Size.Height;



                        Rectangle cellRect = new Rectangle(x, y, dataGridView1[j, z].Size.Width, dataGridView1[j, z].Size.Height);


                        str = dataGridView1[j, z].Value.ToString();



                        Pen p = new Pen(Color.Black);



                        graph.DrawRectangle(p, cellRect);

                        SolidBrush drawbrush = new SolidBrush(Color.Black);



                        graph.DrawString(str, new Font("tahoma", 10), drawbrush, x + 8, y + 2);
                        j++;
                    }

                    j = 0;



                    z++;

                    x = 0;



                    y += height;

                }

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Runs at the start of each print job, including each preview render. It resets the row
        /// position and page number, so every run starts from the first row and recomputes the
        /// layout.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {

            try
            {
                m_stringFormat = new StringFormat();
                
                m_stringFormat.Alignment = StringAlignment.Near;
                
                m_stringFormat.LineAlignment = StringAlignment.Center;
                
                m_stringFormat.Trimming = StringTrimming.EllipsisCharacter;

                m_totalWidth = 0;
                
                // Skips ean and hidden columns, matching the columns PrintPage lays out and draws.
                foreach (DataGridViewColumn dgvGridCol in this.dataGridView1.Columns)
                    if (dgvGridCol.Visible && dgvGridCol.Name != "ean")
                        m_totalWidth += dgvGridCol.Width;
                
                m_pageNo = 1;
                
                m_newPage = true;
                
                m_rowPos = 0;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }

        }

        /// <summary>
        /// Draws one page. On page 1 it first computes the column layout. It then prints rows from
        /// m_rowPos until the next row would not fit, at which point it sets HasMorePages and
        /// returns, and the framework calls it again for the next page. Any exception is shown in a
        /// message box and ends the page.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {

            try
            {
                double nRowsPerPage = 0;
                
                int top, left;

                top = Convert.ToInt32(e.MarginBounds.Top);
                
                left = Convert.ToInt32(e.MarginBounds.Left);

                // obliczenia wymiarow przed rozpeczeciem wydruku
                if (m_pageNo == 1)
                
                {
                    
                    this.m_columnLefts.Clear();
                    
                    this.m_columnWidths.Clear();
                    
                    this.m_pageHeight = 0;
                    
                    this.m_pageCount = 0;

                    foreach (DataGridViewColumn dgvGridCol in this.dataGridView1.Columns)
                    
                        if (dgvGridCol.Visible && dgvGridCol.Name != "ean")
                        
                        {
                            // Dividing and then multiplying by m_totalWidth cancels out, so width
                            // equals the grid width; widthx scales it to the page. Example: a
                            // margin width of 650 with m_totalWidth 1300 halves every column, so
                            // the 240-pixel img column becomes 120, then 128 with the extra 8.
                            double width = Convert.ToDouble(dgvGridCol.Width) / m_totalWidth * m_totalWidth;
                            
                            double widthx = width * (Convert.ToDouble(e.MarginBounds.Width) / m_totalWidth);
                           
                            if (dgvGridCol.Name.ToUpper() == "IMG")
                            {
                                widthx = widthx + 8;
                            }


                            int iWidth = Convert.ToInt32(Math.Floor(widthx)); 
                            
                            // Overwritten for each column, so the last printed column's measured
                            // header height plus 52 sets the header and row height on every page.
                            this.m_pageHeight = Convert.ToInt32(e.Graphics.MeasureString(dgvGridCol.HeaderText, dgvGridCol.InheritedStyle.Font, iWidth).Height) + 52;
                           
                            m_columnLefts.Add(left);
                            
                            m_columnWidths.Add(iWidth);
                            
                            left += iWidth;
                        }
                }

                while (m_rowPos < dataGridView1.Rows.Count)
                {
                    DataGridViewRow GridRow = this.dataGridView1.Rows[m_rowPos];

                    // Page break check. If another row would reach the bottom margin, the footer
                    // is drawn and the next call resumes at the same m_rowPos. Example: margin top
                    // 100, margin height 900 and m_pageHeight 66 break once top reaches 934.
                    if ((top + this.m_pageHeight) >= e.MarginBounds.Height + e.MarginBounds.Top)
                    {
                        this.DrawFooter(e, nRowsPerPage);
                        
                        this.m_newPage = true;
                        
                        ++this.m_pageNo;
                        
                        e.HasMorePages = true;
                        
                        return;
                    }

                    if (this.m_newPage)
                    {
                        // The page title sits above the top margin, raised by its measured height
                        // plus 13.
                        e.Graphics.DrawString(this.m_pageHeader, new Font(dataGridView1.Font, FontStyle.Bold), Brushes.Black, (float)e.MarginBounds.Left, (float)e.MarginBounds.Top - e.Graphics.MeasureString(this.m_pageHeader, new Font(dataGridView1.Font, FontStyle.Bold), e.MarginBounds.Width).Height - 13f);

                        top = Convert.ToInt32(e.MarginBounds.Top);
                        
                        int kolumnaNaglowka = 0;
                        
                        foreach (DataGridViewColumn dgvGridCol in this.dataGridView1.Columns)
                        
                            if (dgvGridCol.Visible && dgvGridCol.Name != "ean")
                            
                            {
                                e.Graphics.FillRectangle((Brush)new SolidBrush(Color.LightGray), new Rectangle((int)this.m_columnLefts[kolumnaNaglowka], top, (int)this.m_columnWidths[kolumnaNaglowka], this.m_pageHeight));
                                
                                e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)this.m_columnLefts[kolumnaNaglowka], top, (int)this.m_columnWidths[kolumnaNaglowka], this.m_pageHeight));
                                
                                e.Graphics.DrawString(dgvGridCol.HeaderText, dgvGridCol.InheritedStyle.Font, (Brush)new SolidBrush(dgvGridCol.InheritedStyle.ForeColor), new RectangleF((float)(int)this.m_columnLefts[kolumnaNaglowka], (float)top, (float)(int)this.m_columnWidths[kolumnaNaglowka], (float)m_pageHeight), this.m_stringFormat);
                                
                                ++kolumnaNaglowka;
                            }
                        
                        this.m_newPage = false;
                    }

                    // Advances before drawing, so the first row lands one slot below the header
                    // and each later row one slot below the previous one.
                    top += m_pageHeight;

                    int kolumna = 0;
                    
                    //rysowanie komorek
                    foreach (DataGridViewCell gridViewCell in GridRow.Cells)
                    
                        if (this.dataGridView1.Columns[gridViewCell.ColumnIndex].Visible && this.dataGridView1.Columns[gridViewCell.ColumnIndex].Name != "ean")
                        {
                            string str = string.Empty;
                            
                            if (gridViewCell.Value != null)
                            {

                                // Bitmap cells are drawn as images inside the cell box instead of
                                // text. The length test on the first cell's text picks between two
                                // inset and size variants. No border or background is drawn for
                                // image cells.
                                if (gridViewCell.Value.GetType().Name == "Bitmap")
                                {

                                    if (GridRow.Cells[0].Value.ToString().Length == 8)
                                    {
                                        //img
                                        e.Graphics.DrawImage((Image)gridViewCell.Value, new RectangleF((float)((int)this.m_columnLefts[kolumna] + 12), (float)top + 8, (float)((int)this.m_columnWidths[kolumna]), (float)(this.m_pageHeight - 16)));
                                    }
                                    else
                                    {
                                        //img
                                        e.Graphics.DrawImage((Image)gridViewCell.Value, new RectangleF((float)((int)this.m_columnLefts[kolumna] + 8), (float)top + 8, (float)((int)this.m_columnWidths[kolumna] - 16), (float)(this.m_pageHeight - 5)));
                                    }
                                    
                                    ++kolumna;
                                    continue;
                                }
                                else
                                {
                                    str = gridViewCell.FormattedValue.ToString();
                                }
                            }

                            // The background is filled only for cells whose own style is light
                            // gray; other cells keep the page colour.
                            if (gridViewCell.Style.BackColor == Color.LightGray)
                                e.Graphics.FillRectangle((Brush) new SolidBrush(Color.LightGray), new Rectangle((int)this.m_columnLefts[kolumna], top, (int)this.m_columnWidths[kolumna], m_pageHeight));
                            
                            //tekst
                            e.Graphics.DrawString(str, gridViewCell.InheritedStyle.Font, (Brush)new SolidBrush(gridViewCell.InheritedStyle.ForeColor), new RectangleF((float)((int)this.m_columnLefts[kolumna] + 4), (float)top + 2, (float)(int)this.m_columnWidths[kolumna], (float)m_pageHeight)
                                                                                                                                                           , this.m_stringFormat);
                            //wypelnianie lini wierszem
                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)this.m_columnLefts[kolumna], top, (int)this.m_columnWidths[kolumna], m_pageHeight));
                            
                            ++kolumna;
                        }

                    ++this.m_rowPos;
                    
                    // Counts the rows on this page. DrawFooter uses the first page's count to
                    // estimate the page total.
                    ++nRowsPerPage;
                
                }

                // All rows are printed, so the footer closes the last page and the job ends.
                this.DrawFooter(e, nRowsPerPage);
                
                e.HasMorePages = false;

            }
            catch (Exception Ex)
            {

                MessageBox.Show(Ex.Message);
            }


        }

        /// <summary>
        /// Draws the print date and time at the left and "Strona n z m" near the right, 44 below
        /// the bottom margin. The total is computed once, at the first footer, as all grid rows
        /// divided by the rows that fitted on page 1, rounded up: 130 rows at 12 per page give 11.
        /// </summary>
        private void DrawFooter(PrintPageEventArgs e, double nRowsPerPage)
        {
            try
            {
                if (m_pageCount == 0)
                {

          
                    m_pageCount =  Convert.ToInt32 (Math.Ceiling (Convert.ToDouble (dataGridView1.Rows.Count) / nRowsPerPage ));

                }


                string sPageNo = string.Format("Strona {0} z {1}", m_pageNo.ToString(), m_pageCount.ToString()).ToString();

                e.Graphics.DrawString(DateTime.Now.ToString("yyyy-MM-dd HH:mm"), dataGridView1.Font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top + e.MarginBounds.Height + 44);

                // X is the right margin minus a quarter of the space left beside the text. For
                // example, a width of 650 and text 80 wide give Right - 142.5.
                e.Graphics.DrawString(sPageNo, dataGridView1.Font, Brushes.Black, e.MarginBounds.Right - (e.MarginBounds.Width - e.Graphics.MeasureString(sPageNo, dataGridView1.Font, e.MarginBounds.Width).Width) / 4, e.MarginBounds.Top + e.MarginBounds.Height + 44);

            }
            catch (Exception Ex)
            {

                MessageBox2.Show(Ex.Message);
            }


        }

        /// <summary>
        /// Builds a new PrintDocument for the current view, lets the user pick a printer, then
        /// shows a preview. An empty grid or a cancelled printer dialog prints nothing.
        /// </summary>
        private void podgladWydrukutoolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (dataGridView1.Rows.Count == 0)
            {
                return;
            }

            pDoc = new PrintDocument();
         

           // Uses the label's current text, so the title matches the view shown in the grid.
           m_pageHeader =  CurrentView.ToUpper() + "  " +  labelPodsumowanie.Text;


            pDoc.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);
            pDoc.BeginPrint += new PrintEventHandler(printDocument1_BeginPrint);


            printDialog1.UseEXDialog = true;

            if (printDialog1.ShowDialog() == DialogResult.OK)
            {


                // Takes the printer and its default page settings from the dialog, then requests
                // monochrome output.
                pDoc.PrinterSettings = printDialog1.PrinterSettings;
                pDoc.DefaultPageSettings = printDialog1.PrinterSettings.DefaultPageSettings;
             
                pDoc.DefaultPageSettings.Color = false;


            }
            else
            {
                return;
            }

         
            // Forces portrait orientation after the dialog's settings are applied.
            pDoc.PrinterSettings.DefaultPageSettings.Landscape = false;


            pPreviewDialog = new PrintPreviewDialog();
            

            pPreviewDialog.Document = pDoc;
           
            pPreviewDialog.BringToFront();
           
            pPreviewDialog.ShowDialog();


        }

        /// <summary>
        /// Same setup as the preview command, but sends the document straight to the chosen
        /// printer.
        /// </summary>
        private void WydruktoolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (dataGridView1.Rows.Count == 0)
            {
                return;
            }

            pDoc = new PrintDocument();



            m_pageHeader = CurrentView.ToUpper() +  "  "  + labelPodsumowanie.Text;


            pDoc.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);
            pDoc.BeginPrint += new PrintEventHandler(printDocument1_BeginPrint);


            printDialog1.UseEXDialog = true;

            if (printDialog1.ShowDialog() == DialogResult.OK)
            {


                pDoc.PrinterSettings = printDialog1.PrinterSettings;
                pDoc.DefaultPageSettings = printDialog1.PrinterSettings.DefaultPageSettings;
              
                pDoc.DefaultPageSettings.Color = false;


            }
            else
            {
                return;
            }


    
            pDoc.PrinterSettings.DefaultPageSettings.Landscape = false;
            
            pDoc.Print();

        }

        private void toolStripMenuItemExport2Excel_Click(object sender, EventArgs e)
        {

            if (dataGridView1.Rows.Count == 0)
            {
                return;
            }

            // Passes the grid as displayed, so the current view rather than dt is the source.
            new Transmisja.Common().ZapiszTabeleDoExcel(dataGridView1, "", "", true);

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
        /// Designer layout. The grid is anchored to fill the form and does not allow adding or
        /// deleting rows, so Rows.Count counts only data rows. It uses the shared context menu for
        /// the export, print and copy commands. radioButtonWszystkie starts checked, matching
        /// CurrentView's initial value.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.eksportAllToolStripMenuItem = new ToolStripMenuItem();
            this.eksportPZoolStripMenuItem = new ToolStripMenuItem();
            this.eksportSPToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.eksportNadwyzkitoolStripMenuItem = new ToolStripMenuItem();
            this.eksportBrakowtoolStripMenuItem = new ToolStripMenuItem();
            this.eksportZgodnoscitoolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator = new ToolStripSeparator();
            this.podgladWydrukutoolStripMenuItem = new ToolStripMenuItem();
            this.WydruktoolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.DoSchowkatoolStripMenuItem = new ToolStripMenuItem();
            this.labelPodsumowanie = new Label();
            this.printDialog1 = new PrintDialog();
            this.radioButtonWszystkie = new RadioButton();
            this.radioButtonBraki = new RadioButton();
            this.radioButtonNadwyzki = new RadioButton();
            this.radioButtonZgodnosci = new RadioButton();
            this.radioButtonBrakiZeskanowane = new RadioButton();
            this.toolStripMenuItemExport2Excel = new ToolStripMenuItem();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Font = new Font("Calibri", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Calibri", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Calibri", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.Location = new Point(12, 22);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Calibri", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 20;
            dataGridViewCellStyle5.Font = new Font("Calibri", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = Color.Black;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView1.RowTemplate.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            this.dataGridView1.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.dataGridView1.RowTemplate.Height = 40;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new Size(745, 461);
            this.dataGridView1.TabIndex = 5;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.eksportAllToolStripMenuItem,
            this.eksportPZoolStripMenuItem,
            this.eksportSPToolStripMenuItem,
            this.toolStripSeparator1,
            this.eksportNadwyzkitoolStripMenuItem,
            this.eksportBrakowtoolStripMenuItem,
            this.eksportZgodnoscitoolStripMenuItem,
            this.toolStripSeparator,
            this.podgladWydrukutoolStripMenuItem,
            this.WydruktoolStripMenuItem,
            this.DoSchowkatoolStripMenuItem,
            this.toolStripSeparator2,
            this.toolStripMenuItemExport2Excel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(323, 264);
            // 
            // eksportAllToolStripMenuItem
            // 
            this.eksportAllToolStripMenuItem.Name = "eksportAllToolStripMenuItem";
            this.eksportAllToolStripMenuItem.Size = new Size(322, 22);
            this.eksportAllToolStripMenuItem.Text = "Eksport wszystkich towarów";
            this.eksportAllToolStripMenuItem.Click += new EventHandler(this.eksportAllToolStripMenuItem_Click);
            // 
            // eksportPZoolStripMenuItem
            // 
            this.eksportPZoolStripMenuItem.Name = "eksportPZoolStripMenuItem";
            this.eksportPZoolStripMenuItem.Size = new Size(322, 22);
            this.eksportPZoolStripMenuItem.Text = "Eksport tylko towarów zeskanowanych w PZ";
            this.eksportPZoolStripMenuItem.Click += new EventHandler(this.eksportPZoolStripMenuItem_Click);
            // 
            // eksportSPToolStripMenuItem
            // 
            this.eksportSPToolStripMenuItem.Name = "eksportSPToolStripMenuItem";
            this.eksportSPToolStripMenuItem.Size = new Size(322, 22);
            this.eksportSPToolStripMenuItem.Text = "Eksport tylko towarów niezeskanowanych w PZ";
            this.eksportSPToolStripMenuItem.Click += new EventHandler(this.eksportSPToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(319, 6);
            // 
            // eksportNadwyzkitoolStripMenuItem
            // 
            this.eksportNadwyzkitoolStripMenuItem.Name = "eksportNadwyzkitoolStripMenuItem";
            this.eksportNadwyzkitoolStripMenuItem.Size = new Size(322, 22);
            this.eksportNadwyzkitoolStripMenuItem.Text = "Eksport nadwyżek";
            this.eksportNadwyzkitoolStripMenuItem.Click += new EventHandler(this.eksportNadwyzkitoolStripMenuItem_Click);
            // 
            // eksportBrakowtoolStripMenuItem
            // 
            this.eksportBrakowtoolStripMenuItem.Name = "eksportBrakowtoolStripMenuItem";
            this.eksportBrakowtoolStripMenuItem.Size = new Size(322, 22);
            this.eksportBrakowtoolStripMenuItem.Text = "Eksport braków";
            this.eksportBrakowtoolStripMenuItem.Click += new EventHandler(this.eksportBrakowtoolStripMenuItem_Click);
            // 
            // eksportZgodnoscitoolStripMenuItem
            // 
            this.eksportZgodnoscitoolStripMenuItem.Name = "eksportZgodnoscitoolStripMenuItem";
            this.eksportZgodnoscitoolStripMenuItem.Size = new Size(322, 22);
            this.eksportZgodnoscitoolStripMenuItem.Text = "Eksport zgodności";
            this.eksportZgodnoscitoolStripMenuItem.Click += new EventHandler(this.eksportZgodnoscitoolStripMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new Size(319, 6);
            // 
            // podgladWydrukutoolStripMenuItem
            // 
            this.podgladWydrukutoolStripMenuItem.Image = PriceChecker.Properties.Resources.printPreviewToolStripMenuItem_Image;
            this.podgladWydrukutoolStripMenuItem.Name = "podgladWydrukutoolStripMenuItem";
            this.podgladWydrukutoolStripMenuItem.Size = new Size(322, 22);
            this.podgladWydrukutoolStripMenuItem.Text = "Podgląd wydruku";
            this.podgladWydrukutoolStripMenuItem.Click += new EventHandler(this.podgladWydrukutoolStripMenuItem_Click);
            // 
            // WydruktoolStripMenuItem
            // 
            this.WydruktoolStripMenuItem.Image = PriceChecker.Properties.Resources.printToolStripMenuItem_Image;
            this.WydruktoolStripMenuItem.Name = "WydruktoolStripMenuItem";
            this.WydruktoolStripMenuItem.Size = new Size(322, 22);
            this.WydruktoolStripMenuItem.Text = "Wydruk";
            this.WydruktoolStripMenuItem.Click += new EventHandler(this.WydruktoolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(319, 6);
            // 
            // DoSchowkatoolStripMenuItem
            // 
            this.DoSchowkatoolStripMenuItem.Image = PriceChecker.Properties.Resources.copyToolStripMenuItem_Image;
            this.DoSchowkatoolStripMenuItem.Name = "DoSchowkatoolStripMenuItem";
            this.DoSchowkatoolStripMenuItem.Size = new Size(322, 22);
            this.DoSchowkatoolStripMenuItem.Text = "Kopiuj do schowka";
            this.DoSchowkatoolStripMenuItem.Click += new EventHandler(this.DoSchowkatoolStripMenuItem_Click);
            // 
            // labelPodsumowanie
            // 
            this.labelPodsumowanie.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.labelPodsumowanie.AutoSize = true;
            this.labelPodsumowanie.Location = new Point(13, 489);
            this.labelPodsumowanie.Name = "labelPodsumowanie";
            this.labelPodsumowanie.Size = new Size(101, 13);
            this.labelPodsumowanie.TabIndex = 3;
            this.labelPodsumowanie.Text = "labelPodsumowanie";
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // radioButtonWszystkie
            // 
            this.radioButtonWszystkie.AutoSize = true;
            this.radioButtonWszystkie.Checked = true;
            this.radioButtonWszystkie.Location = new Point(12, 2);
            this.radioButtonWszystkie.Name = "radioButtonWszystkie";
            this.radioButtonWszystkie.Size = new Size(73, 17);
            this.radioButtonWszystkie.TabIndex = 0;
            this.radioButtonWszystkie.TabStop = true;
            this.radioButtonWszystkie.Text = "Wszystkie";
            this.radioButtonWszystkie.UseVisualStyleBackColor = true;
            // 
            // radioButtonBraki
            // 
            this.radioButtonBraki.AutoSize = true;
            this.radioButtonBraki.Location = new Point(91, 2);
            this.radioButtonBraki.Name = "radioButtonBraki";
            this.radioButtonBraki.Size = new Size(103, 17);
            this.radioButtonBraki.TabIndex = 1;
            this.radioButtonBraki.TabStop = true;
            this.radioButtonBraki.Text = "Braki (wszystkie)";
            this.radioButtonBraki.UseVisualStyleBackColor = true;
            // 
            // radioButtonNadwyzki
            // 
            this.radioButtonNadwyzki.AutoSize = true;
            this.radioButtonNadwyzki.Location = new Point(357, 2);
            this.radioButtonNadwyzki.Name = "radioButtonNadwyzki";
            this.radioButtonNadwyzki.Size = new Size(71, 17);
            this.radioButtonNadwyzki.TabIndex = 3;
            this.radioButtonNadwyzki.TabStop = true;
            this.radioButtonNadwyzki.Text = "Nadwyżki";
            this.radioButtonNadwyzki.UseVisualStyleBackColor = true;
            // 
            // radioButtonZgodnosci
            // 
            this.radioButtonZgodnosci.AutoSize = true;
            this.radioButtonZgodnosci.Location = new Point(446, 2);
            this.radioButtonZgodnosci.Name = "radioButtonZgodnosci";
            this.radioButtonZgodnosci.Size = new Size(75, 17);
            this.radioButtonZgodnosci.TabIndex = 4;
            this.radioButtonZgodnosci.TabStop = true;
            this.radioButtonZgodnosci.Text = "Zgodności";
            this.radioButtonZgodnosci.UseVisualStyleBackColor = true;
            // 
            // radioButtonBrakiZeskanowane
            // 
            this.radioButtonBrakiZeskanowane.AutoSize = true;
            this.radioButtonBrakiZeskanowane.Location = new Point(200, 2);
            this.radioButtonBrakiZeskanowane.Name = "radioButtonBrakiZeskanowane";
            this.radioButtonBrakiZeskanowane.Size = new Size(149, 17);
            this.radioButtonBrakiZeskanowane.TabIndex = 2;
            this.radioButtonBrakiZeskanowane.TabStop = true;
            this.radioButtonBrakiZeskanowane.Text = "Braki (tylko zeskanowane)";
            this.radioButtonBrakiZeskanowane.UseVisualStyleBackColor = true;
            // 
            // toolStripMenuItemExport2Excel
            // 
            this.toolStripMenuItemExport2Excel.Image = PriceChecker.Properties.Resources.excel;
            this.toolStripMenuItemExport2Excel.Name = "toolStripMenuItemExport2Excel";
            this.toolStripMenuItemExport2Excel.Size = new Size(322, 22);
            this.toolStripMenuItemExport2Excel.Text = "Zapisz jako plik EXCEL";
            this.toolStripMenuItemExport2Excel.Click += new EventHandler(this.toolStripMenuItemExport2Excel_Click);
            // 
            // InwentaryzacjaStacjaPaliw
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(771, 508);
            this.Controls.Add(this.radioButtonBrakiZeskanowane);
            this.Controls.Add(this.radioButtonZgodnosci);
            this.Controls.Add(this.radioButtonNadwyzki);
            this.Controls.Add(this.radioButtonBraki);
            this.Controls.Add(this.radioButtonWszystkie);
            this.Controls.Add(this.labelPodsumowanie);
            this.Controls.Add(this.dataGridView1);
            this.Name = "InwentaryzacjaStacjaPaliw";
            this.Text = "InwentaryzacjaStacjaPaliw";
            this.Load += new EventHandler(this.InwentaryzacjaStacjaPaliw_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
