/*
 * Edits the list of actions attached to one operation of a sensor object. Setting Tag to a
 * category whose SpecificData is a SpecificData_Sensor rebuilds the list from
 * SpecialData.Actions[Operation], so Operation must be set before Tag. Items dropped on the drop
 * area are wrapped in new VirtualObject_Item records, added to that entry, shown, and saved. A
 * child's delete event removes its item from the entry. The header delete button empties and
 * removes the whole entry and then disposes this control.
 */
namespace EvvaRio.CustomControls.UserInterfaceWeb
{
    using EvvaRio.CustomControls.Panel;
    using EvvaRio.UserInterfaceWeb.Controls;

    using ObvaRo.Data;
    using ObvaRo.Data.UserInterfaceWeb;
    using ObvaRo.Data.UserInterfaceWeb.Engine;
    using ObvaRo.Enum;
    using static ObvaRo.Enum.Tables;

    using GooglePolymer.Base;
    using GooglePolymer.Controls;
    using GooglePolymer.Data;

    using Language;
    using Language.Data;
    using Language.Interface;

    using MetroFramework.Controls;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class SubItemTrigger_Action : ContainerBase, ILanguage
    {
        private TableLayoutPanel tlpMain;
        /// <summary>
        /// Key into SpecialData.Actions. Changing it does not refresh the list; only a later Tag
        /// assignment does.
        /// </summary>
        private eOperation m_operation;
        private bool m_manual;
        private MetroLabel lbOperation;
        private ItemDropArea dadArea;
        protected GooglePolymer.Controls.ContainerItemsV ciList;
        private ButtonDelete btDelete;
        /// <summary>
        /// Built on first use by GetEditInfo and shared by every item control this instance
        /// creates.
        /// </summary>
        private Info m_editInfo;

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SubItemTrigger_Action));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lbOperation = new MetroFramework.Controls.MetroLabel();
            this.ciList = new GooglePolymer.Controls.ContainerItemsV();
            this.btDelete = new GooglePolymer.Base.ButtonDelete();
            this.dadArea = new EvvaRio.CustomControls.Panel.ItemDropArea();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Controls.Add(this.lbOperation, 0, 0);
            this.tlpMain.Controls.Add(this.dadArea, 0, 2);
            this.tlpMain.Controls.Add(this.ciList, 0, 1);
            this.tlpMain.Controls.Add(this.btDelete, 1, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpMain.Size = new System.Drawing.Size(200, 93);
            this.tlpMain.TabIndex = 13;
            this.tlpMain.Paint += new System.Windows.Forms.PaintEventHandler(this.tlpMain_Paint);
            // 
            // lbOperation
            // 
            this.lbOperation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lbOperation.AutoSize = true;
            this.lbOperation.Location = new System.Drawing.Point(0, 3);
            this.lbOperation.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lbOperation.Name = "lbOperation";
            this.lbOperation.Size = new System.Drawing.Size(111, 19);
            this.lbOperation.TabIndex = 16;
            this.lbOperation.Text = "Operation_Name";
            this.lbOperation.UseStyleColors = true;
            // 
            // ciList
            // 
            this.ciList.AutoSize = true;
            this.ciList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.SetColumnSpan(this.ciList, 2);
            this.ciList.DataSource = null;
            this.ciList.Dock = System.Windows.Forms.DockStyle.Top;
            this.ciList.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.ciList.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ciList.ItemDock = System.Windows.Forms.DockStyle.Top;
            this.ciList.ItemMargin = new System.Windows.Forms.Padding(0);
            this.ciList.ItemShowGrid = false;
            this.ciList.ItemShowShadow = false;
            this.ciList.Location = new System.Drawing.Point(0, 23);
            this.ciList.Margin = new System.Windows.Forms.Padding(0);
            this.ciList.Name = "ciList";
            this.ciList.Padding = new System.Windows.Forms.Padding(0, 16, 0, 16);
            this.ciList.Size = new System.Drawing.Size(200, 32);
            this.ciList.TabIndex = 18;
            this.ciList.WrapContents = false;
            // 
            // btDelete
            // 
            this.btDelete.BackColor = System.Drawing.Color.Transparent;
            this.btDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDelete.Location = new System.Drawing.Point(180, 3);
            this.btDelete.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(20, 20);
            this.btDelete.TabIndex = 19;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // dadArea
            // 
            this.dadArea.AllowDrop = true;
            this.dadArea.BackColor = System.Drawing.Color.White;
            this.tlpMain.SetColumnSpan(this.dadArea, 2);
            this.dadArea.Dock = System.Windows.Forms.DockStyle.Top;
            this.dadArea.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.dadArea.Location = new System.Drawing.Point(0, 55);
            this.dadArea.Margin = new System.Windows.Forms.Padding(0);
            this.dadArea.Name = "dadArea";
            this.dadArea.Padding = new System.Windows.Forms.Padding(16, 0, 16, 0);
            this.dadArea.Size = new System.Drawing.Size(200, 38);
            this.dadArea.TabIndex = 17;
            this.dadArea.DragDrop += new System.Windows.Forms.DragEventHandler(this.ItemDrop_DragDrop);
            this.dadArea.DragOver += new System.Windows.Forms.DragEventHandler(this.ItemDrop_DragOver);
            //  
            // this
            //  
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(200, 0);
            this.Name = "SubItemTrigger_Action";
            this.Size = new System.Drawing.Size(200, 93);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public SubItemTrigger_Action()
        {
            this.InitializeComponent();

            btDelete.Text = "x";

            StyleManager styles = new StyleManager();
            styles.ThemaLight = false;
            this.btDelete.UpdateStyleManager(styles);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Drops the designer's 16-pixel top and bottom padding once the control is loaded.
            this.ciList.Padding = new Padding(0);

            this.SelectLanguage();
        }

        /// <summary>
        /// This hides Control.Tag rather than overriding it. The refresh runs only when Tag is
        /// assigned through a reference of this type, not through a Control reference.
        /// </summary>
        public new object Tag
        {
            get
            {
                return base.Tag;
            }
            set
            {
                base.Tag = value;
                OnDetailUpdate();
            }
        }

        public eOperation Operation
        {
            get
            {
                return m_operation;
            }
            set
            {
                m_operation = value;
            }
        }

        protected VirtualObject_Category Object_Category
        {
            get
            {
                return Tag as VirtualObject_Category;
            }
        }

        /// <summary>
        /// Null when Tag is not a VirtualObject_Category or its SpecificData is not a
        /// SpecificData_Sensor.
        /// </summary>
        protected SpecificData_Sensor SpecialData
        {
            get
            {
                if (Object_Category == null)
                {
                    return null;
                }

                return Object_Category.SpecificData as SpecificData_Sensor;
            }
        }

        protected void OnDetailUpdate()
        {
            // Only a null Tag is skipped here.
            if (Tag == null)
            {
                return;
            }

            DetailUpdateItems();
        }

        private void DetailUpdateItems()
        {
            this.lbOperation.Text = OperationDefine.GetItem(m_operation).Description;

            // Clearing first keeps repeated Tag assignments from duplicating item controls.
            ciList.Clear();

            var container = GetContainer();

            // Expects SpecialData to hold an actions entry for the current Operation.
            foreach (var item in SpecialData.Actions[Operation])
            {
                AddItem(container, item);
            }
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            // The list is emptied before its key is removed, so any other holder of the same list
            // also sees it empty.
            SpecialData
                .Actions[Operation]
                .Clear();

            SpecialData.Actions.Remove(Operation);

            RaiseEventSave();

            // Disposing removes this control from its parent, so it disappears after the save.
            this.Dispose();
        }

        private void ItemDrop_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = CanDropItem(sender, e);
        }

        private void ItemDrop_DragDrop(object sender, DragEventArgs e)
        {
            BaseDataGUI newItem = GetDataItem(e);

            DropItem(sender, newItem);
        }

        private DragDropEffects CanDropItem(object sender, DragEventArgs e)
        {
            BaseDataGUI dragData = GetDataItem(e);

            if (dragData == null)
            {
                return DragDropEffects.None;
            }

            return DragDropEffects.Move;
        }

        private BaseDataGUI GetDataItem(DragEventArgs e)
        {
            // Only the first format in the payload is examined. If another format comes first, the
            // drop is refused even when a BaseDataGUI is present later. A first-format object of
            // another type yields null through the as cast.
            string format = e.Data.GetFormats()[0];

            if (e.Data.GetDataPresent(format))
            {
                return e.Data.GetData(format) as BaseDataGUI;
            }

            return null;
        }

        private void DropItem(object sender, BaseDataGUI item)
        {
            var container = GetContainer();

            // Each drop gets its own wrapper and a fresh ID, so dropping the same category twice
            // adds two distinct items. A dropped object that is not a VirtualObject_Category
            // leaves Data null.
            VirtualObject_Item devItem = new VirtualObject_Item();
            devItem.CreateID();
            devItem.Data = item as VirtualObject_Category;
            item = devItem;

            SpecialData.Add(Operation, item as VirtualObject_Item);

            AddItem(container, item);

            // The data-changed notification goes out before the save request.
            RaiseEvent(RendaLia.Data.eContext.cDesignForm_DataChanged);
            RaiseEventSave();
        }

        private void AddItem(GooglePolymer.Controls.ContainerItemsV container, BaseDataGUI item)
        {
            try
            {
                // Items are built with delete allowed and icon and text editing off, and their
                // delete is routed to OnDeleteEvent. Any exception while building or adding is
                // swallowed, so that item is simply not shown.
                var control = ControlsTools.CreateItem(item, container, GetEditInfo(), null, null, OnDeleteEvent, null);
                if (control == null)
                {
                    return;
                }

                GooglePolymer.ControlsTools.Add(container, control);
            }
            catch { }
        }

        private ContainerItemsV GetContainer()
        {
            return ciList;
        }

        private Info GetEditInfo()
        {
            if (m_editInfo == null)
            {
                m_editInfo = new Info();
                m_editInfo.CanDelete = true;
                m_editInfo.CanEditIcon = false;
                m_editInfo.CanEditText = false;
            }

            return m_editInfo;
        }

        public string LanguageSection
        {
            get
            {
                return GetLanguagerSection();
            }
        }

        public LanguageElement[] LanguageKeys
        {
            get
            {
                return GetLanguageElements();
            }
        }

        public void SelectLanguage()
        {
            // LicenseManager catches design time inside the constructor, and DesignMode catches it
            // once the control is sited. In either case no language lookup runs.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
            {
                return;
            }

            OnSelectLanguage();
        }

        /// <summary>
        /// The section is the last dot-separated part of the full type name. For example,
        /// EvvaRio.CustomControls.UserInterfaceWeb.SubItemTrigger_Action gives
        /// SubItemTrigger_Action.
        /// </summary>
        protected virtual string GetLanguagerSection()
        {
            string[] ns = this.GetType().ToString().Split(new char[] { '.' });
            return ns[ns.Length - 1];
        }

        /// <summary>
        /// The base list is empty, so nothing is translated unless a subclass supplies elements.
        /// </summary>
        protected virtual LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[] { };
        }

        protected virtual void OnSelectLanguage()
        {
            Global.Instance.LanguageManager.SelectLanguage(this);
        }

        protected void OnDeleteEvent(object sender, EventArgs e)
        {
            // The removed item is found through the sender's DataSource.Tag. A sender that is not
            // a ContainerBase removes nothing, but a save is still raised.
            ContainerBase deviceItem = sender as ContainerBase;

            if (deviceItem != null)
            {
                BaseDataGUI item = deviceItem.DataSource.Tag as BaseDataGUI;

                SpecialData.Remove(this.Operation, item);
            }

            RaiseEventSave();
        }

        private void tlpMain_Paint(object sender, PaintEventArgs e)
        {
            GooglePolymer.Designer.GooglePolymerPaint.DrawLine(e.Graphics, 0, this.Width, 0);
            GooglePolymer.Designer.GooglePolymerPaint.DrawLine(e.Graphics, 2, this.Width, 0);
        }
    }
}
