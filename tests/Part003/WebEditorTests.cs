/*
 * Builds a wizard project "Casa" and opens it in the web-interface editor, then checks what the
 * editor produces. The project has a light and a temperature sensor on a kitchen module and is
 * compiled. The tests check the generated JSON and HTML files, the compile refusing a bad name,
 * the upload to a gateway stub run by bash scripts, and the users form. Every helper and test
 * works through the Global.Instance singleton. Casa resets its settings and installs a new
 * project, so each test that reads the project calls Casa before Object or Kitchen.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using EvvaRio;
using EvvaRio.FormBase;
using EvvaRio.Forms.UserInterfaceWeb;
using Language.Data;
using ObvaRo;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Enum;
using ObvaRo.Interface;
using RendaLia;
using RendaLia.Data;
using RendaLia.Enum;
using Xunit;
using Global = EvvaRio.Global;
using Board = ObvaRo.Data.Configuration.Module;
using VariableType = ObvaRo.Data.Configuration.VariableType;
using Module = ObvaRo.Data.Project.Module;
using User = ObvaRo.Data.UserInterfaceWeb.Engine.User;

namespace Tests.Part003
{
    public class WebEditorTests
    {
        /// <summary>
        /// Gives a new, empty folder under the system temp path with a random name, so runs never
        /// see one another's output.
        /// </summary>
        static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Binding to port 0 lets the system pick an unused loopback port. The port is read back
        /// and the listener stopped, so the caller gets a number it can hand to another server.
        /// </summary>
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Walks up from the test binaries' folder until a parent holds a "stubs" folder. It then
        /// runs the named script from stubs/Gateway with bash, passing the arguments as one
        /// space-separated string. It blocks until the script exits and fails the test on any
        /// non-zero exit code.
        /// </summary>
        static void Gateway(string script, string arguments)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
            var process = Process.Start(new ProcessStartInfo("bash", Path.Combine(dir, "stubs", "Gateway", script) + " " + arguments) { UseShellExecute = false });
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
        }

        /// <summary>
        /// JsonReaderWriterFactory maps JSON to XML. The document becomes an element named "root",
        /// each object member becomes a child named after its key, and each array entry becomes an
        /// "item" element. So {"users":[{"username":"anna"}]} is read below as
        /// Element("users").Elements() and then Element("username").
        /// </summary>
        static XElement ReadJson(string file)
        {
            // Max quotas lift the reader's default size limits, so large generated files still
            // load.
            using (XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader(File.ReadAllBytes(file), XmlDictionaryReaderQuotas.Max))
                return XElement.Load(reader);
        }

        static VariableType Type(ePhysical physical, string desc)
        {
            // First throws InvalidOperationException when the board settings hold no variable type
            // with this physical kind and description.
            return Global.Instance.BoardSettings.VariableTypeList.Cast<VariableType>().First(v => v.Physical == physical && v.Desc == desc);
        }

        /// <summary>
        /// A library object as the wizard library makes one: the first channel of a module, with its variable, copied.
        /// </summary>
        static ObjectVirtual LibraryObject(Board board, string desc, string code, bool output, string type)
        {
            // Owning the throwaway module by the board's ID gives it that board's inputs and
            // outputs, whose first channel is used below.
            var module = new Module { Desc = desc };
            module.IDOwner = board.ID;
            // An output gets a Flag variable and an input a Signed_Short one. The light is
            // therefore switched on a flag, while the temperature is read as a signed short.
            var variable = VariableCode.Create(desc, eNatureVar.Data, output ? eTypeVar.Flag : eTypeVar.Signed_Short, true);
            module.Variables.AddElement(variable, false);
            IChannel channel;
            if (output)
            {
                // The variable type is set before the driver is cast on the next line. That cast
                // throws InvalidCastException unless the channel's driver derives from
                // DriverHigh_Output_Base.
                module.Outputs[0].SetVariableTypeID(Type(ePhysical.Output, type).ID);
                ((DriverHigh_Output_Base)module.Outputs[0].DataDriverHigh.Type).VariableCodeID = variable.ID;
                channel = module.Outputs[0];
            }
            else
            {
                module.Inputs[0].SetVariableTypeID(Type(ePhysical.Input, type).ID);
                ((DriverHigh_Input_Base)module.Inputs[0].DataDriverHigh.Type).VariableCodeID = variable.ID;
                channel = module.Inputs[0];
            }
            // The template code given here ("LIGHT" or "TEMP") is what Casa maps to a web object
            // type through the administrator's items table.
            var item = new ObjectVirtual { Desc = desc, Type = eObjectType.Physical, Info = TemplateInfo.Create(code, new Version(1, 0, 0)) };
            // Only the chosen channel is passed with the module, so the object is built from that
            // single channel and its variable.
            item.Copy(module, new BaseDataList { (BaseData)channel });
            return item;
        }

        /// <summary>
        /// The program as it starts, with a wizard project "Casa" as the wizard leaves it (a light and a temperature
        /// sensor on the module of the kitchen, compiled), open in the web-interface editor.
        /// </summary>
        static ProjectEngine2 Casa()
        {
            Global.ApplicationStartupPath = AppDomain.CurrentDomain.BaseDirectory;
            // EvvaRio's interface files (SeldaRio, tested in this process too, reads its own).
            RendaLia.LanguageManager.FileInterface = "LanguageInterface";
            // The settings are loaded before the project is built: Type, LibraryObject and the
            // board lookup below read Global.Instance.BoardSettings.
            Global.Instance.Engine.LoadBoardSettings();
            Global.Instance.Engine.LoadWizardSettings();
            Global.Instance.Engine.LoadWizardLibrary();
            // Because && short-circuits, the user-interface settings are not loaded if the gateway
            // settings fail; the assertion fails in that case either way.
            Assert.True(Global.Instance.Engine.LoadGatewaySettings() && Global.Instance.LoadUserInterfaceSettings());
            Global.Instance.SelectedLanguage();
            Global.Instance.DevelopmentType = eGlobalType.Development_UserInterfaceWeb;
            // The administrator's items table gives the two library codes their web objects.
            foreach (Relationship relation in Global.Instance.UserInterfaceSettings.Items)
            {
                // Each relation is matched by type, and only the light and temperature relations
                // get new code lists; the others keep theirs.
                if (relation.Type == eTypeObject.Light_OnOff) relation.Codes = new System.Collections.Generic.List<string> { "LIGHT" };
                if (relation.Type == eTypeObject.Temperature) relation.Codes = new System.Collections.Generic.List<string> { "TEMP" };
            }

            // The project is built in wizard mode with one place, plan and room. That room is the
            // one Kitchen() reaches through the rooms section.
            var project = (ProjectEngine2)ProjectManager.Create("Casa");
            project.WizardMode = true;
            project.Initialize("Home", "Ground floor", "Kitchen");
            project.SetInstance();
            // First throws if the board settings list no SPES866 board.
            Board board = Global.Instance.BoardSettings.ModuleList.Cast<Board>().First(b => b.Type == eBoard.SPES866);
            var module = new Module { Desc = "Kitchen module" };
            module.IDOwner = board.ID;
            project.Rooms[0].Items.AddElement(module, false);
            ObjectVirtual light = LibraryObject(board, "Light", "LIGHT", true, "Relay");
            ObjectVirtual temperature = LibraryObject(board, "Temperature", "TEMP", false, "Analog");
            // The first output and first input of the kitchen module are mapped to the library
            // objects' channels, as the wizard does on a drop.
            project.WizardManager.Add(module.Outputs[0], light, light.Outputs[0].ID);
            project.WizardManager.Add(module.Inputs[0], temperature, temperature.Inputs[0].ID);
            // ToAdvanced's result is cast back and replaces the local project, so everything after
            // this works on the converted project.
            project = (ProjectEngine2)ObvaRo.Manager.ConvertProject.ToAdvanced(project, true, false);
            var compiler = new LannoTro.SettingsManager();
            compiler.SetProject(project, string.Empty, true);
            // A failed compile fails every test that calls Casa here, before any web file is
            // generated.
            Assert.True(compiler.RunCompile());
            project.UserInterfaceManager.ForceCompile = false;

            Global.Instance.Project = project;
            // The UI is refreshed in Italian, which makes "it" the first locale in the generated
            // locales.json.
            Global.Instance.ProjectUI.Refresh(Global.Instance.UserInterfaceSettings, eLanguage.IT, true);
            Global.Instance.ProjectFix();
            return project;
        }

        /// <summary>
        /// Searches every item of the categories section by description; First throws if nothing
        /// matches. It needs Casa to have refreshed ProjectUI.
        /// </summary>
        static VirtualObject_Category Object(string desc)
        {
            return Global.Instance.ProjectUI.Index.Sections[eSection.categories].GetAllItems(eRequest.all, eMethod.None, null)
                .Cast<VirtualObject_Category>().First(o => o.Desc == desc);
        }

        static BaseDataGUI Kitchen()
        {
            // The first entry of the rooms section holds items; its first item is the kitchen.
            // Renaming it changes the user-defined label and the name the compile checks.
            return ((IBaseDataGUIItems)Global.Instance.ProjectUI.Index.Sections[eSection.rooms].Items[0]).Items[0];
        }

        /// <summary>
        /// Answers each message box the program shows and keeps what it said.
        /// </summary>
        class MessageBoxes : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread, so it also runs inside the message
            /// loop of a modal box that the code under test is blocked on.
            /// </summary>
            readonly Timer m_timer = new Timer { Interval = 50 };
            public string Message;

            public MessageBoxes(DialogResult answer)
            {
                // Each 50 ms tick answers every open modal MessageControl. Message is overwritten
                // each time, so it keeps the text of the last box answered.
                m_timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot first, because closing a box changes
                    // Application.OpenForms while it is being walked.
                    foreach (MessageControl box in Application.OpenForms.OfType<MessageControl>().Where(f => f.Modal).ToList())
                    {
                        Message = box.Properties.Message;
                        // Setting DialogResult on a modal form closes it, which returns control to
                        // the code that showed it.
                        box.DialogResult = answer;
                    }
                };
                m_timer.Start();
            }

            public void Dispose() { m_timer.Dispose(); }
        }

        class Users : FormEditUsers
        {
            /// <summary>
            /// The subclass reaches the form's own controls, so tests can press buttons and read
            /// button state without a mouse.
            /// </summary>
            public bool CanDelete { get { return btDelete.Enabled; } }

            public void Select(string userName)
            {
                // Rows are matched through the User each row carries in its Tag; First throws if
                // no row has that user name.
                DataGridViewRow row = lw_elements.Rows.Cast<DataGridViewRow>().First(r => ((User)r.Tag).UserName == userName);
                lw_elements.ClearSelection();
                lw_elements.CurrentCell = row.Cells[row.Cells.Count - 1];
                row.Selected = true;
                // DoEvents lets the handlers queued by the selection change run before the caller
                // reads CanDelete.
                Application.DoEvents();
            }

            /// <summary>
            /// Text typed as the keyboard would: into the box that holds the focus, or after a Tab into the next one.
            /// </summary>
            public void Type(string text, bool tabFirst = false)
            {
                if (tabFirst)
                {
                    // The Tab key-down goes through PreProcessMessage, so focus moves by the
                    // form's own tab order, as it does from the keyboard.
                    Message tab = Message.Create(Focused().Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)Keys.Tab, IntPtr.Zero);
                    Focused().PreProcessMessage(ref tab);
                }
                // Focused() is read again here, so after a Tab the text goes into the control that
                // now holds the focus.
                Focused().Text = text;
            }

            Control Focused()
            {
                // Descends from the form through the child that contains the focus until it
                // reaches the control that has the focus itself. First throws if no child contains
                // it.
                Control focused = this;
                while (!focused.Focused) focused = focused.Controls.Cast<Control>().First(c => c.ContainsFocus);
                return focused;
            }

            public void ClickNew() { btNew.PerformClick(); }

            public void ClickSave() { btSave.PerformClick(); }
        }

        [Fact]
        public void TheWebFilesHoldTheUsersLanguagesAndTriggersEditedAsWellFormedJson()
        {
            Casa();
            IUserInterfaceManager ui = Global.Instance.ProjectUI;
            // The user's EN language should appear as "en" under "lang" in users.json.
            ui.Users.AddElement(new User { UserName = "anna", Desc = "Anna Rossi", Password = "secret", Language = eLanguage.EN }, true);
            Kitchen().Desc = "Cucina";
            // The languages dialog adds a locale with every label of the interface.
            ui.Locales.Add(eLanguage.EN);
            // Refreshing with the interface's label keys fills the new locale; "Cucina" then
            // becomes a user-defined label in both locales.
            ui.Locales.Refresh(ui.GetKeyLabels());
            // The temperature panel: a trigger below 18 degrees that switches the light.
            var trigger = (SpecificData_Trigger)Object("Temperature").SpecificData;
            // A unary trigger whose lesser-than action is set to 18 and targets the light object.
            // The generated triggers.json should hold exactly this one action.
            trigger.Trigger = true;
            trigger.TypeOperator = eTriggerTypeOperator.Unary;
            trigger.Actions.GetItem(eComparisonOperator.OPERATOR_LESSER_THAN).SetValue(18);
            trigger.Add(eComparisonOperator.OPERATOR_LESSER_THAN, Global.Instance.CreateNewVirtualObject_Item(Object("Light")), 0);
            string output = TempFolder();

            // The compile's generation into a chosen folder (Ctrl); showing the folder afterwards does not end it.
            Assert.True(Global.Instance.UIManager.GenerateFiles(Files.TemplateUIWebFolder, output));

            // Single fails if "anna" appears in users.json zero times or more than once.
            XElement anna = ReadJson(Path.Combine(output, "users.json")).Element("users").Elements().Single(u => u.Element("username").Value == "anna");
            Assert.Equal("Anna Rossi", anna.Element("name").Value);
            Assert.Equal("en", anna.Element("lang").Value);
            XElement locales = ReadJson(Path.Combine(output, "locales.json"));
            // The order is checked: "it" is the language Casa refreshed with, and "en" was added
            // afterwards.
            Assert.Equal(new[] { "it", "en" }, locales.Elements().Select(e => e.Name.LocalName));
            Assert.Equal("Cucina", locales.Element("it").Element(Locale.SECTION_USER_DEFINED).Element("Cucina").Value);
            // Not translated yet: the gateway shows the default language's text.
            Assert.Equal("", locales.Element("en").Element(Locale.SECTION_USER_DEFINED).Element("Cucina").Value);
            XElement action = ReadJson(Path.Combine(output, "triggers.json")).Element("triggers").Elements().Single().Element("actions").Elements().Single();
            Assert.Equal("OPERATOR_LESSER_THAN", action.Element("comparison_operator").Value);
            Assert.Contains("18", action.Element("values").Value);
            // No schedule was made, so the schedules array must be present but empty.
            Assert.Empty(ReadJson(Path.Combine(output, "schedules.json")).Element("schedules").Elements());
            // These files are only parsed; a malformed file makes the load throw and fails the
            // test.
            ReadJson(Path.Combine(output, "conf.json"));
            XDocument.Load(Path.Combine(output, "routing.html"));
            XDocument.Load(Path.Combine(output, "index.html"));
            // Each file is uploaded under the type it is kept under.
            Assert.All(Global.Instance.UIManager.Manager.Items, item => Assert.Equal(item.Key, item.Value.GetGatewayFileType()));
        }

        [Fact]
        public void AProjectWithModuleVariablesPassesTheCheckBeforeItIsSavedAndItsObjectsFindTheirItems()
        {
            // Save writes the project file only when the project equals its copy.
            Assert.True(Casa().Validate());
            // The light object gets the Light_OnOff type only through the "LIGHT" code that Casa
            // put in the items table.
            Assert.Equal(eTypeObject.Light_OnOff, Object("Light").Info.Type);
        }

        [Fact]
        public void ANameOutsideThePatternStopsTheCompileWithItsMessage()
        {
            Casa();
            // "#" makes the name fail the compile's name check.
            Kitchen().Desc = "Kitchen #1";
            string output = TempFolder();
            using (var editor = new FormUserInterfaceEditor())
            using (var boxes = new MessageBoxes(DialogResult.OK))
            {
                // DoCompile is non-public, so it is reached by reflection. The arguments are false
                // and the output folder, and a false return means the compile stopped.
                MethodInfo compile = typeof(FormUserInterfaceEditor).GetMethod("DoCompile", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.False((bool)compile.Invoke(editor, new object[] { false, output }));
                // The MessageBoxes helper captured the error box's text, which must begin with the
                // defined message and name the offending item.
                Assert.StartsWith(Global.Instance.DefineMessages.GetValue(ID_Message.MSG_ERROR_UNCORRECT_NAME), boxes.Message);
                Assert.Contains("Kitchen #1", boxes.Message);
            }
            // Nothing may be written to the output folder when the compile is refused.
            Assert.Empty(Directory.GetFiles(output));
        }

        [Fact]
        public void TheUploadStoresEveryWebFileOnTheGatewayWithItsMD5()
        {
            Casa();
            Assert.True(Global.Instance.UIManager.GenerateFiles(Files.TemplateUIWebFolder));
            // The gateway's HTTP port comes from the application configuration; a free port keeps
            // the stub from clashing with anything running.
            Global.Instance.Engine.AppConfiguration = new ApplicationConfiguration { UserType = UserType.Technical, PortGatewayHTTP = FreePort() };
            GatewayManager.DEFAULT_IP = "127.0.0.1";
            string folder = TempFolder();
            // The stub gets the HTTP port, a second free port and the folder where it keeps its
            // log and the stored files.
            Gateway("start.sh", GatewayManager.GetPortHTTP() + " " + FreePort() + " " + folder);
            try
            {
                // As the upload dialog does with the compiled files.
                Global.Instance.GatewayManagerHTTP.Initialize(Global.Instance.UIManager.Manager.GetFiles());
                // The result is checked inside try; stop.sh runs in finally, so the stub is
                // stopped even when the upload fails.
                Global.Instance.GatewayManagerHTTP.UploadFiles();
                Assert.Null(Global.Instance.GatewayManagerHTTP.GetResult());
            }
            finally { Gateway("stop.sh", folder); }

            var files = Global.Instance.GatewayManagerHTTP.Files;
            // Twelve files are expected, and the stub's log must hold one " STORE /" line per
            // file.
            Assert.Equal(12, files.Count);
            Assert.Equal(files.Count, File.ReadAllLines(Path.Combine(folder, "gateway.log")).Count(l => l.Contains(" STORE /")));
            // The UTF-8 bytes of each file's content are hashed and compared with the bytes the
            // stub stored under root.
            using (MD5 md5 = MD5.Create())
                foreach (ObvaRo.Gateway.GatewayFile file in files)
                    Assert.Equal(md5.ComputeHash(Encoding.UTF8.GetBytes(file.Content)),
                                 md5.ComputeHash(File.ReadAllBytes(Path.Combine(folder, "root", file.Path.TrimStart('/')))));
        }

        [Fact]
        public void APasswordTypedAfterTheUserNameStaysWithItsUserInUsersJson()
        {
            Casa();
            using (var form = new Users())
            {
                form.Show();
                // After New, the focus is on the user-name box, so "anna" goes there; the Tab then
                // moves to the password box.
                form.ClickNew();
                form.Type("anna");
                form.Type("pw1234", true);
                form.ClickSave();
            }
            string output = TempFolder();
            Assert.True(Global.Instance.UIManager.GenerateFiles(Files.TemplateUIWebFolder, output));
            XElement anna = ReadJson(Path.Combine(output, "users.json")).Element("users").Elements().Single(u => u.Element("username").Value == "anna");
            // The password has to be written with the user it was typed for, not with another row.
            Assert.Equal("pw1234", anna.Element("password").Value);
        }

        [Fact]
        public void TheGuestUserCannotBeDeleted()
        {
            Casa();
            // Only "anna" is added; Select("guest") below works only if the project already lists
            // a guest user.
            Global.Instance.ProjectUI.Users.AddElement(new User { UserName = "anna" }, true);
            using (var form = new Users())
            {
                form.Show();
                form.Select("guest");
                Assert.False(form.CanDelete);
                form.Select("anna");
                Assert.True(form.CanDelete);
            }
        }

        [Fact]
        public void AnItemDeletedInTheDesignerLeavesTheListOfItsSection()
        {
            // No project is needed: a bare section with one item is enough.
            var section = new IndexSection();
            section.Items.Add(new BaseDataGUI { Desc = "Lamp" }, false);
            // The same section is seen as a PolymerElement, the kind of object the designer works
            // with.
            EvvaRio.Data.PolymerElement wrapper = section;

            wrapper.GetItems().Single().Delete();

            // Deleting through the designer's view must also remove the item from the section's
            // own Items list.
            Assert.Empty(section.Items);
        }
    }
}
