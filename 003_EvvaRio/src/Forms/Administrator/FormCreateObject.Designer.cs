namespace EvvaRio.Forms.Administrator
{
    partial class FormCreateObject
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
            this.btCreate = new MetroFramework.Controls.MetroButton();
            this.templatePanel = new EvvaRio.CustomControls.TemplatePanel();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.SuspendLayout();
            // 
            // btCreate
            // 
            this.btCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCreate.BackgroundImage = global::EvvaRio.Properties.Resources.Add_Database_50;
            this.btCreate.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btCreate.BackgroundImageInverted = false;
            this.btCreate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btCreate.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btCreate.BackgroundImageZoom = 80;
            this.btCreate.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btCreate.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btCreate.Location = new System.Drawing.Point(433, 543);
            this.btCreate.Name = "btCreate";
            this.btCreate.Size = new System.Drawing.Size(125, 50);
            this.btCreate.TabIndex = 11;
            this.btCreate.Text = "Create";
            this.btCreate.UseSelectable = true;
            this.btCreate.Click += new System.EventHandler(this.btCreate_Click);
            // 
            // templatePanel
            // 
            this.templatePanel.AutoSize = true;
            this.templatePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.templatePanel.Location = new System.Drawing.Point(8, 38);
            this.templatePanel.LockExternalEvent = false;
            this.templatePanel.MinimumSize = new System.Drawing.Size(550, 500);
            this.templatePanel.Name = "templatePanel";
            this.templatePanel.Size = new System.Drawing.Size(550, 500);
            this.templatePanel.TabIndex = 12;
            this.templatePanel.UseSelectable = true;
            // 
            // FormCreateObject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(566, 601);
            this.Controls.Add(this.btCreate);
            this.Controls.Add(this.templatePanel);
            this.FontSize = MetroFramework.MetroFormSize.Custom;
            this.FontSizeCustom = 15F;
            this.MaximizeBox = false;
            this.Name = "FormCreateObject";
            this.Padding = new System.Windows.Forms.Padding(5, 35, 5, 5);
            this.Resizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Create Object";
            this.Controls.SetChildIndex(this.templatePanel, 0);
            this.Controls.SetChildIndex(this.btCreate, 0);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MetroFramework.Controls.MetroButton btCreate;
        private EvvaRio.CustomControls.TemplatePanel templatePanel;
    }
}
