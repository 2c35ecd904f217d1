/*
 * Lets the user edit an analog low-level input driver: filter type, absolute flag, read count,
 * variation, default value, time protection and sample count. DetailUpdate copies the driver's
 * stored values into the controls and then sets which rows are visible. Each change handler writes
 * one control's value back to the same driver object and calls OnValueChanged. The handlers do
 * nothing while m_manual is set or no physical item is attached.
 */
using ObvaRo;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using static ObvaRo.Enum.Tables;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Language.Data;
using System.ComponentModel;

namespace EvvaRio.Forms.Development.Panels
{
    public class DriverLowInputAnalog : DriverInputBaseCtrl
    {
        /// <summary>
        /// Holds the designer's components so Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private MetroFramework.Controls.MetroLabel lbFilterType;
        private MetroFramework.Controls.MetroLabel lbDefaultValue;
        private MetroFramework.Controls.MetroLabel lbNRead;
        private MetroFramework.Controls.MetroLabel lbTimeProtection;
        private EvvaRio.CustomControls.ComboBoxBase cbFilterType;
        private EvvaRio.CustomControls.ControlValue nbNRead;
        private EvvaRio.CustomControls.ControlValue nbTimeProtection;
        private MetroFramework.Controls.MetroLabel lbAbsolute;
        private MetroFramework.Controls.MetroCheckBox ckAbsolute;
        private MetroFramework.Controls.MetroLabel lbVariation;
        private EvvaRio.CustomControls.ControlValue nbDefaultValue;
        private EvvaRio.CustomControls.ControlValue nbVariation;
        private MetroFramework.Controls.MetroLabel lbNSamples;
        private EvvaRio.CustomControls.ControlValue nbNSamples;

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
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.nbTimeProtection = new EvvaRio.CustomControls.ControlValue();
            this.lbFilterType = new MetroFramework.Controls.MetroLabel();
            this.lbTimeProtection = new MetroFramework.Controls.MetroLabel();
            this.cbFilterType = new EvvaRio.CustomControls.ComboBoxBase();
            this.lbAbsolute = new MetroFramework.Controls.MetroLabel();
            this.ckAbsolute = new MetroFramework.Controls.MetroCheckBox();
            this.lbNRead = new MetroFramework.Controls.MetroLabel();
            this.nbNRead = new EvvaRio.CustomControls.ControlValue();
            this.lbDefaultValue = new MetroFramework.Controls.MetroLabel();
            this.lbVariation = new MetroFramework.Controls.MetroLabel();
            this.nbDefaultValue = new EvvaRio.CustomControls.ControlValue();
            this.nbVariation = new EvvaRio.CustomControls.ControlValue();
            this.lbNSamples = new MetroFramework.Controls.MetroLabel();
            this.nbNSamples = new EvvaRio.CustomControls.ControlValue();
            this.metroDBLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTimeProtection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbNRead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbVariation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbNSamples)).BeginInit();
            this.SuspendLayout();
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel1.ColumnCount = 2;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.metroDBLayoutPanel1.Controls.Add(this.nbTimeProtection, 1, 5);
            this.metroDBLayoutPanel1.Controls.Add(this.lbFilterType, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbTimeProtection, 0, 5);
            this.metroDBLayoutPanel1.Controls.Add(this.cbFilterType, 1, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbAbsolute, 0, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.ckAbsolute, 1, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.lbNRead, 0, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.nbNRead, 1, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.lbDefaultValue, 0, 4);
            this.metroDBLayoutPanel1.Controls.Add(this.lbVariation, 0, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.nbDefaultValue, 1, 4);
            this.metroDBLayoutPanel1.Controls.Add(this.nbVariation, 1, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.lbNSamples, 0, 6);
            this.metroDBLayoutPanel1.Controls.Add(this.nbNSamples, 1, 6);
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 7;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(286, 235);
            this.metroDBLayoutPanel1.TabIndex = 0;
            // 
            // nbTimeProtection
            // 
            this.nbTimeProtection.AutoSize = true;
            this.nbTimeProtection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbTimeProtection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbTimeProtection.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbTimeProtection.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTimeProtection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbTimeProtection.Location = new System.Drawing.Point(111, 171);
            this.nbTimeProtection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbTimeProtection.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTimeProtection.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTimeProtection.Name = "nbTimeProtection";
            this.nbTimeProtection.Size = new System.Drawing.Size(111, 26);
            this.nbTimeProtection.TabIndex = 12;
            this.nbTimeProtection.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbTimeProtection.Unit = "x20ms";
            this.nbTimeProtection.UseSelectable = true;
            this.nbTimeProtection.ValueChanged += new System.EventHandler(this.nbTimeProtection_ValueChanged);
            // 
            // lbFilterType
            // 
            this.lbFilterType.AutoSize = true;
            this.lbFilterType.Location = new System.Drawing.Point(3, 3);
            this.lbFilterType.Margin = new System.Windows.Forms.Padding(3);
            this.lbFilterType.Name = "lbFilterType";
            this.lbFilterType.Size = new System.Drawing.Size(70, 19);
            this.lbFilterType.TabIndex = 10;
            this.lbFilterType.Text = "Filter Type";
            this.lbFilterType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTimeProtection
            // 
            this.lbTimeProtection.AutoSize = true;
            this.lbTimeProtection.Location = new System.Drawing.Point(3, 167);
            this.lbTimeProtection.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbTimeProtection.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbTimeProtection.Name = "lbTimeProtection";
            this.lbTimeProtection.Size = new System.Drawing.Size(102, 26);
            this.lbTimeProtection.TabIndex = 11;
            this.lbTimeProtection.Text = "Time Protection";
            this.lbTimeProtection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbFilterType
            // 
            this.cbFilterType.FormattingEnabled = true;
            this.cbFilterType.ImageItem = false;
            this.cbFilterType.ImageList = null;
            this.cbFilterType.ItemHeight = 23;
            this.cbFilterType.Location = new System.Drawing.Point(111, 3);
            this.cbFilterType.Name = "cbFilterType";
            this.cbFilterType.Nullable = false;
            this.cbFilterType.Size = new System.Drawing.Size(172, 29);
            this.cbFilterType.TabIndex = 1;
            this.cbFilterType.UseSelectable = true;
            this.cbFilterType.SelectionChangeCommitted += new System.EventHandler(this.cbFilterType_SelectionChangeCommitted);
            // 
            // lbAbsolute
            // 
            this.lbAbsolute.AutoSize = true;
            this.lbAbsolute.Location = new System.Drawing.Point(3, 35);
            this.lbAbsolute.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbAbsolute.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbAbsolute.Name = "lbAbsolute";
            this.lbAbsolute.Size = new System.Drawing.Size(60, 26);
            this.lbAbsolute.TabIndex = 11;
            this.lbAbsolute.Text = "Absolute";
            this.lbAbsolute.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckAbsolute
            // 
            this.ckAbsolute.Location = new System.Drawing.Point(111, 38);
            this.ckAbsolute.Name = "ckAbsolute";
            this.ckAbsolute.Size = new System.Drawing.Size(22, 24);
            this.ckAbsolute.TabIndex = 13;
            this.ckAbsolute.UseSelectable = true;
            this.ckAbsolute.CheckedChanged += new System.EventHandler(this.ckAbsolute_CheckedChanged);
            // 
            // lbNRead
            // 
            this.lbNRead.AutoSize = true;
            this.lbNRead.Location = new System.Drawing.Point(3, 65);
            this.lbNRead.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbNRead.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbNRead.Name = "lbNRead";
            this.lbNRead.Size = new System.Drawing.Size(53, 26);
            this.lbNRead.TabIndex = 11;
            this.lbNRead.Text = "N Read";
            this.lbNRead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbNRead
            // 
            this.nbNRead.AutoSize = true;
            this.nbNRead.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbNRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbNRead.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbNRead.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbNRead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbNRead.Location = new System.Drawing.Point(111, 69);
            this.nbNRead.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbNRead.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbNRead.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbNRead.Name = "nbNRead";
            this.nbNRead.Size = new System.Drawing.Size(72, 26);
            this.nbNRead.TabIndex = 12;
            this.nbNRead.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbNRead.Unit = "";
            this.nbNRead.UseSelectable = true;
            this.nbNRead.ValueChanged += new System.EventHandler(this.nbNRead_ValueChanged);
            // 
            // lbDefaultValue
            // 
            this.lbDefaultValue.AutoSize = true;
            this.lbDefaultValue.Location = new System.Drawing.Point(3, 133);
            this.lbDefaultValue.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbDefaultValue.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbDefaultValue.Name = "lbDefaultValue";
            this.lbDefaultValue.Size = new System.Drawing.Size(86, 26);
            this.lbDefaultValue.TabIndex = 11;
            this.lbDefaultValue.Text = "Default Value";
            this.lbDefaultValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbVariation
            // 
            this.lbVariation.AutoSize = true;
            this.lbVariation.Location = new System.Drawing.Point(3, 99);
            this.lbVariation.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbVariation.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbVariation.Name = "lbVariation";
            this.lbVariation.Size = new System.Drawing.Size(61, 26);
            this.lbVariation.TabIndex = 11;
            this.lbVariation.Text = "Variation";
            this.lbVariation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbDefaultValue
            // 
            this.nbDefaultValue.AutoSize = true;
            this.nbDefaultValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbDefaultValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbDefaultValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbDefaultValue.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbDefaultValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbDefaultValue.Location = new System.Drawing.Point(111, 137);
            this.nbDefaultValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbDefaultValue.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbDefaultValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbDefaultValue.Name = "nbDefaultValue";
            this.nbDefaultValue.Size = new System.Drawing.Size(72, 26);
            this.nbDefaultValue.TabIndex = 12;
            this.nbDefaultValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbDefaultValue.Unit = "";
            this.nbDefaultValue.UseSelectable = true;
            this.nbDefaultValue.ValueChanged += new System.EventHandler(this.nbDefaultValue_ValueChanged);
            // 
            // nbVariation
            // 
            this.nbVariation.AutoSize = true;
            this.nbVariation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbVariation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbVariation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbVariation.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbVariation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbVariation.Location = new System.Drawing.Point(111, 103);
            this.nbVariation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbVariation.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbVariation.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbVariation.Name = "nbVariation";
            this.nbVariation.Size = new System.Drawing.Size(72, 26);
            this.nbVariation.TabIndex = 12;
            this.nbVariation.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbVariation.Unit = "";
            this.nbVariation.UseSelectable = true;
            this.nbVariation.ValueChanged += new System.EventHandler(this.nbVariation_ValueChanged);
            // 
            // lbNSamples
            // 
            this.lbNSamples.AutoSize = true;
            this.lbNSamples.Location = new System.Drawing.Point(3, 201);
            this.lbNSamples.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbNSamples.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbNSamples.Name = "lbNSamples";
            this.lbNSamples.Size = new System.Drawing.Size(72, 26);
            this.lbNSamples.TabIndex = 11;
            this.lbNSamples.Text = "N Samples";
            this.lbNSamples.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbNSamples
            // 
            this.nbNSamples.AutoSize = true;
            this.nbNSamples.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbNSamples.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbNSamples.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbNSamples.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbNSamples.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbNSamples.Location = new System.Drawing.Point(111, 205);
            this.nbNSamples.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbNSamples.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbNSamples.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbNSamples.Name = "nbNSamples";
            this.nbNSamples.Size = new System.Drawing.Size(72, 26);
            this.nbNSamples.TabIndex = 12;
            this.nbNSamples.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbNSamples.Unit = "";
            this.nbNSamples.UseSelectable = true;
            this.nbNSamples.ValueChanged += new System.EventHandler(this.nbNSamples_ValueChanged);
            // 
            // DriverLowInputAnalog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.metroDBLayoutPanel1);
            this.Name = "DriverLowInputAnalog";
            this.Size = new System.Drawing.Size(286, 235);
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTimeProtection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbNRead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbVariation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbNSamples)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Hands the seven caption labels to the base class as this panel's language elements.
        /// </summary>
        protected override LanguageElement[] OnGetLanguageElements()
        {
            return new LanguageElement[]{
                lbFilterType,
                lbAbsolute,
                lbNRead,
                lbVariation,
                lbDefaultValue,
                lbTimeProtection,
                lbNSamples};
        }
        public DriverLowInputAnalog()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The whole layout sits in a single table panel, so it is the only one returned.
        /// </summary>
        protected override DBLayoutPanel[] OnGetPanel()
        {
            return new DBLayoutPanel[] { metroDBLayoutPanel1 };
        }

        protected override void InitializeControls()
        {
            // No_Filter is left out of the list, so the user can never pick "no filter" here.
            cbFilterType.DataSource = FilterTypeDefineDefine.ItemsExclude(eFilterType.No_Filter);
        }
        /// <summary>
        /// The designer leaves every Maximum at 0, so each limit is raised before the stored value
        /// is assigned. For example, TimeProtection is capped at 63, shown in x20ms units, which is
        /// up to 1260 ms. Assigning SelectedItem does not raise SelectionChangeCommitted, because
        /// that event fires only on a user's choice.
        /// </summary>
        protected override void DetailUpdate()
        {
            cbFilterType.SelectedItem = FilterTypeDefineDefine.GetItem(m_driver.FilterType);
            ckAbsolute.Checked = m_driver.Absolute;

            nbNRead.Maximum = 7;
            nbNRead.Value = m_driver.NRead;

            nbVariation.Maximum = 7;
            nbVariation.Value = m_driver.Variation;

            nbTimeProtection.Maximum = 63;
            nbTimeProtection.Value = m_driver.TimeProtection;

            nbDefaultValue.Maximum = 1023;
            nbDefaultValue.Value = m_driver.DefaultValue;

            nbNSamples.Value = m_driver.NSamples;

            UpDateStatusControls();
        }
        /// <summary>
        /// Runs after a load and after each filter change, so the visibility always follows the
        /// current FilterType.
        /// </summary>
        void UpDateStatusControls()
        {
            // Sample count and its label appear only for the Average_Fixed filter. Other filters keep
            // their stored NSamples without showing it.
            lbNSamples.Visible = nbNSamples.Visible = m_driver.FilterType == eFilterType.Average_Fixed;
        }
        /// <summary>
        /// Casts on every access, so a driver class of another type throws InvalidCastException. A
        /// null m_physical throws NullReferenceException, which is why the handlers check it first.
        /// </summary>
        DriverLow_Input_Analog m_driver { get { return (DriverLow_Input_Analog)m_physical.DataDriverLow.Class; } }

        private void cbFilterType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) { return; }

            m_driver.FilterType = (eFilterType)FilterTypeDefineDefine.GetValue(cbFilterType.SelectedItem);
            // Visibility is refreshed before notifying, so listeners see the panel in its new
            // state.
            UpDateStatusControls();
            OnValueChanged();
        }
        private void ckAbsolute_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) { return; }

            m_driver.Absolute = ckAbsolute.Checked;

            OnValueChanged();

        }

        private void nbNRead_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) { return; }

            m_driver.NRead = nbNRead.ValueByte;
            OnValueChanged();
        }

        private void nbVariation_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) { return; }

            m_driver.Variation = nbVariation.ValueByte;
            OnValueChanged();
        }

        private void nbTimeProtection_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) { return; }

            m_driver.TimeProtection = nbTimeProtection.ValueByte;
            OnValueChanged();
        }

        private void nbDefaultValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) { return; }

            // DefaultValue can reach 1023, which does not fit in a byte, so it is read as UInt16.
            // The other numeric fields are read with ValueByte.
            m_driver.DefaultValue = nbDefaultValue.ValueUInt16;
            OnValueChanged();
        }

        private void nbNSamples_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) { return; }

            m_driver.NSamples = nbNSamples.ValueByte;
            OnValueChanged();
        }
    }
}
