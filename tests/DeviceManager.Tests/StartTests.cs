using System.Windows.Forms;
using DeviceManager;
using Pridevio.Fs.TruNav.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DeviceManager.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheWizardOnTheDeviceSelectionPage()
        {
            Builder.Build(true);
            Builder.Bind();
            FormWizardShell form = Builder.FormMain;
            try
            {
                form.Show();
                Application.DoEvents();

                Assert.Equal("Getting Started", form.Text);
                Assert.Equal(CoordinatorText.GetText(TextId.FormFirmwareDowload_ButtonNext), form.Controls.Find("buttonNext", true)[0].Text);
                Assert.False(form.Controls.Find("buttonPrevious", true)[0].Visible);
                Assert.Equal(CoordinatorText.GetText(TextId.FormDeviceManager_WizardDeviceSelectionMessage), form.Controls.Find("labelStatusMessage", true)[0].Text);
                Assert.IsType<SystemBuilder>(form.Controls.Find("baseLayout", true)[0].Controls[1]);
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}
