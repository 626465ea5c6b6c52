/*
 * Logs into an S2Nav device over HTTP, keeps the session in static state, and uses it to change
 * the device's IP settings or password, or to fetch its time zone list. Every request goes through
 * NetVrSendHttpCommand, which builds the URL from the device address and port, prepares the
 * request with SetupHttpRequest, and returns the response body, or an empty string on a
 * WebException. LoginS2Nav must run before the other commands. With islogin set, it replaces the
 * shared cookie container and records the .sessionId cookie, which later requests reuse. The
 * static fields are shared by all devices and threads, so only one session is cached at a time.
 * The remaining classes are property bags that JavaScriptSerializer maps to and from the device's
 * JSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace DeviceManager
{
    public class S2NavWebService
    {
        /// <summary>
        /// Replaced on each login request and attached to every later request, so cookies set by
        /// the device at login go out with each command; it is null until the first login.
        /// </summary>
        private static CookieContainer _loginCookies = null;
        /// <summary>
        /// Value of the .sessionId cookie from the last login. Empty means there is no session; a
        /// non-empty value lets LoginS2Nav skip logging in again.
        /// </summary>
        private static string _sessionId = string.Empty;
        /// <summary>
        /// Newline-joined address, port, username and password that the current session belongs to;
        /// compared against the caller's device in LoginS2Nav.
        /// </summary>
        private static string _sessionLogin = string.Empty;

        /// <summary>
        /// Http login to S2Nav and get cookie
        /// </summary>
        internal static bool LoginS2Nav(Device device)
        {
            // A session is reused only for the address, port and credentials it was opened with.
            string login = string.Join("\n", device.IPAddress, device.HttpPort, device.Username, device.Password);
            // When the same device and credentials are seen a second time, this returns true with
            // no network traffic. Changing any of the four values forces a new login.
            if (!string.IsNullOrEmpty(_sessionId) && login == _sessionLogin)
            {
                return true;
            }

            // Cleared first, so a failed login leaves no reusable session, and the next call logs
            // in again even though the key was already stored.
            _sessionId = string.Empty;
            _sessionLogin = login;
            // The password is HTML-decoded and then URL-encoded, so characters such as & or =
            // cannot split the form fields.
            string postData = string.Format("username={0}&password={1}",
                WebUtility.UrlEncode(device.Username), WebUtility.UrlEncode(WebUtility.HtmlDecode(device.Password)));

            // islogin makes NetVrSendHttpCommand create a fresh cookie container and capture the
            // .sessionId cookie.
            string result = NetVrSendHttpCommand(device, "login/", postData, 5000, "POST", true);

            // An empty result covers an unparsable address, any WebException, or an empty body.
            if (string.IsNullOrEmpty(result))
            {
                return false;
            }

            // A rejected login is detected only by this text in the body. Any other non-empty body
            // counts as success, even if no .sessionId cookie arrived.
            if (result.Contains("Invalid username/password"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Change IP addresses
        /// </summary>
        public static void NetworkSettingsUpdate(Device device, string newIp)
        {
            // Login to the device
            if (!LoginS2Nav(device))
            {
                device.Status = DeviceStatus.IpUnreachable;
                return;
            }

            // Get default settings
            string jsonString = NetVrSendHttpCommand(device, "nbws/networksettings/getIpInfo");
            if (string.IsNullOrEmpty(jsonString))
            {
                device.Status = DeviceStatus.ErrorIpChange;
                return;
            }
            // Parse the JSON
            JavaScriptSerializer ser = new JavaScriptSerializer();
            // The whole settings object is read so that only the three address fields change, and
            // every other section is posted back as it was received.
            S2NetworkInfo network = (S2NetworkInfo)ser.Deserialize(jsonString, typeof(S2NetworkInfo));

            // A null result or a missing IPInfo section falls through to ErrorIpChange.
            if (network != null && network.IPInfo != null)
            {
                network.IPInfo.IPAddress = newIp;                   // IP Address
                // The gateway and subnet come from the Device object, not from the caller.
                network.IPInfo.Gateway = device.Gateway;            // Gateway
                network.IPInfo.SubnetMask = device.Subnet;          // Subnet Mask


                string newParams = ser.Serialize(network);
                // The session id is sent in the query string as well as in the cookie container.
                string command = string.Format("nbws/networksettings/setIpInfo?sessionId={0}", _sessionId);
                // Wait blocks the caller until the POST completes. Its response is ignored;
                // success is judged only by reachability at the new address below.
                Task.Run(() =>
                {
                    return NetVrSendHttpCommand(device, command, newParams, 5000, "POST", false, true);
                }).Wait();

                // The device's address is switched before the check so that the check targets
                // newIp, and it is restored if the check fails.
                string oldIp = device.IPAddress;
                device.IPAddress = newIp;

                IPAddress ipAddr;
                IPAddress.TryParse(device.IPAddress, out ipAddr);
                // Success requires the new address to pass TestPingIcmp within 3000 ms.
                if (CoordinatorDeviceManager.TestPingIcmp(ipAddr, 3000))
                {
                    device.Status = DeviceStatus.SuccessIpChange;
                    return;
                }
                device.IPAddress = oldIp;
            }

            // Reached on every failure after a successful login.
            device.Status = DeviceStatus.ErrorIpChange;
            return;
        }

        /// <summary>
        /// Change password
        /// </summary>
        public static bool ChangeS2NavPassword(Device device, string newPw)
        {
            // Login to the device
            if (!LoginS2Nav(device))
            {
                device.Status = DeviceStatus.IpUnreachable;
                return false;
            }

            string command = "nbws/changepassword/one";

            S2UpgradePassword pwr = new S2UpgradePassword();
            // The body always names person 1.
            pwr.personId = 1;
            // Both passwords are URL-encoded inside the JSON body.
            pwr.oldPassword = WebUtility.UrlEncode(device.Password);
            pwr.newPassword = WebUtility.UrlEncode(newPw);
            JavaScriptSerializer ser = new JavaScriptSerializer();
            string newParams = ser.Serialize(pwr);

            // Sent as a JSON POST; the session travels in the cookie container from LoginS2Nav.
            string result = NetVrSendHttpCommand(device, command, newParams, 5000, "POST", false, true);

            // Any non-empty response counts as success; the body is not inspected.
            if (string.IsNullOrEmpty(result))
            {
                device.Status = DeviceStatus.ErrorPasswordChange;
                return false;
            }

            // Because the login key includes the password, the next LoginS2Nav for this device
            // opens a new session with the new password.
            device.Password = newPw;
            device.Status = DeviceStatus.SuccessPasswordChange;
            return true;
        }

        /// <summary>
        /// Logs in, fetches controller/tz, and returns the raw response body, or an empty string if
        /// login fails.
        /// </summary>
        public static string S2NavGetTimezone(Device device)
        {
            string timezone = string.Empty;

            if (LoginS2Nav(device))
            {
                // If the request fails this is empty, and the split below yields a single empty
                // piece that gets skipped.
                timezone = NetVrSendHttpCommand(device, "controller/tz");

                List<string> tz = new List<string>();
                string[] tzArray = timezone.Split(new char[] { ',' });
                foreach (string zone in tzArray)
                {
                    if (!string.IsNullOrEmpty(zone))
                    {
                        // Exclude with filter
                        if (zone.Contains("name"))
                        {
                            // Each matching piece must contain a ':'; otherwise fields[1] throws
                            // IndexOutOfRangeException.
                            string[] fields = zone.Split(new char[] { ':' });
                            string truncated = fields[1];
                            // Truncate the leading and trailing character fields.
                            int len = truncated.Length;
                            // Drops the first 3 and last 2 characters: a 10-character field keeps
                            // characters 3 to 7. A field shorter than 5 characters throws
                            // ArgumentOutOfRangeException.
                            truncated = truncated.Substring(3, len - 5);
                            tz.Add(truncated);
                        }
                    }
                }
            }

            return timezone;
        }

        /// <summary>
        /// Common Http method to and from S2Nav
        /// </summary>
        public static string NetVrSendHttpCommand(Device device, string command, string postData = "", int timeout = 5000, 
            string method = "GET", bool islogin = false, bool isJson = false)
        {
            string respData = string.Empty;
            string commandString = string.Empty;
            string ipAddress = device.IPAddress;

            IPAddress ipAddr;
            // Only a literal IP address is accepted; a host name returns empty without sending
            // anything.
            if (!IPAddress.TryParse(ipAddress, out ipAddr))
            {
                return string.Empty;
            }

            commandString = string.Format("http://{0}:{1}/{2}", ipAddress, device.HttpPort, command);

            try
            {
                if (islogin)
                {
                    // Only a login gets a new container. Other requests reuse the one from the
                    // last login, or null before any login.
                    _loginCookies = new CookieContainer();
                }
                HttpWebRequest httpRequest = SetupHttpRequest(device, postData, timeout, method, commandString, isJson);

                // GetResponse throws WebException on timeouts, connection failures and non-success
                // status codes; all of these end up as an empty string below.
                using (HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse())
                {
                    if (islogin)
                    {
                        // Collect cookies
                        foreach (Cookie cookie in _loginCookies.GetCookies(httpRequest.RequestUri))
                        {
                            // Only the first cookie with this name is read. If none is present,
                            // _sessionId keeps the value LoginS2Nav cleared.
                            if (cookie.Name == ".sessionId")
                            {
                                _sessionId = cookie.Value;
                                break;
                            }
                        }
                    }
                    
                    // Get response
                    Stream receiveStream = httpResponse.GetResponseStream();

                    using (StreamReader readStream = new StreamReader(receiveStream))
                    {
                        respData = readStream.ReadToEnd();
                        readStream.Close();
                    }

                    receiveStream.Close();
                    httpResponse.Close();
                }

                return respData;
            }
            catch (WebException)
            {
                //  No biggie. This happens all the time. Assume the reader is off line. Return error to caller.
                return string.Empty;
            }
        }

        /// <summary>
        /// Setup http request
        /// </summary>
        private static HttpWebRequest SetupHttpRequest(Device device, string postData, int timeout, 
            string method, string commandString, bool isJson = false)
        {
            // Setup a web request using URI address
            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(new Uri(commandString));

            // Set general headers for request
            httpRequest.KeepAlive = true;
            // The timeout is in milliseconds and covers both GetRequestStream here and GetResponse
            // in the caller.
            httpRequest.Timeout = timeout;
            httpRequest.Accept = "application/json, text/plain, */*";
            httpRequest.Headers[HttpRequestHeader.AcceptEncoding] = "gzip, deflate";

            httpRequest.Method = method;
            // Cookies are attached before the body is written, which sends the headers.
            httpRequest.CookieContainer = _loginCookies;

            // Whatever content type is set here is overwritten below when there is a body.
            if (isJson)
            {
                // Content type for POST
                httpRequest.ContentType = "application/x-www-form-urlencoded";
            }
            else
            {
                // Content type for POST
                httpRequest.ContentType = "application/x-www-form-urlencoded";
            }

            httpRequest.Date = DateTime.Now;
            // The body goes out with the headers, without waiting for a 100 Continue reply.
            httpRequest.ServicePoint.Expect100Continue = false;
            httpRequest.ContentLength = string.IsNullOrEmpty(postData) ? 0 : postData.Length;
            httpRequest.Proxy = WebRequest.GetSystemWebProxy();

            // postData must not be null, because this line dereferences it; the default value is
            // an empty string.
            if (postData.Length > 0)
            {
                byte[] byteArray = Encoding.UTF8.GetBytes(postData);
                // The byte count replaces the character count, since one character such as é takes
                // 2 UTF-8 bytes.
                httpRequest.ContentLength = byteArray.Length;
                httpRequest.ContentType = "application/x-www-form-urlencoded";
                if (isJson)
                {
                    httpRequest.ContentType = "application/json;charset=utf-8";
                }
                // The body is written here, so a POST is already sent before the caller calls
                // GetResponse.
                Stream postReqStream = httpRequest.GetRequestStream();
                postReqStream.Write(byteArray, 0, byteArray.Length);
                postReqStream.Close();
            }

            return httpRequest;
        }
    }

    public class S2Backups
    {
        public string Command { get; set; }
        public string Directory { get; set; }
        public bool Enabled { get; set; }
        public string Limit { get; set; }
        public string Msg { get; set; }
        public string Password { get; set; }
        public string Progress { get; set; }
        public bool Recover { get; set; }
        public string Server { get; set; }
        public string Status { get; set; }
        public string Type { get; set; }
        public string UserName { get; set; }
    }

    public class S2DNS
    {
        public string DNS1 { get; set; }
        public string DNS2 { get; set; }
        public string Domain { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// With no properties, the certificate info always serializes as an empty object when settings
    /// are posted back.
    /// </summary>
    public class S2CertInfo
    {
    }

    public class S2HttpCertInfo
    {
        public S2CertInfo CertInfo { get; set; }
        public string Command { get; set; }
        public string SSLCert { get; set; }
        public string SSLCertCSR { get; set; }
        public string SSLCertChain { get; set; }
        public string SSLCertMethod { get; set; }
        public string SSLKey { get; set; }
    }

    public class S2HttpInfo
    {
        public int Port { get; set; }
        public bool RequireSSL { get; set; }
        public int SSLPort { get; set; }
        public string Servername { get; set; }
        public bool UseSSL { get; set; }
        public bool UseSSLRedir { get; set; }
    }

    /// <summary>
    /// Only IPAddress, Gateway and SubnetMask are changed; the second to fourth interface fields
    /// are sent back unchanged.
    /// </summary>
    public class S2IPInfo
    {
        public string Broadcast { get; set; }
        public string Broadcast2 { get; set; }
        public string Broadcast3 { get; set; }
        public string Broadcast4 { get; set; }
        public bool DhcpClient1 { get; set; }
        public string Gateway { get; set; }
        public string IPAddress { get; set; }
        public string IPAddress2 { get; set; }
        public string IPAddress3 { get; set; }
        public string IPAddress4 { get; set; }
        public string Interface { get; set; }
        public string Interface2 { get; set; }
        public string Interface3 { get; set; }
        public string Interface4 { get; set; }
        public int NumberInterfaces { get; set; }
        public string SubnetMask { get; set; }
        public string SubnetMask2 { get; set; }
        public string SubnetMask3 { get; set; }
        public string SubnetMask4 { get; set; }
    }

    public class S2NatSettings
    {
        public bool natEnabled { get; set; }
        public string publicIpAddress { get; set; }
        public int serverPort { get; set; }
        public int sslPort { get; set; }
        public int symmetricPort { get; set; }
    }

    public class S2System
    {
        public bool EnableInitmode { get; set; }
        /// <summary>
        /// The @ escapes the C# keyword, so the JSON key is goto.
        /// </summary>
        public string @goto { get; set; }
        public string uptime { get; set; }
    }

    public class S2TimeInfo
    {
        public DateTime IsoTime { get; set; }
        public string NTPServer1 { get; set; }
        public string NTPServer2 { get; set; }
        public string NTPServer3 { get; set; }
        public string Zone { get; set; }
    }

    /// <summary>
    /// Mirrors the getIpInfo JSON. JavaScriptSerializer ignores keys that have no matching
    /// property, so such keys are not posted back by setIpInfo.
    /// </summary>
    public class S2NetworkInfo
    {
        public S2Backups Backups { get; set; }
        public S2DNS DNS { get; set; }
        public S2HttpCertInfo HttpCertInfo { get; set; }
        public S2HttpInfo HttpInfo { get; set; }
        public S2IPInfo IPInfo { get; set; }
        public S2NatSettings NatSettings { get; set; }
        public S2System System { get; set; }
        public S2TimeInfo TimeInfo { get; set; }
    }

    /// <summary>
    /// Serialized with these lowercase property names as the JSON keys of the changepassword/one
    /// body.
    /// </summary>
    public class S2UpgradePassword
    {
        public int personId { get; set; }
        public string oldPassword { get; set; }
        public string newPassword { get; set; }
    }
}
