/*
 * Edits the estimation motions of the current module: a description, a variable limited to
 * unsigned-byte data variables, four relay operands, a direct-data flag and open and close time
 * values. Picking a grid row loads m_element from the row's Tag, and OnDetailUpdate pushes it into
 * the controls with m_manual raised, so the change handlers stay quiet. A user edit then records
 * history through OnHistoryDo and refreshes the buttons; the description, direct-data and variable
 * handlers also write into m_element. CheckDetail must pass before the element is stored through
 * OnAddElement, and the list comes from the module's ServiceVariables.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using Language;
using DataSourceChange;
using Language.Data;
using ObvaRo.Data;
using RendaLia;
using ObvaRo.Enum;
using ObvaRo.Data.Base_Class;
using EvvaRio.FormBase;
using ID_Label = RendaLia.ID_Label;

namespace EvvaRio.Forms.Administrator
{
    public partial class FormEditEstimationMotions : FormBaseListModule
    {
        /// <summary>
        /// These labels are the elements handed to the base form's language handling; a new caption
        /// label must be listed here to be included.
        /// </summary>
        protected override LanguageElement[] OnGetLanguageElements()
        {
            return new LanguageElement[] { 
            lbDescription,
            lbVariable,
            lbOpen,
            lbClose,
            lbEndStopUp,
            lbEndStopDown,
            lbDirectData,
            lbTimeOpen,
            lbTimeClose,
            };
        }

        /// <summary>
        /// m_element is the working element bound to the controls; m_elementOld is only stored and
        /// returned through SetElementOld and GetElementOld.
        /// </summary>
        ObvaRo.Data.Project.EstimationMotion m_element;
        ObvaRo.Data.Project.EstimationMotion m_elementOld;

        #region Contruct
        public FormEditEstimationMotions()
        {
            InitializeComponent();
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;
            if (DesignMode)
                return;
        }

        protected override void OnRefreshElementStatus(object sender, DataSourceChange.Data.Context context, object[] arg)
        {
            base.OnRefreshElementStatus(sender, context, arg);
        }

        #endregion

        /// <summary>
        /// With no module, each read returns a new empty list instead of null, so Elements and the
        /// add and delete calls still have a list to work on.
        /// </summary>
        private ObvaRo.Data.Project.EstimationMotions m_List { get { if (Module == null) return new ObvaRo.Data.Project.EstimationMotions(); return Module.ServiceVariables.EstimationMotionList; } }
        #region FormBaseListModule

        #region Form

        /// <summary>
        /// The variable filters are set before base.OnLoad runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            InitializeComboBoxs();
            base.OnLoad(e);
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;
            if (DesignMode)
                return;
        }

        /// <summary>
        /// Only variables of data nature and unsigned byte type are offered, so VariableCodeID can
        /// only point at such a variable.
        /// </summary>
        void InitializeComboBoxs()
        {
            cbVariableCode.InitializationFilterNature(eNatureVar.Data);
            cbVariableCode.InitializationFilterType(eTypeVar.Unsigned_Byte);
        }

        protected override void OnInitializeControls()
        {
            cbVariableCode.Module = Module;
        }

        void UpDateDeltaValueRange()
        {

        }

        /// <summary>
        /// Both time controls follow the element's DirectData flag; m_element must not be null
        /// here.
        /// </summary>
        void UpdateStatusControls()
        {
            ddOpen.DirectData = m_element.DirectData;
            ddClose.DirectData = m_element.DirectData;
        }
        #endregion

        #region Control Events

        /// <summary>
        /// m_manual is true while OnDetailUpdate fills the controls, so its programmatic changes
        /// add no history step and leave m_element alone. The stored text is trimmed, so "  Gate "
        /// becomes "Gate".
        /// </summary>
        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            m_element.Desc = txtDesc.Text.Trim();
            SetButtonsStatus();
        }

        /// <summary>
        /// The time controls switch mode first and are only then bound again to TimeOpen and
        /// TimeClose, the same order OnDetailUpdate uses.
        /// </summary>
        private void ckDirectData_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            m_element.DirectData = ckDirectData.Checked;
            UpdateStatusControls();
            ddOpen.SetElement(m_element.TimeOpen, Module);
            ddClose.SetElement(m_element.TimeClose, Module);
            SetButtonsStatus();
        }

        /// <summary>
        /// Fires only on a user commit, and the ID of the chosen entry becomes the element's
        /// VariableCodeID.
        /// </summary>
        private void cbVariableCode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            m_element.VariableCodeID = cbVariableCode.GetID();
            SetButtonsStatus();
        }

        /// <summary>
        /// This handler and the five below record a history step and refresh the buttons without
        /// writing anything to m_element.
        /// </summary>
        private void opRelOpen_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            SetButtonsStatus();
        }

        private void opRelClose_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            SetButtonsStatus();
        }

        private void opRelFCUp_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            SetButtonsStatus();
        }

        private void opRelFCDown_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            SetButtonsStatus();
        }

        private void ddOpen_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            SetButtonsStatus();
        }

        private void ddClose_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            SetButtonsStatus();
        }
        #endregion

        /// <summary>
        /// A null row leaves m_element null, and OnDetailUpdate then returns without touching the
        /// controls.
        /// </summary>
        protected override void OnSelectionElement(DataGridViewRow row)
        {
            if (row == null)
            {
                m_element = null;
                return;
            }
            m_element = Copy<ObvaRo.Data.Project.EstimationMotion>(row.Tag);
            return;
        }
        /// <summary>
        /// The whole fill runs with m_manual set, and the time controls are bound only after
        /// UpdateStatusControls has set their mode from DirectData.
        /// </summary>
        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();
            if (m_element == null)
                return;
            m_manual = true;
            txtDesc.Text = m_element.Desc;
            txtDesc.SelectAll();
            txtDesc.Focus();
            ckDirectData.Checked = m_element.DirectData;
            cbVariableCode.SetID(m_element.VariableCodeID);
            opRelOpen.SetElement(m_element.RelayOpen, Module);
            opRelClose.SetElement(m_element.RelayClose, Module);
            opRelFCUp.SetElement(m_element.RelayFCUp, Module);
            opRelFCDown.SetElement(m_element.RelayFCDown, Module);
            UpdateStatusControls();
            ddOpen.SetElement(m_element.TimeOpen, Module);
            ddClose.SetElement(m_element.TimeClose, Module);
            m_manual = false;
        }

        /// <summary>
        /// Undo and redo are hidden, although the change handlers still call OnHistoryDo.
        /// </summary>
        protected override void OnInitializeButtons()
        {
            base.OnInitializeButtons();
            btUndo.Visible = false;
            btRedo.Visible = false;
        }
        #region Buttons
        protected override BaseDataList Elements { get { return m_List.GetBaseList(); } }
        /// <summary>
        /// Checks run in a fixed order, and the first failure focuses its control and returns
        /// false: a description still equal to the new-element label, no variable selected, any of
        /// the four relays not compiled, and, only when direct data is checked, either time control
        /// not compiled.
        /// </summary>
        protected override bool CheckDetail()
        {
            if (txtDesc.Text == Global.Instance.DefineLabels.GetValue(ID_Label.NEW_ESTIMATION_MOTION))
            {
                txtDesc.SelectAll();
                txtDesc.Focus();
                return false;
            }
            if (cbVariableCode.SelectedItem == null)
            {
                cbVariableCode.Focus();
                return false;
            }
            if(!opRelOpen.IsCompiled())
            {
                opRelOpen.Focus();
                return false;
            }
            if(!opRelClose.IsCompiled())
            {
                opRelClose.Focus();
                return false;
            }
            if(!opRelFCUp.IsCompiled())
            {
                opRelFCUp.Focus();
                return false;
            }
            if(!opRelFCDown.IsCompiled())
            {
                opRelFCDown.Focus();
                return false;
            }
            if (ckDirectData.Checked)
            {
                if (!ddOpen.IsCompiled())
                {
                    ddOpen.Focus();
                    return false;
                }
                if (!ddClose.IsCompiled())
                {
                    ddClose.Focus();
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// The new element takes the new-element label as its description, which CheckDetail
        /// rejects until the user changes it; Parent ties it to the current module.
        /// </summary>
        protected override void OnBtNew()
        {
            m_element = new ObvaRo.Data.Project.EstimationMotion();
            m_element.Desc = Global.Instance.DefineLabels.GetValue(ID_Label.NEW_ESTIMATION_MOTION);
            m_element.Parent = Module;
            txtDesc.SelectAll();
            txtDesc.Focus();
        }
        /// <summary>
        /// The element is added to the module's list, and then a save is raised.
        /// </summary>
        protected override void OnAddElement(BaseData element)
        {
            m_List.AddElement((ObvaRo.Data.Project.EstimationMotion)element, true);
            RaiseEventSave();
        }
        /// <summary>
        /// After the delete, a blank element is started through OnBtNew before the save is raised.
        /// </summary>
        protected override void OnBtDelete()
        {
            m_List.DeleteElement(m_element);
            OnBtNew();
            RaiseEventSave();
        }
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
            m_element = (ObvaRo.Data.Project.EstimationMotion)value;
        }
        protected override void SetElementOld(BaseData value)
        {
            m_elementOld = (ObvaRo.Data.Project.EstimationMotion)value;
        }
        #endregion
        #endregion
    }
}
