namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// A service record; only the port is read.
    /// </summary>
    public class RecordSrv : Record
    {
        public int Port;
    }
}
