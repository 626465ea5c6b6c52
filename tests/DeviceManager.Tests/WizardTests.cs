using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceStandIn;
using Pridevio.Fs.TruNav.Common;
using Xunit;
using static DeviceManager.Tests.Ui;

namespace DeviceManager.Tests
{
    /// <summary>
    /// The whole wizard as the program starts it, driven through the pages' own controls and the
    /// shell's Next and Previous, against the stand-in recorder.
    /// </summary>
    public class WizardTests
    {
        /// <summary>
        /// The current page is whatever control sits in the first cell of the shell's base layout.
        /// </summary>
        private static Control Page(FormWizardShell form)
        {
            return Find<TableLayoutPanel>(form, "baseLayout").GetControlFromPosition(0, 0);
        }

        private static void ClickButton(Form dialog, string text)
        {
            // Button texts may contain & for access keys, so it is stripped before comparing; for
            // example, &Yes matches Yes.
            dialog.Controls.OfType<Button>().First(b => b.Text.Replace("&", string.Empty) == text).PerformClick();
        }

        /// <summary>
        /// Starts the program as Main does, picks the stand-in recorder and gives its password.
        /// </summary>
        private static FormWizardShell StartAndLogIn(RecorderStandIn standIn)
        {
            ResetSession();
            Builder.Build(true);
            Builder.Bind();
            FormWizardShell form = Builder.FormMain;
            form.Show();
            ListView recorders = Find<ListView>(form, "listViewRecorders");
            // Rows arrive as discovery answers, so the row is looked up again on each poll.
            Func<ListViewItem> item = () => recorders.Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems[2].Text == standIn.Options.Serial);
            WaitUntil(() => item() != null);
            // Checking the row enables Next, which then moves on to the activation page.
            item().Checked = true;
            Find<Button>(form, "buttonNext").PerformClick();

            Assert.IsType<DeviceActivate>(Page(form));
            Answer<FormUserCredentials>(dialog =>
            {
                Find<TextBox>(dialog, "textBoxPassword").Text = standIn.Options.Password;
                Find<Button>(dialog, "buttonApply").PerformClick();
            }, () => Find<Button>(form, "buttonCredentials").PerformClick());
            Assert.True(Find<Button>(form, "buttonNext").Enabled);
            return form;
        }

        private static void EnterCamera(FormWizardShell form, int port)
        {
            DataGridViewRow row = Find<DataGridView>(Page(form), "dataGridView").Rows[0];
            row.Cells["columnCameraName"].Value = "Gate";
            row.Cells["columnIpAddress"].Value = "127.0.0.1";
            row.Cells["columnPort"].Value = port;
            row.Cells["columnVideoEncoding"].Value = "H.264";
            row.Cells["columnResolution"].Value = "1920x1080";
            row.Cells["columnFrameRate"].Value = "25";
        }

        [Fact]
        public void WizardAppliesTheAlarmHostAndTheCamerasToTheRecorder()
        {
            RecorderStandIn standIn = new RecorderStandIn(new RecorderOptions { HttpPort = 18800, Serial = "S2VRX16W0800", Mac = "02-00-00-00-08-00", Password = "Secret8" });
            standIn.Start();
            FormWizardShell form = null;
            // The storage page saves its workbook to the user's Personal folder under the recorder
            // serial. The test checks that it exists and deletes it at the end.
            string workbook = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "S2VRX16W0800.xls");
            try
            {
                form = StartAndLogIn(standIn);
                Button next = Find<Button>(form, "buttonNext");
                Button previous = Find<Button>(form, "buttonPrevious");
                next.PerformClick();
                Assert.IsType<DeviceChangeIp>(Page(form));
                Assert.True(next.Enabled);

                next.PerformClick();
                Assert.IsType<StorageCalculatorControl>(Page(form));
                EnterCamera(form, 18800);
                next.PerformClick();
                Assert.IsType<DeviceAlarmHost>(Page(form));
                Assert.True(File.Exists(workbook));

                Find<CheckBox>(form, "checkBoxEnableAlarmHost").Checked = true;
                Find<ComboBox>(form, "comboBoxNics").SelectedItem = "127.0.0.1";
                // The first Next stays on the alarm host page; it moves on only once a port has
                // been entered.
                next.PerformClick();
                Assert.IsType<DeviceAlarmHost>(Page(form));
                Find<TextBox>(form, "textBoxPort").Text = "5001";
                next.PerformClick();
                Assert.IsType<SummaryPage>(Page(form));

                // Previous goes back to the alarm host as it was set, then to a storage page
                // built again from the selection.
                previous.PerformClick();
                Assert.Equal("5001", Find<TextBox>(Page(form), "textBoxPort").Text);
                previous.PerformClick();
                Assert.IsType<StorageCalculatorControl>(Page(form));
                Assert.Null(Find<DataGridView>(Page(form), "dataGridView").Rows[0].Cells["columnIpAddress"].Value);
                // The rebuilt page holds none of the earlier entries, so the camera is entered
                // again before going forward.
                EnterCamera(form, 18800);
                // Two Nexts: from storage to the alarm host page, which kept its settings, then on
                // to the summary.
                next.PerformClick();
                next.PerformClick();
                Assert.IsType<SummaryPage>(Page(form));

                Answer<Form>(dialog => ClickButton(dialog, "Yes"), () => next.PerformClick());

                Assert.IsType<Complete>(Page(form));
                Assert.Equal(CoordinatorText.GetText(TextId.FormDeviceManager_CompleteMessage), Find<Label>(form, "labelStatus").Text);
                Assert.Equal("127.0.0.1", standIn.AlarmHost);
                Assert.Equal(5001, standIn.AlarmPort);
                Assert.Equal(new[] { "Gate" }, standIn.AppliedCameras.Select(c => c[1]));
                // On the complete page Previous is hidden and Next is relabelled.
                Assert.False(previous.Visible);
                Assert.Equal(CoordinatorText.GetText(TextId.FormDeviceManagerWizard_Complete), next.Text);
            }
            finally
            {
                // form stays null if start-up failed, so it is disposed only if it was created.
                // File.Delete does not throw for a workbook that was never written.
                if (form != null)
                {
                    form.Dispose();
                }
                standIn.Stop();
                File.Delete(workbook);
            }
        }

        [Fact]
        public void PreviousFromTheCredentialsPageStartsTheSelectionOver()
        {
            // A serial too short to carry a channel limit sets none.
            RecorderStandIn standIn = new RecorderStandIn(new RecorderOptions { HttpPort = 18801, Serial = "W0801", Mac = "02-00-00-00-08-01", Password = "Secret9" });
            standIn.Start();
            FormWizardShell form = null;
            try
            {
                form = StartAndLogIn(standIn);
                // Previous on the activation page returns to selection with no recorder checked,
                // so Previous is hidden and Next is disabled again.
                Find<Button>(form, "buttonPrevious").PerformClick();

                Assert.IsType<SystemBuilder>(Page(form));
                Assert.False(Find<Button>(form, "buttonPrevious").Visible);
                Assert.False(Find<Button>(form, "buttonNext").Enabled);
                Assert.DoesNotContain(Find<ListView>(form, "listViewRecorders").Items.Cast<ListViewItem>(), i => i.Checked);
            }
            finally
            {
                if (form != null)
                {
                    form.Dispose();
                }
                standIn.Stop();
            }
        }
    }
}
