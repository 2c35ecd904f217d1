namespace EvvaRio.CustomControls.UserInterfaceWeb
{
    partial class SubItemTrigger2_Action
    {
        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lbAutodimmingTweakableSetpoint = new MetroFramework.Controls.MetroLabel();
            this.nbValue1 = new EvvaRio.CustomControls.NumericBoxValue();
            this.sbValue1 = new GooglePolymer.Controls.Slider();
            this.lbValue = new MetroFramework.Controls.MetroLabel();
            this.lbUnitValue1 = new System.Windows.Forms.Label();
            this.ciList = new System.Windows.Forms.Panel();
            this.ckValue = new GooglePolymer.Controls.Toogle();
            this.ckAutodimmingTweakableSetpoint = new GooglePolymer.Controls.Toogle();
            this.flpConditions = new ZenbeVel.Controls.FlowLayoutPanelHorizontal();
            this.lbConditions = new MetroFramework.Controls.MetroLabel();
            this.lbUnitValue2 = new System.Windows.Forms.Label();
            this.nbValue2 = new EvvaRio.CustomControls.NumericBoxValue();
            this.sbValue2 = new GooglePolymer.Controls.Slider();
            this.btDelete = new GooglePolymer.Base.ButtonDelete();
            this.lbSaveToDB = new MetroFramework.Controls.MetroLabel();
            this.lbContinuousCheckCondition = new MetroFramework.Controls.MetroLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ckContinuousCheckCondition = new GooglePolymer.Controls.Toogle();
            this.ckSaveToDB = new GooglePolymer.Controls.Toogle();
            this.toolTip = new MetroFramework.Components.MetroToolTip();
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
            this.tlpMain.Controls.Add(this.lbAutodimmingTweakableSetpoint, 0, 1);
            this.tlpMain.Controls.Add(this.nbValue1, 2, 5);
            this.tlpMain.Controls.Add(this.sbValue1, 0, 5);
            this.tlpMain.Controls.Add(this.lbValue, 0, 4);
            this.tlpMain.Controls.Add(this.lbUnitValue1, 1, 5);
            this.tlpMain.Controls.Add(this.ciList, 0, 10);
            this.tlpMain.Controls.Add(this.ckValue, 2, 4);
            this.tlpMain.Controls.Add(this.ckAutodimmingTweakableSetpoint, 2, 1);
            this.tlpMain.Controls.Add(this.flpConditions, 0, 8);
            this.tlpMain.Controls.Add(this.lbConditions, 0, 7);
            this.tlpMain.Controls.Add(this.lbUnitValue2, 1, 6);
            this.tlpMain.Controls.Add(this.nbValue2, 2, 6);
            this.tlpMain.Controls.Add(this.sbValue2, 0, 6);
            this.tlpMain.Controls.Add(this.btDelete, 2, 9);
            this.tlpMain.Controls.Add(this.lbSaveToDB, 0, 2);
            this.tlpMain.Controls.Add(this.lbContinuousCheckCondition, 0, 0);
            this.tlpMain.Controls.Add(this.panel1, 0, 3);
            this.tlpMain.Controls.Add(this.ckContinuousCheckCondition, 2, 0);
            this.tlpMain.Controls.Add(this.ckSaveToDB, 2, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 11;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(200, 269);
            this.tlpMain.TabIndex = 13;
            // 
            // lbAutodimmingTweakableSetpoint
            // 
            this.lbAutodimmingTweakableSetpoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbAutodimmingTweakableSetpoint.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.lbAutodimmingTweakableSetpoint, 2);
            this.lbAutodimmingTweakableSetpoint.Location = new System.Drawing.Point(0, 38);
            this.lbAutodimmingTweakableSetpoint.Margin = new System.Windows.Forms.Padding(0);
            this.lbAutodimmingTweakableSetpoint.Name = "lbAutodimmingTweakableSetpoint";
            this.lbAutodimmingTweakableSetpoint.Size = new System.Drawing.Size(140, 19);
            this.lbAutodimmingTweakableSetpoint.TabIndex = 23;
            this.lbAutodimmingTweakableSetpoint.Text = "Autodimming setpoint";
            this.lbAutodimmingTweakableSetpoint.UseStyleColors = true;
            // 
            // nbValue1
            // 
            this.nbValue1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.nbValue1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nbValue1.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nbValue1.ForceRange = false;
            this.nbValue1.Location = new System.Drawing.Point(145, 136);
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
            this.sbValue1.AnimationSpeed = GooglePolymer.Controls.Slider.AnimateSpeed.VeryFast;
            this.sbValue1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.sbValue1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.sbValue1.BackColor = System.Drawing.Color.White;
            this.sbValue1.BackgroundImage = null;
            this.sbValue1.ButtonAccentColor = System.Drawing.Color.White;
            this.sbValue1.ButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.sbValue1.ButtonColor = System.Drawing.Color.White;
            this.sbValue1.ButtonCornerRadius = ((uint)(2u));
            this.sbValue1.ButtonSize = new System.Drawing.Size(14, 14);
            this.sbValue1.ButtonStyle = GooglePolymer.Controls.Slider.ButtonType.Circle;
            this.sbValue1.ContextMenuStrip = null;
            this.sbValue1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sbValue1.DecimalPlaces = 0;
            this.sbValue1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbValue1.LargeChange = 2;
            this.sbValue1.Location = new System.Drawing.Point(3, 132);
            this.sbValue1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.sbValue1.Maximum = 8;
            this.sbValue1.Minimum = 0;
            this.sbValue1.Name = "sbValue1";
            this.sbValue1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.sbValue1.ShowButtonOnHover = false;
            this.sbValue1.Size = new System.Drawing.Size(115, 32);
            this.sbValue1.SliderFlyOut = GooglePolymer.Controls.Slider.FlyOutStyle.Circle;
            this.sbValue1.SmallChange = 1;
            this.sbValue1.SmoothScrolling = false;
            this.sbValue1.TabIndex = 14;
            this.sbValue1.TickColor = System.Drawing.Color.White;
            this.sbValue1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sbValue1.TickType = GooglePolymer.Controls.Slider.TickMode.Circle;
            this.sbValue1.TrackBorderColor = System.Drawing.Color.Transparent;
            this.sbValue1.TrackDepth = 4;
            this.sbValue1.TrackFillColor = System.Drawing.Color.Transparent;
            this.sbValue1.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.sbValue1.TrackShadow = false;
            this.sbValue1.TrackShadowColor = System.Drawing.Color.White;
            this.sbValue1.TrackStyle = GooglePolymer.Controls.Slider.TrackType.InlineProgress;
            this.sbValue1.Unit = null;
            this.sbValue1.Value = 3;
            this.sbValue1.ValueChanged += new GooglePolymer.Controls.Slider.ValueChangedDelegate(this.sbValue_ValueChanged);
            // 
            // lbValue
            // 
            this.lbValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbValue.AutoSize = true;
            this.lbValue.Location = new System.Drawing.Point(0, 106);
            this.lbValue.Margin = new System.Windows.Forms.Padding(0);
            this.lbValue.Name = "lbValue";
            this.lbValue.Size = new System.Drawing.Size(58, 19);
            this.lbValue.TabIndex = 16;
            this.lbValue.Text = "Value Rif";
            this.lbValue.UseStyleColors = true;
            // 
            // lbUnitValue1
            // 
            this.lbUnitValue1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUnitValue1.AutoSize = true;
            this.lbUnitValue1.Location = new System.Drawing.Point(121, 138);
            this.lbUnitValue1.Name = "lbUnitValue1";
            this.lbUnitValue1.Size = new System.Drawing.Size(21, 19);
            this.lbUnitValue1.TabIndex = 21;
            this.lbUnitValue1.Text = "...";
            this.lbUnitValue1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ciList
            // 
            this.ciList.AutoSize = true;
            this.ciList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.SetColumnSpan(this.ciList, 3);
            this.ciList.Dock = System.Windows.Forms.DockStyle.Top;
            this.ciList.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ciList.Location = new System.Drawing.Point(0, 235);
            this.ciList.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.ciList.Name = "ciList";
            this.ciList.Padding = new System.Windows.Forms.Padding(0, 16, 0, 16);
            this.ciList.Size = new System.Drawing.Size(200, 32);
            this.ciList.TabIndex = 18;
            // 
            // ckValue
            // 
            this.ckValue.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.ckValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckValue.Location = new System.Drawing.Point(155, 103);
            this.ckValue.MaximumSize = new System.Drawing.Size(42, 26);
            this.ckValue.MinimumSize = new System.Drawing.Size(42, 26);
            this.ckValue.Name = "ckValue";
            this.ckValue.Size = new System.Drawing.Size(42, 26);
            this.ckValue.TabIndex = 22;
            this.ckValue.CheckedChanged += new System.EventHandler(this.ckValue_CheckedChanged);
            // 
            // ckAutodimmingTweakableSetpoint
            // 
            this.ckAutodimmingTweakableSetpoint.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.ckAutodimmingTweakableSetpoint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckAutodimmingTweakableSetpoint.Location = new System.Drawing.Point(155, 35);
            this.ckAutodimmingTweakableSetpoint.MaximumSize = new System.Drawing.Size(42, 26);
            this.ckAutodimmingTweakableSetpoint.MinimumSize = new System.Drawing.Size(42, 26);
            this.ckAutodimmingTweakableSetpoint.Name = "ckAutodimmingTweakableSetpoint";
            this.ckAutodimmingTweakableSetpoint.Size = new System.Drawing.Size(42, 26);
            this.ckAutodimmingTweakableSetpoint.TabIndex = 20;
            this.ckAutodimmingTweakableSetpoint.CheckedChanged += new System.EventHandler(this.ckAutodimmingTweakableSetpoint_CheckedChanged);
            // 
            // flpConditions
            // 
            this.flpConditions.AutoScroll = true;
            this.flpConditions.AutoSize = true;
            this.flpConditions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.SetColumnSpan(this.flpConditions, 3);
            this.flpConditions.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpConditions.Location = new System.Drawing.Point(0, 215);
            this.flpConditions.Margin = new System.Windows.Forms.Padding(0);
            this.flpConditions.Name = "flpConditions";
            this.flpConditions.Size = new System.Drawing.Size(200, 0);
            this.flpConditions.TabIndex = 28;
            this.flpConditions.WrapContents = false;
            // 
            // lbConditions
            // 
            this.lbConditions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbConditions.AutoSize = true;
            this.lbConditions.Location = new System.Drawing.Point(0, 196);
            this.lbConditions.Margin = new System.Windows.Forms.Padding(0);
            this.lbConditions.Name = "lbConditions";
            this.lbConditions.Size = new System.Drawing.Size(71, 19);
            this.lbConditions.TabIndex = 20;
            this.lbConditions.Text = "Conditions";
            this.lbConditions.UseStyleColors = true;
            // 
            // lbUnitValue2
            // 
            this.lbUnitValue2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUnitValue2.AutoSize = true;
            this.lbUnitValue2.Location = new System.Drawing.Point(121, 170);
            this.lbUnitValue2.Name = "lbUnitValue2";
            this.lbUnitValue2.Size = new System.Drawing.Size(21, 19);
            this.lbUnitValue2.TabIndex = 21;
            this.lbUnitValue2.Text = "...";
            this.lbUnitValue2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nbValue2
            // 
            this.nbValue2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.nbValue2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nbValue2.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nbValue2.ForceRange = false;
            this.nbValue2.Location = new System.Drawing.Point(145, 168);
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
            this.sbValue2.AnimationSpeed = GooglePolymer.Controls.Slider.AnimateSpeed.VeryFast;
            this.sbValue2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.sbValue2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.sbValue2.BackColor = System.Drawing.Color.White;
            this.sbValue2.BackgroundImage = null;
            this.sbValue2.ButtonAccentColor = System.Drawing.Color.White;
            this.sbValue2.ButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.sbValue2.ButtonColor = System.Drawing.Color.White;
            this.sbValue2.ButtonCornerRadius = ((uint)(6u));
            this.sbValue2.ButtonSize = new System.Drawing.Size(14, 14);
            this.sbValue2.ButtonStyle = GooglePolymer.Controls.Slider.ButtonType.Circle;
            this.sbValue2.ContextMenuStrip = null;
            this.sbValue2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sbValue2.DecimalPlaces = 0;
            this.sbValue2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbValue2.LargeChange = 2;
            this.sbValue2.Location = new System.Drawing.Point(3, 164);
            this.sbValue2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.sbValue2.Maximum = 8;
            this.sbValue2.Minimum = 0;
            this.sbValue2.Name = "sbValue2";
            this.sbValue2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.sbValue2.ShowButtonOnHover = false;
            this.sbValue2.Size = new System.Drawing.Size(115, 32);
            this.sbValue2.SliderFlyOut = GooglePolymer.Controls.Slider.FlyOutStyle.Circle;
            this.sbValue2.SmallChange = 1;
            this.sbValue2.SmoothScrolling = false;
            this.sbValue2.TabIndex = 14;
            this.sbValue2.TickColor = System.Drawing.Color.White;
            this.sbValue2.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sbValue2.TickType = GooglePolymer.Controls.Slider.TickMode.Circle;
            this.sbValue2.TrackBorderColor = System.Drawing.Color.Transparent;
            this.sbValue2.TrackDepth = 4;
            this.sbValue2.TrackFillColor = System.Drawing.Color.Transparent;
            this.sbValue2.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.sbValue2.TrackShadow = false;
            this.sbValue2.TrackShadowColor = System.Drawing.Color.White;
            this.sbValue2.TrackStyle = GooglePolymer.Controls.Slider.TrackType.InlineProgress;
            this.sbValue2.Unit = null;
            this.sbValue2.Value = 3;
            this.sbValue2.ValueChanged += new GooglePolymer.Controls.Slider.ValueChangedDelegate(this.sbValue_ValueChanged);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.btDelete.BackColor = System.Drawing.Color.Transparent;
            this.btDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDelete.Location = new System.Drawing.Point(180, 215);
            this.btDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(20, 20);
            this.btDelete.TabIndex = 19;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // lbSaveToDB
            // 
            this.lbSaveToDB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSaveToDB.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.lbSaveToDB, 2);
            this.lbSaveToDB.Location = new System.Drawing.Point(0, 70);
            this.lbSaveToDB.Margin = new System.Windows.Forms.Padding(0);
            this.lbSaveToDB.Name = "lbSaveToDB";
            this.lbSaveToDB.Size = new System.Drawing.Size(73, 19);
            this.lbSaveToDB.TabIndex = 16;
            this.lbSaveToDB.Text = "Save to DB";
            this.lbSaveToDB.UseStyleColors = true;
            this.lbSaveToDB.Visible = false;
            // 
            // lbContinuousCheckCondition
            // 
            this.lbContinuousCheckCondition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbContinuousCheckCondition.AutoSize = true;
            this.toolTip.SetToolTip(this.lbContinuousCheckCondition, "Re-apply condition and if true reapplies all planned actions");
            this.tlpMain.SetColumnSpan(this.lbContinuousCheckCondition, 2);
            this.lbContinuousCheckCondition.Location = new System.Drawing.Point(0, 6);
            this.lbContinuousCheckCondition.Margin = new System.Windows.Forms.Padding(0);
            this.lbContinuousCheckCondition.Name = "lbContinuousCheckCondition";
            this.lbContinuousCheckCondition.Size = new System.Drawing.Size(110, 19);
            this.lbContinuousCheckCondition.TabIndex = 16;
            this.lbContinuousCheckCondition.Text = "Continuous check";
            this.lbContinuousCheckCondition.UseStyleColors = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.tlpMain.SetColumnSpan(this.panel1, 3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 99);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(194, 1);
            this.panel1.TabIndex = 0;
            // 
            // ckContinuousCheckCondition
            // 
            this.ckContinuousCheckCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.ckContinuousCheckCondition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckContinuousCheckCondition.Location = new System.Drawing.Point(155, 3);
            this.ckContinuousCheckCondition.MaximumSize = new System.Drawing.Size(42, 26);
            this.ckContinuousCheckCondition.MinimumSize = new System.Drawing.Size(42, 26);
            this.ckContinuousCheckCondition.Name = "ckContinuousCheckCondition";
            this.ckContinuousCheckCondition.Size = new System.Drawing.Size(42, 26);
            this.ckContinuousCheckCondition.TabIndex = 22;
            this.ckContinuousCheckCondition.CheckedChanged += new System.EventHandler(this.ckContinuousCheckCondition_CheckedChanged);
            // 
            // ckSaveToDB
            // 
            this.ckSaveToDB.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.ckSaveToDB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckSaveToDB.Location = new System.Drawing.Point(155, 67);
            this.ckSaveToDB.MaximumSize = new System.Drawing.Size(42, 26);
            this.ckSaveToDB.MinimumSize = new System.Drawing.Size(42, 26);
            this.ckSaveToDB.Name = "ckSaveToDB";
            this.ckSaveToDB.Size = new System.Drawing.Size(42, 26);
            this.ckSaveToDB.TabIndex = 22;
            this.ckSaveToDB.Visible = false;
            this.ckSaveToDB.CheckedChanged += new System.EventHandler(this.ckSaveToDB_CheckedChanged);
            // 
            // SubItemTrigger2_Action
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(200, 0);
            this.Name = "SubItemTrigger2_Action";
            this.Size = new System.Drawing.Size(200, 269);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbValue1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbValue2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private bool m_manual = false;
        private bool m_ValueBool;
        protected System.Windows.Forms.Panel ciList;
        private GooglePolymer.Base.ButtonDelete btDelete;
        private MetroFramework.Controls.MetroLabel lbValue;
        private GooglePolymer.Controls.Toogle ckValue;
        private System.Windows.Forms.Label lbUnitValue1;
        private System.Windows.Forms.Label lbUnitValue2;
        private NumericBoxValue nbValue1;
        private NumericBoxValue nbValue2;
        private GooglePolymer.Controls.Slider sbValue1;
        private GooglePolymer.Controls.Slider sbValue2;
        private MetroFramework.Controls.MetroLabel lbContinuousCheckCondition;
        private MetroFramework.Controls.MetroLabel lbSaveToDB;
        private GooglePolymer.Controls.Toogle ckContinuousCheckCondition;
        private GooglePolymer.Controls.Toogle ckSaveToDB;
        private System.Windows.Forms.Panel panel1;
        private MetroFramework.Controls.MetroLabel lbAutodimmingTweakableSetpoint;
        private GooglePolymer.Controls.Toogle ckAutodimmingTweakableSetpoint;
        private MetroFramework.Controls.MetroLabel lbConditions;
        private ZenbeVel.Controls.FlowLayoutPanelHorizontal flpConditions;
        private MetroFramework.Components.MetroToolTip toolTip;
        private System.ComponentModel.IContainer components;
    }
}
