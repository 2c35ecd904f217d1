namespace EvvaRio.DockContents
{
    partial class FormModule
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormModule));
            this.tcMain = new MetroFramework.Controls.MetroTabControl();
            this.tpConnections = new MetroFramework.Controls.MetroTabPage();
            this.scMainIO = new System.Windows.Forms.SplitContainer();
            this.gbConnections = new MetroFramework.Controls.MetroGroupBox();
            this.treeViewModule = new EvvaRio.CustomControls.TreeViewModuleIO();
            this.gbProperty = new MetroFramework.Controls.MetroGroupBox();
            this.physicalDriverAdvanced = new EvvaRio.CustomControls.PhysicalDriverAdvanced();
            this.tpEmbeddedFunction = new MetroFramework.Controls.MetroTabPage();
            this.metroDBLayoutPanel3 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.lbCheckAlignConfig = new MetroFramework.Controls.MetroLabel();
            this.ckCheckAlignmentConfiguration = new MetroFramework.Controls.MetroCheckBox();
            this.lbDefaultConfig = new MetroFramework.Controls.MetroLabel();
            this.ckDefaultConfiguration = new MetroFramework.Controls.MetroCheckBox();
            this.lbMemory = new MetroFramework.Controls.MetroLabel();
            this.ckMemory = new MetroFramework.Controls.MetroCheckBox();
            this.lbName = new MetroFramework.Controls.MetroLabel();
            this.txtName = new MetroFramework.Controls.MetroTextBox();
            this.lbSerialNumber = new MetroFramework.Controls.MetroLabel();
            this.txtSerialNumber = new MetroFramework.Controls.MetroTextBox();
            this.cMenu = new MetroFramework.Controls.MetroContextMenu(this.components);
            this.btOutgoingVar = new System.Windows.Forms.ToolStripMenuItem();
            this.btIncomingVarData = new System.Windows.Forms.ToolStripMenuItem();
            this.btIncomingVarNoData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.btVariableCodeList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.btEstimationMotion = new System.Windows.Forms.ToolStripMenuItem();
            this.btCommandList = new System.Windows.Forms.ToolStripMenuItem();
            this.btExpressionList = new System.Windows.Forms.ToolStripMenuItem();
            this.btPropositionList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.btTemporalConditions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.btLedPatternList = new System.Windows.Forms.ToolStripMenuItem();
            this.btLedOnOffPatternList = new System.Windows.Forms.ToolStripMenuItem();
            this.btFormulaList = new System.Windows.Forms.ToolStripMenuItem();
            this.btMenu = new MetroFramework.Controls.MetroFormButton();
            this.tlpHeader = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.lbKeepAlive = new MetroFramework.Controls.MetroLabel();
            this.ckKeepAlive = new MetroFramework.Controls.MetroCheckBox();
            this.tcMain.SuspendLayout();
            this.tpConnections.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMainIO)).BeginInit();
            this.scMainIO.Panel1.SuspendLayout();
            this.scMainIO.Panel2.SuspendLayout();
            this.scMainIO.SuspendLayout();
            this.gbConnections.SuspendLayout();
            this.gbProperty.SuspendLayout();
            this.tpEmbeddedFunction.SuspendLayout();
            this.metroDBLayoutPanel3.SuspendLayout();
            this.cMenu.SuspendLayout();
            this.tlpHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpConnections);
            this.tcMain.Controls.Add(this.tpEmbeddedFunction);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(0, 49);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 1;
            this.tcMain.Size = new System.Drawing.Size(749, 609);
            this.tcMain.TabIndex = 8;
            this.tcMain.UseSelectable = true;
            // 
            // tpConnections
            // 
            this.tpConnections.Controls.Add(this.scMainIO);
            this.tpConnections.HorizontalScrollbarBarColor = false;
            this.tpConnections.HorizontalScrollbarHighlightOnWheel = false;
            this.tpConnections.HorizontalScrollbarSize = 0;
            this.tpConnections.Location = new System.Drawing.Point(4, 38);
            this.tpConnections.Name = "tpConnections";
            this.tpConnections.Size = new System.Drawing.Size(741, 567);
            this.tpConnections.TabIndex = 0;
            this.tpConnections.Text = "Input / Output";
            this.tpConnections.VerticalScrollbarBarColor = false;
            this.tpConnections.VerticalScrollbarHighlightOnWheel = false;
            this.tpConnections.VerticalScrollbarSize = 0;
            // 
            // scMainIO
            // 
            this.scMainIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMainIO.Location = new System.Drawing.Point(0, 0);
            this.scMainIO.Name = "scMainIO";
            // 
            // scMainIO.Panel1
            // 
            this.scMainIO.Panel1.Controls.Add(this.gbConnections);
            // 
            // scMainIO.Panel2
            // 
            this.scMainIO.Panel2.Controls.Add(this.gbProperty);
            this.scMainIO.Size = new System.Drawing.Size(741, 567);
            this.scMainIO.SplitterDistance = 247;
            this.scMainIO.TabIndex = 2;
            // 
            // gbConnections
            // 
            this.gbConnections.Controls.Add(this.treeViewModule);
            this.gbConnections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbConnections.Location = new System.Drawing.Point(0, 0);
            this.gbConnections.Name = "gbConnections";
            this.gbConnections.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbConnections.Size = new System.Drawing.Size(247, 567);
            this.gbConnections.TabIndex = 2;
            this.gbConnections.TabStop = false;
            this.gbConnections.Text = "Connections";
            this.gbConnections.UseStyleColors = true;
            // 
            // treeViewModule
            // 
            this.treeViewModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewModule.Element = null;
            this.treeViewModule.Location = new System.Drawing.Point(3, 20);
            this.treeViewModule.LockExternalEvent = false;
            this.treeViewModule.Name = "treeViewModule";
            this.treeViewModule.Size = new System.Drawing.Size(241, 544);
            this.treeViewModule.TabIndex = 0;
            this.treeViewModule.UseSelectable = true;
            this.treeViewModule.TreeNodeSelected += new System.EventHandler(this.treeViewModule_TreeNodeSelected);
            // 
            // gbProperty
            // 
            this.gbProperty.Controls.Add(this.physicalDriverAdvanced);
            this.gbProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbProperty.Location = new System.Drawing.Point(0, 0);
            this.gbProperty.Name = "gbProperty";
            this.gbProperty.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbProperty.Size = new System.Drawing.Size(490, 567);
            this.gbProperty.TabIndex = 3;
            this.gbProperty.TabStop = false;
            this.gbProperty.Text = "Property";
            this.gbProperty.UseStyleColors = true;
            // 
            // physicalDriverAdvanced
            // 
            this.physicalDriverAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.physicalDriverAdvanced.Location = new System.Drawing.Point(3, 20);
            this.physicalDriverAdvanced.LockExternalEvent = false;
            this.physicalDriverAdvanced.Name = "physicalDriverAdvanced";
            this.physicalDriverAdvanced.Size = new System.Drawing.Size(484, 544);
            this.physicalDriverAdvanced.TabIndex = 0;
            this.physicalDriverAdvanced.UseSelectable = true;
            // 
            // tpEmbeddedFunction
            // 
            this.tpEmbeddedFunction.Controls.Add(this.metroDBLayoutPanel3);
            this.tpEmbeddedFunction.HorizontalScrollbarBarColor = false;
            this.tpEmbeddedFunction.HorizontalScrollbarHighlightOnWheel = false;
            this.tpEmbeddedFunction.HorizontalScrollbarSize = 0;
            this.tpEmbeddedFunction.Location = new System.Drawing.Point(4, 38);
            this.tpEmbeddedFunction.Name = "tpEmbeddedFunction";
            this.tpEmbeddedFunction.Size = new System.Drawing.Size(741, 567);
            this.tpEmbeddedFunction.TabIndex = 1;
            this.tpEmbeddedFunction.Text = "Embedded Function";
            this.tpEmbeddedFunction.VerticalScrollbarBarColor = false;
            this.tpEmbeddedFunction.VerticalScrollbarHighlightOnWheel = false;
            this.tpEmbeddedFunction.VerticalScrollbarSize = 0;
            this.tpEmbeddedFunction.Visible = false;
            // 
            // metroDBLayoutPanel3
            // 
            this.metroDBLayoutPanel3.AutoSize = true;
            this.metroDBLayoutPanel3.ColumnCount = 2;
            this.metroDBLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.metroDBLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel3.Controls.Add(this.lbCheckAlignConfig, 0, 0);
            this.metroDBLayoutPanel3.Controls.Add(this.ckCheckAlignmentConfiguration, 1, 0);
            this.metroDBLayoutPanel3.Controls.Add(this.lbDefaultConfig, 0, 1);
            this.metroDBLayoutPanel3.Controls.Add(this.ckDefaultConfiguration, 1, 1);
            this.metroDBLayoutPanel3.Controls.Add(this.lbMemory, 0, 2);
            this.metroDBLayoutPanel3.Controls.Add(this.ckMemory, 1, 2);
            this.metroDBLayoutPanel3.Controls.Add(this.lbKeepAlive, 0, 3);
            this.metroDBLayoutPanel3.Controls.Add(this.ckKeepAlive, 1, 3);
            this.metroDBLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroDBLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel3.Name = "metroDBLayoutPanel3";
            this.metroDBLayoutPanel3.RowCount = 5;
            this.metroDBLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel3.Size = new System.Drawing.Size(219, 567);
            this.metroDBLayoutPanel3.TabIndex = 2;
            // 
            // lbCheckAlignConfig
            // 
            this.lbCheckAlignConfig.AutoSize = true;
            this.lbCheckAlignConfig.FontSizeCustom = 0F;
            this.lbCheckAlignConfig.Location = new System.Drawing.Point(3, 0);
            this.lbCheckAlignConfig.Name = "lbCheckAlignConfig";
            this.lbCheckAlignConfig.Size = new System.Drawing.Size(192, 19);
            this.lbCheckAlignConfig.TabIndex = 0;
            this.lbCheckAlignConfig.Text = "Check Alignment Configuration";
            // 
            // ckCheckAlignmentConfiguration
            // 
            this.ckCheckAlignmentConfiguration.Location = new System.Drawing.Point(201, 3);
            this.ckCheckAlignmentConfiguration.Name = "ckCheckAlignmentConfiguration";
            this.ckCheckAlignmentConfiguration.Size = new System.Drawing.Size(15, 15);
            this.ckCheckAlignmentConfiguration.TabIndex = 1;
            this.ckCheckAlignmentConfiguration.UseSelectable = true;
            this.ckCheckAlignmentConfiguration.CheckedChanged += new System.EventHandler(this.ckCheckAlignmentConfiguration_CheckedChanged);
            // 
            // lbDefaultConfig
            // 
            this.lbDefaultConfig.AutoSize = true;
            this.lbDefaultConfig.FontSizeCustom = 0F;
            this.lbDefaultConfig.Location = new System.Drawing.Point(3, 21);
            this.lbDefaultConfig.Name = "lbDefaultConfig";
            this.lbDefaultConfig.Size = new System.Drawing.Size(134, 19);
            this.lbDefaultConfig.TabIndex = 0;
            this.lbDefaultConfig.Text = "Default Configuration";
            // 
            // ckDefaultConfiguration
            // 
            this.ckDefaultConfiguration.Location = new System.Drawing.Point(201, 24);
            this.ckDefaultConfiguration.Name = "ckDefaultConfiguration";
            this.ckDefaultConfiguration.Size = new System.Drawing.Size(15, 15);
            this.ckDefaultConfiguration.TabIndex = 1;
            this.ckDefaultConfiguration.UseSelectable = true;
            this.ckDefaultConfiguration.CheckedChanged += new System.EventHandler(this.ckDefaultConfiguration_CheckedChanged);
            // 
            // lbMemory
            // 
            this.lbMemory.AutoSize = true;
            this.lbMemory.FontSizeCustom = 0F;
            this.lbMemory.Location = new System.Drawing.Point(3, 42);
            this.lbMemory.Name = "lbMemory";
            this.lbMemory.Size = new System.Drawing.Size(60, 19);
            this.lbMemory.TabIndex = 0;
            this.lbMemory.Text = "Memory";
            // 
            // ckMemory
            // 
            this.ckMemory.Location = new System.Drawing.Point(201, 45);
            this.ckMemory.Name = "ckMemory";
            this.ckMemory.Size = new System.Drawing.Size(15, 14);
            this.ckMemory.TabIndex = 1;
            this.ckMemory.UseSelectable = true;
            this.ckMemory.CheckedChanged += new System.EventHandler(this.ckMemory_CheckedChanged);
            // 
            // lbName
            // 
            this.lbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbName.AutoSize = true;
            this.lbName.BackColor = System.Drawing.Color.Transparent;
            this.lbName.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbName.FontSizeCustom = 0F;
            this.lbName.ForeColor = System.Drawing.Color.White;
            this.lbName.Location = new System.Drawing.Point(44, 1);
            this.lbName.Margin = new System.Windows.Forms.Padding(1);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(38, 20);
            this.lbName.TabIndex = 6;
            this.lbName.Text = "Name";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtName.Lines = new string[0];
            this.txtName.Location = new System.Drawing.Point(126, 0);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 0, 3, 1);
            this.txtName.MaxLength = 32767;
            this.txtName.Name = "txtName";
            this.txtName.PasswordChar = '\0';
            this.txtName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtName.SelectedText = "";
            this.txtName.Size = new System.Drawing.Size(623, 21);
            this.txtName.TabIndex = 7;
            this.txtName.UseSelectable = true;
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            // 
            // lbSerialNumber
            // 
            this.lbSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbSerialNumber.AutoSize = true;
            this.lbSerialNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbSerialNumber.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbSerialNumber.FontSizeCustom = 0F;
            this.lbSerialNumber.ForeColor = System.Drawing.Color.White;
            this.lbSerialNumber.Location = new System.Drawing.Point(44, 23);
            this.lbSerialNumber.Margin = new System.Windows.Forms.Padding(1);
            this.lbSerialNumber.Name = "lbSerialNumber";
            this.lbSerialNumber.Size = new System.Drawing.Size(78, 19);
            this.lbSerialNumber.TabIndex = 6;
            this.lbSerialNumber.Text = "Serial Number";
            this.lbSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Lines = new string[0];
            this.txtSerialNumber.Location = new System.Drawing.Point(126, 22);
            this.txtSerialNumber.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.txtSerialNumber.MaxLength = 32767;
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.PasswordChar = '\0';
            this.txtSerialNumber.ReadOnly = true;
            this.txtSerialNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSerialNumber.SelectedText = "";
            this.txtSerialNumber.Size = new System.Drawing.Size(279, 21);
            this.txtSerialNumber.TabIndex = 7;
            this.txtSerialNumber.UseSelectable = true;
            // 
            // cMenu
            // 
            this.cMenu.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.cMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btOutgoingVar,
            this.btIncomingVarData,
            this.btIncomingVarNoData,
            this.toolStripMenuItem1,
            this.btVariableCodeList,
            this.toolStripMenuItem2,
            this.btEstimationMotion,
            this.btCommandList,
            this.btExpressionList,
            this.btPropositionList,
            this.toolStripMenuItem4,
            this.btTemporalConditions,
            this.toolStripMenuItem3,
            this.btLedPatternList,
            this.btLedOnOffPatternList,
            this.btFormulaList});
            this.cMenu.Name = "cMenu";
            this.cMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cMenu.Size = new System.Drawing.Size(230, 484);
            this.cMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cMenu_Opening);
            // 
            // btOutgoingVar
            // 
            this.btOutgoingVar.Image = global::EvvaRio.Properties.Resources.Variable_50;
            this.btOutgoingVar.Name = "btOutgoingVar";
            this.btOutgoingVar.Size = new System.Drawing.Size(229, 38);
            this.btOutgoingVar.Text = "Variable Outgoing";
            this.btOutgoingVar.Click += new System.EventHandler(this.btOutgoingVar_Click);
            // 
            // btIncomingVarData
            // 
            this.btIncomingVarData.Image = ((System.Drawing.Image)(resources.GetObject("btIncomingVarData.Image")));
            this.btIncomingVarData.Name = "btIncomingVarData";
            this.btIncomingVarData.Size = new System.Drawing.Size(229, 38);
            this.btIncomingVarData.Text = "Variable Incoming";
            this.btIncomingVarData.Click += new System.EventHandler(this.btIncomingVarData_Click);
            // 
            // btIncomingVarNoData
            // 
            this.btIncomingVarNoData.Image = ((System.Drawing.Image)(resources.GetObject("btIncomingVarNoData.Image")));
            this.btIncomingVarNoData.Name = "btIncomingVarNoData";
            this.btIncomingVarNoData.Size = new System.Drawing.Size(229, 38);
            this.btIncomingVarNoData.Text = "Variable Incoming no Data";
            this.btIncomingVarNoData.Click += new System.EventHandler(this.btIncomingVarNoData_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(226, 6);
            // 
            // btVariableCodeList
            // 
            this.btVariableCodeList.Image = ((System.Drawing.Image)(resources.GetObject("btVariableCodeList.Image")));
            this.btVariableCodeList.Name = "btVariableCodeList";
            this.btVariableCodeList.Size = new System.Drawing.Size(229, 38);
            this.btVariableCodeList.Text = "Variable Code";
            this.btVariableCodeList.Click += new System.EventHandler(this.btVariableCodeList_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(226, 6);
            // 
            // btEstimationMotion
            // 
            this.btEstimationMotion.Name = "btEstimationMotion";
            this.btEstimationMotion.Size = new System.Drawing.Size(229, 38);
            this.btEstimationMotion.Text = "Estimation Motion";
            this.btEstimationMotion.Click += new System.EventHandler(this.btEstimationMotion_Click);
            // 
            // btCommandList
            // 
            this.btCommandList.Image = global::EvvaRio.Properties.Resources.External_Link_50;
            this.btCommandList.Name = "btCommandList";
            this.btCommandList.Size = new System.Drawing.Size(229, 38);
            this.btCommandList.Text = "Commands";
            this.btCommandList.Click += new System.EventHandler(this.btCommandList_Click);
            // 
            // btExpressionList
            // 
            this.btExpressionList.Image = ((System.Drawing.Image)(resources.GetObject("btExpressionList.Image")));
            this.btExpressionList.Name = "btExpressionList";
            this.btExpressionList.Size = new System.Drawing.Size(229, 38);
            this.btExpressionList.Text = "Expressions";
            this.btExpressionList.Click += new System.EventHandler(this.btExpressionList_Click);
            // 
            // btPropositionList
            // 
            this.btPropositionList.Image = ((System.Drawing.Image)(resources.GetObject("btPropositionList.Image")));
            this.btPropositionList.Name = "btPropositionList";
            this.btPropositionList.Size = new System.Drawing.Size(229, 38);
            this.btPropositionList.Text = "Propositions";
            this.btPropositionList.Click += new System.EventHandler(this.btPropositionList_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(226, 6);
            // 
            // btTemporalConditions
            // 
            this.btTemporalConditions.Name = "btTemporalConditions";
            this.btTemporalConditions.Size = new System.Drawing.Size(229, 38);
            this.btTemporalConditions.Text = "Temporal Conditions";
            this.btTemporalConditions.Click += new System.EventHandler(this.btTemporalConditions_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(226, 6);
            // 
            // btLedPatternList
            // 
            this.btLedPatternList.Image = ((System.Drawing.Image)(resources.GetObject("btLedPatternList.Image")));
            this.btLedPatternList.Name = "btLedPatternList";
            this.btLedPatternList.Size = new System.Drawing.Size(229, 38);
            this.btLedPatternList.Text = "Led Pattern";
            this.btLedPatternList.Click += new System.EventHandler(this.btLedPatternList_Click);
            // 
            // btLedOnOffPatternList
            // 
            this.btLedOnOffPatternList.Image = ((System.Drawing.Image)(resources.GetObject("btLedOnOffPatternList.Image")));
            this.btLedOnOffPatternList.Name = "btLedOnOffPatternList";
            this.btLedOnOffPatternList.Size = new System.Drawing.Size(229, 38);
            this.btLedOnOffPatternList.Text = "Led On/Off Pattern";
            this.btLedOnOffPatternList.Click += new System.EventHandler(this.btLedOnOffPatternList_Click);
            // 
            // btFormulaList
            // 
            this.btFormulaList.Image = global::EvvaRio.Properties.Resources.Pi_50;
            this.btFormulaList.Name = "btFormulaList";
            this.btFormulaList.Size = new System.Drawing.Size(229, 38);
            this.btFormulaList.Text = "Formulas";
            this.btFormulaList.Click += new System.EventHandler(this.btFormulaList_Click);
            // 
            // btMenu
            // 
            this.btMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btMenu.Image = ((System.Drawing.Image)(resources.GetObject("btMenu.Image")));
            this.btMenu.ItemMenu = true;
            this.btMenu.Location = new System.Drawing.Point(0, 0);
            this.btMenu.Margin = new System.Windows.Forms.Padding(0);
            this.btMenu.MenuStyle = false;
            this.btMenu.Name = "btMenu";
            this.tlpHeader.SetRowSpan(this.btMenu, 2);
            this.btMenu.Size = new System.Drawing.Size(43, 43);
            this.btMenu.TabIndex = 9;
            this.btMenu.TabStop = false;
            this.btMenu.UseSelectable = true;
            this.btMenu.Zoom = 55;
            this.btMenu.Click += new System.EventHandler(this.btMenu_Click);
            // 
            // tlpHeader
            // 
            this.tlpHeader.AutoSize = true;
            this.tlpHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpHeader.ColumnCount = 3;
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpHeader.Controls.Add(this.txtName, 2, 0);
            this.tlpHeader.Controls.Add(this.btMenu, 0, 0);
            this.tlpHeader.Controls.Add(this.lbSerialNumber, 1, 1);
            this.tlpHeader.Controls.Add(this.txtSerialNumber, 2, 1);
            this.tlpHeader.Controls.Add(this.lbName, 1, 0);
            this.tlpHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpHeader.Location = new System.Drawing.Point(0, 6);
            this.tlpHeader.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.tlpHeader.Name = "tlpHeader";
            this.tlpHeader.RowCount = 2;
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpHeader.Size = new System.Drawing.Size(749, 43);
            this.tlpHeader.TabIndex = 10;
            // 
            // lbKeepAlive
            // 
            this.lbKeepAlive.AutoSize = true;
            this.lbKeepAlive.FontSizeCustom = 0F;
            this.lbKeepAlive.Location = new System.Drawing.Point(3, 62);
            this.lbKeepAlive.Name = "lbKeepAlive";
            this.lbKeepAlive.Size = new System.Drawing.Size(70, 19);
            this.lbKeepAlive.TabIndex = 0;
            this.lbKeepAlive.Text = "Keep Alive";
            // 
            // ckKeepAlive
            // 
            this.ckKeepAlive.Location = new System.Drawing.Point(201, 65);
            this.ckKeepAlive.Name = "ckKeepAlive";
            this.ckKeepAlive.Size = new System.Drawing.Size(15, 14);
            this.ckKeepAlive.TabIndex = 1;
            this.ckKeepAlive.UseSelectable = true;
            this.ckKeepAlive.CheckedChanged += new System.EventHandler(this.ckKeepAlive_CheckedChanged);
            // 
            // FormModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(749, 658);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.tlpHeader);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.Document)));
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FormModule";
            this.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.TabText = "Module: Connections && Info";
            this.Text = "Module: Connections && Info";
            this.tcMain.ResumeLayout(false);
            this.tpConnections.ResumeLayout(false);
            this.scMainIO.Panel1.ResumeLayout(false);
            this.scMainIO.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMainIO)).EndInit();
            this.scMainIO.ResumeLayout(false);
            this.gbConnections.ResumeLayout(false);
            this.gbProperty.ResumeLayout(false);
            this.tpEmbeddedFunction.ResumeLayout(false);
            this.tpEmbeddedFunction.PerformLayout();
            this.metroDBLayoutPanel3.ResumeLayout(false);
            this.metroDBLayoutPanel3.PerformLayout();
            this.cMenu.ResumeLayout(false);
            this.tlpHeader.ResumeLayout(false);
            this.tlpHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroGroupBox gbConnections;
        private MetroFramework.Controls.MetroLabel lbName;
        private MetroFramework.Controls.MetroTextBox txtName;
        private MetroFramework.Controls.MetroTabControl tcMain;
        private MetroFramework.Controls.MetroTabPage tpConnections;
        private MetroFramework.Controls.MetroTabPage tpEmbeddedFunction;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel3;
        private MetroFramework.Controls.MetroLabel lbCheckAlignConfig;
        private MetroFramework.Controls.MetroCheckBox ckCheckAlignmentConfiguration;
        private MetroFramework.Controls.MetroLabel lbDefaultConfig;
        private MetroFramework.Controls.MetroCheckBox ckDefaultConfiguration;
        private MetroFramework.Controls.MetroLabel lbMemory;
        private MetroFramework.Controls.MetroCheckBox ckMemory;
        private MetroFramework.Controls.MetroLabel lbSerialNumber;
        private MetroFramework.Controls.MetroTextBox txtSerialNumber;
        private MetroFramework.Controls.MetroContextMenu cMenu;
        private System.Windows.Forms.ToolStripMenuItem btOutgoingVar;
        private System.Windows.Forms.ToolStripMenuItem btIncomingVarData;
        private System.Windows.Forms.ToolStripMenuItem btIncomingVarNoData;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem btVariableCodeList;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem btCommandList;
        private System.Windows.Forms.ToolStripMenuItem btExpressionList;
        private System.Windows.Forms.ToolStripMenuItem btPropositionList;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem btLedPatternList;
        private System.Windows.Forms.ToolStripMenuItem btLedOnOffPatternList;
        private System.Windows.Forms.ToolStripMenuItem btFormulaList;
        private System.Windows.Forms.ToolStripMenuItem btEstimationMotion;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem btTemporalConditions;
        private MetroFramework.Controls.MetroGroupBox gbProperty;
        private EvvaRio.CustomControls.PhysicalDriverAdvanced physicalDriverAdvanced;
        private System.Windows.Forms.SplitContainer scMainIO;
        private MetroFramework.Controls.MetroFormButton btMenu;
        private System.Windows.Forms.DBLayoutPanel tlpHeader;
        private EvvaRio.CustomControls.TreeViewModuleIO treeViewModule;
        private MetroFramework.Controls.MetroLabel lbKeepAlive;
        private MetroFramework.Controls.MetroCheckBox ckKeepAlive;
    }
}
