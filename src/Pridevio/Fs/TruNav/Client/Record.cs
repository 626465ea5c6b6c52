namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// The data of a resource record; RR is the record that holds it.
    /// </summary>
    public abstract class Record
    {
        public RR RR;
    }
}
