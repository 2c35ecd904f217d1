namespace GooglePolymer.Controls {
    partial class GenericCard {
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
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.controlHeader = new GooglePolymer.Controls.Header();
            this.controlItems = new GooglePolymer.Controls.ContainerItemsV();
            this.controlButton = new GooglePolymer.Controls.Button();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.controlHeader, 0, 0);
            this.tlpMain.Controls.Add(this.controlItems, 0, 1);
            this.tlpMain.Controls.Add(this.controlButton, 0, 2);
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(371, 166);
            this.tlpMain.TabIndex = 0;
            // 
            // controlHeader
            // 
            this.controlHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            this.controlHeader.DataSource = null;
            this.controlHeader.Description1 = "";
            this.controlHeader.Description2 = "";
            this.controlHeader.Font = new System.Drawing.Font(Fonts.Name, 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlHeader.Icon = null;
            this.controlHeader.IconBackEllipse = false;
            this.controlHeader.IconReplaceColor = false;
            this.controlHeader.Location = new System.Drawing.Point(0, 0);
            this.controlHeader.Margin = new System.Windows.Forms.Padding(0);
            this.controlHeader.Name = "controlHeader";
            this.controlHeader.Size = new System.Drawing.Size(371, 82);
            this.controlHeader.TabIndex = 0;
            this.controlHeader.ThemaLight = true;
            // 
            // controlItems
            // 
            this.controlItems.AutoSize = true;
            this.controlItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlItems.DataSource = null;
            this.controlItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlItems.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.controlItems.Font = new System.Drawing.Font(Fonts.Name, 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlItems.ItemDock = System.Windows.Forms.DockStyle.Top;
            this.controlItems.ItemMargin = new System.Windows.Forms.Padding(0);
            this.controlItems.ItemShowGrid = false;
            this.controlItems.ItemShowShadow = false;
            this.controlItems.Location = new System.Drawing.Point(0, 82);
            this.controlItems.Margin = new System.Windows.Forms.Padding(0);
            this.controlItems.Name = "controlItems";
            this.controlItems.Padding = new System.Windows.Forms.Padding(0, 16, 0, 16);
            this.controlItems.Size = new System.Drawing.Size(371, 32);
            this.controlItems.TabIndex = 1;
            this.controlItems.WrapContents = false;
            // 
            // controlButton
            // 
            this.controlButton.BackColor = System.Drawing.Color.White;
            this.controlButton.DataSource = null;
            this.controlButton.Description1 = "";
            this.controlButton.Description2 = "";
            this.controlButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.controlButton.Font = new System.Drawing.Font(Fonts.Name, 12F);
            this.controlButton.Icon = null;
            this.controlButton.IconBackEllipse = false;
            this.controlButton.IconReplaceColor = false;
            this.controlButton.Location = new System.Drawing.Point(0, 114);
            this.controlButton.Margin = new System.Windows.Forms.Padding(0);
            this.controlButton.MinimumSize = new System.Drawing.Size(80, 52);
            this.controlButton.Name = "controlButton";
            this.controlButton.Selected = false;
            this.controlButton.Size = new System.Drawing.Size(371, 52);
            this.controlButton.TabIndex = 2;
            this.controlButton.ThemaLight = false;
            this.controlButton.Visible = false;
            // 
            // GenericCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font(Fonts.Name, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "GenericCard";
            this.Size = new System.Drawing.Size(371, 166);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        protected Header controlHeader;
        protected ContainerItemsV controlItems;
        protected Button controlButton;


    }
}
