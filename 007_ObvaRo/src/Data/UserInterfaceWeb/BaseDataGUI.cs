/*
 * Extends the base data element with what a web user-interface card needs. That covers an image
 * looked up by IDImage, enable and visibility flags, extra description text, an owner, and routing
 * or styling values exposed through lower-case properties. Most of these properties carry
 * XmlIgnore; IDImage does not, so it is written along with the base id and desc. Comparison adds
 * DescExtra, IDImage and Enable to the base match test. HasRequest lets subclasses refuse specific
 * request kinds through OnHasRequest.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;
using ObvaRo.Data.UserInterfaceWeb;

namespace ObvaRo.Data.UserInterfaceWeb
{
    [Serializable]
    public class BaseDataGUI : ObvaRo.Data.Base_Class.BaseData, ICard
    {
        private Guid m_idImage;
        /// <summary>
        /// Ritorna l'ID dell'immagine associata
        /// </summary>
        public virtual Guid IDImage
        {
            get { return m_idImage; }
            set { m_idImage = value; }
        }

        /// <summary>
        /// A public field left out of binary serialization. When set, it takes precedence over the
        /// image list lookup.
        /// </summary>
        [NonSerialized]
        public Image m_Image = null;
        /// <summary>
        /// Ritorna l'immagine associata
        /// </summary>
        [XmlIgnore]
        public Image Image
        {
            get
            {
                // An assigned image wins. Otherwise the image is fetched from the shared
                // ImageDataList by IDImage, and null is returned when that list does not exist.
                if (m_Image != null)
                {
                    return m_Image;
                }
                else
                    if (ImageDataList.Istance != null)
                        return ImageDataList.Istance.GetImage(IDImage);
                return null;
            }
            set { m_Image = value; }
        }
        /// <summary>
        /// Ritorna l'immagine associata
        /// </summary>
        [XmlIgnore]
        public ImageData ImageData
        {
            get
            {
                // Ignores m_Image and always consults the image list, so it can be null even while
                // Image returns a value.
                if (ImageDataList.Istance != null)
                    return ImageDataList.Istance.GetElementByID(IDImage);
                return null;
            }
        }

        public virtual string GetDescription()
        {
            return Desc;
        }

        [XmlIgnore]
        public virtual object name
        {
            get { return Desc; }
        }

        [XmlIgnore]
        public virtual object description
        {
            // Uses the owner's Desc when the owner is a BaseDataGUI and DescExtra otherwise.
            // DescExtra is virtual, so a subclass override also applies here.
            get { if (Owner is BaseDataGUI)
                {
                    return (Owner as BaseDataGUI).Desc;
                }
                return DescExtra;
            }
        }

        /// <summary>
        /// Enable and Visible both start as true, and neither is written to XML.
        /// </summary>
        private bool m_enable = true;
        [NonSerialized]
        private object m_routeTo;
        [XmlIgnore]
        public virtual bool Enable
        {
            get { return m_enable; }
            set { m_enable = value; }
        }

        private bool m_visible = true;
        [XmlIgnore]
        public virtual bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; }
        }
        private string m_descExtra = string.Empty;
        [XmlIgnore]
        public virtual string DescExtra 
        {
            get { return m_descExtra; }
            set { m_descExtra = value; }
        }

        [XmlIgnore]
        public object routeTo
        {
            get { return m_routeTo; }
            set { m_routeTo = value; }
        }

        [XmlIgnore]
        public object icon_name
        {
            // Empty when no image list exists or IDImage is not found.
            get { ImageData data = ImageData; return data != null ? (object)data.Desc : string.Empty; }
        }

        [NonSerialized]
        private object m_button_text;
        [XmlIgnore]
        public virtual object button_text
        {
            get { return m_button_text; }
            set { m_button_text = value; }
        }

        [NonSerialized]
        private object m_className;
        [XmlIgnore]
        public object className
        {
            get { return m_className; }
            set { m_className = value; }
        }

        [XmlIgnore]
        public virtual object id
        {
            // Boxes the Guid ID; read-only and not written to XML.
            get { return (ID); }
        }

        [NonSerialized]
        private object m_summaryID;
        [XmlIgnore]
        public object summaryId
        {
            get { return m_summaryID; }
            set { m_summaryID = value; }
        }
        /// <summary>
        /// Its name keeps Owner out of the GetSubItems property walk. It drives description here
        /// and DescExtra in subclasses.
        /// </summary>
        private object m_owner;
        [XmlIgnore]
        public object Owner 
        {
            get { return m_owner; }
            set { m_owner = value; }
        }

        private bool m_isSubItem;
        [XmlIgnore]
        public bool IsSubItem
        {
            get { return m_isSubItem; }
            set { m_isSubItem = value; }
        }
        #region Other Method

        /// <summary>
        /// Ritorna il null element
        /// </summary>
        public static BaseDataGUI Empty
        {
            get
            {
                // Unlike BaseData.Empty, this builds a new element on every access, so changes
                // made to one are not shared.
                return new BaseDataGUI() { ID = Guid.Empty, Desc = String.Format("-{0}-", ObvaRo.Enum.Tables.DefineLabels.GetValue(ObvaRo.Enum.ID_Label.Empty)) };
            }
        }

        /// <summary>
        /// Assegna un nuovo id all'elemento
        /// </summary>
        public override void CreateID()
        {
            base.CreateID();
            ID = GetID();
        }

        /// <summary>
        /// Ritorna true se è possibile eseguire la richiesta specificata
        /// </summary>
        public bool HasRequest(ObvaRo.Enum.eRequest request)
        {
            // all (no flag) is always allowed and derived types are never asked about it.
            if (request == Enum.eRequest.all) { return true; }
            return OnHasRequest(request);
        }

        protected virtual bool OnHasRequest(Enum.eRequest request)
        {
            // The base class allows every request; subclasses override this to refuse some.
            return true;
        }

        /// <summary>
        /// Notifica che l'elemento è stato modificato
        /// </summary>
        public virtual void RefreshOwner()
        {
        }

        protected override int OnCompareTo(object obj)
        {
            // The base check covers type and Checked, plus id and desc when checkInfo is set.
            // After that, DescExtra, IDImage and Enable must also match. Visible, Owner and the
            // other GUI values are not compared.
            if (base.OnCompareTo(obj) != 0) { return -1; }
            BaseDataGUI gui = obj as BaseDataGUI;
            if (gui.DescExtra != DescExtra) { return -1; }
            else if (gui.IDImage != IDImage) { return -1; }
            else if (gui.Enable != Enable) { return -1; }
            return 0;
        }
        #endregion

        public virtual bool Contains(BaseDataGUI data)
        {
            // Only elements implementing IBaseDataGUIItems can contain others; any other element
            // returns false.
            if (this is IBaseDataGUIItems)
            {
                if ((this as IBaseDataGUIItems).Items.Contains(data))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
