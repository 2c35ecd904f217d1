using System.Drawing;
using System.Windows.Forms;

namespace EvvaRio.Controls.GridView
{
    /// <summary>
    /// Column of DataGridViewProgressCell: each int value from 0 to 100 is drawn as a bar in
    /// ProgressBarColor.
    /// </summary>
    public class DataGridViewProgressColumn : DataGridViewImageColumn
    {
        public DataGridViewProgressColumn()
        {
            CellTemplate = new DataGridViewProgressCell();
        }

        public Color ProgressBarColor
        {
            get { return ((DataGridViewProgressCell)CellTemplate).ProgressBarColor; }
            set { ((DataGridViewProgressCell)CellTemplate).ProgressBarColor = value; }
        }
    }
}
