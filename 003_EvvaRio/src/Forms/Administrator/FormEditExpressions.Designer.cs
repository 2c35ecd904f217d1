using System;
using System.Windows.Forms;
using EvvaRio.CustomControls;
using System.ComponentModel;
using EvvaRio.FormBase;

namespace EvvaRio.Forms.Administrator
{
	public class FormEditExpressions : FormBaseListModule
	{
		#region Variables
		private ObvaRo.Data.Project.Expression m_element;

		private ObvaRo.Data.Project.Expression m_elementOld;
		private System.ComponentModel.IContainer components;
		private MetroFramework.Controls.MetroGroupBox gbInfo;
		private System.Windows.Forms.DBLayoutPanel pnlHeader;
		private MetroFramework.Controls.MetroLabel lbNPropExpress;
		private MetroFramework.Controls.MetroLabel lbDescription;
		private MetroFramework.Controls.MetroTextBox txtDesc;
		private MetroFramework.Controls.MetroGroupBox gbPropExpress;
		private System.Windows.Forms.DBLayoutPanel tlpOperandi;
		private EvvaRio.CustomControls.ComboBoxBase cbOperator0;
		private EvvaRio.CustomControls.ComboBoxBase cbOperator1;
		private MetroFramework.Controls.MetroTextBox txtEquation;
		private OperandoExpCtrl operandoExpCtrl1;
		private OperandoExpCtrl operandoExpCtrl2;
		private OperandoExpCtrl operandoExpCtrl3;
		private MetroFramework.Controls.MetroLabel lbOp1;
		private MetroFramework.Controls.MetroLabel lbOp2;
		private MetroFramework.Controls.MetroLabel lbOp3;
		private MetroFramework.Controls.MetroNumericUpDown txtNOperand;
		private System.Windows.Forms.Panel panel1;
		private MetroFramework.Controls.MetroCheckBox ckNegateO;
		#endregion


		#region Form Methods

		protected override Language.Data.LanguageElement[] OnGetLanguageElements()
		{
			return new Language.Data.LanguageElement[]
			{
				gbInfo, gbPropExpress, lbDescription, lbNPropExpress, lbOp1, lbOp2, lbOp3
			};
		}

		/// <summary>
		/// Get array label.
		/// </summary>
		Label[] CtrlOperandLabelArray
		{
			get
			{
				return new Label[] { lbOp1, lbOp2, lbOp3 };
			}
		}

		/// <summary>
		/// Get array operand controls.
		/// </summary>
		OperandoExpCtrl[] CtrlOperandArray
		{
			get
			{
				return new OperandoExpCtrl[] { operandoExpCtrl1, operandoExpCtrl2, operandoExpCtrl3 };
			}
		}

		/// <summary>
		/// Get array operator combo boxes.
		/// </summary>
		MetroFramework.Controls.MetroComboBox[] CtrlOperatorArray
		{
			get
			{
				return new MetroFramework.Controls.MetroComboBox[] { cbOperator0, cbOperator1 };
			}
		}
		#endregion

		#region Constructor & Destrutors

		public FormEditExpressions()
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
			this.cbOperator0.DataSource = ObvaRo.Enum.Tables.OperatorsExpDefine.GetItems();
			this.cbOperator1.DataSource = ObvaRo.Enum.Tables.OperatorsExpDefine.GetItems();
		}

		protected override void OnInitializeControls()
		{

		}
		#endregion

		#region Internal Events
		private void UpDateStatusControl()
		{
			for (int i = 0; i < CtrlOperandArray.Length; i++)
			{
				CtrlOperandArray[i].Visible = (i < m_element.NOperand);
				CtrlOperandLabelArray[i].Visible = CtrlOperandArray[i].Visible;
			}

			for (int i = 0; i < CtrlOperatorArray.Length; i++)
			{
				CtrlOperatorArray[i].Visible = (m_element.NOperand > 1 && i < (m_element.NOperand - 1));
			}
			ckNegateO.Visible = (m_element.NOperand > 1) ;
			txtEquation.Text = ((ObvaRo.Data.Project.Condition)m_element).ToEquation();
		}

		private void txtDesc_TextChanged(object sender, EventArgs e)
		{
			if (m_manual)
				return;

			OnHistoryDo();

			m_element.Desc = txtDesc.Text.Trim();

			SetButtonsStatus();
		}
		private void txtNOperand_ValueChanged(object sender, EventArgs e)
		{
			if (m_manual)
				return;

			OnHistoryDo();

			m_element.NOperand = (byte) txtNOperand.Value;
			m_element.Initialize();

			OnDetailUpdate();

			SetButtonsStatus();

		}

		private void ckNegateO_CheckedChanged(object sender, EventArgs e)
		{
			if (m_manual)
				return;

			OnHistoryDo();

			m_element.Negate = ckNegateO.Checked;

			SetButtonsStatus();
			UpDateStatusControl();
		}

		private void cbOperator_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (m_manual)
				return;

			OnHistoryDo();

			for (int i = 0; i < CtrlOperatorArray.Length; i++)
			{
				MetroFramework.Controls.MetroComboBox cb = CtrlOperatorArray[i];

				if (cb.Visible && cb == sender)
				{
					m_element.OperatorList[i] = (ObvaRo.Enum.eOperatorExp)ObvaRo.Enum.Tables.OperatorsExpDefine.GetValue(cb.SelectedItem);
				}
			}
			
			SetButtonsStatus();
			UpDateStatusControl();
		}

		private void operandoCtrl_ValueChanged(object sender, EventArgs e)
		{
			if (m_manual)
				return;
			
			OnHistoryDo();

			SetButtonsStatus();
			UpDateStatusControl();
		}

		protected override void OnSelectionElement(DataGridViewRow row)
		{
			if (row == null)
			{
				m_element = null;
				return;
			}
			m_element = this.Copy<ObvaRo.Data.Project.Expression>(row.Tag);
		}

		protected override void OnDetailUpdate()
		{
			base.OnDetailUpdate();

			if (m_element == null)
				return;

			tlpOperandi.Visible = true;
			m_manual = true;
			txtDesc.Text = m_element.Desc;
			txtDesc.SelectAll();
			txtDesc.Focus();
			txtDesc.SelectAll();
			txtDesc.Focus();

			txtNOperand.Value = m_element.NOperand;

			for (int i = 0; i < CtrlOperatorArray.Length; i++)
			{
				ComboBox comboBox = (ComboBox)CtrlOperatorArray[i];
				if (m_element.OperatorList.Count > i)
					comboBox.SelectedItem = ObvaRo.Enum.Tables.OperatorsExpDefine.GetItem(m_element.OperatorList[i]);
				else
					comboBox.SelectedItem = null;
			}

			for (int i = 0; i < CtrlOperandArray.Length ; i++)
			{
				if (m_element.OperandoList.Count > i)
				{
					CtrlOperandArray[i].SetElement(
						m_element.OperandoList[i], m_element.ID, this.Module);
				}
			}


			ckNegateO.Checked = m_element.Negate;

			UpDateStatusControl();

			m_manual = false;
		}
		protected override void OnInitializeButtons()
		{
			base.OnInitializeButtons();
			btUndo.Visible = false;
			btRedo.Visible = false;
		}

		protected override void OnInitializeColumns()
		{
			DataGridViewColumn colTitle = CreateColumnNumber(
				Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.CH_nOperando));

			lw_elements.Columns.Add(colTitle);


		}

		protected override ObvaRo.Data.BaseDataList Elements
		{
			get
			{
				return Module.Expressions.GetBaseList();
			}
		}

		protected override bool CheckDetail()
		{

			if (this.txtDesc.Text == Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.NEW_EXPRESSION))
			{
				this.txtDesc.SelectAll();
				this.txtDesc.Focus();
				return false;
			}


			foreach (OperandoExpCtrl operand in CtrlOperandArray)
			{
				if (operand.Visible && !operand.IsCompiled())
				{
					operand.Focus();
					return false;
				}
			}
																			
			return true;

		}

		protected override void OnBtNew()
		{
			m_element = new ObvaRo.Data.Project.Expression();
			m_element.Desc = Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.NEW_EXPRESSION);
			m_element.Parent = Module;
			txtDesc.SelectAll();
			txtDesc.Focus();

		}

		protected override void OnAddElement(ObvaRo.Data.Base_Class.BaseData element)
		{
			Module.Expressions.AddElement((ObvaRo.Data.Project.Expression)element, true);

			RaiseEventSave();

			RaiseEvent(RendaLia.Data.eContext.Refresh_ConditionList, Module);
		}

		protected override void OnBtDelete()
		{
			Module.Expressions.DeleteElement(m_element);
			OnBtNew();
			RaiseEventSave();

			RaiseEvent(RendaLia.Data.eContext.Refresh_ConditionList, Module);
		}

		protected override ObvaRo.Data.Base_Class.BaseData GetElement()
		{
			return m_element;
		}

		protected override ObvaRo.Data.Base_Class.BaseData GetElementOld()
		{
			return m_elementOld;
		}

		protected override void SetElement(ObvaRo.Data.Base_Class.BaseData value)
		{
			m_element = (ObvaRo.Data.Project.Expression)value;
		}

		protected override void SetElementOld(ObvaRo.Data.Base_Class.BaseData value)
		{
			m_elementOld = (ObvaRo.Data.Project.Expression)value;
		}




		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.gbPropExpress = new MetroFramework.Controls.MetroGroupBox();
			this.tlpOperandi = new System.Windows.Forms.DBLayoutPanel(this.components);
			this.cbOperator1 = new EvvaRio.CustomControls.ComboBoxBase();
			this.cbOperator0 = new EvvaRio.CustomControls.ComboBoxBase();
			this.lbOp3 = new MetroFramework.Controls.MetroLabel();
			this.lbOp2 = new MetroFramework.Controls.MetroLabel();
			this.lbOp1 = new MetroFramework.Controls.MetroLabel();
			this.operandoExpCtrl1 = new EvvaRio.CustomControls.OperandoExpCtrl();
			this.operandoExpCtrl2 = new EvvaRio.CustomControls.OperandoExpCtrl();
			this.operandoExpCtrl3 = new EvvaRio.CustomControls.OperandoExpCtrl();
			this.ckNegateO = new MetroFramework.Controls.MetroCheckBox();
			this.pnlHeader = new System.Windows.Forms.DBLayoutPanel(this.components);
			this.lbNPropExpress = new MetroFramework.Controls.MetroLabel();
			this.lbDescription = new MetroFramework.Controls.MetroLabel();
			this.txtDesc = new MetroFramework.Controls.MetroTextBox();
			this.txtNOperand = new MetroFramework.Controls.MetroNumericUpDown();
			this.txtEquation = new MetroFramework.Controls.MetroTextBox();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).BeginInit();
			this.splitContainer_main.Panel2.SuspendLayout();
			this.splitContainer_main.SuspendLayout();
			this.panel_control.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
			this.gbInfo.SuspendLayout();
			this.panel1.SuspendLayout();
			this.gbPropExpress.SuspendLayout();
			this.tlpOperandi.SuspendLayout();
			this.pnlHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtNOperand)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer_main
			// 
			this.splitContainer_main.Size = new System.Drawing.Size(655, 381);
			this.splitContainer_main.SplitterDistance = 220;
			// 
			// panel_control
			// 
			this.panel_control.Controls.Add(this.gbInfo);
			this.panel_control.Size = new System.Drawing.Size(431, 350);
			// 
			// gbInfo
			// 
			this.gbInfo.Controls.Add(this.panel1);
			this.gbInfo.Controls.Add(this.txtEquation);
			this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbInfo.Location = new System.Drawing.Point(0, 0);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
			this.gbInfo.Size = new System.Drawing.Size(431, 350);
			this.gbInfo.TabIndex = 2;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "Info";
			this.gbInfo.UseStyleColors = true;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.Controls.Add(this.gbPropExpress);
			this.panel1.Controls.Add(this.pnlHeader);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(3, 20);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(425, 277);
			this.panel1.TabIndex = 5;
			// 
			// gbPropExpress
			// 
			this.gbPropExpress.Controls.Add(this.tlpOperandi);
			this.gbPropExpress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbPropExpress.Location = new System.Drawing.Point(0, 49);
			this.gbPropExpress.Name = "gbPropExpress";
			this.gbPropExpress.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
			this.gbPropExpress.Size = new System.Drawing.Size(425, 228);
			this.gbPropExpress.TabIndex = 0;
			this.gbPropExpress.TabStop = false;
			this.gbPropExpress.Text = "Proposition/Expression";
			this.gbPropExpress.UseStyleColors = true;
			// 
			// tlpOperandi
			// 
			this.tlpOperandi.ColumnCount = 2;
			this.tlpOperandi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpOperandi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpOperandi.Controls.Add(this.cbOperator1, 1, 4);
			this.tlpOperandi.Controls.Add(this.cbOperator0, 1, 2);
			this.tlpOperandi.Controls.Add(this.lbOp3, 0, 5);
			this.tlpOperandi.Controls.Add(this.lbOp2, 0, 3);
			this.tlpOperandi.Controls.Add(this.lbOp1, 0, 1);
			this.tlpOperandi.Controls.Add(this.operandoExpCtrl1, 1, 1);
			this.tlpOperandi.Controls.Add(this.operandoExpCtrl2, 1, 3);
			this.tlpOperandi.Controls.Add(this.operandoExpCtrl3, 1, 5);
			this.tlpOperandi.Controls.Add(this.ckNegateO, 1, 6);
			this.tlpOperandi.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpOperandi.Location = new System.Drawing.Point(3, 20);
			this.tlpOperandi.Name = "tlpOperandi";
			this.tlpOperandi.RowCount = 8;
			this.tlpOperandi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpOperandi.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpOperandi.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpOperandi.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpOperandi.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpOperandi.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpOperandi.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpOperandi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpOperandi.Size = new System.Drawing.Size(419, 205);
			this.tlpOperandi.TabIndex = 0;
			this.tlpOperandi.Visible = false;
			// 
			// cbOperator1
			// 
			this.cbOperator1.FormattingEnabled = true;
			this.cbOperator1.ImageItem = false;
			this.cbOperator1.ImageList = null;
			this.cbOperator1.ItemHeight = 23;
			this.cbOperator1.Location = new System.Drawing.Point(74, 116);
			this.cbOperator1.Margin = new System.Windows.Forms.Padding(33, 3, 3, 3);
			this.cbOperator1.Name = "cbOperator1";
			this.cbOperator1.Nullable = false;
			this.cbOperator1.Size = new System.Drawing.Size(286, 29);
			this.cbOperator1.TabIndex = 1;
			this.cbOperator1.UseSelectable = true;
			this.cbOperator1.SelectionChangeCommitted += new System.EventHandler(this.cbOperator_SelectionChangeCommitted);
			// 
			// cbOperator0
			// 
			this.cbOperator0.FormattingEnabled = true;
			this.cbOperator0.ImageItem = false;
			this.cbOperator0.ImageList = null;
			this.cbOperator0.ItemHeight = 23;
			this.cbOperator0.Location = new System.Drawing.Point(74, 46);
			this.cbOperator0.Margin = new System.Windows.Forms.Padding(33, 3, 3, 3);
			this.cbOperator0.Name = "cbOperator0";
			this.cbOperator0.Nullable = false;
			this.cbOperator0.Size = new System.Drawing.Size(286, 29);
			this.cbOperator0.TabIndex = 0;
			this.cbOperator0.UseSelectable = true;
			this.cbOperator0.SelectionChangeCommitted += new System.EventHandler(this.cbOperator_SelectionChangeCommitted);
			// 
			// lbOp3
			// 
			this.lbOp3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbOp3.AutoSize = true;
			this.lbOp3.Location = new System.Drawing.Point(3, 148);
			this.lbOp3.Name = "lbOp3";
			this.lbOp3.Size = new System.Drawing.Size(35, 19);
			this.lbOp3.TabIndex = 6;
			this.lbOp3.Text = "Op3";
			this.lbOp3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbOp2
			// 
			this.lbOp2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbOp2.AutoSize = true;
			this.lbOp2.Location = new System.Drawing.Point(3, 86);
			this.lbOp2.Name = "lbOp2";
			this.lbOp2.Size = new System.Drawing.Size(35, 19);
			this.lbOp2.TabIndex = 5;
			this.lbOp2.Text = "Op2";
			this.lbOp2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbOp1
			// 
			this.lbOp1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbOp1.AutoSize = true;
			this.lbOp1.Location = new System.Drawing.Point(3, 16);
			this.lbOp1.Name = "lbOp1";
			this.lbOp1.Size = new System.Drawing.Size(33, 19);
			this.lbOp1.TabIndex = 4;
			this.lbOp1.Text = "Op1";
			this.lbOp1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// operandoExpCtrl1
			// 
			this.operandoExpCtrl1.AutoSize = true;
			this.operandoExpCtrl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.operandoExpCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.operandoExpCtrl1.Location = new System.Drawing.Point(44, 11);
			this.operandoExpCtrl1.Name = "operandoExpCtrl1";
			this.operandoExpCtrl1.Size = new System.Drawing.Size(372, 29);
			this.operandoExpCtrl1.TabIndex = 0;
			this.operandoExpCtrl1.UseSelectable = true;
			this.operandoExpCtrl1.ValueChanged += new System.EventHandler(this.operandoCtrl_ValueChanged);
			// 
			// operandoExpCtrl2
			// 
			this.operandoExpCtrl2.AutoSize = true;
			this.operandoExpCtrl2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.operandoExpCtrl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.operandoExpCtrl2.Location = new System.Drawing.Point(44, 81);
			this.operandoExpCtrl2.Name = "operandoExpCtrl2";
			this.operandoExpCtrl2.Size = new System.Drawing.Size(372, 29);
			this.operandoExpCtrl2.TabIndex = 1;
			this.operandoExpCtrl2.UseSelectable = true;
			this.operandoExpCtrl2.ValueChanged += new System.EventHandler(this.operandoCtrl_ValueChanged);
			// 
			// operandoExpCtrl3
			// 
			this.operandoExpCtrl3.AutoSize = true;
			this.operandoExpCtrl3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.operandoExpCtrl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.operandoExpCtrl3.Location = new System.Drawing.Point(44, 151);
			this.operandoExpCtrl3.Name = "operandoExpCtrl3";
			this.operandoExpCtrl3.Size = new System.Drawing.Size(372, 13);
			this.operandoExpCtrl3.TabIndex = 2;
			this.operandoExpCtrl3.UseSelectable = true;
			this.operandoExpCtrl3.ValueChanged += new System.EventHandler(this.operandoCtrl_ValueChanged);
			// 
			// ckNegateO
			// 
			this.ckNegateO.Location = new System.Drawing.Point(44, 167);
			this.ckNegateO.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.ckNegateO.Name = "ckNegateO";
			this.ckNegateO.Size = new System.Drawing.Size(43, 29);
			this.ckNegateO.TabIndex = 7;
			this.ckNegateO.Text = "!o";
			this.ckNegateO.UseSelectable = true;
			this.ckNegateO.CheckedChanged += new System.EventHandler(this.ckNegateO_CheckedChanged);
			// 
			// pnlHeader
			// 
			this.pnlHeader.AutoSize = true;
			this.pnlHeader.ColumnCount = 2;
			this.pnlHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.pnlHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.pnlHeader.Controls.Add(this.lbNPropExpress, 1, 0);
			this.pnlHeader.Controls.Add(this.lbDescription, 0, 0);
			this.pnlHeader.Controls.Add(this.txtDesc, 0, 1);
			this.pnlHeader.Controls.Add(this.txtNOperand, 1, 1);
			this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.RowCount = 2;
			this.pnlHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.pnlHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.pnlHeader.Size = new System.Drawing.Size(425, 49);
			this.pnlHeader.TabIndex = 1;
			// 
			// lbNPropExpress
			// 
			this.lbNPropExpress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbNPropExpress.FontSize = MetroFramework.MetroLabelSize.Small;
			this.lbNPropExpress.Location = new System.Drawing.Point(328, 0);
			this.lbNPropExpress.Name = "lbNPropExpress";
			this.lbNPropExpress.Size = new System.Drawing.Size(94, 19);
			this.lbNPropExpress.TabIndex = 3;
			this.lbNPropExpress.Text = "n°Prop/Express";
			this.lbNPropExpress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			this.txtDesc.Size = new System.Drawing.Size(319, 24);
			this.txtDesc.TabIndex = 0;
			this.txtDesc.UseSelectable = true;
			this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
			// 
			// txtNOperand
			// 
			this.txtNOperand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.txtNOperand.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNOperand.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.txtNOperand.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.txtNOperand.Location = new System.Drawing.Point(328, 21);
			this.txtNOperand.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
			this.txtNOperand.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.txtNOperand.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtNOperand.Name = "txtNOperand";
			this.txtNOperand.Size = new System.Drawing.Size(94, 26);
			this.txtNOperand.TabIndex = 4;
			this.txtNOperand.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtNOperand.UseSelectable = true;
			this.txtNOperand.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.txtNOperand.ValueChanged += new System.EventHandler(this.txtNOperand_ValueChanged);
			// 
			// txtEquation
			// 
			this.txtEquation.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtEquation.Lines = new string[0];
			this.txtEquation.Location = new System.Drawing.Point(3, 297);
			this.txtEquation.MaxLength = 32767;
			this.txtEquation.Multiline = true;
			this.txtEquation.Name = "txtEquation";
			this.txtEquation.PasswordChar = '\0';
			this.txtEquation.ReadOnly = true;
			this.txtEquation.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtEquation.SelectedText = "";
			this.txtEquation.Size = new System.Drawing.Size(425, 50);
			this.txtEquation.TabIndex = 4;
			this.txtEquation.UseSelectable = true;
			// 
			// FormEditExpressions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(665, 451);
			this.Name = "FormEditExpressions";
			this.Tag = "List Expression";
			this.Text = "List Expression";
			this.splitContainer_main.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).EndInit();
			this.splitContainer_main.ResumeLayout(false);
			this.panel_control.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
			this.gbInfo.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.gbPropExpress.ResumeLayout(false);
			this.tlpOperandi.ResumeLayout(false);
			this.tlpOperandi.PerformLayout();
			this.pnlHeader.ResumeLayout(false);
			this.pnlHeader.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtNOperand)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}


		#endregion


	}
}
