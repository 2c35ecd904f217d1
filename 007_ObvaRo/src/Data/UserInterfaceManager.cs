/*
 * Holds the web user interface model of a project: an Index of sections, plus scenarios, variables
 * conditioning, virtual objects, users, locales and a keyed dictionary of extra settings. Refresh
 * rebuilds the Index from the project's wizard templates and first place and from the defaults in
 * UserInterfaceSettings. Missing sections are cloned from those defaults, category objects are
 * created or updated per template, and rooms are filled from plans. References that no longer
 * match a category object are then pruned from the other sections. m_categoryCollection keeps each
 * category node's Guid across refreshes, and collection properties recreate null fields on read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using ObvaRo.Tools;
using ObvaRo.Data.Project;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Enum;
namespace ObvaRo.Data
{
    [Serializable()]
    public class UserInterfaceManager :IUserInterfaceManager,IComparable
    {
        #region Variables

        /// <summary>
        /// Starts true, so CanUse returns false until a caller sets ForceCompile to false.
        /// </summary>
        private bool m_ForceCompile = true;

        private Dictionary<Guid, Guid> m_guidCollection = new Dictionary<Guid, Guid>();
        /// <summary>
        /// Maps each category to the Guid of its VirtualObject_Types node in the categories
        /// section. Entries are added by InitializeCategories and Refresh_Section_Categories and
        /// removed only by a forced Refresh, so later refreshes find the same nodes again by these
        /// IDs.
        /// </summary>
        private Dictionary<eCategories, Guid> m_categoryCollection = new Dictionary<eCategories, Guid>();

        IProject m_project;

        private Index m_index = new Index();
        private Scenarios m_scenarios = new Scenarios();
        private VariablesConditioning m_variablesConditioning = new VariablesConditioning();
        private VirtualObjects m_virtualObjects = new VirtualObjects();
        private ObvaRo.Data.UserInterfaceWeb.Engine.Users m_users = new ObvaRo.Data.UserInterfaceWeb.Engine.Users();
        private Locales m_locales = new Locales();

        /// <summary>
        /// Keys are eExtraInfo values boxed as object, and the value types differ per key (enum,
        /// decimal, int, bool), as the defaults in InitExtra show.
        /// </summary>
        private Dictionary<object, object> m_extraInfo = new Dictionary<object, object>();

        /// <summary>
        /// Empty by default, so WorkingFolderValid returns false until a folder is assigned.
        /// </summary>
        private string m_workingFolder = string.Empty;
        #endregion

        #region Enum
        /// <summary>
        /// Keys of the ExtraInfo dictionary. ResetGateway gets no default in InitExtra, so GetExtra
        /// returns null for it until SetExtra stores a value.
        /// </summary>
        public enum eExtraInfo
        {
            AuthenticationMode,
            ResetTimeProgramming,
            ResetGateway,
            TimeZone,
            Voltage,
            Gap,
            NTP,
            LanguageDefault,
            LocalesPaths
        }
        #endregion

        #region Properties
        public bool ForceCompile { get { return m_ForceCompile; } set { m_ForceCompile = value; } }

        public IProject Project
        {
            get { return m_project; }
            set { m_project = value; }
        }

        /// <summary>
        /// Reads through Project, so it throws NullReferenceException when Project is null. CanUse
        /// tests Project first, and the short-circuit || keeps this getter from running in that
        /// case.
        /// </summary>
        public IWizardManager WizardManager
        {
            get
            {
                return Project.WizardManager;
            }
        }
        #endregion

        #region Constructor

        public UserInterfaceManager()
        { }
        private void Clear()
        {
        }

        /// <summary>
        /// True only when a project with a wizard manager is attached and ForceCompile has been
        /// cleared.
        /// </summary>
        public bool CanUse()
        {
            if (Project == null || WizardManager == null)
            {
                return false;
            }
            return !ForceCompile;
        }
        #endregion

        #region Extends Yinz

        /// <summary>
        /// Serves as an equality test rather than an ordering: it returns 0 when every part matches
        /// and -1 otherwise, never 1. Users and Locales are compared with Equals, the others with
        /// CompareTo. Reading ExtraInfo on both sides fills in missing defaults first, so a default
        /// key that is absent on one side never causes a mismatch by itself.
        /// </summary>
        public int CompareTo(object obj)
        {
            UserInterfaceManager uiTemp = obj as UserInterfaceManager; ;


            if (uiTemp.Index.CompareTo(Index) == 0 &&
                uiTemp.Scenarios.CompareTo(Scenarios) == 0 &&
                uiTemp.VariablesConditioning.CompareTo(VariablesConditioning) == 0 &&
                uiTemp.VirtualObjects.CompareTo(VirtualObjects) == 0 &&
                uiTemp.Users.Equals(Users) &&
                CompareToExtraInfo(uiTemp.ExtraInfo, ExtraInfo) &&
                uiTemp.Locales.Equals(Locales))
            {
                return 0;
            }
            return -1;
        }


        private bool CompareToExtraInfo(Dictionary<object, object> dictionary1, Dictionary<object, object> dictionary2)
        {
            return SharedMethods.AreDictionaryEquals<object, object>(dictionary1, dictionary2);
        }


        /// <summary>
        /// Like the other collection properties, this getter recreates the field when it is null,
        /// so callers never receive null even after the setter was given null.
        /// </summary>
        public Index Index
        {
            get
            {
                if (m_index == null)
                {
                    m_index = new Index(); ;
                }
                return m_index;
            }
            set { m_index = value; }
        }

        public Scenarios Scenarios
        {
            get
            {
                if (m_scenarios == null)
                {
                    m_scenarios = new Scenarios();
                }
                return m_scenarios;
            }
            set { m_scenarios = value; }
        }

        public VariablesConditioning VariablesConditioning
        {
            get
            {
                if (m_variablesConditioning == null)
                {
                    m_variablesConditioning = new VariablesConditioning();
                }
                return m_variablesConditioning;
            }
            set { m_variablesConditioning = value; }
        }

        public VirtualObjects VirtualObjects
        {
            get
            {
                if (m_virtualObjects == null)
                {
                    m_virtualObjects = new VirtualObjects();
                }
                return m_virtualObjects;
            }
            set { m_virtualObjects = value; }
        }

        /// <summary>
        /// Users and Locales have no setter; they can only be changed through the objects they
        /// return.
        /// </summary>
        public ObvaRo.Data.UserInterfaceWeb.Engine.Users Users
        {
            get
            {
                if (m_users == null)
                {
                    m_users = new ObvaRo.Data.UserInterfaceWeb.Engine.Users();
                }
                return m_users;
            }
        }

        public Locales Locales
        {
            get
            {
                if (m_locales == null)
                {
                    m_locales = new Locales();
                }
                return m_locales;
            }
        }
        #region Extra Info

        /// <summary>
        /// Every read runs InitExtra, which creates the dictionary when it is null and adds any
        /// missing default keys. A dictionary assigned through the setter therefore gains the
        /// defaults on its next read, and a removed default key comes back.
        /// </summary>
        public Dictionary<object, object> ExtraInfo
        {
            get
            {
                InitExtra();
                return m_extraInfo;
            }
            set { m_extraInfo = value; }
        }

        /// <summary>
        /// Builds the dictionary first because SetExtraDefault works on the field directly and
        /// would fail on null.
        /// </summary>
        private void InitExtra()
        {
            if (m_extraInfo == null)
            {
                m_extraInfo = new Dictionary<object, object>();
            }
            // SetExtraDefault adds only absent keys, so values stored by SetExtra survive later
            // reads. For example, after SetExtra(Gap, 30), the next read leaves Gap at 30 instead
            // of restoring 60.
            SetExtraDefault(eExtraInfo.AuthenticationMode, eAuthenticationMode.guest);
            SetExtraDefault(eExtraInfo.TimeZone, Tables.TimeZoneDefault);
            // Stored as a boxed decimal (220m) while Gap is a boxed int. Callers must unbox
            // GetExtra results to the exact type, since (int)GetExtra(eExtraInfo.Voltage) throws
            // InvalidCastException.
            SetExtraDefault(eExtraInfo.Voltage, 220m);
            SetExtraDefault(eExtraInfo.ResetTimeProgramming, false);
            SetExtraDefault(eExtraInfo.NTP, false);
            SetExtraDefault(eExtraInfo.Gap, 60);
            SetExtraDefault(eExtraInfo.LanguageDefault, Language.Data.eLanguage.IT);
            SetExtraDefault(eExtraInfo.LocalesPaths, true);
        }

        /// <summary>
        /// Goes through ExtraInfo so defaults are in place first, then adds the key or overwrites
        /// its value.
        /// </summary>
        public void SetExtra(eExtraInfo key, object value)
        {
            Dictionary<object, object> dictionary = ExtraInfo;

            if (!dictionary.ContainsKey(key))
            {
                dictionary.Add(key, value);
            }
            else
            {
                dictionary[key] = value;
            }
        }
        /// <summary>
        /// Uses the field rather than ExtraInfo because InitExtra calls this method, and reading
        /// ExtraInfo here would recurse. Callers outside InitExtra therefore need m_extraInfo to be
        /// non-null.
        /// </summary>
        public void SetExtraDefault(eExtraInfo key, object value)
        {
            Dictionary<object, object> dictionary = m_extraInfo;
            if (!dictionary.ContainsKey(key))
            {
                dictionary.Add(key, value);
            }
        }
        /// <summary>
        /// Returns null for absent keys. Because the ExtraInfo read restores the defaults,
        /// ResetGateway is the only eExtraInfo key that can be absent here.
        /// </summary>
        public object GetExtra(eExtraInfo key)
        {
            if (!ExtraInfo.ContainsKey(key))
            {
                return null;
            }
            return ExtraInfo[key];
        }
        #endregion
        #endregion

        // UIF
        #region Refresh UI

        public void Refresh(UserInterfaceSettings uiSettings, Language.Data.eLanguage language, bool force = false)
        {
            // Sets a static list shared by every VirtualObject_Category before any section is
            // refreshed. Project must be non-null at this point.
            VirtualObject_Category.ProtocolCodeHighUniqueList = Project.ProtocolCodeHighUniqueList;


            // A forced refresh drops the category Guids, all sections and all locales. The
            // category nodes are then recreated with new Guids, and the sections are rebuilt from
            // the defaults in uiSettings.
            if (force)
            {
                m_guidCollection.Clear();
                m_categoryCollection.Clear();
                Index.Sections.Clear();
                Locales.Clear();
            }

            // With an existing layout, the order matters. Categories come first so their objects
            // exist and are placed into rooms, and Refresh_Sections then prunes references
            // elsewhere against them. Alarms follows because it reads the Alarms category's item
            // count, and rooms run with add set to false, which only refreshes owners.
            if (!Index.IsEmpty())
            {
                Refresh_Section_Categories(uiSettings, force);
                Refresh_Section_Scenarios(uiSettings);
                // The reference list holds the categories section's items as returned by
                // GetAllItems with eRequest.all. Items in the other sections that are missing from
                // it are removed.
                Refresh_Sections(eSection.categories, Index.Sections[eSection.categories].GetAllItems(eRequest.all, eMethod.None, null));
                Refresh_Section_Alarms(uiSettings);
                Refresh_Section_Dashboard(uiSettings);

                Refresh_Section_Rooms(uiSettings, false);
                Index.Refresh();

                RefreshLocales(language);
            }
            else
            {
                // Builds a fresh layout. Rooms must come before categories because
                // Refresh_Section_Categories adds each object to the rooms section. Categories
                // runs with its default force of true here.
                Refresh_Section_Dashboard(uiSettings);
                Refresh_Section_Areas(uiSettings);
                Refresh_Section_Rooms(uiSettings);
                Refresh_Section_Categories(uiSettings);
                Refresh_Section_Scenarios(uiSettings);

                Refresh_Section_Alarms(uiSettings);
                Refresh_Section_Settings(uiSettings);
                RefreshLocales(language);
            }


        }

        /// <summary>
        /// Uses the language only when no locale exists yet. In that case it creates a default
        /// locale with an empty user-defined section, then refreshes every locale with the ID and
        /// description pairs from GetKeyLabels.
        /// </summary>
        private void RefreshLocales(Language.Data.eLanguage language)
        {
            Locale locale;
            if (Locales.Count == 0)
            {
                locale = new Locale();
                locale.Language = language;
                locale.Sections.Add(Locale.SECTION_USER_DEFINED, new LocaleItemCollection());
                locale.Default = true;
                Locales.Add(locale, true);
            }

            LocaleItemCollection ltKeyLabels = GetKeyLabels();
            Locales.Refresh(ltKeyLabels);
        }

        /// <summary>
        /// Calls RefreshOwner only on top-level items; nested items are reached only if
        /// RefreshOwner handles them itself.
        /// </summary>
        private void Refresh_Owner(BaseDataGUIList list)
        {
            foreach (BaseDataGUI item in list)
            {
                item.RefreshOwner();
            }
        }

        /// <summary>
        /// Walks every section except the given one and prunes each item's children against the
        /// reference list. VirtualObject_Types nodes, such as room plans, are unwrapped one more
        /// level so the objects inside each room are checked too.
        /// </summary>
        private void Refresh_Sections(eSection section, BaseDataGUIList items)
        {
            foreach (IndexSection indexSection in Index.Sections)
            {
                if (indexSection.Type != section)
                {
                    foreach (BaseDataGUI item in indexSection.Items)
                    {
                        if (item is VirtualObject_Types)
                        {
                            VirtualObject_Types vot = item as VirtualObject_Types;
                            foreach (BaseDataGUI virtualObject in vot.Items)
                            {
                                Refresh_SubItem((virtualObject as IBaseDataGUIItems).Items, items);
                            }
                        }
                        else
                        {
                            Refresh_SubItem((item as IBaseDataGUIItems).Items, items);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A VirtualObject_Base_Item is kept and its DataList is checked recursively. A
        /// VirtualObject_Item is checked through its Data, and delays are always kept. Any other
        /// item is removed unless both the lookup by ID and the lookup by the item itself succeed.
        /// After RemoveAt, i-- keeps the next element from being skipped: with [A, B, C] and B
        /// missing, i moves from 1 back to 0 and then to 1 again, so C is still checked.
        /// </summary>
        private void Refresh_SubItem(BaseDataGUIList items, BaseDataGUIList itemsRif)
        {
            for (int i = 0; i < items.Count; i++)
            {
                BaseDataGUI item = items[i];
                if (item is VirtualObject_Base_Item)
                {
                    VirtualObject_Base_Item vobi = item as VirtualObject_Base_Item;
                    Refresh_SubItem(vobi.DataList, itemsRif);
                    continue;
                }
                else if (item is VirtualObject_Item)
                {
                    VirtualObject_Item voi = item as VirtualObject_Item;
                    item = voi.Data;
                    if (item is VirtualObject_Delay)
                    {
                        continue;
                    }
                }

                if (!itemsRif.Contains(item.ID) || !itemsRif.Contains(item))
                {
                    items.RemoveAt(i);
                    i--;
                }
            }
        }


        /// <summary>
        /// Clones the dashboard section from the defaults with an empty ID if it is missing. It
        /// fills the section with one VirtualObject_Home per default entry only when the section
        /// has no items. Then, on each home, every Sensors item is split by the category of its
        /// objects.
        /// </summary>
        private void Refresh_Section_Dashboard(UserInterfaceSettings uiSettings)
        {
            IndexSection indexSection_ui = uiSettings.DefaultSections[eSection.dashboard];
            IndexSection sec;
            if (Index.Sections[eSection.dashboard] == null)
            {
                sec = IndexSection.Clone(indexSection_ui, new Section_Dashboard());
                sec.ID = Guid.Empty;
                Index.Sections.AddElement(sec, false);
            }

            VirtualObject_Home vObj;
            if (Index.Sections[eSection.dashboard].Items.Count == 0)
            {
                foreach (InfoData infoData in uiSettings.DefaultDashboard.Items)
                {
                    vObj = new VirtualObject_Home();
                    vObj.Desc = SharedMethods.Regex_ReplaceUnMatchText(infoData.GetDescription(), " ");
                    vObj.IDImage = infoData.IDImage;
                    Index.Sections[eSection.dashboard].Items.AddElement(vObj, true);
                }
            }

            foreach (VirtualObject_Home home in Index.Sections[eSection.dashboard].Items)
            {
                Dictionary<object, BaseDataGUIList> dictionary = new Dictionary<object, BaseDataGUIList>();

                for (int i = 0; i < home.Items.Count; i++)
                {
                    VirtualObject_Home_Item vho = home.Items[i] as VirtualObject_Home_Item;
                    // The static object.Equals is used because Category is typed object and holds
                    // a boxed enum, so == would compare references.
                    if (Equals(vho.Category, eCategories.Sensors))
                    {
                        foreach (VirtualObject_Category virtualObject in vho.DataList)
                        {
                            object category = virtualObject.GetCategory();
                            if (!dictionary.ContainsKey(category))
                            {
                                dictionary.Add(category, new BaseDataGUIList());
                            }
                            dictionary[category].Add(virtualObject, true);
                        }
                        // Removal happens inside the index loop, so i-- makes the next element
                        // land on the current index. For example, a Sensors item holding three
                        // objects whose GetCategory yields two distinct values is replaced by two
                        // new items at the end of the list.
                        home.Items.Remove(vho);
                        i--;
                    }
                }

                foreach (KeyValuePair<object, BaseDataGUIList> kvp in dictionary)
                {
                    VirtualObject_Home_Item vho = new VirtualObject_Home_Item();
                    vho.CreateID();
                    // Each new item takes its category, description and image from the first
                    // object of its group and gets a fresh ID from CreateID. Because its Category
                    // is the object's own category rather than Sensors, it is not split again on
                    // later refreshes.
                    vho.Category = (kvp.Value[0] as VirtualObject_Category).GetCategory();
                    vho.Desc = SharedMethods.Regex_ReplaceUnMatchText(kvp.Value[0].Desc, " ");
                    vho.IDImage = (kvp.Value[0] as VirtualObject_Category).IDImage;
                    foreach (BaseDataGUI virtualObject in kvp.Value)
                    {
                        vho.DataList.Add(virtualObject, false);
                    }
                    home.Items.Add(vho, true);
                }
            }
        }

        /// <summary>
        /// Only makes sure the areas section exists; it adds no content.
        /// </summary>
        private void Refresh_Section_Areas(UserInterfaceSettings uiSettings)
        {
            IndexSection indexSection_ui = uiSettings.DefaultSections[eSection.areas];
            if (Index.Sections[eSection.areas] == null)
            {
                IndexSection sec = IndexSection.Clone(indexSection_ui, new Section_Areas());
                sec.ID = Guid.Empty;
                Index.Sections.AddElement(sec, false);
            }
        }

        /// <summary>
        /// When add is true, each plan of Project.Places[0] becomes a VirtualObject_Types node,
        /// found by the plan's ID or created. Each room in a plan becomes a VirtualObject_Room
        /// under that node, unless an object with the room's ID is already there. At least one
        /// place must exist, since index 0 is read. Owners are refreshed whether or not add is set.
        /// </summary>
        private void Refresh_Section_Rooms(UserInterfaceSettings uiSettings, bool add = true)
        {
            IndexSection indexSection_ui = uiSettings.DefaultSections[eSection.rooms];
            if (Index.Sections[eSection.rooms] == null)
            {
                IndexSection sec = IndexSection.Clone(indexSection_ui, new Section_Rooms());
                sec.ID = Guid.Empty;
                Index.Sections.AddElement(sec, true);
            }

            if (add)
            {
                Place place;
                place = Project.Places[0];
                List<Guid> roomsCodes = new List<Guid>();
                BaseDataGUI room;
                List<Guid> virtualObjectCodes;
                BaseDataGUI virtualObject;
                VirtualObject_Room vObj;
                ImageData image;
                foreach (Plan plan in place.Items)
                {
                    room = Index.Sections[eSection.rooms].Items.GetElementByID(plan.GetID());
                    if (room == null)
                    {
                        room = CreateType(eSection.rooms, plan.ID, Guid.Empty, null, plan.Desc);
                    }

                    roomsCodes.Add(room.ID);
                    virtualObjectCodes = new List<Guid>();
                    foreach (Room cRoom in plan.Items)
                    {
                        virtualObject = (room as IBaseDataGUIItems).Items.GetElementByID(cRoom.GetID());
                        if (virtualObject == null)
                        {
                            vObj = new VirtualObject_Room();
                            image = uiSettings.GetImageData(cRoom.Type);

                            vObj.ID = cRoom.GetID();
                            vObj.Desc = SharedMethods.Regex_ReplaceUnMatchText(cRoom.Desc, " ");
                            vObj.Owner = room;
                            // Uses the image that uiSettings maps to the room type, or Guid.Empty
                            // when there is none.
                            vObj.IDImage = image != null ? image.ID : Guid.Empty;

                            (room as IBaseDataGUIItems).Items.AddElement(vObj, false);
                            virtualObjectCodes.Add(vObj.ID);
                        }
                        else
                        {
                            virtualObjectCodes.Add(virtualObject.ID);
                        }

                    }
                }
            }
            Refresh_Owner(Index.Sections[eSection.rooms].Items);
        }

        public void RefreshCategory(bool show)
        {
        }

        /// <summary>
        /// Builds the categories section from the wizard templates. It holds one node per category
        /// plus an All root that also receives every valid object.
        /// </summary>
        private void Refresh_Section_Categories(UserInterfaceSettings uiSettings, bool force = true)
        {
            IndexSection indexSection = uiSettings.DefaultSections[eSection.categories];
            IndexSection sec;
            // A newly cloned section is enabled regardless of the default's setting.
            if (Index.Sections[eSection.categories] == null)
            {
                sec = IndexSection.Clone(indexSection, new Section_Categories());
                sec.ID = Guid.Empty;
                sec.Enable = true;
                Index.Sections.AddElement(sec, false);
            }

            // A forced refresh also re-enables the section and, below, every existing object it
            // updates.
            if (force)
            {
                Index.Sections[eSection.categories].Enable = true;
            }

            InitializeCategories();

            // InitializeCategories guarantees this key, so the lookup cannot miss.
            Guid id = m_categoryCollection[eCategories.All];
            BaseDataGUI root = Index.Sections[eSection.categories].Items.GetElementByID(id);
            if (root == null)
            {
                root = CreateType(eSection.categories, id, Guid.Empty, eCategories.All, null);
            }

            List<Guid> virtualObjectIDs = new List<Guid>();
            ObjectVirtual template;
            Relationship rel;

            BaseDataGUI category, virtualObject;
            VirtualObject_Category vObj;
            Guid roomID;

            foreach (Template simpleTemp in WizardManager.Items)
            {
                // An exception for any template is swallowed and only that template is skipped, so
                // its ID is not added to virtualObjectIDs.
                try
                {
                    template = simpleTemp.Data;
                    rel = uiSettings.Items.GetItem(template.Info.Code);
                    // Templates whose code has no relationship in uiSettings get no UI object.
                    if (rel == null)
                    {
                        continue;
                    }

                    // A category gets its Guid the first time one of its templates is seen, and it
                    // keeps it until a forced refresh clears the map.
                    if (!m_categoryCollection.ContainsKey(rel.Category))
                    {
                        m_categoryCollection.Add(rel.Category, Guid.NewGuid());
                    }

                    id = m_categoryCollection[rel.Category];
                    category = Index.Sections[eSection.categories].Items.GetElementByID(id);

                    if (category == null)
                    {
                        category = CreateType(eSection.categories, id, rel.IdImage, rel.Category, null);
                    }

                    // The Alarms category node is shown but disabled; the alarms section enables
                    // itself from this node's item count instead.
                    if (rel.Category == eCategories.Alarms)
                    {
                        category.Visible = true;
                        category.Enable = false;
                    }

                    virtualObject = (category as IBaseDataGUIItems).Items.GetElementByID(template.GetID());
                    if (virtualObject == null)
                    {
                        vObj = VirtualObject_Category.GetCategory(rel);
                        vObj.Enable = true;
                        vObj.ID = template.GetID();
                        vObj.Template = simpleTemp;
                        vObj.Channels = Project.GetChannelsByID(simpleTemp.IdChannelsReal);
                        // A new object whose channels cannot be resolved is dropped and its ID is
                        // not recorded.
                        if (vObj.Channels == null)
                        {
                            continue;
                        }

                        vObj.Desc = SharedMethods.Regex_ReplaceUnMatchText(simpleTemp.GetNames(vObj.Channels), " ");
                        vObj.IDImage = rel.IdImage;
                        vObj.Refresh();
                        // Only valid objects are added to their category node and to All. Every
                        // valid object except an alarm is also added to the room of the module
                        // that its board belongs to.
                        if (vObj.IsValid())
                        {
                            (category as IBaseDataGUIItems).Items.AddElement(vObj, false);
                            (root as IBaseDataGUIItems).Items.AddElement(vObj, false);
                            virtualObjectIDs.Add(vObj.ID);
                            if (! (vObj is VirtualObject_Category_Alarm ))
                            {
                                roomID = Project.GetRoomIDByModuleID(vObj.Board.ID);
                                Index.Sections[eSection.rooms].AddItem(roomID, vObj);
                            }
                        }
                    }
                    else
                    {
                        (virtualObject as VirtualObject_Category).Channels = Project.GetChannelsByID(simpleTemp.IdChannelsReal);
                        if (force)
                        {
                            virtualObject.Enable = true;
                        }
                        // An existing object is updated with fresh channels, image and state. If
                        // its channels cannot be resolved, it is skipped and its ID is not
                        // recorded.
                        if ((virtualObject as VirtualObject_Category).Channels == null)
                        {
                            continue;
                        }
                        (virtualObject as VirtualObject_Category).IDImage = rel.IdImage;
                        (virtualObject as VirtualObject_Category).Refresh();
                        virtualObjectIDs.Add(virtualObject.ID);
                    }
                }
                catch (Exception)
                { }
            }

            // virtualObjectIDs holds the IDs of objects built or updated in this pass, and every
            // category node receives it through DeleteElements.
            foreach (BaseDataGUI item in Index.Sections[eSection.categories].Items)
            {
                (item as IBaseDataGUIItems).Items.DeleteElements(virtualObjectIDs);
            }


            // Moves the Other category to the end by removing and re-adding it, so it is listed
            // last. The method stops early when no template mapped to Other.
            if (!m_categoryCollection.ContainsKey(eCategories.Other))
            {
                return;
            }
            BaseDataGUI other = Index.Sections[eSection.categories].Items.GetElementByID(m_categoryCollection[eCategories.Other]);
            Index.Sections[eSection.categories].Items.Remove(other);
            Index.Sections[eSection.categories].Items.Add(other, false);
        }


        /// <summary>
        /// Clones the scenarios section if it is missing, then replaces each
        /// VirtualObject_Scenario_Item with a VirtualObject_Item clone at the same index, so the
        /// order of steps is kept.
        /// </summary>
        private void Refresh_Section_Scenarios(UserInterfaceSettings uiSettings)
        {
            IndexSection indexSection = uiSettings.DefaultSections[eSection.scenarios];
            if (Index.Sections[eSection.scenarios] == null)
            {
                IndexSection sec = IndexSection.Clone(indexSection, new Section_Scenarios());
                sec.ID = Guid.Empty;
                Index.Sections.AddElement(sec, true);
            }


            for (int i = 0; i < Index.Sections[eSection.scenarios].Items.Count; i++)
            {
                BaseDataGUIList items = (Index.Sections[eSection.scenarios].Items[i] as IBaseDataGUIItems).Items;
                for (int j = 0; j < items.Count; j++)
                {
                    if (items[j] is VirtualObject_Scenario_Item)
                    {
                        VirtualObject_Item vot = VirtualObject_Item.Clone(items[j] as VirtualObject_Scenario_Item);
                        items[j] = vot;
                    }
                }
            }

            // Points every dashboard button at the scenarios section. In the fresh-layout branch
            // the dashboard is built first, so that section exists here.
            foreach (VirtualObject_Base item in Index.Sections[eSection.dashboard].Items)
            {
                if (item.ItemButton != null) item.ItemButton.DataSource = Index.Sections[eSection.scenarios];
            }
        }


        /// <summary>
        /// Must run after the categories refresh, which both branches of Refresh ensure. The alarms
        /// section is enabled only when the Alarms category node holds at least one object, and its
        /// visibility is copied from the defaults on every refresh.
        /// </summary>
        private void Refresh_Section_Alarms(UserInterfaceSettings uiSettings)
        {
            IndexSection indexSection = uiSettings.DefaultSections[eSection.alarms];
            if (Index.Sections[eSection.alarms] == null)
            {
                IndexSection sec = IndexSection.Clone(indexSection, new Section_Alarms());
                sec.ID = Guid.Empty;
                Index.Sections.AddElement(sec, true);
            }
            if (m_categoryCollection.ContainsKey(eCategories.Alarms))
            {
                Guid id = m_categoryCollection[eCategories.Alarms];
                var item = (Index.Sections[eSection.categories].Items.GetElementByID(id) as IBaseDataGUIItems);
                Index.Sections[eSection.alarms].Enable = item.Items.Count != 0;
            }
            else
            {
                Index.Sections[eSection.alarms].Enable = false;
            }

            Index.Sections[eSection.alarms].Visible = indexSection.Visible;
        }

        private void Refresh_Section_Settings(UserInterfaceSettings uiSettings)
        {
            IndexSection indexSection = uiSettings.DefaultSections[eSection.settings];
            if (Index.Sections[eSection.settings] == null)
            {
                IndexSection sec = IndexSection.Clone(indexSection, new Section_Settings());
                sec.ID = Guid.Empty;
                Index.Sections.AddElement(sec, true);
            }
        }

        /// <summary>
        /// Only the All category gets its Guid here; the other categories get theirs as templates
        /// are processed.
        /// </summary>
        private void InitializeCategories()
        {
            if (!m_categoryCollection.ContainsKey(eCategories.All))
            {
                m_categoryCollection.Add(eCategories.All, Guid.NewGuid());
            }
        }


        /// <summary>
        /// Creates a node with the given ID, image and category and appends it to the section,
        /// which must already exist. Callers pass a plan's ID for rooms or the mapped category Guid
        /// for categories, so later refreshes find the node again.
        /// </summary>
        private VirtualObject_Types CreateType(eSection section, Guid id, Guid idImage, object category, string description = null)
        {
            VirtualObject_Types vObj = new VirtualObject_Types();
            vObj.ID = id;
            vObj.IDImage = idImage;
            vObj.Desc = SharedMethods.Regex_ReplaceUnMatchText(description, " ");
            vObj.Category = category;
            Index.Sections[section].Items.AddElement(vObj, false);
            return vObj;
        }


        #endregion

        #region Extends Char

        /// <summary>
        /// False for a null or empty path as well as for a directory that does not exist.
        /// </summary>
        public bool WorkingFolderValid()
        {
            if (string.IsNullOrEmpty(WorkingFolder)) return false;
            return Directory.Exists(WorkingFolder);
        }

        public string WorkingFolder
        {
            get { return m_workingFolder; }
            set { m_workingFolder = value; }
        }


        /// <summary>
        /// Saving, like compiling below, needs at least one section in the Index.
        /// </summary>
        public bool CanSaveAs()
        {
            return !(Index.Sections.Count == 0);
        }

        public bool CanCompile()
        {
            return !(Index.Sections.Count == 0);
        }


        /// <summary>
        /// Returns null when data is not a Dictionary&lt;object, object&gt;, because the as
        /// operator is used.
        /// </summary>
        public static Dictionary<object, object> GetExtraInfo(object data)
        {
            return data as Dictionary<object, object>;
        }

        /// <summary>
        /// Collects ID and description pairs from every section, its items and one level of their
        /// children; deeper levels, such as the data inside scenario steps, are not visited. An
        /// object placed under several parents, for example both a category node and All, is
        /// visited once per parent.
        /// </summary>
        public LocaleItemCollection GetKeyLabels()
        {
            LocaleItemCollection items = new LocaleItemCollection();
            foreach (IndexSection indexSection in Index.Sections)
            {
                items.Add(indexSection.ID, indexSection.Desc);
                foreach (BaseDataGUI item in indexSection.Items)
                {
                    items.Add(item.ID, item.Desc);
                    if (item is IBaseDataGUIItems)
                    {
                        IBaseDataGUIItems itemDataGui = item as IBaseDataGUIItems;
                        foreach (BaseDataGUI subItem in itemDataGui.Items)
                        {
                            items.Add(subItem.ID, subItem.Desc);
                        }
                    }
                }
            }
            return items;
        }

        #endregion


        /// <summary>
        /// Returns a copy made by SharedMethods.CloneObject; the class is marked Serializable.
        /// </summary>
        public IUserInterfaceManager Clone()
        {
            return SharedMethods.CloneObject(this);
        }

    }
}
