using System;
using EvvaRio.CustomControls;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
namespace EvvaRio.Forms.Development.Panels
{
    public class DriverHighOutputBasicRelayCtrl : DriverOutputBaseCtrl
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private MetroFramework.Controls.MetroLabel lbVariable;
        private MetroFramework.Controls.MetroLabel lbVariableEvent;
        private ComboBoxVariableCode cbVariableCode;
        private ComboBoxVariableCode cbVariableCodeEvent;
        private MetroFramework.Controls.MetroCheckBox ckR;
        private MetroFramework.Controls.MetroCheckBox ckS;
        private MetroFramework.Controls.MetroLabel lbR;
        private MetroFramework.Controls.MetroLabel lbS;
        private MetroFramework.Controls.MetroLabel lbDefaultValue;
        private MetroFramework.Controls.MetroLabel lbPatternList;
        private GridBaseDataListEdit gridList;
        private MetroFramework.Controls.MetroLabel lbM;
        private MetroFramework.Controls.MetroCheckBox ckM;
        private MetroFramework.Controls.MetroCheckBox ckDefaultValue;

        protected override Language.Data.LanguageElement[] OnGetLanguageElements()
        {
            return new Language.Data.LanguageElement[] {
                lbVariable,
                lbVariableEvent,
                lbPatternList,
                lbR,
                lbS,
                lbDefaultValue
            };
        }

        public DriverHighOutputBasicRelayCtrl()
        {
            InitializeComponent();
        }

        protected override System.Windows.Forms.DBLayoutPanel[] OnGetPanel()
        {
            return new System.Windows.Forms.DBLayoutPanel[] { metroDBLayoutPanel1 };
        }

        protected override void InitializeControls()
        {
            cbVariableCode.Module = m_module;
            cbVariableCode.InitializationFilterType(eTypeVar.Flag);
            cbVariableCodeEvent.Module = m_module;
            cbVariableCodeEvent.InitializationFilterType(eTypeVar.Flag);
            cbVariableCodeEvent.InitializationFilterNature(eNatureVar.Data);
        }

        protected override void DetailUpdate()
        {
            cbVariableCode.SetID(m_driver.VariableCodeID);
            cbVariableCodeEvent.SetID(m_driver.VariableCodeEventID);
            ckR.Checked = m_driver.R;
            ckS.Checked = m_driver.S;
            ckM.Checked = m_driver.Memory;
            ckDefaultValue.Checked = m_driver.DefaultValue;
            gridList.Initialiaze(m_general.GetPatternList());
        }

        private DriverHigh_Output_Basic_Relay m_driver => (DriverHigh_Output_Basic_Relay)m_general.DataDriverHigh.Type;
        private void cbVariableCode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_general == null)
                return;
            m_driver.VariableCodeID = cbVariableCode.GetID();
            OnValueChanged();
        }

        private void cbVariableCodeExtra_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_general == null)
                return;
            m_driver.VariableCodeEventID = cbVariableCodeEvent.GetID();
            OnValueChanged();
        }

        private void ckR_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_general == null)
                return;
            m_driver.R = ckR.Checked;
            OnValueChanged();
        }

        private void ckS_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_general == null)
                return;
            m_driver.S = ckS.Checked;
            OnValueChanged();
        }

        private void ckM_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_general == null)
                return;
            m_driver.Memory = ckM.Checked;
            OnValueChanged();
        }

        private void ckDefaultValue_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_general == null)
                return;
            m_driver.DefaultValue = ckDefaultValue.Checked;
            OnValueChanged();
        }

        private void gridList_Editing(object sender, EventArgs e)
        {
            using (Administrator.FormEditPatternBasicRelay f = new Administrator.FormEditPatternBasicRelay())
            {
                f.SetModule(m_module);
                f.Initialize(m_general);
                f.ShowDialog();
                gridList.Initialiaze(m_general.GetPatternList());
                RaiseEvent(RendaLia.Data.eContext.Module_Changed_General_Output_Pattern, m_general);
                OnValueChanged();
            }

        }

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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.cbVariableCodeEvent = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.cbVariableCode = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.lbVariableEvent = new MetroFramework.Controls.MetroLabel();
            this.lbS = new MetroFramework.Controls.MetroLabel();
            this.lbVariable = new MetroFramework.Controls.MetroLabel();
            this.ckR = new MetroFramework.Controls.MetroCheckBox();
            this.lbDefaultValue = new MetroFramework.Controls.MetroLabel();
            this.lbR = new MetroFramework.Controls.MetroLabel();
            this.lbPatternList = new MetroFramework.Controls.MetroLabel();
            this.gridList = new EvvaRio.CustomControls.GridBaseDataListEdit();
            this.lbM = new MetroFramework.Controls.MetroLabel();
            this.ckM = new MetroFramework.Controls.MetroCheckBox();
            this.ckS = new MetroFramework.Controls.MetroCheckBox();
            this.ckDefaultValue = new MetroFramework.Controls.MetroCheckBox();
            this.metroDBLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            this.SuspendLayout();
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel1.ColumnCount = 2;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel1.Controls.Add(this.cbVariableCodeEvent, 1, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.cbVariableCode, 1, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbVariableEvent, 0, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.lbS, 0, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.lbVariable, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.ckR, 1, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.lbDefaultValue, 0, 5);
            this.metroDBLayoutPanel1.Controls.Add(this.lbR, 0, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.lbPatternList, 0, 6);
            this.metroDBLayoutPanel1.Controls.Add(this.gridList, 1, 6);
            this.metroDBLayoutPanel1.Controls.Add(this.lbM, 0, 4);
            this.metroDBLayoutPanel1.Controls.Add(this.ckM, 1, 4);
            this.metroDBLayoutPanel1.Controls.Add(this.ckS, 1, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.ckDefaultValue, 1, 5);
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 7;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(323, 229);
            this.metroDBLayoutPanel1.TabIndex = 0;
            // 
            // cbVariableCodeEvent
            // 
            this.cbVariableCodeEvent.AutoSize = true;
            this.cbVariableCodeEvent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariableCodeEvent.Editable = true;
            this.cbVariableCodeEvent.FormattingEnabled = true;
            this.cbVariableCodeEvent.ImageItem = false;
            this.cbVariableCodeEvent.ImageList = null;
            this.cbVariableCodeEvent.ItemHeight = 23;
            this.cbVariableCodeEvent.Location = new System.Drawing.Point(100, 38);
            this.cbVariableCodeEvent.LockExternalEvent = false;
            this.cbVariableCodeEvent.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariableCodeEvent.Module = null;
            this.cbVariableCodeEvent.Name = "cbVariableCodeEvent";
            this.cbVariableCodeEvent.NoModule = false;
            this.cbVariableCodeEvent.Nullable = true;
            this.cbVariableCodeEvent.PromptText = "";
            this.cbVariableCodeEvent.SelectedIndex = -1;
            this.cbVariableCodeEvent.SelectedItem = null;
            this.cbVariableCodeEvent.Size = new System.Drawing.Size(220, 29);
            this.cbVariableCodeEvent.TabIndex = 13;
            this.cbVariableCodeEvent.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
            this.cbVariableCodeEvent.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariableCodeEvent.UseSelectable = true;
            this.cbVariableCodeEvent.WithEmptyItem = true;
            this.cbVariableCodeEvent.SelectionChangeCommitted += new System.EventHandler(this.cbVariableCodeExtra_SelectionChangeCommitted);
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
            this.cbVariableCode.Location = new System.Drawing.Point(100, 3);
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
            this.cbVariableCode.TabIndex = 13;
            this.cbVariableCode.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbVariableCode.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariableCode.UseSelectable = true;
            this.cbVariableCode.WithEmptyItem = false;
            this.cbVariableCode.SelectionChangeCommitted += new System.EventHandler(this.cbVariableCode_SelectionChangeCommitted);
            // 
            // lbVariableEvent
            // 
            this.lbVariableEvent.AutoSize = true;
            this.lbVariableEvent.Location = new System.Drawing.Point(3, 38);
            this.lbVariableEvent.Margin = new System.Windows.Forms.Padding(3);
            this.lbVariableEvent.Name = "lbVariableEvent";
            this.lbVariableEvent.Size = new System.Drawing.Size(90, 19);
            this.lbVariableEvent.TabIndex = 10;
            this.lbVariableEvent.Text = "Variable Event";
            this.lbVariableEvent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbS
            // 
            this.lbS.AutoSize = true;
            this.lbS.Location = new System.Drawing.Point(3, 100);
            this.lbS.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbS.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbS.Name = "lbS";
            this.lbS.Size = new System.Drawing.Size(16, 26);
            this.lbS.TabIndex = 11;
            this.lbS.Text = "S";
            this.lbS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbVariable
            // 
            this.lbVariable.AutoSize = true;
            this.lbVariable.Location = new System.Drawing.Point(3, 3);
            this.lbVariable.Margin = new System.Windows.Forms.Padding(3);
            this.lbVariable.Name = "lbVariable";
            this.lbVariable.Size = new System.Drawing.Size(91, 19);
            this.lbVariable.TabIndex = 10;
            this.lbVariable.Text = "Variable Code";
            this.lbVariable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckR
            // 
            this.ckR.Location = new System.Drawing.Point(100, 73);
            this.ckR.Name = "ckR";
            this.ckR.Size = new System.Drawing.Size(104, 24);
            this.ckR.TabIndex = 12;
            this.ckR.UseSelectable = true;
            this.ckR.CheckedChanged += new System.EventHandler(this.ckR_CheckedChanged);
            // 
            // lbDefaultValue
            // 
            this.lbDefaultValue.AutoSize = true;
            this.lbDefaultValue.Location = new System.Drawing.Point(3, 160);
            this.lbDefaultValue.Name = "lbDefaultValue";
            this.lbDefaultValue.Size = new System.Drawing.Size(84, 19);
            this.lbDefaultValue.TabIndex = 11;
            this.lbDefaultValue.Text = "Default Value";
            this.lbDefaultValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbR
            // 
            this.lbR.AutoSize = true;
            this.lbR.Location = new System.Drawing.Point(3, 70);
            this.lbR.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbR.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbR.Name = "lbR";
            this.lbR.Size = new System.Drawing.Size(17, 26);
            this.lbR.TabIndex = 11;
            this.lbR.Text = "R";
            this.lbR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPatternList
            // 
            this.lbPatternList.AutoSize = true;
            this.lbPatternList.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbPatternList.Location = new System.Drawing.Point(3, 194);
            this.lbPatternList.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbPatternList.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbPatternList.Name = "lbPatternList";
            this.lbPatternList.Size = new System.Drawing.Size(62, 26);
            this.lbPatternList.TabIndex = 11;
            this.lbPatternList.Text = "Pattern List";
            this.lbPatternList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridList
            // 
            this.gridList.AutoSize = true;
            this.gridList.AutoSizeHeight = true;
            this.gridList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gridList.Editable = true;
            this.gridList.Location = new System.Drawing.Point(100, 197);
            this.gridList.LockExternalEvent = false;
            this.gridList.Module = null;
            this.gridList.Name = "gridList";
            this.gridList.Selectable = false;
            this.gridList.Size = new System.Drawing.Size(214, 29);
            this.gridList.TabIndex = 14;
            this.gridList.UseSelectable = true;
            this.gridList.Warning = false;
            this.gridList.Editing += new System.EventHandler(this.gridList_Editing);
            // 
            // lbM
            // 
            this.lbM.AutoSize = true;
            this.lbM.Location = new System.Drawing.Point(3, 130);
            this.lbM.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbM.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbM.Name = "lbM";
            this.lbM.Size = new System.Drawing.Size(21, 26);
            this.lbM.TabIndex = 17;
            this.lbM.Text = "M";
            this.lbM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckM
            // 
            this.ckM.Location = new System.Drawing.Point(100, 133);
            this.ckM.Name = "ckM";
            this.ckM.Size = new System.Drawing.Size(104, 24);
            this.ckM.TabIndex = 18;
            this.ckM.UseSelectable = true;
            this.ckM.CheckedChanged += new System.EventHandler(this.ckM_CheckedChanged);
            // 
            // ckS
            // 
            this.ckS.Location = new System.Drawing.Point(100, 103);
            this.ckS.Name = "ckS";
            this.ckS.Size = new System.Drawing.Size(104, 24);
            this.ckS.TabIndex = 12;
            this.ckS.UseSelectable = true;
            this.ckS.CheckedChanged += new System.EventHandler(this.ckS_CheckedChanged);
            // 
            // ckDefaultValue
            // 
            this.ckDefaultValue.Location = new System.Drawing.Point(100, 163);
            this.ckDefaultValue.Name = "ckDefaultValue";
            this.ckDefaultValue.Size = new System.Drawing.Size(104, 24);
            this.ckDefaultValue.TabIndex = 18;
            this.ckDefaultValue.UseSelectable = true;
            this.ckDefaultValue.CheckedChanged += new System.EventHandler(this.ckDefaultValue_CheckedChanged);
            // 
            // DriverHighOutputBasicRelayCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.metroDBLayoutPanel1);
            this.Name = "DriverHighOutputBasicRelayCtrl";
            this.Size = new System.Drawing.Size(323, 229);
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
