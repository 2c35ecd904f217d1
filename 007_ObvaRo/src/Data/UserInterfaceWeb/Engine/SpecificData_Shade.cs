/*
 * Holds a maximum run time in seconds as an unsigned 16-bit value, so it ranges from 0 to 65535.
 * OnCompareTo returns 0 only when both objects carry the same MaxRunTimeInSeconds and -1 in every
 * other case.
 */
using System;

using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;
using ObvaRo.Tools;
using static ObvaRo.Enum.Tables;
using ObvaRo.Data.Project;
using Language.Data;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class SpecificData_Shade : SpecificData
    {
        private ushort m_maxRunTimeInSeconds;

        public ushort MaxRunTimeInSeconds
        {
            get { return m_maxRunTimeInSeconds; }
            set { m_maxRunTimeInSeconds = value; }
        }

        protected override int OnCompareTo(object obj)
        {
            SpecificData_Shade sd = obj as SpecificData_Shade;

            if (sd.MaxRunTimeInSeconds == MaxRunTimeInSeconds)
                return 0;

            return -1;
        }
    }
}
