/*
 * Supplies this combo box's items by returning the statically imported ChannelDefine list from the
 * GetDataSource override.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using static ObvaRo.Enum.Tables;

namespace SeldaRio.Controls
{
    public class ComboBoxWiFiChannel : ComboBoxBase
    {
        protected override System.Collections.IList GetDataSource()
        {
            return ChannelDefine;
        }
    }
}
