using System;
using System.Windows.Forms;
using System.Diagnostics;
using MetroFramework.Controls;
namespace EvvaRio.CustomControls
{
    public partial class OperandoPropCtrl : MetroUserControl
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
            this.txtValue = new MetroFramework.Controls.MetroNumericUpDown();
            this.cbType = new ComboBoxBase();
            this.cbVariable = new ComboBoxVariableCode();
            this.ckNegate = new MetroFramework.Controls.MetroCheckBox();
            this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.ckQuantization = new MetroFramework.Controls.MetroCheckBox();
            this.pnlExtra = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
            this.flpMain.SuspendLayout();
            this.pnlExtra.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            this.txtValue.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.txtValue.Font = new System.Drawing.Font("Segoe UI Light", 14.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtValue.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.txtValue.Location = new System.Drawing.Point(379, 1);
            this.txtValue.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.txtValue.MaximumSize = new System.Drawing.Size(100, 0);
            this.txtValue.MinimumSize = new System.Drawing.Size(100, 0);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(100, 26);
            this.txtValue.TabIndex = 0;
            this.txtValue.UseSelectable = true;
            this.txtValue.ValueChanged += new System.EventHandler(this.txtValue_ValueChanged);
            // 
            // cbType
            // 
            this.cbType.FormattingEnabled = true;
            this.cbType.ImageItem = false;
            this.cbType.ImageList = null;
            this.cbType.ItemHeight = 23;
            this.cbType.Location = new System.Drawing.Point(33, 0);
            this.cbType.Margin = new System.Windows.Forms.Padding(0);
            this.cbType.Name = "cbType";
            this.cbType.Nullable = false;
            this.cbType.Size = new System.Drawing.Size(120, 29);
            this.cbType.TabIndex = 0;
            this.cbType.UseSelectable = true;
            this.cbType.SelectionChangeCommitted += new System.EventHandler(this.cbType_SelectionChangeCommitted);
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
            this.cbVariable.Location = new System.Drawing.Point(156, 0);
            this.cbVariable.LockExternalEvent = false;
            this.cbVariable.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.cbVariable.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariable.Module = null;
            this.cbVariable.Name = "cbVariable";
            this.cbVariable.NoModule = false;
            this.cbVariable.Nullable = true;
            this.cbVariable.PromptText = "";
            this.cbVariable.SelectedIndex = -1;
            this.cbVariable.SelectedItem = null;
            this.cbVariable.Size = new System.Drawing.Size(220, 29);
            this.cbVariable.TabIndex = 0;
            this.cbVariable.ToolTipMessage = ComboBoxBaseEdit.eImage.Error;
            this.cbVariable.TypeVariableList = ComboBoxVariableCode.eTypeVariableList.Internal_External;
            this.cbVariable.UseSelectable = true;
            this.cbVariable.WithEmptyItem = false;
            this.cbVariable.SelectionChangeCommitted += new System.EventHandler(this.cbVariable_SelectionChangeCommitted);
            // 
            // ckNegate
            // 
            this.ckNegate.AutoSize = true;
            this.ckNegate.Location = new System.Drawing.Point(1, 0);
            this.ckNegate.Margin = new System.Windows.Forms.Padding(0);
            this.ckNegate.Name = "ckNegate";
            this.ckNegate.Size = new System.Drawing.Size(26, 15);
            this.ckNegate.TabIndex = 1;
            this.ckNegate.Text = "!";
            this.ckNegate.UseSelectable = true;
            this.ckNegate.CheckedChanged += new System.EventHandler(this.ckNegate_CheckedChanged);
            // 
            // flpMain
            // 
            this.flpMain.AutoSize = true;
            this.flpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpMain.BackColor = System.Drawing.Color.Transparent;
            this.flpMain.Controls.Add(this.pnlExtra);
            this.flpMain.Controls.Add(this.cbType);
            this.flpMain.Controls.Add(this.cbVariable);
            this.flpMain.Controls.Add(this.txtValue);
            this.flpMain.Location = new System.Drawing.Point(0, 0);
            this.flpMain.Margin = new System.Windows.Forms.Padding(0);
            this.flpMain.Name = "flpMain";
            this.flpMain.Size = new System.Drawing.Size(479, 29);
            this.flpMain.TabIndex = 2;
            this.flpMain.WrapContents = false;
            // 
            // ckQuantization
            // 
            this.ckQuantization.AutoSize = true;
            this.ckQuantization.Location = new System.Drawing.Point(1, 14);
            this.ckQuantization.Margin = new System.Windows.Forms.Padding(0);
            this.ckQuantization.Name = "ckQuantization";
            this.ckQuantization.Size = new System.Drawing.Size(32, 15);
            this.ckQuantization.TabIndex = 2;
            this.ckQuantization.Text = "Q";
            this.ckQuantization.UseSelectable = true;
            this.ckQuantization.CheckedChanged += new System.EventHandler(this.ckQuantization_CheckedChanged);
            // 
            // pnlExtra
            // 
            this.pnlExtra.AutoSize = true;
            this.pnlExtra.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlExtra.Controls.Add(this.ckNegate);
            this.pnlExtra.Controls.Add(this.ckQuantization);
            this.pnlExtra.Location = new System.Drawing.Point(0, 0);
            this.pnlExtra.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExtra.Name = "pnlExtra";
            this.pnlExtra.Size = new System.Drawing.Size(33, 29);
            this.pnlExtra.TabIndex = 3;
            // 
            // OperandoPropCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flpMain);
            this.Name = "OperandoPropCtrl";
            this.Size = new System.Drawing.Size(479, 29);
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
            this.flpMain.ResumeLayout(false);
            this.flpMain.PerformLayout();
            this.pnlExtra.ResumeLayout(false);
            this.pnlExtra.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ComboBoxVariableCode cbVariable;
        private MetroFramework.Controls.MetroNumericUpDown txtValue;
        private ComboBoxBase cbType;
        private MetroFramework.Controls.MetroCheckBox ckNegate;
        private System.Windows.Forms.FlowLayoutPanel flpMain;
        private MetroFramework.Controls.MetroCheckBox ckQuantization;
        private System.Windows.Forms.Panel pnlExtra;
    }
}
