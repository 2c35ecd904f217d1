namespace EvvaRio.CustomControls.UserInterfaceWeb
{
    using GooglePolymer.Controls;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class SubItemTrigger_Offset
    {

        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.sbValue = new GooglePolymer.Controls.Slider();
            this.lbValue = new MetroFramework.Controls.MetroLabel();
            this.nbValue = new EvvaRio.CustomControls.NumericBoxValue();
            this.lbMin = new MetroFramework.Controls.MetroLabel();
            this.lbMax = new MetroFramework.Controls.MetroLabel();
            this.nbMin = new EvvaRio.CustomControls.NumericBoxValue();
            this.nbMax = new EvvaRio.CustomControls.NumericBoxValue();
            this.lbUnitValue = new System.Windows.Forms.Label();
            this.lbUnitMin = new System.Windows.Forms.Label();
            this.lbUnitMax = new System.Windows.Forms.Label();
            this.ckValue = new GooglePolymer.Controls.Toogle();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbValue)).BeginInit();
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
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tlpMain.Controls.Add(this.sbValue, 0, 3);
            this.tlpMain.Controls.Add(this.lbValue, 0, 2);
            this.tlpMain.Controls.Add(this.nbValue, 2, 3);
            this.tlpMain.Controls.Add(this.lbMin, 0, 0);
            this.tlpMain.Controls.Add(this.lbMax, 0, 1);
            this.tlpMain.Controls.Add(this.nbMin, 2, 0);
            this.tlpMain.Controls.Add(this.nbMax, 2, 1);
            this.tlpMain.Controls.Add(this.lbUnitValue, 1, 3);
            this.tlpMain.Controls.Add(this.lbUnitMin, 1, 0);
            this.tlpMain.Controls.Add(this.lbUnitMax, 1, 1);
            this.tlpMain.Controls.Add(this.ckValue, 2, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(200, 110);
            this.tlpMain.TabIndex = 13;
            // 
            // sbValue
            // 
            this.sbValue.Animated = false;
            this.sbValue.AnimationSize = 0.2F;
            this.sbValue.AnimationSpeed = GooglePolymer.Controls.Slider.AnimateSpeed.Medium;
            this.sbValue.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.sbValue.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.sbValue.BackColor = System.Drawing.Color.White;
            this.sbValue.BackgroundImage = null;
            this.sbValue.ButtonAccentColor = System.Drawing.Color.White;
            this.sbValue.ButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.sbValue.ButtonColor = System.Drawing.Color.White;
            this.sbValue.ButtonCornerRadius = ((uint)(6u));
            this.sbValue.ButtonSize = new System.Drawing.Size(14, 14);
            this.sbValue.ButtonStyle = GooglePolymer.Controls.Slider.ButtonType.Round;
            this.sbValue.ContextMenuStrip = null;
            this.sbValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sbValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbValue.LargeChange = 2;
            this.sbValue.Location = new System.Drawing.Point(3, 78);
            this.sbValue.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.sbValue.Maximum = 8;
            this.sbValue.Minimum = 0;
            this.sbValue.Name = "sbValue";
            this.sbValue.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.sbValue.ShowButtonOnHover = false;
            this.sbValue.Size = new System.Drawing.Size(115, 32);
            this.sbValue.SliderFlyOut = GooglePolymer.Controls.Slider.FlyOutStyle.None;
            this.sbValue.SmallChange = 1;
            this.sbValue.SmoothScrolling = false;
            this.sbValue.TabIndex = 14;
            this.sbValue.TickColor = System.Drawing.Color.White;
            this.sbValue.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sbValue.TickType = GooglePolymer.Controls.Slider.TickMode.Circle;
            this.sbValue.TrackBorderColor = System.Drawing.Color.Transparent;
            this.sbValue.TrackDepth = 4;
            this.sbValue.TrackFillColor = System.Drawing.Color.Transparent;
            this.sbValue.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.sbValue.TrackShadow = false;
            this.sbValue.TrackShadowColor = System.Drawing.Color.White;
            this.sbValue.TrackStyle = GooglePolymer.Controls.Slider.TrackType.WithBorder;
            this.sbValue.Value = 3;
            this.sbValue.ValueChanged += new GooglePolymer.Controls.Slider.ValueChangedDelegate(this.sbValue_ValueChanged);
            // 
            // lbValue
            // 
            this.lbValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbValue.AutoSize = true;
            this.lbValue.Location = new System.Drawing.Point(0, 52);
            this.lbValue.Margin = new System.Windows.Forms.Padding(0);
            this.lbValue.Name = "lbValue";
            this.lbValue.Size = new System.Drawing.Size(58, 19);
            this.lbValue.TabIndex = 16;
            this.lbValue.Text = "Value Rif";
            this.lbValue.UseStyleColors = true;
            // 
            // nbValue
            // 
            this.nbValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.nbValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nbValue.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nbValue.ForceRange = false;
            this.nbValue.Location = new System.Drawing.Point(145, 82);
            this.nbValue.Margin = new System.Windows.Forms.Padding(0);
            this.nbValue.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nbValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbValue.Name = "nbValue";
            this.nbValue.Size = new System.Drawing.Size(55, 23);
            this.nbValue.TabIndex = 15;
            this.nbValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nbValue.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nbValue.ValueMaxRif = null;
            this.nbValue.ValueMinRif = null;
            this.nbValue.ValueObject = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nbValue.ValueChanged += new System.EventHandler(this.nbValue_ValueChanged);
            // 
            // lbMin
            // 
            this.lbMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbMin.AutoSize = true;
            this.lbMin.Location = new System.Drawing.Point(0, 2);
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
            this.lbMax.Location = new System.Drawing.Point(0, 25);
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
            this.nbMin.Location = new System.Drawing.Point(145, 0);
            this.nbMin.Margin = new System.Windows.Forms.Padding(0);
            this.nbMin.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nbMin.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbMin.Name = "nbMin";
            this.nbMin.Size = new System.Drawing.Size(55, 23);
            this.nbMin.TabIndex = 15;
            this.nbMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nbMin.ValueMaxRif = null;
            this.nbMin.ValueMinRif = null;
            this.nbMin.ValueObject = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbMin.ValueChanged += new System.EventHandler(this.nbMin_ValueChanged);
            // 
            // nbMax
            // 
            this.nbMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nbMax.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nbMax.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nbMax.ForceRange = false;
            this.nbMax.Location = new System.Drawing.Point(145, 23);
            this.nbMax.Margin = new System.Windows.Forms.Padding(0);
            this.nbMax.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nbMax.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbMax.Name = "nbMax";
            this.nbMax.Size = new System.Drawing.Size(55, 23);
            this.nbMax.TabIndex = 15;
            this.nbMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nbMax.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nbMax.ValueMaxRif = null;
            this.nbMax.ValueMinRif = null;
            this.nbMax.ValueObject = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nbMax.ValueChanged += new System.EventHandler(this.nbMax_ValueChanged);
            // 
            // lbUnitValue
            // 
            this.lbUnitValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUnitValue.AutoSize = true;
            this.lbUnitValue.Location = new System.Drawing.Point(121, 84);
            this.lbUnitValue.Name = "lbUnitValue";
            this.lbUnitValue.Size = new System.Drawing.Size(21, 19);
            this.lbUnitValue.TabIndex = 21;
            this.lbUnitValue.Text = "...";
            this.lbUnitValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbUnitMin
            // 
            this.lbUnitMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUnitMin.AutoSize = true;
            this.lbUnitMin.Location = new System.Drawing.Point(121, 2);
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
            this.lbUnitMax.Location = new System.Drawing.Point(121, 25);
            this.lbUnitMax.Name = "lbUnitMax";
            this.lbUnitMax.Size = new System.Drawing.Size(21, 19);
            this.lbUnitMax.TabIndex = 21;
            this.lbUnitMax.Text = "...";
            this.lbUnitMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckValue
            // 
            this.ckValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ckValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckValue.Location = new System.Drawing.Point(155, 49);
            this.ckValue.MaximumSize = new System.Drawing.Size(42, 26);
            this.ckValue.MinimumSize = new System.Drawing.Size(42, 26);
            this.ckValue.Name = "ckValue";
            this.ckValue.Size = new System.Drawing.Size(42, 26);
            this.ckValue.TabIndex = 22;
            this.ckValue.CheckedChanged += new System.EventHandler(this.ckValue_CheckedChanged);
            // 
            // SubItemTrigger_Offset
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(200, 0);
            this.Name = "SubItemTrigger_Offset";
            this.Size = new System.Drawing.Size(200, 110);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbMax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DBLayoutPanel tlpMain;
        private Slider sbValue;
        private MetroFramework.Controls.MetroLabel lbValue;
        private MetroFramework.Controls.MetroLabel lbMin;
        private MetroFramework.Controls.MetroLabel lbMax;
        private NumericBoxValue nbMin;
        private NumericBoxValue nbMax;
        private System.Windows.Forms.Label lbUnitValue;
        private System.Windows.Forms.Label lbUnitMin;
        private System.Windows.Forms.Label lbUnitMax;
        private Toogle ckValue;
        private NumericBoxValue nbValue;
    }
}
