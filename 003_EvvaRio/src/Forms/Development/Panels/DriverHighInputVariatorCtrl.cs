/*
 * Edits the settings of the driver reached through m_physical.DataDriverHigh.Type, read as a
 * DriverHigh_Input_Diverter. InitializeControls sets the combo filters and list sources,
 * DetailUpdate copies the driver's fields into the controls, and the event handlers write user
 * edits back and then call OnValueChanged. Every handler returns at once while m_manual is true or
 * m_physical is null, so values set from code are not written back as edits.
 */
using System;
using System.Windows.Forms;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using Language.Data;

namespace EvvaRio.Forms.Development.Panels
{
    public partial class DriverHighInputVariatorCtrl : DriverInputBaseCtrl
    {
        #region Constructors

        public DriverHighInputVariatorCtrl()
        {
            InitializeComponent();
        }

        #endregion

        #region Protected Methods

        protected override DBLayoutPanel[] OnGetPanel()
        {
            return new[]
                {
                    metroDBLayoutPanel1
                };
        }

        /// <summary>
        /// Only the ten caption labels are listed; the "+" and "-" sign labels and the input
        /// controls are left out.
        /// </summary>
        protected override LanguageElement[] OnGetLanguageElements()
        {
            return new LanguageElement[]
                {
                    lbVariable, lbVariableTime, lbCyclical, lbEmergency, lbTimeMin, lbValue, lbDeltaTime,
                    lbStep, lbMin, lbMax
                };
        }

        #endregion

        #region Init

        /// <summary>
        /// Module is assigned before each filter call. The main combo offers only Flag and
        /// Unsigned_Short variables, and the timer combo offers only variables of Timer nature.
        /// </summary>
        protected override void InitializeControls()
        {
            cbVariableCode.Module = m_module;
            cbVariableCode.InitializationFilterType(eTypeVar.Flag, eTypeVar.Unsigned_Short);

            cbVariableCodeTimer.Module = m_module;
            cbVariableCodeTimer.InitializationFilterNature(eNatureVar.Timer);

            cbCyclical.DataSource = Tables.CyclicalDefine;
        }

        protected override void DetailUpdate()
        {
            cbVariableCode.SetID(m_driver.VariableCodeID);
            cbVariableCodeTimer.SetID(m_driver.VariableCodeTimerID);
            cbCyclical.SelectedItem = Tables.CyclicalDefine.GetItem(m_driver.Cyclical);
            ckEmergency.Checked = m_driver.Emergency;

            // TimeMin uses the "x100ms" unit shown beside the box, so a stored 5 reads as 500 ms.
            nbTMin.Value = m_driver.TimeMin;
            // Loads Min and Max for the current variable code and may rewrite them in the driver.
            UpDateValueRange();
            // Minimum and Maximum are assigned before Value, so each value is set against its
            // final range: delta times 1 to 4095, steps 1 to 65535.
            nbDTimeP.Minimum = 1;
            nbDTimeP.Maximum = 4095;
            nbDTimeP.Value = m_driver.DeltaTimeP;
            nbDTimeS.Minimum = 1;
            nbDTimeS.Maximum = 4095;
            nbDTimeS.Value = m_driver.DeltaTimeS;
            nbStepP.Minimum = 1;
            nbStepP.Maximum = ushort.MaxValue;
            nbStepP.Value = m_driver.StepP;
            nbStepS.Minimum = 1;
            nbStepS.Maximum = ushort.MaxValue;
            nbStepS.Value = m_driver.StepS;

            UpDateStatusControls();
        }

        private void UpDateStatusControls()
        {
        }

        /// <summary>
        /// The min/max row is enabled only when the driver has a variable code. m_manual stays true
        /// throughout, so the two ValueChanged handlers do not narrow each other's bounds while the
        /// data source type changes. Min and Max are then read back from the controls, so the
        /// driver stores whatever the controls hold once they take the new type.
        /// </summary>
        private void UpDateValueRange()
        {
            pnlRangeValueVariable.Enabled = (m_driver.VariableCode != null);

            m_manual = true;

            nbValueMin.DataSourceType = m_driver.VariableCode;
            nbValueMin.Value = m_driver.Min;
            m_driver.Min = nbValueMin.ValueInt32;

            nbValueMax.DataSourceType = m_driver.VariableCode;
            nbValueMax.Value = m_driver.Max;
            m_driver.Max = nbValueMax.ValueInt32;
            m_manual = false;
        }

        /// <summary>
        /// The property is re-read on each access. The explicit cast throws if Type holds any other
        /// driver type.
        /// </summary>
        private DriverHigh_Input_Diverter m_driver
        {
            get { return (DriverHigh_Input_Diverter) m_physical.DataDriverHigh.Type; }
        }

        #endregion

        #region EventHandler

        private void cbVariableCode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
            {
                return;
            }
            m_driver.VariableCodeID = cbVariableCode.GetID();
            // The range is reloaded before notifying, so Min and Max follow the newly chosen
            // variable.
            UpDateValueRange();
            OnValueChanged();
        }

        private void cbVariableCodeExtra_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
            {
                return;
            }
            m_driver.VariableCodeTimerID = cbVariableCodeTimer.GetID();
            OnValueChanged();
        }

        private void cbCyclical_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
            {
                return;
            }
            m_driver.Cyclical = (eCyclical) Tables.CyclicalDefine.GetValue(cbCyclical.SelectedItem);
            OnValueChanged();
        }

        private void ckEmergency_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
            {
                return;
            }
            m_driver.Emergency = ckEmergency.Checked;
            OnValueChanged();
        }

        private void nbTMin_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
            {
                return;
            }
            // TimeMin is read as a byte.
            m_driver.TimeMin = nbTMin.ValueByte;
            OnValueChanged();
        }

        /// <summary>
        /// Only the opposite bound is narrowed here; the driver is written on Leave. For example,
        /// typing 20 as min makes 20 the lowest value max accepts.
        /// </summary>
        private void nbValueMin_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
            {
                return;
            }
            nbValueMax.Minimum = nbValueMin.ValueInt32;
        }

        private void nbValueMin_Leave(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
            {
                return;
            }
            m_driver.Min = nbValueMin.ValueInt32;
            OnValueChanged();
        }

        private void nbValueMax_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
            {
                return;
            }
            // For example, typing 100 as max makes 100 the highest value min accepts.
            nbValueMin.Maximum = nbValueMax.ValueInt32;
        }

        private void nbValueMax_Leave(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
            {
                return;
            }
            // Min's upper bound is set again on leaving, so it still holds if ValueChanged was
            // skipped.
            m_driver.Max = nbValueMax.ValueInt32;
            nbValueMin.Maximum = nbValueMax.ValueInt32;
            OnValueChanged();
        }

        private void nbDTimeP_Leave(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
            {
                return;
            }
            // Delta times are stored as 16-bit unsigned values; the 1 to 4095 range set in
            // DetailUpdate fits within that width.
            m_driver.DeltaTimeP = nbDTimeP.ValueUInt16;
            OnValueChanged();
        }

        private void nbDTimeS_Leave(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
            {
                return;
            }
            m_driver.DeltaTimeS = nbDTimeS.ValueUInt16;
            OnValueChanged();
        }

        private void nbStepP_Leave(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
            {
                return;
            }
            // Steps are stored as Int32, although their controls are limited to 1 through
            // ushort.MaxValue.
            m_driver.StepP = nbStepP.ValueInt32;
            OnValueChanged();
        }

        private void nbStepS_Leave(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
            {
                return;
            }
            m_driver.StepS = nbStepS.ValueInt32;
            OnValueChanged();
        }
        #endregion
    }
}
