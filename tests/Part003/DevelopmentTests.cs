/*
 * These tests drive EvvaRio's Global and its WinForms screens end to end. Each one starts Global
 * on a private copy of AppData, adds modules built from catalogue boards, and then saves and
 * reloads the project, compiles it, or works a screen. Screens are worked by calling their private
 * handlers through reflection. Start must run first in every test, because Board, AddModule and
 * the screens all read Global.Instance. Field and Handle reach private members by name, so
 * renaming one of those members breaks a test at run time, not at compile time.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Ex;
using EvvaRio.CustomControls;
using EvvaRio.DockContents;
using EvvaRio.FormBase;
using EvvaRio.Forms.Administrator;
using ObvaRo.Data;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using ObvaRo.Tools;
using Xunit;
using Board = ObvaRo.Data.Configuration.Module;
using Global = EvvaRio.Global;
using Module = ObvaRo.Data.Project.Module;

namespace Tests.Part003
{
    // Advanced development: project files, layout and compile, on the board catalogue shipped in AppData.
    public class DevelopmentTests
    {
        // EvvaRio's Global started in a fresh folder holding the shipped AppData, with a new project.
        static string Start()
        {
            // A random folder under the temp path keeps each test's files apart. Each shipped file
            // is copied with its path relative to AppData, so <base>/AppData/a/b.xml becomes
            // <folder>/AppData/a/b.xml; the +1 skips the separator after AppData.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string appData = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppData");
            foreach (string file in Directory.GetFiles(appData, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(folder, "AppData", file.Substring(appData.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            // The startup path is set before Initialize and the tool version only after it, so
            // Global starts on the copied folder.
            Global.ApplicationStartupPath = folder;
            Global.Instance.Initialize();
            // As the launcher does.
            Global.Instance.Engine.ToolVersion = typeof(Global).Assembly.GetName().Version;
            return folder;
        }

        static Board Board(string name)
        {
            // Single throws unless exactly one catalogue board has that description, so a missing
            // or duplicated board fails the test here.
            return Global.Instance.BoardSettings.ModuleList.Cast<Board>().Single(b => b.Desc == name);
        }

        // A board of the catalogue put in the first room; configured: its first input is a switch driving the variable "Door".
        static Module AddModule(IProject project, string board, bool configured)
        {
            // The module is tied to its catalogue board only through IDOwner, which holds the
            // board's ID.
            var module = new Module { Desc = board, IDOwner = Board(board).ID };
            if (configured)
            {
                var door = new VariableCode { Desc = "Door", Type = eTypeVar.Flag, Parent = module };
                module.Variables.AddElement(door, false);
                // The type is set before the cast below, which expects the input's DriverHigh to
                // be the switch driver by then. The driver stores the variable's ID, not the
                // variable itself.
                module.Inputs[0].SetVariableTypeID(Global.Instance.BoardSettings.VariableTypeList.Cast<ObvaRo.Data.Configuration.VariableType>().Single(t => t.Desc == "Switch").ID);
                ((DriverHigh_Input_Switch)module.Inputs[0].DriverHigh).VariableCodeID = door.ID;
            }
            // The module goes into the first room, so the project must already hold at least one
            // room.
            project.Rooms[0].Items.AddElement(module, false);
            return module;
        }

        static object Field(object item, string name)
        {
            // Instance | NonPublic finds private fields declared on the item's runtime type but
            // not those private to a base class. An unknown name gives a null FieldInfo and so a
            // NullReferenceException.
            return item.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(item);
        }

        // A handler of the screen run as its click or choice runs it.
        static void Handle(object item, Type owner, string handler)
        {
            // The owner type is passed because a private handler declared on a base class, such as
            // FormBaseList, cannot be found through the derived type. Both event arguments are
            // null, so the handler must not use them.
            owner.GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { null, null });
        }

        [Fact]
        public void AProjectSavedWithAModuleAndAConfiguredChannelLoadsBackWithThem()
        {
            string folder = Start();
            string path = Path.Combine(folder, "House.febprj");
            // The file Save as would have chosen.
            Assert.True(SharedMethods.Binary.Serialize(path, Global.Instance.Project, true));
            Assert.True(Global.Instance.ProjectLoadByPath(null, "", path));
            AddModule(Global.Instance.Project, "SPES866", true);

            Global.Instance.ProjectSave((Control)null);
            // A valid project goes to its own file, and nothing is left to save.
            Assert.True(Global.Instance.Project.IsEqual());
            Assert.False(File.Exists(Path.Combine(folder, "House~tmp.febprj")));

            // ProjectNew drops the module from memory, so the checks that follow pass only if the
            // module, its input type and its variable came back from the file.
            Global.Instance.ProjectNew(null, "");
            Assert.Empty(Global.Instance.Project.Modules);
            Assert.True(Global.Instance.ProjectLoadByPath(null, "", path));
            Module module = Assert.Single(Global.Instance.Project.Modules.Cast<Module>());
            Assert.Equal("SPES866", module.Owner.Desc);
            PhysicalInput input = module.Inputs[0];
            Assert.Equal("Switch", input.VariableTypeRef.Desc);
            // The variable is found again by the ID kept in the driver, so IDs must survive the
            // save and reload for this to match.
            Assert.Equal("Door", module.Variables.GetElementByID(((DriverHigh_Input_Switch)input.DriverHigh).VariableCodeID).Desc);
        }

        [Fact]
        public void CompilingWritesTheConfiguredModulesMapAndLeavesTheEmptyModuleOut()
        {
            // A maps subfolder becomes the project folder, so the only .bin files in it are the
            // ones this compile writes.
            string folder = Directory.CreateDirectory(Path.Combine(Start(), "maps")).FullName;
            IProject project = Global.Instance.Project;
            Module module = AddModule(project, "SPES866", true);
            Module spare = AddModule(project, "SPES881", false);
            project.PathFolder = folder;

            // The folder dialog is answered OK: it keeps the project's folder.
            using (var timer = new Timer { Interval = 50 })
            {
                bool answered = false;
                // Every 50 ms the timer sets OK on each open modal form, which closes it. The
                // answered flag records that a dialog was actually shown and answered.
                timer.Tick += (s, e) => { foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { dialog.DialogResult = DialogResult.OK; answered = true; } };
                timer.Start();
                // Mono now and then ends the folder dialog before it shows, unanswered: it is asked again.
                for (int i = 0; i < 3 && !answered; i++)
                    Assert.True(Global.Instance.CompileProject(project, false));
            }

            // The map is kept in the project and written as <project>_<module>_<code>.bin; the empty module is not compiled.
            ModuleSetting setting = Assert.Single(project.SettingManager.Cast<ModuleSetting>());
            Assert.Equal(module.ID, setting.IdModule);
            // For example, project P, module M and code text C give P_M_C.bin, and that file must
            // hold exactly the bytes of the map kept in the project.
            string bin = Path.Combine(folder, string.Format("{0}_{1}_{2}.bin", project.Name, module.Desc, module.Ident.Code.ToText()));
            Assert.Equal(setting.SettingsMap, File.ReadAllBytes(bin));
            Assert.Single(Directory.GetFiles(folder, "*.bin"));
            // The spare module, added with no configuration, must not appear in the report either.
            Assert.DoesNotContain(spare.Desc, File.ReadAllText(Path.Combine(folder, "Report_" + project.Name + ".xml")));
        }

        [Fact]
        public void CompileProgressFromTwoWorkerThreadsReturnsWhileAPropertyWindowIsOpen()
        {
            Start();
            Module module = AddModule(Global.Instance.Project, "SPES866", false);
            // As the catalogue drop does.
            module.UnLinkIdent();
            var card = new ModuleInfoControlEx();
            // The card shows the module's ident in a window from ShowMessageTaskWindows. FindForm
            // gets that window so the test can close it at the end, and DoEvents lets it appear
            // before progress starts.
            card.SetElement(module.Ident, true);
            Global.Instance.ShowMessageTaskWindows(null, card, Point.Empty);
            Form window = card.FindForm();
            Application.DoEvents();

            // Each compile raises its module's progress from a worker thread of its own; the window's hidden bar follows it.
            for (int i = 0; i < 2; i++)
            {
                // The worker is a background thread, so a hung worker cannot keep the test process
                // alive.
                var worker = new System.Threading.Thread(() => new ObvaRo.Manager.Progress { Sender = module }.Initialize(true, 1)) { IsBackground = true };
                worker.Start();
                // While it waits, up to 10 s, the test thread pumps messages, so a worker that
                // hands work to the UI thread can finish. If the worker is still alive afterwards,
                // the progress call has blocked.
                for (DateTime until = DateTime.Now.AddSeconds(10); worker.IsAlive && DateTime.Now < until; System.Threading.Thread.Sleep(10))
                    Application.DoEvents();
                Assert.False(worker.IsAlive);
            }
            window.Close();
        }

        [Fact]
        public void ABoardDraggedFromTheCatalogueOntoARoomBecomesAModuleOfThatRoom()
        {
            Start();
            IProject project = Global.Instance.Project;
            Room room = project.Rooms[0];
            Board board = Board("SPES881");
            using (var pane = new FormLayoutProject())
            {
                pane.Show();
                var tree = (TreeViewProject)Field(pane, "tvProject");
                tree.Initialize();
                Application.DoEvents();
                var view = (TreeViewEx)Field(tree, "treeView");
                // The centre of the room's node is in the container's coordinates and is turned
                // into screen coordinates, because DragEventArgs carries X and Y in screen
                // coordinates.
                Rectangle row = view.GetNodeByTag(room).Bounds;
                Point at = ((Control)Field(view, "Container")).PointToScreen(new Point(row.X + row.Width / 2, row.Y + row.Height / 2));
                // The catalogue pane drags its tree node, tagged with the board.
                var drag = new DragEventArgs(new DataObject(new TreeNode(board.Desc) { Tag = board }), 0, at.X, at.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
                // DragOver runs before DragDrop, in the order a real drag raises them, and both
                // receive the same args. The Effect they leave is then checked against Move, one
                // of the Copy and Move effects the drag offered.
                foreach (string handler in new[] { "tvRoot_DragOver", "tvRoot_DragDrop" })
                    typeof(TreeViewProject).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { tree, drag });
                Assert.Equal(DragDropEffects.Move, drag.Effect);
            }

            Module module = Assert.Single(room.Items.Cast<Module>());
            Assert.Equal(board.ID, module.IDOwner);
            // The new module must be both in the room and the only module of the project, and it
            // must be the same instance in each.
            Assert.Same(module, Assert.Single(project.Modules.Cast<Module>()));
        }

        [Fact]
        public void ATypeChosenForAChannelInTheModuleEditorShowsInItsPropertyTitleAndTheProjectTreesCount()
        {
            Start();
            Module module = AddModule(Global.Instance.Project, "SPES866", false);
            using (var pane = new FormLayoutProject())
            using (var editor = new FormModule { Element = module })
            {
                pane.Show();
                var tree = (TreeViewProject)Field(pane, "tvProject");
                tree.Initialize();
                editor.Show();
                // The first output picked in the Input / Output tree, then Led chosen as its type.
                typeof(FormModule).GetMethod("treeViewModule_TreeNodeSelected", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { module.Outputs[0], null });
                var panel = (PhysicalDriverAdvanced)Field(editor, "physicalDriverAdvanced");
                ((ComboBoxPhysical)Field(panel, "cbType")).SetID(Global.Instance.BoardSettings.VariableTypeList.Cast<ObvaRo.Data.Configuration.VariableType>().Single(t => t.Desc == "Led").ID);
                Handle(panel, typeof(PhysicalDriverAdvanced), "cbType_SelectionChangeCommitted");

                Assert.Equal("Output 1", module.Outputs[0].ToString());
                Assert.EndsWith("Output 1", ((Control)Field(editor, "gbProperty")).Text);
                // The project tree's Outputs node shows a count. With only the first output typed,
                // its text is expected to end in (1/4).
                Assert.EndsWith("(1/4)", ((TreeViewEx)Field(tree, "treeView")).GetNodeByTag(module.Outputs).Text);
            }
        }

        [Fact]
        public void APriorityTypedInTheOutgoingEditorIsShownInItsBoxAndSaved()
        {
            Start();
            Module module = AddModule(Global.Instance.Project, "SPES866", true);
            using (var editor = new FormEditVariableCodesOutgoing())
            {
                editor.SetModule(module);
                editor.Show();
                // New starts a record, then the variable is picked and committed, and only then is
                // the priority typed; this is the order a user follows.
                Handle(editor, typeof(FormBaseList), "toolBarButton_new_Click");
                var variable = (ComboBoxVariableCode)Field(editor, "cbVariableCode");
                variable.SetID(module.Variables.GetBaseList().Cast<VariableCode>().Single().ID);
                Handle(editor, typeof(FormEditVariableCodesOutgoing), "cbVariableCode_SelectionChangeCommitted");
                // The digits, right-aligned in the text box, show inside the 100 px of the Priority box and beside the spin buttons.
                var priority = (ControlValue)Field(editor, "nbPrio");
                var box = (NumericUpDown)Field(priority, "numericValue");
                var text = box.Controls.OfType<TextBox>().Single();
                Rectangle shown = text.RectangleToScreen(text.ClientRectangle);
                Assert.True(shown.Right <= priority.RectangleToScreen(priority.ClientRectangle).Right);
                // A NumericUpDown holds two child controls, the text box and the spin buttons, so
                // the control that is not the text box is the buttons. The digits must end left of
                // the buttons' edge.
                Assert.True(shown.Right <= box.Controls.Cast<Control>().Single(c => c != text).RectangleToScreen(Rectangle.Empty).Left);
                text.Text = "9";
                // Reading Value makes NumericUpDown parse the edited text, so the typed 9 is the
                // box's value before Save runs.
                Assert.Equal(9m, box.Value);
                Handle(editor, typeof(FormBaseList), "toolBarButton_save_Click");
                // Save must leave exactly one outgoing variable on the module, holding the typed
                // priority.
                Assert.Equal(9, Assert.Single(module.VariablesOutgoing.GetBaseList().Cast<VariableCodeOutgoing>()).Priority);
            }
        }

        [Fact]
        public void ABasketSavedInAModulesListEditorIsListed()
        {
            Start();
            Module module = AddModule(Global.Instance.Project, "SPES866", false);
            using (var editor = new FormEditBasket())
            {
                editor.SetModule(module);
                editor.Show();
                // New, a name typed, Save: the row holds n°, name and type, one value more than the list's two columns.
                Handle(editor, typeof(FormBaseList), "toolBarButton_new_Click");
                ((Control)Field(editor, "txtDesc")).Text = "Evening";
                Handle(editor, typeof(FormBaseList), "toolBarButton_save_Click");
                // Cells[1] holds the name, after the number in Cells[0]. The row's Tag must be the
                // very basket object stored in the module's list.
                var row = Assert.Single(editor.lw_elements.Rows.Cast<DataGridViewRow>());
                Assert.Equal("Evening", row.Cells[1].Value);
                Assert.Same(row.Tag, Assert.Single(module.BasketList.GetBaseList().Cast<BasketTime>()));
            }
        }

        [Fact]
        public void AConfiguredChannelWhoseTypeIsClearedTakesItsGenericNameAgain()
        {
            Start();
            Module module = AddModule(Global.Instance.Project, "SPES866", true);
            PhysicalInput input = module.Inputs[0];
            input.Desc = "Hall door";
            using (var panel = new PhysicalDriverAdvanced())
            {
                panel.Initialize(input);
                // Delete in the type box clears it, as the box allows.
                var type = (ComboBoxPhysical)Field(panel, "cbType");
                // OnKeyUp is a non-public method declared on ComboBoxBase, so it is found through
                // that type and called with Delete, as pressing the key would.
                typeof(ComboBoxBase).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(type, new object[] { new KeyEventArgs(Keys.Delete) });

                Assert.True(input.IsEmpty());
                // Clearing the type empties the input and replaces the typed name Hall door with
                // the generic Input 1.
                Assert.Equal("Input 1", input.Desc);
            }
        }
    }
}
