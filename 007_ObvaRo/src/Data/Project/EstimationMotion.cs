/*
 * Describes a valve motion sequence and encodes it as bytes for a device. The sequence is made of
 * four Relay conditions (open, close, RelayFCUp, RelayFCDown), two Time entries, a type code and a
 * command variable. Relays and the command variable hold only Guid references, which are resolved
 * through the owning Module when needed. Setting Parent hands the owner down to the relays so they
 * can resolve their variables. ToByteArray then reads all of it in a fixed order, so Module must
 * be reachable before calling it.
 */
using System;
using System.Collections.Generic;
using ObvaRo;
using ObvaRo.Enum;




using ObvaRo.Tools;
using System.Xml.Serialization;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project_Advanced;
namespace ObvaRo.Data.Project
{
    /// <summary>
    /// Contiene la sequenza di moto del pilota backup
    /// </summary>
    /// 
    [Serializable()]
    public class EstimationMotion : BaseDataWithModule, ObvaRo.Interface.IDataList
    {
        /// <summary>
        /// ID of the command variable, resolved by VariableCode; Guid.Empty until assigned.
        /// </summary>
        private Guid m_variableCodeID = Guid.Empty;
        /// <summary>
        /// Only three bits of this value are written by ToByteArray, into the type field of the
        /// header word.
        /// </summary>
        private byte m_type;
        private Relay m_relayOpen = new Relay();
        private Relay m_relayClose = new Relay();
        private Relay m_relayFCUp = new Relay();
        private Relay m_relayFCDown = new Relay();
        /// <summary>
        /// Chooses whether ToByteArray writes the basket offsets of the two times or their stored
        /// values, and whether GetPropertyGrid shows the time entries.
        /// </summary>
        private bool m_directData;
        private Time m_timeOpen = new Time();
        private Time m_timeClose = new Time();


        /// <summary>
        /// Adds a header entry keyed by the empty string, then stops early when DirectData is set,
        /// because the times then come from offsets and are not edited here.
        /// </summary>
        public override Dictionary<object, object> GetPropertyGrid()
        {
            Dictionary<object, object> list= base.GetPropertyGrid();
            list.Add(string.Empty, ObvaRo.Enum.ID_Label.Estimation_Motion);
            if (DirectData == true)
                return list;
            list.Add("TimeOpenValueToSecond", ID_Label.Time_Open);
            list.Add("TimeCloseValueToSecond", ID_Label.Time_Close);
           
            return list;
        }
        /// <summary>
        /// Converts the stored open time for the property grid through TimeSecond with factor 100
        /// and bounds 4095 and 0; the setter converts the edited value back to a ushort with the
        /// same factor.
        /// </summary>
        public object TimeOpenValueToSecond
        {
            get
            {
                return TimeSecond.CreateByMilliseconds(TimeOpenValue, 100, 4095, 0);
            }
            set
            {
                TimeOpenValue = TimeSecond.GetMilliseconds<ushort>(value, 100);
            }
        }

        /// <summary>
        /// Same conversion as TimeOpenValueToSecond, applied to the close time.
        /// </summary>
        public object TimeCloseValueToSecond
        {
            get
            {
                return TimeSecond.CreateByMilliseconds(TimeCloseValue, 100, 4095, 0);
            }
            set
            {
                TimeCloseValue = TimeSecond.GetMilliseconds<ushort>(value, 100);
            }
        }
        /// <summary>
        /// Besides storing the parent, pushes it to the four current relays. A relay assigned later
        /// through its setter gets the parent only on the next Parent assignment.
        /// </summary>
        public override object Parent
        {
            get
            {
                return base.Parent;
            }
            set
            {
                base.Parent = value;
                this.RelayOpen.SetParent(value);
                this.RelayClose.SetParent(value);
                this.RelayFCUp.SetParent(value);
                this.RelayFCDown.SetParent(value);
            }
        }
        //riferimento alle Variabili di trasferimento
        public byte TypeSV
        {
            get { return m_type; }
            set { m_type = value; }
        }
        /// <summary>
        /// Forwards to whichever Relay object RelayOpen holds at the moment, so replacing the relay
        /// changes what this reads.
        /// </summary>
        public Guid VariableCodeIDRelayOpen
        {
            get { return this.RelayOpen.VariableCodeID; }
            set { this.RelayOpen.VariableCodeID = value; }
        }
        public Relay RelayOpen
        {
            get { return m_relayOpen; }
            set { m_relayOpen = value; }
        }
        public Guid VariableCodeIDRelayClose
        {
            get { return this.RelayClose.VariableCodeID; }
            set { this.RelayClose.VariableCodeID = value; }
        }
        public Relay RelayClose
        {
            get { return m_relayClose; }
            set { m_relayClose = value; }
        }
        public Guid VariableCodeIDRelayFCUp
        {
            get { return this.RelayFCUp.VariableCodeID; }
            set { this.RelayFCUp.VariableCodeID = value; }
        }
        public Relay RelayFCUp
        {
            get { return m_relayFCUp; }
            set { m_relayFCUp = value; }
        }
        public Guid VariableCodeIDRelayFCDown
        {
            get { return this.RelayFCDown.VariableCodeID; }
            set { this.RelayFCDown.VariableCodeID = value; }
        }
        public Relay RelayFCDown
        {
            get { return m_relayFCDown; }
            set { m_relayFCDown = value; }
        }

        //definisce se il tempo viene ricavato direttamente da un valore (offset) oppure viene specificato direttamente nella sequenza
        public bool DirectData
        {
            get { return m_directData; }
            set { m_directData = value; }
        }
        //Tempo di apertura Ser 200
        public Time TimeOpen
        {
            get { return m_timeOpen; }
            set { m_timeOpen = value; }
        }
        /// <summary>
        /// Reads and writes through the current Time object, so it follows a replaced TimeOpen.
        /// </summary>
        public ushort TimeOpenValue
        {
            get { return m_timeOpen.Value; }
            set { m_timeOpen.Value = value; }
        }
        //Tempo di chiusura Ser 300
        public Time TimeClose
        {
            get { return m_timeClose; }
            set { m_timeClose = value; }
        }
        public ushort TimeCloseValue
        {
            get { return m_timeClose.Value; }
            set { m_timeClose.Value = value; }
        }

        /// <summary>
        /// Looks up the position of the element whose ID is TimeOpen.OffsetID in the module's
        /// BasketList; ToByteArray uses it when DirectData is set.
        /// </summary>
        public int TimeOpenOffset
        {
            get { return this.Module.BasketList.GetElementOffsetByID(this.TimeOpen.OffsetID); }
        }
        public int TimeCloseOffset
        {
            get { return this.Module.BasketList.GetElementOffsetByID(this.TimeClose.OffsetID); }
        }
        
        //riferimento alla variabile di comando della valvola

        public Guid VariableCodeID
        {
            get { return m_variableCodeID; }
            set { m_variableCodeID = value; }
        }
        /// <summary>
        /// Resolved through Module.Variables on every access; nothing is cached.
        /// </summary>
        public VariableCode VariableCode
        {
            get
            {
                return this.Module.Variables.GetElementByID(this.VariableCodeID);
            }
        }
        /// <summary>
        /// Only the description is exposed as the row array.
        /// </summary>
        protected override object[] GetArray()
        {
            return new object[]{
                this.Desc,
                 
            };
        }
        /// <summary>
        /// Acts as an equality test, not an ordering: it returns 0 only when the base comparison is
        /// not -1 and every listed field matches, and -1 otherwise. Times are compared by Value and
        /// OffsetID rather than by reference.
        /// </summary>
        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) == -1)
                return -1;
            EstimationMotion ele = obj as EstimationMotion;

            if ((ele.TypeSV == this.TypeSV)
                    && ele.RelayOpen.CompareTo(this.RelayOpen) == 0
                    && ele.RelayClose.CompareTo(this.RelayClose) == 0
                    && ele.RelayFCUp.CompareTo(this.RelayFCUp) == 0
                    && ele.RelayFCDown.CompareTo(this.RelayFCDown) == 0
                    && ele.DirectData == this.DirectData
                    && ele.TimeOpen.Value == this.TimeOpen.Value
                    && ele.TimeOpen.OffsetID == this.TimeOpen.OffsetID
                    && ele.TimeClose.Value == this.TimeClose.Value
                    && ele.TimeClose.OffsetID == this.TimeClose.OffsetID
                    && ele.VariableCodeID == this.VariableCodeID                                       
                    )
            {
                return 0;
            }
            else
                return -1;
        }
        /// <summary>
        /// Builds the record in order: a two-byte header word, the codes of the four relays, their
        /// four limit bytes, two 16-bit time words, then the code of the command variable. Example:
        /// TypeSV 1 (Open per the layout comment) with only RelayOpen using Minor gives the type
        /// code in the three-bit field and bit 8 set.
        /// </summary>
        public override List<byte> ToByteArray()
        {
            List<byte> list = new List<byte>();
//               Serial Code 
//              Bit number 15,14,13 
//                              Type of Estimation Command
//                              Code 000 : Close
//                                   001:  Open
//                    bit 11 rwlationa operaror F_down
//                              0 : LessEqual
//                              1: Minor
//                    bit 10 relazional operaror F_up
//                              0 : LessEqual
//                              1: Minor
//                    bit 9 relazional operaror Time Close
//                              0 : LessEqual
//                              1: Minor
//                    bit 8 relazional operaror Time Open
//                              0 : LessEqual
//                              1: Minor
// bit 4 : must be 0
            ushort value=0;
            ByteArray.SetBits(ref value, 15, 3,this.TypeSV);
            ByteArray.SetBit(ref value, 11, RelayFCDown.Operator==eOpRel.Minor);
            ByteArray.SetBit(ref value, 10, RelayFCUp.Operator == eOpRel.Minor);
            ByteArray.SetBit(ref value, 9, RelayClose.Operator == eOpRel.Minor);
            ByteArray.SetBit(ref value, 8, RelayOpen.Operator == eOpRel.Minor);
            // Bit 7 records DirectData, so the reader knows whether the two time words are offsets
            // or values.
            ByteArray.SetBit(ref value, 7, DirectData);
            // Byte order of the header word is whatever ByteArray.Get produces; the time words use
            // the same helper.
            list.AddRange(ByteArray.Get(value));
            list.AddRange(this.RelayOpen.GetCode());
            list.AddRange(this.RelayClose.GetCode());
            list.AddRange(this.RelayFCUp.GetCode());
            list.AddRange(this.RelayFCDown.GetCode());
            list.Add(this.RelayOpen.Limit);
            list.Add(this.RelayClose.Limit);
            list.Add(this.RelayFCUp.Limit);
            list.Add(this.RelayFCDown.Limit);

            // The int offsets are cast to ushort, so an offset above 65535 keeps only its low 16
            // bits.
            if (this.DirectData)
            {
                list.AddRange(ByteArray.Get((ushort)TimeOpenOffset));
                list.AddRange(ByteArray.Get((ushort)TimeCloseOffset));
            }
            else
            {
                list.AddRange(ByteArray.Get(this.TimeOpen.Value));
                list.AddRange(ByteArray.Get(this.TimeClose.Value));
            }
            // The command variable's own code closes the record, after the relay codes and times.
            list.AddRange(this.VariableCode.GetCode());
            
           return list;
        }
        [Serializable()]
        public class Relay : BaseElementWithModule, IComparable
        {
            private Guid m_variableCodeID = Guid.Empty;
            private ObvaRo.Enum.eOpRel m_operator;
            private byte m_limit;
            public Guid VariableCodeID
            {
                get { return m_variableCodeID; }
                set { m_variableCodeID = value; }
            }
            public VariableCode VariableCode
            {
                get
                {
                    return this.Module.Variables.GetElementByID(this.VariableCodeID);
                }
            }
            public ObvaRo.Enum.eOpRel Operator
            {
                get { return m_operator; }
                set { m_operator = value; }
            }
            public byte Limit
            {
                get { return m_limit; }
                set { m_limit = value; }
            }
            
            /// <summary>
            /// Like OnCompareTo, returns 0 only when operator, variable ID and limit all match, and
            /// -1 otherwise.
            /// </summary>
            public int CompareTo(object obj)
            {
                Relay ele = obj as Relay;

                if (
                      (ele.Operator == this.Operator)
                    && (ele.VariableCodeID == this.VariableCodeID)
                    && (ele.Limit == this.Limit)
                    )
                {
                    return 0;
                }
                return -1;
            }
            /// <summary>
            /// When the variable cannot be resolved, including when the ID is Guid.Empty, returns a
            /// fixed pair of 255 bytes in place of the variable's code.
            /// </summary>
            public byte[] GetCode()
            {
                if (this.VariableCode != null)
                {
                    return this.VariableCode.GetCode();
                }
                else
                {
                    return new byte[]{(byte)255,(byte)255};
                }
            }
        }
        [Serializable()]
        public class Time : DataProperty
        {
            /// <summary>
            /// Same upper bound that the ToSecond getters pass to TimeSecond.
            /// </summary>
            public const int MAX_TIME=4095;
            private ushort m_value;
            public ushort Value
            {
                get { return m_value; }
                set { m_value = value; }
            }
            private Guid m_offsetId = Guid.Empty;
            public Guid OffsetID
            {
                get { return m_offsetId; }
                set { m_offsetId = value; }
            }
            /// <summary>
            /// Multiplies by 100, divides by 1000 and rounds with Math.Round's default to-even
            /// rule. Example: Value 25 gives 2.5, which rounds to 2, while 35 gives 3.5, which
            /// rounds to 4.
            /// </summary>
            public ushort GetTimeSecond()
            {
                decimal m=decimal.Divide(this.Value*100,1000);
                return Convert.ToUInt16(Math.Round(m,0));
            }
        }
    }
}
