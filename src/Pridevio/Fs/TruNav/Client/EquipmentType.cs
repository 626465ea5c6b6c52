namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// Classification of a piece of hardware; HardwareInfo's Is* properties read it.
    /// </summary>
    public enum EquipmentType
    {
        Unknown,
        VideoCamera,
        VideoCameraPanoramic,
        VideoEncoder,
        VideoRecorder,
        VideoDecoder,
        NetworkSwitch,
        AccessControl,
        Intrusion
    }
}
