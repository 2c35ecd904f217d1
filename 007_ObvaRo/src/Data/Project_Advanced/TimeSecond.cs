using System;
using ObvaRo.Enum;

namespace ObvaRo.Data.Project_Advanced
{
    /// <summary>
    /// Time value kept in seconds as a decimal, with the raw stored type and scaling needed to
    /// convert it back.
    /// </summary>
    [Serializable]
    public class TimeSecond : IConvertible
    {
        private decimal m_valueDecimal;

        private int m_multiplier = 1;

        private int m_UnitBase = 1;

        private object m_valueBase;

        private decimal m_min;

        private decimal m_max;

        /// <summary>
        /// Valore 
        /// </summary>
        protected decimal ValueDecimal
        {
            get { return m_valueDecimal; }
            set { m_valueDecimal = value; }
        }

        /// <summary>
        /// Definisce l'oggetto di base (Byte, short ecc...)
        /// </summary>
        public object ValueBase
        {
            get { return m_valueBase; }
            set { m_valueBase = value; }
        }

        /// <summary>
        /// Unitā, le decine, le centinaia le migliaia 1, 10, 100, 1000
        /// </summary>
        public int Multiplier
        {
            get { return m_multiplier; }
            set { m_multiplier = value; }
        }

        /// <summary>
        /// Uni tā base rapporto in millisecondi ad es. se č il giorno il multiplier sarā (Giorno,ore, minuti, secondi, millisecondi) = (86.400.000,  3.600.000,  60.000,  1.000,  1)
        /// </summary>
        public int UnitBase
        {
            get { return m_UnitBase; }
            set { m_UnitBase = value; }
        }

        private string m_Unit = "sec.";

        /// <summary>
        /// Unitā di misura seconds
        /// </summary>
        public string Unit
        {
            get { return m_Unit; }
            set { m_Unit = value; }
        }

        /// <summary>
        /// Minima quantitā supportata
        /// </summary>
        public decimal MinValue
        {
            get
            {
                decimal minValue = new decimal(0);
                // The range comes from the raw type; any other raw type leaves 0.
                if (m_valueBase is byte)
                {
                    minValue = new decimal(byte.MinValue);
                }
                if (m_valueBase is ushort)
                {
                    minValue = new decimal(ushort.MinValue);
                }
                if (m_valueBase is short)
                {
                    minValue = new decimal(short.MinValue);
                }
                if (m_valueBase is int)
                {
                    minValue = new decimal(int.MinValue);
                }

                // A nonzero limit overrides the type range, so a limit of exactly 0 cannot be set
                // this way.
                if (m_min != new decimal(0))
                {
                    minValue = m_min;
                }

                // Scaled to seconds as raw * UnitBase / Multiplier; e.g. a byte minimum of 0 stays
                // 0 for any scale.
                minValue = Decimal.Divide(Decimal.Multiply(minValue, UnitBase), Multiplier);
                return minValue;
            }
        }

        /// <summary>
        /// Massima quantitā supportata
        /// </summary>
        public decimal MaxValue
        {
            get
            {
                decimal maxValue = new decimal(0);
                if (m_valueBase is byte)
                {
                    maxValue = new decimal(byte.MaxValue);
                }
                if (m_valueBase is ushort)
                {
                    maxValue = new decimal(ushort.MaxValue);
                }
                if (m_valueBase is short)
                {
                    maxValue = new decimal(short.MaxValue);
                }
                if (m_valueBase is int)
                {
                    maxValue = new decimal(int.MaxValue);
                }

                if (m_max != new decimal(0))
                {
                    maxValue = m_max;
                }

                // Example: byte max 255, UnitBase 100 and Multiplier 1000 give 255 * 100 / 1000 =
                // 25.5 seconds.
                maxValue = Decimal.Divide(Decimal.Multiply(maxValue, UnitBase), Multiplier);
                return maxValue;
            }
        }
        
        /// <summary>
        /// Operatore implicito per il cast in decimal
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static implicit operator decimal(TimeSecond item)
        {
            // Returns the stored seconds.
            return Convert.ToDecimal(item.m_valueDecimal);
        }

        #region Overrides ed implementazioni standard

        /// <summary>
        /// Restituisce il type code
        /// </summary>
        /// <returns></returns>
        public TypeCode GetTypeCode()
        {
            return TypeCode.Decimal;
        }

        /// <summary>
        /// Conversione a boolean
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        public bool ToBoolean(IFormatProvider provider)
        {
            // Only ToDecimal and ToInt32 convert; every other IConvertible member throws
            // InvalidCastException.
            throw new InvalidCastException();
        }

        /// <summary>
        /// Conversione s abyte
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        public byte ToByte(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        /// <summary>
        /// Conversione a char
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        public char ToChar(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        /// <summary>
        /// Conversione a datetime
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        public DateTime ToDateTime(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        /// <summary>
        /// Conversione a decimal
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        public decimal ToDecimal(IFormatProvider provider)
        {
            return Convert.ToDecimal(m_valueDecimal);
        }

        /// <summary>
        /// Conversione a double
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        public double ToDouble(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        /// <summary>
        /// Conversione a intero
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        public short ToInt16(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        /// <summary>
        /// Conversione a intero
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        public int ToInt32(IFormatProvider provider)
        {
            // Convert.ToInt32 rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4.
            return Convert.ToInt32(m_valueDecimal);
        }

        /// <summary>
        /// Conversione a longint
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        public long ToInt64(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        /// <summary>
        /// Conversione a sbyte
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        public sbyte ToSByte(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        /// <summary>
        /// Conversione a single
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        public float ToSingle(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        /// <summary>
        /// Conversione in stringa
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        public string ToString(IFormatProvider provider)
        {
            // Unlike the parameterless ToString, this overload throws.
            throw new InvalidCastException();
        }

        /// <summary>
        /// Conversione in qualsiasi tipo
        /// </summary>
        /// <param name="conversionType"></param>
        /// <param name="provider"></param>
        /// <returns></returns>
        public object ToType(Type conversionType, IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        /// <summary>
        /// Conversione a unsigned
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        public ushort ToUInt16(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        /// <summary>
        /// Conversione a unsigned
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        public uint ToUInt32(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        /// <summary>
        /// Conversione a unsigned
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        public ulong ToUInt64(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        /// <summary>
        /// Costruisce l'oggetto
        /// </summary>
        /// <param name="value"></param>
        /// <param name="unitBase"></param>
        /// <param name="max"></param>
        /// <param name="min"></param>
        /// <returns></returns>
        public static TimeSecond CreateByMilliseconds<T>(T value, int unitBase, decimal max = 0, decimal min = 0)
        {
            TimeSecond item = new TimeSecond();
            item.UnitBase = unitBase;
            // Multiplier is fixed at 1000, so value * unitBase is in milliseconds and the result
            // is in seconds; e.g. 30 with unitBase 100 gives 3 seconds.
            item.Multiplier = 1000;
            item.ValueBase = value;
            item.m_max = max;
            item.m_min = min;
            item.ValueDecimal = Convert.ToDecimal(value) * unitBase / item.Multiplier;
            return item;
        }

        /// <summary>
        /// Resituisce l'oggetto generico in decimal trasformandolo poi in un oggetto generico di tipo T
        /// </summary>
        /// <param name="value"></param>
        /// <param name="unitBase"></param>
        /// <returns></returns>
        public static T GetMilliseconds<T>(object value, int unitBase)
        {
            decimal result = new decimal(0);
            // The value must be a boxed decimal; any other boxed type throws InvalidCastException.
            result = (decimal) value;

            // Inverse of CreateByMilliseconds: seconds * 1000 / unitBase, so 3 seconds with
            // unitBase 100 gives 30.
            decimal valueConvert = Decimal.Divide(result * 1000, unitBase);

            return (T)ConvertTo<T>(valueConvert);
        }

        /// <summary>
        /// Conversione a un oggetto di un determinato tipo
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <returns></returns>
        private static object ConvertTo<T>(decimal value)
        {
            Type typeT = typeof(T);
            if (typeT == typeof(byte))
            {
                // Convert rounds to the nearest integer and throws OverflowException when the
                // result is outside the target range.
                return Convert.ToByte(value);
            }
            if (typeT == typeof(ushort))
            {
                return Convert.ToUInt16(value);
            }
            if (typeT == typeof(short))
            {
                return Convert.ToInt16(value);
            }
            if (typeT == typeof(int))
            {
                return Convert.ToInt32(value);
            }

            // Any other T gets a default instance; a type without a parameterless constructor,
            // such as string, throws.
            return Activator.CreateInstance<T>(); 
        }

        /// <summary>
        /// Precisione decimale
        /// </summary>
        /// <returns></returns>
        public int GetDecimalPlaces()
        {
            return 3;
        }
        #endregion

        /// <summary>
        /// Override di ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Convert.ToDecimal goes through ToDecimal, so this prints the stored seconds.
            return string.Format("{0} sec", Convert.ToDecimal(this));
        }
    }
}
