/*
 * Runs the launcher window on a copy of the shipped data and checks the behaviour that depends on
 * the user's role, the PIN check, saved options and closing. Start copies the data with
 * StartTests.ShippedFolder, initializes Global and remembers a role for this machine's MAC
 * address, so no PIN is asked. ShowLauncher then shows FormLaunch and pumps messages once, so the
 * form is built from that state. Tests read controls by their designer names through Find. They
 * count visible tiles as the measure of what a role may open.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommLibrary.Tools;
using EvvaRio;
using EvvaRio.Data;
using EvvaRio.Forms;
using EvvaRio.Forms.Login;
using Language.Data;
using MetroFramework;
using MetroFramework.Controls;
using RendaLia;
using RendaLia.Data;
using RendaLia.Enum;
using Xunit;
using Global = EvvaRio.Global;

namespace Tests.Part003
{
    public class LauncherTests
    {
        /// <summary>
        /// The program's start on the shipped data, with this machine's role remembered (no PIN asked).
        /// </summary>
        static void Start(UserType role)
        {
            // Each call gets a fresh folder, so files written by one test are not seen by another.
            Global.ApplicationStartupPath = StartTests.ShippedFolder();
            Global.Instance.Initialize();
            ApplicationConfiguration options = Global.Instance.AppConfiguration;
            options.MacAddress = RendaLia.Global.GetMACAddress();
            options.RememberPin = true;
            options.UserType = role;
        }

        static FormLaunch ShowLauncher()
        {
            var form = new FormLaunch();
            form.Show();
            Application.DoEvents();
            return form;
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches the whole control tree; Single throws when the name is absent or used
            // twice.
            return (T)parent.Controls.Find(name, true).Single();
        }

        static int Tiles(Control form)
        {
            // Only tiles with Visible set are counted, and the asserts expect that count to grow
            // with the role.
            return Find<FlowLayoutPanel>(form, "flowLayoutPanel1").Controls.OfType<MetroTile>().Count(tile => tile.Visible);
        }

        [Fact]
        public void EachRoleSeesItsTiles()
        {
            Start(UserType.User);
            using (FormLaunch form = ShowLauncher())
            {
                // A User sees 2 tiles. Each successful Login changes the counted tiles at once,
                // without reopening the form.
                Assert.Equal(2, Tiles(form));
                LoginManger login = Global.Instance.LoginManger;
                Assert.True(login.Login(login.Users.GetItem(UserType.Technical), "111111"));
                Assert.Equal(4, Tiles(form));
                Assert.True(login.Login(login.Users.GetItem(UserType.Collaborator), "222222"));
                Assert.Equal(8, Tiles(form));
                // The administrator's PIN on a role's entry logs in as Administrator.
                Assert.True(login.Login(login.Users.GetItem(UserType.Technical), LoginManger.PASSWORD_ADMIN));
                Assert.Equal(UserType.Administrator, Global.Instance.UserType);
                // Administrator sees the same 8 tiles as Collaborator.
                Assert.Equal(8, Tiles(form));
            }
        }

        [Fact]
        public void AWrongPinIsRefusedWithAMessageAndTheRoleStays()
        {
            Start(UserType.User);
            using (FormLaunch form = ShowLauncher())
            using (var control = new LoginControl())
            using (var boxes = new StartTests.MessageBoxes())
            {
                // Load_UI fills the user list, which must happen before an entry can be selected
                // from it.
                control.Load_UI();
                var users = Find<ComboBox>(control, "cbUser");
                // The item is picked by its Type from the list's own User objects, so SelectedItem
                // refers to an object the list already holds.
                users.SelectedItem = users.Items.Cast<User>().Single(user => user.Type == UserType.Technical);
                Find<TextBox>(control, "txtPin").Text = "123456";

                // Save_UI returns false on the wrong PIN. The MessageBoxes timer closes the error
                // box, so this call returns instead of waiting for a click.
                Assert.False(control.Save_UI());
                Assert.Equal(new[] { Global.Instance.DefineMessages.GetValue(ID_Message.MSG_WRONG_PIN) }, boxes.Shown);
                // The role and the tile count are unchanged, so a failed login leaves the launcher
                // as it was.
                Assert.Equal(UserType.User, Global.Instance.UserType);
                Assert.Equal(2, Tiles(form));
            }
        }

        [Fact]
        public void TheOptionsComeBackOnTheLauncherAfterASaveAndANewGlobal()
        {
            Start(UserType.Technical);
            string folder = Global.ApplicationStartupPath;
            // The bus stand-in's COMn link in the folder the program runs in.
            File.WriteAllText(Path.Combine(folder, "COM7"), "");
            string current = Directory.GetCurrentDirectory();
            // The current folder changes so the program finds COM7 there. The finally block puts
            // it back even if an assert fails, because later tests share the process.
            Directory.SetCurrentDirectory(folder);
            try
            {
                ApplicationConfiguration options = Global.Instance.AppConfiguration;
                options.Com = 7;
                options.Style = MetroColorStyle.Red;
                options.Theme = MetroThemeStyle.Dark;
                options.Language = (int)eLanguage.EN;
                // The gateway's address and ports are set through GatewayManager's static members,
                // and the launcher's URL labels are checked against them after the restart.
                GatewayManager.DEFAULT_IP = "127.0.0.1";
                GatewayManager.SetPortHTTP(18080);
                GatewayManager.SetPortFTP(2121);
                options.UserFTP = "test";
                options.PassFTP = "secret";
                // What the program does when it ends, then its next start.
                Assert.True(Global.Instance.Engine.SaveApplicationConfiguration());
                // Replacing the configuration object drops every value set above, so what the
                // launcher shows afterwards can only come from the saved file.
                Global.Instance.Engine.AppConfiguration = new ApplicationConfiguration();
                // A new Global is built through its non-public constructor, with its finalizer
                // suppressed, before Initialize runs again on Global.Instance.
                GC.SuppressFinalize(Activator.CreateInstance(typeof(Global), true));
                Global.Instance.Initialize();

                using (FormLaunch form = ShowLauncher())
                {
                    // Each control is checked against the value set before the save: port 7, red
                    // style, dark theme, English, then the gateway address and ports.
                    Assert.Equal(7, ((SerialPortInfo)Find<ComboBox>(form, "comboBoxCOM1").SelectedItem).NumPort);
                    Assert.Equal("Red", Find<ComboBox>(form, "cbStyle").SelectedItem);
                    Assert.True(Find<RadioButton>(form, "rbDark").Checked);
                    Assert.Equal(eLanguage.EN, Find<EvvaRio.CustomControls.ComboBoxLanguage>(form, "comboBoxLanguage").GetLanguage());
                    Assert.Equal("127.0.0.1", Find<Label>(form, "labelURL1").Text);
                    Assert.Equal("18080", Find<Label>(form, "labelURL2").Text);
                    Assert.Equal("2121", Find<Label>(form, "labelURL3").Text);
                    Assert.Equal("secret", Global.Instance.AppConfiguration.PassFTP);
                    // The same machine (its MAC address) keeps the remembered role.
                    Assert.Equal(UserType.Technical, Global.Instance.UserType);
                }
            }
            finally { Directory.SetCurrentDirectory(current); }
        }

        [Fact]
        public void TheProgramEndsWhenTheLauncherClosesWithExit()
        {
            Start(UserType.User);
            using (FormLaunch form = ShowLauncher())
                form.Close();
            Assert.Equal(eRunForm.Exit, Global.Instance.RunForm);

            // Program.Main's loop with the launcher closed that way (on a thread of its own, in case it loops).
            string folder = Global.ApplicationStartupPath;
            // The entry point runs with no arguments on a background thread, so a loop that never
            // ends can't keep the test process alive.
            var main = new Thread(() => typeof(Global).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] })) { IsBackground = true };
            main.Start();
            // Join returns false if Main is still running after 30 seconds, and that fails the
            // assert.
            bool ended = main.Join(TimeSpan.FromSeconds(30));
            // Put back before the assert, in case the entry point changed it, so later tests in
            // this process see the copied folder.
            Global.ApplicationStartupPath = folder;
            Assert.True(ended);
        }
    }
}
