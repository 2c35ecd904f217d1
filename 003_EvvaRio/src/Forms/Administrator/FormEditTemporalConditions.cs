/*
 * Edits one temporal condition of the current module. Each control handler, unless m_manual is
 * set, calls OnHistoryDo, writes the new value into m_element and calls SetButtonsStatus. Choosing
 * a grid row loads the result of Copy on that row's Tag into m_element. OnDetailUpdate then pushes
 * that element's fields into the controls with m_manual raised, so the writes do not echo back.
 * New, add and delete work through the list from m_List, and add and delete both raise a save
 * event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DataSourceChange.Data;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using RendaLia;
using Control = System.Windows.Forms.Control;
using ID_Label = RendaLia.ID_Label;
using Tables = ObvaRo.Enum.Tables;

namespace EvvaRio.Forms.Administrator
{
    public partial class FormEditTemporalConditions : FormBase.FormBaseListModule
    {
        /// <summary>
        /// Without a module, a new TemporalConditions is built on every read, so anything added to
        /// or deleted from it is not kept between calls.
        /// </summary>
        private ObvaRo.Data.Project.TemporalConditions m_List
        {
            get
            {
                if (base.Module == null)
                {
                    return new ObvaRo.Data.Project.TemporalConditions();
                }
                return base.Module.ServiceVariables.TemporalConditionList;
            }
        }

        public FormEditTemporalConditions()
        {
            InitializeComponent();
        }

        protected override void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {
            base.OnRefreshElementStatus(sender, context, arg);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The combo boxes get their module, filters and data source before base.OnLoad runs.
            InitializeComboBoxs();
            base.OnLoad(e);
        }

        private void InitializeComboBoxs()
        {
            // The variable list is narrowed to data-nature, flag-type variables.
            cbVariableCode.Module = base.Module;
            ((EvvaRio.CustomControls.ComboBoxVariableCode)cbVariableCode).InitializationFilterNature(eNatureVar.Data);
            ((EvvaRio.CustomControls.ComboBoxVariableCode)cbVariableCode).InitializationFilterType(eTypeVar.Flag);
            cbCondition.Module = base.Module;
            ((EvvaRio.CustomControls.ComboBoxCondition)cbCondition).TypeConditon = eTypeOperandoExp.Both;
            // Items of cbTScale come from Tables.TScaleDefine. cbTScale_SelectionChangeCommitted
            // turns an item into an eTScale with GetValue, and OnDetailUpdate goes back with
            // GetItem, so both directions use the same table.
            cbTScale.DataSource = Tables.TScaleDefine;
        }

        protected override void OnInitializeControls()
        {
            cbVariableCode.Module = base.Module;
            cbCondition.Module = base.Module;
        }

        private void UpDateDeltaValueRange()
        {
        }

        private void UpdateStatusControls()
        {
        }

        /// <summary>
        /// Every handler below follows the same order: skip while m_manual is set, call OnHistoryDo
        /// before the field changes, then refresh the buttons.
        /// </summary>
        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            if (!m_manual)
            {
                // The description is stored trimmed, so "  Pump  " is saved as "Pump". CheckDetail
                // compares the untrimmed box text.
                OnHistoryDo();
                ((BaseData)m_element).Desc = ((Control)(object)txtDesc).Text.Trim();
                SetButtonsStatus();
            }
        }

        private void ckNegate_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_manual)
            {
                OnHistoryDo();
                // A checked box maps to XOR_1 and an unchecked one to XOR_0. The reverse mapping in
                // OnDetailUpdate must stay the same.
                m_element.LogicStatus = (ckNegate.Checked ? eLogicStatus.XOR_1 : eLogicStatus.XOR_0);
                SetButtonsStatus();
            }
        }

        private void cbCondition_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!m_manual)
            {
                OnHistoryDo();
                m_element.ConditionID = cbCondition.GetID();
                SetButtonsStatus();
            }
        }

        private void cbVariableCode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!m_manual)
            {
                OnHistoryDo();
                m_element.VariableCodeID = ((EvvaRio.CustomControls.ComboBoxVariableCode)cbVariableCode).GetID();
                UpDateDeltaValueRange();
                SetButtonsStatus();
            }
        }

        private void ckDefaultValue_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_manual)
            {
                OnHistoryDo();
                m_element.DefaultValue = ckDefaultValue.Checked;
                SetButtonsStatus();
            }
        }

        private void cbTScale_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!m_manual)
            {
                OnHistoryDo();
                // The selected item is mapped back to its eTScale value through the same table the
                // combo box is bound to.
                m_element.TScale = (eTScale)Tables.TScaleDefine.GetValue(((ComboBox)cbTScale).SelectedItem);
                SetButtonsStatus();
            }
        }

        private void nbTime_ValueChanged(object sender, EventArgs e)
        {
            if (!m_manual)
            {
                OnHistoryDo();
                // Time takes the byte form of the control's value.
                m_element.Time = nbTime.ValueByte;
                SetButtonsStatus();
            }
        }

        protected override void OnSelectionElement(DataGridViewRow row)
        {
            // With no row, m_element becomes null, and OnDetailUpdate then returns early and
            // leaves the controls as they were.
            if (row == null)
            {
                m_element = null;
                return;
            }
            // Edits go to the object that Copy returns for the row's Tag.
            m_element = Copy<ObvaRo.Data.Project.TemporalCondition>(row.Tag);
        }

        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();
            if (m_element == null)
            {
                return;
            }
            // While m_manual is true, the programmatic control writes below are ignored by every
            // change handler. It is cleared again once all fields are shown.
            m_manual = true;
            ((Control)(object)txtDesc).Text = ((BaseData)m_element).Desc;
            txtDesc.SelectAll();
            ((Control)(object)txtDesc).Focus();
            // Only XOR_1 checks the box; any other status leaves it unchecked.
            ckNegate.Checked = ((m_element.LogicStatus == eLogicStatus.XOR_1) ? true : false);
            cbCondition.SetID(m_element.ConditionID);
            ((EvvaRio.CustomControls.ComboBoxVariableCode)cbVariableCode).SetID(m_element.VariableCodeID);
            ckDefaultValue.Checked = m_element.DefaultValue;
            ((ComboBox)cbTScale).SelectedItem = Tables.TScaleDefine.GetItem(m_element.TScale);
            nbTime.Value = m_element.Time;
            m_manual = false;
            UpdateStatusControls();
        }

        /// <summary>
        /// Undo and redo are hidden, though every handler still calls OnHistoryDo.
        /// </summary>
        protected override void OnInitializeButtons()
        {
            base.OnInitializeButtons();
            ((Control)(object)btUndo).Visible = false;
            ((Control)(object)btRedo).Visible = false;
        }

        protected override BaseDataList Elements => ((MyBaseDataList<ObvaRo.Data.Project.TemporalCondition>)(object)m_List).GetBaseList();

        /// <summary>
        /// A new element keeps the NEW_TEMPORAL_CONDITION label as its description, so the check
        /// fails until that text is changed. After that, a variable and then a condition must be
        /// selected. Focus moves to the first control that fails.
        /// </summary>
        protected override bool CheckDetail()
        {
            if (((Control)(object)txtDesc).Text == Global.Instance.DefineLabels.GetValue(ID_Label.NEW_TEMPORAL_CONDITION))
            {
                txtDesc.SelectAll();
                ((Control)(object)txtDesc).Focus();
                return false;
            }
            if (((EvvaRio.CustomControls.ComboBoxVariableCode)cbVariableCode).SelectedItem == null)
            {
                ((Control)(object)cbVariableCode).Focus();
                return false;
            }
            if (((EvvaRio.CustomControls.ComboBoxCondition)cbCondition).SelectedItem == null)
            {
                ((Control)(object)cbCondition).Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The new element gets the placeholder description and the module as parent. It is not
        /// added to the list here; OnAddElement does that.
        /// </summary>
        protected override void OnBtNew()
        {
            m_element = new ObvaRo.Data.Project.TemporalCondition();
            ((BaseData)m_element).Desc = Global.Instance.DefineLabels.GetValue(ID_Label.NEW_TEMPORAL_CONDITION);
            ((BaseData)m_element).Parent = base.Module;
            txtDesc.SelectAll();
            ((Control)(object)txtDesc).Focus();
        }

        protected override void OnAddElement(BaseData element)
        {
            ((MyBaseDataList<ObvaRo.Data.Project.TemporalCondition>)(object)m_List).AddElement((ObvaRo.Data.Project.TemporalCondition)(object)element, true);
            RaiseEventSave();
        }

        /// <summary>
        /// After deleting, the form moves to a fresh element through OnBtNew before the save event
        /// is raised.
        /// </summary>
        protected override void OnBtDelete()
        {
            ((MyBaseDataList<ObvaRo.Data.Project.TemporalCondition>)(object)m_List).DeleteElement(m_element);
            OnBtNew();
            RaiseEventSave();
        }

        /// <summary>
        /// The base class reads and replaces the current and previous elements only through these
        /// four accessors. m_elementOld is set only through SetElementOld.
        /// </summary>
        protected override BaseData GetElement()
        {
            return m_element;
        }

        protected override BaseData GetElementOld()
        {
            return m_elementOld;
        }

        protected override void SetElement(BaseData value)
        {
            m_element = (ObvaRo.Data.Project.TemporalCondition)(object)value;
        }

        protected override void SetElementOld(BaseData value)
        {
            m_elementOld = (ObvaRo.Data.Project.TemporalCondition)(object)value;
        }
    }
}
