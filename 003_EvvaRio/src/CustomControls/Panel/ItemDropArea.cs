/*
 * Draws a drop target as a dashed border with a centred prompt, and changes its colours while
 * something is dragged over it. The constructor fixes the idle colours, and the drag events switch
 * between the drag and idle colour sets through SetColors. Every colour change and resize triggers
 * a repaint through Invalidate. Painting reads ForeColor for both the pen and the brush, so the
 * border and the text always share one colour.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using EvvaRio.Properties;
using RendaLia;

namespace EvvaRio.CustomControls.Panel
{
    public class ItemDropArea : System.Windows.Forms.Panel
    {
        #region Ctors

        public ItemDropArea()
        {
            InitializeComponent();

            // The centred StringFormat is built once and reused by every paint.
            m_stringFormat = new StringFormat();
            m_stringFormat.Alignment = StringAlignment.Center;
            m_stringFormat.LineAlignment = StringAlignment.Center;
            this.Text = "drag and drop here";
            // This overrides the Black fore colour set in InitializeComponent, so the idle look is
            // DarkGray on White.
            SetColors(false);
        }

        #endregion Ctors

        #region Propertys

        public Color BackColorDrag
        {
            // A new colour value is built on each get, a light blue.
            get { return Color.FromArgb(219, 234, 253); }
        }

        private Brush GetColorText()
        {
            // A new brush is returned on each call. The caller owns it and must dispose it, as
            // OnPaintBackground does with using.
            return new SolidBrush(this.ForeColor);
        }

        private Color GetColorPen()
        {
            return this.ForeColor;
        }


        private String GetText()
        {
            // The designer shows the Text property. At runtime the localized string is used
            // instead, so the literal set in the constructor is only seen at design time.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || this.DesignMode)
            {
                return base.Text;
            }
            return Global.Instance.GetStringLanguage(ID_Label.DragDropHere);
        }

        #endregion Propertys

        #region Events

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The border and centred text depend on the size, so the whole control is repainted.
            this.Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            using (Pen pen = new Pen(GetColorPen(), 3f))
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                // The rectangle starts at -1 and is 1 pixel wider and taller than the control. The
                // 3-pixel pen straddles this edge, so only its inner part falls inside the client
                // area.
                Rectangle rect = new Rectangle(-1, -1, this.Width + 1, this.Height + 1);
                e.Graphics.DrawRectangle(pen, rect);
                using (Brush brush = GetColorText())
                {
                    e.Graphics.DrawString(GetText(), this.Font, brush, this.ClientRectangle, m_stringFormat);
                }
            }
        }

        protected override void OnGiveFeedback(GiveFeedbackEventArgs gfbevent)
        {
            base.OnGiveFeedback(gfbevent);
            // Turning off default cursors keeps the cursor set in OnDragEnter from being replaced
            // during the drag.
            gfbevent.UseDefaultCursors = false;
        }

        protected override void OnDragEnter(System.Windows.Forms.DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);
            Cursor.Current = ZenbeVel.Tools.CursorIcon.Get(Resources.Add_Link_48, 0, 0);
        }

        protected override void OnDragOver(System.Windows.Forms.DragEventArgs drgevent)
        {
            // Move is offered for any dragged data. SetColors runs on every drag-over event, so
            // the control repaints repeatedly while the pointer moves.
            drgevent.Effect = System.Windows.Forms.DragDropEffects.Move;
            SetColors(true);
            base.OnDragOver(drgevent);
        }

        private void SetColors(bool selected)
        {
            if (selected)
            {
                this.BackColor = BackColorDrag;
                this.ForeColor = Color.White;
            }
            else
            {
                this.BackColor = Color.White;
                this.ForeColor = Color.DarkGray;
            }
            this.Invalidate();
        }

        protected override void OnDragLeave(EventArgs e)
        {
            // Both leaving and dropping restore the idle colours, so the highlight never outlives
            // the drag.
            SetColors(false);
            base.OnDragLeave(e);
        }

        protected override void OnDragDrop(System.Windows.Forms.DragEventArgs drgevent)
        {
            SetColors(false);
            base.OnDragDrop(drgevent);
        }

        #endregion Events

        #region Members

        private StringFormat m_stringFormat;

        #endregion Members

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code gerado pelo Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ItemDropArea
            // 
            this.AllowDrop = true;
            this.BackColor = System.Drawing.Color.White;
            this.ForeColor = System.Drawing.Color.Black;
            this.DoubleBuffered = true;
            this.Name = "ItemDropArea";
            this.Size = new System.Drawing.Size(324, 38);
            this.ResumeLayout(false);

        }
	
        #endregion
    }
}
