/*
 * Provides a combo box that cannot be left empty or typed into, and that refills its items when
 * the module context or the wizard-list context is refreshed. The nested Item type pairs a
 * variable with its module and shows both descriptions. On a wizard-list refresh, the current
 * selection is passed to PopItems; a module change passes null.
 */
using System;
using System.ComponentModel;
using System.Drawing;



using System.Windows.Forms;

using ObvaRo.Enum;
using ObvaRo.Interface;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;

using DataSourceChange.Data;

using ZenbeVel.Tools;
using RendaLia;

namespace EvvaRio.CustomControls
{
    public class ComboBoxWizardOutgoing:ComboBoxBaseEdit
    {
        public ComboBoxWizardOutgoing()
        {
            this.Nullable = false;
            this.Editable = false;
            // At design time the control skips event registration, so the designer never
            // subscribes it to runtime contexts.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || this.DesignMode)
                return;
            // These are the two contexts that OnRefreshElementStatus reacts to.
            this.RaiseEventAdd(RendaLia.Data.eContext.Refresh_WizardList);
            this.RaiseEventAdd(RendaLia.Data.eContext.Module);
        }

        protected override void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {
            if (context == RendaLia.Data.eContext.Module)
            {
                this.PopItems(null);
            }
            if (context == RendaLia.Data.eContext.Refresh_WizardList)
            {
                // The as cast gives null when the selection is not a BaseData, which is the same
                // argument the module branch passes.
                this.PopItems(this.SelectedItem as BaseData);
            }
        }

        /// <summary>
        /// Displays as "variable(module)". For example, descriptions "Speed" and "Motor1" give
        /// "Speed(Motor1)".
        /// </summary>
        private class Item : BaseData
        {
            private BaseData m_variable;
            private BaseData m_module;

            public Item(BaseData variable, BaseData module)
            {
                m_variable = variable;
                m_module = module;
                // The item takes the variable's ID rather than the module's. A null variable
                // throws here.
                this.ID = variable.ID;
            }

            public override string ToString()
            {
                return String.Format("{0}({1})", m_variable.Desc, m_module.Desc);
            }
        }

        protected override ObvaRo.Data.BaseDataList OnGetListItems()
        {
            BaseDataList list = new BaseDataList();

            foreach (ObjectVirtual imageVirtuais in Global.Instance.WizardLibrary.ObjectList)
            {
            }

            return list;
        }

    }
}
