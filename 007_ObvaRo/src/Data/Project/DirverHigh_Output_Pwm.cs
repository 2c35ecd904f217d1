using System;
using System.Collections;
using System.Collections.Generic;

using ObvaRo.Interface;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data.Project
{  
    #region Pwm Class
    /// <summary>
    /// Represent the encapsulation to OutPut class of PWM. 
    /// This class derived from DriverHigh_Output_Analog class
    /// </summary>
    [Serializable()]
    public class DriverHigh_Output_PWM : DriverHigh_Output_Analog
    {
       
    }
    #endregion

    #region Basic Relay

    #region DriverHigh_Output_Basic_Relay class
    /// <summary>
    /// Represent the Basic Relay class.
    /// </summary>
    [Serializable()]
    public class DriverHigh_Output_Basic_Relay : DriverHigh_Output_Base
    {
        /// <summary>
        /// Determine if the object is valid.
        /// </summary>
        /// <returns>returns true if the object is valid. 
        /// Otherwise, returns false.</returns>
        public override bool IsValid()
        {
            // A basic relay is valid only when its variable code ID is set and still resolves to a
            // variable in the module.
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

        #region Public functions

        /// <summary>
        /// Get or sets the variable code ID for relay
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
            // The variable is resolved from the module on every read, so deleting it there makes
            // this return null.
            get { return this.Module.Variables.GetElementByID(this.VariableCodeEventID); }
        }

        /// <summary>
        /// Get or Sets the Default Value
        /// </summary>
        public bool DefaultValue
        {
            get { return this.m_defaultValue; }
            set { this.m_defaultValue = value; }
        }

        private System.Guid m_variableCodeEventID = Guid.Empty;
        #endregion

        /// <summary>
        /// Represents the default value of relay.
        /// </summary>
        private Boolean m_defaultValue;

        #region DriverHigh_Output_Basic_Relay initialize functions
        #endregion


        protected override void ToFillInt16(ref UInt16 value)
        {
            // DefaultValue occupies bit 1 of the word the base class builds; the other bits belong
            // to the base.
            Tools.ByteArray.SetBit(ref value, 1, this.DefaultValue);
        }

        protected override List<byte> ToExtraByteArray()
        {
            List<byte> list = new List<byte>();
            // When no event variable is resolved, UInt16.MaxValue is written in place of its code,
            // keeping the 2-byte length fixed.
            if (this.VariableCodeEvent == null)
            {
                list.AddRange(Tools.ByteArray.Get(UInt16.MaxValue));
            }
            else
            {
                list.AddRange(this.VariableCodeEvent.GetCode());
            }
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
            // Base fields are compared first, then only the event variable ID and DefaultValue.
            int result = base.CompareTo(obj);
            if (result != 0) return -1;
            DriverHigh_Output_Basic_Relay nObj = obj as DriverHigh_Output_Basic_Relay;
            if (nObj == null) return -1;
            if ((nObj.VariableCodeEventID == this.VariableCodeEventID) &&
                (nObj.DefaultValue == this.DefaultValue))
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
            // Only this class's own nested Pattern type counts; relay or analog patterns are
            // rejected.
            if (((item as Pattern) != null))
            {
                return true;
            }
            return false;
        }

        public override void AlingDriver(ArrayList list)
        {
            // The list is copied so that removing this relay's entry in GetChannel leaves the
            // caller's list unchanged.
            ArrayList temp = new ArrayList();
            temp.AddRange(list);

            GeneralOutput item = GetChannel(this, ref temp);
            if (item == null) return;
            int index = item.Index;
        }

        /// <summary>
        /// The items are cast to GeneralOutput while iterating, and the matched item is removed
        /// from the list passed by reference. It returns null when no entry holds this driver.
        /// </summary>
        private GeneralOutput GetChannel(DriverHigh_Output_Basic_Relay driver, ref ArrayList list)
        {
            foreach (GeneralOutput item in list)
            {
                if (item.DataDriverHigh.Type == driver)
                {
                    list.Remove(item);
                    return item;
                }
            }
            return null;
        }

        #region Subclass Definition


        #region DriverHigh_Output_Basic_Relay.Pattern class
        ///<summary>
        ///Represent the pattern of Relay context
        ///</summary>
        [Serializable()]
        public class Pattern : BaseData, IDataList, IPattern
        {
            /// <summary>
            /// Determines if the Relay is on or off
            /// </summary>
            private Boolean m_toggle;
            /// <summary>
            /// Get or sets true if the Relay is on. 
            /// Otherwise returns false.
            /// </summary>
            public Boolean Toggle
            {
                get { return m_toggle; }
                set { m_toggle = value; }
            }

            private UInt16 m_time;
            /// <summary>
            /// Get or sets the time in milliseconds that the relay is on.
            /// </summary>
            public UInt16 Time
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

            private UInt16 m_DelayTime;
            /// <summary>
            /// Get or sets the time in milliseconds that the relay is delayed.
            /// </summary>
            public UInt16 DelayTime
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
                // The delay uses factor 10 and Time uses factor 100. The getter and setter must
                // use matching factors, or the stored value changes on each edit.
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
            #endregion Initialize functions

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
                // Word 0 is Time with bit 15 replaced by Toggle, which limits Time to 15 bits.
                UInt16 temp = Time;
                Tools.ByteArray.SetBit(ref temp, 15, this.Toggle);
                list.AddRange(Tools.ByteArray.Get(temp));

                // Word 1 starts from word 0's value. V goes to bit 15 and DelayTime fills the 15
                // bits below it.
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


        #endregion

        #endregion
    }
    #endregion

    #endregion
}
