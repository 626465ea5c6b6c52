using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DeviceManager
{
    /// <summary>
    /// IP address page: moves devices to new addresses and checks they answer.
    /// </summary>
    public partial class DeviceChangeIp : UserControl
    {
        public delegate void EnableNextHandler(WizardState state, bool enableNext);

        public event EnableNextHandler EnableNext;

        public delegate void BusytHandler(WizardState state, bool isBusy);

        public event BusytHandler Busy;

        public event EventHandler ChangeIpComplete;

        public List<Device> Devices { get; private set; } = new List<Device>();

        public bool Activate { get; set; }

        public DeviceChangeIp()
        {
            InitializeComponent();
        }

        public void UpdateDeviceList()
        {
        }

        public void PingAllDevices()
        {
        }
    }
}
