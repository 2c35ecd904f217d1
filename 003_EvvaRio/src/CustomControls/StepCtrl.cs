/*
 * Edits one Step through a type combo, a value editor chosen by the step type (numeric box or
 * variable combo), a formula combo and an optional block box. SetElement binds the Step and a
 * module and loads every control. After that, user edits go through the event handlers back into
 * the same Step, and each edit raises ValueChanged. While code fills the controls, m_manual is
 * true so the handlers ignore those changes. SetElement must run before any handler, IsValid or
 * IsCompiled, because they all read m_element.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using EvvaRio.Tools;
using EvvaRio.CustomControls.UserInterfaceWeb;
using Priletix.Controls;
using System.Windows.Forms.Design;
using EvvaRio.Data;
using ObvaRo.Data.Project;
using static ObvaRo.Enum.Tables;
using ObvaRo.Enum;

namespace EvvaRio.CustomControls
{
    public partial class StepCtrl : UserControlRefreshable
    {
        /// <summary>
        /// While true, every change handler returns at once, so values set by code are neither
        /// written to the Step nor reported through ValueChanged.
        /// </summary>
        bool m_manual = false;
        Step m_element;

        public bool IsValid()
        {
            if (this.m_element.IsValid() == false)
            {
                this.cbVariable.Focus();
                return false;
            }
            return true;
        }

        bool m_blockVisible;
        public bool BlockVisible
        {
            get { return m_blockVisible; }
            // The setter applies the flag to the block label and box at once; the designer starts
            // both hidden.
            set { m_blockVisible = value; this.UpdateStatusControl(); }
        }

        private void UpdateStatusControl()
        {
            this.lbBlk.Visible = this.BlockVisible;
            this.nbBlk.Visible = this.BlockVisible;
        }

        public event EventHandler ValueChanged;
        public void OnValueChanged()
        {
            if (this.ValueChanged == null)
                return;
            // The sender is this control and the event args are null, so subscribers must not read
            // e.
            this.ValueChanged(this, null);
        }

        public StepCtrl()
        {
            this.InitializeComponent();

            // The numeric box stays hidden until UpDataControlStatus picks the editor that matches
            // the step type.
            this.nbValue.Visible = false;

            // In the designer the combo data is not loaded.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime && DesignMode)
                return;

            this.InitializeComboBox();
        }

        public void SetElement(Step element, ObvaRo.Data.Project.Module module)
        {
            this.m_element = element;
            this.UpDataControlStatus();

            this.m_manual = true;
            this.cbVariable.Module = module;
            // The variable selection is cleared first, so a step that is not Variable_Code shows
            // no variable left over from an earlier element.
            this.cbVariable.SetID(System.Guid.Empty);

            this.cbType.SelectedItem = TypeStepDefine.GetItem((int)this.m_element.Type);

            if (this.m_element.Type == eTypeStep.Unsigned_Short)
                ControlTools.InitializeNumericBox(this.nbValue, this.m_element.Type, this.m_element.Value);
            else if (this.m_element.Type == eTypeStep.Variable_Code)
            {
                this.cbVariable.Module = module;
                this.cbVariable.SetID(this.m_element.ValueVariableID);
            }

            this.cbFormula.Module = module;
            this.cbFormula.SetID(this.m_element.FormulaID);

            // Blk must lie within nbBlk's range, 0 to 3 from the designer, or NumericUpDown
            // rejects the assignment. The ValueChanged this fires is ignored because m_manual is
            // true.
            this.nbBlk.Value = this.m_element.Blk;
            this.m_manual = false;
        }

        public void ExcludeTo(eTypeStep type)
        {
            this.m_manual = true;
            // Clearing DataSource first makes the combo rebind to the new list.
            this.cbType.DataSource = null;
            // Only the list and the shown selection change; m_element.Type keeps its value.
            this.cbType.DataSource = TypeStepDefine.ItemsExclude(type);
            this.cbType.SelectedItem = TypeStepDefine.GetItem(eTypeStep.Unsigned_Short);
            this.m_manual = false;
        }

        private void InitializeComboBox()
        {
            // The current selections are captured because rebinding the lists resets them; they
            // are restored below.
            var selectedType = this.cbType.SelectedItem;
            var selectedVariable = this.cbVariable.SelectedItem;

            this.m_manual = true;
            this.cbType.DataSource = null;
            this.cbType.DataSource = TypeStepDefine;


            this.cbVariable.PopItems();

            this.cbType.SelectedItem = selectedType;
            this.cbVariable.SelectedItem = selectedVariable;
            this.m_manual = false;
            this.UpDataControlStatus();
        }

        private void UpDataControlStatus()
        {
            // In the designer, or before SetElement, the method returns and leaves the editors as
            // the constructor set them.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime && DesignMode)
                return;

            if (this.m_element == null)
                return;

            // Unsigned_Short shows only the numeric box and Variable_Code shows only the variable
            // combo; any other type hides both.
            this.nbValue.Visible = this.m_element.Type == eTypeStep.Unsigned_Short;
            this.cbVariable.Visible = this.m_element.Type == eTypeStep.Variable_Code;
        }

        private void cbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.m_manual)
                return;

            // The new type is written to the Step first. The editor for that type is then refilled
            // under m_manual, so its change event is not written back.
            this.m_element.Type = (eTypeStep)TypeStepDefine.GetValue(this.cbType.SelectedItem);

            this.m_manual = true;
            if (this.m_element.Type == eTypeStep.Variable_Code)
                this.cbVariable.SetID(this.m_element.ValueVariableID);
            else
            {
                // Any type other than Variable_Code shows ValueUInt16 here, and
                // InitializeNumericBox then sets up the box for that type.
                this.nbValue.Value = this.m_element.ValueUInt16;
                ControlTools.InitializeNumericBox(this.nbValue, this.m_element.Type);
            }
            this.m_manual = false;
            this.UpDataControlStatus();
            this.OnValueChanged();
        }

        private void nbValue_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_manual)
                return;

            if (this.m_element.Type == eTypeStep.Unsigned_Short)
                this.m_element.Value = (ushort)this.nbValue.Value;

            this.OnValueChanged();
        }

        private void cbVariable_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.m_manual)
                return;

            this.m_element.Value = this.cbVariable.GetID();
            this.OnValueChanged();
        }

        private void cbFormula_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.m_manual)
                return;
            // The formula combo has an empty item, so the user can choose no formula.
            this.m_element.FormulaID = this.cbFormula.GetID();
            this.OnValueChanged();
        }

        private void nbBlk_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_manual)
                return;

            // nbBlk's range of 0 to 3 keeps this value within a byte.
            this.m_element.Blk = (byte)this.nbBlk.Value;
            this.OnValueChanged();
        }

        /// <summary>
        /// Only a Variable_Code step needs a selected variable; every other type counts as
        /// compiled.
        /// </summary>
        public bool IsCompiled()
        {
            if (this.m_element.Type == eTypeStep.Variable_Code)
                if (this.cbVariable.SelectedItem != null)
                    return true;
                else
                    return false;
            return true;
        }

        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            // The two fixed labels, Formula and Blk, are this control's language elements.
            return new Language.Data.LanguageElement[]{ 
            this.lbFormula,this.lbBlk
            };
        }
    }
}
