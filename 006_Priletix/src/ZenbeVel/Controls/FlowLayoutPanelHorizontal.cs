using System.Windows.Forms;

namespace ZenbeVel.Controls
{
    /// <summary>
    /// FlowLayoutPanelEx laid out in one row, left to right.
    /// </summary>
    public class FlowLayoutPanelHorizontal : FlowLayoutPanelEx
    {
        public FlowLayoutPanelHorizontal()
        {
            FlowDirection = FlowDirection.LeftToRight;
        }
    }
}
