using System.Collections.Generic;
using System.Windows.Forms;
using ObvaRo.Enum;


namespace SeldaRio.Controls
{
    /// <summary>
    /// Lists every NTP choice except none (a custom server, typed in the text box), so it can't be picked here.
    /// </summary>
    public class ComboBoxNTP : ComboBoxBase
    {
        protected override System.Collections.IList GetDataSource()
        {
            return Tables.NTPDefine.ItemsExclude(eNTP.none);
        }
    }
   
}
