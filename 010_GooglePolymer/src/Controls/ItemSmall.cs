/*
 * Shows a compact 24-pixel row with an optional icon, a label and a delete button in a six-column
 * grid. Clicks and mouse-downs on the grid, the icon or the label are re-raised as this control's
 * own events. The Selected setter stores the flag and calls Select or UnSelect. Those methods, and
 * Disable on losing Enabled, restyle the plain label and the back color from Define colors. They
 * also apply a bold or regular copy of a base font, cached on load or on first use. The label and
 * the delete button are handed to the base class through overridden properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GooglePolymer.Data;
using GooglePolymer.Designer;

namespace GooglePolymer.Controls
{
    public class ItemSmall : GooglePolymer.Base.ContainerBase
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
            this.btDelete = new GooglePolymer.Base.ButtonDelete();
            this.pbIcon = new GooglePolymer.Base.IconBase();
            this.ctrlLabel = new System.Windows.Forms.Label();
            this.tlpMain.SuspendLayout();
            this.flpMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.ColumnCount = 6;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpMain.Controls.Add(this.flpMenu, 4, 0);
            this.tlpMain.Controls.Add(this.pbIcon, 1, 0);
            this.tlpMain.Controls.Add(this.ctrlLabel, 3, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpMain.Size = new System.Drawing.Size(330, 24);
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
            this.flpMenu.Controls.Add(this.btDelete);
            this.flpMenu.Location = new System.Drawing.Point(298, 3);
            this.flpMenu.Margin = new System.Windows.Forms.Padding(0);
            this.flpMenu.Name = "flpMenu";
            this.flpMenu.Size = new System.Drawing.Size(16, 18);
            this.flpMenu.TabIndex = 5;
            // 
            // btDelete
            // 
            this.btDelete.BackColor = System.Drawing.Color.Transparent;
            this.btDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDelete.Location = new System.Drawing.Point(0, 0);
            this.btDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(16, 18);
            this.btDelete.TabIndex = 5;
            // 
            // pbIcon
            // 
            this.pbIcon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pbIcon.BackColor = System.Drawing.Color.White;
            this.pbIcon.BackEllipse = false;
            this.pbIcon.Image = null;
            this.pbIcon.ImageReplaceColor = false;
            this.pbIcon.ImageSize = new System.Drawing.Size(0, 0);
            this.pbIcon.ImageZoom = 100;
            this.pbIcon.Location = new System.Drawing.Point(16, 0);
            this.pbIcon.Margin = new System.Windows.Forms.Padding(0);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(24, 24);
            this.pbIcon.TabIndex = 0;
            this.pbIcon.Click += new System.EventHandler(this.Item_Click);
            this.pbIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Item_MouseDown);
            // 
            // ctrlLabel
            // 
            this.ctrlLabel.BackColor = System.Drawing.Color.White;
            this.ctrlLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlLabel.Font = new System.Drawing.Font("Calibri", 8F);
            this.ctrlLabel.Location = new System.Drawing.Point(50, 2);
            this.ctrlLabel.Margin = new System.Windows.Forms.Padding(2);
            this.ctrlLabel.Name = "ctrlLabel";
            this.ctrlLabel.Size = new System.Drawing.Size(246, 20);
            this.ctrlLabel.TabIndex = 2;
            this.ctrlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ctrlLabel.Click += new System.EventHandler(this.Item_Click);
            this.ctrlLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Item_MouseDown);
            // 
            // ItemSmall
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(80, 24);
            this.Name = "ItemSmall";
            this.Size = new System.Drawing.Size(330, 24);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.flpMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private GooglePolymer.Base.GridBase tlpMain;
        private GooglePolymer.Base.IconBase pbIcon;
        private System.Windows.Forms.FlowLayoutPanel flpMenu;
        private GooglePolymer.Base.ButtonDelete btDelete;
        private System.Windows.Forms.Label ctrlLabel;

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
                // The assignment stores the value, and the if then tests it: true selects and
                // false unselects.
                if (m_selected = value) {
                    Select();
                } else {
                    UnSelect();
                }
            }
        }
        private void UnSelect()
        {
            // Sets this control's BackColor, then gives the label the same color.
            LabelControl.BackColor = BackColor = Define.BackColorUnSelected;
            LabelControl.ForeColor = Define.ForeColorUnSelected;
            LabelControl.Font = GetFont(false);
        }
        private Font m_fontBase;
        /// <summary>
        /// The base font is captured once, and each call returns a fresh Font in that family with
        /// only the style changed. OnLoad refreshes the cache.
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
            // Requests a repaint of this control after the new colors are applied.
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
        public ItemSmall()
        {
            InitializeComponent();
            this.Info = new Info();
            // The icon image size matches the 24-pixel row. The icon starts hidden, so only the
            // label shows until the icon is made visible elsewhere.
            this.pbIcon.ImageSize = new Size(24, 24);
            this.pbIcon.Visible = false;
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
        /// Re-enabling always shows the unselected look, without changing the stored Selected flag.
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
        /// <summary>
        /// Supplies the plain label to the base class, which uses it in place of the editable label
        /// of larger rows.
        /// </summary>
        protected override System.Windows.Forms.Label Label
        {
            get
            {
                return ctrlLabel;
            }
        }
        /// <summary>
        /// Supplies the delete button to the base class as the row's only action button.
        /// </summary>
        protected override GooglePolymer.Base.ButtonBase DeleteControl
        {
            get
            {
                return btDelete;
            }
        }
        #endregion

        #region クリック
        private void Item_Click(object sender, EventArgs e)
        {
            this.OnClick(EventArgs.Empty);
        }
        /// <summary>
        /// Mouse-down arguments are forwarded as they are, so their coordinates stay relative to
        /// the child that was pressed.
        /// </summary>
        private void Item_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }
        private void tlpMain_Paint(object sender, PaintEventArgs e)
        {
            // Draws the top separator through the shared helper, giving it the paint Graphics and
            // the control width as the extent.
            GooglePolymerPaint.DrawLine(e.Graphics, 0, this.Width, 0);
            StringFormat f = new StringFormat();
            f.Alignment = StringAlignment.Center;
            f.LineAlignment = StringAlignment.Near;
            // Draws a black dash in the control's font. The string is laid out in the whole client
            // rectangle without the format object, so it appears at the top-left.
            e.Graphics.DrawString("-", this.Font, new SolidBrush(Color.Black), this.ClientRectangle);
        }
        #endregion
    }
}
