/*
 * Holds an ordered list of sub-pointers, each carrying a byte list, and reads values back out of
 * flat byte buffers laid out in that order. Subclasses fill the list in their constructor and load
 * data in OnInitialize. Initialize stores the project and module, runs that hook, then runs the
 * validity hook. GetDataArea joins every sub-pointer's bytes, and its overload cuts a region out
 * of a buffer using a table of 16-bit addresses. The SetValue overloads add up sub-pointer widths
 * to find an offset and return bytes, one byte or an ASCII string through their ref parameter.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataSourceChange.Interface;
using ObvaRo.Tools;

namespace LannoTro.Setting.Pointer
{
    public class PointerBase : IRaiseEvent
    {

        #region IRaiseEvent
        public void RaiseEventSave()
        {

        }
        public void RaiseEvent(DataSourceChange.Data.Context context, params object[] args)
        {
            DataSourceChange.DataSourceManager.RaiseEvent(this, context, args);
        }
        public void RaiseEventOnlySender(DataSourceChange.Data.Context context, params object[] args)
        {
            DataSourceChange.DataSourceManager.RaiseEventOnlySender(this, context, args);
        }
        public void RaiseEventExcludeSender(DataSourceChange.Data.Context context, params object[] args)
        {
            DataSourceChange.DataSourceManager.RaiseEventExcludeSender(this, context, args);
        }
        public void RaiseEventAsync(DataSourceChange.Data.Context context, params object[] args)
        {
            DataSourceChange.DataSourceManager.RaiseEventAsync(this, context, args);
        }
        #endregion IRaiseEvent

        protected ObvaRo.Data.IProject m_prj;
        protected ObvaRo.Data.Project.Module m_module;

        private List<SubPointer> m_subPointers;
        public List<SubPointer> SubPointers
        {
            get
            {
                // Created on first access, so subclass constructors can add entries without
                // assigning the list first. A null assigned through the setter is replaced by a
                // new empty list on the next get.
                if (m_subPointers == null)
                {
                    m_subPointers = new List<SubPointer>();
                }
                return m_subPointers;
            }
            set
            {
                m_subPointers = value;
            }
        }

        public void Initialize()
        {
            // Reuses the project and module from the last two-argument call. Before any such call
            // both are null and are passed to OnInitialize as null.
            Initialize(m_prj, m_module);
        }
        public void Initialize(ObvaRo.Data.IProject prj, ObvaRo.Data.Project.Module module)
        {
            m_prj = prj;
            m_module = module;

            // Any exception from the subclass hook is swallowed, so the sub-pointers may be only
            // partly loaded while OnCheckIsValid still runs.
            try
            {
                 this.OnInitialize(prj, module);
            }
            catch(Exception)
            {
               
            }
           

            CheckIsValid();
        }
        
        private void CheckIsValid()
        {
            this.OnCheckIsValid();
        }
        protected virtual void OnInitialize(ObvaRo.Data.IProject prj, ObvaRo.Data.Project.Module module)
        { }
        protected virtual void OnCheckIsValid()
        {}
        public virtual bool IsEmpty()
        {
            return (this.SubPointers.Count == 0) || (this.GetSize() == 0);
        }
        public ushort GetSize()
        {
            ushort size = 0;

            foreach (SubPointer sp in this.SubPointers)
            {
                // Counts the bytes actually held in Data, not the declared NByte widths.
                size += (ushort)sp.Data.Count;
            }

            return size;
        }
        public List<byte> GetDataArea()
        {
            List<byte> data = new List<byte>();

            foreach (SubPointer sp in this.SubPointers)
            {
                data.AddRange(sp.Data);
            }
            return data;
        }
        public byte[] GetDataArea(byte pointer, byte[] data)
        {
            List<byte> list = new List<byte>(data);

            // For example, an entry of 10 at pointer, 0xFFFF in the next entry and 20 in the one
            // after give begin 10 and end 20, so ten bytes are returned.
            ushort beginAddress = ByteArray.GetUInt16(list, pointer);
            ushort endAddress = this.GetAddressNext(pointer, list);

            int size = endAddress - beginAddress;

            return list.GetRange(beginAddress, size).ToArray();

        }
        /// <summary>
        /// Entries of 0xFFFF, or equal to the buffer length, are skipped as unusable ends. If the
        /// last one read is 0xFFFF, the end becomes the buffer length.
        /// </summary>
        private ushort GetAddressNext(byte pointer, List<byte> list)
        {
            ushort endAddress = ByteArray.GetUInt16(list, pointer);

            // Scanning starts at the entry after pointer. If no further entry fits in the buffer,
            // the loop does not run and the end equals the begin address, giving an empty slice
            // unless that value is 0xFFFF.
            for (int i = pointer + 2; i < list.Count; i = i + 2)
            {
                endAddress = ByteArray.GetUInt16(list, i);
                if (endAddress != 0xFFFF && endAddress != list.Count)
                {
                    break;
                }
            }
            if (endAddress == 0xFFFF)
            {
                endAddress = (ushort)(list.Count);
            }

            return endAddress;
        }

        public void SetValue(List<byte> dataArea, int subPointer, ref List<byte> value)
        {
            int indexDataArea = 0;

            for (int i = 0; i < this.SubPointers.Count; i++)
            {
                if (subPointer == i)
                {
                    break;
                }
                // The offset is the sum of the preceding sub-pointers' NByte. For example, widths
                // 1, 1 and 2 with subPointer 2 give offset 2 and a 2-byte slice.
                indexDataArea += this.SubPointers[i].NByte;
            }

            value = dataArea.GetRange(indexDataArea, this.SubPointers[subPointer].NByte);
        }

        public void SetValue(List<byte> dataArea, int subPointer, int indexString, int count, ref string value)
        {
            List<byte> newDataArea = new List<byte>();

            int indexDataArea = 0;

            for (int i = 0; i < this.SubPointers.Count; i++)
            {
                if (subPointer == i)
                {
                    break;
                }
                // A zero-width (variable-length) sub-pointer is stepped over by the value of the
                // byte at its current offset.
                if (this.SubPointers[i].NByte == 0)
                {
                    indexDataArea += dataArea[indexDataArea];
                }
                else
                {
                    indexDataArea += this.SubPointers[i].NByte;
                }
                
            }

            int nByte = this.SubPointers[subPointer].NByte;

            newDataArea = dataArea.GetRange(indexDataArea, dataArea.Count - indexDataArea);

            if (nByte == 0)
            {
                // A variable-length block has two leading length bytes followed by that many
                // bytes, so lengths 3 and 2 give a 7-byte block.
                nByte = 2 + newDataArea[0] + newDataArea[1];
            }

            newDataArea = dataArea.GetRange(indexDataArea, nByte);

            // The length of the requested string is read from the length byte at position
            // indexString.
            byte strCount = newDataArea[indexString];

            // Strings start after count length bytes, and each earlier string's length is added.
            // With [3,2,'a','b','c','d','e'], count 2 and indexString 1, strCount is 2, the start
            // is 2+3=5 and the result is "de".
            indexDataArea = count;

            for (int i = 0; i < count; i++)
            {
                if(i == indexString)
                {
                    break;
                }
                indexDataArea += newDataArea[i];
            }

            value = Encoding.ASCII.GetString(newDataArea.GetRange(indexDataArea, strCount).ToArray());
        }

        public void SetValue(List<byte> dataArea, int subPointer, ref byte value, int index)
        {
            List<byte> newDataArea = new List<byte>();
            // Gets the sub-pointer's fixed-width slice, then takes the byte at index within it.
            SetValue(dataArea, subPointer, ref newDataArea);
            value = newDataArea[index];
        }
    }
}
