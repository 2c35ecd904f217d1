/*
 * A clickable image button: a transparent, double-buffered 50×50 panel with a hand cursor that
 * zooms its background image to fit. Subclasses choose that image from the theme in
 * UpdateStyleManager, and this base version clears it.
 */
namespace GooglePolymer.Base {
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using GooglePolymer.Data;
    using GooglePolymer.Interface;
    using GooglePolymer.Properties;

    public class ButtonBase : Panel {
        private bool m_mouseOver = false;
        public ButtonBase() {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.Margin = new Padding(0);
            this.BackgroundImageLayout = ImageLayout.Zoom;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Size = new Size(50, 50);
        }

        /// <summary>
        /// Hidden from the designer and property grid, so the image is not saved in designer code
        /// and comes only from UpdateStyleManager.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override Image BackgroundImage { get { return base.BackgroundImage; } set { base.BackgroundImage = value; } }

        public virtual void UpdateStyleManager(StyleManager value) {
            this.BackgroundImage = null;
        }
    }
}
