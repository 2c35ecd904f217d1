/*
 * A WinForms container that holds one SubItemTrigger2 child and passes it the trigger data of a
 * category object stored in Tag. Setting Tag calls OnDetailUpdate. If Tag is not null, that copies
 * the SpecificData_Trigger selected by SpecificData, along with the Tag itself, into the child. On
 * load the control asks the global language manager to apply its texts, except at design time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using Language;
using Language.Data;
using Language.Interface;

namespace EvvaRio.CustomControls.UserInterfaceWeb
{
    public class ItemPropertyTemperature : GooglePolymer.Base.ContainerBase,
        ILanguage
    {
        SubItemTrigger2 ctrlTrigger;
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlTrigger = new SubItemTrigger2();
            this.SuspendLayout();
            // 
            // ctrlTrigger
            // 
            this.ctrlTrigger.AutoDispose = true;
            this.ctrlTrigger.AutoSize = true;
            this.ctrlTrigger.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlTrigger.BackColor = System.Drawing.Color.White;
            this.ctrlTrigger.BackgroundImageBar = global::EvvaRio.Properties.Resources.bar_temperature;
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
            this.ctrlTrigger.MinimumSize = new System.Drawing.Size(200, 0);
            this.ctrlTrigger.Name = "ctrlTrigger";
            this.ctrlTrigger.Size = new System.Drawing.Size(200, 206);
            this.ctrlTrigger.TabIndex = 22;
            this.ctrlTrigger.ThemaLight = true;
            // 
            // ItemPropertyTemperature
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ctrlTrigger);
            this.Margin = new System.Windows.Forms.Padding(3);
            this.Name = "ItemPropertyTemperature";
            this.Size = new System.Drawing.Size(0, 206);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region DataSource and Tag
        public ItemPropertyTemperature()
        {
            this.InitializeComponent();
           
        }
      
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.SelectLanguage();
        }
        /// <summary>
        /// Hides Control.Tag so that an assignment refreshes the child, but an assignment made
        /// through a Control-typed reference skips the refresh.
        /// </summary>
        public object Tag
        {
            get
            {
                return base.Tag;
            }
            set
            {
                base.Tag = value;
                OnDetailUpdate();
            }
        }
        protected VirtualObject_Category Object_Category
        {
            get
            {
                return this.Tag as VirtualObject_Category;
            }
        }
        protected SpecificData_Trigger Data
        {
            get
            {
                if (Object_Category == null)
                    return null;
                // A null result passes through this cast, but a result of another type throws.
                return (SpecificData_Trigger)Object_Category.GetSpecificData(this.SpecificData);
            }
        }
        public SpecificData SpecificData
        {
            get;
            set;
        }
        protected void OnDetailUpdate()
        {
            if (this.Tag == null)
                return;
            DetailUpdateItems();
        }
        bool m_manual = false;
        private void DetailUpdateItems()
        {
            m_manual = true;
            ctrlTrigger.Data = Data;
            ctrlTrigger.Tag = this.Tag;
            m_manual = false;
        }
        #endregion
        #region ILanguage Members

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
            // LicenseManager.UsageMode also catches design time during construction, when
            // DesignMode is still false.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;
            OnSelectLanguage();
        }
        protected virtual string GetLanguagerSection()
        {
            // For EvvaRio.CustomControls.UserInterfaceWeb.ItemPropertyTemperature the last segment
            // gives the section "ItemPropertyTemperature", and subclasses get their own type name.
            string[] p = this.GetType().ToString().Split('.');
            return p[p.Length - 1];
        }
        protected virtual LanguageElement[] GetLanguageElements()
        {
            // The result is empty unless a subclass overrides this to list its keys.
            return new LanguageElement[0];
        }
        protected virtual void OnSelectLanguage()
        {
            Global.Instance.LanguageManager.SelectLanguage(this);
        }
        #endregion
    }
}
