using System.Collections.Generic;
using System.Text;

namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// A text record: a run of strings, each behind its length byte.
    /// </summary>
    public class RecordTxt : Record
    {
        private readonly string _text;

        /// <summary>
        /// The strings as key and value, split at the first '='; a string with no '=' is a key
        /// with an empty value.
        /// </summary>
        public Dictionary<string, string> Strings = new Dictionary<string, string>();

        public RecordTxt(byte[] data, int offset, int length)
        {
            StringBuilder text = new StringBuilder();
            int end = offset + length;
            while (offset < end)
            {
                int count = data[offset];
                string item = Encoding.UTF8.GetString(data, offset + 1, count);
                text.Append((char)count).Append(item);
                string[] pair = item.Split(new char[] { '=' }, 2);
                Strings[pair[0]] = pair.Length > 1 ? pair[1] : string.Empty;
                offset += count + 1;
            }
            _text = text.ToString();
        }

        /// <summary>
        /// The record's data as text: each string behind its length byte, as a character.
        /// </summary>
        public override string ToString()
        {
            return _text;
        }
    }
}
