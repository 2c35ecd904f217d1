using Language.Data;
namespace EvvaRio.Forms.Development.Panels
{
    partial class DriverLowOutputModulateCtrl
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ture se le risorse gestite devono essere eliminate, false in caso contrario.</param>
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
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.lbPolarityFlag = new MetroFramework.Controls.MetroLabel();
            this.lbTypePilot = new MetroFramework.Controls.MetroLabel();
            this.cbFlagPolarita = new EvvaRio.CustomControls.ComboBoxBase();
            this.cbTypePilot = new EvvaRio.CustomControls.ComboBoxBase();
            this.lbDefaultValue = new MetroFramework.Controls.MetroLabel();
            this.nbDefaultValue = new EvvaRio.CustomControls.ControlValue();
            this.lbExtraInfo = new MetroFramework.Controls.MetroLabel();
            this.ctrlExtraInfo = new EvvaRio.Forms.Development.Panels.Output.DriverLowOutputModulateExtraInfoCtrl();
            this.metroDBLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbDefaultValue)).BeginInit();
            this.SuspendLayout();
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel1.ColumnCount = 2;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel1.Controls.Add(this.lbPolarityFlag, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbTypePilot, 0, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.cbFlagPolarita, 1, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.cbTypePilot, 1, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.lbDefaultValue, 0, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.nbDefaultValue, 1, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.lbExtraInfo, 0, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.ctrlExtraInfo, 0, 4);
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 6;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(270, 153);
            this.metroDBLayoutPanel1.TabIndex = 0;
            // 
            // lbPolarityFlag
            // 
            this.lbPolarityFlag.AutoSize = true;
            this.lbPolarityFlag.Location = new System.Drawing.Point(3, 3);
            this.lbPolarityFlag.Margin = new System.Windows.Forms.Padding(3);
            this.lbPolarityFlag.Name = "lbPolarityFlag";
            this.lbPolarityFlag.Size = new System.Drawing.Size(79, 19);
            this.lbPolarityFlag.TabIndex = 10;
            this.lbPolarityFlag.Text = "Polarity flag";
            this.lbPolarityFlag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTypePilot
            // 
            this.lbTypePilot.AutoSize = true;
            this.lbTypePilot.Location = new System.Drawing.Point(3, 35);
            this.lbTypePilot.Name = "lbTypePilot";
            this.lbTypePilot.Size = new System.Drawing.Size(67, 19);
            this.lbTypePilot.TabIndex = 11;
            this.lbTypePilot.Text = "Type Pilot";
            this.lbTypePilot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbFlagPolarita
            // 
            this.cbFlagPolarita.FormattingEnabled = true;
            this.cbFlagPolarita.ImageItem = false;
            this.cbFlagPolarita.ImageList = null;
            this.cbFlagPolarita.ItemHeight = 23;
            this.cbFlagPolarita.Location = new System.Drawing.Point(95, 3);
            this.cbFlagPolarita.Name = "cbFlagPolarita";
            this.cbFlagPolarita.Nullable = false;
            this.cbFlagPolarita.Size = new System.Drawing.Size(172, 29);
            this.cbFlagPolarita.TabIndex = 1;
            this.cbFlagPolarita.UseSelectable = true;
            this.cbFlagPolarita.SelectionChangeCommitted += new System.EventHandler(this.cbFlagPolarita_SelectionChangeCommitted);
            // 
            // cbTypePilot
            // 
            this.cbTypePilot.FormattingEnabled = true;
            this.cbTypePilot.ImageItem = false;
            this.cbTypePilot.ImageList = null;
            this.cbTypePilot.ItemHeight = 23;
            this.cbTypePilot.Location = new System.Drawing.Point(95, 38);
            this.cbTypePilot.Name = "cbTypePilot";
            this.cbTypePilot.Nullable = false;
            this.cbTypePilot.Size = new System.Drawing.Size(172, 29);
            this.cbTypePilot.TabIndex = 12;
            this.cbTypePilot.UseSelectable = true;
            this.cbTypePilot.SelectionChangeCommitted += new System.EventHandler(this.cbTypePilot_SelectionChangeCommitted);
            // 
            // lbDefaultValue
            // 
            this.lbDefaultValue.AutoSize = true;
            this.lbDefaultValue.Location = new System.Drawing.Point(3, 70);
            this.lbDefaultValue.Name = "lbDefaultValue";
            this.lbDefaultValue.Size = new System.Drawing.Size(86, 19);
            this.lbDefaultValue.TabIndex = 13;
            this.lbDefaultValue.Text = "Default Value";
            this.lbDefaultValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbDefaultValue
            // 
            this.nbDefaultValue.AutoSize = true;
            this.nbDefaultValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbDefaultValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbDefaultValue.Location = new System.Drawing.Point(95, 73);
            this.nbDefaultValue.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbDefaultValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbDefaultValue.Name = "nbDefaultValue";
            this.nbDefaultValue.Size = new System.Drawing.Size(62, 26);
            this.nbDefaultValue.TabIndex = 14;
            this.nbDefaultValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbDefaultValue.Unit = "";
            this.nbDefaultValue.UseSelectable = true;
            this.nbDefaultValue.ValueLeave += new System.EventHandler(this.nbDefaultValue_ValueLeave);
            // 
            // lbExtraInfo
            // 
            this.lbExtraInfo.AutoSize = true;
            this.lbExtraInfo.Location = new System.Drawing.Point(3, 102);
            this.lbExtraInfo.Name = "lbExtraInfo";
            this.lbExtraInfo.Size = new System.Drawing.Size(64, 19);
            this.lbExtraInfo.TabIndex = 13;
            this.lbExtraInfo.Text = "Extra info";
            this.lbExtraInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctrlExtraInfo
            // 
            this.ctrlExtraInfo.AutoSize = true;
            this.ctrlExtraInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel1.SetColumnSpan(this.ctrlExtraInfo, 2);
            this.ctrlExtraInfo.Element = null;
            this.ctrlExtraInfo.Location = new System.Drawing.Point(20, 121);
            this.ctrlExtraInfo.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.ctrlExtraInfo.Name = "ctrlExtraInfo";
            this.ctrlExtraInfo.Size = new System.Drawing.Size(143, 32);
            this.ctrlExtraInfo.TabIndex = 15;
            this.ctrlExtraInfo.TypePilot = ObvaRo.Enum.eTypePilot.Normal;
            this.ctrlExtraInfo.UseSelectable = true;
            this.ctrlExtraInfo.ValueChanged += new System.EventHandler(this.ctrlExtraInfo1_ValueChanged);
            // 
            // DriverLowOutputModulateCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.metroDBLayoutPanel1);
            this.Name = "DriverLowOutputModulateCtrl";
            this.Size = new System.Drawing.Size(270, 153);
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbDefaultValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private MetroFramework.Controls.MetroLabel lbPolarityFlag;
        private MetroFramework.Controls.MetroLabel lbTypePilot;
        private CustomControls.ComboBoxBase cbFlagPolarita;
        private CustomControls.ComboBoxBase cbTypePilot;
        private MetroFramework.Controls.MetroLabel lbDefaultValue;
        private CustomControls.ControlValue nbDefaultValue;
        private MetroFramework.Controls.MetroLabel lbExtraInfo;
        private  Output.DriverLowOutputModulateExtraInfoCtrl ctrlExtraInfo;
    }
}
