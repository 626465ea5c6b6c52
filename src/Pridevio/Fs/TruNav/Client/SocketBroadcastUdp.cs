using System.Configuration;
using System.Net;
using System.Net.Sockets;

namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// Sends to the discovery broadcast address (appSettings DiscoveryBroadcastAddress) from the
    /// discovery interface; replies come back to the port it was given by the system.
    /// </summary>
    public class SocketBroadcastUdp : SocketUdp
    {
        /// <param name="port">The port that probes are broadcast to.</param>
        public SocketBroadcastUdp(int port)
            : base(Open(), new IPEndPoint(IPAddress.Parse(ConfigurationManager.AppSettings["DiscoveryBroadcastAddress"]), port))
        {
        }

        private static Socket Open()
        {
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.EnableBroadcast = true;
            socket.Bind(new IPEndPoint(IPAddress.Parse(ConfigurationManager.AppSettings["DiscoveryInterface"]), 0));
            return socket;
        }
    }
}
