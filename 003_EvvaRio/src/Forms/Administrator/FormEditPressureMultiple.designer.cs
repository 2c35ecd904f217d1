using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvvaRio.CustomControls;
using MetroFramework.Controls;

namespace EvvaRio.Forms.Administrator
{
    partial class FormEditPressureMultiple
    {
        private IContainer components = null;
        private MetroGroupBox gbInfo;
        private MetroLabel lbVariable;
        private MetroSplitContainer scMain;
        private System.Windows.Forms.DBLayoutPanel aaa;
        private MetroLabel lbDTime;
        private ControlValue nbValue;
        private MetroLabel lbTOff;
        private MetroLabel lbTOn;
        private MetroLabel lbDescription;
        private MetroTextBox txtDesc;
        private ControlValue nbTOn;
        private ControlValue nbTOff;
        private ControlValue nbDTime;
        private MetroLabel lbNTouch;
        private ControlValue nbNTouch;
        private MetroLabel lbValue;
        private ComboBoxVariableCode cbVariable;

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
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.scMain = new MetroFramework.Controls.MetroSplitContainer();
            this.aaa = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.cbVariable = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.lbDescription = new MetroFramework.Controls.MetroLabel();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            this.nbValue = new EvvaRio.CustomControls.ControlValue();
            this.lbTOn = new MetroFramework.Controls.MetroLabel();
            this.lbTOff = new MetroFramework.Controls.MetroLabel();
            this.lbDTime = new MetroFramework.Controls.MetroLabel();
            this.nbTOn = new EvvaRio.CustomControls.ControlValue();
            this.nbTOff = new EvvaRio.CustomControls.ControlValue();
            this.nbDTime = new EvvaRio.CustomControls.ControlValue();
            this.lbNTouch = new MetroFramework.Controls.MetroLabel();
            this.nbNTouch = new EvvaRio.CustomControls.ControlValue();
            this.lbVariable = new MetroFramework.Controls.MetroLabel();
            this.lbValue = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).BeginInit();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            this.panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.gbInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.aaa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbDTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbNTouch)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.Size = new System.Drawing.Size(519, 308);
            this.splitContainer_main.SplitterDistance = 200;
            // 
            // panel_control
            // 
            this.panel_control.Controls.Add(this.gbInfo);
            this.panel_control.Size = new System.Drawing.Size(315, 277);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.scMain);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(315, 277);
            this.gbInfo.TabIndex = 2;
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
            this.scMain.Panel2.Controls.Add(this.aaa);
            this.scMain.Size = new System.Drawing.Size(309, 254);
            this.scMain.SplitterDistance = 156;
            this.scMain.TabIndex = 3;
            this.scMain.UseSelectable = true;
            // 
            // aaa
            // 
            this.aaa.AutoSize = true;
            this.aaa.ColumnCount = 2;
            this.aaa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.aaa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.aaa.Controls.Add(this.cbVariable, 1, 3);
            this.aaa.Controls.Add(this.lbDescription, 0, 0);
            this.aaa.Controls.Add(this.txtDesc, 0, 1);
            this.aaa.Controls.Add(this.nbValue, 1, 2);
            this.aaa.Controls.Add(this.lbTOn, 0, 5);
            this.aaa.Controls.Add(this.lbTOff, 0, 6);
            this.aaa.Controls.Add(this.lbDTime, 0, 7);
            this.aaa.Controls.Add(this.nbTOn, 1, 5);
            this.aaa.Controls.Add(this.nbTOff, 1, 6);
            this.aaa.Controls.Add(this.nbDTime, 1, 7);
            this.aaa.Controls.Add(this.lbNTouch, 0, 4);
            this.aaa.Controls.Add(this.nbNTouch, 1, 4);
            this.aaa.Controls.Add(this.lbVariable, 0, 3);
            this.aaa.Controls.Add(this.lbValue, 0, 2);
            this.aaa.Dock = System.Windows.Forms.DockStyle.Top;
            this.aaa.Location = new System.Drawing.Point(0, 0);
            this.aaa.Name = "aaa";
            this.aaa.RowCount = 8;
            this.aaa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.aaa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.aaa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.aaa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.aaa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.aaa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.aaa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.aaa.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.aaa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.aaa.Size = new System.Drawing.Size(309, 254);
            this.aaa.TabIndex = 0;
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
            this.cbVariable.Location = new System.Drawing.Point(83, 86);
            this.cbVariable.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariable.Module = null;
            this.cbVariable.Name = "cbVariable";
            this.cbVariable.NoModule = false;
            this.cbVariable.Nullable = true;
            this.cbVariable.PromptText = "";
            this.cbVariable.SelectedIndex = -1;
            this.cbVariable.SelectedItem = null;
            this.cbVariable.Size = new System.Drawing.Size(220, 29);
            this.cbVariable.TabIndex = 15;
            this.cbVariable.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbVariable.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariable.UseSelectable = true;
            this.cbVariable.WithEmptyItem = false;
            this.cbVariable.SelectionChangeCommitted += new System.EventHandler(this.cbVariable_SelectionChangeCommitted);
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
            this.lbDescription.FontSizeCustom = 0F;
            this.lbDescription.Location = new System.Drawing.Point(3, 0);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(74, 19);
            this.lbDescription.TabIndex = 12;
            this.lbDescription.Text = "Description";
            // 
            // txtDesc
            // 
            this.aaa.SetColumnSpan(this.txtDesc, 2);
            this.txtDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDesc.Lines = new string[0];
            this.txtDesc.Location = new System.Drawing.Point(3, 22);
            this.txtDesc.MaxLength = 32767;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.PasswordChar = '\0';
            this.txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDesc.SelectedText = "";
            this.txtDesc.Size = new System.Drawing.Size(303, 24);
            this.txtDesc.TabIndex = 11;
            this.txtDesc.UseSelectable = true;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // nbValue
            // 
            this.nbValue.AutoSize = true;
            this.nbValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbValue.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbValue.Location = new System.Drawing.Point(83, 53);
            this.nbValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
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
            this.nbValue.Size = new System.Drawing.Size(72, 26);
            this.nbValue.TabIndex = 4;
            this.nbValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbValue.Unit = "";
            this.nbValue.UseSelectable = true;
            this.nbValue.ValueChanged += new System.EventHandler(this.nbValue_ValueLeave);
            // 
            // lbTOn
            // 
            this.lbTOn.AutoSize = true;
            this.lbTOn.FontSizeCustom = 0F;
            this.lbTOn.Location = new System.Drawing.Point(3, 152);
            this.lbTOn.Name = "lbTOn";
            this.lbTOn.Size = new System.Drawing.Size(38, 19);
            this.lbTOn.TabIndex = 0;
            this.lbTOn.Text = "T On";
            this.lbTOn.WrapToLine = true;
            // 
            // lbTOff
            // 
            this.lbTOff.AutoSize = true;
            this.lbTOff.FontSizeCustom = 0F;
            this.lbTOff.Location = new System.Drawing.Point(3, 186);
            this.lbTOff.Name = "lbTOff";
            this.lbTOff.Size = new System.Drawing.Size(39, 19);
            this.lbTOff.TabIndex = 0;
            this.lbTOff.Text = "T Off";
            this.lbTOff.WrapToLine = true;
            // 
            // lbDTime
            // 
            this.lbDTime.AutoSize = true;
            this.lbDTime.FontSizeCustom = 0F;
            this.lbDTime.Location = new System.Drawing.Point(3, 220);
            this.lbDTime.Name = "lbDTime";
            this.lbDTime.Size = new System.Drawing.Size(51, 19);
            this.lbDTime.TabIndex = 0;
            this.lbDTime.Text = "∆ Time";
            this.lbDTime.WrapToLine = true;
            // 
            // nbTOn
            // 
            this.nbTOn.AutoSize = true;
            this.nbTOn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbTOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbTOn.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbTOn.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTOn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbTOn.Location = new System.Drawing.Point(83, 156);
            this.nbTOn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbTOn.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTOn.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTOn.Name = "nbTOn";
            this.nbTOn.Size = new System.Drawing.Size(111, 26);
            this.nbTOn.TabIndex = 4;
            this.nbTOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbTOn.Unit = "x10ms";
            this.nbTOn.UseSelectable = true;
            this.nbTOn.ValueChanged += new System.EventHandler(this.nbTOn_ValueLeave);
            // 
            // nbTOff
            // 
            this.nbTOff.AutoSize = true;
            this.nbTOff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbTOff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbTOff.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbTOff.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTOff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbTOff.Location = new System.Drawing.Point(83, 190);
            this.nbTOff.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbTOff.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTOff.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTOff.Name = "nbTOff";
            this.nbTOff.Size = new System.Drawing.Size(111, 26);
            this.nbTOff.TabIndex = 4;
            this.nbTOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbTOff.Unit = "x10ms";
            this.nbTOff.UseSelectable = true;
            this.nbTOff.ValueChanged += new System.EventHandler(this.nbTOff_ValueLeave);
            // 
            // nbDTime
            // 
            this.nbDTime.AutoSize = true;
            this.nbDTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbDTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbDTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbDTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbDTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbDTime.Location = new System.Drawing.Point(83, 224);
            this.nbDTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbDTime.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbDTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbDTime.Name = "nbDTime";
            this.nbDTime.Size = new System.Drawing.Size(111, 26);
            this.nbDTime.TabIndex = 4;
            this.nbDTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbDTime.Unit = "x10ms";
            this.nbDTime.UseSelectable = true;
            this.nbDTime.ValueChanged += new System.EventHandler(this.nbDTime_ValueLeave);
            // 
            // lbNTouch
            // 
            this.lbNTouch.AutoSize = true;
            this.lbNTouch.FontSizeCustom = 0F;
            this.lbNTouch.Location = new System.Drawing.Point(3, 118);
            this.lbNTouch.Name = "lbNTouch";
            this.lbNTouch.Size = new System.Drawing.Size(57, 19);
            this.lbNTouch.TabIndex = 0;
            this.lbNTouch.Text = "n° touch";
            this.lbNTouch.WrapToLine = true;
            // 
            // nbNTouch
            // 
            this.nbNTouch.AutoSize = true;
            this.nbNTouch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbNTouch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbNTouch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbNTouch.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbNTouch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbNTouch.Location = new System.Drawing.Point(83, 122);
            this.nbNTouch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbNTouch.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbNTouch.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbNTouch.Name = "nbNTouch";
            this.nbNTouch.Size = new System.Drawing.Size(72, 26);
            this.nbNTouch.TabIndex = 4;
            this.nbNTouch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbNTouch.Unit = "";
            this.nbNTouch.UseSelectable = true;
            this.nbNTouch.ValueChanged += new System.EventHandler(this.nbNTouch_ValueLeave);
            // 
            // lbVariable
            // 
            this.lbVariable.AutoSize = true;
            this.lbVariable.FontSizeCustom = 0F;
            this.lbVariable.Location = new System.Drawing.Point(3, 83);
            this.lbVariable.Name = "lbVariable";
            this.lbVariable.Size = new System.Drawing.Size(57, 19);
            this.lbVariable.TabIndex = 3;
            this.lbVariable.Text = "Variable";
            // 
            // lbValue
            // 
            this.lbValue.AutoSize = true;
            this.lbValue.FontSizeCustom = 0F;
            this.lbValue.Location = new System.Drawing.Point(3, 49);
            this.lbValue.Name = "lbValue";
            this.lbValue.Size = new System.Drawing.Size(41, 19);
            this.lbValue.TabIndex = 3;
            this.lbValue.Text = "Value";
            // 
            // FormEditPressureMultiple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(529, 378);
            this.Name = "FormEditPressureMultiple";
            this.Tag = "Pressures Multiple";
            this.Text = "Pressures Multiple";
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
            this.aaa.ResumeLayout(false);
            this.aaa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbDTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbNTouch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
