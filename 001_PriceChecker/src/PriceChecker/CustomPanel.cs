using System.Windows.Forms;

namespace PriceChecker
{
    /// <summary>
    /// Panel z podwójnym buforowaniem, żeby przewijana lista wierszy nie migała.
    /// </summary>
    public class CustomPanel : Panel
    {
        public CustomPanel()
        {
            DoubleBuffered = true;
        }
    }
}
