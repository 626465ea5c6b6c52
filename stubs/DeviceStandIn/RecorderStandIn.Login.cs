// Stand-in for the S2 VRx recorder's web login: a form post of user name and password that sets a
// session cookie when they match the stand-in's own. The settings calls need that cookie.
using System;
using System.Collections.Generic;
using System.Net;

namespace DeviceStandIn
{
    public partial class RecorderStandIn
    {
        private readonly HashSet<string> sessions = new HashSet<string>();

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

            string session = Guid.NewGuid().ToString("N");
            lock (sessions)
            {
                sessions.Add(session);
            }

            context.Response.SetCookie(new Cookie(".sessionId", session, "/"));
            Reply(context, 200, "{\"success\":true}", "application/json");
        }

        /// <summary>
        /// Whether the request carries the cookie of a login to this stand-in; if not, it is
        /// answered 401.
        /// </summary>
        private bool SignedIn(HttpListenerContext context)
        {
            Cookie cookie = context.Request.Cookies[".sessionId"];
            lock (sessions)
            {
                if (cookie != null && sessions.Contains(cookie.Value))
                    return true;
            }

            Reply(context, 401, "Not signed in");
            return false;
        }
    }
}
