/*
 * An XmlSerializer-ready object with a Name written as an XML attribute, a Rectangle serialized as
 * an element, and a keyed image dictionary that stays in memory only.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace GooglePolymer.XML
{
    public class Object
    {
        [XmlAttribute]
        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }
        string m_name = string.Empty;
        public Rectangle Rectangle
        {
            get
            {
                return m_rectangle;
            }
            set
            {
                m_rectangle = value;
            }
        }
        Rectangle m_rectangle = new Rectangle();
        /// <summary>
        /// XmlSerializer cannot serialize Dictionary types, so this property is excluded and its
        /// images are not saved or restored.
        /// </summary>
        [XmlIgnore]
        public Dictionary<object, Image> Images
        {
            get
            {
                return m_images;
            }
            set
            {
                m_images = value;
            }
        }
        Dictionary<object, Image> m_images = new Dictionary<object, Image>();
    }
}
