/*
 * Builds the text of the virtual-objects gateway script by replacing the placeholder lines listed
 * in Tags with content generated from the user-interface engine held in SelectedObject.
 * TagsReplace calls three generators. One serializes the floor and room tree into a JSON-like
 * plant description through the nested Plant class. One emits a definition per virtual object from
 * the categories section. One emits summary cards for the dashboard, rooms, areas, scenarios and
 * alarms sections. Every piece of text comes from chained GetContents calls on templates from
 * Templates, each call filling one sub-tag from SubTags into the text returned by the previous
 * call.
 */
namespace LannoTro.Gateway {
    using System;
    using System.Collections.Generic;
    using ObvaRo.Json;
    using ObvaRo.Enum;
    using static ObvaRo.Enum.Tables;
    using ObvaRo.Data;
    using ObvaRo.Data.UserInterfaceWeb;
    using ObvaRo.Data.UserInterfaceWeb.Engine;
    using LannoTro.Gateway.Base;

    /// <summary>
    /// Generates the virtual-objects gateway file; SelectedObject must hold an
    /// IUserInterfaceManager before TagsReplace is read, because every section property below goes
    /// through it.
    /// </summary>
    public class VirtualObjectsJs : TemplateBase {

        #region INHERITS

        /// <summary>
        /// Tells the gateway layer which kind of generated file this template produces.
        /// </summary>
        public override ObvaRo.Data.Gateway.eGatewayFile GetGatewayFileType() {
            return ObvaRo.Data.Gateway.eGatewayFile.VirtualObjects;
        }

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Re-evaluated on every access, with no caching; the `as` cast gives null when
        /// SelectedObject is not an IUserInterfaceManager, and Selections then throws
        /// NullReferenceException.
        /// </summary>
        IUserInterfaceManager UserInterfaceEngine {
            get {
                return SelectedObject as IUserInterfaceManager;
            }
        }
        /// <summary>
        /// Section list of the engine's index, looked up by eSection key in the section properties
        /// below.
        /// </summary>
        IndexSectionList Selections {
            get {
                return UserInterfaceEngine.Index.Sections;
            }
        }
        /// <summary>
        /// Each section property uses `as`, so a section stored under the key with another type
        /// yields null instead of a cast exception; the generators then fail when they read its
        /// Items.
        /// </summary>
        Section_Dashboard Dashboard {
            get {
                return Selections[eSection.dashboard] as Section_Dashboard;
            }
        }
        Section_Areas Areas {
            get {
                return Selections[eSection.areas] as Section_Areas;
            }
        }
        Section_Rooms Rooms {
            get {
                return Selections[eSection.rooms] as Section_Rooms;
            }
        }
        Section_Categories Categories {
            get {
                return Selections[eSection.categories] as Section_Categories;
            }
        }
        Section_Scenarios Scenarios {
            get {
                return Selections[eSection.scenarios] as Section_Scenarios;
            }
        }
        Section_Alarms Alarms {
            get {
                return Selections[eSection.alarms] as Section_Alarms;
            }
        }
        /// <summary>
        /// Built once and cached in m_tags; the keys must match those added in TagsReplace, and the
        /// values are the literal comment lines in the template that get replaced.
        /// </summary>
        public override Dictionary<object, string> Tags {
            get {
                if (m_tags == null) {
                    m_tags = new Dictionary<object, string>();

                    m_tags.Add(eTags.PRILETIX_PLANT, "// [PRILETIX_PLANT]");
                    m_tags.Add(eTags.PRILETIX_VIRTUAL_OBJECTS, "// [PRILETIX_VIRTUAL_OBJECTS]");
                    m_tags.Add(eTags.SUMMARY_CARDS, "// [SUMMARY_CARDS]");
                }

                return m_tags;
            }
        }
        /// <summary>
        /// Every read regenerates all three contents from scratch, walking the whole section data,
        /// and adds them to the base dictionary; Dictionary.Add throws ArgumentException if that
        /// dictionary already holds one of these keys.
        /// </summary>
        public override Dictionary<object, string> TagsReplace {
            get {
                Dictionary<object, string> tagsReplace = base.TagsReplace;

                tagsReplace.Add(eTags.PRILETIX_PLANT, GetContentsPlan());
                tagsReplace.Add(eTags.PRILETIX_VIRTUAL_OBJECTS, GetContentsVirtualObjects());
                tagsReplace.Add(eTags.SUMMARY_CARDS, GetContentsSummaryCard());

                return tagsReplace;
            }
        }

        #endregion

        #region METHODS

        /// <summary>
        /// The rooms section's items are the floors, whose children are rooms; Plant turns that
        /// tree into the nested plant text.
        /// </summary>
        private string GetContentsPlan() {
            BaseDataGUIList floors = Rooms.Items;

            Plant plant = new Plant(floors);
            return plant.ToJson();
        }
        /// <summary>
        /// Emits one definition per virtual object, grouped by category: the All group is skipped,
        /// the Alarms group collapses into a single combined element, and every other group yields
        /// one element per item built from the base element template plus a type-specific
        /// functionality block.
        /// </summary>
        private string GetContentsVirtualObjects() {
            Lines lines = new Lines();
            string temp;
            TemplateBase element;
            bool hasPD;
            string functionality;
            SpecificData_Trigger triggerSubstraction;
            SpecificData_Trigger triggerAdding;
            SpecificData_Shade specificData_Shade;

            // Categories.Items holds one VirtualObject_Types group per category, each carrying its
            // own item list.
            foreach (VirtualObject_Types groupItem in Categories.Items) {
                // The All group produces no output here; its items are only emitted through their
                // own categories.
                if (groupItem.Category.Equals(eCategories.All)) {
                } else if (groupItem.Category.Equals(eCategories.Alarms)) {
                    // The alarm helper needs at least one item, because it takes its template and
                    // header fields from the first element of the list, so empty groups are
                    // skipped.
                    if (groupItem.Items.Count != 0) {
                        lines.Add(GetContentsVirtualObjectAlarm(groupItem.Items));
                    }
                }
                else {
                    foreach (VirtualObject_Category item in groupItem.Items) {
                        // Reset so each object's header chain starts from a null accumulator
                        // instead of the previous object's text.
                        temp = null;

                        // Header fields go into the generic element template; the type-specific
                        // template picked by the switch is used only for the functionality block.
                        element = Templates[eTemplatesFile.VirtualObjects_Element];
                        temp = element.GetContents(SubTags[eSubTag.COMMENT], item.Desc.ToUpper(), temp);

                        temp = element.GetContents(SubTags[eSubTag.ID], item.ID, temp);
                        // Type, VO type and VO group are written as descriptions looked up in
                        // their define tables, not as raw enum values.
                        temp = element.GetContents(SubTags[eSubTag.TYPE], TypeObjectDefine.GetItem(item.Type).DescriptionExtra, temp);
                        temp = element.GetContents(SubTags[eSubTag.VOTYPE], VOTypeDefine.GetItem(item.VOType).Description, temp);
                        temp = element.GetContents(SubTags[eSubTag.VOGROUP], VOGroupDefine.GetItem(item.VOGroup).Description, temp);
                        temp = element.GetContents(SubTags[eSubTag.VOVERSION], item.VOVersion, temp);

                        temp = element.GetContents(SubTags[eSubTag.NAME], item.Desc, temp);
                        temp = element.GetContents(SubTags[eSubTag.DESCRIPTION], item.DescExtra, temp);
                        temp = element.GetContents(SubTags[eSubTag.READ_INTERVAL], item.readInterval, temp);

                        // Computed once per item and passed to each Compile_WriteRequestVO call
                        // below, together with both the value placeholder and the PD placeholder.
                        hasPD = item.GetCalcolatePeripheralData();

                        // Stays empty for any type the switch does not list, so such objects get
                        // an empty DATA block.
                        functionality = string.Empty;
                        switch (item.Type) {
                            // Dimmer read and write requests both use the intensity entry; the
                            // write uses the intensity placeholder for the value and the
                            // scaledIntensity placeholder for PD.
                            case eTypeObject.Light_Dimmer:
                                element = Templates[eTemplatesFile.VirtualObjects_Element_Light_Dimmer];
                                functionality = element.GetContents(SubTags[eSubTag.READ_REQUEST]
                                                                                    , Compile_ReadRequestVO(item.ReadRequests.Items[eValue.intensity])
                                                                                    );
                                functionality = element.GetContents(SubTags[eSubTag.WRITE_REQUEST]
                                                                                    , Compile_WriteRequestVO(item.WriteRequests.Items[eValue.intensity], FNC_VALUE_INTENSITY, FNC_PD_INTENSITY, hasPD, item.Type)
                                                                                    , functionality);
                                break;
                            // RGB passes the whole request collections instead of one entry, since
                            // colour uses several channels.
                            case eTypeObject.Light_RGB:
                                element = Templates[eTemplatesFile.VirtualObjects_Element_Light_RGB];
                                functionality = element.GetContents(SubTags[eSubTag.READ_REQUEST], Compile_ReadRequestVO_RGB(item.ReadRequests));
                                functionality = element.GetContents(SubTags[eSubTag.WRITE_REQUEST], Compile_WriteRequestVO_RGB(item.WriteRequests, hasPD, item.Type), functionality);
                                break;
                            case eTypeObject.Light_OnOff:
                                element = Templates[eTemplatesFile.VirtualObjects_Element_Light_OnOff];
                                functionality = element.GetContents(SubTags[eSubTag.READ_REQUEST]
                                                                                    , Compile_ReadRequestVO(item.ReadRequests.Items[eValue.status])
                                                                                    );
                                functionality = element.GetContents(SubTags[eSubTag.WRITE_REQUEST]
                                                                                    , Compile_WriteRequestVO(item.WriteRequests.Items[eValue.status], FNC_VALUE_STATUS, FNC_PD_STATUS, hasPD, item.Type)
                                                                                    , functionality);
                                break;
                            // All these relay-like types share one template and differ only in
                            // icon and request data; each uses the status entry for both reading
                            // and writing.
                            case eTypeObject.Motor_Fan:
                            case eTypeObject.Boiler:
                            case eTypeObject.Oven:
                            case eTypeObject.Irrigation:
                            case eTypeObject.Fan:
                            case eTypeObject.Power_Plug:
                            case eTypeObject.AcusticSiren:
                            case eTypeObject.Virtual_Load:
                                element = Templates[eTemplatesFile.VirtualObjects_Element_Relay];
                                functionality = element.GetContents(SubTags[eSubTag.ICON], item.icon_name);
                                functionality = element.GetContents(SubTags[eSubTag.READ_REQUEST]
                                                                                    , Compile_ReadRequestVO(item.ReadRequests.Items[eValue.status])
                                                                                    , functionality);
                                functionality = element.GetContents(SubTags[eSubTag.WRITE_REQUEST]
                                                                                    , Compile_WriteRequestVO(item.WriteRequests.Items[eValue.status], FNC_VALUE_STATUS, FNC_PD_STATUS, hasPD, item.Type)
                                                                                    , functionality);
                                break;

                            // Lock has no read request; its name slot gets the unlock value
                            // description, and its write request passes the literal "1" for both
                            // value and PD in place of the placeholder strings.
                            case eTypeObject.Lock:
                                element = Templates[eTemplatesFile.VirtualObjects_Element_Relay_Door];
                                functionality = element.GetContents(SubTags[eSubTag.NAME]
                                                                                    , ValueDefine.GetItem(eValue.unlock).Description
                                                                                    );
                                functionality = element.GetContents(SubTags[eSubTag.WRITE_REQUEST]
                                                                                    , Compile_WriteRequestVO(item.WriteRequests.Items[eValue.status], "1", "1" ,hasPD, item.Type)
                                                                                    , functionality);
                                break;
                            // Sensors take their range and trigger data from SpecificData, with an
                            // optional second trigger in SpecificData2.
                            case eTypeObject.Luminosity:
                            case eTypeObject.Presence:
                            case eTypeObject.Current:
                            case eTypeObject.Temperature:
                                element = Templates[eTemplatesFile.VirtualObjects_Element_Sensor];
                                triggerSubstraction = item.SpecificData as SpecificData_Trigger;
                                triggerAdding = item.SpecificData2 as SpecificData_Trigger;

                                // Refresh is expected to populate SpecificData; if it still yields
                                // no SpecificData_Trigger, the GetMin call below throws
                                // NullReferenceException.
                                if (triggerSubstraction == null) {
                                    item.Refresh();
                                    triggerSubstraction = item.SpecificData as SpecificData_Trigger;
                                }
                                // The min and max depend on the engine's extra info, so the same
                                // trigger can yield different bounds for different engines.
                                functionality = element.GetContents(SubTags[eSubTag.VALUE_MIN], triggerSubstraction.GetMin(UserInterfaceEngine.ExtraInfo));
                                functionality = element.GetContents(SubTags[eSubTag.VALUE_MAX], triggerSubstraction.GetMax(UserInterfaceEngine.ExtraInfo), functionality);
                                functionality = element.GetContents(SubTags[eSubTag.STEPPING], triggerSubstraction.GetStepping(), functionality);
                                functionality = element.GetContents(SubTags[eSubTag.PRECISION], triggerSubstraction.Precision, functionality);

                                // The second trigger's ID is written only when it exists and
                                // IsDefined(false) holds; otherwise the slot is filled with an
                                // empty string so the placeholder is still replaced.
                                if (triggerAdding != null && triggerAdding.IsDefined(false)) {
                                    functionality = element.GetContents(SubTags[eSubTag.TRIGGER_ID], triggerAdding.ID, functionality);
                                } else {
                                    functionality = element.GetContents(SubTags[eSubTag.TRIGGER_ID], string.Empty, functionality);
                                }

                                functionality = element.GetContents(SubTags[eSubTag.TRIGGER_REQUEST]
                                                                                    , Compile_SpecificData_Sensor(triggerSubstraction, UserInterfaceEngine.ExtraInfo)
                                                                                    , functionality);

                                // This TYPE goes into the sensor functionality block and carries
                                // the trigger's type, separate from the object type in the header.
                                functionality = element.GetContents(SubTags[eSubTag.TYPE], triggerSubstraction.Type, functionality);

                                functionality = element.GetContents(SubTags[eSubTag.READ_REQUEST]
                                                                                    , Compile_ReadRequestVO(item.ReadRequests.Items[eValue.sensor])
                                                                                    , functionality);
                                break;
                            // Shade gets the same refresh-and-retry treatment as sensors for its
                            // SpecificData_Shade.
                            case eTypeObject.Shade:
                                element = Templates[eTemplatesFile.VirtualObjects_Element_Shade];
                                specificData_Shade = item.SpecificData as SpecificData_Shade;

                                if (specificData_Shade == null) {
                                    item.Refresh();
                                    specificData_Shade = item.SpecificData as SpecificData_Shade;
                                }
                                functionality = element.GetContents(SubTags[eSubTag.MAX_RUN_TIME_IN_SECONDS], specificData_Shade.MaxRunTimeInSeconds);
                                // Position is read from the percentage entry, while movement uses
                                // two separate write requests for the up and down relays.
                                functionality = element.GetContents(SubTags[eSubTag.READ_REQUEST]
                                                                                    , Compile_ReadRequestVO(item.ReadRequests.Items[eValue.percentuage])
                                                                                    , functionality);
                                functionality = element.GetContents(SubTags[eSubTag.WRITE_REQUEST_UP]
                                                                                    , Compile_WriteRequestVO(item.WriteRequests.Items[eValue.releUp], FNC_VALUE_ACTION, FNC_PD_ACTION, hasPD, item.Type)
                                                                                    , functionality);
                                functionality = element.GetContents(SubTags[eSubTag.WRITE_REQUEST_DOWN]
                                                                                    , Compile_WriteRequestVO(item.WriteRequests.Items[eValue.releDown], FNC_VALUE_ACTION, FNC_PD_ACTION, hasPD, item.Type)
                                                                                    , functionality);
                                break;
                        }
                        // The finished functionality block goes into the DATA slot of this
                        // object's text, which was started from the generic element template.
                        temp = element.GetContents(SubTags[eSubTag.DATA], functionality, temp);

                        lines.Add(temp);

                    }
                    }
            }
            // The joined text of all objects replaces the virtual-objects placeholder.
            return lines.JoinList;
        }
        /// <summary>
        /// Merges every alarm item into one element: header fields are filled once, read requests
        /// from all items are collected, and the joined requests go into the alarm template's
        /// READ_REQUEST slot.
        /// </summary>
        private string GetContentsVirtualObjectAlarm(BaseDataGUIList list) {
            Lines lines = new Lines();
            Lines readRequest = new Lines();
            string temp = null;
            TemplateBase element;

            // The list must not be empty; element is assigned only inside the loop, and the DATA
            // call after it dereferences element.
            element = null;
            foreach (VirtualObject_Category item in list) {
                // The null check makes the header run only for the first item, so the output holds
                // one header however many alarms there are.
                if (element == null) {
                    element = Templates[eTemplatesFile.VirtualObjects_Element];
                    // Comment, ID, name and description come from the alarm category's static
                    // values, while type, VO fields and read interval are taken from the first
                    // item.
                    temp = element.GetContents(SubTags[eSubTag.COMMENT], VirtualObject_Category_Alarm.GetStaticName().ToUpper(), null);
                    temp = element.GetContents(SubTags[eSubTag.ID], VirtualObject_Category_Alarm.GetStaticID(), temp);
                    temp = element.GetContents(SubTags[eSubTag.TYPE], TypeObjectDefine.GetItem(item.Type).DescriptionExtra, temp);
                    temp = element.GetContents(SubTags[eSubTag.VOTYPE], VOTypeDefine.GetItem(item.VOType).Description, temp);
                    temp = element.GetContents(SubTags[eSubTag.VOGROUP], VOGroupDefine.GetItem(item.VOGroup).Description, temp);
                    temp = element.GetContents(SubTags[eSubTag.VOVERSION], item.VOVersion, temp);

                    temp = element.GetContents(SubTags[eSubTag.NAME], VirtualObject_Category_Alarm.GetStaticName(), temp);
                    temp = element.GetContents(SubTags[eSubTag.DESCRIPTION], VirtualObject_Category_Alarm.GetStaticDescription(), temp);
                    temp = element.GetContents(SubTags[eSubTag.READ_INTERVAL], item.readInterval, temp);
                }

                // Runs for every item, so three alarms give three read-request lines in the
                // combined element.
                readRequest.Add(Compile_ReadRequestVO_Alarm(item, item.ReadRequests.Items[eValue.alarm]));
            }

            string functionality = string.Empty;
            TemplateBase template = Templates[eTemplatesFile.VirtualObjects_Element_Alarm];
            functionality = template.GetContents(SubTags[eSubTag.READ_REQUEST]
                                                        , readRequest.JoinList);

            // element here is still the generic element template from the first iteration.
            temp = element.GetContents(SubTags[eSubTag.DATA], functionality, temp);
            lines.Add(temp);

            return lines.JoinList;
        }
        /// <summary>
        /// Builds one card per entry of the dashboard, rooms, areas, scenarios and alarms sections,
        /// in that order. Each card fills LIST with one display element per child and DATA with one
        /// read entry per child that has data.
        /// </summary>
        private string GetContentsSummaryCard() {
            string content = string.Empty;
            Lines contents = new Lines();
            BaseDataGUIList floors = Dashboard.Items;

            // Dashboard items are cards whose children are VirtualObject_Home_Item entries.
            foreach (BaseDataGUI item in floors) {
                content = Templates[eTemplatesFile.VirtualObjects_SummaryCard].GetContents(SubTags[eSubTag.ID], item.summaryId);
                content = Templates[eTemplatesFile.VirtualObjects_SummaryCard].GetContents(SubTags[eSubTag.COMMENT], item.name.ToString().ToUpper(), content);

                Lines homes = new Lines();

                BaseDataGUIList homeItems = (item as IBaseDataGUIItems).Items;
                foreach (VirtualObject_Home_Item home in homeItems) {
                    // Homes with an empty DataList are skipped here and in the second pass, so the
                    // LIST and DATA entries stay in step.
                    if (home.DataList.Count != 0) {
                        string element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.NAME], home.name);
                        element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.ID], home.ID, element);
                        element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.BOOL], true, element);
                        element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.ICON], home.icon_name, element);
                        // The "..." value is what the card shows before its data is read.
                        element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.VALUE], "...", element);
                        homes.Add(element);
                    }
                }
                content = Templates[eTemplatesFile.VirtualObjects_SummaryCard].GetContents(SubTags[eSubTag.LIST], homes.JoinList, content);

                // A fresh Lines collects the data entries for DATA, separate from the display
                // entries already placed in LIST.
                homes = new Lines();

                foreach (VirtualObject_Home_Item home in homeItems) {
                    if (home.DataList.Count != 0) {
                        string element = string.Empty;
                        element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Data].GetContents(SubTags[eSubTag.ID], home.ID);
                        element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Data].GetContents(SubTags[eSubTag.TYPE], home.GetOperator(), element);
                        element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Data].GetContents(SubTags[eSubTag.DATA], home.GetDataRead(), element);
                        element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Data].GetContents(SubTags[eSubTag.COMMENT], home.name.ToString().ToUpper(), element);
                        homes.Add(element);
                    }
                }
                content = Templates[eTemplatesFile.VirtualObjects_SummaryCard].GetContents(SubTags[eSubTag.DATA], homes.JoinList, content);
                contents.Add(content);
            }

            // Rooms are nested one level deeper than the other sections: floors first, then one
            // card per room.
            floors = Rooms.Items;
            foreach (IBaseDataGUIItems floor in floors) {
                BaseDataGUIList rooms = floor.Items;
                foreach (BaseDataGUI room in rooms) {
                    content = Templates[eTemplatesFile.VirtualObjects_SummaryCard].GetContents(SubTags[eSubTag.ID], room.summaryId);
                    content = Templates[eTemplatesFile.VirtualObjects_SummaryCard].GetContents(SubTags[eSubTag.COMMENT], room.name.ToString().ToUpper(), content);

                    Lines roomData = new Lines();
                    BaseDataGUIList categories = (room as IBaseDataGUIItems).Items;
                    // Every category appears in the room's list, readable or not; only readable
                    // ones get an ID, a true flag and the "..." placeholder.
                    foreach (VirtualObject_Category category in categories) {
                        string element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.NAME], category.name);
                        if (category.HasRequest(eRequest.read)) {
                            element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.ID], category.ID, element);
                            element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.BOOL], true, element);
                            element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.VALUE], "...", element);
                        } else {
                            element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.ID], string.Empty, element);
                            element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.BOOL], false, element);
                            element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.VALUE], "", element);
                        }
                        element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.ICON], category.icon_name, element);
                        roomData.Add(element);
                    }
                    content = Templates[eTemplatesFile.VirtualObjects_SummaryCard].GetContents(SubTags[eSubTag.LIST], roomData.JoinList, content);

                    roomData = new Lines();
                    // Only categories with a read request get a data entry, so a room with none
                    // ends up with an empty DATA block.
                    foreach (VirtualObject_Category category in categories) {
                        if (category.HasRequest(eRequest.read)) {
                            string element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Data].GetContents(SubTags[eSubTag.ID], category.ID);
                            element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Data].GetContents(SubTags[eSubTag.TYPE], category.GetOperator(), element);
                            element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Data].GetContents(SubTags[eSubTag.DATA], category.GetDataRead(), element);
                            element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Data].GetContents(SubTags[eSubTag.COMMENT], category.name.ToString().ToUpper(), element);
                            roomData.Add(element);
                        }
                    }

                    content = Templates[eTemplatesFile.VirtualObjects_SummaryCard].GetContents(SubTags[eSubTag.DATA], roomData.JoinList, content);
                    contents.Add(content);
                }
            }

            // Area children are VirtualObject_Area_Item entries; ShowSameElement(eRequest.read)
            // filters both passes alike.
            floors = Areas.Items;
            foreach (BaseDataGUI room in floors) {
                content = Templates[eTemplatesFile.VirtualObjects_SummaryCard].GetContents(SubTags[eSubTag.ID], room.summaryId);
                content = Templates[eTemplatesFile.VirtualObjects_SummaryCard].GetContents(SubTags[eSubTag.COMMENT], room.name.ToString().ToUpper(), content);

                Lines roomData = new Lines();
                BaseDataGUIList categories = (room as IBaseDataGUIItems).Items;
                foreach (VirtualObject_Area_Item category in categories) {
                    if (category.ShowSameElement(eRequest.read)) {
                        string element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.NAME], category.name);
                        element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.ID], category.ID, element);
                        element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.BOOL], true, element);
                        element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.ICON], category.icon_name, element);
                        element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.VALUE], "...", element);
                        roomData.Add(element);
                    }
                }

                content = Templates[eTemplatesFile.VirtualObjects_SummaryCard].GetContents(SubTags[eSubTag.LIST], roomData.JoinList, content);

                roomData = new Lines();
                foreach (VirtualObject_Area_Item category in categories) {
                    if (category.ShowSameElement(eRequest.read)) {
                        string element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Data].GetContents(SubTags[eSubTag.ID], category.ID);
                        element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Data].GetContents(SubTags[eSubTag.TYPE], category.GetOperator(), element);
                        element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Data].GetContents(SubTags[eSubTag.DATA], category.GetDataRead(), element);
                        element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Data].GetContents(SubTags[eSubTag.COMMENT], category.name.ToString().ToUpper(), element);
                        roomData.Add(element);
                    }
                }

                content = Templates[eTemplatesFile.VirtualObjects_SummaryCard].GetContents(SubTags[eSubTag.DATA], roomData.JoinList, content);
                contents.Add(content);
            }

            // Scenario cards use their own template and fill only ID, COMMENT and LIST, with no
            // DATA block.
            floors = Scenarios.Items;
            foreach (BaseDataGUI room in floors) {
                content = Templates[eTemplatesFile.VirtualObjects_Scenario].GetContents(SubTags[eSubTag.ID], room.summaryId);
                content = Templates[eTemplatesFile.VirtualObjects_Scenario].GetContents(SubTags[eSubTag.COMMENT], room.name.ToString().ToUpper(), content);

                Lines roomData = new Lines();
                BaseDataGUIList categories = (room as IBaseDataGUIItems).Items;
                foreach (VirtualObject_Item category in categories) {
                    // Delay steps of a scenario are left out of its list; every other step shows
                    // name and icon with an empty value.
                    if (!(category.Data is VirtualObject_Delay)) {
                        string element = Templates[eTemplatesFile.VirtualObjects_Scenario_Element].GetContents(SubTags[eSubTag.NAME], category.name);
                        element = Templates[eTemplatesFile.VirtualObjects_Scenario_Element].GetContents(SubTags[eSubTag.ICON], category.icon_name, element);
                        element = Templates[eTemplatesFile.VirtualObjects_Scenario_Element].GetContents(SubTags[eSubTag.VALUE], string.Empty, element);
                        roomData.Add(element);
                    }
                }

                content = Templates[eTemplatesFile.VirtualObjects_Scenario].GetContents(SubTags[eSubTag.LIST], roomData.JoinList, content);
                contents.Add(content);
            }

            // Alarm cards list every category without a filter, and each gets a data entry.
            floors = Alarms.Items;
            foreach (BaseDataGUI alarm in floors)
            {
                content = Templates[eTemplatesFile.VirtualObjects_SummaryCard].GetContents(SubTags[eSubTag.ID], alarm.summaryId);
                content = Templates[eTemplatesFile.VirtualObjects_SummaryCard].GetContents(SubTags[eSubTag.COMMENT], alarm.name.ToString().ToUpper(), content);

                Lines roomData = new Lines();
                BaseDataGUIList categories = (alarm as IBaseDataGUIItems).Items;
                foreach (VirtualObject_Category category in categories)
                {
                    string element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.NAME], category.name);
                    element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.ID], category.ID, element);
                    element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.BOOL], true, element);
                    element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.ICON], category.icon_name, element);
                    element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Element].GetContents(SubTags[eSubTag.VALUE], "...", element);
                    roomData.Add(element);
                }

                content = Templates[eTemplatesFile.VirtualObjects_SummaryCard].GetContents(SubTags[eSubTag.LIST], roomData.JoinList, content);

                roomData = new Lines();
                foreach (VirtualObject_Category category in categories)
                {
                    string element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Data].GetContents(SubTags[eSubTag.ID], category.ID);
                    element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Data].GetContents(SubTags[eSubTag.TYPE], category.GetOperator(), element);
                    element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Data].GetContents(SubTags[eSubTag.DATA], category.GetDataRead(), element);
                    element = Templates[eTemplatesFile.VirtualObjects_SummaryCard_Data].GetContents(SubTags[eSubTag.COMMENT], category.name.ToString().ToUpper(), element);
                    roomData.Add(element);
                }

                content = Templates[eTemplatesFile.VirtualObjects_SummaryCard].GetContents(SubTags[eSubTag.DATA], roomData.JoinList, content);
                contents.Add(content);
            }


            return contents.JoinList;
        }

        /// <summary>
        /// Wraps a name in double braces inside literal double quotes; GetFnc("status") gives the
        /// text "{{status}}", quotes included.
        /// </summary>
        private string GetFnc(string text) {
            return "\"{{" + text + "}}\"";
        }
        /// <summary>
        /// Value and PD placeholders are paired per request kind; intensity uses different names
        /// for the two, while status and action use the same name for both.
        /// </summary>
        public string FNC_VALUE_INTENSITY {
            get {
                return GetFnc("intensity");
            }
        }
        public string FNC_PD_INTENSITY {
            get {
                return GetFnc("scaledIntensity");
            }
        }
        public string FNC_VALUE_STATUS {
            get {
                return GetFnc("status");
            }
        }
        public string FNC_PD_STATUS {
            get {
                return GetFnc("status");
            }
        }
        public string FNC_VALUE_ACTION {
            get {
                return GetFnc("action");
            }
        }
        public string FNC_PD_ACTION {
            get {
                return GetFnc("action");
            }
        }
        /// <summary>
        /// Each read returns a new three-element array ordered red, green, blue, with the value set
        /// prefixed v and the PD set prefixed p.
        /// </summary>
        public string[] FNC_VALUE_RGB {
            get {
                return new string[3] { GetFnc("vcolorR"), GetFnc("vcolorG"), GetFnc("vcolorB") };
            }
        }
        public string[] FNC_PD_RGB {
            get {
                return new string[3] { GetFnc("pcolorR"), GetFnc("pcolorG"), GetFnc("pcolorB") };
            }
        }

        #endregion

        public VirtualObjectsJs() {
        }

        /// <summary>
        /// Writes the plant tree as nested keyed blocks: buildings, house, floors, then one block
        /// per floor holding voids, one block per room in it, and finally a rooms array of IDs.
        /// </summary>
        public class Plant : JsonBase {
            private BaseDataGUIList m_listFloors;

            /// <summary>
            /// Indent 0 is the base level; each nested call adds to it.
            /// </summary>
            public Plant(BaseDataGUIList listFloors) {
                m_listFloors = listFloors;
                Indent = 0;
            }

            /// <summary>
            /// lines is reset on every call, so calling ToJson again gives the same text instead of
            /// appending. With Indent 0, buildings sit at level 1, a floor key at 4, voids at 6, a
            /// room key at 7, the rooms array at 9 and each ID at 10.
            /// </summary>
            public string ToJson() {
                lines = new Lines();
                lines.Add(GetStart(eJSonKey.buildings, "'"), Indent + 1);

                lines.Add(GetStart(eJSonKey.house, "'"), Indent + 2);
                lines.Add(GetStart(eJSonKey.floors, "'"), Indent + 3);

                // Floor and room keys are their descriptions in lower case.
                foreach (BaseDataGUI floor in m_listFloors) {
                    lines.Add(GetStart(floor.Desc.ToLower(), "'"), Indent + 4);
                    GetRooms(floor, Indent + 5);
                    // The last floor is closed with GetEnd and the others with GetEndContinue, so
                    // no separator follows the final block; an empty list leaves only the three
                    // outer blocks.
                    if (m_listFloors.IndexOf(floor) == m_listFloors.Count - 1) {
                        lines.Add(JsonBase.GetEnd(), Indent + 4);
                    } else {
                        lines.Add(JsonBase.GetEndContinue(), Indent + 4);
                    }
                }

                // Blocks are closed in reverse order of opening: floors, house, buildings.
                lines.Add(GetEnd(), Indent + 3);
                lines.Add(GetEnd(), Indent + 2);
                lines.Add(GetEnd(), Indent + 1);

                return lines.JoinNewLine;
            }

            /// <summary>
            /// Appends to the same lines as ToJson, so it is valid only while ToJson is running;
            /// item must implement IBaseDataGUIItems.
            /// </summary>
            private void GetRooms(BaseDataGUI item, int indent) {
                lines.Add(GetStart(eJSonKey.voids, "'"), indent + 1);

                BaseDataGUIList lists = (item as IBaseDataGUIItems).Items;
                foreach (BaseDataGUI element in lists) {
                    lines.Add(GetStart(element.Desc.ToLower(), "'"), indent + 2);
                    GetItems(element, indent + 3);
                    // Same last-element test as in ToJson, here deciding how each room block
                    // closes.
                    if (lists.IndexOf(element) == lists.Count - 1) {
                        lines.Add(JsonBase.GetEnd(), indent + 2);
                    } else {
                        lines.Add(JsonBase.GetEndContinue(), indent + 2);
                    }
                }

                lines.Add(GetEnd(), indent + 1);
            }

            /// <summary>
            /// Lists the IDs of the room's children as the rooms array, also appending to the
            /// shared lines.
            /// </summary>
            private void GetItems(BaseDataGUI item, int indent) {
                lines.Add(GetStartArray(eJSonKey.rooms, "'"), indent + 1);

                BaseDataGUIList list = (item as IBaseDataGUIItems).Items;
                foreach (BaseDataGUI element in list) {
                    // Every ID but the last gets a trailing comma; for IDs A, B, C the output
                    // lines are A, B, C with commas after A and B.
                    if (list.IndexOf(element) == list.Count - 1) {
                        lines.Add(GetKey(element.ID, "'"), indent + 2);
                    } else {
                        lines.Add(GetKey(element.ID, "'") + ",", indent + 2);
                    }
                }

                lines.Add(GetEndArray(), indent + 1);
            }
        }
    }
}
