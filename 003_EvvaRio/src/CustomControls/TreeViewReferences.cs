/*
 * Shows the references of one ObjectVirtual as a tree. Each physical input, physical output and
 * general output becomes a top-level node, expanded. Under it sits one collapsed node per
 * reference type, and under that one leaf per referenced item. Every node carries its object in
 * Tag, and the ObjectVirtual is kept in the control's own Tag. Editing a label writes the trimmed
 * text to the item's Desc and raises ValueChanged; hovering over a node whose Tag is an
 * IChannelOutput shows a hand cursor.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using ObvaRo.Interface;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;

namespace EvvaRio.CustomControls
{
	public class TreeViewReferences : MetroTreeView
	{

        public event EventHandler ValueChanged;
        /// <summary>
        /// Raises ValueChanged with null event args; does nothing when there are no subscribers.
        /// </summary>
        public void OnValueChanged() {
            if (ValueChanged == null) return;
            ValueChanged(this, null);
        }

        public TreeViewReferences(){
            LabelEdit = false;
        }

        /// <summary>
        /// This is null until Initialize has run with a non-null element.
        /// </summary>
        private ObjectVirtual Element{
            get { return base.Tag as ObjectVirtual; }
        }

        private BaseDataList DataList(Guid id, Type type) {
            // References is indexed first by the item's Guid and then by Type, the same lookup
            // Initialize uses per input or output.
            return Element.References[id][type];
        }

		public void Initialize(ObjectVirtual element){
            // Nodes are cleared before the null check, so a null element leaves an empty tree but
            // keeps the previous Tag.
            Nodes.Clear();
            if (element == null) return;
			// BeginUpdate suspends redrawing while nodes are added; the matching EndUpdate follows
			// all three groups.
			this.BeginUpdate();
            this.Tag = element;
            TreeNode node;
            // Inputs, outputs and general outputs each have their own try block. An exception
            // stops only the rest of that group, keeps the nodes already added and is ignored, so
            // the next group is still built.
            try {
                foreach (PhysicalInput item in element.Inputs) {
                    node = this.Nodes.Add(item.ToString());
                    node.Tag = item;
                    var references = element.References[item.ID];
                    var keys = references.Keys;
                    foreach (var key in keys) {
                        var nTypeA = new TreeNode();
                        // Example: a type key named Timer holding 3 items shows as "Timer - (3)".
                        nTypeA.Text = string.Format("{0} - ({1})", key.Name, references[key].Count);
                        nTypeA.Tag = key;
                        node.Nodes.Add(nTypeA);
                        foreach (var x in references[key]) {
                            var nX = new TreeNode();
                            nX.Text = x.ToString();
                            nX.Tag = x;
                            nTypeA.Nodes.Add(nX);
                        }
                        nTypeA.Collapse();
                    }
                    node.Expand();
                }
            } catch (Exception) {
            }

            try {
                // Same layout as the inputs: one top-level node per output, with type nodes and
                // item leaves under it.
                foreach (PhysicalOutput item in element.Outputs) {
                    node = this.Nodes.Add(item.ToString());
                    node.Tag = item;
                    var references = element.References[item.ID];
                    var keys = references.Keys;
                    foreach (var key in keys) {
                        var nTypeA = new TreeNode();
                        nTypeA.Text = string.Format("{0} - ({1})", key.Name, references[key].Count);
                        nTypeA.Tag = key;
                        node.Nodes.Add(nTypeA);
                        foreach (var x in references[key]) {
                            var nX = new TreeNode();
                            nX.Text = x.ToString();
                            nX.Tag = x;
                            nTypeA.Nodes.Add(nX);
                        }
                        nTypeA.Collapse();
                    }
                    node.Expand();
                }
            } catch (Exception) {
            }

            try {
                // General outputs are built the same way as the other two groups.
                foreach (GeneralOutput item in element.OutputsGeneral) {
                    node = this.Nodes.Add(item.ToString());
                    node.Tag = item;
                    var references = element.References[item.ID];
                    var keys = references.Keys;
                    foreach (var key in keys) {
                        var nTypeA = new TreeNode();
                        nTypeA.Text = string.Format("{0} - ({1})", key.Name, references[key].Count);
                        nTypeA.Tag = key;
                        node.Nodes.Add(nTypeA);
                        foreach (var x in references[key]) {
                            var nX = new TreeNode();
                            nX.Text = x.ToString();
                            nX.Tag = x;
                            nTypeA.Nodes.Add(nX);
                        }
                        nTypeA.Collapse();
                    }
                    node.Expand();
                }
            } catch (Exception) {
            }

            this.EndUpdate();
            // Scrolls back to the first top-level node after the rebuild.
            if (this.Nodes.Count > 0) this.Nodes[0].EnsureVisible();
        }

		protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
		{
            base.OnBeforeLabelEdit(e);
            // Nodes without a Tag cannot be renamed.
            if (e.Node.Tag == null) e.CancelEdit = true;
		}

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            // An empty label is refused and the node keeps its old text.
            if (string.IsNullOrEmpty(e.Label)){
                e.CancelEdit = true;
            }else{
                BaseData c = e.Node.Tag as BaseData;
                // The new text is trimmed before it is stored in Desc, and listeners are notified
                // afterwards.
                c.Desc = e.Label.Trim();
                OnValueChanged();
            }
            base.OnAfterLabelEdit(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            TreeNode node = GetNodeAt(e.Location);
            // Only nodes tagged with an IChannelOutput get the hand cursor; all other positions
            // restore the default cursor.
            if (node != null && node.Tag is IChannelOutput) this.Cursor = Cursors.Hand;
            else this.Cursor = Cursors.Default;
        }

	}
}
