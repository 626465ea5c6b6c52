namespace DeviceManager
{
    /// <summary>
    /// Which wizard runs; None is the device wizard, BuildBlankSystem plans a system with no
    /// recorder on the network.
    /// </summary>
    public enum WizardOption
    {
        None,
        BuildBlankSystem
    }
}
