using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;
using ObvaRo.Tools;
using Language;
using System.Xml.Serialization;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    /// <summary>
    /// Sensor trigger settings: threshold value with min, max, stepping and precision, a comparison
    /// condition, and action lists keyed by operation.
    /// </summary>
    [Serializable]
    public class SpecificData_Sensor : SpecificData
    {
        private eCompareTo comparisonType = eCompareTo.COMPARE_TO_VALUE;
        private VirtualObject_Category m_owner;
        private bool m_trigger;
        private int m_polling_time;
        private long m_variable_id;
        private eOperation m_condition = eOperation.OPERATOR_NONE;
        private decimal m_value;
        private decimal m_min;
        private decimal m_max;
        private decimal m_stepping;
        private int m_precision;
        private bool m_enabled;
        private bool m_persist;
        private Dictionary<object, BaseDataGUIList> m_actions = new Dictionary<object, BaseDataGUIList>();
        [NonSerialized]
        BaseDataGUIList m_listBackupActions = new BaseDataGUIList();
        public SpecificData_Sensor()
        {
            polling_time = 60;
            // decimal(1,0,0,false,1) is 0.1, the stepping used for one decimal of precision.
            Stepping = new decimal(1, 0, 0, false, 1);
            Precision = 0;
            Enabled = true;
        }

        #region Propiedades

        public VirtualObject_Category Owner
        {
            get { return m_owner; }
            set { m_owner = value; }
        }

        public eCompareTo ComparisonType
        {
            get { return comparisonType; }
            set { comparisonType = value; }
        }

        public virtual eTriggerType Type
        {
            get { return eTriggerType.none; }
        }

        public virtual eUnit Unit
        {
            get { return eUnit.none; }
        }

        public bool Trigger
        {
            get { return m_trigger; }
            set { m_trigger = value; }
        }

        public int polling_time
        {
            get { return m_polling_time; }
            set { m_polling_time = value; }
        }

        public long variable_id
        {
            get { return m_variable_id; }
            set { m_variable_id = value; }
        }

        public decimal Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        public decimal Min
        {
            get { return m_min; }
            set { m_min = value; }
        }

        public decimal Max
        {
            get { return m_max; }
            set { m_max = value; }
        }

        public decimal Stepping
        {
            get { return m_stepping; }
            set { m_stepping = value; }
        }

        public int Precision
        {
            get { return m_precision; }
            set { m_precision = value; }
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; }
        }

        public bool Persist
        {
            get { return m_persist; }
            set { m_persist = value; }
        }

        /// <summary>
        /// Built from the owner type in lower case and the first dash-separated part of its ID, for
        /// example "temperature-1a2b3c4d". Owner must be set before reading it.
        /// </summary>
        public object ID
        {
            get
            {
                var id = Owner.ID.ToString().Split('-')[0];
                return string.Format("{0}-{1}", Owner.Type.ToString().ToLower(), id);
            }
        }

        #endregion

        public eOperation Condition
        {
            get { return m_condition; }
            set { m_condition = value; }
        }

        /// <summary>
        /// Recreated on read when null, since deserialization can leave the field unset.
        /// </summary>
        public Dictionary<object, BaseDataGUIList> Actions
        {
            get
            {
                if (m_actions == null)
                {
                    m_actions = new Dictionary<object, BaseDataGUIList>();
                }
                return m_actions;
            }
            set { m_actions = value; }
        }

        public virtual Object_Sensor Default
        {
            get
            {
                return new Object_Sensor();
            }
        }

        #region Variados


        /// <summary>
        /// Creates the list for a new key, and adds an item at most once per key.
        /// </summary>
        public void Add(object type, VirtualObject_Item item)
        {
            if (!Actions.ContainsKey(type))
            {
                Actions.Add(type, new BaseDataGUIList());
            }
            if (Actions[type].Contains(item))
            {
                return;
            }
            Actions[type].Add(item, false);
        }

        /// <summary>
        /// Equality check only: -1 for any difference, including a different type.
        /// </summary>
        protected override int OnCompareTo(object obj)
        {
            var ctn = obj as SpecificData_Sensor;
            if (ctn == null)
            {
                return - 1;
            }
            if (ctn.Trigger == Trigger && ctn.Condition == Condition && ctn.polling_time == polling_time && ctn.Value == Value && ctn.variable_id == variable_id && DictionaryEquals(ctn.Actions, Actions) && ctn.Enabled == Enabled && ctn.Persist == Persist && ctn.Min == Min && ctn.Max == Max && ctn.Stepping == Stepping && ctn.Precision == Precision)
            {
                return 0;
            }
            return - 1;
        }

        private bool DictionaryEquals(Dictionary<object, BaseDataGUIList> d1, Dictionary<object, BaseDataGUIList> d2)
        {
            if (d1.Count != d2.Count)
            {
                return false;
            }
            foreach (KeyValuePair<object, BaseDataGUIList> pair in d1)
            {
                if (!d2.ContainsKey(pair.Key))
                {
                    return false;
                }
                if (pair.Value.CompareTo(d2[pair.Key]) != 0)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        public bool Contains(eOperation type, BaseDataGUI item)
        {
            if (!Actions.ContainsKey(type))
            {
                return false;
            }
            // Remove assumes the key exists; unlike Contains it throws when no list is stored for
            // that operation.
            return Actions[type].Contains("Data", item);
        }

        public void Remove(eOperation type, BaseDataGUI item)
        {
            Actions[type].Remove(item);
        }

        #region Métodos públicos

        /// <summary>
        /// Brings the range back within the defaults: Min outside [defMin, defMax) resets to
        /// defMin, Max outside (defMin, defMax] resets to defMax, and a value outside the result
        /// takes the default value. Precision is then forced to the default, with stepping 0.1 for
        /// decimals or 1 otherwise.
        /// </summary>
        public virtual void Refresh()
        {
            var defValue = GetDefaultVal();
            var defMin = GetDefaultMin();
            var defMax = GetDefaultMax();
            if (Min < defMin || Min >= defMax)
            {
                Min = defMin;
            }
            if (Max > defMax || Max <= defMin)
            {
                Max = defMax;
            }
            if (Value < Min || Value > Max)
            {
                Value = defValue;
            }
            Precision = GetDefaultPrecision();
            Stepping = Precision > 0 ? new decimal(1, 0, 0, false, 1) : new decimal(1);
            RefreshActions();
        }

        /// <summary>
        /// Empty action lists are dropped except under OPERATOR_NONE and OPERATOR_NULL, which are
        /// kept even when empty.
        /// </summary>
        private void RefreshActions()
        {
            var remove = new ArrayList();
            foreach (KeyValuePair<object, BaseDataGUIList> pair in Actions)
            {
                if (!Equals(pair.Key, eOperation.OPERATOR_NONE) && !Equals(pair.Key, eOperation.OPERATOR_NULL))
                {
                    if (pair.Value.Count == 0)
                    {
                        remove.Add(pair.Key);
                    }
                }
            }
            foreach (object key in remove)
            {
                Actions.Remove(key);
            }
        }

        #endregion

        #region Métodos comunes

        public decimal GetDefaultVal()
        {
            return Default.Value;
        }

        public decimal GetDefaultMin()
        {
            return Default.Min;
        }

        public decimal GetDefaultMax()
        {
            return Default.Max;
        }

        public int GetDefaultPrecision()
        {
            return Default.Precision;
        }

        /// <summary>
        /// Moves the current condition's actions aside so they can be put back by
        /// RestoreActionSelected; nothing is saved under OPERATOR_NONE. Actions must already
        /// contain the Condition key.
        /// </summary>
        public void BackUpActionSelected()
        {
            if (m_listBackupActions == null)
            {
                m_listBackupActions = new BaseDataGUIList();
            }
            m_listBackupActions.Clear();
            if (Condition == eOperation.OPERATOR_NONE)
            {
                return;
            }
            m_listBackupActions.AddRange(Actions[Condition], false);
            Actions[Condition].Clear();
        }

        public void RestoreActionSelected()
        {
            if (Condition != eOperation.OPERATOR_NONE)
            {
                if (!Actions.ContainsKey(Condition))
                {
                    Actions.Add(Condition, new BaseDataGUIList());
                }
                Actions[Condition].Clear();
                Actions[Condition].AddRange(m_listBackupActions, false);
            }
            m_listBackupActions.Clear();
        }

        /// <summary>
        /// Keeps only the given keys, adding empty lists for any missing; every other key is
        /// removed. The keys to delete are gathered first because a dictionary cannot change while
        /// it is enumerated.
        /// </summary>
        internal void Clear(params object[] keysExclude)
        {
            var exclude = new List<object>(keysExclude);
            var exclude1 = new List<object>();
            foreach (var obj in exclude)
            {
                if (!Actions.ContainsKey(obj))
                {
                    Actions.Add(obj, new BaseDataGUIList());
                }
            }
            foreach (KeyValuePair<object, BaseDataGUIList> pair in Actions)
            {
                if (!exclude.Contains(pair.Key))
                {
                    exclude1.Add(pair.Key);
                }
            }
            foreach (object o in exclude1)
            {
                Actions.Remove(o);
            }
        }

        #endregion

        /// <summary>
        /// Clamps Value into [Min, Max] and reports whether it changed.
        /// </summary>
        public bool NormalizationValue()
        {
            if (Value < Min)
            {
                Value = Min;
                return true;
            }
            if (Value > Max)
            {
                Value = Max;
                return true;
            }
            return false;
        }

        // funciones para devolver cierta información según el tipo.
        // si esa información es diferente según el tipo el usuario es el que tiene que llamarlas y decidir qué hacer
        // las funciones son claves a la hora de saber si la condición se cumple o no.

        //devolvemos el valor asociado al trigger dependiendo del tipo de operación. 
        //Por ejemplo, el valor del trigger de intensidad no es el mismo en cualquier caso, en un TU el valor es en A, en un sensor en DAmp 
        // el valor del trigger de intensidad/corriente siempre se recibe en A y se convierte al formato correcto en esta función
        // data puede ser cualquicer objeto del que se pueda extraer una información extra, como por ejemplo el voltaje de un punto de luz
        public virtual object GetValue(eOperation type, object data)
        {
            return Value.ToString("0");
        }

        //Igual que lo anterior pero con el mínimo
        public virtual object GetMin(object data)
        {
            return Min;
        }

        //Igual que lo anterior pero con el máximo
        public virtual object GetMax(object data)
        {
            return Max;
        }

        //averiguamos el stepping adecuado
        public virtual object GetStepping()
        {
            return Stepping;
        }
        //Comprobamos si hay que persistir en función de la operación
        public virtual bool GetPersist(eOperation type)
        {
            return Persist;
        }

        // En la lógica de acciones hay operaciones que hay que guardar como asociadas a un objeto de tipo garantiza. Este tipo de objetos no
        // se guardan en el proyecto, pero es necesario que tengan un ID para identificarlo. Este método lo que hace es que si se llama con un
        // tipo como eOperation.OPERATOR_NONE te devuelva el objeto cliente;
        // En el resto de los casos, hay que pasarle el ID de la configuración. como eOperation.OPERATOR_EQUAL_TO
        public virtual object GetID(eOperation type)
        {
            return ID;
        }

    }

    [Serializable]
    public class SpecificData_Sensor_Temperature : SpecificData_Sensor
    {
        /// <summary>
        /// Min is set from the default minimum and Max from the default maximum.
        /// </summary>
        public SpecificData_Sensor_Temperature()
        {
            Min = GetDefaultMin();
            Max = GetDefaultMax();
            Persist = false;
            Precision = GetDefaultPrecision();
        }

        public override Object_Sensor Default
        {
            get { return Global.Instance.VirtualObjectsSettings.Trigger_Temperature; }
        }

        public override eTriggerType Type
        {
            get { return eTriggerType.temperature; }
        }

        public override eUnit Unit
        {
            get { return eUnit.Celsius; }
        }

        public override object GetValue(eOperation type, object data)
        {
            // Sent in tenths of a degree: 21.5 becomes "215".
            return (Value * 10).ToString("0");
        }

    }

    [Serializable]
    public class SpecificData_Sensor_Luminosity : SpecificData_Sensor
    {
        public SpecificData_Sensor_Luminosity()
        {
            Min = GetDefaultMin();
            Max = GetDefaultMax();
            Persist = false;
            Precision = GetDefaultPrecision();
        }

        public override Object_Sensor Default
        {
            get { return Global.Instance.VirtualObjectsSettings.Trigger_Luminosity; }
        }

        public override eTriggerType Type
        {
            get { return eTriggerType.luminosity; }
        }

        public override eUnit Unit
        {
            get { return eUnit.Lux; }
        }

    }

    [Serializable]
    public class SpecificData_Sensor_Current : SpecificData_Sensor
    {
        public static readonly decimal DEFAULT_VOLTAGE = 220;

        public SpecificData_Sensor_Current()
        {
            Min = GetDefaultMin();
            Max = GetDefaultMax();
            Persist = true;
            Precision = GetDefaultPrecision();
        }

        public override Object_Sensor Default
        {
            get { return Global.Instance.VirtualObjectsSettings.Trigger_Current; }
        }

        public override eTriggerType Type
        {
            get { return eTriggerType.current; }
        }

        public override eUnit Unit
        {
            get { return eUnit.KiloWatt; }
        }

        // la información con la que se trabaja es en kw(value, min y max), pero en el caso del luminico se trabaja en d/amp
        // para mantener la coherencia, todos los valores se tienen que convertir a las mismas unidades para poderlos evaluar.
        // Para el caso de la configuración, la configuración se se persiste en un formato y otro
        // para los trigger no se persiste. asi se puede modificar la configuración o añadir más sensores sin tener 
        // que actualizar la carga
        // NOTA: este método puede ser sobreescrito para obtener realmente el voltaje
        public override object GetValue(eOperation type, object data)
        {
            // Under OPERATOR_NONE no threshold is sent, so 0 is returned without reading the
            // voltage.
            if (type == eOperation.OPERATOR_NONE)
            {
                return 0;
            }
            var info = UserInterfaceManager.GetExtraInfo(data);
            // The extra info must hold a decimal voltage; otherwise the unboxing cast throws.
            var voltage = (decimal)info[UserInterfaceManager.eExtraInfo.Voltage];
            return ConvertKWToDAmp(Value, voltage);
        }

        public override object GetMin(object data)
        {
            var info = UserInterfaceManager.GetExtraInfo(data);
            var voltage = (decimal)info[UserInterfaceManager.eExtraInfo.Voltage];
            return ConvertKWToAmp(Min, voltage);
        }

        public override object GetMax(object data)
        {
            var info = UserInterfaceManager.GetExtraInfo(data);
            var voltage = (decimal)info[UserInterfaceManager.eExtraInfo.Voltage];
            return ConvertKWToAmp(Max, voltage);
        }

        // comprobamos si persistimos o no el ID 
        // NOTA este método no es obligatorio, lo que es obligatorio es no modificar el código actual y si haya que modificar la 
        // función setInfoData para que al pulsar el botón accept se calcule de manera correcta
        public override bool GetPersist(eOperation type)
        {
            if (type == eOperation.OPERATOR_NONE)
            {
                return true;
            }
            return false;
        }

        // NOTA este método no es obligatorio, lo que es obligatorio es no modificar el código actual y si haya que modificar la 
        // función setInfoData para que al pulsar el botón accept se calcule de manera correcta
        public override object GetID(eOperation type)
        {
            // Under OPERATOR_NONE a new Guid is made on every call, so repeated calls never return
            // the same ID.
            if (type == eOperation.OPERATOR_NONE)
            {
                return Guid.NewGuid();
            }
            return base.GetID(type);
        }

        #region Static

        /// <summary>
        /// kW to amps at the given voltage, rounded to one decimal: 2 kW at 220 V gives 2000/220 =
        /// 9.1. Zero voltage throws DivideByZeroException.
        /// </summary>
        public static object ConvertKWToAmp(decimal value, decimal voltage)
        {
            value = decimal.Divide(value * 1000, voltage);
            return Math.Round(value, 1);
        }

        /// <summary>
        /// Same as above in tenths of an amp: 2 kW at 220 V gives 90.9.
        /// </summary>
        public static object ConvertKWToDAmp(decimal value, decimal voltage)
        {
            value = decimal.Divide(value * 1000, voltage) * 10;
            return Math.Round(value, 1);
        }

        #endregion
    }

    [Serializable]
    public class SpecificData_Sensor_Presence : SpecificData_Sensor
    {
        public SpecificData_Sensor_Presence()
        {
            Min = GetDefaultMin();
            Max = GetDefaultMax();
            Persist = false;
            Precision = GetDefaultPrecision();
        }

        public override Object_Sensor Default
        {
            get { return Global.Instance.VirtualObjectsSettings.Trigger_Presence; }
        }

        public override eTriggerType Type
        {
            get { return eTriggerType.presence; }
        }

        public override eUnit Unit
        {
            get { return eUnit.none; }
        }

    }
}
