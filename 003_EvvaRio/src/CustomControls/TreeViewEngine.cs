using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Ex;
using ObvaRo.Data.Project;

namespace EvvaRio.CustomControls
{
    /// <summary>
    /// Drawing and lookup shared by the project, module and I/O trees.
    /// </summary>
    public static class TreeViewEngine
    {
        /// <summary>
        /// The first node, at any depth, whose Tag is the given object; null when none holds it.
        /// </summary>
        public static TreeNode GetNode(TreeNodeCollection nodes, object tag)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag == tag)
                    return node;
                TreeNode child = GetNode(node.Nodes, tag);
                if (child != null)
                    return child;
            }
            return null;
        }

        /// <summary>
        /// Marks a module that is showing itself: the show-oneself image at the right end of its row.
        /// </summary>
        public static void DrawImageShowOneself(Graphics g, DrawTreeNodeEventArgs e, int width, int w, int h)
        {
            DrawImageShowOneself(g, e.Node.Bounds, width, w, h);
        }

        public static void DrawImageShowOneself(Graphics g, TreeViewEx.DrawTreeNodeEventArgs e, int width, int w, int h)
        {
            DrawImageShowOneself(g, e.Node.Bounds, width, w, h);
        }

        private static void DrawImageShowOneself(Graphics g, Rectangle node, int width, int w, int h)
        {
            g.DrawImage(Properties.Resources.ShowOneself_48, new Rectangle(width - w, node.Top, w, h));
        }

        /// <summary>
        /// Writes the pin of a physical channel ("pin.N") beside its node: in a column after the
        /// widest channel text of the module when inColumn, else right after the node's own text.
        /// Returns where it was written (empty when the tag is no physical channel).
        /// </summary>
        public static RectangleF DrawTextPin(Graphics g, int widthChannelIO, TreeNode node, object tag, Font font, Color color, bool inColumn)
        {
            return DrawTextPin(g, widthChannelIO, node.Bounds, tag, font, color, inColumn);
        }

        public static RectangleF DrawTextPin(Graphics g, int widthChannelIO, TreeViewEx.TreeNodeEx node, object tag, Font font, Color color, bool inColumn)
        {
            return DrawTextPin(g, widthChannelIO, node.Bounds, tag, font, color, inColumn);
        }

        private static RectangleF DrawTextPin(Graphics g, int widthChannelIO, Rectangle node, object tag, Font font, Color color, bool inColumn)
        {
            Physical channel = tag as Physical;
            if (channel == null)
                return RectangleF.Empty;
            SizeF size = g.MeasureString(channel.Pin, font);
            float x = inColumn ? node.Left + widthChannelIO + 8 : node.Right + 4;
            RectangleF rect = new RectangleF(x, node.Top + (node.Height - size.Height) / 2, size.Width, size.Height);
            using (Brush brush = new SolidBrush(Color.FromArgb(128, color)))
                g.DrawString(channel.Pin, font, brush, rect);
            return rect;
        }
    }

    /// <summary>
    /// The Metro tree, double-buffered so that owner-drawn nodes do not flicker.
    /// </summary>
    public class TreeViewCustom : MetroFramework.Controls.MetroTreeView
    {
        public TreeViewCustom()
        {
            DoubleBuffered = true;
        }
    }
}
