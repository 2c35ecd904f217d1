using System;
using System.Windows.Forms;

namespace EvvaRio.DockContents
{
	partial class FormPropertiesProject
	{
		private System.ComponentModel.IContainer components = null;
		private DBLayoutPanel tlp;
		private MetroFramework.Controls.MetroLabel lbPrjName;
		private MetroFramework.Controls.MetroTextBox txtProjectName;
		private MetroFramework.Controls.MetroLabel lbNote;
		private MetroFramework.Controls.MetroTextBox txtNotes;
		private MetroFramework.Controls.MetroLabel lbUser;
		private MetroFramework.Controls.MetroTextBox txtProjectUser;
		private MetroFramework.Controls.MetroLabel lbCode;
		private MetroFramework.Controls.MetroTextBox txtProjectCode;
		private EvvaRio.Panels.ProjectSystemParameters projectSystemParametersControl;
		private MetroFramework.Controls.MetroLabel lbSystemParameters;
		private MetroFramework.Controls.MetroLabel lbSave;
		private MetroFramework.Controls.MetroCheckBox ckSaveSettingsToFile;
		private Panel panel1;

		protected override Language.Data.LanguageElement[] GetLanguageElements()
		{
			return new Language.Data.LanguageElement[] { lbCode, lbPrjName, lbUser, lbNote, lbSave, ckSaveSettingsToFile, lbSystemParameters };
		}
		ObvaRo.Data.IProject m_element { get { return Global.Instance.Project; } }
		/// <summary>
		/// Costruttore
		/// </summary>
		public FormPropertiesProject()
		{
			InitializeComponent();
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime || DesignMode)
                return;
			RaiseEventAdd(RendaLia.Data.eContext.Load_Prj);
		}
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime || DesignMode)
				return;
			BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
		}		
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			tlp.Width = DisplayRectangle.Width - (VerticalScroll.Visible? VerticalScrollbarSize: 0);
		}
		protected override void OnRefreshElementStatus(object sender, DataSourceChange.Data.Context context, object[] arg)
		{
			base.OnRefreshElementStatus(sender, context, arg);
			if (context == (object)RendaLia.Data.eContext.Load_Prj) 
				RefreshProperties(m_element);			
		}
		private void RefreshProperties(ObvaRo.Data.IProject project)
		{
			m_manual = true;
			txtProjectCode.Text = project.Code.ToString().ToUpper();			
			txtProjectName.Text = project.Name;
			txtProjectUser.Text = project.User;
			txtNotes.Text = project.Notes;
			ckSaveSettingsToFile.Checked = project.SaveSettingToFile;
			m_manual = false;
		}
		private void SetLabelPlan(string text)
		{
		}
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPropertiesProject));
            this.tlp = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.lbPrjName = new MetroFramework.Controls.MetroLabel();
            this.lbUser = new MetroFramework.Controls.MetroLabel();
            this.txtProjectName = new MetroFramework.Controls.MetroTextBox();
            this.txtProjectUser = new MetroFramework.Controls.MetroTextBox();
            this.lbCode = new MetroFramework.Controls.MetroLabel();
            this.txtProjectCode = new MetroFramework.Controls.MetroTextBox();
            this.lbNote = new MetroFramework.Controls.MetroLabel();
            this.txtNotes = new MetroFramework.Controls.MetroTextBox();
            this.lbSystemParameters = new MetroFramework.Controls.MetroLabel();
            this.lbSave = new MetroFramework.Controls.MetroLabel();
            this.ckSaveSettingsToFile = new MetroFramework.Controls.MetroCheckBox();
            this.projectSystemParametersControl = new EvvaRio.Panels.ProjectSystemParameters();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tlp.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.tlp.AutoSize = true;
            this.tlp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp.ColumnCount = 2;
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp.Controls.Add(this.lbPrjName, 0, 1);
            this.tlp.Controls.Add(this.lbUser, 0, 2);
            this.tlp.Controls.Add(this.txtProjectName, 1, 1);
            this.tlp.Controls.Add(this.txtProjectUser, 1, 2);
            this.tlp.Controls.Add(this.lbCode, 0, 0);
            this.tlp.Controls.Add(this.txtProjectCode, 1, 0);
            this.tlp.Controls.Add(this.lbNote, 0, 3);
            this.tlp.Controls.Add(this.txtNotes, 1, 3);
            this.tlp.Controls.Add(this.lbSystemParameters, 0, 5);
            this.tlp.Controls.Add(this.lbSave, 0, 4);
            this.tlp.Controls.Add(this.ckSaveSettingsToFile, 1, 4);
            this.tlp.Controls.Add(this.projectSystemParametersControl, 0, 7);
            this.tlp.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlp.Location = new System.Drawing.Point(0, 0);
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 8;
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp.Size = new System.Drawing.Size(370, 343);
            this.tlp.TabIndex = 0;
            this.lbPrjName.AutoSize = true;
            this.lbPrjName.Location = new System.Drawing.Point(3, 29);
            this.lbPrjName.Name = "lbPrjName";
            this.lbPrjName.Size = new System.Drawing.Size(45, 19);
            this.lbPrjName.TabIndex = 0;
            this.lbPrjName.Text = "Name";
            this.lbPrjName.Visible = false;
            this.lbUser.AutoSize = true;
            this.lbUser.Location = new System.Drawing.Point(3, 58);
            this.lbUser.Name = "lbUser";
            this.lbUser.Size = new System.Drawing.Size(35, 19);
            this.lbUser.TabIndex = 0;
            this.lbUser.Text = "User";
            this.txtProjectName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProjectName.Lines = new string[0];
            this.txtProjectName.Location = new System.Drawing.Point(85, 32);
            this.txtProjectName.MaxLength = 32767;
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.PasswordChar = '\0';
            this.txtProjectName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtProjectName.SelectedText = "";
            this.txtProjectName.Size = new System.Drawing.Size(282, 23);
            this.txtProjectName.TabIndex = 0;
            this.txtProjectName.UseSelectable = true;
            this.txtProjectName.Visible = false;
            this.txtProjectName.TextChanged += new System.EventHandler(this.txtProjectName_TextChanged);
            this.txtProjectUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProjectUser.Lines = new string[0];
            this.txtProjectUser.Location = new System.Drawing.Point(85, 61);
            this.txtProjectUser.MaxLength = 32767;
            this.txtProjectUser.Name = "txtProjectUser";
            this.txtProjectUser.PasswordChar = '\0';
            this.txtProjectUser.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtProjectUser.SelectedText = "";
            this.txtProjectUser.Size = new System.Drawing.Size(282, 23);
            this.txtProjectUser.TabIndex = 1;
            this.txtProjectUser.UseSelectable = true;
            this.txtProjectUser.TextChanged += new System.EventHandler(this.txtProjectUser_TextChanged);
            this.lbCode.AutoSize = true;
            this.lbCode.Location = new System.Drawing.Point(3, 0);
            this.lbCode.Name = "lbCode";
            this.lbCode.Size = new System.Drawing.Size(41, 19);
            this.lbCode.TabIndex = 0;
            this.lbCode.Text = "Code";
            this.lbCode.Visible = false;
            this.txtProjectCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProjectCode.Lines = new string[0];
            this.txtProjectCode.Location = new System.Drawing.Point(85, 3);
            this.txtProjectCode.MaxLength = 32767;
            this.txtProjectCode.Name = "txtProjectCode";
            this.txtProjectCode.PasswordChar = '\0';
            this.txtProjectCode.ReadOnly = true;
            this.txtProjectCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtProjectCode.SelectedText = "";
            this.txtProjectCode.Size = new System.Drawing.Size(282, 23);
            this.txtProjectCode.TabIndex = 0;
            this.txtProjectCode.TabStop = false;
            this.txtProjectCode.UseSelectable = true;
            this.txtProjectCode.Visible = false;
            this.lbNote.AutoSize = true;
            this.lbNote.Location = new System.Drawing.Point(3, 87);
            this.lbNote.Name = "lbNote";
            this.lbNote.Size = new System.Drawing.Size(43, 19);
            this.lbNote.TabIndex = 0;
            this.lbNote.Text = "Notes";
            this.lbNote.Visible = false;
            this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNotes.Lines = new string[] {
        "..."};
            this.txtNotes.Location = new System.Drawing.Point(85, 90);
            this.txtNotes.MaxLength = 32767;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.PasswordChar = '\0';
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNotes.SelectedText = "";
            this.txtNotes.Size = new System.Drawing.Size(282, 44);
            this.txtNotes.TabIndex = 2;
            this.txtNotes.Text = "...";
            this.txtNotes.UseSelectable = true;
            this.txtNotes.Visible = false;
            this.txtNotes.TextChanged += new System.EventHandler(this.txtNotes_TextChanged);
            this.lbSystemParameters.AutoSize = true;
            this.tlp.SetColumnSpan(this.lbSystemParameters, 2);
            this.lbSystemParameters.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbSystemParameters.Location = new System.Drawing.Point(3, 158);
            this.lbSystemParameters.Name = "lbSystemParameters";
            this.lbSystemParameters.Size = new System.Drawing.Size(364, 38);
            this.lbSystemParameters.TabIndex = 0;
            this.lbSystemParameters.Text = "System\r\nParameters";
            this.lbSystemParameters.UseStyleColors = true;
            this.lbSave.Location = new System.Drawing.Point(3, 137);
            this.lbSave.Name = "lbSave";
            this.lbSave.Size = new System.Drawing.Size(76, 19);
            this.lbSave.TabIndex = 7;
            this.lbSave.Text = "Save";
            this.lbSave.WrapToLine = true;
            this.ckSaveSettingsToFile.AutoSize = true;
            this.ckSaveSettingsToFile.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            this.ckSaveSettingsToFile.Location = new System.Drawing.Point(85, 140);
            this.ckSaveSettingsToFile.Name = "ckSaveSettingsToFile";
            this.ckSaveSettingsToFile.Size = new System.Drawing.Size(93, 15);
            this.ckSaveSettingsToFile.TabIndex = 3;
            this.ckSaveSettingsToFile.Text = "Settings to file";
            this.ckSaveSettingsToFile.UseSelectable = true;
            this.ckSaveSettingsToFile.CheckedChanged += new System.EventHandler(this.ckSaveSettingsToFile_CheckedChanged);
            this.projectSystemParametersControl.AutoSize = true;
            this.projectSystemParametersControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp.SetColumnSpan(this.projectSystemParametersControl, 2);
            this.projectSystemParametersControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.projectSystemParametersControl.Location = new System.Drawing.Point(3, 199);
            this.projectSystemParametersControl.Name = "projectSystemParametersControl";
            this.projectSystemParametersControl.Size = new System.Drawing.Size(364, 141);
            this.projectSystemParametersControl.TabIndex = 4;
            this.projectSystemParametersControl.UseSelectable = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tlp);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(372, 526);
            this.panel1.TabIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(372, 532);
            this.Controls.Add(this.panel1);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HorizontalScrollbar = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormPropertiesProject";
            this.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
            this.TabText = "Properties Project";
            this.Text = "Properties Project";
            this.VerticalScrollbar = true;
            this.tlp.ResumeLayout(false);
            this.tlp.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion
	}
}
