namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// DNS question classes, by their code in the message.
    /// </summary>
    public enum QClass
    {
        IN = 1
    }
}
