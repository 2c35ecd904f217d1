/*
 * A single-line list item with an icon, a text label, a menu button and an empty area underneath.
 * ContainerBase reaches these child controls through the three overridden properties.
 */
namespace GooglePolymer.Controls {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using GooglePolymer.Base;
    using GooglePolymer.Data;
    using GooglePolymer.Interface;
    using GooglePolymer.Properties;

    public partial class ItemEdit : ContainerBase {
        private Font m_fontBase = null;
        /// <summary>
        /// The base font is cached the first time this is called, and OnLoad replaces the cache
        /// later. Each call returns a new Font, which the caller must dispose.
        /// </summary>
        private Font GetFont(bool bold) {
            if (this.m_fontBase == null) {
                this.m_fontBase = base.Font;
            }

            return new Font(this.m_fontBase, (bold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular));
        }

        public ItemEdit() {
            this.InitializeComponent();
            this.Info = new Info();
            this.Size = Settings.Default.SIZE_ITEM_PANEL;
            // Sets the icon image to 24×24 after the designer code has set its size to zero.
            this.pbIcon.ImageSize = new Size(24, 24);
            this.ThemaLight = false;
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            this.m_fontBase = base.Font;
        }

        protected override IconBase IconControl { get { return this.pbIcon; } }
        protected override TextBox2 LabelControl { get { return this.ctrlLabel; } }
        protected override GooglePolymer.Base.ButtonBase MenuControl { get { return this.btMenu; } }

    }
}
