/*
 * Edits an RGB light's on/off status and color using a toggle, a color circle, a tint strip and a
 * palette, and keeps them in step with m_virtualElement. OnDetailUpdate loads the stored values
 * into the controls while m_manual is set. User changes go through the event handlers, which write
 * the values back and call RaiseEventSave. Black stands for off: switching the toggle off stores
 * black, switching it on stores white, and a loaded black color shows the toggle as off.
 */
using EvvaRio.CustomControls.UserInterfaceWeb;
using ObvaRo;
using ObvaRo.Enum;
using System;
using System.Drawing;
using System.Windows.Forms;
using EvvaRio.CustomControls.Panel;


namespace EvvaRio.CustomControls.Panel
{
    public partial class SubItemLightRGB : SubItem
    {
        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            return new Language.Data.LanguageElement[] { lbStatus, lbTint, lbColorPalette };
        }

        public SubItemLightRGB()
        {
            InitializeComponent();
            colorPalette.Palette = Global.Instance.UserInterfaceSettings.ColorPalette.Items;
        }

        private void UpdateSize()
        {
            this.SuspendLayout();

            // The color controls show only while the toggle is on, so the auto-sized panel shrinks
            // to the status row when the light is off.
            colorCicle.Visible = ctrlStatus.Checked;
            lbTint.Visible = ctrlStatus.Checked;
            colorTint.Visible = ctrlStatus.Checked;
            lbColorPalette.Visible = ctrlStatus.Checked;
            colorPalette.Visible = ctrlStatus.Checked;
            this.ResumeLayout();
        }

        protected override void OnDetailUpdate()
        {
            ctrlStatus.Checked = (bool)m_virtualElement.GetValue(eValue.status, false);
            m_manual = true;

            colorCicle.ForeColor = (Color)m_virtualElement.GetValue(eValue.rgb, Color.White);
            // The stored color overrides the stored status. For example, status true with rgb
            // Black leaves the toggle off.
            if (colorCicle.ForeColor == Color.Black)
                ctrlStatus.Checked = false;
            else
                ctrlStatus.Checked = true;
            UpdateSize();
            m_manual = false;
        }

        private void ctrlValue_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual == true)
                return;
            if (m_virtualElement == null)
                return;

            m_virtualElement.SetValue(eValue.status, ctrlStatus.Checked);
            m_virtualElement.SetValue(eValue.rgb, ctrlStatus.Checked ? Color.White : Color.Black);
            UpdateSize();
            RaiseEventSave();

            // The guard stops colorCicle_ForeColorChanged from writing rgb and saving a second
            // time.
            m_manual = true;
            colorCicle.ForeColor = ctrlStatus.Checked ? Color.White : Color.Black;
            m_manual = false;
        }

        private void colorCicle_ForeColorChanged(object sender, EventArgs e)
        {
            if (m_manual == true)
                return;
            if (m_virtualElement == null)
                return;

            m_virtualElement.SetValue(eValue.rgb, colorCicle.ForeColor);
            RaiseEventSave();
        }

        private void colorCicle_Click(object sender, EventArgs e)
        {
            using (ColorDialog form = new ColorDialog())
            {
                form.Color = colorCicle.ForeColor;
                if (form.ShowDialog() == DialogResult.OK)
                    colorCicle.ForeColor = form.Color;
            }
        }

        private void color_ColorSelected(object sender, Color color)
        {
            // Palette and tint share this handler. The ForeColor change reaches
            // colorCicle_ForeColorChanged, which stores and saves it.
            colorCicle.ForeColor = color;
        }
    }
}
