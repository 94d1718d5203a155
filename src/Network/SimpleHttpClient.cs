/*
 * Performs a blocking HTTP GET and packs the outcome into a SimpleHttpResponse instead of
 * throwing; callers test Status, which is -1 after any failure.
 */
using GalraDor.Network.Model;
using System.Diagnostics;
using System.Net.Http;
using System.Reflection;

namespace GalraDor.Network
{
    public class SimpleHttpClient
    {
        public static SimpleHttpResponse RestGet(string url)
        {
            SimpleHttpResponse simpleHttpResponse = new SimpleHttpResponse();
            simpleHttpResponse.Status = -1;
            try
            {
                using (var http = new HttpClient())
                {
                    http.Timeout = new System.TimeSpan(0, 0, 20);
                    // Each request carries the running assembly's file version, prefixed with
                    // "Setup_", in a custom header.
                    http.DefaultRequestHeaders.Add("X-JalsaVelAI-Version", "Setup_" + FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion);
                    var response = http.GetAsync(url).Result;
                    simpleHttpResponse.Status = (int)response.StatusCode;
                    response.EnsureSuccessStatusCode();
                    simpleHttpResponse.Response = response.Content.ReadAsStringAsync().Result;
                }
            }
            catch (System.Exception e)
            {
                simpleHttpResponse.Response = e.ToString();
                if (e.InnerException != null)
                {
                    simpleHttpResponse.Response += e.InnerException.ToString();
                }

                // Any exception, including the one EnsureSuccessStatusCode raises for a
                // non-success code, leaves Status at -1, replacing the code recorded above, and
                // Response holds the exception text.
                simpleHttpResponse.Status = -1;
            }
            return simpleHttpResponse;
        }
    }
}
