/*
 * Shows one list entry as a row laid out in a grid: a drag handle, an icon, a label, a strip of
 * action buttons and an optional extra-info panel beneath. Its subcontrols are handed to
 * ContainerBase through the IconControl, LabelControl, EditControl, DeleteControl and MenuControl
 * overrides. Selection and enabled state recolor the row and switch the label between bold and
 * regular. Clicks and mouse presses on the grid, icon and label are relayed as the Item's own, and
 * the show/hide buttons flip DataSource.Enable and raise a save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GooglePolymer.Properties;

namespace GooglePolymer.Controls
{
    public class Item : GooglePolymer.Base.ContainerBase
	{
		private System.ComponentModel.IContainer components;
		private GooglePolymer.Base.GridBase tlpMain;
		private GooglePolymer.Base.IconBase pbIcon;
		private TextBox2 ctrlLabel;
        private FlowLayoutPanel flpMenu;
		private GooglePolymer.Base.ButtonRename btRename;
		private GooglePolymer.Base.ButtonDelete btDelete;
	    private GooglePolymer.Base.ButtonMenu btMenu;
        private System.Windows.Forms.Panel pnlExtraInfo;
		private Base.ButtonMenu btHide;
		private Base.ButtonMenu btShow;
        private Base.IconBase pbDrag;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur de composants

		/// <summary>
		/// The grid has seven columns: a fixed 16, the drag handle, the icon, a fixed 8, the label
		/// taking the rest, the button strip and a fixed 16. These sit over a 48-pixel first row
		/// and an auto-sized second row, where pnlExtraInfo spans four columns starting at the icon
		/// column.
		/// </summary>
		private void InitializeComponent()
		{
		    this.btMenu = new Base.ButtonMenu();
            this.pnlExtraInfo = new System.Windows.Forms.Panel();
            this.tlpMain = new GooglePolymer.Base.GridBase();
            this.flpMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.btHide = new GooglePolymer.Base.ButtonMenu();
            this.btShow = new GooglePolymer.Base.ButtonMenu();
            this.btRename = new GooglePolymer.Base.ButtonRename();
            this.btDelete = new GooglePolymer.Base.ButtonDelete();
            this.pbIcon = new GooglePolymer.Base.IconBase();
            this.ctrlLabel = new TextBox2();
            this.pbDrag = new GooglePolymer.Base.IconBase();
            this.tlpMain.SuspendLayout();
            this.flpMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // btMenu
            // 
            this.btMenu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btMenu.BackColor = System.Drawing.Color.Transparent;
            this.btMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btMenu.Location = new System.Drawing.Point(64, 0);
            this.btMenu.Margin = new System.Windows.Forms.Padding(0);
            this.btMenu.Name = "btMenu";
            this.btMenu.Size = new System.Drawing.Size(16, 18);
            this.btMenu.TabIndex = 1;
            // 
            // pnlExtraInfo
            // 
            this.pnlExtraInfo.AutoSize = true;
            this.pnlExtraInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.SetColumnSpan(this.pnlExtraInfo, 4);
            this.pnlExtraInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExtraInfo.Location = new System.Drawing.Point(46, 48);
            this.pnlExtraInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExtraInfo.Name = "pnlExtraInfo";
            this.pnlExtraInfo.Size = new System.Drawing.Size(268, 0);
            this.pnlExtraInfo.TabIndex = 6;
            this.pnlExtraInfo.SizeChanged += new System.EventHandler(this.pnlExtraInfo_SizeChanged);
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.ColumnCount = 7;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpMain.Controls.Add(this.flpMenu, 5, 0);
            this.tlpMain.Controls.Add(this.pbIcon, 2, 0);
            this.tlpMain.Controls.Add(this.ctrlLabel, 4, 0);
            this.tlpMain.Controls.Add(this.pnlExtraInfo, 2, 1);
            this.tlpMain.Controls.Add(this.pbDrag, 1, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(330, 48);
            this.tlpMain.TabIndex = 0;
            this.tlpMain.Click += new System.EventHandler(this.Item_Click);
            this.tlpMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Item_MouseDown);
            // 
            // flpMenu
            // 
            this.flpMenu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flpMenu.AutoSize = true;
            this.flpMenu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpMenu.Controls.Add(this.btHide);
            this.flpMenu.Controls.Add(this.btShow);
            this.flpMenu.Controls.Add(this.btRename);
            this.flpMenu.Controls.Add(this.btDelete);
            this.flpMenu.Controls.Add(this.btMenu);
            this.flpMenu.Location = new System.Drawing.Point(234, 15);
            this.flpMenu.Margin = new System.Windows.Forms.Padding(0);
            this.flpMenu.Name = "flpMenu";
            this.flpMenu.Size = new System.Drawing.Size(80, 18);
            this.flpMenu.TabIndex = 5;
            // 
            // btHide
            // 
            this.btHide.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btHide.BackColor = System.Drawing.Color.Transparent;
            this.btHide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btHide.Location = new System.Drawing.Point(0, 0);
            this.btHide.Margin = new System.Windows.Forms.Padding(0);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(16, 18);
            this.btHide.TabIndex = 3;
            this.btHide.Visible = false;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // btShow
            // 
            this.btShow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btShow.BackColor = System.Drawing.Color.Transparent;
            this.btShow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btShow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btShow.Location = new System.Drawing.Point(16, 0);
            this.btShow.Margin = new System.Windows.Forms.Padding(0);
            this.btShow.Name = "btShow";
            this.btShow.Size = new System.Drawing.Size(16, 18);
            this.btShow.TabIndex = 2;
            this.btShow.Visible = false;
            this.btShow.Click += new System.EventHandler(this.btShow_Click);
            // 
            // btRename
            // 
            this.btRename.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btRename.BackColor = System.Drawing.Color.Transparent;
            this.btRename.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btRename.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRename.Location = new System.Drawing.Point(32, 0);
            this.btRename.Margin = new System.Windows.Forms.Padding(0);
            this.btRename.Name = "btRename";
            this.btRename.Size = new System.Drawing.Size(16, 18);
            this.btRename.TabIndex = 3;
            // 
            // btDelete
            // 
            this.btDelete.BackColor = System.Drawing.Color.Transparent;
            this.btDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDelete.Location = new System.Drawing.Point(48, 0);
            this.btDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(16, 18);
            this.btDelete.TabIndex = 5;
            // 
            // pbIcon
            // 
            this.pbIcon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pbIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbIcon.BackEllipse = false;
            this.pbIcon.DataBindings.Add(new System.Windows.Forms.Binding("Size", global::GooglePolymer.Properties.Settings.Default, "SIZE_ITEM_ICO", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pbIcon.Image = null;
            this.pbIcon.ImageReplaceColor = false;
            this.pbIcon.ImageSize = new System.Drawing.Size(0, 0);
            this.pbIcon.ImageZoom = 100;
            this.pbIcon.Location = new System.Drawing.Point(46, 0);
            this.pbIcon.Margin = new System.Windows.Forms.Padding(0);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = global::GooglePolymer.Properties.Settings.Default.SIZE_ITEM_ICO;
            this.pbIcon.TabIndex = 0;
            this.pbIcon.Click += new System.EventHandler(this.Item_Click);
            this.pbIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Item_MouseDown);
            // 
            // ctrlLabel
            // 
            this.ctrlLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlLabel.AutoSize = true;
            this.ctrlLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlLabel.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLabel.DataSource = null;
            this.ctrlLabel.Description1 = "";
            this.ctrlLabel.Description2 = "";
            this.ctrlLabel.Font = new System.Drawing.Font("Calibri", 12F);
            this.ctrlLabel.Location = new System.Drawing.Point(102, 4);
            this.ctrlLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlLabel.Name = "ctrlLabel";
            this.ctrlLabel.Size = new System.Drawing.Size(132, 40);
            this.ctrlLabel.TabIndex = 2;
            this.ctrlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ctrlLabel.ThemaLight = false;
            this.ctrlLabel.Click += new System.EventHandler(this.Item_Click);
            this.ctrlLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Item_MouseDown);
            // 
            // pbDrag
            // 
            this.pbDrag.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pbDrag.BackColor = System.Drawing.Color.Transparent;
            this.pbDrag.BackEllipse = false;
            this.pbDrag.Image = GooglePolymer.Properties.Resource.Drag_Reorder_64;
            this.pbDrag.ImageReplaceColor = false;
            this.pbDrag.ImageSize = new System.Drawing.Size(0, 0);
            this.pbDrag.ImageZoom = 65;
            this.pbDrag.Location = new System.Drawing.Point(16, 0);
            this.pbDrag.Margin = new System.Windows.Forms.Padding(0);
            this.pbDrag.Name = "pbDrag";
            this.pbDrag.Size = new System.Drawing.Size(25, 48);
            this.pbDrag.TabIndex = 0;
            // 
            // Item
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(80, 48);
            this.Name = "Item";
            this.Size = new System.Drawing.Size(330, 48);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.flpMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Font from which GetFont derives bold and regular variants; it is set in OnLoad or on the
		/// first GetFont call.
		/// </summary>
		private System.Drawing.Font m_fontBase;
        #region Selected
		private bool m_selected = false;
		public bool Selected
		{
		    set
			{
				// Stores the value and tests it in one step, then applies the matching look.
				if(m_selected = value)
				{
					Select();
				}else{
				    UnSelect();
				}
			}
			get
			{
				return m_selected;
			}
		}
        private void UnSelect()
        {
            BackColor = Define.BackColorUnSelected;
            tlpMain.BackColor = BackColor;
            LabelControl.BackColor= BackColor;
            LabelControl.ForeColor = Define.ForeColorUnSelected;
            LabelControl.Font = GetFont(false);
        }
	    /// <summary>
	    /// Returns a new Font on each call, built from the cached base font.
	    /// </summary>
	    private Font GetFont(bool bold)
	    {
	        if (m_fontBase == null)
	        {
                m_fontBase = this.Font;
	        }
	        return new Font(m_fontBase, bold ? FontStyle.Bold : FontStyle.Regular);
	    }

	    public void Select()
        {
            BackColor = Define.BackColorSelected;
            tlpMain.BackColor = BackColor;
            LabelControl.BackColor = BackColor;
            LabelControl.ForeColor = Define.ForeColorSelected;
            LabelControl.Font = GetFont(true);
            Invalidate();
        }
        /// <summary>
        /// Keeps the unselected background but uses the disabled text color.
        /// </summary>
        private void Disable()
        {
            LabelControl.BackColor = BackColor = Define.BackColorUnSelected;
            LabelControl.ForeColor = Define.ForeColorDisable;
            LabelControl.Font = GetFont(false);
        }
        #endregion
		public Item()
		{
			InitializeComponent();
			Info = new GooglePolymer.Data.Info();
            // Replaces the designer size with the configured panel size; DragMode false hides the
            // drag handle until a caller enables it.
            Size = Settings.Default.SIZE_ITEM_PANEL;
            pbIcon.ImageSize = new Size(24, 24);
            ThemaLight = false;
            DragMode = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A subclass's ExtraInfo is docked into pnlExtraInfo, whose auto sizing then drives
            // pnlExtraInfo_SizeChanged.
            if (ExtraInfo != null)
            {
                ExtraInfo.Dock = DockStyle.Top;
                pnlExtraInfo.Controls.Clear();
                pnlExtraInfo.Controls.Add(ExtraInfo);
            }
            m_fontBase = this.Font;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Re-enabling always shows the unselected look, whatever Selected holds.
            if (Enabled)
            {
                UnSelect();
            }else
            {
                Disable();
            }
        }

        protected override GooglePolymer.Base.IconBase IconControl
        {
            get { return pbIcon; }
        }

        protected override TextBox2 LabelControl
        {
            get { return ctrlLabel; }
        }

        protected override Base.ButtonBase EditControl
        {
            get{ return btRename; }
        }
        protected override Base.ButtonBase DeleteControl
        {
            get { return btDelete; }
        }
        protected override Base.ButtonBase MenuControl
        {
            get { return btMenu; }
        }

        /// <summary>
        /// Null here, which leaves the second grid row empty; subclasses return a control to fill
        /// it.
        /// </summary>
        protected virtual Control ExtraInfo
        {
            get
            {
                return null;
            }
        }
        protected override void DetailUpdate()
        {
            base.DetailUpdate();
            // After the base refresh, ExtraInfo is passed along with a Refresh event.
            if (ExtraInfo != null)
            {
                RaiseEvent(Data.eContextGooglePolymer.Refresh, ExtraInfo);
            }
        }
		/// <summary>
		/// Relays clicks from the grid, icon and label, so subscribers to the Item's Click receive
		/// them with the Item as sender.
		/// </summary>
		private void Item_Click(object sender, EventArgs e)
		{
			OnClick(EventArgs.Empty);
		}
        private void Item_MouseDown(object sender, MouseEventArgs e)
		{
			OnMouseDown(e);
		}
        private void pnlExtraInfo_SizeChanged(object sender, EventArgs e)
        {
            // Grows the row by the extra panel: with a MinimumSize height of 48 and a 30-pixel
            // panel, the Item becomes 78 high.
            Height = MinimumSize.Height + pnlExtraInfo.Height;
        }
        #region Add/Remove Items
        private bool m_AddControl_ShowHide;
        public bool AddControl_ShowHide
        {
            get{return m_AddControl_ShowHide;}
            set
            {
                m_AddControl_ShowHide = value;
                MyUpdateControls();
            }
        }
        /// <summary>
        /// At most one of the two buttons shows, and only when AddControl_ShowHide is on: btShow
        /// while DataSource.Enable is true, btHide while it is false. It reads DataSource, so one
        /// must be set.
        /// </summary>
        private void MyUpdateControls()
        {
            btShow.BackgroundImage = GooglePolymer.Properties.Resource.Show_48_B;
            btHide.BackgroundImage = GooglePolymer.Properties.Resource.Hide_48_B;
            btShow.Visible = (AddControl_ShowHide && this.DataSource.Enable);
            btHide.Visible = (AddControl_ShowHide && ( ! this.DataSource.Enable));
        }
	    /// <summary>
	    /// Sets Enable to true, so after the refresh btShow replaces btHide; the change is then
	    /// saved through RaiseEventSave.
	    /// </summary>
	    private void btHide_Click(object sender, EventArgs e)
	    {
	        DataSource.Enable = true;
	        MyUpdateControls();
            RaiseEventSave();
	    }
	    private void btShow_Click(object sender, EventArgs e)
	    {
	        DataSource.Enable = false;
	        MyUpdateControls();
            RaiseEventSave();
	    }
        #endregion

        /// <summary>
        /// Backed directly by the drag handle's visibility, with no field of its own.
        /// </summary>
        public bool DragMode
        {
            set { pbDrag.Visible = value; }
            get{ return pbDrag.Visible;}
        }
	}
}
