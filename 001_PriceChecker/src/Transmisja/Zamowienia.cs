using Common;
using ExcelDataReader;
using Ionic.Zip;
using Jalvezo;
using PriceChecker;
using PriceChecker.Okna;
using PriceChecker.Okna.Pomocnicze;
using PriceChecker.UserControls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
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
		/// Sends every selected document of the active tab as an order; the stations tab (index 4)
		/// sends loss reports instead. A document is marked sent only when the export call returns
		/// an empty string, and any exception skips just that one document.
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
						// A fresh document per row, so nothing loaded for an earlier row carries
						// over when Wczytaj fails part way.
						Dok = new ClassDokument();
						Dok.Wczytaj(Convert.ToInt32(this.dataGridViewStandardowe.SelectedRows[i].Cells[0].Value), null);
						if (new Common.Common().EksportMercalysZamowienie(Dok.WszystkiePozycje2(), true) == "")
						{
							// Flag 32 records the send on the stored document; the "Wysłane" cell
							// is updated separately so the grid shows it without a reload.
							Dok.SetFlaga(32);
							// Select on the bound table assumes exactly one row with this idDok;
							// an empty result throws, and the catch below drops it silently.
							DataRow dataRow = ((DataTable)this.dataGridViewStandardowe.DataSource).Select("idDok=" + Dok.IdDok.ToString(), "")[0];
							// The cell moves from empty to "M", or from "K" to "KM". The two
							// checks run in sequence, but after the first one sets "M" the second
							// can no longer match, so no value is changed twice. "M" and "KM" stay
							// as they are.
							if (dataRow["Wysłane"].ToString() == "")
							{
								dataRow["Wysłane"] = "M";
							}
							if (dataRow["Wysłane"].ToString() == "K")
							{
								dataRow["Wysłane"] = "KM";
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
						if (new Common.Common().EksportMercalysZamowienie(Dok.WszystkiePozycje2(), true) == "")
						{
							Dok.SetFlaga(32);
							DataRow dataRow2 = ((DataTable)this.dataGridViewPromocyjne.DataSource).Select("idDok=" + Dok.IdDok.ToString(), "")[0];
							if (dataRow2["Wysłane"].ToString() == "")
							{
								dataRow2["Wysłane"] = "M";
							}
							if (dataRow2["Wysłane"].ToString() == "K")
							{
								dataRow2["Wysłane"] = "KM";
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
			if (tabControl.SelectedIndex == 0)
			{
				for (int k = 0; k < this.dataGridViewWszystkie.SelectedRows.Count; k++)
				{
					try
					{
						Dok = new ClassDokument();
						Dok.Wczytaj(Convert.ToInt32(this.dataGridViewWszystkie.SelectedRows[k].Cells[0].Value), null);
						if (new Common.Common().EksportMercalysZamowienie(Dok.WszystkiePozycje2(), true) == "")
						{
							Dok.SetFlaga(32);
							DataRow dataRow3 = ((DataTable)this.dataGridViewWszystkie.DataSource).Select("idDok=" + Dok.IdDok.ToString(), "")[0];
							if (dataRow3["Wysłane"].ToString() == "")
							{
								dataRow3["Wysłane"] = "M";
							}
							if (dataRow3["Wysłane"].ToString() == "K")
							{
								dataRow3["Wysłane"] = "KM";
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
			// Index 3 (stock counts) has its own button, and any other tab does nothing.
			if (tabControl.SelectedIndex != 4)
			{
				return;
			}
			if (this.dataGridViewStacjaPaliw.RowCount == 0)
			{
				return;
			}
			// One report type is picked for the whole batch and passed to every export below.
			RodzajProtokolu rodzajProtokolu = new RodzajProtokolu();
			if (rodzajProtokolu.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string result = rodzajProtokolu.result;
			for (int l = 0; l < this.dataGridViewStacjaPaliw.SelectedRows.Count; l++)
			{
				// Loading happens outside the try, so a bad id here ends the whole loop with an
				// unhandled exception rather than skipping the row.
				ClassDokumentSp classDokumentSp = new ClassDokumentSp();
				classDokumentSp.Wczytaj(Convert.ToInt32(this.dataGridViewStacjaPaliw.SelectedRows[l].Cells[0].Value), null);
				try
				{
					DataTable dataTable = classDokumentSp.WszystkiePozycje2();
					// Lines with the same EAN are merged and their quantities summed before the
					// loss report is sent.
					DataTable dataTable2 = new Common.Common().ZbijEanIlosc(dataTable, "ean", "ilosc");
					if (new Common.Common().EksportMercalysStraty(dataTable2, true, result) == "")
					{
						classDokumentSp.SetFlaga(32);
						DataRow dataRow4 = ((DataTable)this.dataGridViewStacjaPaliw.DataSource).Select("idDok=" + classDokumentSp.IdDok.ToString(), "")[0];
						if (dataRow4["Wysłane"].ToString() == "")
						{
							dataRow4["Wysłane"] = "M";
						}
						if (dataRow4["Wysłane"].ToString() == "K")
						{
							dataRow4["Wysłane"] = "KM";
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
		/// Sends the selected stock counts as inventories. Answering No to the short EAN warning,
		/// or cancelling the format dialog, stops the rest of the batch. Declining a resend skips
		/// only that document.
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
						// A bitwise test of flag 32 means a document already sent asks for
						// confirmation before it is sent again.
						if ((classDokumentInw.Flaga & 32) == 32 && MessageBox2.Show("Inwentaryzacja " + classDokumentInw.Opis + " była już wysłana do Mercalysa.\nCzy na pewno chcesz przesłać ją ponownie?", "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, false, "", null) != DialogResult.Yes)
						{
							continue;
						}
						OptionDialog optionDialog = new OptionDialog(new string[]
						{
							"Bez sumowania ilości tych samych towarów",
							"Sumuj ilości tych samych towarów"
						}, "Wybór formatu", "Wybierz w jaki sposób wyeksportować pozycje inwentaryzacji");
						// With negative lines present only the summing option can be chosen:
						// option 0 is disabled and option 1 is preselected.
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
						// Result 0 sends the lines as stored; result 1 sends them grouped by item.
						// Only one of the two branches can run.
						if (optionDialog.result == 0 && new Common.Common().EksportMercalysInwentaryzacja(classDokumentInw.WszystkiePozycje2(), true) == "")
						{
							classDokumentInw.SetFlaga(32);
							DataRow dataRow = ((DataTable)this.dataGridViewInwentura.DataSource).Select("idDok=" + classDokumentInw.IdDok.ToString(), "")[0];
							if (dataRow["Wysłane"].ToString() == "")
							{
								dataRow["Wysłane"] = "M";
							}
							if (dataRow["Wysłane"].ToString() == "K")
							{
								dataRow["Wysłane"] = "KM";
							}
						}
						if (optionDialog.result == 1 && new Common.Common().EksportMercalysInwentaryzacja(classDokumentInw.WszystkiePozycjeZgrupowane(), true) == "")
						{
							classDokumentInw.SetFlaga(32);
							DataRow dataRow2 = ((DataTable)this.dataGridViewInwentura.DataSource).Select("idDok=" + classDokumentInw.IdDok.ToString(), "")[0];
							if (dataRow2["Wysłane"].ToString() == "")
							{
								dataRow2["Wysłane"] = "M";
							}
							if (dataRow2["Wysłane"].ToString() == "K")
							{
								dataRow2["Wysłane"] = "KM";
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
		/// The same loss report export as tab 4 of the order button, reachable from the menu.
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
					DataTable dataTable = classDokumentSp.WszystkiePozycje2();
					DataTable dataTable2 = new Common.Common().ZbijEanIlosc(dataTable, "ean", "ilosc");
					if (new Common.Common().EksportMercalysStraty(dataTable2, true, result) == "")
					{
						classDokumentSp.SetFlaga(32);
						DataRow dataRow = ((DataTable)this.dataGridViewStacjaPaliw.DataSource).Select("idDok=" + classDokumentSp.IdDok.ToString(), "")[0];
						if (dataRow["Wysłane"].ToString() == "")
						{
							dataRow["Wysłane"] = "M";
						}
						if (dataRow["Wysłane"].ToString() == "K")
						{
							dataRow["Wysłane"] = "KM";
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
		/// The tooltip explains the letters in the "wysłane" column. Only the promotional grid
		/// reads K as sent to the collector instead of taken from it.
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
		/// Turns a two-column Excel sheet of EANs and quantities into an inventory and, after
		/// confirmation, sends it.
		/// </summary>
		private void toolStripMenuItemKonwertujXlsNaInwenture_Click(object sender, EventArgs e)
		{
			string text = "";
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "Plik EXCEL|*.xls;*.xlsx";
			openFileDialog.FilterIndex = 1;
			try
			{
				// A stale saved path only loses the starting folder; the empty catch keeps the
				// dialog usable.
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
				text = openFileDialog.FileName;
			}
			if (text == "")
			{
				return;
			}
			if (text != Parametry.LastInweturaExcel)
			{
				Parametry.LastInweturaExcel = text;
				Parametry.SaveParameters();
			}
			Cursor.Current = Cursors.WaitCursor;
			FileStream fileStream = null;
			DataTable dataTable = new DataTable();
			try
			{
				new FileInfo(text);
				fileStream = File.Open(text, FileMode.Open, FileAccess.Read);
				// Only the first sheet is read. A read failure leaves an empty table, which is
				// then reported below as having no data.
				IExcelDataReader excelDataReader = ExcelReaderFactory.CreateReader(fileStream, new ExcelReaderConfiguration());
				dataTable = excelDataReader.AsDataSet(new ExcelDataSetConfiguration()).Tables[0];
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
			if (dataTable == null)
			{
				return;
			}
			if (dataTable.Rows.Count == 0)
			{
				MessageBox2.Show("Plik EXCEL nie zawiera danych", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, false, "", null);
				return;
			}
			if (dataTable.Columns.Count != 2)
			{
				MessageBox2.Show("Nieprawidłowa liczba kolumn w pliku EXCEL ", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, false, "", null);
				return;
			}
			int num = -1;
			int num2 = -1;
			// Scans rows until it finds cells containing "ean" and "ilość", so a header may sit
			// below title rows. A row matching both words in one column points both indexes at the
			// same column.
			using (IEnumerator<DataRow> enumerator = dataTable.Rows.Cast<DataRow>().GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					DataRow dataRow = enumerator.Current;
					if (dataRow[0].ToString().ToLower().Contains("ean"))
					{
						num = 0;
					}
					if (dataRow[1].ToString().ToLower().Contains("ean"))
					{
						num = 1;
					}
					if (dataRow[0].ToString().ToLower().Contains("ilość"))
					{
						num2 = 0;
					}
					if (dataRow[1].ToString().ToLower().Contains("ilość"))
					{
						num2 = 1;
					}
					if (num > -1 && num2 > -1)
					{
						break;
					}
				}
			}
			if (num <= -1 || num2 <= -1)
			{
				MessageBox2.Show("Nie znaleziono w pliku EXCEL kolumn zawierających EAN i ilość", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, false, "", null);
				return;
			}
			DataTable dataTable2 = new DataTable();
			dataTable2.Columns.Add("ean", typeof(string));
			dataTable2.Columns.Add("ilosc", typeof(decimal));
			int num3 = 0;
			decimal num4 = 0m;
			foreach (DataRow dataRow2 in dataTable.Rows.Cast<DataRow>())
			{
				try
				{
					// The parse is used only as a test: an EAN that is not a whole number, such as
					// a header or text, throws and the row is skipped. The EAN itself is stored as
					// the original string, so leading zeros are kept.
					Convert.ToInt64(dataRow2[num]);
					DataRow dataRow3 = dataTable2.NewRow();
					dataRow3["ilosc"] = Convert.ToDecimal(dataRow2[num2]);
					dataRow3["ean"] = dataRow2[num].ToString();
					num4 += Convert.ToDecimal(dataRow2[num2]);
					dataTable2.Rows.Add(dataRow3);
				}
				catch
				{
					// Skipped rows with a non-empty EAN cell are counted. Rows with an empty EAN
					// are ignored.
					if (dataRow2[num].ToString() != "")
					{
						num3++;
					}
					else
					{
						try
						{
							Convert.ToDecimal(dataRow2[num2]);
						}
						catch
						{
						}
					}
				}
			}
			// The threshold is above 1, so a single unreadable row, normally the header, is
			// tolerated. Two or more abort the whole import.
			if (num3 > 1)
			{
				MessageBox2.Show("Nie udało się odczytać wszystkich wierszy z pliku EXCEL", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, false, "", null);
				return;
			}
			try
			{
				Convert.ToDecimal(dataTable2.Compute("SUM(ilosc)", ""));
			}
			catch
			{
			}
			string text2 = "";
			string text3 = text2;
			text2 = string.Concat(new string[]
			{
				text3,
				"Odczytany plik EXCEL zawiera:\r\n",
				"Pozycje:",
				dataTable2.Rows.Count.ToString(),
				"\r\n"
			});
			// The total is shown only when it is non-zero; for example, rows of 3 and 2.5 give
			// "Łączna ilość:5.5".
			if (num4 != 0m)
			{
				text2 = text2 + "Łączna ilość:" + num4.ToString() + "\r\n";
			}
			text2 += "\r\n";
			text2 += "Czy wysłać te dane do Mercalysa jako inwentaryzację?";
			if (MessageBox2.Show(text2, "Komunikat", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false, "", null) != DialogResult.Yes)
			{
				return;
			}
			try
			{
				new Common.Common().EksportMercalysInwentaryzacja(dataTable2, true);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Downloads a sample history archive and unpacks it next to the program. It then copies
		/// documents older than the oldest local type 1 document from the sample database into the
		/// local one.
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
			// Old copies are removed first, so a failed download cannot fall back on a stale
			// archive and database.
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
			// Centres the progress panel on the form; for example, a 800 wide form and a 300 wide
			// panel give x = 250.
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
				webClient.DownloadFile(Parametry.DownloadsWWW + "/pricechecker/history_sample.zip", Program.StartupPath + "\\history_sample.zip");
			}
			catch (Exception)
			{
			}
			try
			{
				if (File.Exists(Program.StartupPath + "\\history_sample.zip"))
				{
					ZipFile zipFile = ZipFile.Read(Program.StartupPath + "\\history_sample.zip");
					foreach (ZipEntry zipEntry in zipFile)
					{
						// Only entries that resolve inside the program folder are extracted, so
						// names like "..\x" are not written outside it.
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
			DateTime dateTime = DateTime.Today;
			try
			{
				dateTime = new JalvezoSQLite().GetDateTime("SELECT data_start from dokumenty WHERE typ=1 ORDER BY data_start ASC", Program.SqlConnZamowienia, null);
			}
			catch
			{
			}
			// An empty local database yields the default date, which is replaced by today so that
			// every sample document counts as older.
			if (dateTime.ToString("yyyy-MM-dd") == "0001-01-01")
			{
				dateTime = DateTime.Today;
			}
			string text = Program.StartupPath + "\\history_sample.db";
			// If the download or the extraction failed, the user picks a database by hand.
			// Cancelling ends the import.
			if (!File.Exists(text))
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = "Plik SQL Lite|*.db|Dowolny plik (*.*)|*.*";
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					text = openFileDialog.FileName;
				}
				else
				{
					return;
				}
			}
			if (text == "")
			{
				return;
			}
			SQLiteConnection sqliteConnection2 = new SQLiteConnection("Data Source=\"" + text + "\";");
			try
			{
				sqliteConnection2.Open();
			}
			catch (Exception ex2)
			{
				MessageBox2.Show(ex2.Message);
				return;
			}
			int num = 0;
			int num2 = 1;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				this.labelProgress.Visible = true;
				SQLiteCommand sqliteCommand = new SQLiteCommand("select IdDok FROM dokumenty WHERE data_start<@najstarsze", sqliteConnection2);
				sqliteCommand.Parameters.AddWithValue("@najstarsze", dateTime);
				List<int> list = new JalvezoSQLite().FillListOfInt32(sqliteCommand, 0, true, null);
				if (list.Count == 0)
				{
					MessageBox2.Show("Nie znaleziono dokumentów do importu");
					sqliteConnection2.Close();
					sqliteConnection2.Dispose();
					return;
				}
				if (MessageBox2.Show("Dokumenty do importu: " + list.Count.ToString() + "\r\nCzy rozpocząć import dokumentów?", "Import dokumentów", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false, "", null) != DialogResult.Yes)
				{
					sqliteConnection2.Close();
					sqliteConnection2.Dispose();
					return;
				}
				SQLiteCommand sqliteCommand2 = new SQLiteCommand("", Program.SqlConnZamowienia);
				Cursor.Current = Cursors.WaitCursor;
				string bledy = "";
				this.dataGridViewWszystkie.SuspendLayout();
				foreach (int num3 in list)
				{
					this.labelProgress.Text = "Przetwarzanie " + num2.ToString() + "/" + list.Count.ToString();
					this.labelProgress.Refresh();
					Application.DoEvents();
					num2++;
					ClassDokument classDokument = new ClassDokument();
					ClassDokument classDokument2 = new ClassDokument();
					classDokument.Wczytaj(num3, sqliteConnection2);
					// Documents with no lines are skipped and are not counted as imported.
					if (new JalvezoSQLite().GetInt("SELECT COUNT(*) FROM pozycje WHERE IdDok=" + classDokument.IdDok.ToString(), sqliteConnection2, null) != 0)
					{
						classDokument2 = new Common.Common().UtworzDokumnt(classDokument.DataUtworzenia, classDokument.DataRealizacji, (enumTypZamowienia)classDokument.Typ, classDokument.Opis, classDokument.Flaga, "");
						// Flag 0 clears any sent or collected marks copied from the source
						// document.
						classDokument2.SetFlaga(0);
						DataTable dataTable = classDokument.WszystkiePozycje(sqliteConnection2, -1, -1);
						// Each document's lines are inserted in one explicit transaction,
						// committed after the loop. A failing line is only listed in "bledy", so
						// the rest of the document is still committed.
						sqliteCommand2.CommandText = "BEGIN";
						sqliteCommand2.ExecuteNonQuery();
						sqliteCommand2.CommandText = "INSERT INTO pozycje(IdDok,ean,nazwa,ilosc,ilecoli,ilewcoli,minilosc,itmdostawy,cn,cb,dvl,infod) VALUES (@IdDok,@ean,@nazwa,@ilosc,@ilecoli,@ilewcoli,@minilosc,@itmdostawy,@cn,@cb,@dvl,@infod)";
						Cursor.Current = Cursors.WaitCursor;
						for (int i = 0; i < dataTable.Rows.Count; i++)
						{
							ClassItem classItem = new ClassItem();
							try
							{
								classItem.EAN = dataTable.Rows[i]["ean"].ToString();
								classItem.Nazwa = dataTable.Rows[i]["nazwa"].ToString();
								classItem.ITM8 = dataTable.Rows[i]["itmdostawy"].ToString();
								decimal num4 = 0m;
								decimal num5 = 0m;
								int num6 = 0;
								try
								{
									num6 = Convert.ToInt32(dataTable.Rows[i]["dvl"]);
								}
								catch
								{
								}
								try
								{
									num5 = Convert.ToDecimal(dataTable.Rows[i]["cb"]);
								}
								catch
								{
								}
								try
								{
									num4 = Convert.ToDecimal(dataTable.Rows[i]["cn"]);
								}
								catch
								{
								}
								classItem.infod = dataTable.Rows[i]["infod"].ToString();
								sqliteCommand2.Parameters.Clear();
								sqliteCommand2.Parameters.AddWithValue("@IdDok", classDokument2.IdDok);
								sqliteCommand2.Parameters.AddWithValue("@ean", classItem.EAN);
								sqliteCommand2.Parameters.AddWithValue("@nazwa", classItem.Nazwa);
								sqliteCommand2.Parameters.AddWithValue("@ilecoli", Convert.ToInt32(dataTable.Rows[i]["ilecoli"]));
								sqliteCommand2.Parameters.AddWithValue("@ilewcoli", Convert.ToInt32(dataTable.Rows[i]["ilewcoli"]));
								// The stored quantity is cartons times units per carton; for
								// example, 3 and 12 give 36. A missing value in either throws, and
								// the line is reported as an error.
								sqliteCommand2.Parameters.AddWithValue("@ilosc", Convert.ToInt32(dataTable.Rows[i]["ilecoli"]) * Convert.ToInt32(dataTable.Rows[i]["ilewcoli"]));
								sqliteCommand2.Parameters.AddWithValue("@minilosc", 1);
								sqliteCommand2.Parameters.AddWithValue("@itmdostawy", dataTable.Rows[i]["itmdostawy"].ToString());
								sqliteCommand2.Parameters.AddWithValue("@cn", num4);
								sqliteCommand2.Parameters.AddWithValue("@cb", num5);
								sqliteCommand2.Parameters.AddWithValue("@dvl", num6);
								sqliteCommand2.Parameters.AddWithValue("@infod", classItem.infod);
								sqliteCommand2.ExecuteNonQuery();
							}
							catch
							{
								bledy = bledy + classDokument.DataUtworzenia.ToString() + " " + classDokument.Opis + "\r\n";
							}
						}
						num++;
						try
						{
							sqliteCommand2.CommandText = "COMMIT";
							sqliteCommand2.ExecuteNonQuery();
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
				sqliteCommand2.Dispose();
				Cursor.Current = Cursors.Default;
				sqliteConnection2.Close();
				sqliteConnection2.Dispose();
			}
			catch (Exception ex3)
			{
				Cursor.Current = Cursors.Default;
				MessageBox2.Show(ex3.Message);
			}
			this.labelProgress.Visible = false;
			this.WypelnijZamowienia("all");
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// True only when the name, combined with the folder, stays under that folder. The trailing
		/// separator stops "C:\app2" from matching "C:\app". Names the path functions reject return
		/// false.
		/// </summary>
		private bool SciezkaWKatalogu(string katalog, string nazwa)
		{
			try
			{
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
		/// Checks only the first selected inventory. With no selection the index throws, and the
		/// empty catch ignores it.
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
					// A monospaced font keeps the columns of the report aligned.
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
	}
}
