/*
 * Wizard page where a project tree and a connections grid feed a single editor panel. A selection
 * in either one is turned into a HashtableEx keyed by SubPanelManager.eTypeTable and passed to
 * ShowEditor, which asks SubPanelManager for a control and docks it in pnEditor. Null data, or
 * data that yields no control, leaves the panel empty. ShowEditor changes nothing while
 * Global.Instance.CheckInEditing returns true, so the current editor stays. The page registers for
 * the LoadTable and UpdateLogicFunctionFromWizard contexts and rebuilds the tree when either
 * arrives.
 */
using System;
using System.Windows.Forms;
using DataSourceChange.Data;
using EvvaRio.CustomControls;
using EvvaRio.Forms.Wizard.SubPanel;
using Language.Data;
using ObvaRo.Data.Project;
using ObvaRo.Interface;
using ObvaRo.Tools;
using RendaLia.Data;
using static System.Windows.Forms.Ex.TreeViewEx;
using Control = System.Windows.Forms.Control;

namespace EvvaRio.Forms.Wizard.Panel
{
    /// <summary>
    /// Customizations page: a channel or logic function picked in the tree, or a connection picked
    /// in the list, opens the settings editor SubPanelManager gives for it on the right.
    /// </summary>
    public class PageCustomizations : PageBase
    {
        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[] { Title, lbObjects, lbConnections, lbSettings };
        }

        public PageCustomizations()
        {
            InitializeComponent();
            // DesignMode is still false inside a constructor, so the LicenseManager check is what
            // detects the designer and keeps it from registering runtime events.
            if (DesignMode || System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
                return;
            // These registrations are what make OnRefreshElement receive the two contexts it
            // reacts to.
            RaiseEventAdd(eContext.LoadTable);
            RaiseEventAdd(eContext.UpdateLogicFunctionFromWizard);
        }

        protected override void _load()
        {
            tvObjects.Filter = TreeViewProject.eFilterNode.Domotica | TreeViewProject.eFilterNode.Module_Info
                | TreeViewProject.eFilterNode.Module_Inputs | TreeViewProject.eFilterNode.Module_Outputs
                | TreeViewProject.eFilterNode.Module_OutputsGeneral | TreeViewProject.eFilterNode.Module_LogicFunctions
                | TreeViewProject.eFilterNode.Node_NoSwap | TreeViewProject.eFilterNode.NoMenu_Physical
                | TreeViewProject.eFilterNode.NoMenu_Topology;
            tvObjects.LabelEdit = false;
            // The project is assigned before the tree is initialized, so the initialization works
            // on this page's project.
            tvObjects.Project = m_project;
            tvObjects.Initialize_Async();

            gridConnections.WithContextMenu(false);
            gridConnections.Initialize();
            // The page opens with no connection selected and, after the next line, an empty editor
            // panel.
            gridConnections.ClearSelection();

            ShowEditor(null);
        }

        protected override void _save()
        {
            tvObjects.FreezeOn();
            base._save();
        }

        protected override bool _isBusy()
        {
            return Global.Instance.BusManager.IsRun();
        }

        protected override void OnRefreshElement(object sender, Context context, object[] arg)
        {
            base.OnRefreshElement(sender, context, arg);
            // A saved logic function changes its text in the tree.
            if (context == eContext.LoadTable || context == eContext.UpdateLogicFunctionFromWizard)
                tvObjects.Initialize_Async();
        }

        /// <summary>
        /// A channel with a template gives that template, a logic function itself; anything
        /// else, or an empty channel, clears the editor.
        /// </summary>
        private void tvObjects_NodeSelected(object sender, EventArgs e)
        {
            // The handler gets the selected node as sender, not the tree.
            TreeNodeEx node = sender as TreeNodeEx;
            HashtableEx data = null;
            // An empty logic function is not sent to the editor by this branch.
            if (node != null && node.Tag is LogicFunction && !(node.Tag as LogicFunction).IsEmpty())
            {
                data = new HashtableEx();
                data.Add(SubPanelManager.eTypeTable.LogicFunction, node.Tag);
            }
            else if (node != null && node.Tag is IChannel)
            {
                // Example: a channel with no template gives None and clears the editor, and one
                // whose template data maps to Relay is also cleared. A channel whose type is any
                // other non-None value gets a Template entry and its editor.
                Template template = m_project.WizardManager.GetItem(node.Tag as IChannel);
                // The on/off and dimmer editors edit a connection's patterns: on/off outputs and
                // dimmers are customized from the connections list.
                ObjectVirtual.eType type = template == null ? ObjectVirtual.eType.None : Global.Instance.WizardSettings.GetType(template.Data);
                if (type != ObjectVirtual.eType.None && type != ObjectVirtual.eType.Relay && type != ObjectVirtual.eType.Dimmer
                    && type != ObjectVirtual.eType.LedOnOff && type != ObjectVirtual.eType.Led_like_Relay)
                {
                    data = new HashtableEx();
                    data.Add(SubPanelManager.eTypeTable.Template, template);
                }
            }
            ShowEditor(data);
        }

        private void gridConnections_SelectionChanged(object sender, EventArgs e)
        {
            // The sender is the selected Connection object, not the grid, so any other sender,
            // such as no selection, clears the editor.
            Connection connection = sender as Connection;
            HashtableEx data = null;
            if (connection != null)
            {
                data = new HashtableEx();
                data.Add(SubPanelManager.eTypeTable.Connection, connection);
            }
            ShowEditor(data);
        }

        /// <summary>
        /// Unsaved changes in the editor showing are dropped only once the user agrees.
        /// </summary>
        private void ShowEditor(HashtableEx data)
        {
            // ControlParent is static state on SubPanelManager, so every call points it back at
            // this page before anything else.
            SubPanelManager.ControlParent = this;
            if (Global.Instance.CheckInEditing())
                return;
            // Past the check, the previous editor's edits are given up, so the flag is cleared
            // before that editor is removed.
            SubPanelManager.Editing = false;

            // The old editor is removed even when the new data gives no control, which leaves the
            // panel empty.
            pnEditor.Controls.Clear();
            Control editor = data == null ? null : SubPanelManager.GetControl(data);
            if (editor == null)
                return;
            // Top docking keeps the editor at its own height, and pnEditor's AutoScroll scrolls it
            // when it is taller than the panel.
            editor.Dock = DockStyle.Top;
            pnEditor.Controls.Add(editor);
        }

        private void InitializeComponent()
        {
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.scLeft = new System.Windows.Forms.SplitContainer();
            this.lbObjects = new MetroFramework.Controls.MetroLabel();
            this.tvObjects = new EvvaRio.CustomControls.TreeViewProject();
            this.lbConnections = new MetroFramework.Controls.MetroLabel();
            this.gridConnections = new EvvaRio.CustomControls.GridView.GridConnections();
            this.lbSettings = new MetroFramework.Controls.MetroLabel();
            this.pnEditor = new System.Windows.Forms.Panel();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.scLeft.Panel1.SuspendLayout();
            this.scLeft.Panel2.SuspendLayout();
            this.scLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.Name = "scMain";
            this.scMain.Panel1.Controls.Add(this.scLeft);
            this.scMain.Panel2.Controls.Add(this.pnEditor);
            this.scMain.Panel2.Controls.Add(this.lbSettings);
            this.scMain.Size = new System.Drawing.Size(640, 400);
            this.scMain.SplitterDistance = 380;
            // 
            // scLeft
            // 
            this.scLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scLeft.Name = "scLeft";
            this.scLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.scLeft.Panel1.Controls.Add(this.tvObjects);
            this.scLeft.Panel1.Controls.Add(this.lbObjects);
            this.scLeft.Panel2.Controls.Add(this.gridConnections);
            this.scLeft.Panel2.Controls.Add(this.lbConnections);
            this.scLeft.Size = new System.Drawing.Size(380, 400);
            this.scLeft.SplitterDistance = 220;
            // 
            // labels
            // 
            this.lbObjects.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbObjects.Name = "lbObjects";
            this.lbObjects.Text = "Objects";
            this.lbConnections.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbConnections.Name = "lbConnections";
            this.lbConnections.Text = "Connections";
            this.lbSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbSettings.Name = "lbSettings";
            this.lbSettings.Text = "Settings";
            // 
            // tvObjects
            // 
            this.tvObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvObjects.Name = "tvObjects";
            this.tvObjects.NodeSelected += new System.EventHandler(this.tvObjects_NodeSelected);
            // 
            // gridConnections
            // 
            this.gridConnections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridConnections.Name = "gridConnections";
            this.gridConnections.SelectionChanged += new System.EventHandler(this.gridConnections_SelectionChanged);
            // 
            // pnEditor
            // 
            this.pnEditor.AutoScroll = true;
            this.pnEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEditor.Name = "pnEditor";
            // 
            // PageCustomizations
            // 
            this.Controls.Add(this.scMain);
            this.Name = "PageCustomizations";
            this.Size = new System.Drawing.Size(640, 400);
            this.scLeft.Panel1.ResumeLayout(false);
            this.scLeft.Panel2.ResumeLayout(false);
            this.scLeft.ResumeLayout(false);
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.SplitContainer scLeft;
        private MetroFramework.Controls.MetroLabel lbObjects;
        private EvvaRio.CustomControls.TreeViewProject tvObjects;
        private MetroFramework.Controls.MetroLabel lbConnections;
        private EvvaRio.CustomControls.GridView.GridConnections gridConnections;
        private MetroFramework.Controls.MetroLabel lbSettings;
        private System.Windows.Forms.Panel pnEditor;
    }
}
