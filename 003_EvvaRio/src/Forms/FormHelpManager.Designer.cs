namespace EvvaRio.Forms
{
    partial class FormHelpManager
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHelpManager));
            this.btLock = new MetroFramework.Controls.MetroButton();
            this.txtHelp = new MetroFramework.Controls.MetroTextBox();
            this.btSave = new MetroFramework.Controls.MetroButton();
            this.lbKey = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.SuspendLayout();
            // 
            // btLock
            // 
            this.btLock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btLock.BackgroundImage")));
            this.btLock.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btLock.BackgroundImageInverted = false;
            this.btLock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btLock.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btLock.BackgroundImageZoom = 100;
            this.btLock.Location = new System.Drawing.Point(5, 7);
            this.btLock.Name = "btLock";
            this.btLock.Size = new System.Drawing.Size(23, 23);
            this.btLock.TabIndex = 3;
            this.btLock.UseSelectable = true;
            this.btLock.Click += new System.EventHandler(this.btLock_Click);
            // 
            // txtHelp
            // 
            this.txtHelp.Lines = new string[] {
        "..."};
            this.txtHelp.Location = new System.Drawing.Point(8, 55);
            this.txtHelp.MaxLength = 32767;
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.PasswordChar = '\0';
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtHelp.SelectedText = "";
            this.txtHelp.Size = new System.Drawing.Size(276, 116);
            this.txtHelp.TabIndex = 8;
            this.txtHelp.Text = "...";
            this.txtHelp.UseSelectable = true;
            // 
            // btSave
            // 
            this.btSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSave.BackgroundImage")));
            this.btSave.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btSave.BackgroundImageInverted = false;
            this.btSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btSave.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btSave.BackgroundImageZoom = 100;
            this.btSave.Location = new System.Drawing.Point(224, 7);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(23, 23);
            this.btSave.TabIndex = 3;
            this.btSave.UseSelectable = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // lbKey
            // 
            this.lbKey.AutoSize = true;
            this.lbKey.Location = new System.Drawing.Point(8, 33);
            this.lbKey.Name = "lbKey";
            this.lbKey.Size = new System.Drawing.Size(46, 19);
            this.lbKey.TabIndex = 9;
            this.lbKey.Text = "<key>";
            // 
            // FormHelpManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 179);
            this.Controls.Add(this.lbKey);
            this.Controls.Add(this.txtHelp);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.btLock);
            this.FontSize = MetroFramework.MetroFormSize.Medium;
            this.FontSizeCustom = 10F;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHelpManager";
            this.Padding = new System.Windows.Forms.Padding(5, 32, 5, 5);
            this.Resizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Help Manager";
            this.TextShitfRight = 25;
            this.Controls.SetChildIndex(this.btLock, 0);
            this.Controls.SetChildIndex(this.btSave, 0);
            this.Controls.SetChildIndex(this.txtHelp, 0);
            this.Controls.SetChildIndex(this.lbKey, 0);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MetroFramework.Controls.MetroButton btLock;
        private MetroFramework.Controls.MetroTextBox txtHelp;
        private MetroFramework.Controls.MetroButton btSave;
        private MetroFramework.Controls.MetroLabel lbKey;
    }
}
