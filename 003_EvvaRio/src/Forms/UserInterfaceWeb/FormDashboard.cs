/*
 * Shows one section of the user interface as a grid of cards, with an optional strip of tabs above
 * it. A RefreshDashboardItems event hands in the section, and Refresh rebuilds the view from its
 * Items. If those items include VirtualObject_Types entries, each becomes a tab label and the
 * cards stay empty until a tab is selected; TabPageSelectChanged then builds cards from that tab's
 * own items. Otherwise the cards are built straight from the section. Each rebuild appends an
 * "add" card or a "+" tab that creates new objects. The tab context menu renames or deletes tabs,
 * and every change ends in a save event.
 */
using DataSourceChange.Data;
using ObvaRo.Data;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Enum;
using RendaLia.Data;
using EvvaRio.Data;
using EvvaRio.CustomControls;
using EvvaRio.Forms.Controls;
using GooglePolymer.Controls;
using GooglePolymer.Data;
using Language.Data;
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

namespace EvvaRio.Forms.UserInterfaceWeb
{
    public partial class FormDashboard : FormBaseDockContent
    {
        #region Private Declarations

        /// <summary>
        /// Section currently displayed, set only by Refresh; new items, tab-name checks and the tab
        /// context menu all read it.
        /// </summary>
        private IndexSection m_element;

        /// <summary>
        /// Tab object last selected; Refresh resets it to null, and GetNewVirtualObject uses it as
        /// the Owner of new rooms.
        /// </summary>
        private BaseDataGUI m_subElement;

        /// <summary>
        /// Add card most recently appended to pnlCards; ControlAdd_Click sends it to the back after
        /// inserting a new card.
        /// </summary>
        private EvvaRio.CustomControls.Panel.CardBoxAdd m_cardAdd;

        /// <summary>
        /// The "+" tab label. Non-null means it is already in the tab strip, and ControlAdd_Click
        /// compares the sender with it to tell tab clicks from card clicks.
        /// </summary>
        private Label m_tabPageAdd;

        /// <summary>
        /// List whose cards are on screen. It is the target for new cards, its Count numbers their
        /// default names, and RefreshItems skips rebuilding the same instance.
        /// </summary>
        private BaseDataGUIList m_cardList;

        /// <summary>
        /// Backing field for FontTabPage, created on first use.
        /// </summary>
        private Font m_fontTabPage;

        #endregion Private Declarations

        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[]
            {
                (LanguageElement)tsmiRename,
                (LanguageElement)tsmiDelete,
            };
        }

        /// <summary>
        /// Refresh reads arg[0] as an IndexSection, so this context must carry the section as its
        /// first argument.
        /// </summary>
        protected override void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {
            base.OnRefreshElementStatus(sender, context, arg);

            if (context == eContext.RefreshDashboardItems)
                this.Refresh(arg[0] as BaseDataGUI);
        }

        public FormDashboard()
        {
            // The event subscription and padding reset below run only at run time, never inside
            // the designer.
            InitializeComponent();

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || this.DesignMode)
                return;

            this.RaiseEventAdd(eContext.RefreshDashboardItems);
            // Drops the 6-pixel top padding the designer sets, so the layout table starts at the
            // top edge.
            this.Padding = new Padding(0);
        }

        public new Padding Padding
        {
            get
            {
                return base.Padding;
            }
            set
            {
                base.Padding = value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || this.DesignMode)
                return;

            // Header and tab strip share the style color so the top row of the table reads as one
            // band.
            pnlHeader.BackColor = MetroFramework.Drawing.MetroPaint.GetStyleColor(this.Style);
            pnlTabPages.BackColor = pnlHeader.BackColor;
        }

        private void Refresh(BaseDataGUI element)
        {
            // Refresh starts a fresh view, so the selected tab is forgotten along with the old
            // section.
            m_element = element as IndexSection;
            m_subElement = null;

            if (pnlHeader.Icon == null)
                pnlHeader.Icon = Properties.Resources.priletix_nuovo_web;

            pnlHeader.Text = element.GetDescription();
            this.Text = element.GetDescription();
            // Lets the new header text paint before the possibly slow rebuild below.
            Application.DoEvents();

            // Clearing m_tabPageAdd lets the "+" tab be created again, and clearing m_cardList
            // stops RefreshItems from skipping a list it drew before.
            pnlTabPages.Clear(true);
            m_tabPageAdd = null;
            m_cardList = null;

            Cursor.Current = Cursors.WaitCursor;
            this.RefreshItems(m_element.Items);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Null clears the cards; this happens when a tab selection ends with no sender. m_cardList
        /// is set before any card is built because AddControl passes it to each card. Example: a
        /// section with three type entries, one in category All, gives two tab labels plus the "+"
        /// tab. The card grid is cleared, and the first tab is selected, which calls this method
        /// again with that tab's items.
        /// </summary>
        private void RefreshItems(BaseDataGUIList list, bool byTabPage = false)
        {
            if (list == null)
            {
                pnlCards.Clear();
                pnlCards.Invalidate();
                return;
            }

            // The same list instance skips the rebuild. This stops re-selecting a tab from
            // recreating every card.
            if (m_cardList == list)
                return;

            m_cardList = list;
            // A list holding any VirtualObject_Types is shown as tabs; any other list is shown as
            // cards.
            bool refreshCards = !list.Contains(typeof(VirtualObject_Types));
            List<Control> controlsAdd = new List<Control>();
            foreach (BaseDataGUI item in list)
            {
                if (item is VirtualObject_Base)
                    controlsAdd.Add(this.AddControl(item));

                if (item is VirtualObject_Types && item.Visible && !Equals(((VirtualObject_Types)item).Category, eCategories.All))
                    controlsAdd.Add(this.AddTabPage(item));
            }
            // Freezing around AddRange and the add card lets the whole grid appear in one paint;
            // AddControlExtra runs after AddRange so the add card comes after the real cards.
            if (refreshCards)
            {
                pnlCards.Freeze(true);
                pnlCards.SuspendLayout();
                pnlCards.Clear();
                pnlCards.AddRange(controlsAdd.ToArray());
                this.AddControlExtra(m_element.Type);
                pnlCards.Freeze(false);
                pnlCards.Invalidate();
                pnlCards.ResumeLayout();
            }
            else
            {
                // Cleared before the strip is emptied so AddControlPlug creates a new "+" tab. For
                // rooms, AddControlExtra also adds an add card to pnlCards, but the Clear below
                // removes it, and the card rebuild after tab selection adds it again.
                m_tabPageAdd = null;

                pnlTabPages.SuspendLayout();
                pnlTabPages.Clear(false);
                pnlTabPages.AddRange(controlsAdd.ToArray());
                this.AddControlExtra(m_element.Type);
                pnlTabPages.MyInvalidate();
                pnlTabPages.ResumeLayout();

                pnlCards.SuspendLayout();
                pnlCards.Clear();
                pnlCards.Invalidate();
                pnlCards.ResumeLayout();

                // Selection is skipped for an empty list, leaving the card grid blank.
                if (list.Count != 0)
                    pnlTabPages.SelectFirst();
            }
        }

        /// <summary>
        /// Builds one card bound to item. Its header, item and button permissions come from the
        /// three GetEdit methods, keyed by the item's image type, and Tag keeps the item for later
        /// lookup.
        /// </summary>
        private Control AddControl(BaseDataGUI item)
        {
            EvvaRio.Forms.Controls.CardBoxStatic retValue = new EvvaRio.Forms.Controls.CardBoxStatic();

            this.SetExtraDescription(ref item);

            retValue.Set(m_element.Type, m_cardList, item,
                EvvaRio.Global.Instance.UserInterfaceSettings.Images,
                EvvaRio.Global.Instance.UserInterfaceSettings.Colors,
                this.GetEditHeader(item),
                this.GetEditItems(item),
                this.GetEditButton(item));
            retValue.Tag = item;
            return retValue;
        }

        /// <summary>
        /// Tab label bound to item: CheckValidText is passed as its validation delegate, and it
        /// gets the shared context menu unless the section is categories.
        /// </summary>
        private Control AddTabPage(BaseDataGUI item)
        {
            return new LabelEx
            {
                AutoSize = true,
                Cursor = Cursors.Hand,
                Font = this.FontTabPage,
                Margin = new Padding(6, 12, 6, 12),
                DataSource = (PolymerElement)item,
                CheckValidDelegate = CheckValidText,
                ForeColor = Color.White,
                ContextMenuStrip = this.GetContextMenuTabPage()
            };
        }

        private void TabPageSelectChanged(object sender, EventArgs e)
        {
            // A null sender means no tab is selected, so only the cards are cleared.
            if (sender == null)
            {
                this.RefreshItems(null, true);
                return;
            }

            LabelEx control = sender as LabelEx;

            VirtualObject_Types subElement = control.DataSource.Tag as VirtualObject_Types;
            // Stored before RefreshItems so that rooms added from this tab's cards get it as
            // Owner.
            m_subElement = subElement;

            Cursor.Current = Cursors.WaitCursor;
            RefreshItems(subElement.Items, true);
            Cursor.Current = Cursors.Default;
        }

        private void SetExtraDescription(ref BaseDataGUI card)
        {
            // Any control in the tab strip, including the "+" label, marks the card as a sub-item.
            card.IsSubItem = pnlTabPages.Controls.Count != 0;
        }

        /// <summary>
        /// Checks the name against the whole section's Items, not only the tabs, and returns false
        /// on a match.
        /// </summary>
        public bool CheckValidText(string text)
        {
            if (m_element.Items.Contains("Desc", text))
                return false;

            return true;
        }

        /// <summary>
        /// Tabs always become VirtualObject_Types, whatever the section. Cards get a type per
        /// section, and sections not listed, such as alarms, get a plain VirtualObject_Base.
        /// </summary>
        private BaseDataGUI GetNewVirtualObject(eSection type, bool isTabPage)
        {
            if (isTabPage)
                return new VirtualObject_Types();

            switch (type)
            {
                case eSection.areas:
                    return new VirtualObject_Area();

                case eSection.rooms:
                    BaseDataGUI retValue = new VirtualObject_Room();
                    // Null if no tab has been selected since the last Refresh.
                    retValue.Owner = m_subElement;
                    return retValue;

                case eSection.scenarios:
                    return new VirtualObject_Scenario();
            }

            return new VirtualObject_Base();
        }

        /// <summary>
        /// Each listed section gets one add card. Rooms also get a "+" tab for new plans, and any
        /// other section gets no add control.
        /// </summary>
        private void AddControlExtra(eSection type)
        {
            switch (type)
            {
                case eSection.areas:
                    AddControlPlug(m_element, eImageDataType.Card_Zone, eAreasDefine.New_Area, EvvaRio.Global.Instance.UserInterfaceSettings.DefaultAreas);
                    break;

                case eSection.scenarios:
                    AddControlPlug(m_element, eImageDataType.Card_Scenario, eScenariosDefine.New_Scenario, EvvaRio.Global.Instance.UserInterfaceSettings.DefaultScenarios);
                    break;

                case eSection.alarms:
                    AddControlPlug(m_element, eImageDataType.Card_Alarm, eAlarmDefine.New_Alarm, EvvaRio.Global.Instance.UserInterfaceSettings.DefaultAlarms);
                    break;

                case eSection.rooms:
                    AddControlPlug(m_element, eImageDataType.Card_Room, eRoomsDefine.New_Room, EvvaRio.Global.Instance.UserInterfaceSettings.DefaultRooms);
                    AddControlPlug(m_element, eImageDataType.Card_Room, ePlansDefine.New_Plan, EvvaRio.Global.Instance.UserInterfaceSettings.DefaultPlans, true);
                    break;
            }
        }

        /// <summary>
        /// Tag stores element, type and defaultItems in that order; ControlAdd_Click unpacks them
        /// by position. The card branch makes a new add card on every call, while the tab branch
        /// adds at most one "+" per strip rebuild.
        /// </summary>
        private void AddControlPlug(IndexSection element, eImageDataType colorType, object type, InfoDataList defaultItems, bool isTabPage = false)
        {
            if (isTabPage)
            {
                if (m_tabPageAdd != null)
                    return;

                m_tabPageAdd = new System.Windows.Forms.Label();
                m_tabPageAdd.AutoSize = true;
                m_tabPageAdd.Cursor = System.Windows.Forms.Cursors.Hand;
                m_tabPageAdd.Font = this.FontTabPage;
                m_tabPageAdd.Margin = new System.Windows.Forms.Padding(6, 12, 6, 12);
                m_tabPageAdd.Text = "+";
                m_tabPageAdd.Tag = new object[] { element, type, defaultItems };
                m_tabPageAdd.ForeColor = System.Drawing.Color.White;
                m_tabPageAdd.Click += new System.EventHandler(this.ControlAdd_Click);

                pnlTabPages.Add(m_tabPageAdd, true);
            }
            else
            {
                m_cardAdd = new EvvaRio.CustomControls.Panel.CardBoxAdd();
                m_cardAdd.Set(EvvaRio.Global.Instance.UserInterfaceSettings.Colors[colorType].Background);
                m_cardAdd.Tag = new object[] { element, type, defaultItems };
                m_cardAdd.Click += ControlAdd_Click;

                pnlCards.Add(m_cardAdd);
            }
        }

        private void ControlAdd_Click(object sender, EventArgs e)
        {
            object[] args = (sender as Control).Tag as object[];
            IndexSection element = args[0] as IndexSection;
            object type = args[1];
            InfoDataList data = args[2] as InfoDataList;

            // Default description and image for the object kind that this add control creates.
            InfoData infoData = data[type];

            bool isTabPage = sender == m_tabPageAdd;
            // The kind of object comes from the displayed section, not from the element stored in
            // Tag.
            BaseDataGUI item = this.GetNewVirtualObject(m_element.Type, isTabPage);

            if (!isTabPage)
            {
                // The count is read before AddElement, so with three cards already present the new
                // one is named with " 4".
                item.Desc = $"{infoData.GetDescription()} {m_cardList.Count + 1}";
                item.IDImage = infoData.IDImage;

                m_cardList.AddElement(item);

                Control controlAdd = this.AddControl(item);

                pnlCards.SuspendLayout();
                pnlCards.Add(controlAdd);

                // SendToBack moves the add card to the end of the parent's control collection,
                // after the card just added.
                m_cardAdd.SendToBack();
                pnlCards.Invalidate();
                pnlCards.ResumeLayout();
            }
            else
            {
                // Uses the section's whole item count without +1, read before adding; with two
                // items the new tab ends in " 2".
                item.Desc = $"{infoData.GetDescription()} {m_element.Items.Count}";
                m_element.Items.AddElement(item);

                Control controlTabPage = this.AddTabPage(item);

                pnlTabPages.Add(controlTabPage);

                m_tabPageAdd.SendToBack();

                pnlTabPages.Select(controlTabPage);
            }

            // Every add, card or tab, is followed by a save.
            RaiseEvent();
        }

        private ContextMenuStrip GetContextMenuTabPage()
        {
            // Tabs in the categories section get no context menu, so they can't be renamed or
            // deleted.
            if (m_element.Type == eSection.categories)
                return null;

            return cmTabPage;
        }

        /// <summary>
        /// Header permissions per card type. Types not listed keep the defaults of a new Info.
        /// Alarm category cards can be renamed but not deleted or given another icon.
        /// </summary>
        private global::GooglePolymer.Data.Info GetEditHeader(BaseDataGUI card)
        {
            global::GooglePolymer.Data.Info retValue = new global::GooglePolymer.Data.Info();

            switch (card.ImageData.Type)
            {
                case eImageDataType.Card_Home:
                    retValue.CanMove = false;
                    retValue.CanDelete = false;
                    retValue.CanEditIcon = false;
                    retValue.CanEditText = false;
                    break;

                case eImageDataType.Card_Room:
                    retValue.CanMove = true;
                    retValue.CanDelete = true;
                    retValue.CanEditIcon = true;
                    retValue.CanEditText = true;
                    break;

                case eImageDataType.Card_Object:
                    retValue.CanMove = true;
                    retValue.CanShowHide = true;
                    retValue.CanDelete = false;
                    retValue.CanEditIcon = true;
                    retValue.CanEditText = true;
                    break;

                case eImageDataType.Card_Scenario:
                    retValue.CanMove = true;
                    retValue.CanDelete = true;
                    retValue.CanEditIcon = true;
                    retValue.CanEditText = true;
                    break;

                case eImageDataType.Card_Zone:
                    retValue.CanMove = true;
                    retValue.CanDelete = true;
                    retValue.CanEditIcon = true;
                    retValue.CanEditText = true;
                    break;
                case eImageDataType.Card_Alarm:
                    retValue.CanMove = true;

                    if (card is VirtualObject_Category_Alarm)
                    {
                        retValue.CanDelete = false;
                        retValue.CanEditIcon = false;
                        retValue.CanEditText = true;
                    }
                    else
                    {
                        retValue.CanDelete = true;
                        retValue.CanEditIcon = true;
                        retValue.CanEditText = true;
                    }
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// Permissions for the items inside a card. Every listed type accepts drops, and only home,
        /// scenario, zone and non-category alarm items can be deleted.
        /// </summary>
        private global::GooglePolymer.Data.Info GetEditItems(BaseDataGUI card)
        {
            global::GooglePolymer.Data.Info retValue = new global::GooglePolymer.Data.Info();

            switch (card.ImageData.Type)
            {
                case eImageDataType.Card_Home:
                    retValue.CanDelete = true;
                    retValue.CanEditIcon = false;
                    retValue.CanEditText = true;
                    retValue.CanDrop = true;
                    break;

                case eImageDataType.Card_Room:
                    retValue.CanDelete = true;
                    retValue.CanEditIcon = false;
                    retValue.CanEditText = false;
                    retValue.CanDrop = true;
                    retValue.ShowDescription = false;
                    break;

                case eImageDataType.Card_Object:
                    retValue.CanDelete = false;
                    retValue.CanEditIcon = false;
                    retValue.CanEditText = false;
                    retValue.CanDrop = true;
                    break;

                case eImageDataType.Card_Scenario:
                    retValue.CanDelete = true;
                    retValue.CanEditIcon = false;
                    retValue.CanEditText = true;
                    retValue.CanDrop = true;
                    break;

                case eImageDataType.Card_Zone:
                    retValue.CanDelete = true;
                    retValue.CanEditIcon = false;
                    retValue.CanEditText = true;
                    retValue.CanDrop = true;
                    break;

                case eImageDataType.Card_Alarm:
                    if (card is VirtualObject_Category_Alarm)
                    {
                        retValue.CanDelete = false;
                        retValue.CanEditIcon = false;
                        retValue.CanEditText = false;
                        retValue.CanDrop = true;
                    }
                    else
                    {
                        retValue.CanDelete = true;
                        retValue.CanEditIcon = false;
                        retValue.CanEditText = false;
                        retValue.CanDrop = true;
                    }
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// Button permissions: only scenario cards allow renaming buttons and dropping onto them;
        /// the other listed types allow nothing.
        /// </summary>
        private global::GooglePolymer.Data.Info GetEditButton(BaseDataGUI card)
        {
            global::GooglePolymer.Data.Info retValue = new global::GooglePolymer.Data.Info();

            switch (card.ImageData.Type)
            {
                case eImageDataType.Card_Home:
                case eImageDataType.Card_Room:
                case eImageDataType.Card_Object:
                case eImageDataType.Card_Zone:
                case eImageDataType.Card_Alarm:
                    retValue.CanDelete = false;
                    retValue.CanEditIcon = false;
                    retValue.CanEditText = false;
                    retValue.CanDrop = false;
                    break;

                case eImageDataType.Card_Scenario:
                    retValue.CanDelete = false;
                    retValue.CanEditIcon = false;
                    retValue.CanEditText = true;
                    retValue.CanDrop = true;
                    break;
            }

            return retValue;
        }

        private void pnlMenu_Paint(object sender, PaintEventArgs e)
        {
            // Outlines a 2-pixel-wide strip at the menu's right edge in the menu header color, as
            // tall as the form.
            var c = Global.Instance.UserInterfaceSettings.Colors[eImageDataType.Menu_Header].Background;
            using (Pen p = new Pen(c))
            {
                e.Graphics.DrawRectangle(p,
                    pnlMenu.Width - 2,
                    0,
                    2,
                    this.Height);
            }
        }

        protected void RaiseEvent()
        {
            // Single route for save requests after cards or tabs are added.
            this.RaiseEventSave();
        }

        /// <summary>
        /// Created once from the header font, 4 points smaller: the designer's 20.25 gives 16.25.
        /// The tab labels and the "+" tab share it.
        /// </summary>
        public Font FontTabPage
        {
            get
            {
                if (m_fontTabPage == null)
                    m_fontTabPage = new Font(pnlHeader.Font.FontFamily, pnlHeader.Font.Size - 4);

                return m_fontTabPage;
            }
        }

        private void cmTabPage_Opening(object sender, CancelEventArgs e)
        {
            // The count includes the "+" label, so with one real tab plus "+" (count 2) Delete is
            // disabled and the last tab can't be removed.
            tsmiDelete.Enabled = pnlTabPages.Controls.Count > 2;
        }

        private void tsmiRename_Click(object sender, EventArgs e)
        {
            // SourceControl is the tab label that opened the menu; editing it in place uses
            // CheckValidText.
            LabelEx control = cmTabPage.SourceControl as LabelEx;

            control.EditLabel = true;
        }

        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            // Nothing changes unless the user confirms. After confirmation the label leaves the
            // strip, the tab's items are detached from it, and the tab is removed from the
            // section. Only then are DeleteSubItem and a save raised.
            LabelEx control = cmTabPage.SourceControl as LabelEx;

            VirtualObject_Types subElement = control.DataSource.Tag as VirtualObject_Types;

            DialogResult res = Global.Instance.ShowMessage_Delete(this, subElement);
            if (res != DialogResult.Yes)
                return;

            pnlTabPages.Remove(control);

            subElement.ResetSubItemOwner();

            m_element.Items.Remove(subElement);

            this.RaiseEvent(eContext.DeleteSubItem);
            this.RaiseEventSave();
        }
    }
}
