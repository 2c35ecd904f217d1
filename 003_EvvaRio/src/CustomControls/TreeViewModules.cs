using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using MetroFramework.Controls;
using MetroFramework.Interfaces;
using Priletix.Controls;
using RendaLia;
using RendaLia.Base;
using RendaLia.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Configuration;
using ObvaRo.Data;
using ObvaRo.Data.Project;
using Module = ObvaRo.Data.Configuration.Module;

namespace EvvaRio.CustomControls
{
    public partial class TreeViewModules : UserControlRefreshable
    {
        /// <summary>
        /// Hiển thị giao diện chia 2 dòng.
        /// </summary>
        private bool m_CommandInContextMenu = true;

        /// <summary>
        /// Modules in project.
        /// </summary>
        private MyBaseDataList<Module> ModulesOffline => Global.Instance.BoardSettings.ModuleList;

        /// <summary>
        /// Modules online.
        /// </summary>
        private IdentList ModulesOnline => Global.Instance.BusManager.Items;

        public TreeViewModules()
        {
            InitializeComponent();

            // LicenseManager is checked as well as DesignMode because DesignMode is still false
            // inside a constructor.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;

            treeView.BorderStyle = BorderStyle.FixedSingle;

            // Add an event.
            RaiseEventAdd(eContext.Refresh_ModuleList_Offline);
            RaiseEventAdd(eContext.ModuleOnlineUsedChanged);
            RaiseEventAdd(eContext.ChangeUserType);
            RaiseEventAdd(eContext.Download_Completed);
            RaiseEventAdd(eContext.BusConnected);
            RaiseEventAdd(eContext.BusDisconnected);
            RaiseEventAdd(eContext.Module_ShowOneSelf_Status);
            RaiseEventAdd(eContext.Communication_Error);

            // Spinner run
            m_waitingControl = new MetroProgressSpinner();
            // The spinner lives inside the tree view so its Left and Top can be taken straight
            // from the online root node's Bounds.
            treeView.Controls.Add(m_waitingControl);
            WaitingControlShow(false);
        }

        /// <summary>
        /// Show wating controls
        /// </summary>
        /// <param name="visible"></param>
        private void WaitingControlShow(bool visible)
        {
            // Before InitializeTreeView has run the online node is null, so the spinner is only
            // hidden and not placed.
            if (m_nodeOnLine != null)
            {
                if (visible)
                {
                    // Attributes.
                    m_waitingControl.StyleManager = StyleManager;
                    m_waitingControl.UseCustomBackColor = true;
                    m_waitingControl.BackColor = treeView.BackColor;

                    // Options
                    m_waitingControl.Speed = 5;
                    m_waitingControl.Value = 25;

                    // Size & Position.
                    m_waitingControl.Width = m_nodeOnLine.Bounds.Height;
                    m_waitingControl.Height = m_nodeOnLine.Bounds.Height;
                    m_waitingControl.Left = m_nodeOnLine.Bounds.Right;
                    m_waitingControl.Top = m_nodeOnLine.Bounds.Top;
                }
            }

            m_waitingControl.Visible = visible;
            m_waitingControl.Enabled = visible;
            m_waitingControl.Spinning = visible;
        }

        /// <summary>
        /// Hiển thị các lệnh trên menu Context.
        /// </summary>
        public bool CommandInContextMenu
        {
            get { return m_CommandInContextMenu; }
            set { m_CommandInContextMenu = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Building the tree at design time would reach Global.Instance, so loading stops here
            // in the designer.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;

            // Khởi tạo
            Initialize();

            // Event Handler in Custom TreeView.
            treeView.DrawNode += treeView_DrawNode;
            // OwnerDrawAll is needed so DrawNode fires for every node; the handler still sets
            // DrawDefault so Windows paints the normal node first.
            treeView.DrawMode = TreeViewDrawMode.OwnerDrawAll;
        }

        protected override void OnSelectLanguage()
        {
            base.OnSelectLanguage();
            startToolStripMenuItem.Text = Global.Instance.GetStringLanguage(ID_Label.Start);
            stopToolStripMenuItem.Text = Global.Instance.GetStringLanguage(ID_Label.Stop);
            clearToolStripMenuItem.Text = Global.Instance.GetStringLanguage(ID_Label.Clear);
            resetAllToolStripMenuItem.Text = Global.Instance.GetStringLanguage(ID_Label.Reset_All);
        }

        /// <summary>
        /// Refresh.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="context"></param>
        /// <param name="arg"></param>
        protected override void OnRefreshElement(object sender, DataSourceChange.Data.Context context, object[] arg)
        {
            base.OnRefreshElement(sender, context, arg);

            if (context == eContext.Refresh_ModuleList_Offline)
            {
                // Sự kiện thay đổi dữ liệu.
                InitializeModuleOffline();
            }

            if (context == eContext.ModuleOnlineUsedChanged)
            {
                // Sự kiện thay đổi dữ liệu.
                RefreshModuleOnline();
            }

            if (context == eContext.Download_Completed)
            {
                // Sự kiện thay đổi dữ liệu.
                RefreshModuleOnline();
            }

            // Both connect and disconnect rebuild the online branch, because the set of detected
            // modules may change either way.
            if (context == eContext.BusConnected)
            {
                // Sự kiện thay đổi dữ liệu.
                InitializeModuleOnline();
                UpdateControlStatus();
            }

            if (context == eContext.BusDisconnected)
            {
                // Sự kiện thay đổi dữ liệu.
                InitializeModuleOnline();
                UpdateControlStatus();
            }

            if (context == eContext.ChangeUserType)
            {
                // Sự kiện thay đổi dữ liệu.
                UpdateControlStatus();
            }

            if (context == eContext.Communication_Error)
            {
                // Sự kiện thay đổi dữ liệu.
                Global.Instance.ShowMessageTaskWindows(StyleManager, context);
            }

            if (context == eContext.Module_ShowOneSelf_Status)
            {
                // Sự kiện thay đổi dữ liệu.
                this.treeView.Invalidate();
            }
        }

        /// <summary>
        /// Refresh.
        /// </summary>
        protected override void OnRefreshUserType()
        {
            // Sự kiện thay đổi dữ liệu.
            InitializeModuleOffline();
        }

        #region Private.

        private void InitializeImageList()
        {
            // Clearing drops every per-module image too; InitializeTreeView calls this before
            // rebuilding both branches so the indexes stored in nodes get recomputed.
            this.imgList.Images.Clear();
            //Khởi tạo phần bên ngoài hình vuông.
            this.imgList.Images.Add(Properties.Resources.Offline_50);
            this.imgList.Images.Add(Properties.Resources.Online_50);
            // statusList is emptied here and nothing shown refills it, so state indexes 0 and 1
            // point into an empty list.
            this.statusList.Images.Clear();
        }

        #endregion

        #region Public.

        /// <summary>
        /// Khởi tạo các node trên Tree view.
        /// </summary>
        public void Initialize()
        {
            // The two roots are rebuilt first because the branch methods only clear and refill
            // their children.
            InitializeTreeView();

            // Khởi tạo Device offline.
            InitializeModuleOffline();

            // Khởi tạo Device online.
            InitializeModuleOnline();

            // Update control status.
            UpdateControlStatus();
        }

        /// <summary>
        /// Khởi tạo các node trên Tree view.
        /// </summary>
        private void InitializeTreeView()
        {
            // Init Image List.
            InitializeImageList();

            // Bắt đầu cật nhật.
            this.treeView.BeginUpdate();

            // Xóa bỏ phần tử có trong Nodes.
            this.treeView.Nodes.Clear();

            // Khởi tạo Module Offline.
            m_nodeOffLine = CreateNode(null, Global.Instance.DefineLabels.GetValue(ID_Label.Offline), (int)eImage.Offline);
            this.treeView.Nodes.Add(m_nodeOffLine);

            // Khởi tạo Module Online.
            m_nodeOnLine = CreateNode(null, Global.Instance.DefineLabels.GetValue(ID_Label.Online), (int)eImage.Online);
            this.treeView.Nodes.Add(m_nodeOnLine);

            // Kết thúc cật nhật.
            this.treeView.EndUpdate();
            this.cmStrip.StyleManager = StyleManager;
        }

        /// <summary>
        /// Khởi tạo Module Offline.
        /// </summary>
        private void InitializeModuleOffline()
        {
            this.treeView.BeginUpdate();

            // Xóa bỏ tất cả node có trong Step 1 Load Project.
            m_nodeOffLine.Nodes.Clear();

            foreach (Module item in ModulesOffline)
                if (item.Used || Global.Instance.IsAdministrator())
                {
                    TreeNode node = CreateNode(item, item.GetText(), (int)eImage.New);
                    this.m_nodeOffLine.Nodes.Add(node);
                }
            // Collapsing is cancelled in BeforeCollapse, so the branches stay open once expanded.
            m_nodeOffLine.ExpandAll();

            // Kết thúc cập nhật.
            this.treeView.EndUpdate();
        }

        /// <summary>
        /// Khởi tạo Module trên chuỗi .
        /// </summary>
        private void InitializeModuleOnline()
        {
            // Xóa bỏ tất cả node có trong Step 1 Load Project. Done before BeginUpdate: a bus
            // event that arrives before the tree is built fails here, and Mono (unlike Windows)
            // counts BeginUpdate without a handle, so an unmatched one would stop all drawing.
            m_nodeOnLine.Nodes.Clear();

            // Bắt đầu cập nhật.
            this.treeView.BeginUpdate();
            try
            {
                foreach (IdentTable item in ModulesOnline)
                {

                    // The state image index is computed but CreateNode never passes it to
                    // SetImageNode, so new online nodes start with state None (-1) until
                    // RefreshModuleOnline runs.
                    TreeNode node = CreateNode(item, item.GetText(false), (int)eImage.New, item.WasDetected() ? eStatus.Link : eStatus.UnLink);
                    this.m_nodeOnLine.Nodes.Add(node);
                }

            }
            catch (Exception e)
            {
                //Do null.
            }

            // Các note được mở rộng.
            m_nodeOnLine.ExpandAll();

            // Kết thúc cập nhật.
            this.treeView.EndUpdate();
        }

        /// <summary>
        /// Khởi tạo Device trên chuỗi kết nối.
        /// </summary>
        private void RefreshModuleOnline()
        {
            // Bắt đầu cật nhật.
            this.treeView.BeginUpdate();
            try
            {
                foreach (TreeNode node in m_nodeOnLine.Nodes)
                {
                    // Every child of the online branch is assumed to carry an IdentTable tag, as
                    // InitializeModuleOnline builds them.
                    IdentTable module = (IdentTable)(node.Tag);

                    node.Text = module.GetName();
                    if (module.WasDetected())
                    {
                        node.ForeColor = Global.Instance.GetColorStyle();
                    }
                    else
                    {
                        node.ForeColor = treeView.ForeColor;
                    }

                    // Thiết lập trạng thái.
                    SetImageNode(node, node.SelectedImageIndex, module.WasDetected() ? eStatus.Link : eStatus.UnLink);
                }
            }
            catch (Exception e)
            {
                //Do null.
            }

            // Kết thúc cật nhật.
            this.treeView.EndUpdate();
        }

        /// <summary>
        /// Tạo node Tree view.
        /// </summary>
        /// <param name="tag">Module of node.</param>
        /// <param name="label">Name of Device.</param>
        /// <param name="indexImage">Index image in list image.</param>
        /// <returns></returns>
        private TreeNode CreateNode(object tag, string label, int indexImage, eStatus indexStatus = eStatus.None)
        {
            // Tạo node mới.
            TreeNode node = new TreeNode();

            node.Text = label;

            //Gán node tag là Module.
            node.Tag = tag;

            if (tag != null)
            {
                //Gán module
                Module module = new Module();
                if (tag is Module)
                    module = (Module)tag;
                else if (tag is IdentTable)
                {
                    var tagTable = (IdentTable)tag;
                    // For a detected bus entry the image comes from the project module it belongs
                    // to; a null Owner keeps the default index.
                    module = tagTable.Owner;

                    // New color if online.
                    if (tagTable.WasDetected())
                    {
                        node.ForeColor = Global.Instance.GetColorStyle();
                    }
                }

                //Thêm hình ảnh.
                indexImage = AddImageTreeView(indexImage, module);
            }

            SetImageNode(node, indexImage);

            return node;
        }

        /// <summary>
        /// Thiết lập hình ảnh và trạng thái cho node.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="index"></param>
        /// <param name="indexStatus"></param>
        private void SetImageNode(TreeNode node, int index, eStatus indexStatus = eStatus.None)
        {
            node.ImageIndex = index;
            node.SelectedImageIndex = index;
            // eStatus None is -1, which shows no state image; UnLink is 0 and Link is 1 in
            // statusList.
            node.StateImageIndex = (int)indexStatus;
        }

        /// <summary>
        /// Thêm hình ảnh vào trong Image List và trả về 1 chỉ mục.
        /// </summary>
        /// <param name="indexImage"></param>
        /// <param name="module"></param>
        /// <returns></returns>
        private int AddImageTreeView(int indexImage, Module module)
        {
            // Hình ảnh mặc định.
            if (indexImage == (int)eImage.Online && indexImage == (int)eImage.Offline)
                return indexImage;

            // Thêm image có trong Module.
            if (module == null) return indexImage;
            // Modules with an empty ID keep the index passed in, which for tree children is New
            // (2), a slot the image list does not hold after InitializeImageList adds only two
            // images.
            if (module.ID == Guid.Empty) return indexImage;

            // Create Key as ID Module.
            string key;

            // The module ID string is the image key, so modules sharing an ID share one image, and
            // a module's image is added once and never replaced on later rebuilds.
            Guid id = module.ID;
            key = id.ToString();

            // Kiểm tra xem Key đã có trong ImageList hay chưa.
            if (!this.imgList.Images.ContainsKey(key))
            {
                // Thêm key mới.
                this.imgList.Images.Add(key, module.Image);
            }

            //Trả về index của Key.
            return imgList.Images.IndexOfKey(key);
        }

        #endregion

        #region Event Handler.

        // Sự kiện Before node select.
        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Selecting on any mouse button lets a right click pick the node the context menu or a
            // drag then acts on.
            treeView.SelectedNode = treeView.GetNodeAt(e.Location);
        }

        // Sự kiện Before node select.
        private void treeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Every collapse is cancelled; with ShowPlusMinus off the user has no other way to
            // reach hidden children.
            e.Cancel = true;
        }

        // Sự kiện kéo thả.
        private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Nếu không phải là click chuột trái thì return.
            if (e.Button != MouseButtons.Left)
                return;

            // Get node.
            TreeNode node = (TreeNode)e.Item;

            // Chỉ dradrop node đã "link" trên node Offline. 
            if (node.Tag == null)
                return;

            // Kiểm trả element info.
            if (node.Tag is IdentTable)
            {
                IdentTable tagModule = (IdentTable)(node.Tag);
                // An online entry already detected on the bus is not dragged; project modules and
                // undetected entries are.
                if (tagModule.WasDetected())
                    return;
            }

            // Code này rất quan trọng nếu dùng TextBox thì code này không còn tác dụng.
            this.DoDragDrop(node, DragDropEffects.Copy | DragDropEffects.Move);
        }

        // Sự kiện khi node được chọn.
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Đưa node ra giữa view.
            e.Node.EnsureVisible();

            // Selecting a root scrolls the tree back to the far left, since roots have a null tag.
            if (e.Node.Tag == null)
            {
                // Thiết lập lại ScrollX bằng 0.
                Win32.SendMessage(treeView.Handle, Win32.WM_HSCROLL, Win32.SB_LEFT, 0);
            }
        }

        private void treeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            e.DrawDefault = true;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            int w, h;
            w = imgList.ImageSize.Width;
            h = imgList.ImageSize.Height;

            // Only online entries get the extra mark drawn over the default node.
            if (e.Node.Tag is IdentTable)
            {
                DrawNode_Module(e, w, h);
            }
        }

        private void DrawNode_Module(DrawTreeNodeEventArgs e, int w, int h)
        {
            // Kiểm tra trạng thái trả lời. 
            IdentTable ident = (IdentTable)(e.Node.Tag);
            if (Global.Instance.IsShowOneself(ident.Code))
                TreeViewEngine.DrawImageShowOneself(e.Graphics, e, treeView.ClientRectangle.Width, w, h);
        }

        private void UpdateControlStatus()
        {
            this.btStart.Enabled = (Global.Instance.BusManager.IsRun() == false);
            this.btStop.Enabled = (Global.Instance.BusManager.IsRun() == true);
            this.btClear.Enabled = (Global.Instance.BusManager.IsRun() == false &&
                                    Global.Instance.BusManager.WithModules() == true);
            this.btResetAll.Enabled = (Global.Instance.BusManager.IsRun() == false && 
                                       Global.Instance.BusManager.WithModules() == true);

            // The spinner shows for as long as the bus manager reports it is running.
            WaitingControlShow(Global.Instance.BusManager.IsRun() == true);

            // Description of start button and stop button.
            m_nodeOnLine.ContextMenuStrip = m_CommandInContextMenu ? cmStrip : null;
            this.btStart.Visible = (m_CommandInContextMenu == false);
            this.btStop.Visible = (m_CommandInContextMenu == false);
            this.btClear.Visible = (m_CommandInContextMenu == false);
            this.btResetAll.Visible = (m_CommandInContextMenu == false);
        }

        // Event context menu opening.
        private void cmStrip_Opening(object sender, CancelEventArgs e)
        {
            // Menu items are enabled at open time with the same rules UpdateControlStatus uses for
            // the buttons.
            this.startToolStripMenuItem.Enabled = (Global.Instance.BusManager.IsRun() == false);
            this.stopToolStripMenuItem.Enabled = (Global.Instance.BusManager.IsRun() == true);
            this.clearToolStripMenuItem.Enabled = (Global.Instance.BusManager.IsRun() == false &&
                                                   Global.Instance.BusManager.WithModules() == true);
            this.resetAllToolStripMenuItem.Enabled = (Global.Instance.BusManager.IsRun() == false &&
                                                      Global.Instance.BusManager.WithModules() == true);
        }

        private void btStart_Click(object sender, EventArgs e)
        {
            // A start request while the communication library is busy is dropped.
            if (BaseManager.CommLibrary.IsBusy)
                return;

            // The bus manager is given this control before Start.
            Global.Instance.BusManager.Initialize(this);

            // Khởi tạo khi nhấn phím start.
            Global.Instance.BusManager.Start();
        }

        private void btStop_Click(object sender, EventArgs e)
        {
            Global.Instance.BusManager.Stop();
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            Global.Instance.BusManager.Clear();
        }

        private void btResetAll_Click(object sender, EventArgs e)
        {
            Global.Instance.BusManager.Reset();
        }

        private IdentTable GetIdent()
        {
            // This throws if no node is selected or the selected tag is a Module.
            IdentTable ident = (IdentTable)treeView.SelectedNode.Tag;
            return ident;
        }

        #endregion
    }
}
