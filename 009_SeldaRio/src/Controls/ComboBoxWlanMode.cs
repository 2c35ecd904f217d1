/*
 * Supplies the Tables.GWModeDefine entries to ComboBoxBase as the drop-down's choices through the
 * GetDataSource hook.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ObvaRo.Enum;
using System.Collections;

namespace SeldaRio.Controls
{
    public class ComboBoxWLanMode : ComboBoxBase
    {
        #region Override Method
        protected override IList GetDataSource()
        {
            return Tables.GWModeDefine;
        }
        #endregion
    }
}
