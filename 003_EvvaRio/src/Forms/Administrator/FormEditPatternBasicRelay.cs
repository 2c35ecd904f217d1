/*
 * Edits the list of patterns that belong to a basic relay output, on top of a list-module base
 * form that supplies the grid, the buttons and the m_manual flag. Initialize stores the output,
 * and m_list reaches through its driver data to the pattern list, which the base form reads
 * through Elements. Picking a row puts a pattern into m_element, OnDetailUpdate loads it into the
 * controls, and each control handler writes its value back into m_element. New, add and delete go
 * through m_list, and add and delete then raise a save event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvvaRio.Forms.Administrator
{
	public class FormEditPatternBasicRelay : FormBase.FormBaseListModule
	{
		#region Invisible controls
		private System.ComponentModel.IContainer components;
		private MetroFramework.Controls.MetroGroupBox gbInfo;
		private MetroFramework.Controls.MetroLabel lbDescription;
		private MetroFramework.Controls.MetroTextBox txtDesc;
		private MetroFramework.Controls.MetroSplitContainer scMain;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel2;
        #endregion
        #region Variables

        private MetroFramework.Controls.MetroLabel lbVariableValueLoad;
        private MetroFramework.Controls.MetroCheckBox ckV;
        /// <summary>
        /// The designer marks this value in units of x10ms, while nbTime uses x100ms, so the same
        /// number means ten times longer in nbTime.
        /// </summary>
        private CustomControls.ControlValue nbDelayTime;
        private MetroFramework.Controls.MetroLabel lbDelayTime;
        private MetroFramework.Controls.MetroLabel lbToggle;
        private MetroFramework.Controls.MetroCheckBox ckToggle;
        private MetroFramework.Controls.MetroLabel lbTime;
        private CustomControls.ControlValue nbTime;
        private MetroFramework.Controls.MetroLabel lbType;
        private CustomControls.ComboBoxBase cbTypePatten;

        /// <summary>
        /// m_element is the pattern shown in the controls; m_elementOld is only stored and returned
        /// here, through SetElementOld and GetElementOld, for the base form.
        /// </summary>
        private ObvaRo.Data.Project.DriverHigh_Output_Basic_Relay.Pattern m_element;
		private ObvaRo.Data.Project.DriverHigh_Output_Basic_Relay.Pattern m_elementOld;
		private ObvaRo.Data.Project.GeneralOutput m_physical;
		#endregion
		#region Properties
	
		/// <summary>
		/// Casts DataDriverHigh to DriverHigh_Base and its Type to DriverHigh_Output_Base to reach
		/// PatternList, so Initialize must have been called with an output whose driver data has
		/// those types, or the cast or the null m_physical throws.
		/// </summary>
		private ObvaRo.Data.Base_Class.MyBaseDataList<ObvaRo.Data.Base_Class.BaseData> m_list
		{
			get { return ((ObvaRo.Data.Project.DriverHigh_Output_Base)((ObvaRo.Data.Project.DriverHigh_Base)m_physical.DataDriverHigh).Type).PatternList; }
		}
		#endregion
		#region Methods
		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		
		/// <summary>
		/// Função para inicializar os componentes visuais
		/// </summary>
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
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1Collapsed = true;
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel2);
            this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel1);
            this.scMain.SplitterDistance = 156;
            this.scMain.Location = new System.Drawing.Point(3, 20);
            this.scMain.Name = "scMain";
            this.scMain.Size = new System.Drawing.Size(248, 231);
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
            // FormEditPatternBasicRelay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(432, 355);
            this.Name = "FormEditPatternBasicRelay";
            this.Tag = "Pattern Basic Relay";
            this.Text = "Pattern Basic Relay";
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
		
		/// <summary>
		/// Função para tradução da tela
		/// </summary>
		protected override Language.Data.LanguageElement[] OnGetLanguageElements()
		{
			return new Language.Data.LanguageElement[]
			{
            gbInfo, 
			lbDescription, 
	        lbType, lbVariableValueLoad,
            lbDelayTime,
            lbToggle
			};
		}

        /// <summary>
        /// Função para inicializar o elemento
        /// </summary>
        public void Initialize(ObvaRo.Data.Project.GeneralOutput element)
		{
			// Only stores the output; it has to run before the form loads, because Elements and
			// m_list read m_physical.
			m_physical = element;
        }
        #endregion
        #region Form functions
        public FormEditPatternBasicRelay()
		{
			InitializeComponent();
		}
		
		protected override void OnLoad(EventArgs e)
		{
			// The combo is filled before base.OnLoad so its items exist by the time the base
			// form's load logic runs.
			InitializeComboBoxs();
			base.OnLoad(e);
		}
        
        private void InitializeComboBoxs()
        {
            cbTypePatten.DataSource = ObvaRo.Enum.Tables.PatternTypeDefine;
        }

        /// <summary>
        /// Função para inicialização dos controles visuais
        /// </summary>
        protected override void OnInitializeControls()
		{

		}

        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            // m_manual is set while OnDetailUpdate fills the controls, so those programmatic
            // changes neither record history nor write back into m_element.
            if (m_manual)
                return;
            // OnHistoryDo runs before m_element is changed; every other control handler below
            // keeps the same order.
            OnHistoryDo();
            m_element.Desc = txtDesc.Text.Trim();
            SetButtonsStatus();
        }

        private void cbTypePatten_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();

            // Turns the selected table item back into an ePatternType, the reverse of the GetItem
            // lookup used in OnDetailUpdate.
            m_element.Type = (ObvaRo.Enum.ePatternType)ObvaRo.Enum.Tables.PatternTypeDefine.GetValue(cbTypePatten.SelectedItem);
            SetButtonsStatus();
        }

        private void ckV_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();

            m_element.V = ckV.Checked;
            SetButtonsStatus();
        }

        private void ckToggle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();

            m_element.Toggle = ckToggle.Checked;
            SetButtonsStatus();
        }

        private void nbDelayTime_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();

            // The value is taken as a 16-bit unsigned number, the same way nbTime does below.
            m_element.DelayTime = nbDelayTime.ValueUInt16;
            SetButtonsStatus();
        }

        private void nbTime_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            OnHistoryDo();

            m_element.Time = nbTime.ValueUInt16;
            SetButtonsStatus();
        }

        #endregion
        #region Pai

        protected override void OnSelectionElement(DataGridViewRow row)
        {
            if (row == null)
            {
                m_element = null;
                return;
            }
            // A null row clears m_element, which makes OnDetailUpdate skip filling the controls.
            m_element = Copy<ObvaRo.Data.Project.DriverHigh_Output_Basic_Relay.Pattern>(row.Tag);
        }

        protected override void OnDetailUpdate()
		{
			base.OnDetailUpdate();
			if (m_element == null)
				return;

			// Every control assignment below would otherwise fire its handler; m_manual is cleared
			// again once all of them are set.
			m_manual = true;
			
			txtDesc.Text = m_element.Desc;
			txtDesc.SelectAll();
			txtDesc.Focus();
            cbTypePatten.SelectedItem = ObvaRo.Enum.Tables.PatternTypeDefine.GetItem(m_element.Type);

            ckV.Checked = m_element.V;
            ckToggle.Checked = m_element.Toggle;
            nbDelayTime.Value = m_element.DelayTime;
            nbTime.Value = m_element.Time;

			m_manual = false;
        }

		protected override void OnInitializeButtons()
		{
			base.OnInitializeButtons();
			// Undo and redo are hidden for this form even though the handlers still call
			// OnHistoryDo.
			btUndo.Visible = false;
			btRedo.Visible = false;
		}
		
		protected override ObvaRo.Data.BaseDataList Elements
		{
			get { return m_list.GetBaseList(); }
		}

        protected override bool CheckDetail()
        {
            // Refuses a description still equal to the default new-pattern label, for example
            // after New followed by a save with no edit, and puts the cursor in the box so the
            // user can rename it.
            if (txtDesc.Text == Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.NEW_PATTERN))
            {
                txtDesc.SelectAll();
                txtDesc.Focus();
                return false;
            }
            return true;
        }


        protected override void OnBtNew()
		{
			// The fresh pattern is not put in the list here; it only reaches m_list through
			// OnAddElement.
			m_element = new ObvaRo.Data.Project.DriverHigh_Output_Basic_Relay.Pattern();
			m_element.Desc = Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.NEW_PATTERN);
			m_element.Parent = Module;
			txtDesc.SelectAll();
			txtDesc.Focus();

        }

        protected override void OnAddElement(ObvaRo.Data.Base_Class.BaseData element)
        {
            // Adds to the pattern list and then asks for a save.
            m_list.AddElement((ObvaRo.Data.Project.DriverHigh_Output_Basic_Relay.Pattern)element, true);
            RaiseEventSave();
        }

		protected override void OnBtDelete()
		{
			m_list.DeleteElement(m_element);
			// Replacing m_element with a new pattern leaves no reference to the deleted one in the
			// editor.
			OnBtNew();

            RaiseEventSave();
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
			m_element = (ObvaRo.Data.Project.DriverHigh_Output_Basic_Relay.Pattern)value;
		}
		
		protected override void SetElementOld(ObvaRo.Data.Base_Class.BaseData value)
		{
            m_elementOld = (ObvaRo.Data.Project.DriverHigh_Output_Basic_Relay.Pattern)value;
        }

        #endregion
    }
}
