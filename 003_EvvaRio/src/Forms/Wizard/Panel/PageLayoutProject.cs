/*
 * A wizard page that shows the project topology tree beside a modules tree. On load the topology
 * tree gets its filter, module dragging, label editing and the page's project before it is
 * initialized; the modules tree is initialized without context-menu commands. Saving freezes the
 * topology tree before the base save runs. The page reports busy while the bus manager is running
 * and always reports itself valid.
 */
using System.Windows.Forms;
using DataSourceChange.Data;
using RendaLia.Data;
using RendaLia.Enum;
using EvvaRio.CustomControls;

namespace EvvaRio.Forms.Wizard.Panel
{
    public partial class PageLayoutProject : PageBase
    {
        #region Constructor
        public PageLayoutProject()
        {
            InitializeComponent();
        }
        #endregion

        #region Override Function

        protected override void _load()
        {
            // The topology tree shows places, plans, rooms and the boards in them; any other node
            // kind is filtered out.
            var topologyFilter = TreeViewProject.eFilterNode.Domotica;
            // Filter and Project are both set before Initialize_Async is started.
            tvTopology.Filter = topologyFilter;
            tvTopology.EnableDragModule = true;
            tvTopology.LabelEdit = true;
            tvTopology.Project = m_project;
            tvTopology.Initialize_Async();

            // Commands are kept out of the modules tree's context menu.
            tvModules.CommandInContextMenu = false;
            tvModules.Initialize();
        }

        protected override void _save()
        {
            // FreezeOn is called on the topology tree before the base save runs.
            tvTopology.FreezeOn();
            base._save();
        }

        protected override void _cancel()
        {
            base._cancel();
        }

        protected override bool _isBusy()
        {
            // The page counts as busy whenever BusManager.IsRun returns true.
            return Global.Instance.BusManager.IsRun();
        }

        protected override bool _pageValid()
        {
            // This page never blocks the wizard on validation.
            return true;
        }

        protected override string _validatingMessage()
        {
            return base._validatingMessage();
        }

        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            // Title comes from the base page and is translated together with both labels.
            return new Language.Data.LanguageElement[] { Title, lbTopology, lbModules };
        }

        #endregion


    }
}
