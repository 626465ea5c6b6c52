using System;
using System.Collections.Generic;
using System.Net;

namespace Pridevio.Fs.TruNav.Client
{
    // TEMPORARY skeleton stubs: replaced by the discovery work (one file per type).
    public class SocketMulticastUdp
    {
        public SocketMulticastUdp(IPAddress group, int port, int x) { }
        public event Action<IPEndPoint, byte[]> ResponseReceived;
        public event Action<Exception> Exception;
        public void Start(string name) { }
        public void Send(byte[] bytes) { }
        public void Stop() { }
    }
    public class SocketBroadcastUdp
    {
        public SocketBroadcastUdp(int port) { }
        public event Action<IPEndPoint, byte[]> ResponseReceived;
        public event Action<Exception> Exception;
        public void Start(string name) { }
        public void Send(byte[] bytes) { }
        public void Stop() { }
    }
    public enum QType { PTR = 12 }
    public enum QClass { IN = 1 }
    public enum DnsParameterType { A, Aaaa, Ptr, Srv, Txt }
    public class Question { public Question(string name, QType t, QClass c) { } }
    public class Request { public void AddQuestion(Question q) { } public byte[] Data { get { return new byte[0]; } } }
    public class RR { public string Name; }
    public class Record { public RR RR; }
    public class RecordA : Record { public IPAddress Address; }
    public class RecordAaaa : Record { public IPAddress Address; }
    public class RecordPtr : Record { public string DomainName; }
    public class RecordSrv : Record { public int Port; }
    public class RecordTxt : Record { public Dictionary<string, string> Strings = new Dictionary<string, string>(); }
    public class AnswerRR : RR { public DnsParameterType Type; public Record Record; }
    public class AdditionalRR : RR { public DnsParameterType Type; public Record Record; }
    public class Response
    {
        public Response(IPEndPoint ep, byte[] data) { }
        public List<AnswerRR> Answers = new List<AnswerRR>();
        public List<AdditionalRR> Additionals = new List<AdditionalRR>();
        public RecordAaaa[] RecordsAAAA = new RecordAaaa[0];
    }
}
