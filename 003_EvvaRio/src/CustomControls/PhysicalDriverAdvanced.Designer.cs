using Priletix.Controls;

namespace EvvaRio.CustomControls
{
    partial class PhysicalDriverAdvanced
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
            this.lbDriverLow = new MetroFramework.Controls.MetroLabel();
            this.lbDriverHigh = new MetroFramework.Controls.MetroLabel();
            this.pnlDriverLow = new MetroFramework.Controls.MetroPanel();
            this.pnlDriverHigh = new MetroFramework.Controls.MetroPanel();
            this.txtDescription = new MetroFramework.Controls.MetroTextBox();
            this.lbDescription = new MetroFramework.Controls.MetroLabel();
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.cbType = new ComboBoxPhysical();
            this.lbTypeConnection = new MetroFramework.Controls.MetroLabel();
            this.btcDriverLow = new ButtonCollapse();
            this.btcDriverHigh = new ButtonCollapse();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbDriverLow
            // 
            this.lbDriverLow.AutoSize = true;
            this.lbDriverLow.FontSizeCustom = 0F;
            this.lbDriverLow.Location = new System.Drawing.Point(3, 64);
            this.lbDriverLow.Name = "lbDriverLow";
            this.lbDriverLow.Size = new System.Drawing.Size(71, 19);
            this.lbDriverLow.TabIndex = 0;
            this.lbDriverLow.Text = "Driver Low";
            this.lbDriverLow.UseStyleColors = true;
            // 
            // lbDriverHigh
            // 
            this.lbDriverHigh.AutoSize = true;
            this.lbDriverHigh.FontSizeCustom = 0F;
            this.lbDriverHigh.Location = new System.Drawing.Point(3, 83);
            this.lbDriverHigh.Name = "lbDriverHigh";
            this.lbDriverHigh.Size = new System.Drawing.Size(75, 19);
            this.lbDriverHigh.TabIndex = 0;
            this.lbDriverHigh.Text = "Driver High";
            this.lbDriverHigh.UseStyleColors = true;
            // 
            // pnlDriverLow
            // 
            this.pnlDriverLow.AutoSize = true;
            this.pnlDriverLow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlDriverLow.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.SetColumnSpan(this.pnlDriverLow, 2);
            this.pnlDriverLow.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDriverLow.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.pnlDriverLow.HideScrollBar = false;
            this.pnlDriverLow.Location = new System.Drawing.Point(10, 83);
            this.pnlDriverLow.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnlDriverLow.Name = "pnlDriverLow";
            this.pnlDriverLow.Size = new System.Drawing.Size(436, 0);
            this.pnlDriverLow.TabIndex = 2;
            // 
            // pnlDriverHigh
            // 
            this.pnlDriverHigh.AutoScroll = true;
            this.pnlDriverHigh.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlDriverHigh.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.SetColumnSpan(this.pnlDriverHigh, 2);
            this.pnlDriverHigh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDriverHigh.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.pnlDriverHigh.HideScrollBar = false;
            this.pnlDriverHigh.Location = new System.Drawing.Point(10, 102);
            this.pnlDriverHigh.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnlDriverHigh.Name = "pnlDriverHigh";
            this.pnlDriverHigh.Size = new System.Drawing.Size(436, 226);
            this.pnlDriverHigh.TabIndex = 2;
            // 
            // txtDescription
            // 
            this.txtDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDescription.Lines = new string[0];
            this.txtDescription.Location = new System.Drawing.Point(153, 38);
            this.txtDescription.MaxLength = 32767;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.PasswordChar = '\0';
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDescription.SelectedText = "";
            this.txtDescription.Size = new System.Drawing.Size(290, 23);
            this.txtDescription.TabIndex = 2;
            this.txtDescription.UseSelectable = true;
            this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
            this.lbDescription.FontSizeCustom = 0F;
            this.lbDescription.Location = new System.Drawing.Point(3, 35);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(74, 19);
            this.lbDescription.TabIndex = 0;
            this.lbDescription.Text = "Description";
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = System.Drawing.Color.White;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.pnlDriverHigh, 0, 5);
            this.tlpMain.Controls.Add(this.pnlDriverLow, 0, 3);
            this.tlpMain.Controls.Add(this.lbDriverHigh, 0, 4);
            this.tlpMain.Controls.Add(this.lbDescription, 0, 1);
            this.tlpMain.Controls.Add(this.txtDescription, 1, 1);
            this.tlpMain.Controls.Add(this.cbType, 1, 0);
            this.tlpMain.Controls.Add(this.lbTypeConnection, 0, 0);
            this.tlpMain.Controls.Add(this.lbDriverLow, 0, 2);
            this.tlpMain.Controls.Add(this.btcDriverLow, 1, 2);
            this.tlpMain.Controls.Add(this.btcDriverHigh, 1, 4);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Size = new System.Drawing.Size(446, 328);
            this.tlpMain.TabIndex = 3;
            // 
            // cbType
            // 
            this.cbType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbType.FormattingEnabled = true;
            this.cbType.ImageItem = true;
            this.cbType.ImageList = null;
            this.cbType.ItemHeight = 23;
            this.cbType.Location = new System.Drawing.Point(153, 3);
            this.cbType.Name = "cbType";
            this.cbType.Nullable = true;
            this.cbType.Size = new System.Drawing.Size(290, 29);
            this.cbType.TabIndex = 4;
            this.cbType.UseSelectable = true;
            this.cbType.SelectionChangeCommitted += new System.EventHandler(this.cbType_SelectionChangeCommitted);
            // 
            // lbTypeConnection
            // 
            this.lbTypeConnection.AutoSize = true;
            this.lbTypeConnection.FontSizeCustom = 0F;
            this.lbTypeConnection.Location = new System.Drawing.Point(3, 0);
            this.lbTypeConnection.Name = "lbTypeConnection";
            this.lbTypeConnection.Size = new System.Drawing.Size(36, 19);
            this.lbTypeConnection.TabIndex = 3;
            this.lbTypeConnection.Text = "Type";
            // 
            // btcDriverLow
            // 
            this.btcDriverLow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btcDriverLow.BackColor = System.Drawing.Color.Transparent;
            this.btcDriverLow.Collapse = false;
            this.btcDriverLow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btcDriverLow.Location = new System.Drawing.Point(427, 64);
            this.btcDriverLow.Margin = new System.Windows.Forms.Padding(0);
            this.btcDriverLow.Name = "btcDriverLow";
            this.btcDriverLow.SelectedObject = this.pnlDriverLow;
            this.btcDriverLow.Size = new System.Drawing.Size(19, 19);
            this.btcDriverLow.TabIndex = 5;
            // 
            // btcDriverHigh
            // 
            this.btcDriverHigh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btcDriverHigh.BackColor = System.Drawing.Color.Transparent;
            this.btcDriverHigh.Collapse = false;
            this.btcDriverHigh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btcDriverHigh.Location = new System.Drawing.Point(427, 83);
            this.btcDriverHigh.Margin = new System.Windows.Forms.Padding(0);
            this.btcDriverHigh.Name = "btcDriverHigh";
            this.btcDriverHigh.SelectedObject = this.pnlDriverHigh;
            this.btcDriverHigh.Size = new System.Drawing.Size(19, 19);
            this.btcDriverHigh.TabIndex = 5;
            // 
            // PhysicalDriverAdvanced
            // 
            this.Controls.Add(this.tlpMain);
            this.Name = "PhysicalDriverAdvanced";
            this.Size = new System.Drawing.Size(446, 328);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private MetroFramework.Controls.MetroLabel lbDriverLow;
        private MetroFramework.Controls.MetroLabel lbDriverHigh;
        private MetroFramework.Controls.MetroTextBox txtDescription;
        private MetroFramework.Controls.MetroLabel lbDescription;
        private MetroFramework.Controls.MetroPanel pnlDriverLow;
        private MetroFramework.Controls.MetroPanel pnlDriverHigh;
        private System.Windows.Forms.DBLayoutPanel tlpMain;
        private ComboBoxPhysical cbType;
        private MetroFramework.Controls.MetroLabel lbTypeConnection;
        private ButtonCollapse btcDriverLow;
        private ButtonCollapse btcDriverHigh;
    }
}
