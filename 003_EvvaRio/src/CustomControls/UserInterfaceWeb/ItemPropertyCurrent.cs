/*
 * Hosts a single trigger control, docked at the top, that shows the trigger data of the category
 * object placed in Tag. Setting Tag at once pushes the matching SpecificData_Trigger and the Tag
 * itself into that child control. SpecificData should be set before Tag, because the Tag setter
 * reads it at that moment. On load the control passes itself to the global language manager under
 * a section named after its class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObvaRo.Data;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Data.Project_Advanced;
using ObvaRo.Enum;
using Language;
using System.Xml.Serialization;
using GooglePolymer.Base;
using GooglePolymer;
using Language.Data;
using Language.Interface;

namespace EvvaRio.CustomControls.UserInterfaceWeb
{
    public class ItemPropertyCurrent : ContainerBase, ILanguage
    {
        SubItemTrigger2 ctrlTrigger;
        private bool m_manual;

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
            this.ctrlTrigger.BackgroundImageBar = global::EvvaRio.Properties.Resources.bar_current;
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
            // ItemPropertyCurrent
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ctrlTrigger);
            this.Margin = new System.Windows.Forms.Padding(3);
            this.Name = "ItemPropertyCurrent";
            this.Size = new System.Drawing.Size(0, 180);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ItemPropertyCurrent()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) 
        {
            base.OnLoad(e);

            SelectLanguage();
        }

        /// <summary>
        /// This hides Control.Tag rather than overriding it, so only assignments made through an
        /// ItemPropertyCurrent reference refresh the child; assignments through a Control reference
        /// reach base.Tag directly and skip OnDetailUpdate.
        /// </summary>
        public object Tag
        {
            get
            {
                return
                    base.Tag;
            }
            set
            {
                base.Tag =
                    value;

                OnDetailUpdate();
            }
        }

        protected VirtualObject_Category Object_Category
        {
            get { return Tag as VirtualObject_Category; }
        }

        protected SpecificData_Trigger Data
        {
            get 
            {
                // Any Tag that is not a VirtualObject_Category yields null data rather than an
                // error.
                if (Object_Category == null)
                {
                    return null;
                }
                // This is an explicit cast, so if GetSpecificData returns an object of another
                // type it throws InvalidCastException.
                return (SpecificData_Trigger)Object_Category.GetSpecificData(SpecificData);
            }
        }

        public SpecificData SpecificData
        {
            get;
            set;
        }
       
        protected void OnDetailUpdate()
        {
            // A null Tag leaves the child showing whatever it was last given.
            if (Tag == null)
            {
                return;
            }

            DetailUpdateItems();
        }

        private void DetailUpdateItems()
        {
            m_manual = true;

            this.ctrlTrigger.Data = Data;
            this.ctrlTrigger.Tag = Tag;

            m_manual = false;
        }

        public string LanguageSection 
        {
            get { return GetLanguagerSection(); }
        }

        public Language.Data.LanguageElement[] LanguageKeys 
        {
            get { return GetLanguageElements(); }
        }

        public void SelectLanguage()
        {
            // The designer check keeps the language manager from running inside the form designer.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime ||
                DesignMode)
            {
                return;
            }
            OnSelectLanguage();
        }

        protected virtual string GetLanguagerSection()
        {
            // The class name is taken from the full type name, e.g.
            // "EvvaRio.CustomControls.UserInterfaceWeb.ItemPropertyCurrent" gives
            // "ItemPropertyCurrent".
            string[] array = GetType().ToString().Split(new char[] { '.' });
            return array[array.Length - 1];
        }

        protected virtual LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[0];
        }

        protected virtual void OnSelectLanguage()
        {
            Global.Instance.LanguageManager.SelectLanguage(this);
        }
    }
}
