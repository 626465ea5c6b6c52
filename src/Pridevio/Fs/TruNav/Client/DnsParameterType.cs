namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// The resource record types that Response reads, by their code in the message; records of
    /// other types are skipped.
    /// </summary>
    public enum DnsParameterType
    {
        A = 1,
        Ptr = 12,
        Txt = 16,
        Aaaa = 28,
        Srv = 33
    }
}
