namespace EvvaRio.CustomControls
{
    partial class UserControlManager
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlPanel = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.lbNameUser = new MetroFramework.Controls.MetroLabel();
            this.pbUser = new System.Windows.Forms.PictureBox();
            this.btCredential = new MetroFramework.Controls.MetroButton();
            this.tlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUser)).BeginInit();
            this.SuspendLayout();
            // 
            // tlPanel
            // 
            this.tlPanel.AutoSize = true;
            this.tlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlPanel.ColumnCount = 3;
            this.tlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanel.Controls.Add(this.btCredential, 2, 0);
            this.tlPanel.Controls.Add(this.lbNameUser, 1, 0);
            this.tlPanel.Controls.Add(this.pbUser, 0, 0);
            this.tlPanel.Location = new System.Drawing.Point(0, 0);
            this.tlPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tlPanel.Name = "tlPanel";
            this.tlPanel.RowCount = 1;
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPanel.Size = new System.Drawing.Size(116, 25);
            this.tlPanel.TabIndex = 0;
            // 
            // lbNameUser
            // 
            this.lbNameUser.AutoSize = true;
            this.lbNameUser.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbNameUser.Location = new System.Drawing.Point(28, 0);
            this.lbNameUser.Name = "lbNameUser";
            this.lbNameUser.Size = new System.Drawing.Size(60, 25);
            this.lbNameUser.TabIndex = 2;
            this.lbNameUser.Text = "<name>";
            this.lbNameUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbNameUser.UseStyleColors = true;
            this.lbNameUser.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Control_MouseClick);
            // 
            // pbUser
            // 
            this.pbUser.BackColor = System.Drawing.Color.Transparent;
            this.pbUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbUser.Location = new System.Drawing.Point(0, 0);
            this.pbUser.Margin = new System.Windows.Forms.Padding(0);
            this.pbUser.Name = "pbUser";
            this.pbUser.Size = new System.Drawing.Size(25, 25);
            this.pbUser.TabIndex = 0;
            this.pbUser.TabStop = false;
            this.pbUser.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Control_MouseClick);
            // 
            // btCredential
            // 
            this.btCredential.BackgroundImage = global::EvvaRio.Properties.Resources.User_Credentials_48;
            this.btCredential.BackgroundImageInverted = false;
            this.btCredential.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btCredential.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btCredential.BackgroundImageZoom = 95;
            this.btCredential.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btCredential.Location = new System.Drawing.Point(91, 0);
            this.btCredential.Margin = new System.Windows.Forms.Padding(0);
            this.btCredential.Name = "btCredential";
            this.btCredential.Size = new System.Drawing.Size(25, 25);
            this.btCredential.TabIndex = 11;
            this.btCredential.UseSelectable = true;
            this.btCredential.Click += new System.EventHandler(this.btCredential_Click);
            // 
            // UserControlManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlPanel);
            this.Name = "UserControlManager";
            this.Size = new System.Drawing.Size(116, 25);
            this.tlPanel.ResumeLayout(false);
            this.tlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUser)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DBLayoutPanel tlPanel;
        private MetroFramework.Controls.MetroLabel lbNameUser;
        private System.Windows.Forms.PictureBox pbUser;
        private MetroFramework.Controls.MetroButton btCredential;
    }
}
