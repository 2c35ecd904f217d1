/*
 * Shows a project as a tree of places, plans, rooms and modules, and each module's channels, and
 * lets the user add, rename, delete, move, link and drag nodes. The Filter flags decide which
 * levels and extras are built, which context menu each node gets, what is drawn over it and which
 * drops are accepted. Notifications registered in the constructor arrive in OnRefreshElement,
 * which either rebuilds the whole tree through InitializeTreeView or refreshes one node found by
 * its tag. Nodes are built top-down by CreatePlace, CreatePlan, CreateRoom and CreateModule, and
 * every node keeps its data object in Tag, which later lookups, menus, drawing and drops rely on.
 * Edits made in the tree are written back to those data objects and announced with RaiseEvent and
 * RaiseEventSave.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Ex;
using static System.Windows.Forms.Ex.TreeViewEx;
using DrawTreeNodeEventArgs = System.Windows.Forms.Ex.TreeViewEx.DrawTreeNodeEventArgs;
using DrawTreeNodeEventHandler = System.Windows.Forms.Ex.TreeViewEx.DrawTreeNodeEventHandler;
using NodeLabelEditEventArgs = System.Windows.Forms.Ex.TreeViewEx.NodeLabelEditEventArgs;
using TreeNodeMouseClickEventArgs = System.Windows.Forms.Ex.TreeViewEx.TreeNodeMouseClickEventArgs;
using TreeViewEventArgs = System.Windows.Forms.Ex.TreeViewEx.TreeViewEventArgs;
using Priletix.Controls;
using EvvaRio.Forms;
using EvvaRio.Tools;
using EvvaRio.Forms.Wizard;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Enum;
using ObvaRo.Interface;
using DataSourceChange;
using static ObvaRo.Enum.Tables;
using MetroFramework.Forms;
using static ObvaRo.Data.Project.TemplateManager;
using static ObvaRo.Data.Project.Commands;
using EvvaRio.Properties;
using ObvaRo.Data.Configuration;
using RendaLia;
using DataSourceChange.Data;
using RendaLia.Data;
using RendaLia.Enum;
using Module = ObvaRo.Data.Project.Module;
using Physical = ObvaRo.Data.Project.Physical;
using Control = System.Windows.Forms.Control;
using ID_Label = RendaLia.ID_Label;

namespace EvvaRio.CustomControls
{
    public partial class TreeViewProject : UserControlRefreshable
    {
        #region Member Data

        /// <summary>
        /// Bit flags for Filter. Each named member is a single bit, so members combine with |. The
        /// last five are combinations, and FilterUseNode needs every bit of its argument to be set,
        /// so testing a combination alone needs all of its members.
        /// </summary>
        [Flags]
        public enum eFilterNode : int
        {
            None = 0,
            /// <summary>
            /// Makes the tree's roots the project's places. Without it, but with Modules set, the
            /// roots are the project's modules instead.
            /// </summary>
            Places = 0x00001,
            Plans = 0x00002,
            Rooms = 0x00004,
            Modules = 0x00008,
            /// <summary>
            /// Gates all per-module content in CreateModule. With this bit clear, module nodes have
            /// no children at all.
            /// </summary>
            Module_Info = 0x00010,
            Module_Inputs = 0x00080,
            Module_Outputs = 0x00100,
            Module_Outputs_Commands = 0x00200,
            Module_Outputs_Pattern = 0x00400,
            /// <summary>
            /// Lists a module's non-empty inputs directly under the module. It also tightens the
            /// join rules for outputs and logic functions, and it sets the link direction in
            /// drag-and-drop.
            /// </summary>
            Module_Info_Stimuli_Input = 0x00800,
            Module_Info_Stimuli_Output = 0x01000,
            Module_Info_Actuators = 0x02000,
            Menu_Module = 0x04000,
            /// <summary>
            /// Turns on the link-count badge and the selection arrow drawn over channel and
            /// virtual-object nodes.
            /// </summary>
            Node_WithStatus = 0x08000,
            /// <summary>
            /// Removes the context menu from place, plan and room nodes, and blocks the root menu
            /// shown on a right-click with nothing selected.
            /// </summary>
            NoMenu_Topology = 0x10000,
            /// <summary>
            /// Removes every context menu, because GetContextMenu tests it before choosing between
            /// cmsPhysical and cmRoot.
            /// </summary>
            NoMenu_Physical = 0x20000,
            /// <summary>
            /// Makes drops from another tree create connections between virtual objects, instead of
            /// applying a template to a channel.
            /// </summary>
            LinkByExtern = 0x40000,
            DomoticObject = 0x80000,
            /// <summary>
            /// Blocks every topology move and channel swap, both in CanDragEffect and in the drop
            /// handler. Drops from other trees still run.
            /// </summary>
            Node_NoSwap = 0x100000,
            /// <summary>
            /// Module roots then show one node per virtual object in place of each raw channel.
            /// </summary>
            JoinObjectVirtual = 0x200000,
            Node_Update_Available = 0x400000,
            Module_OutputsGeneral = 0x800000,
            Module_LogicFunctions = 0x1000000,
            Module_Info_Stimuli_LogicFunctions = 0x2000000,


            /// <summary>
            /// All three topology levels. Domotica adds modules, and DomoticaEx adds the input bit,
            /// which the draw handlers use to skip their overlays.
            /// </summary>
            Topology = Places | Plans | Rooms,
            Domotica = Topology | Modules,
            DomoticaEx = Domotica | Module_Info_Stimuli_Input,
            ConfigurationModules = Places | Modules | Module_Info | Menu_Module,
            /// <summary>
            /// Requires all five member bits when tested with FilterUseNode, not just any one of
            /// them.
            /// </summary>
            Connections = Modules | Module_Info | Module_Info_Stimuli_Input | Module_Info_Stimuli_Output | Module_Info_Actuators
        }


        /// <summary>
        /// Static, so one zoom value is shared by every instance of this control.
        /// </summary>
        private static int m_zoom;
        /// <summary>
        /// Static and shared across instances, like m_zoom.
        /// </summary>
        private static Font m_zoomFont;
        /// <summary>
        /// Queue of channel tags still to be renamed in turn. BeginEdit(ObjectVirtual) fills it,
        /// and each AfterLabelEdit takes the next one off the front through ContinueEditByTagArray.
        /// </summary>
        private ArrayList m_tagEdit = new ArrayList();
        /// <summary>
        /// Written by the EnableDragModule setter. The getter reports the inner tree's AllowDrop
        /// instead.
        /// </summary>
        private bool m_enableDragModule;
        private eFilterNode m_filter;
        private IProject m_project;
        /// <summary>
        /// When true, empty channels are left out of the Inputs, Outputs, General Outputs and
        /// logic-function groups built by CreateModule.
        /// </summary>
        private bool m_filterIOEmpty;
        /// <summary>
        /// While true, OnRefreshElement ignores every notification. FreezeOn sets it, and
        /// FreezeOff, Initialize and Initialize_Async clear it.
        /// </summary>
        private bool m_freeze;
        /// <summary>
        /// When true, RefreshNodeStatus pumps the message loop, and both custom draw handlers
        /// return without drawing.
        /// </summary>
        private bool m_loading;

        protected ObvaRo.Data.Project.SettingManager SettingManager { get { return Global.Instance.SettingManager; } }
        /// <summary>
        /// Read through Project, so the project has to be set before any member that uses it.
        /// </summary>
        protected IWizardManager WizardManager { get { return Project.WizardManager; } }

        /// <summary>
        /// The node marked as the current drop target during DragOver. ResetNodeEdit restores its
        /// back colour and clears it, and each full build clears it too.
        /// </summary>
        TreeNodeEx m_nodeEdit;
        #endregion

        #region Member Properties

        protected static int Zoom
        {
            get { return m_zoom; }
            set { m_zoom = value; }
        }

        /// <summary>
        /// Static, so a font set here is visible to every instance.
        /// </summary>
        public static Font ZoomFont
        {
            get { return m_zoomFont; }
            set { m_zoomFont = value; }
        }


        private UserInterfaceSettings UISettings
        {
            get { return Global.Instance.UserInterfaceSettings; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// InitializeComponent must run first so the child controls exist. The rest is runtime-only
        /// setup, which is skipped when the designer hosts the control.
        /// </summary>
        public TreeViewProject()
        {
            InitializeComponent();

            // Ignores the rest of this procedure if the control is in design mode.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || this.DesignMode)
                return;
            BorderStyle = BorderStyle.FixedSingle;

            #region Insert wizard events
            // Registers the contexts that OnRefreshElement reacts to. A context not added here is
            // not handled by that method.
            RaiseEventAdd(eContext.Load_Prj);
            RaiseEventAdd(eContext.ModuleInitialize);
            RaiseEventAdd(eContext.Module_Changed);
            RaiseEventAdd(eContext.Refresh_Prj_Layout);
            RaiseEventAdd(eContext.ModuleAlarmStatus);
            RaiseEventAdd(eContext.ModuleConnectionStatus);
            RaiseEventAdd(eContext.SimulationData);
            RaiseEventAdd(eContext.WizardTemplateDelete);
            RaiseEventAdd(eContext.WizardConnectionRefresh);
            RaiseEventAdd(eContext.ModuleChannelVariables);
            RaiseEventAdd(eContext.ModuleChannelChanged);
            #endregion

            // Attached in code rather than in InitializeComponent. The handler starts a label edit
            // on F2.
            this.treeView.KeyDown
                += new System.Windows.Forms.KeyEventHandler(this.tvRoot_KeyDown);
        }
        #endregion

        #region Events
        #endregion

        #region Event handlers
        /// <summary>
        /// Relabels the menu items from the language table. Both Delete entries and both Rename
        /// entries share the same labels.
        /// </summary>
        protected override void OnSelectLanguage()
        {
            base.OnSelectLanguage();

            addToolStripMenuItem.Text = Global.Instance.GetStringLanguage(ID_Label.Add);
            imageToolStripMenuItem.Text = Global.Instance.GetStringLanguage(ID_Label.Image);
            deleteToolStripMenuItem.Text = Global.Instance.GetStringLanguage(ID_Label.Delete);
            moveToolStripMenuItem.Text = Global.Instance.GetStringLanguage(ID_Label.Move);
            renameToolStripMenuItem.Text = Global.Instance.GetStringLanguage(ID_Label.Rename);
            linkToolStripMenuItem.Text = Global.Instance.GetStringLanguage(ID_Label.LinkTo);
            unlinkToolStripMenuItem.Text = Global.Instance.GetStringLanguage(ID_Label.Unlink);
            propertyToolStripMenuItem.Text = Global.Instance.GetStringLanguage(ID_Label.Property);
            showOneSelfToolStripMenuItem.Text = Global.Instance.GetStringLanguage(ID_Label.ShowOneself);
            deleteTemplateToolStripMenuItem.Text = Global.Instance.GetStringLanguage(ID_Label.Delete);
            renametoolStripMenuItem1.Text = Global.Instance.GetStringLanguage(ID_Label.Rename);
        }

        /// <summary>
        /// True only when every bit of node is also set in Filter. With Filter = Domotica, Topology
        /// returns true, while DomoticaEx returns false because its Module_Info_Stimuli_Input bit
        /// is missing. None always returns true, since anything AND 0 equals 0.
        /// </summary>
        private bool FilterUseNode(eFilterNode node)
        {
            if ((Filter & node) == node)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Handles each registered context with its own if, not else-if. Contexts are compared one
        /// by one, and arg holds the notification's payload, whose meaning depends on the context.
        /// </summary>
        protected override void OnRefreshElement(object sender, Context context, object[] arg)
        {
            base.OnRefreshElement(sender, context, arg);
            if (m_freeze)
                return;
            // Runs before the null check below, so a project load fills in Project even when this
            // control had none yet.
            if (context == eContext.Load_Prj)
            {
                Project = Global.Instance.Project;
                InitializeTreeView(Project.Places, true);
            }
            // Every context handled below needs a loaded project.
            if (Project == null)
                return;

            if (context == eContext.ModuleInitialize)
            {
                InitializeTreeView(Project.Places, true);
            }
            // arg[0] is the changed data object. The node is found by its tag, and a plain refresh
            // redraws its image and text.
            if (context == eContext.Module_Changed)
            {
                TreeNodeEx tag = GetNodeByTag(arg[0]);
                if (tag != null)
                {
                    RefreshNode(tag);
                }
            }
            if (context == eContext.WizardTemplateDelete)
            {
                treeView.Invalidate();
            }
            if (context == eContext.Refresh_Prj_Layout)
            {
                InitializeTreeView(Project.Places, true);
            }
            // Scrolls the affected virtual object into view. Input-stimulus trees use the
            // connection's ChannelIn side, and actuator trees use ChannelOut. Both blocks run when
            // both bits are set.
            if (context == eContext.WizardConnectionRefresh)
            {
                if (FilterUseNode(eFilterNode.Module_Info_Stimuli_Input))
                {
                    Connection connection = arg[0] as Connection;
                    if (connection != null)
                    {
                        ObjectVirtual ov = WizardManager.GetObjectVirtual(connection.ChannelIn, connection);
                        TreeNodeEx tn = GetNodeByTag(ov);
                        // The visibility check avoids scrolling when the node is already on
                        // screen.
                        if (tn != null && !treeView.IsVisible(tn))
                        {
                            tn.EnsureVisible();
                        }
                    }
                    treeView.Invalidate();
                }
                if (FilterUseNode(eFilterNode.Module_Info_Actuators))
                {
                    Connection connection = arg[0] as Connection;
                    if (connection != null)
                    {
                        ObjectVirtual ov = WizardManager.GetObjectVirtual(connection.ChannelOut, connection);
                        TreeNodeEx tn = GetNodeByTag(ov);
                        if (tn != null && !treeView.IsVisible(tn))
                        {
                            tn.EnsureVisible();
                        }
                    }
                    treeView.Invalidate();
                }
            }
            if (context == eContext.ModuleChannelVariables)
            {
                treeView.Invalidate();
            }
            if (context == eContext.ModuleChannelChanged)
            {
                // A channel set, emptied or renamed in its module's editor (arg[1]): its node and
                // its group's used/total count follow it.
                TreeNodeEx tag = GetNodeByTag(arg[1]);
                if (tag != null)
                {
                    RefreshNode(tag);
                    RefreshNodeText(tag.Parent);
                }
            }
            // Alarm, connection-status and simulation updates rebuild the node from its tag,
            // through RefreshNode with recreate set, so its children and icons reflect the new
            // state.
            if (context == eContext.ModuleAlarmStatus)
            {
                TreeNodeEx tag = GetNodeByTag(arg[0]);
                if (tag != null)
                {
                    RefreshNode(tag, true);
                }
            }
            if (context == eContext.ModuleConnectionStatus)
            {
                TreeNodeEx tag = GetNodeByTag(arg[0]);
                if (tag != null)
                {
                    RefreshNode(tag, true);
                }
            }
            if (context == eContext.SimulationData)
            {
                TreeNodeEx tag = GetNodeByTag(arg[0]);
                if (tag != null)
                {
                    RefreshNode(tag, true);
                }
            }
        }

        /// <summary>
        /// Reading returns the inner tree's AllowDrop, and the drag handlers gate on this getter.
        /// The setter only stores the value in m_enableDragModule.
        /// </summary>
        public bool EnableDragModule
        {
            get { return treeView.AllowDrop; }
            set { m_enableDragModule = value; }
        }

        /// <summary>
        /// Passes straight through to the inner tree. Rename menus, F2 and the Rename visibility
        /// all read it.
        /// </summary>
        public bool LabelEdit
        {
            get { return treeView.LabelEdit; }
            set { treeView.LabelEdit = value; }
        }

        /// <summary>
        /// While true, expand and collapse events do not write the Collapse state back to the data
        /// objects.
        /// </summary>
        bool m_manual;
        /// <summary>
        /// Plain auto-property, not connected to the inner tree's ShowLine.
        /// </summary>
        public bool ShowLine { get; set; }


        /// <summary>
        /// Read when nodes are built, when menus open, when nodes are drawn and when drops happen.
        /// Changing it affects existing nodes only after a rebuild.
        /// </summary>
        public eFilterNode Filter
        {
            get { return m_filter; }
            set { m_filter = value; }
        }

        public IProject Project { get { return m_project; } set { m_project = value; } }
        #endregion

        #region Context menu
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Ignores the rest of this procedure if the control is in design mode.
            if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime || this.DesignMode))
                return;
        }
        public bool FilterIOEmpty
        {
            get { return m_filterIOEmpty; }
            set { m_filterIOEmpty = value; }
        }
        #endregion

        #region Populate Async
        /// <summary>
        /// Thrown by IsCancelAsync to unwind out of the nested Create* calls in one step. Both
        /// build methods catch it, so a cancelled build still ends with ExpandAll and a selection
        /// notification.
        /// </summary>
        class ExceptionCancel : Exception
        {
            public ExceptionCancel()
                : base()
            { }

        }
        /// <summary>
        /// Throws only while the worker is busy and cancellation has been requested. A build run on
        /// the UI thread through the worker's Invoke still counts as busy, so it can be cancelled
        /// too.
        /// </summary>
        void IsCancelAsync()
        {
            if (bwPopulate.IsBusy && bwPopulate.CancellationPending)
                throw new ExceptionCancel();
        }
        /// <summary>
        /// Requests cancellation before freezing, so a running build stops at its next
        /// IsCancelAsync check. Refresh notifications are then ignored until FreezeOff.
        /// </summary>
        public void FreezeOn()
        {
            bwPopulate.CancelAsync();
            m_freeze = true;
        }
        public void FreezeOff()
        {
            m_freeze = false;
        }
        /// <summary>
        /// Runs on the worker thread and passes checkVisible as false. InitializeTreeView_Async
        /// then marshals the build to the UI thread.
        /// </summary>
        private void bwPopulate_DoWork(object sender, DoWorkEventArgs e)
        {
            InitializeTreeView_Async(Project.Places, false);
        }
        private void bwPopulate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        /// <summary>
        /// Must be called in pairs, true then false. The false call ends the batched update and
        /// also forces an immediate repaint.
        /// </summary>
        void SuspendLayoutTreeView(bool suspend)
        {
            if (suspend)
            {
                treeView.BeginUpdate();
            }
            else
            {
                treeView.EndUpdate();
                treeView.Refresh();
            }
        }
        /// <summary>
        /// Does nothing if a background build is already running. Otherwise it unfreezes and starts
        /// the worker.
        /// </summary>
        public void Initialize_Async()
        {
            if (bwPopulate.IsBusy)
                return;
            FreezeOff();
            bwPopulate.RunWorkerAsync();
        }
        /// <summary>
        /// Synchronous build on the calling thread. It requires Project to be set.
        /// </summary>
        public void Initialize()
        {
            FreezeOff();
            InitializeTreeView(Project.Places, false);
        }
        /// <summary>
        /// Clears the tree and rebuilds its roots, either from places (Places bit) or from
        /// Project.Modules (Modules bit without Places). With neither bit set, the tree stays
        /// empty. Updates are batched between the two SuspendLayoutTreeView calls.
        /// </summary>
        void InitializeTreeView(ObvaRo.Data.Base_Class.MyBaseDataList<ObvaRo.Data.Project.Place> list, bool checkVisible = true)
        {
            m_nodeEdit = null;
            SuspendLayoutTreeView(true);
            treeView.Nodes.Clear();
            try
            {
                if (FilterUseNode(eFilterNode.Places))
                {
                    foreach (Place item in list)
                    {
                        IsCancelAsync();
                        if (FilterUseNode(eFilterNode.Places))
                        {
                            TreeNodeEx node = CreatePlace(item);
                            RefreshNodeStatus(node);
                            treeView.Nodes.Add( node,false );
                        }
                    }
                }
                else if (FilterUseNode(eFilterNode.Modules))
                {
                    ModuleList modules = Project.Modules;
                    foreach (Module item in modules)
                    {
                        IsCancelAsync();
                        // With JoinObjectVirtual set, each module root lists virtual objects
                        // instead of raw channels.
                        bool join = FilterUseNode(eFilterNode.JoinObjectVirtual);
                        TreeNodeEx node = CreateModule(item, join);
                        // Module roots are added only when they have children. A module whose
                        // channels are all empty, and which gets no group nodes, is left out.
                        if (node.Nodes.Count != 0)
                        {
                            RefreshNodeStatus(node);
                            treeView.Nodes.Add( node,false );
                        }
                    }
                }
            }
            catch (ExceptionCancel)
            {
            }
            treeView.ExpandAll();
            SuspendLayoutTreeView(false);
            // Selection is usually null after Nodes.Clear, so this mostly disables the expand and
            // collapse buttons and tells NodeSelected listeners.
            OnNodeSelected();
        }

        void SetZoom()
        {
        }

        /// <summary>
        /// On the UI thread it builds inline, checking visibility and without batching updates.
        /// From the worker thread InvokeRequired is true, so it runs InitializeTreeView on the UI
        /// thread instead.
        /// </summary>
        void InitializeTreeView_Async(ObvaRo.Data.Base_Class.MyBaseDataList<ObvaRo.Data.Project.Place> list, bool checkVisible = true)
        {
            if (!InvokeRequired)
            {
                // Returns before clearing, so the old tree stays in place when the control is not
                // visible to the user.
                if (checkVisible && !IsControlVisibleToUser(this))
                    return;
                m_nodeEdit = null;
                treeView.Nodes.Clear();
                try
                {
                    if (FilterUseNode(eFilterNode.Places))
                    {
                        foreach (Place item in list)
                        {
                            IsCancelAsync();
                            if (FilterUseNode(eFilterNode.Places))
                            {
                                TreeNodeEx node = CreatePlace(item);
                                RefreshNodeStatus(node);
                                treeView.Nodes.Add( node,false );
                            }
                        }
                    }
                    else if (FilterUseNode(eFilterNode.Modules))
                    {
                        ModuleList modules = Project.Modules;
                        foreach (Module item in modules)
                        {
                            IsCancelAsync();
                            bool join = FilterUseNode(eFilterNode.JoinObjectVirtual);
                            TreeNodeEx node = CreateModule(item, join);
                            if (node.Nodes.Count != 0)
                            {
                                RefreshNodeStatus(node);
                                treeView.Nodes.Add( node,false );
                            }

                        }
                    }


                }
                catch (ExceptionCancel)
                {
                }
                treeView.ExpandAll();
                OnNodeSelected();
            }
            else
            {
                // Invoke blocks the worker until the UI-thread build finishes. bwPopulate
                // therefore stays busy for the whole build, which lets IsCancelAsync see a
                // cancellation.
                Invoke(
                    (MethodInvoker)delegate
                    {
                        InitializeTreeView(list, checkVisible);
                    }
                );
            }
        }
        #endregion

        #region Create
        /// <summary>
        /// Generic node factory. The text comes from ToString and the tag is the item itself, then
        /// a custom draw hook, a context menu and an image are attached. A null image is looked up
        /// from the tag.
        /// </summary>
        TreeNodeEx CreateNode(object item, Image image = null)
        {
            TreeNodeEx node = new TreeNodeEx() { Text = item.ToString(), Tag = item };
            SetNodeDrawEvent(node, item);
            SetContextMenu(node);
            SetImage(node, image);
            return node;
        }

        /// <summary>
        /// Factory for group nodes such as Inputs or Commands, whose tag is a list. No draw hook is
        /// attached, and the context menu is chosen from the tag's type.
        /// </summary>
        TreeNodeEx CreateNode(string item, Image image, object tag)
        {
            TreeNodeEx node = new TreeNodeEx() { Text = item, Tag = tag };
            SetContextMenu(node);
            SetImage(node, image);
            return node;
        }

        /// <summary>
        /// Each level adds its children only when the next level's bit is set. CreatePlace calls
        /// CreatePlan, which calls CreateRoom, which calls CreateModule.
        /// </summary>
        TreeNodeEx CreatePlace(Place item)
        {
            TreeNodeEx node = CreateNode(item);
            if (FilterUseNode(eFilterNode.Plans))
            {
                foreach (Plan plan in item.Items)
                {
                    node.Nodes.Add(CreatePlan(plan),false);
                }
            }
            RefreshNodeStatus(node);
            return node;
        }

        TreeNodeEx CreatePlan(Plan item)
        {
            TreeNodeEx node = CreateNode(item);
            if (FilterUseNode(eFilterNode.Rooms))
            {
                foreach (Room room in item.Items)
                {
                    node.Nodes.Add(CreateRoom(room),false);
                }
            }
            RefreshNodeStatus(node);
            return node;
        }

        TreeNodeEx CreateRoom(Room item)
        {
            TreeNodeEx node = CreateNode(item);
            if (FilterUseNode(eFilterNode.Modules))
            {
                foreach (Module module in item.Items)
                {
                    node.Nodes.Add(CreateModule(module),false);
                }
            }
            RefreshNodeStatus(node);
            return node;
        }

        /// <summary>
        /// Builds a module node and, under Module_Info, its channel children in two styles. Flat
        /// stimulus children come first, then grouped Inputs, Outputs, General Outputs and
        /// logic-function nodes. listJoinObject records the virtual objects already added, so an
        /// object spanning several channels appears once.
        /// </summary>
        TreeNodeEx CreateModule(Module item, bool join = false)
        {
            ArrayList listJoinObject = new ArrayList();
            // The module's icon is the owner image of its ident, rather than the type-based image
            // used elsewhere.
            TreeNodeEx moduleNode = CreateNode(item, item.Ident.Owner.Image);

            if (FilterUseNode(eFilterNode.Module_Info))
            {
                #region Stimuli Inputs
                if (FilterUseNode(eFilterNode.Module_Info_Stimuli_Input))
                {
                    foreach (PhysicalInput cIn in item.Inputs)
                    {
                        if (!cIn.IsEmpty())
                        {
                            TreeNodeEx childNode = CreateInput(cIn);
                            if (join)
                            {
                                // Create object virtual
                                ObjectVirtual ov = WizardManager.GetObjectVirtual(cIn);
                                // In join mode, an input is skipped when its virtual object's code
                                // is not an input relationship, or when that object was already
                                // added. The continue skips the Add as well, so no raw channel
                                // node is added in its place.
                                if (!Global.Instance.WizardSettings.Relationships.ContainsCode(ov.Info.Code, ePhysical.Input) || listJoinObject.Contains(ov))
                                    continue;
                                listJoinObject.Add(ov);
                                childNode = CreateVirtualObject(ov);
                            }
                            moduleNode.Nodes.Add(childNode,false);
                        }
                    }
                }
                #endregion

                #region Stimuli Outputs + Actuators
                // Outputs are listed when either the output-stimulus bit or the actuator bit is
                // set.
                if (FilterUseNode(eFilterNode.Module_Info_Stimuli_Output) || FilterUseNode(eFilterNode.Module_Info_Actuators))
                {
                    foreach (PhysicalOutput cOut in item.Outputs)
                    {
                        if (!cOut.IsEmpty())
                        {
                            TreeNodeEx childNode = CreateChannelOutput(cOut);
                            if (join)
                            {
                                // Create object virtual
                                ObjectVirtual ov = WizardManager.GetObjectVirtual(cOut);
                                // Output virtual objects without linked variables are skipped in
                                // join mode.
                                if (!ov.VariablesLink.HasItems(false) )
                                    continue;
                                // The relationship check applies only in trees that also show
                                // input stimuli.
                                if( FilterUseNode( eFilterNode.Module_Info_Stimuli_Input ) && 
                                    !Global.Instance.WizardSettings.Relationships.ContainsCode(ov.Info.Code, ePhysical.Output) )
                                    continue;
                                if (listJoinObject.Contains(ov))
                                    continue;
                                listJoinObject.Add(ov);
                                childNode = CreateVirtualObject(ov);
                            }
                            // The top border marks the first entry of the Outputs list. If that
                            // first output is empty it is not added, so no border is drawn for
                            // this list.
                            if (item.Outputs.IndexOf(cOut) == 0)
                                childNode.BorderTop = true;
                            moduleNode.Nodes.Add(childNode,false);
                        }
                    }
                    // General outputs follow the same join rules as outputs, except for the
                    // linked-variables check.
                    foreach (GeneralOutput gOut in item.OutputsGeneral)
                    {
                        if (!gOut.IsEmpty())
                        {
                            TreeNodeEx childNode = CreateChannelOutput(gOut);
                            if (join)
                            {
                                // Create object virtual
                                ObjectVirtual ov = WizardManager.GetObjectVirtual(gOut);
                                if (FilterUseNode(eFilterNode.Module_Info_Stimuli_Input) &&
                                    !Global.Instance.WizardSettings.Relationships.ContainsCode(ov.Info.Code, ePhysical.Output))
                                    continue;
                                if (listJoinObject.Contains(ov))
                                    continue;
                                listJoinObject.Add(ov);
                                childNode = CreateVirtualObject(ov);
                            }
                            if (item.OutputsGeneral.IndexOf(gOut) == 0)
                                childNode.BorderTop = true;
                            moduleNode.Nodes.Add(childNode,false);
                        }
                    }
                }
                #endregion
                #region Stimuli Logic Functions
                // Logic functions appear only while the project is in wizard mode.
                if (FilterUseNode(eFilterNode.Module_Info_Stimuli_LogicFunctions))
                {
                    if ( Project.WizardMode)
                    {
                        foreach (LogicFunction cLogicFunction in item.LogicFunctions)
                        {
                            if (!cLogicFunction.IsEmpty())
                            {
                                TreeNodeEx childNode = CreateLogicFunction(cLogicFunction);
                                if (join)
                                {
                                    // Create object virtual
                                    ObjectVirtual ov = WizardManager.GetObjectVirtual(cLogicFunction);
                                    if (FilterUseNode(eFilterNode.Module_Info_Stimuli_Input) &&
                                        !Global.Instance.WizardSettings.Relationships.ContainsCode(ov.Info.Code, ePhysical.LogicalFunction))
                                        continue;
                                    if (listJoinObject.Contains(ov))
                                        continue;
                                    listJoinObject.Add(ov);
                                    childNode = CreateVirtualObject(ov);
                                }
                                moduleNode.Nodes.Add(childNode,false);
                            }
                        }
                    }
                }
                #endregion

                #region Inputs + Outputs
                // The group node is created for any non-empty list. Its tag is the list itself,
                // and the label, used/total count and icon come from RefreshNodeText and the
                // resources. It starts expanded when at least one channel is set, and collapsed
                // otherwise.
                if (FilterUseNode(eFilterNode.Module_Inputs))
                {
                    if( item.Inputs.AtLeastSet () || item.Inputs.Count != 0 )
                    {
                        TreeNodeEx inputs = CreateNode(Global.Instance.DefineLabels.GetValue(ID_Label.TREENODE_INPUTS), 
                            EvvaRio.Properties.Resources.inputs, item.Inputs);
                        moduleNode.Nodes.Add(inputs,false);
                        // Inputs
                        foreach (PhysicalInput cIn in item.Inputs)
                        {
                            // Keeps every channel unless FilterIOEmpty is set, in which case only
                            // non-empty channels are kept.
                            if (!cIn.IsEmpty() || !FilterIOEmpty)
                            {
                                TreeNodeEx childNode = CreateInput(cIn);
                                RefreshNodeStatus(childNode);
                                inputs.Nodes.Add(childNode,false);
                            }
                        }
                        RefreshNodeStatus(inputs);
                        // Replaces the group's text with its label followed by the list's
                        // used/total count.
                        RefreshNodeText(inputs);
                        if (item.Inputs.AtLeastSet())
                            inputs.Expand();
                        else
                            inputs.Collapse();
                    }
                }
                #endregion

                if (FilterUseNode(eFilterNode.Module_Outputs))
                {
                    if (item.Outputs.AtLeastSet() || item.Outputs.Count != 0)
                    {
                        TreeNodeEx outputs = CreateNode(Global.Instance.DefineLabels.GetValue(ID_Label.TREENODE_OUTPUTS),
                            EvvaRio.Properties.Resources.outputs, item.Outputs);
                        moduleNode.Nodes.Add(outputs,false);
                        // Outputs
                        foreach (PhysicalOutput cOut in item.Outputs)
                        {
                            if (!cOut.IsEmpty() || !FilterIOEmpty)
                            {
                                TreeNodeEx childNode = CreateChannelOutput(cOut);
                                RefreshNodeStatus(childNode);
                                outputs.Nodes.Add(childNode,false);
                            }
                        }
                        RefreshNodeStatus(outputs);
                        RefreshNodeText(outputs);
                        if (item.Outputs.AtLeastSet())
                            outputs.Expand();
                        else
                            outputs.Collapse();
                    }
                }
                // General outputs also need the wizard library to report at least one set entry in
                // the list, or no group is created.
                if (FilterUseNode(eFilterNode.Module_OutputsGeneral))
                {
                    if (item.OutputsGeneral.AtLeastSet() || item.OutputsGeneral.Count != 0)
                    {
                        if (Global.Instance.WizardLibrary.AtLeastSet(item.OutputsGeneral))
                        {
                            TreeNodeEx outputs = CreateNode(Global.Instance.DefineLabels.GetValue(ID_Label.TREENODE_GENERAL_OUTPUTS),
                                EvvaRio.Properties.Resources.generalOutputItem1, item.OutputsGeneral);
                            moduleNode.Nodes.Add(outputs, false);
                            // Outputs
                            foreach (GeneralOutput cOut in item.OutputsGeneral)
                            {
                                if (!cOut.IsEmpty() || !FilterIOEmpty)
                                {
                                    TreeNodeEx childNode = CreateChannelOutput(cOut);
                                    RefreshNodeStatus(childNode);
                                    outputs.Nodes.Add(childNode, false);
                                }
                            }
                            RefreshNodeStatus(outputs);
                            RefreshNodeText(outputs);
                            if (item.OutputsGeneral.AtLeastSet())
                                outputs.Expand();
                            else
                                outputs.Collapse();
                        }
                    }
                }
                if (FilterUseNode(eFilterNode.Module_LogicFunctions))
                {
                    if (Project.WizardMode)
                    {
                        if (item.LogicFunctions.AtLeastSet() || item.LogicFunctions.Count != 0)
                        {
                            if (Global.Instance.WizardLibrary.AtLeastSet(item.LogicFunctions))
                            {
                                // Created with empty text. RefreshNodeText below sets the visible
                                // text from the tag.
                                TreeNodeEx outputs = CreateNode(string.Empty,
                                    EvvaRio.Properties.Resources.logicFunctions, item.LogicFunctions);

                                moduleNode.Nodes.Add(outputs, false);
                                foreach (LogicFunction cOut in item.LogicFunctions)
                                {
                                    if (!cOut.IsEmpty() || !FilterIOEmpty)
                                    {
                                        TreeNodeEx childNode = CreateLogicFunction(cOut);
                                        RefreshNodeStatus(childNode);
                                        outputs.Nodes.Add(childNode, false);
                                    }
                                }
                                RefreshNodeStatus(outputs);
                                RefreshNodeText(outputs);
                                if (item.LogicFunctions.AtLeastSet())
                                    outputs.Expand();
                                else
                                    outputs.Collapse();
                            }
                        }
                    }
                }
            }
            RefreshNodeStatus(moduleNode);

            return moduleNode;
        }
        /// <summary>
        /// Removes every real channel of the node's virtual object from its module through
        /// WizardManager. If the object spans several channels, the whole group is refreshed
        /// because its siblings change too; otherwise only this node is. The group's count is then
        /// updated and the project saved.
        /// </summary>
        void DeleteNodeChannel(TreeNodeEx node)
        {
            IChannel iChannel = node.Tag as IChannel;
            ObjectVirtual ov = WizardManager.GetObjectVirtual(iChannel);
            List<Guid> listIdChannel = WizardManager.GetChannelIDList(ov);
            Module module = iChannel.Module;
            foreach (Guid idChannel in listIdChannel)
            {
                IChannel iChannelReal = module.GetChannelByID(idChannel);
                if (iChannelReal != null)
                    WizardManager.Remove(iChannelReal, true);
            }
            if (ov.MoreObject())
                RefreshNode(node.Parent);
            else
                RefreshNode(node);
            RefreshNodeText(node.Parent);
            RaiseEventSave();
        }

        TreeNodeEx CreateInput(PhysicalInput item)
        {
            TreeNodeEx node = CreateNode(item);
            return node;
        }

        /// <summary>
        /// Adds "Commands" and "Patterns" sub-groups under an output channel when their bits are
        /// set and the lists are non-empty. Patterns are built only for non-empty channels. Both
        /// loops check for cancellation on every entry.
        /// </summary>
        TreeNodeEx CreateChannelOutput(IChannelOutput item)
        {
            TreeNodeEx node = CreateNode(item);
            if (FilterUseNode(eFilterNode.Module_Outputs_Commands))
            {
                Commands commands = item.Commands;
                if (commands.Count != 0)
                {
                    TreeNodeEx commandsNode = CreateNode("Commands", EvvaRio.Properties.Resources.List_48, commands);
                    node.Nodes.Add(commandsNode,false);
                    foreach (Command ce in commands)
                    {
                        IsCancelAsync();
                        commandsNode.Nodes.Add(CreateCommand(ce), false);
                    }
                    RefreshNodeStatus(commandsNode);
                }
            }
            if (FilterUseNode(eFilterNode.Module_Outputs_Pattern) && !item.IsEmpty())
            {
                BaseDataList list = item.GetPatternList();
                if (list.Count != 0)
                {
                    TreeNodeEx patternsNode = CreateNode("Patterns", EvvaRio.Properties.Resources.List_48, list);
                    node.Nodes.Add(patternsNode,false);
                    foreach (BaseData ce in list)
                    {
                        IsCancelAsync();
                        patternsNode.Nodes.Add(CreatePattern(ce),false);
                    }
                    RefreshNodeStatus(patternsNode);
                }
            }
            return node;
        }

        TreeNodeEx CreateLogicFunction(LogicFunction item)
        {
            TreeNodeEx node = CreateNode(item);
            return node;
        }

        /// <summary>
        /// Command and pattern nodes get no context menu.
        /// </summary>
        TreeNodeEx CreateCommand(Command item)
        {
            TreeNodeEx node = CreateNode(item);
            node.ContextMenuStrip = null;
            return node;
        }
        TreeNodeEx CreatePattern(BaseData item)
        {
            TreeNodeEx node = CreateNode(item, EvvaRio.Properties.Resources.Pattern_48);
            node.ContextMenuStrip = null;
            return node;
        }

        /// <summary>
        /// Replaces the ToString text with the name built from the project and the virtual object
        /// by WizardManager.
        /// </summary>
        TreeNodeEx CreateVirtualObject(ObjectVirtual item)
        {
            TreeNodeEx node = CreateNode(item);
            node.Text = WizardManager.GetNameJoin(Project, item);
            return node;
        }

        /// <summary>
        /// Rebuilds a node from its tag for RefreshNode's recreate mode. A type not listed yields
        /// an empty node with no tag. Modules are rebuilt without join, whatever JoinObjectVirtual
        /// says.
        /// </summary>
        TreeNodeEx AutoCreateNode(object item)
        {
            TreeNodeEx node = new TreeNodeEx();
            if (item is Place)
            {
                node = CreatePlace(item as Place);
            }
            if (item is Plan)
            {
                node = CreatePlan(item as Plan);
            }
            if (item is Room)
            {
                node = CreateRoom(item as Room);
            }
            if (item is Module)
            {
                node = CreateModule(item as Module);
            }
            if (item is PhysicalInput)
            {
                node = CreateInput(item as PhysicalInput);
            }
            if (item is PhysicalOutput)
            {
                node = CreateChannelOutput(item as PhysicalOutput);
            }
            if (item is GeneralOutput)
            {
                node = CreateChannelOutput(item as GeneralOutput);
            }
            RefreshNodeStatus(node);
            return node;
        }

        #endregion

        #region Utilities
        TreeNodeEx GetNodeOver(DragEventArgs e)
        {
            return treeView.GetNodeAt(e);
        }

        TreeNodeEx GetNodeDrag(DragEventArgs e)
        {
            return treeView.GetNodeDrag(e);
        }

        /// <summary>
        /// Searches the whole tree by tag. Callers treat null as "not shown".
        /// </summary>
        TreeNodeEx GetNodeByTag(object tag)
        {
            return treeView.Nodes.GetNodeByTag(tag);
        }
        public void BeginEdit(TreeNodeEx treeNode)
        {
            treeView.BeginEdit(treeNode);
        }
        void ResetNodeEdit()
        {
            if (m_nodeEdit == null)
                return;
            m_nodeEdit.BackColor = treeView.BackColor;
            m_nodeEdit = null;
        }
        /// <summary>
        /// Without recreate, a node whose tag is not BaseData (a group list) passes the refresh on
        /// to its children, while a data node gets a new image and text but keeps its children.
        /// With recreate, the node is replaced by a fresh one from AutoCreateNode at the same
        /// index. The caller's reference then still points to the removed node.
        /// </summary>
        void RefreshNode(TreeNodeEx node, bool recreate = false)
        {
            SuspendLayoutTreeView(true);
            if (!recreate)
            {
                if (node.Tag is ObvaRo.Data.Base_Class.BaseData == false)
                {
                    foreach (TreeNodeEx childnode in node.Nodes)
                    {
                        RefreshNode(childnode, false);
                    }
                }
                else
                {
                    SetImage(node);
                    RefreshNodeText(node);
                }
            }
            else
            {
                // Recreating replaces the node at the same index under its parent with a newly
                // built node for the same tag. Root nodes are replaced in the tree's own node
                // list.
                TreeNodeEx parent = node.Parent;
                int index = node.Index;
                node.Remove();
                // The tag is read from the removed node, which still holds it.
                node = AutoCreateNode(node.Tag);
                if (parent == null)
                {
                    treeView.Nodes.Insert(index, node);
                }
                else
                {
                    parent.Nodes.Insert(index, node);
                    parent.Expand();
                }
            }
            SuspendLayoutTreeView(false);
        }

        /// <summary>
        /// The text is the tag's ToString, except for channel lists. Those get the group label plus
        /// ToStringUsedTot in parentheses: if that returns "3/8", the Inputs group reads "Inputs
        /// (3/8)". Only this node is invalidated.
        /// </summary>
        void RefreshNodeText(TreeNodeEx node)
        {
            string text = node.Tag.ToString();

            if (node.Tag is IChannels)
            {
                string countText = ( node.Tag as IChannels ).ToStringUsedTot();
                if (node.Tag is PhysicalInputs)
                    text = Global.Instance.DefineLabels.GetValue(ID_Label.TREENODE_INPUTS);
                if (node.Tag is PhysicalOutputs)
                    text = Global.Instance.DefineLabels.GetValue(ID_Label.TREENODE_OUTPUTS);
                if (node.Tag is GeneralOutputs)
                    text = Global.Instance.DefineLabels.GetValue(ID_Label.TREENODE_GENERAL_OUTPUTS);
                if (node.Tag is LogicFunctions)
                    text = Global.Instance.DefineLabels.GetValue(ID_Label.TREENODE_LOGIC_FUNCTIONS);
                text = string.Format("{0} ({1})", text, countText );
            }
            node.Text = text;
            node.InvalidateOnlyThis();
        }
        /// <summary>
        /// Expands the node. While m_loading is set it also pumps pending messages, so the UI keeps
        /// responding during long builds.
        /// </summary>
        void RefreshNodeStatus(TreeNodeEx node)
        {
            node.Expand();
            if (m_loading)
                Application.DoEvents();
        }

        void RefreshNodeImage(TreeNodeEx node)
        {
            if (node.Tag is BaseData)
            {
                SetImage(node);
            }
        }

        void SetContextMenu(TreeNodeEx node)
        {
            node.ContextMenuStrip = null;
            if (node.Tag is ObvaRo.Data.Base_Class.BaseData)
            {
                node.ContextMenuStrip = GetContextMenu(node.Tag as ObvaRo.Data.Base_Class.BaseData);
            }
        }

        /// <summary>
        /// Topology nodes get no menu under NoMenu_Topology, and no data node gets one under
        /// NoMenu_Physical. Otherwise channels get cmsPhysical and any other data object gets
        /// cmRoot.
        /// </summary>
        ContextMenuStrip GetContextMenu(ObvaRo.Data.Base_Class.BaseData item)
        {
            if (item is Place && FilterUseNode(eFilterNode.NoMenu_Topology))
                return null;
            if (item is Plan && FilterUseNode(eFilterNode.NoMenu_Topology))
                return null;
            if (item is Room && FilterUseNode(eFilterNode.NoMenu_Topology))
                return null;
            if (FilterUseNode(eFilterNode.NoMenu_Physical))
                return null;
            if (item is IChannel)
                return cmsPhysical;
            if (item != null)
                return cmRoot;
            return null;
        }

        /// <summary>
        /// Only nodes whose tag is a Module count as draggable here.
        /// </summary>
        bool CanDragNode(object item)
        {
            if (item is TreeNodeEx && ((TreeNodeEx)item).Tag is Module)
                return true;
            return false;
        }

        void SetImage(TreeNodeEx node, Image image = null)
        {
            if (image == null)
                image = GetImage(node.Tag as ObvaRo.Data.Base_Class.BaseData);
            node.Image = image;
        }

        Image GetImage(IBaseData item)
        {
            return Global.Instance.GetImageTreeView(item);
        }

        /// <summary>
        /// Only modules, channels and virtual objects get overlay drawing. Every other node draws
        /// plainly.
        /// </summary>
        void SetNodeDrawEvent(TreeNodeEx node, object item)
        {
            // Modules and Channels Input Output Actuator Stimuli
            if (item is Module)
                node.DrawNode += new DrawTreeNodeEventHandler(Node_DrawNode_Module);
            if (item is IChannel || item is ObjectVirtual)
                node.DrawNode += new DrawTreeNodeEventHandler(Node_DrawNode_Channel);
        }

        /// <summary>
        /// Both draw handlers skip drawing while loading and in DomoticaEx trees. They pass the
        /// tree's image size as the icon cell, for example 24 by 24 from the designer.
        /// </summary>
        void Node_DrawNode_Module(object sender, DrawTreeNodeEventArgs e)
        {
            if (m_loading)
                return;
            if (FilterUseNode(eFilterNode.DomoticaEx))
                return;

            int w = treeView.ImageSize.Width; int h = treeView.ImageSize.Height;
            DrawNode_Module(e, w, h);
        }

        void Node_DrawNode_Channel(object sender, DrawTreeNodeEventArgs e)
        {
            if (m_loading)
                return;
            if (FilterUseNode(eFilterNode.DomoticaEx))
                return;

            int w = treeView.ImageSize.Width; int h = treeView.ImageSize.Height;
            DrawNode_Channel(e, w, h);
        }

        /// <summary>
        /// Overlays are drawn only in topology trees. A barcode icon appears at the node's left
        /// edge when the module has a code, and a show-oneself marker appears when Global reports
        /// it for that code.
        /// </summary>
        void DrawNode_Module(DrawTreeNodeEventArgs e, int w, int h)
        {
            if (FilterUseNode(eFilterNode.Places))
            {
                Module item = e.Node.Tag as Module;
                if (!item.Ident.Code.IsEmpty())
                {
                    Rectangle p = new Rectangle(e.Bounds.Left, e.Node.Bounds.Top, w, h);
                    e.Graphics.DrawImage(EvvaRio.Properties.Resources.Barcode_Scanner_48, p);
                }

                if (Global.Instance.IsShowOneself(item.Ident.Code))
                {
                    TreeViewEngine.DrawImageShowOneself(e.Graphics, e, treeView.ClientRectangle.Width, w, h);
                }
            }
        }

        /// <summary>
        /// paddingL starts at 3 and grows by the width of the pin text. The update icon and the
        /// status overlays follow. Nothing more is drawn when the channel has no connection list or
        /// zero links.
        /// </summary>
        void DrawNode_Channel(DrawTreeNodeEventArgs e, int w, int h)
        {
            int paddingL = 3; int paddingR = 3;
            if (FilterUseNode(eFilterNode.Places))
            {
                DrawNode_Physical_Pin(e, ref paddingL);
            }
            if (FilterUseNode(eFilterNode.Node_Update_Available))
            {
                bool updateAvailable = NodeUpdateAvailable(e.Node);
                if (updateAvailable)
                {
                    DrawNode_Channel_UpdateAvailable(e, w, h, paddingL, paddingR);
                }
            }

            if (FilterUseNode(eFilterNode.Node_WithStatus ))
            {
                BaseDataList list = GetConnectionStatus(e.Node.Tag as ObvaRo.Data.Base_Class.BaseData, FilterUseNode(eFilterNode.Module_Info_Actuators));
                if (list == null)
                    return;
                int nLink = list.Count;
                if (nLink == 0)
                    return;
                DrawNode_Channel_ImageLink(e, w, h, paddingL, paddingR, nLink);
                DrawNode_Channel_Selected(e, w, h, list);
            }
        }

        /// <summary>
        /// Pin text width comes from the module's widest channel label, so pins line up. Its right
        /// edge is added to paddingL: 3 plus a right edge of 40 gives 43.
        /// </summary>
        void DrawNode_Physical_Pin(DrawTreeNodeEventArgs e, ref int paddingL)
        {
            if (e.Node.Tag is Physical)
            {
                Module module = (e.Node.Tag as Physical).Parent as Module;
                RectangleF r = TreeViewEngine.DrawTextPin(e.Graphics, module.GetWidthChannelIO(e.Graphics, Font), e.Node, e.Node.Tag, Font, ForeColor, false);
                paddingL += (int)r.Right;
            }
        }

        /// <summary>
        /// Draws one arrow for the first selected connection and stops there.
        /// </summary>
        void DrawNode_Channel_Selected(DrawTreeNodeEventArgs e, int w, int h, BaseDataList list)
        {
            foreach (Connection item in list)
            {
                if (item.Selected)
                {
                    int xr = e.Bounds.Left - 3;
                    Rectangle p = new Rectangle(xr, e.Bounds.Y, w, h);
                    e.Graphics.DrawImage(EvvaRio.Properties.Resources.Right_52, p);
                    break;
                }
            }
        }

        /// <summary>
        /// Dotted line at mid-height of the node. The dash offset is Indent mod 2, so with Indent
        /// 24 it is 0. With w 24 and paddingL 3, the line starts at x = 45 and ends w plus paddingR
        /// to the left of the node.
        /// </summary>
        void DrawNode_Channel_Line(DrawTreeNodeEventArgs e, int w, int h, int paddingL, int paddingR)
        {
            using (Pen p = new Pen(treeView.LineColor, 1))
            {
                p.DashStyle = DashStyle.Dot;
                p.DashOffset = treeView.Indent % 2;

                int xStart = w * 2 - paddingL;
                int xEnd = e.Node.Bounds.Left - paddingR - w;
                int yPos = e.Node.Bounds.Top + e.Node.Bounds.Height / 2;
                e.Graphics.DrawLine(p, xStart, yPos, xEnd, yPos);
            }
        }

        /// <summary>
        /// The link icon goes one icon-width to the right of a slot that starts 3 px left of the
        /// bounds, and the count sits in its lower-right quarter. With Left 100 and w = h = 24, the
        /// icon is at x 121 and the badge rectangle is at x 134, 12 px down, 10 by 10. The font is
        /// fitted to that rectangle shrunk by 1 px on each side.
        /// </summary>
        void DrawNode_Channel_ImageLink(DrawTreeNodeEventArgs e, int w, int h, int paddingL, int paddingR, int nLink)
        {
            int xr = e.Bounds.Left - 3;
            Rectangle pr = new Rectangle(xr, e.Bounds.Y, w, h);
            Rectangle p = new Rectangle(pr.Right, e.Node.Bounds.Top, w, h);
            e.Graphics.DrawImage(EvvaRio.Properties.Resources.Add_Link_48, p);
            int pad = 2;
            string number = nLink.ToString();
            p = new Rectangle(p.X + p.Width / 2 + 1, p.Y + p.Height / 2, p.Width / 2 - pad, p.Height / 2 - pad);
            Rectangle rec = new Rectangle(p.X, p.Y, p.Width, p.Height);
            rec.Inflate(-1, -1);
            Font sFont = MetroFramework.MetroFonts.GetCorrectFont(e.Graphics, number, rec.Size, treeView.Font);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(nLink.ToString(), sFont, Brushes.White, p, sf);
        }

        void DrawNode_Channel_UpdateAvailable(DrawTreeNodeEventArgs e, int w, int h, int paddingL, int paddingR)
        {
            int xr = e.Bounds.Left;
            Rectangle p = new Rectangle(xr, e.Node.Bounds.Top, w, h);
            e.Graphics.DrawImage(EvvaRio.Properties.Resources.Available_Updates_48, p);
        }
        /// <summary>
        /// Queues every real channel of the object's template for renaming and starts with the
        /// first. Each finished edit moves on to the next through tvRoot_AfterLabelEdit.
        /// </summary>
        void BeginEdit(ObjectVirtual item)
        {
            Template template = WizardManager.GetItem(item);
            m_tagEdit = new ArrayList(Project.GetChannelsByID(template.IdChannelsReal));
            ContinueEditByTagArray();
        }

        /// <summary>
        /// Takes the first queued tag off the front and edits its node. An empty queue ends the
        /// chain.
        /// </summary>
        void ContinueEditByTagArray()
        {
            if (m_tagEdit.Count == 0)
                return;
            TreeNodeEx node = GetNodeByTag(m_tagEdit[0]);
            m_tagEdit.RemoveAt(0);
            treeView.BeginEdit(node);
        }

        void EnsureVisibleAsync(TreeNodeEx node)
        {
            DataSourceManager.BackgroundWorker.DoWork<TreeNodeEx>(this, eContext.None, eContext.None, EnsureVisible, node);
        }

        /// <summary>
        /// Selects the node and expands both it and its parent before scrolling. The node must have
        /// a parent, because node.Parent is used directly.
        /// </summary>
        bool EnsureVisible(TreeNodeEx node)
        {
            // Expand to node
            treeView.SelectedNode = node;
            node.Expand();
            node.Parent.Expand();
            node.EnsureVisible();
            return true;
        }

        /// <summary>
        /// For a channel, returns its connections from WizardManager, or null when its parent is
        /// not a module. Any other item is treated as a virtual object, and the connections of all
        /// its real channels are merged. One channel without a module parent makes the whole result
        /// null. outgoing selects the direction.
        /// </summary>
        BaseDataList GetConnectionStatus(ObvaRo.Data.Base_Class.BaseData item, bool outgoing)
        {
            if (item == null)
                return null;
            if( item is IChannel )
            {
                Module mv = item.Parent as Module;
                if (mv == null)
                    return null;
                return WizardManager.GetItems( item as IChannel, outgoing );
            }
            BaseDataList listAll = new BaseDataList();
            List<Guid> lids = WizardManager.GetChannelIDList(item as ObjectVirtual);
            IList idents = Project.GetChannelsByID(lids);
            foreach (IChannel cv in idents)
            {
                Module mv = cv.Parent as Module;
                if (mv == null)
                    return null;
                listAll.AddRange(WizardManager.GetItems(cv, outgoing), false);
            }
            return listAll;
        }

        /// <summary>
        /// One menu entry per ident that BusManager offers for the module's code type. The tag
        /// carries the module and the ident for LinkedTo_Click.
        /// </summary>
        List<ToolStripMenuItem> GetModuleToLink(Module module)
        {
            List<ToolStripMenuItem> list = new List<ToolStripMenuItem>();
            List<IdentTable> items = Global.Instance.BusManager.GetItems(module.Ident.Code.Type, false, module);
            foreach (IdentTable ident in items)
            {
                ToolStripMenuItem m = new ToolStripMenuItem();
                m.Text = ident.GetName();
                m.Image = ident.Owner.Image;
                m.Tag = new object[] { module, ident };
                m.Click += new EventHandler(LinkedTo_Click);
                list.Add(m);
            }
            return list;
        }

        /// <summary>
        /// First finds the room that holds the module, keeping a plain object when none does. Then
        /// it offers every other room as "plan\room". Each tag holds the module, the target room
        /// and the current room, in the order MoveTo_Click reads them.
        /// </summary>
        List<ToolStripMenuItem> GetRooms(Module module)
        {
            List<ToolStripMenuItem> list = new List<ToolStripMenuItem>();
            object room = new object();
            foreach (Room r in Project.Rooms)
            {
                if (r.Items.Contains(module))
                {
                    room = r;
                    break;
                }
            }

            foreach (Place place in Project.Places)
            {
                foreach (Plan plan in place.Items)
                {
                    foreach (Room r in plan.Items)
                    {
                        if (!r.Items.Contains(module))
                        {
                            ToolStripMenuItem m = new ToolStripMenuItem();
                            m.Text = string.Format("{0}\\{1}", plan.Desc, r.Desc);
                            m.Image = GetImage(r);
                            m.Tag = new object[] { module, r, room };
                            m.Click += new EventHandler(MoveTo_Click);
                            list.Add(m);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Needs a selected node, and returns null when that node is not a module.
        /// </summary>
        private Module GetModule()
        {
            Module selectedModule = treeView.SelectedNode.Tag as Module;
            return selectedModule;
        }

        /// <summary>
        /// One image-only entry per room definition, skipping New_Room. The InfoData in its tag
        /// tells addToolStripMenuItem_Click which type to apply.
        /// </summary>
        List<ToolStripMenuItem> GetRoomsDefault(InfoDataList listInfo)
        {
            List<ToolStripMenuItem> list = new List<ToolStripMenuItem>();
            foreach (InfoData item in listInfo.Items)
            {
                if (item.Type != eRoomsDefine.New_Room.ToString())
                {
                    ToolStripMenuItem m = new ToolStripMenuItem();
                    m.Text = string.Empty;
                    m.Image = item.Image;
                    m.Tag = item;
                    m.Click += new EventHandler(addToolStripMenuItem_Click);
                    list.Add(m);
                }
            }
            return list;
        }

        #endregion

        #region Context Menu
        /// <summary>
        /// Resets every item on each opening, then adjusts them for the selected node. The Add icon
        /// shows the child that will be created: nothing selected means a Place, a Place means a
        /// Plan, a Plan means a Room. Delete is hidden for the last remaining place, plan or room,
        /// so at least one of each stays. Module extras appear only under Menu_Module.
        /// </summary>
        private void cmRoot_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cmRoot.StyleManager = StyleManager;
            TreeNodeEx node = treeView.SelectedNode;
            addToolStripMenuItem.DropDownItems.Clear();
            addToolStripMenuItem.Visible = true;
            moveToolStripMenuItem.DropDownItems.Clear();
            moveToolStripMenuItem.Visible = false;
            deleteToolStripMenuItem.Visible = node != null;
            imageToolStripMenuItem.Visible = false;
            renameToolStripMenuItem.Visible = treeView.LabelEdit;
            linkToolStripMenuItem.Visible = false;
            unlinkToolStripMenuItem.Visible = false;
            BtnProperty(false);
            addToolStripMenuItem.Image = GetImage(new Place());
            renameToolStripMenuItem.Enabled = false;
            if (node == null)
            {
                return;
            }
            renameToolStripMenuItem.Enabled = true;
            BaseData item = node.Tag as BaseData;
            if (item is Place)
            {
                addToolStripMenuItem.Image = GetImage(new Plan());
                deleteToolStripMenuItem.Visible = Project.Places.Count > 1;
            }
            if (item is Plan)
            {
                addToolStripMenuItem.Image = GetImage(new Room());
                Place place = node.Parent.Tag as Place;
                deleteToolStripMenuItem.Visible = place.Items.Count > 1;
            }
            if (item is Room)
            {
                addToolStripMenuItem.Visible = false;
                Plan plan = node.Parent.Tag as Plan;
                deleteToolStripMenuItem.Visible = plan.Items.Count > 1;
            }
            if (item is Module)
            {
                addToolStripMenuItem.Visible = false;
                Module module = item as Module;
                BtnProperty(true, module.Ident.WasDetected());
                if (FilterUseNode(eFilterNode.Menu_Module))
                {
                    // Linking is offered only to undetected modules, and only when candidates
                    // exist. Unlink shows whenever the module has a code.
                    if (!module.Ident.WasDetected())
                    {
                        linkToolStripMenuItem.DropDownItems.Clear();
                        linkToolStripMenuItem.DropDownItems.AddRange(GetModuleToLink(module).ToArray());
                        linkToolStripMenuItem.Visible = linkToolStripMenuItem.DropDownItems.Count != 0;
                    }
                    unlinkToolStripMenuItem.Visible = !module.Ident.Code.IsEmpty();
                    moveToolStripMenuItem.DropDownItems.AddRange(GetRooms(module).ToArray());
                    moveToolStripMenuItem.Visible = moveToolStripMenuItem.DropDownItems.Count != 0;
                }
            }
        }

        /// <summary>
        /// Shows or hides the property separator and item together. The show-oneself item is always
        /// hidden here.
        /// </summary>
        void BtnProperty(bool visible, bool detected = false)
        {
            tsmiSeparatorProperty.Visible = visible;
            propertyToolStripMenuItem.Visible = visible;
            showOneSelfToolStripMenuItem.Visible = false;
        }
        /// <summary>
        /// Creates the child that matches the selected node, adds its node and starts a label edit,
        /// then saves. A Room target is the exception: it only changes the room's type and
        /// refreshes it, with no new node.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNodeEx thisNode = treeView.SelectedNode;
            BaseData item = new BaseData();
            if (thisNode == null)
            {
                // The default name is numbered one past the current count: with 2 places, the new
                // one gets number 3.
                item = new Place() { Desc = string.Format("{0} {1}", Global.Instance.DefineLabels.GetValue(ID_Label.NEW_PLACE), (Project.Places.Count + 1)) };
                Project.Places.AddElement(item as Place, false);
                RaiseEvent(eContext.Topology, TypeContext.Add, item);
            }
            else
            {
                BaseData itemParent = thisNode.Tag as BaseData;
                if (itemParent is Place)
                {
                    Place place = (Place)itemParent;
                    item = new Plan() { Desc = string.Format("{0} {1}", Global.Instance.DefineLabels.GetValue(ID_Label.NEW_PLAN), (place.Items.Count + 1)) };
                    place.Items.AddElement(item as Plan, false);
                    RaiseEvent(eContext.Topology, TypeContext.Add, itemParent, item);
                }
                if (itemParent is Plan)
                {
                    ToolStripMenuItem itemMenu = sender as ToolStripMenuItem;
                    // A tag is present when the click came from a GetRoomsDefault entry. The room
                    // then takes that entry's description and type, otherwise a default name.
                    if (itemMenu.Tag != null)
                    {
                        InfoData info = itemMenu.Tag as InfoData;
                        Plan plan = (Plan)itemParent;
                        item = new Room() { Desc = info.GetDescription() };
                        (item as Room).Type = RoomsDefine.Parse(info.Type);
                        plan.Items.AddElement(item as Room, false);
                        // Topology events carry the whole ancestor chain, here the place, the plan
                        // and the new room.
                        RaiseEvent(eContext.Topology, TypeContext.Add, thisNode.Parent.Tag, itemParent, item);
                    }
                    else
                    {
                        Plan plan = (Plan)itemParent;
                        item = new Room() { Desc = Global.Instance.GetStringLanguage(ID_Label.NEW_ROOM) };
                        plan.Items.AddElement(item as Room, false);
                        RaiseEvent(eContext.Topology, TypeContext.Add, thisNode.Parent.Tag, itemParent, item);
                    }
                }
                if (itemParent is Room)
                {
                    ToolStripMenuItem itemMenu = sender as ToolStripMenuItem;
                    InfoData info = itemMenu.Tag as InfoData;
                    item = itemParent as Room;
                    (item as Room).Type = RoomsDefine.Parse(info.Type);
                    RefreshNode( thisNode );
                    return;
                }
            }
            TreeNodeEx node = CreateNode(item);
            if (thisNode == null)
                treeView.Nodes.Add(node,false);
            else
            {
                thisNode.Nodes.Add(node,false);
                thisNode.Expand();
            }
            treeView.BeginEdit(node);
            RaiseEventSave();
        }

        /// <summary>
        /// Asks for confirmation, then removes the wizard templates of every module under the item
        /// before deleting it from its parent list. A module is unlinked from its ident first. The
        /// node is removed and the project saved.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNodeEx node = treeView.SelectedNode;
            if (node == null)
                return;
            BaseData item = node.Tag as BaseData;
            DialogResult result = Global.Instance.ShowMessage_Delete(this, item);
            if (result != DialogResult.Yes)
                return;
            if (item is Place)
            {
                RefreshTemplateManager(item);
                Project.Places.DeleteElement(item.ID);
                RaiseEvent(eContext.Topology, TypeContext.Delete);
            }
            if (item is Plan)
            {
                Place place = node.Parent.Tag as Place;
                RefreshTemplateManager(item);
                place.Items.DeleteElement(item.ID);
                RaiseEvent(eContext.Topology, TypeContext.Delete);
            }
            if (item is Room)
            {
                Plan plan = node.Parent.Tag as Plan;
                RefreshTemplateManager(item);
                plan.Items.DeleteElement(item.ID);
                RaiseEvent(eContext.Topology, TypeContext.Delete);
            }
            if (item is Module)
            {
                Room room = node.Parent.Tag as Room;
                (item as Module).UnLinkIdent();
                RefreshTemplateManager(item);
                room.Items.DeleteElement(item.ID);
                RaiseEvent(eContext.Topology, TypeContext.Delete);
            }
            node.Remove();
            RaiseEventSave();
        }
        /// <summary>
        /// Collects the modules under a place, plan or room, or the module itself, and removes each
        /// from WizardManager. A DataBase event follows.
        /// </summary>
        void RefreshTemplateManager(BaseData element)
        {
            BaseDataList list = new BaseDataList();
            if (element is Place)
                list.AddRange((element as Place).Modules, false);
            if (element is Plan)
                list.AddRange((element as Plan).Modules, false);
            if (element is Room)
                list.AddRange((element as Room).Modules, false);
            if (element is Module)
                list.Add(element, false);
            foreach (BaseData item in list)
            {
                WizardManager.Remove(item as Module);
            }
            RaiseEvent(eContext.DataBase);
        }

        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNodeEx node = treeView.SelectedNode;
            BeginEdit(node);
        }

        /// <summary>
        /// Drops the module's settings, unlinks it and gives it a new ID, then saves and announces
        /// the change. The async Module_Changed comes back through OnRefreshElement to redraw the
        /// node.
        /// </summary>
        private void Unlinked_Click(object sender, EventArgs e)
        {
            Module module = GetModule();
            if (module == null)
                return;
            SettingManager.Remove(module);
            module.UnLinkIdent();
            module.CreateID();
            RaiseEventSave();
            RaiseEvent(eContext.DataBase);
            RaiseEventAsync(eContext.Module_Changed, module);
        }

        /// <summary>
        /// Same sequence as unlinking, but it links the ident stored in the menu entry's tag.
        /// </summary>
        private void LinkedTo_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem m = sender as ToolStripMenuItem;
            object[] tags = m.Tag as object[];
            Module module = tags[0] as Module;
            SettingManager.Remove(module);
            IdentTable ident = tags[1] as IdentTable;
            module.LinkIdent(ident);
            module.CreateID();
            RaiseEventSave();
            // Refresh module wizard types
            RaiseEvent(eContext.DataBase);
            RaiseEventAsync(eContext.Module_Changed, module);
        }

        /// <summary>
        /// Moves the module between rooms in the data, then moves its node under the new room's
        /// node. The single SuspendLayoutTreeView(false) ends the update and repaints.
        /// </summary>
        private void MoveTo_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem m = sender as ToolStripMenuItem;
            object[] tags = m.Tag as object[];
            Module module = tags[0] as Module;
            Room roomNew = tags[1] as Room;
            Room roomOld = tags[2] as Room;
            roomNew.Items.Add(module, true);
            roomOld.Items.Remove(module);
            TreeNodeEx nodeChild = GetNodeByTag(module);
            TreeNodeEx nodeParent = GetNodeByTag(roomNew);
            nodeChild.Remove();
            nodeParent.Nodes.Add(nodeChild,false);
            nodeParent.Expand();
            SuspendLayoutTreeView(false);
            RaiseEventSave();
        }

        /// <summary>
        /// Opens a module info panel for the selected module's ident at the mouse position.
        /// </summary>
        private void propertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module module = GetModule();
            if (module == null)
                return;
            ModuleInfoControlEx miControl = new ModuleInfoControlEx();
            miControl.SetElement(module.Ident, true);
            Global.Instance.ShowMessageTaskWindows( StyleManager, miControl , Control.MousePosition );
        }

        private void showOneSelfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module module = GetModule();
            if (module == null)
                return;
            Global.Instance.BusManager.ShowOneSelf( module.Ident );
        }

        #endregion

        #region ContextMenuStripTreeChannel
        /// <summary>
        /// Cancelled entirely in wizard development mode. The chained assignment enables Rename and
        /// Delete only when the channel has a template in WizardManager, and in that case Update
        /// shows only when a newer version exists.
        /// </summary>
        private void cmsChannel_Opening(object sender, CancelEventArgs e)
        {
            if (Global.Instance.DevelopmentType == eGlobalType.Development_Wizard)
            {
                e.Cancel = true;
                return;
            }
            updateToolStripMenuItem.Visible = false;
            renametoolStripMenuItem1.Visible = treeView.LabelEdit;
            TreeNodeEx node = treeView.SelectedNode;
            BaseData item = node.Tag as BaseData;
            if (item is IChannel)
            {
                if (renametoolStripMenuItem1.Enabled = deleteTemplateToolStripMenuItem.Enabled = WizardManager.Contains(item.ID))
                    updateToolStripMenuItem.Visible = NodeUpdateAvailable(node);
            }
            else
                deleteTemplateToolStripMenuItem.Enabled = false;
        }

        private void renametoolStripMenuItem1_Click(object sender, EventArgs e)
        {
            TreeNodeEx node = treeView.SelectedNode;
            BeginEdit(node);
        }

        /// <summary>
        /// Only channel nodes are deleted, through DeleteNodeChannel.
        /// </summary>
        private void deleteTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNodeEx node = treeView.SelectedNode;
            BaseData item = node.Tag as BaseData;
            if (item is IChannel)
            {
                DeleteNodeChannel(node);
            }
        }

        /// <summary>
        /// Asks for confirmation when the virtual object has connections, and No aborts. It then
        /// swaps the template to the library's latest version across all the template's real
        /// channels, refreshing the group when the object spans several channels.
        /// </summary>
        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNodeEx node = treeView.SelectedNode;
            IChannel item = node.Tag as IChannel;
            if (item != null)
            {
                ObjectVirtual ov = WizardManager.GetObjectVirtual(item);
                if (WizardManager.HaveConnection(ov))
                    if (Global.Instance.ShowMessage(RendaLia.ID_Message.MSG_UPDATE_DELETE_ALL_CONNECTIONS, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, ParentForm) == System.Windows.Forms.DialogResult.No)
                        return;
                // Find last version
                ObjectVirtual ovNew = Global.Instance.WizardLibrary.ObjectList.GetLastVersion(ov);
                Template template = WizardManager.GetItem(ov);
                List<IChannel> idents = Project.GetChannelsByID(template.IdChannelsReal);
                WizardManager.UpdateObjectVirtual(idents, template, ov, ovNew);

                if (ov.MoreObject())
                    RefreshNode(node.Parent);
                else
                    RefreshNode(node);
                RaiseEventSave();
            }
        }
        /// <summary>
        /// True only for a channel whose virtual object has a newer version in the wizard library.
        /// </summary>
        private bool NodeUpdateAvailable(TreeNodeEx node)
        {
            IChannel item = node.Tag as IChannel;
            if (item != null)
            {
                ObjectVirtual ovTemplate = WizardManager.GetObjectVirtual(item);
                return Global.Instance.WizardLibrary.ObjectList.UpdateAvailable(ovTemplate);
            }
            return false;
        }
        #endregion
        #region Events: TreeView

        #endregion

        #region Events: Drag TreeView

        /// <summary>
        /// F2 starts an edit only when label editing is on and the selected node holds a data
        /// object.
        /// </summary>
        private void tvRoot_KeyDown(object sender, KeyEventArgs e)
        {
            if (!LabelEdit)
                return;
            TreeNodeEx node = treeView.SelectedNode;
            if (node == null)
                return;
            if (node.Tag is ObvaRo.Data.Base_Class.BaseData == false)
                return;
            if (e.KeyCode == Keys.F2)
                treeView.BeginEdit(node);
        }

        /// <summary>
        /// Edit is allowed only for a non-null tag that is not a channel-group list, not an empty
        /// channel and not any other IList; all others are cancelled. An empty PhysicalInput is
        /// cancelled, and a set channel can be renamed.
        /// </summary>
        private void tvRoot_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            object tag = e.Node.Tag;
            if (tag != null)
            {
                if (tag is PhysicalInputs == false && tag is PhysicalOutputs == false && tag is GeneralOutputs == false)
                {
                    if (tag is IChannel == false || (tag as IChannel).IsEmpty() == false)
                    {
                        if (tag is System.Collections.IList == false)
                            return;
                    }
                }
            }
            e.CancelEdit = true;
        }

        /// <summary>
        /// A null Label means there was no change, and the method skips straight to the next queued
        /// edit. A blank name restores Desc and cancels. A module name is made unique by GetName
        /// and written to the node directly, with the edit cancelled so that adjusted text is kept
        /// rather than the typed one.
        /// </summary>
        private void tvRoot_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label != null)
            {
                string nameNew = e.Label.Trim();
                BaseData item = e.Node.Tag as BaseData;
                if (string.IsNullOrWhiteSpace(nameNew))
                {
                    e.Node.Text = item.Desc;
                    e.CancelEdit = true;
                }
                else
                {
                    if (item is Module)
                    {
                        nameNew = Project.Modules.GetName(nameNew, item as Module, null, false);
                        e.Node.Text = nameNew;
                        e.CancelEdit = true;
                    }
                    item.Desc = nameNew;
                    RaiseEventSave();

                    // Each level's event carries its ancestors' tags: place; place and plan;
                    // place, plan and room.
                    if (item is Place)
                    {
                        RaiseEvent(eContext.Topology, TypeContext.Edit, item);
                    }
                    if (item is Plan)
                    {
                        RaiseEvent(eContext.Topology, TypeContext.Edit, e.Node.Parent.Tag, item);
                    }
                    if (item is Room)
                    {
                        RaiseEvent(eContext.Topology, TypeContext.Edit, e.Node.Parent.Parent.Tag, e.Node.Parent.Tag, item);
                    }
                    if (item is Module)
                    {
                        RaiseEvent(eContext.DataBase);
                        RaiseEvent(eContext.Module_Changed, item);
                    }
                }
            }
            // Runs on every exit path, so a multi-channel rename moves on even after a cancel.
            ContinueEditByTagArray();
        }

        /// <summary>
        /// A right-click with nothing selected opens the root menu, to add a place, unless topology
        /// menus are off. Otherwise the node under the cursor is selected, which is null over empty
        /// space. Only left clicks notify listeners.
        /// </summary>
        private void tvRoot_MouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (treeView.SelectedNode == null)
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                    if (!FilterUseNode(eFilterNode.NoMenu_Topology))
                    {
                        cmRoot.Show(treeView, e.Location);
                        return;
                    }
            TreeNodeEx node = treeView.GetNodeAt(e.Location);
            treeView.SelectedNode = node;
            if (e.Button == MouseButtons.Left)
            {
                OnNodeSelected();
            }
        }
        /// <summary>
        /// Double-clicking a module asks for its form, except in wizard development mode.
        /// </summary>
        private void tvRoot_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeNodeEx node = treeView.SelectedNode;
            if (node == null)
                return;
            if (e.Button != MouseButtons.Left)
                return;
            if (Global.Instance.DevelopmentType == eGlobalType.Development_Wizard)
                return;
            if (node.Tag is Module)
                RaiseEvent(eContext.Show_Form, node.Tag as Module);
        }

        /// <summary>
        /// Stores the expand and collapse state in the data object's Collapse, unless m_manual is
        /// set.
        /// </summary>
        private void tvRoot_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag is ObvaRo.Data.Base_Class.BaseData == false)
                return;
            if (m_manual)
                return;
            (e.Node.Tag as ObvaRo.Data.Base_Class.BaseData).Collapse = false;
        }

        private void tvRoot_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag is ObvaRo.Data.Base_Class.BaseData == false)
                return;
            if (m_manual)
                return;
            (e.Node.Tag as ObvaRo.Data.Base_Class.BaseData).Collapse = true;
        }

        #endregion

        #region Events: Drag and Drop

        /// <summary>
        /// Drops from another tree first create a connection or apply a template. Then, unless
        /// Node_NoSwap is set, a handler is chosen by the target's type. Handlers that do not set
        /// dragExternal leave the node move to this method.
        /// </summary>
        private void tvRoot_DragDrop(object sender, DragEventArgs e)
        {
            Cursor.Current = Cursors.Default;
            if (!EnableDragModule)
                return;
            bool dragExternal = false;
            TreeNodeEx nodeOver = GetNodeOver(e);
            if (nodeOver == null)
                return;
            TreeNodeEx nodeDrag = GetNodeDrag(e);
            if (nodeDrag == null)
                return;
            // The target becomes the selection, so the context menus and the buttons act on it
            // afterwards.
            treeView.SelectedNode = nodeOver;
            // Dragged from other treeview
            if (nodeDrag.TreeView != nodeOver.TreeView)
            {
                if (FilterUseNode(eFilterNode.LinkByExtern))
                {
                    Drag_ObjectVirtualLink(nodeDrag, nodeOver, !FilterUseNode(eFilterNode.Module_Info_Stimuli_Input));
                }
                else if (nodeDrag.Tag is ObjectVirtual && nodeOver.Tag is IChannel)
                {
                    Drag_ObjectVirtual(nodeDrag, nodeOver);
                }
            }

            if (FilterUseNode(eFilterNode.Node_NoSwap))
                return;

            if (nodeOver.Tag is Place)
            {
                Drop_Place(nodeDrag, nodeOver);
            }
            else if (nodeOver.Tag is Plan)
            {
                Drop_Plan(nodeDrag, nodeOver);
            }
            else if (nodeOver.Tag is Room)
            {
                Drop_Room(nodeDrag, nodeOver, ref dragExternal);
            }
            else if (nodeOver.Tag is IChannel)
            {
                Drop_Channel(nodeDrag, nodeOver, ref dragExternal);
            }
            else
            {
                ResetNodeEdit();
                return;
            }
            // Places, plans and same-tree module moves end here, with the dragged node reparented
            // under the target. External creations and channel swaps set dragExternal and manage
            // their own nodes.
            if (!dragExternal)
            {
                nodeDrag.Remove();
                nodeOver.Nodes.Add(nodeDrag,false);
                nodeOver.Expand();
                treeView.Invalidate();
            }
            RaiseEventSave();
            ResetNodeEdit();
        }

        /// <summary>
        /// The effect stays None unless CanDragEffect accepts the target. An accepted target is
        /// selected and remembered in m_nodeEdit.
        /// </summary>
        private void tvRoot_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            if (!EnableDragModule)
                return;
            TreeNodeEx node = GetNodeOver(e);
            if (node == null)
                return;
            if (CanDragEffect(node, e))
            {
                treeView.SelectedNode = node;
                e.Effect = DragDropEffects.Move;
                m_nodeEdit = node;
            }
        }

        private void tvRoot_DragLeave(object sender, EventArgs e)
        {
            ResetNodeEdit();
        }

        /// <summary>
        /// Places are never dragged. The node itself is the drag data that GetNodeDrag reads back.
        /// </summary>
        private void tvRoot_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (!EnableDragModule)
                return;
            TreeNodeEx item = e.Item as TreeNodeEx;
            if (item.Tag is Place)
                return;
            DoDragDrop(item, DragDropEffects.Move);
        }

        /// <summary>
        /// Returns null when the tag is missing or of another type.
        /// </summary>
        T GetTag<T>(TreeNodeEx node)
            where T : BaseData
        {
            if (node.Tag is T)
                return (T)node.Tag;
            return null;
        }

        /// <summary>
        /// Rejects a drop onto the node itself or its own parent. Cross-tree drops are decided by
        /// CanLink under LinkByExtern, or by template compatibility onto an empty channel. Other
        /// cross-tree drags fall through to the topology rules.
        /// </summary>
        bool CanDragEffect(TreeNodeEx node, DragEventArgs e)
        {
            TreeNodeEx drag = GetNodeDrag(e);
            if (drag == null)
                return false;
            if (drag == node)
                return false;
            if (drag.Parent == node)
                return false;
            if (node.TreeView != drag.TreeView)
            {
                if (FilterUseNode(eFilterNode.LinkByExtern))
                {
                    return Project.WizardManager.CanLink(drag.Tag, node.Tag, !FilterUseNode(eFilterNode.Module_Info_Stimuli_Input));
                }
                if (node.Tag is IChannel && drag.Tag is ObjectVirtual)
                {
                    IChannel ident = node.Tag as IChannel;
                    if (!ident.IsEmpty())
                        return false;
                    ObjectVirtual ov = drag.Tag as ObjectVirtual;
                    // The target channel must be empty, and the virtual object must be both
                    // addable and compatible with it.
                    return WizardManager.CanAdd(ov, ident) && ident.IsCompatible(ov);
                }
            }
            #region Topology
            if (FilterUseNode(eFilterNode.Node_NoSwap))
                return false;
            if (node.Tag is Place)
            {
                if (drag.Tag is Plan)
                    return true;
            }
            else if (node.Tag is Plan)
            {
                if (drag.Tag is Room)
                    return true;
            }
            else if (node.Tag is Room)
            {
                if (drag.Tag is IdentTable)
                    return true;
                if (drag.Tag is ObvaRo.Data.Configuration.Module)
                    return true;
                if (drag.Tag is Module)
                    return true;
                if (drag.Tag is IChannel)
                    return true;
                if (drag.Tag is ObjectVirtual && FilterUseNode(eFilterNode.DomoticObject))
                    return true;
            }
            else if (node.Tag is IChannel)
            {
                if (FilterUseNode(eFilterNode.DomoticObject))
                    return false;
                // Exchange channels
                IChannel ident = drag.Tag as IChannel;
                // Channel swaps need a non-empty dragged channel with the same parent node as the
                // target, for example two inputs in the same Inputs group.
                if (ident != null)
                    if (!ident.IsEmpty())
                        if (node.Parent == drag.Parent)
                            return true;
            }
            #endregion

            return false;
        }

        /// <summary>
        /// Opens the template dialog with the target channel and its group list, passing ov by ref
        /// so the dialog can replace it. A multi-channel object refreshes the whole group and
        /// queues renames for all its channels. A single one refreshes and edits just the target.
        /// </summary>
        void Drag_ObjectVirtual(TreeNodeEx nodeDrag, TreeNodeEx nodeOver)
        {
            ObjectVirtual ov = nodeDrag.Tag as ObjectVirtual;
            IChannel ident = nodeOver.Tag as IChannel;
            IList lista = nodeOver.Parent.Tag as IList;
            if (FormApplyTemplate.ShowDialog(ParentForm, ref ov, ident, lista) == DialogResult.OK)
            {
                if (ov.MoreObject())
                {
                    RefreshNode(nodeOver.Parent);
                    BeginEdit(ov);
                }
                else
                {
                    RefreshNode(nodeOver);
                    treeView.BeginEdit(nodeOver);
                }
                RefreshNodeText(nodeOver.Parent);
                RaiseEventSave();
            }
            ResetNodeEdit();
        }

        void Drag_ObjectVirtualLink(TreeNodeEx nodeDrag, TreeNodeEx nodeOver, bool IO)
        {
            ObjectVirtual ovOver = GetTag<ObjectVirtual>(nodeDrag);
            ObjectVirtual ov = GetTag<ObjectVirtual>(nodeOver);
            // IO is true in trees without input stimuli. There the dragged object is the tag side
            // and the target is the other side; otherwise the roles are swapped.
            ObjectVirtual ovTag = IO ? ovOver : ov;
            ObjectVirtual ovOther = IO ? ov : ovOver;
            // Refuses a connection that AreRecursiveConnection reports as recursive, and shows a
            // warning.
            if (WizardManager.AreRecursiveConnection(ovTag, ovOther))
            {
                MyMessageBox.Show(this, Global.Instance.DefineMessages.GetValue(RendaLia.ID_Message.MSG_RECURSIVE_CONNECTION),
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Image imageTag = GetImage(ovTag);
            Image imageOther = GetImage(ovOther);
            Connection info = WizardManager.CreateConnection(ovTag, ovOther);
            info.ModuleOut = Project.GetModuleByObjectVirtual(ovOther);
            info.TagIn = ovTag;
            info.TagOut = ovOther;
            info.ExtraStimulus = WizardManager.GetExtraStimulus(ovOther.Info.Code);
            // On OK, both trees repaint, AssignLists is raised and the project is saved. Cancel
            // changes nothing.
            if (FormConnection.ShowDialog(ParentForm, info, imageTag, imageOther) == DialogResult.OK)
            {
                nodeDrag.TreeView.Invalidate();
                nodeOver.TreeView.Invalidate();
                RaiseEvent(eContext.AssignLists);
                RaiseEventSave();
            }
            ResetNodeEdit();
        }

        /// <summary>
        /// Changes only the data, adding to the new parent before removing from the old. The node
        /// itself is moved by tvRoot_DragDrop.
        /// </summary>
        void Drop_Place(TreeNodeEx nodeDrag, TreeNodeEx nodeOver)
        {
            Plan planDrag = nodeDrag.Tag as Plan;
            Place placeOver = nodeOver.Tag as Place;
            // The plan is added to the target place and then removed from its old place.
            Place placeOld = nodeDrag.Parent.Tag as Place;
            placeOver.Items.Add(planDrag, true);
            placeOld.Items.Remove(planDrag);
        }

        void Drop_Plan(TreeNodeEx nodeDrag, TreeNodeEx nodeOver)
        {
            Room roomDrag = nodeDrag.Tag as Room;
            Plan planOver = nodeOver.Tag as Plan;
            Plan planOld = nodeDrag.Parent.Tag as Plan;
            planOver.Items.Add(roomDrag, true);
            planOld.Items.Remove(roomDrag);
        }

        /// <summary>
        /// A configuration module or an ident dropped on a room creates a new module with a unique
        /// name, adds it to the room, builds its node and starts an edit. These set dragExternal so
        /// the caller does not move the source node. A module drag is a plain move between rooms.
        /// </summary>
        void Drop_Room(TreeNodeEx nodeDrag, TreeNodeEx nodeOver, ref bool dragExternal)
        {
            Room room = nodeOver.Tag as Room;
            Module module = new Module();
            if (nodeDrag.Tag is ObvaRo.Data.Configuration.Module)
            {
                ObvaRo.Data.Configuration.Module m = (ObvaRo.Data.Configuration.Module)nodeDrag.Tag;
                module.IDOwner = m.ID;
                module.UnLinkIdent();
                module.Desc = Project.Modules.GetName(m.Desc, null, null, true);
                dragExternal = true;
            }
            if (nodeDrag.Tag is IdentTable)
            {
                IdentTable t = (IdentTable)nodeDrag.Tag;
                // The new module's name is built from the ident owner's description and its code
                // text, then made unique by GetName.
                module.Desc = Project.Modules.GetName(t.Owner.Desc, null, t.Code.ToText(), true);
                module.SetIdent(t);
                RaiseEvent(eContext.DataBase);
                dragExternal = true;
            }
            if (!dragExternal)
            {
                Module moduleDrag = nodeDrag.Tag as Module;
                Room roomOver = nodeOver.Tag as Room;
                Room roomOld = nodeDrag.Parent.Tag as Room;
                if (moduleDrag != null)
                {
                    roomOver.Items.Add(moduleDrag, true);
                    roomOld.Items.Remove(moduleDrag);
                }
            }
            else
            {
                room.Items.AddElement(module, false);
                TreeNodeEx nodeModule = CreateModule(module);
                nodeOver.Nodes.Add(nodeModule,false);
                nodeOver.Expand();
                treeView.Invalidate();
                treeView.BeginEdit(nodeModule);
            }
        }

        /// <summary>
        /// Always sets dragExternal, so the caller never reparents a channel. Across trees it does
        /// nothing more. Otherwise it swaps the two channels in the module list of the matching
        /// type, then swaps their nodes in place.
        /// </summary>
        void Drop_Channel(TreeNodeEx nodeDrag, TreeNodeEx nodeOver, ref bool dragExternal)
        {
            dragExternal = true;
            if (nodeOver.TreeView != nodeDrag.TreeView)
                return;
            IChannel identsSwapOver = nodeOver.Tag as IChannel;
            IChannel identsSwapDrag = nodeDrag.Tag as IChannel;
            Module module = identsSwapDrag.Parent as Module;
            if (identsSwapDrag is PhysicalInput)
                module.Inputs.Swap(identsSwapOver, identsSwapDrag);
            if (identsSwapDrag is PhysicalOutput)
                module.Outputs.Swap(identsSwapOver, identsSwapDrag);
            if (identsSwapDrag is GeneralOutput)
                module.OutputsGeneral.Swap(identsSwapOver, identsSwapDrag);
            if (identsSwapDrag is LogicFunction)
                module.LogicFunctions.Swap(identsSwapOver, identsSwapDrag);
            TreeNodeEx parent = nodeOver.Parent;
            int indexDrag = nodeDrag.Index;
            int indexOver = nodeOver.Index;
            SuspendLayoutTreeView(true);
            // Blank placeholders keep the indexes stable. With drag at 1 and over at 4, blanks
            // take both slots, over goes in at 1, drag at 4, and both blanks are removed. Reversed
            // indexes give the same final order.
            parent.Nodes.Insert(indexDrag, string.Empty);
            nodeDrag.Remove();
            parent.Nodes.Insert(indexOver, string.Empty);
            nodeOver.Remove();
            parent.Nodes.Insert(indexDrag, nodeOver);
            parent.Nodes.RemoveAt(indexDrag + 1);
            parent.Nodes.Insert(indexOver, nodeDrag);
            parent.Nodes.RemoveAt(indexOver + 1);
            RefreshNode(nodeDrag);
            RefreshNode(nodeOver);
            SuspendLayoutTreeView(false);
        }

        #endregion

        #region SelectedIndexChanged
        /// <summary>
        /// The sender is the selected node, which may be null, and the event arguments are null.
        /// </summary>
        public event EventHandler NodeSelected;
        void OnNodeSelected()
        {
            UpdateStatusControls();
            if (NodeSelected == null)
                return;
            NodeSelected(treeView.SelectedNode, null);
        }

        /// <summary>
        /// The Expand and Collapse buttons work on the selection, so they are enabled only while a
        /// node is selected.
        /// </summary>
        void UpdateStatusControls()
        {
            btExpand.Enabled = !(treeView.SelectedNode == null);
            btCollapse.Enabled = !(treeView.SelectedNode == null);
        }
        #endregion

        #region Control Buttons
        void btExpandAll_Click(object sender, EventArgs e)
        {
            treeView.ExpandAll();
        }

        void btCollapseAll_Click(object sender, EventArgs e)
        {
            treeView.CollapseAll();
        }

        /// <summary>
        /// Expands the selected node's whole subtree, not just one level.
        /// </summary>
        void btExpand_Click(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null)
                return;
            treeView.SelectedNode.ExpandAll();
        }

        void btCollapse_Click(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null)
                return;
            treeView.SelectedNode.Collapse(false);
        }
        #endregion
        #region Member

        #endregion
    }
}
