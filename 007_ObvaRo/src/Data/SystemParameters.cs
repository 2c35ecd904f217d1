/*
 * Holds three command-related settings and packs them into a fixed four-byte record. The record
 * carries the criterion, the outgoing message lifetime and the command lifetime.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ObvaRo.Tools;

using ObvaRo.Interface;
using ObvaRo.Enum;
using ObvaRo.Data.Project;
using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data
{
    [Serializable]
    public class SystemParameters : IComparable, IDataList
    {

        eCmdCriteriun m_cmdCriteriun;                               public eCmdCriteriun CmdCriteriun { get { return m_cmdCriteriun; } set { m_cmdCriteriun = value; } }
        byte m_timeLifeOutgoingMsg;                                 public byte TimeLifeOutgoingMsg { get { return m_timeLifeOutgoingMsg; } set { m_timeLifeOutgoingMsg = value; } }
        byte m_timeLifeCmd;                                         public byte TimeLifeCmd { get { return m_timeLifeCmd; } set { m_timeLifeCmd = value; } }

        /// <summary>
        /// Equality only: returns 0 when all three settings match and -1 otherwise.
        /// </summary>
        public int CompareTo(object obj)
        {

            SystemParameters item = obj as SystemParameters;

            if (item.CmdCriteriun != this.CmdCriteriun) return -1;
            if (item.TimeLifeOutgoingMsg != this.TimeLifeOutgoingMsg) return -1;
            if (item.TimeLifeCmd != this.TimeLifeCmd) return -1;

            return 0;

        }

        /// <summary>
        /// The layout is criterion, outgoing message lifetime, command lifetime, then a zero pad
        /// byte. For example, criterion 1 with lifetimes 10 and 20 gives {1,10,20,0}. The cast
        /// keeps only the low byte of the criterion.
        /// </summary>
        public List<byte> ToByteArray()
        {

            List<byte> list = new List<byte>();
            list.Add((byte)this.CmdCriteriun);
            list.Add(this.TimeLifeOutgoingMsg);
            list.Add(this.TimeLifeCmd);
            list.Add(0);
            return list;

        }

        /// <summary>
        /// Returns the copy made by SharedMethods.CloneObject, so changes to it are separate from
        /// this instance.
        /// </summary>
        public SystemParameters Clone()
        {
            var item = SharedMethods.CloneObject<SystemParameters>(this);
            return item;
        }

    }

}
