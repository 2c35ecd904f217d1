/*
 * An editing panel for an analog high-side output driver. DetailUpdate copies the driver's
 * settings from m_physical into the controls, and each control's handler writes its own value back
 * to that same driver object and then calls OnValueChanged. Every handler except the pattern-grid
 * one returns early when m_manual is true or m_physical is null, so nothing is written back in
 * those states. Pattern editing goes through a modal dialog, after which the grid is reloaded.
 * DriverHighOutputPWMCtrl derives from this panel and inherits all of its controls and handlers.
 */
using System;

namespace EvvaRio.Forms.Development.Panels
{
    public class DriverHighOutputAnalogCtrl : DriverOutputBaseCtrl
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private MetroFramework.Controls.MetroLabel lbVariable;
        private CustomControls.ComboBoxVariableCode cbVariableCode;
        private MetroFramework.Controls.MetroCheckBox ckR;
        private MetroFramework.Controls.MetroCheckBox ckS;
        private MetroFramework.Controls.MetroLabel lbR;
        private MetroFramework.Controls.MetroLabel lbS;
        private MetroFramework.Controls.MetroLabel lbPatternList;
        private CustomControls.GridBaseDataListEdit gridList;
        private CustomControls.ComboBoxVariableCode cbVariableEvent;
        private MetroFramework.Controls.MetroLabel lbVariableEvent;
        private MetroFramework.Controls.MetroLabel lbM;
        private MetroFramework.Controls.MetroCheckBox ckM;
        private MetroFramework.Controls.MetroLabel lbFormula;
        private CustomControls.ComboBoxFormula cbFormula;
        private MetroFramework.Controls.MetroLabel lbBlockF;
        private CustomControls.ControlValue nbBlockF;

        /// <summary>
        /// Returns five labels: lbVariable, lbVariableEvent, lbPatternList, lbR and lbS. lbM,
        /// lbFormula and lbBlockF are not in the array.
        /// </summary>
        protected override Language.Data.LanguageElement[] OnGetLanguageElements() {
            return new Language.Data.LanguageElement[] { lbVariable, lbVariableEvent, lbPatternList, lbR, lbS };
        }

        public DriverHighOutputAnalogCtrl()
        {
            InitializeComponent();
        }
        #region OVERRIDE METHOD
        /// <summary>
        /// Returns the single layout panel that holds every row of this editor, for use by the base
        /// class.
        /// </summary>
        protected override System.Windows.Forms.DBLayoutPanel[] OnGetPanel() {
            return new System.Windows.Forms.DBLayoutPanel[] { metroDBLayoutPanel1 };
        }
        /// <summary>
        /// Binds all three combo boxes to the current module, and limits the event-variable list to
        /// Flag-type variables of Event nature. The designer leaves both limits of nbBlockF at 0,
        /// so setting Maximum to 3 here is what lets the block formula range from 0 to 3.
        /// </summary>
        protected override void InitializeControls()
        {
            cbVariableCode.Module = m_module;
            cbVariableEvent.Module = m_module;
            cbVariableEvent.InitializationFilterType(ObvaRo.Enum.eTypeVar.Flag);
            cbVariableEvent.InitializationFilterNature(ObvaRo.Enum.eNatureVar.Event);
            cbFormula.Module = m_module;
            nbBlockF.Maximum = 3;
        }

        /// <summary>
        /// Loads every control from the driver's stored values and fills the pattern grid from
        /// m_physical.GetPatternList(). Whether these assignments write back depends on the
        /// handlers' m_manual guard.
        /// </summary>
        protected override void DetailUpdate()
        {
            cbVariableCode.SetID(m_driver.VariableCodeID);
            cbVariableEvent.SetID(m_driver.VariableCodeEventID);
            nbBlockF.Value = m_driver.BlockFormula;
            cbFormula.SetID(m_driver.FormulaID);
            ckR.Checked = m_driver.R;
            ckS.Checked = m_driver.S;
            ckM.Checked = m_driver.Memory;
            gridList.Initialiaze(m_physical.GetPatternList());
        }

        /// <summary>
        /// Re-read on each access, so it always follows the current m_physical. The cast throws
        /// InvalidCastException if the driver type is a different kind.
        /// </summary>
        private ObvaRo.Data.Project.DriverHigh_Output_Analog m_driver { get { return (ObvaRo.Data.Project.DriverHigh_Output_Analog)m_physical.DataDriverHigh.Type; } }
        #endregion
        #region PRIVATE EVENTS
        /// <summary>
        /// In WinForms, SelectionChangeCommitted is raised for selections the user commits, unlike
        /// SelectedIndexChanged. The ID stored here comes from GetID on that selection.
        /// </summary>
        private void cbVariableCode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.VariableCodeID = cbVariableCode.GetID();

            OnValueChanged();
        }

        private void cbVariableEvent_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.VariableCodeEventID = cbVariableEvent.GetID();

            OnValueChanged();
        }

        private void cbFormula_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.FormulaID = cbFormula.GetID();

            OnValueChanged();
        }

        private void nbBlockF_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            // BlockFormula receives the byte form of the control's value.
            m_driver.BlockFormula = nbBlockF.ValueByte;

            OnValueChanged();
        }
        private void ckR_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.R = ckR.Checked;

            OnValueChanged();
        }
        private void ckS_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.S = ckS.Checked;

            OnValueChanged();
        }

        private void ckM_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.Memory = ckM.Checked;

            OnValueChanged();
        }

        /// <summary>
        /// The dialog is disposed by the using block. Once it closes, whatever its result, the grid
        /// is reloaded from m_physical, the pattern-changed context is raised for that physical,
        /// and OnValueChanged is called.
        /// </summary>
        private void gridList_Editing(object sender, EventArgs e)
        {
            using (var f = new Administrator.FormEditPatternAnalog())
            {
                f.SetModule(m_module);
                f.Initialize(m_physical);
                f.ShowDialog();
                gridList.Initialiaze(m_physical.GetPatternList());

                RaiseEvent(RendaLia.Data.eContext.Module_Changed_Physicals_Output_Pattern, m_physical);

                OnValueChanged();
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.cbVariableEvent = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.cbVariableCode = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.lbVariable = new MetroFramework.Controls.MetroLabel();
            this.lbPatternList = new MetroFramework.Controls.MetroLabel();
            this.gridList = new EvvaRio.CustomControls.GridBaseDataListEdit();
            this.lbR = new MetroFramework.Controls.MetroLabel();
            this.ckR = new MetroFramework.Controls.MetroCheckBox();
            this.lbS = new MetroFramework.Controls.MetroLabel();
            this.ckS = new MetroFramework.Controls.MetroCheckBox();
            this.lbVariableEvent = new MetroFramework.Controls.MetroLabel();
            this.lbM = new MetroFramework.Controls.MetroLabel();
            this.ckM = new MetroFramework.Controls.MetroCheckBox();
            this.cbFormula = new EvvaRio.CustomControls.ComboBoxFormula();
            this.lbFormula = new MetroFramework.Controls.MetroLabel();
            this.nbBlockF = new EvvaRio.CustomControls.ControlValue();
            this.lbBlockF = new MetroFramework.Controls.MetroLabel();
            this.metroDBLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbBlockF)).BeginInit();
            this.SuspendLayout();
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel1.ColumnCount = 2;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel1.Controls.Add(this.cbVariableEvent, 1, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.cbVariableCode, 1, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbVariable, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbPatternList, 0, 7);
            this.metroDBLayoutPanel1.Controls.Add(this.gridList, 1, 7);
            this.metroDBLayoutPanel1.Controls.Add(this.lbR, 0, 4);
            this.metroDBLayoutPanel1.Controls.Add(this.ckR, 1, 4);
            this.metroDBLayoutPanel1.Controls.Add(this.lbS, 0, 5);
            this.metroDBLayoutPanel1.Controls.Add(this.ckS, 1, 5);
            this.metroDBLayoutPanel1.Controls.Add(this.lbVariableEvent, 0, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.lbM, 0, 6);
            this.metroDBLayoutPanel1.Controls.Add(this.ckM, 1, 6);
            this.metroDBLayoutPanel1.Controls.Add(this.cbFormula, 1, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.lbFormula, 0, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.nbBlockF, 1, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.lbBlockF, 0, 3);
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 8;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(325, 230);
            this.metroDBLayoutPanel1.TabIndex = 0;
            // 
            // cbVariableEvent
            // 
            this.cbVariableEvent.AutoSize = true;
            this.cbVariableEvent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariableEvent.Editable = true;
            this.cbVariableEvent.FormattingEnabled = true;
            this.cbVariableEvent.ImageItem = false;
            this.cbVariableEvent.ImageList = null;
            this.cbVariableEvent.ItemHeight = 23;
            this.cbVariableEvent.Location = new System.Drawing.Point(102, 38);
            this.cbVariableEvent.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariableEvent.Module = null;
            this.cbVariableEvent.Name = "cbVariableEvent";
            this.cbVariableEvent.NoModule = false;
            this.cbVariableEvent.Nullable = true;
            this.cbVariableEvent.PromptText = "";
            this.cbVariableEvent.SelectedIndex = -1;
            this.cbVariableEvent.SelectedItem = null;
            this.cbVariableEvent.Size = new System.Drawing.Size(220, 29);
            this.cbVariableEvent.TabIndex = 15;
            this.cbVariableEvent.ToolTipMessage = CustomControls.ComboBoxBaseEdit.eImage.None;
            this.cbVariableEvent.TypeVariableList = CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariableEvent.UseSelectable = true;
            this.cbVariableEvent.WithEmptyItem = false;
            this.cbVariableEvent.SelectionChangeCommitted += new System.EventHandler(this.cbVariableEvent_SelectionChangeCommitted);
            // 
            // cbVariableCode
            // 
            this.cbVariableCode.AutoSize = true;
            this.cbVariableCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariableCode.Editable = true;
            this.cbVariableCode.FormattingEnabled = true;
            this.cbVariableCode.ImageItem = false;
            this.cbVariableCode.ImageList = null;
            this.cbVariableCode.ItemHeight = 23;
            this.cbVariableCode.Location = new System.Drawing.Point(102, 3);
            this.cbVariableCode.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariableCode.Module = null;
            this.cbVariableCode.Name = "cbVariableCode";
            this.cbVariableCode.NoModule = false;
            this.cbVariableCode.Nullable = true;
            this.cbVariableCode.PromptText = "";
            this.cbVariableCode.SelectedIndex = -1;
            this.cbVariableCode.SelectedItem = null;
            this.cbVariableCode.Size = new System.Drawing.Size(220, 29);
            this.cbVariableCode.TabIndex = 13;
            this.cbVariableCode.ToolTipMessage = CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbVariableCode.TypeVariableList = CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariableCode.UseSelectable = true;
            this.cbVariableCode.WithEmptyItem = false;
            this.cbVariableCode.SelectionChangeCommitted += new System.EventHandler(this.cbVariableCode_SelectionChangeCommitted);
            // 
            // lbVariable
            // 
            this.lbVariable.AutoSize = true;
            this.lbVariable.Location = new System.Drawing.Point(3, 3);
            this.lbVariable.Margin = new System.Windows.Forms.Padding(3);
            this.lbVariable.Name = "lbVariable";
            this.lbVariable.Size = new System.Drawing.Size(55, 19);
            this.lbVariable.TabIndex = 10;
            this.lbVariable.Text = "Variable";
            this.lbVariable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPatternList
            // 
            this.lbPatternList.AutoSize = true;
            this.lbPatternList.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbPatternList.Location = new System.Drawing.Point(3, 195);
            this.lbPatternList.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbPatternList.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbPatternList.Name = "lbPatternList";
            this.lbPatternList.Size = new System.Drawing.Size(62, 26);
            this.lbPatternList.TabIndex = 11;
            this.lbPatternList.Text = "Pattern List";
            this.lbPatternList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridList
            // 
            this.gridList.AutoSize = true;
            this.gridList.AutoSizeHeight = true;
            this.gridList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gridList.Editable = true;
            this.gridList.Location = new System.Drawing.Point(102, 198);
            this.gridList.Module = null;
            this.gridList.Name = "gridList";
            this.gridList.Selectable = false;
            this.gridList.Size = new System.Drawing.Size(214, 29);
            this.gridList.TabIndex = 14;
            this.gridList.UseSelectable = true;
            this.gridList.Warning = false;
            this.gridList.Editing += new System.EventHandler(this.gridList_Editing);
            // 
            // lbR
            // 
            this.lbR.AutoSize = true;
            this.lbR.Location = new System.Drawing.Point(3, 105);
            this.lbR.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbR.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbR.Name = "lbR";
            this.lbR.Size = new System.Drawing.Size(17, 26);
            this.lbR.TabIndex = 11;
            this.lbR.Text = "R";
            this.lbR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckR
            // 
            this.ckR.Location = new System.Drawing.Point(102, 108);
            this.ckR.Name = "ckR";
            this.ckR.Size = new System.Drawing.Size(104, 24);
            this.ckR.TabIndex = 12;
            this.ckR.UseSelectable = true;
            this.ckR.CheckedChanged += new System.EventHandler(this.ckR_CheckedChanged);
            // 
            // lbS
            // 
            this.lbS.AutoSize = true;
            this.lbS.Location = new System.Drawing.Point(3, 135);
            this.lbS.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbS.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbS.Name = "lbS";
            this.lbS.Size = new System.Drawing.Size(16, 26);
            this.lbS.TabIndex = 11;
            this.lbS.Text = "S";
            this.lbS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckS
            // 
            this.ckS.Location = new System.Drawing.Point(102, 138);
            this.ckS.Name = "ckS";
            this.ckS.Size = new System.Drawing.Size(104, 24);
            this.ckS.TabIndex = 12;
            this.ckS.UseSelectable = true;
            this.ckS.CheckedChanged += new System.EventHandler(this.ckS_CheckedChanged);
            // 
            // lbVariableEvent
            // 
            this.lbVariableEvent.AutoSize = true;
            this.lbVariableEvent.Location = new System.Drawing.Point(3, 38);
            this.lbVariableEvent.Margin = new System.Windows.Forms.Padding(3);
            this.lbVariableEvent.Name = "lbVariableEvent";
            this.lbVariableEvent.Size = new System.Drawing.Size(90, 19);
            this.lbVariableEvent.TabIndex = 10;
            this.lbVariableEvent.Text = "Variable Event";
            this.lbVariableEvent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbM
            // 
            this.lbM.AutoSize = true;
            this.lbM.Location = new System.Drawing.Point(3, 165);
            this.lbM.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbM.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbM.Name = "lbM";
            this.lbM.Size = new System.Drawing.Size(21, 26);
            this.lbM.TabIndex = 11;
            this.lbM.Text = "M";
            this.lbM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckM
            // 
            this.ckM.Location = new System.Drawing.Point(102, 168);
            this.ckM.Name = "ckM";
            this.ckM.Size = new System.Drawing.Size(104, 24);
            this.ckM.TabIndex = 12;
            this.ckM.UseSelectable = true;
            this.ckM.CheckedChanged += new System.EventHandler(this.ckM_CheckedChanged);
            // 
            // cbFormula
            // 
            this.cbFormula.AutoSize = true;
            this.cbFormula.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbFormula.Editable = true;
            this.cbFormula.FormattingEnabled = true;
            this.cbFormula.ImageItem = false;
            this.cbFormula.ImageList = null;
            this.cbFormula.ItemHeight = 23;
            this.cbFormula.Location = new System.Drawing.Point(102, 73);
            this.cbFormula.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbFormula.Module = null;
            this.cbFormula.Name = "cbFormula";
            this.cbFormula.NoModule = false;
            this.cbFormula.Nullable = true;
            this.cbFormula.PromptText = "";
            this.cbFormula.SelectedIndex = -1;
            this.cbFormula.SelectedItem = null;
            this.cbFormula.Size = new System.Drawing.Size(220, 29);
            this.cbFormula.TabIndex = 18;
            this.cbFormula.ToolTipMessage = CustomControls.ComboBoxBaseEdit.eImage.None;
            this.cbFormula.UseSelectable = true;
            this.cbFormula.WithEmptyItem = true;
            this.cbFormula.SelectionChangeCommitted += new System.EventHandler(this.cbFormula_SelectionChangeCommitted);
            // 
            // lbFormula
            // 
            this.lbFormula.AutoSize = true;
            this.lbFormula.FontSizeCustom = 0F;
            this.lbFormula.Location = new System.Drawing.Point(3, 70);
            this.lbFormula.Name = "lbFormula";
            this.lbFormula.Size = new System.Drawing.Size(58, 19);
            this.lbFormula.TabIndex = 16;
            this.lbFormula.Text = "Formula";
            // 
            // nbBlockF
            // 
            this.nbBlockF.AutoSize = true;
            this.nbBlockF.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbBlockF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbBlockF.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbBlockF.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbBlockF.ForceRange = false;
            this.nbBlockF.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbBlockF.Location = new System.Drawing.Point(102, 109);
            this.nbBlockF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbBlockF.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbBlockF.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbBlockF.Name = "nbBlockF";
            this.nbBlockF.Size = new System.Drawing.Size(72, 1);
            this.nbBlockF.TabIndex = 20;
            this.nbBlockF.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbBlockF.Unit = "";
            this.nbBlockF.UseSelectable = true;
            this.nbBlockF.ValueChanged += new System.EventHandler(this.nbBlockF_ValueChanged);
            // 
            // lbBlockF
            // 
            this.lbBlockF.AutoSize = true;
            this.lbBlockF.FontSizeCustom = 0F;
            this.lbBlockF.Location = new System.Drawing.Point(3, 105);
            this.lbBlockF.Name = "lbBlockF";
            this.lbBlockF.Size = new System.Drawing.Size(93, 1);
            this.lbBlockF.TabIndex = 19;
            this.lbBlockF.Text = "Block Formula";
            this.lbBlockF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DriverHighOutputAnalogCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.metroDBLayoutPanel1);
            this.Name = "DriverHighOutputAnalogCtrl";
            this.Size = new System.Drawing.Size(325, 230);
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbBlockF)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
    /// <summary>
    /// Gets every control and handler from the analog panel. Its own designer method only sets a
    /// name and a size.
    /// </summary>
    public class DriverHighOutputPWMCtrl : DriverHighOutputAnalogCtrl {
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // DriverHighOutputPWMCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "DriverHighOutputPWMCtrl";
            this.Size = new System.Drawing.Size(1177, 273);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
