// Stand-in for an UltraSync intrusion panel's discovery: it answers the broadcast probe
// "Discovery: Who is out there?" on UDP 30303 with its name, its MAC and "ID:serial/Model:name".
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DeviceStandIn
{
    public class PanelStandIn
    {
        private const string Probe = "Discovery: Who is out there?";

        private Socket socket;

        public string Name = "UltraSync Panel";

        public string Mac = "00-11-22-33-44-66";

        public string Serial = "US0001";

        public string Model = "ZeroWire";

        public void Start()
        {
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Other panels on this machine may listen on the same port.
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            socket.Bind(new IPEndPoint(IPAddress.Any, 30303));
            LoopbackUdp.Serve(socket, "Panel stand-in", (buffer, count) => Encoding.ASCII.GetString(buffer, 0, count) != Probe ? null
                : Encoding.ASCII.GetBytes(string.Format("{0}\r\n{1}\r\nID:{2}/Model:{3}\r\n", Name, Mac, Serial, Model)));
        }

        public void Stop()
        {
            socket.Close();
        }
    }
}
