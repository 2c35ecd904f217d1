using MetroFramework.Controls;
namespace EvvaRio.Forms.UserInterfaceWeb
{
    partial class FormEditManagerItems
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Se limpian los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.DBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.lbCodes = new System.Windows.Forms.ListBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.cbImage = new EvvaRio.CustomControls.ComboBoxImage();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            this.panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.gbInfo.SuspendLayout();
            this.DBLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.Size = new System.Drawing.Size(522, 291);
            // 
            // panel_control
            // 
            this.panel_control.Controls.Add(this.gbInfo);
            this.panel_control.Size = new System.Drawing.Size(255, 235);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.DBLayoutPanel1);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(255, 235);
            this.gbInfo.TabIndex = 0;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Info";
            this.gbInfo.UseStyleColors = true;
            // 
            // DBLayoutPanel1
            // 
            this.DBLayoutPanel1.AutoSize = true;
            this.DBLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DBLayoutPanel1.ColumnCount = 2;
            this.DBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.DBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.DBLayoutPanel1.Controls.Add(this.txtDesc, 1, 0);
            this.DBLayoutPanel1.Controls.Add(this.metroLabel5, 0, 2);
            this.DBLayoutPanel1.Controls.Add(this.metroLabel1, 0, 0);
            this.DBLayoutPanel1.Controls.Add(this.metroLabel2, 0, 3);
            this.DBLayoutPanel1.Controls.Add(this.lbCodes, 1, 3);
            this.DBLayoutPanel1.Controls.Add(this.metroLabel3, 0, 1);
            this.DBLayoutPanel1.Controls.Add(this.cbType, 1, 1);
            this.DBLayoutPanel1.Controls.Add(this.cbImage, 1, 2);
            this.DBLayoutPanel1.Location = new System.Drawing.Point(6, 23);
            this.DBLayoutPanel1.Name = "DBLayoutPanel1";
            this.DBLayoutPanel1.RowCount = 4;
            this.DBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DBLayoutPanel1.Size = new System.Drawing.Size(242, 205);
            this.DBLayoutPanel1.TabIndex = 0;
            // 
            // txtDesc
            // 
            this.txtDesc.Lines = new string[0];
            this.txtDesc.Location = new System.Drawing.Point(83, 3);
            this.txtDesc.MaxLength = 32767;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.PasswordChar = '\0';
            this.txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDesc.SelectedText = "";
            this.txtDesc.Size = new System.Drawing.Size(156, 23);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.FontSizeCustom = 0F;
            this.metroLabel5.Location = new System.Drawing.Point(3, 56);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(46, 19);
            this.metroLabel5.TabIndex = 0;
            this.metroLabel5.Text = "Image";
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontSizeCustom = 0F;
            this.metroLabel1.Location = new System.Drawing.Point(3, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(74, 19);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "Description";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.FontSizeCustom = 0F;
            this.metroLabel2.Location = new System.Drawing.Point(3, 91);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(46, 19);
            this.metroLabel2.TabIndex = 0;
            this.metroLabel2.Text = "Codes";
            // 
            // lbCodes
            // 
            this.lbCodes.FormattingEnabled = true;
            this.lbCodes.Location = new System.Drawing.Point(83, 94);
            this.lbCodes.Name = "lbCodes";
            this.lbCodes.Size = new System.Drawing.Size(156, 108);
            this.lbCodes.Sorted = true;
            this.lbCodes.TabIndex = 3;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.FontSizeCustom = 0F;
            this.metroLabel3.Location = new System.Drawing.Point(3, 29);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(37, 19);
            this.metroLabel3.TabIndex = 0;
            this.metroLabel3.Text = "Type";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(83, 32);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(156, 21);
            this.cbType.TabIndex = 4;
            this.cbType.SelectionChangeCommitted += new System.EventHandler(this.cbType_SelectionChangeCommitted);
            // 
            // cbImage
            // 
            this.cbImage.FormattingEnabled = true;
            this.cbImage.ImageItem = true;
            this.cbImage.ImageList = null;
            this.cbImage.ItemHeight = 23;
            this.cbImage.Location = new System.Drawing.Point(83, 59);
            this.cbImage.Name = "cbImage";
            this.cbImage.Nullable = true;
            this.cbImage.Size = new System.Drawing.Size(156, 29);
            this.cbImage.TabIndex = 5;
            this.cbImage.UseSelectable = true;
            this.cbImage.SelectionChangeCommitted += new System.EventHandler(this.cbImage_SelectionChangeCommitted);
            // 
            // FormEditManagerItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(532, 336);
            this.Name = "FormEditManagerItems";
            this.Text = "User Interface Manager Items";
            this.splitContainer_main.Panel2.ResumeLayout(false);
            this.splitContainer_main.Panel2.PerformLayout();
            this.splitContainer_main.ResumeLayout(false);
            this.panel_control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            this.DBLayoutPanel1.ResumeLayout(false);
            this.DBLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private MetroGroupBox gbInfo;
        private MetroLabel metroLabel1;
        private MetroTextBox txtDesc;
        private MetroLabel metroLabel5;
        private System.Windows.Forms.DBLayoutPanel DBLayoutPanel1;
        private MetroLabel metroLabel2;
        private System.Windows.Forms.ListBox lbCodes;
        private MetroLabel metroLabel3;
        private System.Windows.Forms.ComboBox cbType;
        private CustomControls.ComboBoxImage cbImage;
    }
}
