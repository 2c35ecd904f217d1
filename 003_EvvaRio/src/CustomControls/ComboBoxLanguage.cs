/*
 * Fills the list from Languages or from the language manager, and keeps the current choice across
 * refills. When created with Event set, it selects the program's language. A committed user choice
 * is stored in the configuration as an int, set on the language manager and announced as
 * Selected_Language. SetLanguage and code changes of SelectedItem do none of this, since only
 * SelectionChangeCommitted acts.
 */
using System;
using System.ComponentModel;
using Language.Data;
using RendaLia.Data;

namespace EvvaRio.CustomControls
{
    /// <summary>
    /// Drop-down of languages by their native names: Languages, or when it is null the languages
    /// that have an interface file. With Event set, choosing one makes it the program's language:
    /// it is stored in the configuration and every window is told with Selected_Language.
    /// </summary>
    public class ComboBoxLanguage : ComboBoxBase
    {
        private LanguageInfoCollection m_languages;

        public ComboBoxLanguage()
        {
            DisplayMember = "NativeName";
        }

        [DefaultValue(true)]
        public bool Event { get; set; } = true;

        public LanguageInfoCollection Languages
        {
            get { return m_languages; }
            set
            {
                m_languages = value;
                PopItems();
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;
            PopItems();
            if (Event)
                SetLanguage(Global.Instance.LanguageManager.LanguageSelected);
        }

        private void PopItems()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;
            // The choice is taken before Items.Clear and set back afterwards, so assigning a new
            // Languages does not drop it.
            object selected = SelectedItem;
            Items.Clear();
            foreach (LanguageInfo item in m_languages ?? Global.Instance.LanguageManager.GetLanguages())
                Items.Add(item);
            SelectedItem = selected;
        }

        public eLanguage GetLanguage()
        {
            LanguageInfo item = SelectedItem as LanguageInfo;
            // With nothing selected, the program's current language is returned, so a caller
            // always gets a language.
            return item == null ? Global.Instance.LanguageManager.LanguageSelected : item.Type;
        }

        public void SetLanguage(eLanguage language)
        {
            // The list is filled first when this is called before the control is created, so a
            // choice can be set early.
            if (Items.Count == 0)
                PopItems();
            // The loop does not stop at a match, so if two items share a Type the last one is
            // selected. With no match, the selection stays as it was.
            foreach (LanguageInfo item in Items)
                if (item.Type == language)
                    SelectedItem = item;
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            LanguageInfo item = SelectedItem as LanguageInfo;
            if (!Event || item == null)
                return;
            Global.Instance.AppConfiguration.Language = (int)item.Type;
            Global.Instance.LanguageManager.SetLanguage(item.Type);
            Global.Instance.RaiseEvent(this, eContext.Selected_Language);
        }
    }
}
