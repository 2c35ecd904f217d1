namespace EvvaRio.Forms.Administrator
{
    partial class FormEditModules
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mtlp = new System.Windows.Forms.DBLayoutPanel();
            this.gbOutput = new MetroFramework.Controls.MetroGroupBox();
            this.mtlpOutput = new System.Windows.Forms.DBLayoutPanel();
            this.metroGroupBox3 = new MetroFramework.Controls.MetroGroupBox();
            this.flpOutA = new MetroFramework.Controls.MetroFlowLayoutPanel();
            this.metroGroupBox4 = new MetroFramework.Controls.MetroGroupBox();
            this.flpOutD = new MetroFramework.Controls.MetroFlowLayoutPanel();
            this.metroGroupBox6 = new MetroFramework.Controls.MetroGroupBox();
            this.flpOutM = new MetroFramework.Controls.MetroFlowLayoutPanel();
            this.gbInput = new MetroFramework.Controls.MetroGroupBox();
            this.mtlpInput = new System.Windows.Forms.DBLayoutPanel();
            this.metroGroupBox2 = new MetroFramework.Controls.MetroGroupBox();
            this.flpInA = new MetroFramework.Controls.MetroFlowLayoutPanel();
            this.metroGroupBox1 = new MetroFramework.Controls.MetroGroupBox();
            this.flpInD = new MetroFramework.Controls.MetroFlowLayoutPanel();
            this.metroGroupBox5 = new MetroFramework.Controls.MetroGroupBox();
            this.flpInE = new MetroFramework.Controls.MetroFlowLayoutPanel();
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.scMain = new MetroFramework.Controls.MetroSplitContainer();
            this.ckUsed = new MetroFramework.Controls.MetroCheckBox();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.pbImage = new Priletix.Controls.PictureBoxCustom();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.scSubMain = new MetroFramework.Controls.MetroSplitContainer();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.ntxtMaxInput = new MetroFramework.Controls.MetroNumericUpDown();
            this.ntxtMaxOutput = new MetroFramework.Controls.MetroNumericUpDown();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            this.panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.mtlp.SuspendLayout();
            this.gbOutput.SuspendLayout();
            this.mtlpOutput.SuspendLayout();
            this.metroGroupBox3.SuspendLayout();
            this.metroGroupBox4.SuspendLayout();
            this.metroGroupBox6.SuspendLayout();
            this.gbInput.SuspendLayout();
            this.mtlpInput.SuspendLayout();
            this.metroGroupBox2.SuspendLayout();
            this.metroGroupBox1.SuspendLayout();
            this.metroGroupBox5.SuspendLayout();
            this.gbInfo.SuspendLayout();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.scSubMain.Panel1.SuspendLayout();
            this.scSubMain.Panel2.SuspendLayout();
            this.scSubMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ntxtMaxInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ntxtMaxOutput)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.Size = new System.Drawing.Size(1052, 515);
            // 
            // panel_control
            // 
            this.panel_control.Controls.Add(this.gbInfo);
            this.panel_control.Size = new System.Drawing.Size(785, 459);
            // 
            // mtlp
            // 
            this.mtlp.ColumnCount = 1;
            this.mtlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mtlp.Controls.Add(this.gbOutput, 0, 1);
            this.mtlp.Controls.Add(this.gbInput, 0, 0);
            this.mtlp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtlp.Location = new System.Drawing.Point(0, 0);
            this.mtlp.Name = "mtlp";
            this.mtlp.RowCount = 2;
            this.mtlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mtlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mtlp.Size = new System.Drawing.Size(410, 436);
            this.mtlp.TabIndex = 0;
            // 
            // gbOutput
            // 
            this.gbOutput.Controls.Add(this.mtlpOutput);
            this.gbOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOutput.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.gbOutput.Location = new System.Drawing.Point(0, 218);
            this.gbOutput.Margin = new System.Windows.Forms.Padding(0);
            this.gbOutput.Name = "gbOutput";
            this.gbOutput.Padding = new System.Windows.Forms.Padding(3, 13, 3, 3);
            this.gbOutput.Size = new System.Drawing.Size(410, 218);
            this.gbOutput.TabIndex = 1;
            this.gbOutput.TabStop = false;
            this.gbOutput.Text = "Output";
            this.gbOutput.UseStyleColors = true;
            // 
            // mtlpOutput
            // 
            this.mtlpOutput.ColumnCount = 3;
            this.mtlpOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.mtlpOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.mtlpOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.mtlpOutput.Controls.Add(this.metroGroupBox3, 1, 0);
            this.mtlpOutput.Controls.Add(this.metroGroupBox4, 0, 0);
            this.mtlpOutput.Controls.Add(this.metroGroupBox6, 2, 0);
            this.mtlpOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtlpOutput.Location = new System.Drawing.Point(3, 26);
            this.mtlpOutput.Name = "mtlpOutput";
            this.mtlpOutput.RowCount = 1;
            this.mtlpOutput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mtlpOutput.Size = new System.Drawing.Size(404, 189);
            this.mtlpOutput.TabIndex = 1;
            // 
            // metroGroupBox3
            // 
            this.metroGroupBox3.Controls.Add(this.flpOutA);
            this.metroGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroGroupBox3.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroGroupBox3.Location = new System.Drawing.Point(137, 3);
            this.metroGroupBox3.Name = "metroGroupBox3";
            this.metroGroupBox3.Size = new System.Drawing.Size(128, 183);
            this.metroGroupBox3.TabIndex = 1;
            this.metroGroupBox3.TabStop = false;
            this.metroGroupBox3.Text = "Analog";
            this.metroGroupBox3.UseStyleColors = true;
            // 
            // flpOutA
            // 
            this.flpOutA.BackColor = System.Drawing.Color.White;
            this.flpOutA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpOutA.FillControl = false;
            this.flpOutA.FillControlSquare = false;
            this.flpOutA.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpOutA.ForeColor = System.Drawing.Color.Black;
            this.flpOutA.HideScrollBar = false;
            this.flpOutA.Location = new System.Drawing.Point(3, 16);
            this.flpOutA.Name = "flpOutA";
            this.flpOutA.ResizeControl = true;
            this.flpOutA.Size = new System.Drawing.Size(122, 164);
            this.flpOutA.TabIndex = 0;
            // 
            // metroGroupBox4
            // 
            this.metroGroupBox4.Controls.Add(this.flpOutD);
            this.metroGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroGroupBox4.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroGroupBox4.Location = new System.Drawing.Point(3, 3);
            this.metroGroupBox4.Name = "metroGroupBox4";
            this.metroGroupBox4.Size = new System.Drawing.Size(128, 183);
            this.metroGroupBox4.TabIndex = 0;
            this.metroGroupBox4.TabStop = false;
            this.metroGroupBox4.Text = "Digital";
            this.metroGroupBox4.UseStyleColors = true;
            // 
            // flpOutD
            // 
            this.flpOutD.BackColor = System.Drawing.Color.White;
            this.flpOutD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpOutD.FillControl = false;
            this.flpOutD.FillControlSquare = false;
            this.flpOutD.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpOutD.ForeColor = System.Drawing.Color.Black;
            this.flpOutD.HideScrollBar = false;
            this.flpOutD.Location = new System.Drawing.Point(3, 16);
            this.flpOutD.Name = "flpOutD";
            this.flpOutD.ResizeControl = true;
            this.flpOutD.Size = new System.Drawing.Size(122, 164);
            this.flpOutD.TabIndex = 0;
            // 
            // metroGroupBox6
            // 
            this.metroGroupBox6.Controls.Add(this.flpOutM);
            this.metroGroupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroGroupBox6.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroGroupBox6.Location = new System.Drawing.Point(271, 3);
            this.metroGroupBox6.Name = "metroGroupBox6";
            this.metroGroupBox6.Size = new System.Drawing.Size(130, 183);
            this.metroGroupBox6.TabIndex = 2;
            this.metroGroupBox6.TabStop = false;
            this.metroGroupBox6.Text = "Modulate";
            this.metroGroupBox6.UseStyleColors = true;
            // 
            // flpOutM
            // 
            this.flpOutM.BackColor = System.Drawing.Color.White;
            this.flpOutM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpOutM.FillControl = false;
            this.flpOutM.FillControlSquare = false;
            this.flpOutM.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpOutM.ForeColor = System.Drawing.Color.Black;
            this.flpOutM.HideScrollBar = false;
            this.flpOutM.Location = new System.Drawing.Point(3, 16);
            this.flpOutM.Name = "flpOutM";
            this.flpOutM.ResizeControl = true;
            this.flpOutM.Size = new System.Drawing.Size(124, 164);
            this.flpOutM.TabIndex = 0;
            // 
            // gbInput
            // 
            this.gbInput.Controls.Add(this.mtlpInput);
            this.gbInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInput.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.gbInput.Location = new System.Drawing.Point(0, 0);
            this.gbInput.Margin = new System.Windows.Forms.Padding(0);
            this.gbInput.Name = "gbInput";
            this.gbInput.Padding = new System.Windows.Forms.Padding(3, 13, 3, 3);
            this.gbInput.Size = new System.Drawing.Size(410, 218);
            this.gbInput.TabIndex = 1;
            this.gbInput.TabStop = false;
            this.gbInput.Text = "Input";
            this.gbInput.UseStyleColors = true;
            // 
            // mtlpInput
            // 
            this.mtlpInput.ColumnCount = 3;
            this.mtlpInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.mtlpInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.mtlpInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.mtlpInput.Controls.Add(this.metroGroupBox2, 1, 0);
            this.mtlpInput.Controls.Add(this.metroGroupBox1, 0, 0);
            this.mtlpInput.Controls.Add(this.metroGroupBox5, 2, 0);
            this.mtlpInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtlpInput.Location = new System.Drawing.Point(3, 26);
            this.mtlpInput.Name = "mtlpInput";
            this.mtlpInput.RowCount = 1;
            this.mtlpInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mtlpInput.Size = new System.Drawing.Size(404, 189);
            this.mtlpInput.TabIndex = 0;
            // 
            // metroGroupBox2
            // 
            this.metroGroupBox2.Controls.Add(this.flpInA);
            this.metroGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroGroupBox2.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroGroupBox2.Location = new System.Drawing.Point(137, 3);
            this.metroGroupBox2.Name = "metroGroupBox2";
            this.metroGroupBox2.Size = new System.Drawing.Size(128, 183);
            this.metroGroupBox2.TabIndex = 1;
            this.metroGroupBox2.TabStop = false;
            this.metroGroupBox2.Text = "Analog";
            this.metroGroupBox2.UseStyleColors = true;
            // 
            // flpInA
            // 
            this.flpInA.BackColor = System.Drawing.Color.White;
            this.flpInA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpInA.FillControl = false;
            this.flpInA.FillControlSquare = false;
            this.flpInA.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpInA.ForeColor = System.Drawing.Color.Black;
            this.flpInA.HideScrollBar = false;
            this.flpInA.Location = new System.Drawing.Point(3, 16);
            this.flpInA.Name = "flpInA";
            this.flpInA.ResizeControl = true;
            this.flpInA.Size = new System.Drawing.Size(122, 164);
            this.flpInA.TabIndex = 0;
            // 
            // metroGroupBox1
            // 
            this.metroGroupBox1.Controls.Add(this.flpInD);
            this.metroGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroGroupBox1.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.metroGroupBox1.Name = "metroGroupBox1";
            this.metroGroupBox1.Size = new System.Drawing.Size(128, 183);
            this.metroGroupBox1.TabIndex = 0;
            this.metroGroupBox1.TabStop = false;
            this.metroGroupBox1.Text = "Digital";
            this.metroGroupBox1.UseStyleColors = true;
            // 
            // flpInD
            // 
            this.flpInD.BackColor = System.Drawing.Color.White;
            this.flpInD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpInD.FillControl = false;
            this.flpInD.FillControlSquare = false;
            this.flpInD.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpInD.ForeColor = System.Drawing.Color.Black;
            this.flpInD.HideScrollBar = false;
            this.flpInD.Location = new System.Drawing.Point(3, 16);
            this.flpInD.Name = "flpInD";
            this.flpInD.ResizeControl = true;
            this.flpInD.Size = new System.Drawing.Size(122, 164);
            this.flpInD.TabIndex = 0;
            // 
            // metroGroupBox5
            // 
            this.metroGroupBox5.Controls.Add(this.flpInE);
            this.metroGroupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroGroupBox5.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroGroupBox5.Location = new System.Drawing.Point(271, 3);
            this.metroGroupBox5.Name = "metroGroupBox5";
            this.metroGroupBox5.Size = new System.Drawing.Size(130, 183);
            this.metroGroupBox5.TabIndex = 2;
            this.metroGroupBox5.TabStop = false;
            this.metroGroupBox5.Text = "Event Counter";
            this.metroGroupBox5.UseStyleColors = true;
            // 
            // flpInE
            // 
            this.flpInE.BackColor = System.Drawing.Color.White;
            this.flpInE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpInE.FillControl = false;
            this.flpInE.FillControlSquare = false;
            this.flpInE.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpInE.ForeColor = System.Drawing.Color.Black;
            this.flpInE.HideScrollBar = false;
            this.flpInE.Location = new System.Drawing.Point(3, 16);
            this.flpInE.Name = "flpInE";
            this.flpInE.ResizeControl = true;
            this.flpInE.Size = new System.Drawing.Size(124, 164);
            this.flpInE.TabIndex = 0;
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.scMain);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(785, 459);
            this.gbInfo.TabIndex = 0;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Info";
            this.gbInfo.UseStyleColors = true;
            // 
            // scMain
            // 
            this.scMain.BackColor = System.Drawing.Color.White;
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scMain.ForeColor = System.Drawing.Color.Black;
            this.scMain.IsSplitterFixed = true;
            this.scMain.Location = new System.Drawing.Point(3, 20);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.ckUsed);
            this.scMain.Panel1.Controls.Add(this.metroLabel6);
            this.scMain.Panel1.Controls.Add(this.pbImage);
            this.scMain.Panel1.Controls.Add(this.metroLabel5);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.scSubMain);
            this.scMain.Size = new System.Drawing.Size(779, 436);
            this.scMain.SplitterDistance = 156;
            this.scMain.TabIndex = 4;
            this.scMain.UseSelectable = true;
            // 
            // ckUsed
            // 
            this.ckUsed.AutoSize = true;
            this.ckUsed.Location = new System.Drawing.Point(0, 197);
            this.ckUsed.Name = "ckUsed";
            this.ckUsed.Size = new System.Drawing.Size(49, 15);
            this.ckUsed.TabIndex = 5;
            this.ckUsed.Text = "Used";
            this.ckUsed.UseSelectable = true;
            this.ckUsed.CheckedChanged += new System.EventHandler(this.ckUsed_CheckedChanged);
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroLabel6.FontSizeCustom = 0F;
            this.metroLabel6.Location = new System.Drawing.Point(0, 169);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(131, 19);
            this.metroLabel6.TabIndex = 3;
            this.metroLabel6.Text = "Double click to select";
            // 
            // pbImage
            // 
            this.pbImage.BackColor = System.Drawing.Color.Transparent;
            this.pbImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbImage.Location = new System.Drawing.Point(0, 19);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(156, 150);
            this.pbImage.TabIndex = 2;
            this.pbImage.TabStop = false;
            this.pbImage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseDoubleClick);
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroLabel5.FontSizeCustom = 0F;
            this.metroLabel5.Location = new System.Drawing.Point(0, 0);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(46, 19);
            this.metroLabel5.TabIndex = 0;
            this.metroLabel5.Text = "Image";
            // 
            // scSubMain
            // 
            this.scSubMain.BackColor = System.Drawing.Color.White;
            this.scSubMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scSubMain.ForeColor = System.Drawing.Color.Black;
            this.scSubMain.Location = new System.Drawing.Point(0, 0);
            this.scSubMain.Name = "scSubMain";
            // 
            // scSubMain.Panel1
            // 
            this.scSubMain.Panel1.Controls.Add(this.metroLabel3);
            this.scSubMain.Panel1.Controls.Add(this.ntxtMaxInput);
            this.scSubMain.Panel1.Controls.Add(this.ntxtMaxOutput);
            this.scSubMain.Panel1.Controls.Add(this.metroLabel2);
            this.scSubMain.Panel1.Controls.Add(this.txtDesc);
            this.scSubMain.Panel1.Controls.Add(this.metroLabel1);
            // 
            // scSubMain.Panel2
            // 
            this.scSubMain.Panel2.Controls.Add(this.mtlp);
            this.scSubMain.Size = new System.Drawing.Size(619, 436);
            this.scSubMain.SplitterDistance = 205;
            this.scSubMain.TabIndex = 3;
            this.scSubMain.UseSelectable = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.FontSizeCustom = 0F;
            this.metroLabel3.Location = new System.Drawing.Point(0, 93);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(79, 19);
            this.metroLabel3.TabIndex = 0;
            this.metroLabel3.Text = "Max Output";
            // 
            // ntxtMaxInput
            // 
            this.ntxtMaxInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.ntxtMaxInput.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ntxtMaxInput.ForeColor = System.Drawing.Color.Black;
            this.ntxtMaxInput.Location = new System.Drawing.Point(0, 67);
            this.ntxtMaxInput.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.ntxtMaxInput.Name = "ntxtMaxInput";
            this.ntxtMaxInput.Size = new System.Drawing.Size(100, 26);
            this.ntxtMaxInput.TabIndex = 1;
            this.ntxtMaxInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ntxtMaxInput.UseSelectable = true;
            this.ntxtMaxInput.ValueChanged += new System.EventHandler(this.ntxtMaxInput_ValueChanged);
            // 
            // ntxtMaxOutput
            // 
            this.ntxtMaxOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.ntxtMaxOutput.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ntxtMaxOutput.ForeColor = System.Drawing.Color.Black;
            this.ntxtMaxOutput.Location = new System.Drawing.Point(0, 115);
            this.ntxtMaxOutput.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.ntxtMaxOutput.Name = "ntxtMaxOutput";
            this.ntxtMaxOutput.Size = new System.Drawing.Size(100, 26);
            this.ntxtMaxOutput.TabIndex = 2;
            this.ntxtMaxOutput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ntxtMaxOutput.UseSelectable = true;
            this.ntxtMaxOutput.ValueChanged += new System.EventHandler(this.ntxtMaxOutput_ValueChanged);
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.FontSizeCustom = 0F;
            this.metroLabel2.Location = new System.Drawing.Point(0, 45);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(67, 19);
            this.metroLabel2.TabIndex = 0;
            this.metroLabel2.Text = "Max Input";
            // 
            // txtDesc
            // 
            this.txtDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDesc.Lines = new string[0];
            this.txtDesc.Location = new System.Drawing.Point(0, 19);
            this.txtDesc.MaxLength = 32767;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.PasswordChar = '\0';
            this.txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDesc.SelectedText = "";
            this.txtDesc.Size = new System.Drawing.Size(205, 23);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroLabel1.FontSizeCustom = 0F;
            this.metroLabel1.Location = new System.Drawing.Point(0, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(74, 19);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "Description";
            // 
            // FormEditModules
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1062, 560);
            this.MinimumSize = new System.Drawing.Size(900, 560);
            this.Name = "FormEditModules";
            this.Text = "List Module";
            this.splitContainer_main.Panel2.ResumeLayout(false);
            this.splitContainer_main.Panel2.PerformLayout();
            this.splitContainer_main.ResumeLayout(false);
            this.panel_control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.mtlp.ResumeLayout(false);
            this.gbOutput.ResumeLayout(false);
            this.mtlpOutput.ResumeLayout(false);
            this.metroGroupBox3.ResumeLayout(false);
            this.metroGroupBox4.ResumeLayout(false);
            this.metroGroupBox6.ResumeLayout(false);
            this.gbInput.ResumeLayout(false);
            this.mtlpInput.ResumeLayout(false);
            this.metroGroupBox2.ResumeLayout(false);
            this.metroGroupBox1.ResumeLayout(false);
            this.metroGroupBox5.ResumeLayout(false);
            this.gbInfo.ResumeLayout(false);
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel1.PerformLayout();
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.scSubMain.Panel1.ResumeLayout(false);
            this.scSubMain.Panel1.PerformLayout();
            this.scSubMain.Panel2.ResumeLayout(false);
            this.scSubMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ntxtMaxInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ntxtMaxOutput)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DBLayoutPanel mtlp;
        private MetroFramework.Controls.MetroGroupBox gbOutput;
        private System.Windows.Forms.DBLayoutPanel mtlpOutput;
        private MetroFramework.Controls.MetroGroupBox metroGroupBox3;
        private MetroFramework.Controls.MetroFlowLayoutPanel flpOutA;
        private MetroFramework.Controls.MetroGroupBox metroGroupBox4;
        private MetroFramework.Controls.MetroFlowLayoutPanel flpOutD;
        private MetroFramework.Controls.MetroGroupBox gbInput;
        private System.Windows.Forms.DBLayoutPanel mtlpInput;
        private MetroFramework.Controls.MetroGroupBox metroGroupBox2;
        private MetroFramework.Controls.MetroFlowLayoutPanel flpInA;
        private MetroFramework.Controls.MetroGroupBox metroGroupBox1;
        private MetroFramework.Controls.MetroFlowLayoutPanel flpInD;
        private MetroFramework.Controls.MetroGroupBox gbInfo;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroTextBox txtDesc;
        private MetroFramework.Controls.MetroNumericUpDown ntxtMaxOutput;
        private MetroFramework.Controls.MetroNumericUpDown ntxtMaxInput;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroSplitContainer scMain;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private Priletix.Controls.PictureBoxCustom pbImage;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroSplitContainer scSubMain;
        private MetroFramework.Controls.MetroGroupBox metroGroupBox6;
        private MetroFramework.Controls.MetroFlowLayoutPanel flpOutM;
        private MetroFramework.Controls.MetroGroupBox metroGroupBox5;
        private MetroFramework.Controls.MetroFlowLayoutPanel flpInE;
        private MetroFramework.Controls.MetroCheckBox ckUsed;
    }
}
