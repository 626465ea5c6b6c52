using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using DeviceStandIn;
using Pridevio.Fs.TruNav.Common;
using Xunit;
using static DeviceManager.Tests.Ui;

namespace DeviceManager.Tests
{
    /// <summary>
    /// The credentials and activation page against stand-in recorders, the time-zone list, and the
    /// credentials dialog's empty-field check.
    /// </summary>
    public class CredentialsTests
    {
        private readonly List<string> events = new List<string>();

        public CredentialsTests()
        {
            // The dialog reads its images through the coordinator.
            Builder.Build(false);
        }

        private static RecorderStandIn StartRecorder(int port, string password)
        {
            RecorderStandIn recorder = new RecorderStandIn(new RecorderOptions { HttpPort = port, Password = password });
            recorder.Start();
            return recorder;
        }

        private static Device Recorder(int port)
        {
            // Model and serial are built from the port: 18400 gives S2-VRX-18400 and
            // S2VRX16A18400, as the dialog text later shows. No password is set here.
            return new Device { Model = "S2-VRX-" + port, IPAddress = "127.0.0.1", HttpPort = port, SerialNumber = "S2VRX16A" + port, Username = "admin", IsRecorder = true };
        }

        private DeviceActivate ShowPage(Form host, bool activate, params Device[] devices)
        {
            DeviceActivate page = new DeviceActivate { Dock = DockStyle.Fill };
            page.EnableNext += (state, enable) => events.Add(state + " next " + enable);
            page.Busy += (state, busy) => events.Add(state + " busy " + busy);
            page.ActivateComplete += (sender, e) => events.Add("complete");
            host.Controls.Add(page);
            host.Show();
            page.Devices = devices.ToList();
            // The flag picks the mode: false gives the DeviceCredentials state and true the
            // ActivateDevice state, as the recorded events show.
            page.Init(activate);
            page.UpdateDeviceList();
            Application.DoEvents();
            return page;
        }

        private static string StatusShown(DeviceActivate page, int row)
        {
            // The status is read from the fourth column, SubItems[3], of the given row.
            return Find<ListView>(page, "listViewDevices").Items[row].SubItems[3].Text;
        }

        /// <summary>
        /// Clicks the page's button as the user does and answers the modal dialog it opens: types
        /// the password and presses the named button. Returns the dialog's model, address and serial.
        /// </summary>
        private static string AnswerDialog(DeviceActivate page, string password, string buttonName)
        {
            string shown = null;
            Answer<FormUserCredentials>(dialog =>
            {
                // The joined text ends with the visibility of the save-password box, so the
                // trailing "False" in the expected text means that box is hidden.
                shown = string.Join(" ", Find<Label>(dialog, "labelDeviceValue").Text, Find<Label>(dialog, "labelAddressValue").Text,
                    Find<Label>(dialog, "labelSerialNumberValue").Text, Find<CheckBox>(dialog, "checkBoxSavePassword").Visible);
                Find<TextBox>(dialog, "textBoxPassword").Text = password;
                Find<Button>(dialog, buttonName).PerformClick();
            }, () => Find<Button>(page, "buttonCredentials").PerformClick());
            return shown;
        }

        [Fact]
        public void CredentialsPageChecksTheLoginOnTheRecorderAndEnablesNextOnlyOnceItWorks()
        {
            RecorderStandIn standIn = StartRecorder(18400, "Se=cret&1+");
            Form host = new Form();
            try
            {
                ResetSession();
                Device device = Recorder(18400);
                DeviceActivate page = ShowPage(host, false, device);
                // Before any login the page disables Next.
                Assert.Equal("DeviceCredentials next False", events.Last());

                Assert.Equal("S2-VRX-18400 127.0.0.1 S2VRX16A18400 False", AnswerDialog(page, "wrong", "buttonApply"));
                Assert.Equal(DeviceStatus.LoginFailed, device.Status);
                Assert.Equal(CoordinatorText.GetText(TextId.FormLogin_LoginError), StatusShown(page, 0));
                // Skip(1) leaves out that first entry. A failed login adds busy on, busy off and
                // Next off.
                Assert.Equal(new[] { "DeviceCredentials busy True", "DeviceCredentials busy False", "DeviceCredentials next False" }, events.Skip(1));

                // Cancel keeps what the device had, and checks nothing.
                AnswerDialog(page, "Se=cret&1+", "buttonClose");
                Assert.Equal("wrong", device.Password);
                // The device still holds the password from the last Apply, and the count stays at
                // four: closing the dialog changed nothing and raised nothing.
                Assert.Equal(4, events.Count);

                AnswerDialog(page, "Se=cret&1+", "buttonApply");
                Assert.Equal(DeviceStatus.LoginSuccess, device.Status);
                Assert.Equal(CoordinatorText.GetText(TextId.FormDeviceManager_DeviceStatusLoginSuccess), StatusShown(page, 0));
                // The successful login turns Next on.
                Assert.Equal("DeviceCredentials next True", events.Last());

                // The open session does not pass a wrong password.
                AnswerDialog(page, "wrong", "buttonApply");
                Assert.Equal(DeviceStatus.LoginFailed, device.Status);
            }
            finally
            {
                host.Dispose();
                standIn.Stop();
            }
        }

        [Fact]
        public void ActivationSetsTheNewPasswordOnEachRecorderAndGoesOnOnlyWhenAllSucceeded()
        {
            // Not yet activated: the first recorder has no password, the second a factory one the
            // wizard does not know yet.
            RecorderStandIn first = StartRecorder(18401, string.Empty);
            RecorderStandIn second = StartRecorder(18402, "factory");
            Form host = new Form();
            try
            {
                ResetSession();
                Device a = Recorder(18401), b = Recorder(18402);
                DeviceActivate page = ShowPage(host, true, a, b);
                TextBox newPassword = Find<TextBox>(page, "textBoxNewPassword"), confirm = Find<TextBox>(page, "textBoxConfirmPassword");
                Button activate = Find<Button>(page, "buttonActivate");
                ErrorProvider errors = Field<ErrorProvider>(page, "errorProvider");

                // With both fields empty, only the new-password box gets the missing-password
                // error.
                activate.PerformClick();
                Assert.Equal(CoordinatorText.GetText(TextId.FormLogin_MissingPassword), errors.GetError(newPassword));
                newPassword.Text = "New pass!";
                confirm.Text = "New pass?";
                activate.PerformClick();
                Assert.Equal(CoordinatorText.GetText(TextId.FormChangeIp_PasswordMismatch), errors.GetError(confirm));
                Assert.Empty(events);
                Assert.Equal(string.Empty, first.Options.Password);

                confirm.Text = "New pass!";
                activate.PerformClick();
                // Both devices are handled in one round. Busy comes on and off, completion
                // follows, and Next stays off because the second recorder failed.
                Assert.Equal(new[] { "ActivateDevice busy True", "ActivateDevice busy False", "complete", "ActivateDevice next False" }, events);
                Assert.Equal("New pass!", first.Options.Password);
                Assert.True(a.Activated);
                Assert.Equal(CoordinatorText.GetText(TextId.FormDeviceManager_DeviceStatusActivated), StatusShown(page, 0));
                // The first recorder's session is not used for the second, whose wrong current
                // password fails the login.
                Assert.Equal("factory", second.Options.Password);
                Assert.False(b.Activated);
                // The second recorder's failed login is shown as IpUnreachable with the
                // unreachable text, not as a login failure.
                Assert.Equal(DeviceStatus.IpUnreachable, b.Status);
                Assert.Equal(CoordinatorText.GetText(TextId.FormDeviceManager_WizardChangeIpStatusUnreachable), StatusShown(page, 1));

                b.Password = "factory";
                // With the factory password now known, pressing Activate again sets the second
                // recorder's password, and Next comes on.
                activate.PerformClick();
                Assert.Equal("ActivateDevice next True", events.Last());
                Assert.Equal("New pass!", second.Options.Password);

                // The old password no longer logs in.
                ResetSession();
                Assert.False(S2NavWebService.ChangeS2NavPassword(Recorder(18401), "again"));
                Assert.Equal("New pass!", first.Options.Password);
            }
            finally
            {
                host.Dispose();
                first.Stop();
                second.Stop();
            }
        }

        [Fact]
        public void TimezoneListComesFromTheRecorder()
        {
            RecorderStandIn standIn = StartRecorder(18403, "tz");
            try
            {
                ResetSession();
                Device device = Recorder(18403);
                // The password is set directly, without going through the dialog.
                device.Password = "tz";

                string json = S2NavWebService.S2NavGetTimezone(device);

                // Each zone's "name" is a JSON array, which JavaScriptSerializer turns into an
                // ArrayList, so only its first element is taken.
                List<string> names = new JavaScriptSerializer().Deserialize<List<Dictionary<string, object>>>(json)
                    .Select(zone => (string)((ArrayList)zone["name"])[0]).ToList();
                Assert.NotEmpty(names);
                // The names must equal the host machine's own time-zone Ids, in the same order.
                Assert.Equal(TimeZoneInfo.GetSystemTimeZones().Select(zone => zone.Id), names);
            }
            finally
            {
                standIn.Stop();
            }
        }

        [Fact]
        public void CredentialsDialogStaysOpenWithAnErrorWhenThePasswordIsEmpty()
        {
            using (FormUserCredentials dialog = new FormUserCredentials())
            {
                dialog.Device = new Device { Model = "S2-VRX", IPAddress = "127.0.0.1", SerialNumber = "S2VRX16A0001", Username = "admin" };
                // Show is used rather than ShowDialog, so the test keeps running and can press the
                // button itself.
                dialog.Show();
                Find<Button>(dialog, "buttonApply").PerformClick();
                Application.DoEvents();

                ErrorProvider errors = Field<ErrorProvider>(dialog, "errorProvider");
                // An empty password leaves the dialog open with no result.
                Assert.True(dialog.Visible);
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Assert.Equal(CoordinatorText.GetText(TextId.FormLogin_MissingPassword), errors.GetError(Find<TextBox>(dialog, "textBoxPassword")));
                // The username is filled in, so it gets no error.
                Assert.Equal(string.Empty, errors.GetError(Find<TextBox>(dialog, "textBoxUsername")));
            }
        }
    }
}
