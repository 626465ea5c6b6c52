namespace DeviceManager
{
    /// <summary>
    /// Kind of recorder in the recorders data file.
    /// </summary>
    public enum RecorderType
    {
        None,
        NVR,
        Hybrid
    }
}
