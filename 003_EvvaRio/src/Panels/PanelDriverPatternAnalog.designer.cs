using System;
namespace EvvaRio.Panels
{
    partial class PanelDriverPatternAnalog
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.tlpBottom = new System.Windows.Forms.DBLayoutPanel();
            this.nbDelayTime = new EvvaRio.CustomControls.ControlValue();
            this.lbDelayTime = new MetroFramework.Controls.MetroLabel();
            this.lbTime = new MetroFramework.Controls.MetroLabel();
            this.nbTime = new EvvaRio.CustomControls.ControlValue();
            this.lbPattern = new MetroFramework.Controls.MetroLabel();
            this.lbBlockP = new MetroFramework.Controls.MetroLabel();
            this.cbPatternLed = new EvvaRio.CustomControls.ComboBoxPatternLed();
            this.nbBlockP = new EvvaRio.CustomControls.ControlValue();
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel();
            this.lbDescription = new MetroFramework.Controls.MetroLabel();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel();
            this.gbInfo.SuspendLayout();
            this.tlpBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbBlockP)).BeginInit();
            this.tlpMain.SuspendLayout();
            this.metroDBLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbInfo
            // 
            this.gbInfo.AutoSize = true;
            this.gbInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbInfo.Controls.Add(this.metroDBLayoutPanel1);
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Margin = new System.Windows.Forms.Padding(0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(327, 222);
            this.gbInfo.TabIndex = 1;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Info";
            this.gbInfo.UseStyleColors = true;
            // 
            // tlpBottom
            // 
            this.tlpBottom.AutoSize = true;
            this.tlpBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpBottom.ColumnCount = 2;
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            // 
            // nbDelayTime
            // 
            this.tlpBottom.Controls.Add(this.nbDelayTime, 1, 3);
            // 
            // lbDelayTime
            // 
            this.tlpBottom.Controls.Add(this.lbDelayTime, 0, 3);
            // 
            // lbTime
            // 
            this.tlpBottom.Controls.Add(this.lbTime, 0, 0);
            // 
            // nbTime
            // 
            this.tlpBottom.Controls.Add(this.nbTime, 1, 0);
            // 
            // lbPattern
            // 
            this.tlpBottom.Controls.Add(this.lbPattern, 0, 1);
            // 
            // lbBlockP
            // 
            this.tlpBottom.Controls.Add(this.lbBlockP, 0, 2);
            // 
            // cbPatternLed
            // 
            this.tlpBottom.Controls.Add(this.cbPatternLed, 1, 1);
            // 
            // nbBlockP
            // 
            this.tlpBottom.Controls.Add(this.nbBlockP, 1, 2);
            this.tlpBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpBottom.Location = new System.Drawing.Point(0, 49);
            this.tlpBottom.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBottom.Name = "tlpBottom";
            this.tlpBottom.RowCount = 5;
            this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBottom.Size = new System.Drawing.Size(321, 137);
            this.tlpBottom.TabIndex = 3;
            // 
            // nbDelayTime
            // 
            this.nbDelayTime.AutoSize = true;
            this.nbDelayTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbDelayTime.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.nbDelayTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbDelayTime.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);//black
            this.nbDelayTime.Location = new System.Drawing.Point(95, 107);
            this.nbDelayTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbDelayTime.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbDelayTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbDelayTime.Name = "nbDelayTime";
            this.nbDelayTime.Size = new System.Drawing.Size(111, 26);
            this.nbDelayTime.TabIndex = 15;
            this.nbDelayTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbDelayTime.Unit = "x10ms";
            this.nbDelayTime.UseSelectable = true;
            this.nbDelayTime.ValueChanged += new System.EventHandler(this.nbDelayTime_ValueChanged);
            // 
            // lbDelayTime
            // 
            this.lbDelayTime.AutoSize = true;
            this.lbDelayTime.FontSizeCustom = 0F;
            this.lbDelayTime.Location = new System.Drawing.Point(3, 103);
            this.lbDelayTime.Name = "lbDelayTime";
            this.lbDelayTime.Size = new System.Drawing.Size(74, 19);
            this.lbDelayTime.TabIndex = 13;
            this.lbDelayTime.Text = "Delay Time";
            this.lbDelayTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.FontSizeCustom = 0F;
            this.lbTime.Location = new System.Drawing.Point(3, 0);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(38, 19);
            this.lbTime.TabIndex = 13;
            this.lbTime.Text = "Time";
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbTime
            // 
            this.nbTime.AutoSize = true;
            this.nbTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbTime.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.nbTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTime.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);//black
            this.nbTime.Location = new System.Drawing.Point(95, 4);
            this.nbTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbTime.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTime.Name = "nbTime";
            this.nbTime.Size = new System.Drawing.Size(117, 26);
            this.nbTime.TabIndex = 15;
            this.nbTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbTime.Unit = "x100ms";
            this.nbTime.UseSelectable = true;
            this.nbTime.ValueChanged += new System.EventHandler(this.nbTime_ValueChanged);
            // 
            // lbPattern
            // 
            this.lbPattern.AutoSize = true;
            this.lbPattern.FontSizeCustom = 0F;
            this.lbPattern.Location = new System.Drawing.Point(3, 34);
            this.lbPattern.Name = "lbPattern";
            this.lbPattern.Size = new System.Drawing.Size(51, 19);
            this.lbPattern.TabIndex = 13;
            this.lbPattern.Text = "Pattern";
            this.lbPattern.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBlockP
            // 
            this.lbBlockP.AutoSize = true;
            this.lbBlockP.FontSizeCustom = 0F;
            this.lbBlockP.Location = new System.Drawing.Point(3, 69);
            this.lbBlockP.Name = "lbBlockP";
            this.lbBlockP.Size = new System.Drawing.Size(86, 19);
            this.lbBlockP.TabIndex = 13;
            this.lbBlockP.Text = "Block Pattern";
            this.lbBlockP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPatternLed
            // 
            this.cbPatternLed.AutoSize = true;
            this.cbPatternLed.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbPatternLed.Editable = true;
            this.cbPatternLed.FormattingEnabled = true;
            this.cbPatternLed.ImageItem = false;
            this.cbPatternLed.ImageList = null;
            this.cbPatternLed.ItemHeight = 23;
            this.cbPatternLed.Location = new System.Drawing.Point(95, 37);
            this.cbPatternLed.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbPatternLed.Module = null;
            this.cbPatternLed.Name = "cbPatternLed";
            this.cbPatternLed.NoModule = false;
            this.cbPatternLed.Nullable = true;
            this.cbPatternLed.PromptText = "";
            this.cbPatternLed.SelectedIndex = -1;
            this.cbPatternLed.SelectedItem = null;
            this.cbPatternLed.Size = new System.Drawing.Size(214, 29);
            this.cbPatternLed.TabIndex = 18;
            this.cbPatternLed.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbPatternLed.UseSelectable = true;
            this.cbPatternLed.WithEmptyItem = true;
            this.cbPatternLed.SelectionChangeCommitted += new System.EventHandler(this.cbPatternLed_SelectionChangeCommitted);
            // 
            // nbBlockP
            // 
            this.nbBlockP.AutoSize = true;
            this.nbBlockP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbBlockP.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.nbBlockP.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbBlockP.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);//black
            this.nbBlockP.Location = new System.Drawing.Point(95, 73);
            this.nbBlockP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbBlockP.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbBlockP.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbBlockP.Name = "nbBlockP";
            this.nbBlockP.Size = new System.Drawing.Size(72, 26);
            this.nbBlockP.TabIndex = 15;
            this.nbBlockP.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbBlockP.Unit = "";
            this.nbBlockP.UseSelectable = true;
            this.nbBlockP.ValueChanged += new System.EventHandler(this.nbBlockP_ValueChanged);
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lbDescription, 0, 0);
            this.tlpMain.Controls.Add(this.txtDesc, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(321, 49);
            this.tlpMain.TabIndex = 0;
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
            this.lbDescription.FontSizeCustom = 0F;
            this.lbDescription.Location = new System.Drawing.Point(3, 0);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(74, 19);
            this.lbDescription.TabIndex = 0;
            this.lbDescription.Text = "Description";
            // 
            // txtDesc
            // 
            this.txtDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDesc.Lines = new string[0];
            this.txtDesc.Location = new System.Drawing.Point(3, 22);
            this.txtDesc.MaxLength = 32767;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.PasswordChar = '\0';
            this.txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDesc.SelectedText = "";
            this.txtDesc.Size = new System.Drawing.Size(315, 24);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel1.ColumnCount = 1;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.Controls.Add(this.tlpBottom, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.tlpMain, 0, 0);
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(3, 20);
            this.metroDBLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 2;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(321, 186);
            this.metroDBLayoutPanel1.TabIndex = 4;
            // 
            // PanelDriverPatternAnalog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.gbInfo);
            this.Name = "PanelDriverPatternAnalog";
            this.Size = new System.Drawing.Size(327, 222);
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            this.tlpBottom.ResumeLayout(false);
            this.tlpBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbBlockP)).EndInit();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroGroupBox gbInfo;
        private System.Windows.Forms.DBLayoutPanel tlpBottom;
        private CustomControls.ControlValue nbDelayTime;
        private MetroFramework.Controls.MetroLabel lbDelayTime;
        private MetroFramework.Controls.MetroLabel lbTime;
        private CustomControls.ControlValue nbTime;
        private MetroFramework.Controls.MetroLabel lbPattern;
        private MetroFramework.Controls.MetroLabel lbBlockP;
        private CustomControls.ComboBoxPatternLed cbPatternLed;
        private CustomControls.ControlValue nbBlockP;
        private System.Windows.Forms.DBLayoutPanel tlpMain;
        private MetroFramework.Controls.MetroLabel lbDescription;
        private MetroFramework.Controls.MetroTextBox txtDesc;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
    }
}
