#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using ObvaRo.Data;
using ObvaRo.Enum;
using RendaLia.Base;
using RendaLia.Enum;
using EvvaRio.FormBase;
using Language.Data;

#endregion

namespace EvvaRio.Forms.Administrator
{
    public partial class FormEditPressureMultiple : FormBaseListModule
    {
        #region PUBLIC DECLARATIONS
        /// <summary>
        /// Driver hight
        /// </summary>
        public ObvaRo.Data.Project.DriverHigh_Input_Button Driver
        {
            get { return m_driver; }
            set { m_driver = value; }
        }

        #endregion

        #region PRIVATE DECLARATIONS
        /// <summary>
        /// Driver
        /// </summary>
        ObvaRo.Data.Project.DriverHigh_Input_Button m_driver = new ObvaRo.Data.Project.DriverHigh_Input_Button();
        ObvaRo.Data.Project.DriverHigh_Input_Button.Block.PressureMultiple m_element, m_elementOld;

        protected override LanguageElement[] OnGetLanguageElements()
        {
            return new[]{
				(LanguageElement)gbInfo
				,(LanguageElement)lbDescription
				,(LanguageElement)lbVariable
				,(LanguageElement)lbNTouch
				,(LanguageElement)lbTOn
                ,(LanguageElement)lbTOff
                ,(LanguageElement)lbDTime
			};
        }
        private ObvaRo.Data.Base_Class.MyBaseDataList<ObvaRo.Data.Project.DriverHigh_Input_Button.Block.PressureMultiple> m_list
        {
            // The list lives on the driver, so replacing Driver switches which list the form
            // edits.
            get { return Driver.BlockStruct.PressureMultipleList; }
        }

        #endregion

        #region CONSTRUCTOR
        public FormEditPressureMultiple()
        {
            InitializeComponent();
            // Changes are saved with the project.
            m_typeAutoSave = eAutoSaveType.Project;
        }
        #endregion

        #region METHODS
        protected override void OnLoad(EventArgs e)
        {
            // The combo box filters must get the module before base.OnLoad, since loading fills
            // the controls from the selected element.
            InitializeComboBoxs();
            base.OnLoad(e);
        }
        /// <summary>
        /// Inizalizza le comboBox
        /// </summary>
        private void InitializeComboBoxs()
        {                       
            cbVariable.Module = Module;
            // Only data variables of type Unsigned_Byte can be chosen.
            cbVariable.InitializationFilterType(eTypeVar.Unsigned_Byte);
            cbVariable.InitializationFilterNature(eNatureVar.Data);
        }
        /// <summary>
        /// Init controls
        /// </summary>
        protected override void OnInitializeControls()
        {
            // The unit text shows the range of the driver's VariableCode, for example "0 - 255"
            // when GetMin returns 0 and GetMax returns 255. It is skipped when no VariableCode is
            // set.
            if (Driver.BlockStruct.VariableCode != null)
                nbValue.Unit = string.Format("{0} - {1}", Driver.BlockStruct.VariableCode.GetMin(), Driver.BlockStruct.VariableCode.GetMax());

            // Delta time is limited to 63 steps of 10 ms, so at most 630 ms.
            nbDTime.Maximum = 63;

            // The touch count goes up to 7 presses.
            nbNTouch.Maximum = 7;
            // Value and Variable are mutually exclusive by driver version: old versions edit a
            // fixed number, new versions select an internal variable.
            lbValue.Visible = nbValue.Visible = !Driver.IsNewVersion();
            lbVariable.Visible = cbVariable.Visible = Driver.IsNewVersion();
        }
        /// <summary>
        /// Cambia il valore del Description
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            // m_manual is raised while OnDetailUpdate fills the controls, so programmatic writes
            // return here instead of recording undo history and writing back into m_element.
            if (m_manual) return;
            OnHistoryDo();
            m_element.Desc = txtDesc.Text.Trim();
            SetButtonsStatus();
        }
        /// <summary>
        /// Cambia value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nbValue_ValueLeave(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();
            m_element.Value = nbValue.ValueInt32;
            SetButtonsStatus();
        }
        /// <summary>
        /// Cambia variable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbVariable_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();
            m_element.VariableCodeID = cbVariable.GetID();
            SetButtonsStatus();
        }
        /// <summary>
        /// Cambia n touch
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nbNTouch_ValueLeave(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();
            m_element.NTouch = nbNTouch.ValueByte;
            SetButtonsStatus();
        }
        /// <summary>
        /// Cambia TOn
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nbTOn_ValueLeave(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();
            m_element.TOn = nbTOn.ValueByte;
            SetButtonsStatus();
        }
        /// <summary>
        /// Cambia TOff
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nbTOff_ValueLeave(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();
            m_element.TOff = nbTOff.ValueByte;
            SetButtonsStatus();
        }
        /// <summary>
        /// Cambia DeltaTime
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nbDTime_ValueLeave(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();
            m_element.DeltaTime = nbDTime.ValueByte;
            SetButtonsStatus();
        }
       
		/// <summary>
		/// Create Columns (string, or other)
		/// </summary>
		protected override void OnInitializeColumns()
		{
            var c1 = CreateColumnText("");//header name or language code LANGUAGE.LIST_ELEMENTS_NAME
            lw_elements.Columns.Add(c1);
		}

		/// <summary>
		/// Set buttons active or inactive in case of special class (inherit), override the function
		/// </summary>
		protected override void SetButtonsStatus()
		{
			base.SetButtonsStatus();
            // New is enabled only while fewer than seven entries exist, which matches the
            // seven-entry limit of the driver block.
            SetEnableNew(m_list.Count < 7);
		}
		/// <summary>
		/// In this module change only detail window
		/// </summary>
		/// <param name="row">
		/// selected row
		/// </param>
        protected override void OnSelectionElement(DataGridViewRow row)
		{
			if (row == null)
			{
				m_element = null;
				return;
			}
            // The selected row's element is copied, so edits go to the copy and reach the list
            // only through the base save path; leaving the row without saving leaves the stored
            // entry unchanged.
            m_element = Copy<ObvaRo.Data.Project.DriverHigh_Input_Button.Block.PressureMultiple>(row.Tag);
		}
		/// <summary>
		/// On update current element (textbox, or other)
		/// </summary>
		protected override void OnDetailUpdate()
		{
            base.OnDetailUpdate();

			// With no selection there is nothing to show, so the controls keep their previous
			// values.
			if (m_element == null) return;
			m_manual = true;
			txtDesc.Text = m_element.Desc;
            nbNTouch.Value = m_element.NTouch;
            nbValue.Value = m_element.Value;
            nbTOn.Value = m_element.TOn;
            nbTOff.Value = m_element.TOff;
            nbDTime.Value = m_element.DeltaTime;
            // The variable is set even on old-version drivers, where the combo box is hidden, so
            // the stored ID is kept across both layouts.
            cbVariable.SetID(m_element.VariableCodeID);
            
			m_manual = false;
		}

		protected override void OnInitializeButtons()
		{						
            base.OnInitializeButtons();
            // The form's own undo and redo buttons are hidden, although each edit still calls
            // OnHistoryDo.
            btUndo.Visible = btRedo.Visible = false; 
		}

		#endregion

		#region FUNCTION FOR BASE
		/// <summary>
		/// List elements
		/// </summary>
		protected override ObvaRo.Data.BaseDataList Elements
		{
            get { return m_list.GetBaseList(); }
		}
		/// <summary>
		/// Check all fields befor save element
		/// </summary>
		protected override bool CheckDetail(){
            // An empty description fails the check. The text handler trims before storing, so a
            // description of only spaces is also rejected.
            if (m_element.Desc == string.Empty)
            { txtDesc.Focus(); return false; }
            // The variable is required only for the new driver version, because only that version
            // shows cbVariable; the old version keeps a fixed Value with no check here.
            if (Driver.IsNewVersion() && m_element.VariableCodeID == Guid.Empty)
            { cbVariable.Focus(); return false; }

            return true;
		}
        /// <summary>
        /// Create new element
        /// </summary>
        protected override void OnBtNew()
        {
            // The default description uses the current count, so with three entries the new one is
            // named "M3". After deletions the name can repeat an existing one; nothing here checks
            // for duplicates.
            m_element = new ObvaRo.Data.Project.DriverHigh_Input_Button.Block.PressureMultiple(string.Format("M{0}", m_list.Count));
            m_element.Parent = Module;
        }
        /// <summary>
        /// Add element in whole list module (@this dictionary) (New element, or on copy)
        /// Must be only one code to add the new element, no other places in code
        /// </summary>
        /// <param name="element">element form creation function</param>
        protected override void OnAddElement(ObvaRo.Data.Base_Class.BaseData element)
        {
            // This is the only place that adds an entry to the list; the save event is raised
            // after sorting so the saved order is already final.
            m_list.AddElement((ObvaRo.Data.Project.DriverHigh_Input_Button.Block.PressureMultiple)element, true);
            // The list is re-sorted after each add, so row order follows DelegateSort and not
            // insertion order.
            m_list.Sort(ObvaRo.Data.Project.DriverHigh_Input_Button.Block.PressureMultiple.DelegateSort);
            RaiseEventSave();           
        }
        /// <summary>
        /// Delete element from dictionary (Only the delete, not able to change anything else in this function)
        /// </summary>
        protected override void OnBtDelete()
        {
            m_list.DeleteElement(m_element);
            // After a delete, m_element is replaced with a fresh entry so the detail panel never
            // points at an element that is no longer in the list.
            OnBtNew();
            RaiseEventSave();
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
            m_element = (ObvaRo.Data.Project.DriverHigh_Input_Button.Block.PressureMultiple)value;
        }

        protected override void SetElementOld(ObvaRo.Data.Base_Class.BaseData value)
        {
            m_elementOld = (ObvaRo.Data.Project.DriverHigh_Input_Button.Block.PressureMultiple)value;
        }
        #endregion

    }
}
