/*
 * Edits a module's LED patterns in a list-and-detail administrator form. The base list form fills
 * the grid from Elements, and OnSelectionElement takes the chosen row's pattern into m_element.
 * OnDetailUpdate then writes that pattern into the controls while m_manual is set, so the change
 * handlers skip those writes. After that, each user edit calls OnHistoryDo, copies the control
 * value into m_element and refreshes the buttons; type and M edits also switch the visible panel.
 * CheckDetail decides whether the detail is acceptable, and OnAddElement and OnBtDelete change
 * Module.LedPatterns and then raise the save and refresh events.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DataSourceChange.Data;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using RendaLia;
using RendaLia.Data;
using EvvaRio.CustomControls;
using EvvaRio.FormBase;
using Language.Data;
using MetroFramework.Controls;
using ID_Label = RendaLia.ID_Label;
using Tables = ObvaRo.Enum.Tables;

namespace EvvaRio.Forms.Administrator
{
	/// <summary>
	/// Class <c>FormEditLedPattern</c>.
	/// </summary>
	public class FormEditLedPattern : FormBaseListModule
    {
        #region Attributes
        /// <summary>
        /// The pattern shown in the detail area, taken from the selected row's Tag through Copy or
        /// built by OnBtNew; null when no row is selected.
        /// </summary>
        private LedPattern m_element;
	    /// <summary>
	    /// Read and written only through GetElementOld and SetElementOld, which the base form
	    /// calls.
	    /// </summary>
	    private LedPattern m_elementOld;
		#endregion

        #region Overrides
        /// <summary>
        /// Controls whose captions come from the language tables, including the three step controls
        /// as well as the labels.
        /// </summary>
        protected override LanguageElement[] OnGetLanguageElements() {
            return new LanguageElement[]
		    {
		        gbInfo,
		        lbDescription,
                lbType, lbM, lbIndexM, lbStepTime, lbLastOn,
                lbStart, lbStep, lbStop,
                stepStart, stepStep, stepStop,
                lbFormulaC, lbReferenceValue,
		        lbVariableFB, lbFormulaFB, lbActuationTime, lbRefDMax, lbRegDMax
			};
		} 
        #endregion

		#region Constructors
		public FormEditLedPattern()
		{
			InitializeComponent();
	    }
		#endregion

		#region Events
        /// <summary>
        /// The combo sources and step exclusions are set before base.OnLoad runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
		{
            InitializeComboBoxs();
			base.OnLoad(e);
			if (DesignMode) return;
		}

        /// <summary>
        /// stepStart is not passed to ExcludeTo, so of the step controls only stepStop and stepStep
        /// have Current_Value removed, as does voReferenceValue.
        /// </summary>
        private void InitializeComboBoxs() {
            cbType.DataSource = Tables.TypeLedPatternDefine;
            cbM.DataSource = Tables.PatternMDefine;
            cbIndexM.Module = Module;
            stepStop.ExcludeTo(eTypeStep.Current_Value);
            stepStep.ExcludeTo(eTypeStep.Current_Value);
            voReferenceValue.ExcludeTo(eTypeStep.Current_Value);
        }

        /// <summary>
        /// The designer leaves nbActuationTime's minimum at 0; this raises it to 5, which at the
        /// shown unit of x10ms is 5 × 10 = 50 ms.
        /// </summary>
        protected override void OnInitializeControls() {
	        cbFormulaC.Module = Module;
	        cbFormulaFB.Module = Module;
	        cbVariableFB.Module = Module;
            voReferenceValue.TypeVariableList = ComboBoxVariableCode.eTypeVariableList.Internal_External;
            nbActuationTime.Minimum = 5;
        }

        /// <summary>
        /// Pattern_0 shows pnlBlock0 and Pattern_1 shows pnlBlock1; any other type hides both.
        /// Index M is editable only when M is Continue, the same case in which CheckDetail requires
        /// an IndexMID.
        /// </summary>
        private void UpDateStatusControl() {
	        pnlBlock0.Visible = m_element.Type == eTypeLedPattern.Pattern_0;
	        pnlBlock1.Visible = m_element.Type == eTypeLedPattern.Pattern_1;
	        cbIndexM.Enabled = m_element.M == ePatternM.Continue;
        }

        /// <summary>
        /// The stored description is trimmed, so " Led A " is saved as "Led A" while the box keeps
        /// the spaces.
        /// </summary>
        private void txtDesc_TextChanged(object sender, EventArgs e) {
            if (m_manual) return;
            OnHistoryDo();
            m_element.Desc = txtDesc.Text.Trim();
            SetButtonsStatus();
        }

	    private void cbType_SelectionChangeCommitted(object sender, EventArgs e)
	    {
            if (m_manual) return;
	        OnHistoryDo();
	        // GetValue maps the selected table item back to the enum; UpDateStatusControl runs
	        // after the assignment so the panel swap sees the new type.
	        m_element.Type = (eTypeLedPattern) Tables.TypeLedPatternDefine.GetValue(cbType.SelectedItem);
	        SetButtonsStatus();
	        UpDateStatusControl();
	    }

	    private void cbM_SelectionChangeCommitted(object sender, EventArgs e)
	    {
            if (m_manual) return;
	        OnHistoryDo();
	        // Switching M away from Continue disables cbIndexM but leaves IndexMID as it was.
	        m_element.M = (ePatternM) Tables.PatternMDefine.GetValue(cbM.SelectedItem);
	        SetButtonsStatus();
	        UpDateStatusControl();
	    }

	    private void cbIndexM_SelectionChangeCommitted(object sender, EventArgs e)
	    {
			if (m_manual) return;
			OnHistoryDo();
			m_element.IndexMID = cbIndexM.GetID();
			SetButtonsStatus();
	    }

	    private void nbStepTime_ValueChanged(object sender, EventArgs e)
	    {
			if (m_manual) return;
			OnHistoryDo();
			// ValueByte is stored in StepTime; with the x20ms unit a value of 5 means 100 ms.
			m_element.StepTime = nbStepTime.ValueByte;
			SetButtonsStatus();
	    }

	    private void ckLastOn_CheckedChanged(object sender, EventArgs e)
	    {
			if (m_manual) return;
			OnHistoryDo();
			m_element.LastOn = ckLastOn.Checked;
			SetButtonsStatus();
	    }

	    /// <summary>
	    /// Unlike the field handlers, the start, stop and step handlers assign nothing to
	    /// m_element; they only call OnHistoryDo and refresh the buttons.
	    /// </summary>
	    private void stepStart_ValueChanged(object sender, EventArgs e)
	    {
			if (m_manual) return;
			OnHistoryDo();
			SetButtonsStatus();
	    }

	    private void stepStop_ValueChanged(object sender, EventArgs e)
	    {
			if (m_manual) return;
			OnHistoryDo();
			SetButtonsStatus();
	    }

	    private void stepStep_ValueChanged(object sender, EventArgs e)
	    {
			if (m_manual) return;
			OnHistoryDo();
			SetButtonsStatus();
	    }

	    private void cbFormulaC_SelectionChangeCommitted(object sender, EventArgs e)
	    {
			if (m_manual) return;
			OnHistoryDo();
			m_element.FormulaCID = cbFormulaC.GetID();
			SetButtonsStatus();
	    }

	    /// <summary>
	    /// Like the step handlers, assigns nothing to m_element here.
	    /// </summary>
	    private void voReferenceValue_ValueChanged(object sender, EventArgs e)
	    {
			if (m_manual) return;
			OnHistoryDo();
			SetButtonsStatus();
	    }

	    private void cbVariableFB_SelectionChangeCommitted(object sender, EventArgs e)
	    {
			if (m_manual) return;
			OnHistoryDo();
			m_element.VariableCodeFBID = cbVariableFB.GetID();
			SetButtonsStatus();
	    }

	    private void cbFormulaFB_SelectionChangeCommitted(object sender, EventArgs e)
	    {
			if (m_manual) return;
			OnHistoryDo();
			m_element.FormulaFBID = cbFormulaFB.GetID();
			SetButtonsStatus();
	    }

	    private void nbActuationTime_ValueChanged(object sender, EventArgs e)
	    {
			if (m_manual) return;
			OnHistoryDo();
			// ValueUInt16 is stored, and the control cannot go below the minimum of 5 set in
			// OnInitializeControls.
			m_element.ActuationTime = nbActuationTime.ValueUInt16;
			SetButtonsStatus();
	    }

	    private void cbRefDMax_ValueChanged(object sender, EventArgs e)
	    {
			if (m_manual) return;
			OnHistoryDo();
			m_element.RefDMax = cbRefDMax.ValueByte;
			SetButtonsStatus();
	    }

	    private void cbRegDMax_ValueChanged(object sender, EventArgs e)
	    {
			if (m_manual) return;
			OnHistoryDo();
			m_element.RegDMax = cbRegDMax.ValueUInt16;
			SetButtonsStatus();
	    }

        /// <summary>
        /// A null row clears m_element, and OnDetailUpdate then returns right after the base call.
        /// </summary>
        protected override void OnSelectionElement(DataGridViewRow row)
        {
	        if (row == null)
	        {
	            m_element = null;
	            return;
	        }
	        m_element = Copy<LedPattern>(row.Tag);
        }

        /// <summary>
        /// m_manual is raised before any control is written and lowered only after the last one, so
        /// the programmatic writes do not call OnHistoryDo or change m_element. cbIndexM gets the
        /// element's own ID through Exclude before PopItems fills it, and then SetID selects the
        /// stored IndexMID. UpDateStatusControl comes last so visibility follows the loaded Type
        /// and M.
        /// </summary>
        protected override void OnDetailUpdate()
        {
			base.OnDetailUpdate();
			if (m_element == null) return;
            m_manual = true;
	        txtDesc.Text = m_element.Desc;
            txtDesc.SelectAll();
            txtDesc.Focus();
	        cbType.SelectedItem = Tables.TypeLedPatternDefine.GetItem(m_element.Type);
	        cbM.SelectedItem = Tables.PatternMDefine.GetItem(m_element.M);
	        cbIndexM.Exclude(m_element.ID);
	        cbIndexM.PopItems(null);
	        cbIndexM.SetID(m_element.IndexMID);
	        nbStepTime.Value = m_element.StepTime;
	        ckLastOn.Checked = m_element.LastOn;
	        stepStart.SetElement(m_element.Start, Module);
	        stepStop.SetElement(m_element.Stop, Module);
	        stepStep.SetElement(m_element.Step, Module);
	        cbFormulaC.SetID(m_element.FormulaCID);
            voReferenceValue.SetElement(m_element, Module);
	        cbVariableFB.SetID(m_element.VariableCodeFBID);
	        cbFormulaFB.SetID(m_element.FormulaFBID);
	        nbActuationTime.Value = m_element.ActuationTime;
	        cbRefDMax.Value = m_element.RefDMax;
	        cbRegDMax.Value = m_element.RegDMax;
			m_manual = false;
			UpDateStatusControl();
		}

		/// <summary>
		/// Hides the base form's undo and redo buttons for this form.
		/// </summary>
		protected override void OnInitializeButtons()
		{
			base.OnInitializeButtons();
            btUndo.Visible = false;
            btRedo.Visible = false;
        }

		/// <summary>
		/// The grid has a single column, headed by the Description label.
		/// </summary>
		protected override void OnInitializeColumns()
		{
            DataGridViewColumn column = CreateColumnText(Global.Instance.DefineLabels.GetValue(ID_Label.CH_Description));
            lw_elements.Columns.Add(column);
		}

		protected override BaseDataList Elements => Module.LedPatterns.GetBaseList();

		/// <summary>
		/// Returns false and focuses the first failing control. The description may not equal the
		/// NEW_PATTERN placeholder. Pattern_0 needs valid start, stop and step controls, and with M
		/// = Continue also a non-empty IndexMID. Pattern_1 needs a valid reference value. Any other
		/// type passes.
		/// </summary>
		protected override bool CheckDetail()
		{
			if (txtDesc.Text == Global.Instance.DefineLabels.GetValue(ID_Label.NEW_PATTERN))
			{
				txtDesc.SelectAll();
				txtDesc.Focus();
				return false;
			}

			switch (m_element.Type) {
				case eTypeLedPattern.Pattern_0 : {
					if (!stepStart.IsValid()) {
						stepStart.Focus();
						return false;
					}
					if (!stepStop.IsValid()) {
						stepStop.Focus();
						return false;
					}
					if (!stepStep.IsValid()) {
						stepStep.Focus();
						return false;
					}
					if (m_element.M == ePatternM.Continue && m_element.IndexMID == Guid.Empty) {
						cbIndexM.Focus();
						return false;
					}
					break;
				}
				case eTypeLedPattern.Pattern_1 : {
					if (!voReferenceValue.IsValid()) {
						voReferenceValue.Focus();
						return false;
					}
					break;
				}
			}
			return true;
		}

	    /// <summary>
	    /// The new pattern is not yet in Module.LedPatterns. Its description is the placeholder
	    /// text that CheckDetail rejects, so it must be renamed before it is accepted.
	    /// </summary>
	    protected override void OnBtNew()
		{
			m_element = new LedPattern {Desc = Global.Instance.DefineLabels.GetValue(ID_Label.NEW_PATTERN), Parent = Module };
			txtDesc.SelectAll();
			txtDesc.Focus();
		}

	    /// <summary>
	    /// The element is cast to LedPattern before AddElement is called with true; the save and
	    /// refresh events follow so other views reload the module's pattern list.
	    /// </summary>
	    protected override void OnAddElement(BaseData element)
	    {
            Module.LedPatterns.AddElement((LedPattern) element, true);
	        RaiseEventSave();
            RaiseEvent(eContext.Refresh_LedPatternList, Module);
	    }

	    /// <summary>
	    /// After deletion OnBtNew replaces m_element with a fresh placeholder pattern instead of
	    /// leaving the deleted one in place.
	    /// </summary>
	    protected override void OnBtDelete()
	    {
            Module.LedPatterns.DeleteElement(m_element);
		    OnBtNew();
            RaiseEventSave();
            RaiseEvent(eContext.Refresh_LedPatternList, Module);
	    }

	    protected override BaseData GetElement()
	    {
		    return m_element;
	    }

	    protected override BaseData GetElementOld()
	    {
		    return m_elementOld;
	    }

	    /// <summary>
	    /// An explicit cast, so a non-null value of another type throws InvalidCastException.
	    /// </summary>
	    protected override void SetElement(BaseData value)
	    {
		    m_element = (LedPattern)value;
	    }

	    protected override void SetElementOld(BaseData value)
	    {
		    m_elementOld = (LedPattern)value;
	    }
        #endregion

        #region InitializeComponent
        protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: pnlBlock0 and pnlBlock1 start hidden until UpDateStatusControl shows
		/// one, and each value control gets its ValueChanged or SelectionChangeCommitted handler
		/// here.
		/// </summary>
		void InitializeComponent()
		{
			this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
			this.scMain = new MetroFramework.Controls.MetroSplitContainer();
			this.pnlBlock1 = new System.Windows.Forms.DBLayoutPanel();
			this.lbFormulaC = new MetroFramework.Controls.MetroLabel();
			this.lbVariableFB = new MetroFramework.Controls.MetroLabel();
			this.cbVariableFB = new EvvaRio.CustomControls.ComboBoxVariableCode();
			this.cbFormulaC = new EvvaRio.CustomControls.ComboBoxFormula();
			this.voReferenceValue = new EvvaRio.CustomControls.ValueObjectCtrl();
			this.lbReferenceValue = new MetroFramework.Controls.MetroLabel();
			this.lbFormulaFB = new MetroFramework.Controls.MetroLabel();
			this.cbFormulaFB = new EvvaRio.CustomControls.ComboBoxFormula();
			this.lbActuationTime = new MetroFramework.Controls.MetroLabel();
			this.nbActuationTime = new EvvaRio.CustomControls.ControlValue();
			this.lbRefDMax = new MetroFramework.Controls.MetroLabel();
			this.lbRegDMax = new MetroFramework.Controls.MetroLabel();
			this.cbRefDMax = new EvvaRio.CustomControls.ControlValue();
			this.cbRegDMax = new EvvaRio.CustomControls.ControlValue();
			this.pnlBlock0 = new System.Windows.Forms.DBLayoutPanel();
			this.lbStop = new MetroFramework.Controls.MetroLabel();
			this.lbStart = new MetroFramework.Controls.MetroLabel();
			this.lbStep = new MetroFramework.Controls.MetroLabel();
			this.lbM = new MetroFramework.Controls.MetroLabel();
			this.lbStepTime = new MetroFramework.Controls.MetroLabel();
			this.nbStepTime = new EvvaRio.CustomControls.ControlValue();
			this.stepStart = new EvvaRio.CustomControls.StepCtrl();
			this.stepStop = new EvvaRio.CustomControls.StepCtrl();
			this.stepStep = new EvvaRio.CustomControls.StepCtrl();
			this.cbM = new EvvaRio.CustomControls.ComboBoxBase();
			this.lbIndexM = new MetroFramework.Controls.MetroLabel();
			this.cbIndexM = new EvvaRio.CustomControls.ComboBoxPatternLed();
			this.lbLastOn = new MetroFramework.Controls.MetroLabel();
			this.ckLastOn = new MetroFramework.Controls.MetroCheckBox();
			this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel();
			this.lbDescription = new MetroFramework.Controls.MetroLabel();
			this.txtDesc = new MetroFramework.Controls.MetroTextBox();
			this.lbType = new MetroFramework.Controls.MetroLabel();
			this.cbType = new EvvaRio.CustomControls.ComboBoxBase();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).BeginInit();
			this.splitContainer_main.Panel2.SuspendLayout();
			this.splitContainer_main.SuspendLayout();
			this.panel_control.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
			this.gbInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
			this.scMain.Panel2.SuspendLayout();
			this.scMain.SuspendLayout();
			this.pnlBlock1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nbActuationTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRefDMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRegDMax)).BeginInit();
			this.pnlBlock0.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nbStepTime)).BeginInit();
			this.metroDBLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer_main
			// 
			this.splitContainer_main.Size = new System.Drawing.Size(704, 443);
			this.splitContainer_main.SplitterDistance = 200;
			// 
			// panel_control
			// 
			this.panel_control.Controls.Add(this.gbInfo);
			this.panel_control.Size = new System.Drawing.Size(500, 412);
			// 
			// gbInfo
			// 
			this.gbInfo.Controls.Add(this.scMain);
			this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbInfo.Location = new System.Drawing.Point(0, 0);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
			this.gbInfo.Size = new System.Drawing.Size(500, 412);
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
			this.scMain.Panel2.Controls.Add(this.pnlBlock1);
			this.scMain.Panel2.Controls.Add(this.pnlBlock0);
			this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel1);
			this.scMain.Size = new System.Drawing.Size(494, 389);
			this.scMain.SplitterDistance = 156;
			this.scMain.TabIndex = 3;
			this.scMain.UseSelectable = true;
			// 
			// pnlBlock1
			// 
			this.pnlBlock1.AutoSize = true;
			this.pnlBlock1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlBlock1.ColumnCount = 2;
			this.pnlBlock1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.pnlBlock1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.pnlBlock1.Controls.Add(this.lbFormulaC, 0, 0);
			this.pnlBlock1.Controls.Add(this.lbVariableFB, 0, 2);
			this.pnlBlock1.Controls.Add(this.cbVariableFB, 1, 2);
			this.pnlBlock1.Controls.Add(this.cbFormulaC, 1, 0);
			this.pnlBlock1.Controls.Add(this.voReferenceValue, 1, 1);
			this.pnlBlock1.Controls.Add(this.lbReferenceValue, 0, 1);
			this.pnlBlock1.Controls.Add(this.lbFormulaFB, 0, 3);
			this.pnlBlock1.Controls.Add(this.cbFormulaFB, 1, 3);
			this.pnlBlock1.Controls.Add(this.lbActuationTime, 0, 4);
			this.pnlBlock1.Controls.Add(this.nbActuationTime, 1, 4);
			this.pnlBlock1.Controls.Add(this.lbRefDMax, 0, 5);
			this.pnlBlock1.Controls.Add(this.lbRegDMax, 0, 6);
			this.pnlBlock1.Controls.Add(this.cbRefDMax, 1, 5);
			this.pnlBlock1.Controls.Add(this.cbRegDMax, 1, 6);
			this.pnlBlock1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlBlock1.Location = new System.Drawing.Point(0, 388);
			this.pnlBlock1.Name = "pnlBlock1";
			this.pnlBlock1.RowCount = 7;
			this.pnlBlock1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.pnlBlock1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.pnlBlock1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.pnlBlock1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.pnlBlock1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.pnlBlock1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.pnlBlock1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.pnlBlock1.Size = new System.Drawing.Size(494, 251);
			this.pnlBlock1.TabIndex = 0;
			this.pnlBlock1.Visible = false;
			// 
			// lbFormulaC
			// 
			this.lbFormulaC.AutoSize = true;
			this.lbFormulaC.FontSizeCustom = 0F;
			this.lbFormulaC.Location = new System.Drawing.Point(3, 0);
			this.lbFormulaC.Name = "lbFormulaC";
			this.lbFormulaC.Size = new System.Drawing.Size(58, 19);
			this.lbFormulaC.TabIndex = 0;
			this.lbFormulaC.Text = "Formula";
			// 
			// lbVariableFB
			// 
			this.lbVariableFB.AutoSize = true;
			this.lbVariableFB.FontSizeCustom = 0F;
			this.lbVariableFB.Location = new System.Drawing.Point(3, 73);
			this.lbVariableFB.Name = "lbVariableFB";
			this.lbVariableFB.Size = new System.Drawing.Size(65, 38);
			this.lbVariableFB.TabIndex = 1;
			this.lbVariableFB.Text = "Variable\r\nFeedback";
			// 
			// cbVariableFB
			// 
			this.cbVariableFB.AutoSize = true;
			this.cbVariableFB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.cbVariableFB.Editable = true;
			this.cbVariableFB.FormattingEnabled = true;
			this.cbVariableFB.ImageItem = false;
			this.cbVariableFB.ImageList = null;
			this.cbVariableFB.ItemHeight = 23;
			this.cbVariableFB.Location = new System.Drawing.Point(93, 76);
			this.cbVariableFB.MinimumSize = new System.Drawing.Size(220, 25);
			this.cbVariableFB.Module = null;
			this.cbVariableFB.Name = "cbVariableFB";
			this.cbVariableFB.NoModule = false;
			this.cbVariableFB.Nullable = true;
			this.cbVariableFB.PromptText = "";
			this.cbVariableFB.SelectedIndex = -1;
			this.cbVariableFB.SelectedItem = null;
			this.cbVariableFB.Size = new System.Drawing.Size(220, 29);
			this.cbVariableFB.TabIndex = 2;
			this.cbVariableFB.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
			this.cbVariableFB.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal_External;
			this.cbVariableFB.UseSelectable = true;
			this.cbVariableFB.WithEmptyItem = true;
			this.cbVariableFB.SelectionChangeCommitted += new System.EventHandler(this.cbVariableFB_SelectionChangeCommitted);
			// 
			// cbFormulaC
			// 
			this.cbFormulaC.AutoSize = true;
			this.cbFormulaC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.cbFormulaC.Editable = true;
			this.cbFormulaC.FormattingEnabled = true;
			this.cbFormulaC.ImageItem = false;
			this.cbFormulaC.ImageList = null;
			this.cbFormulaC.ItemHeight = 23;
			this.cbFormulaC.Location = new System.Drawing.Point(93, 3);
			this.cbFormulaC.MinimumSize = new System.Drawing.Size(220, 25);
			this.cbFormulaC.Module = null;
			this.cbFormulaC.Name = "cbFormulaC";
			this.cbFormulaC.NoModule = false;
			this.cbFormulaC.Nullable = true;
			this.cbFormulaC.PromptText = "";
			this.cbFormulaC.SelectedIndex = -1;
			this.cbFormulaC.SelectedItem = null;
			this.cbFormulaC.Size = new System.Drawing.Size(220, 29);
			this.cbFormulaC.TabIndex = 0;
			this.cbFormulaC.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
			this.cbFormulaC.UseSelectable = true;
			this.cbFormulaC.WithEmptyItem = false;
			this.cbFormulaC.SelectionChangeCommitted += new System.EventHandler(this.cbFormulaC_SelectionChangeCommitted);
			// 
			// voReferenceValue
			// 
			this.voReferenceValue.AutoSize = true;
			this.voReferenceValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.voReferenceValue.Location = new System.Drawing.Point(93, 35);
			this.voReferenceValue.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.voReferenceValue.MinimumSize = new System.Drawing.Size(393, 25);
			this.voReferenceValue.Name = "voReferenceValue";
			this.voReferenceValue.Size = new System.Drawing.Size(396, 35);
			this.voReferenceValue.TabIndex = 1;
			this.voReferenceValue.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
			this.voReferenceValue.UseSelectable = true;
			this.voReferenceValue.ValueChanged += new System.EventHandler(this.voReferenceValue_ValueChanged);
			// 
			// lbReferenceValue
			// 
			this.lbReferenceValue.AutoSize = true;
			this.lbReferenceValue.FontSizeCustom = 0F;
			this.lbReferenceValue.Location = new System.Drawing.Point(3, 35);
			this.lbReferenceValue.Name = "lbReferenceValue";
			this.lbReferenceValue.Size = new System.Drawing.Size(67, 38);
			this.lbReferenceValue.TabIndex = 0;
			this.lbReferenceValue.Text = "Reference\r\nValue";
			// 
			// lbFormulaFB
			// 
			this.lbFormulaFB.AutoSize = true;
			this.lbFormulaFB.FontSizeCustom = 0F;
			this.lbFormulaFB.Location = new System.Drawing.Point(3, 111);
			this.lbFormulaFB.Name = "lbFormulaFB";
			this.lbFormulaFB.Size = new System.Drawing.Size(65, 38);
			this.lbFormulaFB.TabIndex = 0;
			this.lbFormulaFB.Text = "Formula\r\nFeedback";
			// 
			// cbFormulaFB
			// 
			this.cbFormulaFB.AutoSize = true;
			this.cbFormulaFB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.cbFormulaFB.Editable = true;
			this.cbFormulaFB.FormattingEnabled = true;
			this.cbFormulaFB.ImageItem = false;
			this.cbFormulaFB.ImageList = null;
			this.cbFormulaFB.ItemHeight = 23;
			this.cbFormulaFB.Location = new System.Drawing.Point(93, 114);
			this.cbFormulaFB.MinimumSize = new System.Drawing.Size(220, 25);
			this.cbFormulaFB.Module = null;
			this.cbFormulaFB.Name = "cbFormulaFB";
			this.cbFormulaFB.NoModule = false;
			this.cbFormulaFB.Nullable = true;
			this.cbFormulaFB.PromptText = "";
			this.cbFormulaFB.SelectedIndex = -1;
			this.cbFormulaFB.SelectedItem = null;
			this.cbFormulaFB.Size = new System.Drawing.Size(220, 29);
			this.cbFormulaFB.TabIndex = 3;
			this.cbFormulaFB.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
			this.cbFormulaFB.UseSelectable = true;
			this.cbFormulaFB.WithEmptyItem = false;
			this.cbFormulaFB.SelectionChangeCommitted += new System.EventHandler(this.cbFormulaFB_SelectionChangeCommitted);
			// 
			// lbActuationTime
			// 
			this.lbActuationTime.AutoSize = true;
			this.lbActuationTime.FontSizeCustom = 0F;
			this.lbActuationTime.Location = new System.Drawing.Point(3, 149);
			this.lbActuationTime.Name = "lbActuationTime";
			this.lbActuationTime.Size = new System.Drawing.Size(64, 19);
			this.lbActuationTime.TabIndex = 4;
			this.lbActuationTime.Text = "Actuation";
			// 
			// nbActuationTime
			// 
			this.nbActuationTime.AutoSize = true;
			this.nbActuationTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.nbActuationTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.nbActuationTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.nbActuationTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.nbActuationTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.nbActuationTime.Location = new System.Drawing.Point(93, 153);
			this.nbActuationTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.nbActuationTime.Maximum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.nbActuationTime.Minimum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.nbActuationTime.Name = "nbActuationTime";
			this.nbActuationTime.Size = new System.Drawing.Size(111, 26);
			this.nbActuationTime.TabIndex = 4;
			this.nbActuationTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nbActuationTime.Unit = "x10ms";
			this.nbActuationTime.UseSelectable = true;
			this.nbActuationTime.ValueChanged += new System.EventHandler(this.nbActuationTime_ValueChanged);
			// 
			// lbRefDMax
			// 
			this.lbRefDMax.AutoSize = true;
			this.lbRefDMax.FontSizeCustom = 0F;
			this.lbRefDMax.Location = new System.Drawing.Point(3, 183);
			this.lbRefDMax.Name = "lbRefDMax";
			this.lbRefDMax.Size = new System.Drawing.Size(74, 19);
			this.lbRefDMax.TabIndex = 4;
			this.lbRefDMax.Text = "Ref  ∆ max";
			// 
			// lbRegDMax
			// 
			this.lbRegDMax.AutoSize = true;
			this.lbRegDMax.FontSizeCustom = 0F;
			this.lbRegDMax.Location = new System.Drawing.Point(3, 217);
			this.lbRegDMax.Name = "lbRegDMax";
			this.lbRegDMax.Size = new System.Drawing.Size(74, 19);
			this.lbRegDMax.TabIndex = 4;
			this.lbRegDMax.Text = "Reg ∆ max";
			// 
			// cbRefDMax
			// 
			this.cbRefDMax.AutoSize = true;
			this.cbRefDMax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.cbRefDMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.cbRefDMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.cbRefDMax.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.cbRefDMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.cbRefDMax.Location = new System.Drawing.Point(93, 187);
			this.cbRefDMax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cbRefDMax.Maximum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.cbRefDMax.Minimum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.cbRefDMax.Name = "cbRefDMax";
			this.cbRefDMax.Size = new System.Drawing.Size(72, 26);
			this.cbRefDMax.TabIndex = 5;
			this.cbRefDMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.cbRefDMax.Unit = "";
			this.cbRefDMax.UseSelectable = true;
			this.cbRefDMax.ValueChanged += new System.EventHandler(this.cbRefDMax_ValueChanged);
			// 
			// cbRegDMax
			// 
			this.cbRegDMax.AutoSize = true;
			this.cbRegDMax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.cbRegDMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.cbRegDMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.cbRegDMax.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.cbRegDMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.cbRegDMax.Location = new System.Drawing.Point(93, 221);
			this.cbRegDMax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cbRegDMax.Maximum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.cbRegDMax.Minimum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.cbRegDMax.Name = "cbRegDMax";
			this.cbRegDMax.Size = new System.Drawing.Size(72, 26);
			this.cbRegDMax.TabIndex = 6;
			this.cbRegDMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.cbRegDMax.Unit = "";
			this.cbRegDMax.UseSelectable = true;
			this.cbRegDMax.ValueChanged += new System.EventHandler(this.cbRegDMax_ValueChanged);
			// 
			// pnlBlock0
			// 
			this.pnlBlock0.AutoSize = true;
			this.pnlBlock0.ColumnCount = 2;
			this.pnlBlock0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.pnlBlock0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.pnlBlock0.Controls.Add(this.lbStop, 0, 5);
			this.pnlBlock0.Controls.Add(this.lbStart, 0, 4);
			this.pnlBlock0.Controls.Add(this.lbStep, 0, 6);
			this.pnlBlock0.Controls.Add(this.lbM, 0, 0);
			this.pnlBlock0.Controls.Add(this.lbStepTime, 0, 2);
			this.pnlBlock0.Controls.Add(this.nbStepTime, 1, 2);
			this.pnlBlock0.Controls.Add(this.stepStart, 1, 4);
			this.pnlBlock0.Controls.Add(this.stepStop, 1, 5);
			this.pnlBlock0.Controls.Add(this.stepStep, 1, 6);
			this.pnlBlock0.Controls.Add(this.cbM, 1, 0);
			this.pnlBlock0.Controls.Add(this.lbIndexM, 0, 1);
			this.pnlBlock0.Controls.Add(this.cbIndexM, 1, 1);
			this.pnlBlock0.Controls.Add(this.lbLastOn, 0, 3);
			this.pnlBlock0.Controls.Add(this.ckLastOn, 1, 3);
			this.pnlBlock0.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlBlock0.Location = new System.Drawing.Point(0, 54);
			this.pnlBlock0.Name = "pnlBlock0";
			this.pnlBlock0.RowCount = 7;
			this.pnlBlock0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.pnlBlock0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.pnlBlock0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.pnlBlock0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.pnlBlock0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.pnlBlock0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.pnlBlock0.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.pnlBlock0.Size = new System.Drawing.Size(494, 334);
			this.pnlBlock0.TabIndex = 0;
			this.pnlBlock0.Visible = false;
			// 
			// lbStop
			// 
			this.lbStop.AutoSize = true;
			this.lbStop.FontSizeCustom = 0F;
			this.lbStop.Location = new System.Drawing.Point(3, 194);
			this.lbStop.Name = "lbStop";
			this.lbStop.Size = new System.Drawing.Size(36, 19);
			this.lbStop.TabIndex = 1;
			this.lbStop.Text = "Stop";
			// 
			// lbStart
			// 
			this.lbStart.AutoSize = true;
			this.lbStart.FontSizeCustom = 0F;
			this.lbStart.Location = new System.Drawing.Point(3, 124);
			this.lbStart.Name = "lbStart";
			this.lbStart.Size = new System.Drawing.Size(36, 19);
			this.lbStart.TabIndex = 1;
			this.lbStart.Text = "Start";
			// 
			// lbStep
			// 
			this.lbStep.AutoSize = true;
			this.lbStep.FontSizeCustom = 0F;
			this.lbStep.Location = new System.Drawing.Point(3, 264);
			this.lbStep.Name = "lbStep";
			this.lbStep.Size = new System.Drawing.Size(35, 19);
			this.lbStep.TabIndex = 1;
			this.lbStep.Text = "Step";
			// 
			// lbM
			// 
			this.lbM.AutoSize = true;
			this.lbM.FontSizeCustom = 0F;
			this.lbM.Location = new System.Drawing.Point(3, 0);
			this.lbM.Name = "lbM";
			this.lbM.Size = new System.Drawing.Size(21, 19);
			this.lbM.TabIndex = 1;
			this.lbM.Text = "M";
			// 
			// lbStepTime
			// 
			this.lbStepTime.AutoSize = true;
			this.lbStepTime.FontSizeCustom = 0F;
			this.lbStepTime.Location = new System.Drawing.Point(3, 70);
			this.lbStepTime.Name = "lbStepTime";
			this.lbStepTime.Size = new System.Drawing.Size(68, 19);
			this.lbStepTime.TabIndex = 1;
			this.lbStepTime.Text = "Step Time";
			// 
			// nbStepTime
			// 
			this.nbStepTime.AutoSize = true;
			this.nbStepTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.nbStepTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.nbStepTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.nbStepTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.nbStepTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.nbStepTime.Location = new System.Drawing.Point(93, 74);
			this.nbStepTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.nbStepTime.Maximum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.nbStepTime.Minimum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.nbStepTime.Name = "nbStepTime";
			this.nbStepTime.Size = new System.Drawing.Size(111, 26);
			this.nbStepTime.TabIndex = 2;
			this.nbStepTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nbStepTime.Unit = "x20ms";
			this.nbStepTime.UseSelectable = true;
			this.nbStepTime.ValueChanged += new System.EventHandler(this.nbStepTime_ValueChanged);
			// 
			// stepStart
			// 
			this.stepStart.AutoSize = true;
			this.stepStart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.stepStart.BlockVisible = false;
			this.stepStart.Location = new System.Drawing.Point(93, 124);
			this.stepStart.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.stepStart.Name = "stepStart";
			this.stepStart.Size = new System.Drawing.Size(396, 70);
			this.stepStart.TabIndex = 3;
			this.stepStart.UseSelectable = true;
			this.stepStart.ValueChanged += new System.EventHandler(this.stepStart_ValueChanged);
			// 
			// stepStop
			// 
			this.stepStop.AutoSize = true;
			this.stepStop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.stepStop.BlockVisible = false;
			this.stepStop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.stepStop.Location = new System.Drawing.Point(93, 194);
			this.stepStop.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.stepStop.Name = "stepStop";
			this.stepStop.Size = new System.Drawing.Size(398, 70);
			this.stepStop.TabIndex = 4;
			this.stepStop.UseSelectable = true;
			this.stepStop.ValueChanged += new System.EventHandler(this.stepStop_ValueChanged);
			// 
			// stepStep
			// 
			this.stepStep.AutoSize = true;
			this.stepStep.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.stepStep.BlockVisible = false;
			this.stepStep.Location = new System.Drawing.Point(93, 264);
			this.stepStep.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.stepStep.Name = "stepStep";
			this.stepStep.Size = new System.Drawing.Size(396, 70);
			this.stepStep.TabIndex = 5;
			this.stepStep.UseSelectable = true;
			this.stepStep.ValueChanged += new System.EventHandler(this.stepStep_ValueChanged);
			// 
			// cbM
			// 
			this.cbM.FormattingEnabled = true;
			this.cbM.ImageItem = false;
			this.cbM.ImageList = null;
			this.cbM.ItemHeight = 23;
			this.cbM.Location = new System.Drawing.Point(93, 3);
			this.cbM.Name = "cbM";
			this.cbM.Nullable = false;
			this.cbM.Size = new System.Drawing.Size(152, 29);
			this.cbM.TabIndex = 0;
			this.cbM.UseSelectable = true;
			this.cbM.SelectionChangeCommitted += new System.EventHandler(this.cbM_SelectionChangeCommitted);
			// 
			// lbIndexM
			// 
			this.lbIndexM.AutoSize = true;
			this.lbIndexM.FontSizeCustom = 0F;
			this.lbIndexM.Location = new System.Drawing.Point(3, 35);
			this.lbIndexM.Name = "lbIndexM";
			this.lbIndexM.Size = new System.Drawing.Size(56, 19);
			this.lbIndexM.TabIndex = 1;
			this.lbIndexM.Text = "Index M";
			// 
			// cbIndexM
			// 
			this.cbIndexM.AutoSize = true;
			this.cbIndexM.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.cbIndexM.Editable = false;
			this.cbIndexM.FormattingEnabled = true;
			this.cbIndexM.ImageItem = false;
			this.cbIndexM.ImageList = null;
			this.cbIndexM.ItemHeight = 23;
			this.cbIndexM.Location = new System.Drawing.Point(93, 38);
			this.cbIndexM.MinimumSize = new System.Drawing.Size(220, 25);
			this.cbIndexM.Module = null;
			this.cbIndexM.Name = "cbIndexM";
			this.cbIndexM.NoModule = false;
			this.cbIndexM.Nullable = true;
			this.cbIndexM.PromptText = "";
			this.cbIndexM.SelectedIndex = -1;
			this.cbIndexM.SelectedItem = null;
			this.cbIndexM.Size = new System.Drawing.Size(220, 29);
			this.cbIndexM.TabIndex = 1;
			this.cbIndexM.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
			this.cbIndexM.UseSelectable = true;
			this.cbIndexM.WithEmptyItem = false;
			this.cbIndexM.SelectionChangeCommitted += new System.EventHandler(this.cbIndexM_SelectionChangeCommitted);
			// 
			// lbLastOn
			// 
			this.lbLastOn.AutoSize = true;
			this.lbLastOn.FontSizeCustom = 0F;
			this.lbLastOn.Location = new System.Drawing.Point(3, 104);
			this.lbLastOn.Name = "lbLastOn";
			this.lbLastOn.Size = new System.Drawing.Size(56, 19);
			this.lbLastOn.TabIndex = 1;
			this.lbLastOn.Text = "Last ON";
			// 
			// ckLastOn
			// 
			this.ckLastOn.Location = new System.Drawing.Point(93, 107);
			this.ckLastOn.Name = "ckLastOn";
			this.ckLastOn.Size = new System.Drawing.Size(15, 14);
			this.ckLastOn.TabIndex = 6;
			this.ckLastOn.UseSelectable = true;
			this.ckLastOn.CheckedChanged += new System.EventHandler(this.ckLastOn_CheckedChanged);
			// 
			// metroDBLayoutPanel1
			// 
			this.metroDBLayoutPanel1.AutoSize = true;
			this.metroDBLayoutPanel1.ColumnCount = 2;
			this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 132F));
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
			this.metroDBLayoutPanel1.Size = new System.Drawing.Size(494, 54);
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
			this.txtDesc.Size = new System.Drawing.Size(356, 29);
			this.txtDesc.TabIndex = 0;
			this.txtDesc.UseSelectable = true;
			this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
			// 
			// lbType
			// 
			this.lbType.AutoSize = true;
			this.lbType.FontSizeCustom = 0F;
			this.lbType.Location = new System.Drawing.Point(365, 0);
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
			this.cbType.Location = new System.Drawing.Point(365, 22);
			this.cbType.Name = "cbType";
			this.cbType.Nullable = false;
			this.cbType.Size = new System.Drawing.Size(126, 29);
			this.cbType.TabIndex = 1;
			this.cbType.UseSelectable = true;
			this.cbType.SelectionChangeCommitted += new System.EventHandler(this.cbType_SelectionChangeCommitted);
			// 
			// FormEditLedPattern
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(714, 513);
			this.Name = "FormEditLedPattern";
			this.Tag = "List Led Pattern";
			this.Text = "List Led Pattern";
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
			this.pnlBlock1.ResumeLayout(false);
			this.pnlBlock1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nbActuationTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRefDMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRegDMax)).EndInit();
			this.pnlBlock0.ResumeLayout(false);
			this.pnlBlock0.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nbStepTime)).EndInit();
			this.metroDBLayoutPanel1.ResumeLayout(false);
			this.metroDBLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.ComponentModel.IContainer components;
		private MetroFramework.Controls.MetroGroupBox gbInfo;
	    private MetroLabel lbDescription;
	    private MetroFramework.Controls.MetroTextBox txtDesc;
	    private MetroSplitContainer scMain;
	    private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
		private MetroLabel lbType;
	    private ComboBoxBase cbType;
	    private System.Windows.Forms.DBLayoutPanel pnlBlock1;
	    private MetroLabel lbFormulaC;
		private MetroLabel lbVariableFB;
		private System.Windows.Forms.DBLayoutPanel pnlBlock0;
		private MetroLabel lbStart;
	    private ComboBoxVariableCode cbVariableFB;
	    private ComboBoxFormula cbFormulaC;
		private MetroLabel lbStop;
		private MetroLabel lbStep;
		private MetroLabel lbM;
		private MetroLabel lbIndexM;
		private MetroLabel lbStepTime;
		private ControlValue nbStepTime;
		#endregion

		private ComboBoxBase cbM;
	    private StepCtrl stepStart;
	    private StepCtrl stepStop;
	    private StepCtrl stepStep;
        /// <summary>
        /// Filled from Module in InitializeComboBoxs and refilled for each element in
        /// OnDetailUpdate.
        /// </summary>
        private ComboBoxPatternLed cbIndexM;
	    private ValueObjectCtrl voReferenceValue;
	    private MetroLabel lbReferenceValue;
	    private MetroLabel lbFormulaFB;
	    private ComboBoxFormula cbFormulaFB;
	    private MetroLabel lbActuationTime;
	    private ControlValue nbActuationTime;
	    private MetroLabel lbRefDMax;
	    private MetroLabel lbRegDMax;
	    private ControlValue cbRefDMax;
	    private ControlValue cbRegDMax;
	    private MetroLabel lbLastOn;
	    private MetroFramework.Controls.MetroCheckBox ckLastOn;
	}
}
