using System.Data;
using Newtonsoft.Json.Linq;

namespace PriceChecker.Okna.API
{
    /// <summary>
    /// Lista gazetek z API MEA: {"mea":[{"numer", "rezerwacja_do", "telnoren", "zamowienie", "sent"}, ...]}.
    /// </summary>
    public class ClassApiListaMEA
    {
        public bool Powodzenie = false;
        public DataTable TabelaMozliweDoRezerwacji = new DataTable();

        public void Parse(string odpowiedz)
        {
            TabelaMozliweDoRezerwacji = JObject.Parse(odpowiedz)["mea"].ToObject<DataTable>();
            Powodzenie = true;
        }
    }
}
