using System;

namespace Transmisja
{
    /// <summary>
    /// Promocja towaru trwająca dziś (ClassSearch.CheckPromo).
    /// </summary>
    public class ClassItemPromo
    {
        public bool IsPromo = false;
        public DateTime data_start = DateTime.MinValue;
        public DateTime data_end = DateTime.MinValue;
    }
}
