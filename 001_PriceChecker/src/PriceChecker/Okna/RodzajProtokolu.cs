using System;
using System.Windows.Forms;

namespace PriceChecker.Okna
{
    /// <summary>
    /// Wybór rodzaju protokołu strat wysyłanych do Mercalysa; result to kod rodzaju (trafia do nazwy pliku eksportu).
    /// </summary>
    public class RodzajProtokolu : OptionDialog
    {
        static readonly string[] Kody = { "STRATY", "PRZETERMINOWANE", "ZUZYCIE" };

        public new string result = "";

        public RodzajProtokolu() : base(new string[] { "Straty (uszkodzenia, kradzieże)", "Towar przeterminowany", "Zużycie własne" }, "Rodzaj protokołu", "Wybierz rodzaj protokołu strat")
        {
            FormClosed += (s, e) =>
            {
                if (base.result >= 0)
                    result = Kody[base.result];
            };
        }
    }
}
