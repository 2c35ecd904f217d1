using System.Drawing;
using System.Windows.Forms;
using GooglePolymer.Designer;

namespace EvvaRio.CustomControls.Panel
{
    /// <summary>
    /// The "+" card after the cards of a section: a round button in the section's colour; a click
    /// adds a card (the owner keeps what to add in Tag).
    /// </summary>
    public class CardBoxAdd : UserControl
    {
        private Color m_color = Color.Gray;

        public CardBoxAdd()
        {
            Size = new Size(371, 82);
            Margin = new Padding(3);
            Cursor = Cursors.Hand;
            DoubleBuffered = true;
        }

        public void Set(Color color)
        {
            m_color = color;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int size = Height - 24;
            Rectangle rect = new Rectangle((Width - size) / 2, 12, size, size);
            GooglePolymerPaint.DrawEllipse(e.Graphics, rect, m_color, true, true);
            rect.Inflate(-size / 4, -size / 4);
            e.Graphics.DrawImage(Properties.Resources.Plus_48, rect);
        }
    }
}
