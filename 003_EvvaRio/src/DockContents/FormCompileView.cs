/*
 * A docked "Compiler" panel that collects compiler messages into a master list and shows them in a
 * grid, newest first, with error, warning and message filter buttons. Compiler context
 * notifications come in through OnRefreshElementStatus and become InsertMessage calls. Each
 * InsertMessage overload marshals through Control.Invoke to a private Insert overload that fills
 * in the default font, colors and icon. The full Insert builds an Item, puts it at the head of
 * m_items, adds a grid row if its category is visible, and refreshes the counts on the buttons.
 * Toggling a button rebuilds the grid from m_items.
 */
using EvvaRio.CustomControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LannoTro.Base;
using LannoTro.Data;

using WeifenLuo.WinFormsUI.Docking;
using System.Drawing;
using EvdaRo;
using MetroFramework;

using RendaLia.Data;
using DataSourceChange.Data;
using MetroFramework.Controls;
using EvvaRio.Properties;

namespace EvvaRio.DockContents
{
	public class FormCompileView : FormBaseDockContent
	{
		/// <summary>
		/// Delegate types that wrap the Clear and Insert overloads so they can be passed to
		/// Control.Invoke; the delegate's signature picks which Insert overload is bound.
		/// </summary>
		public delegate void ClearMessagesEvent();
		public delegate void InsertMessageEvent1(string message, IconType iconType, object tag, Font font, Color textBackColor, Color textForeColor);
		public delegate void InsertMessageEvent2(string message, IconType iconType, object tag, Font font, Color textBackColor);
		public delegate void InsertMessageEvent3(string message, IconType iconType, object tag, Font font);
        public delegate void InsertMessageEvent4(string message, IconType iconType);
		public delegate void InsertMessageEvent5(string message);
		public delegate void InsertMessageEvent6(string message, IconType iconType, object tag);
        public delegate void SetTimerStatusEvent(CounterControlStatus status);

        /// <summary>
        /// Defaults used by the shorter Insert overloads when the caller gives no font, colors or
        /// icon.
        /// </summary>
        Font defFont = Settings.Default.fontStandard;
        public Font DefFont
        {
            get { return defFont; }
            set { defFont = value; }
        }

        Color defTextBackColor = SystemColors.Window;
        public Color DefTextBackColor
        {
            get { return defTextBackColor; }
            set { defTextBackColor = value; }
        }

        Color defTextForeColor = SystemColors.WindowText;
        public Color DefTextForeColor
        {
            get { return defTextForeColor; }
            set { defTextForeColor = value; }
        }

		/// <summary>
		/// Used as the icon by InsertMessage(string); it stays the enum's zero value unless the
		/// setter is called.
		/// </summary>
		IconType defIconType;
		public IconType DefIconType
		{
			get { return defIconType; }
			set { defIconType = value; }
		}

		/// <summary>
		/// Read only by GetTimeString.
		/// </summary>
		int minutes = 0;
		int seconds = 0;

		/// <summary>
		/// One message with its style and optional tag; m_items holds these, and each grid row's
		/// Tag points back to its Item.
		/// </summary>
		public class Item
		{
			private string m_text;
			private Color m_backColor;
			private Color m_foreColor;
			private Font m_font;
			private IconType m_icon;
			private object m_tag;

			public string Text
			{
				get { return m_text; }
				set { m_text = value; }
			}

			public Color BackColor
			{
				get { return m_backColor; }
				set { m_backColor = value; }
			}

			public Color ForeColor
			{
				get { return m_foreColor; }
				set { m_foreColor = value; }
			}

			public Font Font
			{
				get { return m_font; }
				set { m_font = value; }
			}

			public IconType Icon
			{
				get { return m_icon; }
				set { m_icon = value; }
			}

			public Item(string text, IconType iconType, Font font, Color foreColor, Color backColor, object tag)
			{
				Text = text;
				Icon = iconType;
				ForeColor = foreColor;
				BackColor = backColor;
				Font = font;
				Tag = tag;
			}

			public object Tag
			{
				get { return m_tag; }
				set { m_tag = value; }
			}
		}

		/// <summary>
		/// Master list, newest at index 0, holding every message whatever the filter state, so
		/// hidden items come back when a filter is turned on again.
		/// </summary>
		List<Item> m_items = new List<Item>();
		private double starTimeMSec;

		public FormCompileView()
		{
			InitializeComponent();

			m_items = new List<Item>();

			// Context registration is skipped in the designer, where the compiler events are not
			// available.
			if ( (LicenseManager.UsageMode == LicenseUsageMode.Designtime) || DesignMode ) return;
			
            // Registers the four compiler contexts that OnRefreshElementStatus reacts to.
            RaiseEventAdd((eContextCompiler)eContextCompiler.Init);
            RaiseEventAdd((eContextCompiler)eContextCompiler.Completed);
            RaiseEventAdd((eContextCompiler)eContextCompiler.Fail);
			RaiseEventAdd((eContextCompiler)eContextCompiler.AddMessage);
		}

        protected override void OnRefreshElementStatus(System.Object sender, DataSourceChange.Data.Context context, System.Object[] arg)
        {
            base.OnRefreshElementStatus(sender, context, arg);

			if (context == (eContextCompiler)eContextCompiler.Init)
			{
				ClearAllMessages();
			}

			if (context == (eContextCompiler)eContextCompiler.Completed)
			{
				InsertMessage("Compiled completed!");
				BringToFront();
			}

			if (context == (eContextCompiler)eContextCompiler.Fail)
			{
				InsertMessage("Compiled failed!");
				BringToFront();
			}

			// For AddMessage, arg[0] is the text, arg[1] must be an IconType (otherwise the cast
			// throws), and an optional arg[2] becomes the tag that a double-click raises.
			if (context == (eContextCompiler)eContextCompiler.AddMessage)
			{
				string message = arg[0].ToString();
                IconType icon = (IconType)arg[1];

				if (arg.Length >= 3)
				{
					InsertMessage(message, icon, arg[2]);
				}
				else
				{
					InsertMessage(message, icon);
				}
                BringToFront();
			}
		}

        /// <summary>
        /// Control.Invoke runs the delegate on the thread that owns the window handle and blocks
        /// the caller until it returns, so these overloads can be called from a compiler thread.
        /// </summary>
        public void InsertMessage(string message, IconType iconType, object tag, Font font, Color textBackColor, Color textForeColor)
        {
			InsertMessageEvent1 method = new InsertMessageEvent1(Insert);
			Invoke(method, new object[] { message, iconType, tag, font, textBackColor, textForeColor });
        }

        public void InsertMessage(string message, IconType iconType, Font font, Color textBackColor, Color textForeColor)
        {
            this.InsertMessage(message, iconType, null, font, textBackColor, textForeColor);
        }

        public void InsertMessage(string message, IconType iconType, object tag, Font font, Color textBackColor)
        {
            InsertMessageEvent2 method = new InsertMessageEvent2(Insert);
            Invoke(method, new object[] { message, iconType, tag, font, textBackColor});
        }

        public void InsertMessage(string message, IconType iconType, object tag, Font font)
        {
        	InsertMessageEvent3 method = new InsertMessageEvent3(Insert);
        	Invoke(method, new object[] { message, iconType, tag, font });
        }

        /// <summary>
        /// Binds to the four-argument Insert overload and passes a null tag explicitly.
        /// </summary>
        public void InsertMessage(string message, IconType iconType, Font font)
        {
        	InsertMessageEvent3 method = new InsertMessageEvent3(Insert);
        	Invoke(method, new object[] { message, iconType, null, font });
        }

        public void InsertMessage(string message, IconType iconType)
        {
        	InsertMessageEvent4 method = new InsertMessageEvent4(Insert);
        	Invoke(method, new object[] { message, iconType });
        }
        
        public void InsertMessage(string message, IconType iconType, object tag)
        {
        	InsertMessageEvent6 method = new InsertMessageEvent6(Insert);
        	Invoke(method, new object[] { message, iconType, tag });
        }
        
        public void InsertMessage(string message)
        {
        	InsertMessageEvent5 method = new InsertMessageEvent5(Insert);
        	Invoke(method, new object[] { message });
        }

        /// <summary>
        /// Every other Insert overload ends up here, through InsertMessage and Invoke again, with
        /// its missing values replaced by the defaults. Returning when disposed avoids touching the
        /// grid after the panel is gone.
        /// </summary>
        void Insert(string message, IconType iconType, object tag, Font font, Color textBackColor, Color textForeColor)
        {
            if (IsDisposed) return;

            // The Item constructor takes foreColor before backColor, which is the reverse of this
            // method's parameter order.
            Item item = new Item(message, iconType, font, textForeColor, textBackColor, tag);
            InsertItem(item);
            UpDateTextToolStatusBotton();
        }

		void Insert(string message, IconType iconType, object tag, Font font, Color textBackColor)
        {
			this.InsertMessage(message, iconType, tag, font, textBackColor, this.DefTextForeColor);
        }

		void Insert(string message, IconType iconType, object tag, Font font)
        {
			this.InsertMessage(message, iconType, tag, font, defTextBackColor, this.DefTextForeColor);
        }

		void Insert(string message, IconType iconType, object tag)
        {
			this.InsertMessage(message, iconType, tag, defFont, defTextBackColor, this.DefTextForeColor);
        }

		void Insert(string message, IconType iconType)
        {
            this.InsertMessage(message, iconType, null, defFont, defTextBackColor, this.DefTextForeColor);
        }
        
       void Insert(string message)
        {
        	this.InsertMessage(message, defIconType, null, defFont, defTextBackColor, this.DefTextForeColor);
        }

        /// <summary>
        /// Thread-marshalled entry point; ClearAllMessages itself touches the grid directly.
        /// </summary>
        public void Clear()
        {
            ClearMessagesEvent method = new ClearMessagesEvent(ClearAllMessages);
            Invoke(method);
        }

        void ClearAllMessages()
        {
            this.listView_Messages.Rows.Clear();
            m_items.Clear();
            UpDateTextToolStatusBotton();
        }

        private void FormCompileView_Load(object sender, EventArgs e)
        {
            if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) || DesignMode) return;

            this.UpDateTextToolStatusBotton();
        }

        /// <summary>
        /// Zero-padded to two digits, e.g. minutes 3 and seconds 7 gives "03:07".
        /// </summary>
        public string GetTimeString()
        {
            return string.Format("{0:00}:{1:00}", minutes, seconds);
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ClearAllMessages();
        }

        /// <summary>
        /// Only the first selected row is used; rows without a tag raise nothing.
        /// </summary>
        void listView_Messages_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.listView_Messages.SelectedRows.Count == 0) return;
            DataGridViewRow item = this.listView_Messages.SelectedRows[0];
            Item it = item.Tag as Item;
            if (it.Tag == null) return;
            this.OnDoubleClickListViewItem(it.Tag);
        }

        public event EventHandler DoubleClickListViewItem;
        /// <summary>
        /// The item's tag is passed as the sender and the EventArgs are null, so handlers must read
        /// the tag from the sender.
        /// </summary>
        void OnDoubleClickListViewItem(object tag)
        {
            if (this.DoubleClickListViewItem == null) return;
            this.DoubleClickListViewItem(tag, null);
        }

        /// <summary>
        /// Counts every item in m_items, including hidden ones. Any icon other than Error or
        /// Warning counts as a message. The singular label is used only for exactly one: 1 error
        /// shows "1 error", while 0 or 2 show "0 errors" and "2 errors".
        /// </summary>
        void UpDateTextToolStatusBotton()
        {
            int errors = 0;
            int messages = 0;
            int warnings = 0;
            foreach (Item it in this.m_items)
            {
                if (it.Icon == IconType.Error)
                    errors++;
                else
                    if (it.Icon == IconType.Warning)
                        warnings++;
                    else
                        messages++;
            }

            if (errors == 1)
                this.btErrors.Text = string.Format("{0} error", errors);
            else
                this.btErrors.Text = string.Format("{0} errors", errors);

            if (warnings == 1)
                this.btWarnings.Text = string.Format("{0} warning", warnings);
            else
                this.btWarnings.Text = string.Format("{0} warnings", warnings);

            if (messages == 1)
                this.btMessages.Text = string.Format("{0} message", messages);
            else
                this.btMessages.Text = string.Format("{0} messages", messages);

        }
                    

        /// <summary>
        /// Shared by all three filter buttons. It flips the clicked button's Highlight, updates its
        /// image, then clears the grid and re-adds rows from m_items in list order, so the newest
        /// stays on top. The three categories do not overlap, so each item is added at most once.
        /// </summary>
        private void bt_Click(object sender, EventArgs e)
        {
            MetroFramework.Controls.MetroButton button = sender as MetroFramework.Controls.MetroButton;
            button.Highlight = !button.Highlight;

            SetImageButton(button);

            this.listView_Messages.Rows.Clear();
            foreach (Item it in this.m_items)
            {
                if (it.Icon == IconType.Error && this.btErrors.Highlight)
                    this.AddItem(it);
                if (it.Icon == IconType.Warning && this.btWarnings.Highlight)
                    this.AddItem(it);
                if (it.Icon != IconType.Warning && this.btMessages.Highlight && it.Icon != IconType.Error && this.btMessages.Highlight)
                    this.AddItem(it);
            }
        }

        /// <summary>
        /// Highlight false means the category is hidden, and the button shows the Invisible image.
        /// </summary>
        private void SetImageButton(MetroFramework.Controls.MetroButton ctrl)
        {
            if (ctrl.Highlight == false)
                ctrl.BackgroundImage = Properties.Resources.Invisible_50;
            else
                ctrl.BackgroundImage = Properties.Resources.Visible_50;

        }

        /// <summary>
        /// Appends at the bottom, numbering the row RowCount+1. During a rebuild the top, newest
        /// row therefore gets number 1.
        /// </summary>
        void AddItem(Item item)
        {
            // The third column shows "[double click]" only when a tag exists to be raised on
            // double-click.
            object[] row = new object[] { this.listView_Messages.RowCount + 1, item.Text, item.Tag == null ? "" : "[double click]"};
            int iRow = this.listView_Messages.Rows.Add(row);
            DataGridViewRow rowGV = this.listView_Messages.Rows[iRow];
            rowGV.Cells[this.CH_Description.Index].Style.Font = item.Font;
            rowGV.Cells[this.CH_Description.Index].Style.BackColor = this.listView_Messages.DefaultCellStyle.BackColor;
            // The text color comes from ForeColorText, indexed by the icon's numeric value.
            rowGV.Cells[this.CH_Description.Index].Style.ForeColor = this.ForeColorText[(int)item.Icon];
            rowGV.Tag = item;
        }

        /// <summary>
        /// The item is always stored in m_items but gets a row only if its category button is
        /// highlighted.
        /// </summary>
        void InsertItem(Item item)
        {
            this.m_items.Insert(0, item);
            if ( (this.btErrors.Highlight && item.Icon == IconType.Error) ||
                (this.btWarnings.Highlight && item.Icon == IconType.Warning) ||
                (this.btMessages.Highlight && item.Icon != IconType.Error && this.btMessages.Highlight && item.Icon != IconType.Warning) )
            {
                // The row goes to index 0 but is numbered RowCount+1, so numbers count down from
                // the top. For example, three visible messages inserted one after another show 3,
                // 2, 1.
                object[] row = new object[] { this.listView_Messages.RowCount + 1, item.Text, item.Tag == null ? "" : "[double click]" };
                int iRow = 0;
                this.listView_Messages.Rows.Insert(iRow, row);
                DataGridViewRow rowGV = this.listView_Messages.Rows[iRow];
                rowGV.Cells[this.CH_Description.Index].Style.Font = item.Font;
                rowGV.Cells[this.CH_Description.Index].Style.BackColor = this.listView_Messages.DefaultCellStyle.BackColor;
                rowGV.Cells[this.CH_Description.Index].Style.ForeColor = this.ForeColorText[(int)item.Icon];
                rowGV.Tag = item;
            }
        }

        /// <summary>
        /// A new array is built on each read, so it follows the grid's current DefaultCellStyle.
        /// Entries 2, 3 and 4 are Orange, Red and Green. The other five use the grid's default fore
        /// color. An icon value outside 0..7 throws IndexOutOfRangeException.
        /// </summary>
        Color[] ForeColorText
        {
            get
            {
                return new Color[] { this.listView_Messages.DefaultCellStyle.ForeColor , 
                                     this.listView_Messages.DefaultCellStyle.ForeColor , 
                                     Color.Orange, 
                                     Color.Red, 
                                     Color.Green,
                                     this.listView_Messages.DefaultCellStyle.ForeColor,
                                     this.listView_Messages.DefaultCellStyle.ForeColor,
                                     this.listView_Messages.DefaultCellStyle.ForeColor};
            }
        }

        private IContainer components;
        private ImageList imageList1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem clearToolStripMenuItem;
        private MetroFlowLayoutPanel toolBarTop;
        private MetroButton btErrors;
        private MetroButton btWarnings;
        private MetroButton btMessages;
        private MetroGrid listView_Messages;
        private MetroGrid.DataGridViewNumericBoxColumn CH_Count;
        private DataGridViewTextBoxColumn CH_Description;
        private DataGridViewTextBoxColumn CH_Tag;

        /// <summary>
        /// Disposes the designer container, which owns the context menu and image list, before the
        /// base dock content.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. All three filter buttons start highlighted with the Visible image, so
        /// every category shows until one is toggled. The grid's DefaultCellStyle set here supplies
        /// the colors AddItem and ForeColorText read. The panel docks at the bottom or floats, and
        /// it hides instead of closing, so its messages survive being closed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCompileView));
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle countCellStyle = new DataGridViewCellStyle();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.clearToolStripMenuItem = new ToolStripMenuItem();
            this.imageList1 = new ImageList(this.components);
            this.toolBarTop = new MetroFlowLayoutPanel();
            this.btErrors = new MetroButton();
            this.btWarnings = new MetroButton();
            this.btMessages = new MetroButton();
            this.listView_Messages = new MetroGrid();
            this.CH_Count = new MetroGrid.DataGridViewNumericBoxColumn();
            this.CH_Description = new DataGridViewTextBoxColumn();
            this.CH_Tag = new DataGridViewTextBoxColumn();
            this.contextMenuStrip1.SuspendLayout();
            this.toolBarTop.SuspendLayout();
            ((ISupportInitialize)this.listView_Messages).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.clearToolStripMenuItem });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(119, 26);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new Size(118, 22);
            this.clearToolStripMenuItem.Text = "Clear All";
            this.clearToolStripMenuItem.Click += new EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.Images.AddStrip(new Bitmap(96, 16)); // blank art: Mono cannot read an ImageStream
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "null.png");
            this.imageList1.Images.SetKeyName(1, "i.png");
            this.imageList1.Images.SetKeyName(2, "w.png");
            this.imageList1.Images.SetKeyName(3, "e.png");
            this.imageList1.Images.SetKeyName(4, "ok.png");
            this.imageList1.Images.SetKeyName(5, "note.png");
            // 
            // toolBarTop
            // 
            this.toolBarTop.BackColor = Color.FromArgb(255, 255, 255);
            this.toolBarTop.Controls.Add(this.btErrors);
            this.toolBarTop.Controls.Add(this.btWarnings);
            this.toolBarTop.Controls.Add(this.btMessages);
            this.toolBarTop.Dock = DockStyle.Top;
            this.toolBarTop.FillControl = false;
            this.toolBarTop.FillControlSquare = false;
            this.toolBarTop.ForeColor = Color.FromArgb(0, 0, 0);
            this.toolBarTop.HideScrollBar = false;
            this.toolBarTop.Location = new Point(0, 6);
            this.toolBarTop.Name = "toolBarTop";
            this.toolBarTop.ResizeControl = true;
            this.toolBarTop.Size = new Size(953, 31);
            this.toolBarTop.TabIndex = 3;
            // 
            // btErrors
            // 
            this.btErrors.BackColor = Color.Red;
            this.btErrors.BackgroundImage = Properties.Resources.Visible_50;
            this.btErrors.BackgroundImageAlign = ContentAlignment.MiddleLeft;
            this.btErrors.BackgroundImageInverted = false;
            this.btErrors.BackgroundImageLayout = ImageLayout.Zoom;
            this.btErrors.BackgroundImageShift = new Point(0, 0);
            this.btErrors.BackgroundImageZoom = 100;
            this.btErrors.Highlight = true;
            this.btErrors.ImageAlign = ContentAlignment.MiddleLeft;
            this.btErrors.Location = new Point(3, 3);
            this.btErrors.Name = "btErrors";
            this.btErrors.Size = new Size(100, 24);
            this.btErrors.TabIndex = 0;
            this.btErrors.Text = "Errors";
            this.btErrors.TextAlign = ContentAlignment.MiddleRight;
            this.btErrors.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btErrors.UseCustomBackColor = true;
            this.btErrors.UseSelectable = true;
            this.btErrors.Click += new EventHandler(this.bt_Click);
            // 
            // btWarnings
            // 
            this.btWarnings.BackColor = Color.FromArgb(255, 128, 0);
            this.btWarnings.BackgroundImage = Properties.Resources.Visible_50;
            this.btWarnings.BackgroundImageAlign = ContentAlignment.MiddleLeft;
            this.btWarnings.BackgroundImageInverted = false;
            this.btWarnings.BackgroundImageLayout = ImageLayout.Zoom;
            this.btWarnings.BackgroundImageShift = new Point(0, 0);
            this.btWarnings.BackgroundImageZoom = 100;
            this.btWarnings.Highlight = true;
            this.btWarnings.Location = new Point(109, 3);
            this.btWarnings.Name = "btWarnings";
            this.btWarnings.Size = new Size(100, 24);
            this.btWarnings.TabIndex = 1;
            this.btWarnings.Text = "Warning";
            this.btWarnings.TextAlign = ContentAlignment.MiddleRight;
            this.btWarnings.UseCustomBackColor = true;
            this.btWarnings.UseSelectable = true;
            this.btWarnings.Click += new EventHandler(this.bt_Click);
            // 
            // btMessages
            // 
            this.btMessages.BackColor = Color.DeepSkyBlue;
            this.btMessages.BackgroundImage = Properties.Resources.Visible_50;
            this.btMessages.BackgroundImageAlign = ContentAlignment.MiddleLeft;
            this.btMessages.BackgroundImageInverted = false;
            this.btMessages.BackgroundImageLayout = ImageLayout.Zoom;
            this.btMessages.BackgroundImageShift = new Point(0, 0);
            this.btMessages.BackgroundImageZoom = 100;
            this.btMessages.Highlight = true;
            this.btMessages.Location = new Point(215, 3);
            this.btMessages.Name = "btMessages";
            this.btMessages.Size = new Size(100, 24);
            this.btMessages.TabIndex = 2;
            this.btMessages.Text = "Messages";
            this.btMessages.TextAlign = ContentAlignment.MiddleRight;
            this.btMessages.UseCustomBackColor = true;
            this.btMessages.UseSelectable = true;
            this.btMessages.Click += new EventHandler(this.bt_Click);
            // 
            // listView_Messages
            // 
            this.listView_Messages.AllowUserToAddRows = false;
            this.listView_Messages.AllowUserToDeleteRows = false;
            this.listView_Messages.AllowUserToOrderColumns = true;
            this.listView_Messages.AllowUserToResizeRows = false;
            this.listView_Messages.BackgroundColor = Color.FromArgb(238, 238, 238);
            this.listView_Messages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView_Messages.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.listView_Messages.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = Color.FromArgb(0, 174, 219);
            columnHeadersStyle.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            columnHeadersStyle.ForeColor = Color.FromArgb(255, 255, 255);
            columnHeadersStyle.SelectionBackColor = Color.FromArgb(0, 174, 219);
            columnHeadersStyle.SelectionForeColor = Color.FromArgb(255, 255, 255);
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.listView_Messages.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.listView_Messages.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.listView_Messages.Columns.AddRange(new DataGridViewColumn[] { this.CH_Count, this.CH_Description, this.CH_Tag });
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.FromArgb(238, 238, 238);
            defaultCellStyle.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            defaultCellStyle.ForeColor = Color.FromArgb(136, 136, 136);
            defaultCellStyle.SelectionBackColor = Color.FromArgb(0, 174, 219);
            defaultCellStyle.SelectionForeColor = Color.FromArgb(255, 255, 255);
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.listView_Messages.DefaultCellStyle = defaultCellStyle;
            this.listView_Messages.Dock = DockStyle.Fill;
            this.listView_Messages.EnableHeadersVisualStyles = false;
            this.listView_Messages.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.listView_Messages.GridColor = Color.FromArgb(255, 255, 255);
            this.listView_Messages.Location = new Point(0, 37);
            this.listView_Messages.Name = "listView_Messages";
            this.listView_Messages.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = Color.FromArgb(0, 174, 219);
            rowHeadersStyle.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            rowHeadersStyle.ForeColor = Color.FromArgb(255, 255, 255);
            rowHeadersStyle.SelectionBackColor = Color.FromArgb(0, 174, 219);
            rowHeadersStyle.SelectionForeColor = Color.FromArgb(255, 255, 255);
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.listView_Messages.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.listView_Messages.RowHeadersVisible = false;
            this.listView_Messages.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.listView_Messages.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.listView_Messages.Size = new Size(953, 150);
            this.listView_Messages.TabIndex = 5;
            this.listView_Messages.MouseDoubleClick += new MouseEventHandler(this.listView_Messages_MouseDoubleClick);
            // 
            // CH_Count
            // 
            this.CH_Count.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            countCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            countCellStyle.Format = "F0";
            this.CH_Count.DefaultCellStyle = countCellStyle;
            this.CH_Count.HeaderText = "";
            this.CH_Count.Name = "CH_Count";
            this.CH_Count.ReadOnly = true;
            this.CH_Count.Width = 17;
            // 
            // CH_Description
            // 
            this.CH_Description.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.CH_Description.HeaderText = "Description";
            this.CH_Description.Name = "CH_Description";
            this.CH_Description.ReadOnly = true;
            this.CH_Description.Width = 89;
            // 
            // CH_Tag
            // 
            this.CH_Tag.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.CH_Tag.HeaderText = "";
            this.CH_Tag.Name = "CH_Tag";
            this.CH_Tag.ReadOnly = true;
            this.CH_Tag.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // FormCompileView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(953, 187);
            this.Controls.Add(this.listView_Messages);
            this.Controls.Add(this.toolBarTop);
            this.DockAreas = DockAreas.Float | DockAreas.DockBottom;
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.HideOnClose = true;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FormCompileView";
            this.Padding = new Padding(0, 6, 0, 0);
            this.ShowHint = DockState.DockBottomAutoHide;
            this.TabText = "Compiler";
            this.Text = "Compiler";
            this.Load += new EventHandler(this.FormCompileView_Load);
            this.Controls.SetChildIndex(this.toolBarTop, 0);
            this.Controls.SetChildIndex(this.listView_Messages, 0);
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolBarTop.ResumeLayout(false);
            ((ISupportInitialize)this.listView_Messages).EndInit();
            this.ResumeLayout(false);
        }
	}
}
