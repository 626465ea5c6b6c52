/*
 * Base class for device discovery and control drivers. Subclasses send a probe, turn replies into
 * HardwareInfo in HandleResponse and report them through HardwareFound. This class supplies ICMP
 * ping, a synchronous HTTP GET with Basic credentials, DNS record lookups, and subnet and port
 * helpers. Datagrams passed to ResponseReceived have any parsing exception routed to the Exception
 * event. Every Fire method raises its event through a hidden Control, so handlers run on the
 * thread that constructed the driver; build a driver on the thread whose code handles its events.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

namespace Pridevio.Fs.TruNav.Client
{
    public class Driver
    {
        /// <summary>
        /// Vendor given to the constructor; it is the vendor argument whenever ResponseReceived or
        /// FireException(Exception) raises the Exception event.
        /// </summary>
        protected EquipmentManufacturer _vendor;
        /// <summary>
        /// Serves only as a marshaling target: its InvokeRequired and Invoke move event raising
        /// onto the thread that created it.
        /// </summary>
        protected Control _uiControl;

        public Driver(EquipmentManufacturer vendor)
        {
            _vendor = vendor;
            _uiControl = new Control();
            // Creating the control here ties it to the constructing thread, which the Fire methods
            // later compare against through InvokeRequired.
            _uiControl.CreateControl();
        }

        public virtual void Dispose()
        {
            _uiControl.Dispose();
        }

        public static string FormattedMacAddress(PhysicalAddress macAddress)
        {
            if (macAddress == null || macAddress.Equals(PhysicalAddress.None))
            {
                return "<none>";
            }

            // max size = 6 bytes
            byte[] bytes = macAddress.GetAddressBytes();
            // Formats the first six bytes as lowercase two-digit hex joined by hyphens, e.g. bytes
            // 00 1A 2B 3C 4D 5E give "00-1a-2b-3c-4d-5e".
            return string.Format("{0:x2}-{1:x2}-{2:x2}-{3:x2}-{4:x2}-{5:x2}", bytes[0], bytes[1], bytes[2], bytes[3], bytes[4], bytes[5]);
        }

        protected virtual string Base64Encode(string text)
        {
            // Encodes the text as UTF-8 and then Base64, e.g. "ab" (bytes 61 62) gives "YWI=".
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// Overstep all current devices with a broadcast message discovery process.
        /// Any existing devices that understand and can parse this discovery process
        /// will respond with details of their IP address.
        /// </summary>
        public virtual void SendProbeMessage()
        {
            // Drivers that discover devices override this to send their probe; calling it on the
            // base class throws.
            throw new NotImplementedException("SendProbeMessage");
        }

        protected IPAddress GetSubnetMask(string subnetMask)
        {
            if (string.IsNullOrEmpty(subnetMask))
            {
                return IPAddress.None;
            }
            return IPAddress.Parse(subnetMask);
        }

        protected int GetPort(string port)
        {
            int iport = 0;
            // A TryParse failure, for null or text such as "abc", yields 0, while "8080" yields
            // 8080; 0 is also the value ChangeIpAddress documents as the default port.
            if (int.TryParse(port, out iport) == false)
            {
                return 0; 
            }
            return iport;
        }

        /// <summary>
        /// Reboot a hardware device.
        /// Some may reboot themselves, others may require closing any open apps.
        /// Raises CommandResponse.
        /// </summary>
        public virtual void Reboot(HardwareInfo hardwareInfo)
        {
        }

        /// <summary>
        /// Get the firmware version.
        /// Not all hardware is supported.
        /// If no firmware version available then string.Empty is returned.
        /// Note this is a synchronous method and can cause the application to freeze
        /// if work does not respond in a timely manner.
        /// </summary>
        public virtual string GetFirmwareVersion(HardwareInfo hardwareInfo)
        {
            return string.Empty;
        }

        public virtual void ChangeIpAddress(DeviceManager.Device device, string testIP)
        {
        }

        /// <summary>
        /// Change the IP configuration of a device.
        /// Raise a ipChangeSuccess or ipChangeFailed notification when done.
        /// </summary>
        /// <param name="hi">Hardware info</param>
        /// <param name="newAddress">new IP address, null implies no IP address.</param>
        /// <param name="newSubnetMask">new subnet mask, null implies default subnet mask.</param>
        /// <param name="newPort">port. 0 means default port.</param>
        public virtual void ChangeIpAddress(HardwareInfo hi, IPAddress newAddress, IPAddress newSubnetMask, int newPort)
        {
        }

        /// <summary>
        /// Returns true if the current username and password is the same as the factory default username and password.
        /// Actual credential check is done asynchronously.
        /// </summary>
        public virtual bool UsingDefaultCredentials(HardwareInfo hardwareInfo)
        {
            return false;
        }

        /// <summary>
        /// Perform a pong ping to a device to see if it is still alive.
        /// Raising a ping response once the ping has responded.
        /// </summary>
        public virtual void Ping(HardwareInfo hardwareInfo)
        {
            // A new Ping per call, disposed in the completion handler, so pings to several devices
            // at once never share an instance.
            Ping ping = new Ping();
            ping.PingCompleted += Pinger_PingCompleted;

            try
            {
                // SendAsync returns at once with a 2000 ms timeout; the HardwareInfo travels as
                // user state so the completion handler knows which device it is about.
                ping.SendAsync(hardwareInfo.IpAddress, 2000, hardwareInfo);
            }
            catch (Exception ex)
            {
                // Exceptions thrown synchronously by SendAsync, such as for a null IpAddress, are
                // reported as a failed Ping command instead of escaping to the caller.
                FireCommandFailed("Ping", hardwareInfo, new Exception("Command failed.", ex));
            }
        }

        private void Pinger_PingCompleted(object sender, PingCompletedEventArgs e)
        {
            ((Ping)sender).Dispose();
            // The user state set in Ping is the device; without it no event could name a device,
            // so the result is dropped.
            HardwareInfo hardwareInfo = e.UserState as HardwareInfo;
            if (hardwareInfo == null)
            {
                return;
            }

            if (e.Cancelled)
            {
                FireCommandFailed("Ping", hardwareInfo, new Exception("Command was canceled"));
                return;
            }

            if (e.Error != null)
            {
                FireCommandFailed("Ping", hardwareInfo, new Exception("Command failed.", e.Error));
                return;
            }

            if(e.Reply.Status != IPStatus.Success)
            {
                // A timeout arrives here rather than as an error: after 2000 ms with no reply the
                // status is TimedOut and the message reads "Command failed: (TimedOut)".
                FireCommandFailed("Ping", hardwareInfo, new Exception(string.Format("Command failed: ({0})", e.Reply.Status)));
                return;
            }
            
            FireCommandSucceeded("Ping", hardwareInfo, null);
        }

        public virtual void ResponseReceived(IPEndPoint endPoint, byte[] response)
        {
            try
            {
                // Exceptions from a subclass parser, including the base NotImplementedException,
                // are reported through the Exception event instead of propagating to whoever
                // delivered the datagram.
                HandleResponse(endPoint, response);
            }
            catch (Exception ex)
            {
                FireException(_vendor, ex);
            }
        }

        protected virtual void HandleResponse(IPEndPoint endPoint, byte[] response)
        {
            throw new NotImplementedException("HandleResponse");
        }

        #region Fire commands

        public virtual string SendHttpCommand(HardwareInfo hardwareInfo, string request)
        {
            string baseUrl = string.Format("http://{0}:{1}", hardwareInfo.IpAddress, hardwareInfo.Port);
            // Uses the device capabilities' default username and password, registered for Basic
            // authentication on the base URL.
            NetworkCredential myNetworkCredential = new NetworkCredential(hardwareInfo.Capabilities.DefaultUsername, hardwareInfo.Capabilities.DefaultPassword);
            CredentialCache myCredentialCache = new CredentialCache();
            myCredentialCache.Add(new Uri(baseUrl), "Basic", myNetworkCredential);

            HttpWebRequest requester = (HttpWebRequest)HttpWebRequest.Create(baseUrl + request);
            requester.Credentials = myCredentialCache;
            // Three seconds, i.e. 3000 ms; GetResponse blocks the calling thread for up to this
            // long.
            requester.Timeout = (int)(TimeSpan.FromSeconds(3).TotalMilliseconds);
            // A null proxy sends the request straight to the device, bypassing any system proxy.
            requester.Proxy = null;

            using (HttpWebResponse response = (HttpWebResponse)requester.GetResponse())
            using (Stream stream = response.GetResponseStream())
            {
                // GetResponse throws WebException on timeout and on error status codes, so those
                // reach the caller as exceptions; this check only turns other non-200 responses
                // into an empty string.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    return string.Empty;
                }

                using (StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }
        #endregion

        #region Helper methods

        protected IPAddress GetSubnetMask(HardwareInfo hardwareInfo)
        {
            byte[] classA = new byte[] { 255, 0, 0, 0 };
            byte[] classB = new byte[] { 255, 255, 0, 0 };
            byte[] classC = new byte[] { 255, 255, 255, 0 };

            byte[] ipAddressBytes = hardwareInfo.IpAddress.GetAddressBytes();
            if (ipAddressBytes.Length == 0)
            {
                return new IPAddress(classC);
            }

            byte ipFirstByte = ipAddressBytes[0];
            if (1 <= ipFirstByte && ipFirstByte <= 126)
            {
                return new IPAddress(classA);
            }
            if (128 <= ipFirstByte && ipFirstByte <= 191)
            {
                return new IPAddress(classB);
            }
            return new IPAddress(classC);
        }

        protected int GetPort(Response response)
        {
            // The port comes only from the first SRV record in the additional section; if that
            // record is missing or is not a RecordSrv, the result is 80.
            AdditionalRR additionalRR = FindAdditionalAnswer(response, DnsParameterType.Srv);
            if (additionalRR == null)
            {
                return 80;
            }

            RecordSrv recordSrv = additionalRR.Record as RecordSrv;
            if (recordSrv == null)
            {
                return 80;
            }

            return recordSrv.Port;
        }

        protected IPAddress GetSubnetMask(Response response)
        {
            // Reads the "subnet" key of the first TXT record in the additional section through
            // GetSubnetMask(string); any missing step gives IPAddress.None, and a malformed value
            // throws.
            AdditionalRR additionalRR = FindAdditionalAnswer(response, DnsParameterType.Txt);
            if (additionalRR == null)
            {
                return IPAddress.None;
            }

            RecordTxt recordTxt = additionalRR.Record as RecordTxt;
            if (recordTxt == null)
            {
                return IPAddress.None;
            }

            if (recordTxt.Strings.ContainsKey("subnet") == false)
            {
                return IPAddress.None;
            }

            string subnet = recordTxt.Strings["subnet"];
            return GetSubnetMask(subnet);
        }

        protected AnswerRR FindAnswer(Response response, DnsParameterType answerType)
        {
            // Returns the first answer of the requested type in response order, or null;
            // FindAdditionalAnswer does the same over the additional section.
            foreach (AnswerRR answerRR in response.Answers)
            {
                if (answerRR.Type == answerType)
                {
                    return answerRR;
                }
            }

            return null;
        }

        protected AdditionalRR FindAdditionalAnswer(Response response, DnsParameterType answerType)
        {
            foreach (AdditionalRR additionalRR in response.Additionals)
            {
                if (additionalRR.Type == answerType)
                {
                    return additionalRR;
                }
            }

            return null;
        }

        protected string GetPropertyValue(RecordTxt recordTxt, string propertyName)
        {
            if (recordTxt.Strings.ContainsKey(propertyName) == false)
            {
                return string.Empty;
            }

            return recordTxt.Strings[propertyName];
        }

        #endregion

        #region Events
        protected void FireException(Exception ex)
        {
            // Raised for this driver's vendor, through the overload below.
            FireException(_vendor, ex);
        }

        public event VendorExceptionHandler Exception;

        protected void FireException(EquipmentManufacturer vendor, Exception ex)
        {
            if (Exception == null)
            {
                return;
            }

            // Off the creating thread, Invoke calls this same method on that thread and blocks
            // until handlers return; there InvokeRequired is false and the event fires directly.
            // Every other Fire method follows this pattern.
            if (_uiControl.InvokeRequired)
            {
                _uiControl.Invoke(new VendorExceptionHandler(FireException), vendor, ex);
            }
            else
            {
                Exception(vendor, ex);
            }
        }

        public event CommandFailedHandler CommandFailed;

        protected void FireCommandFailed(string commandName, HardwareInfo hardwareInfo, Exception ex)
        {
            if (CommandFailed == null)
            {
                return;
            }

            if (_uiControl.InvokeRequired)
            {
                _uiControl.Invoke(new CommandFailedHandler(FireCommandFailed), commandName, hardwareInfo, ex);
            }
            else
            {
                CommandFailed(commandName, hardwareInfo, ex);
            }
        }

        public event CommandSucceededHandler CommandSucceeded;

        protected void FireCommandSucceeded(string commandName, HardwareInfo hardwareInfo, byte[] response)
        {
            if (CommandSucceeded == null)
            {
                return;
            }

            if (_uiControl.InvokeRequired)
            {
                _uiControl.Invoke(new CommandSucceededHandler(FireCommandSucceeded), commandName, hardwareInfo, response);
            }
            else
            {
                CommandSucceeded(commandName, hardwareInfo, response);
            }
        }

        public event HardwareInfoHandler HardwareFound;

        protected void FireHardwareFound(HardwareInfo hardwareInfo)
        {
            if (HardwareFound == null)
            {
                return;
            }

            if (_uiControl.InvokeRequired)
            {
                _uiControl.Invoke(new HardwareInfoHandler(FireHardwareFound), hardwareInfo);
            }
            else
            {
                HardwareFound(hardwareInfo);
            }
        }

        public event HardwareInfoMessageHandler IpChangeSuccess;

        protected void FireIpChangeSuccess(HardwareInfo info, string message)
        {
            if (IpChangeSuccess == null)
            {
                return;
            }

            if (_uiControl.InvokeRequired)
            {
                _uiControl.Invoke(new HardwareInfoMessageHandler(FireIpChangeSuccess), info, message);
            }
            else
            {
                IpChangeSuccess(info, message);
            }
        }

        public event HardwareInfoMessageHandler IpChangeFailed;
        protected void FireIpChangeFailed(HardwareInfo info, string message)
        {
            if (IpChangeFailed == null)
            {
                return;
            }

            if (_uiControl.InvokeRequired)
            {
                _uiControl.Invoke(new HardwareInfoMessageHandler(FireIpChangeFailed), info, message);
            }
            else
            {
                IpChangeFailed(info, message);
            }
        }

        public delegate void CommandFailedHandler(string commandName, HardwareInfo hardwareInfo, Exception ex);

        public delegate void CommandSucceededHandler(string commandName, HardwareInfo hardwareInfo, byte[] response);

        public delegate void VendorExceptionHandler(EquipmentManufacturer vendor, Exception ex);

        public delegate void HardwareInfoHandler(HardwareInfo hardwareInfo);

        public delegate void HardwareInfoMessageHandler(HardwareInfo info, string message);
        #endregion
    }
}
