/*
 * Helpers that show or hide, or enable or disable, a control together with every sibling in the
 * same TableLayoutPanel row, or in the same column when column is true.
 */
using System.Windows.Forms;

namespace SeldaRio
{
    public class Tools
    {
        /// <summary>
        /// For example, hiding a text box in row 2 also hides the label in row 2. A control whose
        /// parent isn't a TableLayoutPanel is changed alone.
        /// </summary>
        public static void ControlShow(bool visible, Control control, bool column = false)
        {
            control.Visible = visible;

            if (control.Parent is TableLayoutPanel)
            {
                var tlp = control.Parent as TableLayoutPanel;
                int pos = tlp.GetRow(control);
                if (column)
                    pos = tlp.GetColumn(control);

                foreach (Control ctrl in tlp.Controls)
                {
                    int posControl = tlp.GetRow(ctrl);
                    if (column)
                        posControl = tlp.GetColumn(ctrl);

                    if (posControl == pos)
                    {
                        ctrl.Visible = visible;
                    }
                }
            }
        }



        /// <summary>
        /// Uses the same row or column matching as ControlShow, applied to Enabled instead of
        /// Visible.
        /// </summary>
        public static void ControlEnable(bool enable, Control control, bool column = false)
        {
            control.Enabled = enable;

            if (control.Parent is TableLayoutPanel)
            {
                var tlp = control.Parent as TableLayoutPanel;
                int pos = tlp.GetRow(control);
                if (column)
                    pos = tlp.GetColumn(control);

                foreach (Control ctrl in tlp.Controls)
                {
                    int posControl = tlp.GetRow(ctrl);
                    if (column)
                        posControl = tlp.GetColumn(ctrl);

                    if (posControl == pos)
                    {
                        ctrl.Enabled = enable;
                    }
                }
            }
        }

    }
}
