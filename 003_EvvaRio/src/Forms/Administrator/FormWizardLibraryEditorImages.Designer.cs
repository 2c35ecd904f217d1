namespace EvvaRio.Forms.Administrator
{
    partial class FormWizardLibraryEditorImages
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
            this.components = new System.ComponentModel.Container();
            this.metroDBLayoutPanel2 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.btAdd = new MetroFramework.Controls.MetroFormButton();
            this.flpImages = new System.Windows.Forms.FlowLayoutPanel();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.replaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.metroDBLayoutPanel2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroDBLayoutPanel2
            // 
            this.metroDBLayoutPanel2.AutoSize = true;
            this.metroDBLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel2.ColumnCount = 2;
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 350F));
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel2.Controls.Add(this.btAdd, 0, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.flpImages, 0, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.txtDesc, 0, 1);
            this.metroDBLayoutPanel2.Location = new System.Drawing.Point(5, 31);
            this.metroDBLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel2.Name = "metroDBLayoutPanel2";
            this.metroDBLayoutPanel2.RowCount = 2;
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.Size = new System.Drawing.Size(379, 38);
            this.metroDBLayoutPanel2.TabIndex = 0;
            // 
            // btAdd
            // 
            this.btAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAdd.Image = global::EvvaRio.Properties.Resources.Plus_50;
            this.btAdd.ItemMenu = true;
            this.btAdd.Location = new System.Drawing.Point(246, 8);
            this.btAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btAdd.MenuStyle = false;
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(29, 29);
            this.btAdd.TabIndex = 2;
            this.btAdd.TabStop = false;
            this.btAdd.UseSelectable = true;
            this.btAdd.Zoom = 75;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // flpImages
            // 
            this.flpImages.AutoSize = true;
            this.flpImages.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpImages.BackColor = System.Drawing.Color.White;
            this.flpImages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.metroDBLayoutPanel2.SetColumnSpan(this.flpImages, 2);
            this.flpImages.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpImages.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.flpImages.Location = new System.Drawing.Point(3, -5);
            this.flpImages.Name = "flpImages";
            this.flpImages.Size = new System.Drawing.Size(326, 10);
            this.flpImages.TabIndex = 2;
            this.flpImages.WrapContents = true;
            // 
            // txtDesc
            // 
            this.txtDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDesc.Lines = new string[0];
            this.txtDesc.Location = new System.Drawing.Point(3, 11);
            this.txtDesc.MaxLength = 32767;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.PasswordChar = '\0';
            this.txtDesc.ReadOnly = true;
            this.txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDesc.SelectedText = "";
            this.txtDesc.Size = new System.Drawing.Size(240, 24);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.replaceToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(116, 48);
            // 
            // replaceToolStripMenuItem
            // 
            this.replaceToolStripMenuItem.Image = global::EvvaRio.Properties.Resources.Replace_48;
            this.replaceToolStripMenuItem.Name = "replaceToolStripMenuItem";
            this.replaceToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.replaceToolStripMenuItem.Text = "Replace";
            this.replaceToolStripMenuItem.Click += new System.EventHandler(this.replaceToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = global::EvvaRio.Properties.Resources.Delete_Sign_50;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // FormWizardLibraryEditorImages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(399, 141);
            this.Controls.Add(this.metroDBLayoutPanel2);
            this.FontSize = MetroFramework.MetroFormSize.Medium;
            this.FontSizeCustom = 15F;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWizardLibraryEditorImages";
            this.Padding = new System.Windows.Forms.Padding(5, 25, 5, 5);
            this.Resizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Image Editor";
            this.Controls.SetChildIndex(this.metroDBLayoutPanel2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.metroDBLayoutPanel2.ResumeLayout(false);
            this.metroDBLayoutPanel2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel2;
        private MetroFramework.Controls.MetroFormButton btAdd;
        private System.Windows.Forms.FlowLayoutPanel flpImages;
        private MetroFramework.Controls.MetroTextBox txtDesc;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem replaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
    }
}
