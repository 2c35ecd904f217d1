/*
 * Builds and sends each board command of a framed serial protocol, and splits received bytes back
 * into CRC-checked packets. Each Command_ method assembles a payload, usually the four-byte
 * address in m_codeBoard followed by arguments. It passes the payload to MakeProtocolBase, which
 * adds the start byte, length and CRC, then calls Transmit or TransmitOnly from the base classes.
 * Reading commands then copy the reply with GetBufferMemory. SetCodeBoard must be called before
 * the addressed commands, or the default four zero bytes are sent as the address. On the receive
 * side, GetPackets appends new bytes and runs a byte-at-a-time state machine whose state and
 * partial packet persist between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommLibrary;
using Priletix.CommLibrary.Tools;



namespace Priletix.CommLibrary
{
    public class CommLibraryEngine:Engine
    {
        public const int MAX_DATA_LEN = 56;
        public const int MAX_DATA_LEN_WITH_CODE = 52;
        public const int MAX_DATA_LEN_SET_CONFIGURATION_DATA = 48;

        /// <summary>
        /// Fixed four-byte addresses: CODE_PC starts the REPORT_SCAN payload, and CODE_JOLLY, equal
        /// to the all-devices row of m_codeBoardSpecial, is the whole payload of the parameterless
        /// GET_IDENTITY.
        /// </summary>
        private static byte[] CODE_PC = new byte[] { 0xFF, 0xFF, 0xFF, 0xFE };
        private static byte[] CODE_JOLLY = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF };

        /// <summary>
        /// Packet under construction and parser state for SplitBuffer; both survive between
        /// GetPackets calls, so a frame split across two reads is finished on the next call. This
        /// m_inState is separate from the private one in Engine.
        /// </summary>
        private Packet m_PacketTemp;
        private eReceiveStatus m_inState;

        public bool IsBusy { get; set; }

        /// <summary>
        /// Asks all devices for identity with CODE_JOLLY as payload; buffer is overwritten only
        /// when Transmit succeeds, so on false the caller's list is unchanged.
        /// </summary>
        public bool Command_GetIdentity(ref List<byte> buffer)
        {

            List<byte> data = new List<byte>(CODE_JOLLY);

            MakeProtocolBase((byte)eTypeCommand.GET_IDENTITY, data.ToArray());

            if (Transmit())
            {
                buffer = GetBufferMemory();
                return true;
            }
            else return false;
        }

        public bool Command_ResetAll()
        {
            // Empty payload, so MakeProtocolBase writes a length byte of 0 and the frame is start
            // byte, command, 0 and the CRC.
            MakeProtocolBase((byte)eTypeCommand.RESET , new byte[] { });

            if (TransmitOnly ())
            {
                return true;
            }
            else return false;
        }

        public bool Command_ResetBoard()
        {
            // Same RESET command as Command_ResetAll, differing only in carrying the four-byte
            // code of the current board as payload.
            MakeProtocolBase((byte)eTypeCommand.RESET, m_codeBoard);

            if (TransmitOnly())
            {
                return true;
            }
            else return false;
        }

        public bool Command_SetSpecialMode(eModality mode,byte parameter)
        {
            byte modality = (byte)mode;

            // Bit 7 set marks the addressed form, while the broadcast variant clears it; a mode
            // value of 0x03 is sent as 0x83. Payload is board code, modality, parameter.
            ByteArray.SetBit(ref modality, 7, true);

            List<byte> data = new List<byte>(m_codeBoard );
            data.Add(modality);
            data.Add(parameter);

            MakeProtocolBase((byte)eTypeCommand.SET_SPECIAL_MODE, data.ToArray());

            if (Transmit())
            {
                return true;
            }
            else return false;
         }

        public bool Command_SetSpecialMode_Broadcast(eModality mode, params byte[] parameters)
        {
            byte modality = (byte)mode;

            // Broadcast form carries no board code. SCAN reads two parameters and every other mode
            // one, so parameters must hold that many or the indexing throws
            // IndexOutOfRangeException.
            ByteArray.SetBit(ref modality, 7, false);

            if (mode != eModality.SCAN)
            {
                MakeProtocolBase((byte)eTypeCommand.SET_SPECIAL_MODE, new byte[] { modality, parameters[0] });
            }
            else
            {
                MakeProtocolBase((byte)eTypeCommand.SET_SPECIAL_MODE, new byte[] { modality, parameters[0],parameters[1] });
            }

            if (TransmitOnly())
            {
                return true;
            }
            else return false;
        }

        public bool Command_GetIdentity(eIdIdentity idIdentity, ref List<byte> buffer)
        {
            // Payload is the four-byte board code followed by the identity selector byte.
            List<byte> data = new List<byte>(m_codeBoard);

            data.Add((byte)idIdentity);

            MakeProtocolBase((byte)eTypeCommand.GET_IDENTITY, data.ToArray());

            if (Transmit())
            {
                buffer = GetBufferMemory();
                return true;
            }
            else return false;
        }

        public bool Command_ReportScan(int countModule,int countKeepAlive)
        {
            List<byte> data = new List<byte>();

            // CODE_PC is the address; both counts are cast to byte, keeping only their low 8 bits,
            // so a count of 300 is sent as 44.
            data.AddRange (CODE_PC);

            data.Add((byte)countModule);

            data.Add((byte)countKeepAlive);

            MakeProtocolBase((byte)eTypeCommand.REPORT_SCAN, data.ToArray());

            if (TransmitOnly())
            {
                return true;
            }
            else return false;
        }

        public bool Command_DetectedBoard(byte[] codeBoard)
        {

            // The given code is the whole payload instead of m_codeBoard, so any code can be
            // announced without changing the current board.
            MakeProtocolBase((byte)eTypeCommand.DETECTED_Board, codeBoard);

            if (TransmitOnly())
            {
                return true;
            }
            else return false;
         }

        public bool Command_BurnID(params byte[] data)
        {

            // Bytes pass through unchanged with no board code prefix; the caller supplies the full
            // payload.
            List<byte> temp = new List<byte>(data);

            MakeProtocolBase((byte)eTypeCommand.BURN_ID, temp.ToArray());

            if (Transmit())
            {
                return true;
            }
            else return false;
        }

        public bool Command_SetConfigurationData(params byte[] data)
        {
            // Board code goes first; IsReply accepts the answer only when reply data byte 5 equals
            // the first byte of data, which is byte 7 of the sent frame.
            List<byte> temp = new List<byte>(m_codeBoard);
            temp.AddRange(data);
            MakeProtocolBase((byte)eTypeCommand.SET_CONFIGURATION_DATA, temp.ToArray());

            if (Transmit())
            {
                return true;
            }
            else return false;
        }


        /// <summary>
        /// Unlike Command_SetConfigurationData, data is sent as given with no board code prefix, so
        /// the caller must include the address. buffer is replaced only when Transmit succeeds.
        /// </summary>
        public bool Command_GetConfigurationData(ref List <byte> buffer,params byte[] data)
        {
            MakeProtocolBase((byte)eTypeCommand.GET_CONFIGURATION_DATA, data);

            if (Transmit())
            {
                buffer = GetBufferMemory();
                
                return true;
            }
            else return false;
        }

        public bool Command_ClearCNF()
        {
            // Payload is only the four-byte board code; Command_CheckConfigurationData below
            // builds the same shape with another command.
            MakeProtocolBase((byte)eTypeCommand.CLEAR_CNF, m_codeBoard );

            if (Transmit())
            {
               
                return true;
            }
            else return false;
        }

        public bool Command_CheckConfigurationData()
        {
            
            MakeProtocolBase((byte)eTypeCommand.CHECK_CONFIGURATION_DATA, m_codeBoard);

            if (Transmit())
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Reports no outcome: the TransmitOnly result is discarded, and data goes out without a
        /// board code prefix.
        /// </summary>
        public void  GET_VARIABLEs(params byte[] data)
        {
            
            MakeProtocolBase((byte)eTypeCommand.GET_VARIABLEs, data);

             TransmitOnly();
        }

        public bool Command_ShowOneSelf(byte timeout)
        {
            // Board code plus one timeout byte; the TransmitOnly result is returned directly.
            List<byte> data = new List<byte>(m_codeBoard);

            data.Add(timeout);

            MakeProtocolBase((byte)eTypeCommand.SHOW_ONESELF, data.ToArray());

             return TransmitOnly();
        }


        #region PARSE
        List<byte> m_listBuffer = new List<byte>();
        /// <summary>
        /// ReceiveOnly bytes are appended, then SplitBuffer consumes and clears the list; an
        /// unfinished frame is held in m_PacketTemp and m_inState, not in the list.
        /// </summary>
        public List <Packet> GetPackets()
        {
            m_listBuffer.AddRange(ReceiveOnly());

            return SplitBuffer(ref m_listBuffer);

        }

        /// <summary>
        /// Splits raw bytes into frames 0xA5, command, length, data, CRC high, CRC low; a frame
        /// with a wrong CRC is left out.
        /// </summary>
        List<Packet> SplitBuffer(ref List<byte> list)
        {
            List<Packet> packet = new List<Packet>();

            for (int i = 0; i < list.Count; i++)
            {
                switch (m_inState)
                {
                    case eReceiveStatus.IN_STB:
                        // While waiting for a frame, any byte other than the start byte is
                        // skipped, so noise before a frame is discarded.
                        if (CompareByte((byte)eConst.STB, list[i]))
                        {
                            m_PacketTemp = new Packet();
                            m_PacketTemp.STB = list[i];
                            m_inState = eReceiveStatus.IN_CMD;
                        }
                        else break;
                        break;

                    case eReceiveStatus.IN_CMD:
                        m_PacketTemp. Command = (eTypeCommand)list[i];

                        m_inState = eReceiveStatus.IN_LEN;
                        break;
                    case eReceiveStatus.IN_LEN:
                        m_PacketTemp.DataLen = list[i];
                        
                        m_inState = eReceiveStatus.IN_DATA;
                        break;
                    case eReceiveStatus.IN_DATA:

                        // Once DataLen bytes are stored, the current byte is the CRC high byte, so
                        // the state advances and --i makes the loop read it again. Trace STB 03 02
                        // 11 22 H L: 11 and 22 are stored, H reaches this test with Count 2 and is
                        // reread as CRC high. With DataLen 0, the first byte after the length goes
                        // straight to the CRC.
                        if (m_PacketTemp.Data.Count >= m_PacketTemp.DataLen)
                        {
                            m_inState = eReceiveStatus.IN_CHK_H;
                            --i;
                        }
                        else
                        {
                            m_PacketTemp.Data.Add(list[i]);
                        }

                        break;
                    case eReceiveStatus.IN_CHK_H:
                        m_PacketTemp.SetCRCHigh(list[i]);
                        m_inState = eReceiveStatus.IN_CHK_L;

                        break;
                    case eReceiveStatus.IN_CHK_L:
                        m_PacketTemp.SetCRCLow(list[i]);
                        // Start byte, command, length and data are rebuilt to recompute the CRC; a
                        // mismatching packet is dropped. The state returns to IN_STB either way,
                        // so following bytes are scanned for a new start byte.
                        List<byte> frame = new List<byte> { m_PacketTemp.STB, (byte)m_PacketTemp.Command, m_PacketTemp.DataLen };
                        frame.AddRange(m_PacketTemp.Data);
                        if (CRC16.GetChecksum(frame.ToArray()) == m_PacketTemp.Crc16)
                            packet.Add(m_PacketTemp);
                        m_inState = eReceiveStatus.IN_STB;
                        break;

                }
            }
            // Every byte has been fed to the state machine, so the list is emptied; only the
            // fields keep partial progress.
            list.Clear();
            return packet;
        }
        [System.Serializable]
        public class Packet
        {
            byte m_STB;
            public byte STB
            {
                get { return m_STB; }
                set { m_STB = value; }
            }

            System.TimeSpan m_time;


            public System.TimeSpan Time
            {
                get { return m_time; }
                set { m_time = value; }
            }

            eTypeCommand m_command;

            public eTypeCommand Command
            {
                get { return m_command; }
                set { m_command = value; }
            }

            byte m_dataLen;

            public byte DataLen
            {
                get { return m_dataLen; }
                set { m_dataLen = value; }
            }
            List<byte> m_data = new List<byte>();

            public List<byte> Data
            {
                get { return m_data; }
                set { m_data = value; }
            }
            ushort m_crc16;

            public ushort Crc16
            {
                get { return m_crc16; }
                set { m_crc16 = value; }
            }

            /// <summary>
            /// Writes value into bits 15..8 of m_crc16 and leaves the low byte, while SetCRCLow
            /// fills bits 7..0; receiving 0x12 then 0x34 gives 0x1234.
            /// </summary>
            public void SetCRCHigh(byte value)
            {
                 
                ByteArray.SetBits(ref m_crc16, 15, 8, value);
            }

            public void SetCRCLow(byte value)
            {
                ByteArray.SetBits(ref m_crc16, 7, 8, value);
            }

            #region STRING

           
            public override string ToString()
            {
                
                // Frame bytes as dash-separated hex pairs, the BitConverter.ToString format, such
                // as 03-00-12-34.
                return BitConverter.ToString (m_raw.ToArray ());
            }

            /// <summary>
            /// Rebuilds the frame in wire order with the CRC high byte first, the same order
            /// SplitBuffer reads it.
            /// </summary>
            List<byte> m_raw
            {
                get
                {
                    List<byte> l = new List<byte>();
                    l.Add(STB);
                    l.Add((byte)Command);
                    l.Add(DataLen);
                    l.AddRange(Data);
                    l.Add((byte)(Crc16 >> 8));
                    l.Add((byte)(Crc16));
                    return l;
                }
            }
            public string [] ToArrayString()
            {
               // Five display columns: time, command name, data length, CRC as four hex digits
               // (0xA1 gives 00A1) and the raw frame.
               string [] array = new string []{
                   TimeToString (),
                   Command.ToString (),
                   DataLen.ToString (),
                   Crc16.ToString("X").PadLeft(4, '0'   ),                 
                   BitConverter.ToString (m_raw.ToArray ())
               };

                return array;
            }

            string TimeToString()
            {   
            // Formats hh:mm:ss.fff from TimeSpan parts; whole days are not shown because only
            // Hours is used, so 1 day 2 hours prints 02.
            string format="{0:00}:{1:00}:{2:00}.{3:000}";
            return string.Format(format, Time.Hours, Time.Minutes, Time.Seconds, Time.Milliseconds);
            }
            #endregion
        }
        #endregion
    }

}
