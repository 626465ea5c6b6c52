namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// A resource record of a DNS reply: the name it is about, its type and its data.
    /// </summary>
    public class RR
    {
        public string Name;

        public DnsParameterType Type;

        public Record Record;
    }
}
