/*
 * Loads stored or file-based promotion documents, opens them in modal forms, and fills their
 * positions with text, minimum quantities, notes, pictures or flags taken from side files. The two
 * database loaders run parameterised scalar queries by gazetka id, try to decompress the joined
 * blob, and deserialize it with BinaryFormatter through a TypeNameConverter binder. The REAPPRO
 * handler reads a .rpo file the same way, renumbers positions and picks a form by size and the
 * Uproszczony flag. The Dodaj* methods take a ClassDokMEA by ref and write only onto positions
 * whose codes match rows of CSV, HTML-table or Excel input; unmatched positions are left as they
 * were.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using Control = System.Windows.Forms.Control;
using TextBox = System.Windows.Forms.TextBox;
using Message = System.Windows.Forms.Message;
using File = System.IO.File;
using Convert = System.Convert;
using System.Linq;
using System.Runtime.CompilerServices;
using Keys = System.Windows.Forms.Keys;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;
using Color = System.Drawing.Color;
using TextAlign = System.Drawing.ContentAlignment;
using CheckBox = System.Windows.Forms.CheckBox;
using EventHandler = System.EventHandler;
using System.Data.SQLite;
using Console = System.Console;
using Button = System.Windows.Forms.Button;
using ComboBox = System.Windows.Forms.ComboBox;
using Transmisja;
using System.Management;
using ExcelDataReader;
using OfficeOpenXml.Drawing.Chart;
using OfficeOpenXml;

namespace PriceChecker.Okna
{
    public partial class Zamawiacz : Form
    {
        private void OpenMEAZBazy(int id) {
			SQLiteCommand sqliteCommand = new SQLiteCommand("", Program.SqlConnMEA);
			int status = -1;
			sqliteCommand.CommandText = "SELECT status FROM gazetki WHERE id=@id";

			sqliteCommand.Parameters.AddWithValue("@id", id);

			// If no gazetki row has this id, ExecuteScalar returns null and the unboxing cast
			// throws, so the id must exist.
			status = (int) sqliteCommand.ExecuteScalar();

			sqliteCommand.Parameters.Clear();
			sqliteCommand.CommandText = "SELECT data_sent FROM gazetki WHERE id=@id";

			sqliteCommand.Parameters.AddWithValue("@id", id);

			// Stays at 0001-01-01 when data_sent is null or not a DateTime: the cast throws and
			// the empty catch keeps this default.
			DateTime data_sent = DateTime.Parse("0001-01-01");
			try {
				data_sent = (DateTime) sqliteCommand.ExecuteScalar();
			} catch {}

			sqliteCommand.Parameters.Clear();
			sqliteCommand.CommandText = "SELECT dane FROM pliki p JOIN gazetki g on p.Id=g.IdFile WHERE g.id=@id";

			sqliteCommand.Parameters.AddWithValue("@id", id);


			byte[] mydata = (byte[]) sqliteCommand.ExecuteScalar();
			sqliteCommand.Dispose();

			byte[] UnCompressedData = null;

			// Falls back to the raw blob when Decompress throws or returns null, so both
			// compressed and uncompressed blobs load.
			try {
				UnCompressedData = Decompress(mydata);

				if (UnCompressedData != null) {
					mydata = UnCompressedData;
				}
			}
			catch {}

			// get binary formatter
			BinaryFormatter xf = new BinaryFormatter();

			// The binder maps serialized type names while Deserialize runs, so it must be set
			// before the call.
			xf.Binder = new TypeNameConverter();

			System.IO.Stream memStream = null;

			ClassDokMEA dm = null;

			try {
				memStream = new System.IO.MemoryStream(mydata);
				dm = (ClassDokMEA) xf.Deserialize(memStream);
			}
			catch (Exception ex) {
				// memStream is still null if the MemoryStream constructor threw (for example on a
				// null blob), hence the inner try.
				try {
					memStream.Close();
				} catch {}

				MessageBox2.Show(ex.Message);
				return;
			}


			memStream.Close();

            if (dm == null) {
                        return;   
            }

            if (status != 0) {
				dm.ReadOnly = true;
			}

			// Read-only rule as it ends up: a reservation date before today always locks the
			// document, otherwise only a non-zero status does. Example: status 0 with RezerwacjaDo
			// yesterday gives true; status 0 with RezerwacjaDo today gives false.
			if (dm.RezerwacjaDo < DateTime.Today.Date) {
				dm.ReadOnly = true;
			}
			else {
				dm.ReadOnly = (status != 0);
			}

			// The wait cursor is cleared and messages pumped first, so the message box does not
			// appear under a busy cursor.
			if (dm.Count == 0) {
                UseWaitCursor = false;
                Application.DoEvents();
                MessageBox2.Show("Dokument MEA nie zawiera pozycji");
				return;
			}

			UseWaitCursor = false;
			Application.DoEvents();

			// In demo mode this method only shows the notice; it does not shorten pozycje itself.
			if (Program.DemoZamawiacz && (dm.pozycje.Count > 10)) {
                UseWaitCursor = false;
                Application.DoEvents();
                MessageBox2.Show("W Wersji demonstracyjnej program odczytuje 10 pierwszych pozycji z dokumentu MEA");
			}

            SkanowanieWithPDF f = new SkanowanieWithPDF(dm);

            // Passes the send date read above, which is 0001-01-01 when none was stored.
            f.DataWyslania = data_sent;
            f.checkBoxPokazUkryjStany.Visible = true;

            // ShowDialog blocks until the form closes; any exception from it is shown to the user
            // instead of leaving this method.
            try {
                f.ShowDialog(this);
                f.Dispose();
            }
            catch (Exception ex) {
                MessageBox2.Show(ex.Message);
                try {
                    f.op.Dispose();
                } catch {} 
            }

			GC.Collect();

			UseWaitCursor = false;
			Application.DoEvents();

            // The gazetki list is refreshed only for an editable document, while the orders list
            // is refreshed in every case that reaches this point.
            if (!dm.ReadOnly) {
                PokazGazetki();
            }

			WypelnijZamowienia();



			dataGridViewDoWyslania.UseWaitCursor = false;
			UseWaitCursor = false;
			Application.DoEvents();


			Cursor.Current = Cursors.Default;

		}

		/// <summary>
		/// Same load as OpenMEAZBazy but returns the document instead of opening a form. There is
		/// no send date and no reservation-date rule, so only status sets ReadOnly. It returns
		/// null, after a message, when deserialization fails or the document has no positions.
		/// </summary>
		private ClassDokMEA OpenMEAZBazyDok(int id) {
			SQLiteCommand sqliteCommand = new SQLiteCommand("", Program.SqlConnMEA);
			int status = -1;
			sqliteCommand.CommandText = "SELECT status FROM gazetki WHERE id=@id";

			sqliteCommand.Parameters.AddWithValue("@id", id);

			status = (int) sqliteCommand.ExecuteScalar();

			sqliteCommand.Parameters.Clear();
			sqliteCommand.CommandText = "SELECT dane FROM pliki p JOIN gazetki g on p.Id=g.IdFile WHERE g.id=@id";

			sqliteCommand.Parameters.AddWithValue("@id", id);


			byte[] mydata = (byte[]) sqliteCommand.ExecuteScalar();
			sqliteCommand.Dispose();

			byte[] UnCompressedData = null;

			try {
				UnCompressedData = Decompress(mydata);

				if (UnCompressedData != null) {
					mydata = UnCompressedData;
				}
			}
			catch {}

			// get binary formatter
			BinaryFormatter xf = new BinaryFormatter();

			xf.Binder = new TypeNameConverter();

			System.IO.Stream memStream = null;

			ClassDokMEA dm = null;

			try {
				memStream = new System.IO.MemoryStream(mydata);
				dm = (ClassDokMEA) xf.Deserialize(memStream);
			}
			catch (Exception ex) {
				try {
					memStream.Close();
				} catch {}
                dm = null;
                MessageBox2.Show(ex.Message);
				return dm;
			}


			memStream.Close();

            if (dm == null) {
                dm = null;
                return dm;   
            }

            if (status != 0) {
				dm.ReadOnly = true;
			}

			if (dm.Count == 0) {
                UseWaitCursor = false;
                Application.DoEvents();
                MessageBox2.Show("Dokument MEA nie zawiera pozycji");
                dm = null;

                return dm;
			}

			return dm;
        }

		/// <summary>
		/// Opens a REAPPRO file chosen by the user, remembers its folder, deserializes it, and
		/// shows it in a form chosen by position count.
		/// </summary>
		private void buttonOpenReaproZTymczasowego(object sender, EventArgs e) {
			OpenFileDialog dialog = new OpenFileDialog();

            try {
                if (Transmisja.Parametry.LastReaproTempDirectory != "") {
                    // The appended backslash makes GetParent return the folder itself: "C:\x\y"
                    // becomes "C:\x\y\", whose parent is "C:\x\y". Any path error is ignored and
                    // the dialog opens at its default folder.
                    dialog.InitialDirectory = Directory.GetParent(Transmisja.Parametry.LastReaproTempDirectory+"\\").ToString();
				}
			} catch {}

			dialog.Filter = "Pliki REAPPRO|*.rpo";
			dialog.ShowDialog();

			// Cancelling the dialog leaves FileName empty.
			if (dialog.FileName == "") {
				return;
			}

			// The folder is saved before the file is parsed, so it is remembered even if
			// deserialization then fails.
			Transmisja.Parametry.LastReaproTempDirectory = Directory.GetParent(dialog.FileName).ToString();
			Parametry.SaveParameters();

			BinaryFormatter xf = new BinaryFormatter();

			xf.Binder = new TypeNameConverter();

			System.IO.Stream memStream = null;

	

			ClassDokREAPRO dm = null;

			try {
				// FileShare.Read lets other readers open the same file while it is deserialized.
				memStream = new System.IO.FileStream(dialog.FileName,FileMode.Open,FileAccess.Read,FileShare.Read);
				dm = (ClassDokREAPRO)xf.Deserialize(memStream);

			}
			catch (Exception ex) {
				try {
					memStream.Close();

				} catch {}

				MessageBox2.Show(ex.Message);
				return;
			}


			memStream.Close();


            if (dm == null)
            {
                return;
            }

            

			if (dm.Count == 0) {
				UseWaitCursor = false;
				Application.DoEvents();
				MessageBox2.Show("Dokument REAPPRO nie zawiera pozycji");
				return;
			}
			
			if (Program.DemoZamawiacz && (dm.pozycje.Count > 10)) {
				UseWaitCursor = false;
				Application.DoEvents();

                try {
                    // Keeps positions 0 to 9; for 25 positions this removes 15 starting at index
                    // 10.
                    dm.pozycje.RemoveRange(10, dm.pozycje.Count - 10);
				} catch {}

				MessageBox2.Show("W Wersji demonstracyjnej program odczytuje 10 pierwszych pozycji z dokumentu REAPPRO");
			}

            UseWaitCursor = false;
			Application.DoEvents();

            

            // ID becomes the list index. The loop stops at the first position whose lp is not
            // index+1, so positions after it keep the ID they were loaded with.
            bool doIDAktualizacji = true;

            for (int i=0; i< dm.pozycje.Count;i++)
            {
                dm.pozycje[i].ID = i;
                if (dm.pozycje[i].lp != i + 1)
                {
                    doIDAktualizacji = false;
                    break;
                }
            }

            // Any lp gap or disorder renumbers every lp as 1..Count. Example: lp 1,2,4 fails at
            // index 2 and becomes 1,2,3.
            if (doIDAktualizacji == false)
            {
                for (int i = 0; i < dm.pozycje.Count; i++)
                {
                    dm.pozycje[i].lp = i + 1;
                }
            }

            // Form choice: up to ReaproPageSize positions always use SkanowanieWithPDFRepro. Above
            // that, a non-Uproszczony document uses ReproPage, and an Uproszczony one uses
            // SkanowanieWithPDFRepro below 651 positions and ReproPage from 651 up. Example: 700
            // Uproszczony positions above the page size open ReproPage.
            if (dm.Count > Parametry.ReaproPageSize) {
                if (dm.Uproszczony)
                {
                    if (dm.Count < 651)
                    {
                        SkanowanieWithPDFRepro f = new SkanowanieWithPDFRepro(dm);
                        f.Text = f.Text + " " + dialog.FileName;
                        f.ShowDialog(this);
                        f.Dispose();
                    }
                    else
                    { 
                    ReproPage f = new ReproPage(dm);
                    f.Text = f.Text + " "+dialog.FileName;
                        f.ShowDialog(this);
                    f.Dispose();
                    }
                } else { 
				   ReproPage f = new ReproPage(dm);
				   f.Text = f.Text + " "+dialog.FileName;
				   f.ShowDialog(this);
				   f.Dispose();
				}
			} else
            {
                // Both branches open the same form with the file name appended to the title.
                if (dm.Uproszczony) {
                    SkanowanieWithPDFRepro f = new SkanowanieWithPDFRepro(dm);
                    f.Text = f.Text + " " + dialog.FileName;
                    f.ShowDialog(this);
                    f.Dispose();
                } else {
                    SkanowanieWithPDFRepro f = new SkanowanieWithPDFRepro(dm);
                    f.Text = f.Text + " " + dialog.FileName;
                    f.ShowDialog(this);
                    f.Dispose();
                }
			}

			// Forces a collection after the dialog and its document are released, before the order
			// list is rebuilt.
			GC.Collect();

			UseWaitCursor = false;
			Application.DoEvents();

            WypelnijZamowienia();
        }

		/// <summary>
		/// Reads a semicolon file as Windows code page 1250. For each line whose fields 0, 1 and 3
		/// parse as Int64, it builds a description from fields 6, 8, 9, 10 and 11 and stores it on
		/// every position with that code. Any line with fewer than 12 fields, or with a non-numeric
		/// key, throws and is skipped by the empty catch.
		/// </summary>
		private void DodajOpisyCSV(string filename, ref ClassDokMEA dm)
        {
			string all = "";

			all = File.ReadAllText(filename, System.Text.Encoding.GetEncoding(1250));

			if (all == "") {
				return;
			}


			// Only CRLF ends a line; a lone LF stays inside a field.
			all = all.Replace("\r\n", ((char) 1).ToString());

			string[] lines = all.Split(new char[] {(char) 1});

			foreach (string l in lines) {
				string[] wrs = l.Split(new char[] {';'});

				if (wrs.Length == 0) {
					continue;
				}

				if (wrs[0] == "") {
					continue;
				}

				try {
					Int64 id = Convert.ToInt64(wrs[0]);
					Int64 oc = Convert.ToInt64(wrs[1]);
					Int64 kod = Convert.ToInt64(wrs[3]);

					// Passing the code through Int64 drops leading zeros, so "00123" matches a
					// kodMEA of "123" but not "00123".
					String kml = Convert.ToInt64(wrs[3]).ToString();

					string mojOpis = "";
					mojOpis = mojOpis + "Forma Promocji:\r" + wrs[6] + "\r";
					mojOpis = mojOpis + "\rMinimalne zamówienie: " + wrs[8] + "\r";
					if (wrs[9] != "") {
						mojOpis = mojOpis + "Limit: " + wrs[9] + "\r";
					}

					mojOpis = mojOpis + "\rUwagi:\r" + wrs[10] + "\r";
					mojOpis = mojOpis + "\rOznaczenia przy półce:\r" + wrs[11];

					// Every position with this kodMEA is updated, not just the first, and MinCOLI
					// is set only when field 8 is an integer.
					for (int a = 0; a < dm.Count; a++) {
						if (dm.pozycje[a].kodMEA == kml) {

							dm.pozycje[a].GazetkaOpis = mojOpis;
							try {
								dm.pozycje[a].MinCOLI = Convert.ToInt32(wrs[8]);
							} catch {}
						}
					}

				} catch 
				{ }
			}
		}    

		/// <summary>
		/// Fills notes, short promo info and descriptions from an Excel workbook, then adds
		/// foto-info text and pictures. The "import telnoren" sheet is preferred and the first
		/// sheet is the fallback. Each read is tried with an explicit configuration and then with
		/// the default reader on a freshly opened stream.
		/// </summary>
		private void DodajOpisyXlS_20180529(string filename, ref ClassDokMEA dm)
		{
			FileInfo fi;
			try
			{
				fi = new System.IO.FileInfo(filename);
			}
			catch
			{ }

			FileStream stream = null;

			System.Data.DataTable ArkuszDodatkowy = null;
			IExcelDataReader excelReader = null;


			try
			{
				stream = File.Open(filename, FileMode.Open, FileAccess.Read);

				try
				{
					excelReader = ExcelReaderFactory.CreateReader(stream, new ExcelReaderConfiguration());
					ArkuszDodatkowy = excelReader.AsDataSet(new ExcelDataSetConfiguration()).Tables["import telnoren"];
				}
				catch
				{
					try
					{
						stream = File.Open(filename, FileMode.Open, FileAccess.Read);

						excelReader = ExcelReaderFactory.CreateReader(stream);

						ArkuszDodatkowy
							= excelReader.AsDataSet(new ExcelDataSetConfiguration()).Tables["import telnoren"];
					}
					catch
					{
						ArkuszDodatkowy = null;
					}
				}

				// A null table here makes the Select below throw, which ends in the outer catch
				// and shows the message for the whole sheet.
				if (ArkuszDodatkowy == null)
				{
					try
					{
						excelReader = ExcelReaderFactory.CreateReader(stream, new ExcelReaderConfiguration());
						ArkuszDodatkowy = excelReader.AsDataSet(new ExcelDataSetConfiguration()).Tables[0];
					}
					catch
					{
						try
						{
							stream = File.Open(filename, FileMode.Open, FileAccess.Read);

							excelReader = ExcelReaderFactory.CreateReader(stream);

							ArkuszDodatkowy
								= excelReader.AsDataSet(new ExcelDataSetConfiguration()).Tables[0];
						}
						catch
						{
							ArkuszDodatkowy = null;
						}
					}
				}


				for (int i = 0; i < dm.pozycje.Count; i++)
				{
					string itm8 = dm.pozycje[i].itm8;
					// Single quotes are doubled because the code is placed inside a quoted
					// DataTable.Select filter literal.
					string itm8Filtr = (itm8 ?? "").Replace("'", "''");

					// Matches on Column7 or Column8, the default names ExcelDataReader gives the
					// eighth and ninth columns; only the first matching row is used below.
					System.Data.DataRow[] asd = ArkuszDodatkowy.Select("Column7='" + itm8Filtr + "' OR Column8='"+itm8Filtr+"'", "");

					if (asd != null)
					{
						if (asd.Length > 0)
						{
							string dodatkowystring = "";

							// Columns 10 to 20 each become a labelled paragraph ending in two CRs;
							// an empty cell adds nothing.
							try
							{
								if ((string)asd[0][10].ToString() != "")
								{ dodatkowystring = dodatkowystring + "Forma Promocji: " + (string)asd[0][10].ToString() + "\r\r"; }
							}
							catch { }

							try
							{
								if ((string)asd[0][11].ToString() != "")
								{ dodatkowystring = dodatkowystring + "Rodzaj MEGAPROMOCJI: " + (string)asd[0][11].ToString() + "\r\r"; }
							}
							catch { }

							try
							{
								if ((string)asd[0][12].ToString() != "")
								{ dodatkowystring = dodatkowystring + "Wariant MEGAPROMOCJI: " + (string)asd[0][12].ToString() + "\r\r"; }
							}
							catch { }

							try
							{
								if ((string)asd[0][13].ToString() != "")
								{ dodatkowystring = dodatkowystring + "Ilość sztuk w MEGAPROMOCJI: " + (string)asd[0][13].ToString() + "\r\r"; }
							}
							catch { }

							try
							{
								if ((string)asd[0][14].ToString() != "")
								{ dodatkowystring = dodatkowystring + "Cena w MEGAPROMOCJI wielosztuki: " + (string)asd[0][14].ToString() + "\r\r"; }
							}
							catch { }

							try
							{
								if ((string)asd[0][15].ToString() != "")
								{ dodatkowystring = dodatkowystring + "Inny gratis: " + (string)asd[0][15].ToString() + "\r\r"; }
							}
							catch { }

							try
							{
								if ((string)asd[0][16].ToString() != "")
								{ dodatkowystring = dodatkowystring + "Cena cesji do rozliczeń: " + (string)asd[0][16].ToString() + "\r\r"; }
							}
							catch { }

							try
							{
								if ((string)asd[0][17].ToString() != "")
								{ dodatkowystring = dodatkowystring + "Cena dla klienta: " + (string)asd[0][17].ToString() + "\r\r"; }
							}
							catch { }



							try
							{
								if ((string)asd[0][18].ToString() != "")
								{ dodatkowystring = dodatkowystring + "limit dla klienta: " + (string)asd[0][18].ToString() + "\r\r"; }
							}
							catch { }


							try
							{
								if ((string)asd[0][19].ToString() != "")
								{ dodatkowystring = dodatkowystring + "Forma dostawy: " + (string)asd[0][19].ToString() + "\r\r"; }
							}
							catch { }

							try
							{
								if ((string)asd[0][20].ToString() != "")
								{ dodatkowystring = dodatkowystring + "Oznaczenia przy półce: " + (string)asd[0][20].ToString() + "\r\r"; }
							}
							catch { }

							string notatka = "";
							if ((string)asd[0][10].ToString() != "")
							{ notatka = (string)asd[0][10].ToString(); }

							// proinfo is a short code chosen by column 11, compared lowercased
							// with spaces removed. Example: column 11 "X + Y", column 12 "2+1",
							// column 17 "9.99", column 16 empty and column 18 "5" give "2+1;
							// S:9.99; LI: 5".
							string proinfo = "";

							try
							{
								if ((string)asd[0][11].ToString() != "")
								{
									if ((string)asd[0][11].ToString().ToLower().Replace(" ", "") == "rabatnaliczanyprzykasie")
									{ proinfo = "RnK S:" + (string)asd[0][17].ToString() + " Z:" + (string)asd[0][16].ToString(); }


									if (asd[0][11].ToString().ToLower().Replace(" ", "").Contains("x+y"))
									{
										proinfo = (string)asd[0][12].ToString();

										if ((string)asd[0][17].ToString() != "")
										{ proinfo = proinfo + "; S:" + (string)asd[0][17].ToString(); }

										if ((string)asd[0][16].ToString() != "")
										{ proinfo = proinfo + " Z:" + (string)asd[0][16].ToString(); }
									}

									if ((string)asd[0][11].ToString().ToLower().Replace(" ", "") == "xszt.zayzł")
									{
										proinfo = (string)asd[0][13].ToString() + " za " + (string)asd[0][14].ToString();

										if ((string)asd[0][17].ToString() != "")
										{ proinfo = proinfo + "; S:" + (string)asd[0][17].ToString(); }

										if ((string)asd[0][16].ToString() != "")
										{ proinfo = proinfo + " Z:" + (string)asd[0][16].ToString(); }
									}

									if ((string)asd[0][18].ToString() != "")
									{
										proinfo += proinfo == "" ? "LI: " + (string)asd[0][18].ToString() : "; LI: " + (string)asd[0][18].ToString();
									}
								}
							}
							catch { }

							// Line feeds in the note become spaces so it stays on one line.
							dm.pozycje[i].notatka = notatka.Replace("\n", " "); ;
							dm.pozycje[i].infod = proinfo;
							dm.pozycje[i].GazetkaOpis = dodatkowystring;
						}
					}

				}


			}
			catch (Exception e)
			{
				MessageBox2.Show(e.Message);
			}

			// The foto-info sheet is read from the same reader that read the main sheet; if that
			// reader is null or fails, the picture pass is skipped.
			System.Data.DataTable fotoinfo = null;

			try
			{
				fotoinfo = excelReader.AsDataSet(new ExcelDataSetConfiguration()).Tables["foto-info"];
			}
			catch
			{
				try
				{
					fotoinfo = excelReader.AsDataSet(new ExcelDataSetConfiguration()).Tables["foto-info"];
				}
				catch
				{
					fotoinfo = null;
				}
			}

			if (fotoinfo != null)
			{
				// An empty foto-info sheet counts as missing, which also skips the picture pass
				// below.
				if (fotoinfo.Rows.Count == 0)
				{
					fotoinfo = null;
				}
			}

			if (fotoinfo != null)
			{
				foreach (System.Data.DataRow myRow in fotoinfo.Rows)
				{
					try
					{
						string itm = "";
						string ean = "";

						string infodotow = "";
						try
						{
							// Rows whose first cell is not an Int64, such as headers, are skipped.
							itm = myRow[0].ToString();

							Int64 testint = Int64.Parse(itm);

						}
						catch { continue; }

						try
						{
							itm = myRow[0].ToString();

							ean = myRow[1].ToString();
						}
						catch { continue; }


						infodotow = "FOTOINFO\r";

						infodotow = infodotow + myRow[3].ToString() + "\r";

						infodotow = infodotow + myRow[4].ToString() + "\r";

						infodotow += myRow[7].ToString() == "" ? "" : myRow[7].ToString() + "\r";

						infodotow = infodotow + "C.zakupu: " + myRow[9].ToString() + "\r";

						infodotow = infodotow + "C.półkowa: " + myRow[10].ToString() + "\r";

						try
						{
							// The "0.00%" format multiplies by 100, so 0.253 shows as "25.30%". A
							// cell that does not parse leaves the margin line out.
							infodotow = infodotow + "Marża: " + decimal.Parse(myRow[11].ToString()).ToString("0.00%") + "\r";
						}
						catch { }
						

						int p = -1;
						// Matches the first position whose kodMEA or itm8 equals the first cell,
						// or whose ean equals the second cell.
						p = dm.pozycje.FindIndex(x => (x.kodMEA == itm || x.ean == ean || x.itm8 == itm) );

						if (p > -1)
						{
							var g = dm.pozycje[p];

							// Appends directly when the existing description is empty after
							// removing CRs; otherwise it inserts a blank line first.
							g.GazetkaOpis = g.GazetkaOpis.Replace("\r","") == "" ? g.GazetkaOpis + infodotow : g.GazetkaOpis + "\r\r" + infodotow;
							dm.pozycje[p] = g;
						}

					}
					catch {}


				}
			}

			// The reader is disposed and the stream closed before the file is opened again for
			// EPPlus.
			if (excelReader != null) { excelReader.Dispose(); }

			try { if (stream != null) { stream.Close(); } } catch { }

			if (fotoinfo != null)
			{
				try
				{
					stream = File.Open(filename, FileMode.Open, FileAccess.Read);
					// EPPlus loads the same workbook again to reach the drawings on foto-info.
					ExcelPackage package = new ExcelPackage();
					package.Load(stream);
					ExcelWorksheet workSheet = package.Workbook.Worksheets["foto-info"];

					foreach (OfficeOpenXml.Drawing.ExcelDrawing d in workSheet.Drawings)
					{
						Image img = null;
						try
						{
							// A drawing that is not an ExcelPicture makes the as-cast null, so
							// .Image throws and the drawing is skipped.
							img = (d as OfficeOpenXml.Drawing.ExcelPicture).Image;
						}
						catch { }

						if (img != null)
						{
							string itm = "";
							string ean = "";

							// From.Row is zero-based and GetValue is one-based, so +1 reads the
							// row holding the picture's top-left corner; columns 1 and 2 hold the
							// item code and the EAN.
							itm = workSheet.GetValue(d.From.Row + 1, 1).ToString();
							ean = workSheet.GetValue(d.From.Row + 1, 2).ToString();

							int p = -1;
							p = dm.pozycje.FindIndex(x => (x.kodMEA == itm || x.ean == ean || x.itm8 == itm));

							if (p > -1)
							{
								try
								{
									var g = dm.pozycje[p];

									// When HasImage is true the picture is added to the existing
									// list; otherwise the list is replaced by one holding only
									// this picture.
									if (g.HasImage)
									{
										g.Obrazki.Add(img);

										// The EAN line is added at most once per position, and
										// only for cell text longer than 20 characters. Without
										// spaces, pipes become spaces:
										// "1111111111111|2222222222222" becomes "1111111111111
										// 2222222222222". With spaces, pipes are removed.
										if (!g.GazetkaOpis.Contains("\rKody EAN: "))
										{


											if (ean.Contains(" "))
											{
												if (ean.Length > 20)
												{
													g.GazetkaOpis = g.GazetkaOpis + "\rKody EAN: " + ean.Replace("|", "").Replace("\r", "").Replace("\n", "");
												}
											}
											else
											{
												if (ean.Length > 20)
												{
													g.GazetkaOpis = g.GazetkaOpis + "\rKody EAN: " + ean.Replace("|", " ").Replace("\r", "").Replace("\n", "");
												}
											}

										}
									}
									else
									{
										g.Obrazki = new List<Image>();
										g.Obrazki.Add(img);
									}

								}
								catch { }
							}
						}
					}

				}
				catch { }

				try { if (stream != null) { stream.Close(); } } catch { }
			}
		}

		/// <summary>
		/// Sets Szczyt to true on every position whose kodMEA appears in column 2 of the workbook's
		/// second sheet; it never sets false. A workbook whose second sheet cannot be read returns
		/// early and leaves every position unchanged.
		/// </summary>
		private void DodajSzczyty(string filename, ref ClassDokMEA dm)
		{
			FileInfo fi;
			try
			{
				fi = new System.IO.FileInfo(filename);
			}
			catch
			{ }

			FileStream stream = null;

			System.Data.DataTable ArkuszDodatkowy = null;
			IExcelDataReader excelReader = null;


			try
			{
				stream = File.Open(filename, FileMode.Open, FileAccess.Read);

				try
				{
					excelReader = ExcelReaderFactory.CreateReader(stream, new ExcelReaderConfiguration());
					ArkuszDodatkowy = excelReader.AsDataSet(new ExcelDataSetConfiguration()).Tables[1];
				}
				catch
				{
					try
					{
						stream = File.Open(filename, FileMode.Open, FileAccess.Read);

						excelReader = ExcelReaderFactory.CreateReader(stream);

						ArkuszDodatkowy
							= excelReader.AsDataSet(new ExcelDataSetConfiguration()).Tables[1];
					}
					catch
					{
						ArkuszDodatkowy = null;
						return;
					}
				}

				// Column 2 cells that parse as Int32 are rewritten without leading zeros ("00042"
				// becomes "42") so they match kodMEA. Cells that do not parse are left as they
				// are.
				for (int r=0;r< ArkuszDodatkowy.Rows.Count;r++)
				{
					try
					{
						ArkuszDodatkowy.Rows[r][2] = Int32.Parse(ArkuszDodatkowy.Rows[r][2].ToString()).ToString();
					}
					catch
					{
					}
				}

				for (int i = 0; i < dm.pozycje.Count; i++)
				{
					string kodmea = dm.pozycje[i].kodMEA;

					System.Data.DataRow[] asd = ArkuszDodatkowy.Select("Column2='" + (kodmea ?? "").Replace("'", "''") + "'", "");

					if (asd != null)
					{
						if (asd.Length > 0)
						{
							dm.pozycje[i].Szczyt = true;
						}
					}

				}


			}
			catch (Exception e)
			{
				MessageBox2.Show(e.Message);
			}

			if (excelReader != null) { excelReader.Dispose(); }

			try { if (stream != null) { stream.Close(); } } catch { }
		}


		/// <summary>
		/// Same line format and key handling as DodajOpisyCSV, but the Uwagi text can carry over
		/// from the last matched line. The values nazwa, paprzopis and paruwagi hold fields 11, 6
		/// and 10 of that line, and they change only when a line matches a position.
		/// </summary>
		private void DodajOpisy2(string filename, ref ClassDokMEA dm)
        {
			string all = "";

			all = File.ReadAllText(filename, System.Text.Encoding.GetEncoding(1250));

			if (all == "") {
				return;
			}


			all = all.Replace("\r\n", ((char) 1).ToString());

			string[] lines = all.Split(new char[] {(char) 1});

			string nazwa = "";
			string paprzopis = "";
			string paruwagi = "";

			for (int l=0;l< lines.Length;l++) {

				string[] wrs = lines[l].Split(new char[] {';'});

				if (wrs.Length == 0) {
					continue;
				}

				if (wrs[0] == "") {
					continue;
				}

				try {
					Int64 id = Convert.ToInt64(wrs[0]);
					Int64 oc = Convert.ToInt64(wrs[1]);
					Int64 kod = Convert.ToInt64(wrs[3]);

					String kml = Convert.ToInt64(wrs[3]).ToString();

					string mojOpis = "";
					mojOpis = mojOpis + "Forma Promocji:\r" + wrs[6] + "\r";
					mojOpis = mojOpis + "\rMinimalne zamówienie: " + wrs[8] + "\r";
					if (wrs[9] != "") {
						mojOpis = mojOpis + "Limit: " + wrs[9] + "\r";
					}

					// When field 10 equals the carried notes, the line's own notes are used and
					// the carried values are cleared. When it differs, and fields 6 and 11 both
					// equal the carried ones, the carried notes are used. An empty field 10 that
					// does not meet that condition adds no Uwagi section at all.
					if (wrs[10] != paruwagi) {
						if (wrs[10] == "") {
							if (wrs[11] == nazwa && wrs[6] == paprzopis) {
								mojOpis = mojOpis + "\rUwagi:\r" + paruwagi + "\r";

							}
						}
						else {
							if (wrs[6] == paprzopis && wrs[11] == nazwa) {
								mojOpis = mojOpis + "\rUwagi:\r" + paruwagi + "\r";
								// Overwriting field 10 keeps the carried notes in paruwagi when
								// this line matches and updates the state below.
								wrs[10] = paruwagi;
							}
							else {
								mojOpis = mojOpis + "\rUwagi:\r" + wrs[10] + "\r";
							}
						}

					}
					else {
						mojOpis = mojOpis + "\rUwagi:\r" + wrs[10] + "\r";
						nazwa = paprzopis = paruwagi = "";
					}
					mojOpis = mojOpis + "\rOznaczenia przy półce:\r" + wrs[11];

					for (int a = 0; a < dm.Count; a++) {
						if (dm.pozycje[a].kodMEA == kml) {

							dm.pozycje[a].GazetkaOpis = mojOpis;
							try {
								dm.pozycje[a].MinCOLI = Convert.ToInt32(wrs[8]);
							} catch {}

							nazwa = wrs[11];

							paprzopis = wrs[6];

							paruwagi = wrs[10];
						}
					}


				} catch 
				{ }
			}
		}


		/// <summary>
		/// Parses an HTML table saved as MHT, in code page 1250. Rows split at &lt;/tr&gt; and
		/// cells at &lt;/td&gt;. Each cell keeps only the text after its last '&gt;', so "&lt;td
		/// class=x&gt;123" becomes "123". Rows with fewer than 14 cells are skipped.
		/// </summary>
		private void DodajOpisyMHT(string filename, ref ClassDokMEA dm)
        {
			string all = "";



			all = File.ReadAllText(filename, System.Text.Encoding.GetEncoding(1250));

			if (all == "") {
				return;
			}


			all = all.Replace("\r\n", "");

			all = all.Replace("&nbsp", "");

			all = all.Replace("</tr>", ((char) 1).ToString());

			string[] lines = all.Split(new char[] {(char) 1});

			string pkod = "";
			int iuwagi = 0;

			for (int l=0;l< lines.Length;l++) {
				lines[l] = lines[l].Replace("</td>", ((char) 1).ToString());

				string[] wrs = lines[l].Split(new char[] {(char) 1});
				// wrs2 keeps the untrimmed cells, so the rowspan attribute of cell 10 can still be
				// read and its raw text reused as notes.
				string[] wrs2 = lines[l].Split(new char[] { (char)1 });

				if (wrs.Length == 0) {
					continue;
				}

				if (wrs[0] == "") {
					continue;
				}

				if (wrs.Length < 14) {
					continue;
				}

				try {
					for (int wrsc = 0; wrsc < wrs.Length; wrsc++)
					{
						try
						{
							wrs[wrsc] = wrs[wrsc].Substring(wrs[wrsc].LastIndexOf(">") + 1, wrs[wrsc].Length - wrs[wrsc].LastIndexOf(">") - 1);
						}
						catch
						{ }
					}


					Int64 id = Convert.ToInt64(wrs[0]);
					Int64 oc = Convert.ToInt64(wrs[1]);
					Int64 kod = Convert.ToInt64(wrs[3]);

					if (wrs2[10].ToLower().Contains("rowspan"))
					{
						// In quoted-printable MHT, '=' appears as "=3D". For a cell 10 holding
						// "rowspan=3D4 class" this reads the text after "3D" up to the first
						// space, which is 4, and keeps the raw cell in pkod.
						iuwagi = Convert.ToInt32(wrs2[10].Replace("3D", ((char)1).ToString()).Split(new char[] { (char)1 })[1].Split(new char[] { ' ' })[0]);

						pkod = wrs2[10];
					}

					String kml = Convert.ToInt64(wrs[3]).ToString();

					string mojOpis = "";
					mojOpis = mojOpis + "Forma Promocji:\r" + wrs[6] + "\r";
				
					mojOpis = mojOpis + "\rMinimalne zamówienie: " + wrs[8] + "\r";
					if (wrs[9] != "") {
						mojOpis = mojOpis + "Limit: " + wrs[9] + "\r";
					}


					// With iuwagi 4, this row and the next three get pkod as their notes, each
					// decrementing the counter. After that, each row's own raw cell 10 is used
					// again.
					if (iuwagi > 0)
					{
						mojOpis = mojOpis + "\rUwagi:\r" + pkod + "\r";
						iuwagi--;
					}
					else
					{
						mojOpis = mojOpis + "\rUwagi:\r" + wrs2[10] + "\r";
						pkod = wrs2[10];
					}

					mojOpis = mojOpis + "\rOznaczenia przy półce:\r" + wrs[11];

				

					// Every position with the Int64-normalised code gets the description, and
					// MinCOLI is set when field 8 is an integer.
					for (int a = 0; a < dm.Count; a++) {
						if (dm.pozycje[a].kodMEA == kml) {

							dm.pozycje[a].GazetkaOpis = mojOpis;
							try {
								dm.pozycje[a].MinCOLI = Convert.ToInt32(wrs[8]);
							} catch {}
						}
					}


				} catch 
				{ }
			}
		}
	}

}
