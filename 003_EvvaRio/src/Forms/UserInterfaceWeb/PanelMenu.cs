/*
 * Builds a vertical menu of the project's visible UI sections and reports item clicks to the rest
 * of the app. Outside the designer, the constructor subscribes to Load_Prj. Each Load_Prj refresh
 * runs InitializeMenu, which clears and refills menuControl, wires every item to Item_Click and
 * simulates a click on dashboard sections. Item_Click raises RefreshDashboardItems with the item's
 * Tag and skips a repeat click on the selected item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataSourceChange.Data;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Enum;
using RendaLia.Data;
using GooglePolymer.Controls;
using Control = System.Windows.Forms.Control;

namespace EvvaRio.Forms.UserInterfaceWeb
{
	/// <summary>
	/// Side menu built from the project's visible UI sections; clicking an item raises a
	/// RefreshDashboardItems event.
	/// </summary>
	public class PanelMenu : Priletix.Controls.UserControlRefreshable
	{
		/// <summary>
		/// Compared by reference in Item_Click. Items are new after a rebuild and never match it,
		/// so the first click after a rebuild always raises.
		/// </summary>
		private Control m_lastControlSelected;
		private System.ComponentModel.IContainer components;
		private EvvaRio.CustomControls.Panel.MenuContainerPanel menuControl;

		protected override void OnRefreshElement(object sender, Context context, object[] arg)
		{
			base.OnRefreshElement(sender, context, arg);
			if (context == eContext.Load_Prj)
			{
				InitializeMenu();
			}
		}

		public PanelMenu()
		{
			InitializeComponent();
			// LicenseManager.UsageMode is tested because DesignMode is still false inside a
			// constructor.
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || this.DesignMode) return;
			RaiseEventAdd(eContext.Load_Prj);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			// menuControl has its own Font set in InitializeComponent, so it does not inherit this
			// control's font and must be given it here.
			this.menuControl.Font = this.Font;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}
		/// <summary>
		/// Rebuilt on each project load; old items are cleared first so sections are not
		/// listed twice.
		/// </summary>
		private void InitializeMenu()
		{
			this.menuControl.Controls.Clear();
			Global f = Global.Instance;
			Control control;
			foreach (IndexSection section in f.ProjectUI.Index.Sections)
			{
				if (!section.Visible) continue;
				// The second argument is true only for category sections.
				control = this.menuControl.AddItem(section, section.Type == eSection.categories);
				control.Click += new EventHandler(Item_Click);
				if (section.Type == eSection.dashboard)
				{
					// Simulates a click so the dashboard section opens first; if several dashboard
					// sections exist, the first one wins and later ones are ignored.
					InvokeOnClick(control, EventArgs.Empty);
				}
			}
			this.menuControl.BackColor = Color.White;
			this.menuControl.Invalidate();
		}

		private void Item_Click(object sender, EventArgs e)
		{
			Item item = sender as Item;
			if (m_lastControlSelected == item) return; //non clicco due volte sull'elemento
			m_lastControlSelected = item;
			// item.Tag is the only argument sent with the event.
			RaiseEvent(eContext.RefreshDashboardItems, new object[] { item.Tag });
		}

		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.menuControl = new EvvaRio.CustomControls.Panel.MenuContainerPanel();
			this.SuspendLayout();
			// 
			// menuControl
			// 
			this.menuControl.AutoScroll = true;
			this.menuControl.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.menuControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.menuControl.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.menuControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
			this.menuControl.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.menuControl.Location = new System.Drawing.Point(0, 0);
			this.menuControl.Name = "menuControl";
			this.menuControl.Size = new System.Drawing.Size(226, 532);
			this.menuControl.TabIndex = 2;
			this.menuControl.WrapContents = false;
			// 
			// PanelMenu
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.menuControl);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "PanelMenu";
			this.Size = new System.Drawing.Size(226, 532);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
