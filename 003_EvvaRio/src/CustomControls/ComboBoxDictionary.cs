/*
 * A combo box of base data that lists one of three global collections, chosen by TypeList, and
 * reloads itself when a Refresh_BaseDataList event carries that same list type. Opening the editor
 * shows a modal form for a new entry of the current type, seeded with the typed prompt text, and
 * then returns TypeForm.None.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvvaRio.Forms.Administrator;
using LannoTro.Data;
using ObvaRo.Data.Base_Class;
using RendaLia.Data;

namespace EvvaRio.CustomControls
{
    public class ComboBoxDictionary : ComboBoxBaseEdit
    {
        public enum eTypeList
        {
            Category,
            SubCategory,
            Action
        }

        public eTypeList TypeList
        {
            get { return m_typeList; }
            set { m_typeList = value; }
        }

        private eTypeList m_typeList;

        public ComboBoxDictionary()
        {
            this.Editable = true;
            this.NoModule = true;
            this.Nullable = true;
            this.WithEmptyItem = true;
            this.cbList.FontSize = global::MetroFramework.MetroComboBoxSize.Small;
            

            // In the designer the event subscription is skipped, so only runtime instances react
            // to list refreshes.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || this.DesignMode) return;

            RaiseEventAdd(eContext.Refresh_BaseDataList);
        }

        protected override void OnRefreshElementStatus(object sender, DataSourceChange.Data.Context context, object[] arg)
        {
            if (context == (DataSourceChange.Data.Context)eContext.Refresh_BaseDataList)
            {
                // The event must carry the list type as its first argument, and a refresh for
                // another type is ignored. PopItems receives the current selection, or null when
                // it is not BaseData.
                eTypeList tmpTypelist = (eTypeList)arg[0];
                if (tmpTypelist == this.m_typeList) PopItems(this.SelectedItem as BaseData);
            }
        }

        protected override TypeForm OnGetFormEditByType()
        {
            using (FormNewBaseData form = new FormNewBaseData())
            {
                form.TypeList = this.m_typeList;
                form.Location = this.GetLocationEdit();
                form.Sender = this;
                if (!string.IsNullOrEmpty(PromptText)) form.SuggestedText = PromptText;
                form.ShowDialog();
            }
            return TypeForm.None;
        }

        protected override ObvaRo.Data.BaseDataList OnGetListItems()
        {
            switch (this.m_typeList)
            {
                case eTypeList.Category: return Global.Instance.WizardLibrary.CategoryCollection;
                case eTypeList.SubCategory: return Global.Instance.WizardLibrary.SubCategoryCollection;
                case eTypeList.Action: return Global.Instance.WizardLibrary.ActionCollection;
                // An unlisted type yields an empty list rather than null.
                default: return new ObvaRo.Data.BaseDataList();
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Delete clears the choice only when the control has an empty item and accepts null.
            // Index 0 is taken as that empty item. The commit handler is called directly so
            // listeners see the cleared value, and the key is not passed on to the base.
            if (WithEmptyItem && e.KeyCode == Keys.Delete && this.Nullable)
            {
                this.SelectedIndex = 0;
                this.OnSelectionChangeCommitted(EventArgs.Empty);
                return;
            }

            base.OnKeyUp(e);
        }
    }
}
