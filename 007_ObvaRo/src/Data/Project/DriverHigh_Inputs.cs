/*
 * Builds and serializes the high-level driver for an input variable. DriverHigh_Inputs.Initialize
 * chooses a concrete driver class from the input variable type code of its parent's
 * VariableTypeRef, then gives that driver the module and the code. Drivers derived from
 * DriverHigh_Input_Base store the variable and an optional timer as Guid IDs and look them up in
 * Module.Variables on every access, so the IDs are what gets stored and compared. The switch
 * driver packs its flags and the codes of the variables it references into a byte list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;
using ObvaRo.Tools;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class DriverHigh_Inputs : DriverHigh_Base
    {
        public override void Initialize()
        {
            // Without a variable type there is no code to choose from, so Type is cleared and the
            // module is never touched.
            if (Parent.VariableTypeRef == null)
            {
                Type = null;
                return;
            }

            // Button and Button_v2 share one driver class, and Variator maps to the Diverter
            // driver.
            switch ((eInputVariableType) Parent.VariableTypeRef.Code)
            {
                case eInputVariableType.Switch:
                    Type = new DriverHigh_Input_Switch();
                    break;
                case eInputVariableType.Button:
				case eInputVariableType.Button_v2:
                    Type = new DriverHigh_Input_Button();
                    break;
                case eInputVariableType.Variator:
                    Type = new DriverHigh_Input_Diverter();
                    break;
                case eInputVariableType.Analog:
                    Type = new DriverHigh_Input_Analog();
                    break;
                case eInputVariableType.Pulse_Counter:
                    Type = new DriverHigh_Input_Pulse_Counter();
                    break;
            }

            // The new driver receives the module, which its variable lookups need, and the raw
            // type code; ToByteArray later packs that code into the header.
            Type.SetParent(Module);
            Type.SetType(Parent.VariableTypeRef.Code);
        }

        /// <summary>
        /// Only drivers derived from DriverHigh_Input_Base have a variable to return; any other
        /// Type, or no Type, gives null.
        /// </summary>
        public VariableCode GetVariableCode()
        {
            if (Type == null)
            {
                return null;
            }

           
            if (Type is DriverHigh_Input_Base)
            {
                return ((DriverHigh_Input_Base) Type).VariableCode;
            }
           

            return null;
        }
    }

    [Serializable]
    public class DriverHigh_Input_Base : DataDriverVaribleType
    {
        /// <summary>
        /// Guid.Empty marks "no variable assigned"; the switch's IsValid rejects it.
        /// </summary>
        private Guid m_variableCodeID = Guid.Empty;
        public Guid VariableCodeID
        {
            get { return m_variableCodeID; }
            set { m_variableCodeID = value; }
        }

        /// <summary>
        /// The variable is not cached; it is looked up again by ID on every read.
        /// </summary>
        public VariableCode VariableCode
        {
            get { return Module.Variables.GetElementByID(VariableCodeID); }
        }

        /// <summary>
        /// A non-empty timer ID is what turns on the switch's VTime flag.
        /// </summary>
        public Guid VariableCodeTimerID
        {
            get { return m_variableCodeTimerID; }
            set { m_variableCodeTimerID = value; }
        }
        private Guid m_variableCodeTimerID = Guid.Empty;
        public VariableCode VariableCodeTimer
        {
            get { return Module.Variables.GetElementByID(VariableCodeTimerID); }
        }

        /// <summary>
        /// Tests equality only: it returns 0 when the base comparison and both IDs match, and -1
        /// otherwise.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (base.CompareTo(obj) != 0)
            {
                return -1;
            }

            DriverHigh_Input_Base driver = obj as DriverHigh_Input_Base;
            if (driver == null)
            {
                return -1;
            }

            if (driver.VariableCodeID != VariableCodeID)
            {
                return -1;
            }

            if (driver.VariableCodeTimerID != VariableCodeTimerID)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Adds the resolved variable to the base items when its ID can be found.
        /// </summary>
        public override BaseDataList GetItems(eItem type)
        {
            BaseDataList res = base.GetItems(type);

            if (VariableCode != null)
            {
                res.Add(VariableCode, true);
            }

            return res;
        }
    }


    [Serializable]
    public class DriverHigh_Input_Switch : DriverHigh_Input_Base
    {
        /// <summary>
        /// Time and Emergency start true, so a new switch serializes with both flags set and
        /// appends a TimeMin word.
        /// </summary>
        private bool m_time = true;
        private bool m_emergency = true;
        private byte m_TimeMin;

        /// <summary>
        /// Valid needs an assigned variable ID; the timer variable is checked only as described
        /// below.
        /// </summary>
        public override bool IsValid()
        {
            if (VariableCodeID == Guid.Empty)
            {
                return false;
            }

            // A timer variable that resolves is required only when VTime holds.
            if ((VTime) && (VariableCodeTimer == null))
            {
                return false;
            }

            return true;
        }

        #region Property
        public bool Time
        {
            get { return m_time; }
            set { m_time = value; }
        }

        public bool Emergency
        {
            get { return m_emergency; }
            set { m_emergency = value; }
        }

        public byte TimeMin
        {
            get { return m_TimeMin; }
            set { m_TimeMin = value; }
        }

        /// <summary>
        /// Derived from the timer ID and has no setter; assigning or clearing VariableCodeTimerID
        /// switches it.
        /// </summary>
        public bool VTime
        {
            get { return VariableCodeTimerID != Guid.Empty; }
        }
        #endregion

        /// <summary>
        /// Output order is a header word, then the variable's code, then the timer's code if VTime
        /// is set, then a TimeMin word if Time is set. The header takes Type in the field set with
        /// SetBits(15, 8), and the flags go in bits 7 (Time), 1 (Emergency) and 0 (VTime). For
        /// example, with Time and Emergency on and no timer, bits 7 and 1 are set and the result
        /// ends with the TimeMin word.
        /// </summary>
        public override List<byte> ToByteArray()
        {
            List<byte> res = new List<byte>();
            ushort value = 0;
            
            ByteArray.SetBits(ref value, 15, 8, Type);

            ByteArray.SetBit(ref value, 7, Time);
            ByteArray.SetBit(ref value, 1, Emergency);
            ByteArray.SetBit(ref value, 0, VTime);

            res.AddRange(ByteArray.Get(value));

            res.AddRange(VariableCode.GetCode());
            if (VTime)
            {
                res.AddRange(VariableCodeTimer.GetCode());
            }

            // Time and VTime are independent, so the TimeMin word can appear with or without the
            // timer code.
            if (Time)
            {
                value = 0;
                ByteArray.SetBits(ref value, 7, 8, TimeMin);
                res.AddRange(ByteArray.Get(value));
            }

            return res;
        }

        /// <summary>
        /// Returns 0 only when the base comparison and every switch setting match, and -1
        /// otherwise.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (base.CompareTo(obj) != 0)
            {
                return -1;
            }

            DriverHigh_Input_Switch ds = obj as DriverHigh_Input_Switch;
            if (ds == null)
            {
                return -1;
            }

            if (ds.Time != Time)
            {
                return -1;
            }
            if (ds.Emergency != Emergency)
            {
                return -1;
            }
            if (ds.TimeMin != TimeMin)
            {
                return -1;
            }
            if (ds.VariableCodeID != VariableCodeID)
            {
                return -1;
            }
            if (ds.VariableCodeTimerID != VariableCodeTimerID)
            {
                return -1;
            }
            if (ds.VTime != VTime)
            {
                return -1;
            }
            return 0;
        }
    }
}
