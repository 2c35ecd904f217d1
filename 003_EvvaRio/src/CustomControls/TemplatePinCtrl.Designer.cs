using Priletix.Controls;

namespace EvvaRio.CustomControls
{
    partial class TemplatePinCtrl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplatePinCtrl));
            this.toolTip = new MetroFramework.Components.MetroToolTip();
            this.tlp = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.cbChannels = new ComboBoxBaseList();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            this.pb = new System.Windows.Forms.PictureBox();
            this.tlp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.Controls = ((System.Collections.ArrayList)(resources.GetObject("toolTip.Controls")));
            this.toolTip.Name = "toolTip";
            this.toolTip.Style = MetroFramework.MetroColorStyle.Blue;
            this.toolTip.StyleManager = null;
            this.toolTip.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // tlp
            // 
            this.tlp.AutoSize = true;
            this.tlp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp.ColumnCount = 4;
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 223F));
            this.tlp.Controls.Add(this.pbImage, 0, 0);
            this.tlp.Controls.Add(this.cbChannels, 3, 0);
            this.tlp.Controls.Add(this.txtDesc, 1, 0);
            this.tlp.Controls.Add(this.pb, 2, 0);
            this.tlp.Location = new System.Drawing.Point(0, 0);
            this.tlp.Margin = new System.Windows.Forms.Padding(0);
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 1;
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp.Size = new System.Drawing.Size(407, 32);
            this.tlp.TabIndex = 0;
            // 
            // pbImage
            // 
            this.pbImage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pbImage.Image = global::EvvaRio.Properties.Resources.Puzzle_48;
            this.pbImage.Location = new System.Drawing.Point(0, 0);
            this.pbImage.Margin = new System.Windows.Forms.Padding(0);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(31, 31);
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImage.TabIndex = 4;
            this.pbImage.TabStop = false;
            // 
            // cbChannels
            // 
            this.cbChannels.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbChannels.AutoSize = true;
            this.cbChannels.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbChannels.Editable = false;
            this.cbChannels.FormattingEnabled = true;
            this.cbChannels.ImageItem = false;
            this.cbChannels.ImageList = null;
            this.cbChannels.ItemHeight = 19;
            this.cbChannels.Location = new System.Drawing.Point(187, 3);
            this.cbChannels.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.cbChannels.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbChannels.Module = null;
            this.cbChannels.Name = "cbPhysical";
            this.cbChannels.NoModule = true;
            this.cbChannels.Nullable = false;
            this.cbChannels.PromptText = "";
            this.cbChannels.SelectedIndex = -1;
            this.cbChannels.SelectedItem = null;
            this.cbChannels.Size = new System.Drawing.Size(220, 26);
            this.cbChannels.TabIndex = 0;
            this.cbChannels.ToolTipMessage = ComboBoxBaseEdit.eImage.None;
            this.cbChannels.UseSelectable = true;
            this.cbChannels.WithEmptyItem = false;
            // 
            // txtDesc
            // 
            this.txtDesc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDesc.Lines = new string[0];
            this.txtDesc.Location = new System.Drawing.Point(34, 3);
            this.txtDesc.MaxLength = 32767;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.PasswordChar = '\0';
            this.txtDesc.ReadOnly = true;
            this.txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDesc.SelectedText = "";
            this.txtDesc.Size = new System.Drawing.Size(116, 25);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.TabStop = false;
            this.txtDesc.UseSelectable = true;
            // 
            // pb
            // 
            this.pb.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pb.Image = global::EvvaRio.Properties.Resources.Right_52;
            this.pb.Location = new System.Drawing.Point(153, 0);
            this.pb.Margin = new System.Windows.Forms.Padding(0);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(31, 31);
            this.pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb.TabIndex = 3;
            this.pb.TabStop = false;
            // 
            // TemplatePinCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlp);
            this.Name = "TemplatePinCtrl";
            this.Size = new System.Drawing.Size(407, 32);
            this.tlp.ResumeLayout(false);
            this.tlp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MetroFramework.Controls.MetroTextBox txtDesc;
        private ComboBoxBaseList cbChannels;
        private MetroFramework.Components.MetroToolTip toolTip;
        private System.Windows.Forms.DBLayoutPanel tlp;
        private System.Windows.Forms.PictureBox pb;
        private System.Windows.Forms.PictureBox pbImage;
    }
}
