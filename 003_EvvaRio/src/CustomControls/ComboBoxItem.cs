/*
 * Supplies a read-only, non-nullable combo box that shows entries from a list passed in through
 * SetItems, and an item type that wraps a data object for display. The base class asks
 * OnGetListItems for the entries, so SetItems must be called before that request for the list to
 * appear.
 */
using System;
using System.Drawing;

using ObvaRo.Enum;
using ObvaRo.Data.Base_Class;
using ObvaRo.Delegate;

namespace EvvaRio.CustomControls
{
    public class ComboBoxBaseList : ComboBoxBaseEdit
    {
        private ObvaRo.Data.BaseDataList m_itemList = new ObvaRo.Data.BaseDataList();

        public ComboBoxBaseList()
        {
            Nullable = false;
            Editable = false;
            NoModule = true;

            cbList.FontSize = MetroFramework.MetroComboBoxSize.Small;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region ComboBoxBaseEdit

        /// <summary>
        /// Keeps the given list reference as it is, replacing the empty default list; the next
        /// base-class fetch returns this list.
        /// </summary>
        public void SetItems(ObvaRo.Data.BaseDataList itemList)
        {
            m_itemList = itemList;
        }

        protected override ObvaRo.Data.BaseDataList OnGetListItems()
        {
            return m_itemList;
        }

        #endregion

    }

    public class ComboBoxItem : BaseData
    {
        private BaseDataStringFormat m_stringFormat = null;
        private BaseData m_tag = null;
        private Image m_image = null;

        /// <summary>
        /// Tag is set before ID is read, so a null value throws a NullReferenceException on
        /// value.ID.
        /// </summary>
        public ComboBoxItem(BaseData value)
        {
            Tag = value;
            this.ID = value.ID;
        }

        public BaseDataStringFormat StringFormat
        {
            get { return m_stringFormat; }
            set { m_stringFormat = value; }
        }

        public BaseData Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }

        public Image Image
        {
            get { return m_image; }
            set { m_image = value; }
        }

        public BaseDataImageFormat ImageFormat { get; set; }

        #region Override Baseclasses

        /// <summary>
        /// With a StringFormat delegate, the text is whatever it returns for Tag; without one,
        /// Tag's own ToString is used.
        /// </summary>
        public override string ToString()
        {
            if (StringFormat != null)
            {
                return StringFormat(Tag);
            }

            return Tag.ToString();
        }

        #endregion

    }
}
