/*
 * Edits a LedPattern element: the element's fields are shown in the controls, and each user edit
 * is written back into it. OnInitializeElement stores the element in m_element, which every other
 * method reads, so it must run first. OnInitializeControls fills the lists and module references
 * before OnDetailUpdate copies the element's values into the controls and calls
 * UpDateStatusControl. Each event handler returns early while the inherited m_manual flag is set.
 * Otherwise it copies the control's value into m_element and calls OnValueChanged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MetroFramework.Controls;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using EvvaRio.CustomControls;
using ObvaRo.Enum;
using ObvaRo.Data.Project;

namespace EvvaRio.Panels
{
    public partial class PanelPatternLed : PanelBaseData
    {

        public PanelPatternLed()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set with an "as" cast, so it is null if the element passed in is not a LedPattern; every
        /// later method dereferences it without a check.
        /// </summary>
        private LedPattern m_element;

        #region Intialize

        protected override void OnInitializeElement(BaseData element)
        {
            // Appends to the current caption, so "Info" becomes "Info - " plus the description at
            // that moment; later edits in txtDesc do not update it.
            gbInfo.Text += " - " + element.Desc;
            m_element = element as LedPattern;
        }

        /// <summary>
        /// Only one block is visible at a time: pnlBlock0 for Pattern_0, pnlBlock1 for Pattern_1.
        /// cbIndexM stays usable only while M is Continue.
        /// </summary>
        protected override void UpDateStatusControl()
        {
            pnlBlock0.Visible = m_element.Type == eTypeLedPattern.Pattern_0;
            pnlBlock1.Visible = m_element.Type == eTypeLedPattern.Pattern_1;
            cbIndexM.Enabled = m_element.M == ePatternM.Continue;
        }

        protected override Control[] GetControlAdvancedV()
        {
            return new Control[] { cbM, cbIndexM, stepStart, stepStop, stepStep, cbFormulaC, voReferenceValue, cbVariableFB, cbFormulaFB };
        }

        protected override Control[] GetControlAdvancedH()
        {
            return new Control[] { txtDesc, cbType };
        }

        protected override void OnInitializeControls()
        {
            // The lists are bound here so that the GetItem lookups in OnDetailUpdate find matching
            // items.
            cbType.DataSource = Tables.TypeLedPatternDefine;
            cbM.DataSource = Tables.PatternMDefine;
            cbIndexM.Module = Module;

            // Stop, Step and the reference value can't take the Current_Value step type; Start keeps
            // it.
            stepStop.ExcludeTo(eTypeStep.Current_Value);
            stepStep.ExcludeTo(eTypeStep.Current_Value);
            voReferenceValue.ExcludeTo(eTypeStep.Current_Value);

            cbFormulaC.Module = Module;
            cbFormulaFB.Module = Module;
            cbVariableFB.Module = Module;

            // Replaces the Internal list type set in the designer with Internal_External.
            voReferenceValue.TypeVariableList = ComboBoxVariableCode.eTypeVariableList.Internal_External;
        }

        #endregion

        #region Detail Element

        protected override void OnDetailUpdate()
        {
            txtDesc.Text = m_element.Desc;
            // The whole description is selected and focused, so typing replaces it at once.
            txtDesc.SelectAll();
            txtDesc.Focus();

            cbType.SelectedItem = Tables.TypeLedPatternDefine.GetItem(m_element.Type);
            cbM.SelectedItem = Tables.PatternMDefine.GetItem(m_element.M);
            // The pattern's own ID is removed before PopItems fills the list, so a pattern cannot
            // select itself as its Index M; SetID then selects the stored IndexMID.
            cbIndexM.Exclude(m_element.ID);
            cbIndexM.PopItems(null);
            cbIndexM.SetID(m_element.IndexMID);

            nbStepTime.Value = m_element.StepTime;
            // Each step control gets the element's own Start, Stop or Step value together with the
            // module.
            stepStart.SetElement(m_element.Start, Module);
            stepStop.SetElement(m_element.Stop, Module);
            stepStep.SetElement(m_element.Step, Module);

            cbFormulaC.SetID(m_element.FormulaCID);
            voReferenceValue.SetElement(m_element, Module);

            cbVariableFB.SetID(m_element.VariableCodeFBID);
            cbFormulaFB.SetID(m_element.FormulaFBID);

            nbActuationTime.Value = m_element.ActuationTime;
            cbRefDMax.Value = m_element.RefDMax;
            cbRegDMax.Value = m_element.RegDMax;
            // Runs last so that block visibility and the cbIndexM state match the values just
            // loaded.
            UpDateStatusControl();
        }

        #endregion

        #region Event SelectionChanged

        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            // Returns without writing while m_manual is set; the text is trimmed before it is
            // stored.
            if (m_manual) return;
            m_element.Desc = txtDesc.Text.Trim();
            OnValueChanged();
        }

        private void cbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.Type = (eTypeLedPattern)Tables.TypeLedPatternDefine.GetValue(cbType.SelectedItem);
            OnValueChanged();
            // A type change decides which of the two blocks is shown, so the status is refreshed
            // after the value is stored.
            UpDateStatusControl();
        }

        private void cbM_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.M = (ePatternM)Tables.PatternMDefine.GetValue(cbM.SelectedItem);
            OnValueChanged();
            // M decides whether cbIndexM is enabled, so the status is refreshed here too.
            UpDateStatusControl();
        }

        private void cbIndexM_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.IndexMID = cbIndexM.GetID();
            OnValueChanged();
        }

        private void nbStepTime_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            // The value is read as a byte; the control shows it in x100ms units, so 5 means 500
            // ms.
            m_element.StepTime = nbStepTime.ValueByte;
            OnValueChanged();
        }

        private void stepStart_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            // Only signals a change; the step value itself is not copied into m_element here.
            OnValueChanged();
        }

        private void stepStop_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnValueChanged();
        }

        private void stepStep_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnValueChanged();
        }

        private void cbFormulaC_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.FormulaCID = cbFormulaC.GetID();
            OnValueChanged();
        }

        private void voReferenceValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnValueChanged();
        }

        private void cbVariableFB_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.VariableCodeFBID = cbVariableFB.GetID();
            OnValueChanged();
        }

        private void cbFormulaFB_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.FormulaFBID = cbFormulaFB.GetID();
            OnValueChanged();
        }

        private void nbActuationTime_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            // The value is read as UInt16; the control shows it in x10ms units, so 12 means 120
            // ms.
            m_element.ActuationTime = nbActuationTime.ValueUInt16;
            OnValueChanged();
        }

        private void cbRefDMax_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            // RefDMax is read as a byte, while RegDMax below is read as UInt16.
            m_element.RefDMax = cbRefDMax.ValueByte;
            OnValueChanged();
        }

        private void cbRegDMax_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.RegDMax = cbRegDMax.ValueUInt16;
            OnValueChanged();
        }
        #endregion
    }
}
