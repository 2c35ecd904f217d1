/*
 * Base panel that shows one IPolymerElement as an icon, an editable text control and optional
 * menu, rename and delete buttons. Each part comes from a virtual property that returns null here
 * and is overridden by derived panels such as Header. Assigning DataSource copies the element's
 * icon and data into those parts, while Info and the context menu decide through UpdateControls
 * which buttons are visible. Outside design mode the constructor registers four refresh contexts
 * with DataSourceManager, and OnRefreshElement acts on them only when the first argument is the
 * same element as DataSource. Button clicks are wired in OnLoad and routed to BeginEdit,
 * OnDeleteEvent, OnClickIcon or the context menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataSourceChange;
using DataSourceChange.Data;
using DataSourceChange.Interface;
using GooglePolymer.Controls;
using GooglePolymer.Data;
using GooglePolymer.Interface;
using GooglePolymer.Tools;
using S = GooglePolymer.Data.eContextGooglePolymer;

namespace GooglePolymer.Base
{
    public partial class ContainerBase : UserControlBase, IRefreshable, IRaiseEvent, IRaiseEventObject
    {
        /// <summary>
        /// This runs before any derived constructor body, so the virtual part properties may still
        /// return null here; only size, margin and event registration happen at this point.
        /// </summary>
        public ContainerBase()
        {
            this.Size = new Size(330, 82);
            this.Margin = new Padding(0);

            
            // Register Server 
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;

            // Registers this control with DataSourceManager once per context, and these are the
            // same four contexts that OnRefreshElement tests; design-time instances skip
            // registration through the early return above.
            RaiseEventAdd(S.Refresh);
            RaiseEventAdd(S.Refresh_Name);
            RaiseEventAdd(S.Refresh_Description);
            RaiseEventAdd(S.Refresh_Icon);
        }

        /// <summary>
        /// Backing delegate for ClickIcon, changed only through the compare-and-swap loops in its
        /// add and remove accessors.
        /// </summary>
        private EventHandler m_clickIcon;

        /// <summary>
        /// Write-only, and it hides the inherited TextChanged: the handler is assigned to
        /// LabelControl's TextChanged member, and it is dropped when there is no LabelControl.
        /// </summary>
        new public EventHandler TextChanged
        {
            set   // setter 
            {
                if (LabelControl != null)
                    LabelControl.TextChanged = value;
            }
        }

        /// <summary>
        /// Subscriptions need no lock: each accessor takes a snapshot of m_clickIcon and builds the
        /// combined or reduced delegate. CompareExchange stores it only if the field still holds
        /// the snapshot; if another thread changed it first, the returned newer value becomes the
        /// next snapshot and the loop retries.
        /// </summary>
        public event EventHandler ClickIcon
        {
            add
            {
                EventHandler handler = m_clickIcon;  // Read the attribute in an atomic operation
                EventHandler comparand;

                do   // Loop until there's no collision 
                {
                    comparand = handler;
                    EventHandler updated = (System.EventHandler)System.Delegate.Combine(comparand, value); // add event as a delegate
                    // info, itself, verify the current value for comparand and, if it is changed, it is shared     
                    // to the new value 
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref m_clickIcon, updated, comparand);
                } while (!object.ReferenceEquals(handler, comparand));
            }
            remove
            {
                EventHandler handler = m_clickIcon;  // Read the attribute in an atomic operation
                EventHandler comparand;

                do   // Loop until there's no collision 
                {
                    comparand = handler;
                    EventHandler updated = (System.EventHandler)System.Delegate.Remove(comparand, value); // remove event as a delegate
                    // info, itself, verify the current value for comparand and, if it is changed, it is shared     
                    // to the new value 
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref m_clickIcon, updated, comparand);
                } while (!object.ReferenceEquals(handler, comparand));
            }
        }

        /// <summary>
        /// Raises ClickIcon with IconControl as the sender, and only when there is a subscriber and
        /// Info allows icon editing; SetInfo uses the same flag to show a hand cursor over the
        /// icon.
        /// </summary>
        private void OnClickIcon()
        {
            if (m_clickIcon == null) return;

            if (Info.CanEditIcon == false) return;

            m_clickIcon(IconControl, EventArgs.Empty);
        }

        /// <summary>
        /// Public delegate field rather than an event, so callers assign it directly; the delete
        /// button raises it through OnDeleteEvent.
        /// </summary>
        public EventHandler DeleteEvent;
        /// <summary>
        /// Returns false and does nothing when no handler is set. Otherwise the handler runs first
        /// and the control then disposes itself if AutoDispose is true, which is the default, so
        /// after a true result the caller must not keep using this control.
        /// </summary>
        protected bool OnDeleteEvent()
        {
            if (DeleteEvent == null) return false;

            DeleteEvent(this, EventArgs.Empty);

            if (AutoDispose)
                Dispose();

            return true;
        }

        #region " OnLoad y OnRefreshElement "

        /// <summary>
        /// Back colors and button visibility are applied even in the designer, but click handlers
        /// are wired only at runtime; ControlExtensions.SetBackColor receives the child collection
        /// and this control's BackColor.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ControlExtensions.SetBackColor(Controls, BackColor);
            UpdateControls();

            // No hacer nada cuando estamos en Visual atudio en modo diseño.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;

            InitializeEvent();
        }

        // El elemento no deberia abarcar mas que un texto ni adicionar botones
        protected override void OnRefreshElement(object sender, Context context, object[] arg)
        {
            base.OnRefreshElement(sender, context, arg);

            // Notifications carry the element as their first argument. An empty argument list is
            // ignored, and the reference compare against DataSource drops notifications meant for
            // other panels registered under the same contexts.
            if (arg.Length == 0) return;

            // Es necesario enviar la misma fuente o no se hace nada.
            if (arg[0] != DataSource) return;

            // Actualizar todos los datos
            if (context == S.Refresh)
                DetailUpdate();

            // These are independent checks: Refresh redoes everything, Refresh_Icon only the
            // image, and the name and description contexts share one label refresh.
            if (context == S.Refresh_Icon)
                RefreshIcon();

            // Actualizar nombre o descripción
            if (context == S.Refresh_Name || context == S.Refresh_Description)
                RefreshNameDescription();
        }

        /// <summary>
        /// Starts with a default Info, so UpdateControls and OnClickIcon have flags to read before
        /// SetInfo is ever called.
        /// </summary>
        private Info m_info = new Info();
        /// <summary>
        /// By default a handled delete disposes the control; see OnDeleteEvent.
        /// </summary>
        private bool m_autoDispose = true;

        #endregion

        #region " Font & Controls "

        /// <summary>
        /// Keeps the text control's font in step with this control's font.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);

            if (LabelControl != null)
                LabelControl.Font = Font;
        }

        /// <summary>
        /// Subscribes the four click handlers to whichever parts the derived class supplies; parts
        /// that return null are skipped.
        /// </summary>
        private void InitializeEvent()
        {
            if (MenuControl != null)
                MenuControl.Click += MenuControl_Click;

            if (EditControl != null)
            {
                EditControl.Click += EditControl_Click;
            }


            if (DeleteControl != null)
                DeleteControl.Click += DeleteControl_Click;

            if (IconControl != null)
                IconControl.Click += IconControl_Click;
        }

        // Evento que se gatilla antes de mostrar el menú
        public void MenuControl_Click(object sender, EventArgs e)
        {
            // The menu button is visible only while m_menu is set (see UpdateControls). The menu
            // opens leftward from the screen point that GetLocationControl computes for the
            // button.
            Point point = GetLocationControl(MenuControl);
            m_menu.Show(point, ToolStripDropDownDirection.Left);
        }

        // BeginRename
        public void EditControl_Click(object sender, EventArgs e)
        {
            BeginEdit();
        }

        // Delete Item
        public void DeleteControl_Click(object sender, EventArgs e)
        {
            OnDeleteEvent();
        }

        public void IconControl_Click(object sender, EventArgs e)
        {
            OnClickIcon();
        }

        // Iniciar la edición del nombre del proyecto
        protected void BeginEdit()
        {
            if (LabelControl != null)
                LabelControl.BeginEdit();
        }

        // Condiciones iniciales del control
        protected Info Info
        {
            get
            {
                return m_info;
            }
            // Replacing Info reapplies button visibility and passes the new Info to the text
            // control through UpdateControls.
            set
            {
                m_info = value;
                UpdateControls();
            }
        }

        /// <summary>
        /// Does everything the Info setter does and also makes the icon's cursor a hand only when
        /// the icon is clickable, matching the CanEditIcon check in OnClickIcon.
        /// </summary>
        public void SetInfo(Info info)
        {
            Info = info;

            // Comportamiento del cursor cuando es editable o no
            if (IconControl != null)
                IconControl.Cursor = GetCursors(info.CanEditIcon);
        }

        // Setter Cursor -> Clickeble o no
        private Cursor GetCursors(bool clickeble)
        {
            if (clickeble == true)
                return Cursors.Hand;
            else
                return Cursors.Default;
        }

        public Image Icon
        {
            get
            {
                if (IconControl != null && IconControl.Image != null)
                    return IconControl.Image;

                return null;
            }
            // Calls UpdateControls, so assigning null hides the icon and assigning an image shows
            // it again.
            set
            {
                if (IconControl != null)
                    IconControl.Image = value;

                UpdateControls();
            }
        }

        public bool IconBackEllipse
        {
            get
            {
                return IconControl != null && IconControl.BackEllipse;
            }
            set
            {
                // The icon's ForeColor is taken from the current StyleManager before the ellipse
                // is toggled.
                if (IconControl != null)
                {
                    IconControl.ForeColor = StyleManager.ForeColorName;
                    IconControl.BackEllipse = value;
                }
            }
        }

        public bool IconReplaceColor
        {
            get
            {
                return IconControl != null && IconControl.ImageReplaceColor;
            }
            set
            {
                if (IconControl != null)
                    IconControl.ImageReplaceColor = value;
            }
        }

        public bool AutoDispose
        {
            get
            {
                return m_autoDispose;
            }
            set
            {
                m_autoDispose = value;
            }
        }

        public IPolymerElement DataSource
        {
            get
            {
                return m_dataSource;
            }
            // Assigning an element at once copies its icon and name into the parts through
            // DetailUpdate; in design mode or with null the parts are left as they are.
            set
            {
                m_dataSource = value;
                DetailUpdate();
            }
        }
        private IPolymerElement m_dataSource;

        /// <summary>
        /// Keeps the menu in m_menu rather than in the base property; setting it shows the menu
        /// button when non-null and hides it when null.
        /// </summary>
        public override ContextMenuStrip ContextMenuStrip
        {
            get
            {
                return m_menu;
            }
            set
            {
                m_menu = value;
                UpdateControls();
            }
        }
        private ContextMenuStrip m_menu;

        // Se oculta la propiedad
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        /// <summary>
        /// Se muestra esta propiedad solo en tiempo de diseño.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            // Setting Text also writes it into Description1, which reaches both the text control
            // and the optional Label.
            set
            {
                base.Text = value;
                Description1 = value;
            }
        }

        /// <summary>
        /// Muestra el nombre 
        /// </summary>
        public string Description1
        {
            get
            {
                if (LabelControl != null)
                    return LabelControl.Description1;

                return string.Empty;
            }
            set
            {
                if (LabelControl != null)
                    LabelControl.Description1 = value;

                if (Label != null)
                    Label.Text = value;
            }
        }

        /// <summary>
        /// Unlike Description1, only the text control receives this value; when there is no text
        /// control the getter returns an empty string.
        /// </summary>
        public string Description2
        {
            get
            {
                if (LabelControl != null)
                    return LabelControl.Description2;

                return string.Empty;
            }
            set
            {
                if (LabelControl != null)
                    LabelControl.Description2 = value;
            }
        }

        #endregion

        #region " Refresh Controls "

        /// <summary>
        /// Public entry point to DetailUpdate for callers outside the refresh notifications.
        /// </summary>
        public void RefreshGUI()
        {
            DetailUpdate();
        }

        /// <summary>
        /// Full refresh: copies the element's icon and reruns UpdateControls so the icon's
        /// visibility follows whether that image is null. It then hands the whole element to the
        /// text control and puts its Name in the optional Label. It does nothing in design mode or
        /// without a DataSource.
        /// </summary>
        protected virtual void DetailUpdate()
        {
            // No hacer nada cuando estamos en Visual atudio en modo diseño.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;

            if (DataSource == null) return;

            if (IconControl != null)
            {
                IconControl.Image = DataSource.Icon;
                UpdateControls();
            }

            if (LabelControl != null)
                LabelControl.DataSource = DataSource;

            if (Label != null)
                Label.Text = DataSource.Name;
        }

        /// <summary>
        /// Icon-only subset of DetailUpdate, with the same design-mode and null guards.
        /// </summary>
        protected void RefreshIcon()
        {
            // No hacer nada cuando estamos en Visual atudio en modo diseño.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;

            if (DataSource == null) return;

            if (IconControl != null)
            {
                IconControl.Image = DataSource.Icon;
                UpdateControls();
            }
        }

        /// <summary>
        /// Asks the text control to re-read its own DataSource instead of passing the element
        /// again, so it relies on an earlier DetailUpdate having assigned that DataSource.
        /// </summary>
        protected void RefreshNameDescription()
        {
            // No hacer nada cuando estamos en Visual atudio en modo diseño.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;

            if (DataSource == null) return;

            if (LabelControl != null)
                LabelControl.DetailUpdate();

            
        }

        protected void UpdateControls()
        {
            // When called from a thread other than the one that owns the control's handle, it runs
            // itself again on that thread through the blocking Invoke and then returns.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(UpdateControls));
                return;
            }


            // Visibility rules: the menu button shows when a context menu is set, rename when
            // Info.CanEditText, delete when Info.CanDelete, and the icon when it has an image; a
            // null Info hides rename and delete.
            if (MenuControl != null)
                MenuControl.Visible = m_menu != null;

            if (EditControl != null)
                EditControl.Visible = m_info != null && m_info.CanEditText;

            if (DeleteControl != null)
                DeleteControl.Visible = m_info != null && m_info.CanDelete;

            if (IconControl != null)
                IconControl.Visible = IconControl.Image != null;

            if (LabelControl != null)
                LabelControl.UpdateInfo(Info);
        }

        /// <summary>
        /// Reached from the base ThemaLight setter; passes the current StyleManager to the three
        /// buttons only, so the icon and the text control are not restyled here.
        /// </summary>
        protected override void UpdateStyleManager()
        {
            // Update Background
            if (MenuControl != null)
                MenuControl.UpdateStyleManager(StyleManager);

            // Update Delete
            if (DeleteControl != null)
                DeleteControl.UpdateStyleManager(StyleManager);

            // Update Edit
            if (EditControl != null)
                EditControl.UpdateStyleManager(StyleManager);
        }

        #endregion

        #region " Controls "

        /// <summary>
        /// Each part defaults to null and every use above is null-checked, so a derived panel
        /// overrides only the parts it actually has.
        /// </summary>
        protected virtual ButtonBase MenuControl
        {
            get
            {
                return null;
            }
        }

        protected virtual ButtonBase EditControl
        {
            get
            {
                return null;
            }
        }

        protected virtual ButtonBase DeleteControl
        {
            get
            {
                return null;
            }
        }

        protected virtual IconBase IconControl
        {
            get
            {
                return null;
            }
        }

        protected virtual TextBox2 LabelControl
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Optional plain label that receives the element's Name and Description1; Header does not
        /// override it.
        /// </summary>
        protected virtual Label Label
        {
            get { return null; }
        }

        #endregion

    }
}
