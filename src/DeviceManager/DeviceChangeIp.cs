using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Pridevio.Fs.TruNav.Common;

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

        /// <summary>
        /// Whether the page would also activate the devices it lists. The wizard activates them on
        /// its own page and sets this false, so the page only stores it.
        /// </summary>
        public bool Activate { get; set; }

        public DeviceChangeIp()
        {
            InitializeComponent();
            LocalizeControls();
        }

        private void LocalizeControls()
        {
            this.columnIpAddress.HeaderText = CoordinatorText.GetText(TextId.FormChangeIp_LabelIpAddress);
            this.columnNewIp.HeaderText = CoordinatorText.GetText(TextId.FormChangeIp_LabelNewIp);
            this.columnSubnet.HeaderText = CoordinatorText.GetText(TextId.FormChangeIp_LabelSubnet);
            this.columnGateway.HeaderText = CoordinatorText.GetText(TextId.FormChangeIP_LabelGateway);
            this.columnStatus.HeaderText = CoordinatorText.GetText(TextId.FormChangeIp_LabelStatus);
            this.buttonApply.Text = CoordinatorText.GetText(TextId.FormChangeIp_ButtonApply);
        }

        /// <summary>
        /// One row per device. The new address starts as the current one, so a row is changed only
        /// when its new address, subnet mask or gateway is edited.
        /// </summary>
        public void UpdateDeviceList()
        {
            this.dataGridViewDevices.Rows.Clear();
            foreach (Device device in this.Devices)
            {
                int index = this.dataGridViewDevices.Rows.Add(device.IPAddress, device.IPAddress, device.Subnet, device.Gateway, StatusText(device.Status));
                this.dataGridViewDevices.Rows[index].Tag = device;
            }
        }

        /// <summary>
        /// Next is allowed only when every device answers and none shares its address with another.
        /// </summary>
        public void PingAllDevices()
        {
            bool allReachable = true;
            foreach (DataGridViewRow row in this.dataGridViewDevices.Rows)
            {
                Device device = (Device)row.Tag;
                if (device.Status == DeviceStatus.IpConflict)
                {
                    allReachable = false;
                }
                else if (!Builder.CoordinatorDeviceManager.TestPing(device, 1000))
                {
                    device.Status = DeviceStatus.IpUnreachable;
                    allReachable = false;
                }
                else if (device.Status == DeviceStatus.IpUnreachable)
                {
                    device.Status = DeviceStatus.None;
                }

                row.Cells[this.columnStatus.Index].Value = StatusText(device.Status);
            }

            EnableNext?.Invoke(WizardState.ChangeIpDevice, allReachable);
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            this.dataGridViewDevices.EndEdit();

            // Every row is checked before any device is changed, so one bad entry changes nothing.
            // The refusal is also shown as the row's status, since Mono draws no row error icon.
            bool valid = true;
            foreach (DataGridViewRow row in this.dataGridViewDevices.Rows)
            {
                string newIp = CellText(row, this.columnNewIp);
                string error = string.Empty;
                IPAddress address;
                if (newIp.Length == 0)
                    error = CoordinatorText.GetText(TextId.FormChangeIp_NewIpAddressMissing);
                else if (!IPAddress.TryParse(newIp, out address) || address.AddressFamily != AddressFamily.InterNetwork || address.ToString() != newIp)
                    error = CoordinatorText.GetText(TextId.FormChangeIp_NewIpAddressInvalid);

                row.ErrorText = error;
                row.Cells[this.columnStatus.Index].Value = error.Length > 0 ? error : StatusText(((Device)row.Tag).Status);
                valid &= error.Length == 0;
            }

            if (!valid)
                return;

            Busy?.Invoke(WizardState.ChangeIpDevice, true);
            foreach (DataGridViewRow row in this.dataGridViewDevices.Rows)
            {
                Device device = (Device)row.Tag;
                string newIp = CellText(row, this.columnNewIp);
                string subnet = CellText(row, this.columnSubnet);
                string gateway = CellText(row, this.columnGateway);
                if (newIp == device.IPAddress && subnet == (device.Subnet ?? string.Empty) && gateway == (device.Gateway ?? string.Empty))
                    continue;

                device.Subnet = subnet;
                device.Gateway = gateway;
                S2NavWebService.NetworkSettingsUpdate(device, newIp);
            }

            this.UpdateDeviceList();
            Busy?.Invoke(WizardState.ChangeIpDevice, false);
            ChangeIpComplete?.Invoke(this, EventArgs.Empty);
            this.PingAllDevices();
        }

        private static string CellText(DataGridViewRow row, DataGridViewColumn column)
        {
            return Convert.ToString(row.Cells[column.Index].Value).Trim();
        }

        private static string StatusText(DeviceStatus status)
        {
            switch (status)
            {
                case DeviceStatus.IpConflict:
                    return CoordinatorText.GetText(TextId.FormDeviceManager_DeviceStatusIpConflict);
                case DeviceStatus.SuccessIpChange:
                    return CoordinatorText.GetText(TextId.FormChangeIp_Success);
                case DeviceStatus.ErrorIpChange:
                    return CoordinatorText.GetText(TextId.FormChangeIp_Error);
                case DeviceStatus.IpUnreachable:
                    return CoordinatorText.GetText(TextId.FormDeviceManager_WizardChangeIpStatusUnreachable);
                default:
                    return string.Empty;
            }
        }
    }
}
