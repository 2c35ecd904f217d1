/*
 * A panel section that shows the data items of a virtual web-interface element as a vertical stack
 * of small items, one per element. A Refresh event aimed at this instance rebuilds the stack from
 * the data list. An item's delete request removes its element from that list, saves, and announces
 * the web update. One Info object, with deletion on by default, is handed to every item built, and
 * CanDelete changes that object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataSourceChange.Data;
using EvvaRio.CustomControls.UserInterfaceWeb;
using EvvaRio.Data;
using RendaLia.Data;
using GooglePolymer.Base;
using GooglePolymer.Controls;
using GooglePolymer.Data;
using GooglePolymer.Interface;

namespace EvvaRio.CustomControls.Panel
{
	public class SubItemSmall : SubItem
	{
		private System.ComponentModel.IContainer components;
		private GooglePolymer.Controls.ContainerItemsV pnlFlow;
		private GooglePolymer.Data.Info m_info;

		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pnlFlow = new GooglePolymer.Controls.ContainerItemsV();
			this.SuspendLayout();
			// 
			// pnlFlow
			// 
			this.pnlFlow.AutoSize = true;
			this.pnlFlow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlFlow.DataSource = null;
			this.pnlFlow.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.pnlFlow.ItemDock = System.Windows.Forms.DockStyle.Top;
			this.pnlFlow.ItemMargin = new System.Windows.Forms.Padding(0);
			this.pnlFlow.ItemShowGrid = false;
			this.pnlFlow.ItemShowShadow = false;
			this.pnlFlow.Location = new System.Drawing.Point(0, 0);
			this.pnlFlow.Margin = new System.Windows.Forms.Padding(0);
			this.pnlFlow.Name = "pnlFlow";
			this.pnlFlow.Size = new System.Drawing.Size(0, 0);
			this.pnlFlow.TabIndex = 0;
			this.pnlFlow.WrapContents = false;
			// 
			// SubItemSmall
			// 
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.pnlFlow);
			this.Name = "SubItemSmall";
			this.Size = new System.Drawing.Size(0, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public SubItemSmall()
		{
			InitializeComponent();

			// In the designer neither the event subscription nor the Info object is created.
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;

			RaiseEventAdd((Context)eContextGooglePolymer.Refresh);
			m_info = new GooglePolymer.Data.Info();
            m_info.CanDelete = true;
		}

        public bool CanDelete { set { this.m_info.CanDelete = value; } }

		protected override void OnRefreshElement(object sender, Context context, object[] arg)
		{
			base.OnRefreshElement(sender, context, arg);

			// arg[0] is compared by reference, so only a refresh aimed at this very instance
			// rebuilds the items.
			if (context == (Context)eContextGooglePolymer.Refresh && arg[0] == this)
				OnDetailUpdate();
		}

        /// <summary>
        /// Rebuilds one ItemSmall for each element in the data list. The old items are disposed and
        /// removed from the panel first.
        /// </summary>
        protected override void OnDetailUpdate()
        {
            // Controls are disposed from the end because disposing a control removes it from its
            // parent's collection, which would shift the indexes of a forward loop.
            for (int i = this.pnlFlow.Controls.Count - 1; i >= 0; i--)
                this.pnlFlow.Controls[i].Dispose();
            this.pnlFlow.Controls.Clear();

            ObvaRo.Data.BaseDataGUIList list = m_virtualElement.DataList;
            foreach (ObvaRo.Data.UserInterfaceWeb.BaseDataGUI element in list)
            {
                
                ItemSmall item = new ItemSmall();
                // The cast requires every element of the list to also be a PolymerElement.
                item.DataSource = (PolymerElement)element;
                item.DeleteEvent = DeleteEvent;
                this.pnlFlow.Controls.Add(item);

                item.SetInfo(m_info);
            }
        }

        protected void DeleteEvent(object sender, EventArgs e)
        {
			ItemSmall item = sender as ItemSmall;

			// The element to delete is the item's DataSource.Tag. Only when the list reports the
			// deletion are the item disposed, the change saved, WebUpdateComplete raised and the
			// extra handler called, with the deleted element as sender.
			if (this.m_virtualElement.DataList.DeleteElement(item.DataSource.Tag as ObvaRo.Data.UserInterfaceWeb.BaseDataGUI))
			{
				item.Dispose();
				this.RaiseEventSave();
				this.RaiseEvent((Context)eContext.WebUpdateComplete);

                if (DeleteEventExtra != null)
                {
                    DeleteEventExtra(item.DataSource.Tag as ObvaRo.Data.UserInterfaceWeb.BaseDataGUI, EventArgs.Empty);
                }
			}
        }

		/// <summary>
		/// Reads DataSource.Tag on each access, giving null when the tag is not a
		/// VirtualObject_Base_Item.
		/// </summary>
		protected ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Base_Item m_virtualElement { get { return this.DataSource.Tag as ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Base_Item; } }
        public EventHandler DeleteEventExtra;
    }
}
