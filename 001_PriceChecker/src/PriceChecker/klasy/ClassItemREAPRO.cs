using System;
using System.Data.SQLite;
using Transmisja;

namespace PriceChecker
{
    /// <summary>
    /// Pozycja dokumentu REAPPRO (propozycja zamówienia); zapisywana BinaryFormatterem w plikach .rpo.
    /// i1 = ilość wpisana przez użytkownika (-1 = nie wpisano, obowiązuje IloscProp).
    /// </summary>
    [Serializable]
    public class ClassItemREAPRO
    {
        public int ID = 0;
        public int lp = 0;
        public int i1 = -1;
        public int IloscProp = 0;
        public int sztCOLI = 0;
        public int vat = 0;
        public string ean = "";
        public string itm8 = "";
        public string kodMEA = "";
        public string nazwa = "";
        public string marka = "";
        public string nomenklatura = "";
        public string infod = "";
        public string typObliczen = "";
        public string typeBl = "";
        public string Zapas = "";
        public decimal CenaZKNMEA = 0;
        public decimal CenaSPBMEA = 0;
        public decimal stanTeo = 0;
        public decimal oczekDost = 0;
        public decimal oczekPrzesZam = 0;
        public decimal rotacjad = 0;
        public decimal RoznicaCenZakupuProcent = 0;
        public bool WolnaRotacja = false;
        public bool problem = false;
        public bool zidentyfikowany = false;
        public bool Ukryty = false;

        /// <summary>Wartość zakupu wpisanej ilości: i1 COLI x sztCOLI x cena zakupu netto.</summary>
        public decimal Wartosc { get { return i1 > 0 ? i1 * sztCOLI * CenaZKNMEA : 0; } }

        /// <summary>Towar jest w zamówieniu (ilość większa od zera) z datą realizacji dziś lub jutro.</summary>
        public bool WystepujeJutro()
        {
            return IleZamowien("date(d.data_end)>=date(@od) AND date(d.data_end)<=date(@do) AND p.ilosc>0", DateTime.Today, DateTime.Today.AddDays(1)) > 0;
        }

        /// <summary>Towar jest w zamówieniu z ilością większą od zera, realizowanym w ciągu najbliższych dni (ale nie dziś i jutro).</summary>
        public bool WystepujePrzyszlosc(int dni)
        {
            return IleZamowien("date(d.data_end)>date(@od) AND date(d.data_end)<=date(@do) AND p.ilosc>0", DateTime.Today.AddDays(1), DateTime.Today.AddDays(dni)) > 0;
        }

        /// <summary>Towar jest w zamówieniu z ilością zero, realizowanym w ciągu najbliższych dni.</summary>
        public bool WystepujePrzyszloscIloscZero(int dni)
        {
            return IleZamowien("date(d.data_end)>=date(@od) AND date(d.data_end)<=date(@do) AND p.ilosc=0", DateTime.Today, DateTime.Today.AddDays(dni)) > 0;
        }

        /// <summary>Towar był w zamówieniu promocyjnym z datą realizacji w ostatnich dniach, które nie zostało wysłane do Mercalysa.</summary>
        public bool Niezrealizowano2(int dni)
        {
            return IleZamowien("date(d.data_end)>=date(@od) AND date(d.data_end)<date(@do) AND d.typ=" + (int)enumTypZamowienia.Promocyjne + " AND (ifnull(d.flaga,0) & " + (int)enumFlaga.WyslaneDoVelvirena + ")=0", DateTime.Today.AddDays(-dni), DateTime.Today) > 0;
        }

        /// <summary>
        /// Szuka towaru w bazie towarów (po EAN, potem po ITM8): zidentyfikowany, brakujące ITM8 / nazwa / marka / VAT / COLI /
        /// stan / rotacja / nomenklatura / ceny i różnica ceny zakupu z dokumentu względem ceny zakupu z kartoteki towaru [%].
        /// </summary>
        public void UzupelnijZBazy()
        {
            ClassItemZamawiacz towar = ClassSearch.SearchEANITM8(ean, itm8);
            zidentyfikowany = towar.Found;
            if (!towar.Found)
                return;
            if (itm8 == "") itm8 = towar.ITM8;
            if (ean == "") ean = towar.EAN;
            if (nazwa == "") nazwa = towar.Nazwa;
            if (marka == "") marka = towar.Marka;
            if (vat == 0) vat = towar.vat;
            if (sztCOLI == 0) int.TryParse(towar.COLI, out sztCOLI);
            if (CenaSPBMEA == 0) CenaSPBMEA = towar.CenaSprzedazy;
            if (stanTeo == 0) stanTeo = towar.StanMag;
            if (rotacjad == 0) rotacjad = towar.Rotacja;
            if (nomenklatura == "") nomenklatura = towar.nom;
            if (CenaZKNMEA == 0) CenaZKNMEA = towar.CenaZakupu;
            if (towar.CenaZakupu > 0 && CenaZKNMEA > 0)
                RoznicaCenZakupuProcent = Math.Round((CenaZKNMEA - towar.CenaZakupu) * 100 / towar.CenaZakupu, 2);
        }

        int IleZamowien(string warunek, DateTime od, DateTime _do)
        {
            int ile = 0;
            SQLiteCommand com = new SQLiteCommand("", Program.SqlConnZamowienia);
            com.CommandText = "SELECT COUNT(p.Id) FROM pozycje p JOIN dokumenty d ON p.IdDok=d.IdDok WHERE p.ean=@ean AND " + warunek;
            com.Parameters.AddWithValue("@ean", ean);
            com.Parameters.AddWithValue("@od", od);
            com.Parameters.AddWithValue("@do", _do);
            try
            {
                ile = Convert.ToInt32(com.ExecuteScalar());
            }
            catch { }
            com.Dispose();
            return ile;
        }
    }
}
