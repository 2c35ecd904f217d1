/*
 * Tests the core data library through its globals and data classes, covering project conversion,
 * XML settings files, ID assignment, enum text tables, LED-pattern references, variable packing,
 * gateway configuration, JSON output and project backup. Helpers build shared state in
 * Global.Instance and ProjectManager.Instance: AddBoard adds one board to the global settings and
 * caches it, and AddModule hangs modules off that board in a project's first room. Tests that swap
 * the current project put the earlier one back in a finally block, and file tests write into a
 * fresh temp folder.
 */
using System.IO;
using System.Threading.Tasks;
using ObvaRo;
using ObvaRo.Data;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Enum;
using ObvaRo.Gateway;
using ObvaRo.Tools;
using Xunit;
using Board = ObvaRo.Data.Configuration.Module;
using LedPattern = ObvaRo.Data.Project.LedPattern;
using Module = ObvaRo.Data.Project.Module;

namespace Tests.Part007
{
    // One class: Global.Instance and ProjectManager.Instance are shared by the whole process.
    public class ObvaRoTests
    {
        static string TempFolder()
        {
            // A random name under the temp path gives a folder that no other run uses.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Cached after the first call, so the process's global settings get only this one board
        /// however many tests call AddBoard.
        /// </summary>
        static Board m_board;

        static Board AddBoard()
        {
            if (m_board != null) return m_board;
            m_board = new Board { Type = eBoard.SPES866 };
            m_board.Input.Max = 4;
            m_board.Output.Max = 2;
            Global.Instance.BoardSettings.ModuleList.AddElement(m_board);
            return m_board;
        }

        /// <summary>
        /// Links the module to the board through IDOwner and puts it in the first room; the project
        /// must already have been initialized with at least one room.
        /// </summary>
        static Module AddModule(IProject project, Board board, string desc)
        {
            var module = new Module { Desc = desc };
            module.IDOwner = board.ID;
            project.Rooms[0].Items.AddElement(module, false);
            return module;
        }

        [Fact]
        public void OldProjectConvertsToTheCurrentOneWithItsModules()
        {
            Board board = AddBoard();
            // Name, user and notes are set on the old engine so the test can check the conversion
            // carries them over.
            var old = new ProjectEngine { Name = "Villa", User = "Anna", Notes = "old" };
            old.Initialize("Home", "Ground floor", "Hall");
            Module module = AddModule(old, board, "Hall module");

            // Convert also makes the converted project the current one, which the last assertion
            // checks.
            ProjectEngine2 converted = ProjectManager.Convert(old);

            // The new name is the old one with _converted appended.
            Assert.Equal("Villa_converted", converted.Name);
            Assert.Equal("Anna", converted.User);
            Assert.Equal("old", converted.Notes);
            Assert.Single(converted.Modules);
            Assert.Equal("Hall module", converted.GetModuleByID(module.ID).Desc);
            // Places are rebuilt as new objects, not shared with the old project.
            Assert.NotSame(old.Places[0], converted.Places[0]);
            Assert.Same(converted, ProjectManager.Instance);
        }

        [Fact]
        public void BoardSettingsRoundTripThroughXml()
        {
            var settings = new BoardSettings();
            var board = new Board { Type = eBoard.SPES868A, Desc = "Relay board" };
            board.Output.Max = 8;
            settings.ModuleList.Add(board, false);
            settings.VariableTypeList.Add(new ObvaRo.Data.Configuration.VariableType { Code = 17, Physical = ePhysical.Output, ClassType = eClassType.Digital }, false);

            string folder = TempFolder();
            // Serialize writes the settings as XML under the given file name in the folder and
            // returns true on success.
            Assert.True(SharedMethods.Serialize(folder, "BoardSettings.xml", settings));
            var loaded = new BoardSettings();
            // Deserialize fills loaded through ref from the same file.
            Assert.True(SharedMethods.Deserialize(folder, "BoardSettings.xml", ref loaded));

            // CompareTo is expected to return 0 for settings equal to the ones saved.
            Assert.Equal(0, loaded.CompareTo(settings));
            Assert.Equal(eBoard.SPES868A, loaded.ModuleList[0].Type);
            Assert.Equal(8, loaded.ModuleList[0].Output.Max);
            Assert.Equal(17, loaded.VariableTypeList[0].Code);
        }

        [Fact]
        public async Task NewBoardsAddedToTheSettingsGetDistinctIDs()
        {
            var settings = new BoardSettings();
            var second = new Board { Type = eBoard.SPES865B };
            second.Input.Max = 8;
            // The adds run on a pool thread so that a hang shows up as a timeout: WhenAny returns
            // the add task only if it ends within 5000 ms.
            var add = Task.Run(() =>
            {
                settings.ModuleList.AddElement(new Board { Type = eBoard.SPES865A });
                settings.ModuleList.AddElement(second);
            });
            // Each new board needs an ID of its own, or the second AddElement never returns.
            Assert.Same(add, await Task.WhenAny(add, Task.Delay(5000)));
            Assert.Equal(2, settings.ModuleList.Count);
            // The first board's ID must not be reused for the second.
            Assert.NotEqual(settings.ModuleList[0].ID, settings.ModuleList[1].ID);
        }

        [Fact]
        public void InitializerPairsTextsWithValuesInEnumValuesOrder()
        {
            // Enum.GetValues order puts the negative None last.
            var list = Tables.Initializer<ePhysical>("in", "out", "general", "logic", "none");

            // One entry per ePhysical value, five in all, each paired with a text in
            // Enum.GetValues order.
            Assert.Equal(5, list.Count);
            // GetValue looks up by the integer value and GetItem by the enum member; both must
            // find the text paired with that member.
            Assert.Equal("in", list.GetValue((int)ePhysical.Input));
            Assert.Equal("logic", list.GetItem(ePhysical.LogicalFunction).Description);
            Assert.Equal("none", list.GetItem(ePhysical.None).Description);
            // Entries past the texts keep the member name; TOT has no entry.
            var partial = Tables.Initializer<eTypeVar>("flag");
            // Four entries for one text: those without a text take their member name with
            // underscores as spaces, so Unsigned_Byte becomes Unsigned Byte.
            Assert.Equal(4, partial.Count);
            Assert.Equal("Unsigned Byte", partial.GetValue((int)eTypeVar.Unsigned_Byte));
        }

        [Fact]
        public void ReferencesOfLedPatternsThatContinueIntoEachOtherAreCollected()
        {
            // x continues into a, a into b and b back into a: a loop that does not pass through x.
            var module = new Module();
            // The module needs an ID before patterns are added under it.
            module.CreateID();
            var x = new LedPattern { StepTime = 1 };
            var a = new LedPattern { StepTime = 2 };
            var b = new LedPattern { StepTime = 3 };
            foreach (var pattern in new[] { x, a, b })
                module.LedPatterns.AddElement(pattern);
            x.IndexMID = a.ID;
            a.IndexMID = b.ID;
            b.IndexMID = a.ID;
            // Filled by GetAllReferences through ref.
            var references = new BaseDataList();

            // The walk must stop at the loop instead of going round it until the stack overflows.
            module.GetAllReferences(ref references, new LedPattern { IndexMID = x.ID });

            // The walk starts from a fresh pattern continuing into x, visits x, a, b and then
            // meets a again; both loop members must be collected even so.
            Assert.True(references.Contains(a.ID));
            Assert.True(references.Contains(b.ID));
        }

        [Fact]
        public void ANewTemperatureTriggerSpansTheSensorRange()
        {
            // A trigger made with the default constructor must already cover -10 to 100.
            var trigger = new SpecificData_Trigger_Temperature();
            Assert.Equal(-10, trigger.Min);
            Assert.Equal(100, trigger.Max);
        }

        [Fact]
        public void AVariableReplacedByOneWithOtherDataIsNoLongerPacked()
        {
            var variables = new VariableCodeList();
            // The two variables differ only in nature, Data against Event; they share a name, type
            // and the last flag.
            VariableCode light = VariableCode.Create("Light", eNatureVar.Data, eTypeVar.Flag, true);
            variables.AddElement(light, false);
            VariableCode edited = VariableCode.Create("Light", eNatureVar.Event, eTypeVar.Flag, true);
            // Sharing the ID makes the second AddElement replace the first variable.
            edited.ID = light.ID;
            variables.AddElement(edited, false);

            // The replaced variable must no longer be counted, or packing it throws.
            Assert.Equal(new byte[] { 0 }, variables.GetN((int)eTypeVar.Flag));
            // GetN gives a single byte 0 for Flag and GetDataN gives nothing, so neither the
            // replaced variable nor its Event replacement is packed as data.
            Assert.Empty(variables.GetDataN((int)eTypeVar.Flag));
        }

        [Fact]
        public void GatewayConfigurationReadsBackTheModesItWrites()
        {
            var configuration = new GatewayConfiguration();
            // A new configuration reads back static WLAN mode, channel 1 and the default NTP.
            Assert.Equal(eGWMode.Static, configuration.GetModeWLan());
            Assert.Equal(eWFChannel.Channel1, configuration.GetChannel());
            Assert.Equal(eNTP.Default, configuration.GetNTP());

            // Modes are held as strings; the string ap must read back as AccessPoint.
            configuration.wlan_mode = "ap";
            // The crypto field stores the WPA2 entry's DescriptionExtra, and GetCrypto maps that
            // string back to the enum value.
            configuration.wlan_crypto = Tables.SecurityDefine.GetItem(eSecurity.WPA2).DescriptionExtra;
            configuration.ntp = "time.example.org";

            Assert.Equal(eGWMode.AccessPoint, configuration.GetModeWLan());
            Assert.Equal(eSecurity.WPA2, configuration.GetCrypto());
            // With ntp set to a server name, CanCustomizeNTP is expected to be true.
            Assert.True(configuration.CanCustomizeNTP());
        }

        [Fact]
        public void AnUnsetValueIsWrittenAsJsonNull()
        {
            var items = new ObvaRo.Json.JsonItems();
            items.Add("name", null);
            // Output uses \n line breaks and " : " between key and value, and a null value is
            // written as the bare word null.
            Assert.Equal("{\n\"name\" : null\n}", items.ToJson());
        }

        [Fact]
        public void ANumberIsWrittenWithAPointAndACharAsAStringUnderACommaCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // A culture whose decimal separator is a comma; the JSON must still show a point.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var items = new ObvaRo.Json.JsonItems();
                items.Add("level", 1.5);
                items.Add("key", 'a');
                // Items are separated by " ," and a line break, and the char value is quoted like
                // a string.
                Assert.Equal("{\n\"level\" : 1.5 ,\n\"key\" : \"a\"\n}", items.ToJson());
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void RestoreGivesBackTheProjectBackedUpBeforeAnotherWasSet()
        {
            // Kept so the finally block can put the current project back for later tests.
            IProject current = ProjectManager.Instance;
            IProject saved = ProjectManager.Create("Saved");
            try
            {
                ProjectManager.Instance = saved;
                // BackupIstance records the current project, so RestoreIstance can return to it
                // after another one has been set.
                ProjectManager.BackupIstance();
                ProjectManager.Instance = ProjectManager.Create("Other");
                ProjectManager.RestoreIstance();
                Assert.Same(saved, ProjectManager.Instance);
            }
            finally { ProjectManager.Instance = current; }
        }
    }
}
