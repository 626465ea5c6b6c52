using System.Net;

namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// An IPv6 address record; its text is the address's.
    /// </summary>
    public class RecordAaaa : Record
    {
        public IPAddress Address;

        public override string ToString()
        {
            return Address.ToString();
        }
    }
}
