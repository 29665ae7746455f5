using System.Data;
using Newtonsoft.Json.Linq;

namespace PriceChecker.Okna.API
{
    /// <summary>
    /// The MEA API's list of leaflets: {"mea":[{"numer", "rezerwacja_do", "telnoren", "zamowienie", "sent"}, ...]}.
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
