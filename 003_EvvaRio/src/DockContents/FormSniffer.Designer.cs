namespace EvvaRio.DockContents
{
    partial class FormSniffer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSniffer));
            this.gridLogTXRX = new MetroFramework.Controls.MetroGrid();
            this.CH_Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH_Command = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH_DataLen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH_CRC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH_TXRX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlp = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.gridInfoRaw = new MetroFramework.Controls.MetroGrid();
            this.CH_Desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flp = new MetroFramework.Controls.MetroFlowLayoutPanel();
            this.lbProject = new MetroFramework.Controls.MetroLabel();
            this.lbName = new MetroFramework.Controls.MetroLabel();
            this.btLoad = new MetroFramework.Controls.MetroButton();
            this.btListen = new MetroFramework.Controls.MetroButton();
            this.btAutoScroll = new MetroFramework.Controls.MetroButton();
            this.btClear = new MetroFramework.Controls.MetroButton();
            this.btExport = new MetroFramework.Controls.MetroButton();
            this.btImport = new MetroFramework.Controls.MetroButton();
            this.bgwListen = new System.ComponentModel.BackgroundWorker();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.btGetVariables = new MetroFramework.Controls.MetroButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridLogTXRX)).BeginInit();
            this.tlp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridInfoRaw)).BeginInit();
            this.flp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridLogTXRX
            // 
            this.gridLogTXRX.AllowUserToAddRows = false;
            this.gridLogTXRX.AllowUserToDeleteRows = false;
            this.gridLogTXRX.AllowUserToResizeColumns = false;
            this.gridLogTXRX.AllowUserToResizeRows = false;
            this.gridLogTXRX.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.gridLogTXRX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridLogTXRX.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridLogTXRX.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridLogTXRX.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridLogTXRX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLogTXRX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CH_Time,
            this.CH_Command,
            this.CH_DataLen,
            this.CH_CRC,
            this.CH_TXRX});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridLogTXRX.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridLogTXRX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLogTXRX.EnableHeadersVisualStyles = false;
            this.gridLogTXRX.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridLogTXRX.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridLogTXRX.Location = new System.Drawing.Point(3, 43);
            this.gridLogTXRX.Name = "gridLogTXRX";
            this.gridLogTXRX.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridLogTXRX.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridLogTXRX.RowHeadersVisible = false;
            this.gridLogTXRX.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridLogTXRX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridLogTXRX.Size = new System.Drawing.Size(526, 473);
            this.gridLogTXRX.TabIndex = 2;
            this.gridLogTXRX.StyleGridChanged += new System.EventHandler(this.gridLogTXRX_StyleGridChanged);
            this.gridLogTXRX.SelectionChanged += new System.EventHandler(this.gridLogTXRX_SelectionChanged);
            // 
            // CH_Time
            // 
            this.CH_Time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CH_Time.HeaderText = "Time";
            this.CH_Time.Name = "CH_Time";
            this.CH_Time.ReadOnly = true;
            this.CH_Time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CH_Time.Width = 34;
            // 
            // CH_Command
            // 
            this.CH_Command.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CH_Command.HeaderText = "Command";
            this.CH_Command.Name = "CH_Command";
            this.CH_Command.ReadOnly = true;
            this.CH_Command.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CH_Command.Width = 63;
            // 
            // CH_DataLen
            // 
            this.CH_DataLen.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CH_DataLen.HeaderText = "Len";
            this.CH_DataLen.Name = "CH_DataLen";
            this.CH_DataLen.ReadOnly = true;
            this.CH_DataLen.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CH_DataLen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CH_DataLen.Width = 29;
            // 
            // CH_CRC
            // 
            this.CH_CRC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CH_CRC.HeaderText = "Control Field";
            this.CH_CRC.Name = "CH_CRC";
            this.CH_CRC.ReadOnly = true;
            this.CH_CRC.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CH_CRC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CH_CRC.Width = 78;
            // 
            // CH_TXRX
            // 
            this.CH_TXRX.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CH_TXRX.HeaderText = "Raw";
            this.CH_TXRX.Name = "CH_TXRX";
            this.CH_TXRX.ReadOnly = true;
            this.CH_TXRX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CH_TXRX.Width = 33;
            // 
            // tlp
            // 
            this.tlp.ColumnCount = 2;
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlp.Controls.Add(this.gridInfoRaw, 1, 1);
            this.tlp.Controls.Add(this.gridLogTXRX, 0, 1);
            this.tlp.Controls.Add(this.flp, 0, 0);
            this.tlp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp.Location = new System.Drawing.Point(0, 6);
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 2;
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp.Size = new System.Drawing.Size(761, 519);
            this.tlp.TabIndex = 3;
            // 
            // gridInfoRaw
            // 
            this.gridInfoRaw.AllowUserToAddRows = false;
            this.gridInfoRaw.AllowUserToDeleteRows = false;
            this.gridInfoRaw.AllowUserToOrderColumns = true;
            this.gridInfoRaw.AllowUserToResizeColumns = false;
            this.gridInfoRaw.AllowUserToResizeRows = false;
            this.gridInfoRaw.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.gridInfoRaw.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridInfoRaw.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridInfoRaw.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridInfoRaw.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridInfoRaw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridInfoRaw.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CH_Desc,
            this.CH_Value});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridInfoRaw.DefaultCellStyle = dataGridViewCellStyle5;
            this.gridInfoRaw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridInfoRaw.EnableHeadersVisualStyles = false;
            this.gridInfoRaw.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridInfoRaw.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridInfoRaw.Location = new System.Drawing.Point(535, 43);
            this.gridInfoRaw.Name = "gridInfoRaw";
            this.gridInfoRaw.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridInfoRaw.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gridInfoRaw.RowHeadersVisible = false;
            this.gridInfoRaw.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridInfoRaw.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridInfoRaw.Size = new System.Drawing.Size(223, 473);
            this.gridInfoRaw.TabIndex = 3;
            this.gridInfoRaw.StyleGridChanged += new System.EventHandler(this.gridInfoRaw_StyleGridChanged);
            // 
            // CH_Desc
            // 
            this.CH_Desc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CH_Desc.HeaderText = "Description";
            this.CH_Desc.Name = "CH_Desc";
            this.CH_Desc.ReadOnly = true;
            this.CH_Desc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CH_Desc.Width = 70;
            // 
            // CH_Value
            // 
            this.CH_Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CH_Value.HeaderText = "Value";
            this.CH_Value.Name = "CH_Value";
            this.CH_Value.ReadOnly = true;
            this.CH_Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // flp
            // 
            this.flp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tlp.SetColumnSpan(this.flp, 2);
            this.flp.Controls.Add(this.lbProject);
            this.flp.Controls.Add(this.lbName);
            this.flp.Controls.Add(this.btLoad);
            this.flp.Controls.Add(this.btListen);
            this.flp.Controls.Add(this.btAutoScroll);
            this.flp.Controls.Add(this.btClear);
            this.flp.Controls.Add(this.btExport);
            this.flp.Controls.Add(this.btImport);
            this.flp.Controls.Add(this.numericUpDown1);
            this.flp.Controls.Add(this.btGetVariables);
            this.flp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp.FillControl = true;
            this.flp.FillControlSquare = false;
            this.flp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.flp.HideScrollBar = false;
            this.flp.Location = new System.Drawing.Point(0, 0);
            this.flp.Margin = new System.Windows.Forms.Padding(0);
            this.flp.Name = "flp";
            this.flp.ResizeControl = true;
            this.flp.Size = new System.Drawing.Size(761, 40);
            this.flp.TabIndex = 4;
            this.flp.WrapContents = false;
            // 
            // lbProject
            // 
            this.lbProject.AutoSize = true;
            this.lbProject.Location = new System.Drawing.Point(3, 0);
            this.lbProject.Name = "lbProject";
            this.lbProject.Size = new System.Drawing.Size(53, 19);
            this.lbProject.TabIndex = 3;
            this.lbProject.Text = "Project:";
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(62, 0);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(138, 40);
            this.lbName.TabIndex = 4;
            this.lbName.Text = "...";
            // 
            // btLoad
            // 
            this.btLoad.BackgroundImage = global::EvvaRio.Properties.Resources.Open_Folder_50;
            this.btLoad.BackgroundImageInverted = false;
            this.btLoad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btLoad.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btLoad.BackgroundImageZoom = 80;
            this.btLoad.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btLoad.Location = new System.Drawing.Point(206, 3);
            this.btLoad.Name = "btLoad";
            this.btLoad.Size = new System.Drawing.Size(58, 34);
            this.btLoad.TabIndex = 5;
            this.btLoad.Text = "Load";
            this.btLoad.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btLoad.UseSelectable = true;
            this.btLoad.Click += new System.EventHandler(this.btLoad_Click);
            // 
            // btListen
            // 
            this.btListen.BackgroundImage = global::EvvaRio.Properties.Resources.Hearing_50;
            this.btListen.BackgroundImageInverted = false;
            this.btListen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btListen.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btListen.BackgroundImageZoom = 80;
            this.btListen.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btListen.Location = new System.Drawing.Point(270, 3);
            this.btListen.Name = "btListen";
            this.btListen.Size = new System.Drawing.Size(75, 34);
            this.btListen.TabIndex = 0;
            this.btListen.Text = "Listen";
            this.btListen.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btListen.UseSelectable = true;
            this.btListen.Click += new System.EventHandler(this.btListen_Click);
            // 
            // btAutoScroll
            // 
            this.btAutoScroll.BackgroundImageInverted = false;
            this.btAutoScroll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btAutoScroll.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btAutoScroll.BackgroundImageZoom = 80;
            this.btAutoScroll.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btAutoScroll.Location = new System.Drawing.Point(351, 3);
            this.btAutoScroll.Name = "btAutoScroll";
            this.btAutoScroll.Size = new System.Drawing.Size(75, 34);
            this.btAutoScroll.TabIndex = 1;
            this.btAutoScroll.Text = "Auto Scroll";
            this.btAutoScroll.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btAutoScroll.UseSelectable = true;
            this.btAutoScroll.Click += new System.EventHandler(this.btAutoScroll_Click);
            // 
            // btClear
            // 
            this.btClear.BackgroundImage = global::EvvaRio.Properties.Resources.Broom_50;
            this.btClear.BackgroundImageInverted = false;
            this.btClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btClear.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btClear.BackgroundImageZoom = 80;
            this.btClear.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btClear.Location = new System.Drawing.Point(432, 3);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(75, 34);
            this.btClear.TabIndex = 2;
            this.btClear.Text = "Clear";
            this.btClear.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btClear.UseSelectable = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // btExport
            // 
            this.btExport.BackgroundImage = global::EvvaRio.Properties.Resources.export_48;
            this.btExport.BackgroundImageInverted = true;
            this.btExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btExport.BackgroundImageShift = new System.Drawing.Point(2, 2);
            this.btExport.BackgroundImageZoom = 70;
            this.btExport.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btExport.Location = new System.Drawing.Point(513, 3);
            this.btExport.Name = "btExport";
            this.btExport.Size = new System.Drawing.Size(75, 34);
            this.btExport.TabIndex = 6;
            this.btExport.Text = "Export Log";
            this.btExport.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btExport.UseSelectable = true;
            this.btExport.Click += new System.EventHandler(this.btExport_Click);
            // 
            // btImport
            // 
            this.btImport.BackgroundImage = global::EvvaRio.Properties.Resources.import_48;
            this.btImport.BackgroundImageInverted = true;
            this.btImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btImport.BackgroundImageShift = new System.Drawing.Point(2, 2);
            this.btImport.BackgroundImageZoom = 70;
            this.btImport.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btImport.Location = new System.Drawing.Point(594, 3);
            this.btImport.Name = "btImport";
            this.btImport.Size = new System.Drawing.Size(75, 34);
            this.btImport.TabIndex = 7;
            this.btImport.Text = "Import Log";
            this.btImport.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btImport.UseSelectable = true;
            this.btImport.Click += new System.EventHandler(this.btImport_Click);
            // 
            // bgwListen
            // 
            this.bgwListen.WorkerReportsProgress = true;
            this.bgwListen.WorkerSupportsCancellation = true;
            this.bgwListen.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwListen_DoWork);
            this.bgwListen.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwListen_RunWorkerCompleted);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(675, 3);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(83, 20);
            this.numericUpDown1.TabIndex = 8;
            // 
            // btGetVariables
            // 
            this.btGetVariables.BackgroundImage = global::EvvaRio.Properties.Resources.Broom_50;
            this.btGetVariables.BackgroundImageInverted = false;
            this.btGetVariables.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btGetVariables.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btGetVariables.BackgroundImageZoom = 80;
            this.btGetVariables.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btGetVariables.Location = new System.Drawing.Point(764, 3);
            this.btGetVariables.Name = "btGetVariables";
            this.btGetVariables.Size = new System.Drawing.Size(75, 34);
            this.btGetVariables.TabIndex = 9;
            this.btGetVariables.Text = "Get Variables";
            this.btGetVariables.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btGetVariables.UseSelectable = true;
            this.btGetVariables.Click += new System.EventHandler(this.btGetVariables_Click);
            // 
            // FormSniffer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(761, 525);
            this.CloseButton = false;
            this.Controls.Add(this.tlp);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSniffer";
            this.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Document;
            this.TabText = "Sniffer";
            this.Text = "Sniffer";
            ((System.ComponentModel.ISupportInitialize)(this.gridLogTXRX)).EndInit();
            this.tlp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridInfoRaw)).EndInit();
            this.flp.ResumeLayout(false);
            this.flp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroGrid gridLogTXRX;
        private System.Windows.Forms.DBLayoutPanel tlp;
        private MetroFramework.Controls.MetroGrid gridInfoRaw;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH_Desc;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH_Value;
        private MetroFramework.Controls.MetroFlowLayoutPanel flp;
        private MetroFramework.Controls.MetroButton btListen;
        private MetroFramework.Controls.MetroButton btAutoScroll;
        private MetroFramework.Controls.MetroButton btClear;
        private System.ComponentModel.BackgroundWorker bgwListen;
        private MetroFramework.Controls.MetroLabel lbProject;
        private MetroFramework.Controls.MetroLabel lbName;
        private MetroFramework.Controls.MetroButton btLoad;
        private MetroFramework.Controls.MetroButton btExport;
        private MetroFramework.Controls.MetroButton btImport;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH_Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH_Command;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH_DataLen;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH_CRC;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH_TXRX;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private MetroFramework.Controls.MetroButton btGetVariables;
    }
}
