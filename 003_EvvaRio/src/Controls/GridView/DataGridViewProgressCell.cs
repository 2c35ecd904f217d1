/*
 * A grid cell that shows an integer as a horizontal progress bar with a percentage label. It
 * derives from the image cell but gives the base class only a blank 1×1 bitmap as its formatted
 * value. Paint lets the base draw the background and borders without the content foreground, then
 * fills the bar and draws the text itself. The bar color is kept per cell instance, set through
 * SetProgressBarColor and carried into copies by Clone.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace EvvaRio.Controls.GridView
{
    class DataGridViewProgressCell : DataGridViewImageCell
    {
        /// <summary>
        /// A single blank 32-bit ARGB pixel shared by every instance of the cell.
        /// </summary>
        private static Image emptyImage;
        private Color _ProgressBarColor;
        public Color ProgressBarColor
        {
            get { return _ProgressBarColor; }
            set { _ProgressBarColor = value; }
        }
 
        static DataGridViewProgressCell()
        {// Create a new bitmap.
            emptyImage = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        }
        public DataGridViewProgressCell()
        {
            // Declares int as the cell's value type; Paint still converts whatever value it
            // receives.
            this.ValueType = typeof(int);
        }
        protected override object GetFormattedValue(object value, int rowIndex, ref
           DataGridViewCellStyle
            cellStyle, TypeConverter valueTypeConverter, TypeConverter
            formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // The base image cell always gets this placeholder instead of a real image, so the
            // visible content comes only from Paint.
            return emptyImage;
        }
        protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle
            clipBounds,
         System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
         object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle,
         DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Convert.ToInt16 returns 0 for null, so both null and zero end up as the int 0.
            if (Convert.ToInt16(value) == 0 || value == null)
            {
                value = 0;
            }
            int progressVal = Convert.ToInt32(value);
            string cellText = progressVal.ToString() + "%";
            float percentage = ((float)progressVal / 100.0f); //Need to convert to float  before division; otherwise C# returns int which is 0 for anything but 100%.
            // The text brush switches to the selection fore color only above half: 50 gives 0.5
            // and uses ForeColor, while 51 gives 0.51 and uses SelectionForeColor.
            Brush foreColorBrush = new SolidBrush(percentage > 0.5 ? cellStyle.SelectionForeColor : cellStyle.ForeColor);

            // Draws the cell grid
            base.Paint(g, clipBounds, cellBounds,
             rowIndex, cellState, value, formattedValue,
             errorText, cellStyle,
             advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);

            //Find the correct position for the text string.
            float stringX = cellBounds.X;
            float stringY = cellBounds.Y;
            // The text is measured with TextRenderer but drawn later with Graphics.DrawString, and
            // these sizes only place the text.
            System.Drawing.Size stringSize = System.Windows.Forms.TextRenderer.MeasureText(cellText, cellStyle.Font);
            float stringWidth = stringSize.Width;
            float stringHeight = stringSize.Height;
            // Each alignment places the measured text inside the cell. For MiddleCenter in a cell
            // at X 0 that is 100 wide, with text 30 wide, stringX = 0 + 50 − 15 = 35. Alignments
            // not listed here, such as NotSet, keep the top-left start values.
            switch (cellStyle.Alignment)
            {
                case DataGridViewContentAlignment.BottomCenter:
                    stringX = cellBounds.X + (cellBounds.Width / 2) - (stringWidth / 2);
                    stringY = cellBounds.Y + cellBounds.Height - stringHeight;
                    break;
                case DataGridViewContentAlignment.BottomLeft:
                    stringX = cellBounds.X;
                    stringY = cellBounds.Y + cellBounds.Height - stringHeight;
                    break;
                case DataGridViewContentAlignment.BottomRight:
                    stringX = cellBounds.X + cellBounds.Width - stringWidth;
                    stringY = cellBounds.Y + cellBounds.Height - stringHeight;
                    break;
                case DataGridViewContentAlignment.MiddleCenter:
                    stringX = cellBounds.X + (cellBounds.Width / 2) - (stringWidth / 2);
                    stringY = cellBounds.Y + (cellBounds.Height / 2) - (stringHeight / 2);
                    break;
                case DataGridViewContentAlignment.MiddleLeft:
                    stringX = cellBounds.X;
                    stringY = cellBounds.Y + (cellBounds.Height / 2) - (stringHeight / 2);
                    break;
                case DataGridViewContentAlignment.MiddleRight:
                    stringX = cellBounds.X + cellBounds.Width - stringWidth;
                    stringY = cellBounds.Y + (cellBounds.Height / 2) - (stringHeight / 2);
                    break;
                case DataGridViewContentAlignment.TopCenter:
                    stringX = cellBounds.X + (cellBounds.Width / 2) - (stringWidth / 2);
                    stringY = cellBounds.Y;
                    break;
                case DataGridViewContentAlignment.TopLeft:
                    stringX = cellBounds.X;
                    stringY = cellBounds.Y;
                    break;
                case DataGridViewContentAlignment.TopRight:
                    stringX = cellBounds.X + cellBounds.Width - stringWidth;
                    stringY = cellBounds.Y;
                    break;
            }
            // The bar is inset 2 pixels on every side, plus one extra pixel. A 100×22 cell gives
            // maxWidth 95 and maxHeight 17, so 75% fills Convert.ToInt32(71.25) = 71 pixels.
            int marginEmpty = 2;
            int maxWidth = cellBounds.Width - marginEmpty * 2 - 1;
            int maxHeight = cellBounds.Height - marginEmpty * 2 - 1;
            // Zero and positive values draw the bar and then the label. A negative value draws
            // only its label, for example "-1%".
            if (percentage >= 0)
            {
                // The bar brush is disposed by the using block, while foreColorBrush is shared by
                // several branches and disposed once after all of them.
                using (Brush progressBarBrush = new SolidBrush(_ProgressBarColor))
                    g.FillRectangle(progressBarBrush, cellBounds.X + marginEmpty, cellBounds.Y + marginEmpty
                        , Convert.ToInt32((percentage * maxWidth)), maxHeight);

                g.DrawString(cellText, cellStyle.Font, foreColorBrush, stringX, stringY);
            }
            else
            {
                // In the bar-less case, the text on the grid's current row uses the selection fore
                // color.
                if (this.DataGridView.CurrentRow.Index == rowIndex)
                {
                    using (Brush selectionForeColorBrush = new SolidBrush(cellStyle.SelectionForeColor))
                        g.DrawString(cellText, cellStyle.Font, selectionForeColorBrush, stringX, stringY);
                }
                else
                {
                    g.DrawString(cellText, cellStyle.Font, foreColorBrush, stringX, stringY);
                }
            }
            foreColorBrush.Dispose();
        }

        /// <summary>
        /// base.Clone has no knowledge of ProgressBarColor, so the color is copied here; otherwise
        /// a cloned cell would paint with the default Color value.
        /// </summary>
        public override object Clone()
        {
            DataGridViewProgressCell cell = base.Clone() as DataGridViewProgressCell;
            if (cell != null)
            {
                cell.ProgressBarColor = this.ProgressBarColor;
            }
            return cell;
        }
        /// <summary>
        /// Sets the color of this cell instance only, and it is used the next time the cell paints.
        /// </summary>
        internal void SetProgressBarColor(int rowIndex, Color value)
        {
            this.ProgressBarColor = value;
        }
    }
}
