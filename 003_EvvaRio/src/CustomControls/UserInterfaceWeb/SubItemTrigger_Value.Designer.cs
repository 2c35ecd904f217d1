namespace EvvaRio.CustomControls.UserInterfaceWeb
{
    partial class SubItemTrigger_Value
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.nbValue1 = new EvvaRio.CustomControls.NumericBoxValue();
            this.sbValue1 = new GooglePolymer.Controls.Slider();
            this.lbUnitValue1 = new System.Windows.Forms.Label();
            this.lbUnitValue2 = new System.Windows.Forms.Label();
            this.nbValue2 = new EvvaRio.CustomControls.NumericBoxValue();
            this.sbValue2 = new GooglePolymer.Controls.Slider();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbValue1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbValue2)).BeginInit();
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
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.nbValue1, 2, 0);
            this.tlpMain.Controls.Add(this.sbValue1, 0, 0);
            this.tlpMain.Controls.Add(this.lbUnitValue1, 1, 0);
            this.tlpMain.Controls.Add(this.lbUnitValue2, 1, 1);
            this.tlpMain.Controls.Add(this.nbValue2, 2, 1);
            this.tlpMain.Controls.Add(this.sbValue2, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpMain.Location = new System.Drawing.Point(0,0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(200, 64);
            this.tlpMain.TabIndex = 13;
            // 
            // nbValue1
            // 
            this.nbValue1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.nbValue1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nbValue1.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nbValue1.ForceRange = false;
            this.nbValue1.Location = new System.Drawing.Point(145, 4);
            this.nbValue1.Margin = new System.Windows.Forms.Padding(0);
            this.nbValue1.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nbValue1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbValue1.Name = "nbValue1";
            this.nbValue1.Size = new System.Drawing.Size(55, 23);
            this.nbValue1.TabIndex = 15;
            this.nbValue1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nbValue1.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nbValue1.ValueMaxRif = null;
            this.nbValue1.ValueMinRif = null;
            this.nbValue1.ValueObject = ((object)(new decimal(new int[] {
            3,
            0,
            0,
            0})));
            this.nbValue1.ValueChanged += new System.EventHandler(this.nbValue_ValueChanged);
            // 
            // sbValue1
            // 
            this.sbValue1.Animated = false;
            this.sbValue1.AnimationSize = 0.2F;
            this.sbValue1.AnimationSpeed = GooglePolymer.Controls.Slider.AnimateSpeed.Fast;
            this.sbValue1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.sbValue1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.sbValue1.BackColor = System.Drawing.Color.White;
            this.sbValue1.BackgroundImage = null;
            this.sbValue1.ButtonAccentColor = System.Drawing.Color.White;
            this.sbValue1.ButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.sbValue1.ButtonColor = System.Drawing.Color.White;
            this.sbValue1.ButtonCornerRadius = ((uint)(2u));
            this.sbValue1.ButtonSize = new System.Drawing.Size(14, 14);
            this.sbValue1.ButtonStyle = GooglePolymer.Controls.Slider.ButtonType.Square;
            this.sbValue1.ContextMenuStrip = null;
            this.sbValue1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sbValue1.DecimalPlaces = 0;
            this.sbValue1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbValue1.LargeChange = 2;
            this.sbValue1.Location = new System.Drawing.Point(3, 0);
            this.sbValue1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.sbValue1.Maximum = 8;
            this.sbValue1.Minimum = 0;
            this.sbValue1.Name = "sbValue1";
            this.sbValue1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.sbValue1.ShowButtonOnHover = false;
            this.sbValue1.Size = new System.Drawing.Size(115, 32);
            this.sbValue1.SliderFlyOut = GooglePolymer.Controls.Slider.FlyOutStyle.Classic;
            this.sbValue1.SmallChange = 1;
            this.sbValue1.SmoothScrolling = false;
            this.sbValue1.TabIndex = 14;
            this.sbValue1.TickColor = System.Drawing.Color.White;
            this.sbValue1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sbValue1.TickType = GooglePolymer.Controls.Slider.TickMode.None;
            this.sbValue1.TrackBorderColor = System.Drawing.Color.Transparent;
            this.sbValue1.TrackDepth = 4;
            this.sbValue1.TrackFillColor = System.Drawing.Color.Transparent;
            this.sbValue1.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.sbValue1.TrackShadow = false;
            this.sbValue1.TrackShadowColor = System.Drawing.Color.White;
            this.sbValue1.TrackStyle = GooglePolymer.Controls.Slider.TrackType.Full;
            this.sbValue1.Unit = null;
            this.sbValue1.Value = 3;
            this.sbValue1.ValueChanged += new GooglePolymer.Controls.Slider.ValueChangedDelegate(this.sbValue_ValueChanged);
            // 
            // lbUnitValue1
            // 
            this.lbUnitValue1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUnitValue1.AutoSize = true;
            this.lbUnitValue1.Location = new System.Drawing.Point(121, 6);
            this.lbUnitValue1.Name = "lbUnitValue1";
            this.lbUnitValue1.Size = new System.Drawing.Size(21, 19);
            this.lbUnitValue1.TabIndex = 21;
            this.lbUnitValue1.Text = "...";
            this.lbUnitValue1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbUnitValue2
            // 
            this.lbUnitValue2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUnitValue2.AutoSize = true;
            this.lbUnitValue2.Location = new System.Drawing.Point(121, 38);
            this.lbUnitValue2.Name = "lbUnitValue2";
            this.lbUnitValue2.Size = new System.Drawing.Size(21, 19);
            this.lbUnitValue2.TabIndex = 21;
            this.lbUnitValue2.Text = "...";
            this.lbUnitValue2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nbValue2
            // 
            this.nbValue2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.nbValue2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nbValue2.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nbValue2.ForceRange = false;
            this.nbValue2.Location = new System.Drawing.Point(145, 36);
            this.nbValue2.Margin = new System.Windows.Forms.Padding(0);
            this.nbValue2.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nbValue2.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbValue2.Name = "nbValue2";
            this.nbValue2.Size = new System.Drawing.Size(55, 23);
            this.nbValue2.TabIndex = 15;
            this.nbValue2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nbValue2.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nbValue2.ValueMaxRif = null;
            this.nbValue2.ValueMinRif = null;
            this.nbValue2.ValueObject = ((object)(new decimal(new int[] {
            3,
            0,
            0,
            0})));
            this.nbValue2.ValueChanged += new System.EventHandler(this.nbValue_ValueChanged);
            // 
            // sbValue2
            // 
            this.sbValue2.Animated = false;
            this.sbValue2.AnimationSize = 0.2F;
            this.sbValue2.AnimationSpeed = GooglePolymer.Controls.Slider.AnimateSpeed.Fast;
            this.sbValue2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.sbValue2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.sbValue2.BackColor = System.Drawing.Color.White;
            this.sbValue2.BackgroundImage = null;
            this.sbValue2.ButtonAccentColor = System.Drawing.Color.White;
            this.sbValue2.ButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.sbValue2.ButtonColor = System.Drawing.Color.White;
            this.sbValue2.ButtonCornerRadius = ((uint)(6u));
            this.sbValue2.ButtonSize = new System.Drawing.Size(14, 14);
            this.sbValue2.ButtonStyle = GooglePolymer.Controls.Slider.ButtonType.Square;
            this.sbValue2.ContextMenuStrip = null;
            this.sbValue2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sbValue2.DecimalPlaces = 0;
            this.sbValue2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbValue2.LargeChange = 2;
            this.sbValue2.Location = new System.Drawing.Point(3, 32);
            this.sbValue2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.sbValue2.Maximum = 8;
            this.sbValue2.Minimum = 0;
            this.sbValue2.Name = "sbValue2";
            this.sbValue2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.sbValue2.ShowButtonOnHover = false;
            this.sbValue2.Size = new System.Drawing.Size(115, 32);
            this.sbValue2.SliderFlyOut = GooglePolymer.Controls.Slider.FlyOutStyle.Classic;
            this.sbValue2.SmallChange = 1;
            this.sbValue2.SmoothScrolling = false;
            this.sbValue2.TabIndex = 14;
            this.sbValue2.TickColor = System.Drawing.Color.White;
            this.sbValue2.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sbValue2.TickType = GooglePolymer.Controls.Slider.TickMode.None;
            this.sbValue2.TrackBorderColor = System.Drawing.Color.Transparent;
            this.sbValue2.TrackDepth = 4;
            this.sbValue2.TrackFillColor = System.Drawing.Color.Transparent;
            this.sbValue2.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.sbValue2.TrackShadow = false;
            this.sbValue2.TrackShadowColor = System.Drawing.Color.White;
            this.sbValue2.TrackStyle = GooglePolymer.Controls.Slider.TrackType.Full;
            this.sbValue2.Unit = null;
            this.sbValue2.Value = 3;
            this.sbValue2.ValueChanged += new GooglePolymer.Controls.Slider.ValueChangedDelegate(this.sbValue_ValueChanged);
            // 
            // SubItemTrigger_Value
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(200, 0);
            this.Name = "SubItemTrigger_Value";
            this.Size = new System.Drawing.Size(200, 64);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbValue1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbValue2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lbUnitValue1;
        private System.Windows.Forms.Label lbUnitValue2;
        private NumericBoxValue nbValue1;
        private NumericBoxValue nbValue2;
        private GooglePolymer.Controls.Slider sbValue1;
        private GooglePolymer.Controls.Slider sbValue2;
    }
}
