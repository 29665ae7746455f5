/*
 * Plain data holder for an order document header: id, two dates, description and type.
 */
using System;

namespace PriceChecker
{
    public class ClassDokumentZamawiacz
    {
        public int IdDok = 0;
        public DateTime DataUtworzenia;
        public DateTime DataRealizacji;
        public string Opis = "";
        public int Typ = 0;
    }
}
