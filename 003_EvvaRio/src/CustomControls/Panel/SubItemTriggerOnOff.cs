/*
 * A one-row settings item with a "Status" label and a toggle tied to the element's trigger-enabled
 * value. OnDetailUpdate copies the stored value into the toggle, and toggling writes the new state
 * back and raises the save event.
 */
using System;

using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using System.ComponentModel.Design;

using Language.Data;

using ObvaRo.Enum;

namespace EvvaRio.CustomControls.Panel
{
    /// <summary>
    /// Subitem allow configure trigger on off on whiteboard or on virtual device
    /// </summary>
    public class SubItemTriggerOnOff : UserInterfaceWeb.SubItem
    {
        #region Variables

        private System.ComponentModel.IContainer components;

        protected System.Windows.Forms.DBLayoutPanel tlpMain;
        private GooglePolymer.Controls.Toogle ctrlStatus;
        private MetroFramework.Controls.MetroLabel lbStatus;
        #endregion

        protected override LanguageElement[] GetLanguageElements()
        {
            // An empty array, so no text in this item is registered for translation.
            return new LanguageElement[] { };
        }

        #region Init

        /// <summary>
        /// SubItem trigger on off constructor
        /// </summary>
        public SubItemTriggerOnOff()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Update detail with new element information
        /// </summary>
        protected override void OnDetailUpdate()
        {
            // A value that is missing defaults to false, and Convert.ToBoolean turns a null object
            // into false.
            object obj = m_virtualElement.GetValue(eValue.VO_SENSOR_TRIGGER_ENABLED, false);
            ctrlStatus.Checked = Convert.ToBoolean(obj);
        }

        private void ctrlValue_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing is written or saved while m_manual is true or when no element is attached.
            if (m_manual || m_virtualElement == null)
                return;

            m_virtualElement.SetValue(eValue.VO_SENSOR_TRIGGER_ENABLED, ctrlStatus.Checked);
            RaiseEventSave();
        }
        #endregion

        #region Cleanning

        /// <summary>
        /// Dispose all disposable objects
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion               

        /// <summary>
        /// Two columns: the label takes its own width, and the stretched column holds the toggle,
        /// fixed at 42x26 and anchored right in one 26-pixel row.
        /// </summary>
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
            // SubItemTriggerOnOff
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(150, 26);
            this.Name = "SubItemTriggerOnOff";
            this.Size = new System.Drawing.Size(150, 26);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
