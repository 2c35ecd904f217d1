namespace EvvaRio.CustomControls
{
    partial class DirectDataCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel();
            this.cbBasket = new EvvaRio.CustomControls.ComboBoxBasket();
            this.nbValue = new EvvaRio.CustomControls.ControlValue();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbValue)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute,
                20F));
            this.tlpMain.Controls.Add(this.nbValue, 1, 0);
            this.tlpMain.Controls.Add(this.cbBasket, 0, 0);
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(306, 29);
            this.tlpMain.TabIndex = 1;
            // 
            // cbBasket
            // 
            this.cbBasket.AutoSize = true;
            this.cbBasket.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbBasket.Editable = true;
            this.cbBasket.FormattingEnabled = true;
            this.cbBasket.ImageItem = false;
            this.cbBasket.ImageList = null;
            this.cbBasket.ItemHeight = 23;
            this.cbBasket.Location = new System.Drawing.Point(0, 0);
            this.cbBasket.Margin = new System.Windows.Forms.Padding(0);
            this.cbBasket.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbBasket.Module = null;
            this.cbBasket.Name = "cbBasket";
            this.cbBasket.Nullable = true;
            this.cbBasket.PromptText = "";
            this.cbBasket.SelectedIndex = -1;
            this.cbBasket.SelectedItem = null;
            this.cbBasket.Size = new System.Drawing.Size(199, 29);
            this.cbBasket.TabIndex = 1;
            this.cbBasket.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
            this.cbBasket.UseSelectable = true;
            this.cbBasket.WithEmptyItem = false;
            this.cbBasket.SelectionChangeCommitted += new System.EventHandler(this.cbBasket_SelectionChangeCommitted);
            // 
            // nbValue
            // 
            this.nbValue.AutoSize = true;
            this.nbValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbValue.Location = new System.Drawing.Point(199, 0);
            this.nbValue.Margin = new System.Windows.Forms.Padding(0);
            this.nbValue.Maximum = new decimal(new int[]
            {
                0,
                0,
                0,
                0
            });
            this.nbValue.Minimum = new decimal(new int[]
            {
                0,
                0,
                0,
                0
            });
            this.nbValue.Name = "nbValue";
            this.nbValue.Size = new System.Drawing.Size(107, 26);
            this.nbValue.TabIndex = 2;
            this.nbValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbValue.Unit = "x100ms";
            this.nbValue.UseSelectable = true;
            this.nbValue.ValueChanged += new System.EventHandler(this.nbValue_ValueChanged);
            // 
            // DirectDataCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlpMain);
            this.Name = "DirectDataCtrl";
            this.Size = new System.Drawing.Size(306, 29);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DBLayoutPanel tlpMain;
        private ComboBoxBasket cbBasket;
        private ControlValue nbValue;
    }
}
