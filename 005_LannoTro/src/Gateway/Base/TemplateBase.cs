/*
 * Loads plain-text templates from disk and fills bracketed placeholders in them to produce gateway
 * configuration text. A lazily built static table maps each template-file enum value to an
 * instance whose relative file name is derived from the enum name, and ReadTemplate loads all of
 * them from one root folder; SubTags maps each sub-tag enum value to its "[NAME]" placeholder. An
 * instance either runs Compile, which swaps subclass-supplied Tags for TagsReplace values and then
 * applies an overridable post-step, or serves as the source text for the static Compile_* helpers,
 * which chain GetContents calls to fill one placeholder at a time. The helpers build write
 * requests for shades, RGB lights, triggers and plain outputs, read requests, and sensor-trigger
 * blocks with their actions and requests, joining the pieces into lists. ReadTemplate must run
 * before any helper, or the helpers fill empty text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using ObvaRo;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Enum;
using static ObvaRo.Enum.Tables;
using ObvaRo.Json;
using ObvaRo.Gateway;
using ObvaRo.Data.Gateway;

namespace LannoTro.Gateway.Base
{
    /// <summary>
    /// The base class reports eGatewayFile.None and leaves m_tags unset, so Compile needs a
    /// subclass that provides Tags and matching TagsReplace entries.
    /// </summary>
    public class TemplateBase : IGatewayFile
    {
        /// <summary>
        /// Keys are boxed eTemplatesFile values; lookups such as
        /// Templates[eTemplatesFile.Locales_Lang] succeed because a boxed enum compares equal to
        /// another box of the same value. Subclasses can reach this field directly, and anything
        /// already in it prevents the automatic fill below.
        /// </summary>
        protected static Dictionary<object, TemplateBase> m_templates = new Dictionary<object, TemplateBase>();
        public static Dictionary<object, TemplateBase> Templates
        {
            get
            {
                // The fill runs only while the dictionary is empty, so it happens on first access;
                // after that every call returns the same instances together with the text already
                // loaded into them.
                if (m_templates.Count == 0)
                {
                    // Relies on eTemplatesFile being numbered from 0 to TOT-1 without gaps; TOT
                    // itself is only the loop bound and gets no entry.
                    for (int i = 0; i < (int)eTemplatesFile.TOT; i++)
                    {
                        eTemplatesFile value = (eTemplatesFile)i;
                        m_templates.Add(value, new TemplateBase(GetFileName(value)));
                    }
                }
                return m_templates;
            }
        }

        /// <summary>
        /// Builds the relative path of a template from its enum name, e.g. Index_MenuItem_Alarms
        /// gives Index_MenuItem_Alarms.txt inside folder Index, and Locales_Lang gives
        /// Locales_Lang.txt inside folder Locales. Path.Combine inserts the platform's directory
        /// separator.
        /// </summary>
        private static string GetFileName(eTemplatesFile value)
        {
            string folder = GetFolderName(value);
            string name = string.Format("{0}.txt", value.ToString());
            // With no matching folder the file sits directly in the root folder later passed to
            // Read.
            if (string.IsNullOrEmpty(folder))
            {
                return name;
            }
            return Path.Combine(folder, name);
        }

        /// <summary>
        /// Returns the first eTemplatesFolder name, in declaration order, that is a plain prefix of
        /// the file's enum name. Because the match is by prefix, order matters: Configuration is
        /// declared before Conf, so a name starting with Configuration resolves to Configuration
        /// rather than to Conf.
        /// </summary>
        private static string GetFolderName(eTemplatesFile value)
        {
            string[] names = Enum.GetNames(typeof(eTemplatesFolder));
            foreach (string name in names)
            {
                if (value.ToString().StartsWith(name))
                {
                    return name;
                }
            }
            // An empty string signals no folder; GetFileName then uses the bare file name.
            return string.Empty;
        }

        /// <summary>
        /// Only the member names matter here, since they are compared as prefixes of eTemplatesFile
        /// names and used as folder names; the numeric values are not read.
        /// </summary>
        protected enum eTemplatesFolder
        {
            Index = 0, 
            Scenarios, 
            VariablesConditioning, 
            VirtualObjects, 
            Routing, 
            Configuration, 
            Version, 
            Users, 
            Triggers, 
            Schedules, 
            Conf, 
            Locales
        }

        /// <summary>
        /// Each member except TOT becomes one entry in Templates, and its name is both the file
        /// name without .txt and, through its prefix, the folder. Renaming a member renames the
        /// file that gets read; TOT must stay last because it sets the loop bound.
        /// </summary>
        protected enum eTemplatesFile
        {
            Index_MenuItem_Alarms, 
            Index_MenuItem_Categories, 
            Index_MenuItem_Areas, 
            Index_MenuItem_Consumptions, 
            Index_MenuItem_Scenarios, 
            Index_Alarms_Card, 
            Index_Areas_Card, 
            Index_Category_Button_Card, 
            Index_Category_Light_Card, 
            Index_Category_Light_Dimmer_Card, 
            Index_Category_Light_RGB_Card, 
            Index_Category_Shade_Card, 
            Index_Category_Switch_Card, 
            Index_Category_Sensor_Card, 
            Index_Category_Sensor_Trigger_Card, 
            Index_Consumptions, 
            Index_Consumptions_Daily_Card, 
            Index_Consumptions_Montly_Card, 
            Index_Consumptions_Yearly_Card, 
            Index_Dashboard_Card, 
            Index_Dashboard_NoButton_Card, 
            Index_LoadOnly, 
            Index_Programming, 
            Index_Rooms_Card, 
            Index_Scenarios_Card, 
            Index_Section, 
            Index_Section_Class, 
            Index_Settings, 
            Index_TabControl, 
            Index_TabPage, 
            Scenarios_Element, 
            Scenarios_Element_WriteRequests, 
            Scenarios_Element_WriteRequests_Element, 
            Scenarios_Element_WriteRequests_Element_RGB, 
            Scenarios_Element_WriteRequests_Element_Trigger, 
            VirtualObjects_Element, 
            VirtualObjects_Element_Alarm, 
            VirtualObjects_Element_Light_Dimmer, 
            VirtualObjects_Element_Light_OnOff, 
            VirtualObjects_Element_Light_RGB, 
            VirtualObjects_Element_Relay, 
            VirtualObjects_Element_Relay_Door, 
            VirtualObjects_Element_Shade, 
            VirtualObjects_Element_Sensor, 
            VirtualObjects_Element_Sensor_Trigger, 
            VirtualObjects_Element_Sensor_Trigger_Action, 
            VirtualObjects_Element_Sensor_Trigger_Request, 
            VirtualObjects_Element_Sensor_Trigger_WriteRequest, 
            VirtualObjects_Element_Sensor_Trigger_WriteRequestRGB, 
            VirtualObjects_Element_Sensor_Trigger_WriteRequestTrigger, 
            VirtualObjects_Scenario, 
            VirtualObjects_Scenario_Element, 
            VirtualObjects_SummaryCard, 
            VirtualObjects_SummaryCard_Element, 
            VirtualObjects_SummaryCard_Data, 
            VirtualObjects_VO_ReadRequest, 
            VirtualObjects_VO_WriteRequest, 
            VirtualObjects_VO_ReadRequestRGB, 
            VirtualObjects_VO_WriteRequestRGB, 
            VirtualObjects_VO_ReadRequestAlarm, 
            VirtualObjects_VO_WriteRequestTrigger, 
            VariablesConditioning_Element_Alarm, 
            VariablesConditioning_Element_LightRGB, 
            VariablesConditioning_Element_Temperature, 
            VariablesConditioning_Element_Current, 
            VariablesConditioning_Element_Luminosity, 
            Triggers_Element, 
            Triggers_Element_Action, 
            Triggers_Element_Request, 
            Triggers_Element_Request_WriteRequest, 
            Triggers_Element_Request_WriteRequestRGB, 
            Triggers_Element_Request_WriteRequestTrigger, 
            Users_Element, 
            Routing_Page_Areas, 
            Routing_Page_Rooms, 
            Locales_Lang, 
            TOT
        }

        /// <summary>
        /// Built on first use by SubTags; being public, it can also be replaced from outside, and a
        /// non-null value is returned as is.
        /// </summary>
        public static Dictionary<object, string> m_subTags = null;
        public static Dictionary<object, string> SubTags
        {
            get
            {
                if (m_subTags == null)
                {
                    // Fills a local dictionary and assigns the field only once it is complete, so
                    // the field never holds a partially built table.
                    Dictionary<object, string> array = new Dictionary<object, string>();
                    for (int i = 0; i < (int)eSubTag.TOT; i++)
                    {
                        eSubTag value = (eSubTag)i;
                        // Each sub-tag maps to its bracketed placeholder, e.g. eSubTag.BOARD_CODE
                        // to [BOARD_CODE]; keys are boxed eSubTag values.
                        array.Add(value, GetTagName(value));
                    }
                    m_subTags = array;
                }
                return m_subTags;
            }
        }

        public enum eTags
        {
            PRILETIX_SCENARIOS, 
            PRILETIX_PLANT, 
            PRILETIX_VIRTUAL_OBJECTS, 
            SUMMARY_CARDS, 
            VARS_READ_CONDITIONING
        }

        /// <summary>
        /// Member names are the placeholder text that appears in template files, so renaming one
        /// changes which placeholder gets replaced. As with eTemplatesFile, members must stay
        /// numbered without gaps with TOT last, since SubTags loops up to it.
        /// </summary>
        public enum eSubTag
        {
            ID, 
            INDEX, 
            NAME, 
            DESCRIPTION, 
            ICON, 
            TYPE, 
            LABEL, 
            COMMENT, 
            SUBCOMMENT, 
            LIST, 
            LIST_DAILY, 
            LIST_MONTHLY, 
            LIST_YEARLY, 
            BUTTON_TEXT, 
            CLASS, 
            SUMMARY_ID, 
            ROUTE_TO, 
            VOTYPE, 
            VOGROUP, 
            VOVERSION, 
            READ_INTERVAL, 
            TRIGGER_REQUEST, 
            READ_REQUEST, 
            WRITE_REQUEST, 
            WRITE_REQUEST_UP, 
            WRITE_REQUEST_DOWN, 
            VERSION, 
            OS_NAME,
            DATE_TIME_UNIX,
            VERSION_GUI,
            VERSION_PACKAGE,
            VALUE, 
            VALUE_R, 
            VALUE_G, 
            VALUE_B, 
            VALUE_MIN, 
            VALUE_MAX, 
            STEPPING, 
            PRECISION, 
            DATA, 
            BOOL, 
            BOOL_NTP, 
            GAP, 
            VARIABLE_ID, 
            VARIABLE_ID_R, 
            VARIABLE_ID_G, 
            VARIABLE_ID_B, 
            BOARD_CODE, 
            DELAY, 
            CHANNEL, 
            CHANNEL_R, 
            CHANNEL_G, 
            CHANNEL_B, 
            TIME_PROTECTION, 
            POLLING_TIME, 
            PERIPHERAL_DATA, 
            PERIPHERAL_DATA_R, 
            PERIPHERAL_DATA_G, 
            PERIPHERAL_DATA_B, 
            MAX_RUN_TIME_IN_SECONDS, 
            SETTINGS_REQUESTS, 
            OPERATION, 
            OPERATOR, 
            COMPARISON_TYPE, 
            PERSIST, 
            ENABLED, 
            REQUEST, 
            POLICY, 
            NOT_PROGRAM, 
            TRIGGER_ID, 
            AUTODIMMING, 
            AUTODIMMING_SETPOINT, 
            COMPARISON_OPERATOR, 
            VALUES, 
            CHECK_CONDITION, 
            SAVE_TO_DB, 
            BOARD_TYPE,
            CALCULATE_PERIPHERAL_DATA,
            PASSWORD, 
            ACTIVE, 
            EMAIL,
            MOBILE,

            UNIT_TEMP,
            UNIT_CURRENT,
            UNIT_LUMIN,
            LANG,
            FORMAT_DATE,
            FORMAT_TIME,
            FORMAT_FWD,
            VOLTAGE,
            TIME_ZONE,
            
            TOT
        }

        /// <summary>
        /// Holds messages from failed Write calls; Compile clears it and WithError reports whether
        /// it has entries.
        /// </summary>
        private Lines m_errors = new Lines();
        /// <summary>
        /// Replacing the list here also replaces the list that Compile clears and Write appends to.
        /// </summary>
        public Lines Errors
        {
            get { return m_errors; }
            set { m_errors = value; }
        }

        /// <summary>
        /// Exposed through Used; every new instance starts with true.
        /// </summary>
        private bool m_used = true;
        private string m_fileName = string.Empty;

        /// <summary>
        /// Raw template text as loaded by Read. GetContents without a reference string starts from
        /// this text, so the fill helpers leave it unchanged and a template can be reused for any
        /// number of items.
        /// </summary>
        public string m_contentsBase = string.Empty;
        /// <summary>
        /// Output of Compile; this is what Write saves and GetContent returns.
        /// </summary>
        public string m_contentsCompile = string.Empty;
        /// <summary>
        /// Maps each tag key to the literal text searched for during Compile; a null or empty value
        /// means the text [key] is searched instead.
        /// </summary>
        protected Dictionary<object, string> m_tags;

        /// <summary>
        /// Leaves FileName empty until it is set through the FileName property.
        /// </summary>
        public TemplateBase()
        {
        }

        /// <summary>
        /// Templates uses this constructor, passing the relative path built by GetFileName.
        /// </summary>
        public TemplateBase(string fileName)
        {
            m_fileName = fileName;
        }

        /// <summary>
        /// Subclasses override this to report which gateway file they produce; the base reports
        /// none.
        /// </summary>
        public virtual eGatewayFile GetGatewayFileType()
        {
            return eGatewayFile.None;
        }

        public bool Used
        {
            get { return m_used; }
            set { m_used = value; }
        }

        /// <summary>
        /// Changing FileName on an entry of Templates changes the path that ReadTemplate reads for
        /// it.
        /// </summary>
        public string FileName
        {
            get { return m_fileName; }
            set { m_fileName = value; }
        }

        /// <summary>
        /// Only stored for callers; no method in this class reads it.
        /// </summary>
        private object m_selectedObject = null;
        public object SelectedObject
        {
            get { return m_selectedObject; }
            set { m_selectedObject = value; }
        }

        /// <summary>
        /// Compile does not set this flag; callers maintain it themselves.
        /// </summary>
        private bool m_compiled = false;
        public bool Compiled
        {
            get { return m_compiled; }
            set { m_compiled = value; }
        }

        /// <summary>
        /// Loads every template in Templates from the same root folder, each under its own relative
        /// FileName, e.g. root plus Index/Index_Settings.txt. Touching Templates here also triggers
        /// its first-time fill.
        /// </summary>
        public static void ReadTemplate(string folder)
        {
            try
            {
                foreach (TemplateBase item in Templates.Values)
                {
                    // Read catches its own file errors, so a missing file leaves that template's
                    // raw text unchanged (empty on first load) and the loop carries on with the
                    // others.
                    item.Read(folder, item.FileName);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the whole file as UTF-8 into m_contentsBase; the field changes only when the read
        /// succeeds, so on failure the previous text is kept and nothing is added to Errors.
        /// </summary>
        public void Read(string folder, string fileName)
        {
            try
            {
                m_contentsBase = File.ReadAllText(Path.Combine(folder, fileName), System.Text.Encoding.UTF8);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts each run from the raw text, so repeated Compile calls do not stack replacements.
        /// Every key in Tags must exist in TagsReplace, otherwise the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public void Compile()
        {
            m_contentsCompile = m_contentsBase;
            m_errors.Clear();
            // Read once before the loop because the getter may build a new dictionary on every
            // access, as the base version does.
            Dictionary<object, string> replace = TagsReplace;
            foreach (KeyValuePair<object, string> tag in Tags)
            {
                // Replacements run in the dictionary's enumeration order and each works on the
                // previous output, so a replacement value containing a later tag's search text
                // will itself be replaced.
                string oldValue = GetOldValue(tag);
                m_contentsCompile = m_contentsCompile.Replace(oldValue, replace[tag.Key]);
            }
            // The virtual post-step sees the fully tag-replaced text; the base version returns it
            // unchanged.
            m_contentsCompile = GetContents(m_contentsCompile);
        }

        /// <summary>
        /// A tag entry with an empty or null value falls back to "[key]". For example, key
        /// PRILETIX_PLANT gives "[PRILETIX_PLANT]".
        /// </summary>
        private string GetOldValue(KeyValuePair<object, string> item)
        {
            if (string.IsNullOrEmpty(item.Value))
            {
                return string.Format("[{0}]", item.Key);
            }
            return item.Value;
        }

        /// <summary>
        /// Writes the compiled text, not the raw template. Any I/O error is recorded in Errors.
        /// </summary>
        public void Write(string folder, string fileName)
        {
            try
            {
                // File.WriteAllText creates the file or overwrites an existing one; without an
                // explicit encoding it writes UTF-8 without a byte order mark, which Read can load
                // back.
                File.WriteAllText(Path.Combine(folder, fileName), m_contentsCompile);
            }
            catch (Exception ex)
            {
                m_errors.Add(ex.Message);
            }
        }

        /// <summary>
        /// Returns the raw text as loaded, before any tag replacement.
        /// </summary>
        public string GetContentsBase()
        {
            return m_contentsBase;
        }

        /// <summary>
        /// Replaces every occurrence of tag in one text and returns the result without changing
        /// this instance. With no contentsRif it works on the raw template, so the first call of a
        /// chain omits it and each later call passes the previous result; a later call that omitted
        /// it would drop all earlier substitutions.
        /// </summary>
        public string GetContents(string tag, object data, string contentsRif = null)
        {
            // Null data becomes an empty string, so the placeholder is removed rather than left in
            // the text.
            if (data == null)
            {
                data = string.Empty;
            }
            string value = data.ToString();
            // bool.ToString gives True or False; lowercasing yields true or false.
            if (data is bool)
            {
                value = value.ToLower();
            }
            // Under a culture whose decimal separator is a comma, 12.5m formats as 12,5 and
            // becomes 12.5 here. Other numeric types such as double are not converted.
            if (data is decimal)
            {
                value = value.Replace(',', '.');
            }
            if (contentsRif == null)
            {
                return m_contentsBase.Replace(tag, value);
            }
            return contentsRif.Replace(tag, value);
        }

        /// <summary>
        /// Returns the result of the last Compile, or an empty string if Compile has never run.
        /// </summary>
        public string GetContent()
        {
            return m_contentsCompile;
        }

        /// <summary>
        /// Search-text table for Compile; null in the base class unless a subclass sets m_tags or
        /// overrides this property.
        /// </summary>
        public virtual Dictionary<object, string> Tags
        {
            get { return m_tags; }
        }

        /// <summary>
        /// Replacement values keyed like Tags; the base returns a new empty dictionary on each
        /// call.
        /// </summary>
        public virtual Dictionary<object, string> TagsReplace
        {
            get { return new Dictionary<object, string>(); }
        }

        /// <summary>
        /// Override to post-process the compiled text after all tag replacements.
        /// </summary>
        protected virtual string GetContents(string contentsCompile)
        {
            return contentsCompile;
        }

        /// <summary>
        /// True when Errors has entries; in this class only Write adds them and Compile clears
        /// them.
        /// </summary>
        public bool WithError()
        {
            return !(Errors.Count == 0);
        }

        /// <summary>
        /// Shows the relative template path, e.g. Index/Index_Settings.txt for an entry built by
        /// Templates.
        /// </summary>
        public override string ToString()
        {
            return FileName;
        }

        /// <summary>
        /// Turns text into a hyphenated lowercase form, e.g. Living Room becomes living-room.
        /// Spaces turn into hyphens before Trim runs, so Trim only strips other leading or trailing
        /// whitespace such as tabs.
        /// </summary>
        private static string GetText(object value)
        {
            return value.ToString().Replace(' ', '-').Trim().ToLower();
        }

        /// <summary>
        /// Joins the normalized name and ID with a hyphen, e.g. name Main Light and ID AB12 give
        /// main-light-ab12.
        /// </summary>
        private static string GetNameAndGuid(VirtualObject_Base item)
        {
            return string.Format("{0}-{1}", GetText(item.name), GetText(item.ID));
        }

        /// <summary>
        /// Each argument is normalized and followed by a hyphen, then summary is appended:
        /// ("Kitchen", 3) gives kitchen-3-summary, and no arguments give summary. Arguments that
        /// are neither strings nor VirtualObject_Base use ToString unchanged, keeping their case
        /// and spaces.
        /// </summary>
        protected static string GetSummaryID(params object[] args)
        {
            string text = string.Empty;
            foreach (object obj in args)
            {
                if (obj is VirtualObject_Base)
                {
                    text += GetNameAndGuid(obj as VirtualObject_Base);
                }
                else if (obj is string)
                {
                    text += GetText(obj);
                }
                else
                {
                    text += obj.ToString();
                }
                text += "-";
            }
            return text + "summary";
        }

        /// <summary>
        /// Same per-argument text as GetSummaryID but without the summary suffix and with the
        /// trailing hyphen dropped, so ("Kitchen", 3) gives kitchen-3 and no arguments give an
        /// empty string.
        /// </summary>
        protected static string GetRouteTo(params object[] args)
        {
            string text = string.Empty;
            foreach (object obj in args)
            {
                if (obj is VirtualObject_Base)
                {
                    text += GetNameAndGuid(obj as VirtualObject_Base);
                }
                else if (obj is string)
                {
                    text += GetText(obj);
                }
                else
                {
                    text += obj.ToString();
                }
                text += "-";
            }
            // Only one trailing hyphen is removed, even if the last argument's own text also ends
            // in a hyphen.
            if (text.EndsWith("-"))
            {
                text = text.Remove(text.Length - 1, 1);
            }
            return text;
        }

        /// <summary>
        /// Turns a list of items into write-request text, picking a template per item kind: shades
        /// and plain items use template, RGB lights use templateRGB, and items carrying trigger
        /// data use templateTrigger. Delay entries produce no text; their values are summed into
        /// the Delay of the next real item. The result joins every piece in list order.
        /// </summary>
        protected static object Compile_WriteRequest(TemplateBase template, TemplateBase templateRGB, TemplateBase templateTrigger, BaseDataGUIList list, bool calcolatePeripheralData)
        {
            Lines lines = new Lines();
            int delay = 0;
            for (int i = 0; i < list.Count; i++)
            {
                // Entries that are not VirtualObject_Item are skipped without touching the
                // accumulated delay.
                VirtualObject_Item virtualObject_Item = list[i] as VirtualObject_Item;
                if (virtualObject_Item != null)
                {
                    if (virtualObject_Item.Data is VirtualObject_Delay)
                    {
                        // Example: entries Delay 2, Delay 3, Light, Switch give Light a Delay of 5
                        // and Switch 0. Delay entries at the end of the list, with no item after
                        // them, are dropped.
                        delay += Convert.ToInt32(virtualObject_Item.GetValue(eValue.delay, 0));
                        continue;
                    }
                    // Writes into the item itself, so the list's items keep this delay after the
                    // call.
                    virtualObject_Item.Delay = delay;
                    // The order of the tests matters: shade and RGB categories are caught before
                    // the trigger test, so such an item is never compiled as a trigger.
                    if (virtualObject_Item.Data is VirtualObject_Category_Shade)
                    {
                        lines.AddRange(Compile_WriteRequest_Shade(template, virtualObject_Item, calcolatePeripheralData));
                    }
                    else if (virtualObject_Item.Data is VirtualObject_Category_LightRGB)
                    {
                        lines.AddRange(Compile_WriteRequest_LightRGB(templateRGB, virtualObject_Item, calcolatePeripheralData));
                    }
                    else if (virtualObject_Item.Data.SpecificData is SpecificData_Trigger)
                    {
                        lines.Add(Compile_WriteRequest_Trigger(templateTrigger, virtualObject_Item));
                    }
                    else
                    {
                        lines.Add(Compile_WriteRequest(template, virtualObject_Item, calcolatePeripheralData));
                    }
                    // Reset so that only the delays directly before an item apply to it.
                    delay = 0;
                }
            }
            return lines.JoinList;
        }

        /// <summary>
        /// Builds one sensor-trigger block, or an empty string when the trigger has no actions or
        /// its Trigger flag is false. Fields are filled one by one on the
        /// VirtualObjects_Element_Sensor_Trigger template, and its LIST placeholder receives the
        /// compiled actions, which in turn contain their requests and write requests.
        /// </summary>
        protected static string Compile_SpecificData_Sensor(SpecificData_Trigger specificData, object extraInfo)
        {
            if (specificData.Actions.Count == 0 || !specificData.Trigger)
            {
                return string.Empty;
            }
            TemplateBase templateBase = Templates[eTemplatesFile.VirtualObjects_Element_Sensor_Trigger];
            // The first call starts from the raw template; each later call passes text so earlier
            // substitutions are kept.
            string text = templateBase.GetContents(SubTags[eSubTag.NAME], specificData.Name);
            text = templateBase.GetContents(SubTags[eSubTag.DESCRIPTION], specificData.Description, text);
            text = templateBase.GetContents(SubTags[eSubTag.ID], specificData.ID, text);
            text = templateBase.GetContents(SubTags[eSubTag.VARIABLE_ID], specificData.ComparerVariable, text);
            text = templateBase.GetContents(SubTags[eSubTag.POLLING_TIME], specificData.Polling_time, text);
            text = templateBase.GetContents(SubTags[eSubTag.POLICY], specificData.Policy, text);
            text = templateBase.GetContents(SubTags[eSubTag.NOT_PROGRAM], specificData.NotProgrammable, text);
            text = templateBase.GetContents(SubTags[eSubTag.ENABLED], specificData.Enabled, text);
            text = templateBase.GetContents(SubTags[eSubTag.AUTODIMMING], specificData.Autodimming, text);
            return templateBase.GetContents(SubTags[eSubTag.LIST], Compile_SpecificData_Sensor_Actions(specificData, specificData.Actions, extraInfo), text);
        }

        /// <summary>
        /// Produces one filled action template per usable action and joins them. An action for
        /// which CanUseType_NONE holds is always kept with an empty request list; any other action
        /// is kept only if it is defined and its comparison operator is allowed for the trigger's
        /// operator type.
        /// </summary>
        private static string Compile_SpecificData_Sensor_Actions(SpecificData_Trigger specificData, SpecificData_Trigger.ActionCollection actionCollection, object extraInfo)
        {
            TemplateBase templateBase = Templates[eTemplatesFile.VirtualObjects_Element_Sensor_Trigger_Action];
            Lines lines = new Lines();
            foreach (SpecificData_Trigger.Action action in actionCollection)
            {
                string text = templateBase.GetContents(SubTags[eSubTag.NAME], action.Name);
                text = templateBase.GetContents(SubTags[eSubTag.ID], action.ID, text);
                // Writes the operator's DescriptionExtra text from OperationDefine rather than the
                // raw operator value.
                text = templateBase.GetContents(SubTags[eSubTag.COMPARISON_OPERATOR], OperationDefine.GetItem(action.ComparisonOperator).DescriptionExtra, text);
                text = templateBase.GetContents(SubTags[eSubTag.VALUES], specificData.GetValues(action, extraInfo), text);
                text = templateBase.GetContents(SubTags[eSubTag.COMPARISON_TYPE], action.ComparisonType, text);
                text = templateBase.GetContents(SubTags[eSubTag.CHECK_CONDITION], action.ContinuousCheckCondition, text);
                text = templateBase.GetContents(SubTags[eSubTag.AUTODIMMING_SETPOINT], action.AutodimmingAdjustableSetPoint, text);
                text = templateBase.GetContents(SubTags[eSubTag.SAVE_TO_DB], action.SaveToDB, text);
                if (SpecificData_Trigger.CanUseType_NONE(specificData, action))
                {
                    text = templateBase.GetContents(SubTags[eSubTag.LIST], string.Empty, text);
                }
                else
                {
                    if (!action.IsDefined() || !SpecificData_Trigger.CanUseThisAction(specificData.TypeOperator, action.ComparisonOperator))
                    {
                        // The text filled so far is discarded here, so a rejected action adds no
                        // line at all.
                        continue;
                    }
                    text = templateBase.GetContents(SubTags[eSubTag.LIST], Compile_SpecificData_Sensor_Requests(specificData, action), text);
                }
                lines.Add(text);
            }
            return lines.JoinList;
        }

        /// <summary>
        /// Wraps the compiled write requests of each request of one action in the request
        /// template's LIST, one line per request. The trigger's Autodimming flag is passed as the
        /// calculate-peripheral-data flag for all of them.
        /// </summary>
        protected static object Compile_SpecificData_Sensor_Requests(SpecificData_Trigger specificData, SpecificData_Trigger.Action item)
        {
            TemplateBase templateBase = Templates[eTemplatesFile.VirtualObjects_Element_Sensor_Trigger_Request];
            TemplateBase templateWriteRequest = Templates[eTemplatesFile.VirtualObjects_Element_Sensor_Trigger_WriteRequest];
            TemplateBase templateRGB = Templates[eTemplatesFile.VirtualObjects_Element_Sensor_Trigger_WriteRequestRGB];
            TemplateBase templateTrigger = Templates[eTemplatesFile.VirtualObjects_Element_Sensor_Trigger_WriteRequestTrigger];
            Lines lines = new Lines();
            foreach (SpecificData_Trigger.Action.RequestInfo request in item.Requests)
            {
                // Called without a reference string, so every request starts from a fresh copy of
                // the request template.
                string contents = templateBase.GetContents(SubTags[eSubTag.LIST], Compile_WriteRequest(templateWriteRequest, templateRGB, templateTrigger, request.Items, specificData.Autodimming));
                lines.Add(contents);
            }
            return lines.JoinList;
        }

        /// <summary>
        /// Selects the three sensor-trigger write-request templates and hands the list to the
        /// shared list compiler.
        /// </summary>
        protected static object Compile_SpecificData_Sensor_WriteRequest(BaseDataGUIList list, bool calcolatePeripheralData)
        {
            TemplateBase template = Templates[eTemplatesFile.VirtualObjects_Element_Sensor_Trigger_WriteRequest];
            TemplateBase templateRGB = Templates[eTemplatesFile.VirtualObjects_Element_Sensor_Trigger_WriteRequestRGB];
            TemplateBase templateTrigger = Templates[eTemplatesFile.VirtualObjects_Element_Sensor_Trigger_WriteRequestTrigger];
            return Compile_WriteRequest(template, templateRGB, templateTrigger, list, calcolatePeripheralData);
        }

        /// <summary>
        /// Moves a shade to a percentage position with one or two relay commands. At 50 or below it
        /// first drives releUp for the full maxRumTime, then, unless the position is 0, drives
        /// releDown for GetTimeRun(position); above 50 the roles swap and the second command is
        /// skipped at 100. Example: maxRumTime 20 and position 30 give releUp with item.Delay and
        /// protection 20, then releDown with delay 22000 and protection GetTimeRun(30).
        /// </summary>
        protected static string[] Compile_WriteRequest_Shade(TemplateBase template, VirtualObject_Item item, bool calcolatePeripheralData)
        {
            string contents = string.Empty;
            int position = (int)item.Values[eValue.percentuage];
            VirtualObject_Category_Shade virtualObject_Category_Shade = item.Data as VirtualObject_Category_Shade;
            ushort maxRumTime = virtualObject_Category_Shade.GetMaxRumTime();
            Lines lines = new Lines();
            // Position 50 falls into this branch, so the shade goes up first; 51 goes down first.
            if (position <= 50)
            {
                // Only this first line carries the percentage in its comment, e.g. KITCHEN SHADE
                // 30%; the other lines use the description alone.
                contents = template.GetContents(SubTags[eSubTag.COMMENT], string.Format("{0} {1}%", item.Desc.ToUpper(), position));
                contents = template.GetContents(SubTags[eSubTag.BOARD_CODE], item.Board_Code, contents);
                contents = template.GetContents(SubTags[eSubTag.BOARD_TYPE], item.Board_Type, contents);
                contents = template.GetContents(SubTags[eSubTag.DELAY], item.Delay, contents);
                WriteRequest.Cluster clusterOne = virtualObject_Category_Shade.WriteRequests.Items[eValue.releUp].ClusterOne;
                contents = template.GetContents(SubTags[eSubTag.SUBCOMMENT], eValue.releUp, contents);
                // VALUE and PERIPHERAL_DATA are fixed at 1 on every shade line; the duration comes
                // from TIME_PROTECTION.
                contents = template.GetContents(SubTags[eSubTag.VALUE], 1, contents);
                contents = template.GetContents(SubTags[eSubTag.PERIPHERAL_DATA], 1, contents);
                contents = template.GetContents(SubTags[eSubTag.VARIABLE_ID], clusterOne.variable_id, contents);
                contents = template.GetContents(SubTags[eSubTag.CHANNEL], clusterOne.channel, contents);
                contents = template.GetContents(SubTags[eSubTag.TIME_PROTECTION], maxRumTime, contents);
                contents = template.GetContents(SubTags[eSubTag.CALCULATE_PERIPHERAL_DATA], calcolatePeripheralData, contents);
                lines.Add(contents);
                // At exactly 0 only the full releUp line is produced.
                if (position != 0)
                {
                    contents = template.GetContents(SubTags[eSubTag.COMMENT], item.Desc.ToUpper());
                    contents = template.GetContents(SubTags[eSubTag.BOARD_CODE], item.Board_Code, contents);
                    contents = template.GetContents(SubTags[eSubTag.BOARD_TYPE], item.Board_Type, contents);
                    // Waits maxRumTime plus 2, scaled by the same factor of 1000 this class
                    // applies to delay_from_previous; maxRumTime 20 gives 22000.
                    contents = template.GetContents(SubTags[eSubTag.DELAY], (maxRumTime + 2) * 1000, contents);
                    clusterOne = virtualObject_Category_Shade.WriteRequests.Items[eValue.releDown].ClusterOne;
                    contents = template.GetContents(SubTags[eSubTag.SUBCOMMENT], eValue.releDown, contents);
                    contents = template.GetContents(SubTags[eSubTag.VALUE], 1, contents);
                    contents = template.GetContents(SubTags[eSubTag.PERIPHERAL_DATA], 1, contents);
                    contents = template.GetContents(SubTags[eSubTag.VARIABLE_ID], clusterOne.variable_id, contents);
                    contents = template.GetContents(SubTags[eSubTag.CHANNEL], clusterOne.channel, contents);
                    // The partial run length comes from the shade's GetTimeRun for the requested
                    // position.
                    contents = template.GetContents(SubTags[eSubTag.TIME_PROTECTION], virtualObject_Category_Shade.GetTimeRun(position), contents);
                    contents = template.GetContents(SubTags[eSubTag.CALCULATE_PERIPHERAL_DATA], calcolatePeripheralData, contents);
                    lines.Add(contents);
                }
            }
            else
            {
                contents = template.GetContents(SubTags[eSubTag.COMMENT], item.Desc.ToUpper());
                contents = template.GetContents(SubTags[eSubTag.BOARD_CODE], item.Board_Code, contents);
                contents = template.GetContents(SubTags[eSubTag.BOARD_TYPE], item.Board_Type, contents);
                contents = template.GetContents(SubTags[eSubTag.DELAY], item.Delay, contents);
                WriteRequest.Cluster clusterOne = virtualObject_Category_Shade.WriteRequests.Items[eValue.releDown].ClusterOne;
                contents = template.GetContents(SubTags[eSubTag.SUBCOMMENT], eValue.releDown, contents);
                contents = template.GetContents(SubTags[eSubTag.VALUE], 1, contents);
                contents = template.GetContents(SubTags[eSubTag.PERIPHERAL_DATA], 1, contents);
                contents = template.GetContents(SubTags[eSubTag.VARIABLE_ID], clusterOne.variable_id, contents);
                contents = template.GetContents(SubTags[eSubTag.CHANNEL], clusterOne.channel, contents);
                contents = template.GetContents(SubTags[eSubTag.TIME_PROTECTION], maxRumTime, contents);
                contents = template.GetContents(SubTags[eSubTag.CALCULATE_PERIPHERAL_DATA], calcolatePeripheralData, contents);
                lines.Add(contents);
                // At exactly 100 only the full releDown line is produced.
                if (position != 100)
                {
                    contents = template.GetContents(SubTags[eSubTag.COMMENT], item.Desc.ToUpper());
                    contents = template.GetContents(SubTags[eSubTag.BOARD_CODE], item.Board_Code, contents);
                    contents = template.GetContents(SubTags[eSubTag.BOARD_TYPE], item.Board_Type, contents);
                    contents = template.GetContents(SubTags[eSubTag.DELAY], (maxRumTime + 2) * 1000, contents);
                    clusterOne = virtualObject_Category_Shade.WriteRequests.Items[eValue.releUp].ClusterOne;
                    contents = template.GetContents(SubTags[eSubTag.SUBCOMMENT], eValue.releUp, contents);
                    contents = template.GetContents(SubTags[eSubTag.VALUE], 1, contents);
                    contents = template.GetContents(SubTags[eSubTag.PERIPHERAL_DATA], 1, contents);
                    contents = template.GetContents(SubTags[eSubTag.VARIABLE_ID], clusterOne.variable_id, contents);
                    contents = template.GetContents(SubTags[eSubTag.CHANNEL], clusterOne.channel, contents);
                    contents = template.GetContents(SubTags[eSubTag.TIME_PROTECTION], virtualObject_Category_Shade.GetTimeRun(position), contents);
                    contents = template.GetContents(SubTags[eSubTag.CALCULATE_PERIPHERAL_DATA], calcolatePeripheralData, contents);
                    lines.Add(contents);
                }
            }
            return lines.ToArray();
        }

        /// <summary>
        /// Produces a single line setting red, green and blue together from the item's Color value.
        /// The comment shows the Color's ToString, and TIME_PROTECTION is fixed at 0.
        /// </summary>
        protected static string[] Compile_WriteRequest_LightRGB(TemplateBase template, VirtualObject_Item item, bool calcolatePeripheralData)
        {
            string contents = string.Empty;
            Color color = (Color)item.Values[eValue.rgb];
            VirtualObject_Category_LightRGB virtualObject_Category_LightRGB = item.Data as VirtualObject_Category_LightRGB;
            Lines lines = new Lines();
            contents = template.GetContents(SubTags[eSubTag.COMMENT], string.Format("{0} rgb({1})", item.Desc.ToUpper(), color));
            contents = template.GetContents(SubTags[eSubTag.BOARD_CODE], item.Board_Code, contents);
            contents = template.GetContents(SubTags[eSubTag.BOARD_TYPE], item.Board_Type, contents);
            contents = template.GetContents(SubTags[eSubTag.DELAY], item.Delay, contents);
            contents = template.GetContents(SubTags[eSubTag.TIME_PROTECTION], 0, contents);
            contents = template.GetContents(SubTags[eSubTag.CALCULATE_PERIPHERAL_DATA], calcolatePeripheralData, contents);
            WriteRequest.Cluster clusterOne = virtualObject_Category_LightRGB.WriteRequests.Items[eValue.valueR].ClusterOne;
            contents = template.GetContents(SubTags[eSubTag.VALUE_R], color.R, contents);
            // Each channel value of 0 to 255 goes through GetPeripheralData with the item's type,
            // so it is scaled only when that type is Light_Dimmer or Shade.
            contents = template.GetContents(SubTags[eSubTag.PERIPHERAL_DATA_R], GetPeripheralData(color.R, item.Data.Type), contents);
            contents = template.GetContents(SubTags[eSubTag.VARIABLE_ID_R], clusterOne.variable_id, contents);
            contents = template.GetContents(SubTags[eSubTag.CHANNEL_R], clusterOne.channel, contents);
            clusterOne = virtualObject_Category_LightRGB.WriteRequests.Items[eValue.valueG].ClusterOne;
            contents = template.GetContents(SubTags[eSubTag.VALUE_G], color.G, contents);
            contents = template.GetContents(SubTags[eSubTag.PERIPHERAL_DATA_G], GetPeripheralData(color.G, item.Data.Type), contents);
            contents = template.GetContents(SubTags[eSubTag.VARIABLE_ID_G], clusterOne.variable_id, contents);
            contents = template.GetContents(SubTags[eSubTag.CHANNEL_G], clusterOne.channel, contents);
            clusterOne = virtualObject_Category_LightRGB.WriteRequests.Items[eValue.valueB].ClusterOne;
            contents = template.GetContents(SubTags[eSubTag.VALUE_B], color.B, contents);
            contents = template.GetContents(SubTags[eSubTag.PERIPHERAL_DATA_B], GetPeripheralData(color.B, item.Data.Type), contents);
            contents = template.GetContents(SubTags[eSubTag.VARIABLE_ID_B], clusterOne.variable_id, contents);
            contents = template.GetContents(SubTags[eSubTag.CHANNEL_B], clusterOne.channel, contents);
            lines.Add(contents);
            return lines.ToArray();
        }

        /// <summary>
        /// Builds a trigger command line: the ID comes from the item's trigger data and ENABLED
        /// from its VO_SENSOR_TRIGGER_ENABLED value, defaulting to false. Board code, type, channel
        /// and peripheral data are not filled here.
        /// </summary>
        protected static string Compile_WriteRequest_Trigger(TemplateBase template, VirtualObject_Item item)
        {
            string contents = string.Empty;
            SpecificData_Trigger specificData_Trigger = item.Data.SpecificData as SpecificData_Trigger;
            contents = template.GetContents(SubTags[eSubTag.COMMENT], string.Format("TRIGGER - {0}", item.Desc.ToUpper()));
            contents = template.GetContents(SubTags[eSubTag.DELAY], item.Delay, contents);
            contents = template.GetContents(SubTags[eSubTag.ID], specificData_Trigger.ID, contents);
            // When the stored value is a bool, GetContents writes it as lowercase true or false.
            contents = template.GetContents(SubTags[eSubTag.ENABLED], item.GetValue(eValue.VO_SENSOR_TRIGGER_ENABLED, false), contents);
            return contents;
        }

        /// <summary>
        /// Builds one command line for a plain item from its first cluster only, since the break
        /// ends the loop after one pass. With no clusters, placeholders such as [VALUE] and
        /// [CHANNEL] stay in the returned text.
        /// </summary>
        protected static string Compile_WriteRequest(TemplateBase template, VirtualObject_Item item, bool calcolatePeripheralData)
        {
            string contents = template.GetContents(SubTags[eSubTag.COMMENT], item.Desc.ToUpper());
            contents = template.GetContents(SubTags[eSubTag.BOARD_CODE], item.Board_Code, contents);
            contents = template.GetContents(SubTags[eSubTag.BOARD_TYPE], item.Board_Type, contents);
            contents = template.GetContents(SubTags[eSubTag.DELAY], item.Delay, contents);
            foreach (KeyValuePair<string, WriteRequest.Cluster> cluster in item.Clusters)
            {
                WriteRequest.Cluster value = cluster.Value;
                // Reads the item's value for the cluster key, falling back to the cluster's
                // defaultValue; the same integer feeds VALUE and the scaled PERIPHERAL_DATA.
                int valueEx = item.GetValueEx(value.key, value.defaultValue);
                contents = template.GetContents(SubTags[eSubTag.SUBCOMMENT], cluster.Key.ToUpper(), contents);
                contents = template.GetContents(SubTags[eSubTag.VALUE], valueEx, contents);
                contents = template.GetContents(SubTags[eSubTag.PERIPHERAL_DATA], GetPeripheralData(valueEx, item.Data.Type), contents);
                contents = template.GetContents(SubTags[eSubTag.VARIABLE_ID], value.variable_id, contents);
                contents = template.GetContents(SubTags[eSubTag.CHANNEL], value.channel, contents);
                contents = template.GetContents(SubTags[eSubTag.TIME_PROTECTION], value.time_protection, contents);
                contents = template.GetContents(SubTags[eSubTag.CALCULATE_PERIPHERAL_DATA], calcolatePeripheralData, contents);
                break;
            }
            return contents;
        }

        /// <summary>
        /// Scales a percentage to a 16-bit range for dimmers and shades with integer arithmetic:
        /// 100 gives 65535, 50 gives 32767, 1 gives 655. Every other type returns the value
        /// unchanged.
        /// </summary>
        protected static object GetPeripheralData(int value, eTypeObject type)
        {
            switch (type)
            {
                case eTypeObject.Light_Dimmer:
                    return ((value * 65535) / 100);
                case eTypeObject.Shade:
                    return ((value * 65535) / 100);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Wraps the enum name in square brackets, e.g. VALUE_MIN gives [VALUE_MIN].
        /// </summary>
        private static string GetTagName(eSubTag value)
        {
            return string.Format("[{0}]", value.ToString());
        }

        /// <summary>
        /// Fills only the variable ID of the read-request template.
        /// </summary>
        protected static object Compile_ReadRequestVO(ReadRequest item)
        {
            TemplateBase template = Templates[eTemplatesFile.VirtualObjects_VO_ReadRequest];
            return template.GetContents(SubTags[eSubTag.VARIABLE_ID], item.variableId);
        }

        /// <summary>
        /// Builds one write request from explicit values; value and peripheral_data arrive as
        /// strings, so GetContents applies no bool or decimal conversion to them. The delay is
        /// delay_from_previous times 1000, e.g. 2 gives 2000, and variable, channel and time
        /// protection come from the request's first cluster.
        /// </summary>
        protected static object Compile_WriteRequestVO(WriteRequest item, string value, string peripheral_data, bool calcolatePeripheralData, object board_type)
        {
            TemplateBase template = Templates[eTemplatesFile.VirtualObjects_VO_WriteRequest];
            WriteRequest.Cluster clusterOne = item.ClusterOne;
            string contents = template.GetContents(SubTags[eSubTag.BOARD_CODE], item.board_code);
            contents = template.GetContents(SubTags[eSubTag.BOARD_TYPE], board_type, contents);
            contents = template.GetContents(SubTags[eSubTag.DELAY], item.delay_from_previous * 1000, contents);
            contents = template.GetContents(SubTags[eSubTag.VALUE], value, contents);
            contents = template.GetContents(SubTags[eSubTag.PERIPHERAL_DATA], peripheral_data, contents);
            contents = template.GetContents(SubTags[eSubTag.VARIABLE_ID], clusterOne.variable_id, contents);
            contents = template.GetContents(SubTags[eSubTag.CHANNEL], clusterOne.channel, contents);
            contents = template.GetContents(SubTags[eSubTag.TIME_PROTECTION], clusterOne.time_protection, contents);
            contents = template.GetContents(SubTags[eSubTag.CALCULATE_PERIPHERAL_DATA], calcolatePeripheralData, contents);
            return contents;
        }

        /// <summary>
        /// Fills the three variable IDs of an RGB read request from the valueR, valueG and valueB
        /// entries, each of which must be present in item.Items.
        /// </summary>
        protected static object Compile_ReadRequestVO_RGB(ReadRequests item)
        {
            TemplateBase template = Templates[eTemplatesFile.VirtualObjects_VO_ReadRequestRGB];
            string contents = string.Empty;
            contents = template.GetContents(SubTags[eSubTag.VARIABLE_ID_R], item.Items[eValue.valueR].variableId);
            contents = template.GetContents(SubTags[eSubTag.VARIABLE_ID_G], item.Items[eValue.valueG].variableId, contents);
            return template.GetContents(SubTags[eSubTag.VARIABLE_ID_B], item.Items[eValue.valueB].variableId, contents);
        }

        /// <summary>
        /// Fills board, delay and per-channel addressing for an RGB write; the delay and the red
        /// addressing come from the valueR entry, and time protection is fixed at 0. No colour
        /// values are filled here.
        /// </summary>
        protected static object Compile_WriteRequestVO_RGB(WriteRequests item, bool calcolatePeripheralData, object board_type)
        {
            TemplateBase template = Templates[eTemplatesFile.VirtualObjects_VO_WriteRequestRGB];
            string contents = string.Empty;
            WriteRequest.Cluster clusterOne = item.Items[eValue.valueR].ClusterOne;
            contents = template.GetContents(SubTags[eSubTag.BOARD_CODE], item.Board_Code);
            contents = template.GetContents(SubTags[eSubTag.BOARD_TYPE], board_type, contents);
            contents = template.GetContents(SubTags[eSubTag.DELAY], item.Items[eValue.valueR].delay_from_previous * 1000, contents);
            contents = template.GetContents(SubTags[eSubTag.TIME_PROTECTION], 0, contents);
            contents = template.GetContents(SubTags[eSubTag.CALCULATE_PERIPHERAL_DATA], calcolatePeripheralData, contents);
            contents = template.GetContents(SubTags[eSubTag.VARIABLE_ID_R], clusterOne.variable_id, contents);
            contents = template.GetContents(SubTags[eSubTag.CHANNEL_R], clusterOne.channel, contents);
            clusterOne = item.Items[eValue.valueG].ClusterOne;
            contents = template.GetContents(SubTags[eSubTag.VARIABLE_ID_G], clusterOne.variable_id, contents);
            contents = template.GetContents(SubTags[eSubTag.CHANNEL_G], clusterOne.channel, contents);
            clusterOne = item.Items[eValue.valueB].ClusterOne;
            contents = template.GetContents(SubTags[eSubTag.VARIABLE_ID_B], clusterOne.variable_id, contents);
            return template.GetContents(SubTags[eSubTag.CHANNEL_B], clusterOne.channel, contents);
        }

        /// <summary>
        /// Returns an empty string for every input, so trigger write requests compiled through this
        /// method add no text.
        /// </summary>
        protected static object Compile_WriteRequestVO_TRIGGER(WriteRequests item, bool calcolatePeripheralData, object board_type)
        {
            return string.Empty;
        }

        /// <summary>
        /// Fills the alarm read template with the object's ID, its uppercased description and the
        /// read variable ID.
        /// </summary>
        protected static object Compile_ReadRequestVO_Alarm(BaseDataGUI data, ReadRequest item)
        {
            TemplateBase template = Templates[eTemplatesFile.VirtualObjects_VO_ReadRequestAlarm];
            string contents = string.Empty;
            contents = template.GetContents(SubTags[eSubTag.ID], data.ID);
            contents = template.GetContents(SubTags[eSubTag.COMMENT], data.Desc.ToUpper(), contents);
            return template.GetContents(SubTags[eSubTag.VARIABLE_ID], item.variableId, contents);
        }

        /// <summary>
        /// Same list compilation as the sensor variant, but with the three Triggers_Element_Request
        /// write-request templates.
        /// </summary>
        protected static object Compile_Trigger_WriteRequest(BaseDataGUIList list, bool calcolatePeripheralData)
        {
            TemplateBase template = Templates[eTemplatesFile.Triggers_Element_Request_WriteRequest];
            TemplateBase templateRGB = Templates[eTemplatesFile.Triggers_Element_Request_WriteRequestRGB];
            TemplateBase templateTrigger = Templates[eTemplatesFile.Triggers_Element_Request_WriteRequestTrigger];
            return Compile_WriteRequest(template, templateRGB, templateTrigger, list, calcolatePeripheralData);
        }
    }
}
