/*
 * Edits the pattern list held by a physical output's driver. Initialize must receive the
 * PhysicalOutput before any list access, because m_list reaches through m_physical on every read.
 * When the base list form selects a row, OnSelectionElement stores the result of Copy<Pattern> on
 * the row's Tag as m_element, and OnDetailUpdate loads its fields into the controls with m_manual
 * raised. Each control handler then calls OnHistoryDo, writes one field back to m_element and
 * refreshes the buttons. Add and delete change the list and then call RaiseEventSave.
 */
namespace EvvaRio.Forms.Administrator
{
    using ObvaRo;
    using ObvaRo.Data;
    using ObvaRo.Data.Base_Class;
    using ObvaRo.Data.Project;
    using static ObvaRo.Data.Project.DriverHigh_Output_Relay;
    using ObvaRo.Enum;
    using RendaLia;
    using EvvaRio.CustomControls;
    using EvvaRio.FormBase;
    using Language.Data;
    using MetroFramework.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Global = EvvaRio.Global;
    using ID_Label = RendaLia.ID_Label;
    using Tables = ObvaRo.Enum.Tables;

    public class FormEditPatternRelay : FormBaseListModule
    {
        private IContainer components;
        private MetroGroupBox gbInfo;
        private MetroLabel lbDescription;
        private MetroTextBox txtDesc;
        private MetroSplitContainer scMain;
        private DBLayoutPanel metroDBLayoutPanel1;
        private DBLayoutPanel metroDBLayoutPanel2;
        private MetroLabel lbVariableValueLoad;
        private MetroCheckBox ckV;
        private ControlValue nbDelayTime;
        private MetroLabel lbDelayTime;
        private MetroLabel lbToggle;
        private MetroCheckBox ckToggle;
        private MetroLabel lbTime;
        private ControlValue nbTime;
        private MetroLabel lbType;
        private ComboBoxBase cbTypePatten;
        /// <summary>
        /// The Pattern currently being edited. It is null after a null row is selected, and it is
        /// handed to the base form through GetElement and SetElement.
        /// </summary>
        private Pattern m_element;
        /// <summary>
        /// The element's earlier state, which the base form stores and reads only through
        /// SetElementOld and GetElementOld.
        /// </summary>
        private Pattern m_elementOld;
        /// <summary>
        /// Set only by Initialize. m_list dereferences it, so it must be set before the list or
        /// Elements is read.
        /// </summary>
        private PhysicalOutput m_physical;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.scMain = new MetroFramework.Controls.MetroSplitContainer();
            this.metroDBLayoutPanel2 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.lbVariableValueLoad = new MetroFramework.Controls.MetroLabel();
            this.ckV = new MetroFramework.Controls.MetroCheckBox();
            this.lbDelayTime = new MetroFramework.Controls.MetroLabel();
            this.lbToggle = new MetroFramework.Controls.MetroLabel();
            this.nbDelayTime = new EvvaRio.CustomControls.ControlValue();
            this.ckToggle = new MetroFramework.Controls.MetroCheckBox();
            this.lbTime = new MetroFramework.Controls.MetroLabel();
            this.nbTime = new EvvaRio.CustomControls.ControlValue();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.lbDescription = new MetroFramework.Controls.MetroLabel();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            this.lbType = new MetroFramework.Controls.MetroLabel();
            this.cbTypePatten = new EvvaRio.CustomControls.ComboBoxBase();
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
            ((System.ComponentModel.ISupportInitialize)(this.nbDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTime)).BeginInit();
            this.metroDBLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.Size = new System.Drawing.Size(422, 285);
            this.splitContainer_main.SplitterDistance = 164;
            // 
            // panel_control
            // 
            this.panel_control.Controls.Add(this.gbInfo);
            this.panel_control.Size = new System.Drawing.Size(254, 254);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.scMain);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(254, 254);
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
            this.scMain.Panel1Collapsed = true;
            this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel2);
            this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel1);
            this.scMain.Size = new System.Drawing.Size(248, 231);
            this.scMain.SplitterDistance = 156;
            this.scMain.TabIndex = 3;
            this.scMain.UseSelectable = true;
            // 
            // metroDBLayoutPanel2
            // 
            this.metroDBLayoutPanel2.ColumnCount = 2;
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 392F));
            this.metroDBLayoutPanel2.Controls.Add(this.lbVariableValueLoad, 0, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.ckV, 1, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.lbDelayTime, 0, 7);
            this.metroDBLayoutPanel2.Controls.Add(this.lbToggle, 0, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.nbDelayTime, 1, 7);
            this.metroDBLayoutPanel2.Controls.Add(this.ckToggle, 1, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.lbTime, 0, 8);
            this.metroDBLayoutPanel2.Controls.Add(this.nbTime, 1, 8);
            this.metroDBLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroDBLayoutPanel2.Location = new System.Drawing.Point(0, 104);
            this.metroDBLayoutPanel2.Name = "metroDBLayoutPanel2";
            this.metroDBLayoutPanel2.RowCount = 10;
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
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel2.Size = new System.Drawing.Size(248, 127);
            this.metroDBLayoutPanel2.TabIndex = 3;
            // 
            // lbVariableValueLoad
            // 
            this.lbVariableValueLoad.AutoSize = true;
            this.lbVariableValueLoad.FontSizeCustom = 0F;
            this.lbVariableValueLoad.Location = new System.Drawing.Point(3, 0);
            this.lbVariableValueLoad.Name = "lbVariableValueLoad";
            this.lbVariableValueLoad.Size = new System.Drawing.Size(119, 19);
            this.lbVariableValueLoad.TabIndex = 0;
            this.lbVariableValueLoad.Text = "Variable value load";
            // 
            // ckV
            // 
            this.ckV.AutoEllipsis = true;
            this.ckV.FontWeight = MetroFramework.MetroCheckBoxWeight.Regular;
            this.ckV.Location = new System.Drawing.Point(128, 3);
            this.ckV.Name = "ckV";
            this.ckV.Size = new System.Drawing.Size(70, 24);
            this.ckV.TabIndex = 14;
            this.ckV.UseSelectable = true;
            this.ckV.CheckedChanged += new System.EventHandler(this.ckV_CheckedChanged);
            // 
            // lbDelayTime
            // 
            this.lbDelayTime.AutoSize = true;
            this.lbDelayTime.FontSizeCustom = 0F;
            this.lbDelayTime.Location = new System.Drawing.Point(3, 60);
            this.lbDelayTime.Name = "lbDelayTime";
            this.lbDelayTime.Size = new System.Drawing.Size(74, 19);
            this.lbDelayTime.TabIndex = 13;
            this.lbDelayTime.Text = "Delay Time";
            this.lbDelayTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbToggle
            // 
            this.lbToggle.AutoSize = true;
            this.lbToggle.FontSizeCustom = 0F;
            this.lbToggle.Location = new System.Drawing.Point(3, 30);
            this.lbToggle.Name = "lbToggle";
            this.lbToggle.Size = new System.Drawing.Size(48, 19);
            this.lbToggle.TabIndex = 13;
            this.lbToggle.Text = "Toggle";
            this.lbToggle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbDelayTime
            // 
            this.nbDelayTime.AutoSize = true;
            this.nbDelayTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbDelayTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbDelayTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbDelayTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbDelayTime.ForceRange = false;
            this.nbDelayTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbDelayTime.Location = new System.Drawing.Point(128, 64);
            this.nbDelayTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbDelayTime.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbDelayTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbDelayTime.Name = "nbDelayTime";
            this.nbDelayTime.Size = new System.Drawing.Size(109, 26);
            this.nbDelayTime.TabIndex = 15;
            this.nbDelayTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbDelayTime.Unit = "x10ms";
            this.nbDelayTime.UseSelectable = true;
            this.nbDelayTime.ValueChanged += new System.EventHandler(this.nbDelayTime_ValueChanged);
            // 
            // ckToggle
            // 
            this.ckToggle.AutoEllipsis = true;
            this.ckToggle.FontWeight = MetroFramework.MetroCheckBoxWeight.Regular;
            this.ckToggle.Location = new System.Drawing.Point(128, 33);
            this.ckToggle.Name = "ckToggle";
            this.ckToggle.Size = new System.Drawing.Size(70, 24);
            this.ckToggle.TabIndex = 14;
            this.ckToggle.UseSelectable = true;
            this.ckToggle.CheckedChanged += new System.EventHandler(this.ckToggle_CheckedChanged);
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.FontSizeCustom = 0F;
            this.lbTime.Location = new System.Drawing.Point(3, 94);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(38, 19);
            this.lbTime.TabIndex = 13;
            this.lbTime.Text = "Time";
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbTime
            // 
            this.nbTime.AutoSize = true;
            this.nbTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTime.ForceRange = false;
            this.nbTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbTime.Location = new System.Drawing.Point(128, 98);
            this.nbTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbTime.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTime.Name = "nbTime";
            this.nbTime.Size = new System.Drawing.Size(115, 26);
            this.nbTime.TabIndex = 15;
            this.nbTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbTime.Unit = "x100ms";
            this.nbTime.UseSelectable = true;
            this.nbTime.ValueChanged += new System.EventHandler(this.nbTime_ValueChanged);
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.ColumnCount = 1;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel1.Controls.Add(this.cbTypePatten, 0, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.lbDescription, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.txtDesc, 0, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.lbType, 0, 2);
            this.metroDBLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 4;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(248, 104);
            this.metroDBLayoutPanel1.TabIndex = 0;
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
            this.txtDesc.Lines = new string[0];
            this.txtDesc.Location = new System.Drawing.Point(3, 22);
            this.txtDesc.MaxLength = 32767;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.PasswordChar = '\0';
            this.txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDesc.SelectedText = "";
            this.txtDesc.Size = new System.Drawing.Size(242, 24);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // lbType
            // 
            this.lbType.AutoSize = true;
            this.lbType.FontSizeCustom = 0F;
            this.lbType.Location = new System.Drawing.Point(3, 49);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(36, 19);
            this.lbType.TabIndex = 14;
            this.lbType.Text = "Type";
            this.lbType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbTypePatten
            // 
            this.metroDBLayoutPanel1.SetColumnSpan(this.cbTypePatten, 2);
            this.cbTypePatten.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbTypePatten.FormattingEnabled = true;
            this.cbTypePatten.ImageItem = false;
            this.cbTypePatten.ImageList = null;
            this.cbTypePatten.ItemHeight = 23;
            this.cbTypePatten.Location = new System.Drawing.Point(3, 72);
            this.cbTypePatten.MinimumSize = new System.Drawing.Size(220, 0);
            this.cbTypePatten.Name = "cbTypePatten";
            this.cbTypePatten.Nullable = false;
            this.cbTypePatten.Size = new System.Drawing.Size(242, 29);
            this.cbTypePatten.TabIndex = 15;
            this.cbTypePatten.UseSelectable = true;
            this.cbTypePatten.SelectionChangeCommitted += new System.EventHandler(this.cbTypePatten_SelectionChangeCommitted);
            // 
            // FormEditPatternRelay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(432, 355);
            this.Name = "FormEditPatternRelay";
            this.Tag = "Pattern Relay";
            this.Text = "Pattern Relay";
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
            ((System.ComponentModel.ISupportInitialize)(this.nbDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTime)).EndInit();
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override LanguageElement[] OnGetLanguageElements()
        {
            return new LanguageElement[] { this.gbInfo, this.lbDescription, this.lbType, this.lbVariableValueLoad, this.lbDelayTime, this.lbToggle };
        }

        /// <summary>
        /// Recomputed on every access, so it always reflects the driver's current Type. The casts
        /// throw if DataDriverHigh is not a DriverHigh_Base or if its Type is not a
        /// DriverHigh_Output_Base.
        /// </summary>
        private MyBaseDataList<BaseData> m_list
        {
            get
            {
                return (((DriverHigh_Output_Base)((DriverHigh_Base)this.m_physical.DataDriverHigh).Type).PatternList);
            }
        }

        public void Initialize(PhysicalOutput element)
        {
            this.m_physical = element;
        }

        public FormEditPatternRelay()
        {
            this.InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Fills the type combo before base.OnLoad runs, so its items already exist when the
            // base form's loading logic executes.
            this.InitializeComboBoxs();
            base.OnLoad(e);
        }

        private void InitializeComboBoxs()
        {
            this.cbTypePatten.DataSource = Tables.PatternTypeDefine;
        }

        protected override void OnInitializeControls()
        {
        }

        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            // OnDetailUpdate raises m_manual while it fills the controls, so this handler ignores
            // those programmatic changes and treats only user edits as changes. The other handlers
            // follow the same rule.
            if (!this.m_manual)
            {
                base.OnHistoryDo();
                // Trimmed before it is stored, so " Pump " is saved as "Pump".
                this.m_element.Desc = this.txtDesc.Text.Trim();
                base.SetButtonsStatus();
            }
        }

        private void cbTypePatten_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!this.m_manual)
            {
                base.OnHistoryDo();
                // Converts the selected item back to ePatternType with the same table that
                // OnDetailUpdate uses, through GetItem, to pick the item.
                this.m_element.Type = (ePatternType)Tables.PatternTypeDefine.GetValue(this.cbTypePatten.SelectedItem);
                base.SetButtonsStatus();
            }
        }

        private void ckV_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.m_manual)
            {
                base.OnHistoryDo();
                this.m_element.V = this.ckV.Checked;
                base.SetButtonsStatus();
            }
        }

        private void ckToggle_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.m_manual)
            {
                base.OnHistoryDo();
                this.m_element.Toggle = this.ckToggle.Checked;
                base.SetButtonsStatus();
            }
        }

        private void nbDelayTime_ValueChanged(object sender, EventArgs e)
        {
            if (!this.m_manual)
            {
                base.OnHistoryDo();
                // Stored as a 16-bit value in the control's "x10ms" unit. For example, 5 entered
                // here is saved as 5, which the control shows as 5 x10ms.
                this.m_element.DelayTime = this.nbDelayTime.ValueUInt16;
                base.SetButtonsStatus();
            }
        }

        private void nbTime_ValueChanged(object sender, EventArgs e)
        {
            if (!this.m_manual)
            {
                base.OnHistoryDo();
                // Uses the same UInt16 conversion as the delay, but the unit here is "x100ms".
                this.m_element.Time = this.nbTime.ValueUInt16;
                base.SetButtonsStatus();
            }
        }

        protected override void OnSelectionElement(DataGridViewRow row)
        {
            // A null row clears the element, and OnDetailUpdate then leaves the controls as they
            // are.
            if (row == null)
            {
                this.m_element = null;
            }
            else
            {
                this.m_element = this.Copy<Pattern>(row.Tag);
            }
        }

        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();
            if (this.m_element != null)
            {
                // Every assignment below raises its control's change event. Without this flag,
                // each field loaded here would call OnHistoryDo and write back to m_element.
                this.m_manual = true;
                this.txtDesc.Text = this.m_element.Desc;
                this.txtDesc.SelectAll();
                this.txtDesc.Focus();
                this.cbTypePatten.SelectedItem = Tables.PatternTypeDefine.GetItem(this.m_element.Type);
                this.ckV.Checked = this.m_element.V;
                this.ckToggle.Checked = this.m_element.Toggle;
                this.nbDelayTime.Value = this.m_element.DelayTime;
                this.nbTime.Value = this.m_element.Time;
                this.m_manual = false;
            }
        }

        protected override void OnInitializeButtons()
        {
            base.OnInitializeButtons();
            // Undo and redo are hidden on this form, although the handlers still call OnHistoryDo.
            this.btUndo.Visible = false;
            this.btRedo.Visible = false;
        }

        protected override BaseDataList Elements
        {
            get
            {
                return this.m_list.GetBaseList();
            }
        }

        protected override bool CheckDetail()
        {
            // Rejects a description that still equals the default new-pattern label. The text is
            // selected and focused so the user can replace it.
            if (this.txtDesc.Text == Global.Instance.DefineLabels.GetValue(ID_Label.NEW_PATTERN))
            {
                this.txtDesc.SelectAll();
                this.txtDesc.Focus();
                return false;
            }
            return true;
        }

        protected override void OnBtNew()
        {
            this.m_element = new Pattern();
            // Starts from the default label, and CheckDetail blocks it until the user changes it.
            this.m_element.Desc = Global.Instance.DefineLabels.GetValue(ID_Label.NEW_PATTERN);
            this.m_element.Parent = Module;
            this.txtDesc.SelectAll();
            this.txtDesc.Focus();
        }

        protected override void OnAddElement(BaseData element)
        {
            this.m_list.AddElement((Pattern)element, true);
            base.RaiseEventSave();
        }

        protected override void OnBtDelete()
        {
            this.m_list.DeleteElement(this.m_element);
            // After the deletion, m_element is replaced with a fresh Pattern, so it no longer
            // refers to the removed one.
            this.OnBtNew();
            base.RaiseEventSave();
        }

        protected override BaseData GetElement()
        {
            return this.m_element;
        }

        protected override BaseData GetElementOld()
        {
            return this.m_elementOld;
        }

        protected override void SetElement(BaseData value)
        {
            this.m_element = (Pattern)value;
        }

        protected override void SetElementOld(BaseData value)
        {
            this.m_elementOld = (Pattern)value;
        }
    }
}
