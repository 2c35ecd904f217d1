using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Definition;
using Priletix.CommLibrary;
using SerialCommLibrary;
using Xunit;

namespace Tests.Part004
{
    public class CommLibraryEngineTests
    {
        class Probe : CommLibraryEngine
        {
            public List<byte> Sent { get { return m_packSend.Msg; } }
            public List<byte> Reply { get { return GetBufferMemory(); } }
        }

        static List<byte> Bytes(string hex)
        {
            return hex.Split(' ').Select(b => Convert.ToByte(b, 16)).ToList();
        }

        // The broadcast identity request, its echo by the adapter, then the adapter's reply:
        // ACK [code 20 00 00 01][echoed 13][id 00]["1.4"].
        const string Request = "A5 13 04 FF FF FF FF 85 79";
        const string Reply = "A5 01 0B 20 00 00 01 13 00 31 2E 34 00 00 43 44";

        [Fact]
        public void RequestIsFramedWithItsCrcAndTheReplyAfterTheEchoIsRead()
        {
            var engine = new Probe();
            var buffer = new List<byte>();
            engine.Command_GetIdentity(ref buffer);
            Assert.Equal(Bytes(Request), engine.Sent);

            byte state = engine.GetFirstStatus();
            Assert.Equal(eMessageDLL.REPEAT, engine.CheckParseBufferReceive(Bytes(Request + " " + Reply), ref state));
            Assert.Equal(Bytes(Reply).GetRange(3, 11), engine.Reply);
        }

        [Fact]
        public void ReplyWithABadCrcIsRejected()
        {
            var engine = new Probe();
            var buffer = new List<byte>();
            engine.Command_GetIdentity(ref buffer);

            byte state = engine.GetFirstStatus();
            Assert.Equal(eMessageDLL.FRAME_CORRECT, engine.CheckParseBufferReceive(Bytes(Request + " " + Reply.Replace("43 44", "43 45")), ref state));
        }

        [Fact]
        public void ScanFindsTheModulesOnTheBusAndReadsTheirVersion()
        {
            using (new BusModules())
            {
                var engine = new CommLibraryEngine();
                engine.Init(BusModules.Com, 38400);
                Assert.True(engine.Connect());
                try
                {
                    // As the bus scan runs it: keep-alives pile up between reads, each is answered.
                    SerialComLib.DiscardInBuffer = false;
                    Assert.True(engine.Command_SetSpecialMode_Broadcast(eModality.SCAN, 0x00, 120));
                    var found = new SortedSet<string>();
                    DateTime end = DateTime.Now.AddSeconds(10);
                    while (found.Count < 3 && DateTime.Now < end)
                        foreach (CommLibraryEngine.Packet packet in engine.GetPackets())
                            if (packet.Command == eTypeCommand.KEEP_ALIVE)
                            {
                                found.Add(BitConverter.ToString(packet.Data.GetRange(0, 4).ToArray()));
                                engine.Command_DetectedBoard(packet.Data.GetRange(0, 4).ToArray());
                            }
                    SerialComLib.DiscardInBuffer = true;
                    engine.Command_SetSpecialMode_Broadcast(eModality.SCAN, 0x02, 0x00);
                    Assert.Equal(new[] { "04-12-34-01", "08-12-34-02", "1C-12-34-03" }, found);

                    var identity = new List<byte>();
                    engine.SetCodeBoard(new byte[] { 0x08, 0x12, 0x34, 0x02 });
                    Assert.True(engine.Command_GetIdentity(eIdIdentity.Fw_Version, ref identity));
                    Assert.Equal("1.3", Encoding.ASCII.GetString(identity.GetRange(6, 5).ToArray()).TrimEnd('\0'));
                }
                finally
                {
                    SerialComLib.DiscardInBuffer = true;
                    engine.Disconnect();
                }
            }
        }
    }
}
