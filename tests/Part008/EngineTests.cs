using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Language.Data;
using ObvaRo.Gateway;
using RendaLia;
using RendaLia.Data;
using RendaLia.Enum;
using Tests.Part004;
using Xunit;

namespace Tests.Part008
{
    // One class: RendaLia.Global.Instance and its startup folder are shared by the whole process.
    public class EngineTests
    {
        static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static string Stubs(string name)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "stubs", name);
        }

        static void Run(string script, string arguments)
        {
            var process = Process.Start(new ProcessStartInfo("bash", script + " " + arguments) { UseShellExecute = false });
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
        }

        [Fact]
        public void EachRoleLogsInWithItsPinAndAWrongPinLeavesTheRole()
        {
            Global.ApplicationStartupPath = TempFolder();
            LoginManger login = Global.Instance.LoginManger;
            login.Users.Clear(); // as at a first start (other tests of this process loaded users)
            Assert.False(Global.Instance.LoadLoginManager());

            Assert.True(login.Login(login.Users.GetItem(UserType.User), string.Empty));
            Assert.Equal(UserType.User, Global.Instance.AppConfiguration.UserType);
            Assert.True(login.Login(login.Users.GetItem(UserType.Technical), "111111"));
            Assert.Equal(UserType.Technical, Global.Instance.AppConfiguration.UserType);
            Assert.True(login.Login(login.Users.GetItem(UserType.Collaborator), "222222"));
            Assert.Equal(UserType.Collaborator, Global.Instance.AppConfiguration.UserType);
            Assert.True(login.Login(login.Users.GetItem(UserType.Technical), LoginManger.PASSWORD_ADMIN));
            Assert.True(login.IsAdministrator());

            Assert.False(login.Login(login.Users.GetItem(UserType.Technical), "222222"));
            Assert.Equal(UserType.Administrator, Global.Instance.AppConfiguration.UserType);
        }

        [Fact]
        public void OptionsComeBackFromApplicationConfigurationAndThePinIsRemembered()
        {
            Global.ApplicationStartupPath = TempFolder();
            ApplicationConfiguration options = new ApplicationConfiguration { UserType = UserType.Technical, Com = 57, Language = (int)eLanguage.EN, PortGatewayHTTP = 18080, PortGatewayFTP = 2121, RememberPin = true };
            Global.Instance.AppConfiguration = options;
            GatewayManager.DEFAULT_IP = "127.0.0.1";
            options.UserFTP = "evva";
            options.PassFTP = "secret";
            options.MacAddress = Global.GetMACAddress();
            Assert.True(Global.Instance.SaveApplicationConfiguration());

            Global.Instance.AppConfiguration = new ApplicationConfiguration();
            Assert.True(Global.Instance.LoadApplicationConfiguration());
            options = Global.Instance.AppConfiguration;
            Assert.Equal("COM57", options.GetCom());
            Assert.Equal(eLanguage.EN, options.GetLanguage());
            Assert.Equal("http://127.0.0.1:18080", GatewayManager.GetUrlHTTP());
            Assert.Equal("ftp://127.0.0.1:2121", GatewayManager.GetUrlFTP());
            Assert.Equal("evva", options.UserFTP);
            Assert.Equal("secret", options.PassFTP);
            // The same machine (its MAC address) keeps a Technical user's remembered PIN.
            Assert.True(Global.Instance.LoginManger.RememberPin);
            Assert.Equal(UserType.Technical, options.UserType);
        }

        [Fact]
        public void ALanguageFileFillsTheLabelAndMessageTables()
        {
            Global.ApplicationStartupPath = TempFolder();
            Directory.CreateDirectory(Path.Combine(Global.ApplicationStartupPath, "Languages"));
            File.WriteAllText(Path.Combine(Global.ApplicationStartupPath, "Languages", "LanguageEngine_DE.ini"),
                "[RendaLia.ID_Label]\r\nShowOneself=Zeig dich\r\n[RendaLia.ID_Message]\r\nMSG_WRONG_PIN=Falsche PIN\r\n", Encoding.Unicode);
            LanguageManager manager = Global.Instance.LanguageManager;
            manager.SetLanguage(eLanguage.DE);
            try
            {
                manager.SelectLanguage(RendaLia.Tables.Items, eFileLanguage.LabelsMessages);
                Assert.Equal("Zeig dich", Global.Instance.GetStringLanguage(ID_Label.ShowOneself));
                Assert.Equal("Falsche PIN", Global.Instance.DefineMessages.GetValue(ID_Message.MSG_WRONG_PIN));
            }
            finally { manager.SetLanguage(eLanguage.EN); }
        }

        [Fact]
        public void ADownloadedSettingsMapFillsTheModulesMemory()
        {
            byte[] map = Enumerable.Range(0, 130).Select(i => (byte)(i * 7 + 1)).ToArray();
            using (new BusModules())
            {
                Global.Instance.AppConfiguration.Com = int.Parse(BusModules.Com.Substring(3));
                var manager = new DownloadManager();
                manager.Initialize(null, new FileManager(map), new byte[] { 0x08, 0x12, 0x34, 0x02 });
                Assert.True(manager.Start(DownloadManager.eType.Download));
            }

            // The stand-in's state: each module's configuration memory as "address": "byte", in hex, memory last.
            string state = File.ReadAllText(BusModules.Com + ".json");
            string module = state.Substring(state.IndexOf("\"08123402\""));
            var memory = Regex.Matches(module.Substring(0, module.IndexOf('}')), "\"([0-9A-F]{6})\": \"([0-9A-F]{2})\"").Cast<Match>()
                .ToDictionary(m => Convert.ToInt32(m.Groups[1].Value, 16), m => Convert.ToByte(m.Groups[2].Value, 16));
            Assert.Equal(map, Enumerable.Range(0, memory.Count).Select(address => memory[address]));
        }

        [Fact]
        public void TheNetworkConfigurationIsStoredAppliedAndTheGatewayRebooted()
        {
            Global.ApplicationStartupPath = AppDomain.CurrentDomain.BaseDirectory;
            Assert.True(Global.Instance.LoadGatewaySettings());
            Global.Instance.AppConfiguration = new ApplicationConfiguration { UserType = UserType.Technical, PortGatewayHTTP = FreePort() };
            GatewayManager.DEFAULT_IP = "127.0.0.1";
            var configuration = new GatewayConfiguration();
            string content = configuration.GetContent();
            GatewayHTTP http = Global.Instance.GatewayManager.HTTP;
            http.Initialize(configuration, content);

            // Nothing answers yet: the upload fails and the files are not marked as sent.
            http.UploadFiles();
            Assert.NotNull(http.GetResult());
            Assert.False(http.CanInstallUpdates());

            string folder = TempFolder();
            Run(Path.Combine(Stubs("Gateway"), "start.sh"), Global.Instance.AppConfiguration.PortGatewayHTTP + " " + FreePort() + " " + folder);
            try
            {
                http.UploadFiles();
                Assert.Null(http.GetResult());
                Assert.True(http.CanInstallUpdates());
                http.ApplyNetConf();
                Assert.Null(http.GetResult());
                http.RebootBridge();
                Assert.Null(http.GetResult());
            }
            finally { Run(Path.Combine(Stubs("Gateway"), "stop.sh"), folder); }

            // The stand-in stores a file only when its MD5 matches what was sent.
            GatewayFile file = Global.Instance.GatewaySettings.Items[ObvaRo.Data.Gateway.eGatewayFile.NetworkConf];
            Assert.Equal(content, File.ReadAllText(Path.Combine(folder, "root", file.Path.TrimStart('/'))));
            string[] log = File.ReadAllLines(Path.Combine(folder, "gateway.log")).Select(l => l.Substring(l.IndexOf(' ') + 1)).ToArray();
            Assert.Equal(3, log.Length);
            Assert.StartsWith("STORE " + file.Path + " ", log[0]);
            Assert.Equal("APPLY", log[1]);
            Assert.Equal("EXEC /sbin reboot 20000", log[2]);
        }

        [Fact]
        public void TheWebFilesOfAProjectCarryItsUsersAndLanguages()
        {
            Global.ApplicationStartupPath = AppDomain.CurrentDomain.BaseDirectory;
            Assert.True(Global.Instance.LoadGatewaySettings() && Global.Instance.LoadUserInterfaceSettings());
            var project = (ObvaRo.Data.ProjectEngine2)ObvaRo.ProjectManager.Create("Plant");
            project.Initialize("Home", "Ground floor", "Kitchen");
            var ui = new ObvaRo.Data.UserInterfaceManager { Project = project };
            ui.Refresh(Global.Instance.UserInterfaceSettings, eLanguage.IT, true);
            ui.Locales.Add(eLanguage.EN);
            foreach (eLanguage language in new[] { eLanguage.IT, eLanguage.EN })
                if (!ObvaRo.Global.Instance.LocalesManager.Contains(language)) ObvaRo.Global.Instance.LocalesManager.Add(language);
            ui.Users.Add(new ObvaRo.Data.UserInterfaceWeb.Engine.User { UserName = "anna", Desc = "Anna", Password = "secret", Active = true, Language = eLanguage.EN }, true);
            string output = TempFolder();

            UIManager manager = Global.Instance.UIManager.Istance(ui, new LannoTro.Gateway.VersionJs.Info { Name = "gateway", Version = "1.0" });
            Assert.True(manager.GenerateFiles(Files.TemplateUIWebFolder, output));

            Assert.Contains("\"anna\"", File.ReadAllText(Path.Combine(output, "users.json")));
            Assert.Contains("\"en\"", File.ReadAllText(Path.Combine(output, "locales.json")));
            Assert.Contains("Kitchen", File.ReadAllText(Path.Combine(output, "locales.json")));
        }
    }
}
