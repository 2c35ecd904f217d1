namespace GooglePolymer.Controls {
    partial class ItemEdit {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.tlpMain = new GooglePolymer.Base.GridBase();
            this.flpMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.btMenu = new GooglePolymer.Base.ButtonMenu();
            this.ctrlLabel = new GooglePolymer.Controls.TextBox2();
            this.pnlExtraInfo = new System.Windows.Forms.Panel();
            this.pbIcon = new GooglePolymer.Base.IconBase();
            this.tlpMain.SuspendLayout();
            this.flpMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.ColumnCount = 6;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpMain.Controls.Add(this.flpMenu, 4, 0);
            this.tlpMain.Controls.Add(this.pbIcon, 1, 0);
            this.tlpMain.Controls.Add(this.ctrlLabel, 3, 0);
            this.tlpMain.Controls.Add(this.pnlExtraInfo, 1, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(330, 48);
            this.tlpMain.TabIndex = 0;
            // 
            // flpMenu
            // 
            this.flpMenu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flpMenu.AutoSize = true;
            this.flpMenu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpMenu.Controls.Add(this.btMenu);
            this.flpMenu.Location = new System.Drawing.Point(298, 15);
            this.flpMenu.Margin = new System.Windows.Forms.Padding(0);
            this.flpMenu.Name = "flpMenu";
            this.flpMenu.Size = new System.Drawing.Size(16, 18);
            this.flpMenu.TabIndex = 5;
            // 
            // btMenu
            // 
            this.btMenu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btMenu.BackColor = System.Drawing.Color.Transparent;
            this.btMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btMenu.Location = new System.Drawing.Point(0, 0);
            this.btMenu.Margin = new System.Windows.Forms.Padding(0);
            this.btMenu.Name = "btMenu";
            this.btMenu.Size = new System.Drawing.Size(16, 18);
            this.btMenu.TabIndex = 1;
            // 
            // ctrlLabel
            // 
            this.ctrlLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlLabel.AutoSize = true;
            this.ctrlLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlLabel.BackColor = System.Drawing.Color.White;
            this.ctrlLabel.DataSource = null;
            this.ctrlLabel.Description1 = "";
            this.ctrlLabel.Description2 = "";
            this.ctrlLabel.Font = new System.Drawing.Font("Calibri", 12F);
            this.ctrlLabel.Location = new System.Drawing.Point(72, 4);
            this.ctrlLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlLabel.Name = "ctrlLabel";
            this.ctrlLabel.Size = new System.Drawing.Size(226, 40);
            this.ctrlLabel.TabIndex = 2;
            this.ctrlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ctrlLabel.ThemaLight = false;
            // 
            // pnlExtraInfo
            // 
            this.pnlExtraInfo.AutoSize = true;
            this.pnlExtraInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.SetColumnSpan(this.pnlExtraInfo, 4);
            this.pnlExtraInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExtraInfo.Location = new System.Drawing.Point(16, 48);
            this.pnlExtraInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExtraInfo.Name = "pnlExtraInfo";
            this.pnlExtraInfo.Size = new System.Drawing.Size(298, 0);
            this.pnlExtraInfo.TabIndex = 6;
            // 
            // pbIcon
            // 
            this.pbIcon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pbIcon.BackColor = System.Drawing.Color.White;
            this.pbIcon.BackEllipse = false;
            this.pbIcon.BackgroundImage = null;
            this.pbIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbIcon.DataBindings.Add(new System.Windows.Forms.Binding("Size", global::GooglePolymer.Properties.Settings.Default, "SIZE_ITEM_ICO", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pbIcon.Image = null;
            this.pbIcon.ImageReplaceColor = false;
            this.pbIcon.ImageSize = new System.Drawing.Size(0, 0);
            this.pbIcon.ImageZoom = 100;
            this.pbIcon.Location = new System.Drawing.Point(16, 0);
            this.pbIcon.Margin = new System.Windows.Forms.Padding(0);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = global::GooglePolymer.Properties.Settings.Default.SIZE_ITEM_ICO;
            this.pbIcon.TabIndex = 0;
            // 
            // ItemEdit
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(80, 48);
            this.Name = "ItemEdit";
            this.Size = new System.Drawing.Size(330, 48);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.flpMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GooglePolymer.Base.GridBase tlpMain;
        private GooglePolymer.Base.IconBase pbIcon;
        private TextBox2 ctrlLabel;
        private System.Windows.Forms.FlowLayoutPanel flpMenu;
        private GooglePolymer.Base.ButtonMenu btMenu;
        private System.Windows.Forms.Panel pnlExtraInfo;
    }
}
