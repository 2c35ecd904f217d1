using System;
using System.Windows.Forms;
using System.Diagnostics;
using MetroFramework.Controls;
namespace EvvaRio.CustomControls
{
    public partial class OperandoExpCtrl : MetroUserControl
    {
        private System.ComponentModel.IContainer components = null;

        [System.Diagnostics.DebuggerNonUserCode()]

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.cbCondition = new ComboBoxCondition();
            this.ckNegate = new MetroFramework.Controls.MetroCheckBox();
            this.cbType = new ComboBoxBase();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.cbCondition, 2, 0);
            this.tlpMain.Controls.Add(this.ckNegate, 0, 0);
            this.tlpMain.Controls.Add(this.cbType, 1, 0);
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(360, 29);
            this.tlpMain.TabIndex = 1;
            // 
            // cbCondition
            // 
            this.cbCondition.AutoSize = true;
            this.cbCondition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbCondition.Editable = true;
            this.cbCondition.FormattingEnabled = true;
            this.cbCondition.ImageItem = false;
            this.cbCondition.ImageList = null;
            this.cbCondition.ItemHeight = 23;
            this.cbCondition.Location = new System.Drawing.Point(140, 0);
            this.cbCondition.LockExternalEvent = false;
            this.cbCondition.Margin = new System.Windows.Forms.Padding(0);
            this.cbCondition.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbCondition.Module = null;
            this.cbCondition.Name = "cbCondition";
            this.cbCondition.NoModule = false;
            this.cbCondition.Nullable = true;
            this.cbCondition.PromptText = "";
            this.cbCondition.SelectedIndex = -1;
            this.cbCondition.SelectedItem = null;
            this.cbCondition.Size = new System.Drawing.Size(220, 29);
            this.cbCondition.TabIndex = 2;
            this.cbCondition.ToolTipMessage = ComboBoxBaseEdit.eImage.Error;
            this.cbCondition.TypeConditon = ObvaRo.Enum.eTypeOperandoExp.Both;
            this.cbCondition.UseSelectable = true;
            this.cbCondition.WithEmptyItem = false;
            this.cbCondition.SelectionChangeCommitted += new System.EventHandler(this.cbCondition_SelectionChangeCommitted);
            // 
            // ckNegate
            // 
            this.ckNegate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckNegate.Location = new System.Drawing.Point(0, 0);
            this.ckNegate.Margin = new System.Windows.Forms.Padding(0);
            this.ckNegate.Name = "ckNegate";
            this.ckNegate.Size = new System.Drawing.Size(30, 29);
            this.ckNegate.TabIndex = 0;
            this.ckNegate.Text = "!";
            this.ckNegate.UseSelectable = true;
            this.ckNegate.CheckedChanged += new System.EventHandler(this.ckNegate_CheckedChanged);
            // 
            // cbType
            // 
            this.cbType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbType.FormattingEnabled = true;
            this.cbType.ImageItem = false;
            this.cbType.ImageList = null;
            this.cbType.ItemHeight = 23;
            this.cbType.Location = new System.Drawing.Point(30, 0);
            this.cbType.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.cbType.Name = "cbType";
            this.cbType.Nullable = false;
            this.cbType.Size = new System.Drawing.Size(107, 29);
            this.cbType.TabIndex = 1;
            this.cbType.UseSelectable = true;
            this.cbType.SelectionChangeCommitted += new System.EventHandler(this.cbType_SelectionChangeCommitted);
            // 
            // OperandoExpCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlpMain);
            this.Name = "OperandoExpCtrl";
            this.Size = new System.Drawing.Size(360, 29);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DBLayoutPanel tlpMain;
        private ComboBoxCondition cbCondition;
        private MetroFramework.Controls.MetroCheckBox ckNegate;
        private ComboBoxBase cbType;
    }
}
