/*
 * Static helpers used by the forms. They read the selected-item colour and brush from the UI
 * settings, give MetroNumericUpDown controls a range from an operand or step type and optionally a
 * typed start value, and show or hide controls together with the rest of their DBLayoutPanel row
 * or column. They also spread child widths across a container, suspend or resume layout through a
 * whole control tree, capture a control as a scaled, semi-transparent bitmap, and build read-only
 * DataGridView columns. The methods keep no state and work only on the controls they are given or
 * on settings reached through Global.Instance. The valued InitializeNumericBox overloads call the
 * plain overload first, so the range is in place before the value is tested against it.
 */
using ObvaRo.Enum;
using MetroFramework.Controls;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvvaRio.Tools
{
    /// <summary>
    /// 控制界面工具类
    /// </summary>
    public class ControlTools
    {
        /// <summary>
        /// 获取选择项的颜色
        /// </summary>
        public static Color ColorSelected
        {
            // Read from the settings on every access, because this class stores nothing itself.
            get { return Global.Instance.UserInterfaceSettings.Colors[eImageDataType.Menu_Item_BackColor_Selected].Background; }
        }

        /// <summary>
        /// 获取选择项的刷子
        /// </summary>
        public static SolidBrush BrushSelected
        {
            get { return Global.Instance.UserInterfaceSettings.Colors[eImageDataType.Menu_Item_BackColor_Selected].SolidBrushBackground; }
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="type"></param>
        public static void InitializeNumericBox(MetroNumericUpDown ctrl, eTypeOperando type)
        {
            // The current value is kept only if it fits the new range; otherwise it is reset to 0
            // below. Example: a value of 70000 with Unsigned_Short (0 to 65535) becomes 0.
            decimal newValue = ctrl.Value, minValue, maxValue;

            // Unsigned_Short and Signed_Short take the 16-bit unsigned and signed ranges, Const
            // takes the 32-bit int range, and any other operand type leaves the range open across
            // the whole decimal span.
            switch (type)
            {
                case ObvaRo.Enum.eTypeOperando.Unsigned_Short:
                    minValue = 0;
                    maxValue = 65535;
                    break;

                case ObvaRo.Enum.eTypeOperando.Signed_Short:
                    minValue = -32768;
                    maxValue = 32767;
                    break;

                case ObvaRo.Enum.eTypeOperando.Const:
                    minValue = -2147483648;
                    maxValue = 2147483647;
                    break;

                default:
                    minValue = decimal.MinValue;
                    maxValue = decimal.MaxValue;
                    break;
            }

            if (newValue < minValue || newValue > maxValue)
            {
                newValue = 0;
            }

            // Minimum and Maximum are set before Value, and newValue has already been brought
            // inside them, so the Value assignment always falls within the new range.
            ctrl.Minimum = minValue;
            ctrl.Maximum = maxValue;
            ctrl.Value = newValue;
        }

        /// <summary>
        /// 初始汇控件和设置值
        /// </summary>
        /// <param name="ctrl">控件</param>
        /// <param name="type">数据类型</param>
        /// <param name="valueSet">初始化值</param>
        public static void InitializeNumericBox(MetroNumericUpDown ctrl, eTypeOperando type, object valueSet)
        {
            // Sets the range first, which also resets an out-of-range current value to 0, so the
            // typed value below is checked against the new limits.
            ControlTools.InitializeNumericBox(ctrl, type);

            // The casts unbox, so valueSet must be boxed as exactly that type: a boxed int passed
            // for Signed_Short throws InvalidCastException. For other types valueSet is ignored.
            switch (type)
            {
                case ObvaRo.Enum.eTypeOperando.Unsigned_Short:
                    // Example: valueSet boxed as ushort 1200 passes the 0 to 65535 check and
                    // becomes the value.
                    ushort value08 = (ushort)valueSet;

                    if (value08 >= ctrl.Minimum && value08 <= ctrl.Maximum)
                        ctrl.Value = value08;

                    break;

                case ObvaRo.Enum.eTypeOperando.Signed_Short:
                    short value16 = (short)valueSet;

                    if (value16 >= ctrl.Minimum && value16 <= ctrl.Maximum)
                        ctrl.Value = value16;

                    break;

                case ObvaRo.Enum.eTypeOperando.Const:
                    int value32 = (int)valueSet;

                    if (value32 >= ctrl.Minimum && value32 <= ctrl.Maximum)
                        ctrl.Value = value32;

                    break;
            }
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="type"></param>
        public static void InitializeNumericBox(MetroNumericUpDown ctrl, eTypeStep type)
        {
            // Follows the same scheme as the operand overload. Only Unsigned_Short limits the
            // range to 0 to 65535, every other step type is open across the whole decimal span,
            // and an out-of-range value falls back to 0.
            decimal newValue = ctrl.Value, minValue, maxValue;

            switch (type)
            {
                case ObvaRo.Enum.eTypeStep.Unsigned_Short:
                    minValue = 0;
                    maxValue = 65535;
                    break;

                default:
                    minValue = decimal.MinValue;
                    maxValue = decimal.MaxValue;
                    break;
            }

            if (newValue < minValue || newValue > maxValue)
            {
                newValue = 0;
            }

            ctrl.Minimum = minValue;
            ctrl.Maximum = maxValue;
            ctrl.Value = newValue;
        }

        /// <summary>
        /// 初始汇控件和设置值
        /// </summary>
        /// <param name="ctrl">控件</param>
        /// <param name="type">数据类型</param>
        /// <param name="valueSet">初始化值</param>
        public static void InitializeNumericBox(MetroNumericUpDown ctrl, eTypeStep type, object valueSet)
        {
            // Only Unsigned_Short uses valueSet, which must be a boxed ushort.
            ControlTools.InitializeNumericBox(ctrl, type);

            switch (type)
            {
                case ObvaRo.Enum.eTypeStep.Unsigned_Short:
                    ushort value = (ushort)valueSet;

                    if (value >= ctrl.Minimum && value <= ctrl.Maximum)
                        ctrl.Value = value;

                    break;
            }
        }

        /// <summary>
        /// 设置控件显示隐藏
        /// </summary>
        /// <param name="visible">显示或隐藏</param>
        /// <param name="control">控件</param>
        /// <param name="column">显示列或者行</param>
        public static void ControlShow(bool visible, Control control, bool column = false)
        {
            // The control itself is always toggled; the row or column sweep applies only when its
            // parent is a DBLayoutPanel.
            control.Visible = visible;

            if (control.Parent is DBLayoutPanel)
            {
                DBLayoutPanel panel = control.Parent as DBLayoutPanel;
                // Uses the row index by default, or the column index when column is true. Every
                // control in the panel sharing that index gets the same visibility, and the sweep
                // sets the control itself again.
                int numRc = panel.GetRow(control);

                if (column)
                {
                    numRc = panel.GetColumn(control);
                }

                foreach (Control ctrl in panel.Controls)
                {
                    int number = panel.GetRow(ctrl);

                    if (column)
                    {
                        number = panel.GetColumn(ctrl);
                    }

                    if (number == numRc)
                        ctrl.Visible = visible;
                }
            }
        }

        /// <summary>
        /// 设置控件显示隐藏
        /// </summary>
        /// <param name="visible">隐藏或显示</param>
        /// <param name="controls">控件</param>
        public static void ControlShow(bool visible, params Control[] controls)
        {
            // Each control is set on its own; no layout panel rows or columns are touched here.
            foreach (Control ctr in controls)
            {
                ctr.Visible = visible;
            }
        }

        /// <summary>
        /// Fill Container with number of control equal to multiply number in a container that has minimum width equal to minWidth
        /// </summary>
        /// <param name="container"></param>
        /// <param name="minWidth"></param>
        public static void FillWidth(Control container, int minWidth)
        {
            if (container.Controls.Count == 0)
                return;

            // Gives how many slots of at least minWidth fit across the client area. Example: a
            // width of 650 and a minWidth of 200 give 3 slots.
            int number = container.ClientRectangle.Width / minWidth;

            // A container narrower than minWidth gives 0 slots; returning here also avoids
            // dividing by zero on the next step.
            if (number == 0)
                return;

            // The slot width shrinks by one pixel per slot. Continuing the example, 650 / 3 = 216,
            // minus 3 gives 213.
            int width = (container.ClientRectangle.Width / number);

            width -= number;

            // Layout is suspended while every child is resized, so the container lays out once, at
            // ResumeLayout.
            container.SuspendLayout();

            foreach (Control setControl in container.Controls)
            {
                // Every child gets the same slot width minus its horizontal margins, e.g. 213 - 3
                // - 3 = 207. The number of children is not limited to the slot count.
                int resultValue = width - setControl.Margin.Left - setControl.Margin.Right;

                // ModuleInfoControlEx takes its width through SetWidth rather than the Width
                // property.
                if (setControl is EvvaRio.CustomControls.ModuleInfoControlEx)
                {
                    (setControl as EvvaRio.CustomControls.ModuleInfoControlEx).SetWidth(resultValue);
                }
                else
                {
                    setControl.Width = resultValue;
                }
            }
            container.ResumeLayout();
        }

        /// <summary>
        /// Suspendi layout for container control. And for all inherit controls
        /// </summary>
        /// <param name="ctrl"></param>
        public static void SuspendLayout(Control ctrl)
        {
            // The parent is suspended before its children, and in ResumeLayout it is resumed after
            // them, so the outer control is the last one to resume.
            ctrl.SuspendLayout();
            Layout(ctrl.Controls, true);
        }

        /// <summary>
        /// Resume layout for container control. And for all inherit controls
        /// </summary>
        /// <param name="ctrl"></param>
        public static void ResumeLayout(Control ctrl)
        {
            Layout(ctrl.Controls, false);
            ctrl.ResumeLayout();
        }

        /// <summary>
        /// Walks the tree depth first, handling each control before its own children. WinForms
        /// counts nested suspends, so SuspendLayout here should be matched by ResumeLayout on the
        /// same tree.
        /// </summary>
        private static void Layout(System.Windows.Forms.Control.ControlCollection collection, bool suspend)
        {
            foreach (Control ctrl in collection)
            {
                if (suspend)
                {
                    ctrl.SuspendLayout();
                }
                else
                {
                    ctrl.ResumeLayout();
                }
                Layout(ctrl.Controls, suspend);
            }
        }

        public static Bitmap GetImage(Control control, int scale = 100, int transpFactor = 255)
        {
            // Scale is a percentage: 100 keeps the size and 50 halves it. Example: a 300 by 120
            // control at scale 50 gives parzial 0.5 and a 150 by 60 result.
            decimal parzial = decimal.Divide(scale, 100);

            // The capture bitmap is disposed when this block ends; only the new bitmap from
            // ResizeImage is returned, and the caller owns it.
            using (Bitmap image = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(image, new Rectangle(0, 0, image.Width, image.Height));

                // GetPixel(1, 1) needs the control to be at least 2 pixels wide and high.
                using (Graphics gr = Graphics.FromImage(image))
                using (Pen pen = new Pen(image.GetPixel(1, 1)))
                {
                    // Draws a one-pixel frame around the capture in the colour found at pixel
                    // (1,1).
                    gr.DrawRectangle(pen, 0, 0, image.Width - 1, image.Height - 1);
                }

                // transparency
                using (ImageAttributes imgAttribute = new ImageAttributes())
                {
                    // Matrix33 scales alpha: a transpFactor of 255 keeps full opacity and 128
                    // gives about 0.5. The image is then redrawn onto itself through this matrix.
                    ColorMatrix colorMatrix = new ColorMatrix { Matrix33 = System.Convert.ToSingle(transpFactor / 255f) };
                    imgAttribute.SetColorMatrix(colorMatrix);

                    using (Graphics gr = Graphics.FromImage(image))
                        gr.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imgAttribute);
                }

                // The decimal product is truncated by the int cast; e.g. 101 pixels at scale 50
                // gives 50.5, drawn as 50.
                return ResizeImage(image, (int)(image.Width * parzial), (int)(image.Height * parzial));
            }
        }

        /// <summary>
        /// Resize the image to the specified width and height.
        /// </summary>
        /// <param name="image">The image to resize.</param>
        /// <param name="width">The width to resize to.</param>
        /// <param name="height">The height to resize to.</param>
        /// <returns>The resized image.</returns>
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            var destRect = new Rectangle(0, 0, width, height);
            // The result is a new bitmap that the caller must dispose; the source image is only
            // read.
            var destImage = new Bitmap(width, height);

            // Carrying over the source DPI keeps the drawn size from changing because of a
            // resolution mismatch.
            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(destImage))
            {
                // SourceCopy writes pixels, including alpha, straight into the empty target
                // instead of blending them.
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new ImageAttributes())
                {
                    // TileFlipXY mirrors the edge pixels during bicubic sampling, so no faint
                    // transparent fringe appears along the image edges.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;
        }

        /// <summary>
        /// Create Image Column
        /// </summary>
        /// <param name="width">Width column</param>
        /// <returns>DataGridViewImageColumn</returns>
        internal static DataGridViewColumn CreateColumnImage(int width = 30)
        {
            // Zoom scales each cell image to fit the cell while keeping its aspect ratio; the
            // column has no header text and is read-only.
            return new DataGridViewImageColumn()
            {
                HeaderText = "",
                ImageLayout = DataGridViewImageCellLayout.Zoom,
                Name = "CH_Image",
                ReadOnly = true,
                Width = width,
            };
        }

        /// <summary>
        /// Create Text Column
        /// </summary>
        /// <returns>DataGridViewTextBoxColumn</returns>
        internal static DataGridViewColumn CreateColumnText(DataGridViewContentAlignment alingnment = DataGridViewContentAlignment.MiddleLeft)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();

            InitialiazeColumn(column, alingnment);

            return column;
        }

        /// <summary>
        /// Initialize Column
        /// </summary>
        /// <param name="column">Column to initialiaze</param>
        internal static void InitialiazeColumn(DataGridViewTextBoxColumn column, DataGridViewContentAlignment alingnment = DataGridViewContentAlignment.MiddleLeft)
        {
            // AllCells sizes the column to its widest cell, including the header. Because
            // Resizable is False, the user cannot drag the column wider, and MinimumWidth keeps it
            // at least 10 pixels.
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            column.MinimumWidth = 10;
            column.ReadOnly = true;

            column.DefaultCellStyle.Alignment = alingnment;
            column.Resizable = DataGridViewTriState.False;
            // NotSortable stops header clicks from reordering the rows.
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }
    }
}
