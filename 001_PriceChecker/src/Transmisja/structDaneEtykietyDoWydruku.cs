/*
 * Bundles two item objects and an enumRodzajEtykiety value into one struct.
 */
namespace Transmisja
{
    public struct structDaneEtykietyDoWydruku
    {
        public ClassItemPromo ipromo;
        public PriceChecker.ClassItemZamawiacz printitem;
        public enumRodzajEtykiety rodzaj;
    }
}
