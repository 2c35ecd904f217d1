/*
 * Lists the items a section can take as a vertical stack of painted entries with separator lines,
 * a hover highlight, shaded disabled entries and left-button dragging. Initialize finds the
 * section, builds m_items through GetItems and syncs m_itemsGUI, which maps each item to the
 * rectangle it was last painted in and to its enabled and visible flags. OnPaintBackground paints
 * the list, stores those rectangles and sizes the control to fit. The mouse handlers hit-test
 * against the stored rectangles, so they follow the last paint. Refresh_BaseDataGUI notifications
 * trigger RefreshItems outside scenario sections.
 */
using Priletix;
using Priletix.Controls;
using ObvaRo.Data;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Enum;
using RendaLia.Data;
using GooglePolymer.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvvaRio.Forms.Controls
{
    /// <summary>
    /// Panel donde aparecen los items de una sección, que se pueden arrastrar y donde aparece un efecto cuando pasas el ratón por encima.
    /// </summary>
    public class PanelItemsStatic : UserControlRefreshable
    {
        #region CLASE INTERIOR

            /// <summary>
            /// Per-item paint record. Rectangle is rewritten on each paint and used for
            /// hit-testing, and Enable and Visible start true. Refresh invalidates only that
            /// rectangle on Owner, so Owner must be set before it is called.
            /// </summary>
            private class ItemInfo
            {
                private System.Windows.Forms.Control m_owner;
                private Rectangle m_rectangle = default(Rectangle);
                private bool m_enable = true;
                private bool m_visible = true;

                public System.Windows.Forms.Control Owner
                {
                    get { return m_owner; }
                    set { m_owner = value; }
                }
                public Rectangle Rectangle
                {
                    get { return m_rectangle; }
                    set { m_rectangle = value; }
                }
                public bool Enable
                {
                    get { return m_enable; }
                    set { m_enable = value; }
                }
                public bool Visible
                {
                    get { return m_visible; }
                    set { m_visible = value; }
                }

                public static ItemInfo Create()
                {
                    return new ItemInfo();
                }

                /// <summary>
                /// The converted ItemInfo carries only the rectangle, with default flags and no
                /// Owner.
                /// </summary>
                public static implicit operator ItemInfo(Rectangle value)
                {
                    ItemInfo item = Create();
                    item.Rectangle = value;
                    return item;
                }

                public int Bottom
                {
                    get { return Rectangle.Bottom; }
                }
                public int Height
                {
                    get { return Rectangle.Height; }
                }
                public void Refresh()
                {
                    Owner.Invalidate(Rectangle);
                }

                public bool Contains(Point point)
                {
                    return Rectangle.Contains(point);
                }
            }

            #endregion

        #region PROPIEDADES
            
            protected override void OnRefreshElement(object sender, DataSourceChange.Data.Context context, object[] arg)
            {
                base.OnRefreshElement(sender, context, arg);
                // Scenario sections ignore card changes, so their items keep their enabled
                // state.
                if (context == eContext.Refresh_BaseDataGUI && m_element.Type != eSection.scenarios)
                    RefreshItems();
            }

            /// <summary>
            /// Reads through m_element, so it reflects the section Initialize looked up; before
            /// Initialize it is the type of a fresh IndexSection.
            /// </summary>
            private eSection m_typeSection { get { return m_element.Type; } }
            /// <summary>
            /// Background of the hovered entry; in DrawItem, ColorDisable replaces it for disabled
            /// entries.
            /// </summary>
            public Color ColorSelected = Color.FromArgb(219, 234, 253);
            public Color ColorDisable = Color.LightGray;
            /// <summary>
            /// Keyed by the same objects as m_items. Painting looks up every listed item here, so
            /// both must be updated together, as Initialize does.
            /// </summary>
            private Dictionary<object, ItemInfo> m_itemsGUI = new Dictionary<object, ItemInfo>();
            private IndexSection m_element = new IndexSection();
            private BaseDataGUIList m_items = new BaseDataGUIList();
            private StyleManager m_styleItem;
            /// <summary>
            /// m_itemOver is the hovered entry, drawn highlighted. m_itemKeep is the entry under a
            /// left press and becomes the drag data. m_mouseDown is true from a left press until a
            /// mouse move without the left button.
            /// </summary>
            private object m_itemOver = null;
            private object m_itemKeep = null;
            private bool m_mouseDown = false; 
            private System.ComponentModel.IContainer components = null;

            #endregion

            #region CONSTRUCTORES

            public PanelItemsStatic()
            {
                InitializeComponent();
                AllowDrop = true;

                // Double buffering keeps the full repaint done on each hover change from
                // flickering.
                DoubleBuffered = true;

                m_styleItem = new StyleManager();
                m_styleItem.ThemaLight = false;

                // At design time the constructor stops before subscribing to notifications.
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;
                RaiseEventAdd(eContext.Refresh_BaseDataGUI);
            }

            #endregion

            #region MÉTODOS

            public void Initialize(eSection section, BaseDataGUI item, SpecificData specificData = null )
            {
                // m_element must be set before GetItems, whose switch and filters read the section
                // type through m_typeSection.
                m_element = Global.Instance.Project.UserInterfaceManager.Index.Sections[section];

                m_items = GetItems(item, specificData);
                // The dictionary keeps only the current items. Entries for items that stay are
                // reused, with Owner reset.
                InitializeDictionary();

                // A height of at least 1 gives the control an area to paint; OnPaintBackground
                // then sets Height to the total height of the entries.
                if (Height == 0) Height = 1;

                Invalidate();
            }

            private void InitializeDictionary()
            {
                Dictionary<object, ItemInfo> previous = m_itemsGUI;
                m_itemsGUI = new Dictionary<object, ItemInfo>();
                foreach (BaseDataGUI item in m_items)
                {
                    // An item listed twice gets one entry. With previous entries for A and B and
                    // new items B and C, B keeps its ItemInfo and enabled state, C gets a new one
                    // and A is dropped.
                    if (!m_itemsGUI.ContainsKey(item))
                        m_itemsGUI.Add(item, previous.ContainsKey(item) ? previous[item] : ItemInfo.Create());
                    m_itemsGUI[item].Owner = this;
                }
            }

            #region SERIES INSTANCIAS

                /// <summary>
                /// Steps run in a fixed order: source list, triggers at the top, dimmer filter over
                /// everything so far, delay at index 0, then exclusion. For a categories section
                /// with no specificData and a non-category itemExclude, only the dimmer entries
                /// among the triggers and categories remain, led by the delay.
                /// </summary>
                private BaseDataGUIList GetItems(BaseDataGUI itemExclude = null, SpecificData specificData = null)
                {
                    BaseDataGUIList list = new BaseDataGUIList();

                    // programming and any section not listed start from an empty list, before triggers
                    // and the delay are added.
                    switch (m_typeSection)
                    {
                        case eSection.dashboard:
                            // Source lists: dashboards request categories with read, rooms with
                            // all and categories with write, each excluding alarms. The alarms
                            // section includes only alarm categories, and areas take all rooms,
                            // left unsorted.
                            list = Global.Instance.ProjectUI.Index.Sections[eSection.categories].GetAllItems(eRequest.read, eMethod.Exclude, eCategories.Alarms);
                            list.Sort(VirtualObject_Category.DelegateSortCategoryAndImage);
                            break;
                        case eSection.areas:
                            list = Global.Instance.ProjectUI.Index.Sections[eSection.rooms].GetAllItems(eRequest.all);
                            break;
                        case eSection.rooms:
                            list = Global.Instance.ProjectUI.Index.Sections[eSection.categories].GetAllItems(eRequest.all, eMethod.Exclude, eCategories.Alarms);
                            list.Sort(VirtualObject_Category.DelegateSortCategoryAndImage);
                            break;
                        case eSection.categories:
                            list = Global.Instance.ProjectUI.Index.Sections[eSection.categories].GetAllItems(eRequest.write, eMethod.Exclude, eCategories.Alarms);
                            list.Sort(VirtualObject_Category.DelegateSortCategoryAndImage);
                            break;
                        case eSection.scenarios:
                            // Scenarios start from a new list to which the non-alarm categories
                            // from the write request are added.
                            list.AddRange(Global.Instance.ProjectUI.Index.Sections[eSection.categories].GetAllItems(eRequest.write, eMethod.Exclude, eCategories.Alarms), false);
                            list.Sort(VirtualObject_Category.DelegateSortCategoryAndImage);
                            break;
                        case eSection.alarms:
                            list = Global.Instance.ProjectUI.Index.Sections[eSection.categories].GetAllItems(eRequest.all, eMethod.Include, eCategories.Alarms);
                            list.Sort(VirtualObject_Category.DelegateSortCategoryAndImage);
                            break;
                        case eSection.programming:
                            break;
                    }

                    // Triggers come from the specialData request, are filtered by FilterTriggers
                    // and are inserted ahead of the section's items.
                    if (InsertTriggers(m_typeSection))
                        list.InsertRange(0, FilterTriggers(Global.Instance.ProjectUI.Index.Sections[eSection.categories].GetAllItems(eRequest.specialData, eMethod.Exclude, eCategories.Alarms)));

                    if (OnlyDimmer(m_typeSection, itemExclude, specificData))
                        list = FilterDimmer(list);

                    // The delay is inserted after the dimmer filter, so FilterDimmer never removes
                    // it and it ends up first.
                    if (InsertDelay(m_typeSection, specificData) )
                        list.Insert(0, new VirtualObject_Delay());
                    
                    // Exclusion runs last, so itemExclude is left out whichever step added it.
                    if (itemExclude != null)
                        list.Remove(itemExclude);

                    return list;
                }

            /// <summary>
            /// Removes non-dimmers in place and steps i back after each removal to revisit the
            /// shifted slot. For example, [Dimmer, Other, Other, Dimmer] loses index 1 twice and
            /// becomes [Dimmer, Dimmer]. The same list is returned.
            /// </summary>
            private BaseDataGUIList FilterDimmer(BaseDataGUIList collection)
            {
                for (int i = 0; i < collection.Count; i++)
                    if (!(collection[i] is VirtualObject_Category_LightDimmer))
                    {
                        collection.RemoveAt(i);
                        i--;
                    }
                return collection;
            }
            
            /// <summary>
            /// Only categories sections restrict the list to dimmers. A category restricts it when it
            /// is not a trigger for specificData; any other item, including null, always restricts
            /// it.
            /// </summary>
            private bool OnlyDimmer(eSection type, BaseDataGUI item, SpecificData specificData)
            {
                switch (type)
                {
                    case eSection.categories:
                        if (item is VirtualObject_Category)
                        {
                            VirtualObject_Category category = item as VirtualObject_Category;
                            return !category.IsTrigger(specificData);
                        }
                        else
                            return true;
                }
                return false;
            }

            private bool InsertDelay(eSection type, SpecificData specificData)
            {
                switch (type)
                {
                    case eSection.categories:
                        // In categories sections the delay is offered unless specificData is
                        // luminosity dimming.
                        return (specificData == null || !(specificData is SpecificData_Dimming_Luminosity));

                    case eSection.scenarios:
                        return true;
                }
                return false;
            }

            private bool InsertTriggers(eSection type)
            {
                switch (type)
                {
                    case eSection.categories:
                    case eSection.scenarios:
                        return true;
                }
                return false;
            }

            /// <summary>
            /// Eliminamos la lista de los triggers que no estén conectados.
            /// </summary>
            private BaseDataGUIList FilterTriggers(BaseDataGUIList collection)
            {
                // Each entry must be a VirtualObject_Category whose SpecificData is a
                // SpecificData_Trigger. Entries that fail IsDefined(true) are removed in place,
                // with the same step-back as FilterDimmer.
                for (int i = 0; i < collection.Count; i++)
                {
                    VirtualObject_Category vo = collection[i] as VirtualObject_Category;
                    SpecificData_Trigger vo_sd = vo.SpecificData as SpecificData_Trigger;
                    if (!vo_sd.IsDefined(true))
                    {
                        collection.Remove(vo);
                        i--;
                    }
                }
                return collection;
            }

            #endregion

            #region DIBUJO, REFRESCO, etc

            /// <summary>
            /// Enable flags are recomputed without invalidating each entry, then one Invalidate
            /// repaints the whole list.
            /// </summary>
            private void RefreshItems()
            {
                foreach (KeyValuePair<object, ItemInfo> item in m_itemsGUI)
                    RefreshItem(item.Key, false);
                Invalidate();
            }

            private void RefreshItem(object item, bool refresh = true)
            {
                // Scenario, alarm and categories sections keep Enable as it stands, so only
                // EnableItem changes it there; the rule below applies to the other sections.
                if (m_typeSection == eSection.scenarios) return; 
                if (m_typeSection == eSection.alarms) return;
                if (m_typeSection == eSection.categories) return;

                ItemInfo itemInfo = m_itemsGUI[item];
                // An item already in this section is disabled. In areas an item with no
                // sub-items is disabled as well.
                itemInfo.Enable = !m_element.Contains(item as BaseDataGUI);
                // Areas list rooms, and the cast takes each one as a VirtualObject_Base whose
                // Items are its contents.
                if (m_typeSection == eSection.areas && (item as ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Base).Items.Count == 0)
                    itemInfo.Enable = false;

                if (refresh)
                    itemInfo.Refresh();
            }

            /// <summary>
            /// Entries stack from 0, and each separator before every entry but the first adds a
            /// 1-pixel step. Three entries 40 high land at 0, 41 and 82, and Height becomes 122.
            /// Height is set only when it differs, so repainting settles.
            /// </summary>
            protected override void OnPaintBackground(PaintEventArgs e)
            {
                base.OnPaintBackground(e);

                int height = 0;

                e.Graphics.Clear(Color.White);

                int top = 0; int left = 0;

                // Para no pintar la línea de separación antes del primero.
                bool first = true;

                foreach (BaseDataGUI item in m_items)
                {
                    if (first)
                        first = false;
                    else
                    {
                        GooglePolymer.Designer.GooglePolymerPaint.DrawLine(e.Graphics, top, Width);
                        top++;
                    }

                    // Each listed item must have an entry in m_itemsGUI; its rectangle is
                    // overwritten with where the item was just drawn.
                    bool enable = m_itemsGUI[item].Enable;
                    m_itemsGUI[item].Rectangle =
                        DrawItem(e.Graphics, left, top, GetImage(item), GetDescription(item), GetDescriptionExtra(item), enable, item == m_itemOver);
                    top = m_itemsGUI[item].Bottom;
                }
                
                height = top;

                if (Height != height)
                    Height = height;
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);

                // Clearing a released button first lets hover tracking resume instead of
                // m_itemKeep being updated.
                CheckMouseDown(e);

                if (IsOverItem(e.Location))
                    Cursor = Cursors.Hand;
                else
                    Cursor = Cursors.Default;
            }

            private void CheckMouseDown(MouseEventArgs e)
            {
                // Press state ends on the first move seen without the left button, which also
                // drops the drag item.
                if (m_mouseDown)
                    if (e.Button != System.Windows.Forms.MouseButtons.Left)
                    {
                        m_mouseDown = false;
                        m_itemKeep = null;
                    }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                if (e.Button == MouseButtons.Left)
                {
                    m_mouseDown = true;
                    // With m_mouseDown set, IsOverItem records the enabled entry under the press
                    // in m_itemKeep rather than changing hover; DoDragDrop then runs the drag
                    // until it ends.
                    IsOverItem(e.Location);
                    if (m_itemKeep != null)
                        DoDragDrop(m_itemKeep, DragDropEffects.Move);
                }
            }

            private Image GetImage(BaseDataGUI item)
            {
                // With ShowSpecificDataInfo set, category entries show the trigger image and texts
                // from Global instead of their own. The two description helpers below follow the
                // same rule.
                if (ShowSpecificDataInfo && item is VirtualObject_Category)
                    return Global.Instance.GetImageTrigger(item);
                else
                    return item.Image;
            }

            private string GetDescription(BaseDataGUI item)
            {
                if (ShowSpecificDataInfo && item is VirtualObject_Category)
                    return Global.Instance.GetDescriptionTrigger(item);
                else
                    return item.Desc;
            }

            private string GetDescriptionExtra(BaseDataGUI item)
            {
                if (ShowSpecificDataInfo && item is VirtualObject_Category)
                    return Global.Instance.GetDescriptionExtraTrigger(item);
                else
                    return item.DescExtra;
            }

            /// <summary>
            /// Returns true only for a hit on an enabled, visible entry. A hit on a disabled or
            /// hidden entry drops the hover and keeps searching. During a press a hit sets
            /// m_itemKeep and leaves hover as it is; otherwise hover moves to the hit entry, with
            /// one Invalidate per change.
            /// </summary>
            private bool IsOverItem(Point point)
            {
                foreach (KeyValuePair<object, ItemInfo> item in m_itemsGUI)
                {
                    ItemInfo itemInfo = item.Value;
                    if (itemInfo.Contains(point))
                    {
                        if (!itemInfo.Enable || !itemInfo.Visible)
                        {
                            if (m_itemOver != null)
                            {
                                m_itemOver = null;
                                Invalidate();
                            }
                            continue;
                        }
                        if (m_mouseDown)
                            m_itemKeep = item.Key;
                        else if (m_itemOver != item.Key)
                        {
                            m_itemOver = item.Key;
                            Invalidate();
                        }
                        return true;
                    }
                }
                    
                m_itemOver = null;
                return false;
            }

            /// <summary>
            /// Renders the entry as a panel-wide bitmap, draws it at its natural size at (x, y),
            /// frees the bitmap and returns that area for layout and hit-testing.
            /// </summary>
            private Rectangle DrawItem(Graphics g, int x, int y, Image image, string text1, string text2, bool enable, bool selected)
            {
                Rectangle rec1 = new Rectangle(x, y, 0, 0);

                Color color1 = m_styleItem.ForeColorName;
                Color color2 = m_styleItem.ForeColorDescription;

                Color backColor = selected ? ColorSelected : Color.White;
                // Disabled beats hovered, though IsOverItem never hovers a disabled entry.
                if (!enable) backColor = this.ColorDisable;

                Bitmap item = GooglePolymer.Designer.GooglePolymerPaint.CreateItem(Width, image, text1, color1, text2, color2, backColor);

                rec1.Size = item.Size;
                g.DrawImage(item, rec1);
                item.Dispose();

                return rec1;
            }

            #endregion

            /// <summary>
            /// Read during painting, so a change shows after the next repaint.
            /// </summary>
            public bool ShowSpecificDataInfo { get; set; }

            #endregion

            /// <summary>
            /// Matches the exact runtime type, not subclasses, and sets both the item's own Enable
            /// and its entry. In sections that RefreshItem handles, the next notification
            /// recomputes the entry's flag.
            /// </summary>
            public void EnableItem(Type type, bool enable)
            {
                foreach (BaseDataGUI item in m_items)
                    if (item.GetType() == type)
                    {
                        m_itemsGUI[item].Enable = item.Enable = enable;
                    }
                Invalidate();
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
                    components.Dispose();
                base.Dispose(disposing);
            }

            private void InitializeComponent()
            {
                components = new System.ComponentModel.Container();
                AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            }
        }
}
