/*
 * Serial-port transport for BaseComLib, reached through one shared instance. Open builds a
 * SerialPort from m_comSetup with 8 data bits, no parity, one stop bit and no handshake. Send
 * writes a request, optionally paced byte by byte, and CheckBytesToRead and GetData report and
 * collect the reply. Connection changes go out as WM_CONNECTED or WM_DISCONNECTED through SendLed.
 * Static switches control input discarding and a manual mode in which replies are typed into
 * FormManualReceive.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using SerialCommLibrary;
using CommLibrary;
using Definition;
using System.Windows.Forms;

namespace SerialCommLibrary
{
    public class SerialComLib : BaseComLib
    {
        private static SerialComLib instance;
        private SerialPort m_comPort;

        /// <summary>
        /// m_Platform is overwritten on every call, but the instance is created only on the first.
        /// </summary>
        public static SerialComLib Instance(CommLib platform)
        {
            m_Platform = platform;
            if (instance == null)
            {
                instance = new SerialComLib();
            }
            return instance;
        }

        public override bool Open()
        {
            if (m_comPort != null)
            {
                // Any previous port is closed and reported disconnected before it is replaced.
                m_comPort.Close();
                SendLed(Definition.eMessageCode.WM_DISCONNECTED);
            }
            m_comPort = new SerialPort(m_comSetup.NameCom, m_comSetup.Baud);
            m_comPort.Parity = Parity.None;
            m_comPort.StopBits = StopBits.One;
            m_comPort.DataBits = 8;
            m_comPort.Handshake = Handshake.None;
            m_comPort.WriteTimeout = m_timeoutW;
            m_comPort.ReadTimeout = m_timeoutR;

            m_lastTxTime = DateTime.MinValue;

            Sospend = false;

            try
            {
                m_comPort.Open();
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return false;
            }

            // Waits 100 ms after opening; IsOpen then returns the result and sends the matching
            // connection message.
            System.Threading.Thread.Sleep(100);

            return IsOpen();
        }

        public override bool ReOpen()
        {
            // Reuses the existing SerialPort with its previous name, baud rate and timeouts, so
            // Open must have run first.
            if (m_comPort != null)
            {
                m_comPort.Close();
            }

            try
            {
                m_comPort.Open();
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return false;
            }

            System.Threading.Thread.Sleep(100);

            return IsOpen();
        }

        public override void Close()
        {
            try
            {
                // Exceptions are logged, and the disconnected message is still sent.
                m_comPort.Close();

            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
            SendLed(Definition.eMessageCode.WM_DISCONNECTED);
        }

        /// <summary>
        /// Each call sends WM_CONNECTED or WM_DISCONNECTED, so polling it repeats the message.
        /// </summary>
        public override bool IsOpen()
        {
            if (m_comPort == null) return false;

            bool status = m_comPort.IsOpen;

            if (status)
            {
                SendLed(Definition.eMessageCode.WM_CONNECTED);
            }
            else
            {
                SendLed(Definition.eMessageCode.WM_DISCONNECTED);
            }

            return status;
        }

        /// <summary>
        /// Static, so it applies to every send; true by default.
        /// </summary>
        static bool m_DiscardInBuffer = true;
        public static bool DiscardInBuffer
        {
            get { return m_DiscardInBuffer; }
            set { m_DiscardInBuffer = value; }
        }

        static bool m_manualReceive = false;
        public static bool ManualReceive
        {
            get { return m_manualReceive; }
            set { m_manualReceive = value; }
        }

        protected override bool CheckBytesToRead()
        {
            try
            {
                // In manual mode data always counts as available, so the reply comes from the
                // dialog instead of the port.
                if (ManualReceive) return true;

                return !(m_comPort.BytesToRead == 0);
            }
            catch
            {
                // A missing or closed port counts as no data.
                return false;
            }
        }

        public override void SetTimeout(int timeoutR, int timeoutW)
        {
            base.SetTimeout(timeoutR, timeoutW);
            if (m_comPort != null)
            {
                m_comPort.WriteTimeout = timeoutW;
                m_comPort.ReadTimeout = timeoutR;
            }
        }

        protected override eMessageDLL Send(byte[] msg)
        {
            try
            {
                // Pending output, and by default pending input, are dropped so stale bytes do not
                // precede the request or mix into its reply.
                m_comPort.DiscardOutBuffer();
                if (DiscardInBuffer)
                    m_comPort.DiscardInBuffer();

                if (m_comSetup.Times.ByteInterval == 0)
                {
                    m_comPort.Write(msg, 0, msg.Length);
                    m_lastTxTime = ComTimes.GetTime();
                }
                else
                {
                    // With a nonzero ByteInterval, each byte is written alone and then busy-waited
                    // until ComTimes.GetDifferent reaches the interval. A three-byte message
                    // therefore makes three writes and three waits, including one after the last
                    // byte.
                    for (int i = 0; i < msg.Length; i++)
                    {
                        m_comPort.Write(msg, i, 1);

                        m_lastTxTime = ComTimes.GetTime();
                        while (ComTimes.GetDifferent(m_lastTxTime) < m_comSetup.Times.ByteInterval)
                            ;
                    }
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                // Any write error, such as a timeout or a closed port, yields E_COMMUNICATION.
                return eMessageDLL.E_COMMUNICATION;
            }
            return eMessageDLL.E_OK;
        }

        protected override void GetData(ref List<byte> packReceive)
        {
            // Any exception leaves packReceive as it was.
            try
            {
                if (ManualReceive)
                {
                    using (CommLibrary.Tools.FormManualReceive fmr = new CommLibrary.Tools.FormManualReceive())
                    {
                        if (fmr.ShowDialog() == DialogResult.OK)
                        {
                            packReceive = new List<byte>(fmr.Array);
                        }
                        // Cancelling the dialog returns without touching packReceive.
                        return;
                    }
                }

                // Reads only the bytes buffered at this moment, sized from BytesToRead.
                byte[] array = new byte[m_comPort.BytesToRead];
                m_comPort.Read(array, 0, array.Length);
                packReceive = new List<byte>(array);
            }
            catch
            {
            }
        }

        public void Debug_GetData(ref List<byte> buffer)
        {
            GetData(ref buffer);
        }
    }
}
