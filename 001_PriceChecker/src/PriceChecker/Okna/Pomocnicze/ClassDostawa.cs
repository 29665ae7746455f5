/*
 * Reads one record from the SQLite table pliki into public fields, looking it up by numer, by id,
 * or as the newest row by data_bl, and exposes the matching rows of pozycje as DataTables. Each
 * Load method calls Init first, so when no row matches or the query fails, the object holds empty
 * strings, id 0 and today's date. The two content properties filter pozycje by whichever id is
 * currently loaded, so a Load call should come first; on a fresh object they query idPliku=0.
 */
using System;
using System.Data;
using Jalvezo;
using Transmisja;

namespace PriceChecker.Okna.Pomocnicze
{
    class ClassDostawa
    {
        public string numer;
        public DateTime data;
        public DateTime data_bl;
        public string hasz;
        public int id;

        public ClassDostawa()
        {
            Init();
        }


        /// <summary>
        /// Resets every field to its default so that values from an earlier load never carry over
        /// into a later lookup.
        /// </summary>
        private void Init()
        {
            numer = "";
            data = data_bl = DateTime.Today;
            id = 0;
            hasz = "";
        }

        /// <summary>
        /// Looks up the file record by its numer and takes only the first matching row.
        /// </summary>
        public void Load(string _numer)
        {
            Init();



            try
            {
                var cmd = new System.Data.SQLite.SQLiteCommand(Program.SqlConnHPrice);
                cmd.CommandText = "select id,numer,hasz,data,data_bl from pliki WHERE numer=@numer";
                cmd.Parameters.AddWithValue("@numer", _numer);

                System.Data.SQLite.SQLiteDataReader reader1 = null;

                try
                {
                    // Errors while executing or reading are caught here, so the reader can still
                    // be closed below. Fields assigned before a failing column read keep their new
                    // values, and the rest keep their reset values.
                    reader1 = cmd.ExecuteReader();

                    if (reader1.Read())
                    {
                        id = reader1.GetInt32(0);
                        numer = reader1.GetString(1);
                        hasz = reader1.GetString(2);
                        data = reader1.GetDateTime(3);
                        data_bl = reader1.GetDateTime(4);
                    }
                }
                catch
                {

                }

                // The reader is closed and disposed whether or not reading succeeded, because the
                // command runs on the shared connection from Program.
                if (reader1 != null)
                {
                    try
                    {
                        if (!reader1.IsClosed)
                        {
                            reader1.Close();
                        }

                        reader1.Dispose();
                    }
                    catch
                    {
                    }
                }

                cmd.Dispose();

            }
            catch (Exception ex)
            {
                // Failures outside the inner block, such as building the command, reset the fields
                // again.
                Init();
            }


        }

        /// <summary>
        /// Does the same as the numer overload but matches the integer key instead.
        /// </summary>
        public void Load(int _id)
        {
            Init();



            try
            {
                var cmd = new System.Data.SQLite.SQLiteCommand(Program.SqlConnHPrice);
                cmd.CommandText = "select id,numer,hasz,data,data_bl from pliki WHERE id=@id";
                cmd.Parameters.AddWithValue("@id", _id);

                System.Data.SQLite.SQLiteDataReader reader1 = null;

                try
                {
                    reader1 = cmd.ExecuteReader();

                    if (reader1.Read())
                    {
                        id = reader1.GetInt32(0);
                        numer = reader1.GetString(1);
                        hasz = reader1.GetString(2);
                        data = reader1.GetDateTime(3);
                        data_bl = reader1.GetDateTime(4);
                    }
                }
                catch
                {

                }

                if (reader1 != null)
                {
                    try
                    {
                        if (!reader1.IsClosed)
                        {
                            reader1.Close();
                        }

                        reader1.Dispose();
                    }
                    catch
                    {
                    }
                }

                cmd.Dispose();

            }
            catch (Exception ex)
            {
                Init();
            }


        }

        /// <summary>
        /// Loads the row with the latest data_bl. When tylkobazowa is true, the LIKE filter
        /// excludes names ending in Z. In LIKE, '_' matches any single character and SQLite
        /// compares ASCII letters case-insensitively by default, so 'A1Z' and 'a1z' are excluded as
        /// well as 'A1_Z'.
        /// </summary>
        public void LoadLast(bool tylkobazowa)
        {
            Init();

            try
            {
                var cmd = new System.Data.SQLite.SQLiteCommand(Program.SqlConnHPrice);
                cmd.CommandText = "select id,numer,hasz,data,data_bl from pliki order by data_bl DESC LIMIT 1";
                if (tylkobazowa) cmd.CommandText = "select id,numer,hasz,data,data_bl from pliki WHERE numer NOT like '%_Z' order by data_bl DESC LIMIT 1";

                System.Data.SQLite.SQLiteDataReader reader1 = null;

                try
                {
                    reader1 = cmd.ExecuteReader();

                    if (reader1.Read())
                    {
                        id = reader1.GetInt32(0);
                        numer = reader1.GetString(1);
                        hasz = reader1.GetString(2);
                        data = reader1.GetDateTime(3);
                        data_bl = reader1.GetDateTime(4);
                    }
                }
                catch
                {

                }

                if (reader1 != null)
                {
                    try
                    {
                        if (!reader1.IsClosed)
                        {
                            reader1.Close();
                        }

                        reader1.Dispose();
                    }
                    catch
                    {
                    }
                }

                cmd.Dispose();

            }
            catch (Exception ex)
            {
                Init();
            }


        }

        /// <summary>
        /// Returns every pozycje row for the loaded id. Because id is an int, the concatenated SQL
        /// can only contain digits.
        /// </summary>
        public DataTable GetContentDataTable
        {
            get
            {
                DataTable ret = new DataTable();

                JalvezoSQLite _lite = new JalvezoSQLite();
                ret = _lite.FillDataTableSQL(Program.SqlConnHPrice, "select * from pozycje WHERE idPliku=" + id.ToString());

                return ret;
            }
        }


        /// <summary>
        /// Returns the same rows as GetContentDataTable, minus those whose itm8 text is exactly 8
        /// characters long and starts with '6'. For example, "61234567" is dropped, while "6123456"
        /// and "71234567" are kept.
        /// </summary>
        public DataTable GetContentDataTableBezPromocyjnych
        {
            get
            {
                DataTable ___ret = new DataTable();

                try
                {
                    JalvezoSQLite _lite = new JalvezoSQLite();
                    DataTable _retData = _lite.FillDataTableSQL(Program.SqlConnHPrice, "select * from pozycje WHERE idPliku=" + id.ToString());

                    // The loop walks backwards so that removing row i does not shift the indexes
                    // of rows still to be checked.
                    for (int i = _retData.Rows.Count - 1; i >= 0; i--)
                    {
                        String _cnn = _retData.Rows[i]["itm8"].ToString();

                        if (_cnn.Length == 8 && _cnn.StartsWith("6"))
                        {
                            _retData.Rows.RemoveAt(i);
                        }
                    }

                    // Commits the row states so the returned table reports no pending changes.
                    _retData.AcceptChanges();

                    return _retData;
                }
                catch
                {
                    // Any failure yields an empty table with no columns rather than an exception.
                    return new DataTable();
                }
            }
        }

    }
}
