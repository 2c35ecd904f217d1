using EvvaRio.FormBase;

namespace EvvaRio.Forms.Administrator
{
    partial class FormEditDictionary
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private MetroFramework.Controls.MetroGroupBox gbInfo;
        private MetroFramework.Controls.MetroLabel lbDescription;
        private MetroFramework.Controls.MetroTextBox txtDesc;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;

        private void InitializeComponent() {
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel();
            this.lbDescription = new MetroFramework.Controls.MetroLabel();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).BeginInit();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            this.panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.gbInfo.SuspendLayout();
            this.metroDBLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer_main.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer_main.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer_main.Size = new System.Drawing.Size(412, 439);
            this.splitContainer_main.SplitterDistance = 332;
            // 
            // panel_control
            // 
            this.panel_control.Controls.Add(this.gbInfo);
            this.panel_control.Size = new System.Drawing.Size(412, 72);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.metroDBLayoutPanel1);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(412, 72);
            this.gbInfo.TabIndex = 2;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Info";
            this.gbInfo.UseStyleColors = true;
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.ColumnCount = 1;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel1.Controls.Add(this.lbDescription, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.txtDesc, 0, 1);
            this.metroDBLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(3, 20);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 2;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(406, 49);
            this.metroDBLayoutPanel1.TabIndex = 0;
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
            this.lbDescription.Location = new System.Drawing.Point(3, 0);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(74, 19);
            this.lbDescription.TabIndex = 3;
            this.lbDescription.Text = "Description";
            // 
            // txtDesc
            // 
            this.txtDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDesc.Lines = new string[0];
            this.txtDesc.Location = new System.Drawing.Point(3, 22);
            this.txtDesc.MaxLength = 32767;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.PasswordChar = '\0';
            this.txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDesc.SelectedText = "";
            this.txtDesc.Size = new System.Drawing.Size(400, 24);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // FormEditDictionary
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(422, 509);
            this.Name = "FormEditDictionary";
            this.Tag = "Dictionary";
            this.Text = "Dictionary";
            this.splitContainer_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).EndInit();
            this.splitContainer_main.ResumeLayout(false);
            this.panel_control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override Language.Data.LanguageElement[] OnGetLanguageElements(){
            return new Language.Data.LanguageElement[]{(Language.Data.LanguageElement)this.gbInfo,(Language.Data.LanguageElement)this.lbDescription};
        }
    }
}
