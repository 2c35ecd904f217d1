/*
 * Edits one relay Pattern: its description, the V and Toggle flags, and the delay and time counts.
 * OnInitializeElement stores the element, and OnDetailUpdate copies its fields into the controls.
 * Each control handler copies its value back and calls OnValueChanged, unless m_manual is set.
 */
using System;
using System.Windows.Forms;
using ObvaRo.Data.Project;
using EvvaRio.CustomControls;
using Language.Data;
using ObvaRo.Data;
using Language;
using EvvaRio;
using ObvaRo.Data.Base_Class;
using MetroFramework.Controls;

namespace EvvaRio.Panels
{
    public partial class PanelDriverPatternRelay : PanelBaseData
    {
        DriverHigh_Output_Relay.Pattern m_element;

        public PanelDriverPatternRelay()
        {
            InitializeComponent();
        }

        protected override void OnInitializeElement(BaseData element)
        {
            // Each call appends to the group title, so the designer's "Info" becomes "Info - "
            // followed by the description.
            gbInfo.Text += " - " + element.Desc;

            // The other methods use m_element without a null check, so the element passed in has
            // to be a Pattern.
            m_element = element as DriverHigh_Output_Relay.Pattern;
        }

        protected override Control[] GetControlAdvancedV()
        {
            return new Control[]
            {
                ckV,
                ckToggle 
            };
        }

        protected override Control[] GetControlAdvancedH()
        {
            return new Control[]
            {
                txtDesc
            };
        }

        protected override void OnDetailUpdate()
        {
            txtDesc.Text = m_element.Desc;
            // Selecting and focusing the description lets the first keystroke replace it.
            txtDesc.SelectAll();
            txtDesc.Focus ();

            ckV.Checked = m_element.V;
            ckToggle.Checked = m_element.Toggle;

            nbDelayTime.Value = m_element.DelayTime;
            nbTime.Value = m_element.Time;
        }

        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            // The text is trimmed before storing, so "  Relay 1 " is saved as "Relay 1" while the
            // box keeps its spaces.
            m_element.Desc = txtDesc.Text.Trim();
            OnValueChanged();
        }

        private void ckV_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            m_element.V = ckV.Checked;
            OnValueChanged();
        }

        private void ckToggle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            m_element.Toggle = ckToggle.Checked;
            OnValueChanged();
        }

        private void nbDelayTime_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            // ValueUInt16 is stored unscaled, and x10ms is only the shown unit, so an entry of 5
            // is saved as 5.
            m_element.DelayTime = nbDelayTime.ValueUInt16;
            OnValueChanged();
        }

        private void nbTime_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            m_element.Time = nbTime.ValueUInt16;
            OnValueChanged();
        }
    }
}
