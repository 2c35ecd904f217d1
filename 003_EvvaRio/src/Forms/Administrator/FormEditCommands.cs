/*
 * Edits the command list of the current Module on top of a list-module base form. Selecting a grid
 * row puts a copy of its command in m_element, OnDetailUpdate fills the detail controls from it,
 * and each control handler writes its change back into m_element. m_manual is raised while
 * OnDetailUpdate fills the controls, so those programmatic changes neither record history nor
 * re-enter the handlers. Adding, deleting and reordering act on the module's Commands collection
 * and raise save and refresh events. A Refresh_CommandList event for this same module
 * reinitializes the form, and the chosen load decides which output channel the pattern combo
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using MetroFramework.Controls;
using MetroFramework.Forms;
using RendaLia;
using RendaLia.Data;
using ObvaRo;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using ObvaRo.Data;
using ObvaRo.Interface;
using ObvaRo.Data.Base_Class;
using Language.Data;
using DataSourceChange.Data;
using ID_Label = RendaLia.ID_Label;

namespace EvvaRio.Forms.Administrator
{
    public class FormEditCommands : EvvaRio.FormBase.FormBaseListModule
    {
        /// <summary>
        /// Working command: set from the selected row, from OnBtNew or by SetElement, and read by
        /// every change handler and by GetElement.
        /// </summary>
        Command m_element = null;
        /// <summary>
        /// Only read and written through GetElementOld and SetElementOld on behalf of the base
        /// form.
        /// </summary>
        Command m_elementOld = null;


        /// <summary>
        /// Labels handed to the base form as this form's language elements.
        /// </summary>
        protected override LanguageElement[] OnGetLanguageElements()
        {
            return new LanguageElement[]{          
                this.lbDescription,
                this.lbPriority,
                this.lbCondition,
                this.lbVariable,
                this.lbVariableValue,
                this.lbLoad,
                this.lbPattern                                 
            };
        }

        /// <summary>
        /// Without a Module this yields a new, empty Commands on each access, so nothing added to
        /// or moved in it is kept between calls.
        /// </summary>
        Commands m_commandList 
        {
            get
            {
                if (null == Module)
		        {
                    return new ObvaRo.Data.Project.Commands();
		        }
		        return Module.Commands;
            }
        }


        /// <summary>
        /// Output at the position held in the command's IndexLoad, or null when no command is being
        /// edited; it feeds cbPattern and UpdateStatusControls.
        /// </summary>
        IChannelOutput m_channel
        {
            get
            {
                if (null == m_element)
                {
                    return null;
                }
                return Module.GetOutputByPos(m_element.IndexLoad);
            }
        }

        public FormEditCommands()
        {
            InitializeComponent();
            // Set before the design-time check, so it holds in the designer as well.
            m_enableMove = true;
            // In the designer the form returns here without subscribing to engine events.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime ||
                DesignMode == true)
            {
                return;
            }
            // Subscribes to Refresh_CommandList, which is handled in OnRefreshElementStatus.
            this.RaiseEventAdd(eContext.Refresh_CommandList);
        }

        /// <summary>
        /// Actualiza los valores desde el engine
        /// </summary>
        protected override void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {
            base.OnRefreshElementStatus(sender, context, arg);
            if (context == eContext.Refresh_CommandList)
            { 
                // OnAddElement and OnBtDelete pass Module as the first argument, so a form editing
                // another module ignores the event.
                if (arg[ 0 ] != this.Module)
                {
                    return;
                }
                this.Initialize();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Filters are set before base.OnLoad, so they are already in place when the base load
            // runs.
            this.InitializeComboBoxs();
            base.OnLoad(e);
        }

        private void InitializeComboBoxs()
        {
            // Only command-nature unsigned-byte variables are listed, matching the byte stored in
            // ValueCmd.
            this.cbVariableCode.InitializationFilterNature(eNatureVar.Command);
            this.cbVariableCode.InitializationFilterType(eTypeVar.Unsigned_Byte);
            this.cbCondition.TypeConditon = eTypeOperandoExp.Both;
        }

        protected override void OnInitializeControls()
        {
            this.cbVariableCode.Module = Module;
            this.cbCondition.Module = Module;
            this.cbLoads.Module = Module;
        }

        /// <summary>
        /// Points nbValue at the chosen variable, shows the stored ValueCmd, then reads ValueByte
        /// back, so ValueCmd ends up as whatever byte the control kept; because OnDetailUpdate
        /// calls this too, loading a command can change its ValueCmd.
        /// </summary>
        private void UpDateDeltaValueRange()
        {
            this.nbValue.DataSourceType = m_element.VariableCode;
            this.nbValue.Value = m_element.ValueCmd;
            m_element.ValueCmd = this.nbValue.ValueByte;
        }

        private void UpdateStatusControls()
        {
            // The pattern combo is enabled only when the command's load resolves to a channel that
            // is not empty.
            this.cbPattern.Enabled = m_channel != null && !m_channel.IsEmpty();
        }

        #region Eventos Privados

        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            // Every handler returns at once while m_manual is set, and most call OnHistoryDo
            // before changing the command.
            if (m_manual == true) return;
            OnHistoryDo();
            m_element.Desc = this.txtDesc.Text.Trim();
            SetButtonsStatus();
        }

        private void nbPriority_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual == true) return;
            OnHistoryDo();
            m_element.Priority = this.nbPriority.ValueByte;
            SetButtonsStatus();
        }

        private void ckNegate_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual == true) return;
            m_element.Negate = this.ckNegate.Checked;
            SetButtonsStatus();
        }

        private void cbCondition_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual == true) return;
            OnHistoryDo();
            m_element.ConditionID = this.cbCondition.GetID();
            SetButtonsStatus();
        }

        private void cbVariableCode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual == true) return;
            OnHistoryDo();
            m_element.VariableCodeID = this.cbVariableCode.GetID();
            // The command takes the variable combo's module as its parent.
            m_element.Parent = this.cbVariableCode.Module;
            // A new variable means nbValue must be re-bound and ValueCmd re-read.
            this.UpDateDeltaValueRange();
            SetButtonsStatus();
        }

        private void nbValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual == true) return;          
            OnHistoryDo();
            m_element.ValueCmd = this.nbValue.ValueByte;
            SetButtonsStatus();
        }

        private void cbLoads_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual == true) return;
            OnHistoryDo();
            m_element.LoadID = this.cbLoads.GetID();
            //El indice de la salida siempre debe pertenecer al objeto
            m_element.IndexLoad = this.Module.GetPositionByOutputID( m_element.LoadID);
            // The pattern list is rebuilt for the newly chosen channel, and the earlier PatternID
            // is selected again in it.
            this.cbPattern.Initialize(this.Module, m_channel);
            this.cbPattern.SetID(m_element.PatternID);
            SetButtonsStatus();
            // Re-evaluated because the channel has changed.
            UpdateStatusControls();
        }

        private void cbPattern_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual == true) return;
            OnHistoryDo();
            m_element.PatternID = cbPattern.GetID();
            SetButtonsStatus();
        }

        #endregion

        protected override void OnBtMoveBefore()
        {
            // Moves the command within the module's list; OnBtMoveAfter does the same in the other
            // direction.
            MoveUp<ObvaRo.Data.Project.Command>(this.m_commandList);
        }

        protected override void OnBtMoveAfter()
        {
            MoveDown<ObvaRo.Data.Project.Command>(this.m_commandList);         
        }

        protected override void OnSelectionElement(System.Windows.Forms.DataGridViewRow row)
        {
            // With no row, m_element is cleared and OnDetailUpdate leaves the controls as they
            // are.
            if (row == null)
            {
                this.m_element = null;
                return;
            }
            this.m_element = this.Copy<ObvaRo.Data.Project.Command>(row.Tag);
        }

        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();

            if (null == this.m_element)
            {
                return;
            }

            // Stops the change handlers from writing back while the controls are filled.
            m_manual = true;

            this.txtDesc.Text = this.m_element.Desc;
            this.txtDesc.SelectAll();
            this.txtDesc.Focus();

            // Priority runs from the designer minimum of 0 up to 15.
            this.nbPriority.Maximum = new decimal(15);
            this.nbPriority.Value = this.m_element.Priority;
            this.ckNegate.Checked = this.m_element.Negate;
            this.cbCondition.SetID(this.m_element.ConditionID);
            this.cbVariableCode.SetID(this.m_element.VariableCodeID);
            // Called after the variable is set, so nbValue is bound to this command's variable.
            this.UpDateDeltaValueRange();
            this.cbLoads.SetID(this.m_element.LoadID);
            // m_channel comes from m_element.IndexLoad, so the pattern list follows the stored
            // load rather than the combo.
            this.cbPattern.Initialize(this.Module, m_channel);
            this.cbPattern.SetID(this.m_element.PatternID);
            m_manual = false;
            // Called after m_manual is cleared, once every control holds the command's values.
            this.UpdateStatusControls();          
        }
                  
        protected override void OnInitializeButtons()
        {
            base.OnInitializeButtons();
            // Undo and redo buttons are hidden on this form.
            this.btUndo.Visible = false;
            this.btRedo.Visible = false;
        }
         

        /// <summary>
        /// The base form reads the command list through this property.
        /// </summary>
        protected override ObvaRo.Data.BaseDataList Elements
        {
            get { return this.m_commandList.GetBaseList(); }
        }

        /// <summary>
        /// Returns false and focuses the first failing field: the description still equal to the
        /// new-command label, or no condition, load or pattern selected; the variable and value are
        /// not checked.
        /// </summary>
        protected override bool CheckDetail()
        {
            if (this.txtDesc.Text == Global.Instance.DefineLabels.GetValue(ID_Label.NEW_COMMAND))
            {
                this.txtDesc.SelectAll();
                this.txtDesc.Focus();
                return false;
            }
            if (this.cbCondition.SelectedItem == null)
            {
                this.cbCondition.Focus();
                return false;
            }
            if (this.cbLoads.SelectedItem == null)
            {
                this.cbLoads.Focus();
                return false;
            }
            if (this.cbPattern.SelectedItem == null)
            {
                this.cbPattern.Focus();
                return false;
            }
            return true;
        }


        /// <summary>
        /// Builds a new command labelled with the default text and owned by Module; the fields are
        /// not filled here, and CheckDetail rejects the command until that label is changed.
        /// </summary>
        protected override void OnBtNew()
        {
            this.m_element = new Command();
            this.m_element.Desc = Global.Instance.DefineLabels.GetValue(ID_Label.NEW_COMMAND);
            this.m_element.Parent = Module;
            this.txtDesc.SelectAll();
            this.txtDesc.Focus();
        }

        protected override void OnAddElement(BaseData element)
        {
            this.m_commandList.AddElement((Command)element, true);
            // Save first, then the list-changed event, then the refresh carrying Module, the
            // element and false; OnBtDelete sends true in the same place.
            this.RaiseEventSave();
            this.RaiseEvent(eContext.ProjectCommandListChanged);
            this.RaiseEvent(eContext.Refresh_CommandList, Module, element, false);
        }

        protected override void OnBtDelete()
        {
            // Held because OnBtNew replaces m_element before the refresh event passes on the
            // deleted command.
            Command element = this.m_element;
            this.m_commandList.DeleteElement(this.m_element);
            this.OnBtNew();
            this.RaiseEventSave();
            this.RaiseEvent(eContext.ProjectCommandListChanged);
            this.RaiseEvent(eContext.Refresh_CommandList, Module, element, true);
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
            m_element = (Command)value;
        }

        protected override void SetElementOld(BaseData value)
        {
            m_elementOld = (Command)value;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el diseñador de Windows Forms

        /// <summary>
        /// Container for the designer's components, released in Dispose.
        /// </summary>
        private IContainer components;
        private MetroGroupBox gbInfo;
        private MetroLabel lbDescription;
        private MetroTextBox txtDesc;
        private MetroSplitContainer scMain;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private MetroLabel lbPriority;
        private EvvaRio.CustomControls.ControlValue nbPriority;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel2;
        private EvvaRio.CustomControls.ComboBoxVariableCode cbVariableCode;
        private MetroLabel lbVariableValue;
        private MetroLabel lbPattern;
        private EvvaRio.CustomControls.ControlValue nbValue;
        private MetroLabel lbCondition;
        private MetroLabel lbVariable;
        private EvvaRio.CustomControls.ComboBoxCondition cbCondition;
        private EvvaRio.CustomControls.ComboBoxLoads cbLoads;
        private MetroLabel lbLoad;
        private EvvaRio.CustomControls.ComboBoxPattern cbPattern;
        private MetroLabel metroLabel1;
        private MetroCheckBox ckNegate;
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.scMain = new MetroFramework.Controls.MetroSplitContainer();
            this.metroDBLayoutPanel2 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.nbValue = new EvvaRio.CustomControls.ControlValue();
            this.cbVariableCode = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.nbPriority = new EvvaRio.CustomControls.ControlValue();
            this.lbPriority = new MetroFramework.Controls.MetroLabel();
            this.lbCondition = new MetroFramework.Controls.MetroLabel();
            this.lbVariable = new MetroFramework.Controls.MetroLabel();
            this.cbCondition = new EvvaRio.CustomControls.ComboBoxCondition();
            this.lbPattern = new MetroFramework.Controls.MetroLabel();
            this.cbLoads = new EvvaRio.CustomControls.ComboBoxLoads();
            this.lbLoad = new MetroFramework.Controls.MetroLabel();
            this.cbPattern = new EvvaRio.CustomControls.ComboBoxPattern();
            this.lbVariableValue = new MetroFramework.Controls.MetroLabel();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.lbDescription = new MetroFramework.Controls.MetroLabel();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.ckNegate = new MetroFramework.Controls.MetroCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).BeginInit();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            this.panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.gbInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.metroDBLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbPriority)).BeginInit();
            this.metroDBLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.Size = new System.Drawing.Size(533, 336);
            this.splitContainer_main.SplitterDistance = 200;
            // 
            // panel_control
            // 
            this.panel_control.Controls.Add(this.gbInfo);
            this.panel_control.Size = new System.Drawing.Size(329, 305);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.scMain);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(329, 305);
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
            this.scMain.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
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
            this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel2);
            this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel1);
            this.scMain.Size = new System.Drawing.Size(323, 282);
            this.scMain.SplitterDistance = 156;
            this.scMain.TabIndex = 3;
            this.scMain.UseSelectable = true;
            // 
            // metroDBLayoutPanel2
            // 
            this.metroDBLayoutPanel2.ColumnCount = 2;
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel2.Controls.Add(this.ckNegate, 0, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.nbValue, 1, 4);
            this.metroDBLayoutPanel2.Controls.Add(this.cbVariableCode, 1, 3);
            this.metroDBLayoutPanel2.Controls.Add(this.nbPriority, 1, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.lbPriority, 0, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.lbCondition, 0, 2);
            this.metroDBLayoutPanel2.Controls.Add(this.lbVariable, 0, 3);
            this.metroDBLayoutPanel2.Controls.Add(this.cbCondition, 1, 2);
            this.metroDBLayoutPanel2.Controls.Add(this.lbPattern, 0, 8);
            this.metroDBLayoutPanel2.Controls.Add(this.cbLoads, 1, 5);
            this.metroDBLayoutPanel2.Controls.Add(this.lbLoad, 0, 5);
            this.metroDBLayoutPanel2.Controls.Add(this.cbPattern, 1, 8);
            this.metroDBLayoutPanel2.Controls.Add(this.lbVariableValue, 0, 4);
            this.metroDBLayoutPanel2.Controls.Add(this.metroLabel1, 0, 1);
            this.metroDBLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroDBLayoutPanel2.Location = new System.Drawing.Point(0, 49);
            this.metroDBLayoutPanel2.Name = "metroDBLayoutPanel2";
            this.metroDBLayoutPanel2.RowCount = 9;
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel2.Size = new System.Drawing.Size(323, 233);
            this.metroDBLayoutPanel2.TabIndex = 3;
            // 
            // nbValue
            // 
            this.nbValue.AutoSize = true;
            this.nbValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.nbValue.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbValue.ForceRange = false;
            this.nbValue.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.nbValue.Location = new System.Drawing.Point(98, 133);
            this.nbValue.LockExternalEvent = false;
            this.nbValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbValue.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbValue.Name = "nbValue";
            this.nbValue.Size = new System.Drawing.Size(72, 26);
            this.nbValue.TabIndex = 4;
            this.nbValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbValue.Unit = "";
            this.nbValue.UseSelectable = true;
            this.nbValue.ValueChanged += new System.EventHandler(this.nbValue_ValueChanged);
            // 
            // cbVariableCode
            // 
            this.cbVariableCode.AutoSize = true;
            this.cbVariableCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariableCode.Editable = true;
            this.cbVariableCode.FormattingEnabled = true;
            this.cbVariableCode.ImageItem = false;
            this.cbVariableCode.ImageList = null;
            this.cbVariableCode.ItemHeight = 23;
            this.cbVariableCode.Location = new System.Drawing.Point(98, 97);
            this.cbVariableCode.LockExternalEvent = false;
            this.cbVariableCode.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariableCode.Module = null;
            this.cbVariableCode.Name = "cbVariableCode";
            this.cbVariableCode.NoModule = false;
            this.cbVariableCode.Nullable = true;
            this.cbVariableCode.PromptText = "";
            this.cbVariableCode.SelectedIndex = -1;
            this.cbVariableCode.SelectedItem = null;
            this.cbVariableCode.Size = new System.Drawing.Size(220, 29);
            this.cbVariableCode.TabIndex = 5;
            this.cbVariableCode.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
            this.cbVariableCode.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariableCode.UseSelectable = true;
            this.cbVariableCode.WithEmptyItem = true;
            this.cbVariableCode.SelectionChangeCommitted += new System.EventHandler(this.cbVariableCode_SelectionChangeCommitted);
            // 
            // nbPriority
            // 
            this.nbPriority.AutoSize = true;
            this.nbPriority.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbPriority.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbPriority.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbPriority.Dock = System.Windows.Forms.DockStyle.Left;
            this.nbPriority.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbPriority.ForceRange = false;
            this.nbPriority.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.nbPriority.Location = new System.Drawing.Point(98, 4);
            this.nbPriority.LockExternalEvent = false;
            this.nbPriority.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbPriority.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbPriority.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbPriority.Name = "nbPriority";
            this.nbPriority.Size = new System.Drawing.Size(72, 26);
            this.nbPriority.TabIndex = 1;
            this.nbPriority.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbPriority.Unit = "";
            this.nbPriority.UseSelectable = true;
            this.nbPriority.ValueChanged += new System.EventHandler(this.nbPriority_ValueChanged);
            // 
            // lbPriority
            // 
            this.lbPriority.AutoSize = true;
            this.lbPriority.FontSizeCustom = 0F;
            this.lbPriority.Location = new System.Drawing.Point(3, 0);
            this.lbPriority.Name = "lbPriority";
            this.lbPriority.Size = new System.Drawing.Size(51, 19);
            this.lbPriority.TabIndex = 0;
            this.lbPriority.Text = "Priority";
            // 
            // lbCondition
            // 
            this.lbCondition.AutoSize = true;
            this.lbCondition.FontSizeCustom = 0F;
            this.lbCondition.Location = new System.Drawing.Point(3, 59);
            this.lbCondition.Name = "lbCondition";
            this.lbCondition.Size = new System.Drawing.Size(66, 19);
            this.lbCondition.TabIndex = 6;
            this.lbCondition.Text = "Condition";
            // 
            // lbVariable
            // 
            this.lbVariable.AutoSize = true;
            this.lbVariable.FontSizeCustom = 0F;
            this.lbVariable.Location = new System.Drawing.Point(3, 94);
            this.lbVariable.Name = "lbVariable";
            this.lbVariable.Size = new System.Drawing.Size(55, 19);
            this.lbVariable.TabIndex = 3;
            this.lbVariable.Text = "Variable";
            // 
            // cbCondition
            // 
            this.cbCondition.AutoSize = true;
            this.cbCondition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbCondition.Editable = true;
            this.cbCondition.FormattingEnabled = true;
            this.cbCondition.ImageItem = false;
            this.cbCondition.ImageList = null;
            this.cbCondition.ItemHeight = 23;
            this.cbCondition.Location = new System.Drawing.Point(98, 62);
            this.cbCondition.LockExternalEvent = false;
            this.cbCondition.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbCondition.Module = null;
            this.cbCondition.Name = "cbCondition";
            this.cbCondition.NoModule = false;
            this.cbCondition.Nullable = true;
            this.cbCondition.PromptText = "";
            this.cbCondition.SelectedIndex = -1;
            this.cbCondition.SelectedItem = null;
            this.cbCondition.Size = new System.Drawing.Size(220, 29);
            this.cbCondition.TabIndex = 7;
            this.cbCondition.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbCondition.TypeConditon = ObvaRo.Enum.eTypeOperandoExp.Both;
            this.cbCondition.UseSelectable = true;
            this.cbCondition.WithEmptyItem = false;
            this.cbCondition.SelectionChangeCommitted += new System.EventHandler(this.cbCondition_SelectionChangeCommitted);
            // 
            // lbPattern
            // 
            this.lbPattern.AutoSize = true;
            this.lbPattern.FontSizeCustom = 0F;
            this.lbPattern.Location = new System.Drawing.Point(3, 198);
            this.lbPattern.Name = "lbPattern";
            this.lbPattern.Size = new System.Drawing.Size(50, 19);
            this.lbPattern.TabIndex = 0;
            this.lbPattern.Text = "Pattern";
            this.lbPattern.WrapToLine = true;
            // 
            // cbLoads
            // 
            this.cbLoads.AutoSize = true;
            this.cbLoads.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbLoads.Editable = false;
            this.cbLoads.FormattingEnabled = true;
            this.cbLoads.ImageItem = false;
            this.cbLoads.ImageList = null;
            this.cbLoads.ItemHeight = 23;
            this.cbLoads.Location = new System.Drawing.Point(98, 166);
            this.cbLoads.LockExternalEvent = false;
            this.cbLoads.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbLoads.Module = null;
            this.cbLoads.Name = "cbLoads";
            this.cbLoads.NoModule = false;
            this.cbLoads.Nullable = false;
            this.cbLoads.PromptText = "";
            this.cbLoads.SelectedIndex = -1;
            this.cbLoads.SelectedItem = null;
            this.cbLoads.Size = new System.Drawing.Size(220, 29);
            this.cbLoads.TabIndex = 8;
            this.cbLoads.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbLoads.UseSelectable = true;
            this.cbLoads.WithEmptyItem = false;
            this.cbLoads.SelectionChangeCommitted += new System.EventHandler(this.cbLoads_SelectionChangeCommitted);
            // 
            // lbLoad
            // 
            this.lbLoad.AutoSize = true;
            this.lbLoad.FontSizeCustom = 0F;
            this.lbLoad.Location = new System.Drawing.Point(3, 163);
            this.lbLoad.Name = "lbLoad";
            this.lbLoad.Size = new System.Drawing.Size(38, 19);
            this.lbLoad.TabIndex = 9;
            this.lbLoad.Text = "Load";
            // 
            // cbPattern
            // 
            this.cbPattern.AutoSize = true;
            this.cbPattern.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbPattern.Editable = true;
            this.cbPattern.FormattingEnabled = true;
            this.cbPattern.ImageItem = false;
            this.cbPattern.ImageList = null;
            this.cbPattern.ItemHeight = 23;
            this.cbPattern.Location = new System.Drawing.Point(98, 201);
            this.cbPattern.LockExternalEvent = false;
            this.cbPattern.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbPattern.Module = null;
            this.cbPattern.Name = "cbPattern";
            this.cbPattern.NoModule = false;
            this.cbPattern.Nullable = true;
            this.cbPattern.PromptText = "";
            this.cbPattern.SelectedIndex = -1;
            this.cbPattern.SelectedItem = null;
            this.cbPattern.Size = new System.Drawing.Size(220, 29);
            this.cbPattern.TabIndex = 10;
            this.cbPattern.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbPattern.UseSelectable = true;
            this.cbPattern.WithEmptyItem = false;
            this.cbPattern.SelectionChangeCommitted += new System.EventHandler(this.cbPattern_SelectionChangeCommitted);
            // 
            // lbVariableValue
            // 
            this.lbVariableValue.AutoSize = true;
            this.lbVariableValue.FontSizeCustom = 0F;
            this.lbVariableValue.Location = new System.Drawing.Point(3, 129);
            this.lbVariableValue.Name = "lbVariableValue";
            this.lbVariableValue.Size = new System.Drawing.Size(89, 19);
            this.lbVariableValue.TabIndex = 0;
            this.lbVariableValue.Text = "Variable value";
            this.lbVariableValue.WrapToLine = true;
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.ColumnCount = 1;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel1.Controls.Add(this.lbDescription, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.txtDesc, 0, 1);
            this.metroDBLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 2;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(323, 49);
            this.metroDBLayoutPanel1.TabIndex = 0;
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
            this.lbDescription.FontSizeCustom = 0F;
            this.lbDescription.Location = new System.Drawing.Point(3, 0);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(74, 19);
            this.lbDescription.TabIndex = 3;
            this.lbDescription.Text = "Description";
            // 
            // txtDesc
            // 
            this.txtDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDesc.Lines = new string[0];
            this.txtDesc.Location = new System.Drawing.Point(3, 22);
            this.txtDesc.MaxLength = 32767;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.PasswordChar = '\0';
            this.txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDesc.SelectedText = "";
            this.txtDesc.Size = new System.Drawing.Size(317, 24);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontSizeCustom = 0F;
            this.metroLabel1.Location = new System.Drawing.Point(3, 34);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(13, 19);
            this.metroLabel1.TabIndex = 6;
            this.metroLabel1.Text = "!";
            // 
            // ckNegate
            // 
            this.ckNegate.Location = new System.Drawing.Point(98, 37);
            this.ckNegate.Name = "ckNegate";
            this.ckNegate.Size = new System.Drawing.Size(20, 19);
            this.ckNegate.TabIndex = 11;
            this.ckNegate.UseSelectable = true;
            this.ckNegate.CheckedChanged += new System.EventHandler(this.ckNegate_CheckedChanged);
            // 
            // FormEditCommands
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(543, 406);
            this.Name = "FormEditCommands";
            this.Tag = "List Command";
            this.Text = "List Command";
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
            this.metroDBLayoutPanel2.ResumeLayout(false);
            this.metroDBLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbPriority)).EndInit();
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
