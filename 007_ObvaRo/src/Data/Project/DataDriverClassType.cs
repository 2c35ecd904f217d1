/*
 * Holds a one-byte class value for a driver inside a module-bound base element, plus virtual hooks
 * for subclasses to override; DriverLow_Output_Base adds nothing of its own. The base versions
 * return an empty byte list and do nothing when aligning, and two instances match on the class
 * byte alone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using ObvaRo.Data.Configuration;
using ObvaRo.Data.Project;
using ObvaRo.Interface;
using ObvaRo.Tools;
using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data.Project
{
    /// <summary>
    /// Driver low livello di base di un'uscita
    /// </summary>
    [Serializable]
    public class DriverLow_Output_Base : DataDriverClassType
    {
    }


    /// <summary>
    /// DataDriverClass
    /// </summary>
    [Serializable]
    public class DataDriverClassType : Data.Base_Class.BaseElementWithModule, ObvaRo.Interface.IDataList, IComparable
    {
        #region Attributi
        private Byte m_class;
        #endregion

        #region Metodi

        public void SetClass(byte classI)
        {
            m_class = classI;
        }

        public Byte Class
        {
            get { return m_class; }
            set { m_class = value; }
        }

        #region IDataList Members

        public virtual List<byte> ToByteArray()
        {
            return new List<byte>();
        }
        /// <summary>
        /// Only the Class byte is tested: 0 when equal, -1 otherwise and never a positive value, so
        /// this acts as an equality test rather than an ordering.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            DataDriverClassType other = obj as DataDriverClassType;
            if (other.Class == Class)
                return 0;
            return -1;
        }
        public virtual void AlingDriver(ArrayList list)
        {
        }

        /// <summary>
        /// Each key in listID is swapped for its value through ReplaceID, one pair at a time; an
        /// empty dictionary changes nothing.
        /// </summary>
        public virtual void ReplaceSubItemID(Dictionary<Guid, Guid> listID)
        {
            foreach (KeyValuePair<Guid, Guid> p in listID)
                this.ReplaceID(p.Key, p.Value);
        }

        #endregion
        #endregion
    }
}
