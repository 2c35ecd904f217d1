namespace EvvaRio.CustomControls
{
    partial class LoginManagerControl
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
            this.lmiTechnical = new EvvaRio.Controls.Panel.LoginManagerItem();
            this.lmiCollaborator = new EvvaRio.Controls.Panel.LoginManagerItem();
            this.SuspendLayout();
            // 
            // lmiTechnical
            // 
            this.lmiTechnical.AutoSize = true;
            this.lmiTechnical.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lmiTechnical.BackColor = System.Drawing.Color.Transparent;
            this.lmiTechnical.Dock = System.Windows.Forms.DockStyle.Top;
            this.lmiTechnical.Location = new System.Drawing.Point(0, 32);
            this.lmiTechnical.Margin = new System.Windows.Forms.Padding(0);
            this.lmiTechnical.MinimumSize = new System.Drawing.Size(250, 32);
            this.lmiTechnical.Name = "lmiTechnical";
            this.lmiTechnical.Size = new System.Drawing.Size(250, 32);
            this.lmiTechnical.TabIndex = 3;
            this.lmiTechnical.User = null;
            // 
            // lmiCollaborator
            // 
            this.lmiCollaborator.AutoSize = true;
            this.lmiCollaborator.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lmiCollaborator.BackColor = System.Drawing.Color.Transparent;
            this.lmiCollaborator.Dock = System.Windows.Forms.DockStyle.Top;
            this.lmiCollaborator.Location = new System.Drawing.Point(0, 0);
            this.lmiCollaborator.Margin = new System.Windows.Forms.Padding(0);
            this.lmiCollaborator.MinimumSize = new System.Drawing.Size(250, 32);
            this.lmiCollaborator.Name = "lmiCollaborator";
            this.lmiCollaborator.Size = new System.Drawing.Size(250, 32);
            this.lmiCollaborator.TabIndex = 2;
            this.lmiCollaborator.User = null;
            // 
            // LoginManagerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lmiTechnical);
            this.Controls.Add(this.lmiCollaborator);
            this.MinimumSize = new System.Drawing.Size(250, 0);
            this.Name = "LoginManagerControl";
            this.Size = new System.Drawing.Size(250, 64);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private EvvaRio.Controls.Panel.LoginManagerItem lmiTechnical;
        private EvvaRio.Controls.Panel.LoginManagerItem lmiCollaborator;
    }
}
