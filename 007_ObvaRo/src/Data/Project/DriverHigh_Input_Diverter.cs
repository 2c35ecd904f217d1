/*
 * Configures a high-level diverter input driver that ramps between Min and Max in steps, with each
 * step lasting a multiple of 50 ms. ToByteArray packs the flags, the variable codes, TimeMin, Min
 * and Max encoded through the variable, the two 12-bit delta times and the two step sizes. The
 * ramp helpers compute the step count as (Max - min) / step and the time as delta * 50 ms * steps.
 * GetNPoints and GetRampTimes list the distinct choices as object[] pairs, which the GetParseItem
 * methods unpack.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using ObvaRo.Tools;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class DriverHigh_Input_Diverter : DriverHigh_Input_Base
    {
        /// <summary>
        /// The time limits match the 12-bit delta fields, and the step limits match the 16-bit step
        /// fields.
        /// </summary>
        public const int CONST_MIN_Time = 001;
        public const int CONST_MAX_Time = 4095;
        public const int CONST_MIN_Step = 001;
        public const int CONST_MAX_Step = 65535;

        private bool m_emergency = true;

        private Enum.eCyclical m_Cyclical;      
        private Byte m_TimeMin;
        private Int32 m_min;
        private Int32 m_max;
        private Int32 m_stepP;
        private Int32 m_stepS;
        private UInt16 m_dTimeP;
        private UInt16 m_dTimeS;

        /// <summary>
        /// Valid only with a variable, and with a timer variable that resolves whenever a timer ID
        /// is set.
        /// </summary>
        public override bool IsValid()
        {
            if (this.VariableCodeID == Guid.Empty)
                return false;
            
            if(this.VTime && VariableCodeTimer == null)
                return false;

            return true;

        }
        #region Publi Property

        #region Cyclical

        public Enum.eCyclical Cyclical
        {
            get { return m_Cyclical; }
            set { m_Cyclical = value; }
        }

        #endregion
        #region Emergency

        public Boolean Emergency
        {
            get { return m_emergency; }
            set { m_emergency = value; }
        }
        #endregion

        #region TimeMin
        public Byte TimeMin
        {
            get { return m_TimeMin; }
            set { m_TimeMin = value; }
        }
        #endregion

        #region Min
        public Int32 Min
        {
            get { return m_min; }
            set { m_min = value; }
        }
        #endregion

        #region Max
        public Int32 Max
        {
            get { return m_max; }
            set { m_max = value; }
        }
        #endregion

        #region StepP
        public Int32 StepP
        {
            get { return m_stepP; }
            set { m_stepP = value; }
        }
        #endregion

        #region StepS
        public Int32 StepS
        {
            get { return m_stepS; }
            set { m_stepS = value; }
        }
        #endregion

        #region DeltaTimeP
        public UInt16 DeltaTimeP
        {
            get { return m_dTimeP; }
            set { m_dTimeP = value; }
        }
        #endregion

        #region DeltaTimeS
        public UInt16 DeltaTimeS
        {
            get { return m_dTimeS; }
            set { m_dTimeS = value; }
        }
        #endregion

        #region VTime
        public Boolean VTime
        {
            get { return VariableCodeTimerID != Guid.Empty; }
        }

        #endregion


        #endregion
        #region override
        public override List<Byte> ToByteArray()
        {
            List<Byte> listData = new List<byte>();


            UInt16 data = 0;
            // Header word: Type in bits 15-8, Cyclical in bits 7-6, Emergency at bit 1 and timer
            // presence at bit 0.
            ByteArray.SetBits(ref data, 15, 8, this.Type);
            ByteArray.SetBits(ref data, 7, 2, (Byte)this.Cyclical);
            ByteArray.SetBit(ref data, 1, Emergency);
            ByteArray.SetBit(ref data, 0, this.VTime);


            listData.AddRange(ByteArray.Get(data));
            listData.AddRange(this.VariableCode.GetCode());
            if (VTime)
                listData.AddRange(this.VariableCodeTimer.GetCode());

            data = 0;
            // TimeMin sits in the low byte of a word, so the high byte is zero.
            ByteArray.SetBits(ref data, 7, 8, this.TimeMin);
            listData.AddRange(ByteArray.Get(data));

            // Min and Max use the variable's own value encoding, like the point values of the
            // analog driver.
            listData.AddRange(this.VariableCode.GetValue(this.Min));
            listData.AddRange(this.VariableCode.GetValue(this.Max));

            data = 0;
            // A 12-bit field in bits 11-0, matching the 1..4095 range of CONST_MIN_Time and
            // CONST_MAX_Time.
            ByteArray.SetBits(ref data, 11, 12, this.DeltaTimeP);
            listData.AddRange(ByteArray.Get(data));

            data = 0;
            ByteArray.SetBits(ref data, 11, 12, this.DeltaTimeS);
            listData.AddRange(ByteArray.Get(data));

            // The cast keeps only the low 16 bits, which matches CONST_MAX_Step of 65535.
            listData.AddRange(ByteArray.Get((UInt16)StepP));
            listData.AddRange(ByteArray.Get((UInt16)StepS));
            return listData;
        }
        public override int CompareTo(object obj)
        {
            if (base.CompareTo(obj) != 0)
                return -1;

            DriverHigh_Input_Diverter other = obj as DriverHigh_Input_Diverter;
            if (other == null)
                return -1;

            // Compares every setting that ToByteArray writes besides Type. Any mismatch gives -1.
            if (
                other.Emergency == this.Emergency &&
                other.Cyclical == this.Cyclical &&
                other.TimeMin == this.TimeMin &&
                other.VariableCodeID == VariableCodeID &&
                other.VariableCodeTimerID == VariableCodeTimerID &&
                other.VTime == VTime &&
                other.Min == this.Min &&
                other.Max == this.Max &&
                other.DeltaTimeP == this.DeltaTimeP &&
                other.DeltaTimeS == this.DeltaTimeS &&
                other.StepP == this.StepP &&
                other.StepS == this.StepS
                )
                return 0;
            return -1;
        }
        #endregion
        #region Public Method

        #region GetRampTime

        /// <summary>
        /// Uses the primary values StepP and DeltaTimeP. For example, Min 0, Max 100, StepP 10 and
        /// DeltaTimeP 10 give 10 steps of 500 ms each, which is 5.0 s.
        /// </summary>
        public decimal GetRampTime()
        {
            /*
             * 
                Delta Time * Number of step = Time  execution (Ex: 500ms * 10 = 5s)
               Number of step = (Max - Min) / Step
               Delta Time 1 -> +-50ms  
                => 0x0001 * 50 = 50ms + Delta =
                ...
                => 0x0FFF * 50 = 204.750s
               
             */
            return GetRampTime(this.Min, this.StepP, DeltaTimeP);
        }
        public decimal GetRampTime(Int32 min, Int32 step, Int32 timeDelta)
        {
            // Each delta unit is 50 ms. The product with the step count is converted to seconds
            // and rounded to one decimal, so delta 3 with 8 steps gives 1200 ms, or 1.2 s.
            Int32 ms = timeDelta * 50;
            ms *= GetNPoint(min, step); ;
            return Math.Round((decimal.Divide(ms, 1000)), 1);
        }
        public Int32 GetNPoint()
        {
            return GetNPoint(this.Min, this.StepP);
        }
        public Int32 GetNPoint(Int32 min, Int32 step)
        {
            // The decimal quotient is truncated toward zero and always uses this.Max. For example,
            // Max 100, min 5 and step 10 give 9.5, which becomes 9. A step of zero makes
            // decimal.Divide throw.
            return (int)decimal.Divide((this.Max - min), step);
        }
        public ArrayList GetNPoints(Int32 minimum)
        {
             /*
                Delta Time * Number of step = Time  execution (Ex: 500ms * 10 = 5s)
              Number of step = (Max - Min) / Step
              Delta Time 1 -> +-50ms  
              
                => 0x0001 * 50 = 50ms + Delta =
                ...
                => 0x0FFF * 50 = 204.750s
               
             */
            ArrayList result = new ArrayList();
            // Steps are tried from 1 upward. The loop stops once the count drops to zero or below,
            // that is when step exceeds Max - minimum, or when it reaches CONST_MAX_Step.
            int step = 1;
                List<Int32> tmp = new List<int>();
            do 
            {
                Int32 number = this.GetNPoint(minimum, step);
                if (number <= 0)
                    break;

                // Keeps only the smallest step for each distinct count. For example, Max - minimum
                // = 10 yields (10,1), (5,2), (3,3), (2,4) and (1,6), skipping step 5 (count 2) and
                // steps 7 to 10 (count 1).
                if(!tmp.Contains(number))
                {
                    tmp.Add(number);
                    result.Add(new object[]{number,step});
                }

                ++step;
            } while (step < CONST_MAX_Step);

            return result;
        }

        public int GetParseItem_Point(object item)
        {
            object[] array = item as object[];
            if (array == null)
                return 0;

            // Unboxes the Int32 point count that GetNPoints stores first. Any item that is not an
            // array yields 0.
            return (Int32)array.GetValue(0);
        }

         public int GetParseItem_Step(object item)
         {
             object[] array = item as object[];
             if (array == null)
                 return 0;

             // Unboxes the step that GetNPoints stores second.
             return (Int32)array.GetValue(1);
         }
        #endregion

        #region GetRampTimes

        public ArrayList GetRampTimes(Int32 minimum, Int32 step)
        {
             /*
                Delta Time * Number of step = Time  execution (Ex: 500ms * 10 = 5s)
              Number of step = (Max - Min) / Step
              Delta Time 1 -> +-50ms  
              
                => 0x0001 * 50 = 50ms + Delta =
                ...
                => 0x0FFF * 50 = 204.750s
               
             */
             ArrayList result = new ArrayList();

            List<decimal> tmp = new List<decimal>();
            // Deltas start at 0, so the first entry is always 0.0 s. The list stops once a time
            // exceeds 60 s.
            int delta = 0;
            do
            {
                decimal sec = this.GetRampTime(minimum, step, delta);
                sec = Math.Round(sec, 1);
                if (sec > 60)
                    break;

                // Keeps the smallest delta for each distinct rounded time. With 10 steps each
                // delta adds 0.5 s, so deltas 0 to 120 give 0.0 to 60.0 s and delta 121 ends the
                // loop. If the step count is zero, every time is 0 and the loop runs up to
                // CONST_MAX_Step with a single entry.
                if (!tmp.Contains(sec))
                {
                    tmp.Add(sec);
                    result.Add(new object[]{sec,delta});
                }

                ++delta;
            }while (delta < CONST_MAX_Step);

            return result;
        }

        public decimal GetParseItem_RumpTime(object item)
        {
            object[] array = item as object[];
            if (array == null)
                return 0;

            // Unboxes the decimal seconds that GetRampTimes stores first.
            return (decimal)array.GetValue(0);
        }

        public Int32 GetParseItem_TimeDelta(object item)
        {
            object[] array = item as object[];
            if (array == null)
                return 0;

            // Unboxes the Int32 delta that GetRampTimes stores second.
            return (Int32)array.GetValue(1);
        }

        #endregion

        #endregion
    }
}
