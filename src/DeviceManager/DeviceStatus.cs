namespace DeviceManager
{
    /// <summary>
    /// Outcome of the last wizard step run on a device.
    /// </summary>
    public enum DeviceStatus
    {
        None,
        Activated,
        SuccessPasswordChange,
        ErrorPasswordChange,
        LoginSuccess,
        LoginFailed,
        IpConflict,
        IpUnreachable,
        SuccessIpChange,
        ErrorIpChange
    }
}
