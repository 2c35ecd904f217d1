/*
 * A ComboBoxBaseEdit that lists the LED patterns of its Module; it is nullable and editable
 * through the LedPattern form type. A module load refills the list with no selection, while a
 * pattern-list refresh for this control's own Module refills it and keeps the selected pattern.
 */
using System;
using System.ComponentModel;
using RendaLia.Data;
using ObvaRo.Data;
using LannoTro.Data;

namespace EvvaRio.CustomControls
{
    public class ComboBoxPatternLed : ComboBoxBaseEdit
    {
        public ComboBoxPatternLed()
        {
            Nullable = true;
            Editable = true;
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;
            RaiseEventAdd(eContext.Refresh_LedPatternList);
            RaiseEventAdd(eContext.ModuleLoadChange);
        }

        protected override void OnRefreshElementStatus(object sender, DataSourceChange.Data.Context context, object[] arg)
        {
            if (context == eContext.ModuleLoadChange)
            {
                PopItems(null);
            }
            if (context == eContext.Refresh_LedPatternList && ThisModule(arg))
                PopItems(SelectedItem as ObvaRo.Data.Project.LedPattern);
        }

        protected override TypeForm OnGetFormEditByType()
        {
            return TypeForm.LedPattern;
        }
        protected override BaseDataList OnGetListItems()
        {
            // Reads Module directly; PopItems only calls this when Module is set or NoModule is
            // on.
            return Module.LedPatterns.GetBaseList();
        }
   
    }
}
