using System;
using System.Drawing;
using System.Net;
using System.Reflection;

namespace DeviceManager
{
    /// <summary>
    /// Finds devices through the discovery drivers and runs the wizard's network work on them.
    /// </summary>
    public class CoordinatorDeviceManager
    {
        private string errorMessage = string.Empty;

        /// <summary>
        /// Creates the discovery drivers and follows what they find. Called once, on the UI thread.
        /// </summary>
        public void StartListening()
        {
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

        public bool UsesPasswordEncryption(Device recorder)
        {
            return false;
        }

        public bool? DeviceUploadIpCameraInfo(Device recorder, string path, bool wait)
        {
            return null;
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
