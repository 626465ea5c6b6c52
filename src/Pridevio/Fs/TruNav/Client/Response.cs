using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// A DNS reply parsed from a datagram. Records of the types in DnsParameterType are kept;
    /// others, and the authority section, are skipped.
    /// </summary>
    public class Response
    {
        public List<AnswerRR> Answers = new List<AnswerRR>();

        public List<AdditionalRR> Additionals = new List<AdditionalRR>();

        /// <summary>
        /// The AAAA records of the answer and additional sections.
        /// </summary>
        public RecordAaaa[] RecordsAAAA;

        private readonly byte[] _data;
        private int _position;

        /// <summary>
        /// A malformed message throws, e.g. IndexOutOfRangeException when it is cut short.
        /// </summary>
        public Response(IPEndPoint endPoint, byte[] data)
        {
            _data = data;
            int questions = ReadUInt16(4);
            int answers = ReadUInt16(6);
            int authorities = ReadUInt16(8);
            int additionals = ReadUInt16(10);
            _position = 12;
            for (int i = 0; i < questions; i++)
            {
                ReadName();
                _position += 4;
            }

            for (int i = 0; i < answers; i++)
            {
                AnswerRR rr = new AnswerRR();
                if (ReadRecord(rr))
                {
                    Answers.Add(rr);
                }
            }
            for (int i = 0; i < authorities; i++)
            {
                ReadRecord(new RR());
            }
            for (int i = 0; i < additionals; i++)
            {
                AdditionalRR rr = new AdditionalRR();
                if (ReadRecord(rr))
                {
                    Additionals.Add(rr);
                }
            }
            RecordsAAAA = Answers.Cast<RR>().Concat(Additionals).Select(rr => rr.Record).OfType<RecordAaaa>().ToArray();
        }

        /// <summary>
        /// Reads one resource record into rr; false when its type is not one that is kept.
        /// </summary>
        private bool ReadRecord(RR rr)
        {
            rr.Name = ReadName();
            int type = ReadUInt16(_position);
            int length = ReadUInt16(_position + 8);
            int start = _position + 10;
            _position = start + length;
            if (!Enum.IsDefined(typeof(DnsParameterType), type))
            {
                return false;
            }

            rr.Type = (DnsParameterType)type;
            switch (rr.Type)
            {
                case DnsParameterType.A:
                case DnsParameterType.Aaaa:
                    byte[] address = new byte[length];
                    Array.Copy(_data, start, address, 0, length);
                    rr.Record = rr.Type == DnsParameterType.A
                        ? (Record)new RecordA { Address = new IPAddress(address) }
                        : new RecordAaaa { Address = new IPAddress(address) };
                    break;
                case DnsParameterType.Ptr:
                    rr.Record = new RecordPtr { DomainName = ReadName(start) };
                    break;
                case DnsParameterType.Srv:
                    rr.Record = new RecordSrv { Port = ReadUInt16(start + 4) };
                    break;
                case DnsParameterType.Txt:
                    rr.Record = new RecordTxt(_data, start, length);
                    break;
            }
            rr.Record.RR = rr;
            return true;
        }

        private int ReadUInt16(int offset)
        {
            return (_data[offset] << 8) | _data[offset + 1];
        }

        /// <summary>
        /// Reads the name at the current position and moves past it.
        /// </summary>
        private string ReadName()
        {
            int end;
            string name = ReadName(_position, out end);
            _position = end;
            return name;
        }

        private string ReadName(int offset)
        {
            int end;
            return ReadName(offset, out end);
        }

        /// <summary>
        /// Reads labels joined by '.', following compression pointers (two bytes starting with
        /// binary 11 that give an earlier offset); end is where the name ends where it started.
        /// </summary>
        private string ReadName(int offset, out int end)
        {
            StringBuilder name = new StringBuilder();
            end = -1;
            while (_data[offset] != 0)
            {
                if ((_data[offset] & 0xC0) == 0xC0)
                {
                    int target = ReadUInt16(offset) & 0x3FFF;
                    if (end < 0)
                    {
                        end = offset + 2;
                    }
                    // Only a pointer back keeps a bad message from looping for ever.
                    if (target >= offset)
                    {
                        throw new FormatException("DNS name pointer does not point back.");
                    }
                    offset = target;
                    continue;
                }

                if (name.Length > 0)
                {
                    name.Append('.');
                }
                name.Append(Encoding.UTF8.GetString(_data, offset + 1, _data[offset]));
                offset += _data[offset] + 1;
            }

            if (end < 0)
            {
                end = offset + 1;
            }
            return name.ToString();
        }
    }
}
