using System.Configuration;
using System.Net;
using System.Net.Sockets;

namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// Joins a multicast group on the discovery interface (appSettings DiscoveryInterface) and
    /// sends to the group on that interface; replies reach the local port it is bound to.
    /// </summary>
    public class SocketMulticastUdp : SocketUdp
    {
        /// <param name="group">The multicast group, e.g. 224.0.0.251.</param>
        /// <param name="port">The group's port that probes are sent to.</param>
        /// <param name="localPort">The local port to bind; 0 takes any free port.</param>
        public SocketMulticastUdp(IPAddress group, int port, int localPort)
            : base(Open(group, localPort), new IPEndPoint(group, port))
        {
        }

        private static Socket Open(IPAddress group, int localPort)
        {
            IPAddress discoveryInterface = IPAddress.Parse(ConfigurationManager.AppSettings["DiscoveryInterface"]);
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Other mDNS listeners on this machine may share the port.
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            socket.Bind(new IPEndPoint(IPAddress.Any, localPort));
            socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(group, discoveryInterface));
            socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, discoveryInterface.GetAddressBytes());
            socket.MulticastLoopback = true;
            return socket;
        }
    }
}
