using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DeviceStandIn;
using Pridevio.Fs.TruNav.Client;
using Pridevio.Fs.TruNav.Common;
using Xunit;
using static DeviceManager.Tests.Ui;

namespace DeviceManager.Tests
{
    public class DiscoveryTests
    {
        /// <summary>
        /// Polls until a row whose third column, the serial, matches appears. The lookup runs again
        /// on every poll because rows arrive as discovery answers come in. The assert makes the
        /// test fail at this point if the wait returns with no such row.
        /// </summary>
        private static ListViewItem WaitForItem(ListView list, string serial)
        {
            Func<ListViewItem> item = () => list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems[2].Text == serial);
            WaitUntil(() => item() != null);
            Assert.NotNull(item());
            return item();
        }

        /// <summary>
        /// Texts of all sub-items in column order, so a whole row can be compared with one array.
        /// </summary>
        private static string[] Row(ListViewItem item)
        {
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        [Fact]
        public void RecorderAnsweringMulticastDnsIsListedUpdatedAndPickable()
        {
            // Started before the wizard is built, so it is already answering when discovery
            // begins. The fixed port and identity are what the assertions below compare against.
            RecorderStandIn recorder = new RecorderStandIn(new RecorderOptions { HttpPort = 18311, Serial = "S2VRX08T3001", Mac = "02-00-00-00-30-01", Firmware = "7.1.3" });
            recorder.Start();
            Builder.Build(true);
            Builder.Bind();
            FormWizardShell form = Builder.FormMain;
            try
            {
                form.Show();
                ListView recorders = Find<ListView>(form, "listViewRecorders");
                ListViewItem item = WaitForItem(recorders, "S2VRX08T3001");
                Assert.Equal(new[] { "VRx", "127.0.0.1", "S2VRX08T3001", "V7.1.3", "Interlogix" }, Row(item));
                // The row's Tag carries the Device built from the reply, including fields that no
                // column shows.
                Device device = (Device)item.Tag;
                Assert.Equal(18311, device.HttpPort);
                Assert.Equal("02-00-00-00-30-01", device.MacAddress);
                Assert.Equal("255.0.0.0", device.Subnet);
                Assert.True(device.Activated);

                // It answers again with new firmware: its row changes, it is not listed twice.
                recorder.Options.Firmware = "7.2.0";
                Builder.CoordinatorDeviceManager.SendProbeMessages();
                WaitUntil(() => item.SubItems[3].Text == "V7.2.0");
                Assert.Equal("V7.2.0", item.SubItems[3].Text);
                Assert.Single(recorders.Items.Cast<ListViewItem>(), i => i.SubItems[2].Text == "S2VRX08T3001");

                // Next follows the check state of the recorder row: enabled as soon as it is
                // checked, and disabled again once nothing is checked.
                Button next = Find<Button>(form, "buttonNext");
                item.Checked = true;
                Assert.True(next.Enabled);
                item.Checked = false;
                Assert.False(next.Enabled);
            }
            finally
            {
                form.Dispose();
                recorder.Stop();
            }
        }

        [Fact]
        public void PanelAnsweringTheBroadcastIsListedButNotPickable()
        {
            PanelStandIn panel = new PanelStandIn { Serial = "US3002", Mac = "02-00-00-00-30-02", Model = "ZW64" };
            panel.Start();
            Builder.Build(true);
            Builder.Bind();
            FormWizardShell form = Builder.FormMain;
            try
            {
                form.Show();
                ListView other = Find<ListView>(form, "listViewOther");
                ListViewItem item = WaitForItem(other, "US3002");
                // Panels land in the other-devices list, and their firmware column is empty.
                Assert.Equal(new[] { "UltraSync ZW64", "127.0.0.1", "US3002", "", "UltraSync" }, Row(item));
                // Without checkboxes no row in this list can be chosen, which is what keeps panels
                // from being picked.
                Assert.False(other.CheckBoxes);
            }
            finally
            {
                form.Dispose();
                panel.Stop();
            }
        }

        [Fact]
        public void SaveStateWithNoRecorderWarnsAndFails()
        {
            Builder.Build(false);
            // The page is created directly rather than through the shell, so no recorder row has
            // been checked on it.
            SystemBuilder page = new SystemBuilder();
            string caption = null;
            // SaveState blocks while its warning is up. A WinForms timer still ticks through that
            // dialog's message loop, so every 200 ms it closes whatever forms are open and keeps
            // the caption of the last one it closed.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
                {
                    caption = box.Text;
                    box.Close();
                }
            };
            closer.Start();
            try
            {
                Assert.False(page.SaveState());
            }
            finally
            {
                closer.Dispose();
                page.Dispose();
            }
            // Checked after the timer is gone. No recorder is kept, and the captured caption shows
            // that the closed dialog was the warning. The caption stays null if no form was open
            // at any tick.
            Assert.Null(page.Recorder);
            Assert.Equal(CoordinatorText.GetText(TextId.Common_Warning), caption);
        }

        /// <summary>
        /// A reply as a recorder sends it, names compressed: the TXT and SRV names point at the
        /// instance name in the PTR data, which points at the service name in the first answer.
        /// </summary>
        private static byte[] Reply(string service, params string[] txt)
        {
            // DNS header: id 0 and flags 0x8400, a response with the authoritative bit set. It has
            // no questions, 3 answers (PTR, TXT, SRV), no authority records and 2 additional
            // records (A and AAAA).
            List<byte> m = new List<byte> { 0, 0, 0x84, 0, 0, 0, 0, 3, 0, 0, 0, 2 };
            // Writes a name as length-prefixed labels without the closing zero, so the caller can
            // end it either with a zero or with a compression pointer.
            Action<string> name = text =>
            {
                foreach (string label in text.Split('.'))
                {
                    m.Add((byte)label.Length);
                    m.AddRange(Encoding.ASCII.GetBytes(label));
                }
            };
            // Appends type, class IN, a TTL of 120 s and the data length, then the data itself.
            // The owner name must already be written, and the data must stay under 256 bytes
            // because only the low length byte is set.
            Action<int, byte[]> record = (type, data) =>
            {
                m.AddRange(new byte[] { 0, (byte)type, 0, 1, 0, 0, 0, 120, 0, (byte)data.Length });
                m.AddRange(data);
            };
            // The service name at offset 12 is the owner of the first answer and the end of every
            // later pointer chain.
            name(service);
            m.Add(0);
            // Offset of the last label's length byte, which assumes the name ends in the label
            // local. For _s2-vms._tcp.local (18 characters) the labels take 19 bytes from offset
            // 12, so local starts at 12 + 18 - 5 = 25.
            int local = 12 + service.Length - 5;
            // PTR data is the label VRx1 followed by a pointer to offset 12, which gives the
            // instance name VRx1 under the service.
            record(12, new byte[] { 4, (byte)'V', (byte)'R', (byte)'x', (byte)'1', 0xC0, 12 });
            // The PTR data was the last 7 bytes written, so this is the offset where the VRx1
            // label begins. Like every pointer here it must stay below 256, because only one
            // offset byte follows 0xC0.
            int instance = m.Count - 7;
            m.AddRange(new byte[] { 0xC0, (byte)instance });
            // Each TXT string is written with its one-byte length in front of it.
            record(16, txt.SelectMany(s => new[] { (byte)s.Length }.Concat(Encoding.ASCII.GetBytes(s))).ToArray());
            m.AddRange(new byte[] { 0xC0, (byte)instance });
            // SRV data is priority 0, weight 0 and port 0x4651, which is 18001, the port the test
            // expects. The target is host followed by a pointer to local, giving host.local.
            record(33, new byte[] { 0, 0, 0, 0, 0x46, 0x51, 4, (byte)'h', (byte)'o', (byte)'s', (byte)'t', 0xC0, (byte)local });
            // The last 7 SRV bytes are the host label and its pointer, so this is the offset of
            // host, which then owns the A and AAAA records.
            int host = m.Count - 7;
            m.AddRange(new byte[] { 0xC0, (byte)host });
            record(1, new byte[] { 127, 0, 0, 9 });
            m.AddRange(new byte[] { 0xC0, (byte)host });
            record(28, IPAddress.IPv6Loopback.GetAddressBytes());
            return m.ToArray();
        }

        /// <summary>
        /// The TXT strings are used exactly as written. NotRecorders takes only the first three to
        /// build a reply that lacks the later entries.
        /// </summary>
        private static readonly string[] RecorderTxt = { "txtvers______:1", "serial_number___:S2VRX16A0001", "mac_address:001A2B3C4D5E", "web_protocol:http", "firmware_v:5.6.2" };

        /// <summary>
        /// Feeds one datagram to a new driver as if it came from loopback port 5353, the multicast
        /// DNS port. It returns, in order, every HardwareInfo and Exception the events raised
        /// before the driver is disposed.
        /// </summary>
        private static List<object> Receive(byte[] datagram)
        {
            List<object> raised = new List<object>();
            LenelS2 driver = new LenelS2();
            try
            {
                driver.HardwareFound += hi => raised.Add(hi);
                driver.Exception += (vendor, ex) => raised.Add(ex);
                driver.ResponseReceived(new IPEndPoint(IPAddress.Loopback, 5353), datagram);
            }
            finally
            {
                driver.Dispose();
            }
            return raised;
        }

        [Fact]
        public void CompressedRecorderReplyGivesItsHardwareInfo()
        {
            // Exactly one event must be raised, and it must be a HardwareInfo whose fields come
            // from the TXT, SRV, A and AAAA records built by Reply.
            HardwareInfo hi = Assert.IsType<HardwareInfo>(Assert.Single(Receive(Reply("_s2-vms._tcp.local", RecorderTxt))));
            Assert.Equal("VRx", hi.Model);
            Assert.Equal("S2VRX16A0001", hi.SerialNumber);
            // The MAC is compared through FormattedMacAddress, so the check covers both parsing
            // the TXT value and producing the lower-case hyphenated form.
            Assert.Equal("00-1a-2b-3c-4d-5e", Driver.FormattedMacAddress(hi.MacAddress));
            Assert.Equal("V5.6.2", hi.FirmwareVersion);
            Assert.Equal(18001, hi.Port);
            Assert.Equal(IPAddress.Parse("127.0.0.9"), hi.IpAddress);
            Assert.Equal(IPAddress.IPv6Loopback, hi.IpAddressV6);
            Assert.Equal(EquipmentManufacturer.Interlogix, hi.Manufacturer);
        }

        /// <summary>
        /// Each case is a datagram plus whether it should surface as an Exception event. An empty
        /// datagram and a reply for another service are ignored silently. A recorder reply missing
        /// its web protocol and firmware entries is reported as an exception.
        /// </summary>
        public static IEnumerable<object[]> NotRecorders()
        {
            yield return new object[] { new byte[0], false };
            yield return new object[] { Reply("_http._tcp.local", RecorderTxt), false };
            yield return new object[] { Reply("_s2-vms._tcp.local", RecorderTxt.Take(3).ToArray()), true };
        }

        [Theory]
        [MemberData(nameof(NotRecorders))]
        public void RepliesThatAreNoRecorderAreNotReported(byte[] datagram, bool reportedAsException)
        {
            List<object> raised = Receive(datagram);
            Assert.DoesNotContain(raised, r => r is HardwareInfo);
            Assert.Equal(reportedAsException, raised.Any(r => r is Exception));
        }

        [Fact]
        public void PingOfLoopbackSucceeds()
        {
            Driver driver = new Driver(EquipmentManufacturer.Unknown);
            string succeeded = null;
            driver.CommandSucceeded += (command, hi, response) => succeeded = command;
            driver.Ping(new HardwareInfo { IpAddress = IPAddress.Loopback });
            // Ping reports through the CommandSucceeded event rather than a return value, so the
            // test waits for the handler to set the command name.
            WaitUntil(() => succeeded != null);
            Assert.Equal("Ping", succeeded);
        }

        [Theory]
        [InlineData(null, "<none>")]
        [InlineData("", "<none>")]
        [InlineData("001A2B3C4D5E", "00-1a-2b-3c-4d-5e")]
        public void FormattedMacAddressIsLowerCaseWithHyphens(string mac, string expected)
        {
            PhysicalAddress address = mac == null ? null : mac == "" ? PhysicalAddress.None : PhysicalAddress.Parse(mac);
            Assert.Equal(expected, Driver.FormattedMacAddress(address));
        }

        /// <summary>
        /// Subclass that exists only to expose the protected GetSubnetMask and FireException to the
        /// tests below.
        /// </summary>
        private class SubnetDriver : Driver
        {
            public SubnetDriver() : base(EquipmentManufacturer.Unknown)
            {
            }

            public IPAddress Guess(string address)
            {
                return GetSubnetMask(new HardwareInfo { IpAddress = IPAddress.Parse(address) });
            }

            public void Report(Exception ex)
            {
                FireException(ex);
            }
        }

        [Fact]
        public void AReceiveFailureReachesOnlySubscribersAndOnTheUiThread()
        {
            SubnetDriver driver = new SubnetDriver();
            Exception failure = new Exception("receive failed");
            // Raised with no subscriber first: the call must return without throwing.
            driver.Report(failure);

            List<int> threads = new List<int>();
            // The handler records the thread it runs on. The report is raised from a pool thread,
            // and a single recorded id equal to this test's thread shows the event was marshalled
            // back instead of running where it was raised.
            driver.Exception += (vendor, ex) => threads.Add(Thread.CurrentThread.ManagedThreadId);
            Task.Run(() => driver.Report(failure));
            WaitUntil(() => threads.Count > 0);
            Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, threads);
        }

        /// <summary>
        /// The mask follows the first octet: 10 gets the /8 mask, 172 gets /16 and 192 gets /24.
        /// Both 127 and 0 get /24, not /8.
        /// </summary>
        [Theory]
        [InlineData("10.1.2.3", "255.0.0.0")]
        [InlineData("172.16.0.1", "255.255.0.0")]
        [InlineData("192.168.1.1", "255.255.255.0")]
        [InlineData("127.0.0.1", "255.255.255.0")]
        [InlineData("0.0.0.0", "255.255.255.0")]
        public void SubnetMaskIsGuessedFromTheAddressClass(string address, string mask)
        {
            Assert.Equal(IPAddress.Parse(mask), new SubnetDriver().Guess(address));
        }

        [Theory]
        [InlineData("arecontvision", "Arecont Vision")]
        [InlineData("Arecont Vision", "Arecont Vision")]
        [InlineData("General Electric", "<unknown vendor>")]
        public void ManufacturerTextMapsToItsDisplayName(string text, string display)
        {
            // Lookup accepts both a lower-case form without spaces and the display text itself.
            // Text it does not know maps to the unknown value, which displays as <unknown vendor>.
            Assert.Equal(display, EquipmentManufacturerConverter.GetDisplayText(EquipmentManufacturerConverter.GetEquipmentManufacturer(text)));
        }

        [Fact]
        public void HttpCommandSendsTheDefaultCredentialsByBasicAuth()
        {
            // With Basic authentication, HttpListener fills context.User with the name and
            // password sent in each request.
            HttpListener listener = new HttpListener { AuthenticationSchemes = AuthenticationSchemes.Basic };
            listener.Prefixes.Add("http://127.0.0.1:18320/");
            listener.Start();
            // Serves requests on a pool thread until the listener closes. Once Close is called,
            // GetContext throws HttpListenerException, which ends the loop.
            Task serving = Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (HttpListenerException)
                    {
                        return;
                    }
                    HttpListenerBasicIdentity user = (HttpListenerBasicIdentity)context.User.Identity;
                    // Only the credentials set below are accepted. A match gets 200 with status
                    // and the requested path; anything else gets 401 with refused.
                    bool known = user.Name == "installer" && user.Password == "s3cret";
                    context.Response.StatusCode = known ? 200 : 401;
                    byte[] body = Encoding.UTF8.GetBytes(known ? "status " + context.Request.Url.AbsolutePath : "refused");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            try
            {
                Driver driver = new Driver(EquipmentManufacturer.Unknown);
                HardwareInfo hi = new HardwareInfo { IpAddress = IPAddress.Loopback, Port = 18320 };
                hi.Capabilities.DefaultUsername = "installer";
                hi.Capabilities.DefaultPassword = "s3cret";
                // The driver must send the capability's default username and password, and it
                // returns the response body as its result.
                Assert.Equal("status /status", driver.SendHttpCommand(hi, "/status"));
                hi.Capabilities.DefaultPassword = "wrong";
                // With the wrong password the server answers 401, and the call throws WebException
                // instead of returning the refused body.
                Assert.Throws<WebException>(() => driver.SendHttpCommand(hi, "/status"));
            }
            finally
            {
                // Closing the listener also ends the serving loop.
                listener.Close();
            }
        }
    }
}
