/*
 * Builds a static LanguageEnumList for each enum, fills its display texts by position, and for
 * some lists also fills the texts written to the gateway; it then hands the lists out in three
 * groups for the language files. Every list field is created by Initializer. Where the gateway
 * needs its own spelling, Extra is chained onto that call, and both write into the same list
 * object and return it. The group properties build a new array on each read but put the same list
 * objects in it, so a text changed through one group shows in every group that holds that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Language.Data;

namespace ObvaRo.Enum
{
    /// <summary>
    /// Language-aware lists of the enums. Each list holds one entry per enum value (TOT left out),
    /// in Enum.GetValues order (negative values last); Initializer gives the entries their texts
    /// in that same order. DescriptionDefault is the member name with spaces for underscores, and
    /// Parse takes it; DescriptionExtra holds the text written to the gateway.
    /// </summary>
    public static class Tables
    {
        #region Init

        /// <summary>
        /// texts[i] becomes the description of the i-th entry; entries past the texts keep the
        /// member name (underscores shown as spaces).
        /// </summary>
        public static LanguageEnumList<T> Initializer<T>(params string[] texts)
        {
            // The loop indexes entries up to Count, so it relies on Initialize having filled the
            // list with its entries first.
            LanguageEnumList<T> list = new LanguageEnumList<T>();
            list.Initialize();
            // The loop stops at the shorter of texts and the list. A list of three entries given
            // two texts leaves entry 2 with its default description, and given five texts it drops
            // the last two without error.
            for (int i = 0; i < texts.Length && i < list.Count; i++)
            {
                list[i].Description = texts[i];
            }
            return list;
        }

        /// <summary>
        /// extras[i] becomes the gateway text of the i-th entry.
        /// </summary>
        private static LanguageEnumList<T> Extra<T>(LanguageEnumList<T> list, params string[] extras)
        {
            // The bounds rule is the same as Initializer's: extras beyond Count are ignored, and
            // entries beyond the extras keep the DescriptionExtra they had. The list is changed in
            // place and returned, so it can wrap an Initializer call inside one field initializer.
            for (int i = 0; i < extras.Length && i < list.Count; i++)
            {
                list[i].DescriptionExtra = extras[i];
            }
            return list;
        }

        /// <summary>
        /// This stays null until DefineLabels is first read. From then on the same instance is
        /// returned, and ItemsAdvanced reads it only through that property.
        /// </summary>
        private static ListLabel m_labels = null;

        public static ListLabel DefineLabels
        {
            get
            {
                // The first read fetches the instance from ListLabel.GetIstance, and every later
                // read returns the cached one unchanged.
                if (m_labels == null) { m_labels = ListLabel.GetIstance(); }
                return m_labels;
            }
        }

        #endregion

        #region Advanced

        /// <summary>
        /// Each text matches the enum value at the same position. Adding, removing or reordering
        /// members of ePhysical, or of any enum below, moves every later text onto the wrong value
        /// unless the string list is changed to match.
        /// </summary>
        public static readonly LanguageEnumList<ePhysical> PhysicalDefine = Initializer<ePhysical>("Input", "Output", "General output", "Logical function", "None");
        public static readonly LanguageEnumList<ePatternType> PatternTypeDefine = Initializer<ePatternType>("General", "On", "Off", "Follower", "Step by step");
        public static readonly LanguageEnumList<eTypeLedPattern> TypeLedPatternDefine = Initializer<eTypeLedPattern>("Pattern 0", "Pattern 1");
        public static readonly LanguageEnumList<eTypePattern> TypeLedOnOffPatternDefine = Initializer<eTypePattern>("Pattern 0", "Pattern 1", "Pattern 2");
        public static readonly LanguageEnumList<ePatternM> PatternMDefine = Initializer<ePatternM>("Keep last value", "Continue");
        public static readonly LanguageEnumList<eFrequency> FrequencyDefine = Initializer<eFrequency>("Hz", "dHz", "cHz", "mHz");
        public static readonly LanguageEnumList<eFlagPolarita> FlagPolaritaDefine = Initializer<eFlagPolarita>("Direct logic", "Negative logic");
        public static readonly LanguageEnumList<eNatureVar> NatureVarDefine = Initializer<eNatureVar>("Data", "Timer", "Event", "Parameter", "Command");
        public static readonly LanguageEnumList<eTypeVar> TypeVarDefine = Initializer<eTypeVar>("Flag", "Unsigned byte", "Unsigned short", "Signed short");
        public static readonly LanguageEnumList<eTypeOperando> TypeOperandoDefine = Initializer<eTypeOperando>("Unsigned short", "Signed short", "Variable code", "Const");
        public static readonly LanguageEnumList<eTypeOperandoExp> TypeOperandoExpDefine = Initializer<eTypeOperandoExp>("Proposition", "Expression", "Both");
        public static readonly LanguageEnumList<eTypePilot> TypePilotDefineDefine = Initializer<eTypePilot>("Normal", "Forward phase", "Reverse phase", "Control wave");
        public static readonly LanguageEnumList<eTScale> TScaleDefine = Initializer<eTScale>("0.1 Seconds", "Seconds", "Minutes");
        public static readonly LanguageEnumList<eOpRel> OpRelDefine = Initializer<eOpRel>(">=", "<");
        public static readonly LanguageEnumList<eObjectType> ObjectDefine = Initializer<eObjectType>("Physical", "Virtual", "Logic function");
        public static readonly LanguageEnumList<eMT> MTDefine = Initializer<eMT>("Variable data");
        public static readonly LanguageEnumList<eDeltaType> DeltaTypeDefine = Initializer<eDeltaType>("Any variation", "Variation growth", "Variation decline");
        public static readonly LanguageEnumList<eCyclical> CyclicalDefine = Initializer<eCyclical>("None", "Increase ramp", "Decrease ramp", "Both");
        public static readonly LanguageEnumList<eCmdCriteriun> CmdCriteriunDefine = Initializer<eCmdCriteriun>("Last activate variation", "First activate variation", "Highest priority level");
        /// <summary>
        /// There are twelve texts, one per repetition step in value order: entry 0 shows 1 s and
        /// entry 11 shows 30 min.
        /// </summary>
        public static readonly LanguageEnumList<eCadenceRepetition> CadenceRepetitionDefine = Initializer<eCadenceRepetition>("1 s", "2 s", "5 s", "10 s", "20 s", "30 s", "60 s", "2 min", "5 min", "10 min", "15 min", "30 min");
        public static readonly LanguageEnumList<eTrigger> TriggerDefine = Initializer<eTrigger>("Higher", "Lower", "Both");
        public static readonly LanguageEnumList<eHysteresis> HysteresyModeDefine = Initializer<eHysteresis>("Mode 0", "Mode 1", "Mode 2", "Mode 3");
        public static readonly LanguageEnumList<eFilterType> FilterTypeDefineDefine = Initializer<eFilterType>("No filter", "Fixed average", "IIR");
        public static readonly LanguageEnumList<eTypeStep> TypeStepDefine = Initializer<eTypeStep>("Unsigned short", "Variable code", "Current value");
        public static readonly LanguageEnumList<eInputVariableType> InputVariableTypeDefine = Initializer<eInputVariableType>("Switch", "Button", "Variator", "Analog", "Pulse counter", "Button v2");
        public static readonly LanguageEnumList<eOutputVariableType> OutputVariableTypeDefine = Initializer<eOutputVariableType>("Led", "Relay", "Analog", "PWM", "RGB", "Basic relay");
        public static readonly LanguageEnumList<eOperatorExp> OperatorsExpDefine = Initializer<eOperatorExp>("OR", "AND", "XOR", "NEAR");
        /// <summary>
        /// There are fourteen texts. This list and OperatorsExpDefine are also placed in
        /// ItemsWizard, so both groups share their texts.
        /// </summary>
        public static readonly LanguageEnumList<eOperatorProp> OperatorsPropDefine = Initializer<eOperatorProp>("+", "-", "*", "/", "^", ">", "<", "==", "!=", "delta2", "|", "&", "hyst", "delta");

        #endregion

        #region Wizard

        /// <summary>
        /// This is a separate enum from eFlagPolarita with the same two texts, so the wizard group
        /// carries entries of its own.
        /// </summary>
        public static readonly LanguageEnumList<eFlagPolaritaW> FlagPolaritaWDefine = Initializer<eFlagPolaritaW>("Direct logic", "Negative logic");

        #endregion

        #region Gateway network

        /// <summary>
        /// Each entry carries two texts in step: the display text from Initializer and the gateway
        /// text from Extra. For example, entry 2 shows WPA-PSK and is written as psk.
        /// </summary>
        public static readonly LanguageEnumList<eSecurity> SecurityDefine = Extra(Initializer<eSecurity>("None", "WEP", "WPA-PSK", "WPA2-PSK"), "none", "wep", "psk", "psk2");
        public static readonly LanguageEnumList<eGWMode> GWModeDefine = Extra(Initializer<eGWMode>("None", "Static", "DHCP", "Access point"), "none", "static", "dhcp", "ap");
        /// <summary>
        /// Display texts and gateway texts are paired by position. Entry 2 shows Not used and is
        /// written as disabled, so both string lists must keep the same length and order.
        /// </summary>
        public static readonly LanguageEnumList<eNTP> NTPDefine = Extra(Initializer<eNTP>("Custom", "Default", "Not used", "Ubuntu", "Italian", "Europe"), "", "pool.ntp.org", "disabled", "ntp.ubuntu.com", "ntp1.inrim.it", "europe.pool.ntp.org");
        /// <summary>
        /// Entry i shows Channel i+1 and is written as the number i+1, so entry 0 is Channel 1 with
        /// gateway text 1.
        /// </summary>
        public static readonly LanguageEnumList<eWFChannel> ChannelDefine = Extra(Initializer<eWFChannel>("Channel 1", "Channel 2", "Channel 3", "Channel 4", "Channel 5", "Channel 6", "Channel 7", "Channel 8", "Channel 9", "Channel 10", "Channel 11", "Channel 12"), "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12");

        #endregion

        #region Interface web

        public static readonly LanguageEnumList<eAuthenticationMode> AuthenticationModeDefine = Initializer<eAuthenticationMode>("Guest", "User");
        /// <summary>
        /// No texts are given, so every entry keeps its member-name default.
        /// </summary>
        public static readonly LanguageEnumList<eImageDataType> ImageDataTypeDefine = Initializer<eImageDataType>();
        /// <summary>
        /// Nineteen display texts are paired with nineteen gateway identifiers. For example, entry
        /// 18 shows Virtual load and is written as virtual_load.
        /// </summary>
        public static readonly LanguageEnumList<eTypeObject> TypeObjectDefine = Extra(Initializer<eTypeObject>("Light dimmer", "Light RGB", "Light on/off", "Motor fan", "Boiler", "Oven", "Irrigation", "Fan", "Power plug", "Temperature", "Shade", "Lock", "Current", "Luminosity", "Alarm", "Presence", "Acoustic siren", "Timer", "Virtual load"),
            "light_dimmer", "light_rgb", "light_onoff", "motor_fan", "boiler", "oven", "irrigation", "fan", "power_plug", "temperature", "shade", "lock", "current", "luminosity", "alarm", "presence", "acustic_siren", "timer", "virtual_load");
        public static readonly LanguageEnumList<eCategories> CategoriesDefine = Initializer<eCategories>("All", "Lights", "Switch", "Shades", "Temperature", "Alarms", "Sensors", "Presences", "Timer", "Other");
        /// <summary>
        /// There are fifteen texts. Categories, Scenarios, Areas, Alarms and Consumptions are each
        /// used twice, so two entries can show the same text and must be told apart by their enum
        /// value, not their text.
        /// </summary>
        public static readonly LanguageEnumList<eSection> SectionDefine = Initializer<eSection>("Dashboard", "Areas", "Rooms", "Categories", "Consumptions", "Scenarios", "Programming", "Alarms", "Settings", "Categories", "Scenarios", "Areas", "Alarms", "Consumptions", "Load only");
        public static readonly LanguageEnumList<eMeasureTemperature> MeasureTemperatureDefine = Initializer<eMeasureTemperature>("°C", "°F");
        public static readonly LanguageEnumList<eMeasureCurrent> MeasureCurrentDefine = Initializer<eMeasureCurrent>("kW", "A");
        public static readonly LanguageEnumList<eMeasureLuminosity> MeasureLuminosityDefine = Initializer<eMeasureLuminosity>("lux");
        /// <summary>
        /// The display text uses lower-case letters while the gateway text of the same entry uses
        /// upper-case: entry 0 shows dd/mm/yyyy and is written as DD/MM/YYYY.
        /// </summary>
        public static readonly LanguageEnumList<eFormatDate> FormatDateDefine = Extra(Initializer<eFormatDate>("dd/mm/yyyy", "mm/dd/yyyy"), "DD/MM/YYYY", "MM/DD/YYYY");
        public static readonly LanguageEnumList<eFormatTime> FormatTimeDefine = Extra(Initializer<eFormatTime>("24h", "12h"), "HH:mm", "hh:mm A");
        public static readonly LanguageEnumList<eFormatFirstWeekDay> FormatFirstWeekDayDefine = Initializer<eFormatFirstWeekDay>("Sunday", "Monday");
        public static readonly LanguageEnumList<eUnit> UnitsDefine = Initializer<eUnit>("", "°C", "kW", "lux", "V");
        public static readonly LanguageEnumList<ePolicy> PolicyDefine = Initializer<ePolicy>("Append", "Replace", "Discard");
        /// <summary>
        /// There are twelve display formulas, where x is the value and T1 and T2 are the
        /// thresholds, each paired with the gateway identifier at the same position. For example,
        /// entry 2 shows T1 &lt; x &lt; T2 and is written as OPERATOR_GREATER_THAN_LESSER_THAN.
        /// </summary>
        public static readonly LanguageEnumList<eComparisonOperator> OperationDefine = Extra(Initializer<eComparisonOperator>("x < T1", "x <= T1", "T1 < x < T2", "T1 <= x < T2", "T1 < x <= T2", "T1 <= x <= T2", "x > T1", "x >= T1", "x = T1", "x != T1", "None", "Null"),
            "OPERATOR_LESSER_THAN", "OPERATOR_LESSER_OR_EQUAL_THAN", "OPERATOR_GREATER_THAN_LESSER_THAN", "OPERATOR_GREATER_OR_EQUAL_THAN_LESSER_THAN", "OPERATOR_GREATER_THAN_LESSER_OR_EQUAL_THAN",
            "OPERATOR_GREATER_OR_EQUAL_THAN_LESSER_OR_EQUAL_THAN", "OPERATOR_GREATER_THAN", "OPERATOR_GREATER_OR_EQUAL_THAN", "OPERATOR_EQUAL_TO", "OPERATOR_NOT_EQUAL_TO", "OPERATOR_NONE", "OPERATOR_NULL");
        // The descriptions of these three are the names the gateway reads.
        public static readonly LanguageEnumList<eVOType> VOTypeDefine = Initializer<eVOType>(System.Enum.GetNames(typeof(eVOType)));
        /// <summary>
        /// GetNames returns the member names as declared, underscores included, so these
        /// descriptions keep underscores where the default would show spaces. Any name past the
        /// list's Count is dropped by Initializer's bound.
        /// </summary>
        public static readonly LanguageEnumList<eVOGroup> VOGroupDefine = Initializer<eVOGroup>(System.Enum.GetNames(typeof(eVOGroup)));
        public static readonly LanguageEnumList<eValue> ValueDefine = Initializer<eValue>(System.Enum.GetNames(typeof(eValue)));
        public static readonly LanguageEnumList<eDashboardDefine> DashboardDefine = Initializer<eDashboardDefine>("Home");
        public static readonly LanguageEnumList<eAreasDefine> AreasDefine = Initializer<eAreasDefine>("New area");
        public static readonly LanguageEnumList<ePlacesDefine> PlacesDefine = Initializer<ePlacesDefine>("New place");
        public static readonly LanguageEnumList<ePlansDefine> PlansDefine = Initializer<ePlansDefine>("New plan");
        public static readonly LanguageEnumList<eRoomsDefine> RoomsDefine = Initializer<eRoomsDefine>("None", "New room", "Bathroom", "Children", "Bedroom", "Cellar", "Hallway", "Kitchen", "Laundry", "Hobby", "Living");
        public static readonly LanguageEnumList<eScenariosDefine> ScenariosDefine = Initializer<eScenariosDefine>("New scenario");
        public static readonly LanguageEnumList<eAlarmDefine> AlarmsDefine = Initializer<eAlarmDefine>("New alarm");

        /// <summary>
        /// Comparison operators of triggers with one threshold and with two.
        /// </summary>
        public static readonly List<eComparisonOperator> TypeOperator_Unary = new List<eComparisonOperator> {
            eComparisonOperator.OPERATOR_LESSER_THAN, eComparisonOperator.OPERATOR_LESSER_OR_EQUAL_THAN, eComparisonOperator.OPERATOR_GREATER_THAN,
            eComparisonOperator.OPERATOR_GREATER_OR_EQUAL_THAN, eComparisonOperator.OPERATOR_EQUAL_TO, eComparisonOperator.OPERATOR_NOT_EQUAL_TO };
        /// <summary>
        /// Together with TypeOperator_Unary these ten operators cover every comparison except
        /// OPERATOR_NONE and OPERATOR_NULL, which are in neither list. Each binary operator uses
        /// both T1 and T2, as its OperationDefine text shows.
        /// </summary>
        public static readonly List<eComparisonOperator> TypeOperator_Binary = new List<eComparisonOperator> {
            eComparisonOperator.OPERATOR_GREATER_THAN_LESSER_THAN, eComparisonOperator.OPERATOR_GREATER_OR_EQUAL_THAN_LESSER_THAN,
            eComparisonOperator.OPERATOR_GREATER_THAN_LESSER_OR_EQUAL_THAN, eComparisonOperator.OPERATOR_GREATER_OR_EQUAL_THAN_LESSER_OR_EQUAL_THAN };

        /// <summary>
        /// Time zone names of this machine (IANA names under Mono, as the gateway uses).
        /// </summary>
        public static readonly string TimeZoneDefault = "Europe/Rome";
        public static List<string> TimeZones
        {
            get
            {
                // A new list is built on every read, so a caller may change it without affecting
                // other callers. The order is whatever GetSystemTimeZones returns.
                List<string> items = TimeZoneInfo.GetSystemTimeZones().Select(z => z.Id).ToList();
                // Contains on a string list compares ordinally, so the default is appended at the
                // end only when no zone has exactly that Id. It cannot appear twice, because the
                // check runs on each fresh list.
                if (!items.Contains(TimeZoneDefault)) items.Add(TimeZoneDefault);
                return items;
            }
        }

        #endregion

        #region Groups (one language file each)

        /// <summary>
        /// Static readonly fields are initialized in textual order on first use of the class, so
        /// every list below is already built and filled when a group property returns it.
        /// </summary>
        public static List<LanguageEnum>[] ItemsAdvanced
        {
            get
            {
                // DefineLabels comes first, then the Advanced lists in field order, then the four
                // Gateway network lists. Putting each list into a List<LanguageEnum>[] is a
                // reference conversion, not a copy.
                return new List<LanguageEnum>[] { DefineLabels, PhysicalDefine, PatternTypeDefine, TypeLedPatternDefine, TypeLedOnOffPatternDefine, PatternMDefine,
                    FrequencyDefine, FlagPolaritaDefine, NatureVarDefine, TypeVarDefine, TypeOperandoDefine, TypeOperandoExpDefine, TypePilotDefineDefine,
                    TScaleDefine, OpRelDefine, ObjectDefine, MTDefine, DeltaTypeDefine, CyclicalDefine, CmdCriteriunDefine, CadenceRepetitionDefine,
                    TriggerDefine, HysteresyModeDefine, FilterTypeDefineDefine, TypeStepDefine, InputVariableTypeDefine, OutputVariableTypeDefine,
                    OperatorsExpDefine, OperatorsPropDefine, SecurityDefine, GWModeDefine, NTPDefine, ChannelDefine };
            }
        }

        public static List<LanguageEnum>[] ItemsWizard
        {
            // This group shares OperatorsExpDefine and OperatorsPropDefine with ItemsAdvanced, so
            // a change to their texts through either group shows in both.
            get { return new List<LanguageEnum>[] { FlagPolaritaWDefine, OperatorsExpDefine, OperatorsPropDefine }; }
        }

        public static List<LanguageEnum>[] ItemsIntefaceWeb
        {
            get
            {
                // Every LanguageEnum list of the Interface web region is here except VOTypeDefine,
                // VOGroupDefine and ValueDefine. The operator lists and the time zone members are
                // not LanguageEnum lists and are not included either.
                return new List<LanguageEnum>[] { AuthenticationModeDefine, ImageDataTypeDefine, TypeObjectDefine, CategoriesDefine, SectionDefine,
                    MeasureTemperatureDefine, MeasureCurrentDefine, MeasureLuminosityDefine, FormatDateDefine, FormatTimeDefine, FormatFirstWeekDayDefine,
                    UnitsDefine, PolicyDefine, OperationDefine, DashboardDefine, AreasDefine, PlacesDefine, PlansDefine, RoomsDefine, ScenariosDefine, AlarmsDefine };
            }
        }

        #endregion
    }
}
