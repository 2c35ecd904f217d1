/*
 * Edits the polarity flag and default value of the DriverLow_Output_Digital object held by the
 * bound physical point. InitializeControls binds the combo to FlagPolaritaDefine, DetailUpdate
 * copies the driver's FP and DefaultValue into the controls, and the two handlers write user edits
 * back and call OnValueChanged.
 */
using System;
using System.Windows.Forms;
using ObvaRo.Enum;

namespace EvvaRio.Forms.Development.Panels
{
    public class DriverLowOutputDigitalCtrl : DriverOutputBaseCtrl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private MetroFramework.Controls.MetroLabel lbPolarityFlag;
        private MetroFramework.Controls.MetroLabel lbDefaultValue;
        private EvvaRio.CustomControls.ComboBoxBase cbFlagPolarita;
        private MetroFramework.Controls.MetroCheckBox ckDefaultValue;

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.lbPolarityFlag = new MetroFramework.Controls.MetroLabel();
            this.lbDefaultValue = new MetroFramework.Controls.MetroLabel();
            this.ckDefaultValue = new MetroFramework.Controls.MetroCheckBox();
            this.cbFlagPolarita = new EvvaRio.CustomControls.ComboBoxBase();
            this.metroDBLayoutPanel1.SuspendLayout();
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
            this.metroDBLayoutPanel1.Controls.Add(this.ckDefaultValue, 1, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.cbFlagPolarita, 1, 0);
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 2;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(270, 65);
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
            this.lbDefaultValue.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbDefaultValue.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbDefaultValue.Name = "lbDefaultValue";
            this.lbDefaultValue.Size = new System.Drawing.Size(86, 26);
            this.lbDefaultValue.TabIndex = 11;
            this.lbDefaultValue.Text = "Default Value";
            this.lbDefaultValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckDefaultValue
            // 
            this.ckDefaultValue.Location = new System.Drawing.Point(95, 38);
            this.ckDefaultValue.Name = "ckDefaultValue";
            this.ckDefaultValue.Size = new System.Drawing.Size(104, 24);
            this.ckDefaultValue.TabIndex = 12;
            this.ckDefaultValue.UseSelectable = true;
            this.ckDefaultValue.CheckedChanged += new System.EventHandler(this.ckDefaultValue_CheckedChanged);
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
            // DriverLowOutputDigitalCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.metroDBLayoutPanel1);
            this.Name = "DriverLowOutputDigitalCtrl";
            this.Size = new System.Drawing.Size(270, 65);
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        protected override Language.Data.LanguageElement[] OnGetLanguageElements()
        {
            return new Language.Data.LanguageElement[] { lbPolarityFlag, lbDefaultValue };
        }


        public DriverLowOutputDigitalCtrl()
        {
            InitializeComponent();
        }

        protected override System.Windows.Forms.DBLayoutPanel[] OnGetPanel()
        {
            return new System.Windows.Forms.DBLayoutPanel[] { this.metroDBLayoutPanel1 };
        }
        protected override void InitializeControls()
        {

            // DetailUpdate depends on this binding, because it selects an entry of this same
            // table.
            this.cbFlagPolarita.DataSource = Tables.FlagPolaritaDefine;
        }
        protected override void DetailUpdate()
        {
            // GetItem turns the stored eFlagPolarita value into the matching table entry so the
            // combo can show it.
            this.cbFlagPolarita.SelectedItem = Tables.FlagPolaritaDefine.GetItem(m_driver.FP);
            this.ckDefaultValue.Checked = m_driver.DefaultValue;

        }
        /// <summary>
        /// Casts whatever class DataDriverLow holds, so another driver type throws
        /// InvalidCastException and a null m_physical throws NullReferenceException; the handlers
        /// test m_physical first.
        /// </summary>
        private ObvaRo.Data.Project.DriverLow_Output_Digital m_driver
        {
            get
            {
                return (ObvaRo.Data.Project.DriverLow_Output_Digital)this.m_physical.DataDriverLow.Class;
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user choice, not when DetailUpdate sets
        /// SelectedItem.
        /// </summary>
        private void cbFlagPolarita_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || this.m_physical == null) return;
            // GetValue maps the chosen entry back to its value, which is cast to eFlagPolarita.
            this.m_driver.FP = (eFlagPolarita)Tables.FlagPolaritaDefine.GetValue(cbFlagPolarita.SelectedItem);
            this.OnValueChanged();

        }

        /// <summary>
        /// CheckedChanged also fires when code sets Checked, as DetailUpdate does, so only the
        /// m_manual check can keep such a set from being written back and reported.
        /// </summary>
        private void ckDefaultValue_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || this.m_physical == null) return;
            this.m_driver.DefaultValue = this.ckDefaultValue.Checked;
            this.OnValueChanged();
        }


    }
}
