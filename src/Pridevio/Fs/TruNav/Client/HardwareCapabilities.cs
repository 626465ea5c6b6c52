namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// What a driver can do with a device it found, and the factory credentials it uses for it.
    /// </summary>
    public class HardwareCapabilities
    {
        public string DefaultUsername = string.Empty;

        public string DefaultPassword = string.Empty;

        public bool SupportsChangingIpAddress;

        public bool SupportsCheckingDefaultCredentials;

        public bool SupportsGettingFirmwareVersion;

        public bool SupportsPing;

        public bool SupportsRebooting;

        public bool SupportsWebPage;
    }
}
