/*
 * Shows and edits three system parameters of the current project: a command criterion picked from
 * a table-backed combo box, and two lifetimes shown in numeric boxes capped at 255. The
 * constructor registers for the project-load context, and on that refresh the controls are filled
 * from the project. Each user edit writes one parameter back into the shared project and calls
 * RaiseEventSave. While values are being loaded, m_manual is set so the change handlers neither
 * write back nor save.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Priletix.Controls.Tools;
using ObvaRo.Data;
using ObvaRo.Enum;
using RendaLia.Data;
using MetroFramework.Controls;
using DataSourceChange.Data;

using Context = DataSourceChange.Data.Context;

namespace EvvaRio.Panels
{
    [Designer(typeof (FixedHeightUserControlDesigner))]
    public class ProjectSystemParameters : Priletix.Controls.UserControlRefreshable
    {
        private CustomControls.ComboBoxBase cbCriterion;
        private MetroLabel lbCommandCriterion;
        private DBLayoutPanel tlp;
        private MetroLabel lbTimeLifeOutgoing;
        private MetroNumericUpDown txtTimeLifeOutgoing;
        private MetroNumericUpDown txtTimeLifeCommand;
        private MetroLabel lbTimeLifeCommand;
        private System.ComponentModel.IContainer components;
        private MetroLabel metroLabel1;
        private MetroLabel metroLabel2;
        private bool m_manual;

        /// <summary>
        /// Reads Global.Instance.Project on every access, so the handlers act on whichever project
        /// is current at that moment.
        /// </summary>
        private IProject m_element
        {
            get { return Global.Instance.Project; }
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lbCommandCriterion = new MetroFramework.Controls.MetroLabel();
            tlp = new DBLayoutPanel(components);
            cbCriterion = new CustomControls.ComboBoxBase();
            lbTimeLifeOutgoing = new MetroLabel();
            metroLabel2 = new MetroLabel();
            lbTimeLifeCommand = new MetroLabel();
            txtTimeLifeCommand = new MetroNumericUpDown();
            metroLabel1 = new MetroLabel();
            txtTimeLifeOutgoing = new MetroNumericUpDown();
            tlp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeLifeCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeLifeOutgoing)).BeginInit();
            this.SuspendLayout();
            // 
            // lbCommandCriterion
            // 
            lbCommandCriterion.AutoSize = true;
            tlp.SetColumnSpan(lbCommandCriterion, 2);
            lbCommandCriterion.Location = new System.Drawing.Point(0, 0);
            lbCommandCriterion.Margin = new Padding(0, 0, 3, 0);
            lbCommandCriterion.Name = "lbCommandCriterion";
            lbCommandCriterion.Size = new System.Drawing.Size(127, 19);
            lbCommandCriterion.TabIndex = 2;
            lbCommandCriterion.Text = "Command Criterion";
            // 
            // tlp
            // 
            tlp.AutoSize = true;
            tlp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlp.ColumnCount = 3;
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlp.ColumnStyles.Add(new ColumnStyle());
            tlp.ColumnStyles.Add(new ColumnStyle());
            tlp.Controls.Add(lbCommandCriterion, 0, 0);
            tlp.Controls.Add(cbCriterion, 0, 1);
            tlp.Controls.Add(lbTimeLifeOutgoing, 0, 2);
            tlp.Controls.Add(metroLabel2, 1, 4);
            tlp.Controls.Add(lbTimeLifeCommand, 0, 4);
            tlp.Controls.Add(txtTimeLifeCommand, 2, 4);
            tlp.Controls.Add(metroLabel1, 1, 2);
            tlp.Controls.Add(txtTimeLifeOutgoing, 2, 2);
            tlp.Dock = DockStyle.Fill;
            tlp.Location = new System.Drawing.Point(0, 0);
            tlp.Margin = new Padding(0);
            tlp.Name = "tlp";
            tlp.RowCount = 6;
            tlp.RowStyles.Add(new RowStyle());
            tlp.RowStyles.Add(new RowStyle());
            tlp.RowStyles.Add(new RowStyle());
            tlp.RowStyles.Add(new RowStyle());
            tlp.RowStyles.Add(new RowStyle());
            tlp.RowStyles.Add(new RowStyle());
            tlp.Size = new System.Drawing.Size(259, 115);
            tlp.TabIndex = 3;
            // 
            // cbCriterion
            // 
            tlp.SetColumnSpan(cbCriterion, 3);
            cbCriterion.Dock = DockStyle.Fill;
            cbCriterion.FormattingEnabled = true;
            cbCriterion.ImageItem = false;
            cbCriterion.ImageList = null;
            cbCriterion.ItemHeight = 23;
            cbCriterion.Location = new System.Drawing.Point(0, 22);
            cbCriterion.Margin = new Padding(0, 3, 0, 3);
            cbCriterion.Name = "cbCriterion";
            cbCriterion.Nullable = false;
            cbCriterion.Size = new System.Drawing.Size(259, 29);
            cbCriterion.TabIndex = 0;
            cbCriterion.UseSelectable = true;
            cbCriterion.SelectionChangeCommitted += new EventHandler(cbCriterion_SelectionChangeCommitted);
            // 
            // lbTimeLifeOutgoing
            // 
            lbTimeLifeOutgoing.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            lbTimeLifeOutgoing.AutoSize = true;
            lbTimeLifeOutgoing.Location = new System.Drawing.Point(0, 60);
            lbTimeLifeOutgoing.Margin = new Padding(0, 0, 3, 0);
            lbTimeLifeOutgoing.Name = "lbTimeLifeOutgoing";
            lbTimeLifeOutgoing.Size = new System.Drawing.Size(145, 19);
            lbTimeLifeOutgoing.TabIndex = 2;
            lbTimeLifeOutgoing.Text = "Time life outgoing msg";
            // 
            // metroLabel2
            // 
            metroLabel2.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            metroLabel2.AutoSize = true;
            metroLabel2.FontSize = MetroFramework.MetroLabelSize.Small;
            metroLabel2.Location = new System.Drawing.Point(154, 93);
            metroLabel2.Margin = new Padding(0, 0, 3, 0);
            metroLabel2.Name = "metroLabel2";
            metroLabel2.Size = new System.Drawing.Size(39, 15);
            metroLabel2.TabIndex = 2;
            metroLabel2.Text = "x10ms";
            // 
            // lbTimeLifeCommand
            // 
            lbTimeLifeCommand.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            lbTimeLifeCommand.AutoSize = true;
            lbTimeLifeCommand.Location = new System.Drawing.Point(0, 91);
            lbTimeLifeCommand.Margin = new Padding(0, 0, 3, 0);
            lbTimeLifeCommand.Name = "lbTimeLifeCommand";
            lbTimeLifeCommand.Size = new System.Drawing.Size(123, 19);
            lbTimeLifeCommand.TabIndex = 2;
            lbTimeLifeCommand.Text = "Time life command";
            // 
            // txtTimeLifeCommand
            // 
            txtTimeLifeCommand.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            txtTimeLifeCommand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            txtTimeLifeCommand.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtTimeLifeCommand.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            txtTimeLifeCommand.Location = new System.Drawing.Point(199, 89);
            txtTimeLifeCommand.Margin = new Padding(3, 3, 0, 0);
            txtTimeLifeCommand.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            txtTimeLifeCommand.Name = "txtTimeLifeCommand";
            txtTimeLifeCommand.Size = new System.Drawing.Size(60, 26);
            txtTimeLifeCommand.TabIndex = 3;
            txtTimeLifeCommand.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtTimeLifeCommand.UseSelectable = true;
            txtTimeLifeCommand.ValueChanged += new EventHandler(txtTimeLifeCommand_ValueChanged);
            // 
            // metroLabel1
            // 
            metroLabel1.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            metroLabel1.AutoSize = true;
            metroLabel1.FontSize = MetroFramework.MetroLabelSize.Small;
            metroLabel1.Location = new System.Drawing.Point(148, 62);
            metroLabel1.Margin = new Padding(0, 0, 3, 0);
            metroLabel1.Name = "metroLabel1";
            metroLabel1.Size = new System.Drawing.Size(45, 15);
            metroLabel1.TabIndex = 2;
            metroLabel1.Text = "x100ms";
            // 
            // txtTimeLifeOutgoing
            // 
            txtTimeLifeOutgoing.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            txtTimeLifeOutgoing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            txtTimeLifeOutgoing.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtTimeLifeOutgoing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            txtTimeLifeOutgoing.Location = new System.Drawing.Point(199, 57);
            txtTimeLifeOutgoing.Margin = new Padding(3, 3, 0, 3);
            txtTimeLifeOutgoing.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            txtTimeLifeOutgoing.Name = "txtTimeLifeOutgoing";
            txtTimeLifeOutgoing.Size = new System.Drawing.Size(60, 26);
            txtTimeLifeOutgoing.TabIndex = 3;
            txtTimeLifeOutgoing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtTimeLifeOutgoing.UseSelectable = true;
            txtTimeLifeOutgoing.ValueChanged += new EventHandler(txtTimeLifeOutgoing_ValueChanged);
            // 
            // ProjectSystemParameters
            // 
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(tlp);
            this.Name = "ProjectSystemParameters";
            this.Size = new System.Drawing.Size(259, 115);
            tlp.ResumeLayout(false);
            tlp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeLifeCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeLifeOutgoing)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public ProjectSystemParameters()
        {
            InitializeComponent();
            // In the designer no project is loaded, so the control skips registering for the load
            // context.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;
            RaiseEventAdd((Context)(Enum)eContext.Load_Prj);
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            InitializeComboBoxs();
        }

        protected override void OnRefreshElement(object sender, Context context, object[] arg)
        {
            base.OnRefreshElement(sender, context, arg);

            // Only the project's opening reloads the values; other refresh contexts are ignored.
            if (context == (object)eContext.Load_Prj)
            {
                Refresh(m_element);
            }
        }
        private void InitializeComboBoxs()
        {
            // Refresh maps an enum value to a list entry with GetItem, and the selection handler
            // maps it back with GetValue.
            cbCriterion.DataSource = Tables.CmdCriteriunDefine;
        }

        private void Refresh(IProject prj)
        {
            // Assigning the controls below raises their ValueChanged handlers. This flag makes
            // those handlers return without saving until all three values are loaded.
            m_manual = true;
            cbCriterion.SelectedItem = Tables.CmdCriteriunDefine.GetItem(m_element.SystemParameters.CmdCriteriun);
            // The stored byte fits the box's 0–255 range. Under the x100ms unit label, 30 shows as
            // 30, meaning 3 s.
            txtTimeLifeOutgoing.Value = (int)m_element.SystemParameters.TimeLifeOutgoingMsg;
            txtTimeLifeCommand.Value = (int)m_element.SystemParameters.TimeLifeCmd;
            m_manual = false;
        }

        private void cbCriterion_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual) return;

            m_element.SystemParameters.CmdCriteriun = (eCmdCriteriun)Tables.CmdCriteriunDefine.GetValue(cbCriterion.SelectedItem);
            RaiseEventSave();
        }

        private void txtTimeLifeOutgoing_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;

            // The box's Maximum of 255 keeps this cast within byte range.
            m_element.SystemParameters.TimeLifeOutgoingMsg = (byte)txtTimeLifeOutgoing.Value;
            RaiseEventSave();
        }

        private void txtTimeLifeCommand_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;

            // Under the x10ms unit label, 25 is stored as 25, meaning 250 ms.
            m_element.SystemParameters.TimeLifeCmd = (byte)txtTimeLifeCommand.Value;
            RaiseEventSave();
        }


        /// <summary>
        /// Only the three descriptive labels are listed, so the unit labels keep their fixed text.
        /// </summary>
        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            return new Language.Data.LanguageElement[]
                       {
                           lbCommandCriterion,
                           lbTimeLifeOutgoing,
                           lbTimeLifeCommand,
                       };
        }
    }
}
