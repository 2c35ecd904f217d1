/*
 * Hosts child forms in a docking panel inside an MDI container and restyles that panel when the
 * theme changes. Both OpenFormInDockPanel overloads record the content form, suspend layout on the
 * panel and on this form, show the content, then resume layout in the same order.
 * OnRefreshElementStatus first lets the base class handle the event, then reapplies the docking
 * theme, skin and text color.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DataSourceChange.Data;
using RendaLia.Data;
using RendaLia.Enum;
using WeifenLuo.WinFormsUI.Docking;
using EvvaRio.CustomControls;
using ZenbeVel.Theme;
using MetroFramework.Drawing;

namespace EvvaRio.FormBase
{
    public partial class FormBase : FormBaseMetro
    {
        /// <summary>
        /// Each content form opened through either OpenFormInDockPanel overload is appended here.
        /// </summary>
        private List<Form> m_itemsDock;

        public FormBase()
        {
            InitializeComponent();
            m_itemsDock = new List<Form>();
        }
        protected override void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {
            base.OnRefreshElementStatus(sender, context, arg);
            // Only the Refresh_Theme context is handled here; any other context stops after the
            // base call.
            if(context == (Context)eContext.Refresh_Theme)
            {
                // Theme refreshes raised by any other sender leave the docking panel as it is.
                if(sender == this || sender is SettingsSoftwareControl)
                {
                    dockPanel.Theme = new VS2005Theme();
                    // The skin is built from this form's metroStyleManager, so the docked tabs
                    // follow the current Metro style.
                    dockPanel.Skin = ThemeDockPanel.CreateMetroSyle(this.metroStyleManager);
                    dockPanel.ForeColor = MetroPaint.ForeColor.Label.Normal(this.Theme);
                }
            }
        }
        protected void OpenFormInDockPanel(DockContent dockContentForm, DockState state)
        {
            m_itemsDock.Add(dockContentForm);
            // Layout is held on both the panel and the form while Show docks the content, then
            // resumed with a forced layout pass.
            dockPanel.SuspendLayout(true);
            SuspendLayout();
            dockContentForm.Show(dockPanel, state);
            dockPanel.ResumeLayout(true, true);
            ResumeLayout();
        }
        /// <summary>
        /// Docks the content beside an existing pane at the given alignment, taking the given
        /// proportion of that pane's space.
        /// </summary>
        protected void OpenFormInDockPanel(DockContent dockContentForm, DockState state, DockPane previousPane, DockAlignment alignment, double proportion)
        {
            m_itemsDock.Add(dockContentForm);
            dockPanel.SuspendLayout(true);
            SuspendLayout();
            dockContentForm.Show(previousPane, alignment, proportion);
            dockPanel.ResumeLayout(true, true);
            ResumeLayout();
        }
    }
}
