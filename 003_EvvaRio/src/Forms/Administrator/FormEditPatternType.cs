/*
 * Edits the description and pattern type of one pattern element inside the shared list-module
 * form. When a row is selected, a copy of its tagged element becomes m_element. OnDetailUpdate
 * then writes that element into the controls while m_manual is set. User edits call OnHistoryDo,
 * write the control's value back into m_element and refresh the buttons. Elements come from a list
 * passed to Initialize(BaseDataList), or else from the pattern list of the output channel's
 * driver.
 */
using System;
using System.Windows.Forms;
using Language.Data;
using ObvaRo.Interface;
using ObvaRo.Enum;
using ObvaRo.Data.Project;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data;
using Language;

using System.Drawing;
using EvvaRio.FormBase;
using EvvaRio.CustomControls;
using MetroFramework.Controls;

namespace EvvaRio.Forms.Administrator
{
    public class FormEditPatternType : FormBaseListModule
    {
        public FormEditPatternType()
        {
            InitializeComponent();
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
            this.gbInfo = new MetroGroupBox();
            this.scMain = new MetroSplitContainer();
            this.metroDBLayoutPanel2 = new DBLayoutPanel(this.components);
            this.lbType = new MetroLabel();
            this.cbTypePatten = new ComboBoxBase();
            this.metroDBLayoutPanel1 = new DBLayoutPanel(this.components);
            this.lbDescription = new MetroLabel();
            this.txtDesc = new MetroTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).BeginInit();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            this.panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.gbInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.metroDBLayoutPanel2.SuspendLayout();
            this.metroDBLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.Size = new Size(422, 169);
            this.splitContainer_main.SplitterDistance = 164;
            // 
            // panel_control
            // 
            this.panel_control.Controls.Add(this.gbInfo);
            this.panel_control.Size = new Size(254, 138);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.scMain);
            this.gbInfo.Dock = DockStyle.Fill;
            this.gbInfo.Location = new Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new Padding(3, 7, 3, 3);
            this.gbInfo.Size = new Size(254, 138);
            this.gbInfo.TabIndex = 0;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Info";
            this.gbInfo.UseStyleColors = true;
            // 
            // scMain
            // 
            this.scMain.BackColor = Color.FromArgb(255, 255, 255);
            this.scMain.Dock = DockStyle.Fill;
            this.scMain.FixedPanel = FixedPanel.Panel1;
            this.scMain.ForeColor = Color.FromArgb(0, 0, 0);
            this.scMain.IsSplitterFixed = true;
            this.scMain.Location = new Point(3, 20);
            this.scMain.Name = "scMain";
            this.scMain.Panel1Collapsed = true;
            this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel2);
            this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel1);
            this.scMain.Size = new Size(248, 115);
            this.scMain.SplitterDistance = 156;
            this.scMain.TabIndex = 3;
            this.scMain.UseSelectable = true;
            // 
            // metroDBLayoutPanel2
            // 
            this.metroDBLayoutPanel2.ColumnCount = 2;
            this.metroDBLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.metroDBLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 475F));
            this.metroDBLayoutPanel2.Controls.Add(this.lbType, 0, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.cbTypePatten, 0, 4);
            this.metroDBLayoutPanel2.Dock = DockStyle.Fill;
            this.metroDBLayoutPanel2.Location = new Point(0, 49);
            this.metroDBLayoutPanel2.Name = "metroDBLayoutPanel2";
            this.metroDBLayoutPanel2.RowCount = 5;
            this.metroDBLayoutPanel2.RowStyles.Add(new RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.metroDBLayoutPanel2.Size = new Size(248, 66);
            this.metroDBLayoutPanel2.TabIndex = 3;
            // 
            // lbType
            // 
            this.lbType.AutoSize = true;
            this.lbType.FontSizeCustom = 0F;
            this.lbType.Location = new Point(3, 0);
            this.lbType.Name = "lbType";
            this.lbType.Size = new Size(36, 19);
            this.lbType.TabIndex = 13;
            this.lbType.Text = "Type";
            this.lbType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cbTypePatten
            // 
            this.metroDBLayoutPanel2.SetColumnSpan(this.cbTypePatten, 2);
            this.cbTypePatten.FormattingEnabled = true;
            this.cbTypePatten.ImageItem = false;
            this.cbTypePatten.ImageList = null;
            this.cbTypePatten.ItemHeight = 23;
            this.cbTypePatten.Location = new Point(3, 22);
            this.cbTypePatten.MinimumSize = new Size(220, 0);
            this.cbTypePatten.Name = "cbTypePatten";
            this.cbTypePatten.Nullable = false;
            this.cbTypePatten.Size = new Size(242, 29);
            this.cbTypePatten.TabIndex = 14;
            this.cbTypePatten.UseSelectable = true;
            this.cbTypePatten.SelectionChangeCommitted += new EventHandler(this.cbTypePatten_SelectionChangeCommitted);
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.ColumnCount = 1;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.metroDBLayoutPanel1.Controls.Add(this.lbDescription, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.txtDesc, 0, 1);
            this.metroDBLayoutPanel1.Dock = DockStyle.Top;
            this.metroDBLayoutPanel1.Location = new Point(0, 0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 2;
            this.metroDBLayoutPanel1.RowStyles.Add(new RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.Size = new Size(248, 49);
            this.metroDBLayoutPanel1.TabIndex = 0;
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
            this.lbDescription.FontSizeCustom = 0F;
            this.lbDescription.Location = new Point(3, 0);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new Size(74, 19);
            this.lbDescription.TabIndex = 0;
            this.lbDescription.Text = "Description";
            // 
            // txtDesc
            // 
            this.txtDesc.Dock = DockStyle.Fill;
            this.txtDesc.Lines = new string[0];
            this.txtDesc.Location = new Point(3, 22);
            this.txtDesc.MaxLength = 32767;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.PasswordChar = '\0';
            this.txtDesc.ScrollBars = ScrollBars.None;
            this.txtDesc.SelectedText = "";
            this.txtDesc.Size = new Size(242, 24);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            this.txtDesc.TextChanged += new EventHandler(this.txtDesc_TextChanged);
            // 
            // FormEditPatternType
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(432, 239);
            this.Name = "FormEditPatternType";
            this.Text = "Pattern Type";
            this.splitContainer_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).EndInit();
            this.splitContainer_main.ResumeLayout(false);
            this.panel_control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.gbInfo.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.metroDBLayoutPanel2.ResumeLayout(false);
            this.metroDBLayoutPanel2.PerformLayout();
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override LanguageElement[] OnGetLanguageElements()
        {
            return new LanguageElement[] { (LanguageElement)gbInfo, (LanguageElement)lbDescription, (LanguageElement)lbType };
        }

        protected override void OnLoad(EventArgs e)
        {
            InitializeComboBoxs();

            base.OnLoad(e);
        }
        private void InitializeComboBoxs()
        {
            cbTypePatten.DataSource = Tables.PatternTypeDefine;

        }
        protected override void OnInitializeButtons()
        {
            // Only Save is offered; new, delete, undo and redo buttons are hidden.
            btNew.Visible = false;
            btSave.Visible = true;
            btDelete.Visible = false;
            btUndo.Visible = false;
            btRedo.Visible = false;
        }
        protected override void OnInitializeControls()
        {
        }

        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            // m_manual is true while OnDetailUpdate fills the controls, so those programmatic
            // changes record no history and leave the element untouched.
            if (m_manual)
            {
                return;
            }
            // History is recorded before the element is changed, so it sees the value from before
            // the edit.
            OnHistoryDo();
            m_element.Desc = txtDesc.Text.Trim();
            SetButtonsStatus();
        }

        private void cbTypePatten_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
            {
                return;
            }
            OnHistoryDo();
            // The table maps the selected display item back to an ePatternType; OnDetailUpdate
            // does the reverse with GetItem.
            m_element.Type = (ePatternType)Tables.PatternTypeDefine.GetValue(cbTypePatten.SelectedItem);
            SetButtonsStatus();
        }
        protected override void OnSelectionElement(DataGridViewRow row)
        {
            if (row == null)
            {
                m_element = null;
                return;
            }

            // Edits go to a copy, not to the object held by the grid row.
            m_element = Copy<IPattern>(row.Tag);
        }

        protected override void OnDetailUpdate()
        {
            base.OnDetailUpdate();
            if (m_element == null)
            { return; }

            // Guards the control writes below so their change handlers return early.
            m_manual = true;
            txtDesc.Text = m_element.Desc;
            txtDesc.SelectAll();
            txtDesc.Focus();
            cbTypePatten.SelectedItem = Tables.PatternTypeDefine.GetItem(m_element.Type);
            m_manual = false;
        }
        private MyBaseDataList<BaseData> m_list
        {
            get
            {
                // An explicit list takes precedence; without one, m_channel must already be set
                // through Initialize(PhysicalOutput), and its driver is cast down to reach
                // PatternList.
                if (m_listPattern != null)
                {
                    return m_listPattern;
                }
                return ((DriverHigh_Output_Base)((DriverHigh_Base)m_channel.DataDriverHigh).Type).PatternList;
            }
        }
        protected override BaseDataList Elements
        {
            get { return m_list.GetBaseList(); ; }
        }

        protected override bool CheckDetail()
        {
            // An empty description blocks the save and puts the cursor back in the text box.
            if (string.IsNullOrEmpty(txtDesc.Text))
            {
                txtDesc.SelectAll();
                txtDesc.Focus();
                return false;
            }
            return true;
        }

        protected override void OnAddElement(BaseData element)
        {
            m_list.AddElement(element, false);
            RaiseEventSave();
        }

        protected override BaseData GetElement()
        {
            return (BaseData)m_element;
        }

        protected override BaseData GetElementOld()
        {
            return (BaseData)m_elementOld;
        }

        protected override void SetElement(BaseData value)
        {

            m_element = (IPattern)value;
        }

        protected override void SetElementOld(BaseData value)
        {

            m_elementOld = (IPattern)value;
        }
        public void Initialize(PhysicalOutput element)
        {
            m_channel = element;
            // Clearing any earlier list makes m_list fall back to this channel's pattern list.
            m_listPattern = null;
        }
        public void Initialize(BaseDataList listPattern)
        {
            m_listPattern = listPattern;
        }
        private System.ComponentModel.IContainer components;
        private MetroGroupBox gbInfo;
        private MetroLabel lbDescription;
        private MetroTextBox txtDesc;
        private MetroSplitContainer scMain;
        private DBLayoutPanel metroDBLayoutPanel1;
        private DBLayoutPanel metroDBLayoutPanel2;
        private MetroLabel lbType;
        private ComboBoxBase cbTypePatten;
        IPattern m_element;
        IPattern m_elementOld;
        IChannelOutput m_channel;
        MyBaseDataList<BaseData> m_listPattern;
    }
}
