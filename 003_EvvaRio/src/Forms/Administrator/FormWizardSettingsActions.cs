/*
 * Edits the list of actions that belong to one wizard relationship, through the FormBaseList list
 * and detail overrides. The caller must set OwnerElement before the list is built, because
 * Elements, GetDataSet and the add and delete paths all read it. Picking a grid row stores the
 * result of Copy on the row's Tag in m_element. The description box edits that working action, and
 * adds or deletes go to the owner's ActionList, each followed by a wizard-settings autosave event.
 * m_manual silences the change handlers while the form fills the box itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvvaRio.FormBase;

namespace EvvaRio.Forms.Administrator
{
    public partial class FormWizardSettingsActions : FormBaseList
    {
        /// <summary>
        /// Null until OwnerElement is assigned, and dereferenced without a check by Elements,
        /// GetDataSet, OnAddElement and OnBtDelete.
        /// </summary>
        private ObvaRo.Data.Project_Wizard.Relationship m_ownerElement = null;
        /// <summary>
        /// Working action shown in the detail panel; the base class reads and replaces it through
        /// GetElement and SetElement.
        /// </summary>
        private ObvaRo.Data.Project_Wizard.Relationship.Action m_element;
        private ObvaRo.Data.Project_Wizard.Relationship.Action m_elementOld;

        public ObvaRo.Data.Project_Wizard.Relationship OwnerElement
        {
            get { return m_ownerElement; }
            set { m_ownerElement = value; }
        }

        public FormWizardSettingsActions()
        {
            InitializeComponent();
            this.SwapSlitPanel();
            m_enableCopyPaste = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            this.ShowInWindowsManager = false;
            base.OnLoad(e);
        }
        #region Overrides ========================================

        /// <summary>
        /// The functions that occurs when the selection is changed
        /// </summary>
        /// <param name="row"></param>
        protected override void OnSelectionElement(DataGridViewRow row)
        {
            // With no selected row the working action is cleared, so OnDetailUpdate returns before
            // touching the text box.
            if (row == null)
            {
                m_element = null;
                return;
            }
            m_element = Copy<ObvaRo.Data.Project_Wizard.Relationship.Action>(row.Tag);
        }

        protected override ObvaRo.Data.BaseDataList Elements
        {
            get { return m_ownerElement.ActionList.GetBaseList(); }
        }

        protected override bool CheckDetail()
        {
            // Text that is only whitespace counts as empty, so focus moves to the box and the
            // check fails.
            if (string.IsNullOrEmpty(txtDesc.Text.Trim()))
            {
                txtDesc.Focus();
                return false;
            }
            return true;
        }

        protected override List<object> GetDataSet(ObvaRo.Interface.IBaseData item)
        {
            List<object> elements = base.GetDataSet(item);
            // The base row values are discarded; each row shows only the action's description
            // and its owner's code and version, in that order, matching the text columns added in
            // OnInitializeColumns.
            elements.Clear();

            elements.Add(item.Desc);
            elements.Add(m_ownerElement.Code);
            elements.Add(m_ownerElement.Version);
            return elements;
        }

        protected override void OnInitializeColumns()
        {
            DataGridViewColumn column;


            column = CreateColumnText("Code");
            lw_elements.Columns.Add(column);
            column = CreateColumnText("Version");
            lw_elements.Columns.Add(column);
        }

        protected override void OnBtNew()
        {
            // A new action gets a fresh Guid at once, so it has an ID before OnAddElement hands it
            // to the owner's list.
            m_element = new ObvaRo.Data.Project_Wizard.Relationship.Action();
            m_element.ID = Guid.NewGuid();
        }

        protected override void OnAddElement(ObvaRo.Data.Base_Class.BaseData element)
        {
            ObvaRo.Data.Project_Wizard.Relationship.Action rel = element as ObvaRo.Data.Project_Wizard.Relationship.Action;
            m_ownerElement.ActionList.AddElement(rel, true);
            // Each change to the owner's action list is followed by the same autosave event, here
            // and in OnBtDelete.
            RaiseEvent(RendaLia.Data.eContext.Autosave, RendaLia.Enum.eAutoSaveType.WizardSettings);
        }

        protected override void OnBtDelete()
        {
            m_ownerElement.ActionList.DeleteElement(m_element);
            // Replacing the working action with a new blank one keeps the detail from pointing at
            // the deleted element.
            OnBtNew();
            RaiseEvent(RendaLia.Data.eContext.Autosave, RendaLia.Enum.eAutoSaveType.WizardSettings);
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
            m_element = (ObvaRo.Data.Project_Wizard.Relationship.Action)value;
        }

        protected override void SetElementOld(ObvaRo.Data.Base_Class.BaseData value)
        {
            m_elementOld = (ObvaRo.Data.Project_Wizard.Relationship.Action)value;
        }

        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();

            if (m_element == null)
                return;
            // Setting the flag around the assignment makes txtDesc_TextChanged return early, so
            // loading an action neither records history nor rewrites Desc.
            m_manual = true;
            txtDesc.Text = m_element.Desc;
            m_manual = false;
        }

        #endregion
        #region Control events =======================================
        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            if (m_manual) return;

            // History is recorded before Desc changes, and the stored value is trimmed, so typing
            // "  0,1 " saves "0,1" while the box keeps the spaces.
            OnHistoryDo();
            m_element.Desc = txtDesc.Text.Trim();
            SetButtonsStatus();
        }

        private void cbActions_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;

            // A committed combo selection only records history and refreshes the buttons; nothing
            // from cbActions is written to m_element here.
            OnHistoryDo();
            SetButtonsStatus();
        }
        #endregion
    }
}
