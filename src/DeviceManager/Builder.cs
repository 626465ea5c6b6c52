namespace DeviceManager
{
    /// <summary>
    /// Creates the program's long-lived parts and joins them together.
    /// </summary>
    public static class Builder
    {
        public static CoordinatorDeviceManager CoordinatorDeviceManager { get; private set; }

        public static FormWizardShell FormMain { get; private set; }

        /// <summary>
        /// Creates the device coordinator and, when createMainForm is true, the wizard shell that
        /// is the main window. The shell reads the coordinator as it is built, so it comes second.
        /// </summary>
        public static void Build(bool createMainForm)
        {
            CoordinatorDeviceManager = new CoordinatorDeviceManager();

            if (createMainForm)
            {
                FormMain = new FormWizardShell();
            }
        }

        /// <summary>
        /// Joins what Build made: devices the coordinator finds reach the wizard.
        /// </summary>
        public static void Bind()
        {
            CoordinatorDeviceManager.DeviceFound += FormMain.FireRecorderAdded;
        }
    }
}
