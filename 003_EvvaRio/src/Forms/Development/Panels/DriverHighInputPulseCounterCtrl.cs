/*
 * Edits a high-side pulse-counter input driver through a panel of two variable pickers, an
 * emergency check box and four numeric time fields. DetailUpdate copies the driver's fields into
 * the controls. Each control's event handler writes one field back and calls OnValueChanged.
 * Handlers do nothing while m_manual is set or no physical item is attached. The time fields
 * commit on ValueLeave, not on each keystroke.
 */
using System;
using EvvaRio.CustomControls;

using Language.Data;

using ObvaRo.Data.Project;
using ObvaRo.Enum;

using System.Windows.Forms;

using MetroFramework.Controls;

namespace EvvaRio.Forms.Development.Panels
{
    public partial class DriverHighInputPulseCounterCtrl : DriverInputBaseCtrl
    {
        #region Field

        #region private

        /// <summary>
        /// Re-casts the physical item's high driver type on every access, so a driver of another
        /// type throws InvalidCastException here.
        /// </summary>
        private DriverHigh_Input_Pulse_Counter m_driver { get { return (DriverHigh_Input_Pulse_Counter)m_physical.DataDriverHigh.Type; } }

        #endregion

        #endregion

        #region Event

        #region Private
        private void cbVariableCode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;
            // GetID reads the committed selection; this picker is built without an empty item,
            // unlike the timer picker.
            m_driver.VariableCodeID = cbVariableCode.GetID();
            OnValueChanged();
        }
        private void ckEmergency_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;
            m_driver.Emergency = ckEmergency.Checked;

            OnValueChanged();
        }
        private void nbTime_Leave(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;
            // The designer labels Time in x100ms steps, and the value is stored as a byte.
            m_driver.Time = nbTime.ValueByte;
            OnValueChanged();
        }
        private void nbTimeDefault_Leave(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;
            m_driver.TimeDefault = nbTimeDefault.ValueByte;
            OnValueChanged();
        }

        /// <summary>
        /// Handles the timer picker and stores into VariableCodeTimerID, not VariableCodeID.
        /// </summary>
        private void cbVariableCodeExtra_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;
            m_driver.VariableCodeTimerID = cbVariableCodeTimer.GetID();
            OnValueChanged();
        }

        private void nbTOffMin_Leave(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;
            // The designer labels both minimum times in x10ms steps, unlike Time and TimeDefault.
            m_driver.TimeOffMin = nbTOffMin.ValueByte;
            OnValueChanged();
        }

        private void nbTOnMin_Leave(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;
            m_driver.TimeOnMin = nbTOnMin.ValueByte;
            OnValueChanged();
        }

        #endregion

        #endregion

        #region Method

        #region Constructor
        public DriverHighInputPulseCounterCtrl()
        {
            InitializeComponent();
        }

        #endregion

        #region Protected
        protected override LanguageElement[] OnGetLanguageElements()
        {
            // Only the seven labels are listed; the check box and the input controls are left out.
            return new LanguageElement[]{
              lbVariable,
              lbVariableTime,
              lbTime,
              lbEmergency,
              lbTimeDefault,
              lbTOffMin,
              lbTOnMin
            };
        }
        protected override DBLayoutPanel[] OnGetPanel()
        {
            return new DBLayoutPanel[]
            { 
                metroDBLayoutPanel1
            } ;
        }
        protected override void InitializeControls()
        {
            cbVariableCode.Module = m_module;
            cbVariableCodeTimer.Module = m_module;
            // Only the timer picker is limited to Data-nature variables; the main picker keeps the
            // full variable list of m_module.
            cbVariableCodeTimer.InitializationFilterNature(eNatureVar.Data);
        }
        protected override void DetailUpdate()
        {
            // Writes each driver field into its matching control, mirroring the handlers above.
            cbVariableCode.SetID(m_driver.VariableCodeID);
            cbVariableCodeTimer.SetID(m_driver.VariableCodeTimerID);
            ckEmergency.Checked = m_driver.Emergency;
            nbTime.Value = m_driver.Time;
            nbTimeDefault.Value = m_driver.TimeDefault;
            nbTOffMin.Value = m_driver.TimeOffMin;
            nbTOnMin.Value = m_driver.TimeOnMin;
            UpDateStatusControls();
        }

        #endregion

        #region Private

        private void UpDateStatusControls()
        {
           
        }

        #endregion

        #endregion
    }
}
