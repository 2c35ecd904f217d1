/*
 * A fixed-size on/off switch control: each left click flips its checked state, it repaints from
 * one of two bitmap resources, and it raises CheckedChanged whenever Checked is assigned.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GooglePolymer.Properties;

namespace GooglePolymer.Controls
{
    [DefaultEvent("CheckedChanged")]
    public class Toogle : UserControl
    {
        public Toogle()
        {
            DoubleBuffered = true;
            // The control's size is pinned to the off image's size, and MinimumSize and
            // MaximumSize both return this value and ignore writes, so layout cannot stretch or
            // shrink it.
            m_desiredSize = Resource.CheckBoxOff.Size;
            Cursor = Cursors.Hand;
        }
        /// <summary>
        /// Writing this field directly skips the repaint and the CheckedChanged event that the
        /// Checked setter performs.
        /// </summary>
        public bool m_Checked = false;
        public event System.EventHandler CheckedChanged;
        private Size m_desiredSize = new Size();

        protected void OnCheckedChanged()
        {
            if (CheckedChanged == null)
                return;
            CheckedChanged(this, System.EventArgs.Empty);
        }

        public override Size MinimumSize
        {
            get
            {
                return m_desiredSize;
            }
            set
            {
            }
        }
        public override Size MaximumSize
        {
            get
            {
                return m_desiredSize;
            }
            set
            {
            }
        }

        [SettingsBindable(true), RefreshProperties(RefreshProperties.All), DefaultValue(false), Bindable(true)]
        public bool Checked
        {
            get
            {
                return m_Checked;
            }
            set
            {
                // Every assignment repaints and raises CheckedChanged, even when the new value
                // equals the old one.
                m_Checked = value;
                RefreshImage();
                OnCheckedChanged();
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left)
            {
                Checked = !Checked;
            }
        }

        private void RefreshImage()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Checked)
                e.Graphics.DrawImageUnscaled(Resource.CheckBoxOn, 0, 0);
            else
                e.Graphics.DrawImageUnscaled(Resource.CheckBoxOff, 0, 0);
        }
    }
}
