/*
 * Groups two strings and a DateTime; Init sets both strings empty and RezerwacjaDo to a fixed
 * parsed date.
 */
using System;

namespace PriceChecker.Okna.API
{
    public  struct structParaNrMEaPlik
    {
        public string nrMea;
        public string Plik;
        public DateTime RezerwacjaDo;

        public void Init()
        {
            nrMea = "";
            Plik = "";
            RezerwacjaDo = DateTime.Parse("2001-01-01");
        }
    }
}
