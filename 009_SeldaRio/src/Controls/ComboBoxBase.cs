/*
 * Drop-down-list combo box whose entries come from the list returned by the overridable
 * GetDataSource. The list holds LanguageEnum entries, and selection is set and read through each
 * entry's DescriptionExtra string. The list loads lazily, on creation at run time or on the first
 * SetItem, whichever comes first. ComboBoxCrypto takes its list from the security definitions
 * table.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using System.ComponentModel;
using System.Windows.Forms;

using RendaLia;
using RendaLia.Data;

using Language.Data;

using ObvaRo.Enum;

namespace SeldaRio.Controls
{
    public class ComboBoxBase : ComboBox
    {
        public ComboBoxBase()
        {
            // DropDownList lets the user pick a listed entry but not type free text.
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// Loads the list on first access, so SetItem works even before the control has been
        /// created.
        /// </summary>
        System.Collections.IList DataSourceList { get { if (this.DataSource == null) this.Initialize(); return this.DataSource as System.Collections.IList; } }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime
                || DesignMode) return;

            // A combo on a tab shown later is created after SetItem chose its entry: keep that list.
            if (this.DataSource == null) Initialize();
        }

        private void Initialize()
        {
            this.DataSource = null;
            this.DataSource = GetDataSource();
        }

        protected virtual System.Collections.IList GetDataSource()
        {
            return null;
        }

        public void SetItem(object item)
        {
            var list = DataSourceList;
            // Stops at the first matching entry, so when two entries share a DescriptionExtra the
            // earlier one is chosen.
            foreach (var i in list)
            {
                var idl = i as LanguageEnum;
                // Matching is by string: any item whose ToString equals an entry's
                // DescriptionExtra selects it. For example, SetItem(5) selects the entry whose
                // DescriptionExtra is "5".
                if (idl.DescriptionExtra == item.ToString())
                {
                    SelectedItem = i;
                    return;
                }
            }
            // With no match the selection is cleared, and GetItem then returns an empty string.
            SelectedItem = null;
        }

        public string GetItem()
        {
            if (SelectedItem == null)
                return String.Empty;

            LanguageEnum item = SelectedItem as LanguageEnum;

            return item.DescriptionExtra;
        }
    }

    public class ComboBoxCrypto : ComboBoxBase
    {
        protected override System.Collections.IList GetDataSource()
        {
            // Supplies the security definitions table as the list for this combo box.
            return ObvaRo.Enum.Tables.SecurityDefine;
        }
    }
}
