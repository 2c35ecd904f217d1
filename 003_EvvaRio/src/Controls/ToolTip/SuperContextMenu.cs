/*
 * Shows any control as the only item of a borderless drop-down that fades in when the system's
 * menu animation and menu fade settings are both on. Each static Show call resets the shared
 * Direction to BelowLeft. It then disposes the instance kept in the static field, builds a new one
 * around the given control and places it through a private Show overload. Clicking the hosted
 * control closes the drop-down, and disposing that control disposes the drop-down too. Opening is
 * cancelled if the hosted control is already disposed, and once open the hosted control gets
 * focus.
 */
using System;


using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvvaRio.Controls.ToolTip
{
    /// <summary>
    /// Class super context menu allow create an transparency menu
    /// </summary>
    public class SuperContextMenu : ToolStripDropDown
    {
         /// <summary>
         /// Frames of animation
         /// </summary>
        private const Int32 frames = 5;
        /// <summary>
        /// Durations of animation per ms
        /// </summary>
        private const Int32 totalduration = 100;
        /// <summary>
        /// Duration of frames per ms
        /// </summary>
        private const Int32 frameduration = totalduration / frames;


        /// <summary>
        /// hold the poped control
        /// </summary>
        private Control m_popedContainer;

        /// <summary>
        /// hold the host inside which poped control
        /// </summary>
        private ToolStripControlHost m_host;
        /// <summary>
        /// Holds the one current drop-down; every static Show disposes the previous instance before
        /// storing a new one here.
        /// </summary>
        private static SuperContextMenu m_superContextMenu;

        /// <summary>
        /// Read once in the constructor and checked by SetVisibleCore.
        /// </summary>
        private bool m_fade = true;

        /// <summary>
        /// Constructor super contextmenu
        /// </summary>
        private SuperContextMenu()
        {
            // The constructor is private, so instances come only from InitializeSupeContextMenu,
            // and the fade choice stays fixed for each instance.
            m_fade = SystemInformation.IsMenuAnimationEnabled && SystemInformation.IsMenuFadeEnabled;
        }

        /// <summary>
        /// Must run before the menu opens, because OnOpening and OnOpened dereference
        /// m_popedContainer; a null control throws ArgumentNullException.
        /// </summary>
        private void InitializeHost(Control popedControl)
        {
            if (popedControl == null)
                throw new ArgumentNullException("content");
            m_popedContainer = popedControl;
            m_host = new ToolStripControlHost(popedControl);
            m_host.AutoSize = true;

            // With padding and margin zeroed on both the drop-down and the host, the drop-down is
            // sized to the hosted control alone.
            this.Padding = this.Margin = m_host.Padding = m_host.Margin = Padding.Empty;
            popedControl.Location = Point.Empty;
            this.Items.Add(m_host);
            popedControl.Click += (sender, e) =>
            {
                this.Close();
            }; //設置點擊內部控件時,彈出菜單關閉
            // Disposing the hosted control also disposes this drop-down.
            popedControl.Disposed += (sender, e) =>
            {
                popedControl = null;
                this.Dispose(true);
            };  //控件釋放時,菜單也關閉釋放
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Returning false for any key combination that includes Alt skips the base dialog-key
            // handling for it.
            if ((keyData & Keys.Alt) == Keys.Alt)
            {
                return false;  //用來屏蔽ALT健
            }
            else
            {
                return base.ProcessDialogKey(keyData);
            }
        }

        private void Show(Control control)
        {
            if (control == null)
                throw new ArgumentNullException("control");
            // Passing the whole client rectangle anchors the drop-down at the control's
            // bottom-left corner.
            this.Show(control, control.ClientRectangle);
        }

        private void Show(Form f,Point p)
        {
            // A zero-size rectangle makes p itself the anchor, in the form's client coordinates.
            this.Show(f, new Rectangle(p, new Size(0, 0)));
        }


        private void Show(Control control, Rectangle area)
        {
            if (control == null)
                throw new ArgumentNullException("control");
            // Bottom-left corner of the area, converted to screen coordinates.
            Point p = control.PointToScreen(new Point(area.Left, area.Top + area.Height));

            Rectangle r = Screen.FromControl(control).WorkingArea;
            // If the right working-area edge is 1920, the menu is 300 wide and p.X is 1800, then
            // p.X becomes 1620, so the menu ends at the edge.
            if (p.X + this.Size.Width > r.Left + r.Width)
                p.X = r.Left + r.Width - this.Size.Width;
            // If the area is at Y 900 with height 20 and the menu is 200 high, p.Y goes from 920
            // to 700, so the menu ends at the area's top.
            if (p.Y + this.Size.Height > r.Top + r.Height)
                p.Y = p.Y - (this.Size.Height + area.Height);
            // base.Show expects the position relative to control, so the adjusted screen point is
            // converted back.
            base.Show(control, control.PointToClient(p), Direction);
        }

        private void Show(Control control, bool force, Point point)
        {
            if (control == null)
                throw new ArgumentNullException("control");
            // The point is used as a screen position; control and force serve only for the null
            // check.
            Point p = point;
            base.Show(p, SuperContextMenu.Direction);
        }

        private void control_Click(object sender, EventArgs e)
        {
            this.Close(); //設置點擊內部控件時,彈出菜單關閉 這段處理,代碼和 InitializeHost 方法中的一摸一樣,不用解釋了吧
        }

        /// <summary>
        /// Both fields are cleared before disposal; on a fresh instance they are null, so only
        /// Items.Clear has any effect.
        /// </summary>
        private void Clear()
        {
            if(m_popedContainer != null)
            {
                var control = m_popedContainer;
                m_popedContainer = null;
                control.Dispose();
            }
            if (m_host != null)
            {
                m_host.Dispose();
                m_host = null;
            }
            Items.Clear();
        }
        #region Function Mip 作用的是彈出菜單的源

        protected override void SetVisibleCore(bool visible)
        {
            // The target opacity is captured before it is set to zero.
            double opacity = this.Opacity;
            if (visible && this.m_fade)
            {
                this.Opacity = 0.0;
            }
            base.SetVisibleCore(visible);
            if (visible && this.m_fade)
            {
                // With 5 frames and 100 ms, each frame lasts 20 ms: opacity steps 0.2, 0.4 … 1.0
                // of the target, sleeping 20 ms between steps, about 80 ms on the calling thread.
                for (int i = 1; i <= frames; i++)
                {
                    if (i > 1)
                    {
                        System.Threading.Thread.Sleep(frameduration);
                    }
                    this.Opacity = (opacity * i) / frames;
                }
                // Sets the exact captured value again after the division steps.
                this.Opacity = opacity;
            }
        }

        protected override void OnOpening(System.ComponentModel.CancelEventArgs e)
        {
            // Opening is cancelled when the hosted control is disposed or being disposed.
            if (m_popedContainer.IsDisposed || m_popedContainer.Disposing)
            {
                e.Cancel = true;
                return;
            }
            base.OnOpening(e);
        }

        protected override void OnOpened(EventArgs e)
        {
            // Gives keyboard focus to the hosted control once the drop-down is visible.
            m_popedContainer.Focus();
            base.OnOpened(e);
        }
        #endregion

        /// <summary>
        /// Show 擴充菜單
        /// </summary>
        /// <param name="popedControl"></param>
        /// <param name="control"></param>
        public static void Show(Control popedControl,Control control)
        {
            // Direction is static, so each call resets it before the private Show reads it.
            SuperContextMenu.Direction = ToolStripDropDownDirection.BelowLeft; 
            InitializeSupeContextMenu(popedControl);

            m_superContextMenu.Show(control);
        }

        /// <summary>
        /// Show 擴充菜單 at a point of the form
        /// </summary>
        /// <param name="popedControl"></param>
        /// <param name="form"></param>
        /// <param name="point"></param>
        public static void Show(Control popedControl, Form form, Point point)
        {
            SuperContextMenu.Direction = ToolStripDropDownDirection.BelowLeft; 
            InitializeSupeContextMenu(popedControl);

            m_superContextMenu.Show(form, point);
        }

        /// <summary>
        /// Show 擴充菜單 below an area of the control
        /// </summary>
        /// <param name="popedControl"></param>
        /// <param name="control"></param>
        /// <param name="area"></param>
        public static void Show(Control popedControl,Control control, Rectangle area)
        {
            SuperContextMenu.Direction = ToolStripDropDownDirection.BelowLeft; 
            InitializeSupeContextMenu(popedControl);

            m_superContextMenu.Show(control, area);
        }

        /// <summary>
        /// Show 擴充菜單 at a screen point
        /// </summary>
        /// <param name="popedControl"></param>
        /// <param name="control"></param>
        /// <param name="force"></param>
        /// <param name="point"></param>
        internal static void Show(Control popedControl,Control control, bool force, Point point)
        {
            SuperContextMenu.Direction = ToolStripDropDownDirection.BelowLeft;
            InitializeSupeContextMenu(popedControl);

            m_superContextMenu.Show(control, force, point);
        }

        /// <summary>
        /// Initialize super context menu
        /// </summary>
        private static void InitializeSupeContextMenu(Control popedControl)
        {
            // The old drop-down is disposed first, so at most one instance stays in the static
            // field.
            if (m_superContextMenu != null)
            {
                m_superContextMenu.Dispose();
                m_superContextMenu = null;
            }
            m_superContextMenu = new SuperContextMenu();
            m_superContextMenu.Clear();
            m_superContextMenu.InitializeHost(popedControl);           
        }

        /// <summary>
        /// Shared by every instance; it holds the enum's default value until the first Show sets
        /// it.
        /// </summary>
        public static ToolStripDropDownDirection Direction
        {
            get;
            set;
        }
    }
}
