// Stand-in for a camera's snapshot on the S2 VRx recorder: a JPEG it draws with its serial and the
// time on it, given only to a caller with the recorder's user name and password (Basic).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;

namespace DeviceStandIn
{
    public partial class RecorderStandIn
    {
        private void Snapshot(HttpListenerContext context)
        {
            string expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Options.Username + ":" + Options.Password));
            if (context.Request.Headers["Authorization"] != expected)
            {
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"VRx\"");
                Reply(context, 401, "Unauthorized");
                return;
            }

            using (Bitmap picture = new Bitmap(320, 180))
            using (Graphics graphics = Graphics.FromImage(picture))
            using (Font font = new Font(FontFamily.GenericSansSerif, 16))
            using (MemoryStream jpeg = new MemoryStream())
            {
                graphics.Clear(Color.SteelBlue);
                graphics.DrawString(Options.Serial, font, Brushes.White, 10, 60);
                graphics.DrawString(DateTime.Now.ToString("HH:mm:ss"), font, Brushes.White, 10, 100);
                picture.Save(jpeg, ImageFormat.Jpeg);
                Reply(context, 200, jpeg.ToArray(), "image/jpeg");
            }
        }
    }
}
