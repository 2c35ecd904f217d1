/*
 * Edits a delay that is shown in seconds and stored on the element in milliseconds. OnDetailUpdate
 * takes the range, default and precision from the global delay settings, then shows the element's
 * stored value divided by 1000. Each user change is multiplied back by 1000, truncated to an int
 * and written to the element, followed by a save event. The write is skipped when m_manual is set
 * or no element is attached.
 */
using System;

using EvvaRio.Tools;
using ObvaRo.Enum;

namespace EvvaRio.CustomControls.Panel
{
    public class SubItemDelay : UserInterfaceWeb.SubItem
    {
        #region Designer

        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.DBLayoutPanel tlpMain;
        private NumericBoxValue nbValue;
        private MetroFramework.Controls.MetroLabel lbUnit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer values (range 3 to 240, value 20, one decimal) only hold until
        /// OnDetailUpdate replaces them with the settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.nbValue = new NumericBoxValue();
            this.lbUnit = new MetroFramework.Controls.MetroLabel();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbValue)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.nbValue, 2, 0);
            this.tlpMain.Controls.Add(this.lbUnit, 1, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpMain.Size = new System.Drawing.Size(150, 26);
            this.tlpMain.TabIndex = 0;
            // 
            // nbValue
            // 
            this.nbValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nbValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nbValue.DecimalPlaces = 1;
            this.nbValue.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nbValue.ForceRange = false;
            this.nbValue.Location = new System.Drawing.Point(29, 3);
            this.nbValue.Margin = new System.Windows.Forms.Padding(0);
            this.nbValue.Maximum = new decimal(new int[] { 240, 0, 0, 0 });
            this.nbValue.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.nbValue.Name = "nbValue";
            this.nbValue.Size = new System.Drawing.Size(121, 23);
            this.nbValue.TabIndex = 11;
            this.nbValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nbValue.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.nbValue.ValueMaxRif = null;
            this.nbValue.ValueMinRif = null;
            this.nbValue.ValueObject = new decimal(new int[] { 20, 0, 0, 0 });
            this.nbValue.ValueChanged += new System.EventHandler(this.nbValue_ValueChanged);
            // 
            // lbUnit
            // 
            this.lbUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbUnit.AutoSize = true;
            this.lbUnit.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbUnit.Location = new System.Drawing.Point(3, 5);
            this.lbUnit.Name = "lbUnit";
            this.lbUnit.Size = new System.Drawing.Size(23, 15);
            this.lbUnit.TabIndex = 8;
            this.lbUnit.Text = "sec";
            // 
            // SubItemDelay
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(150, 26);
            this.Name = "SubItemDelay";
            this.Size = new System.Drawing.Size(150, 26);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #region Language

        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            return new Language.Data.LanguageElement[0];
        }
        #endregion
        #region Constructor

        public SubItemDelay()
        {
            InitializeComponent();
        }
        #endregion
        #region Properties

        public ObvaRo.Data.Object_Timer Default { get { return Global.Instance.VirtualObjectsSettings.Delay; } }
        #endregion
        #region UpdateList				

        protected override void OnDetailUpdate()
        {
            // The range and precision are set before any value is assigned, so the value assigned
            // afterwards is checked against the new range.
            nbValue.ForceRange = true;
            nbValue.Minimum = Default.Min;
            nbValue.Maximum = Default.Max;
            nbValue.Value = Default.Value;
            nbValue.DecimalPlaces = Default.Precision;

            // A stored 2500 is shown as 2.5.
            decimal v = Convert.ToDecimal(m_virtualElement.GetValue(eValue.delay, 0));
            nbValue.Value = decimal.Divide(v, 1000);
        }

        #endregion
        #region Events

        private void nbValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual == true || m_virtualElement == null)
            {
                return;
            }

            // The cast truncates, so 1.2345 seconds is stored as 1234 and not 1235.
            m_virtualElement.SetValue(eValue.delay, (int)(nbValue.Value * 1000));

            RaiseEventSave();
        }
        #endregion

    }
}
