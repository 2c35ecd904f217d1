/*
 * Edits the Formula records of `Module` through a list/detail form built on `FormBaseListModule`.
 * Choosing a grid row puts the result of `Copy` on the row's tag into `m_element`, and
 * `OnDetailUpdate` pushes that formula into the controls while `m_manual` is set. User edits then
 * pass through change handlers that record history, write into `m_element` where they do, refresh
 * the buttons and rebuild the read-only equation text. `CheckDetail` gates saving, and adding or
 * deleting saves and then raises `Refresh_FormulaList`.
 */
using EvvaRio.FormBase;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Language.Data;
using RendaLia.Data;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using RendaLia;
using ObvaRo.Data.Project;
using DataSourceChange.Data;
using System.Resources;
using System.ComponentModel;

namespace EvvaRio.Forms.Administrator
{
	public  class FormEditFormulas : FormBaseListModule
	{
        /// <summary>
        /// Formula under edit, read by `UpdateControls` and the handlers and exchanged with the
        /// base through `GetElement`/`SetElement`; it is null after an empty selection.
        /// </summary>
        private ObvaRo.Data.Project.Formula m_element;
        /// <summary>
        /// Only read and written by the base through `GetElementOld` and `SetElementOld`.
        /// </summary>
        private ObvaRo.Data.Project.Formula m_elementOld;

        /// <summary>
        /// Only the group box and the labels are returned here, so the text boxes, value boxes and
        /// operand controls are not handed to the base as language elements.
        /// </summary>
        protected override LanguageElement[] OnGetLanguageElements()
        {
            return new LanguageElement[]
                    {
                        gbInfo,
                        lbDescription,
                        lbAlpha,
                        lbBeta,
                        lbGamma,
                        lbN,lbM
                    };
        }

        public FormEditFormulas()
            :base()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            InitializeComboBoxs();
            base.OnLoad(e);
        }

        private void InitializeComboBoxs()
        {
        }

        protected override void OnInitializeControls()
        {
            // The designer leaves both ranges at 0..0, so N and M can only take values once this
            // override widens them to -8..7.
            nbM.Minimum = nbN.Minimum = -8;
            nbM.Maximum = nbN.Maximum = 7;
        }

        private void UpdateControls()
        {
            // `UpdateControls` only rebuilds the equation text from `m_element`; every handler
            // calls it after its own update.
            txtEquation.Text = m_element.ToEquation();
        }

        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            // `m_manual` is true while `OnDetailUpdate` fills the controls, so the text changes it
            // makes return here without touching history or the formula.
            if (m_manual)return;
            OnHistoryDo();
            // The description is stored trimmed, while `CheckDetail` compares the untrimmed box
            // text.
            m_element.Desc = txtDesc.Text.Trim();
            SetButtonsStatus();
        }

        /// <summary>
        /// Nothing is assigned to `m_element` here; the handler records history, refreshes the
        /// buttons and rebuilds the equation from `m_element` as it stands.
        /// </summary>
        private void operandoAlpha_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)return;
            OnHistoryDo();
            SetButtonsStatus();
            UpdateControls();
        }

        private void operandoBeta_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)return;
            OnHistoryDo();
            SetButtonsStatus();
            UpdateControls();
        }

        private void operandoGamma_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)return;
            OnHistoryDo();
            SetButtonsStatus();
            UpdateControls();
        }

        private void nbN_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)return;
            OnHistoryDo();
            // The -8..7 range set in `OnInitializeControls` keeps the value within Int16.
            m_element.N = nbN.ValueInt16;
            SetButtonsStatus();
            UpdateControls();
        }

        private void nbM_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)return;
            OnHistoryDo();
            m_element.M = nbM.ValueInt16;
            SetButtonsStatus();
            UpdateControls();
        }

        protected override void OnSelectionElement(DataGridViewRow row)
        {
            // A null row clears `m_element`, and `OnDetailUpdate` then returns early, leaving the
            // controls as they were.
            if (row == null)
            {
                m_element = null;
                return;
            }
            m_element=Copy<ObvaRo.Data.Project.Formula>(row.Tag);
        }

        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();

            if (m_element == null) return;
            // The assignments below fire the change handlers, and this flag makes each of them
            // return at once; it is cleared only after `UpdateControls`.
            m_manual = true;
            txtDesc.Text = m_element.Desc;

            txtDesc.SelectAll();
            txtDesc.Focus();

            operandoAlpha.SetElement(m_element.Alpha, Module);
            operandoBeta.SetElement(m_element.Beta, Module);
            operandoGamma.SetElement(m_element.Gamma, Module);

            // Stored values outside -8..7 would fall outside the range set in
            // `OnInitializeControls`.
            nbN.Value = m_element.N;
            nbM.Value = m_element.M;

            UpdateControls();
            m_manual = false;
        }

        protected override void OnInitializeButtons()
        {
            base.OnInitializeButtons();
            btUndo.Visible = false;
            btRedo.Visible = false;
        }

        protected override BaseDataList Elements
        {
            get
            {
                // The base works on this list, so the grid shows the formulas of the current
                // `Module`.
                return Module.FormulaList.GetBaseList();
            }
        }

        protected override bool CheckDetail()
        {
            // A description still equal to the label set by `OnBtNew` marks an untouched new
            // formula and is refused. The operands are then checked in the order Alpha, Beta,
            // Gamma, and the first uncompiled one takes focus. The method returns true only when
            // all four checks pass.
            if (txtDesc.Text == Global.Instance.DefineLabels.GetValue(ID_Label.NEW_FORMULA))
            {
                txtDesc.SelectAll();
                txtDesc.Focus();
                return false;
            }

            if (!operandoAlpha.IsCompiled())
            {
                operandoAlpha.Focus();
                return false;
            }

            if (!operandoBeta.IsCompiled())
            {
                operandoBeta.Focus();
                return false;
            }

            if (!operandoGamma.IsCompiled())
            {
                operandoGamma.Focus();
                return false;
            }

            return true;
        }

        protected override void OnBtNew()
        {
            // The new formula gets the default label as its description and `Module` as its
            // parent, and `CheckDetail` refuses that label until it is changed.
            m_element = new ObvaRo.Data.Project.Formula();
            m_element.Desc = Global.Instance.DefineLabels.GetValue(ID_Label.NEW_FORMULA);
            m_element.Parent = Module;
            txtDesc.SelectAll();
            txtDesc.Focus();
        }

        /// <summary>
        /// Save first, then tell other views listening on eContext.Refresh_FormulaList so they reload the
        /// saved list.
        /// </summary>
        protected override void OnAddElement(BaseData element)
        {
            // The cast requires the element to be a Formula.
            Module.FormulaList.AddElement((ObvaRo.Data.Project.Formula)element, true);
            RaiseEventSave();
            RaiseEvent(eContext.Refresh_FormulaList, Module);
        }

        protected override void OnBtDelete()
        {
            // After deletion, `OnBtNew` replaces `m_element` with a blank formula so that the
            // detail no longer points at the deleted one; it then saves and refreshes in the same
            // order as `OnAddElement`.
            Module.FormulaList.DeleteElement(m_element);
            OnBtNew();
            RaiseEventSave();
            RaiseEvent(eContext.Refresh_FormulaList,Module);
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
            // A value that is not a Formula makes this cast throw `InvalidCastException`.
            m_element = (ObvaRo.Data.Project.Formula)value;
        }

        protected override void SetElementOld(BaseData value)
        {
            m_elementOld = (ObvaRo.Data.Project.Formula)value;
        }
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code

		private MetroFramework.Controls.MetroGroupBox gbInfo;
        private MetroFramework.Controls.MetroLabel lbDescription;
        private MetroFramework.Controls.MetroTextBox txtDesc;
        private MetroFramework.Controls.MetroSplitContainer scMain;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel2;
        private MetroFramework.Controls.MetroLabel lbN;
        private MetroFramework.Controls.MetroLabel lbM;
        private CustomControls.ControlValue nbN;
        private CustomControls.ControlValue nbM;
        private MetroFramework.Controls.MetroLabel lbAlpha;
        private MetroFramework.Controls.MetroLabel lbBeta;
        private CustomControls.OperandoFormulaCtrl operandoAlpha;
        private CustomControls.OperandoFormulaCtrl operandoBeta;
        private MetroFramework.Controls.MetroLabel lbGamma;
        private CustomControls.OperandoFormulaCtrl operandoGamma;
        private MetroFramework.Controls.MetroTextBox txtEquation;
        private System.ComponentModel.IContainer components;


		/// <summary>
		/// The operand and value controls occupy rows 0, 1, 2, 3 and 5 of the nine-row panel, and
		/// `txtEquation` sits in row 8 spanning both columns. Each `ValueChanged`/`TextChanged`
		/// handler is wired here.
		/// </summary>
		private void InitializeComponent()
		{
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.scMain = new MetroFramework.Controls.MetroSplitContainer();
            this.metroDBLayoutPanel2 = new System.Windows.Forms.DBLayoutPanel();
            this.txtEquation = new MetroFramework.Controls.MetroTextBox();
            this.lbGamma = new MetroFramework.Controls.MetroLabel();
            this.operandoGamma = new EvvaRio.CustomControls.OperandoFormulaCtrl();
            this.lbAlpha = new MetroFramework.Controls.MetroLabel();
            this.lbN = new MetroFramework.Controls.MetroLabel();
            this.operandoAlpha = new EvvaRio.CustomControls.OperandoFormulaCtrl();
            this.nbN = new EvvaRio.CustomControls.ControlValue();
            this.lbBeta = new MetroFramework.Controls.MetroLabel();
            this.lbM = new MetroFramework.Controls.MetroLabel();
            this.operandoBeta = new EvvaRio.CustomControls.OperandoFormulaCtrl();
            this.nbM = new EvvaRio.CustomControls.ControlValue();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel();
            this.lbDescription = new MetroFramework.Controls.MetroLabel();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            this.panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.gbInfo.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.metroDBLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbM)).BeginInit();
            this.metroDBLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.Size = new System.Drawing.Size(610, 331);
            this.splitContainer_main.SplitterDistance = 185;
            // 
            // panel_control
            // 
            this.panel_control.Controls.Add(this.gbInfo);
            this.panel_control.Size = new System.Drawing.Size(421, 275);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.scMain);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(421, 275);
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
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel2);
            this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel1);
            this.scMain.Size = new System.Drawing.Size(415, 252);
            this.scMain.SplitterDistance = 156;
            this.scMain.TabIndex = 3;
            this.scMain.UseSelectable = true;
            // 
            // metroDBLayoutPanel2
            // 
            this.metroDBLayoutPanel2.AutoSize = true;
            this.metroDBLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel2.ColumnCount = 2;
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel2.Controls.Add(this.txtEquation, 0, 8);
            this.metroDBLayoutPanel2.Controls.Add(this.lbGamma, 0, 2);
            this.metroDBLayoutPanel2.Controls.Add(this.operandoGamma, 1, 2);
            this.metroDBLayoutPanel2.Controls.Add(this.lbAlpha, 0, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.lbN, 0, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.operandoAlpha, 1, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.nbN, 1, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.lbBeta, 0, 5);
            this.metroDBLayoutPanel2.Controls.Add(this.lbM, 0, 3);
            this.metroDBLayoutPanel2.Controls.Add(this.operandoBeta, 1, 5);
            this.metroDBLayoutPanel2.Controls.Add(this.nbM, 1, 3);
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
            this.metroDBLayoutPanel2.Size = new System.Drawing.Size(415, 203);
            this.metroDBLayoutPanel2.TabIndex = 0;
            // 
            // txtEquation
            // 
            this.metroDBLayoutPanel2.SetColumnSpan(this.txtEquation, 2);
            this.txtEquation.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtEquation.Lines = new string[0];
            this.txtEquation.Location = new System.Drawing.Point(3, 176);
            this.txtEquation.MaxLength = 32767;
            this.txtEquation.Name = "txtEquation";
            this.txtEquation.PasswordChar = '\0';
            this.txtEquation.ReadOnly = true;
            this.txtEquation.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEquation.SelectedText = "";
            this.txtEquation.Size = new System.Drawing.Size(409, 24);
            this.txtEquation.TabIndex = 5;
            this.txtEquation.UseSelectable = true;
            // 
            // lbGamma
            // 
            this.lbGamma.AutoSize = true;
            this.lbGamma.Location = new System.Drawing.Point(3, 69);
            this.lbGamma.Name = "lbGamma";
            this.lbGamma.Size = new System.Drawing.Size(56, 19);
            this.lbGamma.TabIndex = 4;
            this.lbGamma.Text = "Gamma";
            // 
            // operandoGamma
            // 
            this.operandoGamma.AutoSize = true;
            this.operandoGamma.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.operandoGamma.Location = new System.Drawing.Point(65, 72);
            this.operandoGamma.Name = "operandoGamma";
            this.operandoGamma.Size = new System.Drawing.Size(337, 29);
            this.operandoGamma.TabIndex = 2;
            this.operandoGamma.UseSelectable = true;
            this.operandoGamma.ValueChanged += new System.EventHandler(this.operandoGamma_ValueChanged);
            // 
            // lbAlpha
            // 
            this.lbAlpha.AutoSize = true;
            this.lbAlpha.Location = new System.Drawing.Point(3, 34);
            this.lbAlpha.Name = "lbAlpha";
            this.lbAlpha.Size = new System.Drawing.Size(43, 19);
            this.lbAlpha.TabIndex = 0;
            this.lbAlpha.Text = "Alpha";
            // 
            // lbN
            // 
            this.lbN.AutoSize = true;
            this.lbN.Location = new System.Drawing.Point(3, 0);
            this.lbN.Name = "lbN";
            this.lbN.Size = new System.Drawing.Size(19, 19);
            this.lbN.TabIndex = 2;
            this.lbN.Text = "N";
            this.lbN.WrapToLine = true;
            // 
            // operandoAlpha
            // 
            this.operandoAlpha.AutoSize = true;
            this.operandoAlpha.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.operandoAlpha.Location = new System.Drawing.Point(65, 37);
            this.operandoAlpha.Name = "operandoAlpha";
            this.operandoAlpha.Size = new System.Drawing.Size(337, 29);
            this.operandoAlpha.TabIndex = 1;
            this.operandoAlpha.UseSelectable = true;
            this.operandoAlpha.ValueChanged += new System.EventHandler(this.operandoAlpha_ValueChanged);
            // 
            // nbN
            // 
            this.nbN.AutoSize = true;
            this.nbN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbN.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbN.Location = new System.Drawing.Point(65, 4);
            this.nbN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbN.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbN.MaximumSize = new System.Drawing.Size(100, 0);
            this.nbN.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbN.MinimumSize = new System.Drawing.Size(100, 0);
            this.nbN.Name = "nbN";
            this.nbN.Size = new System.Drawing.Size(100, 26);
            this.nbN.TabIndex = 0;
            this.nbN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbN.Unit = "";
            this.nbN.UseSelectable = true;
            this.nbN.ValueChanged += new System.EventHandler(this.nbN_ValueChanged);
            // 
            // lbBeta
            // 
            this.lbBeta.AutoSize = true;
            this.lbBeta.Location = new System.Drawing.Point(3, 138);
            this.lbBeta.Name = "lbBeta";
            this.lbBeta.Size = new System.Drawing.Size(35, 19);
            this.lbBeta.TabIndex = 1;
            this.lbBeta.Text = "Beta";
            // 
            // lbM
            // 
            this.lbM.AutoSize = true;
            this.lbM.Location = new System.Drawing.Point(3, 104);
            this.lbM.Name = "lbM";
            this.lbM.Size = new System.Drawing.Size(21, 19);
            this.lbM.TabIndex = 3;
            this.lbM.Text = "M";
            this.lbM.WrapToLine = true;
            // 
            // operandoBeta
            // 
            this.operandoBeta.AutoSize = true;
            this.operandoBeta.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.operandoBeta.Location = new System.Drawing.Point(65, 141);
            this.operandoBeta.Name = "operandoBeta";
            this.operandoBeta.Size = new System.Drawing.Size(337, 29);
            this.operandoBeta.TabIndex = 4;
            this.operandoBeta.UseSelectable = true;
            this.operandoBeta.ValueChanged += new System.EventHandler(this.operandoBeta_ValueChanged);
            // 
            // nbM
            // 
            this.nbM.AutoSize = true;
            this.nbM.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbM.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbM.Location = new System.Drawing.Point(65, 108);
            this.nbM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbM.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbM.MaximumSize = new System.Drawing.Size(100, 0);
            this.nbM.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbM.MinimumSize = new System.Drawing.Size(100, 0);
            this.nbM.Name = "nbM";
            this.nbM.Size = new System.Drawing.Size(100, 26);
            this.nbM.TabIndex = 3;
            this.nbM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbM.Unit = "";
            this.nbM.UseSelectable = true;
            this.nbM.ValueChanged += new System.EventHandler(this.nbM_ValueChanged);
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
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(415, 49);
            this.metroDBLayoutPanel1.TabIndex = 0;
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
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
            this.txtDesc.Size = new System.Drawing.Size(409, 24);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // FormEditFormulas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(620, 376);
            this.Name = "FormEditFormulas";
            this.Tag = "List Formula";
            this.Text = "List Formula";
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
            ((System.ComponentModel.ISupportInitialize)(this.nbN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbM)).EndInit();
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
