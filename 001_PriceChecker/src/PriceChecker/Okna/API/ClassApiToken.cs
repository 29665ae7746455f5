/*
 * Fetches an MEA API token by posting the shop's API key and secret to the token endpoint. It
 * keeps the last token and PDV in static fields, so every instance in the process shares them
 * through Load.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using Newtonsoft.Json.Linq;
using Transmisja;

namespace PriceChecker.Okna.API
{
    /// <summary>
    /// Token API MEA, pobierany kluczami API sklepu (Parametry.APIKey, APISKey) i pamiętany do końca sesji;
    /// PDV to numer sklepu, dla którego wydano token.
    /// </summary>
    public class ClassApiToken
    {
        static string OstatniToken = "";
        static string OstatniPDV = "";

        public string token = "";
        public string PDV = "";
        public bool Authorized { get { return token != ""; } }

        public void Load()
        {
            token = OstatniToken;
            // Before any successful Connect, the token is empty and PDV falls back to the
            // configured number.
            PDV = OstatniPDV != "" ? OstatniPDV : Parametry.APISPDV;
        }

        public void Connect()
        {
            // A failure is logged and nothing is thrown; Authorized stays false until a token has
            // been stored.
            try
            {
                NameValueCollection formData = new NameValueCollection();
                formData["key"] = Parametry.APIKey;
                formData["secret"] = Parametry.APISKey;
                WebClient webClient = new WebClient();
                JObject odpowiedz = JObject.Parse(System.Text.Encoding.UTF8.GetString(webClient.UploadValues(Parametry.MeaApiWWW + "/token/", "POST", formData)));
                OstatniToken = token = odpowiedz["token"].ToString();
                OstatniPDV = PDV = odpowiedz["pdv"].ToString();
            }
            catch (Exception ex)
            {
                Program.WriteLog("ClassApiToken.Connect", ex.Message, ex.StackTrace != null ? ex.StackTrace : "");
            }
        }
    }
}
