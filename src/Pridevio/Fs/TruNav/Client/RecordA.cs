using System.Net;

namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// An IPv4 address record.
    /// </summary>
    public class RecordA : Record
    {
        public IPAddress Address;
    }
}
