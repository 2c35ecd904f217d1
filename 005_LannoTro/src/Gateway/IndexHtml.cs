/*
 * Builds the markup for the gateway's index page by pairing placeholder markers with generated
 * HTML. Tags maps each section key to an HTML comment marker, and TagsReplace maps the same keys
 * to content built from SelectedObject read as an Index. Section content comes from GetContents,
 * which picks a tabbed or flat layout and, for areas and rooms, appends per-item detail blocks.
 * GetTemplateCard picks a card template for each item and GetCard fills its subtags. Menu entries
 * and the consumptions block render only when their data check passes and are empty strings
 * otherwise.
 */
using System;
using System.Collections.Generic;

using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Gateway;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Enum;
using static ObvaRo.Enum.Tables;
using ObvaRo.Json;

using LannoTro.Gateway.Base;

namespace LannoTro.Gateway
{
	public class IndexHtml : TemplateBase
	{
		#region Method for all Template

		/// <summary>
		/// Reports eGatewayFile.Index as the gateway file kind this template produces.
		/// </summary>
		public override eGatewayFile GetGatewayFileType()
		{
			return eGatewayFile.Index;
		}

		/// <summary>
		/// Reads SelectedObject with an as cast, so it is null when the selection is not an Index,
		/// and every method below that dereferences it would then throw NullReferenceException.
		/// </summary>
		private Index m_item
		{
			get { return SelectedObject as Index; }
		}

		/// <summary>
		/// Tags to be replaced by Gateway
		/// </summary>
		public override Dictionary<object, string> Tags
		{
			get
			{
				// Built on first access and cached in m_tags. It holds the same 15 keys that
				// TagsReplace adds, so each marker has a matching piece of generated content.
				if (m_tags == null)
				{
					m_tags = new Dictionary<object, string>();
					m_tags.Add(eSection.MenuItem_Alarms, "<!-- [MENU_ITEMS_ALARMS] -->");
					m_tags.Add(eSection.MenuItem_Areas, "<!-- [MENU_ITEMS_AREAS] -->");
					m_tags.Add(eSection.MenuItem_Categories, "<!-- [MENU_ITEMS_CATEGORIES] -->");
					m_tags.Add(eSection.MenuItem_Consumptions, "<!-- [MENU_ITEMS_CONSUMPTIONS] -->");
					m_tags.Add(eSection.MenuItem_Scenarios, "<!-- [MENU_ITEMS_SCENARIOS] -->");
					m_tags.Add(eSection.loadOnly, "<!-- [LOAD_ONLY] -->");

					m_tags.Add(eSection.dashboard, "<!-- [DASHBOARD_CARD_LIST] -->");
					m_tags.Add(eSection.areas, "<!-- [AREAS_CARD_LIST] -->");
					m_tags.Add(eSection.rooms, "<!-- [ROOMS_CARD_LIST] -->");
					m_tags.Add(eSection.categories, "<!-- [CATEGORY_CARD_LIST] -->");
					m_tags.Add(eSection.consumptions, "<!-- [CONSUMPTIONS] -->");
					m_tags.Add(eSection.scenarios, "<!-- [SCENARIOS_CARD_LIST] -->");
					m_tags.Add(eSection.programming, "<!-- [PROGRAMMING] -->");
					m_tags.Add(eSection.alarms, "<!-- [ALARMS_CARD_LIST] -->");
					m_tags.Add(eSection.settings, "<!-- [SETTINGS] -->");
				}

				return m_tags;
			}
		}

		/// <summary>
		/// Tags by Replace obtenidos con GetContents de cada uno de los Templates
		/// </summary>
		public override Dictionary<object, string> TagsReplace
		{
			get
			{
				// Rebuilt on every get, which regenerates all section markup. Dictionary.Add
				// throws ArgumentException if the base dictionary already holds any key added
				// here.
				Dictionary<object, string> ret = base.TagsReplace;
				ret.Add(eSection.MenuItem_Alarms, GetMenuItemAlarms());
				ret.Add(eSection.MenuItem_Areas, GetMenuItemAreas());
				ret.Add(eSection.MenuItem_Categories, GetMenuItemCategories());
				ret.Add(eSection.MenuItem_Consumptions, GetMenuItemConsumptions());
				ret.Add(eSection.MenuItem_Scenarios, GetMenuItemScenarios());
				ret.Add(eSection.loadOnly, GetLoadOnly());

				// Dashboard, areas, scenarios and alarms use the Index_Section_Class wrapper.
				// Rooms and categories use Index_Section.
				ret.Add(eSection.dashboard, GetContents(eTemplatesFile.Index_Section_Class, eSection.dashboard));
				ret.Add(eSection.rooms, GetContents(eTemplatesFile.Index_Section, eSection.rooms));
				ret.Add(eSection.areas, GetContents(eTemplatesFile.Index_Section_Class, eSection.areas));
				ret.Add(eSection.categories, GetContents(eTemplatesFile.Index_Section, eSection.categories));
				ret.Add(eSection.consumptions, GetConsumptions());
				ret.Add(eSection.scenarios, GetContents(eTemplatesFile.Index_Section_Class, eSection.scenarios));
				// Both the programming and the settings markers receive the Index_Settings
				// template as is, with no subtags filled.
				ret.Add(eSection.programming, Templates[eTemplatesFile.Index_Settings].GetContentsBase());
				ret.Add(eSection.alarms, GetContents(eTemplatesFile.Index_Section_Class, eSection.alarms));
				ret.Add(eSection.settings, Templates[eTemplatesFile.Index_Settings].GetContentsBase());
				return ret;
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Returns the compiled contents unchanged, so nothing is post-processed at this level.
		/// </summary>
		protected override string GetContents(string contentsCompile)
		{
			return contentsCompile;
		}

		private string GetLoadOnly()
		{
			// Asks the categories section for all items in the Alarms category. If there is at
			// least one, Index_LoadOnly is rendered with its ID subtag set to the static
			// alarm-category ID.
			BaseDataGUIList alarms = m_item.Sections[eSection.categories].GetAllItems(eRequest.all, eMethod.Include, eCategories.Alarms);

			if (alarms.Count != 0)
			{
				return Templates[eTemplatesFile.Index_LoadOnly].GetContents(SubTags[eSubTag.ID], VirtualObject_Category_Alarm.GetStaticID());
			}

			return string.Empty;
		}
		/// <summary>
		/// Chooses the layout from the first item only. A VirtualObject_Types there means the
		/// section holds groups and is rendered as tabs, while anything else gets a flat card list.
		/// </summary>
		private string GetContents(eTemplatesFile template, eSection section)
		{
			Lines ret = new Lines();

			//Elementos contenidos en el apartado
			BaseDataGUIList items = m_item.Sections[section].Items;

			// The Count check guards items[0]. An empty section takes the flat path and produces a
			// wrapper with an empty list.
			if ((items.Count > 0) && (items[0] is VirtualObject_Types))
			{
				ret.Add(GetContentsTabs(template, section));
			}
			else
			{
				ret.Add(GetContentsNoTabs(template, section));
			}

			// Areas and rooms also get one detail block per item, added after the section list.
			// These blocks are built from GetAllItems with eMethod.None, not from Items, so they
			// can include entries the list itself does not show.
			if (section == eSection.areas)
			{
				foreach (BaseDataGUI item in m_item.Sections[section].GetAllItems(eRequest.all, eMethod.None, null))
				{
					ret.Add(GetContentsArea(eTemplatesFile.Index_Section_Class, eSection.areas, item as VirtualObject_Area));
				}
			}

			if (section == eSection.rooms)
			{
				foreach (BaseDataGUI item in m_item.Sections[section].GetAllItems(eRequest.all, eMethod.None, null))
				{
					// Room detail blocks use eSection.categories on purpose, so the devices inside a
					// room are rendered with the category card templates rather than the room
					// card.
					ret.Add(GetContentsRooms(eTemplatesFile.Index_Section, eSection.categories, item as VirtualObject_Room));
				}
			}

			// A disabled categories section yields an empty string and discards the markup built
			// above.
			if ((section == eSection.categories) && (m_item.Sections[section].Enable == false))
			{
				return string.Empty;
			}

			return ret.JoinNewLine;
		}

		/// <summary>
		/// Fills NAME with the section's enum name (for example "rooms") and LABEL with its
		/// description. It then renders one card per item and places the newline-joined cards into
		/// LIST. Each GetContents call passes ret as its last argument, so every replacement
		/// applies to the previous result.
		/// </summary>
		private string GetContentsNoTabs(eTemplatesFile template, eSection section)
		{
			string ret = Templates[template].GetContents(SubTags[eSubTag.NAME], section.ToString());
			ret = Templates[template].GetContents(SubTags[eSubTag.LABEL], SectionDefine.GetItem(section).Description, ret);

			Lines lines = new Lines();

			//Elementos contenidos en el apartado
			BaseDataGUIList items = m_item.Sections[section].Items;

			//Template del item
			TemplateBase templateIC = GetTemplateCard(section);

			// Each item is cast to VirtualObject_Base by the foreach, so an item of another type
			// throws InvalidCastException.
			foreach (VirtualObject_Base vo in items)
			{
				switch (section)
				{
					// The dashboard picks a card per item. An item that is not a
					// VirtualObject_Home falls through to the empty TemplateBase from
					// GetTemplateCard.
					case eSection.dashboard:
						templateIC = GetTemplateCard(section, vo);

						vo.className = string.Empty;
						vo.summaryId = GetSummaryID(vo);
						break;
					case eSection.areas:
						vo.className = eHTMLClass.area;
						vo.routeTo = GetRouteTo(section, vo);
						vo.summaryId = GetSummaryID(vo, vo.className);
						break;
					case eSection.rooms:
						vo.className = eHTMLClass.room;
						vo.routeTo = GetRouteTo(section, vo);
						vo.summaryId = GetSummaryID(vo, vo.className);
						break;
					// Categories pick a card by device type. The other sections keep the default
					// card chosen before the loop.
					case eSection.categories:
						templateIC = GetTemplateCard(section, vo as VirtualObject_Category);
						break;
					case eSection.scenarios:
						vo.className = eHTMLClass.scenario;
						vo.summaryId = GetSummaryID(vo, vo.className);
						break;
					case eSection.alarms:
						vo.className = string.Empty;
						vo.button_text = string.Empty;
						vo.summaryId = GetSummaryID(vo);
						break;
				}

				// The className, routeTo and summaryId values set above are written onto the
				// section's own objects, so they remain set after this call.
				string itemTemplate = GetCard(templateIC, vo);

				lines.Add(itemTemplate);
			}

			ret = Templates[template].GetContents(SubTags[eSubTag.LIST], lines.JoinNewLine, ret);

			return ret;
		}

		/// <summary>
		/// Renders each group as an Index_TabPage with NAME set to the group name. TYPE is the
		/// section's DescriptionDefault, lowercased with spaces turned into hyphens, so "Living
		/// Rooms" becomes "living-rooms". Tab pages are joined with blank lines into
		/// Index_TabControl, and that goes into the section wrapper's LIST.
		/// </summary>
		private string GetContentsTabs(eTemplatesFile template, eSection section)
		{
			string ret = Templates[template].GetContents(SubTags[eSubTag.NAME], section.ToString());
			ret = Templates[template].GetContents(SubTags[eSubTag.LABEL], SectionDefine.GetItem(section).Description, ret);

			Lines lines = new Lines();

			//Elementos contenidos en el apartado
			BaseDataGUIList items = m_item.Sections[section].Items;

			//Template del item
			TemplateBase templateIC = GetTemplateCard(section);

			// The foreach casts every item to VirtualObject_Types, yet GetContents checks only the
			// first item before choosing this path.
			foreach (VirtualObject_Types itemT in items)
			{
				// Groups whose Category is eCategories.All are skipped. A null Category passes
				// this check and is not skipped.
				if ((itemT.Category != null) && (object.Equals(itemT.Category, eCategories.All)))
				{
					continue;
				}
				// A group is skipped when it is disabled or when none of its items is enabled,
				// which includes a group with no items.
				if ((itemT.Enable == false) || (CheckSomeItemsEnabled(itemT.Items) == false))
				{
					continue;
				}

				string itemTemplate = Templates[eTemplatesFile.Index_TabPage].GetContents(SubTags[eSubTag.NAME], itemT.name.ToString());
				string type = SectionDefine.GetItem(section).DescriptionDefault.ToLower().Replace(' ', '-').Trim();
				itemTemplate = Templates[eTemplatesFile.Index_TabPage].GetContents(SubTags[eSubTag.TYPE], type, itemTemplate);

				Lines itemsTemplates = new Lines();
				foreach (VirtualObject_Base item in itemT.Items)
				{
					// Rooms get their class, route and summary fields set. Disabled category items
					// are left out of the tab, and any other section keeps the default card.
					switch (section)
					{
						case eSection.rooms:
							item.className = eHTMLClass.room;
							item.routeTo = GetRouteTo(section, item);
							item.summaryId = GetSummaryID(item, item.className);
							break;
						case eSection.categories:
							if (item.Enable == false)
							{
								continue;
							}

							templateIC = GetTemplateCard(section, item as VirtualObject_Category);
							break;
					}

					string tmpItem = GetCard(templateIC, item);

					itemsTemplates.Add(tmpItem);
				}

				// Cards within one tab page are separated by a blank line ("\n\n"), not by the
				// single newline that JoinNewLine uses.
				itemTemplate = Templates[eTemplatesFile.Index_TabPage].GetContents(SubTags[eSubTag.LIST], itemsTemplates.GetJoinString("\n\n"), itemTemplate);

				lines.Add(itemTemplate);
			}

			string tabs = Templates[eTemplatesFile.Index_TabControl].GetContents(SubTags[eSubTag.NAME], section);
			tabs = Templates[eTemplatesFile.Index_TabControl].GetContents(SubTags[eSubTag.LIST], lines.GetJoinString("\n\n"), tabs);

			ret = Templates[template].GetContents(SubTags[eSubTag.LIST], tabs, ret);

			return ret;
		}

		/// <summary>
		/// Returns true at the first enabled item. An empty collection returns false.
		/// </summary>
		private bool CheckSomeItemsEnabled(BaseDataGUIList collection)
		{
			foreach (BaseDataGUI item in collection)
			{
				if (item.Enable)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Builds an area's detail block, with NAME from its routeTo and LABEL from the area
		/// object. The caller passes eSection.areas, for which GetTemplateCard ignores its data
		/// argument, so every room here is drawn with Index_Areas_Card. A null area (an item that
		/// is not a VirtualObject_Area) throws at area.routeTo.
		/// </summary>
		private string GetContentsArea(eTemplatesFile template, eSection section, VirtualObject_Area area)
		{
			Lines rooms = new Lines();

			string ret = Templates[template].GetContents(SubTags[eSubTag.NAME], area.routeTo.ToString());
			ret = Templates[template].GetContents(SubTags[eSubTag.LABEL], area, ret);

			TemplateBase templateIC;
			string itemTemplate;

			foreach (BaseDataGUI room in area.Rooms)
			{
				templateIC = GetTemplateCard(section, room as VirtualObject_Base);
				itemTemplate = GetCard(templateIC, room as VirtualObject_Base);
				rooms.Add(itemTemplate);
			}

			ret = Templates[template].GetContents(SubTags[eSubTag.LIST], rooms.JoinNewLine, ret);

			return ret;
		}

		/// <summary>
		/// Splits the room's items by category. The first tab, named after eCategories.All, is
		/// added only when there are two or more categories and holds every device. One tab per
		/// category follows, and every tab gets TYPE from GetRouteTo(room). For example, a room
		/// with lights and sensors gets All, Lights and Sensors tabs, while a room with only lights
		/// gets just a Lights tab.
		/// </summary>
		private string GetContentsRooms(eTemplatesFile template, eSection section, VirtualObject_Room room)
		{
			string ret = Templates[template].GetContents(SubTags[eSubTag.NAME], room.routeTo.ToString());
			ret = Templates[template].GetContents(SubTags[eSubTag.LABEL], room, ret);

			Lines tabs = new Lines();

			Dictionary<eCategories, BaseDataGUIList> categories = VirtualObject_Category.SplitCategory(room.Items);

			TemplateBase templateIC;

			#region Type Home

			templateIC = GetTemplateCard(section);

			string itemTemplate = Templates[eTemplatesFile.Index_TabPage].GetContents(SubTags[eSubTag.NAME], CategoriesDefine.GetItem(eCategories.All).Description);
			itemTemplate = Templates[eTemplatesFile.Index_TabPage].GetContents(SubTags[eSubTag.TYPE], GetRouteTo(room), itemTemplate);

			Lines temp = new Lines();

			if (categories.Count > 1)
			{
				foreach (var item in categories)
				{
					foreach (VirtualObject_Base item2 in item.Value)
					{
						templateIC = GetTemplateCard(section, item2 as VirtualObject_Category);
						string tmpItem = GetCard(templateIC, item2);

						temp.Add(tmpItem);
					}
				}

				itemTemplate = Templates[eTemplatesFile.Index_TabPage].GetContents(SubTags[eSubTag.LIST], temp.JoinNewLine, itemTemplate);

				tabs.Add(itemTemplate);
			}

			#endregion

			// Clearing temp keeps the All tab's cards out of the per-category tabs. It is cleared
			// again for each category below.
			temp.Clear();

			#region Type Object

			foreach (var item in categories)
			{
				itemTemplate = Templates[eTemplatesFile.Index_TabPage].GetContents(SubTags[eSubTag.NAME], CategoriesDefine.GetItem(item.Key).Description);
				itemTemplate = Templates[eTemplatesFile.Index_TabPage].GetContents(SubTags[eSubTag.TYPE], GetRouteTo(room), itemTemplate);

				temp.Clear();

				// Items are cast to VirtualObject_Category here, so every item in a split bucket
				// must be of that type.
				foreach (VirtualObject_Category item2 in item.Value)
				{
					templateIC = GetTemplateCard(section, item2);
					string tmpItem = GetCard(templateIC, item2);

					temp.Add(tmpItem);
				}

				itemTemplate = Templates[eTemplatesFile.Index_TabPage].GetContents(SubTags[eSubTag.LIST], temp.JoinNewLine, itemTemplate);

				tabs.Add(itemTemplate);
			}

			#endregion

			string tmpTabs = Templates[eTemplatesFile.Index_TabControl].GetContents(SubTags[eSubTag.NAME], section);
			tmpTabs = Templates[eTemplatesFile.Index_TabControl].GetContents(SubTags[eSubTag.LIST], tabs.JoinNewLine, tmpTabs);
			ret = Templates[template].GetContents(SubTags[eSubTag.LIST], tmpTabs, ret);

			return ret;
		}

		/// <summary>
		/// Maps a section, plus for dashboard and categories the item, to a card template.
		/// Unmatched cases return a new, empty TemplateBase: a dashboard item that is not a
		/// VirtualObject_Home, a non-category item, a device type not listed below, or any other
		/// section.
		/// </summary>
		private TemplateBase GetTemplateCard(eSection section, object data = null)
		{
			switch (section)
			{
				case eSection.dashboard:
					VirtualObject_Home item = data as VirtualObject_Home;
					if (item != null)
					{
						// A home item whose id is Guid.Empty gets the card without a button.
						if (object.Equals(item.id, Guid.Empty))
						{
							return Templates[eTemplatesFile.Index_Dashboard_NoButton_Card];
						}
						else
						{
							return Templates[eTemplatesFile.Index_Dashboard_Card];
						}
					}
					break;
				case eSection.areas:
					return Templates[eTemplatesFile.Index_Areas_Card];
				case eSection.rooms:
					return Templates[eTemplatesFile.Index_Rooms_Card];
				case eSection.categories:
					VirtualObject_Category itemc = data as VirtualObject_Category;
					if (itemc != null)
					{
						// The device card depends only on Info.Type. Several types can share one
						// card, as the switch group shows.
						switch (itemc.Info.Type)
						{
							#region Light

							case eTypeObject.Light_Dimmer:
								//Light Dimmer
								return Templates[eTemplatesFile.Index_Category_Light_Dimmer_Card];
							case eTypeObject.Light_RGB:
								//Light Color
								return Templates[eTemplatesFile.Index_Category_Light_RGB_Card];
							case eTypeObject.Light_OnOff:
								//Light Color Temperature
								return Templates[eTemplatesFile.Index_Category_Light_Card];

							#endregion

							#region Switch

							case eTypeObject.Motor_Fan:
							case eTypeObject.Boiler:
							case eTypeObject.Oven:
							case eTypeObject.Irrigation:
							case eTypeObject.Fan:
							case eTypeObject.Power_Plug:
							case eTypeObject.AcusticSiren:
							case eTypeObject.Virtual_Load:
								//Switch
								return Templates[eTemplatesFile.Index_Category_Switch_Card];

							#endregion

							#region Sensor

							// Sensor items must carry SpecificData_Trigger. Otherwise the as cast
							// gives null and reading Trigger throws. Trigger true selects the
							// trigger card.
							case eTypeObject.Temperature:
							case eTypeObject.Current:
							case eTypeObject.Luminosity:
							case eTypeObject.Presence:

								//Sensor
								SpecificData_Trigger specificData = itemc.SpecificData as SpecificData_Trigger;
								if (specificData.Trigger)
								{
									return Templates[eTemplatesFile.Index_Category_Sensor_Trigger_Card];
								}
								else
								{
									return Templates[eTemplatesFile.Index_Category_Sensor_Card];
								}

							#endregion

							#region Shade

							case eTypeObject.Shade:

								//Shade
								return Templates[eTemplatesFile.Index_Category_Shade_Card];

							#endregion

							#region Button

							case eTypeObject.Lock:
								//Button
								return Templates[eTemplatesFile.Index_Category_Button_Card];

							#endregion
						}
					}
					break;
				case eSection.scenarios:
					return Templates[eTemplatesFile.Index_Scenarios_Card];
				case eSection.alarms:
					return Templates[eTemplatesFile.Index_Alarms_Card];
			}

			return new TemplateBase();
		}

		/// <summary>
		/// Fills nine subtags in sequence, each call working on the previous result. COMMENT
		/// receives the uppercased name, so "kitchen" becomes "KITCHEN", and NAME takes Desc while
		/// DESCRIPTION takes DescExtra.
		/// </summary>
		private string GetCard(TemplateBase itemT, VirtualObject_Base item)
		{
			string itemTemplate = itemT.GetContents(SubTags[eSubTag.COMMENT], item.name.ToString().ToUpper());
			itemTemplate = itemT.GetContents(SubTags[eSubTag.NAME], item.Desc, itemTemplate);
			itemTemplate = itemT.GetContents(SubTags[eSubTag.DESCRIPTION], item.DescExtra, itemTemplate);
			itemTemplate = itemT.GetContents(SubTags[eSubTag.ROUTE_TO], item.routeTo, itemTemplate);
			itemTemplate = itemT.GetContents(SubTags[eSubTag.BUTTON_TEXT], item.button_text, itemTemplate);
			itemTemplate = itemT.GetContents(SubTags[eSubTag.ICON], item.icon_name, itemTemplate);
			itemTemplate = itemT.GetContents(SubTags[eSubTag.CLASS], item.className, itemTemplate);
			itemTemplate = itemT.GetContents(SubTags[eSubTag.ID], item.id, itemTemplate);
			itemTemplate = itemT.GetContents(SubTags[eSubTag.SUMMARY_ID], item.summaryId, itemTemplate);

			return itemTemplate;
		}

		/// <summary>
		/// Searches the categories section for groups whose Category equals the argument. Matching
		/// uses the item's exact runtime type, so subclasses of the requested type do not count.
		/// </summary>
		private bool Contains(eCategories category, Type type)
		{
			IndexSection section = m_item.Sections[eSection.categories];
			foreach (VirtualObject_Types itemT in section.Items)
			{
				if (object.Equals(itemT.Category, category))
				{
					foreach (VirtualObject_Category item in itemT.Items)
					{
						if (item.GetType() == type)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// True when a VirtualObject_Category_Current sits in a Sensors group. The consumptions
		/// menu entry and the consumptions section both depend on this check.
		/// </summary>
		private bool ContainsTA()
		{
			return Contains(eCategories.Sensors, typeof(VirtualObject_Category_Current));
		}

		/// <summary>
		/// Counts the alarms section's items. GetLoadOnly, by contrast, looks for the Alarms
		/// category inside the categories section.
		/// </summary>
		private bool ContainsAlarm()
		{
			var alarms = m_item.Sections[eSection.alarms];
			return !(alarms.Items.Count == 0);
		}

		/// <summary>
		/// The categories menu entry follows the section's Enable flag, not how many items it has.
		/// </summary>
		private bool ContainsCategories()
		{
			return m_item.Sections[eSection.categories].Enable;
		}

		/// <summary>
		/// The areas menu entry appears only when the areas section has at least one item.
		/// </summary>
		private bool ContainsAreas()
		{
			var areas = m_item.Sections[eSection.areas];
			return !(areas.Items.Count == 0);
		}

		private bool ContainsScenarios()
		{
			var scenarios = m_item.Sections[eSection.scenarios];
			return !(scenarios.Items.Count == 0);
		}

		#region MenuConsumption

		/// <summary>
		/// Emits the unfilled consumptions menu template only when ContainsTA finds a current
		/// sensor.
		/// </summary>
		private string GetMenuItemConsumptions()
		{
			if (ContainsTA())
			{
				TemplateBase template = Templates[eTemplatesFile.Index_MenuItem_Consumptions];
				return template.GetContentsBase();
			}
			return string.Empty;
		}

		/// <summary>
		/// Walks the Sensors groups of the categories section. Each item whose SpecificData is a
		/// SpecificData_Trigger_Current adds one daily, one monthly and one yearly card, and the
		/// three lists fill LIST_DAILY, LIST_MONTHLY and LIST_YEARLY of Index_Consumptions. Items
		/// are picked here by SpecificData type, while ContainsTA tests the item class.
		/// </summary>
		private string GetConsumptions()
		{
			if (ContainsTA())
			{
				IndexSection section = m_item.Sections[eSection.categories];
				TemplateBase templateConsumption = Templates[eTemplatesFile.Index_Consumptions];

				TemplateBase templateConsumptionDaily = Templates[eTemplatesFile.Index_Consumptions_Daily_Card];
				Lines listDaily = new Lines();

				TemplateBase templateConsumptionMonthly = Templates[eTemplatesFile.Index_Consumptions_Montly_Card];
				Lines listMonthly = new Lines();

				TemplateBase templateConsumptionYearly = Templates[eTemplatesFile.Index_Consumptions_Yearly_Card];
				Lines listYearly = new Lines();

				VirtualObject_Category item;
				SpecificData_Trigger_Current specificData;

				foreach (VirtualObject_Types itemT in section.Items)
				{
					if (object.Equals(itemT.Category, eCategories.Sensors))
					{
						foreach (VirtualObject_Base itemVO in itemT.Items)
						{
							item = itemVO as VirtualObject_Category;
							specificData = item.SpecificData as SpecificData_Trigger_Current;
							if (specificData != null)
							{
								listDaily.Add(CompileTemplate(templateConsumptionDaily, item, specificData));
								listMonthly.Add(CompileTemplate(templateConsumptionMonthly, item, specificData));
								listYearly.Add(CompileTemplate(templateConsumptionYearly, item, specificData));
							}
						}
					}
				}

				string ret = templateConsumption.GetContents(SubTags[eSubTag.LIST_DAILY], listDaily.JoinNewLine);
				ret = templateConsumption.GetContents(SubTags[eSubTag.LIST_MONTHLY], listMonthly.JoinNewLine, ret);
				ret = templateConsumption.GetContents(SubTags[eSubTag.LIST_YEARLY], listYearly.JoinNewLine, ret);

				return ret;
			}
			return string.Empty;
		}

		/// <summary>
		/// Fills NAME with Desc, DESCRIPTION with DescExtra and VARIABLE_ID with the sensor's
		/// ComparerVariable.
		/// </summary>
		private object CompileTemplate(TemplateBase template, VirtualObject_Category item, SpecificData_Trigger_Current specificData)
		{
			string ret = template.GetContents(SubTags[eSubTag.NAME], item.Desc);
			ret = template.GetContents(SubTags[eSubTag.DESCRIPTION], item.DescExtra, ret);
			ret = template.GetContents(SubTags[eSubTag.VARIABLE_ID], specificData.ComparerVariable, ret);

			return ret;
		}
		#endregion

		#region MenuAlarm

		/// <summary>
		/// Each menu method below follows the same pattern: the unfilled menu template when its
		/// Contains check passes, otherwise an empty string that leaves the marker with no content.
		/// </summary>
		private string GetMenuItemAlarms()
		{
			if (ContainsAlarm())
			{
				TemplateBase template = Templates[eTemplatesFile.Index_MenuItem_Alarms];
				return template.GetContentsBase();
			}
			return string.Empty;
		}
		#endregion

		#region MenuCategory

		private string GetMenuItemCategories()
		{
			if (ContainsCategories())
			{
				TemplateBase template = Templates[eTemplatesFile.Index_MenuItem_Categories];
				return template.GetContentsBase();
			}
			return string.Empty;
		}
		#endregion
		#region MenuArea

		private string GetMenuItemAreas()
		{
			if (ContainsAreas())
			{
				TemplateBase template = Templates[eTemplatesFile.Index_MenuItem_Areas];
				return template.GetContentsBase();
			}
			return string.Empty;
		}
		#endregion
		#region MenuScenario

		/// <summary>
		/// The scenarios menu entry appears only when the scenarios section has at least one item.
		/// </summary>
		private string GetMenuItemScenarios()
		{
			if (ContainsScenarios())
			{
				TemplateBase template = Templates[eTemplatesFile.Index_MenuItem_Scenarios];
				return template.GetContentsBase();
			}
			return string.Empty;
		}
		#endregion

		#endregion
	}
}
