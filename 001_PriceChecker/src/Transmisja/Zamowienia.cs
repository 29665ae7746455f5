/*
 * Runs a tabbed window over locally stored documents: orders, promotional orders, inventories,
 * fuel-station documents and retail sales, kept in SQLite tables reached through
 * Program.SqlConnZamowienia. Wypelnij fills each grid from a query whose hidden first column,
 * idDok, is what the delete, open, rename and export handlers read back from the rows.
 * OdswiezPoZmianie refills the affected group of grids and keeps the user's sort. Transfer
 * handlers move files to and from a handheld collector through PobierzZKolektora and
 * WyslijDoKolektora, then copy in only the documents that are not yet present. Import handlers
 * turn Excel sheets, XML files or a downloaded sample database into new documents. Export handlers
 * send documents out through Common and, on success, call SetFlaga(32) and update the grid's
 * Wysłane cell.
 */
using ExcelDataReader;
using Ionic.Zip;
using Jalvezo;
using PriceChecker;
using PriceChecker.Okna;
using PriceChecker.Okna.EksportImport;
using PriceChecker.Okna.Pomocnicze;
using PriceChecker.UserControls;
using PriceChecker.klasy;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Umowy.Okna;

namespace Transmisja
{
	public partial class Zamowienia : Form
	{
		/// <summary>
		/// Sends every selected document of the current tab through the matching Common export and
		/// marks it as sent. The tab index picks the grid: 1 standard, 2 promotional, 0 all orders,
		/// 4 fuel station. Index 3 returns without doing anything. Cells[0] is the hidden idDok
		/// column that Wypelnij puts first.
		/// </summary>
		private void buttonEksportToMercalysAsZamowienie_Click(object sender, EventArgs e)
		{
			TabControl tabControl = this.tabControl1;
			ClassDokument Dok = new ClassDokument();
			if (tabControl.SelectedIndex == 1)
			{
				for (int i = 0; i < this.dataGridViewStandardowe.SelectedRows.Count; i++)
				{
					try
					{
						Dok = new ClassDokument();
						Dok.Wczytaj(Convert.ToInt32(this.dataGridViewStandardowe.SelectedRows[i].Cells[0].Value), null);
						// An empty string from the export counts as success. Only then is the flag
						// set and the grid row updated, so a failed export leaves the document
						// unmarked.
						if (new Common().EksportMercalysZamowienie(Dok.WszystkiePozycje2(), true) == "")
						{
							Dok.SetFlaga(32);
							// The row is found in the bound DataTable by idDok, and the Wysłane
							// cell is changed in place instead of requerying. If no row matches,
							// [0] throws and the catch skips quietly to the next selected
							// document.
							DataRow wiersz = ((DataTable)this.dataGridViewStandardowe.DataSource).Select("idDok=" + Dok.IdDok.ToString(), "")[0];
							// Keeps any existing K: an empty cell becomes M, K becomes KM, and M
							// or KM stay as they are.
							if (wiersz["Wysłane"].ToString() == "")
							{
								wiersz["Wysłane"] = "M";
							}
							if (wiersz["Wysłane"].ToString() == "K")
							{
								wiersz["Wysłane"] = "KM";
							}
						}
						continue;
					}
					catch
					{
						continue;
					}
				}
				return;
			}
			if (tabControl.SelectedIndex == 2)
			{
				for (int j = 0; j < this.dataGridViewPromocyjne.SelectedRows.Count; j++)
				{
					try
					{
						Dok = new ClassDokument();
						Dok.Wczytaj(Convert.ToInt32(this.dataGridViewPromocyjne.SelectedRows[j].Cells[0].Value), null);
						if (new Common().EksportMercalysZamowienie(Dok.WszystkiePozycje2(), true) == "")
						{
							Dok.SetFlaga(32);
							DataRow wiersz = ((DataTable)this.dataGridViewPromocyjne.DataSource).Select("idDok=" + Dok.IdDok.ToString(), "")[0];
							if (wiersz["Wysłane"].ToString() == "")
							{
								wiersz["Wysłane"] = "M";
							}
							if (wiersz["Wysłane"].ToString() == "K")
							{
								wiersz["Wysłane"] = "KM";
							}
						}
						continue;
					}
					catch
					{
						continue;
					}
				}
				return;
			}
			// Index 0 is the tab listing every order, whatever its type.
			if (tabControl.SelectedIndex == 0)
			{
				for (int k = 0; k < this.dataGridViewWszystkie.SelectedRows.Count; k++)
				{
					try
					{
						Dok = new ClassDokument();
						Dok.Wczytaj(Convert.ToInt32(this.dataGridViewWszystkie.SelectedRows[k].Cells[0].Value), null);
						if (new Common().EksportMercalysZamowienie(Dok.WszystkiePozycje2(), true) == "")
						{
							Dok.SetFlaga(32);
							DataRow wiersz = ((DataTable)this.dataGridViewWszystkie.DataSource).Select("idDok=" + Dok.IdDok.ToString(), "")[0];
							if (wiersz["Wysłane"].ToString() == "")
							{
								wiersz["Wysłane"] = "M";
							}
							if (wiersz["Wysłane"].ToString() == "K")
							{
								wiersz["Wysłane"] = "KM";
							}
						}
						continue;
					}
					catch
					{
						continue;
					}
				}
				return;
			}
			// Only index 4 goes on to the protocol export below. The inventory tab has its own
			// button, which tabControl1_SelectedIndexChanged shows there.
			if (tabControl.SelectedIndex != 4)
			{
				return;
			}
			if (this.dataGridViewStacjaPaliw.RowCount == 0)
			{
				return;
			}
			// The protocol kind is asked for once and applies to every selected fuel-station
			// document. Cancelling the dialog sends nothing.
			RodzajProtokolu rodzajProtokolu = new RodzajProtokolu();
			if (rodzajProtokolu.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string result = rodzajProtokolu.result;
			for (int l = 0; l < this.dataGridViewStacjaPaliw.SelectedRows.Count; l++)
			{
				ClassDokumentSp classDokumentSp = new ClassDokumentSp();
				classDokumentSp.Wczytaj(Convert.ToInt32(this.dataGridViewStacjaPaliw.SelectedRows[l].Cells[0].Value), null);
				try
				{
					DataTable pozycje = classDokumentSp.WszystkiePozycje2();
					// Positions pass through ZbijEanIlosc, keyed on the ean and ilosc columns,
					// before the export. Unlike the other tabs, an exception here is shown to the
					// user, and the loop then moves on to the next selected row.
					DataTable pozycjeZbite = new Common().ZbijEanIlosc(pozycje, "ean", "ilosc");
					if (new Common().EksportMercalysStraty(pozycjeZbite, true, result) == "")
					{
						classDokumentSp.SetFlaga(32);
						DataRow wiersz = ((DataTable)this.dataGridViewStacjaPaliw.DataSource).Select("idDok=" + classDokumentSp.IdDok.ToString(), "")[0];
						if (wiersz["Wysłane"].ToString() == "")
						{
							wiersz["Wysłane"] = "M";
						}
						if (wiersz["Wysłane"].ToString() == "K")
						{
							wiersz["Wysłane"] = "KM";
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox2.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Exports the selected inventories, and only while the inventory tab (index 3) is active.
		/// Each document can raise three prompts. On the short-EAN warning, No stops the whole run.
		/// On the repeat-send warning, No skips only that document. Cancelling the format choice
		/// stops the run.
		/// </summary>
		private void buttonEksportToMercalysAsInventaire_Click(object sender, EventArgs e)
		{
			TabControl tabControl = this.tabControl1;
			ClassDokumentInw classDokumentInw = new ClassDokumentInw();
			if (tabControl.SelectedIndex == 3)
			{
				for (int i = 0; i < this.dataGridViewInwentura.SelectedRows.Count; i++)
				{
					try
					{
						classDokumentInw = new ClassDokumentInw();
						classDokumentInw.Wczytaj(Convert.ToInt32(this.dataGridViewInwentura.SelectedRows[i].Cells[0].Value), null);
						if (!classDokumentInw.WszystkieEanyPoprawne() && MessageBox2.Show("Inwentaryzacja " + classDokumentInw.Opis + " zawiera pozycje z EAN krótszym niż 4 znaki.\nPozycje te mogą być niepoprawne.\n\nNaciśnij TAK żeby kontynuować wysyłanie.\nNaciśnij NIE żeby przerwać wysyłanie, usuń z inwentaryzacji błędne pozycje i spróbuj wysłać ponownie.\n\nCzy kontynuować wysyłanie do Mercalysa?", "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, false, "", null) != DialogResult.Yes)
						{
							break;
						}
						// Tests the same bit that Wypelnij shows as M. For example, a flag of 40
						// (8 + 32) counts as already sent.
						if ((classDokumentInw.Flaga & 32) == 32 && MessageBox2.Show("Inwentaryzacja " + classDokumentInw.Opis + " była już wysłana do Mercalysa.\nCzy na pewno chcesz przesłać ją ponownie?", "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, false, "", null) != DialogResult.Yes)
						{
							continue;
						}
						OptionDialog optionDialog = new OptionDialog(new string[]
						{
							"Bez sumowania ilości tych samych towarów",
							"Sumuj ilości tych samych towarów"
						}, "Wybór formatu", "Wybierz w jaki sposób wyeksportować pozycje inwentaryzacji");
						// When the inventory has negative quantities, the first option is disabled
						// and the second is selected, so only the summing export can be chosen.
						if (classDokumentInw.ZawieraUjemnePozycje())
						{
							optionDialog.rb[0].Checked = true;
							optionDialog.rb[0].Enabled = false;
							optionDialog.rb[1].Checked = true;
						}
						if (optionDialog.ShowDialog() != DialogResult.OK)
						{
							break;
						}
						// Result 0 sends each position as stored, and result 1 sends
						// WszystkiePozycjeZgrupowane instead. Because result holds a single value,
						// at most one of these two exports runs.
						if (optionDialog.result == 0 && new Common().EksportMercalysInwentaryzacja(classDokumentInw.WszystkiePozycje2(), true) == "")
						{
							classDokumentInw.SetFlaga(32);
							DataRow wiersz = ((DataTable)this.dataGridViewInwentura.DataSource).Select("idDok=" + classDokumentInw.IdDok.ToString(), "")[0];
							if (wiersz["Wysłane"].ToString() == "")
							{
								wiersz["Wysłane"] = "M";
							}
							if (wiersz["Wysłane"].ToString() == "K")
							{
								wiersz["Wysłane"] = "KM";
							}
						}
						if (optionDialog.result == 1 && new Common().EksportMercalysInwentaryzacja(classDokumentInw.WszystkiePozycjeZgrupowane(), true) == "")
						{
							classDokumentInw.SetFlaga(32);
							DataRow wiersz = ((DataTable)this.dataGridViewInwentura.DataSource).Select("idDok=" + classDokumentInw.IdDok.ToString(), "")[0];
							if (wiersz["Wysłane"].ToString() == "")
							{
								wiersz["Wysłane"] = "M";
							}
							if (wiersz["Wysłane"].ToString() == "K")
							{
								wiersz["Wysłane"] = "KM";
							}
						}
						continue;
					}
					catch
					{
						continue;
					}
				}
			}
		}

		/// <summary>
		/// Repeats the index-4 branch of the export button, reached from the context menu.
		/// contextMenuStrip1_Opening shows this item only on the fuel-station tab.
		/// </summary>
		private void toolStripMenuItemEksportStraty_Click(object sender, EventArgs e)
		{
			if (this.dataGridViewStacjaPaliw.RowCount == 0)
			{
				return;
			}
			RodzajProtokolu rodzajProtokolu = new RodzajProtokolu();
			if (rodzajProtokolu.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string result = rodzajProtokolu.result;
			for (int i = 0; i < this.dataGridViewStacjaPaliw.SelectedRows.Count; i++)
			{
				ClassDokumentSp classDokumentSp = new ClassDokumentSp();
				classDokumentSp.Wczytaj(Convert.ToInt32(this.dataGridViewStacjaPaliw.SelectedRows[i].Cells[0].Value), null);
				try
				{
					DataTable pozycje = classDokumentSp.WszystkiePozycje2();
					DataTable pozycjeZbite = new Common().ZbijEanIlosc(pozycje, "ean", "ilosc");
					if (new Common().EksportMercalysStraty(pozycjeZbite, true, result) == "")
					{
						classDokumentSp.SetFlaga(32);
						DataRow wiersz = ((DataTable)this.dataGridViewStacjaPaliw.DataSource).Select("idDok=" + classDokumentSp.IdDok.ToString(), "")[0];
						if (wiersz["Wysłane"].ToString() == "")
						{
							wiersz["Wysłane"] = "M";
						}
						if (wiersz["Wysłane"].ToString() == "K")
						{
							wiersz["Wysłane"] = "KM";
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox2.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Sets a tooltip on each cell of the Wysłane column as it is formatted. The null check
		/// covers the grid before a DataSource with that column is bound.
		/// </summary>
		private void dataGridViewStandardowe_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (this.dataGridViewStandardowe.Columns["wysłane"] != null && e.ColumnIndex == this.dataGridViewStandardowe.Columns["wysłane"].Index)
			{
				this.dataGridViewStandardowe.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = "K-pobrane z kolektora\nM-wysłane do Mercalysa";
			}
		}

		private void dataGridViewWszystkie_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (this.dataGridViewWszystkie.Columns["wysłane"] != null && e.ColumnIndex == this.dataGridViewWszystkie.Columns["wysłane"].Index)
			{
				this.dataGridViewWszystkie.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = "K-pobrane z kolektora\nM-wysłane do Mercalysa";
			}
		}

		private void dataGridViewPromocyjne_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (this.dataGridViewPromocyjne.Columns["wysłane"] != null && e.ColumnIndex == this.dataGridViewPromocyjne.Columns["wysłane"].Index)
			{
				// On this grid the tooltip describes K as sent to the collector, while the other
				// grids describe it as taken from the collector.
				this.dataGridViewPromocyjne.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = "K-wysłane do kolektora\nM-wysłane do Mercalysa";
			}
		}

		private void dataGridViewStacjaPaliw_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (this.dataGridViewStacjaPaliw.Columns["wysłane"] != null && e.ColumnIndex == this.dataGridViewStacjaPaliw.Columns["wysłane"].Index)
			{
				this.dataGridViewStacjaPaliw.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = "K-pobrane z kolektora\nM-wysłane do Mercalysa";
			}
		}

		/// <summary>
		/// Turns a two-column Excel sheet of EAN and quantity into an inventory. After confirmation
		/// it sends the inventory through Common's inventory export, without creating a local
		/// document.
		/// </summary>
		private void toolStripMenuItemKonwertujXlsNaInwenture_Click(object sender, EventArgs e)
		{
			string plikExcel = "";
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "Plik EXCEL|*.xls;*.xlsx";
			openFileDialog.FilterIndex = 1;
			try
			{
				// Opens the dialog in the folder of the last chosen file. If the stored path's
				// parent cannot be resolved, the empty catch ignores it.
				if (Parametry.LastInweturaExcel != "")
				{
					openFileDialog.InitialDirectory = Directory.GetParent(Parametry.LastInweturaExcel).ToString();
				}
			}
			catch
			{
			}
			if (openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileName != "")
			{
				plikExcel = openFileDialog.FileName;
			}
			if (plikExcel == "")
			{
				return;
			}
			// The path is saved only when it changed, so reopening the same file does not rewrite
			// the parameters.
			if (plikExcel != Parametry.LastInweturaExcel)
			{
				Parametry.LastInweturaExcel = plikExcel;
				Parametry.SaveParameters();
			}
			Cursor.Current = Cursors.WaitCursor;
			FileStream fileStream = null;
			DataTable arkusz = new DataTable();
			try
			{
				new FileInfo(plikExcel);
				fileStream = File.Open(plikExcel, FileMode.Open, FileAccess.Read);
				// Only the first sheet is read. If opening or reading throws, arkusz keeps the
				// empty table created above, and the row-count check below reports that there is
				// no data.
				IExcelDataReader excelDataReader = ExcelReaderFactory.CreateReader(fileStream, new ExcelReaderConfiguration());
				arkusz = excelDataReader.AsDataSet(new ExcelDataSetConfiguration()).Tables[0];
				excelDataReader.Close();
				fileStream.Close();
			}
			catch
			{
				try
				{
					if (fileStream != null)
					{
						fileStream.Close();
					}
				}
				catch
				{
				}
			}
			if (arkusz == null)
			{
				return;
			}
			if (arkusz.Rows.Count == 0)
			{
				MessageBox2.Show("Plik EXCEL nie zawiera danych", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, false, "", null);
				return;
			}
			// Exactly two columns are required because the header search below looks only at cells
			// 0 and 1.
			if (arkusz.Columns.Count != 2)
			{
				MessageBox2.Show("Nieprawidłowa liczba kolumn w pliku EXCEL ", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, false, "", null);
				return;
			}
			int kolumnaEan = -1;
			int kolumnaIlosc = -1;
			// Scans rows from the top, lower-cased, until both headers are found, possibly in
			// different rows. Within one row, a match in column 1 overrides column 0. For example,
			// cells "EAN" and "EAN ilość" give kolumnaEan 1 and kolumnaIlosc 1.
			using (IEnumerator<DataRow> enumerator = arkusz.Rows.Cast<DataRow>().GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					DataRow wiersz = enumerator.Current;
					if (wiersz[0].ToString().ToLower().Contains("ean"))
					{
						kolumnaEan = 0;
					}
					if (wiersz[1].ToString().ToLower().Contains("ean"))
					{
						kolumnaEan = 1;
					}
					if (wiersz[0].ToString().ToLower().Contains("ilość"))
					{
						kolumnaIlosc = 0;
					}
					if (wiersz[1].ToString().ToLower().Contains("ilość"))
					{
						kolumnaIlosc = 1;
					}
					if (kolumnaEan > -1 && kolumnaIlosc > -1)
					{
						break;
					}
				}
			}
			if (kolumnaEan <= -1 || kolumnaIlosc <= -1)
			{
				MessageBox2.Show("Nie znaleziono w pliku EXCEL kolumn zawierających EAN i ilość", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, false, "", null);
				return;
			}
			DataTable pozycjeInwentury = new DataTable();
			pozycjeInwentury.Columns.Add("ean", typeof(string));
			pozycjeInwentury.Columns.Add("ilosc", typeof(decimal));
			int bledneWiersze = 0;
			decimal sumaIlosci = 0m;
			foreach (DataRow wiersz in arkusz.Rows.Cast<DataRow>())
			{
				try
				{
					// A row is kept only if its EAN converts to a 64-bit integer and its quantity
					// to a decimal, for example 5901234123457 and 3. The header row, an EAN
					// containing letters, and an EAN too large for Int64 all fail here.
					Convert.ToInt64(wiersz[kolumnaEan]);
					DataRow pozycja = pozycjeInwentury.NewRow();
					pozycja["ilosc"] = Convert.ToDecimal(wiersz[kolumnaIlosc]);
					pozycja["ean"] = wiersz[kolumnaEan].ToString();
					sumaIlosci += Convert.ToDecimal(wiersz[kolumnaIlosc]);
					pozycjeInwentury.Rows.Add(pozycja);
				}
				catch
				{
					// A failed row with a non-empty EAN cell counts as bad. A row with an empty
					// EAN cell is dropped without being counted.
					if (wiersz[kolumnaEan].ToString() != "")
					{
						bledneWiersze++;
					}
					else
					{
						try
						{
							Convert.ToDecimal(wiersz[kolumnaIlosc]);
						}
						catch
						{
						}
					}
				}
			}
			// More than one bad row aborts the import. One is tolerated because the header cell
			// found above contains "ean" text and so is always counted. For example, the header
			// plus one malformed EAN gives 2, and the import stops.
			if (bledneWiersze > 1)
			{
				MessageBox2.Show("Nie udało się odczytać wszystkich wierszy z pliku EXCEL", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, false, "", null);
				return;
			}
			try
			{
				Convert.ToDecimal(pozycjeInwentury.Compute("SUM(ilosc)", ""));
			}
			catch
			{
			}
			string komunikat = string.Concat(new string[]
			{
				"Odczytany plik EXCEL zawiera:\r\n",
				"Pozycje:",
				pozycjeInwentury.Rows.Count.ToString(),
				"\r\n"
			});
			// The total line is left out when the quantities sum to zero, for example 5 and -5.
			if (sumaIlosci != 0m)
			{
				komunikat = komunikat + "Łączna ilość:" + sumaIlosci.ToString() + "\r\n";
			}
			komunikat += "\r\n";
			komunikat += "Czy wysłać te dane do Mercalysa jako inwentaryzację?";
			if (MessageBox2.Show(komunikat, "Komunikat", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false, "", null) != DialogResult.Yes)
			{
				return;
			}
			// The export's return value and any exception are discarded, so no message follows the
			// confirmation.
			try
			{
				new Common().EksportMercalysInwentaryzacja(pozycjeInwentury, true);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Loads sample history. It downloads and unpacks an archive next to the program, then
		/// copies into the local tables the sample documents older than the oldest local
		/// promotional order. If no database is left after the download, the user may pick one.
		/// Wait cursors are set on the form and its grids first, and Refresh plus DoEvents let them
		/// appear before the blocking work.
		/// </summary>
		private void toolStripMenuItemImportHistorii_Click(object sender, EventArgs e)
		{
			this.UseWaitCursor = true;
			this.dataGridViewWszystkie.UseWaitCursor = true;
			this.dataGridViewStandardowe.UseWaitCursor = true;
			this.dataGridViewStacjaPaliw.UseWaitCursor = true;
			this.dataGridViewPromocyjne.UseWaitCursor = true;
			this.dataGridViewInwentura.UseWaitCursor = true;
			this.dataGridViewDetaliczne.UseWaitCursor = true;
			base.Refresh();
			Application.DoEvents();
			Thread.Sleep(500);
			// The old archive and database are deleted first, so the File.Exists checks below see
			// only files from this run. A file that cannot be deleted simply stays.
			if (File.Exists(Program.StartupPath + "\\history_sample.zip"))
			{
				try
				{
					File.Delete(Program.StartupPath + "\\history_sample.zip");
				}
				catch
				{
				}
			}
			if (File.Exists(Program.StartupPath + "\\history_sample.db"))
			{
				try
				{
					File.Delete(Program.StartupPath + "\\history_sample.db");
				}
				catch
				{
				}
			}
			WebClient webClient = new WebClient();
			NetworkCredential credentials = new NetworkCredential("<USERNAME>", "<PASSWORD>");
			webClient.Credentials = credentials;
			ucPanel ucPanel = new ucPanel();
			ucPanel.UseWaitCursor = true;
			this.Controls.Add(ucPanel);
			ucPanel.BringToFront();
			int x = (base.Width - ucPanel.Width) / 2;
			int y = (base.Height - ucPanel.Height) / 2;
			ucPanel.Visible = true;
			ucPanel.Show();
			ucPanel.Location = new Point(x, y);
			ucPanel.Refresh();
			ucPanel.labelInfo.Text = "Trwa pobieranie danych przykładowych....";
			Application.DoEvents();
			Thread.Sleep(500);
			try
			{
				// A failed download is ignored. The archive check below then decides whether
				// extraction happens.
				webClient.DownloadFile(Parametry.DownloadsWWW + "/pricechecker/history_sample.zip", Program.StartupPath + "\\history_sample.zip");
			}
			catch (Exception)
			{
			}
			try
			{
				if (File.Exists(Program.StartupPath + "\\history_sample.zip"))
				{
					Ionic.Zip.ZipFile zipFile = Ionic.Zip.ZipFile.Read(Program.StartupPath + "\\history_sample.zip");
					foreach (ZipEntry zipEntry in zipFile)
					{
						// Each entry is extracted only when SciezkaWKatalogu confirms that its
						// resolved path stays inside the program folder.
						if (this.SciezkaWKatalogu(Program.StartupPath, zipEntry.FileName))
						{
							zipEntry.Extract(Program.StartupPath);
						}
					}
					zipFile.Dispose();
				}
			}
			catch
			{
			}
			this.Controls.Remove(ucPanel);
			ucPanel.Dispose();
			this.UseWaitCursor = false;
			this.dataGridViewWszystkie.UseWaitCursor = false;
			this.dataGridViewStandardowe.UseWaitCursor = false;
			this.dataGridViewStacjaPaliw.UseWaitCursor = false;
			this.dataGridViewPromocyjne.UseWaitCursor = false;
			this.dataGridViewInwentura.UseWaitCursor = false;
			this.dataGridViewDetaliczne.UseWaitCursor = false;
			base.Refresh();
			Application.DoEvents();
			// The cut-off starts at today. The query then replaces it with the data_start of the
			// earliest typ=1 document, the first row of the ascending sort.
			DateTime najstarszy = DateTime.Today;
			try
			{
				najstarszy = new JalvezoSQLite().GetDateTime("SELECT data_start from dokumenty WHERE typ=1 ORDER BY data_start ASC", Program.SqlConnZamowienia);
			}
			catch
			{
			}
			// A result of 0001-01-01, which is DateTime.MinValue, also falls back to today.
			if (najstarszy.ToString("yyyy-MM-dd") == "0001-01-01")
			{
				najstarszy = DateTime.Today;
			}
			// If the downloaded database is missing, the user chooses a file. Cancelling ends the
			// handler, and by then the wait cursors have already been cleared.
			string plikBazy = Program.StartupPath + "\\history_sample.db";
			if (!File.Exists(plikBazy))
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = "Plik SQL Lite|*.db|Dowolny plik (*.*)|*.*";
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					plikBazy = openFileDialog.FileName;
				}
				else
				{
					return;
				}
			}
			if (plikBazy == "")
			{
				return;
			}
			// If the database fails to open, the error is shown and nothing is imported.
			SQLiteConnection bazaPrzykladowa = new SQLiteConnection("Data Source=\"" + plikBazy + "\";");
			try
			{
				bazaPrzykladowa.Open();
			}
			catch (Exception ex)
			{
				MessageBox2.Show(ex.Message);
				return;
			}
			int numer = 1;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				this.labelProgress.Visible = true;
				// Only documents with data_start strictly before the cut-off qualify. A document
				// at exactly the cut-off time is left out.
				SQLiteCommand sqliteCommand = new SQLiteCommand("select IdDok FROM dokumenty WHERE data_start<@najstarsze", bazaPrzykladowa);
				sqliteCommand.Parameters.AddWithValue("@najstarsze", najstarszy);
				List<int> idDokumentow = new JalvezoSQLite().FillListOfInt32(sqliteCommand, 0, true);
				if (idDokumentow.Count == 0)
				{
					MessageBox2.Show("Nie znaleziono dokumentów do importu");
					bazaPrzykladowa.Close();
					bazaPrzykladowa.Dispose();
					return;
				}
				if (MessageBox2.Show("Dokumenty do importu: " + idDokumentow.Count.ToString() + "\r\nCzy rozpocząć import dokumentów?", "Import dokumentów", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false, "", null) != DialogResult.Yes)
				{
					bazaPrzykladowa.Close();
					bazaPrzykladowa.Dispose();
					return;
				}
				// One command on the local connection is reused for BEGIN, every INSERT and
				// COMMIT. Its parameters are cleared for each row.
				SQLiteCommand polecenie = new SQLiteCommand("", Program.SqlConnZamowienia);
				Cursor.Current = Cursors.WaitCursor;
				string bledy = "";
				this.dataGridViewWszystkie.SuspendLayout();
				foreach (int idDok in idDokumentow)
				{
					this.labelProgress.Text = "Przetwarzanie " + numer.ToString() + "/" + idDokumentow.Count.ToString();
					this.labelProgress.Refresh();
					Application.DoEvents();
					numer++;
					ClassDokument dokumentZrodlowy = new ClassDokument();
					ClassDokument dokument = new ClassDokument();
					dokumentZrodlowy.Wczytaj(idDok, bazaPrzykladowa);
					// Documents with no positions in the sample database are skipped completely,
					// so no empty header is created for them. The progress counter still advances.
					if (new JalvezoSQLite().GetInt("SELECT COUNT(*) FROM pozycje WHERE IdDok=" + dokumentZrodlowy.IdDok.ToString(), bazaPrzykladowa) != 0)
					{
						dokument = new Common().UtworzDokumnt(dokumentZrodlowy.DataUtworzenia, dokumentZrodlowy.DataRealizacji, (enumTypZamowienia)dokumentZrodlowy.Typ, dokumentZrodlowy.Opis, dokumentZrodlowy.Flaga, "");
						// The new header copies the source's creation date, due date, type,
						// description and flag, and then SetFlaga(0) is called on it.
						dokument.SetFlaga(0);
						DataTable pozycje = dokumentZrodlowy.WszystkiePozycje(bazaPrzykladowa, -1, -1);
						// All positions of one document are inserted between a single BEGIN and
						// COMMIT on the local connection.
						polecenie.CommandText = "BEGIN";
						polecenie.ExecuteNonQuery();
						polecenie.CommandText = "INSERT INTO pozycje(IdDok,ean,nazwa,ilosc,ilecoli,ilewcoli,minilosc,itmdostawy,cn,cb,dvl,infod) VALUES (@IdDok,@ean,@nazwa,@ilosc,@ilecoli,@ilewcoli,@minilosc,@itmdostawy,@cn,@cb,@dvl,@infod)";
						Cursor.Current = Cursors.WaitCursor;
						for (int i = 0; i < pozycje.Rows.Count; i++)
						{
							ClassItem towar = new ClassItem();
							try
							{
								towar.EAN = pozycje.Rows[i]["ean"].ToString();
								towar.Nazwa = pozycje.Rows[i]["nazwa"].ToString();
								towar.ITM8 = pozycje.Rows[i]["itmdostawy"].ToString();
								decimal cn = 0m;
								decimal cb = 0m;
								int dvl = 0;
								// Unreadable dvl, cb or cn values fall back to 0 instead of
								// dropping the row. A bad ilecoli or ilewcoli still throws, which
								// skips the row.
								try
								{
									dvl = Convert.ToInt32(pozycje.Rows[i]["dvl"]);
								}
								catch
								{
								}
								try
								{
									cb = Convert.ToDecimal(pozycje.Rows[i]["cb"]);
								}
								catch
								{
								}
								try
								{
									cn = Convert.ToDecimal(pozycje.Rows[i]["cn"]);
								}
								catch
								{
								}
								towar.infod = pozycje.Rows[i]["infod"].ToString();
								polecenie.Parameters.Clear();
								polecenie.Parameters.AddWithValue("@IdDok", dokument.IdDok);
								polecenie.Parameters.AddWithValue("@ean", towar.EAN);
								polecenie.Parameters.AddWithValue("@nazwa", towar.Nazwa);
								polecenie.Parameters.AddWithValue("@ilecoli", Convert.ToInt32(pozycje.Rows[i]["ilecoli"]));
								polecenie.Parameters.AddWithValue("@ilewcoli", Convert.ToInt32(pozycje.Rows[i]["ilewcoli"]));
								// The quantity is rebuilt as cartons times units per carton; for
								// example, ilecoli 3 and ilewcoli 12 store ilosc 36. The source's
								// own ilosc column is not read, and minilosc is always 1.
								polecenie.Parameters.AddWithValue("@ilosc", Convert.ToInt32(pozycje.Rows[i]["ilecoli"]) * Convert.ToInt32(pozycje.Rows[i]["ilewcoli"]));
								polecenie.Parameters.AddWithValue("@minilosc", 1);
								polecenie.Parameters.AddWithValue("@itmdostawy", pozycje.Rows[i]["itmdostawy"].ToString());
								polecenie.Parameters.AddWithValue("@cn", cn);
								polecenie.Parameters.AddWithValue("@cb", cb);
								polecenie.Parameters.AddWithValue("@dvl", dvl);
								polecenie.Parameters.AddWithValue("@infod", towar.infod);
								polecenie.ExecuteNonQuery();
							}
							catch
							{
								// Each failing row appends its document's date and description, so
								// a document with three bad rows appears three times in the final
								// message.
								bledy = bledy + dokumentZrodlowy.DataUtworzenia.ToString() + " " + dokumentZrodlowy.Opis + "\r\n";
							}
						}
						try
						{
							// COMMIT runs even when some rows failed, so the rows that succeeded
							// are kept.
							polecenie.CommandText = "COMMIT";
							polecenie.ExecuteNonQuery();
						}
						catch
						{
						}
					}
				}
				this.dataGridViewWszystkie.ResumeLayout();
				if (bledy != "")
				{
					MessageBox2.Show("W czasie importu wystapiły błędne pozycje w dokumentach:\r\n" + bledy);
				}
				polecenie.Dispose();
				Cursor.Current = Cursors.Default;
				bazaPrzykladowa.Close();
				bazaPrzykladowa.Dispose();
			}
			catch (Exception ex)
			{
				Cursor.Current = Cursors.Default;
				MessageBox2.Show(ex.Message);
			}
			// Reached after the loop finishes or after a caught exception. The progress label is
			// hidden and every grid is refilled. The early returns above skip this step.
			this.labelProgress.Visible = false;
			this.WypelnijZamowienia("all");
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Returns true only when nazwa, combined with katalog and resolved to a full path, still
		/// starts with katalog plus a trailing separator. For example, with base C:\App\, data\x.db
		/// resolves to C:\App\data\x.db (true) and ..\x.db to C:\x.db (false). An absolute nazwa
		/// replaces the base in Path.Combine and fails the prefix test. Any exception from path
		/// resolution gives false.
		/// </summary>
		private bool SciezkaWKatalogu(string katalog, string nazwa)
		{
			try
			{
				// The separator is trimmed and then re-added once, so a sibling such as
				// C:\AppOther cannot match base C:\App by prefix alone. The comparison ignores
				// case.
				string baza = Path.GetFullPath(katalog).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
				string pelna = Path.GetFullPath(Path.Combine(baza, nazwa));
				return pelna.StartsWith(baza, StringComparison.OrdinalIgnoreCase);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Checks only the first selected inventory. If nothing is selected, SelectedRows[0] throws
		/// and the empty catch makes the click do nothing.
		/// </summary>
		private void toolStripMenuItemChekInw_Click(object sender, EventArgs e)
		{
			try
			{
				ClassDokumentInw classDokumentInw = new ClassDokumentInw();
				classDokumentInw.Wczytaj(Convert.ToInt32(this.dataGridViewInwentura.SelectedRows[0].Cells[0].Value), null);
				if (!classDokumentInw.WszystkieEanyPoprawne())
				{
					MessageBox2.Show("Inwentaryzacja " + classDokumentInw.Opis + " zawiera pozycje z kodem EAN krótszym niż 4 znaki.\nPozycje te mogą być niepoprawne.\nUsuń z inwentaryzacji błędne pozycje i spróbuj ponownie lub zignoruj ten komunikat jeśli wszystkie pozycje są poprawne.", "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, false, "", null);
					// After the warning, the report listing the doubtful positions opens in an
					// Info window with a Courier font.
					new Info(classDokumentInw.WszystkieEanyPoprawneRaport(), "Niepoprawne pozycje")
					{
						textBox1 = 
						{
							Font = new Font("Courier", 8f)
						}
					}.ShowDialog();
				}
				else
				{
					MessageBox2.Show("Inwentaryzacja " + classDokumentInw.Opis + " zawiera poprawne pozycje.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false, "", null);
				}
			}
			catch
			{
			}
		}
		#region START
		public Zamowienia()
		{
			this.InitializeComponent();
			new Common().UstawSkin(this, Parametry.UseSkin);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Zakładka Zamawiacz należy do osobnego modułu, a Stacja paliw jest tylko przy włączonej stacji paliw; dalszy kod
		/// liczy indeksy zakładek bez nich (3 - Inwentura, 4 - Stacja paliw lub Detaliczne). Przeterminowane zamówienia są
		/// usuwane albo tylko liczone według ustawień.
		/// </summary>
		private void Zamowienia_Load(object sender, EventArgs e)
		{
			// The tab pages after a removed page move down in index, which is why the handlers'
			// numeric indices skip these pages. Checks that compare against tabPageN objects are
			// not affected.
			this.tabControl1.TabPages.Remove(this.tabPage3);
			if (!Program.StacjaPaliw)
			{
				this.tabControl1.TabPages.Remove(this.tabPage6);
			}
			this.labelProgress.Visible = false;
			this.labelPrzeterminowane.Text = "";
			// A retention of 0 or less turns the check off. Otherwise the expired documents are
			// either deleted one by one or only counted for the label, depending on
			// UsuwacPrzeterminowane.
			if (Parametry.PrzechowujDokumentyDni > 0)
			{
				List<int> lista = new Common().IlePrzeterminowanychDokumentow(Parametry.PrzechowujDokumentyDni, Program.SqlConnZamowienia);
				if (lista.Count > 0 && Parametry.UsuwacPrzeterminowane)
				{
					foreach (int id in lista)
					{
						new Common().UsunDokument(id);
					}
					this.labelPrzeterminowane.Text = "Usunięto przeterminowane zamówienia: " + lista.Count.ToString();
				}
				else if (lista.Count > 0)
				{
					this.labelPrzeterminowane.Text = "Przeterminowane zamówienia: " + lista.Count.ToString();
				}
			}
			this.WypelnijZamowienia("all");
			// Calls the SelectedIndexChanged handler directly so that link and button visibility
			// match the initial tab.
			this.tabControl1_SelectedIndexChanged(this.tabControl1, EventArgs.Empty);
		}

		private void Zamowienia_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Settings changed in this window, such as LastInweturaExcel, are written when it
			// closes.
			Parametry.SaveParameters();
		}

		/// <summary>
		/// "all" - wszystkie tabele, "inw" - inwentury, "sp" - dokumenty stacji paliw.
		/// </summary>
		private void WypelnijZamowienia(string rodzaj)
		{
			// The retail grid is refilled only under "all", so any change to retail documents
			// needs that value.
			if (rodzaj == "all")
			{
				this.Wypelnij(this.dataGridViewWszystkie, "dokumenty", "pozycje", "");
				this.Wypelnij(this.dataGridViewStandardowe, "dokumenty", "pozycje", " WHERE d.typ=0");
				this.Wypelnij(this.dataGridViewPromocyjne, "dokumenty", "pozycje", " WHERE d.typ=1");
				this.Wypelnij(this.dataGridViewDetaliczne, "dokumenty_detal", "pozycje_detal", "");
			}
			if (rodzaj == "all" || rodzaj == "inw")
			{
				this.Wypelnij(this.dataGridViewInwentura, "dokumentyinw", "pozycjeinw", "");
			}
			if (rodzaj == "all" || rodzaj == "sp")
			{
				this.Wypelnij(this.dataGridViewStacjaPaliw, "dokumentysp", "pozycjesp", "");
			}
		}

		/// <summary>
		/// Lista dokumentów: ukryta kolumna idDok (pierwsza), daty, opis, typ, liczba pozycji, suma ilości i "Wysłane"
		/// (K - flaga 8, M - flaga 32).
		/// </summary>
		private void Wypelnij(DataGridView dgv, string tabelaDok, string tabelaPoz, string warunek)
		{
			// Correlated subqueries count each document's positions and total their quantities;
			// SQLite's TOTAL gives 0.0 for a document without positions. Wysłane joins K for bit 8
			// and M for bit 32 of a null-safe flag, so a flag of 40 shows KM, 8 shows K and 0
			// shows nothing. Table names are joined into the text, so only the fixed names from
			// WypelnijZamowienia go in. Rows are sorted newest first, with ties broken by the
			// higher IdDok.
			SQLiteCommand cmd = new SQLiteCommand("SELECT d.IdDok as idDok,date(d.data_start) as [Data utworzenia],date(d.data_end) as [Data realizacji],d.opis as [Opis],(CASE d.typ WHEN 1 THEN 'Promocyjne' ELSE 'Standardowe' END) as [Typ],(SELECT COUNT(*) FROM " + tabelaPoz + " p WHERE p.IdDok=d.IdDok) as [Pozycje],(SELECT TOTAL(ilosc) FROM " + tabelaPoz + " p WHERE p.IdDok=d.IdDok) as [Ilość],(CASE WHEN ifnull(d.flaga,0)&8=8 THEN 'K' ELSE '' END)||(CASE WHEN ifnull(d.flaga,0)&32=32 THEN 'M' ELSE '' END) as [Wysłane] FROM " + tabelaDok + " d" + warunek + " ORDER BY d.data_start DESC,d.IdDok DESC", Program.SqlConnZamowienia);
			dgv.DataSource = new JalvezoSQLite().FillDataTableSQL(cmd);
			cmd.Dispose();
			// The id stays in the bound table for lookups such as Cells["idDok"] and
			// Select("idDok=..."), but it is hidden from view.
			if (dgv.Columns["idDok"] != null)
			{
				dgv.Columns["idDok"].Visible = false;
			}
		}

		/// <summary>
		/// Linki i przyciski eksportu należące do wybranej zakładki; oba przyciski eksportu leżą w tym samym miejscu.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// tabPage4, tabPage1 and tabPage2 are the order tabs, which AktywnaTabela maps to all,
			// standard and promotional. They share the collector links, and the order export
			// button also serves the fuel-station tab.
			TabPage tab = this.tabControl1.SelectedTab;
			bool zamowienia = tab == this.tabPage4 || tab == this.tabPage1 || tab == this.tabPage2;
			this.linkLabelGetSingleDoc.Visible = zamowienia;
			this.linkLabelGetDocuments.Visible = zamowienia;
			this.linkLabelSendDocuments.Visible = zamowienia;
			this.checkBoxWiecejKolektorow.Visible = zamowienia;
			this.linkLabelGetSingleInw.Visible = tab == this.tabPage5;
			this.linkLabelGetInwentury.Visible = tab == this.tabPage5;
			this.linkLabelGetSingleDocSP.Visible = tab == this.tabPage6;
			this.linkLabelSendTowarySP.Visible = tab == this.tabPage6;
			this.linkLabelGetAllDocsStacjaPaliw.Visible = tab == this.tabPage6;
			this.linkLabelGetDocsRetail.Visible = tab == this.tabPage7;
			this.linkLabelTransformDrive.Visible = tab == this.tabPage7;
			this.buttonEksportToMercalysAsZamowienie.Visible = zamowienia || tab == this.tabPage6;
			this.buttonEksportToMercalysAsInventaire.Visible = tab == this.tabPage5;
		}

		/// <summary>
		/// Menu wszystkich tabel: pozycje dotyczące zamówień, inwentur lub stacji paliw tylko na ich zakładkach.
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			// Recomputed each time the menu opens, so the items follow the current tab. Items not
			// set here, such as delete, open, rename and Excel export, keep whatever visibility
			// they already have.
			TabPage tab = this.tabControl1.SelectedTab;
			bool zamowienia = tab == this.tabPage4 || tab == this.tabPage1 || tab == this.tabPage2;
			bool inwentura = tab == this.tabPage5;
			bool sp = tab == this.tabPage6;
			this.toolStripMenuItemImportZamPlik.Visible = zamowienia;
			this.toolStripMenuItemEksportZamowienie.Visible = zamowienia;
			this.toolStripMenuItemImportHistorii.Visible = zamowienia;
			this.toolStripMenuItemChekInw.Visible = inwentura;
			this.toolStripMenuItemImportInwetura.Visible = inwentura;
			this.toolStripMenuItemEksportInventaire.Visible = inwentura;
			this.toolStripMenuItemKonwertujXlsNaInwenture.Visible = inwentura;
			this.toolStripMenuItemImportPZSPzPDF.Visible = sp;
			this.InwentaryzacjaSPToolStripMenuItem.Visible = sp;
			this.toolStripMenuItemImportSPPlik.Visible = sp;
			this.toolStripMenuItemEksportStraty.Visible = sp;
			this.toolStripSeparator3.Visible = inwentura;
			this.toolStripSeparator4.Visible = zamowienia;
		}
		#endregion

		#region DOKUMENTY
		/// <summary>
		/// Maps the selected tab to its grid. Any tab not listed, including the all-orders tab,
		/// returns the all-orders grid.
		/// </summary>
		private DataGridView AktywnaTabela()
		{
			TabPage tab = this.tabControl1.SelectedTab;
			if (tab == this.tabPage1)
				return this.dataGridViewStandardowe;
			if (tab == this.tabPage2)
				return this.dataGridViewPromocyjne;
			if (tab == this.tabPage5)
				return this.dataGridViewInwentura;
			if (tab == this.tabPage6)
				return this.dataGridViewStacjaPaliw;
			if (tab == this.tabPage7)
				return this.dataGridViewDetaliczne;
			return this.dataGridViewWszystkie;
		}

		/// <summary>
		/// The inventory, fuel-station and retail grids each have their own delete routine in
		/// Common. The standard, promotional and all-orders grids share UsunDokument.
		/// </summary>
		private void UsunDokument(DataGridView dgv, int idDok)
		{
			if (dgv == this.dataGridViewInwentura)
				new Common().UsunDokumentInw(idDok);
			else if (dgv == this.dataGridViewStacjaPaliw)
				new Common().UsunDokumentSp(idDok);
			else if (dgv == this.dataGridViewDetaliczne)
				new Common().UsunDokumentDetal(idDok);
			else
				new Common().UsunDokument(idDok);
		}

		/// <summary>
		/// The sort is read before the refill replaces the DataSource and is applied again
		/// afterwards. The inventory and fuel-station grids refill only their own group, and any
		/// other grid triggers the full refill.
		/// </summary>
		private void OdswiezPoZmianie(DataGridView dgv)
		{
			DgvSortParams sort = DgvExt.GetDgvSort(dgv);
			this.WypelnijZamowienia(dgv == this.dataGridViewInwentura ? "inw" : (dgv == this.dataGridViewStacjaPaliw ? "sp" : "all"));
			DgvExt.SetDgvSort(sort, dgv);
		}

		private void toolStripMenuItemDeleteDok_Click(object sender, EventArgs e)
		{
			DataGridView dgv = this.AktywnaTabela();
			if (dgv.CurrentRow == null)
				return;
			// Works on the current row, not on the selection, for both the description in the
			// question and the id that is deleted.
			if (MessageBox2.Show("Czy usunąć dokument:\n" + dgv.CurrentRow.Cells["Opis"].Value.ToString() + "?", "Usuwanie dokumentu", MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			this.UsunDokument(dgv, Convert.ToInt32(dgv.CurrentRow.Cells["idDok"].Value));
			this.OdswiezPoZmianie(dgv);
		}

		private void toolStripMenuItem2_Click(object sender, EventArgs e)
		{
			DataGridView dgv = this.AktywnaTabela();
			if (dgv.SelectedRows.Count == 0)
				return;
			if (MessageBox2.Show("Czy usunąć zaznaczone dokumenty (" + dgv.SelectedRows.Count.ToString() + ")?", "Usuwanie dokumentów", MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			// Deletes the document of every selected row, then refills once after the loop, so
			// SelectedRows does not change while it is being iterated.
			foreach (DataGridViewRow r in dgv.SelectedRows)
			{
				this.UsunDokument(dgv, Convert.ToInt32(r.Cells["idDok"].Value));
			}
			this.OdswiezPoZmianie(dgv);
		}

		/// <summary>
		/// Pozycje dokumentu z wiersza tabeli w oknie do przeglądania i poprawiania.
		/// </summary>
		private void OtworzDokument(DataGridView dgv, int wiersz)
		{
			// A double-click on the column header arrives with RowIndex -1 and is ignored here.
			if (wiersz < 0 || wiersz >= dgv.Rows.Count)
				return;
			string tabela = "pozycje";
			if (dgv == this.dataGridViewInwentura)
				tabela = "pozycjeinw";
			if (dgv == this.dataGridViewStacjaPaliw)
				tabela = "pozycjesp";
			if (dgv == this.dataGridViewDetaliczne)
				tabela = "pozycje_detal";
			// The window title joins the creation date and the description. The grid is refilled
			// afterwards because edits made in the window can change the counts and totals.
			new PozycjeDokumentu(dgv.Rows[wiersz].Cells["Data utworzenia"].Value.ToString() + " " + dgv.Rows[wiersz].Cells["Opis"].Value.ToString(), tabela, Convert.ToInt32(dgv.Rows[wiersz].Cells["idDok"].Value)).ShowDialog();
			this.OdswiezPoZmianie(dgv);
		}

		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			DataGridView dgv = this.AktywnaTabela();
			if (dgv.CurrentRow != null)
				this.OtworzDokument(dgv, dgv.CurrentRow.Index);
		}

		/// <summary>
		/// Used where the sender is the grid itself. The inventory, fuel-station and retail
		/// handlers below pass their grid explicitly.
		/// </summary>
		private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			this.OtworzDokument((DataGridView)sender, e.RowIndex);
		}

		private void dataGridView5_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			this.OtworzDokument(this.dataGridViewInwentura, e.RowIndex);
		}

		private void dataGridView6_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			this.OtworzDokument(this.dataGridViewStacjaPaliw, e.RowIndex);
		}

		private void dataGridViewDetaliczne_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			this.OtworzDokument(this.dataGridViewDetaliczne, e.RowIndex);
		}

		/// <summary>
		/// Kliknięta inwentura: liczba pozycji i suma ilości na pasku pod tabelą.
		/// </summary>
		private void dataGridView5_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header clicks (RowIndex -1) are ignored. The label used here is the same one the
			// history import uses for progress.
			if (e.RowIndex < 0)
				return;
			DataGridViewRow r = this.dataGridViewInwentura.Rows[e.RowIndex];
			this.labelProgress.Text = r.Cells["Opis"].Value.ToString() + " - pozycje: " + r.Cells["Pozycje"].Value.ToString() + ", ilość: " + r.Cells["Ilość"].Value.ToString();
			this.labelProgress.Visible = true;
		}

		private void dataGridViewInwentura_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (this.dataGridViewInwentura.Columns["wysłane"] != null && e.ColumnIndex == this.dataGridViewInwentura.Columns["wysłane"].Index)
			{
				this.dataGridViewInwentura.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = "K-pobrane z kolektora\nM-wysłane do Mercalysa";
			}
		}

		private void toolStripMenuZmienOpis_Click(object sender, EventArgs e)
		{
			DataGridView dgv = this.AktywnaTabela();
			if (dgv.CurrentRow == null)
				return;
			InputBoxSimple okno = new InputBoxSimple("Opis dokumentu", dgv.CurrentRow.Cells["Opis"].Value.ToString(), "Zmień opis dokumentu", false, false, false, false);
			if (okno.ShowDialog() != DialogResult.OK)
				return;
			int idDok = Convert.ToInt32(dgv.CurrentRow.Cells["idDok"].Value);
			// Retail documents use their own class, whose Wczytaj takes only the id. The other
			// grids choose the ClassDokument subclass that matches the grid, so loading and
			// renaming use that class's tables.
			if (dgv == this.dataGridViewDetaliczne)
			{
				ClassDokumentDetaliczny detal = new ClassDokumentDetaliczny();
				detal.Wczytaj(idDok);
				detal.SetOpis(okno.RetValue);
			}
			else
			{
				ClassDokument dok = dgv == this.dataGridViewInwentura ? new ClassDokumentInw() : (dgv == this.dataGridViewStacjaPaliw ? new ClassDokumentSp() : new ClassDokument());
				dok.Wczytaj(idDok, null);
				dok.SetOpis(okno.RetValue);
			}
			this.OdswiezPoZmianie(dgv);
		}

		private void toolStripMenuItemExport2Excel_Click(object sender, EventArgs e)
		{
			DataGridView dgv = this.AktywnaTabela();
			try
			{
				new Common().ZapiszTabeleDoExcel(dgv, "", this.tabControl1.SelectedTab.Text, true);
			}
			catch (Exception ex)
			{
				MessageBox2.Show(ex.Message);
			}
		}

		/// <summary>
		/// Zaznaczone zamówienia jako ITM8 i ilość (sztuki) do pliku EXCEL dla działu zaopatrzenia.
		/// </summary>
		private void eksportDlaDzialuZaopatrzeniaITM8IloscToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataGridView dgv = this.AktywnaTabela();
			DataTable dt = new DataTable();
			dt.Columns.Add("ITM8", typeof(string));
			dt.Columns.Add("ilosc", typeof(decimal));
			foreach (DataGridViewRow r in dgv.SelectedRows)
			{
				ClassDokument dok = new ClassDokument();
				dok.Wczytaj(Convert.ToInt32(r.Cells["idDok"].Value), null);
				// Rows from all selected documents are gathered first, so ZbijEanIlosc, keyed on
				// ITM8 and ilosc, sees codes repeated across orders in one table. If no rows are
				// collected, nothing is saved.
				foreach (DataRow p in dok.WszystkiePozycje2().Rows)
				{
					dt.Rows.Add(p["itmdostawy"].ToString(), Convert.ToDecimal(p["ilosc"]));
				}
			}
			if (dt.Rows.Count == 0)
				return;
			new Common().ZapiszTabeleDoExcel(new Common().ZbijEanIlosc(dt, "ITM8", "ilosc"), "", "ITM8", true);
		}
		#endregion

		#region TRANSMISJA
		/// <summary>
		/// Pobiera plik z kolektora wybranym sposobem transmisji (jak buttonGetDocuments_Click) do pliku lokalnego.
		/// Zwraca true, gdy plik jest na miejscu.
		/// </summary>
		private bool PobierzZKolektora(string lokalny, string wKolektorze, string typOnline, string tytul)
		{
			// The old local file is deleted first, so the final File.Exists reflects only this
			// transfer. A missing or locked file is ignored.
			try
			{
				File.Delete(lokalny);
			}
			catch
			{
			}
			enumTrybTransmisji tryb = Parametry.TrybTransmisji;
			// When the stored mode is Pytaj, a WybierzTryb dialog chooses the mode. If the dialog
			// gives Undefined, the method returns false without transferring.
			if (tryb == enumTrybTransmisji.Pytaj)
			{
				WybierzTryb okno = new WybierzTryb();
				okno.linkLabelFTP.Text = "Pobierz z repozytorium ONLINE";
				okno.ShowDialog();
				tryb = okno.tryb;
				if (tryb == enumTrybTransmisji.Undefined)
					return false;
			}
			if (tryb == enumTrybTransmisji.ActiveSync)
			{
				try
				{
					Directory.CreateDirectory(Dlookup.KatalogKolektora);
					File.Copy(Path.Combine(Dlookup.KatalogKolektora, wKolektorze), lokalny, true);
				}
				catch (Exception ex)
				{
					MessageBox2.Show(ex.Message);
				}
			}
			if (tryb == enumTrybTransmisji.Pendrive)
			{
				new TransmisjaPendrive(wKolektorze, lokalny, true, tytul).ShowDialog();
			}
			// The Android dialog returns a mode that replaces tryb, so the FTP branch below can
			// still run after it. The ifs are checked in sequence rather than as else-if for this
			// reason.
			if (tryb == enumTrybTransmisji.Android)
			{
				AndroidTransfer android = new AndroidTransfer(lokalny, wKolektorze, true, tytul);
				android.ShowDialog();
				tryb = android.tryb;
			}
			if (tryb == enumTrybTransmisji.FTP)
			{
				new OnlineDownload(lokalny, "", typOnline, tytul).ShowDialog();
			}
			// Copy errors in ActiveSync mode are shown but not passed back. The result depends
			// only on whether the local file exists now.
			return File.Exists(lokalny);
		}

		/// <summary>
		/// Wysyła plik do kolektora wybranym sposobem transmisji (jak buttonSendDocuments_Click).
		/// </summary>
		private void WyslijDoKolektora(string lokalny, string wKolektorze, string tytul)
		{
			enumTrybTransmisji tryb = Parametry.TrybTransmisji;
			if (tryb == enumTrybTransmisji.Pytaj)
			{
				WybierzTryb okno = new WybierzTryb();
				// The FTP option is made visible only outside the demo mode.
				if (!Program.DemoZamawiacz)
					okno.linkLabelFTP.Visible = true;
				okno.ShowDialog();
				tryb = okno.tryb;
				if (tryb == enumTrybTransmisji.Undefined)
					return;
			}
			if (tryb == enumTrybTransmisji.ActiveSync)
			{
				try
				{
					Directory.CreateDirectory(Dlookup.KatalogKolektora);
					File.Copy(lokalny, Path.Combine(Dlookup.KatalogKolektora, wKolektorze), true);
					MessageBox2.Show("Wysłano dane do kolektora");
				}
				catch (Exception ex)
				{
					MessageBox2.Show(ex.Message);
				}
			}
			if (tryb == enumTrybTransmisji.Pendrive)
			{
				new TransmisjaPendrive(lokalny, wKolektorze, false, tytul).ShowDialog();
			}
			if (tryb == enumTrybTransmisji.Android)
			{
				AndroidTransfer android = new AndroidTransfer(lokalny, wKolektorze, false, tytul);
				android.ShowDialog();
				tryb = android.tryb;
			}
			if (tryb == enumTrybTransmisji.FTP)
			{
				// The online upload name keeps the file name and swaps the extension for .zip; for
				// example, towarysp.txt is sent as towarysp.zip, together with the current time.
				new Common().WyslijPlikOnline("zamowienia", lokalny, Path.GetFileNameWithoutExtension(wKolektorze) + ".zip", DateTime.Now, this, true, wKolektorze);
			}
		}

		/// <summary>
		/// "Pobierz wszystkie inwentury": inwentury z bazy z kolektora (dokumentyinw), których jeszcze nie ma.
		/// </summary>
		private void buttonGetInwentury_Click(object sender, EventArgs e)
		{
			// Inventories and fuel-station documents come from the same downloaded database file.
			// The document class passed to ImportujZBazyKolektora decides which tables are read.
			if (!this.PobierzZKolektora(Program.NazwaWszystkieDokumentyKolektor, "z_kolektora.db", "all_zam", "Zbiorcze pobieranie inwentur"))
				return;
			int ile_dodano = this.ImportujZBazyKolektora(new ClassDokumentInw());
			this.WypelnijZamowienia("inw");
			MessageBox2.Show("Dodane inwentury:" + ile_dodano.ToString());
		}

		/// <summary>
		/// "Pobierz wiele zamówień (stacja paliw)": dokumenty stacji paliw z bazy z kolektora (dokumentysp).
		/// </summary>
		private void linkLabelGetAllDocsStacjaPaliw_Click(object sender, EventArgs e)
		{
			if (!this.PobierzZKolektora(Program.NazwaWszystkieDokumentyKolektor, "z_kolektora.db", "all_zam", "Zbiorcze pobieranie zamówień stacji paliw"))
				return;
			int ile_dodano = this.ImportujZBazyKolektora(new ClassDokumentSp());
			this.WypelnijZamowienia("sp");
			MessageBox2.Show("Dodane dokumenty:" + ile_dodano.ToString());
		}

		/// <summary>
		/// Przepisuje z bazy z kolektora dokumenty, których nie ma w bazie zamówień (ten sam dzień, typ i opis),
		/// z flagą 8 (pobrane z kolektora); w wersji demonstracyjnej po 11 pozycji. Zwraca liczbę dodanych.
		/// </summary>
		private int ImportujZBazyKolektora(ClassDokument wzor)
		{
			int ile_dodano = 0;
			// Opens the downloaded collector database directly. Each IdDok found is loaded into
			// the single wzor instance, which is overwritten on every pass.
			SQLiteConnection conn = new SQLiteConnection("Data Source=" + Program.NazwaWszystkieDokumentyKolektor + ";");
			try
			{
				conn.Open();
				Cursor.Current = Cursors.WaitCursor;
				foreach (int idDok in new JalvezoSQLite().FillListOfInt32(new SQLiteCommand("SELECT IdDok FROM " + wzor.TabelaDokumentow, conn), 0, true))
				{
					wzor.Wczytaj(idDok, conn);
					// Duplicates are found by creation date, type and description, using the
					// inventory or fuel-station check. A matching document is skipped without
					// comparing its positions.
					bool istnieje = wzor is ClassDokumentInw ? new Common().DokumentIstniejeNowyInw(wzor.DataUtworzenia, wzor.TypEnum, wzor.Opis) : new Common().DokumentIstniejeNowySP(wzor.DataUtworzenia, wzor.TypEnum, wzor.Opis);
					if (istnieje)
						continue;
					DataTable pozycje = wzor.WszystkiePozycje(conn, Program.DemoZamawiacz ? 11 : -1, -1);
					ClassDokument dok = wzor is ClassDokumentInw ? (ClassDokument)new Common().UtworzDokumntInw(wzor.DataUtworzenia, wzor.DataRealizacji, wzor.TypEnum, wzor.Opis, wzor.Flaga) : new Common().UtworzDokumntSp(wzor.DataUtworzenia, wzor.DataRealizacji, wzor.TypEnum, wzor.Opis, wzor.Flaga);
					dok.SetFlaga(8);
					SQLiteCommand cmd = new SQLiteCommand("", Program.SqlConnZamowienia);
					foreach (DataRow r in pozycje.Rows)
					{
						string kolumny = "IdDok";
						string wartosci = "@IdDok";
						cmd.Parameters.Clear();
						cmd.Parameters.AddWithValue("@IdDok", dok.IdDok);
						// The INSERT is rebuilt for each row from the source columns, skipping id
						// and iddok in any letter case, so the target table must have every other
						// column. For example, columns id, IdDok, ean, ilosc give "INSERT INTO
						// table (IdDok,ean,ilosc) VALUES (@IdDok,@ean,@ilosc)", with @IdDok set to
						// the new local document.
						foreach (DataColumn c in pozycje.Columns)
						{
							if (c.ColumnName.ToLower() == "id" || c.ColumnName.ToLower() == "iddok")
								continue;
							kolumny += "," + c.ColumnName;
							wartosci += ",@" + c.ColumnName;
							cmd.Parameters.AddWithValue("@" + c.ColumnName, r[c]);
						}
						cmd.CommandText = "INSERT INTO " + wzor.TabelaPozycji + " (" + kolumny + ") VALUES (" + wartosci + ")";
						cmd.ExecuteNonQuery();
					}
					cmd.Dispose();
					// A document is counted only after all of its positions have been inserted.
					ile_dodano++;
				}
			}
			catch (Exception ex)
			{
				// One try covers the whole loop, so an error stops the remaining documents. The
				// returned count covers only the documents finished before the error.
				MessageBox2.Show(ex.Message);
			}
			Cursor.Current = Cursors.Default;
			conn.Close();
			conn.Dispose();
			return ile_dodano;
		}

		/// <summary>
		/// "Pobierz pojedyncze zamówienie (stacja paliw)": plik XML z tabelą "dokument" (jak linkLabelGetSingleDoc) do
		/// dokumentu stacji paliw.
		/// </summary>
		private void linkLabelGetSingleDocSP_Click(object sender, EventArgs e)
		{
			if (!this.PobierzZKolektora(Program.NazwaKolektor, "dokumentsp.txt", "doc_zam", "Pobieranie dokumentu"))
				return;
			this.ImportujDokumentSP(Program.NazwaKolektor);
		}

		private void importPZDlaStacjiPaliwZPlikuXMLToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "Plik XML|*.xml;*.txt|Wszystkie pliki|*.*";
			if (openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileName != "")
			{
				// Same import as the collector download, but from a file the user picks.
				this.ImportujDokumentSP(openFileDialog.FileName);
			}
		}

		/// <summary>
		/// Dokument XML (tabela "dokument"; właściwości datastart, dataend, typ, opis, flaga; kolumny ean, nazwa, ilosc
		/// lub ilecoli i ilewcoli, itmdostawy, cn, cb, vat) jako nowy dokument stacji paliw.
		/// </summary>
		private void ImportujDokumentSP(string plik)
		{
			DataTable dokument = new DataTable();
			try
			{
				// A failed read leaves the table empty with no name, which the next check reports
				// as missing data.
				dokument.ReadXml(plik);
			}
			catch
			{
			}
			// The XML must contain a table named dokument with at least one row.
			if (dokument.TableName != "dokument" || dokument.Rows.Count == 0)
			{
				MessageBox2.Show("Pobrany plik nie zawiera danych dokumentu");
				return;
			}
			// Dates are parsed with the invariant culture, so the result does not depend on this
			// machine's regional settings.
			DateTime data = Convert.ToDateTime(dokument.ExtendedProperties["datastart"], CultureInfo.InvariantCulture);
			enumTypZamowienia typ = (enumTypZamowienia)Convert.ToInt32(dokument.ExtendedProperties["typ"]);
			string opis = dokument.ExtendedProperties["opis"].ToString();
			// Uses the same duplicate test as the bulk import: creation date, type and
			// description.
			if (new Common().DokumentIstniejeNowySP(data, typ, opis))
			{
				MessageBox2.Show("Pobierany dokument już istnieje.Import nie został wykonany");
				return;
			}
			ClassDokumentSp dok = new Common().UtworzDokumntSp(data, Convert.ToDateTime(dokument.ExtendedProperties["dataend"], CultureInfo.InvariantCulture), typ, opis, Convert.ToInt32(dokument.ExtendedProperties["flaga"]));
			// SetFlaga(8) is the flag that Wypelnij shows as K.
			dok.SetFlaga(8);
			string bledy = "";
			for (int i = 0; i < dokument.Rows.Count; i++)
			{
				// With i > 10 as the stop, the demo mode imports indices 0 to 10, which is 11
				// positions.
				if (Program.DemoZamawiacz && i > 10)
					break;
				DataRow r = dokument.Rows[i];
				try
				{
					ClassItem item = new ClassItem();
					item.EAN = r["ean"].ToString();
					item.Nazwa = r["nazwa"].ToString();
					// A missing ilewcoli counts as 1. The quantity comes from ilosc when that
					// column exists, otherwise cartons times units; for example, ilecoli 4 with
					// ilewcoli 6 gives 24. A missing itmdostawy, cn, cb or vat falls back to empty
					// or zero.
					int ilewcoli = dokument.Columns.Contains("ilewcoli") ? Convert.ToInt32(r["ilewcoli"]) : 1;
					int ilosc = dokument.Columns.Contains("ilosc") ? Convert.ToInt32(r["ilosc"]) : Convert.ToInt32(r["ilecoli"]) * ilewcoli;
					dok.DodajPozycje(item, ilosc, ilewcoli, dokument.Columns.Contains("itmdostawy") ? r["itmdostawy"].ToString() : "", "", dokument.Columns.Contains("cn") ? Convert.ToDecimal(r["cn"]) : 0m, dokument.Columns.Contains("cb") ? Convert.ToDecimal(r["cb"]) : 0m, dokument.Columns.Contains("vat") ? Convert.ToInt32(r["vat"]) : 0);
				}
				catch (Exception ex)
				{
					// Only the text of the last error is kept, and the final message shows a
					// general line whenever any row failed. Rows that succeeded stay in the
					// document.
					bledy = ex.Message;
				}
			}
			MessageBox2.Show(bledy == "" ? "Zaimportowano zamówienie\n" + opis : "W czasie importu wystapiły błędne pozycje");
			this.WypelnijZamowienia("sp");
		}

		/// <summary>
		/// "Wyślij listę towarów SP do kolektora": plik z bazą towarów stacji paliw jako XML (tabela "towarysp") do kolektora.
		/// </summary>
		private void linkLabelSendTowarySP_Click(object sender, EventArgs e)
		{
			MessageBox2.Show("Wskaż plik z bazą towarów stacji paliw\n");
			DataTable pbaza = this.ImportBazyTowarowejSP();
			if (pbaza.Rows.Count == 0)
			{
				MessageBox2.Show("Nie udało się odczytać bazy towarowej stacji paliw.");
				return;
			}
			pbaza.TableName = "towarysp";
			string plik = Path.Combine(Program.DataPath, "towarysp.txt");
			// WriteSchema stores the column types with the data, so the file can be read back into
			// a typed table.
			pbaza.WriteXml(plik, XmlWriteMode.WriteSchema);
			this.WyslijDoKolektora(plik, "towarysp.txt", "Wysyłanie listy towarów stacji paliw");
		}

		/// <summary>
		/// "Pobierz sprzedaż detaliczną": dokumenty sprzedaży (dokumenty_detal, pozycje_detal) z bazy z kolektora.
		/// </summary>
		private void linkLabelGetDocsRetail_Click(object sender, EventArgs e)
		{
			if (!this.PobierzZKolektora(Program.NazwaWszystkieDokumentyKolektor, "z_kolektora.db", "all_zam", "Pobieranie sprzedaży detalicznej"))
				return;
			int ile_dodano = 0;
			SQLiteConnection conn = new SQLiteConnection("Data Source=" + Program.NazwaWszystkieDokumentyKolektor + ";");
			try
			{
				conn.Open();
				// Retail documents carry no type here, so duplicates are found by start date and
				// description only.
				DataTable dokumenty = new JalvezoSQLite().FillDataTableSQL(new SQLiteCommand("SELECT IdDok,opis,data_start FROM dokumenty_detal", conn));
				foreach (DataRow d in dokumenty.Rows)
				{
					DateTime data = Convert.ToDateTime(d["data_start"]);
					if (new Common().DokumentIstniejeDetal(data, d["opis"].ToString()))
						continue;
					ClassDokumentDetaliczny dok = new Common().UtworzDokumntDetal(data, d["opis"].ToString(), 0);
					// The new retail document is created with flag 0 and then given SetFlaga(8),
					// which Wypelnij shows as K.
					dok.SetFlaga(8);
					SQLiteCommand cmd = new SQLiteCommand("SELECT ean,itm8,nazwa,ilosc,cb FROM pozycje_detal WHERE IdDok=@IdDok", conn);
					cmd.Parameters.AddWithValue("@IdDok", Convert.ToInt32(d["IdDok"]));
					DataTable pozycje = new JalvezoSQLite().FillDataTableSQL(cmd);
					cmd.Dispose();
					for (int i = 0; i < pozycje.Rows.Count; i++)
					{
						// Same demo cap as the other imports: indices 0 to 10, which is 11
						// positions per document.
						if (Program.DemoZamawiacz && i > 10)
							break;
						DataRow p = pozycje.Rows[i];
						dok.DodajPozycje(p["ean"].ToString(), p["itm8"].ToString(), p["nazwa"].ToString(), Convert.ToDecimal(p["ilosc"]), Convert.ToDecimal(p["cb"]), false);
					}
					ile_dodano++;
				}
			}
			catch (Exception ex)
			{
				MessageBox2.Show(ex.Message);
			}
			conn.Close();
			conn.Dispose();
			// A full refill is needed because the retail grid is refreshed only under "all".
			this.WypelnijZamowienia("all");
			MessageBox2.Show("Dodane dokumenty:" + ile_dodano.ToString());
		}
		#endregion

		#region IMPORT
		/// <summary>
		/// Pierwszy arkusz pliku EXCEL wybranego przez użytkownika i numery kolumn z nagłówkami "ean" i "ilość";
		/// null, gdy nie wybrano pliku albo nie ma tych kolumn.
		/// </summary>
		private DataTable WczytajExcelEanIlosc(out string plik, out int kolumnaEan, out int kolumnaIlosc)
		{
			// All out values are set first, so every early return leaves the column numbers at -1.
			// If the dialog is cancelled, plik stays empty.
			kolumnaEan = kolumnaIlosc = -1;
			plik = "";
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "Plik EXCEL|*.xls;*.xlsx";
			if (openFileDialog.ShowDialog() != DialogResult.OK || openFileDialog.FileName == "")
				return null;
			plik = openFileDialog.FileName;
			DataTable dataTable;
			try
			{
				// The using blocks close the reader and the stream even when reading throws. The
				// error is then shown and null is returned.
				using (FileStream fileStream = File.Open(plik, FileMode.Open, FileAccess.Read))
				using (IExcelDataReader excelDataReader = ExcelReaderFactory.CreateReader(fileStream, new ExcelReaderConfiguration()))
				{
					dataTable = excelDataReader.AsDataSet(new ExcelDataSetConfiguration()).Tables[0];
				}
			}
			catch (Exception ex)
			{
				MessageBox2.Show(ex.Message);
				return null;
			}
			// The header search covers every column, row by row from the top. The first cell that
			// matches each header wins, and the sheet is returned as soon as both are known,
			// possibly from different rows. For example, EAN in row 0 column 2 and ilość in row 1
			// column 0 give 2 and 0.
			foreach (DataRow r in dataTable.Rows)
			{
				for (int i = 0; i < dataTable.Columns.Count; i++)
				{
					if (kolumnaEan == -1 && r[i].ToString().ToLower().Contains("ean"))
						kolumnaEan = i;
					if (kolumnaIlosc == -1 && r[i].ToString().ToLower().Contains("ilość"))
						kolumnaIlosc = i;
				}
				if (kolumnaEan > -1 && kolumnaIlosc > -1)
					return dataTable;
			}
			MessageBox2.Show("Nie znaleziono w pliku EXCEL kolumn zawierających EAN i ilość", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			return null;
		}

		/// <summary>
		/// Wiersze z liczbowym EAN i ilością z arkusza jako pozycje nowego dokumentu (opis - nazwa pliku, data - dziś);
		/// dane towaru z bazy towarów. W wersji demonstracyjnej 11 pozycji.
		/// </summary>
		private void ImportujExcel(ClassDokument dok, DataTable dataTable, int kolumnaEan, int kolumnaIlosc)
		{
			int pozycje = 0;
			foreach (DataRow r in dataTable.Rows)
			{
				decimal ilosc;
				try
				{
					// Rows whose EAN is not a whole number, or whose quantity is not a decimal,
					// are skipped silently. This also drops the header rows.
					Convert.ToInt64(r[kolumnaEan]);
					ilosc = Convert.ToDecimal(r[kolumnaIlosc]);
				}
				catch
				{
					continue;
				}
				// Checked before a row is added, with pozycje counting the rows already added, so
				// the demo mode stops at 11.
				if (Program.DemoZamawiacz && pozycje > 10)
					break;
				// Name, ITM8, stock and prices come from the product lookup by EAN. The sheet
				// supplies only the EAN and the quantity.
				ClassItemZamawiacz towar = ClassSearch.SearchEANITM8(r[kolumnaEan].ToString(), "");
				ClassItem item = new ClassItem();
				item.EAN = r[kolumnaEan].ToString();
				item.Nazwa = towar.Nazwa;
				item.ITM8 = towar.ITM8;
				item.StanMag = towar.StanMag;
				// Only inventories keep fractional quantities. Orders and fuel-station documents
				// cast to int, which truncates toward zero, so 2.7 becomes 2 and -1.5 becomes -1.
				if (dok is ClassDokumentInw)
					((ClassDokumentInw)dok).DodajPozycje(item, ilosc, 1, towar.ITM8, towar.CenaZakupu, towar.CenaSprzedazy, 0, "");
				else if (dok is ClassDokumentSp)
					((ClassDokumentSp)dok).DodajPozycje(item, (int)ilosc, 1, towar.ITM8, "", towar.CenaZakupu, towar.CenaSprzedazy, towar.vat);
				else
					dok.DodajPozycje(item, (int)ilosc, 1, towar.ITM8, towar.CenaZakupu, towar.CenaSprzedazy, 0, "");
				pozycje++;
			}
			MessageBox2.Show("Zaimportowano dokument\n" + dok.Opis + "\nPozycje: " + pozycje.ToString());
		}

		private void toolStripMenuItemImportZamPlik_Click(object sender, EventArgs e)
		{
			string plik;
			int ean, ilosc;
			DataTable dt = this.WczytajExcelEanIlosc(out plik, out ean, out ilosc);
			if (dt == null)
				return;
			// The new order is dated today, named after the file without its extension, and
			// created with flag 0.
			this.ImportujExcel(new Common().UtworzDokumnt(DateTime.Today, DateTime.Today, enumTypZamowienia.Standardowe, Path.GetFileNameWithoutExtension(plik), 0, ""), dt, ean, ilosc);
			this.WypelnijZamowienia("all");
		}

		private void toolStripMenuItemImportSPPlik_Click(object sender, EventArgs e)
		{
			string plik;
			int ean, ilosc;
			DataTable dt = this.WczytajExcelEanIlosc(out plik, out ean, out ilosc);
			if (dt == null)
				return;
			this.ImportujExcel(new Common().UtworzDokumntSp(DateTime.Today, DateTime.Today, enumTypZamowienia.Standardowe, Path.GetFileNameWithoutExtension(plik), 0), dt, ean, ilosc);
			this.WypelnijZamowienia("sp");
		}

		private void toolStripMenuItemImportInwetura_Click(object sender, EventArgs e)
		{
			string plik;
			int ean, ilosc;
			DataTable dt = this.WczytajExcelEanIlosc(out plik, out ean, out ilosc);
			if (dt == null)
				return;
			this.ImportujExcel(new Common().UtworzDokumntInw(DateTime.Today, DateTime.Today, enumTypZamowienia.Standardowe, Path.GetFileNameWithoutExtension(plik), 0), dt, ean, ilosc);
			this.WypelnijZamowienia("inw");
		}

		/// <summary>
		/// Inwentaryzacja stacji paliw z zaznaczonych PZ: ilości z PZ (pz) zestawione ze stanem na stacji (sp).
		/// </summary>
		private void InwentaryzacjaSPToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataTable dt = new DataTable();
			// The summary has one row per EAN across all selected fuel-station documents. The sp
			// and pz columns hold T or N for whether the EAN appeared in station data or in a PZ.
			// staninw sums the quantities from every document, and stansp holds the station stock.
			foreach (string kolumna in new string[] { "ean", "nazwa", "marka", "sp", "pz" })
				dt.Columns.Add(kolumna, typeof(string));
			foreach (string kolumna in new string[] { "cena zakupu", "staninw", "stansp", "wartosc", "roznica" })
				dt.Columns.Add(kolumna, typeof(decimal));
			foreach (DataGridViewRow r in this.dataGridViewStacjaPaliw.SelectedRows)
			{
				ClassDokumentSp dok = new ClassDokumentSp();
				dok.Wczytaj(Convert.ToInt32(r.Cells["idDok"].Value), null);
				DataTable pozycje = dok.WszystkiePozycje(null);
				// Dokument niosący stan stacji (stanstacja) to dane ze stacji (sp), pozostałe to PZ zeskanowane (pz).
				string dane = pozycje.Select("stanstacja<>0").Length > 0 ? "sp" : "pz";
				foreach (DataRow p in pozycje.Rows)
				{
					// Quotes in the EAN are doubled for the DataTable filter; for example, 12'3
					// becomes '12''3'.
					DataRow[] jest = dt.Select("ean='" + p["ean"].ToString().Replace("'", "''") + "'");
					DataRow w = jest.Length > 0 ? jest[0] : dt.NewRow();
					if (jest.Length == 0)
					{
						w["ean"] = p["ean"].ToString();
						w["nazwa"] = p["nazwa"].ToString();
						w["marka"] = ClassSearch.SearchEANITM8(p["ean"].ToString(), "").Marka;
						w["sp"] = "N";
						w["pz"] = "N";
						// Name, brand and purchase price come from the first document in which the
						// EAN appears. A null cn gives a price of 0.
						w["cena zakupu"] = p["cn"] == DBNull.Value ? 0m : Convert.ToDecimal(p["cn"]);
						w["staninw"] = 0m;
						w["stansp"] = 0m;
						dt.Rows.Add(w);
					}
					// The station stock is taken from the first station document that carries this
					// EAN. Later documents only add their quantity to staninw.
					if (dane == "sp" && w["sp"].ToString() == "N")
						w["stansp"] = p["stanstacja"] == DBNull.Value ? 0m : Convert.ToDecimal(p["stanstacja"]);
					w[dane] = "T";
					w["staninw"] = Convert.ToDecimal(w["staninw"]) + Convert.ToDecimal(p["ilosc"]);
					// roznica and wartosc are recalculated after every addition. Example: PZ
					// quantity 5, then a station document with quantity 0, stanstacja 7 and price
					// 2.50, ends with staninw 5, stansp 7, roznica -2 and wartosc -5.00.
					w["roznica"] = Convert.ToDecimal(w["staninw"]) - Convert.ToDecimal(w["stansp"]);
					w["wartosc"] = Convert.ToDecimal(w["roznica"]) * Convert.ToDecimal(w["cena zakupu"]);
				}
			}
			// No window opens when nothing is selected or when the selected documents have no
			// positions.
			if (dt.Rows.Count == 0)
				return;
			new PriceChecker.Okna.InwentaryzacjaStacjaPaliw(dt).ShowDialog();
		}

		/// <summary>
		/// "Otwórz zamówienie DRIVE": arkusz EXCEL zamówienia ze sklepu internetowego (kolumny EAN i ilość) zestawiony
		/// z nazwą, ceną i stanem z bazy towarów; "Brak" - stan mniejszy niż zamówiona ilość.
		/// </summary>
		private void linkLabelTransformDrive_Click(object sender, EventArgs e)
		{
			string plik;
			int kolumnaEan, kolumnaIlosc;
			DataTable arkusz = this.WczytajExcelEanIlosc(out plik, out kolumnaEan, out kolumnaIlosc);
			if (arkusz == null)
				return;
			List<structPozycjaDrive> lista = new List<structPozycjaDrive>();
			// Rows whose EAN or quantity does not convert are skipped, which drops header and
			// blank rows.
			foreach (DataRow r in arkusz.Rows)
			{
				structPozycjaDrive p = new structPozycjaDrive();
				try
				{
					Convert.ToInt64(r[kolumnaEan]);
					p.Ilosc = Convert.ToDecimal(r[kolumnaIlosc]);
				}
				catch
				{
					continue;
				}
				ClassItemZamawiacz towar = ClassSearch.SearchEANITM8(r[kolumnaEan].ToString(), "");
				p.EAN = r[kolumnaEan].ToString();
				p.Nazwa = towar.Nazwa;
				p.CenaSprzedazy = towar.CenaSprzedazy;
				p.StanVelviren = towar.StanMag;
				lista.Add(p);
			}
			DataTable dt = new DataTable();
			dt.Columns.Add("EAN", typeof(string));
			dt.Columns.Add("Nazwa", typeof(string));
			dt.Columns.Add("Ilość", typeof(decimal));
			dt.Columns.Add("Cena", typeof(decimal));
			dt.Columns.Add("Stan", typeof(decimal));
			dt.Columns.Add("Brak", typeof(string));
			foreach (structPozycjaDrive p in lista)
			{
				// Brak is TAK when the stock is below the ordered quantity, for example stock 3
				// against 5 ordered. Equal stock leaves it empty.
				dt.Rows.Add(p.EAN, p.Nazwa, p.Ilosc, p.CenaSprzedazy, p.StanVelviren, p.StanVelviren < p.Ilosc ? "TAK" : "");
			}
			new Common().PokazTabele(this, "Zamówienie DRIVE: " + Path.GetFileName(plik), dt);
		}
		#endregion
	}
}
