// Stand-in for the S2 VRx recorder's network settings: it reports its address, subnet mask and
// gateway, and moves to a new loopback address when it is sent one.
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Web.Script.Serialization;

namespace DeviceStandIn
{
    public partial class RecorderStandIn
    {
        private string subnetMask = "255.0.0.0";

        private string gateway = string.Empty;

        /// <summary>
        /// GET nbws/networksettings/getIpInfo: the settings as {"IPInfo":{...}}.
        /// </summary>
        private void GetIpInfo(HttpListenerContext context)
        {
            Reply(context, 200, new JavaScriptSerializer().Serialize(new { IPInfo = new { IPAddress = Options.Address.ToString(), SubnetMask = subnetMask, Gateway = gateway } }), "application/json");
        }

        /// <summary>
        /// POST nbws/networksettings/setIpInfo: takes the IPInfo it is sent and answers at its
        /// address from then on. Only loopback addresses (127.x.y.z) are taken.
        /// </summary>
        private void SetIpInfo(HttpListenerContext context)
        {
            Dictionary<string, object> info = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(ReadBody(context));
            Dictionary<string, object> ipInfo = (Dictionary<string, object>)info["IPInfo"];
            IPAddress address;
            if (!IPAddress.TryParse((string)ipInfo["IPAddress"], out address) || address.AddressFamily != AddressFamily.InterNetwork || address.GetAddressBytes()[0] != 127)
            {
                Reply(context, 400, "Only loopback addresses can be set");
                return;
            }

            subnetMask = (string)ipInfo["SubnetMask"];
            gateway = (string)ipInfo["Gateway"];
            HttpListener old = address.Equals(Options.Address) ? null : MoveTo(address);
            Reply(context, 200, "{\"success\":true}", "application/json");
            if (old != null)
                old.Close();
        }
    }
}
