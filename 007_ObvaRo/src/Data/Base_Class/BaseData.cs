/*
 * Defines the common data element: a Guid ID and a text Desc, written to XML as the id and desc
 * attributes, plus UI state flags that serialization skips. CompareTo stores the checkInfo choice
 * in a field and then calls the virtual OnCompareTo, so subclasses can extend the match test.
 * Compare takes a different route and compares the ToByteArray output of the two elements. Two
 * shared sentinel elements, Empty and All, stand for "none" and "every element". CreateID produces
 * IDs whose first character is never a digit.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Data;
using static ObvaRo.Enum.Tables;
using System.Xml.Serialization;
using ObvaRo.Interface;
using ObvaRo.Enum;
using ObvaRo.Tools;

namespace ObvaRo.Data.Base_Class
{
    [Serializable]
    public class BaseData : DataProperty, IBaseData, IComparable, IDataList, ObvaRo.Base.IComparableEx
    {
        /// <summary>
        /// Ritorna l'ID dell'elemento con il primo carattere sostituito da 'f' se è una cifra
        /// </summary>
        public Guid GetID()
        {
            // A Guid's string form starts with a hex digit, and only a leading 0-9 is swapped. For
            // example "3a1b..." becomes "fa1b...", while "ab12..." is returned unchanged. The
            // result still parses as a Guid because 'f' is a hex digit.
            string text = ID.ToString();
            if (!char.IsDigit(text[0])) { return ID; }
            text = text.Remove(0, 1);
            text = "f" + text;
            return new Guid(text);
        }

        public BaseData Clone()
        {
            return SharedMethods.CloneObject<BaseData>(this);
        }
        /// <summary>
        /// Left out of binary serialization. It is a one-shot switch: GetArray reads it and then
        /// clears it.
        /// </summary>
        [NonSerialized]
        private bool m_useToString = false;
        [XmlIgnore]
        public bool UseToString 
        {
            get { return m_useToString; }
            set { m_useToString = value; }
        }

        /// <summary>
        /// Ritorna il null element
        /// </summary>
        private static BaseData m_empty = null;
        /// <summary>
        /// Builds one shared instance on first use, with ID Guid.Empty, and returns that same
        /// object on every call. Desc is rewritten from the label table on each access, in the form
        /// "-label-". A caller's change to Desc therefore lasts only until the next read of Empty.
        /// </summary>
        public static BaseData Empty
        {
            get
            {
                if (m_empty == null)
                {
                    m_empty = new BaseData();
                    m_empty.ID = Guid.Empty;
                }
                m_empty.Desc = String.Format("-{0}-", DefineLabels.GetValue(ID_Label.Empty));
                return m_empty;
            }
        }

        /// <summary>
        /// Ritorna l'elemento che rappresenta tutti gli elementi
        /// </summary>
        private static BaseData m_all = null;
        /// <summary>
        /// Follows the same shared, lazily built pattern as Empty, but the ID has every hex digit
        /// set to F, so it never equals Guid.Empty. Desc is refreshed from the All label on each
        /// access.
        /// </summary>
        public static BaseData All
        {
            get
            {
                if (m_all == null)
                {
                    m_all = new BaseData();
                    m_all.ID = new Guid("FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF");
                }
                m_all.Desc = String.Format("-{0}-", DefineLabels.GetValue(ID_Label.All));
                return m_all;
            }
        }


        /// <summary>
        /// Parent is skipped by XML serialization. The reflection walks in DataProperty also leave
        /// out any property named Parent.
        /// </summary>
        private Object m_parent = null;
        /// <summary>
        /// Proprietario dell'elemento
        /// </summary>
        [XmlIgnore]
        public virtual Object Parent 
        {
            get { return m_parent; }
            set { m_parent = value; }
        }

        private bool m_checked = false;
        /// <summary>
        /// Indica se l'elemento è checkato
        /// </summary>
        [XmlIgnore]
        public bool Checked
        {
            get { return m_checked; }
            set { m_checked = value; }
        }

        /// <summary>
        /// ID and Desc are the only members of this class written as XML attributes ("id" and
        /// "desc"). The other instance properties carry XmlIgnore.
        /// </summary>
        private Guid id;
        /// <summary>
        /// Identificativo dell'elemento
        /// </summary>
        [XmlAttribute("id")]
        public virtual Guid ID
        {
            get { return id; }
            set { id = value; }
        }


        private String desc = string.Empty;
        /// <summary>
        /// Descrizione dell'elemento
        /// </summary>
        [XmlAttribute("desc")]
        public virtual String Desc
        {
            get { return desc; }
            set { desc = value; }
        }


        private bool m_collapse = false;
        /// <summary>
        /// Stato del collapse in un albero
        /// </summary>
        [XmlIgnore]
        public bool Collapse
        {
            get { return m_collapse; }
            set { m_collapse = value; }
        }


        /// <summary>
        /// CompareTo(obj, checkInfo) sets this just before OnCompareTo runs and leaves it at that
        /// value afterwards. Overrides see it through base.OnCompareTo.
        /// </summary>
        [NonSerialized]
        private bool m_checkInfo = false;

        #region Constructor

        /// <summary>
        /// ID starts as Guid.Empty; call CreateID to give the element its own identifier.
        /// </summary>
        public BaseData()
        {
            ID = Guid.Empty;
            Desc = String.Empty;
        }
        #endregion

        #region Method Interface
        /// <summary>
        /// Returns 0 when the elements match and -1 otherwise, never a positive value, so it tests
        /// for a match rather than an order. Passing checkInfo=false skips the id and desc checks.
        /// </summary>
        public int CompareTo(Object obj, bool checkInfo)
        {
            m_checkInfo = checkInfo;
            return OnCompareTo(obj);
        }
        public int CompareTo(Object obj)
        {
            return CompareTo(obj, true);
        }

        public bool Compare(Object obj)
        {
            return OnCompare(obj);
        }

        protected virtual int OnCompareTo(Object obj)
        {
            // A match needs obj to be a BaseData, the same id and desc when m_checkInfo is set,
            // and the same Checked flag. For example, two elements with equal IDs but Checked true
            // and false give -1.
            BaseData data = obj as BaseData;
            if (data != null)
            {
                if (m_checkInfo)
                {
                    if (id != data.id)
                        return -1;
                    if (desc != data.desc)
                        return -1;
                }
                if (Checked == data.Checked)
                    return 0;
            }
            return -1;
        }
        protected virtual bool OnCompare(Object obj)
        {
            // If obj is not a BaseData, data is null and the call below throws; the catch turns
            // that into false. Any exception from ToByteArray or from the list comparison also
            // yields false.
            BaseData data = obj as BaseData;
            try
            {
                List<byte> byte1 = data.ToByteArray();
                List<byte> byte2 = ToByteArray();
                return SharedMethods.AreListsEquals<byte>(byte1, byte2, true);
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Ritorna la rappresentazione in String dell'elemento
        /// </summary>
        public override String ToString()
        {
            return Desc;
        }

        /// <summary>
        /// For example, an element with Desc "Room" gives "BaseData - Room". GetType reports the
        /// runtime subclass name.
        /// </summary>
        public string ToStringType()
        {
            return String.Format("{0} - {1}", GetType().Name, ToString());
        }
        /// <summary>
        /// Ritorna la rappresentazione dell'elemento
        /// </summary>
        public virtual string ToString(out bool notFoundSubElementPresent)
        {
            notFoundSubElementPresent = false;
            return ToString();
        }

        /// <summary>
        /// Assegna un nuovo id all'elemento
        /// </summary>
        public virtual void CreateID()
        {
            // GetID replaces a leading digit with 'f', so every ID created here starts with a
            // letter from a to f.
            ID = Guid.NewGuid();
            ID = GetID();
        }
        public object[] ToArray()
        {
            return GetArray();
        }

        protected virtual object[] GetArray()
        {
            // Reads UseToString and then clears it, so the flag affects only this one call. With
            // the flag off, the raw Desc is used even when a subclass overrides ToString.
            object[] objs = new object[] { UseToString ? ToString() : Desc };
            UseToString = false;
            return objs;
        }
        public virtual List<byte> ToByteArray()
        {
            // The base element contributes no bytes; subclasses override this to supply the data
            // that Compare checks.
            return new List<byte>();
        }
        /// <summary>
        /// Ritorna il delegato per l'ordinamento
        /// </summary>
        public static int DelegateSort(BaseData p1, BaseData p2)
        {
            // Orders by Desc using string.CompareTo, which is culture-sensitive. A null p1 or a
            // null p1.Desc throws.
            return p1.Desc.CompareTo(p2.Desc);
        }
        /// <summary>
        /// true se l'elemento è del tipo specificato
        /// </summary>
        public Boolean IsType<T>() where T : BaseData
        {
            try
            {
                return this is T;
            }
            catch (Exception) { }
            return false;
        }
        /// <summary>
        /// Ritorna true se gli ID dei due elementi sono uguali
        /// </summary>
        public static bool EqualsID(IBaseData data1, IBaseData data2)
        {
            // Gives false if either argument is null, even when both are null.
            if (data1 == null || data2 == null)
                return false;
            return data1.ID == data2.ID;
        }
        #endregion
    }
}
