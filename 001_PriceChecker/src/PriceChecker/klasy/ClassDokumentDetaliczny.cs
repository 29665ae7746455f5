/*
 * Represents one document row in dokumenty_detal and its item rows in pozycje_detal, with every
 * query running on the shared static connection Program.SqlConnZamowienia. Wczytaj fills the
 * header fields from the database. Item and header queries filter on the idDok field, so it must
 * be set, by Wczytaj or the IdDok setter, before they are called. Database errors are caught and
 * turn into a false result, a zero or an unchanged field instead of an exception.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Jalvezo;
using Transmisja;

namespace PriceChecker.klasy
{
    public class ClassDokumentDetaliczny
    {
        /// <summary>
        /// Starts at -1 until Wczytaj or the IdDok setter assigns a real document id.
        /// </summary>
        int idDok;
        DateTime dataUtworzenia;
        string opis;
        int flaga;

        public ClassDokumentDetaliczny()
        {
            idDok = -1;
            opis = "";
            dataUtworzenia = DateTime.MinValue;
            flaga = 0;
        }

        public int Flaga
        {
            get { return flaga; }
            set { flaga = value; }
        }
        public int IdDok
        {
            get { return idDok; }
            set { idDok = value; }
        }
        public DateTime DataUtworzenia
        {
            get { return dataUtworzenia; }
            set { dataUtworzenia = value; }
        }
        public string Opis
        {
            get { return opis; }
            set { opis = value; }
        }

        /// <summary>
        /// Runs a new query on every read, so the value reflects the current rows and nothing is
        /// cached.
        /// </summary>
        public decimal Wartosc
        {
            get
            {
                SQLiteCommand cmd= new SQLiteCommand("SELECT SUM (ilosc*cb) FROM pozycje_detal WHERE idDok=@idDok", Program.SqlConnZamowienia);
                cmd.Parameters.AddWithValue("@idDok", idDok);
                decimal wartosc =0;
                try
                {
                    // With no rows SUM yields NULL, the conversion of DBNull throws, and the catch
                    // leaves 0; rows of 2×3.50 and 1×4 give 11.
                    wartosc = Convert.ToDecimal(cmd.ExecuteScalar());
                }
                catch
                {}
                cmd.Dispose();
                return wartosc;
            }
        }

        public int IlePozycji
        {
            get
            {
                // Counts only this document's rows; any failure returns 0.
                SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT (id) FROM pozycje_detal WHERE idDok=@idDok", Program.SqlConnZamowienia);
                cmd.Parameters.AddWithValue("@idDok", idDok);
                int wartosc=0;
                try
                {
                    wartosc = Convert.ToInt32(cmd.ExecuteScalar());
                }
                catch
                {
                }
                cmd.Dispose();
                return wartosc;
            }
        }

       
        public DataTable WszystkiePozycje()
        {
            DataTable dt = new DataTable();
            SQLiteCommand cmd = new SQLiteCommand("", Program.SqlConnZamowienia);
            cmd.CommandText= "SELECT     id, ean,nazwa,ilosc,cb,itm8 FROM  pozycje_detal WHERE idDok=@idDok";
            cmd.Parameters.AddWithValue("@idDok", idDok);
                
                
            dt = new JalvezoSQLite().FillDataTableSQL(cmd);
            cmd.Dispose();
            return dt;
        }




        /// <summary>
        /// Same query as WszystkiePozycje, then the name column of each row is extended in the
        /// returned table only, without a database write.
        /// </summary>
        public DataTable WszystkiePozycje2()
        {
            DataTable dt = new DataTable();
            SQLiteCommand cmd = new SQLiteCommand("", Program.SqlConnZamowienia);
            cmd.CommandText = "SELECT     id, ean,nazwa,ilosc,cb,itm8 FROM  pozycje_detal WHERE idDok=@idDok";
            cmd.Parameters.AddWithValue("@idDok", idDok);


            dt = new JalvezoSQLite().FillDataTableSQL(cmd);
            cmd.Dispose();

            string ean="";
            string itm8="";
            string opi="";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ean = dt.Rows[i]["ean"].ToString();
                itm8 = dt.Rows[i]["itm8"].ToString();
                // Makes one lookup per row, so cost grows with the item count.
                opi = ClassSearch.SearchEANITM8(ean, itm8).Marka;
                if (opi != "")
                {
                   // For example nazwa "Mleko" with a non-empty Marka "X" becomes "Mleko \nX".
                   dt.Rows[i]["nazwa"]= dt.Rows[i]["nazwa"] +" \n"+ opi;
                }
            }
            return dt;
        }
        /// <summary>
        /// Deletes by item id alone without checking idDok, and returns true even when no row
        /// matched.
        /// </summary>
        public bool UsunPozycje(int idpozycji)
        {
            bool ok = true;
            SQLiteCommand cmd = new SQLiteCommand("DELETE FROM pozycje_detal WHERE id=@id", Program.SqlConnZamowienia);
            cmd.Parameters.AddWithValue("@id", idpozycji);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch { ok = false; }
            cmd.Dispose();
            return ok;
        }

        /// <summary>
        /// Overwrites the quantity of the row with that item id in any document; the affected-row
        /// count is ignored.
        /// </summary>
        public bool ZMienIloscPozycji(int IdPozycje , decimal nowa_ilosc)
        {
            bool ok = true;
            SQLiteCommand cmd = new SQLiteCommand("update pozycje_detal set ilosc=@ilosc WHERE id=@id", Program.SqlConnZamowienia);
            cmd.Parameters.AddWithValue("@id", IdPozycje);
            cmd.Parameters.AddWithValue("@ilosc", nowa_ilosc);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch { ok = false; }
            cmd.Dispose();
            return ok;
        }
        /// <summary>
        /// Adds inside SQL, so a row with ilosc 2 and ile_dodac 3 ends at 5 without reading it
        /// first.
        /// </summary>
        public bool DodajIloscDoPozycji(int IdPozycje, decimal ile_dodac)
        {
            bool ok = true;
            SQLiteCommand cmd = new SQLiteCommand("update pozycje_detal set ilosc=ilosc+@ilosc WHERE id=@id", Program.SqlConnZamowienia);
            cmd.Parameters.AddWithValue("@id", IdPozycje);
            cmd.Parameters.AddWithValue("@ilosc", ile_dodac);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch { ok = false; }
            cmd.Dispose();
            return ok;
        }

        
        /// <summary>
        /// Header fields change only when a row is found; otherwise they keep their previous values
        /// and false is returned.
        /// </summary>
        public bool Wczytaj(int _id)
        {
            bool ok = false;
            SQLiteCommand cmd = new SQLiteCommand("", Program.SqlConnZamowienia);
            cmd.CommandText = "SELECT IdDok,opis,flaga ,data_start FROM dokumenty_detal WHERE IdDok=@IdDok";
            cmd.Parameters.AddWithValue("@IdDok", _id);


            // This call sits outside the try, so errors from executing the query reach the caller.
            SQLiteDataReader dr = cmd.ExecuteReader();
            try
            {
                if (dr.Read())
                {
                    idDok = _id;
                    // If a later column fails to read, the fields assigned before it stay changed
                    // while ok stays false.
                    opis = dr.GetString(1);
                    flaga = dr.GetInt32(2);
                    dataUtworzenia = dr.GetDateTime(3);
                    ok = true;
                }
            }
            catch
            {
            }
            if (dr != null)
            {
                if (!dr.IsClosed)
                {
                    // The reader is closed before the command is disposed, releasing the
                    // connection for the next command.
                    dr.Close();
                }
                dr.Dispose();
            }
            cmd.Dispose();
            return ok;
        }


        /// <summary>
        /// Adds a scanned item, or with probuj_aktualizowac increases the quantity of rows already
        /// holding that EAN in this document.
        /// </summary>
        internal bool DodajPozycje(string ean, string itm8, string nazwa, decimal ilosc, decimal cb, bool probuj_aktualizowac)
        {
            bool ok = false;
            SQLiteCommand cmd = new SQLiteCommand("", Program.SqlConnZamowienia);
            decimal ile = 0;
            if (probuj_aktualizowac)
            {
                cmd.CommandText = "select COUNT(id) FROM pozycje_detal WHERE ean=@ean AND idDok=@idDok";
                cmd.Parameters.AddWithValue("@ean", ean);
                cmd.Parameters.AddWithValue("@IdDok", idDok);
                try
                {
                    // If the count fails, ile stays 0 and the method falls through to an insert.
                    ile = Convert.ToDecimal(cmd.ExecuteScalar());
                }
                catch
                {
                }
                // The same command object is reused, so the count's parameters are removed before
                // the next statement adds its own.
                cmd.Parameters.Clear();
            }

            // When probuj_aktualizowac is false, ile is never changed, so a new row is always
            // inserted even for a repeated EAN.
            if (ile == 0)
            {
                //nowa pozycja
                cmd.CommandText = "INSERT INTO pozycje_detal(IdDok,ean,itm8,nazwa,ilosc,cb) VALUES (@IdDok,@ean,@itm8,@nazwa,@ilosc,@cb)";
                cmd.Parameters.AddWithValue("@IdDok", idDok);
                cmd.Parameters.AddWithValue("@ean", ean);
                cmd.Parameters.AddWithValue("@itm8", itm8);
                // A null nazwa throws here, outside the try, instead of returning false.
                cmd.Parameters.AddWithValue("@nazwa", nazwa.Replace("\u0080", ""));
                cmd.Parameters.AddWithValue("@ilosc", ilosc);
                cmd.Parameters.AddWithValue("@cb", cb);
            }
            else
            {
                //istniejąca pozycja
                cmd.CommandText = "update pozycje_detal SET ilosc=ilosc+@ilosc WHERE ean=@ean AND idDok=@idDok";
                cmd.Parameters.AddWithValue("@ean", ean);
                cmd.Parameters.AddWithValue("@ilosc", ilosc);
                cmd.Parameters.AddWithValue("@IdDok", idDok);
            }
            try
            {
                cmd.ExecuteNonQuery();
                ok = true;
            }
            catch
            { }
            cmd.Dispose();
            return ok;
        }

        /// <summary>
        /// Sets bits with OR and never clears them: flaga 1 with wartosc 4 becomes 5.
        /// </summary>
        public void SetFlaga(int wartosc)
        {
            SQLiteCommand cmd = new SQLiteCommand("update dokumenty_detal set flaga=(flaga|@flaga) WHERE IdDok=@iddok", Program.SqlConnZamowienia);
            cmd.Parameters.AddWithValue("@iddok", idDok);
            cmd.Parameters.AddWithValue("@flaga",wartosc);
            try
            {
                cmd.ExecuteNonQuery();
                // The in-memory field changes only after the database update succeeds, keeping the
                // two in step.
                flaga = flaga | wartosc;
            }
            catch
            { }
            cmd.Dispose();
        }

        /// <summary>
        /// Only the database column changes; DataUtworzenia keeps its old value until Wczytaj runs
        /// again.
        /// </summary>
        public void SetDataUtworzenia(DateTime koniec)
        {
                 
            SQLiteCommand cmd = new SQLiteCommand("update dokumenty_detal set data_start=@koniec WHERE IdDok=@iddok", Program.SqlConnZamowienia);
            cmd.Parameters.AddWithValue("@koniec", koniec);
            cmd.Parameters.AddWithValue("@iddok", idDok);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch
            { }
            cmd.Dispose();
        }

        public void SetOpis(string _opis)
        {
            // Cuts text to 40 characters, so a 45-character string keeps its first 40; a null
            // argument throws here.
            if (_opis.Length > 40)
            {
                _opis = _opis.Substring(0, 40);
            }
            // Like SetDataUtworzenia, this leaves the opis field unchanged in memory.
            SQLiteCommand cmd = new SQLiteCommand("update dokumenty_detal set opis=@opis WHERE IdDok=@iddok", Program.SqlConnZamowienia);
            cmd.Parameters.AddWithValue("@opis", _opis);
            cmd.Parameters.AddWithValue("@iddok", idDok);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch
            { }
            cmd.Dispose();
        }







        /// <summary>
        /// Returns results through ref arguments, which are reset first so that no match leaves id
        /// -1 and ilosc 0.
        /// </summary>
        public void ZnajdzPozycje(string ean,ref int id,ref decimal ilosc)
        {

            id = -1;
            ilosc = 0;
            SQLiteCommand cmd = new SQLiteCommand("", Program.SqlConnZamowienia);
            cmd.CommandText = "SELECT id,ilosc FROM pozycje_detal  WHERE IdDok=@IdDok AND ean=@ean";
            cmd.Parameters.AddWithValue("@IdDok", idDok);
            cmd.Parameters.AddWithValue("@ean", ean);


            SQLiteDataReader dr = cmd.ExecuteReader();
            try
            {
                // Only the first matching row is read when several share the EAN.
                if (dr.Read())
                {
                    id = dr.GetInt32(0);
                    ilosc = dr.GetDecimal(1);
                }
            }
            catch
            {
            }
            if (dr != null)
            {
                if (!dr.IsClosed)
                {
                    dr.Close();
                }
                dr.Dispose();
            }
            cmd.Dispose();
        }
    }
}
