/*
 * Drives the gateway tool's main window and its Global object end to end. Start points the program
 * at the test's base directory, loads the gateway settings, sets a Technical user with a free HTTP
 * port and shows FormMain. Upload tests run a gateway script from a stubs folder found by walking
 * up from the base directory. While that runs, MessageBoxes answers every modal box the program
 * opens and records its caption, and WaitFor pumps messages until a condition holds. Saved
 * configurations and gateway output go to fresh temp folders.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ObvaRo.Gateway;
using RendaLia;
using RendaLia.Data;
using RendaLia.Enum;
using SeldaRio;
using Xunit;
using Global = SeldaRio.Global;

namespace Tests.Part009
{
    public class SeldaRioTests
    {
        static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        static int FreePort()
        {
            // Port 0 lets the system pick a free loopback port; the listener is stopped at once so
            // the port is free for whichever side binds it next.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Runs a bash script from stubs/Gateway with the arguments joined by spaces, waits for it
        /// to end and requires exit code 0.
        /// </summary>
        static void Gateway(string script, string arguments)
        {
            // Climbs parent directories from the base directory until one contains a stubs folder.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
            var process = Process.Start(new ProcessStartInfo("bash", Path.Combine(dir, "stubs", "Gateway", script) + " " + arguments) { UseShellExecute = false });
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
        }

        /// <summary>
        /// As SeldaRio starts (AppData beside it), with a Technical user whose options point at this machine.
        /// </summary>
        static FormMain Start()
        {
            Global.ApplicationStartupPath = AppDomain.CurrentDomain.BaseDirectory;
            Assert.True(Global.Instance.Engine.LoadGatewaySettings());
            // The HTTP port gets a free port; the upload test passes GatewayManager.GetPortHTTP()
            // to the gateway script, so both sides use the same port.
            Global.Instance.Engine.AppConfiguration = new ApplicationConfiguration { UserType = UserType.Technical, PortGatewayHTTP = FreePort() };
            // DEFAULT_IP is static, so this address holds for the rest of the run.
            GatewayManager.DEFAULT_IP = "127.0.0.1";
            var form = new FormMain();
            form.Show();
            return form;
        }

        /// <summary>
        /// Answers each message box the program shows (from the UI thread or the upload's) and keeps its caption.
        /// </summary>
        class MessageBoxes : IDisposable
        {
            /// <summary>
            /// A WinForms Timer ticks on the thread that created it, so boxes are answered by a 50
            /// ms poll that runs only while that thread's message loop is pumped.
            /// </summary>
            readonly Timer m_timer = new Timer { Interval = 50 };
            /// <summary>
            /// The caption of the last box answered; null until a box appears.
            /// </summary>
            public string Caption;

            public MessageBoxes(DialogResult answer)
            {
                m_timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot first, because setting DialogResult closes a modal
                    // box and changes OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        Caption = box.Text;
                        box.DialogResult = answer;
                    }
                };
                m_timer.Start();
            }

            /// <summary>
            /// Pumps messages every 10 ms for up to 20 seconds so the timer can tick and the
            /// upload's callbacks can run, then asserts the condition.
            /// </summary>
            public void WaitFor(Func<bool> done)
            {
                var watch = Stopwatch.StartNew();
                while (!done() && watch.Elapsed < TimeSpan.FromSeconds(20))
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.True(done());
            }

            public void Dispose() { m_timer.Dispose(); }
        }

        [Fact]
        public void AnAccessPointPasswordUnderEightCharactersIsRefused()
        {
            using (FormMain form = Start())
            {
                // The password has seven characters, one fewer than the eight required.
                var item = new GatewayConfiguration { wlan_mode = "ap", wlan_essid = "Home", wlan_password = "1234567" };
                // Cleared first, so anything in Files after the call would have been added by this
                // upload.
                Global.Instance.GatewayManager.Files.Clear();
                using (var boxes = new MessageBoxes(DialogResult.OK))
                {
                    // The refusal box is shown modally inside UploadFiles, whose own message loop
                    // lets the timer answer it, so the caption is set once the call returns.
                    Global.Instance.UploadFiles(item);
                    Assert.Equal(Global.Instance.GetStringLanguage(ID_Message.MSG_UPLOAD_FAIL), boxes.Caption);
                }
                // Refused before anything was made ready for the gateway.
                Assert.Empty(Global.Instance.GatewayManager.Files);
            }
        }

        [Fact]
        public void OpenOfASavedFileGivesTheSameConfigurationBackWithChannelZeroAsOne()
        {
            Global.ApplicationStartupPath = AppDomain.CurrentDomain.BaseDirectory;
            // Channel "0" is written as it stands; reading the file back turns it into "1".
            var item = new GatewayConfiguration { wlan_essid = "Home", wlan_password = "secret12", wlan_channel = "0", eth_mode = "dhcp", ntp = "ntp.example.org", vpn = "10.8.0.1" };
            string file = Path.Combine(TempFolder(), "network.json");
            Assert.True(Global.Instance.SaveFileConfiguration(file, item));

            var opened = new GatewayConfiguration();
            Assert.True(Global.Instance.LoadFileConfiguration(file, ref opened));
            Assert.Equal("1", opened.wlan_channel);
            // Putting the channel back to "0" makes the object match what was saved, so
            // serializing it again must give the file's text exactly.
            opened.wlan_channel = "0";
            Assert.Equal(File.ReadAllText(file), Global.Instance.GetJsonSerialize(opened));
        }

        [Fact]
        public void UploadStoresTheConfigurationAppliesItAndRebootsOnlyWhenAsked()
        {
            using (FormMain form = Start())
            {
                string folder = TempFolder();
                // The script gets the program's HTTP port, a second free port, and the folder
                // where it keeps received files and gateway.log.
                Gateway("start.sh", GatewayManager.GetPortHTTP() + " " + FreePort() + " " + folder);
                try
                {
                    var item = new GatewayConfiguration { wlan_mode = "ap", wlan_essid = "Home", wlan_password = "12345678" };
                    // Answering No declines the reboot the program offers after the upload.
                    using (var boxes = new MessageBoxes(DialogResult.No))
                    {
                        Global.Instance.UploadFiles(item);
                        // The form is disabled while the upload runs and enabled again once the reboot was declined.
                        boxes.WaitFor(() => boxes.Caption != null && form.Enabled);
                        Assert.Equal(Global.Instance.GetStringLanguage(ID_Message.MSG_UPLOAD_COMPLETED), boxes.Caption);
                    }

                    // The stand-in stores a file only when its MD5 matches the content sent.
                    GatewayFile file = Global.Instance.Engine.GatewaySettings.Items[ObvaRo.Data.Gateway.eGatewayFile.NetworkConf];
                    // The file must sit under folder/root at the gateway file's path without its
                    // leading slash, holding the same JSON the program serializes.
                    Assert.Equal(Global.Instance.GetJsonSerialize(item), File.ReadAllText(Path.Combine(folder, "root", file.Path.TrimStart('/'))));
                    // Each log line is cut after its first space, leaving the command and its
                    // arguments.
                    string[] log = File.ReadAllLines(Path.Combine(folder, "gateway.log")).Select(l => l.Substring(l.IndexOf(' ') + 1)).ToArray();
                    // Only two commands are expected, STORE then APPLY; no reboot was requested.
                    Assert.Equal(2, log.Length);
                    Assert.StartsWith("STORE " + file.Path + " ", log[0]);
                    Assert.Equal("APPLY", log[1]);
                }
                finally { Gateway("stop.sh", folder); }
            }
        }

        [Fact]
        public void AProgressBarWithAutoProgressOffNoLongerFollowsTheTransfer()
        {
            // Setting Tag to the test ties the bar to events raised with the test as sender.
            using (var bar = new SeldaRio.Controls.ProgressBarEx { Tag = this })
            {
                bar.AutoProgress = false;
                // A 50 percent event from the tagged sender must leave Value at 0 now that
                // AutoProgress is off.
                Global.Instance.RaiseEvent(this, ObvaRo.Enum.eContextDataStorage.PercentCompleted, 50);
                Assert.Equal(0, bar.Value);
            }
        }

        [Fact]
        public void TheWindowTakesItsTextsFromTheShippedLanguageFile()
        {
            Global.ApplicationStartupPath = AppDomain.CurrentDomain.BaseDirectory;
            using (var form = new FormMain())
            {
                // Find searches child controls recursively; Single fails unless exactly one
                // control has this name.
                Control label = form.Controls.Find("lbGatewayURL", true).Single();
                // The label is blanked first, so the expected text can only come from the language
                // file loaded on Show.
                label.Text = string.Empty;
                // Shown, the window reads Languages/LanguageGatewayTools_<language>.ini beside the exe.
                form.Show();
                Assert.Equal("Gateway URL", label.Text);
            }
        }
    }
}
