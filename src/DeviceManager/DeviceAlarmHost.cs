using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using Pridevio.Fs.TruNav.Common;

namespace DeviceManager
{
    /// <summary>
    /// Alarm host page: the address and port the recorder sends its alarms to.
    /// </summary>
    public partial class DeviceAlarmHost : UserControl
    {
        public bool IncludeAlarmHost
        {
            get { return checkBoxEnableAlarmHost.Checked; }
        }

        /// <summary>
        /// True when no alarm host is included, or an address is chosen and the port is 1 to
        /// 65535. Each missing or bad entry gets an error mark, as in FormUserCredentials.
        /// </summary>
        public bool IsValid
        {
            get
            {
                errorProvider.Clear();
                if (!IncludeAlarmHost)
                {
                    return true;
                }

                return ValidateAddress() + ValidatePort() == 0;
            }
        }

        /// <summary>
        /// The chosen IPv4 address of this computer.
        /// </summary>
        public string Nics
        {
            get { return comboBoxNics.Text; }
        }

        /// <summary>
        /// The port typed in, or 0 when it is not a number.
        /// </summary>
        public int Port
        {
            get
            {
                int port;
                return int.TryParse(textBoxPort.Text.Trim(), out port) ? port : 0;
            }
        }

        public DeviceAlarmHost()
        {
            InitializeComponent();

            LocalizeControls();
        }

        private void LocalizeControls()
        {
            labelTitle.Text = CoordinatorText.GetText(TextId.FormDeviceManager_WizardAlarmHostTitle);
            labelDescription.Text = CoordinatorText.GetText(TextId.FormDeviceManager_WizardAlarmHostDescription);
            checkBoxEnableAlarmHost.Text = CoordinatorText.GetText(TextId.FormAlarmHost_EnableAlarmHost);
            labelAlarmHostIP.Text = CoordinatorText.GetText(TextId.FormAlarmHost_AlarmHostIP);
            labelAlarmHostPort.Text = CoordinatorText.GetText(TextId.FormAlarmHost_AlarmHostPort);
        }

        /// <summary>
        /// Lists this computer's IPv4 addresses, loopback included, keeping the one already chosen.
        /// </summary>
        public void LoadData()
        {
            string chosen = Nics;
            comboBoxNics.Items.Clear();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation unicast in nic.GetIPProperties().UnicastAddresses)
                {
                    if (unicast.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        comboBoxNics.Items.Add(unicast.Address.ToString());
                    }
                }
            }

            if (comboBoxNics.Items.Contains(chosen))
            {
                comboBoxNics.SelectedItem = chosen;
            }
            else if (comboBoxNics.Items.Count > 0)
            {
                comboBoxNics.SelectedIndex = 0;
            }
        }

        private int ValidateAddress()
        {
            if (string.IsNullOrEmpty(Nics))
            {
                errorProvider.SetError(comboBoxNics, CoordinatorText.GetText(TextId.FormAccessControlPanelProperties_RequiredField));
                return 1;
            }
            return 0;
        }

        private int ValidatePort()
        {
            if (Port < 1 || Port > 65535)
            {
                errorProvider.SetError(textBoxPort, CoordinatorText.GetText(TextId.FormAlarmHost_MissingPort));
                return 1;
            }
            return 0;
        }

        private void checkBoxEnableAlarmHost_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxNics.Enabled = IncludeAlarmHost;
            textBoxPort.Enabled = IncludeAlarmHost;
        }
    }
}
