/*
 * Lists every module from Global.Instance.BoardSettings.ModuleList as an image item whose Tag
 * holds the module, and maps the selection to and from that module's Guid. At run time the
 * constructor registers the box with Global for the offline module-list refresh context. SetID
 * rebuilds the items before searching, so callers need not fill the list first.
 */
using ObvaRo.Data.Base_Class;
using System;
using System.Windows.Forms;

namespace EvvaRio.CustomControls
{
    using ObvaRo.Data.Configuration;
    using ObvaRo.Data.Project;
    using RendaLia.Data;
    using Module = ObvaRo.Data.Configuration.Module;

    [System.ComponentModel.DesignerCategory("Code")]
    public class ComboBoxModuleOffline : ComboBoxBase
    {
        /// <summary>
        /// True only while PopItems or Filter clear and refill Items.
        /// </summary>
        private bool m_manual;

        public ComboBoxModuleOffline()
        {
            ImageItem = true;
            Nullable = false;
            // Registration happens only at run time, not while the designer hosts the control.
            if (!(System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime || DesignMode))
                Global.Instance.RaiseEventAdd(this, (DataSourceChange.Data.Context)(eContext.Refresh_ModuleList_Offline));
        }

        protected void PopItems()
        {
            m_manual = true;
            Items.Clear();
            foreach (Module item in Global.Instance.BoardSettings.ModuleList)
            {
                MetroFramework.Controls.MetroComboBoxItem it = new MetroFramework.Controls.MetroComboBoxItem();
                it.Tag = item;
                // Each item gets its own Bitmap built from the module image.
                it.Image = new System.Drawing.Bitmap(item.Image);
                Items.Add(it);
            }

            m_manual = false;
        }

        /// <param name="id"></param>
        public void SetID(Guid id)
        {
            PopItems();
            // Matches on BaseData.ID, and the first hit is selected before returning. With no hit
            // the loop ends, the selection is cleared and the box is repainted.
            foreach (object item in Items)
            {
                MetroFramework.Controls.MetroComboBoxItem it = item as MetroFramework.Controls.MetroComboBoxItem;
                if ((it.Tag as BaseData).ID == id)
                {
                    SelectedItem = item;
                    return;
                }
            }
            SelectedItem = null;
            Invalidate();
        }

        public Guid GetID()
        {
            // An empty selection returns Guid.Empty.
            if (SelectedIndex == -1) return Guid.Empty;
            MetroFramework.Controls.MetroComboBoxItem it = (SelectedItem as MetroFramework.Controls.MetroComboBoxItem);
            return (it.Tag as BaseData).ID;
        }

        #region Filtros

        internal void Filter(ObjectVirtual item)
        {
            m_manual = true;
            Items.Clear();

            foreach (Module module in Global.Instance.BoardSettings.ModuleList)
            {
                MetroFramework.Controls.MetroComboBoxItem it = new MetroFramework.Controls.MetroComboBoxItem();
                it.Tag = module;
                it.Image = new System.Drawing.Bitmap(module.Image);
                Items.Add(it);
            }

            // Unlike PopItems, Filter selects the first module when the list is not empty.
            if (Items.Count > 0)
                SelectedItem = Items[0];

            m_manual = false;
        }

        #endregion

    }
}
