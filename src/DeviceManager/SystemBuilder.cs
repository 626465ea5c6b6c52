using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DeviceManager
{
    /// <summary>
    /// Device-selection page: the recorder and cameras found on the network.
    /// </summary>
    public partial class SystemBuilder : UserControl
    {
        public delegate void EnableNextHandler(WizardState state, bool enableNext);

        public event EnableNextHandler EnableNext;

        public Device Recorder { get; set; }

        public List<Device> SelectedCameras { get; private set; } = new List<Device>();

        public SystemBuilder()
        {
            InitializeComponent();
        }

        public void LoadDevices()
        {
        }

        public bool SaveState()
        {
            return Recorder != null;
        }
    }
}
