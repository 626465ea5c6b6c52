// Part of the device stand-ins: the UDP receive loop that the panel's discovery and the
// recorder's multicast DNS share.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeviceStandIn
{
    internal static class LoopbackUdp
    {
        /// <summary>
        /// On a background thread, until the socket is closed: each datagram from this machine
        /// gets what answer returns for it, sent to the endpoint it came from; null sends nothing.
        /// </summary>
        public static void Serve(Socket socket, string threadName, Func<byte[], int, byte[]> answer)
        {
            Thread thread = new Thread(() =>
            {
                byte[] buffer = new byte[9000];
                while (true)
                {
                    EndPoint asker = new IPEndPoint(IPAddress.Any, 0);
                    int count;
                    try
                    {
                        count = socket.ReceiveFrom(buffer, ref asker);
                    }
                    catch (Exception)
                    {
                        return;
                    }

                    byte[] reply = IPAddress.IsLoopback(((IPEndPoint)asker).Address) ? answer(buffer, count) : null;
                    if (reply != null)
                    {
                        socket.SendTo(reply, asker);
                    }
                }
            });
            thread.IsBackground = true;
            thread.Name = threadName;
            thread.Start();
        }
    }
}
