// A stand-in for the outside MetroFramework library: MetroComboBox, a drop-down list in the Metro fonts and colours that shows PromptText while nothing is chosen
// and can show an image before each item (ImageItem: the item's own MetroComboBoxItem.Image, else the ImageList image of its index).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Interfaces;

namespace MetroFramework.Controls
{
    public class MetroComboBox : ComboBox, IMetroControl
    {
        private MetroColorStyle m_style = MetroColorStyle.Blue;
        private MetroThemeStyle m_theme = MetroThemeStyle.Light;
        private MetroStyleManager m_styleManager;

        [DefaultValue(MetroColorStyle.Blue)]
        public MetroColorStyle Style { get { return m_style; } set { m_style = value; ApplyLook(); } }

        [DefaultValue(MetroThemeStyle.Light)]
        public MetroThemeStyle Theme { get { return m_theme; } set { m_theme = value; ApplyLook(); } }

        [Browsable(false), DefaultValue(null)]
        public MetroStyleManager StyleManager
        {
            get { return m_styleManager; }
            set { m_styleManager = value; if (value != null) { m_style = value.Style; m_theme = value.Theme; } ApplyLook(); }
        }

        /// <summary>
        /// Only stored here; in MetroFramework it sets whether the control can take focus.
        /// </summary>
        [DefaultValue(false)] public bool UseSelectable { get; set; }

        /// <summary>
        /// Windows Forms still draws the box's frame and arrow here, with only the items
        /// owner-drawn, whereas MetroFramework's MetroComboBox paints the whole box itself.
        /// </summary>
        public MetroComboBox() { DropDownStyle = ComboBoxStyle.DropDownList; DrawMode = DrawMode.OwnerDrawFixed; UpdateFont(); }

        private MetroComboBoxSize m_fontSize = MetroComboBoxSize.Medium;

        [DefaultValue(MetroComboBoxSize.Medium)]
        public MetroComboBoxSize FontSize { get { return m_fontSize; } set { m_fontSize = value; UpdateFont(); } }

        private void UpdateFont() { Font = MetroFonts.ComboBox(m_fontSize); }

        private bool m_imageItem;

        /// <summary>Draws each item with an image before its text.</summary>
        [DefaultValue(false)]
        public bool ImageItem { get { return m_imageItem; } set { m_imageItem = value; Invalidate(); } }

        /// <summary>The grey text shown while no item is chosen.</summary>
        [DefaultValue("")] public string PromptText { get; set; } = "";

        [DefaultValue(null)] public ImageList ImageList { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                TextRenderer.DrawText(e.Graphics, PromptText, e.Font, e.Bounds, Drawing.MetroPaint.ForeColor.Label.Disabled(m_theme), TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                return;
            }
            object item = Items[e.Index];
            Image image = null;
            if (m_imageItem) image = (item as MetroComboBoxItem)?.Image;
            if (m_imageItem && image == null && ImageList != null && e.Index < ImageList.Images.Count) image = ImageList.Images[e.Index];
            Rectangle text = e.Bounds;
            if (image != null)
            {
                int side = e.Bounds.Height - 2;
                e.Graphics.DrawImage(image, e.Bounds.Left + 1, e.Bounds.Top + 1, side, side);
                text = new Rectangle(e.Bounds.Left + side + 4, e.Bounds.Top, Math.Max(0, e.Bounds.Width - side - 4), e.Bounds.Height);
            }
            TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font, text, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            base.OnDrawItem(e);
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ApplyLook(); }

        private void ApplyLook()
        {
            MetroLook.Apply(this, LookKind.Grid, m_theme, m_style);
        }
    }
}
