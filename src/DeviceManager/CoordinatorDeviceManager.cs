using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Pridevio.Fs.TruNav.Client;

namespace DeviceManager
{
    /// <summary>
    /// Finds devices through the discovery drivers and runs the wizard's network work on them.
    /// </summary>
    public class CoordinatorDeviceManager
    {
        private string errorMessage = string.Empty;

        private Driver[] drivers = new Driver[0];

        /// <summary>
        /// The devices found so far, each once (a device is known by its MAC address).
        /// </summary>
        public List<Device> Devices { get; } = new List<Device>();

        /// <summary>
        /// Raised on the UI thread when a device is found or answers again with its details.
        /// </summary>
        public event Action<Device> DeviceFound;

        /// <summary>
        /// Creates the discovery drivers and follows what they find. Called once, on the UI thread.
        /// </summary>
        public void StartListening()
        {
            drivers = new Driver[] { new LenelS2(), new UltraSync() };
            foreach (Driver driver in drivers)
            {
                driver.HardwareFound += hardwareInfo => Driver_HardwareFound(driver, hardwareInfo);
                // A reply the driver could not read, or a receive failure: the reply is dropped
                // and the device list stays as it is.
                driver.Exception += (vendor, ex) => { };
            }
        }

        /// <summary>
        /// Sends every driver's discovery probe; devices answer through DeviceFound.
        /// </summary>
        public void SendProbeMessages()
        {
            foreach (Driver driver in drivers)
            {
                driver.SendProbeMessage();
            }
        }

        private void Driver_HardwareFound(Driver driver, HardwareInfo hardwareInfo)
        {
            string macAddress = Driver.FormattedMacAddress(hardwareInfo.MacAddress);
            Device device = Devices.Find(d => d.MacAddress == macAddress);
            if (device == null)
            {
                device = new Device();
                Devices.Add(device);
            }

            device.IPAddress = hardwareInfo.IpAddress.ToString();
            device.HttpPort = hardwareInfo.Port;
            device.Subnet = hardwareInfo.SubnetMask.ToString();
            device.Model = hardwareInfo.Model;
            device.SerialNumber = hardwareInfo.SerialNumber;
            device.MacAddress = macAddress;
            device.FirmwareVersion = hardwareInfo.FirmwareVersion;
            device.Manufacturer = EquipmentManufacturerConverter.GetDisplayText(hardwareInfo.Manufacturer);
            device.IsRecorder = hardwareInfo.IsVideoRecorder;
            device.IsCamera = hardwareInfo.IsVideoCamera;
            device.Activated = !(hardwareInfo.Capabilities.SupportsCheckingDefaultCredentials && driver.UsingDefaultCredentials(hardwareInfo));
            if (DeviceFound != null)
            {
                DeviceFound(device);
            }
        }

        /// <summary>
        /// An image embedded in the program's Resources folder, by its file name.
        /// </summary>
        public Bitmap GetBitMapImage(string name)
        {
            return new Bitmap(GetResourceStream(name));
        }

        public Icon GetIcon(string name)
        {
            return new Icon(GetResourceStream(name));
        }

        private static System.IO.Stream GetResourceStream(string name)
        {
            return Assembly.GetExecutingAssembly().GetManifestResourceStream("DeviceManager.Resources." + name);
        }

        /// <summary>
        /// True when the device answers an ICMP echo within timeout milliseconds. A device without
        /// a valid address is unreachable.
        /// </summary>
        public bool TestPing(Device device, int timeout)
        {
            IPAddress address;
            return IPAddress.TryParse(device.IPAddress, out address) && TestPingIcmp(address, timeout);
        }

        public static bool TestPingIcmp(IPAddress address, int timeout)
        {
            if (address == null)
                return false;

            try
            {
                using (System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping())
                {
                    return ping.Send(address, timeout).Status == System.Net.NetworkInformation.IPStatus.Success;
                }
            }
            catch (System.Net.NetworkInformation.PingException)
            {
                return false;
            }
        }

        /// <summary>
        /// True when the recorder challenges a request without credentials with Digest, false for
        /// Basic or no answer.
        /// </summary>
        public bool UsesPasswordEncryption(Device recorder)
        {
            WebRequest request = WebRequest.Create(string.Format("http://{0}:{1}/alarmhost", recorder.IPAddress, recorder.HttpPort));
            request.Timeout = 5000;
            try
            {
                request.GetResponse().Close();
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    string challenge = ex.Response.Headers["WWW-Authenticate"] ?? string.Empty;
                    ex.Response.Close();
                    return challenge.StartsWith("Digest", StringComparison.OrdinalIgnoreCase);
                }
            }

            return false;
        }

        /// <summary>
        /// Posts the workbook to the recorder's cameraconfig. It answers "applied", "restart" (null
        /// with the error text "Reboot"), "applying" (then, when wait is set, cameraconfig/status is
        /// asked for up to 10 seconds; null when still applying) or an error status whose body is
        /// its error code (false, code in the error text).
        /// </summary>
        public bool? DeviceUploadIpCameraInfo(Device recorder, string path, bool wait)
        {
            string address = string.Format("http://{0}:{1}/cameraconfig", recorder.IPAddress, recorder.HttpPort);
            SetErrorMessage(string.Empty);
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Credentials = new NetworkCredential(recorder.Username, recorder.Password);
                    client.Headers[HttpRequestHeader.ContentType] = "application/vnd.ms-excel";
                    string answer = Encoding.UTF8.GetString(client.UploadData(address, File.ReadAllBytes(path)));
                    DateTime deadline = DateTime.Now.AddSeconds(10);
                    while (wait && answer == "applying" && DateTime.Now < deadline)
                    {
                        Thread.Sleep(500);
                        answer = client.DownloadString(address + "/status");
                    }

                    if (answer == "applied")
                    {
                        return true;
                    }

                    if (answer == "restart")
                    {
                        SetErrorMessage("Reboot");
                    }

                    return null;
                }
            }
            catch (Exception ex)
            {
                WebException web = ex as WebException;
                if (web != null && web.Response != null)
                {
                    using (StreamReader reader = new StreamReader(web.Response.GetResponseStream()))
                    {
                        SetErrorMessage(reader.ReadToEnd());
                    }
                }
                else
                {
                    SetErrorMessage(ex.Message);
                }

                return false;
            }
        }

        public string GetErrorMessage()
        {
            return errorMessage;
        }

        public void SetErrorMessage(string text)
        {
            errorMessage = text;
        }
    }
}
