namespace EvvaRio.CustomControls
{
    partial class OperandoRelayCtrl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel();
            this.nbValue = new ControlValue();
            this.cbOp = new MetroFramework.Controls.MetroComboBox();
            this.cbVariable = new ComboBoxVariableCode();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbValue)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.nbValue, 0, 0);
            this.tlpMain.Controls.Add(this.cbOp, 0, 0);
            this.tlpMain.Controls.Add(this.cbVariable, 0, 0);
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpMain.Size = new System.Drawing.Size(324, 29);
            this.tlpMain.TabIndex = 1;
            // 
            // nbValue
            // 
            this.nbValue.AutoSize = true;
            this.nbValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbValue.Location = new System.Drawing.Point(262, 1);
            this.nbValue.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.nbValue.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbValue.Name = "nbValue";
            this.nbValue.Size = new System.Drawing.Size(62, 26);
            this.nbValue.TabIndex = 2;
            this.nbValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbValue.Unit = "";
            this.nbValue.UseSelectable = true;
            this.nbValue.ValueChanged += new System.EventHandler(this.nbValue_ValueChanged);
            // 
            // cbOp
            // 
            this.cbOp.FormattingEnabled = true;
            this.cbOp.ImageItem = false;
            this.cbOp.ImageList = null;
            this.cbOp.ItemHeight = 23;
            this.cbOp.Location = new System.Drawing.Point(199, 0);
            this.cbOp.Margin = new System.Windows.Forms.Padding(0);
            this.cbOp.Name = "cbOp";
            this.cbOp.Size = new System.Drawing.Size(60, 29);
            this.cbOp.TabIndex = 3;
            this.cbOp.UseSelectable = true;
            this.cbOp.SelectionChangeCommitted += new System.EventHandler(this.cbOp_SelectionChangeCommitted);
            // 
            // cbVariable
            // 
            this.cbVariable.AutoSize = true;
            this.cbVariable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariable.Editable = true;
            this.cbVariable.FormattingEnabled = true;
            this.cbVariable.ImageItem = false;
            this.cbVariable.ImageList = null;
            this.cbVariable.ItemHeight = 23;
            this.cbVariable.Location = new System.Drawing.Point(0, 0);
            this.cbVariable.Margin = new System.Windows.Forms.Padding(0);
            this.cbVariable.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariable.Module = null;
            this.cbVariable.Name = "cbVariable";
            this.cbVariable.Nullable = true;
            this.cbVariable.PromptText = "";
            this.cbVariable.SelectedIndex = -1;
            this.cbVariable.SelectedItem = null;
            this.cbVariable.Size = new System.Drawing.Size(199, 29);
            this.cbVariable.TabIndex = 0;
            this.cbVariable.ToolTipMessage = ComboBoxBaseEdit.eImage.None;
            this.cbVariable.UseSelectable = true;
            this.cbVariable.WithEmptyItem = true;
            this.cbVariable.SelectionChangeCommitted += new System.EventHandler(this.cbVariable_SelectionChangeCommitted);
            // 
            // OperandoRelayCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlpMain);
            this.Name = "OperandoRelayCtrl";
            this.Size = new System.Drawing.Size(324, 29);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ComboBoxVariableCode cbVariable;
        private System.Windows.Forms.DBLayoutPanel tlpMain;
        private ControlValue nbValue;
        private MetroFramework.Controls.MetroComboBox cbOp;
    }
}
