namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// A resource record from the additional section of a DNS reply.
    /// </summary>
    public class AdditionalRR : RR
    {
    }
}
