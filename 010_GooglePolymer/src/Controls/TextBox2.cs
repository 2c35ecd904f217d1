/*
 * A WinForms user control that shows an IPolymerElement's name in one label and its description in
 * a second label below it. The name can be edited in place through a hidden text box. DataSource
 * feeds the labels through DetailUpdate. Info, set through UpdateInfo, decides whether editing is
 * allowed and whether the description is shown. BeginEdit swaps the name label for the text box.
 * Return, Leave or LostFocus then commits the entry through TextEditChanged, while Escape cancels
 * it. m_manual and m_inEdit keep changes made by code from being taken as user edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GooglePolymer.Data;
using GooglePolymer.Interface;

namespace GooglePolymer.Controls
{
    public class TextBox2 : Base.UserControlBase
    {
        private ContentAlignment m_textAlign = ContentAlignment.MiddleLeft;
        private string m_description1 = string.Empty;
        private string m_description2 = string.Empty;
        /// <summary>
        /// Pixel height of one text line, fixed to lbDescription1.Height; InitializeFontHeight
        /// recomputes it whenever the font changes.
        /// </summary>
        private int m_height = 19;

        public TextBox2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True while code, not the user, is changing text or visibility; TextEditChanged ignores
        /// calls made while it is set.
        /// </summary>
        private bool m_manual;
        private IPolymerElement m_dataSource;
        public IPolymerElement DataSource
        {
            get { return m_dataSource; }
            set
            {
                // Setting null stores it but DetailUpdate then returns early, so the labels keep
                // showing the previous element's text.
                m_dataSource = value;

                DetailUpdate();
            }
        }
        public void DetailUpdate()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;
            if (DataSource == null) return;

            m_manual = true;
            lbDescription1.Text = DataSource.Name.Trim();
            lbDescription2.Text = DataSource.Description.Trim();

            m_manual = false;

            UpdateControls();
        }

        private void UpdateControls()
        {
            // Marshals to the UI thread so Info or Description2 can be set from a worker thread.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(UpdateControls));
                return;
            }

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;

            if (lbDescription2 != null)
            {
                // Example: with no Info set, ShowDescription is true, and a description of "  "
                // trims to empty, so the label is hidden.
                if (ShowDescription)
                {
                    lbDescription2.Visible = !string.IsNullOrEmpty(lbDescription2.Text.Trim());
                }
                else
                {
                    lbDescription2.Visible = false;
                }
            }
        }

        public ContentAlignment TextAlign
        {
            get { return m_textAlign; }
            set
            {
                m_textAlign = value;

                UpdateTextAlign();
            }
        }
        /// <summary>
        /// Only the horizontal part reaches the text box, because HorizontalAlignment has no
        /// vertical component; BottomCenter and TopCenter both become Center.
        /// </summary>
        private void UpdateTextAlign()
        {
            if (lbDescription1 != null)
            {
                lbDescription1.TextAlign = TextAlign;
            }

            if (txtDescription1 == null) return;
            switch (TextAlign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    txtDescription1.TextAlign = HorizontalAlignment.Left;
                    break;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    txtDescription1.TextAlign = HorizontalAlignment.Center;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    txtDescription1.TextAlign = HorizontalAlignment.Right;
                    break;
            }
        }



        public string Description1
        {
            get
            {
                // A non-empty cached value wins; otherwise at run time the label's current text is
                // returned, which DetailUpdate may have set.
                if (!string.IsNullOrEmpty(m_description1)) return m_description1;
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return string.Empty;
                return lbDescription1.Text;
            }
            set
            {
                if (lbDescription1 != null) lbDescription1.Text = value;

                m_description1 = value;

                // Only the width and height are updated here; Description2 instead updates
                // visibility, since its label autosizes.
                UpdateSizeDescription();
            }
        }

        public string Description2
        {
            get
            {
                if (!string.IsNullOrEmpty(m_description2)) return m_description2;

                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return string.Empty;
                return lbDescription2.Text;
            }
            set
            {
                if (lbDescription2 != null) lbDescription2.Text = value;

                m_description2 = value;

                UpdateControls();
            }
        }

        private Info m_info;
        public void UpdateInfo(Info Info)
        {
            m_info = Info;

            UpdateControls();
        }

        protected override void UpdateStyleManager()
        {
            lbDescription1.ForeColor = StyleManager.ForeColorName;
            lbDescription2.ForeColor = StyleManager.ForeColorDescription;
        }

        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                lbDescription1.ForeColor = value;
                lbDescription2.ForeColor = value;
            }
        }
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                lbDescription1.BackColor = value;
                lbDescription2.BackColor = value;
            }
        }

        /// <summary>
        /// Forwards clicks and presses on the inner labels and panel as the control's own events,
        /// so subscribers to TextBox2 receive them.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        private bool m_inEdit;
        private void InEdit(bool enable)
        {
            m_inEdit = enable;

            m_manual = true;

            SuspendLayout();
            lbDescription1.Visible = !enable;
            // Assigns the visibility and branches on it in one step, so the text box is only
            // prepared when editing starts.
            if (txtDescription1.Visible = enable)
            {
                // The text box matches the control's width and colour and starts from the trimmed
                // label text, fully selected so typing replaces it.
                txtDescription1.Width = this.Width;
                txtDescription1.ForeColor = lbDescription1.ForeColor;
                txtDescription1.Text = lbDescription1.Text.Trim();

                txtDescription1.SelectAll();
                txtDescription1.Focus();
            }

            ResumeLayout(false);

            // m_manual is held across the swap because hiding or focusing the text box can raise
            // Leave/LostFocus, which would otherwise re-enter TextEditChanged.
            m_manual = false;
        }

        public void BeginEdit()
        {
            if (m_info.CanEditText)
                InEdit(true);
        }

        private void EndEdit()
        {
            if (m_info.CanEditText)
                InEdit(false);
        }

        /// <summary>
        /// Commits an edit at most once: Return, Leave and LostFocus can all fire, but the first
        /// call's EndEdit clears m_inEdit, so later calls only hide again.
        /// </summary>
        private void TextEditChanged()
        {
            if (!m_manual && m_inEdit)
            {
                var sText = ControlsTools.RegexText(txtDescription1.Text.Trim());

                // A rejected entry returns before EndEdit, so the text box stays open with the
                // typed text.
                if (!ControlsTools.RegexTextOneNumber(sText)) return;
                lbDescription1.Text = sText;

                // Example: Name "Alpha" with an accepted "Beta" updates Name, raises the save
                // event, then fires TextChanged with old "Alpha", new "Beta"; re-entering "Alpha"
                // changes only the label.
                if (DataSource != null && DataSource.Name != sText)
                {
                    var sOldText = DataSource.Name;
                    DataSource.Name = sText;
                    RaiseEventSave();
                    OnTextChanged(sOldText, sText);
                }
            }

            EndEdit();

        }
        /// <summary>
        /// Subscribers receive an object array of DataSource, old name and new name as the sender,
        /// not this control.
        /// </summary>
        public EventHandler TextChanged;
        private void OnTextChanged(string oldName, string newName)
        {
            if (TextChanged == null) return;
            TextChanged(new object[] {
                DataSource,
                oldName,
                newName
            }, EventArgs.Empty);
        }
        private void txtDesciption1_LostFocus(object sender, EventArgs e)
        {
            TextEditChanged();
        }

        private void txtDesciption1_Leave(object sender, EventArgs e)
        {
            TextEditChanged();
        }

        private void txtDesciption1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TextEditChanged();
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Cancels without touching the label or DataSource, so the old name stays.
                EndEdit();
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Shows the description label whenever the control is enabled, regardless of
            // ShowDescription, until UpdateControls runs again.
            lbDescription2.Visible = Enabled;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateSizeDescription();
        }
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            InitializeFontHeight();
        }
        private void InitializeFontHeight()
        {
            var g = CreateGraphics();
            // Measuring one character gives the line height of the current font.
            m_height = (int)g.MeasureString("A", Font).Height;
        }
        private void UpdateSizeDescription()
        {
            if (lbDescription1 == null) return;
            // Fills the control's width minus the label's horizontal margins; for example, 112
            // pixels with 3-pixel left and right margins gives 106.
            lbDescription1.Width = Width - lbDescription1.Margin.Left - lbDescription1.Margin.Right;
            lbDescription1.Height = m_height;
        }

        private bool ShowDescription
        {
            get
            {
                // With no Info set, the description is shown by default.
                if (m_info == null) return true;
                return m_info.ShowDescription;
            }
        }


        #region "Designer"

        /// <summary>
        /// Stacks the text box, name label and description label top-down in an autosizing panel;
        /// the text box starts hidden until editing begins.
        /// </summary>
        private void InitializeComponent()
        {
            this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.txtDescription1 = new System.Windows.Forms.TextBox();
            this.lbDescription1 = new System.Windows.Forms.Label();
            this.lbDescription2 = new System.Windows.Forms.Label();
            this.flpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpMain
            // 
            this.flpMain.AutoSize = true;
            this.flpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpMain.Controls.Add(this.txtDescription1);
            this.flpMain.Controls.Add(this.lbDescription1);
            this.flpMain.Controls.Add(this.lbDescription2);
            this.flpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpMain.Location = new System.Drawing.Point(0, 0);
            this.flpMain.Margin = new System.Windows.Forms.Padding(0);
            this.flpMain.Name = "flpMain";
            this.flpMain.Size = new System.Drawing.Size(112, 60);
            this.flpMain.BackColor = Color.Transparent;
            this.flpMain.TabIndex = 4;
            this.flpMain.WrapContents = false;
            this.flpMain.Click += new System.EventHandler(this.Label_Click);
            this.flpMain.MouseDown += new MouseEventHandler(Label_MouseDown);
            // 
            // txtDescription1
            // 
            this.txtDescription1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDescription1.Location = new System.Drawing.Point(7, 0);
            this.txtDescription1.Margin = new System.Windows.Forms.Padding(7, 0, 3, 0);
            this.txtDescription1.Name = "txtDescription1";
            this.txtDescription1.Size = new System.Drawing.Size(100, 20);
            this.txtDescription1.TabIndex = 3;
            this.txtDescription1.Visible = false;
            this.txtDescription1.KeyUp += new System.Windows.Forms.KeyEventHandler(txtDesciption1_KeyUp);
            this.txtDescription1.Leave += new EventHandler(txtDesciption1_Leave);
            this.txtDescription1.LostFocus += new EventHandler(txtDesciption1_LostFocus);
            // 
            // lbDescription1
            // 
            this.lbDescription1.AutoEllipsis = true;
            this.lbDescription1.AutoSize = false;
            this.lbDescription1.BackColor = Color.Transparent;
            this.lbDescription1.Location = new System.Drawing.Point(3, 20);
            this.lbDescription1.Name = "lbDescription1";
            this.lbDescription1.Size = new System.Drawing.Size(0, 19);
            this.lbDescription1.TabIndex = 2;
            this.lbDescription1.Click += new System.EventHandler(this.Label_Click);
            this.lbDescription1.MouseDown += new MouseEventHandler(Label_MouseDown);
            // 
            // lbDescription2
            // 
            this.lbDescription2.AutoSize = true;
            this.lbDescription2.BackColor = Color.Transparent;
            this.lbDescription2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            this.lbDescription2.Location = new System.Drawing.Point(3, 39);
            this.lbDescription2.Name = "lbDescription2";
            this.lbDescription2.Size = new System.Drawing.Size(0, 19);
            this.lbDescription2.TabIndex = 1;
            this.lbDescription2.Click += new System.EventHandler(this.Label_Click);
            this.lbDescription2.MouseDown += new MouseEventHandler(Label_MouseDown);
            // 
            // TextBox2
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.flpMain);
            this.Font = new System.Drawing.Font(Fonts.Name, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TextBox2";
            this.Size = new System.Drawing.Size(112, 60);
            this.flpMain.ResumeLayout(false);
            this.flpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.FlowLayoutPanel flpMain;
        private System.Windows.Forms.Label lbDescription1;
        private System.Windows.Forms.TextBox txtDescription1;
        private System.Windows.Forms.Label lbDescription2;

        #endregion
    }
}
