// Stand-in for the S2 VRx recorder's password change and time-zone list: the JSON password change
// checks the old password against the stand-in's own, and the list is this machine's time zones.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace DeviceStandIn
{
    public partial class RecorderStandIn
    {
        /// <summary>
        /// {personId, oldPassword, newPassword} with both passwords URL-encoded. Person 1 is the
        /// stand-in's one user; a wrong old password is refused with 403.
        /// </summary>
        private void ChangePassword(HttpListenerContext context)
        {
            Dictionary<string, object> change = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(ReadBody(context));
            string oldPassword = WebUtility.UrlDecode(Convert.ToString(change["oldPassword"]));
            if (Convert.ToInt32(change["personId"]) != 1 || oldPassword != Options.Password)
            {
                Reply(context, 403, "Wrong password");
                return;
            }

            Options.Password = WebUtility.UrlDecode(Convert.ToString(change["newPassword"]));
            Reply(context, 200, "{\"success\":true}", "application/json");
        }

        /// <summary>
        /// [{"name": ["Europe/Berlin"], "offset": 60}, ...], offsets in minutes. Split at ',' and
        /// ':', a name's part reads ' ["Europe/Berlin"]', from which the program's reader drops
        /// three characters in front and two behind.
        /// </summary>
        private void TimeZones(HttpListenerContext context)
        {
            List<string> zones = new List<string>();
            foreach (TimeZoneInfo zone in TimeZoneInfo.GetSystemTimeZones())
            {
                zones.Add(string.Format("{{\"name\": [\"{0}\"], \"offset\": {1}}}", zone.Id, (int)zone.BaseUtcOffset.TotalMinutes));
            }
            Reply(context, 200, "[" + string.Join(", ", zones) + "]", "application/json");
        }
    }
}
