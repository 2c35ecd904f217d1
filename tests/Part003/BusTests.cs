/*
 * Drives the program's bus features against a separate process, started by BusModules on a fixed
 * COM name, that answers as three modules and keeps their configuration memory in a JSON file
 * named after that port. Each test first calls Setup to load board settings and point the
 * program's options at that port. It then keeps the process open only for a using block, so the
 * process is killed when the block ends. The scan test clicks the scan window's start button and
 * pumps window messages until the bus manager has run and stopped. The download test compiles a
 * two-module project and compares the memory file with the compiled map. The sniffer test sends a
 * corrupted frame and a real request, then reads back the decoded packets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using EvvaRio.DockContents;
using EvvaRio.Forms.Download;
using ObvaRo;
using ObvaRo.Data;
using ObvaRo.Data.Project;
using Priletix.CommLibrary;
using RendaLia;
using Tests.Part004;
using Xunit;
using Module = ObvaRo.Data.Project.Module;

namespace Tests.Part003
{
    public class BusTests
    {
        /// <summary>
        /// Must run before anything opens the bus, because board settings have to load first. The
        /// COM number is taken from the port name: "COM57" gives Substring(3) = "57", so Com = 57.
        /// </summary>
        static void Setup()
        {
            RendaLia.Global.ApplicationStartupPath = AppDomain.CurrentDomain.BaseDirectory;
            Assert.True(RendaLia.Global.Instance.LoadBoardSettings());
            // The contexts the program's start gives the shared control classes.
            Priletix.Controls.UserControlRefreshable.ContextUserType = RendaLia.Data.eContext.UserTypeChange;
            Priletix.Controls.UserControlRefreshable.ContextSelectLanguage = RendaLia.Data.eContext.Selected_Language;
            Priletix.Controls.UserControlRefreshable.LanguageManger = EvvaRio.Global.Instance.LanguageManager;
            EvvaRio.Global.Instance.Engine.ToolVersion = new Version(0, 9, 16);
            EvvaRio.Global.Instance.AppConfiguration.Com = int.Parse(BusModules.Com.Substring(3));
        }

        /// <summary>
        /// Keeps the window message loop running on the test thread in 20 ms sleeps until done
        /// returns true or the given seconds pass. It doesn't report which of the two ended it, so
        /// the caller's asserts decide.
        /// </summary>
        static void Pump(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Finds the button by its control name anywhere below form; Single throws if that name is
        /// missing or used twice.
        /// </summary>
        static void Click(Control form, string name)
        {
            ((Button)form.Controls.Find(name, true).Single()).PerformClick();
        }

        // The stand-in's configuration memory of a module, address by address.
        static byte[] Memory(string code)
        {
            // Reads the whole file on each call, so the result is what the process had written at
            // the moment of the call.
            string state = File.ReadAllText(BusModules.Com + ".json");
            // Keeps everything from the module's quoted code onward; the first '}' after it closes
            // that module's entries.
            string module = state.Substring(state.IndexOf("\"" + code + "\""));
            // Takes only entries whose key is six uppercase hex digits and whose value is two, in
            // file order, and turns each value into one byte; for example "00000A": "FF" gives
            // 255.
            return Regex.Matches(module.Substring(0, module.IndexOf('}')), "\"[0-9A-F]{6}\": \"([0-9A-F]{2})\"").Cast<Match>()
                .Select(m => Convert.ToByte(m.Groups[1].Value, 16)).ToArray();
        }

        [Fact]
        public void TheScanWindowListsTheModulesOnTheBusWithTheirTypeAndVersions()
        {
            Setup();
            BusManager manager = EvvaRio.Global.Instance.BusManager;
            manager.TimeoutKeepAlive = 2;
            using (new BusModules())
            using (var scan = new FormScan())
            {
                scan.Show();
                Click(scan, "btStart");
                // The first wait lets the scan start, since IsRun is false until it does; the
                // second waits for it to finish. Without the first wait, the second could pass
                // before any scan had run.
                Pump(() => manager.IsRun(), 5);
                Pump(() => !manager.IsRun(), 15);

                Assert.Equal(3, scan.ModuleInfoList.Count);
                // Each ident is written as code, type, firmware version and setting version, and
                // the list is sorted, so the order in which the modules answered doesn't matter.
                Assert.Equal(new[] { "04-12-34-01 SPES865B 1.2 2.1", "08-12-34-02 SPES866 1.3 2.2", "1C-12-34-03 SPES881 2.0 3.0" },
                    manager.Items.Cast<IdentTable>().Select(i => string.Format("{0} {1} {2} {3}",
                        BitConverter.ToString(i.Code.ToArray()), i.GetModuleType(), i.FwVersion, i.SettingVersion)).OrderBy(s => s));
            }
        }

        [Fact]
        public void TheProjectDownloadFillsTheModuleAndReportsTheOneThatDoesNotAnswerAsFailed()
        {
            Setup();
            var project = (ProjectEngine2)ProjectManager.Create("Plant");
            project.Initialize("Home", "Ground floor", "Kitchen");
            // Only this module's code answers on the bus; the second module's code, ending 09,
            // doesn't, which gives the failed row expected below.
            Module answering = AddModule(project, "Relays", 0x08, 0x12, 0x34, 0x02);
            AddModule(project, "Gone", 0x08, 0x12, 0x34, 0x09);
            project.SaveSettingToFile = false;
            var compiler = new RendaLia.SettingsManager();
            compiler.SetProject(project, Path.GetTempPath());
            // Compiling fills project.SettingManager, and the answering module's map is taken from
            // it by the module's ID.
            Assert.True(compiler.RunCompile());
            byte[] map = project.SettingManager.Find(s => s.IdModule == answering.ID).SettingsMap;
            // What Download settings reads back from such a map to offer the modules of its board.
            var file = new RendaLia.Setting.FileSettings();
            Assert.True(file.Load(map));
            Assert.Equal(ObvaRo.Enum.eBoard.SPES866, file.BoardCompatibility);

            using (new BusModules())
            using (var form = new FormDownloadSettingsProject())
            {
                form.SetElement(project);
                form.Show();
                Application.DoEvents();
                Click(form, "btDownload");

                ListView results = (ListView)form.Controls.Find("lvModules", true).Single();
                // Rows follow the project's module order: the answering module first, reported
                // completed, then the absent one, reported failed. Column 2 holds the status text.
                Assert.Equal(new[] { EvvaRio.Global.Instance.DefineMessages.GetValue(ID_Message.MSG_DOWNLOAD_COMPLETED),
                                     EvvaRio.Global.Instance.DefineMessages.GetValue(ID_Message.MSG_DOWNLOAD_FAIL) },
                    results.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
                // The bytes the process stored for that module must equal the compiled map byte
                // for byte, so the download wrote all of it.
                Assert.Equal(map, Memory("08123402"));
            }
        }

        static Module AddModule(ProjectEngine2 project, string name, params byte[] code)
        {
            // The board type is the first code byte shifted right by two, so 0x08 >> 2 = 2. First
            // throws if no board of that type exists.
            var board = ObvaRo.Global.Instance.BoardSettings.ModuleList.Cast<ObvaRo.Data.Configuration.Module>()
                .First(b => (int)b.Type == code[0] >> 2);
            var module = new Module { Desc = name, IDOwner = board.ID };
            module.Inputs[0].VariableTypeID = Guid.NewGuid();
            var ident = new IdentTable { IDOwner = board.ID };
            ident.Code.Initialize(code);
            module.LinkIdent(ident);
            project.Rooms[0].Items.AddElement(module, false);
            return module;
        }

        class BrokenFrame : CommLibraryEngine
        {
            // The frame as the program sends it, but with its last CRC byte changed.
            public void Send(byte command, params byte[] data)
            {
                // MakeProtocolBase builds the complete frame into m_packSend.Msg. Flipping every
                // bit of the last byte with XOR 0xFF makes sure it differs from the computed CRC.
                MakeProtocolBase(command, data);
                m_packSend.Msg[m_packSend.Msg.Count - 1] ^= 0xFF;
                TransmitOnly();
            }
        }

        /// <summary>
        /// Polls the sniffer for one second and keeps every packet it hands back; a packet that
        /// arrives after that second is not in this call's result.
        /// </summary>
        static List<CommLibraryEngine.Packet> Listen(SnifferManager sniffer)
        {
            var packets = new List<CommLibraryEngine.Packet>();
            DateTime end = DateTime.Now.AddSeconds(1);
            while (DateTime.Now < end)
                packets.AddRange(sniffer.GetMessageCommandList());
            return packets;
        }

        [Fact]
        public void TheSnifferDecodesTheRepliesToGetVariableAndDropsAFrameWithABadCrc()
        {
            Setup();
            var sniffer = new SnifferManager();
            using (new BusModules())
            {
                Assert.True(sniffer.Connection());
                try
                {
                    // The adapter echoes the broken frame and the modules ignore it; then the request itself.
                    new BrokenFrame().Send((byte)eTypeCommand.GET_VARIABLEs, 0x00, 0x00, 0x12, 0x34);
                    // Collects what follows the broken frame before the request is sent, so any
                    // packet the broken frame produced would appear at the start of the list
                    // checked below.
                    var packets = Listen(sniffer);
                    sniffer.Send_GetVariables(0x1234);
                    packets.AddRange(Listen(sniffer));

                    // The request's echo, then each module's reply.
                    Assert.Equal(new[] { "GET_VARIABLEs", "ACK", "ACK", "ACK" }, packets.Select(p => p.Command.ToString()));
                    // packets[2] is the second ACK. Its decoded rows are joined as name|value, and
                    // this one is the reply from the module whose code ends 02.
                    Assert.Equal(new[] { "Command|ACK", "DataLen|11", "REPLY|", " - CodeBoard|SPES866 - (08123402)",
                                         " - Command Eco|GET_VARIABLEs", " - Address|00001234", " - Buffer|00-00" },
                        sniffer.GetInfo(packets[2]).Select(row => string.Join("|", row)));
                }
                finally { sniffer.Disconnect(); }
            }
        }
    }
}
