using System.Collections.Generic;
using Definition;
using SerialCommLibrary;

namespace CommLibrary
{
    /// <summary>
    /// A protocol over the serial transport: the subclass builds each frame into m_packSend and hands it to
    /// m_comm.MakeProtocol, and its parser fills m_packReceive from the reply.
    /// </summary>
    public abstract class CommLib
    {
        protected PackSend m_packSend = new PackSend();
        protected PackReceive m_packReceive = new PackReceive();
        protected BaseComLib m_comm;
        private string m_com;

        protected CommLib()
        {
            m_comm = SerialComLib.Instance(this);
        }

        /// <summary>
        /// Parses a chunk of received bytes, going on from state; RECEIVING asks for more.
        /// </summary>
        public abstract eMessageDLL CheckParseBufferReceive(List<byte> bufferReceived, ref byte state);
        public abstract byte GetFirstStatus();
        public abstract byte GetEndStatus();

        /// <summary>
        /// The port (a COM name from the options) and speed the next Connect opens.
        /// </summary>
        public void Init(string com, int baud)
        {
            m_com = com;
            m_comm = SerialComLib.Instance(this);
            m_comm.Setup(com, baud);
        }

        public bool Connect()
        {
            return m_comm.Open();
        }

        public void Disconnect()
        {
            m_comm.Close();
        }

        public bool IsOpen
        {
            get { return m_comm.IsOpen(); }
        }

        /// <summary>
        /// True while the port given to Init is still among the ports of this machine.
        /// </summary>
        public bool Exist()
        {
            return Win32DeviceMgmt.GetAllCOMPorts().Exists(p => p.name == m_com);
        }

        /// <summary>
        /// Sends m_packSend and waits for the reply; true when it came.
        /// </summary>
        protected bool Transmit()
        {
            return m_comm.Transmit(true) == eMessageDLL.REPEAT;
        }

        protected bool TransmitOnly()
        {
            return m_comm.Transmit(false) == eMessageDLL.E_OK;
        }

        /// <summary>
        /// The bytes received since the last call, waiting up to the read timeout for the first.
        /// </summary>
        protected List<byte> ReceiveOnly()
        {
            return m_comm.Receive(m_comm.TimeoutR);
        }

        /// <summary>
        /// The data of the last reply.
        /// </summary>
        protected List<byte> GetBufferMemory()
        {
            return new List<byte>(m_packReceive.Msg);
        }
    }
}
