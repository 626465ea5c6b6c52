using System.Collections.Generic;

namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// One question of a DNS query: a name with its type and class.
    /// </summary>
    public class Question
    {
        private readonly string _name;
        private readonly QType _type;
        private readonly QClass _class;

        public Question(string name, QType type, QClass qClass)
        {
            _name = name;
            _type = type;
            _class = qClass;
        }

        /// <summary>
        /// Appends the question in wire form: the name as length-prefixed labels, then type and
        /// class.
        /// </summary>
        internal void WriteTo(List<byte> data)
        {
            foreach (string label in _name.Split('.'))
            {
                data.Add((byte)label.Length);
                data.AddRange(System.Text.Encoding.ASCII.GetBytes(label));
            }
            data.Add(0);
            data.Add(0);
            data.Add((byte)_type);
            data.Add(0);
            data.Add((byte)_class);
        }
    }
}
