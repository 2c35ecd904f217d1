/*
 * Shows one header object as a dialog: the left list holds a control for each of the header's
 * sub-items, the right panel pnlItems is set up from the section and header, and the bottom rows
 * edit the header's button either through a combo box or as text. Initialize must run before the
 * form loads, because OnLoad and both builders read the header, section and edit info it stores.
 * OnLoad queues the left and right builds on the UI thread; each sets its done flag and calls
 * CheckCursors, which swaps the spinner for the layout once both have finished. Drops, deletions
 * and button edits change the header's data, then raise CARD_LOADED and a save. Window bounds are
 * kept in static fields shared by every FormCard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using ZenbeVel.Interface;

using DataSourceChange.Data;

using GooglePolymer.Controls;
using GooglePolymer.Data;
using GooglePolymer.Base;
using GooglePolymer.Designer;
using Language.Data;

using RendaLia.Data;

using ObvaRo.Data.Base_Class;
using ObvaRo.Data;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Enum;
using static ObvaRo.Enum.Tables;
using EvvaRio.FormBase;
using EvvaRio.CustomControls.Panel;
using EvvaRio.UserInterfaceWeb.Controls;
using Control = System.Windows.Forms.Control;

namespace EvvaRio.Forms.UserInterfaceWeb
{
    public partial class FormCard : FormBaseTool
    {

        /// <summary>
        /// Adds TriggerValueConditionDetailsRequestUpdate to the contexts raised for this form;
        /// OnRefreshElementStatus reacts to it.
        /// </summary>
        public FormCard()
        {
            InitializeComponent();
            // Events
            RaiseEventAdd(eContext.TriggerValueConditionDetailsRequestUpdate);
        }

        protected override void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {
            base.OnRefreshElementStatus(sender, context, arg);
            // For this context arg[0] is read as a Boolean and the delay type in the right panel
            // is enabled when it is false, e.g. arg[0] = true disables VirtualObject_Delay. Every
            // other context only reaches the base.
            if (context == eContext.TriggerValueConditionDetailsRequestUpdate)
            {
                pnlItems.EnableItem(typeof(VirtualObject_Delay), !(Boolean)arg[0]);
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Restore runs first so the window opens at the last saved bounds; CheckCursors then
            // sees both done flags false and shows the spinner with the layout hidden.
            Restore();
            CheckCursors();
            // Pumps pending messages so the spinner can paint before the queued builds run.
            Application.DoEvents();
            // Both loads run after OnLoad on the UI thread (from worker threads Mono left the
            // card's controls unpainted).
            BeginInvoke(new MethodInvoker(InitializeLeftGUI));
            BeginInvoke(new MethodInvoker(InitializeRightGUI));
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            // Saves bounds before closing, so the next card opens at the same place and size.
            Backup();
            base.OnClosing(e);
        }
        /// <summary>
        /// By default runs InitializeLeftGUI on a new thread; that method re-enters itself on the
        /// UI thread through Invoke, so the thread only waits for it.
        /// </summary>
        private void Start_Thread_Left(bool withThread = true)
        {
            if (withThread)
            {
                Thread thread = new Thread(new ThreadStart(InitializeLeftGUI));
                thread.Start();
                return;
            }
            InitializeLeftGUI();
        }
        private void Start_Thread_Right(bool withThread = true)
        {
            if (withThread)
            {
                Thread thread = new Thread(new ThreadStart(InitializeRightGUI));
                thread.Start();
                return;
            }
            InitializeRightGUI();
        }
        /// <summary>
        /// Handler with a wait-window signature that starts both builds through new threads; OnLoad
        /// uses BeginInvoke instead.
        /// </summary>
        private void LoadGUI(object sender, Jacksonsoft.WaitWindowEventArgs e)
        {
            Start_Thread_Left();
            Start_Thread_Right();
        }
        private void CheckCursors()
        {
            // Only the two matching states change visibility; when just one side is done nothing
            // changes. The assignment inside evaluates to the value set, so pbWait always gets the
            // opposite of tlpMain.
            if (m_doneL && m_doneR)
            {
                pbWait.Visible = !(tlpMain.Visible = true);
            }
            if (!m_doneL && !m_doneR)
            {
                pbWait.Visible = !(tlpMain.Visible = false);
            }
        }
        private void InitializeLeftGUI()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(InitializeLeftGUI));
                return;
            }
            // While m_busy is true DeleteEvent does nothing, so the list can be cleared and
            // rebuilt without touching data or raising saves.
            m_busy = true;
            // Visibility and the right panel's row span are settled before the list is filled.
            UpdateStatusControls();
            Application.DoEvents();
            Clear();
            foreach (var item in m_subItems)
            {
                // In the areas section, items whose DataList is empty are not shown. Every other
                // section shows all items.
                if (CanAdd(item))
                {
                    AddItem(item, false);
                    Application.DoEvents();
                }
            }
            RaiseEvent(eContext.CARD_LOADED);
            m_busy = false;
            // Marks the left side finished; the layout appears only once m_doneR is also set.
            m_doneL = true;
            CheckCursors();
        }
        /// <summary>
        /// Shows or hides the drop area, combo box and text box, and sets how many rows flpObjects
        /// spans from row 1 so it lines up with the rows in use. Example: drop allowed and text
        /// editing gives 1 + 1 + 2 = 4, covering rows 1 to 4; drop allowed with a combo gives 3.
        /// </summary>
        private void UpdateStatusControls()
        {
            int rowspan = 1;
            if ((dropArea.Visible = m_editItems.CanDrop))
            {
                rowspan++;
            }
            if ((cbButton.Visible = m_itemButton != null && !m_editButton.CanEditText))
            {
                rowspan++;
            }
            if ((txtButton.Visible = m_itemButton != null && m_editButton.CanEditText))
            {
                rowspan += 2;
            }
            if (m_itemButton != null)
            {
                // A button with no DataSource only gets its description shown as text; otherwise
                // the combo is refilled from the source and the stored IdCard is selected.
                if (m_itemButton.DataSource == null)
                {
                    SetTextBox(m_itemButton.Desc);
                }
                else
                {
                    cbButton.Items.Clear();
                    if (m_section == eSection.dashboard)
                    {
                        // Only dashboard cards get an empty entry, so their button can be unlinked. In
                        // that case GetComboBoxItem returns the entry's ID rather than Guid.Empty.
                        cbButton.Items.Add(BaseDataGUI.Empty);
                    }
                    foreach (VirtualObject_Base item in m_itemButton.DataSource.Items)
                    {
                        cbButton.Items.Add(item);
                    }
                    // Runs under m_manual, so selecting the stored card does not write back.
                    SetComboBoxItem(m_itemButton.IdCard);
                }
            }
            tlpMain.SetRowSpan(flpObjects, rowspan);
        }
        /// <summary>
        /// Builds the control for one item, maps it in m_itemsGUI, remembers it as the last left
        /// control and docks it into flpItems. A null control adds nothing. If any step throws, the
        /// exception is caught and the call ends there.
        /// </summary>
        private void AddItem(BaseDataGUI item, bool autoScroll = false, bool editForm = false)
        {
            try
            {
                var control = CreateItem(item, SpecificData);
                if (control == null)
                {
                    return;
                }

                // Dictionary.Add throws for an item already mapped; callers avoid that because
                // InitializeLeftGUI clears the map first and AddItemGUI checks ContainsKey.
                m_itemsGUI.Add(item, control);
                m_lastLeftControlAdded = control;
                Add(control, autoScroll);

                // The edit form opens only for ItemContainerStatic controls and only when editForm
                // is true, which is the drop path.
                if (control is ItemContainerStatic && editForm)
                {
                    (control as ItemContainerStatic).EditForm();
                }
            }
            catch (Exception)
            {
            }
        }
        private void DropItem(BaseDataGUI item)
        {
            // Each section turns the dropped object into a different stored item. The scenarios
            // section makes a new item from it. Dashboard and areas wrap categories in per-category items.
            // Categories pass the object to the last added control. Other sections keep the dropped
            // object.
            if (m_section == eSection.scenarios)
            {
                item = Global.Instance.CreateNewVirtualObject_Item(item);
            }
            else if (m_section == eSection.dashboard)
            {
                // A new home item with its own ID; it is swapped below for an existing one of the
                // same category, so repeated drops of one category collect in one item.
                var virtualObject = new VirtualObject_Home_Item();
                virtualObject.CreateID();
                // For the dashboard a category object is expected here. Any other type makes the cast null,
                // and the next line throws.
                virtualObject.Category = (item as VirtualObject_Category).GetCategory();
                // Without a category definition the description falls back to the dropped object's
                // own Desc.
                var description = CategoriesDefine.GetItem(virtualObject.Category);
                if (description == null)
                {
                    virtualObject.Desc = (item as VirtualObject_Category).Desc;
                }
                else
                {
                    virtualObject.Desc = CategoriesDefine.GetItem(virtualObject.Category).Description;
                }
                virtualObject.IDImage = (item as VirtualObject_Category).IDImage;
                // An existing sub-item matching on Category, or null; when found it receives the
                // dropped object instead of the new item.
                var subitem = m_subItems.ContainsEx("Category", virtualObject);
                if (subitem != null)
                {
                    virtualObject = subitem as VirtualObject_Home_Item;
                }
                virtualObject.DataList.Add(item, false);
                // From here item is the home item, so AddItemGUI below refreshes its control if it
                // exists or adds it if not.
                item = virtualObject;
            }
            else if (m_section == eSection.areas)
            {
                // Records the dropped room in the area header's Rooms, once.
                AddToHeader(item);
                // The dropped object is cast to a room and each of its elements to a category; one
                // area item per category is added or refreshed.
                var list = (item as VirtualObject_Room).Items;
                foreach (var element in list)
                {
                    var virtualObject = new VirtualObject_Area_Item();
                    virtualObject.CreateID();
                    virtualObject.Category = (element as VirtualObject_Category).GetCategory();
                    var description = CategoriesDefine.GetItem(virtualObject.Category);
                    if (description == null)
                    {
                        virtualObject.Desc = element.Desc;
                    }
                    else
                    {
                        virtualObject.Desc = CategoriesDefine.GetItem(virtualObject.Category).Description;
                    }
                    virtualObject.IDImage = (element as VirtualObject_Category).IDImage;
                    var subitem = m_subItems.ContainsEx("Category", virtualObject);
                    if (subitem != null)
                    {
                        virtualObject = subitem as VirtualObject_Area_Item;
                    }
                    virtualObject.DataList.Add(element, false);
                    item = virtualObject;
                    // Added without events; CARD_LOADED and the save are raised once after the
                    // loop, even when the room has no elements.
                    AddItemGUI(item);
                }

                RaiseEvent(eContext.CARD_LOADED);
                RaiseEventSave();
                return;
            }
            else if (m_section == eSection.categories)
            {
                // Category drops go into the last control added on the left, if it implements
                // IDropItem. The item is not added to the card itself.
                if (ControlDronItem != null)
                {
                    // A null result means the target took nothing, so there is nothing to scroll
                    // to.
                    var control_item = ControlDronItem.Drop(item);
                    if (control_item == null)
                    {
                        return;
                    }
                    flpItems.ScrollControlIntoView(control_item);
                }
                return;
            }
            else if (m_section != eSection.alarms && m_section != eSection.areas)
            {
                // Alarm items never get an Owner here. The areas check never applies at this
                // point, because areas returned above.
                item.Owner = m_header;
            }

            // Drops raise events and open the edit form for a newly added control.
            AddItemGUI(item, true, true);
        }
        private void AddItemGUI(BaseDataGUI item, bool raiseEvent = false, bool editForm = false)
        {
            // An item already shown keeps its control; reassigning DataSource to its current value
            // runs the setter again with the updated item data.
            if (m_itemsGUI.ContainsKey(item))
            {
                var panelItem = m_itemsGUI[item] as Item;
                panelItem.DataSource = panelItem.DataSource;
                flpItems.ScrollControlIntoView(panelItem);
            }
            else
            {
                // A new item goes into the header's list first, then gets a control scrolled into
                // view.
                m_subItems.Add(item, false);
                AddItem(item, true, editForm);
            }
            if (raiseEvent)
            {
                RaiseEvent(eContext.CARD_LOADED);
                RaiseEventSave();
            }
        }
        private Control CreateItem(BaseDataGUI item, SpecificData specificData)
        {
            SpecificData data = specificData;
            // DeleteEvent is handed to every created control, so removals made in a control come
            // back to this form.
            return ControlsTools.CreateItem(item, m_editItems, null, null, new EventHandler(DeleteEvent), m_section, data);
        }
        private bool CanAdd(BaseDataGUI item)
        {
            // Only areas filter: an area item with an empty DataList is skipped, e.g. Count 0
            // returns false, any other section returns true.
            return m_section != eSection.areas || (item as VirtualObject_Area_Item).DataList.Count != 0;
        }
        private void Enabled(Control ctrl, bool enable)
        {
            ctrl.Enabled = enable;
        }
        private void Clear()
        {
            m_itemsGUI.Clear();
            flpItems.Controls.Clear();
        }
        /// <summary>
        /// Sets the bottom margin to 1 and the right margin equal to the left, then docks the
        /// control at the top of flpItems.
        /// </summary>
        private void Add(Control control, bool autoScroll = false)
        {
            control.Margin = new Padding(control.Margin.Left, control.Margin.Top, control.Margin.Left, 1);
            control.Dock = DockStyle.Top;
            flpItems.SuspendLayout();
            flpItems.Controls.Add(control);
            // Moves the new control to index 0 of flpItems.Controls, the last one docked, so it
            // sits below the controls already in the list.
            control.BringToFront();
            flpItems.ResumeLayout();
            if (autoScroll)
            {
                flpItems.ScrollControlIntoView(control);
            }
        }
        /// <summary>
        /// A ContainerBase sender names its item through DataSource.Tag; the item leaves the
        /// control map and, when the header lists it, loses its Owner and is removed. Any other
        /// sender only rechecks the area's rooms. In both cases a save is raised and the list
        /// repainted so the separators are redrawn.
        /// </summary>
        private void DeleteEvent(object sender, EventArgs e)
        {
            if (m_busy)
            {
                return;
            }
            if (sender is ContainerBase)
            {
                var editor = sender as ContainerBase;
                var item = editor.DataSource.Tag as BaseDataGUI;
                if (m_itemsGUI.ContainsKey(item))
                {
                    m_itemsGUI.Remove(item);
                }
                if (m_subItems.Contains(item))
                {
                    item.Owner = null;
                    m_subItems.Remove(item);
                    RemoveToHeader();
                    RaiseEvent(eContext.CARD_LOADED);
                    RefreshSection(item);
                }
            }
            else
            {
                RemoveToHeader();
                RaiseEvent(eContext.CARD_LOADED);
            }
            RaiseEventSave();
            flpItems.Invalidate();
        }
        private void RefreshSection(BaseDataGUI item)
        {
            // Removing an item from a room can change which rooms an area lists, so the areas
            // section is refreshed.
            if (m_section == eSection.rooms)
            {
                // Asks the areas section held by the project's interface manager to refresh.
                Global.Instance.Project.UserInterfaceManager.Index.Sections[eSection.areas].Refresh();
            }
        }
        private void AddToHeader(BaseDataGUI item)
        {
            // Only area headers track rooms; any other header is left unchanged.
            if (!(m_header is VirtualObject_Area))
            {
                return;
            }
            VirtualObject_Area area = m_header as VirtualObject_Area;
            if (area.Rooms.Contains(item))
            {
                return;
            }
            area.Rooms.Add(item, false);
        }
        private void RemoveToHeader()
        {
            if (!(m_header is VirtualObject_Area))
            {
                return;
            }
            VirtualObject_Area area = m_header as VirtualObject_Area;
            area.CheckedRooms();
        }
        /// <summary>
        /// Marshals to the UI thread like InitializeLeftGUI before touching pnlItems.
        /// </summary>
        private void InitializeRightGUI()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(InitializeRightGUI));
                return;
            }
            pnlItems.ShowSpecificDataInfo = GetShowSpecificDataInfo();
            // For a category header the panel is initialized with the header and SpecificData only
            // when SpecificData is set; otherwise this call returns without setting m_doneR.
            if (m_header is VirtualObject_Category)
            {
                if (SpecificData != null)
                {
                    pnlItems.Initialize(m_section, m_header, SpecificData);
                    m_doneR = true;
                    CheckCursors();
                }
                return;
            }
            pnlItems.Initialize(m_section, null, null);
            m_doneR = true;
            CheckCursors();
        }
        /// <summary>
        /// Only the categories and scenarios sections show the specific data info.
        /// </summary>
        private bool GetShowSpecificDataInfo()
        {
            switch (m_section)
            {
                case eSection.categories:
                case eSection.scenarios:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Stores what the loaders need; header and colorData are dereferenced here, so both must
        /// be non-null. The title comes from the header's Desc and the style color from the color
        /// data's background.
        /// </summary>
        public void Initialize(eSection section, BaseDataGUIList parent, BaseDataGUI header, ColorData colorData, Info editItems, Info editButton)
        {
            m_header = header;
            m_parent = parent;
            m_colorData = colorData;
            StyleColor = m_colorData.Background;
            Image = header.Image;
            m_section = section;
            m_editItems = editItems;
            m_editButton = editButton;
            Text = m_header.Desc;
        }
        /// <summary>
        /// These two labels are the elements handed to the language handling.
        /// </summary>
        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            return new Language.Data.LanguageElement[]
            {
                lbItems, lbObjects
            };
        }
        private void dropArea_DragDrop(object sender, DragEventArgs e)
        {
            // The payload is read under the first format the data object lists and is expected to
            // be a BaseDataGUI.
            string key = e.Data.GetFormats()[0];
            if(e.Data.GetDataPresent(key))
            {
                DropItem((BaseDataGUI)e.Data.GetData(key));
            }
        }
        private void flpItems_Paint(object sender, PaintEventArgs e)
        {
            // Draws a separator at the bottom of each control except the one at the last index of
            // flpItems.Controls.
            foreach (Control item in flpItems.Controls)
            {
                if (flpItems.Controls.IndexOf(item) < (flpItems.Controls.Count - 1))
                {
                    GooglePolymerPaint.DrawLine(e.Graphics, item.Bottom, flpItems.Width, 0);
                }
            }
        }
        /// <summary>
        /// m_manual stays set while selecting; with no matching ID the previous selection remains.
        /// </summary>
        private void SetComboBoxItem(Guid id)
        {
            m_manual = true;
            foreach (BaseData item in cbButton.Items)
            {
                if (item.ID == id)
                {
                    cbButton.SelectedItem = item;
                    break;
                }
            }
            m_manual = false;
        }
        private Guid GetComboBoxItem()
        {
            // With nothing selected the button is unlinked by storing Guid.Empty.
            if (cbButton.SelectedItem == null)
            {
                return Guid.Empty;
            }
            return (cbButton.SelectedItem as BaseData).ID;
        }
        private void cbButton_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Changes made by SetComboBoxItem are not written back; only user picks store the card
            // and save.
            if (m_manual)
            {
                return;
            }
            if (m_itemButton == null)
            {
                return;
            }
            m_itemButton.IdCard = GetComboBoxItem();
            RaiseEventSave();
        }
        private void SetTextBox(string text)
        {
            // m_manual keeps txtButton_TextChanged from writing this text back as an edit.
            m_manual = true;
            txtButton.Text = text;
            m_manual = false;
        }
        private string GetTextBox()
        {
            // The stored description is trimmed, e.g. "  Hall " becomes "Hall".
            return txtButton.Text.Trim();
        }
        private void txtButton_TextChanged(object sender, EventArgs e)
        {
            if (m_manual)
            {
                return;
            }
            if (m_itemButton == null)
            {
                return;
            }
            // Each text change stores the description and raises a save.
            m_itemButton.Desc = GetTextBox();
            RaiseEventSave();
        }
        
        
        /// <summary>
        /// Passed to every left control and, for category headers, to the right panel.
        /// </summary>
        public SpecificData_Trigger SpecificData { get; set; }
        /// <summary>
        /// Looks only at direct children of the last control added on the left and returns the
        /// first one implementing IDropItem, or null.
        /// </summary>
        public IDropItem ControlDronItem
        {
            get
            {
                if (m_lastLeftControlAdded == null)
                {
                    return null;
                }
                foreach (var control in m_lastLeftControlAdded.Controls)
                {
                    if (control is IDropItem)
                    {
                        return (IDropItem)control;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Read anew on each access; a header without IBaseDataGUIItems yields a fresh empty list
        /// on every read.
        /// </summary>
        private BaseDataGUIList m_subItems { get { return m_header is IBaseDataGUIItems ? (m_header as IBaseDataGUIItems).Items : new BaseDataGUIList(); } }
        /// <summary>
        /// Null when the header is not a VirtualObject_Base, which hides both button editors.
        /// </summary>
        private VirtualObject_Button m_itemButton { get { return (m_header as VirtualObject_Base) == null ? null : (m_header as VirtualObject_Base).ItemButton; } }

        /// <summary>
        /// Static, so bounds carry over between cards; Point.Empty and Size.Empty mean nothing has
        /// been saved yet.
        /// </summary>
        private static Point m_lastLocation = Point.Empty;
        private static Size m_lastSize = Size.Empty;
        private static FormWindowState m_lastWindowState = FormWindowState.Normal;
        /// <summary>
        /// Links each shown item to its control, so drops can refresh and deletes can unmap.
        /// </summary>
        private Dictionary<BaseDataGUI, Control> m_itemsGUI = new Dictionary<BaseDataGUI, Control>();
        private BaseDataGUI m_header = null;
        private ColorData m_colorData = null;
        private eSection m_section;
        private Info m_editItems = null;
        private Info m_editButton = null;
        private BaseDataGUIList m_parent = null;
        private bool m_busy = false;
        /// <summary>
        /// Set by the left and right builders; CheckCursors swaps the spinner for the layout once
        /// both are true.
        /// </summary>
        private bool m_doneL = false;
        private bool m_doneR = false;
        /// <summary>
        /// The target for category drops through ControlDronItem.
        /// </summary>
        private Control m_lastLeftControlAdded = null;

        private void Backup()
        {
            m_lastLocation = Location;
            m_lastSize = Size;
            m_lastWindowState = WindowState;
        }
        /// <summary>
        /// The first card records its own bounds; later cards apply the saved ones. Normal is
        /// treated as unset, so only a saved non-Normal state such as Maximized is applied; a saved
        /// Normal state is instead overwritten with the current one.
        /// </summary>
        private void Restore()
        {
            if (m_lastLocation == Point.Empty)
            {
                m_lastLocation = Location;
            }
            else
            {
                Location = m_lastLocation;
            }
            if (m_lastSize == Size.Empty)
            {
                m_lastSize = Size;
            }
            else
            {
                Size = m_lastSize;
            }
            if (m_lastWindowState == FormWindowState.Normal)
            {
                m_lastWindowState = WindowState;
            }
            else
            {
                WindowState = m_lastWindowState;
            }
        }

    }
}
