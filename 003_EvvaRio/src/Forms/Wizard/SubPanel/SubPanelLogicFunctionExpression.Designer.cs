namespace EvvaRio.Forms.Wizard.SubPanel
{
    partial class SubPanelLogicFunctionExpression
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DBLayoutPanel lpMain;
        private System.Windows.Forms.Label lbSubTitle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubPanelLogicFunctionExpression));
            this.lpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.lbMessage = new System.Windows.Forms.Label();
            this.ckNegate = new MetroFramework.Controls.MetroCheckBox();
            this.lbSubTitle = new System.Windows.Forms.Label();
            this.cbOp0 = new Priletix.Controls.ImageLabel();
            this.cbOp1 = new Priletix.Controls.ImageLabel();
            this.cbOp2 = new Priletix.Controls.ImageLabel();
            this.cbO1 = new EvvaRio.CustomControls.ComboBoxBase();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cbO0 = new EvvaRio.CustomControls.ComboBoxBase();
            this.cmOperando = new MetroFramework.Controls.MetroContextMenu(this.components);
            this.lpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lpMain
            // 
            this.lpMain.AutoSize = true;
            this.lpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lpMain.BackColor = System.Drawing.Color.Transparent;
            this.lpMain.ColumnCount = 2;
            this.lpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.lpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.lpMain.Controls.Add(this.lbMessage, 1, 10);
            this.lpMain.Controls.Add(this.ckNegate, 0, 0);
            this.lpMain.Controls.Add(this.lbSubTitle, 0, 1);
            this.lpMain.Controls.Add(this.cbOp0, 0, 2);
            this.lpMain.Controls.Add(this.cbOp1, 0, 5);
            this.lpMain.Controls.Add(this.cbOp2, 0, 8);
            this.lpMain.Controls.Add(this.cbO1, 1, 6);
            this.lpMain.Controls.Add(this.pictureBox1, 0, 10);
            this.lpMain.Controls.Add(this.cbO0, 0, 3);
            this.lpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.lpMain.Location = new System.Drawing.Point(0, 20);
            this.lpMain.Margin = new System.Windows.Forms.Padding(0);
            this.lpMain.Name = "lpMain";
            this.lpMain.RowCount = 11;
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lpMain.Size = new System.Drawing.Size(198, 209);
            this.lpMain.TabIndex = 0;
            // 
            // lbMessage
            // 
            this.lbMessage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbMessage.AutoEllipsis = true;
            this.lbMessage.AutoSize = true;
            this.lbMessage.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lbMessage.Location = new System.Drawing.Point(29, 192);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(61, 13);
            this.lbMessage.TabIndex = 4;
            this.lbMessage.Text = "<message>";
            this.lbMessage.Click += new System.EventHandler(this.lbMessage_Click);
            // 
            // ckNegate
            // 
            this.ckNegate.AutoSize = true;
            this.lpMain.SetColumnSpan(this.ckNegate, 2);
            this.ckNegate.Location = new System.Drawing.Point(3, 3);
            this.ckNegate.Name = "ckNegate";
            this.ckNegate.Size = new System.Drawing.Size(61, 15);
            this.ckNegate.TabIndex = 3;
            this.ckNegate.Text = "Negate";
            this.ckNegate.UseSelectable = true;
            this.ckNegate.CheckedChanged += new System.EventHandler(this.ckNegate_CheckedChanged);
            // 
            // lbSubTitle
            // 
            this.lbSubTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSubTitle.AutoEllipsis = true;
            this.lbSubTitle.AutoSize = true;
            this.lpMain.SetColumnSpan(this.lbSubTitle, 2);
            this.lbSubTitle.Location = new System.Drawing.Point(3, 21);
            this.lbSubTitle.Name = "lbSubTitle";
            this.lbSubTitle.Size = new System.Drawing.Size(117, 13);
            this.lbSubTitle.TabIndex = 0;
            this.lbSubTitle.Text = "Stimuli/Logic Functions";
            // 
            // cbOp0
            // 
            this.cbOp0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lpMain.SetColumnSpan(this.cbOp0, 2);
            this.cbOp0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbOp0.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbOp0.Image = ((System.Drawing.Image)(resources.GetObject("cbOp0.Image")));
            this.cbOp0.Location = new System.Drawing.Point(3, 37);
            this.cbOp0.Name = "cbOp0";
            this.cbOp0.Size = new System.Drawing.Size(192, 25);
            this.cbOp0.TabIndex = 1;
            this.cbOp0.UseSelectable = true;
            this.cbOp0.Click += new System.EventHandler(this.cbOp_Click);
            // 
            // cbOp1
            // 
            this.cbOp1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lpMain.SetColumnSpan(this.cbOp1, 2);
            this.cbOp1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbOp1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbOp1.Image = ((System.Drawing.Image)(resources.GetObject("cbOp1.Image")));
            this.cbOp1.Location = new System.Drawing.Point(3, 99);
            this.cbOp1.Name = "cbOp1";
            this.cbOp1.Size = new System.Drawing.Size(192, 25);
            this.cbOp1.TabIndex = 1;
            this.cbOp1.UseSelectable = true;
            this.cbOp1.Click += new System.EventHandler(this.cbOp_Click);
            // 
            // cbOp2
            // 
            this.cbOp2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lpMain.SetColumnSpan(this.cbOp2, 2);
            this.cbOp2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbOp2.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbOp2.Image = ((System.Drawing.Image)(resources.GetObject("cbOp2.Image")));
            this.cbOp2.Location = new System.Drawing.Point(3, 161);
            this.cbOp2.Name = "cbOp2";
            this.cbOp2.Size = new System.Drawing.Size(192, 25);
            this.cbOp2.TabIndex = 1;
            this.cbOp2.UseSelectable = true;
            this.cbOp2.Click += new System.EventHandler(this.cbOp_Click);
            // 
            // cbO1
            // 
            this.cbO1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lpMain.SetColumnSpan(this.cbO1, 2);
            this.cbO1.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cbO1.FormattingEnabled = true;
            this.cbO1.ImageItem = false;
            this.cbO1.ImageList = null;
            this.cbO1.ItemHeight = 19;
            this.cbO1.Location = new System.Drawing.Point(52, 130);
            this.cbO1.Name = "cbO1";
            this.cbO1.Nullable = false;
            this.cbO1.Size = new System.Drawing.Size(93, 25);
            this.cbO1.TabIndex = 2;
            this.cbO1.UseSelectable = true;
            this.cbO1.SelectionChangeCommitted += new System.EventHandler(this.cbO_SelectionChangeCommitted);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::EvvaRio.Properties.Resources.Warning;
            this.pictureBox1.Location = new System.Drawing.Point(3, 189);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // cbO0
            // 
            this.cbO0.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lpMain.SetColumnSpan(this.cbO0, 2);
            this.cbO0.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cbO0.FormattingEnabled = true;
            this.cbO0.ImageItem = false;
            this.cbO0.ImageList = null;
            this.cbO0.ItemHeight = 19;
            this.cbO0.Location = new System.Drawing.Point(52, 68);
            this.cbO0.Name = "cbO0";
            this.cbO0.Nullable = false;
            this.cbO0.Size = new System.Drawing.Size(93, 25);
            this.cbO0.TabIndex = 2;
            this.cbO0.UseSelectable = true;
            this.cbO0.SelectionChangeCommitted += new System.EventHandler(this.cbO_SelectionChangeCommitted);
            // 
            // cmOperando
            // 
            this.cmOperando.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.cmOperando.Name = "cmRoot";
            this.cmOperando.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cmOperando.Size = new System.Drawing.Size(61, 4);
            // 
            // SubPanelLogicFunctionExpression
            // 
            this.Controls.Add(this.lpMain);
            this.Name = "SubPanelLogicFunctionExpression";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.Size = new System.Drawing.Size(198, 232);
            this.Controls.SetChildIndex(this.lpMain, 0);
            this.lpMain.ResumeLayout(false);
            this.lpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
