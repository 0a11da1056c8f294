/*
 * Fetches a URL through the shared WebBrowser page stream and decodes the bytes into a Bitmap,
 * returning null for a blank URL or for any exception along the way; a second helper swaps spaces
 * for plus signs.
 */
using System;
using System.Drawing;
using System.IO;

namespace SolraVio.Misc
{
    public static class NetOperation
    {
        public static Bitmap GetPreview(string url)
        {
            Bitmap bitmap = null;
            if (!string.IsNullOrWhiteSpace(url))
            {
                try
                {
                    using (Stream stream = WebBrowser.Instance().GetPageStream(url))
                    {
                        MemoryStream memory = new MemoryStream();
                        stream.CopyTo(memory);
                        // Rewind after the copy, or the Bitmap would start reading at the end of
                        // the buffer.
                        memory.Position = 0L;
                        bitmap = new Bitmap(memory);
                        stream.Close();
                    }
                    return bitmap;
                }
                catch
                {
                    return null;
                }
            }
            return bitmap;
        }

        public static string ReplaceSpacePlus(string url)
        {
            return url.Replace(' ', '+');
        }
    }
}
