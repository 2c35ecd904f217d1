/*
 * Edits the current module's outgoing variable entries through a detail panel bound to m_element.
 * Selecting a grid row sets m_element from the row's Tag. OnDetailUpdate then pushes it into the
 * controls with m_manual raised, so the change events this fires return early. Each user edit
 * records history, writes one field of m_element and refreshes the buttons. Add and delete go
 * through m_variableList, the module's VariablesOutgoing, and each raises a save and a refresh of
 * the outgoing list. The "With Delta" checkbox is the inverse of BlockN0 and decides which of the
 * cadence row and the delta-value row is shown.
 */
using System;
using Language.Data;
using ObvaRo.Data;
using ObvaRo.Enum;
using DataSourceChange.Data;
using RendaLia.Enum;
using RendaLia.Data;

namespace EvvaRio.Forms.Administrator
{
    public partial class FormEditVariableCodesOutgoing : FormBase.FormBaseListModule
    {
        #region Protected Methods

        protected override LanguageElement[] OnGetLanguageElements()
        {
            return new LanguageElement[]{
                gbInfo,
                lbVariable,
                lbPriority,
                lbPowerOn,
                lbWithDelta,
                lbTimeout,
                lbCadenceRepetition,
                lbDeltaValue
            };
        }

        #endregion

        #region Private Property

        private ProtocolOutgoingVar m_variableList
        {
            get { return Module.VariablesOutgoing; }
        }

        #endregion

        #region Constructors

        public FormEditVariableCodesOutgoing()
        {
            InitializeComponent();
            m_typeAutoSave = eAutoSaveType.Project;
        }

        #endregion

        #region Methods Private

        /// <summary>
        /// Without a resolved variable code this does nothing. Otherwise it types the delta box by
        /// that code, loads the stored delta, and writes the box's ValueInt32 back so the element
        /// holds the value as the box reads it.
        /// </summary>
        private void UpDateDeltaValueRange()
        {
            if (m_element.VariableCode == null) { return; }
            txtO_DValue.DataSourceType = m_element.VariableCode;
            txtO_DValue.Value = m_element.DeltaValue;
            m_element.DeltaValue = txtO_DValue.ValueInt32;
        }

        #endregion

        #region Initialization

        protected override void OnLoad(EventArgs e)
        {
            InitializeComboBoxs();
            base.OnLoad(e);
        }

        private void InitializeComboBoxs()
        {
            cbO_CadenceRepetition.DataSource = Tables.CadenceRepetitionDefine;
        }

        protected override void OnInitializeControls()
        {
            cbVariableCode.Module = Module;
        }

        /// <summary>
        /// BlockN0 true shows the cadence row and hides the delta row; false does the reverse, so
        /// exactly one of the two rows is visible.
        /// </summary>
        private void UpDateStatusControl()
        {
            bool blockN0 = m_element.BlockN0;
            lbCadenceRepetition.Visible = cbO_CadenceRepetition.Visible = blockN0;
            lbDeltaValue.Visible = txtO_DValue.Visible = !blockN0;
        }

        #endregion

        #region Events

        private void cbVariableCode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Every edit handler follows this pattern: it skips programmatic changes made while
            // m_manual is set, and calls OnHistoryDo before writing, so history captures the state
            // prior to the edit.
            if (m_manual) { return; }
            OnHistoryDo();
            m_element.VariableCodeID = cbVariableCode.GetID();
            // A new variable code changes how the delta box reads its value, so the delta is
            // reloaded under the new type.
            UpDateDeltaValueRange();
            SetButtonsStatus();
        }

        private void nbPrio_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) { return; }
            OnHistoryDo();
            m_element.Priority = nbPrio.ValueInt32;
            SetButtonsStatus();
        }

        private void ckO_PowerOn_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual) { return; }
            OnHistoryDo();
            m_element.PowerOn = ckO_PowerOn.Checked;
            SetButtonsStatus();
        }

        private void ckExtra_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual) { return; }
            OnHistoryDo();
            // Ticked means BlockN0 is false. The visibility update runs after the write so the
            // rows follow the new value.
            m_element.BlockN0 = !ckWithDelta.Checked;
            SetButtonsStatus();
            UpDateStatusControl();
        }

        private void ckO_Timeout_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual) { return; }
            OnHistoryDo();
            m_element.TimeLife = ckO_Timeout.Checked;
            SetButtonsStatus();
        }

        private void cbO_CadenceRepetition_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) { return; }
            OnHistoryDo();
            // The selected item is mapped back to the enum through the same table used to bind the
            // combo and to select the item in OnDetailUpdate.
            m_element.CadenceRepetition = (eCadenceRepetition)Tables.CadenceRepetitionDefine.GetValue(cbO_CadenceRepetition.SelectedItem);
            SetButtonsStatus();
        }

        private void txtO_DValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) { return; }
            OnHistoryDo();
            m_element.DeltaValue = txtO_DValue.ValueInt32;
            SetButtonsStatus();
        }

        #endregion

        #region Manage General Data Overrides

        protected override void OnSelectionElement(System.Windows.Forms.DataGridViewRow row)
        {
            // A null row clears m_element, which makes OnDetailUpdate leave the controls
            // untouched.
            if (row == null) { m_element = null; return; }
            m_element = Copy<VariableCodeOutgoing>(row.Tag);
        }

        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();
            if (m_element == null) { return; }
            // Raised so the change events fired by the assignments below do not record history or
            // overwrite m_element.
            m_manual = true;
            cbVariableCode.SetID(m_element.VariableCodeID);
            // The priority maximum is set before the value is assigned, so stored priorities up to
            // 15 are shown.
            nbPrio.Maximum = 15;
            nbPrio.Value = m_element.Priority;

            ckO_PowerOn.Checked = m_element.PowerOn;
            ckO_Timeout.Checked = m_element.TimeLife;
            ckWithDelta.Checked = !m_element.BlockN0;

            cbO_CadenceRepetition.SelectedItem = Tables.CadenceRepetitionDefine.GetItem(m_element.CadenceRepetition);
            UpDateDeltaValueRange();
            m_manual = false;
            // Run after m_manual is cleared; it only toggles visibility and does not touch
            // m_element.
            UpDateStatusControl();
        }

        protected override void OnInitializeButtons()
        {
            base.OnInitializeButtons();
            btUndo.Visible = false;
            btRedo.Visible = false;
        }

        protected override BaseDataList Elements
        {
            get { return m_variableList.GetBaseList(); }
        }

        protected override bool CheckDetail()
        {
            // An entry with no variable code fails the check, and focus moves to the variable
            // combo.
            if (m_element.VariableCodeID == Guid.Empty) { cbVariableCode.Focus(); return false; }
            return true;
        }

        protected override void OnBtNew()
        {
            m_element = new VariableCodeOutgoing();
            m_element.Parent = Module;
        }

        protected override void OnAddElement(ObvaRo.Data.Base_Class.BaseData element)
        {
            m_variableList.AddElement((VariableCodeOutgoing)element, true);
            RaiseEventSave();
            RaiseEvent((Context)eContext.Refresh_VariableCodeOutgoingList);
        }

        protected override void OnBtDelete()
        {
            // After deletion the detail is reset to a fresh, empty element parented to the module.
            m_variableList.DeleteElement(m_element);
            OnBtNew();
            RaiseEventSave();
            RaiseEvent((Context)eContext.Refresh_VariableCodeOutgoingList);
        }

        protected override ObvaRo.Data.Base_Class.BaseData GetElement()
        {
            return m_element;
        }

        protected override ObvaRo.Data.Base_Class.BaseData GetElementOld()
        {
            return m_elementOld;
        }

        protected override void SetElement(ObvaRo.Data.Base_Class.BaseData value)
        {
            m_element = (VariableCodeOutgoing)value;
        }

        protected override void SetElementOld(ObvaRo.Data.Base_Class.BaseData value)
        {
            m_elementOld = (VariableCodeOutgoing)value;
        }

        #endregion

        private VariableCodeOutgoing m_element;
        private VariableCodeOutgoing m_elementOld;
    }
}
