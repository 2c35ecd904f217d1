/*
 * Tests the compiler that builds a module's settings map, plus two pieces of web-interface output,
 * all on a small in-memory project. CreateProject makes the project through ProjectManager, adds a
 * board to Global.Instance.BoardSettings only if none is there yet, and sets Compiler's static
 * version bytes. This gives each test the same module layout. A SettingsManager is then given the
 * project and compiles it; the maps end up in Global.Instance.SettingManager. The class implements
 * IRefreshable so a test can register it with DataSourceManager and collect the compiler's
 * messages in m_messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DataSourceChange;
using DataSourceChange.Data;
using DataSourceChange.Interface;
using LannoTro;
using LannoTro.Base;
using LannoTro.Data;
using LannoTro.Setting;
using ObvaRo;
using ObvaRo.Data;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using Xunit;
using Board = ObvaRo.Data.Configuration.Module;
using Module = ObvaRo.Data.Project.Module;

// Global.Instance, ProjectManager.Instance and the compiler's error flag are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.Part005
{
    public class CompilerTests : IRefreshable
    {
        /// <summary>
        /// Gets entries only while a test has this instance registered for
        /// eContextCompiler.AddMessage.
        /// </summary>
        readonly List<string> m_messages = new List<string>();

        /// <summary>
        /// Takes the message text from the first argument of each notification.
        /// </summary>
        void IRefreshable.RefreshElementStatus(object sender, Context context, params object[] arg) { m_messages.Add(arg[0].ToString()); }

        // A project with one room holding a module whose first input is in use and a module left empty.
        static ProjectEngine2 CreateProject(out Module module, out Module spare)
        {
            // Boards all get the same ID, so the one board of the settings is shared with other tests.
            if (Global.Instance.BoardSettings.ModuleList.Count == 0)
            {
                // A board with two inputs and two outputs is added only on the first call; later
                // calls reuse it.
                var added = new Board();
                added.Input.Max = 2;
                added.Output.Max = 2;
                Global.Instance.BoardSettings.ModuleList.AddElement(added);
            }
            Board board = Global.Instance.BoardSettings.ModuleList[0];
            var project = (ProjectEngine2)ProjectManager.Create("Plant");
            project.Initialize("Home", "Ground floor", "Kitchen");
            module = new Module { Desc = "Board" };
            module.IDOwner = board.ID;
            // A VariableTypeID on input 0 is what marks that input as in use; the spare module's
            // inputs get none.
            module.Inputs[0].VariableTypeID = Guid.NewGuid();
            project.Rooms[0].Items.AddElement(module, false);
            spare = new Module { Desc = "Spare" };
            spare.IDOwner = board.ID;
            project.Rooms[0].Items.AddElement(spare, false);
            // These bytes are copied into each compiled map; the layout test finds them as the six
            // bytes starting at offset 94.
            Compiler.MapVersion = new List<byte> { 1, 2 };
            Compiler.ToolVersion = new List<byte> { 3, 4, 5, 6 };
            return project;
        }

        /// <summary>
        /// Reads a big-endian 16-bit word: bytes 0x12 and 0x34 at index and index + 1 give 0x1234.
        /// </summary>
        static ushort Word(byte[] map, int index) { return (ushort)((map[index] << 8) + map[index + 1]); }

        [Fact]
        public void TheCompiledMapIsLaidOutByThePointerTableAndItsChecksumZeroesIt()
        {
            Module module, spare;
            ProjectEngine2 project = CreateProject(out module, out spare);
            var manager = new SettingsManager();
            manager.SetProject(project, string.Empty);

            Assert.True(manager.RunCompile());

            // One settings entry per module ID is expected; Single fails if the module has none or
            // several.
            byte[] map = Global.Instance.SettingManager.Single(s => s.IdModule == module.ID).SettingsMap;

            // Every area sits where its table entry points, in table order; empty areas point nowhere.
            var table = new SettingMapPointer();
            // Each pointer is initialized against the same project and module the compiler used,
            // so its data area should match what was written.
            foreach (var pointer in table.Items) pointer.Initialize(project, module);
            // Areas start right after the pointer table, which has one two-byte word per pointer
            // up to TOT; if TOT were 20, the first area would start at byte 40.
            ushort address = (ushort)(2 * (int)ePointer.TOT);
            for (int i = 0; i < table.Items.Length; i++)
            {
                // An empty area's word is 0xFFFF and does not move the running address on; EndMap
                // is left out of this check.
                if (i != (int)ePointer.EndMap && table.Items[i].IsEmpty())
                {
                    Assert.Equal(ushort.MaxValue, Word(map, 2 * i));
                    continue;
                }
                // EndMap has no area of its own; its word is checked after the loop.
                if (i == (int)ePointer.EndMap) continue;
                Assert.Equal(address, Word(map, 2 * i));
                // The check field's content depends on the whole map, so for that area only the
                // position and the advance by its size are checked.
                if (i != (int)ePointer.CheckFieldArea)
                    Assert.Equal(table.Items[i].GetDataArea().ToArray(), map.Skip(address).Take(table.Items[i].GetSize()).ToArray());
                address += table.Items[i].GetSize();
            }
            // EndMap's word holds the map's total length in bytes.
            Assert.Equal(map.Length, Word(map, 2 * (int)ePointer.EndMap));
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6 }, map.Skip(94).Take(6).ToArray());

            // The checksum written into the check field makes the XOR of all the map's words zero.
            ushort sum = 0;
            // A word XORed with itself gives zero, so folding in the stored checksum cancels the
            // XOR of all the other words.
            for (int i = 0; i < map.Length; i += 2) sum ^= Word(map, i);
            Assert.Equal(0, sum);
        }

        [Fact]
        public void ADynamicLedPatternWithoutSourceVariableFailsTheCompileWithAnError()
        {
            Module module, spare;
            ProjectEngine2 project = CreateProject(out module, out spare);
            // A Pattern_2 pattern with no source variable set is what the compile must reject.
            module.LedOnOffPatterns.AddElement(new LedOnOffPattern { Desc = "Blink", Type = eTypePattern.Pattern_2 });
            module.RefreshParent();
            var manager = new SettingsManager();
            manager.SetProject(project, string.Empty);
            // Registering before the compile lets the error reach RefreshElementStatus; the
            // finally block unregisters so later tests do not feed this instance.
            DataSourceManager.Add(this, eContextCompiler.AddMessage);
            try
            {
                Assert.False(manager.RunCompile());
            }
            finally { DataSourceManager.Remove(this); }

            // A failed compile must leave no settings entry behind, not even for the valid spare
            // module.
            Assert.Empty(Global.Instance.SettingManager);
            // The message names the module in quotes and the pattern in brackets.
            Assert.Contains("Module: \"Board\", LedOnOffPattern [Blink], VariableCode not defined", m_messages);
        }

        /// <summary>
        /// TypeForm is used as a bit set: ANDing the web-images value with the union of the other
        /// two kinds must give None, so they share no bit.
        /// </summary>
        [Fact]
        public void AWebImagesFormIsNeitherAPropositionNorATemporalCondition()
        {
            // The module form picks its editor by testing the kind's bits.
            Assert.Equal(TypeForm.None, TypeForm.UI_Web_Images & (TypeForm.Proposition | TypeForm.TemporalConditions));
        }

        [Fact]
        public void AShadesUpRequestWritesItsUpRelay()
        {
            // A shade whose up relay is variable 10 and down relay variable 20, as the web-interface editor keeps it.
            LannoTro.Gateway.Base.TemplateBase.ReadTemplate(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates"));
            // The Relationship, registered in the global settings below, gives the shade its
            // object type through IdInfo.
            var info = new ObvaRo.Data.UserInterfaceWeb.Relationship { ID = Guid.NewGuid(), Type = eTypeObject.Shade };
            var shade = new ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Category_Shade { Desc = "Blind", IdInfo = info.ID };
            shade.ReadRequests.Add(eValue.percentuage, 30);
            // The third argument carries the variable id that the JSON is expected to show for the
            // relay.
            shade.WriteRequests.Add(eValue.releUp, 0, 10, 0, 0, true);
            shade.WriteRequests.Add(eValue.releDown, 0, 20, 1, 0, true);
            var shades = new ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Types { Category = eCategories.Shades };
            shades.Items.Add(shade);
            var categories = new ObvaRo.Data.UserInterfaceWeb.Engine.Section_Categories { Type = eSection.categories };
            categories.Items.Add(shades);
            // The engine's index holds one categories section, which holds one Shades group with
            // one shade.
            var engine = new UserInterfaceEngine();
            engine.Index.Sections.Add(categories);
            string text;
            // The Relationship is added only for this call and removed in finally, so other tests
            // find the global settings as before.
            ObvaRo.Global.Instance.UserInterfaceSettings.Items.AddElement(info);
            try
            {
                // GetContentsVirtualObjects is private, so it is invoked by reflection on an
                // instance whose SelectedObject is the engine.
                text = (string)typeof(LannoTro.Gateway.VirtualObjectsJs).GetMethod("GetContentsVirtualObjects", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(new LannoTro.Gateway.VirtualObjectsJs { SelectedObject = engine }, null);
            }
            finally { ObvaRo.Global.Instance.UserInterfaceSettings.Items.Remove(info); }

            // The text is cut from writeRequestUp to writeRequestDown, so the 10 found must belong
            // to the up block; this relies on up coming before down in the output.
            string up = text.Substring(text.IndexOf("\"writeRequestUp\""));
            Assert.Contains("\"variable_id\": 10,", up.Remove(up.IndexOf("\"writeRequestDown\"")));
        }
    }
}
