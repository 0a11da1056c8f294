/*
 * Supplies one shared instance that downloads a URL's whole body and returns it as an in-memory
 * stream.
 */
using System.IO;
using System.Net;

namespace SolraVio.Misc
{
    public class WebBrowser
    {
        private static WebBrowser instance;

        public static WebBrowser Instance()
        {
            if (instance == null)
            {
                instance = new WebBrowser();
            }
            return instance;
        }

        public Stream GetPageStream(string url)
        {
            using (WebClient client = new WebClient())
            {
                // Buffering the whole body lets the returned stream outlive the disposed client.
                return new MemoryStream(client.DownloadData(url));
            }
        }
    }
}
