using System;
using System.Net;
using System.Net.NetworkInformation;

namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// Class that stores the hardware info required to support a device.
    /// </summary>
    public class HardwareInfo
    {
        /// <summary>
        /// Drives the Is* properties below.
        /// </summary>
        public EquipmentType Classification;

        public EquipmentManufacturer Manufacturer;

        /// <summary>
        /// Network Type. E.g. Analog, rs-232 etc.
        /// </summary>
        public string Type = string.Empty;

        /// <summary>
        /// Specific model number. IMPORTANT: This is shown to the user in the tree view.
        /// </summary>
        public string Model = string.Empty;

        /// <summary>
        /// IP address of the device.
        /// Leave blank for network devices that do not use IP over ethernet.
        /// </summary>
        public IPAddress IpAddress;

        /// <summary>
        /// Port number of the device.
        /// </summary>
        public int Port;

        /// <summary>
        /// The network mask (only valid for devices of type 'Command Switch').
        /// </summary>
        public IPAddress SubnetMask;

        /// <summary>
        /// The network gateway (only valid for devices of type 'Command Switch').
        /// </summary>
        public IPAddress Gateway;

        /// <summary>
        /// The device's serial number.
        /// </summary>
        public string SerialNumber;

        /// <summary>
        /// Mac address of the device (used to target multicast DNS or DSAP packets).
        /// </summary>
        public PhysicalAddress MacAddress;

        public string Notes = string.Empty;

        public Exception LastException;

        public string FirmwareVersion = string.Empty;

        public HardwareCapabilities Capabilities = new HardwareCapabilities();

        /// <summary>
        /// Panoramic cameras also count as video cameras.
        /// </summary>
        public bool IsVideoCamera
        {
            get
            {
                return Classification == EquipmentType.VideoCamera || Classification == EquipmentType.VideoCameraPanoramic;
            }
        }

        public bool IsVideoEncoder
        {
            get
            {
                return Classification == EquipmentType.VideoEncoder;
            }
        }

        public bool IsVideoRecorder
        {
            get
            {
                return Classification == EquipmentType.VideoRecorder;
            }
        }

        public bool IsVideoDecoder
        {
            get
            {
                return Classification == EquipmentType.VideoDecoder;
            }
        }

        /// <summary>
        /// Access control, intrusion and switch types are not video equipment.
        /// </summary>
        public bool IsVideoEquipment
        {
            get
            {
                return IsVideoCamera || IsVideoRecorder || IsVideoEncoder || IsVideoDecoder;
            }
        }

        public bool IsNetworkSwitch
        {
            get
            {
                return Classification == EquipmentType.NetworkSwitch;
            }
        }

        public bool IsAccessControl
        {
            get
            {
                return Classification == EquipmentType.AccessControl;
            }
        }

        public bool IsIntrusionPanel
        {
            get
            {
                return Classification == EquipmentType.Intrusion;
            }
        }

        /// <summary>
        /// IPAddress.None stands for no IPv6 address, though LenelS2 may store null here.
        /// </summary>
        public IPAddress IpAddressV6 = IPAddress.None;

        public IPAddress Ipv6Gateway = IPAddress.None;

        public int Ipv6SubnetMasklength;
    }
}
