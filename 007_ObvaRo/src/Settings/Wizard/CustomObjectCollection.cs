/*
 * Holds per-code object settings that XmlSerializer reads and writes, and finds them by code. Each
 * CustomObject keeps two StringArray lists that the serializer skips; they round-trip through
 * string properties instead, codes as an attribute and actions as an element. The collection scans
 * its entries in list order to resolve a code.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ObvaRo.Tools;
using ObvaRo.Data.Project;

namespace ObvaRo.Settings.Wizard
{
    [System.Serializable()]
    public class CustomObject
    {
        private StringArray m_codes = new StringArray();
        private StringArray m_ActionsId = new StringArray();
        private bool m_connection;
        private bool m_template;
        private ObjectVirtual.eType m_type;

        [XmlAttribute("connection")]
        public bool Connection
        {
            get { return m_connection; }
            set { m_connection = value; }
        }
        [XmlAttribute("template")]
        public bool Template
        {
            get { return m_template; }
            set { m_template = value; }
        }
        [XmlAttribute("type")]
        public ObjectVirtual.eType Type
        {
            get { return m_type; }
            set { m_type = value; }
        }
        [XmlIgnore()]
        public StringArray Codes
        {
            get { return m_codes; }
            set { m_codes = value; }
        }
        [XmlAttribute("codes")]
        public string CodesXml
        {
            get { return Codes.ToString(false); }
            // Setting this replaces the whole Codes list, so deserializing drops any codes set
            // earlier.
            set { Codes = new StringArray(value); }
        }
        [XmlIgnore()]
        public StringArray ActionsId
        {
            get { return m_ActionsId; }
            set { m_ActionsId = value; }
        }
        /// <summary>
        /// With no XmlAttribute, XmlSerializer writes this as a child element rather than an
        /// attribute.
        /// </summary>
        public string ActionsXml
        {
            get { return ActionsId.ToString(true); }
            set { ActionsId = new StringArray(value); }
        }
        public override string ToString()
        {
            return string.Format("{0} - {1}", Type, CodesXml);
        }
    }
    [System.Serializable()]
    public class CustomObjectCollection : List<CustomObject>
    {
        /// <summary>
        /// An unknown code gives eType.None rather than null, so callers need no null check.
        /// </summary>
        public ObjectVirtual.eType GetType(string code)
        {
            CustomObject sc = GetItem(code);
            if (sc == null)
                return ObjectVirtual.eType.None;
            return sc.Type;
        }
        public CustomObject GetItem(string code)
        {
            // The first match in list order wins: a code listed under two entries resolves to the
            // earlier one, and no match returns null.
            foreach (CustomObject sc in this)
            {
                if (sc.Codes.Contains(code))
                    return sc;
            }
            return null;
        }
    }
}
