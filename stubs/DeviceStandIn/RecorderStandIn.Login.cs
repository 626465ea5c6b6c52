// Stand-in for the S2 VRx recorder's web login: a form post of user name and password that sets a
// session cookie when they match the stand-in's own.
using System;
using System.Net;

namespace DeviceStandIn
{
    public partial class RecorderStandIn
    {
        private void Login(HttpListenerContext context)
        {
            string form = ReadBody(context);
            string username = null, password = null;
            foreach (string pair in form.Split('&'))
            {
                string[] field = pair.Split(new char[] { '=' }, 2);
                string value = field.Length > 1 ? WebUtility.UrlDecode(field[1]) : string.Empty;
                if (field[0] == "username")
                {
                    username = value;
                }
                else if (field[0] == "password")
                {
                    password = value;
                }
            }

            if (username != Options.Username || password != Options.Password)
            {
                Reply(context, 200, "Invalid username/password");
                return;
            }

            context.Response.SetCookie(new Cookie(".sessionId", Guid.NewGuid().ToString("N"), "/"));
            Reply(context, 200, "{\"success\":true}", "application/json");
        }
    }
}
