// Stand-ins for the devices the wizard finds and configures: an S2 VRx recorder and an
// UltraSync panel, both on loopback. Run: mono DeviceStandIn.exe [--option value ...]
using System;
using System.Net;
using System.Threading;

namespace DeviceStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            RecorderOptions options = new RecorderOptions();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string value = args[i + 1];
                switch (args[i])
                {
                    case "--address": options.Address = IPAddress.Parse(value); break;
                    case "--http-port": options.HttpPort = int.Parse(value); break;
                    case "--serial": options.Serial = value; break;
                    case "--mac": options.Mac = value; break;
                    case "--firmware": options.Firmware = value; break;
                    case "--user": options.Username = value; break;
                    case "--password": options.Password = value; break;
                    case "--auth": options.AuthScheme = value; break;
                    case "--language": options.Language = value; break;
                    case "--restart": options.RestartToApply = bool.Parse(value); break;
                    case "--apply-seconds": options.ApplySeconds = int.Parse(value); break;
                    default: throw new ArgumentException("Unknown option " + args[i]);
                }
            }

            RecorderStandIn recorder = new RecorderStandIn(options);
            recorder.Start();
            Console.WriteLine("Recorder stand-in {0} at {1}:{2}, user {3}", options.Serial, options.Address, options.HttpPort, options.Username);
            PanelStandIn panel = new PanelStandIn();
            panel.Start();
            Console.WriteLine("Panel stand-in {0} on UDP 30303", panel.Serial);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
