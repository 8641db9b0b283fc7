// Stand-in for the game engine (Unity): not the engine, only the members that the client calls.
using System;
using System.Net.Http;

namespace UnityEngine
{
    /// <summary>
    /// A real HTTP GET of its URL, done when it is made. .NET's HttpClient takes the http_proxy
    /// setting.
    /// </summary>
    public sealed class WWW : YieldInstruction
    {
        public WWW(string url)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(10);
                    HttpResponseMessage response = client.GetAsync(url).Result;
                    response.EnsureSuccessStatusCode();
                    text = response.Content.ReadAsStringAsync().Result;
                }
            }
            catch (Exception e)
            {
                error = e.GetBaseException().Message;
            }
        }

        public string text { get; private set; }

        public string error { get; private set; }
    }
}
