/*
 * Drives gateway file generation for one user-interface data source and runs the consistency
 * checks done before it. Istance binds the data source and version info and, when the source
 * changes, replaces the GatewayManager so no file selections from the previous source survive;
 * GenerateFiles then points each gateway file entry at its part of the source and asks the manager
 * to write the files. Each Check method clears its own public list, walks the source's Index
 * sections, fills the list with the offending objects and returns true only when it stays empty;
 * the matching Get method returns that list until the next check. CheckRegex and RegexText share
 * one character class that defines a valid name.
 */
namespace RendaLia
{
    public class UIManager
    {
        private ObvaRo.Data.IUserInterfaceManager dataSource;
        private LannoTro.Gateway.VersionJs.Info m_infoSystem;
        public ObvaRo.Data.IUserInterfaceManager DataSource
        {
            get
            {
                return dataSource;
            }
            set
            {
                dataSource = value;
            }
        }

        public LannoTro.Gateway.VersionJs.Info InfoSystem
        {
            get
            {
                return m_infoSystem;
            }
            set
            {
                m_infoSystem = value;
            }
        }

        /// <summary>
        /// Returns this so calls can be chained; DataSource and InfoSystem are always replaced, but
        /// the manager is reset only when the source reference differs.
        /// </summary>
        public RendaLia.UIManager Istance(ObvaRo.Data.IUserInterfaceManager dataSource, LannoTro.Gateway.VersionJs.Info infoSystem)
        {
            if (dataSource != DataSource)
            {
                this.Clear();
            }
            this.DataSource = dataSource;
            this.InfoSystem = infoSystem;
            return this;
        }
        private void Clear()
        {
            this.m_manager = new LannoTro.GatewayManager();
        }
        /// <summary>
        /// Manager recreates this when it is null, so reads through Manager always get an instance.
        /// </summary>
        private LannoTro.GatewayManager m_manager = new LannoTro.GatewayManager();
        public LannoTro.GatewayManager Manager
        {
            get
            {
                if (this.m_manager == null)
                {
                    this.m_manager = new LannoTro.GatewayManager();
                }

                return this.m_manager;
            }
        }


        /// <summary>
        /// Delegates to the current GatewayManager, so a reset by Istance starts again from a
        /// fresh, uncompiled manager.
        /// </summary>
        public bool CanUpload()
        {
            return Manager.IsCompiled();
        }
        /// <summary>
        /// Returns false without touching the manager when no data source is bound. Several entries
        /// share one object (Index for Index and Routing, the whole source for Conf, Triggers,
        /// VirtualObjects and Locales); only Scenarios gets a derived value, compiled against the
        /// Index.
        /// </summary>
        public bool GenerateFiles(string folderSource, string folderDestination = null)
        {
            if (this.DataSource == null)
            {
                return false;
            }
            Manager[ObvaRo.Data.Gateway.eGatewayFile.Index].SelectedObject = this.DataSource.Index;
            Manager[ObvaRo.Data.Gateway.eGatewayFile.Scenarios].SelectedObject = this.DataSource.Scenarios.Compile(this.DataSource.Index);
            Manager[ObvaRo.Data.Gateway.eGatewayFile.VariablesConditioning].SelectedObject = this.DataSource.Index.Sections;
            Manager[ObvaRo.Data.Gateway.eGatewayFile.Conf].SelectedObject = this.DataSource;
            Manager[ObvaRo.Data.Gateway.eGatewayFile.Routing].SelectedObject = this.DataSource.Index;
            Manager[ObvaRo.Data.Gateway.eGatewayFile.Configuration].SelectedObject = this.DataSource.ExtraInfo;
            Manager[ObvaRo.Data.Gateway.eGatewayFile.Version].SelectedObject = InfoSystem;

            Manager[ObvaRo.Data.Gateway.eGatewayFile.Users].SelectedObject = this.DataSource.Users;
            Manager[ObvaRo.Data.Gateway.eGatewayFile.Triggers].SelectedObject = this.DataSource;
            Manager[ObvaRo.Data.Gateway.eGatewayFile.VirtualObjects].SelectedObject = this.DataSource;
            // The Locales entry is switched on or off by the LocalesPaths extra, which the cast
            // requires to be a boxed bool.
            Manager[ObvaRo.Data.Gateway.eGatewayFile.Locales].Used = (bool)DataSource.GetExtra(ObvaRo.Data.UserInterfaceManager.eExtraInfo.LocalesPaths);

            Manager[ObvaRo.Data.Gateway.eGatewayFile.Locales].SelectedObject = this.DataSource;

            // A failed generation returns false before any folder is shown; without a destination
            // folder the result depends only on generation.
            if (!Manager.GenerateFiles(folderSource, folderDestination))
            {
                return false;
            }

            if (folderDestination != null)
            {
                // Showing the folder is a Windows shell call: where nothing opens folders (Mono) it is skipped.
                try { System.Diagnostics.Process.Start(folderDestination); }
                catch (System.ComponentModel.Win32Exception) { }
            }
            return true;
        }

        /// <summary>
        /// Filled by CheckLanguages; public, so callers can read it directly as well as through
        /// GetLanguageUndefined.
        /// </summary>
        public Language.Data.LanguageInfoCollection m_languagesUndefined = new Language.Data.LanguageInfoCollection();
        /// <summary>
        /// Each user whose language is not among DataSource.Locales is added once per such user, so
        /// two users sharing a missing language add it twice unless the collection drops
        /// duplicates. Example: two users where only the first one's language has a locale leaves
        /// one entry and returns false.
        /// </summary>
        public bool CheckLanguages()
        {
            m_languagesUndefined.Clear();
            foreach (ObvaRo.Data.UserInterfaceWeb.Engine.User user in this.DataSource.Users)
            {
                if (!this.DataSource.Locales.Contains(user.Language))
                {
                    m_languagesUndefined.Add(user.Language);
                }
            }
            return m_languagesUndefined.Count == 0;
        }
        public Language.Data.LanguageInfoCollection GetLanguageUndefined()
        {
            return m_languagesUndefined;
        }

        public ObvaRo.Data.BaseDataList m_namesUnCorrect = new ObvaRo.Data.BaseDataList();
        /// <summary>
        /// Checks the Desc of every room, area and category card and of each card's direct
        /// children, then every locale item in every section of every locale. Items are added in
        /// that order, so rooms come first and translations last.
        /// </summary>
        public bool CheckNames()
        {
            m_namesUnCorrect.Clear();
            
            foreach (ObvaRo.Data.UserInterfaceWeb.BaseDataGUI card in this.DataSource.Index.Sections[ObvaRo.Enum.eSection.rooms].Items)
            {
                if (!CheckRegex(card.Desc))
                {
                    m_namesUnCorrect.Add(card);
                }
                // Only one level below each card is checked, and the cast expects every card in
                // these sections to expose child Items.
                foreach (ObvaRo.Data.UserInterfaceWeb.BaseDataGUI config in (card as ObvaRo.Data.UserInterfaceWeb.IBaseDataGUIItems).Items)
                {
                    if (!CheckRegex(config.Desc))
                    {
                        m_namesUnCorrect.Add(config);
                    }
                }
            }
            
            foreach (ObvaRo.Data.UserInterfaceWeb.BaseDataGUI card in this.DataSource.Index.Sections[ObvaRo.Enum.eSection.areas].Items)
            {
                if (!CheckRegex(card.Desc))
                {
                    m_namesUnCorrect.Add(card);
                }
                foreach (ObvaRo.Data.UserInterfaceWeb.BaseDataGUI cate in (card as ObvaRo.Data.UserInterfaceWeb.IBaseDataGUIItems).Items)
                {
                    if (!CheckRegex(cate.Desc))
                    {
                        m_namesUnCorrect.Add(cate);
                    }
                }
            }
            foreach (ObvaRo.Data.UserInterfaceWeb.BaseDataGUI card in this.DataSource.Index.Sections[ObvaRo.Enum.eSection.categories].Items)
            {
                if (!CheckRegex(card.Desc))
                {
                    m_namesUnCorrect.Add(card);
                }
                foreach (ObvaRo.Data.UserInterfaceWeb.BaseDataGUI type in (card as ObvaRo.Data.UserInterfaceWeb.IBaseDataGUIItems).Items)
                {
                    if (!CheckRegex(type.Desc))
                    {
                        m_namesUnCorrect.Add(type);
                    }
                }
            }
            foreach (ObvaRo.Data.UserInterfaceWeb.Locale item in this.DataSource.Locales)
            {
                foreach (System.Collections.Generic.KeyValuePair<object, ObvaRo.Data.UserInterfaceWeb.LocaleItemCollection> section in item.Sections)
                {
                    foreach (ObvaRo.Data.UserInterfaceWeb.LocaleItem traduction in section.Value)
                    {
                        if (!CheckRegex(traduction.Desc))
                        {
                            m_namesUnCorrect.Add(traduction);
                        }
                    }
                }
            }
            
            return m_namesUnCorrect.Count == 0;
        }
        /// <summary>
        /// Returns false whenever something had to be replaced, even though the names are valid
        /// afterwards; a later CheckNames call confirms the repair. Each flagged Desc is rewritten
        /// by RegexText, which joins its valid runs with spaces.
        /// </summary>
        public bool CheckNamesAndReplace()
        {
            if (CheckNames())
            {
                return true;
            }
            foreach(ObvaRo.Data.Base_Class.BaseData item in m_namesUnCorrect)
            {
                item.Desc = RegexText(item.Desc);
            }
            return false;
        }
        public ObvaRo.Data.BaseDataList GetNamesUncorrect()
        {
            return m_namesUnCorrect;
        }



        public ObvaRo.Data.BaseDataList m_objectsUnassigned = new ObvaRo.Data.BaseDataList();
        /// <summary>
        /// Looks only at the children of each category-section entry: alarm categories are skipped
        /// and any other child with no Owner is reported.
        /// </summary>
        public bool CheckObjectsAssigned()
        {
            m_objectsUnassigned.Clear();
            foreach (ObvaRo.Data.UserInterfaceWeb.BaseDataGUI types in this.DataSource.Index.Sections[ObvaRo.Enum.eSection.categories].Items)
            {
                foreach (ObvaRo.Data.UserInterfaceWeb.BaseDataGUI cate in (types as ObvaRo.Data.UserInterfaceWeb.IBaseDataGUIItems).Items)
                {
                    if (cate is ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Category_Alarm)
                    {
                        continue;
                    }
                    if (cate.Owner == null)
                    {
                        m_objectsUnassigned.Add(cate);
                    }
                }
            }
            return m_objectsUnassigned.Count == 0;
        }
        public ObvaRo.Data.BaseDataList GetObjectsUnassigned()
        {
            return m_objectsUnassigned;
        }

        public ObvaRo.Data.BaseDataList m_cardsEmpty = new ObvaRo.Data.BaseDataList();
        /// <summary>
        /// Reports rooms with no children, areas with no children, and area children that
        /// themselves have none, so areas are checked two levels deep while rooms are checked one.
        /// </summary>
        public bool CheckCardsEmpty()
        {
            m_cardsEmpty.Clear();
            foreach (ObvaRo.Data.UserInterfaceWeb.BaseDataGUI auxiliaries in this.DataSource.Index.Sections[ObvaRo.Enum.eSection.rooms].Items)
            {
                if ((auxiliaries as ObvaRo.Data.UserInterfaceWeb.IBaseDataGUIItems).Items.Count == 0)
                {
                    m_cardsEmpty.Add(auxiliaries);
                }
            }
            foreach (ObvaRo.Data.UserInterfaceWeb.BaseDataGUI events in this.DataSource.Index.Sections[ObvaRo.Enum.eSection.areas].Items)
            {
                ObvaRo.Data.UserInterfaceWeb.IBaseDataGUIItems items = events as ObvaRo.Data.UserInterfaceWeb.IBaseDataGUIItems;
                if (items.Items.Count == 0)
                {
                    m_cardsEmpty.Add(events);
                }
                foreach (ObvaRo.Data.UserInterfaceWeb.BaseDataGUI categories in items.Items)
                {
                    if ((categories as ObvaRo.Data.UserInterfaceWeb.IBaseDataGUIItems).Items.Count == 0)
                    {
                        m_cardsEmpty.Add(categories);
                    }
                }
            }
            return m_cardsEmpty.Count == 0;
        }
        public ObvaRo.Data.BaseDataList GetCardsEmpty()
        {
            return m_cardsEmpty;
        }

        public ObvaRo.Data.BaseDataList m_triggersDisableUsed = new ObvaRo.Data.BaseDataList();
        /// <summary>
        /// Collects items with a disabled trigger that are still referenced: first directly inside
        /// scenarios, then as request targets of actions on enabled triggers in non-alarm
        /// categories. Actions that CanUseThisAction rejects for the trigger's operator are
        /// ignored, so their targets are not reported.
        /// </summary>
        public bool CheckTriggersDisabledUsed()
        {
            m_triggersDisableUsed.Clear();
            foreach (ObvaRo.Data.UserInterfaceWeb.BaseDataGUI ausiliari in this.DataSource.Index.Sections[ObvaRo.Enum.eSection.scenarios].Items)
            {
                foreach (ObvaRo.Data.UserInterfaceWeb.BaseDataGUI item in (ausiliari as ObvaRo.Data.UserInterfaceWeb.IBaseDataGUIItems).Items)
                {
                    ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Item virtualObject = item as ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Item;
                    ObvaRo.Data.UserInterfaceWeb.Engine.SpecificData_Trigger specificData = virtualObject.Data.SpecificData as ObvaRo.Data.UserInterfaceWeb.Engine.SpecificData_Trigger;
                    // Items whose data carries no trigger part are skipped, since the as-cast
                    // yields null.
                    if (specificData != null && specificData.Trigger == false)
                    {
                        m_triggersDisableUsed.Add(virtualObject);
                    }
                }
            }
            foreach (ObvaRo.Data.UserInterfaceWeb.BaseDataGUI virtuals in this.DataSource.Index.Sections[ObvaRo.Enum.eSection.categories].Items)
            {
                ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Types type = virtuals as ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Types;
                // Skips the alarms type together with all its categories.
                if (object.Equals(type.Category, ObvaRo.Enum.eCategories.Alarms))
                {
                    continue;
                }
                foreach (ObvaRo.Data.UserInterfaceWeb.BaseDataGUI itemsCategory in type.Items)
                {
                    ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Category category = itemsCategory as ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Category;
                    ObvaRo.Data.UserInterfaceWeb.Engine.SpecificData_Trigger specificData = category.SpecificData as ObvaRo.Data.UserInterfaceWeb.Engine.SpecificData_Trigger;
                    if (specificData != null && specificData.Trigger == true)
                    {
                        foreach (ObvaRo.Data.UserInterfaceWeb.Engine.SpecificData_Trigger.Action action in specificData.Actions)
                        {
                            if (ObvaRo.Data.UserInterfaceWeb.Engine.SpecificData_Trigger.CanUseThisAction(specificData.TypeOperator, action.ComparisonOperator))
                            {
                                foreach (ObvaRo.Data.UserInterfaceWeb.Engine.SpecificData_Trigger.Action.RequestInfo request in action.Requests)
                                {
                                    foreach (ObvaRo.Data.UserInterfaceWeb.BaseDataGUI item in request.Items)
                                    {
                                        ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Item virtualItem = item as ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Item;
                                        ObvaRo.Data.UserInterfaceWeb.Engine.SpecificData_Trigger itemSpecificData = virtualItem.Data.SpecificData as ObvaRo.Data.UserInterfaceWeb.Engine.SpecificData_Trigger;
                                        if (itemSpecificData != null && itemSpecificData.Trigger == false)
                                        {
                                            // Add is called once for every request that targets
                                            // the item, so one item can appear more than once.
                                            m_triggersDisableUsed.Add(virtualItem);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return m_triggersDisableUsed.Count == 0;
        }
        public ObvaRo.Data.BaseDataList GetTriggersDisabledUsed()
        {
            return m_triggersDisableUsed;
        }

        /// <summary>
        /// A name is valid when the first match of the character class (ASCII letters and digits,
        /// whitespace, hyphen, underscore and extended Latin, Greek and Cyrillic ranges) covers the
        /// whole text. Example: "Room 1" matches all 6 characters and passes; "Room#1" first
        /// matches "Room", 4 of 6, and fails. Empty text has no match and fails; null throws inside
        /// Match and the catch returns false.
        /// </summary>
        public static bool CheckRegex(string text)
        {
            try
            {
                System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(text, "([A-Za-z0-9À-ÿĀ-ſƀ-ǿȀ-ɏḂ-ỳΆ-ϿЀ-ӿ\\s\\-_àèéìòù]+)");
                // Match stops at the first character outside the class, so a shorter match means
                // such a character is present.
                if (match.Length != text.Length)
                {
                    return false;
                }
                return match.Success;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Keeps every run of valid characters and joins the runs with textReplace, dropping the
        /// characters between them. Example: "Room#1" gives "Room" and "1", joined as "Room 1";
        /// "a##b" gives "a b", since consecutive invalid characters form one gap. Text with no
        /// valid run returns the empty string, and on an exception the input comes back unchanged.
        /// </summary>
        public static string RegexText(string text, string textReplace = " ")
        {
            try
            {
                string result;
                result = string.Empty;
                System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(text, "([A-Za-z0-9À-ÿĀ-ſƀ-ǿȀ-ɏḂ-ỳΆ-ϿЀ-ӿ\\s\\-_àèéìòù]+)");
                if (match.Success)
                {
                    result += match.Value;
                }
                while (match.Success)
                {
                    match = match.NextMatch();
                    if (match.Success)
                    {
                        result += textReplace + match.Value;
                    }
                }
                return result;
            }
            catch
            {
                return text;
            }
        }
    }
}
