/*
 * Two plain structs holding fields only, with no methods or checks; as value types they copy on
 * assignment.
 */
using System;
namespace PriceChecker.Okna.Pomocnicze
{
    public struct structElementImportuInwentury
    {
        public String ean;
        public Decimal ilosc;
        public String nazwa;
    }

    internal struct structPlikHPrice
    {
        public Int32 id;
        public String numer;
        public String hash;
        public DateTime data;
    }
}
