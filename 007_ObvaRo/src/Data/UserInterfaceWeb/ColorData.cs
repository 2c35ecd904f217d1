/*
 * Stores one background color per image-data type and saves the color to XML as a string attribute
 * through XmlColor. BackgroundRaw and Background are two views of the same field.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using ObvaRo.Tools;
using ObvaRo.Enum;

namespace ObvaRo.Data.UserInterfaceWeb
{
    [Serializable]
    public class ColorData
    {
        private eImageDataType type = eImageDataType.Menu_Item;
        [XmlAttribute("type")]
        public eImageDataType Type
        {
            get { return type; }
            set { type = value; }
        }

        private Color m_background = Color.White;
        [XmlAttribute("background")]
        public string BackgroundRaw
        {
            get { return XmlColor.FromColor(m_background);}
            set {m_background = XmlColor.ToColor(value); }
        }
        /// <summary>
        /// The getter below replaces a null with a one-element array holding Menu_Item, so readers
        /// never see null, even after XML has set the array to null.
        /// </summary>
        private eImageDataType[] m_typeList;
        [XmlArrayItem("Type")]
        public eImageDataType[] TypeList
        {
            get 
            {
                if(m_typeList == null)
                    m_typeList = new eImageDataType[] { eImageDataType.Menu_Item };
                
                return m_typeList;
            }
            set { m_typeList = value; }
        }


        [XmlIgnore]
        public Color Background
        {
            get { return m_background; }
            set { m_background = value; }
        }
        /// <summary>
        /// Returns a new brush on every read. SolidBrush is IDisposable, so the caller owns each
        /// brush and should dispose it.
        /// </summary>
        [XmlIgnore]
        public SolidBrush SolidBrushBackground
        {
            get
            {
                return new SolidBrush(Background);
            }
        }
    }
}
