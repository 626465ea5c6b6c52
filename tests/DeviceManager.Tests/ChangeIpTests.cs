using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using DeviceManager;
using DeviceStandIn;
using Pridevio.Fs.TruNav.Common;
using Xunit;
using static DeviceManager.Tests.Ui;

namespace DeviceManager.Tests
{
    public class ChangeIpTests
    {
        private const int Port = 18500;

        /// <summary>
        /// xUnit makes a new instance for each test, so this list starts empty in every test.
        /// </summary>
        private readonly List<string> events = new List<string>();

        private static Device NewDevice(string address)
        {
            return new Device { IPAddress = address, HttpPort = Port, Username = "admin", Password = "admin", Subnet = "255.0.0.0", Gateway = "127.0.0.1" };
        }

        /// <summary>
        /// The page on a shown form, listing the given devices, with its events written to events.
        /// </summary>
        private DeviceChangeIp ShowPage(Form form, params Device[] devices)
        {
            Builder.Build(false);
            DeviceChangeIp page = new DeviceChangeIp();
            page.Dock = DockStyle.Fill;
            form.Controls.Add(page);
            form.Show();
            // The handlers are attached before the devices are added and the list updated, so
            // anything those steps raise is recorded.
            page.EnableNext += (state, enable) => events.Add(state + " next " + enable);
            page.Busy += (state, busy) => events.Add(state + " busy " + busy);
            page.ChangeIpComplete += (sender, e) => events.Add("complete");
            page.Devices.AddRange(devices);
            page.UpdateDeviceList();
            Application.DoEvents();
            return page;
        }

        private static DataGridView Grid(Control page)
        {
            return Find<DataGridView>(page, "dataGridViewDevices");
        }

        private static void Apply(Control page)
        {
            // PerformClick runs the Click handler synchronously. DoEvents then processes what was
            // queued meanwhile, before the grid is read.
            Find<Button>(page, "buttonApply").PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void ApplyMovesTheRecorderToTheNewAddressTypedInItsRow()
        {
            ResetSession();
            RecorderStandIn recorder = new RecorderStandIn(new RecorderOptions { Address = IPAddress.Parse("127.0.0.1"), HttpPort = Port });
            recorder.Start();
            Form form = new Form();
            try
            {
                Device device = NewDevice("127.0.0.1");
                DeviceChangeIp page = ShowPage(form, device);
                DataGridView grid = Grid(page);
                // The new address is typed through the grid's editing control, as a user would,
                // and is left uncommitted when Apply is pressed. The gateway is set directly on
                // the cell.
                grid.CurrentCell = grid.Rows[0].Cells["columnNewIp"];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "127.0.0.2";
                grid.Rows[0].Cells["columnGateway"].Value = "127.0.0.254";

                Apply(page);

                Assert.Equal(DeviceStatus.SuccessIpChange, device.Status);
                Assert.Equal("127.0.0.2", device.IPAddress);
                Assert.Equal("127.0.0.254", device.Gateway);
                Assert.Equal("127.0.0.2", grid.Rows[0].Cells["columnIpAddress"].Value);
                Assert.Equal(CoordinatorText.GetText(TextId.FormChangeIp_Success), grid.Rows[0].Cells["columnStatus"].Value);
                // The page reports the change complete before it turns Next back on, and the busy
                // pair surrounds the work.
                Assert.Equal(new[] { "ChangeIpDevice busy True", "ChangeIpDevice busy False", "complete", "ChangeIpDevice next True" }, events);

                // The stand-in answers at its new address, after a login there, with the settings it
                // was sent.
                S2NavWebService.NetVrSendHttpCommand(device, "login/", "username=admin&password=admin", 5000, "POST", true);
                string settings = S2NavWebService.NetVrSendHttpCommand(device, "nbws/networksettings/getIpInfo");
                Assert.Contains("\"IPAddress\":\"127.0.0.2\"", settings);
                Assert.Contains("\"Gateway\":\"127.0.0.254\"", settings);
                // Nothing answers at the old address any more, so the call gives an empty string.
                // The one-second timeout keeps the wait short.
                Assert.Equal(string.Empty, S2NavWebService.NetVrSendHttpCommand(NewDevice("127.0.0.1"), "nbws/networksettings/getIpInfo", timeout: 1000));
            }
            finally
            {
                form.Dispose();
                recorder.Stop();
            }
        }

        /// <summary>
        /// Shows the program's wizard and opens its IP change page for the given devices, as the
        /// credentials step leaves them.
        /// </summary>
        private static void ShowChangeIpStep(FormWizardShell shell, params Device[] devices)
        {
            shell.Show();
            Application.DoEvents();
            // The shell's private list is filled as the credentials step would leave it, before
            // the handler reads it.
            Field<List<Device>>(shell, "devicesNeedsCredentials").AddRange(devices);
            // The handler is private and is looked up under the name it has in FormWizardShell. It
            // is invoked without arguments.
            typeof(FormWizardShell).GetMethod("HandleChangIpAddress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(shell, null);
            Application.DoEvents();
        }

        [Fact]
        public void TwoDevicesAtOneAddressAreFlaggedIpConflictAndNextStaysOff()
        {
            Builder.Build(true);
            FormWizardShell shell = Builder.FormMain;
            try
            {
                Device recorder = NewDevice("127.0.0.1");
                Device camera = NewDevice("127.0.0.1");
                ShowChangeIpStep(shell, recorder, camera);

                DataGridView grid = Grid(shell);
                // Of two devices at one address, the first keeps None and only the second is
                // flagged, so the conflict text appears on row 1.
                Assert.Equal(DeviceStatus.None, recorder.Status);
                Assert.Equal(DeviceStatus.IpConflict, camera.Status);
                Assert.Equal(CoordinatorText.GetText(TextId.FormDeviceManager_DeviceStatusIpConflict), grid.Rows[1].Cells["columnStatus"].Value);
                // Next stays disabled while the conflict remains.
                Assert.False(Find<Control>(shell, "buttonNext").Enabled);
            }
            finally
            {
                shell.Dispose();
            }
        }

        [Fact]
        public void NextWithADeviceThatNoLongerAnswersWarnsItIsNotOnThisNetwork()
        {
            Builder.Build(true);
            FormWizardShell shell = Builder.FormMain;
            try
            {
                Device device = NewDevice("127.0.0.1");
                ShowChangeIpStep(shell, device);
                Button next = Find<Button>(shell, "buttonNext");
                // A single device on loopback leaves Next enabled when the step opens.
                Assert.True(next.Enabled);

                // Emptying the address after the step has opened makes the check run by Next fail.
                // Next then shows the same-network message and turns itself off instead of moving
                // on.
                device.IPAddress = string.Empty;
                next.PerformClick();
                Assert.Equal(CoordinatorText.GetText(TextId.FormDeviceManager_WizardDeviceSameNetworkMessage), Find<Control>(shell, "labelStatusMessage").Text);
                Assert.False(next.Enabled);
            }
            finally
            {
                shell.Dispose();
            }
        }

        [Theory]
        [InlineData("", TextId.FormChangeIp_NewIpAddressMissing)]
        [InlineData("127.0.0", TextId.FormChangeIp_NewIpAddressInvalid)]
        public void AMissingOrInvalidNewAddressIsRefusedOnItsRowWithoutACall(string newIp, TextId error)
        {
            Form form = new Form();
            try
            {
                Device device = NewDevice("127.0.0.1");
                DeviceChangeIp page = ShowPage(form, device);
                DataGridView grid = Grid(page);
                // "" is missing and "127.0.0" has only three parts. The value is written straight
                // to the cell, and each case gets its own error text on the row and in its status
                // cell.
                grid.Rows[0].Cells["columnNewIp"].Value = newIp;

                Apply(page);

                Assert.Equal(CoordinatorText.GetText(error), grid.Rows[0].ErrorText);
                Assert.Equal(CoordinatorText.GetText(error), grid.Rows[0].Cells["columnStatus"].Value);
                // No event at all: validation stops before Busy is raised. The device keeps its
                // status and its address.
                Assert.Empty(events);
                Assert.Equal(DeviceStatus.None, device.Status);
                Assert.Equal("127.0.0.1", device.IPAddress);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void ADeviceWithoutAValidAddressIsReportedUnreachable()
        {
            Form form = new Form();
            try
            {
                Device reachable = NewDevice("127.0.0.1");
                Device noAddress = NewDevice("not an address");
                DeviceChangeIp page = ShowPage(form, reachable, noAddress);

                // The loopback device keeps None, while the one whose address cannot be parsed
                // becomes IpUnreachable and shows the unreachable text on row 1.
                page.PingAllDevices();

                DataGridView grid = Grid(page);
                Assert.Equal(DeviceStatus.None, reachable.Status);
                Assert.Equal(DeviceStatus.IpUnreachable, noAddress.Status);
                Assert.Equal(CoordinatorText.GetText(TextId.FormDeviceManager_WizardChangeIpStatusUnreachable), grid.Rows[1].Cells["columnStatus"].Value);
                // A single EnableNext(false) and no Busy events come out of the ping.
                Assert.Equal(new[] { "ChangeIpDevice next False" }, events);
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}
