using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataSourceChange;
using DataSourceChange.Data;
using Control = System.Windows.Forms.Control;
using DataSourceChange.Interface;
using GooglePolymer.Interface;
using GooglePolymer.Tools;

namespace GooglePolymer.Base
{
    public partial class UserControlBase : UserControl, IRefreshable, IRaiseEvent, IRaiseEventObject
    {
        public UserControlBase()
        {
            this.Size = new Size(330, 82);
            this.Margin = new Padding(0);

            // Create Style Manager
            StyleManager = new Data.StyleManager();

            // Font Style
            Font = new Font(Fonts.Name, 12);
        }

        /// <summary>
        /// Same 16 pixels as the outer rows and columns of the Header grid.
        /// </summary>
        public const int PADDING_ALL = 16;
        /// <summary>
        /// Static, so RaiseEventSave on any instance sends this one shared context.
        /// </summary>
        public static Context ContextSave;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected Data.StyleManager StyleManager
        {
            get
            {
                return m_styleManager;
            }
            set
            {
                m_styleManager = value;
            }
        }
        private Data.StyleManager m_styleManager = new Data.StyleManager();


        #region " Target & Structure "


        public bool ThemaLight
        {
            get
            {
                return m_styleManager.ThemaLight;
            }
            set
            {
                m_styleManager.ThemaLight = value;
                // The new theme is stored before UpdateStyleManager runs, so overrides read the
                // updated value from StyleManager.
                UpdateStyleManager();
            }
        }

        #endregion
        #region " Raise Event to Server "

        public void RaiseEventAdd(Context context)
        {
            // Registers this control with DataSourceManager under the given context.
            DataSourceManager.Add(this, context);
        }

        public void RaiseEventSave()
        {
            DataSourceManager.RaiseEventAsync(this, ContextSave);
        }

        /// <summary>
        /// To sender and all subscribers
        /// </summary>
        /// <param name="context"></param>
        /// <param name="args"></param>
        public void RaiseEvent(Context context, params object[] args)
        {
            DataSourceManager.RaiseEvent(this, context, args);
        }

        /// <summary>
        /// To only sender 
        /// </summary>
        /// <param name="context"></param>
        /// <param name="args"></param>
        public void RaiseEventOnlySender(Context context, params object[] args)
        {
            DataSourceManager.RaiseEventOnlySender(this, context, args);
        }

        /// <summary>
        /// Not includes sender -> To all subscribers
        /// </summary>
        /// <param name="context"></param>
        /// <param name="args"></param>
        public void RaiseEventExcludeSender(Context context, params object[] args)
        {
            DataSourceManager.RaiseEventExcludeSender(this, context, args);
        }

        /// <summary>
        /// Asynchronous call
        /// </summary>
        /// <param name="context"></param>
        /// <param name="args"></param>
        public void RaiseEventAsync(Context context, params object[] args)
        {
            DataSourceManager.RaiseEventAsync(this, context, args);
        }

        /// <summary>
        /// El elemento no deberia abarcar mas que un texto ni adicionar botones
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="context"></param>
        /// <param name="arg"></param>
        public void RefreshElementStatus(object sender, Context context, params object[] arg)
        {
            // Entry point for notifications. Derived classes react by overriding OnRefreshElement
            // rather than this method.
            OnRefreshElement(sender, context, arg);
        }

        #endregion
        #region " Allowed functions of Base "

        protected virtual void OnRefreshElement(object sender, Context context, object[] arg)
        {
        }

        /// <summary>
        /// Función que proporciona la posición de la pantalla de un control, útil para ubicar
        /// ventanas de navegación.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="shiftWidth">Si es true, x colocada en el costado derecho del control</param>
        /// <returns></returns>
        protected Point GetLocationControl(Control control, bool shiftWidth = false)
        {
            // control.Location is relative to its parent, so the parent's location is added to
            // reach this control's coordinates. In Header, btMenu at (50,0) inside flpMenu at
            // (239,28) maps from client point (289,28).
            Point point = PointToScreen(control.Location);
            point.Offset(control.Parent.Location);
            // With shiftWidth the point moves to the control's right edge; a 25-pixel button adds
            // 25 to X.
            if (shiftWidth == true)
                return new Point(point.X + control.Width, point.Y);
            else
                return new Point(point.X, point.Y);
        }

        /// <summary>
        /// Function Update Style
        /// </summary>
        protected virtual void UpdateStyleManager()
        {
        }

        #endregion
    }
}
