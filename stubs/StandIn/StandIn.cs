// Stand-in for the program's web and FTP hosts (licence/notify/tutorial server, online file repository,
// update and sample downloads, AnyDesk download, MEA API, ZALVERO API, log FTP), working from files in one data folder.
//
// Usage: mono StandIn.exe <dataFolder> <httpPort> <ftpPort>   (127.0.0.1 only; runs until killed)
//
// Data folder:
//   requests.log                  every HTTP request and FTP command is appended here (one line each)
//   notify.log                    POST /pricechecker_fc/notify.php appends its form fields here (one line)
//   tutoriale.txt                 UTF-8 lines "id|tytul|link|opis|nr"; sent in ISO-8859-2 with CRLF line ends
//   klienci.txt                   lines "sn;PDV": which shop (PDV) a device serial number belongs to
//   storage/telnoren_ftp/<PDV>/   the shop's files in the online repository. A file's typ is the
//                                 prefix its name starts with (doc_zam, doc_inw, all_zam); its alias (terminal)
//                                 is the rest of the name without extension, e.g. doc_zam_T1.txt -> "T1";
//                                 data and data_transferu are the file's last write time
//   api_keys.txt                  lines "key;secret;PDV" for POST /api/token/ and the ZALVERO API
//   mea/<PDV>.json                JSON array of {numer, rezerwacja_do, telnoren, zamowienie, sent} and, once sent, the
//                                 leaflet's Athos figures {coli, pozycje}; POST /api/mea/ with day=N gives the rows whose
//                                 rezerwacja_do is within N days from today, without day all rows
//   mea/<PDV>/<numer>.xls(x)      the leaflet's sheet, POST /api/mea/plik/ with token and numer
//   zalvero/<PDV>/formularze.json the shop's current ZALVERO forms, {"form":{"<id>":{id, nazwa, typ{id,nazwa},
//                                 start, stop, cats, rozrzut{k:v}, status_formularza{id,nazwa}, status_zamowienia{id,nazwa}}}}
//   zalvero/<PDV>/archiwum.json   archived forms, same shape (sent too when archiwum=1)
//   zalvero/<PDV>/produkty_<id>.json  {"produkty":[{id, ean, nazwa, marka, img, ... all strings}]} of form <id>
//   zalvero/<PDV>/ilosci_<id>.json    {"order_id", "order_product":[{order_formID, order_shopID, order_productID,
//                                 order_count, order_deliverydate}]}: the quantities last ordered on form <id>
//   zalvero/img/<name>            product pictures, GET /api/zalvero/img/<name>
//   ftp/                          root of the FTP server
//   anything else (pricechecker/wersja.txt, pricechecker/telnoren.zip, pricechecker/history_sample.zip,
//   changelog.txt, AnyDesk.exe, ...) is served by GET /<path>.
// /pricechecker_fc/* and /storage/* answer 401 with a Basic challenge until a Basic Authorization header
// comes (any user and password); get_code.php always refuses (empty answer).
// ZALVERO API: POST /api/zalvero/{formularze|produkty|ilosci|zamowienie|anuluj}/ with form fields key, secret
// (a row of api_keys.txt) and shopID (that row's PDV as a number; else 401), formID, archiwum=0|1, products.
// zamowienie writes products ({"products":{prod:n}} or {"products":{prod:{rozrzut:n}}}) to ilosci_<id>.json and
// sets the form's status_zamowienia to 27; anuluj turns 27 back to 36 and keeps the quantities. Replies {"info":"ok"}.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public static class Program
    {
        static string Dane;
        static readonly object LogLock = new object();
        static readonly ConcurrentDictionary<string, string> Tokeny = new ConcurrentDictionary<string, string>();
        static readonly string[] Prywatne = { "requests.log", "notify.log", "tutoriale.txt", "klienci.txt", "api_keys.txt", "mea", "ftp", "zalvero" };
        static readonly object ZalveroLock = new object();
        static readonly string[] Typy = { "doc_zam", "doc_inw", "all_zam" };

        public static void Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("Usage: mono StandIn.exe <dataFolder> <httpPort> <ftpPort>");
                Environment.Exit(2);
            }
            Dane = Path.GetFullPath(args[0]);
            Directory.CreateDirectory(Path.Combine(Dane, "ftp"));
            var http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[1]) + "/");
            http.Start();
            var ftp = new Ftp(Path.Combine(Dane, "ftp"), int.Parse(args[2]));
            new Thread(ftp.Run) { IsBackground = true }.Start();
            Console.WriteLine("StandIn ready: http://127.0.0.1:" + args[1] + "/ ftp://127.0.0.1:" + args[2] + "/ data " + Dane);
            while (true)
            {
                HttpListenerContext ctx = http.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Obsluz(ctx));
            }
        }

        public static void Log(string linia)
        {
            lock (LogLock)
                File.AppendAllText(Path.Combine(Dane, "requests.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + linia.Replace("\r", " ").Replace("\n", " ") + "\n");
        }

        static void Obsluz(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            HttpListenerResponse res = ctx.Response;
            try
            {
                string sciezka = Uri.UnescapeDataString(req.Url.AbsolutePath);
                string body = "";
                if (req.HasEntityBody)
                    using (var r = new StreamReader(req.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                NameValueCollection form = Formularz(body);
                string auth = req.Headers["Authorization"] ?? "";
                Log("HTTP " + req.HttpMethod + " " + req.Url.PathAndQuery + (auth != "" ? " [auth]" : "") + (body != "" ? " " + body : ""));

                if ((sciezka.StartsWith("/pricechecker_fc/") || sciezka.StartsWith("/storage/")) && !auth.StartsWith("Basic "))
                {
                    res.AddHeader("WWW-Authenticate", "Basic realm=\"standin\"");
                    Odpowiedz(res, 401, "");
                }
                else if (req.HttpMethod == "POST" && sciezka == "/pricechecker_fc/get_code.php")
                    Odpowiedz(res, 200, "");
                else if (req.HttpMethod == "POST" && sciezka == "/pricechecker_fc/notify.php")
                {
                    string linia = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + string.Join("\t", form.AllKeys.Select(k => k + "=" + (form[k] ?? "").Replace("\t", " ").Replace("\r", " ").Replace("\n", " ")));
                    lock (LogLock) File.AppendAllText(Path.Combine(Dane, "notify.log"), linia + "\n", new UTF8Encoding(false));
                    Odpowiedz(res, 200, "OK");
                }
                else if (req.HttpMethod == "GET" && sciezka == "/pricechecker_fc/tutoriale.php")
                {
                    string plik = Path.Combine(Dane, "tutoriale.txt");
                    if (!File.Exists(plik)) { Odpowiedz(res, 404, ""); return; }
                    string tekst = string.Join("\r\n", File.ReadAllLines(plik, Encoding.UTF8).Where(l => l.Trim() != ""));
                    res.ContentType = "text/plain; charset=ISO-8859-2";
                    Odpowiedz(res, 200, Encoding.GetEncoding("ISO-8859-2").GetBytes(tekst));
                }
                else if (req.HttpMethod == "POST" && sciezka == "/pricechecker_fc/ftp/get_files.php")
                    Odpowiedz(res, 200, ListaPlikow(form["sn"] ?? "", form["typ"] ?? ""));
                else if (req.HttpMethod == "POST" && sciezka == "/api/token/")
                {
                    string[] wiersz = KluczeApi(form).FirstOrDefault();
                    if (wiersz == null) { Odpowiedz(res, 401, ""); return; }
                    string token = Guid.NewGuid().ToString("N");
                    Tokeny[token] = wiersz[2];
                    Odpowiedz(res, 200, new JObject { ["token"] = token, ["pdv"] = wiersz[2] }.ToString(Formatting.None));
                }
                else if (req.HttpMethod == "POST" && sciezka == "/api/mea/")
                {
                    if (!Tokeny.TryGetValue(form["token"] ?? "", out string pdv)) { Odpowiedz(res, 401, ""); return; }
                    Odpowiedz(res, 200, new JObject { ["mea"] = ListaMea(pdv, form["day"]) }.ToString(Formatting.None));
                }
                else if (req.HttpMethod == "POST" && sciezka == "/api/mea/plik/")
                {
                    if (!Tokeny.TryGetValue(form["token"] ?? "", out string pdv)) { Odpowiedz(res, 401, ""); return; }
                    string katalog = Path.Combine(Dane, "mea", pdv);
                    string plik = Directory.Exists(katalog) ? Directory.GetFiles(katalog).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(form["numer"] ?? "")) : null;
                    if (plik == null) { Odpowiedz(res, 404, ""); return; }
                    res.ContentType = "application/octet-stream";
                    Odpowiedz(res, 200, File.ReadAllBytes(plik));
                }
                else if (req.HttpMethod == "GET" && sciezka.StartsWith("/api/zalvero/img/"))
                {
                    string plik = Path.Combine(Dane, "zalvero", "img", Path.GetFileName(sciezka));
                    if (!File.Exists(plik)) { Odpowiedz(res, 404, ""); return; }
                    res.ContentType = "application/octet-stream";
                    Odpowiedz(res, 200, File.ReadAllBytes(plik));
                }
                else if (req.HttpMethod == "POST" && sciezka.StartsWith("/api/zalvero/"))
                {
                    string katalog = ZalveroSklep(form);
                    if (katalog == null) { Odpowiedz(res, 401, ""); return; }
                    string odpowiedz;
                    lock (ZalveroLock) odpowiedz = Zalvero(sciezka.Substring("/api/zalvero/".Length).Trim('/'), katalog, form);
                    Odpowiedz(res, odpowiedz == null ? 404 : 200, odpowiedz ?? "");
                }
                else if (req.HttpMethod == "GET")
                {
                    string plik = Path.GetFullPath(Path.Combine(Dane, sciezka.TrimStart('/')));
                    string pierwszy = sciezka.TrimStart('/').Split('/')[0];
                    if (!plik.StartsWith(Dane + Path.DirectorySeparatorChar) || Prywatne.Contains(pierwszy) || !File.Exists(plik))
                        Odpowiedz(res, 404, "");
                    else
                    {
                        res.ContentType = "application/octet-stream";
                        Odpowiedz(res, 200, File.ReadAllBytes(plik));
                    }
                }
                else
                    Odpowiedz(res, 404, "");
            }
            catch (Exception ex)
            {
                Log("HTTP error " + ex.Message);
                try { Odpowiedz(res, 500, ""); } catch { }
            }
        }

        // "<PDV>" + (char)0x10 + JSON array of the shop's files of the asked typ, newest first.
        static string ListaPlikow(string sn, string typ)
        {
            string pdv = Wiersze("klienci.txt").Where(k => k.Length >= 2 && k[0].Trim() == sn && sn != "").Select(k => k[1].Trim()).FirstOrDefault() ?? "00000";
            var lista = new JArray();
            string katalog = Path.Combine(Dane, "storage", "telnoren_ftp", pdv);
            if (pdv != "00000" && Typy.Contains(typ) && Directory.Exists(katalog))
            {
                var pliki = new DirectoryInfo(katalog).GetFiles().Where(f => f.Name.StartsWith(typ, StringComparison.OrdinalIgnoreCase))
                    .OrderByDescending(f => f.LastWriteTime).ToList();
                for (int i = 0; i < pliki.Count; i++)
                    lista.Add(new JObject
                    {
                        ["idftp_files"] = i + 1,
                        ["nazwa"] = pliki[i].Name,
                        ["typ"] = typ,
                        ["sn"] = sn,
                        ["alias"] = Path.GetFileNameWithoutExtension(pliki[i].Name).Substring(typ.Length).Trim('_', '-', ' '),
                        ["pdv"] = pdv,
                        ["data"] = pliki[i].LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"),
                        ["data_transferu"] = pliki[i].LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    });
            }
            return pdv + "\x10" + lista.ToString(Formatting.None);
        }

        // Rows of mea/<PDV>.json whose rezerwacja_do falls from today to today + day (all rows when day is not a number).
        static JArray ListaMea(string pdv, string day)
        {
            string plik = Path.Combine(Dane, "mea", pdv + ".json");
            if (!File.Exists(plik)) return new JArray();
            var wiersze = JsonConvert.DeserializeObject<JArray>(File.ReadAllText(plik, Encoding.UTF8),
                new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
            if (!int.TryParse(day, out int dni)) return wiersze;
            return new JArray(wiersze.Where(w =>
            {
                DateTime d = DateTime.Parse((string)w["rezerwacja_do"], CultureInfo.InvariantCulture).Date;
                return d >= DateTime.Today && d <= DateTime.Today.AddDays(dni);
            }));
        }

        // Lines of a ';'-separated file of the data folder, split (none when the file is missing).
        static IEnumerable<string[]> Wiersze(string nazwa)
        {
            string plik = Path.Combine(Dane, nazwa);
            return (File.Exists(plik) ? File.ReadAllLines(plik) : new string[0]).Select(l => l.Trim().Split(';'));
        }

        // Rows "key;secret;PDV" of api_keys.txt with the sent key and secret.
        static IEnumerable<string[]> KluczeApi(NameValueCollection form)
        {
            return Wiersze("api_keys.txt").Where(k => k.Length >= 3 && k[0] != "" && k[0] == form["key"] && k[1] == form["secret"]);
        }

        // zalvero/<PDV> of the api_keys.txt row with the sent key and secret whose PDV is shopID as a number; else null.
        static string ZalveroSklep(NameValueCollection form)
        {
            int.TryParse(form["shopID"], out int sklep);
            string[] wiersz = KluczeApi(form).FirstOrDefault(k => int.TryParse(k[2], out int pdv) && pdv == sklep);
            return wiersz == null ? null : Path.Combine(Dane, "zalvero", wiersz[2]);
        }

        static string Zalvero(string akcja, string katalog, NameValueCollection form)
        {
            string id = form["formID"] ?? "";
            string[] pliki = { Path.Combine(katalog, "formularze.json"), Path.Combine(katalog, "archiwum.json") };
            JObject[] formularze = pliki.Select(p => File.Exists(p) ? JsonConvert.DeserializeObject<JObject>(File.ReadAllText(p, Encoding.UTF8),
                new JsonSerializerSettings { DateParseHandling = DateParseHandling.None }) : new JObject { ["form"] = new JObject() }).ToArray();
            string ilosci = Path.Combine(katalog, "ilosci_" + id + ".json");
            if (akcja == "formularze")
            {
                var lista = new JObject();
                foreach (JObject plik in formularze.Take(form["archiwum"] == "1" ? 2 : 1))
                    foreach (JProperty f in ((JObject)plik["form"]).Properties())
                        lista[f.Name] = f.Value;
                return new JObject { ["form"] = lista, ["info"] = "ok" }.ToString(Formatting.None);
            }
            if (akcja == "produkty")
            {
                string plik = Path.Combine(katalog, "produkty_" + id + ".json");
                return File.Exists(plik) ? File.ReadAllText(plik, Encoding.UTF8) : "{\"produkty\":null,\"info\":\"brak formularza\"}";
            }
            if (akcja == "ilosci")
                return File.Exists(ilosci) ? File.ReadAllText(ilosci, Encoding.UTF8) : "{\"order_id\":\"\",\"order_product\":[],\"info\":\"ok\"}";
            if (akcja != "zamowienie" && akcja != "anuluj")
                return null;
            int i = Array.FindIndex(formularze, p => p["form"][id] != null);
            if (i < 0)
                return new JObject { ["info"] = "brak formularza " + id }.ToString(Formatting.None);
            JObject formularz = (JObject)formularze[i]["form"][id];
            if (akcja == "zamowienie")
            {
                var wiersze = new JArray();
                foreach (JProperty p in JObject.Parse(form["products"] ?? "{}")["products"]?.Children<JProperty>() ?? Enumerable.Empty<JProperty>())
                    foreach (JProperty r in p.Value is JObject o ? o.Properties() : new[] { new JProperty("", p.Value) })
                        wiersze.Add(new JObject { ["order_formID"] = id, ["order_shopID"] = form["shopID"], ["order_productID"] = p.Name, ["order_count"] = r.Value.ToString(), ["order_deliverydate"] = r.Name });
                File.WriteAllText(ilosci, new JObject { ["order_id"] = id, ["order_product"] = wiersze, ["info"] = "ok" }.ToString(), new UTF8Encoding(false));
                formularz["status_zamowienia"] = new JObject { ["id"] = "27", ["nazwa"] = "Zatwierdzony - złożone zamówienie" };
            }
            else
            {
                if ((string)formularz["status_zamowienia"]?["id"] != "27")
                    return new JObject { ["info"] = "Zamówienie formularza " + id + " nie jest złożone" }.ToString(Formatting.None);
                formularz["status_zamowienia"] = new JObject { ["id"] = "36", ["nazwa"] = "Otwarty" };
            }
            File.WriteAllText(pliki[i], formularze[i].ToString(), new UTF8Encoding(false));
            return new JObject { ["info"] = "ok" }.ToString(Formatting.None);
        }

        static NameValueCollection Formularz(string body)
        {
            var form = new NameValueCollection();
            foreach (string para in body.Split('&').Where(p => p != ""))
            {
                string[] kv = para.Split(new[] { '=' }, 2);
                form[Dekoduj(kv[0])] = kv.Length > 1 ? Dekoduj(kv[1]) : "";
            }
            return form;
        }

        static string Dekoduj(string s) { return Uri.UnescapeDataString(s.Replace('+', ' ')); }

        static void Odpowiedz(HttpListenerResponse res, int kod, string tekst)
        {
            if (res.ContentType == null) res.ContentType = "text/plain; charset=utf-8";
            Odpowiedz(res, kod, Encoding.UTF8.GetBytes(tekst));
        }

        static void Odpowiedz(HttpListenerResponse res, int kod, byte[] dane)
        {
            res.StatusCode = kod;
            res.ContentLength64 = dane.Length;
            res.OutputStream.Write(dane, 0, dane.Length);
            res.OutputStream.Close();
        }
    }
}
