using EvvaRio.CustomControls;
namespace EvvaRio.Forms.Administrator
{
    partial class FormNewBaseData
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.metroDBLayoutPanel2 = new System.Windows.Forms.DBLayoutPanel();
            this.lbDescription = new MetroFramework.Controls.MetroLabel();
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
            this.metroDBLayoutPanel2.Controls.Add(this.btCreate, 1, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.btEdit, 0, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.txtDesc, 1, 0);
            this.metroDBLayoutPanel2.Location = new System.Drawing.Point(5, 31);
            this.metroDBLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel2.Name = "metroDBLayoutPanel2";
            this.metroDBLayoutPanel2.RowCount = 2;
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel2.Size = new System.Drawing.Size(326, 59);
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
            // btCreate
            // 
            this.btCreate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btCreate.BackgroundImageInverted = true;
            this.btCreate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btCreate.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btCreate.BackgroundImageZoom = 100;
            this.btCreate.Location = new System.Drawing.Point(248, 33);
            this.btCreate.Name = "btCreate";
            this.btCreate.Size = new System.Drawing.Size(75, 23);
            this.btCreate.TabIndex = 1;
            this.btCreate.Text = "Add";
            this.btCreate.UseSelectable = true;
            this.btCreate.Click += new System.EventHandler(this.btCreate_Click);
            // 
            // btEdit
            // 
            this.btEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEdit.Image = global::EvvaRio.Properties.Resources.More_50;
            this.btEdit.ItemMenu = true;
            this.btEdit.Location = new System.Drawing.Point(0, 30);
            this.btEdit.Margin = new System.Windows.Forms.Padding(0);
            this.btEdit.MenuStyle = false;
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(29, 29);
            this.btEdit.TabIndex = 2;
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
            this.txtDesc.Size = new System.Drawing.Size(240, 24);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            // 
            // FormNewBaseData
            // 
            this.AcceptButton = this.btCreate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(351, 111);
            this.Controls.Add(this.metroDBLayoutPanel2);
            this.FontSize = MetroFramework.MetroFormSize.Small;
            this.FontSizeCustom = 15F;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNewBaseData";
            this.Padding = new System.Windows.Forms.Padding(5, 25, 5, 5);
            this.Resizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "";
            this.Controls.SetChildIndex(this.metroDBLayoutPanel2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.metroDBLayoutPanel2.ResumeLayout(false);
            this.metroDBLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel2;
        private MetroFramework.Controls.MetroTextBox txtDesc;
        private MetroFramework.Controls.MetroButton btCreate;
        private MetroFramework.Controls.MetroLabel lbDescription;
        private MetroFramework.Controls.MetroFormButton btEdit;
    }
}
