/*
 * Talks to the ZALVERO web API and keeps a local SQLite copy of the quantities entered on a form.
 * Every remote call goes through Zapytanie, which adds the API key and secret to the posted fields
 * and returns the UTF-8 reply. Remote failures come back as a message or an empty result instead
 * of an exception; the local database methods have no such handling. A typical order flow:
 * LokalnieDodajZalvero seeds zero quantities, LokalnieZapiszIlosc or
 * AktualizujIlosciNaPodstawieWWW fill them in, and WyslijIlosci reads them through LokalneIlosci
 * and posts the non-zero ones.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Transmisja;

namespace PriceChecker
{
    /// <summary>
    /// Klient API ZALVERO (Parametry.ZalveroWWW): formularze sklepu, ich produkty, ilości zamówione przez www,
    /// wysłanie i anulowanie zamówienia, zdjęcia produktów. Każde zapytanie to POST z kluczem i kluczem tajnym
    /// API (Parametry.APIKey, APISKey) i numerem sklepu ZALVERO. Wpisane ilości są trzymane lokalnie w
    /// DBPath\zalvero.db (Program.SqlConnZalvero), po jednej na produkt i rozrzut (wartość z rozrzut
    /// formularza, "" gdy formularz nie ma rozrzutu); tabele powstają przy pierwszym użyciu.
    /// </summary>
    public class ClassZalvero
    {
        /// <summary>
        /// Keeps date-looking JSON strings as plain text instead of DateTime, so order_deliverydate
        /// can be compared verbatim with the form's rozrzut values.
        /// </summary>
        static JsonSerializerSettings UstawieniaJson = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

        /// <summary>
        /// Writes key and secret into the caller's collection before posting. Any network or HTTP
        /// error is thrown to the caller, which catches it.
        /// </summary>
        string Zapytanie(string sciezka, NameValueCollection dane)
        {
            dane["key"] = Parametry.APIKey;
            dane["secret"] = Parametry.APISKey;
            TimeoutWebClient webClient = new TimeoutWebClient();
            return System.Text.Encoding.UTF8.GetString(webClient.UploadValues(Parametry.ZalveroWWW + sciezka, "POST", dane));
        }

        /// <summary>
        /// Formularze sklepu; tylkoBiezace = false dołącza formularze z archiwum (szukanie wg numeru).
        /// Błąd połączenia daje pustą listę i opis w statusMessage.
        /// </summary>
        public classListaZalvero GetListaZalvero(string shopId, bool tylkoBiezace)
        {
            classListaZalvero wynik = new classListaZalvero();
            try
            {
                NameValueCollection dane = new NameValueCollection();
                dane["shopID"] = shopId;
                // The API flag is the inverse of the parameter: archiwum "1" asks for archived
                // forms as well.
                dane["archiwum"] = tylkoBiezace ? "0" : "1";
                wynik.lista = JsonConvert.DeserializeObject<classListaFormularzyAPIIMC>(Zapytanie("/zalvero/formularze/", dane), UstawieniaJson);
                wynik.statusMessage = wynik.lista.Info;
            }
            catch (Exception ex)
            {
                wynik.statusMessage = ex.Message;
                Program.WriteLog("ClassZalvero.GetListaZalvero", ex.Message, ex.StackTrace != null ? ex.StackTrace : "");
            }
            return wynik;
        }

        /// <summary>
        /// Produkty formularza; przy błędzie produkty zostają null (jak pusty formularz).
        /// </summary>
        public classListaProduktowAPIIMC GetListaProduktowFormularza(string shopId, string formId)
        {
            try
            {
                NameValueCollection dane = new NameValueCollection();
                dane["shopID"] = shopId;
                dane["formID"] = formId;
                return JsonConvert.DeserializeObject<classListaProduktowAPIIMC>(Zapytanie("/zalvero/produkty/", dane), UstawieniaJson);
            }
            catch (Exception ex)
            {
                Program.WriteLog("ClassZalvero.GetListaProduktowFormularza", ex.Message, ex.StackTrace != null ? ex.StackTrace : "");
                return new classListaProduktowAPIIMC { info = ex.Message };
            }
        }

        /// <summary>
        /// Ilości zamówione na formularzu, zapisane w ZALVERO.
        /// </summary>
        public classListaIlosciWWW GetIlosciWWW(string shopId, string formId)
        {
            try
            {
                NameValueCollection dane = new NameValueCollection();
                dane["shopID"] = shopId;
                dane["formID"] = formId;
                return JsonConvert.DeserializeObject<classListaIlosciWWW>(Zapytanie("/zalvero/ilosci/", dane), UstawieniaJson);
            }
            catch (Exception ex)
            {
                Program.WriteLog("ClassZalvero.GetIlosciWWW", ex.Message, ex.StackTrace != null ? ex.StackTrace : "");
                return new classListaIlosciWWW { info = ex.Message };
            }
        }

        /// <summary>
        /// Wycofuje złożone zamówienie formularza, żeby można go było znowu edytować. "ok" gdy się udało,
        /// inaczej opis błędu.
        /// </summary>
        public string CancelForm(string shopId, string formId)
        {
            try
            {
                NameValueCollection dane = new NameValueCollection();
                dane["shopID"] = shopId;
                dane["formID"] = formId;
                // Only the info field of the JSON reply is returned. A reply that is not JSON ends
                // in the catch, and the parse error text is returned instead.
                return (string)JObject.Parse(Zapytanie("/zalvero/anuluj/", dane))["info"];
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Wysyła lokalne ilości formularza (różne od zera) jako zamówienie: przy rozrzucie
        /// {"products":{produkt:{rozrzut:ilość}}}, bez rozrzutu {"products":{produkt:ilość}}. "ok" gdy przyjęte.
        /// </summary>
        public string WyslijIlosci(string shopId, subclassimcForm forma)
        {
            // Keys look like "produkt|rozrzut", e.g. "123|A" for a form with rozrzut and "123|"
            // for a form without.
            Dictionary<string, int> ilosci = LokalneIlosci(forma.id.ToString());
            string products;
            if (forma.rozrzut.Count > 0)
            {
                subclassIlosciDoZamowienia zamowienie = new subclassIlosciDoZamowienia { products = new Dictionary<string, Dictionary<string, int>>() };
                // Zero quantities, including seeded rows never changed, are left out of the order.
                foreach (KeyValuePair<string, int> k in ilosci.Where(x => x.Value != 0))
                {
                    // Splits at the first bar only: "123|A" with quantity 5 becomes
                    // products["123"]["A"] = 5, and the other rozrzut values of product 123 join
                    // the same inner dictionary.
                    string[] pr = k.Key.Split(new[] { '|' }, 2);
                    if (!zamowienie.products.ContainsKey(pr[0]))
                        zamowienie.products[pr[0]] = new Dictionary<string, int>();
                    zamowienie.products[pr[0]][pr[1]] = k.Value;
                }
                products = JsonConvert.SerializeObject(zamowienie);
            }
            else
            {
                // Without rozrzut, the key "123|" keeps only "123", the part before the bar,
                // giving products["123"] = quantity.
                sublcassItemIlosciDoZamowienia zamowienie = new sublcassItemIlosciDoZamowienia { products = new Dictionary<string, int>() };
                foreach (KeyValuePair<string, int> k in ilosci.Where(x => x.Value != 0))
                    zamowienie.products[k.Key.Split('|')[0]] = k.Value;
                products = JsonConvert.SerializeObject(zamowienie);
            }
            // Only the upload is guarded; a failure while reading the local database above
            // propagates to the caller.
            try
            {
                NameValueCollection dane = new NameValueCollection();
                dane["shopID"] = shopId;
                dane["formID"] = forma.id.ToString();
                dane["products"] = products;
                return (string)JObject.Parse(Zapytanie("/zalvero/zamowienie/", dane))["info"];
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Zdjęcia produktów (img, img2) do DBPath\zalvero_img; pobierane są tylko brakujące.
        /// </summary>
        public void PobierzObrazki(classListaProduktowAPIIMC dane)
        {
            // Nothing to do when produkty is null, as after a failed product fetch.
            if (dane.produkty == null) return;
            Directory.CreateDirectory(Program.DBPath + "\\zalvero_img");
            // One client serves every download in the loop.
            TimeoutWebClient webClient = new TimeoutWebClient();
            foreach (subclassimcProdukty p in dane.produkty)
                foreach (string img in new[] { p.img, p.img2 })
                {
                    // Empty names are skipped, and an existing file counts as already downloaded,
                    // so repeated calls fetch only new images. A failed download is logged with
                    // the image name, and the loop goes on.
                    if (string.IsNullOrEmpty(img) || File.Exists(Obrazek(img))) continue;
                    try
                    {
                        webClient.DownloadFile(Parametry.ZalveroWWW + "/zalvero/img/" + img, Obrazek(img));
                    }
                    catch (Exception ex)
                    {
                        Program.WriteLog("ClassZalvero.PobierzObrazki", ex.Message, img);
                    }
                }
        }

        public static string Obrazek(string img)
        {
            // Same path PobierzObrazki writes to, so a displayed image and a downloaded one match.
            return Program.DBPath + "\\zalvero_img\\" + img;
        }

        #region lokalnie

        /// <summary>
        /// Creates the shared connection on first use and opens it when it is not open. It also
        /// runs the CREATE TABLE IF NOT EXISTS script on every call, so each local method can rely
        /// on both tables existing.
        /// </summary>
        SQLiteConnection Baza()
        {
            if (Program.SqlConnZalvero == null)
                Program.SqlConnZalvero = new SQLiteConnection("Data Source=\"" + Program.DBPath + "\\" + Program.ZalveroFile + "\";", true);
            if (Program.SqlConnZalvero.State != ConnectionState.Open)
                Program.SqlConnZalvero.Open();
            // The primary key (formularz, produkt, rozrzut) holds one quantity per product and
            // rozrzut within a form; the INSERT OR IGNORE and INSERT OR REPLACE statements below
            // rely on it.
            new SQLiteCommand("CREATE TABLE IF NOT EXISTS formularze (id INTEGER PRIMARY KEY, nazwa TEXT);" +
                "CREATE TABLE IF NOT EXISTS pozycje (formularz INTEGER, produkt TEXT, rozrzut TEXT, ilosc INTEGER, PRIMARY KEY (formularz, produkt, rozrzut));", Program.SqlConnZalvero).ExecuteNonQuery();
            return Program.SqlConnZalvero;
        }

        public bool CzyJestLokalnie(string formId)
        {
            SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM formularze WHERE id = @id", Baza());
            // formId must be numeric text; int.Parse throws otherwise, and the same holds in
            // LokalneIlosci and LokalnieZapiszIlosc.
            cmd.Parameters.AddWithValue("@id", int.Parse(formId));
            return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
        }

        /// <summary>
        /// Zapisuje formularz i jego produkty z ilością 0 dla każdego rozrzutu; nadpisz = true usuwa
        /// najpierw lokalną kopię formularza razem z wpisanymi ilościami.
        /// </summary>
        public void LokalnieDodajZalvero(subclassimcForm forma, classListaProduktowAPIIMC dane, bool nadpisz)
        {
            SQLiteConnection baza = Baza();
            // All deletes and inserts commit together; if an exception comes before Commit,
            // disposing the transaction rolls everything back.
            using (SQLiteTransaction tr = baza.BeginTransaction())
            {
                SQLiteCommand cmd = new SQLiteCommand(baza);
                // @f is added once and reused by each command text run below; @n is added only
                // once the statement that needs it is set.
                cmd.Parameters.AddWithValue("@f", forma.id);
                if (nadpisz)
                {
                    cmd.CommandText = "DELETE FROM formularze WHERE id = @f; DELETE FROM pozycje WHERE formularz = @f";
                    cmd.ExecuteNonQuery();
                }
                // Without nadpisz, an existing form row and its entered quantities stay; OR IGNORE
                // only adds what is missing, e.g. products new to the form.
                cmd.CommandText = "INSERT OR IGNORE INTO formularze (id, nazwa) VALUES (@f, @n)";
                cmd.Parameters.AddWithValue("@n", forma.nazwa);
                cmd.ExecuteNonQuery();
                // A form without rozrzut gets a single "" value, so every product still gets one
                // row.
                List<string> rozrzuty = forma.rozrzut.Count > 0 ? forma.rozrzut.Values.ToList() : new List<string> { "" };
                cmd.CommandText = "INSERT OR IGNORE INTO pozycje (formularz, produkt, rozrzut, ilosc) VALUES (@f, @p, @r, 0)";
                // The parameters are created once and only their values change per row; e.g. 2
                // products and 3 rozrzut values run 6 inserts.
                SQLiteParameter produkt = cmd.Parameters.Add("@p", DbType.String);
                SQLiteParameter rozrzut = cmd.Parameters.Add("@r", DbType.String);
                foreach (subclassimcProdukty p in dane.produkty)
                    foreach (string r in rozrzuty)
                    {
                        produkt.Value = p.id;
                        rozrzut.Value = r;
                        cmd.ExecuteNonQuery();
                    }
                tr.Commit();
            }
        }

        /// <summary>
        /// Przepisuje do lokalnej kopii ilości zamówione w ZALVERO; wiersz trafia do rozrzutu o wartości
        /// order_deliverydate (bez rozrzutu do ""), wiersze spoza rozrzutów formularza są pomijane.
        /// </summary>
        public void AktualizujIlosciNaPodstawieWWW(classListaIlosciWWW ical, List<string> rozrzuty, string formId)
        {
            if (ical == null || ical.order_product == null) return;
            foreach (classOrderProduct op in ical.order_product)
            {
                // Without rozrzut every row maps to "", so several rows for one product overwrite
                // each other and the last one wins.
                string rozrzut = rozrzuty.Count > 0 ? op.order_deliverydate : "";
                if (rozrzuty.Count > 0 && !rozrzuty.Contains(rozrzut)) continue;
                // order_count must parse as int; a FormatException stops the loop, with the
                // earlier rows already saved, since no transaction wraps them.
                LokalnieZapiszIlosc(formId, op.order_productID, rozrzut, int.Parse(op.order_count));
            }
        }

        /// <summary>
        /// Ilości lokalne formularza, klucz "produkt|rozrzut".
        /// </summary>
        public Dictionary<string, int> LokalneIlosci(string formId)
        {
            Dictionary<string, int> ilosci = new Dictionary<string, int>();
            SQLiteCommand cmd = new SQLiteCommand("SELECT produkt, rozrzut, ilosc FROM pozycje WHERE formularz = @f", Baza());
            cmd.Parameters.AddWithValue("@f", int.Parse(formId));
            using (SQLiteDataReader r = cmd.ExecuteReader())
                while (r.Read())
                    ilosci[r.GetString(0) + "|" + r.GetString(1)] = r.GetInt32(2);
            return ilosci;
        }

        public void LokalnieZapiszIlosc(string formId, string produkt, string rozrzut, int ilosc)
        {
            // OR REPLACE overwrites the quantity of an existing (formularz, produkt, rozrzut) row
            // or adds a new one, so no seeding is needed first.
            SQLiteCommand cmd = new SQLiteCommand("INSERT OR REPLACE INTO pozycje (formularz, produkt, rozrzut, ilosc) VALUES (@f, @p, @r, @i)", Baza());
            cmd.Parameters.AddWithValue("@f", int.Parse(formId));
            cmd.Parameters.AddWithValue("@p", produkt);
            cmd.Parameters.AddWithValue("@r", rozrzut);
            cmd.Parameters.AddWithValue("@i", ilosc);
            cmd.ExecuteNonQuery();
        }

        #endregion
    }
}
