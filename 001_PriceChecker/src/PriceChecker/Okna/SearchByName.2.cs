/*
 * Searches the goods database and shows the results in a grid with filters, optional extra columns
 * and actions on the rows. Each keystroke in the search box restarts timer1, and the search runs
 * when the timer ticks. Szukaj builds one parameterised SQLite query from Kolumny and the WHERE
 * clause made by Warunki, can drop rows by last delivery date, and passes the table to Wyswietl.
 * Wyswietl joins extra data from other connections by codes with leading zeros removed through
 * BezZer, then restores the sort, hidden columns and scroll position kept in fields. Menu handlers
 * act on the rows returned by Wiersze (all rows or only selected ones), and "Użyj" returns the
 * current row's EAN with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Jalvezo;
using PriceChecker.klasy;
using PriceChecker.Okna.Pomocnicze;
using Transmisja;

namespace PriceChecker.Okna
{
	/// <summary>
	/// Wyszukiwarka towarów bazy towarów: nazwa lub marka (min. 3 znaki, po 500 ms od ostatniego znaku) z filtrami,
	/// kolumny dodatkowe (ilości dodatkowe, ostatnia sprzedaż, ostatnia dostawa) i akcje menu tabeli.
	/// "Użyj towar" oddaje wybrany EAN wywołującemu (EAN, DialogResult.OK).
	/// </summary>
	public partial class SearchByName
	{
		/// <summary>
		/// Container disposed together with the form in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private SplitContainer splitContainer2;
		private LinkLabel linkLabelNoFutureOrder;
		private LinkLabel linkLabelLastSell;
		private LinkLabel linkLabelIlosciDodatkowe;
		private Button buttonUzyj;
		private LinkLabel linkLabelLastZakup;
		private Button buttonSchowek;
		private Button buttonOdswiez;
		private Panel panel1;
		private ComboBox comboBoxFRotacja;
		private ComboBox comboBoxFAlert;
		private ComboBox comboBoxFRotacjaSiec;
		private ComboBox comboBoxDostawca;
		private NumericUpDown numericUpDownIleDniDostawy;
		private NumericUpDown numericUpDownRotacjaSiec;
		private Label label11;
		private Label label10;
		private ComboBox comboBoxFCad;
		private Label label9;
		private ComboBox comboBoxFCadDed;
		private Label label8;
		private Label label7;
		private ComboBox comboBoxFPNM;
		private Label label6;
		private Label label2;
		private ComboBox comboBoxFDostawy;
		private LinkLabel linkLabel1;
		private Label label5;
		private NumericUpDown numericUpDownRotacja;
		private NumericUpDown numericUpDownQtyWarehouse;
		private LinkLabel linkLabelResetFiltr;
		private Label label4;
		private ComboBox comboBoxFQtyWarehouse;
		private Label label3;
		private CheckBox checkBoxAkt;
		private TextBox textBoxn3;
		private TextBox textBoxn1;
		private TextBox textBoxn2;
		private Label label1;
		private TextBox textBox2;
		private DataGridView dataGridViewSearchResult;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem kopiujTabeleDoSchowkaToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItemCopyEAN;
		private ToolStripMenuItem toolStripMenuItemCopyITM8;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem toolStripMenuItemOpenAsReappro;
		private ToolStripMenuItem toolStripMenuItemOpenAsRepproSelected;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem toolStripMenuItem2;
		private ToolStripMenuItem toolStripMenuItem3;
		private ToolStripMenuItem toolStripMenuItemOpenAsReaproSchowek;
		private ToolStripMenuItem toolStripMenuItemClearSchowek;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem toolStripMenuItemCenowki;
		private ToolStripMenuItem toolStripMenuItemPrinterSettings;
		private ToolStripMenuItem toolStripMenuItemPrzedrukEtykiet;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem toolStripMenuItemEdycjaIlosciDodatkowych;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem toolStripMenuItemRaportTerminow;
		private ToolStripMenuItem toolStripMenuItemRaportTerminowWszystkie;
		private ToolStripMenuItem toolStripMenuItemRaportTerminowZaznaczone;
		private ToolStripMenuItem toolStripMenuItemRaportTerminowZaznaczoneWszystkie;
		private ToolStripMenuItem toolStripMenuItemPodgladDostaw;
		private ToolStripMenuItem toolStripMenuItemRaport30dni;
		private ToolStripMenuItem toolStripMenuItemRaport30dni_zaznaczone;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem toolStripMenuItemPrintPreview;
		private ToolStripMenuItem toolStripMenuItemPrint;
		private ToolStripMenuItem toolStripMenuItemExport2Excel;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem toolStripMenuItemWidocznoscKolumn;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripMenuItem toolStripMenuItemPorownanieSprzedazy;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem toolStripMenuItemZdjecieProduktu;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripMenuItem toolStripMenuItemWydrukPrzecena;
		private ToolStripSeparator toolStripSeparatorGenerujItmNoPrio;
		private ToolStripMenuItem toolStripMenuItemGenerujItmNoPrio;
		private ToolStripMenuItem toolStripMenuItemGenerujItmNoPrioCadDed;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripMenuItem toolStripMenuItemEksportToLSTTable;
		private ToolStripMenuItem toolStripMenuItemEksportToLSTRows;
		/// <summary>
		/// Delay timer for the search box: restarted by every text change and stopped on its tick,
		/// at the start of Szukaj and when the form closes, so one pause in typing gives one
		/// search.
		/// </summary>
		private Timer timer1;
		private ToolTip toolTip1;
		/// <summary>
		/// Print dialog reused by every table print; the document is assigned to it each time
		/// before it is shown.
		/// </summary>
		private PrintDialog printDialog1;
		private LinkLabel linkLabelImportLST;

		/// <summary>
		/// EAN towaru wybranego przyciskiem "Użyj towar" (lub podwójnym kliknięciem wiersza).
		/// </summary>
		public string EAN = "";

		/// <summary>
		/// Lista podręczna (kody EAN) zbierana z kolejnych wyszukiwań; trwa do zamknięcia programu.
		/// </summary>
		public static List<string> ListaPodreczna = new List<string>();

		/// <summary>
		/// Switches for the optional columns that Wyswietl adds. Each link label flips its switch
		/// and searches again, so the choice also applies to every later search.
		/// </summary>
		private bool pokazDodatkowe = false;
		private bool pokazSprzedaz = false;
		private bool pokazDostawe = false;
		/// <summary>
		/// Grid sort read after header clicks and after sorting. Wyswietl applies it again after
		/// each rebind, because a newly bound table does not carry the previous sort.
		/// </summary>
		private DgvSortParams sortowanie;
		/// <summary>
		/// Index of the first visible row, taken on vertical scrolling and restored by Wyswietl
		/// only if the new table has that many rows.
		/// </summary>
		private int pierwszyWiersz = 0;
		private List<string> ukryteKolumny = new List<string>();
		/// <summary>
		/// Next grid row to print, carried over from one PrintPage call to the next; BeginPrint
		/// resets it so a print after a preview starts again at the first row.
		/// </summary>
		private int wydrukWiersz = 0;

		/// <summary>
		/// Each alias here (EAN, ITM8, Nazwa, Aktywny, Priorytet, COLI and so on) is a cell name
		/// that the rest of the class reads, so renaming an alias breaks those lookups. Szukaj,
		/// ImportLST and the handy-list REAPPRO all use this text, so their tables have the same
		/// shape.
		/// </summary>
		const string Kolumny = "SELECT ean AS EAN,itm8 AS ITM8,nazwa AS Nazwa,marka AS Marka,stan AS Stan,rotacja AS Rotacja,rotacjasiec AS [Rotacja sieć],coli AS COLI,csprzedazy AS [Cena sprzedaży],czakupu AS [Cena zakupu],vat AS VAT,nom AS Nomenklatura,dostawca AS Dostawca,aktywny AS Aktywny,pnm AS PNM,alert AS Alert,priorytet AS Priorytet,dlv AS DLV FROM towary";

		public SearchByName()
		{
			InitializeComponent();
			// The supplier list is still empty at this point, which is why UstawFiltrDomyslny sets
			// its index only when it has items.
			UstawFiltrDomyslny();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Wyszukiwanie i filtry
		/// <summary>
		/// Entry 0 "dowolny" of the supplier list means any supplier, because Warunki filters by
		/// supplier only for an index above 0. The first search runs with an empty text box and so
		/// lists all goods.
		/// </summary>
		private void SearchByName_Load(object sender, EventArgs e)
		{
			if (Parametry.UseSkin)
				new Common().UstawSkin(this, Parametry.UseSkin);
			comboBoxDostawca.Items.Clear();
			comboBoxDostawca.Items.Add("dowolny");
			foreach (string d in new JalvezoSQLite().FillListOfString(Program.SqlConnTowary, "SELECT DISTINCT dostawca FROM towary WHERE ifnull(dostawca,'')<>'' ORDER BY dostawca", 0, true))
				comboBoxDostawca.Items.Add(d);
			comboBoxDostawca.SelectedIndex = 0;
			Szukaj();
			textBox2.Focus();
		}

		private void SearchByName_FormClosing(object sender, FormClosingEventArgs e)
		{
			timer1.Stop();
		}

		private void SearchByName_SizeChanged(object sender, EventArgs e)
		{
			// Górny panel z filtrami ma stałą wysokość.
			if (splitContainer2.Height > 102 + splitContainer2.SplitterWidth + splitContainer2.Panel2MinSize)
				splitContainer2.SplitterDistance = 102;
		}

		/// <summary>
		/// Index 0 of every condition list and an empty nomenclature mean "no condition" in
		/// Warunki, so this method clears all filters. It does not search; callers run Szukaj
		/// afterwards.
		/// </summary>
		private void UstawFiltrDomyslny()
		{
			comboBoxFQtyWarehouse.SelectedIndex = comboBoxFRotacja.SelectedIndex = comboBoxFRotacjaSiec.SelectedIndex = 0;
			comboBoxFPNM.SelectedIndex = comboBoxFAlert.SelectedIndex = comboBoxFCad.SelectedIndex = comboBoxFCadDed.SelectedIndex = comboBoxFDostawy.SelectedIndex = 0;
			if (comboBoxDostawca.Items.Count > 0)
				comboBoxDostawca.SelectedIndex = 0;
			numericUpDownQtyWarehouse.Value = numericUpDownRotacja.Value = numericUpDownRotacjaSiec.Value = numericUpDownIleDniDostawy.Value = 0;
			checkBoxAkt.Checked = false;
			textBoxn1.Text = textBoxn2.Text = textBoxn3.Text = "";
		}

		private void linkLabelResetFiltr_Click(object sender, EventArgs e)
		{
			UstawFiltrDomyslny();
			Szukaj();
		}

		private void textBox2_TextChanged(object sender, EventArgs e)
		{
			// Stop followed by Start restarts the interval, so the search waits until typing
			// pauses for a whole interval.
			timer1.Stop();
			timer1.Start();
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// The timer is stopped first so that each pause triggers one search only.
			timer1.Stop();
			Szukaj();
		}

		private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
			{
				// Setting Handled stops the Enter key from reaching the text box, and the search
				// runs at once instead of waiting for the timer.
				e.Handled = true;
				Szukaj();
			}
		}

		private void textBoxn1_KeyPress(object sender, KeyPressEventArgs e)
		{
			NomenklaturaKeyPress(e);
		}

		private void textBoxn2_KeyPress(object sender, KeyPressEventArgs e)
		{
			NomenklaturaKeyPress(e);
		}

		private void textBoxn3_KeyPress(object sender, KeyPressEventArgs e)
		{
			NomenklaturaKeyPress(e);
		}

		/// <summary>
		/// Pola nomenklatury przyjmują tylko cyfry; Enter szuka.
		/// </summary>
		private void NomenklaturaKeyPress(KeyPressEventArgs e)
		{
			// Enter searches. Digits and control keys such as Backspace pass through, and every
			// other typed character is discarded.
			if (e.KeyChar == (char)Keys.Enter)
			{
				e.Handled = true;
				Szukaj();
			}
			else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
				e.Handled = true;
		}

		private void textBox1_Enter(object sender, EventArgs e)
		{
			(sender as TextBox).BackColor = Color.LightYellow;
		}

		private void textBox1_Leave(object sender, EventArgs e)
		{
			(sender as TextBox).BackColor = SystemColors.Window;
		}

		private void comboBoxFQtyWarehouse_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The value box matters only when a comparison is chosen; index 0 means no condition.
			numericUpDownQtyWarehouse.Enabled = comboBoxFQtyWarehouse.SelectedIndex > 0;
		}

		private void comboBoxFRotacja_SelectedIndexChanged(object sender, EventArgs e)
		{
			numericUpDownRotacja.Enabled = comboBoxFRotacja.SelectedIndex > 0;
		}

		private void comboBoxFRotacjaSiec_SelectedIndexChanged(object sender, EventArgs e)
		{
			numericUpDownRotacjaSiec.Enabled = comboBoxFRotacjaSiec.SelectedIndex > 0;
		}

		private void buttonOdswiez_Click(object sender, EventArgs e)
		{
			Szukaj();
		}

		private void link_MouseHover(object sender, EventArgs e)
		{
			Cursor = Cursors.Hand;
		}

		private void link_MouseLeave(object sender, EventArgs e)
		{
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Operator porównania pozycji listy warunków (dowolny, poniżej, powyżej, równy, równy lub poniżej,
		/// równy lub powyżej, różny od); "" - bez warunku.
		/// </summary>
		static string Operator(int indeks)
		{
			// Index 1 gives "<", 2 gives ">" and so on up to 6 for "<>". Index 0, or any index
			// past the array such as 7, gives "" and Warunki treats that as no condition.
			string[] op = { "", "<", ">", "=", "<=", ">=", "<>" };
			return indeks > 0 && indeks < op.Length ? op[indeks] : "";
		}

		/// <summary>
		/// Towar na liście (lista_top - CADENCIER TOP-y, lista_cadencier - CADENCIER dedykowane) po EAN lub ITM8.
		/// </summary>
		static string NaLiscie(string lista)
		{
			// The list name is joined into the SQL text rather than passed as a parameter. A
			// product counts as listed if either its EAN or its ITM8 appears in the list table.
			return "(ean IN (SELECT ean FROM " + lista + ") OR itm8 IN (SELECT itm8 FROM " + lista + "))";
		}

		/// <summary>
		/// Warunek WHERE zapytania z pola wyszukiwania i filtrów; wartości trafiają do parametrów cmd.
		/// </summary>
		private string Warunki(SQLiteCommand cmd)
		{
			// The list starts with "1=1", so joining with AND always gives a valid WHERE clause
			// even when no filter is set. The method also adds parameters to cmd, so it must run
			// against the same command that executes the text it returns.
			List<string> w = new List<string>();
			w.Add("1=1");
			string tekst = textBox2.Text.Trim();
			if (tekst != "")
			{
				w.Add("(nazwa LIKE @tekst OR marka LIKE @tekst)");
				// With % on both sides the text can appear anywhere in the name or the brand.
				// SQLite's LIKE ignores case only for ASCII letters.
				cmd.Parameters.AddWithValue("@tekst", "%" + tekst + "%");
			}
			// Index 7 is a range rather than an operator: with a value of 5 it keeps stock from 0
			// up to but not including 5, which excludes negative stock.
			if (comboBoxFQtyWarehouse.SelectedIndex == 7)
				w.Add("stan>=0 AND stan<@stan");
			else if (Operator(comboBoxFQtyWarehouse.SelectedIndex) != "")
				w.Add("stan" + Operator(comboBoxFQtyWarehouse.SelectedIndex) + "@stan");
			// @stan is added even when no stock condition uses it; the same applies to @rotacja
			// and @rotacjasiec below.
			cmd.Parameters.AddWithValue("@stan", Convert.ToDouble(numericUpDownQtyWarehouse.Value));
			if (Operator(comboBoxFRotacja.SelectedIndex) != "")
				w.Add("rotacja" + Operator(comboBoxFRotacja.SelectedIndex) + "@rotacja");
			cmd.Parameters.AddWithValue("@rotacja", Convert.ToDouble(numericUpDownRotacja.Value));
			if (Operator(comboBoxFRotacjaSiec.SelectedIndex) != "")
				w.Add("rotacjasiec" + Operator(comboBoxFRotacjaSiec.SelectedIndex) + "@rotacjasiec");
			cmd.Parameters.AddWithValue("@rotacjasiec", Convert.ToDouble(numericUpDownRotacjaSiec.Value));
			if (comboBoxDostawca.SelectedIndex > 0)
			{
				w.Add("dostawca=@dostawca");
				cmd.Parameters.AddWithValue("@dostawca", comboBoxDostawca.Text);
			}
			if (comboBoxFPNM.SelectedIndex > 0)
			{
				// The stored flag is the list index minus one: index 1 looks for 0 and index 2
				// looks for 1. A null pnm counts as 0 through ifnull.
				w.Add("ifnull(pnm,0)=@pnm");
				cmd.Parameters.AddWithValue("@pnm", comboBoxFPNM.SelectedIndex - 1);
			}
			// Index 5 stands for list items 1 to 3 together. The SQL values are the item texts
			// themselves, so the stored alert values must match those texts exactly.
			if (comboBoxFAlert.SelectedIndex == 5)
			{
				w.Add("alert IN (@alert1,@alert2,@alert3)");
				for (int i = 1; i <= 3; i++)
					cmd.Parameters.AddWithValue("@alert" + i.ToString(), comboBoxFAlert.Items[i].ToString());
			}
			else if (comboBoxFAlert.SelectedIndex > 0)
			{
				w.Add("alert=@alert");
				cmd.Parameters.AddWithValue("@alert", comboBoxFAlert.Text);
			}
			// For both CADENCIER lists, index 1 keeps goods on the list and index 2 adds NOT,
			// which keeps goods off it.
			if (comboBoxFCad.SelectedIndex > 0)
				w.Add((comboBoxFCad.SelectedIndex == 2 ? "NOT " : "") + NaLiscie("lista_top"));
			if (comboBoxFCadDed.SelectedIndex > 0)
				w.Add((comboBoxFCadDed.SelectedIndex == 2 ? "NOT " : "") + NaLiscie("lista_cadencier"));
			if (checkBoxAkt.Checked)
				w.Add("aktywny='Tak'");
			// Nomenklatura: kolejne pary cyfr kodu (zapisanego ze spacjami lub bez), od pierwszej do pierwszego pustego pola.
			string nom = "";
			// The loop stops at the first empty field, so the fields count only from the left:
			// "5","","7" gives just "05".
			foreach (TextBox t in new TextBox[] { textBoxn1, textBoxn2, textBoxn3 })
			{
				if (t.Text.Trim() == "")
					break;
				// A single digit is padded to two: "5","12" gives "0512" and the pattern "0512%".
				// Spaces are removed from the stored code before comparing, so codes stored with
				// or without spaces both match.
				nom += t.Text.Trim().PadLeft(2, '0');
			}
			if (nom != "")
			{
				w.Add("replace(nom,' ','') LIKE @nom");
				cmd.Parameters.AddWithValue("@nom", nom + "%");
			}
			return string.Join(" AND ", w);
		}

		/// <summary>
		/// Szuka towarów wg pola wyszukiwania i filtrów. Tekst krótszy niż 3 znaki (ale nie pusty) nie zmienia listy;
		/// puste pole pokazuje wszystkie towary.
		/// </summary>
		private void Szukaj()
		{
			// Stopping the timer prevents a pending tick from running the same search again after
			// an Enter or a button click.
			timer1.Stop();
			int dlugosc = textBox2.Text.Trim().Length;
			// With one or two characters the method returns before any query, so the grid keeps
			// showing the previous results.
			if (dlugosc > 0 && dlugosc < 3)
				return;
			Cursor.Current = Cursors.WaitCursor;
			SQLiteCommand cmd = new SQLiteCommand("", Program.SqlConnTowary);
			// Warunki runs while the text is being built and fills cmd's parameters at the same
			// moment.
			cmd.CommandText = Kolumny + " WHERE " + Warunki(cmd) + " ORDER BY nazwa";
			DataTable dt = new JalvezoSQLite().FillDataTableSQL(cmd);
			cmd.Dispose();
			// With index 1, a product stays only if its last delivery falls within the last N days
			// of the value box (for N = 7, on or after the day a week ago). With any other index,
			// it stays only if its last delivery is older than 30 days. Products with no delivery
			// are removed in both modes.
			if (comboBoxFDostawy.SelectedIndex > 0)
			{
				// Ostatnia dostawa w ciągu podanej liczby dni albo dawniej niż 30 dni; towary bez dostaw odpadają.
				Dictionary<string, DateTime> dostawy = OstatnieDostawy();
				DateTime granica = DateTime.Today.AddDays(comboBoxFDostawy.SelectedIndex == 1 ? -(int)numericUpDownIleDniDostawy.Value : -30);
				// Walking backwards lets RemoveAt delete rows without skipping the row that moves
				// into the freed index.
				for (int i = dt.Rows.Count - 1; i >= 0; i--)
				{
					DateTime d;
					// The ITM8 is stripped of leading zeros so it matches the keys built by
					// OstatnieDostawy.
					bool jest = dostawy.TryGetValue(BezZer(dt.Rows[i]["ITM8"].ToString()), out d);
					if (!jest || (comboBoxFDostawy.SelectedIndex == 1 ? d.Date < granica : d.Date >= granica))
						dt.Rows.RemoveAt(i);
				}
				dt.AcceptChanges();
			}
			Wyswietl(dt, "Znaleziono: ");
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Pokazuje tabelę towarów z kolumnami dodatkowymi, zachowując sortowanie, ukryte kolumny i przewinięcie.
		/// </summary>
		private void Wyswietl(DataTable dt, string opis)
		{
			if (pokazDodatkowe)
			{
				dt.Columns.Add("Min", typeof(decimal));
				dt.Columns.Add("Max", typeof(decimal));
				dt.Columns.Add("Opt", typeof(decimal));
				dt.Columns.Add("Opis", typeof(string));
				dt.Columns.Add("Kolor", typeof(int));
				// The extra quantities come from the orders database and are keyed by EAN without
				// leading zeros, so "0123" and "123" share a key and the later row read wins.
				DataTable dod = new JalvezoSQLite().FillDataTableSQL(Program.SqlConnZamowienia, "SELECT ean,ilosc_min,ilosc_max,ilosc_opt,opis,kolor FROM dodatkowe");
				Dictionary<string, DataRow> d = new Dictionary<string, DataRow>();
				foreach (DataRow r in dod.Rows)
					d[BezZer(r["ean"].ToString())] = r;
				foreach (DataRow r in dt.Rows)
				{
					DataRow x;
					// Products with no extra quantities keep DBNull in the five new columns, and
					// Kolorowanie then leaves their background unchanged.
					if (!d.TryGetValue(BezZer(r["EAN"].ToString()), out x))
						continue;
					r["Min"] = x["ilosc_min"];
					r["Max"] = x["ilosc_max"];
					r["Opt"] = x["ilosc_opt"];
					r["Opis"] = x["opis"];
					r["Kolor"] = x["kolor"];
				}
			}
			if (pokazSprzedaz)
			{
				dt.Columns.Add("Ostatnia sprzedaż", typeof(DateTime));
				// For each EAN and ITM8 pair, this takes the start of the latest daily period in
				// which the quantity sold was above zero.
				DataTable sp = new JalvezoSQLite().FillDataTableSQL(Program.SqlConnOkresyDzienne, "SELECT po.ean,po.itm8,MAX(f.okres_start) AS data FROM pozycje_okresy po JOIN pliki f ON f.id=po.IdPlik WHERE po.ilosc>0 GROUP BY po.ean,po.itm8");
				Dictionary<string, DateTime> d = new Dictionary<string, DateTime>();
				// Each result row adds two keys, "E" plus the EAN and "I" plus the ITM8, so that
				// an EAN and an ITM8 made of the same digits never collide. A key of length 1
				// comes from an empty code and is skipped. When keys collide after stripping
				// zeros, the later date is kept.
				foreach (DataRow r in sp.Rows)
					foreach (string k in new string[] { "E" + BezZer(r["ean"].ToString()), "I" + BezZer(r["itm8"].ToString()) })
						if (k.Length > 1 && (!d.ContainsKey(k) || d[k] < Convert.ToDateTime(r["data"])))
							d[k] = Convert.ToDateTime(r["data"]);
				foreach (DataRow r in dt.Rows)
				{
					DateTime e1, e2;
					// If only one of the two keys is found, its date is used. If both are found,
					// the later one is used, and a tie takes the ITM8 date, which is the same
					// value.
					bool je = d.TryGetValue("E" + BezZer(r["EAN"].ToString()), out e1), ji = d.TryGetValue("I" + BezZer(r["ITM8"].ToString()), out e2);
					if (je || ji)
						r["Ostatnia sprzedaż"] = !ji || (je && e1 > e2) ? e1 : e2;
				}
			}
			if (pokazDostawe)
			{
				dt.Columns.Add("Ostatnia dostawa", typeof(DateTime));
				// Only products whose stripped ITM8 appears in the delivery history get a date;
				// the rest keep DBNull.
				Dictionary<string, DateTime> d = OstatnieDostawy();
				foreach (DataRow r in dt.Rows)
				{
					DateTime x;
					if (d.TryGetValue(BezZer(r["ITM8"].ToString()), out x))
						r["Ostatnia dostawa"] = x;
				}
			}
			dataGridViewSearchResult.DataSource = dt;
			// Kolor holds the row colour only, so it is hidden after binding and skipped in the
			// column visibility dialog.
			if (dataGridViewSearchResult.Columns["Kolor"] != null)
				dataGridViewSearchResult.Columns["Kolor"].Visible = false;
			foreach (string k in ukryteKolumny)
				if (dataGridViewSearchResult.Columns[k] != null)
					dataGridViewSearchResult.Columns[k].Visible = false;
			// The saved sort is applied before Kolorowanie, so the colouring is done on rows
			// already in their final order.
			DgvExt.SetDgvSort(sortowanie, dataGridViewSearchResult);
			Kolorowanie();
			// Index 0 needs no restore, and an index at or past the new row count would not be a
			// valid first row.
			if (pierwszyWiersz > 0 && pierwszyWiersz < dataGridViewSearchResult.Rows.Count)
				dataGridViewSearchResult.FirstDisplayedScrollingRowIndex = pierwszyWiersz;
			label1.Text = opis + dt.Rows.Count.ToString();
		}

		/// <summary>
		/// Towary nieaktywne szarym tekstem; przy pokazanych ilościach dodatkowych wiersz ma ich kolor.
		/// </summary>
		private void Kolorowanie()
		{
			foreach (DataGridViewRow r in dataGridViewSearchResult.Rows)
			{
				r.DefaultCellStyle.ForeColor = r.Cells["Aktywny"].Value.ToString() == "Tak" ? Color.Black : Color.Gray;
				if (dataGridViewSearchResult.Columns["Kolor"] != null && r.Cells["Kolor"].Value != DBNull.Value)
					r.DefaultCellStyle.BackColor = Color.FromArgb(Convert.ToInt32(r.Cells["Kolor"].Value));
			}
		}

		/// <summary>
		/// Kod bez zer wiodących (jak w bazie towarów); kod nieliczbowy bez zmian.
		/// </summary>
		static string BezZer(string kod)
		{
			try
			{
				return long.Parse(kod).ToString();
			}
			catch
			{
				return kod;
			}
		}

		/// <summary>
		/// Data ostatniej dostawy (data dokumentu dostawy) każdego ITM8 z historii dostaw (hprice).
		/// </summary>
		private Dictionary<string, DateTime> OstatnieDostawy()
		{
			Dictionary<string, DateTime> d = new Dictionary<string, DateTime>();
			DataTable dt = new JalvezoSQLite().FillDataTableSQL(Program.SqlConnHPrice, "SELECT p.itm8,MAX(f.data_bl) AS data FROM pozycje p JOIN pliki f ON f.id=p.idPliku GROUP BY p.itm8");
			foreach (DataRow r in dt.Rows)
			{
				string k = BezZer(r["itm8"].ToString());
				DateTime data = Convert.ToDateTime(r["data"]);
				if (!d.ContainsKey(k) || d[k] < data)
					d[k] = data;
			}
			return d;
		}

		private void linkLabelIlosciDodatkowe_Click(object sender, EventArgs e)
		{
			// Flipping the switch takes effect only through the search that follows, which
			// rebuilds the table with or without the column.
			pokazDodatkowe = !pokazDodatkowe;
			Szukaj();
		}

		private void linkLabelLastSell_Click(object sender, EventArgs e)
		{
			pokazSprzedaz = !pokazSprzedaz;
			Szukaj();
		}

		private void linkLabelLastZakup_Click(object sender, EventArgs e)
		{
			pokazDostawe = !pokazDostawe;
			Szukaj();
		}

		/// <summary>
		/// Zostawia w tabeli towary, których nie ma w zamówieniach z datą realizacji po dzisiejszym dniu.
		/// </summary>
		private void linkLabelNoFutureOrder_Click(object sender, EventArgs e)
		{
			if (!(dataGridViewSearchResult.DataSource is DataTable dt))
				return;
			SQLiteCommand cmd = new SQLiteCommand("SELECT DISTINCT p.ean FROM pozycje p JOIN dokumenty d ON d.IdDok=p.IdDok WHERE date(d.data_end)>@dzis", Program.SqlConnZamowienia);
			// The date is passed as yyyy-MM-dd text, the form that SQLite's date() returns, so the
			// comparison works on text in date order.
			cmd.Parameters.AddWithValue("@dzis", DateTime.Today.ToString("yyyy-MM-dd"));
			List<string> zamowione = new List<string>();
			foreach (string ean in new JalvezoSQLite().FillListOfString(cmd, 0, true))
				zamowione.Add(BezZer(ean));
			// Clone copies the schema, including any optional columns that Wyswietl added, so
			// ImportRow keeps every value.
			DataTable wynik = dt.Clone();
			foreach (DataRow r in dt.Rows)
				if (!zamowione.Contains(BezZer(r["EAN"].ToString())))
					wynik.ImportRow(r);
			dataGridViewSearchResult.DataSource = wynik;
			Kolorowanie();
			label1.Text = "Brak w przyszłych zamówieniach: " + wynik.Rows.Count.ToString();
		}

		private void linkLabel1_Click(object sender, EventArgs e)
		{
			string tekst = "";
			foreach (DataRow r in new JalvezoSQLite().FillDataTableSQL(Program.SqlConnTowary, "SELECT kod,nazwa FROM nomenklatury_full ORDER BY kod").Rows)
				tekst += r["kod"].ToString().PadRight(10) + r["nazwa"].ToString() + "\r\n";
			new Umowy.Okna.Info(tekst, "Nomenklatura").ShowDialog();
		}

		private void buttonImportLST_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Lista towarów (*.lst)|*.lst|Wszystkie pliki (*.*)|*.*";
			if (dlg.ShowDialog() != DialogResult.OK)
				return;
			ImportLST(dlg.FileName);
		}

		/// <summary>
		/// Pokazuje towary z pliku LST (kod EAN lub ITM8 na początku każdej linii) w kolejności pliku, bez filtrów.
		/// </summary>
		private void ImportLST(string plik)
		{
			DataTable dt = null;
			SQLiteCommand cmd = new SQLiteCommand(Kolumny + " WHERE ean=@kod OR itm8=@kod", Program.SqlConnTowary);
			foreach (string linia in File.ReadAllLines(plik))
			{
				string[] pola = linia.Split(new char[] { ';', '\t', ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
				if (pola.Length == 0)
					continue;
				string kod = pola[0];
				cmd.Parameters.Clear();
				// The stripped code is compared with both the ean and the itm8 columns, so it
				// matches only codes stored without leading zeros.
				cmd.Parameters.AddWithValue("@kod", BezZer(kod));
				DataTable towar = new JalvezoSQLite().FillDataTableSQL(cmd);
				if (dt == null)
					dt = towar.Clone();
				foreach (DataRow r in towar.Rows)
					dt.ImportRow(r);
			}
			cmd.Dispose();
			if (dt == null)
				return;
			Wyswietl(dt, "Import LST: ");
		}

		private void toolStripMenuItemEksportToLSTTable_Click(object sender, EventArgs e)
		{
			EksportLST(Wiersze(false));
		}

		private void toolStripMenuItemEksportToLSTRows_Click(object sender, EventArgs e)
		{
			EksportLST(Wiersze(true));
		}

		/// <summary>
		/// Zapisuje EAN-y wierszy do pliku LST, jeden w linii.
		/// </summary>
		private void EksportLST(List<DataGridViewRow> wiersze)
		{
			// Returns before the save dialog when there are no rows. The EANs are written as the
			// grid shows them, without stripping zeros.
			if (wiersze.Count == 0)
				return;
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "Lista towarów (*.lst)|*.lst";
			if (dlg.ShowDialog() != DialogResult.OK)
				return;
			List<string> kody = new List<string>();
			foreach (DataGridViewRow r in wiersze)
				kody.Add(r.Cells["EAN"].Value.ToString());
			File.WriteAllLines(dlg.FileName, kody.ToArray());
			MessageBox2.Show("Zapisano " + kody.Count.ToString() + " pozycji do pliku " + dlg.FileName);
		}
		#endregion

		#region Tabela
		/// <summary>
		/// Wiersze tabeli w kolejności wyświetlania: wszystkie albo tylko zaznaczone.
		/// </summary>
		private List<DataGridViewRow> Wiersze(bool zaznaczone)
		{
			// DataGridView.Rows is in display order, so both the exports and the reports follow
			// the current sort.
			List<DataGridViewRow> lista = new List<DataGridViewRow>();
			foreach (DataGridViewRow r in dataGridViewSearchResult.Rows)
				if (!zaznaczone || r.Selected)
					lista.Add(r);
			return lista;
		}

		private void buttonUzyj_Click(object sender, EventArgs e)
		{
			// The action uses the current row (the cell with focus), not the selection.
			if (dataGridViewSearchResult.CurrentRow == null)
			{
				MessageBox2.Show("Nie wybrano towaru");
				return;
			}
			EAN = dataGridViewSearchResult.CurrentRow.Cells["EAN"].Value.ToString();
			DialogResult = DialogResult.OK;
			Close();
		}

		private void dataGridViewSearchResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// RowIndex is -1 when the column header is double-clicked; that case is ignored.
			if (e.RowIndex >= 0)
				buttonUzyj_Click(sender, e);
		}

		private void dataGridViewSearchResult_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// The sort is saved both here and in Sorted, so the latest sort is available to
			// Wyswietl on the next rebind.
			sortowanie = DgvExt.GetDgvSort(dataGridViewSearchResult);
		}

		private void dataGridViewSearchResult_Sorted(object sender, EventArgs e)
		{
			sortowanie = DgvExt.GetDgvSort(dataGridViewSearchResult);
			// Row colours are applied again after sorting because the rows now appear in a new
			// order.
			Kolorowanie();
		}

		private void dataGridViewSearchResult_Scroll(object sender, ScrollEventArgs e)
		{
			// Horizontal scrolling leaves the saved first row unchanged.
			if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
				pierwszyWiersz = dataGridViewSearchResult.FirstDisplayedScrollingRowIndex;
		}

		private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Every item is first enabled or disabled by whether the grid has rows; the lines that
			// follow then override printer settings and the two handy-list items.
			bool wiersze = dataGridViewSearchResult.Rows.Count > 0;
			foreach (ToolStripItem i in contextMenuStrip1.Items)
				i.Enabled = wiersze;
			toolStripMenuItemPrinterSettings.Enabled = true;
			toolStripMenuItemOpenAsReaproSchowek.Text = "Utwórz REAPPRO z listy podręcznej (" + ListaPodreczna.Count.ToString() + ")";
			toolStripMenuItemOpenAsReaproSchowek.Enabled = toolStripMenuItemClearSchowek.Enabled = ListaPodreczna.Count > 0;
			// Raporty z towarami nieaktywnymi - gdy tabela nie jest ograniczona do aktywnych.
			toolStripMenuItemRaportTerminowWszystkie.Visible = toolStripMenuItemRaportTerminowZaznaczoneWszystkie.Visible = !checkBoxAkt.Checked;
		}

		/// <summary>
		/// The current selection is saved, all rows are selected for the copy, and then the
		/// previous selection is restored.
		/// </summary>
		private void kopiujTabeleDoSchowkaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (dataGridViewSearchResult.Rows.Count == 0)
				return;
			List<DataGridViewRow> zaznaczone = Wiersze(true);
			dataGridViewSearchResult.SelectAll();
			Clipboard.SetDataObject(dataGridViewSearchResult.GetClipboardContent().GetData(DataFormats.UnicodeText));
			dataGridViewSearchResult.ClearSelection();
			foreach (DataGridViewRow r in zaznaczone)
				r.Selected = true;
			MessageBox2.Show("Skopiowano tabelę do schowka");
		}

		private void toolStripMenuItemCopyEAN_Click(object sender, EventArgs e)
		{
			if (dataGridViewSearchResult.CurrentRow != null)
				Clipboard.SetText(dataGridViewSearchResult.CurrentRow.Cells["EAN"].Value.ToString());
		}

		private void toolStripMenuItemCopyITM8_Click(object sender, EventArgs e)
		{
			if (dataGridViewSearchResult.CurrentRow != null)
				Clipboard.SetText(dataGridViewSearchResult.CurrentRow.Cells["ITM8"].Value.ToString());
		}

		private void toolStripMenuItem2_Click(object sender, EventArgs e)
		{
			DodajDoListyPodrecznej(Wiersze(false));
		}

		private void toolStripMenuItem3_Click(object sender, EventArgs e)
		{
			DodajDoListyPodrecznej(Wiersze(true));
		}

		/// <summary>
		/// Duplicates are checked by exact EAN text, so "0123" and "123" are stored as two entries.
		/// The list is static, so it is shared by every instance of this window.
		/// </summary>
		private void DodajDoListyPodrecznej(List<DataGridViewRow> wiersze)
		{
			foreach (DataGridViewRow r in wiersze)
				if (!ListaPodreczna.Contains(r.Cells["EAN"].Value.ToString()))
					ListaPodreczna.Add(r.Cells["EAN"].Value.ToString());
			MessageBox2.Show("Lista podręczna: " + ListaPodreczna.Count.ToString() + " pozycji");
		}

		private void toolStripMenuItemClearSchowek_Click(object sender, EventArgs e)
		{
			ListaPodreczna.Clear();
			MessageBox2.Show("Wyczyszczono listę podręczną");
		}

		private void toolStripMenuItemOpenAsReappro_Click(object sender, EventArgs e)
		{
			// DataBoundItem is a DataRowView because the grid is bound to a DataTable, so the
			// underlying rows, with any optional columns, are passed on.
			OtworzReappro(Wiersze(false).ConvertAll(r => ((DataRowView)r.DataBoundItem).Row));
		}

		private void toolStripMenuItemOpenAsRepproSelected_Click(object sender, EventArgs e)
		{
			OtworzReappro(Wiersze(true).ConvertAll(r => ((DataRowView)r.DataBoundItem).Row));
		}

		private void toolStripMenuItemOpenAsReaproSchowek_Click(object sender, EventArgs e)
		{
			List<DataRow> wiersze = new List<DataRow>();
			SQLiteCommand cmd = new SQLiteCommand(Kolumny + " WHERE ean=@ean", Program.SqlConnTowary);
			// Each EAN is looked up by its exact stored text; EANs that are no longer in the
			// database add no row.
			foreach (string ean in ListaPodreczna)
			{
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("@ean", ean);
				foreach (DataRow r in new JalvezoSQLite().FillDataTableSQL(cmd).Rows)
					wiersze.Add(r);
			}
			cmd.Dispose();
			OtworzReappro(wiersze);
		}

		/// <summary>
		/// Dokument REAPPRO z towarów (kolumny zapytania wyszukiwarki) w oknie REAPPRO; w wersji demonstracyjnej
		/// 10 pierwszych pozycji.
		/// </summary>
		private void OtworzReappro(List<DataRow> wiersze)
		{
			ClassDokREAPRO dm = new ClassDokREAPRO();
			foreach (DataRow r in wiersze)
			{
				ClassItemREAPRO p = new ClassItemREAPRO();
				p.ID = dm.pozycje.Count;
				p.lp = dm.pozycje.Count + 1;
				p.ean = r["EAN"].ToString();
				p.itm8 = r["ITM8"].ToString();
				p.nazwa = r["Nazwa"].ToString();
				p.marka = r["Marka"].ToString();
				p.nomenklatura = r["Nomenklatura"].ToString();
				// TryParse leaves 0 when a value is empty or DBNull text. The decimals are parsed
				// with the current culture.
				int.TryParse(r["COLI"].ToString(), out p.sztCOLI);
				int.TryParse(r["VAT"].ToString(), out p.vat);
				decimal.TryParse(r["Cena zakupu"].ToString(), out p.CenaZKNMEA);
				decimal.TryParse(r["Cena sprzedaży"].ToString(), out p.CenaSPBMEA);
				decimal.TryParse(r["Stan"].ToString(), out p.stanTeo);
				decimal.TryParse(r["Rotacja"].ToString(), out p.rotacjad);
				p.zidentyfikowany = true;
				dm.pozycje.Add(p);
			}
			if (dm.Count == 0)
			{
				MessageBox2.Show("Dokument REAPPRO nie zawiera pozycji");
				return;
			}
			if (Program.DemoZamawiacz && dm.Count > 10)
			{
				// In the demo build only the first 10 items are kept, for example 10 of 25.
				dm.pozycje.RemoveRange(10, dm.pozycje.Count - 10);
				MessageBox2.Show("W Wersji demonstracyjnej program odczytuje 10 pierwszych pozycji z dokumentu REAPPRO");
			}
			// The window is modal and is disposed once it closes.
			ReproPage f = new ReproPage(dm);
			f.ShowDialog(this);
			f.Dispose();
		}

		private void toolStripMenuItemExport2Excel_Click(object sender, EventArgs e)
		{
			new Common().ZapiszTabeleDoExcel(dataGridViewSearchResult, "", "Towary", true);
		}

		private void toolStripMenuItemWidocznoscKolumn_Click(object sender, EventArgs e)
		{
			// The checkboxes are built in the same order as the columns, so index i in cb belongs
			// to index i in kolumny.
			List<DataGridViewColumn> kolumny = new List<DataGridViewColumn>();
			List<CheckBox> cb = new List<CheckBox>();
			foreach (DataGridViewColumn c in dataGridViewSearchResult.Columns)
			{
				if (c.Name == "Kolor")
					continue;
				kolumny.Add(c);
				CheckBox k = new CheckBox();
				k.Text = c.HeaderText;
				k.Checked = c.Visible;
				cb.Add(k);
			}
			OptionCheckBoxDialog dlg = new OptionCheckBoxDialog(null, cb.ToArray(), null, "Widoczność kolumn", "Zaznacz kolumny widoczne w tabeli", "", "");
			if (dlg.ShowDialog() != DialogResult.OK)
				return;
			// The hidden list is rebuilt from scratch, so it always matches the last confirmed
			// dialog.
			ukryteKolumny.Clear();
			for (int i = 0; i < kolumny.Count; i++)
			{
				kolumny[i].Visible = cb[i].Checked;
				if (!cb[i].Checked)
					ukryteKolumny.Add(kolumny[i].Name);
			}
		}

		private void toolStripMenuItemEdycjaIlosciDodatkowych_Click(object sender, EventArgs e)
		{
			if (dataGridViewSearchResult.CurrentRow == null)
				return;
			// Towar bez ilości dodatkowych dostaje wiersz do uzupełnienia w oknie ilości dodatkowych.
			ClassItemZamawiacz t = Towar(dataGridViewSearchResult.CurrentRow);
			SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM dodatkowe WHERE ean=@ean", Program.SqlConnZamowienia);
			cmd.Parameters.AddWithValue("@ean", BezZer(t.EAN));
			// The count uses the EAN without leading zeros, the same key that Wyswietl uses. If
			// the count is zero, the product is saved to the extra quantities first so that it
			// appears in the window.
			if (new JalvezoSQLite().GetInt(cmd) == 0)
				t.ZapiszDodatkowe();
			new DodatkoweForm().ShowDialog();
			// After editing, the extra quantities columns are switched on and the search runs
			// again so the new values are shown.
			pokazDodatkowe = true;
			Szukaj();
		}

		private void toolStripMenuItemZdjecieProduktu_Click(object sender, EventArgs e)
		{
			if (dataGridViewSearchResult.CurrentRow == null)
				return;
			string ean = dataGridViewSearchResult.CurrentRow.Cells["EAN"].Value.ToString();
			// Looks in the zdjecia folder under DataPath for EAN.jpg and then EAN.png; the first
			// file found is shown.
			foreach (string rozszerzenie in new string[] { ".jpg", ".png" })
			{
				string plik = Path.Combine(Path.Combine(Program.DataPath, "zdjecia"), ean + rozszerzenie);
				if (File.Exists(plik))
				{
					new FormInfo(dataGridViewSearchResult.CurrentRow.Cells["Nazwa"].Value.ToString(), Image.FromFile(plik)).ShowDialog();
					return;
				}
			}
			MessageBox2.Show("Brak zdjęcia produktu " + ean);
		}
		#endregion

		#region Raporty
		/// <summary>
		/// Towar wiersza tabeli z bazy towarów.
		/// </summary>
		private ClassItemZamawiacz Towar(DataGridViewRow r)
		{
			// Looks up the full product by the row's EAN and ITM8 through ClassSearch.
			return ClassSearch.SearchEANITM8(r.Cells["EAN"].Value.ToString(), r.Cells["ITM8"].Value.ToString());
		}

		private void buttonRaportTerminow_Click(object sender, EventArgs e)
		{
			// The same handler serves the "all rows" item and its "with inactive" variant; the
			// sender decides whether inactive goods are included.
			RaportTerminow(Wiersze(false), sender == toolStripMenuItemRaportTerminowWszystkie);
		}

		private void toolStripMenuItemRaportTerminowZaznaczone_Click(object sender, EventArgs e)
		{
			RaportTerminow(Wiersze(true), sender == toolStripMenuItemRaportTerminowZaznaczoneWszystkie);
		}

		/// <summary>
		/// Terminy ważności z ostatniej dostawy każdego towaru (historia dostaw), od najbliższego; bez wszystkie - tylko
		/// towary aktywne.
		/// </summary>
		private void RaportTerminow(List<DataGridViewRow> wiersze, bool wszystkie)
		{
			DataTable dt = new DataTable();
			foreach (string k in new string[] { "EAN", "ITM8", "Nazwa", "Stan" })
				dt.Columns.Add(k);
			dt.Columns.Add("Dostawa", typeof(DateTime));
			dt.Columns.Add("Numer");
			dt.Columns.Add("Termin ważności", typeof(DateTime));
			dt.Columns.Add("DLV");
			SQLiteCommand cmd = new SQLiteCommand("SELECT f.numer,f.data_bl,p.termin,p.dlv FROM pozycje p JOIN pliki f ON f.id=p.idPliku WHERE p.itm8=@itm8 OR p.itm8=@itm8z ORDER BY f.data_bl DESC LIMIT 1", Program.SqlConnHPrice);
			foreach (DataGridViewRow r in wiersze)
			{
				if (!wszystkie && r.Cells["Aktywny"].Value.ToString() != "Tak")
					continue;
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("@itm8", BezZer(r.Cells["ITM8"].Value.ToString()));
				// The ITM8 is matched in two stored forms: "1234" is passed as "1234" and as
				// "00001234".
				cmd.Parameters.AddWithValue("@itm8z", r.Cells["ITM8"].Value.ToString().PadLeft(8, '0'));
				DataTable d = new JalvezoSQLite().FillDataTableSQL(cmd);
				if (d.Rows.Count == 0)
					continue;
				dt.Rows.Add(r.Cells["EAN"].Value, r.Cells["ITM8"].Value, r.Cells["Nazwa"].Value, r.Cells["Stan"].Value, d.Rows[0]["data_bl"], d.Rows[0]["numer"], d.Rows[0]["termin"], d.Rows[0]["dlv"]);
			}
			cmd.Dispose();
			dt.DefaultView.Sort = "[Termin ważności]";
			new Common().PokazTabele(this, "Raport terminów ważności", dt.DefaultView.ToTable());
		}

		/// <summary>
		/// Dostawy bieżącego towaru z historii dostaw, od najnowszej.
		/// </summary>
		private void toolStripMenuItemPodgladDostaw_Click(object sender, EventArgs e)
		{
			if (dataGridViewSearchResult.CurrentRow == null)
				return;
			string itm8 = dataGridViewSearchResult.CurrentRow.Cells["ITM8"].Value.ToString();
			// Uses the same two ITM8 forms as the expiry report; deliveries are listed newest
			// first.
			SQLiteCommand cmd = new SQLiteCommand("SELECT f.numer AS Numer,f.data AS Data,f.data_bl AS [Data dostawy],p.termin AS [Termin ważności],p.dlv AS DLV,p.nrzamitm AS [Nr zamówienia] FROM pozycje p JOIN pliki f ON f.id=p.idPliku WHERE p.itm8=@itm8 OR p.itm8=@itm8z ORDER BY f.data_bl DESC", Program.SqlConnHPrice);
			cmd.Parameters.AddWithValue("@itm8", BezZer(itm8));
			cmd.Parameters.AddWithValue("@itm8z", itm8.PadLeft(8, '0'));
			DataTable dt = new JalvezoSQLite().FillDataTableSQL(cmd);
			cmd.Dispose();
			if (dt.Rows.Count == 0)
			{
				MessageBox2.Show("Brak dostaw towaru " + dataGridViewSearchResult.CurrentRow.Cells["Nazwa"].Value.ToString());
				return;
			}
			new Common().PokazTabele(this, "Dostawy: " + dataGridViewSearchResult.CurrentRow.Cells["Nazwa"].Value.ToString(), dt);
		}

		private void toolStripMenuItemRaport30dni_Click(object sender, EventArgs e)
		{
			Raport30Dni(Wiersze(false));
		}

		private void toolStripMenuItemRaport30dni_zaznaczone_Click(object sender, EventArgs e)
		{
			Raport30Dni(Wiersze(true));
		}

		/// <summary>
		/// Najniższa cena z 30 dni przed obniżką (w promocji - przed jej początkiem) i jej data.
		/// </summary>
		private void Raport30Dni(List<DataGridViewRow> wiersze)
		{
			DataTable dt = new DataTable();
			foreach (string k in new string[] { "EAN", "ITM8", "Nazwa", "Cena sprzedaży", "Promocja" })
				dt.Columns.Add(k);
			dt.Columns.Add("Najniższa cena 30 dni", typeof(decimal));
			dt.Columns.Add("Data", typeof(DateTime));
			foreach (DataGridViewRow r in wiersze)
			{
				string ean = r.Cells["EAN"].Value.ToString(), itm8 = r.Cells["ITM8"].Value.ToString();
				ClassItemPromo cip = ClassSearch.CheckPromo(ean, itm8);
				ClassOmnibusv2 com = new ClassOmnibusv2();
				com.Data30Wstecz = (cip.IsPromo ? cip.data_start : DateTime.Today).AddDays(-30);
				if (cip.IsPromo)
				{
					com.PromocjaStart = cip.data_start;
					com.PromocjaKoniec = cip.data_end;
				}
				com.IsPromo = cip.IsPromo;
				com.WczytajElementy(ean, itm8, com.Data30Wstecz);
				com.ObliczNajnizszaCene();
				dt.Rows.Add(ean, itm8, r.Cells["Nazwa"].Value, r.Cells["Cena sprzedaży"].Value, cip.IsPromo ? "TAK" : "", com.NajnizszaCena.cena, com.NajnizszaCena.data == DateTime.MinValue ? (object)DBNull.Value : com.NajnizszaCena.data);
			}
			new Common().PokazTabele(this, "Najniższa cena z ostatnich 30 dni", dt);
		}

		/// <summary>
		/// Sprzedaż zaznaczonych towarów w kolejnych okresach (tygodniowych albo dziennych) obok siebie.
		/// </summary>
		private void toolStripMenuItemPorownanieSprzedazy_Click(object sender, EventArgs e)
		{
			List<DataGridViewRow> wiersze = Wiersze(true);
			if (wiersze.Count == 0)
				return;
			OptionDialog od = new OptionDialog(new string[] { "Okresy tygodniowe", "Okresy dzienne" }, "Porównanie sprzedaży", "Porównaj sprzedaż zaznaczonych towarów w okresach:");
			if (od.ShowDialog() != DialogResult.OK)
				return;
			// Option 0 uses the weekly periods and option 1 the daily ones; the option text chosen
			// also goes into the title.
			SQLiteConnection conn = od.result == 0 ? Program.SqlConnOkresyTygodniowe : Program.SqlConnOkresyDzienne;
			DataTable dt = new JalvezoSQLite().FillDataTableSQL(conn, "SELECT id,okres_start AS Od,okres_end AS Do FROM pliki ORDER BY okres_start");
			// The ITM8 counts only when it is non-empty, so a product with an empty ITM8 does not
			// match every other product with an empty ITM8.
			SQLiteCommand cmd = new SQLiteCommand("SELECT IdPlik,SUM(ilosc) FROM pozycje_okresy WHERE ean=@ean OR (itm8=@itm8 AND itm8<>'') GROUP BY IdPlik", conn);
			foreach (DataGridViewRow r in wiersze)
			{
				string kolumna = r.Cells["EAN"].Value.ToString() + " " + r.Cells["Nazwa"].Value.ToString();
				if (dt.Columns.Contains(kolumna))
					continue;
				dt.Columns.Add(kolumna, typeof(decimal));
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("@ean", BezZer(r.Cells["EAN"].Value.ToString()));
				cmd.Parameters.AddWithValue("@itm8", r.Cells["ITM8"].Value.ToString());
				foreach (DataRow s in new JalvezoSQLite().FillDataTableSQL(cmd).Rows)
					foreach (DataRow o in dt.Select("id=" + Convert.ToInt32(s[0]).ToString()))
						o[kolumna] = s[1];
			}
			cmd.Dispose();
			// The id column served only to match sales to periods, so it is removed before the
			// table is shown.
			dt.Columns.Remove("id");
			new Common().PokazTabele(this, "Porównanie sprzedaży - " + od.rb[od.result].Text.ToLower(), dt);
		}

		private void toolStripMenuItemGenerujItmNoPrio_Click(object sender, EventArgs e)
		{
			ListaItmNiePriorytetowych("lista_top", "CADENCIER TOP-y");
		}

		private void toolStripMenuItemGenerujItmNoPrioCadDed_Click(object sender, EventArgs e)
		{
			ListaItmNiePriorytetowych("lista_cadencier", "CADENCIER DEDYKOWANE");
		}

		/// <summary>
		/// ITM8 towarów tabeli, które są na liście CADENCIER, a nie są priorytetowe (priorytet różny od 1).
		/// </summary>
		private void ListaItmNiePriorytetowych(string lista, string opis)
		{
			SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM " + lista + " WHERE ean=@ean OR itm8=@itm8", Program.SqlConnTowary);
			List<string> itm = new List<string>();
			foreach (DataGridViewRow r in Wiersze(false))
			{
				if (r.Cells["Priorytet"].Value.ToString() == "1" || itm.Contains(r.Cells["ITM8"].Value.ToString()))
					continue;
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("@ean", r.Cells["EAN"].Value.ToString());
				cmd.Parameters.AddWithValue("@itm8", r.Cells["ITM8"].Value.ToString());
				if (new JalvezoSQLite().GetInt(cmd) > 0)
					itm.Add(r.Cells["ITM8"].Value.ToString());
			}
			cmd.Dispose();
			new Umowy.Okna.Info(string.Join("\r\n", itm.ToArray()), "ITM nie priorytetowe (" + opis + "): " + itm.Count.ToString()).ShowDialog();
		}
		#endregion

		#region Wydruki
		private void toolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
		{
			if (dataGridViewSearchResult.Rows.Count == 0)
				return;
			PrintPreviewDialog podglad = new PrintPreviewDialog();
			// A new document is built for each request, so the preview starts from the first row.
			podglad.Document = WydrukTabeli();
			podglad.ShowDialog();
		}

		private void toolStripMenuItemPrint_Click(object sender, EventArgs e)
		{
			if (dataGridViewSearchResult.Rows.Count == 0)
				return;
			PrintDocument pd = WydrukTabeli();
			try
			{
				printDialog1.Document = pd;
				if (printDialog1.ShowDialog() == DialogResult.OK)
					pd.Print();
			}
			catch (Exception ex)
			{
				// Errors from the print dialog or the printer are shown as a message and not
				// thrown further.
				MessageBox2.Show(ex.Message);
			}
		}

		private PrintDocument WydrukTabeli()
		{
			PrintDocument pd = new PrintDocument();
			pd.DocumentName = Text;
			pd.BeginPrint += (s, e) => wydrukWiersz = 0;
			pd.PrintPage += WydrukTabeli_PrintPage;
			return pd;
		}

		/// <summary>
		/// Widoczne kolumny tabeli (szerokości w proporcji do tabeli) z nagłówkiem na każdej stronie.
		/// </summary>
		private void WydrukTabeli_PrintPage(object sender, PrintPageEventArgs e)
		{
			List<DataGridViewColumn> kolumny = new List<DataGridViewColumn>();
			float razem = 0;
			foreach (DataGridViewColumn c in dataGridViewSearchResult.Columns)
				if (c.Visible)
				{
					kolumny.Add(c);
					razem += c.Width;
				}
			Font font = new Font("Tahoma", 7);
			float h = font.GetHeight(e.Graphics) + 4, y = e.MarginBounds.Top;
			StringFormat sf = new StringFormat();
			sf.Trimming = StringTrimming.EllipsisCharacter;
			sf.FormatFlags = StringFormatFlags.NoWrap;
			for (int w = -1; ; w++)
			{
				// The end-of-rows test comes before the space test, so a new page is requested
				// only while rows remain to be printed.
				if (w >= 0 && wydrukWiersz >= dataGridViewSearchResult.Rows.Count)
					break;
				if (y + h > e.MarginBounds.Bottom)
				{
					// The row that does not fit is not printed, and wydrukWiersz still points to
					// it, so the next page starts with that row.
					e.HasMorePages = true;
					return;
				}
				float x = e.MarginBounds.Left;
				foreach (DataGridViewColumn c in kolumny)
				{
					// If no column is visible, razem is zero; callers only check that there are
					// rows.
					float szer = e.MarginBounds.Width * c.Width / razem;
					RectangleF r = new RectangleF(x, y, szer, h);
					if (w < 0)
						e.Graphics.FillRectangle(Brushes.LightGray, r);
					e.Graphics.DrawRectangle(Pens.Black, x, y, szer, h);
					e.Graphics.DrawString(w < 0 ? c.HeaderText : Convert.ToString(dataGridViewSearchResult.Rows[wydrukWiersz].Cells[c.Index].FormattedValue), font, Brushes.Black, new RectangleF(x + 2, y + 2, szer - 4, h - 2), sf);
					x += szer;
				}
				if (w >= 0)
					wydrukWiersz++;
				y += h;
			}
			e.HasMorePages = false;
		}

		private void toolStripMenuItemPrinterSettings_Click(object sender, EventArgs e)
		{
			new BarcodePrinterSettings().ShowDialog();
		}

		private void toolStripMenuItemCenowki_Click(object sender, EventArgs e)
		{
			DrukujEtykiety(Wiersze(true));
		}

		private void toolStripMenuItemPrzedrukEtykiet_Click(object sender, EventArgs e)
		{
			DrukujEtykiety(Wiersze(true));
		}

		/// <summary>
		/// Naklejka PRZECENA bieżącego towaru z nową ceną.
		/// </summary>
		private void toolStripMenuItemWydrukPrzecena_Click(object sender, EventArgs e)
		{
			if (dataGridViewSearchResult.CurrentRow == null)
				return;
			InputBoxSimple ib = new InputBoxSimple("Nowa cena towaru " + dataGridViewSearchResult.CurrentRow.Cells["Nazwa"].Value.ToString(), "", "Wydruk naklejki PRZECENA", false, true, false, true);
			if (ib.ShowDialog() != DialogResult.OK)
				return;
			// A comma or a dot is replaced by the current culture's decimal separator, so both
			// "4,99" and "4.99" parse as the same price.
			DrukujEtykiety(new List<DataGridViewRow> { dataGridViewSearchResult.CurrentRow }, Convert.ToDecimal(ib.RetValue.Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)));
		}

		/// <summary>
		/// Etykiety wierszy (cenówki, przedruk, naklejka PRZECENA z nową ceną) na drukarce etykiet.
		/// </summary>
		private void DrukujEtykiety(List<DataGridViewRow> wiersze, decimal nowaCena = -1)
		{
			// A new price of -1, the default, keeps each product's own sales price; each row is
			// first turned into a full product through Towar.
			DrukujEtykiety(wiersze.ConvertAll(Towar), nowaCena);
		}

		/// <summary>
		/// Etykiety towarów (w promocji promocyjne) na drukarce etykiet (Common.DrukujEtykiety, drukarka i rozmiar
		/// z BarcodePrinterSettings); także dla okna REAPPRO.
		/// </summary>
		internal static void DrukujEtykiety(List<ClassItemZamawiacz> towary, decimal nowaCena = -1)
		{
			List<structDaneEtykietyDoWydruku> etykiety = new List<structDaneEtykietyDoWydruku>();
			foreach (ClassItemZamawiacz towar in towary)
			{
				structDaneEtykietyDoWydruku d = new structDaneEtykietyDoWydruku();
				d.printitem = towar;
				d.ipromo = ClassSearch.CheckPromo(d.printitem.EAN, d.printitem.ITM8);
				d.rodzaj = d.ipromo.IsPromo ? enumRodzajEtykiety.Promocyjna : enumRodzajEtykiety.Standardowa;
				if (nowaCena >= 0)
					d.printitem.CenaSprzedazy = nowaCena;
				etykiety.Add(d);
			}
			// The count message is shown only when Common.DrukujEtykiety returns a non-empty
			// string.
			if (new Common().DrukujEtykiety(etykiety) != "")
				MessageBox2.Show("Wysłano do drukarki etykiet: " + etykiety.Count);
		}
		#endregion
	}
}
