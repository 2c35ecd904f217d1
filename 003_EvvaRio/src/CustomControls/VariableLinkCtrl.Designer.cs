namespace EvvaRio.CustomControls
{
	partial class VariableLinkCtrl
	{
		/// <summary> 
		/// Variabile di progettazione necessaria.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Pulire le risorse in uso.
		/// </summary>
		/// <param name="disposing">true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariableLinkCtrl));
			this.toolTip = new MetroFramework.Components.MetroToolTip();
			this.cbPhysical = new EvvaRio.CustomControls.ComboBoxBaseList();
			this.cbDictionaryAction = new EvvaRio.CustomControls.ComboBoxDictionary();
			this.ckUsed = new MetroFramework.Controls.MetroCheckBox();
			this.pbImage = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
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
			// cbPhysical
			// 
			this.cbPhysical.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cbPhysical.Editable = false;
			this.cbPhysical.FormattingEnabled = true;
			this.cbPhysical.ImageItem = false;
			this.cbPhysical.ImageList = null;
			this.cbPhysical.ItemHeight = 19;
			this.cbPhysical.Location = new System.Drawing.Point(50, 28);
			this.cbPhysical.LockExternalEvent = false;
			this.cbPhysical.Margin = new System.Windows.Forms.Padding(2);
			this.cbPhysical.Module = null;
			this.cbPhysical.Name = "cbPhysical";
			this.cbPhysical.NoModule = true;
			this.cbPhysical.Nullable = false;
			this.cbPhysical.PromptText = "";
			this.cbPhysical.SelectedIndex = -1;
			this.cbPhysical.SelectedItem = null;
			this.cbPhysical.Size = new System.Drawing.Size(222, 25);
			this.cbPhysical.TabIndex = 2;
			this.cbPhysical.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
			this.cbPhysical.UseSelectable = true;
			this.cbPhysical.WithEmptyItem = false;
			this.cbPhysical.SelectionChangeCommitted += new System.EventHandler(this.cbPhysical_SelectionChangeCommitted);
			// 
			// cbDictionaryAction
			// 
			this.cbDictionaryAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cbDictionaryAction.Editable = true;
			this.cbDictionaryAction.FormattingEnabled = true;
			this.cbDictionaryAction.ImageItem = false;
			this.cbDictionaryAction.ImageList = null;
			this.cbDictionaryAction.ItemHeight = 19;
			this.cbDictionaryAction.Location = new System.Drawing.Point(23, 2);
			this.cbDictionaryAction.LockExternalEvent = false;
			this.cbDictionaryAction.Margin = new System.Windows.Forms.Padding(2);
			this.cbDictionaryAction.MinimumSize = new System.Drawing.Size(220, 25);
			this.cbDictionaryAction.Module = null;
			this.cbDictionaryAction.Name = "cbDictionaryAction";
			this.cbDictionaryAction.NoModule = true;
			this.cbDictionaryAction.Nullable = true;
			this.cbDictionaryAction.PromptText = "";
			this.cbDictionaryAction.SelectedIndex = -1;
			this.cbDictionaryAction.SelectedItem = null;
			this.cbDictionaryAction.Size = new System.Drawing.Size(249, 25);
			this.cbDictionaryAction.TabIndex = 18;
			this.cbDictionaryAction.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
			this.cbDictionaryAction.TypeList = EvvaRio.CustomControls.ComboBoxDictionary.eTypeList.Category;
			this.cbDictionaryAction.UseSelectable = true;
			this.cbDictionaryAction.WithEmptyItem = true;
			this.cbDictionaryAction.SelectionChangeCommitted += new System.EventHandler(this.cbDictionaryAction_SelectionChangeCommitted);
			// 
			// ckUsed
			// 
			this.ckUsed.AutoSize = true;
			this.ckUsed.Location = new System.Drawing.Point(4, 33);
			this.ckUsed.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.ckUsed.Name = "ckUsed";
			this.ckUsed.Size = new System.Drawing.Size(45, 15);
			this.ckUsed.TabIndex = 1;
			this.ckUsed.Text = "Link";
			this.ckUsed.UseSelectable = true;
			this.ckUsed.CheckedChanged += new System.EventHandler(this.ckUsed_CheckedChanged);
			// 
			// pbImage
			// 
			this.pbImage.Location = new System.Drawing.Point(1, 2);
			this.pbImage.Margin = new System.Windows.Forms.Padding(0);
			this.pbImage.Name = "pbImage";
			this.pbImage.Size = new System.Drawing.Size(20, 25);
			this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pbImage.TabIndex = 19;
			this.pbImage.TabStop = false;
			// 
			// VariableLinkCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ckUsed);
			this.Controls.Add(this.cbPhysical);
			this.Controls.Add(this.pbImage);
			this.Controls.Add(this.cbDictionaryAction);
			this.Name = "VariableLinkCtrl";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Size = new System.Drawing.Size(274, 55);
			((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private MetroFramework.Controls.MetroCheckBox ckUsed;
		private ComboBoxBaseList cbPhysical;
		private MetroFramework.Components.MetroToolTip toolTip;
		private ComboBoxDictionary cbDictionaryAction;
		private System.Windows.Forms.PictureBox pbImage;

	}
}
