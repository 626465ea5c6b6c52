namespace DeviceManager
{
    /// <summary>
    /// The page the wizard shows.
    /// </summary>
    public enum WizardState
    {
        Start,
        DeviceSelection,
        ActivateDevice,
        DeviceCredentials,
        ChangeIpDevice,
        SetupParameters,
        DeviceAlarmHost,
        Summary,
        Complete
    }
}
