/*
 * Wraps System.Data.SQLite calls so that SQL text or prepared commands come back as DataTables,
 * lists with duplicates removed, or single values converted to string, int, long, decimal or
 * DateTime. Most methods catch exceptions and return a sentinel instead: an empty table, "", -1,
 * decimal minus one or a fixed DateTime. A caller therefore cannot tell a failure from a real
 * value equal to that sentinel. The DataTable methods and the connection-taking FillListOfString
 * open a closed connection and leave it open. The other query methods never open the connection
 * themselves.
 */
namespace Jalvezo;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Windows.Forms;

using PriceChecker;


/// <summary>
/// Holds no fields, so one instance can be shared across any number of connections.
/// </summary>
public class JalvezoSQLite
{
  /// <summary>
  /// Pobiera dane na podstawie polecenia SQL, wypełnia DataTable
  /// </summary>
  public DataTable FillDataTableSQL(SQLiteConnection connection, string selectCommand)
  {
    DataTable dt = new DataTable();
    try
    {
      // Only a Closed connection is opened, and it stays open after return, so closing it is left
      // to the caller.
      if (connection.State == ConnectionState.Closed) connection.Open();
      var adapter = new SQLiteDataAdapter(selectCommand, connection);
      dt.Locale = CultureInfo.InvariantCulture;
      adapter.Fill(dt);
    }
    catch { }
    // If anything fails, the error is discarded and the caller gets the table as it stands.
    return dt;
  }

  public DataTable FillDataTableSQL(SQLiteCommand selectCommand)
  {
    DataTable dt = new DataTable();
    try
    {
      // A null Connection raises NullReferenceException here, and the catch below does not handle
      // it.
      if (selectCommand.Connection.State == ConnectionState.Closed) selectCommand.Connection.Open();
      var adapter = new System.Data.SQLite.SQLiteDataAdapter(selectCommand);
      dt.Locale = CultureInfo.InvariantCulture;
      dt.TableName = "tabela";
      adapter.Fill(dt);
    }
    catch (SQLiteException)
    {
    }
    // Only SQLiteException is swallowed in this overload. Any other exception reaches the caller.
    return dt;
  }

  public DataTable FillDataTableSQLEx(SQLiteCommand selectCommand)
  {
    DataTable dt = new DataTable();
    try
    {
      if (selectCommand.Connection.State == ConnectionState.Closed)
        selectCommand.Connection.Open();

      var adapter = (System.Data.Common.DbDataAdapter)(new System.Data.SQLite.SQLiteDataAdapter(selectCommand));
      dt.Locale = CultureInfo.InvariantCulture;
      dt.TableName = "tabela";
      // The schema is loaded before any rows, so the first two columns can be retyped to DateTime
      // and Fill then converts stored values into those types.
      adapter.FillSchema(dt, SchemaType.Source);
      // Columns 0 and 1 must exist. A one-column result makes the next line throw, and the caught
      // error returns a table with its schema but no rows.
      if (dt.Columns[0].ColumnName == "okres_start") dt.Columns[0].DataType = typeof(DateTime);
      if (dt.Columns[1].ColumnName == "okres_end") dt.Columns[1].DataType = typeof(DateTime);
      adapter.Fill(dt);
    }
    catch { }
    return dt;
  }

  public List<int> FillListOfInt32(SQLiteCommand command, int nr_pola, bool dispose)
  {
    var list = new List<int>();
    // ExecuteReader runs outside the try, so a bad query or a closed connection throws to the
    // caller instead of yielding an empty list.
    var reader = command.ExecuteReader();
    while (reader.Read())
    {
      // The try covers each row separately, so a row whose value can't be read as an int is
      // skipped and reading continues.
      try
      {
        int value = reader.GetInt32(nr_pola);
        // Contains scans the list linearly and keeps first-seen order. For example, the values 3,
        // 1, 3, 2 give [3, 1, 2].
        if (list.Contains(value)) continue;
        else list.Add(value);
      }
      catch { }
    }

    if (reader is not null)
    {
      if (!reader.IsClosed) reader.Close();
      reader.Dispose();
    }

    // When dispose is true, only the command is released. Its connection is not touched.
    if (dispose) command.Dispose();

    return list;
  }

  public List<string> FillListOfString(SQLiteCommand command, int nr_pola, bool dispose)
  {
    var list = new List<string>();
    var reader = command.ExecuteReader();
    while (reader.Read())
    {
      try
      {
        // A row where GetString throws, such as one holding NULL, is skipped and does not end the
        // loop.
        string value = reader.GetString(nr_pola);
        if (list.Contains(value)) continue;
        else list.Add(value);
      }
      catch { }
    }

    if (reader is not null)
    {
      if (!reader.IsClosed) reader.Close();
      reader.Dispose();
    }

    if (dispose) command.Dispose();

    return list;
  }


  public List<string> FillListOfString(SQLiteConnection connection, string scommand, int nr_pola, bool dispose)
  {
    var list = new List<string>();
    if (connection.State == ConnectionState.Closed) connection.Open();
    // The command is built from raw SQL text, and it is disposed only when dispose is true.
    var command = new SQLiteCommand(scommand, connection);
    var reader = command.ExecuteReader();
    while (reader.Read())
    {
      try
      {
        string value = reader.GetString(nr_pola);
        if (list.Contains(value)) continue;
        else list.Add(value);
      }
      catch { }
    }

    if (reader is not null)
    {
      if (!reader.IsClosed) reader.Close();
      reader.Dispose();
    }

    if (dispose) command.Dispose();

    return list;
  }


  /// <summary>
  /// Has no dispose flag, so the command's lifetime stays with the caller.
  /// </summary>
  public List<DateTime> FillListOfDateTime(SQLiteCommand command, int nr_pola)
  {
    var list = new List<DateTime>();
    var reader = command.ExecuteReader();
    while (reader.Read())
    {
      try
      {
        DateTime value = reader.GetDateTime(nr_pola);
        if (list.Contains(value)) continue;
        else list.Add(value);
      }
      catch { }
    }

    if (reader is not null)
    {
      if (!reader.IsClosed) reader.Close();
      reader.Dispose();
    }

    return list;
  }


  public List<string> FillListOfDateTimeToStringShort(SQLiteCommand command, int nr_pola)
  {
    var list = new List<string>();
    var reader = command.ExecuteReader();
    while (reader.Read())
    {
      try
      {
        DateTime value = reader.GetDateTime(nr_pola);
        // Duplicates are judged on the formatted day, so two timestamps from the same day at
        // different times give one entry.
        if (list.Contains(value.ToString("yyyy-MM-dd"))) continue;
        else list.Add(value.ToString("yyyy-MM-dd"));
      }
      catch { }
    }

    if (reader is not null)
    {
      if (!reader.IsClosed) reader.Close();
      reader.Dispose();
    }

    return list;
  }

  /// <summary>
  /// Wykonunie polecenia SQL z wynikiem typu string z pierwszej kolumny i wiersza
  /// </summary>
  /// <param name="select">Polecenie SQL</param>
  public string GetString(SQLiteCommand select)
  {
    try
    {
      // With no rows, ExecuteScalar yields null, ToString throws, and the catch returns "". A NULL
      // value gives "" as well, so these cases look the same.
      return select.ExecuteScalar().ToString();
    }
    catch
    {
      return "";
    }
  }

  /// <summary>
  /// Wykonunie polecenia SQL z wynikiem typu string z pierwszej kolumny i wiersza
  /// </summary>
  /// <param name="select">Polecenie SQL</param>
  /// <param name="conn">Połączenie</param>
  public string GetString(string select, SQLiteConnection conn)
  {
    try
    {
      // The connection must already be open. This method does not open it.
      return new SQLiteCommand(select, conn).ExecuteScalar().ToString();
    }
    catch
    {
      return "";
    }
  }

  /// <summary>
  /// Zwraca wartość int wykonując polecenie SQL.
  /// </summary>
  /// <param name="select">Polecenie SQL</param>
  public int GetInt(SQLiteCommand select)
  {
    try
    {
      // Convert.ToInt32 turns a null result (no rows) into 0 rather than -1. A DBNull value throws
      // instead and ends up as -1.
      return Convert.ToInt32(select.ExecuteScalar());
    }
    catch
    {
      return -1;
    }
  }

  /// <summary>
  /// Zwraca wartość int wykonując polecenie SQL.
  /// </summary>
  /// <param name="select">Polecenie SQL</param>
  public int GetInt(string select, SQLiteConnection conn)
  {
    try
    {
      return Convert.ToInt32(new SQLiteCommand(select, conn).ExecuteScalar());
    }
    catch
    {
      return -1;
    }
  }

  /// <summary>
  /// Zwraca wartość long wykonując polecenie SQL.
  /// </summary>
  /// <param name="select">Polecenie SQL</param>
  public long GetLong(SQLiteCommand select)
  {
    try
    {
      // Same rules as GetInt: no rows gives 0, and failure or DBNull gives -1.
      return Convert.ToInt64(select.ExecuteScalar());
    }
    catch
    {
      return -1;
    }
  }

  /// <summary>
  /// Zwraca wartość long wykonując polecenie SQL.
  /// </summary>
  /// <param name="select">Polecenie SQL</param>
  public long GetLong(string select, SQLiteConnection conn)
  {
    try
    {
      return Convert.ToInt64(new SQLiteCommand(select, conn).ExecuteScalar());
    }
    catch
    {
      return -1;
    }
  }

  public int ExecuteNonQuery(string select, SQLiteConnection conn)
  {
    // Returns the count of affected rows from SQLite on success, or -1 on any exception.
    int linie = 0;
    try
    {
      linie = new System.Data.SQLite.SQLiteCommand(select, conn).ExecuteNonQuery();
    }
    catch { return -1; }
    return linie;
  }

  public int ExecuteNonQuery(SQLiteCommand select)
  {
    int linie = 0;
    try
    {
      linie = select.ExecuteNonQuery();
    }
    catch { return -1; }
    return linie;
  }

  /// <summary>
  /// Zwraca wartość decimal wykonując polecenie SQL.
  /// </summary>
  /// <param name="select">Polecenie SQL</param>
  public decimal GetDecimal(SQLiteCommand select)
  {
    try
    {
      // A fresh NumberFormatInfo is culture-invariant, so a text value such as "1.5" is read with
      // '.' as the decimal separator whatever the machine's culture.
      return Convert.ToDecimal(select.ExecuteScalar(), new NumberFormatInfo());
    }
    catch
    {
      return decimal.MinusOne;
    }
  }

  /// <summary>
  /// Zwraca wartość decimal wykonując polecenie SQL.
  /// </summary>
  /// <param name="select">Polecenie SQL</param>
  public decimal GetDecimal(string select, SQLiteConnection conn)
  {
    try
    {
      return Convert.ToDecimal(new System.Data.SQLite.SQLiteCommand(select, conn).ExecuteScalar(), new NumberFormatInfo());
    }
    catch
    {
      return decimal.MinusOne;
    }
  }

  /// <summary>
  /// Zwraca DateTime wykonując polecenie SQL. Jeżeli jest błąd zwraca 1/1/0001 12:00:00 AM
  /// </summary>
  /// <param name="select">Polecenie SQL</param>
  public DateTime GetDateTime(SQLiteCommand select)
  {
    try
    {
      // Convert.ToDateTime(null) yields DateTime.MinValue, the same value as the error result
      // below, so "no rows" and "failed" cannot be told apart.
      return Convert.ToDateTime(select.ExecuteScalar());
    }
    catch
    {
      return DateTime.Parse("0001-01-01");
    }
  }

  /// <summary>
  /// Zwraca DateTime wykonując polecenie SQL. Jeżeli jest błąd zwraca 1/1/0001 12:00:00 AM
  /// </summary>
  /// <param name="select">Polecenie SQL</param>
  public DateTime GetDateTime(string select, SQLiteConnection conn)
  {
    try
    {
      return Convert.ToDateTime(new SQLiteCommand(select, conn).ExecuteScalar());
    }
    catch
    {
      return DateTime.Parse("0001-01-01");
    }
  }

  /// <summary>
  /// Zwraca DateTime wykonując polecenie SQL. Jeżeli jest błąd zwraca 1/1/2001 12:00:00 AM
  /// </summary>
  /// <param name="select">Polecenie SQL</param>
  public DateTime GetDateTime2001(string select, SQLiteConnection conn)
  {
    try
    {
      return Convert.ToDateTime(new SQLiteCommand(select, conn).ExecuteScalar());
    }
    catch
    {
      // Uses a different sentinel from GetDateTime, so callers comparing against DateTime.MinValue
      // will not spot failures here.
      return DateTime.Parse("2001-01-01");
    }
  }

  /// <summary>
  /// Testuje połączenie SQL.
  /// </summary>
  /// <param name="ConnectionString">Connection String do testowania</param>
  public int TestSQLConnection(string ConnectionString, bool showmessage)
  {
    var ret = 0;

    // The wait cursor is shown while Open blocks. It is reset below only on the success path and
    // on SQLiteException.
    Cursor.Current = Cursors.WaitCursor;

    var conn = new SQLiteConnection(ConnectionString);
    try
    {
      // Only SQLiteException is caught, so any other exception from Open goes to the caller.
      conn.Open();
      if (conn.State == ConnectionState.Open)
      {
        conn.Close();
        // Returns 1 only when the connection actually reached Open. It returns 0 in every other
        // handled case.
        ret = 1;
        if (showmessage)
          MessageBox2.Show("Połączenie powiodło się", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }
    catch(SQLiteException sqlEx)
    {
      ret = 0;
      if (showmessage)
        MessageBox2.Show("Połączenie z SQL serwerem nie powiodło się.\nKomunikat błedu brzmi:\n\n" + sqlEx.Message + "\n",
        "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
    Cursor.Current = Cursors.Arrow;

    return ret;
  }




  /// <summary>
  /// Returns true only when a new file was created. An empty path, an existing file or a failure in
  /// CreateFile all give false.
  /// </summary>
  public bool CreateSQLiteFile(string plik)
  {
    bool ret = false;
    if (plik == "") return false;
    // Checking for an existing file first keeps CreateFile from being called on a path that is
    // already there.
    if (System.IO.File.Exists(plik)) return false;
    try
    {
      System.Data.SQLite.SQLiteConnection.CreateFile(plik);
      ret = true;
    }
    catch { }
    return ret;
  }
}
