namespace EvvaRio.Controls
{
    partial class GatewayPortControl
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
            this.numericValue = new MetroFramework.Controls.MetroNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericValue)).BeginInit();
            this.SuspendLayout();
            // 
            // numericValue
            // 
            this.numericValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.numericValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.numericValue.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.numericValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.numericValue.Location = new System.Drawing.Point(0, 0);
            this.numericValue.Margin = new System.Windows.Forms.Padding(0);
            this.numericValue.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericValue.Name = "numericValue";
            this.numericValue.Size = new System.Drawing.Size(100, 26);
            this.numericValue.TabIndex = 0;
            this.numericValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericValue.UseSelectable = true;
            this.numericValue.Value = new decimal(new int[] {
            8080,
            0,
            0,
            0});
            // 
            // GatewayPortControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.numericValue);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(100, 26);
            this.Name = "GatewayPortControl";
            this.Size = new System.Drawing.Size(100, 26);
            ((System.ComponentModel.ISupportInitialize)(this.numericValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroNumericUpDown numericValue;
    }
}
