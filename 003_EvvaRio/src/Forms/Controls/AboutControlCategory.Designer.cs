using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvvaRio.Controls;
using EvvaRio.Controls.ToolTip;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Interface;
using ZenbeVel.Tools;
using ObvaRo.Data.Project;

namespace EvvaRio.Forms.Controls
{
    public class AboutControlCategory : PopedCotainer
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Home");
            this.treeView = new EvvaRio.CustomControls.TreeViewCustom();
            this.imgNode = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.BackColor = System.Drawing.Color.White;
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.treeView.HideSelection = false;
            this.treeView.ImageIndex = 0;
            this.treeView.ImageList = this.imgNode;
            this.treeView.ItemHeight = 24;
            this.treeView.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.treeView.Location = new System.Drawing.Point(5, 5);
            this.treeView.Margin = new System.Windows.Forms.Padding(5);
            this.treeView.Name = "treeView";
            treeNode3.Name = "Nodo0";
            treeNode3.Text = "Home";
            this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3});
            this.treeView.ScrollBarOverride = false;
            this.treeView.SelectedImageIndex = 0;
            this.treeView.ShowRootLines = false;
            this.treeView.Size = new System.Drawing.Size(300, 150);
            this.treeView.TabIndex = 3;
            this.treeView.Margin = new System.Windows.Forms.Padding(3);
            this.treeView.UseSelectable = true;
            // 
            // imgNode
            // 
            this.imgNode.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgNode.ImageSize = new System.Drawing.Size(24, 24);
            this.imgNode.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // AboutControlCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.treeView);
            this.Name = "AboutControlCategory";
            this.Size = new System.Drawing.Size(300, 150);
            this.ResumeLayout(false);

        }

        #endregion

        CustomControls.TreeViewCustom treeView;
        ImageList imgNode;

        VirtualObject_Category m_datasource;

        public VirtualObject_Category Datasource
        {
            get { return m_datasource; }
            set
            {
                
                m_datasource = value;
            }
        }

        public AboutControlCategory()
        {
            InitializeComponent();

        }

        public AboutControlCategory(VirtualObject_Category value)
            :this()
        {
            Datasource = value;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            
            
            RefreshUI();
        }

        
        private void RefreshUI()
        {
            treeView.Nodes.Clear();

            #region Tree View

            IUserInterfaceManager ui = Global.Instance.ProjectUI;
            int maxRight;
            TreeNode node;
            string text;
            TreeNode nodeTemp;

            foreach (var place in ui.Project.Places)
                foreach (var plan in place.Items)
                    foreach (var room in plan.Items)
                        foreach (var board in room.Items)
                        {
                            if (board.ID == Datasource.Board.ID)
                            {
                                #region Board
                                maxRight = 0;
                                node = treeView.Nodes.Add(place.ToString());
                                node.ExpandAll();
                                if (node.Bounds.Right > maxRight)
                                    maxRight = node.Bounds.Right;

                                SetImage(node, place);

                                node = node.Nodes.Add(plan.ToString());
                                node.Parent.ExpandAll();
                                if (node.Bounds.Right > maxRight)
                                    maxRight = node.Bounds.Right;

                                SetImage(node, plan);

                                node = node.Nodes.Add(room.ToString());
                                node.Parent.ExpandAll();
                                if (node.Bounds.Right > maxRight)
                                    maxRight = node.Bounds.Right;

                                SetImage(node, room);

                                node = node.Nodes.Add(board.ToString());
                                node.Parent.ExpandAll();
                                if (node.Bounds.Right > maxRight)
                                    maxRight = node.Bounds.Right;

                                SetImage(node, board);

                                #endregion


                                #region Category
                                foreach (var channel in Datasource.Channels)
                                {
                                    text = "";
                                    if (channel is ObvaRo.Data.Project.GeneralOutput)
                                    {
                                        text = channel.ToString();
                                    }
                                    else
                                    {
                                        text = string.Format("[{0}] - {1}", (channel as Physical).Pin, channel.ToString());
                                    }
                                    nodeTemp = node.Nodes.Add(text);
                                    node.ExpandAll();

                                    if (nodeTemp.Bounds.Right > maxRight)
                                        maxRight = nodeTemp.Bounds.Right;

                                    SetImage(nodeTemp, channel);
                                }
                                
                                treeView.ExpandAll();
                                #endregion

                                #region Size & Point
                                int heightTemp = treeView.ItemHeight * treeView.GetNodeCount(true);
                                int wi = this.Width - maxRight;
                                treeView.Height = heightTemp + 5;
                                treeView.Width = maxRight + SystemInformation.VerticalScrollBarWidth;
                                this.Parent.Left += wi;
                                #endregion
                                return;
                            }
                        }
            #endregion

        }

        private void SetImage(TreeNode node, IBaseData tag)
        {
            
            Image img = GetImage(tag);
            node.SelectedImageIndex = node.ImageIndex = GetImageIndex(img);
        }

        private Image GetImage(IBaseData item)
        {
            return Global.Instance.GetImageTreeView(item);
        }

        private int GetImageIndex(Image image)
        {
            for (int i = 0; i < imgNode.Images.Count; i++)
            {
                if (imgNode.Images[i] == image)
                    return i;
            }

            imgNode.Images.Add(image);
            return imgNode.Images.Count - 1;
        }
    }
}
