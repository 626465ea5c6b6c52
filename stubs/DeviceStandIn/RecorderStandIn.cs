// Stand-in for an S2 VRx recorder, on loopback: its multicast DNS answer and the HTTP calls the
// wizard makes. It works from what it is sent; nothing is a fixed reply.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    public partial class RecorderStandIn
    {
        private HttpListener listener;

        public RecorderStandIn(RecorderOptions options)
        {
            Options = options;
        }

        public RecorderOptions Options { get; private set; }

        public void Start()
        {
            StartHttp();
            StartMdns();
        }

        public void Stop()
        {
            StopMdns();
            listener.Close();
        }

        partial void StartMdns();

        partial void StopMdns();

        private void StartHttp()
        {
            HttpListener started = new HttpListener();
            started.Prefixes.Add(string.Format("http://{0}:{1}/", Options.Address, Options.HttpPort));
            started.Start();
            listener = started;
            Thread thread = new Thread(() => Serve(started));
            thread.IsBackground = true;
            thread.Name = "Recorder stand-in HTTP";
            thread.Start();
        }

        /// <summary>
        /// Answers at a new address from now on, before the call that asked for the move is
        /// answered; the old listener, returned, is closed once it has been.
        /// </summary>
        protected HttpListener MoveTo(IPAddress address)
        {
            HttpListener old = listener;
            Options.Address = address;
            StartHttp();
            Console.WriteLine("Recorder stand-in moved to {0}:{1}", address, Options.HttpPort);
            return old;
        }

        private void Serve(HttpListener server)
        {
            while (server.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = server.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Recorder stand-in: {0} failed: {1}", context.Request.Url, ex.Message);
                    Reply(context, 500, ex.Message);
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.Trim('/');
            switch (path)
            {
                case "login":
                    Login(context);
                    break;
                case "nbws/networksettings/getIpInfo":
                    if (SignedIn(context))
                        GetIpInfo(context);
                    break;
                case "nbws/networksettings/setIpInfo":
                    if (SignedIn(context))
                        SetIpInfo(context);
                    break;
                case "nbws/changepassword/one":
                    if (SignedIn(context))
                        ChangePassword(context);
                    break;
                case "controller/tz":
                    if (SignedIn(context))
                        TimeZones(context);
                    break;
                case "alarmhost":
                    SetAlarmHost(context);
                    break;
                case "cameraconfig":
                    UploadCameraConfig(context);
                    break;
                case "cameraconfig/status":
                    CameraConfigStatus(context);
                    break;
                case "ISAPI/Streaming/channels/101/picture":
                    Snapshot(context);
                    break;
                default:
                    Reply(context, 404, "Not found");
                    break;
            }
        }

        private static string ReadBody(HttpListenerContext context)
        {
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// The fields of a form-encoded body, by name.
        /// </summary>
        private static Dictionary<string, string> ReadForm(HttpListenerContext context)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string pair in ReadBody(context).Split('&'))
            {
                string[] field = pair.Split(new char[] { '=' }, 2);
                fields[field[0]] = field.Length > 1 ? WebUtility.UrlDecode(field[1]) : string.Empty;
            }

            return fields;
        }

        private static void Reply(HttpListenerContext context, int status, string body, string contentType = "text/plain")
        {
            Reply(context, status, Encoding.UTF8.GetBytes(body), contentType);
        }

        private static void Reply(HttpListenerContext context, int status, byte[] body, string contentType)
        {
            try
            {
                context.Response.StatusCode = status;
                context.Response.ContentType = contentType;
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
                // The caller gave up before the answer was written.
            }
        }
    }
}
