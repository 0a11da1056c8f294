/*
 * Tests duration parsing into seconds, image previews fetched from a local HTTP listener, and
 * space-to-plus replacement.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using SolraVio.Misc;
using Xunit;

public class Tests
{
    [Theory]
    [InlineData("took 1:02:03 in all", 3723)]
    [InlineData("3:45", 225)]
    [InlineData("125", 125)]
    [InlineData("no time", 0)]
    public void TotalSecondsReadsDurations(string text, long seconds)
    {
        // Expects 1:02:03 as 3600+120+3=3723, a bare number as seconds, and 0 without digits.
        Assert.Equal(seconds, Misc.TotalSeconds(text));
    }

    [Fact]
    public void GetPreviewDownloadsImage()
    {
        // Port 0 makes the OS pick a free port, released so HttpListener can claim it.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string url = "http://localhost:" + ((IPEndPoint) probe.LocalEndpoint).Port + "/";
        probe.Stop();
        using (HttpListener listener = new HttpListener())
        {
            listener.Prefixes.Add(url);
            listener.Start();
            // A background task serves one 3x2 PNG so the GetPreview call below has something to
            // fetch.
            Task.Run(() =>
            {
                HttpListenerContext context = listener.GetContext();
                using (Bitmap image = new Bitmap(3, 2))
                {
                    image.Save(context.Response.OutputStream, ImageFormat.Png);
                }
                context.Response.Close();
            });
            using (Bitmap preview = NetOperation.GetPreview(url))
            {
                Assert.Equal(new Size(3, 2), preview.Size);
            }
        }
        // An empty URL is expected to give null.
        Assert.Null(NetOperation.GetPreview(""));
    }

    [Fact]
    public void ReplaceSpacePlusJoinsWords()
    {
        Assert.Equal("a+b+c", NetOperation.ReplaceSpacePlus("a b c"));
    }
}
