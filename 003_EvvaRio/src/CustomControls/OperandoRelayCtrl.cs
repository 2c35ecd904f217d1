/*
 * Edits one Relay condition made of three parts: a variable code picked in cbVariable, a
 * relational operator from cbOp, and a numeric limit from nbValue. SetElement has to run before
 * the user edits anything, because each change handler writes straight into m_element. The
 * m_manual flag is raised while the code itself fills the controls. That way only changes the user
 * commits are written back and announced through ValueChanged. IsCompiled tells a caller whether
 * the relay is complete enough to use.
 */
using MetroFramework.Controls;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ObvaRo.Data.Project;
using ObvaRo.Data;
using MetroFramework;
using ObvaRo.Enum;
using static ObvaRo.Data.Project.EstimationMotion;

namespace EvvaRio.CustomControls
{
    public partial class OperandoRelayCtrl : MetroUserControl
    {
        #region Events
        public event EventHandler ValueChanged;
        /// <summary>
        /// Raises ValueChanged with null event args; with no subscriber it returns without doing
        /// anything.
        /// </summary>
        public void OnValueChanged()
        {
            if (ValueChanged == null)
                return;

            ValueChanged(this, null);
        }

        #endregion

        #region Fields

        /// <summary>
        /// When true, IsCompiled accepts the relay even without a variable code.
        /// </summary>
        bool m_optional;

        /// <summary>
        /// True while SetElement or InitializeComboBox push values into the child controls, so the
        /// three handlers return early instead of writing back into m_element and raising
        /// ValueChanged.
        /// </summary>
        bool m_manual;

        /// <summary>
        /// The relay being edited, set by SetElement; the change handlers write into it directly.
        /// </summary>
        Relay m_element;

        #endregion

        #region Properties

        public bool Optional
        {
            get { return m_optional; }
            set { m_optional = value; }
        }

        #endregion

        #region CTor - Init
        public OperandoRelayCtrl()
        {
            InitializeComponent();

            // Both conditions must hold to skip loading the operator table and variable items.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime && DesignMode)
                return;

            InitializeComboBox();
        }

        /// <summary>
        /// Module is assigned before SetID so the combo has its module when it resolves the ID;
        /// everything runs under m_manual so these assignments do not echo back into the relay.
        /// </summary>
        public void SetElement(Relay element, Module module)
        {
            m_element = element;
            UpDataControlStatus();

            m_manual = true;
            cbVariable.Module = module;
            cbVariable.SetID(m_element.VariableCodeID);
            // The relay stores the operator as an enum value; GetItem maps it to the table entry
            // that cbOp displays.
            cbOp.SelectedItem = Tables.OpRelDefine.GetItem(m_element.Operator);
            nbValue.Value = m_element.Limit;
            m_manual = false;
        }

        /// <summary>
        /// cbOp's DataSource is cleared before being reassigned so the binding restarts on the
        /// table; cbVariable is refilled and the variable selected before the refill is reselected.
        /// </summary>
        private void InitializeComboBox()
        {
            var selectedVariable = cbVariable.SelectedItem;
            m_manual = true;
            cbOp.DataSource = null;
            cbOp.DataSource = Tables.OpRelDefine;
            cbVariable.PopItems();
            cbVariable.SelectedItemManual(selectedVariable);
            m_manual = false;
            UpDataControlStatus();
        }
        #endregion

        #region Controls Status
        private void UpDataControlStatus()
        {

        }
        #endregion

        #region Events Handles
        private void cbVariable_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.VariableCodeID = cbVariable.GetID();
            OnValueChanged();
        }

        private void cbOp_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;
            // Reverse of the mapping in SetElement: GetValue turns the selected table item back
            // into an eOpRel.
            m_element.Operator = (eOpRel)Tables.OpRelDefine.GetValue(cbOp.SelectedItem);
            OnValueChanged();
        }

        private void nbValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;

            m_element.Limit = nbValue.ValueByte;
            OnValueChanged();
        }

        #endregion

        #region Methodes publics

        /// <summary>
        /// Example: a non-optional relay whose VariableCode is null returns false; an optional one
        /// returns true whatever it holds.
        /// </summary>
        public bool IsCompiled()
        {
            if (Optional)
                return true;

            if (m_element.VariableCode == null)
                return false;

            return true;
        }
        #endregion
    }

}
