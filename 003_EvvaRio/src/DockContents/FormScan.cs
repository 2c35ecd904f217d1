/*
 * A docked document window that drives a bus scan through Global's BusManager and shows each found
 * module as a ModuleInfoControlEx in a wrapping scroll panel. The constructor registers six
 * contexts with Global. The refresh callback then updates button states, clears or adds module
 * controls, sets the time-to-end text or pops task messages. The start and read-info buttons call
 * Initialize(this) on the manager before acting, and closing the window stops a running scan.
 */
using EvvaRio.CustomControls;
using System;
namespace EvvaRio.DockContents
{
    using System.Windows.Forms;
    using RendaLia.Base;
    using ObvaRo.Data.Project;
    using Language.Data;
    using DataSourceChange.Data;

    public partial class FormScan : FormBaseDockContent
    {
        /// <summary>
        /// Starts true, so the collapse button is the one shown once modules exist.
        /// </summary>
        private bool m_expanded = true;


        public FormScan()
        {
            InitializeComponent();
            // InitializeComponent runs before this check so the designer still gets the controls;
            // only the Global registrations are limited to run time.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime || DesignMode)
                return;

            RaiseEventAdd((DataSourceChange.Data.Context)(RendaLia.Data.eContext.ActionToRun));
            RaiseEventAdd((DataSourceChange.Data.Context)(RendaLia.Data.eContext.Changed));
            RaiseEventAdd((DataSourceChange.Data.Context)(RendaLia.Data.eContext.ModuleAdded));
            RaiseEventAdd((DataSourceChange.Data.Context)(RendaLia.Data.eContext.Information));
            RaiseEventAdd((DataSourceChange.Data.Context)(RendaLia.Data.eContext.RefreshTitle));
            RaiseEventAdd((DataSourceChange.Data.Context)(RendaLia.Data.eContext.Action));

        }

        private RendaLia.BusManager Manager
        {
            get
            {
                return Global.Instance.BusManager;
            }
        }

        protected override void OnRefreshElementStatus(object sender, DataSourceChange.Data.Context context, object[] arg)
        {
            base.OnRefreshElementStatus(sender, context, arg);

            // Each context is handled by one branch that returns. The base call above has already
            // handled error invalidation.
            if (context == (DataSourceChange.Data.Context)(RendaLia.Data.eContext.ActionToRun))
            {
                UpDateStatusControls();
                return;
            }

            if (context == (DataSourceChange.Data.Context)(RendaLia.Data.eContext.Changed))
            {
                // On Changed the module panel is emptied before the buttons are refreshed.
                ClearModule();
                UpDateStatusControls();
                return;
            }

            if (context == (DataSourceChange.Data.Context)(RendaLia.Data.eContext.ModuleAdded))
            {
                // Re-adds all manager items; AddModule skips those already shown.
                RefreshModules();
                return;
            }

            if (context == (DataSourceChange.Data.Context)(RendaLia.Data.eContext.RefreshTitle))
            {
                // arg[0] must be a boxed int, which is filled into the TimeToEnd_i label text.
                lbTimeToEnd.Text = Global.Instance.DefineLabels.GetValue(RendaLia.ID_Label.TimeToEnd_i, ((int)arg[0]).ToString());
                return;
            }

            if (context == (DataSourceChange.Data.Context)(RendaLia.Data.eContext.Information))
            {
                // Information shows arg[0] as the message, while Action below shows only the
                // context name.
                Global.Instance.ShowMessageTaskWindows(StyleManager, context.ToString(), arg[0].ToString());
                return;
            }

            if (context == (DataSourceChange.Data.Context)(RendaLia.Data.eContext.Action))
            {
                Global.Instance.ShowMessageTaskWindows(StyleManager, context.ToString());
                return;
            }

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            pnlModules.ScrollablePanel.WrapContents = true;
            RefreshModules();
            UpDateStatusControls();
        }

        protected override void OnClosed(EventArgs e)
        {
            // A scan still running is stopped before the window goes away.
            if (Manager.IsRun())
                Manager.Stop();
            base.OnClosed(e);
        }

        protected override LanguageElement[] GetLanguageElements()
        {
            return new Language.Data.LanguageElement[] { };
        }

        private void UpDateStatusControls()
        {
            if (InvokeRequired)
            {
                base.Invoke(new MethodInvoker(() => { UpDateStatusControls(); }));
                return;
            }

            // For example, while a scan is running with modules, Start and Clear are disabled,
            // Stop is enabled, and the spinner and time label show. When idle, Clear also needs
            // WithModules to be true.
            btReadInfo.Enabled = Manager.CanReadInfo();
            btStart.Enabled = !Manager.IsRun();
            btStop.Enabled = Manager.IsRun();
            btClear.Enabled = !Manager.IsRun() && Manager.WithModules();
            psWorking.Visible = Manager.IsRun();
            psWorking.Spinning = Manager.IsRun();
            lbTimeToEnd.Visible = Manager.IsRun();

            // With no modules both buttons hide. Otherwise exactly one shows: Collapse when
            // expanded and Expand when collapsed.
            btCollapse.Visible = Manager.WithModules();
            btExpand.Visible = Manager.WithModules();
            if (Manager.WithModules())
            {
                btCollapse.Visible = m_expanded;
                btExpand.Visible = !m_expanded;
            }

        }

        private void btReadInfo_Click(object sender, EventArgs e)
        {
            // A busy communication library makes the click do nothing. Otherwise the manager is
            // bound to this window before reading.
            if (RendaLia.Base.BaseManager.CommLibrary.IsBusy) return;
            Manager.Initialize(this);
            Manager.ReadInfo();
        }

        private void btStart_Click(object sender, EventArgs e)
        {
            // Same busy check and Initialize(this) as the read-info button, then the scan starts.
            if (RendaLia.Base.BaseManager.CommLibrary.IsBusy) return;
            Manager.Initialize(this);
            Manager.Start();
        }

        private void btStop_Click(object sender, EventArgs e)
        {
            Manager.Stop();
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            Manager.Clear();
        }

        private void RefreshModules()
        {
            // Each manager item is cast to IdentTable.
            foreach (IdentTable item in Manager.Items)
                AddModule(item);
        }

        private void AddModule(object tag)
        {

            if (InvokeRequired)
            {
                base.Invoke(new MethodInvoker(() => { AddModule(tag); }));
                return;
            }

            ModuleInfoControlEx ctrInfo;
            // The control is created before the duplicate check and disposed again when the tag is
            // already shown.
            ctrInfo = new ModuleInfoControlEx();
            if (!ContainsModule(tag))
            {
                ctrInfo.SetElement(tag, false, false);
                ctrInfo.StyleManager = StyleManager;
                this.ModuleInfoList.Add(ctrInfo);
                // The scroll bar is rechecked after each addition because the panel's content has
                // grown.
                pnlModules.CheckScrollBar();
            }
            else
                ctrInfo.Dispose();

        }

        private bool ContainsModule(object tag)
        {
            // A linear scan over the panel's children, asking each ModuleInfoControlEx whether it
            // holds the tag; other child types are ignored.
            foreach (object item in ModuleInfoList)
                if (item is ModuleInfoControlEx)
                {
                    ModuleInfoControlEx ctrInfo = item as ModuleInfoControlEx;
                    if (ctrInfo.Contains(tag))
                        return true;
                }
            return false;
        }

        private void ClearModule()
        {
            if (InvokeRequired)
            {
                base.Invoke(new MethodInvoker(() => { ClearModule(); }));
                return;
            }

            // Removes every module control from the scroll panel and rechecks the scroll bar.
            ModuleInfoList.Clear();
            pnlModules.CheckScrollBar();
        }

        private void btCollapse_Click(object sender, EventArgs e)
        {
            // The flag is set before UpDateStatusControls so the swapped button reads the new
            // state.
            m_expanded = false;
            UpDateStatusControls();
            ExpandModule();
        }

        private void btExpand_Click(object sender, EventArgs e)
        {
            m_expanded = true;
            UpDateStatusControls();
            ExpandModule();
        }

        private void ExpandModule()
        {
            // Only rechecks the panel's scroll bar.
            pnlModules.CheckScrollBar();
        }
    }
}
