namespace Transmisja
{
    /// <summary>
    /// Pozycja dokumentu (zamówienia, inwentury, dokumentu stacji paliw) przed zapisaniem do bazy.
    /// </summary>
    public class ClassItem
    {
        public string EAN = "";
        public string Nazwa = "";
        public string ITM8 = "";
        public string Marka = "";
        public decimal StanMag = 0;
        public decimal Stan2 = 0;
        public decimal Roznica = 0;
        public decimal Rotacja = 0;
        public string infod = "";
    }
}
