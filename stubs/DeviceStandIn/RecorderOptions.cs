// Stand-in: settings of the stand-in recorder, from its command line or from a test.
using System.Net;

namespace DeviceStandIn
{
    /// <summary>
    /// What the stand-in recorder is: its identity, its login and how it applies what it is sent.
    /// </summary>
    public class RecorderOptions
    {
        /// <summary>
        /// The address the recorder answers at, and the interface its multicast DNS side joins on.
        /// </summary>
        public IPAddress Address = IPAddress.Loopback;

        public int HttpPort = 8080;

        /// <summary>
        /// Its 6th and 7th characters are the channel count ("01" is 128).
        /// </summary>
        public string Serial = "S2VRX16A0001";

        public string Mac = "00-11-22-33-44-55";

        public string Firmware = "5.6.2";

        public string Username = "admin";

        public string Password = "admin";

        /// <summary>
        /// "Digest" or "Basic": how the alarm host and upload calls are authenticated.
        /// </summary>
        public string AuthScheme = "Digest";

        /// <summary>
        /// The language a camera-config workbook must name to be applied.
        /// </summary>
        public string Language = "en";

        /// <summary>
        /// True when applying a workbook needs a restart, which the recorder then answers.
        /// </summary>
        public bool RestartToApply;

        /// <summary>
        /// Seconds applying a workbook takes; above 0 the upload is answered "applying" at once.
        /// </summary>
        public int ApplySeconds;

        public int Channels
        {
            get
            {
                string count = Serial.Substring(5, 2);
                return count == "01" ? 128 : int.Parse(count);
            }
        }
    }
}
