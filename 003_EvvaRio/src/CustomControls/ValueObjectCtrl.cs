/*
 * Binds one IValueObject to a type combo, a numeric box and a variable combo laid out in a single
 * row; which of the last two is visible follows the element's TypeRef. SetElement loads the
 * element into the boxes, and the three handlers write user edits back to it and raise
 * ValueChanged. m_manual is raised around each change the control makes itself, so those changes
 * are not taken as edits, and every handler ignores input until an element is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvvaRio.Tools;
using ObvaRo.Enum;
using ObvaRo.Interface;
using Priletix.Controls;
using static ObvaRo.Enum.Tables;

namespace EvvaRio.CustomControls
{
    /// <summary>
    /// Editor of a value object (as a LED pattern's reference value): its type, then either a
    /// number or a variable code; like StepCtrl without formula and block. Each edit is written to
    /// the element and raises ValueChanged.
    /// </summary>
    public class ValueObjectCtrl : UserControlRefreshable
    {
        /// <summary>
        /// True while the control itself changes the boxes; the handlers then return without
        /// writing to the element.
        /// </summary>
        private bool m_manual;
        private IValueObject m_element;
        private System.Windows.Forms.DBLayoutPanel tlp;
        private ComboBoxBase cbType;
        private MetroFramework.Controls.MetroNumericUpDown nbValue;
        private ComboBoxVariableCode cbVariable;

        public event EventHandler ValueChanged;

        public ValueObjectCtrl()
        {
            InitializeComponent();
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;
            // The type list is bound only at run time; the designer shows an empty combo.
            cbType.DataSource = TypeStepDefine;
        }

        private void InitializeComponent()
        {
            this.tlp = new System.Windows.Forms.DBLayoutPanel();
            this.cbType = new ComboBoxBase();
            this.nbValue = new MetroFramework.Controls.MetroNumericUpDown();
            this.cbVariable = new ComboBoxVariableCode();
            this.tlp.SuspendLayout();
            this.SuspendLayout();
            this.tlp.AutoSize = true;
            this.tlp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlp.ColumnCount = 3;
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.Controls.Add(this.cbType, 0, 0);
            this.tlp.Controls.Add(this.nbValue, 1, 0);
            this.tlp.Controls.Add(this.cbVariable, 2, 0);
            this.tlp.Dock = DockStyle.Top;
            this.tlp.Margin = new Padding(0);
            this.tlp.RowCount = 1;
            this.tlp.RowStyles.Add(new RowStyle());
            this.cbType.Margin = new Padding(0, 0, 3, 0);
            this.cbType.Size = new System.Drawing.Size(170, 29);
            this.cbType.SelectionChangeCommitted += new EventHandler(this.cbType_SelectionChangeCommitted);
            this.nbValue.Margin = new Padding(0, 1, 0, 0);
            this.nbValue.Size = new System.Drawing.Size(100, 26);
            this.nbValue.Visible = false;
            this.nbValue.ValueChanged += new EventHandler(this.nbValue_ValueChanged);
            this.cbVariable.AutoSize = true;
            this.cbVariable.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cbVariable.Editable = true;
            this.cbVariable.Margin = new Padding(0);
            this.cbVariable.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariable.Nullable = true;
            this.cbVariable.Size = new System.Drawing.Size(214, 29);
            this.cbVariable.ToolTipMessage = ComboBoxBaseEdit.eImage.Error;
            this.cbVariable.Visible = false;
            this.cbVariable.SelectionChangeCommitted += new EventHandler(this.cbVariable_SelectionChangeCommitted);
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlp);
            this.Name = "ValueObjectCtrl";
            this.tlp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ComboBoxVariableCode.eTypeVariableList TypeVariableList
        {
            get { return cbVariable.TypeVariableList; }
            set { cbVariable.TypeVariableList = value; }
        }

        /// <summary>
        /// Leaves a type out of the list (the selection moves to a number).
        /// </summary>
        public void ExcludeTo(eTypeStep type)
        {
            m_manual = true;
            // The old binding is cleared before the filtered list is bound; the element's TypeRef
            // is left as it was.
            cbType.DataSource = null;
            cbType.DataSource = TypeStepDefine.ItemsExclude(type);
            cbType.SelectedItem = TypeStepDefine.GetItem(eTypeStep.Unsigned_Short);
            m_manual = false;
        }

        public void SetElement(IValueObject element, ObvaRo.Data.Project.Module module)
        {
            m_element = element;
            m_manual = true;
            cbVariable.Module = module;
            // The variables are reloaded for this module and the selection cleared, so a previous
            // element's variable does not stay selected when the new one holds a number.
            cbVariable.PopItems();
            cbVariable.SetID(Guid.Empty);
            cbType.SelectedItem = TypeStepDefine.GetItem(m_element.TypeRef);
            if (m_element.TypeRef == eTypeStep.Variable_Code)
                cbVariable.SetID(m_element.ValueVariableID);
            else
                ControlTools.InitializeNumericBox(nbValue, m_element.TypeRef, m_element.ValueUInt16);
            m_manual = false;
            // Runs after m_manual is dropped and shows the box for the loaded type.
            UpdateControlStatus();
        }

        /// <summary>
        /// What the element says; on failure the focus goes to the variable box.
        /// </summary>
        public bool IsValid()
        {
            // SetElement must have been called first, since the element decides.
            if (m_element.IsValid())
                return true;
            cbVariable.Focus();
            return false;
        }

        private void UpdateControlStatus()
        {
            // Before SetElement both value boxes stay hidden, as InitializeComponent left them.
            if (m_element == null)
                return;
            nbValue.Visible = m_element.TypeRef != eTypeStep.Variable_Code;
            cbVariable.Visible = m_element.TypeRef == eTypeStep.Variable_Code;
        }

        private void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }

        private void cbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_element == null)
                return;
            // The new type is written first so the branch below reads it: switching from
            // Unsigned_Short to Variable_Code loads the stored ValueVariableID into the combo.
            m_element.TypeRef = (eTypeStep)TypeStepDefine.GetValue(cbType.SelectedItem);
            m_manual = true;
            if (m_element.TypeRef == eTypeStep.Variable_Code)
                cbVariable.SetID(m_element.ValueVariableID);
            else
            {
                // The stored number is put back before the box is set up for the new type;
                // m_manual keeps nbValue_ValueChanged from writing it back.
                nbValue.Value = m_element.ValueUInt16;
                ControlTools.InitializeNumericBox(nbValue, m_element.TypeRef);
            }
            m_manual = false;
            UpdateControlStatus();
            OnValueChanged();
        }

        private void nbValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_element == null)
                return;
            // The explicit cast drops any fraction of the box's decimal value.
            m_element.ValueUInt16 = (ushort)nbValue.Value;
            OnValueChanged();
        }

        private void cbVariable_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_element == null)
                return;
            // Runs only on a selection the user commits, not on SetID calls.
            m_element.ValueVariableID = cbVariable.GetID();
            OnValueChanged();
        }
    }
}
