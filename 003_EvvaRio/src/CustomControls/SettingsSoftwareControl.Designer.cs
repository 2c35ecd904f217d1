namespace EvvaRio.CustomControls
{
    partial class SettingsSoftwareControl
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
            this.components = new System.ComponentModel.Container();
            this.tlPanel = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rbDark = new MetroFramework.Controls.MetroRadioButton();
            this.rbSilver = new MetroFramework.Controls.MetroRadioButton();
            this.rbLight = new MetroFramework.Controls.MetroRadioButton();
            this.lbStyle = new MetroFramework.Controls.MetroLabel();
            this.cbStyle = new EvvaRio.CustomControls.ComboBoxBase();
            this.lbTheme = new MetroFramework.Controls.MetroLabel();
            this.lbLanguage = new MetroFramework.Controls.MetroLabel();
            this.comboBoxLanguage = new EvvaRio.CustomControls.ComboBoxLanguage();
            this.tlPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlPanel
            // 
            this.tlPanel.AutoSize = true;
            this.tlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlPanel.BackColor = System.Drawing.Color.Transparent;
            this.tlPanel.ColumnCount = 1;
            this.tlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlPanel.Controls.Add(this.tableLayoutPanel1, 0, 5);
            this.tlPanel.Controls.Add(this.lbStyle, 0, 2);
            this.tlPanel.Controls.Add(this.cbStyle, 0, 3);
            this.tlPanel.Controls.Add(this.lbTheme, 0, 4);
            this.tlPanel.Controls.Add(this.lbLanguage, 0, 0);
            this.tlPanel.Controls.Add(this.comboBoxLanguage, 0, 1);
            this.tlPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlPanel.Location = new System.Drawing.Point(0, 0);
            this.tlPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tlPanel.Name = "tlPanel";
            this.tlPanel.RowCount = 6;
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlPanel.Size = new System.Drawing.Size(250, 180);
            this.tlPanel.TabIndex = 15;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.rbDark, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.rbSilver, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.rbLight, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 145);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(250, 35);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // rbDark
            // 
            this.rbDark.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbDark.AutoSize = true;
            this.rbDark.Location = new System.Drawing.Point(166, 10);
            this.rbDark.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.rbDark.Name = "rbDark";
            this.rbDark.Size = new System.Drawing.Size(47, 15);
            this.rbDark.TabIndex = 12;
            this.rbDark.Text = "Dark";
            this.rbDark.UseSelectable = true;
            this.rbDark.CheckedChanged += new System.EventHandler(this.rbTheme_CheckedChanged);
            // 
            // rbSilver
            // 
            this.rbSilver.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbSilver.AutoSize = true;
            this.rbSilver.Location = new System.Drawing.Point(83, 10);
            this.rbSilver.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.rbSilver.Name = "rbSilver";
            this.rbSilver.Size = new System.Drawing.Size(51, 15);
            this.rbSilver.TabIndex = 12;
            this.rbSilver.Text = "Silver";
            this.rbSilver.UseSelectable = true;
            this.rbSilver.CheckedChanged += new System.EventHandler(this.rbTheme_CheckedChanged);
            // 
            // rbLight
            // 
            this.rbLight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbLight.AutoSize = true;
            this.rbLight.Checked = true;
            this.rbLight.Location = new System.Drawing.Point(0, 10);
            this.rbLight.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.rbLight.Name = "rbLight";
            this.rbLight.Size = new System.Drawing.Size(50, 15);
            this.rbLight.TabIndex = 13;
            this.rbLight.TabStop = true;
            this.rbLight.Text = "Light";
            this.rbLight.UseSelectable = true;
            this.rbLight.CheckedChanged += new System.EventHandler(this.rbTheme_CheckedChanged);
            // 
            // lbStyle
            // 
            this.lbStyle.AutoSize = true;
            this.lbStyle.Location = new System.Drawing.Point(0, 63);
            this.lbStyle.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lbStyle.Name = "lbStyle";
            this.lbStyle.Size = new System.Drawing.Size(36, 19);
            this.lbStyle.TabIndex = 11;
            this.lbStyle.Text = "Style";
            this.lbStyle.UseStyleColors = true;
            // 
            // cbStyle
            // 
            this.cbStyle.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbStyle.FormattingEnabled = true;
            this.cbStyle.ImageItem = false;
            this.cbStyle.ImageList = null;
            this.cbStyle.ItemHeight = 23;
            this.cbStyle.Location = new System.Drawing.Point(0, 88);
            this.cbStyle.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.cbStyle.Name = "cbStyle";
            this.cbStyle.Nullable = false;
            this.cbStyle.PromptText = "Select style...";
            this.cbStyle.Size = new System.Drawing.Size(250, 29);
            this.cbStyle.TabIndex = 14;
            this.cbStyle.UseSelectable = true;
            this.cbStyle.SelectionChangeCommitted += new System.EventHandler(this.cbStyle_SelectionChangeCommitted);
            // 
            // lbTheme
            // 
            this.lbTheme.AutoSize = true;
            this.lbTheme.Location = new System.Drawing.Point(0, 123);
            this.lbTheme.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lbTheme.Name = "lbTheme";
            this.lbTheme.Size = new System.Drawing.Size(49, 19);
            this.lbTheme.TabIndex = 10;
            this.lbTheme.Text = "Theme";
            this.lbTheme.UseStyleColors = true;
            // 
            // lbLanguage
            // 
            this.lbLanguage.AutoSize = true;
            this.lbLanguage.Location = new System.Drawing.Point(0, 3);
            this.lbLanguage.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lbLanguage.Name = "lbLanguage";
            this.lbLanguage.Size = new System.Drawing.Size(66, 19);
            this.lbLanguage.TabIndex = 11;
            this.lbLanguage.Text = "Language";
            this.lbLanguage.UseStyleColors = true;
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxLanguage.Event = true;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.ImageItem = false;
            this.comboBoxLanguage.ImageList = null;
            this.comboBoxLanguage.ItemHeight = 23;
            this.comboBoxLanguage.Languages = null;
            this.comboBoxLanguage.Location = new System.Drawing.Point(0, 28);
            this.comboBoxLanguage.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Nullable = false;
            this.comboBoxLanguage.Size = new System.Drawing.Size(250, 29);
            this.comboBoxLanguage.TabIndex = 17;
            this.comboBoxLanguage.UseSelectable = true;
            // 
            // SettingsSoftwareControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlPanel);
            this.MinimumSize = new System.Drawing.Size(250, 180);
            this.Name = "SettingsSoftwareControl";
            this.Size = new System.Drawing.Size(250, 180);
            this.tlPanel.ResumeLayout(false);
            this.tlPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroRadioButton rbDark;
        private MetroFramework.Controls.MetroRadioButton rbLight;
        private EvvaRio.CustomControls.ComboBoxBase cbStyle;
        private MetroFramework.Controls.MetroLabel lbTheme;
        private MetroFramework.Controls.MetroLabel lbStyle;
        private MetroFramework.Controls.MetroRadioButton rbSilver;
        private System.Windows.Forms.DBLayoutPanel tlPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MetroFramework.Controls.MetroLabel lbLanguage;
        private EvvaRio.CustomControls.ComboBoxLanguage comboBoxLanguage;
    }
}
