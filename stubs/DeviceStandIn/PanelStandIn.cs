// Stand-in for an UltraSync intrusion panel's discovery: it answers the broadcast probe
// "Discovery: Who is out there?" on UDP 30303 with its name, its MAC and "ID:serial/Model:name".
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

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
            Socket started = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Other panels on this machine may listen on the same port.
            started.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            started.Bind(new IPEndPoint(IPAddress.Any, 30303));
            socket = started;
            Thread thread = new Thread(() => Serve(started));
            thread.IsBackground = true;
            thread.Name = "Panel stand-in";
            thread.Start();
        }

        public void Stop()
        {
            socket.Close();
        }

        private void Serve(Socket server)
        {
            byte[] buffer = new byte[2048];
            while (true)
            {
                EndPoint asker = new IPEndPoint(IPAddress.Any, 0);
                int count;
                try
                {
                    count = server.ReceiveFrom(buffer, ref asker);
                }
                catch (Exception)
                {
                    return;
                }

                // Only askers on this machine are answered, at the endpoint they asked from.
                if (IPAddress.IsLoopback(((IPEndPoint)asker).Address) && Encoding.ASCII.GetString(buffer, 0, count) == Probe)
                {
                    string answer = string.Format("{0}\r\n{1}\r\nID:{2}/Model:{3}\r\n", Name, Mac, Serial, Model);
                    server.SendTo(Encoding.ASCII.GetBytes(answer), asker);
                }
            }
        }
    }
}
