/*
 * Holds a decimal delay value; OnCompareTo gives 0 when the other object's Value is equal and -1
 * otherwise, so it tests equality rather than order.
 */
using System;


namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class SpecificData_Delay : SpecificData
    {
        private decimal m_Value;

        public decimal Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        protected override int OnCompareTo(object obj)
        {
            SpecificData_Delay sd = obj as SpecificData_Delay;

            if (sd.Value == Value)
                return 0;

            return -1;
        }
    }
}
