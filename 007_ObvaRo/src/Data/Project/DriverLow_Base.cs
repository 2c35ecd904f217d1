/*
 * A serializable low-level driver entry that holds a DataDriverClassType and a module reference.
 * Setting Module passes the module on to the current Class, and ToByteArray delegates to that
 * Class. CompareTo treats two entries as equal when their Class objects compare equal.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Interface;
using ObvaRo.Base_Class;
using ObvaRo.Tools;
using ObvaRo.Enum;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class DriverLow_Base : DataDriver, IDataList, IComparable
    {
        private DataDriverClassType m_class = new DataDriverClassType();

        private Object m_module;

        public object Module
        {
            get { return m_module; }
            // The module reaches Class only here, so a Class assigned after Module does not get it
            // unless Module is set again or SetParent is called on it.
            set 
            { 
                m_module = value;
                if (Class != null)
                {
                    Class.SetParent(value);
                }
            }
        }

        public DataDriverClassType Class
        {
            get { return m_class; }
            set { m_class = value; }
        }
        #region IDataList

        /// <summary>
        /// A null Class yields an empty list rather than an exception, so callers always get a list
        /// back.
        /// </summary>
        public List<byte> ToByteArray()
        {
            List<byte> lBytes = new List<byte>();

            if (Class == null)
                return lBytes;

            DataDriverClassType temp = Class as DataDriverClassType;
            lBytes.AddRange(temp.ToByteArray());
            return lBytes;
        }

        #endregion

        #region IComparable
        /// <summary>
        /// Returns only 0 or -1, never a positive value, so it works as an equality test rather
        /// than an ordering; a null argument or an object of another type gives -1.
        /// </summary>
        public int CompareTo(object obj)
        {
            DriverLow_Base driver = obj as DriverLow_Base;
            if (driver == null)
                return -1;

            if (driver.Class.CompareTo(this.Class) == 0)
            {
                return 0;
            }
            return -1;
        }
        #endregion
    }
}
