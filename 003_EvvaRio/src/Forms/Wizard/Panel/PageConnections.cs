/*
 * A wizard page with two filtered project trees side by side: stimulus sources on the left and
 * actuators on the right, next to a grid of connections. Selecting a node in either tree selects
 * the matching connection in the grid. _load configures and starts both trees and the grid. _save
 * freezes both trees before the base save runs. The page reports itself busy while the bus manager
 * is running.
 */
using EvvaRio.CustomControls;
using Language.Data;
using System;
using static System.Windows.Forms.Ex.TreeViewEx;

namespace EvvaRio.Forms.Wizard.Panel
{
    public class PageConnections : PageBase
    {
        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[] { Title, lbStimuli, lbOutputs, lbConnectios };
        }

        private System.ComponentModel.IContainer components = null;

        public PageConnections()
        {
            InitializeComponent();
        }

        protected override void _load()
        {
            // Both trees list the modules' objects (no topology, no channel groups) and link across.
            // The stimuli tree lists the source objects: inputs, outputs read as stimuli, logic
            // functions.
            var objects = TreeViewProject.eFilterNode.Modules | TreeViewProject.eFilterNode.Module_Info | TreeViewProject.eFilterNode.JoinObjectVirtual
                | TreeViewProject.eFilterNode.LinkByExtern | TreeViewProject.eFilterNode.Node_NoSwap | TreeViewProject.eFilterNode.Node_WithStatus;
            tvStimuli.Filter = objects | TreeViewProject.eFilterNode.Module_Info_Stimuli_Input | TreeViewProject.eFilterNode.Module_Info_Stimuli_Output
                | TreeViewProject.eFilterNode.Module_Info_Stimuli_LogicFunctions;
            
            // This overrides the designer value, so only the outputs tree allows dragging modules.
            tvStimuli.EnableDragModule = false;
            tvStimuli.LabelEdit = false;
            tvStimuli.Project = m_project;
            tvStimuli.ShowLine = false;
            // Filter and Project are assigned before Initialize_Async begins building the tree.
            tvStimuli.Initialize_Async();

            // Outputs tree is the mirror filter: the actuators (physical and general outputs) only.
            tvOutputs.Filter = objects | TreeViewProject.eFilterNode.Module_Info_Actuators;
            tvOutputs.EnableDragModule = true;
            tvOutputs.LabelEdit = false;
            tvOutputs.Project = m_project;
            tvOutputs.ShowLine = false;
            tvOutputs.Initialize_Async();

            gridConnections.WithContextMenu(true);
            // The context menu is enabled before Initialize, and ClearSelection leaves no
            // connection preselected.
            gridConnections.Initialize();
            gridConnections.ClearSelection();
        }

        protected override void _save()
        {
            // Both trees are frozen before the base save runs.
            tvStimuli.FreezeOn();
            tvOutputs.FreezeOn();

            base._save();
        }

        protected override void _cancel()
        {
            base._cancel();
        }

        protected override bool _isBusy()
        {
            // The page counts as busy while the bus manager reports it is running.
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

        private void tv_NodeSelected(object sender, EventArgs e)
        {
            // The sender here is the selected node, not the tree. Senders of any other type are
            // ignored.
            TreeNodeEx nodeEx = sender as TreeNodeEx;
            if (nodeEx == null)
            {
                return;
            }
            // A tag that is not BaseData reaches SelectConnection as null.
            this.gridConnections.SelectConnection(nodeEx.Tag as ObvaRo.Data.Base_Class.BaseData);
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            this.tvOutputs = new EvvaRio.CustomControls.TreeViewProject();
            this.tvStimuli = new EvvaRio.CustomControls.TreeViewProject();
            this.lbStimuli = new MetroFramework.Controls.MetroLabel();
            this.lbOutputs = new MetroFramework.Controls.MetroLabel();
            this.scIO = new MetroFramework.Controls.MetroSplitContainer();
            this.scMain = new MetroFramework.Controls.MetroSplitContainer();
            this.gridConnections = new EvvaRio.CustomControls.GridView.GridConnections();
            this.lbConnectios = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.scIO)).BeginInit();
            this.scIO.Panel1.SuspendLayout();
            this.scIO.Panel2.SuspendLayout();
            this.scIO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvOutputs
            // 
            this.tvOutputs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvOutputs.EnableDragModule = true;
            this.tvOutputs.Filter = EvvaRio.CustomControls.TreeViewProject.eFilterNode.None;
            this.tvOutputs.FilterIOEmpty = false;
            this.tvOutputs.LabelEdit = true;
            this.tvOutputs.Location = new System.Drawing.Point(0, 19);
            this.tvOutputs.LockExternalEvent = false;
            this.tvOutputs.Name = "tvOutputs";
            this.tvOutputs.Project = null;
            this.tvOutputs.Size = new System.Drawing.Size(223, 584);
            this.tvOutputs.TabIndex = 1;
            this.tvOutputs.UseSelectable = true;
            this.tvOutputs.NodeSelected += new System.EventHandler(this.tv_NodeSelected);
            // 
            // tvStimuli
            // 
            this.tvStimuli.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvStimuli.EnableDragModule = true;
            this.tvStimuli.Filter = EvvaRio.CustomControls.TreeViewProject.eFilterNode.None;
            this.tvStimuli.FilterIOEmpty = false;
            this.tvStimuli.LabelEdit = true;
            this.tvStimuli.Location = new System.Drawing.Point(0, 19);
            this.tvStimuli.LockExternalEvent = false;
            this.tvStimuli.Name = "tvStimuli";
            this.tvStimuli.Project = null;
            this.tvStimuli.Size = new System.Drawing.Size(226, 584);
            this.tvStimuli.TabIndex = 3;
            this.tvStimuli.UseSelectable = true;
            this.tvStimuli.NodeSelected += new System.EventHandler(this.tv_NodeSelected);
            // 
            // lbStimuli
            // 
            this.lbStimuli.AutoSize = true;
            this.lbStimuli.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbStimuli.Location = new System.Drawing.Point(0, 0);
            this.lbStimuli.Name = "lbStimuli";
            this.lbStimuli.Size = new System.Drawing.Size(48, 19);
            this.lbStimuli.TabIndex = 2;
            this.lbStimuli.Text = "Stimuli";
            // 
            // lbOutputs
            // 
            this.lbOutputs.AutoSize = true;
            this.lbOutputs.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbOutputs.Location = new System.Drawing.Point(0, 0);
            this.lbOutputs.Name = "lbOutputs";
            this.lbOutputs.Size = new System.Drawing.Size(55, 19);
            this.lbOutputs.TabIndex = 2;
            this.lbOutputs.Text = "Outputs";
            // 
            // scIO
            // 
            this.scIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scIO.Location = new System.Drawing.Point(0, 0);
            this.scIO.Name = "scIO";
            // 
            // scIO.Panel1
            // 
            this.scIO.Panel1.Controls.Add(this.tvStimuli);
            this.scIO.Panel1.Controls.Add(this.lbStimuli);
            // 
            // scIO.Panel2
            // 
            this.scIO.Panel2.Controls.Add(this.tvOutputs);
            this.scIO.Panel2.Controls.Add(this.lbOutputs);
            this.scIO.Size = new System.Drawing.Size(453, 603);
            this.scIO.SplitterDistance = 226;
            this.scIO.TabIndex = 3;
            this.scIO.UseSelectable = true;
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.Location = new System.Drawing.Point(0, 0);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.scIO);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.gridConnections);
            this.scMain.Panel2.Controls.Add(this.lbConnectios);
            this.scMain.Size = new System.Drawing.Size(827, 603);
            this.scMain.SplitterDistance = 453;
            this.scMain.TabIndex = 3;
            this.scMain.UseSelectable = true;
            // 
            // gridConnections
            // 
            this.gridConnections.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridConnections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridConnections.Filter = false;
            this.gridConnections.Location = new System.Drawing.Point(0, 19);
            this.gridConnections.LockExternalEvent = false;
            this.gridConnections.Name = "gridConnections";
            this.gridConnections.Size = new System.Drawing.Size(370, 584);
            this.gridConnections.TabIndex = 4;
            this.gridConnections.UseSelectable = true;
            // 
            // lbConnectios
            // 
            this.lbConnectios.AutoSize = true;
            this.lbConnectios.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbConnectios.Location = new System.Drawing.Point(0, 0);
            this.lbConnectios.Name = "lbConnectios";
            this.lbConnectios.Size = new System.Drawing.Size(80, 19);
            this.lbConnectios.TabIndex = 3;
            this.lbConnectios.Text = "Connections";
            // 
            // PageConnections
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.scMain);
            this.Name = "PageConnections";
            this.Size = new System.Drawing.Size(827, 603);
            this.scIO.Panel1.ResumeLayout(false);
            this.scIO.Panel1.PerformLayout();
            this.scIO.Panel2.ResumeLayout(false);
            this.scIO.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scIO)).EndInit();
            this.scIO.ResumeLayout(false);
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private TreeViewProject tvOutputs;
        private TreeViewProject tvStimuli;
        private MetroFramework.Controls.MetroLabel lbStimuli;
        private MetroFramework.Controls.MetroLabel lbOutputs;
        private MetroFramework.Controls.MetroSplitContainer scIO;
        private MetroFramework.Controls.MetroSplitContainer scMain;
        private EvvaRio.CustomControls.GridView.GridConnections gridConnections;
        private MetroFramework.Controls.MetroLabel lbConnectios;

    }
}
