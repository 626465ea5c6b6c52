using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// A UDP socket that sends discovery probes to one endpoint and raises every datagram it
    /// receives from a background thread.
    /// </summary>
    public abstract class SocketUdp
    {
        private readonly Socket _socket;
        private readonly IPEndPoint _sendTo;
        private volatile bool _stopping;

        protected SocketUdp(Socket socket, IPEndPoint sendTo)
        {
            _socket = socket;
            _sendTo = sendTo;
        }

        /// <summary>
        /// Raised on the receive thread for each datagram, with its sender.
        /// </summary>
        public event Action<IPEndPoint, byte[]> ResponseReceived;

        /// <summary>
        /// Raised on the receive thread when receiving fails; the thread then ends.
        /// </summary>
        public event Action<Exception> Exception;

        public void Start(string name)
        {
            Thread thread = new Thread(Receive);
            thread.Name = name;
            thread.IsBackground = true;
            thread.Start();
        }

        public void Send(byte[] bytes)
        {
            _socket.SendTo(bytes, _sendTo);
        }

        /// <summary>
        /// Closes the socket, which ends the receive thread without raising Exception.
        /// </summary>
        public void Stop()
        {
            _stopping = true;
            _socket.Close();
        }

        private void Receive()
        {
            byte[] buffer = new byte[65536];
            while (true)
            {
                EndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                int count;
                // An abort, as when the application domain unloads, ends the thread unreported.
                try
                {
                    count = _socket.ReceiveFrom(buffer, ref sender);
                }
                catch (Exception ex) when (!(ex is ThreadAbortException))
                {
                    if (!_stopping && Exception != null)
                    {
                        Exception(ex);
                    }
                    return;
                }

                byte[] datagram = new byte[count];
                Buffer.BlockCopy(buffer, 0, datagram, 0, count);
                if (ResponseReceived != null)
                {
                    ResponseReceived((IPEndPoint)sender, datagram);
                }
            }
        }
    }
}
