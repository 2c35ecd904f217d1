/*
 * Lets the user pick a Formula from the current module's formula list, which may be left empty and
 * edited. The constructor subscribes to two refresh contexts, and OnRefreshElementStatus refills
 * the items when either arrives.
 */
using System;
using System.ComponentModel;

using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using DataSourceChange.Data;
using LannoTro.Data;
using RendaLia.Data;

namespace EvvaRio.CustomControls
{
    public class ComboBoxFormula : ComboBoxBaseEdit
    {
        public ComboBoxFormula()
        {
            Nullable = true;
            Editable = true;

            // In the designer, no event subscriptions are made, so the control can be drawn
            // without a running project.
            if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) || this.DesignMode)
                return;

            RaiseEventAdd((Context)eContext.Refresh_FormulaList);
            RaiseEventAdd((Context)eContext.Load_Prj);
        }

        protected override void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {
            // A newly loaded project refills the list with nothing selected.
            if (context == eContext.Load_Prj)
                PopItems(null);

            if (context == eContext.Refresh_FormulaList)
            {
                // A formula-list refresh is handled only when ThisModule accepts the arguments;
                // the current selection is passed on, or null if it is not a Formula.
                if (ThisModule(arg))
                    PopItems(SelectedItem as Formula);
            }
        }

        protected override TypeForm OnGetFormEditByType()
        {
            return TypeForm.Formulas;
        }

        protected override BaseDataList OnGetListItems()
        {
            return Module.FormulaList.GetBaseList();
        }
    }
}
