/*
 * A Windows Forms editor for the Items list of the global user-interface settings, built on the
 * shared list form and editing one Relationship at a time. Picking a grid row stores the element,
 * OnDetailUpdate fills the description, type, image and code controls, and each control handler
 * writes its value back into that element before refreshing the buttons. New, add and delete act
 * directly on m_uiSettings.Items; auto-save and copy/paste are turned off, and undo/redo buttons
 * are hidden.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MetroFramework;


using ObvaRo.Data;

using RendaLia.Enum;

using System.Drawing.Imaging;
using ObvaRo.Enum;
using ObvaRo.Data.UserInterfaceWeb;
using EvdaRo;
using ObvaRo.Data.Base_Class;
using EvvaRio.Controls;
using EvvaRio.FormBase;


namespace EvvaRio.Forms.UserInterfaceWeb
{
    public partial class FormEditManagerItems : FormBaseList
    {
        #region Declare

        /// <summary>
        /// Element currently being edited; null when no row is selected, and every change handler
        /// writes into it.
        /// </summary>
        private Relationship m_element;
        private Relationship m_elementOld;

        // -------------------------------- //
        // UI Settings
        // -------------------------------- //
        private ObvaRo.Data.UserInterfaceSettings m_uiSettings
        {
            get
            {
                return Global.Instance.UserInterfaceSettings;
            }
        }

        #endregion

        #region Constructor
        public FormEditManagerItems()
        {
            InitializeComponent();
            // Auto-save is off, so edits reach the list only through the base form's own button
            // flow.
            m_typeAutoSave = eAutoSaveType.None;
            m_enableCopyPaste = false;
        }
        #endregion

        #region Event

        protected override void OnLoad(System.EventArgs e)
        {
            // Skips loading in the designer, where Global and the type table are not available.
            if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) && DesignMode)
                return;
            
            base.OnLoad(e);

            cbType.DataSource = ObvaRo.Enum.Tables.TypeObjectDefine;
        } // OnLoad

        
        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            // m_manual is true while OnDetailUpdate fills the controls, so programmatic changes
            // are not recorded as history or written back into the element.
            if (m_manual)
                return;
            // Called before the field is changed, so it runs while m_element still holds the
            // previous value.
            OnHistoryDo();
            m_element.Desc = txtDesc.Text.Trim();
            SetButtonsStatus();
        }
        private void cbType_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            // Maps the selected combo item back to its eTypeObject value through the same table
            // OnLoad bound to cbType.
            m_element.Type = (ObvaRo.Enum.eTypeObject)ObvaRo.Enum.Tables.TypeObjectDefine.GetValue(cbType.SelectedItem);
            SetButtonsStatus();
        }
        private void cbImage_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            m_element.IdImage = cbImage.GetID();
            SetButtonsStatus();
        }
        #endregion


        #region Private

        protected override void OnSelectionElement(System.Windows.Forms.DataGridViewRow row)
        {
            if (row == null)
            {
                m_element = null;
                return;
            }
            // The edit target is whatever Copy returns for the row's Tag, not the Tag object
            // itself.
            m_element = Copy<Relationship>(row.Tag);
        } // OnSelectionElement

        protected override void OnDetailUpdate()
		{
			base.OnDetailUpdate();
			
			if(m_element == null)
                return;

            m_manual = true;

            txtDesc.Text = m_element.Desc;
            txtDesc.SelectAll();
            txtDesc.Focus();

            cbType.SelectedItem = ObvaRo.Enum.Tables.TypeObjectDefine.GetItem(m_element.Type);

            cbImage.SetID(m_element.IdImage);
            // Clearing first makes the list box rebind even when Codes is the same list reference
            // as before.
            lbCodes.DataSource = null;
            lbCodes.DataSource = m_element.Codes;

            m_manual = false;
		} // OnDetailUpdate
        
        protected override void OnInitializeButtons()
        {
            base.OnInitializeButtons();
            // Hidden because this form records history but does not expose undo/redo to the user.
            btUndo.Visible = false;
            btRedo.Visible = false;
        } // OnInitializeButtons

        /// <summary>
        /// Left empty, so no columns are added here.
        /// </summary>
        protected override void OnInitializeColumns()
		{
		} // OnInitializeColumns

        protected override BaseDataList Elements
        {
            get 
            {
                return m_uiSettings.Items.GetBaseList();
            }
        } // Elements
        
        /// <summary>
        /// No field is validated; any description, type or image is accepted.
        /// </summary>
        protected override bool CheckDetail()
        {
            return true;
        } // CheckDetail

        protected override void OnBtNew()
        {
            m_element = new Relationship();
            txtDesc.SelectAll();
            txtDesc.Focus();
        }
        protected override void OnAddElement(BaseData element)
        {
            m_uiSettings.Items.AddElement((Relationship)element, false);
        } // OnAddElement
        protected override void OnBtDelete()
        {
            m_uiSettings.Items.DeleteElement(m_element);
            // After deletion the editor holds a fresh empty Relationship instead of the removed
            // one.
            m_element = new Relationship();
        } // OnBtDelete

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
            // The cast throws if the base form passes anything other than a Relationship.
            m_element = (ObvaRo.Data.UserInterfaceWeb.Relationship)value;
        }
        protected override void SetElementOld(BaseData value)
        {
            m_elementOld = (ObvaRo.Data.UserInterfaceWeb.Relationship)value;
        } 

        #endregion
    }
} // namespace
