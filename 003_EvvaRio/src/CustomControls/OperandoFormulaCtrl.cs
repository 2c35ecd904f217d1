/*
 * Edits one formula operand through three child controls: a type combo, a numeric box for constant
 * values and a variable combo. SetElement binds an OperandoFormula and fills the children from it;
 * after that, each user edit writes straight into the element's Value and raises ValueChanged.
 * Every path that changes the children from code sets m_manual, so the handlers skip those
 * changes. SetElement must run before the user touches the control, since the handlers and
 * IsCompiled read m_element with no null check.
 */
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using MetroFramework.Controls;
using EvvaRio.Tools;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using static ObvaRo.Enum.Tables;
using System.Drawing;

namespace EvvaRio.CustomControls
{
    /// <summary>
    /// Definisce un controllo UC che rappresenta un operando 
    /// </summary>
    public class OperandoFormulaCtrl : MetroUserControl
    {
        /// <summary>
        /// Oggetto che rappresenta l'elemento
        /// </summary>
        private OperandoFormula m_element;

        /// <summary>
        /// True while code itself is setting the child controls; each of the three handlers then
        /// returns without writing to m_element or raising ValueChanged.
        /// </summary>
        private bool m_manual;

        /// <summary>
        /// Inizializza un oggetto di tipo 
        /// <see cref="OperandoFormulaCtrl"/>
        /// </summary>
        public OperandoFormulaCtrl()
        {
            this.InitializeComponent();
            // The numeric box starts hidden, and UpDataControlStatus does nothing until an element
            // is set, so it stays hidden until SetElement.
            this.txtValue.Visible = false;
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime && this.DesignMode)
                return;
            this.InitializeComboBox();
        }

        public void SetElement(OperandoFormula element, Module module)
        {
            this.m_element = element;
            this.UpDataControlStatus();
            // Set after the visibility update and cleared at the end, so selecting the type and
            // filling the boxes below don't feed back into the element.
            this.m_manual = true;

            this.cbVariable.Module = module;
            // Clears any variable left from a previously bound element; it is set again below only
            // for a variable operand.
            this.cbVariable.SetID(Guid.Empty);

            eTypeOperando type = m_element.GetTypeValue();

            cbType.SelectedItem = TypeOperandoDefine.GetItem((int)type);

            // Only Const fills the numeric box and only Variable_Code sets the variable; any other
            // type leaves both boxes as they already are.
            if (type == eTypeOperando.Const)
                Tools.ControlTools.InitializeNumericBox(this.txtValue, type, this.m_element.Value);
            else
                if (type == eTypeOperando.Variable_Code)
                    this.cbVariable.SetID((Guid)this.m_element.Value);

            this.m_manual = false;
        }

        private void InitializeComboBox()
        {
            // The current selections are restored after the data source is rebuilt; at
            // construction both are still null.
            var selectedType = this.cbType.SelectedItem;
            var selectedVariable = this.cbVariable.SelectedItem;
            this.m_manual = true;
            this.cbType.DataSource = null;
            // A number is offered as Const only (the short types read back as Const).
            this.cbType.DataSource = TypeOperandoDefine.ItemsExclude(eTypeOperando.Unsigned_Short, eTypeOperando.Signed_Short);
            this.cbVariable.PopItems(null);
            this.cbType.SelectedItem = selectedType;
            this.cbVariable.SelectedItem = selectedVariable;
            this.m_manual = false;
            this.UpDataControlStatus();
        }

        private void UpDataControlStatus()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime && this.DesignMode)
                return;
            if (this.m_element == null)
                return;
            // Exactly one value editor is visible: the variable combo for Variable_Code, the
            // numeric box for every other type.
            this.txtValue.Visible = this.m_element.GetTypeValue() != eTypeOperando.Variable_Code;
            this.cbVariable.Visible = this.m_element.GetTypeValue() == eTypeOperando.Variable_Code;
        }

        private void cbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.m_manual)
                return;
            // Switching the type resets Value to a default that fits the new type: Guid.Empty for
            // a variable, with the variable box cleared to match, 0 otherwise.
            eTypeOperando value = (eTypeOperando)TypeOperandoDefine.GetValue(cbType.SelectedItem);
            if (value == eTypeOperando.Variable_Code)
            {
                this.m_element.Value = Guid.Empty;
                this.cbVariable.SetID(Guid.Empty);
            }
            else
            {
                // Only Value is assigned; the selected type itself is not stored, and the calls
                // below read it back through GetTypeValue.
                this.m_element.Value = 0;
                // The guard keeps txtValue_ValueChanged from writing back whatever value the
                // reinitialized box takes.
                this.m_manual = true;
                Tools.ControlTools.InitializeNumericBox(this.txtValue, m_element.GetTypeValue());
                this.m_manual = false;
            }
            this.UpDataControlStatus();
            this.OnValueChanged();
        }

        private void txtValue_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_manual)
                return;
            // The box's value is cast to int, so a fraction is dropped: 3.9 is stored as 3.
            this.m_element.Value = (int)this.txtValue.Value;
            this.OnValueChanged();
        }

        private void cbVariable_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.m_manual)
                return;
            this.m_element.Value = this.cbVariable.GetID();
            this.OnValueChanged();
        }

        public Boolean IsCompiled()
        {
            // True for any non-variable operand; a variable operand counts as complete only once
            // cbVariable has a selected item.
            return (this.m_element.GetTypeValue() != eTypeOperando.Variable_Code) || (this.cbVariable.SelectedItem != null);
        }

        #region Evento

        private EventHandler m_valueChanged;

        public event EventHandler ValueChanged
        {
            add
            {
                // Lock-free subscribe: combine with the list just read, and retry if another
                // thread replaced the field before CompareExchange stored the result.
                EventHandler eventHandler = this.m_valueChanged;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)System.Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.m_valueChanged, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = this.m_valueChanged;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.m_valueChanged, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        public void OnValueChanged()
        {
            // Copied to a local so an unsubscribe between the null check and the call can't null
            // it; handlers get this control as sender and null as args.
            EventHandler eventHandler = this.m_valueChanged;
            if (eventHandler == null)
                return;
            eventHandler(this, null);
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbType = new EvvaRio.CustomControls.ComboBoxBase();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel();
            this.txtValue = new MetroFramework.Controls.MetroNumericUpDown();
            this.cbVariable = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.metroDBLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
            this.SuspendLayout();
            // 
            // cbType
            // 
            this.cbType.FormattingEnabled = true;
            this.cbType.ImageItem = false;
            this.cbType.ImageList = null;
            this.cbType.ItemHeight = 23;
            this.cbType.Location = new System.Drawing.Point(0, 0);
            this.cbType.Margin = new System.Windows.Forms.Padding(0);
            this.cbType.Name = "cbType";
            this.cbType.Nullable = false;
            this.cbType.Size = new System.Drawing.Size(120, 29);
            this.cbType.TabIndex = 0;
            this.cbType.UseSelectable = true;
            this.cbType.SelectionChangeCommitted += new System.EventHandler(this.cbType_SelectionChangeCommitted);
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel1.ColumnCount = 3;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.Controls.Add(this.txtValue, 2, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.cbVariable, 1, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.cbType, 0, 0);
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 1;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(440, 29);
            this.metroDBLayoutPanel1.TabIndex = 1;
            // 
            // txtValue
            // 
            this.txtValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.txtValue.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtValue.Location = new System.Drawing.Point(340, 1);
            this.txtValue.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.txtValue.MaximumSize = new System.Drawing.Size(100, 0);
            this.txtValue.MinimumSize = new System.Drawing.Size(100, 0);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(100, 26);
            this.txtValue.TabIndex = 0;
            this.txtValue.UseSelectable = true;
            this.txtValue.ValueChanged += new System.EventHandler(this.txtValue_ValueChanged);
            // 
            // cbVariable
            // 
            this.cbVariable.AutoSize = true;
            this.cbVariable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariable.Editable = true;
            this.cbVariable.FormattingEnabled = true;
            this.cbVariable.ImageItem = false;
            this.cbVariable.ImageList = null;
            this.cbVariable.ItemHeight = 23;
            this.cbVariable.Location = new System.Drawing.Point(123, 0);
            this.cbVariable.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.cbVariable.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariable.Module = null;
            this.cbVariable.Name = "cbVariable";
            this.cbVariable.NoModule = false;
            this.cbVariable.Nullable = true;
            this.cbVariable.PromptText = "";
            this.cbVariable.SelectedIndex = -1;
            this.cbVariable.SelectedItem = null;
            this.cbVariable.Size = new System.Drawing.Size(214, 29);
            this.cbVariable.TabIndex = 0;
            this.cbVariable.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbVariable.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal_External;
            this.cbVariable.UseSelectable = true;
            this.cbVariable.WithEmptyItem = false;
            this.cbVariable.SelectionChangeCommitted += new System.EventHandler(this.cbVariable_SelectionChangeCommitted);
            // 
            // OperandoFormulaCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.metroDBLayoutPanel1);
            this.Name = "OperandoFormulaCtrl";
            this.Size = new System.Drawing.Size(440, 29);
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ComboBoxBase cbType;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private MetroNumericUpDown txtValue;
        private ComboBoxVariableCode cbVariable;

        #endregion

        #endregion
    }
}
