/*
 * Checks that the normal start-up path opens the wizard shell on its device selection page, with
 * the expected title, button texts and status message.
 */
using System.Windows.Forms;
using DeviceManager;
using Pridevio.Fs.TruNav.Common;
using Xunit;
using static DeviceManager.Tests.Ui;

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
                // Lets queued window messages run before the texts are read.
                Application.DoEvents();

                Assert.Equal("Getting Started", form.Text);
                Assert.Equal(CoordinatorText.GetText(TextId.FormFirmwareDowload_ButtonNext), Find<Control>(form, "buttonNext").Text);
                Assert.False(Find<Control>(form, "buttonPrevious").Visible);
                Assert.Equal(CoordinatorText.GetText(TextId.FormDeviceManager_WizardDeviceSelectionMessage), Find<Control>(form, "labelStatusMessage").Text);
                Assert.IsType<SystemBuilder>(Find<Control>(form, "baseLayout").Controls[1]);
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}
