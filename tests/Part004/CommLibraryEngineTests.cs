/*
 * Checks how CommLibraryEngine frames a request and parses what comes back, without a real port.
 * Probe exposes the engine's send buffer, parsed reply and line through its protected members.
 * Line is a line whose incoming bytes are set up front. The tests build the identity request and
 * feed the engine its echo followed by the reply. They check the result with a good CRC, with a
 * bad one and with a noise byte between the frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommLibrary;
using Definition;
using Priletix.CommLibrary;
using Xunit;

namespace Tests.Part004
{
    public class CommLibraryEngineTests
    {
        class Probe : CommLibraryEngine
        {
            public List<byte> Sent { get { return m_packSend.Msg; } }
            public List<byte> Reply { get { return GetBufferMemory(); } }
            /// <summary>
            /// Lets a test replace the line the engine reads from, which GetPackets then uses.
            /// </summary>
            public BaseComLib Comm { set { m_comm = value; } }
        }

        /// <summary>
        /// A line that has already received the given bytes.
        /// </summary>
        class Line : BaseComLib
        {
            public List<byte> Received;
            public override bool Open() { return true; }
            public override bool ReOpen() { return true; }
            public override void Close() { }
            public override bool IsOpen() { return true; }
            protected override bool CheckBytesToRead() { return Received.Count > 0; }
            protected override eMessageDLL Send(byte[] msg) { return eMessageDLL.E_OK; }
            /// <summary>
            /// Hands over everything received at once and leaves an empty list, so a second read
            /// finds nothing and CheckBytesToRead turns false.
            /// </summary>
            protected override void GetData(ref List<byte> packReceive) { packReceive = Received; Received = new List<byte>(); }
        }

        static List<byte> Bytes(string hex)
        {
            // Each space-separated pair is one byte, so the strings must use single spaces and
            // have no trailing space.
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
            // Building the request fills m_packSend.Msg, which Sent returns.
            engine.Command_GetIdentity(ref buffer);
            Assert.Equal(Bytes(Request), engine.Sent);

            byte state = engine.GetFirstStatus();
            // state starts at GetFirstStatus and is passed by ref. The echo and the reply arrive
            // in one buffer, and the REPEAT result plus the filled reply buffer show that both
            // were read.
            Assert.Equal(eMessageDLL.REPEAT, engine.CheckParseBufferReceive(Bytes(Request + " " + Reply), ref state));
            // GetRange(3, 11) drops the three header bytes and the two trailing CRC bytes: 3 + 11
            // + 2 = 16, the reply's full length.
            Assert.Equal(Bytes(Reply).GetRange(3, 11), engine.Reply);
        }

        [Fact]
        public void ReplyWithABadCrcIsRejected()
        {
            var engine = new Probe();
            var buffer = new List<byte>();
            engine.Command_GetIdentity(ref buffer);

            byte state = engine.GetFirstStatus();
            // Only the reply's last byte changes, from 44 to 45, so the echo is untouched. The
            // expected result is FRAME_CORRECT instead of the REPEAT a good reply gives.
            Assert.Equal(eMessageDLL.FRAME_CORRECT, engine.CheckParseBufferReceive(Bytes(Request + " " + Reply.Replace("43 44", "43 45")), ref state));
        }

        [Fact]
        public void FramesWithANoiseByteBetweenThemAreAllRead()
        {
            var engine = new Probe();
            // One 00 byte sits between the echo and the reply; both frames must still come out, in
            // order.
            engine.Comm = new Line { Received = Bytes(Request + " 00 " + Reply) };
            Assert.Equal(new List<eTypeCommand> { eTypeCommand.GET_IDENTITY, eTypeCommand.ACK }, engine.GetPackets().ConvertAll(p => p.Command));
        }
    }
}
