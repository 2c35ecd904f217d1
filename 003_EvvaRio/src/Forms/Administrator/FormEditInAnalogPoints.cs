/*
 * Edits the points of an analog input driver, each holding an AD byte and an integer Value,
 * through a list-and-detail form built on the base class. Selecting a grid row stores a Copy of
 * that row's point in m_element. OnDetailUpdate then loads its fields into the two value controls
 * with m_manual raised, so their change handlers stay silent. Each user edit records history,
 * writes the control's value into m_element and refreshes the buttons. New, add and delete work on
 * the driver's PointList. Additions are re-sorted, and both additions and deletions raise a save
 * event.
 */
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using RendaLia.Enum;
using Language.Data;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvvaRio.Forms.Administrator
{
    /// <summary>
    /// Formulario para editar Puntos Entradas Analógicas
    /// </summary>
    public class FormEditInAnalogPoints : FormBase.FormBaseListModule
    {
        #region Private Members

        private ObvaRo.Data.Project.DriverHigh_Input_Analog.Point              m_element;
        private ObvaRo.Data.Project.DriverHigh_Input_Analog.Point              m_elementOld;
        /// <summary>
        /// Reads Driver.PointList on every access, so assigning a different Driver changes which
        /// list the form edits.
        /// </summary>
        private ObvaRo.Data.Base_Class.MyBaseDataList<ObvaRo.Data.Project.DriverHigh_Input_Analog.Point> m_list { get { return Driver.PointList; } }
        /// <summary>
        /// Only the group box and the two labels are handed to the base class as language elements;
        /// the value controls are not listed.
        /// </summary>
        protected   override Language.Data.LanguageElement[] OnGetLanguageElements()
        {
            return new Language.Data.LanguageElement[]
            {
                gbInfo, lbAD, lbValue
            };
        }

        private System.ComponentModel.IContainer components = null;

        private MetroFramework.Controls.MetroGroupBox gbInfo;
        private MetroFramework.Controls.MetroLabel lbValue;
        private MetroFramework.Controls.MetroSplitContainer scMain;
        private System.Windows.Forms.DBLayoutPanel aaa;
        private MetroFramework.Controls.MetroLabel lbAD;
        private CustomControls.ControlValue nbAD;
        private CustomControls.ControlValue nbValue;

        #endregion

        #region Public Members
        
        /// <summary>
        /// Driver que contienen la lista de elementos que se quiere modificar</summary>
        public ObvaRo.Data.Project.DriverHigh_Input_Analog Driver
        {
            get { return m_driver; }
            set { m_driver = value; }
        }
        /// <summary>
        /// Starts as a new driver instance, so m_list and OnInitializeControls have a driver to
        /// read before a caller assigns one.
        /// </summary>
        private ObvaRo.Data.Project.DriverHigh_Input_Analog m_driver = new ObvaRo.Data.Project.DriverHigh_Input_Analog();

        #endregion

        public FormEditInAnalogPoints()
        {
            InitializeComponent();

            // Project auto-save mode is set after InitializeComponent, once the controls exist.
            m_typeAutoSave = RendaLia.Enum.eAutoSaveType.Project;
        }

        #region Load

        protected override void OnLoad(EventArgs e)
        {
            InitializeComboBoxs();

            base.OnLoad(e);
        }
        private void InitializeComboBoxs()
        {
        }
        protected override void OnInitializeControls()
        {
            // The Value control's data source type follows the driver's VariableCode, so Driver
            // must be set before the base class calls this.
            nbValue.DataSourceType = Driver.VariableCode;
        }

        #endregion

        #region Common_Controls

        private void nbValue_ValueChanged(object sender, EventArgs e)
        {
            // m_manual is true while OnDetailUpdate loads values, so returning here keeps that
            // load from recording history or writing back into m_element.
            if (m_manual) { return; }
            OnHistoryDo();
            m_element.Value = nbValue.ValueInt32;
            SetButtonsStatus();
        }
        private void nbAD_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) { return; }
            OnHistoryDo();
            // AD is stored as a byte, taken from the control's ValueByte.
            m_element.AD = nbAD.ValueByte;
            SetButtonsStatus();
        }

        #endregion

        #region ListView

        protected override void OnInitializeColumns()
        {
        }
        protected override void SetButtonsStatus()
        {
            base.SetButtonsStatus();
        }
        protected override void OnSelectionElement(DataGridViewRow row)
        {
            // A null row clears the working point, so OnDetailUpdate returns early and leaves the
            // controls unchanged.
            if (row == null) { m_element = null; return; }
            m_element = Copy<ObvaRo.Data.Project.DriverHigh_Input_Analog.Point>(row.Tag);
        }
        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();
            if (m_element == null) { return; }
            // Raising the flag around both assignments stops the ValueChanged handlers from
            // treating the load as a user edit.
            m_manual = true;
            nbAD.Value = m_element.AD;
            nbValue.Value = m_element.Value;
            m_manual = false;
        }

        #endregion

        #region Operationals

        protected override void OnInitializeButtons()
        {
            base.OnInitializeButtons();

            // Undo and redo buttons are hidden although the form still
            // records history on each edit.
            btUndo.Visible = false;
            btRedo.Visible = false;
        }
        protected override ObvaRo.Data.BaseDataList Elements { get { return m_list.GetBaseList(); } }
        protected override bool CheckDetail()
        {
            // No validation is done, so any AD and Value pair is accepted.
            return true;
        }
        protected override void OnBtNew()
        {
            // The new point is only a working copy and joins the list when the base class calls
            // OnAddElement.
            m_element = new ObvaRo.Data.Project.DriverHigh_Input_Analog.Point();
            m_element.Parent = Module;
        }
        protected override void OnAddElement(ObvaRo.Data.Base_Class.BaseData element)
        {
            // The element is cast with as, added, then the list is re-sorted with DelegateSort so
            // its order holds after every addition.
            m_list.AddElement(element as ObvaRo.Data.Project.DriverHigh_Input_Analog.Point, true);
            m_list.Sort(ObvaRo.Data.Project.DriverHigh_Input_Analog.Point.DelegateSort);
            RaiseEventSave();
        }
        protected override void OnBtDelete()
        {
            m_list.DeleteElement(m_element);
            // After deletion the working point is replaced with a fresh one, so the form no longer
            // holds the deleted point.
            OnBtNew();
            RaiseEventSave();
        }
        #endregion

        #region Undo_Redo

        /// <summary>
        /// These getters and setters let the base class swap the current and previous point for its
        /// history handling.
        /// </summary>
        protected override ObvaRo.Data.Base_Class.BaseData GetElement() { return m_element; }
        protected override ObvaRo.Data.Base_Class.BaseData GetElementOld() { return m_elementOld; }

        /// <summary>
        /// The as cast leaves m_element null for any value that is not a Point.
        /// </summary>
        protected override void SetElement(ObvaRo.Data.Base_Class.BaseData value) { m_element = value as ObvaRo.Data.Project.DriverHigh_Input_Analog.Point; }
        protected override void SetElementOld(ObvaRo.Data.Base_Class.BaseData value) { m_elementOld = value as ObvaRo.Data.Project.DriverHigh_Input_Analog.Point; }

        #endregion

        #region Other

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Codigo generado por el Diseñador de Windows Forms
        /// <summary>
        /// aaa is a two-column, seven-row table with the labels in column 0 and the value controls
        /// in column 1, rows 2 and 3. scMain has Panel1 collapsed, so only Panel2 shows.
        /// </summary>
        private void InitializeComponent()
        {
            gbInfo = new MetroFramework.Controls.MetroGroupBox();
            scMain = new MetroFramework.Controls.MetroSplitContainer();
            aaa = new System.Windows.Forms.DBLayoutPanel();
            nbAD = new CustomControls.ControlValue();
            nbValue = new CustomControls.ControlValue();
            lbAD = new MetroFramework.Controls.MetroLabel();
            lbValue = new MetroFramework.Controls.MetroLabel();
            splitContainer_main.Panel2.SuspendLayout();
            splitContainer_main.SuspendLayout();
            panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)metroStyleManager).BeginInit();
            gbInfo.SuspendLayout();
            scMain.Panel2.SuspendLayout();
            scMain.SuspendLayout();
            aaa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nbAD).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nbValue).BeginInit();
            SuspendLayout();
            // 
            // splitContainer_main
            // 
            splitContainer_main.Size = new Size(389, 147);
            splitContainer_main.SplitterDistance = 200;
            // 
            // panel_control
            // 
            panel_control.Controls.Add(gbInfo);
            panel_control.Size = new Size(185, 91);
            // 
            // gbInfo
            //             
            gbInfo.Controls.Add(scMain);
            gbInfo.Dock = DockStyle.Fill;
            gbInfo.Location = new Point(0, 0);
            gbInfo.Name = "gbInfo";
            gbInfo.Padding = new Padding(3, 7, 3, 3);
            gbInfo.Size = new Size(185, 91);
            gbInfo.TabIndex = 2;
            gbInfo.TabStop = false;
            gbInfo.Text = "Info";
            gbInfo.UseStyleColors = true;
            // 
            // scMain
            //             
            scMain.BackColor = Color.FromArgb(255, 255, 255);
            scMain.Dock = DockStyle.Fill;
            scMain.FixedPanel = FixedPanel.Panel1;
            scMain.ForeColor = Color.FromArgb(0, 0, 0);
            scMain.IsSplitterFixed = true;
            scMain.Location = new Point(3, 20);
            scMain.Name = "scMain";
            scMain.Panel1Collapsed = true;
            // 
            // scMain.Panel2
            // 
            scMain.Panel2.Controls.Add(aaa);
            scMain.Size = new Size(179, 68);
            scMain.SplitterDistance = 156;
            scMain.TabIndex = 3;
            scMain.UseSelectable = true;
            // 
            // aaa
            //             
            aaa.AutoSize = true;
            aaa.ColumnCount = 2;
            aaa.ColumnStyles.Add(new ColumnStyle());
            aaa.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            aaa.Controls.Add(nbAD, 1, 2);
            aaa.Controls.Add(nbValue, 1, 3);
            aaa.Controls.Add(lbAD, 0, 2);
            aaa.Controls.Add(lbValue, 0, 3);
            aaa.Dock = DockStyle.Top;
            aaa.Location = new Point(0, 0);
            aaa.Name = "aaa";
            aaa.RowCount = 7;
            aaa.RowStyles.Add(new RowStyle());
            aaa.RowStyles.Add(new RowStyle());
            aaa.RowStyles.Add(new RowStyle());
            aaa.RowStyles.Add(new RowStyle());
            aaa.RowStyles.Add(new RowStyle());
            aaa.RowStyles.Add(new RowStyle());
            aaa.RowStyles.Add(new RowStyle());
            aaa.Size = new Size(179, 68);
            aaa.TabIndex = 0;
            // 
            // nbAD
            //             
            nbAD.AutoSize = true;
            nbAD.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            nbAD.BackColor = Color.FromArgb(238, 238, 238);
            nbAD.Font = new Font("Segoe UI Light", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            nbAD.ForeColor = Color.FromArgb(0, 0, 0);
            nbAD.Location = new Point(50, 4);
            nbAD.Margin = new Padding(3, 4, 3, 4);
            nbAD.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            nbAD.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            nbAD.Name = "nbAD";
            nbAD.Size = new Size(72, 26);
            nbAD.TabIndex = 4;
            nbAD.TextAlign = HorizontalAlignment.Right;
            nbAD.Unit = "";
            nbAD.UseSelectable = true;
            nbAD.ValueChanged += nbAD_ValueChanged;
            // 
            // nbValue
            //             
            nbValue.AutoSize = true;
            nbValue.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            nbValue.BackColor = Color.FromArgb(238, 238, 238);
            nbValue.Font = new Font("Segoe UI Light", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            nbValue.ForeColor = Color.FromArgb(0, 0, 0);
            nbValue.Location = new Point(50, 38);
            nbValue.Margin = new Padding(3, 4, 3, 4);
            nbValue.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            nbValue.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            nbValue.Name = "nbValue";
            nbValue.Size = new Size(72, 26);
            nbValue.TabIndex = 5;
            nbValue.TextAlign = HorizontalAlignment.Right;
            nbValue.Unit = "";
            nbValue.UseSelectable = true;
            nbValue.ValueChanged += nbValue_ValueChanged;
            // 
            // lbAD
            //             
            lbAD.AutoSize = true;
            lbAD.FontSizeCustom = 0F;
            lbAD.Location = new Point(3, 0);
            lbAD.Name = "lbAD";
            lbAD.Size = new Size(27, 19);
            lbAD.TabIndex = 0;
            lbAD.Text = "AD";
            lbAD.WrapToLine = true;
            // 
            // lbValue
            //             
            lbValue.AutoSize = true;
            lbValue.FontSizeCustom = 0F;
            lbValue.Location = new Point(3, 34);
            lbValue.Name = "lbValue";
            lbValue.Size = new Size(41, 19);
            lbValue.TabIndex = 3;
            lbValue.Text = "Value";
            // 
            // FormEditInAnalogPoints
            //            
            AutoScaleDimensions = new SizeF(6F, 13F);
            ClientSize = new Size(399, 192);
            Name = "FormEditInAnalogPoints";
            Tag = "Analog Point AD-V";
            this.Text = "Analog Point AD-V";
            splitContainer_main.Panel2.ResumeLayout(false);
            splitContainer_main.Panel2.PerformLayout();
            splitContainer_main.ResumeLayout(false);
            panel_control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)metroStyleManager).EndInit();
            gbInfo.ResumeLayout(false);
            scMain.Panel2.ResumeLayout(false);
            scMain.Panel2.PerformLayout();
            scMain.ResumeLayout(false);
            aaa.ResumeLayout(false);
            aaa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nbAD).EndInit();
            ((System.ComponentModel.ISupportInitialize)nbValue).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
