namespace EvvaRio.CustomControls.Panel
{
    partial class SubItemLightDimmer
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
            this.lbP = new MetroFramework.Controls.MetroLabel();
            this.lbIntensity = new MetroFramework.Controls.MetroLabel();
            this.ctrlIntensity = new GooglePolymer.Controls.Slider();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.ctrlIntensity, 0, 1);
            this.tlpMain.Controls.Add(this.lbP, 1, 0);
            this.tlpMain.Controls.Add(this.lbIntensity, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(150, 40);
            this.tlpMain.TabIndex = 0;
            // 
            // lbP
            // 
            this.lbP.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbP.AutoSize = true;
            this.lbP.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbP.Location = new System.Drawing.Point(119, 2);
            this.lbP.Name = "lbP";
            this.lbP.Size = new System.Drawing.Size(28, 15);
            this.lbP.TabIndex = 9;
            this.lbP.Text = "50%";
            this.lbP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbIntensity
            // 
            this.lbIntensity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbIntensity.AutoSize = true;
            this.lbIntensity.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbIntensity.Location = new System.Drawing.Point(3, 2);
            this.lbIntensity.Name = "lbIntensity";
            this.lbIntensity.Size = new System.Drawing.Size(48, 15);
            this.lbIntensity.TabIndex = 8;
            this.lbIntensity.Text = "Intensity";
            this.lbIntensity.UseStyleColors = true;
            // 
            // ctrlIntensity
            // 
            this.ctrlIntensity.Animated = false;
            this.ctrlIntensity.AnimationSize = 0.2F;
            this.ctrlIntensity.AnimationSpeed = GooglePolymer.Controls.Slider.AnimateSpeed.Medium;
            this.ctrlIntensity.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.ctrlIntensity.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ctrlIntensity.BackColor = System.Drawing.Color.White;
            this.ctrlIntensity.BackgroundImage = null;
            this.ctrlIntensity.ButtonAccentColor = System.Drawing.Color.White;
            this.ctrlIntensity.ButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.ctrlIntensity.ButtonColor = System.Drawing.Color.White;
            this.ctrlIntensity.ButtonCornerRadius = ((uint)(2u));
            this.ctrlIntensity.ButtonSize = new System.Drawing.Size(14, 14);
            this.ctrlIntensity.ButtonStyle = GooglePolymer.Controls.Slider.ButtonType.Circle;
            this.tlpMain.SetColumnSpan(this.ctrlIntensity, 2);
            this.ctrlIntensity.ContextMenuStrip = null;
            this.ctrlIntensity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlIntensity.LargeChange = 2;
            this.ctrlIntensity.Location = new System.Drawing.Point(0, 20);
            this.ctrlIntensity.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlIntensity.Maximum = 100;
            this.ctrlIntensity.Minimum = 0;
            this.ctrlIntensity.Name = "ctrlIntensity";
            this.ctrlIntensity.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.ctrlIntensity.ShowButtonOnHover = false;
            this.ctrlIntensity.Size = new System.Drawing.Size(150, 20);
            this.ctrlIntensity.SliderFlyOut = GooglePolymer.Controls.Slider.FlyOutStyle.None;
            this.ctrlIntensity.SmallChange = 1;
            this.ctrlIntensity.SmoothScrolling = false;
            this.ctrlIntensity.TabIndex = 12;
            this.ctrlIntensity.TickColor = System.Drawing.SystemColors.WindowText;
            this.ctrlIntensity.TickStyle = System.Windows.Forms.TickStyle.None;
            this.ctrlIntensity.TickType = GooglePolymer.Controls.Slider.TickMode.None;
            this.ctrlIntensity.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.ctrlIntensity.TrackDepth = 6;
            this.ctrlIntensity.TrackFillColor = System.Drawing.Color.White;
            this.ctrlIntensity.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(103)))), ((int)(((byte)(214)))));
            this.ctrlIntensity.TrackShadow = false;
            this.ctrlIntensity.TrackShadowColor = System.Drawing.Color.White;
            this.ctrlIntensity.TrackStyle = GooglePolymer.Controls.Slider.TrackType.None;
            this.ctrlIntensity.Value = 51;
            this.ctrlIntensity.ValueChanged += new GooglePolymer.Controls.Slider.ValueChangedDelegate(this.ctrlIntensity_ValueChanged);
            // 
            // SubItemLightDimmer
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(150, 20);
            this.Name = "SubItemLightDimmer";
            this.Size = new System.Drawing.Size(150, 40);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.DBLayoutPanel tlpMain;
        private MetroFramework.Controls.MetroLabel lbIntensity;
        private MetroFramework.Controls.MetroLabel lbP;
        private GooglePolymer.Controls.Slider ctrlIntensity;

    }
}
