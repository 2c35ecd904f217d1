using GooglePolymer.Data;
using GooglePolymer.Properties;

namespace GooglePolymer.Controls
{
    partial class Header
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlLabel = new TextBox2();
            this.pbIcon = new GooglePolymer.Base.IconBase();
            this.tlpMain = new GooglePolymer.Base.GridBase();
            this.flpMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.btDelete = new Base.ButtonDelete();
            this.btRename = new Base.ButtonRename();
            this.btMenu = new Base.ButtonMenu();
            this.tlpMain.SuspendLayout();
            this.flpMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlLabel
            // 
            this.ctrlLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlLabel.AutoSize = true;
            this.ctrlLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            this.ctrlLabel.DataSource = null;
            this.ctrlLabel.Description1 = "";
            this.ctrlLabel.Description2 = "";
            this.ctrlLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLabel.Location = new System.Drawing.Point(74, 21);
            this.ctrlLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlLabel.Name = "ctrlLabel";
            this.ctrlLabel.Size = new System.Drawing.Size(165, 40);
            this.ctrlLabel.TabIndex = 2;
            this.ctrlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ctrlLabel.ThemaLight = true;
            // 
            // pbIcon
            // 
            this.pbIcon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            this.pbIcon.BackEllipse = false;
            this.pbIcon.Image = null;
            this.pbIcon.ImageReplaceColor = false;
            this.pbIcon.ImageSize = new System.Drawing.Size(32, 32);
            this.pbIcon.ImageZoom = 100;
            this.pbIcon.Location = new System.Drawing.Point(16, 16);
            this.pbIcon.Margin = new System.Windows.Forms.Padding(0);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = Properties.Settings.Default.SIZE_HEADER_ICO;
            this.pbIcon.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            this.tlpMain.ColumnCount = 6;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpMain.Controls.Add(this.pbIcon, 1, 1);
            this.tlpMain.Controls.Add(this.ctrlLabel, 3, 1);
            this.tlpMain.Controls.Add(this.flpMenu, 4, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpMain.Size = new System.Drawing.Size(330, 82);
            this.tlpMain.TabIndex = 0;
            // 
            // flpMenu
            // 
            this.flpMenu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flpMenu.AutoSize = true;
            this.flpMenu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpMenu.Controls.Add(this.btDelete);
            this.flpMenu.Controls.Add(this.btRename);
            this.flpMenu.Controls.Add(this.btMenu);
            this.flpMenu.Location = new System.Drawing.Point(239, 28);
            this.flpMenu.Margin = new System.Windows.Forms.Padding(0);
            this.flpMenu.Name = "flpMenu";
            this.flpMenu.Size = new System.Drawing.Size(75, 25);
            this.flpMenu.TabIndex = 4;
            // 
            // btDelete
            // 
            this.btDelete.BackColor = System.Drawing.Color.Transparent;
            this.btDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDelete.Location = new System.Drawing.Point(0, 0);
            this.btDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(25, 25);
            this.btDelete.TabIndex = 5;
            // 
            // btRename
            // 
            this.btRename.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btRename.BackColor = System.Drawing.Color.Transparent;
            this.btRename.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btRename.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRename.Location = new System.Drawing.Point(25, 0);
            this.btRename.Margin = new System.Windows.Forms.Padding(0);
            this.btRename.Name = "btRename";
            this.btRename.Size = new System.Drawing.Size(25, 25);
            this.btRename.TabIndex = 3;
            // 
            // btMenu
            // 
            this.btMenu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btMenu.BackColor = System.Drawing.Color.Transparent;
            this.btMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btMenu.Location = new System.Drawing.Point(50, 0);
            this.btMenu.Margin = new System.Windows.Forms.Padding(0);
            this.btMenu.Name = "btMenu";
            this.btMenu.Size = new System.Drawing.Size(25, 25);
            this.btMenu.TabIndex = 1;
            // 
            // Header
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Header";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.flpMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private TextBox2 ctrlLabel;
        private Base.IconBase pbIcon;
        private Base.GridBase tlpMain;
        private System.Windows.Forms.FlowLayoutPanel flpMenu;
        private Base.ButtonRename btRename;
        private Base.ButtonMenu btMenu;
        private Base.ButtonDelete btDelete;
    }
}
