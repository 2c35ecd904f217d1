/*
 * Edits an analog low-level output driver: a polarity flag and a default value. The driver comes
 * from the current physical item, which m_driver casts on each access. DetailUpdate fills the
 * combo and the number box from the driver. The polarity handler writes back when a selection is
 * committed, and the default value is written only when the user leaves the number box. Both write
 * paths raise OnValueChanged after updating the model.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Language.Data;
using DataSourceChange;
using ObvaRo.Data.Project;
using ObvaRo.Enum;

namespace EvvaRio.Forms.Development.Panels
{
    public class DriverLowOutputAnalogCtrl : DriverOutputBaseCtrl
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private MetroFramework.Controls.MetroLabel lbPolarityFlag;
        private MetroFramework.Controls.MetroLabel lbDefaultValue;
        private CustomControls.ComboBoxBase cbFlagPolarita;
        private EvvaRio.CustomControls.ControlValue nbDefaultValue;
        protected override LanguageElement[] OnGetLanguageElements()
        {
            return new LanguageElement[] 
            {
                lbPolarityFlag,
                lbDefaultValue
            };
        }

        public DriverLowOutputAnalogCtrl()
        {
            InitializeComponent();
        }

        protected override System.Windows.Forms.DBLayoutPanel[] OnGetPanel()
        {
            return new[] 
            {
                metroDBLayoutPanel1
            };
        }

        protected override void InitializeControls()
        {
            cbFlagPolarita.DataSource = Tables.FlagPolaritaDefine;
            // The default-value range is set once here rather than on every DetailUpdate, so it
            // spans 0 to 1023 for every driver shown.
            nbDefaultValue.Maximum = 1023;
        }

        protected override void DetailUpdate()
        {
            cbFlagPolarita.SelectedItem = Tables.FlagPolaritaDefine.GetItem(m_driver.FP);
            // Assigning Value here fires no write back, because only ValueLeave is handled for
            // this box.
            nbDefaultValue.Value = m_driver.DefaultValue;
        }
        /// <summary>
        /// The cast throws InvalidCastException if the physical item's driver class is some other
        /// type.
        /// </summary>
        private DriverLow_Output_Analog m_driver
        {
            get
            {
                return (DriverLow_Output_Analog)m_physical.DataDriverLow.Class;
            }
        }

        private void cbFlagPolarita_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;

            m_driver.FP = (eFlagPolarita)Tables.FlagPolaritaDefine.GetValue(cbFlagPolarita.SelectedItem);
            OnValueChanged();
        }

        /// <summary>
        /// Runs on ValueLeave, not on each change, so typing in the box writes nothing until focus
        /// leaves it.
        /// </summary>
        private void nbDefaultValue_ValueLeave(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;


            // The value is read as an unsigned 16-bit number, which holds the whole 0 to 1023
            // range.
            m_driver.DefaultValue = nbDefaultValue.ValueUInt16;
            OnValueChanged();

        }

        #region Component Designer generated code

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.lbPolarityFlag = new MetroFramework.Controls.MetroLabel();
            this.lbDefaultValue = new MetroFramework.Controls.MetroLabel();
            this.cbFlagPolarita = new EvvaRio.CustomControls.ComboBoxBase();
            this.nbDefaultValue = new EvvaRio.CustomControls.ControlValue();
            this.metroDBLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbDefaultValue)).BeginInit();
            this.SuspendLayout();
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel1.ColumnCount = 2;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel1.Controls.Add(this.lbPolarityFlag, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbDefaultValue, 0, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.cbFlagPolarita, 1, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.nbDefaultValue, 1, 1);
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 2;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(270, 67);
            this.metroDBLayoutPanel1.TabIndex = 0;
            // 
            // lbPolarityFlag
            // 
            this.lbPolarityFlag.AutoSize = true;
            this.lbPolarityFlag.Location = new System.Drawing.Point(3, 3);
            this.lbPolarityFlag.Margin = new System.Windows.Forms.Padding(3);
            this.lbPolarityFlag.Name = "lbPolarityFlag";
            this.lbPolarityFlag.Size = new System.Drawing.Size(79, 19);
            this.lbPolarityFlag.TabIndex = 10;
            this.lbPolarityFlag.Text = "Polarity flag";
            this.lbPolarityFlag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDefaultValue
            // 
            this.lbDefaultValue.AutoSize = true;
            this.lbDefaultValue.Location = new System.Drawing.Point(3, 35);
            this.lbDefaultValue.Name = "lbDefaultValue";
            this.lbDefaultValue.Size = new System.Drawing.Size(86, 19);
            this.lbDefaultValue.TabIndex = 11;
            this.lbDefaultValue.Text = "Default Value";
            this.lbDefaultValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbFlagPolarita
            // 
            this.cbFlagPolarita.FormattingEnabled = true;
            this.cbFlagPolarita.ImageItem = false;
            this.cbFlagPolarita.ImageList = null;
            this.cbFlagPolarita.ItemHeight = 23;
            this.cbFlagPolarita.Location = new System.Drawing.Point(95, 3);
            this.cbFlagPolarita.Name = "cbFlagPolarita";
            this.cbFlagPolarita.Nullable = false;
            this.cbFlagPolarita.Size = new System.Drawing.Size(172, 29);
            this.cbFlagPolarita.TabIndex = 1;
            this.cbFlagPolarita.UseSelectable = true;
            this.cbFlagPolarita.SelectionChangeCommitted += new System.EventHandler(this.cbFlagPolarita_SelectionChangeCommitted);
            // 
            // nbDefaultValue
            // 
            this.nbDefaultValue.AutoSize = true;
            this.nbDefaultValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbDefaultValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbDefaultValue.Location = new System.Drawing.Point(95, 38);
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
            this.nbDefaultValue.Size = new System.Drawing.Size(62, 26);
            this.nbDefaultValue.TabIndex = 12;
            this.nbDefaultValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbDefaultValue.Unit = "";
            this.nbDefaultValue.UseSelectable = true;
            this.nbDefaultValue.ValueLeave += new System.EventHandler(this.nbDefaultValue_ValueLeave);

            // 
            // DriverLowOutputAnalogCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.metroDBLayoutPanel1);
            this.Name = "DriverLowOutputAnalogCtrl";
            this.Size = new System.Drawing.Size(270, 67);
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbDefaultValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
