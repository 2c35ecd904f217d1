/*
 * Shows the project topology in the left tree and uses the node picked there to fill the templates
 * tree on the right. Loading configures and attaches the topology tree, and saving freezes it
 * before the base save runs. The page counts as busy while the bus manager is running. Each
 * topology selection re-initializes the templates tree and enables it only when a usable channel
 * was found.
 */
using System;

namespace EvvaRio.Forms.Wizard.Panel
{
    public partial class PageTemplates : PageBase
    {
        #region Initialize
        /// <summary>
        /// Gives the page title and both header labels to the base page as its language elements.
        /// </summary>
        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            return new Language.Data.LanguageElement[]
            {
                Title,
                lbTopology,
                lbDriving
            };
        }
        public PageTemplates()
        {
            InitializeComponent();
        }
        protected override void _load()
        {
            // The flags are OR-combined into one filter value and set before Project and
            // Initialize_Async.
            tvTopology.Filter = CustomControls.TreeViewProject.eFilterNode.Domotica | CustomControls.TreeViewProject.eFilterNode.Module_Info
                | CustomControls.TreeViewProject.eFilterNode.Module_Inputs | CustomControls.TreeViewProject.eFilterNode.Module_Outputs
                | CustomControls.TreeViewProject.eFilterNode.Module_OutputsGeneral | CustomControls.TreeViewProject.eFilterNode.Module_LogicFunctions
                | CustomControls.TreeViewProject.eFilterNode.Node_NoSwap;
            // Overrides the designer's LabelEdit = false, so node labels become editable only once
            // the page has loaded.
            tvTopology.LabelEdit = true;
            tvTopology.EnableDragModule = true;
            tvTopology.Project = m_project;
            tvTopology.Initialize_Async();
            // Pumps pending window messages so the control can repaint after initialization
            // starts.
            System.Windows.Forms.Application.DoEvents();

        }
        #endregion

        #region Event
        protected override void _save()
        {
            // The topology tree is frozen first, then the base save runs.
            tvTopology.FreezeOn();
            base._save();
        }
        protected override void _cancel()
        {
            base._cancel();
        }
        protected override bool _isBusy()
        {
            return Global.Instance.BusManager.IsRun();
        }
        protected override bool _pageValid()
        {
            return base._pageValid();
        }
        protected override string _validatingMessage()
        {
            return base._validatingMessage();
        }
        #endregion

        #region User inputs
        /// <summary>
        /// The event sender is treated as the selected node. For a collection tag, only its first
        /// item feeds the templates tree: a PhysicalOutputs node with 3 items loads item 0 and
        /// enables the tree, while one with 0 items does not. A channel tag is used as it is.
        /// </summary>
        private void tvTopology_NodeSelected(object sender, EventArgs e)
        {
            bool available = false;
            System.Windows.Forms.Ex.TreeViewEx.TreeNodeEx node = sender as System.Windows.Forms.Ex.TreeViewEx.TreeNodeEx;
            if (node != null)
            {
                if (node.Tag is ObvaRo.Data.Project.PhysicalInputs)
                {
                    ObvaRo.Data.Project.PhysicalInputs phyInputs = node.Tag as ObvaRo.Data.Project.PhysicalInputs;
                    if (phyInputs.Count > 0)
                    {
                        tvTemplates.Initialize(phyInputs[0]);
                        available = true;
                    }
                }
                else if (node.Tag is ObvaRo.Data.Project.PhysicalOutputs)
                {
                    ObvaRo.Data.Project.PhysicalOutputs phyOutputs = node.Tag as ObvaRo.Data.Project.PhysicalOutputs;
                    if (phyOutputs.Count > 0)
                    {
                        tvTemplates.Initialize(phyOutputs[0]);
                        available = true;
                    }
                }
                else if (node.Tag is ObvaRo.Data.Project.GeneralOutputs)
                {
                    ObvaRo.Data.Project.GeneralOutputs genOutputs = node.Tag as ObvaRo.Data.Project.GeneralOutputs;
                    if (genOutputs.Count > 0)
                    {
                        tvTemplates.Initialize(genOutputs[0]);
                        available = true;
                    }
                }
                else if (node.Tag is ObvaRo.Data.Project.LogicFunctions)
                {
                    ObvaRo.Data.Project.LogicFunctions logFunctions = node.Tag as ObvaRo.Data.Project.LogicFunctions;
                    if (logFunctions.Count > 0)
                    {
                        tvTemplates.Initialize(logFunctions[0]);
                        available = true;
                    }
                }
                else if (node.Tag is ObvaRo.Interface.IChannel)
                {
                    tvTemplates.Initialize(node.Tag as ObvaRo.Interface.IChannel);
                    available = true;
                }
            }
            // A sender that is not a node, an unhandled tag or an empty collection leaves
            // available false, which disables the templates tree without re-initializing it.
            tvTemplates.Enabled = available;
        }
        #endregion
    }

}
