// A stand-in for the outside MetroFramework library: MetroFormButton, a flat image button (as on a form's header)
// whose Image fills Zoom percent of its smaller side.
using System;
using System.ComponentModel;

namespace MetroFramework.Controls
{
    public class MetroFormButton : MetroButton
    {
        private int m_zoom = 100;

        /// <summary>The image side in percent of the button's smaller side.</summary>
        [DefaultValue(100)]
        public int Zoom { get { return m_zoom; } set { m_zoom = value; Invalidate(); } }

        /// <summary>Shows the button as a menu item: flat, with no border.</summary>
        [DefaultValue(false)] public bool ItemMenu { get; set; }

        /// <summary>Kept for the callers (all of them leave it off).</summary>
        [DefaultValue(false)] public bool MenuStyle { get; set; }

        internal override bool Bordered { get { return !ItemMenu; } }

        internal override int ImageSide { get { return Math.Min(Width, Height) * m_zoom / 100; } }
    }
}
