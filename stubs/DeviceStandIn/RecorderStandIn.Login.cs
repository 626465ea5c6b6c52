// Stand-in for the S2 VRx recorder's web login: a form post of user name and password that sets a
// session cookie when they match the stand-in's own.
using System;
using System.Collections.Generic;
using System.Net;

namespace DeviceStandIn
{
    public partial class RecorderStandIn
    {
        private void Login(HttpListenerContext context)
        {
            Dictionary<string, string> form = ReadForm(context);
            string username, password;
            form.TryGetValue("username", out username);
            form.TryGetValue("password", out password);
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
