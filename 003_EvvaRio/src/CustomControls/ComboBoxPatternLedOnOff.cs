using DataSourceChange.Data;
using LannoTro.Data;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using RendaLia.Data;
using MetroFramework.Controls;
using System;
using Drawing = System.Drawing;

namespace EvvaRio.CustomControls
{
    /// <summary>
    /// ComboBox Pattern Led On Off
    /// </summary>
    public class ComboBoxPatternLedOnOff : ComboBoxBaseEdit
    {
        /// <summary>
        /// Costruttore
        /// </summary>
        public ComboBoxPatternLedOnOff()
            : base()
        {
            // The box is nullable and editable.
            this.Nullable = true;
            this.Editable = true;

            // chiamata in designtime
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Runtime && !this.DesignMode)
            {
                // Subscribes to engine events only at runtime, not in the designer.
                RaiseEventAdd(RendaLia.Data.eContext.Refresh_LedOnOffList);
                RaiseEventAdd(RendaLia.Data.eContext.CollectionDataChanged);
            }
        }

        /// <summary>
        /// Genera l'evendo cambiamento dello stato
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="context"></param>
        /// <param name="arg"></param>
        protected override void OnRefreshElementStatus(object sender, Context context, params object[] arg)
        {
            if (context == RendaLia.Data.eContext.CollectionDataChanged)
            {
                // When the whole data collection changes, the list is rebuilt with null passed in.
                PopItems(null);
            }
            if (context == RendaLia.Data.eContext.Refresh_LedOnOffList)
            {
                // Pattern changes from other modules are ignored. The current selection is passed
                // back in when the list is rebuilt.
                if (ThisModule(arg))
                    PopItems(this.SelectedItem as LedOnOffPattern);
            }
        }

        /// <summary>
        /// Ottiene il tipo utilizzato per l'apertura del form.
        /// </summary>
        /// <returns></returns>
        protected override TypeForm OnGetFormEditByType()
        {
            // The edit form opened from this box is the LED on/off pattern form.
            return TypeForm.LedOnOffPattern;
        }

        /// <summary>
        /// Get List
        /// </summary>
        /// <returns></returns>
        protected override BaseDataList OnGetListItems()
        {
            // The items come from this control's Module.
            return Module.LedOnOffPatterns.GetBaseList();
        }
    }
}
