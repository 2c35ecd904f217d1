/*
 * Edits the list of pressure-variable entries in a driver's block structure, on top of a
 * list-module base form that supplies the grid, the buttons and the selection flow. Selecting a
 * grid row copies the row's entry into m_element. OnDetailUpdate then pushes that entry's fields
 * into the controls, with m_manual set so the change handlers stay quiet. Each handler records
 * history, writes one field back to the copy and refreshes the buttons. Before an entry is added,
 * CheckDetail validates it. OnAddElement then stores it, sorts the list and raises a save.
 */
namespace EvvaRio.Forms.Administrator
{
    using EvvaRio.FormBase;
    using ObvaRo;
    using ObvaRo.Data;
    using ObvaRo.Data.Base_Class;
    using ObvaRo.Data.Project;
    using static ObvaRo.Data.Project.DriverHigh_Input_Button.Block;
    using ObvaRo.Enum;
    using ObvaRo.Interface;
    using RendaLia.Enum;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormEditPressureVariable : FormBaseListModule
    {
        /// <summary>
        /// Working copy of the selected entry, or null when no row is selected; the base form reads
        /// and replaces it through GetElement and SetElement.
        /// </summary>
        private PressureVarible m_element = null;
        private PressureVarible m_elementOld = null;

        private System.ComponentModel.IContainer components;
        private MetroFramework.Controls.MetroGroupBox gbInfo;
        private MetroFramework.Controls.MetroLabel lbVariable;
        private MetroFramework.Controls.MetroSplitContainer scMain;
        private DBLayoutPanel aaa;
        private EvvaRio.CustomControls.ControlValue nbValue;
        private MetroFramework.Controls.MetroLabel lbLongPress;
        private MetroFramework.Controls.MetroLabel lbDescription;
        private MetroFramework.Controls.MetroTextBox txtDesc;
        private MetroFramework.Controls.MetroLabel lbTimePressure;
        private EvvaRio.CustomControls.ControlValue nbTimePressure;
        private MetroFramework.Controls.MetroCheckBox ckLongPress;
        private MetroFramework.Controls.MetroLabel lbMaintain;
        private MetroFramework.Controls.MetroCheckBox ckMaintain;
        private MetroFramework.Controls.MetroLabel lbValue;
        private EvvaRio.CustomControls.ComboBoxVariableCode cbVariable;

        protected override Language.Data.LanguageElement[] OnGetLanguageElements()
        {
            return new Language.Data.LanguageElement[] 
            {
                gbInfo,
                lbDescription,
                lbValue,
                lbVariable,
                lbTimePressure,
                lbLongPress
            };
        }

		/// <summary>
		/// Read through Driver on every access, so assigning a different Driver switches the list
		/// this form edits.
		/// </summary>
		MyBaseDataList<PressureVarible> m_list
		{
			get
			{
                return Driver.BlockStruct.PressureVaribleList;
			}
        }

        public ObvaRo.Data.Project.DriverHigh_Input_Button Driver
        {
            get
            {
                return m_driver;
            }
            set
            {
                m_driver = value;
            }
        }

        /// <summary>
        /// Starts as a fresh instance, so m_list and OnInitializeControls have a driver to read
        /// before the caller assigns one.
        /// </summary>
        ObvaRo.Data.Project.DriverHigh_Input_Button m_driver = new ObvaRo.Data.Project.DriverHigh_Input_Button();

		public FormEditPressureVariable()
		{
            InitializeComponent();
			// Project sets the automatic save behaviour for this editor.
			m_typeAutoSave = eAutoSaveType.Project;
		}

        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad, so the combo already has its module and its type and nature
            // filters when the base load logic runs.
            InitializeComboBoxs();
            base.OnLoad(e);
        }

        void InitializeComboBoxs()
        {
            cbVariable.Module = Module;
            cbVariable.InitializationFilterType(eTypeVar.Unsigned_Byte);
            cbVariable.InitializationFilterNature(eNatureVar.Data);
        }

        protected override void OnInitializeControls()
        {
            // Shows the allowed range next to the value field; for example, a minimum of 0 and a
            // maximum of 255 give the text "0 - 255".
            if (Driver.BlockStruct.VariableCode != null)
                nbValue.Unit = string.Format("{0} - {1}", Driver.BlockStruct.VariableCode.GetMin(), Driver.BlockStruct.VariableCode.GetMax());

            // Newer drivers link each entry to a variable through the combo, while older ones take
            // a plain number, so exactly one of the two label and control pairs is visible.
            lbValue.Visible = nbValue.Visible = !Driver.IsNewVersion();
            lbVariable.Visible = cbVariable.Visible = Driver.IsNewVersion();
        }

		void UpdateControls()
		{
            // Both checkboxes start from an enabled state, and Maintain is only available on an
            // entry that is a long press. If the current entry is not a long press but any stored
            // entry is, both checkboxes are disabled.
            lbLongPress.Enabled = ckLongPress.Enabled = true;
            lbMaintain.Enabled = ckMaintain.Enabled = m_element.LongPress;

            if (m_element.LongPress)
                return;

			foreach (PressureVarible item in m_list)
			{
				if (item.LongPress)
				{
                    lbLongPress.Enabled = ckLongPress.Enabled = false;
                    lbMaintain.Enabled = ckMaintain.Enabled = false;
                }
            }
        }

        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            // m_manual is true while OnDetailUpdate fills the controls, so programmatic changes
            // are not written back or recorded as history.
            if (m_manual)
                return;

            // Called before the field changes, so the history step is taken from the entry's state
            // before this edit.
            OnHistoryDo();

            m_element.Desc = txtDesc.Text.Trim();
            SetButtonsStatus();
        }

        private void nbValue_ValueLeave(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            OnHistoryDo();

            // Wired to ValueChanged in InitializeComponent, so this runs on every value change and
            // not only when focus leaves the control.
            m_element.Value = nbValue.ValueInt32;
            SetButtonsStatus();
        }

        private void cbVariable_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            OnHistoryDo();

            m_element.VariableCodeID = cbVariable.GetID();
            SetButtonsStatus();
        }

        private void nbTimePressure_ValueLeave(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            OnHistoryDo();

            // Stored as a byte in the units shown by the control's "x100ms" label; for example, 5
            // stands for 500 ms.
            m_element.TimePressure = nbTimePressure.ValueByte;
            SetButtonsStatus();
        }

        private void ckLongPress_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            OnHistoryDo();

            m_element.LongPress = ckLongPress.Checked;

            // Re-evaluated here so that the Maintain checkbox becomes enabled or disabled as soon
            // as LongPress flips.
            UpdateControls();
            SetButtonsStatus();
        }

        private void ckMaintain_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            OnHistoryDo();

            m_element.Maintain = ckMaintain.Checked;
            SetButtonsStatus();
        }

        protected override void OnInitializeColumns()
        {
            DataGridViewColumn gdc;
            // The grid has a single text column with an empty header.
            gdc = CreateColumnText("");
            lw_elements.Columns.Add(gdc);
        }

        protected override void SetButtonsStatus()
        {
            base.SetButtonsStatus();
            // Caps the list at 7 entries: New stays enabled up to 6 entries and turns off once
            // Count reaches 7.
            SetEnableNew(m_list.Count < 7);
        }

        protected override void OnSelectionElement(DataGridViewRow row)
        {
            if (row == null)
            {
                m_element = null;
                return;
            }

            // Works on a copy, so edits leave the stored list item untouched until the base form
            // commits them.
            m_element = Copy<PressureVarible>(row.Tag);
        }

        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();
            if (m_element == null)
                return;

            // Suppresses the change handlers while control values are assigned; the flag is
            // cleared again after UpdateControls.
            m_manual = true;

            txtDesc.Text = m_element.Desc;
            nbTimePressure.Value = m_element.TimePressure;
            nbValue.Value = m_element.Value;
            ckLongPress.Checked = m_element.LongPress;
            ckMaintain.Checked = m_element.Maintain;
            cbVariable.SetID(m_element.VariableCodeID);

            UpdateControls();

            m_manual = false;
        }

        protected override void OnInitializeButtons()
        {
            base.OnInitializeButtons();
            // History is still recorded by the handlers through OnHistoryDo, but undo and redo are
            // not offered on this form.
            btUndo.Visible = false;
            btRedo.Visible = false;
        }

        protected override BaseDataList Elements
        {
            get { return m_list.GetBaseList(); }
        }

        protected override string GetExtraText(IBaseData item)
        {
            PressureVarible element = (PressureVarible)item;
            // A long-press entry shows the long-press label text as its extra text in the list.
            if (element.LongPress)
                return lbLongPress.Text;

            return base.GetExtraText(element);
        }

        protected override bool CheckDetail()
        {
            // Desc is trimmed on input, so a description made only of spaces is also rejected
            // here.
            if (m_element.Desc == string.Empty)
            {
                txtDesc.Focus();
                return false;
            }
            // Short-press times must be unique, and the entry's own ID is skipped so that
            // re-saving it does not clash with itself. For example, with stored times 5 and 10, a
            // new short press at 5 is rejected. Long-press entries are never compared.
            if (!m_element.LongPress)
            {
                foreach (PressureVarible item in m_list)
                {
                    if (!item.LongPress && item.TimePressure == m_element.TimePressure && item.ID != m_element.ID)
                    {
                        nbTimePressure.Focus();
                        return false;
                    }
                }
            }

            // Newer drivers require a variable to be chosen; Guid.Empty means none is selected.
            if (Driver.IsNewVersion() && m_element.VariableCodeID == Guid.Empty)
            {
                cbVariable.Focus();
                return false;
            }

            return true;
        }

        protected override void OnBtNew()
        {
            // Names the new entry after the current count; with 3 entries this gives "T3".
            m_element = new PressureVarible(string.Format("T{0}", m_list.Count));
            m_element.Parent = Module;
        }

        protected override void OnAddElement(BaseData element)
        {
            // The list is sorted around the newly added element before the save event is raised.
            m_list.AddElement((PressureVarible)element, true);
            ObvaRo.Data.Project.DriverHigh_Input_Button.Sort(m_list, element);
            RaiseEventSave();
        }

        protected override void OnBtDelete()
        {
            // After deleting, a blank new entry replaces m_element so the detail panel has
            // something to edit.
            m_list.DeleteElement(m_element);
            OnBtNew();
            RaiseEventSave();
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
            m_element = (PressureVarible)value;
        }

        protected override void SetElementOld(BaseData value)
        {
            m_elementOld = (PressureVarible)value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the controls in a two-column grid with the description on rows 0 and 1, the value
        /// on row 2, the variable on row 3, the time on row 4, long press on row 5 and maintain on
        /// row 8.
        /// </summary>
        private void InitializeComponent()
        {
            gbInfo = new MetroFramework.Controls.MetroGroupBox();
            scMain = new MetroFramework.Controls.MetroSplitContainer();
            aaa = new DBLayoutPanel();
            lbDescription = new MetroFramework.Controls.MetroLabel();
            txtDesc = new MetroFramework.Controls.MetroTextBox();
            lbVariable = new MetroFramework.Controls.MetroLabel();
            nbValue = new EvvaRio.CustomControls.ControlValue();
            lbLongPress = new MetroFramework.Controls.MetroLabel();
            lbTimePressure = new MetroFramework.Controls.MetroLabel();
            nbTimePressure = new EvvaRio.CustomControls.ControlValue();
            ckLongPress = new MetroFramework.Controls.MetroCheckBox();
            lbMaintain = new MetroFramework.Controls.MetroLabel();
            ckMaintain = new MetroFramework.Controls.MetroCheckBox();
            lbValue = new MetroFramework.Controls.MetroLabel();
            cbVariable = new EvvaRio.CustomControls.ComboBoxVariableCode();
            ((System.ComponentModel.ISupportInitialize)(splitContainer_main)).BeginInit();
            splitContainer_main.Panel2.SuspendLayout();
            splitContainer_main.SuspendLayout();
            panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(metroStyleManager)).BeginInit();
            gbInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(scMain)).BeginInit();
            scMain.Panel2.SuspendLayout();
            scMain.SuspendLayout();
            aaa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nbValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nbTimePressure)).BeginInit();
            SuspendLayout();
            // 
            // splitContainer_main
            // 
            splitContainer_main.Size = new System.Drawing.Size(534, 266);
            splitContainer_main.SplitterDistance = 200;
            // 
            // panel_control
            // 
            panel_control.Controls.Add(gbInfo);
            panel_control.Size = new System.Drawing.Size(330, 235);
            // 
            // gbInfo
            // 
            gbInfo.Controls.Add(scMain);
            gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            gbInfo.Location = new System.Drawing.Point(0, 0);
            gbInfo.Name = "gbInfo";
            gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            gbInfo.Size = new System.Drawing.Size(330, 235);
            gbInfo.TabIndex = 2;
            gbInfo.TabStop = false;
            gbInfo.Text = "Info";
            gbInfo.UseStyleColors = true;
            // 
            // scMain
            // 
            scMain.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            scMain.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            scMain.IsSplitterFixed = true;
            scMain.Location = new System.Drawing.Point(3, 20);
            scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            scMain.Panel1Collapsed = true;
            // 
            // scMain.Panel2
            // 
            scMain.Panel2.Controls.Add(aaa);
            scMain.Size = new System.Drawing.Size(324, 212);
            scMain.SplitterDistance = 156;
            scMain.TabIndex = 3;
            scMain.UseSelectable = true;
            // 
            // aaa
            // 
            aaa.AutoSize = true;
            aaa.ColumnCount = 2;
            aaa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            aaa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            aaa.Controls.Add(cbVariable, 1, 3);
            aaa.Controls.Add(lbDescription, 0, 0);
            aaa.Controls.Add(txtDesc, 0, 1);
            aaa.Controls.Add(nbValue, 1, 2);
            aaa.Controls.Add(lbLongPress, 0, 5);
            aaa.Controls.Add(lbTimePressure, 0, 4);
            aaa.Controls.Add(nbTimePressure, 1, 4);
            aaa.Controls.Add(ckLongPress, 1, 5);
            aaa.Controls.Add(lbMaintain, 0, 8);
            aaa.Controls.Add(ckMaintain, 1, 8);
            aaa.Controls.Add(lbVariable, 0, 3);
            aaa.Controls.Add(lbValue, 0, 2);
            aaa.Dock = System.Windows.Forms.DockStyle.Top;
            aaa.Location = new System.Drawing.Point(0, 0);
            aaa.Name = "aaa";
            aaa.RowCount = 9;
            aaa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            aaa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            aaa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            aaa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            aaa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            aaa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            aaa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            aaa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            aaa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            aaa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            aaa.Size = new System.Drawing.Size(324, 212);
            aaa.TabIndex = 0;
            // 
            // lbDescription
            // 
            lbDescription.AutoSize = true;
            lbDescription.FontSizeCustom = 0F;
            lbDescription.Location = new System.Drawing.Point(3, 0);
            lbDescription.Name = "lbDescription";
            lbDescription.Size = new System.Drawing.Size(74, 19);
            lbDescription.TabIndex = 12;
            lbDescription.Text = "Description";
            // 
            // txtDesc
            // 
            aaa.SetColumnSpan(txtDesc, 2);
            txtDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            txtDesc.Lines = new string[0];
            txtDesc.Location = new System.Drawing.Point(3, 22);
            txtDesc.MaxLength = 32767;
            txtDesc.Name = "txtDesc";
            txtDesc.PasswordChar = '\0';
            txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            txtDesc.SelectedText = "";
            txtDesc.Size = new System.Drawing.Size(318, 24);
            txtDesc.TabIndex = 11;
            txtDesc.UseSelectable = true;
            txtDesc.TextChanged += new System.EventHandler(txtDesc_TextChanged);
            // 
            // lbVariable
            // 
            lbVariable.AutoSize = true;
            lbVariable.FontSizeCustom = 0F;
            lbVariable.Location = new System.Drawing.Point(3, 83);
            lbVariable.Name = "lbVariable";
            lbVariable.Size = new System.Drawing.Size(57, 19);
            lbVariable.TabIndex = 3;
            lbVariable.Text = "Variable";
            // 
            // nbValue
            // 
            nbValue.AutoSize = true;
            nbValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            nbValue.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            nbValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            nbValue.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            nbValue.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            nbValue.Location = new System.Drawing.Point(100, 53);
            nbValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            nbValue.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            nbValue.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            nbValue.Name = "nbValue";
            nbValue.Size = new System.Drawing.Size(72, 26);
            nbValue.TabIndex = 4;
            nbValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nbValue.Unit = "";
            nbValue.UseSelectable = true;
            nbValue.ValueChanged += new System.EventHandler(nbValue_ValueLeave);
            // 
            // lbLongPress
            // 
            lbLongPress.AutoSize = true;
            lbLongPress.FontSizeCustom = 0F;
            lbLongPress.Location = new System.Drawing.Point(3, 152);
            lbLongPress.Name = "lbLongPress";
            lbLongPress.Size = new System.Drawing.Size(72, 19);
            lbLongPress.TabIndex = 0;
            lbLongPress.Text = "Long press";
            lbLongPress.WrapToLine = true;
            // 
            // lbTimePressure
            // 
            lbTimePressure.AutoSize = true;
            lbTimePressure.FontSizeCustom = 0F;
            lbTimePressure.Location = new System.Drawing.Point(3, 118);
            lbTimePressure.Name = "lbTimePressure";
            lbTimePressure.Size = new System.Drawing.Size(91, 19);
            lbTimePressure.TabIndex = 0;
            lbTimePressure.Text = "Time Pressure";
            lbTimePressure.WrapToLine = true;
            // 
            // nbTimePressure
            // 
            nbTimePressure.AutoSize = true;
            nbTimePressure.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            nbTimePressure.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            nbTimePressure.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            nbTimePressure.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            nbTimePressure.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            nbTimePressure.Location = new System.Drawing.Point(100, 122);
            nbTimePressure.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            nbTimePressure.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            nbTimePressure.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            nbTimePressure.Name = "nbTimePressure";
            nbTimePressure.Size = new System.Drawing.Size(117, 26);
            nbTimePressure.TabIndex = 4;
            nbTimePressure.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nbTimePressure.Unit = "x100ms";
            nbTimePressure.UseSelectable = true;
            nbTimePressure.ValueChanged += new System.EventHandler(nbTimePressure_ValueLeave);
            // 
            // ckLongPress
            // 
            ckLongPress.Location = new System.Drawing.Point(100, 155);
            ckLongPress.Name = "ckLongPress";
            ckLongPress.Size = new System.Drawing.Size(21, 24);
            ckLongPress.TabIndex = 13;
            ckLongPress.UseSelectable = true;
            ckLongPress.CheckedChanged += new System.EventHandler(ckLongPress_CheckedChanged);
            // 
            // lbMaintain
            // 
            lbMaintain.AutoSize = true;
            lbMaintain.FontSizeCustom = 0F;
            lbMaintain.Location = new System.Drawing.Point(3, 182);
            lbMaintain.Name = "lbMaintain";
            lbMaintain.Size = new System.Drawing.Size(59, 19);
            lbMaintain.TabIndex = 0;
            lbMaintain.Text = "Maintain";
            lbMaintain.WrapToLine = true;
            // 
            // ckMaintain
            // 
            ckMaintain.Location = new System.Drawing.Point(100, 185);
            ckMaintain.Name = "ckMaintain";
            ckMaintain.Size = new System.Drawing.Size(21, 24);
            ckMaintain.TabIndex = 13;
            ckMaintain.UseSelectable = true;
            ckMaintain.CheckedChanged += new System.EventHandler(ckMaintain_CheckedChanged);
            // 
            // lbValue
            // 
            lbValue.AutoSize = true;
            lbValue.FontSizeCustom = 0F;
            lbValue.Location = new System.Drawing.Point(3, 49);
            lbValue.Name = "lbValue";
            lbValue.Size = new System.Drawing.Size(41, 19);
            lbValue.TabIndex = 3;
            lbValue.Text = "Value";
            // 
            // cbVariable
            // 
            cbVariable.AutoSize = true;
            cbVariable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            cbVariable.Editable = true;
            cbVariable.FormattingEnabled = true;
            cbVariable.ImageItem = false;
            cbVariable.ImageList = null;
            cbVariable.ItemHeight = 23;
            cbVariable.Location = new System.Drawing.Point(100, 86);
            cbVariable.MinimumSize = new System.Drawing.Size(220, 25);
            cbVariable.Module = null;
            cbVariable.Name = "cbVariable";
            cbVariable.NoModule = false;
            cbVariable.Nullable = true;
            cbVariable.PromptText = "";
            cbVariable.SelectedIndex = -1;
            cbVariable.SelectedItem = null;
            cbVariable.Size = new System.Drawing.Size(220, 29);
            cbVariable.TabIndex = 14;
            cbVariable.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            cbVariable.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            cbVariable.UseSelectable = true;
            cbVariable.WithEmptyItem = false;
            cbVariable.SelectionChangeCommitted += new System.EventHandler(cbVariable_SelectionChangeCommitted);
            // 
            // FormEditPressureVariable
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(544, 336);
            Name = "FormEditPressureVariable";
            Tag = "Pressures Variable";
            Text = "Pressures Variable";
            splitContainer_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer_main)).EndInit();
            splitContainer_main.ResumeLayout(false);
            panel_control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(metroStyleManager)).EndInit();
            gbInfo.ResumeLayout(false);
            scMain.Panel2.ResumeLayout(false);
            scMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(scMain)).EndInit();
            scMain.ResumeLayout(false);
            aaa.ResumeLayout(false);
            aaa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(nbValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nbTimePressure)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
