/*
 * Edits one expression operand through three inputs: a negate checkbox, a type combo and a
 * condition combo. SetElement binds the element and its module and has to run before any user
 * edit, because each handler writes straight into m_element. While m_manual is true, the handlers
 * ignore the change events that programmatic updates raise. Each real edit updates the element and
 * then raises ValueChanged.
 */
using System;
using System.Windows.Forms;
using ObvaRo.Data.Project;
using EvvaRio.Tools;
using ObvaRo.Enum;
using System.ComponentModel;


namespace EvvaRio.CustomControls
{
    public partial class OperandoExpCtrl
    {
        public event EventHandler ValueChanged;
        /// <summary>
        /// Raised with null event args, only after the element already holds the new value.
        /// </summary>
        public void OnValueChanged() { if (ValueChanged != null) ValueChanged(this, null); }

        public OperandoExpCtrl()
        {
            InitializeComponent();
           
            // A constructor cannot rely on DesignMode alone, so both checks must agree before
            // filling is skipped; in the designer the type list stays empty.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime && DesignMode == true) return;
            InitializeComboBox();
        }
        /// <summary>
        /// Both is left out of the type list, even though the condition combo starts with
        /// Both as its type.
        /// </summary>
        private void InitializeComboBox()
        {
            object[] exclude = new object[1];
            exclude[0] = eTypeOperandoExp.Both;

            cbType.DataSource = Tables.TypeOperandoExpDefine.ItemsExclude(exclude);
        }
        /// <summary>
        /// Its ids, taken from the module's expressions, are removed from the condition list
        /// whenever the element is set or its type changes.
        /// </summary>
        private System.Guid m_idExclude = new Guid();

        bool m_manual = false;
        OperandoEx m_element = null;
        public void SetElement(OperandoEx element, System.Guid idExclude, Module module)
        {
            m_element = element;
            m_idExclude = idExclude;
            UpDataControlStatus();

            // Set only after the element is stored, so the assignments below raise events that the
            // handlers ignore instead of writing the same values back.
            m_manual = true;

            ckNegate.Checked = m_element.Negate;
            cbType.SelectedItem = Tables.TypeOperandoExpDefine.GetItem(m_element.Type);


            // Guid.Empty is excluded before module and type are assigned; the module-derived ids
            // are excluded only after SetID has selected the element's condition.
            cbCondition.Exclude(new Guid[] { Guid.Empty });
            cbCondition.Module = module;
            cbCondition.TypeConditon = m_element.Type;
            cbCondition.SetID(m_element.ConditionID);

            Guid[] ids = module.Expressions.GetArrayID(m_idExclude); 
            cbCondition.Exclude(ids);
            m_manual = false;
        }
        private void UpDataControlStatus()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime && DesignMode == true) return;
            if (m_element == null) return;
        }
        private void ckNegate_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.Negate = ckNegate.Checked;
            OnValueChanged();
        }
        private void cbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.Type = (eTypeOperandoExp)Tables.TypeOperandoExpDefine.GetValue(cbType.SelectedItem);
            cbCondition.TypeConditon = m_element.Type;
            // Reselects the element's condition in the list for the new type and reapplies the
            // exclusions; this reads cbCondition.Module, so SetElement must have run first.
            cbCondition.SetID(m_element.ConditionID);

            Guid[] ids = cbCondition.Module.Expressions.GetArrayID(m_idExclude);
            cbCondition.Exclude(ids);
          

            UpDataControlStatus();
            OnValueChanged();
        }
        private void cbCondition_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.ConditionID = cbCondition.GetID();
            UpDataControlStatus();
            OnValueChanged();
        }
        public bool IsCompiled()
        {
            // Only the condition choice is checked; negate and type always pass.
            if (cbCondition.SelectedItem == null) return false;
            
           
            return true;
        }
    }
}
