/*
 * Edits the settings of a digital low-level input driver: a polarity flag, a default value, a read
 * count and a time protection. The driver comes from the current physical item, which m_driver
 * casts on each access. DetailUpdate copies the driver's values into the controls. Each control's
 * event handler writes one value back and then raises OnValueChanged. The default-value row is
 * shown only while time protection is above zero.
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
    public class DriverLowInputDigitalCtrl : DriverInputBaseCtrl
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private MetroFramework.Controls.MetroLabel lbPolarityFlag;
        private MetroFramework.Controls.MetroLabel lbDefaultValue;
        private MetroFramework.Controls.MetroLabel lbNRead;
        private MetroFramework.Controls.MetroLabel lbTimeProtection;
        private CustomControls.ComboBoxBase cbFlagPolarita;
        private MetroFramework.Controls.MetroCheckBox ckDefaultValue;
        private EvvaRio.CustomControls.ControlValue nbNRead;
        private EvvaRio.CustomControls.ControlValue nbTimeProtection;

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
            this.nbTimeProtection = new EvvaRio.CustomControls.ControlValue();
            this.lbPolarityFlag = new MetroFramework.Controls.MetroLabel();
            this.nbNRead = new EvvaRio.CustomControls.ControlValue();
            this.lbDefaultValue = new MetroFramework.Controls.MetroLabel();
            this.lbNRead = new MetroFramework.Controls.MetroLabel();
            this.ckDefaultValue = new MetroFramework.Controls.MetroCheckBox();
            this.lbTimeProtection = new MetroFramework.Controls.MetroLabel();
            this.cbFlagPolarita = new EvvaRio.CustomControls.ComboBoxBase();
            this.metroDBLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTimeProtection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbNRead)).BeginInit();
            this.SuspendLayout();
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel1.ColumnCount = 2;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.metroDBLayoutPanel1.Controls.Add(this.nbTimeProtection, 1, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.lbPolarityFlag, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.nbNRead, 1, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.lbDefaultValue, 0, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.lbNRead, 0, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.ckDefaultValue, 1, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.lbTimeProtection, 0, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.cbFlagPolarita, 1, 0);
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 4;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(286, 133);
            this.metroDBLayoutPanel1.TabIndex = 0;
            // 
            // nbTimeProtection
            // 
            this.nbTimeProtection.AutoSize = true;
            this.nbTimeProtection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbTimeProtection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbTimeProtection.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbTimeProtection.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTimeProtection.ForceRange = false;
            this.nbTimeProtection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbTimeProtection.Location = new System.Drawing.Point(111, 103);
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
            this.nbTimeProtection.Unit = "x40ms";
            this.nbTimeProtection.UseSelectable = true;
            this.nbTimeProtection.ValueChanged += new System.EventHandler(this.nbTimeProtection_ValueChanged);
            // 
            // lbPolarityFlag
            // 
            this.lbPolarityFlag.AutoSize = true;
            this.lbPolarityFlag.Location = new System.Drawing.Point(3, 3);
            this.lbPolarityFlag.Margin = new System.Windows.Forms.Padding(3);
            this.lbPolarityFlag.Name = "lbPolarityFlag";
            this.lbPolarityFlag.Size = new System.Drawing.Size(78, 19);
            this.lbPolarityFlag.TabIndex = 10;
            this.lbPolarityFlag.Text = "Polarity flag";
            this.lbPolarityFlag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbNRead
            // 
            this.nbNRead.AutoSize = true;
            this.nbNRead.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbNRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbNRead.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbNRead.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbNRead.ForceRange = false;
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
            this.lbDefaultValue.Location = new System.Drawing.Point(3, 35);
            this.lbDefaultValue.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbDefaultValue.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbDefaultValue.Name = "lbDefaultValue";
            this.lbDefaultValue.Size = new System.Drawing.Size(84, 26);
            this.lbDefaultValue.TabIndex = 11;
            this.lbDefaultValue.Text = "Default Value";
            this.lbDefaultValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // ckDefaultValue
            // 
            this.ckDefaultValue.Location = new System.Drawing.Point(111, 38);
            this.ckDefaultValue.Name = "ckDefaultValue";
            this.ckDefaultValue.Size = new System.Drawing.Size(104, 24);
            this.ckDefaultValue.TabIndex = 12;
            this.ckDefaultValue.UseSelectable = true;
            this.ckDefaultValue.CheckedChanged += new System.EventHandler(this.ckDefaultValue_CheckedChanged);
            // 
            // lbTimeProtection
            // 
            this.lbTimeProtection.AutoSize = true;
            this.lbTimeProtection.Location = new System.Drawing.Point(3, 99);
            this.lbTimeProtection.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbTimeProtection.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbTimeProtection.Name = "lbTimeProtection";
            this.lbTimeProtection.Size = new System.Drawing.Size(102, 26);
            this.lbTimeProtection.TabIndex = 11;
            this.lbTimeProtection.Text = "Time Protection";
            this.lbTimeProtection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbFlagPolarita
            // 
            this.cbFlagPolarita.FormattingEnabled = true;
            this.cbFlagPolarita.ImageItem = false;
            this.cbFlagPolarita.ImageList = null;
            this.cbFlagPolarita.ItemHeight = 23;
            this.cbFlagPolarita.Location = new System.Drawing.Point(111, 3);
            this.cbFlagPolarita.Name = "cbFlagPolarita";
            this.cbFlagPolarita.Nullable = false;
            this.cbFlagPolarita.Size = new System.Drawing.Size(172, 29);
            this.cbFlagPolarita.TabIndex = 1;
            this.cbFlagPolarita.UseSelectable = true;
            this.cbFlagPolarita.SelectionChangeCommitted += new System.EventHandler(this.cbFlagPolarita_SelectionChangeCommitted);
            // 
            // DriverLowInputDigitalCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.metroDBLayoutPanel1);
            this.Name = "DriverLowInputDigitalCtrl";
            this.Size = new System.Drawing.Size(286, 133);
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTimeProtection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbNRead)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Only the four captions are returned, so translation touches the labels and never the
        /// input controls.
        /// </summary>
        protected override LanguageElement[] OnGetLanguageElements()
        {
            return new LanguageElement[] 
            {
                lbPolarityFlag,
                lbDefaultValue,
                lbNRead,
                lbTimeProtection,
            };
        }

        public DriverLowInputDigitalCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the single layout panel that holds every label and input on this control.
        /// </summary>
        protected override System.Windows.Forms.DBLayoutPanel[] OnGetPanel()
        {
            return new []
            {
                metroDBLayoutPanel1
            };
        }

        /// <summary>
        /// Binds the polarity combo to the shared define table, whose GetItem and GetValue convert
        /// between list items and eFlagPolarita values.
        /// </summary>
        protected override void InitializeControls()
        {
            cbFlagPolarita.DataSource = Tables.FlagPolaritaDefine;
        }

        protected override void DetailUpdate()
        {
            cbFlagPolarita.SelectedItem = Tables.FlagPolaritaDefine.GetItem(m_driver.FP);
            ckDefaultValue.Checked = m_driver.DefaultValue;
            // Each maximum is raised before its Value is assigned, because the designer leaves
            // Maximum and Minimum at 0.
            nbNRead.Maximum = 7;
            nbNRead.Value = m_driver.NRead;
            nbTimeProtection.Maximum = 63;
            nbTimeProtection.Value = m_driver.TimeProtection;
            // Visibility is refreshed here as well as in the time-protection handler, so a freshly
            // loaded driver shows or hides the default-value row correctly.
            UpDateStatusControls();
        }
        private void UpDateStatusControls()
        {
            // A time protection of 0 hides both the default-value label and checkbox. A value of 5
            // (shown with unit x40ms) shows them.
            lbDefaultValue.Visible = ckDefaultValue.Visible = nbTimeProtection.ValueByte > 0;
        }
        /// <summary>
        /// The cast throws InvalidCastException if the physical item's driver class is some other
        /// type. A null m_physical fails before the cast.
        /// </summary>
        private DriverLow_Input_Digital m_driver
        {
            get
            {
                return (DriverLow_Input_Digital) m_physical.DataDriverLow.Class;
            }
        }

        private void cbFlagPolarita_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Returns early while m_manual is set or no physical item is loaded, so no write
            // reaches m_driver then. The same guard opens every handler.
            if (m_manual || m_physical == null)
                return;

            m_driver.FP = (eFlagPolarita)Tables.FlagPolaritaDefine.GetValue(cbFlagPolarita.SelectedItem);
            OnValueChanged();
        }

        private void ckDefaultValue_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;

            m_driver.DefaultValue = ckDefaultValue.Checked;
            OnValueChanged();
        }

        private void nbNRead_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;


            m_driver.NRead = nbNRead.ValueByte;
            OnValueChanged();
        }

        private void nbTimeProtection_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;

            // The model is updated before the visibility check, then listeners are notified last.
            m_driver.TimeProtection = nbTimeProtection.ValueByte;
            UpDateStatusControls();
            OnValueChanged();
        }
    }
}
