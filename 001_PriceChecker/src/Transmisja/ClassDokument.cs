using System;
using System.Data;
using System.Data.SQLite;
using Jalvezo;

namespace Transmisja
{
    /// <summary>
    /// Zamówienie (tabele dokumenty i pozycje bazy zamówień). Flaga: 8 - pobrane z kolektora (K), 32 - wysłane do Mercalysa (M).
    /// ClassDokumentInw i ClassDokumentSp to ten sam dokument w tabelach inwentury i stacji paliw.
    /// </summary>
    public class ClassDokument
    {
        public int IdDok = -1;
        public string Opis = "";
        public int Typ = 0;
        public int Flaga = 0;
        public DateTime DataUtworzenia = DateTime.MinValue;
        public DateTime DataRealizacji = DateTime.MinValue;

        internal string TabelaDokumentow = "dokumenty";
        internal string TabelaPozycji = "pozycje";

        public enumTypZamowienia TypEnum
        {
            get { return (enumTypZamowienia)Typ; }
        }

        /// <summary>
        /// Suma ilości pozycji w bazie zamówień.
        /// </summary>
        public decimal SumaIlosci
        {
            get { return SumaIlosciTemp(Program.SqlConnZamowienia); }
        }

        /// <summary>
        /// Suma ilości pozycji dokumentu o tym IdDok w bazie conn (np. w bazie z kolektora).
        /// </summary>
        public decimal SumaIlosciTemp(SQLiteConnection conn)
        {
            SQLiteCommand cmd = new SQLiteCommand("SELECT SUM(ilosc) FROM " + TabelaPozycji + " WHERE IdDok=@IdDok", conn);
            cmd.Parameters.AddWithValue("@IdDok", IdDok);
            decimal suma = 0;
            try
            {
                suma = Convert.ToDecimal(cmd.ExecuteScalar());
            }
            catch { }
            cmd.Dispose();
            return suma;
        }

        /// <summary>
        /// Wczytuje nagłówek dokumentu z bazy conn (null - baza zamówień). False gdy go nie ma.
        /// </summary>
        public bool Wczytaj(int _id, SQLiteConnection conn)
        {
            SQLiteCommand cmd = new SQLiteCommand("SELECT IdDok,opis,flaga,typ,data_start,data_end FROM " + TabelaDokumentow + " WHERE IdDok=@IdDok", conn ?? Program.SqlConnZamowienia);
            cmd.Parameters.AddWithValue("@IdDok", _id);
            return Wczytaj(cmd);
        }

        /// <summary>
        /// Wczytuje dokument z bazy zamówień po dniu utworzenia, typie i opisie.
        /// </summary>
        public bool Wczytaj(DateTime data, enumTypZamowienia typ, string opis)
        {
            SQLiteCommand cmd = new SQLiteCommand("SELECT IdDok,opis,flaga,typ,data_start,data_end FROM " + TabelaDokumentow + " WHERE date(data_start)=date(@data) AND typ=@typ AND opis=@opis", Program.SqlConnZamowienia);
            cmd.Parameters.AddWithValue("@data", data.ToString("yyyy-MM-dd"));
            cmd.Parameters.AddWithValue("@typ", (int)typ);
            cmd.Parameters.AddWithValue("@opis", opis.Replace("\n", " "));
            return Wczytaj(cmd);
        }

        private bool Wczytaj(SQLiteCommand cmd)
        {
            bool ok = false;
            SQLiteDataReader dr = cmd.ExecuteReader();
            try
            {
                if (dr.Read())
                {
                    IdDok = Convert.ToInt32(dr["IdDok"]);
                    Opis = dr["opis"].ToString();
                    Flaga = dr["flaga"] == DBNull.Value ? 0 : Convert.ToInt32(dr["flaga"]);
                    Typ = dr["typ"] == DBNull.Value ? 0 : Convert.ToInt32(dr["typ"]);
                    DataUtworzenia = Convert.ToDateTime(dr["data_start"]);
                    DataRealizacji = Convert.ToDateTime(dr["data_end"]);
                    ok = true;
                }
            }
            catch
            {
            }
            dr.Close();
            dr.Dispose();
            cmd.Dispose();
            return ok;
        }

        /// <summary>
        /// Dopisuje bity wartosc do flagi dokumentu; wartosc 0 zeruje flagę.
        /// </summary>
        public void SetFlaga(int wartosc)
        {
            SQLiteCommand cmd = new SQLiteCommand("update " + TabelaDokumentow + " set flaga=(CASE WHEN @flaga=0 THEN 0 ELSE ifnull(flaga,0)|@flaga END) WHERE IdDok=@iddok", Program.SqlConnZamowienia);
            cmd.Parameters.AddWithValue("@iddok", IdDok);
            cmd.Parameters.AddWithValue("@flaga", wartosc);
            try
            {
                cmd.ExecuteNonQuery();
                Flaga = wartosc == 0 ? 0 : Flaga | wartosc;
            }
            catch
            { }
            cmd.Dispose();
        }

        /// <summary>
        /// Zmienia opis dokumentu (najwyżej 40 znaków, jak kolumna opis).
        /// </summary>
        public void SetOpis(string _opis)
        {
            _opis = _opis.Replace("\n", " ");
            if (_opis.Length > 40)
            {
                _opis = _opis.Substring(0, 40);
            }
            SQLiteCommand cmd = new SQLiteCommand("update " + TabelaDokumentow + " set opis=@opis WHERE IdDok=@iddok", Program.SqlConnZamowienia);
            cmd.Parameters.AddWithValue("@opis", _opis);
            cmd.Parameters.AddWithValue("@iddok", IdDok);
            try
            {
                cmd.ExecuteNonQuery();
                Opis = _opis;
            }
            catch
            { }
            cmd.Dispose();
        }

        public DataTable WszystkiePozycje(SQLiteConnection conn)
        {
            return WszystkiePozycje(conn, -1, -1);
        }

        /// <summary>
        /// Pozycje dokumentu z bazy conn: ile pozycji od pozycji od (-1, -1 - wszystkie).
        /// </summary>
        public DataTable WszystkiePozycje(SQLiteConnection conn, int ile, int od)
        {
            SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM " + TabelaPozycji + " WHERE IdDok=@IdDok ORDER BY Id LIMIT @ile OFFSET @od", conn ?? Program.SqlConnZamowienia);
            cmd.Parameters.AddWithValue("@IdDok", IdDok);
            cmd.Parameters.AddWithValue("@ile", ile);
            cmd.Parameters.AddWithValue("@od", od);
            DataTable dt = new JalvezoSQLite().FillDataTableSQL(cmd);
            cmd.Dispose();
            return dt;
        }

        /// <summary>
        /// Pozycje dokumentu z bazy zamówień w kolejności wprowadzania (ean, nazwa, ilosc, ilecoli, ilewcoli, itmdostawy).
        /// </summary>
        public DataTable WszystkiePozycje2()
        {
            SQLiteCommand cmd = new SQLiteCommand("SELECT ean,nazwa,ilosc,ilecoli,ilewcoli,itmdostawy FROM " + TabelaPozycji + " WHERE IdDok=@IdDok ORDER BY Id", Program.SqlConnZamowienia);
            cmd.Parameters.AddWithValue("@IdDok", IdDok);
            DataTable dt = new JalvezoSQLite().FillDataTableSQL(cmd);
            cmd.Dispose();
            return dt;
        }

        /// <summary>
        /// Dopisuje pozycję do dokumentu w bazie zamówień.
        /// </summary>
        protected void DodajPozycje(ClassItem item, decimal ilosc, int ilecoli, int ilewcoli, string itm, decimal cn, decimal cb, int dvl, string infod, string kolumny, params object[] wartosci)
        {
            SQLiteCommand cmd = new SQLiteCommand("", Program.SqlConnZamowienia);
            string nazwyParametrow = "";
            for (int i = 0; i < wartosci.Length; i++)
            {
                nazwyParametrow += ",@p" + i;
                cmd.Parameters.AddWithValue("@p" + i, wartosci[i]);
            }
            cmd.CommandText = "INSERT INTO " + TabelaPozycji + "(IdDok,ean,nazwa,ilosc,ilecoli,ilewcoli,minilosc,itmdostawy,cn,cb,dvl,infod" + kolumny + ") VALUES (@IdDok,@ean,@nazwa,@ilosc,@ilecoli,@ilewcoli,@minilosc,@itmdostawy,@cn,@cb,@dvl,@infod" + nazwyParametrow + ")";
            cmd.Parameters.AddWithValue("@IdDok", IdDok);
            cmd.Parameters.AddWithValue("@ean", item.EAN);
            cmd.Parameters.AddWithValue("@nazwa", item.Nazwa);
            cmd.Parameters.AddWithValue("@ilosc", ilosc);
            cmd.Parameters.AddWithValue("@ilecoli", ilecoli);
            cmd.Parameters.AddWithValue("@ilewcoli", ilewcoli);
            cmd.Parameters.AddWithValue("@minilosc", 1);
            cmd.Parameters.AddWithValue("@itmdostawy", itm);
            cmd.Parameters.AddWithValue("@cn", cn);
            cmd.Parameters.AddWithValue("@cb", cb);
            cmd.Parameters.AddWithValue("@dvl", dvl);
            cmd.Parameters.AddWithValue("@infod", infod);
            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Pozycja zamówienia: ilość = ilecoli * ilewcoli.
        /// </summary>
        public void DodajPozycje(ClassItem item, int ilecoli, int ilewcoli, string itm, decimal cn, decimal cb, int dvl, string infod)
        {
            DodajPozycje(item, ilecoli * ilewcoli, ilecoli, ilewcoli, itm, cn, cb, dvl, infod, "");
        }
    }

    /// <summary>
    /// Inwentura (tabele dokumentyinw i pozycjeinw).
    /// </summary>
    public class ClassDokumentInw : ClassDokument
    {
        public ClassDokumentInw()
        {
            TabelaDokumentow = "dokumentyinw";
            TabelaPozycji = "pozycjeinw";
        }

        /// <summary>
        /// Pozycja inwentury: ilość dziesiętna, jak policzona.
        /// </summary>
        public void DodajPozycje(ClassItem item, decimal ilosc, int ilewcoli, string itm, decimal cn, decimal cb, int dvl, string infod)
        {
            DodajPozycje(item, ilosc, 0, ilewcoli, itm, cn, cb, dvl, infod, "");
        }

        /// <summary>
        /// False gdy choć jedna pozycja ma EAN krótszy niż 4 znaki.
        /// </summary>
        public bool WszystkieEanyPoprawne()
        {
            foreach (DataRow r in WszystkiePozycje2().Rows)
                if (r["ean"].ToString().Trim().Length < 4)
                    return false;
            return true;
        }

        /// <summary>
        /// Pozycje z EAN krótszym niż 4 znaki, w kolumnach: EAN, ilość, nazwa.
        /// </summary>
        public string WszystkieEanyPoprawneRaport()
        {
            string raport = "EAN".PadRight(16) + "Ilość".PadRight(12) + "Nazwa\r\n";
            foreach (DataRow r in WszystkiePozycje2().Rows)
                if (r["ean"].ToString().Trim().Length < 4)
                    raport += r["ean"].ToString().PadRight(16) + r["ilosc"].ToString().PadRight(12) + r["nazwa"].ToString() + "\r\n";
            return raport;
        }

        public bool ZawieraUjemnePozycje()
        {
            foreach (DataRow r in WszystkiePozycje2().Rows)
                if (Convert.ToDecimal(r["ilosc"]) < 0)
                    return true;
            return false;
        }

        /// <summary>
        /// Pozycje zsumowane po EAN (ean, nazwa, ilosc), w kolejności pierwszego wystąpienia.
        /// </summary>
        public DataTable WszystkiePozycjeZgrupowane()
        {
            SQLiteCommand cmd = new SQLiteCommand("SELECT ean,nazwa,SUM(ilosc) as ilosc FROM " + TabelaPozycji + " WHERE IdDok=@IdDok GROUP BY ean ORDER BY MIN(Id)", Program.SqlConnZamowienia);
            cmd.Parameters.AddWithValue("@IdDok", IdDok);
            DataTable dt = new JalvezoSQLite().FillDataTableSQL(cmd);
            cmd.Dispose();
            return dt;
        }
    }

    /// <summary>
    /// Dokument stacji paliw (tabele dokumentysp i pozycjesp): ceny zakupu i sprzedaży, VAT i stan na stacji.
    /// </summary>
    public class ClassDokumentSp : ClassDokument
    {
        public ClassDokumentSp()
        {
            TabelaDokumentow = "dokumentysp";
            TabelaPozycji = "pozycjesp";
        }

        /// <summary>
        /// Pozycja stacji paliw: ilość w sztukach, cz - cena zakupu, cs - cena sprzedaży, stan ze stacji z item.StanMag.
        /// </summary>
        public void DodajPozycje(ClassItem item, int ilosc, int ilewcoli, string itm, string infod, decimal cz, decimal cs, int vat)
        {
            DodajPozycje(item, ilosc, ilewcoli > 0 ? ilosc / ilewcoli : ilosc, ilewcoli, itm, cz, cs, 0, infod, ",vat,stanstacja,cenaorg", vat, item.StanMag, cs);
        }
    }
}
