namespace EvvaRio.CustomControls.Panel
{
    partial class SubItemLightRGB
    {
        /// <summary> 
        /// Variabel designer yang diperlukan.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Bersihkan semua sumber daya yang digunakan.
        /// </summary>
        /// <param name="disposing">true jika sumber daya terkelola harus dibuang; false jika tidak.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kode yang dibuat oleh Desainer Komponen

        /// <summary> 
        /// Metode yang diperlukan untuk mendukung Desainer - jangan ubah 
        /// konten metode ini dengan editor kode.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubItemLightRGB));
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.ctrlStatus = new GooglePolymer.Controls.Toogle();
            this.lbStatus = new MetroFramework.Controls.MetroLabel();
            this.colorPalette = new ZenbeVel.Controls.ColorPalette();
            this.colorCicle = new ZenbeVel.Controls.ColorCicle();
            this.lbTint = new MetroFramework.Controls.MetroLabel();
            this.colorTint = new ZenbeVel.Controls.ColorTint();
            this.lbColorPalette = new MetroFramework.Controls.MetroLabel();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tlpMain.Controls.Add(this.ctrlStatus, 1, 0);
            this.tlpMain.Controls.Add(this.lbStatus, 0, 0);
            this.tlpMain.Controls.Add(this.colorPalette, 0, 5);
            this.tlpMain.Controls.Add(this.colorCicle, 0, 1);
            this.tlpMain.Controls.Add(this.lbTint, 0, 2);
            this.tlpMain.Controls.Add(this.colorTint, 0, 3);
            this.tlpMain.Controls.Add(this.lbColorPalette, 0, 4);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 6;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(150, 170);
            this.tlpMain.TabIndex = 0;
            // 
            // ctrlStatus
            // 
            this.ctrlStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ctrlStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlStatus.Location = new System.Drawing.Point(108, 0);
            this.ctrlStatus.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlStatus.MaximumSize = new System.Drawing.Size(42, 26);
            this.ctrlStatus.MinimumSize = new System.Drawing.Size(42, 26);
            this.ctrlStatus.Name = "ctrlStatus";
            this.ctrlStatus.Size = new System.Drawing.Size(42, 26);
            this.ctrlStatus.TabIndex = 18;
            this.ctrlStatus.CheckedChanged += new System.EventHandler(this.ctrlValue_CheckedChanged);
            // 
            // lbStatus
            // 
            this.lbStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbStatus.AutoSize = true;
            this.lbStatus.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbStatus.Location = new System.Drawing.Point(3, 5);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(38, 15);
            this.lbStatus.TabIndex = 9;
            this.lbStatus.Text = "Status";
            this.lbStatus.UseStyleColors = true;
            // 
            // colorPalette
            // 
            this.colorPalette.AutosizeHeight = true;
            this.colorPalette.BackColor = System.Drawing.Color.White;
            this.colorPalette.Border = 2;
            this.tlpMain.SetColumnSpan(this.colorPalette, 2);
            this.colorPalette.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorPalette.Dock = System.Windows.Forms.DockStyle.Top;
            this.colorPalette.Location = new System.Drawing.Point(0, 146);
            this.colorPalette.Margin = new System.Windows.Forms.Padding(0);
            this.colorPalette.Name = "colorPalette";
            this.colorPalette.Size = new System.Drawing.Size(150, 24);
            this.colorPalette.TabIndex = 19;
            this.colorPalette.ColorSelected += new ZenbeVel.Controls.ColorPalette.ColorSelectedHandler(this.color_ColorSelected);
            // 
            // colorCicle
            // 
            this.colorCicle.BackColor = System.Drawing.Color.White;
            this.colorCicle.Border = 2;
            this.tlpMain.SetColumnSpan(this.colorCicle, 2);
            this.colorCicle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorCicle.Dock = System.Windows.Forms.DockStyle.Top;
            this.colorCicle.ForeColor = System.Drawing.Color.White;
            this.colorCicle.Location = new System.Drawing.Point(3, 29);
            this.colorCicle.Name = "colorCicle";
            this.colorCicle.Size = new System.Drawing.Size(144, 52);
            this.colorCicle.TabIndex = 20;
            this.colorCicle.ForeColorChanged += new System.EventHandler(this.colorCicle_ForeColorChanged);
            this.colorCicle.Click += new System.EventHandler(this.colorCicle_Click);
            // 
            // lbTint
            // 
            this.lbTint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTint.AutoSize = true;
            this.lbTint.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbTint.Location = new System.Drawing.Point(3, 84);
            this.lbTint.Name = "lbTint";
            this.lbTint.Size = new System.Drawing.Size(25, 15);
            this.lbTint.TabIndex = 9;
            this.lbTint.Text = "Tint";
            this.lbTint.UseStyleColors = true;
            // 
            // colorTint
            // 
            this.colorTint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("colorTint.BackgroundImage")));
            this.colorTint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tlpMain.SetColumnSpan(this.colorTint, 2);
            this.colorTint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorTint.Dock = System.Windows.Forms.DockStyle.Top;
            this.colorTint.Location = new System.Drawing.Point(3, 102);
            this.colorTint.Name = "colorTint";
            this.colorTint.Size = new System.Drawing.Size(144, 26);
            this.colorTint.TabIndex = 24;
            this.colorTint.ColorSelected += new ZenbeVel.Controls.ColorTint.ColorSelectedHandler(this.color_ColorSelected);
            // 
            // lbColorPalette
            // 
            this.lbColorPalette.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbColorPalette.AutoSize = true;
            this.lbColorPalette.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbColorPalette.Location = new System.Drawing.Point(3, 131);
            this.lbColorPalette.Name = "lbColorPalette";
            this.lbColorPalette.Size = new System.Drawing.Size(72, 15);
            this.lbColorPalette.TabIndex = 9;
            this.lbColorPalette.Text = "Color Palette";
            this.lbColorPalette.UseStyleColors = true;
            // 
            // SubItemLightRGB
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(150, 40);
            this.Name = "SubItemLightRGB";
            this.Size = new System.Drawing.Size(150, 170);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.DBLayoutPanel tlpMain;
        private MetroFramework.Controls.MetroLabel lbStatus;
        private ZenbeVel.Controls.ColorPalette colorPalette;
        private GooglePolymer.Controls.Toogle ctrlStatus;
        private ZenbeVel.Controls.ColorCicle colorCicle;
        private MetroFramework.Controls.MetroLabel lbTint;
        private ZenbeVel.Controls.ColorTint colorTint;
        private MetroFramework.Controls.MetroLabel lbColorPalette;

    }
}
