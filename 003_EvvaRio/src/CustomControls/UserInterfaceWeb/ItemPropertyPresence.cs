/*
 * Hosts one SubItemTrigger2 docked at the top and, once Tag is set, loads into it the trigger that
 * the category object holds for the SpecificData property. SpecificData must therefore be set
 * before Tag, and each new Tag reloads the trigger. The panel registers with the language manager
 * under its class name with no keys of its own, and selects its language once loaded.
 */
using System;
using System.ComponentModel;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using Language.Data;
using Language.Interface;

namespace EvvaRio.CustomControls.UserInterfaceWeb
{
    /// <summary>
    /// Trigger panel of a two-state sensor (presence, alarm), as ItemPropertyTemperature is of a
    /// temperature sensor: the trigger of the SpecificData chosen, on the object in Tag.
    /// </summary>
    public class ItemPropertyPresence : GooglePolymer.Base.ContainerBase, ILanguage
    {
        private SubItemTrigger2 ctrlTrigger;

        public ItemPropertyPresence()
        {
            this.ctrlTrigger = new SubItemTrigger2();
            this.SuspendLayout();
            this.ctrlTrigger.AutoSize = true;
            this.ctrlTrigger.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlTrigger.BackColor = System.Drawing.Color.White;
            this.ctrlTrigger.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlTrigger.Margin = new System.Windows.Forms.Padding(0);
            // The 200-pixel minimum width keeps the trigger from shrinking away, since both it and
            // this panel grow and shrink with their content.
            this.ctrlTrigger.MinimumSize = new System.Drawing.Size(200, 0);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ctrlTrigger);
            this.Name = "ItemPropertyPresence";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.SelectLanguage();
        }

        /// <summary>
        /// Hides the base Tag: assigning the object loads its trigger.
        /// </summary>
        new public object Tag
        {
            get { return base.Tag; }
            set
            {
                base.Tag = value;
                // A null value only clears the stored Tag; the trigger keeps what it showed.
                if (value == null)
                    return;
                // The value must be a VirtualObject_Category whose specific data for SpecificData
                // is a SpecificData_Trigger; the next line relies on both.
                VirtualObject_Category category = value as VirtualObject_Category;
                ctrlTrigger.Data = (SpecificData_Trigger)category.GetSpecificData(this.SpecificData);
                // Data is given before Tag, so the actions already hold the trigger when
                // SubItemTrigger2's Tag setter calls ChangeTypeOperator.
                ctrlTrigger.Tag = value;
                ctrlTrigger.SetTypeValue(true);
            }
        }

        /// <summary>
        /// Read by the Tag setter to pick which of the category's specific data to load.
        /// </summary>
        public SpecificData SpecificData { get; set; }

        public string LanguageSection
        {
            // The section follows the runtime type, so a derived class gets its own section.
            get { return GetType().Name; }
        }

        public LanguageElement[] LanguageKeys
        {
            // An empty array: this panel has no texts of its own to translate.
            get { return new LanguageElement[0]; }
        }

        public void SelectLanguage()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;
            Global.Instance.LanguageManager.SelectLanguage(this);
        }
    }
}
