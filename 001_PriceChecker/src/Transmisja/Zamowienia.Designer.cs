using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using Jalvezo;
using PriceChecker.Okna;
using PriceChecker.Okna.EksportImport;
using PriceChecker;
using System.Linq;

namespace Transmisja
{
    public partial class Zamowienia : Form
    {
        private void buttonGetDocuments_Click(object sender, EventArgs e)
        {
            //wyczysc dokumenty przed transmisja
            try {System.IO.File.Delete(Program.NazwaWszystkieDokumentyKolektor);} catch { }
            enumTrybTransmisji tryb = Parametry.TrybTransmisji;

            if (tryb == enumTrybTransmisji.Pytaj)
            {
                PriceChecker.Okna.WybierzTryb okno = new WybierzTryb();
                okno.linkLabelFTP.Text = "Pobierz z repozytorium ONLINE";
                okno.ShowDialog();
                tryb = okno.tryb;
                if (tryb == enumTrybTransmisji.Undefined) return;
            }
            if (tryb == enumTrybTransmisji.ActiveSync)
            {
                var lookup = new Dlookup("Zbiorcze pobieranie dokumentów");
                lookup.StartPosition = FormStartPosition.CenterScreen;
                lookup.label1.Text = "Pobieranie danych...";
                lookup.BringToFront();
                lookup.Refresh();
                System.Windows.Forms.Application.DoEvents();
                lookup.Show(); lookup.BringToFront(); lookup.Refresh();
                System.Windows.Forms.Application.DoEvents();

                lookup.PobierzDokumentyzTerminala();

            }
            if (tryb == enumTrybTransmisji.Pendrive)
            {
                var okno = new TransmisjaPendrive("z_kolektora.db", Program.NazwaWszystkieDokumentyKolektor, true, "Zbiorcze pobieranie dokumentów");
                okno.ShowDialog();
            }
            if (tryb == enumTrybTransmisji.Android)
            {
                var okno = new AndroidTransfer(Program.NazwaWszystkieDokumentyKolektor, "z_kolektora.db", true, "Zbiorcze pobieranie dokumentów");
                okno.ShowDialog();
                if (okno.tryb != tryb) tryb = okno.tryb;
            }
            if (tryb == enumTrybTransmisji.FTP)
            {
                var okno = new OnlineDownload(Program.NazwaWszystkieDokumentyKolektor,"", "all_zam", "Zbiorcze pobieranie dokumentów");
                okno.ShowDialog();
            }

            if (!System.IO.File.Exists(Program.NazwaWszystkieDokumentyKolektor)) return;
            System.Windows.Forms.Application.DoEvents();
            SQLiteConnection mojeZamowieniaSQL = null;
            int ile_dodano = 0;
            int ile_zmieniono = 0;
            int licznik = 1;

            try
            {
                mojeZamowieniaSQL = new SQLiteConnection("Data Source=" + Program.NazwaWszystkieDokumentyKolektor + ";");
                mojeZamowieniaSQL.Open();
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                labelProgress.Visible = true;

                List<Int32> listDokumenty = new JalvezoSQLite().FillListOfInt32(new SQLiteCommand("SELECT IdDok FROM dokumenty", mojeZamowieniaSQL), 0, true);
                SQLiteCommand oCmd = new SQLiteCommand("", Program.SqlConnZamowienia);

                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                string bledne = "";

                // wstrzymanie odswiezania widoku zamowien (wówczas funkcja odświezania będzie wykonana tylko raz po co przyspiesza dziłanie)
                dataGridViewWszystkie.SuspendLayout();
                foreach (int idDok in listDokumenty)
                {
                    labelProgress.Text = "Przetwarzanie " + licznik + "/" + listDokumenty.Count;
                    labelProgress.Refresh(); this.Refresh(); System.Windows.Forms.Application.DoEvents();
                    licznik++;
                    ClassDokument kol = new ClassDokument();
                    ClassDokument pc = new ClassDokument();

                    kol.Wczytaj(idDok, mojeZamowieniaSQL);
                    bool istnieje = false;

                    istnieje = new Common().DokumentIstniejeNowy(kol.DataUtworzenia, kol.TypEnum, kol.Opis);

                    if (Parametry.OstrzegajZmienioneZamowienia)
                    {
                        if (istnieje)
                        {
                            int idDokPC = new Common().DokumentIstniejeNowyInt(kol.DataUtworzenia, kol.TypEnum, kol.Opis);
                            pc.Wczytaj(idDokPC, Program.SqlConnZamowienia);
                            if (kol.SumaIlosciTemp(mojeZamowieniaSQL) != pc.SumaIlosci)
                            {
                                if (PriceChecker.MessageBox2.Show(kol.Opis + "\nTen dokument już istnieje.\nCzy zastąpić go dokumentem z kolektora?", "Ostrzeżenie", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    new Common().UsunDokument(idDokPC);
                                    istnieje = false;
                                }
                            }
                        }
                    }

                    if (!istnieje)
                    {
                        int poz = new JalvezoSQLite().GetInt("SELECT COUNT(*) FROM pozycje WHERE IdDok=" + kol.IdDok, mojeZamowieniaSQL);
                        if (poz != 0)
                        {
                            pc = new Common().UtworzDokumnt(kol.DataUtworzenia, kol.DataRealizacji, ((enumTypZamowienia)kol.Typ), kol.Opis, kol.Flaga,"");
                            pc.SetFlaga(8);
                            var table = kol.WszystkiePozycje(mojeZamowieniaSQL);
                            oCmd.CommandText = "BEGIN";
                            oCmd.ExecuteNonQuery();

                            oCmd.CommandText =
                                "INSERT INTO pozycje(IdDok,ean,nazwa,ilosc,ilecoli,ilewcoli,minilosc,itmdostawy,cn,cb,dvl,infod) VALUES (@IdDok,@ean,@nazwa,@ilosc,@ilecoli,@ilewcoli,@minilosc,@itmdostawy,@cn,@cb,@dvl,@infod)";
                            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                            for (int x = 0; x < table.Rows.Count; x++)
                            {
                                if (Program.DemoZamawiacz == true && x > 10) break;
                                ClassItem item = new ClassItem();
                                try
                                {
                                    item.EAN = table.Rows[x]["ean"].ToString();
                                    item.Nazwa = table.Rows[x]["nazwa"].ToString();
                                    item.ITM8 = table.Rows[x]["itmdostawy"].ToString();
                                    decimal cn = 0;
                                    decimal cb = 0;
                                    int dvl = 0;
                                    try { dvl = Convert.ToInt32(table.Rows[x]["dvl"]); } catch { }
                                    try { cb = Convert.ToDecimal(table.Rows[x]["cb"]); } catch { }
                                    try { cn = Convert.ToDecimal(table.Rows[x]["cn"]); } catch { }

                                    item.infod = table.Rows[x]["infod"].ToString();

                                    oCmd.Parameters.Clear();
                                    oCmd.Parameters.AddWithValue("@IdDok", pc.IdDok);
                                    oCmd.Parameters.AddWithValue("@ean", item.EAN);
                                    oCmd.Parameters.AddWithValue("@nazwa", item.Nazwa);
                                    oCmd.Parameters.AddWithValue("@ilecoli", Convert.ToInt32(table.Rows[x]["ilecoli"]));
                                    oCmd.Parameters.AddWithValue("@ilewcoli", Convert.ToInt32(table.Rows[x]["ilewcoli"]));
                                    oCmd.Parameters.AddWithValue("@ilosc", Convert.ToInt32(table.Rows[x]["ilecoli"]) * Convert.ToInt32(table.Rows[x]["ilewcoli"]));
                                    oCmd.Parameters.AddWithValue("@minilosc", 1);
                                    oCmd.Parameters.AddWithValue("@itmdostawy", table.Rows[x]["itmdostawy"].ToString());
                                    oCmd.Parameters.AddWithValue("@cn", cn);
                                    oCmd.Parameters.AddWithValue("@cb", cb);
                                    oCmd.Parameters.AddWithValue("@dvl", dvl);
                                    oCmd.Parameters.AddWithValue("@infod", item.infod);

                                    oCmd.ExecuteNonQuery();
                                }
                                catch
                                {
                                    bledne += kol.DataUtworzenia + " " + kol.Opis + "\r\n";
                                }

                            }
                            ile_dodano++;
                            try
                            {
                                oCmd.CommandText = "COMMIT";
                                oCmd.ExecuteNonQuery();
                            }
                            catch { }

                        }
                    }
                    else
                    {
                        ClassDokument copy = new ClassDokument();
                        copy.Wczytaj(kol.DataUtworzenia, kol.TypEnum, kol.Opis);
                        if (copy.DataRealizacji != kol.DataRealizacji)
                        {
                            new Common().DokumentIstniejacyZmienDate(kol.DataUtworzenia, kol.DataRealizacji, kol.TypEnum, kol.Opis);
                            ile_zmieniono++;
                        }
                    }
                }

                dataGridViewWszystkie.ResumeLayout();
                if (bledne != "") PriceChecker.MessageBox2.Show("W czasie importu wystapiły błędne pozycje w dokumentach:\r\n" + bledne);
                oCmd.Dispose(); System.Windows.Forms.Cursor.Current = Cursors.Default;
                mojeZamowieniaSQL.Close(); mojeZamowieniaSQL.Dispose();
            }
            catch (Exception exceptione)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                PriceChecker.MessageBox2.Show(exceptione.Message);
            }
            System.Windows.Forms.Application.DoEvents();
            labelProgress.Visible = false; System.Windows.Forms.Cursor.Current = Cursors.Default; if (mojeZamowieniaSQL != null) try { mojeZamowieniaSQL.Close(); mojeZamowieniaSQL.Dispose(); } catch { }
            System.Windows.Forms.Application.DoEvents();

            if (ile_dodano > 0 || ile_zmieniono > 0)
            {
                var gridSort = DgvExt.GetDgvSort(dataGridViewWszystkie);
                var gridStandard = DgvExt.GetDgvSort(dataGridViewStandardowe);
                var gridPromo = DgvExt.GetDgvSort(dataGridViewPromocyjne);

                WypelnijZamowienia("all");

                DgvExt.SetDgvSort(gridSort, dataGridViewWszystkie);
                DgvExt.SetDgvSort(gridStandard, dataGridViewStandardowe);
                DgvExt.SetDgvSort(gridPromo, dataGridViewPromocyjne);

                if (ile_dodano > 0 && ile_zmieniono > 0) PriceChecker.MessageBox2.Show("Dodane dokumenty:" + ile_dodano + "\n" + "Zmienione dokumenty:" + ile_zmieniono);
                else if (ile_dodano > 0) PriceChecker.MessageBox2.Show("Dodane dokumenty:" + ile_dodano);
                else if (ile_zmieniono > 0) PriceChecker.MessageBox2.Show("Zmienione dokumenty:" + ile_zmieniono);
            }
        }

        private void buttonSendDocuments_Click(object sender, EventArgs e)
        {
            if (dataGridViewWszystkie.Rows.Count == 0) return;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            System.IO.File.Copy(Program.DBPath + "\\" + Program.DBSQLLITEFile, Program.NazwaWszystkieDokumentyPC, true);

            if (Parametry.PrzechowujDokumentyDni > 0)
            {
                SQLiteConnection conn = null;
                conn = new SQLiteConnection("Data Source=" + Program.NazwaWszystkieDokumentyPC + ";");
                conn.Open();
                if (new Common().IlePrzeterminowanychDokumentow(Parametry.PrzechowujDokumentyDni, conn).Count > 0)
                {
                    var oCMDVacuum = new SQLiteCommand("VACUUM", conn);

                    DateTime dataDokumenty = DateTime.Now;
                    dataDokumenty = dataDokumenty.AddDays(-Parametry.PrzechowujDokumentyDni).Date;
                    try
                    {
                        oCMDVacuum.CommandText = "Delete from pozycje WHERE idDok IN (SELECT idDok FROM dokumenty WHERE data_end<@data)";
                        oCMDVacuum.Parameters.AddWithValue("@data", dataDokumenty);
                        oCMDVacuum.ExecuteNonQuery();
                        oCMDVacuum.Parameters.Clear();
                        oCMDVacuum.CommandText = "Delete from dokumenty WHERE data_end<@data";
                        oCMDVacuum.Parameters.AddWithValue("@data", dataDokumenty);
                        oCMDVacuum.ExecuteNonQuery();
                    }
                    catch (Exception err)
                    {
                        System.Windows.Forms.MessageBox.Show(err.Message);
                    }

                    try
                    {
                        oCMDVacuum.CommandText = "DROP TABLE dodatkowe;DROP TABLE etykiety;DROP TABLE straty;DROP TABLE dokumentyinw;DROP TABLE pozycjeinw;DROP TABLE dokumentysp;DROP TABLE pozycjesp";
                        oCMDVacuum.ExecuteNonQuery();
                    }
                    catch { }
                    try
                    {
                        oCMDVacuum.CommandText = "DROP table dokumenty_detal";
                        oCMDVacuum.ExecuteNonQuery();
                    }
                    catch { }
                    try
                    {
                        oCMDVacuum.CommandText = "DROP table pozycje_detal";
                        oCMDVacuum.ExecuteNonQuery();
                    }
                    catch { }
                    try
                    {
                        oCMDVacuum.CommandText = "VACUUM";
                        oCMDVacuum.ExecuteNonQuery();
                    }
                    catch { }
                    oCMDVacuum.Dispose();
                }
                conn.Close(); conn.Dispose();
            }
            enumTrybTransmisji tryb = Parametry.TrybTransmisji;
            if (tryb == enumTrybTransmisji.Pytaj)
            {
                PriceChecker.Okna.WybierzTryb okno = new WybierzTryb();
                if (!Program.DemoZamawiacz) okno.linkLabelFTP.Visible = true;
                okno.ShowDialog();
                tryb = okno.tryb;
                if (tryb == enumTrybTransmisji.Undefined) return;
            }
            if (tryb == enumTrybTransmisji.ActiveSync)
            {

                if (checkBoxWiecejKolektorow.Checked)
                {
                    do
                    {
                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                        var lookup = new Dlookup("Zbiorcze wysyłanie dokumentów");
                        lookup.StartPosition = FormStartPosition.CenterScreen;
                        lookup.label1.Text = "Wysłanie danych...";
                        lookup.BringToFront();
                        lookup.Refresh();
                        System.Windows.Forms.Application.DoEvents();
                        lookup.Show(); lookup.BringToFront(); lookup.Refresh();
                        System.Windows.Forms.Application.DoEvents();

                        lookup.WyslijDokumentyDoTerminala();
                    }
                    while (PriceChecker.MessageBox2.Show("Naciśnij TAK by ponownie rozpocząć transmisję.\nNaciśnij NIE żeby przerwać eksport zamówień", "Komunikat", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes);

                }
                else
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    var lookup = new Dlookup("Zbiorcze wysyłanie dokumentów");
                    lookup.StartPosition = FormStartPosition.CenterScreen;
                    lookup.label1.Text = "Wysłanie danych...";
                    lookup.BringToFront();
                    lookup.Refresh();
                    System.Windows.Forms.Application.DoEvents();
                    lookup.Show(); lookup.BringToFront(); lookup.Refresh();
                    System.Windows.Forms.Application.DoEvents();

                    lookup.WyslijDokumentyDoTerminala();
                }
            }
            if (tryb == enumTrybTransmisji.Pendrive)
            {
                if (checkBoxWiecejKolektorow.Checked)
                {
                    do
                    {
                        var okno = new TransmisjaPendrive(Program.NazwaWszystkieDokumentyPC, "do_kolektora.db", false, "Zbiorcze wysyłanie dokumentów");
                        okno.ShowDialog();
                    }
                    while (PriceChecker.MessageBox2.Show("Naciśnij TAK by ponownie rozpocząć transmisję.\nNaciśnij NIE żeby przerwać eksport zamówień", "Komunikat", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes);
                }
                else
                {
                    var okno = new TransmisjaPendrive(Program.NazwaWszystkieDokumentyPC, "do_kolektora.db", false, "Zbiorcze wysyłanie dokumentów");
                    okno.ShowDialog();
                }
            }
            if (tryb == enumTrybTransmisji.Android)
            {
                if (checkBoxWiecejKolektorow.Checked)
                {
                    do
                    {
                        var okno = new AndroidTransfer(Program.NazwaWszystkieDokumentyPC, "do_kolektora.db", false, "Zbiorcze wysyłanie dokumentów");
                        okno.ShowDialog();
                        if (okno.tryb == enumTrybTransmisji.FTP) { tryb = enumTrybTransmisji.FTP; break;}
                    }
                    while (PriceChecker.MessageBox2.Show("Naciśnij TAK by ponownie rozpocząć transmisję.\nNaciśnij NIE żeby przerwać eksport zamówień", "Komunikat", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes);
                }
                else
                {
                    var okno = new AndroidTransfer(Program.NazwaWszystkieDokumentyPC, "do_kolektora.db", false, "Zbiorcze wysyłanie dokumentów");
                    okno.ShowDialog();
                    if (okno.tryb == enumTrybTransmisji.FTP) { tryb = enumTrybTransmisji.FTP; }

                }
            }
            if (tryb == enumTrybTransmisji.FTP)
            {
                new Common().WyslijPlikOnline("zamowienia", Program.NazwaWszystkieDokumentyPC, "do_kolektora.zip",DateTime.Now,this,true, "do_kolektora.zip");
            }
        }


        private void kopiujDoSchowkaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TabControl tc = tabControl1;
            if (tc.SelectedIndex == 1)
            {
                if (dataGridViewStandardowe.Rows.Count == 0) return;
                dataGridViewStandardowe.SuspendLayout();
                dataGridViewStandardowe.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                var content = dataGridViewStandardowe.GetClipboardContent();
                if (content != null) Clipboard.SetDataObject(content.GetData(DataFormats.UnicodeText));
                dataGridViewStandardowe.ResumeLayout();
            }
            if (tc.SelectedIndex == 2)
            {
                if (dataGridViewPromocyjne.Rows.Count == 0) return;
                dataGridViewPromocyjne.SuspendLayout();
                dataGridViewPromocyjne.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                var content = dataGridViewPromocyjne.GetClipboardContent();
                if (content != null) Clipboard.SetDataObject(content.GetData(DataFormats.UnicodeText));
                dataGridViewPromocyjne.ResumeLayout();
            }
            if (tc.SelectedIndex == 3)
            {
                if (dataGridViewInwentura.Rows.Count == 0) return;
                dataGridViewInwentura.SuspendLayout();
                dataGridViewInwentura.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                var content = dataGridViewInwentura.GetClipboardContent();
                if (content != null) Clipboard.SetDataObject(content.GetData(DataFormats.UnicodeText));
                dataGridViewInwentura.ResumeLayout();
            }
            if (tc.SelectedIndex == 4 && Parametry.StacjaPaliw)
            {
                if (dataGridViewStacjaPaliw.Rows.Count == 0) return;
                dataGridViewStacjaPaliw.SuspendLayout();
                dataGridViewStacjaPaliw.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                var content = dataGridViewStacjaPaliw.GetClipboardContent();
                if (content != null) Clipboard.SetDataObject(content.GetData(DataFormats.UnicodeText));
                dataGridViewStacjaPaliw.ResumeLayout();
            }
            if (tc.SelectedIndex == 4 && !Parametry.StacjaPaliw)
            {
                if (dataGridViewDetaliczne.Rows.Count == 0) return;
                dataGridViewDetaliczne.SuspendLayout();
                dataGridViewDetaliczne.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                var content = dataGridViewDetaliczne.GetClipboardContent();
                if (content != null) Clipboard.SetDataObject(content.GetData(DataFormats.UnicodeText));
                dataGridViewDetaliczne.ResumeLayout();
            }
            if (tc.SelectedIndex == 5)
            {
                if (dataGridViewDetaliczne.Rows.Count == 0) return;
                dataGridViewDetaliczne.SuspendLayout();
                dataGridViewDetaliczne.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                var content = dataGridViewDetaliczne.GetClipboardContent();
                if (content != null) Clipboard.SetDataObject(content.GetData(DataFormats.UnicodeText));
                dataGridViewDetaliczne.ResumeLayout();
            }
            if (tc.SelectedIndex == 0)
            {
                if (dataGridViewWszystkie.Rows.Count == 0) return;
                dataGridViewWszystkie.SuspendLayout();
                dataGridViewWszystkie.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                var content = dataGridViewWszystkie.GetClipboardContent();
                if (content != null) Clipboard.SetDataObject(content.GetData(DataFormats.UnicodeText));
                dataGridViewWszystkie.ResumeLayout();
            }

            PriceChecker.MessageBox2.Show("Skopiowano tabelę do schowka");
        }
    }
}
