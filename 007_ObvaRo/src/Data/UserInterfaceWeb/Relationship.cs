/*
 * Maps an object type and a category to an image id and a list of codes. Codes is skipped by the
 * serializer and written instead as one comma-joined element through CodesXml, which splits the
 * text back into a list when read.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Enum;
using System.Xml.Serialization;
using ObvaRo.Data.Base_Class;
using ObvaRo.Tools;

namespace ObvaRo.Data.UserInterfaceWeb
{
    [Serializable]
    public class Relationship : BaseData
    {
        private eTypeObject m_type;

        private eCategories m_category;

        private Guid m_idImage;

        private List<string> m_codes = new List<string>();

        [XmlAttribute]
        public eTypeObject Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        [XmlAttribute]
        public eCategories Category
        {
            get { return m_category; }
            set { m_category = value; }
        }

        public Guid IdImage
        {
            get { return m_idImage; }
            set { m_idImage = value; }
        }

        [XmlIgnore]
        public List<string> Codes
        {
            get { return m_codes; }
            set { m_codes = value; }
        }

        [XmlElement("Codes")]
        public string CodesXml
        {
            // For example ["A","B"] is written as "A,B"; reading a null or empty element gives an
            // empty list.
            get { return StringArray.ToString(Codes); }
            set { Codes = StringArray.ToListString(value); }
        }

        /// <summary>
        /// Indica se contiene il codice
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public bool Contains(string code)
        {
            // An exact, case-sensitive match against one of the codes.
            return Codes.Contains(code);
        }

        /// <summary>
        /// Override metodo CompareTo generale 
        /// </summary>
        /// <param name="obj">Eventuale controllo aggiuntivo</param>
        /// <returns></returns>
        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) != 0)
            {
                return -1;
            }

            Relationship category = obj as Relationship;

            // Equality needs the same Type, IdImage and code list after the base check passes;
            // Category takes no part in it.
            if (category.Type == Type && category.IdImage == IdImage && ObvaRo.Tools.SharedMethods.AreListsEquals(category.Codes, Codes, true))
            {
                return 0;
            }

            return -1;
        }
    }
}
