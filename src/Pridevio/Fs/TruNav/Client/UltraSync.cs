/*
 * Discovers intrusion panels by UDP broadcast. The constructor starts a broadcast socket on port
 * 30303, and SendProbeMessage broadcasts a fixed ASCII query. Each reply reaches HandleResponse
 * through this class's own socket handler rather than the base ResponseReceived. HandleResponse
 * parses the reply into a HardwareInfo raised through HardwareFound.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;

namespace Pridevio.Fs.TruNav.Client
{
    public class UltraSync : Driver
    {
        private const int BroadcastToPort = 30303;
        private const string ProbeMessage = "Discovery: Who is out there?";

        private SocketBroadcastUdp _broadcastSocket = null;

        public UltraSync()
            : base(EquipmentManufacturer.UltraSync)
        {
            _broadcastSocket = new SocketBroadcastUdp(BroadcastToPort);
            _broadcastSocket.ResponseReceived += BroadcastSocket_ResponseReceived;
            _broadcastSocket.Exception += BroadcastSocket_Exception;
            _broadcastSocket.Start("UltraSync discovery");
        }

        private void BroadcastSocket_Exception(Exception ex)
        {
        }

        private void BroadcastSocket_ResponseReceived(IPEndPoint endPoint, byte[] bytes)
        {
            try
            {
                HandleResponse(endPoint, bytes);
            }
            catch
            {
            }
        }

        public override void SendProbeMessage()
        {
            byte[] bytes = Encoding.ASCII.GetBytes(ProbeMessage);
            _broadcastSocket.Send(bytes);
        }

        protected override void HandleResponse(IPEndPoint endPoint, byte[] response)
        {
            if (response.Length == 0)
            {
                return;
            }

            string[] lines = Encoding.ASCII.GetString(response).Split('\n');
            HardwareInfo hardwareInfo = new HardwareInfo();

            hardwareInfo.Classification = EquipmentType.Intrusion;
            hardwareInfo.Manufacturer = EquipmentManufacturer.UltraSync;
            hardwareInfo.MacAddress = PhysicalAddress.Parse(lines[1].Trim().Replace("\r", string.Empty).ToUpper());
            string[] serialNumberAndModelLines = lines[2].Trim().Replace("\r", string.Empty).Split('/');
            hardwareInfo.SerialNumber = serialNumberAndModelLines[0].Replace("ID:", string.Empty).Trim();
            hardwareInfo.Model = string.Format("{0} {1}", "UltraSync",
                                               serialNumberAndModelLines[1].Replace("Model:", string.Empty).Trim()).Trim();
            // The address comes from the sender endpoint; the reply carries no port, mask or
            // gateway, so the port is fixed at 80 and mask and gateway are set to IPAddress.Any.
            hardwareInfo.IpAddress = endPoint.Address;
            hardwareInfo.Port = 80;
            hardwareInfo.SubnetMask = IPAddress.Any;
            hardwareInfo.Gateway = IPAddress.Any;

            FireHardwareFound(hardwareInfo);
        }

        public override void Dispose()
        {
            // Stops the socket before the base disposes the marshaling control.
            _broadcastSocket.Stop();
            base.Dispose();
        }
    }
}
