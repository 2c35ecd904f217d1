/*
 * Default bounds for virtual object triggers and a delay, each held as a value with a minimum, a
 * maximum and a precision. VirtualObjectsSettings creates six of these with fixed defaults.
 * Object_Sensor and Object_Timer write every number as an XML attribute. Only Object_Sensor also
 * has MaxPollingTime, which its four-argument constructor leaves at 0.
 */
using System;

namespace ObvaRo.Data
{
    [Serializable]
    public class VirtualObjectsSettings
    {
        /// <summary>
        /// Arguments are value, minimum, maximum and precision. Temperature starts at 20, within
        /// -10 to 100, with precision 1.
        /// </summary>
        private Object_Sensor m_trigger_temperature = new Object_Sensor(20, -10, 100, 1);
        /// <summary>
        /// Current starts at 0.1, within 0.1 to 30, with precision 1.
        /// </summary>
        private Object_Sensor m_trigger_current = new Object_Sensor(0.1m, 0.1m, 30, 1);
        /// <summary>
        /// Luminosity starts at 0, within 0 to 2000, with precision 0. Dimming luminosity below
        /// uses the same numbers.
        /// </summary>
        private Object_Sensor m_trigger_luminosity = new Object_Sensor(0, 0, 2000, 0);
        /// <summary>
        /// Presence starts at 1, within 0 to 1, with precision 0.
        /// </summary>
        private Object_Sensor m_trigger_Presence = new Object_Sensor(1, 0, 1, 0);
        private Object_Sensor m_dimming_luminosity = new Object_Sensor(0, 0, 2000, 0);
        /// <summary>
        /// The delay starts at 0, within 0 to 240, with precision 1.
        /// </summary>
        private Object_Timer m_delay = new Object_Timer(0, 0, 240, 1);

        public Object_Sensor Trigger_Temperature
        {
            get { return m_trigger_temperature; }
            set { m_trigger_temperature = value; }
        }

        public Object_Sensor Trigger_Current
        {
            get { return m_trigger_current; }
            set { m_trigger_current = value; }
        }

        public Object_Sensor Trigger_Luminosity
        {
            get { return m_trigger_luminosity; }
            set { m_trigger_luminosity = value; }
        }

        public Object_Sensor Trigger_Presence
        {
            get { return m_trigger_Presence; }
            set { m_trigger_Presence = value; }
        }

        public Object_Sensor Dimming_Luminosity
        {
            get { return m_dimming_luminosity; }
            set { m_dimming_luminosity = value; }
        }

        public Object_Timer Delay
        {
            get { return m_delay; }
            set { m_delay = value; }
        }
    }

    [Serializable]
    public class Object_Sensor
    {
        private decimal m_value;
        private decimal m_min;
        private decimal m_max;
        private int m_precision;
        private int m_maxPollingTime;

        /// <summary>
        /// XML serialisation needs this parameterless constructor; it leaves every number at 0.
        /// </summary>
        public Object_Sensor()
        { 
        }

        /// <summary>
        /// Values are stored as given, with no clamping to the minimum and maximum.
        /// </summary>
        public Object_Sensor(decimal value, decimal min, decimal max, int precision)
        {
            Value = value;
            Min = min;
            Max = max;
            Precision = precision;
        }

        [System.Xml.Serialization.XmlAttribute()]
        public decimal Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        [System.Xml.Serialization.XmlAttribute()]
        public decimal Min
        {
            get { return m_min; }
            set { m_min = value; }
        }

        [System.Xml.Serialization.XmlAttribute()]
        public decimal Max
        {
            get { return m_max; }
            set { m_max = value; }
        }

        [System.Xml.Serialization.XmlAttribute()]
        public int Precision
        {
            get { return m_precision; }
            set { m_precision = value; }
        }

        [System.Xml.Serialization.XmlAttribute()]
        public int MaxPollingTime
        {
            get { return m_maxPollingTime; }
            set { m_maxPollingTime = value; }
        }
    }

    [Serializable]
    public class Object_Timer
    {
        private decimal m_value;
        private decimal m_min;
        private decimal m_max;
        private int m_precision;

        public Object_Timer()
        {
        }

        /// <summary>
        /// Stores the value, bounds and precision as given, with no range check.
        /// </summary>
        public Object_Timer(decimal value, decimal min, decimal max, int precision)
        {
            Value = value;
            Min = min;
            Max = max;
            Precision = precision;
        }

        [System.Xml.Serialization.XmlAttribute()]
        public decimal Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        [System.Xml.Serialization.XmlAttribute()]
        public decimal Min
        {
            get { return m_min; }
            set { m_min = value; }
        }

        [System.Xml.Serialization.XmlAttribute()]
        public decimal Max
        {
            get { return m_max; }
            set { m_max = value; }
        }

        [System.Xml.Serialization.XmlAttribute()]
        public int Precision
        {
            get { return m_precision; }
            set { m_precision = value; }
        }
    }
}
