using System;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using PriceChecker;

namespace Transmisja
{
    partial class Common
    {
        /// <summary>
        /// Id gazetki o podanym numerze w historii MEA (mea.db), 0 gdy jej nie ma.
        /// </summary>
        public int MEAJestWBazie(string numer)
        {
            int id = 0;
            SQLiteCommand com = new SQLiteCommand("SELECT id FROM gazetki WHERE numer=@numer", Program.SqlConnMEA);
            com.Parameters.AddWithValue("@numer", numer);
            try
            {
                id = Convert.ToInt32(com.ExecuteScalar());
            }
            catch { }
            com.Dispose();
            return id;
        }

        /// <summary>
        /// Zapisuje gazetkę w historii MEA: dokument (BinaryFormatter, gzip) w tabeli pliki i wiersz w gazetki ze statusem 0.
        /// wyslane = gazetka została wysłana (data_sent = teraz).
        /// </summary>
        public void MEAZapiszDoBazy(ClassDokMEA dok, bool wyslane)
        {
            SQLiteCommand com = new SQLiteCommand("", Program.SqlConnMEA);
            try
            {
                com.CommandText = "INSERT INTO pliki (dane) VALUES (@dane)";
                com.Parameters.AddWithValue("@dane", MEADaneDokumentu(dok));
                com.ExecuteNonQuery();
                com.Parameters.Clear();
                com.CommandText = "SELECT last_insert_rowid()";
                int idFile = Convert.ToInt32(com.ExecuteScalar());

                com.CommandText = "INSERT INTO gazetki (numer,status,data_start,data_end,data_sent,IdFile,rezerwacja_do,przetworzone) VALUES (@numer,0,@data_start,@data_end,@data_sent,@IdFile,@rezerwacja_do,@przetworzone)";
                com.Parameters.AddWithValue("@numer", dok.numer);
                com.Parameters.AddWithValue("@data_start", dok.Od);
                com.Parameters.AddWithValue("@data_end", dok.Do);
                com.Parameters.AddWithValue("@data_sent", wyslane ? (object)DateTime.Now : DBNull.Value);
                com.Parameters.AddWithValue("@IdFile", idFile);
                com.Parameters.AddWithValue("@rezerwacja_do", dok.RezerwacjaDo);
                com.Parameters.AddWithValue("@przetworzone", (int)enumStatusMEAPrzetworzono.Nie);
                com.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox2.Show(ex.Message);
            }
            com.Dispose();
        }

        /// <summary>
        /// Zastępuje w historii MEA dokument gazetki o tym samym numerze i jej daty; wyslane = ustawia data_sent na teraz.
        /// </summary>
        public void MEAUpdateBazy(ClassDokMEA dok, bool wyslane)
        {
            SQLiteCommand com = new SQLiteCommand("", Program.SqlConnMEA);
            try
            {
                com.CommandText = "UPDATE pliki SET dane=@dane WHERE Id IN (SELECT IdFile FROM gazetki WHERE numer=@numer)";
                com.Parameters.AddWithValue("@dane", MEADaneDokumentu(dok));
                com.Parameters.AddWithValue("@numer", dok.numer);
                com.ExecuteNonQuery();
                com.Parameters.Clear();

                com.CommandText = "UPDATE gazetki SET data_start=@data_start,data_end=@data_end,rezerwacja_do=@rezerwacja_do" + (wyslane ? ",data_sent=@data_sent" : "") + " WHERE numer=@numer";
                com.Parameters.AddWithValue("@data_start", dok.Od);
                com.Parameters.AddWithValue("@data_end", dok.Do);
                com.Parameters.AddWithValue("@rezerwacja_do", dok.RezerwacjaDo);
                com.Parameters.AddWithValue("@data_sent", DateTime.Now);
                com.Parameters.AddWithValue("@numer", dok.numer);
                com.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox2.Show(ex.Message);
            }
            com.Dispose();
        }

        /// <summary>
        /// Wpis do dziennika gazetki (tabela log w mea.db).
        /// </summary>
        public void MEAZapiszLog(string numer, string tresc)
        {
            SQLiteCommand com = new SQLiteCommand("INSERT INTO log (nrmea,tresc,data) VALUES (@nrmea,@tresc,@data)", Program.SqlConnMEA);
            com.Parameters.AddWithValue("@nrmea", numer);
            com.Parameters.AddWithValue("@tresc", tresc);
            com.Parameters.AddWithValue("@data", DateTime.Now);
            try
            {
                com.ExecuteNonQuery();
            }
            catch { }
            com.Dispose();
        }

        /// <summary>
        /// Czas ostatniego sprawdzenia statusów gazetek (Athos), zapisany w parametrach mea.db; DateTime.MinValue gdy nie sprawdzano.
        /// </summary>
        public DateTime MEALastAthosCheck()
        {
            DateTime data = DateTime.MinValue;
            SQLiteCommand com = new SQLiteCommand("SELECT datevalue FROM parametry WHERE nazwa='MEALastAthosCheck'", Program.SqlConnMEA);
            try
            {
                object o = com.ExecuteScalar();
                if (o != null && o != DBNull.Value)
                    data = Convert.ToDateTime(o);
            }
            catch { }
            com.Dispose();
            return data;
        }

        byte[] MEADaneDokumentu(ClassDokMEA dok)
        {
            MemoryStream ms = new MemoryStream();
            using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
            {
                new BinaryFormatter().Serialize(gz, dok);
            }
            return ms.ToArray();
        }
    }
}
