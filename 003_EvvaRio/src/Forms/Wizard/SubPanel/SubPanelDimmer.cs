/*
 * Edits the dimmer settings for up to three phases of a connection: turn on, turn off and
 * follower. OnConvertToInfoVariable copies values from the pattern objects returned by Connection
 * into an InfoVariables snapshot (Element). OnDetailUpdate then loads the transition lists and
 * pushes the snapshot into the controls. The change handlers write each user edit back into
 * Element, OnCanSave requires a transition for every active phase, and OnConvertToClass writes
 * Element back onto the pattern objects. A phase is active only when its Pattern from Connection
 * is non-null, and that same test decides visibility, list loading, validation and conversion for
 * the phase.
 */
using System;
using System.Windows.Forms;
using EvvaRio.Tools;
using ZenbeVel.Controls.Items;
using ObvaRo.Data.Project;
using ObvaRo.Data.Project_Advanced;
using ObvaRo.Data.Base_Class;
using Language.Data;
using Pattern = ObvaRo.Data.Project.DriverHigh_Output_Analog.Pattern;

namespace EvvaRio.Forms.Wizard.SubPanel
{
    public class SubPanelDimmer : SubPanelBase
    {
        #region InfoVariables Content
        
        /// <summary>
        /// Serializable snapshot of the values being edited. It also keeps the master LED patterns
        /// and the diverter input, because the transition lists are built from them.
        /// </summary>
        [Serializable]
        private class InfoVariables : InfoVariablesBase
        {
            #region Common

            /// <summary>
            /// Set first in OnConvertToInfoVariable, so the follower upper bound is known before
            /// GetDataSource_TransationFollower runs.
            /// </summary>
            public DriverHigh_Input_Diverter DriverHighPortIn_Diverter { get; set; }

            /// <summary>
            /// Pattern references are stored only when their phase is active. A null reference
            /// makes the matching list builder return an empty list.
            /// </summary>
            public LedPattern PatternMasterOn { get; set; }
            public LedPattern PatternMasterOff { get; set; }
            public LedPattern PatternMasterFollower { get; set; }

            /// <summary>
            /// Fixed upper bound passed to GetTransitions_Pattern0 when building the turn on and
            /// turn off transition lists.
            /// </summary>
            private decimal TransationMax { get { return 60; } }
            /// <summary>
            /// Upper bound for the follower list. It is the diverter's ramp time when a diverter
            /// input exists, otherwise 100.
            /// </summary>
            private decimal TransationFollowerMax
            {
                get
                {
                    if (DriverHighPortIn_Diverter != null)
                        return DriverHighPortIn_Diverter.GetRampTime();
                    else
                        return 100;
                }
            }

            #endregion

            #region Turn On

            /// <summary>
            /// Each Minimum/Maximum pair becomes the range of its NumericUpDown in OnDetailUpdate,
            /// so each edited value must lie inside its pair when it is pushed to the control.
            /// </summary>
            public UInt16 IntensityOn { get; set; }
            public decimal DelayOn_Minimum { get; set; }
            public decimal DelayOn_Maximum { get; set; }
            public decimal DelayOn { get; set; }
            public decimal TimeToKeep_Minimum { get; set; }
            public decimal TimeToKeep_Maximum { get; set; }
            public decimal TimeToKeep { get; set; }
            public decimal TransationOn { get; set; }
            /// <summary>
            /// Step and TimeStep come from the Tag of the chosen transition item and are written
            /// back to the master pattern's Step and StepTime.
            /// </summary>
            public ushort TransationOn_Step { get; set; }
            public byte TransationOn_TimeStep { get; set; }

            #endregion

            #region Turn Off

            public decimal DelayOff_Minimum { get; set; }
            public decimal DelayOff_Maximum { get; set; }
            public decimal DelayOff { get; set; }
            public decimal TransationOff { get; set; }
            public ushort TransationOff_Step { get; set; }
            public byte TransationOff_TimeStep { get; set; }

            #endregion

            #region Follower

            public decimal TransationFollower { get; set; }
            /// <summary>
            /// Follower counterparts of Step and TimeStep, taken from the follower item's Tag in
            /// the opposite type order: byte first, then ushort.
            /// </summary>
            public byte TransationFollower_RefDMax { get; set; }
            public ushort TransationFollower_ActuationTime { get; set; }

            #endregion

            /// <summary>
            /// Returns 0 only when all 13 edited values match, and -1 otherwise, never a positive
            /// number, so the result works only as an equality test. The Minimum/Maximum bounds and
            /// the pattern references are not compared.
            /// </summary>
            protected override int OnCompareTo(object obj)
            {
                var data = obj as InfoVariables;
                if (data.IntensityOn == IntensityOn &&
                    data.DelayOn == DelayOn &&
                    data.TimeToKeep == TimeToKeep &&
                    data.TransationOn == TransationOn &&
                    data.TransationOn_Step == TransationOn_Step &&
                    data.TransationOn_TimeStep == TransationOn_TimeStep &&
                    data.DelayOff == DelayOff &&
                    data.TransationOff == TransationOff &&
                    data.TransationOff_Step == TransationOff_Step &&
                    data.TransationOff_TimeStep == TransationOff_TimeStep &&
                    data.TransationFollower == TransationFollower &&
                    data.TransationFollower_RefDMax == TransationFollower_RefDMax &&
                    data.TransationFollower_ActuationTime == TransationFollower_ActuationTime
                    )
                    return 0;
                return -1;
            }

            #region DataTypes

            /// <summary>
            /// Turns the pattern's transition list into combo items. Value is the transition in
            /// seconds, Text shows it as, for example, "2.5 sec", and Tag holds object[] {step,
            /// timeStep}. The selection handlers unpack the Tag by position, so the order here must
            /// match theirs. A null pattern gives an empty list.
            /// </summary>
            private ComboBoxItemCollections GetDataSource_Transation(LedPattern pattern)
            {
                ComboBoxItemCollections list = new ComboBoxItemCollections();
                if (pattern == null)
                    return list;
                // The 60 second bound and 100 are passed through as given. Each returned element
                // is decoded only through the pattern's GetParseItem_* methods.
                System.Collections.ArrayList result = pattern.GetTransitions_Pattern0(TransationMax, 100);
                ComboBoxItem value;
                foreach (var item in result)
                {
                    value = new ComboBoxItem();
                    value.Value = pattern.GetParseItem_Transation(item);
                    value.Text = string.Format("{0} sec", value.Value);
                    value.Tag = new object[]
                    {
                        pattern.GetParseItem_Step(item),
                        pattern.GetParseItem_TimeStep(item)
                    };
                    list.Add(value);
                }
                // Sorted with SortA, so the list order comes from the collection's sort and not
                // from the order the pattern returned.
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
            /// Follower version of the list builder. It uses GetTransitions_Pattern1 and
            /// TransationFollowerMax, and its Tag holds {RefDMax, ActuationTime}. The local
            /// variable shadows the property, but both name the same object, so the null check and
            /// the calls agree.
            /// </summary>
            public ComboBoxItemCollections GetDataSource_TransationFollower()
            {
                LedPattern PatternMasterFollower = this.PatternMasterFollower;

                ComboBoxItemCollections list = new ComboBoxItemCollections();
                if (this.PatternMasterFollower == null)
                    return list;
                System.Collections.ArrayList result = PatternMasterFollower.GetTransitions_Pattern1(TransationFollowerMax, 100);
                ComboBoxItem value;
                foreach (var item in result)
                {
                    value = new ComboBoxItem();
                    value.Value = PatternMasterFollower.GetParseItem_Transation(item);
                    value.Text = string.Format("{0} sec", value.Value);
                    value.Tag = new object[] 
                    {
                        PatternMasterFollower.GetParseItem_RefDMax(item),
                        PatternMasterFollower.GetParseItem_ActuationTime(item),
                    };
                    list.Add(value);
                }
                list.SortA();
                return list;
            }

            #endregion
        }

        private enum eTransaction : int
        {
            On = 0,
            Off = 1,
            Follower = 2,
        }
        #endregion

        #region Properties

        /// <summary>
        /// Fetches the driver input once and caches it, then returns null when the cached input is
        /// not a diverter.
        /// </summary>
        public DriverHigh_Input_Diverter DriverHighPortIn_Diverter
        {
            get
            {
                GetDriverInput();
                return m_driverInput as DriverHigh_Input_Diverter;
            }
        }

        /// <summary>
        /// Each of these getters asks Connection again on every read, so the panel always sees the
        /// connection's current pattern objects.
        /// </summary>
        public LedPattern PatternMasterOn
        {
            get { return Connection.GetPatternMasterOn() as LedPattern; }
        }
        public Pattern PatternOn
        {
            get { return Connection.GetPatternOn() as Pattern; }
        }
        public LedPattern PatternMasterOff
        {
            get { return Connection.GetPatternMasterOff() as LedPattern; }
        }
        public Pattern PatternOff
        {
            get { return Connection.GetPatternOff() as Pattern; }
        }
        public LedPattern PatternMasterFollower
        {
            get { return Connection.GetPatternMasterFollower() as LedPattern; }
        }
        public Pattern PatternFollower
        {
            get { return Connection.GetPatternFollower() as Pattern; }
        }
        /// <summary>
        /// Casts the base's ElementBase. GetInstance supplies an InfoVariables, so the cast holds
        /// for elements the base creates from it.
        /// </summary>
        private InfoVariables Element
        {
            get { return (InfoVariables)ElementBase; }
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components;
        private DBLayoutPanel lpMain;
        private Label lbTimeToKeep;
        private NumericUpDownEx nbDelayOn;
        private NumericUpDownEx nbTimeToKeep;
        private Label lbDelayOn;
        private NumericUpDownEx nbDelayOff;
        private Label lbStarting;
        private Label lbTurnOff;
        private Label lbDelayOff;
        private Label lbTransitionOn;
        private Label lbTransitionOff;
        private Label lbFollower;
        private Label lbTransitionFollower;
        private MetroFramework.Controls.MetroComboBox nbTransitionOn;
        private MetroFramework.Controls.MetroComboBox nbTransitionOff;
        private MetroFramework.Controls.MetroComboBox nbTransitionFollower;
        private NumericUpDownEx nbIntensityOn;
        private Label lbIntensity;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Two-column table with rows 0 to 9. Rows 0, 5 and 8 are the Starting, Turn Off and
        /// Follower headers, which span both columns. The other rows pair a label in column 0 with
        /// its input in column 1: intensity, delay on, time to keep, transition on, delay off,
        /// transition off and follower transition.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lpMain = new DBLayoutPanel(this.components);
            this.nbTransitionOn = new MetroFramework.Controls.MetroComboBox();
            this.lbTurnOff = new Label();
            this.lbFollower = new Label();
            this.nbDelayOff = new NumericUpDownEx();
            this.nbDelayOn = new NumericUpDownEx();
            this.lbDelayOn = new Label();
            this.lbTimeToKeep = new Label();
            this.nbTimeToKeep = new NumericUpDownEx();
            this.lbStarting = new Label();
            this.lbDelayOff = new Label();
            this.lbTransitionOn = new Label();
            this.lbTransitionOff = new Label();
            this.lbTransitionFollower = new Label();
            this.nbTransitionOff = new MetroFramework.Controls.MetroComboBox();
            this.nbTransitionFollower = new MetroFramework.Controls.MetroComboBox();
            this.lbIntensity = new Label();
            this.nbIntensityOn = new NumericUpDownEx();
            this.lpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbDelayOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbDelayOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTimeToKeep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbIntensityOn)).BeginInit();
            this.SuspendLayout();
            // 
            // lpMain
            // 
            this.lpMain.AutoSize = true;
            this.lpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.lpMain.BackColor = System.Drawing.Color.Transparent;
            this.lpMain.ColumnCount = 2;
            this.lpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.lpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.lpMain.Controls.Add(this.nbIntensityOn, 1, 1);
            this.lpMain.Controls.Add(this.nbTransitionOn, 1, 4);
            this.lpMain.Controls.Add(this.lbTurnOff, 0, 5);
            this.lpMain.Controls.Add(this.lbFollower, 0, 8);
            this.lpMain.Controls.Add(this.nbDelayOff, 1, 6);
            this.lpMain.Controls.Add(this.nbDelayOn, 1, 2);
            this.lpMain.Controls.Add(this.lbTimeToKeep, 0, 3);
            this.lpMain.Controls.Add(this.nbTimeToKeep, 1, 3);
            this.lpMain.Controls.Add(this.lbStarting, 0, 0);
            this.lpMain.Controls.Add(this.lbDelayOff, 0, 6);
            this.lpMain.Controls.Add(this.lbTransitionOff, 0, 7);
            this.lpMain.Controls.Add(this.lbTransitionFollower, 0, 9);
            this.lpMain.Controls.Add(this.nbTransitionOff, 1, 7);
            this.lpMain.Controls.Add(this.nbTransitionFollower, 1, 9);
            this.lpMain.Controls.Add(this.lbTransitionOn, 0, 4);
            this.lpMain.Controls.Add(this.lbDelayOn, 0, 2);
            this.lpMain.Controls.Add(this.lbIntensity, 0, 1);
            this.lpMain.Dock = DockStyle.Top;
            this.lpMain.Location = new System.Drawing.Point(0, 20);
            this.lpMain.Margin = new Padding(0);
            this.lpMain.Name = "lpMain";
            this.lpMain.RowCount = 10;
            this.lpMain.RowStyles.Add(new RowStyle());
            this.lpMain.RowStyles.Add(new RowStyle());
            this.lpMain.RowStyles.Add(new RowStyle());
            this.lpMain.RowStyles.Add(new RowStyle());
            this.lpMain.RowStyles.Add(new RowStyle());
            this.lpMain.RowStyles.Add(new RowStyle());
            this.lpMain.RowStyles.Add(new RowStyle());
            this.lpMain.RowStyles.Add(new RowStyle());
            this.lpMain.RowStyles.Add(new RowStyle());
            this.lpMain.RowStyles.Add(new RowStyle());
            this.lpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.lpMain.Size = new System.Drawing.Size(198, 281);
            this.lpMain.TabIndex = 0;
            // 
            // nbTransitionOn
            // 
            this.nbTransitionOn.Dock = DockStyle.Top;
            this.nbTransitionOn.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.nbTransitionOn.FormattingEnabled = true;
            this.nbTransitionOn.ImageItem = false;
            this.nbTransitionOn.ImageList = null;
            this.nbTransitionOn.ItemHeight = 19;
            this.nbTransitionOn.Location = new System.Drawing.Point(102, 119);
            this.nbTransitionOn.Name = "nbTransitionOn";
            this.nbTransitionOn.Size = new System.Drawing.Size(93, 25);
            this.nbTransitionOn.TabIndex = 3;
            this.nbTransitionOn.UseSelectable = true;
            this.nbTransitionOn.SelectionChangeCommitted += new EventHandler(this.nbTransitionOn_SelectionChangeCommitted);
            // 
            // lbTurnOff
            // 
            this.lbTurnOff.AutoEllipsis = true;
            this.lbTurnOff.BorderStyle = BorderStyle.FixedSingle;
            this.lpMain.SetColumnSpan(this.lbTurnOff, 2);
            this.lbTurnOff.Dock = DockStyle.Fill;
            this.lbTurnOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTurnOff.Location = new System.Drawing.Point(0, 147);
            this.lbTurnOff.Margin = new Padding(0);
            this.lbTurnOff.Name = "lbTurnOff";
            this.lbTurnOff.Size = new System.Drawing.Size(198, 20);
            this.lbTurnOff.TabIndex = 0;
            this.lbTurnOff.Text = "Turn Off";
            // 
            // lbFollower
            // 
            this.lbFollower.AutoEllipsis = true;
            this.lbFollower.BorderStyle = BorderStyle.FixedSingle;
            this.lpMain.SetColumnSpan(this.lbFollower, 2);
            this.lbFollower.Dock = DockStyle.Fill;
            this.lbFollower.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFollower.Location = new System.Drawing.Point(0, 230);
            this.lbFollower.Margin = new Padding(0);
            this.lbFollower.Name = "lbFollower";
            this.lbFollower.Size = new System.Drawing.Size(198, 20);
            this.lbFollower.TabIndex = 4;
            this.lbFollower.Text = "Follower";
            // 
            // nbDelayOff
            // 
            this.nbDelayOff.Dock = DockStyle.Top;
            this.nbDelayOff.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbDelayOff.Increment = 0.1m;
            this.nbDelayOff.Location = new System.Drawing.Point(102, 170);
            this.nbDelayOff.Name = "nbDelayOff";
            this.nbDelayOff.Size = new System.Drawing.Size(93, 26);
            this.nbDelayOff.TabIndex = 4;
            this.nbDelayOff.Unit = "sec";
            this.nbDelayOff.Value = 0m;
            this.nbDelayOff.ValueChanged += new EventHandler(this.nbDelayOff_ValueChanged);
            // 
            // nbDelayOn
            // 
            this.nbDelayOn.Dock = DockStyle.Top;
            this.nbDelayOn.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbDelayOn.Increment = 0.1m;
            this.nbDelayOn.Location = new System.Drawing.Point(102, 55);
            this.nbDelayOn.Name = "nbDelayOn";
            this.nbDelayOn.Size = new System.Drawing.Size(93, 26);
            this.nbDelayOn.TabIndex = 1;
            this.nbDelayOn.Unit = "sec";
            this.nbDelayOn.Value = 0m;
            this.nbDelayOn.ValueChanged += new EventHandler(this.nbDelayOn_ValueChanged);
            // 
            // lbDelayOn
            // 
            this.lbDelayOn.Anchor = AnchorStyles.Left;
            this.lbDelayOn.AutoEllipsis = true;
            this.lbDelayOn.AutoSize = true;
            this.lbDelayOn.Location = new System.Drawing.Point(3, 61);
            this.lbDelayOn.Name = "lbDelayOn";
            this.lbDelayOn.Size = new System.Drawing.Size(34, 13);
            this.lbDelayOn.TabIndex = 0;
            this.lbDelayOn.Text = "Delay";
            // 
            // lbTimeToKeep
            // 
            this.lbTimeToKeep.Anchor = AnchorStyles.Left;
            this.lbTimeToKeep.AutoEllipsis = true;
            this.lbTimeToKeep.AutoSize = true;
            this.lbTimeToKeep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbTimeToKeep.Location = new System.Drawing.Point(3, 93);
            this.lbTimeToKeep.Name = "lbTimeToKeep";
            this.lbTimeToKeep.Size = new System.Drawing.Size(69, 13);
            this.lbTimeToKeep.TabIndex = 0;
            this.lbTimeToKeep.Text = "Time to keep";
            // 
            // nbTimeToKeep
            // 
            this.nbTimeToKeep.Dock = DockStyle.Top;
            this.nbTimeToKeep.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTimeToKeep.Increment = 0.1m;
            this.nbTimeToKeep.Location = new System.Drawing.Point(102, 87);
            this.nbTimeToKeep.Name = "nbTimeToKeep";
            this.nbTimeToKeep.Size = new System.Drawing.Size(93, 26);
            this.nbTimeToKeep.TabIndex = 2;
            this.nbTimeToKeep.Unit = "sec";
            this.nbTimeToKeep.Value = 0m;
            this.nbTimeToKeep.ValueChanged += new EventHandler(this.nbTimeToKeep_ValueChanged);
            // 
            // lbStarting
            // 
            this.lbStarting.AutoEllipsis = true;
            this.lbStarting.BorderStyle = BorderStyle.FixedSingle;
            this.lpMain.SetColumnSpan(this.lbStarting, 2);
            this.lbStarting.Dock = DockStyle.Fill;
            this.lbStarting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStarting.Location = new System.Drawing.Point(0, 0);
            this.lbStarting.Margin = new Padding(0);
            this.lbStarting.Name = "lbStarting";
            this.lbStarting.Size = new System.Drawing.Size(198, 20);
            this.lbStarting.TabIndex = 0;
            this.lbStarting.Text = "Starting";
            // 
            // lbDelayOff
            // 
            this.lbDelayOff.Anchor = AnchorStyles.Left;
            this.lbDelayOff.AutoEllipsis = true;
            this.lbDelayOff.AutoSize = true;
            this.lbDelayOff.Location = new System.Drawing.Point(3, 176);
            this.lbDelayOff.Name = "lbDelayOff";
            this.lbDelayOff.Size = new System.Drawing.Size(34, 13);
            this.lbDelayOff.TabIndex = 0;
            this.lbDelayOff.Text = "Delay";
            // 
            // lbTransitionOn
            // 
            this.lbTransitionOn.Anchor = AnchorStyles.Left;
            this.lbTransitionOn.AutoEllipsis = true;
            this.lbTransitionOn.AutoSize = true;
            this.lbTransitionOn.Location = new System.Drawing.Point(3, 125);
            this.lbTransitionOn.Name = "lbTransitionOn";
            this.lbTransitionOn.Size = new System.Drawing.Size(53, 13);
            this.lbTransitionOn.TabIndex = 0;
            this.lbTransitionOn.Text = "Transition";
            // 
            // lbTransitionOff
            // 
            this.lbTransitionOff.Anchor = AnchorStyles.Left;
            this.lbTransitionOff.AutoEllipsis = true;
            this.lbTransitionOff.AutoSize = true;
            this.lbTransitionOff.Location = new System.Drawing.Point(3, 208);
            this.lbTransitionOff.Name = "lbTransitionOff";
            this.lbTransitionOff.Size = new System.Drawing.Size(53, 13);
            this.lbTransitionOff.TabIndex = 0;
            this.lbTransitionOff.Text = "Transition";
            // 
            // lbTransitionFollower
            // 
            this.lbTransitionFollower.Anchor = AnchorStyles.Left;
            this.lbTransitionFollower.AutoEllipsis = true;
            this.lbTransitionFollower.AutoSize = true;
            this.lbTransitionFollower.Location = new System.Drawing.Point(3, 259);
            this.lbTransitionFollower.Name = "lbTransitionFollower";
            this.lbTransitionFollower.Size = new System.Drawing.Size(53, 13);
            this.lbTransitionFollower.TabIndex = 0;
            this.lbTransitionFollower.Text = "Transition";
            // 
            // nbTransitionOff
            // 
            this.nbTransitionOff.Dock = DockStyle.Top;
            this.nbTransitionOff.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.nbTransitionOff.FormattingEnabled = true;
            this.nbTransitionOff.ImageItem = false;
            this.nbTransitionOff.ImageList = null;
            this.nbTransitionOff.ItemHeight = 19;
            this.nbTransitionOff.Location = new System.Drawing.Point(102, 202);
            this.nbTransitionOff.Name = "nbTransitionOff";
            this.nbTransitionOff.Size = new System.Drawing.Size(93, 25);
            this.nbTransitionOff.TabIndex = 5;
            this.nbTransitionOff.UseSelectable = true;
            this.nbTransitionOff.SelectionChangeCommitted += new EventHandler(this.nbTransitionOff_SelectionChangeCommitted);
            // 
            // nbTransitionFollower
            // 
            this.nbTransitionFollower.Dock = DockStyle.Top;
            this.nbTransitionFollower.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.nbTransitionFollower.FormattingEnabled = true;
            this.nbTransitionFollower.ImageItem = false;
            this.nbTransitionFollower.ImageList = null;
            this.nbTransitionFollower.ItemHeight = 19;
            this.nbTransitionFollower.Location = new System.Drawing.Point(102, 253);
            this.nbTransitionFollower.Name = "nbTransitionFollower";
            this.nbTransitionFollower.Size = new System.Drawing.Size(93, 25);
            this.nbTransitionFollower.TabIndex = 6;
            this.nbTransitionFollower.UseSelectable = true;
            this.nbTransitionFollower.SelectionChangeCommitted += new EventHandler(this.nbTransitionFollower_SelectionChangeCommitted);
            // 
            // lbIntensity
            // 
            this.lbIntensity.Anchor = AnchorStyles.Left;
            this.lbIntensity.AutoEllipsis = true;
            this.lbIntensity.AutoSize = true;
            this.lbIntensity.Location = new System.Drawing.Point(3, 29);
            this.lbIntensity.Name = "lbIntensity";
            this.lbIntensity.Size = new System.Drawing.Size(46, 13);
            this.lbIntensity.TabIndex = 0;
            this.lbIntensity.Text = "Intensity";
            // 
            // nbIntensityOn
            // 
            this.nbIntensityOn.Dock = DockStyle.Top;
            this.nbIntensityOn.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbIntensityOn.Location = new System.Drawing.Point(102, 23);
            this.nbIntensityOn.Minimum = 1m;
            this.nbIntensityOn.Name = "nbIntensityOn";
            this.nbIntensityOn.Size = new System.Drawing.Size(93, 26);
            this.nbIntensityOn.TabIndex = 0;
            this.nbIntensityOn.Unit = "%";
            this.nbIntensityOn.Value = 1m;
            this.nbIntensityOn.ValueChanged += new EventHandler(this.nbIntensityOn_ValueChanged);
            // 
            // SubPanelDimmer
            // 
            this.Controls.Add(this.lpMain);
            this.Name = "SubPanelDimmer";
            this.Size = new System.Drawing.Size(198, 301);
            this.Controls.SetChildIndex(this.lpMain, 0);
            this.lpMain.ResumeLayout(false);
            this.lpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbDelayOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbDelayOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTimeToKeep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbIntensityOn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Filled only by GetDriverInput and never cleared here, so later reads of
        /// DriverHighPortIn_Diverter keep returning the first non-null input.
        /// </summary>
        DriverHigh_Input_Base m_driverInput;

        /// <summary>
        /// Controls must exist before OnSelectLanguage, because the language step sets the texts of
        /// the labels created here.
        /// </summary>
        public SubPanelDimmer()
        {
            InitializeComponent();
            OnSelectLanguage();
        }

        /// <summary>
        /// Fills the cache only while it is null. A null result from Connection is fetched again on
        /// the next call.
        /// </summary>
        private void GetDriverInput()
        {
            if (m_driverInput == null)
                m_driverInput = Connection.GetDriverHighPortIn();
        }

        #region Event Listener

        /// <summary>
        /// Manual stays true while the controls are configured so the change handlers return early.
        /// One decimal place matches the 0.1 increment of the three time fields.
        /// Display/ValueMember bind the combos to ComboBoxItem Text and Value, so assigning
        /// SelectedValue matches an item by its decimal Value.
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
        protected override void OnInitializeMembers()
        {

        }

        /// <summary>
        /// Loads the lists first so the SelectedValue assignments below can find a matching item.
        /// </summary>
        protected override void OnDetailUpdate()
        {
            UpdateDataSourceComboBox();

            // Turn On
            nbIntensityOn.Value = Element.IntensityOn;
            // Minimum and Maximum are set before Value because NumericUpDown throws when Value
            // falls outside its range. For example, a delay of 5 needs the range 0 to 10 in place
            // before Value = 5.
            nbDelayOn.Minimum = Element.DelayOn_Minimum;
            nbDelayOn.Maximum = Element.DelayOn_Maximum;
            nbDelayOn.Value = Element.DelayOn;
            nbTimeToKeep.Minimum = Element.TimeToKeep_Minimum;
            nbTimeToKeep.Maximum = Element.TimeToKeep_Maximum;
            nbTimeToKeep.Value = Element.TimeToKeep;
            nbTransitionOn.SelectedValue = Element.TransationOn;

            // Turn Off
            nbDelayOff.Minimum = Element.DelayOff_Minimum;
            nbDelayOff.Maximum = Element.DelayOff_Maximum;
            nbDelayOff.Value = Element.DelayOff;
            nbTransitionOff.SelectedValue = Element.TransationOff;

            nbTransitionFollower.SelectedValue = Element.TransationFollower;
        }
        /// <summary>
        /// Shows or hides each phase's header and inputs according to whether that phase's Pattern
        /// exists. The handlers below call this again after every edit.
        /// </summary>
        protected override void OnUpdateStatusControls()
        {
            // Turn On
            ControlTools.ControlShow(PatternOn != null, lbStarting, false);
            ControlTools.ControlShow(PatternOn != null, nbIntensityOn, false);
            ControlTools.ControlShow(PatternOn != null, nbDelayOn, false);
            ControlTools.ControlShow(PatternOn != null, nbTimeToKeep, false);
            ControlTools.ControlShow(PatternOn != null, nbTransitionOn, false);

            // Turn Off
            ControlTools.ControlShow(PatternOff != null, lbTurnOff, false);
            ControlTools.ControlShow(PatternOff != null, nbDelayOff, false);
            ControlTools.ControlShow(PatternOff != null, nbTransitionOff, false);

            // Follower
            ControlTools.ControlShow(PatternFollower != null, lbFollower, false);
            ControlTools.ControlShow(PatternFollower != null, nbTransitionFollower, false);
        }

        #region Turn On

        /// <summary>
        /// All value handlers follow one rule: skip while Manual is set, otherwise copy the
        /// control's value into Element and refresh the control states. Intensity has no decimal
        /// places, so the ToUInt16 conversion receives whole numbers.
        /// </summary>
        private void nbIntensityOn_ValueChanged(object sender, EventArgs e)
        {
            if (Manual == true)
                return;
            Element.IntensityOn = Convert.ToUInt16(nbIntensityOn.Value);
            UpdateStatusControls();
        }

        private void nbDelayOn_ValueChanged(object sender, EventArgs e)
        {
            if (Manual == true)
                return;
            Element.DelayOn = nbDelayOn.Value;
            UpdateStatusControls();
        }

        private void nbTimeToKeep_ValueChanged(object sender, EventArgs e)
        {
            if (Manual == true)
                return;
            Element.TimeToKeep = nbTimeToKeep.Value;
            UpdateStatusControls();
        }

        /// <summary>
        /// Reads the item built by GetDataSource_Transation. Value unboxes as decimal, Tag[0] as
        /// ushort and Tag[1] as byte. Unboxing needs the exact boxed type, so the parse methods
        /// must return those types or the cast throws.
        /// </summary>
        private void nbTransitionOn_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Manual == true)
                return;
            ComboBoxItem item = nbTransitionOn.SelectedItem as ComboBoxItem;
            // Get value
            Element.TransationOn = (decimal)item.Value;
            // Get addition value
            object[] addition = (object[])item.Tag;
            Element.TransationOn_Step = (ushort)addition[0];
            Element.TransationOn_TimeStep = (byte)addition[1];
            UpdateStatusControls();
        }

        #endregion

        #region Turn Off

        private void nbDelayOff_ValueChanged(object sender, EventArgs e)
        {
            if (Manual == true)
                return;
            Element.DelayOff = nbDelayOff.Value;
            UpdateStatusControls();
        }

        /// <summary>
        /// Same unpacking as turn on, applied to the turn off fields.
        /// </summary>
        private void nbTransitionOff_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Manual == true)
                return;
            ComboBoxItem item = nbTransitionOff.SelectedItem as ComboBoxItem;
            // Get value
            Element.TransationOff = (decimal)item.Value;
            // Get addition value
            object[] addition = (object[])item.Tag;
            Element.TransationOff_Step = (ushort)addition[0];
            Element.TransationOff_TimeStep = (byte)addition[1];
            UpdateStatusControls();
        }

        #endregion

        #region Follower

        /// <summary>
        /// The follower Tag order is reversed in type: [0] unboxes as byte RefDMax and [1] as
        /// ushort ActuationTime, matching GetDataSource_TransationFollower.
        /// </summary>
        private void nbTransitionFollower_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Manual == true)
                return;
            ComboBoxItem item = nbTransitionFollower.SelectedItem as ComboBoxItem;
            // Get value
            Element.TransationFollower = (decimal)item.Value;
            // Get addition value
            object[] addition = (object[])item.Tag;
            Element.TransationFollower_RefDMax = (byte)addition[0];
            Element.TransationFollower_ActuationTime = (ushort)addition[1];
            UpdateStatusControls();
        }

        #endregion

        /// <summary>
        /// Shows the wait cursor while the lists are built. A combo whose phase pattern is null
        /// keeps whatever data source it already had.
        /// </summary>
        private void UpdateDataSourceComboBox()
        {
            Cursor.Current = Cursors.WaitCursor;

            // Turn On
            if (PatternOn != null)
            {
                nbTransitionOn.DataSource = Element.GetDataSource_TransationOn();
            }

            // Turn Off
            if (PatternOff != null)
            {
                nbTransitionOff.DataSource = Element.GetDataSource_TransationOff();
            }

            // Follower
            if (PatternFollower != null)
            {
                nbTransitionFollower.DataSource = Element.GetDataSource_TransationFollower();
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Time to keep is the pattern's total seconds minus the turn on transition, clamped at
        /// zero. For example, 10 s with a 2.5 s transition gives 7.5, and 2 s with a 3 s transition
        /// gives 0. OnConvertToClass reverses this by setting the total to transition plus keep.
        /// </summary>
        private decimal GetTime(Pattern patten, LedPattern patternLed)
        {
            decimal sum = Convert.ToDecimal(patten.TimeToSecond) - patternLed.GetTransition(100);
            if (sum < 0)
                return 0;
            return sum;
        }
        #endregion
        
        #region Bussiness

        /// <summary>
        /// Checks the phases in the order on, off, follower. It stops at the first active phase
        /// with no transition selected and focuses that combo so the user sees what is missing.
        /// </summary>
        protected override bool OnCanSave()
        {
            // Turn On
            if (PatternOn != null && nbTransitionOn.SelectedItem == null)
            {
                nbTransitionOn.Focus();
                return false;
            }

            // Turn Off
            if (PatternOff != null && nbTransitionOff.SelectedItem == null)
            {
                nbTransitionOff.Focus();
                return false;
            }

            // Follower
            if (PatternFollower != null && nbTransitionFollower.SelectedItem == null)
            {
                nbTransitionFollower.Focus();
                return false;
            }

            return true;
        }
        /// <summary>
        /// Writes Element back onto the pattern objects of each active phase only, so an inactive
        /// phase's objects are left untouched.
        /// </summary>
        protected override void OnConvertToClass()
        {
            #region Turn On

            if (PatternOn != null)
            {
                // Pattern master
                PatternMasterOn.Stop.Value = Element.IntensityOn;
                // Sets the stop level first, then rewrites the description so the percentage it
                // shows follows the new intensity.
                TryAlignDesc(PatternMasterOn, Element.IntensityOn);

                // Pattern
                PatternOn.DelayTimeToSecond = Element.DelayOn;
                // A keep time of 0 sets Time to 0 instead of transition plus 0. GetTime then reads
                // that back as 0, so the value round-trips. Otherwise, a 2.5 s transition with 7.5
                // s keep gives 10 s.
                if (Element.TimeToKeep == 0)
                    PatternOn.Time = 0;
                else
                    PatternOn.TimeToSecond = Element.TransationOn + Element.TimeToKeep;

                // Pattern master
                PatternMasterOn.Step.Value = Element.TransationOn_Step;
                PatternMasterOn.StepTime = Element.TransationOn_TimeStep;
                PatternMasterOn.GetTransition(100);
            }
            #endregion

            #region Turn Off

            // Turn off has no intensity and no keep time, so only the delay and the transition
            // step data are written.
            if (PatternOff != null)
            {
                // Pattern
                PatternOff.DelayTimeToSecond = Element.DelayOff;
                // Pattern master
                PatternMasterOff.Step.Value = Element.TransationOff_Step;
                PatternMasterOff.StepTime = Element.TransationOff_TimeStep;
                PatternMasterOff.GetTransition(100);
            }
            #endregion

            #region Follower

            // Follower writes only the two values carried in its transition item's Tag.
            if (PatternFollower != null)
            {
                PatternMasterFollower.RefDMax = Element.TransationFollower_RefDMax;
                PatternMasterFollower.ActuationTime = Element.TransationFollower_ActuationTime;
                PatternMasterFollower.GetTransition(100);
            }
            #endregion
        }

        /// <summary>
        /// Updates the number before the first '%' in a description, or appends one when there is
        /// none. For example, "Lamp 40%" with 75 becomes "Lamp 75%", and "Lamp" becomes "Lamp
        /// (75%)". Any exception, such as a '%' with no digits before it, leaves Desc unchanged.
        /// </summary>
        private void TryAlignDesc(BaseData data, ushort value)
        {
            try
            {
                string newdesc = data.Desc;
                if (newdesc.Contains("%"))
                {
                    int start = newdesc.IndexOf("%");
                    int index = start - 1;
                    // Walks left over the digits and stops at the first non-digit or at the start
                    // of the string. Adding 1 afterwards points index at the first digit.
                    while (Char.IsNumber(newdesc, index))
                    {
                        index -= 1;
                        if (index < 0)
                            break;
                    }
                    index += 1;
                    string find = newdesc.Substring(index, start - index);
                    newdesc = newdesc.Replace(find, value.ToString());
                }
                else
                {
                    newdesc = string.Format("{0} ({1}%)", newdesc, value);
                }
                data.Desc = newdesc;
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Reads the pattern objects into Element. The diverter comes first so the follower bound
        /// is known. Each phase is filled only when its Pattern exists, and its master pattern
        /// reference is stored for the list builders.
        /// </summary>
        protected override void OnConvertToInfoVariable()
        {
            // First match classic
            Element.DriverHighPortIn_Diverter = DriverHighPortIn_Diverter;

            // Then match advanced
            TimeSecond second = new TimeSecond();
            
            #region Turn On
            
            if (PatternOn != null)
            {
                // Detail of pattern master
                Element.IntensityOn = PatternMasterOn.Stop.ValueUInt16;
                // Detail of pattern
                second = (TimeSecond)PatternOn.DelayTimeToSecond;
                // The delay range comes from the TimeSecond limits. TimeToKeep is given 0 to
                // Int32.MaxValue, since it is derived by GetTime and has no limits of its own.
                Element.DelayOn_Minimum = second.MinValue;
                Element.DelayOn_Maximum = second.MaxValue;
                Element.DelayOn = Convert.ToDecimal((decimal)second);
                Element.TimeToKeep_Minimum = 0;
                Element.TimeToKeep_Maximum = Int32.MaxValue;
                Element.TimeToKeep = GetTime(PatternOn, PatternMasterOn);

                // Detail of pattern master
                Element.TransationOn = PatternMasterOn.GetTransition(100);
                Element.TransationOn_Step = PatternMasterOn.Step.ValueUInt16;
                Element.TransationOn_TimeStep = PatternMasterOn.StepTime;

                Element.PatternMasterOn = PatternMasterOn;
            }
            #endregion
            #region Turn Off
            if (PatternOff != null)
            {
                // Detail of pattern
                second = (TimeSecond)PatternOff.DelayTimeToSecond;
                Element.DelayOff_Minimum = second.MinValue;
                Element.DelayOff_Maximum = second.MaxValue;
                Element.DelayOff = Convert.ToDecimal((decimal)second);
                // Detail of pattern master
                Element.TransationOff = PatternMasterOff.GetTransition(100);
                Element.TransationOff_Step = PatternMasterOff.Step.ValueUInt16;
                Element.TransationOff_TimeStep = PatternMasterOff.StepTime;

                Element.PatternMasterOff = PatternMasterOff;
            }
            #endregion

            #region Follower

            if (PatternFollower != null)
            {
                Element.TransationFollower = PatternMasterFollower.GetTransition(100);
                Element.TransationFollower_RefDMax = PatternMasterFollower.RefDMax;
                Element.TransationFollower_ActuationTime = PatternMasterFollower.ActuationTime;

                Element.PatternMasterFollower = PatternMasterFollower;
            }
            #endregion
        }
        protected override void OnBeforeSave()
        {

        }

        /// <summary>
        /// Lets the base create the InfoVariables type that Element casts to.
        /// </summary>
        protected override InfoVariablesBase GetInstance()
        {
            return new InfoVariables();
        }

        #endregion

        #region Language

        /// <summary>
        /// Labels whose texts the base replaces when the language changes.
        /// </summary>
        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[]
            {
                lbStarting,
                lbIntensity,
                lbDelayOn,
                lbTimeToKeep,
                lbTransitionOn,
                lbTurnOff,
                lbDelayOff,
                lbTransitionOff,
                lbFollower,
                lbTransitionFollower,
            };
        }

        #endregion

        #region SubTitle

        /// <summary>
        /// The three phase headers, which the base treats as subtitles.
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
        #endregion
    }
}
