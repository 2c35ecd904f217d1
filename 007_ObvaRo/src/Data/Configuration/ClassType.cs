/*
 * Holds a byte code under an ID and saves the code as the XML attribute "code", leaving the
 * description out of XML. Its display text comes from the variable type in the global board
 * settings list that has the same ID.
 */
using ObvaRo.Data.Base_Class;
using System.Xml.Serialization;

namespace ObvaRo.Data.Configuration
{
    [System.Serializable]
    public class ClassType : BaseData
    {
        private byte m_code;

        public ClassType() { }
        public ClassType(System.Guid id, byte code)
        {
            ID = id;
            Code = code;
        }

        [XmlIgnore]
        public override string Desc
        {
            get
            {
                return base.Desc;
            }
            set
            {
                base.Desc = value;
            }
        }


        [XmlAttribute("code")]
        public byte Code
        {
            get { return m_code; }
            set { m_code = value; }
        }

        public VariableType VariableTypeRef
        {
            get
            {
                return Global.Instance.BoardSettings.VariableTypeList.GetElementByID(ID);
            }
        }

        /// <summary>
        /// Returns the text of the variable type with this ID, or the base text when the board
        /// settings list has no such ID.
        /// </summary>
        public override string ToString()
        {
            if (VariableTypeRef != null)
            {
                return VariableTypeRef.ToString();
            }
            return base.ToString();
        }
    }
}
