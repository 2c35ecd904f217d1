/*
 * Edits the patterns of an analog output driver in a list-and-detail form built on
 * FormBaseListModule. Initialize must be given a PhysicalOutput before the list is read, because
 * the pattern list is reached through that output's high-level driver. Selecting a row puts the
 * row's pattern, passed through Copy, into m_element. OnDetailUpdate fills the controls with
 * m_manual set, so the change handlers stay quiet, and each handler later writes one field back
 * after OnHistoryDo. Adding and deleting go through the driver's list and then raise a save.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using EvvaRio.CustomControls;
using EvvaRio.FormBase;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using Language.Interface;
using MetroFramework.Controls;

using System.Windows.Forms;
using Priletix;

namespace EvvaRio.Forms.Administrator
{
    public partial class FormEditPatternAnalog : FormBaseListModule
    {
        #region FIELDs

        /// <summary>
        /// Shows or hides the block-pattern label and field; OnInitializeControls sets it to false.
        /// </summary>
        private bool m_blockVisible;

        /// <summary>
        /// The pattern shown in the detail controls; every change handler writes into it.
        /// </summary>
        private DriverHigh_Output_Analog.Pattern m_element;
        private DriverHigh_Output_Analog.Pattern m_elementOld;

        private PhysicalOutput m_physical;
        
        #endregion

        /// <summary>
        /// Looked up on every read: DataDriverHigh is cast to DriverHigh_Base, and its Type is
        /// taken as DriverHigh_Output_Base. Reading it before Initialize dereferences a null
        /// m_physical.
        /// </summary>
        private MyBaseDataList<BaseData> m_list
        {
            get
            {
                var driver = ((DriverHigh_Base)m_physical.DataDriverHigh).Type as DriverHigh_Output_Base;
                return driver.PatternList;
            }
        }
       
        /// <summary>
        /// Only stores the output; call it before anything reads m_list or Elements.
        /// </summary>
        public void Initialize(PhysicalOutput element)
        {
            m_physical = element;
        }   

        #region METHODs
        public FormEditPatternAnalog()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Controls whose text comes from the language system; the input fields are not listed.
        /// </summary>
        protected override Language.Data.LanguageElement[] OnGetLanguageElements()
        {
            return new Language.Data.LanguageElement[]{
                gbInfo, 
                lbDescription, lbType, lbDelayTime, lbBlockP, lbPattern, lbTime
            };
        }

        #region PEROPERTIEs
        public bool BlockVisible
        {
            get { return m_blockVisible; }
            // Assigning applies the visibility at once through UpdateStatusControl.
            set
            {
                m_blockVisible = value;
                UpdateStatusControl();
            }
        }
        #endregion

        void UpdateStatusControl()
        {
            lbBlockP.Visible = BlockVisible;
            nbBlockP.Visible = BlockVisible;
        }

        protected override void OnLoad(EventArgs e)
        {
            // The type combo gets its data source before base.OnLoad runs.
            InitializeComboBoxs();
            base.OnLoad(e);
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                var designMode = DesignMode;
            }
        }


        private void InitializeComboBoxs()
        {
            cbTypePatten.DataSource = Tables.PatternTypeDefine;
        }

        protected override void OnInitializeControls()
        {
            BlockVisible = false;
            cbPatternLed.Module = Module;
            // The designer leaves Maximum at 0, so this is what allows block values above zero.
            nbBlockP.Maximum = 3;
        }

        private void UpDateStatusControl()
        {
        }

        #region EVENTs
        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            // Every handler follows the same order: return while controls are being filled, record
            // history before changing m_element, then refresh the buttons.
            if (m_manual) return;
            OnHistoryDo();
            // Stored trimmed, so typing "  Blink " keeps "Blink".
            m_element.Desc = txtDesc.Text.Trim();
            SetButtonsStatus();
        }
       
        private void cbTypePatten_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();
            // The reverse of the GetItem lookup in OnDetailUpdate, turning the selected row back
            // into an ePatternType.
            m_element.Type = (ePatternType)Tables.PatternTypeDefine.GetValue(cbTypePatten.SelectedItem);
            SetButtonsStatus();
        }       
        private void cbPatternLed_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();
            m_element.PatternID = cbPatternLed.GetID();
            SetButtonsStatus();
        }

        private void nbBlockP_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();
            m_element.BlockPattern = nbBlockP.ValueByte;
            SetButtonsStatus();
        }

        private void nbTime_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();
            // The number is stored as typed; 5 means 5 in the field's "x100ms" unit, not 5 ms.
            m_element.Time = nbTime.ValueUInt16;
            SetButtonsStatus();
        }
        private void nbDelayTime_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();
            m_element.DelayTime = nbDelayTime.ValueUInt16;
            SetButtonsStatus();
        }

        #endregion

        #region Overrides

        protected override void OnSelectionElement(DataGridViewRow row)
        {
            // With no row, m_element is cleared and OnDetailUpdate then leaves the controls as
            // they were.
            if (row == null)
            {
                m_element = null;
                return;
            }
            m_element = Copy<DriverHigh_Output_Analog.Pattern>(row.Tag);
        }

        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();
            if (m_element == null) return;
            // Setting the controls below fires their change events; the flag makes those handlers
            // return, and it must be cleared at the end.
            m_manual = true;
            txtDesc.Text = m_element.Desc;
            txtDesc.SelectAll(); txtDesc.Focus();

            cbTypePatten.SelectedItem = Tables.PatternTypeDefine.GetItem(m_element.Type);         
            
            nbBlockP.Value = m_element.BlockPattern;
            cbPatternLed.SetID(m_element.PatternID);

            nbDelayTime.Value = m_element.DelayTime;
            nbTime.Value = m_element.Time;

            m_manual = false;          
            UpDateStatusControl();
        }

        protected override void OnInitializeButtons()
        {
            base.OnInitializeButtons();
            // Undo and redo buttons are hidden for this form.
            btUndo.Visible = false;
            btRedo.Visible = false;
        }

        protected override BaseDataList Elements
        {
            get { return m_list.GetBaseList(); }
        }

        protected override bool CheckDetail()
        {
            // A description still equal to the default new-pattern label is refused, so a new
            // pattern must be renamed before it passes.
            if (txtDesc.Text == Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.NEW_PATTERN))
            {
                txtDesc.SelectAll(); txtDesc.Focus();
                return false;
            }
            if (cbPatternLed == null)
            {
                cbPatternLed.Focus();
                return false;
            }
            
            return true;
        }

        protected override void OnBtNew()
        {
            // The new pattern is not added to the list here; OnAddElement does that.
            m_element = new DriverHigh_Output_Analog.Pattern();
            m_element.Desc = Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.NEW_PATTERN);
            m_element.Parent = Module;
            txtDesc.SelectAll();
            txtDesc.Focus();
        }
        
        protected override void OnAddElement(BaseData element)
        {
            // Adds through the driver's list, then raises the save event.
            m_list.AddElement(element as DriverHigh_Output_Analog.Pattern, true);
            RaiseEventSave();
        }

        protected override void OnBtDelete()
        {
            m_list.DeleteElement(m_element);
            // Starting a blank pattern after the delete keeps m_element off the removed entry.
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
            // The as cast leaves m_element null for any other BaseData type.
            m_element = value as DriverHigh_Output_Analog.Pattern;
        }

        protected override void SetElementOld(BaseData value)
        {
            m_elementOld = value as DriverHigh_Output_Analog.Pattern;
        }
        #endregion

    }
}
