using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceStandIn;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Pridevio.Fs.TruNav.Common;
using Xunit;
using static DeviceManager.Tests.Ui;

namespace DeviceManager.Tests
{
    /// <summary>
    /// Alarm host page, summary, the recorder's authentication scheme, the alarm host update and
    /// the workbook upload against the recorder stand-in, up to the Complete page's text.
    /// </summary>
    public class ApplyTests
    {
        private static int nextPort = 18700;

        private static RecorderStandIn StartRecorder(RecorderOptions options)
        {
            options.HttpPort = nextPort++;
            RecorderStandIn recorder = new RecorderStandIn(options);
            recorder.Start();
            return recorder;
        }

        private static Device RecorderDevice(RecorderStandIn standIn, string password)
        {
            return new Device { IPAddress = "127.0.0.1", HttpPort = standIn.Options.HttpPort, Username = "admin", Password = password, Model = "VRx" };
        }

        /// <summary>
        /// A camera-config workbook as SaveToExcelFile writes it, with two cameras.
        /// </summary>
        private static string Workbook(string model, string language)
        {
            // Row 0 holds the pairs Model/value and Language/value in cells 0 to 3. Row 1 has only
            // "Channel" in cell 0. Rows 2 and 3 are cameras 1 and 2, each with its channel number
            // in cell 0 and thirteen texts in cells 1 to 13.
            IWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Cameras");
            string[] first = { "Model", model, "Language", language };
            IRow row = sheet.CreateRow(0);
            for (int i = 0; i < first.Length; i++)
            {
                row.CreateCell(i).SetCellValue(first[i]);
            }

            sheet.CreateRow(1).CreateCell(0).SetCellValue("Channel");
            for (int camera = 1; camera <= 2; camera++)
            {
                // Camera 1 goes to row 2 and camera 2 to row 3, below the two header rows.
                row = sheet.CreateRow(camera + 1);
                row.CreateCell(0).SetCellValue(camera);
                string[] texts = { "Camera " + camera, "127.0.0." + (10 + camera), "80", "admin", "secret", "H.264", "1080P", "25", "4096", "H.264", "CIF", "15", "512" };
                for (int i = 0; i < texts.Length; i++)
                {
                    row.CreateCell(i + 1).SetCellValue(texts[i]);
                }
            }

            // A new GUID for each call keeps repeated or overlapping runs from writing the same
            // file.
            string path = Path.Combine(Path.GetTempPath(), "wt7-" + Guid.NewGuid().ToString("N") + ".xls");
            using (FileStream file = File.Create(path))
            {
                workbook.Write(file);
            }
            return path;
        }

        [Fact]
        public void IncludedAlarmHostNeedsAnAddressAndAPortFrom1To65535()
        {
            using (DeviceAlarmHost page = new DeviceAlarmHost())
            {
                page.LoadData();
                ComboBox nics = Find<ComboBox>(page, "comboBoxNics");
                TextBox port = Find<TextBox>(page, "textBoxPort");
                ErrorProvider errors = Field<ErrorProvider>(page, "errorProvider");
                // Ticking the box includes the alarm host, which brings the port into IsValid.
                // With the port still empty, the error provider shows the missing-port text.
                Find<CheckBox>(page, "checkBoxEnableAlarmHost").Checked = true;
                nics.SelectedItem = "127.0.0.1";

                Assert.True(page.IncludeAlarmHost);
                Assert.False(page.IsValid);
                Assert.Equal(CoordinatorText.GetText(TextId.FormAlarmHost_MissingPort), errors.GetError(port));

                // 65536 parses as a number but is one above the largest port, so the range check
                // alone rejects it.
                port.Text = "65536";
                Assert.False(page.IsValid);

                port.Text = "5001";
                // Once the port is valid, the error is cleared to an empty string, and Nics and
                // Port give back the selected address and the parsed number.
                Assert.True(page.IsValid);
                Assert.Equal(string.Empty, errors.GetError(port));
                Assert.Equal("127.0.0.1", page.Nics);
                Assert.Equal(5001, page.Port);
            }
        }

        [Fact]
        public void SummaryShowsTheRecorderTheCamerasAndTheWorkbook()
        {
            using (Form form = new Form())
            {
                SummaryPage page = new SummaryPage();
                // The page is placed on a form that is shown, and pending events are run, so its
                // controls show the property values before they are read.
                form.Controls.Add(page);
                page.Recorder = new Device { Title = "Lobby", Model = "VRx", IPAddress = "127.0.0.1", SerialNumber = "S2VRX16A0001" };
                page.CameraParameters = new List<CameraParameter> { new CameraParameter { Channel = 1, CameraName = "Door", Password = "secret" } };
                page.CameraConfigPath = "/tmp/S2VRX16A0001.xls";
                form.Show();
                Application.DoEvents();

                string[] texts = { "Lobby", "VRx", "127.0.0.1", "S2VRX16A0001", "/tmp/S2VRX16A0001.xls" };
                foreach (string text in texts)
                {
                    // Each text must be the Text of a direct child of the page, because only
                    // page.Controls is searched and not nested controls.
                    Assert.Contains(page.Controls.Cast<Control>(), control => control.Text == text);
                }

                DataGridView grid = Find<DataGridView>(page, "dataGridViewCameras");
                Assert.Equal("Door", grid.Rows.Cast<DataGridViewRow>().Single().Cells["CameraName"].Value);
                // The grid still has a Password column, but it is hidden, so the camera's password
                // is not displayed.
                Assert.False(grid.Columns["Password"].Visible);
                Assert.Equal(CoordinatorText.GetText(TextId.FormCalculator_Motion), grid.Columns["Motion"].HeaderText);
                Assert.Equal(CoordinatorText.GetText(TextId.FormCalculator_DaysToStore), grid.Columns["DaysToStore"].HeaderText);
                Assert.Equal(CoordinatorText.GetText(TextId.FormCalculator_StoragePerDay), grid.Columns["StoragePerDay"].HeaderText);

                // The shell clears the list when it closes; shown again, the grid follows.
                page.CameraParameters.Clear();
                page.Visible = false;
                page.Visible = true;
                Assert.Empty(grid.Rows.Cast<DataGridViewRow>());
            }
        }

        [Theory]
        [InlineData("Digest")]
        [InlineData("Basic")]
        public void AlarmHostReachesTheRecorderOnlyWithItsSchemeAndPassword(string scheme)
        {
            RecorderStandIn standIn = StartRecorder(new RecorderOptions { AuthScheme = scheme });
            try
            {
                // The coordinator is built before UsesPasswordEncryption is reached through
                // Builder.CoordinatorDeviceManager.
                Builder.Build(false);
                bool digest = Builder.CoordinatorDeviceManager.UsesPasswordEncryption(RecorderDevice(standIn, "admin"));
                Assert.Equal(scheme == "Digest", digest);

                int port = standIn.Options.HttpPort;
                // Each of these calls is refused for one reason alone: first the right scheme with
                // a wrong password, then the right password with the other scheme. Neither call
                // stores an alarm host.
                Assert.False(IsApi.AlarmHostUpdate("127.0.0.1", port, "admin", "wrong", "127.0.0.1", 5001, digest));
                Assert.False(IsApi.AlarmHostUpdate("127.0.0.1", port, "admin", "admin", "127.0.0.1", 5001, !digest));
                Assert.Null(standIn.AlarmHost);

                Assert.True(IsApi.AlarmHostUpdate("127.0.0.1", port, "admin", "admin", "127.0.0.1", 5001, digest));
                Assert.Equal("127.0.0.1", standIn.AlarmHost);
                Assert.Equal(5001, standIn.AlarmPort);
            }
            finally
            {
                standIn.Stop();
            }
        }

        /// <summary>
        /// The upload's answer as HandleSummary takes it: true or false through the shell's
        /// SetStatusMessageForUploadExcelFile to the Complete page; null with or without "Reboot".
        /// </summary>
        [Theory]
        [InlineData("VRx", "en", false, 0, "admin", true, "", TextId.FormDeviceManager_CompleteMessage)]
        [InlineData("VRx", "en", true, 1, "admin", null, "Reboot", null)]
        [InlineData("NVR", "en", false, 0, "admin", false, "ERR_INVALID_DEVICE", TextId.DeviceManager_MessageInvalidDeviceType)]
        [InlineData("VRx", "fr", false, 0, "admin", false, "ERR_INVALID_LANGUAGE", TextId.DeviceManager_MessageInvalidLanguageCode)]
        [InlineData("VRx", "en", false, 0, "wrong", false, "Unauthorized", TextId.DeviceManager_MessageIPCameraConfigUploadFailed)]
        [InlineData("VRx", "en", false, 30, "admin", null, "", null)]
        public void UploadAnswerBecomesTheCompletePageText(string model, string language, bool restart, int applySeconds,
            string password, bool? result, string errorText, TextId? status)
        {
            RecorderStandIn standIn = StartRecorder(new RecorderOptions { AuthScheme = "Digest", RestartToApply = restart, ApplySeconds = applySeconds });
            string path = Workbook(model, language);
            // This test reads Builder.FormMain afterwards, so the shell is built together with the
            // coordinator.
            Builder.Build(true);
            FormWizardShell form = Builder.FormMain;
            try
            {
                bool? uploaded = Builder.CoordinatorDeviceManager.DeviceUploadIpCameraInfo(RecorderDevice(standIn, password), path, true);

                Assert.Equal(result, uploaded);
                Assert.Equal(errorText, Builder.CoordinatorDeviceManager.GetErrorMessage());
                // Cameras count as applied when the upload succeeded or the recorder asked to
                // reboot. In the first two rows both workbook cameras reach AppliedCameras. In
                // every other row none does: for example, the "fr" workbook is refused with none
                // applied.
                bool applied = result == true || errorText == "Reboot";
                Assert.Equal(applied ? 2 : 0, standIn.AppliedCameras == null ? 0 : standIn.AppliedCameras.Count);
                // A null answer has no status text. That is why the Complete page is checked only
                // for true or false, the rows in which status is given.
                if (uploaded.HasValue)
                {
                    form.SetStatusMessageForUploadExcelFile(uploaded.Value, "127.0.0.1");
                    Assert.Equal(string.Format(CoordinatorText.GetText(status.Value), "127.0.0.1"), Field<Complete>(form, "completeScreen").labelStatus.Text);
                }
            }
            finally
            {
                form.Dispose();
                standIn.Stop();
                File.Delete(path);
            }
        }
    }
}
