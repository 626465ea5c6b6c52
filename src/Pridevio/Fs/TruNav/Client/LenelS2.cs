using System;
using System.Net;
using System.Net.NetworkInformation;

namespace Pridevio.Fs.TruNav.Client
{
    public class LenelS2 : Driver
    {
        private SocketMulticastUdp _multicastSocket = null;

        private const string MulticastDiscoveryGroup = "224.0.0.251";
        private const int MulticastDnsPort = 5353;

        public LenelS2()
            : base(EquipmentManufacturer.Lenel)
        {
            // Listening starts here, so unrelated multicast DNS traffic on the group is received
            // from construction on, not only after a probe.
            _multicastSocket = new SocketMulticastUdp(IPAddress.Parse(MulticastDiscoveryGroup), MulticastDnsPort, 0);
            _multicastSocket.ResponseReceived += ResponseReceived;
            _multicastSocket.Exception += FireException;
            _multicastSocket.Start("LenelS2 autodiscovery listener");
        }

        public override void Dispose()
        {
            // Stops the listener before the base disposes the control used for event marshaling.
            _multicastSocket.Stop();
            base.Dispose();
        }

        private byte[] GetProbeMessage()
        {
            Request request = new Request();
            // A PTR question in class IN for the service type asks each responder on the link that
            // offers the service to answer.
            Question question = new Question("_s2-vms._tcp.local", QType.PTR, QClass.IN);
            request.AddQuestion(question);

            return request.Data;
        }

        public override void SendProbeMessage()
        {
            byte[] bytes = GetProbeMessage();
            _multicastSocket.Send(bytes);
        }

        protected override void HandleResponse(IPEndPoint endPoint, byte[] bytes)
        {
            if (bytes.Length == 0)
            {
                return;
            }

            Response response = new Response(endPoint, bytes);
            if (response.Answers.Count == 0 && response.Additionals.Count == 0)
            {
                // That wasn't one of the devices sending this DNS response - its another
                // device that is sending multicast data.
                return;
            }

            HardwareInfo hardwareInfo = new HardwareInfo();
            hardwareInfo.Manufacturer = EquipmentManufacturer.Interlogix;                                       // vendor is still Interlogix but its manufactured by Lenel
            hardwareInfo.Model = GetModel(response);
            // GetModel returns "VRx" only for replies naming the service, so an empty model means
            // another multicast DNS responder sent the datagram, and no event is raised.
            if (string.IsNullOrEmpty(hardwareInfo.Model))
            {
                return;
            }

            PopulateHardwareInfo(response, ref hardwareInfo);

            FireHardwareFound(hardwareInfo);
        }

        private void PopulateHardwareInfo(Response response, ref HardwareInfo hardwareInfo)
        {
            hardwareInfo.Classification = EquipmentType.VideoRecorder;

            // These empty default credentials are what SendHttpCommand would send; only ping and
            // the web page are marked as supported.
            hardwareInfo.Capabilities.DefaultUsername = "";
            hardwareInfo.Capabilities.DefaultPassword = "";
            hardwareInfo.Capabilities.SupportsChangingIpAddress = false;
            hardwareInfo.Capabilities.SupportsCheckingDefaultCredentials = false;
            hardwareInfo.Capabilities.SupportsGettingFirmwareVersion = false;
            hardwareInfo.Capabilities.SupportsPing = true;
            hardwareInfo.Capabilities.SupportsRebooting = false;
            hardwareInfo.Capabilities.SupportsWebPage = true;

            // Order matters: the mask is derived from the IPv4 address set just before it, and an
            // AAAA answer in the loop below replaces the IPv6 value from GetIpv6Address.
            hardwareInfo.IpAddress = GetIpAddress(response);
            hardwareInfo.IpAddressV6 = GetIpv6Address(response);
            hardwareInfo.SubnetMask = GetSubnetMaskFromIp(hardwareInfo.IpAddress);

            foreach (AnswerRR answer in response.Answers)
            {
                if (answer.Type == DnsParameterType.Txt)
                {
                    // The TXT text has the listed control characters removed and is split on ':'.
                    // Index 2 holds the serial followed by the next key name, index 3 the MAC
                    // followed by its next key name, and index 5 the firmware. Fewer than six
                    // pieces makes the indexing throw; ResponseReceived then reports it through
                    // Exception and no HardwareFound is raised.
                    string[] items = (answer.Record as RecordTxt).ToString()
                        .Replace("\x000F", string.Empty).Replace("\x001D", string.Empty)
                        .Replace("\x0011", string.Empty).Replace("\x0018", string.Empty)
                        .Split(':');
                    // e.g. the piece "X123mac_address" gives serial "X123".
                    hardwareInfo.SerialNumber = items[2].Replace("mac_address", string.Empty);
                    // e.g. "001a2b3c4d5eweb_protocol" becomes "001A2B3C4D5E"; it is uppercased so
                    // PhysicalAddress.Parse accepts the hex letters.
                    hardwareInfo.MacAddress = PhysicalAddress.Parse(items[3].Replace("web_protocol", string.Empty).ToUpper());
                    hardwareInfo.FirmwareVersion = string.Format("V{0}", items[5]);
                }
                else if (answer.Type == DnsParameterType.Srv)
                {
                    RecordSrv record = answer.Record as RecordSrv;
                    // The port stays 0 when the reply has no SRV answer.
                    hardwareInfo.Port = record.Port;
                }
                else if (answer.Type == DnsParameterType.Aaaa)
                {
                    RecordAaaa record = answer.Record as RecordAaaa;
                    hardwareInfo.IpAddressV6 = record.Address;
                }
            }
        }

        private uint GetFirstOctetFromIp(IPAddress addr)
        {
            var octets = addr.GetAddressBytes();
            return octets[0];
        }

        private IPAddress GetSubnetMaskFromIp(IPAddress ipAddress)
        {
            uint firstOctect = GetFirstOctetFromIp(ipAddress);
            string mask = "255.255.255.255";
            if (firstOctect >= 0 && firstOctect <= 127)
            {
                mask = "255.0.0.0";
            }
            else if (firstOctect >= 128 && firstOctect <= 191)
            {
                mask = "255.255.0.0";
            }
            else if (firstOctect >= 192 && firstOctect <= 223)
            {
                mask = "255.255.255.0";
            }
            else
            {
                mask = "0.0.0.0";
            }
            return IPAddress.Parse(mask);
        }

        private bool IsAuthorizationProblem(HttpStatusCode httpStatusCode)
        {
            return httpStatusCode == HttpStatusCode.Unauthorized || httpStatusCode == HttpStatusCode.Forbidden;
        }

        private IPAddress GetIpAddress(Response response)
        {
            // Uses the first A record among answers, then among additionals; if neither exists, or
            // the first found is not a RecordA, the result is IPAddress.Any, never null.
            AnswerRR answerRR = FindAnswer(response, DnsParameterType.A);
            AdditionalRR additionalRR;
            if (answerRR != null)
            {
                RecordA recordA = answerRR.Record as RecordA;
                return recordA == null
                           ? IPAddress.Any
                           : recordA.Address;
            }

            additionalRR = FindAdditionalAnswer(response, DnsParameterType.A);
            if (additionalRR != null)
            {
                RecordA recordA = additionalRR.Record as RecordA;
                return recordA == null
                           ? IPAddress.Any
                           : recordA.Address;
            }

            return IPAddress.Any;
        }

        private IPAddress GetIpv6Address(Response response)
        {
            // Requires the raw type to contain "_s2-vms." with its trailing dot, stricter than
            // GetModel's "_s2-vms"; without it, or with no AAAA records, the result is null.
            string type = GetRawType(response);
            if (type == string.Empty)
            {
                return null;
            }

            if (type.Contains("_s2-vms.") == false)
            {
                return null;
            }

            IPAddress ipAddress = IPAddress.IPv6Any;

            if (response.RecordsAAAA.Length == 0)
            {
                return null;
            }

            // The IP address is usually in the recordsAAAA table but sometimes the record doesn't have an IPv6 address and then
            // falls into the weeds
            if (IPAddress.TryParse(response.RecordsAAAA.GetValue(0).ToString(), out ipAddress))
            {
                return ipAddress;
            }
            return null;
        }

        private string GetModel(Response response)
        {
            string type = GetRawType(response);
            if (type == string.Empty)
            {
                return string.Empty;
            }

            if (type.Contains("_s2-vms") == false)
            {
                return string.Empty;
            }

            return "VRx";
        }

        private string GetRawType(Response response)
        {
            // Takes the name from the first record found in this order: TXT, SRV and PTR answers,
            // then TXT and SRV additionals; e.g. a reply with only a PTR answer yields its
            // DomainName. A type found with an unexpected record class ends the search with an
            // empty string.
            AnswerRR answerRR = FindAnswer(response, DnsParameterType.Txt);
            AdditionalRR additionalRR;
            if (answerRR != null)
            {
                RecordTxt recordTxt = answerRR.Record as RecordTxt;
                return recordTxt == null
                           ? string.Empty
                           : recordTxt.RR.Name;
            }

            answerRR = FindAnswer(response, DnsParameterType.Srv);
            if (answerRR != null)
            {
                RecordSrv recordSrv = answerRR.Record as RecordSrv;
                return recordSrv == null
                           ? string.Empty
                           : recordSrv.RR.Name;
            }

            answerRR = FindAnswer(response, DnsParameterType.Ptr);
            if (answerRR != null)
            {
                RecordPtr recordPtr = answerRR.Record as RecordPtr;
                return recordPtr == null
                           ? string.Empty
                           : recordPtr.DomainName;
            }

            additionalRR = FindAdditionalAnswer(response, DnsParameterType.Txt);
            if (additionalRR != null)
            {
                RecordTxt recordTxt = additionalRR.Record as RecordTxt;
                return recordTxt == null
                           ? string.Empty
                           : recordTxt.RR.Name;
            }

            additionalRR = FindAdditionalAnswer(response, DnsParameterType.Srv);
            if (additionalRR != null)
            {
                RecordSrv recordSrv = additionalRR.Record as RecordSrv;
                return recordSrv == null
                           ? string.Empty
                           : recordSrv.RR.Name;
            }

            return string.Empty;
        }
    }
}
