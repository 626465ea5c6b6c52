using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DeviceManager
{
    /// <summary>
    /// Activation and credentials page: a new password for devices not yet activated, or the login of activated ones.
    /// </summary>
    public partial class DeviceActivate : UserControl
    {
        public delegate void EnableNextHandler(WizardState state, bool enableNext);

        public event EnableNextHandler EnableNext;

        public delegate void BusytHandler(WizardState state, bool isBusy);

        public event BusytHandler Busy;

        public event EventHandler ActivateComplete;

        public List<Device> Devices { get; set; } = new List<Device>();

        public DeviceActivate()
        {
            InitializeComponent();
        }

        public void Init(bool activate)
        {
        }

        public void UpdateDeviceList()
        {
        }
    }
}
