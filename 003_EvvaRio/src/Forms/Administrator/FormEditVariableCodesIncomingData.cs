/*
 * Edits the module's list of incoming variable codes in a list-and-detail form built on
 * FormBaseListModule. The selected row becomes m_element, OnDetailUpdate pushes its values into
 * the controls, and each control handler records history, writes one field back into m_element and
 * refreshes the buttons. The m_manual flag makes those handlers return early while the code itself
 * is setting control values. The ckExtra check box (BlockN0) controls whether the timer,
 * default-value and timeout fields are shown and whether a timer variable is required. Adding and
 * deleting go through Module.VariablesIncomingData and then raise a save event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvvaRio.FormBase;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using Language;
using Language.Data;

namespace EvvaRio.Forms.Administrator
{
    public class FormEditVariableCodesIncomingData : FormBaseListModule
    {
        #region elements

        /// <summary>
        /// The element shown and edited in the detail panel: taken from the selected row's Tag,
        /// replaced by a blank element on New or Delete, and null when no row is selected.
        /// </summary>
        VariableCodeIncomingData m_element;
        /// <summary>
        /// Only stored and returned through SetElementOld and GetElementOld for the base form.
        /// </summary>
        VariableCodeIncomingData m_elementOld;
        #endregion
        #region Lenguaje
        protected override LanguageElement[] OnGetLanguageElements()
        {
            return new LanguageElement[]
                       {
                           lbVariable,
                           lbVariableTimer,
                           lbDefaultValue,lbTimeProtection
                           
                       };
        }

        #endregion
        
        #region variablelist

        /// <summary>
        /// Read from Module on every access, so the list always follows the module currently
        /// assigned.
        /// </summary>
        ProtocolIncomingMsgData m_variableList { get { return Module.VariablesIncomingData; } }
        
        #endregion

        public FormEditVariableCodesIncomingData():base()
        {
            InitializeComponent();
            m_typeAutoSave = RendaLia.Enum.eAutoSaveType.Project;
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime && DesignMode) return;
        }
        
        protected override void OnLoad(EventArgs e)
        {
            //Inicialización de los controles
            InitializeControls();
            base.OnLoad(e);
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime && DesignMode) return;
        }

        void InitializeControls()
        {
            // While the filters are being set, any change events the combos raise are ignored by
            // the handlers below.
            m_manual = true;
            cbVariableCode.InitializationFilterNature(new object[]
                                                          {
                                                              ObvaRo.Enum.eNatureVar.Parameter,
                                                              ObvaRo.Enum.eNatureVar.Data,
                                                              ObvaRo.Enum.eNatureVar.Event,
                                                              ObvaRo.Enum.eNatureVar.Timer
                                                          });
            cbVariableCodeTimer.InitializationFilterNature(new object[] { ObvaRo.Enum.eNatureVar.Timer });
            m_manual = false;
        }

        void UpDateStatusControl()
        {
            // When BlockN0 is false, the timer variable, default value and timeout protection rows
            // are hidden together.
            var t = m_element.BlockN0;
            lbVariableTimer.Visible = cbVariableCodeTimer.Visible = t;
            lbDefaultValue.Visible = txtDValue.Visible = t;
            lbTimeProtection.Visible = txtTP.Visible = t;
        }

        void UpDateDeltaValueRange()
        {
            //actualiza el rango del valor defecto que podrán tomar, y se cambia si fuera necesario
            txtDValue.DataSourceType = m_element.VariableCode;
            // The data source type is set first so the value is applied under the selected
            // variable's type. Reading ValueInt32 back then stores whatever the control holds, so
            // the element and the control agree.
            txtDValue.Value = m_element.DefaultValue;
            m_element.DefaultValue = txtDValue.ValueInt32;
        }

        private void cbVariableCode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Skipped during programmatic updates; otherwise filling the detail would record
            // history and rewrite the element.
            if (m_manual) return;
            OnHistoryDo();
            m_element.VariableCodeID = cbVariableCode.GetID();
            // Clears the error highlight that CheckDetail sets when no variable is chosen.
            cbVariableCode.UseStyleColors = false;
            UpDateDeltaValueRange();
            SetButtonsStatus();
        }

        private void ckExtra_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();
            m_element.BlockN0 = ckExtra.Checked;
            // The default value is re-evaluated before visibility changes, so the hidden fields
            // still hold a value that matches the variable.
            UpDateDeltaValueRange();
            SetButtonsStatus();
            UpDateStatusControl();
        }

        private void cbVariableCodeTimer_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();
            m_element.VariableCodeTimerID = cbVariableCodeTimer.GetID();
            cbVariableCodeTimer.UseStyleColors = false;
            SetButtonsStatus();
        }

        private void txtDValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();
            m_element.DefaultValue = txtDValue.ValueInt32;
            SetButtonsStatus();
        }

        private void txtTP_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();
            m_element.TimeoutProtection = txtTP.ValueInt16;
            SetButtonsStatus();
        }
        
        protected override void OnSelectionElement(DataGridViewRow row)
        {
            // With no row selected, m_element is null, and OnDetailUpdate then leaves the controls
            // as they are.
            if (row == null)
            {
                m_element = null;
                return;
            }
            m_element = this.Copy<VariableCodeIncomingData>(row.Tag);
        }

        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();
            if (m_element == null) return;
            // Setting the controls fires their change events, and m_manual keeps those events from
            // recording history or writing back into the element.
            m_manual = true;
            cbVariableCode.SetID(m_element.VariableCodeID);
            ckExtra.Checked = m_element.BlockN0;
            cbVariableCodeTimer.SetID(m_element.VariableCodeTimerID);
            UpDateDeltaValueRange();
            txtTP.Value = m_element.TimeoutProtection;
            m_manual = false;
            // Called after m_manual is cleared because visibility is display state, not an edit.
            UpDateStatusControl();
        }

        protected override void OnInitializeButtons()
        {
            base.OnInitializeButtons();
            // Undo and redo buttons are hidden, although the handlers still call OnHistoryDo.
            btUndo.Visible = btRedo.Visible = false;
        }

        protected override void OnInitializeControls()
        {
            cbVariableCode.Module = Module;
            cbVariableCodeTimer.Module = Module;
        }

        protected override BaseDataList Elements
        {
            get { return m_variableList.GetBaseList(); }
        }

        protected override bool CheckDetail()
        {
            // Guid.Empty means no variable is selected. The combo is focused and highlighted, and
            // the highlight stays until a selection is committed.
            if (m_element.VariableCodeID == Guid.Empty)
            {
                cbVariableCode.Focus();
                cbVariableCode.UseStyleColors = true;
                return false;
            }
            // A timer variable is required only when BlockN0 is set; without it,
            // VariableCodeTimerID may stay empty.
            if (m_element.BlockN0)
            {
                if (m_element.VariableCodeTimerID == Guid.Empty)
                {
                    cbVariableCodeTimer.Focus();
                    cbVariableCodeTimer.UseStyleColors = true;
                    return false;
                }
            }
            return true;
        }

        protected override void OnBtNew()
        {
            // Parent is set to the current module so the new element belongs to it.
            m_element = new VariableCodeIncomingData() { Parent = Module };
        }

        protected override void OnAddElement(BaseData element)
        {
            // The element passed in is expected to be a VariableCodeIncomingData; the cast throws
            // for any other type.
            m_variableList.AddElement((VariableCodeIncomingData)element, true);
            RaiseEventSave();
        }

        protected override void OnBtDelete()
        {
            // After removal, a fresh blank element replaces m_element so the detail panel no
            // longer points at the deleted entry.
            m_variableList.DeleteElement(m_element);
            OnBtNew();
            RaiseEventSave();

        }

        #region elementos
        #region forms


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
            m_element = (VariableCodeIncomingData)value;
        }

        protected override void SetElementOld(BaseData value)
        {
            m_elementOld = (VariableCodeIncomingData)value;
        }
        
        #endregion
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Only the designer-created components container is disposed here; the base form
            // handles its own resources.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        
        #endregion

        /// <summary>
        /// Lays out a two-column grid: variable, with-timer check box, timer variable, default
        /// value, and timeout protection in units of x100ms. The main combo lists External
        /// variables without an empty item, and the timer combo lists Internal variables with an
        /// empty item.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.scMain = new MetroFramework.Controls.MetroSplitContainer();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.cbVariableCodeTimer = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.lbVariable = new MetroFramework.Controls.MetroLabel();
            this.cbVariableCode = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.lbVariableTimer = new MetroFramework.Controls.MetroLabel();
            this.lbDefaultValue = new MetroFramework.Controls.MetroLabel();
            this.lbTimeProtection = new MetroFramework.Controls.MetroLabel();
            this.txtDValue = new EvvaRio.CustomControls.ControlValue();
            this.txtTP = new EvvaRio.CustomControls.ControlValue();
            this.ckExtra = new MetroFramework.Controls.MetroCheckBox();
            this.lbWithTime = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).BeginInit();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            this.panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.gbInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.metroDBLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTP)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.Size = new System.Drawing.Size(561, 212);
            this.splitContainer_main.SplitterDistance = 200;
            // 
            // panel_control
            // 
            this.panel_control.Controls.Add(this.gbInfo);
            this.panel_control.Size = new System.Drawing.Size(357, 181);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.scMain);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(357, 181);
            this.gbInfo.TabIndex = 2;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Info";
            this.gbInfo.UseStyleColors = true;
            // 
            // scMain
            // 
            this.scMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scMain.IsSplitterFixed = true;
            this.scMain.Location = new System.Drawing.Point(3, 20);
            this.scMain.Name = "scMain";
            this.scMain.Panel1Collapsed = true;
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel1);
            this.scMain.Size = new System.Drawing.Size(351, 158);
            this.scMain.SplitterDistance = 156;
            this.scMain.TabIndex = 3;
            this.scMain.UseSelectable = true;
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel1.ColumnCount = 2;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel1.Controls.Add(this.cbVariableCodeTimer, 1, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.lbVariable, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.cbVariableCode, 1, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbVariableTimer, 0, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.lbDefaultValue, 0, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.lbTimeProtection, 0, 4);
            this.metroDBLayoutPanel1.Controls.Add(this.txtDValue, 1, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.txtTP, 1, 4);
            this.metroDBLayoutPanel1.Controls.Add(this.ckExtra, 1, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.lbWithTime, 0, 1);
            this.metroDBLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 7;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(351, 159);
            this.metroDBLayoutPanel1.TabIndex = 2;
            // 
            // cbVariableCodeTimer
            // 
            this.cbVariableCodeTimer.AutoSize = true;
            this.cbVariableCodeTimer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariableCodeTimer.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbVariableCodeTimer.Editable = true;
            this.cbVariableCodeTimer.FormattingEnabled = true;
            this.cbVariableCodeTimer.ImageItem = false;
            this.cbVariableCodeTimer.ImageList = null;
            this.cbVariableCodeTimer.ItemHeight = 23;
            this.cbVariableCodeTimer.Location = new System.Drawing.Point(130, 59);
            this.cbVariableCodeTimer.LockExternalEvent = false;
            this.cbVariableCodeTimer.Module = null;
            this.cbVariableCodeTimer.Name = "cbVariableCodeTimer";
            this.cbVariableCodeTimer.NoModule = false;
            this.cbVariableCodeTimer.Nullable = true;
            this.cbVariableCodeTimer.PromptText = "";
            this.cbVariableCodeTimer.SelectedIndex = -1;
            this.cbVariableCodeTimer.SelectedItem = null;
            this.cbVariableCodeTimer.Size = new System.Drawing.Size(218, 29);
            this.cbVariableCodeTimer.TabIndex = 6;
            this.cbVariableCodeTimer.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbVariableCodeTimer.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariableCodeTimer.UseSelectable = true;
            this.cbVariableCodeTimer.WithEmptyItem = true;
            this.cbVariableCodeTimer.SelectionChangeCommitted += new System.EventHandler(this.cbVariableCodeTimer_SelectionChangeCommitted);
            // 
            // lbVariable
            // 
            this.lbVariable.AutoSize = true;
            this.lbVariable.FontSizeCustom = 0F;
            this.lbVariable.Location = new System.Drawing.Point(3, 0);
            this.lbVariable.Name = "lbVariable";
            this.lbVariable.Size = new System.Drawing.Size(55, 19);
            this.lbVariable.TabIndex = 3;
            this.lbVariable.Text = "Variable";
            // 
            // cbVariableCode
            // 
            this.cbVariableCode.AutoSize = true;
            this.cbVariableCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariableCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbVariableCode.Editable = false;
            this.cbVariableCode.FormattingEnabled = true;
            this.cbVariableCode.ImageItem = false;
            this.cbVariableCode.ImageList = null;
            this.cbVariableCode.ItemHeight = 23;
            this.cbVariableCode.Location = new System.Drawing.Point(130, 3);
            this.cbVariableCode.LockExternalEvent = false;
            this.cbVariableCode.Module = null;
            this.cbVariableCode.Name = "cbVariableCode";
            this.cbVariableCode.NoModule = false;
            this.cbVariableCode.Nullable = true;
            this.cbVariableCode.PromptText = "";
            this.cbVariableCode.SelectedIndex = -1;
            this.cbVariableCode.SelectedItem = null;
            this.cbVariableCode.Size = new System.Drawing.Size(218, 29);
            this.cbVariableCode.TabIndex = 5;
            this.cbVariableCode.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbVariableCode.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.External;
            this.cbVariableCode.UseSelectable = true;
            this.cbVariableCode.WithEmptyItem = false;
            this.cbVariableCode.SelectionChangeCommitted += new System.EventHandler(this.cbVariableCode_SelectionChangeCommitted);
            // 
            // lbVariableTimer
            // 
            this.lbVariableTimer.AutoSize = true;
            this.lbVariableTimer.FontSizeCustom = 0F;
            this.lbVariableTimer.Location = new System.Drawing.Point(3, 56);
            this.lbVariableTimer.Name = "lbVariableTimer";
            this.lbVariableTimer.Size = new System.Drawing.Size(93, 19);
            this.lbVariableTimer.TabIndex = 3;
            this.lbVariableTimer.Text = "Variable Timer";
            // 
            // lbDefaultValue
            // 
            this.lbDefaultValue.AutoSize = true;
            this.lbDefaultValue.FontSizeCustom = 0F;
            this.lbDefaultValue.Location = new System.Drawing.Point(3, 91);
            this.lbDefaultValue.Name = "lbDefaultValue";
            this.lbDefaultValue.Size = new System.Drawing.Size(84, 19);
            this.lbDefaultValue.TabIndex = 0;
            this.lbDefaultValue.Text = "Default Value";
            this.lbDefaultValue.WrapToLine = true;
            // 
            // lbTimeProtection
            // 
            this.lbTimeProtection.AutoSize = true;
            this.lbTimeProtection.FontSizeCustom = 0F;
            this.lbTimeProtection.Location = new System.Drawing.Point(3, 125);
            this.lbTimeProtection.Name = "lbTimeProtection";
            this.lbTimeProtection.Size = new System.Drawing.Size(121, 19);
            this.lbTimeProtection.TabIndex = 0;
            this.lbTimeProtection.Text = "Timeout protection";
            this.lbTimeProtection.WrapToLine = true;
            // 
            // txtDValue
            // 
            this.txtDValue.AutoSize = true;
            this.txtDValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.txtDValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtDValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtDValue.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDValue.ForceRange = false;
            this.txtDValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtDValue.Location = new System.Drawing.Point(130, 95);
            this.txtDValue.LockExternalEvent = false;
            this.txtDValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDValue.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDValue.Name = "txtDValue";
            this.txtDValue.Size = new System.Drawing.Size(72, 26);
            this.txtDValue.TabIndex = 4;
            this.txtDValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDValue.Unit = "";
            this.txtDValue.UseSelectable = true;
            this.txtDValue.ValueChanged += new System.EventHandler(this.txtDValue_ValueChanged);
            // 
            // txtTP
            // 
            this.txtTP.AutoSize = true;
            this.txtTP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.txtTP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtTP.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtTP.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTP.ForceRange = false;
            this.txtTP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtTP.Location = new System.Drawing.Point(130, 129);
            this.txtTP.LockExternalEvent = false;
            this.txtTP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTP.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTP.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTP.Name = "txtTP";
            this.txtTP.Size = new System.Drawing.Size(115, 26);
            this.txtTP.TabIndex = 4;
            this.txtTP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTP.Unit = "x100ms";
            this.txtTP.UseSelectable = true;
            this.txtTP.ValueChanged += new System.EventHandler(this.txtTP_ValueChanged);
            // 
            // ckExtra
            // 
            this.ckExtra.Location = new System.Drawing.Point(130, 38);
            this.ckExtra.Name = "ckExtra";
            this.ckExtra.Size = new System.Drawing.Size(113, 15);
            this.ckExtra.TabIndex = 7;
            this.ckExtra.UseSelectable = true;
            this.ckExtra.CheckedChanged += new System.EventHandler(this.ckExtra_CheckedChanged);
            // 
            // lbWithTime
            // 
            this.lbWithTime.AutoSize = true;
            this.lbWithTime.FontSizeCustom = 0F;
            this.lbWithTime.Location = new System.Drawing.Point(3, 35);
            this.lbWithTime.Name = "lbWithTime";
            this.lbWithTime.Size = new System.Drawing.Size(74, 19);
            this.lbWithTime.TabIndex = 0;
            this.lbWithTime.Text = "With Timer";
            this.lbWithTime.WrapToLine = true;
            // 
            // FormEditVariableCodesIncomingData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(571, 282);
            this.Name = "FormEditVariableCodesIncomingData";
            this.Tag = "Incoming Variable List";
            this.Text = "Incoming Variable List";
            this.splitContainer_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).EndInit();
            this.splitContainer_main.ResumeLayout(false);
            this.panel_control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.gbInfo.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private MetroFramework.Controls.MetroGroupBox gbInfo;
        private MetroFramework.Controls.MetroSplitContainer scMain;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private EvvaRio.CustomControls.ComboBoxVariableCode cbVariableCodeTimer;
        private MetroFramework.Controls.MetroLabel lbVariable;
        private EvvaRio.CustomControls.ComboBoxVariableCode cbVariableCode;
        private MetroFramework.Controls.MetroLabel lbVariableTimer;
        private MetroFramework.Controls.MetroLabel lbDefaultValue;
        private MetroFramework.Controls.MetroLabel lbTimeProtection;
        private EvvaRio.CustomControls.ControlValue txtDValue;
        private EvvaRio.CustomControls.ControlValue txtTP;
        private MetroFramework.Controls.MetroLabel lbWithTime;
        private MetroFramework.Controls.MetroCheckBox ckExtra;
    }
}
