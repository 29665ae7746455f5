/*
 * Defines a filter record of three text fields, three quantity thresholds, condition strings, a
 * tooltip and colour flags; Init returns every field to its inactive default.
 */
using HtmlAgilityPack;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace PriceChecker.Okna
{
    public partial class ReproPage : Form
    {
    }

    #region "Struktury"

    /// <summary>
    /// As a struct, a default instance holds null strings rather than the values Init assigns, so
    /// call Init before reading the string fields.
    /// </summary>
    public struct structFiltrReapro
    {
        public string n1;
        public string n2;
        public string n3;

        public int QtyZamowienie;
        public int QtyRotacja;
        public int QtyWarehouse;

        public string WarunekZamowienie;
        public string WarunekRotacja;
        public string WarunekTypObliczen;
        public string WarunekStanWarehouse;
        public string ToolTip;

        public bool Aktywny;
        public bool KolorNiebieski;
        public bool KolorCzarny;
        public bool KolorCzerwony;
        public bool KolorZielony;
        public bool KolorAktywny;
        public bool KolorInvert;

        public string WarunekCenaUpr;
        public void Init()
        {
            n1 = n2 = n3 = string.Empty;
            QtyRotacja = QtyZamowienie = QtyWarehouse = 0;
            // The order, rotation and price conditions share one reset literal, while calculation
            // type and warehouse state use a different one.
            WarunekRotacja = WarunekZamowienie = "dowolna";
            WarunekCenaUpr = "dowolna";
            WarunekTypObliczen = WarunekStanWarehouse = "dowolny";
            Aktywny = false;
            ToolTip = "Filtr nieaktywny";
            // Together with the next line, this clears every colour flag, including KolorInvert,
            // so no colour is selected after a reset.
            KolorCzarny = KolorCzerwony = KolorNiebieski = KolorZielony = KolorAktywny = false;
            KolorInvert = false;
        }
    }

    #endregion
}
