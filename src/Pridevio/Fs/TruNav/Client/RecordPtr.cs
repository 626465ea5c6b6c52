namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// A pointer record: the name of a service instance.
    /// </summary>
    public class RecordPtr : Record
    {
        public string DomainName;
    }
}
