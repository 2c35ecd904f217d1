/*
 * Builds a roughly square grid of clickable icons from an ImageDataList and wraps it in a
 * ToolStripControlHost for a drop-down. GetToolItem creates the control, sets the icon size and
 * hover color, and then calls Initialize. Initialize fills a FlowLayoutPanel with one PictureBox
 * per image and ends each row after about the square root of the count. Every PictureBox shares
 * the same click and hover handlers. A click passes the PictureBox to the caller's handler and
 * closes the parent drop-down.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using ObvaRo.Data.UserInterfaceWeb;
using System.Drawing.Drawing2D;
using DataSourceChange.Data;
using Language.Interface;
using EvvaRio;

namespace EvvaRio.Controls
{
    /// <summary>
    /// Icon grid meant to sit in a drop-down. It expects its Parent to be a ToolStripDropDown, which
    /// it closes after an icon is clicked.
    /// </summary>
    public class ToolStripIconCollections : UserControl
    {
        #region Fields (5)

        private IContainer components;
        private FlowLayoutPanel flpIcons;
        private System.EventHandler m_eventClick;
        private Color m_ImageBackColor;
        /// <summary>
        /// ControlsAdd reads this when it creates each PictureBox, so it must be set before
        /// Initialize. Changing it later leaves the existing icons at their old size.
        /// </summary>
        private Size m_imageScalingSize = new Size(16, 16);

        #endregion Fields

        #region Constructors (1)

        public ToolStripIconCollections()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Properties (2)

        public Color ImageBackColor
        {
            get { return m_ImageBackColor; }
            set { m_ImageBackColor = value; }
        }

        public Size ImageScalingSize
        {
            get { return m_imageScalingSize; }
            set { m_imageScalingSize = value; }
        }

        #endregion Properties

        #region Methods (10)

        // Protected methods (2) 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Alt+F4 hides the parent instead of going on to the form, and the key is reported as
            // handled.
            if ((keyData & Keys.Alt) == Keys.Alt & (keyData & Keys.F4) == Keys.F4)
            {
                Parent.Hide();
                return true;
            }
            // When the Return bits are present and a Button has focus, the button's click is
            // performed here and the key is consumed.
            if ((keyData & Keys.Return) == Keys.Return)
                if (ActiveControl is Button)
                {
                    (ActiveControl as Button).PerformClick();
                    return true;
                }
            return base.ProcessDialogKey(keyData);
        }

        // Public methods (2) 

        public static ToolStripControlHost GetToolItem(ImageDataList imageList, int size, Color color, System.EventHandler eventClick)
        {
            ToolStripIconCollections scI = new ToolStripIconCollections();
            scI.ImageScalingSize = new Size(size, size);
            scI.ImageBackColor = color;
            // Size and color are set before Initialize because each PictureBox takes its size from
            // ImageScalingSize when it is created.
            scI.Initialize(imageList, eventClick);

            ToolStripControlHost tscIcons = new ToolStripControlHost(scI);
            tscIcons.Size = new Size(100, 100);
            tscIcons.Padding = tscIcons.Margin = Padding.Empty;

            return tscIcons;
        }

        public void Initialize(ImageDataList imageList, System.EventHandler eventClick)
        {
            // The handler is stored rather than attached, so each Initialize call replaces it.
            // ControlsClear removes earlier icons first.
            m_eventClick = eventClick;
            ControlsClear();
            int rowIconsNumber = 0;
            // A row ends once the counter reaches the square root of the count. With 10 icons the
            // root is about 3.16, so a break follows every 4th icon and the rows hold 4, 4 and 2.
            // With 9 icons the grid is 3 by 3, and an empty list adds nothing.
            double sqrtNumIcone = Math.Sqrt(imageList.Count);
            Control control;
            foreach (ImageData item in imageList)
            {
                control = ControlsAdd(item);
                rowIconsNumber++;

                if (rowIconsNumber >= sqrtNumIcone)
                {
                    flpIcons.SetFlowBreak(control, true);
                    rowIconsNumber = 0;
                }
            }
        }

        // Private methods (6) 

        private void Control_Click(object sender, System.EventArgs e)
        {
            // The sender is the clicked PictureBox, and its Tag holds the chosen ImageData.
            // Closing requires the Parent to be a ToolStripDropDown.
            m_eventClick(sender, System.EventArgs.Empty);
            (Parent as ToolStripDropDown).Close();
        }

        private Control ControlsAdd(ImageData item)
        {
            PictureBox pctIcon = new PictureBox();
            pctIcon.Size = ImageScalingSize;
            pctIcon.Image = item.Image;
            pctIcon.SizeMode = PictureBoxSizeMode.Zoom;
            // Tag keeps the ImageData so the click handler can find the chosen item from the
            // sender alone.
            pctIcon.Tag = item;
            pctIcon.Click += new EventHandler(Control_Click);
            pctIcon.MouseEnter += new EventHandler(Control_MouseEnter);
            pctIcon.MouseLeave += new EventHandler(Control_MouseLeave);
            flpIcons.Controls.Add(pctIcon);

            return pctIcon;
        }

        private void ControlsClear()
        {
            flpIcons.Controls.Clear();
        }

        private void Control_MouseLeave(object sender, System.EventArgs e)
        {
            Control control = sender as Control;
            // Restores the transparent background that MouseEnter replaced with ImageBackColor.
            control.BackColor = Color.Transparent;
        }

        private void Control_MouseEnter(object sender, System.EventArgs e)
        {
            Control control = sender as Control;
            control.BackColor = ImageBackColor;
        }

        private void InitializeComponent()
        {
            this.flpIcons = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flpIcons
            // 
            this.flpIcons.AutoSize = true;
            this.flpIcons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpIcons.BackColor = System.Drawing.Color.Transparent;
            this.flpIcons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpIcons.Location = new System.Drawing.Point(0, 0);
            this.flpIcons.Margin = new System.Windows.Forms.Padding(0);
            this.flpIcons.Name = "flpIcons";
            this.flpIcons.Size = new System.Drawing.Size(2, 2);
            this.flpIcons.TabIndex = 0;
            // 
            // ToolStripIconCollections
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flpIcons);
            this.Name = "ToolStripIconCollections";
            this.Size = new System.Drawing.Size(2, 2);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Methods
    }
}
