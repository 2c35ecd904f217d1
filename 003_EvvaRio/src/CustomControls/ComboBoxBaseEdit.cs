/*
 * Wraps a ComboBoxBase list, an edit button and an error/warning icon in a three-column layout, so
 * subclasses only supply the items (OnGetListItems) and an edit form or form type. PopItems
 * rebuilds the list from that source, skipping excluded IDs and optionally adding an empty first
 * item. SetID repopulates the list before it selects by ID. The m_manual flag is raised around
 * programmatic fills and selections so that cbList_SelectionChangeCommitted does not forward them
 * to outside subscribers. Selections can also arrive through the Select_BaseData context, which
 * OnRefreshElement turns into a SetID plus a simulated commit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Priletix.Controls;
using MetroFramework.Controls;
using ObvaRo.Data;
using RendaLia;
using RendaLia.Data;
using ObvaRo.Data.Base_Class;
using EvvaRio.FormBase;
using DataSourceChange.Data;
using LannoTro.Data;
using System.Data;

namespace EvvaRio.CustomControls
{
    public class ComboBoxBaseEdit : UserControlRefreshable
    {
        #region Enum
        public enum eImage
        {
            None,
            Error,
            Warning
        }
        #endregion

        #region Event
        public event EventHandler SelectionChangeCommitted;
        #endregion

        #region Variables
        private IContainer components;
        private System.Windows.Forms.DBLayoutPanel tlp;
        private MetroFramework.Controls.MetroFormButton btEdit;
        private PictureBox pbImage;
        /// <summary>
        /// Which icon pbImage shows while nothing is selected; its int value indexes
        /// ImageListToolTip.
        /// </summary>
        private eImage m_toolTipMessage;
        private bool m_withEmptyItem;
        private bool m_editable = true;
        /// <summary>
        /// IDs that PopItems leaves out and Exclude removes; each Exclude call replaces the list
        /// rather than merging into it.
        /// </summary>
        private List<Guid> m_excludeIDs = new List<Guid>();
        protected ComboBoxBase cbList;
        protected MetroFramework.Components.MetroToolTip toolTip;
        protected ObvaRo.Delegate.BaseDataStringFormat m_stringFormat;
        protected ObvaRo.Delegate.BaseDataImageFormat m_imageFormat;
        /// <summary>
        /// True while code fills the list or sets the selection; cbList_SelectionChangeCommitted
        /// then stops before raising SelectionChangeCommitted.
        /// </summary>
        protected bool m_manual;
        private bool m_nullable;
        private ObvaRo.Data.Project.Module m_module;
        /// <summary>
        /// When true, PopItems runs even with no Module set.
        /// </summary>
        private bool m_noModule;
        #endregion

        #region Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: column 0 takes all spare width for the list, the button and icon
        /// columns size to their contents, and the icon starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComboBoxBaseEdit));
            this.tlp = new System.Windows.Forms.DBLayoutPanel();
            this.cbList = new EvvaRio.CustomControls.ComboBoxBase();
            this.btEdit = new MetroFramework.Controls.MetroFormButton();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.toolTip = new MetroFramework.Components.MetroToolTip();
            this.tlp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tlp
            // 
            this.tlp.AutoSize = true;
            this.tlp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp.ColumnCount = 3;
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp.Controls.Add(this.cbList, 0, 0);
            this.tlp.Controls.Add(this.btEdit, 1, 0);
            this.tlp.Controls.Add(this.pbImage, 2, 0);
            this.tlp.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlp.Location = new System.Drawing.Point(0, 0);
            this.tlp.Margin = new System.Windows.Forms.Padding(0);
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 1;
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.Size = new System.Drawing.Size(220, 29);
            this.tlp.TabIndex = 0;
            // 
            // cbList
            // 
            this.cbList.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbList.FormattingEnabled = true;
            this.cbList.ImageItem = false;
            this.cbList.ImageList = null;
            this.cbList.ItemHeight = 23;
            this.cbList.Location = new System.Drawing.Point(0, 0);
            this.cbList.Margin = new System.Windows.Forms.Padding(0);
            this.cbList.MinimumSize = new System.Drawing.Size(100, 0);
            this.cbList.Name = "cbList";
            this.cbList.Nullable = false;
            this.cbList.Size = new System.Drawing.Size(176, 29);
            this.cbList.TabIndex = 1;
            this.cbList.UseSelectable = true;
            this.cbList.SelectionChangeCommitted += new System.EventHandler(this.cbList_SelectionChangeCommitted);
            this.cbList.SizeChanged += new System.EventHandler(this.cbList_SizeChanged);
            // 
            // btEdit
            // 
            this.btEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEdit.Image = global::EvvaRio.Properties.Resources.More_50;
            this.btEdit.ItemMenu = true;
            this.btEdit.Location = new System.Drawing.Point(176, 0);
            this.btEdit.Margin = new System.Windows.Forms.Padding(0);
            this.btEdit.MenuStyle = false;
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(29, 29);
            this.btEdit.TabIndex = 2;
            this.btEdit.TabStop = false;
            this.btEdit.UseSelectable = true;
            this.btEdit.Zoom = 75;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // pbImage
            // 
            this.pbImage.BackColor = System.Drawing.Color.Transparent;
            this.pbImage.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbImage.Location = new System.Drawing.Point(205, 0);
            this.pbImage.Margin = new System.Windows.Forms.Padding(0);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(15, 29);
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImage.TabIndex = 3;
            this.pbImage.TabStop = false;
            this.pbImage.Visible = false;
            // 
            // toolTip
            // 
            this.toolTip.Controls = ((System.Collections.ArrayList)(resources.GetObject("toolTip.Controls")));
            this.toolTip.Name = "toolTip";
            this.toolTip.Style = MetroFramework.MetroColorStyle.Purple;
            this.toolTip.StyleManager = null;
            this.toolTip.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // ComboBoxBaseEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlp);
            this.Name = "ComboBoxBaseEdit";
            this.Size = new System.Drawing.Size(220, 29);
            this.tlp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Events
        public void OverrideToString(ObvaRo.Delegate.BaseDataStringFormat stringFormat)
        {
            m_stringFormat = stringFormat;
        }
        public void OverrideToImage(ObvaRo.Delegate.BaseDataImageFormat imageFormat)
        {
            m_imageFormat = imageFormat;
        }

        /// <summary>
        /// Nullable is forced off here and subclasses may turn it back on; at design time the
        /// constructor stops before registering Select_BaseData, the context OnRefreshElement
        /// reacts to, and before CreateControl builds the handle.
        /// </summary>
        public ComboBoxBaseEdit()
        {
            InitializeComponent();
            Nullable = false;
            m_manual = false;
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;
            RaiseEventAdd(eContext.Select_BaseData);
            CreateControl();
        }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
            // The handle made above has no parent yet; Mono moves it into the parent only if the box is visible
            // when the parent is shown, so a box shown later gets a new handle inside its parent.
            if (value && Parent != null && Parent.IsHandleCreated)
                RecreateHandle();
        }
        #endregion

        #region Properties
        private Image[] ImageListToolTip
        {
            get
            {
                // Slot 0 stays null, so eImage.None (0) clears the icon, while Error (1) and
                // Warning (2) map to their resources; a new array is built on every read.
                Image[] e = new Image[3];
                e[1] = Properties.Resources.Error;
                e[2] = Properties.Resources.Warning;
                return e;
            }
        }
        /// <summary>
        /// get or set Module
        /// </summary>
        public ObvaRo.Data.Project.Module Module
        {
            get { return m_module; }
            set
            {
                m_module = value;
            }
        }
        /// <summary>
        /// get or set NoModule, if value is true, Module is ignore
        /// </summary>
        public bool NoModule
        {
            get { return m_noModule; }
            set
            {
                m_noModule = value;
            }
        }
        /// <summary>
        /// get or set Editable
        /// </summary>
        public bool Editable
        {
            get { return m_editable;}
            set{ 
                m_editable = value; 
                // Only the edit button is hidden; the list itself stays usable.
                btEdit.Visible = value;
            }
        }
        /// <summary>
        /// get or set ToolTipMessage contain Error or Warning
        /// </summary>
        public eImage ToolTipMessage
        {
            get { return m_toolTipMessage; }
            set { 
                m_toolTipMessage = value;
                // The icon is refreshed at once, so setting Error while nothing is selected shows
                // it immediately.
                UpdateToolTip();
            }
        }
        /// <summary>
        /// get or set WithEmptyItem, if value is true, an empty item is added
        /// </summary>
        public bool WithEmptyItem
        {
            get { return m_withEmptyItem; }
            set { m_withEmptyItem = value; }
        }
        /// <summary>
        /// get or set FormattingEnabled
        /// </summary>
        public bool FormattingEnabled
        {
            get { return cbList.FormattingEnabled; }
            set { cbList.FormattingEnabled = value; }
        }
        /// <summary>
        /// get or set ImageItem when use Image.
        /// </summary>
        public bool ImageItem
        {
            get { return cbList.ImageItem; }
            set { cbList.ImageItem = value; }
        }
        /// <summary>
        /// get or set ImageList
        /// </summary>
        public ImageList ImageList
        {
            get { return cbList.ImageList; }
            set { cbList.ImageList = value; }
        }
        /// <summary>
        /// get or set ItemHeight
        /// </summary>
        public int ItemHeight
        {
            get { return cbList.ItemHeight; }
            set { cbList.ItemHeight = value; }
        }   
        /// <summary>
        /// get or set Nullable
        /// </summary>
        public bool Nullable
        {
            get { return m_nullable; }
            set
            {
                m_nullable = value;
                // Stored here and pushed to cbList so the two agree.
                cbList.Nullable = value;
            }
        }
        /// <summary>
        /// get or set PromptText
        /// </summary>
        public string PromptText
        {
            get { return cbList.PromptText; }
            set { cbList.PromptText = value; }
        }
        /// <summary>
        /// get or set SelectedItem
        /// </summary>
        public object SelectedItem
        {
            get { return cbList.SelectedItem; }
            set
            {
                // The flag keeps this assignment from being forwarded as a user commit.
                m_manual = true;
                cbList.SelectedItem = value;
                m_manual = false;
            }
        }
        /// <summary>
        /// get or set SelectedIndex
        /// </summary>
        public int SelectedIndex
        {
            get { return cbList.SelectedIndex; }
            set { cbList.SelectedIndex = value; }
        }
        /// <summary>
        /// get or set Items
        /// </summary>
        public ComboBox.ObjectCollection Items
        {
            get
            {
                return cbList.Items; ;
            }
        }
        #endregion

        #region Method
        private void UpdateToolTip()
        {
            // Example: Warning picks index 2, and the icon is visible only while SelectedItem is
            // null, so it marks a missing choice and disappears once an item is picked.
            pbImage.Image = ImageListToolTip[(int)ToolTipMessage];
            pbImage.Visible = SelectedItem == null && !(ToolTipMessage == eImage.None);
        }

        private void cbList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateToolTip();
            // Nothing is forwarded when there are no subscribers or when the change came from code
            // (m_manual).
            if (SelectionChangeCommitted == null)
                return;
            if (m_manual)
                return;
            SelectionChangeCommitted(this, e);
            // The icon is refreshed again because subscriber handlers may change the selection or
            // ToolTipMessage.
            UpdateToolTip();
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            Edit();
        }    

        protected void Edit()
        {
            // The using block disposes the dialog form the subclass supplies; after the form
            // closes, the list is rebuilt while keeping the current selection, so edits made in
            // the form show up.
            using (FormBaseListModule f = OnGetFormEdit())
            {
                if (f != null)
                {
                    f.SetModule(m_module);
                    f.ShowDialog();
                    PopItems(SelectedItem as BaseData);
                }
            }
            // Independently of the dialog, a subclass that names a TypeForm gets a Show_Form event
            // for this Module; both paths run if both are overridden.
            TypeForm type = OnGetFormEditByType();
            if (type != TypeForm.None)
                RaiseEvent(eContext.Show_Form, Module, type);
        }

        protected bool ThisModule(object[] arg)
        {
            // An arg[0] that is not a Module becomes null here, so it matches only when Module is
            // null too.
            return Module == arg[0] as ObvaRo.Data.Project.Module;
        }

        /// <summary>
        /// Called from OnRefreshElement for every context, after any Select_BaseData handling;
        /// subclasses react to their own contexts here.
        /// </summary>
        protected virtual void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {

        }

        protected virtual FormBaseListModule OnGetFormEdit()
        {
            return null;
        }

        protected virtual TypeForm OnGetFormEditByType()
        {
            return TypeForm.None;
        }
        protected virtual BaseDataList OnGetListItems()
        {
            return new BaseDataList();
        }

        protected virtual void OnProntText()
        {
            PromptText = Global.Instance.DefineMessages.GetValue(ID_Message.SelectItem);
        }

        protected virtual void OnSelectionChangeCommitted(EventArgs eventArgs)
        {
            if (SelectionChangeCommitted == null)
                return;
            // Unlike the internal handler, this raises the event with cbList, not the control, as
            // sender.
            SelectionChangeCommitted(cbList, eventArgs);
        }

        /// <summary>
        /// Selects by ID with m_manual set, so outside subscribers hear nothing, and a null item
        /// leaves the selection unchanged. PopItems binds to this overload because its argument is
        /// typed BaseData.
        /// </summary>
        public virtual void SelectedItemManual(BaseData selectedItem)
        {
            if (selectedItem == null)
                return;
            m_manual = true;
            SetID(selectedItem.ID);
            m_manual = false;
        }
        protected override void OnRefreshElement(object sender, Context context, object[] arg)
        {
            base.OnRefreshElement(sender, context, arg);
            // Reacts only when this control is the sender. The item is selected by ID and then a
            // commit is simulated; since m_manual is false by then, the icon updates and
            // subscribers are told.
            if (context == eContext.Select_BaseData && this == sender)
            {
                BaseData argItem = arg[0] as BaseData;
                SetID(argItem.ID);
                cbList_SelectionChangeCommitted(cbList, EventArgs.Empty);
            }
            OnRefreshElementStatus(sender, context, arg);
        }
        public object GetTagBySelectItem()
        {
            // Returns the Tag only for ComboBoxItem entries, and null when nothing or another kind
            // of item is selected.
            if (SelectedItem == null)
                return null;
            if (SelectedItem is ComboBoxItem)
                return (SelectedItem as ComboBoxItem).Tag;
            return null;
        }
        public void SetSelectItemByTag(object item)
        {
            // Rebuilding clears the items, which drops the current selection before the search.
            PopItems(null);
            if (item == null)
                SelectedItem = null;
            foreach (object o in Items)
                if (o is ComboBoxItem)
                    if ((o as ComboBoxItem).Tag == item)
                    {
                        SelectedItem = o;
                        return;
                    }
            SelectedItem = null;
        }
        public void PopItems(BaseData selectedItem = null)
        {
            // With no Module and NoModule off, the list is left as it is.
            if (Module == null && !NoModule)
                return;
            BaseDataList src = OnGetListItems();
            // m_manual stays raised for the whole refill, so clearing and adding items do not
            // reach subscribers.
            m_manual = true;
            Items.Clear();
            ComboBoxItem item = new ComboBoxItem(BaseData.Empty);
            item.StringFormat = m_stringFormat;
            item.ImageFormat = m_imageFormat;
            // The empty item is built from BaseData.Empty with the same formatters, but it is
            // added only when WithEmptyItem is set.
            if (WithEmptyItem)
                Items.Add(item);
            foreach (BaseData data in src)
            {
                // Excluded IDs are left out of the list.
                if (!m_excludeIDs.Contains(data.ID))
                {
                    item = new ComboBoxItem(data);
                    item.StringFormat = m_stringFormat;
                    item.ImageFormat = m_imageFormat;
                    Items.Add(item);
                }
            }
            m_manual = false;
            // Restores the selection by ID; for a non-null item, SetID calls PopItems again, so
            // the list is built twice.
            SelectedItemManual(selectedItem);
        }
        public void SetID(Guid id)
        {
            // Items are rebuilt before the search, so an ID the source no longer returns, or one
            // that is excluded, is not found.
            PopItems(null);
            foreach (BaseData data in this.Items)
                if (data.ID == id)
                {
                    SelectedItem = data;
                    UpdateToolTip();
                    return;
                }
            // With no match, the selection and text are cleared and the prompt is shown instead.
            SelectedItem = null;
            Text = string.Empty;
            OnProntText();
            UpdateToolTip();
        }
        public Guid GetID()
        {
            // Guid.Empty stands for no selection.
            if (this.SelectedIndex == -1 || this.SelectedItem == null)
                return Guid.Empty;
            return (this.SelectedItem as BaseData).ID;
        }
        public void Exclude(params Guid[] args)
        {
            // The new list replaces any earlier exclusions, and PopItems keeps applying it on
            // later refills.
            m_excludeIDs = new List<Guid>(args);
            // Walking from the end keeps the indices of unvisited items stable as RemoveAt shifts
            // later ones down; for example, with 3 items, removing index 2 leaves 0 and 1 in
            // place. Items that are not BaseData fail the null check and stay.
            for (int i = Items.Count - 1; i >= 0; i--)
            {
                BaseData data = Items[i] as BaseData;
                if (data != null && m_excludeIDs.Contains(data.ID))
                {
                    Items.RemoveAt(i);
                }
            }
        }
        public void SelectedItemManual(object selectedItem)
        {
            if (selectedItem == null)
                return;
            // Unlike the BaseData overload, this one does not set m_manual around SetID.
            SetID((selectedItem as BaseData).ID);
        }
        protected Point GetLocationEdit()
        {
            // btEdit.Location is relative to tlp, which sits at (0,0) of this control, so
            // converting from this control gives the button's screen position; adding its width
            // gives the point just right of its top edge.
            Point pt = this.PointToScreen(btEdit.Location);
            return new Point(pt.X + btEdit.Width, pt.Y);
        }
        private void cbList_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the button square and the icon as tall as the list; for example, a 29-pixel
            // list gives a 29x29 button.
            int side = cbList.Height;
            btEdit.Width = side;
            btEdit.Height = side;
            pbImage.Height = side;
        }
        public void SetToolTip(string caption)
        {
            // The caption is set on every part so that it shows wherever the pointer rests over
            // the control.
            toolTip.SetToolTip(this, caption);
            toolTip.SetToolTip(cbList, caption);
            toolTip.SetToolTip(btEdit, caption);
            toolTip.SetToolTip(pbImage, caption);
            toolTip.SetToolTip(tlp, caption);
        }
        #endregion
    }
}
