/*
 * Wraps a translatable object behind one Key/Value pair so LanguageManager can read and write
 * texts the same way for each kind. The object can be a control, grid column, tool strip item,
 * tooltip, ElementVirtual or nested ILanguage. Implicit conversions let ILanguage implementations
 * list their controls directly in LanguageKeys. The key is the object's Name and the value its
 * visible text. Tooltips have no key, so the manager detects them and composites through IsToolTip
 * and IsComposite and handles them separately.
 */
using System;
using System.Windows.Forms;
using Language.Interface;

namespace Language.Data
{
    public class LanguageElement
    {
        private readonly object m_item;
        public object Item { get { return m_item; } }
        /// <summary>
        /// Accepts any object. GetValue falls back to the object's ToString, but GetKey returns
        /// null for any type it does not list.
        /// </summary>
        public LanguageElement(object value)
        {
            m_item = value;
        }

        #region IF
        /// <summary>
        /// A user control that also implements ILanguage converts here and is still recognised by
        /// IsComposite, because that test looks at the wrapped object and not at the conversion
        /// used.
        /// </summary>
        public static implicit operator LanguageElement(Control item)
        {
            return new LanguageElement(item);
        }
        public static implicit operator LanguageElement(DataGridViewColumn item)
        {
            return new LanguageElement(item);
        }
        public static implicit operator LanguageElement(ToolStripItem item)
        {
            return new LanguageElement(item);
        }
        public static implicit operator LanguageElement(ToolTip item)
        {
            return new LanguageElement(item);
        }
        public static implicit operator LanguageElement(ElementVirtual item)
        {
            return new LanguageElement(item);
        }
        #endregion
        #region OP
        public static LanguageElement operator +(LanguageElement first, LanguageElement second)
        {
            return new LanguageElement(first.Item);
        }
        public static LanguageElement operator -(LanguageElement first, LanguageElement second)
        {
            return new LanguageElement(first.Item);
        }
        #endregion
        /// <summary>
        /// Composites show only their key. That key is null for an ILanguage that is not a Control.
        /// </summary>
        public override string ToString()
        {
            if (IsComposite())
            {
                return string.Format("{0}=ILanguage", this.Key);
            }
            else
            {
                return string.Format("{0}={1}", this.Key, this.Value);
            }
        }

        #region Value / Key
        public string Key
        {
            get { return this.GetKey(); }
        }
        public string Value
        {
            get { return this.GetValue(); }
            set { this.SetValue(value); }
        }
        #endregion

        /// <summary>
        /// LanguageManager tests this before IsToolTip, so an item that implements ILanguage is
        /// recursed into rather than read as text.
        /// </summary>
        public bool IsComposite()
        {
            return (this.Item is ILanguage);
        }
        public ILanguage GetComposite()
        {
            return this.Item as ILanguage;
        }

        public bool IsToolTip()
        {
            return (this.Item is ToolTip);
        }
        public ToolTip GetToolTip()
        {
            return this.Item as ToolTip;
        }

        /// <summary>
        /// Returns null for tooltips and any other unlisted type, which is what KeysIsNullOrEmpty
        /// in the manager checks for.
        /// </summary>
        protected virtual string GetKey()
        {
            if (this.Item is Control)
            {
                Control control = this.Item as Control;
                return control.Name;
            }
            if (this.Item is DataGridViewColumn)
            {
                DataGridViewColumn column = this.Item as DataGridViewColumn;
                return column.Name;
            }
            if (this.Item is ToolStripItem)
            {
                ToolStripItem item = this.Item as ToolStripItem;
                return item.Name;
            }
            if (this.Item is ElementVirtual)
            {
                ElementVirtual item = this.Item as ElementVirtual;
                return item.Name;
            }
            return null;
        }
        /// <summary>
        /// A DataGridViewColumn exposes HeaderText rather than Text, so the header is what gets
        /// saved and restored.
        /// </summary>
        protected virtual string GetValue()
        {
            if (this.Item is Control)
            {
                Control control = this.Item as Control;
                return control.Text;
            }
            if (this.Item is DataGridViewColumn)
            {
                DataGridViewColumn column = this.Item as DataGridViewColumn;
                return column.HeaderText;
            }
            if (this.Item is ToolStripItem)
            {
                ToolStripItem item = this.Item as ToolStripItem;
                return item.Text;
            }
            if (this.Item is ElementVirtual)
            {
                ElementVirtual item = this.Item as ElementVirtual;
                return item.Text;
            }
            // Fallback for unlisted types such as ToolTip. A null wrapped item makes this line
            // throw NullReferenceException.
            return this.Item.ToString();
        }
        protected virtual void SetValue(string value)
        {
            // An empty or missing translation keeps the current text, so a partly filled INI file
            // overrides only the keys it contains.
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            if (this.Item is Control)
            {
                Control control = this.Item as Control;
                control.Text = value;
                // Tag is replaced only when it already holds a string. This keeps string tags in
                // step with the text and leaves other Tag payloads alone.
                if (control.Tag is String)
                {
                    control.Tag = value;
                }
            }
            else if (this.Item is DataGridViewColumn)
            {
                DataGridViewColumn column = this.Item as DataGridViewColumn;
                column.HeaderText = value;
                if (column.Tag is String)
                {
                    column.Tag = value;
                }
            }
            else if (this.Item is ToolStripItem)
            {
                ToolStripItem item = this.Item as ToolStripItem;
                item.Text = value;
                // Tool strip items also show the translated text as their tooltip.
                item.ToolTipText = value;
                if (item.Tag is String)
                {
                    item.Tag = value;
                }
            }
            else if (this.Item is ElementVirtual)
            {
                ElementVirtual item = this.Item as ElementVirtual;
                item.Text = value;
            }
        }
    }
}
