namespace DeviceManager
{
    /// <summary>
    /// A recorder, camera or other unit found on the network, with what the wizard sets on it.
    /// </summary>
    public class Device
    {
        public string Title { get; set; }

        public string Model { get; set; }

        public string Manufacturer { get; set; }

        public string SerialNumber { get; set; }

        public string MacAddress { get; set; }

        public string FirmwareVersion { get; set; }

        public string IPAddress { get; set; }

        public int HttpPort { get; set; }

        public string Subnet { get; set; }

        public string Gateway { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public bool UseSSL { get; set; }

        /// <summary>
        /// False while the device still has its factory credentials and needs a new password.
        /// </summary>
        public bool Activated { get; set; }

        public bool IsSelected { get; set; }

        public bool IsRecorder { get; set; }

        public bool IsCamera { get; set; }

        public DeviceStatus Status { get; set; }

        public string AlarmHost { get; set; }

        /// <summary>
        /// Zero means no alarm host is sent to the recorder.
        /// </summary>
        public int AlarmPort { get; set; }
    }
}
