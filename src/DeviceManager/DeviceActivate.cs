/*
 * Shows the devices in Devices and runs in one of two modes chosen by Init: setting a first
 * password on all of them, or collecting and checking each device's login one at a time. Both
 * paths write results back into the shared Device objects, then redraw the list with
 * UpdateDeviceList so the new statuses show. The host learns of progress through Busy around each
 * blocking web-service call, EnableNext to gate the next wizard step, and ActivateComplete after
 * an activation run. Until Init runs, the page acts in credentials mode, because the mode flag
 * defaults to false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pridevio.Fs.TruNav.Common;

namespace DeviceManager
{
    /// <summary>
    /// Activation and credentials page: a new password for devices not yet activated, or the login of activated ones.
    /// </summary>
    public partial class DeviceActivate : UserControl
    {
        /// <summary>
        /// The WizardState passed tells the host which step the signal belongs to:
        /// DeviceCredentials from the login path, ActivateDevice from the activation path.
        /// </summary>
        public delegate void EnableNextHandler(WizardState state, bool enableNext);

        public event EnableNextHandler EnableNext;

        /// <summary>
        /// Raised true before and false after each device call; the calls run synchronously in
        /// click handlers, so the UI thread is held until they return.
        /// </summary>
        public delegate void BusytHandler(WizardState state, bool isBusy);

        public event BusytHandler Busy;

        /// <summary>
        /// Raised once after every device has been tried, whether or not all of them succeeded.
        /// </summary>
        public event EventHandler ActivateComplete;

        /// <summary>
        /// Both handlers change these Device objects in place, so the caller sees the new status,
        /// credentials and Activated flag without copying anything back.
        /// </summary>
        public List<Device> Devices { get; set; } = new List<Device>();

        /// <summary>
        /// Set only by Init; false means credentials mode.
        /// </summary>
        private bool activate;

        public DeviceActivate()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the designer's default
            // captions.
            LocalizeControls();
        }

        private void LocalizeControls()
        {
            this.columnModel.Text = CoordinatorText.GetText(TextId.FormDeviceDiscovery_Model);
            this.columnAddress.Text = CoordinatorText.GetText(TextId.FormChangeIp_LabelIpAddress);
            this.columnSerial.Text = CoordinatorText.GetText(TextId.FormDeviceDiscovery_SerialNumber);
            this.columnStatus.Text = CoordinatorText.GetText(TextId.FormChangeIp_LabelStatus);
            this.buttonCredentials.Text = CoordinatorText.GetText(TextId.FormDeviceManager_WizardEnterPassword);
            this.labelNewPassword.Text = CoordinatorText.GetText(TextId.Common_NewPassword);
            this.labelConfirmPassword.Text = CoordinatorText.GetText(TextId.Common_ConfirmPassword);
            this.buttonActivate.Text = CoordinatorText.GetText(TextId.FormChangeIp_CheckBoxActivate);
        }

        /// <summary>
        /// True shows the new-password fields for activation; false the button that asks a
        /// device's login.
        /// </summary>
        public void Init(bool activate)
        {
            this.activate = activate;
            this.labelTitle.Text = CoordinatorText.GetText(activate ? TextId.FormDeviceManager_WizardCreatePassword : TextId.FormDeviceManager_WizardEnterPassword);
            this.buttonCredentials.Visible = !activate;
            this.labelNewPassword.Visible = activate;
            this.textBoxNewPassword.Visible = activate;
            this.labelConfirmPassword.Visible = activate;
            this.textBoxConfirmPassword.Visible = activate;
            this.buttonActivate.Visible = activate;
            // Clearing both boxes and the error markers on every Init keeps a password typed on an
            // earlier visit from carrying over.
            this.textBoxNewPassword.Text = string.Empty;
            this.textBoxConfirmPassword.Text = string.Empty;
            this.errorProvider.Clear();
        }

        /// <summary>
        /// Lists Devices with their status. In credentials mode it also tells the wizard whether
        /// every listed device has logged in, so an empty list lets it go on.
        /// </summary>
        public void UpdateDeviceList()
        {
            // Rebuilds the list from scratch; each item's Tag keeps its Device so the click
            // handler can get it back.
            this.listViewDevices.Items.Clear();
            foreach (Device device in this.Devices)
            {
                ListViewItem item = new ListViewItem(new string[] { device.Model, device.IPAddress, device.SerialNumber, StatusText(device.Status) });
                item.Tag = device;
                this.listViewDevices.Items.Add(item);
            }

            // Selecting the first row lets the credentials button work at once without a click on
            // the list first.
            if (this.listViewDevices.Items.Count > 0)
                this.listViewDevices.Items[0].Selected = true;

            // TrueForAll is true on an empty list, so zero devices enables Next; with two devices,
            // one LoginSuccess and one LoginFailed, it sends false.
            if (!this.activate)
                EnableNext?.Invoke(WizardState.DeviceCredentials, this.Devices.TrueForAll(d => d.Status == DeviceStatus.LoginSuccess));
        }

        private static string StatusText(DeviceStatus status)
        {
            switch (status)
            {
                // Any status not named here shows as an empty string.
                case DeviceStatus.Activated:
                case DeviceStatus.SuccessPasswordChange:
                    return CoordinatorText.GetText(TextId.FormDeviceManager_DeviceStatusActivated);
                case DeviceStatus.ErrorPasswordChange:
                    return CoordinatorText.GetText(TextId.FormDeviceManager_DeviceStatusErrorActivate);
                case DeviceStatus.LoginSuccess:
                    return CoordinatorText.GetText(TextId.FormDeviceManager_DeviceStatusLoginSuccess);
                case DeviceStatus.LoginFailed:
                    return CoordinatorText.GetText(TextId.FormLogin_LoginError);
                case DeviceStatus.IpConflict:
                    return CoordinatorText.GetText(TextId.FormDeviceManager_DeviceStatusIpConflict);
                case DeviceStatus.IpUnreachable:
                    return CoordinatorText.GetText(TextId.FormDeviceManager_WizardChangeIpStatusUnreachable);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Asks the selected device's login with FormUserCredentials and checks it on the device.
        /// Cancel leaves the device as it was.
        /// </summary>
        private void buttonCredentials_Click(object sender, EventArgs e)
        {
            // The list's DoubleClick is wired to this handler too, so this guard covers both ways
            // in.
            if (this.activate || this.listViewDevices.SelectedItems.Count == 0)
                return;

            Device device = (Device)this.listViewDevices.SelectedItems[0].Tag;
            using (FormUserCredentials form = new FormUserCredentials())
            {
                form.Device = device;
                form.EnableSavePassword = false;
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;

                // The entered values reach the device only after OK; the form is disposed when the
                // using block ends.
                device.Username = form.Username;
                device.Password = form.Password;
                device.UseSSL = form.UseSSL;
            }

            Busy?.Invoke(WizardState.DeviceCredentials, true);
            // The status set here is what the following UpdateDeviceList uses to recompute
            // EnableNext.
            device.Status = S2NavWebService.LoginS2Nav(device) ? DeviceStatus.LoginSuccess : DeviceStatus.LoginFailed;
            Busy?.Invoke(WizardState.DeviceCredentials, false);
            UpdateDeviceList();
        }

        /// <summary>
        /// Sets the new password on every listed device. The current password sent is the one
        /// the device already holds (as discovery left it; empty when none is known).
        /// </summary>
        private void buttonActivate_Click(object sender, EventArgs e)
        {
            this.errorProvider.Clear();
            // Clear ran first, so at most one error marker shows: an empty password is reported
            // before a mismatch.
            if (string.IsNullOrEmpty(this.textBoxNewPassword.Text))
            {
                this.errorProvider.SetError(this.textBoxNewPassword, CoordinatorText.GetText(TextId.FormLogin_MissingPassword));
                return;
            }

            if (this.textBoxNewPassword.Text != this.textBoxConfirmPassword.Text)
            {
                this.errorProvider.SetError(this.textBoxConfirmPassword, CoordinatorText.GetText(TextId.FormChangeIp_PasswordMismatch));
                return;
            }

            // A failure clears allActivated but the loop still tries the rest; with three devices
            // and the second failing, the first and third get Activated true and Next stays
            // disabled.
            bool allActivated = true;
            Busy?.Invoke(WizardState.ActivateDevice, true);
            foreach (Device device in this.Devices)
            {
                if (S2NavWebService.ChangeS2NavPassword(device, this.textBoxNewPassword.Text))
                    device.Activated = true;
                else
                    allActivated = false;
            }
            Busy?.Invoke(WizardState.ActivateDevice, false);

            UpdateDeviceList();
            // The list is redrawn before both events, so handlers see the updated rows.
            ActivateComplete?.Invoke(this, EventArgs.Empty);
            EnableNext?.Invoke(WizardState.ActivateDevice, allActivated);
        }
    }
}
