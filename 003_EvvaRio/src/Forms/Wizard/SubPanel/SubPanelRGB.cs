/*
 * Edits an RGB output's three timed behaviours inside a wizard sub-panel: a starting sequence with
 * colour, delay, hold time and transition; a turn-off sequence with delay and transition; and a
 * follower transition. Channel patterns and their linked master LED patterns are fetched lazily
 * from Connection, cached per panel and keyed by R, G and B. OnConvertToInfoVariable copies the
 * red channel's settings into an InfoVariables element, and OnDetailUpdate shows that element in
 * the controls. While Manual is false, event handlers write user edits back into the element, and
 * OnConvertToClass writes the element's values onto every channel. A section whose pattern list is
 * empty is hidden, skipped by the save check and left untouched by both conversions.
 */
using ZenbeVel.Controls;
using ZenbeVel.Controls.Items;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Data.Project_Advanced;
using ObvaRo.Interface;
using EvvaRio.Tools;
using Language.Data;
using MetroFramework.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

namespace EvvaRio.Forms.Wizard.SubPanel
{
    public class SubPanelRGB : SubPanelBase
    {
        /// <summary>
        /// Keys for the per-channel dictionaries; R, G and B receive the first, second and third
        /// entries of each pattern list returned by Connection.
        /// </summary>
        protected enum eChannel
        {
            R = 0,
            G = 1,
            B = 2,
        }

        /// <summary>
        /// Holds the values the controls edit, kept apart from the channel patterns until
        /// OnConvertToClass writes them back. The Minimum/Maximum pairs bound the numeric boxes.
        /// The Step/TimeStep and RefDMax/ActuationTime pairs carry the raw settings behind the
        /// transition the user picked in a combo box.
        /// </summary>
        [System.Serializable()]
        class InfoVariables : SubPanelBase.InfoVariablesBase
        {
            /// <summary>
            /// Set in OnConvertToInfoVariable and read only by TransationFollowerMax; it is null
            /// when the driver input is not a diverter.
            /// </summary>
            public DriverHigh_Input_Diverter DriverHighPortIn_Diverter { get; set; }
            /// <summary>
            /// The red channel's master for each section, or null when that section has no
            /// patterns. A null master removes its group from OnCompareTo and yields an empty combo
            /// list.
            /// </summary>
            public LedPattern PatternMasterOn { get; set; }
            public LedPattern PatternMasterOff { get; set; }
            public LedPattern PatternMasterFollower { get; set; }
            /// <summary>
            /// Fixed limit of 60, passed to GetTransitions_Pattern0 for both the on and the off
            /// transition lists.
            /// </summary>
            decimal TransationMax
            {
                get
                {
                    return 60;
                }
            }

            /// <summary>
            /// Limit for the follower list: the diverter's ramp time when one is set, otherwise
            /// 100.
            /// </summary>
            decimal TransationFollowerMax
            {
                get
                {
                    if (DriverHighPortIn_Diverter != null)
                        return DriverHighPortIn_Diverter.GetRampTime();
                    return 100;
                }
            }
            /// <summary>
            /// The DelayOn range comes from the TimeSecond value of the red channel's delay in
            /// OnConvertToInfoVariable.
            /// </summary>
            public Decimal DelayOn_Minimum { get; set; }
            public Decimal DelayOn_Maximum { get; set; }
            public Decimal DelayOn { get; set; }

            public Decimal TimeToKeep_Minimum { get; set; }
            public Decimal TimeToKeep_Maximum { get; set; }
            public Decimal TimeToKeep { get; set; }

            /// <summary>
            /// Seconds of the chosen on transition. The Step and TimeStep values beside it come
            /// from the selected combo item's Tag and are written to every on master in
            /// OnConvertToClass.
            /// </summary>
            public Decimal TransationOn { get; set; }
            public ushort TransationOn_Step { get; set; }
            public byte TransationOn_TimeStep { get; set; }
            /// <summary>
            /// The chosen on colour. Its R, G and B bytes become each channel master's Stop value,
            /// scaled to 0–100.
            /// </summary>
            public Color TransationOn_Color { get; set; }

            public Decimal DelayOff_Minimum { get; set; }
            public Decimal DelayOff_Maximum { get; set; }
            public Decimal DelayOff { get; set; }

            public Decimal TransationOff { get; set; }
            public ushort TransationOff_Step { get; set; }
            public byte TransationOff_TimeStep { get; set; }

            /// <summary>
            /// The follower transition in seconds, plus the RefDMax and ActuationTime taken from
            /// the selected combo item's Tag.
            /// </summary>
            public Decimal TransationFollower { get; set; }
            public Byte TransationFollower_RefDMax { get; set; }
            public ushort TransationFollower_ActuationTime { get; set; }

            #region OnCompareTo
            /// <summary>
            /// An equality test, not an ordering: it returns -1 as soon as any compared value
            /// differs, otherwise 0. Only groups whose master pattern is set on this instance are
            /// compared. For example, two elements that differ only in DelayOff compare equal when
            /// PatternMasterOff is null.
            /// </summary>
            protected override int OnCompareTo(object obj)
            {
                InfoVariables info = obj as InfoVariables;

                if (PatternMasterOn != null)
                {
                    if (info.TransationOn_Color != TransationOn_Color) return -1;
                    if (info.DelayOn != DelayOn) return -1;
                    if (info.TimeToKeep != TimeToKeep) return -1;
                    if (info.TransationOn != TransationOn) return -1;
                    if (info.TransationOn_Step != TransationOn_Step) return -1;
                    if (info.TransationOn_TimeStep != TransationOn_TimeStep) return -1;
                }
                if (PatternMasterOff != null)
                {
                    if (info.DelayOff != DelayOff) return -1;
                    if (info.TransationOff != TransationOff) return -1;
                    if (info.TransationOff_Step != TransationOff_Step) return -1;
                    if (info.TransationOff_TimeStep != TransationOff_TimeStep) return -1;
                }
                if (PatternMasterFollower != null)
                {
                    if (info.TransationFollower != TransationFollower) return -1;
                    if (info.TransationFollower_RefDMax != TransationFollower_RefDMax) return -1;
                    if (info.TransationFollower_ActuationTime != TransationFollower_ActuationTime) return -1;
                }

                return 0;
            }

            #endregion

            #region Transations
            /// <summary>
            /// Returns an empty list for a null pattern. Each item's Value is the transition in
            /// seconds, as boxed by GetParseItem_Transation. The event handlers later unbox Value
            /// as decimal, Tag[0] as ushort and Tag[1] as byte, so the parse methods must return
            /// exactly those types or the casts throw InvalidCastException.
            /// </summary>
            private ComboBoxItemCollections GetDataSource_Transation(LedPattern pattern)
            {
                ComboBoxItemCollections list = new ComboBoxItemCollections();

                if (pattern == null)
                    return list;

                ArrayList result = pattern.GetTransitions_Pattern0(TransationMax, 100);

                foreach (object obj in result)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.Value = pattern.GetParseItem_Transation(obj);
                    // The label is the number followed by " sec". OnInitializeControl binds the
                    // combo's DisplayMember to Text and its ValueMember to Value.
                    item.Text = string.Format("{0} sec", item.Value);
                    item.Tag = new object[]{ pattern.GetParseItem_Step(obj), 
                                            pattern.GetParseItem_TimeStep(obj)};
                    list.Add(item);
                }
                list.SortA();
                return list;
            }
            public ComboBoxItemCollections GetDataSource_TransationOn()
            {
                return GetDataSource_Transation(PatternMasterOn);
            }
            public ComboBoxItemCollections GetDataSource_TransationOff()
            {
                return GetDataSource_Transation(PatternMasterOff);
            }
            /// <summary>
            /// Same shape as GetDataSource_Transation, but it uses GetTransitions_Pattern1 with the
            /// follower limit. Its Tag holds RefDMax first (unboxed later as byte) and
            /// ActuationTime second (unboxed as ushort), the reverse type order of the on/off
            /// lists.
            /// </summary>
            public ComboBoxItemCollections GetDataSource_TransationFollower()
            {
                LedPattern pattern = PatternMasterFollower;
                ComboBoxItemCollections list = new ComboBoxItemCollections();

                if (PatternMasterFollower == null)
                    return list;

                ArrayList result = pattern.GetTransitions_Pattern1(TransationFollowerMax, 100);

                foreach (object obj in result)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.Value = pattern.GetParseItem_Transation(obj);
                    item.Text = string.Format("{0} sec", item.Value);
                    item.Tag = new object[]{ pattern.GetParseItem_RefDMax(obj),
                                             pattern.GetParseItem_ActuationTime(obj)};
                    list.Add(item);
                }
                list.SortA();
                return list;
            }
            #endregion
        }

        enum eTransaction
        {
            On,
            Off,
            Follower,
        }

        #region PortPattern
        /// <summary>
        /// The indexer hides the Dictionary indexer to give typed access. A stored value of another
        /// type reads back as null, and a missing key throws KeyNotFoundException from the base.
        /// Enumeration still yields IPattern values.
        /// </summary>
        protected class PortPattern : Dictionary<eChannel, IPattern>
        {
            public DriverHigh_Output_Analog.Pattern this[eChannel type]
            {
                get
                {
                    return base[type] as DriverHigh_Output_Analog.Pattern;
                }
                set
                {
                    base[type] = value;
                }
            }
        }

        #endregion

        #region PortPatternMaster

        /// <summary>
        /// Maps each channel to its master LED pattern; filled by the PatternsMaster* properties.
        /// </summary>
        protected class PortPatternMaster : Dictionary<eChannel, LedPattern>
        {
        }

        #endregion

        /// <summary>
        /// The palette control is filled from the global user-interface colour palette after
        /// InitializeComponent has created it.
        /// </summary>
        public SubPanelRGB()
        {
            InitializeComponent();

            OnSelectLanguage();

            this.colorPalette.Palette = Global.Instance.UserInterfaceSettings.ColorPalette.Items;
        }

        DriverHigh_Input_Base m_driverInput;
        /// <summary>
        /// Caches the driver input. A null result is not cached, so the next call asks Connection
        /// again.
        /// </summary>
        private void GetDriverInput()
        {
            if (m_driverInput == null)
            {
                m_driverInput = Connection.GetDriverHighPortIn();
            }
        }
        /// <summary>
        /// Null when the driver input is not a DriverHigh_Input_Diverter.
        /// </summary>
        public DriverHigh_Input_Diverter DriverHighPortIn_Diverter
        {
            get
            {
                GetDriverInput();
                return m_driverInput as DriverHigh_Input_Diverter;
            }
        }

        BaseDataList m_patternMasterList;
        BaseDataList getPatternMasterList()
        {
            return Connection.GetPatternMasterList();
        }
        /// <summary>
        /// Fetched once from Connection and reused by all three PatternsMaster* properties.
        /// </summary>
        public BaseDataList PatternMasterList
        {
            get
            {
                if (m_patternMasterList == null)
                {
                    m_patternMasterList = getPatternMasterList();
                }

                return m_patternMasterList;
            }
        }

        PortPattern m_PatternsOn;
        PortPattern m_PatternsOff;
        PortPattern m_PatternsFollower;

        PortPatternMaster m_PatternsMasterOn;
        PortPatternMaster m_PatternsMasterOff;
        PortPatternMaster m_PatternsMasterFollower;

        /// <summary>
        /// Built once. A non-empty list from Connection must hold at least three entries: the first
        /// three become R, G and B, an index past the end throws ArgumentOutOfRangeException, and
        /// further entries are ignored. An empty list leaves the dictionary empty, and Count == 0
        /// is what hides and skips the on section elsewhere. The result stays cached even when
        /// empty.
        /// </summary>
        protected PortPattern PatternsOn
        {
            get
            {
                if (m_PatternsOn == null)
                {
                    m_PatternsOn = new PortPattern();
                    List<IPattern> patterns = Connection.GetPatternsOn();

                    if (patterns.Count != 0)
                    {
                        m_PatternsOn.Add(eChannel.R, patterns[0]);
                        m_PatternsOn.Add(eChannel.G, patterns[1]);
                        m_PatternsOn.Add(eChannel.B, patterns[2]);
                    }
                }
                return m_PatternsOn;
            }
        }
        /// <summary>
        /// Same rules as PatternsOn, applied to the list of off patterns.
        /// </summary>
        protected PortPattern PatternsOff
        {
            get
            {
                if (m_PatternsOff == null)
                {
                    m_PatternsOff = new PortPattern();
                    List<IPattern> patterns = Connection.GetPatternsOff();

                    if (patterns.Count != 0)
                    {
                        m_PatternsOff.Add(eChannel.R, patterns[0]);
                        m_PatternsOff.Add(eChannel.G, patterns[1]);
                        m_PatternsOff.Add(eChannel.B, patterns[2]);
                    }
                }
                return m_PatternsOff;
            }
        }
        /// <summary>
        /// Same rules as PatternsOn, applied to the list of follower patterns.
        /// </summary>
        protected PortPattern PatternsFollower
        {
            get
            {
                if (m_PatternsFollower == null)
                {
                    m_PatternsFollower = new PortPattern();
                    List<IPattern> patterns = Connection.GetPatternsFollower();

                    if (patterns.Count != 0)
                    {
                        m_PatternsFollower.Add(eChannel.R, patterns[0]);
                        m_PatternsFollower.Add(eChannel.G, patterns[1]);
                        m_PatternsFollower.Add(eChannel.B, patterns[2]);
                    }
                }
                return m_PatternsFollower;
            }
        }

        /// <summary>
        /// The channel pattern is treated as BaseData, and its ContainsSubID answers whether it
        /// refers to the given master ID.
        /// </summary>
        private bool PatternContains(IPattern item, Guid id)
        {
            BaseData p = item as BaseData;

            return p.ContainsSubID(id);
        }

        /// <summary>
        /// Links each on channel to the master whose ID appears among the channel's sub-IDs,
        /// scanning the whole master list per channel. Dictionary.Add throws ArgumentException if
        /// two masters match one channel. A channel with no match gets no entry, so later reads of
        /// [eChannel.R] throw KeyNotFoundException. A master that is not a LedPattern is stored as
        /// null.
        /// </summary>
        protected PortPatternMaster PatternsMasterOn
        {
            get
            {
                if (m_PatternsMasterOn == null)
                {
                    m_PatternsMasterOn = new PortPatternMaster();

                    foreach (KeyValuePair<eChannel, IPattern> p in PatternsOn)
                    {
                        foreach (BaseData subItem in PatternMasterList)
                        {
                            if (PatternContains(p.Value, subItem.ID))
                            {
                                m_PatternsMasterOn.Add(p.Key, subItem as LedPattern);
                            }
                        }
                    }
                }
                return m_PatternsMasterOn;
            }
        }
        /// <summary>
        /// Same linking as PatternsMasterOn, driven by PatternsOff.
        /// </summary>
        protected PortPatternMaster PatternsMasterOff
        {
            get
            {
                if (m_PatternsMasterOff == null)
                {
                    m_PatternsMasterOff = new PortPatternMaster();

                    foreach (KeyValuePair<eChannel, IPattern> p in PatternsOff)
                    {
                        foreach (BaseData subItem in PatternMasterList)
                        {
                            if (PatternContains(p.Value, subItem.ID))
                            {
                                m_PatternsMasterOff.Add(p.Key, subItem as LedPattern);
                            }
                        }
                    }
                }
                return m_PatternsMasterOff;
            }
        }
        /// <summary>
        /// Same linking as PatternsMasterOn, driven by PatternsFollower.
        /// </summary>
        protected PortPatternMaster PatternsMasterFollower
        {
            get
            {
                if (m_PatternsMasterFollower == null)
                {
                    m_PatternsMasterFollower = new PortPatternMaster();

                    foreach (KeyValuePair<eChannel, IPattern> p in PatternsFollower)
                    {
                        foreach (BaseData subItem in PatternMasterList)
                        {
                            if (PatternContains(p.Value, subItem.ID))
                            {
                                m_PatternsMasterFollower.Add(p.Key, subItem as LedPattern);
                            }
                        }
                    }
                }

                return m_PatternsMasterFollower;
            }
        }
        /// <summary>
        /// Manual stays true during setup so the value-changed handlers return early. The names
        /// Text and Value refer to ComboBoxItem properties, so SelectedValue is matched against a
        /// transition's seconds.
        /// </summary>
        protected override void OnInitializeControl()
        {
            base.OnInitializeControl();

            Manual = true;
            nbDelayOn.DecimalPlaces = 1;
            nbTimeToKeep.DecimalPlaces = 1;
            nbDelayOff.DecimalPlaces = 1;

            nbTransitionOn.DisplayMember = "Text";
            nbTransitionOn.ValueMember = "Value";
            nbTransitionOff.DisplayMember = "Text";
            nbTransitionOff.ValueMember = "Value";

            nbTransitionFollower.DisplayMember = "Text";
            nbTransitionFollower.ValueMember = "Value";

            Manual = false;
        }
        /// <summary>
        /// The labels localized by the base class's language handling.
        /// </summary>
        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            return new Language.Data.LanguageElement[]{
                lbTint,
                lbColorPalette,
                lbStarting,
                lbDelayOn,
                lbTimeToKeep,
                lbTransitionOn,
                lbTurnOff,
                lbDelayOff,
                lbTransitionOff,
                lbFollower,
                lbTransitionFollower
            };
        }
        protected override void OnInitializeMembers()
        {
        }

        #region DetailUpdate
        /// <summary>
        /// The data sources are rebuilt first so the SelectedValue assignments below can find a
        /// matching item. Each numeric box gets its Minimum and Maximum before Value, so the value
        /// is placed within the element's range rather than the previous one.
        /// </summary>
        protected override void OnDetailUpdate()
        {
            UpdateDataSourceComboBox();

            nbDelayOn.Minimum = Element.DelayOn_Minimum;
            nbDelayOn.Maximum = Element.DelayOn_Maximum;
            nbDelayOn.Value = Element.DelayOn;

            nbTimeToKeep.Minimum = Element.TimeToKeep_Minimum;
            nbTimeToKeep.Maximum = Element.TimeToKeep_Maximum;
            nbTimeToKeep.Value = Element.TimeToKeep;

            // A programmatic SelectedValue assignment does not raise SelectionChangeCommitted, so
            // it does not rewrite the element's step values.
            nbTransitionOn.SelectedValue = Element.TransationOn;
            // Setting ForeColor raises ForeColorChanged, whose handler stores the colour back
            // unless Manual is set.
            colorCicle.ForeColor = Element.TransationOn_Color;

            nbDelayOff.Minimum = Element.DelayOff_Minimum;
            nbDelayOff.Maximum = Element.DelayOff_Maximum;
            nbDelayOff.Value = Element.DelayOff;
            nbTransitionOff.SelectedValue = Element.TransationOff;

            nbTransitionFollower.SelectedValue = Element.TransationFollower;
        }
        /// <summary>
        /// Section header labels for the starting, turn-off and follower groups.
        /// </summary>
        protected override Control[] GetSubTitleControls()
        {
            return new Control[]
            {
                lbStarting,
                lbTurnOff,
                lbFollower,
            };
        }
        /// <summary>
        /// Each section's controls are visible only when that section's pattern list is non-empty.
        /// </summary>
        protected override void OnUpdateStatusControls()
        {
            ControlTools.ControlShow(PatternsOn.Count != 0, tlpPaletteOn, false);
            ControlTools.ControlShow(PatternsOn.Count != 0, lbStarting, false);
            ControlTools.ControlShow(PatternsOn.Count != 0, nbDelayOn, false);
            ControlTools.ControlShow(PatternsOn.Count != 0, nbTimeToKeep, false);
            ControlTools.ControlShow(PatternsOn.Count != 0, nbTransitionOn, false);

            ControlTools.ControlShow(PatternsOff.Count != 0, lbTurnOff, false);
            ControlTools.ControlShow(PatternsOff.Count != 0, nbDelayOff, false);
            ControlTools.ControlShow(PatternsOff.Count != 0, nbTransitionOff, false);

            ControlTools.ControlShow(PatternsFollower.Count != 0, lbFollower, false);
            ControlTools.ControlShow(PatternsFollower.Count != 0, nbTransitionFollower, false);
        }

        #region Localized Events
        /// <summary>
        /// ForeColor is the only route for the colour into Element; the dialog, palette and tint
        /// handlers all change the colour by setting ForeColor.
        /// </summary>
        private void colorCicle_ForeColorChanged(object sender, EventArgs e)
        {
            if (Manual) return;
            Element.TransationOn_Color = colorCicle.ForeColor;

            UpdateStatusControls();
        }
        /// <summary>
        /// The dialog opens on the current colour. Cancelling leaves ForeColor and the element
        /// unchanged.
        /// </summary>
        private void colorCicle_Click(object sender, EventArgs e)
        {
            using (ColorDialog c = new ColorDialog())
            {
                c.Color = colorCicle.ForeColor;
                if (c.ShowDialog() == DialogResult.OK)
                    colorCicle.ForeColor = c.Color;
            }
        }
        /// <summary>
        /// Shared by the ColorSelected events of both the ColorPalette and the ColorTint controls.
        /// </summary>
        private void color_ColorSelected(object sender, Color color)
        {
            colorCicle.ForeColor = color;
        }
        private void nbDelayOn_ValueChanged(object sender, EventArgs e)
        {
            if (Manual) return;

            Element.DelayOn = nbDelayOn.Value;

            UpdateStatusControls();
        }
        private void nbTimeToKeep_ValueChanged(object sender, EventArgs e)
        {
            if (Manual) return;

            Element.TimeToKeep = nbTimeToKeep.Value;
            UpdateStatusControls();
        }
        /// <summary>
        /// The item comes from GetDataSource_Transation: Value is unboxed as decimal, Tag[0] (step)
        /// as ushort and Tag[1] (time step) as byte.
        /// </summary>
        private void nbTransitionOn_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Manual) return;

            ComboBoxItem item = (nbTransitionOn.SelectedItem as ComboBoxItem);

            Element.TransationOn = (decimal)item.Value;

            object[] data = (object[])item.Tag;
            Element.TransationOn_Step = (ushort)data[0];
            Element.TransationOn_TimeStep = (byte)data[1];
            UpdateStatusControls();
        }
        private void nbDelayOff_ValueChanged(object sender, EventArgs e)
        {
            if (Manual) return;

            Element.DelayOff = nbDelayOff.Value;
            UpdateStatusControls();
        }
        private void nbTransitionOff_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Manual) return;

            ComboBoxItem item = (nbTransitionOff.SelectedItem as ComboBoxItem);

            Element.TransationOff = (decimal)item.Value;

            object[] data = (object[])item.Tag;
            Element.TransationOff_Step = (ushort)data[0];
            Element.TransationOff_TimeStep = (byte)data[1];
            UpdateStatusControls();
        }
        /// <summary>
        /// Follower tags are in a different order: Tag[0] is RefDMax as byte and Tag[1] is
        /// ActuationTime as ushort.
        /// </summary>
        private void nbTransitionFollower_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Manual) return;

            ComboBoxItem item = (nbTransitionFollower.SelectedItem as ComboBoxItem);

            Element.TransationFollower = (decimal)item.Value;

            object[] data = (object[])item.Tag;
            Element.TransationFollower_RefDMax = (byte)data[0];
            Element.TransationFollower_ActuationTime = (ushort)data[1];

            UpdateStatusControls();
        }
        #endregion

        /// <summary>
        /// Rebinds all three lists, showing the wait cursor while the patterns compute their
        /// transition options.
        /// </summary>
        private void UpdateDataSourceComboBox()
        {
            Cursor.Current = Cursors.WaitCursor;
            nbTransitionOn.DataSource = Element.GetDataSource_TransationOn();
            nbTransitionOff.DataSource = Element.GetDataSource_TransationOff();
            nbTransitionFollower.DataSource = Element.GetDataSource_TransationFollower();
            Cursor.Current = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Hold time is the channel's total time minus the master's transition, clamped at zero. It
        /// inverts OnConvertToClass's TimeToSecond = TransationOn + TimeToKeep. For example, 5.0
        /// total with a 1.5 transition reads back 3.5, and 1.0 total with a 2.0 transition reads 0.
        /// </summary>
        decimal GetTime(DriverHigh_Output_Analog.Pattern patten, LedPattern patternLed)
        {
            decimal time = Convert.ToDecimal(patten.TimeToSecond) - patternLed.GetTransition(100);

            if (time < 0)
                return 0;
            else
            {
                return time;
            }
        }

        /// <summary>
        /// Builds an opaque colour from each channel master's Stop value, scaling 0–100 up to
        /// 0–255. All three channel entries must exist, and each Stop.Value must be a boxed ushort.
        /// </summary>
        Color GetForeColor(PortPatternMaster list)
        {
            Color color = Color.Empty;

            int red = GetColor0_255(list[eChannel.R].Stop.Value);
            int green = GetColor0_255(list[eChannel.G].Stop.Value);
            int blue = GetColor0_255(list[eChannel.B].Stop.Value);

            color = Color.FromArgb(255, red, green, blue);
            return color;
        }
        /// <summary>
        /// Scales 0–255 to 0–100; Convert.ToUInt16 rounds to the nearest value, ties to even. For
        /// example, 128 gives 50.196, which becomes 50; 255 gives 100; 0 gives 0.
        /// </summary>
        ushort GetColor0_100(byte value)
        {
            byte data = value;
            return Convert.ToUInt16((decimal)100 * data / 255);
        }
        /// <summary>
        /// Unboxes as ushort (any other boxed type throws InvalidCastException), then truncates.
        /// For example, 50 gives 127.5, which becomes 127, and 100 gives 255. A round trip can
        /// therefore move a component, e.g. 128 → 50 → 127.
        /// </summary>
        int GetColor0_255(object value)
        {
            ushort data = (ushort)value;
            return (int)((decimal)(255) * data / 100);
        }

        #region Saving
        /// <summary>
        /// Blocks saving while any visible section has no transition selected, checking on, off and
        /// follower in that order and focusing the first empty combo.
        /// </summary>
        protected override bool OnCanSave()
        {
            if (PatternsOn.Count != 0 && nbTransitionOn.SelectedItem == null)
            {
                nbTransitionOn.Focus();
                return false;
            }
            if (PatternsOff.Count != 0 && nbTransitionOff.SelectedItem == null)
            {
                nbTransitionOff.Focus();
                return false;
            }

            if (PatternsFollower.Count != 0 && nbTransitionFollower.SelectedItem == null)
            {
                nbTransitionFollower.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The same element values go to every channel, so the three channels share one timing and
        /// differ only in the Stop values derived from the colour.
        /// </summary>
        protected override void OnConvertToClass()
        {
            #region ON
            if (PatternsOn.Count != 0)
            {
                foreach (KeyValuePair<eChannel, IPattern> p in PatternsOn)
                {
                    PatternsOn[p.Key].DelayTimeToSecond = Element.DelayOn;

                    // A hold time of zero sets Time to 0 outright instead of storing just the
                    // transition length. Otherwise the total is transition plus hold, e.g. 1.5 +
                    // 3.5 = 5.0, which GetTime splits again on load.
                    if (Element.TimeToKeep == 0)
                    {
                        PatternsOn[p.Key].Time = 0;
                    }
                    else
                    {
                        PatternsOn[p.Key].TimeToSecond = (Element.TransationOn + Element.TimeToKeep);
                    }
                }
                foreach (KeyValuePair<eChannel, LedPattern> p in PatternsMasterOn)
                {
                    PatternsMasterOn[p.Key].Step.Value = Element.TransationOn_Step;
                    PatternsMasterOn[p.Key].StepTime = Element.TransationOn_TimeStep;
                    PatternsMasterOn[p.Key].GetTransition(100);
                }

                // Each colour byte is scaled to 0–100 per channel; e.g. colour (255, 128, 0)
                // stores 100, 50 and 0. All three master entries must exist.
                PatternsMasterOn[eChannel.R].Stop.Value = GetColor0_100(Element.TransationOn_Color.R);
                PatternsMasterOn[eChannel.G].Stop.Value = GetColor0_100(Element.TransationOn_Color.G);
                PatternsMasterOn[eChannel.B].Stop.Value = GetColor0_100(Element.TransationOn_Color.B);
            }
            #endregion

            #region Off
            // The off section writes only the delay and the masters' step settings; it has no hold
            // time or colour.
            if (PatternsOff.Count != 0)
            {
                foreach (KeyValuePair<eChannel, IPattern> p in PatternsOff)
                {
                    PatternsOff[p.Key].DelayTimeToSecond = Element.DelayOff;
                }
                foreach (KeyValuePair<eChannel, LedPattern> p in PatternsMasterOff)
                {
                    PatternsMasterOff[p.Key].Step.Value = Element.TransationOff_Step;
                    PatternsMasterOff[p.Key].StepTime = Element.TransationOff_TimeStep;
                    PatternsMasterOff[p.Key].GetTransition(100);
                }
            }
            #endregion

            #region Follower
            // The follower section writes only the masters' RefDMax and ActuationTime; the channel
            // patterns are not changed.
            if (PatternsFollower.Count != 0)
            {
                foreach (KeyValuePair<eChannel, LedPattern> p in PatternsMasterFollower)
                {
                    PatternsMasterFollower[p.Key].RefDMax = Element.TransationFollower_RefDMax;
                    PatternsMasterFollower[p.Key].ActuationTime = Element.TransationFollower_ActuationTime;
                    PatternsMasterFollower[p.Key].GetTransition(100);
                }
            }
            #endregion
        }

        /// <summary>
        /// Each section is read from the red channel and its master alone, matching
        /// OnConvertToClass, which writes identical values to all channels. The diverter is stored
        /// first so the follower list's limit is available.
        /// </summary>
        protected override void OnConvertToInfoVariable()
        {
            //on
            #region on
            Element.DriverHighPortIn_Diverter = DriverHighPortIn_Diverter;
            if (PatternsOn.Count != 0)
            {
                // DelayTimeToSecond must hold a TimeSecond; the cast gives the allowed range and,
                // converted to decimal, the current delay.
                TimeSecond result = (TimeSecond)(PatternsOn[eChannel.R].DelayTimeToSecond);
                Element.DelayOn_Minimum = result.MinValue;
                Element.DelayOn_Maximum = result.MaxValue;
                Element.DelayOn = Convert.ToDecimal((Decimal)result);

                Element.TimeToKeep_Minimum = 0;
                // The hold time is bounded only below, at zero.
                Element.TimeToKeep_Maximum = int.MaxValue;

                Element.TimeToKeep = GetTime(PatternsOn[eChannel.R], PatternsMasterOn[eChannel.R]);
                Element.TransationOn = PatternsMasterOn[eChannel.R].GetTransition(100);
                Element.TransationOn_Step = PatternsMasterOn[eChannel.R].Step.ValueUInt16;
                Element.TransationOn_TimeStep = PatternsMasterOn[eChannel.R].StepTime;
                Element.PatternMasterOn =  PatternsMasterOn[eChannel.R];
                // Unlike the other values, the colour is built from all three channel masters.
                Element.TransationOn_Color = GetForeColor(PatternsMasterOn);
            }
            #endregion

            //off
            #region off
            if (PatternsOff.Count != 0)
            {
                TimeSecond result = (TimeSecond)(PatternsOff[eChannel.R].DelayTimeToSecond);
                Element.DelayOff_Minimum = result.MinValue;
                Element.DelayOff_Maximum = result.MaxValue;
                Element.DelayOff = Convert.ToDecimal((Decimal)result);

                Element.TransationOff = PatternsMasterOff[eChannel.R].GetTransition(100);
                Element.TransationOff_Step = PatternsMasterOff[eChannel.R].Step.ValueUInt16;
                Element.TransationOff_TimeStep = PatternsMasterOff[eChannel.R].StepTime;
                Element.PatternMasterOff =  PatternsMasterOff[eChannel.R];
            }
            #endregion

            //follower
            #region follower
            if (PatternsFollower.Count != 0)
            {
                Element.TransationFollower = PatternsMasterFollower[eChannel.R].GetTransition(100);
                Element.TransationFollower_RefDMax = PatternsMasterFollower[eChannel.R].RefDMax;
                Element.TransationFollower_ActuationTime = PatternsMasterFollower[eChannel.R].ActuationTime;
                Element.PatternMasterFollower =  PatternsMasterFollower[eChannel.R];
            }
            #endregion
        }

        protected override void OnBeforeSave()
        {
        }

        /// <summary>
        /// Supplies the element type that the Element property's cast expects.
        /// </summary>
        protected override InfoVariablesBase GetInstance()
        {
            return new InfoVariables();
        }
        /// <summary>
        /// The cast throws InvalidCastException if ElementBase is not an InfoVariables.
        /// </summary>
        InfoVariables Element
        {
            get
            {
                return (InfoVariables)ElementBase;
            }
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer container of components before the base class disposes the
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a two-column, ten-row table with the colour group spanning the top
        /// row, the numeric boxes and transition combos in the right column, and the event handlers
        /// above wired in. The constructor runs it first because the palette assignment uses
        /// colorPalette.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubPanelRGB));
            this.lpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.nbTransitionFollower = new MetroFramework.Controls.MetroComboBox();
            this.nbTransitionOff = new MetroFramework.Controls.MetroComboBox();
            this.nbTransitionOn = new MetroFramework.Controls.MetroComboBox();
            this.tlpPaletteOn = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.colorPalette = new ZenbeVel.Controls.ColorPalette();
            this.colorCicle = new ZenbeVel.Controls.ColorCicle();
            this.lbTint = new MetroFramework.Controls.MetroLabel();
            this.colorTint = new ZenbeVel.Controls.ColorTint();
            this.lbColorPalette = new MetroFramework.Controls.MetroLabel();
            this.lbTurnOff = new System.Windows.Forms.Label();
            this.lbFollower = new System.Windows.Forms.Label();
            this.nbDelayOff = new System.Windows.Forms.NumericUpDownEx();
            this.nbDelayOn = new System.Windows.Forms.NumericUpDownEx();
            this.lbDelayOn = new System.Windows.Forms.Label();
            this.lbTimeToKeep = new System.Windows.Forms.Label();
            this.nbTimeToKeep = new System.Windows.Forms.NumericUpDownEx();
            this.lbStarting = new System.Windows.Forms.Label();
            this.lbDelayOff = new System.Windows.Forms.Label();
            this.lbTransitionOn = new System.Windows.Forms.Label();
            this.lbTransitionOff = new System.Windows.Forms.Label();
            this.lbTransitionFollower = new System.Windows.Forms.Label();
            this.lpMain.SuspendLayout();
            this.tlpPaletteOn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbDelayOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbDelayOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTimeToKeep)).BeginInit();
            this.SuspendLayout();
            // 
            // lpMain
            // 
            this.lpMain.AutoSize = true;
            this.lpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lpMain.BackColor = System.Drawing.Color.Transparent;
            this.lpMain.ColumnCount = 2;
            this.lpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.lpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.lpMain.Controls.Add(this.nbTransitionFollower, 1, 9);
            this.lpMain.Controls.Add(this.nbTransitionOff, 1, 7);
            this.lpMain.Controls.Add(this.nbTransitionOn, 0, 4);
            this.lpMain.Controls.Add(this.tlpPaletteOn, 0, 0);
            this.lpMain.Controls.Add(this.lbTurnOff, 0, 5);
            this.lpMain.Controls.Add(this.lbFollower, 0, 8);
            this.lpMain.Controls.Add(this.nbDelayOff, 1, 6);
            this.lpMain.Controls.Add(this.nbDelayOn, 1, 2);
            this.lpMain.Controls.Add(this.lbDelayOn, 0, 2);
            this.lpMain.Controls.Add(this.lbTimeToKeep, 0, 3);
            this.lpMain.Controls.Add(this.nbTimeToKeep, 1, 3);
            this.lpMain.Controls.Add(this.lbStarting, 0, 1);
            this.lpMain.Controls.Add(this.lbDelayOff, 0, 6);
            this.lpMain.Controls.Add(this.lbTransitionOn, 0, 4);
            this.lpMain.Controls.Add(this.lbTransitionOff, 0, 7);
            this.lpMain.Controls.Add(this.lbTransitionFollower, 0, 9);
            this.lpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.lpMain.Location = new System.Drawing.Point(0, 20);
            this.lpMain.Margin = new System.Windows.Forms.Padding(0);
            this.lpMain.Name = "lpMain";
            this.lpMain.RowCount = 10;
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.Size = new System.Drawing.Size(198, 393);
            this.lpMain.TabIndex = 0;
            // 
            // nbTransitionFollower
            // 
            this.nbTransitionFollower.Dock = System.Windows.Forms.DockStyle.Top;
            this.nbTransitionFollower.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.nbTransitionFollower.FormattingEnabled = true;
            this.nbTransitionFollower.ImageItem = false;
            this.nbTransitionFollower.ImageList = null;
            this.nbTransitionFollower.ItemHeight = 19;
            this.nbTransitionFollower.Location = new System.Drawing.Point(102, 365);
            this.nbTransitionFollower.Name = "nbTransitionFollower";
            this.nbTransitionFollower.Size = new System.Drawing.Size(93, 25);
            this.nbTransitionFollower.TabIndex = 5;
            this.nbTransitionFollower.UseSelectable = true;
            this.nbTransitionFollower.SelectionChangeCommitted += new System.EventHandler(this.nbTransitionFollower_SelectionChangeCommitted);
            // 
            // nbTransitionOff
            // 
            this.nbTransitionOff.Dock = System.Windows.Forms.DockStyle.Top;
            this.nbTransitionOff.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.nbTransitionOff.FormattingEnabled = true;
            this.nbTransitionOff.ImageItem = false;
            this.nbTransitionOff.ImageList = null;
            this.nbTransitionOff.ItemHeight = 19;
            this.nbTransitionOff.Location = new System.Drawing.Point(102, 314);
            this.nbTransitionOff.Name = "nbTransitionOff";
            this.nbTransitionOff.Size = new System.Drawing.Size(93, 25);
            this.nbTransitionOff.TabIndex = 4;
            this.nbTransitionOff.UseSelectable = true;
            this.nbTransitionOff.SelectionChangeCommitted += new System.EventHandler(this.nbTransitionOff_SelectionChangeCommitted);
            // 
            // nbTransitionOn
            // 
            this.nbTransitionOn.Dock = System.Windows.Forms.DockStyle.Top;
            this.nbTransitionOn.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.nbTransitionOn.FormattingEnabled = true;
            this.nbTransitionOn.ImageItem = false;
            this.nbTransitionOn.ImageList = null;
            this.nbTransitionOn.ItemHeight = 19;
            this.nbTransitionOn.Location = new System.Drawing.Point(102, 231);
            this.nbTransitionOn.Name = "nbTransitionOn";
            this.nbTransitionOn.Size = new System.Drawing.Size(93, 25);
            this.nbTransitionOn.TabIndex = 2;
            this.nbTransitionOn.UseSelectable = true;
            this.nbTransitionOn.SelectionChangeCommitted += new System.EventHandler(this.nbTransitionOn_SelectionChangeCommitted);
            // 
            // tlpPaletteOn
            // 
            this.tlpPaletteOn.AutoSize = true;
            this.tlpPaletteOn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpPaletteOn.ColumnCount = 2;
            this.lpMain.SetColumnSpan(this.tlpPaletteOn, 2);
            this.tlpPaletteOn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPaletteOn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tlpPaletteOn.Controls.Add(this.colorPalette, 0, 4);
            this.tlpPaletteOn.Controls.Add(this.colorCicle, 0, 0);
            this.tlpPaletteOn.Controls.Add(this.lbTint, 0, 1);
            this.tlpPaletteOn.Controls.Add(this.colorTint, 0, 2);
            this.tlpPaletteOn.Controls.Add(this.lbColorPalette, 0, 3);
            this.tlpPaletteOn.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpPaletteOn.Location = new System.Drawing.Point(0, 0);
            this.tlpPaletteOn.Margin = new System.Windows.Forms.Padding(0);
            this.tlpPaletteOn.Name = "tlpPaletteOn";
            this.tlpPaletteOn.RowCount = 5;
            this.tlpPaletteOn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPaletteOn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPaletteOn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPaletteOn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPaletteOn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPaletteOn.Size = new System.Drawing.Size(198, 144);
            this.tlpPaletteOn.TabIndex = 6;
            // 
            // colorPalette
            // 
            this.colorPalette.AutosizeHeight = true;
            this.colorPalette.BackColor = System.Drawing.Color.White;
            this.colorPalette.Border = 2;
            this.tlpPaletteOn.SetColumnSpan(this.colorPalette, 2);
            this.colorPalette.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorPalette.Dock = System.Windows.Forms.DockStyle.Top;
            this.colorPalette.Location = new System.Drawing.Point(0, 120);
            this.colorPalette.Margin = new System.Windows.Forms.Padding(0);
            this.colorPalette.Name = "colorPalette";
            this.colorPalette.Size = new System.Drawing.Size(198, 24);
            this.colorPalette.TabIndex = 2;
            this.colorPalette.ColorSelected += new ZenbeVel.Controls.ColorPalette.ColorSelectedHandler(this.color_ColorSelected);
            // 
            // colorCicle
            // 
            this.colorCicle.BackColor = System.Drawing.Color.White;
            this.colorCicle.Border = 2;
            this.tlpPaletteOn.SetColumnSpan(this.colorCicle, 2);
            this.colorCicle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorCicle.Dock = System.Windows.Forms.DockStyle.Top;
            this.colorCicle.ForeColor = System.Drawing.Color.White;
            this.colorCicle.Location = new System.Drawing.Point(3, 3);
            this.colorCicle.Name = "colorCicle";
            this.colorCicle.Size = new System.Drawing.Size(192, 52);
            this.colorCicle.TabIndex = 0;
            this.colorCicle.ForeColorChanged += new System.EventHandler(this.colorCicle_ForeColorChanged);
            this.colorCicle.Click += new System.EventHandler(this.colorCicle_Click);
            // 
            // lbTint
            // 
            this.lbTint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTint.AutoSize = true;
            this.lbTint.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbTint.Location = new System.Drawing.Point(3, 58);
            this.lbTint.Name = "lbTint";
            this.lbTint.Size = new System.Drawing.Size(25, 15);
            this.lbTint.TabIndex = 9;
            this.lbTint.Text = "Tint";
            // 
            // colorTint
            // 
            this.colorTint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("colorTint.BackgroundImage")));
            this.colorTint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tlpPaletteOn.SetColumnSpan(this.colorTint, 2);
            this.colorTint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorTint.Dock = System.Windows.Forms.DockStyle.Top;
            this.colorTint.Location = new System.Drawing.Point(3, 76);
            this.colorTint.Name = "colorTint";
            this.colorTint.Size = new System.Drawing.Size(192, 26);
            this.colorTint.TabIndex = 1;
            this.colorTint.ColorSelected += new ZenbeVel.Controls.ColorTint.ColorSelectedHandler(this.color_ColorSelected);
            // 
            // lbColorPalette
            // 
            this.lbColorPalette.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbColorPalette.AutoSize = true;
            this.lbColorPalette.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbColorPalette.Location = new System.Drawing.Point(3, 105);
            this.lbColorPalette.Name = "lbColorPalette";
            this.lbColorPalette.Size = new System.Drawing.Size(71, 15);
            this.lbColorPalette.TabIndex = 9;
            this.lbColorPalette.Text = "Color Palette";
            // 
            // lbTurnOff
            // 
            this.lbTurnOff.AutoEllipsis = true;
            this.lbTurnOff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lpMain.SetColumnSpan(this.lbTurnOff, 2);
            this.lbTurnOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTurnOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTurnOff.Location = new System.Drawing.Point(0, 259);
            this.lbTurnOff.Margin = new System.Windows.Forms.Padding(0);
            this.lbTurnOff.Name = "lbTurnOff";
            this.lbTurnOff.Size = new System.Drawing.Size(198, 20);
            this.lbTurnOff.TabIndex = 0;
            this.lbTurnOff.Text = "Turn Off";
            // 
            // lbFollower
            // 
            this.lbFollower.AutoEllipsis = true;
            this.lbFollower.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lpMain.SetColumnSpan(this.lbFollower, 2);
            this.lbFollower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFollower.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFollower.Location = new System.Drawing.Point(0, 342);
            this.lbFollower.Margin = new System.Windows.Forms.Padding(0);
            this.lbFollower.Name = "lbFollower";
            this.lbFollower.Size = new System.Drawing.Size(198, 20);
            this.lbFollower.TabIndex = 4;
            this.lbFollower.Text = "Follower";
            // 
            // nbDelayOff
            // 
            this.nbDelayOff.DecimalPlaces = 1;
            this.nbDelayOff.Dock = System.Windows.Forms.DockStyle.Top;
            this.nbDelayOff.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbDelayOff.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nbDelayOff.Location = new System.Drawing.Point(102, 282);
            this.nbDelayOff.Name = "nbDelayOff";
            this.nbDelayOff.Size = new System.Drawing.Size(93, 26);
            this.nbDelayOff.TabIndex = 3;
            this.nbDelayOff.Unit = "sec";
            this.nbDelayOff.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nbDelayOff.ValueChanged += new System.EventHandler(this.nbDelayOff_ValueChanged);
            // 
            // nbDelayOn
            // 
            this.nbDelayOn.DecimalPlaces = 1;
            this.nbDelayOn.Dock = System.Windows.Forms.DockStyle.Top;
            this.nbDelayOn.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbDelayOn.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nbDelayOn.Location = new System.Drawing.Point(102, 167);
            this.nbDelayOn.Name = "nbDelayOn";
            this.nbDelayOn.Size = new System.Drawing.Size(93, 26);
            this.nbDelayOn.TabIndex = 0;
            this.nbDelayOn.Unit = "sec";
            this.nbDelayOn.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nbDelayOn.ValueChanged += new System.EventHandler(this.nbDelayOn_ValueChanged);
            // 
            // lbDelayOn
            // 
            this.lbDelayOn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDelayOn.AutoEllipsis = true;
            this.lbDelayOn.AutoSize = true;
            this.lbDelayOn.Location = new System.Drawing.Point(3, 173);
            this.lbDelayOn.Name = "lbDelayOn";
            this.lbDelayOn.Size = new System.Drawing.Size(34, 13);
            this.lbDelayOn.TabIndex = 0;
            this.lbDelayOn.Text = "Delay";
            // 
            // lbTimeToKeep
            // 
            this.lbTimeToKeep.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTimeToKeep.AutoEllipsis = true;
            this.lbTimeToKeep.AutoSize = true;
            this.lbTimeToKeep.Location = new System.Drawing.Point(3, 205);
            this.lbTimeToKeep.Name = "lbTimeToKeep";
            this.lbTimeToKeep.Size = new System.Drawing.Size(69, 13);
            this.lbTimeToKeep.TabIndex = 0;
            this.lbTimeToKeep.Text = "Time to keep";
            // 
            // nbTimeToKeep
            // 
            this.nbTimeToKeep.DecimalPlaces = 1;
            this.nbTimeToKeep.Dock = System.Windows.Forms.DockStyle.Top;
            this.nbTimeToKeep.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTimeToKeep.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nbTimeToKeep.Location = new System.Drawing.Point(102, 199);
            this.nbTimeToKeep.Name = "nbTimeToKeep";
            this.nbTimeToKeep.Size = new System.Drawing.Size(93, 26);
            this.nbTimeToKeep.TabIndex = 1;
            this.nbTimeToKeep.Unit = "sec";
            this.nbTimeToKeep.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nbTimeToKeep.ValueChanged += new System.EventHandler(this.nbTimeToKeep_ValueChanged);
            // 
            // lbStarting
            // 
            this.lbStarting.AutoEllipsis = true;
            this.lbStarting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lpMain.SetColumnSpan(this.lbStarting, 2);
            this.lbStarting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbStarting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStarting.Location = new System.Drawing.Point(0, 144);
            this.lbStarting.Margin = new System.Windows.Forms.Padding(0);
            this.lbStarting.Name = "lbStarting";
            this.lbStarting.Size = new System.Drawing.Size(198, 20);
            this.lbStarting.TabIndex = 0;
            this.lbStarting.Text = "Starting";
            // 
            // lbDelayOff
            // 
            this.lbDelayOff.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDelayOff.AutoEllipsis = true;
            this.lbDelayOff.AutoSize = true;
            this.lbDelayOff.Location = new System.Drawing.Point(3, 288);
            this.lbDelayOff.Name = "lbDelayOff";
            this.lbDelayOff.Size = new System.Drawing.Size(34, 13);
            this.lbDelayOff.TabIndex = 0;
            this.lbDelayOff.Text = "Delay";
            // 
            // lbTransitionOn
            // 
            this.lbTransitionOn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTransitionOn.AutoEllipsis = true;
            this.lbTransitionOn.AutoSize = true;
            this.lbTransitionOn.Location = new System.Drawing.Point(3, 237);
            this.lbTransitionOn.Name = "lbTransitionOn";
            this.lbTransitionOn.Size = new System.Drawing.Size(53, 13);
            this.lbTransitionOn.TabIndex = 0;
            this.lbTransitionOn.Text = "Transition";
            // 
            // lbTransitionOff
            // 
            this.lbTransitionOff.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTransitionOff.AutoEllipsis = true;
            this.lbTransitionOff.AutoSize = true;
            this.lbTransitionOff.Location = new System.Drawing.Point(3, 320);
            this.lbTransitionOff.Name = "lbTransitionOff";
            this.lbTransitionOff.Size = new System.Drawing.Size(53, 13);
            this.lbTransitionOff.TabIndex = 0;
            this.lbTransitionOff.Text = "Transition";
            // 
            // lbTransitionFollower
            // 
            this.lbTransitionFollower.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTransitionFollower.AutoEllipsis = true;
            this.lbTransitionFollower.AutoSize = true;
            this.lbTransitionFollower.Location = new System.Drawing.Point(3, 371);
            this.lbTransitionFollower.Name = "lbTransitionFollower";
            this.lbTransitionFollower.Size = new System.Drawing.Size(53, 13);
            this.lbTransitionFollower.TabIndex = 0;
            this.lbTransitionFollower.Text = "Transition";
            // 
            // SubPanelRGB
            // 
            this.Controls.Add(this.lpMain);
            this.Name = "SubPanelRGB";
            this.Size = new System.Drawing.Size(198, 413);
            this.Controls.SetChildIndex(this.lpMain, 0);
            this.lpMain.ResumeLayout(false);
            this.lpMain.PerformLayout();
            this.tlpPaletteOn.ResumeLayout(false);
            this.tlpPaletteOn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbDelayOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbDelayOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTimeToKeep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DBLayoutPanel lpMain;
        private System.Windows.Forms.Label lbTimeToKeep;
        private System.Windows.Forms.NumericUpDownEx nbDelayOn;
        private System.Windows.Forms.NumericUpDownEx nbTimeToKeep;
        private System.Windows.Forms.Label lbDelayOn;
        private System.Windows.Forms.NumericUpDownEx nbDelayOff;
        private System.Windows.Forms.Label lbStarting;
        private System.Windows.Forms.Label lbTurnOff;
        private System.Windows.Forms.Label lbDelayOff;
        private System.Windows.Forms.Label lbTransitionOn;
        private System.Windows.Forms.Label lbTransitionOff;
        private System.Windows.Forms.Label lbFollower;
        private System.Windows.Forms.Label lbTransitionFollower;
        protected System.Windows.Forms.DBLayoutPanel tlpPaletteOn;
        private ZenbeVel.Controls.ColorPalette colorPalette;
        /// <summary>
        /// Its ForeColor is both the displayed and the stored on colour.
        /// </summary>
        private ZenbeVel.Controls.ColorCicle colorCicle;
        private MetroFramework.Controls.MetroLabel lbTint;
        private ZenbeVel.Controls.ColorTint colorTint;
        private MetroFramework.Controls.MetroLabel lbColorPalette;
        /// <summary>
        /// Filled with ComboBoxItem lists by UpdateDataSourceComboBox; its selection is read back
        /// in SelectionChangeCommitted and OnCanSave.
        /// </summary>
        private MetroFramework.Controls.MetroComboBox nbTransitionOn;
        private MetroFramework.Controls.MetroComboBox nbTransitionOff;
        private MetroFramework.Controls.MetroComboBox nbTransitionFollower;

        #endregion
    }
}
