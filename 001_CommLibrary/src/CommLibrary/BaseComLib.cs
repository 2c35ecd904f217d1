using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Definition;

namespace CommLibrary
{
    /// <summary>
    /// Transport under a protocol (CommLib): sends the frame the protocol made, hands what comes back to
    /// the protocol's parser until a frame ends, and tells the registered windows of traffic and state.
    /// </summary>
    public abstract class BaseComLib
    {
        public class ComSetup
        {
            public string NameCom = "COM1";
            public int Baud = 38400;
            public ComTimes Times = new ComTimes();
        }

        /// <summary>
        /// The protocol whose parser reads the replies.
        /// </summary>
        protected static CommLib m_Platform;
        protected ComSetup m_comSetup = new ComSetup();
        /// <summary>
        /// m_timeoutR is also how long a reply is awaited, in ms.
        /// </summary>
        protected int m_timeoutR = 500;
        protected int m_timeoutW = 500;
        protected DateTime m_lastTxTime;
        protected bool Sospend;
        private PackSend m_packSend;

        public abstract bool Open();
        public abstract bool ReOpen();
        public abstract void Close();
        public abstract bool IsOpen();
        protected abstract bool CheckBytesToRead();
        protected abstract eMessageDLL Send(byte[] msg);
        protected abstract void GetData(ref List<byte> packReceive);

        public virtual void SetTimeout(int timeoutR, int timeoutW)
        {
            m_timeoutR = timeoutR;
            m_timeoutW = timeoutW;
        }

        internal void Setup(string nameCom, int baud)
        {
            m_comSetup.NameCom = nameCom;
            m_comSetup.Baud = baud;
        }

        /// <summary>
        /// The frame the next Transmit sends.
        /// </summary>
        public void MakeProtocol(PackSend packSend)
        {
            m_packSend = packSend;
        }

        /// <summary>
        /// Sends the frame. With waitReply the bytes received go to the parser until it ends a frame
        /// (REPEAT: the reply; FRAME_CORRECT: another or a broken frame) or m_timeoutR ms pass
        /// (E_COMMUNICATION).
        /// </summary>
        internal eMessageDLL Transmit(bool waitReply)
        {
            byte[] msg = m_packSend.Msg.ToArray();
            eMessageDLL ret = Send(msg);
            SendLog(eMessageCode.WM_TX_STRING, msg);
            SendLed(ret == eMessageDLL.E_OK ? eMessageCode.WM_TX_OK : eMessageCode.WM_TX_KO);
            if (ret != eMessageDLL.E_OK || !waitReply) return ret;

            byte state = m_Platform.GetFirstStatus();
            DateTime start = ComTimes.GetTime();
            ret = eMessageDLL.RECEIVING;
            while (ret == eMessageDLL.RECEIVING && ComTimes.GetDifferent(start) < m_timeoutR)
            {
                List<byte> data = Receive(m_timeoutR - (int)ComTimes.GetDifferent(start));
                if (data.Count > 0) ret = m_Platform.CheckParseBufferReceive(data, ref state);
            }
            SendLed(ret == eMessageDLL.REPEAT ? eMessageCode.WM_RX_OK : eMessageCode.WM_RX_KO);
            return ret == eMessageDLL.RECEIVING ? eMessageDLL.E_COMMUNICATION : ret;
        }

        /// <summary>
        /// What has arrived, waiting up to timeout ms for the first byte.
        /// </summary>
        internal List<byte> Receive(int timeout)
        {
            List<byte> data = new List<byte>();
            DateTime start = ComTimes.GetTime();
            while (!CheckBytesToRead())
            {
                if (ComTimes.GetDifferent(start) >= timeout) return data;
                Thread.Sleep(5);
            }
            GetData(ref data);
            if (data.Count > 0) SendLog(eMessageCode.WM_RX_STRING, data.ToArray());
            return data;
        }

        internal int TimeoutR { get { return m_timeoutR; } }

        #region WINDOWS
        private static List<IntPtr> m_hWnd = new List<IntPtr>();
        private static List<IntPtr> m_hWndLog = new List<IntPtr>();

        /// <summary>
        /// The window is told of the state of the link and of each transfer (WM_CONNECTED,
        /// WM_DISCONNECTED, WM_TX_OK/KO, WM_RX_OK/KO).
        /// </summary>
        public static void AddHWnd(IntPtr hWnd) { lock (m_hWnd) m_hWnd.Add(hWnd); }
        public static void RemoveHWnd(IntPtr hWnd) { lock (m_hWnd) m_hWnd.Remove(hWnd); }

        /// <summary>
        /// The window is sent each frame as text (WM_TX_STRING, WM_RX_STRING; LParam points to an ANSI
        /// string).
        /// </summary>
        public static void AddHWndLog(IntPtr hWnd) { lock (m_hWndLog) m_hWndLog.Add(hWnd); }
        public static void RemoveHWndLog(IntPtr hWnd) { lock (m_hWndLog) m_hWndLog.Remove(hWnd); }

        public static void SendLed(eMessageCode code)
        {
            Post(m_hWnd, code, null);
        }

        private static void SendLog(eMessageCode code, byte[] data)
        {
            Post(m_hWndLog, code, BitConverter.ToString(data));
        }

        private static readonly MethodInfo m_wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// Window messages reach no window under Mono: the message is handed to the window's own WndProc
        /// on the window's thread, as PostMessage would.
        /// </summary>
        private static void Post(List<IntPtr> hWnds, eMessageCode code, string text)
        {
            IntPtr[] list;
            lock (hWnds) list = hWnds.ToArray();
            foreach (IntPtr hWnd in list)
            {
                Control ctrl = Control.FromHandle(hWnd);
                if (ctrl == null || !ctrl.IsHandleCreated) continue;
                ctrl.BeginInvoke((MethodInvoker)delegate
                {
                    IntPtr lParam = text == null ? IntPtr.Zero : Marshal.StringToHGlobalAnsi(text);
                    try { m_wndProc.Invoke(ctrl, new object[] { Message.Create(hWnd, (int)code, IntPtr.Zero, lParam) }); }
                    finally { Marshal.FreeHGlobal(lParam); }
                });
            }
        }
        #endregion
    }
}
