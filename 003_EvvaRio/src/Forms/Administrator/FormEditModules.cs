/*
 * Edits modules in a list-and-detail form: the base list class reports the selected row, this
 * class keeps the module from that row in m_element, shows its fields, and writes each user edit
 * back onto it. Six flow panels get one check box per used VariableType of a given side (input or
 * output) and class type, and ticking a box adds or removes that type's entry in the matching list
 * of the module's Input or Output. Every change handler returns early while m_manual is set, which
 * OnDetailUpdate does while filling the controls. Each real edit calls OnHistoryDo before changing
 * m_element and SetButtonsStatus after it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

using DataSourceChange.Data;

using EvvaRio.FormBase;

using RendaLia.Data;
using RendaLia.Enum;

using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Configuration;
using ObvaRo.Enum;


namespace EvvaRio.Forms.Administrator
{
    public partial class FormEditModules : FormBaseList
    {
        #region Variables

        /// <summary>
        /// Module being edited; null when no row is selected, and a fresh placeholder Module after
        /// New or Delete.
        /// </summary>
        private Module m_element;
        /// <summary>
        /// Written and read only through SetElementOld and GetElementOld, which the base class
        /// calls.
        /// </summary>
        private Module m_elementOld;

        #endregion

        #region Constructor

        public FormEditModules()
        {
            InitializeComponent();
            
            m_typeAutoSave = eAutoSaveType.ConfigurationEngine;

            m_enableCopyPaste = false;

        }

        #endregion

        #region Works

        protected override void OnLoad(EventArgs e)
        {
            ShowInWindowsManager = false;

            // In the designer the global board settings used to build the check boxes are skipped.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime && DesignMode)
                return;

            // PopListCheckBox only ticks boxes that already exist, so the panels are filled here
            // before base.OnLoad runs.
            InitializeGridView();

            base.OnLoad(e);
        }

        private void InitializeGridView()
        {
            InitializeListCheckBox(flpInD, Global.Instance.BoardSettings.VariableTypeList, ePhysical.Input, eClassType.Digital);
            InitializeListCheckBox(flpInA, Global.Instance.BoardSettings.VariableTypeList, ePhysical.Input, eClassType.Analog);
            InitializeListCheckBox(flpInE, Global.Instance.BoardSettings.VariableTypeList, ePhysical.Input, eClassType.EventCounter);

            InitializeListCheckBox(flpOutD, Global.Instance.BoardSettings.VariableTypeList, ePhysical.Output, eClassType.Digital);
            InitializeListCheckBox(flpOutA, Global.Instance.BoardSettings.VariableTypeList, ePhysical.Output, eClassType.Analog);
            InitializeListCheckBox(flpOutM, Global.Instance.BoardSettings.VariableTypeList, ePhysical.Output, eClassType.Modulate);
        }

        private void InitializeListCheckBox(MetroFramework.Controls.MetroFlowLayoutPanel control, MyBaseDataList<VariableType> list, ePhysical physical, eClassType classType)
        {
            // Clearing first means a repeated call rebuilds the panel instead of adding a second
            // set of boxes.
            control.Controls.Clear();

            MetroFramework.Controls.MetroCheckBox value;

            foreach (VariableType e in list)
            {
                // Only types marked Used get a box, so a module entry that refers to an unused
                // type is never shown as ticked.
                if (e.Physical == physical && e.ClassType == classType && e.Used == true)
                {
                    value = new MetroFramework.Controls.MetroCheckBox();
                    value.Text = e.Desc;
                    value.Tag = e;
                    value.StyleManager = this.StyleManager;
                    // The VariableType in Tag is what ck_CheckedChanged and PopListCheckBox read
                    // back to find the ID, side and class type.
                    value.CheckedChanged += ck_CheckedChanged;

                    control.Controls.Add(value);
                }
            }
        }

        /// <summary>
        /// Any physical value other than Input selects the Output group.
        /// </summary>
        private ClassTypeList GetBaseDA(ePhysical physical, eClassType classType, Module element)
        {
            Physical group;
            if (physical == ePhysical.Input)
                group = element.Input;
            else
                group = element.Output;

            var classTypeList = group.GetClassTypeList(classType);
            return classTypeList;
        }

        private void PopListCheckBox(MetroFramework.Controls.MetroFlowLayoutPanel control, Module element, ePhysical physical, eClassType classType)
        {
            var classTypeList = GetBaseDA(physical, classType, element);

            VariableType variable;

            // The loop casts every child to MetroCheckBox, which holds because
            // InitializeListCheckBox adds only those.
            foreach (MetroFramework.Controls.MetroCheckBox c in control.Controls)
            {
                // Each box is cleared before matching, so ticks left from the previous module
                // disappear: a box ticked for module A is unticked for module B if B's list lacks
                // that ID.
                c.Checked = false;

                variable = c.Tag as VariableType;

                if (variable != null && classTypeList.Contains(variable.ID))
                {
                    c.Checked = true;
                }
            }
        }

        private void pbImage_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (m_manual)
                return;

            // A null result leaves the image, the element and the history untouched.
            var img = getImage();
            if (img == null)
                return;

            this.OnHistoryDo();

            pbImage.SetImage(img);
            m_element.Image = img;
            this.SetButtonsStatus();
        }

        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            this.OnHistoryDo();

            // The stored description is trimmed, while the text box keeps whatever spaces were
            // typed.
            m_element.Desc = txtDesc.Text.Trim();

            this.SetButtonsStatus();
        }

        private void ckUsed_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            this.OnHistoryDo();

            m_element.Used = ckUsed.Checked;

            this.SetButtonsStatus();
        }
        
        private void ntxtMaxInput_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            this.OnHistoryDo();

            m_element.Input.Max = Convert.ToInt32(ntxtMaxInput.Value);
            // A maximum of 0 disables the whole Input group, so its type boxes cannot be changed;
            // OnDetailUpdate applies the same rule on load.
            gbInput.Enabled = m_element.Input.Max != 0;
            
            this.SetButtonsStatus();
        }

        private void ntxtMaxOutput_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            this.OnHistoryDo();

            m_element.Output.Max = Convert.ToInt32(ntxtMaxOutput.Value);
            gbOutput.Enabled = m_element.Output.Max != 0;

            this.SetButtonsStatus();
        }
        
        private void ck_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            this.OnHistoryDo();
            
            var variableType = ((MetroFramework.Controls.MetroCheckBox)sender).Tag as VariableType;
            // The tag carries side and class type, so one handler serves all six panels and picks
            // the right list on its own.
            var baseDA = GetBaseDA(variableType.Physical, variableType.ClassType, m_element);

            if (((MetroFramework.Controls.MetroCheckBox)sender).Checked)
            {
                baseDA.AddElement(new ClassType(variableType.ID, variableType.Code), true);
            }
            else
            {
                // Unticking removes the entry by ID from the same list that ticking added it to.
                baseDA.DeleteElement(variableType.ID);
            }

            this.SetButtonsStatus();
        }

        protected override void OnSelectionElement(DataGridViewRow row)
        {
            // With no row, m_element becomes null and OnDetailUpdate returns early, leaving the
            // controls showing the previous values.
            if (row == null)
            {
                m_element = null;
                return;
            }
            m_element = Copy<Module>(row.Tag);
        }

        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();

            if (m_element == null)
                return;

            // Assigning Text, Checked and Value below fires the change handlers; m_manual makes
            // them return early so loading is not recorded as an edit, and it must be cleared at
            // the end.
            m_manual = true;
            
            pbImage.SetImage(m_element.Image);
            txtDesc.Text = m_element.Desc;
            txtDesc.SelectAll();
            txtDesc.Focus();
            ckUsed.Checked = m_element.Used;
            ntxtMaxInput.Value = m_element.Input.Max;
            ntxtMaxOutput.Value = m_element.Output.Max;

            PopListCheckBox(flpInD, m_element, ePhysical.Input, eClassType.Digital);
            PopListCheckBox(flpInA, m_element, ePhysical.Input, eClassType.Analog);
            PopListCheckBox(flpInE, m_element, ePhysical.Input, eClassType.EventCounter);
            PopListCheckBox(flpOutD, m_element, ePhysical.Output, eClassType.Digital);
            PopListCheckBox(flpOutA, m_element, ePhysical.Output, eClassType.Analog);
            PopListCheckBox(flpOutM, m_element, ePhysical.Output, eClassType.Modulate);

            // Recomputed here because the Max handlers, which normally set these, were skipped
            // while m_manual was true.
            gbInput.Enabled = m_element.Input.Max != 0;
            gbOutput.Enabled = m_element.Output.Max != 0;

            m_manual = false;
        }

        protected override void OnInitializeButtons()
        {
            base.OnInitializeButtons();

            btUndo.Visible = false;
            btRedo.Visible = false;
        }

        protected override void OnInitializeColumns()
        {
            // Adds three columns to the list view; the base class fills them.
            var column = CreateColumnNumber("Max Input");
            lw_elements.Columns.Add(column);

            column = CreateColumnNumber("Max Output");
            lw_elements.Columns.Add(column);

            column = CreateColumnCheckBox("Used");
            lw_elements.Columns.Add(column);
        }

        protected override BaseDataList Elements
        {
            get
            {
                return Global.Instance.BoardSettings.ModuleList.GetBaseList();
            }
        }
        #endregion

        #region Elements

        protected override Boolean CheckDetail()
        {
            // The placeholder description from OnBtNew and OnBtDelete is rejected, and focus goes
            // back to the text box so the user can replace it; the comparison uses the untrimmed
            // text.
            if (txtDesc.Text == Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.NEW_BOARD))
            {
                txtDesc.SelectAll();
                txtDesc.Focus();
                return false;
            }

            return true;
        }

        protected override void OnBtNew()
        {
            // The placeholder text matches the one CheckDetail refuses, so a new module cannot
            // pass until it is renamed.
            m_element = new Module();
            m_element.Desc = Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.NEW_BOARD);

            txtDesc.SelectAll();
            txtDesc.Focus();
        }

        protected override void OnAddElement(BaseData element)
        {
            Global.Instance.BoardSettings.ModuleList.AddElement(element as Module, true);
            // Other parts of the program listening for this context are told that a module was
            // added to the offline list.
            this.RaiseEvent(eContext.Refresh_ModuleList_Offline, TypeContext.Add);
        }

        protected override void OnBtDelete()
        {
            Global.Instance.BoardSettings.ModuleList.DeleteElement(m_element);
            this.RaiseEvent(eContext.Refresh_ModuleList_Offline, TypeContext.Delete);

            // After a delete the form is left with a fresh placeholder module rather than a null
            // one.
            m_element = new Module();
            m_element.Desc = Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.NEW_BOARD);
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
            // A value that is not a Module leaves m_element null.
            m_element = value as Module;
        }

        protected override void SetElementOld(BaseData value)
        {
            m_elementOld = value as Module;
        }
        #endregion
    }
}
