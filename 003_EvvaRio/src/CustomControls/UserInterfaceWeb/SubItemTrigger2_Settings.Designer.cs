namespace EvvaRio.CustomControls.UserInterfaceWeb
{
    partial class SubItemTrigger2_Settings
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubItemTrigger2_Settings));
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.lbMin = new MetroFramework.Controls.MetroLabel();
            this.lbMax = new MetroFramework.Controls.MetroLabel();
            this.nbMin = new NumericBoxValue();
            this.nbMax = new NumericBoxValue();
            this.lbUnitMin = new System.Windows.Forms.Label();
            this.lbUnitMax = new System.Windows.Forms.Label();
            this.lbPolicy = new MetroFramework.Controls.MetroLabel();
            this.lbNotProgrammable = new MetroFramework.Controls.MetroLabel();
            this.lbAutodimming = new MetroFramework.Controls.MetroLabel();
            this.ckNotProgrammable = new GooglePolymer.Controls.Toogle();
            this.ckAutodimming = new GooglePolymer.Controls.Toogle();
            this.cbPolicy = new ComboBoxBase();
            this.ToolTip = new MetroFramework.Components.MetroToolTip();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbMax)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpMain.Controls.Add(this.lbMin, 0, 4);
            this.tlpMain.Controls.Add(this.lbMax, 0, 5);
            this.tlpMain.Controls.Add(this.nbMin, 2, 4);
            this.tlpMain.Controls.Add(this.nbMax, 2, 5);
            this.tlpMain.Controls.Add(this.lbUnitMin, 1, 4);
            this.tlpMain.Controls.Add(this.lbUnitMax, 1, 5);
            this.tlpMain.Controls.Add(this.lbPolicy, 0, 0);
            this.tlpMain.Controls.Add(this.lbNotProgrammable, 0, 2);
            this.tlpMain.Controls.Add(this.lbAutodimming, 0, 3);
            this.tlpMain.Controls.Add(this.ckNotProgrammable, 2, 2);
            this.tlpMain.Controls.Add(this.ckAutodimming, 2, 3);
            this.tlpMain.Controls.Add(this.cbPolicy, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 6;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(200, 172);
            this.tlpMain.TabIndex = 13;
            // 
            // lbMin
            // 
            this.lbMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbMin.AutoSize = true;
            this.lbMin.Location = new System.Drawing.Point(0, 119);
            this.lbMin.Margin = new System.Windows.Forms.Padding(0);
            this.lbMin.Name = "lbMin";
            this.lbMin.Size = new System.Drawing.Size(31, 19);
            this.lbMin.TabIndex = 16;
            this.lbMin.Text = "Min";
            this.lbMin.UseStyleColors = true;
            // 
            // lbMax
            // 
            this.lbMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbMax.AutoSize = true;
            this.lbMax.Location = new System.Drawing.Point(0, 148);
            this.lbMax.Margin = new System.Windows.Forms.Padding(0);
            this.lbMax.Name = "lbMax";
            this.lbMax.Size = new System.Drawing.Size(34, 19);
            this.lbMax.TabIndex = 16;
            this.lbMax.Text = "Max";
            this.lbMax.UseStyleColors = true;
            // 
            // nbMin
            // 
            this.nbMin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.nbMin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nbMin.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nbMin.ForceRange = false;
            this.nbMin.Location = new System.Drawing.Point(140, 117);
            this.nbMin.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.nbMin.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nbMin.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nbMin.Name = "nbMin";
            this.nbMin.Size = new System.Drawing.Size(60, 23);
            this.nbMin.TabIndex = 15;
            this.nbMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nbMin.ValueMaxRif = null;
            this.nbMin.ValueMinRif = null;
            this.nbMin.ValueObject = new decimal(new int[] { 0, 0, 0, 0 });
            this.nbMin.ValueChanged += new System.EventHandler(this.nbMin_ValueChanged);
            // 
            // nbMax
            // 
            this.nbMax.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.nbMax.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nbMax.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nbMax.ForceRange = false;
            this.nbMax.Location = new System.Drawing.Point(140, 146);
            this.nbMax.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.nbMax.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nbMax.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nbMax.Name = "nbMax";
            this.nbMax.Size = new System.Drawing.Size(60, 23);
            this.nbMax.TabIndex = 15;
            this.nbMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nbMax.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nbMax.ValueMaxRif = null;
            this.nbMax.ValueMinRif = null;
            this.nbMax.ValueObject = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nbMax.ValueChanged += new System.EventHandler(this.nbMax_ValueChanged);
            // 
            // lbUnitMin
            // 
            this.lbUnitMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUnitMin.AutoSize = true;
            this.lbUnitMin.Location = new System.Drawing.Point(116, 119);
            this.lbUnitMin.Name = "lbUnitMin";
            this.lbUnitMin.Size = new System.Drawing.Size(21, 19);
            this.lbUnitMin.TabIndex = 21;
            this.lbUnitMin.Text = "...";
            this.lbUnitMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbUnitMax
            // 
            this.lbUnitMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUnitMax.AutoSize = true;
            this.lbUnitMax.Location = new System.Drawing.Point(116, 148);
            this.lbUnitMax.Name = "lbUnitMax";
            this.lbUnitMax.Size = new System.Drawing.Size(21, 19);
            this.lbUnitMax.TabIndex = 21;
            this.lbUnitMax.Text = "...";
            this.lbUnitMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPolicy
            // 
            this.lbPolicy.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbPolicy.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.lbPolicy, 3);
            this.lbPolicy.Location = new System.Drawing.Point(0, 0);
            this.lbPolicy.Margin = new System.Windows.Forms.Padding(0);
            this.lbPolicy.Name = "lbPolicy";
            this.lbPolicy.Size = new System.Drawing.Size(42, 19);
            this.lbPolicy.TabIndex = 16;
            this.lbPolicy.Text = "Policy";
            this.lbPolicy.UseStyleColors = true;
            // 
            // lbNotProgrammable
            // 
            this.lbNotProgrammable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbNotProgrammable.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.lbNotProgrammable, 2);
            this.lbNotProgrammable.Location = new System.Drawing.Point(0, 56);
            this.lbNotProgrammable.Margin = new System.Windows.Forms.Padding(0);
            this.lbNotProgrammable.Name = "lbNotProgrammable";
            this.lbNotProgrammable.Size = new System.Drawing.Size(125, 19);
            this.lbNotProgrammable.TabIndex = 16;
            this.lbNotProgrammable.Text = "Not programmable";
            this.ToolTip.SetToolTip(this.lbNotProgrammable, "Not usable as an object in time schedules");
            this.lbNotProgrammable.UseStyleColors = true;
            // 
            // lbAutodimming
            // 
            this.lbAutodimming.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbAutodimming.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.lbAutodimming, 2);
            this.lbAutodimming.Location = new System.Drawing.Point(0, 88);
            this.lbAutodimming.Margin = new System.Windows.Forms.Padding(0);
            this.lbAutodimming.Name = "lbAutodimming";
            this.lbAutodimming.Size = new System.Drawing.Size(90, 19);
            this.lbAutodimming.TabIndex = 16;
            this.lbAutodimming.Text = "Autodimming";
            this.lbAutodimming.UseStyleColors = true;
            // 
            // ckNotProgrammable
            // 
            this.ckNotProgrammable.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ckNotProgrammable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckNotProgrammable.Location = new System.Drawing.Point(155, 53);
            this.ckNotProgrammable.MaximumSize = new System.Drawing.Size(42, 26);
            this.ckNotProgrammable.MinimumSize = new System.Drawing.Size(42, 26);
            this.ckNotProgrammable.Name = "ckNotProgrammable";
            this.ckNotProgrammable.Size = new System.Drawing.Size(42, 26);
            this.ckNotProgrammable.TabIndex = 20;
            this.ckNotProgrammable.CheckedChanged += new System.EventHandler(this.ckNotProgrammable_CheckedChanged);
            // 
            // ckAutodimming
            // 
            this.ckAutodimming.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ckAutodimming.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckAutodimming.Location = new System.Drawing.Point(155, 85);
            this.ckAutodimming.MaximumSize = new System.Drawing.Size(42, 26);
            this.ckAutodimming.MinimumSize = new System.Drawing.Size(42, 26);
            this.ckAutodimming.Name = "ckAutodimming";
            this.ckAutodimming.Size = new System.Drawing.Size(42, 26);
            this.ckAutodimming.TabIndex = 20;
            this.ckAutodimming.CheckedChanged += new System.EventHandler(this.ckAutodimming_CheckedChanged);
            // 
            // cbPolicy
            // 
            this.tlpMain.SetColumnSpan(this.cbPolicy, 3);
            this.cbPolicy.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbPolicy.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cbPolicy.FormattingEnabled = true;
            this.cbPolicy.ImageItem = false;
            this.cbPolicy.ImageList = null;
            this.cbPolicy.ItemHeight = 19;
            this.cbPolicy.Location = new System.Drawing.Point(3, 22);
            this.cbPolicy.Name = "cbPolicy";
            this.cbPolicy.Nullable = false;
            this.cbPolicy.Size = new System.Drawing.Size(194, 25);
            this.cbPolicy.TabIndex = 22;
            this.cbPolicy.UseSelectable = true;
            this.cbPolicy.SelectionChangeCommitted += new System.EventHandler(this.cbPolicy_SelectionChangeCommitted);
            // 
            // ToolTip
            // 
            this.ToolTip.Name = "toolTip";
            this.ToolTip.Style = MetroFramework.MetroColorStyle.Blue;
            this.ToolTip.StyleManager = null;
            this.ToolTip.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // SubItemTrigger2_Settings
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(200, 0);
            this.Name = "SubItemTrigger2_Settings";
            this.Size = new System.Drawing.Size(200, 172);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbMax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DBLayoutPanel tlpMain;
        private MetroFramework.Controls.MetroLabel lbMin;
        private MetroFramework.Controls.MetroLabel lbMax;
        private NumericBoxValue nbMin;
        private NumericBoxValue nbMax;
        private System.Windows.Forms.Label lbUnitMin;
        private System.Windows.Forms.Label lbUnitMax;
        private MetroFramework.Controls.MetroLabel lbPolicy;
        private MetroFramework.Controls.MetroLabel lbNotProgrammable;
        private GooglePolymer.Controls.Toogle ckNotProgrammable;
        private MetroFramework.Controls.MetroLabel lbAutodimming;
        private GooglePolymer.Controls.Toogle ckAutodimming;
        private ComboBoxBase cbPolicy;
        private MetroFramework.Components.MetroToolTip ToolTip;
    }
}
