/*
 * Describes an LED on/off pattern in one of three forms chosen by Type and turns it into a packed
 * byte encoding, plus parallel arrays of interval lengths and on/off states. Pattern_0 uses a
 * repeated bit time with up to sixteen status bits. Pattern_1 uses an on time and an off time.
 * Pattern_2 refers to a formula and a variable code resolved through the parent Module, so
 * SetParent must run before IndexFormula, VariableCodeSource or ToByteArray are used for that
 * form. The list type concatenates the encodings of its patterns in order and reports its count as
 * one byte.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Interface;
using ObvaRo.Base;
using ObvaRo.Data.Project_Advanced;
using ObvaRo.Tools;
using ObvaRo.Enum;
using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data.Project
{
    [Serializable()]
    public class LedOnOffPatternList : MyBaseDataList<LedOnOffPattern>, IComparable
    {
        #region Method
        /// <summary>
        /// Always a one-element list holding 1, whatever the list contains.
        /// </summary>
        public List<byte> GetN()
        {
            return new List<byte> { 1 };
        }
        /// <summary>
        /// The count is narrowed to a single byte; GetN1 below yields the same value.
        /// </summary>
        public List<byte> GetN0()
        {
            List<byte> List = new List<byte>();
            LedOnOffPatternList list = this as LedOnOffPatternList;
            List.Add((byte)list.Count);
            return List;
        }
        public List<byte> GetN1()
        {
            List<byte> List = new List<byte>();
            LedOnOffPatternList list = this as LedOnOffPatternList;
            List.Add((byte)list.Count);
            return List;
        }
        /// <summary>
        /// Concatenates each pattern's ToByteArray output in list order; GetDataN1 builds the same
        /// bytes.
        /// </summary>
        public List<byte> GetDataN0()
        {
            List<byte> List = new List<byte>();
            LedOnOffPatternList list = this as LedOnOffPatternList;
            foreach (LedOnOffPattern item in list)
            {
                List.AddRange(item.ToByteArray());
            }
            return List;
        }
        public List<byte> GetDataN1()
        {
            List<byte> List = new List<byte>();
            LedOnOffPatternList list = this as LedOnOffPatternList;
            foreach (LedOnOffPattern item in list)
            {
                List.AddRange(item.ToByteArray());
            }
            return List;
        }
        #endregion
        #region IComparable Members

        /// <summary>
        /// Returns 0 when SharedMethods.AreListsEquals accepts both lists and -1 otherwise, never a
        /// positive value, so it works as an equality test rather than an ordering.
        /// </summary>
        public int CompareTo(object obj)
        {
            LedOnOffPatternList list = obj as LedOnOffPatternList;
            if (SharedMethods.AreListsEquals<LedOnOffPattern>(list, this, true))
                return 0;
            return -1;
        }

        #endregion

    }

    [Serializable()]
    public class LedOnOffPattern : ObvaRo.Data.Base_Class.BaseDataWithModule, IDataList
    {
        #region Constanti
        /// <summary>
        /// Largest value for the seven-bit bit-time field (bits 6-0) that ToByteArray writes; it is
        /// also passed as the limit when BitTime is shown as a time.
        /// </summary>
        public const byte CONST_MAX_BitTime = 127;
        #endregion
        #region Variables

        private eTypePattern m_type;
        private byte m_N = 1;
        private byte m_bitTime = 1;
        private UInt16 m_statusLogicN;
        private byte m_tOn;
        private byte m_tOff;
        private eFrequency m_prefix;
        private Guid m_formulaID = Guid.Empty;
        private Guid m_variableCodeSourceID = Guid.Empty;
        #endregion
        #region Interface

        /// <summary>
        /// Adds only the entries that apply to the current form: the bit time for Pattern_0, the on
        /// and off times for Pattern_1, and nothing beyond the header label for any other form.
        /// </summary>
        public override Dictionary<object, object> GetPropertyGrid()
        {
            Dictionary<object, object> List = base.GetPropertyGrid();
            List.Add(string.Empty, ObvaRo.Enum.ID_Label.LedOnOff_Pattern);

            switch (this.Type)
            {
                case eTypePattern.Pattern_0:
                    List.Add("BitTimeToSecond", ObvaRo.Enum.ID_Label.Time);
                    break;
                case eTypePattern.Pattern_1:
                    List.Add("TOnToSecond", ObvaRo.Enum.ID_Label.Delay_Time);
                    List.Add("TOffToSecond", ObvaRo.Enum.ID_Label.Time);
                    break;
            }
            return List;
        }
        #endregion
        #region Properties Expand
        /// <summary>
        /// Shows TOn as a time through TimeSecond with a scale factor of 10, the same factor
        /// GetIntevalArray applies; TOffToSecond and BitTimeToSecond do the same for their fields.
        /// </summary>
        public object TOnToSecond
        {
            get
            {
                return TimeSecond.CreateByMilliseconds(this.TOn, 10, 0, 0);
            }
            set
            {
                this.TOn = TimeSecond.GetMilliseconds<byte>(value, 10);
            }
        }
        public object TOffToSecond
        {
            get
            {
                return TimeSecond.CreateByMilliseconds(this.TOff, 10, 0, 0);
            }
            set
            {
                this.TOff = TimeSecond.GetMilliseconds<byte>(value, 10);
            }
        }
        public object BitTimeToSecond
        {
            get
            {
                return TimeSecond.CreateByMilliseconds(this.BitTime, 10, CONST_MAX_BitTime, 0);
            }
            set
            {
                this.BitTime = TimeSecond.GetMilliseconds<byte>(value, 10);
            }
        }
        #endregion
        #region Properties

        public eTypePattern Type
        {
            get { return m_type; }
            set { m_type = value; }
        }
        public byte N
        {
            get { return m_N; }
            set { m_N = value; }
        }
        public byte BitTime
        {
            get { return m_bitTime; }
            set { m_bitTime = value; }
        }
        public UInt16 StatusLogicN
        {
            get { return m_statusLogicN; }
            set { m_statusLogicN = value; }
        }
        public byte TOn //Tempo di accensione
        {
            get { return m_tOn; }
            set { m_tOn = value; }
        }
        public byte TOff   //Tempo di spegnimento
        {
            get { return m_tOff; }
            set { m_tOff = value; }
        }
        public eFrequency Prefix
        {
            get { return m_prefix; }
            set { m_prefix = value; }
        }
        public Guid FormulaID
        {
            get { return m_formulaID; }
            set { m_formulaID = value; }
        }
        public byte IndexFormula
        {
            get
            {
                // Position of FormulaID in the parent module's formula list; a result of -1 (not
                // found) is reported as 0xFF.
                int index = this.Module.FormulaList.GetElementPositionByID(this.FormulaID);
                if (index == -1)
                    return 0xFF;
                return (byte)index;
            }
        }
        public Guid VariableCodeSourceID
        {
            get { return m_variableCodeSourceID; }
            set { m_variableCodeSourceID = value; }
        }
        public VariableCode VariableCodeSource
        {
            get
            {
                // Looked up again on every read, from the parent Module's variables, by
                // VariableCodeSourceID.
                return this.Module.Variables.GetElementByID(this.VariableCodeSourceID);
            }
        }
        #endregion
        #region Other

        protected override object[] GetArray()
        {
            return new object[] { Desc, this.Type.ToString() };
        }

        /// <summary>
        /// Equal only when the base comparison passes and all nine pattern fields match, including
        /// fields the current form does not use.
        /// </summary>
        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) == -1)
                return -1;

            LedOnOffPattern led = obj as LedOnOffPattern;
            if (led.Type == this.Type && led.N == this.N && led.BitTime == this.BitTime && led.StatusLogicN == this.StatusLogicN && led.TOn == this.TOn && led.TOff == this.TOff && led.Prefix == this.Prefix && led.FormulaID == this.FormulaID && led.VariableCodeSourceID == this.VariableCodeSourceID)
                return 0;
            return -1;
        }
        #endregion

        /// <summary>
        /// Starts a 16-bit header with the form in bits 15-13, then adds one more 16-bit word or a
        /// variable code, depending on the form.
        /// </summary>
        public override List<byte> ToByteArray()
        {
            // Ledon/Ledoff pattern
            List<byte> bytes = new List<byte>();
            UInt16 i16;
            i16 = 0;

            // [Stato ] Tipo del Pattern Led On/Off
            ByteArray.SetBits(ref i16, 15, 3, (byte)this.Type);

            switch (this.Type)
            {
                // Pattern_0 stores N minus one in bits 11-8, so counts 1 to 16 fit four bits, and
                // BitTime in bits 6-0. For example, N = 4 and BitTime = 10 put 3 in bits 11-8 and
                // 10 in bits 6-0, followed by StatusLogicN as a second word.
                case eTypePattern.Pattern_0:
                    // [0-15]   Numero di intervalli del pattern
                    ByteArray.SetBits(ref i16, 11, 4, (byte)(this.N - 1));
                    // Tempo di bit
                    ByteArray.SetBits(ref i16, 06, 7, this.BitTime);
                    bytes.AddRange(ByteArray.Get(i16));
                    bytes.AddRange(ByteArray.Get(this.StatusLogicN));
                    break;
                // The header carries only the form here; the second word packs TOn into bits 15-8
                // and TOff into bits 7-0.
                case eTypePattern.Pattern_1:
                    bytes.AddRange(ByteArray.Get(i16));
                    i16 = 0;
                    //Tempo di accensione
                    ByteArray.SetBits(ref i16, 15, 8, this.TOn);
                    //Tempo di spegnimento           
                    ByteArray.SetBits(ref i16, 07, 8, this.TOff);
                    bytes.AddRange(ByteArray.Get(i16));
                    break;
                // Prefix goes to bits 11-10 and the formula position to bits 7-0, then the
                // variable code's own bytes follow, so this form's length depends on GetCode.
                case eTypePattern.Pattern_2:
                    ByteArray.SetBits(ref i16, 11, 2, (byte)this.Prefix);
                    ByteArray.SetBits(ref i16, 07, 8, this.IndexFormula);
                    bytes.AddRange(ByteArray.Get(i16));
                    i16 = 0;
                    bytes.AddRange(this.VariableCodeSource.GetCode());
                    break;
            }
            return bytes;
        }

        /// <summary>
        /// Swaps the two bytes of a 16-bit value. For 0x1234, shifting right gives 0x12 and
        /// shifting left gives 0x123400, and the cast to UInt16 keeps 0x3412.
        /// </summary>
        public static UInt16 ReverseBytes16(UInt16 nValue)
        {
            string Value = Convert.ToString(nValue, 2).PadRight(16, '0');
            return (UInt16)((nValue >> 8) | (nValue << 8));
        }

        /// <summary>
        /// Interval lengths pair index by index with GetStatusArray. A zero field counts as one
        /// past its maximum before scaling by 10: 128 for the seven-bit bit time and 256 for the
        /// byte-wide on and off times. For example, TOff = 50 and TOn = 0 give {500, 2560}.
        /// </summary>
        public int[] GetIntevalArray()
        {
            switch (this.Type)
            {
                case eTypePattern.Pattern_0:
                    return new int[] { (this.BitTime == 0 ? 128 : this.BitTime) * 10 };
                case eTypePattern.Pattern_1:
                    // Off comes first to match the {false, true} order from GetStatusArray.
                    return new int[] { (this.TOff == 0 ? 256 : this.TOff) * 10, (this.TOn == 0 ? 256 : this.TOn) * 10 };
                default:
                    return new int[] { 1000 };
            }
        }
        public bool[] GetStatusArray()
        {
            switch (this.Type)
            {
                case eTypePattern.Pattern_0:
                    // GetIntevalArray returns a single length for this form, while this returns N
                    // flags taken from StatusLogicN through ByteArray.GetArray.
                    return ByteArray.GetArray(this.StatusLogicN, this.N);
                case eTypePattern.Pattern_1:
                    return new bool[] { false, true };
                // Any other form reports one off state, matching its single 1000 interval.
                default:
                    return new bool[] { false };
            }
        }
    }
}
