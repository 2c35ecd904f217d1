/*
 * Edits the list of variable types kept in the global board settings, on top of the shared
 * list-editing base form. When a grid row is selected, OnSelectionElement puts the row's element
 * into m_element, and OnDetailUpdate then loads it into the controls with m_manual raised so the
 * change handlers stay idle. Each handler then calls OnHistoryDo, writes one field of m_element
 * and refreshes the buttons. The chosen physical decides which class types and driver-low types
 * are offered, so those two lists are rebuilt whenever it changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ObvaRo.Tools;
using EvvaRio.FormBase;

using ObvaRo.Enum;
using ObvaRo.Data.Configuration;
using RendaLia;
using RendaLia.Enum;

namespace EvvaRio.Forms.Administrator
{
    public class FormEditVariableTypes : FormBaseList
    {
        private IContainer components;
        private MetroFramework.Controls.MetroGroupBox gbInfo;
        private EvvaRio.CustomControls.ComboBoxBase cbClassType;
        private EvvaRio.CustomControls.ComboBoxBase cbPhysical;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroTextBox txtDesc;
        private MetroFramework.Controls.MetroSplitContainer scMain;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private Priletix.Controls.PictureBoxCustom pbImage;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private EvvaRio.CustomControls.ComboBoxBase cbDriverLow;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroNumericUpDown ntxtCode;
        private MetroFramework.Controls.MetroCheckBox ckUsed;

        /// <summary>
        /// The element being edited. OnSelectionElement, OnBtNew and SetElement assign it, and
        /// every change handler writes into it.
        /// </summary>
        private VariableType m_element;
        /// <summary>
        /// Nothing in this class uses it apart from GetElementOld and SetElementOld, which hand it
        /// to the base form.
        /// </summary>
        private VariableType m_elementOld;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose (disposing true), not from a
            // finalizer.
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
            components = new System.ComponentModel.Container();
            gbInfo = new MetroFramework.Controls.MetroGroupBox();
            scMain = new MetroFramework.Controls.MetroSplitContainer();
            ckUsed = new MetroFramework.Controls.MetroCheckBox();
            metroLabel6 = new MetroFramework.Controls.MetroLabel();
            pbImage = new Priletix.Controls.PictureBoxCustom();
            metroLabel5 = new MetroFramework.Controls.MetroLabel();
            cbDriverLow = new EvvaRio.CustomControls.ComboBoxBase();
            metroLabel4 = new MetroFramework.Controls.MetroLabel();
            cbClassType = new EvvaRio.CustomControls.ComboBoxBase();
            metroLabel3 = new MetroFramework.Controls.MetroLabel();
            cbPhysical = new EvvaRio.CustomControls.ComboBoxBase();
            metroLabel2 = new MetroFramework.Controls.MetroLabel();
            metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(components);
            metroLabel1 = new MetroFramework.Controls.MetroLabel();
            txtDesc = new MetroFramework.Controls.MetroTextBox();
            metroLabel7 = new MetroFramework.Controls.MetroLabel();
            ntxtCode = new MetroFramework.Controls.MetroNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)splitContainer_main).BeginInit();
            splitContainer_main.Panel2.SuspendLayout();
            splitContainer_main.SuspendLayout();
            panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)metroStyleManager).BeginInit();
            gbInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)scMain).BeginInit();
            scMain.Panel1.SuspendLayout();
            scMain.Panel2.SuspendLayout();
            scMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbImage).BeginInit();
            metroDBLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ntxtCode).BeginInit();
            SuspendLayout();
            // 
            // splitContainer_main
            // 
            splitContainer_main.Size = new System.Drawing.Size(863, 391);
            // 
            // splitContainer_main.Panel1
            // 
            splitContainer_main.SplitterDistance = 382;
            // 
            // panel_control
            // 
            panel_control.Controls.Add(gbInfo);
            panel_control.Size = new System.Drawing.Size(477, 360);
            // 
            // gbInfo
            // 
            gbInfo.Controls.Add(scMain);
            gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            gbInfo.Location = new System.Drawing.Point(0, 0);
            gbInfo.Name = "gbInfo";
            gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            gbInfo.Size = new System.Drawing.Size(477, 360);
            gbInfo.TabIndex = 2;
            gbInfo.TabStop = false;
            gbInfo.Text = "Info";
            gbInfo.UseStyleColors = true;
            // 
            // scMain
            // 
            scMain.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            scMain.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            scMain.IsSplitterFixed = true;
            scMain.Location = new System.Drawing.Point(3, 20);
            scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            scMain.Panel1.Controls.Add(ckUsed);
            scMain.Panel1.Controls.Add(metroLabel6);
            scMain.Panel1.Controls.Add(pbImage);
            scMain.Panel1.Controls.Add(metroLabel5);
            // 
            // scMain.Panel2
            // 
            scMain.Panel2.Controls.Add(cbDriverLow);
            scMain.Panel2.Controls.Add(metroLabel4);
            scMain.Panel2.Controls.Add(cbClassType);
            scMain.Panel2.Controls.Add(metroLabel3);
            scMain.Panel2.Controls.Add(cbPhysical);
            scMain.Panel2.Controls.Add(metroLabel2);
            scMain.Panel2.Controls.Add(metroDBLayoutPanel1);
            scMain.Size = new System.Drawing.Size(471, 337);
            scMain.SplitterDistance = 156;
            scMain.TabIndex = 3;
            scMain.UseSelectable = true;
            // 
            // ckUsed
            // 
            ckUsed.AutoSize = true;
            ckUsed.Location = new System.Drawing.Point(0, 201);
            ckUsed.Name = "ckUsed";
            ckUsed.Size = new System.Drawing.Size(49, 15);
            ckUsed.TabIndex = 4;
            ckUsed.Text = "Used";
            ckUsed.UseSelectable = true;
            ckUsed.CheckedChanged += new System.EventHandler(ckUsed_CheckedChanged);
            // 
            // metroLabel6
            // 
            metroLabel6.AutoSize = true;
            metroLabel6.Dock = System.Windows.Forms.DockStyle.Top;
            metroLabel6.FontSizeCustom = 0F;
            metroLabel6.Location = new System.Drawing.Point(0, 169);
            metroLabel6.Name = "metroLabel6";
            metroLabel6.Size = new System.Drawing.Size(131, 19);
            metroLabel6.TabIndex = 3;
            metroLabel6.Text = "Double click to select";
            // 
            // pbImage
            // 
            pbImage.BackColor = System.Drawing.Color.Transparent;
            pbImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            pbImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pbImage.Dock = System.Windows.Forms.DockStyle.Top;
            pbImage.ImageSize = new System.Drawing.Size(0, 0);
            pbImage.Location = new System.Drawing.Point(0, 19);
            pbImage.Name = "pbImage";
            pbImage.ReplaceColor = false;
            pbImage.Size = new System.Drawing.Size(156, 150);
            pbImage.TabIndex = 2;
            pbImage.TabStop = false;
            pbImage.Zoom = 100;
            pbImage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(pbImage_MouseDoubleClick);
            // 
            // metroLabel5
            // 
            metroLabel5.AutoSize = true;
            metroLabel5.Dock = System.Windows.Forms.DockStyle.Top;
            metroLabel5.FontSizeCustom = 0F;
            metroLabel5.Location = new System.Drawing.Point(0, 0);
            metroLabel5.Name = "metroLabel5";
            metroLabel5.Size = new System.Drawing.Size(46, 19);
            metroLabel5.TabIndex = 0;
            metroLabel5.Text = "Image";
            // 
            // cbDriverLow
            // 
            cbDriverLow.Dock = System.Windows.Forms.DockStyle.Top;
            cbDriverLow.FormattingEnabled = true;
            cbDriverLow.ImageItem = false;
            cbDriverLow.ImageList = null;
            cbDriverLow.ItemHeight = 23;
            cbDriverLow.Location = new System.Drawing.Point(0, 164);
            cbDriverLow.Name = "cbDriverLow";
            cbDriverLow.Nullable = false;
            cbDriverLow.Size = new System.Drawing.Size(311, 29);
            cbDriverLow.TabIndex = 3;
            cbDriverLow.UseSelectable = true;
            cbDriverLow.SelectionChangeCommitted += new System.EventHandler(cbDriverLow_SelectionChangeCommitted);
            // 
            // metroLabel4
            // 
            metroLabel4.AutoSize = true;
            metroLabel4.Dock = System.Windows.Forms.DockStyle.Top;
            metroLabel4.FontSizeCustom = 0F;
            metroLabel4.Location = new System.Drawing.Point(0, 145);
            metroLabel4.Name = "metroLabel4";
            metroLabel4.Size = new System.Drawing.Size(68, 19);
            metroLabel4.TabIndex = 0;
            metroLabel4.Text = "Driver low";
            // 
            // cbClassType
            // 
            cbClassType.Dock = System.Windows.Forms.DockStyle.Top;
            cbClassType.FormattingEnabled = true;
            cbClassType.ImageItem = false;
            cbClassType.ImageList = null;
            cbClassType.ItemHeight = 23;
            cbClassType.Location = new System.Drawing.Point(0, 116);
            cbClassType.Name = "cbClassType";
            cbClassType.Nullable = false;
            cbClassType.Size = new System.Drawing.Size(311, 29);
            cbClassType.TabIndex = 2;
            cbClassType.UseSelectable = true;
            cbClassType.SelectionChangeCommitted += new System.EventHandler(cbClassType_SelectionChangeCommitted);
            // 
            // metroLabel3
            // 
            metroLabel3.AutoSize = true;
            metroLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            metroLabel3.FontSizeCustom = 0F;
            metroLabel3.Location = new System.Drawing.Point(0, 97);
            metroLabel3.Name = "metroLabel3";
            metroLabel3.Size = new System.Drawing.Size(69, 19);
            metroLabel3.TabIndex = 0;
            metroLabel3.Text = "Class Type";
            // 
            // cbPhysical
            // 
            cbPhysical.Dock = System.Windows.Forms.DockStyle.Top;
            cbPhysical.FormattingEnabled = true;
            cbPhysical.ImageItem = false;
            cbPhysical.ImageList = null;
            cbPhysical.ItemHeight = 23;
            cbPhysical.Location = new System.Drawing.Point(0, 68);
            cbPhysical.Name = "cbPhysical";
            cbPhysical.Nullable = false;
            cbPhysical.Size = new System.Drawing.Size(311, 29);
            cbPhysical.TabIndex = 1;
            cbPhysical.UseSelectable = true;
            cbPhysical.SelectionChangeCommitted += new System.EventHandler(cbPhysical_SelectionChangeCommitted);
            // 
            // metroLabel2
            // 
            metroLabel2.AutoSize = true;
            metroLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            metroLabel2.FontSizeCustom = 0F;
            metroLabel2.Location = new System.Drawing.Point(0, 49);
            metroLabel2.Name = "metroLabel2";
            metroLabel2.Size = new System.Drawing.Size(54, 19);
            metroLabel2.TabIndex = 0;
            metroLabel2.Text = "Physical";
            // 
            // metroDBLayoutPanel1
            // 
            metroDBLayoutPanel1.AutoSize = true;
            metroDBLayoutPanel1.ColumnCount = 2;
            metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            metroDBLayoutPanel1.Controls.Add(metroLabel1, 0, 0);
            metroDBLayoutPanel1.Controls.Add(txtDesc, 0, 1);
            metroDBLayoutPanel1.Controls.Add(metroLabel7, 1, 0);
            metroDBLayoutPanel1.Controls.Add(ntxtCode, 1, 1);
            metroDBLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            metroDBLayoutPanel1.RowCount = 2;
            metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            metroDBLayoutPanel1.Size = new System.Drawing.Size(311, 49);
            metroDBLayoutPanel1.TabIndex = 0;
            // 
            // metroLabel1
            // 
            metroLabel1.AutoSize = true;
            metroLabel1.FontSizeCustom = 0F;
            metroLabel1.Location = new System.Drawing.Point(3, 0);
            metroLabel1.Name = "metroLabel1";
            metroLabel1.Size = new System.Drawing.Size(74, 19);
            metroLabel1.TabIndex = 3;
            metroLabel1.Text = "Description";
            // 
            // txtDesc
            // 
            txtDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            txtDesc.Lines = new string[0];
            txtDesc.Location = new System.Drawing.Point(3, 22);
            txtDesc.MaxLength = 32767;
            txtDesc.Name = "txtDesc";
            txtDesc.PasswordChar = '\0';
            txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            txtDesc.SelectedText = "";
            txtDesc.Size = new System.Drawing.Size(205, 24);
            txtDesc.TabIndex = 0;
            txtDesc.UseSelectable = true;
            txtDesc.TextChanged += new System.EventHandler(txtDesc_TextChanged);
            // 
            // metroLabel7
            // 
            metroLabel7.AutoSize = true;
            metroLabel7.FontSizeCustom = 0F;
            metroLabel7.Location = new System.Drawing.Point(214, 0);
            metroLabel7.Name = "metroLabel7";
            metroLabel7.Size = new System.Drawing.Size(41, 19);
            metroLabel7.TabIndex = 0;
            metroLabel7.Text = "Code";
            // 
            // ntxtCode
            // 
            ntxtCode.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            ntxtCode.Dock = System.Windows.Forms.DockStyle.Fill;
            ntxtCode.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ntxtCode.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            ntxtCode.Location = new System.Drawing.Point(214, 22);
            ntxtCode.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            ntxtCode.Name = "ntxtCode";
            ntxtCode.Size = new System.Drawing.Size(94, 26);
            ntxtCode.TabIndex = 1;
            ntxtCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            ntxtCode.UseSelectable = true;
            ntxtCode.ValueChanged += new System.EventHandler(ntxtCode_ValueChanged);
            // 
            // FormEditVariableTypes
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(873, 461);
            Name = "FormEditVariableTypes";
            Text = "List Variable Type";
            splitContainer_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer_main).EndInit();
            splitContainer_main.ResumeLayout(false);
            panel_control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)metroStyleManager).EndInit();
            gbInfo.ResumeLayout(false);
            scMain.Panel1.ResumeLayout(false);
            scMain.Panel1.PerformLayout();
            scMain.Panel2.ResumeLayout(false);
            scMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)scMain).EndInit();
            scMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbImage).EndInit();
            metroDBLayoutPanel1.ResumeLayout(false);
            metroDBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ntxtCode).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="FormEditVariableTypes"/> class.
        /// </summary>
        public FormEditVariableTypes()
        {
            InitializeComponent();
            // This list is saved with the board settings and does not take copy and paste.
            m_typeAutoSave = eAutoSaveType.ConfigurationEngine;
            m_enableCopyPaste = false;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Load"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            ShowInWindowsManager = false;
            // The combo boxes are filled before base.OnLoad runs, so cbPhysical already holds its
            // items when any later detail update selects one by string.
            InitializeComboBoxs();
            base.OnLoad(e);
        }

        /// <summary>
        /// Initializes the combo boxs.
        /// </summary>
        private void InitializeComboBoxs()
        {
            // Items are the plain enum names, because cbPhysical_SelectionChangeCommitted turns
            // the selected string back into ePhysical with Enum.Parse.
            cbPhysical.DataSource = Enum.GetNames(typeof(ePhysical));
            // The class type and driver low lists stay empty until a physical is known. The two
            // InitializeComboBox methods below fill them.
            cbClassType.DataSource = null;
            cbDriverLow.DataSource = null;
        }

        /// <summary>
        /// Initializes the combo box class type.
        /// </summary>
        /// <param name="physical">The physical.</param>
        private void InitializeComboBoxClassType(ePhysical physical)
        {
            // Replacing DataSource resets the box's selection, which is why OnDetailUpdate sets
            // SelectedItem only after this call.
            cbClassType.DataSource = VariableType.GetStringsClassType(physical);
        }

        /// <summary>
        /// Initializes the combo box driver low.
        /// </summary>
        /// <param name="physical">The physical.</param>
        private void InitializeComboBoxDriverLow(ePhysical physical)
        {
            cbDriverLow.DataSource = VariableType.GetStringsDriverLowType(physical);
        }

        /// <summary>
        /// Handles the MouseDoubleClick event of the pbImage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void pbImage_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // m_manual is true while OnDetailUpdate fills the controls, so changes made by code
            // are not written back or recorded. Every handler below starts with the same guard.
            if (m_manual == true) return;

            var image = getImage();
            // When getImage returns null, nothing changes and OnHistoryDo is not called.
            if (image == null) return;

            OnHistoryDo();
            pbImage.SetImage(image);
            m_element.Image = image;
            SetButtonsStatus();
        }

        /// <summary>
        /// Handles the TextChanged event of the txtDesc control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            if (m_manual == true) return;

            OnHistoryDo();
            // Only the trimmed text is stored, so "  Pump " becomes "Pump". The box itself keeps
            // the spaces, and CheckDetail compares that untrimmed text.
            m_element.Desc = txtDesc.Text.Trim();
            SetButtonsStatus();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the ckUsed control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ckUsed_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual == true) return;

            OnHistoryDo();
            m_element.Used = ckUsed.Checked;
            SetButtonsStatus();
        }

        /// <summary>
        /// Handles the ValueChanged event of the ntxtCode control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ntxtCode_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual == true) return;

            OnHistoryDo();
            // The spin box allows values up to 255, and Convert.ToByte throws
            // OverflowException for any value outside 0 to 255, so the box range and the byte Code
            // field must stay in step.
            m_element.Code = Convert.ToByte(ntxtCode.Value);
            SetButtonsStatus();
        }

        /// <summary>
        /// Handles the SelectionChangeCommitted event of the cbPhysical control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cbPhysical_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual == true) return;

            OnHistoryDo();
            // After parsing the name back to ePhysical, both dependent lists are rebuilt for the
            // new physical.
            m_element.Physical = (ePhysical)Enum.Parse(typeof(ePhysical), cbPhysical.SelectedItem.ToString());
            InitializeComboBoxClassType(m_element.Physical);
            InitializeComboBoxDriverLow(m_element.Physical);
            SetButtonsStatus();
        }

        /// <summary>
        /// Handles the SelectionChangeCommitted event of the cbClassType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cbClassType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual == true) return;

            OnHistoryDo();
            // The items come from VariableType.GetStringsClassType, so they must be eClassType
            // names, or Enum.Parse throws ArgumentException.
            m_element.ClassType = (eClassType)Enum.Parse(typeof(eClassType), cbClassType.SelectedItem.ToString());
            SetButtonsStatus();
        }

        /// <summary>
        /// Handles the SelectionChangeCommitted event of the cbDriverLow control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cbDriverLow_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual == true) return;

            OnHistoryDo();
            // Driver low is stored as a string through SetDriverLow. OnDetailUpdate reads it back
            // with GetDriverLow and selects it by string, so both must use the strings that
            // GetStringsDriverLowType supplies.
            m_element.SetDriverLow(cbDriverLow.SelectedItem.ToString());
            SetButtonsStatus();
        }

        /// <summary>
        /// Called when [selection element].
        /// </summary>
        protected override void OnSelectionElement(DataGridViewRow row)
        {
            if (row == null)
            {
                // With no row, the working element is cleared, and OnDetailUpdate then returns
                // early, leaving the controls as they were.
                m_element = null;
                return;
            }

            // The row's Tag holds the element shown in that row. It passes through
            // Copy<VariableType> before the handlers edit it.
            m_element = Copy<VariableType>(row.Tag);
        }

        /// <summary>
        /// Called when [detail update].
        /// </summary>
        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();

            if (m_element == null) return;
            // The TextChanged, CheckedChanged and ValueChanged events fire for assignments made in
            // code, so the guard must be raised before the controls are set.
            // SelectionChangeCommitted fires only on user choices.
            m_manual = true;

            pbImage.SetImage(m_element.Image);
            ckUsed.Checked = m_element.Used;
            txtDesc.Text = m_element.Desc;
            // The description is selected and focused so that typing replaces it at once.
            txtDesc.SelectAll();
            txtDesc.Focus();

            // Code is a byte from 0 to 255, which the spin box's Maximum of 255 covers.
            ntxtCode.Value = (decimal)m_element.Code;

            // Order matters here: physical first, then the dependent lists rebuilt for it, and
            // only then their selections, since rebuilding a DataSource would drop an earlier
            // selection.
            cbPhysical.SelectedItem = m_element.Physical.ToString();
            InitializeComboBoxClassType(m_element.Physical);
            InitializeComboBoxDriverLow(m_element.Physical);
            cbClassType.SelectedItem = m_element.ClassType.ToString();
            cbDriverLow.SelectedItem = m_element.GetDriverLow();

            m_manual = false;
        }

        /// <summary>
        /// Called when [initialize buttons].
        /// </summary>
        protected override void OnInitializeButtons()
        {
            base.OnInitializeButtons();
            // Undo and redo buttons are hidden, although the handlers still call OnHistoryDo.
            btUndo.Visible = false;
            btRedo.Visible = false;
        }

        /// <summary>
        /// Handles the <see cref="E:InitializeColumns"/> event.
        /// </summary>
        protected override void OnInitializeColumns()
        {
            DataGridViewColumn column = CreateColumnNumber("Code");
            lw_elements.Columns.Add(column);

            column = CreateColumnText("Physical");
            lw_elements.Columns.Add(column);

            column = CreateColumnText("Class Type");
            lw_elements.Columns.Add(column);

            column = CreateColumnText("Driver Low Type");
            lw_elements.Columns.Add(column);

            column = CreateColumnCheckBox("Used");
            lw_elements.Columns.Add(column);
        }

        /// <summary>
        /// Gets or sets the elements.
        /// </summary>
        /// <value>The elements.</value>
        protected override ObvaRo.Data.BaseDataList Elements
        {
            get
            {
                // Each read sorts the global list by VariableType's sort property and writes it
                // back into the same list through Clear and AddRange, so the stored order changes
                // as a side effect of reading Elements.
                var list = SharedMethods.SortListA(Global.Instance.BoardSettings.VariableTypeList, VariableType.GetSortProperty());
                Global.Instance.BoardSettings.VariableTypeList.Clear();
                Global.Instance.BoardSettings.VariableTypeList.AddRange(list, false);
                return Global.Instance.BoardSettings.VariableTypeList.GetBaseList();
            }
        }

        /// <summary>
        /// Called when [check detail].
        /// </summary>
        protected override bool CheckDetail()
        {
            // A description still equal to the default label means a new element was never
            // renamed. Saving is refused and the text is selected for editing.
            if (txtDesc.Text == Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.NEW_VARIABLE_TYPE)) 
            {
                txtDesc.SelectAll();
                txtDesc.Focus();
                return false;
            }

            return true; 
        }

        /// <summary>
        /// Called when [bt new].
        /// </summary>
        protected override void OnBtNew()
        {
            // The new element starts with the default label as its description, which CheckDetail
            // refuses until the user changes it.
            m_element = new VariableType();
            m_element.Desc = Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.NEW_VARIABLE_TYPE);
            txtDesc.SelectAll();
            txtDesc.Focus();
        }

        /// <summary>
        /// Called when [add element].
        /// </summary>
        /// <param name="element">The element.</param>
        protected override void OnAddElement(ObvaRo.Data.Base_Class.BaseData element)
        {
            VariableType variableType = element as VariableType;
            // The ID is kept before CreateID. If CreateID gives a different ID, the entry under
            // the old one is deleted first so the list does not hold the element under both.
            var id = variableType.ID;
            variableType.CreateID();
            if (id != variableType.ID) Global.Instance.BoardSettings.VariableTypeList.DeleteElement(id);
            Global.Instance.BoardSettings.VariableTypeList.AddElement(variableType, true);
        }

        /// <summary>
        /// Called when [bt delete].
        /// </summary>
        protected override void OnBtDelete()
        {
            Global.Instance.BoardSettings.VariableTypeList.DeleteElement(m_element);
            // After deletion the form starts a new element, so m_element no longer refers to the
            // removed one.
            OnBtNew();
        }

        /// <summary>
        /// Gets the element.
        /// </summary>
        protected override ObvaRo.Data.Base_Class.BaseData GetElement()
        {
            // These four accessors let the base form read and replace the working and previous
            // elements.
            return m_element;
        }

        /// <summary>
        /// Gets the old element.
        /// </summary>
        protected override ObvaRo.Data.Base_Class.BaseData GetElementOld()
        {
            return m_elementOld;
        }

        /// <summary>
        /// Sets the element.
        /// </summary>
        /// <param name="value">The value.</param>
        protected override void SetElement(ObvaRo.Data.Base_Class.BaseData value)
        {
            // The cast throws InvalidCastException for any other BaseData type. A null value
            // passes and clears the element.
            m_element = (VariableType)value;
        }
        /// <summary>
        /// Sets the old element.
        /// </summary>
        /// <param name="value">The value.</param>
        protected override void SetElementOld(ObvaRo.Data.Base_Class.BaseData value)
        {
            m_elementOld = (VariableType)value;
        }
    }
}
