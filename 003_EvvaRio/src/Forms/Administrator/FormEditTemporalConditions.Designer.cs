using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvvaRio.Forms.Administrator
{
    public partial class FormEditTemporalConditions : EvvaRio.FormBase.FormBaseListModule
    {
        private IContainer components;

        private MetroFramework.Controls.MetroGroupBox gbInfo;

        private MetroFramework.Controls.MetroLabel lbDescription;

        private MetroFramework.Controls.MetroTextBox txtDesc;

        private MetroFramework.Controls.MetroSplitContainer scMain;

        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;

        private MetroFramework.Controls.MetroLabel lbStatusLogic;

        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel2;

        private EvvaRio.CustomControls.ComboBoxVariableCode cbVariableCode;

        private MetroFramework.Controls.MetroLabel lbTScale;

        private MetroFramework.Controls.MetroLabel lbDefaultValue;

        private MetroFramework.Controls.MetroLabel lbCondition;

        private MetroFramework.Controls.MetroLabel lbVariable;

        private EvvaRio.CustomControls.ComboBoxCondition cbCondition;

        private MetroFramework.Controls.MetroLabel lbTime;

        private MetroFramework.Controls.MetroComboBox cbTScale;

        private EvvaRio.CustomControls.ControlValue nbTime;

        private MetroFramework.Controls.MetroCheckBox ckDefaultValue;

        private MetroFramework.Controls.MetroCheckBox ckNegate;

        private ObvaRo.Data.Project.TemporalCondition m_element;

        private ObvaRo.Data.Project.TemporalCondition m_elementOld;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gbInfo = new MetroFramework.Controls.MetroGroupBox();
            scMain = new MetroFramework.Controls.MetroSplitContainer();
            metroDBLayoutPanel2 = new System.Windows.Forms.DBLayoutPanel(components);
            ckNegate = new MetroFramework.Controls.MetroCheckBox();
            lbStatusLogic = new MetroFramework.Controls.MetroLabel();
            cbVariableCode = new EvvaRio.CustomControls.ComboBoxVariableCode();
            lbVariable = new MetroFramework.Controls.MetroLabel();
            lbDefaultValue = new MetroFramework.Controls.MetroLabel();
            ckDefaultValue = new MetroFramework.Controls.MetroCheckBox();
            lbCondition = new MetroFramework.Controls.MetroLabel();
            cbCondition = new EvvaRio.CustomControls.ComboBoxCondition();
            lbTime = new MetroFramework.Controls.MetroLabel();
            lbTScale = new MetroFramework.Controls.MetroLabel();
            nbTime = new EvvaRio.CustomControls.ControlValue();
            cbTScale = new MetroFramework.Controls.MetroComboBox();
            metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(components);
            lbDescription = new MetroFramework.Controls.MetroLabel();
            txtDesc = new MetroFramework.Controls.MetroTextBox();
            ((System.ComponentModel.ISupportInitialize)splitContainer_main).BeginInit();
            ((System.Windows.Forms.SplitContainer)splitContainer_main).Panel2.SuspendLayout();
            ((System.Windows.Forms.Control)splitContainer_main).SuspendLayout();
            ((System.Windows.Forms.Control)panel_control).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)metroStyleManager).BeginInit();
            ((System.Windows.Forms.Control)gbInfo).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)scMain).BeginInit();
            ((System.Windows.Forms.SplitContainer)scMain).Panel2.SuspendLayout();
            ((System.Windows.Forms.Control)scMain).SuspendLayout();
            metroDBLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nbTime).BeginInit();
            metroDBLayoutPanel1.SuspendLayout();
            ((System.Windows.Forms.Control)this).SuspendLayout();
            ((System.Windows.Forms.Control)splitContainer_main).Size = new System.Drawing.Size(574, 305);
            ((System.Windows.Forms.SplitContainer)splitContainer_main).SplitterDistance = 200;
            ((System.Windows.Forms.Control)panel_control).Controls.Add((System.Windows.Forms.Control)(object)gbInfo);
            ((System.Windows.Forms.Control)panel_control).Size = new System.Drawing.Size(370, 274);
            ((System.Windows.Forms.Control)gbInfo).Controls.Add((System.Windows.Forms.Control)(object)scMain);
            ((System.Windows.Forms.Control)gbInfo).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)gbInfo).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)gbInfo).Name = "gbInfo";
            ((System.Windows.Forms.Control)gbInfo).Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            ((System.Windows.Forms.Control)gbInfo).Size = new System.Drawing.Size(370, 274);
            ((System.Windows.Forms.Control)gbInfo).TabIndex = 2;
            ((System.Windows.Forms.GroupBox)gbInfo).TabStop = false;
            ((System.Windows.Forms.Control)gbInfo).Text = "Info";
            gbInfo.UseStyleColors = true;
            ((System.Windows.Forms.Control)scMain).BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            ((System.Windows.Forms.SplitContainer)scMain).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.SplitContainer)scMain).FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            ((System.Windows.Forms.Control)scMain).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            ((System.Windows.Forms.SplitContainer)scMain).IsSplitterFixed = true;
            ((System.Windows.Forms.Control)scMain).Location = new System.Drawing.Point(3, 20);
            ((System.Windows.Forms.Control)scMain).Name = "scMain";
            ((System.Windows.Forms.SplitContainer)scMain).Panel1Collapsed = true;
            ((System.Windows.Forms.SplitContainer)scMain).Panel2.Controls.Add((System.Windows.Forms.Control)metroDBLayoutPanel2);
            ((System.Windows.Forms.SplitContainer)scMain).Panel2.Controls.Add((System.Windows.Forms.Control)metroDBLayoutPanel1);
            ((System.Windows.Forms.Control)scMain).Size = new System.Drawing.Size(364, 251);
            ((System.Windows.Forms.SplitContainer)scMain).SplitterDistance = 156;
            ((System.Windows.Forms.Control)scMain).TabIndex = 3;
            scMain.UseSelectable = true;
            metroDBLayoutPanel2.ColumnCount = 2;
            metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            metroDBLayoutPanel2.Controls.Add((System.Windows.Forms.Control)ckNegate, 1, 0);
            metroDBLayoutPanel2.Controls.Add((System.Windows.Forms.Control)lbStatusLogic, 0, 0);
            metroDBLayoutPanel2.Controls.Add((System.Windows.Forms.Control)cbVariableCode, 1, 1);
            metroDBLayoutPanel2.Controls.Add((System.Windows.Forms.Control)lbVariable, 0, 1);
            metroDBLayoutPanel2.Controls.Add((System.Windows.Forms.Control)lbDefaultValue, 0, 2);
            metroDBLayoutPanel2.Controls.Add((System.Windows.Forms.Control)ckDefaultValue, 1, 2);
            metroDBLayoutPanel2.Controls.Add((System.Windows.Forms.Control)lbCondition, 0, 3);
            metroDBLayoutPanel2.Controls.Add((System.Windows.Forms.Control)cbCondition, 1, 3);
            metroDBLayoutPanel2.Controls.Add((System.Windows.Forms.Control)lbTime, 0, 5);
            metroDBLayoutPanel2.Controls.Add((System.Windows.Forms.Control)lbTScale, 0, 4);
            metroDBLayoutPanel2.Controls.Add((System.Windows.Forms.Control)nbTime, 1, 5);
            metroDBLayoutPanel2.Controls.Add((System.Windows.Forms.Control)cbTScale, 1, 4);
            metroDBLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            metroDBLayoutPanel2.Location = new System.Drawing.Point(0, 49);
            metroDBLayoutPanel2.Name = "metroDBLayoutPanel2";
            metroDBLayoutPanel2.RowCount = 8;
            metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8f));
            metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
            metroDBLayoutPanel2.Size = new System.Drawing.Size(364, 202);
            metroDBLayoutPanel2.TabIndex = 3;
            ((System.Windows.Forms.Control)ckNegate).Location = new System.Drawing.Point(93, 3);
            ((System.Windows.Forms.Control)ckNegate).Name = "ckNegate";
            ((System.Windows.Forms.Control)ckNegate).Size = new System.Drawing.Size(30, 22);
            ((System.Windows.Forms.Control)ckNegate).TabIndex = 14;
            ((System.Windows.Forms.Control)ckNegate).Text = "!";
            ckNegate.UseSelectable = true;
            ((System.Windows.Forms.CheckBox)ckNegate).CheckedChanged += new System.EventHandler(ckNegate_CheckedChanged);
            ((System.Windows.Forms.Control)lbStatusLogic).AutoSize = true;
            lbStatusLogic.FontSizeCustom = 0f;
            ((System.Windows.Forms.Control)lbStatusLogic).Location = new System.Drawing.Point(3, 0);
            ((System.Windows.Forms.Control)lbStatusLogic).Name = "lbStatusLogic";
            ((System.Windows.Forms.Control)lbStatusLogic).Size = new System.Drawing.Size(78, 19);
            ((System.Windows.Forms.Control)lbStatusLogic).TabIndex = 0;
            ((System.Windows.Forms.Control)lbStatusLogic).Text = "Status Logic";
            ((System.Windows.Forms.Control)cbVariableCode).AutoSize = true;
            ((System.Windows.Forms.UserControl)cbVariableCode).AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ((System.Windows.Forms.Control)cbVariableCode).Dock = System.Windows.Forms.DockStyle.Top;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbVariableCode).Editable = true;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbVariableCode).FormattingEnabled = true;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbVariableCode).ImageItem = false;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbVariableCode).ImageList = null;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbVariableCode).ItemHeight = 23;
            ((System.Windows.Forms.Control)cbVariableCode).Location = new System.Drawing.Point(93, 31);
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbVariableCode).LockExternalEvent = false;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbVariableCode).Module = null;
            ((System.Windows.Forms.Control)cbVariableCode).Name = "cbVariableCode";
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbVariableCode).NoModule = false;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbVariableCode).Nullable = true;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbVariableCode).PromptText = "";
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbVariableCode).SelectedIndex = -1;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbVariableCode).SelectedItem = null;
            ((System.Windows.Forms.Control)cbVariableCode).Size = new System.Drawing.Size(268, 29);
            ((System.Windows.Forms.Control)cbVariableCode).TabIndex = 5;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbVariableCode).ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            ((EvvaRio.CustomControls.ComboBoxVariableCode)cbVariableCode).TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            ((MetroFramework.Controls.MetroUserControl)cbVariableCode).UseSelectable = true;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbVariableCode).WithEmptyItem = false;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbVariableCode).SelectionChangeCommitted += new System.EventHandler(cbVariableCode_SelectionChangeCommitted);
            ((System.Windows.Forms.Control)lbVariable).AutoSize = true;
            lbVariable.FontSizeCustom = 0f;
            ((System.Windows.Forms.Control)lbVariable).Location = new System.Drawing.Point(3, 28);
            ((System.Windows.Forms.Control)lbVariable).Name = "lbVariable";
            ((System.Windows.Forms.Control)lbVariable).Size = new System.Drawing.Size(55, 19);
            ((System.Windows.Forms.Control)lbVariable).TabIndex = 3;
            ((System.Windows.Forms.Control)lbVariable).Text = "Variable";
            ((System.Windows.Forms.Control)lbDefaultValue).AutoSize = true;
            lbDefaultValue.FontSizeCustom = 0f;
            ((System.Windows.Forms.Control)lbDefaultValue).Location = new System.Drawing.Point(3, 63);
            ((System.Windows.Forms.Control)lbDefaultValue).Name = "lbDefaultValue";
            ((System.Windows.Forms.Control)lbDefaultValue).Size = new System.Drawing.Size(84, 19);
            ((System.Windows.Forms.Control)lbDefaultValue).TabIndex = 0;
            ((System.Windows.Forms.Control)lbDefaultValue).Text = "Default Value";
            lbDefaultValue.WrapToLine = true;
            ((System.Windows.Forms.Control)ckDefaultValue).Location = new System.Drawing.Point(93, 66);
            ((System.Windows.Forms.Control)ckDefaultValue).Name = "ckDefaultValue";
            ((System.Windows.Forms.Control)ckDefaultValue).Size = new System.Drawing.Size(104, 24);
            ((System.Windows.Forms.Control)ckDefaultValue).TabIndex = 13;
            ckDefaultValue.UseSelectable = true;
            ((System.Windows.Forms.CheckBox)ckDefaultValue).CheckedChanged += new System.EventHandler(ckDefaultValue_CheckedChanged);
            ((System.Windows.Forms.Control)lbCondition).AutoSize = true;
            lbCondition.FontSizeCustom = 0f;
            ((System.Windows.Forms.Control)lbCondition).Location = new System.Drawing.Point(3, 93);
            ((System.Windows.Forms.Control)lbCondition).Name = "lbCondition";
            ((System.Windows.Forms.Control)lbCondition).Size = new System.Drawing.Size(66, 19);
            ((System.Windows.Forms.Control)lbCondition).TabIndex = 6;
            ((System.Windows.Forms.Control)lbCondition).Text = "Condition";
            ((System.Windows.Forms.Control)cbCondition).AutoSize = true;
            ((System.Windows.Forms.UserControl)cbCondition).AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ((System.Windows.Forms.Control)cbCondition).Dock = System.Windows.Forms.DockStyle.Top;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbCondition).Editable = true;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbCondition).FormattingEnabled = true;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbCondition).ImageItem = false;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbCondition).ImageList = null;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbCondition).ItemHeight = 23;
            ((System.Windows.Forms.Control)cbCondition).Location = new System.Drawing.Point(93, 96);
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbCondition).LockExternalEvent = false;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbCondition).Module = null;
            ((System.Windows.Forms.Control)cbCondition).Name = "cbCondition";
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbCondition).NoModule = false;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbCondition).Nullable = true;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbCondition).PromptText = "";
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbCondition).SelectedIndex = -1;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbCondition).SelectedItem = null;
            ((System.Windows.Forms.Control)cbCondition).Size = new System.Drawing.Size(268, 29);
            ((System.Windows.Forms.Control)cbCondition).TabIndex = 7;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbCondition).ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            ((EvvaRio.CustomControls.ComboBoxCondition)cbCondition).TypeConditon = ObvaRo.Enum.eTypeOperandoExp.Both;
            ((MetroFramework.Controls.MetroUserControl)cbCondition).UseSelectable = true;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbCondition).WithEmptyItem = false;
            ((EvvaRio.CustomControls.ComboBoxBaseEdit)cbCondition).SelectionChangeCommitted += new System.EventHandler(cbCondition_SelectionChangeCommitted);
            ((System.Windows.Forms.Control)lbTime).AutoSize = true;
            lbTime.FontSizeCustom = 0f;
            ((System.Windows.Forms.Control)lbTime).Location = new System.Drawing.Point(3, 163);
            ((System.Windows.Forms.Control)lbTime).Name = "lbTime";
            ((System.Windows.Forms.Control)lbTime).Size = new System.Drawing.Size(38, 19);
            ((System.Windows.Forms.Control)lbTime).TabIndex = 9;
            ((System.Windows.Forms.Control)lbTime).Text = "Time";
            ((System.Windows.Forms.Control)lbTScale).AutoSize = true;
            lbTScale.FontSizeCustom = 0f;
            ((System.Windows.Forms.Control)lbTScale).Location = new System.Drawing.Point(3, 128);
            ((System.Windows.Forms.Control)lbTScale).Name = "lbTScale";
            ((System.Windows.Forms.Control)lbTScale).Size = new System.Drawing.Size(70, 19);
            ((System.Windows.Forms.Control)lbTScale).TabIndex = 0;
            ((System.Windows.Forms.Control)lbTScale).Text = "Time scale";
            lbTScale.WrapToLine = true;
            ((System.Windows.Forms.Control)nbTime).AutoSize = true;
            ((System.Windows.Forms.UserControl)nbTime).AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ((EvvaRio.CustomControls.ControlValue)nbTime).BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            ((EvvaRio.CustomControls.ControlValue)nbTime).ForceRange = false;
            ((System.Windows.Forms.Control)nbTime).Location = new System.Drawing.Point(93, 166);
            ((EvvaRio.CustomControls.ControlValue)nbTime).LockExternalEvent = false;
            ((EvvaRio.CustomControls.ControlValue)nbTime).Maximum = new decimal(new int[4]);
            ((EvvaRio.CustomControls.ControlValue)nbTime).Minimum = new decimal(new int[4]);
            ((System.Windows.Forms.Control)nbTime).Name = "nbTime";
            ((System.Windows.Forms.Control)nbTime).Size = new System.Drawing.Size(62, 26);
            ((System.Windows.Forms.Control)nbTime).TabIndex = 12;
            ((EvvaRio.CustomControls.ControlValue)nbTime).TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            ((EvvaRio.CustomControls.ControlValue)nbTime).Unit = "";
            ((MetroFramework.Controls.MetroUserControl)nbTime).UseSelectable = true;
            ((EvvaRio.CustomControls.ControlValue)nbTime).ValueChanged += new System.EventHandler(nbTime_ValueChanged);
            cbTScale.FormattingEnabled = true;
            cbTScale.ImageItem = false;
            cbTScale.ImageList = null;
            ((System.Windows.Forms.ComboBox)cbTScale).ItemHeight = 23;
            ((System.Windows.Forms.Control)cbTScale).Location = new System.Drawing.Point(93, 131);
            ((System.Windows.Forms.Control)cbTScale).Name = "cbTScale";
            ((System.Windows.Forms.Control)cbTScale).Size = new System.Drawing.Size(121, 29);
            ((System.Windows.Forms.Control)cbTScale).TabIndex = 11;
            cbTScale.UseSelectable = true;
            ((System.Windows.Forms.ComboBox)cbTScale).SelectionChangeCommitted += new System.EventHandler(cbTScale_SelectionChangeCommitted);
            metroDBLayoutPanel1.AutoSize = true;
            metroDBLayoutPanel1.ColumnCount = 1;
            metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            metroDBLayoutPanel1.Controls.Add((System.Windows.Forms.Control)lbDescription, 0, 0);
            metroDBLayoutPanel1.Controls.Add((System.Windows.Forms.Control)txtDesc, 0, 1);
            metroDBLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            metroDBLayoutPanel1.RowCount = 2;
            metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30f));
            metroDBLayoutPanel1.Size = new System.Drawing.Size(364, 49);
            metroDBLayoutPanel1.TabIndex = 0;
            ((System.Windows.Forms.Control)lbDescription).AutoSize = true;
            lbDescription.FontSizeCustom = 0f;
            ((System.Windows.Forms.Control)lbDescription).Location = new System.Drawing.Point(3, 0);
            ((System.Windows.Forms.Control)lbDescription).Name = "lbDescription";
            ((System.Windows.Forms.Control)lbDescription).Size = new System.Drawing.Size(74, 19);
            ((System.Windows.Forms.Control)lbDescription).TabIndex = 3;
            ((System.Windows.Forms.Control)lbDescription).Text = "Description";
            ((System.Windows.Forms.Control)txtDesc).Dock = System.Windows.Forms.DockStyle.Fill;
            txtDesc.Lines = new string[0];
            ((System.Windows.Forms.Control)txtDesc).Location = new System.Drawing.Point(3, 22);
            txtDesc.MaxLength = 32767;
            ((System.Windows.Forms.Control)txtDesc).Name = "txtDesc";
            txtDesc.PasswordChar = '\0';
            txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            txtDesc.SelectedText = "";
            ((System.Windows.Forms.Control)txtDesc).Size = new System.Drawing.Size(358, 24);
            ((System.Windows.Forms.Control)txtDesc).TabIndex = 0;
            txtDesc.UseSelectable = true;
            ((System.Windows.Forms.Control)txtDesc).TextChanged += new System.EventHandler(txtDesc_TextChanged);
            ((System.Windows.Forms.ContainerControl)this).AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            ((System.Windows.Forms.Control)this).ClientSize = new System.Drawing.Size(584, 375);
            ((Control)this).Name = "FormEditTemporalConditions";
            base.Tag = "Temporal Conditions";
            ((System.Windows.Forms.Control)this).Text = "Temporal Conditions";
            ((System.Windows.Forms.SplitContainer)splitContainer_main).Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer_main).EndInit();
            ((System.Windows.Forms.Control)splitContainer_main).ResumeLayout(false);
            ((System.Windows.Forms.Control)panel_control).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)metroStyleManager).EndInit();
            ((System.Windows.Forms.Control)gbInfo).ResumeLayout(false);
            ((System.Windows.Forms.SplitContainer)scMain).Panel2.ResumeLayout(false);
            ((System.Windows.Forms.SplitContainer)scMain).Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)scMain).EndInit();
            ((System.Windows.Forms.Control)scMain).ResumeLayout(false);
            metroDBLayoutPanel2.ResumeLayout(false);
            metroDBLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nbTime).EndInit();
            metroDBLayoutPanel1.ResumeLayout(false);
            metroDBLayoutPanel1.PerformLayout();
            ((System.Windows.Forms.Control)this).ResumeLayout(false);
            ((System.Windows.Forms.Control)this).PerformLayout();
        }

        protected override Language.Data.LanguageElement[] OnGetLanguageElements()
        {
            return new Language.Data.LanguageElement[7]
            {
                (Language.Data.LanguageElement)(System.Windows.Forms.Control)lbDescription,
                (Language.Data.LanguageElement)(System.Windows.Forms.Control)lbStatusLogic,
                (Language.Data.LanguageElement)(System.Windows.Forms.Control)lbVariable,
                (Language.Data.LanguageElement)(System.Windows.Forms.Control)lbDefaultValue,
                (Language.Data.LanguageElement)(System.Windows.Forms.Control)lbCondition,
                (Language.Data.LanguageElement)(System.Windows.Forms.Control)lbTScale,
                (Language.Data.LanguageElement)(System.Windows.Forms.Control)lbTime
            };
        }
    }
}
