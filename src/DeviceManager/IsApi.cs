namespace DeviceManager
{
    /// <summary>
    /// Recorder settings sent over HTTP.
    /// </summary>
    public static class IsApi
    {
        public static bool AlarmHostUpdate(string address, int httpPort, string user, string password,
            string alarmHost, int alarmPort, bool passwordEncryption)
        {
            return false;
        }
    }
}
