using System;
using System.Net;

namespace Transmisja
{
    /// <summary>
    /// WebClient z limitem czasu żądania (domyślnie 10 s), żeby brak serwera nie wstrzymywał programu.
    /// </summary>
    public class TimeoutWebClient : WebClient
    {
        public int Timeout = 10000;

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = Timeout;
            return request;
        }
    }
}
