/*
 * Base for borderless tool windows that draw their own frame, title bar, caption buttons and
 * resize grip, and take part in the event and language system through Global.Instance. StyleColor
 * drives every frame color through RefreshColor. ButtonsRect, ButtonsText and ButtonsEvent are
 * parallel lists built in the same order: close, then maximize, then minimize when enabled. One
 * index therefore links a button's area, glyph and action. Mouse handlers drag the form and track
 * hover over the control box, and WndProc turns the bottom-right corner into a resize border.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using System.Drawing.Drawing2D;
using DataSourceChange.Interface;
using Language.Interface;
using DataSourceChange.Data;
using Language.Data;
using RendaLia.Data;

namespace EvvaRio.FormBase
{
    public class FormBaseTool : Form, IRefreshable, IRaiseEvent, IRaiseEventObject, ILanguage
    {
        #region Fields (14)
        private Button m_btClose;

        private System.Drawing.Font m_buttonFont;
        private System.Drawing.Color m_buttonForeColor;
        private System.Drawing.Color m_buttonBorderColor;
        private System.Drawing.Color m_buttonMouseOverBackColor;
        private System.Drawing.Color m_buttonMouseDownBackColor;
        private System.Drawing.Pen m_penColor;

        /// <summary>
        /// Drag state is set on mouse down and cleared on mouse up. The saved cursor and form
        /// positions are screen coordinates that OnMouseMove uses to compute the offset.
        /// </summary>
        private bool dragging = false;
        private Point dragCursorPoint;
        private Point dragFormPoint;

        /// <summary>
        /// Records whether the cursor is over ControlBoxRectangle, and where it is in client
        /// coordinates. OnPaint uses both to highlight the hovered button.
        /// </summary>
        private bool m_hoverControlBox;
        private Point m_mouseLocation;
        /// <summary>
        /// Side in pixels of the bottom-right square that OnPaint draws as a size grip and WndProc
        /// treats as the resize corner.
        /// </summary>
        private const int cGrip = 20;

        protected bool m_manual;
        #endregion Fields

        #region Constructors (1)

        public FormBaseTool()
        {
            DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            ButtonFont = new System.Drawing.Font("Webdings", 10f);

            // Colors must exist before the first paint, so they are derived from the default
            // StyleColor here.
            RefreshColor();

            m_btClose = new Button();
            m_btClose.Click += new EventHandler(m_btClose_Click);
            // The button is never shown. It is registered as CancelButton, and its Click closes
            // the form.
            CancelButton = m_btClose;

            // In the designer the form is not registered with Global.Instance.
            if (LicenseUsageMode.Designtime == LicenseManager.UsageMode && DesignMode) return;

            RaiseEventAdd(eContext.Selected_Language);
        }

        #endregion Constructors

        #region Properties (13)

        // Public Properties (4) 
        private Color m_styleColor = Color.DarkBlue;
        public Color StyleColor
        {
            get { return m_styleColor; }
            // Setting the style recomputes the derived colors and pen but does not repaint by
            // itself.
            set { m_styleColor = value; RefreshColor(); }
        }

        private Image m_Image;
        public Image Image
        {
            get { return m_Image; }
            set { m_Image = value; Invalidate(); }
        }

        /// <summary>
        /// These hide the base properties so that toggling a box also repaints the title bar. The
        /// value also sets how many entries the three button lists hold.
        /// </summary>
        public bool MinimizeBox
        {
            get { return base.MinimizeBox; }
            set { base.MinimizeBox = value; Invalidate(); }
        }

        public bool MaximizeBox
        {
            get { return base.MaximizeBox; }
            set { base.MaximizeBox = value; Invalidate(); }
        }

        private void RefreshColor()
        {
            // Button text contrasts with StyleColor, the border is slightly darker, hover is
            // lighter and pressed is much darker. A new Pen is created on each call.
            ButtonForeColor = Global.Tools.GetForeColor(StyleColor);
            ButtonBorderColor = Global.Tools.DarkerColor(StyleColor, 5f);
            ButtonMouseOverBackColor = Global.Tools.LighterColor(StyleColor, 20f);
            ButtonMouseDownBackColor = Global.Tools.DarkerColor(StyleColor, 50f);
            PenColor = new Pen(ButtonBorderColor, 1f);
        }

        // Protected Properties (9) 

        private Rectangle GetButtonRectangle()
        {
            // Buttons sit one pixel below the top and are sized from Padding.Top, so the top
            // padding also sets the title bar height. For example, Padding.Top 30 gives a button
            // 40 wide and 28 high.
            return new Rectangle(0, 1, Padding.Top + 10, Padding.Top - 2);
        }

        protected List<Rectangle> ButtonsRect
        {
            get
            {
                List<Rectangle> list = new List<Rectangle>();

                list.Add(GetButtonRectangle());
                Rectangle rectCulent = list[0];
                // Buttons are laid out right to left from the right padding edge, each placed just
                // left of the previous one. With Width 400, Padding.Right 0 and Padding.Top 30,
                // close sits at X 360, maximize at 320 and minimize at 280.
                rectCulent.X = Width - Padding.Right - rectCulent.Width;
                list[0] = rectCulent;

                if (MaximizeBox)
                {
                    list.Add(GetButtonRectangle());
                    rectCulent = list[list.Count - 1];
                    rectCulent.X = list[list.Count - 2].Left - list[list.Count - 1].Width;
                    list[list.Count - 1] = rectCulent;
                }

                if (MinimizeBox)
                {
                    list.Add(GetButtonRectangle());
                    rectCulent = list[list.Count - 1];
                    rectCulent.X = list[list.Count - 2].Left - list[list.Count - 1].Width;
                    list[list.Count - 1] = rectCulent;
                }

                return list;
            }
        }

        protected List<string> ButtonsText
        {
            get
            {
                List<string> list = new List<string>();
                // These strings are glyphs drawn in the Webdings ButtonFont, in the same order as
                // ButtonsRect. The maximize glyph changes with WindowState.
                list.Add("r");
                if (MaximizeBox)
                {
                    if (WindowState == FormWindowState.Normal) { list.Add("1"); }
                    else { list.Add("2"); }
                }

                if (MinimizeBox)
                {
                    list.Add("0");
                }

                return list;
            }
        }

        protected List<EventHandler> ButtonsEvent
        {
            get 
            {
                List<EventHandler> list = new List<EventHandler>();
                // Handlers follow the order of ButtonsRect so that ButtonMouseClick can use a
                // rectangle's position in that list to pick its handler.
                list.Add(new EventHandler(BtClose));
                if (MaximizeBox) { list.Add(new EventHandler(BtMaximazieClose)); }
                if (MinimizeBox) { list.Add(new EventHandler(BtMinimazieClose)); }
                
                return list;
            }
        }

        protected System.Drawing.Font ButtonFont
        { get { return m_buttonFont; } set { m_buttonFont = value; } }

        protected System.Drawing.Color ButtonForeColor
        { get { return m_buttonForeColor; } set { m_buttonForeColor = value; } }

        protected System.Drawing.Color ButtonBorderColor
        { get { return m_buttonBorderColor; } set { m_buttonBorderColor = value; } }

        protected System.Drawing.Color ButtonMouseOverBackColor
        { get { return m_buttonMouseOverBackColor; } set { m_buttonMouseOverBackColor = value; } }

        protected System.Drawing.Color ButtonMouseDownBackColor
        { get { return m_buttonMouseDownBackColor; } set { m_buttonMouseDownBackColor = value; } }

        protected System.Drawing.Pen PenColor
        { get { return m_penColor; } set { m_penColor = value; } }

        #endregion Properties

        #region Methods (9)

        // Private Methods (2) 

        private void m_btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ButtonMouseClick(Point point)
        {
            List<Rectangle> list = ButtonsRect;
            List<EventHandler> listEvents = ButtonsEvent;
            foreach (Rectangle item in list)
            {
                int index;
                if (item.Contains(point))
                {
                    // The buttons are adjacent and never overlap, so the first rectangle
                    // containing the point picks the handler at the same index. No other handler
                    // runs.
                    index = list.IndexOf(item);
                    listEvents[index].Invoke(this, EventArgs.Empty);
                    break;
                }
            }
        }

        // Protected Methods (7) 

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            Rectangle rectFrame = ClientRectangle;
            SolidBrush brush =
                new SolidBrush(ButtonForeColor);

            // Shrinking by one pixel keeps the right and bottom border lines inside the client
            // area.
            rectFrame.Width = rectFrame.Width - 1;
            rectFrame.Height = rectFrame.Height - 1;

            e.Graphics.DrawRectangle(PenColor, rectFrame);

            int widthImage = 0;
            // The title bar is filled with StyleColor inside the border. It starts at (1,1) and is
            // Padding.Top - 2 high.
            rectFrame.Height = Padding.Top - 2;
            rectFrame.Width = rectFrame.Width - 1;
            rectFrame.X = rectFrame.X + 1;
            rectFrame.Y = rectFrame.Y + 1;
            e.Graphics.FillRectangle(
                        new SolidBrush(StyleColor),
                        rectFrame);

            if (Image != null)
            {
                // The icon fills a square of side Padding.Top at the left padding, inset 2 px per
                // side. Its width plus the left padding then pushes the caption to the right.
                rectFrame = new Rectangle(Padding.Left, 0, Padding.Top, Padding.Top);
                rectFrame.Inflate(-2, -2);
                GooglePolymer.Designer.GooglePolymerPaint.DrawIcon(e.Graphics, Image, rectFrame.Height - 9, rectFrame, ButtonForeColor, StyleColor, true, true);
                widthImage = rectFrame.Width + Padding.Left;
            }

            // The caption width leaves out both paddings, the whole control box and the icon. Long
            // titles therefore end in an ellipsis before the buttons instead of wrapping.
            rectFrame = new Rectangle(
                Padding.Left + widthImage,
                0,
                Width - Padding.Right - Padding.Left - this.ControlBoxRectangle.Width - widthImage,
                Padding.Top);


            Font f = new Font(Font.FontFamily, 12f);
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Near;
            sf.Trimming = StringTrimming.EllipsisCharacter;
            sf.FormatFlags = StringFormatFlags.NoWrap;

            e.Graphics.DrawString(Text,
                f,
                brush,
                rectFrame,
                sf);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            SolidBrush brushFore =
                new SolidBrush(ButtonForeColor);

            List<Rectangle> list = ButtonsRect;
            for (int i = 0; i < list.Count; i++)
            {
                Rectangle rect = list[i];
                // Only the button under the cursor gets the hover fill, and only while the cursor
                // is inside the control box.
                if (m_hoverControlBox && rect.Contains(m_mouseLocation))
                {
                    e.Graphics.FillRectangle(
                        new SolidBrush(ButtonMouseOverBackColor),
                        rect);
                }
                StringFormat sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Center;
                // Each glyph is drawn 2 px above the center of its button rectangle.
                rect.Y = rect.Y - 2;
                e.Graphics.DrawString(ButtonsText[i], ButtonFont, brushFore, rect, sf);
            }

            // The grip square sits in the bottom-right corner, matching the area that WndProc
            // reports as resizable.
            Rectangle rectGrip = new Rectangle(ClientSize.Width - cGrip - 2, ClientSize.Height - cGrip - 1, cGrip, cGrip);
            System.Windows.Forms.ControlPaint.DrawSizeGrip(e.Graphics, StyleColor, rectGrip);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Screen coordinates keep the offset correct while the form itself moves. The form
            // goes to its starting location plus the distance the cursor has moved since the
            // press.
            if (dragging)
            {
                Point currentScreenPos = Cursor.Position;
                Point differenceInPosition =
                    Point.Subtract(currentScreenPos, new Size(dragCursorPoint));
                Location = Point.Add(dragFormPoint, new Size(differenceInPosition));
            }

            // Hover state and location are refreshed on every move, and the form repaints either
            // way. This also clears the highlight when the cursor leaves the buttons.
            m_hoverControlBox =
                this.ControlBoxRectangle.Contains(e.Location);
            m_mouseLocation = e.Location;

            if (m_hoverControlBox)
            {
                Invalidate();
            }
            else
            {
               Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Clears the highlight when the cursor leaves the form.
            m_hoverControlBox = false;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            // Clicks are dispatched only while the cursor is over the control box. The same press
            // also starts a drag in OnMouseDown.
            if (m_hoverControlBox)
            {
                ButtonMouseClick(e.Location);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Any mouse press starts a drag, including one over the caption buttons.
            dragging = true;
            dragCursorPoint = Cursor.Position;
            dragFormPoint = this.Location;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        #endregion Methods

        #region Properties

        // Public Properties (1) 

        public Rectangle ControlBoxRectangle
        {
            get
            {
                Rectangle rect = new Rectangle();

                // The union sums the widths and takes the X of the last, leftmost button, which
                // works because the buttons are adjacent. For example, three 40-px buttons ending
                // at 400 give X 280 and width 120.
                foreach (Rectangle item in ButtonsRect)
                {
                    rect.Width = rect.Width + item.Width;
                    rect.Height = item.Height;
                    rect.X = item.Left;
                    rect.Y = item.Y;
                }

                return rect;
            }
        }

        #endregion Properties

        #region Methods

        // Private Methods (3) 

        private void BtClose(object sender, EventArgs e)
        {
            Close();
        }

        private void BtMaximazieClose(object sender, EventArgs e)
        {
            // Switches between Normal and Maximized; when minimized nothing changes.
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
            }
            else if (WindowState == FormWindowState.Normal)
            {
                WindowState = FormWindowState.Maximized;
            }
        }

        private void BtMinimazieClose(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Raises Selected_Language with this form as the only sender. OnRefreshElementStatus
            // applies the language when the sender is this form.
            if (LicenseUsageMode.Designtime == LicenseManager.UsageMode && DesignMode) return;

            RaiseEventOnlySender(eContext.Selected_Language);
        }

        #endregion Methods

        #region IRefreshable Membros

        /// <summary>
        /// These forward to Global.Instance with this form as the sender. The constructor uses
        /// RaiseEventAdd to subscribe to Selected_Language.
        /// </summary>
        public void RaiseEventAdd(Context context)
        {
            Global.Instance.RaiseEventAdd(this, context);
        }

        public void RaiseEventSave()
        {
            Global.Instance.RaiseEventSave();
        }

        public void RaiseEvent(Context context, params object[] args)
        {
            Global.Instance.RaiseEvent(this, context, args);
        }

        public void RaiseEventOnlySender(Context context, params object[] args)
        {
            Global.Instance.RaiseEventOnlySender(this, context, args);
        }

        public void RaiseEventExcludeSender(Context context, params object[] args)
        { Global.Instance.RaiseEventExcludeSender(this, context, args); }

        public void RaiseEventAsync(Context context, params object[] args)
        {
            Global.Instance.RaiseEventAsync(this, context, args);
        }

        public void RefreshElementStatus(object sender, Context context, params object[] arg)
        {
            OnRefreshElementStatus(sender, context, arg);
        }

        /// <summary>
        /// An override replaces this check, so the language is applied only if the override calls
        /// the base.
        /// </summary>
        protected virtual void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {
            if (context == eContext.Selected_Language)
            {
                // The language is applied for the form's own language event or for a change from
                // the language combo.
                if (sender == this || sender is EvvaRio.CustomControls.ComboBoxLanguage)
                {
                    SelectLanguage();
                }
            }
        }

        #endregion IRefreshable Membros

        #region ILanguage Membros

        public string LanguageSection
        {
            // The form's Name is used as the language section, so the section depends on Name
            // being set.
            get { return this.Name; }
        }

        public Language.Data.LanguageElement[] LanguageKeys
        {
            get { return GetLanguageElements(); }
        }

        protected virtual Language.Data.LanguageElement[] GetLanguageElements()
        {
            // Returns no keys by default; subclasses override this to supply their translatable
            // elements.
            return new LanguageElement[0];
        }

        public virtual void SelectLanguage()
        {
            Global.Instance.LanguageManager.SelectLanguage(this);
            // RightToLeft is taken from the language manager after the texts are applied.
            this.RightToLeft = Global.Instance.LanguageManager.GetRightToLeft();
        }

        protected virtual bool OnWithHelp(Control control)
        { return false; }

        protected virtual void OnControlHelpClick(Control control)
        { }

        #endregion ILanguage Membros

        #region códigos úteis

        protected override void WndProc(ref Message m)
        {
            const int WM_NCHITTEST = 0x84;

            if (m.Msg == WM_NCHITTEST)
            {
                // LParam packs screen coordinates: X is in the low 16 bits and Y in the high 16
                // bits. The cast to short keeps negative X values from monitors left of the
                // primary one.
                Point pos = new Point((short)(m.LParam.ToInt32() & 0xffff), m.LParam.ToInt32() >> 16);
                pos = this.PointToClient(pos);
                // Within cGrip + 1 pixels of the bottom-right corner the hit test returns 17, the
                // Win32 HTBOTTOMRIGHT code, so Windows resizes the borderless form from there.
                // Every other message goes to the base.
                if (pos.X >= this.ClientSize.Width - cGrip - 1)
                {
                    if (pos.Y >= this.ClientSize.Height - cGrip - 1)
                    {
                        m.Result = (IntPtr)17;
                        return;
                    }
                }   
            }

            base.WndProc(ref m);
        } 
        #endregion
    }
}
