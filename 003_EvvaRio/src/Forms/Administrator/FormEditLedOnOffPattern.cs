/*
 * Edits the LED on/off patterns of a module in a list-plus-detail form. Selecting a row puts a
 * copy of its pattern into m_element, and OnDetailUpdate writes that pattern's fields into the
 * controls while m_manual is set. Each user edit then records a history step with OnHistoryDo,
 * writes one field of m_element, refreshes the buttons and, for timing fields, restarts the LED
 * preview. The pattern type decides which of three panels is shown and whether the preview is
 * visible. New, add and delete go through Module.LedOnOffPatterns and then raise a save event and
 * a list-refresh event.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataSourceChange.Data;
using EvvaRio.CustomControls;
using EvvaRio.FormBase;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using RendaLia;
using RendaLia.Data;
using Language.Data;
using ID_Label = RendaLia.ID_Label;
using Tables = ObvaRo.Enum.Tables;

#endregion

namespace EvvaRio.Forms.Administrator
{
    public class FormEditLedOnOffPattern : FormBaseListModule
    {
        /// <summary>
        /// Working pattern that every change handler writes to; null after a null row is selected.
        /// </summary>
        private LedOnOffPattern m_element;
        /// <summary>
        /// Read and written only through GetElementOld and SetElementOld, which the base form
        /// calls.
        /// </summary>
        private LedOnOffPattern m_elementOld;

        /// <summary>
        /// Gives the base form the group box and labels whose texts it localizes; lbFormula is not
        /// in the list.
        /// </summary>
        protected override LanguageElement[] OnGetLanguageElements()
        {
            return new LanguageElement[]
                {
                    gbInfo, lbDescription, lbType, lbBesimo, lbBitTime, lbStatus, lbTOn, lbTOff, lbFrequency, lbVariable
                };
        }

        public FormEditLedOnOffPattern()
        {
            InitializeComponent();
        }

        #region override functions

        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad, so the combo data sources and Module are already set when
            // the base load code runs.
            InitializeComboBoxs();
            base.OnLoad(e);
        }

        private void InitializeComboBoxs()
        {
            cbType.DataSource = Tables.TypeLedOnOffPatternDefine;
            cbPrefix.DataSource = Tables.FrequencyDefine;
            // Both code combos receive the form's Module; the designer leaves it null.
            cbVariable.Module = Module;
            cbFormula.Module = Module;
        }


        protected override void OnInitializeControls()
        {
        }

        /// <summary>
        /// Exactly one panel matches the type. The preview shows only for Pattern_0 and Pattern_1.
        /// Blinking is always stopped first and restarted only if the preview is visible, so for
        /// Pattern_2 it stays off.
        /// </summary>
        private void UpDateStatusControl()
        {
            pnlPattern0.Visible = m_element.Type == eTypePattern.Pattern_0;
            pnlPattern1.Visible = m_element.Type == eTypePattern.Pattern_1;
            pnlPattern2.Visible = m_element.Type == eTypePattern.Pattern_2;
            ledControl.Visible = m_element.Type == eTypePattern.Pattern_0 || m_element.Type == eTypePattern.Pattern_1;
            ledControl.BlinkDisable();
            UpDateStatusControlLed();
        }

        /// <summary>
        /// The preview blinks with the pattern's interval and status arrays; the third argument is
        /// true only for Pattern_1.
        /// </summary>
        protected void UpDateStatusControlLed()
        {
            if (ledControl.Visible)
            {
                ledControl.BlinkEnable(m_element.GetIntevalArray(), m_element.GetStatusArray(),
                                       m_element.Type == eTypePattern.Pattern_1);
            }
        }

        /// <summary>
        /// Each handler returns early while m_manual is true, so values that OnDetailUpdate writes
        /// into the controls neither add history nor change m_element. OnHistoryDo runs before the
        /// field is changed.
        /// </summary>
        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            m_element.Desc = txtDesc.Text.Trim();
            SetButtonsStatus();
        }

        private void cbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            // The selected item is mapped back to the enum, then the panels and preview are
            // switched to the new type.
            m_element.Type =
                (eTypePattern)Tables.TypeLedOnOffPatternDefine.GetValue(cbType.SelectedItem);
            SetButtonsStatus();
            UpDateStatusControl();
        }

        /// <summary>
        /// The trackbar range is 1 to 16, so the byte cast cannot overflow. The bitmap's bit count
        /// follows N: for example, a slider at 8 sets N to 8 and the bitmap to 8 bits.
        /// </summary>
        private void tbBesimo_Scroll(object sender, ScrollEventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            m_element.N = (byte)tbBesimo.Value;
            bmpStatusLogic.NBit = m_element.N;
            SetButtonsStatus();
            UpDateStatusControlLed();
        }

        private void nbBitTime_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            m_element.BitTime = nbBitTime.ValueByte;
            SetButtonsStatus();
            UpDateStatusControlLed();
        }


        /// <summary>
        /// The bitmap is read back whole into StatusLogicN on any bit change.
        /// </summary>
        private void bmpStatusLogic_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            m_element.StatusLogicN = bmpStatusLogic.GetBitmap();
            SetButtonsStatus();
            UpDateStatusControlLed();
        }


        private void nbTOn_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            m_element.TOn = nbTOn.ValueByte;
            SetButtonsStatus();
            UpDateStatusControlLed();
        }

        private void nbTOff_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            m_element.TOff = nbTOff.ValueByte;
            SetButtonsStatus();
            UpDateStatusControlLed();
        }


        /// <summary>
        /// The prefix, variable and formula handlers do not touch the preview, because these
        /// controls sit on the Pattern_2 panel, where the LED is hidden.
        /// </summary>
        private void cbPrefix_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            m_element.Prefix = (eFrequency)Tables.FrequencyDefine.GetValue(cbPrefix.SelectedItem);
            SetButtonsStatus();
        }

        private void cbVariable_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            // Stores the ID of the chosen code, not the combo item itself.
            m_element.VariableCodeSourceID = cbVariable.GetID();
            SetButtonsStatus();
        }


        private void cbFormula_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            m_element.FormulaID = cbFormula.GetID();
            SetButtonsStatus();
        }


        #endregion

        #region Overrides functio

        /// <summary>
        /// A null row clears the working element. Otherwise edits act on the value that Copy
        /// returns from the row's Tag.
        /// </summary>
        protected override void OnSelectionElement(DataGridViewRow row)
        {
            if (row == null)
            {
                m_element = null;
                return;
            }
            m_element = Copy<LedOnOffPattern>(row.Tag);
        }

        /// <summary>
        /// m_manual stays true across all control writes so that no change handler fires into
        /// m_element. nbBitTime.Maximum is raised to 127 before Value is set, because the designer
        /// leaves both its limits at 0. NBit is set before SetBitmap, so the bitmap is applied at
        /// the pattern's width. UpDateStatusControl runs after m_manual is cleared.
        /// </summary>
        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();
            if (m_element == null)
                return;
            m_manual = true;
            txtDesc.Text = m_element.Desc;
            txtDesc.SelectAll();
            txtDesc.Focus();
            cbType.SelectedItem = Tables.TypeLedOnOffPatternDefine.GetItem(m_element.Type);
            tbBesimo.Value = m_element.N;
            nbBitTime.Maximum = 127;
            nbBitTime.Value = m_element.BitTime;
            bmpStatusLogic.NBit = m_element.N;
            bmpStatusLogic.SetBitmap(m_element.StatusLogicN);
            nbTOn.Value = m_element.TOn;
            nbTOff.Value = m_element.TOff;
            cbPrefix.SelectedItem = Tables.FrequencyDefine.GetItem(m_element.Prefix);
            cbVariable.SetID(m_element.VariableCodeSourceID);
            cbFormula.SetID(m_element.FormulaID);
            m_manual = false;
            UpDateStatusControl();
        }


        /// <summary>
        /// Undo and redo buttons are hidden for this form.
        /// </summary>
        protected override void OnInitializeButtons()
        {
            base.OnInitializeButtons();
            btUndo.Visible = false;
            btRedo.Visible = false;
        }

        /// <summary>
        /// The list has a single column, whose header comes from the CH_Type label.
        /// </summary>
        protected override void OnInitializeColumns()
        {
            DataGridViewColumn col = CreateColumnText((Global.Instance.DefineLabels.GetValue(ID_Label.CH_Type)));
            lw_elements.Columns.Add(col);
        }

        protected override BaseDataList Elements
        {
            get { return Module.LedOnOffPatterns.GetBaseList(); }
        }

        /// <summary>
        /// Rejects the detail while the description still equals the default new-pattern label, and
        /// focuses the text so it can be retyped. Pattern_2 also needs a selected variable;
        /// Pattern_0 and Pattern_1 add no check.
        /// </summary>
        protected override bool CheckDetail()
        {
            if (txtDesc.Text == Global.Instance.DefineLabels.GetValue(ID_Label.NEW_PATTERN))
            {
                txtDesc.SelectAll();
                txtDesc.Focus();
                return false;
            }
            switch (m_element.Type)
            {
                case eTypePattern.Pattern_2:
                    if (cbVariable.SelectedItem == null)
                    {
                        cbVariable.Focus();
                        return false;
                    }

                    break;

                case eTypePattern.Pattern_0:
                    break;

                case eTypePattern.Pattern_1:
                    break;
            }
            return true;
        }

        /// <summary>
        /// The default description set here is the one CheckDetail rejects until the user changes
        /// it. Parent is set to the current module.
        /// </summary>
        protected override void OnBtNew()
        {
            m_element = new LedOnOffPattern();
            m_element.Desc = Global.Instance.DefineLabels.GetValue(ID_Label.NEW_PATTERN);
            m_element.Parent = Module;
            txtDesc.SelectAll();
            txtDesc.Focus();
        }

        /// <summary>
        /// The element is added to the module's list, then a save event is raised and the LED
        /// pattern lists are told to refresh.
        /// </summary>
        protected override void OnAddElement(BaseData element)
        {
            Module.LedOnOffPatterns.AddElement((LedOnOffPattern)element,true);
            RaiseEventSave();
            RaiseEvent(eContext.Refresh_LedOnOffList, Module);
        }

        /// <summary>
        /// After the delete, OnBtNew replaces m_element with a fresh pattern, so the form never
        /// keeps pointing at the removed one.
        /// </summary>
        protected override void OnBtDelete()
        {
            Module.LedOnOffPatterns.DeleteElement(m_element);

            OnBtNew();
            RaiseEventSave();
            RaiseEvent(eContext.Refresh_LedOnOffList, Module);
        }

        /// <summary>
        /// These four accessors let the base form read and replace the current and previous
        /// elements without knowing the concrete type.
        /// </summary>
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
            m_element = (LedOnOffPattern)(value);
        }

        protected override void SetElementOld(BaseData value)
        {
            m_elementOld = (LedOnOffPattern)(value);
        }

        #endregion

        #region Codice generato da Progettazione Windows Form

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditLedOnOffPattern));
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.scMain = new MetroFramework.Controls.MetroSplitContainer();
            this.pnlPattern2 = new System.Windows.Forms.DBLayoutPanel();
            this.lbFrequency = new MetroFramework.Controls.MetroLabel();
            this.lbVariable = new MetroFramework.Controls.MetroLabel();
            this.cbPrefix = new EvvaRio.CustomControls.ComboBoxBase();
            this.cbVariable = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.pnlPattern1 = new System.Windows.Forms.DBLayoutPanel();
            this.nbTOn = new EvvaRio.CustomControls.ControlValue();
            this.nbTOff = new EvvaRio.CustomControls.ControlValue();
            this.lbTOn = new MetroFramework.Controls.MetroLabel();
            this.lbTOff = new MetroFramework.Controls.MetroLabel();
            this.pnlPattern0 = new System.Windows.Forms.DBLayoutPanel();
            this.lbStatus = new MetroFramework.Controls.MetroLabel();
            this.lbBesimo = new MetroFramework.Controls.MetroLabel();
            this.nbBitTime = new EvvaRio.CustomControls.ControlValue();
            this.tbBesimo = new MetroFramework.Controls.MetroTrackBar();
            this.lbBitTime = new MetroFramework.Controls.MetroLabel();
            this.bmpStatusLogic = new EvvaRio.CustomControls.BitmapCtrl();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel();
            this.ledControl = new EvvaRio.CustomControls.LedControl();
            this.lbDescription = new MetroFramework.Controls.MetroLabel();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            this.lbType = new MetroFramework.Controls.MetroLabel();
            this.cbType = new EvvaRio.CustomControls.ComboBoxBase();
            this.cbFormula = new EvvaRio.CustomControls.ComboBoxFormula();
            this.lbFormula = new MetroFramework.Controls.MetroLabel();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            this.panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.gbInfo.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.pnlPattern2.SuspendLayout();
            this.pnlPattern1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTOff)).BeginInit();
            this.pnlPattern0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbBitTime)).BeginInit();
            this.metroDBLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledControl)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.Size = new System.Drawing.Size(564, 404);
            this.splitContainer_main.SplitterDistance = 200;
            // 
            // panel_control
            // 
            this.panel_control.Controls.Add(this.gbInfo);
            this.panel_control.Size = new System.Drawing.Size(360, 348);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.scMain);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(360, 348);
            this.gbInfo.TabIndex = 0;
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
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1Collapsed = true;
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.pnlPattern2);
            this.scMain.Panel2.Controls.Add(this.pnlPattern1);
            this.scMain.Panel2.Controls.Add(this.pnlPattern0);
            this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel1);
            this.scMain.Size = new System.Drawing.Size(354, 325);
            this.scMain.SplitterDistance = 156;
            this.scMain.TabIndex = 3;
            this.scMain.UseSelectable = true;
            // 
            // pnlPattern2
            // 
            this.pnlPattern2.AutoSize = true;
            this.pnlPattern2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlPattern2.ColumnCount = 2;
            this.pnlPattern2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.pnlPattern2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlPattern2.Controls.Add(this.lbFrequency, 0, 0);
            this.pnlPattern2.Controls.Add(this.lbVariable, 0, 1);
            this.pnlPattern2.Controls.Add(this.cbPrefix, 1, 0);
            this.pnlPattern2.Controls.Add(this.cbVariable, 1, 1);
            this.pnlPattern2.Controls.Add(this.cbFormula, 1, 2);
            this.pnlPattern2.Controls.Add(this.lbFormula, 0, 2);
            this.pnlPattern2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPattern2.Location = new System.Drawing.Point(0, 214);
            this.pnlPattern2.Name = "pnlPattern2";
            this.pnlPattern2.RowCount = 3;
            this.pnlPattern2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern2.Size = new System.Drawing.Size(354, 105);
            this.pnlPattern2.TabIndex = 2;
            this.pnlPattern2.Visible = false;
            // 
            // lbFrequency
            // 
            this.lbFrequency.AutoSize = true;
            this.lbFrequency.FontSizeCustom = 0F;
            this.lbFrequency.Location = new System.Drawing.Point(3, 0);
            this.lbFrequency.Name = "lbFrequency";
            this.lbFrequency.Size = new System.Drawing.Size(69, 19);
            this.lbFrequency.TabIndex = 0;
            this.lbFrequency.Text = "Frequency";
            // 
            // lbVariable
            // 
            this.lbVariable.AutoSize = true;
            this.lbVariable.FontSizeCustom = 0F;
            this.lbVariable.Location = new System.Drawing.Point(3, 35);
            this.lbVariable.Name = "lbVariable";
            this.lbVariable.Size = new System.Drawing.Size(57, 19);
            this.lbVariable.TabIndex = 1;
            this.lbVariable.Text = "Variable";
            // 
            // cbPrefix
            // 
            this.cbPrefix.FormattingEnabled = true;
            this.cbPrefix.ImageItem = false;
            this.cbPrefix.ImageList = null;
            this.cbPrefix.ItemHeight = 23;
            this.cbPrefix.Location = new System.Drawing.Point(93, 3);
            this.cbPrefix.Name = "cbPrefix";
            this.cbPrefix.Nullable = false;
            this.cbPrefix.Size = new System.Drawing.Size(170, 29);
            this.cbPrefix.TabIndex = 0;
            this.cbPrefix.UseSelectable = true;
            this.cbPrefix.SelectionChangeCommitted += new System.EventHandler(this.cbPrefix_SelectionChangeCommitted);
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
            this.cbVariable.Location = new System.Drawing.Point(93, 38);
            this.cbVariable.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariable.Module = null;
            this.cbVariable.Name = "cbVariable";
            this.cbVariable.NoModule = false;
            this.cbVariable.Nullable = true;
            this.cbVariable.PromptText = "";
            this.cbVariable.SelectedIndex = -1;
            this.cbVariable.SelectedItem = null;
            this.cbVariable.Size = new System.Drawing.Size(214, 29);
            this.cbVariable.TabIndex = 1;
            this.cbVariable.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbVariable.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariable.UseSelectable = true;
            this.cbVariable.WithEmptyItem = false;
            this.cbVariable.SelectionChangeCommitted += new System.EventHandler(this.cbVariable_SelectionChangeCommitted);
            // 
            // pnlPattern1
            // 
            this.pnlPattern1.AutoSize = true;
            this.pnlPattern1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlPattern1.ColumnCount = 2;
            this.pnlPattern1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.pnlPattern1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlPattern1.Controls.Add(this.nbTOn, 1, 0);
            this.pnlPattern1.Controls.Add(this.nbTOff, 1, 1);
            this.pnlPattern1.Controls.Add(this.lbTOn, 0, 0);
            this.pnlPattern1.Controls.Add(this.lbTOff, 0, 1);
            this.pnlPattern1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPattern1.Location = new System.Drawing.Point(0, 146);
            this.pnlPattern1.Name = "pnlPattern1";
            this.pnlPattern1.RowCount = 7;
            this.pnlPattern1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern1.Size = new System.Drawing.Size(354, 68);
            this.pnlPattern1.TabIndex = 1;
            this.pnlPattern1.Visible = false;
            // 
            // nbTOn
            // 
            this.nbTOn.AutoSize = true;
            this.nbTOn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbTOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbTOn.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTOn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbTOn.Location = new System.Drawing.Point(83, 4);
            this.nbTOn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbTOn.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTOn.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTOn.Name = "nbTOn";
            this.nbTOn.Size = new System.Drawing.Size(111, 26);
            this.nbTOn.TabIndex = 0;
            this.nbTOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbTOn.Unit = "x10ms";
            this.nbTOn.UseSelectable = true;
            this.nbTOn.ValueChanged += new System.EventHandler(this.nbTOn_ValueChanged);
            // 
            // nbTOff
            // 
            this.nbTOff.AutoSize = true;
            this.nbTOff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbTOff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbTOff.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTOff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbTOff.Location = new System.Drawing.Point(83, 38);
            this.nbTOff.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbTOff.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTOff.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTOff.Name = "nbTOff";
            this.nbTOff.Size = new System.Drawing.Size(111, 26);
            this.nbTOff.TabIndex = 1;
            this.nbTOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbTOff.Unit = "x10ms";
            this.nbTOff.UseSelectable = true;
            this.nbTOff.ValueChanged += new System.EventHandler(this.nbTOff_ValueChanged);
            // 
            // lbTOn
            // 
            this.lbTOn.AutoSize = true;
            this.lbTOn.FontSizeCustom = 0F;
            this.lbTOn.Location = new System.Drawing.Point(3, 0);
            this.lbTOn.Name = "lbTOn";
            this.lbTOn.Size = new System.Drawing.Size(38, 19);
            this.lbTOn.TabIndex = 0;
            this.lbTOn.Text = "T On";
            // 
            // lbTOff
            // 
            this.lbTOff.AutoSize = true;
            this.lbTOff.FontSizeCustom = 0F;
            this.lbTOff.Location = new System.Drawing.Point(3, 34);
            this.lbTOff.Name = "lbTOff";
            this.lbTOff.Size = new System.Drawing.Size(39, 19);
            this.lbTOff.TabIndex = 1;
            this.lbTOff.Text = "T Off";
            // 
            // pnlPattern0
            // 
            this.pnlPattern0.AutoSize = true;
            this.pnlPattern0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlPattern0.ColumnCount = 2;
            this.pnlPattern0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.pnlPattern0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlPattern0.Controls.Add(this.lbStatus, 0, 2);
            this.pnlPattern0.Controls.Add(this.lbBesimo, 0, 0);
            this.pnlPattern0.Controls.Add(this.nbBitTime, 1, 1);
            this.pnlPattern0.Controls.Add(this.tbBesimo, 1, 0);
            this.pnlPattern0.Controls.Add(this.lbBitTime, 0, 1);
            this.pnlPattern0.Controls.Add(this.bmpStatusLogic, 1, 2);
            this.pnlPattern0.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPattern0.Location = new System.Drawing.Point(0, 54);
            this.pnlPattern0.Name = "pnlPattern0";
            this.pnlPattern0.RowCount = 7;
            this.pnlPattern0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern0.Size = new System.Drawing.Size(354, 92);
            this.pnlPattern0.TabIndex = 0;
            this.pnlPattern0.Visible = false;
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.FontSizeCustom = 0F;
            this.lbStatus.Location = new System.Drawing.Point(3, 63);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(74, 19);
            this.lbStatus.TabIndex = 2;
            this.lbStatus.Text = "Status Logic";
            this.lbStatus.WrapToLine = true;
            // 
            // lbBesimo
            // 
            this.lbBesimo.AutoSize = true;
            this.lbBesimo.FontSizeCustom = 0F;
            this.lbBesimo.Location = new System.Drawing.Point(3, 0);
            this.lbBesimo.Name = "lbBesimo";
            this.lbBesimo.Size = new System.Drawing.Size(58, 19);
            this.lbBesimo.TabIndex = 0;
            this.lbBesimo.Text = "B-esimo";
            // 
            // nbBitTime
            // 
            this.nbBitTime.AutoSize = true;
            this.nbBitTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbBitTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbBitTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbBitTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbBitTime.Location = new System.Drawing.Point(83, 33);
            this.nbBitTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbBitTime.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbBitTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbBitTime.Name = "nbBitTime";
            this.nbBitTime.Size = new System.Drawing.Size(111, 26);
            this.nbBitTime.TabIndex = 1;
            this.nbBitTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbBitTime.Unit = "x10ms";
            this.nbBitTime.UseSelectable = true;
            this.nbBitTime.ValueChanged += new System.EventHandler(this.nbBitTime_ValueChanged);
            // 
            // tbBesimo
            // 
            this.tbBesimo.BackColor = System.Drawing.Color.Transparent;
            this.tbBesimo.Location = new System.Drawing.Point(83, 3);
            this.tbBesimo.Maximum = 16;
            this.tbBesimo.Minimum = 1;
            this.tbBesimo.Name = "tbBesimo";
            this.tbBesimo.Size = new System.Drawing.Size(253, 23);
            this.tbBesimo.TabIndex = 3;
            this.tbBesimo.Value = 16;
            this.tbBesimo.Scroll += new System.Windows.Forms.ScrollEventHandler(this.tbBesimo_Scroll);
            // 
            // lbBitTime
            // 
            this.lbBitTime.AutoSize = true;
            this.lbBitTime.FontSizeCustom = 0F;
            this.lbBitTime.Location = new System.Drawing.Point(3, 29);
            this.lbBitTime.Name = "lbBitTime";
            this.lbBitTime.Size = new System.Drawing.Size(57, 19);
            this.lbBitTime.TabIndex = 1;
            this.lbBitTime.Text = "Bit Time";
            // 
            // bmpStatusLogic
            // 
            this.bmpStatusLogic.AutoSize = true;
            this.bmpStatusLogic.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bmpStatusLogic.BitExclusive = false;
            this.bmpStatusLogic.InvertBit = true;
            this.bmpStatusLogic.LabelStart = 0;
            this.bmpStatusLogic.Location = new System.Drawing.Point(80, 63);
            this.bmpStatusLogic.Margin = new System.Windows.Forms.Padding(0);
            this.bmpStatusLogic.Name = "bmpStatusLogic";
            this.bmpStatusLogic.NBit = 16;
            this.bmpStatusLogic.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.bmpStatusLogic.Size = new System.Drawing.Size(256, 29);
            this.bmpStatusLogic.TabIndex = 2;
            this.bmpStatusLogic.UseSelectable = true;
            this.bmpStatusLogic.ValueChanged += new System.EventHandler(this.bmpStatusLogic_ValueChanged);
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.ColumnCount = 3;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 132F));
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.metroDBLayoutPanel1.Controls.Add(this.ledControl, 2, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbDescription, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.txtDesc, 0, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.lbType, 1, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.cbType, 1, 1);
            this.metroDBLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 2;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(354, 54);
            this.metroDBLayoutPanel1.TabIndex = 0;
            // 
            // ledControl
            // 
            this.ledControl.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ledControl.BackColor = System.Drawing.Color.Transparent;
            this.ledControl.Color = EvvaRio.CustomControls.LedControl.eColor.Green;
            this.ledControl.Image = ((System.Drawing.Image)(resources.GetObject("ledControl.Image")));
            this.ledControl.Location = new System.Drawing.Point(311, 3);
            this.ledControl.Name = "ledControl";
            this.metroDBLayoutPanel1.SetRowSpan(this.ledControl, 2);
            this.ledControl.Size = new System.Drawing.Size(32, 32);
            this.ledControl.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ledControl.TabIndex = 4;
            this.ledControl.TabStop = false;
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
            this.lbDescription.FontSizeCustom = 0F;
            this.lbDescription.Location = new System.Drawing.Point(3, 0);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(74, 19);
            this.lbDescription.TabIndex = 0;
            this.lbDescription.Text = "Description";
            // 
            // txtDesc
            // 
            this.txtDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.txtDesc.Lines = new string[0];
            this.txtDesc.Location = new System.Drawing.Point(3, 22);
            this.txtDesc.MaxLength = 32767;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.PasswordChar = '\0';
            this.txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDesc.SelectedText = "";
            this.txtDesc.Size = new System.Drawing.Size(170, 29);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // lbType
            // 
            this.lbType.AutoSize = true;
            this.lbType.FontSizeCustom = 0F;
            this.lbType.Location = new System.Drawing.Point(179, 0);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(37, 19);
            this.lbType.TabIndex = 0;
            this.lbType.Text = "Type";
            // 
            // cbType
            // 
            this.cbType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbType.FormattingEnabled = true;
            this.cbType.ImageItem = false;
            this.cbType.ImageList = null;
            this.cbType.ItemHeight = 23;
            this.cbType.Location = new System.Drawing.Point(179, 22);
            this.cbType.Name = "cbType";
            this.cbType.Nullable = false;
            this.cbType.Size = new System.Drawing.Size(126, 29);
            this.cbType.TabIndex = 1;
            this.cbType.UseSelectable = true;
            this.cbType.SelectionChangeCommitted += new System.EventHandler(this.cbType_SelectionChangeCommitted);
            // 
            // cbFormula
            // 
            this.cbFormula.AutoSize = true;
            this.cbFormula.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbFormula.Editable = true;
            this.cbFormula.FormattingEnabled = true;
            this.cbFormula.ImageItem = false;
            this.cbFormula.ImageList = null;
            this.cbFormula.ItemHeight = 23;
            this.cbFormula.Location = new System.Drawing.Point(93, 73);
            this.cbFormula.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbFormula.Module = null;
            this.cbFormula.Name = "cbFormula";
            this.cbFormula.NoModule = false;
            this.cbFormula.Nullable = true;
            this.cbFormula.PromptText = "";
            this.cbFormula.SelectedIndex = -1;
            this.cbFormula.SelectedItem = null;
            this.cbFormula.Size = new System.Drawing.Size(199, 29);
            this.cbFormula.TabIndex = 3;
            this.cbFormula.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
            this.cbFormula.UseSelectable = true;
            this.cbFormula.WithEmptyItem = false;
            this.cbFormula.SelectionChangeCommitted += new System.EventHandler(this.cbFormula_SelectionChangeCommitted);
            // 
            // lbFormula
            // 
            this.lbFormula.AutoSize = true;
            this.lbFormula.FontSizeCustom = 0F;
            this.lbFormula.Location = new System.Drawing.Point(3, 70);
            this.lbFormula.Name = "lbFormula";
            this.lbFormula.Size = new System.Drawing.Size(58, 19);
            this.lbFormula.TabIndex = 1;
            this.lbFormula.Text = "Formula";
            // 
            // FormEditLedOnOffPattern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(574, 449);
            this.Name = "FormEditLedOnOffPattern";
            this.Tag = "List Led On/Off Pattern";
            this.Text = "List Led On/Off Pattern";
            this.splitContainer_main.Panel2.ResumeLayout(false);
            this.splitContainer_main.Panel2.PerformLayout();
            this.splitContainer_main.ResumeLayout(false);
            this.panel_control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.gbInfo.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.Panel2.PerformLayout();
            this.scMain.ResumeLayout(false);
            this.pnlPattern2.ResumeLayout(false);
            this.pnlPattern2.PerformLayout();
            this.pnlPattern1.ResumeLayout(false);
            this.pnlPattern1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTOff)).EndInit();
            this.pnlPattern0.ResumeLayout(false);
            this.pnlPattern0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbBitTime)).EndInit();
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroGroupBox gbInfo;
        private MetroFramework.Controls.MetroLabel lbDescription;
        private MetroFramework.Controls.MetroSplitContainer scMain;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        /// <summary>
        /// One of pnlPattern0, pnlPattern1 and pnlPattern2 is shown at a time, chosen by the
        /// pattern type in UpDateStatusControl.
        /// </summary>
        private System.Windows.Forms.DBLayoutPanel pnlPattern0;
        private MetroFramework.Controls.MetroLabel lbStatus;
        private MetroFramework.Controls.MetroLabel lbBesimo;
        private MetroFramework.Controls.MetroLabel lbBitTime;
        private MetroFramework.Controls.MetroLabel lbType;
        private System.Windows.Forms.DBLayoutPanel pnlPattern2;
        private MetroFramework.Controls.MetroLabel lbFrequency;
        private MetroFramework.Controls.MetroLabel lbVariable;
        private System.Windows.Forms.DBLayoutPanel pnlPattern1;
        private MetroFramework.Controls.MetroLabel lbTOn;
        private MetroFramework.Controls.MetroLabel lbTOff;
        private ControlValue nbBitTime;
        private BitmapCtrl bmpStatusLogic;
        private ControlValue nbTOn;
        private ControlValue nbTOff;
        private ComboBoxBase cbPrefix;
        private ComboBoxVariableCode cbVariable;
        /// <summary>
        /// Sets N, within a designer range of 1 to 16.
        /// </summary>
        private MetroFramework.Controls.MetroTrackBar tbBesimo;
        /// <summary>
        /// Preview that blinks the current pattern; hidden for Pattern_2.
        /// </summary>
        private LedControl ledControl;
        private MetroFramework.Controls.MetroTextBox txtDesc;
        private ComboBoxBase cbType;
        private ComboBoxFormula cbFormula;
        private MetroFramework.Controls.MetroLabel lbFormula;

        #endregion
    }
}
