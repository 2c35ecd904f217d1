using EvvaRio.Controls;
using DataSourceChange.Data;
using ObvaRo.Data.Project;
using RendaLia.Data;
using Language.Data;
using System;
using System.Windows.Forms;

namespace EvvaRio.Forms.Administrator
{
    partial class FormEditBasket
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
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.scMain = new MetroFramework.Controls.MetroSplitContainer();
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel();
            this.lbDescription = new MetroFramework.Controls.MetroLabel();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            this.lbElements = new MetroFramework.Controls.MetroLabel();
            this.subItemControl = new EvvaRio.Panels.BasketSubItem();
            this.nbTime = new EvvaRio.CustomControls.ControlValue();
            this.nbPercentage = new EvvaRio.CustomControls.ControlValue();
            this.btSaveEdit = new MetroFramework.Controls.MetroButton();
            this.lbTime = new MetroFramework.Controls.MetroLabel();
            this.lbPercentage = new MetroFramework.Controls.MetroLabel();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            this.panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.gbInfo.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbPercentage)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.Size = new System.Drawing.Size(516, 301);
            this.splitContainer_main.SplitterDistance = 200;
            // 
            // panel_control
            // 
            this.panel_control.Controls.Add(this.gbInfo);
            this.panel_control.Size = new System.Drawing.Size(312, 245);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.scMain);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(312, 245);
            this.gbInfo.TabIndex = 0;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Info";
            this.gbInfo.UseStyleColors = true;
            // 
            // scMain
            // 
            this.scMain.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scMain.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.scMain.IsSplitterFixed = true;
            this.scMain.Location = new System.Drawing.Point(3, 20);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel1Collapsed = true;
            this.scMain.Panel2.Controls.Add(this.tlpMain);
            this.scMain.Size = new System.Drawing.Size(306, 222);
            this.scMain.SplitterDistance = 156;
            this.scMain.TabIndex = 3;
            this.scMain.UseSelectable = true;
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 142F));
            this.tlpMain.Controls.Add(this.lbDescription, 0, 0);
            this.tlpMain.Controls.Add(this.txtDesc, 1, 0);
            this.tlpMain.Controls.Add(this.lbElements, 0, 1);
            this.tlpMain.Controls.Add(this.subItemControl, 1, 1);
            this.tlpMain.Controls.Add(this.nbTime, 2, 2);
            this.tlpMain.Controls.Add(this.nbPercentage, 2, 4);
            this.tlpMain.Controls.Add(this.btSaveEdit, 2, 5);
            this.tlpMain.Controls.Add(this.lbTime, 1, 2);
            this.tlpMain.Controls.Add(this.lbPercentage, 1, 4);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 6;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(306, 222);
            this.tlpMain.TabIndex = 0;
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
            this.lbDescription.FontSizeCustom = 0F;
            this.lbDescription.Location = new System.Drawing.Point(3, 0);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(74, 19);
            this.lbDescription.TabIndex = 3;
            this.lbDescription.Text = "Description";
            // 
            // txtDesc
            // 
            this.tlpMain.SetColumnSpan(this.txtDesc, 2);
            this.txtDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDesc.Lines = new string[0];
            this.txtDesc.Location = new System.Drawing.Point(83, 3);
            this.txtDesc.MaxLength = 32767;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.PasswordChar = '\0';
            this.txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDesc.SelectedText = "";
            this.txtDesc.Size = new System.Drawing.Size(220, 23);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // lbElements
            // 
            this.lbElements.AutoSize = true;
            this.lbElements.FontSizeCustom = 0F;
            this.lbElements.Location = new System.Drawing.Point(3, 29);
            this.lbElements.Name = "lbElements";
            this.lbElements.Size = new System.Drawing.Size(61, 19);
            this.lbElements.TabIndex = 0;
            this.lbElements.Text = "Elements";
            // 
            // subItemControl
            // 
            this.tlpMain.SetColumnSpan(this.subItemControl, 2);
            this.subItemControl.Element = null;
            this.subItemControl.Location = new System.Drawing.Point(83, 32);
            this.subItemControl.Name = "subItemControl";
            this.subItemControl.Size = new System.Drawing.Size(219, 94);
            this.subItemControl.TabIndex = 1;
            this.subItemControl.UseSelectable = true;
            this.subItemControl.ValueChanged += new System.EventHandler(this.subItemControl_ValueChanged);
            // 
            // nbTime
            // 
            this.nbTime.AutoSize = true;
            this.nbTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbTime.Location = new System.Drawing.Point(167, 132);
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
            this.nbTime.Size = new System.Drawing.Size(107, 26);
            this.nbTime.TabIndex = 2;
            this.nbTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbTime.Unit = "x100ms";
            this.nbTime.UseSelectable = true;
            this.nbTime.ValueChanged += new System.EventHandler(this.nbTime_ValueChangedTimer);
            // 
            // nbPercentage
            // 
            this.nbPercentage.AutoSize = true;
            this.nbPercentage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbPercentage.Location = new System.Drawing.Point(167, 164);
            this.nbPercentage.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nbPercentage.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbPercentage.Name = "nbPercentage";
            this.nbPercentage.Size = new System.Drawing.Size(78, 26);
            this.nbPercentage.TabIndex = 3;
            this.nbPercentage.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbPercentage.Unit = "%";
            this.nbPercentage.UseSelectable = true;
            this.nbPercentage.ValueChanged += new System.EventHandler(this.nbPercentage_ValueChangedTimer);
            // 
            // btSaveEdit
            // 
            this.btSaveEdit.BackgroundImage = global::EvvaRio.Properties.Resources.Save_50;
            this.btSaveEdit.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btSaveEdit.BackgroundImageInverted = false;
            this.btSaveEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btSaveEdit.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btSaveEdit.BackgroundImageZoom = 100;
            this.btSaveEdit.Location = new System.Drawing.Point(167, 196);
            this.btSaveEdit.Name = "btSaveEdit";
            this.btSaveEdit.Size = new System.Drawing.Size(23, 23);
            this.btSaveEdit.TabIndex = 4;
            this.btSaveEdit.UseSelectable = true;
            this.btSaveEdit.Click += new System.EventHandler(this.btSaveEdit_Click);
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.FontSizeCustom = 0F;
            this.lbTime.Location = new System.Drawing.Point(83, 129);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(38, 19);
            this.lbTime.TabIndex = 0;
            this.lbTime.Text = "Time";
            // 
            // lbPercentage
            // 
            this.lbPercentage.AutoSize = true;
            this.lbPercentage.FontSizeCustom = 0F;
            this.lbPercentage.Location = new System.Drawing.Point(83, 161);
            this.lbPercentage.Name = "lbPercentage";
            this.lbPercentage.Size = new System.Drawing.Size(75, 19);
            this.lbPercentage.TabIndex = 0;
            this.lbPercentage.Text = "Percentage";
            // 
            // FormEditBasket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(526, 346);
            this.Name = "FormEditBasket";
            this.Tag = "Timing";
            this.Text = "Timing";
            this.splitContainer_main.Panel2.ResumeLayout(false);
            this.splitContainer_main.Panel2.PerformLayout();
            this.splitContainer_main.ResumeLayout(false);
            this.panel_control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.gbInfo.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.Panel2.PerformLayout();
            this.scMain.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbPercentage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private MetroFramework.Controls.MetroGroupBox gbInfo;
        private MetroFramework.Controls.MetroLabel lbDescription;
        private MetroFramework.Controls.MetroSplitContainer scMain;
        private System.Windows.Forms.DBLayoutPanel tlpMain;
        private MetroFramework.Controls.MetroLabel lbTime;
        private MetroFramework.Controls.MetroLabel lbPercentage;
        private MetroFramework.Controls.MetroTextBox txtDesc;
        private MetroFramework.Controls.MetroLabel lbElements;
        private EvvaRio.Panels.BasketSubItem subItemControl;
        private EvvaRio.CustomControls.ControlValue nbTime;
        private EvvaRio.CustomControls.ControlValue nbPercentage;
        private MetroFramework.Controls.MetroButton btSaveEdit;
    }
}
