using System;
using System.Collections.Generic;
using System.Collections;

using ObvaRo.Interface;
using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data.Project
{
    #region DriverHigh_Output class

    /// <summary>
    /// Represent a output set. 
    /// There are 5 output set:
    /// 1- LED
    /// 2- Relay
    /// 3- Basic Relay
    /// 4- Analog
    /// 5- PWM
    /// </summary>
    [Serializable()]
    public class DriverHigh_Outputs : DriverHigh_Base
    {
        /// <summary>
        /// Initialize the encapsulation of the output set.
        /// </summary>
        public override void Initialize()
        {           
            // Without a variable type there is no encapsulation; every member below checks Type
            // for null and returns an empty list, false, null or -1 instead.
            if (this.Parent.VariableTypeRef == null)
            {
                this.Type = null;
                return;
            }
            // The encapsulation class is chosen from the variable type code, so changing a
            // channel's type means calling Initialize again to rebuild Type.
            switch ((ObvaRo.Enum.eOutputVariableType)this.Parent.VariableTypeRef.Code)
            {
                case ObvaRo.Enum.eOutputVariableType.Led:
                    this.Type = new DriverHigh_Output_Led();
                    break;
                case ObvaRo.Enum.eOutputVariableType.Relay:
                    this.Type = new DriverHigh_Output_Relay();
                    break;
                case ObvaRo.Enum.eOutputVariableType.Analog:
                    this.Type = new DriverHigh_Output_Analog();
                    break;
                case ObvaRo.Enum.eOutputVariableType.PWM:
                    this.Type = new DriverHigh_Output_PWM();
                    break;
                case ObvaRo.Enum.eOutputVariableType.RGB:
                    // RGB channels have no class of their own: an IIC low driver is handled as
                    // Analog and a Timer low driver as PWM.
                    Enum.eOutputDriverType type =(Enum.eOutputDriverType)this.Parent.VariableTypeRef.DriverLowType;
                    if (type == Enum.eOutputDriverType.IIC)
                    {
                        this.Type = new DriverHigh_Output_Analog();
                    }
                    else if (type == Enum.eOutputDriverType.Timer)
                    {
                        this.Type = new DriverHigh_Output_PWM();
                    }
                    break;
                case ObvaRo.Enum.eOutputVariableType.Basic_Relay:
                    this.Type = new DriverHigh_Output_Basic_Relay();
                    break;
            }
            // SetType receives the variable type code, not the class chosen, so an RGB channel
            // keeps the RGB code even though it is held in an Analog or PWM object.
            if (this.Type == null)
            {
                return;
            }
            this.Type.SetParent(this.Module);
            this.Type.SetType(this.Parent.VariableTypeRef.Code);
        }

        /// <summary>
        /// Get a list of patterns
        /// </summary>
        /// <returns>Returns a list of patterns.</returns>
        public BaseDataList GetPatternList()
        {
            if (this.Type == null)
            {
                return new BaseDataList();
            }
            // The list comes from the encapsulation's PatternList, built through GetBaseList.
            BaseDataList list = (this.Type as DriverHigh_Output_Base).PatternList.GetBaseList();
            return list;
        }

        /// <summary>
        /// Deletes all pattens from the list.
        /// </summary>
        public void ClearPatternList()
        {
            if (this.Type == null)
            {
                return;
            }
            (this.Type as DriverHigh_Output_Base).PatternList.Clear();
        }

        /// <summary>
        /// Gets the position of a pattern in the list of patterns.
        /// </summary>
        /// <param name="id">ID of the pattern.</param>
        /// <returns>The position of the pattern, or -1 if it is not found.</returns>
        public int GetPatternPosByID(Guid id)
        {
            // This is a linear search that returns the position of the first pattern with a
            // matching ID.
            BaseDataList list = this.GetPatternList();
            foreach (BaseData data in list)
            {
                if (data.ID == id)
                {
                    return list.IndexOf(data);
                }
            }
            return -1;
        }

        /// <summary>
        /// Gets a pattern of the list of patterns.
        /// </summary>
        /// <param name="id">ID of the pattern.</param>
        /// <returns>The pattern, or null if it is not found.</returns>
        public BaseData GetPatternByID(Guid id)
        {
            // This is a linear search; if several patterns share an ID, the first one wins.
            BaseDataList list = this.GetPatternList();
            foreach (BaseData data in list)
            {
                if (data.ID == id)
                {
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// Used to add a new pattern to the list.
        /// </summary>
        /// <param name="data">Element of Pattern.</param>
        public void AddPattern(BaseData data)
        {
            if (this.Type == null)
            {
                return;
            }
            (this.Type as DriverHigh_Output_Base).AddPattern(data);
        }

        /// <summary>
        /// Each pattern goes through AddPattern, so the same null-Type guard and per-type handling
        /// apply to every item.
        /// </summary>
        public void AddRangePattern(BaseDataList list)
        {
            foreach (BaseData data in list)
            {
                this.AddPattern(data);
            }
        }

        /// <summary>
        /// Determines whether a pattern is included in the list of patterns.
        /// </summary>
        /// <param name="item">Element of List</param>
        /// <returns>true if a pattern is included in the list of patterns. 
        /// Otherwise, returns false</returns>
        public bool IsPattern(BaseData item)
        {
            if (this.Type == null)
            {
                return false;
            }
            return (this.Type as DriverHigh_Output_Base).IsPattern(item);
        }

        public VariableCode GetVariableCode()
        {
            if (this.Type == null)
            {
                return null;
            }
            return (this.Type as DriverHigh_Output_Base).VariableCode;
        }

        public void AlingDriver(ArrayList list)
        {
            if (this.Type == null)
            {
                return;
            }
            // The call is passed to the encapsulation, which decides how the shared output list is
            // aligned.
            this.Type.AlingDriver(list);
        }
    }

    #endregion

    #region DriverHigh_Output_Led class
    /// <summary>
    /// Represent the encapsulation to OutPut class of Led. 
    /// This class derived from DriverHigh_Output_Base class
    /// </summary>
    [Serializable()]
    public class DriverHigh_Output_Led : DriverHigh_Output_Base
    {        
        #region Initialize functions
        /// <summary>
        /// Sets the reference to the base module to which this object belongs.
        /// </summary>
        /// <param name="parent">Reference to the module</param>
        public override void SetParent(object parent)
        {
            // The base parent is set first so that this.Module resolves before it is handed to
            // each pattern.
            base.SetParent(parent);
            foreach (Pattern pattern in this.PatternList)
            {
                pattern.SetParent(this.Module);
            }
        }
        #endregion

        #region Public functions         
        #endregion

        #region Override functions
        /// <summary>
        /// Determine if the object is valid.
        /// </summary>
        /// <returns>returns true if the object is valid. 
        /// Otherwise, returns false.</returns>
        public override bool IsValid()
        {
            foreach (BaseData pattern in this.PatternList)
            {
            }
            return true;
        }
        #endregion  

        #region Sub Classes
        #region Pattern class

        /// <summary>
        /// Represent the Led pattern.
        /// Status: Off - On
        /// Break: Explodes
        /// Time: Display time..
        /// </summary>
        /// 
        [Serializable()]
        public class Pattern : BaseData, IDataList, IPattern
        {
            #region Variables
            /// <summary>
            /// Do the status is on of off the led.
            /// </summary>
            private bool m_value;

            /// <summary>
            /// Do the led blinks.
            /// </summary>
            private bool m_break;

            /// <summary>
            /// Do the led is on of off.
            /// </summary>
            private bool m_status;

            /// <summary>
            /// Used to block some function of led logic.
            /// </summary>
            private byte m_blockParam;

            /// <summary>
            /// How much is the led off to on.
            /// </summary>
            private UInt16 m_time;

            /// <summary>
            /// Delay time.
            /// </summary>
            private UInt16 m_DelayTime;

            /// <summary>
            /// Type of Context
            /// </summary>
            private Enum.ePatternType m_type;
            #endregion

            #region Interface Functions
            #region Sub-Class addition 
            /// <summary>
            /// In the PropertyGrid it indicates which labels and ComboLists 
            /// to use for each parameter.
            /// </summary>
            /// <returns>An ArrayList object of Ids to the labels and ComboLists 
            /// to use for each parameter.</returns>
            public override System.Collections.Generic.Dictionary<object, object> GetPropertyGrid()
            {
                System.Collections.Generic.Dictionary<object, object> list = base.GetPropertyGrid();
                // Dictionary.Add throws if the base grid already holds any of these keys. The
                // empty key labels the pattern itself.
                list.Add(string.Empty, Enum.ID_Label.Led_Pattern);
                list.Add("DelayTimeToSecond", Enum.ID_Label.Delay_Time);
                list.Add("TimeToSecond", Enum.ID_Label.Time);
                return list;
            }
            #endregion
            #endregion

            #region DelayTime and Time properties
            /// <summary>
            /// Used to show the delay time in seconds in the PropertyGrid
            /// </summary>
            public object DelayTimeToSecond
            {
                // The delay uses factor 10 and Time uses factor 100 in these conversions. The
                // getter and setter of each property must use the same factor, or every edit in
                // the grid rescales the stored value.
                get { return Data.Project_Advanced.TimeSecond.CreateByMilliseconds<UInt16>(this.DelayTime, 10, 0, 0); }
                set { this.DelayTime = Data.Project_Advanced.TimeSecond.GetMilliseconds<UInt16>(value, 10); }
            }

            /// <summary>
            /// Used to show the time in seconds in the PropertyGrid
            /// </summary>
            public object TimeToSecond
            {
                get { return Data.Project_Advanced.TimeSecond.CreateByMilliseconds<UInt16>(this.Time, 100, 0, 0); }
                set { this.Time = Data.Project_Advanced.TimeSecond.GetMilliseconds<UInt16>(value, 100); }
            }
            #endregion

            #region Initialize functions
            /// <summary>
            /// Sets the reference to the base module to which this object belongs.
            /// </summary>
            /// <param name="parent">Reference to the module</param>
            public void SetParent(object parent)
            {
                this.Parent = parent;
            }

            /// <summary>
            /// Gets a reference of the base module to which this object belongs.
            /// </summary>
            protected Module Module
            {
                get
                {
                    if (this.Parent is Module)
                    {
                        return (this.Parent as Module);
                    }
                    // When no Module parent is set, a new empty Module is returned, so lookups
                    // such as PatternIndex search empty lists instead of dereferencing null.
                    return new Module();
                }
            }
            #endregion

            #region Aditional properties
            /// <summary>
            /// Do the status is on of off the led.
            /// </summary>
            public bool Value
            {
                get { return this.m_value; }
                set { this.m_value = value; }
            }

            /// <summary>
            /// Do the led blinks.
            /// </summary>
            public bool Break
            {
                get { return this.m_break; }
                set { this.m_break = value; }
            }

            /// <summary>
            /// Do the led is on of off.
            /// </summary>
            public bool Status
            {
                get { return this.m_status; }
                set { this.m_status = value; }
            }

            /// <summary>
            /// Used to block some function of led logic.
            /// </summary>
            public byte BlockParam
            {
                get { return this.m_blockParam; }
                set { this.m_blockParam = value; }
            }

            /// <summary>
            /// get the index of LED ON OFF pattern ID
            /// </summary>
            public byte PatternIndex
            {
                get
                {
                    // This is the position in LedOnOffPatterns. A not-found result of -1 cast to
                    // Byte becomes 255, and only the 6-bit field of it reaches the encoding.
                    return (Byte)(this.Module.LedOnOffPatterns.GetElementPositionByID(this.PatternID));
                }
            }

            /// <summary>
            /// Get or Sets the led pattern ID.
            /// </summary>
            public Guid PatternID
            {
                get { return m_patternID; }
                set { m_patternID = value; }
            }

            private System.Guid m_patternID = Guid.Empty;
            /// <summary>
            /// Get or Sets the Time
            /// </summary>
            public UInt16 Time
            {
                get { return this.m_time; }
                set
                {
                    // The value is stored before the check, so the test reads the new Time.
                    this.m_time = value;
                    // A Time of zero always clears Break and Status.
                    if (this.Time == 0)
                    {
                        this.Break = false;
                        this.Status = false;
                    }
                }
            }

            /// <summary>
            /// Get or Sets the Delay time
            /// </summary>
            public UInt16 DelayTime
            {
                get { return this.m_DelayTime; }
                set { this.m_DelayTime = value; }
            }

            #endregion Additional properties

            #region Override functions
            /// <summary>
            /// This is a comparing interface that allows the values of objects to be compared.
            /// </summary>
            /// <param name="obj">Object representing the context.</param>
            /// <returns>If the values of the object are equal to the value returns a zero. 
            /// Otherwise, returns a nonzero value.</returns>
            protected override int OnCompareTo(object obj)
            {
                int result = base.OnCompareTo(obj);
                // If the base comparison fails, the method returns -1 before casting obj to
                // Pattern.
                if (result == -1) return -1;

                Pattern nObj = obj as Pattern;
                // Every field that is edited must be listed here, or two patterns that differ in
                // it compare as equal.
                if ((nObj.Value == this.Value) &&
                    (nObj.Break == this.Break) &&
                    (nObj.Status == this.Status) &&
                    (nObj.BlockParam == this.BlockParam) &&
                    (nObj.PatternID == this.PatternID) &&
                    (nObj.Time == this.Time) &&
                    (nObj.DelayTime == this.DelayTime) &&
                    (nObj.Type == this.Type))
                {
                    return 0;
                }
                return -1;
            }

            /// <summary>
            /// Returns a byte representation of object.
            /// </summary>
            /// <returns>Byte representation of this object.</returns>
            public override List<byte> ToByteArray()
            {
                // Word 0 packs Value at bit 15, Break at bit 14, BlockParam in the 2-bit field at
                // 7 and the pattern index in the 6-bit field at 5. Time and DelayTime follow as
                // two more 16-bit words, for 6 bytes in total.
                List<byte> list = new List<byte>();
                UInt16 temp = 0;
                Tools.ByteArray.SetBit(ref temp, 15, this.Value);
                Tools.ByteArray.SetBit(ref temp, 14, this.Break);
                Tools.ByteArray.SetBits(ref temp, 7, 2, this.BlockParam);
                Tools.ByteArray.SetBits(ref temp, 5, 6, this.PatternIndex);
                list.AddRange(Tools.ByteArray.Get(temp));
                list.AddRange(Tools.ByteArray.Get(this.Time));
                list.AddRange(Tools.ByteArray.Get(this.DelayTime));
                return list;
            }
            #endregion

            /// <summary>
            /// Gets or Sets the context type.
            /// </summary>
            public Enum.ePatternType Type
            {
                get { return m_type; }
                set { m_type = value; }
            }


            /// <summary>
            /// Refresh the value of context. This is part of IPattern 
            /// interface
            /// </summary>
            /// <param name="pattern">IData object</param>
            public void Refresh(IPattern pattern)
            {
                Pattern nPattern = pattern as Pattern;
                // Refresh copies only Time and keeps every other field. Through the Time setter, a
                // Time of zero also clears Break and Status.
                this.Time = nPattern.Time;
            }
        }
        #endregion
        #endregion

    }

    #endregion

    #region DriverHigh_Output_Relay 
    ///<summary>
    ///Represent the encapsulation to OutPut class of Relay. 
    ///This class derived from DriverHigh_Output_Base class
    ///</summary>
    [Serializable()]
    public class DriverHigh_Output_Relay : DriverHigh_Output_Base
    {
        private byte m_InterLockOutput;
        /// <summary>
        /// Get or sets the output that is interlocked with the current.
        /// </summary>
        public byte InterLockOutput
        {
            get { return m_InterLockOutput; }
            set { m_InterLockOutput = value; }
        }

        private byte m_ProtectionOutput;
        /// <summary>
        /// Get or sets the output that is protected by the current.
        /// </summary>
        public byte ProtectionOutput
        {
            get { return m_ProtectionOutput; }
            set { m_ProtectionOutput = value; }
        }

        private UInt16 m_Ton;
        /// <summary>
        /// Get or sets the time on.
        /// </summary>
        public UInt16 Ton
        {
            get { return m_Ton; }
            set { m_Ton = value; }
        }

        private UInt16 m_Toff;
        /// <summary>
        /// Get or sets the time off.
        /// </summary>
        public UInt16 Toff
        {
            get { return m_Toff; }
            set { m_Toff = value; }
        }

        private Guid m_variableCodeEventID = Guid.Empty;
        /// <summary>
        /// Get or sets the variable code ID for relay.
        /// </summary>
        public Guid VariableCodeEventID
        {
            get { return m_variableCodeEventID; }
            set { m_variableCodeEventID = value; }
        }
        /// <summary>
        /// Get the variable code for relay
        /// </summary>
        public VariableCode VariableCodeEvent
        {
            get { return this.Module.Variables.GetElementByID(this.VariableCodeEventID); }
        }

        private Byte m_timeProtection;
        /// <summary>
        /// Determines the time when the relay will protect the device.
        /// </summary>
        public byte TimeProtection
        {
            get { return m_timeProtection; }
            set { m_timeProtection = value; }
        }


        protected override List<byte> ToExtraByteArray()
        {
            List<byte> list = new List<byte>();
            UInt16 temp = 0;
            // When no event variable is resolved, UInt16.MaxValue is written in place of its code,
            // so the field always takes 2 bytes.
            if (this.VariableCodeEvent == null)
            {
                list.AddRange(Tools.ByteArray.Get(UInt16.MaxValue));
            }
            else
            {
                list.AddRange(this.VariableCodeEvent.GetCode());
            }

            temp = 0;
            // InterLockOutput fills the high byte and ProtectionOutput the low byte of this word.
            Tools.ByteArray.SetBits(ref temp, 15, 8, this.InterLockOutput);
            Tools.ByteArray.SetBits(ref temp, 7, 8, this.ProtectionOutput);
            list.AddRange(Tools.ByteArray.Get(temp));

            temp = 0;
            // TimeProtection takes the low byte of its own word, and the high byte stays zero.
            Tools.ByteArray.SetBits(ref temp, 7, 8, this.TimeProtection);
            list.AddRange(Tools.ByteArray.Get(temp));


            // The extra bytes are in this order: the event code, the interlock and protection
            // word, the protection time word, then Ton and Toff.
            list.AddRange(Tools.ByteArray.Get(this.Ton));
            list.AddRange(Tools.ByteArray.Get(this.Toff));
            return list;
        }

        /// <summary>
        /// This is a comparing interface that allows the values of objects to be compared.
        /// </summary>
        /// <param name="obj">Object representing the context.</param>
        /// <returns>If the values of the object are equal to the value returns a zero. 
        /// Otherwise, returns a nonzero value.</returns>
        public override int CompareTo(object obj)
        {
            // Base fields are compared first, and any difference counts as not equal.
            int result = base.CompareTo(obj);
            if (result != 0) return -1;
            DriverHigh_Output_Relay nObj = obj as DriverHigh_Output_Relay;
            if (nObj == null) return -1;
            if ((nObj.VariableCodeEventID == this.VariableCodeEventID) &&
                (nObj.TimeProtection == this.TimeProtection) &&
                (nObj.InterLockOutput == this.InterLockOutput) &&
                (nObj.ProtectionOutput == this.ProtectionOutput) &&
                (nObj.Ton == this.Ton) &&
                (nObj.Toff == this.Toff))
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Determines whether a object is a Pattern object.
        /// </summary>
        /// <param name="item">Element of List</param>
        /// <returns>true if a object is a Pattern object. 
        /// Otherwise, returns false</returns>
        public override bool IsPattern(BaseData item)
        {
            if (((item as Pattern) != null))
            {
                return true;
            }
            return false;
        }

        public override bool IsValid()
        {
            if (this.VariableCodeID == Guid.Empty)
            {
                return false;
            }
            if (this.VariableCode == null)
            {
                return false;
            }
            return true;
        }
        
        public override void AlingDriver(ArrayList list)
        {
            // When both masks are zero, this relay links to no other output and the other channels
            // are left untouched.
            if (this.InterLockOutput == 0 && this.ProtectionOutput == 0)
            {
                return;
            }
            // The list is copied because GetChannel removes this relay's entry, and the caller's
            // list must stay whole.
            ArrayList temp = new ArrayList();
            temp.AddRange(list);

            PhysicalOutput item = GetChannel(this, ref temp);
            if (item == null) return;
            // Index is treated as 1-based, so a channel with Index 3 maps to bit 2 of the other
            // channels' masks.
            int index = item.Index-1;
            if (this.InterLockOutput != 0)
            {
                // For every other channel whose interlock mask lacks this bit, the mask is
                // replaced by one holding only this bit, and any other bits it had are dropped.
                foreach (PhysicalOutput obj in temp)
                {
                    DriverHigh_Output_Relay driverOutput = obj.DataDriverHigh.Type as DriverHigh_Output_Relay;
                    byte temp1 = driverOutput.InterLockOutput;
                    if (!Tools.ByteArray.GetBit(temp1, index))
                    {
                        temp1 = 0;
                        Tools.ByteArray.SetBit(ref temp1, index, true);
                        driverOutput.InterLockOutput = temp1;
                    }
                }
            }
            if (this.ProtectionOutput != 0)
            {
                // The protection mask follows the same rule as the interlock mask above.
                foreach (PhysicalOutput obj in temp)
                {
                    DriverHigh_Output_Relay driverOutput = obj.DataDriverHigh.Type as DriverHigh_Output_Relay;
                    byte temp1 = driverOutput.ProtectionOutput;
                    if (!Tools.ByteArray.GetBit(temp1, index))
                    {
                        temp1 = 0;
                        Tools.ByteArray.SetBit(ref temp1, index, true);
                        driverOutput.ProtectionOutput = temp1;
                    }
                }
            }
        }

        /// <summary>
        /// The matching entry is removed from the list passed by reference, so callers iterate over
        /// the other channels only. It returns null when no entry holds this driver.
        /// </summary>
        private PhysicalOutput GetChannel(DriverHigh_Output_Relay driver, ref ArrayList list)
        {
            foreach (PhysicalOutput item in list)
            {
                if (item.DataDriverHigh.Type == driver)
                {
                    list.Remove(item);
                    return item;
                }
            }
            return null;
        }
        #region Sub Class

        /// <summary>
        /// Represent the pattern of Relay context
        /// </summary>
        [Serializable()]
        public class Pattern : BaseData, IDataList, IPattern
        {
            /// <summary>
            /// Determines if the Relay is on or off
            /// </summary>
            private bool m_toggle;
            /// <summary>
            /// Get or sets true if the Relay is on. 
            /// Otherwise returns false.
            /// </summary>
            public bool Toggle
            {
                get { return m_toggle; }
                set { m_toggle = value; }
            }

            private ushort m_time;
            /// <summary>
            /// Get or sets the time in milliseconds that the relay is on.
            /// </summary>
            public ushort Time
            {
                get { return m_time; }
                set { m_time = value; }
            }

            private bool m_v;
            /// <summary>
            /// Get or Sets a value that indicates if the Relay is on.
            /// </summary>
            public bool V
            {
                get { return m_v; }
                set { m_v = value; }
            }

            private ushort m_DelayTime;
            /// <summary>
            /// Get or sets the time in milliseconds that the relay is delayed.
            /// </summary>
            public ushort DelayTime
            {
                get { return m_DelayTime; }
                set { m_DelayTime = value; }
            }

            /// <summary>
            /// Contain the Context Type.
            /// eg. Pattern, pulse, etc.
            /// </summary>
            private ObvaRo.Enum.ePatternType m_type;

            #region Include in the PropertyGrid
            /// <summary>
            /// In the PropertyGrid it indicates which labels and ComboLists 
            /// to use for each parameter.
            /// </summary>
            /// <returns>An ArrayList object of Ids to the labels and ComboLists 
            /// to use for each parameter.</returns>
            public override System.Collections.Generic.Dictionary<object, object> GetPropertyGrid()
            {
                System.Collections.Generic.Dictionary<object, object> list = base.GetPropertyGrid();
                list.Add(string.Empty, Enum.ID_Label.Relay_Pattern);
                list.Add("DelayTimeToSecond", Enum.ID_Label.Delay_Time);
                list.Add("TimeToSecond", Enum.ID_Label.Time);
                return list;
            }
            #endregion

            #region DelayTime and Time properties
            /// <summary>
            /// Used to show the delay time in seconds in the PropertyGrid
            /// </summary>
            public object DelayTimeToSecond
            {
                get { return Data.Project_Advanced.TimeSecond.CreateByMilliseconds<UInt16>(this.DelayTime, 10, 0, 0); }
                set { this.DelayTime = Data.Project_Advanced.TimeSecond.GetMilliseconds<UInt16>(value, 10); }
            }

            /// <summary>
            /// Used to show the time in seconds in the PropertyGrid
            /// </summary>
            public object TimeToSecond
            {
                get { return Data.Project_Advanced.TimeSecond.CreateByMilliseconds<UInt16>(this.Time, 100, 0, 0); }
                set { this.Time = Data.Project_Advanced.TimeSecond.GetMilliseconds<UInt16>(value, 100); }
            }
            #endregion

            /// <summary>
            /// This is a comparing interface that allows the values of objects to be compared.
            /// </summary>
            /// <param name="obj">Object representing the context.</param>
            /// <returns>If the values of the object are equal to the value returns a zero. 
            /// Otherwise, returns a nonzero value.</returns>
            protected override int OnCompareTo(object obj)
            {
                int result = base.OnCompareTo(obj);
                if (result == -1) return -1;

                Pattern nObj = obj as Pattern;
                if ((nObj.Time == this.Time) &&
                    (nObj.V == this.V) &&
                    (nObj.DelayTime == this.DelayTime) &&
                    (nObj.Toggle == this.Toggle) &&
                    (nObj.Type == this.Type))
                {
                    return 0;
                }
                return -1;
            }

            /// <summary>
            /// Returns a byte representation of object.
            /// </summary>
            /// <returns>Byte representation of this object.</returns>
            public override List<byte> ToByteArray()
            {
                List<byte> list = new List<byte>();
                // Word 0 is Time with bit 15 replaced by Toggle, so only 15 bits of Time survive
                // (0 to 32767).
                UInt16 temp = Time;
                Tools.ByteArray.SetBit(ref temp, 15, this.Toggle);
                list.AddRange(Tools.ByteArray.Get(temp));

                // Word 1 starts from word 0's value. V goes to bit 15 and DelayTime fills the
                // 15-bit field below it.
                Tools.ByteArray.SetBit(ref temp, 15, this.V);
                Tools.ByteArray.SetBits(ref temp, 14, 15, this.DelayTime);
                list.AddRange(Tools.ByteArray.Get(temp));
                return list;
            }

            #region ### Interface '" iPattern"' ###
            /// <summary>
            /// Gets or Sets the context type.
            /// </summary>
            public Enum.ePatternType Type
            {
                get { return m_type; }
                set { m_type = value; }
            }


            /// <summary>
            /// Refresh the value of context. This is part of IPattern 
            /// interface
            /// </summary>
            /// <param name="pattern">IData object</param>
            public void Refresh(IPattern pattern)
            {
                Pattern nPattern = pattern as Pattern;
                // Only Time is copied from the other pattern.
                this.Time = nPattern.Time;
            }
            #endregion Interface iPattern functions
        }

        #endregion
    }

    #endregion

    #region DriverHigh_Output_Analog class
    /// <summary>
    /// Represent the encapsulation to OutPut class of Analog. 
    /// This class derived from DriverHigh_Output_Base class
    /// </summary>
    [Serializable()]
    public class DriverHigh_Output_Analog : DriverHigh_Output_Base
    {
        #region Variables
        ///<summary>
        /// Represent the maximun number of analog blocks
        /// It is a constant
        ///</summary>
        public const byte CONST_MAX_Block = 3;

        ///<summary>
        /// Represent the number of analog block.
        /// It is between 0 and 3.
        ///</summary>
        private byte m_blockFormula;

        private System.Guid m_variableCodeEventID = Guid.Empty;

        /// <summary>
        /// Represents the operation of calibration.
        /// </summary>
        private Guid m_formulaID = Guid.Empty;
        #endregion

        #region Initialize functions
        /// <summary>
        /// Sets the reference to the base module to which this object belongs.
        /// </summary>
        /// <param name="parent">Reference to the module</param>
        public override void SetParent(object parent)
        {
            base.SetParent(parent);
            // Patterns get the same module as their owner so that PatternIndex looks up the right
            // LedPatterns list.
            foreach (Pattern pattern in this.PatternList)
            {
                pattern.SetParent(this.Module);
            }
        }
        #endregion

        #region Public functions         
        #endregion

        #region Override functions
        /// <summary>
        /// Determine if the object is valid.
        /// </summary>
        /// <returns>Returns true if the object is valid. 
        /// Otherwise, returns false.</returns>
        public override bool IsValid()
        {
            foreach (BaseData pattern in this.PatternList)
            {
            }
            return true;
        }
        #endregion

        public Guid VariableCodeEventID
        {
            get
            {
                return m_variableCodeEventID;
            }
            set
            {
                m_variableCodeEventID = value;
            }
        }

        public VariableCode VariableCodeEvent
        {
            get { return this.Module.Variables.GetElementByID(this.VariableCodeEventID); }
        }

        public byte BlockFormula
        {
            get
            {
                return m_blockFormula;
            }
            set
            {
                m_blockFormula = value;
            }
        }

        public Guid FormulaID
        {
            get
            {
                return m_formulaID;
            }
            set
            {
                m_formulaID = value;
            }
        }

        public byte IndexFormula
        {
            get
            {
                int index = (this.Module.FormulaList.GetElementPositionByID(this.FormulaID));
                // A formula that is not found is encoded as 63, the largest value that fits the
                // 6-bit field.
                return index == -1 ? (Byte)63 : (Byte)index;
            }
        }

        protected override List<byte> ToExtraByteArray()
        {
            List<byte> list = new List<byte>();
            if (this.VariableCodeEvent == null)
            {
                list.AddRange(Tools.ByteArray.Get(UInt16.MaxValue));
            }
            else
            {
                list.AddRange(this.VariableCodeEvent.GetCode());
            }

            UInt16 temp = 0;
            // BlockFormula takes the top 2 bits (0 to 3, see CONST_MAX_Block) and IndexFormula the
            // next 6 bits. Example: BlockFormula 1 with formula index 5 gives 01 000101, which is
            // 0x45.
            Tools.ByteArray.SetBits(ref temp, 15, 2, this.BlockFormula);
            Tools.ByteArray.SetBits(ref temp, 13, 6, this.IndexFormula);

            // Only the high byte is sent, since both fields lie in bits 15 to 8.
            list.Add((Byte)(temp >> 8));
            return list;
        }

        public override int CompareTo(object obj)
        {
            // The comparison checks the event variable, BlockFormula and FormulaID. IndexFormula
            // is derived from FormulaID and is not compared separately.
            int result = base.CompareTo(obj);
            if (result != 0) return -1;
            DriverHigh_Output_Analog nObj = obj as DriverHigh_Output_Analog;
            if (nObj == null) return -1;
            if ((nObj.VariableCodeEventID == this.VariableCodeEventID) &&
                (nObj.BlockFormula == this.BlockFormula) &&
                (nObj.FormulaID == this.FormulaID))
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Determines whether a object is a Pattern object.
        /// </summary>
        /// <param name="item">Element of List</param>
        /// <returns>true if a object is a Pattern object. 
        /// Otherwise, returns false</returns>
        public override bool IsPattern(BaseData item)
        {
            if (((item as Pattern) != null))
            {
                return true;
            }
            return false;
        }
        #region Sub-classes
        #region Pattern class

        /// <summary>
        /// Represent the Analog pattern.
        /// Time: Display time..
        /// </summary>
        /// 
        [Serializable()]
        public class Pattern : BaseData, IDataList, IPattern
        {
            /// <summary>
            /// Used to block some function of analog logic.
            /// </summary>
            private byte m_blockFormula;

            /// <summary>
            /// Used to block some function of analog patterns.
            /// </summary>
            private byte m_blockPattern;

            private Guid m_formulaID = Guid.Empty;

            private Guid m_patternID = Guid.Empty;

            /// <summary>
            /// How much is the analog on.
            /// </summary>
            private UInt16 m_time;

            /// <summary>
            /// Delay time.
            /// </summary>
            private UInt16 m_DelayTime;

            /// <summary>
            /// Type of Context
            /// </summary>
            private Enum.ePatternType m_type;

            #region Include in the PropertyGrid
            /// <summary>
            /// In the PropertyGrid it indicates which labels and ComboLists 
            /// to use for each parameter.
            /// </summary>
            /// <returns>An ArrayList object of Ids to the labels and ComboLists 
            /// to use for each parameter.</returns>
            public override System.Collections.Generic.Dictionary<object, object> GetPropertyGrid()
            {
                System.Collections.Generic.Dictionary<object, object> list = base.GetPropertyGrid();
                list.Add(string.Empty, Enum.ID_Label.Analog_Pattern);
                list.Add("DelayTimeToSecond", Enum.ID_Label.Delay_Time);
                list.Add("TimeToSecond", Enum.ID_Label.Time);
                return list;
            }
            #endregion

            #region DelayTime and Time properties
            /// <summary>
            /// Used to show the delay time in seconds in the PropertyGrid
            /// </summary>
            public object DelayTimeToSecond
            {
                get { return Data.Project_Advanced.TimeSecond.CreateByMilliseconds<UInt16>(this.DelayTime, 10, 0, 0); }
                set { this.DelayTime = Data.Project_Advanced.TimeSecond.GetMilliseconds<UInt16>(value, 10); }
            }

            /// <summary>
            /// Used to show the time in seconds in the PropertyGrid
            /// </summary>
            public object TimeToSecond
            {
                get { return Data.Project_Advanced.TimeSecond.CreateByMilliseconds<UInt16>(this.Time, 100, 0, 0); }
                set { this.Time = Data.Project_Advanced.TimeSecond.GetMilliseconds<UInt16>(value, 100); }
            }
            #endregion

            #region Initialize functions
            /// <summary>
            /// Sets the reference to the base module to which this object belongs.
            /// </summary>
            /// <param name="parent">Reference to the module</param>
            public void SetParent(object parent)
            {
                this.Parent = parent;
            }

            /// <summary>
            /// Gets a reference of the base module to which this object belongs.
            /// </summary>
            protected Module Module
            {
                get
                {
                    if (this.Parent is Module)
                    {
                        return (this.Parent as Module);
                    }
                    return new Module();
                }
            }
            #endregion

            #region Additional properties
            /// <summary>
            /// Used to block some function of analog pattern logic.
            /// </summary>
            public byte BlockPattern
            {
                get { return this.m_blockPattern; }
                set { this.m_blockPattern = value; }
            }

            /// <summary>
            /// get the index of LED pattern ID
            /// </summary>
            public byte PatternIndex
            {
                get
                {
                    // Unlike the Led pattern, this looks the pattern up in LedPatterns, not
                    // LedOnOffPatterns. A missing ID casts -1 to 255.
                    return (Byte)(this.Module.LedPatterns.GetElementPositionByID(this.PatternID));
                }
            }

            /// <summary>
            /// Gets or Sets the led pattern ID.
            /// </summary>
            public Guid PatternID
            {
                get { return m_patternID; }
                set { m_patternID = value; }
            }

            /// <summary>
            /// Gets or Sets the Time
            /// </summary>
            public UInt16 Time
            {
                get { return this.m_time; }
                set { this.m_time = value; }
            }

            /// <summary>
            /// Gets or Sets the Delay time
            /// </summary>
            public UInt16 DelayTime
            {
                get { return this.m_DelayTime; }
                set { this.m_DelayTime = value; }
            }

            #endregion Additional properties

            #region Override functions
            /// <summary>
            /// This is a comparing interface that allows the values of objects to be compared.
            /// </summary>
            /// <param name="obj">Object representing the context.</param>
            /// <returns>If the values of the object are equal to the value returns a zero. 
            /// Otherwise, returns a nonzero value.</returns>
            protected override int OnCompareTo(object obj)
            {
                int result = base.OnCompareTo(obj);
                // If the base comparison fails, the method returns -1 before casting to Pattern.
                if (result == -1) return -1;

                Pattern nObj = obj as Pattern;
                if ((nObj.BlockPattern == this.BlockPattern) &&
                    (nObj.PatternID == this.PatternID) &&
                    (nObj.Time == this.Time) &&
                    (nObj.DelayTime == this.DelayTime) &&
                    (nObj.Type == this.Type))
                {
                    return 0;
                }
                return -1;
            }

            /// <summary>
            /// Returns a byte representation of object.
            /// </summary>
            /// <returns>Byte representation of this object.</returns>
            public override List<byte> ToByteArray()
            {
                List<byte> list = new List<byte>();
                UInt16 temp = 0;
                // BlockPattern takes the 2-bit field at 7 and the pattern index the 6-bit field at
                // 5. Time and DelayTime follow as full words, for 6 bytes.
                Tools.ByteArray.SetBits(ref temp, 7, 2, this.BlockPattern);
                Tools.ByteArray.SetBits(ref temp, 5, 6, this.PatternIndex);
                list.AddRange(Tools.ByteArray.Get(temp));
                list.AddRange(Tools.ByteArray.Get(this.Time));
                list.AddRange(Tools.ByteArray.Get(this.DelayTime));
                return list;
            }
            #endregion

            #region ### Interface '" iPattern"' ###


            /// <summary>
            /// Gets or Sets the context type.
            /// </summary>
            public Enum.ePatternType Type
            {
                get { return m_type; }
                set { m_type = value; }
            }


            /// <summary>
            /// Refresh the value of context. This is part of IPattern 
            /// interface
            /// </summary>
            /// <param name="pattern">IData object</param>
            public void Refresh(IPattern pattern)
            {
                Pattern nPattern = pattern as Pattern;
                // Only Time is copied; the other fields keep their values.
                this.Time = nPattern.Time;
            }
            #endregion Interface iPattern functions
        }
        #endregion

        #endregion
    }

    #endregion    
}
