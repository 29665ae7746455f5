/*
 * A mutable record for one item's order history: identifiers, name, package counts, quantity,
 * price averages, date range and status flags. The constructor runs Init, which gives a new
 * instance empty strings, zero numbers, false flags and DateTime.MinValue dates, so readers of a
 * fresh object see no null strings. Apart from Nazwa, which removes '^' characters when read, the
 * properties only pass values through to their fields.
 */
using System;

namespace PriceChecker
{
    public class ClassItemHistoriaZamawiacz
    {
        public string      OpisDok   ;
        public bool        Future    ;
        public float       Order     ;
        public bool        WymuszoneZrealizowane; // ustawiany przez operatora  - pokazany item poza drzewem przeznaczonym do zamawiania
        public string      ITM8      ; //    zamówienia prowizoryczne, które jeszcze na doda zamawiacza nie trafiły
        /// <summary>
        /// Decimal rather than int because the piece count can be fractional, as in the example
        /// value.
        /// </summary>
        private decimal    ilesztuk  ; // 1,234
        public  decimal    cn        , cb   ; // ceny netto i brutto średnia z składowych
        private string     eAN       ;
        private string     nazwa     ;
        private int        ilecoli   ;
        private int        ilewcoli  ;
        private string     opis      ;
        /// <summary>
        /// Init sets both dates to DateTime.MinValue, so until a setter runs they compare as equal
        /// and earlier than any real date.
        /// </summary>
        private DateTime   dataStart    , dataEnd    ;
        private bool       promocyjne;
        public int         dvl       ;
        public string      infod     ;
        #region getters  setters    
        public bool Promocyjne
        {
            get { return promocyjne;  }
            set {    promocyjne = value;  }
        }
        public ClassItemHistoriaZamawiacz ()
        {
            Init();
        }

        private void Init()
        {
            // The chained assignment gives all three fields the same empty string.
            eAN  = nazwa  = opis = "";
            ilecoli = ilewcoli    = 0;
            ilesztuk = 0;
            dataStart   = dataEnd    = DateTime.MinValue;
            promocyjne = false;
            Future = false;
            Order = 0;
            OpisDok = "";
            WymuszoneZrealizowane = false;
            ITM8 = "";
            cn = cb = 0;
            dvl = 0;
            infod = "";
        }
        public string  EAN
        {
            get {   return eAN;    }
            set {   eAN    = value;}
        }
        public string  Nazwa
        {
            // Every '^' is dropped on each read, so a stored "AB^C" comes back as "ABC", while the
            // field keeps the caret.
            get { return (nazwa.Replace("^", ""));  }
            set {   nazwa = value;  }
        }
        public decimal Ilesztuk
        {
            get {   return ilesztuk;  }
            set {   ilesztuk = value; }
        }
        public int     Ilecoli
        {
            get { return ilecoli;   }
            set {   ilecoli = value;}
        }
        public int     Ilewcoli
        {
            get { return ilewcoli;  }
            set {   ilewcoli = value;}
        }
        public string  Opis
        {
            get {   return opis;    }
            set {   opis = value;   }
        }
        public DateTime DataStart
        {
            get { return dataStart; }
            set { dataStart = value;}
        }
        public DateTime DataEnd
        {
            get { return dataEnd;     }
            set { dataEnd = value;    }
        }
        #endregion
    }
}
