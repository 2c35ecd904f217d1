/*
 * Shows the channels of one module as a tree and keeps it in step with changes raised elsewhere in
 * the program. Initialize_GUI rebuilds everything from Element: up to three group nodes (physical
 * inputs, physical outputs, general outputs) holding channel nodes, and output channels holding
 * "commands" and "patterns" sub-groups. OnRefreshElement handles the registered contexts, either
 * by rebuilding one channel node through RefreshNode or by rebuilding the whole tree. Node icons
 * go through SetImage and GetImageIndex, which add images to imgNode on demand. Group labels are
 * kept apart so RefreshNodeParent can append a count, and the context menu and label edits change
 * channels and then call RaiseEventSave.
 */
using Priletix.Controls;
using EvvaRio.Forms.Administrator;
using EvvaRio.Properties;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Configuration;
using ObvaRo.Data.Project;
using ObvaRo.Interface;
using RendaLia;
using RendaLia.Data;
using Language;
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ObvaRo.Data;
using Module = ObvaRo.Data.Project.Module;
using Physical = ObvaRo.Data.Project.Physical;

namespace EvvaRio.CustomControls
{
    /// <summary>
    /// Contorl that represents the treeview that contains the modules within the project.
    /// </summary>
    public partial class TreeViewModuleIO : UserControlRefreshable
    {
        /// <summary>
        /// The module whose channels are shown. When it is null, Initialize_GUI leaves the tree
        /// empty.
        /// </summary>
        private ObvaRo.Data.Project.Module m_element;
        /// <summary>
        /// Gets an entry, with an empty rectangle, for each commands and patterns group node. It is
        /// cleared only by Initialize_GUI.
        /// </summary>
        private Dictionary<TreeNode, RectangleF> m_treeNodeCollection = new Dictionary<TreeNode, RectangleF>();
        /// <summary>
        /// Maps each group node made by the labelled CreateNode overload to its bare label.
        /// RefreshNodeParent rebuilds "label (count)" from this, so the count suffix is not
        /// appended again on each refresh.
        /// </summary>
        private Dictionary<TreeNode, string> m_treeNodeTextCollection = new Dictionary<TreeNode, string>();

        /// <summary>
        /// Constructor
        /// </summary>
        public TreeViewModuleIO()
        {
            // Runs before the design-time check, so the designer still shows the layout.
            InitializeComponent();

            // Event registration and the click handler below are set up only at run time.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;

            // The five contexts registered here are exactly the ones OnRefreshElement tests for.
            RaiseEventAdd(eContext.Refresh_CommandList);
            RaiseEventAdd(eContext.Module_Changed);
            RaiseEventAdd(eContext.ModuleChannelChanged);
            RaiseEventAdd(eContext.Module_Changed_Physicals_Output_Pattern);
            RaiseEventAdd(eContext.Module_Changed_General_Output_Pattern);

            treeView.MouseClick += TreeView_MouseClick;
        }

        /// <summary>
        /// Event that contains node selected
        /// </summary>
        public event EventHandler TreeNodeSelected;

        /// <summary>
        /// Determines that node has been selected.
        /// </summary>
        public void OnTreeNodeSelected()
        {
            // Without subscribers nothing is computed.
            if (TreeNodeSelected == null)
                return;

            // The selected channel is passed as the event sender, not this control. Group, command
            // and pattern nodes, or no selection, send null.
            object channel = null;
            if (treeView.SelectedNode != null && treeView.SelectedNode.Tag is IChannel)
                channel = treeView.SelectedNode.Tag;

            TreeNodeSelected(channel, null);
        }

        /// <summary>
        /// get Module that has been selected
        /// </summary>
        public ObvaRo.Data.Project.Module Element
        {
            // The setter does not rebuild the tree, so call Initialize_GUI after assigning a
            // module.
            get { return m_element; }
            set { m_element = value; }
        }

        /// <summary>
        /// Overriden OnLoad event
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        ///Overriden OnLanguageSelected
        /// </summary>
        protected override void OnSelectLanguage()
        {
            base.OnSelectLanguage();

            // Only the delete item is relabelled on a language change; its designer text is
            // "Clear".
            deleteToolStripMenuItem.Text = Global.Instance.DefineLabels.GetValue(ID_Label.Delete);
        }

        /// <summary>
        /// Overriden OnRefreshElement
        /// </summary>
        protected override void OnRefreshElement(object sender, DataSourceChange.Data.Context context, object[] arg)
        {
            // The context blocks below are independent. A module mismatch in one of the later
            // blocks returns from the whole method.
            base.OnRefreshElement(sender, context, arg);
            if (context == eContext.Refresh_CommandList)
            {
                // For this context arg[0] is the module and arg[1] a Command whose LoadID
                // identifies the channel. Modules are compared by reference.
                Module module = arg[0] as Module;

                if (module == m_element)
                {
                    IChannel channelChange = m_element.GetChannelByID((arg[1] as Command).LoadID);
                    // Null when no node carries that channel, for example when its group was not
                    // created because the owner has no items of that kind.
                    TreeNode node = TreeViewEngine.GetNode(treeView.Nodes, channelChange);

                    if (node == null)
                        return;

                    RefreshNode(node);
                }
            }
            // A module change rebuilds the whole tree, since its channel set may differ.
            if (context == eContext.Module_Changed)
            {
                Module module = arg[0] as Module;

                if (module != Element)
                    return;

                Initialize_GUI();
            }

            // Here arg[1] is the changed channel object itself.
            if (context == eContext.ModuleChannelChanged)
            {
                Module module = arg[0] as Module;

                if (module != Element)
                    return;

                TreeNode node = TreeViewEngine.GetNode(treeView.Nodes, arg[1]);
                RefreshNode(node);
            }

            // arg[0] is the PhysicalOutput whose pattern changed; its owning module is taken from
            // its Parent.
            if (context == eContext.Module_Changed_Physicals_Output_Pattern)
            {
                Module module = (arg[0] as PhysicalOutput).Parent as Module;

                if (module != Element)
                    return;

                TreeNode node = TreeViewEngine.GetNode(treeView.Nodes, arg[0]);
                RefreshNode(node);
            }

            // Same as the physical case, but for a GeneralOutput.
            if (context == eContext.Module_Changed_General_Output_Pattern)
            {
                Module module = (arg[0] as GeneralOutput).Parent as Module;

                if (module != Element)
                    return;

                TreeNode node = TreeViewEngine.GetNode(treeView.Nodes, arg[0]);
                RefreshNode(node);
            }
        }

        /// <summary>
        /// Refresh GUI
        /// </summary>
        private void RefreshNode(TreeNode node)
        {
            // Channel nodes are rebuilt in place. Any other node falls back to a full
            // Initialize_GUI.
            if(node.Tag is IChannel)
            {
                // BeginUpdate and EndUpdate bracket the child swap so the tree does not repaint
                // half-built.
                treeView.BeginUpdate();

                IChannel channel = node.Tag as IChannel;
                node.Text = channel.ToString();

                // Children are thrown away and recreated from the channel's current state, not
                // diffed. Removed commands or patterns disappear and new ones appear.
                node.Nodes.Clear();
                List<TreeNode> listExtra = CreateNodeExtra(channel);

                if (listExtra.Count > 0)
                    node.Nodes.AddRange(listExtra.ToArray());

                // For an empty channel, null makes SetImage fall back to
                // Global.Instance.GetImageTreeView for the tag.
                if (channel.IsEmpty())
                    SetImage(node, null);
                else
                    SetImage(node, channel.VariableTypeRef.Image);

                node.ExpandAll();

                // A channel node's parent is its group node, whose count text and expansion must
                // follow the change.
                RefreshNodeParent(node.Parent);

                treeView.EndUpdate();
            }
            else
                Initialize_GUI();
        }

        /// <summary>
        /// Refresh all the root nodes.
        /// </summary>
        private void RefreshNodesParent()
        {
            // Only root nodes are visited. In Initialize_GUI these are the group nodes.
            foreach (TreeNode node in treeView.Nodes)
                RefreshNodeParent(node);
        }

        /// <summary>
        /// Refresh the text and the expansion of a group node.
        /// </summary>
        private void RefreshNodeParent(TreeNode node)
        {
            // Only nodes registered by the labelled CreateNode overload are updated; any other
            // node is ignored.
            if (!m_treeNodeTextCollection.ContainsKey(node))
                return;

            // Starts from the stored label, not node.Text. A label "Inputs" and a count string
            // such as "3/8" give "Inputs (3/8)" on every refresh.
            string text = m_treeNodeTextCollection[node];
            // The tag is used as IChannels. The root group nodes are tagged with Element.Inputs,
            // Element.Outputs or Element.OutputsGeneral.
            IChannels channels = node.Tag as IChannels;
            node.Text = string.Format("{0} ({1})", text, channels.ToStringUsedTot());

            // A group stays open only when at least one of its channels is set. This overrides the
            // ExpandAll done earlier in Initialize_GUI.
            if (channels.AtLeastSet())
                node.Expand();
            else
                node.Collapse();
        }

        /// <summary>
        /// Initialize GUI
        /// </summary>
        public void Initialize_GUI()
        {
            // Full rebuild: all nodes, cached images and both dictionaries are discarded, then
            // recreated from Element.
            treeView.BeginUpdate();

            treeView.Nodes.Clear();
            // Node image indexes point into this list, so it is cleared together with the nodes.
            // This also removes the six designer placeholders; GetImageIndex re-adds only the
            // images in use.
            imgNode.Images.Clear();

            // Both dictionaries are keyed by nodes that were just discarded.
            m_treeNodeCollection.Clear();
            m_treeNodeTextCollection.Clear();

            #region Create Tree

            // Create Inputs
            if (Element != null)
            {
                // Whether a group appears is decided by Element.Owner; its channel nodes come from
                // Element itself.
                if (Element.Owner.Input.HasItems())
                {
                    TreeNode nodeInputs = CreateNode(Global.Instance.DefineLabels.GetValue(ID_Label.TREENODE_INPUTS), Resources.inputs, Element.Inputs);
                    treeView.Nodes.Add(nodeInputs);

                    foreach (PhysicalInput item in Element.Inputs)
                    {
                        TreeNode nodeInput = CreateInput(item);
                        nodeInputs.Nodes.Add(nodeInput);
                    }
                }

                // Create Outputs
                if (Element.Owner.Output.HasItems())
                {
                    TreeNode nodeOutputs = CreateNode(Global.Instance.DefineLabels.GetValue(ID_Label.TREENODE_OUTPUTS), Resources.outputs, Element.Outputs);
                    treeView.Nodes.Add(nodeOutputs);

                    foreach (PhysicalOutput item in Element.Outputs)
                    {
                        TreeNode nodeOutput = CreateOutput(item);
                        nodeOutputs.Nodes.Add(nodeOutput);
                    }
                }

                // Create Output General
                if (Element.Owner.OutputGeneral.HasItems())
                {
                    TreeNode nodeOutputGenerals = CreateNode(Global.Instance.DefineLabels.GetValue(ID_Label.TREENODE_GENERAL_OUTPUTS), Resources.generalOutputItem1, Element.OutputsGeneral);
                    treeView.Nodes.Add(nodeOutputGenerals);

                    foreach (GeneralOutput item in Element.OutputsGeneral)
                    {
                        TreeNode nodeOutput = CreateOutputGeneral(item);
                        nodeOutputGenerals.Nodes.Add(nodeOutput);
                    }
                }
            }

            // ExpandAll must come before RefreshNodesParent, which then collapses groups that have
            // no set channel.
            treeView.ExpandAll();
            RefreshNodesParent();

            treeView.EndUpdate();

            // Scrolls back to the first group after the rebuild.
            if (treeView.Nodes.Count > 0)
                treeView.Nodes[0].EnsureVisible();
            treeView.Refresh();

            #endregion
        }

        /// <summary>
        /// Set image to node.
        /// </summary>
        private void SetImage(TreeNode node, Image image = null)
        {
            // An explicit image wins. Null falls back to the global tree-view image for the tag
            // cast to BaseData, which is null when the tag is not BaseData.
            Image img = image;

            if (img == null)
                img = Global.Instance.GetImageTreeView(node.Tag as BaseData);

            // Normal and selected index are the same, so selecting a node keeps its icon.
            node.ImageIndex = node.SelectedImageIndex = GetImageIndex(img, node);
        }

        /// <summary>
        /// Get index image based on image
        /// </summary>
        private int GetImageIndex(Image image, TreeNode node)
        {
            // Linear search using ==, which for Image compares references. A match returns its
            // index; otherwise the image is appended and its index is Count - 1, so with three
            // images and no match the result is 3.
            int imageIndex = 0;

            for (; imageIndex < imgNode.Images.Count; imageIndex++)
            {
                if (imgNode.Images[imageIndex] == image)
                    return imageIndex;
            }

            imgNode.Images.Add(image);
            imageIndex = imgNode.Images.Count - 1;

            return imageIndex;
        }
        #region Create Items

        /// <summary>
        /// Create Node.
        /// </summary>
        private TreeNode CreateNode(BaseData item, Image image = null)
        {
            // Used for channels, commands and patterns. It does not register in
            // m_treeNodeTextCollection, so RefreshNodeParent leaves these nodes alone.
            TreeNode node = new TreeNode();

            node.Text = item.ToString();
            node.Tag = item;
            // The menu is attached by default; command and pattern callers remove it again.
            node.ContextMenuStrip = cmsNodes;

            SetImage(node, image);

            return node;
        }

        /// <summary>
        /// Create Node.
        /// </summary>
        private TreeNode CreateNode(string item, Image image, Object tag)
        {
            // Used for group nodes. The tag is the collection the group lists.
            TreeNode node = new TreeNode();

            node.Text = item;
            node.Tag = tag;
            node.ContextMenuStrip = cmsNodes;

            SetImage(node, image);
            // Records the bare label for RefreshNodeParent. Each node is new, so Add gets no
            // duplicate key.
            m_treeNodeTextCollection.Add(node, item);

            return node;
        }

        /// <summary>
        /// Create input.
        /// </summary>
        private TreeNode CreateInput(PhysicalInput item)
        {
            // The default input icon is replaced by the variable type's image when one is set.
            Image img = Resources.inputItem;

            if (item.VariableTypeRef != null)
                img = item.VariableTypeRef.Image;

            TreeNode nodeInput = CreateNode(item, img);
            // CreateNodeExtra returns an empty list for physical inputs, so input nodes have no
            // children.
            List<TreeNode> listExtra = CreateNodeExtra(item);

            if (listExtra.Count > 0)
                nodeInput.Nodes.AddRange(listExtra.ToArray());

            nodeInput.ExpandAll();

            return nodeInput;
        }

        /// <summary>
        /// Create output.
        /// </summary>
        private TreeNode CreateOutput(PhysicalOutput item)
        {
            Image img = Resources.outputItem;

            if (item.VariableTypeRef != null)
                img = item.VariableTypeRef.Image;

            TreeNode nodeOutput = CreateNode(item, null);
            // Output channels can get commands and patterns sub-groups.
            List<TreeNode> listExtra = CreateNodeExtra(item);

            if (listExtra.Count > 0)
                nodeOutput.Nodes.AddRange(listExtra.ToArray());

            nodeOutput.ExpandAll();

            return nodeOutput;
        }

        /// <summary>
        /// Create output.
        /// </summary>
        private TreeNode CreateOutputGeneral(GeneralOutput item)
        {
            Image img = Resources.generalOutputItem;

            if (item.VariableTypeRef != null)
                img = item.VariableTypeRef.Image;

            // Without an image argument, SetImage picks the icon through
            // Global.Instance.GetImageTreeView.
            TreeNode nodeOutput = CreateNode(item);
            List<TreeNode> listExtra = CreateNodeExtra(item);

            if (listExtra.Count > 0)
                nodeOutput.Nodes.AddRange(listExtra.ToArray());

            nodeOutput.ExpandAll();

            return nodeOutput;
        }

        /// <summary>
        /// Create Node extra, like command and patterns.
        /// </summary>
        private List<TreeNode> CreateNodeExtra(IChannel item)
        {
            // Empty channels and physical inputs get no children. For IChannelOutput channels a
            // commands group comes first, then a patterns group, each only when its list is
            // non-empty.
            List<TreeNode> list = new List<TreeNode>();

            if (item.IsEmpty())
                return list;

            if (item is PhysicalInput)
                return list;

            if (item is IChannelOutput)
            {
                IChannelOutput output = item as IChannelOutput;

                Commands commandList = output.Commands;
                // An empty command list creates no group node.
                if (commandList.Count != 0)
                    CreateCommands(commandList, ref list);

                BaseDataList patternList = output.GetPatternList();
                if (patternList.Count != 0)
                    CreatePatterns(patternList, ref list);
            }

            return list;
        }

        /// <summary>
        /// Create Node commands
        /// </summary>
        private void CreateCommands(Commands commandList, ref List<TreeNode> list)
        {
            // The group node is tagged with the command list and also registered in
            // m_treeNodeTextCollection by the labelled overload.
            TreeNode nodeCommands = CreateNode(Global.Instance.GetStringLanguage(ID_Label.Commands), Resources.List_48, commandList);
            m_treeNodeCollection.Add(nodeCommands, new RectangleF());

            // Removing the menu means right-clicking the group opens nothing.
            nodeCommands.ContextMenuStrip = null;
            list.Add(nodeCommands);

            foreach (Command item in commandList)
            {
                TreeNode node = CreateCommand(item);
                nodeCommands.Nodes.Add(node);
            }

            nodeCommands.ExpandAll();
        }

        /// <summary>
        /// Create Treenode command.
        /// </summary>
        private TreeNode CreateCommand(Command item)
        {
            // Individual commands get no context menu either.
            TreeNode node = CreateNode(item);
            node.ContextMenuStrip = null;
            return node;
        }

        /// <summary>
        /// Create Node patterns.
        /// </summary>
        private void CreatePatterns(BaseDataList patternList, ref List<TreeNode> list)
        {
            // Same layout as CreateCommands, but for the output's pattern list, with each child
            // using the pattern icon.
            TreeNode nodeCommands = CreateNode(Global.Instance.GetStringLanguage(ID_Label.Patterns), Resources.List_48, patternList);
            m_treeNodeCollection.Add(nodeCommands, new RectangleF());

            nodeCommands.ContextMenuStrip = null;
            list.Add(nodeCommands);

            foreach (BaseData item in patternList)
            {
                TreeNode node = CreatePattern(item);
                nodeCommands.Nodes.Add(node);
            }

            nodeCommands.ExpandAll();
        }

        /// <summary>
        /// Create Treenode pattern.
        /// </summary>
        private TreeNode CreatePattern(BaseData item)
        {
            TreeNode node = CreateNode(item, Resources.Pattern_48);
            node.ContextMenuStrip = null;
            return node;
        }

        #endregion
        #region Events

        /// <summary>
        /// Change working item.
        /// </summary>
        private void treeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Editing is allowed only while the selected node is tagged with a BaseData item;
            // otherwise the edit is cancelled.
            if (treeView.SelectedNode != null && treeView.SelectedNode.Tag is BaseData)
            {
                return;
            }

            e.CancelEdit = true;
        }

        /// <summary>
        /// Change working item.
        /// </summary>
        private void treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (treeView.SelectedNode != null && treeView.SelectedNode.Tag is BaseData)
            {
                BaseData item = treeView.SelectedNode.Tag as BaseData;

                // e.Label is null when the label was left unchanged. Both null and empty text
                // cancel the edit and keep the old description.
                if (!string.IsNullOrEmpty(e.Label))
                {
                    item.Desc = e.Label;
                    // The shown text is re-derived from the item, so it follows the item's own
                    // formatting rather than the raw typed text.
                    e.Node.Text = item.ToString();

                    RaiseEventSave();
                    return;
                }
            }

            e.CancelEdit = true;
        }

        private void treeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {

        }

        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Any button press selects the node under the pointer, so the context menu and label
            // edit act on it. Clicking empty space selects nothing.
            treeView.SelectedNode = treeView.GetNodeAt(e.Location);
        }

        private void treeView_MouseUp(object sender, MouseEventArgs e)
        {
            // Right-button releases are left to the context menu; any other button raises
            // TreeNodeSelected.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                return;

            OnTreeNodeSelected();
        }

        /// <summary>
        /// Draw nodes
        /// </summary>
        private void TreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Default drawing is kept. Physical nodes also get pin text from
            // TreeViewEngine.DrawTextPin.
            e.DrawDefault = true;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

            // Text Inputs & Outputs
            if (e.Node.Tag is Physical)
            {
                // Physical nodes only exist when Element is set, so Element is non-null here. The
                // column width comes from the module for the current graphics and font.
                TreeViewEngine.DrawTextPin(e.Graphics, Element.GetWidthChannelIO(e.Graphics, Font), e.Node, e.Node.Tag, Font, ForeColor, true);
            }
        }

        /// <summary>
        /// Click on node
        /// </summary>
        private void TreeView_MouseClick(object sender, MouseEventArgs e)
        {
            
        }


        #endregion

        #region ContextMenu

        private void cmRootNodes_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With nothing selected, the menu keeps the state from its previous opening.
            TreeNode nodeSel = treeView.SelectedNode;

            if (nodeSel == null)
                return;

            // The create item is shown only to administrators and re-enabled on each opening;
            // delete starts disabled.
            createObjectToolStripMenuItem.Visible = Global.Instance.IsAdministrator();
            createObjectToolStripMenuItem.Enabled = true;
            deleteToolStripMenuItem.Enabled = false;

            // On a group node, create is enabled only when at least one channel in that group is
            // set.
            if (nodeSel.Tag is PhysicalInputs)
            {
                createObjectToolStripMenuItem.Enabled = Element.Inputs.AtLeastSet();
            }
            else if (nodeSel.Tag is PhysicalOutputs)
            {
                createObjectToolStripMenuItem.Enabled = Element.Outputs.AtLeastSet();
            }
            else if (nodeSel.Tag is GeneralOutputs)
            {
                createObjectToolStripMenuItem.Enabled = Element.OutputsGeneral.AtLeastSet();
            }
            else if (nodeSel.Tag is IChannel)
            {
                // On a channel node, clear and create are enabled together, only when the channel
                // is not empty.
                deleteToolStripMenuItem.Enabled =
                createObjectToolStripMenuItem.Enabled = !(nodeSel.Tag as IChannel).IsEmpty();
            }
        }

        /// <summary>
        /// Click on delete toolstrip menu item
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode nodeSel = treeView.SelectedNode;

            if (nodeSel == null)
                return;

            // Delete is enabled only for channel nodes, so the tag is an IChannel here.
            IChannel channel = nodeSel.Tag as IChannel;
            channel.Clear();

            // The selection is dropped and TreeNodeSelected raised with null, so listeners release
            // the cleared channel before the node is rebuilt.
            treeView.SelectedNode = null;
            OnTreeNodeSelected();

            // Rebuilds the node in its empty state and updates its group's count before saving.
            RefreshNode(nodeSel);
            RaiseEventSave();
        }

        /// <summary>
        /// Select validation window use for create object in controller.
        /// </summary>
        private void createObjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode nodeSel = treeView.SelectedNode;

            if (nodeSel == null)
                return;

            // A group node collects each non-empty channel of its group. Any other node
            // contributes only its own tag.
            BaseDataList list = new BaseDataList();

            if (nodeSel.Tag is PhysicalInputs)
            {
                foreach (PhysicalInput item in Element.Inputs)
                {
                    if (!item.IsEmpty())
                        list.Add(item, false);
                }
            }
            else if (nodeSel.Tag is PhysicalOutputs)
            {
                foreach (PhysicalOutput item in Element.Outputs)
                {
                    if (!item.IsEmpty())
                        list.Add(item, false);
                }
            }
            else if (nodeSel.Tag is GeneralOutputs)
            {
                foreach (GeneralOutput item in Element.OutputsGeneral)
                {
                    if (!item.IsEmpty())
                        list.Add(item, false);
                }
            }
                
            else
            {
                list.Add((BaseData)nodeSel.Tag, false);
            }

            // The dialog gets the module and the collected items, is modal, and is disposed when
            // closed.
            using (FormCreateObject form = new FormCreateObject())
            {
                // Placed relative to this control's position, as returned by GetLocationControl.
                form.Location = this.GetLocationControl(this, true);
                form.SetObject(Element, list);
                form.ShowDialog();
            }
        }
        #endregion
    }
}
