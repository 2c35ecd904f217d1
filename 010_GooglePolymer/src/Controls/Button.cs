/*
 * Shows a label with rename and menu buttons in one grid row. Clicks and mouse-downs on the row
 * are re-raised as this control's own events. The row switches between a selected, an unselected
 * and a disabled look. The Selected setter stores the flag and then calls Select or UnSelect. Each
 * of these, and Disable, sets the label colors and the control's back color from Define, and gives
 * the label a bold or regular copy of the cached base font. The label and the two buttons are
 * handed to the base class through overridden properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GooglePolymer.Data;
using GooglePolymer.Designer;
using GooglePolymer.Properties;

namespace GooglePolymer.Controls
{
    public class Button : GooglePolymer.Base.ContainerBase
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Region 部品初期化
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.tlpMain = new GooglePolymer.Base.GridBase();
            this.flpMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.btRename = new GooglePolymer.Base.ButtonRename();
            this.btMenu = new GooglePolymer.Base.ButtonMenu();
            this.ctrlLabel = new GooglePolymer.Controls.TextBox2();
            this.tlpMain.SuspendLayout();
            this.flpMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.ColumnCount = 4;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpMain.Controls.Add(this.flpMenu, 2, 0);
            this.tlpMain.Controls.Add(this.ctrlLabel, 1, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpMain.Size = new System.Drawing.Size(330, 52);
            this.tlpMain.TabIndex = 0;
            this.tlpMain.Click += new System.EventHandler(this.Item_Click);
            this.tlpMain.Paint += new System.Windows.Forms.PaintEventHandler(this.tlpMain_Paint);
            this.tlpMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Item_MouseDown);
            // 
            // flpMenu
            // 
            this.flpMenu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flpMenu.AutoSize = true;
            this.flpMenu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpMenu.Controls.Add(this.btRename);
            this.flpMenu.Controls.Add(this.btMenu);
            this.flpMenu.Location = new System.Drawing.Point(282, 17);
            this.flpMenu.Margin = new System.Windows.Forms.Padding(0);
            this.flpMenu.Name = "flpMenu";
            this.flpMenu.Size = new System.Drawing.Size(32, 18);
            this.flpMenu.TabIndex = 5;
            // 
            // btRename
            // 
            this.btRename.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btRename.BackColor = System.Drawing.Color.Transparent;
            this.btRename.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btRename.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRename.Location = new System.Drawing.Point(0, 0);
            this.btRename.Margin = new System.Windows.Forms.Padding(0);
            this.btRename.Name = "btRename";
            this.btRename.Size = new System.Drawing.Size(16, 18);
            this.btRename.TabIndex = 3;
            // 
            // btMenu
            // 
            this.btMenu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btMenu.BackColor = System.Drawing.Color.Transparent;
            this.btMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btMenu.Location = new System.Drawing.Point(16, 0);
            this.btMenu.Margin = new System.Windows.Forms.Padding(0);
            this.btMenu.Name = "btMenu";
            this.btMenu.Size = new System.Drawing.Size(16, 18);
            this.btMenu.TabIndex = 1;
            // 
            // ctrlLabel
            // 
            this.ctrlLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)
                                                                           | System.Windows.Forms.AnchorStyles.Left)));
            this.ctrlLabel.AutoSize = true;
            this.ctrlLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlLabel.BackColor = System.Drawing.Color.White;
            this.ctrlLabel.DataSource = null;
            this.ctrlLabel.Description1 = "";
            this.ctrlLabel.Description2 = "";
            this.ctrlLabel.Font = new System.Drawing.Font(Fonts.Name, 12F);
            this.ctrlLabel.Location = new System.Drawing.Point(32, 6);
            this.ctrlLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlLabel.Name = "ctrlLabel";
            this.ctrlLabel.Size = new System.Drawing.Size(250, 40);
            this.ctrlLabel.TabIndex = 2;
            this.ctrlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrlLabel.ThemaLight = false;
            this.ctrlLabel.Click += new System.EventHandler(this.Item_Click);
            this.ctrlLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Item_MouseDown);
            // 
            // Button
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(80, 48);
            this.Name = "Button";
            this.Size = new System.Drawing.Size(330, 52);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.flpMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private GooglePolymer.Base.GridBase tlpMain;
        private GooglePolymer.Controls.TextBox2 ctrlLabel;
        private System.Windows.Forms.FlowLayoutPanel flpMenu;
        private GooglePolymer.Base.ButtonRename btRename;
        private GooglePolymer.Base.ButtonMenu btMenu;

        #endregion
        #endregion

        #region Property
        private bool m_selected;
        public bool Selected
        {
            get
            {
                return m_selected;
            }
            set
            {
                // The assignment stores the value first, and the if then tests that stored value:
                // true applies the selected look, false the unselected one.
                if (m_selected = value) {
                    Select();
                } else {
                    UnSelect();
                }
            }
        }
        private void UnSelect()
        {
            // The chained assignment sets this control's BackColor first, then gives the label the
            // same color.
            LabelControl.BackColor = BackColor = Define.BackColorUnSelected;
            LabelControl.ForeColor = Define.ForeColorUnSelected;
            LabelControl.Font = GetFont(false);
        }
        private Font m_fontBase;
        /// <summary>
        /// Returns a new Font built from the cached base font with only the style changed. If
        /// OnLoad has not run yet, the control's current Font is cached on the first call.
        /// </summary>
        private Font GetFont(bool bold)
        {
            if (m_fontBase == null) {
                m_fontBase = this.Font;
            }
            return new Font(m_fontBase, bold ? FontStyle.Bold : FontStyle.Regular);
        }
        public void Select()
        {
            LabelControl.BackColor = BackColor = Define.BackColorSelected;
            LabelControl.ForeColor = Define.ForeColorSelected;
            LabelControl.Font = GetFont(true);
            // Asks for a repaint of this control after the colors change.
            this.Invalidate();
        }
        private void Disable()
        {
            LabelControl.BackColor = BackColor = Define.BackColorUnSelected;
            LabelControl.ForeColor = Define.ForeColorDisable;
            LabelControl.Font = GetFont(false);
        }
        #endregion

        #region Constructor
        public Button()
        {
            InitializeComponent();
            this.Info = new Info();
            // The size from application settings replaces the 330x52 size set by the designer.
            this.Size = Settings.Default.SIZE_BUTTON_PANEL;
            this.ThemaLight = false;
        }
        #endregion

        #region Event
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            m_fontBase = this.Font;
        }
        /// <summary>
        /// Enabling always restores the unselected look, even if Selected is still true. Disabling
        /// keeps the colors and font of the unselected look but greys the text.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (this.Enabled) {
                UnSelect();
            } else {
                Disable();
            }
        }
        #endregion

        #region Control設定
        protected override GooglePolymer.Controls.TextBox2 LabelControl
        {
            get
            {
                return ctrlLabel;
            }
        }
        protected override GooglePolymer.Base.ButtonBase EditControl
        {
            get
            {
                return btRename;
            }
        }
        protected override GooglePolymer.Base.ButtonBase MenuControl
        {
            get
            {
                return btMenu;
            }
        }
        /// <summary>
        /// Returns null here, so by default there is no extra control. A derived class can override
        /// it to supply one.
        /// </summary>
        protected virtual System.Windows.Forms.Control ExtraInfo
        {
            get
            {
                return null;
            }
        }
        #endregion

        #region クリック
        /// <summary>
        /// Clicks on the grid or the label are re-raised as this control's Click with empty
        /// arguments. Subscribers therefore see one source.
        /// </summary>
        private void Item_Click(object sender, EventArgs e)
        {
            this.OnClick(EventArgs.Empty);
        }
        /// <summary>
        /// The child's arguments are passed on unchanged, so the coordinates are relative to the
        /// child that was pressed.
        /// </summary>
        private void Item_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }
        /// <summary>
        /// Draws a 1-pixel separator along the top edge at y = 0, across the control's full width,
        /// in the disabled text color. The pen is disposed after drawing.
        /// </summary>
        private void tlpMain_Paint(object sender, PaintEventArgs e)
        {
            using (Pen p = new Pen(Define.ForeColorDisable, 1)) {
                e.Graphics.DrawLine(p, 0, 0, this.Width, 0);
            }
        }
        #endregion
    }
}
