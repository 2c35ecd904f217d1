/*
 * Describes a current trigger whose limits and compare values are kept in kilowatts, as Unit
 * reports, but handed out as amps for display. The constructor seeds Min, Max, Precision and
 * Polling_time from the inherited defaults. Refresh adds an OPERATOR_NONE action if there is none
 * before the base refresh runs. GetMin, GetMax and GetValues each read the voltage from
 * UserInterfaceManager.GetExtraInfo(data) and pass it to the static converters, so data must carry
 * a decimal voltage entry.
 */
using System;
using System.Linq;
using System.Windows.Forms.Design;

using ObvaRo.Base;
using ObvaRo.Tools;

using Enum = ObvaRo.Enum;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class SpecificData_Trigger_Current : SpecificData_Trigger
    {
        public const decimal DEFAULT_VOLTAGE = 220;

        public SpecificData_Trigger_Current()
        {
            Min = GetDefaultMin();
            Max = GetDefaultMax();
            Precision = GetDefaultPrecision();
            Polling_time = GetDefaultMaxPollingTime();
        }

        #region Base Method
        public override Object_Sensor Default
        {
            get { return Global.Instance.VirtualObjectsSettings.Trigger_Current; }
        }

        public override Enum.eTriggerType Type
        {
            get { return Enum.eTriggerType.current; }
        }

        public override Enum.eUnit Unit
        {
            get { return Enum.eUnit.KiloWatt; }
        }
        /// <summary>
        /// Adds the OPERATOR_NONE action, saved to the database and checked continuously, only when
        /// it is missing, so repeated calls never add it twice. Polling_time is reset after
        /// base.Refresh, so the default polling time always holds after a refresh.
        /// </summary>
        public override void Refresh()
        {
            // Mantengo la condizione di scatto
            if (!Actions.Contains(Enum.eComparisonOperator.OPERATOR_NONE))
            {
                Actions.Add(Enum.eComparisonOperator.OPERATOR_NONE);
                Actions[Enum.eComparisonOperator.OPERATOR_NONE].SaveToDB = true;
                Actions[Enum.eComparisonOperator.OPERATOR_NONE].ContinuousCheckCondition = true;

                RefreshValidate();
            }

            // Attualizzazione normale
            base.Refresh();
            Polling_time = GetDefaultMaxPollingTime();
        }
        /// <summary>
        /// Falls back only when the base says the trigger is not defined. With checkNone set, any
        /// OPERATOR_NONE action makes the result false. Otherwise the trigger counts as defined
        /// whenever it has at least one action.
        /// </summary>
        public override bool IsDefined(bool checkNone = false)
        {
            bool defined = base.IsDefined(checkNone);
            if (defined)
                return true;

            if(checkNone)
                foreach (Action item in Actions)
                {
                    if (item.ComparisonOperator == Enum.eComparisonOperator.OPERATOR_NONE)
                        return false;
                }

            defined = (Actions.Count == 0) ? false : true;
            return defined;
        }
        public override string GetValues(Action item, object data = null)
        {
            if (item.ComparisonOperator == Enum.eComparisonOperator.OPERATOR_NONE)
                return "0"; // Non dovrebbe mai capitare che arrivi qui

            // The voltage entry is cast straight to decimal, so it must be present and boxed as
            // decimal. The compare values are cloned so that converting them for display never
            // changes the stored kilowatt values.
            var info = UserInterfaceManager.GetExtraInfo(data);
            var NVoltage = (decimal)info[UserInterfaceManager.eExtraInfo.Voltage];
            decimal[] clone = SharedMethods.CloneObject<decimal[]>(item.CompareToValues);
            for (int i = 0; i < clone.Length; i++)
                clone[i] = ConvertKWToDAmp(clone[i], NVoltage);
            return Action.ToValues(clone);
        }
        public override object GetMin(object data)
        {
            var info = UserInterfaceManager.GetExtraInfo(data);
            var NVoltage = (decimal)info[UserInterfaceManager.eExtraInfo.Voltage];
            return ConvertKWToAmp(Min, NVoltage);
        }
        public override object GetMax(object data)
        {
            var info = UserInterfaceManager.GetExtraInfo(data);
            var NVoltage = (decimal)info[UserInterfaceManager.eExtraInfo.Voltage];
            return ConvertKWToAmp(Max, NVoltage);
        }
        public override Object GetID(Enum.eComparisonOperator type)
        {
            // The OPERATOR_NONE action gets a fresh Guid on every call, so its ID is never stable
            // between calls.
            if (type == Enum.eComparisonOperator.OPERATOR_NONE)
                return Guid.NewGuid();

            return base.GetID(type);
        }
        #endregion

        #region Static Method
        /// <summary>
        /// Example: 2.2 kW at 220 V gives 2200 / 220 = 10.0 A. Decimal Math.Round rounds midpoints
        /// to even, so 0.25 becomes 0.2. A zero voltage throws DivideByZeroException.
        /// </summary>
        public static decimal ConvertKWToAmp(decimal value, decimal voltage)
        {
            // KW = W / 1000; W = A x V; A = (KW x 1000 / V);
            value = ((value * 1000) / voltage);
            return Math.Round(value,1);
        }

        /// <summary>
        /// This is the amp value times ten, rounded to one decimal: 1.1 kW at 220 V gives 5 A,
        /// which becomes 50.
        /// </summary>
        public static decimal ConvertKWToDAmp(decimal value, decimal voltage)
        {
            value = (((value * 1000) / voltage) * 10);
            return Math.Round(value, 1);
        }
        #endregion
    }
}
