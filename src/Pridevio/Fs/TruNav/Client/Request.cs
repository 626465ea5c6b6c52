using System.Collections.Generic;

namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// A DNS query message made of the questions added to it.
    /// </summary>
    public class Request
    {
        private readonly List<Question> _questions = new List<Question>();

        public void AddQuestion(Question question)
        {
            _questions.Add(question);
        }

        /// <summary>
        /// The message: a header with id 0, no flags and the question count, then the questions.
        /// </summary>
        public byte[] Data
        {
            get
            {
                List<byte> data = new List<byte> { 0, 0, 0, 0, 0, (byte)_questions.Count, 0, 0, 0, 0, 0, 0 };
                foreach (Question question in _questions)
                {
                    question.WriteTo(data);
                }
                return data.ToArray();
            }
        }
    }
}
