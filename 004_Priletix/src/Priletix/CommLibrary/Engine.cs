/*
 * Frames outgoing commands and finds the reply to the last one in the received byte stream, using
 * m_packSend, m_packReceive and m_comm inherited from CommLib. MakeProtocolBase stores each frame
 * in m_packSend and hands it to m_comm. CheckParseBufferReceive then takes received bytes through
 * a state machine that collects a frame and verifies its CRC. It skips the echo of the frame just
 * sent and accepts a frame that IsReply matches against the board code and sent command. Parse
 * state goes back to the caller through the ref state byte, so parsing resumes across calls.
 * SetCodeBoard sets the address used for outgoing payloads and reply matching.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using CommLibrary;
using Definition;
using Priletix.CommLibrary.Tools;


namespace Priletix.CommLibrary
{
    public class Engine : CommLib
    {
        /// <summary>
        /// Receive state: m_checkSumR is the CRC read from the frame and m_checksum the one
        /// computed locally. m_receiveEco is set once the echo of the sent frame is seen and makes
        /// the next valid frame count as the reply.
        /// </summary>
        private eReceiveStatus m_inState;
        private eTypeCommand m_inCommand;
        private byte m_dataLen;
        private UInt16 m_checkSumR;
        private UInt16 m_checksum;
        private bool m_receiveEco = false;

        #region CODE_BOARD

        /// <summary>
        /// Code of board or group of boards
        /// </summary>
        protected byte[] m_codeBoard = new byte[4]; //list 4 positions with code of board addressing

        /// <summary>
        /// table with special code boards for run some commands, e.g. boards report scan, etc.
        /// </summary>
        protected static byte[,] m_codeBoardSpecial = new byte[,]
        {
            { 0xFF, 0xFF, 0xFF, 0xFF },   // BOARD_CODE_ALL_DEVICES
            { 0xFF, 0xFF, 0xFF, 0xF0 }    // BOARD_CODE_ALL_ACTUATORS    
        };

        /// <summary>
        /// 0xFF is the reset value; SetTypeBoardFilter accepts only 0x00 to 0x3F, so 0xFF comes
        /// back only through ResetTypeBoardFilter.
        /// </summary>
        private byte m_typeBoardFilter = 0xff;
        #endregion


        /// <summary>
        /// Raw bytes of the frame being parsed, start byte through CRC, used to recompute the CRC
        /// and to compare with the sent frame for echo detection.
        /// </summary>
        private List <byte > m_packReceiveBuffer= new List<byte>();

        public Engine()
        {}

        /// <summary>
        /// Set code board
        /// </summary>
        /// <param name="codeBoard"></param>
        public void SetCodeBoard(byte[] codeBoard)
        {
            // Keeps the caller's array itself, not a copy, so later changes to that array change
            // the address; its length sets how many bytes IsReply compares.
            m_codeBoard = codeBoard;
        }

        public void SetTypeBoardFilter(byte typeBoard)
        {
            if (typeBoard > 0x3F) return;

            m_typeBoardFilter = typeBoard;
        }

        public void ResetTypeBoardFilter() { m_typeBoardFilter = 0xff; }
         
        /// <summary>
        /// Layout: start byte, command, length, data, then the CRC. Null data gives length 0. The
        /// length is cast to byte, so a payload over 255 bytes gets a wrapped length; a four-byte
        /// board code gives STB, command, 04, the code and the CRC.
        /// </summary>
        protected void MakeProtocolBase(byte command, params byte[] data)
        {
            m_packSend = new PackSend();
           
            m_packSend.Msg.Add((byte)eConst.STB);

            m_packSend.Msg.Add(command);

            if (data == null)
            {
                m_packSend.Msg.Add(0);
            }
            else
            {
                m_packSend.Msg.Add((byte)data.Length);

                m_packSend.Msg.AddRange(data);
            }

            // CRC covers start byte, command, length and data, the same span both receive parsers
            // recompute.
            m_packSend.Msg.AddRange(CRC16.GetChecksumBytes(m_packSend.Msg.ToArray()));

            m_comm.MakeProtocol(m_packSend);
        }        

      public override eMessageDLL CheckParseBufferReceive(List<byte> bufferReceived, ref byte state)
        {
            byte valueTemp;
            // The caller's state byte restores m_inState, and state is refreshed as bytes are
            // processed, so a later call continues the same frame.
            m_inState = (eReceiveStatus)state;

            for (int j = 0; j < bufferReceived.Count; j++)
            {
                valueTemp = bufferReceived[j] ;
                state = (byte)m_inState;
                if (m_inState == eReceiveStatus.IN_STB)
                {
                    // A new frame is starting, so raw bytes of any earlier frame are dropped.
                    m_packReceiveBuffer.Clear();
                }

                m_packReceiveBuffer.Add(valueTemp);

                switch (m_inState)
                {
                    case eReceiveStatus.IN_STB:
                        // A non-start byte ends the call with FRAME_CORRECT, leaving the rest of
                        // bufferReceived unread.
                        if (CompareByte((byte)eConst.STB, valueTemp))
                        {
                        state = (byte)(m_inState = eReceiveStatus.IN_CMD);
                        }
                        else return eMessageDLL.FRAME_CORRECT;
                        break;
                    case eReceiveStatus.IN_CMD:
                        m_inCommand = (eTypeCommand)valueTemp;
                        state = (byte)(m_inState = eReceiveStatus.IN_LEN);
                        break;
                    case eReceiveStatus.IN_LEN:
                        // Fresh PackReceive so Msg gathers only this frame's data bytes.
                        m_packReceive = new PackReceive ();
                        m_dataLen = valueTemp;
                        state = (byte)(m_inState = eReceiveStatus.IN_DATA);
                        break;
                    case eReceiveStatus.IN_DATA:
                        // With DataLen bytes collected, the current byte is the CRC high byte: it
                        // is removed from the raw buffer and j-- rereads it in IN_CHK_H, where it
                        // is appended once again at the top of the loop.
                        if (m_packReceive.Msg.Count >= m_dataLen)
                        {
                            state = (byte)(m_inState = eReceiveStatus.IN_CHK_H);
                            m_packReceiveBuffer.RemoveAt(m_packReceiveBuffer.Count - 1);
                            j--;
                        }

                        else
                        {
                            m_packReceive.Msg.Add(valueTemp);
                        }
                        break;

                    case eReceiveStatus.IN_CHK_H:
                        ByteArray.SetBits(ref m_checkSumR, 15, 8, valueTemp);
                        state = (byte)(m_inState = eReceiveStatus.IN_CHK_L);
                        break;

                    case eReceiveStatus.IN_CHK_L:
                        ByteArray.SetBits(ref m_checkSumR, 7, 8, valueTemp);
                        // Computed over the raw buffer without its last two bytes, which are the
                        // received CRC.
                        m_checksum = CRC16.GetChecksum(m_packReceiveBuffer.GetRange(0, m_packReceiveBuffer.Count - 2).ToArray ());
                        if (m_checksum == m_checkSumR)
                        {
                            // A frame identical to the one just sent is its echo: the machine
                            // restarts, and m_receiveEco makes the next valid frame be taken as
                            // the reply without address checks.
                            if (m_packSend.IsEco (m_packReceiveBuffer))
                            {
                                state = (byte)(m_inState = eReceiveStatus.IN_STB);
                                m_receiveEco = true;
                            }
                            else
                            {
                                // An accepted ACK returns REPEAT and any other accepted frame
                                // FRAME_CORRECT; a valid frame that is neither echo nor reply is
                                // dropped and scanning goes on.
                                if (IsReply () || m_receiveEco)
                                {
                                    m_receiveEco = false;
                                    if(m_inCommand == eTypeCommand.ACK)
                                    {
                                        return eMessageDLL.REPEAT;
                                    }
                                    return eMessageDLL.FRAME_CORRECT;
                                }
                                else
                                {
                                    m_receiveEco = false;
                                    state = (byte)(m_inState = eReceiveStatus.IN_STB);
                                }                            
                            }

                        }
                        else
                        {
                            return eMessageDLL.FRAME_CORRECT;
                        }
                        break;
                    default:
                        return eMessageDLL.FRAME_CORRECT;
                         
                }
                
            }

            // Reached only when all bytes were consumed without finishing a frame; state tells
            // where to resume.
            return eMessageDLL.RECEIVING;

        }

        protected bool CompareByte(byte byteA, byte byteB)
        {
            return byteA == byteB;
        }
 
        public override byte GetFirstStatus()
        {
            // IN_STB and IN_CHK_L are the first and last states of the receive state machine
            // above.
            return (byte)eReceiveStatus.IN_STB;
        }

        public override byte GetEndStatus()
        {
            return (byte)eReceiveStatus.IN_CHK_L;
        }

        /// <summary>
        /// Indicates that the message is the response to the query we send, compares the message transmitted received
        /// </summary>
        /// <returns></returns>
        private bool IsReply()
        {
            // A reply too short for these indexes throws inside the try and counts as not a reply.
            try
            {
                   int i; 

                if (m_receiveEco)
                {
                    return true;
                }
                
                // Reply data must start with the board code and then hold the sent command byte
                // (m_packSend.Msg[1]); with a four-byte code, Msg[0..3] must equal the code and
                // Msg[4] the command.
                for (i = 0; i < m_codeBoard.Length; i++)
                {
                    if (m_packReceive.Msg[i] != m_codeBoard[i])
                    {
                        return false;
                    }

                }
                if (m_packReceive.Msg[i] != m_packSend.Msg[1])
                {
                    return false;
                }
                eTypeCommand cmd = (eTypeCommand)m_packReceive.Msg[i];
                switch (cmd)
                {
                    case eTypeCommand.NULL:
                    case eTypeCommand.ACK:
                    case eTypeCommand.NACK:
                    case eTypeCommand.KEEP_ALIVE:
                    case eTypeCommand.RESET:
                    case eTypeCommand.SET_SPECIAL_MODE:
                    case eTypeCommand.GET_IDENTITY:
                    case eTypeCommand.REPORT_SCAN:
                    case eTypeCommand.DETECTED_Board:
                    case eTypeCommand.FAULT:
                    case eTypeCommand.GET_FAULT:
                    case eTypeCommand.BURN_ID:
                        return true;
                    case eTypeCommand.SET_CONFIGURATION_DATA:
                        // Sent Msg[7] is the first byte after start byte, command, length and the
                        // four-byte code, while reply Msg[5] is the byte after code and command.
                        // All other commands are accepted once address and command match.
                        return (m_packReceive.Msg[5] == m_packSend.Msg[7]);
                    case eTypeCommand.GET_CONFIGURATION_DATA:
                    case eTypeCommand.CLEAR_CNF:
                    case eTypeCommand.CHECK_CONFIGURATION_DATA:
                    case eTypeCommand.MAKE_DEFAULT_PARAMETERS:
                    case eTypeCommand.READ_MEMORY:
                    case eTypeCommand.SEND_VARIABLE:
                    case eTypeCommand.SET_PARAMETER:
                    case eTypeCommand.GET_VARIABLEs:
                    case eTypeCommand.CONFIGURE_IO:
                    case eTypeCommand.PILOT_LOAD:
                    case eTypeCommand.GET_RAW_INPUT:

                        return true;



                    default:
                        return true;
                }
            }
            catch
            {
                return false;//el largo no corrsponde al envandod
            }
        }


        /// <summary>
        /// Returns true without reading the reply when m_codeBoard equals a row of
        /// m_codeBoardSpecial, such as FF FF FF F0; otherwise the first received data bytes must
        /// equal m_codeBoard. With no catch here, a short reply throws ArgumentOutOfRangeException.
        /// </summary>
        private bool CheckCodeBoard(List<byte> code)
        {
            int i = 0;
            int j = 0;
            bool isSpecial= false ;

            for (j = 0; j < m_codeBoardSpecial.GetLength(0); j++)
            {
                
                // compare if the special CODE is sent
                for (i = 0; i < m_codeBoard.Length; i++)
                {
                    if (m_codeBoard[i] != m_codeBoardSpecial[j, i])
                    {                        
                        isSpecial = false;
                        break;
                    }
                    // isSpecial stays true only if no byte of the row differed, because any
                    // mismatch resets it and breaks.
                    isSpecial = true;
                }

                if (isSpecial) break;
            }

            if (!isSpecial )
            {
                // compare if the board in session is sent
                for (i = 0; i < m_codeBoard.Length; i++)
                {

                    if (m_packReceive.Msg[i] != m_codeBoard[i])
                    {
                        return false;
                    }


                }
            
            }

            return true;
        }
    }
       
}
