/*
 * Drop-down of the wizard library's objects, which cannot be left empty, with selection by Guid.
 * Items are loaded once the control's handle is created, and SetID and GetID translate between the
 * selection and a BaseData ID.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DataSourceChange.Data;
using ObvaRo.Data.Project;
using LannoTro.Data;
using ObvaRo.Data.Base_Class;
using RendaLia.Data;

namespace EvvaRio.CustomControls
{
    public class ComboBoxWizardObject : ComboBoxBase
    {
        /// <summary>
        /// True only while PopItems is clearing and refilling Items.
        /// </summary>
        private bool m_manual = false;

        public ComboBoxWizardObject()
        {
            this.ImageItem = false;
            this.Nullable = false;

            if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) || this.DesignMode)
                return;

            Global.Instance.RaiseEventAdd(
                this,
                (Context)eContext.Load_Prj
            );
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Filled here rather than in the constructor, so it only runs once the control is
            // actually created.
            PopItems();
        }

        protected void PopItems()
        {
            m_manual = true;

            Items.Clear();

            foreach (ObjectVirtual current in Global.Instance.WizardLibrary.ObjectList)
            {
                Items.Add(current);
            }

            m_manual = false;
        }

        /// <summary>
        /// Scans in list order and selects the first item whose ID matches; every item is expected
        /// to be a BaseData.
        /// </summary>
        public void SetID(Guid id)
        {
            foreach (object item in this.Items)
            {
                if ((item as BaseData).ID == id)
                {
                    this.SelectedItem = item;
                    return;
                }
            }

            // No match clears the selection instead of keeping the previous item.
            SelectedItem = null;
            Invalidate();
        }

        public Guid GetID()
        {
            // With nothing selected, Guid.Empty stands for "no object".
            if (SelectedIndex == -1)
                return Guid.Empty;

            return ((SelectedItem as BaseData).ID);
        }
    }
}
