/*
 * Edits the list of LED patterns that belongs to one physical output, using the list-and-detail
 * behaviour of the base module form. Initialize must be given the PhysicalOutput before the list
 * is read, because every read of m_list goes through it. Selecting a grid row puts a copy of that
 * row's pattern into m_element. OnDetailUpdate then fills the controls while m_manual is set, so
 * the change handlers ignore those writes. After that, each user edit records history, writes one
 * field back into m_element and refreshes the button states.
 */
#pragma warning disable
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using ObvaRo.Data;
using Language.Data;
using Language;
using System.Reflection;
using EvvaRio.FormBase;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using ObvaRo.Data.Base_Class;
using EvvaRio.CustomControls;
using MetroFramework;
using RendaLia;
using ID_Label = RendaLia.ID_Label;
using Tables = ObvaRo.Enum.Tables;

namespace EvvaRio.Forms.Administrator
{
    public class FormEditPatternLed : FormBaseListModule
    {
        private IContainer components = null;

        private MetroFramework.Controls.MetroGroupBox gbInfo;
        private MetroFramework.Controls.MetroLabel lbDescription;
        private MetroFramework.Controls.MetroTextBox txtDesc;

        private MetroFramework.Controls.MetroSplitContainer scMain;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel2;
        private MetroFramework.Controls.MetroLabel lbVariableValueLoad;
        private MetroFramework.Controls.MetroCheckBox ckV;
        private ControlValue nbDelayTime;
        private MetroFramework.Controls.MetroLabel lbDelayTime;
        private MetroFramework.Controls.MetroLabel lbBreak;
        private MetroFramework.Controls.MetroLabel lbStatus;
        private MetroFramework.Controls.MetroCheckBox ckBreak;
        private MetroFramework.Controls.MetroCheckBox ckStatus;
        private MetroFramework.Controls.MetroLabel lbPatternOnOff;
        private ComboBoxPatternLedOnOff cbPatternLedOnOff;
        private MetroFramework.Controls.MetroLabel lbTime;
        private ControlValue nbTime;
		private MetroFramework.Controls.MetroLabel lbType;
		private ComboBoxBase cbTypePatten;

		/// <summary>
		/// The components container owns both layout panels, which are constructed with it, so
		/// disposing it releases them before the base form cleans up.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The top panel holds the description and the type selector. The filling panel holds one
        /// row each for value, time, break, status, on/off pattern and delay. The status row starts
        /// hidden, and nbTime and nbDelayTime show their values in steps of 100 ms and 10 ms.
        /// </summary>
        private void InitializeComponent()
        {
			components = new System.ComponentModel.Container();
			this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
			this.scMain = new MetroFramework.Controls.MetroSplitContainer();
			this.metroDBLayoutPanel2 = new System.Windows.Forms.DBLayoutPanel(this.components);
			this.lbVariableValueLoad = new MetroFramework.Controls.MetroLabel();
			this.ckV = new MetroFramework.Controls.MetroCheckBox();
			this.nbDelayTime = new EvvaRio.CustomControls.ControlValue();
			this.lbDelayTime = new MetroFramework.Controls.MetroLabel();
			this.nbTime = new EvvaRio.CustomControls.ControlValue();
			this.lbTime = new MetroFramework.Controls.MetroLabel();
			this.lbPatternOnOff = new MetroFramework.Controls.MetroLabel();
			this.cbPatternLedOnOff = new EvvaRio.CustomControls.ComboBoxPatternLedOnOff();
			this.lbStatus = new MetroFramework.Controls.MetroLabel();
			this.lbBreak = new MetroFramework.Controls.MetroLabel();
			this.ckStatus = new MetroFramework.Controls.MetroCheckBox();
			this.ckBreak = new MetroFramework.Controls.MetroCheckBox();
			this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(this.components);
			this.lbDescription = new MetroFramework.Controls.MetroLabel();
			this.txtDesc = new MetroFramework.Controls.MetroTextBox();
			this.lbType = new MetroFramework.Controls.MetroLabel();
			this.cbTypePatten = new EvvaRio.CustomControls.ComboBoxBase();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).BeginInit();
			this.splitContainer_main.Panel2.SuspendLayout();
			this.splitContainer_main.SuspendLayout();
			this.panel_control.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
			this.gbInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
			this.scMain.Panel2.SuspendLayout();
			this.scMain.SuspendLayout();
			this.metroDBLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nbDelayTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nbTime)).BeginInit();
			this.metroDBLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer_main
			// 
			this.splitContainer_main.Size = new System.Drawing.Size(523, 350);
			this.splitContainer_main.SplitterDistance = 164;
			// 
			// panel_control
			// 
			this.panel_control.Controls.Add(this.gbInfo);
			this.panel_control.Size = new System.Drawing.Size(355, 319);
			// 
			// gbInfo
			// 
			this.gbInfo.Controls.Add(this.scMain);
			this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbInfo.Location = new System.Drawing.Point(0, 0);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
			this.gbInfo.Size = new System.Drawing.Size(355, 319);
			this.gbInfo.TabIndex = 0;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "Info";
			this.gbInfo.UseStyleColors = true;
			// 
			// scMain
			// 
			this.scMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.scMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.scMain.IsSplitterFixed = true;
			this.scMain.Location = new System.Drawing.Point(3, 20);
			this.scMain.Name = "scMain";
			// 
			// scMain.Panel1
			// 
			this.scMain.Panel1Collapsed = true;
			// 
			// scMain.Panel2
			// 
			this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel2);
			this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel1);
			this.scMain.Size = new System.Drawing.Size(349, 296);
			this.scMain.SplitterDistance = 156;
			this.scMain.TabIndex = 3;
			this.scMain.UseSelectable = true;
			// 
			// metroDBLayoutPanel2
			// 
			this.metroDBLayoutPanel2.ColumnCount = 2;
			this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.metroDBLayoutPanel2.Controls.Add(this.lbVariableValueLoad, 0, 0);
			this.metroDBLayoutPanel2.Controls.Add(this.ckV, 1, 0);
			this.metroDBLayoutPanel2.Controls.Add(this.nbDelayTime, 1, 5);
			this.metroDBLayoutPanel2.Controls.Add(this.lbDelayTime, 0, 5);
			this.metroDBLayoutPanel2.Controls.Add(this.nbTime, 1, 1);
			this.metroDBLayoutPanel2.Controls.Add(this.lbTime, 0, 1);
			this.metroDBLayoutPanel2.Controls.Add(this.lbPatternOnOff, 0, 4);
			this.metroDBLayoutPanel2.Controls.Add(this.cbPatternLedOnOff, 1, 4);
			this.metroDBLayoutPanel2.Controls.Add(this.lbStatus, 0, 3);
			this.metroDBLayoutPanel2.Controls.Add(this.lbBreak, 0, 2);
			this.metroDBLayoutPanel2.Controls.Add(this.ckStatus, 1, 3);
			this.metroDBLayoutPanel2.Controls.Add(this.ckBreak, 1, 2);
			this.metroDBLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.metroDBLayoutPanel2.Location = new System.Drawing.Point(0, 104);
			this.metroDBLayoutPanel2.Name = "metroDBLayoutPanel2";
			this.metroDBLayoutPanel2.RowCount = 7;
			this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.metroDBLayoutPanel2.Size = new System.Drawing.Size(349, 192);
			this.metroDBLayoutPanel2.TabIndex = 3;
			// 
			// lbVariableValueLoad
			// 
			this.lbVariableValueLoad.AutoSize = true;
			this.lbVariableValueLoad.FontSizeCustom = 0F;
			this.lbVariableValueLoad.Location = new System.Drawing.Point(3, 0);
			this.lbVariableValueLoad.Name = "lbVariableValueLoad";
			this.lbVariableValueLoad.Size = new System.Drawing.Size(119, 19);
			this.lbVariableValueLoad.TabIndex = 0;
			this.lbVariableValueLoad.Text = "Variable value load";
			// 
			// ckV
			// 
			this.ckV.AutoEllipsis = true;
			this.ckV.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
			this.ckV.Location = new System.Drawing.Point(128, 3);
			this.ckV.Name = "ckV";
			this.ckV.Size = new System.Drawing.Size(19, 24);
			this.ckV.TabIndex = 14;
			this.ckV.UseSelectable = true;
			this.ckV.CheckedChanged += new System.EventHandler(this.ckV_CheckedChanged);
			// 
			// nbDelayTime
			// 
			this.nbDelayTime.AutoSize = true;
			this.nbDelayTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.nbDelayTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.nbDelayTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.nbDelayTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.nbDelayTime.ForceRange = false;
			this.nbDelayTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.nbDelayTime.Location = new System.Drawing.Point(128, 163);
			this.nbDelayTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.nbDelayTime.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.nbDelayTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.nbDelayTime.Name = "nbDelayTime";
			this.nbDelayTime.Size = new System.Drawing.Size(109, 26);
			this.nbDelayTime.TabIndex = 15;
			this.nbDelayTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.nbDelayTime.Unit = "x10ms";
			this.nbDelayTime.UseSelectable = true;
			this.nbDelayTime.ValueChanged += new System.EventHandler(this.nbDelayTime_ValueChanged);
			// 
			// lbDelayTime
			// 
			this.lbDelayTime.AutoSize = true;
			this.lbDelayTime.FontSizeCustom = 0F;
			this.lbDelayTime.Location = new System.Drawing.Point(3, 159);
			this.lbDelayTime.Name = "lbDelayTime";
			this.lbDelayTime.Size = new System.Drawing.Size(74, 19);
			this.lbDelayTime.TabIndex = 13;
			this.lbDelayTime.Text = "Delay Time";
			this.lbDelayTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nbTime
			// 
			this.nbTime.AutoSize = true;
			this.nbTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.nbTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.nbTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.nbTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.nbTime.ForceRange = false;
			this.nbTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.nbTime.Location = new System.Drawing.Point(128, 34);
			this.nbTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.nbTime.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.nbTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.nbTime.Name = "nbTime";
			this.nbTime.Size = new System.Drawing.Size(115, 26);
			this.nbTime.TabIndex = 15;
			this.nbTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.nbTime.Unit = "x100ms";
			this.nbTime.UseSelectable = true;
			this.nbTime.ValueChanged += new System.EventHandler(this.nbTime_ValueChanged);
			// 
			// lbTime
			// 
			this.lbTime.AutoSize = true;
			this.lbTime.FontSizeCustom = 0F;
			this.lbTime.Location = new System.Drawing.Point(3, 30);
			this.lbTime.Name = "lbTime";
			this.lbTime.Size = new System.Drawing.Size(38, 19);
			this.lbTime.TabIndex = 13;
			this.lbTime.Text = "Time";
			this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbPatternOnOff
			// 
			this.lbPatternOnOff.AutoSize = true;
			this.lbPatternOnOff.FontSizeCustom = 0F;
			this.lbPatternOnOff.Location = new System.Drawing.Point(3, 124);
			this.lbPatternOnOff.Name = "lbPatternOnOff";
			this.lbPatternOnOff.Size = new System.Drawing.Size(96, 19);
			this.lbPatternOnOff.TabIndex = 13;
			this.lbPatternOnOff.Text = "Pattern On/Off";
			this.lbPatternOnOff.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbPatternLedOnOff
			// 
			this.cbPatternLedOnOff.AutoSize = true;
			this.cbPatternLedOnOff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.cbPatternLedOnOff.Editable = true;
			this.cbPatternLedOnOff.FormattingEnabled = true;
			this.cbPatternLedOnOff.ImageItem = false;
			this.cbPatternLedOnOff.ImageList = null;
			this.cbPatternLedOnOff.ItemHeight = 23;
			this.cbPatternLedOnOff.Location = new System.Drawing.Point(128, 127);
			this.cbPatternLedOnOff.MinimumSize = new System.Drawing.Size(220, 25);
			this.cbPatternLedOnOff.Module = null;
			this.cbPatternLedOnOff.Name = "cbPatternLedOnOff";
			this.cbPatternLedOnOff.NoModule = false;
			this.cbPatternLedOnOff.Nullable = true;
			this.cbPatternLedOnOff.PromptText = "";
			this.cbPatternLedOnOff.SelectedIndex = -1;
			this.cbPatternLedOnOff.SelectedItem = null;
			this.cbPatternLedOnOff.Size = new System.Drawing.Size(220, 29);
			this.cbPatternLedOnOff.TabIndex = 16;
			this.cbPatternLedOnOff.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
			this.cbPatternLedOnOff.UseSelectable = true;
			this.cbPatternLedOnOff.WithEmptyItem = false;
			this.cbPatternLedOnOff.SelectionChangeCommitted += new System.EventHandler(this.cbPatternLedOnOff_SelectionChangeCommitted);
			// 
			// lbStatus
			// 
			this.lbStatus.AutoSize = true;
			this.lbStatus.FontSizeCustom = 0F;
			this.lbStatus.Location = new System.Drawing.Point(3, 94);
			this.lbStatus.Name = "lbStatus";
			this.lbStatus.Size = new System.Drawing.Size(43, 19);
			this.lbStatus.TabIndex = 13;
			this.lbStatus.Text = "Status";
			this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbStatus.Visible = false;
			// 
			// lbBreak
			// 
			this.lbBreak.AutoSize = true;
			this.lbBreak.FontSizeCustom = 0F;
			this.lbBreak.Location = new System.Drawing.Point(3, 64);
			this.lbBreak.Name = "lbBreak";
			this.lbBreak.Size = new System.Drawing.Size(42, 19);
			this.lbBreak.TabIndex = 13;
			this.lbBreak.Text = "Break";
			this.lbBreak.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ckStatus
			// 
			this.ckStatus.AutoEllipsis = true;
			this.ckStatus.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
			this.ckStatus.Location = new System.Drawing.Point(128, 97);
			this.ckStatus.Name = "ckStatus";
			this.ckStatus.Size = new System.Drawing.Size(19, 24);
			this.ckStatus.TabIndex = 14;
			this.ckStatus.UseSelectable = true;
			this.ckStatus.Visible = false;
			this.ckStatus.CheckedChanged += new System.EventHandler(this.ckStatus_CheckedChanged);
			// 
			// ckBreak
			// 
			this.ckBreak.AutoEllipsis = true;
			this.ckBreak.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
			this.ckBreak.Location = new System.Drawing.Point(128, 67);
			this.ckBreak.Name = "ckBreak";
			this.ckBreak.Size = new System.Drawing.Size(19, 24);
			this.ckBreak.TabIndex = 14;
			this.ckBreak.UseSelectable = true;
			this.ckBreak.CheckedChanged += new System.EventHandler(this.ckBreak_CheckedChanged);
			// 
			// metroDBLayoutPanel1
			// 
			this.metroDBLayoutPanel1.AutoSize = true;
			this.metroDBLayoutPanel1.ColumnCount = 1;
			this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.metroDBLayoutPanel1.Controls.Add(this.cbTypePatten, 0, 3);
			this.metroDBLayoutPanel1.Controls.Add(this.lbDescription, 0, 0);
			this.metroDBLayoutPanel1.Controls.Add(this.txtDesc, 0, 1);
			this.metroDBLayoutPanel1.Controls.Add(this.lbType, 0, 2);
			this.metroDBLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
			this.metroDBLayoutPanel1.RowCount = 4;
			this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.metroDBLayoutPanel1.Size = new System.Drawing.Size(349, 104);
			this.metroDBLayoutPanel1.TabIndex = 0;
			// 
			// lbDescription
			// 
			this.lbDescription.AutoSize = true;
			this.lbDescription.FontSizeCustom = 0F;
			this.lbDescription.Location = new System.Drawing.Point(3, 0);
			this.lbDescription.Name = "lbDescription";
			this.lbDescription.Size = new System.Drawing.Size(74, 19);
			this.lbDescription.TabIndex = 0;
			this.lbDescription.Text = "Description";
			// 
			// txtDesc
			// 
			this.txtDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDesc.Lines = new string[0];
			this.txtDesc.Location = new System.Drawing.Point(3, 22);
			this.txtDesc.MaxLength = 32767;
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.PasswordChar = '\0';
			this.txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtDesc.SelectedText = "";
			this.txtDesc.Size = new System.Drawing.Size(343, 24);
			this.txtDesc.TabIndex = 0;
			this.txtDesc.UseSelectable = true;
			this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
			// 
			// lbType
			// 
			this.lbType.AutoSize = true;
			this.lbType.FontSizeCustom = 0F;
			this.lbType.Location = new System.Drawing.Point(3, 49);
			this.lbType.Name = "lbType";
			this.lbType.Size = new System.Drawing.Size(36, 19);
			this.lbType.TabIndex = 14;
			this.lbType.Text = "Type";
			this.lbType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbTypePatten
			// 
			this.metroDBLayoutPanel1.SetColumnSpan(this.cbTypePatten, 2);
			this.cbTypePatten.Dock = System.Windows.Forms.DockStyle.Top;
			this.cbTypePatten.FormattingEnabled = true;
			this.cbTypePatten.ImageItem = false;
			this.cbTypePatten.ImageList = null;
			this.cbTypePatten.ItemHeight = 23;
			this.cbTypePatten.Location = new System.Drawing.Point(3, 72);
			this.cbTypePatten.MinimumSize = new System.Drawing.Size(220, 0);
			this.cbTypePatten.Name = "cbTypePatten";
			this.cbTypePatten.Nullable = false;
			this.cbTypePatten.Size = new System.Drawing.Size(343, 29);
			this.cbTypePatten.TabIndex = 15;
			this.cbTypePatten.UseSelectable = true;
			this.cbTypePatten.SelectionChangeCommitted += new System.EventHandler(this.cbTypePatten_SelectionChangeCommitted);
			// 
			// FormEditPatternLed
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(533, 420);
			this.Name = "FormEditPatternLed";
			this.Tag = "Pattern Led";
			this.Text = "Pattern Led";
			this.splitContainer_main.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).EndInit();
			this.splitContainer_main.ResumeLayout(false);
			this.panel_control.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
			this.gbInfo.ResumeLayout(false);
			this.scMain.Panel2.ResumeLayout(false);
			this.scMain.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
			this.scMain.ResumeLayout(false);
			this.metroDBLayoutPanel2.ResumeLayout(false);
			this.metroDBLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nbDelayTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nbTime)).EndInit();
			this.metroDBLayoutPanel1.ResumeLayout(false);
			this.metroDBLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #region LanguageStrings
        /// <summary>
        /// Only the group box and the labels are returned for translation; the text box, combo
        /// boxes and check boxes are not.
        /// </summary>
        protected override LanguageElement[] OnGetLanguageElements()
        {
            return new LanguageElement[]{gbInfo,lbDescription,lbType,lbVariableValueLoad, lbDelayTime,   lbBreak,
       lbStatus,lbPatternOnOff,lbTime};
        }

        #endregion

        /// <summary>
        /// Resolved again on every access, so it throws if Initialize has not been called, or if
        /// the output's driver type is not a DriverHigh_Output_Base.
        /// </summary>
        private MyBaseDataList<BaseData> m_list
        {
            get
            {
                return (m_physical.DataDriverHigh.Type as DriverHigh_Output_Base).PatternList;
            }
        }
        /// <summary>
        /// Working pattern that the controls edit; it is null when no row is selected.
        /// </summary>
        DriverHigh_Output_Led.Pattern m_element;
        /// <summary>
        /// Held only for the base form through GetElementOld and SetElementOld.
        /// </summary>
        DriverHigh_Output_Led.Pattern m_elementOld;
        PhysicalOutput m_physical;

        public void Initialize(PhysicalOutput element)
        {
            m_physical = element;
        }

        public FormEditPatternLed()
        {
            InitializeComponent();
        }

        #region ********** Process Form **********

        protected override void OnLoad(EventArgs e)
        {
            // The type combo is given its data source before base.OnLoad runs, so the pattern
            // types are already listed when loading continues.
            InitializeComboBoxs();
            base.OnLoad(e);
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                if (DesignMode == true)
                {
                }
            }
        }

        private void InitializeComboBoxs()
        {
            cbTypePatten.DataSource = Tables.PatternTypeDefine;
		}

		protected override void OnInitializeControls()
        {
			// Hands the form's Module to the on/off pattern combo, which is the control that later
			// resolves the selected pattern ID.
			cbPatternLedOnOff.Module = Module;
        }

        private void UpDateStatusControl()
        {
            // The break option only shows for a nonzero time: Time 0 hides it and Time 5 shows it.
            // The status row is hidden in every case.
            lbBreak.Visible = ckBreak.Visible = m_element.Time != 0;
            lbStatus.Visible = ckStatus.Visible = false;

            // The check boxes are set under m_manual so that their CheckedChanged handlers return
            // without logging history or writing back.
            m_manual = true;
            ckBreak.Checked = m_element.Break;
            ckStatus.Checked = m_element.Status;
            m_manual = false;
        }

        #endregion

        #region ********** Process Controls **********

        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            // Programmatic fills leave this early; user edits call OnHistoryDo before m_element
            // changes, and the stored description is trimmed.
            if (m_manual == true) return;
            OnHistoryDo();

            m_element.Desc = txtDesc.Text.Trim();

            SetButtonsStatus();
        }
        private void cbTypePatten_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual == true) return;
            OnHistoryDo();

            // Converts the chosen table item back to its ePatternType through the same table that
            // filled the combo.
            m_element.Type = (ePatternType)Tables.PatternTypeDefine.GetValue(cbTypePatten.SelectedItem);

            SetButtonsStatus();
	    }

		private void ckV_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual == true) return;
            OnHistoryDo();

            m_element.Value = ckV.Checked;

            SetButtonsStatus();
        }
        private void ckBreak_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual == true) return;
            OnHistoryDo();

            m_element.Break = ckBreak.Checked;

            SetButtonsStatus();
        }
        private void ckStatus_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual == true) return;
            OnHistoryDo();

            m_element.Status = ckStatus.Checked;

            SetButtonsStatus();
        }
        private void cbPatternLedOnOff_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual == true) return;
            OnHistoryDo();

            m_element.PatternID = cbPatternLedOnOff.GetID();

            SetButtonsStatus();
        }
        private void nbTime_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual == true) return;
            OnHistoryDo();

            m_element.Time = nbTime.ValueUInt16;
            // The break row's visibility depends on Time, so it is recomputed after every time
            // change.
            UpDateStatusControl();

            SetButtonsStatus();
        }
        private void nbDelayTime_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual == true) return;
            OnHistoryDo();

            m_element.DelayTime = nbDelayTime.ValueUInt16;

            SetButtonsStatus();
        }

        protected override void OnSelectionElement(DataGridViewRow row)
        {
            if (row == null)
            {
                m_element = null;
                return;
            }
            // Stores what this.Copy returns for the row's Tag rather than the Tag itself; a null
            // row clears the selection.
            m_element = this.Copy<DriverHigh_Output_Led.Pattern>(row.Tag);
        }

        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();
            if (m_element == null)
                return;

            // The fields are filled under m_manual and the flag is cleared before
            // UpDateStatusControl, which sets and clears the flag on its own.
            m_manual = true;
            txtDesc.Text = m_element.Desc;
            txtDesc.SelectAll();
            txtDesc.Focus();

            cbTypePatten.SelectedItem = Tables.PatternTypeDefine.GetItem(m_element.Type);

            ckV.Checked = m_element.Value;
            nbDelayTime.Value = m_element.DelayTime;
            nbTime.Value = m_element.Time;

			cbPatternLedOnOff.SetID(m_element.PatternID);

			m_manual = false;

            UpDateStatusControl();
        }

        #endregion

        #region ********** Process Buttons **********

        protected override void OnInitializeButtons()
        {
            base.OnInitializeButtons();
            // Undo and redo stay hidden even though the handlers still call OnHistoryDo.
            btUndo.Visible = false;
            btRedo.Visible = false;
        }

        protected override BaseDataList Elements
        {
            get
            {
                return m_list.GetBaseList();
            }
        }

        /// <summary>
        /// The check fails while the description still equals the default new-pattern label, or
        /// while no on/off pattern is chosen. In either case it focuses the control that needs
        /// input.
        /// </summary>
        protected override bool CheckDetail()
        {
            if (txtDesc.Text == Global.Instance.DefineLabels.GetValue(ID_Label.NEW_PATTERN))
            {
                txtDesc.SelectAll();
                txtDesc.Focus();
                return false;
            }
            if (cbPatternLedOnOff.SelectedItem == null)
            {
                cbPatternLedOnOff.Focus();
                return false;
            }
            return true;
        }

        protected override void OnBtNew()
        {
            // Starts a blank pattern whose description is the default label, so CheckDetail
            // rejects it until that label is renamed.
            m_element = new DriverHigh_Output_Led.Pattern();
            m_element.Desc = Global.Instance.DefineLabels.GetValue(ID_Label.NEW_PATTERN);
            m_element.SetParent(Module);

            txtDesc.SelectAll();
            txtDesc.Focus();
        }

        protected override void OnAddElement(BaseData element)
        {
            // The new pattern is appended to the output's pattern list, and then a save is raised.
            m_list.AddElement(element as DriverHigh_Output_Led.Pattern, true);
            RaiseEventSave();
		}

        protected override void OnBtDelete()
        {
            // After deletion a fresh blank pattern replaces the selection before the save is
            // raised.
            m_list.DeleteElement(m_element);
            OnBtNew();
            RaiseEventSave();
        }

        protected override BaseData GetElement()
        {
            return m_element;
        }

        protected override BaseData GetElementOld()
        {
            return m_elementOld;
        }

        protected override void SetElement(BaseData value)
        {
            // Any value that is not a DriverHigh_Output_Led.Pattern leaves m_element null.
            m_element = value as DriverHigh_Output_Led.Pattern;
        }

        protected override void SetElementOld(BaseData value)
        {
            m_elementOld = value as DriverHigh_Output_Led.Pattern;
        }
        #endregion
    }
}
