/*
 * Driver panel for a switch input. One five-row layout panel edits a flag variable, a timer
 * parameter variable, a time option, an emergency option and a minimum time. The base SetElement
 * fills these controls from the channel's high driver through InitializeControls and DetailUpdate.
 * Each control's change handler writes its value back into that driver and raises ValueChanged.
 */
using System;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using ObvaRo.Data;

namespace EvvaRio.Forms.Development.Panels
{
    public partial class DriverHighInputSwitchCtrl : DriverInputBaseCtrl
    {
        #region Designer

        /// <summary>
        /// Contructor
        /// </summary>
        public DriverHighInputSwitchCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands the single layout panel to the base, so its first column and docking are set
        /// there.
        /// </summary>
        protected override System.Windows.Forms.DBLayoutPanel[] OnGetPanel()
        {
            return new System.Windows.Forms.DBLayoutPanel[] { metroDBLayoutPanel1 };
        }
        #endregion

        #region Inicialization

        /// <summary>
        /// Both combos list variables of the bound module. The first is filtered to flag variables
        /// and the timer combo to parameters.
        /// </summary>
        protected override void InitializeControls()
        {
            cbVariableCode.Module = m_module;
            cbVariableCode.InitializationFilterType(eTypeVar.Flag);
           

            cbVariableCodeTimer.Module = m_module;
            cbVariableCodeTimer.InitializationFilterNature(eNatureVar.Parameter);
        }

        #endregion

        #region Detail

        /// <summary>
        /// The explicit UpDateStatusControls call is needed because ckTime's handler returns early
        /// while m_manual is set, so it would not update the row's visibility during loading.
        /// </summary>
        protected override void DetailUpdate()
        {
            cbVariableCode.SetID(m_driver.VariableCodeID);
            cbVariableCodeTimer.SetID(m_driver.VariableCodeTimerID);
            ckTime.Checked = m_driver.Time;
            ckEmergency.Checked = m_driver.Emergency;
            nbTMin.Value = m_driver.TimeMin;
            UpDateStatusControls();
        }

        /// <summary>
        /// The minimum time row is shown only while the time option is checked.
        /// </summary>
        private void UpDateStatusControls()
        {
            lbTimeMin.Visible = nbTMin.Visible = ckTime.Checked;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read from the channel's high driver on every access. The cast throws if that driver is
        /// not a switch driver.
        /// </summary>
        DriverHigh_Input_Switch m_driver
        {
            get
            {
                return (DriverHigh_Input_Switch)m_physical.DataDriverHigh.Type;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Each handler ignores changes made while loading (m_manual) or before a PhysicalInput is
        /// bound. Otherwise it writes one field and then raises ValueChanged.
        /// </summary>
        private void cbVariableCode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;
            //Control Update
            m_driver.VariableCodeID  = cbVariableCode.GetID();
            OnValueChanged();
        }

        private void cbVariableCodeExtra_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;
            //Control Update
            m_driver.VariableCodeTimerID= cbVariableCodeTimer.GetID();
            OnValueChanged();

        }

        /// <summary>
        /// Besides storing the flag, this refreshes the minimum time row's visibility.
        /// </summary>
        private void ckTime_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;
            //Control Update
            m_driver.Time = ckTime.Checked;
            UpDateStatusControls();
            OnValueChanged();
        }

        private void ckEmergency_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;
            //Control Update
            m_driver.Emergency = ckEmergency.Checked;
            OnValueChanged();
        }
        /// <summary>
        /// Stores the control's ValueByte.
        /// </summary>
        private void nbTMin_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;
            //Control Update
            m_driver.TimeMin = nbTMin.ValueByte;
            OnValueChanged();
        }

        #endregion
    }
}
