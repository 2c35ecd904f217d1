/*
 * A basket item that pairs a 16-bit value with a percentage byte. GetSize reports the constant
 * SIZE of 3, and the bytes are whatever ByteArray.Get returns for the value, followed by the
 * percentage. Two items are equal only when both fields match. Any object that is not a
 * BasketItemTime compares as -1.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Tools;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class BasketItemTime : BasketItemBase
    {
        public const int MAX_TIME = 4095;
        public const int SIZE = 3;

        private ushort m_value;
        private byte m_percentage;

        public BasketItemTime()
        {
        }

        public BasketItemTime(ushort value, byte percentage)
        {
            m_value = value;
            m_percentage = percentage;
        }

        public ushort Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
            }
        }

        public byte Percentage
        {
            get
            {
                return m_percentage;
            }
            set
            {
                m_percentage = value;
            }
        }

        #region IBaseData Members

        /// <summary>
        /// Display cells are the plain value and the percentage with a percent sign, so 50 and 20
        /// give "50" and "20%".
        /// </summary>
        protected override object[] GetArray() 
        {
            return new object[]
            {
                string.Format("{0}",Value),
                string.Format("{0}%",Percentage)
            }; 
        }

        #endregion
        #region IBaseData Members

        public override int GetSize()
        {
            return SIZE;
        }

        protected override int OnCompareTo(object obj)
        {
            BasketItemTime item = obj as BasketItemTime;

            if (item == null)
                return -1;

            if (item.Value == Value
                && item.Percentage == Percentage)
                return 0;
            
            return -1;
        }

        /// <summary>
        /// Byte order is the value's bytes first, then the single percentage byte.
        /// </summary>
        protected override List<byte> OnToByteArray()
        {
            List<byte> value = new List<byte>();
            value.AddRange(ByteArray.Get(Value));
            value.Add(Percentage);
            return value;
        }
        #endregion

        /// <summary>
        /// Sorts ascending by percentage alone. Both arguments must be BasketItemTime instances.
        /// Percentages 20 and 100 give a negative result, so 20 sorts first.
        /// </summary>
        public static int DelegateSort(BasketItemBase p1, BasketItemBase p2)
        {
            return (p1 as BasketItemTime).Percentage.CompareTo((p2 as BasketItemTime).Percentage);
        }

        /// <summary>
        /// Value 5 and percentage 20 give "5(x100ms)-20%".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}(x100ms)-{1}%", Value, Percentage);
        }
    }
}
