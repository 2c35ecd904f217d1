namespace EvvaRio.Forms.Wizard
{
    partial class FormConnection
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.metroDBLayoutPanel2 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.pbConnection = new System.Windows.Forms.PictureBox();
            this.lbAction = new MetroFramework.Controls.MetroLabel();
            this.frbVariableIn = new EvvaRio.CustomControls.FlowRadioButtonBaseData();
            this.btOK = new MetroFramework.Controls.MetroButton();
            this.pbIn = new System.Windows.Forms.PictureBox();
            this.lbStimulus = new MetroFramework.Controls.MetroLabel();
            this.frbVariableOut = new EvvaRio.CustomControls.FlowRadioButtonBaseData();
            this.pbOut = new System.Windows.Forms.PictureBox();
            this.lbExtraStimulus = new MetroFramework.Controls.MetroLabel();
            this.cbStimulus = new EvvaRio.CustomControls.ComboBoxStimulus();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.metroDBLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOut)).BeginInit();
            this.SuspendLayout();
            // 
            // metroDBLayoutPanel2
            // 
            this.metroDBLayoutPanel2.AutoSize = true;
            this.metroDBLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel2.ColumnCount = 5;
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.metroDBLayoutPanel2.Controls.Add(this.pbConnection, 2, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.lbAction, 3, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.frbVariableIn, 0, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.btOK, 4, 3);
            this.metroDBLayoutPanel2.Controls.Add(this.pbIn, 1, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.lbStimulus, 0, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.frbVariableOut, 3, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.pbOut, 4, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.lbExtraStimulus, 0, 2);
            this.metroDBLayoutPanel2.Controls.Add(this.cbStimulus, 0, 3);
            this.metroDBLayoutPanel2.Location = new System.Drawing.Point(5, 31);
            this.metroDBLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel2.Name = "metroDBLayoutPanel2";
            this.metroDBLayoutPanel2.RowCount = 4;
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.Size = new System.Drawing.Size(488, 196);
            this.metroDBLayoutPanel2.TabIndex = 0;
            // 
            // pbConnection
            // 
            this.pbConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbConnection.Image = EvvaRio.Properties.Resources.Link_50;
            this.pbConnection.Location = new System.Drawing.Point(235, 39);
            this.pbConnection.Margin = new System.Windows.Forms.Padding(12, 3, 12, 0);
            this.pbConnection.Name = "pbConnection";
            this.pbConnection.Size = new System.Drawing.Size(24, 24);
            this.pbConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbConnection.TabIndex = 1;
            this.pbConnection.TabStop = false;
            // 
            // lbAction
            // 
            this.lbAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbAction.AutoSize = true;
            this.lbAction.Location = new System.Drawing.Point(274, 0);
            this.lbAction.Name = "lbAction";
            this.lbAction.Size = new System.Drawing.Size(46, 36);
            this.lbAction.TabIndex = 0;
            this.lbAction.Text = "Action";
            this.lbAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frbVariableIn
            // 
            this.frbVariableIn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.frbVariableIn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.metroDBLayoutPanel2.SetColumnSpan(this.frbVariableIn, 2);
            this.frbVariableIn.Dock = System.Windows.Forms.DockStyle.Top;
            this.frbVariableIn.FillControl = false;
            this.frbVariableIn.FillControlSquare = false;
            this.frbVariableIn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.frbVariableIn.HideScrollBar = false;
            this.frbVariableIn.Location = new System.Drawing.Point(3, 39);
            this.frbVariableIn.Name = "frbVariableIn";
            this.frbVariableIn.ResizeControl = true;
            this.frbVariableIn.Size = new System.Drawing.Size(217, 100);
            this.frbVariableIn.TabIndex = 2;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackgroundImageInverted = true;
            this.btOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btOK.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btOK.BackgroundImageZoom = 100;
            this.btOK.Location = new System.Drawing.Point(410, 170);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "OK";
            this.btOK.UseSelectable = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // pbIn
            // 
            this.pbIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbIn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbIn.Location = new System.Drawing.Point(190, 3);
            this.pbIn.Name = "pbIn";
            this.pbIn.Size = new System.Drawing.Size(30, 30);
            this.pbIn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbIn.TabIndex = 1;
            this.pbIn.TabStop = false;
            // 
            // lbStimulus
            // 
            this.lbStimulus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbStimulus.AutoSize = true;
            this.lbStimulus.Location = new System.Drawing.Point(3, 0);
            this.lbStimulus.Name = "lbStimulus";
            this.lbStimulus.Size = new System.Drawing.Size(57, 36);
            this.lbStimulus.TabIndex = 0;
            this.lbStimulus.Text = "Stimulus";
            this.lbStimulus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frbVariableOut
            // 
            this.frbVariableOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.frbVariableOut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.metroDBLayoutPanel2.SetColumnSpan(this.frbVariableOut, 2);
            this.frbVariableOut.Dock = System.Windows.Forms.DockStyle.Top;
            this.frbVariableOut.FillControl = false;
            this.frbVariableOut.FillControlSquare = false;
            this.frbVariableOut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.frbVariableOut.HideScrollBar = false;
            this.frbVariableOut.Location = new System.Drawing.Point(274, 39);
            this.frbVariableOut.Name = "frbVariableOut";
            this.frbVariableOut.ResizeControl = true;
            this.frbVariableOut.Size = new System.Drawing.Size(211, 100);
            this.frbVariableOut.TabIndex = 2;
            this.frbVariableOut.CheckedChanged += new System.EventHandler(this.frbVariableOut_CheckedChanged);
            // 
            // pbOut
            // 
            this.pbOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbOut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbOut.Location = new System.Drawing.Point(455, 3);
            this.pbOut.Name = "pbOut";
            this.pbOut.Size = new System.Drawing.Size(30, 30);
            this.pbOut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbOut.TabIndex = 1;
            this.pbOut.TabStop = false;
            // 
            // lbExtraStimulus
            // 
            this.lbExtraStimulus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbExtraStimulus.AutoSize = true;
            this.metroDBLayoutPanel2.SetColumnSpan(this.lbExtraStimulus, 2);
            this.lbExtraStimulus.Location = new System.Drawing.Point(3, 142);
            this.lbExtraStimulus.Name = "lbExtraStimulus";
            this.lbExtraStimulus.Size = new System.Drawing.Size(90, 19);
            this.lbExtraStimulus.TabIndex = 0;
            this.lbExtraStimulus.Text = "Extra Stimulus";
            this.lbExtraStimulus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbStimulus
            // 
            this.metroDBLayoutPanel2.SetColumnSpan(this.cbStimulus, 2);
            this.cbStimulus.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbStimulus.FormattingEnabled = true;
            this.cbStimulus.ImageItem = true;
            this.cbStimulus.ImageList = null;
            this.cbStimulus.ItemHeight = 23;
            this.cbStimulus.Location = new System.Drawing.Point(3, 164);
            this.cbStimulus.Name = "cbStimulus";
            this.cbStimulus.Nullable = true;
            this.cbStimulus.Size = new System.Drawing.Size(217, 29);
            this.cbStimulus.TabIndex = 4;
            this.cbStimulus.UseSelectable = true;
            // 
            // FormConnection
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(569, 403);
            this.Controls.Add(this.metroDBLayoutPanel2);
            this.FontSize = MetroFramework.MetroFormSize.Medium;
            this.FontSizeCustom = 15F;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConnection";
            this.Padding = new System.Windows.Forms.Padding(5, 25, 5, 5);
            this.Resizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connection";
            this.Controls.SetChildIndex(this.metroDBLayoutPanel2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.metroDBLayoutPanel2.ResumeLayout(false);
            this.metroDBLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOut)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel2;
        private MetroFramework.Controls.MetroLabel lbStimulus;
        private MetroFramework.Controls.MetroLabel lbAction;
        private System.Windows.Forms.PictureBox pbIn;
        private System.Windows.Forms.PictureBox pbConnection;
        private System.Windows.Forms.PictureBox pbOut;
        private CustomControls.FlowRadioButtonBaseData frbVariableIn;
        private CustomControls.FlowRadioButtonBaseData frbVariableOut;
        private MetroFramework.Controls.MetroButton btOK;
        private MetroFramework.Controls.MetroLabel lbExtraStimulus;
        private EvvaRio.CustomControls.ComboBoxStimulus cbStimulus;
    }
}
