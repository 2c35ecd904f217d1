/*
 * Edits basket timing entries. Selecting a grid row stores the Copy result of its Tag in
 * m_element, and OnDetailUpdate loads that element's description and sub-items into the controls.
 * Text edits are then written back into m_element. Picking a sub-item loads its Value and
 * Percentage into nbTime and nbPercentage; changing either one enables btSaveEdit, which writes
 * both numbers back into that sub-item. New, add and delete work through Module.BasketList, and
 * add and delete then raise a save and a basket-list refresh. m_manual is set around every
 * programmatic fill so the change handlers skip history and edits.
 */
using EvvaRio.Controls;
using EvvaRio.FormBase;
using DataSourceChange.Data;
using ObvaRo.Data.Project;
using RendaLia.Data;
using Language.Data;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using RendaLia.Enum;

namespace EvvaRio.Forms.Administrator
{
    public partial class FormEditBasket : FormBaseListModule
    {
        /// <summary>
        /// The element being edited: the Copy result of the selected row, or a new BasketTime after
        /// New or Delete, and null when no row is selected.
        /// </summary>
        private BasketTime m_element;
        private BasketTime m_elementOld;

        protected override Language.Data.LanguageElement[] OnGetLanguageElements()
        {
            return new LanguageElement[]
            {
                gbInfo,
                lbDescription,
                lbElements,
                lbTime,                
                lbPercentage
            };
        }

        private Baskets m_variableList
        {
            get
            {
                return Module.BasketList;
            }
        }
        
        public FormEditBasket()
        {
            //Needed for Designer support
            InitializeComponent();
            //Autosave type
            m_typeAutoSave = eAutoSaveType.Project;
        }
		
        protected override void OnLoad(EventArgs e)
        {
            InitializeComboBoxs();
            base.OnLoad(e);
        }

        private void InitializeComboBoxs()
        {
        }

        protected override void OnInitializeControls()
        {
        }
        
        /// <summary>
        /// With null, both numeric inputs are disabled. With a BasketItemTime whose Percentage is
        /// 100, only the time is editable. Save is always disabled here and is enabled again only
        /// by a change to nbTime or nbPercentage.
        /// </summary>
        private void UpDateStatusControl(object data)
        {
            BasketItemTime item = data as BasketItemTime;
            nbTime.Enabled = item == null ? false : true;            
            nbPercentage.Enabled = item == null ? false : item.Percentage == 100 ? false : true;
            btSaveEdit.Enabled = false;            
        }

        #region Eventos
        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            // m_manual is true while the form fills controls itself, so those fills are neither
            // recorded in history nor written to m_element.
            if (m_manual) return;

            OnHistoryDo();
            m_element.Desc = txtDesc.Text;

            SetButtonsStatus();
        }

        private void subItemControl_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            
            OnHistoryDo();


            // The sender is taken as the selected BasketItemTime; any other sender gives null,
            // which disables the inputs.
            UpDateStatusControl(sender);
            BasketItemTime data = sender as BasketItemTime;
            if (data != null)
            {
                data.Parent = this.Module;
                // The tag carries the chosen sub-item to btSaveEdit_Click, which writes the edited
                // numbers back into it.
                btSaveEdit.Tag = data;

                // Guards the two Value assignments below so their change handlers do not enable
                // the save button.
                m_manual = true;
                                
                // The designer leaves nbTime's Maximum at 0, so it is raised to 4095 before the
                // item's Value is assigned.
                nbTime.Maximum = 4095;
                nbTime.Value = data.Value;                
                nbPercentage.Value = data.Percentage;

                m_manual = false;
                nbTime.Focus();
            }


            SetButtonsStatus();
        }

        private void btSaveEdit_Click(object sender, EventArgs e)
        {
            BasketItemTime it = btSaveEdit.Tag as BasketItemTime;

            // Writes the numbers into the sub-item picked last, as UInt16 and byte, then redraws
            // the list and locks the inputs until another sub-item is picked.
            it.Value = nbTime.ValueUInt16;
            it.Percentage = nbPercentage.ValueByte;

            subItemControl.UpDateElements(true);

            UpDateStatusControl(null);
            SetButtonsStatus();
        }
        #endregion

        private void nbTime_ValueChangedTimer(object sender, EventArgs e)
        {
            if (m_manual) return;

            btSaveEdit.Enabled = true;
        }

        private void nbPercentage_ValueChangedTimer(object sender, EventArgs e)
        {
            if (m_manual) return;
            
            btSaveEdit.Enabled = true;
        }

        protected override void OnSelectionElement(DataGridViewRow row)
        {
            if (row == null)
            {
                m_element = null;
                return;
            }
            // Detail edits act on the object Copy returns for the row's Tag.
            m_element = Copy<BasketTime>(row.Tag);
        }

        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();
            if (m_element == null) return;

            m_manual = true;
            //Atualiza tudo
            txtDesc.Text = m_element.Desc;
            subItemControl.SetElement(m_element);
            m_manual = false;
            // No sub-item is chosen after a refresh, so the numeric inputs start disabled.
            UpDateStatusControl(null);
        }

        protected override void OnInitializeButtons()
        {
            base.OnInitializeButtons();
            btUndo.Visible = false;
            btRedo.Visible = false;
        }

        #region Base_List        

        protected override ObvaRo.Data.BaseDataList Elements
        {
            get
            {
                return m_variableList.GetBaseList();
            }
        }

        #region Funçoes Gerais

        protected override bool CheckDetail()
        {
            //Verifica se alguma coisa esta em falta            
            if (m_element.Desc == String.Empty)
            {
                // An empty description blocks the save and moves focus to the text box.
                txtDesc.Focus();
                return false;
            }

            return true;
        }

        protected override void OnBtNew()
        {
            m_element = new BasketTime();
            m_element.Parent = this.Module;
        }

        protected override void OnAddElement(BaseData element)
        {
            m_variableList.AddElement((BasketTime)element, true);

            RaiseEventSave();
            RaiseEvent((Context)eContext.Refresh_BasketList, Module);
        }

        protected override void OnBtDelete()
        {
            m_variableList.DeleteElement(m_element);
            
            // After a delete, the form continues with a new blank BasketTime whose Parent is the
            // Module.
            OnBtNew();
            
            RaiseEventSave();
            RaiseEvent((Context)eContext.Refresh_BasketList, Module);
        }

        #endregion //Funçoes Gerais

        #region Sets and Gets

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
            m_element = (BasketTime)value;
        }

        protected override void SetElementOld(ObvaRo.Data.Base_Class.BaseData value)
        {
            m_elementOld = (BasketTime)value;
        }
        
        #endregion //Sets and Gets        

        #endregion   //Base_List   
    }
}
