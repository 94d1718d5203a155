/*
 * Checks SimpleHttpClient.RestGet against a local HttpListener that answers one request with a
 * chosen status and body, and against a port where nothing listens. The tests expect the status
 * and body back for 200, and a Status of -1 for a 404 or a refused connection.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using GalraDor.Network;
using Xunit;

namespace GalraDor.Tests
{
    public class SimpleHttpClientTests
    {
        /// <summary>
        /// Binding to port 0 lets the system pick a free port; the listener is stopped at once so
        /// that number can be given to the test server or left with nothing on it.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        // Answers one request with the given status and body.
        private static GalraDor.Network.Model.SimpleHttpResponse GetFromServer(int status, string body)
        {
            string prefix = "http://127.0.0.1:" + FreePort() + "/";
            using (var server = new HttpListener())
            {
                server.Prefixes.Add(prefix);
                server.Start();
                // The answering task is set up before RestGet is called, so the one reply can be
                // written while RestGet waits for it.
                Task answer = server.GetContextAsync().ContinueWith(t =>
                {
                    HttpListenerResponse response = t.Result.Response;
                    response.StatusCode = status;
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    response.OutputStream.Write(bytes, 0, bytes.Length);
                    response.Close();
                });
                var result = SimpleHttpClient.RestGet(prefix + "api/v2/update");
                // Waits at most five seconds for the reply before the listener is disposed.
                answer.Wait(5000);
                return result;
            }
        }

        [Fact]
        public void ReturnsStatusAndBody()
        {
            var result = GetFromServer(200, "{\"url\": \"x\", \"version\": \"1.0.0\"}");
            Assert.Equal(200, result.Status);
            Assert.Equal("{\"url\": \"x\", \"version\": \"1.0.0\"}", result.Response);
        }

        [Fact]
        public void ErrorStatusGivesMinusOne()
        {
            Assert.Equal(-1, GetFromServer(404, "not found").Status);
        }

        [Fact]
        public void NothingListeningGivesMinusOne()
        {
            // Nothing listens on the fresh port, so the connection fails, and Response must still
            // be non-null.
            var result = SimpleHttpClient.RestGet("http://127.0.0.1:" + FreePort() + "/api/v2/update");
            Assert.Equal(-1, result.Status);
            Assert.NotNull(result.Response);
        }
    }
}
