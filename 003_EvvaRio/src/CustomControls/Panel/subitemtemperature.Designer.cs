namespace EvvaRio.CustomControls.Panel
{
    partial class SubItemTemperature
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.lbDesiredTemperature = new MetroFramework.Controls.MetroLabel();
            this.nbTemp = new EvvaRio.CustomControls.NumericBoxValue();
            this.sbTemp = new GooglePolymer.Controls.Slider();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTemp)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.lbDesiredTemperature, 0, 0);
            this.tlpMain.Controls.Add(this.nbTemp, 1, 1);
            this.tlpMain.Controls.Add(this.sbTemp, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpMain.Size = new System.Drawing.Size(150, 52);
            this.tlpMain.TabIndex = 0;
            // 
            // lbDesiredTemperature
            // 
            this.lbDesiredTemperature.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDesiredTemperature.AutoSize = true;
            this.lbDesiredTemperature.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbDesiredTemperature.Location = new System.Drawing.Point(3, 2);
            this.lbDesiredTemperature.Name = "lbDesiredTemperature";
            this.lbDesiredTemperature.Size = new System.Drawing.Size(96, 15);
            this.lbDesiredTemperature.TabIndex = 8;
            this.lbDesiredTemperature.Text = "Desired temperature";
            this.lbDesiredTemperature.UseStyleColors = true;
            // 
            // nbTemp
            // 
            this.nbTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nbTemp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nbTemp.DecimalPlaces = 1;
            this.nbTemp.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nbTemp.Location = new System.Drawing.Point(102, 24);
            this.nbTemp.Margin = new System.Windows.Forms.Padding(0);
            this.nbTemp.Maximum = new decimal(new int[] {
            55,
            0,
            0,
            0});
            this.nbTemp.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nbTemp.Name = "nbTemp";
            this.nbTemp.Size = new System.Drawing.Size(48, 23);
            this.nbTemp.TabIndex = 10;
            this.nbTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nbTemp.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nbTemp.ValueObject = ((object)(new decimal(new int[] {
            20,
            0,
            0,
            0})));
            this.nbTemp.ValueChanged += new System.EventHandler(this.nbTemp_ValueChanged);
            // 
            // sbTemp
            // 
            this.sbTemp.Animated = false;
            this.sbTemp.AnimationSize = 0.1F;
            this.sbTemp.AnimationSpeed = GooglePolymer.Controls.Slider.AnimateSpeed.Medium;
            this.sbTemp.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.sbTemp.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.sbTemp.BackColor = System.Drawing.Color.White;
            this.sbTemp.BackgroundImage = global::EvvaRio.Properties.Resources.bar_temperature;
            this.sbTemp.ButtonAccentColor = System.Drawing.Color.White;
            this.sbTemp.ButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.sbTemp.ButtonColor = System.Drawing.Color.White;
            this.sbTemp.ButtonCornerRadius = ((uint)(2u));
            this.sbTemp.ButtonSize = new System.Drawing.Size(14, 14);
            this.sbTemp.ButtonStyle = GooglePolymer.Controls.Slider.ButtonType.Circle;
            this.sbTemp.ContextMenuStrip = null;
            this.sbTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbTemp.LargeChange = 2;
            this.sbTemp.Location = new System.Drawing.Point(0, 20);
            this.sbTemp.Margin = new System.Windows.Forms.Padding(0);
            this.sbTemp.Maximum = 55;
            this.sbTemp.Minimum = 3;
            this.sbTemp.Name = "sbTemp";
            this.sbTemp.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.sbTemp.ShowButtonOnHover = false;
            this.sbTemp.Size = new System.Drawing.Size(102, 32);
            this.sbTemp.SliderFlyOut = GooglePolymer.Controls.Slider.FlyOutStyle.None;
            this.sbTemp.SmallChange = 1;
            this.sbTemp.SmoothScrolling = false;
            this.sbTemp.TabIndex = 11;
            this.sbTemp.TickColor = System.Drawing.Color.White;
            this.sbTemp.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sbTemp.TickType = GooglePolymer.Controls.Slider.TickMode.None;
            this.sbTemp.TrackBorderColor = System.Drawing.Color.Transparent;
            this.sbTemp.TrackDepth = 4;
            this.sbTemp.TrackFillColor = System.Drawing.Color.Transparent;
            this.sbTemp.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.sbTemp.TrackShadow = false;
            this.sbTemp.TrackShadowColor = System.Drawing.Color.White;
            this.sbTemp.TrackStyle = GooglePolymer.Controls.Slider.TrackType.Full;
            this.sbTemp.Value = 25;
            this.sbTemp.ValueChanged += new GooglePolymer.Controls.Slider.ValueChangedDelegate(this.sbTemp_ValueChanged);
            // 
            // SubItemTemperature
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(150, 20);
            this.Name = "SubItemTemperature";
            this.Size = new System.Drawing.Size(150, 52);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTemp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.DBLayoutPanel tlpMain;
        private MetroFramework.Controls.MetroLabel lbDesiredTemperature;
        private EvvaRio.CustomControls.NumericBoxValue nbTemp;
        private GooglePolymer.Controls.Slider sbTemp;
    }
}
