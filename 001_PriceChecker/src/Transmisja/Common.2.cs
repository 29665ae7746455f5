/*
 * Helper part of Common: MD5 hashing and formatting of a hash as grouped key text, recursive
 * colouring of WinForms controls, last-update dates read from the goods, weekly-period and
 * price-history databases, and Excel export with EPPlus. The DataGridView export copies visible
 * non-image columns into a DataTable and passes it to the DataTable overload. That overload asks
 * for a path when none is given, writes the workbook, and can open the file afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Jalvezo;
using OfficeOpenXml;

namespace Transmisja
{
    partial class Common
    {
        /// <summary>
        /// Skrót MD5 tekstu (UTF-8) jako 32 małe znaki szesnastkowe.
        /// </summary>
        public string getMd5Hash(string input)
        {
            // Hashes the UTF-8 bytes, so Polish letters count as their multi-byte encodings; the
            // 16 digest bytes become 32 characters because "x2" writes two lowercase hex digits
            // per byte.
            byte[] data = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(input));
            StringBuilder sb = new StringBuilder();
            foreach (byte b in data)
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }

        /// <summary>
        /// Tekst szesnastkowy wielkimi literami w grupach po 4 znaki oddzielonych myślnikami.
        /// </summary>
        public string GetAsLicenceKey(string hash)
        {
            StringBuilder sb = new StringBuilder();
            // Splits into groups of four and uppercases them; Math.Min keeps a short last group,
            // so "abcdef123" gives "ABCD-EF12-3", and an empty string gives an empty result.
            for (int i = 0; i < hash.Length; i += 4)
            {
                // The dash goes before every group except the first, so there is no leading or
                // trailing dash.
                if (sb.Length > 0)
                    sb.Append("-");
                sb.Append(hash.Substring(i, Math.Min(4, hash.Length - i)).ToUpper());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Ciemny wygląd (kolory z MyColors) dla kontrolki i wszystkich jej kontrolek, albo powrót do
        /// kolorów systemowych.
        /// </summary>
        public void UstawSkin(Control c, bool skin)
        {
            MyColors kolory = new MyColors();
            // Order of checks matters: buttons get button colours, grids only their background,
            // text boxes keep their own colours, and every other control gets form colours.
            if (c is Button)
            {
                c.BackColor = skin ? kolory.bt_bc : SystemColors.Control;
                c.ForeColor = skin ? kolory.bt_fc : SystemColors.ControlText;
            }
            else if (c is DataGridView)
                ((DataGridView)c).BackgroundColor = skin ? kolory.dgv_bc : SystemColors.AppWorkspace;
            else if (!(c is TextBox))
            {
                c.BackColor = skin ? kolory.f_bc : SystemColors.Control;
                c.ForeColor = skin ? kolory.f_fc : SystemColors.ControlText;
            }
            // Context menus are not in Controls, so they are recoloured here separately.
            if (c.ContextMenuStrip != null)
            {
                c.ContextMenuStrip.BackColor = skin ? kolory.cm_bc : SystemColors.Menu;
                c.ContextMenuStrip.ForeColor = skin ? kolory.cm_fc : SystemColors.MenuText;
            }
            // Recursion walks nested containers depth-first, so a whole form is coloured from one
            // call.
            foreach (Control k in c.Controls)
                UstawSkin(k, skin);
        }

        public int IleTowarow()
        {
            return new JalvezoSQLite().GetInt("SELECT COUNT(*) FROM towary", Program.SqlConnTowary);
        }

        /// <summary>
        /// Data zapisana w tabeli parametry bazy towarów pod nazwą; 0001-01-01 gdy jej nie ma.
        /// </summary>
        DateTime DataZParametrow(string nazwa)
        {
            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand("SELECT datevalue FROM parametry WHERE nazwa=@nazwa", Program.SqlConnTowary);
            cmd.Parameters.AddWithValue("@nazwa", nazwa);
            return new JalvezoSQLite().GetDateTime(cmd);
        }

        public DateTime InfoOstatniaAktualizacja()
        {
            return DataZParametrow("aktualizacja_towary");
        }

        public DateTime InfoOstatniaAktualizacjaMultikody()
        {
            return DataZParametrow("aktualizacja_multikody");
        }

        public DateTime InfoOstatniaAktualizacjaPromocje()
        {
            return DataZParametrow("aktualizacja_promocje");
        }

        public DateTime InfoOstatniaAktualizacjaDostaw()
        {
            return DataZParametrow("aktualizacja_dostawy");
        }

        public DateTime InfoOstatniaAktualizacjaOkresowTygodniowych()
        {
            // Latest okres_end over all rows of pliki in the weekly-periods database.
            return new JalvezoSQLite().GetDateTime("SELECT MAX(okres_end) FROM pliki", Program.SqlConnOkresyTygodniowe);
        }

        public DateTime GetLastOmnibusDate()
        {
            // Latest data over every row of pliki in the price-history database, whatever its
            // numer.
            return new JalvezoSQLite().GetDateTime("SELECT MAX(data) FROM pliki", Program.SqlConnHPrice);
        }

        /// <summary>
        /// Ostatni plik bazowy historii cen (numer bez końcówki _Z).
        /// </summary>
        public DateTime GetLastReferenceFile()
        {
            // The pattern escapes the underscore so it is matched literally: a numer ending in
            // "_Z" is excluded, while one ending in "Z" without the underscore is kept.
            return new JalvezoSQLite().GetDateTime("SELECT MAX(data) FROM pliki WHERE numer NOT LIKE '%\\_Z' ESCAPE '\\'", Program.SqlConnHPrice);
        }

        public string InfoOAktualizacjach()
        {
            DateTime data = InfoOstatniaAktualizacja();
            // DateTime.Parse("0001-01-01") equals DateTime.MinValue, the date the parameter lookup
            // gives when no update is recorded.
            if (data == DateTime.Parse("0001-01-01"))
                return "Baza towarów: brak aktualizacji";
            return "Baza towarów: " + data.ToString("yyyy-MM-dd HH:mm");
        }

        /// <summary>
        /// Zapisuje tabelę do pliku Excel (xlsx); pusta nazwa pliku - okno wyboru pliku. Daty z formatem daty
        /// (z godziną, gdy ją mają). Gdy otworz, plik jest otwierany po zapisaniu.
        /// </summary>
        public void ZapiszTabeleDoExcel(DataTable dt, string plik, string arkusz, bool otworz)
        {
            // An empty path opens a save dialog; cancelling it returns without writing anything.
            if (plik == "")
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Excel (*.xlsx)|*.xlsx";
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                plik = dlg.FileName;
            }
            using (ExcelPackage pck = new ExcelPackage())
            {
                // An empty sheet name is replaced with "Arkusz1".
                ExcelWorksheet ws = pck.Workbook.Worksheets.Add(arkusz == "" ? "Arkusz1" : arkusz);
                // Passing true writes the column names in row 1, so the data starts in row 2.
                ws.Cells["A1"].LoadFromDataTable(dt, true);
                // Each DateTime cell is checked on its own: a value at exactly midnight gets a
                // date-only format, and one at 14:30 also shows hours and minutes.
                foreach (ExcelRangeBase k in ws.Cells)
                    if (k.Value is DateTime d)
                        k.Style.Numberformat.Format = d.TimeOfDay.Ticks == 0 ? "yyyy-mm-dd" : "yyyy-mm-dd hh:mm";
                // The whole workbook is written in one call; File.WriteAllBytes overwrites an
                // existing file, and any exception propagates to the caller.
                File.WriteAllBytes(plik, pck.GetAsByteArray());
            }
            if (otworz)
            {
                // The path goes to Process.Start; any failure is ignored, so the file stays
                // written even when it cannot be opened.
                try { System.Diagnostics.Process.Start(plik); }
                catch { }
            }
        }

        /// <summary>
        /// Zapisuje widoczne kolumny tabeli (bez kolumn z obrazkami) do pliku Excel: daty jako daty, reszta jako tekst.
        /// </summary>
        public void ZapiszTabeleDoExcel(DataGridView dgv, string plik, string arkusz, bool otworz)
        {
            // Columns are typed object so that DateTime values and text can share a column.
            DataTable dt = new DataTable();
            foreach (DataGridViewColumn c in dgv.Columns)
                if (c.Visible && c.ValueType != typeof(Bitmap) && c.ValueType != typeof(Image) && !(c is DataGridViewImageColumn))
                    dt.Columns.Add(c.HeaderText == "" ? c.Name : c.HeaderText, typeof(object)).ExtendedProperties["kolumna"] = c.Index;
            foreach (DataGridViewRow r in dgv.Rows)
            {
                // Skips the grid's placeholder row for new entries.
                if (r.IsNewRow)
                    continue;
                DataRow dr = dt.NewRow();
                foreach (DataColumn c in dt.Columns)
                {
                    object v = r.Cells[(int)c.ExtendedProperties["kolumna"]].Value;
                    // DateTime values stay dates so the other overload can format them; everything
                    // else, numbers included, becomes text, and a null cell becomes an empty
                    // string.
                    dr[c] = v is DateTime ? v : Convert.ToString(v);
                }
                dt.Rows.Add(dr);
            }
            ZapiszTabeleDoExcel(dt, plik, arkusz, otworz);
        }
    }
}
