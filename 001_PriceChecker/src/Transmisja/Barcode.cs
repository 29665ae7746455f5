using System.Drawing;
using System.Text.RegularExpressions;
using ZXing;
using ZXing.Common;

namespace Transmisja
{
    /// <summary>
    /// Obraz kodu kreskowego: EAN-13 dla kodu z 13 cyfr, w pozostałych przypadkach CODE 128.
    /// </summary>
    public static class Barcode
    {
        public static Bitmap Create(string ean, int w, int h)
        {
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = Regex.IsMatch(ean, "^[0-9]{13}$") ? BarcodeFormat.EAN_13 : BarcodeFormat.CODE_128;
            writer.Options = new EncodingOptions { Width = w, Height = h };
            return writer.Write(ean);
        }
    }
}
