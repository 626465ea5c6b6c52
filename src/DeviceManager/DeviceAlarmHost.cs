using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DeviceManager
{
    /// <summary>
    /// Alarm host page: the address and port the recorder sends its alarms to.
    /// </summary>
    public partial class DeviceAlarmHost : UserControl
    {
        public bool IncludeAlarmHost { get; private set; }

        public bool IsValid { get; private set; }

        public string Nics { get; private set; }

        public int Port { get; private set; }

        public DeviceAlarmHost()
        {
            InitializeComponent();
        }

        public void LoadData()
        {
        }
    }
}
