using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pridevio.Fs.TruNav.Common;

namespace DeviceManager
{
    /// <summary>
    /// Device-selection page: the recorder and cameras found on the network. One recorder and any
    /// cameras can be picked; other devices (e.g. intrusion panels) are listed but not pickable.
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
            LocalizeControls();
        }

        private void LocalizeControls()
        {
            this.labelRecorders.Text = CoordinatorText.GetText(TextId.FormDeviceManager_WizardDeviceSelectionRecorders);
            this.labelCameras.Text = CoordinatorText.GetText(TextId.FormDeviceManager_WizardDeviceSelectionCameras);
            this.labelOther.Text = CoordinatorText.GetText(TextId.Common_Other);
            TextId[] columns = { TextId.FormDeviceDiscovery_Model, TextId.FormCalculator_IpAddress, TextId.FormDeviceDiscovery_SerialNumber,
                TextId.FormDeviceDiscovery_Firmware, TextId.FormDeviceManagement_CaptionManufacturer };
            foreach (ListView list in new ListView[] { this.listViewRecorders, this.listViewCameras, this.listViewOther })
            {
                for (int i = 0; i < columns.Length; i++)
                {
                    list.Columns[i].Text = CoordinatorText.GetText(columns[i]);
                }
            }
        }

        /// <summary>
        /// Sends the discovery probes and lists the devices found so far, none picked; devices
        /// that answer later are added as the wizard shell reports them (RecorderAdded).
        /// </summary>
        public void LoadDevices()
        {
            this.Recorder = null;
            this.SelectedCameras.Clear();
            this.listViewRecorders.Items.Clear();
            this.listViewCameras.Items.Clear();
            this.listViewOther.Items.Clear();
            if (Builder.FormMain != null)
            {
                Builder.FormMain.RecorderAdded -= this.ShowDevice;
                Builder.FormMain.RecorderAdded += this.ShowDevice;
            }

            foreach (Device device in Builder.CoordinatorDeviceManager.Devices)
            {
                this.ShowDevice(device);
            }
            Builder.CoordinatorDeviceManager.SendProbeMessages();
        }

        /// <summary>
        /// Lists a device in the list for its kind, or refreshes its row when it is listed already.
        /// </summary>
        private void ShowDevice(Device device)
        {
            ListView list = device.IsRecorder ? this.listViewRecorders : device.IsCamera ? this.listViewCameras : this.listViewOther;
            ListViewItem item = list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Tag == device);
            if (item == null)
            {
                item = list.Items.Add(string.Empty);
                item.Tag = device;
                item.SubItems.AddRange(new string[] { string.Empty, string.Empty, string.Empty, string.Empty });
            }

            item.SubItems[0].Text = device.Model;
            item.SubItems[1].Text = device.IPAddress;
            item.SubItems[2].Text = device.SerialNumber;
            item.SubItems[3].Text = device.FirmwareVersion;
            item.SubItems[4].Text = device.Manufacturer;
        }

        /// <summary>
        /// Picking a recorder unpicks the one picked before; Next is enabled while one is picked.
        /// </summary>
        private void listViewRecorders_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Checked)
            {
                foreach (ListViewItem item in this.CheckedItems(this.listViewRecorders).Where(i => i != e.Item).ToArray())
                {
                    item.Checked = false;
                }
            }

            if (this.EnableNext != null)
            {
                this.EnableNext(WizardState.DeviceSelection, this.CheckedItems(this.listViewRecorders).Any());
            }
        }

        private IEnumerable<ListViewItem> CheckedItems(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Where(i => i.Checked);
        }

        /// <summary>
        /// Stores the picked recorder and cameras; false, after telling the user, when no recorder
        /// is picked.
        /// </summary>
        public bool SaveState()
        {
            this.Recorder = this.CheckedItems(this.listViewRecorders).Select(i => (Device)i.Tag).FirstOrDefault();
            this.SelectedCameras.Clear();
            this.SelectedCameras.AddRange(this.CheckedItems(this.listViewCameras).Select(i => (Device)i.Tag));
            if (this.Recorder == null)
            {
                MessageBox.Show(CoordinatorText.GetText(TextId.FormDeviceManager_WizardRecorderSelectionMessage), CoordinatorText.GetText(TextId.Common_Warning));
                return false;
            }
            return true;
        }
    }
}
