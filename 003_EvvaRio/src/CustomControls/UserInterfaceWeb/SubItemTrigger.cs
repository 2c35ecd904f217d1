/*
 * A container control that joins the language system under its own control name with no translated
 * keys, and takes the drop-target interface while turning every dropped item away.
 */
using System.ComponentModel;
using System.Windows.Forms;
using GooglePolymer.Base;
using Language.Interface;

namespace EvvaRio.CustomControls.UserInterfaceWeb
{
    public partial class SubItemTrigger : ContainerBase, ILanguage, ZenbeVel.Interface.IDropItem
    {
        private IContainer components;

        #region Constructor

        public SubItemTrigger()
        {
            InitializeComponent();
        }

        #endregion

        public string LanguageSection
        {
            // The section key is read from the control's current Name on each call, so renaming
            // the control changes the section it asks for.
            get { return Name; }
        }

        public Language.Data.LanguageElement[] LanguageKeys
        {
            // A new empty array on every read: the trigger has no texts of its own to translate.
            get { return new Language.Data.LanguageElement[0]; }
        }

        public void SelectLanguage()
        {
            Global.Instance.LanguageManager.SelectLanguage(this);
        }

        /// <summary>
        /// Takes no item: the actions of a trigger are dropped on SubItemTrigger2_Action.
        /// </summary>
        public Control Drop(object item)
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
