/*
 * Edits one property operand: negate and quantization checkboxes, a type combo, and either a
 * numeric box or a variable combo for the value. SetElement binds the element and module; ForceTo
 * narrows the type list to one type, or restores the full list for TOT. Handlers copy user edits
 * into the element and raise ValueChanged, except while m_manual is set during programmatic
 * updates. UpDataControlStatus picks which value input is visible from the element's type.
 */
using System;
using System.Windows.Forms;
using ObvaRo.Data.Project;
using EvvaRio.Tools;
using ObvaRo.Enum;
using System.ComponentModel;

namespace EvvaRio.CustomControls
{
    public partial class OperandoPropCtrl
    {
        public event EventHandler ValueChanged;
        public void OnValueChanged() { if (ValueChanged != null) ValueChanged(this, null); }
        
        public OperandoPropCtrl()
        {
            InitializeComponent();

            // Stays hidden until UpDataControlStatus runs with a bound element.
            txtValue.Visible = false;
           
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime && DesignMode == true) return;
            InitializeComboBox();
        }
        bool m_manual = false;
        OperandoProp m_element = null;
        public void SetElement(OperandoProp element, Module module)
        {
            m_element = element;
            UpDataControlStatus();
            
            m_manual = true;

            ckNegate.Checked = m_element.Negate;
            ckQuantization.Checked = m_element.Quantization;

            cbVariable.Module = module;
            // Clears the variable selection first, so only a Variable_Code operand ends with a
            // variable selected; Const loads its value into the numeric box, and any other type
            // leaves the numeric box untouched.
            cbVariable.SetID(Guid.Empty);

            eTypeOperando ctype = m_element.GetTypeValue();
            cbType.SelectedItem = Tables.TypeOperandoDefine.GetItem((int)ctype);

            if (ctype == eTypeOperando.Const)
                Tools.ControlTools.InitializeNumericBox(txtValue, ctype, m_element.Value);
            else if (ctype == eTypeOperando.Variable_Code)
                cbVariable.SetID(m_element.GetGuidValue());

            m_manual = false;
        }
        public Boolean Extra
        {
            // Shows or hides the panel holding both checkboxes.
            set { pnlExtra.Visible = value; }
            get { return pnlExtra.Visible; }
        }
        public void ForceTo(eTypeOperando type)
        {
            // TOT restores the full type list rather than narrowing to it, and leaves the
            // element's type unchanged.
            if (type == eTypeOperando.TOT)
            {
                InitializeComboBox();
                return;
            }

            // The chosen variable and numeric value are captured before the data source is
            // replaced and put back afterwards, so narrowing the list keeps what was entered; the
            // cast drops any fraction.
            object itemVariable = cbVariable.SelectedItem;
            int value = (int)txtValue.Value;

            m_manual = true;
            cbType.DataSource = null;
            cbType.DataSource = ObvaRo.Enum.Tables.TypeOperandoDefine.ItemsInclude(type);
            cbType.SelectedItem = null;
            cbType.SelectedItem = ObvaRo.Enum.Tables.TypeOperandoDefine.GetItem(type);

            // ForceTo can run before SetElement, so the element's type is updated only when one is
            // bound.
            if (m_element != null)
                m_element.Type = type;

            cbVariable.PopItems(null);
            cbVariable.SelectedItemManual(itemVariable);

            // The numeric box is reset as Const whatever type was forced, keeping the captured
            // value.
            Tools.ControlTools.InitializeNumericBox(txtValue, eTypeOperando.Const, value);
            

            UpDataControlStatus();
            m_manual = false; //Permite que se generen eventos de cambio de valor
        }
        /// <summary>
        /// Loads every operand type except the short types, which read back as Const. Entered values are carried
        /// across the reload the same way as in ForceTo.
        /// </summary>
        private void InitializeComboBox()
        {
            object type = cbType.SelectedItem;
            object itemVariable = cbVariable.SelectedItem;
            int value = (int)txtValue.Value;
            // The numeric box is always rebuilt as Const here.
            eTypeOperando t = eTypeOperando.Const;
            
            object[] exclude = new object[2];
            exclude[0] = eTypeOperando.Unsigned_Short;
            exclude[1] = eTypeOperando.Signed_Short;

            m_manual = true;
            cbType.DataSource = null;
            cbType.DataSource = Tables.TypeOperandoDefine.ItemsExclude(exclude);
            // Restores the previous type selection; during construction it is null.
            cbType.SelectedItem = type;

            cbVariable.PopItems(null);
            cbVariable.SelectedItemManual(itemVariable);

            Tools.ControlTools.InitializeNumericBox(txtValue, t, value);

            m_manual = false;

            UpDataControlStatus();
        }
        private void UpDataControlStatus()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime && DesignMode == true) return;
            if (m_element == null) return;

            // Every type other than Variable_Code, Const included, uses the numeric box.
            txtValue.Visible = m_element.GetTypeValue() != eTypeOperando.Variable_Code;
            cbVariable.Visible = m_element.GetTypeValue() == eTypeOperando.Variable_Code;
        }
        private void ckNegate_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.Negate = ckNegate.Checked;
            OnValueChanged();
        }
        private void ckQuantization_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_element.Quantization = ckQuantization.Checked;
            OnValueChanged();
        }
        private void cbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;
            
            // The element takes the new type before the numeric box is reset, because the reset
            // reads its type from the element; the variable box then shows the element's variable,
            // none when the switch to Variable cleared it.
            eTypeOperando type = (eTypeOperando)Tables.TypeOperandoDefine.GetValue(cbType.SelectedItem);
            // Stored before the numeric reset, which reads the type back through GetTypeValue.
            m_element.Type = type;

            if (type != eTypeOperando.Variable_Code) //!= operandos internos OK
            {
                m_manual = true; //invalida eventos de cambio en valor
                Tools.ControlTools.InitializeNumericBox(txtValue, m_element.GetTypeValue());
                m_manual = false; //disparar eventos de cambio en valor
            }
            else
                cbVariable.SetID(m_element.GetGuidValue());

            UpDataControlStatus();
            OnValueChanged();
        }
        private void txtValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual == true) return;
            // The cast truncates: 3.7 is stored as 3.
            m_element.Value = (int)txtValue.Value;
            OnValueChanged();
        }
        private void cbVariable_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual == true) return;
            // The chosen variable's id goes into the same Value field that constants use.
            m_element.Value = cbVariable.GetID();
            OnValueChanged();
        }
        /// <summary>
        /// Needs a bound element; only Variable_Code operands can fail, and only when no variable
        /// is selected.
        /// </summary>
        public bool IsCompiled()
        {
            //SI NO ES VARIABLE ENTONCES ES OK!
            if (m_element.Type != eTypeOperando.Variable_Code) return true;

            //SI ES VARIABLE COMPROVAR QUE EL VALOR NO SEA VACIO!
            if (cbVariable.SelectedItem != null) return true;

            return false;
        }
    }
}
