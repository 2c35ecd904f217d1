/*
 * Edits one analog driver pattern element. OnDetailUpdate copies the element's description,
 * pattern ID, block pattern, delay time and time into the controls. Each control's change handler
 * writes its value back to the element and calls OnValueChanged, unless m_manual is set. The
 * BlockVisible flag shows or hides the block-pattern label and value together.
 */
using System;
using System.Windows.Forms;
using EvvaRio.CustomControls;
using ObvaRo.Data.Project;
using ObvaRo.Data.Base_Class;
using EvdaRo;

namespace EvvaRio.Panels
{
    public partial class PanelDriverPatternAnalog : PanelBaseData
    {
        bool m_blockVisible;
		public PanelDriverPatternAnalog()
		{
			InitializeComponent();
		}

        /// <summary>
        /// The setter reapplies visibility at once, so a caller doesn't need to refresh the panel
        /// afterwards.
        /// </summary>
        public bool BlockVisible
        {
            get { return m_blockVisible; }
            set 
            { 
                m_blockVisible = value;
                UpDateStatusControl();
            }
        }

        DriverHigh_Output_Analog.Pattern m_element;
        protected override void OnInitializeElement(BaseData element)
        {
            gbInfo.Text += " - " + element.Desc;
            // `as` gives null for any other element type, and OnDetailUpdate then leaves the
            // controls untouched.
            m_element = element as DriverHigh_Output_Analog.Pattern;
        }

        protected override void UpDateStatusControl()
        {
            lbBlockP.Visible = BlockVisible;
            nbBlockP.Visible = BlockVisible;
        }

        protected override Control[] GetControlAdvancedH()
        {
            return new Control[] { txtDesc};
        }
        protected override Control[] GetControlAdvancedV()
        {
            return new Control[] { cbPatternLed };
        }

        protected override void OnInitializeControls()
        {
            // Hidden by default, through the setter, so the block row only appears when a caller
            // opts in.
            BlockVisible = false;
            cbPatternLed.Module = Module;
            nbBlockP.Maximum = 3;
        }

        protected override void OnDetailUpdate()
        {
            if (m_element == null) return;

            txtDesc.Text = m_element.Desc;
            // Selecting and focusing the description lets typing replace it straight away.
            txtDesc.SelectAll(); 
            txtDesc.Focus();

            nbBlockP.Value = m_element.BlockPattern;
            cbPatternLed.SetID(m_element.PatternID);
            nbDelayTime.Value = m_element.DelayTime;
            nbTime.Value = m_element.Time;
            // Reapplied after loading so visibility matches BlockVisible for the new element.
            UpDateStatusControl();
        }

        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            // Trimmed only on the element, so typing " A " stores "A" while the box keeps the
            // spaces.
            m_element.Desc = txtDesc.Text.Trim();
            OnValueChanged();
        }

        private void cbPatternLed_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.PatternID = cbPatternLed.GetID();
            OnValueChanged();
        }

        private void nbBlockP_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.BlockPattern = nbBlockP.ValueByte;
            OnValueChanged();
        }

        private void nbTime_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.Time = nbTime.ValueUInt16;
            OnValueChanged();
        }

        private void nbDelayTime_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.DelayTime = nbDelayTime.ValueUInt16;
            OnValueChanged();
        }
    }
}
