/*
 * Shows a relay's on/off status as a toggle beside a label and keeps it in step with the bound
 * element's status value. OnDetailUpdate copies the stored value into the toggle. A user change to
 * the toggle writes the value back and raises a save. Both directions use m_virtualElement and
 * m_manual from the SubItem base.
 */
namespace EvvaRio.CustomControls.Panel
{
    using EvvaRio.CustomControls.UserInterfaceWeb;
    using ObvaRo.Enum;
    using Language.Data;
    using System;
    using System.Windows.Forms;

    public class SubItemRelay : SubItem
    {
        /// <summary>
        /// Only lbStatus is passed to the language lookup.
        /// </summary>
        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[] { lbStatus };
        }

        public SubItemRelay()
            : base()
        {
            this.InitializeComponent();
        }

        protected override void OnDetailUpdate()
        {
            // A bool is used as is. An int turns the toggle on only when it is exactly 1, so 0, 2
            // or -1 all show off. Any other type, null included, leaves the toggle as it was.
            object value = m_virtualElement.GetValue(eValue.status, false);
            if (value is bool)
            {
                ctrlStatus.Checked = (bool)value;
            }
            else if (value is int)
            {
                ctrlStatus.Checked = (int)value == 1;
            }
        }

        private void ctrlValue_CheckedChanged(object sender, EventArgs e)
        {
            // While m_manual is set, or with no element bound, a toggle change is neither stored
            // nor saved.
            if (m_manual || m_virtualElement == null)
            {
                return;
            }

            // The value is always written back as a bool, even if it was read as an int.
            m_virtualElement.SetValue(eValue.status, ctrlStatus.Checked);
            RaiseEventSave();
        }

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
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.lbStatus = new MetroFramework.Controls.MetroLabel();
            this.ctrlStatus = new GooglePolymer.Controls.Toogle();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lbStatus, 0, 0);
            this.tlpMain.Controls.Add(this.ctrlStatus, 1, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpMain.Size = new System.Drawing.Size(150, 26);
            this.tlpMain.TabIndex = 0;
            // 
            // lbStatus
            // 
            this.lbStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbStatus.AutoSize = true;
            this.lbStatus.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbStatus.Location = new System.Drawing.Point(3, 5);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(38, 15);
            this.lbStatus.TabIndex = 8;
            this.lbStatus.Text = "Status";
            this.lbStatus.UseStyleColors = true;
            // 
            // ctrlStatus
            // 
            this.ctrlStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlStatus.Location = new System.Drawing.Point(108, 0);
            this.ctrlStatus.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlStatus.MaximumSize = new System.Drawing.Size(42, 26);
            this.ctrlStatus.MinimumSize = new System.Drawing.Size(42, 26);
            this.ctrlStatus.Name = "ctrlStatus";
            this.ctrlStatus.Size = new System.Drawing.Size(42, 26);
            this.ctrlStatus.TabIndex = 6;
            this.ctrlStatus.CheckedChanged += new System.EventHandler(this.ctrlValue_CheckedChanged);
            // 
            // SubItemRelay
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(150, 26);
            this.Name = "SubItemRelay";
            this.Size = new System.Drawing.Size(150, 26);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Controls
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.DBLayoutPanel tlpMain;
        private GooglePolymer.Controls.Toogle ctrlStatus;
        private MetroFramework.Controls.MetroLabel lbStatus;
        #endregion
    }
}
