/*
 * Drives the wizard forms and the wizard manager the way a user would, on a fresh copy of the
 * shipped AppData. WizardProject points Global.ApplicationStartupPath at that copy, initializes
 * the program and builds a Home project with one module in its Kitchen room. Apply and Connect
 * then add templates and connections as the template tree's drops and the connection dialogs do.
 * Editor runs the Customizations page's private selection handlers by reflection to see which
 * sub-panel opens. Global.Instance and ObvaRo.ProjectManager.Instance are shared state:
 * AndTemplate points the latter at a separate library project while it builds a template, then
 * restores it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvvaRio;
using EvvaRio.CustomControls;
using EvvaRio.Forms.Wizard;
using EvvaRio.Forms.Wizard.Panel;
using EvvaRio.Forms.Wizard.SubPanel;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Data.Project.Wizard;
using ObvaRo.Data.Project_Wizard;
using ObvaRo.Enum;
using ObvaRo.Interface;
using RendaLia.Enum;
using Xunit;
using LogicFunctionSetting = ObvaRo.Settings.Wizard.LogicFunction;

namespace Tests.Part003
{
    // The wizard on the shipped wizard library and settings (008's AppData), one SPES866 board in the project's room.
    public class WizardTests
    {
        /// <summary>
        /// Owner ID given to every module these tests create, and therefore the board whose
        /// channels they use.
        /// </summary>
        static readonly Guid Board866 = new Guid("00000002-7570-46c9-b283-000000000000");

        static IProject WizardProject(out Module module)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Each call copies AppData into a new random folder, so settings a test changes
            // (AndTemplate edits the wizard settings) do not carry into the copy the next test
            // starts from.
            CopyFolder(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppData"), Path.Combine(folder, "AppData"));
            // The program's own start on that folder (settings files, languages, events), as a screen then runs.
            Global.ApplicationStartupPath = folder;
            // Initialize reads its settings from the startup path set just above, so that path has
            // to be set first.
            Global.Instance.Initialize();
            Global.Instance.DevelopmentType = eGlobalType.Development_Wizard;
            RendaLia.Global.Instance.ToolVersion = new Version(1, 0, 0);
            var project = ObvaRo.ProjectManager.Create("Home");
            project.Initialize("Home", "Ground floor", "Kitchen");
            project.WizardMode = true;
            project.SetInstance();
            Global.Instance.Project = project;
            module = new Module { IDOwner = Board866 };
            project.Rooms[0].Items.AddElement(module, false);
            // RefreshParent is called after the module joins the room, so it is set up with its
            // place in the project.
            module.RefreshParent();
            return project;
        }

        static void CopyFolder(string from, string to)
        {
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // The path relative to the source root is taken by skipping the root and its
                // separator. For example, "/bin/AppData" and "/bin/AppData/Wizard/a.xml" give
                // "Wizard/a.xml" under the target.
                string target = Path.Combine(to, file.Substring(from.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                // File.Copy does not overwrite, so a target folder that already held these files
                // would throw; the random folder avoids that.
                File.Copy(file, target);
            }
        }

        static ObjectVirtual Template(string code)
        {
            // Single throws when the wizard library holds no template with this code, or more than
            // one.
            return Global.Instance.WizardLibrary.ObjectList.Cast<ObjectVirtual>().Single(o => o.Info.Code == code);
        }

        // A single-pin template as the template tree's drop gives it (FormApplyTemplate without its dialog).
        static ObjectVirtual Apply(string code, ObvaRo.Interface.IChannel channel)
        {
            ObjectVirtual data = Template(code);
            // With no owner the dialog is expected to return OK unattended. The template object
            // may be replaced through ref, which is why the updated data is returned.
            Assert.Equal(DialogResult.OK, FormApplyTemplate.ShowDialog(null, ref data, channel, null));
            return data;
        }

        // A two-pin template dropped on a channel of a module; in the dialog the user gives its pins the two channels.
        static ObjectVirtual Apply(string code, IChannel dropped, IChannel first, IChannel second)
        {
            ObjectVirtual data = Template(code);
            // seen counts ticks that find the dialog open. The pins are filled only on the second
            // such tick, once the dialog has gone through its own message loop.
            int seen = 0;
            using (var owner = new Form())
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // A second tick with the dialog open: its own message loop runs by then.
                    FormApplyTemplate form = Application.OpenForms.OfType<FormApplyTemplate>().FirstOrDefault();
                    if (form == null || ++seen < 2) return;
                    timer.Stop();
                    // Find returns the pin controls in child order, so pins[0] is the template's
                    // first pin. For SHADE that is Up: in
                    // ApplyingATemplateMapsItsPinsToTheChosenChannels, first = fourth gives the
                    // fourth output "Up".
                    List<TemplatePinCtrl> pins = Find<TemplatePinCtrl>(form).ToList();
                    Find<ComboBoxBaseList>(pins[0]).Single().SetID(first.ID);
                    Find<ComboBoxBaseList>(pins[1]).Single().SetID(second.ID);
                    // Clicking OK closes the modal dialog, so ShowDialog below returns and the
                    // using blocks dispose the timer and owner.
                    Find<Button>(form).Single(b => b.Name == "btOK").PerformClick();
                };
                timer.Start();
                // The dropped channel's module outputs are passed as the choices for the pins; the
                // cast throws if the channel's Parent is not a Module.
                Assert.Equal(DialogResult.OK, FormApplyTemplate.ShowDialog(owner, ref data, dropped, ((Module)dropped.Parent).Outputs));
            }
            return data;
        }

        // The editor the Customizations page shows once the user picks a channel in its tree or a connection in its list.
        static SubPanelBase Editor(object picked)
        {
            using (var page = new PageCustomizations())
            {
                // A Connection goes to the connection grid's handler and anything else to the
                // tree's handler. In both cases the picked object is passed as the sender.
                string handler = picked is Connection ? "gridConnections_SelectionChanged" : "tvObjects_NodeSelected";
                typeof(PageCustomizations).GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(page, new[] { picked, EventArgs.Empty });
                // SingleOrDefault gives null when the page opened no editor for the picked object,
                // which TheDimmerIsCustomizedFromItsConnection checks.
                return Find<SubPanelBase>(page).SingleOrDefault();
            }
        }

        // What the connection trees and FormConnection do for a stimulus dropped on an output, first choices taken
        // unless an action is given (the one the user picks in FormConnection's action list).
        static Connection Connect(IProject project, ObjectVirtual stimulus, ObjectVirtual output, Guid action = default(Guid))
        {
            IWizardManager manager = project.WizardManager;
            Connection connection = manager.CreateConnection(stimulus, output);
            connection.ModuleOut = project.GetModuleByObjectVirtual(output);
            connection.TagIn = stimulus;
            connection.TagOut = output;
            connection.ExtraStimulus = manager.GetExtraStimulus(output.Info.Code);
            // default(Guid) equals Guid.Empty, so without an action the first output link is
            // taken; otherwise the first link whose IdAction matches, and First throws if none
            // does.
            VariableLink linkOut = connection.VariableLinkOutList.Cast<VariableLink>().First(l => action == Guid.Empty || l.IdAction == action);
            // The first input link is used. The connection is passed by ref because SetConnections
            // may replace it, and the connection that is added and returned is whatever it leaves
            // there.
            manager.SetConnections(project, ref connection, (VariableLink)connection.VariableLinkInList[0], linkOut);
            manager.Add(connection);
            return connection;
        }

        static IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            // Depth-first: each child is yielded before its own descendants, so the results follow
            // the order of the Controls collections.
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                    yield return (T)child;
                foreach (T item in Find<T>(child))
                    yield return item;
            }
        }

        [Fact]
        public void NextStopsAtTheLastPageAndTheFirstPageIsReloadedEvenWhenShowing()
        {
            var pages = new WizardPageCollection();
            // Three stub pages indexed 0 to 2. Each event records the new index and the previous
            // one.
            for (int i = 0; i < 3; i++) pages.Add(i, new Page());
            var moves = new List<int[]>();
            pages.WizardPageLocationChanged += e => moves.Add(new[] { e.PageIndex, e.PreviousPageIndex });

            // Starting with no current page, the first move reports previous index -1.
            pages.MovePageFirst();
            pages.MovePageNext();
            pages.MovePageNext();
            Assert.False(pages.CanMoveNext);
            // Next on the last page moves nowhere and raises no event; the list below holds no
            // entry for it.
            pages.MovePageNext();
            Assert.Same(pages.LastPage, pages.CurrentPage);

            // A new or loaded project goes back to the first page, which shows again.
            pages.MovePageFirst();
            // The repeated MovePageFirst still raises an event ({0, 0}), which is the reload the
            // test name refers to.
            pages.MovePageFirst();
            Assert.Equal(new[] { new[] { 0, -1 }, new[] { 1, 0 }, new[] { 2, 1 }, new[] { 0, 2 }, new[] { 0, 0 } }, moves);
            Assert.False(pages.CanMovePrevious);
        }

        /// <summary>
        /// A page that is always valid and never busy, with no content, so the collection's moves
        /// are tested alone.
        /// </summary>
        class Page : IWizardPage
        {
            public UserControl Content { get { return null; } }
            public void Load() { }
            public void Save() { }
            public void Cancel() { }
            public bool IsBusy { get { return false; } }
            public string Text { get; set; }
            public bool PageValid { get { return true; } }
            public string ValidationMessage { get { return string.Empty; } }
        }

        [Fact]
        public void ApplyingATemplateMapsItsPinsToTheChosenChannels()
        {
            Module module;
            IProject project = WizardProject(out module);
            // Outputs 2 and 3 are used so that outputs 0 and 1 can be checked as left empty.
            PhysicalOutput third = module.Outputs[2], fourth = module.Outputs[3];

            // Dropped on the third output; in the dialog the user gives the shade's Up pin the fourth output and
            // its Down pin the third.
            Apply("SHADE", third, fourth, third);

            IWizardManager manager = project.WizardManager;
            Assert.Equal("Up", manager.GetChannel(fourth).Desc);
            Assert.Equal("Down", manager.GetChannel(third).Desc);
            // Both pins belong to one shade, so both channels return the same item.
            Assert.Same(manager.GetItem(fourth), manager.GetItem(third));
            Assert.True(module.Outputs[0].IsEmpty() && module.Outputs[1].IsEmpty());
        }

        [Fact]
        public void AConnectionThatWouldCloseALoopIsRefused()
        {
            Module module;
            IProject project = WizardProject(out module);
            // The button is not connected to either light; it only serves as a stimulus with no
            // path into the loop.
            ObjectVirtual button = Apply("BUTTON", module.Inputs[0]);
            ObjectVirtual hall = Apply("LIGHT", module.Outputs[0]);
            ObjectVirtual stairs = Apply("LIGHT", module.Outputs[1]);
            // The hall light's state switches the stairs light.
            Connect(project, hall, stairs);

            IWizardManager manager = project.WizardManager;
            // The button does not reach the stairs light through any existing connection, so this
            // pair is not recursive. Stairs back to hall would close hall → stairs → hall.
            Assert.False(manager.AreRecursiveConnection(button, stairs));
            // The stairs light switching the hall light back would close the loop.
            Assert.True(manager.AreRecursiveConnection(stairs, hall));
        }

        [Fact]
        public void CheckBuildReportsALogicFunctionLeftUnconnectedAndACompleteProjectConvertsAndCompiles()
        {
            Module module;
            IProject project = WizardProject(out module);
            ObjectVirtual and = AndTemplate();
            // The module is made again now that the settings give each module a logic function.
            project.Rooms[0].Items.Remove(module);
            module = new Module { IDOwner = Board866 };
            project.Rooms[0].Items.AddElement(module, false);
            module.RefreshParent();
            ObjectVirtual button = Apply("BUTTON", module.Inputs[0]);
            ObjectVirtual sw = Apply("SWITCH", module.Inputs[1]);
            ObjectVirtual light = Apply("LIGHT", module.Outputs[0]);
            // Index 0 holds the module's logic function, which the AND template is applied to with
            // the module's functions as the choices.
            LogicFunction function = module.LogicFunctions[0];
            Assert.Equal(DialogResult.OK, FormApplyTemplate.ShowDialog(null, ref and, function, module.LogicFunctions));
            // The logic function switches the light, with nothing on its operands yet.
            Connect(project, and, light);

            IWizardManager manager = project.WizardManager;
            Assert.False(manager.CheckBuild());
            // The build error list must hold exactly this function, whose operands are still
            // unset.
            Assert.Same(function, Assert.Single(manager.GetErrorBuilder()));

            // Its operands take the button and the switch, as the logic-function editor sets them.
            VariableLink press = (VariableLink)manager.GetVariableLinkInList(button)[0];
            VariableLink change = (VariableLink)manager.GetVariableLinkInList(sw)[0];
            // Each operand takes the first input link of its object, together with the input
            // channel and the link's reference ID.
            function.OperandoList[0].SetVarible(press, module.Inputs[0].ID, press.IdRef);
            function.OperandoList[1].SetVarible(change, module.Inputs[1].ID, change.IdRef);
            Assert.True(manager.CheckBuild());

            // Assert.Same checks that the conversion returns the same project instance rather than
            // a new one.
            Assert.Same(project, ObvaRo.Manager.ConvertProject.ToAdvanced(project, true, false));
            Assert.True(ObvaRo.Manager.ConvertProject.WithoutError());
            var settings = new RendaLia.SettingsManager();
            settings.SetProject(project, string.Empty, true);
            Assert.True(settings.RunCompile());
            // The compile must yield a single settings entry, and it must belong to this module.
            Assert.Equal(module.ID, Assert.Single(ObvaRo.Global.Instance.SettingManager).IdModule);
            Assert.True(project.Validate());
        }

        [Fact]
        public void TheDimmerIsCustomizedFromItsConnection()
        {
            Module module;
            IProject project = WizardProject(out module);
            ObjectVirtual dimmer = Apply("DIMMER", module.Outputs[0]);
            Connection connection = Connect(project, Apply("BUTTON", module.Inputs[0]), dimmer);

            // A dimmer connection opens the dimmer sub-panel, while selecting the dimmer's own
            // channel in the tree opens nothing.
            Assert.IsType<SubPanelDimmer>(Editor(connection));
            // Its editor edits the connection's patterns: the dimmer itself in the tree opens none.
            Assert.Null(Editor(new System.Windows.Forms.Ex.TreeViewEx.TreeNodeEx { Tag = module.Outputs[0] }));
        }

        [Fact]
        public void TheShadeOpensItsMotionTimesEditor()
        {
            Module module;
            WizardProject(out module);
            // First pin (Up) on output 0 and second pin (Down) on output 1, so output 1 below is
            // the shade's Down channel.
            Apply("SHADE", module.Outputs[0], module.Outputs[0], module.Outputs[1]);

            Assert.IsType<SubPanelShade>(Editor(new System.Windows.Forms.Ex.TreeViewEx.TreeNodeEx { Tag = module.Outputs[1] }));
        }

        [Fact]
        public void AShadeClosingInMoreThanAHundredSecondsShowsThatTimeInItsEditor()
        {
            Module module;
            WizardProject(out module);
            ObjectVirtual shade = Apply("SHADE", module.Outputs[0], module.Outputs[0], module.Outputs[1]);
            ((EstimationMotion)shade.GetEstimationMotionList()[0]).TimeCloseValue = 1500;

            SubPanelBase editor = Editor(new System.Windows.Forms.Ex.TreeViewEx.TreeNodeEx { Tag = module.Outputs[1] });
            // The Down time box is a private field of the editor, so it is read by reflection.
            var down = (NumericUpDown)typeof(SubPanelShade).GetField("nbTimeDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(editor);
            // The stored 1500 shows as 150. That is above NumericUpDown's default Maximum of 100,
            // so the box must have a higher maximum to show it.
            Assert.Equal(150m, down.Value);
        }

        [Fact]
        public void AShadesDownConnectionLandsOnItsDownOutputWithItsOnPattern()
        {
            Module module;
            IProject project = WizardProject(out module);
            ObjectVirtual shade = Apply("SHADE", module.Outputs[0], module.Outputs[0], module.Outputs[1]);

            // The action chosen is the manual-down one, so Connect takes the output link for that
            // action rather than the first.
            Connection down = Connect(project, Apply("BUTTON", module.Inputs[0]), shade, Global.Instance.WizardSettings.ActionID_ShadeManualDown);

            // The down connection must land on output 1, the shade's Down pin, and carry an On
            // pattern.
            Assert.Same(module.Outputs[1], down.ChannelOut);
            Assert.NotNull(down.GetPattern(ePatternType.On));
        }

        [Fact]
        public void AConvertedWizardProjectsShadeIsInTheWebEditor()
        {
            Module module;
            IProject project = WizardProject(out module);
            Apply("SHADE", module.Outputs[0], module.Outputs[0], module.Outputs[1]);
            Apply("LIGHT", module.Outputs[2]);
            // As the wizard's compile page leaves it for the web-interface editor.
            ObvaRo.Manager.ConvertProject.ToAdvanced(project, true, false);
            var settings = new RendaLia.SettingsManager();
            settings.SetProject(project, string.Empty, true);
            Assert.True(settings.RunCompile());

            // After conversion and compile, the web UI is refreshed in Italian, as the
            // web-interface editor would show it.
            Global.Instance.ProjectUI.Refresh(Global.Instance.UserInterfaceSettings, Language.Data.eLanguage.IT, true);
            var objects = Global.Instance.ProjectUI.Index.Sections[eSection.categories].GetAllItems(eRequest.all, eMethod.None, null);
            // The order is checked: the shade's object comes before the light's, and there are
            // exactly these two.
            Assert.Equal(new[] { typeof(ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Category_Shade), typeof(ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Category_LightOnOff) }, objects.Cast<object>().Select(o => o.GetType()));
        }

        [Fact]
        public void TheTemplatesPageTreeScrolledDownKeepsItsChannelsInViewWhenAChannelTakesATemplate()
        {
            Module module;
            IProject project = WizardProject(out module);
            // A 300 by 150 client area is small enough that the tree has to scroll to reach the
            // outputs.
            using (var form = new Form { ClientSize = new System.Drawing.Size(300, 150) })
            {
                // The Templates page's project tree (rooms down to the channels), scrolled down to the board's first output.
                var tree = new TreeViewProject { Dock = DockStyle.Fill, Project = project };
                // The filter shows rooms down to the module's info, inputs and outputs, as the
                // Templates page does.
                tree.Filter = TreeViewProject.eFilterNode.Domotica | TreeViewProject.eFilterNode.Module_Info
                    | TreeViewProject.eFilterNode.Module_Inputs | TreeViewProject.eFilterNode.Module_Outputs;
                form.Controls.Add(tree);
                form.Show();
                // Initialize runs after Show, so the nodes get laid out and have real bounds to
                // scroll to.
                tree.Initialize();
                var view = Find<System.Windows.Forms.Ex.TreeViewEx>(tree).Single();
                // Scrolling to the node's top edge brings the first output to the top of the view;
                // DoEvents lets the scroll be painted before visibility is checked.
                view.AutoScrollPosition = new System.Drawing.Point(0, view.GetNodeByTag(module.Outputs[0]).Bounds.Top);
                Application.DoEvents();
                Assert.True(view.IsVisible(view.GetNodeByTag(module.Outputs[0])));

                // A dimmer dropped on it; the module's node is refreshed as after each drop.
                Apply("DIMMER", module.Outputs[0]);
                // Module_Changed rebuilds the module's node after the drop. The output node must
                // still be in view afterwards, not scrolled back to the top.
                tree.RefreshElementStatus(null, RendaLia.Data.eContext.Module_Changed, module);
                Assert.True(view.IsVisible(view.GetNodeByTag(module.Outputs[0])));
            }
        }

        // A logic function "AND" as the administrator makes one from an advanced module: its result drives a virtual
        // relay through the expression of two propositions and is published; one function per module.
        static ObjectVirtual AndTemplate()
        {
            WizardSettings settings = Global.Instance.WizardSettings;
            // One logic function per module is what makes the new module in CheckBuild… get
            // exactly one function.
            settings.LogicFunctionSetting.Max = 1;
            // The operand accepts objects with the BUTTON or SWITCH code, which are the two the
            // test later wires in.
            var operand = new LogicFunctionSetting.Operand { Codes = new ObvaRo.Tools.StringArray("BUTTON,SWITCH") };
            settings.LogicFunctionSetting.LogicFunctions.Add(new LogicFunctionSetting { Code = "AND", Used = true, Operator = "And", Operands = new LogicFunctionSetting.OperandCollection { operand } });
            // Each action of each relationship is allowed to use the AND function, so a connection
            // from the function to a light can be made.
            foreach (Relationship relationship in settings.Relationships)
                foreach (Relationship.Action action in relationship.ActionList)
                    action.CodesLogicalFunction = new ObvaRo.Tools.StringArray("AND");

            // The template module is built inside a separate library project set as the current
            // instance; the test's project is put back at the end.
            IProject current = ObvaRo.ProjectManager.Instance;
            var library = ObvaRo.ProjectManager.Create("Library");
            library.Initialize("Place", "Plan", "Room");
            ObvaRo.ProjectManager.Instance = library;
            var module = new Module { IDOwner = Board866 };
            library.Rooms[0].Items.AddElement(module, false);
            module.RefreshParent();
            PhysicalOutput output = module.Outputs[0];
            // The output's variable type is set before its driver is cast to
            // DriverHigh_Output_Relay on the next lines.
            output.SetVariableTypeID(new Guid("00000001-0001-0000-0001-000000000001"));
            VariableCode result = Variable(module, "Result");
            ((DriverHigh_Output_Relay)output.DataDriverHigh.Type).VariableCodeID = result.ID;
            // Two relay patterns: "True" switches the output on (V = true) and "False" switches it
            // off.
            var yes = new DriverHigh_Output_Relay.Pattern { ID = Guid.NewGuid(), Desc = "True", V = true, Type = ePatternType.On };
            var no = new DriverHigh_Output_Relay.Pattern { ID = Guid.NewGuid(), Desc = "False", Type = ePatternType.Off };
            output.DataDriverHigh.AddPattern(yes);
            output.DataDriverHigh.AddPattern(no);
            // An expression of two operands joined by the And operator set below.
            var expression = new Expression { Desc = "A and B", NOperand = 2 };
            for (int i = 0; i < 2; i++)
            {
                var proposition = new Proposition { Desc = i == 0 ? "A" : "B" };
                // Each proposition compares a new flag variable named after it with 1, so A and B
                // each hold when their flag is set.
                proposition.OperandoList[0].Value = Variable(module, proposition.Desc).ID;
                proposition.OperandoList[1].Value = 1;
                module.Propositions.AddElement(proposition, false);
                expression.OperandoList[i].Type = eTypeOperandoExp.Proposition;
                expression.OperandoList[i].ConditionID = proposition.ID;
            }
            expression.OperatorList[0] = eOperatorExp.And;
            module.Expressions.AddElement(expression, false);
            // The two commands drive the output: "True" applies the On pattern when the expression
            // holds, and the negated "False" applies the Off pattern when it does not.
            module.Commands.AddElement(new Command { Desc = "True", ConditionID = expression.ID, PatternID = yes.ID, LoadID = output.ID }, false);
            module.Commands.AddElement(new Command { Desc = "False", ConditionID = expression.ID, Negate = true, PatternID = no.ID, LoadID = output.ID }, false);
            // Result is published as an outgoing variable, which makes the function's result
            // usable by connections.
            module.VariablesOutgoing.AddElement(VariableCodeOutgoing.Create(result.ID, "Result", true, false, true, false), true);
            module.RefreshParent();

            var channels = new BaseDataList();
            channels.Add(output, false);
            var and = new ObjectVirtual { Desc = "AND", Type = eObjectType.LogicFunction };
            // The template is copied from the module with only the relay output as its channel.
            and.Copy(module, channels, false);
            and.Info.Code = "AND";
            and.Info.Version = new Version(1, 0, 0);
            // Instance is restored only here, at the end; the test's project is current again once
            // the template has been built.
            ObvaRo.ProjectManager.Instance = current;
            return and;
        }

        static VariableCode Variable(Module module, string desc)
        {
            // A flag variable of nature Data, added to the module so that propositions and drivers
            // can refer to it by ID.
            VariableCode variable = VariableCode.Create(desc, eNatureVar.Data, eTypeVar.Flag, true);
            module.Variables.AddElement(variable, false);
            return variable;
        }

        [Fact]
        public void FinishingTheWizardSavesTheLastPageAndCompletesBeforeTheFormCloses()
        {
            Module module;
            IProject project = WizardProject(out module);
            // A backup is taken so that the project compares as unchanged when the wizard closes.
            project.Backup();
            // The bus is idle (a scan an earlier test left running would keep the page busy).
            RendaLia.Base.BaseManager.CommLibrary.IsBusy = false;
            using (var host = new FormWizardHost())
            {
                host.Show();
                // Pages load through the message loop, so messages are pumped for half a second
                // before Finish.
                host.WizardPages.MovePageLast();
                // As the user sees it: the last page has loaded (pages load through the message loop).
                for (DateTime loaded = DateTime.Now.AddMilliseconds(500); DateTime.Now < loaded; System.Threading.Thread.Sleep(20))
                    Application.DoEvents();
                // The handler records whether, at the moment WizardCompleted fires, the form is
                // still open and already set to OK.
                bool openAtCompletion = false;
                host.WizardCompleted += () => openAtCompletion = !host.IsDisposed && host.DialogResult == DialogResult.OK;

                // The user clicks Next (Finish) on the last page.
                typeof(FormWizardHost).GetMethod("btNext_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(host, new object[] { host, EventArgs.Empty });

                // Completion has to run while the form is open with an OK result, and the form has
                // to be disposed once the click returns.
                Assert.True(openAtCompletion);
                Assert.True(host.IsDisposed);
            }
        }

        [Fact]
        public void ADoorLockOnAChannelWithoutAnOutputDriverLoadsAndSaves()
        {
            Module module;
            WizardProject(out module);
            // A door lock whose channel has no output driver (an output with no variable type yet).
            var doorLock = new ObjectVirtual { Desc = "Door" };
            // The door lock holds the module's first output, which has no variable type and so no
            // output driver.
            doorLock.Outputs.Add(module.Outputs[0], false);
            using (var panel = new SubPanelDoorLock())
            {
                // The panel takes its data as a table keyed by type; here only the object virtual
                // is given.
                panel.SetData(new ObvaRo.Tools.HashtableEx { { SubPanelManager.eTypeTable.ObjectVirtual, doorLock } });

                // With no output driver, the panel has no driver to edit. The save click that
                // follows must not throw: reflection would surface an exception as
                // TargetInvocationException and fail the test.
                Assert.Null(panel.Driver);
                typeof(SubPanelBase).GetMethod("btSave_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });
            }
        }

        [Fact]
        public void TheActionsEditorListsItsRelationshipsActions()
        {
            Module module;
            WizardProject(out module);
            // First throws if no relationship in the wizard settings has any action.
            Relationship owner = Global.Instance.WizardSettings.Relationships.Cast<Relationship>().First(r => r.ActionList.Count > 0);
            using (var form = new EvvaRio.Forms.Administrator.FormWizardSettingsActions { OwnerElement = owner })
            {
                form.Show();

                // The form's rows carry the actions in their Tags, and they must match the
                // relationship's action list one for one, in order.
                Assert.Equal(owner.ActionList.Cast<object>(), form.lw_elements.Rows.Cast<DataGridViewRow>().Select(r => r.Tag));
            }
        }
    }
}
