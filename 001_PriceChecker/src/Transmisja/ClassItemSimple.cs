/*
 * Holds one item as two strings, ean and itm8. The parameterless constructor leaves both empty,
 * and the other constructor stores both arguments as given.
 */
namespace Transmisja
{
    /// <summary>
    /// Uproszczona wersja Item
    /// </summary>
    public class ClassItemSimple
    {
        public string ean = "";
        public string itm8 = "";
        public ClassItemSimple()
        {
            ean = "";
            itm8 = "";
        }

        public ClassItemSimple(string _ean, string _itm8)
        {
            ean = _ean;
            itm8 = _itm8;
        }
    }
}
