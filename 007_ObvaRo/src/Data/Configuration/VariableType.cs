/*
 * Describes one kind of configurable variable, identified by its physical direction, class type,
 * driver low type and code, and lets it be stored as XML. The driver low type is a single stored
 * byte whose meaning depends on Physical: it is read as an eInputDriverType for inputs and as an
 * eOutputDriverType otherwise. The string helpers convert between enum names and that byte in the
 * same way. The image is held as an Image in memory but written to XML through the ImageRaw byte
 * array. Set Physical before calling SetDriverLow or GetDriverLow, because both branch on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;
using static ObvaRo.Enum.Tables;

namespace ObvaRo.Data.Configuration
{
    [Serializable]
    public class VariableType :BaseData
    {
        /// <summary>
        /// Index into the input or output variable type table, depending on Physical; ToString uses
        /// it to look up the display text.
        /// </summary>
        private byte m_code;
        private ePhysical m_physical;
        private eClassType m_classType;
        /// <summary>
        /// Holds the numeric value of either an eInputDriverType or an eOutputDriverType, so the
        /// same byte names a different driver when Physical changes.
        /// </summary>
        private byte m_driverLowType;
        private Image m_image;
        private bool m_used = true;

        /// <summary>
        /// The ID is built from Physical, ClassType, DriverLowType and Code. The property setters
        /// do not call this, so call it again after changing any of those four values.
        /// </summary>
        public override void CreateID()
        {
            ID = Global.CreateGuid(Enum.eGuid.VariableType, (byte)Physical, (byte)ClassType, DriverLowType, Code);
        }

        /// <summary>
        /// Only Desc gets a default here. Code, Physical, ClassType and DriverLowType start at
        /// their zero values, and Used starts true.
        /// </summary>
        public VariableType()
        {
            Desc = "New Variable Type";
        }

        #region Property

        [XmlAttribute("code")]
        public byte Code
        {
            get { return m_code; }
            set { m_code = value; }
        }

        [XmlAttribute("physical")]
        public ePhysical Physical
        {
            get { return m_physical; }
            set { m_physical = value; }
        }

        [XmlAttribute("classType")]
        public eClassType ClassType
        {
            get { return m_classType; }
            set { m_classType = value; }
        }

        [XmlAttribute("driverLowType")]
        public byte DriverLowType
        {
            get { return m_driverLowType; }
            set { m_driverLowType = value; }
        }

        /// <summary>
        /// Inputs and outputs take their text from their own code table. Any other Physical value
        /// falls back to the base text.
        /// </summary>
        public override string ToString()
        {
            switch (Physical)
            {
                case ePhysical.Input:
                    return InputVariableTypeDefine.GetValue(Code);
                case ePhysical.Output:
                    string res = OutputVariableTypeDefine.GetValue(Code);
                    eOutputDriverType type = (eOutputDriverType) DriverLowType;
                    if ((type == eOutputDriverType.IIC) && (Code == 4))
                    {
                        res = String.Format("{0}", res);
                    }
                        else
                        {
                            if ((type == eOutputDriverType.Timer) && (Code == 4))
                            {
                            res = String.Format("{0}", res);
                            }
                        }
                      return res;
                    
                default:
                    return base.ToString();
            }
        }

        [XmlAttribute("used")]
        public bool Used
        {
            get { return m_used; }
            set { m_used = value; }
        }

        /// <summary>
        /// Image is kept out of the XML; ImageRaw carries its bytes instead.
        /// </summary>
        [XmlIgnore]
        public Image Image
        {
            get { return m_image; }
            set { m_image = value; }
        }

        /// <summary>
        /// XmlSerializer writes a byte array as base64, so this property holds the image in the
        /// serialized form.
        /// </summary>
        public byte[] ImageRaw
        {
            get
            {
                if (m_image != null)
                {
                    // The converter for the image's runtime type encodes the bitmap into a byte
                    // array.
                    TypeConverter x = TypeDescriptor.GetConverter(m_image.GetType());
                    return (byte[]) x.ConvertTo(m_image, typeof (byte[]));
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    // The MemoryStream is not disposed because GDI+ needs the source stream for as
                    // long as the Bitmap lives.
                    m_image = new Bitmap(new MemoryStream(value));
                }
                else
                {
                    m_image = null;
                }
            }
        }

        #endregion

        /// <summary>
        /// Builds the row values for display. Any Physical other than Input shows the byte as an
        /// output driver name. If the byte matches no member, for example 9, the enum prints the
        /// number "9".
        /// </summary>
        protected override object[] GetArray()
        {
            return new object[]{
                    Desc,
                    Code,
                    Physical.ToString(),
                    ClassType.ToString(),
                    Physical == ePhysical.Input ? ((eInputDriverType)DriverLowType).ToString() : ((eOutputDriverType)DriverLowType).ToString(),
                    Used                  
                };
        }

        /// <summary>
        /// Tests equality rather than order. It returns 0 only when the base comparison and every
        /// field checked here match, and -1 otherwise, never a positive value. Image uses the
        /// reference operator, so two bitmaps loaded separately with the same pixels count as
        /// different.
        /// </summary>
        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) != 0)
            {
                return -1;
            }
            VariableType vt = obj as VariableType;
            if (vt == null)
            {
                return -1;
            }

            if (Physical != vt.Physical)
            {
                return -1;
            }
            if (ClassType != vt.ClassType)
            {
                return -1;
            }
            if (DriverLowType != vt.DriverLowType)
            {
                return -1;
            }
            if (Used != vt.Used)
            {
                return -1;
            }
            if (Image != vt.Image)
            {
                return -1;
            }
            return 0;
        }

        #region Get string names

        /// <summary>
        /// Both direction-specific class types are removed first, and only the one that matches is
        /// added back, at the end of the list. For Input the result is every name except Modulate,
        /// with EventCounter last; for any other value both names are left out.
        /// </summary>
        public static List<String> GetStringsClassType(ePhysical physical)
        {
            List<string> res = new List<string>(System.Enum.GetNames(typeof(eClassType)));
            res.Remove(eClassType.EventCounter.ToString());
            res.Remove(eClassType.Modulate.ToString());
            
            switch (physical)
            {
                case ePhysical.Input:
                    res.Add(eClassType.EventCounter.ToString());
                    break;
                case ePhysical.Output:
                    res.Add(eClassType.Modulate.ToString());
                    break;
                default:
                    break;
            }
            return res;
        }

        /// <summary>
        /// Returns an empty list when Physical is neither Input nor Output.
        /// </summary>
        public static List<String> GetStringsDriverLowType(ePhysical physical)
        {
            List<string> res = new List<string>();
 
            switch (physical)
            {
                case ePhysical.Input:
                    res = new List<string>(System.Enum.GetNames(typeof(eInputDriverType)));
                    break;
                case ePhysical.Output:
                    res = new List<string>(System.Enum.GetNames(typeof(eOutputDriverType)));
                    break;
                default:
                    break;
            }
            return res;
        }

        /// <summary>
        /// DriverLowType is reset to 0 first, so it stays 0 when Physical is neither Input nor
        /// Output, or when Enum.Parse throws ArgumentException on an unknown or wrongly cased name.
        /// </summary>
        public void SetDriverLow(string driverLow)
        {
            DriverLowType = 0;
            switch (m_physical)
            {
                case ePhysical.Input:
                    DriverLowType = (byte)(eInputDriverType)System.Enum.Parse(typeof(eInputDriverType), driverLow);
                    break;
                case ePhysical.Output:
                    DriverLowType = (byte)(eOutputDriverType)System.Enum.Parse(typeof(eOutputDriverType), driverLow);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The reverse of SetDriverLow. It returns an empty string when Physical is neither Input
        /// nor Output.
        /// </summary>
        public string GetDriverLow()
        {
            string res = string.Empty;
            switch (m_physical)
            {
                case ePhysical.Input:
                    res = ((eInputDriverType)DriverLowType).ToString();
                    break;
                case ePhysical.Output:
                    res = ((eOutputDriverType)DriverLowType).ToString();
                    break;
                default:
                    break;
            }
            return res;
        }
        #endregion

        /// <summary>
        /// These strings must match the property names exactly, since they are returned as names
        /// rather than as values.
        /// </summary>
        public static string[] GetSortProperty()
        {
            return new[]
                   {
                       "Physical",
                       "Code",
                       "ClassType",
                       "DriverLowType"
                   };
        }

    }
}
