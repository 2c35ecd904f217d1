namespace EvvaRio.Forms.Administrator
{
    partial class FormNewVariableCode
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
            this.metroDBLayoutPanel2 = new System.Windows.Forms.DBLayoutPanel();
            this.lbDescription = new MetroFramework.Controls.MetroLabel();
            this.cbNature = new EvvaRio.CustomControls.ComboBoxBase();
            this.lbNature = new MetroFramework.Controls.MetroLabel();
            this.lbTypeVar = new MetroFramework.Controls.MetroLabel();
            this.cbTypeVar = new EvvaRio.CustomControls.ComboBoxBase();
            this.ckReadable = new MetroFramework.Controls.MetroCheckBox();
            this.ckWriteable = new MetroFramework.Controls.MetroCheckBox();
            this.btCreate = new MetroFramework.Controls.MetroButton();
            this.btEdit = new MetroFramework.Controls.MetroFormButton();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.metroDBLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroDBLayoutPanel2
            // 
            this.metroDBLayoutPanel2.AutoSize = true;
            this.metroDBLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel2.ColumnCount = 2;
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel2.Controls.Add(this.lbDescription, 0, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.cbNature, 1, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.lbNature, 0, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.lbTypeVar, 0, 2);
            this.metroDBLayoutPanel2.Controls.Add(this.cbTypeVar, 1, 2);
            this.metroDBLayoutPanel2.Controls.Add(this.ckReadable, 1, 3);
            this.metroDBLayoutPanel2.Controls.Add(this.ckWriteable, 1, 4);
            this.metroDBLayoutPanel2.Controls.Add(this.btCreate, 1, 5);
            this.metroDBLayoutPanel2.Controls.Add(this.btEdit, 0, 5);
            this.metroDBLayoutPanel2.Controls.Add(this.txtDesc, 1, 0);
            this.metroDBLayoutPanel2.Location = new System.Drawing.Point(5, 31);
            this.metroDBLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel2.Name = "metroDBLayoutPanel2";
            this.metroDBLayoutPanel2.RowCount = 6;
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel2.Size = new System.Drawing.Size(277, 179);
            this.metroDBLayoutPanel2.TabIndex = 0;
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
            this.lbDescription.Location = new System.Drawing.Point(3, 0);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(74, 19);
            this.lbDescription.TabIndex = 0;
            this.lbDescription.Text = "Description";
            // 
            // cbNature
            // 
            this.cbNature.FormattingEnabled = true;
            this.cbNature.ImageItem = false;
            this.cbNature.ImageList = null;
            this.cbNature.ItemHeight = 23;
            this.cbNature.Location = new System.Drawing.Point(83, 33);
            this.cbNature.Name = "cbNature";
            this.cbNature.Nullable = false;
            this.cbNature.Size = new System.Drawing.Size(191, 29);
            this.cbNature.TabIndex = 1;
            this.cbNature.UseSelectable = true;
            this.cbNature.SelectionChangeCommitted += new System.EventHandler(this.cbNature_SelectionChangeCommitted);
            // 
            // lbNature
            // 
            this.lbNature.AutoSize = true;
            this.lbNature.Location = new System.Drawing.Point(3, 30);
            this.lbNature.Name = "lbNature";
            this.lbNature.Size = new System.Drawing.Size(49, 19);
            this.lbNature.TabIndex = 0;
            this.lbNature.Text = "Nature";
            // 
            // lbTypeVar
            // 
            this.lbTypeVar.AutoSize = true;
            this.lbTypeVar.Location = new System.Drawing.Point(3, 65);
            this.lbTypeVar.Name = "lbTypeVar";
            this.lbTypeVar.Size = new System.Drawing.Size(61, 19);
            this.lbTypeVar.TabIndex = 0;
            this.lbTypeVar.Text = "Type Var";
            // 
            // cbTypeVar
            // 
            this.cbTypeVar.FormattingEnabled = true;
            this.cbTypeVar.ImageItem = false;
            this.cbTypeVar.ImageList = null;
            this.cbTypeVar.ItemHeight = 23;
            this.cbTypeVar.Location = new System.Drawing.Point(83, 68);
            this.cbTypeVar.Name = "cbTypeVar";
            this.cbTypeVar.Nullable = false;
            this.cbTypeVar.Size = new System.Drawing.Size(191, 29);
            this.cbTypeVar.TabIndex = 2;
            this.cbTypeVar.UseSelectable = true;
            // 
            // ckReadable
            // 
            this.ckReadable.AutoSize = true;
            this.ckReadable.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
            this.ckReadable.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            this.ckReadable.Location = new System.Drawing.Point(83, 103);
            this.ckReadable.Name = "ckReadable";
            this.ckReadable.Size = new System.Drawing.Size(80, 19);
            this.ckReadable.TabIndex = 3;
            this.ckReadable.Text = "Readable";
            this.ckReadable.UseSelectable = true;
            // 
            // ckWriteable
            // 
            this.ckWriteable.AutoSize = true;
            this.ckWriteable.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
            this.ckWriteable.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            this.ckWriteable.Location = new System.Drawing.Point(83, 128);
            this.ckWriteable.Name = "ckWriteable";
            this.ckWriteable.Size = new System.Drawing.Size(82, 19);
            this.ckWriteable.TabIndex = 4;
            this.ckWriteable.Text = "Writeable";
            this.ckWriteable.UseSelectable = true;
            // 
            // btCreate
            // 
            this.btCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCreate.BackgroundImageInverted = true;
            this.btCreate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btCreate.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btCreate.BackgroundImageZoom = 100;
            this.btCreate.Location = new System.Drawing.Point(199, 153);
            this.btCreate.Name = "btCreate";
            this.btCreate.Size = new System.Drawing.Size(75, 23);
            this.btCreate.TabIndex = 5;
            this.btCreate.Text = "Create";
            this.btCreate.UseSelectable = true;
            this.btCreate.Click += new System.EventHandler(this.btCreate_Click);
            // 
            // btEdit
            // 
            this.btEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEdit.Image = global::EvvaRio.Properties.Resources.More_50;
            this.btEdit.ItemMenu = true;
            this.btEdit.Location = new System.Drawing.Point(0, 150);
            this.btEdit.Margin = new System.Windows.Forms.Padding(0);
            this.btEdit.MenuStyle = false;
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(29, 29);
            this.btEdit.TabIndex = 6;
            this.btEdit.TabStop = false;
            this.btEdit.UseSelectable = true;
            this.btEdit.Zoom = 75;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // txtDesc
            // 
            this.txtDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDesc.Lines = new string[0];
            this.txtDesc.Location = new System.Drawing.Point(83, 3);
            this.txtDesc.MaxLength = 32767;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.PasswordChar = '\0';
            this.txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDesc.SelectedText = "";
            this.txtDesc.Size = new System.Drawing.Size(191, 24);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            // 
            // FormNewVariableCode
            // 
            this.AcceptButton = this.btCreate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(298, 259);
            this.Controls.Add(this.metroDBLayoutPanel2);
            this.FontSize = MetroFramework.MetroFormSize.Medium;
            this.FontSizeCustom = 15F;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNewVariableCode";
            this.Padding = new System.Windows.Forms.Padding(5, 25, 5, 5);
            this.Resizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Create new variable";
            this.Controls.SetChildIndex(this.metroDBLayoutPanel2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.metroDBLayoutPanel2.ResumeLayout(false);
            this.metroDBLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel2;
        private EvvaRio.CustomControls.ComboBoxBase cbNature;
        private MetroFramework.Controls.MetroLabel lbNature;
        private MetroFramework.Controls.MetroLabel lbTypeVar;
        private EvvaRio.CustomControls.ComboBoxBase cbTypeVar;
        private MetroFramework.Controls.MetroCheckBox ckReadable;
        private MetroFramework.Controls.MetroCheckBox ckWriteable;
        private MetroFramework.Controls.MetroLabel lbDescription;
        private MetroFramework.Controls.MetroTextBox txtDesc;
        private MetroFramework.Controls.MetroButton btCreate;
        private MetroFramework.Controls.MetroFormButton btEdit;
    }
}
