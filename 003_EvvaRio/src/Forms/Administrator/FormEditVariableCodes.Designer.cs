using System;

namespace EvvaRio.Forms.Administrator
{
    public class FormEditVariableCodes : EvvaRio.FormBase.FormBaseListModule
    {
        #region Variables

        protected override Language.Data.LanguageElement[] OnGetLanguageElements()
        {
            return new Language.Data.LanguageElement[] { CH_Type, CH_Nature, CH_Order, CH_Data, gbInfo, lbDescription, 
                    lbTypeVar, lbNature, ckReadable, ckWriteable };
        }

        private System.Windows.Forms.DataGridViewColumn CH_Type;
        private System.Windows.Forms.DataGridViewColumn CH_Nature;
        private System.Windows.Forms.DataGridViewColumn CH_Order;
        private System.Windows.Forms.DataGridViewColumn CH_Data;

        private ObvaRo.Data.VariableCode m_element;
        private ObvaRo.Data.VariableCode m_elementOld;

        #endregion

        #region Constructors

        public FormEditVariableCodes()
        {
            InitializeComponent();
            CH_Type = CreateColumnText("Type Var");
            CH_Type.Name = "CH_Type";
            CH_Nature = CreateColumnText("Nature");
            CH_Nature.Name = "CH_Nature";
            CH_Order = CreateColumnNumber("Order");
            CH_Order.Name = "CH_Order";
            CH_Data = CreateColumnNumber("Data");
            CH_Data.Name = "CH_Data";
        }

        #endregion

        #region Form Methods

        /// <summary>
        /// Raises the Load event.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Initialize combo boxes.
            InitializeComboBoxs();

            // Call base class.
            base.OnLoad(e);

            // Check mode design.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
            {
                return;
            }
        }

        private void InitializeComboBoxs()
        {
            this.cbTypeVar.DataSource = ObvaRo.Enum.Tables.TypeVarDefine;
            this.cbNature.DataSource = ObvaRo.Enum.Tables.NatureVarDefine;
            gridItemUsed.Visible = this.IsAdministrator();
        }

        #endregion

        #region Initialisation

        /// <summary>
        /// Initialises the controls.
        /// </summary>
        protected override void OnInitializeControls()
        {
        }

        private void UpDateStatusControl()
        {
            this.ckWriteable.Visible = m_element.Nature == ObvaRo.Enum.eNatureVar.Data;
        }

        private void InitComboNature(ObvaRo.Enum.eTypeVar type)
        {
            this.cbNature.DataSource = null;
            object itemOld = cbNature.SelectedItem;
            this.cbNature.Items.Clear();
            foreach (Language.Data.LanguageEnum item in ObvaRo.Enum.Tables.NatureVarDefine)
            {
                ObvaRo.Enum.eNatureVar value = (ObvaRo.Enum.eNatureVar)item.Value;
                switch (value)
                {
                    case ObvaRo.Enum.eNatureVar.Command:
                    case ObvaRo.Enum.eNatureVar.Data:
                        cbNature.Items.Add(item);
                        break;
                    case ObvaRo.Enum.eNatureVar.Event:
                        if (type == ObvaRo.Enum.eTypeVar.Flag)
                            cbNature.Items.Add(item);
                        break;
                    case ObvaRo.Enum.eNatureVar.Parameter:
                        if (type == ObvaRo.Enum.eTypeVar.Unsigned_Byte)
                            cbNature.Items.Add(item);
                        break;
                    case ObvaRo.Enum.eNatureVar.Timer:
                        if (type == ObvaRo.Enum.eTypeVar.Unsigned_Short)
                            cbNature.Items.Add(item);
                        break;
                }
            }
            cbNature.SelectedItem = itemOld;
        }

        private void InitComboTypeVar(ObvaRo.Enum.eNatureVar nature)
        {
            this.cbTypeVar.DataSource = null;
            object itemOld = cbTypeVar.SelectedItem;
            this.cbTypeVar.Items.Clear();
            foreach (Language.Data.LanguageEnum item in ObvaRo.Enum.Tables.TypeVarDefine)
            {
                ObvaRo.Enum.eTypeVar value = (ObvaRo.Enum.eTypeVar)item.Value;
                if (nature == ObvaRo.Enum.eNatureVar.Event)
                {
                    if (value == ObvaRo.Enum.eTypeVar.Flag)
                        cbTypeVar.Items.Add(item);
                }
                else if (nature == ObvaRo.Enum.eNatureVar.Parameter)
                {
                    if (value == ObvaRo.Enum.eTypeVar.Unsigned_Byte)
                        cbTypeVar.Items.Add(item);
                }
                else if (nature == ObvaRo.Enum.eNatureVar.Timer)
                {
                    if (value == ObvaRo.Enum.eTypeVar.Unsigned_Short)
                        cbTypeVar.Items.Add(item);
                }
                else
                {
                    cbTypeVar.Items.Add(item);
                }
            }
            cbTypeVar.SelectedItem = itemOld;
            if(cbTypeVar.SelectedItem == null)
                cbTypeVar.SelectedItem = cbTypeVar.Items[0];
        }
        #endregion

        #region Events

        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            m_element.Desc = txtDesc.Text.Trim();
            this.SetButtonsStatus();
        }

        private void cbTypeVar_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            this.m_element.Type = (ObvaRo.Enum.eTypeVar)ObvaRo.Enum.Tables.TypeVarDefine.GetValue(this.cbTypeVar.SelectedItem);
            this.SetButtonsStatus();
            this.UpDateStatusControl();
        }

        private string SuggestedDesc
        {
            get
            {
                if (this.cbNature.SelectedItem == null)
                    return Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.NEW_VARIABLE_CODE);
                return string.Format("{0}_{1}", this.cbNature.SelectedItem, Module.Variables.GetNatureCount((ObvaRo.Enum.eNatureVar)ObvaRo.Enum.Tables.NatureVarDefine.GetValue(this.cbNature.SelectedItem)));
            }
        }

        private void InitializeSuggestedDesc()
        {
            this.txtDesc.Text = SuggestedDesc;
        }

        private void cbNature_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            m_element.Nature = (ObvaRo.Enum.eNatureVar)ObvaRo.Enum.Tables.NatureVarDefine.GetValue(this.cbNature.SelectedItem);
            this.InitializeSuggestedDesc();
            this.InitComboTypeVar(m_element.Nature);
            this.cbTypeVar_SelectionChangeCommitted(this.cbTypeVar, null);
            this.SetButtonsStatus();
        }

        private void ckReadable_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            m_element.Readable = ckReadable.Checked;
            this.SetButtonsStatus();
        }

        private void ckWriteable_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            OnHistoryDo();
            m_element.Writable = ckWriteable.Checked;
            this.SetButtonsStatus();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Gives information to selection element.
        /// </summary>
        protected override void OnSelectionElement(System.Windows.Forms.DataGridViewRow row)
        {
            if (row == null)
            {
                m_element = null;
                return;
            }
            m_element = this.Copy<ObvaRo.Data.VariableCode>(row.Tag);
        }

        /// <summary>
        /// Details update.
        /// </summary>
        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();
            if (m_element == null)
                return;

            m_manual = true;
            // Sets description - Selects all text.
            this.txtDesc.Text = m_element.Desc;
            this.txtDesc.SelectAll();
            // Sets the focus.
            this.txtDesc.Focus();

            this.cbNature.SelectedItem = ObvaRo.Enum.Tables.NatureVarDefine.GetItem(m_element.Nature);
            this.InitComboTypeVar(m_element.Nature);
            this.cbTypeVar.SelectedItem = ObvaRo.Enum.Tables.TypeVarDefine.GetItem(m_element.Type);
            this.ckReadable.Checked = m_element.Readable;
            this.ckWriteable.Checked = m_element.Writable;
            m_manual = false;
            this.UpDateStatusControl();

        }

        /// <summary>
        /// Initialise les boutons de gestion.
        /// </summary>
        protected override void OnInitializeButtons()
        {
            base.OnInitializeButtons();
            this.btUndo.Visible = false;
            this.btRedo.Visible = false;
        }

        /// <summary>
        /// Initializes the columns.
        /// </summary>
        protected override void OnInitializeColumns()
        {
            this.lw_elements.Columns.Add(CH_Type);
            this.lw_elements.Columns.Add(CH_Nature);
            this.lw_elements.Columns.Add(CH_Order);
            this.lw_elements.Columns.Add(CH_Data);
        }

        /// <summary>
        /// Gets the elements list.
        /// </summary>
        protected override ObvaRo.Data.BaseDataList Elements
        {
            get
            {
                return Module.Variables.GetBaseList();
            }
        }

        /// <summary>
        /// Checks details.
        /// </summary>
        protected override bool CheckDetail()
        {
            // Retrieves the name.
            string name = txtDesc.Text.Trim();

            // Check if the name is the default one or empty.
            if (name == Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.NEW_VARIABLE_CODE) || name == string.Empty)
            {
                txtDesc.SelectAll();
                txtDesc.Focus();
                return false;
            }
            if (this.cbNature.SelectedItem.ToString() == ObvaRo.Enum.eNatureVar.Parameter.ToString())
            {
                if (this.cbTypeVar.SelectedItem.ToString() != ObvaRo.Enum.eTypeVar.Unsigned_Byte.ToString())
                {
                    this.cbTypeVar.SelectedItem = ObvaRo.Enum.eTypeVar.Unsigned_Byte.ToString();
                    m_element.Type = ObvaRo.Enum.eTypeVar.Unsigned_Byte;
                }
            }
            if (this.cbNature.SelectedItem.ToString() == ObvaRo.Enum.eNatureVar.Event.ToString())
            {
                if (this.cbTypeVar.SelectedItem.ToString() != ObvaRo.Enum.eTypeVar.Flag.ToString())
                {
                    this.cbTypeVar.SelectedItem = ObvaRo.Enum.eTypeVar.Flag.ToString();
                    m_element.Type = ObvaRo.Enum.eTypeVar.Flag;
                }
            }
            if (this.cbNature.SelectedItem.ToString() == ObvaRo.Enum.eNatureVar.Timer.ToString())
            {
                if (this.cbTypeVar.SelectedItem.ToString() != ObvaRo.Enum.eTypeVar.Unsigned_Short.ToString())
                {
                    this.cbTypeVar.SelectedItem = ObvaRo.Enum.eTypeVar.Unsigned_Short.ToString();
                    m_element.Type = ObvaRo.Enum.eTypeVar.Unsigned_Short;
                }
            }
            return true;
        }

        /// <summary>
        /// Instantiates new element.
        /// </summary>
        protected override void OnBtNew()
        {
            // Creates a new elemet.
            m_element = new ObvaRo.Data.VariableCode();
            m_element.Data = 0;

            // Name the new element.
            m_element.Desc = Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.NEW_VARIABLE_CODE);
            m_element.Parent = Module;

            // Sets the focus.
            txtDesc.SelectAll();
            txtDesc.Focus();
        }

        /// <summary>
        /// Adds the element specified in parameter.
        /// </summary>
        /// <param name="element">Element to add.</param>
        protected override void OnAddElement(ObvaRo.Data.Base_Class.BaseData element)
        {
            ObvaRo.Data.VariableCode variableCode = element as ObvaRo.Data.VariableCode;
            
            Module.Variables.AddElement(variableCode, false);
            Module.Variables.Sort(ObvaRo.Data.VariableCode.DelegateSort);

            RaiseEvent((DataSourceChange.Data.Context)(System.Enum)RendaLia.Data.eContext.Refresh_VariableCodeList, Module);
            RaiseEventSave();
        }

        /// <summary>
        /// Deletes selection.
        /// </summary>
        protected override void OnBtDelete()
        {
            Module.Variables.DeleteElement(m_element);
            Module.Variables.AlignOrder();
            OnBtNew();
            RaiseEventSave();
            RaiseEvent((DataSourceChange.Data.Context)(System.Enum)RendaLia.Data.eContext.Refresh_VariableCodeList, Module);
        }

        /// <summary>
        /// Gets current element.
        /// </summary>
        protected override ObvaRo.Data.Base_Class.BaseData GetElement()
        {
            return m_element;
        }

        /// <summary>
        /// Gets old element.
        /// </summary>
        protected override ObvaRo.Data.Base_Class.BaseData GetElementOld()
        {
            return m_elementOld;
        }

        /// <summary>
        /// Sets current element.
        /// </summary>
        protected override void SetElement(ObvaRo.Data.Base_Class.BaseData value)
        {
            m_element = (ObvaRo.Data.VariableCode)value;
        }

        /// <summary>
        /// Sets old element.
        /// </summary>
        protected override void SetElementOld(ObvaRo.Data.Base_Class.BaseData value)
        {
            m_elementOld = (ObvaRo.Data.VariableCode)value;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.scMain = new MetroFramework.Controls.MetroSplitContainer();
            this.metroDBLayoutPanel2 = new System.Windows.Forms.DBLayoutPanel();
            this.cbNature = new EvvaRio.CustomControls.ComboBoxBase();
            this.lbNature = new MetroFramework.Controls.MetroLabel();
            this.lbTypeVar = new MetroFramework.Controls.MetroLabel();
            this.cbTypeVar = new EvvaRio.CustomControls.ComboBoxBase();
            this.ckReadable = new MetroFramework.Controls.MetroCheckBox();
            this.ckWriteable = new MetroFramework.Controls.MetroCheckBox();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel();
            this.lbDescription = new MetroFramework.Controls.MetroLabel();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            this.gridItemUsed = new EvvaRio.CustomControls.GridBaseDataList();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            this.panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.gbInfo.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.metroDBLayoutPanel2.SuspendLayout();
            this.metroDBLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItemUsed)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.Size = new System.Drawing.Size(654, 341);
            this.splitContainer_main.SplitterDistance = 380;
            // 
            // panel_control
            // 
            this.panel_control.Controls.Add(this.gbInfo);
            this.panel_control.Size = new System.Drawing.Size(270, 285);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.scMain);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(270, 285);
            this.gbInfo.TabIndex = 2;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Info";
            this.gbInfo.UseStyleColors = true;
            // 
            // scMain
            // 
            this.scMain.BackColor = System.Drawing.Color.FromArgb(255, ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scMain.ForeColor = System.Drawing.Color.Black;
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
            this.scMain.Size = new System.Drawing.Size(264, 262);
            this.scMain.SplitterDistance = 156;
            this.scMain.TabIndex = 3;
            this.scMain.UseSelectable = true;
            // 
            // metroDBLayoutPanel2
            // 
            this.metroDBLayoutPanel2.ColumnCount = 2;
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.metroDBLayoutPanel2.Controls.Add(this.cbNature, 1, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.lbNature, 0, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.lbTypeVar, 0, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.cbTypeVar, 1, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.ckReadable, 1, 3);
            this.metroDBLayoutPanel2.Controls.Add(this.ckWriteable, 1, 4);
            this.metroDBLayoutPanel2.Controls.Add(this.gridItemUsed, 1, 5);
            this.metroDBLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroDBLayoutPanel2.Location = new System.Drawing.Point(0, 49);
            this.metroDBLayoutPanel2.Name = "metroDBLayoutPanel2";
            this.metroDBLayoutPanel2.RowCount = 6;
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel2.Size = new System.Drawing.Size(264, 213);
            this.metroDBLayoutPanel2.TabIndex = 3;
            // 
            // cbNature
            // 
            this.cbNature.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbNature.FormattingEnabled = true;
            this.cbNature.ImageItem = false;
            this.cbNature.ImageList = null;
            this.cbNature.ItemHeight = 23;
            this.cbNature.Location = new System.Drawing.Point(70, 3);
            this.cbNature.Name = "cbNature";
            this.cbNature.Nullable = false;
            this.cbNature.Size = new System.Drawing.Size(191, 29);
            this.cbNature.TabIndex = 2;
            this.cbNature.UseSelectable = true;
            this.cbNature.SelectionChangeCommitted += new System.EventHandler(this.cbNature_SelectionChangeCommitted);
            // 
            // lbNature
            // 
            this.lbNature.AutoSize = true;
            this.lbNature.Location = new System.Drawing.Point(3, 0);
            this.lbNature.Name = "lbNature";
            this.lbNature.Size = new System.Drawing.Size(49, 19);
            this.lbNature.TabIndex = 0;
            this.lbNature.Text = "Nature";
            // 
            // lbTypeVar
            // 
            this.lbTypeVar.AutoSize = true;
            this.lbTypeVar.Location = new System.Drawing.Point(3, 35);
            this.lbTypeVar.Name = "lbTypeVar";
            this.lbTypeVar.Size = new System.Drawing.Size(61, 19);
            this.lbTypeVar.TabIndex = 0;
            this.lbTypeVar.Text = "Type Var";
            // 
            // cbTypeVar
            // 
            this.cbTypeVar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTypeVar.FormattingEnabled = true;
            this.cbTypeVar.ImageItem = false;
            this.cbTypeVar.ImageList = null;
            this.cbTypeVar.ItemHeight = 23;
            this.cbTypeVar.Location = new System.Drawing.Point(70, 38);
            this.cbTypeVar.Name = "cbTypeVar";
            this.cbTypeVar.Nullable = false;
            this.cbTypeVar.Size = new System.Drawing.Size(191, 29);
            this.cbTypeVar.TabIndex = 1;
            this.cbTypeVar.UseSelectable = true;
            this.cbTypeVar.SelectionChangeCommitted += new System.EventHandler(this.cbTypeVar_SelectionChangeCommitted);
            // 
            // ckReadable
            // 
            this.ckReadable.AutoSize = true;
            this.ckReadable.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
            this.ckReadable.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            this.ckReadable.Location = new System.Drawing.Point(70, 73);
            this.ckReadable.Name = "ckReadable";
            this.ckReadable.Size = new System.Drawing.Size(80, 19);
            this.ckReadable.TabIndex = 3;
            this.ckReadable.Text = "Readable";
            this.ckReadable.UseSelectable = true;
            this.ckReadable.CheckedChanged += new System.EventHandler(this.ckReadable_CheckedChanged);
            // 
            // ckWriteable
            // 
            this.ckWriteable.AutoSize = true;
            this.ckWriteable.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
            this.ckWriteable.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            this.ckWriteable.Location = new System.Drawing.Point(70, 98);
            this.ckWriteable.Name = "ckWriteable";
            this.ckWriteable.Size = new System.Drawing.Size(82, 19);
            this.ckWriteable.TabIndex = 3;
            this.ckWriteable.Text = "Writeable";
            this.ckWriteable.UseSelectable = true;
            this.ckWriteable.CheckedChanged += new System.EventHandler(this.ckWriteable_CheckedChanged);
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
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(264, 49);
            this.metroDBLayoutPanel1.TabIndex = 0;
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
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
            this.txtDesc.Size = new System.Drawing.Size(258, 24);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // gridItemUsed
            // 
            this.gridItemUsed.AllowUserToResizeRows = false;
            this.gridItemUsed.AutoSizeHeight = false;
            this.gridItemUsed.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.gridItemUsed.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridItemUsed.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridItemUsed.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridItemUsed.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridItemUsed.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridItemUsed.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridItemUsed.EnableHeadersVisualStyles = false;
            this.gridItemUsed.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridItemUsed.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridItemUsed.Location = new System.Drawing.Point(70, 123);
            this.gridItemUsed.Name = "gridItemUsed";
            this.gridItemUsed.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridItemUsed.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridItemUsed.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridItemUsed.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridItemUsed.Size = new System.Drawing.Size(191, 87);
            this.gridItemUsed.TabIndex = 4;
            // 
            // FormEditVariableCodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(664, 386);
            this.Name = "FormEditVariableCodes";
            this.Tag = "List Variable Code";
            this.Text = "List Variable Code";
            this.splitContainer_main.Panel2.ResumeLayout(false);
            this.splitContainer_main.Panel2.PerformLayout();
            this.splitContainer_main.ResumeLayout(false);
            this.panel_control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.gbInfo.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.Panel2.PerformLayout();
            this.scMain.ResumeLayout(false);
            this.metroDBLayoutPanel2.ResumeLayout(false);
            this.metroDBLayoutPanel2.PerformLayout();
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItemUsed)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Controls.MetroGroupBox gbInfo;
        private CustomControls.ComboBoxBase cbNature;
        private CustomControls.ComboBoxBase cbTypeVar;
        private MetroFramework.Controls.MetroLabel lbNature;
        private MetroFramework.Controls.MetroLabel lbTypeVar;
        private MetroFramework.Controls.MetroLabel lbDescription;
        private MetroFramework.Controls.MetroTextBox txtDesc;
        private MetroFramework.Controls.MetroSplitContainer scMain;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel2;
        private MetroFramework.Controls.MetroCheckBox ckReadable;
        private MetroFramework.Controls.MetroCheckBox ckWriteable;
        private CustomControls.GridBaseDataList gridItemUsed;
    }
}
