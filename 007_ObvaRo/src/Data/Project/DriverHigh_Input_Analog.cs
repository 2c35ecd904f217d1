/*
 * Configures a high-level analog input driver: a variable, an optional timer variable, flags, and
 * a table of points that map a raw AD byte to a value. ToByteArray writes a header word, the point
 * count and the variable codes, then every AD byte followed by every value encoded through the
 * variable. VTime is derived from whether a timer ID is set, so IsValid must find a resolvable
 * timer whenever that ID is present.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing;
using ObvaRo.Tools;
namespace ObvaRo.Data.Project
{
    [Serializable]
    public class DriverHigh_Input_Analog : DriverHigh_Input_Base
    {
        public const Int32 CONST_MAX_Shift = 15;

        private Boolean m_emergency = true;
        private Byte m_shift;
        private Boolean m_FlagInterpolation;

        private Base_Class.MyBaseDataList<Point> m_pointList = new Base_Class.MyBaseDataList<Point>();

        public override bool IsValid()
        {
            // Checks the resolved variable, not just its ID, because ToByteArray calls methods on
            // it directly.
            if (this.VariableCode == null)
                return false;

            if (this.VTime && this.VariableCodeTimer == null)
                return false;

            return true;
        }
        #region Publi Property

        #region Shift
        public Byte Shift
        {
            get{return m_shift;}
            set{m_shift = value;}
        }
        #endregion

        #region FlagInterpolation
        public Boolean FlagInterpolation
        {
            get { return m_FlagInterpolation; }
            set { m_FlagInterpolation = value; }
        }
        #endregion

        #region Emergency

        public Boolean Emergency
        {
            get { return m_emergency; }
            set { m_emergency = value; }
        }
        #endregion

        #region PointList

        public Base_Class.MyBaseDataList<Point> PointList
        {
            get { return m_pointList; }
            set { m_pointList = value; }
        }
        #endregion

        #region VTime
        public Boolean VTime
        {
            // True whenever a timer ID is set, even if that ID no longer resolves. IsValid guards
            // that case.
            get { return VariableCodeTimerID != Guid.Empty; }
        }

        #endregion


        #region override
        public override List<Byte> ToByteArray()
        {
            List<Byte> listData = new List<Byte>();

            UInt16 data = 0;
            // Header word: Type in bits 15-8, Shift in bits 7-4, interpolation at bit 3, Emergency
            // at bit 1 and timer presence at bit 0. Bit 2 stays clear.
            ByteArray.SetBits(ref data, CONST_MAX_Shift, 8, this.Type);
            ByteArray.SetBits(ref data, 7, 4, this.Shift);

            ByteArray.SetBit(ref data, 3, this.FlagInterpolation);
            ByteArray.SetBit(ref data, 1, Emergency);
            ByteArray.SetBit(ref data, 0, this.VTime);

            listData.AddRange(ByteArray.Get(data));

            // The point count is written as a 16-bit value ahead of the two point blocks.
            data = (UInt16)this.PointList.Count;

            listData.AddRange(ByteArray.Get(data));

            listData.AddRange(this.VariableCode.GetCode());
            if (VTime)
                listData.AddRange(this.VariableCodeTimer.GetCode());

            data = 0;
            // All AD bytes come first in list order, then all values in the same order, rather
            // than interleaved pairs. For example, points (10,100) and (20,200) write 10 and 20,
            // then the encodings of 100 and 200.
            foreach (Point p in this.PointList)
            {
                listData.Add(p.AD);
            }
            foreach (Point p in this.PointList)
            {
                // Each value's width depends on how VariableCode.GetValue encodes it.
                listData.AddRange(this.VariableCode.GetValue(p.Value));
            }
            return listData;
        }

        public override int CompareTo(object obj)
        {
            if (base.CompareTo(obj) != 0)
                return -1;

            DriverHigh_Input_Analog other = obj as DriverHigh_Input_Analog;
            if (other == null)
                return -1;

            // Equality covers the IDs, the flags, Shift and the point list, with the point lists
            // compared through SharedMethods.AreListsEquals.
            if (
            other.Emergency == this.Emergency &&
            other.VariableCodeID == VariableCodeID &&
            other.FlagInterpolation == this.FlagInterpolation &&
            other.VariableCodeTimerID == VariableCodeTimerID &&
            other.Shift == this.Shift &&
            SharedMethods.AreListsEquals(other.PointList, PointList, true))
                return 0;
            return -1;
        }
        #endregion
        #endregion

        [Serializable]
        public class Point : Base_Class.BaseDataWithModule
        {
            private Byte m_ad;
            private Int32 m_value;

            #region AD
            public Byte AD
            {
                get { return m_ad; }
                set { m_ad = value; }
            }
            #endregion

            #region Value
            public Int32 Value
            {
                get { return m_value; }
                set { m_value = value; }
            }
            #endregion


            /// <summary>
            /// Returns -1 for any difference, including when the base comparison fails.
            /// </summary>
            protected override int OnCompareTo(object obj)
            {
                if (base.OnCompareTo(obj) == -1)
                    return -1;

                Point other = obj as Point;
                if (other.AD == this.AD && other.Value == this.Value)
                    return 0;
                return -1;
            }

            public static int DelegateSort(Point p1, Point p2)
            {
                // Orders points by AD only, so points with equal AD bytes compare as equal
                // regardless of Value.
                return p1.AD.CompareTo(p2.AD);
            }

            public override string Desc
            {
                get
                {
                    // Always shows the formatted AD and value pair. A value assigned through the
                    // setter goes to the base but is not returned here.
                    return ToString();
                }
                set
                {
                    base.Desc = value;
                }
            }
            public override string ToString()
            {
                return string.Format("AD:{0} -> V:{1}", this.AD, this.Value);
            }

        }

    }
}
