namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// A resource record from the answer section of a DNS reply.
    /// </summary>
    public class AnswerRR : RR
    {
    }
}
