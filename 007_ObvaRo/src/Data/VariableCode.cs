/*
 * Builds variable codes and the byte streams made from them. A VariableCode packs its type, nature
 * and order into one 16-bit Data word, and pairs it with a 32-bit protocol code: the high half
 * comes from its module and the low half from Data. VariableCodeList records each code fetched by
 * ID or position, and its counting and serialization read only that record. Callers therefore
 * clear the record, fetch the codes they need, then serialize. The protocol lists split their
 * entries into blocks and concatenate each entry's bytes; the incoming lists sort by protocol
 * first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ObvaRo.Data.Base_Class;
using ObvaRo.Interface;
using ObvaRo.Enum;
using static ObvaRo.Enum.Tables;
using ObvaRo.Tools;

namespace ObvaRo.Data
{
    [Serializable]
    public class VariableCodeList: MyBaseDataList<VariableCode>
    {
        /// <summary>
        /// Returns the used codes whose Type, as an integer, equals indexType, in first-fetch
        /// order. Codes never fetched are left out.
        /// </summary>
        private VariableCodeList GetBlock(int indexType)
        {
            VariableCodeList block = new VariableCodeList();

            foreach (VariableCode variable in m_variableUsed)
            {
                if ((int)variable.Type == indexType)
                {
                    block.Add(variable,false );
                }
            }

            return block;
        }

        /// <summary>
        /// Returns a fixed one-byte list that does not depend on the contents.
        /// </summary>
        public List<byte> GetN()
        {
            return (new List<byte> { 8 });
        }

        /// <summary>
        /// The count is cast to a byte, so 300 used codes of one type would be written as 44.
        /// </summary>
        public List<byte> GetN(int indexType)
        {
            List<byte> result = new List<byte>();

            VariableCodeList block = GetBlock(indexType);

            result.Add((byte)block.Count);
            return result;
        }

        /// <summary>
        /// Sorts by Protocol, which re-reads each code's module for the high half, then appends
        /// each code's ToByteArray output. The repeated GetElementByID keeps each code in the used
        /// record.
        /// </summary>
        public List<byte> GetDataN(int indexType)
        {
            List<byte> result = new List<byte>();

            VariableCodeList block = GetBlock(indexType);

            block.Sort(VariableCode.DelegateSortProtocol);
            

            foreach (VariableCode code in block)
            {
                VariableCode newCode = GetElementByID(code.ID);
                result.AddRange(newCode.ToByteArray());
            }

            return result;
        }

        /// <summary>
        /// Call before fetching codes for a new output; otherwise codes fetched earlier are still
        /// counted and serialized.
        /// </summary>
        public void ClearVariableUsed()
        {
            m_variableUsed.Clear();
        }

        /// <summary>
        /// Holds the codes handed out by GetElementByID or GetElementByPos, without duplicates and
        /// in first-fetch order. AddElement removes a code from it when that code is replaced.
        /// </summary>
        public List<VariableCode> m_variableUsed = new List<VariableCode>();

        /// <summary>
        /// Besides the lookup, records the result as used. A miss returns null and records nothing;
        /// GetElementByPos follows the same rule.
        /// </summary>
        public override VariableCode GetElementByID(Guid id)
        {
            VariableCode ret = base.GetElementByID(id);
            if (ret == null)
            {
                return null;
            }

            if (!m_variableUsed.Contains(ret))
            {
                m_variableUsed.Add(ret);
            }
            return ret;
        }

        public override VariableCode GetElementByPos(int index)
        {
            VariableCode ret = base.GetElementByPos(index);
            if (ret == null)
            {
                return null;
            }

            if (!m_variableUsed.Contains(ret))
            {
                m_variableUsed.Add(ret);
            }

            return ret;
        }

        /// <summary>
        /// Linear search for the first entry whose whole Data word equals code. Unlike the other
        /// lookups, it does not mark the entry as used.
        /// </summary>
        public VariableCode GetElementByCode(ushort code)
        {
            foreach (VariableCode variable in this)
            {
                if (variable.Data == code)
                {
                    return variable;
                }
            }

            return null;
        }

        /// <summary>
        /// For each type index 0 to 3, writes a mask byte with one flag per nature index 0 to 4
        /// that has used codes, followed by the ByteArray encoding of each such nature's count. A
        /// type with no used codes writes a single zero byte. Example: two used codes of type 0 and
        /// nature 1 give a mask with flag 1 set, then the encoded count 2, then three zero bytes.
        /// Nature indices above 4 are never counted.
        /// </summary>
        public List<byte> ToByteArray()
        {
            byte N5 = 0;
            List<byte> list = new List<byte>();

            for (int iType = 0; iType < 4; iType++)
            {
                eTypeVar typeVar = (eTypeVar)iType;

                int countType=GetCountByType(typeVar);
                N5= 0;
                if (countType == 0)
                {
                    list.Add(N5);
                    continue;
                }

                List<byte> datalist = new List<byte>();
                for (int iNature = 0; iNature < 5; iNature++)
                {
                    eNatureVar natureVar = (eNatureVar)iNature;
                    int countNature = GetCountByTypeNature(typeVar ,natureVar);
                    if (countNature == 0)
                    {
                        continue;
                    }

                    ByteArray.SetBit(ref N5, iNature, true);
                    datalist.AddRange(ByteArray.Get(countNature));
                }
                list.Add(N5);
                list.AddRange(datalist);
               
            }

            // Prefixes the byte count of everything written, cast to byte, so lengths above 255
            // wrap.
            list.Insert(0, (byte)list.Count);
            return list;
        }

        /// <summary>
        /// Counts used codes of one type and skips null entries in the public record;
        /// GetCountByTypeNature narrows this to one nature.
        /// </summary>
        private int GetCountByType(eTypeVar type)
        {
            int count = 0;
            foreach (VariableCode var in m_variableUsed)
            {
                if (var == null)
                {
                    continue;
                }

                if (var.Type == type)
                {
                    count++;
                }
            }

            return count;


        }

        private int GetCountByTypeNature(eTypeVar type ,eNatureVar nature)
        {
            int count = 0;
            foreach (VariableCode var in m_variableUsed)
            {
                if (var == null)
                {
                    continue;
                }

                if (var.Type == type && var.Nature == nature)
                {
                    count++;
                }
            }

            return count;


        }

        /// <summary>
        /// When an entry with the same ID exists but its Data differs, the element gets an empty ID
        /// and a fresh Order. The old entry is then deleted and dropped from the used record before
        /// the base add. Identical Data leaves Order as given, and a new ID takes its Order from
        /// GetOrder. The lookup is done through GetElementByID, so a found entry is marked used.
        /// </summary>
        public override Guid AddElement(VariableCode element,bool contains=false )
        {

            VariableCode vc = GetElementByID(element.ID);
            if (vc != null)
            {
                if (vc.Data != element.Data)
                {

                    element.ID = Guid.Empty;
                    // Computed while the old entry is still listed, so it still occupies its slot
                    // if it shares the element's type and nature. Setting Order rewrites the low
                    // bits of element.Data.
                    element.Order = GetOrder(element );
                    DeleteElement(vc.ID);
                    m_variableUsed.Remove(vc);
                }
            }
            else
            {
                element.Order = GetOrder(element );
            }

            return base.AddElement(element,contains );
        }

        /// <summary>
        /// Returns the first free Order within the element's type-and-nature group, assuming the
        /// group is listed in ascending Order. Example: orders 0, 1, 3 give 2, because the walk
        /// stops at 3 when the index reaches 2; orders 0, 1, 2 give 3. An empty group gives 0, and
        /// an element already in the group keeps its Order.
        /// </summary>
        public  int GetOrder(VariableCode element)
        {
            VariableCodeList vList = GetOrderList(this, element.Type, element.Nature);

            if (vList.Count == 0)
            {
                return 0;
            }

            if (vList.Contains(element))
            {
                return element.Order;
            }
            int index = 0;

            foreach (VariableCode ele in vList)
            {

                if (ele.Order > index)
                {
                    break;
                }
                index++;
            }

            return index;
            
        }

        private VariableCodeList GetOrderList(VariableCodeList listCode, eTypeVar type, eNatureVar nature)
        {
            VariableCodeList vList = new VariableCodeList();
            foreach (VariableCode var in listCode)
            {
                if (var.Type == type && var.Nature == nature)
                {
                    vList.Add(var, true);
                }
            }
            return vList;
        }

        /// <summary>
        /// Counts over the whole list, not only the used codes.
        /// </summary>
        public int GetNatureCount(eNatureVar nature)
        {
            int count=0;
            foreach (VariableCode var in this)
            {
                if (var.Nature == nature)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Renumbers Order within each run of consecutive entries that share Type and Nature, so
        /// each run reads 0, 1, 2 and so on. Example: a run with orders 0, 2, 5 becomes 0, 1, 2.
        /// The list must already be grouped this way; a group that reappears later restarts at 0.
        /// </summary>
        public void AlignOrder()
        {
            eTypeVar type=eTypeVar.Flag ;
            eNatureVar nature =eNatureVar.Data ;
            int currentValue=-1 ;
            foreach (VariableCode var in this)
            {
                if (var.Type != type)
                {
                    type = var.Type;
                    nature = eNatureVar.Data;
                    currentValue=-1;
                }
                if (var.Nature != nature)
                {
                    nature = var.Nature;
                    currentValue = -1;
                }
                if (var.Order - currentValue == 1)
                {
                    currentValue = var.Order ;
                    continue;
                }
                else
                {
                    currentValue++;
                    var.Order = currentValue;
                }
            }
        }
    }


    /// <summary>
    /// Outgoing entries are split into two blocks by BlockN0. Each block is counted and serialized
    /// separately, in list order and without sorting.
    /// </summary>
    [Serializable]
    public class ProtocolOutgoingVar : MyBaseDataList<VariableCodeOutgoing>
    {

        private List<VariableCodeOutgoing> GetBlock(bool block0)
        {
            List<VariableCodeOutgoing> list = new List<VariableCodeOutgoing>();
            foreach (VariableCodeOutgoing obj in this)
            {

                if (block0)
                {
                    if (obj.BlockN0)
                    {
                        list.Add(obj);
                    }
                }
                else
                {
                    if (!obj.BlockN0)
                    {
                        list.Add(obj);
                    }
                }

            }
            return list;
        }

        public List<byte> GetN()
        {
            return (new List<byte> { 2 });
        }

        /// <summary>
        /// Single-byte count of the BlockN0 entries; GetN1 counts the rest. Both wrap above 255.
        /// </summary>
        public List<byte> GetN0()
        {
            List<byte> result = new List<byte>();
            List<VariableCodeOutgoing> list = GetBlock(true);
            result.Add((byte)list.Count);
            return result;
        }

        public List<byte> GetN1()
        {
            List<byte> result = new List<byte>();
            List<VariableCodeOutgoing> list = GetBlock(false);
            result.Add((byte)list.Count);
            return result;
        }

        public List<byte> GetDataN0()
        {
            List<byte> result = new List<byte>();
            List<VariableCodeOutgoing> list = GetBlock(true);
            foreach (VariableCodeOutgoing vcode in list)
            {

                result.AddRange(vcode.ToByteArray());

            }
            return result;
        }

        public List<byte> GetDataN1()
        {
            List<byte> result = new List<byte>();
            List<VariableCodeOutgoing> list = GetBlock(false);
            foreach (VariableCodeOutgoing vcode in list)
            {

                result.AddRange(vcode.ToByteArray());

            }
            return result;
        }

        public void CreateNewID()
        {
            foreach (VariableCodeOutgoing element in this )
            {
                element.CreateID();
            }
        }

        /// <summary>
        /// Replaces list with the outgoing entries whose VariableCodeID matches the ID of some
        /// input item, each entry once, ordered by input item. Input items without an outgoing
        /// entry vanish, and an empty input gives an empty list.
        /// </summary>
        public void Filter(ref BaseDataList list)
        {
            BaseDataList newList = new BaseDataList();
            foreach (BaseData data in list)
            {
                
                    foreach (VariableCodeOutgoing varOut in this )
                    {
                        if (varOut.VariableCodeID == data.ID && !newList.Contains(varOut))
                        {
                             
                            newList.Add(varOut,true );
                        }
                    }
               
            }
            list= newList;
        }

        /// <summary>
        /// Returns the ID of the first entry that points at the same variable, or itemOutgoing's
        /// own ID when none does.
        /// </summary>
        public Guid GetElementByVariableID(VariableCodeOutgoing itemOutgoing)
        {
            foreach (VariableCodeOutgoing variableCodeOutgoing in this)
            {
                if (variableCodeOutgoing.VariableCodeID == itemOutgoing.VariableCodeID)
                {
                    return variableCodeOutgoing.ID;
                }
            }
            return itemOutgoing.ID ;
        }

        public override Guid AddElement(VariableCodeOutgoing element, bool checkContains = true)
        {
            Guid result=  base.AddElement(element, checkContains);
            return result;
        }

        public  void Remove(VariableCodeOutgoing item)
        {
            base.Remove(item);
        }
    }

    [Serializable]
    public class ProtocolIncomingMsgData : MyBaseDataList<VariableCodeIncomingData>
    {
        private List<VariableCodeIncomingData> GetBlock(bool block0)
        {
            List<VariableCodeIncomingData> list = new List<VariableCodeIncomingData>();
            foreach (VariableCodeIncomingData obj in this)
            {

                if (block0)
                {
                    if (obj.BlockN0)
                    {
                        list.Add(obj);
                    }
                }
                else
                {
                    if (!obj.BlockN0)
                    {
                        list.Add(obj);
                    }
                }

            }
            return list;
        }
        public List<byte> GetN()
        {
            return (new List<byte> { 2 });
        }

        public List<byte> GetN0()
        {
            List<byte> result = new List<byte>();
            List<VariableCodeIncomingData> list = GetBlock(true);
            result.Add((byte)list.Count);
            return result;
        }

        public List<byte> GetN1()
        {
            List<byte> result = new List<byte>();
            List<VariableCodeIncomingData> list = GetBlock(false);
            result.Add((byte)list.Count);
            return result;
        }

        public List<byte> GetDataN0()
        {
            List<byte> result = new List<byte>();
            List<VariableCodeIncomingData> list = GetBlock(true);
            // Sorts only the temporary block list, so the stored order is unchanged.
            list.Sort(VariableCodeIncomingData.DelegateSort);
            foreach (VariableCodeIncomingData vcode in list)
            {

                result.AddRange(vcode.ToByteArray());

            }
            return result;
        }

        public List<byte> GetDataN1()
        {
            List<byte> result = new List<byte>();
            List<VariableCodeIncomingData> list = GetBlock(false);
            list.Sort(VariableCodeIncomingData.DelegateSort);
            foreach (VariableCodeIncomingData vcode in list)
            {

                result.AddRange(vcode.ToByteArray());

            }
            return result;
        }

    }

    [Serializable]
    public class ProtocolIncomingMsgNoData : MyBaseDataList<VariableCodeIncomingNoData>
    {
        public List<byte> GetN()
        {
            return (new List<byte> { 1 });
        }

        public List<byte> GetN0()
        {
            return (new List<byte> { (byte)Count });
        }

        public List<byte> GetDataN0()
        {
            List<byte> result = new List<byte>();
            // The local list is this collection itself, so the sort reorders the stored entries.
            ProtocolIncomingMsgNoData list = this;
            list.Sort(VariableCodeIncomingNoData.DelegateSort);
            foreach (VariableCodeIncomingNoData vcode in list)
            {

                result.AddRange(vcode.ToByteArray());

            }
            return result;
        }
    }

    [Serializable]
    public class VariableCode : BaseDataWithModule, IDataList
    {

        /// <summary>
        /// Both halves start at the ProtocolCode constant until GenarateProtocolCode or SetProtocol
        /// overwrites them.
        /// </summary>
        private ushort m_protocolHigher = 0xAAAA;
        private ushort m_protocolLower = 0xAAAA;
        /// <summary>
        /// All bits are set, so an unfilled code reads as type 7, nature 7 and order 511.
        /// </summary>
        public const ushort EmptyCode = 0xFFFF;
        public const ushort ProtocolCode = 0xAAAA;
        private ushort m_data = EmptyCode;


        private uint m_protocol;

        /// <summary>
        /// Starts from EmptyCode and sets only Nature and Type, so the result keeps order 511 and
        /// Writable false.
        /// </summary>
        public static VariableCode Create(string desc, eNatureVar nature, eTypeVar type, bool readable)
        {
            VariableCode variableCode = new VariableCode();
            variableCode.Desc = desc;
            variableCode.Nature = nature;
            variableCode.Type = type;
            variableCode.Readable = readable;

            return variableCode;
        }



        public override object Parent
        {
            set
            {
                base.Parent = value;
            }
            get
            {
                return base.Parent;
            }
        }

        public bool IsEmpty()
        {
            return Data == EmptyCode;
        }

        public ushort Data
        {
            get
            {
                return m_data;
            }
            set { m_data = value; }
        }

        private bool m_readable;

        public bool Readable
        {
            get { return m_readable; }
            set { m_readable = value; }
        }


        private bool m_writable;

        public bool Writable
        {
            get { return m_writable; }
            set { m_writable = value; }
        }

        /// <summary>
        /// Each read rebuilds both halves from the module and Data, so a SetProtocol value lasts
        /// only until the next Protocol read. Example: module code 0x0012 and Data 0x2405 give
        /// 0x00122405.
        /// </summary>
        public uint  Protocol
        {
            get
            {
                GenarateProtocolCode();
                return m_protocol;
            }
        }

      public ushort  ProtocolHigher
        {
            get
            {
                GenarateProtocolCode();
                return m_protocolHigher;
            }
        }

      public ushort ProtocolLower
      {
          get
          {
              GenarateProtocolCode();
              return m_protocolLower;
          }
      }

        /// <summary>
        /// Type is the top three bits of Data. Example: 0x2405 reads as type 1, nature 1, order 5.
        /// </summary>
        public eTypeVar Type
        {
            get
            {
                byte type = (byte)(m_data >> 13);
                return (eTypeVar)type;



            }
            set
            {
                byte t = (byte)value;
                m_data = (ushort) (m_data & 0x1FFF | ((t & 0x0F) << 13));
            }
        }

        /// <summary>
        /// Bits 10 to 12 of Data; the setter keeps bits 0 to 9 and 13 to 15.
        /// </summary>
        public eNatureVar Nature
        {
            get
            {
                byte obj = (byte)(m_data >> 10 & 0x07);
                return (eNatureVar)obj;
            }
            set
            {
                byte n = (byte)value;
                m_data = (ushort)((m_data & 0xE3FF)  | ((n & 0x0F) << 10));
            }
        }

        /// <summary>
        /// The low nine bits, range 0 to 511. The setter masks the value, so 512 stores 0, and it
        /// also clears bit 9.
        /// </summary>
        public int  Order
        {
            get
            {
                return m_data & 0x01FF;
            }
            set
            {
                m_data = (ushort)((m_data & 0xFC00) | (value & 0x01FF));
            }
        }

        /// <summary>
        /// Returns only 0 or -1. Equal means base fields, the whole Data word and both access flags
        /// match.
        /// </summary>
        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) != 0)
            {
                return -1;
            }
            VariableCode code = obj as VariableCode;
            if (code.Data == Data && code.Readable == Readable && code.Writable == Writable)
            {

                return 0;
            }
            return -1;
        }

        public override void CreateID()
        {
            ID = Guid.NewGuid();
        }

        protected override object[] GetArray()
        {
            return new object[] {Desc , 
              (int) Type +" ("+TypeVarDefine.GetValue((int)Type)+")",
            (int) Nature +" ("+NatureVarDefine.GetValue((int)Nature)+")",Order.ToString (), Data.ToString("X") };
        }

        public static string[] GetSortProperty()
        {
            return (new string[] { "Data" });
        }




        /// <summary>
        /// Encodes by Type. Byte types cast the value, so 300 becomes 44; the short types cast to
        /// 16 bits; other types give an empty array.
        /// </summary>
        public byte[] GetValue(int value)
        {
            List<byte> list = new List<byte>();

            switch (Type)
            {
                case eTypeVar.Flag:

                    list.AddRange(ByteArray.Get((Byte)value));
                    break;


                case eTypeVar.Unsigned_Byte:
                    list.AddRange(ByteArray.Get((Byte)value));
                    break;


                case eTypeVar.Unsigned_Short:
                    list.AddRange(ByteArray.Get((UInt16)value));
                    break;


                case eTypeVar.Signed_Short:
                    list.AddRange(ByteArray.Get((Int16)value));
                    break;

            }


            return list.ToArray();
        }

        /// <summary>
        /// On a little-endian host the reversal puts the high byte first, so 0x2405 becomes 24 05.
        /// </summary>
        public byte[] GetCode()
        {
            List<byte> result = new List<byte>();
            result.AddRange(BitConverter.GetBytes(Data));
            result.Reverse();
            return result.ToArray();
        }

        /// <summary>
        /// Combines the cached halves without refreshing them from the module.
        /// </summary>
        public uint GetCodeProtocol()
        {
            return GetCodeProtocol(m_protocolHigher);
        }

        public uint GetCodeProtocol(ushort protocolHigher)
        {
            uint value = ((uint)protocolHigher << 16) | m_protocolLower;
            return value;
        }

        public byte[]  GetCodeProtocolHigher()
        {
            List<byte> result = new List<byte>();
            result.AddRange(BitConverter.GetBytes(ProtocolHigher));
            result.Reverse();
            return result.ToArray();
        }

        public byte[]  GetCodeProtocolLower()
        {
            List<byte> result = new List<byte>();
            result.AddRange(BitConverter.GetBytes(ProtocolLower));
            result.Reverse();
            return result.ToArray();
        }

        /// <summary>
        /// Writes four bytes of protocol code, high half first, then a word with Readable in bit
        /// 15, Writable in bit 14, and Nature and Order packed by ByteArray.SetBits. Module must be
        /// set, because ProtocolHigher reads it.
        /// </summary>
        public override List<byte> ToByteArray()
        {
            ushort N1 = 0;
            List<byte> list = new List<byte>();
            list.AddRange(GetCodeProtocolHigher());
            list.AddRange(GetCodeProtocolLower());

            ByteArray.SetBit(ref N1, 15, Readable);
            ByteArray.SetBit(ref N1, 14, Writable);
            ByteArray.SetBits(ref N1, 12, 3, (byte)Nature);
            ByteArray.SetBits(ref N1, 9, 10, (ushort)Order);

            list.AddRange(ByteArray.Get(N1));

            return list;
        }

        public static int DelegateSort(VariableCode p1, VariableCode p2)
        {
            return p1.Data.CompareTo(p2.Data);
        }

        public static int DelegateSortProtocol(VariableCode p1, VariableCode p2)
        {
            return p1.Protocol.CompareTo(p2.Protocol);
        }

        /// <summary>
        /// Decodes most significant byte first: FF FE gives -2 as Signed_Short and 65534 as
        /// Unsigned_Short. Byte types read only the first byte; other types give 0.
        /// </summary>
        public int GetValue(List<byte> list)
        {
            int value = 0;
            switch (Type)
            {
                case eTypeVar.Flag:
                    value = list[0];
                    break;
                case eTypeVar.Unsigned_Byte:
                    value = (list[0]);
                    break;


                case eTypeVar.Unsigned_Short:
                    value = (UInt16)((list[0] << 8) | list[1]);
                    break;


                case eTypeVar.Signed_Short:
                    value = (Int16)((list[0] << 8) | list[1]);
                    break;
            }

            return value; 
        }

        /// <summary>
        /// Command-nature codes range from 1 to 250 whatever their type. Other codes use their
        /// value type's range, and an unknown type defaults to 0 to 1.
        /// </summary>
        public int  GetMin()
        {
            if (Nature == eNatureVar.Command )
            {
                return 1;
            }

            switch(Type)
            {
                case eTypeVar.Flag:
                return 0;

                case eTypeVar.Unsigned_Byte:
                return 0;

                case eTypeVar.Unsigned_Short:
                return 0;

                case eTypeVar.Signed_Short:
                return -32768;

                default :
                return 0;
            }

        }

        public int GetMax()
        {
            if (Nature == eNatureVar.Command)
            {
                return 250	;
            }

            switch (Type)
            {

                case eTypeVar.Flag:
                    return 1;

                case eTypeVar.Unsigned_Byte:
                    return 255;

                case eTypeVar.Unsigned_Short:
                    return 65535;
                
                case eTypeVar.Signed_Short:
                    return 32767;
               
                default :
                    return 1;
            }

        }
       

        private void GenarateProtocolCode()
        {
                m_protocolHigher = (ushort)Module.GetProtocolCodeHigh();
                m_protocolLower = (ushort)Data;
            m_protocol = GetCodeProtocol();

        }

        /// <summary>
        /// Sets the high half without consulting the module; the next read of a Protocol property
        /// regenerates it from the module.
        /// </summary>
        public void SetProtocol(ushort protocolHigh)
        {
            m_protocolHigher = protocolHigh;

                m_protocolLower = (ushort)Data;
            m_protocol = GetCodeProtocol();
        }
    }

}
