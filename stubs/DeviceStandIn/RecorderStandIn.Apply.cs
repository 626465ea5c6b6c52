// Stand-in for the S2 VRx recorder's alarm host setting and camera-config workbook upload, with the
// Digest or Basic check of the credentials on those calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using NPOI.SS.UserModel;

namespace DeviceStandIn
{
    /// <summary>
    /// "alarmhost" (PUT address=...&amp;port=...) sets the alarm host. "cameraconfig" (POST, the
    /// workbook as the body) answers 200 "applied" or "restart", 202 "applying" while the apply
    /// delay runs, or 400 with an error code; "cameraconfig/status" (GET) then tells how it ended.
    /// </summary>
    public partial class RecorderStandIn
    {
        private const string Realm = "VRx";

        /// <summary>
        /// The model a camera-config workbook must name in B1.
        /// </summary>
        private const string WorkbookModel = "VRx";

        private const string InvalidDevice = "ERR_INVALID_DEVICE";

        private const string InvalidLanguage = "ERR_INVALID_LANGUAGE";

        private const string TooManyCameras = "ERR_TOO_MANY_CAMERAS";

        private readonly HashSet<string> nonces = new HashSet<string>();

        private volatile string applyState = "idle";

        /// <summary>
        /// The cameras of the last workbook applied: per camera, the texts of columns A to N.
        /// </summary>
        public List<string[]> AppliedCameras { get; private set; }

        public string AlarmHost { get; private set; }

        public int AlarmPort { get; private set; }

        private void SetAlarmHost(HttpListenerContext context)
        {
            Dictionary<string, string> form = ReadForm(context);
            if (!CheckAuthorization(context))
            {
                return;
            }

            string host, portText;
            int port;
            form.TryGetValue("address", out host);
            form.TryGetValue("port", out portText);
            int.TryParse(portText, out port);

            if (string.IsNullOrEmpty(host) || port < 1 || port > 65535)
            {
                Reply(context, 400, "Address and port 1-65535 required");
                return;
            }

            AlarmHost = host;
            AlarmPort = port;
            Console.WriteLine("Recorder stand-in: alarm host {0}:{1}", host, port);
            Reply(context, 200, "OK");
        }

        private void UploadCameraConfig(HttpListenerContext context)
        {
            MemoryStream body = new MemoryStream();
            context.Request.InputStream.CopyTo(body);
            if (!CheckAuthorization(context))
            {
                return;
            }

            body.Position = 0;
            List<string[]> cameras;
            string refusal = ReadCameraConfig(body, out cameras);
            if (refusal != null)
            {
                Console.WriteLine("Recorder stand-in: workbook refused, {0}", refusal);
                Reply(context, 400, refusal);
                return;
            }

            if (Options.ApplySeconds > 0)
            {
                applyState = "applying";
                Thread thread = new Thread(() =>
                {
                    Thread.Sleep(Options.ApplySeconds * 1000);
                    Apply(cameras);
                });
                thread.IsBackground = true;
                thread.Start();
                Reply(context, 202, applyState);
                return;
            }

            Apply(cameras);
            Reply(context, 200, applyState);
        }

        private void CameraConfigStatus(HttpListenerContext context)
        {
            if (CheckAuthorization(context))
            {
                Reply(context, 200, applyState);
            }
        }

        private void Apply(List<string[]> cameras)
        {
            AppliedCameras = cameras;
            foreach (string[] camera in cameras)
            {
                Console.WriteLine("Recorder stand-in: applied camera {0}", string.Join(", ", camera));
            }

            applyState = Options.RestartToApply ? "restart" : "applied";
            Console.WriteLine("Recorder stand-in: {0} cameras {1}", cameras.Count, applyState);
        }

        /// <summary>
        /// Reads the sheet "Cameras": row 0 "Model", model, "Language", language code; row 1
        /// headers; then one camera per row. Gives the error code when it is not to be applied.
        /// </summary>
        private string ReadCameraConfig(Stream body, out List<string[]> cameras)
        {
            cameras = new List<string[]>();
            ISheet sheet;
            try
            {
                sheet = WorkbookFactory.Create(body).GetSheet("Cameras");
            }
            catch (Exception)
            {
                return InvalidDevice;
            }

            DataFormatter formatter = new DataFormatter();
            IRow first = sheet == null ? null : sheet.GetRow(0);
            if (first == null || Cell(formatter, first, 0) != "Model" || Cell(formatter, first, 1) != WorkbookModel
                || Cell(formatter, first, 2) != "Language")
            {
                return InvalidDevice;
            }

            if (Cell(formatter, first, 3) != Options.Language)
            {
                return InvalidLanguage;
            }

            for (int i = 2; i <= sheet.LastRowNum; i++)
            {
                IRow row = sheet.GetRow(i);
                if (row == null || Cell(formatter, row, 0) == string.Empty)
                {
                    continue;
                }

                string[] camera = new string[14];
                for (int column = 0; column < camera.Length; column++)
                {
                    camera[column] = Cell(formatter, row, column);
                }

                cameras.Add(camera);
            }

            return cameras.Count > Options.Channels ? TooManyCameras : null;
        }

        private static string Cell(DataFormatter formatter, IRow row, int column)
        {
            ICell cell = row.GetCell(column);
            return cell == null ? string.Empty : formatter.FormatCellValue(cell).Trim();
        }

        /// <summary>
        /// True when the request carries the stand-in's credentials in Options.AuthScheme;
        /// otherwise answers 401 with a challenge in that scheme.
        /// </summary>
        private bool CheckAuthorization(HttpListenerContext context)
        {
            string header = context.Request.Headers["Authorization"] ?? string.Empty;
            if (Options.AuthScheme == "Basic")
            {
                string expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Options.Username + ":" + Options.Password));
                if (header == expected)
                {
                    return true;
                }

                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"" + Realm + "\"");
            }
            else
            {
                if (header.StartsWith("Digest ") && DigestMatches(context.Request, header.Substring(7)))
                {
                    return true;
                }

                string nonce = Guid.NewGuid().ToString("N");
                lock (nonces)
                {
                    nonces.Add(nonce);
                }

                context.Response.AddHeader("WWW-Authenticate", string.Format("Digest realm=\"{0}\", nonce=\"{1}\", qop=\"auth\", algorithm=MD5", Realm, nonce));
            }

            Reply(context, 401, "Unauthorized");
            return false;
        }

        /// <summary>
        /// RFC 2617: response = MD5(HA1:nonce[:nc:cnonce:qop]:HA2), HA1 = MD5(user:realm:password),
        /// HA2 = MD5(method:uri), for a nonce this stand-in gave out and this request's uri.
        /// </summary>
        private bool DigestMatches(HttpListenerRequest request, string fields)
        {
            Dictionary<string, string> field = new Dictionary<string, string>();
            foreach (Match match in Regex.Matches(fields, "(\\w+)=(?:\"([^\"]*)\"|([^,\\s]*))"))
            {
                field[match.Groups[1].Value] = match.Groups[2].Success ? match.Groups[2].Value : match.Groups[3].Value;
            }

            foreach (string name in new string[] { "username", "realm", "nonce", "uri", "response" })
            {
                if (!field.ContainsKey(name))
                {
                    return false;
                }
            }

            lock (nonces)
            {
                if (!nonces.Contains(field["nonce"]))
                {
                    return false;
                }
            }

            if (field["username"] != Options.Username || field["realm"] != Realm || field["uri"] != request.RawUrl)
            {
                return false;
            }

            string ha1 = Md5(Options.Username + ":" + Realm + ":" + Options.Password);
            string ha2 = Md5(request.HttpMethod + ":" + field["uri"]);
            string expected = field.ContainsKey("qop")
                ? Md5(string.Join(":", ha1, field["nonce"], field["nc"], field["cnonce"], field["qop"], ha2))
                : Md5(ha1 + ":" + field["nonce"] + ":" + ha2);
            return string.Equals(expected, field["response"], StringComparison.OrdinalIgnoreCase);
        }

        private static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", string.Empty).ToLowerInvariant();
            }
        }
    }
}
