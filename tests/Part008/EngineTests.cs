using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Language.Data;
using ObvaRo.Gateway;
using RendaLia;
using RendaLia.Data;
using RendaLia.Enum;
using Xunit;

namespace Tests.Part008
{
    // One class: RendaLia.Global.Instance and its startup folder are shared by the whole process.
    public class EngineTests
    {
        /// <summary>
        /// Each call gives a new, empty folder under the temp path, so a test's startup folder
        /// never holds files from another run.
        /// </summary>
        static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Port 0 lets the system pick an unused loopback port. The listener is stopped at once, so
        /// nothing answers on the returned port.
        /// </summary>
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void ALanguageFileFillsTheLabelAndMessageTables()
        {
            Global.ApplicationStartupPath = TempFolder();
            Directory.CreateDirectory(Path.Combine(Global.ApplicationStartupPath, "Languages"));
            // The language file is written as UTF-16 with a byte order mark.
            File.WriteAllText(Path.Combine(Global.ApplicationStartupPath, "Languages", "LanguageEngine_DE.ini"),
                "[RendaLia.ID_Label]\r\nShowOneself=Zeig dich\r\n[RendaLia.ID_Message]\r\nMSG_WRONG_PIN=Falsche PIN\r\n", Encoding.Unicode);
            LanguageManager manager = Global.Instance.LanguageManager;
            // Global.Instance is shared by the whole process, so the finally block puts English
            // back for the tests that follow.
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
        public void AnUploadThatNoGatewayAnswersFailsAndLeavesTheFilesUnsent()
        {
            Global.ApplicationStartupPath = AppDomain.CurrentDomain.BaseDirectory;
            Assert.True(Global.Instance.LoadGatewaySettings());
            // The HTTP port comes from FreePort, so no gateway listens there and the upload has to
            // fail.
            Global.Instance.AppConfiguration = new ApplicationConfiguration { UserType = UserType.Technical, PortGatewayHTTP = FreePort() };
            // DEFAULT_IP is static and stays set for every later test in the process.
            GatewayManager.DEFAULT_IP = "127.0.0.1";
            var configuration = new GatewayConfiguration();
            GatewayHTTP http = Global.Instance.GatewayManager.HTTP;
            http.Initialize(configuration, configuration.GetContent());

            http.UploadFiles();
            Assert.NotNull(http.GetResult());
            Assert.False(http.CanInstallUpdates());
        }

        [Fact]
        public void AWizardProjectOf030WithAConnectionWhoseOutputIsGoneIsStillUpgraded()
        {
            // Starting from 0.3.0 makes Fix run every upgrade step up to the current one.
            var project = new ObvaRo.Data.ProjectEngine { WizardMode = true, VersionTool = new Version(0, 3, 0) };
            // A connection with default values, so it links to no output.
            project.WizardManager.Connections.Add(new ObvaRo.Data.Project.Connection());

            RendaLia.Manager.ProjectFixManager.Fix(project);

            // The upgrade ran to its end: the 0.6.20 step dropped the connection, which has no link.
            Assert.Empty(project.WizardManager.Connections);
        }
    }
}
