/*
 * Base user control for wizard sub panels. It is given a table of project entities keyed by
 * SubPanelManager.eTypeTable, and lazy properties resolve the Template, ObjectVirtual, Connection,
 * LogicFunction and channel lists from that table. SetData clears these caches, lets derived
 * panels load an InfoVariablesBase working copy and a cloned snapshot of it, then builds the
 * styled title header. Any difference between the working copy and the snapshot shows the save
 * button. Saving writes the copy back, takes a new snapshot, removes the affected modules from
 * SettingManager and raises the save event. Derived panels plug in through the protected On*
 * virtual hooks.
 */
using ObvaRo.Tools;
using System;
using System.Drawing;
using System.Windows.Forms;

using ObvaRo.Data.Project;

namespace EvvaRio.Forms.Wizard.SubPanel
{
    /// <summary>
    /// The constructor builds only the designer controls; the panel has no data until SetData is
    /// called.
    /// </summary>
    public class SubPanelBase : Priletix.Controls.UserControlRefreshable 
    {

        public SubPanelBase()
        {
            InitializeComponent();
        }

        #region Manual

        /// <summary>
        /// DetailUpdate sets this to true while the working copy is loaded and OnDetailUpdate runs,
        /// and sets it back to false afterwards, so derived handlers can tell loading from user
        /// edits.
        /// </summary>
        bool m_manual;
        protected bool Manual
        {
            get { return m_manual; }
            set { m_manual = value; }
        }

        #endregion Manual

        #region Warehouse
        /// <summary>
        /// Read through Global.Instance on every access rather than cached, so it follows the
        /// project that is current at the time.
        /// </summary>
        protected IWizardManager WizardManager
        {
            get { return Global.Instance.Project.WizardManager; }
        }
        protected SettingManager SettingManager
        {
            get { return Global.Instance.SettingManager; }
        }
        #endregion Warehouse

        #region Data

        /// <summary>
        /// Keyed by SubPanelManager.eTypeTable. It is replaced only in SetData, after the cached
        /// lookups below have been cleared.
        /// </summary>
        HashtableEx m_data;
        protected HashtableEx Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        Template m_template;
        /// <summary>
        /// Returns null when the key is absent or its value is not a Template, because of the as
        /// cast.
        /// </summary>
        Template getTemplate()
        {
            if (!Data.Contains(SubPanelManager.eTypeTable.Template))
                return null;
            return Data[SubPanelManager.eTypeTable.Template] as Template;
        }
        /// <summary>
        /// Only a non-null result is cached, so a panel without a Template repeats the lookup on
        /// every access.
        /// </summary>
        protected Template Template
        {
            get
            {
                if (m_template == null)
                {
                    m_template = getTemplate();
                }
                return m_template;
            }
        }
        
        ObjectVirtual m_objectVirtual;
        /// <summary>
        /// A Template takes precedence: when one is present, its Data is returned and the
        /// ObjectVirtual entry in Data is ignored.
        /// </summary>
        protected ObjectVirtual getObjectVirtual()
        {
            if (Template!=null)
                return Template.Data;

            if (Data.Contains(SubPanelManager.eTypeTable.ObjectVirtual))
                return Data[SubPanelManager.eTypeTable.ObjectVirtual] as ObjectVirtual;

            return null;
        }
        protected ObjectVirtual ObjectVirtual
        {
            get
            {
                if (m_objectVirtual == null)
                {
                    m_objectVirtual = getObjectVirtual();
                }
                return m_objectVirtual;
            }
        }

        Connection m_connection;
        protected Connection getConnection()
        {
            if (!Data.Contains(SubPanelManager.eTypeTable.Connection))
                return null;
            return Data[SubPanelManager.eTypeTable.Connection] as Connection;
        }
        protected Connection Connection
        {
            get
            {
                if (m_connection == null)
                {
                    m_connection = getConnection();
                }
                return m_connection;
            }
        }

        LogicFunction m_logicFunction;
        protected LogicFunction getLogicFunction()
        {
            if (!Data.Contains(SubPanelManager.eTypeTable.LogicFunction))
                return null;
            return Data[SubPanelManager.eTypeTable.LogicFunction] as LogicFunction;
        }
        protected LogicFunction LogicFunction
        {
            get
            {
                if (m_logicFunction == null)
                {
                    m_logicFunction = getLogicFunction();
                }
                return m_logicFunction;
            }
        }



        
        PhysicalOutputs m_channelsOutput;
        /// <summary>
        /// With an ObjectVirtual, its Outputs collection is returned. Otherwise a new collection is
        /// built holding Connection.ChannelOut cast to PhysicalOutput, or an empty one when there
        /// is no Connection, so this path never yields null.
        /// </summary>
        PhysicalOutputs getChanneslOutput()
        {
            if (ObjectVirtual != null)
                return ObjectVirtual.Outputs;

            PhysicalOutputs channelsOutput = new PhysicalOutputs();
            if (Connection != null)
                channelsOutput.Add(Connection.ChannelOut as PhysicalOutput, true);
            return channelsOutput;
        }
        protected PhysicalOutputs ChannelsOutput
        {
            get
            {
                if (m_channelsOutput == null)
                {
                    m_channelsOutput = getChanneslOutput();
                }
                return m_channelsOutput;
            }
        }

        GeneralOutputs m_channelsOutputGeneral;
        /// <summary>
        /// Same scheme as the physical list, but ChannelOut is cast to GeneralOutput, so the
        /// channel's actual type decides what is added here.
        /// </summary>
        GeneralOutputs getChanneslOutputGeneral()
        {
            if (ObjectVirtual != null)
                return ObjectVirtual.OutputsGeneral;

            GeneralOutputs channelsOutput = new GeneralOutputs();
            if (Connection != null)
                channelsOutput.Add(Connection.ChannelOut as GeneralOutput, true);
            return channelsOutput;
        }
        protected GeneralOutputs ChannelsOutputGeneral
        {
            get
            {
                if (m_channelsOutputGeneral == null)
                {
                    m_channelsOutputGeneral = getChanneslOutputGeneral();
                }
                return m_channelsOutputGeneral;
            }
        }

        PhysicalInputs m_channelsInput;
        /// <summary>
        /// Mirrors the output lists but uses Connection.ChannelIn.
        /// </summary>
        PhysicalInputs getChanneslInput()
        {
            if (ObjectVirtual != null)
                return ObjectVirtual.Inputs;


            PhysicalInputs channelsInput = new PhysicalInputs();
            if (Connection != null)
                channelsInput.Add(Connection.ChannelIn as PhysicalInput, true);
            return channelsInput;
        }
        protected PhysicalInputs ChannelsInput
        {
            get
            {
                if (m_channelsInput == null)
                {
                    m_channelsInput = getChanneslInput();
                }
                return m_channelsInput;
            }
        }
        #endregion Data


        #region Setting Data

        /// <summary>
        /// The order matters. Derived controls are reset first. Caches are cleared before Data is
        /// replaced so that the lazy properties resolve against the new table. DetailUpdate needs
        /// Data, and SetTitle comes last because it reads the resolved entities.
        /// </summary>
        public void SetData(HashtableEx data)
        {

            InitializeControl();
            InitializeMembers();
            this.Data = data;
            DetailUpdate();
            SetTitle();
        }
            
        /// <summary>
        /// The later checks overwrite the earlier ones, so the precedence is LogicFunction, then
        /// Connection, then ObjectVirtual. For example, a table holding both an ObjectVirtual and a
        /// Connection gets the title "In -&gt; Out". With none of the three, the title is empty.
        /// </summary>
        public void SetTitle()
        {
            string text = string.Empty;
            if (ObjectVirtual != null)
            {
                string categoryName = ObjectVirtual.GetCategoryName();
                string name = WizardManager.GetNameJoin(Global.Instance.Project, ObjectVirtual);
                text = string.Format("{0} - {1}", categoryName, name);
            }
            if (Connection != null)
            {
                text = string.Format("{0} -> {1}", Connection.ChannelIn.ToString(), Connection.ChannelOut.ToString());
            }
            if(LogicFunction!=null)
            {
                text = string.Format("{0}", LogicFunction);
            }

            lbTitle.Text = text;

            SetStyleTitle();



            SetStyleSubTitles();
        }

        

        /// <summary>
        /// The title text is white on a transparent background so that the StyleColor band filled
        /// by Header_Paint shows behind it.
        /// </summary>
        void SetStyleTitle()
        {
            Margin = new Padding(0, 0, 0, 2);
            SetStyle(lbTitle, Color.White);


            tlpHeader.Paint += Header_Paint;
        }
        /// <summary>
        /// Subtitles get the style color. The parent of the first subtitle found becomes
        /// tlpSubHeader and its Paint is hooked there, so subtitles in other parents are styled but
        /// not underlined.
        /// </summary>
        void SetStyleSubTitles()
        {
            Control[] subTitles = GetSubTitleControls();
            foreach (Control subTitle in subTitles)
            {
                SetStyle(subTitle, Global.Instance.AppConfiguration.StyleColor);
                if (tlpSubHeader == null)
                {
                    tlpSubHeader = subTitle.Parent;
                    tlpSubHeader.Paint += SubHeader_Paint;
                }
            }
        }
        /// <summary>
        /// Fills a band the full width of the control and as tall as the title label.
        /// </summary>
        void Header_Paint(object sender, PaintEventArgs e)
        {
            SolidBrush brush = new SolidBrush(Global.Instance.AppConfiguration.StyleColor);
            Rectangle rect = new Rectangle(0, 0, Width, lbTitle.Bounds.Height);
            e.Graphics.FillRectangle(brush, rect);
        }
        Control tlpSubHeader;
        /// <summary>
        /// For each visible subtitle, draws a solid line one pixel above its top and a dotted line
        /// on its last row, across the full width. Bounds are in the coordinates of the subtitle's
        /// parent.
        /// </summary>
        void SubHeader_Paint(object sender, PaintEventArgs e)
        {
            Control[] subTitles = GetSubTitleControls();
            foreach (Control subTitle in subTitles)
            {
                if (!subTitle.Visible)
                    continue;

                Rectangle rect = subTitle.Bounds;
                Pen pen = new Pen(Global.Instance.AppConfiguration.StyleColor, 1);
                e.Graphics.DrawLine(pen, 0, rect.Top - 1, Width, rect.Top - 1);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                e.Graphics.DrawLine(pen, 0, rect.Bottom - 1, Width, rect.Bottom - 1);
            }
        }
        void SetStyle(Control ctrl, Color foreColor)
        {
            ctrl.BackColor = Color.Transparent;
            ctrl.ForeColor = foreColor;
            if (ctrl is Label)
                (ctrl as Label).BorderStyle = BorderStyle.None;
        }
        /// <summary>
        /// The default empty array means no subheader styling or painting; derived panels return
        /// their subtitle controls.
        /// </summary>
        protected virtual Control[] GetSubTitleControls()
        {
            return new Control[0];
        }
        #endregion Setting Data

        #region Initialize Control
        void InitializeControl()
        {
            OnInitializeControl();
        }
        protected virtual void OnInitializeControl()
        {
            
        }
        #endregion Initialize Control

        #region Initialize Data

        /// <summary>
        /// All cached data members are cleared here.
        /// Derived panels reset their own state in OnInitializeMembers.
        /// </summary>
        void InitializeMembers()
        {
            m_template = null;
            m_objectVirtual = null;
            m_connection = null;
            m_logicFunction = null;
            m_channelsOutput = null;
            m_channelsOutputGeneral = null;
            m_channelsInput = null;
            // Derived panels reset their own state only after the base caches are null.
            OnInitializeMembers();
        }
        protected virtual void OnInitializeMembers()
        { }

        #endregion Initialize Data

        #region Setting Control
        /// <summary>
        /// ConvertToInfoVariable ends with a Backup, so the snapshot equals the loaded copy and the
        /// save button starts hidden. UpdateStatusControls runs after Manual is false again.
        /// </summary>
        void DetailUpdate()
        {
            Manual = true;
            ConvertToInfoVariable();
            OnDetailUpdate();
            Manual = false;

            UpdateStatusControls();
        }
        protected virtual void OnDetailUpdate()
        { }
        
        /// <summary>
        /// Save is visible only while the working copy differs from the snapshot, and
        /// SubPanelManager.Editing is set to the same value.
        /// </summary>
        protected void UpdateStatusControls()
        {
            btSave.Visible = ShowSaveButton();
            SubPanelManager.Editing = btSave.Visible;
            OnUpdateStatusControls();
            
        }
        protected virtual void OnUpdateStatusControls()
        { }

        /// <summary>
        /// Defaults to true unless a derived panel overrides OnIsValid.
        /// </summary>
        public bool IsValid()
        {
            return OnIsValid();
        }
        protected virtual bool OnIsValid()
        {
            return true;
        }

        /// <summary>
        /// Both objects must exist. Because the base OnCompareTo returns 0, the button shows only
        /// when a derived InfoVariablesBase overrides the comparison.
        /// </summary>
        bool ShowSaveButton()
        {
            if (ElementBase == null)
                return false;
            if (ElementBaseOld == null)
                return false;
            return ElementBaseOld.CompareTo(ElementBase) != 0;
        }
        #endregion Setting Control

        #region ConvertData

        /// <summary>
        /// Working copy edited by the panel; ElementBaseOld holds the snapshot from the last load
        /// or save.
        /// </summary>
        InfoVariablesBase m_element;
        protected InfoVariablesBase ElementBase
        {
            get { return m_element; }
            set { m_element = value; }
        }

        InfoVariablesBase m_elementOld;
        protected InfoVariablesBase ElementBaseOld
        {
            get { return m_elementOld; }
            set { m_elementOld = value; }
        }

        #endregion ConvertData

        #region Action

        /// <summary>
        /// Moves focus to btSave when another control is active, before CanSave is checked. After a
        /// save, UpdateStatusControls normally hides the button again because the snapshot now
        /// matches.
        /// </summary>
        void btSave_Click(object sender, EventArgs e)
        {
            if (ActiveControl != null &&
                ActiveControl != btSave)
            {
                btSave.Select();
            }

            if (!CanSave())
                return;
            Save();

            UpdateStatusControls();

        }
        /// <summary>
        /// The base OnCanSave returns false, so a panel saves only if it overrides OnCanSave.
        /// </summary>
        bool CanSave()
        {
            return OnCanSave();
        }

        /// <summary>
        /// ConvertToClass writes the copy back before Backup, so later comparisons are made against
        /// the saved state. Modules are removed before the save event is raised.
        /// </summary>
        void Save()
        {
            ConvertToClass();
            Backup();

            OnBeforeSave();

            CheckRebuildModule();

            RaiseEventSave();
        }
        void Backup()
        {
            if (ElementBase == null)
                return;
            // Cloning keeps the snapshot a separate object, so later edits to ElementBase appear
            // as a difference.
            ElementBaseOld = SharedMethods.CloneObject<InfoVariablesBase>(ElementBase);
        }
        void ConvertToClass()
        {
            OnConvertToClass();
        }
        void ConvertToInfoVariable()
        {
            // Created only once per panel: InitializeMembers does not clear ElementBase, so later
            // SetData calls reuse the same instance.
            if (ElementBase == null)
            {
                ElementBase = GetInstance();
            }
            OnConvertToInfoVariable();
            Backup();
        }

        /// <summary>
        /// Each entity that is present has its module removed, so more than one module may be
        /// removed. LogicFunction supplies its module directly; the others are looked up through
        /// WizardManager.
        /// </summary>
        void CheckRebuildModule()
        {
            if (ObjectVirtual != null)
                SettingManager.Remove(WizardManager.GetModule(ObjectVirtual));

            if (Connection != null)
                SettingManager.Remove(WizardManager.GetModule(Connection));

            if (LogicFunction != null)
                SettingManager.Remove(LogicFunction.Module);
        }
        /// <summary>
        /// When this returns null, ElementBase stays null, Backup does nothing and the save button
        /// never shows.
        /// </summary>
        protected virtual InfoVariablesBase GetInstance()
        {
            return null;
        }
        protected virtual void OnConvertToClass()
        {}
        protected virtual void OnConvertToInfoVariable()
        {}
        protected virtual void OnBeforeSave()
        { }
        protected virtual bool OnCanSave()
        { return false; }
        
        #endregion Action

        /// <summary>
        /// Base for the working copy and snapshot. CompareTo delegates to OnCompareTo, where 0
        /// means unchanged.
        /// </summary>
        [Serializable]
        protected class InfoVariablesBase : IComparable 
        {
            
            protected IWizardManager WizardManager
            {
                get { return Global.Instance.Project.WizardManager; }
            }
            
            #region IComparable Members
            public int CompareTo(object obj)
            {
                return OnCompareTo(obj);
            }
            protected virtual int OnCompareTo(object obj)
            {
                return 0;
            }
            #endregion IComparable Members
        }


        #region UI
        /// <summary>
        /// Designer container, disposed in Dispose.
        /// </summary>
        System.ComponentModel.IContainer components = null;


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubPanelBase));
            this.lbTitle = new System.Windows.Forms.Label();
            this.ToolTip = new MetroFramework.Components.MetroToolTip();
            this.btSave = new System.Windows.Forms.PictureBox();
            this.tlpHeader = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.btSave)).BeginInit();
            this.tlpHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.lbTitle.Location = new System.Drawing.Point(3, 0);
            this.lbTitle.MinimumSize = new System.Drawing.Size(50, 20);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(166, 20);
            this.lbTitle.TabIndex = 5;
            this.lbTitle.Text = "Title";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ToolTip
            // 
            this.ToolTip.Controls = ((System.Collections.ArrayList)(resources.GetObject("ToolTip.Controls")));
            this.ToolTip.Name = "toolTip";
            this.ToolTip.Style = MetroFramework.MetroColorStyle.Blue;
            this.ToolTip.StyleManager = null;
            this.ToolTip.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // btSave
            // 
            this.btSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btSave.BackgroundImage = global::EvvaRio.Properties.Resources.Save_50;
            this.btSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSave.Location = new System.Drawing.Point(175, 0);
            this.btSave.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(20, 20);
            this.btSave.TabIndex = 6;
            this.btSave.TabStop = false;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // tlpHeader
            // 
            this.tlpHeader.BackColor = System.Drawing.Color.Transparent;
            this.tlpHeader.ColumnCount = 2;
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpHeader.Controls.Add(this.btSave, 1, 0);
            this.tlpHeader.Controls.Add(this.lbTitle, 0, 0);
            this.tlpHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpHeader.Location = new System.Drawing.Point(0, 0);
            this.tlpHeader.Name = "tlpHeader";
            this.tlpHeader.RowCount = 1;
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpHeader.Size = new System.Drawing.Size(198, 20);
            this.tlpHeader.TabIndex = 7;
            // 
            // SubPanelBase
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tlpHeader);
            this.MinimumSize = new System.Drawing.Size(200, 50);
            this.Name = "SubPanelBase";
            this.Size = new System.Drawing.Size(198, 48);
            ((System.ComponentModel.ISupportInitialize)(this.btSave)).EndInit();
            this.tlpHeader.ResumeLayout(false);
            this.tlpHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code
        /// <summary>
        /// Protected so that derived panels can attach tooltips to their own controls.
        /// </summary>
        protected MetroFramework.Components.MetroToolTip ToolTip;
        private Label lbTitle;
        private PictureBox btSave;
        private TableLayoutPanel tlpHeader;

        #endregion UI

    }

}
