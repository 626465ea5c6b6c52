// Stand-in for the S2 VRx recorder's multicast DNS side: it joins 224.0.0.251:5353 on its
// interface and answers the PTR question for _s2-vms._tcp.local with PTR, SRV, TXT and A records.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DeviceStandIn
{
    public partial class RecorderStandIn
    {
        private const string ServiceName = "_s2-vms._tcp.local";

        private Socket mdnsSocket;

        /// <summary>
        /// The TXT strings, each as long as the recorder's own (15, 29, 24, 17, then the first of
        /// those lengths that holds the firmware): the program drops those length bytes, splits on
        /// ':' and reads the serial, MAC and firmware from fields 2, 3 and 5. Keys are padded or
        /// cut to reach the lengths.
        /// </summary>
        private string[] TxtStrings()
        {
            int firmwareLength = Array.Find(new int[] { 15, 17, 24, 29 }, length => length >= Options.Firmware.Length + 2);
            return new string[]
            {
                Pad("txtvers", 13) + ":1",
                Pad("serial_number", 28 - Options.Serial.Length) + ":" + Options.Serial,
                "mac_address:" + MacDigits(),
                "web_protocol:http",
                Pad("firmware_version", firmwareLength - 1 - Options.Firmware.Length) + ":" + Options.Firmware,
            };
        }

        private string MacDigits()
        {
            return Options.Mac.Replace("-", string.Empty).Replace(":", string.Empty);
        }

        private static string Pad(string key, int length)
        {
            return length < key.Length ? key.Substring(0, length) : key.PadRight(length, '_');
        }

        partial void StartMdns()
        {
            if (Options.Serial.Length > 27 || Options.Firmware.Length > 27 || MacDigits().Length != 12
                || (Options.Serial + Options.Firmware).Contains(":"))
            {
                throw new ArgumentException(string.Format(
                    "The recorder's TXT record can't hold serial '{0}' or firmware '{1}' (at most 27 characters each, no ':') or MAC '{2}' (6 bytes).",
                    Options.Serial, Options.Firmware, Options.Mac));
            }

            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            socket.Bind(new IPEndPoint(IPAddress.Any, 5353));
            socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(IPAddress.Parse("224.0.0.251"), Options.Address));
            mdnsSocket = socket;
            LoopbackUdp.Serve(socket, "Recorder stand-in mDNS", (buffer, count) => AsksForService(buffer, count) ? Answer() : null);
        }

        partial void StopMdns()
        {
            mdnsSocket.Close();
        }

        /// <summary>
        /// True for a query (not a reply) whose first question is the PTR question for the
        /// recorder's service.
        /// </summary>
        private static bool AsksForService(byte[] message, int count)
        {
            if (count < 12 || (message[2] & 0x80) != 0 || message[5] == 0)
            {
                return false;
            }

            List<string> labels = new List<string>();
            int offset = 12;
            while (offset < count && message[offset] != 0 && message[offset] < 64)
            {
                labels.Add(Encoding.ASCII.GetString(message, offset + 1, Math.Min(message[offset], count - offset - 1)));
                offset += message[offset] + 1;
            }
            return offset + 4 < count && string.Join(".", labels) == ServiceName && message[offset + 2] == 12;
        }

        /// <summary>
        /// The reply, sent to the asker: PTR, SRV, TXT and A answers about the recorder as it is
        /// now (its address may have moved).
        /// </summary>
        private byte[] Answer()
        {
            string instance = "VRx-" + Options.Serial + "." + ServiceName;
            string host = "VRx-" + Options.Serial + ".local";
            List<byte> message = new List<byte> { 0, 0, 0x84, 0, 0, 0, 0, 4, 0, 0, 0, 0 };

            AddRecord(message, ServiceName, 12, Name(instance));

            List<byte> srv = new List<byte> { 0, 0, 0, 0, (byte)(Options.HttpPort >> 8), (byte)Options.HttpPort };
            srv.AddRange(Name(host));
            AddRecord(message, instance, 33, srv.ToArray());

            List<byte> txt = new List<byte>();
            foreach (string item in TxtStrings())
            {
                txt.Add((byte)item.Length);
                txt.AddRange(Encoding.ASCII.GetBytes(item));
            }
            AddRecord(message, instance, 16, txt.ToArray());

            AddRecord(message, host, 1, Options.Address.GetAddressBytes());
            return message.ToArray();
        }

        private static void AddRecord(List<byte> message, string name, int type, byte[] data)
        {
            message.AddRange(Name(name));
            message.AddRange(new byte[] { 0, (byte)type, 0, 1, 0, 0, 0, 120, (byte)(data.Length >> 8), (byte)data.Length });
            message.AddRange(data);
        }

        private static byte[] Name(string name)
        {
            List<byte> bytes = new List<byte>();
            foreach (string label in name.Split('.'))
            {
                bytes.Add((byte)label.Length);
                bytes.AddRange(Encoding.ASCII.GetBytes(label));
            }
            bytes.Add(0);
            return bytes.ToArray();
        }
    }
}
