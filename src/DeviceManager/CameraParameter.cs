namespace DeviceManager
{
    /// <summary>
    /// What the user set for one camera on the recording-parameters page.
    /// </summary>
    public class CameraParameter
    {
        public int Channel { get; set; }

        public string CameraName { get; set; }

        public string IPAddress { get; set; }

        public int Port { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public string VideoEncoding { get; set; }

        public string Resolution { get; set; }

        public string FrameRate { get; set; }

        public int BitRate { get; set; }

        public string SubVideoEncoding { get; set; }

        public string SubResolution { get; set; }

        public string SubFrameRate { get; set; }

        public int SubBitRate { get; set; }

        /// <summary>
        /// Percentage of the day the camera records on motion.
        /// </summary>
        public int Motion { get; set; }

        public int DaysToStore { get; set; }

        /// <summary>
        /// GB a day the main stream needs at its bit rate and motion percentage.
        /// </summary>
        public double StoragePerDay { get; set; }
    }
}
