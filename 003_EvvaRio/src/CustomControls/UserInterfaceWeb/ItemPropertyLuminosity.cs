/*
 * Hosts one SubItemTrigger2 with the luminosity bar and feeds it the trigger settings of a
 * category object. Setting Tag stores the object and, when it is not null, pushes the child both
 * the SpecificData_Trigger found through the SpecificData key and the Tag itself. Language text is
 * applied on load through the global language manager, and this step is skipped at design time.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Language;
using Language.Data;
using Language.Interface;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Data.UserInterfaceWeb.Engine;

namespace EvvaRio.CustomControls.UserInterfaceWeb
{
    public class ItemPropertyLuminosity : GooglePolymer.Base.ContainerBase, ILanguage
    {
        private SubItemTrigger2 ctrlTrigger;

        private void InitializeComponent()
        {
            this.ctrlTrigger = new EvvaRio.CustomControls.UserInterfaceWeb.SubItemTrigger2();
            this.SuspendLayout();
            // 
            // ctrlTrigger
            // 
            this.ctrlTrigger.AutoDispose = true;
            this.ctrlTrigger.AutoSize = true;
            this.ctrlTrigger.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlTrigger.BackColor = System.Drawing.Color.White;
            this.ctrlTrigger.BackgroundImageBar = global::EvvaRio.Properties.Resources.bar_luminosity;
            this.ctrlTrigger.DataSource = null;
            this.ctrlTrigger.Description1 = "";
            this.ctrlTrigger.Description2 = "";
            this.ctrlTrigger.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlTrigger.Font = new System.Drawing.Font("Calibri", 12F);
            this.ctrlTrigger.Icon = null;
            this.ctrlTrigger.IconBackEllipse = false;
            this.ctrlTrigger.IconReplaceColor = false;
            this.ctrlTrigger.Location = new System.Drawing.Point(0, 0);
            this.ctrlTrigger.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTrigger.Name = "ctrlTrigger";
            this.ctrlTrigger.Size = new System.Drawing.Size(0, 180);
            this.ctrlTrigger.TabIndex = 22;
            this.ctrlTrigger.ThemaLight = true;
            // 
            // ItemPropertyLuminosity
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ctrlTrigger);
            this.Margin = new System.Windows.Forms.Padding(3);
            this.Name = "ItemPropertyLuminosity";
            this.Size = new System.Drawing.Size(0, 180);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Constructors

        public ItemPropertyLuminosity()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SelectLanguage();
        }
        #endregion

        #region Datasource

        /// <summary>
        /// Hides Control.Tag so that every assignment refreshes the child; assigning null stores it
        /// but leaves the child showing its previous data.
        /// </summary>
        public new object Tag
        {
            get { return base.Tag; }
            set
            {
                base.Tag = value;
                OnDetailUpdate();
            }
        }
        protected VirtualObject_Category Object_Category
        {
            get { return Tag as VirtualObject_Category; }
        }

        /// <summary>
        /// Null when Tag is not a VirtualObject_Category, or when the category's specific data for
        /// the SpecificData key is not a SpecificData_Trigger.
        /// </summary>
        protected SpecificData_Trigger Data
        {
            get
            {
                return Object_Category == null ? null :
                Object_Category.GetSpecificData(SpecificData) as SpecificData_Trigger;
            }
        }

        public SpecificData SpecificData { get; set; }


        protected void OnDetailUpdate()
        {
            if (Tag == null)
            {
                return;
            }
            DetailUpdateItems();
        }

        private bool m_manual;

        private void DetailUpdateItems()
        {
            m_manual = true;
            this.ctrlTrigger.Data = this.Data;
            this.ctrlTrigger.Tag = this.Tag;
            m_manual = false;
        }
        #endregion

        #region ILanguage

        public string LanguageSection
        {
            get { return GetLanguagerSection(); }
        }


        public LanguageElement[] LanguageKeys
        {
            get { return GetLanguageElements(); }
        }

        public void SelectLanguage()
        {
            // Two design-time checks are used because DesignMode can still report false, for
            // example on nested controls, while LicenseManager.UsageMode catches that case; either
            // check skips the language lookup.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }
            if (DesignMode)
            {
                return;
            }
            OnSelectLanguage();
        }

        /// <summary>
        /// The section name is the last dot-separated part of the runtime type name, so this class
        /// gives "ItemPropertyLuminosity" and a subclass gives its own name.
        /// </summary>
        protected virtual string GetLanguagerSection()
        {
            var sLanguage = GetType().ToString().Split(new char[] { '.' });

            return sLanguage[sLanguage.Length - 1];
        }

        /// <summary>
        /// No keys by default; a subclass overrides this to list its texts.
        /// </summary>
        protected virtual LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[]
            {
            };
        }

        protected virtual void OnSelectLanguage()
        {
            Global.Instance.LanguageManager.SelectLanguage(this);
        }

        #endregion
    }
}
