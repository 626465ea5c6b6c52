using System;
using System.Net;

namespace DeviceManager
{
    /// <summary>
    /// Recorder settings sent over HTTP.
    /// </summary>
    public static class IsApi
    {
        /// <summary>
        /// PUTs address=alarmHost&amp;port=alarmPort to the recorder's alarmhost, authenticating with
        /// Digest when passwordEncryption is true, else Basic. True when the recorder took it.
        /// </summary>
        public static bool AlarmHostUpdate(string address, int httpPort, string user, string password,
            string alarmHost, int alarmPort, bool passwordEncryption)
        {
            Uri uri = new Uri(string.Format("http://{0}:{1}/alarmhost", address, httpPort));
            CredentialCache credentials = new CredentialCache();
            credentials.Add(uri, passwordEncryption ? "Digest" : "Basic", new NetworkCredential(user, password));
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Credentials = credentials;
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    client.UploadString(uri, "PUT", string.Format("address={0}&port={1}", Uri.EscapeDataString(alarmHost), alarmPort));
                }

                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
