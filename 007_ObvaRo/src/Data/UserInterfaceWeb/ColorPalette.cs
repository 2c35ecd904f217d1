/*
 * Stores a palette as color strings and builds a matching list of Color values the first time
 * Items is read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using ObvaRo.Tools;

namespace ObvaRo.Data.UserInterfaceWeb
{
    [Serializable]
    public class ColorPalette : List<string>
    {
        /// <summary>
        /// Kept out of binary and XML serialization, so it is rebuilt from the strings on first
        /// access. Strings added later show up only after Initialize runs again.
        /// </summary>
        [NonSerialized]
        private List<Color> m_items;
        [XmlIgnore]
        public List<Color> Items
        {
            get 
            {
                if (m_items == null)
                    Initialize();
                
                return m_items; 
            }
        }

        public void Initialize()
        {
            m_items = new List<Color>();

            foreach (string item in this)
            {
                m_items.Add(XmlColor.ToColor(item));
            }
        }
    }
}
