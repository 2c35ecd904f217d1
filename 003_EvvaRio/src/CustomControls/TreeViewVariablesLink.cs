/*
 * Tree view with two separate ways of filling it. Initialiaze lists VariableLink items under
 * INCOMING and OUTGOING group nodes, marking used ones with "[X]". Initialize instead stores an
 * ObjectVirtual in Tag and builds a three-level tree for its physical inputs, physical outputs and
 * general outputs: pin, then each reference type with its count, then the referenced items. When a
 * node label is edited, the trimmed text is written to the tagged item's Desc and ValueChanged is
 * raised. The cursor turns into a hand over nodes tagged with an IChannelOutput.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using EvvaRio.Data;
using ObvaRo.Data.Project.Wizard;
using ObvaRo.Data.Project;
using ObvaRo.Interface;
using MetroFramework.Controls;

namespace EvvaRio.CustomControls
{
    public class TreeViewVariablesLink : MetroTreeView
    {
        public event EventHandler ValueChanged;
        

        /// <summary>
        /// Raises ValueChanged with null event arguments and does nothing when there are no
        /// subscribers.
        /// </summary>
        public void OnValueChanged()
        {
            if (ValueChanged == null)
            {
                return;
            }

            ValueChanged(this, null);
        }

        public TreeViewVariablesLink()
        {
            this.LabelEdit = false;
        }

        #region Wizard: Method

        bool m_manual = false;

        ObvaRo.Data.BaseDataList m_physicalList;

        /// <summary>
        /// Replaces the whole tree; physicalList is kept in a field.
        /// </summary>
        public void Initialiaze(ObvaRo.Data.BaseDataList list, ObvaRo.Data.BaseDataList physicalList)
        {
            m_physicalList = physicalList;

            // BeginUpdate and EndUpdate keep the control from redrawing while nodes are added.
            this.BeginUpdate();

            this.Nodes.Clear();

            TreeNode incoming = new TreeNode("INCOMING");
            TreeNode outcoming = new TreeNode("OUTGOING");

            TreeNode node;
            VariableLink var;
            m_manual = true;
            foreach (BaseData data in list)
            {

                var = data as VariableLink; 

                // Argument 1 is the used mark, so Desc "Pump" with Used true gives "[X] Pump", and
                // with Used false gives "[ ] Pump".
                node = new TreeNode(string.Format("[{1}] {0}", var.Desc, var.Used ? "X" : " "));
                node.Tag = var;

                // Items whose TagRef is a VariableCodeOutgoing go under OUTGOING; every other item
                // goes under INCOMING.
                if (var.TagRef is VariableCodeOutgoing)
                {
                    outcoming.Nodes.Add(node);
                }
                else
                {
                    incoming.Nodes.Add(node);
                }
            }

            // Group nodes are added only when they hold items, so an empty list leaves the tree
            // empty.
            if (incoming.Nodes.Count != 0)
            {
                Nodes.Add(incoming);
            }

            if (outcoming.Nodes.Count != 0)
            {
                Nodes.Add(outcoming);
            }
            

            this.ExpandAll();
            m_manual = false;
            this.EndUpdate();
        } 

        #endregion

        #region Sequence element: Method

        /// <summary>
        /// Returns null when Tag holds anything other than an ObjectVirtual.
        /// </summary>
        private ObjectVirtual Element
        {
            get
            {
                return Tag as ObjectVirtual;
            }
        }

        /// <summary>
        /// Looks up the references first by pin ID, then by reference type.
        /// </summary>
        private BaseDataList DataList(Guid id, Type type)
        {
            return Element.References[id][type];
        }

        public void Initialize(ObjectVirtual element)
        {
            // Nodes are cleared before the null check, so passing null leaves an empty tree, and
            // the early return happens before BeginUpdate, so no update block is left open.
            this.Nodes.Clear();
            
            if (element == null)
            {
                return;
            }

            this.BeginUpdate();
            
            // Stored so the Element property returns this object.
            this.Tag = element;

            #region Input

            // Each of the three sections has its own try block: an exception stops the rest of
            // that section, keeps the nodes already added, and still lets the later sections run.
            try
            {
                TreeNode nodeInput;
                Dictionary<Type, BaseDataList> dict;
                Dictionary<Type, BaseDataList>.KeyCollection keys;

                TreeNode nodeType, nodeRel;

                foreach (PhysicalInput pin in element.Inputs)
                {
                    nodeInput = this.Nodes.Add(pin.ToString());
                    nodeInput.Tag = pin;

                    dict = element.References[pin.ID];

                    keys = dict.Keys;
                    foreach (Type type in keys)
                    {
                        nodeType = new TreeNode();
                        // A reference type named "Timer" holding 3 items is labelled "Timer -
                        // (3)".
                        nodeType.Text = string.Format("{0} - ({1})", type.Name, dict[type].Count);
                        nodeType.Tag = type;
                        nodeInput.Nodes.Add(nodeType);

                        foreach (BaseData data in dict[type])
                        {
                            nodeRel = new TreeNode();
                            nodeRel.Text = data.ToString();
                            nodeRel.Tag = data;
                            nodeType.Nodes.Add(nodeRel);
                        }

                        // Type nodes start collapsed and the pin node is expanded, so only the
                        // reference types are visible at first.
                        nodeType.Collapse();
                    }
                    nodeInput.Expand();
                }
            }
            catch (Exception)
            {
                
            }

            #endregion            

            #region Output: Physical


            try
            {
                TreeNode nodeOutput;
                Dictionary<Type, BaseDataList> dict;
                Dictionary<Type, BaseDataList>.KeyCollection keys;

                TreeNode nodeType, nodeRel;

                // Same three-level layout as the inputs, built for the physical outputs.
                foreach (PhysicalOutput pOut in element.Outputs)
                {
                    nodeOutput = this.Nodes.Add(pOut.ToString());
                    nodeOutput.Tag = pOut;

                    dict = element.References[pOut.ID];

                    keys = dict.Keys;
                    foreach (Type type in keys)
                    {
                        nodeType = new TreeNode();
                        nodeType.Text = string.Format("{0} - ({1})", type.Name, dict[type].Count);
                        nodeType.Tag = type;
                        nodeOutput.Nodes.Add(nodeType);

                        foreach (BaseData data in dict[type])
                        {
                            nodeRel = new TreeNode();
                            nodeRel.Text = data.ToString();
                            nodeRel.Tag = data;
                            nodeType.Nodes.Add(nodeRel);
                        }

                        nodeType.Collapse();
                    }
                    nodeOutput.Expand();
                }
            }
            catch (Exception)
            {
                
            }

            #endregion

            #region Output: General

            try
            {
                TreeNode nodeOutput;
                Dictionary<Type, BaseDataList> dict;
                Dictionary<Type, BaseDataList>.KeyCollection keys;

                TreeNode nodeType, nodeRel;

                // Same layout again, built for the general outputs.
                foreach (GeneralOutput pOut in element.OutputsGeneral)
                {
                    nodeOutput = this.Nodes.Add(pOut.ToString());
                    nodeOutput.Tag = pOut;

                    dict = element.References[pOut.ID];

                    keys = dict.Keys;
                    foreach (Type type in keys)
                    {
                        nodeType = new TreeNode();
                        nodeType.Text = string.Format("{0} - ({1})", type.Name, dict[type].Count);
                        nodeType.Tag = type;
                        nodeOutput.Nodes.Add(nodeType);

                        foreach (BaseData data in dict[type])
                        {
                            nodeRel = new TreeNode();
                            nodeRel.Text = data.ToString();
                            nodeRel.Tag = data;
                            nodeType.Nodes.Add(nodeRel);
                        }

                        nodeType.Collapse();
                    }
                    nodeOutput.Expand();
                }
            }
            catch (Exception)
            {

            }

            #endregion

            this.EndUpdate();
            // Scrolls the first top-level node into view; it is skipped when every section added
            // nothing.
            if (this.Nodes.Count != 0)
            {
                this.Nodes[0].EnsureVisible();
            }
        }

        #endregion

        #region Override

        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);

            // Nodes with no Tag, such as the INCOMING and OUTGOING group nodes, cannot be renamed.
            if (e.Node.Tag == null)
            {
                e.CancelEdit = true;
            }

        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            // An empty or null label cancels the edit, so Desc is never set to an empty string
            // from here.
            if (string.IsNullOrEmpty(e.Label))
            {
                e.CancelEdit = true;
            }
            else
            {
                BaseData data = e.Node.Tag as BaseData;
                // Whitespace is trimmed before storing, so "  Pump " becomes "Pump".
                data.Desc = e.Label.Trim();
                OnValueChanged();
            }

            base.OnAfterLabelEdit(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            TreeNode node = this.GetNodeAt(e.Location);
            // Nodes tagged with an IChannelOutput show a hand cursor; all other positions,
            // including empty space, show the default cursor.
            if (node != null && node.Tag is IChannelOutput)
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        } 

        #endregion
    }
}
