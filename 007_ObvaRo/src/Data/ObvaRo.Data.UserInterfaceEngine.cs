/*
 * Keeps the web user interface model of a project in step with that project and its templates.
 * SetProject binds a project and a template manager, and Refresh then builds or updates the
 * sections held by Index (dashboard, areas, rooms, categories, scenarios, alarms and settings),
 * ending by rebuilding the locale labels from the IDs and descriptions found in those sections.
 * Categories drive most of the work: a template whose code has a relationship can become a
 * category entry in its category group, in the All group and, unless it is an alarm, under the
 * room of its board. When Index already holds content, other sections are pruned against the
 * category entries. Category group IDs live in m_categoryCollection and persist between refreshes
 * until a forced refresh clears them, while ExtraInfo carries key/value settings whose defaults
 * are filled in on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObvaRo.Data.Project;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Enum;
using ObvaRo.Tools;
using Language.Data;

namespace ObvaRo.Data
{
	/// <summary>
	/// Marked serializable, so the flag, the GUID maps, the project reference, the template manager
	/// and all cached sections are instance state carried by serialization.
	/// </summary>
	[Serializable()]
	public class UserInterfaceEngine : IUserInterfaceManager, IComparable
	{
		#region campi

		/// <summary>
		/// Starts true so that CanUse reports false until SetProject has been given a non-null
		/// project.
		/// </summary>
		private bool m_ForceCompile = true;
		private Dictionary<Guid, Guid> m_guidCollection = new Dictionary<Guid, Guid>();
		/// <summary>
		/// Maps each category to the GUID of its group item in the categories section; a GUID is
		/// created the first time a category is seen and reused on later refreshes, so the same
		/// group is found again by ID.
		/// </summary>
		private Dictionary<eCategories, Guid> m_categoryCollection = new Dictionary<eCategories, Guid>();
		private IProject m_project;
		private TemplateManager m_templateManager;
		#endregion

		#region proprieta

		public bool ForceCompile
		{
			get
			{
				return m_ForceCompile;
			}
			set
			{
				m_ForceCompile = value;
			}
		}

		public IProject Project
		{
			get
			{
				return m_project;
			}
			set
			{
				m_project = value;
			}
		}

		/// <summary>
		/// Exposed as IWizardManager but stored as TemplateManager: any other implementation
		/// assigned here is stored as null, which makes CanUse return false.
		/// </summary>
		public IWizardManager WizardManager
		{
			get
			{
				return m_templateManager;
			}
			set
			{
				m_templateManager = value as TemplateManager;
			}
		}

		#endregion

		#region metodi

		/// <summary>
		/// The flag is derived from the argument, so binding a real project clears ForceCompile and
		/// binding null sets it. Clear then runs on the newly bound project, not on the previous
		/// one.
		/// </summary>
		public void SetProject(IProject project, IWizardManager templateManager)
		{
			ForceCompile = project == null;
			this.Project = project;
			this.WizardManager = templateManager;

			Clear();
		}

		private void Clear()
		{
			if (this.Project == null)
			{
				return;
			}

			Project.Clear();
		}

		/// <summary>
		/// True only after SetProject has bound a non-null project and a TemplateManager, since a
		/// null project leaves ForceCompile set.
		/// </summary>
		public bool CanUse()
		{
			return Project != null && WizardManager != null && ForceCompile == false;
		}

		#endregion

		#region UserInterfaceEngine Version 13

		#region ICompare

		/// <summary>
		/// Reports 0 only when every part matches and -1 otherwise, so it tests equality and never
		/// orders two engines as greater. Reading ExtraInfo on both sides first adds any missing
		/// default keys, so an engine lacking a default is still equal to one that holds that
		/// default value.
		/// </summary>
		public int CompareTo(Object obj)
		{
			UserInterfaceEngine compare = obj as UserInterfaceEngine;

			if ((
				(compare.Index.CompareTo(Index) == 0) &&
				(compare.Scenarios.CompareTo(Scenarios) == 0) &&
				(compare.VariablesConditioning.CompareTo(VariablesConditioning) == 0) &&
				(compare.VirtualObjects.CompareTo(VirtualObjects) == 0) &&
				(compare.Users.Equals(Users)) &&
				(CompareToExtraInfo(compare.ExtraInfo, ExtraInfo)) &&
				(compare.Locales.Equals(Locales))))
			{
				return 0;
			}

			return -1;
		}

		private bool CompareToExtraInfo(Dictionary<object, object> dictionary1, Dictionary<object, object> dictionary2)
		{
			return ObvaRo.Tools.SharedMethods.AreDictionaryEquals<object,object>(dictionary1, dictionary2);
		}

		#endregion

		#region proprieta

		/// <summary>
		/// Each part below is recreated by its getter when the field is null, for instance after a
		/// setter assigns null, so callers never receive null. Users and Locales have no setter.
		/// </summary>
		private Index m_index = new Index();
		public Index Index
		{
			get
			{
				if (m_index == null)
				{
					m_index = new UserInterfaceWeb.Engine.Index();
				}

				return m_index;
			}
			set
			{
				m_index = value;
			}
		}

		private Scenarios m_scenarios = new Scenarios();
		public Scenarios Scenarios
		{
			get
			{
				if (m_scenarios == null)
				{
					m_scenarios = new UserInterfaceWeb.Engine.Scenarios();
				}

				return m_scenarios;
			}
			set
			{
				m_scenarios = value;
			}
		}

		private VariablesConditioning m_variablesConditioning = new VariablesConditioning();
		public VariablesConditioning VariablesConditioning
		{
			get
			{
				if (m_variablesConditioning == null)
				{
					m_variablesConditioning = new UserInterfaceWeb.Engine.VariablesConditioning();
				}

				return m_variablesConditioning;
			}
			set
			{
				m_variablesConditioning = value;
			}
		}

		private VirtualObjects m_virtualObjects = new VirtualObjects();
		public VirtualObjects VirtualObjects
		{
			get
			{
				if (m_virtualObjects == null)
				{
					m_virtualObjects = new UserInterfaceWeb.Engine.VirtualObjects();
				}

				return m_virtualObjects;
			}
			set
			{
				m_virtualObjects = value;
			}
		}

		private Users m_users = new Users();
		public Users Users
		{
			get
			{
				if (m_users == null)
				{
					m_users = new UserInterfaceWeb.Engine.Users();
				}

				return m_users;
			}
		}

		private Locales m_locales = new Locales();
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

		private Dictionary<object, object> m_extraInfo = new Dictionary<object, object>();
		public Dictionary<object, object> ExtraInfo
		{
			get
			{
				InitExtra();

				return m_extraInfo;
			}
			set
			{
				m_extraInfo = value;
			}
		}

		#endregion

		#region metodi

		/// <summary>
		/// Runs on every ExtraInfo read. It creates the dictionary if needed, then adds each
		/// default only when its key is missing, so values already stored are never replaced.
		/// Example: after SetExtra(Gap, 30), reads keep returning 30 rather than 60.
		/// </summary>
		private void InitExtra()
		{
			if (m_extraInfo == null)
			{
				m_extraInfo = new Dictionary<object, object>();
			}

			SetExtraDefault(UserInterfaceManager.eExtraInfo.AuthenticationMode, ObvaRo.Enum.eAuthenticationMode.guest);
			SetExtraDefault(UserInterfaceManager.eExtraInfo.TimeZone, ObvaRo.Enum.Tables.TimeZoneDefault);
			SetExtraDefault(UserInterfaceManager.eExtraInfo.Voltage, 220m);
			SetExtraDefault(UserInterfaceManager.eExtraInfo.ResetTimeProgramming, false);
			SetExtraDefault(UserInterfaceManager.eExtraInfo.NTP, false);
			SetExtraDefault(UserInterfaceManager.eExtraInfo.Gap, 60);
			SetExtraDefault(UserInterfaceManager.eExtraInfo.LanguageDefault, Language.Data.eLanguage.IT);
			SetExtraDefault(UserInterfaceManager.eExtraInfo.LocalesPaths, true);
		}

		/// <summary>
		/// Goes through the ExtraInfo getter, so defaults are present first and a default key
		/// passed here is overwritten rather than added twice.
		/// </summary>
		public void SetExtra(UserInterfaceManager.eExtraInfo key, object value)
		{
			Dictionary<object, object> extraInfo = ExtraInfo;

			if (!extraInfo.ContainsKey(key))
			{
				extraInfo.Add(key, value);
				return;
			}

			extraInfo[key] = value;
		}

		/// <summary>
		/// Reads the field instead of the ExtraInfo property because the property calls InitExtra,
		/// which calls this method, and going through the property would recurse without end.
		/// </summary>
		public void SetExtraDefault(UserInterfaceManager.eExtraInfo key, object value)
		{
			Dictionary<object, object> extraInfo = m_extraInfo;

			if (!extraInfo.ContainsKey(key))
			{
				extraInfo.Add(key, value);
			}
		}


		/// <summary>
		/// Returns null for a key that is not stored. Keys covered by InitExtra are always present
		/// after the getter runs, so for those keys it returns the stored or default value.
		/// </summary>
		public object GetExtra(UserInterfaceManager.eExtraInfo key)
		{
			if (!ExtraInfo.ContainsKey(key))
			{
				return null;
			}

			return ExtraInfo[key];
		}

		#endregion

		#region refresh

		/// <summary>
		/// The project's unique high protocol code list is copied onto VirtualObject_Category at
		/// type level, so every category object reads the list of the project refreshed last. A
		/// forced refresh drops the category GUIDs, all sections and all locales before rebuilding.
		/// </summary>
		public void Refresh(UserInterfaceSettings uiSettings, Language.Data.eLanguage language, bool force = false)
		{
			VirtualObject_Category.ProtocolCodeHighUniqueList = Project.ProtocolCodeHighUniqueList;

			if (force)
			{
				m_guidCollection.Clear();
				m_categoryCollection.Clear();

				Index.Sections.Clear();

				Locales.Clear();
			}

			// When Index already has content, it is updated in place. Categories are refreshed
			// first so that the pruning in Refresh_Sections compares against the current set of
			// category entries.
			if (Index.IsEmpty() == false)
			{
				Refresh_Section_Categories(uiSettings, force);
				Refresh_Section_Scenarios(uiSettings);
				// Every section except categories is stripped of references to objects that are no
				// longer among the category entries.
				Refresh_Sections(eSection.categories, Index.Sections[eSection.categories].GetAllItems(ObvaRo.Enum.eRequest.all));
				Refresh_Section_Alarms(uiSettings);
				Refresh_Section_Dashboard(uiSettings);
				Refresh_Section_Rooms(uiSettings);

				Index.Refresh();

				RefreshLocales(language);

				return;
			}

			// When the index is empty, it is built from scratch. Rooms must exist before
			// categories, because categories adds entries to the rooms section. Dashboard must
			// exist before scenarios, which walks the dashboard items. Alarms must come after
			// categories, because it reads the Alarms group. Categories uses its default force of
			// true here, which enables the section.
			Refresh_Section_Dashboard(uiSettings);
			Refresh_Section_Areas(uiSettings);
			Refresh_Section_Rooms(uiSettings);
			Refresh_Section_Categories(uiSettings);
			Refresh_Section_Scenarios(uiSettings);
			Refresh_Section_Alarms(uiSettings);
			Refresh_Section_Settings(uiSettings);

			RefreshLocales(language);
		}

		/// <summary>
		/// The language argument matters only when no locale exists yet; in that case a default
		/// locale in that language is created with an empty user-defined section. In every case all
		/// locales are then refreshed with labels taken from the current sections.
		/// </summary>
		private void RefreshLocales(Language.Data.eLanguage language)
		{
			if (Locales.Count == 0)
			{
				Locale locale = new Locale();

				locale.Language = language;
				locale.Sections.Add(Locale.SECTION_USER_DEFINED, new LocaleItemCollection());
				locale.Default = true;

				Locales.Add(locale, true);
			}

			LocaleItemCollection values = GetKeyLabels();

			Locales.Refresh(values);
		}

		private void Refresh_Owner(BaseDataGUIList list)
		{
			foreach (BaseDataGUI element in list)
			{
				element.RefreshOwner();
			}
		}

		/// <summary>
		/// Leaves the section of the given type untouched. For every other section it prunes each
		/// item's children against items; for a VirtualObject_Types item it goes one level deeper
		/// and prunes the children of each of its members. Each item is cast to IBaseDataGUIItems,
		/// so items there are expected to hold children.
		/// </summary>
		private void Refresh_Sections(eSection section, BaseDataGUIList items)
		{
			foreach (IndexSection element in Index.Sections)
			{
				if (element.Type == section)
				{
					continue;
				}

				foreach (BaseDataGUI item in element.Items)
				{
					if (item is VirtualObject_Types)
					{
						ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Types types = item as ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Types;

						foreach (BaseDataGUI subItem in types.Items)
						{
							Refresh_SubItem((subItem as IBaseDataGUIItems).Items, items);
						}

						continue;
					}

					Refresh_SubItem((item as IBaseDataGUIItems).Items, items);
				}
			}
		}

		/// <summary>
		/// Recurses through VirtualObject_Base_Item data lists. A VirtualObject_Item is judged by
		/// the object it wraps, and delays are always kept.
		/// </summary>
		private void Refresh_SubItem(BaseDataGUIList items, BaseDataGUIList itemsRif)
		{
			for (int i = 0; i < items.Count; ++i)
			{
				BaseDataGUI subitem = items[i];

				if (subitem is VirtualObject_Base_Item)
				{
					VirtualObject_Base_Item obj = subitem as VirtualObject_Base_Item;

					Refresh_SubItem(obj.DataList, itemsRif);

					continue;
				}

				if (subitem is VirtualObject_Item)
				{
					VirtualObject_Item item = subitem as ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Item;

					subitem = item.Data;

					// eccezione per il ritardo
					//
					if (subitem is VirtualObject_Delay)
					{
						continue;
					}
				}

				// An entry survives only if itemsRif contains both its ID and the object itself. A
				// removed VirtualObject_Item removes the wrapper. The index steps back after each
				// removal so the next element is not skipped: with [A,B,C] and B missing, i goes
				// from 1 to 0 and the loop then checks C at 1.
				if ((itemsRif.Contains(subitem.ID) == false) || (itemsRif.Contains(subitem) == false))
				{
					items.RemoveAt(i);
					--i;
				}
			}
		}

		/// <summary>
		/// Creates the dashboard from the default section with an empty ID if it is missing, and
		/// fills an empty dashboard with one home entry per default dashboard item.
		/// </summary>
		private void Refresh_Section_Dashboard(UserInterfaceSettings uiSettings)
		{
			IndexSection defaultSection = uiSettings.DefaultSections[eSection.dashboard];

			if (Index.Sections[eSection.dashboard] == null)
			{
				IndexSection section = IndexSection.Clone(defaultSection, new UserInterfaceWeb.Engine.Section_Dashboard());
				section.ID = Guid.Empty;

				Index.Sections.AddElement(section, false);
			}

			if (Index.Sections[eSection.dashboard].Items.Count == 0)
			{
				foreach (InfoData element in uiSettings.DefaultDashboard.Items)
				{
					VirtualObject_Home home = new VirtualObject_Home();
					home.Desc = element.GetDescription().Regex_ReplaceUnMatchText(" ");
					home.IDImage = element.IDImage;

					Index.Sections[eSection.dashboard].Items.AddElement(home, true);
				}
			}


			// Every dashboard item is cast to VirtualObject_Home. Sensor entries are taken apart
			// and regrouped by the category of each child. Example: one Sensors entry holding
			// temperature, temperature and humidity becomes two new entries, one with two children
			// and one with one.
			foreach (VirtualObject_Home item in Index.Sections[eSection.dashboard].Items)
			{
				Dictionary<object, BaseDataGUIList> dictionary = new Dictionary<object, BaseDataGUIList>();

				for (int i = 0; i < item.Items.Count; ++i)
				{
					VirtualObject_Home_Item home_item = item.Items[i] as VirtualObject_Home_Item;

					if (object.Equals(home_item.Category, eCategories.Sensors))
					{
						foreach (VirtualObject_Category value in home_item.DataList)
						{
							object category = value.GetCategory();

							if (dictionary.ContainsKey(category) == false)
							{
								dictionary.Add(category, new BaseDataGUIList());
							}

							dictionary[category].Add(value, true);
						}

						// Removes the entry while walking forward; the following decrement keeps
						// the next entry from being skipped.
						item.Items.Remove(home_item);

						--i;
					}
				}

				foreach (KeyValuePair<object, BaseDataGUIList> pair in dictionary)
				{
					VirtualObject_Home_Item new_home_item = new VirtualObject_Home_Item();
					new_home_item.CreateID();

					// Category, description and image of the new group all come from its first
					// child; a dictionary entry always holds at least one child, so index 0
					// exists.
					new_home_item.Category = (pair.Value[0] as VirtualObject_Category).GetCategory();
					new_home_item.Desc = pair.Value[0].Desc.Regex_ReplaceUnMatchText(" ");
					new_home_item.IDImage = (pair.Value[0] as VirtualObject_Category).IDImage;

					foreach (BaseDataGUI child_item in pair.Value)
					{
						new_home_item.DataList.Add(child_item, false);
					}

					item.Items.Add(new_home_item, true);
				}
			}
		}

		private void Refresh_Section_Areas(UserInterfaceSettings uiSettings)
		{
			IndexSection defaultSection = uiSettings.DefaultSections[eSection.areas];

			if (Index.Sections[eSection.areas] == null)
			{
				IndexSection section = IndexSection.Clone(defaultSection, new UserInterfaceWeb.Engine.Section_Areas());
				section.ID = Guid.Empty;

				Index.Sections.AddElement(section, false);
			}
		}

		/// <summary>
		/// Only the first place of the project is read. Each plan maps to a VirtualObject_Types
		/// item found or created by ID, and each room of the plan gets a VirtualObject_Room under
		/// it unless one already exists.
		/// </summary>
		private void Refresh_Section_Rooms(UserInterfaceSettings uiSettings)
		{
			IndexSection defaultSection = uiSettings.DefaultSections[eSection.rooms];

			if (Index.Sections[eSection.rooms] == null)
			{
				IndexSection section = IndexSection.Clone(defaultSection, new UserInterfaceWeb.Engine.Section_Rooms());
				section.ID = Guid.Empty;

				Index.Sections.AddElement(section, true);
			}

			ObvaRo.Data.Project.Place place = Project.Places[0];

			List<Guid> plansID = new List<Guid>();

			foreach (ObvaRo.Data.Project.Plan plan in place.Items)
			{
				BaseDataGUI planSection = Index.Sections[eSection.rooms].Items.GetElementByID(plan.GetID());

				if (planSection == null)
				{
					planSection = CreateType(eSection.rooms, plan.ID, Guid.Empty, null, plan.Desc);
				}

				plansID.Add(planSection.ID);

				List<Guid> dataList = new List<Guid>();

				foreach (ObvaRo.Data.Project.Room room in plan.Items)
				{
					BaseDataGUI roomBlank = (planSection as IBaseDataGUIItems).Items.GetElementByID(room.GetID());

					if (roomBlank == null)
					{
						VirtualObject_Room roomGui = new VirtualObject_Room();

						ImageData image = uiSettings.GetImageData(room.Type);

						roomGui.ID = room.GetID();
						roomGui.Desc = room.Desc.Regex_ReplaceUnMatchText(" ");
						roomGui.Owner = planSection;
						// A room type with no image data gets Guid.Empty as its image.
						roomGui.IDImage = image != null ? image.ID : Guid.Empty;

						(planSection as IBaseDataGUIItems).Items.AddElement(roomGui, false);
						dataList.Add(roomGui.ID);
					}
					else
					{
						dataList.Add(roomBlank.ID);
					}
				}
			}

			// Runs after all additions, so rooms created in this pass also get their owner
			// refreshed.
			Refresh_Owner(Index.Sections[eSection.rooms].Items);
		}

		public void RefreshCategory(bool show)
		{

		}

		/// <summary>
		/// Builds the category tree from the template manager. Each template is looked up by its
		/// virtual object code, and templates without a relationship are skipped. The All group is
		/// found or created first, because every new valid category entry is added to it as well as
		/// to its own group.
		/// </summary>
		private void Refresh_Section_Categories(UserInterfaceSettings uiSettings, bool force = true)
		{
			IndexSection defaultSection = uiSettings.DefaultSections[eSection.categories];

			if (Index.Sections[eSection.categories] == null)
			{
				IndexSection section = IndexSection.Clone(defaultSection, new UserInterfaceWeb.Engine.Section_Categories());
				section.ID = Guid.Empty;
				section.Enable = true;

				Index.Sections.AddElement(section, false);
			}

			if (force)
			{
				Index.Sections[eSection.categories].Enable = true;
			}


			InitializeCategories();

			// InitializeCategories has just made sure this key exists, so the lookup cannot miss.
			Guid id = this.m_categoryCollection[eCategories.All];
			BaseDataGUI currSection = Index.Sections[eSection.categories].Items.GetElementByID(id);

			if (currSection == null)
			{
				currSection = CreateType(eSection.categories, id, Guid.Empty, eCategories.All);
			}

			List<Guid> child = new List<Guid>();

			foreach (ObvaRo.Data.Project.Template template in WizardManager.Items)
			{
				ObvaRo.Data.Project.ObjectVirtual virtualObject = template.Data;
				// The relationship decides the category, the group image and which
				// VirtualObject_Category subclass GetCategory returns.
				Relationship relationship = uiSettings.Items.GetItem(virtualObject.Info.Code);

				if (relationship != null)
				{
					if (this.m_categoryCollection.ContainsKey(relationship.Category) == false)
					{
						this.m_categoryCollection.Add(relationship.Category, Guid.NewGuid());
					}

					id = this.m_categoryCollection[relationship.Category];

					BaseDataGUI section = Index.Sections[eSection.categories].Items.GetElementByID(id);

					if (section == null)
					{
						section = CreateType(eSection.categories, id, relationship.IdImage, relationship.Category);
					}

					// Se la categoria e allarmi la sezione è sempre visibile
					//
					if (relationship.Category == eCategories.Alarms)
					{
						section.Visible = true;
						section.Enable = false;
					}

					BaseDataGUI virtualCategoryBlank = (section as IBaseDataGUIItems).Items.GetElementByID(virtualObject.GetID());

					// A new entry is kept only if the project returns channels for the template
					// and the refreshed entry reports itself valid; otherwise nothing is added and
					// its ID is not collected.
					if (virtualCategoryBlank == null)
					{
						ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Category virtualCategory = ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Category.GetCategory(relationship);
						virtualCategory.Enable = true;
						virtualCategory.ID = virtualObject.GetID();
						virtualCategory.Template = template;
						virtualCategory.Channels = Project.GetChannelsByID(template.IdChannelsReal);

						if (virtualCategory.Channels != null)
						{
							virtualCategory.Desc = template.GetNames(virtualCategory.Channels).Regex_ReplaceUnMatchText(" ");
							virtualCategory.IDImage = relationship.IdImage;
							virtualCategory.Refresh();

							if (virtualCategory.IsValid())
							{
								(section as IBaseDataGUIItems).Items.AddElement(virtualCategory, false);
								(currSection as IBaseDataGUIItems).Items.AddElement(virtualCategory, false);
								child.Add(virtualCategory.ID);

								if ((virtualCategory is VirtualObject_Category_Alarm) == false)
								{
									// Non-alarm entries are also placed in the rooms section under
									// the room that holds the entry's board module.
									Guid id3 = Project.GetRoomIDByModuleID(virtualCategory.Board.ID);

									Index.Sections[eSection.rooms].AddItem(id3, virtualCategory);
								}
							}
						}
					}
					else
					{
						(virtualCategoryBlank as ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Category).Channels = Project.GetChannelsByID(template.IdChannelsReal);

						if (force)
						{
							virtualCategoryBlank.Enable = true;
						}

						if ((virtualCategoryBlank as ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Category).Channels != null)
						{
							(virtualCategoryBlank as ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Category).IDImage = relationship.IdImage;
							(virtualCategoryBlank as ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Category).Refresh();
							child.Add(virtualCategoryBlank.ID);
						}
					}
				}
			}


			// The IDs of entries found live in this pass are handed to DeleteElements on every
			// category group.
			foreach (BaseDataGUI element in Index.Sections[eSection.categories].Items)
			{
				(element as IBaseDataGUIItems).Items.DeleteElements(child);
			}

			// If an Other group exists, it is removed and re-added so that it ends up last among
			// the category groups.
			if (this.m_categoryCollection.ContainsKey(eCategories.Other) == false)
			{
				return;
			}

			{
				BaseDataGUI other = Index.Sections[eSection.categories].Items.GetElementByID(this.m_categoryCollection[eCategories.Other]);
				Index.Sections[eSection.categories].Items.Remove(other);
				Index.Sections[eSection.categories].Items.Add(other, false);
			}
		}

		private void Refresh_Section_Scenarios(UserInterfaceSettings uiSettings)
		{
			IndexSection defaultSection = uiSettings.DefaultSections[eSection.scenarios];

			if (Index.Sections[eSection.scenarios] == null)
			{
				IndexSection section = IndexSection.Clone(defaultSection, new UserInterfaceWeb.Engine.Section_Scenarios());
				section.ID = Guid.Empty;

				Index.Sections.AddElement(section, true);
			}

			// Scenario items inside each scenario group are replaced in place by
			// VirtualObject_Item clones, keeping their positions.
			for (int i = 0; i < Index.Sections[eSection.scenarios].Items.Count; ++i)
			{
				BaseDataGUIList list = (Index.Sections[eSection.scenarios].Items[i] as IBaseDataGUIItems).Items;

				for (int j = 0; j < list.Count; ++j)
				{
					if (list[j] is VirtualObject_Scenario_Item)
					{
						VirtualObject_Item vo_link = VirtualObject_Item.Clone(list[j] as VirtualObject_Scenario_Item);

						list[j] = vo_link;
					}
				}
			}


			// Expects the dashboard section to exist. Each dashboard element that has a button
			// gets the scenarios section as its data source.
			foreach (VirtualObject_Base element in Index.Sections[eSection.dashboard].Items)
			{
				if (element.ItemButton != null)
				{
					element.ItemButton.DataSource = Index.Sections[eSection.scenarios];
				}
			}
		}

		private void Refresh_Section_Alarms(UserInterfaceSettings uiSettings)
		{
			IndexSection defaultSection = uiSettings.DefaultSections[eSection.alarms];

			if (Index.Sections[eSection.alarms] == null)
			{
				IndexSection section = IndexSection.Clone(defaultSection, new UserInterfaceWeb.Engine.Section_Alarms());
				section.ID = Guid.Empty;

				Index.Sections.AddElement(section, true);
			}

			// The alarms section is enabled only when the Alarms category group holds at least one
			// entry. Without an Alarms category, it is disabled. Its visibility is reset from the
			// default section on every refresh.
			if (this.m_categoryCollection.ContainsKey(eCategories.Alarms))
			{
				Guid id = this.m_categoryCollection[eCategories.Alarms];

				BaseDataGUI maintenanceCategory = Index.Sections[eSection.categories].Items.GetElementByID(id);

				Index.Sections[eSection.alarms].Enable = (maintenanceCategory as IBaseDataGUIItems).Items.Count != 0;
			}
			else
			{
				Index.Sections[eSection.alarms].Enable = false;
			}

			Index.Sections[eSection.alarms].Visible = defaultSection.Visible;

		}

		private void Refresh_Section_Settings(UserInterfaceSettings uiSettings)
		{
			IndexSection defaultSection = uiSettings.DefaultSections[eSection.settings];

			if (Index.Sections[eSection.settings] == null)
			{
				IndexSection section = IndexSection.Clone(defaultSection, new UserInterfaceWeb.Engine.Section_Settings());
				section.ID = Guid.Empty;

				Index.Sections.AddElement(section, true);
			}
		}

		/// <summary>
		/// Because the map is cleared on a forced refresh, the All group receives a new GUID after
		/// each forced refresh.
		/// </summary>
		private void InitializeCategories()
		{
			if (this.m_categoryCollection.ContainsKey(eCategories.All) == false)
			{
				this.m_categoryCollection.Add(eCategories.All, System.Guid.NewGuid());
			}
		}

		/// <summary>
		/// Creates a group item with the given ID and image, appends it to the given section and
		/// returns it so the caller can add children. The description argument is optional and
		/// defaults to null.
		/// </summary>
		private VirtualObject_Types CreateType(eSection section, Guid id, Guid idImage, object category, string description = null)
		{
			VirtualObject_Types result = new VirtualObject_Types();

			result.ID = id;
			result.IDImage = idImage;
			result.Desc = description.Regex_ReplaceUnMatchText(" ");
			result.Category = category;

			Index.Sections[section].Items.AddElement(result, false);

			return result;
		}

		#endregion

		#region WorkingFolder

		/// <summary>
		/// False for a null or empty path. Otherwise it is the result of Directory.Exists, which
		/// also returns false for an invalid path or one that the caller cannot access.
		/// </summary>
		public bool WorkingFolderValid()
		{
			if (string.IsNullOrEmpty(WorkingFolder))
			{
				return false;
			}

			return System.IO.Directory.Exists(WorkingFolder);
		}

		private string m_workingFolder = string.Empty;
		public string WorkingFolder
		{
			get
			{
				return m_workingFolder;
			}
			set
			{
				m_workingFolder = value;
			}
		}

		#endregion

		#region others

		/// <summary>
		/// True as soon as Index holds at least one section, whatever those sections contain.
		/// </summary>
		public bool CanSaveAs()
		{
			return Index.Sections.Count != 0;
		}


		public bool CanCompile()
		{
			return Index.Sections.Count != 0;
		}

		#region label

		/// <summary>
		/// Collects ID and description pairs from three levels: each section, its items and their
		/// direct children. Deeper levels are not read. A category entry sits both in its own group
		/// and in All, so its pair is passed to Add more than once, and LocaleItemCollection.Add
		/// decides what a repeated ID does.
		/// </summary>
		public LocaleItemCollection GetKeyLabels()
		{
			LocaleItemCollection result = new LocaleItemCollection();

			foreach (IndexSection sections in Index.Sections)
			{
				result.Add(sections.ID, sections.Desc);

				foreach (BaseDataGUI item in sections.Items)
				{
					result.Add(item.ID, item.Desc);

					if (item is IBaseDataGUIItems)
					{
						IBaseDataGUIItems itemEx = item as IBaseDataGUIItems;

						foreach (BaseDataGUI subitem in itemEx.Items)
						{
							result.Add(subitem.ID, subitem.Desc);
						}
					}
				}
			}

			return result;
		}

		#endregion

		#endregion

		#endregion

		#region clone

		/// <summary>
		/// Returns whatever SharedMethods.CloneObject builds from this engine, typed as the
		/// interface.
		/// </summary>
		public IUserInterfaceManager Clone()
		{
			return ObvaRo.Tools.SharedMethods.CloneObject<UserInterfaceEngine>(this);
		}

		#endregion
	}
}
