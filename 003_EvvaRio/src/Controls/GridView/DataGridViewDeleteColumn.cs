/*
 * Draws a delete icon over the standard cells of a DataGridView button column. The column sets the
 * delete cell as its template so that new rows use it, and fixes a narrow, unsortable, read-only
 * layout. Each cell paints the normal button first and then scales the image over it.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using EvvaRio.Properties;

namespace EvvaRio.Controls.GridView
{
    /// <summary>
    /// Defines a column that contain icon delete sign.
    /// </summary>
    public class DataGridViewDeleteColumn : DataGridViewButtonColumn
    {
        public DataGridViewDeleteColumn() : base()
        {
            // New rows in the column are created from this template.
            this.CellTemplate = new DataGridViewDeleteCell();
            this.Width = 20;
            // NotSet makes sizing and resizing follow the grid's own settings.
            this.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            this.Resizable = DataGridViewTriState.NotSet;
            this.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ReadOnly = true;
        }
    }

    /// <summary>
    /// Defines a cell that contain icon delete sign.
    /// </summary>
    class DataGridViewDeleteCell : DataGridViewButtonCell
    {
        private Image del = Resources.Delete_Sign_50;

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds,
                                      int rowIndex, DataGridViewElementStates elementState, object value,
                                      object formattedValue, string errorText, DataGridViewCellStyle cellStyle,
                                      DataGridViewAdvancedBorderStyle advancedBorderStyle,
                                      DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue,
                        errorText, cellStyle, advancedBorderStyle, paintParts);

            // The icon is drawn after base.Paint so it sits on top of the button, and it is
            // stretched to the full cell rectangle.
            graphics.DrawImage(del, cellBounds);
        }
    }
}
