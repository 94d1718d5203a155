/*
 * Result of one HTTP GET: status code, plus body or error text.
 */
namespace GalraDor.Network.Model
{
    public class SimpleHttpResponse
    {
        public int Status { get; set; }
        public string Response { get; set; }
    }
}
