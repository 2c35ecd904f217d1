/*
 * Turns captured protocol packets into label/value rows for display, and can send a request to
 * read one variable. GetInfo writes the command and length rows, then decodes the packet's Data
 * bytes in a layout chosen by the command; ACK and NACK replies go on to helpers that decode the
 * echoed sub-command. Many layouts start with a four-byte board code at bytes 0..3, which is
 * decoded into a CodeBoard and passed to the variable lookups against the project set through
 * SetProject. The bounds-checked helpers return 0 or empty values for short packets, while the ACK
 * helper indexes directly and relies on its catch to add error rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using ObvaRo.Data;
using ObvaRo.Data.Project;
using ObvaRo.Enum;

using Priletix.CommLibrary;
using static Priletix.CommLibrary.CommLibraryEngine;

namespace RendaLia
{
	public class SnifferManager : RendaLia.Base.BaseManager
	{
		#region Private Fields

		/// <summary>
		/// Optional project used to name variable codes; while it is null every code is shown as
		/// "NO NAME" with its hex value.
		/// </summary>
		private IProject m_project;
		
		#endregion
		
		#region Public Methods
		
		public void SetProject(IProject project)
		{
			m_project = project;
		}
		
		public List<Packet> GetMessageCommandList()
		{
			return CommLibrary.GetPackets();
		}

		/// <summary>
		/// Each row is a two-element array of label and value, with sub-rows labelled " - ". Any
		/// exception while decoding is caught, and two error rows are appended after the rows
		/// already added.
		/// </summary>
		public List<String[]> GetInfo(Packet item)
		{
			List<String[]> result = new List<string[]>();

			result.Add(new [] { "Command", item.Command.ToString() });
			result.Add(new [] { "DataLen", item.DataLen.ToString() });
			
			// Starts as a fresh CodeBoard and is replaced only when GetCodeBoard finds at least
			// four data bytes, so a short packet passes an uninitialised board to the lookups.
			CodeBoard codeBoard = new CodeBoard();
			
			try
			{
				if (item.Command == eTypeCommand.ACK || item.Command == eTypeCommand.NACK)
					result.Add(new [] { "REPLY","" });
				else
					result.Add(new [] { "DATA", ""});
				
				switch (item.Command)
				{
					case eTypeCommand.ACK:
						// The board code is decoded before GetACKInfo so that READ_MEMORY replies
						// can look up their module from it.
						result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});
						result.Add(new [] { " - Command Eco", GetCommandEco(item)});
						result.AddRange(GetACKInfo(item.Data, codeBoard));
						break;
					case eTypeCommand.NACK:
						result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});
						result.Add(new [] { " - Command Eco", GetCommandEco(item)});
						result.Add(new [] { " - Error Code", GetErrorCode(item)});
						result.AddRange(GetNACKInfo(item.Data, codeBoard));
						break;
					case eTypeCommand.KEEP_ALIVE:
						result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});
						// A five-byte payload is board code plus an index at byte 4; any other
						// length reads ClassComp from bytes 4..11 and the index from byte 12.
						if (item.DataLen == 5)
						{
							result.Add(new [] { " - Index", GetDataValue(item, 4)});
						}
						else
						{
							result.Add(new [] { " - Index", GetDataValue(item, 12)});
							result.Add(new [] { " - ClassComp", GetDataRangeValue(item, 4, 8)});
						}
						break;
					case eTypeCommand.RESET:
						// A RESET with no payload gets no board-code row.
						if (item.DataLen == 0)
							break;
						
						result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});
						break;
					case eTypeCommand.SET_SPECIAL_MODE:
						
						// The short form has no board code: modality is byte 0 with the top bit
						// masked off (0x83 becomes 0x03), and Param is byte 1.
						if (item.DataLen <= 3)
						{
							eModality mod1 = (eModality)GetValue(item, 0, 0x7F);
							
							result.Add(new [] { " - Modality", mod1.ToString()});
							result.Add(new [] { " - Param", GetValue(item, 1).ToString()});
							break;
						}
						
						result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});
						
						// The long form puts the modality at byte 4 and a lifetime in seconds at
						// byte 5; SCAN also reads a mode byte at 6, where 0 means start scan and
						// any other value gets the second label.
						eModality mod2 = (eModality)GetValue(item, 4, 0x7F);
						
						result.Add(new [] { " - Modality", mod2.ToString()});
						
						switch (mod2)
						{
							case eModality.SETUP_CNF:
							case eModality.TEST:
							case eModality.MUTE:
								
								result.Add(new [] { " - Time Life", GetValue(item, 5) + " sec"});
								break;
							case eModality.SCAN:

								result.Add(new [] { " - Time Life", GetValue(item, 5) + " sec"});

								byte mode = GetValue(item, 6);
								result.Add(new [] { " - Mode", string.Format("[{0}] - {1}", mode, (mode == 0 ? "Start Scan" : "Reintegro Schede"))});
								break;
						}
						break;
						
					case eTypeCommand.GET_IDENTITY:
						
						result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});

						// A payload longer than five bytes stops after the board code; otherwise
						// byte 4 is the identity id, which reads as 0 when missing.
						if (item.DataLen > 5)
							break;

						eIdIdentity idIdentity = (eIdIdentity)GetValue(item, 4);
						
						result.Add(new [] { " - ID Identity", idIdentity.ToString()});
						break;
						
					case eTypeCommand.REPORT_SCAN:

						result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});
						result.Add(new [] { " - Boards", GetValue(item, 4).ToString()});
						break;
					
					case eTypeCommand.DETECTED_Board:
					{
						result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});
						break;
					}
						
					case eTypeCommand.FAULT:
					{
						result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});
						
						eFaultCode faultCode = (eFaultCode)GetValue(item, 4);
						
						result.Add(new [] { " - Fault Code", faultCode.ToString()});
						break;
					}
						
					case eTypeCommand.GET_FAULT:
					{
						result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});
						break;
					}
					
					case eTypeCommand.CLEAR_CNF:
					{
						result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});
						break;
					}
						
					case eTypeCommand.SET_CONFIGURATION_DATA:
					{
						result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});
						result.Add(new [] { " - Index", GetValue(item, 4).ToString()});
						// Offset is bytes 5..7 with separators removed (00-01-20 becomes
						// "000120"), and the buffer is everything from byte 8.
						result.Add(new [] { " - Offset", GetDataRangeValue(item, 5, 3).Replace("-", "")});
						result.Add(new [] { " - Buffer", GetDataRangeValue(item, 8, item.DataLen - 8).Replace("-", "")});
						break;
					}
					
					case eTypeCommand.BURN_ID:
					{
						result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});
						// Here the offset bytes 4..6 keep a space between each byte, and the index
						// is byte 7.
						result.Add(new [] { " - Offset", GetDataRangeValue(item, 4, 3).Replace("-", " ")});
						result.Add(new [] { " - Index", GetValue(item, 7).ToString()});
						break;
					}
						
					case eTypeCommand.GET_CONFIGURATION_DATA:
					{
						result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});
						break;
					}
						
					case eTypeCommand.MAKE_DEFAULT_PARAMETERS:
					{
						result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});
						break;
					}
						
					case eTypeCommand.CHECK_CONFIGURATION_DATA:
					{
						// A two-byte payload is only the control field; any other length shows
						// just the board code.
						if (item.DataLen == 2)
						{
							result.Add(new [] { " - Campo di controllo", GetDataRangeValue(item, 0, 2).Replace("-","")});
							
							break;
						}
							
						result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});
						break;
					}
						
					case eTypeCommand.GET_VARIABLEs:
					{
						result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});
						// The variable code is read from bytes 0..3, the same four bytes that were
						// decoded as the board code.
						result.Add(new [] { " - Variable Name/Code", GetVariableName(GetRangeValue(item, 0, 4), codeBoard)});
						break;
						
					}
						
					case eTypeCommand.SEND_VARIABLE:
					{
						// The code is bytes 0..3; a five-byte payload has a one-byte value shown
						// in hex, otherwise bytes 4..5 are joined as the value.
						result.Add(new [] { " - Variable Name/Code", GetVariableName(GetRangeValue(item, 0, 4), codeBoard)});
						
						if (item.DataLen == 5)
						{
							result.Add(new [] { " - Variable Value", GetValue(item, 4).ToString("X")});
						}
						else
						{
							result.Add(new [] { " - Variable Value", GetDataRangeValue(item, 4, 2).Replace("-","")});
						}
						
						break;
					}
					
					case eTypeCommand.SET_PARAMETER:
					{
						// Lengths 5 and 6 decode like SEND_VARIABLE; longer payloads treat bytes
						// 0..3 as board code and 4..7 as the variable code, with a one-byte
						// (length 9) or two-byte (length 10) value, and other lengths get no value
						// row.
						result.Add(new [] { " - Variable Name/Code", GetVariableName(GetRangeValue(item, 0, 4), codeBoard)});
						
						if (item.DataLen == 5)
						{
							result.Add(new [] { " - Variable Value", GetValue(item, 4).ToString("X")});
						}
						else if (item.DataLen == 6)
						{
							result.Add(new [] { " - Variable Value", GetDataRangeValue(item, 4, 2).Replace("-","")});
						}
						else
						{
							result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});
							result.Add(new [] { " - Variable Name/Code", GetVariableName(GetRangeValue(item, 4, 4), codeBoard)});
							
							if (item.DataLen == 9)
							{
								result.Add(new [] { " - Variable Value", GetValue(item, 8).ToString("X")});
							}
							else if (item.DataLen == 10)
							{
								result.Add(new [] { " - Variable Value", GetDataRangeValue(item, 8, 2).Replace("-","")});
							}
						}
						
						break;
					}
						
					case eTypeCommand.READ_MEMORY:
					{
						// One code per four-byte step; a trailing group shorter than four bytes
						// gives an empty list, the conversion in GetVariableName then throws, and
						// the catch adds the error rows.
						for (int i=0; i<item.DataLen; i+=4)
						{
							result.Add(new [] { " - Variable Name/Code", GetVariableName(GetRangeValue(item, i, 4), codeBoard)});
						}
						break;
					}
						
					case eTypeCommand.CONFIGURE_IO:
					{
						result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});
						result.Add(new [] { " - IO", GetValue(item, 4) == 0 ? "Input Channel": "Output Channel"});
						result.Add(new [] { " - Channel", GetValue(item, 5).ToString()});
						
						eTypeIO hwdIO = (eTypeIO)GetValue(item, 6);
						
						result.Add(new [] { " - Type IO", hwdIO.ToString()});
						break;
					}
						
					case eTypeCommand.PILOT_LOAD:
					{
						result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});

						// Pairs from byte 4 are channel number and state, e.g. 03 01 gives
						// "Channel 3" as "On"; a missing state byte reads as 0 and shows "Off".
						for (int i=4; i<item.DataLen; i+=2)
						{
							result.Add(new [] { string.Format(" - Channel {0}", GetValue(item, i)), GetValue(item, i+1) == 0 ? "Off" : "On"});
						}
							
						break;
					}
						
					case eTypeCommand.GET_RAW_INPUT:
					{
						result.Add(new [] { " - CodeBoard", GetCodeBoard(item, ref codeBoard)});
						
						byte outChannel = GetValue(item, 4);
						// 0xFF in byte 4 means every channel.
						result.Add(new [] { " - Channel", outChannel == 0xFF ? "All" : outChannel.ToString()});
						break;
					}
				}
			}
			catch (Exception ex)
			{
				result.Add(new [] { "ERROR to PARSE", ""});
				result.Add(new [] { " - Exception", ex.Message});
			}
			
			return result;
		}
		
		/// <summary>
		/// Reads the echoed sub-command at byte 4 but adds no rows from it, so the only rows
		/// returned are the error rows when that byte is missing.
		/// </summary>
		List<string[]> GetNACKInfo(List<byte> dataList, CodeBoard codeBoard)
		{
			List<String[]> result = new List<string[]>();

			try
			{
				eTypeCommand subCommand1 = (eTypeCommand)dataList[4];
			}
			catch (Exception ex)
			{
				result.Add(new [] { "ERROR to PARSE", ""});
				result.Add(new [] { " - Exception", ex.Message});
			}
			
			return result;
		}

		/// <summary>
		/// Reply layout is board code at bytes 0..3, echoed command at byte 4 and payload from byte
		/// 5. Indexing is unchecked, so a short payload throws and the catch turns it into error
		/// rows.
		/// </summary>
		List<string[]> GetACKInfo(List<byte> dataList, CodeBoard codeBoard)
		{
			const int subHeaderSize = 5;
			
			int index = subHeaderSize;
			int dataCount = 0;
			
			List<String[]> result = new List<string[]>();
			
			try
			{
				eTypeCommand subCommand = (eTypeCommand)dataList[4];
				
				switch (subCommand)
				{
					case eTypeCommand.GET_IDENTITY:
						
						eIdIdentity id = (eIdIdentity)dataList[index++];
						
						switch (id)
						{
							case eIdIdentity.Setting_Version:
							case eIdIdentity.Protocol_Version:
							case eIdIdentity.Fw_Version:
								
								List<Byte> ver = dataList.GetRange(index, 5);
								
								result.Add(new [] { string.Format(" - {0}", id), BitConverter.ToString(ver.ToArray()).Replace('-', '.')});
								break;

							case eIdIdentity.App_Code:
							case eIdIdentity.Hw_ID_Board:
								
								result.Add(new [] { string.Format(" - {0}", id), dataList[index].ToString()});
								break;

							default:
								result.Add(new [] { string.Format(" - {0}", id), " - "});
								break;
						}
						break;
						
					case eTypeCommand.FAULT:
						
						result.Add(new [] { " - Fault Code", ((eFaultCode)dataList[index]).ToString()});
						break;
						
					case eTypeCommand.GET_CONFIGURATION_DATA:
						
						// A three-byte offset at bytes 5..7, then all remaining bytes as a buffer
						// that keeps its dashes.
						result.Add(new [] { " - Offset", BitConverter.ToString(dataList.GetRange(index, 3).ToArray()).Replace("-", "")});
						index+=3;
						
						dataCount = dataList.Count - index;
						result.Add(new [] { " - Buffer", BitConverter.ToString(dataList.GetRange(index, dataCount).ToArray())});
						break;
						
					case eTypeCommand.CHECK_CONFIGURATION_DATA:
						
						// Project code is bytes 5..12, area size bytes 13..14 and area check bytes
						// 15..16, each shown as plain hex.
						result.Add(new [] { " - Prj Code", BitConverter.ToString(dataList.GetRange(index, 8).ToArray()).Replace("-", "")});
						index+=8;
						result.Add(new [] { " - Size Area", BitConverter.ToString(dataList.GetRange(index, 2).ToArray()).Replace("-", "")});
						index+=2;
						result.Add(new [] { " - CHK Area", BitConverter.ToString(dataList.GetRange(index, 2).ToArray()).Replace("-", "")});
						
						break;
						
					case eTypeCommand.RESET:
						break;
						
					case eTypeCommand.KEEP_ALIVE:
						break;
						
					case eTypeCommand.SHOW_ONESELF:
						break;
						
					case eTypeCommand.GET_VARIABLEs:
						
						result.Add(new [] { " - Address", BitConverter.ToString(dataList.GetRange(index, 4).ToArray()).Replace("-", "")});
						index+=4;
						dataCount = dataList.Count - index;
						result.Add(new [] { " - Buffer", BitConverter.ToString(dataList.GetRange(index, dataCount).ToArray())});
						break;
						
					case eTypeCommand.READ_MEMORY:
						
						// The payload repeats four-byte code and value records; the value is one
						// byte for Flag or Unsigned_Byte types and two otherwise, so a two-byte
						// record advances the index by six.
						while (index < dataList.Count)
						{
							VariableCode variable = GetVariable(dataList.GetRange(index, 4), codeBoard);
							index+=4;
							
							dataCount = variable.Type == eTypeVar.Flag || variable.Type == eTypeVar.Unsigned_Byte ? 1 : 2;
							
							result.Add(new [] { " - Variable Name/Code", variable.Desc});
							result.Add(new [] { " - Variable Value", variable.GetValue(dataList.GetRange(index, dataCount)).ToString()});
							index+=dataCount;
						}
						break;
						
					default:
						break;
				}
			}
			catch (Exception ex)
			{
				result.Add(new [] { "ERROR to PARSE", ""});
				result.Add(new [] { " - Exception", ex.Message});
			}
			
			return result;
		}
		
		/// <summary>
		/// On a little-endian host, reversing the bytes from GetBytes gives big-endian order, e.g.
		/// 0x00012345 is sent as 00 01 23 45.
		/// </summary>
		public void Send_GetVariables(uint variableCode)
		{
			List<Byte> list = new List<byte>();
			list.AddRange(BitConverter.GetBytes(variableCode));
			
			list.Reverse();
			
			CommLibrary.GET_VARIABLEs(list.ToArray());
		}
		#endregion
		
		#region Private Methods
		
		/// <summary>
		/// Missing bytes read as 0 instead of throwing, so short packets decode with zero fields.
		/// </summary>
		private byte GetValue(Packet item, int index)
		{
			if (item.Data.Count <= index)
				return 0;
			
			return item.Data[index];
		}
		
		private byte GetValue(Packet item, int index, int mask)
		{
			return (byte)(GetValue(item, index) & mask);
		}
		
		/// <summary>
		/// A range that does not fit inside Data yields an empty list rather than an exception.
		/// </summary>
		private List<byte> GetRangeValue(Packet item, int index, int count)
		{
			if (item.Data.Count < index + count)
				return new List<byte>();
			
			return item.Data.GetRange(index, count);
		}
		
		private string GetDataValue(Packet item, int index)
		{
			if (item.Data.Count <= index)
				return string.Empty;
			
			return item.Data[index].ToString();
		}
		
		/// <summary>
		/// Produces dash-separated hex pairs such as "0A-1B", which callers strip or replace; it
		/// returns an empty string if the range does not fit.
		/// </summary>
		private string GetDataRangeValue(Packet item, int index, int count)
		{
			if (item.Data.Count < index + count)
				return string.Empty;
			
			return BitConverter.ToString(item.Data.GetRange(index, count).ToArray());
		}
		
		/// <summary>
		/// Needs at least four bytes; otherwise the caller's codeBoard is left unchanged and an
		/// empty string is returned.
		/// </summary>
		private string GetCodeBoard(Packet item, ref CodeBoard codeBoard)
		{
			if (item.Data.Count < 4)
				return string.Empty;
			
			codeBoard = new CodeBoard();
			codeBoard.Initialize(item.Data.GetRange(0, 4).ToArray());
			return string.Format("{0} - ({1})", codeBoard.Type, codeBoard.ToString());
		}
		
		private string GetCommandEco(Packet item)
		{
			if (item.Data.Count < 5)
				return string.Empty;
			
			return string.Format("{0}", (eTypeCommand)item.Data[4]);
		}
		
		/// <summary>
		/// Byte 5 is also cast to eTypeCommand when it is shown.
		/// </summary>
		private string GetErrorCode(Packet item)
		{
			if (item.Data.Count < 6)
				return string.Empty;
			
			return string.Format("{0}", (eTypeCommand)item.Data[5]);
		}
		
		/// <summary>
		/// The list is reversed in place before conversion, so the four bytes are read as a
		/// big-endian code. The fallback VariableCode carries only the low 16 bits in Data. The
		/// project lookup runs only when a module matches the board, and it then searches all
		/// modules by code.
		/// </summary>
		private VariableCode GetVariable(List<byte> variableArray, CodeBoard codeBoard)
		{
			VariableCode variableCode = new VariableCode();
			
			variableArray.Reverse();
			
			uint code = BitConverter.ToUInt32(variableArray.ToArray(), 0);
			
			variableCode.Data = (UInt16)code;
			
			if (m_project != null)
			{
				Module module = m_project.GetModuleByCodeBoard(codeBoard);
				
				if (module != null)
				{
					VariableCode variable = m_project.Modules.GetVariableCode(code);
					
					if (variable != null)
						return variable;
				}
			}
			
			return variableCode;
		}
		
		/// <summary>
		/// Decodes the code the same way but does not use codeBoard, e.g. bytes 00 00 1A 2B give
		/// "NO NAME (0x1A2B)" unless the project has a description for 0x1A2B.
		/// </summary>
		private string GetVariableName(List<byte> variableArray, CodeBoard codeBoard)
		{
			variableArray.Reverse();
			
			uint code = BitConverter.ToUInt32(variableArray.ToArray(), 0);
			
			string result = string.Format("{0} (0x{1})", "NO NAME", code.ToString("X"));
			
			if (m_project != null)
			{
				VariableCode variableCode = m_project.Modules.GetVariableCode(code);

				if (variableCode != null)
				{
					result = string.Format("{0} (0x{1})", variableCode.Desc, code.ToString("X"));
				}
			}
			
			return result;
		}
		
		#endregion
	}
}
