using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace EvvaRio.CustomControls
{
    partial class TreeViewModules
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeView = new MetroFramework.Controls.MetroTreeView();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.statusList = new System.Windows.Forms.ImageList(this.components);
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.btStart = new MetroFramework.Controls.MetroButton();
            this.btStop = new MetroFramework.Controls.MetroButton();
            this.btResetAll = new MetroFramework.Controls.MetroButton();
            this.btClear = new MetroFramework.Controls.MetroButton();
            this.cmStrip = new MetroFramework.Controls.MetroContextMenu(this.components);
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.resetAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tlpMain.SuspendLayout();
            this.cmStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlpMain.SetColumnSpan(this.treeView, 5);
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.treeView.FullRowSelect = true;
            this.treeView.HideSelection = false;
            this.treeView.ImageIndex = 0;
            this.treeView.ImageList = this.imgList;
            this.treeView.ItemHeight = 26;
            this.treeView.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Margin = new System.Windows.Forms.Padding(0);
            this.treeView.Name = "treeView";
            this.treeView.ScrollBarOverride = false;
            this.treeView.SelectedImageIndex = 0;
            this.treeView.ShowPlusMinus = false;
            this.treeView.ShowRootLines = false;
            this.treeView.Size = new System.Drawing.Size(214, 332);
            this.treeView.StateImageList = this.statusList;
            this.treeView.TabIndex = 2;
            this.treeView.UseSelectable = true;
            this.treeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeCollapse);
            this.treeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_ItemDrag);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDown);
            // 
            // imgList
            // 
            this.imgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgList.ImageSize = new System.Drawing.Size(25, 25);
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // statusList
            // 
            this.statusList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.statusList.ImageSize = new System.Drawing.Size(25, 25);
            this.statusList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 5;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpMain.Controls.Add(this.treeView, 0, 0);
            this.tlpMain.Controls.Add(this.btStart, 0, 1);
            this.tlpMain.Controls.Add(this.btStop, 1, 1);
            this.tlpMain.Controls.Add(this.btResetAll, 4, 1);
            this.tlpMain.Controls.Add(this.btClear, 2, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(252, 370);
            this.tlpMain.TabIndex = 4;
            // 
            // btStart
            // 
            this.btStart.BackgroundImage = global::EvvaRio.Properties.Resources.Scan_50;
            this.btStart.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btStart.BackgroundImageInverted = false;
            this.btStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btStart.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btStart.BackgroundImageZoom = 100;
            this.btStart.Location = new System.Drawing.Point(0, 335);
            this.btStart.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.btStart.Name = "btStart";
            this.btStart.Size = new System.Drawing.Size(35, 35);
            this.btStart.TabIndex = 3;
            this.btStart.UseSelectable = true;
            this.btStart.Click += new System.EventHandler(this.btStart_Click);
            // 
            // btStop
            // 
            this.btStop.BackgroundImage = global::EvvaRio.Properties.Resources.Stop_50;
            this.btStop.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btStop.BackgroundImageInverted = false;
            this.btStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btStop.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btStop.BackgroundImageZoom = 100;
            this.btStop.Location = new System.Drawing.Point(41, 335);
            this.btStop.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btStop.Name = "btStop";
            this.btStop.Size = new System.Drawing.Size(32, 35);
            this.btStop.TabIndex = 3;
            this.btStop.UseSelectable = true;
            this.btStop.Click += new System.EventHandler(this.btStop_Click);
            // 
            // btResetAll
            // 
            this.btResetAll.BackgroundImage = global::EvvaRio.Properties.Resources.Refresh_Shield_48;
            this.btResetAll.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btResetAll.BackgroundImageInverted = false;
            this.btResetAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btResetAll.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btResetAll.BackgroundImageZoom = 100;
            this.btResetAll.Location = new System.Drawing.Point(217, 335);
            this.btResetAll.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.btResetAll.Name = "btResetAll";
            this.btResetAll.Size = new System.Drawing.Size(35, 35);
            this.btResetAll.TabIndex = 3;
            this.btResetAll.UseSelectable = true;
            this.btResetAll.Click += new System.EventHandler(this.btResetAll_Click);
            // 
            // btClear
            // 
            this.btClear.BackgroundImage = global::EvvaRio.Properties.Resources.Broom_50;
            this.btClear.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btClear.BackgroundImageInverted = false;
            this.btClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btClear.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btClear.BackgroundImageZoom = 100;
            this.btClear.Location = new System.Drawing.Point(79, 335);
            this.btClear.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(32, 35);
            this.btClear.TabIndex = 3;
            this.btClear.UseSelectable = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // cmStrip
            // 
            this.cmStrip.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.cmStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.toolStripMenuItem1,
            this.resetAllToolStripMenuItem,
            this.clearToolStripMenuItem});
            this.cmStrip.Name = "cmStrip";
            this.cmStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cmStrip.Size = new System.Drawing.Size(129, 138);
            this.cmStrip.UseStyleColors = true;
            this.cmStrip.Opening += new System.ComponentModel.CancelEventHandler(this.cmStrip_Opening);
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Image = global::EvvaRio.Properties.Resources.Play_50;
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.Size = new System.Drawing.Size(128, 32);
            this.startToolStripMenuItem.Text = "Start";
            this.startToolStripMenuItem.Click += new System.EventHandler(this.btStart_Click);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Image = global::EvvaRio.Properties.Resources.Stop_50;
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(128, 32);
            this.stopToolStripMenuItem.Text = "Stop";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.btStop_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(125, 6);
            // 
            // resetAllToolStripMenuItem
            // 
            this.resetAllToolStripMenuItem.Image = global::EvvaRio.Properties.Resources.Refresh_Shield_48;
            this.resetAllToolStripMenuItem.Name = "resetAllToolStripMenuItem";
            this.resetAllToolStripMenuItem.Size = new System.Drawing.Size(128, 32);
            this.resetAllToolStripMenuItem.Text = "Reset All";
            this.resetAllToolStripMenuItem.Click += new System.EventHandler(this.btResetAll_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Image = global::EvvaRio.Properties.Resources.Broom_50;
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(128, 32);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.btClear_Click);
            // 
            // TreeViewModules
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "TreeViewModules";
            this.Size = new System.Drawing.Size(252, 370);
            this.tlpMain.ResumeLayout(false);
            this.cmStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Declare.

        private enum eImage
        {
            Offline,
            Online,
            New,
        }

        private enum eStatus
        {
            None = -1,
            UnLink,
            Link,
        }

        #endregion

        private MetroFramework.Controls.MetroTreeView treeView;
        private System.Windows.Forms.DBLayoutPanel tlpMain;
        private MetroFramework.Controls.MetroButton btStart;
        private MetroFramework.Controls.MetroButton btStop;
        private MetroFramework.Controls.MetroButton btClear;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.ImageList statusList;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private MetroFramework.Controls.MetroButton btResetAll;
        private System.Windows.Forms.ToolStripMenuItem resetAllToolStripMenuItem;
        private MetroFramework.Controls.MetroProgressSpinner m_waitingControl;

        public class Win32
        {
            public const int GWL_STYLE = -16;
            public const int WS_VSCROLL = 0x200000;
            public const int WS_HSCROLL = 0x100000;

            [DllImport("user32.dll", SetLastError = true)]
            public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

            public const int WM_HSCROLL = 0x114;
            public const int SB_LEFT = 6;
            [DllImport("user32.dll")]
            public static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
        }

        private TreeNode m_nodeOffLine;
        private MetroContextMenu cmStrip;
        private TreeNode m_nodeOnLine;
    }
}
