/*
 * Shows the wizard library's templates as a tree under one root node labelled with the Template
 * label and the library version. InitializeRoot fills the nodes and is queued with BeginInvoke by
 * default. In Channel mode, each template that passes the settings and channel checks goes either
 * directly under the root or under a category node created once per IdCategory. The tree is sorted
 * by text and kept fully expanded, and tagged nodes can be dragged out. A context menu item can
 * reassign a template's sub-category and rename its node.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DataSourceChange;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Dictionary;
using ObvaRo.Interface;
using RendaLia;
using Priletix.Controls;
using MetroFramework.Controls;
using Resources = EvvaRio.Properties.Resources;

namespace EvvaRio.CustomControls
{
	public class TreeViewTemplates : UserControlRefreshable
	{
		/// <summary>
		/// Orders nodes by their Text using string.Compare; installed as the tree's sorter when a
		/// channel is assigned.
		/// </summary>
		public class NodeSorter : IComparer
		{
			public int Compare(object x, object y)
			{
				var tx = x as TreeNode;
				var ty = y as TreeNode;
				return string.Compare(tx.Text, ty.Text);
			}
		}

		private enum eTypeTemplate
		{
			Channel,
			LogicFunction
		}

		private eTypeTemplate m_typeTemplate = eTypeTemplate.Channel;

		public TreeNodeMouseClickEventHandler NodeMouseClick { set { tvRoot.NodeMouseClick += value; } }

		protected ObvaRo.Data.WizardLibrary WizardLibrary { get { return Global.Instance.WizardLibrary; } }

		private enum eImage
		{
			Root,
			Item,
			Version,
			New
		}

		private TreeNode m_nodeRoot = null;
		private IChannel m_channel = null;

		public TreeViewTemplates()
		{
			InitializeComponent();

			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
				return;

			tvRoot.BorderStyle = BorderStyle.FixedSingle;
		}

		#region Override

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Initialize(true);
		}

		protected override void OnRefreshElement(object sender, DataSourceChange.Data.Context context, object[] arg)
		{
			base.OnRefreshElement(sender, context, arg);
		}
		#endregion

		/// <summary>
		/// Insertion order fixes the indices: 0 for the root folder, 1 for category nodes and 2 for
		/// the empty item; template images keyed by ID are appended after these.
		/// </summary>
		private void InitializeImageList()
		{
			imgList.Images.Clear();
			imgList.Images.Add(Resources.Extensions_Folder_48);
			imgList.Images.Add(Resources.Puzzle_48);
			imgList.Images.Add(Resources.Item_Empty);
		}

		/// <summary>
		/// Renames only nodes two levels down, the children of category nodes; templates placed
		/// directly under the root keep their text. Requires Initialize to have created the root.
		/// </summary>
		public void RefreshNodes()
		{
			tvRoot.BeginUpdate();
			foreach (TreeNode nodeTypeApp in m_nodeRoot.Nodes)
			{
				foreach (TreeNode node in nodeTypeApp.Nodes)
				{
					node.Text = GetNameNode(node.Tag as ObjectVirtual);
				}
			}

			tvRoot.EndUpdate();
		}

		public void Initialize(bool thread = true)
		{
			InitializeTreeView();

			// Filled after this call on the UI thread: under Mono a worker saw InvokeRequired false
			// while this control's OnLoad ran and filled the tree beside the UI thread (left blank).
			if (thread)
				BeginInvoke(new MethodInvoker(InitializeRoot));
			else
				InitializeRoot();
		}

		/// <summary>
		/// Skips the reload when the same channel, or one of the same type on the same owning
		/// module, is passed again; the template type is set to Channel even then.
		/// </summary>
		public void Initialize(IChannel item)
		{
			m_typeTemplate = eTypeTemplate.Channel;
			if (m_channel == item)
				return;

			if (m_channel != null && m_channel.GetType() == item.GetType() && m_channel.Module.IDOwner == item.Module.IDOwner)
				return;

			tvRoot.TreeViewNodeSorter = new NodeSorter();

			m_channel = item;

			Initialize(true);
		}

		private void InitializeTreeView()
		{
			InitializeImageList();

			tvRoot.BeginUpdate();
			tvRoot.Nodes.Clear();

			// The root gets image 0 from eImage.Root, which GetImageIndex returns unchanged.
			m_nodeRoot = CreateNode(null, string.Format("{0} - v.{1}", Global.Instance.DefineLabels.GetValue(ID_Label.Template), WizardLibrary.Version.ToString(3)), (int)eImage.Root);
			tvRoot.Nodes.Add(m_nodeRoot);

			tvRoot.EndUpdate();
		}

		/// <summary>
		/// Clears and refills everything below the root, then expands and sorts, all inside one
		/// BeginUpdate/EndUpdate pair so the tree redraws once.
		/// </summary>
		private void InitializeRoot()
		{
			tvRoot.BeginUpdate();
			m_nodeRoot.Nodes.Clear();

			switch (m_typeTemplate)
			{
				case eTypeTemplate.Channel:
					CreateNodesTemplate();
					break;
				case eTypeTemplate.LogicFunction:
					CreateNodesLogicFunction();
					break;
			}

			m_nodeRoot.ExpandAll();
			tvRoot.Sort();
			tvRoot.EndUpdate();
		}

		private void CreateNodesTemplate()
		{
			Dictionary<Guid, TreeNode> dicCategorys = new Dictionary<Guid, TreeNode>();
			TreeNode node2 = null;

			foreach (ObjectVirtual objVirtual in WizardLibrary.ObjectList)
			{
				// A template is skipped if the settings do not allow its code, if
				// OnlyForThereModules reports true for this channel, or if IsCompatible reports
				// false.
				if (!Global.Instance.WizardSettings.CanUsed(objVirtual.Info.Code)) continue;
				if (WizardLibrary.OnlyForThereModules(objVirtual, m_channel)) continue;
				if (!WizardLibrary.IsCompatible(objVirtual, m_channel)) continue;


				var node3 = CreateNode(objVirtual, GetNameNode(objVirtual));

				if (objVirtual.OnRoot())
				{
					m_nodeRoot.Nodes.Add(node3);
					continue;
				}

				// Example: two templates sharing one IdCategory produce one category node with two
				// children. The dictionary is local, so categories are rebuilt on every fill.
				node2 = null;
				if (dicCategorys.ContainsKey(objVirtual.IdCategory))
					node2 = dicCategorys[objVirtual.IdCategory];

				if (node2 == null)
				{

					node2 = new TreeNode();
					node2.Text = objVirtual.GetCategoryName();
					node2.SelectedImageIndex = node2.ImageIndex = 1;

					dicCategorys.Add(objVirtual.IdCategory, node2);
					m_nodeRoot.Nodes.Add(node2);

				}

				node2.Nodes.Add(node3);

			}
		}

		private void CreateNodesLogicFunction()
		{
		}

		#region TreeView Job

		private string GetNameNode(ObjectVirtual item)
		{
			return GetNameObjectVirtual(item, true);
		}

		private string GetNameObjectVirtual(ObjectVirtual item, bool withVersion = false)
		{
			string str = item.GetSubCategoryName();

			return str;
		}

		private TreeNode CreateNode(object tag, string label, int indexImage = (int)eImage.New)
		{
			TreeNode node = new TreeNode();
			node.Text = label;
			node.Tag = tag;

			SetImageNode(node, indexImage);

			return node;
		}

		private void SetImageNode(TreeNode node, int index)
		{
			index = GetImageIndex(index, node);

			node.ImageIndex = index;
			node.SelectedImageIndex = index;
		}

		/// <summary>
		/// The root keeps its index. Other nodes get their template's image when the tag is an
		/// ObjectVirtual with a non-empty ID, -1 if that template has no image, and otherwise the
		/// requested index.
		/// </summary>
		private int GetImageIndex(int index, TreeNode node)
		{
			if (index == (int)eImage.Root)
				return index;

			switch (m_typeTemplate)
			{
				case eTypeTemplate.Channel:
					return AddImageTreeView(index, node.Tag as ObjectVirtual);
				case eTypeTemplate.LogicFunction:
					return AddImageTreeView(index, node.Tag as ObjectVirtual);
			}

			return -1;
		}

		private int AddImageTreeView(int indexImage, ObjectVirtual item)
		{
			if (item == null)
				return indexImage;

			if (item.ID == Guid.Empty)
				return indexImage;

			if (item.Image == null)
				return -1;

			// The ID string is the image key, so each template's image is added to the list once
			// and reused by later rebuilds.
			string txtImage = item.ID.ToString();
			if (imgList.Images.ContainsKey(txtImage) == false)
				imgList.Images.Add(txtImage, item.Image);

			return imgList.Images.IndexOfKey(txtImage);
		}

		#endregion

		#region Mouse Event

		/// <summary>
		/// Selects the node under the pointer on any button press; tsItem_Click relies on this to
		/// know which node the menu acts on.
		/// </summary>
		private void tvModules_MouseDown(object sender, MouseEventArgs e)
		{
			tvRoot.SelectedNode = tvRoot.GetNodeAt(e.Location);
		}

		/// <summary>
		/// Cancelling every collapse keeps the tree fully expanded, matching the hidden plus/minus
		/// buttons.
		/// </summary>
		private void tvModules_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			e.Cancel = true;
		}

		private void tvModules_ItemDrag(object sender, ItemDragEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;

			TreeNode node = e.Item as TreeNode;
			// Root and category nodes have a null Tag, so only template nodes can be dragged.
			if (node.Tag == null)
				return;

			DoDragDrop(node, DragDropEffects.Copy | DragDropEffects.Move);
		}


		#endregion

		#region System.Windows.Forms.ToolStripMenuItem Events + ContextMenuStrip

		private ContextMenuStrip m_cmsNodeObjectVirtual = null;

		/// <summary>
		/// The menu is built on the first call and cached; later calls return the same menu and
		/// ignore their argument.
		/// </summary>
		private ContextMenuStrip DEBUG_GetContextMenuStrip(DictionaryGuidString dictionaryGuidString)
		{
			if (m_cmsNodeObjectVirtual != null)
				return m_cmsNodeObjectVirtual;

			m_cmsNodeObjectVirtual = new ContextMenuStrip();

			ToolStripMenuItem tsItem = null;
			foreach (var x in dictionaryGuidString)
			{


				tsItem = new ToolStripMenuItem();
				tsItem.Text = x.Desc;
				tsItem.Tag = x;
				tsItem.Click += new System.EventHandler(this.tsItem_Click);

				m_cmsNodeObjectVirtual.Items.Add(tsItem);
			}

			return m_cmsNodeObjectVirtual;
		}

		/// <summary>
		/// Sets the selected template's sub-category to the ID of the clicked item's Tag, then
		/// refreshes the node text, which is built from the sub-category name.
		/// </summary>
		private void tsItem_Click(object sender, System.EventArgs e)
		{
			ToolStripMenuItem item = sender as ToolStripMenuItem;

			TreeNode node = tvRoot.SelectedNode;

			ObjectVirtual objVirtual = node.Tag as ObjectVirtual;
			if (objVirtual == null)
				return;

			BaseData objSub = item.Tag as BaseData;

			objVirtual.IdSubCategory = objSub.ID;

			node.Text = GetNameNode(objVirtual);
		}

		#endregion

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		private MetroFramework.Controls.MetroTreeView tvRoot;
		private System.Windows.Forms.DBLayoutPanel tlpMain;
		private System.Windows.Forms.ImageList imgList;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The tree fills a one-row layout across its three columns, with 25-pixel 32-bit images,
		/// 26-pixel rows and no plus/minus or root lines.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tvRoot = new MetroFramework.Controls.MetroTreeView();
			this.imgList = new System.Windows.Forms.ImageList(this.components);
			this.tlpMain = new System.Windows.Forms.DBLayoutPanel();
			this.tlpMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// tvRoot
			// 
			this.tvRoot.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.tvRoot.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tlpMain.SetColumnSpan(this.tvRoot, 3);
			this.tvRoot.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvRoot.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.tvRoot.FullRowSelect = true;
			this.tvRoot.HideSelection = false;
			this.tvRoot.ImageIndex = 0;
			this.tvRoot.ImageList = this.imgList;
			this.tvRoot.ItemHeight = 26;
			this.tvRoot.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
			this.tvRoot.Location = new System.Drawing.Point(0, 0);
			this.tvRoot.Margin = new System.Windows.Forms.Padding(0);
			this.tvRoot.Name = "tvRoot";
			this.tvRoot.ScrollBarOverride = false;
			this.tvRoot.SelectedImageIndex = 0;
			this.tvRoot.ShowPlusMinus = false;
			this.tvRoot.ShowRootLines = false;
			this.tvRoot.Size = new System.Drawing.Size(252, 370);
			this.tvRoot.TabIndex = 2;
			this.tvRoot.UseSelectable = true;
			this.tvRoot.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvModules_BeforeCollapse);
			this.tvRoot.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvModules_ItemDrag);
			this.tvRoot.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvModules_MouseDown);
			// 
			// imgList
			// 
			this.imgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgList.ImageSize = new System.Drawing.Size(25, 25);
			this.imgList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tlpMain
			// 
			this.tlpMain.ColumnCount = 3;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.Controls.Add(this.tvRoot, 0, 0);
			this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpMain.Location = new System.Drawing.Point(0, 0);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 1;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.Size = new System.Drawing.Size(252, 370);
			this.tlpMain.TabIndex = 4;
			// 
			// TreeViewTemplates
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tlpMain);
			this.Name = "TreeViewTemplates";
			this.Size = new System.Drawing.Size(252, 370);
			this.tlpMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
