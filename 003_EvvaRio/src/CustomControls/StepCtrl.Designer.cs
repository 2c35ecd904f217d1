namespace EvvaRio.CustomControls
{
    partial class StepCtrl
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

        private void InitializeComponent()
        {
            this.nbValue = new MetroFramework.Controls.MetroNumericUpDown();
            this.flp = new MetroFramework.Controls.MetroFlowLayoutPanel();
            this.cbVariable = new ComboBoxVariableCode();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel();
            this.nbBlk = new MetroFramework.Controls.MetroNumericUpDown();
            this.lbBlk = new MetroFramework.Controls.MetroLabel();
            this.cbType = new ComboBoxBase();
            this.lbFormula = new MetroFramework.Controls.MetroLabel();
            this.cbFormula = new ComboBoxFormula();
            ((System.ComponentModel.ISupportInitialize)(this.nbValue)).BeginInit();
            this.flp.SuspendLayout();
            this.metroDBLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbBlk)).BeginInit();
            this.SuspendLayout();
            // 
            // nbValue
            // 
            this.nbValue.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.nbValue.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbValue.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.nbValue.Location = new System.Drawing.Point(214, 1);
            this.nbValue.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.nbValue.MaximumSize = new System.Drawing.Size(100, 0);
            this.nbValue.MinimumSize = new System.Drawing.Size(100, 0);
            this.nbValue.Name = "nbValue";
            this.nbValue.Size = new System.Drawing.Size(100, 26);
            this.nbValue.TabIndex = 0;
            this.nbValue.UseSelectable = true;
            this.nbValue.ValueChanged += new System.EventHandler(this.nbValue_ValueChanged);
            // 
            // flp
            // 
            this.flp.AutoSize = true;
            this.flp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flp.Controls.Add(this.cbVariable);
            this.flp.Controls.Add(this.nbValue);
            this.flp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp.FillControl = true;
            this.flp.FillControlSquare = false;
            this.flp.HideScrollBar = false;
            this.flp.Location = new System.Drawing.Point(173, 3);
            this.flp.Name = "flp";
            this.flp.ResizeControl = true;
            this.flp.Size = new System.Drawing.Size(314, 29);
            this.flp.TabIndex = 4;
            this.flp.WrapContents = false;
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
            this.cbVariable.Size = new System.Drawing.Size(214, 29);
            this.cbVariable.TabIndex = 0;
            this.cbVariable.TypeVariableList = ComboBoxVariableCode.eTypeVariableList.Internal_External;
            this.cbVariable.ToolTipMessage = ComboBoxBaseEdit.eImage.Error;
            this.cbVariable.UseSelectable = true;
            this.cbVariable.WithEmptyItem = false;
            this.cbVariable.SelectionChangeCommitted += new System.EventHandler(this.cbVariable_SelectionChangeCommitted);
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel1.ColumnCount = 2;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.Controls.Add(this.nbBlk, 1, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.lbBlk, 0, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.cbType, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.flp, 1, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbFormula, 0, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.cbFormula, 1, 1);
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 3;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(490, 102);
            this.metroDBLayoutPanel1.TabIndex = 1;
            // 
            // nbBlk
            // 
            this.nbBlk.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.nbBlk.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbBlk.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.nbBlk.Location = new System.Drawing.Point(173, 73);
            this.nbBlk.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.nbBlk.MaximumSize = new System.Drawing.Size(100, 0);
            this.nbBlk.MinimumSize = new System.Drawing.Size(100, 0);
            this.nbBlk.Name = "nbBlk";
            this.nbBlk.Size = new System.Drawing.Size(100, 26);
            this.nbBlk.TabIndex = 0;
            this.nbBlk.UseSelectable = true;
            this.nbBlk.Visible = false;
            this.nbBlk.ValueChanged += new System.EventHandler(this.nbBlk_ValueChanged);
            // 
            // lbBlk
            // 
            this.lbBlk.AutoSize = true;
            this.lbBlk.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbBlk.Location = new System.Drawing.Point(141, 70);
            this.lbBlk.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbBlk.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbBlk.Name = "lbBlk";
            this.lbBlk.Size = new System.Drawing.Size(26, 26);
            this.lbBlk.TabIndex = 7;
            this.lbBlk.Text = "Blk";
            this.lbBlk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbBlk.Visible = false;
            // 
            // cbType
            // 
            this.cbType.FormattingEnabled = true;
            this.cbType.ImageItem = false;
            this.cbType.ImageList = null;
            this.cbType.ItemHeight = 23;
            this.cbType.Location = new System.Drawing.Point(0, 3);
            this.cbType.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.cbType.Name = "cbType";
            this.cbType.Nullable = false;
            this.cbType.Size = new System.Drawing.Size(170, 29);
            this.cbType.TabIndex = 0;
            this.cbType.UseSelectable = true;
            this.cbType.SelectionChangeCommitted += new System.EventHandler(this.cbType_SelectionChangeCommitted);
            // 
            // lbFormula
            // 
            this.lbFormula.AutoSize = true;
            this.lbFormula.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbFormula.Location = new System.Drawing.Point(109, 35);
            this.lbFormula.Name = "lbFormula";
            this.lbFormula.Size = new System.Drawing.Size(58, 35);
            this.lbFormula.TabIndex = 5;
            this.lbFormula.Text = "Formula";
            this.lbFormula.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbFormula
            // 
            this.cbFormula.AutoSize = true;
            this.cbFormula.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbFormula.Editable = true;
            this.cbFormula.FormattingEnabled = true;
            this.cbFormula.ImageItem = false;
            this.cbFormula.ImageList = null;
            this.cbFormula.ItemHeight = 23;
            this.cbFormula.Location = new System.Drawing.Point(173, 38);
            this.cbFormula.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbFormula.Module = null;
            this.cbFormula.Name = "cbFormula";
            this.cbFormula.Nullable = true;
            this.cbFormula.PromptText = "";
            this.cbFormula.SelectedIndex = -1;
            this.cbFormula.SelectedItem = null;
            this.cbFormula.Size = new System.Drawing.Size(199, 29);
            this.cbFormula.TabIndex = 6;
            this.cbFormula.ToolTipMessage = ComboBoxBaseEdit.eImage.None;
            this.cbFormula.UseSelectable = true;
            this.cbFormula.WithEmptyItem = true;
            this.cbFormula.SelectionChangeCommitted += new System.EventHandler(this.cbFormula_SelectionChangeCommitted);
            // 
            // StepCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.metroDBLayoutPanel1);
            this.Name = "StepCtrl";
            this.Size = new System.Drawing.Size(490, 102);
            ((System.ComponentModel.ISupportInitialize)(this.nbValue)).EndInit();
            this.flp.ResumeLayout(false);
            this.flp.PerformLayout();
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbBlk)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComboBoxBase cbType;
        private ComboBoxVariableCode cbVariable;
        private MetroFramework.Controls.MetroNumericUpDown nbValue;
        private MetroFramework.Controls.MetroFlowLayoutPanel flp;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private MetroFramework.Controls.MetroNumericUpDown nbBlk;
        private MetroFramework.Controls.MetroLabel lbBlk;
        private MetroFramework.Controls.MetroLabel lbFormula;
        private ComboBoxFormula cbFormula;
    }
}
