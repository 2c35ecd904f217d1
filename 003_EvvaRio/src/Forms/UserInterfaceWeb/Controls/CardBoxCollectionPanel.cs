using System;

using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using EvvaRio.Tools;

using EvvaRio.CustomControls.UserInterfaceWeb;

namespace EvvaRio.Forms.UserInterfaceWeb.Controls
{
    /// <summary>
    /// The panel contain many cardbox and arrage it in 3
    /// </summary>
    public class CardBoxCollectionPanel : Panel
    {
        private Color ColorLineV = Color.FromArgb(255, 235, 235, 235);
        private Color[] ColorLineH =
        {
            Color.FromArgb(255, 232, 232, 232),
            Color.FromArgb(255, 183, 183, 183),
            Color.FromArgb(255, 214, 214, 214),
            Color.FromArgb(255, 239, 239, 239),
        };

        /// <summary>
        /// Margin each cardbox item
        /// </summary>
        public Padding ItemMargin
        {
            get;
            set;
        }

        /// <summary>
        /// Cardbox item show shadow yes or no?
        /// </summary>
        public bool ItemShowShadow
        {
            get;
            set;
        }

        /// <summary>
        /// Number of items
        /// </summary>
        public int Count
        {
            get { return this.Controls.Count; }
        }

        /// <summary>
        /// Clear all items
        /// </summary>
        public void Clear()
        {
            ControlTools.SuspendLayout(this);
            this.Controls.Clear();
            ControlTools.ResumeLayout(this);
        }

        /// <summary>
        /// Add a range of items
        /// </summary>
        /// <param name="collection"></param>
        public void AddRange(Control[] collection)
        {
            ControlTools.SuspendLayout(this);
            foreach (Control item in collection)
            {
                Add(item, false);
            }
            CheckLocationSize();
            ControlTools.ResumeLayout(this);
        }

        /// <summary>
        /// Add each item
        /// </summary>
        /// <param name="control"></param>
        /// <param name="check"></param>
        public void Add(Control control, bool check)
        {
            if (check) ControlTools.SuspendLayout(this);
            this.Controls.Add(control);
            if (check) CheckLocationSize();
            if (check) ControlTools.ResumeLayout(this);
        }

        /// <summary>
        /// Each control in the control list which is CardBoxItem will be calculate the size and location
        /// </summary>
        private void CheckLocationSize()
        {
            int padding = 16;
            int padding2 = padding * 2;
            int cardboxmargin = 6;

            int locationX = padding;
            int locationY = padding;
            int maxcardboxs = 3;
            int cardboxs = 0;

            // Width is shared by three columns even when fewer items exist; only the gaps shrink.
            // Example: Width 500 with 5 items gives (500 - 32 - 2*6) / 3 = 152.
            int width = (Width - padding2 - (Math.Min(Count, maxcardboxs) - 1) * cardboxmargin) / maxcardboxs;
            int height = 0;

            foreach (Control item in this.Controls)
            {
                // check cardboxs, if >3 then jump to non location and add height of the maximum element in 3 last elements
                if (cardboxs >= maxcardboxs)
                {
                    cardboxs = 0;
                    locationX = padding;
                    locationY += height + cardboxmargin;
                    height = 0;
                }
                // Check the location of the items
                if (height < item.Height)
                    height = item.Height;
                item.Left = locationX;
                item.Top = locationY;

                // Every item, card or not, gets the same column width; its own height is kept.
                item.Width = width;

                locationX += width + cardboxmargin;
                cardboxs++;
            }
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Resizing changes the column width, so every item is placed again.
            ControlTools.SuspendLayout(this);
            CheckLocationSize();
            ControlTools.ResumeLayout(this);
        }

        private void DrawShadow(PaintEventArgs e, Rectangle rect)
        {
            using (Pen penV = new Pen(ColorLineV, 1.0F))
            {
                e.Graphics.DrawLine(penV, rect.Left - 1, rect.Top, rect.Left - 1, rect.Bottom - 1);
                e.Graphics.DrawLine(penV, rect.Right + 1, rect.Top, rect.Right + 1, rect.Bottom - 1);
            }
            // n is the offset below the rectangle, one pixel per colour, giving a four pixel
            // shadow that fades from the first colour to the last.
            int n = 1;
            foreach (var item in ColorLineH)
            {
                using (Pen penH = new Pen(item, 1.0F))
                {                   
                    e.Graphics.DrawLine(penH, rect.Left, rect.Bottom + n, rect.Right, rect.Bottom + n);

                    e.Graphics.DrawLine(penH, rect.Left-1, rect.Bottom, rect.Left, rect.Bottom + n);
                    e.Graphics.DrawLine(penH, rect.Right + 1, rect.Bottom, rect.Right, rect.Bottom + n);
                }
                n++;
            }
        }
    }
}
