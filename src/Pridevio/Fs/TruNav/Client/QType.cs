namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// DNS question types, by their code in the message.
    /// </summary>
    public enum QType
    {
        PTR = 12
    }
}
